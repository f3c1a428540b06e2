using System;
using System.Windows.Forms;

namespace DisallowRun
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
            // Runs after the form closes and ends the process with code 0, which also stops any
            // background threads that are still running.
            Environment.Exit(0);

        }

    }
}
