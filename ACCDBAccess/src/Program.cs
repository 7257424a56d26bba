using System;
using System.IO;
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

        // A clean machine has no database yet: create and seed it where the login looks for it.
        string dbPath = Path.Combine(new ACCDAL.ProcessDAL.MasterDatabaseManager().DataBasePath, "jalroNexAcc4.HDB");
        if (!File.Exists(dbPath))
        {
            SQLHelper sqlHelper = new SQLHelper();
            sqlHelper.CreateDataBase(dbPath);
            sqlHelper.AppendData(ACCDAL.Config.GDataSourceFileNameB);
        }
        new frmMainConnect().ShowDialog();
    }
}
