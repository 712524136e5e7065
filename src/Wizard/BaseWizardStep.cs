namespace Wizard
{
    public partial class BaseWizardStep
    {
        /// <summary>
        /// Keys for the text shown by the steps; each step calls GetText with one of these values.
        /// </summary>
        public enum WizardText
        {
            AccessInstallerAccessCode,
            AccessInstallerMenuStep,
            AccessMenuStep,
            ButtonCancel,
            ButtonFinish,
            ButtonNext,
            ButtonPrev,
            ButtonRetry,
            ConnectBackupBatteryToMedia,
            ConnectPowerCableToMedia,
            ConnectUsbToMediaStep,
            ConnectUsbToPcStep,
            DisarmTheSystem,
            DisconnectBackupBatteryFromMedia,
            DisconnectPowerCableFromMedia,
            DisconnectUsbCableFromMediaStep,
            EnterToInstallerMenu,
            FactoryDefaultsWelcomeStep,
            FirmwareUpgradeWelcomeStep,
            GreenLed,
            InstallerAccessCode,
            InvalidAccessCode,
            LocalProgrammingMenu,
            ManualBuildDescription,
            Mask,
            MessageBoxMsoftemdExe,
            ProcessCompleted,
            RedLed,
            SaflyRemoveUsbStep,
            TextLabelAccessCodeV10AndHigher,
            TextLabelUpVersion10,
            ValidateUsbDisconnectionStep,
            ValidateUsbDisconnectionStep2,
            WaitForBootLdrProgrammingStep,
            WaitMsdDriveIsInstalled,
        }
    }
}
