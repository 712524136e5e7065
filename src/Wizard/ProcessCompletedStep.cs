/*
 * Final page of the wizard. It shows the completion text and flag picture, disables Cancel and
 * Previous, and relabels Next as Finish. In the factory-defaults table the next step after this
 * page is None.
 */
using FirmwareUpgradeTool.Properties;

namespace Wizard
{
    class ProcessCompletedStep : BaseWizardStep
    {
        public ProcessCompletedStep(BaseWizardMachine a_WizardMachine) :
            base(a_WizardMachine)
        {
        }

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.ProcessCompleted));
            m_WizardMachine.SetStepImage(Resources.completeFlag);
            m_WizardMachine.DisableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonFinish), false);
            m_WizardMachine.DisablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }
    }
}
