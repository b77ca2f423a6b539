/*
 * Starts the application: enables visual styles and runs the scan form as the main window on a
 * single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;
namespace PunchingMistake
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmScan());
        }
    }
}
