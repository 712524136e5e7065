/*
 * Shows the access-menu instruction over the main-screen picture. On entry it enables Cancel, Next
 * and Previous and hides the progress bar and combo box. Next and Previous keep the base class's
 * table-following behaviour.
 */
using FirmwareUpgradeTool.Properties;

namespace Wizard
{
    class AccessInstallerMenuStep : BaseWizardStep
    {
        public AccessInstallerMenuStep(BaseWizardMachine a_WizardMachine) :
            base(a_WizardMachine)
        {
        }

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.AccessMenuStep));
            m_WizardMachine.SetStepImage(Resources.MMIMainScreen);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonNext), true);
            m_WizardMachine.EnablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }
    }
}
