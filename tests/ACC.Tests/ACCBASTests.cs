/*
 * Drives the maintenance windows end to end on a freshly created database. Each test opens a form,
 * clicks its toolbar tools, calls its field handlers by reflection, and reads the database back to
 * see what was saved. Drive sits under Tool, Type and the direct button clicks. While the action
 * runs, a WinForms timer plays the user: it fills each modal screen through a step delegate and
 * answers each message box. The texts of the boxes are collected and returned for the assertions.
 * The database comes from a per-test ACCDALTests instance that Dispose deletes, and Query reads
 * and writes that same database directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ACCBAS;
using ACCDAL.ProcessDAL;
using Xunit;
using DataObject = ACCDAL.ProcessDAL.DataObject;
using Timer = System.Windows.Forms.Timer;

namespace ACC.Tests
{
    /// <summary>
    /// 004 ACCBAS's maintenance screens as the menu opens them, on the fresh database of
    /// ACCDALTests' set-up. Modal steps are played by a timer: dialogs are filled and their buttons
    /// clicked, message boxes answered. A box left by a field (Validating) is raised by calling the
    /// screen's own handler, as leaving the field would.
    /// </summary>
    [Collection("ACC database")]
    public class ACCBASTests : IDisposable
    {
        /// <summary>
        /// Being a field initializer, this runs before the constructor body. The new database and
        /// connection string are in place before the principal is set and before any form opens.
        /// The shared collection keeps these tests from running alongside others that change the
        /// static database path.
        /// </summary>
        private readonly ACCDALTests _database = new ACCDALTests();

        public ACCBASTests()
        {
            // The screens run as the admin user, who passes the rights checks.
            new WinAppHelper().SetPrincipal("admin");
        }

        public void Dispose()
        {
            _database.Dispose();
        }

        /// <summary>
        /// Opens a new connection on every call from DataObject's current connection string. A data
        /// adapter is used so one helper serves both purposes. A SELECT fills the returned table,
        /// while an INSERT or UPDATE is simply executed and yields an empty table.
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

        /// <summary>
        /// Searches all descendants, not only direct children, and keeps the first control of type
        /// T. First throws when nothing matches, so a wrong name fails the test at the lookup.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>
        /// Concatenates the text of every Label in the control tree, depth first. Drive uses it to
        /// read a message box, whose message is shown in labels.
        /// </summary>
        private static string Texts(Control parent)
        {
            return string.Concat(parent.Controls.Cast<Control>().Select(c => (c is Label ? c.Text : "") + Texts(c)));
        }

        /// <summary>
        /// Collects every Button in the tree, a parent's own buttons before those of its children,
        /// so Drive can pick a message box's 否 button by its text.
        /// </summary>
        private static List<Button> Buttons(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => (c is Button ? new List<Button> { (Button)c } : new List<Button>()).Concat(Buttons(c))).ToList();
        }

        /// <summary>
        /// Runs act while a timer plays the user: a modal screen goes to step, a message box is
        /// answered with its default button, except "go on adding?", answered 否. Returns the
        /// messages shown.
        /// </summary>
        private static List<string> Drive(Action act, Action<Form> step = null)
        {
            // The list is filled from the timer's callbacks while act is blocked in a modal loop,
            // and it is returned after act ends.
            List<string> messages = new List<string>();
            // Stops a second BeginInvoke from being queued for the same dialog while the first is
            // still pending. The queued action clears it as soon as it starts.
            bool busy = false;
            // A WinForms timer ticks through window messages on the UI thread. The nested loop
            // that ShowDialog runs still delivers them, so the timer keeps firing while act waits
            // on a modal dialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The newest visible modal form is the one currently waiting for the user.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                // Before its handle exists, a dialog cannot take BeginInvoke, so the timer waits
                // for the next tick.
                if (busy || top == null || !top.IsHandleCreated)
                    return;
                busy = true;
                // Deferring through BeginInvoke lets the step or click run inside the dialog's own
                // message loop, after this tick handler returns.
                top.BeginInvoke(new Action(() =>
                {
                    busy = false;
                    // Only an instance of exactly Form counts as a message box; any derived type
                    // is a screen handed to step. When act opens such a screen, step has to be
                    // supplied.
                    if (top.GetType() != typeof(Form))
                    {
                        step(top);
                        return;
                    }
                    string text = Texts(top);
                    // The recorded text is all the box's labels joined together. A box asking
                    // whether to go on adding is answered with its 否 button so the screen stays on
                    // the saved record; every other box gets its AcceptButton. For example, Save
                    // on a new record yields the two texts 資料新增完成! and 是否繼續新增資料？.
                    messages.Add(text);
                    (text.Contains("是否繼續新增") ? Buttons(top).Single(b => b.Text.StartsWith("否")) : (Button)top.AcceptButton).PerformClick();
                }));
            };
            timer.Start();
            // The timer is disposed even when act throws, so it cannot go on to answer dialogs
            // opened by a later test.
            try { act(); } finally { timer.Dispose(); }
            return messages;
        }

        private static List<string> Tool(Form form, string key, Action<Form> step = null)
        {
            // The base form's top dock area holds the tool strip as its first child. Items are
            // keyed by tool names such as AddNew, Save and MoveFirst.
            ToolStrip toolbar = (ToolStrip)form.Controls["_frmBase_Toolbars_Dock_Area_Top"].Controls[0];
            return Drive(() => toolbar.Items[key].PerformClick(), step);
        }

        /// <summary>Types text into a box of the screen and leaves it (the screen's Validating handler).</summary>
        private static List<string> Type(Form form, string box, string text, string handler)
        {
            // The value is set on the box and then written through each of its bindings. The bound
            // row then holds the text before the handler reads the data source.
            TextBox textBox = Find<TextBox>(form, box);
            textBox.Text = text;
            foreach (Binding binding in textBox.DataBindings)
                binding.WriteValue();
            // The handler is looked up as a non-public instance method and receives the box as
            // sender, so a handler named after a different field can be given. The Cancel flag it
            // may set is not inspected; only the messages shown are returned.
            MethodInfo validating = form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            return Drive(() => validating.Invoke(form, new object[] { textBox, new CancelEventArgs() }));
        }

        /// <summary>Plays the item picker that a template's 新增 opens: these accounts are picked, then 確定.</summary>
        private static Action<Form> Picks(params string[] items)
        {
            return picker =>
            {
                // The picker's grid lists the accounts with the item ID in the first column.
                DataGridView grid = Find<DataGridView>(picker, "DataGrid1");
                // Any default selection is cleared first, so only the listed items end up
                // selected.
                grid.ClearSelection();
                // Cell values are compared with the strings through object equality, so only
                // string cells with the same text match.
                foreach (DataGridViewRow row in grid.Rows.Cast<DataGridViewRow>().Where(r => items.Contains(r.Cells[0].Value)))
                    row.Selected = true;
                Find<Button>(picker, "butOK").PerformClick();
            };
        }

        private static T Open<T>() where T : Form, new()
        {
            // Shown modelessly, followed by a DoEvents call, so Load handlers and data binding
            // have run before the test reads or sets controls.
            T form = new T();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void Account_AddedUnderAFourthClass_ShowsInTheTree_AndASystemAccountIsNotDeleted()
        {
            frmBAS120 form = Open<frmBAS120>();
            // AddNew puts the screen into adding mode. The fourth class is entered before the item
            // ID, because the ID's first four digits are checked against it.
            Tool(form, "AddNew");
            Type(form, "txFourthClassID", "1111", "txFourthClassID_Validating");
            Type(form, "txItemID", "111101", "txItemID_Validating");
            Find<TextBox>(form, "txItemChineseName").Text = "零用金";

            // Drive answers the continue prompt with 否, so the form stays on the new account.
            Assert.Equal(new[] { "資料新增完成!", "是否繼續新增資料？" }, Tool(form, "Save"));
            // AccTorF reads back as true for an account added on this screen.
            Assert.Equal(new object[] { "1111", "零用金", true }, Query("SELECT FourthClassID, ItemChineseName, AccTorF FROM AccItemGAAP WHERE ItemID = '111101'").Rows[0].ItemArray);
            // The tree key joins the ID's growing prefixes with dots: 1, 11, 111, the class 1111,
            // then 111101. The new node therefore sits under its class node.
            TreeNode node = Find<TreeView>(form, "ucTree").Nodes.Find("1.11.111.1111.111101", true).Single();
            Assert.Equal("1111 現金", node.Parent.Text);
            Assert.True(node.IsSelected);

            // 1111 現金 is the first account: 刪除 asks, then refuses it as a system account.
            Tool(form, "MoveFirst");
            // The confirmation is accepted with the default button, and the refusal follows.
            Assert.Equal(new[] { "確認刪除本筆記錄嗎?", "系統科目，不允許刪除" }, Tool(form, "Delete"));
            // The system account is still in the table after the refused delete.
            Assert.Equal(1, Query("SELECT * FROM AccItemGAAP WHERE ItemID = '1111'").Rows.Count);
            form.Close();
        }

        [Fact]
        public void Account_WhoseIDDoesNotStartWithItsClass_IsNotSaved()
        {
            frmBAS120 form = Open<frmBAS120>();
            Tool(form, "AddNew");
            Type(form, "txFourthClassID", "1111", "txFourthClassID_Validating");
            // Class 1111 against ID 112101: the first four digits, 1121, differ, so the item's
            // handler shows the mismatch.
            Assert.Equal(new[] { "會計科目前四碼須與會計類別一致" }, Type(form, "txItemID", "112101", "txItemID_Validating"));
            TextBox name = Find<TextBox>(form, "txItemChineseName");
            name.Text = "零用金";
            // The name is written through its binding so the save sees it. The save still fails
            // because of the ID.
            name.DataBindings[0].WriteValue();
            Assert.DoesNotContain("資料新增完成!", Tool(form, "Save"));

            // A good ID taken first (its lines then open), then changed to another class's, is refused as well.
            Assert.Empty(Type(form, "txItemID", "111101", "txItemID_Validating"));
            Assert.Equal(new[] { "會計科目前四碼須與會計類別一致" }, Type(form, "txItemID", "112101", "txItemID_Validating"));
            Assert.DoesNotContain("資料新增完成!", Tool(form, "Save"));
            // Neither refused save wrote the mismatched ID.
            Assert.Empty(Query("SELECT * FROM AccItemGAAP WHERE ItemID = '112101'").Rows);
            // Cancel leaves adding mode before the form closes.
            Tool(form, "Cancel");
            form.Close();
        }

        [Fact]
        public void OpeningTrialBalance_FlagsUnequalDebitsAndCredits()
        {
            // Opening debits total 1000 and credits total 900, so the trial leaves a difference of
            // 100.
            Query("INSERT INTO AccItemDetailGAAP (ItemID, DepNo, DBalance, CBalance) VALUES ('1111', '001', 1000, 0), ('3351', '001', 0, 900)");
            frmBAS120 form = Open<frmBAS120>();
            // The trial button and its result box sit on the second tab.
            Find<TabControl>(form, "tabControl1").SelectedIndex = 1;
            Button trial = Find<Button>(form, "butBal");

            Assert.Equal(new[] { "開帳借貸不平衡，請先確認開帳科目是否借貸平衡。" }, Drive(() => trial.PerformClick()));
            Assert.Equal("100", Find<TextBox>(form, "lblBalance").Text);
            // The button that creates the opening accounts stays disabled while the two sides
            // differ.
            Assert.False(Find<Button>(form, "btnCreatStartAccount").Enabled);

            // Raising the credit to 1000 balances the two sides: the second trial shows no box and
            // a difference of 0.
            Query("UPDATE AccItemDetailGAAP SET CBalance = 1000 WHERE ItemID = '3351'");
            Assert.Empty(Drive(() => trial.PerformClick()));
            Assert.Equal("0", Find<TextBox>(form, "lblBalance").Text);
            form.Close();
        }

        [Fact]
        public void Customer_AWrongBusinessNumberIsFlagged_AndACorrectOneIsKept()
        {
            ACCBAS.frmBAS140 form = Open<ACCBAS.frmBAS140>();
            Tool(form, "AddNew");
            Find<TextBox>(form, "txCustomerAttribName").Text = "台積";
            Find<TextBox>(form, "txCustomerName").Text = "台灣積體電路";
            // Each of the three item boxes gets an account that exists, so the save is not held up
            // by them.
            foreach (string item in new[] { "txARItemID", "txBLItemID", "txPRItemID" })
                Find<TextBox>(form, item).Text = "1111";

            // 22099132 fails the business-number check digit.
            Assert.Equal(new[] { "統一編號邏輯檢查錯誤！請確定該統編是否正確，若正確，請勿理會本訊息！" }, Type(form, "txInvoiceNo", "22099132", "txInvoiceNo_Validating"));
            // The identity number is checked by the same handler, which is given the RocID box as
            // sender.
            Assert.Equal(new[] { "身份證字號邏輯檢查錯誤！請確定該身份證字號是否正確，若正確，請勿理會本訊息！" }, Type(form, "txRocID", "A123456788", "txInvoiceNo_Validating"));
            Assert.Empty(Type(form, "txInvoiceNo", "22099131", "txInvoiceNo_Validating"));
            Assert.Empty(Type(form, "txRocID", "A123456789", "txInvoiceNo_Validating"));
            // Both numbers pass, so the save writes them exactly as typed.
            Tool(form, "Save");
            Assert.Equal(new object[] { "22099131", "A123456789" }, Query("SELECT InvoiceNo, RocID FROM Customer WHERE CustomerAttribName = '台積'").Rows[0].ItemArray);

            // The same number on a new customer offers to copy the one on file.
            Tool(form, "AddNew");
            // The box's text spans two lines; the line breaks are removed so it can be compared as
            // one string.
            Assert.Equal(new[] { "在客戶檔裡已有相同的統一編號！請檢查是否正確若正確，請問是否要將客戶資料填入？" }, Type(form, "txInvoiceNo", "22099131", "txInvoiceNo_Validating").Select(m => m.Replace(Environment.NewLine, "")));
            // The box's default answer copies the customer on file into the new record, which is
            // why the full name appears.
            Assert.Equal("台灣積體電路", Find<TextBox>(form, "txCustomerName").Text);
            Tool(form, "Cancel");
            form.Close();
        }

        [Fact]
        public void Supplier_ATaxNumberOnFileUnderALetteredCode_IsFound()
        {
            // The supplier on file has a code with letters, and the lookup by tax number still
            // finds it.
            Query("INSERT INTO Supplier (SupplierID, SupplierAttribName, SupplierName, InvoiceNo) VALUES ('S01', '乙商行', '乙商行有限公司', '22099131')");
            ACCBAS.frmBAS150 form = Open<ACCBAS.frmBAS150>();
            Tool(form, "AddNew");
            // The invoice-number box is handed to a handler named after the address field. That
            // handler runs the duplicate check.
            Assert.Equal(new[] { "在廠商檔裡已有相同的統一編號！請檢查是否正確若正確，請問是否要將廠商資料填入？" }, Type(form, "txInvoiceNo", "22099131", "txCompanyAddress_Validating").Select(m => m.Replace(Environment.NewLine, "")));
            Assert.Equal("乙商行有限公司", Find<TextBox>(form, "txSupplierName").Text);
            Tool(form, "Cancel");
            form.Close();
        }

        [Theory]
        [InlineData("22099131", true)]   // digit sums 30
        [InlineData("22099136", true)]   // 35: divisible by 5 (the rule since 2023)
        [InlineData("12345675", true)]   // 39, seventh digit 7: its 28 may count as 1, giving 40
        [InlineData("22099132", false)]
        [InlineData("12345678", false)]
        [InlineData("2209913", false)]
        [InlineData("2209913A", false)]
        public void BusinessNumberCheck_FollowsTheCheckDigitRule(string number, bool valid)
        {
            // Weights 1,2,1,2,1,2,4,1 are applied digit by digit, and the digits of each product
            // are added. For 22099131 the products 2,4,0,18,9,2,12,1 give 2+4+0+9+9+2+3+1 = 30. A
            // number that is short or contains a letter is refused.
            Assert.Equal(valid, new iFreelancerCheck.checkUnifyNo().UnifyNoCheck(number));
        }

        [Theory]
        [InlineData("A123456789", true)]
        [InlineData("a123456789", true)]
        [InlineData("F131104093", true)]   // F counts as 15
        [InlineData("A123456788", false)]
        [InlineData("A323456789", false)]  // the second digit is 1 or 2
        [InlineData("1123456789", false)]
        public void IdentityNumberCheck_FollowsTheCheckDigitRule(string number, bool valid)
        {
            // The letter becomes two digits, A being 10, weighted 1 and 9. The next eight digits
            // are weighted 8 down to 1, and the check digit 1. For A123456789 that gives 1+0+120+9
            // = 130, a multiple of 10; with a final 8 it is 129 and is refused.
            Assert.Equal(valid, new iFreelancerCheck.checkIdentifyNo().IdentifyCheck(number));
        }

        [Fact]
        public void Template_SavesItsLines()
        {
            // A second account under class 1111 is added so the picker can offer two.
            Query("INSERT INTO AccItemGAAP (ItemID, ItemChineseName, FourthClassID, AccTorF, CusDC) VALUES ('111102', '零用金', '1111', 1, 0)");
            ACCBAS.frmBAS130 form = Open<ACCBAS.frmBAS130>();
            Tool(form, "AddNew");
            Find<TextBox>(form, "txRecordName").Text = "提現";
            // 新增 opens the item picker; two accounts are picked.
            Drive(() => Find<Button>(form, "btnadd").PerformClick(), Picks("1111", "111102"));
            // The lines live in the BAS130Detail table of the DataSet bound to the grid. Amounts
            // are set on those rows, not in the grid cells.
            DataTable lines = ((DataSet)Find<DataGridView>(form, "DataGrid1").DataSource).Tables["BAS130Detail"];
            Assert.Equal(2, lines.Rows.Count);
            // A debit of 500 and a credit of 500 make the template balance.
            lines.Select("ItemID = '1111'")[0]["DAmount"] = 500m;
            lines.Select("ItemID = '111102'")[0]["CAmount"] = 500m;

            Assert.Equal(new[] { "資料新增完成!", "是否繼續新增資料？" }, Tool(form, "Save"));
            // Each saved line is rendered as item, debit and credit with the amounts formatted as
            // whole numbers, so decimal scale does not matter. The string sort puts 1111 before
            // 111102.
            Assert.Equal(new[] { "1111 500 0", "111102 0 500" }, Query("SELECT ItemID, DAmount, CAmount FROM AccRecordDetail WHERE RecordID = (SELECT RecordID FROM AccRecord WHERE RecordName = '提現') ORDER BY ItemID")
                .Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDecimal(r[1]).ToString("0") + " " + Convert.ToDecimal(r[2]).ToString("0")));
            form.Close();
        }

        [Fact]
        public void Template_ALineDeletedThenOneAdded_InOneEdit_Saves()
        {
            ACCBAS.frmBAS130 form = Open<ACCBAS.frmBAS130>();
            DataGridView grid = Find<DataGridView>(form, "DataGrid1");
            // The template is added on the screen, as a user does before editing it.
            Tool(form, "AddNew");
            Find<TextBox>(form, "txRecordName").Text = "提現";
            // Two separate picks each add one line: 1111, then 5121.
            Drive(() => Find<Button>(form, "btnadd").PerformClick(), Picks("1111"));
            Drive(() => Find<Button>(form, "btnadd").PerformClick(), Picks("5121"));
            // The template is saved as new, then reopened for editing.
            Tool(form, "Save");
            Tool(form, "Edit");
            // The last line is deleted as a click leaves it: the grid focused, its current cell there.
            grid.Focus();
            // The current cell is moved onto the 5121 line, as a click would leave it before 刪除.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => "5121".Equals(r.Cells["dItemID"].Value)).Cells["dItemID"];
            Assert.Empty(Drive(() => Find<Button>(form, "btndel").PerformClick()));
            // The grid's blank new-row placeholder is left out of the comparison.
            Assert.Equal(new object[] { "1111" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["dItemID"].Value));
            // Adding a line after the delete, in the same edit, shows no message.
            Assert.Empty(Drive(() => Find<Button>(form, "btnadd").PerformClick(), Picks("4111")));
            DataTable lines = ((DataSet)grid.DataSource).Tables["BAS130Detail"];
            lines.Select("ItemID = '1111'")[0]["DAmount"] = 500m;
            lines.Select("ItemID = '4111'")[0]["CAmount"] = 500m;

            // Saving an edit shows only the update message, with no continue prompt.
            Assert.Equal(new[] { "資料更新完成!" }, Tool(form, "Save"));
            // 5121 is gone, and 4111 is stored with the amounts set on the screen.
            Assert.Equal(new[] { "1111 500 0", "4111 0 500" }, Query("SELECT ItemID, DAmount, CAmount FROM AccRecordDetail WHERE RecordID = (SELECT RecordID FROM AccRecord WHERE RecordName = '提現') ORDER BY ItemID")
                .Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDecimal(r[1]).ToString("0") + " " + Convert.ToDecimal(r[2]).ToString("0")));
            form.Close();
        }

        [Fact]
        public void Templates_ASearchWithNoEndCode_AfterOneWithIt_ListsThemAll()
        {
            // Two templates, 0001 and 0002, exist before the screen opens.
            Query("INSERT INTO AccRecord (RecordID, RecordName) VALUES ('0001', '提現'), ('0002', '存款')");
            ACCBAS.frmBAS130 form = Open<ACCBAS.frmBAS130>();
            // Builds a step for the search dialog that fills only the end code and confirms.
            Func<string, Action<Form>> upTo = end => query =>
            {
                Find<TextBox>(query, "txEndID").Text = end;
                Find<Button>(query, "butOK").PerformClick();
            };
            // Counts the master rows through the form's currency manager for the data source that
            // the ID box is bound to.
            Func<int> listed = () => form.BindingContext[Find<TextBox>(form, "txRecordID").DataBindings[0].DataSource, "BAS130Master"].Count;
            Tool(form, "Search", upTo("0001"));
            // An end code of 0001 leaves one template listed.
            Assert.Equal(1, listed());
            Tool(form, "Search", upTo(""));
            // An empty end code lists both templates, so the earlier range is not carried into the
            // new search.
            Assert.Equal(2, listed());
            form.Close();
        }

        [Fact]
        public void BankAccount_AddedFoundAndPrinted()
        {
            // Bank B01 exists so the bank code on the new account is accepted. Z99 gives the list
            // a second account besides the new one.
            Query("INSERT INTO Bank (BankID, BankAttribName) VALUES ('B01', '台灣銀行')");
            Query("INSERT INTO BankAccount (AccountID, AccountNo, ItemID) VALUES ('Z99', '999', '1111')");
            frmBAS170 form = Open<frmBAS170>();
            Tool(form, "AddNew");
            Find<TextBox>(form, "txBankID").Text = "B01";
            Find<TextBox>(form, "txAccountNo").Text = "123-456";
            Find<TextBox>(form, "txItemID").Text = "1111";
            Assert.Equal(new[] { "資料新增完成!", "是否繼續新增資料？" }, Tool(form, "Save"));
            // The account ID is assigned by the screen and is read back from its box.
            string id = Find<TextBox>(form, "txAccountID").Text;
            Assert.Equal("123-456", Query("SELECT AccountNo FROM BankAccount WHERE AccountID = '" + id + "'").Rows[0][0]);

            // 搜尋 takes the range on its 確定; 列印 shows the accounts of its range in the viewer.
            Tool(form, "Search", query =>
            {
                // Begin and end are both set to the new ID, so the search lists that account only.
                Find<TextBox>(query, "txBegID").Text = id;
                Find<TextBox>(query, "txEndID").Text = id;
                Find<Button>(query, "butOK").PerformClick();
            });
            Binding listed = Find<TextBox>(form, "txAccountID").DataBindings[0];
            // The count comes from the currency manager of the BAS170 member behind the ID box.
            Assert.Equal(1, form.BindingContext[listed.DataSource, "BAS170"].Count);
            DataTable printed = null;
            // Print first shows the range dialog and then the report viewer. The step tells them
            // apart by type.
            Tool(form, "Print", dialog =>
            {
                if (dialog is ACCBAS.PrintForm.frmBAS170Dlg)
                {
                    // Only the begin account is set before confirming.
                    Find<TextBox>(dialog, "txBegAccountID").Text = id;
                    Find<Button>(dialog, "butOK").PerformClick();
                    return;
                }
                // The viewer's report holds the data it prints in its registered DataSet; its
                // BAS170 table is kept for the assertion.
                printed = dialog.Controls.Find("SRV", true).OfType<Stimulsoft.Report.Viewer.StiViewerControl>().Single().Report.RegisteredData[0].Tables["BAS170"];
                dialog.Close();
                // The range dialog is still open behind the viewer. Closing it lets the Print
                // click return.
                Application.OpenForms.OfType<ACCBAS.PrintForm.frmBAS170Dlg>().Single().Close();
            });
            // The printed table holds just the new account.
            Assert.Equal(new[] { id }, printed.Rows.Cast<DataRow>().Select(r => r["AccountID"].ToString()));
            form.Close();
        }

        [Fact]
        public void BankAccounts_ToolbarClicksMoveAddEditAndCancel_AndSetTheToolsStates()
        {
            // Two accounts, so the screen can stand on a first record and on a last one.
            Query("INSERT INTO BankAccount (AccountID, AccountNo, ItemID) VALUES ('A01', '123', '1111'), ('A02', '456', '1111')");
            frmBAS170 form = Open<frmBAS170>();
            string[] keys = { "Search", "Refresh", "Print", "MoveFirst", "MovePrevious", "MoveNext", "MoveLast", "AddNew", "Edit", "Delete", "Void", "Cancel", "Save" };
            // The state is the action mode followed by the enabled tools, in the order of keys.
            Func<string> state = () => form.CurrActionMode + ": " + string.Join(" ", keys.Where(k => form.ulToolbar.Tools[k].SharedProps.Enabled));
            Func<string> shown = () => Find<TextBox>(form, "txAccountID").Text;
            // On the first record the tools that move back are disabled; on the last, the ones
            // that move forward.
            const string browseFirst = "Brows: Search Refresh Print MoveNext MoveLast AddNew Edit Delete Void";
            const string browseLast = "Brows: Search Refresh Print MoveFirst MovePrevious AddNew Edit Delete Void";

            Assert.Equal(browseFirst, state());
            Tool(form, "MoveLast");
            // MoveLast shows A02 and flips which move tools are enabled.
            Assert.Equal(new[] { "A02", browseLast }, new[] { shown(), state() });
            Tool(form, "MovePrevious");
            Assert.Equal("A01", shown());
            Tool(form, "MoveNext");
            Tool(form, "MoveFirst");
            Assert.Equal(new[] { "A01", browseFirst }, new[] { shown(), state() });

            Tool(form, "Edit");
            // Editing leaves only Cancel and Save enabled.
            Assert.Equal("Editing: Cancel Save", state());
            // Cancelling an edit asks nothing.
            Assert.Empty(Tool(form, "Cancel"));
            Assert.Equal(browseFirst, state());

            Tool(form, "AddNew");
            // Adding disables the same tools as editing.
            Assert.Equal("Adding: Cancel Save", state());
            // The new row dropped, the list stays on its last record.
            Assert.Equal(new[] { "您確定要放棄新增?" }, Tool(form, "Cancel"));
            Assert.Equal(new[] { "A02", browseLast }, new[] { shown(), state() });

            // Refresh reloads the list and goes back to the first record.
            Tool(form, "Refresh");
            Assert.Equal(browseFirst, state());
            // Exit closes and disposes the form.
            Tool(form, "Exit");
            Assert.True(form.IsDisposed);
            // None of the edits, adds or cancels wrote a row.
            Assert.Equal(2, Query("SELECT * FROM BankAccount").Rows.Count);
        }

        [Fact]
        public void BankAccount_EditedToABankCodeNotOnFile_IsRefused()
        {
            Query("INSERT INTO Bank (BankID, BankAttribName) VALUES ('B01', '台灣銀行')");
            Query("INSERT INTO BankAccount (AccountID, BankID, AccountNo, ItemID) VALUES ('A01', 'B01', '123', '1111')");
            frmBAS170 form = Open<frmBAS170>();
            Tool(form, "Edit");
            // No bank 999 is on file, so the handler shows the message and clears the box.
            Assert.Equal(new[] { "無此銀行代碼編號，請重新輸入！" }, Type(form, "txBankID", "999", "txBankID_Validating"));
            Assert.Equal("", Find<TextBox>(form, "txBankID").Text);
            Tool(form, "Cancel");
            form.Close();
        }

        [Fact]
        public void StandardSwitch_TwoOldItemsOnOneNewItem_KeepEachDepartmentsBalance()
        {
            // Switched from GAAP to EAS in 2024, opened in 2023: cash 1111 (departments 001 and 002) and 1113 (001) both go to 1101.
            ACCDAL.Utility utility = new ACCDAL.Utility();
            // These parameters and the log row set the switch up; old balances carry
            // AccountingStandard 0 and results are read with 1.
            utility.CreateUpdateParValue("AccountingStandard", "1");
            utility.CreateUpdateParValue("accYear", "2024");
            utility.CreateUpdateParValue("accStart", "2023");
            Query("INSERT INTO CloseAccountLog(Event,StartYear,AccYear,CloseDate,DoneAccYear,DoneCloseDate,Time,LogUser,Note) VALUES('會計準則切換','2024','2024','','2024','','2024-01-01 00:00:00','admin','GAAP轉換EAS')");
            Query("INSERT INTO Department(DepNo,DepName) VALUES('002','分公司')");
            Query("INSERT INTO AccItemEAS(ItemID,ItemChineseName,FourthClassID,AccTorF) VALUES('1101','現金及約當現金','1101',1)");
            // Department 001 holds 100 under 1111 plus 30 under 1113, so 130 is expected for 1101.
            // Department 002 has 50, making 180 on the item.
            Query("INSERT INTO AccBalance(AccYM,ItemID,DepNo,DebitAMT,CreditAMT,Balance,AccountingStandard) VALUES('202400','1111','001',100,0,100,'0'),('202400','1111','002',50,0,50,'0'),('202400','1113','001',30,0,30,'0')");
            ACCDAL.BAS.BAS120 items = new ACCDAL.BAS.BAS120();
            DataSet ds = new DataSet();
            // Both old items map to the one new item.
            DataTable map = ds.Tables.Add("AccBalanceCorrespond");
            foreach (string c in new[] { "OldItemID", "NewItemID", "NewItemChineseName" })
                map.Columns.Add(c);
            map.Rows.Add("1111", "1101", "現金及約當現金");
            map.Rows.Add("1113", "1101", "現金及約當現金");
            // A DataTable can belong to only one DataSet, so the old-standard balances are copied
            // into this one.
            ds.Tables.Add(items.GetBalanceCorrespondData().Tables["AccBalanceOldStandard"].Copy());

            // The call runs under Drive so any box it shows would be recorded. None is expected,
            // and the returned DataSet is discarded.
            Assert.Empty(Drive(() => Assert.True(items.CorrespondOldNewBalance(ds, out DataSet _))));
            Assert.Equal(new[] { "001 130", "002 50" }, Query("SELECT DepNo, DBalance FROM AccItemDetailEAS WHERE ItemID='1101' ORDER BY DepNo").Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDecimal(r[1]).ToString("0")));
            // The item's debit balance is the sum over both departments: 130 + 50 = 180.
            Assert.Equal(180m, Convert.ToDecimal(Query("SELECT DBalance FROM AccItemEAS WHERE ItemID='1101'").Rows[0][0]));
            Assert.Equal(new[] { "001 130", "002 50" }, Query("SELECT DepNo, Balance FROM AccBalance WHERE ItemID='1101' AND AccYM='202400' AND AccountingStandard='1' ORDER BY DepNo").Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDecimal(r[1]).ToString("0")));
        }

        [Fact]
        public void ClearClose_TwiceOnOneObject_RebuildsEachOpeningBalanceOnce()
        {
            // A carry-forward without a close date: clearing rebuilds the opening balances from the department details.
            Query("INSERT INTO CloseAccountLog(Event,StartYear,AccYear,CloseDate,DoneAccYear,DoneCloseDate,Time,LogUser,Note) VALUES('進行系統年度結轉','2023','2023','','2024','2023/12/31','2024-01-02 09:00:00','admin','')");
            // One debit and one credit of 1000 for department 001.
            Query("INSERT INTO AccItemDetailGAAP (ItemID, DepNo, DBalance, CBalance) VALUES ('1111', '001', 1000, 0), ('3351', '001', 0, 1000)");
            ACCDAL.BAS.BAS120 items = new ACCDAL.BAS.BAS120();
            // The clear runs twice on the same object, with different second arguments.
            items.ClearClose("2023", "2024", "", "2023", "");
            items.ClearClose("2023", "2023", "", "2023", "");

            // Exactly one row per item proves the second call did not add the opening balances a
            // second time.
            Assert.Equal(new[] { "202300 1111 1000", "202300 3351 1000" }, Query("SELECT AccYM, ItemID, Balance FROM AccBalance ORDER BY ItemID").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + Convert.ToDecimal(r[2]).ToString("0")));
        }

        [Fact]
        public void ClearClose_UndoesTheNewestOfTwoCarryForwardsInOneYear()
        {
            // Both logged in 2024: 2022 carried into 2023, then 2023 into 2024.
            Query("INSERT INTO CloseAccountLog(Event,StartYear,AccYear,CloseDate,DoneAccYear,DoneCloseDate,Time,LogUser,Note) VALUES('進行系統年度結轉','2021','2022','2022/11/30','2023','2022/12/31','2024-01-10 10:00:00.25','admin',''),('進行系統年度結轉','2021','2023','2023/11/30','2024','2023/12/31','2024-12-20 09:00:00.75','admin','')");
            ACCDAL.BAS.BAS120 items = new ACCDAL.BAS.BAS120();
            items.ClearClose("2021", "2024", "2023/12/31", "2021", "");

            // accYear goes back to the year the newest carry-forward started from, so the older
            // entry was not the one undone.
            Assert.Equal("2023", items.GetParValue("accYear"));
        }

        [Fact]
        public void BankAccount_InUseIsNotDeleted_AndOneNotInUseIs()
        {
            // Two accounts, both starting at 0.
            Query("INSERT INTO BankAccount (AccountID, AccountNo, ItemID, StartBalance, EndBalance) VALUES ('A01', '123-456', '1111', 0, 0), ('A02', '789', '1111', 0, 0)");
            // A fund movement on A01 puts that account in use.
            Query("INSERT INTO BankFundGAAP (Type, FundID, FundDate, AccountID, Amount, IsVoid) VALUES ('I', 'I1130315001', '2024-03-15', 'A01', 500, 0)");
            frmBAS170 form = Open<frmBAS170>();

            // The confirmation is accepted, and the delete is then refused because of the
            // movement.
            Assert.Equal(new[] { "確認刪除本筆記錄嗎?", "要刪除帳戶前，應先刪除相關的存提款資料。" }, Tool(form, "Delete"));
            Tool(form, "MoveNext");
            // A02 has no movements, so only the confirmation appears and the row is removed.
            Assert.Equal(new[] { "確認刪除本筆記錄嗎?" }, Tool(form, "Delete"));
            Assert.Equal(new[] { "A01" }, Query("SELECT AccountID FROM BankAccount").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            form.Close();
        }
    }
}
