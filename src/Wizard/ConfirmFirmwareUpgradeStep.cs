/*
 * Entering this step shows the firmware upgrade confirmation text and picture and enables Cancel,
 * Previous and Next, with Next labelled from ButtonNext. It also switches off the progress bar and
 * the version combo box; OnEnter is all this step does.
 */
using FirmwareUpgradeTool.Properties;

namespace Wizard
{
    /// <summary>
    /// Shows the panel's confirmation screen for the firmware upgrade.
    /// </summary>
    class ConfirmFirmwareUpgradeStep : BaseWizardStep
    {
        public ConfirmFirmwareUpgradeStep(BaseWizardMachine a_WizardMachine) :
            base(a_WizardMachine)
        {
        }

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.ConfirmFirmwareUpgradeStep));
            m_WizardMachine.SetStepImage(Resources.firmwareUpgradeConfirmation);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonNext), true);
            m_WizardMachine.EnablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }
    }
}
