/*
 * Starts the Windows Forms application, enabling visual styles and running frmMain on an STA
 * thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace JALRATO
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
            Application.Run(new frmMain());
        }
    }
}
