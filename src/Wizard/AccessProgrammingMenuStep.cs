using FirmwareUpgradeTool.Properties;

namespace Wizard
{
    /// <summary>
    /// Shows the panel's programming menu while the installer opens it from the installer menu.
    /// </summary>
    class AccessProgrammingMenuStep : BaseWizardStep
    {
        public AccessProgrammingMenuStep(BaseWizardMachine a_WizardMachine) :
            base(a_WizardMachine)
        {
        }

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.AccessProgrammingMenuStep));
            m_WizardMachine.SetStepImage(Resources.MMIProgrammingMenu);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonNext), true);
            m_WizardMachine.EnablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }
    }
}
