using FirmwareUpgradeTool.Properties;

namespace Wizard
{
    /// <summary>
    /// Comes just before the USB-to-PC step; shows the cable picture and lets the installer move
    /// forward or back freely.
    /// </summary>
    class ConnectUsbCableToMediaStep : BaseWizardStep
    {
        public ConnectUsbCableToMediaStep(BaseWizardMachine a_WizardMachine) :
            base(a_WizardMachine)
        {
        }

        /// <summary>
        /// Sets every control's state on entry, so nothing left over from the previous step stays
        /// visible.
        /// </summary>
        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.ConnectUsbToMediaStep));
            m_WizardMachine.SetStepImage(Resources.connectUsbToMedia);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonNext), true);
            m_WizardMachine.EnablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }
    }
}
