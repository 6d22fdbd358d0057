using System;
using System.Windows.Forms;

namespace FangDaiWin
{
    // Program.Main prepares the visual settings and then runs FrmMain as the single message loop.
    internal static class Program
    {
        /// <summary>
        ///     应用程序的主入口点
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, otherwise it throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            AppDomain.CurrentDomain.SetData("DataDirectory", Application.StartupPath);
            // Blocks here, running the message loop, until the main form closes.
            Application.Run(new FrmMain());
        }
    }
}
