/*
 * Builds a fixed, one-path firmware-upgrade wizard and runs it through a BaseWizardMachine. The
 * constructor first checks that a Versions folder exists beside the executable. It then fills a
 * table of steps, picks a window title from the system type, and hands both to the machine.
 * GetParam, SetParam and Show only pass calls on to that machine. The machine field is static, so
 * the wizard built last serves every instance. ChooseFirmwareUpgradeStep sets up the controls for
 * one screen when that step is entered.
 */
using System.Windows.Forms;
using System.IO;
using FirmwareUpgradeTool.Properties;

namespace Wizard
{
    /// <summary>
    /// Not every step named here appears in the table below; the table alone decides which steps
    /// the machine visits.
    /// </summary>
    public enum WizardStep
    {
        /// <summary>
        /// None has value 0, the default of any unset WizardStep, and both aliases below share that
        /// value, so they compare equal to None and to each other.
        /// </summary>
        None,
        AccessInstallerMenu,
        AccessProgrammingMenu,
        ConnectBackupBatteryFromMedia,
        ChooseFirmwareUpgrade,
        ConfirmFirmwareUpgrade,
        ConnectThePowerCable,
        ConnectThePowerCable2,
        ConnectUsbCableToMedia,
        ConnectUsbCableToPc,
        DisconnectBatteryFromMedia,
        DisconnectPowerFromMedia,
        DisarmTheSystem,
        FactoryDefaultsWelcome,
        FirmwareUpgradeWelcome,
        MissingFilesMesage,
        ProcessCompleted,
        SafelyRemoveUsb,
        SelectFirmwareVersion,
        UpdateConfigurationOnly,
        UpdateConfigurationAndBin,
        ValidateUsbDisconnection,
        ValidateUsbDisconnection2,
        WaitForBootLdrFirmwareUpgrade,
        // The tables write None at their two ends, where the machine looks for these names.
        StartOfTransaction = None,
        EndOfTransaction = None,
    }

    /// <summary>
    /// Here the type only chooses the title; it is also passed on to the machine.
    /// </summary>
    public enum SystemType
    {
        Unknown,
        AlarmView,
        Guardian,
        AVR
    }


    public class FirmwareUpgradeWizard
    {
        /// <summary>
        /// Static, so it is shared by all instances, and constructing a second wizard replaces the
        /// machine the first one forwards to.
        /// </summary>
        static BaseWizardMachine m_WizardMachine;
        private WizardTransaction[] m_MgwWizardTransctions;

