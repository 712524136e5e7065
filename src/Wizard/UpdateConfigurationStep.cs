using System;

namespace Wizard
{
    // The step class
    internal class UpdateConfigurationStep : BaseWizardStep
    {
        #region Privtae Members

        // The thread used to program the firmware.
        private ProgrammingThread m_ProgrammingThread;

        // Simple time counter
        private int m_ElapssedTime;

        // Maximum configuration time
        private int MAX_CONFIGURATION_TIME = 90;

        // Update configuration => update bootloader
        private bool m_IncludeUpdateBin;

        #endregion

        #region Public Members

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="a_WizardMachine">The master wizard machine instance</param>
        public UpdateConfigurationStep(BaseWizardMachine a_WizardMachine, bool a_IncludeUpdateBin)
            : base(a_WizardMachine)
        {
            // No programming thread exists until OnEnter starts one.
            m_ElapssedTime = 0;
            m_ProgrammingThread = null;
            m_IncludeUpdateBin = a_IncludeUpdateBin;
        }

        /// <summary>
        ///  Step init - called when the step is entered.
        /// </summary>
        public override void OnEnter()
        {
            // Init member(s)
            m_ElapssedTime = 0;
            // OnEnter also serves as the restart after an error or timeout, so the count and
            // thread reference are reset here, not only in the constructor.
            m_ProgrammingThread = null;

            // Configure the wizard machine
            m_WizardMachine.SetStepText(GetText(WizardText.WaitForUsbConnection));
            m_WizardMachine.SetStepImage(FirmwareUpgradeTool.Properties.Resources.laptop);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.DisableNextButton();
            m_WizardMachine.EnablePrevButton();
            m_WizardMachine.DisableProgBar();
            m_WizardMachine.DisableComboBox();

            // If already connected - start the configuration right away
            startConfigurationProgramming();
        }

        /// <summary>
        ///  Step cleanup - called when the step exits
        /// </summary>
        public override void OnExit()
        {
            // Clean-up
            if (m_ProgrammingThread != null)
            {
                m_ProgrammingThread.Abort();  // Kill the thread if active.
                m_ProgrammingThread = null;
            }
        }

        /// <summary>
        /// Called when StepTimer ticks.
        /// </summary>
        public override void OnTimeout()
        {
            // Check elapssed time
            m_ElapssedTime++;
            // The timer is started with 1000 ms per tick, so 90 ticks allow about 90 seconds of
            // programming. No timer runs until the thread reports ProgrammingStarted, so the wait
            // for a connection is bounded by the thread's own drive search, not by this count.
            if (m_ElapssedTime >= MAX_CONFIGURATION_TIME)
            {
                // Kill the thread if active.
                if (m_ProgrammingThread != null)
                {
                    // The thread is stopped before the error box and the restart, so a new attempt
                    // is never started alongside the old one.
                    m_ProgrammingThread.Abort();
                    m_ProgrammingThread = null;
                }

                // Display an unexpacted error message window
                ShowErrorMessage(GetText(WizardText.ErrorWhileProgramming));
                
                // Restart this step
                OnEnter();
            }
            else
            {
                // Update elapssed time on screen
                m_WizardMachine.StartTimeoutTimer(1000);
                // Example: on the 30th tick the bar shows 30 of 90.
                m_WizardMachine.EnableProgBar(m_ElapssedTime, MAX_CONFIGURATION_TIME);
            }
        }

        /// <summary>
        /// Called when the next step button is pressed.
        /// </summary>
        public override void OnNextButtonClick()
        {
        }

        /// <summary>
        /// Called when the previous step button is pressed.
        /// </summary>
        public override void OnPrevButtonClick()
        {
            // Move to the previous step
            m_WizardMachine.SetPrevStep();
        }

        /// <summary>
        /// Called when the cancel button is pressed.
        /// </summary>
        public override void OnCancelButtonClick()
        {
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Called by the programming thread when thread status changes
        /// </summary>
        /// <param name="a_StatusCode">The status code.</param>
        void ProgrammingStatusChange(ProgrammingThread.ProgrammingStatusCode a_StatusCode)
        {
            // Raised from the programming thread. Every wizard call below marshals itself to the
            // UI thread.
            switch (a_StatusCode)
            {
                // Programming has started - update the wizard
                case ProgrammingThread.ProgrammingStatusCode.ProgrammingStarted:
                    // Update text
                    m_WizardMachine.SetStepText(GetText(WizardText.UpdatingConfigurationStep));                 

                    // Init the elapssed time
                    m_ElapssedTime = 0;
                    // The count restarts when programming actually begins, so time spent waiting
                    // for the connection is not counted.
                    m_WizardMachine.EnableProgBar(m_ElapssedTime, MAX_CONFIGURATION_TIME);
                    m_WizardMachine.StartTimeoutTimer(1000);
                    break;

                // Programming is done - Move to the next wizard step.
                case ProgrammingThread.ProgrammingStatusCode.ProgrammingCompletedOk:
                    // Stop the timer
                    m_WizardMachine.StopTimeoutTimer();
                    // The timer is stopped first, because a tick arriving after SetNextStep would
                    // reach the next step's OnTimeout.
                    m_WizardMachine.SetNextStep();
                    break;

                // Display a disconnected error message window and cancel the wizard
			    case ProgrammingThread.ProgrammingStatusCode.FailToFindMgwMsdDrive:
					// Stop the timer
					m_WizardMachine.StopTimeoutTimer();

					// The message is shown before Cancel, so the technician sees it while the
					// wizard is still open.
					ShowErrorMessage(GetText(WizardText.PanelNotConnected));

					m_WizardMachine.Cancel();
					break;

                // Display an unexpacted error message window (back to configuration step)
                case ProgrammingThread.ProgrammingStatusCode.FailOnUnknownError:
                // Any unlisted status code is handled as an unknown error: the timer stops and the
                // step restarts.
                default:
                    // Stop the timer
                    m_WizardMachine.StopTimeoutTimer();

                    ShowErrorMessage(GetText(WizardText.ErrorWhileProgramming));

                    // Restart this step
                    OnEnter();
                    break;
            }

        }

        /// <summary>
        /// Starts the programming thread on configuration mode.
        /// </summary>
        private void startConfigurationProgramming()
        {
            string versionPath = (String)m_WizardMachine.GetParam("VersionPath");
            // An empty path starts no thread, and the step then stays on the waiting text.
            if (String.Empty != versionPath)
            {
                m_ProgrammingThread = new ProgrammingThread();
                m_ProgrammingThread.OnStatusChange += new ProgrammingThread.ProgrammingStatusChange(ProgrammingStatusChange);
                // m_IncludeUpdateBin comes from the constructor and is passed on unchanged on
                // every attempt.
                m_ProgrammingThread.Start(versionPath ,m_IncludeUpdateBin);
            }
        }

        #endregion
    }
}
