/*
 * Asks for the power cable to be connected and shows its picture. It enables Cancel, Next and
 * Previous and hides the progress bar and combo box. WizardSteps uses this class for both
 * power-cable steps.
 */
using FirmwareUpgradeTool.Properties;

namespace Wizard
{
    public class ConnectPowerCableStep : BaseWizardStep
    {
        public ConnectPowerCableStep(BaseWizardMachine a_WizardMachine) :
            base(a_WizardMachine)
        {
        }

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.ConnectPowerCableToMedia));
            m_WizardMachine.SetStepImage(Resources.connectPowerToMedia);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonNext), true);
            m_WizardMachine.EnablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }
    }
}
