/*
 * Builds the connection string from the master database path and gives it to a DBBase form, then
 * runs LoadEvent. The form's buttons are wired to backup, or to restore when the first argument is
 * "restore", and the form is shown modally.
 */
using System;
using System.Windows.Forms;

namespace DBBackup
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 資料庫位置與登入畫面相同; 參數 restore 開啟回存畫面
            ACCDAL.ProcessDAL.DataObject objDataObject = new ACCDAL.ProcessDAL.DataObject();
            objDataObject.SetConnectionString(new ACCDAL.ProcessDAL.MasterDatabaseManager().DataBasePath);
            DBBase frm = new DBBase();
            frm.SetConnString = objDataObject.ConnectionString;
            // Must follow SetConnString, because LoadEvent parses that string and creates the
            // helper the buttons use.
            frm.LoadEvent();
            if (args.Length > 0 && args[0] == "restore")
            {
                frm.Text = "資料庫回存"; frm.gbxBackup.Text = "系統資料回存"; frm.butBackup.Text = "資料回存";
                frm.Label5.Text = "請選擇欲回存的備份檔案：";
                frm.butBrower1.Click += (s, e) => frm.BrowerRestore();
                frm.butBackup.Click += (s, e) => frm.RestoreDatabase();
            }
            else
            {
                frm.butBrower1.Click += (s, e) => frm.BrowerBack();
                frm.butBackup.Click += (s, e) => frm.BackupDatabase();
            }
            frm.ShowDialog();
        }
    }
}
