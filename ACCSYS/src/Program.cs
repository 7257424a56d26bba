/*
 * Entry point that only applies process-wide Windows Forms settings.
 */
using System;
using System.Windows.Forms;

namespace ACCSYS
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before the first window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
