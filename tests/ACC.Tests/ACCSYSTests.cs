/*
 * Drives ACCSYS screens through frmBase's toolbar on a full-schema database from an ACCDALTests
 * instance. SQLConfigPath is moved to a temp settings folder, and Dispose restores the path,
 * licence and restart flag. Answer runs an action while a UI timer clicks through message boxes
 * and collects their texts; Tool, OpenUsers and AddUser build user-screen steps on it, and Login
 * repeats the login rule. The update test serves a version page from a local HTTP listener and
 * runs ACCWIN.exe in a second AppDomain, where RunProgramClosed and CheckForUpdate run and hand
 * results back through domain data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ACCDAL;
using ACCDAL.ProcessDAL;
using ACCSYS;
using DorneVex.ACC.Components;
using Xunit;
using DataObject = ACCDAL.ProcessDAL.DataObject;
using Timer = System.Windows.Forms.Timer;

namespace ACC.Tests
{
    /// <summary>
    /// 015 ACCSYS's screens as the menu opens them, on the fresh database of ACCDALTests' set-up
    /// (same static path, same collection). The settings folder is a temp folder too.
    /// </summary>
    [Collection("ACC database")]
    public class ACCSYSTests : IDisposable
    {
        /// <summary>
        /// Initialised before the constructor body, so the database exists before SQLConfigPath is
        /// moved.
        /// </summary>
        private readonly ACCDALTests _database = new ACCDALTests();
        /// <summary>
        /// Both statics are captured before any test changes them.
        /// </summary>
        private readonly DorneVexReg _regInfo = DataObject.RegInfo;
        private readonly string _configPath = DataObject.SQLConfigPath;
        /// <summary>
        /// Only a path; the folder is created when a test needs it. If it was never created, Delete
        /// throws DirectoryNotFoundException, an IOException, which Dispose ignores.
        /// </summary>
        private readonly string _settings = Path.Combine(Path.GetTempPath(), "ACCSYSTests-" + Guid.NewGuid().ToString("N"));

        public ACCSYSTests()
        {
            DataObject.SQLConfigPath = _settings;
        }

        public void Dispose()
        {
            // The path, licence and restart flag are restored before the database is disposed, so
            // no later test sees this class's settings.
            DataObject.SQLConfigPath = _configPath;
            DataObject.SetRegInfo(_regInfo);
            DataObject.NeedRestart = false;
            _database.Dispose();
            try { Directory.Delete(_settings, true); } catch (IOException) { }
        }

        private static object Scalar(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection(new DataObject().ConnectionString))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Runs act while a timer answers every message box (IFMessage): No to going on adding, else
        /// its default button. Returns the messages' texts.
        /// </summary>
        private static List<string> Answer(Action act)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Visible is also required, so a box that is closing but still listed is not
                // clicked a second time.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == typeof(Form) && f.AcceptButton != null && f.Visible).ToList())
                {
                    string text = Labels(box);
                    // The No button is found by its text 否(&N), mnemonic ampersand included;
                    // Single fails if the box has none or two.
                    texts.Add(text);
                    (text.Contains("是否繼續新增") ? Buttons(box).Single(b => b.Text == "否(&N)") : (Button)box.AcceptButton).PerformClick();
                }
            };
            timer.Start();
            try { act(); } finally { timer.Dispose(); }
            return texts;
        }

        private static string Labels(Control parent)
        {
            return string.Concat(parent.Controls.Cast<Control>().Select(c => (c is Label ? c.Text : "") + Labels(c)));
        }

        private static IEnumerable<Button> Buttons(Control parent)
        {
            // Depth-first like Labels, yielding every Button at any depth of the box.
            return parent.Controls.Cast<Control>().SelectMany(c => (c is Button ? new[] { (Button)c } : new Button[0]).Concat(Buttons(c)));
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks a tool of frmBase's toolbar and answers the message boxes it shows.</summary>
        private static List<string> Tool(Form form, string key)
        {
            // The docking area's first child is the ToolStrip whose items carry the tool keys.
            ToolStrip toolbar = (ToolStrip)form.Controls["_frmBase_Toolbars_Dock_Area_Top"].Controls[0];
            return Answer(() => toolbar.Items[key].PerformClick());
        }

        private static frmSYS110 OpenUsers()
        {
            frmSYS110 form = new frmSYS110();
            // Show is not modal, so DoEvents lets Load run and fill the grid before the test reads
            // it.
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static List<string> AddUser(frmSYS110 form, string id, string name, string password)
        {
            // AddNew puts the screen into entry mode; Save stores the typed fields, and its
            // messages are returned.
            Tool(form, "AddNew");
            Find<TextBox>(form, "txUserID").Text = id;
            Find<TextBox>(form, "txUserName").Text = name;
            Find<TextBox>(form, "txPasswordCode").Text = password;
            return Tool(form, "Save");
        }

        /// <summary>frmLogin's rule over what UserAuth.LoginValidated returns.</summary>
        private static bool Login(string user, string password)
        {
            DataTable row = new UserAuth().LoginValidated(user, password).Tables["User"];
            // Accepts only when a row exists, it is not marked IsQuit, and its stored hash equals
            // the hash of the given password.
            return row.Rows.Count > 0 && !Convert.ToBoolean(row.Rows[0]["IsQuit"])
                && row.Rows[0]["PasswordCode"].ToString() == Crypto.GetHashValue(password);
        }

        [Fact]
        public void Users_AnAddedUserLogsInWithTheNewPassword_AndADuplicateIdIsRefused()
        {
            frmSYS110 form = OpenUsers();

            List<string> messages = AddUser(form, "u01", "會計一", "pw01");

            // A successful add shows the completion message and then asks whether to keep adding,
            // which Answer declines.
            Assert.Equal(new[] { "資料新增完成!", "是否繼續新增資料？" }, messages);
            Assert.True(Login("u01", "pw01"));
            Assert.False(Login("u01", "9999"));
            Assert.Equal(Crypto.GetHashValue("pw01"), Scalar("SELECT PasswordCode FROM AccUsers WHERE UserID = 'u01'"));
            // Two rows: the seeded admin plus u01.
            Assert.Equal(2, Find<DataGridView>(form, "DataGrid1").Rows.Count);

            // Reusing the admin ID must bring only the duplicate message, leaving two users and
            // the admin's name unchanged.
            messages = AddUser(form, "admin", "另一位", "pw02");
            Assert.Equal(new[] { "使用者帳號輸入重覆" }, messages);
            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM AccUsers"));
            Assert.Equal("系統管理者", Scalar("SELECT UserName FROM AccUsers WHERE UserID = 'admin'"));
            // Cancel leaves the refused add so the form can close.
            Tool(form, "Cancel");
            form.Close();
        }

        [Fact]
        public void Users_OneWithAVoucherIsKept_OneWithoutIsDeleted()
        {
            frmSYS110 form = OpenUsers();
            AddUser(form, "u01", "會計一", "pw01");
            AddUser(form, "u02", "會計二", "pw02");
            // A voucher whose SysUser is u01 puts that user in use.
            using (SQLiteConnection conn = new SQLiteConnection(new DataObject().ConnectionString))
            using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO AccVoucherGAAP(VoucherID, VoucherDate, SysUser) VALUES('1130315000001', '2024/03/15', 'u01')", conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            DataGridView grid = Find<DataGridView>(form, "DataGrid1");
            // Rows are chosen through the form's CurrencyManager, whose position the delete acts
            // on. In this order position 0 is admin, 1 is u01 and 2 is u02.
            CurrencyManager rows = (CurrencyManager)form.BindingContext[grid.DataSource, grid.DataMember];

            rows.Position = 1;
            List<string> messages = Tool(form, "Delete");
            // The confirmation takes its default button, then the delete is refused because u01
            // has a voucher.
            Assert.Equal(new[] { "確認刪除本筆記錄嗎?", "此帳戶已產生傳票，請於「傳票登錄作業」刪除對應傳票" }, messages);
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM AccUsers WHERE UserID = 'u01'"));

            rows.Position = 2;
            messages = Tool(form, "Delete");
            Assert.Equal(new[] { "確認刪除本筆記錄嗎?", "資料刪除完成" }, messages);
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM AccUsers WHERE UserID = 'u02'"));
            form.Close();
        }

        [Fact]
        public void Users_TheAdministratorIsKept_WhenTheGridIsSortedByAHeader()
        {
            frmSYS110 form = OpenUsers();
            AddUser(form, "u01", "會計一", "pw01");
            DataGridView grid = Find<DataGridView>(form, "DataGrid1");
            // A descending sort by dUserID puts u01 before admin, so position 1 is admin. The
            // administrator check must therefore go by the row's UserID, not by its position.
            grid.Sort(grid.Columns["dUserID"], System.ComponentModel.ListSortDirection.Descending);
            CurrencyManager rows = (CurrencyManager)form.BindingContext[grid.DataSource, grid.DataMember];
            rows.Position = 1;
            Assert.Equal("admin", ((DataRowView)rows.Current)["UserID"]);

            List<string> messages = Tool(form, "Delete");
            Assert.Equal(new[] { "確認刪除本筆記錄嗎?", "管理者不可刪除!" }, messages);
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM AccUsers WHERE UserID = 'admin'"));
            form.Close();
        }

        [Fact]
        public void Users_ASearchThatFindsNoneThenAnAbandonedAdd_LeavesTheScreenEmpty()
        {
            frmSYS110 form = OpenUsers();
            List<string> messages = new List<string>();
            // This timer handles the screen's query dialog as well as message boxes, filling in a
            // begin ID of zzz and confirming it.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    if (box is ACCSYS.QueryForm.frmSYS110Query)
                    {
                        Find<TextBox>(box, "txBegID").Text = "zzz";
                        Find<Button>(box, "butOK").PerformClick();
                    }
                    else if (box.GetType() == typeof(Form) && box.AcceptButton != null)
                    {
                        messages.Add(Labels(box));
                        ((Button)box.AcceptButton).PerformClick();
                    }
                }
            };
            timer.Start();
            ToolStrip toolbar = (ToolStrip)form.Controls["_frmBase_Toolbars_Dock_Area_Top"].Controls[0];
            try
            {
                // Search finds nothing, AddNew starts an add and Cancel asks to abandon it; the
                // two messages and an empty grid must result.
                toolbar.Items["Search"].PerformClick();
                toolbar.Items["AddNew"].PerformClick();
                toolbar.Items["Cancel"].PerformClick();
            }
            finally { timer.Dispose(); }

            Assert.Equal(new[] { "目前無符合條件的資料", "您確定要放棄新增?" }, messages);
            Assert.Equal(0, Find<DataGridView>(form, "DataGrid1").Rows.Count);
            form.Close();
        }

        [Fact]
        public void Activation_AWrongCodeIsRefusedAndNothingIsStored()
        {
            // The licence as the login sets it, before any activation.
            DataObject.SetRegInfo(new DorneVexReg(2));
            frmSYS170 form = new frmSYS170();
            // Each invalidation checks that the database file is on this machine: here it is.
            Answer(() => { form.Show(); form.Invalidate(); Application.DoEvents(); });
            // The form stays open only if the machine check found the database file.
            Assert.False(form.IsDisposed);
            Find<TextBox>(form, "txCompanyName").Text = "測試公司";
            Find<TextBox>(form, "txRegisterCode1").Text = "ABCDE12345";

            // An invalid code must give one message, clear the code box, store no company name or
            // code, request no restart and leave DialogResult other than OK.
            List<string> messages = Answer(() => Find<Button>(form, "ubYes").PerformClick());

            Assert.Equal(new[] { "授權碼無效!!" }, messages);
            Assert.Equal("", Find<TextBox>(form, "txRegisterCode1").Text);
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM SetParameter WHERE ParName IN ('comCompanyName', 'comRegisterCode') AND ParValue <> ''"));
            Assert.False(DataObject.NeedRestart);
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            form.Close();
        }

        [Fact]
        public void Activation_ClosesWhereTheDatabaseFileIsNotOnThisMachine()
        {
            DataObject.SetRegInfo(new DorneVexReg(2));
            // Points the connection at a folder that does not exist, so the machine check fails
            // and the form disposes itself after one message.
            new DataObject().SetConnectionString(Path.Combine(_settings, "missing"));
            frmSYS170 form = new frmSYS170();

            List<string> messages = Answer(() => { form.Show(); form.Invalidate(); Application.DoEvents(); });

            Assert.Contains("產品啟動，必須在主機才能執行", Assert.Single(messages));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Update_ReadsTheVersionPageServedHere_ReportsANewerOne_AndStoresAutoUpdate()
        {
            // The screen compares the program's version (the entry assembly's) with the database's.
            // A test host has no entry assembly, so the screen runs in a domain that has first run
            // ACCWIN.exe (its login closed at once), with a config of its own that names the version
            // server.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // ACCWIN.exe's version to three parts is stored as SYSVersion, so the database and
            // program versions match before the check.
            string program = AssemblyName.GetAssemblyName(Path.Combine(bin, "ACCWIN.exe")).Version.ToString(3);
            new Utility().CreateUpdateParValue("SYSVersion", program);
            // Binding port 0 lets the system pick a free port; the listener is stopped at once so
            // HttpListener can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string server = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            // The page's lines are a version, two product names, two blank lines, a message and a
            // download link; the expected results show the 64-bit name in the product box.
            string page = string.Join(Environment.NewLine, "99.0.0", "會計總帳 99 (32位元)", "會計總帳 99 (64位元)", "", "", "新版本已推出", server + "download");
            Directory.CreateDirectory(_settings);
            string config = Path.Combine(_settings, "ACCWIN.exe.config");
            // This config is given to the new domain, so the program reads VersionServer from it
            // and fetches from the local listener.
            File.WriteAllText(config, "<configuration><appSettings><add key=\"VersionServer\" value=\"" + server + "\" /></appSettings></configuration>");
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(server);
                listener.Start();
                Thread serve = new Thread(() =>
                {
                    try
                    {
                        while (listener.IsListening)
                        {
                            HttpListenerContext context = listener.GetContext();
                            // Only /ACC4EDUVersion.html is served, Big5-encoded; any other path
                            // gets 404 with an empty body.
                            byte[] body = context.Request.Url.AbsolutePath == "/ACC4EDUVersion.html" ? Encoding.GetEncoding("big5").GetBytes(page) : new byte[0];
                            context.Response.StatusCode = body.Length > 0 ? 200 : 404;
                            context.Response.OutputStream.Write(body, 0, body.Length);
                            context.Response.Close();
                        }
                    }
                    catch (HttpListenerException) { }
                    catch (ObjectDisposedException) { }
                }) { IsBackground = true };
                serve.Start();
                // ApplicationBase is the test bin folder, so ACCWIN.exe and its dependencies load
                // from there.
                AppDomain domain = AppDomain.CreateDomain("ACCWIN", null, new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = config });
                try
                {
                    // Statics are per domain, so the settings folder and the current database's
                    // folder are passed in as data.
                    domain.SetData("settings", _settings);
                    domain.SetData("database", Path.GetDirectoryName(new DataObject().ServerName()));
                    // RunProgramClosed arms its timer first. ExecuteAssembly then runs the
                    // program's Main, which returns once the login is closed and leaves the domain
                    // with an entry assembly for frmSYS180.
                    domain.DoCallBack(RunProgramClosed);
                    domain.ExecuteAssembly(Path.Combine(bin, "ACCWIN.exe"));
                    domain.DoCallBack(CheckForUpdate);
                    string[] shown = (string[])domain.GetData("shown");

                    // In order: the database version label, the check's messages, the latest
                    // version, the message, the product name, the download button's visibility,
                    // the stored remote text, then AutoUpdate after choosing automatic and then
                    // manual.
                    Assert.Equal(new[] { "V" + program, "重整完成", "V99.0.0", "新版本已推出", "會計總帳 99 (64位元)", "True", server + "download", "true", "false" }, shown);
                }
                finally
                {
                    AppDomain.Unload(domain);
                    listener.Stop();
                }
            }
        }

        // In the program's domain, before its Main: the settings folder, and its login closed once shown.
        private static void RunProgramClosed()
        {
            // This domain has its own statics, so the settings path must be set again before Main
            // reads it.
            DataObject.SQLConfigPath = (string)AppDomain.CurrentDomain.GetData("settings");
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The first tick that finds a visible form closes the forms found then and stops
                // the timer, so later forms stay open.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    timer.Stop();
                    f.Close();
                }
            };
            timer.Start();
        }

        // In the program's domain: frmSYS180 as the menu opens it; its check, download address and
        // automatic-update choice.
        private static void CheckForUpdate()
        {
            AppDomain me = AppDomain.CurrentDomain;
            // AutoUpdate is kept in SQLConnection.config in the settings folder, read back below.
            string settings = Path.Combine((string)me.GetData("settings"), "SQLConnection.config");
            new DataObject().SetConnectionString((string)me.GetData("database"));
            List<string> shown = new List<string>();
            frmSYS180 form = new frmSYS180();
            form.Show();
            Application.DoEvents();
            shown.Add(Find<Label>(form, "lblDBVersion").Text);
            Button check = Find<Button>(form, "btnCheckUpdate");

            shown.AddRange(Answer(() =>
            {
                check.PerformClick();
                Stopwatch wait = Stopwatch.StartNew();
                // The check button stays disabled while the check runs; the loop pumps messages
                // until it is enabled again, for at most 20 seconds.
                while (!check.Enabled && wait.Elapsed < TimeSpan.FromSeconds(20))
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }));
            shown.Add(Find<Label>(form, "lblLastVersion").Text);
            shown.Add(Find<Label>(form, "lbMsg").Text);
            shown.Add(Find<TextBox>(form, "txProductName").Text);
            shown.Add(Find<Button>(form, "btnGoDownload").Visible.ToString());
            shown.Add(new SY180().RemoteRegText());

            // Each radio change stores the choice at once, so the file is read right after it,
            // giving true and then false.
            Find<RadioButton>(form, "rdoAutoCheck").Checked = true;
            shown.Add(RHTools.XmlControl.ReadConnectionString(settings, "AutoUpdate"));
            Find<RadioButton>(form, "rdoManual").Checked = true;
            shown.Add(RHTools.XmlControl.ReadConnectionString(settings, "AutoUpdate"));
            form.Close();
            me.SetData("shown", shown.ToArray());
        }
    }
}
