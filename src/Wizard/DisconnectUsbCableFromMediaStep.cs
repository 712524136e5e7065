/*
 * Shows the USB-disconnect instruction with the not-connected picture. It enables Cancel, Next and
 * Previous and hides the progress bar and combo box. WizardSteps builds this class for both
 * ValidateUsbDisconnection values.
 */
using FirmwareUpgradeTool.Properties;

namespace Wizard
{
    class DisconnectUsbCableFromMediaStep : BaseWizardStep
    {
        public DisconnectUsbCableFromMediaStep(BaseWizardMachine a_WizardMachine) :
            base(a_WizardMachine)
        {
        }

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.DisconnectUsbCableFromMediaStep));
            m_WizardMachine.SetStepImage(Resources.validateUsbNotConnected);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonNext), true);
            m_WizardMachine.EnablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }
    }
}
