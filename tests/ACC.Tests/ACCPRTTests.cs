/*
 * Drives ACCPRT's report screens the way a user would and checks two things: the grid each query
 * fills, and the StiReport each print hands to ReportForm. The ACCDALTests field builds the
 * database, and Dispose removes it after closing every form that Open registered. The constructor
 * sets the admin principal and a GAAP closing date, then saves four vouchers whose IDs go to
 * _vouchers in saving order. Click runs a WinForms timer that answers dialogs while a button's
 * handler blocks, and Print builds on it to capture the report. Query and Execute reach the SQLite
 * file directly, to seed rows the screens cannot add and to read saved rows back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using ACCBase;
using ACCDAL;
using ACCPRT;
using ACCPub.VOU;
using iFreelancerWinTools;
using Stimulsoft.Report;
using Xunit;
using DataObject = ACCDAL.ProcessDAL.DataObject;
using Timer = System.Windows.Forms.Timer;

namespace ACC.Tests
{
    /// <summary>
    /// 009 ACCPRT's report screens on the fresh database of ACCDALTests' set-up, with its seeded
    /// accounts and four vouchers saved through ACCPub's VOU100:
    /// three in March 2024 (capital 1000, a sale of 800, wages of 300) and a sale of 50 in May.
    /// Queries fill the screens' grids; printing opens ReportForm, whose report is read from the
    /// viewer stand-in.
    /// </summary>
    [Collection("ACC database")]
    public class ACCPRTTests : IDisposable
    {
        /// <summary>
        /// Created as a field initializer, so the database and its seed exist before the
        /// constructor saves any voucher through VOU100.
        /// </summary>
        private readonly ACCDALTests _database = new ACCDALTests();
        /// <summary>
        /// Voucher IDs in the order AddVoucher saved them; the journal test takes the first three
        /// as the March vouchers.
        /// </summary>
        private readonly List<string> _vouchers = new List<string>();
        /// <summary>
        /// Every form Open has shown; Dispose disposes each one, whether or not the test already
        /// closed it.
        /// </summary>
        private readonly List<Form> _opened = new List<Form>();

        public ACCPRTTests()
        {
            // Runs before any voucher is saved, so VOU100 works under the admin principal that
            // AddVoucher also writes as SysUser.
            new ACCDAL.ProcessDAL.WinAppHelper().SetPrincipal("admin");
            Utility utility = new Utility();
            // Closing date at the end of 2023, so every seeded 2024 voucher falls after it;
            // BalanceSheet_BeforeAnyClosing_ShowsTheBalances clears it again.
            utility.CreateUpdateParValue("accCloseDateGAAP", "2023/12/31");
            // Each call debits the first account and credits the second, so cash on 1111 ends
            // March at 1000 + 800 - 300 = 1500, the figure the balance sheet test checks.
            AddVoucher("2024/03/15", "1111", "3351", 1000);
            AddVoucher("2024/03/20", "1111", "4111", 800);
            AddVoucher("2024/03/25", "6251", "1111", 300);
            AddVoucher("2024/05/10", "1111", "4111", 50);
        }

        public void Dispose()
        {
            // Forms are disposed before the database is torn down.
            foreach (Form form in _opened)
                form.Dispose();
            _database.Dispose();
        }

        /// <summary>
        /// Opens a fresh connection on the data layer's own connection string, so rows written by
        /// the screens are visible; the adapter opens and closes that connection itself during
        /// Fill.
        /// </summary>
        private static DataTable Query(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection(new DataObject().ConnectionString))
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(sql, conn))
            {
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        private static void Execute(string sql)
        {
            // A statement that returns no rows still runs through Fill, and the empty table it
            // yields is dropped.
            Query(sql);
        }

        /// <summary>A transfer voucher (type 3) debiting one account and crediting another.</summary>
        private void AddVoucher(string date, string debit, string credit, decimal amount)
        {
            // AddID is given the voucher date, and its result is the ID shared by the master row
            // and both detail rows.
            VOU100 vou = VOU100.GetProfile();
            string id = vou.AddID(date);
            DataSet ds = new DataSet();
            DataTable master = ds.Tables.Add("VOU100Master");
            // The master columns VOU100 reads; values below are passed positionally in this same
            // order.
            foreach (string c in new[] { "VoucherID", "VoucherDate", "VoucherType", "Status", "SysUser", "SysDate", "Amount", "Notes", "Source", "VouCount", "CurrName", "ExcRate" })
                master.Columns.Add(c);
            // Type 3 with status 1, and VouCount 2 for the two detail lines; Amount is one side's
            // total, since debit and credit are equal.
            master.Rows.Add(id, date, "3", "1", "admin", date, amount, "", "", 2, "NTD", 1);
            DataTable detail = ds.Tables.Add("VOU100Detail");
            foreach (string c in new[] { "VoucherID", "SEQ", "ItemID", "DepNo", "Notes", "DAmount", "CAmount", "CurrDAmount", "CurrCAmount" })
                detail.Columns.Add(c);
            detail.Rows.Add(id, 1, debit, "001", "", amount, 0, amount, 0);
            detail.Rows.Add(id, 2, credit, "001", "", 0, amount, 0, amount);
            // A refused save fails the fixture with VOU100's message, instead of leaving the seed
            // one voucher short.
            Assert.True(vou.RunAddData(ds), vou.GetMessage(true));
            _vouchers.Add(id);
        }

        /// <summary>
        /// Searches the whole control tree by name and takes the first match; a missing name throws
        /// from First, and a control of another type throws from the cast.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        private static string Texts(Control parent)
        {
            // Joins, depth first and with no separator, the text of every Label under parent;
            // Click uses it to record what a plain dialog says.
            return string.Concat(parent.Controls.Cast<Control>().Select(c => (c is Label ? c.Text : "") + Texts(c)));
        }

        private T Open<T>() where T : Form, new()
        {
            // Show rather than ShowDialog keeps control with the test; DoEvents lets Load and the
            // first layout run before any control is touched.
            T form = new T();
            _opened.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Clicks a button while a timer plays the user: a message box is answered with its default
        /// button and its text kept; any other modal screen goes to step, which closes it (a step
        /// that fails closes it too, and its error is thrown when the click returns).
        /// </summary>
        private static List<string> Click(Control form, string button, Action<Form> step = null)
        {
            List<string> messages = new List<string>();
            Exception failed = null;
            bool busy = false;
            // A WinForms timer ticks through this thread's message loop, so it fires only while
            // something pumps messages, which the modal loop of a dialog opened by the click does.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The last visible modal form in OpenForms is taken as the one now on top.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                // busy stops a second tick from queueing work for the same dialog before the first
                // has run, and a form without a handle cannot take BeginInvoke.
                if (busy || top == null || !top.IsHandleCreated)
                    return;
                busy = true;
                // BeginInvoke defers the answer until after the tick, running it inside the
                // dialog's own message loop.
                top.BeginInvoke(new Action(() =>
                {
                    busy = false;
                    // Only an exact Form counts as a message box: its labels are kept and its
                    // AcceptButton pressed. Any subclass goes to step; when no step was given,
                    // that call throws inside the try, so the screen is closed and the click then
                    // fails.
                    if (top.GetType() == typeof(Form))
                    {
                        messages.Add(Texts(top));
                        ((Button)top.AcceptButton).PerformClick();
                    }
                    else
                    {
                        try { step(top); }
                        catch (Exception ex) { failed = ex; top.Close(); }
                    }
                }));
            };
            timer.Start();
            // PerformClick returns only after every dialog it opened has closed, and the timer is
            // disposed even when the click throws.
            try { Find<Button>(form, button).PerformClick(); } finally { timer.Dispose(); }
            // An error raised by step surfaces here, after the modal loop has ended and back on
            // the test's own call.
            if (failed != null)
                throw failed;
            return messages;
        }

        /// <summary>Prints from the screen and returns the report ReportForm handed to the viewer.</summary>
        private static StiReport Print(Form form)
        {
            // Assigned inside the step, which runs while Print is still waiting in Click.
            StiReport report = null;
            // No message box may appear; the one modal screen expected is ReportForm, whose SRV
            // viewer holds the report.
            Assert.Empty(Click(form, "butPrint", top =>
            {
                report = ((ReportForm)top).SRV.Report;
                top.Close();
            }));
            // Null here means ReportForm never opened during the click.
            Assert.NotNull(report);
            return report;
        }

        private static string[] Rows(DataTable table, params string[] columns)
        {
            // Values of type decimal, double or long print with no decimals, so 800.0 becomes 800;
            // anything else prints through ToString, and the columns of a row are joined by single
            // spaces, as in "4111 800".
            return table.Rows.Cast<DataRow>().Select(r => string.Join(" ", columns.Select(c => r[c] is decimal || r[c] is double || r[c] is long ? Convert.ToDecimal(r[c]).ToString("0") : r[c].ToString()))).ToArray();
        }

        private static DataTable Grid(Form form)
        {
            DataGridView grid = Find<DataGridView>(form, "DataGrid1");
            // The grid is bound to a DataSet plus a DataMember, so the rows are read from that
            // table rather than from the grid's own rows.
            return ((DataSet)grid.DataSource).Tables[grid.DataMember];
        }

        [Fact]
        public void Journal_ListsTheVouchersOfTheRange_AndPrintsThemWithItsVariables()
        {
            frmPRT100 form = Open<frmPRT100>();
            Find<TWDateTimePicker>(form, "TwBegDate").Value = new DateTime(2024, 3, 1);
            Find<TWDateTimePicker>(form, "TwEndDate").Value = new DateTime(2024, 3, 31);
            Assert.Empty(Click(form, "butQuery"));
            // The grid holds voucher lines, several per voucher; Distinct reduces them to IDs in
            // grid order, and these must be the three March vouchers in saving order, with May's
            // left out.
            string[] listed = Grid(form).Rows.Cast<DataRow>().Select(r => r["VoucherID"].ToString()).Distinct().ToArray();
            Assert.Equal(_vouchers.Take(3), listed);

            StiReport report = Print(form);
            Assert.EndsWith("PRT100.mrt", report.ReportFile);
            Assert.True(report.IsRendered);
            // BegDate reaches the report as the picked start date, formatted yyyy/MM/dd.
            Assert.Equal("2024/03/01", report.Dictionary.Variables["BegDate"].Value);
            Assert.Equal("GAAP", report.Dictionary.Variables["Accstandardforreport"].Value);
            // IsShowSortForm is seeded "1".
            Assert.Equal("true", report.Dictionary.Variables["ShowSortForm"].Value);
            // The single DataSet registered with the report carries the same vouchers as the grid,
            // in table ACCJournalPrint.
            Assert.Equal(listed, report.RegisteredData.Single().Tables["ACCJournalPrint"].Rows.Cast<DataRow>().Select(r => r["VoucherID"].ToString()).Distinct());
        }

        [Fact]
        public void IncomeStatement_ShowsTheMonthsRevenueAndExpense_OneOrTwoPeriods()
        {
            frmPRT150 form = Open<frmPRT150>();
            Find<TWDateTimePicker>(form, "TwBegDate").Value = new DateTime(2024, 3, 1);
            Find<TWDateTimePicker>(form, "TwEndDate").Value = new DateTime(2024, 3, 31);
            Assert.Empty(Click(form, "butQuery"));
            // Revenue is positive and expense negative in CurAMT1: the 800 sale on 4111, and the
            // 300 wages on 6251 as -300.
            Assert.Equal(new[] { "4111 800", "6251 -300" }, Rows(Grid(form), "ItemID", "CurAMT1"));
            StiReport report = Print(form);
            Assert.EndsWith("PRT150.mrt", report.ReportFile);
            // Tables[0] of the printed data repeats the grid's rows.
            Assert.Equal(new[] { "4111 800", "6251 -300" }, Rows(report.RegisteredData.Single().Tables[0], "ItemID", "CurAMT1"));

            // Two periods: picking May for the second snaps the first to April.
            Find<RadioButton>(form, "rdoperiod2").Checked = true;
            // April holds no vouchers, so 4111 shows 0 for period one and May's 50 for period two;
            // 6251 has no amount in either period and is not listed.
            Find<TWDateTimePicker>(form, "TwBegDate2").Value = new DateTime(2024, 5, 10);
            Assert.Empty(Click(form, "butQuery"));
            Assert.Equal(new[] { "4111 0 50" }, Rows(Grid(form), "ItemID", "CurAMT1", "CurAMT2"));
            report = Print(form);
            // Comparing two periods switches the report to a layout file of its own.
            Assert.EndsWith("PRT150_TwoPeriod.mrt", report.ReportFile);
            // BegDate2 is the first of the month that was picked, not the 10th that was typed.
            Assert.Equal("2024/05/01", report.Dictionary.Variables["BegDate2"].Value);
        }

        [Fact]
        public void IncomeStatement_CountsAnItemPostedForEqualAmountsUnderTwoDepartments()
        {
            // March's sale of 800 again, under department 002.
            Execute("INSERT INTO Department(DepNo,DepName) VALUES('002','分公司')");
            // A voucher added by hand on March 28 posts the same 800 under department 002, so two
            // lines of equal amount differ only in department.
            Execute("INSERT INTO AccVoucherGAAP(VoucherID,VoucherDate,VoucherType,IsVoid) VALUES('1130328000001','2024-03-28 00:00:00','3',0)");
            Execute("INSERT INTO AccVoucherDetailGAAP(VoucherID,SEQ,ItemID,DepNo,DAmount,CAmount) VALUES('1130328000001',1,'1111','002',800,0),('1130328000001',2,'4111','002',0,800)");
            ACCDAL.PRT.PRT150 report = new ACCDAL.PRT.PRT150 { BegNo = "", EndNo = "", BegDate = "2024/03/01", EndDate = "2024/03/31", BegDate2 = "2024/05/01", EndDate2 = "2024/05/31", PeriodCompare = true, AccStandardForReport = "GAAP" };
            // In March, 4111 must reach 800 + 800 = 1600, not 800; May stays at 50.
            Assert.Contains("4111 1600 50", Rows(report.CreateDataSet().Tables[0], "ItemID", "CurAMT1", "CurAMT2"));

            // The layout of EAS, one period: the same two sales.
            Execute("INSERT INTO AccVoucherEAS(VoucherID,VoucherDate,VoucherType,IsVoid) VALUES('1130320000001','2024-03-20 00:00:00','3',0)");
            // One debit of 1600 against two credits of 800 on 4111, one under 001 and one under
            // 002.
            Execute("INSERT INTO AccVoucherDetailEAS(VoucherID,SEQ,ItemID,DepNo,DAmount,CAmount) VALUES('1130320000001',1,'1111','001',1600,0),('1130320000001',2,'4111','001',0,800),('1130320000001',3,'4111','002',0,800)");
            report = new ACCDAL.PRT.PRT150 { BegNo = "", EndNo = "", BegDate = "2024/03/01", EndDate = "2024/03/31", PeriodCompare = false, AccStandardForReport = "EAS" };
            // Summing over rows checks the 1600 whether the layout returns one row for 4111 or one
            // per department.
            Assert.Equal(1600m, report.CreateDataSet().Tables[0].Rows.Cast<DataRow>().Where(r => r["ItemID"].ToString() == "4111").Sum(r => Convert.ToDecimal(r["CurAMT1"])));
        }

        [Fact]
        public void IncomeStatement_TwoPeriods_EachEndsOnItsMonthsLastDay()
        {
            frmPRT150 form = Open<frmPRT150>();
            Find<RadioButton>(form, "rdoperiod2").Checked = true;
            // Reads both end pickers, dates only, as period one and then period two.
            Func<DateTime[]> ends = () => new[] { "TwEndDate", "TwEndDate2" }.Select(n => Find<TWDateTimePicker>(form, n).Value.Date).ToArray();
            // November picked for period one: period two is December, to the 31st.
            Find<TWDateTimePicker>(form, "TwBegDate").Value = new DateTime(2024, 11, 15);
            // Each end is the last day of its month: November has 30 days and December 31.
            Assert.Equal(new[] { new DateTime(2024, 11, 30), new DateTime(2024, 12, 31) }, ends());
            // April picked for period two: period one is March, to the 31st.
            Find<TWDateTimePicker>(form, "TwBegDate2").Value = new DateTime(2024, 4, 10);
            // April 10 gives April 30 for period two, and March 31 for period one.
            Assert.Equal(new[] { new DateTime(2024, 3, 31), new DateTime(2024, 4, 30) }, ends());
        }

        [Fact]
        public void BalanceSheet_ShowsTheBalancesAtTheMonthsEnd_AndPrintsAssetsApartFromTheRest()
        {
            frmPRT160 form = Open<frmPRT160>();
            form.nYear.Value = 2024;
            // The balances are taken at the end of March 2024, so May's sale of 50 is left out.
            form.nMon.Value = 3;
            Assert.Empty(Click(form, "butQuery"));
            // Cash 1000 + 800 - 300; the capital; the period's income (800 - 300) on acc3353.
            Assert.Equal(new[] { "1111 現金 1500", "3351 累積盈虧 1000", "3353 本期損益 500" }, Rows(Grid(form), "Itemid", "ItemChineseName", "CurAMT1"));

            StiReport report = Print(form);
            Assert.EndsWith("PRT160.mrt", report.ReportFile);
            // The month goes to the report as its number in text.
            Assert.Equal("3", report.Dictionary.Variables["Mon"].Value);
            DataSet printed = report.RegisteredData.Single();
            // The printed data puts 1111 in PRT161, and the capital and the period's income in
            // PRT162; there the column is CurAMT, not CurAMT1.
            Assert.Equal(new[] { "1111 1500" }, Rows(printed.Tables["PRT161"], "Itemid", "CurAMT"));
            Assert.Equal(new[] { "3351 1000", "3353 500" }, Rows(printed.Tables["PRT162"], "Itemid", "CurAMT"));
        }

        [Fact]
        public void BalanceSheet_BeforeAnyClosing_ShowsTheBalances()
        {
            // A fresh database has no closing date yet.
            new Utility().CreateUpdateParValue("accCloseDateGAAP", "");
            frmPRT160 form = Open<frmPRT160>();
            form.nYear.Value = 2024;
            form.nMon.Value = 3;
            Assert.Empty(Click(form, "butQuery"));
            // With no closing date, the same balances must come out as with 2023/12/31: 1500,
            // 1000, and the period's 800 - 300 = 500.
            Assert.Equal(new[] { "1111 1500", "3351 1000", "3353 500" }, Rows(Grid(form), "Itemid", "CurAMT1"));
        }

        [Fact]
        public void CashFlowItems_AddedFromTheLookupAndDeleted_AreSavedAndReloaded()
        {
            // Reads the first cell of each row of the category grid DataGrid2 as a string, an
            // empty cell giving an empty string.
            Func<Form, string[]> listed = f => Find<DataGridView>(f, "DataGrid2").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).ToArray();
            // Nothing saved yet: the first category (收益費損項目) offers the standard's defaults.
            frmPRT200Dlg form = Open<frmPRT200Dlg>();
            // With no AccCashItem rows saved yet, the grid lists exactly these four accounts.
            Assert.Equal(new[] { "6167", "6168", "7111", "7511" }, listed(form));
            Assert.Empty(Click(form, "btnAdd", lookup =>
            {
                // 搜尋 with no text lists every account.
                Find<Button>(lookup, "bnSearch").PerformClick();
                // Selection in the lookup's grid marks the accounts to add; every other row is
                // deselected.
                foreach (DataGridViewRow row in Find<DataGridView>(lookup, "DataGrid1").Rows)
                    row.Selected = new[] { "4111", "6251" }.Contains(Convert.ToString(row.Cells[0].Value));
                Find<Button>(lookup, "bnOK").PerformClick();
            }));
            DataGridView items = Find<DataGridView>(form, "DataGrid2");
            // Making 6167's cell current picks the row that btnDelete removes.
            items.CurrentCell = items.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "6167").Cells[0];
            Assert.Empty(Click(form, "btnDelete"));
            string[] kept = listed(form);
            // The grid lists items in ItemID order, so 4111 and 6251 sit among the remaining
            // defaults.
            Assert.Equal(new[] { "4111", "6168", "6251", "7111", "7511" }, kept);

            // The defaults' accounts do not exist yet: saving offers to add them.
            Assert.Equal(new[] { "系統將自動幫您新增尚未存在的科目，請確認是否要儲存", "儲存成功!!" }, Click(form, "butSave"));
            // A successful save hides the dialog.
            Assert.False(form.Visible);
            // The saved rows carry IType '11' for this first category.
            Assert.Equal(kept, Query("SELECT ItemID FROM AccCashItem WHERE IType = '11' ORDER BY ItemID").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            // A new dialog reloads the same items; their order is not checked, so they are sorted
            // before comparing.
            Assert.Equal(kept, listed(Open<frmPRT200Dlg>()).OrderBy(id => id));
        }
    }
}
