/*
 * Runs a step-by-step wizard that builds one accounting voucher for water, electricity and gas
 * expenses, shows each step as a modal dialog, and saves the result. The integer step drives a
 * loop: intro, basic data, one expense detail line, a list of the current document's lines,
 * payment entries, then review and save. The Voucher object vous collects every debit and credit
 * Record across all steps and documents, and lastrecords holds only the current document's lines
 * for the list grid. The running total totalamount and the department depno pass values between
 * the steps, and so do the fields startprocess and VouCount. On save, header and detail DataTables
 * are cloned from dsVOUTemplate, filled from vous, and passed to objVOU100.RunAddData.
 */
using ACCBase;
using ACCDAL.BAS;
using ACCDAL.ProcessDAL;
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCVOU.Voucherelf;

namespace ACCVOU
{
    public partial class frmVOU000 : FormBase
    {
        /// <summary>
        /// Each pass of the loop below shows one dialog and sets step for the next pass. Setting
        /// step to 0 ends the loop and the method. Leaving step unchanged runs the same case again
        /// on a newly built form, so entries typed into the earlier instance are not carried over.
        /// Nothing is written to the database until the save branch of step 6 succeeds.
        /// </summary>
        private void utilityexpenses()
        {
            // Step 1 is the intro dialog, handled before the loop. The loop runs only while step
            // is above 1, so 0 is the single exit value.
            int step = 1;
            // VouCount counts the source documents entered into this voucher. Step 2 sets it to 1,
            // and step 6 adds one each time the user starts another document. It is shown on the
            // review form and stored in the saved header.
            VouCount = 0;
            // Sum of the rounded detail amounts entered since the last payment step. Step 5 shows
            // it and passes it to the payment form as Amount, then resets it to 0 once that dialog
            // closes. Example: detail lines of 1200 and 800 give 2000 on the payment form.
            decimal totalamount = 0;
            string itemID;
            bool vs;
            // strDecime is the system's decimal-place count. It drives both the rounding of
            // entered amounts and every display format built as "##,##0." plus that many zeros.
            // With 2 the format is "##,##0.00", so 1234.5 shows as 1,234.50.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
            // vous is the voucher being built. It keeps date, note, currency, rate and every
            // Record from steps 3 and 5, and it is not cleared when another source document is
            // started. Everything it holds is saved together in step 6.
            Voucherelf.Voucher vous = new Voucherelf.Voucher();
            Voucherelf.frmIntro introform = new Voucherelf.frmIntro();
            // Only the detail lines of the current source document. Step 4 binds its grid to this
            // list, and step 6 clears it before returning to step 3 for another document, while
            // vous keeps those records.
            List<Record> lastrecords = new List<Record>();
            introform.StepNote.Text = "您此次要登錄的為【水電瓦斯費】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            introform.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine +
                           "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine +
                           "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            introform.lbnoticesign.Text = "注意事項：";
            introform.lbprocesssign.Text = "流程說明：";
            introform.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine +
                             "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine +
                             "3、填寫水電瓦斯費的明細、金額、所屬的會計科目。" + Environment.NewLine +
                             "4、選擇支付費用的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine +
                             "5、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            // The start button takes the blue-on-white fill and the cancel button the reverse, the
            // same pairing used on each later wizard form.
            introform.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            introform.btnStart.ForeColor = Color.White;
            introform.btnCancel.BackColor = Color.White;
            introform.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);


            // Cancelling the intro returns before the loop starts, so no voucher data is kept. Any
            // other result moves on to the basic-data step.
            if (introform.ShowDialog() == DialogResult.Cancel) return;
            step++;

