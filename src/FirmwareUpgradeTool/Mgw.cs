/*
 * Decides whether a mass-storage drive is a panel that can take a given firmware installation. The
 * static constructor maps each known volume label, lower-cased, to a half-open version range.
 * IsPanelCompatible rejects drives over 2 GB and lets unknown labels through. For a known label it
 * rebuilds a five-field version from the source folder name and compares it as text with the range
 * ends. The remaining members expose fixed size and timing values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;

namespace FirmwareUpgradeTool
{
	public static class Mgw
	{
        //
		// Members.
        //

        private const String m_VolumeLabelUpTo_02_09 = "AlarmView";
        private const String m_VolumeLabelFrom_02_09 = "AlarmView2";
        
        /// <summary>
        /// Kept in KB because IsPanelCompatible divides the drive's byte count by 1024 before
        /// comparing.
        /// </summary>
        private const uint m_DriveSize = 2097152; // 2GB in KB
        
        private const int m_MsdDriveSearchInterval = 5000; // 5sec;
        private const int m_MsdDriveSearchMaxIntervals = 1;
        private const int m_MsdDriveFormatTimeout = 60000; // 1min;
        /// <summary>
        /// Every field has two digits, so plain string comparison orders these like numbers:
        /// "02.09..." sorts after "00.00..." and before "99.99...".
        /// </summary>
        private const String m_Version0_0  = "00.00.00.00.00";
        private const String m_Version2_9  = "02.09.00.00.00";
        private const String m_Version9_9  = "99.99.99.99.00";


        /// <summary>
        /// Maps a label to {inclusive lower bound, exclusive upper bound}. Keys are lower-cased to
        /// match the lower-cased volume label.
        /// </summary>
        private static Dictionary<String,String[]> m_Compatibilities;

        //
        // CTR.
        //

        static Mgw()
        {
            // panel compatibility dictionary:
            // panel with label AlarmView is compatible with installations from 00.00.00.00.00 up to (not including) 02.09.00.00.00
            // panel with label AlarmView2 is compatible with installations from 02.09.00.00.00 up to (not including) 99.99.99.99.00
            m_Compatibilities = new Dictionary<String, String[]>();
            m_Compatibilities.Add(m_VolumeLabelUpTo_02_09.ToLower(), new String[] { m_Version0_0, m_Version2_9 });
            m_Compatibilities.Add(m_VolumeLabelFrom_02_09.ToLower(), new String[] { m_Version2_9, m_Version9_9 });
        }


        //
		// Properties.
        //

        public static uint DriveSize
        {
            get { return m_DriveSize; }
        }

        public static int MsdDriveSearchInterval
        {
            get { return m_MsdDriveSearchInterval; }
        }

        public static int MsdDriveSearchMaxIntervals
        {
            get { return m_MsdDriveSearchMaxIntervals; }
        }

        public static int MsdDriveFormatTimeout
        {
            get { return m_MsdDriveFormatTimeout; }
        }

        //
		// Methods.
        //

        /// <summary>
        /// the function return boolean value indicating if the panel is compatible
        /// with the installation (software version) to update.
        /// </summary>
        public static bool IsPanelCompatible(DriveInfo a_DriveInfo, String a_SourcePath)
        {
            try
            {
                // Only a size above the limit is rejected. For example, a 4,000,000,000-byte drive
                // gives 3906250 KB, which is over 2097152, so the result is false.
                if (a_DriveInfo.TotalSize / 1024 > DriveSize)
                {
                    // drive size is not 2GB
                    return false;
                }

                // verify version
                String panelVersion = a_DriveInfo.VolumeLabel.ToLower();
                // A label not in the table skips the version check and counts as compatible.
                if (!m_Compatibilities.ContainsKey(panelVersion))
                {
                    return true;
                }
                else
                {
                    String[] compatibilityRange = m_Compatibilities[panelVersion];
                    // Skips the last backslash and the character after it, so "C:\fw\v2.10.1.0.0"
                    // yields "2.10.1.0.0". With no backslash, only the first character is skipped.
                    String upgradeVersion = a_SourcePath.Substring(a_SourcePath.LastIndexOf('\\') + 2);
                    String[] nums = upgradeVersion.Split(new char[] { '.', ' '});
                    String panelKey = String.Empty;
                    int num;
                    for (int i = 0; i < nums.Length; i++)
                    {
                        // Parts that are not integers are dropped, and each number is padded to
                        // two digits. The example becomes "02.10.01.00.00", which lies inside
                        // [02.09.00.00.00, 99.99.99.99.00).
                        if (Int32.TryParse(nums[i], out num))
                        {
                            panelKey += num.ToString("d2") + ".";
                        }
                    }
                    panelKey = panelKey.Trim(new char[] { '.' });
                    // Any count of numeric fields other than five fails the check.
                    if (panelKey.Split(new char[] { '.' }).Length != 5)
                    {
                        return false;
                    }
                    else if (panelKey.CompareTo(compatibilityRange[0]) >= 0 && panelKey.CompareTo(compatibilityRange[1]) < 0)
                    {
                        return true;
                    }
                    return false;

                }

            }
            catch
            {
                // Any exception gives false, such as a drive that is not ready or a path too short
                // for Substring.
                return false;
            }

        }
    }
}
