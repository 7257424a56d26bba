/*
 * Runs a six-step modal wizard that builds one accounting voucher for social (entertainment)
 * expenses and saves it as a master row plus detail rows. The local counter stepcount chooses
 * which dialog the while loop shows next, and each dialog's result moves it forward, back, or to 0
 * to end. Debit records come from the detail step and credit records from the payment step; all of
 * them are collected in one Voucher object, which the last step shows for review and then writes
 * through objVOU100. The form fields strDecime, VouCount, depno, startprocess and listcount are
 * set here and read again by later steps, so the steps depend on each other's order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ACCDAL.ProcessDAL;
using ACCBase;
using ACCPub;
using ACCDAL.VOU;
using System.Media;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCDAL.BAS;
using ACCVOU.Voucherelf;

namespace ACCVOU
{
    public partial class frmVOU000 : FormBase
    {

        /// <summary>
        /// 交際費
        /// </summary>

        private void socialexpenses()
        {
            // stepcount selects the wizard step: 1 is the intro, 2 basic data, 3 entry of one
            // expense detail, 4 the detail list, 5 payment, and 6 review and save; any step that
            // sets it to 0 ends the loop below.
            int stepcount = 1;
            // VouCount becomes 1 in step 2 and grows by one each time step 6 sends the user back
            // for another source document; its final value is written into the master row on save.
            VouCount = 0;
            // Sums the rounded detail amounts entered in step 3, e.g. details of 1200 and 800 give
            // 2000, which step 5 shows as the expense total and hands to frmCvalue.Amount; step 5
            // resets it to 0 once its dialog closes.
            decimal Amount = 0;     //明細金額加總，供付款時預設填入
            // strDecime is used twice below: as the digit count for objUti.RoundValue and as the
            // number of zeros appended to "##,##0." in every amount format string.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));    //小數位數

            //產生一張新傳票 Voucher
            Voucher v = new Voucher();
            // The intro dialog only explains the flow; its texts and button colours are set before
            // it is shown modally.
            frmIntro frmIntro = new frmIntro();
            // v collects every debit and credit record for the whole run, across repeated source
            // documents, and is what step 6 saves; rcol holds only the detail records of the
            // current source document and is the data source of the grid in step 4.
            List<Record> rcol = new List<Record>();

            frmIntro.StepNote.Text = "您此次要登錄的為【交際費】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            frmIntro.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine
                                   + "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine
                                   + "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            frmIntro.lbnoticesign.Text = "注意事項：";
            frmIntro.lbprocesssign.Text = "流程說明：";
            frmIntro.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine
                                    + "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine
                                    + "3、填寫交際費的明細、金額、所屬的會計科目。" + Environment.NewLine
                                    + "4、選擇支付費用的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine
                                    + "5、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";

            // The start button gets the filled accent colour and the cancel button the inverted
            // one, the same pair of colours used on every later step's buttons.
            frmIntro.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            frmIntro.btnStart.ForeColor = Color.White;
            frmIntro.btnCancel.BackColor = Color.White;
            frmIntro.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
            // Only Cancel stops here, and because nothing has been built yet a plain return is
            // enough; any other result moves on to step 2.
            if (frmIntro.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            stepcount++;

            // Each pass shows one new modal dialog. A step that gets a result it does not handle
            // leaves stepcount as it is, so the same step is rebuilt with fresh controls and shown
            // again on the next pass.
            while (stepcount > 1)
            {
                switch (stepcount)
                {
                    case 2:
                        // A new frmBasic is created on every pass, so a repeated step 2 starts
                        // from empty fields.
                        frmBasic frmBasic = new frmBasic();
                        // Step 2 is reached only from the intro, so the first source document of
                        // the run is counted as 1.
                        VouCount = 1;
                        DialogResult frmBasicDR;
                        frmBasic.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        frmBasic.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        frmBasic.btnNext.ForeColor = Color.White;
                        frmBasic.btnCancel.BackColor = Color.White;
                        frmBasic.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
                        frmBasicDR = frmBasic.ShowDialog();
                        if (frmBasicDR == DialogResult.Cancel)
                        {
                            // Cancel at this point ends the wizard; v has no records yet, so there
                            // is nothing to discard.
                            stepcount = 0;
                        }
                        else if (frmBasicDR == DialogResult.OK)
                        {
                            // The BAS180 data set is read only to look up the exchange rate of the
                            // default currency.
                            var ctlDatas = new BAS180().CreateDataSet();
                            v.Note = frmBasic.note;
                            v.Date = frmBasic.date;
                            //先抓預設幣別及匯率
                            v.currName = objUti.GetParValue("VouCurrency");
                            // Rows are compared by CurrEnglishName with the VouCurrency parameter
                            // and the first match's ExcRate is taken; if no row matches, currRate
                            // is not set here and v keeps whatever value it already had.
                            foreach (DataRow rows in ctlDatas.Tables["Currency"].Rows)
                            {
                                if (rows["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    v.currRate = Convert.ToDecimal(rows["ExcRate"]);
                                    break;
                                }
                            }
                            // depno is stored in a form field because every debit record in step 3
                            // and the payment dialog in step 5 reuse it, so all records of the
                            // voucher share one department.
                            depno = frmBasic.depno;  //部門
                            stepcount++;
                        }
                        break;

                    case 3:
                        // controlname is passed to GetControlLocation as the kind of control to
                        // look up by name.
                        string controlname = "";
                        List<int> loc = new List<int>();
                        frmDvalue frmDvalue = new frmDvalue();
                        frmDvalue.btnAdd.Visible = false;
                        // Set every time step 3 opens, so the accumulation branch after validation
                        // always adds to Amount here.
                        startprocess = true;
                        // debitcheck holds the result of the last field that was checked; a
                        // failing check sets it false and stops the loop over the controls.
                        bool debitcheck;    //檢查金額與交際費明細欄位
                        debitcheck = false;

                        // The two lists are parallel: index i pairs a control suffix with its
                        // caption, and each caption label is named "lb" plus that suffix.
                        List<string> controllst = new List<string> { "Name", "Amount", "ItemID" };
                        List<string> labellst = new List<string> { "交際費明細", "交際費金額", "會計科目" };
                        frmDvalue.StepNote.Text = "接下來，請您依據此次交際費的明細填寫以下資料。【交際費明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫費用類別（如：餐飲、禮品等），或其它需註記的事項。【交際費金額】請輸入發票（憑證）的金額。";
                        frmDvalue.lblocation.Text = "交際費明細";
                        // Tab order runs through name (0), amount (1), account combo (2), then the
                        // next, cancel and add buttons.
                        frmDvalue.btnNext.TabIndex = 3;
                        frmDvalue.btnCancel.TabIndex = 4;
                        frmDvalue.btnAdd.TabIndex = 5;

                        for (int i = 0; i < 3; i++)
                        {
                            Label lb = new Label();
                            lb.AutoSize = true;
                            lb.Name = "lb" + controllst[i];
                            lb.Text = labellst[i];
                            // Labels are stacked below lblocation one row apart with a 33-pixel
                            // gap, e.g. with Top 40 and Height 24 the three labels sit at 40, 97
                            // and 154.
                            lb.Top = frmDvalue.lblocation.Top + i * frmDvalue.lblocation.Height + (i * 33);
                            lb.Left = frmDvalue.lblocation.Left;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;
                            frmDvalue.ifRectangleChart1.Controls.Add(lb);
                        }

                        TextBox txName = new TextBox();
                        loc.Clear();
                        controlname = "label";
                        // The list returned for the caption label is used as a position: its first
                        // and third entries are added to place a box to the right of the label,
                        // and the second gives the row's top, here raised by 2 pixels.
                        loc = GetControlLocation(frmDvalue, "Name", controlname);
                        txName.Name = "txName";
                        txName.Text = "";
                        txName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        // txAmount, txItemID and cboItemID all reuse this left edge, so the three
                        // input boxes line up in one column.
                        txName.Left = loc[0] + loc[2] + 68;
                        txName.Top = loc[1] - 2;
                        txName.Size = new System.Drawing.Size(535, 31);
                        txName.TabIndex = 0;

                        TextBox txAmount = new TextBox();
                        loc.Clear();
                        controlname = "label";
                        loc = GetControlLocation(frmDvalue, "Amount", controlname);
                        txAmount.Name = "txAmount";
                        // The amount starts at "0", which the OK check below rejects, so the user
                        // must type a positive value.
                        txAmount.Text = "0";
                        txAmount.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        txAmount.Left = txName.Left;
                        txAmount.Top = loc[1] - 2;
                        txAmount.Size = new System.Drawing.Size(190, 31);
                        txAmount.TabIndex = 1;
                        txAmount.TextAlign = HorizontalAlignment.Right;
                        // The Validating, TextChanged and KeyPress handlers belong to frmDvalue,
                        // so input filtering and field validation are done by that form.
                        txAmount.Validating += frmDvalue.txItem1_Validating;
                        txAmount.TextChanged += new System.EventHandler(frmDvalue.txAmount_TextChanged);
                        txAmount.KeyPress += new KeyPressEventHandler(frmDvalue.txAmount_KeyPress);

                        TextBox txItemID = new TextBox();
                        loc.Clear();
                        controlname = "label";
                        loc = GetControlLocation(frmDvalue, "ItemID", controlname);
                        txItemID.Name = "txItemID";
                        txItemID.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        txItemID.Left = txAmount.Left;
                        txItemID.Top = loc[1] - 2;
                        txItemID.Size = new System.Drawing.Size(129, 31);
                        // txItemID is read-only and shares its left and top with cboItemID; when
                        // OK is pressed the account code is read from txItemID, not from the combo
                        // box.
                        txItemID.ReadOnly = true;
                        txItemID.Validating += frmDvalue.txItem1_Validating;

                        ComboBox cboItemID = new ComboBox();
                        cboItemID.Name = "cboItemID";
                        loc.Clear();
                        controlname = "label";
                        loc = GetControlLocation(frmDvalue, "ItemID", controlname);
                        cboItemID.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        cboItemID.FormattingEnabled = true;
                        cboItemID.Left = txName.Left;
                        cboItemID.Top = loc[1] - 2;
                        cboItemID.Size = new System.Drawing.Size(147, 31);
                        cboItemID.TabIndex = 2;
                        cboItemID.Click += new System.EventHandler(frmDvalue.cboItem_Click);

                        // lbItemName and lbsmallItemName are placed at the same spot right of the
                        // combo box and both start with the same caption.
                        Label lbItemName = new Label();
                        lbItemName.AutoSize = false;
                        lbItemName.Name = "lbItemName";
                        lbItemName.Text = "交際費";
                        lbItemName.Top = cboItemID.Top + 4;
                        lbItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                        lbItemName.BackColor = Color.Transparent;
                        lbItemName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbItemName.ForeColor = System.Drawing.SystemColors.ControlText;
                        lbItemName.Size = new Size(188, 24);

                        Label lbsmallItemName = new Label();
                        lbsmallItemName.AutoSize = true;
                        lbsmallItemName.Name = "lbsmallItemName";
                        lbsmallItemName.Text = "交際費";
                        lbsmallItemName.Top = cboItemID.Top + 4;
                        lbsmallItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                        lbsmallItemName.BackColor = Color.Transparent;
                        lbsmallItemName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbsmallItemName.ForeColor = System.Drawing.SystemColors.ControlText;

                        Label lbdollar = new Label();
                        lbdollar.AutoSize = true;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        lbdollar.Top = txAmount.Top + 4;
                        lbdollar.Left = txAmount.Left + txAmount.Width + 4;
                        lbdollar.BackColor = Color.Transparent;
                        lbdollar.Size = new Size(30, 24);
                        lbdollar.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = System.Drawing.SystemColors.ControlText;

                        Label Notice1 = new Label();
                        loc.Clear();
                        controlname = "label";
                        loc = GetControlLocation(frmDvalue, "ItemID", controlname);
                        Notice1.AutoSize = true;
                        Notice1.Name = "Notice1";
                        Notice1.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他交際費明細】。";
                        // Notice1 is placed 47 pixels below the bottom of the account row, so it
                        // sits under the last input line.
                        Notice1.Top = loc[1] + loc[3] + 47;
                        Notice1.Left = loc[0] + 0;
                        Notice1.BackColor = Color.Transparent;
                        Notice1.Font = new System.Drawing.Font("微軟正黑體", 12, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        Notice1.ForeColor = Color.FromArgb(13, 157, 218);

                        // These controls are added after the caption labels in a fixed order; the
                        // validation loop below visits them in collection order, so txName,
                        // txItemID and txAmount are checked in that order and the first failure
                        // skips the rest.
                        frmDvalue.ifRectangleChart1.Controls.Add(txName);
                        frmDvalue.ifRectangleChart1.Controls.Add(txItemID);
                        frmDvalue.ifRectangleChart1.Controls.Add(txAmount);
                        frmDvalue.ifRectangleChart1.Controls.Add(cboItemID);
                        frmDvalue.ifRectangleChart1.Controls.Add(lbItemName);
                        frmDvalue.ifRectangleChart1.Controls.Add(lbdollar);
                        frmDvalue.ifRectangleChart1.Controls.Add(lbsmallItemName);
                        frmDvalue.ifRectangleChart1.Controls.Add(Notice1);

                        //判斷會計科目選單
                        switch (AccStandard)
                        {
                            // Each accounting standard gets its own default expense account code;
                            // if AccStandard matches none of the three cases, the box stays empty
                            // and pressing OK shows the "請輸入科目" warning.
                            case "GAAP":
                                txItemID.Text = "6264";
                                break;

                            case "EAS":
                                txItemID.Text = "6121";
                                break;


                            case "IFRS":
                                txItemID.Text = "520111";
                                break;
                        }

                        DialogResult diaDetail;
                        // The dialog is modal, so the result handling below runs only after the
                        // user closes it.
                        diaDetail = frmDvalue.ShowDialog();

                        if (diaDetail == DialogResult.Cancel)
                        {
                            // Confirmation is asked only when v already holds records, from an
                            // earlier detail or an earlier source document; with an empty voucher
                            // Cancel ends at once.
                            if (v.Records.Count > 0)
                            {
                                if (IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine
                                                   + "是否仍要取消視窗?",
                                                   "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                                {
                                    stepcount = 0;
                                }
                                else
                                {
                                    // Answering No keeps step 3, so the next pass shows a new,
                                    // empty detail form.
                                    stepcount = 3;
                                }
                            }
                            else
                            {
                                stepcount = 0;
                            }
                        }
                        else if (diaDetail == DialogResult.OK)
                        {
                            // itemid receives the account code from CheckExistItem; it stays empty
                            // if txItemID is never reached or is empty.
                            String itemid = "";   //科目
                            String dnote = "";       //交際費明細
                            decimal damount;         //交際費金額
                            damount = 0;
                            // The record is created before validation but added to v and rcol only
                            // if every check passes.
                            Record r = new Record();    //產生一筆新會計分錄記錄 Record
                            // Controls are identified by Name, so renaming any of the boxes above
                            // silently removes it from this check.
                            foreach (Control c in frmDvalue.ifRectangleChart1.Controls)
                            {
                                if (c.Name == "txItemID")
                                {
                                    if (!String.IsNullOrEmpty(((TextBox)c).Text))
                                    {
                                        // CheckExistItem reports whether the code exists and
                                        // returns a code through itemid, which is written back
                                        // into the box in both branches.
                                        if (!CheckExistItem(((TextBox)c).Text, out itemid))
                                        {
                                            ((TextBox)c).Text = itemid;
                                            ((TextBox)c).Focus();
                                            debitcheck = false;
                                            // Leaving the loop here leaves the remaining boxes
                                            // unchecked, and because stepcount is not advanced the
                                            // step is shown again.
                                            break;
                                        }
                                        else
                                        {
                                            ((TextBox)c).Text = itemid;
                                            debitcheck = true;
                                        }
                                    }
                                    else
                                    {
                                        IFMessage.Show("請輸入科目", "訊息",
                                                       IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        debitcheck = false;
                                        break;
                                    }
                                }

                                if (c.Name == "txAmount")
                                {
                                    // The empty check comes first because Convert.ToDecimal on an
                                    // empty string would throw.
                                    if (String.IsNullOrEmpty(((TextBox)c).Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        debitcheck = false;
                                        break;
                                    }
                                    // Only values greater than zero are accepted; zero and
                                    // negatives show a warning and stop the check.
                                    if (Convert.ToDecimal(((TextBox)c).Text) > 0)
                                    {
                                        // The typed value is rounded by objUti.RoundValue to
                                        // strDecime digits before it is stored, so the debit and
                                        // the running total use the rounded amount.
                                        damount = objUti.RoundValue(Convert.ToDecimal(((TextBox)c).Text), strDecime);
                                        debitcheck = true;
                                    }
                                    else
                                    {
                                        IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        debitcheck = false;
                                        break;
                                    }
                                }

                                if (c.Name == "txName")
                                {
                                    if (String.IsNullOrEmpty(((TextBox)c).Text))
                                    {
                                        IFMessage.Show("交際費明細不可空白!" + Environment.NewLine + "您可以填寫費用類別（如：餐飲、禮品等），或其它需註記的事項。",
                                                       "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        debitcheck = false;
                                        break;
                                    }
                                    // The trimmed text becomes the record's note, which step 4
                                    // lists in the summary column.
                                    dnote = ((TextBox)c).Text.Trim();
                                    debitcheck = true;
                                }
                            }
                            // All three conditions are needed: debitcheck only reflects the last
                            // field visited, so the non-empty itemid and positive damount confirm
                            // that the account and amount boxes were actually checked.
                            if ((!String.IsNullOrEmpty(itemid) && damount > 0) && debitcheck == true)
                            {
                                // The detail is booked to the chosen account and to the department
                                // picked in step 2.
                                r.Add(itemid, depno);
                                r.Note = dnote;
                                // Expense details are always on the debit side; the credit side
                                // comes from the payment step.
                                r.Debit = damount;
                                // startprocess was set true when this step opened, so this branch
                                // adds the new amount to the running total.
                                if (startprocess == true)
                                {
                                    Amount += damount;
                                }
                                else
                                {
                                    Amount = 0;
                                }
                                // The record goes into both v, for saving, and rcol, for the list
                                // in step 4; on any failed check stepcount stays 3 and a fresh
                                // form is shown.
                                v.AddRecord(r);
                                rcol.Add(r);
                                stepcount++;
                            }
                        }
                        break;

                    case 4:
                        // Step 4 reuses frmDvalue as a read-only list with the add button shown,
                        // instead of as an input form.
                        frmDvalue frmDvaluepro = new frmDvalue();
                        frmDvaluepro.btnAdd.Visible = true;
                        frmDvaluepro.btnAdd.Text = "新增其他交際費明細";
                        frmDvaluepro.StepNote.Text = "已為您新增此交際費的科目明細，您可以點選【新增其他交際費明細】" +
                                                 "填寫其他交際費明細的科目明細，若沒有其他交際費明細，請點選【下一步】選擇支付方式。";
                        // The builder holds only the heading line of the list.
                        StringBuilder process = new StringBuilder();
                        process.AppendLine("以下為交際費明細清單(分錄摘要清單)：");
                        // lblocation is moved to a fixed point and used as the anchor for the
                        // heading label.
                        frmDvaluepro.lblocation.Location = new Point(22, 39);
                        Label lbProcess = new Label();
                        lbProcess.AutoSize = true;
                        lbProcess.Left = frmDvaluepro.lblocation.Left;
                        lbProcess.Top = frmDvaluepro.lblocation.Top;
                        lbProcess.Text = process.ToString();
                        lbProcess.BackColor = Color.Transparent;
                        frmDvaluepro.ifRectangleChart1.Controls.Add(lbProcess);

                        Panel dgvPanel = new Panel();
                        dgvPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                       | System.Windows.Forms.AnchorStyles.Left)
                                       | System.Windows.Forms.AnchorStyles.Right)));
                        dgvPanel.Left = lbProcess.Left;
                        // The grid panel starts 24 pixels below the heading label.
                        dgvPanel.Top = lbProcess.Top + lbProcess.Height + 24;
                        dgvPanel.Name = "dgvPanel";
                        // The panel is sized to leave the same margin as its left and top offsets,
                        // e.g. a chart 900 wide with Left 22 gives a width of 900 − 44 = 856.
                        dgvPanel.Size = new System.Drawing.Size(frmDvaluepro.ifRectangleChart1.Width - (dgvPanel.Left * 2), frmDvaluepro.ifRectangleChart1.Height - (dgvPanel.Top * 2));
                        frmDvaluepro.ifRectangleChart1.Controls.Add(dgvPanel);

                        DataGridView productdgv = new DataGridView();

                        // 建立摘要欄位
                        DataGridViewTextBoxColumn dproduct = new DataGridViewTextBoxColumn();
                        dproduct.HeaderText = "摘要(交際費明細/單號)";
                        dproduct.Name = "dproduct";
                        dproduct.ReadOnly = true;
                        dproduct.Width = 350;
                        // Each DataPropertyName names a Record property; the grid shows nothing in
                        // a column whose property name does not match.
                        dproduct.DataPropertyName = "note";

                        // 建立金額欄位
                        DataGridViewTextBoxColumn dAmount = new DataGridViewTextBoxColumn();
                        DataGridViewCellStyle reightStyle = new DataGridViewCellStyle();
                        reightStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dAmount.DefaultCellStyle = reightStyle;
                        dAmount.HeaderText = "金額";
                        dAmount.Name = "dAmount";
                        dAmount.ReadOnly = true;
                        dAmount.Width = 200;
                        dAmount.DataPropertyName = "Debit";
                        // With strDecime 2 the format is "##,##0.00", so 1234.5 is shown as
                        // 1,234.50.
                        dAmount.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);

                        // 建立會計科目編號欄位
                        DataGridViewTextBoxColumn dItemID = new DataGridViewTextBoxColumn();
                        dItemID.HeaderText = "會計科目";
                        dItemID.Name = "dItemID";
                        dItemID.ReadOnly = true;
                        dItemID.Width = 120;
                        dItemID.DataPropertyName = "ItemID";

                        // 建立會計科目名稱欄位
                        DataGridViewTextBoxColumn dItemIDName = new DataGridViewTextBoxColumn();
                        dItemIDName.HeaderText = "科目名稱";
                        dItemIDName.Name = "dItemIDName";
                        dItemIDName.ReadOnly = true;
                        dItemIDName.Width = 280;
                        dItemIDName.DataPropertyName = "ItemChineseName";

                        reightStyle.WrapMode = DataGridViewTriState.True;

                        // The unnamed filler column uses Fill mode to take up the width left over
                        // by the four fixed-width columns.
                        DataGridViewTextBoxColumn space = new DataGridViewTextBoxColumn();
                        space.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        space.HeaderText = "";
                        space.Name = "d";
                        space.ReadOnly = true;

                        dgvPanel.Controls.Add(productdgv);
                        productdgv.Dock = DockStyle.Fill;
                        productdgv.BackgroundColor = System.Drawing.Color.White;
                        productdgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                        DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
                        columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        columnHeaderStyle.BackColor = Color.FromArgb(232, 246, 252);
                        columnHeaderStyle.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                                            ((byte)(136)));
                        columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                        columnHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(228, 243, 255);
                        columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                        columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                        productdgv.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
                        DataGridViewCellStyle rowsstyle = new DataGridViewCellStyle();
                        rowsstyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        rowsstyle.BackColor = System.Drawing.Color.White;
                        rowsstyle.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                                    ((byte)(136)));
                        rowsstyle.ForeColor = System.Drawing.SystemColors.ControlText;
                        rowsstyle.SelectionBackColor = System.Drawing.Color.FromArgb(213, 233, 243);
                        rowsstyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
                        rowsstyle.WrapMode = DataGridViewTriState.False;
                        productdgv.DefaultCellStyle = rowsstyle;
                        DataGridViewCellStyle rowsHeadersStyle = new DataGridViewCellStyle();
                        rowsHeadersStyle.BackColor = System.Drawing.Color.White;
                        rowsHeadersStyle.SelectionBackColor = System.Drawing.Color.White;
                        rowsHeadersStyle.Padding = new Padding(0, 1, 0, 1);
                        productdgv.RowHeadersDefaultCellStyle = rowsHeadersStyle;
                        productdgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(241, 241, 241);
                        productdgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        //設定整個DataGrid的高度~
                        productdgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        //將欄位建立到網格控制項中~
                        productdgv.Columns.AddRange(new DataGridViewColumn[] { dItemID, dItemIDName, dproduct, dAmount, space });
                        productdgv.EnableHeadersVisualStyles = false;
                        productdgv.GridColor = Color.FromArgb(230, 230, 230);
                        productdgv.BackgroundColor = Color.White;
                        productdgv.ForeColor = System.Drawing.SystemColors.ControlText;
                        productdgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                        productdgv.Name = "productdgv";
                        productdgv.RowHeadersVisible = false; //左邊空白處設為false
                        productdgv.RowTemplate.Height = 24;
                        // With AutoGenerateColumns off, only the five columns above are shown, not
                        // every public property of Record.
                        productdgv.AutoGenerateColumns = false;
                        // A new grid is built on every visit, so it always shows rcol as it stands
                        // when the step opens.
                        productdgv.DataSource = rcol;

                        DialogResult diaDetailpro;
                        diaDetailpro = frmDvaluepro.ShowDialog();

                        if (diaDetailpro == DialogResult.Cancel)
                        {
                            // Unlike step 3, Cancel here ends the wizard without asking, and the
                            // records already in v are not saved.
                            stepcount = 0;
                        }
                        else if (diaDetailpro == DialogResult.OK)
                        {
                            // OK goes on to the payment step.
                            stepcount++;
                        }
                        else if (diaDetailpro == DialogResult.Yes)
                        {
                            // Yes goes back to step 3 to enter another expense detail for the same
                            // source document.
                            stepcount--;
                        }
                        break;

                    case 5:

                        string controlrepname = "";

                        frmCvalue frmCvalue = new frmCvalue();

                        // The two lists are parallel; each suffix names one payment row (cash,
                        // transfer, cheque, other) and becomes part of every control name in that
                        // row.
                        List<string> paycontrolnamelst = new List<string> { "Cash", "Transfer", "Cheque", "Other" };
                        List<string> paylabelllst = new List<string> { "現        金", "轉        帳", "支        票", "其        他" };

                        // btnNext starts disabled; the step text asks the user to run the trial
                        // balance before continuing.
                        frmCvalue.btnNext.Enabled = false;
                        // DCtype, Depno and, further down, Amount and Amountname are handed to
                        // frmCvalue before it is shown; it uses them when building its own
                        // recordlist.
                        frmCvalue.DCtype = 1;
                        frmCvalue.lbPoint.Text = "現        金";
                        frmCvalue.Depno = depno;
                        frmCvalue.StepNote.Text = "請填寫此次支付交際費的方式及金額，若有多個支付方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";

                        List<int> paylocation = new List<int>();

                        // Tab order runs through the amount boxes (0–3), the account combos (6–9),
                        // the note boxes (12–15), then next and cancel.
                        frmCvalue.btnNext.TabIndex = 18;
                        frmCvalue.btnCancel.TabIndex = 19;

                        //付款方式
                        for (int i = 0; i < 4; i++)
                        {
                            Label lb = new Label();
                            lb.AutoSize = false;
                            lb.BackColor = System.Drawing.Color.Transparent;
                            lb.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = SystemColors.ControlText;
                            lb.Left = frmCvalue.lbPoint.Left;
                            // Row labels are stacked below lbPoint, one label height plus 21
                            // pixels apart, e.g. with Top 100 and Height 27 the rows start at 100,
                            // 148, 196 and 244.
                            lb.Top = frmCvalue.lbPoint.Top + (i * frmCvalue.lbPoint.Height) + (i * 21);
                            lb.Name = "lbpayname" + paycontrolnamelst[i];
                            lb.Text = paylabelllst[i];
                            lb.Size = new Size(110, 27);
                            frmCvalue.ifRectangleChart1.Controls.Add(lb);
                        }

                        //支付金額
                        for (int i = 0; i < 4; i++)
                        {
                            TextBox tx = new TextBox();
                            paylocation.Clear();
                            controlrepname = "label";
                            // Each loop in this step places its control by looking up, by name, a
                            // control made in an earlier loop, so the order of the loops must be
                            // kept.
                            paylocation = GetControlLocation(frmCvalue, "lbpayname" + paycontrolnamelst[i], controlrepname);
                            tx.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            tx.Left = paylocation[0] + paylocation[2];
                            tx.Top = paylocation[1] - 3;
                            tx.Name = "txAmount" + paycontrolnamelst[i];
                            tx.Size = new Size(130, 32);
                            // Each payment amount starts at "0", so unused payment rows keep a
                            // zero amount.
                            tx.Text = "0";
                            // The tab index matches the row index, so tabbing walks the amount
                            // boxes from cash down to other.
                            tx.TabIndex = i;
                            tx.TextAlign = HorizontalAlignment.Right;
                            tx.TextChanged += new System.EventHandler(frmCvalue.txCash_TextChanged);
                            tx.Validating += frmCvalue.txCash_Validating;
                            tx.KeyPress += new KeyPressEventHandler(frmCvalue.txAmount_KeyPress);
                            frmCvalue.ifRectangleChart1.Controls.Add(tx);
                        }

                        //元
                        for (int i = 0; i < 4; i++)
                        {
                            Label lbpaydollar = new Label();
                            lbpaydollar.AutoSize = true;
                            paylocation.Clear();
                            controlrepname = "textbox";
                            paylocation = GetControlLocation(frmCvalue, "txAmount" + paycontrolnamelst[i], controlrepname);
                            lbpaydollar.BackColor = System.Drawing.Color.Transparent;
                            lbpaydollar.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbpaydollar.ForeColor = SystemColors.ControlText;
                            // The "元" label is placed 4 pixels right of the end of its amount box,
                            // and the account controls are then placed from this label.
                            lbpaydollar.Left = paylocation[0] + paylocation[2] + 4;
                            lbpaydollar.Top = paylocation[1] + 3;
                            lbpaydollar.Name = "lb" + paycontrolnamelst[i];
                            lbpaydollar.Text = "元";
                            frmCvalue.ifRectangleChart1.Controls.Add(lbpaydollar);
                        }

                        //會計科目
                        for (int i = 0; i < 4; i++)
                        {
                            TextBox tx = new TextBox();
                            paylocation.Clear();
                            controlrepname = "label";
                            paylocation = GetControlLocation(frmCvalue, "lb" + paycontrolnamelst[i], controlrepname);
                            tx.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            // The read-only account code box and the combo box of the same row
                            // share the same left and top.
                            tx.Left = paylocation[0] + paylocation[2] + 5;
                            tx.Top = paylocation[1] - 3;
                            tx.Name = "txitem" + paycontrolnamelst[i];
                            tx.Size = new Size(95, 32);
                            tx.ReadOnly = true;
                            tx.Validating += frmCvalue.txitem_Validating;
                            frmCvalue.ifRectangleChart1.Controls.Add(tx);
                        }

                        //會計科目選項
                        for (int i = 0; i < 4; i++)
                        {
                            ComboBox cb = new ComboBox();
                            paylocation.Clear();
                            controlrepname = "label";
                            paylocation = GetControlLocation(frmCvalue, "lb" + paycontrolnamelst[i], controlrepname);
                            cb.Font = new System.Drawing.Font("微軟正黑體", 12.55F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            cb.ForeColor = System.Drawing.SystemColors.ControlText;
                            cb.FormattingEnabled = true;
                            // The combo's Click handler belongs to frmCvalue, which handles the
                            // account selection for this row.
                            cb.Left = paylocation[0] + paylocation[2] + 5;
                            cb.Top = paylocation[1] - 3;
                            cb.Name = "cbo" + paycontrolnamelst[i];
                            cb.TabIndex = 6 + i;
                            cb.Size = new Size(113, 32);
                            cb.Click += new System.EventHandler(frmCvalue.cboItem_Click);
                            frmCvalue.ifRectangleChart1.Controls.Add(cb);
                        }

                        for (int i = 0; i < 4; i++)
                        {
                            Label lb = new Label();
                            paylocation.Clear();
                            controlrepname = "combobox";
                            // lbname and lbsmallname of a row are both placed right of the combo
                            // box at the same spot; only lbname gets a default text below.
                            paylocation = GetControlLocation(frmCvalue, "cbo" + paycontrolnamelst[i], controlrepname);
                            lb.AutoSize = true;
                            lb.BackColor = System.Drawing.Color.Transparent;
                            lb.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;
                            lb.Left = paylocation[0] + paylocation[2] + 5;
                            lb.Top = paylocation[1] + 3;
                            lb.Name = "lbname" + paycontrolnamelst[i];
                            lb.Size = new Size(103, 32);
                            frmCvalue.ifRectangleChart1.Controls.Add(lb);
                        }

                        for (int i = 0; i < 4; i++)
                        {
                            Label lb = new Label();
                            paylocation.Clear();
                            controlrepname = "combobox";
                            paylocation = GetControlLocation(frmCvalue, "cbo" + paycontrolnamelst[i], controlrepname);
                            lb.AutoSize = true;
                            lb.BackColor = System.Drawing.Color.Transparent;
                            lb.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;
                            lb.Left = paylocation[0] + paylocation[2] + 5;
                            lb.Top = paylocation[1] + 3;
                            lb.Name = "lbsmallname" + paycontrolnamelst[i];
                            lb.Size = new Size(188, 32);
                            frmCvalue.ifRectangleChart1.Controls.Add(lb);
                        }

                        //摘要
                        for (int i = 0; i < 4; i++)
                        {
                            Label lb = new Label();
                            lb.AutoSize = true;
                            paylocation.Clear();
                            controlrepname = "label";
                            paylocation = GetControlLocation(frmCvalue, "lbname" + paycontrolnamelst[i], controlrepname);
                            lb.BackColor = System.Drawing.Color.Transparent;
                            lb.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = SystemColors.ControlText;
                            // The note caption is placed 110 pixels to the right of the end of the
                            // row's account-name label.
                            lb.Left = paylocation[0] + paylocation[2] + 110;
                            lb.Top = paylocation[1];
                            lb.Name = "lbnote" + paycontrolnamelst[i];
                            lb.Text = "摘要";
                            frmCvalue.ifRectangleChart1.Controls.Add(lb);
                        }

                        //摘要輸入
                        for (int i = 0; i < 4; i++)
                        {
                            TextBox tx = new TextBox();
                            paylocation.Clear();
                            controlrepname = "label";
                            paylocation = GetControlLocation(frmCvalue, "lbnote" + paycontrolnamelst[i], controlrepname);
                            tx.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            tx.Left = paylocation[0] + paylocation[2] + 6;
                            tx.Top = paylocation[1] - 3;
                            tx.Name = "txnote" + paycontrolnamelst[i];
                            tx.TabIndex = 12 + i;
                            // The width is computed from the box's default width before Size is
                            // set, e.g. a form 1000 wide with Left 700 and a default width of 100
                            // gives 1000 − 700 − 100 − 10 = 190.
                            tx.Size = new Size(frmCvalue.Width - tx.Left - tx.Width - 10, 32);
                            // Notes are limited to 50 characters.
                            tx.MaxLength = 50;
                            frmCvalue.ifRectangleChart1.Controls.Add(tx);
                        }

                        //交際費金額
                        Label lbDtotal = new Label();
                        lbDtotal.AutoSize = true;
                        lbDtotal.BackColor = System.Drawing.Color.Transparent;
                        lbDtotal.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbDtotal.ForeColor = Color.Blue;
                        lbDtotal.Left = frmCvalue.lbPoint.Left + 20;
                        lbDtotal.Top = 20;
                        lbDtotal.Name = "lbDtotal";
                        // The expense total from step 3 is shown in the button panel and passed to
                        // frmCvalue.Amount, which the payments are balanced against.
                        lbDtotal.Text = "交際費金額：" + Amount.ToString("##,##0." + new string('0', strDecime));
                        frmCvalue.Buttonpanel.Controls.Add(lbDtotal);
                        frmCvalue.Amount = Amount;

                        //已支付的金額
                        Label lbCtotal = new Label();
                        lbCtotal.AutoSize = true;
                        lbCtotal.BackColor = System.Drawing.Color.Transparent;
                        lbCtotal.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbCtotal.ForeColor = Color.Red;
                        lbCtotal.Top = lbDtotal.Top;
                        lbCtotal.Left = lbDtotal.Left + lbDtotal.Width + 30;
                        lbCtotal.Name = "lbCtotal";
                        lbCtotal.Text = "已支付金額：0";
                        // lbCtotal starts at 0 and its caption text is also handed to frmCvalue as
                        // Amountname.
                        frmCvalue.Amountname = "已支付金額";
                        frmCvalue.Buttonpanel.Controls.Add(lbCtotal);

                        //會計科目選單
                        switch (AccStandard)
                        {
                            // Under GAAP, cash, transfer and cheque get default account codes and
                            // their names from dtAccitem; the other row is left blank for the user
                            // to pick. Each of these codes must exist in dtAccitem, because Select
                            // returns an empty array for a missing code and indexing [0] would
                            // then throw.
                            case "GAAP":
                                foreach (Control ctl in frmCvalue.ifRectangleChart1.Controls)
                                {
                                    switch (ctl.Name)
                                    {
                                        case "txitemCash":
                                            ctl.Text = "1111";
                                            break;

                                        case "txitemTransfer":
                                            ctl.Text = "1113";
                                            break;

                                        case "txitemCheque":
                                            ctl.Text = "2131";
                                            break;

                                        case "txitemOther":
                                            ctl.Text = "";
                                            break;

                                        case "lbnameCash":
                                            ctl.Text = dtAccitem.Select($"ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameTransfer":
                                            ctl.Text = dtAccitem.Select($"ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameCheque":
                                            ctl.Text = dtAccitem.Select($"ItemID='2131'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameOther":
                                            ctl.Text = "";
                                            break;
                                    }
                                }
                                break;

                            // Same layout as GAAP, but the cheque row gets a different default
                            // code.
                            case "EAS":
                                foreach (Control ctl in frmCvalue.ifRectangleChart1.Controls)
                                {
                                    switch (ctl.Name)
                                    {
                                        case "txitemCash":
                                            ctl.Text = "1111";
                                            break;

                                        case "txitemTransfer":
                                            ctl.Text = "1113";
                                            break;

                                        case "txitemCheque":
                                            ctl.Text = "2161";
                                            break;

                                        case "txitemOther":
                                            ctl.Text = "";
                                            break;

                                        case "lbnameCash":
                                            ctl.Text = dtAccitem.Select($"ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameTransfer":
                                            ctl.Text = dtAccitem.Select($"ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameCheque":
                                            ctl.Text = dtAccitem.Select($"ItemID='2161'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameOther":
                                            ctl.Text = "";
                                            break;
                                    }
                                }
                                break;

                            // Under IFRS all three default codes differ from the other standards,
                            // and the same rule applies: each code must be present in dtAccitem.
                            case "IFRS":
                                foreach (Control ctl in frmCvalue.ifRectangleChart1.Controls)
                                {
                                    switch (ctl.Name)
                                    {
                                        case "txitemCash":
                                            ctl.Text = "110101";
                                            break;

                                        case "txitemTransfer":
                                            ctl.Text = "110102";
                                            break;

                                        case "txitemCheque":
                                            ctl.Text = "210501";
                                            break;

                                        case "txitemOther":
                                            ctl.Text = "";
                                            break;

                                        case "lbnameCash":
                                            ctl.Text = dtAccitem.Select($"ItemID='110101'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameTransfer":
                                            ctl.Text = dtAccitem.Select($"ItemID='110102'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameCheque":
                                            ctl.Text = dtAccitem.Select($"ItemID='210501'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameOther":
                                            ctl.Text = "";
                                            break;
                                    }
                                }
                                break;
                        }

                        DialogResult diaPayDetail = frmCvalue.ShowDialog();

                        // Amount is reset whatever the result, so a later visit to step 3 totals
                        // only the details entered from then on.
                        startprocess = false;
                        Amount = 0;

                        if (diaPayDetail == DialogResult.Cancel)
                        {
                            stepcount = 0;
                        }
                        else if (diaPayDetail == DialogResult.OK)
                        {
                            // listcount is a form field that holds the number of credit records
                            // frmCvalue built.
                            listcount = frmCvalue.recordlist.Count;

                            for (int i = 0; i <= listcount - 1; i++)
                            {
                                // Payment records are appended after the detail records already in
                                // v, so on save they follow the debits in sequence.
                                v.AddRecord(frmCvalue.recordlist[i]);
                            }
                            stepcount++;
                        }
                        else if (diaPayDetail == DialogResult.Yes)
                        {
                            // Yes goes back to the detail list in step 4.
                            stepcount--;
                        }
                        break;

                    case 6:
                        //檢視新增的傳票單據資料
                        frmview frmview = new frmview();

                        // The add button here starts another source document on the same voucher;
                        // see the Yes result below.
                        frmview.btnAdd.Text = "新增其他交際費單據(原始憑證)";
                        frmview.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他交際費單據(原始憑證)】。";

                        ((DataGridView)frmview.dgvVoucherView).AutoGenerateColumns = false;
                        ((DataGridView)frmview.dgvVoucherView).Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        ((DataGridView)frmview.dgvVoucherView).Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        ((DataGridView)frmview.dgvVoucherView).DataSource = v.Records.ToList();
                        // The groupBox1 labels are filled with values from v and the run: date,
                        // note, currency, rate, time, user, document count and totals.
                        foreach (object ctl in frmview.ifRectangleChart1.Controls)
                        {
                            Control control = (Control)ctl;

                            foreach (Control cc in frmview.groupBox1.Controls)
                            {
                                // Only controls whose name starts with "lb" in any letter case are
                                // filled, and the rest of the name picks the value; every control
                                // in groupBox1 needs a name of at least two characters for
                                // Substring to work.
                                if (cc.Name.Substring(0, 2).ToUpper() == "LB")
                                {
                                    switch (cc.Name.Substring(2))
                                    {
                                        case "Date":
                                            // The date is shown as yyyy-MM-dd, while the save
                                            // below passes it to AddID as yyyy/MM/dd.
                                            cc.Text = v.Date.ToString("yyyy-MM-dd");
                                            break;

                                        case "Note":
                                            cc.Text = v.Note;
                                            break;

                                        case "Curr":
                                            cc.Text = v.currName;
                                            break;

                                        case "Rate":
                                            cc.Text = v.currRate.ToString();
                                            break;

                                        case "Systime":
                                            // The time is taken when the review opens; this
                                            // label's text is parsed back with Convert.ToDateTime
                                            // to fill SysDate, so both use the current culture.
                                            cc.Text = DateTime.Now.ToString();
                                            break;

                                        case "SysUser":
                                            // The user is shown as name followed by user number in
                                            // brackets.
                                            cc.Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")";
                                            break;

                                        case "Voucount":
                                            cc.Text = VouCount.ToString();
                                            break;

                                        case "DAmount":
                                            // Debit and credit totals use the same format as the
                                            // grids, so the user can check that the voucher
                                            // balances before saving.
                                            cc.Text = v.Debit.ToString("##,##0." + new string('0', strDecime));
                                            break;

                                        case "CAmount":
                                            cc.Text = v.Credit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                    }
                                }
                            }
                        }

                        DialogResult dr;
                        dr = frmview.ShowDialog();

                        if (dr == DialogResult.Cancel)
                        {
                            // Cancel ends the wizard and nothing is saved.
                            stepcount = 0;
                        }
                        else if (dr == DialogResult.OK)
                        {
                            String vchid = "";     //Voucher事由之後供新增時判別

                            try
                            {
                                DataSet dsAdd = new DataSet();   //加入資料到dataset中
                                System.Data.DataTable dtm = new System.Data.DataTable();
                                // Clone copies only the table's structure, so dsAdd starts with
                                // empty master and detail tables that have the template's columns.
                                dtm = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                dtm.TableName = "VOU100Master";
                                dsAdd.Tables.Add(dtm);

                                String pDate = v.Date.ToString("yyyy/MM/dd");
                                try
                                {
                                    // The voucher number is requested for the voucher date; an
                                    // empty result is turned into an exception, rewrapped just
                                    // below and shown by the outer catch, so RunAddData is never
                                    // reached.
                                    vchid = objVOU100.AddID(pDate);  //取得傳票號碼
                                    if (String.IsNullOrEmpty(vchid))
                                        throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("傳票編號發生錯誤" + ex.Message);
                                }

                                //VOU100Master
                                var dr1 = dtm.NewRow();
                                dr1["VoucherID"] = vchid;
                                dr1["VoucherType"] = "3";     //傳票類別
                                // VouCount is written twice in this row; the later assignment
                                // wins, so the saved value is the document count.
                                dr1["VouCount"] = 0;
                                dr1["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                dr1["SysDate"] = Convert.ToDateTime(frmview.lbSystime.Text);
                                dr1["Status"] = "1";      //傳票狀態，1為修改
                                dr1["VoucherDate"] = v.Date;    //date為傳票日期
                                dr1["Notes"] = v.Note;          //傳票事由
                                // The master amount is the voucher-currency debit total and is not
                                // multiplied by the exchange rate, unlike DAmount in the detail
                                // rows.
                                dr1["Amount"] = v.Debit;        //傳票金額
                                //幣別與匯率
                                dr1["CurrName"] = v.currName;
                                dr1["ExcRate"] = v.currRate;
                                //
                                dr1["Source"] = "產生自智能傳票精靈";
                                dr1["VouCount"] = VouCount;
                                dtm.Rows.Add(dr1);

                                //VOU100Detail
                                System.Data.DataTable dtd = new System.Data.DataTable();
                                dtd = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                dtd.TableName = "VOU100Detail";
                                // SEQ numbers the detail rows from 1 in the order the records sit
                                // in v: the details and payments of each source document in turn.
                                int count = 1;
                                for (int rcount = 0; rcount < v.Records.Count; rcount++)
                                {
                                    var dr2 = dtd.NewRow();
                                    dr2["VoucherID"] = vchid;
                                    dr2["SEQ"] = count;
                                    dr2["ItemID"] = v.Records[rcount].ItemID;
                                    dr2["DepNo"] = v.Records[rcount].DepNo;
                                    // Base amounts are the record amounts times the rate, e.g. a
                                    // debit of 1000 at rate 30 gives DAmount 30000 while
                                    // CurrDAmount keeps 1000.
                                    dr2["DAmount"] = (v.Records[rcount].Debit * Convert.ToDecimal(dr1["ExcRate"]));
                                    dr2["CAmount"] = (v.Records[rcount].Credit * Convert.ToDecimal(dr1["ExcRate"]));

                                    dr2["CurrDAmount"] = v.Records[rcount].Debit;
                                    dr2["CurrCAmount"] = v.Records[rcount].Credit;
                                    dr2["Notes"] = v.Records[rcount].Note;
                                    dtd.Rows.Add(dr2);
                                    count++;
                                }
                                dsAdd.Tables.Add(dtd);

                                // Both tables go to RunAddData together in one data set; its
                                // boolean result decides which message is shown.
                                if (objVOU100.RunAddData(dsAdd))
                                {
                                    if (IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine +
                                                       "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine +
                                                       "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Success) == IFMessageBoxDialogResult.Yes)
                                    {
                                        // After a successful save both answers end the wizard; Yes
                                        // also opens the new voucher for viewing or editing.
                                        stepcount = 0;
                                        objVOU100.BegID = vchid;
                                        objVOU100.EndID = "";
                                        // The wide date range lets the opened form find the
                                        // voucher by its number alone, whatever its date.
                                        objVOU100.BegDate = "1911/01/01";
                                        objVOU100.EndDate = "9990/12/31";
                                        objVOU100.Type = "0";     //呼叫狀態，0為允許修改與刪除操作
                                        ToOpenForm("VOU100");
                                    }
                                    else
                                    {
                                        stepcount = 0;
                                    }
                                }
                                else
                                {
                                    // On failure stepcount stays 6, so the review is shown again
                                    // and saving can be retried.
                                    IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                // After an exception stepcount also stays 6, and the next save
                                // attempt requests a new voucher number.
                                vchid = "";
                                IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                            }
                        }
                        else if (dr == DialogResult.Yes)  //傳票檢視是否需继续输入其他单据---确定需继续添加
                        {
                            // Goes back to step 3 for another source document on the same voucher:
                            // v keeps all its records, VouCount counts one more document, and rcol
                            // is cleared so the list in step 4 shows only the new document's
                            // details.
                            stepcount = 3;
                            VouCount += 1;
                            rcol.Clear();
                        }
                        break;
                };
            }
        }
    }
}