            // The loop continues until some case sets step to 0. Steps 4 and 5 can step back by
            // one, and step 6 can jump back to 3.
            while (step > 1)
            {
                switch (step)
                {
                    case 2:
                        // A new basic-data form is created on every pass. If the dialog closes
                        // with a result other than OK or Cancel, step stays 2 and the form is
                        // shown again.
                        Voucherelf.frmBasic formbasic = new Voucherelf.frmBasic();
                        // This is the first source document of the voucher. Step 6 increments the
                        // count for each additional one.
                        VouCount = 1;
                        formbasic.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        formbasic.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        formbasic.btnNext.ForeColor = Color.White;
                        formbasic.btnCancel.BackColor = Color.White;
                        formbasic.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);

                        DialogResult result = formbasic.ShowDialog();
                        // Cancel ends the wizard here, before any record exists, so no
                        // confirmation is asked.
                        if (result == DialogResult.Cancel) step = 0;
                        else if (result == DialogResult.OK)
                        {
                            // The currency dataset is read only to find the exchange rate of the
                            // voucher currency set in the system parameters.
                            DataSet usecurr = new BAS180().CreateDataSet();
                            vous.Note = formbasic.note;
                            vous.Date = formbasic.date;
                            vous.currName = objUti.GetParValue("VouCurrency");
                            // The loop takes the first Currency row whose English name equals the
                            // VouCurrency parameter. If no row matches, currName is still set but
                            // currRate keeps whatever value the Voucher already had.
                            foreach (DataRow currrow in usecurr.Tables["Currency"].Rows)
                            {
                                if (currrow["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    vous.currRate = Convert.ToDecimal(currrow["ExcRate"]);
                                    break;
                                }
                            }
                            // depno is stored in a field so that step 3 can stamp it on every
                            // detail Record and step 5 can hand it to the payment form.
                            depno = formbasic.depno;
                            step++;
                        }
                        break;
                    case 3:
                        string itemid = "";
                        // The detail form is built fresh on each entry into step 3, including each
                        // time the user adds another line or another document.
                        frmDvalue utilitye = new Voucherelf.frmDvalue();
                        // The add-another button is hidden while a line is being entered. Adding
                        // more lines is offered from the list in step 4 instead.
                        utilitye.btnAdd.Visible = false;
                        // startprocess is set true on each entry into step 3 and false after the
                        // payment dialog. It controls whether a validated line amount is added to
                        // totalamount.
                        startprocess = true;
                        vs = false;
                        // The two lists are parallel: index i pairs an internal name with its
                        // on-screen caption. The labels are named "lb" plus the internal name, and
                        // the same internal names are passed to GetControlLocation below to place
                        // the input boxes beside them.
                        List<string> eistemname = new List<string>() { "Name", "Amount", "ItemID" };
                        List<string> eichineseitemname = new List<string>() { "水電瓦斯費明細", "水電瓦斯費金額", "會計科目" };
                        utilitye.StepNote.Text = "接下來，請您依據此次水電瓦斯費的明細填寫以下資料。【水電瓦斯費明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫支出項目（如：水費、電費、瓦斯費等）、費用期間、發票/收據資訊，或其它需註記的事項等。【水電瓦斯費金額】請輸入發票（憑證）的金額。";
                        
                        List<int> itemLocation = new List<int>();
                        utilitye.lblocation.Text = "水電瓦斯費明細";
                        // Tab order runs name box 0, amount 1, account combo 2, then Next 3,
                        // Cancel 4 and the hidden Add 5.
                        utilitye.btnNext.TabIndex = 3;
                        utilitye.btnCancel.TabIndex = 4;
                        utilitye.btnAdd.TabIndex = 5;
                        // The labels stack down from lblocation with a 33-pixel gap. If lblocation
                        // is at top 60 and 24 high, rows land at 60, 117 and 174.
                        for (int i = 0; i < 3; i++)
                        {
                            Label lbItem = new Label();
                            lbItem.AutoSize = true;
                            lbItem.Name = "lb" + eistemname[i];
                            lbItem.Text = eichineseitemname[i];
                            lbItem.Top = utilitye.lblocation.Top + (i * utilitye.lblocation.Height) + (i * 33);
                            lbItem.Left = utilitye.lblocation.Left;
                            lbItem.BackColor = Color.Transparent;
                            lbItem.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                            lbItem.ForeColor = SystemColors.ControlText;
                            // The labels must be in ifRectangleChart1 before any
                            // GetControlLocation call below, because those calls locate them there
                            // by name.
                            utilitye.ifRectangleChart1.Controls.Add(lbItem);
                        }

                        TextBox etname = new TextBox();
                        itemLocation.Clear();
                        itemid = "label";
                        // The code uses the returned list as left, top, width and height at
                        // indexes 0 to 3. The name box starts 68 pixels right of the label's end,
                        // and its top is 2 pixels higher so the text lines up. With a label at
                        // left 40 and width 120, the box starts at 228.
                        itemLocation = GetControlLocation(utilitye, "Name", itemid);
                        etname.Name = "txName";
                        etname.Text = "";
                        etname.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                        // The amount box, account box and combo all take this Left, so the input
                        // column is set by the first row's label.
                        etname.Left = itemLocation[0] + itemLocation[2] + 68;
                        etname.Top = itemLocation[1] - 2;
                        etname.Size = new Size(535, 31);
                        etname.TabIndex = 0;


                        TextBox etamount = new TextBox();
                        itemLocation.Clear();
                        itemid = "label";
                        itemLocation = GetControlLocation(utilitye, "Amount", itemid);
                        etamount.Name = "txAmount";
                        // The amount starts as "0", so an untouched box fails the
                        // greater-than-zero check below rather than the empty check.
                        etamount.Text = "0";
                        etamount.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                        etamount.Left = etname.Left;
                        etamount.Top = itemLocation[1] - 2;
                        etamount.Size = new Size(190, 31);
                        etamount.TabIndex = 1;
                        etamount.TextAlign = HorizontalAlignment.Right;
                        // Input filtering and validation come from handlers on the detail form.
                        // The amount box shares its Validating handler with the account box.
                        etamount.Validating += new System.ComponentModel.CancelEventHandler(utilitye.txItem1_Validating);
                        etamount.TextChanged += new System.EventHandler(utilitye.txAmount_TextChanged);
                        etamount.KeyPress += new KeyPressEventHandler(utilitye.txAmount_KeyPress);


                        // The read-only account box gets its default code from the
                        // accounting-standard switch below. It sits at the same Left and Top as
                        // the account combo box.
                        TextBox etitemid = new TextBox();
                        itemLocation.Clear();
                        itemid = "label";
                        itemLocation = GetControlLocation(utilitye, "ItemID", itemid);
                        etitemid.Name = "txItemID";
                        etitemid.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
                        etitemid.Left = etamount.Left;
                        etitemid.Top = itemLocation[1] - 2;
                        etitemid.Size = new Size(129, 31);
                        etitemid.ReadOnly = true;
                        etitemid.Validating += new System.ComponentModel.CancelEventHandler(utilitye.txItem1_Validating);

                        // The combo uses the form's own Click handler. Any account picked through
                        // it is read at validation only from the txItemID box.
                        ComboBox cboitem = new ComboBox();
                        cboitem.Name = "cboItemID";
                        itemLocation.Clear();
                        itemid = "label";
                        itemLocation = GetControlLocation(utilitye, "ItemID", itemid);
                        cboitem.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        cboitem.FormattingEnabled = true;
                        cboitem.Left = etname.Left;
                        cboitem.Top = itemLocation[1] - 2;
                        cboitem.Size = new System.Drawing.Size(147, 31);
                        cboitem.TabIndex = 2;
                        cboitem.Click += new System.EventHandler(utilitye.cboItem_Click);

                        // Both name labels sit at the same spot, 6 pixels right of the 147-wide
                        // combo, and both start with the same fixed text.
                        Label etitemname = new Label();
                        etitemname.AutoSize = false;
                        etitemname.Name = "lbItemName";
                        etitemname.Text = "水電瓦斯費";
                        etitemname.Top = cboitem.Top + 4;
                        etitemname.Left = cboitem.Left + cboitem.Width + 6;
                        etitemname.BackColor = System.Drawing.Color.Transparent;
                        etitemname.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        etitemname.ForeColor = System.Drawing.SystemColors.ControlText;
                        etitemname.Size = new System.Drawing.Size(188, 24);

                        Label ltsitem = new Label();
                        ltsitem.AutoSize = true;
                        ltsitem.Name = "lbsmallItemName";
                        ltsitem.Text = "水電瓦斯費";
                        ltsitem.Top = cboitem.Top + 4;
                        ltsitem.Left = cboitem.Left + cboitem.Width + 6;
                        ltsitem.BackColor = System.Drawing.Color.Transparent;
                        ltsitem.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        ltsitem.ForeColor = System.Drawing.SystemColors.ControlText;

                        // The currency-unit label follows the amount box: 190 pixels of width plus
                        // 4 of gap.
                        Label yuan = new Label();
                        yuan.AutoSize = true;
                        yuan.Name = "lbdollar";
                        yuan.Text = "元";
                        yuan.Top = etamount.Top + 4;
                        yuan.Left = etamount.Left + etamount.Width + 4;
                        yuan.BackColor = System.Drawing.Color.Transparent;
                        yuan.Size = new System.Drawing.Size(30, 24);
                        yuan.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        yuan.ForeColor = System.Drawing.SystemColors.ControlText;

                        // The notice is placed 47 pixels below the bottom of the account label
                        // (top plus height), aligned with that label's left edge.
                        Label ltnotice = new Label();
                        itemLocation.Clear();
                        itemid = "label";
                        itemLocation = GetControlLocation(utilitye, "ItemID", itemid);
                        ltnotice.AutoSize = true;
                        ltnotice.Name = "Notice1";
                        ltnotice.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他水電瓦斯費明細】。";
                        ltnotice.Top = itemLocation[1] + itemLocation[3] + 47;
                        ltnotice.Left = itemLocation[0];
                        ltnotice.BackColor = Color.Transparent;
                        ltnotice.Font = new Font("微軟正黑體", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)136);
                        ltnotice.ForeColor = Color.FromArgb(13, 157, 218);


                        // The input controls join the container only after every position has been
                        // computed. Their order sets the order the validation loop visits them:
                        // name, then account, then amount, after the three caption labels.
                        utilitye.ifRectangleChart1.Controls.Add(etname);
                        utilitye.ifRectangleChart1.Controls.Add(etitemid);
                        utilitye.ifRectangleChart1.Controls.Add(etamount);
                        utilitye.ifRectangleChart1.Controls.Add(cboitem);
                        utilitye.ifRectangleChart1.Controls.Add(etitemname);
                        utilitye.ifRectangleChart1.Controls.Add(yuan);
                        utilitye.ifRectangleChart1.Controls.Add(ltsitem);
                        utilitye.ifRectangleChart1.Controls.Add(ltnotice);

                        // itemid is reused to hold the accounting-standard setting, which selects
                        // the default expense account.
                        itemid = AccStandard;

                        // Each of the three standards fills the read-only account box with its own
                        // default code. For any other value the box stays empty.
                        switch (itemid)
                        {
                            case "GAAP":

                                etitemid.Text = "6261";
                                break;

                            case "EAS":

                                etitemid.Text = "6119";

                                break;

                            case "IFRS":

                                etitemid.Text = "520109";


                                break;
                        }
                        // The dialog result decides the next step: Cancel may end the wizard, OK
                        // runs validation, and any other result repeats step 3.
                        DialogResult reutility = utilitye.ShowDialog();
                        if (reutility == DialogResult.Cancel)
                        {
                            // Confirmation is asked only if vous already holds records, from
                            // earlier lines or documents. Answering No sets step to 3, which
                            // rebuilds the detail form on the next pass.
                            if (vous.Records.Count > 0)
                            {
                                IFMessageBoxDialogResult message;
                                message = IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine +
                                    "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question);

                                if (message == IFMessageBoxDialogResult.Yes)
                                    step = 0;
                                else
                                    step = 3;

                            }
                            else
                                step = 0;
                        }
                        else if (reutility == DialogResult.OK)
                        {
                            // ids receives the account code from CheckExistItem, and utilityname
                            // receives the trimmed description. Both start empty, so a break
                            // before they are set fails the check after the loop.
                            string ids = "";
                            string utilityname = "";

                            decimal lineAmount = 0;
                            Record record = new Record();

                            // Each check sets vs. A failing check sets it false and breaks out of
                            // the loop, so later controls are never checked. A passing check sets
                            // it true, replacing the result of any earlier one.
                            foreach (Control item in utilitye.ifRectangleChart1.Controls)
                            {
                                if (item.Name == "txItemID")
                                {
                                    if (!string.IsNullOrEmpty(item.Text))
                                    {
                                        // When CheckExistItem returns false, the box is given the
                                        // out value and focused, and validation stops. When it
                                        // returns true, the out value becomes the account code
                                        // stored on the record.
                                        if (!CheckExistItem(item.Text, out ids))
                                        {
                                            item.Text = ids;
                                            item.Focus();
                                            vs = false;
                                            break;
                                        }
                                        else
                                        {
                                            item.Text = ids;
                                            vs = true;
                                        }
                                    }
                                    else
                                    {
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        vs = false;
                                        break;
                                    }
                                }
                                if (item.Name == "txAmount")
                                {
                                    if (string.IsNullOrEmpty(item.Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        vs = false;
                                        break;
                                    }
                                    // Only amounts above zero are accepted. The amount is passed
                                    // through objUti.RoundValue with strDecime before it becomes
                                    // the line's debit, so the total and the saved amounts use the
                                    // same number of decimals.
                                    if (Convert.ToDecimal(item.Text) > 0)
                                    {
                                        lineAmount = objUti.RoundValue(Convert.ToDecimal(item.Text), strDecime);
                                        vs = true;
                                    }
                                    else
                                    {
                                        IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        vs = false;
                                        break;
                                    }

                                }
                                if (item.Name == "txName")
                                {
                                    if (string.IsNullOrEmpty(item.Text))
                                    {
                                        IFMessage.Show("水電瓦斯費明細不可空白!" + Environment.NewLine + "您可以填寫支出項目（如：水費、電費、瓦斯費等）、費用期間、發票/收據資訊，或其它需註記的事項等。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        vs = false;
                                        break;

                                    }
                                    else
                                    {
                                        // The description is trimmed before it becomes the
                                        // record's Note, which the list and the saved detail line
                                        // show as the summary.
                                        utilityname = item.Text.Trim();
                                        vs = true;
                                    }

                                }

                            }

                            // A line is accepted only with an account code, a positive amount and
                            // a passing final check. If any of these fails, step stays 3, and the
                            // next pass shows a new, empty detail form.
                            if ((!string.IsNullOrEmpty(ids) && lineAmount > 0) && vs)
                            {
                                // Expense lines are debit-only. The account and the department
                                // from step 2 are given through Add, and the credit side comes
                                // from the payment step.
                                record.Add(ids, depno);
                                record.Note = utilityname;
                                record.Debit = lineAmount;
                                if (startprocess)
                                {
                                    // The accepted amount is added to the running total that step
                                    // 5 shows. Lines of 350 and 650 give 1000.
                                    totalamount += lineAmount;
                                }
                                else
                                    totalamount = 0;
                                // The same Record instance goes into both vous and the current
                                // document's list. Both therefore show the same line, and clearing
                                // lastrecords later does not remove it from vous.
                                vous.AddRecord(record);
                                lastrecords.Add(record);
                                step++;
                            }

                        }
                        break;

                    case 4:
                        // The list form shows the lines of the current source document, read-only.
                        // It also lets the user add another line or move on to payment.
                        frmDvalue utilityee = new Voucherelf.frmDvalue();
                        // This button is shown here. A Yes result from the form goes back to step
                        // 3 for another detail line.
                        utilityee.btnAdd.Visible = true;
                        utilityee.btnAdd.Text = "新增其他水電瓦斯費明細";
                        utilityee.StepNote.Text = "已為您新增此水電瓦斯費的科目明細，您可以點選【新增其他水電瓦斯費明細】填寫其他水電瓦斯費明細的科目明細，若沒有其他水電瓦斯費明細，請點選【下一步】選擇支付方式。";
                        StringBuilder showutility = new StringBuilder();
                        showutility.AppendLine("以下為水電瓦斯費明細清單(分錄摘要清單)：");
                        // lblocation is moved to a fixed point and anchors both the heading label
                        // and the grid panel below it.
                        utilityee.lblocation.Location = new Point(22, 39);

                        Label showutil = new Label(); //產生label元件
                        showutil.AutoSize = true;
                        showutil.Left = utilityee.lblocation.Left;
                        showutil.Top = utilityee.lblocation.Top;
                        showutil.Text = showutility.ToString();
                        showutil.BackColor = Color.Transparent; //於label本身設定透明背景
                        utilityee.ifRectangleChart1.Controls.Add(showutil);

                        //DataGridView產生
                        System.Windows.Forms.Panel panel = new Panel();
                        System.Windows.Forms.DataGridView datagridview = new System.Windows.Forms.DataGridView();
                        System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        System.Windows.Forms.DataGridViewTextBoxColumn descrptions = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        System.Windows.Forms.DataGridViewTextBoxColumn numbers = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        System.Windows.Forms.DataGridViewTextBoxColumn itemname = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        System.Windows.Forms.DataGridViewTextBoxColumn itemc = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        System.Windows.Forms.DataGridViewCellStyle numberscellstyle = new System.Windows.Forms.DataGridViewCellStyle();
                        System.Windows.Forms.DataGridViewCellStyle datagridviewcellstyle = new System.Windows.Forms.DataGridViewCellStyle();
                        System.Windows.Forms.DataGridViewCellStyle datagridviewhead = new System.Windows.Forms.DataGridViewCellStyle();
                        System.Windows.Forms.DataGridViewCellStyle datagridviewcellstyle2 = new System.Windows.Forms.DataGridViewCellStyle();
                        utilityee.ifRectangleChart1.Controls.Add(panel);
                        panel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)| AnchorStyles.Left) | AnchorStyles.Right));
                        panel.Left = showutil.Left;
                        // The grid panel starts 24 pixels below the heading, whose height comes
                        // from AutoSize.
                        panel.Top = showutil.Top + showutil.Height + 24;
                        panel.Name = "dgvPanel";
                        // The panel keeps margins equal to its left offset on both sides and its
                        // top offset top and bottom. With a 800x500 container, left 22 and top 83,
                        // the panel is 756x334.
                        panel.Size = new System.Drawing.Size((utilityee.ifRectangleChart1.Width - (panel.Left * 2)), (utilityee.ifRectangleChart1.Height - (panel.Top * 2)));

