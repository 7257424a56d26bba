/*
 * Runs a multi-step modal wizard that builds one salary-expense voucher and saves it through
 * objVOU100. The local int count picks the current step inside a while loop: 2 takes the date,
 * department and note; 3 takes one debit line; 4 lists the lines entered so far; 5 takes the
 * payment (credit) lines; 6 reviews and saves. Setting count to 0 ends the loop. Each step builds
 * a fresh dialog, adds its controls by name at runtime, shows it modally and turns the
 * DialogResult into the next count value. State shared across steps lives in vou, rlist, Dvalue
 * and the form fields VouCount, depno, startprocess and strDecime.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Linq;

using ACCDAL;
using ACCDAL.BAS;
using ACCDAL.ProcessDAL;
using ACCBase;
using ACCVOU.Voucherelf;

using com.jalroNex.IFComponents;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCVOU
{
    public partial class frmVOU000 : ACCBase.FormBase
    {
        /// <summary>
        /// Runs the whole wizard synchronously and returns when the loop ends. Nothing reaches the
        /// database unless step 6 is confirmed with OK and RunAddData succeeds. The step flow is
        /// intro → 2 → 3 → 4. From 4, Yes goes back to 3 and OK goes on to 5. From 5, Yes goes back
        /// to 4 and OK goes on to 6. From 6, Yes goes back to 3 for another original document and
        /// OK saves.
        /// </summary>
        private void salaryexpenses()
        {
            // count is the step number. It starts at 1 for the intro, and any value of 1 or less
            // (the code uses 0) ends the while loop below.
            int count = 1;
            // VouCount is reset here and set to 1 when basic data is accepted. Each return from
            // step 6 via Yes adds one, and the final value is written to the voucher master row.
            VouCount = 0;
            // Dvalue is the running total of the debit amounts entered in step 3 for the current
            // original document. Step 5 shows it as the amount to pay and then clears it to 0.
            decimal Dvalue;
            Dvalue = 0;
            // strDecime is the number of decimal places passed to RoundValue and used in every
            // amount format string built below. For example, 2 gives the format "##,##0.00".
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
            // vou collects every debit and credit Record of the voucher. It is only turned into
            // database rows in step 6.
            Voucher vou = new Voucher();
            frmIntro info = new frmIntro();
            // rlist holds only the debit records of the current original document, for the step-4
            // grid. It is emptied when step 6 loops back, while vou keeps all records.
            List<Record> rlist = new List<Record>();

            info.StepNote.Text = "您此次要登錄的為【薪資支出】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            info.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" +
                Environment.NewLine +
                "2、金額將以系統預設小數位四捨五入計算。" +
                Environment.NewLine +
                "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            info.lbnoticesign.Text = "注意事項：";
            info.lbprocesssign.Text = "流程說明：";
            info.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" +
                Environment.NewLine +
                "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" +
                Environment.NewLine +
                "3、填寫薪資支出的明細、金額、所屬的會計科目。" +
                Environment.NewLine +
                "4、選擇支付費用的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" +
                Environment.NewLine +
                "5、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            info.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            info.btnStart.ForeColor = Color.White;
            info.btnCancel.BackColor = Color.White;
            info.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
            // Cancel on the intro returns at once, before any voucher data is collected.
            if (info.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // Moves from the intro (1) to the basic-data step (2).
            count = count + 1;

            // Each pass handles exactly one step. A step that leaves count unchanged is simply
            // shown again with a newly built dialog, so values typed into the previous dialog are
            // lost. This happens for invalid input in step 3, an unhandled result in step 2, or a
            // failed save in step 6.
            while (count > 1)
            {
                switch (count)
                {
                    // Step 2 runs once per wizard, since no later step sets count back to 2.
                    case 2:
                        frmBasic basic = new frmBasic();
                        VouCount = 1;
                        basic.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        basic.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        basic.btnNext.ForeColor = Color.White;
                        basic.btnCancel.BackColor = Color.White;
                        basic.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
                        DialogResult resultBasic = basic.ShowDialog();
                        // Any result other than Cancel or OK leaves count at 2, so this dialog is
                        // built and shown again.
                        if (resultBasic == DialogResult.Cancel)
                        {
                            count = 0;
                        }
                        else if (resultBasic == DialogResult.OK)
                        {
                            // 幣別資料集
                            DataSet DTMselect = ((ACCDAL.ProcessDAL.DALBase)new BAS180()).CreateDataSet();

                            // Date and note are copied from the basic dialog onto the voucher
                            // header; step 6 shows them and writes them to the master row.
                            vou.Note = basic.note;
                            vou.Date = basic.date;
                            
                            // 從系統參數表取得幣別
                            vou.currName = objUti.GetParValue("VouCurrency");
                            // 取得匯率
                            foreach (DataRow dr in DTMselect.Tables["Currency"].Rows)
                            {
                                // The rate comes from the first Currency row whose CurrEnglishName
                                // equals the VouCurrency parameter, and the loop stops there. If
                                // no row matches, vou.currRate keeps its prior value.
                                if (dr["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    vou.currRate = Convert.ToDecimal(dr["ExcRate"]);
                                    break;
                                }
                            }

                            // depno is a form field so that step 3 can tag each debit record with
                            // it and step 5 can hand it to the payment dialog.
                            depno = basic.depno;

                            // Accepting basic data moves on to the first debit line.
                            count++;
                        }
                        break;
                    // Step 3 builds one debit line: a detail text, an amount and an account item.
                    // They are laid out beside three labels created at runtime.
                    case 3:
                        string haveItem = "";
                        frmDvalue depositvalue = new frmDvalue();
                        depositvalue.btnAdd.Visible = false;
                        // startprocess is set true here and false after step 5. Below, it decides
                        // whether the accepted amount is added to Dvalue.
                        startprocess = true;

                        // istrue ends up true only when the validation loop finishes without a
                        // break and its last check passed.
                        bool istrue = false;

                        // item supplies the name suffixes of the labels (lbName, lbAmount,
                        // lbItemID) that GetControlLocation looks up later. label holds the
                        // matching captions, so both lists must keep the same length and order.
                        List<string> item = new List<string>() { "Name", "Amount", "ItemID" };
                        List<string> label = new List<string>() { "薪資支出明細", "薪資支出金額", "會計科目" };
                        depositvalue.StepNote.Text = "接下來，請您依據此次薪資支出的明細填寫以下資料。【薪資支出明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫薪資項目（如：基本薪資、加班費等）、支付對象，或其它需註記的事項等。【薪資支出金額】請輸入發票（憑證）的金額。";
                        List<int> locationn = new List<int>();
                        depositvalue.lblocation.Text = "薪資支出明細";
                        depositvalue.btnNext.TabIndex = 3;
                        depositvalue.btnCancel.TabIndex = 4;
                        depositvalue.btnAdd.TabIndex = 5;
                        for (int i = 0; i < 3; i++)
                        {
                            Label label0 = new Label();
                            label0.AutoSize = true;
                            label0.Name = "lb" + item[i];
                            label0.Text = label[i];
                            // Labels are stacked one locator height apart plus a 33-pixel gap. For
                            // example, with lblocation at Top 40 and Height 24, i = 2 gives 40 +
                            // 48 + 66 = 154.
                            label0.Top = depositvalue.lblocation.Top + i * depositvalue.lblocation.Height + i * 33;
                            label0.Left = depositvalue.lblocation.Left;
                            label0.BackColor = Color.Transparent;
                            label0.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            label0.ForeColor = System.Drawing.SystemColors.ControlText;
                            depositvalue.ifRectangleChart1.Controls.Add(label0);
                        }

                        TextBox itemName = new TextBox();
                        locationn.Clear();
                        haveItem = "label";
                        // The returned list is used here as left, top, width and height of the
                        // named label. So the detail box starts 68 pixels right of the label's
                        // right edge and 2 pixels above its top.
                        locationn = GetControlLocation(depositvalue, "Name", haveItem);
                        itemName.Name = "txName";
                        itemName.Text = "";
                        itemName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        itemName.Left = locationn[0] + locationn[2] + 68;
                        itemName.Top = locationn[1] - 2;
                        itemName.Size = new System.Drawing.Size(535, 31);
                        itemName.TabIndex = 0;

                        TextBox itemAmount = new TextBox();
                        locationn.Clear();
                        haveItem = "label";
                        locationn = GetControlLocation(depositvalue, "Amount", haveItem);
                        itemAmount.Name = "txAmount";
                        // The amount box starts at "0", so leaving it untouched fails the
                        // greater-than-zero check below.
                        itemAmount.Text = "0";
                        itemAmount.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        itemAmount.Left = itemName.Left;
                        itemAmount.Top = locationn[1] - 2;
                        itemAmount.Size = new System.Drawing.Size(190, 31);
                        itemAmount.TabIndex = 1;
                        itemAmount.TextAlign = HorizontalAlignment.Right;
                        // Validation, text formatting and key filtering of the amount are handled
                        // by methods on frmDvalue. The same Validating handler is also attached to
                        // the account box.
                        itemAmount.Validating += new System.ComponentModel.CancelEventHandler(depositvalue.txItem1_Validating);
                        itemAmount.TextChanged += new EventHandler(depositvalue.txAmount_TextChanged);
                        itemAmount.KeyPress += new KeyPressEventHandler(depositvalue.txAmount_KeyPress);


                        // The account box is read-only and shares its left edge with the amount
                        // box. The default code is written into it further down according to
                        // AccStandard.
                        TextBox itemID = new TextBox();
                        locationn.Clear();
                        haveItem = "label";
                        locationn = GetControlLocation(depositvalue, "ItemID", haveItem);
                        itemID.Name = "txItemID";
                        itemID.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        itemID.Left = itemAmount.Left;
                        itemID.Top = locationn[1] - 2;
                        itemID.Size = new System.Drawing.Size(129, 31);
                        itemID.ReadOnly = true;
                        itemID.Validating += new System.ComponentModel.CancelEventHandler(depositvalue.txItem1_Validating);

                        // The combo box is placed at the same left and top as the account text
                        // box, so the two overlap. Its Click handler on frmDvalue provides the
                        // account choice.
                        ComboBox itemcombobox = new ComboBox();
                        itemcombobox.Name = "cboItemID";
                        locationn.Clear();
                        haveItem = "label";
                        locationn = GetControlLocation(depositvalue, "ItemID", haveItem);
                        itemcombobox.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        itemcombobox.FormattingEnabled = true;
                        itemcombobox.Left = itemName.Left;
                        itemcombobox.Top = locationn[1] - 2;
                        itemcombobox.Size = new System.Drawing.Size(147, 31);
                        itemcombobox.TabIndex = 2;
                        itemcombobox.Click += new EventHandler(depositvalue.cboItem_Click);

                        Label label_itemName = new Label();
                        label_itemName.AutoSize = false;
                        label_itemName.Name = "lbItemName";
                        label_itemName.Text = "薪資支出";
                        // Both item-name labels sit 6 pixels right of the combo box. One has a
                        // fixed 188x24 size and the other sizes itself to its text.
                        label_itemName.Top = itemcombobox.Top + 4;
                        label_itemName.Left = itemcombobox.Left + itemcombobox.Width + 6;
                        label_itemName.BackColor = Color.Transparent;
                        label_itemName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        label_itemName.ForeColor = System.Drawing.SystemColors.ControlText;
                        label_itemName.Size = new Size(188, 24);

                        Label label_itemNamescale = new Label();
                        label_itemNamescale.AutoSize = true;
                        label_itemNamescale.Name = "lbsmallItemName";
                        label_itemNamescale.Text = "薪資支出";
                        label_itemNamescale.Top = itemcombobox.Top + 4;
                        label_itemNamescale.Left = itemcombobox.Left + itemcombobox.Width + 6;
                        label_itemNamescale.BackColor = Color.Transparent;
                        label_itemNamescale.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        label_itemNamescale.ForeColor = System.Drawing.SystemColors.ControlText;

                        Label label_item1 = new Label();
                        label_item1.AutoSize = true;
                        label_item1.Name = "lbdollar";
                        label_item1.Text = "元";
                        label_item1.Top = itemAmount.Top + 4;
                        // The currency unit label follows the amount box 4 pixels to its right.
                        label_item1.Left = itemAmount.Left + itemAmount.Width + 4;
                        label_item1.BackColor = Color.Transparent;
                        label_item1.Size = new Size(30, 24);
                        label_item1.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        label_item1.ForeColor = System.Drawing.SystemColors.ControlText;

                        Label label_notice1 = new Label();
                        locationn.Clear();
                        haveItem = "label";
                        locationn = GetControlLocation(depositvalue, "ItemID", haveItem);
                        label_notice1.AutoSize = true;
                        label_notice1.Name = "Notice1";
                        label_notice1.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他薪資支出明細】。";
                        // The notice is placed 47 pixels below the bottom (top plus height) of the
                        // ItemID label.
                        label_notice1.Top = locationn[1] + locationn[3] + 47;
                        label_notice1.Left = locationn[0];
                        label_notice1.BackColor = Color.Transparent;
                        label_notice1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        label_notice1.ForeColor = Color.FromArgb(13, 157, 218);

                        // The order of these Add calls sets the order in which the validation loop
                        // below meets the named boxes: txName, then txItemID, then txAmount.
                        depositvalue.ifRectangleChart1.Controls.Add(itemName);
                        depositvalue.ifRectangleChart1.Controls.Add(itemID);
                        depositvalue.ifRectangleChart1.Controls.Add(itemAmount);
                        depositvalue.ifRectangleChart1.Controls.Add(itemcombobox);
                        depositvalue.ifRectangleChart1.Controls.Add(label_itemName);
                        depositvalue.ifRectangleChart1.Controls.Add(label_item1);
                        depositvalue.ifRectangleChart1.Controls.Add(label_itemNamescale);
                        depositvalue.ifRectangleChart1.Controls.Add(label_notice1);

                        // The default debit account depends on the accounting standard. Any other
                        // AccStandard value leaves the account box empty, which fails the
                        // account-required check.
                        switch (AccStandard)
                        {
                            case "GAAP":
                                itemID.Text = "6251";
                                break;
                            case "EAS":
                                itemID.Text = "6111";
                                break;
                            case "IFRS":
                                itemID.Text = "520101";
                                break;
                        }
                        // Only Cancel and OK are acted on. Any other result leaves count at 3 and
                        // shows this step again.
                        DialogResult resultDepositvalue = depositvalue.ShowDialog();


                        if (resultDepositvalue == DialogResult.Cancel)
                        {
                            // Confirmation is asked only when vou already has records, for example
                            // after coming back from step 4 or step 6. Answering No keeps the
                            // wizard on step 3.
                            if (vou.Records.Count > 0)
                            {
                                if (IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine +
                                                "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                                {
                                    count = 0;
                                }
                                else
                                {
                                    count = 3;
                                }
                            }
                            else
                            {
                                count = 0;
                            }
                        }
                        else if (resultDepositvalue == DialogResult.OK)
                        {
                            // ItemID receives the account code returned by CheckExistItem.
                            // item2_Value and item3_Value collect the rounded amount and the
                            // trimmed detail text.
                            string ItemID = "";
                            string item3_Value = "";
                            decimal item2_Value = 0;
                            Record R = new Record();
                            // Each named box is checked as it is met. The first failure stops the
                            // loop and leaves count at 3. Empty account, empty amount,
                            // non-positive amount and empty detail each show a message; a rejected
                            // account code only refocuses its box here.
                            foreach (Control c in depositvalue.ifRectangleChart1.Controls)
                            {
                                if (c.Name == "txItemID")
                                {
                                    if (!String.IsNullOrEmpty(((TextBox)c).Text))
                                    {
                                        // CheckExistItem writes its resolved code back into the
                                        // box in both outcomes. On false the box gets focus and
                                        // the line is rejected.
                                        if (CheckExistItem(((TextBox)c).Text, out ItemID) == false)
                                        {
                                            ((TextBox)c).Text = ItemID;
                                            ((TextBox)c).Focus();
                                            istrue = false;
                                            break;
                                        }
                                        else
                                        {
                                            ((TextBox)c).Text = ItemID;

                                            istrue = true;
                                        }
                                    }
                                    else
                                    {
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        istrue = false;
                                        break;
                                    }

                                }
                                if (c.Name == "txAmount")
                                {
                                    if (string.IsNullOrEmpty(((TextBox)c).Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);

                                        istrue = false;
                                        break;
                                    }
                                    else if (Convert.ToDecimal(((TextBox)c).Text) > 0)
                                    {


                                        // A positive amount is rounded by objUti.RoundValue to
                                        // strDecime places before it is stored or totalled.
                                        item2_Value = objUti.RoundValue(Convert.ToDecimal(((TextBox)c).Text), strDecime);
                                        istrue = true;

                                    }
                                    else
                                    {
                                        // Zero and negative amounts end up in this branch.
                                        IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        istrue = false;
                                        break;
                                    }
                                }
                                if (c.Name == "txName")
                                {
                                    if (string.IsNullOrEmpty(((TextBox)c).Text))
                                    {
                                        IFMessage.Show("薪資支出明細不可空白!" + Environment.NewLine + "您可以填寫薪資項目（如：基本薪資、加班費等）、支付對象，或其它需註記的事項等。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);

                                        istrue = false;
                                        break;
                                    }
                                    else
                                    {
                                        // The trimmed detail becomes the record note, shown in the
                                        // step-4 grid and saved as the detail row's Notes.
                                        item3_Value = ((TextBox)c).Text.Trim();
                                        istrue = true;
                                    }
                                }
                            }

                            // All three conditions must hold. The ItemID and amount checks also
                            // catch the case where the loop never met the account or amount box.
                            if ((!string.IsNullOrEmpty(ItemID)) && (item2_Value > 0) && istrue == true)
                            {
                                // Each accepted line becomes a debit-only Record tagged with the
                                // chosen account and the department from step 2.
                                R.Add(ItemID, depno);
                                R.Note = item3_Value;
                                R.Debit = item2_Value;
                                if (startprocess == true)
                                {
                                    // The amount joins the running total. For example, lines of
                                    // 30,000 and 5,000.50 give Dvalue 35,000.50 for step 5.
                                    Dvalue = Dvalue + item2_Value;
                                }
                                else
                                {
                                    Dvalue = 0;
                                }
                                // The same Record instance goes into both vou and rlist.
                                vou.AddRecord(R);
                                rlist.Add(R);
                                // A valid line moves on to the list view of step 4.
                                count++;
                            }
                            break;
                        }
                        break;
                    // Step 4 shows the debit lines of the current original document. Yes returns
                    // to step 3 to add another line; OK continues to payment.
                    case 4:
                        frmDvalue depositvalue1 = new frmDvalue();
                        depositvalue1.btnAdd.Visible = true;
                        depositvalue1.btnAdd.Text = "新增其他薪資支出明細";
                        depositvalue1.StepNote.Text = "已為您新增此薪資支出的科目明細，您可以點選【新增其他薪資支出明細】填寫其他薪資支出明細的科目明細，若沒有其他薪資支出明細，請點選【下一步】選擇支付方式。";
                        StringBuilder Finalmsg = new StringBuilder();
                        Finalmsg.AppendLine("以下為薪資支出明細清單(分錄摘要清單)：");
                        // The locator label is moved to (22, 39) and the caption label copies that
                        // position.
                        depositvalue1.lblocation.Location = new Point(22, 39);
                        Label lbnote = new Label();
                        lbnote.AutoSize = true;
                        lbnote.Left = depositvalue1.lblocation.Left;
                        lbnote.Top = depositvalue1.lblocation.Top;
                        lbnote.Text = Finalmsg.ToString();
                        lbnote.BackColor = Color.Transparent;
                        depositvalue1.ifRectangleChart1.Controls.Add(lbnote);

                        Panel panel1 = new Panel();
                        panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        panel1.Left = lbnote.Left;
                        panel1.Top = lbnote.Top + lbnote.Height + 24;
                        panel1.Name = "dgvPanel";
                        // The panel keeps equal margins on both sides: with Left 22 its width is
                        // the chart width minus 44, and its height is the chart height minus twice
                        // its top.
                        panel1.Size = new Size(depositvalue1.ifRectangleChart1.Width - panel1.Left * 2, depositvalue1.ifRectangleChart1.Height - panel1.Top * 2);
                        depositvalue1.ifRectangleChart1.Controls.Add(panel1);

                        DataGridViewTextBoxColumn dproduct = new DataGridViewTextBoxColumn();
                        dproduct.HeaderText = "摘要(薪資支出明細/單號)";
                        dproduct.Name = "dproduct";
                        dproduct.ReadOnly = true;
                        dproduct.Width = 350;
                        // DataPropertyName values must match Record property names (note, Debit,
                        // ItemID, ItemChineseName), because columns are not generated
                        // automatically.
                        dproduct.DataPropertyName = "note";

                        DataGridViewTextBoxColumn dAmount = new DataGridViewTextBoxColumn();
                        DataGridViewCellStyle alignment = new DataGridViewCellStyle();
                        alignment.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dAmount.DefaultCellStyle = alignment;
                        dAmount.HeaderText = "金額";
                        dAmount.Name = "dAmount";
                        dAmount.ReadOnly = true;
                        dAmount.Width = 200;
                        dAmount.DataPropertyName = "Debit";
                        // With strDecime 2 the format is "##,##0.00", so 35000.5 shows as
                        // 35,000.50.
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

                        alignment.WrapMode = DataGridViewTriState.True;

                        // The empty fill column takes up whatever width the fixed columns leave.
                        DataGridViewTextBoxColumn d = new DataGridViewTextBoxColumn();
                        d.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        d.HeaderText = "";
                        d.Name = "d";
                        d.ReadOnly = true;

                        DataGridView productdgv = new DataGridView();
                        DataGridViewCellStyle ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle();
                        DataGridViewCellStyle DefaultCellStyle = new DataGridViewCellStyle();
                        DataGridViewCellStyle RowHeadersDefaultCellStyle = new DataGridViewCellStyle();



                        panel1.Controls.Add(productdgv);
                        productdgv.Dock = DockStyle.Fill;
                        productdgv.BackgroundColor = Color.White;
                        productdgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                        ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(232, 246, 252);
                        ColumnHeadersDefaultCellStyle.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.WindowText;
                        ColumnHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(228, 243, 255);
                        ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
                        ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                        productdgv.ColumnHeadersDefaultCellStyle = ColumnHeadersDefaultCellStyle;
                        DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        DefaultCellStyle.BackColor = Color.White;
                        DefaultCellStyle.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        DefaultCellStyle.ForeColor = SystemColors.ControlText;
                        DefaultCellStyle.SelectionBackColor = Color.FromArgb(213, 233, 243); ;
                        DefaultCellStyle.SelectionForeColor = SystemColors.WindowText;
                        DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                        productdgv.DefaultCellStyle = DefaultCellStyle;
                        RowHeadersDefaultCellStyle.BackColor = Color.White;
                        RowHeadersDefaultCellStyle.SelectionBackColor = Color.White;
                        RowHeadersDefaultCellStyle.Padding = new Padding(0, 1, 0, 1);
                        productdgv.RowHeadersDefaultCellStyle = RowHeadersDefaultCellStyle;
                        productdgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(241, 241, 241);
                        productdgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        productdgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        // Columns are shown in the order listed here, not the order in which they
                        // were created.
                        productdgv.Columns.AddRange(new DataGridViewColumn[] { dItemID, dItemIDName, dproduct, dAmount, d });
                        productdgv.EnableHeadersVisualStyles = false;
                        productdgv.GridColor = Color.FromArgb(230, 230, 230);
                        productdgv.BackgroundColor = Color.White;
                        productdgv.ForeColor = SystemColors.ControlText;
                        productdgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                        productdgv.Name = "productdgv";
                        productdgv.RowHeadersVisible = false;
                        productdgv.RowTemplate.Height = 24;
                        // AutoGenerateColumns is turned off before DataSource is set; otherwise
                        // the grid would add a column for every public Record property.
                        productdgv.AutoGenerateColumns = false;
                        // The grid binds to rlist as it stands now. Each visit to step 4 builds a
                        // new dialog and grid.
                        productdgv.DataSource = rlist;

                        DialogResult resultDepositvalue1 = depositvalue1.ShowDialog();
                        if (resultDepositvalue1 == DialogResult.Cancel)
                        {
                            count = 0;
                        }
                        else if (resultDepositvalue1 == DialogResult.OK)
                        {
                            count++;
                        }
                        else if (resultDepositvalue1 == DialogResult.Yes)
                        {
                            // Yes goes back to step 3 so another debit line can be added to the
                            // same total.
                            count--;
                        }

                        break;
                    // Step 5 collects how the expense is paid, in three rows: cash, transfer and
                    // other. Each row has an amount, an account code, an account name and a note,
                    // built by the loops below.
                    case 5:
                        string isCMcontrol = "";
                        frmCvalue cvalue = new frmCvalue();
                        // list gives the row suffix of every control name in this step, such as
                        // txAmountCash, txitemTransfer or txnoteOther. publiclist holds the
                        // visible captions in the same order.
                        List<string> list = new List<string>() { "Cash", "Transfer", "Other" };
                        List<string> publiclist = new List<string>() { "現        金", "轉        帳", "其        他" };
                        // Next starts disabled; enabling it is left to frmCvalue.
                        cvalue.btnNext.Enabled = false;
                        cvalue.DCtype = 1;
                        cvalue.lbPoint.Text = "現        金";
                        // DCtype, Depno, Amount and Amountname are handed to frmCvalue for use by
                        // its own handlers.
                        cvalue.Depno = depno;
                        cvalue.StepNote.Text = "請填寫此次支付薪資支出的方式及金額，若有多個支付方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
                        List<int> locationn1 = new List<int>();
                        cvalue.btnNext.TabIndex = 18;
                        cvalue.btnCancel.TabIndex = 19;

                        // The loops must run in this order, because each one positions its
                        // controls from a control added by an earlier loop. The chain is lbpayname
                        // → txAmount → lb → txitem and cbo → lbname and lbsmallname → lbnote →
                        // txnote.
                        for (int i = 0; i < 3; i++)
                        {
                            Label label2 = new Label();
                            label2.AutoSize = false;
                            label2.BackColor = Color.Transparent;
                            label2.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            label2.ForeColor = SystemColors.ControlText;
                            label2.Left = cvalue.lbPoint.Left;
                            // Rows are spaced by the height of lbPoint plus 21 pixels.
                            label2.Top = cvalue.lbPoint.Top + i * cvalue.lbPoint.Height + i * 21;
                            label2.Name = "lbpayname" + list[i];
                            label2.Text = publiclist[i];
                            label2.Size = new Size(110, 27);
                            cvalue.ifRectangleChart1.Controls.Add(label2);
                        }

                        for (int i = 0; i < 3; i++)
                        {
                            TextBox amountT = new TextBox();

                            locationn1.Clear();
                            isCMcontrol = "label";
                            locationn1 = GetControlLocation(cvalue, "lbpayname" + list[i], isCMcontrol);
                            amountT.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            // Each amount box starts at the right edge of its 110-pixel caption
                            // label.
                            amountT.Left = locationn1[0] + locationn1[2];
                            amountT.Top = locationn1[1] - 3;
                            amountT.Name = "txAmount" + list[i];
                            amountT.Size = new Size(130, 32);
                            amountT.Text = "0";
                            // Tab order runs amounts 0 to 2, combo boxes 6 to 8, notes 12 to 14,
                            // then Next 18 and Cancel 19.
                            amountT.TabIndex = i;
                            amountT.TextAlign = HorizontalAlignment.Right;
                            amountT.TextChanged += new EventHandler(cvalue.txCash_TextChanged);
                            amountT.Validating += new System.ComponentModel.CancelEventHandler(cvalue.txCash_Validating);
                            amountT.KeyPress += new KeyPressEventHandler(cvalue.txAmount_KeyPress);
                            cvalue.ifRectangleChart1.Controls.Add(amountT);
                        }

                        for (int i = 0; i < 3; i++)
                        {
                            Label label5 = new Label();
                            label5.AutoSize = true;

                            locationn1.Clear();
                            isCMcontrol = "textbox";
                            locationn1 = GetControlLocation(cvalue, "txAmount" + list[i], isCMcontrol);
                            label5.BackColor = Color.Transparent;
                            label5.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            label5.ForeColor = SystemColors.ControlText;
                            label5.Left = locationn1[0] + locationn1[2] + 4;
                            label5.Top = locationn1[1] + 3;
                            label5.Name = "lb" + list[i];
                            label5.Text = "元";
                            cvalue.ifRectangleChart1.Controls.Add(label5);

                        }

                        for (int i = 0; i < 3; i++)
                        {
                            // Each row's read-only account box and its combo box are placed at the
                            // same spot, 5 pixels right of the unit label.
                            TextBox itemT = new TextBox();
                            locationn1.Clear();
                            isCMcontrol = "label";
                            locationn1 = GetControlLocation(cvalue, "lb" + list[i], isCMcontrol);
                            itemT.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            itemT.Left = locationn1[0] + locationn1[2] + 5;
                            itemT.Top = locationn1[1] - 3;
                            itemT.Name = "txitem" + list[i];
                            itemT.Size = new Size(95, 32);
                            itemT.ReadOnly = true;
                            itemT.Validating += new System.ComponentModel.CancelEventHandler(cvalue.txitem_Validating);
                            cvalue.ifRectangleChart1.Controls.Add(itemT);
                        }

                        for (int i = 0; i < 3; i++)
                        {
                            ComboBox itemCM = new ComboBox();
                            locationn1.Clear();
                            isCMcontrol = "label";
                            locationn1 = GetControlLocation(cvalue, "lb" + list[i], isCMcontrol);
                            itemCM.Font = new Font("微軟正黑體", 12.55F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            itemCM.ForeColor = SystemColors.ControlText;
                            itemCM.FormattingEnabled = true;
                            itemCM.Left = locationn1[0] + locationn1[2] + 5;
                            itemCM.Top = locationn1[1] - 3;
                            itemCM.Name = "cbo" + list[i];
                            itemCM.TabIndex = 6 + i;
                            itemCM.Size = new Size(113, 32);
                            itemCM.Click += new EventHandler(cvalue.cboItem_Click);
                            cvalue.ifRectangleChart1.Controls.Add(itemCM);
                        }

                        for (int i = 0; i < 3; i++)
                        {
                            // The account-name labels follow the combo box. The standard-specific
                            // switch below fills them for cash and transfer.
                            Label itemCMName = new Label();
                            locationn1.Clear();
                            isCMcontrol = "combobox";
                            locationn1 = GetControlLocation(cvalue, "cbo" + list[i], isCMcontrol);
                            itemCMName.AutoSize = true;
                            itemCMName.BackColor = Color.Transparent;
                            itemCMName.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            itemCMName.ForeColor = SystemColors.ControlText;
                            itemCMName.Left = locationn1[0] + locationn1[2] + 5;
                            itemCMName.Top = locationn1[1] + 3;
                            itemCMName.Name = "lbname" + list[i];
                            itemCMName.Size = new Size(103, 32);

                            cvalue.ifRectangleChart1.Controls.Add(itemCMName);
                        }

                        for (int i = 0; i < 3; i++)
                        {
                            Label itemCMNameScale = new Label();
                            locationn1.Clear();
                            isCMcontrol = "combobox";
                            locationn1 = GetControlLocation(cvalue, "cbo" + list[i], isCMcontrol);
                            itemCMNameScale.AutoSize = true;
                            itemCMNameScale.BackColor = Color.Transparent;
                            itemCMNameScale.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            itemCMNameScale.ForeColor = SystemColors.ControlText;
                            itemCMNameScale.Left = locationn1[0] + locationn1[2] + 5;
                            itemCMNameScale.Top = locationn1[1] + 3;
                            itemCMNameScale.Name = "lbsmallname" + list[i];
                            itemCMNameScale.Size = new Size(188, 32);
                            cvalue.ifRectangleChart1.Controls.Add(itemCMNameScale);
                        }

                        for (int i = 0; i < 3; i++)
                        {
                            Label lbnote1 = new Label();
                            lbnote1.AutoSize = true;
                            locationn1.Clear();
                            isCMcontrol = "label";
                            locationn1 = GetControlLocation(cvalue, "lbname" + list[i], isCMcontrol);
                            lbnote1.BackColor = Color.Transparent;
                            lbnote1.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbnote1.ForeColor = SystemColors.ControlText;
                            // The note caption is placed 110 pixels right of the account-name
                            // label's right edge.
                            lbnote1.Left = locationn1[0] + locationn1[2] + 110;
                            lbnote1.Top = locationn1[1];
                            lbnote1.Name = "lbnote" + list[i];
                            lbnote1.Text = "摘要";
                            cvalue.ifRectangleChart1.Controls.Add(lbnote1);
                        }

                        for (int i = 0; i < 3; i++)
                        {
                            TextBox notetxbox = new TextBox();
                            locationn1.Clear();
                            isCMcontrol = "label";
                            locationn1 = GetControlLocation(cvalue, "lbnote" + list[i], isCMcontrol);
                            notetxbox.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            notetxbox.Left = locationn1[0] + locationn1[2] + 6;
                            notetxbox.Top = locationn1[1] - 3;
                            notetxbox.Name = "txnote" + list[i];
                            notetxbox.TabIndex = 12 + i;
                            // The width is the dialog width minus the box's left and minus its
                            // width before resizing, less 10 pixels. MaxLength caps each note at
                            // 50 characters.
                            notetxbox.Size = new Size(cvalue.Width - notetxbox.Left - notetxbox.Width - 10, 32);
                            notetxbox.MaxLength = 50;
                            cvalue.ifRectangleChart1.Controls.Add(notetxbox);
                        }

                        Label DAmount = new Label();
                        DAmount.AutoSize = true;
                        DAmount.BackColor = Color.Transparent;
                        DAmount.Font = new Font("微軟正黑體", 13.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        DAmount.ForeColor = Color.Blue;
                        DAmount.Left = cvalue.lbPoint.Left + 20;
                        DAmount.Top = 20;
                        DAmount.Name = "lbDtotal";
                        // Shows the total to pay; for example, Dvalue 35000.5 with 2 decimals
                        // reads 35,000.50. The same value is passed on as cvalue.Amount.
                        DAmount.Text = "薪資支出金額：" + Dvalue.ToString("##,##0." + new string('0', strDecime));
                        cvalue.Buttonpanel.Controls.Add(DAmount);
                        cvalue.Amount = Dvalue;

                        Label CAmount = new Label();
                        CAmount.AutoSize = true;
                        CAmount.BackColor = Color.Transparent;
                        CAmount.Font = new Font("微軟正黑體", 13.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        CAmount.ForeColor = Color.Red;
                        CAmount.Top = DAmount.Top;
                        CAmount.Left = DAmount.Left + DAmount.Width + 30;
                        CAmount.Name = "lbCtotal";
                        // The paid total starts at 0; updating it is left to frmCvalue's handlers.
                        CAmount.Text = "已支付金額：0";
                        cvalue.Amountname = "已支付金額";
                        cvalue.Buttonpanel.Controls.Add(CAmount);

                        // These are the default credit accounts per standard, and GAAP and EAS use
                        // the same codes. The Other row stays blank for the user to fill. Each
                        // name lookup takes the first row of dtAccitem.Select without a check, so
                        // dtAccitem must contain those codes.
                        switch (AccStandard)
                        {
                            case "GAAP":
                                foreach (Control c in cvalue.ifRectangleChart1.Controls)
                                {
                                    switch (c.Name)
                                    {
                                        case "txitemCash":
                                            c.Text = "1111";
                                            break;
                                        case "txitemTransfer":
                                            c.Text = "1113";
                                            break;
                                        case "txitemOther":
                                            c.Text = "";
                                            break;
                                        case "lbnameCash":
                                            c.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            c.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            c.Text = "";
                                            break;
                                    }
                                }
                                break;
                            case "EAS":
                                foreach (Control c in cvalue.ifRectangleChart1.Controls)
                                {
                                    switch (c.Name)
                                    {
                                        case "txitemCash":
                                            c.Text = "1111";
                                            break;
                                        case "txitemTransfer":
                                            c.Text = "1113";
                                            break;
                                        case "txitemOther":
                                            c.Text = "";
                                            break;
                                        case "lbnameCash":
                                            c.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            c.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            c.Text = "";
                                            break;
                                    }
                                }
                                break;
                            case "IFRS":
                                foreach (Control c in cvalue.ifRectangleChart1.Controls)
                                {
                                    switch (c.Name)
                                    {
                                        case "txitemCash":
                                            c.Text = "110101";
                                            break;
                                        case "txitemTransfer":
                                            c.Text = "110102";
                                            break;
                                        case "txitemOther":
                                            c.Text = "";
                                            break;
                                        case "lbnameCash":
                                            c.Text = dtAccitem.Select("ItemID='110101'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            c.Text = dtAccitem.Select("ItemID='110102'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            c.Text = "";
                                            break;
                                    }
                                }
                                break;
                        }

                        // Whatever the result, startprocess is cleared and Dvalue is reset to 0,
                        // so the next pass through step 3 starts a new total.
                        DialogResult resultCvalue = cvalue.ShowDialog();
                        startprocess = false;
                        Dvalue = 0;

                        if (resultCvalue == DialogResult.Cancel)
                        {

                            count = 0;
                        }
                        else if (resultCvalue == DialogResult.OK)
                        {
                            // Credit records built by frmCvalue are appended to vou in list order.
                            // rlist is not touched, so they never appear in the step-4 grid.
                            listcount = cvalue.recordlist.Count;
                            for (int i = 0; i <= listcount - 1; i++)
                            {
                                vou.AddRecord(cvalue.recordlist[i]);
                            }
                            count++;
                        }
                        else if (resultCvalue == DialogResult.Yes)
                        {
                            // Yes goes back to step 4, the list of debit lines.
                            count--;
                        }
                        break;
                    // Step 6 shows every record of vou with its header data. OK saves, Yes starts
                    // another original document and Cancel quits.
                    case 6:
                        frmview savevou = new frmview();
                        // Below, the review grid uses its dCAmount and dDAmount columns with the
                        // strDecime format. It is bound to a new list made by ToList, so later
                        // changes to vou.Records do not show in it.
                        savevou.btnAdd.Text = "新增其他薪資支出單據(原始憑證)";
                        savevou.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他薪資支出單據(原始憑證)】。";
                        ((DataGridView)savevou.dgvVoucherView).AutoGenerateColumns = false;
                        ((DataGridView)savevou.dgvVoucherView).Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        ((DataGridView)savevou.dgvVoucherView).Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        ((DataGridView)savevou.dgvVoucherView).DataSource = vou.Records.ToList<Record>();
                        foreach (object c in savevou.ifRectangleChart1.Controls)
                        {
                            Control ctr = (Control)c;
                            // Labels in groupBox1 are filled by name. Any control whose name
                            // starts with "LB" in any case has the rest of its name matched
                            // against the keys below; for example, lbDate gets vou.Date as
                            // yyyy-MM-dd.
                            foreach (Control labelc in savevou.groupBox1.Controls)
                            {
                                // Every control in groupBox1 needs a name of at least two
                                // characters, because Substring(0, 2) is taken unconditionally.
                                if (labelc.Name.Substring(0, 2).ToUpper() == "LB")
                                {
                                    switch (labelc.Name.Substring(2))
                                    {
                                        case "Date":
                                            labelc.Text = vou.Date.ToString("yyyy-MM-dd");
                                            break;
                                        case "Note":
                                            labelc.Text = vou.Note;
                                            break;
                                        case "Curr":
                                            labelc.Text = vou.currName;
                                            break;
                                        case "Rate":
                                            labelc.Text = vou.currRate.ToString();
                                            break;
                                        case "Systime":
                                            // lbSystime holds the current time as text. The save
                                            // branch parses it back with Convert.ToDateTime for
                                            // SysDate, so SysDate is the time this review was
                                            // built, at the precision DateTime.ToString gives.
                                            labelc.Text = System.DateTime.Now.ToString();
                                            break;
                                        case "SysUser":
                                            labelc.Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")";
                                            break;
                                        case "Voucount":
                                            labelc.Text = VouCount.ToString();
                                            break;
                                        case "DAmount":
                                            // The debit and credit totals of vou are shown side by
                                            // side for comparison, both in the strDecime format.
                                            labelc.Text = vou.Debit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        case "CAmount":
                                            labelc.Text = vou.Credit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                    }
                                }


                            }
                        }

                        DialogResult resultSavevou = savevou.ShowDialog();

                        if (resultSavevou == DialogResult.Cancel)
                        {
                            // Cancel on the review discards the whole voucher.
                            count = 0;
                        }
                        else if (resultSavevou == DialogResult.OK)
                        {
                            // NewVoucherID is filled by AddID and used in the master row, in every
                            // detail row and, on success, in the VOU100 filter.
                            string NewVoucherID = "";

                            try
                            {
                                // The DataSet passed to RunAddData holds tables named VOU100Master
                                // and VOU100Detail. They are cloned from the template's AccVoucher
                                // and AccVoucherDetail tables so their columns match.
                                DataSet ds = new DataSet();

                                DataTable dt = new DataTable();
                                dt = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                dt.TableName = "VOU100Master";
                                ds.Tables.Add(dt);


                                // The voucher date is passed to AddID as text in yyyy/MM/dd form.
                                string date = string.Format("{0:yyyy/MM/dd}", vou.Date);
                                try
                                {
                                    // An empty ID is turned into an exception. The inner catch
                                    // re-throws any failure with a prefix, and the outer catch
                                    // shows it while leaving count at 6.
                                    NewVoucherID = objVOU100.AddID(date);
                                    if (String.IsNullOrEmpty(NewVoucherID))
                                        throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("傳票編號發生錯誤" + ex.Message);
                                }

                                DataRow drM = dt.NewRow();
                                drM["VoucherID"] = NewVoucherID;
                                // VoucherType and Status are fixed codes written for every voucher
                                // made here.
                                drM["VoucherType"] = "3";
                                // VouCount is first written as 0 and then overwritten below with
                                // the number of original documents.
                                drM["VouCount"] = 0;
                                drM["SysUser"] = ACCDAL.ProcessDAL.WinAppHelper.GetCurrentUserNo;
                                drM["SysDate"] = Convert.ToDateTime(savevou.lbSystime.Text);
                                drM["Status"] = "1";
                                drM["VoucherDate"] = vou.Date;
                                drM["Notes"] = vou.Note;
                                // Amount is vou.Debit in the voucher currency, not multiplied by
                                // ExcRate.
                                drM["Amount"] = vou.Debit;
                                drM["CurrName"] = vou.currName;
                                drM["ExcRate"] = vou.currRate;
                                drM["Source"] = "產生自智能傳票精靈";
                                drM["VouCount"] = VouCount;
                                dt.Rows.Add(drM);
                                DataTable dtD = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                dtD.TableName = "VOU100Detail";

                                // SEQ numbers the detail rows from 1 in vou.Records order, with
                                // debit and credit lines in the order they were added.
                                int i = 1;
                                for (int j = 0; j < vou.Records.Count; j++)
                                {
                                    DataRow drD = dtD.NewRow();
                                    drD["VoucherID"] = NewVoucherID;
                                    drD["SEQ"] = i;
                                    drD["ItemID"] = vou.Records[j].ItemID;
                                    drD["DepNo"] = vou.Records[j].DepNo;
                                    // Base amounts are the currency amounts times the master
                                    // ExcRate. For example, a debit of 1,000 at rate 30 stores
                                    // DAmount 30,000 and CurrDAmount 1,000; the product is not
                                    // rounded here.
                                    drD["DAmount"] = vou.Records[j].Debit * Convert.ToDecimal(drM["ExcRate"]);
                                    drD["CAmount"] = vou.Records[j].Credit * Convert.ToDecimal(drM["ExcRate"]);
                                    drD["CurrDAmount"] = vou.Records[j].Debit;
                                    drD["CurrCAmount"] = vou.Records[j].Credit;
                                    drD["Notes"] = vou.Records[j].Note;
                                    dtD.Rows.Add(drD);
                                    i++;
                                }

                                ds.Tables.Add(dtD);
                                // A false result shows an error and leaves count at 6, so the
                                // review dialog is built again and saving can be retried.
                                if (objVOU100.RunAddData(ds))
                                {
                                    if (IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine +
                                        "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine +
                                        "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine +
                                        "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功",
                                        IFMessageBoxButtons.YesNo, IFMessageBoxIcon.None) == IFMessageBoxDialogResult.Yes)
                                    {
                                        // Both answers end the wizard. Yes also sets the VOU100
                                        // filter to the new voucher ID, a fixed date range and
                                        // type "0" before opening that form.
                                        count = 0;
                                        objVOU100.BegID = NewVoucherID;
                                        objVOU100.EndID = "";
                                        objVOU100.BegDate = "1911/01/01";
                                        objVOU100.EndDate = "9990/12/31";
                                        objVOU100.Type = "0";
                                        ToOpenForm("VOU100");
                                    }
                                    else
                                    {
                                        count = 0;
                                    }
                                }
                                else
                                {
                                    IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Exceptions from building the tables, from AddID or from
                                // RunAddData land here. count is unchanged, so step 6 is shown
                                // again.
                                NewVoucherID = "";
                                IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);

                            }
                        }
                        else if (resultSavevou == DialogResult.Yes)
                        {
                            // Yes starts another original document in the same voucher: back to
                            // step 3 with the basic data kept. VouCount grows by one and rlist is
                            // emptied so step 4 lists only the new lines, while vou keeps every
                            // earlier debit and credit record.
                            count = 3;
                            VouCount = VouCount + 1;
                            rlist.Clear();
                        }
                        break;

                }
            }
        }

    }
}
