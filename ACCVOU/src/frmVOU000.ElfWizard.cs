/*
 * Runs a step-by-step dialog wizard that builds one accounting voucher from user input and saves
 * it. Three entry methods each fill an ElfSpec with captions, default account codes per accounting
 * standard, the debit or credit side and the payment kinds, then hand it to RunElfWizard.
 * RunElfWizard loops over a step number and shows one modal form per step. The dialog result and
 * the input checks decide whether it moves on, repeats the step or stops. The Voucher, the current
 * document's record list, the running total and the form fields depno and VouCount are shared
 * across the steps. Helpers lay out input controls on the step forms, and SaveElfVoucher turns the
 * finished Voucher into master and detail tables and writes them through objVOU100.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ACCDAL.BAS;
using ACCDAL.ProcessDAL;
using ACCVOU.Voucherelf;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCVOU
{
    /// <summary>
    /// 進貨退出、銀行提款、廣告費: three wizards that share one set of steps. Each names its
    /// entries, its default accounts (GAAP, EAS, IFRS) and the side its lines stand on; the steps
    /// are those of the sibling wizards: intro, basic data, lines, line list, tax, payment, review
    /// and save.
    /// </summary>
    public partial class frmVOU000 : ACCBase.FormBase
    {
        /// <summary>
        /// Holds everything that differs between the three wizards; the arrays are read by
        /// position, so LineItem and TaxItem need three entries in GAAP, EAS, IFRS order, and each
        /// PayItems row needs one entry per PayKinds element, matched to PayLabels by the same
        /// index.
        /// </summary>
        private class ElfSpec
        {
            /// <summary>單據名稱, e.g. 進貨退出</summary>
            public string Name;
            /// <summary>明細欄位名稱: 品項、金額、會計科目</summary>
            public string[] LineLabels;
            /// <summary>明細預設科目 GAAP, EAS, IFRS</summary>
            public string[] LineItem;
            /// <summary>true: 明細記借方、收付記貸方; false: 明細記貸方、收付記借方</summary>
            public bool LineDebit;
            /// <summary>稅額預設科目 GAAP, EAS, IFRS; null: 無稅額步驟</summary>
            public string[] TaxItem;
            /// <summary>收付步驟的說明、合計名稱</summary>
            public string PayNote, PayTotalName;
            /// <summary>收付方式 (frmCvalue 的欄位名稱) 與顯示名稱</summary>
            public string[] PayKinds, PayLabels;
            /// <summary>收付方式預設科目, 每個會計準則一列</summary>
            public string[][] PayItems;
        }

        //進貨退出
        private void purchasereturn()
        {
            // Purchase return writes its lines on the credit side (LineDebit false), so its tax
            // line is also credited and the payment form is given the other side; its last payment
            // kind has an empty default account under every standard.
            RunElfWizard(new ElfSpec
            {
                Name = "進貨退出",
                LineLabels = new[] { "退出品項", "退出金額", "會計科目" },
                LineItem = new[] { "5123", "5123", "510203" },
                LineDebit = false,
                TaxItem = new[] { "1281", "1268", "111105" },
                PayNote = "請填寫此次廠商退回貨款的方式及金額，若有多個退款方式請個別輸入到對應的項目中。",
                PayTotalName = "已退回金額",
                PayKinds = new[] { "Cash", "Transfer", "Notrecivable", "Other" },
                PayLabels = new[] { "現        金", "轉        帳", "沖應付帳款", "其        他" },
                PayItems = new[] { new[] { "1111", "1113", "2141", "" }, new[] { "1111", "1113", "2171", "" }, new[] { "110101", "110102", "210502", "" } }
            });
        }

        //銀行提款
        private void bankdeposit()
        {
            // Bank withdrawal has no tax step (TaxItem null), which drops that sentence from the
            // intro, sends the line list straight to payment, and offers a single payment kind.
            RunElfWizard(new ElfSpec
            {
                Name = "銀行提款",
                LineLabels = new[] { "提款明細", "提款金額", "會計科目" },
                LineItem = new[] { "1111", "1111", "110101" },
                LineDebit = true,
                TaxItem = null,
                PayNote = "請填寫此次提款的銀行帳戶科目及金額。",
                PayTotalName = "已提領金額",
                PayKinds = new[] { "Transfer" },
                PayLabels = new[] { "銀行存款" },
                PayItems = new[] { new[] { "1113" }, new[] { "1113" }, new[] { "110102" } }
            });
        }

        //廣告費
        private void advertisingfees()
        {
            // Advertising fees debit both the lines and the tax, and offer four payment kinds, the
            // last with no default account.
            RunElfWizard(new ElfSpec
            {
                Name = "廣告費",
                LineLabels = new[] { "廣告費明細", "廣告費金額", "會計科目" },
                LineItem = new[] { "6258", "6118", "520108" },
                LineDebit = true,
                TaxItem = new[] { "1281", "1268", "111105" },
                PayNote = "請填寫此次支付廣告費的方式及金額，若有多個支付方式請個別輸入到對應的項目中。",
                PayTotalName = "已支付金額",
                PayKinds = new[] { "Cash", "Transfer", "Cheque", "Other" },
                PayLabels = new[] { "現        金", "轉        帳", "支        票", "其        他" },
                PayItems = new[] { new[] { "1111", "1113", "2131", "" }, new[] { "1111", "1113", "2161", "" }, new[] { "110101", "110102", "210501", "" } }
            });
        }

        /// <summary>
        /// 依會計準則取預設科目 (GAAP, EAS, IFRS)
        /// </summary>
        private string StdItem(string[] items)
        {
            // Picks the array slot by the AccStandard text; any other value gives an empty string,
            // which leaves the account field blank and the name label untouched by SetElfItemName.
            switch (AccStandard)
            {
                case "GAAP": return items[0];
                case "EAS": return items[1];
                case "IFRS": return items[2];
                default: return "";
            }
        }

        private static Font ElfFont(float size, FontStyle style = FontStyle.Regular)
        {
            // Every wizard control uses this face; each call creates a new Font object.
            return new Font("微軟正黑體", size, style, GraphicsUnit.Point, ((byte)(136)));
        }

        private static Label ElfLabel(string name, string text, int left, int top, float size = 13.25F)
        {
            // AutoSize makes the width follow the text, which callers rely on when they place the
            // next control at this label's Right.
            return new Label { AutoSize = true, Name = name, Text = text, Left = left, Top = top, BackColor = Color.Transparent, Font = ElfFont(size), ForeColor = SystemColors.ControlText };
        }

        /// <summary>
        /// flag is the step: 2 basic data, 3 line, 4 line list, 5 tax, 6 payment, 7 review and
        /// save; 0 ends the wizard.
        /// </summary>
        private void RunElfWizard(ElfSpec spec)
        {
            // flag is the current step; it starts at 1 for the intro and the loop runs while it
            // stays above 1, so setting it to 0 anywhere ends the wizard without saving.
            int flag = 1;
            // total sums the current document's line and tax amounts and becomes the target of the
            // payment step, where it is reset; e.g. a line of 1000 and tax of 50 show 1,050 as the
            // document amount.
            decimal total = 0;
            VouCount = 0;
            // strDecime is a form field, read later by the rounding calls and by format.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
            // For strDecime 2 the format is "##,##0.00", so 1234.5 shows as "1,234.50".
            string format = "##,##0." + new string('0', strDecime);
            // vou collects every record of the voucher across all documents, while records holds
            // only the current document's lines for the list in step 4.
            Voucher vou = new Voucher();
            List<Record> records = new List<Record>();

            //流程說明
            frmIntro intro = new frmIntro();
            intro.StepNote.Text = "您此次要登錄的為【" + spec.Name + "】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            intro.lbnoticesign.Text = "注意事項：";
            intro.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine + "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine + "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            intro.lbprocesssign.Text = "流程說明：";
            int n = 1;
            // n numbers the steps as the text is built, so the tax sentence only takes a number
            // when TaxItem is set and the later items shift down by one when it is not.
            intro.lbprocess.Text = (n++) + "、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine
                + (n++) + "、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine
                + (n++) + "、填寫" + spec.LineLabels[0] + "、" + spec.LineLabels[1] + "、所屬的會計科目。" + Environment.NewLine
                + (spec.TaxItem != null ? (n++) + "、填寫此次的稅額、所屬的會計科目，以及其他需註記事項（備註）。" + Environment.NewLine : "")
                + (n++) + "、" + spec.PayNote + Environment.NewLine
                + (n++) + "、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            intro.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            intro.btnStart.ForeColor = Color.White;
            intro.btnCancel.BackColor = Color.White;
            intro.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
            // Cancelling the intro returns before VouCount or the voucher is used.
            if (intro.ShowDialog() == DialogResult.Cancel)
            { return; }
            flag += 1;

            while (flag > 1)
            {
                switch (flag)
                {
                    //步驟一，填寫單據日期、所屬部門及備註
                    case 2:
                    {
                        frmBasic basic = new frmBasic();
                        // The basic-data step runs once per wizard; later documents come back to
                        // step 3, so VouCount counts documents starting here.
                        VouCount = 1;
                        basic.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        basic.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        basic.btnNext.ForeColor = Color.White;
                        basic.btnCancel.BackColor = Color.White;
                        basic.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
                        // Any result other than OK or Cancel leaves flag at 2, so the same step is
                        // shown again.
                        DialogResult result = basic.ShowDialog();
                        if (result == DialogResult.Cancel) { flag = 0; }
                        else if (result == DialogResult.OK)
                        {
                            DataSet dsCurrency = new BAS180().CreateDataSet();
                            vou.Note = basic.note;
                            vou.Date = basic.date;
                            vou.currName = objUti.GetParValue("VouCurrency");
                            // Takes the rate from the first Currency row whose English name equals
                            // the VouCurrency parameter; if none matches, currRate is not set
                            // here.
                            foreach (DataRow dr in dsCurrency.Tables["Currency"].Rows)
                            {
                                if (dr["CurrEnglishName"].ToString() == vou.currName)
                                {
                                    vou.currRate = Convert.ToDecimal(dr["ExcRate"]);
                                    break;
                                }
                            }
                            // depno is a form field; it is stamped on every line and tax record
                            // and handed to the payment form.
                            depno = basic.depno;
                            flag += 1;
                        }
                        break;
                    }
                    //步驟二，明細內容
                    case 3:
                    {
                        frmDvalue value = new frmDvalue();
                        value.btnAdd.Visible = false;
                        value.StepNote.Text = "接下來，請您依據此次" + spec.Name + "的明細填寫以下資料。【" + spec.LineLabels[0] + "】此資訊將會存至傳票的科目摘要說明欄。";
                        value.lblocation.Text = spec.LineLabels[0];
                        value.btnNext.TabIndex = 3;
                        value.btnCancel.TabIndex = 4;
                        TextBox txName, txAmount, txItemID;
                        // Builds the three input fields and returns them; the name label starts
                        // with the document name until SetElfItemName replaces it with the default
                        // account's name.
                        AddElfAmountFields(value, spec.LineLabels, "txName", out txName, out txAmount, out txItemID, spec.Name);
                        txItemID.Text = StdItem(spec.LineItem);
                        SetElfItemName(value, txItemID.Text);

                        DialogResult result = value.ShowDialog();
                        if (result == DialogResult.Cancel)
                        {
                            // Cancelling ends the wizard at once while the voucher is empty; once
                            // records exist the user must confirm, and answering No keeps flag at
                            // 3 so the step reopens with empty fields.
                            if (vou.Records.Count == 0 || IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                                flag = 0;
                        }
                        else if (result == DialogResult.OK)
                        {
                            string itemid;
                            decimal amount;
                            // Checks run in order and stop at the first failure; any failure
                            // leaves flag at 3 so a fresh form is shown and the line must be typed
                            // again. Input such as "0", "-5" or text that does not parse is
                            // rejected.
                            if (string.IsNullOrEmpty(txName.Text.Trim()))
                                IFMessage.Show(spec.LineLabels[0] + "不可空白!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                            else if (string.IsNullOrEmpty(txAmount.Text.Trim()))
                                IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                            else if (!decimal.TryParse(txAmount.Text.Trim(), out amount) || amount <= 0)
                                IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                            else if (string.IsNullOrEmpty(txItemID.Text.Trim()))
                                IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                            else if (CheckExistItem(txItemID.Text.Trim(), out itemid))
                            {
                                // Reached only when CheckExistItem returns true, and it also gives
                                // the account id to store; when it returns false nothing is added
                                // and the step repeats.
                                Record record = new Record();
                                record.Add(itemid, depno);
                                record.Note = txName.Text.Trim();
                                // Rounding to the system decimal count happens before the amount
                                // is stored and summed, so total and the voucher agree.
                                amount = objUti.RoundValue(amount, strDecime);
                                // The spec's side decides which column gets the amount; the other
                                // column is left as Record starts it.
                                if (spec.LineDebit) record.Debit = amount; else record.Credit = amount;
                                total += amount;
                                vou.AddRecord(record);
                                // The record goes into both lists: vou for saving and records for
                                // the list shown in step 4.
                                records.Add(record);
                                flag += 1;
                            }
                        }
                        break;
                    }
                    //步驟三，明細清單：新增其他明細或下一步
                    case 4:
                    {
                        frmDvalue value = new frmDvalue();
                        value.btnAdd.Visible = true;
                        value.btnAdd.Text = "新增其他" + spec.LineLabels[0];
                        value.StepNote.Text = "已為您新增此" + spec.Name + "的科目明細，您可以點選【新增其他" + spec.LineLabels[0] + "】填寫其他明細，若沒有其他明細，請點選【下一步】。";
                        // The list step moves lblocation to the top of the panel and places a
                        // caption and grid there instead of input fields.
                        value.lblocation.Location = new Point(22, 39);
                        Label lblText = ElfLabel("lbList", "以下為" + spec.Name + "明細清單(分錄摘要清單)：", 22, 10, 12F);
                        value.ifRectangleChart1.Controls.Add(lblText);
                        DataGridView dgv = new DataGridView();
                        dgv.Name = "productdgv";
                        dgv.AutoGenerateColumns = false;
                        dgv.AllowUserToAddRows = false;
                        dgv.ReadOnly = true;
                        dgv.RowHeadersVisible = false;
                        dgv.BackgroundColor = Color.White;
                        dgv.Location = new Point(22, 40);
                        // The grid fills the panel less 22 pixels on each side and leaves room for
                        // the caption above it.
                        dgv.Size = new Size(value.ifRectangleChart1.Width - 44, value.ifRectangleChart1.Height - 55);
                        dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "dproduct", HeaderText = "摘要(" + spec.LineLabels[0] + ")", DataPropertyName = "Note", Width = 350 });
                        // The amount column binds to Debit or Credit by the spec, so it shows the
                        // side the lines were written to.
                        dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "dAmount", HeaderText = "金額", DataPropertyName = spec.LineDebit ? "Debit" : "Credit", Width = 200 });
                        dgv.Columns["dAmount"].DefaultCellStyle.Format = format;
                        dgv.Columns["dAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "dItemID", HeaderText = "會計科目", DataPropertyName = "ItemID", Width = 120 });
                        dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "dItemIDName", HeaderText = "科目名稱", DataPropertyName = "ItemChineseName", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
                        // ToList gives the grid a copy, so later changes to records do not reach
                        // this binding.
                        dgv.DataSource = records.ToList();
                        value.ifRectangleChart1.Controls.Add(dgv);

                        DialogResult result = value.ShowDialog();
                        // Yes comes from the add button and loops back to step 3 for another line;
                        // OK moves on to tax, or straight to payment when the spec has no tax
                        // account.
                        if (result == DialogResult.Cancel) { flag = 0; }
                        else if (result == DialogResult.Yes) { flag = 3; }
                        else if (result == DialogResult.OK) { flag = spec.TaxItem != null ? 5 : 6; }
                        break;
                    }
                    //步驟四，稅額
                    case 5:
                    {
                        frmDvalue value = new frmDvalue();
                        value.btnAdd.Visible = false;
                        value.StepNote.Text = "請您依據原始憑證（如：發票、收據等）資料填寫此次" + spec.Name + "的稅額，並確認所屬的會計科目。若此次為免稅或零稅，請於【稅額】填寫0。";
                        value.btnNext.TabIndex = 4;
                        value.btnCancel.TabIndex = 5;
                        TextBox txNote, txAmount, txItemID;
                        // Tax reuses the line layout with fixed captions; textName "txNote" makes
                        // the caption label lbNote, and the name label starts as 進項稅額.
                        AddElfAmountFields(value, new[] { "摘        要", "稅        額", "會計科目" }, "txNote", out txNote, out txAmount, out txItemID, "進項稅額");
                        txItemID.Text = StdItem(spec.TaxItem);
                        SetElfItemName(value, txItemID.Text);

                        DialogResult result = value.ShowDialog();
                        if (result == DialogResult.Cancel) { flag = 0; }
                        else if (result == DialogResult.OK)
                        {
                            string itemid;
                            decimal amount;
                            // Validation follows step 3 but allows zero and a blank note; failures
                            // keep flag at 5 and reshow the step.
                            if (string.IsNullOrEmpty(txAmount.Text.Trim()))
                                IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                            else if (!decimal.TryParse(txAmount.Text.Trim(), out amount) || amount < 0)
                                IFMessage.Show("金額不可為負!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                            else if (amount == 0)
                            {
                                // A zero tax, once confirmed, moves to payment without adding a
                                // record or checking the account; answering No reshows the tax
                                // step.
                                if (IFMessage.Show("只有零稅或免稅，金額才可填0，請確認是否要繼續?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Information) == IFMessageBoxDialogResult.Yes)
                                    flag += 1;
                            }
                            else if (string.IsNullOrEmpty(txItemID.Text.Trim()))
                                IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                            else if (CheckExistItem(txItemID.Text.Trim(), out itemid))
                            {
                                Record record = new Record();
                                record.Add(itemid, depno);
                                record.Note = txNote.Text.Trim();
                                amount = objUti.RoundValue(amount, strDecime);
                                // Tax goes on the same side as the lines, so a purchase return
                                // credits its tax account and advertising fees debit it.
                                if (spec.LineDebit) record.Debit = amount; else record.Credit = amount;
                                // Adding tax to total makes the payment step balance lines plus
                                // tax.
                                total += amount;
                                vou.AddRecord(record);
                                flag += 1;
                            }
                        }
                        break;
                    }
                    //步驟五，收付方式
                    case 6:
                    {
                        frmCvalue Cvalue = new frmCvalue();
                        // Next starts disabled; the step note asks the user to run 試算平衡 before
                        // continuing.
                        Cvalue.btnNext.Enabled = false;
                        // The line side is passed on as 1 for debit lines and 0 for credit lines.
                        Cvalue.DCtype = spec.LineDebit ? 1 : 0;
                        Cvalue.lbPoint.Text = spec.PayLabels[0];
                        Cvalue.Depno = depno;
                        Cvalue.StepNote.Text = spec.PayNote + "【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
                        Cvalue.btnNext.TabIndex = 18;
                        Cvalue.btnCancel.TabIndex = 19;
                        // Unlike StdItem, an AccStandard other than IFRS or EAS falls back to the
                        // first row here rather than to empty codes.
                        string[] payItems = spec.PayItems[AccStandard == "IFRS" ? 2 : AccStandard == "EAS" ? 1 : 0];
                        for (int i = 0; i < spec.PayKinds.Length; i++)
                        {
                            string kind = spec.PayKinds[i];
                            // Each payment kind gets its own row below lbPoint, rows being
                            // lbPoint.Height + 21 pixels apart; with a 20-pixel label the second
                            // row starts 41 pixels lower.
                            int top = Cvalue.lbPoint.Top + i * (Cvalue.lbPoint.Height + 21);
                            Label lb = ElfLabel("lbpayname" + kind, spec.PayLabels[i], Cvalue.lbPoint.Left, top, 12F);
                            lb.AutoSize = false;
                            lb.Size = new Size(110, 27);
                            // Names join a prefix with the kind, e.g. txAmountCash, so one row's
                            // controls share a suffix. Tab indexes put all amounts first (0 up),
                            // then the account pickers (6 up), then the notes (12 up), before Next
                            // at 18 and Cancel at 19.
                            TextBox txAmount = new TextBox { Name = "txAmount" + kind, Text = "0", Font = ElfFont(12F), Left = lb.Right, Top = top - 3, Size = new Size(130, 32), TabIndex = i, TextAlign = HorizontalAlignment.Right };
                            txAmount.TextChanged += new EventHandler(Cvalue.txCash_TextChanged);
                            txAmount.Validating += Cvalue.txCash_Validating;
                            txAmount.KeyPress += new KeyPressEventHandler(Cvalue.txAmount_KeyPress);
                            Label lbdollar = ElfLabel("lb" + kind, "元", txAmount.Right + 4, top, 12F);
                            // The account box is read-only and shares its position with the combo
                            // box added next; it starts with the standard's default code, which
                            // may be empty.
                            TextBox txitem = new TextBox { Name = "txitem" + kind, Text = payItems[i], Font = ElfFont(12F), Left = txAmount.Right + 35, Top = top - 3, Size = new Size(95, 32), ReadOnly = true };
                            txitem.Validating += Cvalue.txitem_Validating;
                            ComboBox cbo = new ComboBox { Name = "cbo" + kind, Font = ElfFont(12.55F), FormattingEnabled = true, Left = txitem.Left, Top = top - 3, Size = new Size(113, 32), TabIndex = 6 + i };
                            cbo.Click += new EventHandler(Cvalue.cboItem_Click);
                            // A kind with an empty default code gets a blank name instead of a
                            // lookup.
                            Label lbname = ElfLabel("lbname" + kind, payItems[i] == "" ? "" : objGetData.GetItemValue_ItemChinesename(payItems[i]), cbo.Right + 5, top, 12F);
                            Label lbnote = ElfLabel("lbnote" + kind, "摘要", cbo.Right + 215, top, 12F);
                            TextBox txnote = new TextBox { Name = "txnote" + kind, Font = ElfFont(12F), Left = cbo.Right + 260, Top = top - 3, TabIndex = 12 + i, MaxLength = 50 };
                            // The note box stretches to 20 pixels short of the panel's right edge.
                            txnote.Size = new Size(Cvalue.ifRectangleChart1.Width - txnote.Left - 20, 32);
                            Cvalue.ifRectangleChart1.Controls.AddRange(new Control[] { lb, txAmount, lbdollar, txitem, cbo, lbname, lbnote, txnote });
                        }
                        //明細金額、已收付金額
                        Label lbDtotal = ElfLabel("lbDtotal", spec.Name + "金額：" + total.ToString(format), Cvalue.lbPoint.Left + 20, 20);
                        lbDtotal.Font = ElfFont(13.25F, FontStyle.Bold);
                        lbDtotal.ForeColor = Color.Blue;
                        Cvalue.Buttonpanel.Controls.Add(lbDtotal);
                        // The paid total starts at 0 and sits 30 pixels right of the document
                        // total, which uses the same decimal format as the rest of the wizard.
                        Label lbCtotal = ElfLabel("lbCtotal", spec.PayTotalName + "：0", lbDtotal.Right + 30, 20);
                        lbCtotal.Font = ElfFont(13.25F, FontStyle.Bold);
                        lbCtotal.ForeColor = Color.Red;
                        Cvalue.Buttonpanel.Controls.Add(lbCtotal);
                        // Amount and Amountname give the payment form the figure and caption its
                        // entries are compared against.
                        Cvalue.Amount = total;
                        Cvalue.Amountname = spec.PayTotalName;

                        DialogResult result = Cvalue.ShowDialog();
                        if (result == DialogResult.Cancel) { flag = 0; }
                        else if (result == DialogResult.OK)
                        {
                            // The payment form builds its own records; they join the voucher but
                            // not records, so the step 4 list never shows them.
                            foreach (Record record in Cvalue.recordlist)
                                vou.AddRecord(record);
                            // Resetting total lets the next document, if one is added from the
                            // review, start from zero.
                            total = 0;
                            flag += 1;
                        }
                        break;
                    }
                    //步驟六，檢視並存入資料庫
                    case 7:
                    {
                        frmview view = new frmview();
                        view.btnAdd.Text = "新增其他" + spec.Name + "單據(原始憑證)";
                        view.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他" + spec.Name + "單據(原始憑證)】。";
                        view.dgvVoucherView.AutoGenerateColumns = false;
                        view.dgvVoucherView.Columns["dCAmount"].DefaultCellStyle.Format = format;
                        view.dgvVoucherView.Columns["dDAmount"].DefaultCellStyle.Format = format;
                        // The review grid shows every record in vou, including tax and payment
                        // lines of all documents entered so far.
                        view.dgvVoucherView.DataSource = vou.Records.ToList();
                        // Header labels are filled by control name; any other control in groupBox1
                        // keeps its text.
                        foreach (Control y in view.groupBox1.Controls)
                        {
                            switch (y.Name)
                            {
                                case "lbDate": y.Text = vou.Date.ToString("yyyy-MM-dd"); break;
                                case "lbNote": y.Text = vou.Note; break;
                                case "lbCurr": y.Text = vou.currName; break;
                                case "lbRate": y.Text = vou.currRate.ToString(); break;
                                // This text is parsed back when saving, so the stored SysDate is
                                // when the review opened, at the precision of the text.
                                case "lbSystime": y.Text = DateTime.Now.ToString(); break;
                                case "lbSysUser": y.Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")"; break;
                                case "lbVoucount": y.Text = VouCount.ToString(); break;
                                case "lbDAmount": y.Text = vou.Debit.ToString(format); break;
                                case "lbCAmount": y.Text = vou.Credit.ToString(format); break;
                            }
                        }

                        DialogResult result = view.ShowDialog();
                        if (result == DialogResult.Cancel) { flag = 0; }
                        else if (result == DialogResult.Yes)
                        {
                            //新增其他單據(原始憑證)
                            flag = 3;
                            // Another document returns to step 3, skipping basic data, so date,
                            // note, currency and department carry over; records is cleared for the
                            // new list while vou keeps what was already entered.
                            VouCount = VouCount + 1;
                            records.Clear();
                        }
                        else if (result == DialogResult.OK && SaveElfVoucher(vou, Convert.ToDateTime(view.lbSystime.Text)))
                        {
                            // Only a successful save ends the wizard; a failed one leaves flag at
                            // 7 and the review is shown again with the same voucher.
                            flag = 0;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 建立明細欄位: three caption labels at lblocation, a text field, the amount field, the
        /// read-only account field with its picker and the account name label.
        /// </summary>
        private void AddElfAmountFields(frmDvalue value, string[] captions, string textName, out TextBox txText, out TextBox txAmount, out TextBox txItemID, string itemName)
        {
            // Label keys come from textName without its first two characters, so "txName" gives
            // lbName, lbAmount and lbItemID.
            string[] keys = { textName.Substring(2), "Amount", "ItemID" };
            // Caption labels stack from lblocation, each lblocation.Height + 33 pixels below the
            // one before.
            for (int r = 0; r < 3; r++)
                value.ifRectangleChart1.Controls.Add(ElfLabel("lb" + keys[r], captions[r], value.lblocation.Left, value.lblocation.Top + r * (value.lblocation.Height + 33)));
            // GetControlLocation's result is used as x at index 0 and y at index 1; every field
            // starts 150 pixels right of the first caption.
            int left = GetControlLocation(value, keys[0], "label")[0] + 150;
            txText = new TextBox { Name = textName, Font = ElfFont(13.25F), Left = left, Top = value.lblocation.Top - 2, Size = new Size(535, 31), TabIndex = 0, MaxLength = 50 };
            txAmount = new TextBox { Name = "txAmount", Text = "", Font = ElfFont(13.25F), Left = left, Top = GetControlLocation(value, "Amount", "label")[1] - 2, Size = new Size(190, 31), TabIndex = 1, TextAlign = HorizontalAlignment.Right };
            txAmount.Validating += new CancelEventHandler(value.txItem1_Validating);
            txAmount.TextChanged += new EventHandler(value.txAmount_TextChanged);
            txAmount.KeyPress += new KeyPressEventHandler(value.txAmount_KeyPress);
            int itemTop = GetControlLocation(value, "ItemID", "label")[1] - 2;
            // The account text box and its picker share one spot; the text box is read-only.
            txItemID = new TextBox { Name = "txItemID", Font = ElfFont(13.25F), Left = left, Top = itemTop, Size = new Size(129, 31), ReadOnly = true };
            txItemID.Validating += new CancelEventHandler(value.txItem1_Validating);
            ComboBox cbo = new ComboBox { Name = "cboItemID", Font = ElfFont(13.25F), FormattingEnabled = true, Left = left, Top = itemTop, Size = new Size(147, 31), TabIndex = 2 };
            cbo.Click += new EventHandler(value.cboItem_Click);
            // SetElfItemName finds this label by the name lbItemName, so the name must stay as it
            // is.
            Label lbItemName = ElfLabel("lbItemName", itemName, cbo.Right + 6, itemTop + 4);
            Label lbdollar = ElfLabel("lbdollar", "元", txAmount.Right + 4, txAmount.Top + 4);
            value.ifRectangleChart1.Controls.AddRange(new Control[] { txText, txItemID, txAmount, cbo, lbItemName, lbdollar });
        }

        private void SetElfItemName(frmDvalue value, string itemid)
        {
            // An empty id skips the lookup, and an empty name leaves the label with the text set
            // in AddElfAmountFields.
            string itemname = string.IsNullOrEmpty(itemid) ? "" : objGetData.GetItemValue_ItemChinesename(itemid);
            foreach (Control c in value.ifRectangleChart1.Controls)
                if (c.Name == "lbItemName" && itemname != "")
                    c.Text = itemname;
        }

        /// <summary>
        /// 存入傳票: the number from AddID, the header and one detail line per record, through
        /// VOU100.RunAddData. On success the user may open the voucher in 傳票登錄維護作業.
        /// </summary>
        private bool SaveElfVoucher(Voucher vou, DateTime sysDate)
        {
            try
            {
                // The voucher number comes from the voucher date; an empty result stops the save
                // through the catch below, which shows the message and returns false.
                string voucherID = objVOU100.AddID(vou.Date.ToString("yyyy/MM/dd"));
                if (string.IsNullOrEmpty(voucherID))
                    throw new ArgumentNullException("取得傳票號碼發生錯誤");
                DataSet dsSave = new DataSet();
                // Cloning the template tables gives their columns without rows; the renamed tables
                // are what RunAddData receives.
                DataTable master = dsVOUTemplate.Tables["AccVoucher"].Clone();
                master.TableName = "VOU100Master";
                DataRow drM = master.NewRow();
                drM["VoucherID"] = voucherID;
                drM["VoucherType"] = "3";
                drM["SysUser"] = WinAppHelper.GetCurrentUserNo;
                drM["SysDate"] = sysDate;
                drM["Status"] = "1";
                drM["VoucherDate"] = vou.Date;
                drM["Notes"] = vou.Note;
                // The master amount is the voucher's debit total.
                drM["Amount"] = vou.Debit;
                drM["CurrName"] = vou.currName;
                drM["ExcRate"] = vou.currRate;
                drM["Source"] = "產生自智能傳票精靈";
                // VouCount stores how many documents went into this voucher.
                drM["VouCount"] = VouCount;
                master.Rows.Add(drM);
                DataTable detail = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                detail.TableName = "VOU100Detail";
                for (int i = 0; i < vou.Records.Count; i++)
                {
                    DataRow drD = detail.NewRow();
                    drD["VoucherID"] = voucherID;
                    // SEQ numbers detail rows from 1 in the order records were added: each
                    // document's lines, then tax, then payment.
                    drD["SEQ"] = i + 1;
                    drD["ItemID"] = vou.Records[i].ItemID;
                    drD["DepNo"] = vou.Records[i].DepNo;
                    // Stored amounts are the entered amount times the rate, while the Curr columns
                    // keep the entered amount; a debit of 100 at rate 30 gives DAmount 3000 and
                    // CurrDAmount 100.
                    drD["DAmount"] = vou.Records[i].Debit * vou.currRate;
                    drD["CAmount"] = vou.Records[i].Credit * vou.currRate;
                    drD["CurrDAmount"] = vou.Records[i].Debit;
                    drD["CurrCAmount"] = vou.Records[i].Credit;
                    drD["Notes"] = vou.Records[i].Note;
                    detail.Rows.Add(drD);
                }
                dsSave.Tables.Add(master);
                dsSave.Tables.Add(detail);
                // A false result shows an error and returns false, which keeps the wizard on the
                // review step.
                if (!objVOU100.RunAddData(dsSave))
                {
                    IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                    return false;
                }
                if (IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine + "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.None) == IFMessageBoxDialogResult.Yes)
                {
                    // The filter is set before ToOpenForm: the new number as start, no end number,
                    // and a date range wide enough for any voucher date.
                    objVOU100.BegID = voucherID;
                    objVOU100.EndID = "";
                    objVOU100.BegDate = "1911/01/01";
                    objVOU100.EndDate = "9990/12/31";
                    objVOU100.Type = "0";
                    ToOpenForm("VOU100");
                }
                // Success returns true whichever answer the user gives to the open question.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a missing voucher number, shows its message and returns
                // false so the review reopens.
                IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return false;
            }
        }
    }
}
