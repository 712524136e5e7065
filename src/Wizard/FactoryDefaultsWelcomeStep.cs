/*
 * First page of the factory-defaults wizard. It shows the welcome text over the system picture and
 * enables Cancel and Next. Previous is disabled, matching the None previous step in its table row.
 */
using FirmwareUpgradeTool.Properties;


namespace Wizard
{
    class FactoryDefaultsWelcomeStep : BaseWizardStep
    {
        public FactoryDefaultsWelcomeStep(BaseWizardMachine a_WizardMachine) :
            base(a_WizardMachine)
        {

        }

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.FactoryDefaultsWelcomeStep));
            m_WizardMachine.SetStepImage(Resources.System_With_Accessories);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonNext), true);
            m_WizardMachine.DisablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }
    }
}
