using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FirmwareUpgradeTool;
using Wizard;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FirmwareUpgradeTool.Tests
{
    /// <summary>
    /// Plays a user at a modal window: a timer on the window's thread runs a script, one piece
    /// per tick; each piece ends with a condition to wait for. Until the window closes, message
    /// boxes are read, kept in Messages and answered Yes (or OK).
    /// </summary>
    internal class WizardDriver
    {
        public readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Where the program looks for versions: beside the running executable, here the test host.
        /// </summary>
        public static string VersionsPath
        {
            get { return Path.GetDirectoryName(Application.ExecutablePath) + "/Versions"; }
        }

        public static string Text(BaseWizardStep.WizardText a_Text)
        {
            return Files.getText(a_Text.ToString());
        }

        /// <summary>The newest open wizard window.</summary>
        public static BaseWizardMachine ActiveWizard
        {
            get { return Application.OpenForms.OfType<BaseWizardMachine>().LastOrDefault(f => f.Visible); }
        }

        public static string StepText(BaseWizardMachine a_Wizard)
        {
            return a_Wizard.Controls["StepLabel"].Text;
        }

        /// <summary>The "current" number of the wizard's status bar.</summary>
        public static int StepNumber(BaseWizardMachine a_Wizard)
        {
            StatusStrip strip = (StatusStrip)a_Wizard.Controls["statusStrip1"];
            return int.Parse(strip.Items["toolStripStatusLabelCurrentStep"].Text);
        }

        /// <summary>Clicks a button once the current tick is over, as a user would.</summary>
        public static void Click(Form a_Form, string a_Button)
        {
            Control button = a_Form.Controls[a_Button];
            Assert.True(button.Visible, a_Button + " is hidden");
            a_Form.BeginInvoke((Action)(() => ((Button)button).PerformClick()));
        }

        /// <summary>
        /// Fires the wizard's timeout timer a_Count times once the current tick is over, as that
        /// many seconds would.
        /// </summary>
        public static void Tick(BaseWizardMachine a_Wizard, int a_Count)
        {
            MethodInfo tick = typeof(BaseWizardMachine).GetMethod("TimeoutTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
            a_Wizard.BeginInvoke((Action)(() =>
            {
                for (int i = 0; i < a_Count; i++)
                    tick.Invoke(a_Wizard, new object[] { null, EventArgs.Empty });
            }));
        }

        /// <summary>
        /// Runs a_Show, which shows a modal window and returns its result, while the script runs.
        /// A script that fails or takes over 30 seconds closes every window and fails the test.
        /// </summary>
        public DialogResult Run(Func<DialogResult> a_Show, IEnumerable<Func<bool>> a_Script)
        {
            IEnumerator<Func<bool>> script = a_Script.GetEnumerator();
            Func<bool> waitFor = null;
            bool finished = false;
            Exception failure = null;
            Stopwatch clock = Stopwatch.StartNew();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                try
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        answer(box);
                        return;
                    }
                    if (clock.Elapsed > TimeSpan.FromSeconds(30))
                        throw new TimeoutException(finished ? "the window did not close" : "the script did not finish");
                    if (finished || (waitFor != null && !waitFor()))
                        return;
                    finished = !script.MoveNext();
                    waitFor = finished ? null : script.Current;
                }
                catch (Exception ex)
                {
                    timer.Stop();
                    failure = ex;
                    closeAll();
                }
            };
            ThreadExceptionEventHandler onException = (sender, e) =>
            {
                timer.Stop();
                failure = e.Exception;
                closeAll();
            };
            Application.ThreadException += onException;
            timer.Start();
            DialogResult result = a_Show();
            timer.Stop();
            timer.Dispose();
            Application.ThreadException -= onException;
            if (failure != null)
                throw new Exception("Script failed", failure);
            Assert.True(finished, "the window closed before the script finished");
            return result;
        }

        private static void closeAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                form.Close();
        }

        private void answer(Form a_Box)
        {
            FieldInfo text = a_Box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo buttons = a_Box.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance);
            Messages.Add((string)text.GetValue(a_Box));
            bool yesNo = (MessageBoxButtons)buttons.GetValue(a_Box) == MessageBoxButtons.YesNo;
            a_Box.DialogResult = yesNo ? DialogResult.Yes : DialogResult.OK;
        }

        public static void RemoveVersions()
        {
            if (Directory.Exists(VersionsPath))
                Directory.Delete(VersionsPath, true);
        }

        /// <summary>
        /// Makes the Versions folder beside the executable afresh, with a folder for each version
        /// holding the named files.
        /// </summary>
        public static void MakeVersions(params string[][] a_Versions)
        {
            RemoveVersions();
            Directory.CreateDirectory(VersionsPath);
            foreach (string[] version in a_Versions)
            {
                string folder = Path.Combine(VersionsPath, version[0]);
                Directory.CreateDirectory(folder);
                foreach (string file in version.Skip(1))
                    File.WriteAllText(Path.Combine(folder, file), version[0] + " " + file);
            }
        }
    }

    /// <summary>The panel's drive, played by stubs/panel-drive.sh, mounted while this lives.</summary>
    internal sealed class PanelDrive : IDisposable
    {
        public const string Root = "/mnt/panel";

        private PanelDrive()
        {
            Run("mount");
        }

        public static PanelDrive Mount()
        {
            return new PanelDrive();
        }

        public void Dispose()
        {
            Run("unmount");
        }

        public static void Run(string a_Verb)
        {
            ProcessStartInfo info = new ProcessStartInfo("bash", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel-drive.sh") + " " + a_Verb + " " + Root);
            info.UseShellExecute = false;
            using (Process process = Process.Start(info))
            {
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        /// <summary>The names of the files on the drive's root.</summary>
        public static string[] FileNames()
        {
            return Directory.GetFiles(Root).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }
    }
}