                        panel.Controls.Add(datagridview);
                        //Set DataGridView CellStyle.
                        datagridview.Dock = DockStyle.Fill;
                        datagridview.BackgroundColor = Color.White;                    
                        datagridview.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                        
                        
                        datagridviewhead.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                        datagridviewhead.BackColor = System.Drawing.Color.FromArgb(232, 246, 252);
                        datagridviewhead.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular,
                                                                                                        System.Drawing.GraphicsUnit.Point, (byte)136);
                        datagridviewhead.ForeColor = System.Drawing.SystemColors.WindowText;
                        datagridviewhead.SelectionBackColor = System.Drawing.Color.FromArgb(228, 243, 255);
                        datagridviewhead.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                        datagridviewhead.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                        // EnableHeadersVisualStyles is set to false further down, so these header
                        // colours are used rather than the system theme.
                        datagridview.ColumnHeadersDefaultCellStyle = datagridviewhead;


                        datagridviewcellstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                        datagridviewcellstyle.BackColor = System.Drawing.Color.White;
                        datagridviewcellstyle.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular,
                                                                                                        System.Drawing.GraphicsUnit.Point, (byte)136);
                        datagridviewcellstyle.ForeColor = System.Drawing.SystemColors.ControlText;
                        datagridviewcellstyle.SelectionBackColor = System.Drawing.Color.FromArgb(213, 233, 243);
                        datagridviewcellstyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
                        datagridviewcellstyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                        datagridview.DefaultCellStyle = datagridviewcellstyle;


                        datagridviewcellstyle2.BackColor = System.Drawing.Color.White;
                        datagridviewcellstyle2.SelectionBackColor = System.Drawing.Color.White;
                        datagridviewcellstyle2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
                        datagridview.RowHeadersDefaultCellStyle = datagridviewcellstyle2;

                        datagridview.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
                        datagridview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                        datagridview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        // AddRange fixes the display order: account, account name, summary,
                        // amount, then the filler column.
                        datagridview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            itemc,
            itemname,
            descrptions,
            numbers,
            dataGridViewTextBoxColumn10
            });
                        datagridview.EnableHeadersVisualStyles = false;

                        datagridview.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
                        // 
                        // productdgv
                        // 
                        datagridview.BackgroundColor = System.Drawing.Color.White;
                        datagridview.ForeColor = System.Drawing.SystemColors.ControlText;
                        datagridview.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
                        datagridview.Name = "productdgv";
                        datagridview.RowHeadersVisible = false;
                        datagridview.RowTemplate.Height = 24;
                        // With AutoGenerateColumns off, only the five defined columns appear, each
                        // bound to a Record property through DataPropertyName.
                        datagridview.AutoGenerateColumns = false;
                        // The grid binds to lastrecords, so it lists only the current document's
                        // lines and not earlier documents still held in vous.
                        datagridview.DataSource = lastrecords;
                        // 
                        //descriptions
                        // 
                        descrptions.HeaderText = "摘要(水電瓦斯費明細/單號)";
                        descrptions.Name = "dproduct";
                        descrptions.ReadOnly = true;
                        descrptions.Width = 350;
                        descrptions.DataPropertyName = "note";
                        // 
                        //numbers
                        // 
                        numberscellstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

                        numbers.DefaultCellStyle = numberscellstyle;
                        numbers.HeaderText = "金額";
                        numbers.Name = "dAmount";
                        numbers.ReadOnly = true;
                        numbers.Width = 200;
                        numbers.DataPropertyName = "Debit";
                        // Amounts use the same decimal count as the rounding. With strDecime 2,
                        // 1500 shows as 1,500.00.
                        numbers.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        // 
                        // itemc
                        // 
                        itemc.HeaderText = "會計科目";
                        itemc.Name = "dItemID";
                        itemc.ReadOnly = true;
                        itemc.Width = 120;
                        itemc.DataPropertyName = "ItemID";
                        // 
                        //items
                        // 
                        itemname.HeaderText = "科目名稱";
                        itemname.Name = "dItemIDName";
                        itemname.ReadOnly = true;
                        itemname.Width = 280;
                        itemname.DataPropertyName = "ItemChineseName";
                        numberscellstyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;

                        // 
                        //d
                        // 
                        dataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                        dataGridViewTextBoxColumn10.HeaderText = "";
                        dataGridViewTextBoxColumn10.Name = "d";
                        dataGridViewTextBoxColumn10.ReadOnly = true;


                        // Cancel ends the wizard, OK moves on to payment, and Yes, from the add
                        // button, returns to step 3. Any other result shows the list again.
                        DialogResult reutilityee = utilityee.ShowDialog();
                        if (reutilityee == DialogResult.Cancel)
                        {
                            step = 0;
                        }
                        else if (reutilityee == DialogResult.OK)
                        {
                            step++;
                        }
                        else if (reutilityee == DialogResult.Yes)
                        { step--; }

                        break;

                    case 5:

                        string cashinfo = "";
                        // The payment form receives the expense total, the department and a DCtype
                        // value before it is shown. It returns its credit records in recordlist.
                        Voucherelf.frmCvalue taxss = new Voucherelf.frmCvalue();

                        // The five method names build every control name on this form:
                        // "lbpayname", "txAmount", "lb", "txitem", "cbo", "lbname", "lbsmallname",
                        // "lbnote" and "txnote" plus the method. The account switch below finds
                        // controls through these exact names.
                        List<string> cashname = new List<string>() { "Cash", "Transfer", "Notrecivable", "Cheque", "Other" };
                        List<string> cashchinesename = new List<string>() { "現        金", "轉        帳", "月結/未付款", "支        票", "其        他" };
                        // Next starts disabled. The step note tells the user to run the trial
                        // balance first.
                        taxss.btnNext.Enabled = false;
                        taxss.DCtype = 1;
                        taxss.lbPoint.Text = "現        金";
                        taxss.Depno = depno;

                        taxss.StepNote.Text = "請填寫此次支付水電瓦斯費的方式及金額，若有多個支付方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
                        List<int> templocas = new List<int>();

                        // Tab order runs the amount boxes 0 to 4, the account combos 6 to 10, the
                        // note boxes 12 to 16, then Next 18 and Cancel 19.
                        taxss.btnNext.TabIndex = 18;
                        taxss.btnCancel.TabIndex = 19;
                        // Each loop below places its controls relative to controls added by an
                        // earlier loop, found by name, so the loops must stay in this order.
                        for (int i = 0; i < 5; i++)
                        {
                            Label lbpayname = new Label();
                            lbpayname.AutoSize = false;
                            lbpayname.BackColor = System.Drawing.Color.Transparent;
                            lbpayname.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbpayname.ForeColor = System.Drawing.SystemColors.ControlText;
                            lbpayname.Left = taxss.lbPoint.Left;
                            // The rows step down by the height of lbPoint plus 21. With lbPoint at
                            // top 50 and 27 high, the rows sit at 50, 98, 146, 194 and 242.
                            lbpayname.Top = (taxss.lbPoint.Top) + (i * taxss.lbPoint.Height) + (i * 21);
                            lbpayname.Name = "lbpayname" + cashname[i];
                            lbpayname.Text = cashchinesename[i];
                            lbpayname.Size = new Size(110, 27);
                            taxss.ifRectangleChart1.Controls.Add(lbpayname);
                        }


                        for (int i = 0; i < 5; i++)
                        {
                            TextBox txAmount = new TextBox();
                            templocas.Clear();
                            cashinfo = "label";
                            templocas = GetControlLocation(taxss, "lbpayname" + cashname[i], cashinfo);

                            txAmount.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            // Each amount box starts at the right edge of its method label and
                            // sits 3 pixels higher so the text lines up. The box starts at "0".
                            txAmount.Left = templocas[0] + templocas[2];
                            txAmount.Top = templocas[1] - 3;
                            txAmount.Name = "txAmount" + cashname[i];
                            txAmount.Size = new Size(130, 32);
                            txAmount.Text = "0";
                            txAmount.TabIndex = i;
                            txAmount.TextAlign = HorizontalAlignment.Right;
                            // Amount editing, validation and key filtering are handled by the
                            // payment form's own handlers. The text-change handler is the one
                            // attached to every amount box.
                            txAmount.TextChanged += new System.EventHandler(taxss.txCash_TextChanged);
                            txAmount.Validating += new System.ComponentModel.CancelEventHandler(taxss.txCash_Validating);
                            txAmount.KeyPress += new KeyPressEventHandler(taxss.txAmount_KeyPress);
                            taxss.ifRectangleChart1.Controls.Add(txAmount);
                        }

                        // The currency-unit labels are placed 4 pixels after each amount box.
                        // Their names, "lb" plus the method, are what the account boxes and combos
                        // below locate.
                        for (int i = 0; i < 5; i++)
                        {
                            Label lb = new Label();
                            lb.AutoSize = true;
                            templocas.Clear();
                            cashinfo = "textbox";
                            templocas = GetControlLocation(taxss, "txAmount" + cashname[i], cashinfo);
                            lb.BackColor = System.Drawing.Color.Transparent;
                            lb.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;
                            lb.Left = templocas[0] + templocas[2] + 4;
                            lb.Top = templocas[1] + 3;
                            lb.Name = "lb" + cashname[i];
                            lb.Text = "元";
                            taxss.ifRectangleChart1.Controls.Add(lb);

                        }
                        for (int i = 0; i < 5; i++)
                        {
                            // The read-only account boxes take default codes from the standard
                            // switch below. Each sits 5 pixels after the unit label.
                            TextBox txitem = new TextBox();
                            templocas.Clear();
                            cashinfo = "label";
                            templocas = GetControlLocation(taxss, "lb" + cashname[i], cashinfo);
                            txitem.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            txitem.Left = templocas[0] + templocas[2] + 5;
                            txitem.Top = templocas[1] - 3;
                            txitem.Name = "txitem" + cashname[i];
                            txitem.Size = new Size(95, 32);
                            txitem.ReadOnly = true;
                            txitem.Validating += new System.ComponentModel.CancelEventHandler(taxss.txitem_Validating);
                            taxss.ifRectangleChart1.Controls.Add(txitem);
                        }
                        for (int i = 0; i < 5; i++)
                        {
                            // Each combo is placed at exactly the same spot as that row's account
                            // box and uses the form's click handler.
                            ComboBox cbopay = new ComboBox();
                            templocas.Clear();
                            cashinfo = "label";
                            templocas = GetControlLocation(taxss, "lb" + cashname[i], cashinfo);
                            cbopay.Font = new System.Drawing.Font("微軟正黑體", 12.55f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            cbopay.ForeColor = System.Drawing.SystemColors.ControlText;
                            cbopay.FormattingEnabled = true;
                            cbopay.Left = templocas[0] + templocas[2] + 5;
                            cbopay.Top = templocas[1] - 3;
                            cbopay.Name = "cbo" + cashname[i];
                            cbopay.TabIndex = 6 + i;
                            cbopay.Size = new System.Drawing.Size(113, 32);
                            cbopay.Click += new System.EventHandler(taxss.cboItem_Click);
                            taxss.ifRectangleChart1.Controls.Add(cbopay);
                        }
                        for (int i = 0; i < 5; i++)
                        {
                            // The account-name labels go 5 pixels right of each combo. The
                            // standard switch fills them from dtAccitem.
                            Label items = new Label();
                            templocas.Clear();
                            cashinfo = "combobox";
                            templocas = GetControlLocation(taxss, "cbo" + cashname[i], cashinfo);
                            items.AutoSize = true;
                            items.BackColor = System.Drawing.Color.Transparent;
                            items.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            items.ForeColor = System.Drawing.SystemColors.ControlText;
                            items.Left = templocas[0] + templocas[2] + 5;
                            items.Top = templocas[1] + 3;
                            items.Name = "lbname" + cashname[i];
                            items.Size = new Size(103, 32);
                            taxss.ifRectangleChart1.Controls.Add(items);
                        }
                        for (int i = 0; i < 5; i++)
                        {
                            // Each small-name label shares the position of that row's account-name
                            // label and starts empty.
                            Label itemsmall = new Label();
                            templocas.Clear();
                            cashinfo = "combobox";
                            templocas = GetControlLocation(taxss, "cbo" + cashname[i], cashinfo);
                            itemsmall.AutoSize = true;
                            itemsmall.BackColor = System.Drawing.Color.Transparent;
                            itemsmall.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            itemsmall.ForeColor = System.Drawing.SystemColors.ControlText;
                            itemsmall.Left = templocas[0] + templocas[2] + 5;
                            itemsmall.Top = templocas[1] + 3;
                            itemsmall.Name = "lbsmallname" + cashname[i];
                            itemsmall.Size = new Size(188, 32);
                            taxss.ifRectangleChart1.Controls.Add(itemsmall);
                        }
                        for (int i = 0; i < 5; i++)
                        {
                            Label lbnote = new Label();
                            lbnote.AutoSize = true;
                            templocas.Clear();
                            cashinfo = "label";
                            // The note caption is placed 110 pixels past the end of the row's
                            // account-name label. Because that label auto-sizes, a longer account
                            // name pushes the caption right.
                            templocas = GetControlLocation(taxss, "lbname" + cashname[i], cashinfo);
                            lbnote.BackColor = System.Drawing.Color.Transparent;
                            lbnote.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbnote.ForeColor = System.Drawing.SystemColors.ControlText;
                            lbnote.Left = templocas[0] + templocas[2] + 110;
                            lbnote.Top = templocas[1];
                            lbnote.Name = "lbnote" + cashname[i];
                            lbnote.Text = "摘要";
                            taxss.ifRectangleChart1.Controls.Add(lbnote);
                        }
                        for (int i = 0; i < 5; i++)
                        {
                            TextBox txnote = new TextBox();
                            templocas.Clear();
                            cashinfo = "label";
                            templocas = GetControlLocation(taxss, "lbnote" + cashname[i], cashinfo);
                            txnote.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            txnote.Left = templocas[0] + templocas[2] + 6;
                            txnote.Top = templocas[1] - 3;
                            txnote.Name = "txnote" + cashname[i];
                            txnote.TabIndex = 12 + i;
                            // The note width is the form width minus the box's left edge, minus
                            // the box's own width before this resize, minus 10. Each row's note
                            // box can therefore differ in width with its left edge.
                            txnote.Size = new Size(taxss.Width - txnote.Left - txnote.Width - 10, 32);

                            // MaxLength caps each payment summary at 50 characters.
                            txnote.MaxLength = 50;
                            taxss.ifRectangleChart1.Controls.Add(txnote);
                        }
                        var lbsum = new Label();
                        lbsum.AutoSize = true;
                        lbsum.BackColor = System.Drawing.Color.Transparent;
                        lbsum.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbsum.ForeColor = System.Drawing.Color.Blue;
                        lbsum.Left = taxss.lbPoint.Left + 20;
                        lbsum.Top = 20;
                        lbsum.Name = "lbDtotal";
                        // The expense total is shown with strDecime decimals. taxss.Amount gets
                        // the same unformatted value.
                        lbsum.Text = "水電瓦斯費金額：" + totalamount.ToString("##,##0." + new string('0', strDecime));
                        taxss.Buttonpanel.Controls.Add(lbsum);
                        taxss.Amount = totalamount;

                        var cpaySum = new Label();
                        cpaySum.AutoSize = true;
                        cpaySum.BackColor = System.Drawing.Color.Transparent;
                        cpaySum.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        cpaySum.ForeColor = System.Drawing.Color.Red;
                        cpaySum.Top = lbsum.Top;
                        cpaySum.Left = lbsum.Left + lbsum.Width + 30;
                        cpaySum.Name = "lbCtotal";
                        // The paid total starts as plain 0, not formatted. Amountname gives the
                        // form the caption it uses for this label.
                        cpaySum.Text = "已支付金額：" + 0;
                        taxss.Amountname = "已支付金額";
                        taxss.Buttonpanel.Controls.Add(cpaySum);

                        // The accounting standard picks the default account code for each payment
                        // method. The Other row is left blank under all three standards.
                        itemID = AccStandard;

                        switch (itemID)
                        {
                            case "GAAP":
                                // The loop visits every control in the container but changes only
                                // those whose names match a case, so the labels and amount boxes
                                // keep their text.
                                foreach (Control item in taxss.ifRectangleChart1.Controls)
                                {
                                    itemID = item.Name;
                                    switch (itemID)
                                    {
                                        case "txitemCash":
                                            item.Text = "1111";
                                            break;
                                        case "txitemTransfer":
                                            item.Text = "1113";
                                            break;
                                        case "txitemNotrecivable":
                                            item.Text = "2141";
                                            break;
                                        case "txitemCheque":
                                            item.Text = "2131";
                                            break;
                                        case "txitemOther":
                                            item.Text = "";
                                            break;
                                        case "lbnameCash":
                                            // Each lookup takes the first row of the Select result
                                            // directly, so dtAccitem must hold a row for every
                                            // default code of the active standard.
                                            item.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            item.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameNotrecivable":
                                            item.Text = dtAccitem.Select("ItemID='2141'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameCheque":
                                            item.Text = dtAccitem.Select("ItemID='2131'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            item.Text = "";
                                            break;

                                    }
                                }
                                break;

                            case "EAS":
                                foreach (Control item in taxss.ifRectangleChart1.Controls)
                                {
                                    itemID = item.Name;
                                    switch (itemID)
                                    {
                                        case "txitemCash":
                                            item.Text = "1111";
                                            break;
                                        case "txitemTransfer":
                                            item.Text = "1113";
                                            break;
                                        case "txitemNotrecivable":
                                            item.Text = "2171";
                                            break;
                                        case "txitemCheque":
                                            item.Text = "2161";
                                            break;
                                        case "txitemOther":
                                            item.Text = "";
                                            break;
                                        case "lbnameCash":
                                            item.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            item.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameNotrecivable":
                                            item.Text = dtAccitem.Select("ItemID='2171'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameCheque":
                                            item.Text = dtAccitem.Select("ItemID='2161'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            item.Text = "";
                                            break;
                                    }
                                }
                                break;

                            case "IFRS":

                                foreach (Control item in taxss.ifRectangleChart1.Controls)
                                {
                                    itemID = item.Name;
                                    switch (itemID)
                                    {
                                        case "txitemCash":
                                            item.Text = "110101";
                                            break;
                                        case "txitemTransfer":
                                            item.Text = "110102";
                                            break;
                                        case "txitemNotrecivable":
                                            item.Text = "210502";
                                            break;
                                        case "txitemCheque":
                                            item.Text = "210501";
                                            break;
                                        case "txitemOther":
                                            item.Text = "";
                                            break;
                                        case "lbnameCash":
                                            item.Text = dtAccitem.Select("ItemID='110101'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            item.Text = dtAccitem.Select("ItemID='110102'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameNotrecivable":
                                            item.Text = dtAccitem.Select("ItemID='210502'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameCheque":
                                            item.Text = dtAccitem.Select("ItemID='210501'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            item.Text = "";
                                            break;
                                    }
                                }
                                break;
                        }

                        // After the dialog, whatever its result, startprocess is cleared and the
                        // running total reset. Lines from the next document then start a new
                        // total.
                        DialogResult retaxss = taxss.ShowDialog();
                        startprocess = false;
                        totalamount = 0;
                        // Cancel ends the wizard without saving, even with lines entered.
                        if (retaxss == DialogResult.Cancel)
                        {
                            step = 0;
                        }
                        else if (retaxss == DialogResult.OK)
                        {
                            // On OK, the form's payment records are copied into vous in list order
                            // after the expense lines. listcount is kept in a field.
                            listcount = taxss.recordlist.Count;
                            for (int i = 0; i <= listcount - 1; i++)
                            {
                                vous.AddRecord(taxss.recordlist[i]);
                            }

                            step++;
                        }
                        else if (retaxss == DialogResult.Yes)
                        {
                            step--;
                        }
                        break;
                    case 6:
                        // The review form shows every record in vous, including earlier documents,
                        // together with the voucher header values.
                        frmview subelect = new frmview();
                        subelect.btnAdd.Text = "新增其他水電瓦斯費單據(原始憑證)";
                        subelect.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他水電瓦斯費單據(原始憑證)】。";
                        subelect.dgvVoucherView.AutoGenerateColumns = false;
                        // The grid must already have columns named dCAmount and dDAmount, because
                        // they are indexed by name to apply the decimal format.
                        subelect.dgvVoucherView.Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        subelect.dgvVoucherView.Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        // ToList gives the grid its own list of the records at this moment,
                        // separate from vous.Records.
                        subelect.dgvVoucherView.DataSource = vous.Records.ToList();

                        foreach (var item1 in subelect.ifRectangleChart1.Controls)
                        {
                            Control info = (Control)item1;

                            // Header labels in groupBox1 are filled by name. Any control whose
                            // first two letters match "LB", ignoring case, has the rest of its
                            // name matched to a value, so "lbDate" takes the voucher date.
                            foreach (Control item2 in subelect.groupBox1.Controls)
                            {
                                if (item2.Name.Substring(0, 2).ToUpper() == "LB")
                                {
                                    // Names with an unmatched suffix keep their designer text.
                                    itemID = item2.Name.Substring(2);
                                    switch (itemID)
                                    {
                                        case "Date":
                                            item2.Text = vous.Date.ToString("yyyy-MM-dd");
                                            break;
                                        case "Note":
                                            item2.Text = vous.Note;
                                            break;
                                        case "Curr":
                                            item2.Text = vous.currName;
                                            break;
                                        case "Rate":
                                            item2.Text = vous.currRate.ToString();
                                            break;
                                        case "Systime":
                                            // The system-time label is filled when the review form
                                            // is prepared. The save path parses this same text
                                            // back into SysDate, so the header stores that moment.
                                            item2.Text = DateTime.Now.ToString();
                                            break;
                                        case "SysUser":
                                            // The user is shown as the name followed by the user
                                            // number in parentheses.
                                            item2.Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")";
                                            break;
                                        case "Voucount":
                                            item2.Text = VouCount.ToString();
                                            break;
                                        case "DAmount":
                                            // Debit and credit totals come from vous and use the
                                            // same decimal format, so the user can check that they
                                            // match before saving.
                                            item2.Text = vous.Debit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        case "CAmount":
                                            item2.Text = vous.Credit.ToString("##,##0." + new string('0', strDecime));
                                            break;

                                    }
                                }
                            }
                        }
                        // Cancel discards the voucher. OK saves. Yes starts another source
                        // document within the same voucher.
                        DialogResult reresult = subelect.ShowDialog();
                        if (reresult == DialogResult.Cancel)
                        {
                            step = 0;
                        }
                        else if (reresult == DialogResult.OK)
                        {
                            string vno = "";
                            try
                            {
                                // The header and detail tables are clones of the template tables,
                                // so they share the template's columns and carry none of its rows.
                                // They are renamed to the table names used in OP_ds for
                                // RunAddData.
                                DataSet OP_ds = new DataSet();
                                DataTable OP_dt = new DataTable();
                                OP_dt = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                OP_dt.TableName = "VOU100Master";
                                OP_ds.Tables.Add(OP_dt);
                                // The voucher date is formatted as year/month/day before it is
                                // passed to AddID to get a voucher number.
                                string sdate = vous.Date.ToString("yyyy/MM/dd");
                                try
                                {
                                    vno = objVOU100.AddID(sdate);

                                    // An empty number is treated as a failure. The catch below
                                    // adds a prefix to the message and throws again, so the outer
                                    // catch shows it and step stays 6.
                                    if (String.IsNullOrEmpty(vno))
                                    {
                                        throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("傳票編號發生錯誤" + ex.Message);
                                }

                                DataRow OP_dr = OP_dt.NewRow();
                                OP_dr["VoucherID"] = vno;
                                OP_dr["VoucherType"] = "3";
                                OP_dr["VouCount"] = 0;
                                OP_dr["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                // SysDate comes from parsing the review form's time label, not
                                // from a new clock reading.
                                OP_dr["SysDate"] = Convert.ToDateTime(subelect.lbSystime.Text);
                                OP_dr["Status"] = "1";
                                OP_dr["VoucherDate"] = vous.Date;
                                OP_dr["Notes"] = vous.Note;
                                // The header amount is the debit total in the voucher currency,
                                // without the exchange rate applied.
                                OP_dr["Amount"] = vous.Debit;
                                OP_dr["CurrName"] = vous.currName;
                                OP_dr["ExcRate"] = vous.currRate;
                                OP_dr["Source"] = "產生自智能傳票精靈";
                                // The header records how many source documents went into this
                                // voucher.
                                OP_dr["VouCount"] = VouCount;
                                OP_dt.Rows.Add(OP_dr);

                                DataTable dt = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                dt.TableName = "VOU100Detail";
                                // SEQ numbers the detail rows from 1 in vous.Records order: each
                                // document's expense lines, then its payment lines, repeated for
                                // each further document.
                                int seq1 = 1;
                                for (int i = 0; i < vous.Records.Count; i++)
                                {
                                    DataRow dr = dt.NewRow();
                                    dr["VoucherID"] = vno;
                                    dr["SEQ"] = seq1;
                                    dr["ItemID"] = vous.Records[i].ItemID;
                                    dr["DepNo"] = vous.Records[i].DepNo;
                                    // DAmount and CAmount are converted with the header rate,
                                    // while the Curr columns keep the entered values. With Debit
                                    // 1000 and rate 30, DAmount is 30000 and CurrDAmount is 1000.
                                    dr["DAmount"] = vous.Records[i].Debit * Convert.ToDecimal(OP_dr["ExcRate"]);
                                    dr["CAmount"] = vous.Records[i].Credit * Convert.ToDecimal(OP_dr["ExcRate"]);
                                    dr["CurrDAmount"] = vous.Records[i].Debit;
                                    dr["CurrCAmount"] = vous.Records[i].Credit;
                                    dr["Notes"] = vous.Records[i].Note;
                                    dt.Rows.Add(dr);
                                    seq1 = seq1 + 1;
                                };
                                OP_ds.Tables.Add(dt);

                                // On success, both answers end the wizard. On failure, only a
                                // message is shown and step stays 6, so the review form appears
                                // again with the same data.
                                if (objVOU100.RunAddData(OP_ds))
                                {
                                    IFMessageBoxDialogResult vode = IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine +
                                        "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine +
                                        "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine +
                                        "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Information);

                                    // Choosing Yes sets objVOU100's begin ID to the new voucher
                                    // number, with an empty end ID and wide fixed date bounds,
                                    // before opening form VOU100.
                                    if (vode == IFMessageBoxDialogResult.Yes)
                                    {
                                        step = 0;
                                        objVOU100.BegID = vno;
                                        objVOU100.EndID = "";
                                        objVOU100.BegDate = "1911/01/01";
                                        objVOU100.EndDate = "9990/12/31";
                                        objVOU100.Type = "0";
                                        ToOpenForm("VOU100");

                                    }
                                    else
                                    {
                                        step = 0;
                                    }

                                }
                                else
                                {
                                    IFMessage.Show("傳票資料產生失敗!!",
                                                   "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                }
                            }
                            catch (Exception ex1)
                            {
                                // Any exception from numbering, row building or saving is reported
                                // here. step stays 6, so the review form is shown again.
                                vno = "";
                                IFMessage.Show("產生傳票發生錯誤:" + ex1.Message,
                                               "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                            }
                        }
                        else if (reresult == DialogResult.Yes)
                        {
                            // A further source document returns to the detail step. The document
                            // count goes up and the per-document list is cleared, while vous keeps
                            // all earlier records so everything is saved as one voucher.
                            step = 3;
                            VouCount = VouCount + 1;
                            lastrecords.Clear();
                        }
                        break;

                }
            }
        }
    }
}
