/*
 * Walks both wizards through WizardDriver scripts and checks where each click leads, what each
 * step shows and what lands on the drive mounted by PanelDrive. walk turns a list of expected step
 * texts into waits, and answers each step by clicking Next or by firing the timeout timer.
 * programmingWizard opens the upgrade at the step that starts programming, with a version path
 * already set. Dispose removes the Versions folder after each test, and the programming tests
 * unmount the drive before or after they run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Wizard;
using Xunit;
using static FirmwareUpgradeTool.Tests.WizardDriver;
using T = Wizard.BaseWizardStep.WizardText;

namespace FirmwareUpgradeTool.Tests
{
    public class WizardTests : IDisposable
    {
        public void Dispose()
        {
            RemoveVersions();
        }

        /// <summary>
        /// Waits for each step's text in turn and answers it: Next, or the boot loader wait's
        /// seconds; a programming step (null) moves on by itself.
        /// </summary>
        private static IEnumerable<Func<bool>> walk(Func<BaseWizardMachine> a_Wizard, params T?[] a_Steps)
        {
            foreach (T? step in a_Steps)
            {
                // A null entry stands for a programming step: it has no text to wait for and moves
                // on by itself, so the next entry's wait covers it.
                if (step == null)
                    continue;
                // The text is read once here, so the condition only compares the live label
                // against a fixed string.
                string text = Text(step.Value);
                yield return () => StepText(a_Wizard()) == text;
                // The boot loader wait has no Next to press, so forty timer ticks play forty
                // seconds. Because walk is an iterator, each tick or click runs only when the
                // caller's script resumes after the wait succeeds.
                if (step == T.WaitForBootLdrProgrammingStep)
                    Tick(a_Wizard(), 40);
                else
                    Click(a_Wizard(), "ButtonNext");
            }
        }

        [Fact]
        public void FirmwareUpgrade_NextWalksEveryStep_ProgramsWithUpdateBin_FinishEndsWithOk()
        {
            MakeVersions(new[] { "2.9.0.0.0", "update.bin", "config.dat" });
            // Declared outside the script so that its DialogResult can be checked after Run
            // returns.
            BaseWizardMachine second = null;
            IEnumerable<Func<bool>> script()
            {
                yield return () => ActiveWizard != null;
                BaseWizardMachine first = ActiveWizard;
                // The nested walk's waits are passed up one at a time, so its clicks run inside
                // this script's ticks.
                foreach (Func<bool> wait in walk(() => first, T.FirmwareUpgradeWelcomeStep, T.SelectFirmwareStep))
                    yield return wait;
                // The confirmation is answered Yes, and the chosen version goes on in a new wizard.
                yield return () => ActiveWizard != null && ActiveWizard != first;
                second = ActiveWizard;
                // The new wizard starts at step 3, the step after SelectFirmwareVersion, rather
                // than at 1.
                Assert.Equal(3, StepNumber(second));
                foreach (Func<bool> wait in walk(() => second,
                    T.ConnectPowerCableToMedia, T.DisconnectUsbCableFromMediaStep, T.AccessMenuStep,
                    T.AccessProgrammingMenuStep, T.ChooseFirmwareUpgradeStep, T.ConfirmFirmwareUpgradeStep,
                    T.ConnectUsbToMediaStep, T.ConnectUsbToPcStep, null, T.SaflyRemoveUsbStep,
                    T.DisconnectUsbCableFromMediaStep, T.DisconnectBackupBatteryFromMedia,
                    T.DisconnectPowerCableFromMedia, T.ConnectPowerCableToMedia, T.ConnectBackupBatteryToMedia,
                    T.WaitForBootLdrProgrammingStep))
                    yield return wait;
                yield return () => StepText(second) == Text(T.ProcessCompleted);
                Assert.Equal(Text(T.ButtonFinish), second.Controls["ButtonNext"].Text);
                Click(second, "ButtonNext");
            }

            WizardDriver driver = new WizardDriver();
            using (PanelDrive.Mount())
            {
                driver.Run(new FirmwareUpgradeWizard(SystemType.Unknown, WizardStep.FirmwareUpgradeWelcome).Show, script());
                // The upgrade copies update.bin along with config.dat; FileNames returns the names
                // sorted.
                Assert.Equal(new[] { "config.dat", "update.bin" }, PanelDrive.FileNames());
            }
            Assert.Equal(DialogResult.OK, second.DialogResult);
            // Only the confirmation box, answered Yes, comes up along the way.
            Assert.Single(driver.Messages);
        }

        [Fact]
        public void FactoryDefaults_NextWalksEveryStep_ProgramsWithoutUpdateBin_PreviousFromBatteryStep()
        {
            MakeVersions(new[] { "1.0", "update.bin", "config.dat" });
            IEnumerable<Func<bool>> script()
            {
                yield return () => ActiveWizard != null;
                BaseWizardMachine wizard = ActiveWizard;
                foreach (Func<bool> wait in walk(() => wizard,
                    T.FactoryDefaultsWelcomeStep, T.SelectFirmwareStep, T.ConnectPowerCableToMedia,
                    T.MissingFilesMessageStep, T.ConnectUsbToMediaStep, T.ConnectUsbToPcStep, null,
                    T.SaflyRemoveUsbStep, T.DisconnectUsbCableFromMediaStep, T.DisconnectBackupBatteryFromMedia,
                    T.DisconnectPowerCableFromMedia, T.ConnectPowerCableToMedia))
                    yield return wait;
                yield return () => StepText(wizard) == Text(T.ConnectBackupBatteryToMedia);
                // Thirteen entries lead here: welcome 1, select 2, power 3, missing files 4, USB
                // to media 5, USB to PC 6, programming 7, safe removal 8, USB out 9, battery out
                // 10, power out 11, power in 12, battery in 13.
                Assert.Equal(13, StepNumber(wizard));
                Click(wizard, "ButtonPrev");
                // Step 12 shares its text with step 3, so the number, not the text, proves that
                // Previous went back exactly one row.
                yield return () => StepNumber(wizard) == 12;
                Assert.Equal(Text(T.ConnectPowerCableToMedia), StepText(wizard));
                // Steps 12 and 13 again, then Next on ProcessCompleted, close the wizard with OK.
                foreach (Func<bool> wait in walk(() => wizard, T.ConnectPowerCableToMedia, T.ConnectBackupBatteryToMedia, T.ProcessCompleted))
                    yield return wait;
            }

            WizardDriver driver = new WizardDriver();
            using (PanelDrive.Mount())
            {
                // An older configuration on the panel is overwritten.
                File.WriteAllText(Path.Combine(PanelDrive.Root, "config.dat"), "old");
                Assert.Equal(DialogResult.OK, driver.Run(new SetFactoryDefaultsWizard().Show, script()));
                // Factory defaults leaves update.bin out, so only config.dat reaches the drive.
                Assert.Equal(new[] { "config.dat" }, PanelDrive.FileNames());
                // MakeVersions writes the version and file name as the content, so this proves the
                // old file was replaced.
                Assert.Equal("1.0 config.dat", File.ReadAllText(Path.Combine(PanelDrive.Root, "config.dat")));
            }
            Assert.Single(driver.Messages);
        }

        [Fact]
        public void Shortcut_NextGoesStraightToItsTargetStep()
        {
            // Each row names a step, the step Next normally leads to and the step Previous leads
            // to, as the rows chain.
            WizardTransaction[] table =
            {
                new WizardTransaction(WizardStep.FirmwareUpgradeWelcome, WizardStep.ConnectThePowerCable, WizardStep.StartOfTransaction),
                new WizardTransaction(WizardStep.ConnectThePowerCable, WizardStep.ProcessCompleted, WizardStep.FirmwareUpgradeWelcome),
                new WizardTransaction(WizardStep.ProcessCompleted, WizardStep.EndOfTransaction, WizardStep.ConnectThePowerCable),
            };
            // The shortcut has an empty key list and targets ProcessCompleted, and the test
            // expects Next from the welcome step to skip ConnectThePowerCable.
            WizardShortcut[] shortcuts = { new WizardShortcut(new Keys[0], WizardStep.ProcessCompleted) };
            BaseWizardMachine wizard = new BaseWizardMachine(WizardStep.FirmwareUpgradeWelcome, table, shortcuts, SystemType.Unknown, "Shortcut");
            IEnumerable<Func<bool>> script()
            {
                yield return () => wizard.Visible;
                Click(wizard, "ButtonNext");
                // Waiting for any change, not for the expected text, lets a wrong step fail the
                // assertion below instead of timing out.
                yield return () => StepText(wizard) != Text(T.FirmwareUpgradeWelcomeStep);
                Assert.Equal(Text(T.ProcessCompleted), StepText(wizard));
                // ProcessCompleted is the table's third row, so the number is 3 although only two
                // steps were shown.
                Assert.Equal(3, StepNumber(wizard));
                wizard.Close();
            }

            new WizardDriver().Run(wizard.ShowDialog, script());
        }

        [Fact]
        public void FirmwareUpgrade_PreviousGoesBackOneRowAndCancelClosesOnEveryStep()
        {
            // An empty Versions folder lets the upgrade wizard be built.
            MakeVersions();
            WizardStep[] table =
            {
                WizardStep.FirmwareUpgradeWelcome, WizardStep.SelectFirmwareVersion, WizardStep.ConnectThePowerCable,
                WizardStep.ValidateUsbDisconnection, WizardStep.AccessInstallerMenu, WizardStep.AccessProgrammingMenu,
                WizardStep.ChooseFirmwareUpgrade, WizardStep.ConfirmFirmwareUpgrade, WizardStep.ConnectUsbCableToMedia,
                WizardStep.ConnectUsbCableToPc, WizardStep.UpdateConfigurationAndBin, WizardStep.SafelyRemoveUsb,
                WizardStep.ValidateUsbDisconnection2, WizardStep.DisconnectBatteryFromMedia,
                WizardStep.DisconnectPowerFromMedia, WizardStep.ConnectThePowerCable2,
                WizardStep.ConnectBackupBatteryFromMedia, WizardStep.WaitForBootLdrFirmwareUpgrade,
                WizardStep.ProcessCompleted,
            };
            // The first and the last step hide Previous.
            for (int row = 1; row < table.Length - 1; row++)
            {
                // Rows count from 0 and steps from 1, so row 1 (SelectFirmwareVersion) is step 2,
                // and Previous leads to step 1.
                int number = row + 1;
                // Defined inside the loop so that each script captures its own row's number.
                IEnumerable<Func<bool>> script()
                {
                    yield return () => ActiveWizard != null;
                    BaseWizardMachine wizard = ActiveWizard;
                    Assert.Equal(number, StepNumber(wizard));
                    Click(wizard, "ButtonPrev");
                    yield return () => StepNumber(wizard) == number - 1;
                    Click(wizard, "ButtonCancel");
                }

                // A fresh wizard is made for each row and opened straight at that row's step.
                FirmwareUpgradeWizard upgrade = new FirmwareUpgradeWizard(SystemType.Unknown, table[row]);
                Assert.Equal(DialogResult.Cancel, new WizardDriver().Run(upgrade.Show, script()));
            }
        }

        [Fact]
        public void SelectFirmwareVersion_ListsVersionsWithUpdateBin_LatestFirst_HandsItToTheUpgrade()
        {
            // 3.0 has no update.bin, so the list should hold only 1.0 and 2.0.
            MakeVersions(new[] { "1.0", "update.bin" }, new[] { "2.0", "update.bin" }, new[] { "3.0", "config.dat" });
            IEnumerable<Func<bool>> script()
            {
                yield return () => ActiveWizard != null;
                BaseWizardMachine first = ActiveWizard;
                ComboBox versions = (ComboBox)first.Controls["StepComboBox"];
                Assert.True(versions.Visible);
                // The items are sorted before comparing, so this checks only which versions are
                // listed; the preselected item is checked below.
                Assert.Equal(new[] { "1.0", "2.0" }, versions.Items.Cast<string>().OrderBy(v => v));
                Assert.Equal("2.0", versions.Text);
                Click(first, "ButtonNext");
                yield return () => ActiveWizard != null && ActiveWizard != first;
                BaseWizardMachine second = ActiveWizard;
                Assert.Equal("AlarmView Firmware Upgrade", second.Text);
                // Next hands the chosen name and path to the new wizard as parameters.
                Assert.Equal("2.0", second.GetParam("VersionName"));
                // Only the tail is compared, because the prefix depends on where the test host
                // runs.
                Assert.EndsWith("\\Versions\\2.0", (string)second.GetParam("VersionPath"));
                Click(second, "ButtonCancel");
            }

            WizardDriver driver = new WizardDriver();
            driver.Run(new FirmwareUpgradeWizard(SystemType.Unknown, WizardStep.SelectFirmwareVersion).Show, script());
            // This is the exact confirmation text, with its \r\n line break; the driver answered
            // it Yes.
            Assert.Equal(new[] { "You are about to upgrade to version 2.0\r\nAre you sure?" }, driver.Messages);
        }

        [Fact]
        public void SelectFirmwareVersion_NoVersionChosen_ShowsErrorAndStays()
        {
            // The only version lacks update.bin, so the version list is empty.
            MakeVersions(new[] { "1.0", "config.dat" });
            IEnumerable<Func<bool>> script()
            {
                yield return () => ActiveWizard != null;
                BaseWizardMachine wizard = ActiveWizard;
                Click(wizard, "ButtonNext");
                yield return () => StepNumber(wizard) == 2;
                Click(wizard, "ButtonNext");
                // While the error box is open, two forms exist; the driver answers it, and the
                // count dropping back to 1 means the box has closed.
                yield return () => Application.OpenForms.Count == 1;
                // Next with no version chosen leaves the wizard on step 2.
                Assert.Equal(2, StepNumber(wizard));
                Click(wizard, "ButtonCancel");
            }

            WizardDriver driver = new WizardDriver();
            Assert.Equal(DialogResult.Cancel, driver.Run(new SetFactoryDefaultsWizard().Show, script()));
            Assert.Equal(new[] { Text(T.ErrorVersionNotValid) }, driver.Messages);
        }

        /// <summary>
        /// Opens the upgrade at ConnectUsbCableToPc with a version chosen and clicks Next, which
        /// starts programming.
        /// </summary>
        private static FirmwareUpgradeWizard programmingWizard()
        {
            MakeVersions(new[] { "1.0", "update.bin", "config.dat" });
            FirmwareUpgradeWizard wizard = new FirmwareUpgradeWizard(SystemType.Unknown, WizardStep.ConnectUsbCableToPc);
            // Set by hand because the SelectFirmwareVersion step, which sets this parameter in a
            // full walk, is skipped here.
            wizard.SetParam("VersionPath", VersionsPath + "\\1.0");
            return wizard;
        }

        [Fact]
        public void Programming_NoPanelDrive_ShowsPanelNotConnectedAndCancels()
        {
            // Unmounting first makes sure no panel drive is present when the search runs.
            PanelDrive.Run("unmount");
            IEnumerable<Func<bool>> script()
            {
                yield return () => ActiveWizard != null;
                // Next on ConnectUsbCableToPc starts programming; when no drive is found, the
                // wizard shows PanelNotConnected and cancels.
                Click(ActiveWizard, "ButtonNext");
            }

            WizardDriver driver = new WizardDriver();
            Assert.Equal(DialogResult.Cancel, driver.Run(programmingWizard().Show, script()));
            Assert.Equal(new[] { Text(T.PanelNotConnected) }, driver.Messages);
        }

        [Fact]
        public void Programming_Timeout_ShowsErrorAndRestarts_AbortedSearchReportsNothing()
        {
            // The drive starts unmounted, so the first search finds nothing.
            PanelDrive.Run("unmount");
            Stopwatch clock = new Stopwatch();
            IEnumerable<Func<bool>> script()
            {
                yield return () => ActiveWizard != null;
                BaseWizardMachine wizard = ActiveWizard;
                Click(wizard, "ButtonNext");
                // Step 11 is UpdateConfigurationAndBin, row 10 of the upgrade table.
                yield return () => StepNumber(wizard) == 11;
                // Timing starts only once programming is under way.
                clock.Start();
                // The first search has found nothing; the panel appears while the step waits.
                yield return () => clock.ElapsedMilliseconds > 1000;
                PanelDrive.Run("mount");
                // Ninety ticks play ninety seconds of the step's timer. The test expects the
                // timeout to show ErrorWhileProgramming and start programming again, and this time
                // the search finds the mounted drive.
                Tick(wizard, 90);
                yield return () => StepText(wizard) == Text(T.SaflyRemoveUsbStep);
                // Past the aborted search's next look, which would have found the panel.
                yield return () => clock.ElapsedMilliseconds > 7000;
                // The wizard is still on safe removal, so the aborted first search reported no
                // status that moved or failed the wizard.
                Assert.Equal(Text(T.SaflyRemoveUsbStep), StepText(wizard));
                Assert.Equal(new[] { "config.dat", "update.bin" }, PanelDrive.FileNames());
                Click(wizard, "ButtonCancel");
            }

            WizardDriver driver = new WizardDriver();
            try
            {
                driver.Run(programmingWizard().Show, script());
            }
            finally
            {
                // Unmounted even when Run throws, so the drive does not outlive this test.
                PanelDrive.Run("unmount");
            }
            // The timeout's error is the only message, so the aborted search showed no
            // PanelNotConnected.
            Assert.Equal(new[] { Text(T.ErrorWhileProgramming) }, driver.Messages);
        }
    }
}
