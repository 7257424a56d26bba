using System;
using System.Windows.Forms;

namespace ACCWIN
{
    static class Program
    {
        /// <summary>
        /// The login dialog first; only when it ends with OK does the main window run.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (new frmLogin().ShowDialog() == DialogResult.OK)
            {
                Application.Run(new frmMain());
            }
        }
    }
}
