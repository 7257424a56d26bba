using ACCDAL.ProcessDAL;

namespace ACCSYS
{
    /// <summary>
    /// 備份會計資料 (menu SYS150, and the main window's backup reminder on exit): DBBackup's backup
    /// screen on the database the program has open.
    /// </summary>
    public class frmSYS150 : DBBackup.DBBase
    {
        public frmSYS150()
        {
            // The main window opens this screen as a dialog by this name.
            Name = "frmSYS150";
            SetConnString = new DataObject().ConnectionString;
            LoadEvent();
            butBrower1.Click += (s, e) => BrowerBack();
            butBackup.Click += (s, e) => BackupDatabase();
        }
    }
}
