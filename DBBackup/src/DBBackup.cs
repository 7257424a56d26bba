/*
 * Provides a Windows Forms dialog that either backs up the application's database to a file or
 * restores it from one, passing the file work to the DBBackup helper held in sqlHelper. The caller
 * sets the connection string and then calls LoadEvent, which takes the database name from it and
 * creates the helper; backup and restore need both steps done first. Each operation shows a wait
 * form on a second thread while the UI thread does the work, then aborts that thread. A backup
 * writes a mark into the finished file and reads it back to confirm it. A restore uses the mark
 * from the password dialog to check encryption and versions, and compares parameter rows from
 * before and after.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ACCBase;
using System.Data;
using System.IO;
using ACCDAL;
using ACCDAL.ProcessDAL;
using System.Reflection;
using System.Data.SqlClient;
using com.jalroNex.IFComponents.IFMessageBox;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using DBBackup.DBBackup;

/// <summary>
/// Serialization binder that resolves every requested type to the nested Mark type of
/// DBBackup.DBBackup in the executing assembly, whatever assembly and type name the formatter
/// passes in.
/// </summary>
internal class UBinder : SerializationBinder
{

    public override Type BindToType(string assemblyName, string typeName)
    {
        Assembly ass = Assembly.GetExecutingAssembly();

        var refas = Type.GetType("DBBackup.DBBackup+Mark");

        // Assembly.GetType returns null when the nested type is not found in this assembly, and
        // that null is what the formatter receives.
        var typ = ass.GetType("DBBackup.DBBackup+Mark");

        return typ;
    }
}

namespace DBBackup
{
    /// <summary>
    /// Form holding the backup and restore controls; Program decides which of the two operations
    /// its buttons run.
    /// </summary>
    public class DBBase : ACCBase.FormBase
    {

        /// <summary>
        /// Wait form shown on the worker thread. Each operation assigns it, the thread routines
        /// assign it again, and the UI thread hides it when the work ends.
        /// </summary>
        frmWait2 frmWait;
        /// <summary>
        /// Database name that LoadEvent takes from the connection string; after a restore it is
        /// used to test the connection.
        /// </summary>
        string DATABASE;
        string connString;
        /// <summary>
        /// Helper that does the file-level backup, restore and mark work; it stays null until
        /// LoadEvent runs.
        /// </summary>
        global::DBBackup.DBBackup.DBBackup sqlHelper;

        private System.ComponentModel.IContainer components = null;
        protected internal System.Windows.Forms.Label Label5;
        protected internal System.Windows.Forms.Button butBackup;
        protected internal System.Windows.Forms.TextBox txtFilePath1;
        protected internal System.Windows.Forms.GroupBox gbxBackup;
        protected internal System.Windows.Forms.Button butBrower1;
        internal System.Windows.Forms.SaveFileDialog SaveFileDialog1;
        internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        protected internal System.Windows.Forms.GroupBox GroupBox3;
        protected internal System.Windows.Forms.Label Label7;

        public DBBase()
        {
            InitializeComponent();



        }

        /// <summary>
        /// Write-only. It must be set before LoadEvent and GetParameter, because both read
        /// connString.
        /// </summary>
        protected internal string SetConnString
        {
            set { connString = value; }
        }

        private void butTest_Click(object sender, System.EventArgs e)
        {
        }



        protected internal void LoadEvent()
        {
            // A null connection string throws here, so SetConnString has to come first.
            string[] ConnParm = connString.Split(new char[] { ';' });
            for (int i = 0; i <= ConnParm.Length - 1; i++)
            {
                int pos = ConnParm[i].IndexOf('=');
                // pos > 0 skips segments with no '=' or with an empty key, such as the empty
                // segment after a trailing ';'.
                if (pos > 0)
                {
                    // Keys are trimmed and lowercased, so both "Database" and "Initial Catalog"
                    // match, and the later key wins if both appear. For example, "Data
                    // Source=a.db;Database=Acc" sets DATABASE to "Acc".
                    string s1 = ConnParm[i].Substring(0, pos).Trim().ToLower();
                    string s2 = ConnParm[i].Substring(pos + 1).Trim();
                    if (s1 == "database" || s1 == "initial catalog")
                    {
                        DATABASE = s2;
                    }
                }
            }
            sqlHelper = new global::DBBackup.DBBackup.DBBackup();

            SetEnable(true);
        }

        /// <summary>
        /// Only the backup/restore button is toggled. LoadEvent enables it once the helper exists.
        /// </summary>
        private void SetEnable(bool isReady)
        {
            butBackup.Enabled = isReady;
        }

        /// <summary>
        /// Only an OK result replaces the path; Cancel keeps whatever text was there.
        /// </summary>
        protected internal void BrowerBack()
        {
            if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtFilePath1.Text = SaveFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Backs up to the path in the text box, waits until the written file is no longer locked,
        /// stamps the mark and reads it back. Every failure after the backup call aborts the wait
        /// thread, and most failures delete the file.
        /// </summary>
        public void BackupDatabase()
        {
            string strFile = txtFilePath1.Text;
            if (strFile.Length == 0)
            {
                IFMessage.Show("請選擇資料備份檔儲存的路徑及檔名", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                txtFilePath1.Focus();
                return;
            }


            // In backup mode the dialog supplies the password choice and the mark written after
            // the backup. Cancelling it ends the method before any file is written.
            frmDbPassword fp = new frmDbPassword(false);
            if (fp.ShowDialog() != DialogResult.OK) return;

            bool isPassword = fp.EnablePassword;
            string password = fp.Password;

            // Turned off so that frmWait, which the worker thread owns, can be hidden from this
            // thread without raising a cross-thread exception.
            Control.CheckForIllegalCrossThreadCalls = false;

            frmWait = new frmWait2();
            // The wait form gets its own thread because this thread stays busy in the backup call
            // below and cannot pump that form's messages.
            Thread oThread = new Thread(new ThreadStart(this.ShowWaitToBackup));
            oThread.Start();
            this.Refresh();
            bool ret = false;
            AccParameter pb = new AccParameter();
            try
            {
                // strFile is passed by ref. Afterwards it holds the path the helper used, and
                // every later check, mark and delete works on that path.
                ret = sqlHelper.BackupDataBase(ref strFile, isPassword, password);
                // On a failure the file at the path is left as it is: it may be one this backup did
                // not write.
                if (!ret)
                {
                    frmWait.Hide();
                    IFMessage.Show("資料備份失敗", "結果", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    oThread.Abort();
                    return;
                }

                // The loop below waits until the written file can be opened exclusively. While the
                // file is locked it retries once a second.
                System.IO.FileInfo fI = new System.IO.FileInfo(strFile);
                DateTime DT_Start = DateTime.Now;
                while (true)
                {
                    
                    try
                    {
                        // IsFileOpen returns false only when the exclusive open succeeds. Every
                        // failure reaches the catch below as an exception.
                        if (!IsFileOpen(fI))
                        {
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only a lock or sharing error keeps the loop waiting. Any other exception
                        // aborts the wait thread, deletes the file and ends the backup.
                        if (ex is System.IO.IOException && IsFileLocked(ex))
                        {
                            //確定讀取時間超過60秒
                            if (DateTime.Now.Subtract(DT_Start).TotalSeconds >= 60)
                            {
                                // Button2 makes No the default. Yes restarts the 60-second window,
                                // so the user is asked again after another minute of locking; any
                                // other answer aborts the thread and deletes the file.
                                if (IFMessage.Show("執行資料庫備份已有一段時間，" + Environment.NewLine +
                                                  "您確定還要繼續執行嗎？" + Environment.NewLine +
                                                  "按 [是] 則繼續執行" + Environment.NewLine +
                                                  "按 [否] 則取消動作",
                                                  "訊息",
                                                    IFMessageBoxButtons.YesNo,
                                                    IFMessageBoxIcon.Question,
                                                    IFMessageBoxDefaultButton.Button2) != IFMessageBoxDialogResult.Yes)
                                {
                                    oThread.Abort();
                                    File.Delete(strFile);
                                    return;
                                }
                                else
                                {
                                    DT_Start = System.DateTime.Now;
                                }
                            }
                            else
                            {
                                // Under 60 seconds the loop sleeps one second and retries. For
                                // example, a file that unlocks after 3 seconds is opened on about
                                // the fourth attempt.
                                Thread.Sleep(1000);
                            }                       

                        }
                        else if (ex is NotSupportedException)
                        {
                            IFMessage.Show("無效的路徑格式", "結果", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                            oThread.Abort();
                            File.Delete(strFile);
                            return;
                        }
                        else if (ex is FileNotFoundException)
                        {
                            IFMessage.Show("找不到路徑指定的檔案", "結果", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                            oThread.Abort();
                            File.Delete(strFile);
                            return;
                        }
                        else
                        {
                            IFMessage.Show("資料備份失敗", "結果", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                            oThread.Abort();
                            File.Delete(strFile);
                            return;
                        }

                    }

                }

                // Writes the dialog's mark into the finished file. True with an empty ErrorMsg
                // means success. True with an ErrorMsg deletes the file. False keeps the file and
                // shows the message together with its path.
                if (sqlHelper.AddMark(strFile, fp.Mark))
                {
                    if (sqlHelper.ErrorMsg == null || sqlHelper.ErrorMsg == "")
                    {
                        ret = true;
                    }
                    else
                    {
                        File.Delete(strFile);                        
                        IFMessage.Show(sqlHelper.ErrorMsg, "訊息", IFMessageBoxButtons.OK);
                        ret = false;
                    }
                }
                else
                {
                    IFMessage.Show(sqlHelper.ErrorMsg + Environment.NewLine + Environment.NewLine + strFile, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                    ret = false;
                }
                // Reached after every outcome of the mark step; the wait thread itself is aborted
                // further down.
                frmWait.Hide();
            }
            catch (Exception exx)
            {
                oThread.Abort();
                File.Delete(strFile);

                IFMessage.Show(exx.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return;
            }

            //備份結束後

            try
            {
                // ret is true only when both the backup and the mark step succeeded.
                if (ret == true)
                {
                    // 備份完成後修改備份記錄檔
                    pb.SetBackUpDate(string.Format(System.DateTime.Today.ToString(), "yyyy/MM/dd").ToString());

                    DateTime TryTime;

                    // Reads the mark back and parses its date to confirm the mark is really in the
                    // file. An unparsable date is reported as a mark that could not be written;
                    // the backup itself is kept and its path is put back in the text box.
                    if (DateTime.TryParse(sqlHelper.ReadMark(strFile).MarkDate, out TryTime))
                    {
                        IFMessage.Show("資料已備份完成，並成功寫入註解資料 !" + Environment.NewLine +
                                        "備份檔案存放於：" + strFile, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                        // Setting DialogResult closes the form, which Program shows modally.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        IFMessage.Show("資料已備份完成，但寫入註解資料時因安全性或權限問題，無法成功將註解資料寫入。" + Environment.NewLine + Environment.NewLine +
                             "註解資料是為了確保日後回存時，可以依據註解資料判斷檔案的版本與備份日期，並不影響備份檔本身的資料。" + Environment.NewLine + Environment.NewLine +
                             "請確認您具有足夠的權限後再重新執行備份工作，或是自行利用資料夾名稱、檔名等規則作為備份檔案版本識別。" + Environment.NewLine +
                             "備份檔案存放於：" + strFile, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                        txtFilePath1.Text = strFile;
                    }
                }
                // Ends the wait thread whatever ret was.
                oThread.Abort();
                this.Focus();
                Control.CheckForIllegalCrossThreadCalls = true;
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It creates its own wait form, stores it in frmWait, and
        /// blocks in ShowDialog until that form is hidden or the thread is aborted.
        /// </summary>
        public void ShowWaitToBackup()
        {
            frmWait = new frmWait2();
            frmWait.ShowDialog();
        }



        /// <summary>
        /// Opens the file for read/write with no sharing and, if that succeeds, closes it and
        /// returns false. A locked or missing file throws instead of returning true, so callers
        /// must catch.
        /// </summary>
        public bool IsFileOpen(FileInfo file)
        {
            using (FileStream fs = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { fs.Close(); return false; }
        }

        public bool IsFileLocked(Exception exception)
        {
            // Keeps the low 16 bits of the HRESULT, where I/O errors built from Win32 codes carry
            // that code; for example, 0x80070020 masks to 32. Only 32 and 33 count as a locked
            // file.
            int errorCode = Marshal.GetHRForException(exception) & ((1 << 16) - 1);
            return (errorCode == 32 || errorCode == 33);
        }

        /// <summary>
        /// Works like BrowerBack but uses the open dialog, so the user picks an existing backup
        /// file.
        /// </summary>
        protected internal void BrowerRestore()
        {
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFilePath1.Text = OpenFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Restores from the file in the text box after a confirmation. A dialog reading the file's
        /// mark comes first, then encryption and version checks. The restore itself runs with a
        /// wait thread, followed by a connection test and a parameter comparison. If the mark
        /// cannot be read, a forced restore without mark or password is offered instead.
        /// </summary>
        protected internal void RestoreDatabase()
        {
            // Read before any prompt, so the values from before the restore can later be compared
            // with the restored database.
            DataTable Parid = GetParameter();

            if (IFMessage.Show("執行資料庫回存將對系統造成重大影響，請事先閱讀過畫面上方的說明，" + Environment.NewLine +
                                "若您已瞭解回存作業，確定要執行，請再提醒所有使用者離開系統，" + Environment.NewLine +
                                "若有使用者正在連線可能導致處理中的資料遺失或不正確，" + Environment.NewLine + Environment.NewLine +
                                "您確定還要繼續執行嗎？" + Environment.NewLine +
                                "按 [是] 則繼續執行，按 [否] 則取消動作",
                                "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question, IFMessageBoxDefaultButton.Button2) != IFMessageBoxDialogResult.Yes)
            {
                return;
            }
            string file = txtFilePath1.Text;
            if (file.Length == 0)
            {
                IFMessage.Show("請選擇欲回存資料檔案的路徑及檔名", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                txtFilePath1.Focus();
                return;
            }


            int ret = -1;
            // Restore mode. The dialog is given the file so it can supply the mark, the password
            // choice and the password. Cancel ends quietly; any other non-OK result leads to the
            // forced restore offer below.
            frmDbPassword fp = new frmDbPassword(true);

            fp.filePath = file;
            try
            {
                if (fp.ShowDialog() == DialogResult.OK)
                {
                    //回存時檢查版本
                    SY180 checkversion = new SY180();
                    // The Version constructor throws on malformed text, and the outer catch shows
                    // that as a message.
                    Version SysVer = new Version(checkversion.SYSVersion);

                    string checkspdbversion = fp.Mark.ProductDBVer;

                    Version SpVer = new Version(checkspdbversion);

                    ACCDAL.Utility ACCUtility = new ACCDAL.Utility();

                    Version miniversion = new Version("4.0.0");

                    global::DBBackup.DBBackup.DBBackup.Mark TempMark = fp.Mark;

                    bool isPassword = fp.EnablePassword;
                    string password = fp.Password;

                    // The password choice must match the encryption flag stored in the mark. For
                    // example, an encrypted backup chosen with the password option off stops here.
                    if (TempMark.Enc != isPassword)
                    {
                        IFMessage.Show(TempMark.Enc == true ? "選擇的資料庫備份檔有加密" : "選擇的資料庫備份檔未加密", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                        return;
                    }
                    string SQLEngineVer = ACCUtility.GetSQLVersion();

                    // Only the major part (before the first '.') of each engine version is compared.
                    // For example, "12.0.6024" reads as 12 and "15.0.4153" as 15. A non-numeric
                    // major part throws FormatException.
                    int SQLMarkVer = Int32.Parse(TempMark.SQLEngineVer.Split('.')[0]);
                    int SQLCurrentVer = Int32.Parse(SQLEngineVer.Split('.')[0]);

                    // A backup from a newer engine major version is refused. For example, mark 15
                    // against current 12 stops here, while 12 against 15 goes on.
                    if (SQLMarkVer > SQLCurrentVer)
                    {
                        IFMessage.Show("目前版本為：" + SQLEngineVer + " ， 備份檔版本為：" + TempMark.SQLEngineVer + Environment.NewLine + "系統不允許備份檔資料庫引擎版本高於目前版本之回存。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                        return;
                    }

                    // The backup's product database version must be at least the running system's.
                    // For example, 4.2.0 against 4.3.0 is refused, and equal versions pass.
                    if (SpVer < SysVer)
                    {
                        IFMessage.Show("目前版本為:V" + checkversion.SYSVersion + " ， 資料庫備份版本為:V" + checkspdbversion + Environment.NewLine + "系統不允許資料庫備份版本低於目前版本之回存。" + Environment.NewLine + "請先安裝相同版本或較低版本回存後，再進行系統升級。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                        return;
                    }

                    frmWait = new frmWait2();

                    Control.CheckForIllegalCrossThreadCalls = false;


                    Thread oThread = new Thread(new ThreadStart(this.ShowWaitToRestore));
                    oThread.Start();
                    this.Refresh();

                    byte[] boMark;
                    try
                    {
                        // The mark is taken off the file first, and the returned bytes go to
                        // RestoreDataBase together with the password.
                        boMark = sqlHelper.RemoveMark(file);

                        ret = sqlHelper.RestoreDataBase(file, isPassword, password, boMark);
                    }
                    catch
                    {
                        // On an exception the wait form is hidden and its thread gets up to five
                        // seconds before it is aborted. The cross-thread check is then restored
                        // and the exception is rethrown to the outer catch, which shows its
                        // message.
                        frmWait.Hide();
                        oThread.Join(5000);
                        oThread.Abort();
                        Control.CheckForIllegalCrossThreadCalls = true;
                        throw;
                    }

                    // Clears every pooled SQLite connection, so the connection test and parameter
                    // read below open new connections instead of reusing ones from before the
                    // restore.
                    SQLiteConnection.ClearAllPools();
                    frmWait.Hide();
                    
                    // 1 is handled as success, -1 as a wrong password and -2 with the helper's
                    // ErrorMsg. Any other value shows nothing.
                    switch (ret)
                    {
                        case 1:
                            // 回存完成後, 測試是否可連線至資料庫
                            if (sqlHelper.TestDBConnection(DATABASE))
                            {
                                // 回存庫相同時, 再寫入後續 Update Version 記錄, 否則表示回存庫已經不相同, 關閉系統, 要求使用者重新連線
                                if (ACCUtility.UpdateMain())
                                {
                                    IFMessage.Show("資料回存成功 ! 系統即將自動關閉", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                }
                                //回存後檢查與回存前是否有參數差異
                                string DiffrentParameterText = CheckDiffrentParameter(Parid);
                                // An empty string means no watched parameter changed, so the
                                // countdown notice appears only when something differs.
                                if (DiffrentParameterText != "") { CountDownMessageBox.CountDownMsgBox.CDMsg("回存成功，但回存前與回存後之參數有所變動，重啟後請至『參數設定』重新設定。" + Environment.NewLine + @"變動項目：" + Environment.NewLine + DiffrentParameterText, "", CountDownMessageBox.CountDownMsgBox.ButtonStyles.OK, 5); }
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                IFMessage.Show("資料回存成功 !請結束系統，重新登入使用！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                IFMessage.Show("系統即將自動關閉，請重新啟動 QBoss會計總帳", "訊息", IFMessageBoxButtons.OK);
                                this.DialogResult = DialogResult.OK;
                            }
                            break;
                        case -1:
                            IFMessage.Show("資料回存失敗 !" + Environment.NewLine + "您所輸入的密碼錯誤或大小寫不正確", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                            break;
                        case -2:
                            IFMessage.Show("資料回存失敗 !" + Environment.NewLine + sqlHelper.ErrorMsg, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                            break;
                    }
                    oThread.Abort();
                    this.Focus();
                    Control.CheckForIllegalCrossThreadCalls = true;
                }
                else
                {
                    // Reached when the password dialog did not return OK. Cancel ends silently.
                    // Any other result is treated as an unreadable mark, and a forced restore is
                    // offered with no password and no mark bytes.
                    if (fp.DialogResult != DialogResult.Cancel)
                        if (IFMessage.Show("備註檔讀取失敗，是否嘗試強制還原？", "訊息", IFMessageBoxButtons.OKCancel) == IFMessageBoxDialogResult.OK)
                        {
                            bool isPassword = false;
                            string password = "";
                            frmWait = new frmWait2();

                            Control.CheckForIllegalCrossThreadCalls = false;


                            Thread oThread = new Thread(new ThreadStart(this.ShowWaitToRestore));
                            oThread.Start();
                            this.Refresh();

                            try
                            {
                                // With null mark bytes and no password, a -1 result is still
                                // reported as a wrong password.
                                ret = sqlHelper.RestoreDataBase(file, isPassword, password, null);
                                frmWait.Hide();
                            }
                            catch (Exception FE)
                            {
                                // Unlike the marked path, this branch shows the exception itself
                                // and returns instead of rethrowing.
                                frmWait.Hide();
                                oThread.Join(5000);
                                oThread.Abort();
                                Control.CheckForIllegalCrossThreadCalls = true;
                                IFMessage.Show(FE.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                return;
                            }

                            switch (ret)
                            {
                                case 1:
                                    // 回存完成後, 測試是否可連線至資料庫
                                    if (sqlHelper.TestDBConnection(DATABASE))
                                    {
                                        // 回存庫相同時, 再寫入後續 Update Version 記錄, 否則表示回存庫已經不相同, 關閉系統, 要求使用者重新連線
                                        ACCDAL.Utility myUtility = new ACCDAL.Utility();
                                        // A new Utility is created here because ACCUtility exists
                                        // only inside the marked branch.
                                        if (myUtility.UpdateMain())
                                        {
                                            IFMessage.Show("資料回存成功 !", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        }
                                        //回存後檢查與回存前是否有參數差異
                                        string DiffrentParameterText = CheckDiffrentParameter(Parid);
                                        if (DiffrentParameterText != "") { CountDownMessageBox.CountDownMsgBox.CDMsg("回存成功，但回存前與回存後之參數有所變動，重啟後請至『參數設定』重新設定。" + Environment.NewLine + @"變動項目：" + Environment.NewLine + DiffrentParameterText, "", CountDownMessageBox.CountDownMsgBox.ButtonStyles.OK, 5); }

                                        IFMessage.Show("系統即將自動關閉，請重新啟動 QBoss會計總帳", "訊息", IFMessageBoxButtons.OK);
                                        this.DialogResult = DialogResult.OK;
                                    }
                                    else
                                    {
                                        IFMessage.Show("資料回存成功 !請結束系統，重新登入使用！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        IFMessage.Show("系統即將自動關閉，請重新啟動 QBoss會計總帳", "訊息", IFMessageBoxButtons.OK);
                                        this.DialogResult = DialogResult.OK;
                                    }
                                    break;
                                case -1:
                                    IFMessage.Show("資料回存失敗 !" + Environment.NewLine + "您所輸入的密碼錯誤或大小寫不正確", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                    break;
                                case -2:
                                    IFMessage.Show("資料回存失敗 !" + Environment.NewLine + sqlHelper.ErrorMsg, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                    break;
                            }
                            oThread.Abort();
                            this.Focus();
                            Control.CheckForIllegalCrossThreadCalls = true;
                        }
                }
            }
            catch (Exception ex)
            {
                // Catches version parsing errors, dialog errors and exceptions rethrown from the
                // marked restore.
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Same as ShowWaitToBackup, but builds the wait form with true.
        /// </summary>
        private void ShowWaitToRestore()
        {
            frmWait = new frmWait2(true);
            frmWait.ShowDialog();
        }

        private delegate void FrmCallBack(string command, Form frm);

        /// <summary>
        /// 讀取現在的Parameter參數
        /// </summary>
        /// <returns name="value">現在Parameter Table</returns>
        protected internal DataTable GetParameter()
        {
            try
            {
                // Reads every row of SetParameter through connString into a new DataTable and
                // rethrows any failure. In RestoreDatabase this runs before the confirmation
                // prompt.
                using (SQLiteConnection conn = new SQLiteConnection(connString))
                {
                    DataTable dt = new DataTable();
                    SQLiteDataAdapter ada = new SQLiteDataAdapter("select * from SetParameter", conn);
                    conn.Open();

                    ada.Fill(dt);

                    conn.Close();
                    conn.Dispose();
                    ada.Dispose();

                    return dt;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        /// <summary>
        /// 檢查與當前SetParameter Table中差異參數
        /// </summary>
        /// <param name="Parameter">回存前，已回存取得的Parameter Table</param>
        /// <returns name="value">與當前SetParameter Table中差異參數</returns>
        protected internal string CheckDiffrentParameter(DataTable Parameter)
        {
            // Reads the current rows and, for each one, looks up the row with the same ParName in
            // the earlier table.
            DataTable NowParameterTable = GetParameter();

            StringBuilder sb = new StringBuilder();

            //需要檢查的變數集合
            List<string> ListOfParid = new List<string>();
            ListOfParid.Add("acc1111");
            ListOfParid.Add("acc3351");
            ListOfParid.Add("acc3352");
            ListOfParid.Add("acc3353");
            ListOfParid.Add("AccountingStandard");
            ListOfParid.Add("accCur");
            ListOfParid.Add("accDateStyle");
            ListOfParid.Add("accDays");
            ListOfParid.Add("accMon");
            ListOfParid.Add("accStart");
            ListOfParid.Add("accYear");
            ListOfParid.Add("accVouEnCode");
            ListOfParid.Add("CalendarType");
            ListOfParid.Add("SetBackUpDays");
            ListOfParid.Add("SysDecime");
            ListOfParid.Add("VouCurrency");
            ListOfParid.Add("VoucherLoadDays");
            ListOfParid.Add("accDepNo");




            foreach (DataRow NowDR in NowParameterTable.Rows)
            {
                // Skips names missing from the earlier table and names whose values are equal as
                // strings. Names present only in the earlier table never reach this loop.
                if (Parameter.Select("ParName='" + NowDR["ParName"].ToString() + "'").Length == 0) { continue; }

                if (Parameter.Select("ParName='" + NowDR["ParName"].ToString() + "'")[0]["ParValue"].ToString() == NowDR["ParValue"].ToString()) { continue; }

                // Only names listed in the cases add a label; a changed value under any other name
                // is ignored.
                switch (NowDR["ParName"])
                {
                    case "acc1111":
                        sb.Append("現金科目編號,");
                        break;
                    case "acc3351":
                        sb.Append("累計盈虧科目編號,");
                        break;
                    case "acc3352":
                        sb.Append("本期損益科目編號,");
                        break;
                    case "acc3353":
                        sb.Append("前期損益科目編號,");
                        break;

                    case "AccountingStandard":
                        sb.Append("會計準則,");
                        break;
                    case "accCur":
                        sb.Append("系統幣別,");
                        break;
                    case "accDateStyle":
                        sb.Append("日期格式,");
                        break;
                    case "accDays":
                        sb.Append("票據到期通知天數,");
                        break;
                    case "accMon":
                        sb.Append("會計啟始月份,");
                        break;
                    case "accStart":
                        sb.Append("會計啟始年度,");
                        break;
                    case "accYear":
                        sb.Append("會計年度,");
                        break;
                    case "accVouEnCode":
                        sb.Append("會計編號方式,");
                        break;
                    case "CalendarType":
                        sb.Append("報表日期格式,");
                        break;
                    case "SetBackUpDays":
                        sb.Append("備份提醒天數,");
                        break;
                    case "SysDecime":
                        sb.Append("小數位數,");
                        break;
                    case "VouCurrency":
                        sb.Append("傳票幣別,");
                        break;
                    case "VoucherLoadDays":
                        sb.Append("傳票讀取天數,");
                        break;
                    case "accDepNo":
                        sb.Append("預設部門,");
                        break;
                    default:
                        break;
                }





            }
            if (sb.ToString() != "")
            {
                // Drops the trailing comma and ends the text with '。' and a newline. For example,
                // changes in acc1111 and accYear give their two labels joined by one comma.
                return sb.ToString().Substring(0, sb.Length - 1) + "。" + Environment.NewLine;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Disposes the designer components when disposing is true, then lets FormBase dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, built with the backup wording; Program rewrites the texts for restore.
        /// Both file dialogs are filtered to *.HDB.
        /// </summary>
        private void InitializeComponent()
        {
            this.Label5 = new System.Windows.Forms.Label();
            this.butBackup = new System.Windows.Forms.Button();
            this.txtFilePath1 = new System.Windows.Forms.TextBox();
            this.gbxBackup = new System.Windows.Forms.GroupBox();
            this.butBrower1 = new System.Windows.Forms.Button();
            this.Label7 = new System.Windows.Forms.Label();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.gbxBackup.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(37, 29);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(224, 21);
            this.Label5.TabIndex = 25;
            this.Label5.Text = "請選擇備份檔案儲存路徑：";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // butBackup
            // 
            this.butBackup.Location = new System.Drawing.Point(532, 53);
            this.butBackup.Name = "butBackup";
            this.butBackup.Size = new System.Drawing.Size(110, 30);
            this.butBackup.TabIndex = 2;
            this.butBackup.Text = "資料備份";
            this.butBackup.UseVisualStyleBackColor = false;
            // 
            // txtFilePath1
            // 
            this.txtFilePath1.Location = new System.Drawing.Point(40, 55);
            this.txtFilePath1.Name = "txtFilePath1";
            this.txtFilePath1.Size = new System.Drawing.Size(370, 29);
            this.txtFilePath1.TabIndex = 0;
            this.txtFilePath1.TabStop = false;
            // 
            // gbxBackup
            // 
            this.gbxBackup.Controls.Add(this.txtFilePath1);
            this.gbxBackup.Controls.Add(this.Label5);
            this.gbxBackup.Controls.Add(this.butBrower1);
            this.gbxBackup.Controls.Add(this.butBackup);
            this.gbxBackup.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.gbxBackup.Location = new System.Drawing.Point(8, 75);
            this.gbxBackup.Name = "gbxBackup";
            this.gbxBackup.Size = new System.Drawing.Size(663, 91);
            this.gbxBackup.TabIndex = 5;
            this.gbxBackup.TabStop = false;
            this.gbxBackup.Text = "系統資料備份";
            // 
            // butBrower1
            // 
            this.butBrower1.BackColor = System.Drawing.Color.Transparent;
            this.butBrower1.Location = new System.Drawing.Point(416, 53);
            this.butBrower1.Name = "butBrower1";
            this.butBrower1.Size = new System.Drawing.Size(110, 30);
            this.butBrower1.TabIndex = 1;
            this.butBrower1.Text = "瀏覽";
            this.butBrower1.UseVisualStyleBackColor = false;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.BackColor = System.Drawing.Color.Transparent;
            this.Label7.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label7.Location = new System.Drawing.Point(8, 24);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(521, 40);
            this.Label7.TabIndex = 2;
            this.Label7.Text = "建議您定期備份系統資料，以便於日後機器更新或系統重新安裝程式時，\r\n可以保留及延用目前完整的系統資料。";
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.Label7);
            this.GroupBox3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GroupBox3.Location = new System.Drawing.Point(10, 1);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(661, 68);
            this.GroupBox3.TabIndex = 3;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "說明";
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.Filter = "資料備份檔 (*.HDB)|*.HDB";
            // 
            // SaveFileDialog1
            // 
            this.SaveFileDialog1.Filter = "資料備份檔 (*.HDB)|*.HDB";
            // 
            // DBBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(681, 180);
            this.Controls.Add(this.gbxBackup);
            this.Controls.Add(this.GroupBox3);
            this.Name = "DBBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "資料庫備份";
            this.gbxBackup.ResumeLayout(false);
            this.gbxBackup.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
