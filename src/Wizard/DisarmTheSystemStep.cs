/*
 * Shows the disarm instruction and passes null as the step image. Cancel, Next and Previous are
 * enabled and the progress bar and combo box are hidden. Navigation is left to the inherited
 * handlers.
 */
namespace Wizard
{
    class DisarmTheSystemStep : BaseWizardStep
    {
        public DisarmTheSystemStep(BaseWizardMachine a_WizardMachine) :
            base(a_WizardMachine)
        {
        }

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(BaseWizardStep.WizardText.DisarmTheSystem));
            m_WizardMachine.SetStepImage(null);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonNext), true);
            m_WizardMachine.EnablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }
    }
}
