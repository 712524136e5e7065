/*
 * Shows the USB-to-PC instruction and picture. Entering it enables Cancel, Next and Previous and
 * hides the progress bar and combo box, so moving on or back follows the machine's transaction
 * table.
 */
using FirmwareUpgradeTool.Properties;

namespace Wizard
{
    class ConnectUsbCableToPcStep : BaseWizardStep
    {
        public ConnectUsbCableToPcStep(BaseWizardMachine a_WizardMachine) :
            base(a_WizardMachine)
        {
        }

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.ConnectUsbToPcStep));
            m_WizardMachine.SetStepImage(Resources.connectUsbToPC);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonNext), true);
            m_WizardMachine.EnablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();
        }
    }
}
