/*
 * Defines the factory-defaults wizard as a fixed table and hands it to a BaseWizardMachine. Each
 * row names a step, the step Next leads to and the step Previous leads to. The base step handlers
 * look up these rows, and WizardStep.None marks a missing neighbour. Show runs the machine and
 * returns its DialogResult.
 */
using System.Windows.Forms;

namespace Wizard
{
    public class SetFactoryDefaultsWizard
    {
        private BaseWizardMachine m_WizardMachine;

        public SetFactoryDefaultsWizard()
        {
            // Apart from the last row, each row's previous step is the row above it. The chain
            // runs through welcome, firmware selection, power, the missing-files notice, USB to
            // media and to PC, and the configuration update. It continues with safe removal, a USB
            // check, battery and power off, and power and battery back on before completion.
            WizardTransaction[] transactions = 
            {
                new WizardTransaction(WizardStep.FactoryDefaultsWelcome, WizardStep.SelectFirmwareVersion, WizardStep.None),
                new WizardTransaction(WizardStep.SelectFirmwareVersion, WizardStep.ConnectThePowerCable, WizardStep.FactoryDefaultsWelcome),
                new WizardTransaction(WizardStep.ConnectThePowerCable, WizardStep.MissingFilesMesage, WizardStep.SelectFirmwareVersion),
                new WizardTransaction(WizardStep.MissingFilesMesage, WizardStep.ConnectUsbCableToMedia, WizardStep.ConnectThePowerCable),
                new WizardTransaction(WizardStep.ConnectUsbCableToMedia, WizardStep.ConnectUsbCableToPc, WizardStep.MissingFilesMesage),
                new WizardTransaction(WizardStep.ConnectUsbCableToPc, WizardStep.UpdateConfigurationOnly, WizardStep.ConnectUsbCableToMedia),
                new WizardTransaction(WizardStep.UpdateConfigurationOnly, WizardStep.SafelyRemoveUsb, WizardStep.ConnectUsbCableToPc),
                new WizardTransaction(WizardStep.SafelyRemoveUsb, WizardStep.ValidateUsbDisconnection2, WizardStep.UpdateConfigurationOnly),
                new WizardTransaction(WizardStep.ValidateUsbDisconnection2, WizardStep.DisconnectBatteryFromMedia, WizardStep.SafelyRemoveUsb),
                new WizardTransaction(WizardStep.DisconnectBatteryFromMedia, WizardStep.DisconnectPowerFromMedia, WizardStep.ValidateUsbDisconnection2),
                new WizardTransaction(WizardStep.DisconnectPowerFromMedia, WizardStep.ConnectThePowerCable2, WizardStep.DisconnectBatteryFromMedia),
                new WizardTransaction(WizardStep.ConnectThePowerCable2, WizardStep.ConnectBackupBatteryFromMedia, WizardStep.DisconnectPowerFromMedia),
                new WizardTransaction(WizardStep.ConnectBackupBatteryFromMedia, WizardStep.ProcessCompleted, WizardStep.ConnectThePowerCable2),
                new WizardTransaction(WizardStep.ProcessCompleted, WizardStep.None, WizardStep.WaitForBootLdrFirmwareUpgrade),
            };


            // Starts at FactoryDefaultsWelcome, the row whose previous step is None.
            m_WizardMachine = new BaseWizardMachine(WizardStep.FactoryDefaultsWelcome, transactions, null, SystemType.Unknown, "Factory Defaults");
        }

        public DialogResult Show()
        {
            return m_WizardMachine.start();
        }
    }
}
