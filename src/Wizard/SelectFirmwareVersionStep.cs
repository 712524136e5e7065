/*
 * Lets the user pick a firmware folder under the Versions folder beside the executable and acts on
 * the choice. On entry it lists only subfolders that contain update.bin and preselects the one
 * whose name ranks highest when digit runs compare as numbers. On Next, after a Yes/No
 * confirmation, it either stores the version name and path as wizard parameters and advances, when
 * the window title is Factory Defaults, or closes this wizard and opens a FirmwareUpgradeWizard
 * for the system type found in the path, starting at ConnectThePowerCable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Wizard
{
    // The step class
    internal class SelectFirmwareVersionStep : BaseWizardStep
    {
        #region Public Members

        public SelectFirmwareVersionStep(BaseWizardMachine a_WizardMachine)
            : base(a_WizardMachine) { }
        #endregion

        #region Private Methods

		private string getSelectedFirmwarePath(string selectedVersion)
		{
			// An empty selection yields an empty path rather than the bare Versions folder.
			if (selectedVersion == String.Empty)
			{
				return String.Empty;
			}
			return Path.GetDirectoryName(Application.ExecutablePath) + "\\Versions\\" + selectedVersion;
		}

        /// <summary>
        /// Pads every run of digits in a version name to the same width, so that names compare by
        /// number.
        /// </summary>
        private static string getVersionSortKey(string a_Version)
        {
            // Each digit run is left-padded with zeros to ten places, so "v1" and "v01" give the
            // same key; runs longer than ten digits stay as they are.
            return Regex.Replace(a_Version, @"\d+", a_Match => a_Match.Value.PadLeft(10, '0'));
        }

        /// <summary>
        /// Returns folder names in directory order, or null when the Versions folder is missing.
        /// latestVersion is set to the index of the highest version and left untouched when no
        /// folder qualifies.
        /// </summary>
        private string[] getVersionsItems(ref int latestVersion, bool bootLoaderOnly)
        {
            string versionsPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\Versions";

            if (Directory.Exists(versionsPath))
            {
                string[] possiblePaths = Directory.GetDirectories(versionsPath);
                List<string> possibleVersionSelection = new List<string>();
                string version;
                // With bootLoaderOnly false every subfolder qualifies; with true only those
                // holding an update.bin file.
                foreach (string path in possiblePaths)
                {
                    //filter not bootloader folders
                    
                    if (bootLoaderOnly == false || (bootLoaderOnly == true && File.Exists(path + "\\update.bin")))
                    {
                        // Only the folder's own name is listed; getSelectedFirmwarePath rebuilds
                        // the full path from it.
                        version = Path.GetFileName(path);
                        possibleVersionSelection.Add(version);
                    }
                }
                //reverse stringComparer in order to detect the last(latest) version
                string[] retStrings = new string[possibleVersionSelection.Count];
                string lastVersion = string.Empty;
                string curVersion;
                int comp;
                // Only a strictly greater key replaces the current best, so on a tie the earlier
                // folder keeps the index; e.g. folders "v01" then "v1" pad to the same key and
                // index 0 stays selected.
                for (int ix = 0; ix < possibleVersionSelection.Count; ix++)
                {
                    
                    curVersion = possibleVersionSelection[ix];
                    // The digits are padded first, so "2.10" ranks above "2.9".
                    comp = String.Compare(getVersionSortKey(curVersion), getVersionSortKey(lastVersion));
                    if (comp > 0)
                    {
                        lastVersion = curVersion;
                        latestVersion = ix; 
                    }
                    // The returned array keeps directory order; only latestVersion points at the
                    // highest entry.
                    retStrings[ix] = curVersion;
                }
                return retStrings;
            }
            return null;
        }
        #endregion

        #region BaseWizardStep Methods

        public override void OnEnter()
        {
            m_WizardMachine.SetStepText(GetText(WizardText.SelectFirmwareStep));
            m_WizardMachine.SetStepImage(null);
            m_WizardMachine.EnableCancelButton();
            m_WizardMachine.EnableNextButton(GetText(WizardText.ButtonNext), true);

            m_WizardMachine.EnablePrevButton();
            m_WizardMachine.DisableProgBar();
            int latestVersionId = 0;
            
            // Get versions
            String[] list = getVersionsItems(ref latestVersionId, true);

            // A missing Versions folder gives null and the combo box is left as it was; an
            // existing folder with no qualifying subfolder gives an empty array, shown as an empty
            // box with nothing selected, so Next then reports an invalid version.
            if (list != null)
            {
                m_WizardMachine.EnableComboBox(list, latestVersionId);
            }
        }

        public override void OnExit()
        {

        }
        
        public override void OnTimeout()
        {

        }

        public override void OnNextButtonClick()
        {
			
			if (m_WizardMachine.isComboBoxItemSelected())
			{
                
                    DialogResult result = MessageBox.Show("You are about to upgrade to version " + m_WizardMachine.GetComboBoxSelectedItem() + "\r\n" + "Are you sure?", "Upgrade Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                    if (result == DialogResult.Yes)
                    {
                        string versionName = m_WizardMachine.GetComboBoxSelectedItem();
                        String versionPath = getSelectedFirmwarePath(versionName);

                        // The factory default does not need to rebuild the program.
                        if (m_WizardMachine.Text == "Factory Defaults")
                        {
                            // Only a wizard created with the title Factory Defaults continues in
                            // this form, handing the choice on through its own parameters.
                            m_WizardMachine.SetParam("VersionName", m_WizardMachine.GetComboBoxSelectedItem());
                            m_WizardMachine.SetParam("VersionPath", versionPath);
                            // Move to the next step
                            m_WizardMachine.SetNextStep();
                        }
                        else
                        {
                            SystemType sysType = SystemType.AlarmView;

                            // The test is case-insensitive and covers the whole path, including
                            // the executable's folder; "avr" is checked first, so a path holding
                            // both words gives AVR, and one holding neither gives AlarmView.
                            if (versionPath.ToLower().Contains("avr"))
                            {
                                sysType = SystemType.AVR;
                            }
                            else if (versionPath.ToLower().Contains("guardian"))
                            {
                                sysType = SystemType.Guardian;
                            }
                            else
                            {
                                sysType = SystemType.AlarmView;
                            }
                            // The choice reaches the new wizard only through the VersionName and
                            // VersionPath parameters set on it below.
                            FirmwareUpgradeWizard wizard = new FirmwareUpgradeWizard(sysType, WizardStep.ConnectThePowerCable);

                            wizard.SetParam("VersionName", m_WizardMachine.GetComboBoxSelectedItem());
                            wizard.SetParam("VersionPath", versionPath);

                            /*  start new wizard */
                            m_WizardMachine.Close();
                            // Show opens the new wizard as a dialog, so this call returns only
                            // when that wizard closes.
                            wizard.Show();
                        }
                    }
            }
			else
			{
				// Reached when the combo box has no selected index, which includes an empty
				// version list.
				ShowErrorMessage(GetText(WizardText.ErrorVersionNotValid));
			}
        }

        public override void OnPrevButtonClick()
        {
            // Move to the previous step.
            m_WizardMachine.SetPrevStep();
        }

        public override void OnCancelButtonClick()
        {
        }

        #endregion
    }
}
