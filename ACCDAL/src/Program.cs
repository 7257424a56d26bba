/*
 * Main enables Windows Forms visual styles and GDI text rendering, which must be set before any
 * window is created.
 */
using System;
using System.Windows.Forms;

namespace ACCDAL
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
