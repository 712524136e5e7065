/*
 * Asks for the power cable to be disconnected from the media and shows its picture. Cancel, Next
 * and Previous are enabled and the progress bar and combo box are hidden. Navigation follows the
 * inherited transaction-table handlers.
 */
using FirmwareUpgradeTool.Properties;

namespace Wizard
{
    public class DisconnectPowerCableStep : BaseWizardStep
    {
        public DisconnectPowerCableStep(BaseWizardMachine a_WizardMachine) :
            base(a_WizardMachine)
        {
        }

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.DisconnectPowerCableFromMedia));
            m_WizardMachine.SetStepImage(Resources.disconnectPowerFromMedia);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonNext), true);
            m_WizardMachine.EnablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }
    }
}
