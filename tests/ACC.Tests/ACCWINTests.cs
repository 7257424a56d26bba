/*
 * Runs the ACCWIN executable end to end, each time in a new AppDomain. Run writes a report-version
 * config into a fresh temp folder and passes that folder and a scenario name to the new domain. It
 * then runs Play there, which queues scripted steps and starts a polling timer, and executes the
 * program's entry assembly, whose forms the timer drives until the program exits. Each line the
 * timer sees is added to a static list, and a copy is stored as the domain data "shown", which Run
 * reads back before unloading the domain. Static fields are per domain, so every run starts with
 * an empty list and queue.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ACCDAL.ProcessDAL;
using Infragistics.Win.UltraWinExplorerBar;
using UI.jalroNex.UIComponents;
using Xunit;
using DataObject = ACCDAL.ProcessDAL.DataObject;
using Timer = System.Windows.Forms.Timer;

namespace ACC.Tests
{
    /// <summary>
    /// 008 ACCWIN as its Program.Main joins it: the login dialog, then the main window. It runs in
    /// a domain of its own (the program's version is its entry assembly's) whose data folder is a
    /// new temp folder, so the login creates the database there as at a first start. A timer plays
    /// the user: it takes the scripted steps for the form on top, answers message boxes with their
    /// default button and closes any other dialog; everything shown is recorded.
    /// </summary>
    [Collection("ACC database")]
    public class ACCWINTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so each test gets its own settings folder,
        /// which Dispose removes afterwards.
        /// </summary>
        private readonly string _settings = Path.Combine(Path.GetTempPath(), "ACCWINTests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Only an IOException is swallowed, such as a file still held open; any other failure
            // of the recursive delete still fails the test.
            try { Directory.Delete(_settings, true); } catch (IOException) { }
        }

        private List<string> Run(string scenario)
        {
            // The test output folder is also the new domain's ApplicationBase, so ACCWIN.exe and
            // its dependencies resolve from here.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(_settings);
            // The default reports count as restored for this version (frmHLP130 is not in this tree).
            string version = AssemblyName.GetAssemblyName(Path.Combine(bin, "ACCWIN.exe")).Version.ToString(3);
            // The config must exist before the program starts, because Play points the program's
            // data layer at this folder.
            File.WriteAllText(Path.Combine(_settings, "SQLConnection.config"),
                "<configuration><connectionStrings><add name=\"ReportVersion\" connectionString=\"" + version + "\" /></connectionStrings></configuration>");
            // Passing null evidence gives the new domain the current domain's evidence.
            AppDomain domain = AppDomain.CreateDomain("ACCWIN", null, new AppDomainSetup { ApplicationBase = bin });
            try
            {
                // Both values must be set before DoCallBack, because Play reads them as soon as it
                // runs.
                domain.SetData("settings", _settings);
                domain.SetData("scenario", scenario);
                // Play runs inside the new domain on this thread, and its timer only ticks once
                // the program's message loop pumps. It must come before ExecuteAssembly, which
                // blocks until the program exits.
                domain.DoCallBack(Play);
                domain.ExecuteAssembly(Path.Combine(bin, "ACCWIN.exe"));
                // The cast never sees null, because Play stores an empty array before anything is
                // recorded.
                return ((string[])domain.GetData("shown")).ToList();
            }
            finally
            {
                // Unloading in finally frees the program's assemblies and statics even when the
                // run throws.
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void Login_RefusesEachRule_ThenAdminGetsTheSeedMenu_OpensScreens_AndExitsAfterTheBackupReminder()
        {
            // The admin scenario walks the login through several refusals before a successful
            // login.
            List<string> shown = Run("admin");

            // The first five lines are the refusals and the recorded remind label, in the order
            // the login steps produced them.
            Assert.Equal(new[]
            {
                "身份驗證失敗|使用者密碼錯誤!",
                "身份驗證失敗|使用者密碼錯誤!",
                "remind 生日",
                "身份驗證失敗|使用者已離職，無法登入!",
                "身份驗證失敗|使用者帳號錯誤!",
            }, shown.Take(5));
            // Split keeps only "menu KEY", so this checks the group order without the items.
            Assert.Equal(new[] { "menu ACCBAS", "menu ACCVOU", "menu ACCPRT", "menu ACCBIL", "menu ACCSYS" },
                shown.Where(s => s.StartsWith("menu")).Select(s => s.Split(':')[0]));
            Assert.Contains("menu ACCSYS: ACCSYS.frmSYS110,ACCSYS.frmSYS150,ACCSYS.frmSYS170,ACCSYS.frmSYS180", shown);
            // After frmSYS110 opens, the first bar click shows this message, because the closing
            // date is only set by a later step.
            Assert.Equal(new[]
            {
                "children frmSYS110",
                "訊息|請先至『會計科目維護作業』完成開帳作業!",
            }, shown.SkipWhile(s => !s.StartsWith("children")).Take(2));
            // 系統資訊 names frmSYS175Dlg, which no assembly holds: OpenForm shows CreateForm's own error.
            string missing = shown.SkipWhile(s => !s.StartsWith("children")).ElementAt(2);
            // Only the caption and the word "type" are checked, since the rest of the text comes
            // from CreateForm's error.
            Assert.StartsWith("Main|", missing);
            Assert.Contains("type", missing);
            // Once the closing date is set, the bar opens frmBIL100 as a second child. Closing the
            // main window with BackUpDate ten days old brings the backup reminder; its default
            // button opens frmSYS150, which the timer closes, and then the exit confirmation
            // follows.
            Assert.Equal(new[]
            {
                "children frmSYS110,frmBIL100",
                "備份提醒|您已經超出設定提醒天數未進行備份，是否進入備份畫面？",
                "dialog frmSYS150",
                "訊息|您確定要退出系統嗎?",
            }, shown.Skip(shown.Count - 4));
        }

        [Fact]
        public void GrantedUser_SeesOnlyTheGrantedProgram_AndIsRefusedAnother()
        {
            // u03 holds a grant for SYS110 only, so the menu lists that one item, and opening
            // frmBAS120 is refused, leaving no child window.
            List<string> shown = Run("user");

            Assert.Equal(new[]
            {
                "menu ACCSYS: ACCSYS.frmSYS110",
                "權限檢查|您無執行本程式的權限!",
                "children ",
                "訊息|您確定要退出系統嗎?",
            }, shown);
        }

        [Fact]
        public void ResetDatabase_BacksUpThenDeletesTheDatabase_AndTheLoginEnds()
        {
            List<string> shown = Run("reset");

            // This is the same path the reset step types into txtBackupPath.
            string backup = Path.Combine(_settings, "backup.HDB");
            Assert.Equal(new[]
            {
                "訊息|資料已備份完成，並成功寫入註解資料 !" + Environment.NewLine + "備份檔案存放於：" + backup,
                "訊息|請重新登入系統，並輸入您的授權進行產品啟動以建立新的資料庫",
            }, shown);
            Assert.True(File.Exists(backup));
            // The database file under the settings folder must be gone after the reset.
            Assert.False(File.Exists(Path.Combine(_settings, "QA4ED", "jalroNexAcc4.HDB")));
        }

        [Fact]
        public void Screens_FillTheTabArea_AndKeepTheirButtonsWithinIt()
        {
            // Both screens must open maximized, with the named button wholly inside the MDI client
            // area.
            List<string> shown = Run("screens");

            Assert.Contains("frmPRT150 Maximized butPrint inside", shown);
            Assert.Contains("frmVOU130 Maximized bnQuery0 inside", shown);
        }

        // ---- In the program's domain ----

        private static readonly List<string> shown = new List<string>();
        /// <summary>
        /// Each entry pairs a form name with an action. The timer runs the head entry only when the
        /// top form has that name, so steps run strictly in order, and a frmMain step waits until
        /// the login has closed.
        /// </summary>
        private static readonly Queue<KeyValuePair<string, Action<Form>>> steps = new Queue<KeyValuePair<string, Action<Form>>>();

        private static void Record(string text)
        {
            shown.Add(text);
            // A fresh array is stored after every record, so whenever the program ends, Run reads
            // the complete list.
            AppDomain.CurrentDomain.SetData("shown", shown.ToArray());
        }

        private static void Step(string form, Action<Form> action)
        {
            steps.Enqueue(new KeyValuePair<string, Action<Form>>(form, action));
        }

        private static void Play()
        {
            string settings = (string)AppDomain.CurrentDomain.GetData("settings");
            // The data layer is pointed at the temp folder before ExecuteAssembly, so the program
            // keeps its database and settings there.
            DataObject.SQLConfigPath = settings;
            // The empty array keeps Run's cast valid when nothing is shown.
            AppDomain.CurrentDomain.SetData("shown", new string[0]);
            switch ((string)AppDomain.CurrentDomain.GetData("scenario"))
            {
                case "admin":
                    // The users are inserted inside the first login step, once the login form is
                    // up, rather than before the program starts.
                    Step("frmLogin", f =>
                    {
                        // u01 carries a remind text and is active, while u02 is marked as quit;
                        // both get the password "pw" from AddUser.
                        AddUser("u01", "生日", false);
                        AddUser("u02", "", true);
                        Login(f, "", "9999");
                    });
                    Step("frmLogin", f => Login(f, "admin", "1234"));
                    Step("frmLogin", f => Login(f, "u01", "x"));
                    Step("frmLogin", f =>
                    {
                        // The remind label is read after the failed u01 attempt, before the next
                        // login.
                        Record("remind " + Find<Label>(f, "lbPwdRemind").Text);
                        Login(f, "u02", "pw");
                    });
                    Step("frmLogin", f => Login(f, "nobody", "pw"));
                    Step("frmLogin", f => Login(f, "admin", "9999"));
                    Step("frmMain", f =>
                    {
                        RecordMenu(f);
                        // The menu bar is a private field read by reflection; its group is
                        // selected first, so the item's button can be found by its key.
                        UltraExplorerBar menu = Field<UltraExplorerBar>(f, "uExBar");
                        menu.SelectedGroup = menu.Groups["ACCSYS"];
                        Find<Button>(menu, "ACCSYS.frmSYS110").PerformClick();
                    });
                    Step("frmMain", f =>
                    {
                        RecordChildren(f);
                        ClickBar(f, "應收票據");
                    });
                    Step("frmMain", f => ClickBar(f, "系統資訊"));
                    Step("frmMain", f =>
                    {
                        // Setting the closing date makes the next bar click open the screen
                        // instead of showing the message.
                        Execute("UPDATE SetParameter SET ParValue = '2023/12/31' WHERE ParName = 'accCloseDateGAAP'");
                        ClickBar(f, "應收票據");
                    });
                    Step("frmMain", f =>
                    {
                        RecordChildren(f);
                        // BackUpDate is set ten days back, for example today minus 10 in
                        // yyyy/MM/dd, so closing the main window brings the backup reminder.
                        Execute("UPDATE SetParameter SET ParValue = '" + DateTime.Today.AddDays(-10).ToString("yyyy/MM/dd") + "' WHERE ParName = 'BackUpDate'");
                        f.Close();
                    });
                    break;
                case "user":
                    Step("frmLogin", f =>
                    {
                        AddUser("u03", "", false);
                        // The single grant row, with Running = 1, covers SYS110 only.
                        Execute("INSERT INTO UserAuthority (UserID, ProgramID, Running) VALUES ('u03', 'SYS110', 1)");
                        Login(f, "u03", "pw");
                    });
                    Step("frmMain", f =>
                    {
                        RecordMenu(f);
                        ((ACCBase.MDIFormBase)f).OpenForm("ACCBAS.frmBAS120", "ACCBAS");
                    });
                    Step("frmMain", f =>
                    {
                        RecordChildren(f);
                        f.Close();
                    });
                    break;
                case "screens":
                    Step("frmLogin", f => Login(f, "admin", "9999"));
                    Step("frmMain", f => ((ACCBase.MDIFormBase)f).OpenForm("ACCPRT.frmPRT150", "ACCPRT"));
                    Step("frmMain", f =>
                    {
                        RecordButton(f, "butPrint");
                        // The closing date is set before frmVOU130 opens, as in the admin
                        // scenario's second bar click.
                        Execute("UPDATE SetParameter SET ParValue = '2023/12/31' WHERE ParName = 'accCloseDateGAAP'");
                        ((ACCBase.MDIFormBase)f).OpenForm("ACCVOU.frmVOU130", "ACCVOU");
                    });
                    Step("frmMain", f =>
                    {
                        RecordButton(f, "bnQuery0");
                        f.Close();
                    });
                    break;
                case "reset":
                    // The reset starts from the login form's button and then passes through the
                    // reset dialog and the password dialog.
                    Step("frmLogin", f => Find<Button>(f, "btnResetDB").PerformClick());
                    Step("frmResetDB", f =>
                    {
                        Find<TextBox>(f, "txtBackupPath").Text = Path.Combine(settings, "backup.HDB");
                        f.AcceptButton.PerformClick();
                    });
                    // The password dialog is accepted as it stands.
                    Step("frmDbPassword", f => f.AcceptButton.PerformClick());
                    break;
            }

            // busy prevents a second BeginInvoke from being queued while one is still pending.
            bool busy = false;
            int ticks = 0;
            // At 100 ms a tick, the limit of 1200 ticks gives a run about 120 seconds.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (++ticks > 1200)
                {
                    timer.Stop();
                    Record("timeout");
                    // The forms are copied to a list first, because closing a form changes
                    // OpenForms. Closing them all lets ExecuteAssembly return.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        f.Enabled = true;
                        f.Close();
                    }
                    return;
                }
                // Wait dialogs run on threads of their own and close by themselves.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && f.Name != "frmWait2" && f.Name != "WaitForResponse")
                    ?? Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "frmMain");
                // BeginInvoke needs a window handle, so a form that is still being created is
                // skipped until a later tick.
                if (busy || top == null || !top.IsHandleCreated)
                    return;
                busy = true;
                // busy is cleared first, because a step may open a modal dialog. The timer keeps
                // ticking in that dialog's message loop, and it must be free to handle the dialog.
                top.BeginInvoke(new Action(() =>
                {
                    busy = false;
                    // A form whose exact type is Form is treated as a message box: its caption and
                    // label texts are recorded, and its default button answers it.
                    if (top.GetType() == typeof(Form))
                    {
                        Record(top.Text + "|" + Texts(top));
                        top.AcceptButton.PerformClick();
                    }
                    else if (steps.Count > 0 && steps.Peek().Key == top.Name)
                    {
                        // The step is dequeued before it runs, so a modal dialog opened by the
                        // step cannot run the same step again.
                        steps.Dequeue().Value(top);
                    }
                    else if (top.Modal && top.Name != "frmLogin")
                    {
                        // Any other modal dialog without a matching step is recorded and closed.
                        // The login form and frmMain are left waiting for their steps.
                        Record("dialog " + top.Name);
                        top.Close();
                    }
                }));
            };
            timer.Start();
        }

        private static void Execute(string sql, params object[] values)
        {
            // A separate connection is opened from DataObject's connection string, outside the
            // program's own data calls.
            using (SQLiteConnection conn = new SQLiteConnection(new DataObject().ConnectionString))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                // Values bind in order as @p0, @p1 and so on, matching the placeholders in the
                // SQL.
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        private static void AddUser(string id, string remind, bool quit)
        {
            // @p0 fills both UserID and UserName, and the password is the hash of "pw", so every
            // added user logs in with "pw" and is not an admin.
            Execute("INSERT INTO AccUsers (UserID, UserName, PasswordCode, Remind, isQuit, IsAdmin, LoginName) VALUES (@p0, @p0, @p1, @p2, @p3, 0, '')",
                id, Crypto.GetHashValue("pw"), remind, quit);
        }

        private static void Login(Form login, string user, string password)
        {
            Find<TextBox>(login, "txUserID").Text = user;
            Find<TextBox>(login, "txPasswordCode").Text = password;
            Find<Button>(login, "butlogin").PerformClick();
        }

        private static void RecordMenu(Form main)
        {
            // Each group gives one line shaped "menu KEY: item1,item2".
            foreach (UltraExplorerBarGroup group in Field<UltraExplorerBar>(main, "uExBar").Groups)
                Record("menu " + group.Key + ": " + string.Join(",", group.Items.Select(i => i.Key)));
        }

        private static void RecordChildren(Form main)
        {
            // With no open child, the join is empty, which leaves "children " with a trailing
            // space.
            Record("children " + string.Join(",", main.MdiChildren.Select(c => c.Name)));
        }

        /// <summary>How the active child shows, and whether the named button lies within the tab area.</summary>
        private static void RecordButton(Form main, string name)
        {
            Form child = main.ActiveMdiChild;
            // Single throws unless the main window holds exactly one MdiClient.
            Control area = main.Controls.OfType<MdiClient>().Single(), button = Find<Control>(child, name);
            // Both rectangles are in screen coordinates, and Contains is true only when the button
            // lies wholly within the area.
            bool inside = area.RectangleToScreen(area.ClientRectangle).Contains(button.RectangleToScreen(button.ClientRectangle));
            Record(child.Name + " " + child.WindowState + " " + name + (inside ? " inside" : " outside"));
        }

        /// <summary>A left click on the bottom bar's item with this key, where the bar drew it.</summary>
        private static void ClickBar(Form main, string key)
        {
            IFCowBar bar = Field<IFCowBar>(main, "IfCowBar1");
            // Refresh runs before the item's bounds are read, so they match where the bar drew it.
            bar.Refresh();
            CowBarItem item = bar.Items.Single(i => i.Key == key);
            // The protected OnMouseClick is invoked at the item's centre; for example, Left 100
            // and Width 40 give x = 120.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bar,
                new object[] { new MouseEventArgs(MouseButtons.Left, 1, item.Left + item.Width / 2, item.Top + item.Height / 2, 0) });
        }

        private static T Field<T>(Form form, string name)
        {
            // A missing field makes GetField return null, and the call then throws
            // NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // The search covers all descendants, and First throws when no control has that name.
            return (T)parent.Controls.Find(name, true).First();
        }

        private static string Texts(Control parent)
        {
            // Label texts are joined depth-first, each parent's label before its children's, with
            // no separator.
            return string.Concat(parent.Controls.Cast<Control>().Select(c => (c is Label ? c.Text : "") + Texts(c)));
        }
    }
}
