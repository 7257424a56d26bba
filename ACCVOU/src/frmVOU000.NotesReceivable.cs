/*
 * Runs the step-by-step wizard that builds one notes-receivable accounting voucher and saves it as
 * a master row plus detail rows. The local `page` variable acts as a state machine: after an intro
 * dialog, each loop pass builds one modal form in code, shows it, and moves `page` forward, back
 * or to 0 depending on the dialog result. Note details entered in step 3 go into both the
 * `voucher` object and the `records` list, and their amounts are summed into `Value`. The step 5
 * form then receives that total and returns the bank-side records, and step 6 turns
 * `voucher.Records` into DataTables for `objVOU100`. The class fields `VouCount`, `depno`,
 * `startprocess`, `strDecime`, `listcount`, `AccStandard` and `dtAccitem` carry state between the
 * steps.
 */
using ACCDAL.BAS;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents.IFMessageBox;
using DecimalText;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ACCVOU.Voucherelf;
namespace ACCVOU
{
    public partial class frmVOU000 : ACCBase.FormBase
    {
        /// <summary>
        /// Shows the notes-receivable wizard and, if the user confirms, saves the voucher. It
        /// returns early if the intro is cancelled, and it ends when `page` drops to 0 or when the
        /// saved voucher is opened in VOU100.
        /// </summary>
        private void notesreceivable()
        {
            // Step number. 1 is the intro, 2 to 6 are the wizard pages, and 0 (or anything at or
            // below 1) ends the loop.
            int page = 1;
            // VouCount numbers the source documents held in this voucher. It is set to 1 on the
            // basic-data page, increased each time another document is added from the review page,
            // and written into the master row.
            VouCount = 0;  //新的單據清空為0
            // Running total of the note amounts entered in the current batch. It is handed to the
            // step 5 form as the amount to balance, and it is set back to 0 after that form
            // closes.
            decimal Value = 0;
            // Number of decimal places from the "SysDecime" system parameter. It is used both for
            // rounding amounts and for the count of zeros in display formats; for example, 2 gives
            // the format "##,##0.00".
            strDecime = System.Convert.ToInt32(objUti.GetParValue("SysDecime"));
            // Holds the header (date, note, currency, rate) and every record of every document
            // entered in this run. Nothing reaches the database until the save in step 6.
            Voucherelf.Voucher voucher = new ACCVOU.Voucherelf.Voucher();
            frmIntro introMessage = new frmIntro();
            // Only the note details of the current document batch, used as the grid source in step
            // 4. It is cleared when the user starts another document from the review page, while
            // `voucher` keeps everything.
            List<Record> records = new List<Record>();
            introMessage.StepNote.Text = "您此次要登錄的為【應收票據】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            introMessage.lbnotice.Text = $"1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" +
                                         $"{Environment.NewLine}2、金額將以系統預設小數位四捨五入計算。" +
                                         $"{Environment.NewLine}3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            introMessage.lbnoticesign.Text = "注意事項：";
            introMessage.lbprocesssign.Text = "流程說明：";
            introMessage.lbprocess.Text = $"1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" +
                                       $"{Environment.NewLine}2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" +
                                       $"{Environment.NewLine}3、填寫應收票據的明細、金額、所屬的會計科目。" +
                                       $"{Environment.NewLine}4、填寫提款方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" +
                                       $"{Environment.NewLine}5、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            introMessage.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            introMessage.btnStart.ForeColor = Color.White;
            introMessage.btnCancel.BackColor = Color.White;
            introMessage.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
            // Cancelling the intro leaves the method before any voucher data is collected.
            if (introMessage.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            // Moves to the basic-data page. From here the loop keeps running as long as `page`
            // stays above 1.
            page++;
            // Each case shows one dialog. If the result matches none of the handled values, `page`
            // is unchanged, so the same step is rebuilt from scratch and shown again on the next
            // pass.
            while (page > 1)
            {
                switch (page)
                {
                    case 2: //---------------------------step1_frmBasic----------------------------------------
                        // A fresh form is created on every visit, so values typed on an earlier
                        // visit are not carried over.
                        frmBasic frmBasic = new frmBasic();
                        // The first document of the voucher. Extra documents added from the review
                        // page increase this count.
                        VouCount = 1; //新增單據
                        frmBasic.StepNote.Text = "首先，請您依據此次登錄的原始憑證資料（如：發票、收據等），選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        frmBasic.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        frmBasic.btnNext.ForeColor = Color.White;
                        frmBasic.btnCancel.BackColor = Color.White;
                        frmBasic.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
                        var Step1 = frmBasic.ShowDialog();
                        // Cancel ends the wizard; OK stores the header data and moves on to the
                        // note details.
                        if (Step1 == DialogResult.Cancel)
                        {
                            page = 0;
                        }
                        else if (Step1 == DialogResult.OK)
                        {
                            // The BAS180 dataset supplies the "Currency" table, which is searched
                            // for the exchange rate of the default voucher currency.
                            DataSet dataSet = new BAS180().CreateDataSet();
                            voucher.Note = frmBasic.note;
                            voucher.Date = frmBasic.date;
                            voucher.currName = objUti.GetParValue("VouCurrency");
                            // Takes the rate from the first row whose English name equals the
                            // "VouCurrency" parameter. If no row matches, `voucher.currRate` keeps
                            // the value it already had.
                            foreach (DataRow rowcurrency in dataSet.Tables["Currency"].Rows)
                            {
                                if (rowcurrency["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    voucher.currRate = Convert.ToDecimal(rowcurrency["ExcRate"]);
                                    break;
                                }
                            }
                            // The department is kept in a field because each note record in step 3
                            // and the step 5 form (through `Depno`) both need it.
                            depno = frmBasic.depno;
                            page++;
                        }
                        break;

                    case 3: //---------------票據明細-------------------------------------------------------
                        // Kind string passed to GetControlLocation. In this method the returned
                        // list is used as left, top, width and height at indexes 0 to 3.
                        var location = "";
                        frmDvalue notesreceivable = new frmDvalue();
                        // The first entry form hides the add button. Adding more details happens
                        // from the list form in step 4 instead.
                        notesreceivable.btnAdd.Visible = false;
                        // Setting this flag makes the OK branch below add each detail amount to
                        // `Value`.
                        startprocess = true;
                        var Isaccount = false;
                        // Parallel lists. `labels` gives each row label the name "lb" plus the
                        // key, and the same keys are passed to GetControlLocation below to
                        // position the inputs beside those labels.
                        List<string> labels = new List<string> { "Name", "Amount", "ItemID" };
                        List<string> names = new List<string> { "票據明細", "票據金額", "會計科目" };
                        notesreceivable.StepNote.Text = $"接下來，請您依據此次應收票據的明細填寫以下資料。【票據明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫單號或其他需註記事項等。【票據金額】請輸入明細的金額。";
                        var controllocation = new List<int> { };
                        notesreceivable.lblocation.Text = "應收票據明細";
                        notesreceivable.btnNext.TabIndex = 3;
                        notesreceivable.btnCancel.TabIndex = 4;
                        notesreceivable.btnAdd.TabIndex = 5;
                        // Builds the three row captions. Each row is one label height plus 33
                        // pixels below the previous one; for example, with lblocation at top 40
                        // and height 24, the rows sit at tops 40, 97 and 154.
                        for (int i = 0; i < 3; i++)
                        {
                            Label label = new Label();
                            label.AutoSize = true;
                            label.Name = "lb" + labels[i];
                            label.Text = names[i];
                            label.Top = notesreceivable.lblocation.Top + i * notesreceivable.lblocation.Height + i * 33;
                            label.Left = notesreceivable.lblocation.Left;
                            label.BackColor = Color.Transparent;
                            label.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            label.ForeColor = SystemColors.ControlText;
                            notesreceivable.ifRectangleChart1.Controls.Add(label);
                        }
                        // Detail text. It is placed 68 pixels right of the end of the "Name"
                        // caption and 2 pixels higher, so the text box lines up with the caption
                        // text.
                        TextBox txName = new TextBox();
                        controllocation.Clear();
                        location = "label";
                        // Only entries 0 to 2 are used here: the box starts at the caption's left
                        // plus its width plus the 68-pixel gap.
                        controllocation = GetControlLocation(notesreceivable, "Name", location);
                        txName.Name = "txName";
                        txName.Text = "";
                        txName.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        txName.Left = controllocation[0] + controllocation[2] + 68;
                        txName.Top = controllocation[1] - 2;
                        txName.Size = new Size(535, 31);
                        txName.TabIndex = 0;
                        // Amount input. It starts at "0" and takes its key filtering, text-change
                        // and validation behaviour from the frmDvalue instance it is wired to.
                        TextBox txAmount = new TextBox();
                        controllocation.Clear();
                        location = "label";
                        controllocation = GetControlLocation(notesreceivable, "Amount", location);
                        txAmount.Name = "txAmount";
                        txAmount.Text = "0";
                        txAmount.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        // Every input in this form shares txName's left edge, which gives the rows
                        // a single column.
                        txAmount.Left = txName.Left;
                        txAmount.Top = controllocation[1] - 2;
                        txAmount.Size = new Size(190, 31);
                        txAmount.TabIndex = 1;
                        txAmount.TextAlign = HorizontalAlignment.Right;
                        txAmount.Validating += new CancelEventHandler(notesreceivable.txItem1_Validating);
                        txAmount.TextChanged += new EventHandler(notesreceivable.txAmount_TextChanged);
                        txAmount.KeyPress += new KeyPressEventHandler(notesreceivable.txAmount_KeyPress);
                        // Read-only account code box. Its name "txItemID" is what the OK branch
                        // looks for, and its text comes from the accounting-standard switch
                        // further down rather than from typing.
                        TextBox txacc = new TextBox();
                        controllocation.Clear();
                        location = "label";
                        controllocation = GetControlLocation(notesreceivable, "ItemID", location);
                        txacc.Name = "txItemID";
                        txacc.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        txacc.Left = txAmount.Left;
                        txacc.Top = controllocation[1] - 2;
                        txacc.Size = new Size(129, 31);
                        txacc.ReadOnly = true;
                        txacc.Validating += new CancelEventHandler(notesreceivable.txItem1_Validating);
                        // The account combo uses the same left and top as txacc and is 18 pixels
                        // wider. Its click handler belongs to frmDvalue.
                        ComboBox combo = new ComboBox();
                        combo.Name = "cboItemID";
                        controllocation.Clear();
                        location = "label";
                        controllocation = GetControlLocation(notesreceivable, "ItemID", location);
                        combo.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        combo.FormattingEnabled = true;
                        combo.Left = txName.Left;
                        combo.Top = controllocation[1] - 2;
                        combo.Size = new Size(147, 31);
                        combo.TabIndex = 2;
                        combo.Click += new EventHandler(notesreceivable.cboItem_Click);
                        // lbItemName and lbsmallItemName are placed at the same spot right of the
                        // combo, and both show the fixed account caption.
                        Label lbItemName = new Label();
                        lbItemName.AutoSize = false;
                        lbItemName.Name = "lbItemName";
                        lbItemName.Text = "應收票據";
                        lbItemName.Top = combo.Top + 4;
                        lbItemName.Left = combo.Left + combo.Width + 6;
                        lbItemName.BackColor = Color.Transparent;
                        lbItemName.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbItemName.ForeColor = SystemColors.ControlText;
                        lbItemName.Size = new Size(188, 24);
                        Label lbsmallItemName = new Label();
                        lbsmallItemName.AutoSize = true;
                        lbsmallItemName.Name = "lbsmallItemName";
                        lbsmallItemName.Text = "應收票據";
                        lbsmallItemName.Top = combo.Top + 4;
                        lbsmallItemName.Left = combo.Left + combo.Width + 6;
                        lbsmallItemName.BackColor = Color.Transparent;
                        lbsmallItemName.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbsmallItemName.ForeColor = SystemColors.ControlText;
                        // Currency unit caption shown just right of the amount box.
                        Label lbdollar = new Label();
                        lbdollar.AutoSize = true;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        lbdollar.Top = txAmount.Top + 4;
                        lbdollar.Left = txAmount.Left + txAmount.Width + 4;
                        lbdollar.BackColor = Color.Transparent;
                        lbdollar.Size = new Size(30, 24);
                        lbdollar.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = SystemColors.ControlText;
                        // First notice line. It is placed 47 pixels below the bottom of the
                        // "ItemID" caption, using entries 1 and 3 as top and height.
                        Label lb123 = new Label();
                        controllocation.Clear();
                        location = "label";
                        controllocation = GetControlLocation(notesreceivable, "ItemID", location);
                        lb123.AutoSize = true;
                        lb123.Name = "Notice1";
                        lb123.Text = $"※ 若需詳細紀錄票據明細，請改至【會計票據管理】操作。";
                        lb123.Top = controllocation[1] + controllocation[3] + 47;
                        lb123.Left = controllocation[0];
                        lb123.BackColor = Color.Transparent;
                        lb123.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lb123.ForeColor = Color.FromArgb(13, 157, 218);
                        // Second notice, placed 10 pixels below the first.
                        Label drrecordNotice2 = new Label();
                        drrecordNotice2.AutoSize = true;
                        drrecordNotice2.Name = "Notice2";
                        drrecordNotice2.Text = $"※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他票據明細】。";
                        drrecordNotice2.Top = lb123.Top + lb123.Height + 10;
                        drrecordNotice2.Left = lb123.Left;
                        drrecordNotice2.BackColor = Color.Transparent;
                        drrecordNotice2.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        drrecordNotice2.ForeColor = Color.FromArgb(13, 157, 218);
                        // The order in which controls are added decides the order the OK branch
                        // checks them: txName first, then txItemID, then txAmount.
                        notesreceivable.ifRectangleChart1.Controls.Add(txName);
                        notesreceivable.ifRectangleChart1.Controls.Add(txacc);
                        notesreceivable.ifRectangleChart1.Controls.Add(txAmount);
                        notesreceivable.ifRectangleChart1.Controls.Add(combo);
                        notesreceivable.ifRectangleChart1.Controls.Add(lbItemName);
                        notesreceivable.ifRectangleChart1.Controls.Add(lbdollar);
                        notesreceivable.ifRectangleChart1.Controls.Add(lbsmallItemName);
                        notesreceivable.ifRectangleChart1.Controls.Add(lb123);
                        notesreceivable.ifRectangleChart1.Controls.Add(drrecordNotice2);
                        // Picks the notes-receivable account code for the active accounting
                        // standard. Any other value of AccStandard leaves the box empty, and the
                        // OK check then asks the user for an account.
                        switch (AccStandard)
                        {
                            case "GAAP":
                                txacc.Text = "1131";
                                break;
                            case "EAS":
                                txacc.Text = "1181";
                                break;
                            case "IFRS":
                                txacc.Text = "110501";
                                break;
                        }
                        var step2 = notesreceivable.ShowDialog();
                        if (step2 == DialogResult.Cancel)
                        {
                            // Records may already exist from earlier details or earlier documents.
                            // In that case the user must confirm that discarding them is wanted.
                            if (voucher.Records.Count > 0)
                            {
                                if (IFMessage.Show($"傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，{Environment.NewLine}是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                                {
                                    page = 0;
                                }
                                else
                                {
                                    // Choosing not to cancel keeps `page` at 3, so a blank detail
                                    // form is built and shown again.
                                    page = 3;
                                }
                            }
                            else
                            {
                                page = 0;
                            }
                        }
                        else if (step2 == DialogResult.OK)
                        {
                            var itemid = "";
                            var ValueName = "";
                            decimal Amount = 0;
                            Record record = new Record();
                            // Checks the inputs in collection order. Each failing check leaves the
                            // loop at once with Isaccount false, so Isaccount ends true only if
                            // every check passed; `page` stays 3 on failure and the form is shown
                            // again empty.
                            foreach (Control control in notesreceivable.ifRectangleChart1.Controls)
                            {
                                if (control.Name == "txItemID")
                                {
                                    if (!string.IsNullOrEmpty(control.Text))
                                    {
                                        //檢查存在
                                        if (!CheckExistItem(control.Text, out itemid))
                                        {
                                            control.Text = itemid;
                                            control.Focus();
                                            Isaccount = false;
                                            break;
                                        }
                                        else
                                        {
                                            // On success, `itemid` keeps the account code that the
                                            // record is built with below.
                                            control.Text = itemid;
                                            Isaccount = true;
                                        }
                                    }
                                    else
                                    {
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        Isaccount = false;
                                        break;
                                    }
                                }
                                // Amounts must be non-empty and above zero. A valid amount is
                                // rounded to `strDecime` places with RoundValue before it is used.
                                if (control.Name == "txAmount")
                                {
                                    if (string.IsNullOrEmpty(control.Text))
                                    {
                                        IFMessage.Show($"請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        Isaccount = false;
                                        break;
                                    }
                                    else if (Convert.ToDecimal(control.Text) > 0)
                                    {
                                        Amount = objUti.RoundValue(Convert.ToDecimal(control.Text), strDecime);  //四捨五入顯示小數
                                        Isaccount = true;
                                    }
                                    else
                                    {
                                        IFMessage.Show($"金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        Isaccount = false;
                                        break;
                                    }

                                }
                                // The detail text becomes the record's note. Only the trimmed text
                                // is stored.
                                if (control.Name == "txName")
                                {
                                    if (string.IsNullOrEmpty(control.Text))
                                    {
                                        IFMessage.Show($"票據明細不可空白!{Environment.NewLine}可以填寫票據單號或其他需註記事項等。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        Isaccount = false;
                                        break;
                                    }
                                    else
                                    {
                                        ValueName = control.Text.Trim();
                                        Isaccount = true;
                                    }
                                }
                            }
                            // All three conditions must hold. The non-short-circuit `&` evaluates
                            // every operand, but none of them has side effects, so the result is
                            // the same as with `&&`.
                            if (!string.IsNullOrEmpty(itemid) & Amount > 0 & Isaccount == true)
                            {
                                // Builds one voucher line from the account code and the department
                                // chosen in step 2. The rounded amount is stored on the credit
                                // side.
                                record.Add(itemid, depno);
                                record.Note = ValueName;
                                record.Credit = Amount;
                                // `startprocess` was set to true at the start of this case, so
                                // amounts add up. For example, details of 1000 and 500 leave
                                // `Value` at 1500 for step 5.
                                if (startprocess)
                                {
                                    Value += Amount;
                                }
                                else
                                {
                                    Value = 0;
                                }
                                // The same record object goes into the full voucher and into the
                                // current batch list that the step 4 grid shows.
                                voucher.AddRecord(record);
                                records.Add(record);
                                page++;
                            }
                        }

                        break;

                    case 4: //-------------------新增票據明細---------------------------------------
                        // A list form showing the details entered so far. From here the user can
                        // add another detail, continue to the bank side, or cancel.
                        frmDvalue notesreceivablecontinue = new frmDvalue();
                        notesreceivablecontinue.btnAdd.Visible = true;
                        notesreceivablecontinue.btnAdd.Text = "新增其他票據明細";

                        notesreceivablecontinue.StepNote.Text = $"已為您新增此票據單據的科目明細，您可以點選【新增其他票據明細】填寫此票據單據的其他明細，若沒有其他票據明細，請點選【下一步】填寫該票據之支付金額。";
                        StringBuilder sb3 = new StringBuilder();
                        sb3.AppendLine("以下為票據明細清單(分錄摘要清單)：");
                        // Moves the anchor label to a fixed position; the heading label and the
                        // grid panel are laid out from it.
                        notesreceivablecontinue.lblocation.Location = new Point(22, 39);
                        Label label33 = new Label();
                        label33.AutoSize = true;
                        label33.Left = notesreceivablecontinue.lblocation.Left;
                        label33.Top = notesreceivablecontinue.lblocation.Top;
                        label33.Text = sb3.ToString();
                        label33.BackColor = Color.Transparent;
                        notesreceivablecontinue.ifRectangleChart1.Controls.Add(label33);
                        // The grid panel stretches with the form. It is sized to the chart area
                        // minus its left offset on both sides and its top offset twice, so an
                        // 800-pixel-wide area with left 22 gives a 756-pixel-wide panel.
                        Panel panel = new Panel();
                        panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        panel.Left = label33.Left;
                        panel.Top = label33.Top + label33.Height + 24;
                        panel.Name = "dgvPanel";
                        panel.Size = new Size(notesreceivablecontinue.ifRectangleChart1.Width - panel.Left * 2, notesreceivablecontinue.ifRectangleChart1.Height - panel.Top * 2);
                        notesreceivablecontinue.ifRectangleChart1.Controls.Add(panel);
                        // Columns are bound by DataPropertyName to properties of the Record
                        // objects in `records`. Because AutoGenerateColumns is false, only these
                        // five columns appear.
                        DataGridViewTextBoxColumn ValueName0 = new DataGridViewTextBoxColumn();
                        ValueName0.HeaderText = "摘要(票據明細/單號)";
                        ValueName0.Name = "dproduct";
                        ValueName0.ReadOnly = true;
                        ValueName0.Width = 350;
                        ValueName0.DataPropertyName = "note";
                        DataGridViewTextBoxColumn dAmount = new DataGridViewTextBoxColumn();
                        DataGridViewCellStyle Dstyle = new DataGridViewCellStyle();
                        Dstyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dAmount.DefaultCellStyle = Dstyle;
                        dAmount.HeaderText = "金額";
                        dAmount.Name = "dAmount";
                        dAmount.ReadOnly = true;
                        dAmount.Width = 200;
                        dAmount.DataPropertyName = "Credit";
                        // Shows amounts with thousands separators and `strDecime` decimals; with 2
                        // decimals, 1234.5 is shown as "1,234.50".
                        dAmount.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        DataGridViewTextBoxColumn dItemID = new DataGridViewTextBoxColumn();
                        dItemID.HeaderText = "會計科目";
                        dItemID.Name = "dItemID";
                        dItemID.ReadOnly = true;
                        dItemID.Width = 120;
                        dItemID.DataPropertyName = "ItemID";
                        DataGridViewTextBoxColumn dItemIDName = new DataGridViewTextBoxColumn();
                        dItemIDName.HeaderText = "科目名稱";
                        dItemIDName.Name = "dItemIDName";
                        dItemIDName.ReadOnly = true;
                        dItemIDName.Width = 280;
                        dItemIDName.DataPropertyName = "ItemChineseName";
                        Dstyle.WrapMode = DataGridViewTriState.True;
                        // An empty Fill column that takes up the width left over after the
                        // fixed-width columns.
                        DataGridViewTextBoxColumn dummcloumn = new DataGridViewTextBoxColumn();
                        dummcloumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        dummcloumn.HeaderText = "";
                        dummcloumn.Name = "d";
                        dummcloumn.ReadOnly = true;
                        DataGridView notesreceivabledgv = new DataGridView();
                        DataGridViewCellStyle headershowbydocstandard = new DataGridViewCellStyle();
                        DataGridViewCellStyle columnsshowbydocstandard = new DataGridViewCellStyle();
                        DataGridViewCellStyle rowheadstyle = new DataGridViewCellStyle();

                        panel.Controls.Add(notesreceivabledgv);
                        notesreceivabledgv.Dock = DockStyle.Fill;
                        notesreceivabledgv.BackgroundColor = Color.White;
                        notesreceivabledgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                        headershowbydocstandard.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                        headershowbydocstandard.BackColor = System.Drawing.Color.FromArgb(232, 246, 252);
                        headershowbydocstandard.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        headershowbydocstandard.ForeColor = System.Drawing.SystemColors.WindowText;
                        headershowbydocstandard.SelectionBackColor = System.Drawing.Color.FromArgb(228, 243, 255);
                        headershowbydocstandard.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                        headershowbydocstandard.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                        notesreceivabledgv.ColumnHeadersDefaultCellStyle = headershowbydocstandard;
                        columnsshowbydocstandard.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                        columnsshowbydocstandard.BackColor = Color.White;
                        columnsshowbydocstandard.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        columnsshowbydocstandard.ForeColor = System.Drawing.SystemColors.ControlText;
                        columnsshowbydocstandard.SelectionBackColor = System.Drawing.Color.FromArgb(213, 233, 243);
                        columnsshowbydocstandard.SelectionForeColor = System.Drawing.SystemColors.WindowText;
                        columnsshowbydocstandard.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                        notesreceivabledgv.DefaultCellStyle = columnsshowbydocstandard;
                        rowheadstyle.BackColor = Color.White;
                        rowheadstyle.SelectionBackColor = System.Drawing.Color.White;
                        rowheadstyle.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
                        notesreceivabledgv.RowHeadersDefaultCellStyle = rowheadstyle;
                        notesreceivabledgv.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
                        notesreceivabledgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        notesreceivabledgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        // Display order: account code, account name, detail text, amount, then the
                        // filler column.
                        notesreceivabledgv.Columns.AddRange(new DataGridViewColumn[] { dItemID, dItemIDName, ValueName0, dAmount, dummcloumn });
                        notesreceivabledgv.EnableHeadersVisualStyles = false;
                        notesreceivabledgv.GridColor = Color.FromArgb(230, 230, 230);
                        notesreceivabledgv.BackgroundColor = Color.White;
                        notesreceivabledgv.ForeColor = SystemColors.ControlText;
                        notesreceivabledgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                        notesreceivabledgv.Name = "productdgv";
                        notesreceivabledgv.RowHeadersVisible = false;
                        notesreceivabledgv.RowTemplate.Height = 24;
                        notesreceivabledgv.AutoGenerateColumns = false;
                        // The grid is rebuilt on every visit, so it always shows the list as it is
                        // at that moment.
                        notesreceivabledgv.DataSource = records;
                        var step3 = notesreceivablecontinue.ShowDialog();
                        // OK goes on to the bank-side page, Yes goes back to step 3 to enter
                        // another detail, and Cancel ends the wizard.
                        if (step3 == DialogResult.Cancel)
                        {
                            page = 0;
                        }
                        else if (step3 == DialogResult.OK)
                        {
                            page++;
                        }
                        else if (step3 == DialogResult.Yes)
                        {
                            page--;
                        }
                        break;

                    case 5: //-----付款方式-------------
                        // Kind string for GetControlLocation. It is changed to "label", "textbox"
                        // or "combobox" to match the control being looked up.
                        var controllocation2 = "";
                        frmCvalue frmCvalue = new frmCvalue();
                        // Next starts disabled. The page text tells the user to run the trial
                        // balance first, and any re-enabling is left to frmCvalue.
                        frmCvalue.btnNext.Enabled = false;
                        // Passes the side type and the department from step 2 to the payment form.
                        frmCvalue.DCtype = 0;
                        frmCvalue.lbPoint.Location = new Point(97, 136);
                        frmCvalue.lbPoint.Text = "存入銀行";
                        frmCvalue.Depno = depno;
                        frmCvalue.StepNote.Text = $"請填寫此次票據入帳的金額，【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
                        var controllocation3 = new List<int> { };
                        frmCvalue.btnNext.TabIndex = 18;
                        frmCvalue.btnCancel.TabIndex = 19;
                        // Row caption placed exactly where lbPoint sits.
                        Label lbpaynameCash = new Label();
                        lbpaynameCash.AutoSize = false;
                        lbpaynameCash.BackColor = Color.Transparent;
                        lbpaynameCash.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbpaynameCash.ForeColor = SystemColors.ControlText;
                        lbpaynameCash.Left = frmCvalue.lbPoint.Left;
                        lbpaynameCash.Top = frmCvalue.lbPoint.Top;
                        lbpaynameCash.Name = "lbpaynameCash";
                        lbpaynameCash.Text = "存入銀行";
                        lbpaynameCash.Size = new Size(110, 27);
                        frmCvalue.ifRectangleChart1.Controls.Add(lbpaynameCash);
                        // Deposit amount box placed directly at the right end of the caption, with
                        // no gap.
                        TextBox txAmountCash = new TextBox();
                        controllocation3.Clear();
                        controllocation2 = "label";
                        controllocation3 = GetControlLocation(frmCvalue, "lbpaynameCash", controllocation2);
                        txAmountCash.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        txAmountCash.Left = controllocation3[0] + controllocation3[2];
                        txAmountCash.Top = controllocation3[1] - 3;
                        txAmountCash.Name = "txAmountCash";
                        txAmountCash.Size = new Size(130, 32);
                        txAmountCash.Text = "0";
                        txAmountCash.TabIndex = 0;
                        txAmountCash.TextAlign = HorizontalAlignment.Right;
                        // Text-change, validation and key handling come from the frmCvalue
                        // instance.
                        txAmountCash.TextChanged += new EventHandler(frmCvalue.txCash_TextChanged);
                        txAmountCash.Validating += new CancelEventHandler(frmCvalue.txCash_Validating);
                        txAmountCash.KeyPress += new KeyPressEventHandler(frmCvalue.txAmount_KeyPress);
                        frmCvalue.ifRectangleChart1.Controls.Add(txAmountCash);
                        // Unit label placed 4 pixels right of the amount box.
                        Label lbCash = new Label();
                        lbCash.AutoSize = false;
                        controllocation3.Clear();
                        controllocation2 = "textbox";
                        controllocation3 = GetControlLocation(frmCvalue, "txAmountCash", controllocation2);
                        lbCash.BackColor = Color.Transparent;
                        lbCash.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbCash.ForeColor = SystemColors.ControlText;
                        lbCash.Left = controllocation3[0] + controllocation3[2] + 4;
                        lbCash.Top = controllocation3[1] + 3;
                        lbCash.Name = "lbCash";
                        lbCash.Size = new Size(25, 20);
                        lbCash.Text = "元";
                        frmCvalue.ifRectangleChart1.Controls.Add(lbCash);
                        // Read-only bank account code box placed 5 pixels right of the unit label.
                        // Its value is filled by the accounting-standard switch below.
                        TextBox txitemCash = new TextBox();
                        controllocation3.Clear();
                        controllocation2 = "label";
                        controllocation3 = GetControlLocation(frmCvalue, "lbCash", controllocation2);
                        txitemCash.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        txitemCash.Left = controllocation3[0] + controllocation3[2] + 5;
                        txitemCash.Top = controllocation3[1] - 3;
                        txitemCash.Name = "txitemCash";
                        txitemCash.Size = new Size(95, 32);
                        txitemCash.ReadOnly = true;
                        txitemCash.Validating += new CancelEventHandler(frmCvalue.txitem_Validating);
                        frmCvalue.ifRectangleChart1.Controls.Add(txitemCash);
                        // The account combo shares txitemCash's position and is 18 pixels wider.
                        // Its click handler belongs to frmCvalue.
                        ComboBox cbocash = new ComboBox();
                        controllocation3.Clear();
                        controllocation2 = "label";
                        controllocation3 = GetControlLocation(frmCvalue, "lbCash", controllocation2);
                        cbocash.Font = new Font("微軟正黑體", 12.55F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136))); ;
                        cbocash.ForeColor = SystemColors.ControlText;
                        cbocash.FormattingEnabled = true;
                        cbocash.Left = controllocation3[0] + controllocation3[2] + 5;
                        cbocash.Top = controllocation3[1] - 3;
                        cbocash.Name = "cboCash";
                        cbocash.TabIndex = 6;
                        cbocash.Size = new Size(113, 28);
                        cbocash.Click += new EventHandler(frmCvalue.cboItem_Click);
                        frmCvalue.ifRectangleChart1.Controls.Add(cbocash);
                        // lbnameCash receives the account name in the switch below.
                        // lbsmallnameCash sits at nearly the same spot, and no text is set for it
                        // here.
                        Label lbnameCash = new Label();
                        controllocation3.Clear();
                        controllocation2 = "combobox";
                        controllocation3 = GetControlLocation(frmCvalue, "cboCash", controllocation2);
                        lbnameCash.AutoSize = true;
                        lbnameCash.BackColor = Color.Transparent;
                        lbnameCash.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbnameCash.ForeColor = SystemColors.ControlText;
                        lbnameCash.Left = controllocation3[0] + controllocation3[2] + 5;
                        lbnameCash.Top = controllocation3[1] + 3;
                        lbnameCash.Name = "lbnameCash";
                        lbnameCash.Size = new Size(103, 28);
                        frmCvalue.ifRectangleChart1.Controls.Add(lbnameCash);
                        Label lbsmallnameCash = new Label();
                        controllocation3.Clear();
                        controllocation2 = "combobox";
                        controllocation3 = GetControlLocation(frmCvalue, "cboCash", controllocation2);
                        lbsmallnameCash.AutoSize = true;
                        lbsmallnameCash.BackColor = Color.Transparent;
                        lbsmallnameCash.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbsmallnameCash.ForeColor = SystemColors.ControlText;
                        lbsmallnameCash.Left = controllocation3[0] + controllocation3[2] + 5;
                        lbsmallnameCash.Top = controllocation3[1] + 4;
                        lbsmallnameCash.Name = "lbsmallnameCash";
                        lbsmallnameCash.Size = new Size(188, 24);
                        frmCvalue.ifRectangleChart1.Controls.Add(lbsmallnameCash);
                        // The summary caption is placed 110 pixels right of the end of the control
                        // named "lbname".
                        Label lbnoteCash = new Label();
                        lbnoteCash.AutoSize = true;
                        controllocation3.Clear();
                        controllocation2 = "label";
                        controllocation3 = GetControlLocation(frmCvalue, "lbname", controllocation2);
                        lbnoteCash.BackColor = Color.Transparent;
                        lbnoteCash.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbnoteCash.ForeColor = SystemColors.ControlText;
                        lbnoteCash.Left = controllocation3[0] + controllocation3[2] + 110;
                        lbnoteCash.Top = controllocation3[1];
                        lbnoteCash.Name = "lbnoteCash";
                        lbnoteCash.Text = "摘要";
                        frmCvalue.ifRectangleChart1.Controls.Add(lbnoteCash);
                        // Summary text box limited to 50 characters. Its width is the form width
                        // minus its left edge, minus the box's width before resizing, minus 10;
                        // for example, 1000 − 600 − 100 − 10 = 290.
                        TextBox txnoteCash = new TextBox();
                        controllocation3.Clear();
                        controllocation2 = "label";
                        controllocation3 = GetControlLocation(frmCvalue, "lbnoteCash", controllocation2);
                        txnoteCash.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        txnoteCash.Left = controllocation3[0] + controllocation3[2] + 6;
                        txnoteCash.Top = controllocation3[1] - 3;
                        txnoteCash.Name = "txnoteCash";
                        txnoteCash.TabIndex = 12;
                        txnoteCash.Size = new Size(frmCvalue.Width - txnoteCash.Left - txnoteCash.Width - 10, 32);
                        txnoteCash.MaxLength = 50;
                        frmCvalue.ifRectangleChart1.Controls.Add(txnoteCash);
                        // Shows the batch total from step 3, formatted with `strDecime` decimals,
                        // in the button panel.
                        Label lbDtotal = new Label();
                        lbDtotal.AutoSize = true;
                        lbDtotal.BackColor = Color.Transparent;
                        lbDtotal.Font = new Font("微軟正黑體", 13.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbDtotal.ForeColor = Color.Blue;
                        lbDtotal.Left = frmCvalue.lbPoint.Left + 20;
                        lbDtotal.Top = 20;
                        lbDtotal.Name = "lbDtotal";
                        lbDtotal.Text = "應收票據金額：" + Value.ToString("##,##0." + new string('0', strDecime));
                        frmCvalue.Buttonpanel.Controls.Add(lbDtotal);
                        // Gives the form the total that the bank-side entries must balance
                        // against.
                        frmCvalue.Amount = Value;
                        // Caption for the amount already deposited. It starts at 0, and
                        // `Amountname` gives the form the caption text to use.
                        Label lbCtotal = new Label();
                        lbCtotal.AutoSize = true;
                        lbCtotal.BackColor = Color.Transparent;
                        lbCtotal.Font = new Font("微軟正黑體", 13.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbCtotal.ForeColor = Color.Red;
                        lbCtotal.Top = lbDtotal.Top;
                        lbCtotal.Left = lbDtotal.Left + lbDtotal.Width + 30;
                        lbCtotal.Name = "lbCtotal";
                        lbCtotal.Text = "票據已入帳金額：0";
                        frmCvalue.Amountname = "票據已入帳金額";
                        frmCvalue.Buttonpanel.Controls.Add(lbCtotal);
                        // Fills in the default bank account and its name. GAAP and EAS both use
                        // 1113, and IFRS uses 110102; the name lookup indexes row 0, so dtAccitem
                        // must hold a row for that code.
                        switch (AccStandard)
                        {
                            case "GAAP":
                                foreach (Control control in frmCvalue.ifRectangleChart1.Controls)
                                {
                                    switch (control.Name)
                                    {
                                        case "txitemCash":
                                            control.Text = "1113";
                                            break;
                                        case "lbnameCash":
                                            control.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                    }
                                }
                                break;
                            case "EAS":
                                foreach (Control control in frmCvalue.ifRectangleChart1.Controls)
                                {
                                    switch (control.Name)
                                    {
                                        case "txitemCash":
                                            control.Text = "1113";
                                            break;
                                        case "lbnameCash":
                                            control.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                    }
                                }
                                break;
                            case "IFRS":
                                foreach (Control control in frmCvalue.ifRectangleChart1.Controls)
                                {
                                    switch (control.Name)
                                    {
                                        case "txitemCash":
                                            control.Text = "110102";
                                            break;
                                        case "lbnameCash":
                                            control.Text = dtAccitem.Select("ItemID='110102'")[0]["ItemChineseName"].ToString();
                                            break;
                                    }
                                }
                                break;
                        }
                        var step4 = frmCvalue.ShowDialog();
                        startprocess = false;
                        Value = 0;
                        if (step4 == DialogResult.Cancel)
                        {
                            page = 0;
                        }
                        else if (step4 == DialogResult.OK)
                        {
                            // OK copies every record the payment form built into the voucher and
                            // then moves on to the review page.
                            listcount = frmCvalue.recordlist.Count;
                            for (int i = 0; i <= listcount - 1; i++)
                            {
                                voucher.AddRecord(frmCvalue.recordlist[i]);
                            }
                            page++;
                        }
                        else if (step4 == DialogResult.Yes)
                        {
                            page--;
                        }
                        break;
                    case 6: //------------結算-----
                        // The review page, which shows the whole voucher before it is saved.
                        frmview viewForm = new frmview();
                        viewForm.btnAdd.Text = "新增其他應收票據單據(原始憑證)";
                        viewForm.StepNote.Text = $"請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他應收票據單據(原始憑證)】。";
                        viewForm.dgvVoucherView.AutoGenerateColumns = false;
                        viewForm.dgvVoucherView.Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        viewForm.dgvVoucherView.Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        // The grid gets a copy of the records list taken at this moment.
                        viewForm.dgvVoucherView.DataSource = voucher.Records.ToList();

                        foreach (Control control in viewForm.ifRectangleChart1.Controls)
                        {
                            foreach (Control control2 in viewForm.groupBox1.Controls)
                            {
                                // A control is filled when its name starts with "lb" in any letter
                                // case. The rest of the name, which is case-sensitive, picks the
                                // value; for example, "lbDate" gets the voucher date as
                                // yyyy-MM-dd.
                                if (control2.Name.Substring(0, 2).ToUpper() == "LB")
                                {
                                    switch (control2.Name.Substring(2))
                                    {
                                        case "Date":
                                            control2.Text = voucher.Date.ToString("yyyy-MM-dd");
                                            break;
                                        case "Note":
                                            control2.Text = voucher.Note;
                                            break;
                                        case "Curr":
                                            control2.Text = voucher.currName;
                                            break;
                                        case "Rate":
                                            control2.Text = voucher.currRate.ToString();
                                            break;
                                        case "Systime":
                                            // The time written here is later parsed back from this
                                            // label into the master row's SysDate.
                                            control2.Text = DateTime.Now.ToString();
                                            break;
                                        case "SysUser":
                                            control2.Text = WinAppHelper.GetCurrentUserNo;
                                            break;
                                        case "SysName":
                                            control2.Text = WinAppHelper.CurrentUserName;
                                            break;
                                        case "Voucount":
                                            control2.Text = VouCount.ToString();
                                            break;
                                        case "DAmount":
                                            control2.Text = voucher.Debit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        case "CAmount":
                                            control2.Text = voucher.Credit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                    }
                                }
                            }
                        }
                        var step5 = viewForm.ShowDialog();
                        // Cancel ends the wizard, OK saves, and Yes starts another source document
                        // in the same voucher.
                        if (step5 == DialogResult.Cancel)
                        {
                            page = 0;
                        }
                        else if (step5 == DialogResult.OK)
                        {
                            string DocNo = "";
                            try
                            {
                                DataSet ds = new DataSet();
                                //取得傳票號碼
                                DataTable dt = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                dt.TableName = "VOU100Master";
                                ds.Tables.Add(dt);
                                string date = voucher.Date.ToString("yyyy/MM/dd");
                                try
                                {
                                    // Gets the voucher number for the voucher date. An empty
                                    // number is turned into an exception, and any failure is
                                    // rethrown with a prefix and caught by the outer handler.
                                    DocNo = objVOU100.AddID(date);

                                    if (string.IsNullOrEmpty(DocNo))
                                    {
                                        throw (new ArgumentNullException("取得傳票號碼發生錯誤"));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw (new Exception("傳票編號發生錯誤" + ex.Message));
                                }

                                //主檔
                                DataRow dr = dt.NewRow();
                                dr["VoucherID"] = DocNo;
                                dr["VoucherType"] = "3";
                                dr["VouCount"] = 0;
                                dr["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                // SysDate is parsed from the review label text that was filled
                                // from DateTime.Now just before.
                                dr["SysDate"] = System.Convert.ToDateTime(viewForm.lbSystime.Text);
                                dr["Status"] = "1";

                                dr["VoucherDate"] = voucher.Date;
                                dr["Notes"] = voucher.Note;
                                // The voucher total stored on the master row is the voucher's
                                // debit sum.
                                dr["Amount"] = voucher.Debit;
                                dr["CurrName"] = voucher.currName;
                                dr["ExcRate"] = voucher.currRate;
                                dr["Source"] = "產生自智能傳票精靈";
                                dr["VouCount"] = VouCount;

                                dt.Rows.Add(dr);

                                //明細
                                DataTable tableLeft = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                tableLeft.TableName = "VOU100Detail";
                                int iii = 1;
                                // SEQ counts from 1 in record order. The plain amount columns are
                                // converted with the master row's rate, while the Curr columns
                                // keep the entered amounts; for example, credit 100 at rate 31.5
                                // gives CAmount 3150 and CurrCAmount 100.
                                for (int i = 0; i < voucher.Records.Count; i++)
                                {
                                    DataRow rowleft = tableLeft.NewRow();
                                    rowleft["VoucherID"] = DocNo;
                                    rowleft["SEQ"] = iii;
                                    rowleft["ItemID"] = voucher.Records[i].ItemID;
                                    rowleft["DepNo"] = voucher.Records[i].DepNo;
                                    rowleft["DAmount"] = voucher.Records[i].Debit * System.Convert.ToDecimal(dr["ExcRate"]);
                                    rowleft["CAmount"] = voucher.Records[i].Credit * System.Convert.ToDecimal(dr["ExcRate"]);
                                    rowleft["CurrDAmount"] = voucher.Records[i].Debit;
                                    rowleft["CurrCAmount"] = voucher.Records[i].Credit;
                                    rowleft["Notes"] = voucher.Records[i].Note;
                                    tableLeft.Rows.Add(rowleft);
                                    iii++;
                                }

                                // The dataset now holds the tables VOU100Master and VOU100Detail,
                                // and both are handed to RunAddData together.
                                ds.Tables.Add(tableLeft);
                                //儲存
                                if (objVOU100.RunAddData(ds))
                                {
                                    // After a successful save, Yes opens VOU100 filtered to the
                                    // new voucher, and No ends the wizard.
                                    if (IFMessage.Show($"傳票資料產生成功!!{Environment.NewLine}是否需至【傳票登錄維護作業】查看?{Environment.NewLine}是：系統將會開啟此傳票單據，您可以檢視或修改資料。{Environment.NewLine}否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.None) == IFMessageBoxDialogResult.Yes)
                                    {
                                        page = 0;
                                        // The filter is set to the new number with a wide date
                                        // range, and the method then returns straight away,
                                        // skipping the loop.
                                        objVOU100.BegID = DocNo;
                                        objVOU100.EndID = "";
                                        objVOU100.BegDate = "1911/01/01";
                                        objVOU100.EndDate = "9990/12/31";
                                        objVOU100.Type = "0";
                                        ToOpenForm("VOU100");
                                        return;
                                    }
                                    else
                                    {
                                       
                                        page = 0;
                                    }
                                }
                                else
                                {
                                    // After a failed save `page` stays 6, so the review page is
                                    // shown again with the same voucher data.
                                    IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                DocNo = "";
                                IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                            }
                        }
                        else if (step5 == DialogResult.Yes)
                        {
                            // Goes back to the detail entry page for another source document. The
                            // header is kept, the count goes up, and only the batch list is
                            // cleared, so `voucher` still holds every earlier record.
                            page = 3;
                            VouCount += 1;
                            records.Clear();
                        }
                        break;
                }
            } //while

        } //應收票據
    } //class
} //namespace
