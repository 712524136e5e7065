/*
 * Turns a WizardStep value into a new step object bound to the given machine, with a fresh
 * instance on each call. Some values share a class. Both power-cable values give
 * ConnectPowerCableStep, and both USB-disconnection values give DisconnectUsbCableFromMediaStep.
 * The two update values give UpdateConfigurationStep with a false or true flag. A value with no
 * case, such as None, gives null.
 */
namespace Wizard
{
    public class WizardSteps
    {
        public static BaseWizardStep CreateStep(WizardStep step, BaseWizardMachine wizardMachine)
        {
            // Stays null unless a case below matches.
            BaseWizardStep newstep = null;

            switch (step)
            {
                case WizardStep.AccessInstallerMenu:
                    newstep = new AccessInstallerMenuStep(wizardMachine);
                    break;

                case WizardStep.AccessProgrammingMenu:
                    newstep = new AccessProgrammingMenuStep(wizardMachine);
                    break;

                // ConnectBackupBatteryFromMedia builds ConnectBackupBatteryStep, so a rename on
                // either side must be matched here.
                case WizardStep.ConnectBackupBatteryFromMedia:
                    newstep = new ConnectBackupBatteryStep(wizardMachine);
                    break;

                case WizardStep.ChooseFirmwareUpgrade:
                    newstep = new ChooseFirmwareUpgradeStep(wizardMachine);
                    break;

                case WizardStep.ConfirmFirmwareUpgrade:
                    newstep = new ConfirmFirmwareUpgradeStep(wizardMachine);
                    break;

                case WizardStep.ConnectThePowerCable:
                    newstep = new ConnectPowerCableStep(wizardMachine);
                    break;

                // A second value on the same class lets the table show this page twice. In the
                // factory-defaults table, ConnectThePowerCable follows firmware selection and
                // ConnectThePowerCable2 follows power removal, and each row has its own
                // neighbours.
                case WizardStep.ConnectThePowerCable2:
                    newstep = new ConnectPowerCableStep(wizardMachine);
                    break;

                case WizardStep.ConnectUsbCableToMedia:
                    newstep = new ConnectUsbCableToMediaStep(wizardMachine);
                    break;

                case WizardStep.ConnectUsbCableToPc:
                    newstep = new ConnectUsbCableToPcStep(wizardMachine);
                    break;

                case WizardStep.DisarmTheSystem:
                    newstep = new DisarmTheSystemStep(wizardMachine);
                    break;

                case WizardStep.DisconnectBatteryFromMedia:
                    newstep = new DisconnectBackupBatteryStep(wizardMachine);
                    break;

                case WizardStep.DisconnectPowerFromMedia:
                    newstep = new DisconnectPowerCableStep(wizardMachine);
                    break;

                case WizardStep.ProcessCompleted:
                    newstep = new ProcessCompletedStep(wizardMachine);
                    break;

                case WizardStep.FactoryDefaultsWelcome:
                    newstep = new FactoryDefaultsWelcomeStep(wizardMachine);
                    break;

                case WizardStep.FirmwareUpgradeWelcome:
                    newstep = new FirmwareUpgradeWelcomeStep(wizardMachine);
                    break;

                case WizardStep.MissingFilesMesage:
                    newstep = new MissingFilesMessageStep(wizardMachine);
                    break;

                case WizardStep.SafelyRemoveUsb:
                    newstep = new SaflyRemoveUsbStep(wizardMachine);
                    break;

                case WizardStep.SelectFirmwareVersion:
                    newstep = new SelectFirmwareVersionStep(wizardMachine);
                    break;

                // Passes false here and true for UpdateConfigurationAndBin; that flag is the only
                // difference the factory makes between the two.
                case WizardStep.UpdateConfigurationOnly:
                    // Update Configuration and Firmware Upgrade steps are different  only  in appeareance, therfore we use one step class with state variable.
                    newstep = new UpdateConfigurationStep(wizardMachine, false);
                    break;

                case WizardStep.UpdateConfigurationAndBin:
                    // Update Configuration and Firmware Upgrade steps are different  only  in appeareance, therfore we use one step class with state variable.
                    newstep = new UpdateConfigurationStep(wizardMachine, true);
                    break;


                case WizardStep.ValidateUsbDisconnection:
                    newstep = new DisconnectUsbCableFromMediaStep(wizardMachine);
                    break;

                // Builds the same class as ValidateUsbDisconnection. The factory-defaults table
                // uses this second value after SafelyRemoveUsb.
                case WizardStep.ValidateUsbDisconnection2:
                    newstep = new DisconnectUsbCableFromMediaStep(wizardMachine);
                    break;

                // Built fresh on each call, so its elapsed-time counter is a new field; its
                // OnEnter also resets the counter to zero.
                case WizardStep.WaitForBootLdrFirmwareUpgrade:
                    newstep = new WaitForBootLdrFirmwareUpgradeStep(wizardMachine);
                    break;

               }

            // Null for any unlisted value, including WizardStep.None. The factory-defaults table
            // uses None for the first row's previous step and the last row's next step.
            return newstep;
        }
    }
}
