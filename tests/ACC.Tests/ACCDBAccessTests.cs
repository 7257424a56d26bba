/*
 * Creates the accounting database as the login does, in a temp folder set through the static
 * SQLConfigPath, then checks its seeding, its version upgrade and the connection dialog.
 * NewDatabase creates and seeds the file and repoints DataObject, and tests read values back with
 * Scalar. Dispose deletes whichever temp folder was used and restores the original path. One test
 * loads a byte-patched copy of the ACCDBAccess assembly so that an upgrade script cannot be found.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ACCDAL;
using ACCDAL.ProcessDAL;
using ACCDBAccess;
using Xunit;
using DataObject = ACCDAL.ProcessDAL.DataObject;

namespace ACC.Tests
{
    /// <summary>018: the database is created, seeded and upgraded in the one folder; the connection dialog writes ServerIP.</summary>
    [Collection("ACC database")]
    public class ACCDBAccessTests : IDisposable
    {
        /// <summary>
        /// Captured at construction, so Dispose can tell whether a test moved the path and put it
        /// back.
        /// </summary>
        private readonly string configPath = DataObject.SQLConfigPath;

        public void Dispose()
        {
            // Only a folder a test created is deleted; the original configuration folder is never
            // removed.
            if (DataObject.SQLConfigPath != configPath)
                Directory.Delete(DataObject.SQLConfigPath, true);
            DataObject.SQLConfigPath = configPath;
        }

        // Points the one folder (config, database, reports) at a new temp folder and creates the database
        // there as the login does.
        private static string NewDatabase()
        {
            DataObject.SQLConfigPath = Path.Combine(Path.GetTempPath(), "ACCDBAccessTests-" + Guid.NewGuid().ToString("N"));
            // MasterDatabaseManager's DataBasePath follows SQLConfigPath, so it is read after the
            // path is set. The first test asserts that the file lies under that folder.
            string dbPath = Path.Combine(new MasterDatabaseManager().DataBasePath, "jalroNexAcc4.HDB");
            SQLHelper sqlHelper = new SQLHelper();
            sqlHelper.CreateDataBase(dbPath);
            // Seeds the new file from the data source file named in Config; the tests below rely
            // on the admin user and the SYSVersion row it provides.
            sqlHelper.AppendData(Config.GDataSourceFileNameB);
            new DataObject().SetConnectionString(new MasterDatabaseManager().DataBasePath);
            return dbPath;
        }

        private static object Scalar(string dbPath, string sql)
        {
            // Each query opens its own non-pooled connection, so no handle stays open when the
            // folder is deleted. It also runs UPDATE statements, whose ExecuteScalar result is
            // ignored.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath + ";Version=3;Pooling=False;"))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void NewFolder_GetsSeededDatabaseWhoseAdminLogsInWith9999()
        {
            string dbPath = NewDatabase();

            Assert.StartsWith(DataObject.SQLConfigPath, dbPath);
            foreach (string table in new[] { "AccUsers", "SetParameter", "Modules", "Programs", "AccItemGAAP", "AccVoucherGAAP", "AccRecord" })
                Assert.Equal(1L, Scalar(dbPath, "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = '" + table + "'"));
            Assert.NotEqual(0L, Scalar(dbPath, "SELECT COUNT(*) FROM Modules"));
            Assert.NotEqual(0L, Scalar(dbPath, "SELECT COUNT(*) FROM SetParameter WHERE ParName = 'SYSVersion'"));

            // LoginValidated returns the user row, and the password is checked by comparing its
            // stored hash with the hash of 9999.
            DataRow user = new UserAuth().LoginValidated("admin", "9999").Tables["User"].Rows[0];
            Assert.Equal(Crypto.GetHashValue("9999"), user["PasswordCode"]);
            Assert.False(Convert.ToBoolean(user["IsQuit"]));
        }

        [Fact]
        public void UpdateSYSDB_BringsAnOlderDatabaseUpToTheSeededVersion()
        {
            string dbPath = NewDatabase();
            string seeded = new SY180().DBVersion;
            // Rolling SYSVersion back makes UpdateSYSDB run the upgrade scripts again; success
            // must leave DBVersion equal to what seeding wrote.
            Scalar(dbPath, "UPDATE SetParameter SET ParValue = '4.0.0' WHERE ParName = 'SYSVersion'");

            SQLHelper sqlHelper = new SQLHelper();
            Assert.True(sqlHelper.UpdateSYSDB(), sqlHelper.LastError);
            Assert.Equal(seeded, new SY180().DBVersion);
        }

        [Fact]
        public void UpdateSYSDB_MissingUpgradeScriptGivesItsStageError()
        {
            string dbPath = NewDatabase();
            Scalar(dbPath, "UPDATE SetParameter SET ParValue = '4.0.0' WHERE ParName = 'SYSVersion'");
            // A copy of ACCDBAccess whose resource ACCDBAccess.UpdateScript.1.sql is renamed to ...UpdateScript.9.sql.
            byte[] dll = File.ReadAllBytes(typeof(SQLHelper).Assembly.Location);
            // ISO-8859-1 maps each byte to exactly one char, so the string index found equals the
            // byte offset in the DLL.
            int at = Encoding.GetEncoding("ISO-8859-1").GetString(dll).IndexOf("UpdateScript.1.sql", StringComparison.Ordinal);
            // Overwrites the digit after "UpdateScript.", renaming the resource so the stage-1
            // script is looked up and not found.
            dll[at + "UpdateScript.".Length] = (byte)'9';
            // Loaded from bytes, the copy is a separate assembly with its own types, so it is used
            // only through reflection and the test's own SQLHelper is untouched.
            Type type = Assembly.Load(dll).GetType("ACCDBAccess.SQLHelper");
            object sqlHelper = Activator.CreateInstance(type);

            Assert.False((bool)type.GetMethod("UpdateSYSDB").Invoke(sqlHelper, null));
            // The missing script must surface as the stage error carrying code #6-1.
            Assert.StartsWith("更新主程式資料庫發生錯誤 #6-1 :", (string)type.GetProperty("LastError").GetValue(sqlHelper));
        }

        [Fact]
        public void MainConnect_TestThenOkWritesServerIPThatTheConfigGivesBack()
        {
            NewDatabase();
            using (frmMainConnect form = new frmMainConnect())
            using (Timer answer = new Timer { Interval = 300 })
            {
                // Answers the dialog's message boxes as a user would.
                answer.Tick += delegate
                {
                    // Each tick closes the first modal form that is neither the dialog nor its
                    // wait window; break stops before OpenForms changes under the loop.
                    foreach (Form box in Application.OpenForms)
                        if (box.Modal && !(box is frmMainConnect) && !(box is WaitForResponse)) { box.Close(); break; }
                };
                answer.Start();
                form.Controls.Find("txServer", true)[0].Text = "127.0.0.1";
                // The click handlers are private, so they are invoked directly with a null sender,
                // Test first and then OK, as a user would press them.
                foreach (string click in new[] { "butTest_Click", "butOK_Click" })
                    typeof(frmMainConnect).GetMethod(click, BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { null, EventArgs.Empty });
            }

            // SY180.ServerIP must return the server typed into the dialog, which OK wrote to the
            // config.
            Assert.Equal("127.0.0.1", new SY180().ServerIP());
        }
    }
}
