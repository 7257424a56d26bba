/*
 * Runs the dividend-income voucher wizard. After an intro dialog, a loop shows one modal dialog
 * per step and moves the step number from the dialog's result; a step of 0 ends the loop. Step 2
 * records the date, note, department and currency rate, step 3 adds one dividend credit line, and
 * step 4 lists the lines entered for the current source document. Step 5 collects how the money
 * was received, and step 6 reviews and saves. Every line is kept in one shared Voucher object,
 * which step 6 turns into master and detail tables and saves as a single voucher.
 */
using ACCBase;
using ACCBLL;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents.IFMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ACCVOU
{
    public partial class frmVOU000 : FormBase
    {
        /// <summary>
        /// Each step creates a fresh form, adds named controls in code and reads them back by name
        /// after the dialog closes. The method shares the form fields VouCount (number of source
        /// documents in the voucher), depno, startprocess, strDecime and listcount, so running it
        /// resets or overwrites them. Cancel at any step ends the wizard without saving; nothing
        /// reaches the database until OK in step 6.
        /// </summary>
        private void dividendincome()
        {
            // step starts at 1 for the intro; the loop runs only while step is above 1, so setting
            // it to 0 ends the wizard.
            int step = 1;
            this.VouCount = 0;
            // Sum of the dividend amounts entered since step 3 last began a total; step 5 shows it
            // as the amount to be received and resets it to zero afterwards.
            Decimal totalAmount = 0M;
            // Number of decimal places from the SysDecime parameter, used to round amounts in step
            // 3 and to build the display formats below; with 2 places the format is "##,##0.00",
            // so 1234.5 shows as 1,234.50.
            this.strDecime = Convert.ToInt32(this.objUti.GetParValue("SysDecime"));
            // Data holds the whole voucher across all steps and repeated passes, while recordList
            // holds only the dividend lines of the current source document and is what step 4's
            // grid shows.
            ACCVOU.Voucherelf.Voucher Data = new ACCVOU.Voucherelf.Voucher();
            ACCVOU.Voucherelf.frmIntro frmIntro = new ACCVOU.Voucherelf.frmIntro();
            List<ACCVOU.Voucherelf.Record> recordList = new List<ACCVOU.Voucherelf.Record>();
            frmIntro.StepNote.Text = "您此次要登錄的為【股利收入】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            // The notices say amounts use the default currency and rate, are rounded to the
            // default decimals and cannot be edited once a step is passed; the code matches this,
            // as every step builds a new dialog and never reloads earlier entries.
            frmIntro.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine + "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine + "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            frmIntro.lbnoticesign.Text = "注意事項：";
            frmIntro.lbprocesssign.Text = "流程說明：";
            frmIntro.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine + "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine + "3、填寫股利收入的明細、金額、所屬的會計科目。" + Environment.NewLine + "4、選擇收取收入的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine + "5、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            // Start is filled and Cancel outlined with the same two colours; the later steps
            // repeat this pairing on their own buttons.
            frmIntro.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            frmIntro.btnStart.ForeColor = Color.White;
            frmIntro.btnCancel.BackColor = Color.White;
            frmIntro.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
            // Only Cancel aborts here; any other result moves on to step 2.
            if (frmIntro.ShowDialog() == DialogResult.Cancel)
                return;
            ++step;
            while (step > 1)
            {
                switch (step)
                {
                    case 2:
                        {
                            // Step 2, basic data. VouCount is set to 1 each time this step runs,
                            // so the first source document is counted as one.
                            ACCVOU.Voucherelf.frmBasic frmBasic = new ACCVOU.Voucherelf.frmBasic();
                            this.VouCount = 1;
                            frmBasic.StepNote.Text = "首先，請您依據此次登錄的原始憑證資料（如：發票、收據等），選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                            frmBasic.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                            frmBasic.btnNext.ForeColor = Color.White;
                            frmBasic.btnCancel.BackColor = Color.White;
                            frmBasic.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
                            DialogResult result = ((Form)frmBasic).ShowDialog();
                            // Cancel ends the wizard; a result other than OK or Cancel leaves step
                            // at 2, so the loop shows a fresh basic-data dialog.
                            if (result == DialogResult.Cancel)
                            {
                                step = 0;
                            }
                            else if (result == DialogResult.OK)
                            {
                                // Loads the currency table to find the exchange rate of the
                                // voucher currency named by the VouCurrency parameter. The first
                                // row whose CurrEnglishName equals it supplies currRate; if no row
                                // matches, currRate is not assigned here and keeps whatever
                                // Voucher already held. Step 6 multiplies every line by this rate.
                                DataSet dataSet = ((DALBase)new ACCDAL.BAS.BAS180()).CreateDataSet();
                                Data.Note = frmBasic.note;
                                Data.Date = frmBasic.date;
                                Data.currName = this.objUti.GetParValue("VouCurrency");
                                // The parameter is read again for each row compared; the loop
                                // stops at the first match.
                                foreach (DataRow row in dataSet.Tables["Currency"].Rows)
                                {
                                    if (row["CurrEnglishName"].ToString() == this.objUti.GetParValue("VouCurrency"))
                                    {
                                        Data.currRate = Convert.ToDecimal(row["ExcRate"]);
                                        break;
                                    }
                                }
                                // The department is kept in a form field because step 3 stamps it
                                // on each dividend line and step 5 passes it to the payment form.
                                this.depno = frmBasic.depno;
                                ++step;
                            }
                            break;
                        }
                    case 3:
                        {
                            // Step 3, one dividend-income line, built from three captions and
                            // their inputs for description, amount and account.
                            string strPoint = "";
                            ACCVOU.Voucherelf.frmDvalue frmDvalue = new ACCVOU.Voucherelf.frmDvalue();
                            frmDvalue.btnAdd.Visible = false;
                            // While startprocess is true, each accepted amount is added to
                            // totalAmount; it stays true until the step 5 dialog closes.
                            this.startprocess = true;
                            bool flag = false;
                            // fieldNames give each caption its control name (lb plus the field)
                            // and are the fragments GetControlLocation is given below to place
                            // each input beside its caption; fieldTitles are the visible captions.
                            List<string> fieldNames = new List<string>()
                            {
                                "Name",
                                "Amount",
                                "ItemID"
                            };
                            List<string> fieldTitles = new List<string>()
                            {
                                "股利收入明細",
                                "股利收入金額",
                                "會計科目"
                            };
                            frmDvalue.StepNote.Text = "接下來，請您依據此次股利收入的明細填寫以下資料。【股利收入明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫股利來源、種類、收入期間，或其它需註記的事項等。【股利收入金額】請輸入發票（憑證）的金額。";
                            List<int> location = new List<int>();
                            frmDvalue.lblocation.Text = "股利收入明細";
                            // The buttons take tab positions 3 to 5 so the three inputs, at
                            // TabIndex 0 to 2, are visited first.
                            frmDvalue.btnNext.TabIndex = 3;
                            frmDvalue.btnCancel.TabIndex = 4;
                            frmDvalue.btnAdd.TabIndex = 5;
                            // Stacks the three captions under lblocation, each one label height
                            // plus 33 pixels below the previous; with lblocation at Top 50 and
                            // Height 24 the rows sit at 50, 107 and 164.
                            for (int index = 0; index < 3; ++index)
                            {
                                Label label = new Label();
                                label.AutoSize = true;
                                label.Name = "lb" + fieldNames[index];
                                label.Text = fieldTitles[index];
                                label.Top = frmDvalue.lblocation.Top + index * frmDvalue.lblocation.Height + index * 33;
                                label.Left = frmDvalue.lblocation.Left;
                                label.BackColor = Color.Transparent;
                                label.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                                label.ForeColor = SystemColors.ControlText;
                                frmDvalue.ifRectangleChart1.Controls.Add((Control)label);
                            }
                            TextBox txName = new TextBox();
                            location.Clear();
                            strPoint = "label";
                            // GetControlLocation is given a name fragment and a control kind; the
                            // code treats entries 0 to 3 of the returned list as left, top, width
                            // and height. The name box starts 68 pixels right of the caption's
                            // right edge and 2 pixels above its top.
                            location = this.GetControlLocation(frmDvalue, "Name", strPoint);
                            txName.Name = "txName";
                            txName.Text = "";
                            txName.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                            // The name box is 535 pixels wide; the amount box, the account box and
                            // the account combo box all reuse its left edge, so the inputs form
                            // one column.
                            txName.Left = location[0] + location[2] + 68;
                            txName.Top = location[1] - 2;
                            txName.Size = new Size(535, 31);
                            txName.TabIndex = 0;
                            // The amount box starts at 0, right-aligned, with the form's own
                            // handlers for validating, text changes and key presses.
                            TextBox txAmount = new TextBox();
                            location.Clear();
                            strPoint = "label";
                            location = this.GetControlLocation(frmDvalue, "Amount", strPoint);
                            txAmount.Name = "txAmount";
                            txAmount.Text = "0";
                            txAmount.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                            txAmount.Left = txName.Left;
                            txAmount.Top = location[1] - 2;
                            txAmount.Size = new Size(190, 31);
                            txAmount.TabIndex = 1;
                            txAmount.TextAlign = HorizontalAlignment.Right;
                            txAmount.Validating += new System.ComponentModel.CancelEventHandler(frmDvalue.txItem1_Validating);
                            txAmount.TextChanged += new EventHandler(frmDvalue.txAmount_TextChanged);
                            txAmount.KeyPress += new KeyPressEventHandler(frmDvalue.txAmount_KeyPress);
                            // txItemID is read-only: its account is preset below from the
                            // accounting standard, and it is the box the OK branch checks.
                            // cboItemID gets the same left edge and top, so the two overlap, and
                            // only the combo box has an explicit tab position (2).
                            TextBox txItemID = new TextBox();
                            location.Clear();
                            strPoint = "label";
                            location = this.GetControlLocation(frmDvalue, "ItemID", strPoint);
                            txItemID.Name = "txItemID";
                            txItemID.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                            txItemID.Left = txAmount.Left;
                            txItemID.Top = location[1] - 2;
                            txItemID.Size = new Size(129, 31);
                            txItemID.ReadOnly = true;
                            txItemID.Validating += new System.ComponentModel.CancelEventHandler(frmDvalue.txItem1_Validating);
                            ComboBox cboItemID = new ComboBox();
                            cboItemID.Name = "cboItemID";
                            location.Clear();
                            strPoint = "label";
                            location = this.GetControlLocation(frmDvalue, "ItemID", strPoint);
                            cboItemID.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                            cboItemID.FormattingEnabled = true;
                            cboItemID.Left = txName.Left;
                            cboItemID.Top = location[1] - 2;
                            cboItemID.Size = new Size(147, 31);
                            cboItemID.TabIndex = 2;
                            cboItemID.Click += new EventHandler(frmDvalue.cboItem_Click);
                            // lbItemName and lbSmallItemName both sit 6 pixels right of the combo
                            // box at the same spot and both show the fixed dividend-income caption
                            // rather than a name looked up from the account.
                            Label lbItemName = new Label();
                            lbItemName.AutoSize = false;
                            lbItemName.Name = "lbItemName";
                            lbItemName.Text = "股利收入";
                            lbItemName.Top = cboItemID.Top + 4;
                            lbItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                            lbItemName.BackColor = Color.Transparent;
                            lbItemName.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                            lbItemName.ForeColor = SystemColors.ControlText;
                            lbItemName.Size = new Size(188, 24);
                            Label lbSmallItemName = new Label();
                            lbSmallItemName.AutoSize = true;
                            lbSmallItemName.Name = "lbsmallItemName";
                            lbSmallItemName.Text = "股利收入";
                            lbSmallItemName.Top = cboItemID.Top + 4;
                            lbSmallItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                            lbSmallItemName.BackColor = Color.Transparent;
                            lbSmallItemName.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                            lbSmallItemName.ForeColor = SystemColors.ControlText;
                            // lbDollar puts the currency unit 4 pixels right of the amount box.
                            Label lbDollar = new Label();
                            lbDollar.AutoSize = true;
                            lbDollar.Name = "lbdollar";
                            lbDollar.Text = "元";
                            lbDollar.Top = txAmount.Top + 4;
                            lbDollar.Left = txAmount.Left + txAmount.Width + 4;
                            lbDollar.BackColor = Color.Transparent;
                            lbDollar.Size = new Size(30, 24);
                            lbDollar.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                            lbDollar.ForeColor = SystemColors.ControlText;
                            // The hint goes 47 pixels below the bottom (top plus height) of the
                            // account caption and tells the user that further lines are added from
                            // the next step.
                            Label lbNotice = new Label();
                            location.Clear();
                            strPoint = "label";
                            location = this.GetControlLocation(frmDvalue, "ItemID", strPoint);
                            lbNotice.AutoSize = true;
                            lbNotice.Name = "Notice1";
                            lbNotice.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他股利收入明細】。";
                            lbNotice.Top = location[1] + location[3] + 47;
                            lbNotice.Left = location[0];
                            lbNotice.BackColor = Color.Transparent;
                            lbNotice.Font = new Font("微軟正黑體", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)136);
                            lbNotice.ForeColor = Color.FromArgb(13, 157, 218);
                            // The order of adding matters to the OK branch: controls are checked
                            // in collection order, so the description is checked first, then the
                            // account, then the amount, and the first failure stops the checks.
                            frmDvalue.ifRectangleChart1.Controls.Add((Control)txName);
                            frmDvalue.ifRectangleChart1.Controls.Add((Control)txItemID);
                            frmDvalue.ifRectangleChart1.Controls.Add((Control)txAmount);
                            frmDvalue.ifRectangleChart1.Controls.Add((Control)cboItemID);
                            frmDvalue.ifRectangleChart1.Controls.Add((Control)lbItemName);
                            frmDvalue.ifRectangleChart1.Controls.Add((Control)lbDollar);
                            frmDvalue.ifRectangleChart1.Controls.Add((Control)lbSmallItemName);
                            frmDvalue.ifRectangleChart1.Controls.Add((Control)lbNotice);
                            // Presets the dividend-income account for the active accounting
                            // standard; GAAP, EAS and IFRS each get their own ID. Any other
                            // standard leaves the box empty, which the OK branch rejects with the
                            // enter-an-account message.
                            string accStandard = this.AccStandard;
                            if (!(accStandard == "GAAP"))
                            {
                                if (!(accStandard == "EAS"))
                                {
                                    if (accStandard == "IFRS")
                                        txItemID.Text = "499805";
                                }
                                else
                                    txItemID.Text = "7141";
                            }
                            else
                                txItemID.Text = "7122";
                            // Cancel with lines already in the voucher asks for confirmation;
                            // answering No sets step back to 3, so a new, empty line dialog is
                            // shown. With no lines yet, Cancel ends the wizard at once.
                            DialogResult result = frmDvalue.ShowDialog();
                            if (result == DialogResult.Cancel)
                            {
                                if (Data.Records.Count > 0)
                                {
                                    if (IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Exclamation) == IFMessageBoxDialogResult.Yes)
                                        step = 0;
                                    else
                                        step = 3;
                                }
                                else
                                    step = 0;
                            }
                            else if (result == DialogResult.OK)
                            {
                                // Reads the inputs back by control name. Every failing check sets
                                // flag false and breaks out, and every passing check sets it true,
                                // so after the loop flag is true only when no check failed.
                                string itemID = "";
                                string note = "";
                                Decimal amount = 0M;
                                ACCVOU.Voucherelf.Record Item = new ACCVOU.Voucherelf.Record();
                                foreach (Control control in frmDvalue.ifRectangleChart1.Controls)
                                {
                                    if (control.Name == "txItemID")
                                    {
                                        if (!string.IsNullOrEmpty(((TextBox)control).Text))
                                        {
                                            // CheckExistItem checks the typed account, and its out
                                            // value is written back into the box in both outcomes.
                                            // On failure the box gets focus and checking stops;
                                            // flag is then false, so the line is not added even if
                                            // itemID is non-empty.
                                            if (!this.CheckExistItem(((TextBox)control).Text, out itemID))
                                            {
                                                ((TextBox)control).Text = itemID;
                                                control.Focus();
                                                flag = false;
                                                break;
                                            }
                                            else
                                            {
                                                ((TextBox)control).Text = itemID;
                                                flag = true;
                                            }
                                        }
                                        else
                                        {
                                            IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                            flag = false;
                                            break;
                                        }
                                    }
                                    if (control.Name == "txAmount")
                                    {
                                        if (string.IsNullOrEmpty(((TextBox)control).Text))
                                        {
                                            IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                            flag = false;
                                            break;
                                        }
                                        else if (Convert.ToDecimal(((TextBox)control).Text) > 0M)
                                        {
                                            amount = this.objUti.RoundValue(Convert.ToDecimal(((TextBox)control).Text), this.strDecime);
                                            flag = true;
                                        }
                                        else
                                        {
                                            IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                            flag = false;
                                            break;
                                        }
                                    }
                                    else if (control.Name == "txName")
                                    {
                                        if (string.IsNullOrEmpty(((TextBox)control).Text))
                                        {
                                            IFMessage.Show("股利收入明細不可空白!" + Environment.NewLine + "您可以填寫股利來源、種類、收入期間，或其它需註記的事項等。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                            flag = false;
                                            break;
                                        }
                                        else
                                        {
                                            // The trimmed description becomes the line's note,
                                            // which step 6 saves as that detail line's Notes.
                                            note = ((TextBox)control).Text.Trim();
                                            flag = true;
                                        }
                                    }
                                }
                                // All three must hold: a non-empty checked account, a positive
                                // amount and a passing flag. Otherwise step stays 3 and the loop
                                // shows a new line dialog, so the entries typed so far are not
                                // kept.
                                if ((!string.IsNullOrEmpty(itemID) && amount > 0M) & flag)
                                {
                                    // Dividend income is entered as a credit, and Item.Add
                                    // receives the checked account ID and the department chosen in
                                    // step 2.
                                    Item.Add(itemID, this.depno);
                                    Item.Note = note;
                                    Item.Credit = amount;
                                    // For example, lines of 1000 and then 500 give a total of
                                    // 1500, which step 5 shows as the amount to be received.
                                    if (this.startprocess)
                                        totalAmount += amount;
                                    else
                                        totalAmount = 0M;
                                    // The same Record goes into both Data (the full voucher) and
                                    // recordList (the current document's list for step 4).
                                    Data.AddRecord(Item);
                                    recordList.Add(Item);
                                    ++step;
                                }
                            }
                            break;
                        }
                    case 4:
                        {
                            // Step 4 lists the current source document's dividend lines in a
                            // read-only grid. OK moves on to payment, Yes goes back to step 3 to
                            // add another line, and Cancel ends the wizard without asking.
                            ACCVOU.Voucherelf.frmDvalue frmList = new ACCVOU.Voucherelf.frmDvalue();
                            frmList.btnAdd.Visible = true;
                            frmList.btnAdd.Text = "新增其他股利收入明細";
                            frmList.StepNote.Text = "已為您新增此股利收入的科目明細，您可以點選【新增其他股利收入明細】填寫其他股利收入明細的科目明細，若沒有其他股利收入明細，請點選【下一步】填寫收取方式。";
                            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                            stringBuilder.AppendLine("以下為股利收入明細清單(分錄摘要清單)：");
                            frmList.lblocation.Location = new Point(22, 39);
                            Label lbTitle = new Label();
                            lbTitle.AutoSize = true;
                            lbTitle.Left = frmList.lblocation.Left;
                            lbTitle.Top = frmList.lblocation.Top;
                            lbTitle.Text = stringBuilder.ToString();
                            lbTitle.BackColor = Color.Transparent;
                            frmList.ifRectangleChart1.Controls.Add((Control)lbTitle);
                            // The grid sits in an anchored panel 24 pixels below the title; its
                            // size is the chart area minus twice the panel's left and top offsets,
                            // giving matching margins.
                            Panel dgvPanel = new Panel();
                            dgvPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                            dgvPanel.Left = lbTitle.Left;
                            dgvPanel.Top = lbTitle.Top + lbTitle.Height + 24;
                            dgvPanel.Name = "dgvPanel";
                            dgvPanel.Size = new Size(frmList.ifRectangleChart1.Width - dgvPanel.Left * 2, frmList.ifRectangleChart1.Height - dgvPanel.Top * 2);
                            frmList.ifRectangleChart1.Controls.Add((Control)dgvPanel);
                            // Each column binds through DataPropertyName to a Record property
                            // (note, Credit, ItemID, ItemChineseName), and with
                            // AutoGenerateColumns off only these columns appear. The grid order
                            // follows AddRange rather than creation order: account, account name,
                            // summary, amount, then a filler column that takes the leftover width.
                            DataGridViewTextBoxColumn colNote = new DataGridViewTextBoxColumn();
                            colNote.HeaderText = "摘要(股利收入明細/單號)";
                            colNote.Name = "dproduct";
                            colNote.ReadOnly = true;
                            colNote.Width = 350;
                            colNote.DataPropertyName = "note";
                            DataGridViewTextBoxColumn colAmount = new DataGridViewTextBoxColumn();
                            DataGridViewCellStyle amountStyle = new DataGridViewCellStyle();
                            amountStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            colAmount.DefaultCellStyle = amountStyle;
                            colAmount.HeaderText = "金額";
                            colAmount.Name = "dAmount";
                            colAmount.ReadOnly = true;
                            colAmount.Width = 200;
                            colAmount.DataPropertyName = "Credit";
                            // The amount format follows strDecime, the same as the totals in steps
                            // 5 and 6.
                            colAmount.DefaultCellStyle.Format = "##,##0." + new string('0', this.strDecime);
                            DataGridViewTextBoxColumn colItemID = new DataGridViewTextBoxColumn();
                            colItemID.HeaderText = "會計科目";
                            colItemID.Name = "dItemID";
                            colItemID.ReadOnly = true;
                            colItemID.Width = 120;
                            colItemID.DataPropertyName = "ItemID";
                            DataGridViewTextBoxColumn colItemName = new DataGridViewTextBoxColumn();
                            colItemName.HeaderText = "科目名稱";
                            colItemName.Name = "dItemIDName";
                            colItemName.ReadOnly = true;
                            colItemName.Width = 280;
                            colItemName.DataPropertyName = "ItemChineseName";
                            // amountStyle is already the amount column's default style object, so
                            // setting its wrap mode here still applies to that column.
                            amountStyle.WrapMode = DataGridViewTriState.True;
                            DataGridViewTextBoxColumn colFill = new DataGridViewTextBoxColumn();
                            colFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                            colFill.HeaderText = "";
                            colFill.Name = "d";
                            colFill.ReadOnly = true;
                            DataGridView dgvRecords = new DataGridView();
                            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
                            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
                            dgvPanel.Controls.Add((Control)dgvRecords);
                            dgvRecords.Dock = DockStyle.Fill;
                            dgvRecords.BackgroundColor = Color.White;
                            dgvRecords.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            headerStyle.BackColor = Color.FromArgb(232, 246, 252);
                            headerStyle.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                            headerStyle.ForeColor = SystemColors.WindowText;
                            headerStyle.SelectionBackColor = Color.FromArgb(228, 243, 255);
                            headerStyle.SelectionForeColor = SystemColors.ControlText;
                            headerStyle.WrapMode = DataGridViewTriState.True;
                            dgvRecords.ColumnHeadersDefaultCellStyle = headerStyle;
                            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            cellStyle.BackColor = Color.White;
                            cellStyle.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                            cellStyle.ForeColor = SystemColors.ControlText;
                            cellStyle.SelectionBackColor = Color.FromArgb(213, 233, 243);
                            cellStyle.SelectionForeColor = SystemColors.WindowText;
                            cellStyle.WrapMode = DataGridViewTriState.False;
                            dgvRecords.DefaultCellStyle = cellStyle;
                            rowHeaderStyle.BackColor = Color.White;
                            rowHeaderStyle.SelectionBackColor = Color.White;
                            rowHeaderStyle.Padding = new Padding(0, 1, 0, 1);
                            dgvRecords.RowHeadersDefaultCellStyle = rowHeaderStyle;
                            dgvRecords.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(241, 241, 241);
                            dgvRecords.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            dgvRecords.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                            dgvRecords.Columns.AddRange((DataGridViewColumn)colItemID, (DataGridViewColumn)colItemName, (DataGridViewColumn)colNote, (DataGridViewColumn)colAmount, (DataGridViewColumn)colFill);
                            dgvRecords.EnableHeadersVisualStyles = false;
                            dgvRecords.GridColor = Color.FromArgb(230, 230, 230);
                            dgvRecords.BackgroundColor = Color.White;
                            dgvRecords.ForeColor = SystemColors.ControlText;
                            dgvRecords.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                            dgvRecords.Name = "productdgv";
                            dgvRecords.RowHeadersVisible = false;
                            dgvRecords.RowTemplate.Height = 24;
                            dgvRecords.AutoGenerateColumns = false;
                            // Bound to recordList, not Data.Records, so payment lines from step 5
                            // never show here, and lines from earlier source documents drop out
                            // once step 6 clears the list.
                            dgvRecords.DataSource = recordList;
                            // Any result other than Cancel, OK or Yes leaves step at 4 and shows
                            // the list again.
                            DialogResult result = frmList.ShowDialog();
                            if (result == DialogResult.Cancel)
                                step = 0;
                            else if (result == DialogResult.OK)
                                ++step;
                            else if (result == DialogResult.Yes)
                                --step;
                            break;
                        }
                    case 5:
                        {
                            // Step 5, how the dividend was received. It builds three parallel
                            // rows, cash, transfer and other, with each control placed from the
                            // one before it, found by name. Each loop must therefore finish adding
                            // its controls before the next loop looks them up.
                            string strPoint = "";
                            ACCVOU.Voucherelf.frmCvalue frmCvalue = new ACCVOU.Voucherelf.frmCvalue();
                            // payTypes supply the name suffix that ties a row's controls together,
                            // such as txAmountCash, txitemCash, cboCash and lbnameCash; payTitles
                            // are the captions.
                            List<string> payTypes = new List<string>()
                            {
                                "Cash",
                                "Transfer",
                                "Other"
                            };
                            List<string> payTitles = new List<string>()
                            {
                                "現        金",
                                "轉        帳",
                                "其        他"
                            };
                            // Next starts disabled; DCtype, Depno and, further down, Amount and
                            // Amountname are handed to the payment form for its own handling.
                            frmCvalue.btnNext.Enabled = false;
                            frmCvalue.DCtype = 0;
                            frmCvalue.lbPoint.Text = "現        金";
                            frmCvalue.Depno = this.depno;
                            frmCvalue.StepNote.Text = "請填寫此次收取股利收入的方式及金額，若有多個收取方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
                            List<int> location = new List<int>();
                            frmCvalue.btnNext.TabIndex = 18;
                            frmCvalue.btnCancel.TabIndex = 19;
                            // Captions are fixed-size labels under lbPoint, named lbpayname plus
                            // the type.
                            for (int index = 0; index < 3; ++index)
                            {
                                Label label = new Label();
                                label.AutoSize = false;
                                label.BackColor = Color.Transparent;
                                label.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                                label.ForeColor = SystemColors.ControlText;
                                label.Left = frmCvalue.lbPoint.Left;
                                // Rows are one caption height plus 21 pixels apart.
                                label.Top = frmCvalue.lbPoint.Top + index * frmCvalue.lbPoint.Height + index * 21;
                                label.Name = "lbpayname" + payTypes[index];
                                label.Text = payTitles[index];
                                label.Size = new Size(110, 27);
                                frmCvalue.ifRectangleChart1.Controls.Add((Control)label);
                            }
                            // Amount boxes start at the caption's right edge, hold 0 at first and
                            // take tab positions 0 to 2.
                            for (int index = 0; index < 3; ++index)
                            {
                                TextBox textBox = new TextBox();
                                location.Clear();
                                strPoint = "label";
                                location = this.GetControlLocation(frmCvalue, "lbpayname" + payTypes[index], strPoint);
                                textBox.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                                textBox.Left = location[0] + location[2];
                                textBox.Top = location[1] - 3;
                                textBox.Name = "txAmount" + payTypes[index];
                                textBox.Size = new Size(130, 32);
                                textBox.Text = "0";
                                textBox.TabIndex = index;
                                textBox.TextAlign = HorizontalAlignment.Right;
                                textBox.TextChanged += new EventHandler(frmCvalue.txCash_TextChanged);
                                textBox.Validating += new System.ComponentModel.CancelEventHandler(frmCvalue.txCash_Validating);
                                textBox.KeyPress += new KeyPressEventHandler(frmCvalue.txAmount_KeyPress);
                                frmCvalue.ifRectangleChart1.Controls.Add((Control)textBox);
                            }
                            // Unit labels go 4 pixels right of each amount box, which is looked up
                            // by name with the textbox kind.
                            for (int index = 0; index < 3; ++index)
                            {
                                Label label = new Label();
                                label.AutoSize = true;
                                location.Clear();
                                strPoint = "textbox";
                                location = this.GetControlLocation(frmCvalue, "txAmount" + payTypes[index], strPoint);
                                label.BackColor = Color.Transparent;
                                label.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                                label.ForeColor = SystemColors.ControlText;
                                label.Left = location[0] + location[2] + 4;
                                label.Top = location[1] + 3;
                                label.Name = "lb" + payTypes[index];
                                label.Text = "元";
                                frmCvalue.ifRectangleChart1.Controls.Add((Control)label);
                            }
                            // The read-only account boxes and the account combo boxes are both
                            // placed 5 pixels right of the unit label at the same top, so each
                            // row's box and combo overlap; the combos take tab positions 6 to 8.
                            for (int index = 0; index < 3; ++index)
                            {
                                TextBox textBox = new TextBox();
                                location.Clear();
                                strPoint = "label";
                                location = this.GetControlLocation(frmCvalue, "lb" + payTypes[index], strPoint);
                                textBox.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                                textBox.Left = location[0] + location[2] + 5;
                                textBox.Top = location[1] - 3;
                                textBox.Name = "txitem" + payTypes[index];
                                textBox.Size = new Size(95, 32);
                                textBox.ReadOnly = true;
                                textBox.Validating += new System.ComponentModel.CancelEventHandler(frmCvalue.txitem_Validating);
                                frmCvalue.ifRectangleChart1.Controls.Add((Control)textBox);
                            }
                            for (int index = 0; index < 3; ++index)
                            {
                                ComboBox comboBox = new ComboBox();
                                location.Clear();
                                strPoint = "label";
                                location = this.GetControlLocation(frmCvalue, "lb" + payTypes[index], strPoint);
                                comboBox.Font = new Font("微軟正黑體", 12.55f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                                comboBox.ForeColor = SystemColors.ControlText;
                                comboBox.FormattingEnabled = true;
                                comboBox.Left = location[0] + location[2] + 5;
                                comboBox.Top = location[1] - 3;
                                comboBox.Name = "cbo" + payTypes[index];
                                comboBox.TabIndex = 6 + index;
                                comboBox.Size = new Size(113, 32);
                                comboBox.Click += new EventHandler(frmCvalue.cboItem_Click);
                                frmCvalue.ifRectangleChart1.Controls.Add((Control)comboBox);
                            }
                            // The lbname and lbsmallname labels of a row are both placed at the
                            // same point 5 pixels right of its combo box.
                            for (int index = 0; index < 3; ++index)
                            {
                                Label label = new Label();
                                location.Clear();
                                strPoint = "combobox";
                                location = this.GetControlLocation(frmCvalue, "cbo" + payTypes[index], strPoint);
                                label.AutoSize = true;
                                label.BackColor = Color.Transparent;
                                label.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                                label.ForeColor = SystemColors.ControlText;
                                label.Left = location[0] + location[2] + 5;
                                label.Top = location[1] + 3;
                                label.Name = "lbname" + payTypes[index];
                                label.Size = new Size(103, 32);
                                frmCvalue.ifRectangleChart1.Controls.Add((Control)label);
                            }
                            for (int index = 0; index < 3; ++index)
                            {
                                Label label = new Label();
                                location.Clear();
                                strPoint = "combobox";
                                location = this.GetControlLocation(frmCvalue, "cbo" + payTypes[index], strPoint);
                                label.AutoSize = true;
                                label.BackColor = Color.Transparent;
                                label.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                                label.ForeColor = SystemColors.ControlText;
                                label.Left = location[0] + location[2] + 5;
                                label.Top = location[1] + 3;
                                label.Name = "lbsmallname" + payTypes[index];
                                label.Size = new Size(188, 32);
                                frmCvalue.ifRectangleChart1.Controls.Add((Control)label);
                            }
                            // The summary caption goes 110 pixels right of the account-name label,
                            // and its text box follows it with tab positions 12 to 14 and a
                            // 50-character limit.
                            for (int index = 0; index < 3; ++index)
                            {
                                Label label = new Label();
                                label.AutoSize = true;
                                location.Clear();
                                strPoint = "label";
                                location = this.GetControlLocation(frmCvalue, "lbname" + payTypes[index], strPoint);
                                label.BackColor = Color.Transparent;
                                label.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                                label.ForeColor = SystemColors.ControlText;
                                label.Left = location[0] + location[2] + 110;
                                label.Top = location[1];
                                label.Name = "lbnote" + payTypes[index];
                                label.Text = "摘要";
                                frmCvalue.ifRectangleChart1.Controls.Add((Control)label);
                            }
                            for (int index = 0; index < 3; ++index)
                            {
                                TextBox textBox = new TextBox();
                                location.Clear();
                                strPoint = "label";
                                location = this.GetControlLocation(frmCvalue, "lbnote" + payTypes[index], strPoint);
                                textBox.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                                textBox.Left = location[0] + location[2] + 6;
                                textBox.Top = location[1] - 3;
                                textBox.Name = "txnote" + payTypes[index];
                                textBox.TabIndex = 12 + index;
                                textBox.Size = new Size(frmCvalue.Width - textBox.Left - textBox.Width - 10, 32);
                                textBox.MaxLength = 50;
                                frmCvalue.ifRectangleChart1.Controls.Add((Control)textBox);
                            }
                            // lbDtotal shows the dividend total from step 3, and the same value is
                            // handed to the form as Amount. lbCtotal starts at zero and sits 30
                            // pixels right of it.
                            Label lbDtotal = new Label();
                            lbDtotal.AutoSize = true;
                            lbDtotal.BackColor = Color.Transparent;
                            lbDtotal.Font = new Font("微軟正黑體", 13.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)136);
                            lbDtotal.ForeColor = Color.Blue;
                            lbDtotal.Left = frmCvalue.lbPoint.Left + 20;
                            lbDtotal.Top = 20;
                            lbDtotal.Name = "lbDtotal";
                            // With 2 decimal places, a total of 1500 shows as 1,500.00.
                            lbDtotal.Text = "股利收入金額：" + totalAmount.ToString("##,##0." + new string('0', this.strDecime));
                            frmCvalue.Buttonpanel.Controls.Add((Control)lbDtotal);
                            frmCvalue.Amount = totalAmount;
                            Label lbCtotal = new Label();
                            lbCtotal.AutoSize = true;
                            lbCtotal.BackColor = Color.Transparent;
                            lbCtotal.Font = new Font("微軟正黑體", 13.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)136);
                            lbCtotal.ForeColor = Color.Red;
                            lbCtotal.Top = lbDtotal.Top;
                            lbCtotal.Left = lbDtotal.Left + lbDtotal.Width + 30;
                            lbCtotal.Name = "lbCtotal";
                            lbCtotal.Text = "已收取金額：0";
                            frmCvalue.Amountname = "已收取金額";
                            frmCvalue.Buttonpanel.Controls.Add((Control)lbCtotal);
                            // Presets the cash and transfer accounts by accounting standard: GAAP
                            // and EAS share one pair of IDs, IFRS uses another, and the other
                            // row's account and name are cleared. Account names come from
                            // dtAccitem, which must contain those IDs, because Select returns an
                            // empty array for a missing one and indexing [0] then throws. With any
                            // other standard no account is preset.
                            string accStandard = this.AccStandard;
                            if (!(accStandard == "GAAP"))
                            {
                                if (!(accStandard == "EAS"))
                                {
                                    if (accStandard == "IFRS")
                                    {
                                        foreach (Control control in frmCvalue.ifRectangleChart1.Controls)
                                        {
                                            string name = control.Name;
                                            switch (name)
                                            {
                                                case "txitemCash":
                                                    control.Text = "110101";
                                                    break;
                                                case "lbnameOther":
                                                    control.Text = "";
                                                    break;
                                                case "txitemOther":
                                                    control.Text = "";
                                                    break;
                                                case "txitemTransfer":
                                                    control.Text = "110102";
                                                    break;
                                                case "lbnameCash":
                                                    control.Text = this.dtAccitem.Select("ItemID='110101'")[0]["ItemChineseName"].ToString();
                                                    break;
                                                case "lbnameTransfer":
                                                    control.Text = this.dtAccitem.Select("ItemID='110102'")[0]["ItemChineseName"].ToString();
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (Control control in frmCvalue.ifRectangleChart1.Controls)
                                    {
                                        string name = control.Name;
                                        switch (name)
                                        {
                                            case "txitemCash":
                                                control.Text = "1111";
                                                break;
                                            case "lbnameOther":
                                                control.Text = "";
                                                break;
                                            case "txitemOther":
                                                control.Text = "";
                                                break;
                                            case "txitemTransfer":
                                                control.Text = "1113";
                                                break;
                                            case "lbnameCash":
                                                control.Text = this.dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                                break;
                                            case "lbnameTransfer":
                                                control.Text = this.dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (Control control in frmCvalue.ifRectangleChart1.Controls)
                                {
                                    string name = control.Name;
                                    switch (name)
                                    {
                                        case "txitemCash":
                                            control.Text = "1111";
                                            break;
                                        case "lbnameOther":
                                            control.Text = "";
                                            break;
                                        case "txitemOther":
                                            control.Text = "";
                                            break;
                                        case "txitemTransfer":
                                            control.Text = "1113";
                                            break;
                                        case "lbnameCash":
                                            control.Text = this.dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            control.Text = this.dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            // startprocess and totalAmount are reset whatever the result, so a
                            // later pass through step 3 starts a new total from zero while the
                            // earlier lines stay in Data.
                            DialogResult result = frmCvalue.ShowDialog();
                            this.startprocess = false;
                            totalAmount = 0M;
                            if (result == DialogResult.Cancel)
                            {
                                step = 0;
                            }
                            else if (result == DialogResult.OK)
                            {
                                // On OK the form's payment lines are appended to the voucher after
                                // the dividend lines, and listcount keeps their number; Yes
                                // returns to step 4.
                                this.listcount = frmCvalue.recordlist.Count;
                                for (int index = 0; index <= this.listcount - 1; ++index)
                                    Data.AddRecord(frmCvalue.recordlist[index]);
                                ++step;
                            }
                            else if (result == DialogResult.Yes)
                            {
                                --step;
                            }
                            break;
                        }
                    case 6:
                        {
                            // Step 6, review and save. The review grid shows every line in Data,
                            // both the dividend credits and the payment lines.
                            ACCVOU.Voucherelf.frmview frmview = new ACCVOU.Voucherelf.frmview();
                            frmview.btnAdd.Text = "新增其他股利收入單據(原始憑證)";
                            frmview.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他股利收入單據(原始憑證)】。";
                            frmview.dgvVoucherView.AutoGenerateColumns = false;
                            frmview.dgvVoucherView.Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', this.strDecime);
                            frmview.dgvVoucherView.Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', this.strDecime);
                            // ToList hands the grid a separate list of the records as they stand
                            // now.
                            frmview.dgvVoucherView.DataSource = Data.Records.ToList();
                            // Fills the labels in groupBox1 by name: for a label whose name starts
                            // with lb in any case, the rest of the name picks the value, so lbDate
                            // gets the date as yyyy-MM-dd and lbSystime the current time. The save
                            // below reads lbSystime back, so that label must be filled here.
                            foreach (Control control in frmview.ifRectangleChart1.Controls)
                            {
                                foreach (Control label in frmview.groupBox1.Controls)
                                {
                                    if (label.Name.Substring(0, 2).ToUpper() == "LB")
                                    {
                                        string name = label.Name.Substring(2);
                                        switch (name)
                                        {
                                            case "Date":
                                                label.Text = Data.Date.ToString("yyyy-MM-dd");
                                                continue;
                                            case "Note":
                                                label.Text = Data.Note;
                                                continue;
                                            case "Curr":
                                                label.Text = Data.currName;
                                                continue;
                                            case "Rate":
                                                label.Text = Data.currRate.ToString();
                                                continue;
                                            case "Systime":
                                                label.Text = DateTime.Now.ToString();
                                                continue;
                                            case "SysUser":
                                                label.Text = WinAppHelper.GetCurrentUserNo;
                                                continue;
                                            case "SysName":
                                                label.Text = WinAppHelper.CurrentUserName;
                                                continue;
                                            case "Voucount":
                                                label.Text = this.VouCount.ToString();
                                                continue;
                                            case "DAmount":
                                                // Debit and Credit are the voucher's totals from
                                                // Data, shown with strDecime decimals.
                                                label.Text = Data.Debit.ToString("##,##0." + new string('0', this.strDecime));
                                                continue;
                                            case "CAmount":
                                                label.Text = Data.Credit.ToString("##,##0." + new string('0', this.strDecime));
                                                continue;
                                            default:
                                                continue;
                                        }
                                    }
                                }
                            }
                            DialogResult result = frmview.ShowDialog();
                            if (result == DialogResult.Cancel)
                            {
                                step = 0;
                            }
                            else if (result == DialogResult.OK)
                            {
                                // Builds a master table and a detail table with the column layout
                                // of the AccVoucher and AccVoucherDetail templates, renamed
                                // VOU100Master and VOU100Detail, and passes both to RunAddData in
                                // one DataSet.
                                string voucherID = "";
                                try
                                {
                                    DataSet dataSet = new DataSet();
                                    DataTable master = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                    master.TableName = "VOU100Master";
                                    dataSet.Tables.Add(master);
                                    string date = Data.Date.ToString("yyyy/MM/dd");
                                    try
                                    {
                                        // A voucher number is requested for the voucher date. An
                                        // empty number or any error is rethrown with a prefix and
                                        // reported by the outer catch, which leaves step at 6, so
                                        // the review is shown again.
                                        voucherID = this.objVOU100.AddID(date);
                                        if (string.IsNullOrEmpty(voucherID))
                                            throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new Exception("傳票編號發生錯誤" + ex.Message);
                                    }
                                    // VoucherType, Status and Source are fixed values for vouchers
                                    // from this wizard, and Amount is the voucher's debit total.
                                    // VouCount is written twice; the later value, the number of
                                    // source documents, is the one saved.
                                    DataRow masterRow = master.NewRow();
                                    masterRow["VoucherID"] = voucherID;
                                    masterRow["VoucherType"] = "3";
                                    masterRow["VouCount"] = 0;
                                    masterRow["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                    // SysDate is parsed back from the review label's text, so it
                                    // records when the review was shown rather than when the save
                                    // ran.
                                    masterRow["SysDate"] = Convert.ToDateTime(frmview.lbSystime.Text);
                                    masterRow["Status"] = "1";
                                    masterRow["VoucherDate"] = Data.Date;
                                    masterRow["Notes"] = Data.Note;
                                    masterRow["Amount"] = Data.Debit;
                                    masterRow["CurrName"] = Data.currName;
                                    masterRow["ExcRate"] = Data.currRate;
                                    masterRow["Source"] = "產生自智能傳票精靈";
                                    masterRow["VouCount"] = this.VouCount;
                                    master.Rows.Add(masterRow);
                                    DataTable detail = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                    detail.TableName = "VOU100Detail";
                                    // Detail lines are numbered from 1 in Data order.
                                    // Home-currency amounts are the entered amounts times the
                                    // exchange rate, and the Curr columns keep them unconverted; a
                                    // credit of 1000 at rate 30 saves CAmount 30000 and
                                    // CurrCAmount 1000.
                                    int seq = 1;
                                    for (int index = 0; index < Data.Records.Count; ++index)
                                    {
                                        DataRow detailRow = detail.NewRow();
                                        detailRow["VoucherID"] = voucherID;
                                        detailRow["SEQ"] = seq;
                                        detailRow["ItemID"] = Data.Records[index].ItemID;
                                        detailRow["DepNo"] = Data.Records[index].DepNo;
                                        detailRow["DAmount"] = (Data.Records[index].Debit * Convert.ToDecimal(masterRow["ExcRate"]));
                                        detailRow["CAmount"] = (Data.Records[index].Credit * Convert.ToDecimal(masterRow["ExcRate"]));
                                        detailRow["CurrDAmount"] = Data.Records[index].Debit;
                                        detailRow["CurrCAmount"] = Data.Records[index].Credit;
                                        detailRow["Notes"] = Data.Records[index].Note;
                                        detail.Rows.Add(detailRow);
                                        ++seq;
                                    }
                                    dataSet.Tables.Add(detail);
                                    // After a successful save either answer ends the wizard. Yes
                                    // also sets VOU100's selection fields to start at this voucher
                                    // ID with a wide date range and opens that form. A failed save
                                    // leaves step at 6, so the review dialog is shown again.
                                    if (((DALBase)this.objVOU100).RunAddData(dataSet))
                                    {
                                        if (IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine + "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Asterisk) == IFMessageBoxDialogResult.Yes)
                                        {
                                            step = 0;
                                            this.objVOU100.BegID = voucherID;
                                            this.objVOU100.EndID = "";
                                            this.objVOU100.BegDate = "1911/01/01";
                                            this.objVOU100.EndDate = "9990/12/31";
                                            this.objVOU100.Type = "0";
                                            this.ToOpenForm("VOU100");
                                        }
                                        else
                                        {
                                            step = 0;
                                        }
                                    }
                                    else
                                    {
                                        IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    voucherID = "";
                                    IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
                                }
                            }
                            else if (result == DialogResult.Yes)
                            {
                                // Yes adds another source document to the same voucher: VouCount
                                // grows by one, step 3 opens for its first line, and recordList is
                                // cleared so step 4 lists only the new document's lines, while
                                // Data keeps all earlier lines.
                                step = 3;
                                ++this.VouCount;
                                recordList.Clear();
                            }
                            break;
                        }
                }
            }
        }
    }
}
