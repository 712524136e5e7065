/*
 * On entry the wizard window shows the missing files message and its picture. It enables Cancel,
 * Previous and a Next button labelled with the ButtonNext text, and switches off the progress bar
 * and the combo box; nothing else happens in this step.
 */
using FirmwareUpgradeTool.Properties;

namespace Wizard
{
    /// <summary>
    /// Shows the message that the panel displays while its configuration files are missing.
    /// </summary>
    class MissingFilesMessageStep : BaseWizardStep
    {
        public MissingFilesMessageStep(BaseWizardMachine a_WizardMachine) :
            base(a_WizardMachine)
        {
        }

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.MissingFilesMessageStep));
            m_WizardMachine.SetStepImage(Resources.missingFiles);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonNext), true);
            m_WizardMachine.EnablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }
    }
}
