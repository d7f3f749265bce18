using System;
using System.Windows.Forms;

namespace EnvironmentDump
{
    class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Visual styles must be enabled before any control exists, so these calls come before
            // MainUI is constructed.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new UI.MainUI());
        }
    }
}
