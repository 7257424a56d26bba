/*
 * Drives ACCVOU's screens as a user would and checks what ends up in the SQLite tables or in the
 * printed report: the voucher wizard, the account picker, batch unapprove and voucher printing.
 * Each test starts from a database made by the ACCDALTests field and removed in Dispose, under the
 * admin principal. Drive runs a WinForms timer that answers whatever form is on top while a call
 * blocks. Message boxes are answered and their text recorded; other forms go to a step, usually
 * one built by Wizard, which fills each wizard screen by its type name. Query and Execute read and
 * seed the database directly, and SaveVoucher adds vouchers through VOU100.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ACCDAL.ProcessDAL;
using Xunit;
using DataObject = ACCDAL.ProcessDAL.DataObject;

namespace ACC.Tests
{
    /// <summary>
    /// 019 ACCVOU's screens on a fresh database made by ACCDALTests' set-up, whose seed holds the GAAP
    /// accounts the wizards name by default. The modal steps are answered by a timer as
    /// a user would: the step forms are filled and their buttons clicked, message boxes are answered.
    /// </summary>
    [Collection("ACC database")]
    public class ACCVOUTests : IDisposable
    {
        /// <summary>
        /// Built as a field initializer, so the fresh database exists before the constructor runs;
        /// Dispose removes it.
        /// </summary>
        private readonly ACCDALTests _database = new ACCDALTests();

        public ACCVOUTests()
        {
            // Every screen and VOU100 call in these tests then runs as admin.
            new WinAppHelper().SetPrincipal("admin");
        }

        public void Dispose()
        {
            _database.Dispose();
        }

        private static DataTable Query(string sql, params object[] parameters)
        {
            using (SQLiteConnection conn = new SQLiteConnection(new DataObject().ConnectionString))
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(sql, conn))
            {
                // Parameters come in name, value pairs, so index 0 is a name and index 1 its
                // value; an odd count throws on the missing value.
                for (int i = 0; i < parameters.Length; i += 2)
                    da.SelectCommand.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        private static void Execute(string sql, params object[] parameters)
        {
            // Statements that return no rows run through Fill as well, and the empty result is
            // dropped.
            Query(sql, parameters);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Takes the first control of that name anywhere in the tree; a missing name throws
            // from First.
            return (T)parent.Controls.Find(name, true).First();
        }

        private static string Texts(Control parent)
        {
            // Joins the text of every Label under parent, depth first and with no separator; Drive
            // reads a message box's text this way.
            return string.Concat(parent.Controls.Cast<Control>().Select(c => (c is Label ? c.Text : "") + Texts(c)));
        }

        private static void Click(Control control)
        {
            // Calls the protected OnClick through reflection, so Click handlers run on controls
            // that have no PerformClick, such as PictureBox and the wizard's tile controls.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs show while a timer plays the user: each new modal form is passed once to step (a
        /// form that stays open is passed again), and message boxes are answered with their default
        /// button, except "open voucher maintenance?", answered 否/取消. Returns the messages shown.
        /// </summary>
        private static List<string> Drive(Action show, Action<Form> step)
        {
            List<string> messages = new List<string>();
            bool busy = false;
            // A WinForms timer ticks only while a message loop runs, which the modal screens
            // opened by show provide.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Any visible form counts, modal or not; the last one in OpenForms is taken as the
                // newest.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                // busy holds off further ticks until the queued answer has run; a form without a
                // handle cannot take BeginInvoke.
                if (busy || top == null || !top.IsHandleCreated)
                    return;
                busy = true;
                top.BeginInvoke(new Action(() =>
                {
                    busy = false;
                    // Any subclass of Form goes to step, which may leave it open; it is then
                    // passed again on a later tick.
                    if (top.GetType() != typeof(Form))
                    {
                        step(top);
                        return;
                    }
                    string text = Texts(top);
                    messages.Add(text);
                    List<Button> buttons = Buttons(top);
                    // A message containing 是否需至 gets the first button whose text begins with 否 or
                    // 取消; every other box gets its AcceptButton.
                    Button answer = text.Contains("是否需至") ? buttons.First(b => b.Text.StartsWith("否") || b.Text.StartsWith("取消")) : (Button)top.AcceptButton;
                    answer.PerformClick();
                }));
            };
            timer.Start();
            // show returns only once the last screen it opened has closed, and the timer is
            // disposed even when show throws.
            try { show(); } finally { timer.Dispose(); }
            return messages;
        }

        private static List<Button> Buttons(Control parent)
        {
            // Collects every Button in the control tree, following the Controls collections, with
            // each control before its descendants.
            return parent.Controls.Cast<Control>().SelectMany(c => (c is Button ? new List<Button> { (Button)c } : new List<Button>()).Concat(Buttons(c))).ToList();
        }

        /// <summary>
        /// The steps of a wizard as a user fills them: the kind picked on the tile's chooser, the
        /// amount of each line (empty: leave it empty; null: cancel the step), a tax of 50 and the
        /// whole amount paid by the first way of payment after the trial balance.
        /// </summary>
        private static Action<Form> Wizard(int kind, params string[] lineAmounts)
        {
            // Counts the line screens answered so far; the closure keeps it across calls, so each
            // result of Wizard serves one run.
            int lines = 0;
            return form =>
            {
                // The wizard screens lay their fields on this chart; it is null on a screen
                // without it.
                Control chart = form.Controls.Find("ifRectangleChart1", true).FirstOrDefault();
                switch (form.GetType().Name)
                {
                    case "frmItemType":
                        // Kind 1 is taken as it is; any other kind is picked by clicking its
                        // uncheck picture first.
                        if (kind != 1)
                            Click(Find<PictureBox>(form, "uncheck" + kind));
                        Find<Button>(form, "btnNext").PerformClick();
                        break;
                    case "frmIntro":
                        Find<Button>(form, "btnStart").PerformClick();
                        break;
                    case "frmDvalue":
                        // A screen with txName is a goods line; one with only txAmount is the tax
                        // step.
                        if (chart.Controls["txName"] != null)
                        {
                            // Visit n takes lineAmounts[n], and the last entry repeats once they
                            // run out. With ("", null), the first visit leaves the amount empty,
                            // and the next visit gets null and cancels.
                            string amount = lineAmounts[Math.Min(lines++, lineAmounts.Length - 1)];
                            if (amount == null)
                            {
                                Find<Button>(form, "btnCancel").PerformClick();
                                return;
                            }
                            // Names the lines 品項1, 品項2 and so on from the counter just
                            // incremented.
                            chart.Controls["txName"].Text = "品項" + lines;
                            chart.Controls["txAmount"].Text = amount;
                        }
                        else if (chart.Controls["txAmount"] != null)
                            chart.Controls["txAmount"].Text = "50";
                        Find<Button>(form, "btnNext").PerformClick();
                        break;
                    case "frmCvalue":
                        // An enabled btnNext means the payment already balances, so the step moves
                        // on.
                        if (Find<Button>(form, "btnNext").Enabled)
                        {
                            Find<Button>(form, "btnNext").PerformClick();
                            return;
                        }
                        // Otherwise the form's full Amount, read by reflection, goes into the
                        // first txAmount field, and btnbalance is pressed; the form stays open for
                        // the next visit.
                        chart.Controls.Cast<Control>().First(c => c.Name.StartsWith("txAmount")).Text = form.GetType().GetProperty("Amount").GetValue(form).ToString();
                        Find<Button>(form, "btnbalance").PerformClick();
                        break;
                    case "frmview":
                        // The preview screen is confirmed with btnOK.
                        Find<Button>(form, "btnOK").PerformClick();
                        break;
                    default:
                        // Any other screen is moved on with btnNext.
                        Find<Button>(form, "btnNext").PerformClick();
                        break;
                }
            };
        }

        private static ACCVOU.frmVOU000 OpenElf()
        {
            ACCVOU.frmVOU000 elf = new ACCVOU.frmVOU000();
            elf.Show();
            // DoEvents lets the tile menu load before any tile is clicked.
            Application.DoEvents();
            return elf;
        }

        [Theory]
        [InlineData("商品進貨/退出", 1, "D5121:1000 D1281:50 C1111:1050")]
        [InlineData("商品銷售/退回", 1, "D1111:1050 C4111:1000 C2281:50")]
        [InlineData("銀行存款/提款", 2, "D1111:1000 C1113:1000")]
        [InlineData("收到帳款", 1, "D1111:1000 C1141:1000")]
        [InlineData("支付帳款", 1, "D2141:1000 C1111:1000")]
        [InlineData("票據兌現", 1, "D1113:1000 C1131:1000")]
        [InlineData("日常支出/採購", 1, "D6252:1000 C1111:1000")]
        [InlineData("支付行政費用", 1, "D6251:1000 C1111:1000")]
        [InlineData("支付業務費用", 2, "D6258:1000 D1281:50 C1111:1050")]
        [InlineData("其他收入", 1, "D1111:1050 C4611:1000 C2281:50")]
        public void ElfTile_WizardSavesABalancedVoucherWithTheTilesAccounts(string tile, int kind, string lines)
        {
            ACCVOU.frmVOU000 elf = OpenElf();
            // The menu must hold ten tiles, matching the ten InlineData rows.
            Assert.Equal(10, Find<Control>(elf, "tlpmenuList").Controls.Count);

            // Clicking the tile starts the wizard; every line gets 1000 and the tax step 50.
            List<string> messages = Drive(() => Click(Find<Control>(elf, tile)), Wizard(kind, "1000"));
            elf.Close();

            Assert.Contains(messages, m => m.StartsWith("傳票資料產生成功"));
            DataTable head = Query("SELECT VoucherID, Amount, Status, Source FROM AccVoucherGAAP");
            Assert.Single(head.Rows);
            DataTable detail = Query("SELECT ItemID, DepNo, DAmount, CAmount FROM AccVoucherDetailGAAP WHERE VoucherID = @ID ORDER BY SEQ", "@ID", head.Rows[0]["VoucherID"]);
            // Lists the debit lines first and the credit lines after, each written as D or C, the
            // account and the amount with no decimals, as in D5121:1000.
            string saved = string.Join(" ", detail.Rows.Cast<DataRow>().OrderBy(r => Convert.ToDecimal(r["DAmount"]) > 0 ? 0 : 1).Select(r =>
                (Convert.ToDecimal(r["DAmount"]) > 0 ? "D" + r["ItemID"] + ":" + Convert.ToDecimal(r["DAmount"]).ToString("0") : "C" + r["ItemID"] + ":" + Convert.ToDecimal(r["CAmount"]).ToString("0"))));
            // The expected lines get the same debit-first ordering; since OrderBy is stable, the
            // SEQ order within each side must match the order written in the expectation.
            Assert.Equal(string.Join(" ", lines.Split(' ').OrderBy(l => l[0] == 'D' ? 0 : 1)), saved);
            // Debits must equal credits and the head's Amount: for a purchase of 1000 with tax 50,
            // that is 1050 on each side.
            decimal debit = detail.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["DAmount"]));
            Assert.Equal(debit, detail.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["CAmount"])));
            Assert.Equal(debit, Convert.ToDecimal(head.Rows[0]["Amount"]));
            // Every line must land on department 001.
            Assert.All(detail.Rows.Cast<DataRow>(), r => Assert.Equal("001", r["DepNo"]));
            Assert.Equal("1", head.Rows[0]["Status"].ToString());
            // The head is saved with status 1 and the wizard's source text.
            Assert.Equal("產生自智能傳票精靈", head.Rows[0]["Source"]);
        }

        [Fact]
        public void ElfWizard_RefusesALineWithNoAmount_AndSavesNothingWhenCancelled()
        {
            ACCVOU.frmVOU000 elf = OpenElf();
            // The first line is left empty, and the step is cancelled on its second visit.
            List<string> messages = Drive(() => Click(Find<Control>(elf, "商品進貨/退出")), Wizard(1, "", null));
            elf.Close();

            Assert.Contains("請輸入金額!", messages);
            // Cancelling leaves no voucher head behind.
            Assert.Empty(Query("SELECT VoucherID FROM AccVoucherGAAP").Rows);
        }

        [Fact]
        public void ElfWizard_AnAmountOfOnlyAPoint_ShowsZeroWhenTheFieldIsLeft()
        {
            ACCVOU.frmVOU000 elf = OpenElf();
            // Screens other than the one checked here are answered by the ordinary wizard.
            Action<Form> wizard = Wizard(1, "1000");
            Exception failure = null;
            string shown = null;
            Drive(() => Click(Find<Control>(elf, "支付帳款")), form =>
            {
                // Only the first frmCvalue visit is intercepted; once shown is set, later visits
                // go to the wizard.
                if (form.GetType().Name != "frmCvalue" || shown != null)
                {
                    wizard(form);
                    return;
                }
                TextBox amount = (TextBox)Find<Control>(form, "ifRectangleChart1").Controls.Cast<Control>().First(c => c.Name.StartsWith("txAmount"));
                amount.Text = ".";
                // ValidateChildren runs the field's validation as leaving the field would; any
                // exception is kept so the test can assert there was none.
                try { form.ValidateChildren(); } catch (Exception ex) { failure = ex; }
                shown = amount.Text;
                // Cancelling ends the wizard after the displayed value has been read.
                Find<Button>(form, "btnCancel").PerformClick();
            });
            elf.Close();

            Assert.Null(failure);
            Assert.Equal("0", shown);
        }

        [Fact]
        public void AccountPicker_SearchWithAnAsteriskInside_FindsNothing_AndEndAsterisksStillMatch()
        {
            ACCVOU.frmVOU100AddItem picker = new ACCVOU.frmVOU100AddItem();
            picker.Show();
            Application.DoEvents();
            // The first search option is chosen before any text is typed.
            Find<ComboBox>(picker, "cbosearch").SelectedIndex = 0;
            DataGridView grid = Find<DataGridView>(picker, "DataGrid1");

            Find<TextBox>(picker, "txsearch").Text = "11*1";
            Find<Button>(picker, "butSearch").PerformClick();
            // An asterisk between characters matches no account.
            Assert.Equal(0, grid.Rows.Count);

            // A trailing asterisk matches by prefix: every account found must start with 111, and
            // 1111 must be among them.
            Find<TextBox>(picker, "txsearch").Text = "111*";
            Find<Button>(picker, "butSearch").PerformClick();
            List<string> found = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToList();
            picker.Close();
            Assert.Contains("1111", found);
            Assert.All(found, id => Assert.StartsWith("111", id));
        }

        [Fact]
        public void ElfPurchase_LineOrTaxOnANonTransactionAccount_IsRefusedAndAskedAgain()
        {
            // Adds account 128101 under 1281 with AccTorF 0; the wizard must refuse it both as a
            // line account and as the tax account.
            Execute("INSERT INTO AccItemGAAP (ItemID, ItemChineseName, FourthClassID, AccTorF, CusDC) VALUES ('128101', '進項稅額', '1281', 0, 0)");
            Action<Form> wizard = Wizard(1, "1000");
            // One flag per screen kind, so 128101 is typed once into a line screen and once into
            // the tax screen.
            bool lineTyped = false, taxTyped = false;
            ACCVOU.frmVOU000 elf = OpenElf();
            List<string> messages = Drive(() => Click(Find<Control>(elf, "商品進貨/退出")), form =>
            {
                Control chart = form.Controls.Find("ifRectangleChart1", true).FirstOrDefault();
                // A frmDvalue with txItemID is a line screen if it also has txName, and the tax
                // screen if it does not; the account is typed only on the first visit of each
                // kind.
                if (form is ACCVOU.Voucherelf.frmDvalue && chart.Controls["txItemID"] != null && !(chart.Controls["txName"] == null ? taxTyped : lineTyped))
                {
                    if (chart.Controls["txName"] == null) taxTyped = true; else lineTyped = true;
                    chart.Controls["txItemID"].Text = "128101";
                }
                // The ordinary wizard then fills the amounts and presses Next, so the refusal
                // comes from that click, and the screen comes back for another visit.
                wizard(form);
            });
            elf.Close();

            // One refusal for the line and one for the tax.
            Assert.Equal(2, messages.Count(m => m == "此科目不為交易科目，無法產生傳票！"));
            // The voucher saved after the retry uses the default accounts 5121, 1281 and 1111.
            Assert.Equal(new[] { "1111", "1281", "5121" }, Query("SELECT ItemID FROM AccVoucherDetailGAAP ORDER BY ItemID").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Theory]
        [InlineData("其他收入", "C4611:1000")]
        [InlineData("收到帳款", "C1141:1000")]
        public void ElfWizard_RefusesASummaryAccountOnALine_AndSavesTheLineEnteredAgain(string tile, string line)
        {
            // 4612 is added under 4611 with AccTorF 0, to be typed into the tile's line.
            Execute("INSERT INTO AccItemGAAP (ItemID, ItemChineseName, FourthClassID, AccTorF) VALUES ('4612', '其他勞務收入', '4611', 0)");
            Action<Form> wizard = Wizard(1, "1000");
            bool typed = false;
            ACCVOU.frmVOU000 elf = OpenElf();
            List<string> messages = Drive(() => Click(Find<Control>(elf, tile)), form =>
            {
                Control chart = form.Controls.Find("ifRectangleChart1", true).FirstOrDefault();
                // Only the first screen with a line name gets 4612; later visits keep the tile's
                // default account.
                if (!typed && chart != null && chart.Controls["txName"] != null)
                {
                    chart.Controls["txItemID"].Text = "4612";
                    typed = true;
                }
                wizard(form);
            });
            elf.Close();

            Assert.Contains("此科目不為交易科目，無法產生傳票！", messages);
            // The credit lines other than the tax account 2281 must be only the tile's default
            // account at 1000.
            DataTable detail = Query("SELECT ItemID, CAmount FROM AccVoucherDetailGAAP WHERE CAmount > 0 AND ItemID <> '2281'");
            Assert.Equal(new[] { line }, detail.Rows.Cast<DataRow>().Select(r => "C" + r["ItemID"] + ":" + Convert.ToDecimal(r["CAmount"]).ToString("0")));
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void ElfPurchaseAndPackaging_UnderIFRS_PaymentStepDefaultsThePrepaymentRowTo111101(int kind)
        {
            // Switching AccountingStandard makes the wizard use AccItemIFRS, which gets the
            // accounts it needs next.
            Execute("UPDATE SetParameter SET ParValue = '2' WHERE ParName = 'AccountingStandard'");
            Execute("INSERT INTO AccItemIFRS (ItemID, ItemChineseName, FourthClassID, AccTorF) VALUES ('110101', '現金', '1101', 1), ('110102', '銀行存款', '1101', 1), "
                + "('111101', '預付貨款', '1111', 1), ('111105', '進項稅額', '1111', 1), ('210501', '應付票據', '2105', 1), ('210502', '應付帳款', '2105', 1), ('510201', '進貨', '5102', 1), ('510408', '包裝費', '5104', 1)");
            Action<Form> wizard = Wizard(kind, "1000");
            string prepayment = null;
            ACCVOU.frmVOU000 elf = OpenElf();
            Drive(() => Click(Find<Control>(elf, "商品進貨/退出")), form =>
            {
                // Every screen except the payment one goes to the wizard; the payment screen is
                // read and then cancelled.
                if (!(form is ACCVOU.Voucherelf.frmCvalue))
                {
                    wizard(form);
                    return;
                }
                Control chart = Find<Control>(form, "ifRectangleChart1");
                // The prepayment account and its label name, joined by a space.
                prepayment = chart.Controls["txitemPrepayment"].Text + " " + chart.Controls["lbnamePrepayment"].Text;
                Find<Button>(form, "btnCancel").PerformClick();
            });
            elf.Close();

            Assert.Equal("111101 預付貨款", prepayment);
        }

        /// <summary>Saves a voucher dated today through VOU100 with the given status.</summary>
        private static string SaveVoucher(string status)
        {
            ACCPub.VOU.VOU100 vou = new ACCPub.VOU.VOU100();
            string id = vou.AddID(DateTime.Today.ToString("yyyy/MM/dd"));
            DataSet ds = new DataSet();
            DataTable master = ds.Tables.Add("VOU100Master");
            foreach (string c in new[] { "VoucherID", "VoucherDate", "VoucherType", "Status", "SysUser", "SysDate", "Amount", "Notes", "Source", "VouCount", "CurrName", "ExcRate" })
                master.Columns.Add(c);
            // Dated today with the given status, and an amount of 300 moved from 1111 to 1113
            // across the two lines.
            master.Rows.Add(id, DateTime.Today, "3", status, "admin", DateTime.Now, 300, "", "", 1, "NTD", 1);
            DataTable detail = ds.Tables.Add("VOU100Detail");
            foreach (string c in new[] { "VoucherID", "SEQ", "ItemID", "DepNo", "Notes", "DAmount", "CAmount", "CurrDAmount", "CurrCAmount" })
                detail.Columns.Add(c);
            detail.Rows.Add(id, 1, "1113", "001", "", 300, 0, 300, 0);
            detail.Rows.Add(id, 2, "1111", "001", "", 0, 300, 0, 300);
            Assert.True(vou.RunAddData(ds), vou.GetMessage(true));
            return id;
        }

        [Fact]
        public void BatchUnapprove_ListsApprovedVouchers_AndClearsOnlyTheTickedOnes()
        {
            // Three vouchers with status 2 and one with status 1; the list must show only the
            // first three.
            string[] ids = { SaveVoucher("2"), SaveVoucher("2"), SaveVoucher("2"), SaveVoucher("1") };
            ACCVOU.frmVOU120 form = new ACCVOU.frmVOU120();
            form.Show();
            Application.DoEvents();
            DataGridView grid = Find<DataGridView>(form, "DataGrid1");

            Find<Button>(form, "butQuery").PerformClick();
            Assert.Equal(ids.Take(3), grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
            // Pressing butPrint with nothing ticked only shows a message, so the step is empty.
            List<string> messages = Drive(() => Find<Button>(form, "butPrint").PerformClick(), f => { });
            Assert.Equal(new[] { "請選擇傳票明細，否則無法取消！" }, messages);

            // Column 0 holds the tick box and column 1 the voucher ID.
            grid.Rows[0].Cells[0].Value = true;
            grid.Rows[2].Cells[0].Value = true;
            messages = Drive(() => Find<Button>(form, "butPrint").PerformClick(), f => { });

            Assert.Equal(new[] { "更新完成!!" }, messages);
            // The ticked first and third go back to status 1, the unticked second stays at 2, and
            // the fourth was 1 already.
            Assert.Equal(new[] { "1", "2", "1", "1" }, ids.Select(id => Query("SELECT Status FROM AccVoucherGAAP WHERE VoucherID = @ID", "@ID", id).Rows[0][0].ToString()));
            // After the update, the grid keeps only the voucher that is still at status 2.
            Assert.Equal(new[] { ids[1] }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
            form.Close();
        }

        [Fact]
        public void VoucherPrint_ReportGetsTheVouchersOfTheNumberRange()
        {
            string[] ids = { SaveVoucher("1"), SaveVoucher("1"), SaveVoucher("1") };
            ACCVOU.PrintForm.frmVOU100Dlg dialog = new ACCVOU.PrintForm.frmVOU100Dlg();
            dialog.Show();
            Application.DoEvents();
            // The range starts at the second voucher, so the first one is left out.
            Find<TextBox>(dialog, "txBegID").Text = ids[1];
            Find<TextBox>(dialog, "txEndID").Text = ids[2];
            DataSet printed = null;
            string layout = null;

            Drive(() => Find<Button>(dialog, "butOK").PerformClick(), report =>
            {
                // The report form's SRV viewer holds the report, which is read before the form is
                // closed.
                Stimulsoft.Report.StiReport shown = Find<Stimulsoft.Report.Viewer.StiViewerControl>(report, "SRV").Report;
                printed = shown.RegisteredData.Single();
                layout = shown.ReportFile;
                report.Close();
            });
            dialog.Close();

            Assert.EndsWith("VOU100_Cut.mrt", layout);
            // Each voucher has two detail lines, so each ID in the range appears twice.
            Assert.Equal(new[] { ids[1], ids[1], ids[2], ids[2] }, printed.Tables["VOU100Detail"].Rows.Cast<DataRow>().Select(r => r["VoucherID"].ToString()).OrderBy(v => v));
        }
    }
}
