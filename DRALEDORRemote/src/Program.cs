using System;
using System.Windows.Forms;

namespace DRALEDORRemote
{
    static class Program
    {
        /// <summary>
        /// The main window is created here, on the UI thread, so every variable it binds posts its
        /// changes back to this thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
