/*
 * Tests the bill screens end to end by opening each form, typing into its controls by name and
 * clicking its buttons, then reading the SQLite tables directly to check what was stored. The
 * constructor seeds the period parameters and master rows; Dispose puts back the registration info
 * and the static period fields so the next test starts clean. Query and Execute bypass the
 * screens, and Bill uses them to plant bills in a given status. Every click that may raise a
 * dialog goes through Drive, which answers message boxes itself and hands any other modal screen
 * to the test's step callback, collecting the message texts in order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using ACCBase;
using ACCBIL;
using ACCDAL;
using ACCDAL.ProcessDAL;
using DorneVex.ACC.Components;
using iFreelancerWinTools;
using Xunit;
using DataObject = ACCDAL.ProcessDAL.DataObject;
using Timer = System.Windows.Forms.Timer;

namespace ACC.Tests
{
    /// <summary>
    /// 016 ACCBIL's screens as the menu opens them, on the fresh database of ACCDALTests' set-up,
    /// with a customer, a supplier and a bank account a user would have entered first. Modal steps
    /// are played by a timer: dialogs are filled and their buttons clicked, message boxes answered.
    /// </summary>
    [Collection("ACC database")]
    public class ACCBILTests : IDisposable
    {
        /// <summary>
        /// A field initializer runs before the constructor body, so the rows seeded below land in
        /// the database this object sets up; it is disposed last.
        /// </summary>
        private readonly ACCDALTests _database = new ACCDALTests();
        /// <summary>
        /// Captured before the constructor replaces the registration info, so Dispose can restore
        /// whatever was current.
        /// </summary>
        private readonly DorneVexReg _regInfo = DataObject.RegInfo;

        public ACCBILTests()
        {
            // As frmLogin leaves it for admin on this unregistered database.
            new WinAppHelper().SetPrincipal("admin");
            // Kept for the whole test; Dispose puts back the value held in _regInfo.
            DataObject.SetRegInfo(new DorneVexReg(2));
            Utility utility = new Utility();
            utility.CreateUpdateParValue("accStart", "2024");
            utility.CreateUpdateParValue("accMon", "1");
            utility.CreateUpdateParValue("accCloseDateGAAP", "2023/12/31");
            // The customer and supplier share items 3351, 3352 and 3353; the voucher lines
            // asserted later use these together with the bank account's item 1111.
            Execute("INSERT INTO Customer (CustomerID, CustomerAttribName, ARItemID, BLItemID, PRItemID) VALUES ('C01', '甲公司', '3351', '3352', '3353')");
            Execute("INSERT INTO Supplier (SupplierID, SupplierAttribName, ARItemID, BLItemID, PRItemID) VALUES ('S01', '乙商行', '3351', '3352', '3353')");
            Execute("INSERT INTO Bank (BankID, BankAttribName) VALUES ('B01', '台灣銀行')");
            // The account opens at 1000, so cashing a 5000 bill shows as 6000, and a 300 bill as
            // 1300.
            Execute("INSERT INTO BankAccount (AccountID, BankID, AccountNo, ItemID, EndBalance) VALUES ('A01', 'B01', '123-456', '1111', 1000)");
        }

        public void Dispose()
        {
            DataObject.SetRegInfo(_regInfo);
            // These fields are static and outlive this instance; resetting them means a test that
            // does not set the period sees null.
            FormBase._accStart = FormBase._accMon = FormBase._EndValiedDate = null;
            _database.Dispose();
        }

        private static DataTable Query(string sql, params object[] parameters)
        {
            // Each call opens its own connection; Fill opens and closes it around the command.
            using (SQLiteConnection conn = new SQLiteConnection(new DataObject().ConnectionString))
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(sql, conn))
            {
                // Arguments come as name/value pairs, so "@ID", "R001" binds @ID to R001; the loop
                // steps two at a time and needs an even count.
                for (int i = 0; i < parameters.Length; i += 2)
                    da.SelectCommand.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        private static void Execute(string sql, params object[] parameters)
        {
            // Fill also runs a statement that returns no rows, so inserts and updates go through
            // Query and the empty table is dropped.
            Query(sql, parameters);
        }

        /// <summary>A bill as BIL100.RunAddData stores it, with its opening history row, moved on to status.</summary>
        private static void Bill(string type, string id, DateTime date, string status, decimal amount, string account = "")
        {
            // Type R fills CustomerID with C01 and type P fills SupplierID with S01, the other
            // left empty; DueDate and PreCashDay are 30 days on, so 2024-03-01 gives 2024-03-31.
            Execute("INSERT INTO AccBilling (Type, BillingID, BillingDate, Standard, CustomerID, SupplierID, AccountID, BankID, DueDate, Amount, DepNo, BillingKind, PreCashDay, Status, SysUser, SysDate, TrunVou, IsVoid)"
                + " VALUES (@Type, @ID, @Date, 'GAAP', @Customer, @Supplier, @Account, 'B01', @Due, @Amount, '001', '1', @Due, @Status, 'admin', @Date, 0, 0)",
                "@Type", type, "@ID", id, "@Date", date, "@Customer", type == "R" ? "C01" : "", "@Supplier", type == "P" ? "S01" : "", "@Account", account,
                "@Due", date.AddDays(30), "@Amount", amount, "@Status", status);
            // Always a kind-1 row, plus one for the status: status 2 gives kinds 1 and 2, while
            // status 1 gives a single row because Distinct drops the repeat.
            foreach (string kind in new[] { "1", status }.Distinct())
                Execute("INSERT INTO AccBillingDetail (Type, BillingID, Kind, MoveDate, SysUser, SysDate) VALUES (@Type, @ID, @Kind, @Date, 'admin', @Date)",
                    "@Type", type, "@ID", id, "@Kind", kind, "@Date", date);
        }

        private static string[] Column(string sql)
        {
            // The first column of each row as a string, in the query's order.
            return Query(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too; First throws when no control has the name, and the
            // cast throws when it is of another type, so a renamed or retyped control fails the
            // test at once.
            return (T)parent.Controls.Find(name, true).First();
        }

        private static string Texts(Control parent)
        {
            // Label texts of the whole control tree, depth first in Controls order; this is how a
            // message box's text is read.
            return string.Concat(parent.Controls.Cast<Control>().Select(c => (c is Label ? c.Text : "") + Texts(c)));
        }

        private static List<Button> Buttons(Control parent)
        {
            // Every Button at any depth, each parent before its children.
            return parent.Controls.Cast<Control>().SelectMany(c => (c is Button ? new List<Button> { (Button)c } : new List<Button>()).Concat(Buttons(c))).ToList();
        }

        /// <summary>
        /// Runs act while a timer plays the user: each new modal screen is passed to step, message
        /// boxes are answered with their default button, except "go on adding?", answered 否.
        /// Returns the messages shown.
        /// </summary>
        private static List<string> Drive(Action act, Action<Form> step = null)
        {
            List<string> messages = new List<string>();
            bool busy = false;
            // A Windows Forms timer ticks on the UI thread, so its ticks still arrive while act
            // sits inside a dialog's modal message loop.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The last visible modal form in OpenForms, so a dialog opened over another is
                // handled first.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                // busy keeps later ticks from queueing a second handler for the same form before
                // the first has run; BeginInvoke needs the form's handle.
                if (busy || top == null || !top.IsHandleCreated)
                    return;
                busy = true;
                // Deferred so the tick returns at once; the click inside closes the dialog and
                // lets its ShowDialog return within act.
                top.BeginInvoke(new Action(() =>
                {
                    // Cleared before step runs, so a dialog that step itself opens can be picked
                    // up by later ticks.
                    busy = false;
                    // Only an exact Form is taken as a message box; any derived screen goes to
                    // step, which must be given whenever act opens such a screen, or the null
                    // callback throws.
                    if (top.GetType() != typeof(Form))
                    {
                        step(top);
                        return;
                    }
                    string text = Texts(top);
                    messages.Add(text);
                    (text.Contains("是否繼續新增") ? Buttons(top).Single(b => b.Text.StartsWith("否")) : (Button)top.AcceptButton).PerformClick();
                }));
            };
            timer.Start();
            // The timer is disposed even when act throws, so no tick can answer forms of a later
            // test; the messages are returned in the order shown.
            try { act(); } finally { timer.Dispose(); }
            return messages;
        }

        /// <summary>Clicks a tool of frmBase's toolbar and answers what it asks.</summary>
        private static List<string> Tool(Form form, string key, Action<Form> step = null)
        {
            // The toolbar is the first child of the top dock area, and its items are looked up by
            // key such as AddNew or Save.
            ToolStrip toolbar = (ToolStrip)form.Controls["_frmBase_Toolbars_Dock_Area_Top"].Controls[0];
            return Drive(() => toolbar.Items[key].PerformClick(), step);
        }

        private static T Open<T>() where T : Form, new()
        {
            // Show rather than ShowDialog keeps the test in control; DoEvents lets the form's load
            // and layout run before its controls are searched.
            T form = new T();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>A receivable bill typed into frmBIL100 and saved.</summary>
        private static List<string> AddReceivable(frmBIL100 form, string id, decimal amount, bool voucher = false)
        {
            // Tool waits until AddNew has been answered, so the fields are typed only afterwards;
            // Save's messages are returned for the caller to check.
            Tool(form, "AddNew");
            Find<TextBox>(form, "txBillingID").Text = id;
            Find<TWDateTimePicker>(form, "TwBillingDate").Value = new DateTime(2024, 3, 15);
            Find<TWDateTimePicker>(form, "TwDueDate").Value = new DateTime(2024, 4, 30);
            Find<TextBox>(form, "txCustomerID").Text = "C01";
            Find<TextBox>(form, "txBankID").Text = "B01";
            Find<TextBox>(form, "txAmount").Text = amount.ToString();
            Find<CheckBox>(form, "chkTrunVou").Checked = voucher;
            return Tool(form, "Save");
        }

        /// <summary>The 異動 dialog as a user fills it: the kind, the account (託收) and the voucher box.</summary>
        private static Action<Form> Move(string kind, string account, bool voucher)
        {
            // The step Drive calls for the dialog; a null account leaves txID untouched, as when
            // cashing a bill whose account was set at collection.
            return dialog =>
            {
                Find<RadioButton>(dialog, kind).Checked = true;
                Find<TWDateTimePicker>(dialog, "twBillingDate").Value = new DateTime(2024, 3, 20);
                if (account != null)
                    Find<TextBox>(dialog, "txID").Text = account;
                Find<CheckBox>(dialog, "chkTrunVou").Checked = voucher;
                Find<Button>(dialog, "ubOK").PerformClick();
            };
        }

        [Fact]
        public void Receivable_AddedCollectedAndCashedThroughBIL000_LeavesItsHistoryTheBalanceAndTheVoucher()
        {
            // The period the login takes from a valid licence: vouchers are made only inside it.
            FormBase._accStart = "2024";
            FormBase._accMon = "01";
            FormBase._EndValiedDate = "2026/12/31";
            frmBIL100 form = Open<frmBIL100>();

            // A fresh bill gives two messages: the save notice, then the go-on question that Drive
            // answers 否.
            Assert.Equal(new[] { "資料新增完成!", "是否繼續新增資料？" }, AddReceivable(form, "R001", 5000));
            Assert.Equal(new[] { "R", "1", "C01", "5000" }, Query("SELECT Type, Status, CustomerID, Amount FROM AccBilling WHERE BillingID = 'R001'").Rows[0].ItemArray.Select(v => Convert.ToString(v)).ToArray());

            Button move = Find<Button>(form, "ubtMove");
            // Collection (kind 2) into A01 without a voucher, then cashing (kind 3) with one;
            // neither is expected to show any message.
            Assert.Empty(Drive(() => move.PerformClick(), Move("rdoKind2", "A01", false)));
            Assert.Empty(Drive(() => move.PerformClick(), Move("rdoKind3", null, true)));
            // Once the bill is cashed the move button is disabled and the status label reads 兌現.
            Assert.False(move.Enabled);
            Assert.Equal("兌現", Find<Label>(form, "lblStatus").Text);
            form.Close();

            // The account chosen at collection is still on the bill after cashing, which passed no
            // account.
            Assert.Equal(new[] { "3", "A01" }, Query("SELECT Status, AccountID FROM AccBilling WHERE BillingID = 'R001'").Rows[0].ItemArray.Select(v => v.ToString()).ToArray());
            DataTable history = Query("SELECT Kind, VoucherID FROM AccBillingDetail WHERE BillingID = 'R001' ORDER BY Kind");
            Assert.Equal(new[] { "1", "2", "3" }, history.Rows.Cast<DataRow>().Select(r => r["Kind"].ToString()));
            string voucher = history.Rows[2]["VoucherID"].ToString();
            Assert.Equal("1130320000001", voucher);
            // 1000 opening balance plus the 5000 bill gives 6000.
            Assert.Equal(6000m, Convert.ToDecimal(Query("SELECT EndBalance FROM BankAccount WHERE AccountID = 'A01'").Rows[0][0]));
            Assert.Equal("轉自應收票據單-兌現", Query("SELECT Source FROM AccVoucherGAAP WHERE VoucherID = '" + voucher + "'").Rows[0][0]);
            // Debit the bank account's item, credit the customer's notes item (BLItemID).
            Assert.Equal(new[] { "1111 5000 0", "3352 0 5000" }, Query("SELECT ItemID, DAmount, CAmount FROM AccVoucherDetailGAAP WHERE VoucherID = '" + voucher + "' ORDER BY SEQ")
                .Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDecimal(r[1]).ToString("0") + " " + Convert.ToDecimal(r[2]).ToString("0")));
        }

        [Fact]
        public void Receivable_VoidingACashedBillTakesItsAmountBackOutOfTheAccount()
        {
            frmBIL100 form = Open<frmBIL100>();
            AddReceivable(form, "R001", 5000);
            Button move = Find<Button>(form, "ubtMove");
            Drive(() => move.PerformClick(), Move("rdoKind2", "A01", false));
            Drive(() => move.PerformClick(), Move("rdoKind3", null, false));
            // Both moves without vouchers, so the period fields need not be set; cashing has added
            // 5000 to the opening 1000.
            Assert.Equal(6000m, Convert.ToDecimal(Query("SELECT EndBalance FROM BankAccount").Rows[0][0]));

            Assert.Equal(new[] { "確認作廢本筆記錄嗎?", "資料作廢完成" }, Tool(form, "Void"));
            form.Close();

            // Voiding takes the 5000 back out, leaving 1000.
            Assert.Equal(1000m, Convert.ToDecimal(Query("SELECT EndBalance FROM BankAccount").Rows[0][0]));
            // admin is the principal set in the constructor.
            Assert.Equal("True admin", string.Join(" ", Query("SELECT IsVoid, VoidUserID FROM AccBilling WHERE BillingID = 'R001'").Rows[0].ItemArray));
        }

        [Fact]
        public void Payable_SavedWithItsVoucher_ThenEdited_AndAnotherDeleted()
        {
            FormBase._accStart = "2024";
            FormBase._accMon = "01";
            FormBase._EndValiedDate = "2026/12/31";
            frmBIL110 form = Open<frmBIL110>();
            foreach (string id in new[] { "P001", "P002" })
            {
                Tool(form, "AddNew");
                Find<TextBox>(form, "txBillingID").Text = id;
                Find<TWDateTimePicker>(form, "TwBillingDate").Value = new DateTime(2024, 5, 2);
                Find<TextBox>(form, "txSupplierID").Text = "S01";
                Find<TextBox>(form, "txAccountID").Text = "A01";
                Find<TextBox>(form, "txAmount").Text = "3000";
                // Only P001 ticks the voucher box, so only its save asks the currency question and
                // writes a voucher.
                Find<CheckBox>(form, "chkTrunVou").Checked = id == "P001";
                // The voucher currency (NTD) is not the system's (新台幣): the screen asks first.
                Assert.Equal(id == "P001" ? new[] { "票據只能產生系統幣別傳票(匯率：1)" + Environment.NewLine + "若需外幣轉換請於傳票維護自行登打，是否繼續？", "資料新增完成!", "是否繼續新增資料？" } : new[] { "資料新增完成!", "是否繼續新增資料？" },
                    Tool(form, "Save"));
            }
            Assert.Equal("1130502000001", Query("SELECT VoucherID FROM AccBillingDetail WHERE BillingID = 'P001'").Rows[0][0]);
            // Ordered over the whole table, so the two lines are P001's only voucher: debit 3351
            // and credit 3352, 3000 each, the supplier's ARItemID and BLItemID.
            Assert.Equal(new[] { "3351 3000 0", "3352 0 3000" }, Query("SELECT ItemID, DAmount, CAmount FROM AccVoucherDetailGAAP ORDER BY SEQ")
                .Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDecimal(r[1]).ToString("0") + " " + Convert.ToDecimal(r[2]).ToString("0")));

            // P002, the last one saved, is deleted; P001 is then the current bill.
            Assert.Equal(new[] { "確認刪除本筆記錄嗎?", "資料刪除完成" }, Tool(form, "Delete"));
            Tool(form, "Edit");
            Find<TextBox>(form, "txNotes").Text = "分期";
            Assert.Equal(new[] { "資料更新完成!" }, Tool(form, "Save"));
            form.Close();

            Assert.Equal(new[] { "P001 分期" }, Query("SELECT BillingID, Notes FROM AccBilling").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
            // P002's history rows went with it.
            Assert.Equal(new[] { "P001" }, Column("SELECT BillingID FROM AccBillingDetail"));
        }

        [Fact]
        public void Receivable_SearchKeepsTheNumberRange_AndPrintSendsItToTheReport()
        {
            // Three open bills dated 2024-03-01, planted without the screen.
            foreach (string id in new[] { "R001", "R002", "R003" })
                Bill("R", id, new DateTime(2024, 3, 1), "1", 100);
            frmBIL100 form = Open<frmBIL100>();
            Tool(form, "Search", query =>
            {
                Find<TextBox>(query, "txBegID").Text = "R002";
                Find<TextBox>(query, "txEndID").Text = "R003";
                Find<TWDateTimePicker>(query, "TwBegDate").Value = new DateTime(2024, 1, 1);
                Find<Button>(query, "butOK").PerformClick();
            });
            // The list bound to txBillingID is what the search left on the form; it is sorted
            // because the test does not rely on its order.
            CurrencyManager bills = (CurrencyManager)Find<TextBox>(form, "txBillingID").DataBindings[0].BindingManagerBase;
            Assert.Equal(new[] { "R002", "R003" }, bills.List.Cast<DataRowView>().Select(r => r["BillingID"].ToString()).OrderBy(v => v));

            DataSet printed = null;
            string layout = null;
            // step runs twice: first for the range dialog, then for the report screen that
            // follows, whose viewer is read.
            Tool(form, "Print", dialog =>
            {
                if (dialog is frmBIL100Dlg)
                {
                    Find<TextBox>(dialog, "txBegID").Text = "R001";
                    Find<TextBox>(dialog, "txEndID").Text = "R002";
                    Find<TWDateTimePicker>(dialog, "TwBegDate").Value = new DateTime(2024, 1, 1);
                    Find<Button>(dialog, "butOK").PerformClick();
                    dialog.Close();
                    return;
                }
                Stimulsoft.Report.StiReport shown = Find<Stimulsoft.Report.Viewer.StiViewerControl>(dialog, "SRV").Report;
                // Single requires that exactly one data set was registered for the report.
                printed = shown.RegisteredData.Single();
                layout = shown.ReportFile;
                dialog.Close();
            });
            form.Close();

            Assert.EndsWith("BIL100.mrt", layout);
            // The print range R001 to R002 applies, not the search's R002 to R003; Name is the
            // customer's name.
            Assert.Equal(new[] { "R001 甲公司", "R002 甲公司" }, printed.Tables["AccBilling"].Rows.Cast<DataRow>().Select(r => r["BillingID"] + " " + r["Name"]).OrderBy(v => v));
        }

        [Fact]
        public void BatchCollection_MovesOnlyTheTickedBills()
        {
            foreach (string id in new[] { "R001", "R002", "R003" })
                Bill("R", id, new DateTime(2024, 3, 1), "1", 100);
            // Already collected, so it is left out of the grid, which lists only open bills.
            Bill("R", "R004", new DateTime(2024, 3, 1), "2", 100, "A01");
            frmBIL120 form = Open<frmBIL120>();
            DataGridView grid = Find<DataGridView>(form, "DataGrid1");
            Assert.Equal(new[] { "R001", "R002", "R003" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
            Button collect = Find<Button>(form, "butPrint");
            Assert.Equal(new[] { "託收帳戶不可空白！" }, Drive(() => collect.PerformClick()));

            Find<TextBox>(form, "txAccountID").Text = "A01";
            Find<TWDateTimePicker>(form, "TwDate").Value = new DateTime(2024, 3, 10);
            Assert.Equal(new[] { "請選擇票據明細，否則無法託收！" }, Drive(() => collect.PerformClick()));
            // Column 0 is the tick box and column 1 the bill number; rows 0 and 2 are R001 and
            // R003.
            grid.Rows[0].Cells[0].Value = true;
            grid.Rows[2].Cells[0].Value = true;
            Assert.Equal(new[] { "更新完成!!" }, Drive(() => collect.PerformClick()));
            // Collected bills leave the grid, leaving R002.
            Assert.Equal(new[] { "R002" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
            form.Close();

            Assert.Equal(new[] { "R001 2 A01", "R002 1 ", "R003 2 A01", "R004 2 A01" }, Query("SELECT BillingID, Status, AccountID FROM AccBilling ORDER BY BillingID").Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            // The date filter leaves out R004's kind-2 row, which Bill dated 2024-03-01.
            Assert.Equal(new[] { "R001", "R003" }, Column("SELECT BillingID FROM AccBillingDetail WHERE Kind = '2' AND date(MoveDate) = '2024-03-10' ORDER BY BillingID"));
        }

        [Fact]
        public void BatchCashing_CashesTheTickedBillsOfTheAccount_WithTheirVouchers()
        {
            FormBase._accStart = "2024";
            FormBase._accMon = "01";
            FormBase._EndValiedDate = "2026/12/31";
            Bill("R", "R001", new DateTime(2024, 3, 1), "2", 200, "A01");
            Bill("R", "R002", new DateTime(2024, 3, 2), "2", 300, "A01");
            // A payable on the same account, in status 1, is not listed for cashing.
            Bill("P", "P001", new DateTime(2024, 3, 3), "1", 400, "A01");
            frmBIL130 form = Open<frmBIL130>();
            DataGridView grid = Find<DataGridView>(form, "DataGrid1");
            Find<TextBox>(form, "txAccountID").Text = "A01";
            Find<Button>(form, "butQuery").PerformClick();
            Assert.Equal(new[] { "R001", "R002" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()));

            // Only R002 is ticked; R001 stays collected.
            grid.Rows[1].Cells[0].Value = true;
            grid.Rows[1].Selected = true;
            Find<CheckBox>(form, "chkTrunVou").Checked = true;
            Find<TWDateTimePicker>(form, "TwDate").Value = new DateTime(2024, 3, 20);
            Assert.Equal(new[] { "更新完成!!" }, Drive(() => Find<Button>(form, "butPrint").PerformClick()));
            Assert.Equal(new[] { "R001" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()));
            form.Close();

            Assert.Equal(new[] { "P001 1", "R001 2", "R002 3" }, Query("SELECT BillingID, Status FROM AccBilling ORDER BY BillingID").Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            // 1000 plus R002's 300 gives 1300.
            Assert.Equal(1300m, Convert.ToDecimal(Query("SELECT EndBalance FROM BankAccount").Rows[0][0]));
            Assert.Equal("1130320000001", Query("SELECT VoucherID FROM AccBillingDetail WHERE BillingID = 'R002' AND Kind = '3'").Rows[0][0]);
            Assert.Equal(300m, Convert.ToDecimal(Query("SELECT Amount FROM AccVoucherGAAP").Rows[0][0]));
        }

        [Fact]
        public void BatchCashing_WithAVoucher_IsRefusedWhereATickedBillsCustomerHasNoAccountItem()
        {
            FormBase._accStart = "2024";
            FormBase._accMon = "01";
            FormBase._EndValiedDate = "2026/12/31";
            // An empty BLItemID is what makes the voucher impossible for C01's bills.
            Execute("UPDATE Customer SET BLItemID = '' WHERE CustomerID = 'C01'");
            Bill("R", "R001", new DateTime(2024, 3, 1), "2", 200, "A01");
            frmBIL130 form = Open<frmBIL130>();
            Find<TextBox>(form, "txAccountID").Text = "A01";
            Find<Button>(form, "butQuery").PerformClick();
            Find<DataGridView>(form, "DataGrid1").Rows[0].Cells[0].Value = true;
            Find<CheckBox>(form, "chkTrunVou").Checked = true;
            Find<TWDateTimePicker>(form, "TwDate").Value = new DateTime(2024, 3, 20);
            Assert.Equal(new[] { "C01 客戶資料的會計科目未設定，無法產生傳票!!" }, Drive(() => Find<Button>(form, "butPrint").PerformClick()));
            form.Close();

            // The refusal changes nothing: the bill stays collected and no voucher is written.
            Assert.Equal(new[] { "2" }, Column("SELECT Status FROM AccBilling"));
            Assert.Empty(Column("SELECT VoucherID FROM AccVoucherGAAP"));
        }

        [Fact]
        public void BatchCashing_WithTheVoucherBoxUnticked_WritesNoVoucher()
        {
            Bill("R", "R001", new DateTime(2024, 3, 1), "2", 200, "A01");
            frmBIL130 form = Open<frmBIL130>();
            Find<TextBox>(form, "txAccountID").Text = "A01";
            Find<Button>(form, "butQuery").PerformClick();
            Find<DataGridView>(form, "DataGrid1").Rows[0].Cells[0].Value = true;
            Find<TWDateTimePicker>(form, "TwDate").Value = new DateTime(2024, 3, 20);
            Assert.Equal(new[] { "更新完成!!" }, Drive(() => Find<Button>(form, "butPrint").PerformClick()));
            form.Close();

            Assert.Equal(new[] { "3" }, Column("SELECT Status FROM AccBilling"));
            Assert.Empty(Column("SELECT VoucherID FROM AccVoucherGAAP"));
        }

        [Fact]
        public void BillDetailReport_GetsTheBillsOfTheDateRange_WithTheirStatusNamed()
        {
            // Only R002 and P001 fall in March; R001 in February and R003 in April are outside the
            // range ticked below.
            Bill("R", "R001", new DateTime(2024, 2, 10), "1", 100);
            Bill("R", "R002", new DateTime(2024, 3, 5), "2", 200, "A01");
            Bill("R", "R003", new DateTime(2024, 4, 20), "1", 300);
            Bill("P", "P001", new DateTime(2024, 3, 7), "1", 400, "A01");
            frmBIL140Dlg dialog = Open<frmBIL140Dlg>();
            Find<CheckBox>(dialog, "ch1").Checked = true;
            Find<TWDateTimePicker>(dialog, "TwBegBillingDate").Value = new DateTime(2024, 3, 1);
            Find<TWDateTimePicker>(dialog, "TwEndBillingDate").Value = new DateTime(2024, 3, 31);
            // Reuses the same open dialog, picking the bill type by index, and returns the rows
            // the report received.
            List<string> Print(int type)
            {
                Find<ComboBox>(dialog, "cboType").SelectedIndex = type;
                List<string> rows = null;
                string layout = null;
                Drive(() => Find<Button>(dialog, "butOK").PerformClick(), report =>
                {
                    Stimulsoft.Report.StiReport shown = Find<Stimulsoft.Report.Viewer.StiViewerControl>(report, "SRV").Report;
                    rows = shown.RegisteredData.Single().Tables["AccBilling"].Rows.Cast<DataRow>().Select(r => r["BillingID"] + " " + r["Name"] + " " + r["Status"]).ToList();
                    layout = shown.ReportFile;
                    report.Close();
                });
                Assert.EndsWith("BIL140.mrt", layout);
                return rows;
            }

            // Type 0 gives receivables, type 1 payables; status 2 is named 託收 and status 1 未兌.
            Assert.Equal(new[] { "R002 甲公司 託收" }, Print(0));
            Assert.Equal(new[] { "P001 乙商行 未兌" }, Print(1));
            dialog.Close();
        }

        [Fact]
        public void Receivable_ADuplicateNumberIsRefused_AndPastTheEditionsLimitNothingIsSaved()
        {
            frmBIL100 form = Open<frmBIL100>();
            AddReceivable(form, "R001", 5000);

            // The number typed again: leaving the box says so and empties it.
            Tool(form, "AddNew");
            TextBox number = Find<TextBox>(form, "txBillingID");
            // The check runs when focus leaves the box, so focus is moved to txNotes inside Drive
            // to answer the message it raises.
            number.Focus();
            number.Text = "R001";
            Assert.Equal(new[] { "票據號碼輸入重覆" }, Drive(() => Find<TextBox>(form, "txNotes").Focus()));
            Assert.Equal("", number.Text);
            Tool(form, "Cancel");

            // An unregistered copy (the empty code's edition) keeps at most 1000 voucher lines.
            DataObject.SetRegInfo(new SY150().CheckRegisterCode("", ""));
            // A recursive query inserts 1001 lines, SEQ 1 to 1001, under one voucher, one past the
            // limit of 1000.
            Execute("WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 1001) INSERT INTO AccVoucherDetailGAAP (VoucherID, SEQ, ItemID) SELECT '1130101000001', i, '1111' FROM n");
            // Contains, because other messages may come around the refusal.
            Assert.Contains("程式未啟動，不可儲存!!", AddReceivable(form, "R002", 100));
            Tool(form, "Cancel");
            form.Close();

            Assert.Equal(new[] { "R001" }, Column("SELECT BillingID FROM AccBilling"));
        }
    }
}
