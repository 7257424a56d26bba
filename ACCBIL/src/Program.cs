/*
 * Startup entry point: turns on visual styles and GDI-based text rendering, which must happen
 * before any window is created.
 */
using System;
using System.Windows.Forms;

namespace ACCBIL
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
