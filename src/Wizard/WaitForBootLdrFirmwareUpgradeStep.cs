/*
 * Holds the wizard for a fixed wait while a progress bar fills. OnEnter resets the count and
 * starts a 1000 ms timer. Each OnTimeout adds one, then either re-arms the timer and updates the
 * bar or, on reaching ERASE_TIME, calls SetNextStep. Next is disabled and its handler is left
 * empty, so only the timer advances; Previous stays available.
 */
using FirmwareUpgradeTool;
using FirmwareUpgradeTool.Properties;

namespace Wizard
{
    class WaitForBootLdrFirmwareUpgradeStep : BaseWizardStep
    {
        /// <summary>
        /// Counts 1000 ms ticks, so 40 means about 40 seconds.
        /// </summary>
        private int ERASE_TIME = 40;
        private int m_ElapssedTime;
        public WaitForBootLdrFirmwareUpgradeStep(BaseWizardMachine a_WizardMachine) :
            base(a_WizardMachine)
        {

        }

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.WaitForBootLdrProgrammingStep));
            m_WizardMachine.SetStepImage(Resources.clock);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnablePrevButton();
            m_WizardMachine.DisableNextButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();

            m_ElapssedTime = 0;
            m_WizardMachine.EnableProgBar(m_ElapssedTime, ERASE_TIME);
            m_WizardMachine.StartTimeoutTimer(1000);
        }

        public override void OnTimeout()
        {
            m_ElapssedTime++;

            // On the 40th tick the step moves on without re-arming the timer.
            if (m_ElapssedTime >= ERASE_TIME)
            {
                m_WizardMachine.SetNextStep();
            }
            else
            {
                m_WizardMachine.StartTimeoutTimer(1000);
                m_WizardMachine.EnableProgBar(m_ElapssedTime, ERASE_TIME);
            }
        }

        public override void OnNextButtonClick()
        {
        }
    }
}
