/*
 * Starts the Windows Forms app: enables visual styles, picks GDI text rendering, and runs
 * SECMMainForm until it closes.
 */
using System;
using System.Windows.Forms;
namespace SECMGUI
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
            Application.Run(new SECMMainForm());
        }
    }
}