        public FirmwareUpgradeWizard(SystemType a_FirmawareType, WizardStep a_StartStep)
        {
            // The path is built from the executable's folder, not the working directory. Only the
            // folder's existence is checked, not whether it holds any version.
            string verPath = Path.GetDirectoryName(Application.ExecutablePath) + @"\Versions";
            if (!Directory.Exists(verPath))
            {
                throw new System.Exception("No version available, please import.");
            }

            // Each row gives a step, the step after it and the step before it. Every row's
            // previous step is the row above it, so Prev exactly retraces Next. For example, from
            // ConnectThePowerCable, Next leads to ValidateUsbDisconnection and Prev returns to
            // SelectFirmwareVersion. The 19 rows run from FirmwareUpgradeWelcome to
            // ProcessCompleted, with None at both ends.
            m_MgwWizardTransctions = new WizardTransaction[] {
                new WizardTransaction(
                    WizardStep.FirmwareUpgradeWelcome,
                     WizardStep.SelectFirmwareVersion,
                     WizardStep.None  ),
                new WizardTransaction(
                    WizardStep.SelectFirmwareVersion,
                    WizardStep.ConnectThePowerCable,
                    WizardStep.FirmwareUpgradeWelcome  ),
                new WizardTransaction(
                    WizardStep.ConnectThePowerCable,
                     WizardStep.ValidateUsbDisconnection,
                     WizardStep.SelectFirmwareVersion ),  
                new WizardTransaction(
                    WizardStep.ValidateUsbDisconnection,
                    WizardStep.AccessInstallerMenu,
                    WizardStep.ConnectThePowerCable  ),
                new WizardTransaction(
                    WizardStep.AccessInstallerMenu,
                    WizardStep.AccessProgrammingMenu,
                    WizardStep.ValidateUsbDisconnection  ),
                new WizardTransaction(
                    WizardStep.AccessProgrammingMenu,
                    WizardStep.ChooseFirmwareUpgrade,
                    WizardStep.AccessInstallerMenu  ),
                new WizardTransaction(
                    WizardStep.ChooseFirmwareUpgrade,
                    WizardStep.ConfirmFirmwareUpgrade,
                    WizardStep.AccessProgrammingMenu  ),
                new WizardTransaction(
                    WizardStep.ConfirmFirmwareUpgrade,
                    WizardStep.ConnectUsbCableToMedia,
                    WizardStep.ChooseFirmwareUpgrade  ),
                new WizardTransaction(
                    WizardStep.ConnectUsbCableToMedia,
                    WizardStep.ConnectUsbCableToPc,
                    WizardStep.ConfirmFirmwareUpgrade  ),
                new WizardTransaction(
                    WizardStep.ConnectUsbCableToPc,
                    WizardStep.UpdateConfigurationAndBin,
                    WizardStep.ConnectUsbCableToMedia  ),
                new WizardTransaction(
                    WizardStep.UpdateConfigurationAndBin,
                    WizardStep.SafelyRemoveUsb,
                    WizardStep.ConnectUsbCableToPc  ),
                new WizardTransaction(
                    WizardStep.SafelyRemoveUsb,
                    WizardStep.ValidateUsbDisconnection2,
                    WizardStep.UpdateConfigurationAndBin ),
                new WizardTransaction(
                    WizardStep.ValidateUsbDisconnection2,
                    WizardStep.DisconnectBatteryFromMedia,
                    WizardStep.SafelyRemoveUsb  ),
                new WizardTransaction(
                    WizardStep.DisconnectBatteryFromMedia,
                    WizardStep.DisconnectPowerFromMedia,
                    WizardStep.ValidateUsbDisconnection2  ),
                new WizardTransaction(
                    WizardStep.DisconnectPowerFromMedia,
                    WizardStep.ConnectThePowerCable2,
                    WizardStep.DisconnectBatteryFromMedia  ),
                new WizardTransaction(
                    WizardStep.ConnectThePowerCable2,
                    WizardStep.ConnectBackupBatteryFromMedia,
                    WizardStep.DisconnectPowerFromMedia  ),
                new WizardTransaction(
                    WizardStep.ConnectBackupBatteryFromMedia,
                    WizardStep.WaitForBootLdrFirmwareUpgrade,
                    WizardStep.ConnectThePowerCable2  ),  
                new WizardTransaction(
                    WizardStep.WaitForBootLdrFirmwareUpgrade,
                    WizardStep.ProcessCompleted,
                    WizardStep.ConnectBackupBatteryFromMedia  ),
                new WizardTransaction(
                    WizardStep.ProcessCompleted,
                    WizardStep.None,
                    WizardStep.WaitForBootLdrFirmwareUpgrade  ),
            };

            // Kept when the type is Unknown, since the switch has no case for it.
            string wizardName = "Firmware Upgrade";
            switch( a_FirmawareType )
            {
                case SystemType.AlarmView:
                    wizardName = "AlarmView Firmware Upgrade";
                    break;
                case SystemType.AVR:
                    wizardName = "AVR Firmware Upgrade";
                    break;
                case SystemType.Guardian:
                    wizardName = "Guardian Firmware Upgrade";
                    break;
            }

            // The start step is not checked against the table before it is passed on.
            m_WizardMachine = new BaseWizardMachine(a_StartStep, m_MgwWizardTransctions, null, a_FirmawareType, wizardName);
        }

        /// <summary>
        /// Goes to the static machine, so it reads from whichever wizard was constructed last.
        /// </summary>
        public object GetParam(string paramName)
        {
            return m_WizardMachine.GetParam(paramName);
        }

        /// <summary>
        /// Stores the value on the shared machine, where other steps can read it back through
        /// GetParam.
        /// </summary>
        public void SetParam(string paramName, object paramValue)
        {
            m_WizardMachine.SetParam(paramName, paramValue);
        }

        /// <summary>
        /// The DialogResult is whatever the machine's start returns; this wrapper adds nothing to
        /// it.
        /// </summary>
        public DialogResult Show()
        {
            return m_WizardMachine.start();
        }
    }

    class ChooseFirmwareUpgradeStep : BaseWizardStep
    {
        public ChooseFirmwareUpgradeStep( BaseWizardMachine a_WizardMachine ) : base( a_WizardMachine ) { }

        /// <summary>
        /// Every control is set on entry, so nothing left over from the previous screen stays
        /// visible or enabled.
        /// </summary>
        public override void OnEnter()
        {
            m_WizardMachine.SetStepText( GetText( WizardText.ChooseFirmwareUpgradeStep ) );
            m_WizardMachine.SetStepImage( Resources.MMIFirmwareUpgradeMenu );
            m_WizardMachine.EnableCancelButton();
            // The label is looked up through GetText, as the step text above is, rather than
            // written inline.
            m_WizardMachine.EnableNextButton( GetText( WizardText.ButtonNext ), true );
            m_WizardMachine.EnablePrevButton();
            // The progress bar and combo box are turned off here because this screen only shows a
            // picture and instructions.
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }
    }
}
