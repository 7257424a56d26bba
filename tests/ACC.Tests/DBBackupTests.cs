/*
 * Drives the backup program end to end. Each test builds a fresh SQLite database in its own
 * temporary folder and runs the program in a separate application domain, where a timer fills in
 * the screen and answers each dialog. A text snapshot of two tables, taken before and after, shows
 * whether the data came back. RunProgram passes the folder, target file and password to that
 * domain with SetData, installs the Answer timer with DoCallBack before the program starts, and
 * afterwards reads back the dialog texts the timer collected.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ACCDAL;
using ACCDAL.ProcessDAL;
using ACCDBAccess;
using CountDownMessageBox;
using DBBackup;
using DBBackup.DBBackup;
using Xunit;
using DataObject = ACCDAL.ProcessDAL.DataObject;

namespace ACC.Tests
{
    /// <summary>
    /// 002: DBBackup.exe backs up and restores a database the program creates in the one folder. The
    /// program runs in a domain of its own (restore reads the program's version from the entry assembly);
    /// a timer types the file into the screen, presses its button and answers each dialog.
    /// </summary>
    [Collection("ACC database")]
    public class DBBackupTests : IDisposable
    {
        /// <summary>
        /// A unique folder for each test instance keeps runs from sharing files; Dispose deletes
        /// it.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "DBBackupTests-" + Guid.NewGuid().ToString("N"));
        private readonly string _db;

        public DBBackupTests()
        {
            // Answer sets the same value inside the program's domain, so the test and the program
            // work in one folder.
            DataObject.SQLConfigPath = _folder;
            _db = Path.Combine(new MasterDatabaseManager().DataBasePath, "jalroNexAcc4.HDB");
            SQLHelper sqlHelper = new SQLHelper();
            sqlHelper.CreateDataBase(_db);
            sqlHelper.AppendData(Config.GDataSourceFileNameB);
        }

        public void Dispose()
        {
            // An IOException during cleanup, such as a file still held open, is ignored so it
            // cannot fail a test; other exceptions still propagate.
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        private object Exec(string sql, string db = null)
        {
            // With pooling off, the connection really closes when the using block ends, so no
            // handle stays open on the file between calls.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + (db ?? _db) + ";Version=3;Pooling=False;"))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                // Only the first column of the first row is returned, so callers use it for single
                // values; it returns null when there is no row.
                return cmd.ExecuteScalar();
            }
        }

        private string Rows()
        {
            // The snapshot is the SetParameter pairs sorted by name, then a '|' and the sorted
            // Department numbers, for example "A=1;B=2|D01;D02". BackUpDate is left out because
            // every backup rewrites it.
            return Exec("SELECT group_concat(ParName || '=' || ParValue, ';') FROM (SELECT * FROM SetParameter WHERE ParName <> 'BackUpDate' ORDER BY ParName)") + "|" +
                   Exec("SELECT group_concat(DepNo, ';') FROM (SELECT DepNo FROM Department ORDER BY DepNo)");
        }

        /// <summary>Runs DBBackup.exe with args on the file; returns the texts of the dialogs it showed.</summary>
        private string RunProgram(string file, string password, params string[] args)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain domain = AppDomain.CreateDomain("DBBackup", null, new AppDomainSetup { ApplicationBase = bin });
            try
            {
                domain.SetData("folder", _folder);
                domain.SetData("file", file);
                domain.SetData("password", password);
                // Answer is static, so DoCallBack can run it in the new domain without marshaling
                // an instance. Running it before ExecuteAssembly means the timer already exists
                // when the program shows its screen on this thread.
                domain.DoCallBack(Answer);
                domain.ExecuteAssembly(Path.Combine(bin, "DBBackup.exe"), args);
                // The value is set only by the posted click in Answer; if the run never reaches
                // it, this returns null.
                return (string)domain.GetData("messages");
            }
            finally
            {
                // Unloading in finally discards the program's domain, its static state and its
                // timer even when an assertion or the program throws.
                AppDomain.Unload(domain);
            }
        }

        // Runs in the program's domain before its Main, on the thread that shows the screen.
        private static void Answer()
        {
            AppDomain me = AppDomain.CurrentDomain;
            DataObject.SQLConfigPath = (string)me.GetData("folder");
            string password = (string)me.GetData("password");
            StringBuilder messages = new StringBuilder();
            bool pressed = false;
            int ticks = 0;
            // A Windows Forms timer ticks only while this thread pumps messages, which starts once
            // the program shows a form.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied first, because answering a dialog closes forms and
                // changes the collection.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!f.Visible) continue;
                    // The counter rises once per visible form on every tick. With one form open,
                    // 1200 ticks are about 120 seconds at 100 ms each.
                    if (++ticks > 1200) { f.Close(); continue; }    // a dialog no one answers ends the run
                    if (f is DBBase && !pressed)
                    {
                        // This flag stops later ticks, which keep firing inside the modal dialogs
                        // the click opens, from filling in and clicking the screen again.
                        pressed = true;
                        All(f).First(c => c.Name == "txtFilePath1").Text = (string)me.GetData("file");
                        // Posted, not run in this tick: Mono fires no tick while one is running.
                        f.BeginInvoke(new MethodInvoker(() =>
                        {
                            ((Button)All(f).First(c => c.Name == "butBackup")).PerformClick();
                            // Recorded after PerformClick returns, so every dialog from the backup
                            // or restore has been answered; closing the screen then lets
                            // ExecuteAssembly return.
                            me.SetData("messages", messages.ToString());
                            f.Close();
                        }));
                    }
                    else if (f is frmDbPassword)
                    {
                        ((CheckBox)f.Controls["chkPassword"]).Checked = password != null;
                        ((TextBox)f.Controls["txtPassword"]).Text = password ?? "";
                        ((Button)f.Controls["butOK"]).PerformClick();
                    }
                    else if (f is CountDownMsgBox)
                    {
                        messages.Append("[CountDown]");
                        // Setting DialogResult on a modal form closes it.
                        f.DialogResult = DialogResult.OK;
                    }
                    else if (f.GetType() == typeof(Form))
                    {
                        // A plain Form dialog is logged as its label texts in brackets, then
                        // answered with the first button captioned as yes or OK.
                        messages.Append("[" + string.Join(" ", All(f).OfType<Label>().Select(l => l.Text)) + "]");
                        All(f).OfType<Button>().First(b => b.Text.StartsWith("是") || b.Text == "確定").PerformClick();
                    }
                }
            };
            timer.Start();
        }

        private static Control[] All(Control c)
        {
            // Flattens depth first: each control comes before its descendants.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToArray();
        }

        private string Backup(string password)
        {
            // A new name for every backup, so the target never exists beforehand.
            string file = Path.Combine(_folder, "backup" + Guid.NewGuid().ToString("N") + ".HDB");
            Assert.Contains("資料已備份完成，並成功寫入註解資料", RunProgram(file, password));
            return file;
        }

        [Fact]
        public void Backup_RestoresToTheSameRows()
        {
            // An old date lets the check below prove that the backup rewrote BackUpDate to today.
            Exec("UPDATE SetParameter SET ParValue = '2000/01/01' WHERE ParName = 'BackUpDate'");
            string before = Rows();
            string file = Backup(null);
            Assert.Equal(DateTime.Today, Convert.ToDateTime(Exec("SELECT ParValue FROM SetParameter WHERE ParName = 'BackUpDate'")));

            // Both tables are changed, so the restore must bring each one back.
            Exec("UPDATE SetParameter SET ParValue = '9' WHERE ParName = 'SysDecime'");
            Exec("DELETE FROM Department");
            string messages = RunProgram(file, null, "restore");

            Assert.Contains("資料回存成功", messages);
            Assert.Contains("[CountDown]", messages);
            Assert.Equal(before, Rows());
        }

        [Fact]
        public void PasswordBackup_IsNoSQLiteFile_AndRestoresOnlyWithItsPassword()
        {
            string before = Rows();
            string file = Backup("pw1");
            // An encrypted backup cannot be opened as SQLite, so a query on it throws.
            Assert.Throws<SQLiteException>(() => Exec("SELECT COUNT(*) FROM sqlite_master", file));
            Exec("DELETE FROM Department");
            string changed = Rows();

            // A wrong password and a missing one are both refused, and the rows stay unchanged
            // after each.
            Assert.Contains("您所輸入的密碼錯誤", RunProgram(file, "wrong", "restore"));
            Assert.Equal(changed, Rows());
            Assert.Contains("選擇的資料庫備份檔有加密", RunProgram(file, null, "restore"));
            Assert.Equal(changed, Rows());

            Assert.Contains("資料回存成功", RunProgram(file, "pw1", "restore"));
            Assert.Equal(before, Rows());
            // A successful restore leaves no ".TEMP" file beside the backup.
            Assert.False(File.Exists(file + ".TEMP"));
        }

        [Fact]
        public void PasswordBackup_WithChineseInThePassword_RestoresTheSameRows()
        {
            string before = Rows();
            string file = Backup("密碼pw");
            Exec("DELETE FROM Department");

            Assert.Contains("資料回存成功", RunProgram(file, "密碼pw", "restore"));
            Assert.Equal(before, Rows());
        }

        [Fact]
        public void FailedBackup_ToAnExistingFile_IsShownAsFailed_AndLeavesTheFile()
        {
            File.WriteAllText(Path.Combine(_folder, "QA4EDtmp"), "");    // a file where the temp folder goes: the copy fails
            string file = Path.Combine(_folder, "old.bak");
            File.WriteAllText(file, "old");

            string messages = RunProgram(file, null);

            Assert.Contains("資料備份失敗", messages);
            Assert.DoesNotContain("資料已備份完成", messages);
            // A failed backup must not overwrite the file that already exists.
            Assert.Equal("old", File.ReadAllText(file));
        }

        [Theory]
        [InlineData("99.0.0", null, "資料庫引擎版本高於目前版本")]
        [InlineData(null, "4.0.0", "資料庫備份版本低於目前版本")]
        public void Restore_RefusesABackupOfAnotherVersion(string sqlEngineVer, string productDBVer, string refusal)
        {
            string file = Backup(null);
            global::DBBackup.DBBackup.DBBackup engine = new global::DBBackup.DBBackup.DBBackup();
            // The mark is read, removed to get the plain data, and edited in one field (a null
            // argument keeps the old value); the data is then written back and the edited mark
            // added again.
            global::DBBackup.DBBackup.DBBackup.Mark mark = engine.ReadMark(file);
            byte[] data = engine.RemoveMark(file);
            mark.SQLEngineVer = sqlEngineVer ?? mark.SQLEngineVer;
            mark.ProductDBVer = productDBVer ?? mark.ProductDBVer;
            File.WriteAllBytes(file, data);
            engine.AddMark(file, mark);
            Exec("DELETE FROM Department");
            string changed = Rows();

            Assert.Contains(refusal, RunProgram(file, null, "restore"));
            // A refused restore must leave the current rows unchanged.
            Assert.Equal(changed, Rows());
        }
    }
}
