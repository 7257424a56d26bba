using System;
using System.Windows.Forms;
using System.ServiceProcess;

namespace ACCDBAccess;


static class Program
{
    /// <summary>
    /// 應用程式的主要進入點。
    /// </summary>
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();

        // This must run before any window is created, or it throws.
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
