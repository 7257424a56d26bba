/*
 * Sets process-wide Windows Forms defaults: visual styles on, and GDI rather than GDI+ text
 * rendering for controls.
 */
using System;
using System.Windows.Forms;

namespace ACCBNK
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
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
