using System;
using System.Windows.Forms;

namespace FirmwareUpgradeTool
{
    /// <summary>
    /// STAThread is required by Windows Forms, which runs its UI on a single-threaded apartment.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
