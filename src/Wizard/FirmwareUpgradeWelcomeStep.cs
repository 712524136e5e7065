/*
 * Welcome page for the firmware upgrade. It shows the welcome text over the
 * system-with-accessories picture and enables Cancel and Next. Previous is disabled, so only Next
 * or Cancel leave this page, and the progress bar and combo box stay hidden.
 */
using FirmwareUpgradeTool;
using FirmwareUpgradeTool.Properties;

namespace Wizard
{
    class FirmwareUpgradeWelcomeStep : BaseWizardStep
    {
        public FirmwareUpgradeWelcomeStep(BaseWizardMachine a_WizardMachine) :
                    base(a_WizardMachine)
        {
        }

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.FirmwareUpgradeWelcomeStep));
            m_WizardMachine.SetStepImage(Resources.System_With_Accessories);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonNext), true);
            m_WizardMachine.DisablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }
    }
}
