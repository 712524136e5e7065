using System;
using System.IO;
using System.Threading;
using FirmwareUpgradeTool;

namespace Wizard
{
    /// <summary>
    /// Programs the panel on a thread of its own: finds the panel's mass-storage drive and copies
    /// the version's files onto it, reporting each stage through OnStatusChange.
    /// </summary>
    public class ProgrammingThread
    {
        public enum ProgrammingStatusCode
        {
            ProgrammingStarted,
            ProgrammingCompletedOk,
            FailToFindMgwMsdDrive,
            FailOnUnknownError,
        }

        public delegate void ProgrammingStatusChange(ProgrammingStatusCode a_StatusCode);

        /// <summary>
        /// Raised on the programming thread.
        /// </summary>
        public event ProgrammingStatusChange OnStatusChange;

        #region Private Members

        private const string m_UpdateBinName = "update.bin";

        private Thread m_Thread;
        private string m_VersionPath;
        private bool m_IncludeUpdateBin;

        #endregion

        #region Public Methods

        /// <summary>
        /// Starts programming the files of a_VersionPath; update.bin is copied only when
        /// a_IncludeUpdateBin is set.
        /// </summary>
        public void Start(string a_VersionPath, bool a_IncludeUpdateBin)
        {
            m_VersionPath = a_VersionPath;
            m_IncludeUpdateBin = a_IncludeUpdateBin;
            m_Thread = new Thread(program);
            m_Thread.IsBackground = true;
            m_Thread.Start();
        }

        /// <summary>
        /// Stops the thread without waiting for it, since it may be waiting on the caller's
        /// thread. An aborted thread reports nothing more.
        /// </summary>
        public void Abort()
        {
            m_Thread.Abort();
        }

        #endregion

        #region Private Methods

        private void program()
        {
            try
            {
                DriveInfo drive = findPanelDrive();
                if (drive == null)
                {
                    reportStatus(ProgrammingStatusCode.FailToFindMgwMsdDrive);
                    return;
                }

                reportStatus(ProgrammingStatusCode.ProgrammingStarted);
                foreach (string file in Directory.GetFiles(m_VersionPath))
                {
                    string fileName = Path.GetFileName(file);
                    if (m_IncludeUpdateBin || !fileName.Equals(m_UpdateBinName, StringComparison.OrdinalIgnoreCase))
                        File.Copy(file, Path.Combine(drive.RootDirectory.FullName, fileName), true);
                }
                reportStatus(ProgrammingStatusCode.ProgrammingCompletedOk);
            }
            catch (ThreadAbortException)
            {
                // Aborted by the step: nothing more is reported.
            }
            catch (Exception)
            {
                reportStatus(ProgrammingStatusCode.FailOnUnknownError);
            }
        }

        /// <summary>
        /// Returns the first ready drive that Mgw accepts for the version, searching again after
        /// each interval, or null when none is found.
        /// </summary>
        private DriveInfo findPanelDrive()
        {
            for (int interval = 0; ; interval++)
            {
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    if (drive.IsReady && Mgw.IsPanelCompatible(drive, m_VersionPath))
                        return drive;
                }
                if (interval >= Mgw.MsdDriveSearchMaxIntervals)
                    return null;
                Thread.Sleep(Mgw.MsdDriveSearchInterval);
            }
        }

        private void reportStatus(ProgrammingStatusCode a_StatusCode)
        {
            if (OnStatusChange != null)
                OnStatusChange(a_StatusCode);
        }

        #endregion
    }
}
