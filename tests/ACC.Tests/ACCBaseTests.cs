/*
 * Tests the shared base forms of the accounting program against a throwaway SQLite database. The
 * constructor builds that database in a temp folder and points DataObject at it. Dispose restores
 * the static restart flag and licence, then deletes the folder. Modal message boxes are answered
 * by a WinForms timer that ticks while the form under test runs its own message loop, and
 * AnswerMessages gathers their label texts for the asserts. Dialogs are driven through their
 * controls by name with Find, and one non-public FormBase method is reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ACCBase;
using ACCBase.popupForm;
using ACCDAL.ProcessDAL;
using DorneVex.ACC.Components;
using iFreelancerWinTools;
using Xunit;
using DataObject = ACCDAL.ProcessDAL.DataObject;

namespace ACC.Tests
{
    /// <summary>
    /// 014 base forms as the program uses them, on a fresh SQLite database with the parameter and
    /// department rows they read. The database path, NeedRestart and RegInfo are static, so these
    /// share the database collection.
    /// frmBase's tools and their states are tested on the bank accounts screen (ACCBASTests), its
    /// trial record limit on the receivables screen (ACCBILTests).
    /// </summary>
    [Collection("ACC database")]
    public class ACCBaseTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps runs from sharing a folder; xUnit builds one instance per
        /// test, so each test gets its own database here.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ACCBaseTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before any test changes the static licence, so Dispose can put it back for the
        /// next test in the collection.
        /// </summary>
        private readonly DorneVexReg _regInfo = DataObject.RegInfo;

        public ACCBaseTests()
        {
            Directory.CreateDirectory(_folder);
            // Pooling=False keeps no pooled handle on the file after the using block, so the
            // folder can be deleted later.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(_folder, "jalroNexAcc4.HDB") + ";Version=3;Pooling=False;"))
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                conn.Open();
                // Only the tables the base forms read are created. SetParameter holds the
                // AccountingStandard, SysDecime and accMon rows, and Department and AccUsers hold
                // the rows the selection dialog tests search and pick from.
                cmd.CommandText = "CREATE TABLE SetParameter(ParName TEXT, ParValue TEXT);"
                    + "INSERT INTO SetParameter VALUES('AccountingStandard','0'),('SysDecime','2'),('accMon','01');"
                    + "CREATE TABLE Department(DepNo TEXT, DepName TEXT);"
                    + "INSERT INTO Department VALUES('001','管理部'),('002','業務部'),('003','財務部');"
                    + "CREATE TABLE AccUsers(UserID TEXT, UserName TEXT);"
                    + "INSERT INTO AccUsers VALUES('admin','系統管理者'),('u01','會計一');";
                cmd.ExecuteNonQuery();
            }
            // The connection string is set from the folder, not the file, so the database above
            // must carry the name jalroNexAcc4.HDB inside it.
            new DataObject().SetConnectionString(_folder);
        }

        public void Dispose()
        {
            // NeedRestart and RegInfo are static and the report-screen test changes both;
            // restoring them keeps later tests in the collection from inheriting a pending restart
            // or an expired licence.
            DataObject.NeedRestart = false;
            DataObject.SetRegInfo(_regInfo);
            // A file still held open makes Delete throw IOException; a leftover temp folder is
            // tolerated rather than failing the test.
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Runs show while a timer answers every message box (IFMessage) with its default button;
        /// returns the messages' texts.
        /// </summary>
        private static List<string> AnswerMessages(Action show)
        {
            List<string> texts = new List<string>();
            // A System.Windows.Forms.Timer ticks on the UI thread, and a modal loop keeps pumping
            // messages, so the tick runs while show() is blocked inside ShowDialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Message boxes are told apart as plain Form instances, not subclasses, that have
                // an AcceptButton. ToList snapshots OpenForms because clicking closes the box and
                // would change the collection mid-enumeration.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == typeof(Form) && f.AcceptButton != null).ToList())
                {
                    texts.Add(FindLabels(box));
                    ((Button)box.AcceptButton).PerformClick();
                }
            };
            timer.Start();
            // The timer is disposed even when show throws, so it cannot go on clicking boxes
            // during later tests.
            try { show(); } finally { timer.Dispose(); }
            return texts;
        }

        private static string FindLabels(Control parent)
        {
            // Walks every nested control depth-first, concatenating each Label's text in control
            // order with no separator; other controls add only their children's text.
            return string.Concat(parent.Controls.Cast<Control>().Select(c => (c is Label ? c.Text : "") + FindLabels(c)));
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            // Single throws unless exactly one control of that name exists at any depth, so a
            // renamed or duplicated control fails the test at once.
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void MaintenanceScreen_WithNoDataEnablesOnlyExit_AndExitClosesIt()
        {
            frmBase form = new frmBase();
            form.Show();
            Application.DoEvents();
            // The docking area's first child is the ToolStrip showing ulToolbar's tools. Each key
            // is checked both on the tool's SharedProps and on the strip item, so the tool state
            // and the visible button must agree.
            ToolStrip toolbar = (ToolStrip)form.Controls["_frmBase_Toolbars_Dock_Area_Top"].Controls[0];

            foreach (string key in new[] { "Search", "Refresh", "MoveFirst", "MovePrevious", "MoveNext", "MoveLast", "AddNew", "Edit", "Delete", "Void", "Cancel", "Save", "Print" })
            {
                Assert.False(form.ulToolbar.Tools[key].SharedProps.Enabled, key);
                Assert.False(toolbar.Items[key].Enabled, key);
            }
            // Tools can also be indexed by ButtonType cast to short; this checks that the Exit
            // value maps to the Exit key.
            Assert.Equal("Exit", form.ulToolbar.Tools[(short)ButtonType.Exit].Key);
            Assert.True(toolbar.Items["Exit"].Enabled);

            // Clicking Exit queues the close; DoEvents lets it run before IsDisposed is read.
            toolbar.Items["Exit"].PerformClick();
            Application.DoEvents();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void QueryAndPrintDialogs_RaiseTheirOkEventOncePerClick()
        {
            Query query = new Query();
            Print print = new Print();
            int queried = 0, printed = 0;
            // Each OK button must raise its event exactly once per click, so a count of 2 would
            // show a doubled subscription.
            query.QueryOK_Click += (s, e) => queried++;
            print.PrintOK_Click += (s, e) => printed++;
            query.Show();
            print.Show();

            Find<Button>(query, "butOK").PerformClick();
            Find<Button>(print, "butOK").PerformClick();

            Assert.Equal(1, queried);
            Assert.Equal(1, printed);
            // The query dialog's Cancel closes through the button's DialogResult property rather
            // than an event handler.
            Assert.Equal(DialogResult.Cancel, Find<Button>(query, "butCancel").DialogResult);
            query.Dispose();
            print.Dispose();
        }

        [Fact]
        public void SelectDataDialog_ReturnsTheDepartmentSearchedAndPicked()
        {
            // With BegDepNo the dialog lists Department, as the DepNo and DepName asserted below
            // show.
            frmSelectData select = new frmSelectData("BegDepNo") { OriDataID = "" };
            // The tick waits for the modal dialog to become visible and stops the timer so it acts
            // once. It then types a partial name, searches, selects the first row and presses OK,
            // all from inside ShowDialog's loop.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (!select.Visible)
                    return;
                timer.Stop();
                // Of the three seeded departments only 業務部 contains 業務, so the search leaves the
                // one row asserted below.
                Find<TextBox>(select, "txtName").Text = "業務";
                Find<Button>(select, "bnSearch").PerformClick();
                select.DataGrid1.ClearSelection();
                select.DataGrid1.Rows[0].Selected = true;
                Find<Button>(select, "bnOK").PerformClick();
            };
            timer.Start();

            // Blocks until bnOK closes the dialog; the timer is disposed only after ShowDialog
            // returns.
            DialogResult result = select.ShowDialog();
            timer.Dispose();

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(1, select.DataGrid1.Rows.Count);
            Assert.Equal("002", select.DataID);
            Assert.Equal("業務部", select.DataName);
        }

        [Fact]
        public void SelectDataDialog_SearchesTheUsersByName()
        {
            // With BegUserID the dialog lists AccUsers. Of the two seeded users only u01's name
            // contains 會計, so one row remains and its ID is returned.
            frmSelectData select = new frmSelectData("BegUserID", false, 0, false) { OriDataID = "" };
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (!select.Visible)
                    return;
                timer.Stop();
                Find<TextBox>(select, "txtName").Text = "會計";
                Find<Button>(select, "bnSearch").PerformClick();
                select.DataGrid1.ClearSelection();
                select.DataGrid1.Rows[0].Selected = true;
                Find<Button>(select, "bnOK").PerformClick();
            };
            timer.Start();

            DialogResult result = select.ShowDialog();
            timer.Dispose();

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(1, select.DataGrid1.Rows.Count);
            Assert.Equal("u01", select.DataID);
        }

        [Fact]
        public void ReportScreen_ClosesWhileARestartIsPendingOrTheLicencePeriodHasEnded()
        {
            // SetIsTrail gives each licence an end that the expected message shows as
            // year/month/day. The end lies in the past, so both the trial and the education
            // licence have run out.
            DorneVexReg trial = new DorneVexReg(DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Trial) { PrdouctVersionStr = "L" };
            trial.SetIsTrail(240101);
            DorneVexReg education = new DorneVexReg(2);
            education.SetIsTrail(240101);
            // Four cases: an expired trial, an expired education licence, a standard licence with
            // a restart pending, and a standard licence with nothing pending, which must open with
            // no message.
            var cases = new[]
            {
                (reg: trial, restart: false, message: "體驗版授權已於 2024/01/01 到期"),
                (reg: education, restart: false, message: "教育版授權已於 2024/01/01 到期"),
                (reg: new DorneVexReg(DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Standard), restart: true, message: "請先重新啟動"),
                (reg: new DorneVexReg(DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Standard), restart: false, message: (string)null),
            };
            foreach (var c in cases)
            {
                DataObject.SetRegInfo(c.reg);
                DataObject.NeedRestart = c.restart;
                ReportFormBase report = new ReportFormBase();
                bool shown = false, closedOnLoad = false;
                // As the print dialogs open it: modal. A screen still open once shown is closed here.
                report.FormClosed += (s, e) => closedOnLoad |= !shown;
                // Shown fires only if the form survives loading, and closing it through
                // BeginInvoke lets ShowDialog return. A form that closes itself during Load raises
                // FormClosed before shown is set, which closedOnLoad records.
                report.Shown += (s, e) => { shown = true; report.BeginInvoke(new Action(report.Close)); };

                // ShowDialog pumps messages, so the helper's timer can answer the warning the form
                // raises before closing itself.
                List<string> messages = AnswerMessages(() => report.ShowDialog());

                if (c.message == null)
                {
                    Assert.Empty(messages);
                    Assert.False(closedOnLoad);
                }
                else
                {
                    // Assert.Single fails on zero or two messages; the one message must contain
                    // the expected text.
                    Assert.Contains(c.message, Assert.Single(messages));
                    Assert.True(closedOnLoad);
                }
            }
        }

        [Fact]
        public void StandardPeriod_IsEmptyForARangeCrossingASwitchOfStandard()
        {
            // An ACCDALTests instance points the connection at a fresh database with the shipped
            // schema, which has CloseAccountLog; leaving the using disposes it.
            using (new ACCDALTests())
            {
                // GAAP (the seeded standard) since January 2024; EAS before.
                new ACCDAL.Utility().CreateUpdateParValue("accMon", "1");
                // A close-account log row for the standard-switch event with DoneAccYear 2024
                // marks where the standard changed. CheckStandardPeriod is expected to split
                // ranges at that point.
                using (SQLiteConnection conn = new SQLiteConnection(new DataObject().ConnectionString))
                using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO CloseAccountLog (Event, StartYear, AccYear, CloseDate, DoneAccYear, DoneCloseDate, Time, LogUser, Note) VALUES (@Event, '2023', '2023', '2023/12/31', @Year, '2023/12/31', '2024/01/02', 'admin', @Note)", conn))
                {
                    cmd.Parameters.AddWithValue("@Event", "進行切換會計準則");
                    cmd.Parameters.AddWithValue("@Year", "2024");
                    cmd.Parameters.AddWithValue("@Note", "EAS轉換GAAP");
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                ACCPRT.frmPRT120 screen = new ACCPRT.frmPRT120();
                // CheckStandardPeriod is non-public on FormBase. It is fetched by its exact
                // (DateTime, DateTime) signature so no other overload is picked, and frmPRT120
                // serves only as an instance to call it on.
                MethodInfo check = typeof(FormBase).GetMethod("CheckStandardPeriod", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(DateTime), typeof(DateTime) }, null);
                Func<DateTime, DateTime, object> period = (beg, end) => check.Invoke(screen, new object[] { beg, end });

                // A range wholly before the switch gives EAS and one wholly after gives GAAP. A
                // range spanning the switch gives an empty string, so callers get "" for a mixed
                // period.
                Assert.Equal("EAS", period(new DateTime(2023, 3, 1), new DateTime(2023, 12, 31)));
                Assert.Equal("GAAP", period(new DateTime(2024, 1, 1), new DateTime(2024, 3, 31)));
                Assert.Equal("", period(new DateTime(2023, 12, 1), new DateTime(2024, 1, 31)));
                screen.Dispose();
            }
        }

        [Fact]
        public void DatePicker_ShowsTheRocDateOrTheTimeByMode()
        {
            TWDateTimePicker picker = new TWDateTimePicker { Value = new DateTime(2024, 11, 19, 8, 5, 9) };
            // Date mode shows the ROC date: the Gregorian year less 1911, so 2024 gives 113, with
            // month and day zero-padded.
            Assert.Equal("113/11/19", picker.ShowText);

            picker.ShowMode = TWDateTimePicker.enumShowMode.Time;
            // Time mode shows a 24-hour, zero-padded time with seconds; TimeShort drops the
            // seconds.
            Assert.Equal("08:05:09", picker.ShowText);

            picker.ShowMode = TWDateTimePicker.enumShowMode.TimeShort;
            Assert.Equal("08:05", picker.ShowText);

            // The mode is switched back before the new value is set, so the date format must come
            // back; 2011 less 1911 gives 100.
            picker.ShowMode = TWDateTimePicker.enumShowMode.Date;
            picker.Value = new DateTime(2011, 1, 2);
            Assert.Equal("100/01/02", picker.ShowText);
        }
    }
}
