using FirmwareUpgradeTool.Properties;

namespace Wizard
{
    /// <summary>
    /// Asks for the backup battery to be connected to the panel again; used by both wizards.
    /// </summary>
    class ConnectBackupBatteryStep : BaseWizardStep
    {
        public ConnectBackupBatteryStep(BaseWizardMachine a_WizardMachine) :
            base(a_WizardMachine)
        {
        }

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.ConnectBackupBatteryToMedia));
            m_WizardMachine.SetStepImage(Resources.connectBatteryToMedia);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonNext), true);
            m_WizardMachine.EnablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }
    }
}
