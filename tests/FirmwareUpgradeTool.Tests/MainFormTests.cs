/*
 * Checks the main window through WizardDriver, whose scripts run on a timer while the window is
 * shown modally. The scripts click buttons and wait on conditions such as a wizard being open.
 * Dispose removes the Versions folder after each test, so one test's versions never reach the
 * next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Wizard;
using Xunit;
using static FirmwareUpgradeTool.Tests.WizardDriver;
using T = Wizard.BaseWizardStep.WizardText;

namespace FirmwareUpgradeTool.Tests
{
    public class MainFormTests : IDisposable
    {
        public void Dispose()
        {
            RemoveVersions();
        }

        [Fact]
        public void MainWindow_ShowsThePicture_EachButtonOpensItsWizard()
        {
            // An empty Versions folder is enough for the upgrade wizard to open; without it, as
            // the last test shows, the button only shows a message.
            MakeVersions();
            MainForm main = new MainForm();
            IEnumerable<Func<bool>> script()
            {
                // The timer can tick before ShowDialog has made the window visible, so the script
                // first waits for that.
                yield return () => main.Visible;
                Assert.NotNull(((PictureBox)main.Controls["SystemPictureBox"]).Image);
                Click(main, "ButtonFirmwareUpgrade");
                // Click is queued for after this tick, so the wizard exists only once this wait
                // succeeds.
                yield return () => ActiveWizard != null;
                Assert.Equal(Text(T.FirmwareUpgradeWelcomeStep), StepText(ActiveWizard));
                Click(ActiveWizard, "ButtonCancel");
                // Waiting for the wizard to close keeps the next ActiveWizard check from finding
                // the cancelled one.
                yield return () => ActiveWizard == null;
                Click(main, "ButtonFactoryDefaults");
                yield return () => ActiveWizard != null;
                Assert.Equal(Text(T.FactoryDefaultsWelcomeStep), StepText(ActiveWizard));
                Click(ActiveWizard, "ButtonCancel");
                yield return () => ActiveWizard == null;
                main.Close();
            }

            new WizardDriver().Run(main.ShowDialog, script());
        }

        [Fact]
        public void MainWindow_ShowsThePictureFromThePicFolder()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pic");
            Directory.CreateDirectory(folder);
            try
            {
                // A 30 by 20 picture, unlike the window's 450 by 300 box, shows that the loaded
                // image came from this file.
                using (Bitmap picture = new Bitmap(30, 20))
                    picture.Save(Path.Combine(folder, "System_W.PNG"), ImageFormat.Png);
                using (MainForm main = new MainForm())
                    Assert.Equal(new Size(30, 20), ((PictureBox)main.Controls["SystemPictureBox"]).Image.Size);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void FirmwareUpgrade_WithoutVersionsFolder_ShowsMessageAndMainWindowStays()
        {
            RemoveVersions();
            MainForm main = new MainForm();
            WizardDriver driver = new WizardDriver();
            IEnumerable<Func<bool>> script()
            {
                yield return () => main.Visible;
                Click(main, "ButtonFirmwareUpgrade");
                // The driver answers the box and records its text, so one recorded message means
                // the box has come and been answered.
                yield return () => driver.Messages.Count == 1;
                Assert.True(main.Visible);
                Assert.Null(ActiveWizard);
                main.Close();
            }

            driver.Run(main.ShowDialog, script());
            Assert.Equal(new[] { "No version available, please import." }, driver.Messages);
        }
    }
}
