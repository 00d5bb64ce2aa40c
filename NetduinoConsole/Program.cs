using System;
using System.Windows.Forms;

namespace NetduinoConsole
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. The first argument, if any, is a project file
        /// to open.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain(args));
        }
    }
}
