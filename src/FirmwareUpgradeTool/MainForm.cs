/*
 * Shows the system picture in a fixed window that cannot be resized, and opens one of two wizards
 * from its buttons. The constructor runs InitializeComponent before touching any control, because
 * the control fields are only created there. Each click handler builds its wizard and shows it
 * without blocking, so the main window stays usable. If building the firmware upgrade wizard
 * throws, the exception's message appears in an error box owned by this window and no wizard
 * opens.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Wizard;

namespace FirmwareUpgradeTool
{
    /// <summary>
    /// The main window: shows the system picture and opens either wizard.
    /// </summary>
    public class MainForm : Form
    {
        #region Private Members

        #region Designer Members

        /// <summary>
        /// Holds the designer components so that Dispose can release them together.
        /// </summary>
        private IContainer components; // Required designer variable

        private PictureBox SystemPictureBox;
        private Button ButtonFirmwareUpgrade;
        private Button ButtonFactoryDefaults;

        #endregion

        #endregion

        #region Public Members

        /// <summary>Constructor</summary>
        public MainForm()
        {
            InitializeComponent();

            // This must come after InitializeComponent, because until then SystemPictureBox is
            // still null.
            SystemPictureBox.Image = Files.getSystemWithAccessoriesImage();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Opens the firmware upgrade wizard, or tells the user why it cannot open.
        /// </summary>
        /// <param name="sender">event sender object</param>
        /// <param name="e">event handler generic parameters</param>
        private void ButtonFirmwareUpgrade_Click(object sender, EventArgs e)
        {
            FirmwareUpgradeWizard wizard;
            try
            {
                // Only the construction is guarded, so an exception from Show itself is not turned
                // into a message box.
                wizard = new FirmwareUpgradeWizard(SystemType.Unknown, WizardStep.FirmwareUpgradeWelcome);
            }
            catch (Exception ex)
            {
                // No Versions folder beside the executable: the main window stays.
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            wizard.Show();
        }

        /// <summary>
        /// Opens the factory defaults wizard.
        /// </summary>
        /// <param name="sender">event sender object</param>
        /// <param name="e">event handler generic parameters</param>
        private void ButtonFactoryDefaults_Click(object sender, EventArgs e)
        {
            // Unlike the upgrade handler, this construction is not caught, so any exception it
            // throws leaves the handler.
            new SetFactoryDefaultsWizard().Show();
        }

        #endregion

        #region Overridden Methods

        #region Designer Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.SystemPictureBox = new System.Windows.Forms.PictureBox();
            this.ButtonFirmwareUpgrade = new System.Windows.Forms.Button();
            this.ButtonFactoryDefaults = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.SystemPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // SystemPictureBox
            // 
            this.SystemPictureBox.Location = new System.Drawing.Point(12, 12);
            this.SystemPictureBox.Name = "SystemPictureBox";
            this.SystemPictureBox.Size = new System.Drawing.Size(450, 300);
            this.SystemPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.SystemPictureBox.TabIndex = 2;
            this.SystemPictureBox.TabStop = false;
            // 
            // ButtonFirmwareUpgrade
            // 
            this.ButtonFirmwareUpgrade.Location = new System.Drawing.Point(12, 324);
            this.ButtonFirmwareUpgrade.Name = "ButtonFirmwareUpgrade";
            this.ButtonFirmwareUpgrade.Size = new System.Drawing.Size(219, 30);
            this.ButtonFirmwareUpgrade.TabIndex = 0;
            this.ButtonFirmwareUpgrade.Text = "Firmware Upgrade";
            this.ButtonFirmwareUpgrade.UseVisualStyleBackColor = true;
            this.ButtonFirmwareUpgrade.Click += new System.EventHandler(this.ButtonFirmwareUpgrade_Click);
            // 
            // ButtonFactoryDefaults
            // 
            this.ButtonFactoryDefaults.Location = new System.Drawing.Point(243, 324);
            this.ButtonFactoryDefaults.Name = "ButtonFactoryDefaults";
            this.ButtonFactoryDefaults.Size = new System.Drawing.Size(219, 30);
            this.ButtonFactoryDefaults.TabIndex = 1;
            this.ButtonFactoryDefaults.Text = "Factory Defaults";
            this.ButtonFactoryDefaults.UseVisualStyleBackColor = true;
            this.ButtonFactoryDefaults.Click += new System.EventHandler(this.ButtonFactoryDefaults_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(474, 366);
            this.Controls.Add(this.SystemPictureBox);
            this.Controls.Add(this.ButtonFirmwareUpgrade);
            this.Controls.Add(this.ButtonFactoryDefaults);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Firmware Upgrade Tool";
            ((System.ComponentModel.ISupportInitialize)(this.SystemPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
