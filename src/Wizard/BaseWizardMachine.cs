/*
 * Runs a Windows Forms wizard dialog that moves through a fixed list of steps, hosting one step
 * object at a time. SetStep is the only place the step changes: it calls OnExit on the old step
 * object, builds the new one with WizardSteps.CreateStep, calls its OnEnter and recomputes the
 * position shown in the status strip. Button clicks, timer ticks and closing go to the active
 * step, which drives the form through the public setters and through SetNextStep or SetPrevStep.
 * Setters that touch controls rerun themselves on the UI thread through Invoke, and a parameter
 * dictionary carries values between steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard
{
    public class BaseWizardMachine : Form
    {
        // Delegates (used when a cross-thread call is occurs)
        private delegate void StringValueCallback(string a_Text);
        /// <summary>
        /// Each of these delegates matches the signature of one public setter, so the setter can
        /// hand itself to Invoke and run again on the UI thread with the same arguments.
        /// </summary>
        private delegate void IntValueCallback(int a_Value);
        private delegate void EnableProgBarCallback(int a_Value, int a_MaxValue);
        private delegate void VoidValueCallback();
        private delegate void SetStepImageCallback(Bitmap a_Image);
        private delegate void EnableNextButtonCallback(string a_Text, bool a_ShowIcon);
        private delegate void EnableComboBoxCallback(string[] items, int selectedItem);
        private delegate void SetNextStepCallback(WizardStep a_NextStep);

        #region Private Members

        /// <summary>
        /// Checked in array order on every Next click; the first shortcut whose isActive returns
        /// true sends the wizard straight to its TargetStep, and the active step's
        /// OnNextButtonClick is not called. May be null, which skips the check.
        /// </summary>
        private WizardShortcut[] m_ShortcutList;
        /// <summary>
        /// Its order sets the step numbers shown in the status strip, and SetNextStep and
        /// SetPrevStep search it for the entry matching the active step. Must not be null, since
        /// the constructor and SetStep iterate it.
        /// </summary>
        private WizardTransaction[] m_TransactionList;
        /// <summary>
        /// 1-based position of the active step in m_TransactionList, e.g. 3 for the third entry;
        /// the constructor and button handlers copy it to the status strip.
        /// </summary>
        private int m_CurrentStep;
        private SystemType m_systemType;
        /// <summary>
        /// Holds values one step leaves for a later one, such as the version name and path written
        /// by the firmware selection step; read through GetParam and written through SetParam.
        /// </summary>
        private Dictionary<string, object> m_Params;

        /// <summary>
        /// The hosted step object; null only before the first SetStep, which is why SetStep checks
        /// it before calling OnExit.
        /// </summary>
        private BaseWizardStep m_ActiveStepObj;
        /// <summary>
        /// Enum value of the hosted step; SetNextStep and SetPrevStep match transactions against
        /// this value, not against the object.
        /// </summary>
        private WizardStep m_ActiveStep;

        private string m_SelectedFirmwarePath = string.Empty;


        #region Designer Members

        private IContainer components; // Required designer variable

        private ProgressBar StepProgressBar;
        private Button ButtonNext;
        private Button ButtonPrev;
        private Button ButtonCancel;
        private Label StepLabel;
        private PictureBox StepPictureBox;
        private ComboBox StepComboBox;
        /// <summary>
        /// Works as a one-shot timer: the Tick handler disables it before calling OnTimeout, so a
        /// step that wants another tick must call StartTimeoutTimer again.
        /// </summary>
        private Timer TimeoutTimer;
        private PictureBox pbWarnning;
        private Label lblWarnning;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabelStep;
        private ToolStripStatusLabel toolStripStatusLabelCurrentStep;
        private ToolStripStatusLabel toolStripStatusLabelSeparator;
        private ToolStripStatusLabel toolStripStatusLabelTotalSteps;

        #endregion

        #endregion

        #region Public Members

        /// <summary>Constructor</summary>
        public BaseWizardMachine(WizardStep firstStep, WizardTransaction[] transactionList, WizardShortcut[] shortcutList, SystemType a_sysType, string title)
        {
            // Controls must exist before SetStep below, because the first step's OnEnter sets
            // text, images and buttons through them.
            InitializeComponent();

            m_TransactionList = transactionList;
            m_ShortcutList = shortcutList;
            // Created before SetStep so the first step's OnEnter can use it; it starts empty, so
            // GetParam returns null for every name until a step sets one.
            m_Params = new Dictionary<string, object>();



            SetStep(firstStep);

            Text = title;


            // Set the first step of the wizard as the current step.

            toolStripStatusLabelStep.Visible = true;
            toolStripStatusLabelCurrentStep.Visible = true;
            toolStripStatusLabelSeparator.Visible = true;
            toolStripStatusLabelTotalSteps.Visible = true;

            // Repeats the count SetStep already made, for the label; e.g. with transactions for A,
            // B, C and firstStep B the loop stops at the second entry, giving 2 and a strip
            // reading STEP 2 / 3.
            m_CurrentStep = 1; // "Starting" step
            foreach (WizardTransaction trans in m_TransactionList)
            {
                if (trans == firstStep)
                    break;

                m_CurrentStep++;
            }
            toolStripStatusLabelCurrentStep.Text = m_CurrentStep.ToString();

            // Set the "last" step  of the wizard as the total step.
            toolStripStatusLabelTotalSteps.Text = transactionList.Length.ToString();
            m_systemType = a_sysType;
        }

        #region Public Methods

        #region General Wizard Definition Methods

        /// <summary>
        /// Activates the method OnNextButtonClicked in the
        /// active step instance.
        /// </summary>
        /// <param name="sender">event sender object</param>
        /// <param name="e">event handler generic parameters</param>
        private void ButtonNext_Click(object sender, EventArgs e)
        {
            if (m_ShortcutList != null)
            {
                foreach (WizardShortcut shortcut in m_ShortcutList)
                {
                    if (shortcut.isActive())
                    {
                        // SetStep has already recomputed m_CurrentStep, so the next line shows the
                        // shortcut target's position.
                        SetStep(shortcut.TargetStep);
                        toolStripStatusLabelCurrentStep.Text = m_CurrentStep.ToString();
                        return;
                    }
                }
            }

            // The step decides whether to move; if it called SetStep, SetNextStep or SetPrevStep
            // synchronously, m_CurrentStep already holds the new position for the label.
            m_ActiveStepObj.OnNextButtonClick();
            toolStripStatusLabelCurrentStep.Text = m_CurrentStep.ToString();
        }

        /// <summary>
        /// Activates the method OnPrevButtonClicked in the
        /// active step instance.
        /// </summary>
        /// <param name="sender">event sender object</param>
        /// <param name="e">event handler generic parameters</param>
        private void ButtonPrev_Click(object sender, EventArgs e)
        {
            m_ActiveStepObj.OnPrevButtonClick();
            toolStripStatusLabelCurrentStep.Text = m_CurrentStep.ToString();
        }

        /// <summary>
        /// Activates the method OnCancelButtonClicked in the
        /// active step instance.
        /// </summary>
        /// <param name="sender">event sender object</param>
        /// <param name="e">event handler generic parameters</param>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        /// <summary>
        /// Activates the method OnTimeout in the
        /// active step instance.
        /// </summary>
        /// <param name="sender">event sender object</param>
        /// <param name="e">event handler generic parameters</param>
        private void TimeoutTimer_Tick(object sender, EventArgs e)
        {
            // Stop the timer
            TimeoutTimer.Enabled = false;

            // Call the timeout handler
            m_ActiveStepObj.OnTimeout();
        }

        /// <summary>
        /// Fired when the wizard window closes.
        /// </summary>
        /// <param name="sender">event sender object</param>
        /// <param name="e">event handler generic parameters</param>
        private void FirmwareUpgradeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If not closed intentionally - explicitly catch the cancel handler!

            m_ActiveStepObj.OnExit();
        }

        /// <summary>
        /// Enables the next button
        /// </summary>
        /// <param name="a_Text">New text of the button (if empty does not change the button text).</param>
        /// <param name="a_ShowIcon">Show an arrow icon on the button or not.</param>
        public void EnableNextButton(String a_Text, bool a_ShowIcon)
        {
            // Off the UI thread the method passes itself to Invoke, which blocks the caller until
            // the UI thread has run the same call; the else branch does the work. Every setter
            // below follows this pattern.
            if (this.InvokeRequired)
            {
                EnableNextButtonCallback d = EnableNextButton;
                this.Invoke(d, new object[] { a_Text, a_ShowIcon });
            }
            else
            {
                // Null or empty text keeps the current caption, so a step can change only the
                // icon.
                if (!String.IsNullOrEmpty(a_Text))
                    ButtonNext.Text = a_Text;
                if (a_ShowIcon)
                    ButtonNext.Image = FirmwareUpgradeTool.Properties.Resources.arrow_right;
                else
                    ButtonNext.Image = null;
                // Enabling means showing: the shown code never sets Enabled, DisableNextButton
                // only hides the button.
                ButtonNext.Visible = true;
            }
        }

        /// <summary>
        /// Disables the next button
        /// </summary>
        public void DisableNextButton()
        {
            if (this.InvokeRequired)
            {
                VoidValueCallback d = DisableNextButton;
                this.Invoke(d);
            }
            else
            {
                ButtonNext.Visible = false;
            }
        }

        /// <summary>
        /// Displays the previous button
        /// </summary>
        public void EnablePrevButton()
        {
            if (this.InvokeRequired)
            {
                VoidValueCallback d = EnablePrevButton;
                this.Invoke(d);
            }
            else
                ButtonPrev.Visible = true;
        }

        /// <summary>
        /// Hides the previous button
        /// </summary>
        public void DisablePrevButton()
        {
            if (this.InvokeRequired)
            {
                VoidValueCallback d = DisablePrevButton;
                this.Invoke(d);
            }
            else
                ButtonPrev.Visible = false;
        }

        /// <summary>
        /// Enables and initializes the Combo Box
        /// </summary>
        /// <param name="items">The presented items in the combo box drop down.</param>
        /// <param name="selectedItem">The default selected item in the drop down.</param>
        public void EnableComboBox(String[] items, int selectedItem)
        {
            if (this.InvokeRequired)
            {
                EnableComboBoxCallback d = EnableComboBox;
                this.Invoke(d, new object[] { items, selectedItem });
            }
            else
            {
                // Cleared first so a repeated call replaces the list instead of appending; with
                // null items the box is shown empty.
                StepComboBox.Items.Clear();
                if (items != null)
                {
                    foreach (String item in items)
                    {
                        StepComboBox.Items.Add(item);
                    }
                    // An index at or past the item count leaves nothing selected, e.g. two items
                    // and selectedItem 2; after Clear the index is -1, so isComboBoxItemSelected
                    // then returns false.
                    if (selectedItem < StepComboBox.Items.Count)
                        StepComboBox.SelectedIndex = selectedItem;
                }
                StepComboBox.Visible = true;
            }
        }

        /// <summary>
        /// Hides the Combo Box
        /// </summary>
        public void DisableComboBox()
        {
            if (this.InvokeRequired)
            {
                VoidValueCallback d = DisableComboBox;
                this.Invoke(d);
            }
            else
                StepComboBox.Visible = false;
        }

        /// <summary>
        /// Returns the selected item in the ComboBox
        /// </summary>
        public string GetComboBoxSelectedItem()
        {
            // Returns the box's text, not the selected item; in the default editable drop-down
            // style this can be typed text that is not in the list.
            return StepComboBox.Text;
        }

        /// <summary>
        /// Returns the index of the selected item in the ComboBox
        /// </summary>
        public int GetComboBoxSelectedItemIndex()
        {
            return StepComboBox.SelectedIndex;
        }


        /// <summary>
        /// Checks if an item is selected in the ComboBox
        /// </summary>
        public bool isComboBoxItemSelected()
        {
            if (StepComboBox.SelectedIndex < 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Shows the cancel button
        /// </summary>
        public void EnableCancelButton()
        {
            if (this.InvokeRequired)
            {
                VoidValueCallback d = EnableCancelButton;
                this.Invoke(d);
            }
            else
                ButtonCancel.Visible = true;
        }

        /// <summary>
        /// Hides the cancel button
        /// </summary>
        public void DisableCancelButton()
        {
            if (this.InvokeRequired)
            {
                VoidValueCallback d = DisableCancelButton;
                this.Invoke(d);
            }
            else
                ButtonCancel.Visible = false;
        }

        /// <summary>
        /// Sets the step Text
        /// </summary>
        /// <param name="a_Text">The step text</param>
        public void SetStepText(String a_Text)
        {
            if (this.InvokeRequired)
            {
                StringValueCallback d = SetStepText;
                this.Invoke(d, new object[] { a_Text });
            }
            else
            {
                // The step label and the warning label with its icon share the upper area, so
                // showing one hides the other; SetWarnningText below does the reverse.
                StepLabel.Text = a_Text;
                StepLabel.Visible = true;
                lblWarnning.Visible = false;
                pbWarnning.Visible = false;
            }
        }

        /// <summary>
        /// Sets the warning Text
        /// </summary>
        /// <param name="a_Text">The warning text</param>
        public void SetWarnningText(String a_Text)
        {
            if (this.InvokeRequired)
            {
                StringValueCallback d = SetWarnningText;
                this.Invoke(d, new object[] { a_Text });
            }
            else
            {
                lblWarnning.Text = a_Text;
                StepLabel.Visible = false;
                lblWarnning.Visible = true;
                pbWarnning.Visible = true;
            }
        }


        /// <summary>
        /// Sets the step image
        /// </summary>
        /// <param name="a_Image">The step image</param>
        public void SetStepImage(Bitmap a_Image)
        {
            if (this.InvokeRequired)
            {
                SetStepImageCallback d = SetStepImage;
                this.Invoke(d, new object[] { a_Image });
            }
            else
                StepPictureBox.Image = a_Image;
        }

        /// <summary>
        /// Sets the next step. Called this method when needs to
        /// start a new sequence of operation.
        /// </summary>
        /// <param name="a_NextStep">The next step flag.</param>
        public void SetStep(WizardStep a_NextStep)
        {
            // Unlike the other setters this returns after Invoke, because the step counting below
            // sits outside the else branch and would otherwise run a second time on the calling
            // thread.
            if (this.InvokeRequired)
            {
                SetNextStepCallback d = SetStep;
                this.Invoke(d, new object[] { a_NextStep });
                return;
            }
            else
            {
                // Check if there is an active step
                if (m_ActiveStepObj != null)
                    // Invoke the active step OnExit method
                    m_ActiveStepObj.OnExit();

                // Set before the new step's OnEnter runs, so a step that moves on from within
                // OnEnter is found by SetNextStep and SetPrevStep under its own value.
                m_ActiveStep = a_NextStep;

                // Construct the new step instance
                m_ActiveStepObj = WizardSteps.CreateStep(  a_NextStep, this);

                // Invoke the new step OnEnter method
                m_ActiveStepObj.OnEnter();

            }
            // Runs on the UI thread only; a call from a worker thread counts inside the Invoke above.
            // A step not in the list gives Length + 1.
            m_CurrentStep = 1;
            foreach (WizardTransaction trans in m_TransactionList)
            {
                if (trans == a_NextStep)
                    break;

                m_CurrentStep++;
            }
        }

        /// <summary>
        /// Sets the next step of the transaction list.
        /// </summary>
        public void SetNextStep()
        {
            // Finds the transaction for the active step; a next step of EndOfTransaction ends the
            // wizard with OK, and an active step missing from the list makes the call do nothing.
            foreach (WizardTransaction trans in m_TransactionList)
            {
                if (trans == m_ActiveStep)
                {
                    if (trans.NextStep != WizardStep.EndOfTransaction)
                    {
                        SetStep(trans.NextStep);
                    }
                    else
                    {
                        // ShowDialog in start returns this result; Close raises FormClosing, which
                        // calls OnExit on the step that is still active.
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Sets the previous step of the transaction list.
        /// </summary>
        public void SetPrevStep()
        {
            foreach (WizardTransaction trans in m_TransactionList)
            {
                if (trans == m_ActiveStep)
                {
                    // On a step whose previous entry is StartOfTransaction, Prev leaves the wizard
                    // where it is.
                    if (trans.PrevStep != WizardStep.StartOfTransaction)
                    {
                        SetStep(trans.PrevStep);
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Cancels the wizard
        /// </summary>
        public void Cancel()
        {
            if (this.InvokeRequired)
            {
                VoidValueCallback d = Cancel;
                this.Invoke(d);
            }
            else
            {
                // start then returns Cancel; as on the OK path, FormClosing still calls the active
                // step's OnExit.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// This function starts the step timer.
        /// </summary>
        /// <param name="a_mSec">Timeout in mSec</param>
        public void StartTimeoutTimer(int a_mSec)
        {
            if (this.InvokeRequired)
            {
                IntValueCallback d = StartTimeoutTimer;
                this.Invoke(d, new object[] { a_mSec });
            }
            else
            {
                // Interval is set before enabling so the first tick uses the new period; WinForms
                // rejects an interval below 1 with an exception.
                TimeoutTimer.Interval = a_mSec;
                TimeoutTimer.Enabled = true;
            }
        }

        /// <summary>
        /// This function stops the step timer.
        /// </summary>
        public void StopTimeoutTimer()
        {
            if (this.InvokeRequired)
            {
                VoidValueCallback d = StopTimeoutTimer;
                this.Invoke(d);
            }
            else
                TimeoutTimer.Enabled = false;
        }

        /// <summary>
        /// Shows the step progress bar
        /// </summary>
        /// <param name="a_Value">The actual progress value.</param>
        /// <param name="a_MaxValue">The progress bar full value.</param>
        public void EnableProgBar(int a_Value, int a_MaxValue)
        {
            if (this.InvokeRequired)
            {
                EnableProgBarCallback d = EnableProgBar;
                this.Invoke(d, new object[] { a_Value, a_MaxValue });
            }
            else
            {
                // Maximum is set before Value because ProgressBar throws when Value lies outside
                // Minimum to Maximum; e.g. with the default maximum of 100, a call of (120, 150)
                // succeeds only because the maximum becomes 150 first.
                StepProgressBar.Maximum = a_MaxValue;
                StepProgressBar.Value = a_Value;
                StepProgressBar.Visible = true;
            }
        }

        /// <summary>
        /// Hides the step progress bar
        /// </summary>
        public void DisableProgBar()
        {
            if (this.InvokeRequired)
            {
                VoidValueCallback d = DisableProgBar;
                this.Invoke(d);
            }
            else
                StepProgressBar.Visible = false;
        }

        /// <summary>
        /// This function is called by the wizard library entry point towards
        /// the wizard.
        /// </summary>
        /// <returns>Result of dialog on exit.</returns>
        public DialogResult start()
        {
            // Show the form as a dialog window.
            return this.ShowDialog();
        }

        #endregion

        /// <summary>
        /// A missing or null name makes the dictionary throw, and the catch turns that into null,
        /// so callers cannot tell a missing parameter from one stored as null.
        /// </summary>
        public object GetParam(string paramName)
        {
            try
            {
                return m_Params[paramName];
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Indexer assignment adds a new name or overwrites an existing value; a null name throws
        /// ArgumentNullException.
        /// </summary>
        public void SetParam(string paramName, object paramValue)
        {
            m_Params[paramName] = paramValue;
        }


        #endregion

        #region Overridden Methods

        #region Designer Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns TimeoutTimer, which InitializeComponent creates with it, so
            // disposing it also disposes the timer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseWizardMachine));
            this.StepProgressBar = new System.Windows.Forms.ProgressBar();
            this.StepLabel = new System.Windows.Forms.Label();
            this.StepComboBox = new System.Windows.Forms.ComboBox();
            this.TimeoutTimer = new System.Windows.Forms.Timer(this.components);
            this.lblWarnning = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelStep = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCurrentStep = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSeparator = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTotalSteps = new System.Windows.Forms.ToolStripStatusLabel();
            this.pbWarnning = new System.Windows.Forms.PictureBox();
            this.StepPictureBox = new System.Windows.Forms.PictureBox();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonPrev = new System.Windows.Forms.Button();
            this.ButtonNext = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarnning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // StepProgressBar
            // 
            this.StepProgressBar.Location = new System.Drawing.Point(72, 124);
            this.StepProgressBar.Name = "StepProgressBar";
            this.StepProgressBar.Size = new System.Drawing.Size(450, 23);
            this.StepProgressBar.TabIndex = 0;
            // 
            // StepLabel
            // 
            this.StepLabel.BackColor = System.Drawing.Color.Transparent;
            this.StepLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.StepLabel.Location = new System.Drawing.Point(12, 11);
            this.StepLabel.Name = "StepLabel";
            this.StepLabel.Size = new System.Drawing.Size(570, 194);
            this.StepLabel.TabIndex = 4;
            // 
            // StepComboBox
            // 
            this.StepComboBox.BackColor = System.Drawing.Color.White;
            this.StepComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.StepComboBox.FormattingEnabled = true;
            this.StepComboBox.Location = new System.Drawing.Point(136, 160);
            this.StepComboBox.Name = "StepComboBox";
            this.StepComboBox.Size = new System.Drawing.Size(322, 21);
            this.StepComboBox.TabIndex = 6;
            // 
            // TimeoutTimer
            // 
            this.TimeoutTimer.Interval = 1000;
            this.TimeoutTimer.Tick += new System.EventHandler(this.TimeoutTimer_Tick);
            // 
            // lblWarnning
            // 
            this.lblWarnning.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblWarnning.ForeColor = System.Drawing.Color.Red;
            this.lblWarnning.Location = new System.Drawing.Point(72, 11);
            this.lblWarnning.Name = "lblWarnning";
            this.lblWarnning.Size = new System.Drawing.Size(510, 153);
            this.lblWarnning.TabIndex = 4;
            this.lblWarnning.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelStep,
            this.toolStripStatusLabelCurrentStep,
            this.toolStripStatusLabelSeparator,
            this.toolStripStatusLabelTotalSteps});
            this.statusStrip1.Location = new System.Drawing.Point(0, 566);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(594, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "STEP";
            // 
            // toolStripStatusLabelStep
            // 
            this.toolStripStatusLabelStep.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelStep.Name = "toolStripStatusLabelStep";
            this.toolStripStatusLabelStep.Size = new System.Drawing.Size(33, 17);
            this.toolStripStatusLabelStep.Text = "STEP";
            this.toolStripStatusLabelStep.Visible = false;
            // 
            // toolStripStatusLabelCurrentStep
            // 
            this.toolStripStatusLabelCurrentStep.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelCurrentStep.Name = "toolStripStatusLabelCurrentStep";
            this.toolStripStatusLabelCurrentStep.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLabelCurrentStep.Text = "0";
            this.toolStripStatusLabelCurrentStep.Visible = false;
            // 
            // toolStripStatusLabelSeparator
            // 
            this.toolStripStatusLabelSeparator.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelSeparator.Name = "toolStripStatusLabelSeparator";
            this.toolStripStatusLabelSeparator.Size = new System.Drawing.Size(12, 17);
            this.toolStripStatusLabelSeparator.Text = "/";
            this.toolStripStatusLabelSeparator.Visible = false;
            // 
            // toolStripStatusLabelTotalSteps
            // 
            this.toolStripStatusLabelTotalSteps.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelTotalSteps.Name = "toolStripStatusLabelTotalSteps";
            this.toolStripStatusLabelTotalSteps.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLabelTotalSteps.Text = "0";
            this.toolStripStatusLabelTotalSteps.Visible = false;
            // 
            // pbWarnning
            // 
            this.pbWarnning.Image = ((System.Drawing.Image)(resources.GetObject("pbWarnning.Image")));
            this.pbWarnning.Location = new System.Drawing.Point(2, 9);
            this.pbWarnning.Name = "pbWarnning";
            this.pbWarnning.Size = new System.Drawing.Size(64, 64);
            this.pbWarnning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbWarnning.TabIndex = 7;
            this.pbWarnning.TabStop = false;
            this.pbWarnning.Visible = false;
            // 
            // StepPictureBox
            // 
            this.StepPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.StepPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.StepPictureBox.Location = new System.Drawing.Point(72, 160);
            this.StepPictureBox.Name = "StepPictureBox";
            this.StepPictureBox.Size = new System.Drawing.Size(450, 300);
            this.StepPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.StepPictureBox.TabIndex = 5;
            this.StepPictureBox.TabStop = false;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonCancel.Image = global::FirmwareUpgradeTool.Properties.Resources.cross;
            this.ButtonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonCancel.Location = new System.Drawing.Point(12, 530);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(90, 30);
            this.ButtonCancel.TabIndex = 3;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonPrev
            // 
            this.ButtonPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonPrev.Image = global::FirmwareUpgradeTool.Properties.Resources.arrow_left;
            this.ButtonPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonPrev.Location = new System.Drawing.Point(396, 530);
            this.ButtonPrev.Name = "ButtonPrev";
            this.ButtonPrev.Size = new System.Drawing.Size(90, 30);
            this.ButtonPrev.TabIndex = 2;
            this.ButtonPrev.Text = "Previous";
            this.ButtonPrev.UseVisualStyleBackColor = true;
            this.ButtonPrev.Click += new System.EventHandler(this.ButtonPrev_Click);
            // 
            // ButtonNext
            // 
            this.ButtonNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonNext.Image = global::FirmwareUpgradeTool.Properties.Resources.arrow_right;
            this.ButtonNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonNext.Location = new System.Drawing.Point(492, 530);
            this.ButtonNext.Margin = new System.Windows.Forms.Padding(3, 3, 15, 30);
            this.ButtonNext.Name = "ButtonNext";
            this.ButtonNext.Size = new System.Drawing.Size(90, 30);
            this.ButtonNext.TabIndex = 1;
            this.ButtonNext.Text = "Next";
            this.ButtonNext.UseVisualStyleBackColor = true;
            this.ButtonNext.Click += new System.EventHandler(this.ButtonNext_Click);
            // 
            // BaseWizardMachine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(594, 588);
            this.ControlBox = false;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pbWarnning);
            this.Controls.Add(this.StepComboBox);
            this.Controls.Add(this.StepProgressBar);
            this.Controls.Add(this.StepPictureBox);
            this.Controls.Add(this.lblWarnning);
            this.Controls.Add(this.StepLabel);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonPrev);
            this.Controls.Add(this.ButtonNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseWizardMachine";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Firmware Upgrade";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FirmwareUpgradeForm_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarnning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #endregion
    }
}
