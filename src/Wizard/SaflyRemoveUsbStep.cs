/*
 * Shows the safe-removal instruction and picture. It enables Cancel, Next and Previous and hides
 * the progress bar and combo box, so the installer moves along the table through the inherited
 * handlers.
 */
using FirmwareUpgradeTool.Properties;

namespace Wizard
{
    class SaflyRemoveUsbStep : BaseWizardStep
    {
        public SaflyRemoveUsbStep(BaseWizardMachine a_WizardMachine) :
            base(a_WizardMachine)
        {
        }

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.SaflyRemoveUsbStep));
            m_WizardMachine.SetStepImage(Resources.safelyremove);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonNext), true);
            m_WizardMachine.EnablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }
    }
}
