using System.Windows.Forms;
using FirmwareUpgradeTool;

namespace Wizard
{
    /// <summary>
    /// One page of a wizard. BaseWizardMachine creates a step when it is entered and calls its
    /// handlers; by default Next and Previous follow the machine's transaction table.
    /// </summary>
    public partial class BaseWizardStep
    {
        // Delegate used when a message box is asked for from another thread
        private delegate void StringValueCallback(string a_Text);

        #region Protected Members

        /// <summary>
        /// The machine that hosts this step.
        /// </summary>
        protected BaseWizardMachine m_WizardMachine;

        #endregion

        #region Public Members

        /// <summary>Constructor</summary>
        public BaseWizardStep(BaseWizardMachine a_WizardMachine)
        {
            m_WizardMachine = a_WizardMachine;
        }

        /// <summary>
        /// Called when the step is entered.
        /// </summary>
        public virtual void OnEnter()
        {
        }

        /// <summary>
        /// Called when the step is left, and when the wizard closes.
        /// </summary>
        public virtual void OnExit()
        {
        }

        /// <summary>
        /// Called when the machine's timeout timer ticks.
        /// </summary>
        public virtual void OnTimeout()
        {
        }

        /// <summary>
        /// Moves to the next step of the transaction table.
        /// </summary>
        public virtual void OnNextButtonClick()
        {
            m_WizardMachine.SetNextStep();
        }

        /// <summary>
        /// Moves to the previous step of the transaction table.
        /// </summary>
        public virtual void OnPrevButtonClick()
        {
            m_WizardMachine.SetPrevStep();
        }

        /// <summary>
        /// Called when the cancel button is pressed.
        /// </summary>
        public virtual void OnCancelButtonClick()
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Returns the text shown for a_Text, read from the texts file beside the executable.
        /// </summary>
        protected string GetText(WizardText a_Text)
        {
            return Files.getText(a_Text.ToString());
        }

        /// <summary>
        /// Shows an error message box over the wizard. It may be called from any thread: the box
        /// is always shown on the wizard's thread, and the caller waits until it is closed.
        /// </summary>
        protected void ShowErrorMessage(string a_Text)
        {
            if (m_WizardMachine.InvokeRequired)
            {
                StringValueCallback d = ShowErrorMessage;
                m_WizardMachine.Invoke(d, new object[] { a_Text });
            }
            else
            {
                MessageBox.Show(m_WizardMachine, a_Text, m_WizardMachine.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Keys for the text shown by the steps; each step calls GetText with one of these values.
        /// </summary>
        public enum WizardText
        {
            AccessInstallerAccessCode,
            AccessInstallerMenuStep,
            AccessMenuStep,
            AccessProgrammingMenuStep,
            ButtonCancel,
            ButtonFinish,
            ButtonNext,
            ButtonPrev,
            ButtonRetry,
            ChooseFirmwareUpgradeStep,
            ConfirmFirmwareUpgradeStep,
            ConnectBackupBatteryToMedia,
            ConnectPowerCableToMedia,
            ConnectUsbToMediaStep,
            ConnectUsbToPcStep,
            DisarmTheSystem,
            DisconnectBackupBatteryFromMedia,
            DisconnectPowerCableFromMedia,
            DisconnectUsbCableFromMediaStep,
            EnterToInstallerMenu,
            ErrorVersionNotValid,
            ErrorWhileProgramming,
            FactoryDefaultsWelcomeStep,
            FirmwareUpgradeWelcomeStep,
            GreenLed,
            InstallerAccessCode,
            InvalidAccessCode,
            LocalProgrammingMenu,
            ManualBuildDescription,
            Mask,
            MessageBoxMsoftemdExe,
            MissingFilesMessageStep,
            PanelNotConnected,
            ProcessCompleted,
            RedLed,
            SaflyRemoveUsbStep,
            SelectFirmwareStep,
            TextLabelAccessCodeV10AndHigher,
            TextLabelUpVersion10,
            UpdatingConfigurationStep,
            ValidateUsbDisconnectionStep,
            ValidateUsbDisconnectionStep2,
            WaitForBootLdrProgrammingStep,
            WaitForUsbConnection,
            WaitMsdDriveIsInstalled,
        }
    }
}
