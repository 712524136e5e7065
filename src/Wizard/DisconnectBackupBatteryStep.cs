/*
 * Shows the instruction text and picture for disconnecting the backup battery, with Cancel,
 * Previous and an arrowed Next button, and hides the progress bar and combo box; only OnEnter is
 * overridden, so clicks and ticks go to BaseWizardStep's handlers.
 */
namespace Wizard
{
    // The step class
    public class DisconnectBackupBatteryStep : BaseWizardStep
    {
        #region Public Members

        public DisconnectBackupBatteryStep(BaseWizardMachine a_WizardMachine)
            : base(a_WizardMachine) { }

        #endregion

        #region BaseWizardStep Methods

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.DisconnectBackupBatteryFromMedia));
            m_WizardMachine.SetStepImage(FirmwareUpgradeTool.Properties.Resources.disconnectBackupBatteryFromMedia);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonNext), true);

            m_WizardMachine.EnablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }

        #endregion
    }
}
