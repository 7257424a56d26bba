/*
 * Runs a modal wizard that builds one food-expense voucher from user input and saves it through
 * objVOU100. A local step counter drives a switch inside a while loop: 2 collects date, note,
 * department and currency rate, 3 adds one debit line, 4 lists the current document's debit lines,
 * 5 collects the payment (credit) lines, and 6 shows the whole voucher and saves it. Each dialog
 * result moves step forward, back, or to 0, which ends the loop; a case that leaves step unchanged
 * shows its dialog again. newVoucher keeps every debit and credit across all source documents,
 * while recordlist and amount hold only the current document's debit lines and their total. Saving
 * copies the voucher into master and detail tables cloned from dsVOUTemplate, converting detail
 * amounts by the exchange rate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ACCBase;
using Infragistics.Win;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCPub;

namespace ACCVOU
{
    /// <summary>
    /// <para>Project: 小精靈會計系統</para>
    /// <para>程式代號: ACCVOU</para>
    /// <para>目的: 智能傳票精靈程式</para> 
    /// <para>程式名稱(編號): 智能傳票精靈 ( FrmVOU000 )</para>  
    /// </summary>
    public partial class frmVOU000 : ACCBase.FormBase
    {
        #region 伙食費
        /// <summary>
        /// 伙食費
        /// </summary>
        private void foodexpenses()
        {
            // Step 1 is the intro dialog. The loop below runs only while step is above 1, so any
            // case that sets step to 0 ends the wizard and returns from the method.
            int step = 1;
            // VouCount counts the source documents gathered into this voucher. It is cleared here,
            // set to 1 in step 2, raised by the review step's "add another document" path, and
            // finally written to the master row.
            VouCount = 0;
            //列印的總金額
            decimal amount = 0;
            //抓取預設小數位
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
            //傳票物件
            ACCVOU.Voucherelf.Voucher newVoucher = new ACCVOU.Voucherelf.Voucher();
            //詳細資料
            List<ACCVOU.Voucherelf.Record> recordlist = new List<ACCVOU.Voucherelf.Record>();
            //介紹視窗
            ACCVOU.Voucherelf.frmIntro frmintro = new ACCVOU.Voucherelf.frmIntro();
            // The intro dialog only shows fixed text about rounding, currency and the flow.
            // Nothing the user does in it is read back; only its dialog result decides whether the
            // wizard starts.
            frmintro.StepNote.Text = "您此次要登錄的為【伙食費】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            frmintro.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine +
                              "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine +
                              "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            frmintro.lbnoticesign.Text = "注意事項：";
            frmintro.lbprocesssign.Text = "流程說明：";
            frmintro.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine +
                              "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine +
                              "3、填寫伙食費的明細、金額、所屬的會計科目。" + Environment.NewLine +
                              "4、選擇支付費用的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine +
                              "5、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            // Start gets the filled colour pair and Cancel the inverted pair. The later step
            // dialogs repeat the same two-colour pattern on their Next and Cancel buttons.
            frmintro.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            frmintro.btnStart.ForeColor = Color.White;
            frmintro.btnCancel.BackColor = Color.White;
            frmintro.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
            // Cancel leaves before step 2, so no voucher data is collected, nothing is saved and
            // the loop never runs.
            if (frmintro.ShowDialog() == DialogResult.Cancel)
            {
                //關閉視窗
                return;
            }
            // Any result other than Cancel moves on to step 2, which makes the loop condition
            // true.
            ++step;
            // Transitions: 2 goes to 3; 3 goes to 4 after a valid line; 4 goes to 5 or back to 3;
            // 5 goes to 6 or back to 4; 6 saves and exits, or goes to 3 for another document.
            // Cancel in any step sets 0.
            while (step > 1)
            {
                // Each case builds a fresh dialog on every pass, so re-entering a step never shows
                // values typed in an earlier pass of that same step.
                switch (step)
                {
                    #region 第1層 :基本資料
                    // Step 2 reads the voucher header: date, note and department, and looks up the
                    // rate for the system's default voucher currency.
                    case 2:
                        //基本資料頁面
                        ACCVOU.Voucherelf.frmBasic frmBasicData = new ACCVOU.Voucherelf.frmBasic();
                        //單張憑證
                        VouCount = 1;
                        frmBasicData.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        frmBasicData.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        frmBasicData.btnNext.ForeColor = Color.White;
                        frmBasicData.btnCancel.BackColor = Color.White;
                        frmBasicData.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
                        // Only Cancel and OK are handled; any other result leaves step at 2 and
                        // the basic-data dialog is shown again.
                        DialogResult drbasic = frmBasicData.ShowDialog();
                        if (drbasic == DialogResult.Cancel)
                        {
                            // Cancel here drops everything, because no records have been added to
                            // newVoucher yet on this path.
                            step = 0;
                        }
                        else if (drbasic == DialogResult.OK)
                        {
                            // The currency data set is loaded again each time this step is
                            // confirmed, so the rate reflects the table at that moment.
                            DataSet dscurrency = new ACCDAL.BAS.BAS180().CreateDataSet();
                            // Date and note are copied into the voucher header; the date later
                            // picks the voucher number and fills VoucherDate.
                            newVoucher.Note = frmBasicData.note;
                            newVoucher.Date = frmBasicData.date;
                            // The currency name always comes from the VouCurrency system
                            // parameter; the intro text tells users to change currency elsewhere.
                            newVoucher.currName = objUti.GetParValue("VouCurrency");
                            // Linear search of the Currency table for the row whose
                            // CurrEnglishName equals the same parameter. The first match sets
                            // currRate and stops the search. With no match, currRate keeps the
                            // value the new Voucher started with, and that value later multiplies
                            // every detail amount.
                            foreach (DataRow drow in dscurrency.Tables["Currency"].Rows)
                            {
                                if (drow["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    newVoucher.currRate = Convert.ToDecimal(drow["ExcRate"]);
                                    break;
                                }
                            }
                            //部門
                            depno = frmBasicData.depno;
                            // Department is stored in the shared depno field, which both the debit
                            // records and the credit form receive.
                            step++;
                        }
                        break;
                    #endregion
                    #region 第2層:設定借方
                    // Step 3 builds the debit-entry form at runtime: three captioned rows (detail
                    // text, amount, account) with their inputs, then validates one line and adds
                    // it to the voucher.
                    case 3:
                        string tempname = "";
                        // A new form per pass means a rejected or reopened entry starts empty,
                        // with the amount back at "0" and the account back at its preset.
                        ACCVOU.Voucherelf.frmDvalue frmDvalue = new ACCVOU.Voucherelf.frmDvalue();
                        // The add button is hidden here; adding further lines is offered in step
                        // 4, which loops back to this step.
                        frmDvalue.btnAdd.Visible = false;
                        //開啟程序
                        startprocess = true;
                        //驗證
                        bool checkvalid = false;
                        //借方控制項列表
                        List<string> debitcontrolnamelist = new List<string>() { "Name", "Amount", "ItemID" };
                        //原始憑證控制項列表
                        List<string> debitlabelnamelist = new List<string>() { "伙食費明細", "伙食費金額", "會計科目" };
                        // The step note explains that the detail text becomes the entry's summary,
                        // which is what record.Note receives on success.
                        frmDvalue.StepNote.Text = "接下來，請您依據此次伙食費的明細填寫以下資料。" +
                                                  "【伙食費明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫支出項目（如：員工餐費、會議餐費等）、發票/收據資訊，或其它需註記的事項等。" +
                                                  "【伙食費金額】請輸入發票（憑證）的金額。";
                        // tempcontrolpoint receives the position data of a control found by name
                        // through GetControlLocation; it is cleared and reassigned before each
                        // use.
                        List<int> tempcontrolpoint = new List<int>();
                        frmDvalue.lblocation.Text = "伙食費明細";
                        // Tab order: detail text 0, amount 1, account combo 2, then Next, Cancel
                        // and the hidden Add button.
                        frmDvalue.btnNext.TabIndex = 3;
                        frmDvalue.btnCancel.TabIndex = 4;
                        frmDvalue.btnAdd.TabIndex = 5;
                        //動態新增分錄明細
                        for (int i = 0; i < 3; i++)
                        {
                            // Creates the three captions lbName, lbAmount and lbItemID; the inputs
                            // below are positioned from them, so these labels must be added to the
                            // chart first.
                            Label lb = new Label();
                            lb.AutoSize = true;
                            lb.Name = "lb" + debitcontrolnamelist[i];
                            lb.Text = debitlabelnamelist[i];
                            // Rows are spaced by the anchor label's height plus 33. For an anchor
                            // at Top 40 with Height 24, the captions land at 40, 97 and 154.
                            lb.Top = frmDvalue.lblocation.Top + i * frmDvalue.lblocation.Height + (i * 33);
                            lb.Left = frmDvalue.lblocation.Left;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;
                            frmDvalue.ifRectangleChart1.Controls.Add(lb);
                        }
                        //名子
                        TextBox txName = new TextBox();
                        tempcontrolpoint.Clear();
                        tempname = "label";
                        // The returned list is used as left, top, width and height of the caption
                        // found for "Name".
                        tempcontrolpoint = GetControlLocation(frmDvalue, "Name", tempname);
                        txName.Name = "txName";
                        txName.Text = "";
                        txName.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        // The detail box sits 68 pixels right of the caption's right edge; the
                        // amount box, account box and combo all reuse this Left so every input
                        // column lines up.
                        txName.Left = tempcontrolpoint[0] + tempcontrolpoint[2] + 68;
                        // Each input is raised 2 pixels above its caption's Top so the text
                        // baselines roughly match.
                        txName.Top = tempcontrolpoint[1] - 2;
                        txName.Size = new Size(535, 31);
                        txName.TabIndex = 0;
                        //金額
                        TextBox txAmount = new TextBox();
                        tempcontrolpoint.Clear();
                        tempname = "label";
                        tempcontrolpoint = GetControlLocation(frmDvalue, "Amount", tempname);
                        txAmount.Name = "txAmount";
                        // The amount starts at "0", which the later check rejects, so the user
                        // must type a positive value.
                        txAmount.Text = "0";
                        txAmount.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        txAmount.Left = txName.Left;
                        txAmount.Top = tempcontrolpoint[1] - 2;
                        txAmount.Size = new Size(190, 31);
                        txAmount.TabIndex = 1;
                        txAmount.TextAlign = HorizontalAlignment.Right;
                        // Validation, text-change and keypress handling come from frmDvalue's own
                        // handlers; the same Validating handler is also attached to the account
                        // box.
                        txAmount.Validating += new CancelEventHandler(frmDvalue.txItem1_Validating);
                        txAmount.TextChanged += new EventHandler(frmDvalue.txAmount_TextChanged);
                        txAmount.KeyPress += new KeyPressEventHandler(frmDvalue.txAmount_KeyPress);
                        //科目
                        TextBox txItemID = new TextBox();
                        tempcontrolpoint.Clear();
                        tempname = "label";
                        tempcontrolpoint = GetControlLocation(frmDvalue, "ItemID", tempname);
                        // Validation below finds this box by the name "txItemID", so the name must
                        // stay in step with the check.
                        txItemID.Name = "txItemID";
                        txItemID.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        txItemID.Left = txAmount.Left;
                        txItemID.Top = tempcontrolpoint[1] - 2;
                        txItemID.Size = new Size(129, 31);
                        // Read-only: the account is preset from the accounting standard below, and
                        // CheckExistItem may replace the text during validation.
                        txItemID.ReadOnly = true;
                        txItemID.Validating += new CancelEventHandler(frmDvalue.txItem1_Validating);
                        //科目2
                        ComboBox cboItemID = new ComboBox();
                        cboItemID.Name = "cboItemID";
                        tempcontrolpoint.Clear();
                        tempname = "label";
                        tempcontrolpoint = GetControlLocation(frmDvalue, "ItemID", tempname);
                        cboItemID.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        cboItemID.FormattingEnabled = true;
                        // The combo shares the account row and Left with the read-only box, so the
                        // two overlap; only the combo gets a tab index.
                        cboItemID.Left = txName.Left;
                        cboItemID.Top = tempcontrolpoint[1] - 2;
                        cboItemID.Size = new Size(147, 31);
                        cboItemID.TabIndex = 2;
                        cboItemID.Click += new EventHandler(frmDvalue.cboItem_Click);
                        //科目名稱
                        Label lbItemName = new Label();
                        // Fixed-size caption beside the combo showing the account's name; its text
                        // is constant and is not refreshed from the account box here.
                        lbItemName.AutoSize = false;
                        lbItemName.Name = "lbItemName";
                        lbItemName.Text = "伙食費";
                        lbItemName.Top = cboItemID.Top + 4;
                        lbItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                        lbItemName.BackColor = Color.Transparent;
                        lbItemName.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbItemName.ForeColor = System.Drawing.SystemColors.ControlText;
                        lbItemName.Size = new Size(188, 24);
                        //科目名稱2
                        Label lbsmallItemName = new Label();
                        // Auto-sized twin of the name label at the same position.
                        lbsmallItemName.AutoSize = true;
                        lbsmallItemName.Name = "lbsmallItemName";
                        lbsmallItemName.Text = "伙食費";
                        lbsmallItemName.Top = cboItemID.Top + 4;
                        lbsmallItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                        lbsmallItemName.BackColor = Color.Transparent;
                        lbsmallItemName.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbsmallItemName.ForeColor = System.Drawing.SystemColors.ControlText;
                        //元字
                        Label lbdollar = new Label();
                        lbdollar.AutoSize = false;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        // The currency unit label sits 4 pixels right of the amount box, 4 pixels
                        // lower to match the box's text.
                        lbdollar.Top = txAmount.Top + 4;
                        lbdollar.Left = txAmount.Left + txAmount.Width + 4;
                        lbdollar.BackColor = Color.Transparent;
                        lbdollar.Size = new Size(30, 24);
                        lbdollar.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = System.Drawing.SystemColors.ControlText;
                        //提醒文字
                        Label lbrecognize1 = new Label();
                        tempcontrolpoint.Clear();
                        tempname = "label";
                        tempcontrolpoint = GetControlLocation(frmDvalue, "ItemID", tempname);
                        lbrecognize1.AutoSize = true;
                        lbrecognize1.Name = "Notice1";
                        lbrecognize1.Text = "※ 若有其他明細需登錄。" + "請點選【下一步】，並點擊【新增其他伙食費明細】。";
                        // The reminder goes 47 pixels below the bottom of the account caption,
                        // using its top plus height.
                        lbrecognize1.Top = tempcontrolpoint[1] + tempcontrolpoint[3] + 47;
                        lbrecognize1.Left = tempcontrolpoint[0];
                        lbrecognize1.BackColor = Color.Transparent;
                        lbrecognize1.Font = new Font("微軟正黑體", 12F,
                           System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbrecognize1.ForeColor = Color.FromArgb(13, 157, 218);
                        //加入到panel裡
                        frmDvalue.ifRectangleChart1.Controls.Add(txName);
                        frmDvalue.ifRectangleChart1.Controls.Add(txItemID);
                        frmDvalue.ifRectangleChart1.Controls.Add(txAmount);
                        frmDvalue.ifRectangleChart1.Controls.Add(cboItemID);
                        frmDvalue.ifRectangleChart1.Controls.Add(lbItemName);
                        frmDvalue.ifRectangleChart1.Controls.Add(lbdollar);
                        frmDvalue.ifRectangleChart1.Controls.Add(lbsmallItemName);
                        frmDvalue.ifRectangleChart1.Controls.Add(lbrecognize1);
                        // AccStandard picks the preset debit account. A value other than the three
                        // handled here leaves the account box empty, and validation then stops
                        // with the "請輸入科目" message.
                        tempname = AccStandard;
                        switch (tempname)
                        {
                            case "GAAP":
                                //伙食費
                                txItemID.Text = "6272";
                                break;
                            case "EAS":
                                //伙食費
                                txItemID.Text = "6128";
                                break;
                            case "IFRS":
                                //伙食費
                                txItemID.Text = "520118";
                                break;
                        }
                        // The form runs modally; every value is read back from its controls
                        // afterwards.
                        DialogResult drdvalue = frmDvalue.ShowDialog();
                        // Cancel only asks for confirmation when newVoucher already holds records,
                        // which happens after a previous document in this voucher was completed.
                        if (drdvalue == DialogResult.Cancel)
                        {
                            if (newVoucher.Records.Count > 0) //判斷此次借貸是否有分錄資料，提醒使用者是否要取消
                            {
                                // Yes abandons all records gathered so far, since nothing is saved
                                // before step 6.
                                if (IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine +
                                    "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                                {
                                    step = 0;
                                }
                                else
                                {
                                    // Declining the cancel reopens step 3 with a fresh, empty
                                    // form.
                                    step = 3;
                                }
                            }
                            else
                            {
                                // With no records yet there is nothing to lose, so the wizard ends
                                // without asking.
                                step = 0;
                            }
                        }
                        else if (drdvalue == DialogResult.OK)
                        {
                            // accitem holds the validated account, tempdate the trimmed detail
                            // text, and amountnum the rounded amount; all three feed the single
                            // record built below.
                            string accitem = "";
                            string tempdate = "";
                            Decimal amountnum = 0;
                            // The record is filled only if every check passes; otherwise it is
                            // dropped and the form is shown again.
                            ACCVOU.Voucherelf.Record record = new Voucherelf.Record();
                            //檢查內容是否為空
                            foreach (Control control in frmDvalue.ifRectangleChart1.Controls)
                            {
                                // Each matching control overwrites checkvalid, and any failing
                                // check breaks out of the loop at once, so later controls are not
                                // examined.
                                if (control.Name == "txItemID")
                                {
                                    if (!string.IsNullOrEmpty(((TextBox)control).Text)) //科目
                                    {
                                        // CheckExistItem returns the resolved account through
                                        // accitem, which is written back into the box whether or
                                        // not the account exists.
                                        if (!CheckExistItem(((TextBox)control).Text, out accitem))
                                        {
                                            ((TextBox)control).Text = accitem;
                                            ((TextBox)control).Focus();
                                            // Focus goes to the account box, but the dialog has
                                            // already closed, so this step simply reopens with a
                                            // new form.
                                            checkvalid = false;
                                            break;
                                        }
                                        else
                                        {
                                            ((TextBox)control).Text = accitem;
                                            checkvalid = true;
                                        }
                                    }
                                    else
                                    {
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkvalid = false;
                                        break;
                                    }
                                }
                                if (control.Name == "txAmount")
                                {
                                    // Empty text is rejected first; otherwise the text must parse
                                    // as a decimal for the conversion in the next check.
                                    if (string.IsNullOrEmpty(((TextBox)control).Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkvalid = false;
                                        break;
                                    }
                                    else if (Convert.ToDecimal(((TextBox)control).Text) > 0)
                                    {
                                        // Positive amounts are rounded to strDecime places by
                                        // objUti.RoundValue, matching the intro's note on rounding
                                        // to the system's default decimals.
                                        amountnum = objUti.RoundValue(Convert.ToDecimal(((TextBox)control).Text), strDecime);
                                        checkvalid = true;
                                    }
                                    else
                                    {
                                        // Zero and negative amounts are refused, so the debit
                                        // total can only grow as lines are added.
                                        IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkvalid = false;
                                        break;
                                    }
                                }
                                if (control.Name == "txName")
                                {
                                    if (string.IsNullOrEmpty(((TextBox)control).Text))
                                    {
                                        IFMessage.Show("伙食費明細不可空白!" + Environment.NewLine + "您可以填寫支出項目（如：員工餐費、會議餐費等）、發票/收據資訊，或其它需註記的事項等。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkvalid = false;
                                        break;
                                    }
                                    else
                                    {
                                        // The trimmed detail text becomes the record's note, which
                                        // appears as the summary in steps 4 and 6 and in the saved
                                        // detail row.
                                        tempdate = ((TextBox)control).Text.Trim();
                                        checkvalid = true;
                                    }
                                }
                            }

                            // This second guard also requires a non-empty account and a positive
                            // amount, in addition to the last checkvalid value.
                            if (!(string.IsNullOrEmpty(accitem) || amountnum <= 0) && checkvalid)
                            {
                                // The account and the department chosen in step 2 are set on the
                                // record through Add.
                                record.Add(accitem, depno);
                                record.Note = tempdate;
                                record.Debit = amountnum;
                                // startprocess is set true at the top of this step, so the line
                                // amount is added to the running total that step 5 shows as the
                                // expense amount.
                                if (startprocess)
                                {
                                    // Example: lines of 120 and 80 leave amount at 200, which step
                                    // 5 displays and hands to the credit form.
                                    amount += amountnum;
                                }
                                else
                                {
                                    amount = 0;
                                }
                                // The same Record object goes into both the voucher and the
                                // current document's list shown in step 4.
                                newVoucher.AddRecord(record);
                                recordlist.Add(record);
                                // Only a successful line advances to the list step.
                                step++;
                            }
                        }
                        break;
                    // Step 4 lists the current document's debit lines in a read-only grid and
                    // offers adding another line, moving on, or cancelling.
                    case 4:
                        ACCVOU.Voucherelf.frmDvalue frmdvalue4 = new ACCVOU.Voucherelf.frmDvalue();
                        frmdvalue4.btnAdd.Visible = true;
                        frmdvalue4.btnAdd.Text = "新增其他伙食費明細";
                        frmdvalue4.StepNote.Text = "已為您新增此伙食費的科目明細，您可以點選【新增其他伙食費明細】填寫其他伙食費明細的科目明細，若沒有其他伙食費明細，請點選【下一步】選擇支付方式。";
                        StringBuilder Detailstrbui = new StringBuilder();
                        Detailstrbui.AppendLine("以下為伙食費明細清單(分錄摘要清單)：");
                        // The anchor label is moved to a fixed point before the title label copies
                        // its position.
                        frmdvalue4.lblocation.Location = new Point(22, 39);
                        Label lbtitle = new Label();
                        lbtitle.AutoSize = true;
                        lbtitle.Left = frmdvalue4.lblocation.Left;
                        lbtitle.Top = frmdvalue4.lblocation.Top;
                        lbtitle.Text = Detailstrbui.ToString();
                        lbtitle.BackColor = Color.Transparent;
                        frmdvalue4.ifRectangleChart1.Controls.Add(lbtitle);
                        // The panel fills the chart minus margins: width is chart width minus
                        // twice the title's Left, height is chart height minus twice the title's
                        // bottom plus 24.
                        Panel pnl = new Panel()
                        {
                            Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left |
                                     AnchorStyles.Right,
                            Left = lbtitle.Left,
                            Top = lbtitle.Top + lbtitle.Height + 24,
                            Name = "dgvPanel",
                            Size = new System.Drawing.Size(frmdvalue4.ifRectangleChart1.Width - lbtitle.Left * 2,
                                             frmdvalue4.ifRectangleChart1.Height - (lbtitle.Top + lbtitle.Height + 24) * 2)
                        };
                        frmdvalue4.ifRectangleChart1.Controls.Add(pnl);
                        // Grid columns bind by DataPropertyName to the Record properties note,
                        // Debit, ItemID and ItemChineseName.
                        DataGridViewTextBoxColumn dCitemName = new DataGridViewTextBoxColumn();
                        dCitemName.HeaderText = "摘要(伙食費明細/單號)";
                        dCitemName.Name = "dproduct";
                        dCitemName.ReadOnly = true;
                        dCitemName.Width = 350;
                        dCitemName.DataPropertyName = "note";
                        DataGridViewTextBoxColumn dcamount = new DataGridViewTextBoxColumn();
                        DataGridViewCellStyle cellStyle2 = new DataGridViewCellStyle();
                        cellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dcamount.DefaultCellStyle = cellStyle2;
                        dcamount.HeaderText = "金額";
                        dcamount.Name = "dAmount";
                        dcamount.ReadOnly = true;
                        dcamount.Width = 200;
                        dcamount.DataPropertyName = "Debit";
                        // Example: strDecime 2 gives the format "##,##0.00", so 1234.5 shows as
                        // 1,234.50.
                        dcamount.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        DataGridViewTextBoxColumn dCitem = new DataGridViewTextBoxColumn();
                        dCitem.HeaderText = "會計科目";
                        dCitem.Name = "dItemID";
                        dCitem.ReadOnly = true;
                        dCitem.Width = 120;
                        dCitem.DataPropertyName = "ItemID";
                        DataGridViewTextBoxColumn dRcitem = new DataGridViewTextBoxColumn();
                        dRcitem.HeaderText = "科目名稱";
                        dRcitem.Name = "dItemIDName";
                        dRcitem.ReadOnly = true;
                        dRcitem.Width = 280;
                        dRcitem.DataPropertyName = "ItemChineseName";
                        DataGridViewCellStyle cellStyle3 = new DataGridViewCellStyle();
                        cellStyle2.WrapMode = DataGridViewTriState.True;
                        DataGridViewTextBoxColumn dCreditColu = new DataGridViewTextBoxColumn();
                        // The blank last column fills the leftover width so the data columns keep
                        // their fixed widths.
                        dCreditColu.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        dCreditColu.HeaderText = "";
                        dCreditColu.Name = "d";
                        dCreditColu.ReadOnly = true;
                        DataGridView dgv = new DataGridView();
                        DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
                        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
                        pnl.Controls.Add(dgv);
                        dgv.Dock = DockStyle.Fill;
                        dgv.BackgroundColor = Color.White;
                        dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                        cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        cellStyle.BackColor = Color.FromArgb(232, 246, 252);
                        cellStyle.Font = new Font("微軟正黑體", 12.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        cellStyle.ForeColor = SystemColors.WindowText;
                        cellStyle.SelectionBackColor = Color.FromArgb(228, 243, 255);
                        cellStyle.SelectionForeColor = SystemColors.ControlText;
                        cellStyle.WrapMode = DataGridViewTriState.True;
                        dgv.ColumnHeadersDefaultCellStyle = cellStyle;
                        dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        dataGridViewCellStyle3.BackColor = Color.White;
                        dataGridViewCellStyle3.Font = new Font("微軟正黑體", 12.0F, FontStyle.Regular, GraphicsUnit.Point,
                            ((byte)(136)));
                        dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
                        dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(213, 233, 243);
                        dataGridViewCellStyle3.SelectionForeColor = SystemColors.WindowText;
                        dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
                        dgv.DefaultCellStyle = dataGridViewCellStyle3;
                        dataGridViewCellStyle4.BackColor = Color.White;
                        dataGridViewCellStyle4.SelectionBackColor = Color.White;
                        dataGridViewCellStyle4.Padding = new Padding(0, 1, 0, 1);
                        dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
                        dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(241, 241, 241);
                        dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        // Display order is account, account name, summary, amount, then the filler
                        // column.
                        dgv.Columns.AddRange(dCitem, dRcitem, dCitemName, dcamount, dCreditColu);
                        dgv.EnableHeadersVisualStyles = false;
                        dgv.GridColor = Color.FromArgb(230, 230, 230);
                        dgv.BackgroundColor = Color.White;
                        dgv.ForeColor = SystemColors.ControlText;
                        dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                        dgv.Name = "productdgv";
                        dgv.RowHeadersVisible = false;
                        dgv.RowTemplate.Height = 24;
                        // With auto-generation off, only the five defined columns appear when the
                        // list is bound.
                        dgv.AutoGenerateColumns = false;
                        // The grid binds recordlist, which holds only the lines of the document
                        // now being entered; lines of earlier documents stay in newVoucher only.
                        dgv.DataSource = recordlist;
                        DialogResult drproduct = frmdvalue4.ShowDialog();
                        // Cancel here discards the whole voucher without the confirmation that
                        // step 3 shows.
                        if (drproduct == DialogResult.Cancel)
                        {
                            step = 0;
                        }
                        else if (drproduct == DialogResult.OK)
                        {
                            // OK moves on to entering the payment side.
                            step++;
                        }
                        else if (drproduct == DialogResult.Yes)
                        {
                            // A Yes result goes back to step 3 to add another line; amount and
                            // recordlist keep the lines entered so far.
                            step--;
                        }
                        break;
                    #endregion
                    #region 第3層:設定貸方
                    // Step 5 builds a payment form with three rows (cash, transfer, other), each
                    // with amount, account and summary inputs, and appends the form's credit
                    // records to the voucher.
                    case 5:
                        string paytemp = "";
                        ACCVOU.Voucherelf.frmCvalue frmCvalue = new Voucherelf.frmCvalue();
                        // The suffixes Cash, Transfer and Other are joined onto every control name
                        // in the rows, and the lookups below rely on those names.
                        List<string> creditcontrolnamelist = new List<string>() { "Cash", "Transfer", "Other" };
                        List<string> creditlabelnamelist = new List<string>() { "現        金", "轉        帳", "其        他" };
                        // Next starts disabled; the step note tells the user to run the trial
                        // balance before continuing.
                        frmCvalue.btnNext.Enabled = false;
                        // DCtype and Depno are handed to the credit form before it is shown; depno
                        // is the department from step 2.
                        frmCvalue.DCtype = 1;
                        frmCvalue.lbPoint.Text = "現        金";
                        frmCvalue.Depno = depno;
                        frmCvalue.StepNote.Text = "請填寫此次支付伙食費的方式及金額，若有多個支付方式請個別輸入到對應的項目中。" +
                                                  "【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。" +
                                                  "填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
                        List<int> tempcontrolpointc = new List<int>();
                        frmCvalue.btnNext.TabIndex = 18;
                        frmCvalue.btnCancel.TabIndex = 19;
                        //動態新增分錄明細
                        for (int i = 0; i < 3; i++)
                        {
                            // Row captions are fixed-size labels named lbpayname plus suffix,
                            // positioned from lbPoint.
                            Label lb1 = new Label();
                            lb1.AutoSize = false;
                            lb1.BackColor = Color.Transparent;
                            lb1.Font = new Font("微軟正黑體", 12.0F, FontStyle.Regular, GraphicsUnit.Point,
                                ((byte)(136)));
                            lb1.ForeColor = System.Drawing.SystemColors.ControlText;
                            lb1.Left = frmCvalue.lbPoint.Left;
                            // Rows are spaced by lbPoint's height plus 21; with lbPoint at Top 60
                            // and Height 27 the rows sit at 60, 108 and 156.
                            lb1.Top = frmCvalue.lbPoint.Top + i * frmCvalue.lbPoint.Height + (i * 21);
                            lb1.Name = "lbpayname" + creditcontrolnamelist[i];
                            lb1.Text = creditlabelnamelist[i];
                            lb1.Size = new Size(110, 27);
                            frmCvalue.ifRectangleChart1.Controls.Add(lb1);
                        }

                        // Controls are chained left to right by name: caption, amount box, unit
                        // label, account box and combo, name labels, summary caption, summary box.
                        // Each loop needs the previous loop's controls already added.
                        for (int i = 0; i < 3; i++)
                        {
                            //金額
                            TextBox txAmountCredit = new TextBox();
                            tempcontrolpointc.Clear();
                            paytemp = "label";
                            // The amount box starts at the caption's right edge, found through the
                            // lbpayname label of the same row.
                            tempcontrolpointc = GetControlLocation(frmCvalue, "lbpayname" + creditcontrolnamelist[i], paytemp);
                            txAmountCredit.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular,
                                System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            txAmountCredit.Left = tempcontrolpointc[0] + tempcontrolpointc[2];
                            txAmountCredit.Top = tempcontrolpointc[1] - 3;
                            txAmountCredit.Name = "txAmount" + creditcontrolnamelist[i];
                            txAmountCredit.Size = new Size(130, 32);
                            txAmountCredit.Text = "0";
                            // Amount boxes take tab indexes 0 to 2, the combos 6 to 8 and the
                            // summaries 12 to 14, ahead of Next at 18 and Cancel at 19.
                            txAmountCredit.TabIndex = i;
                            txAmountCredit.TextAlign = HorizontalAlignment.Right;
                            // Text change, validation and keypress use frmCvalue's handlers, which
                            // see each payment amount as it is typed.
                            txAmountCredit.TextChanged += new EventHandler(frmCvalue.txCash_TextChanged);
                            txAmountCredit.Validating += new CancelEventHandler(frmCvalue.txCash_Validating);
                            txAmountCredit.KeyPress += new KeyPressEventHandler(frmCvalue.txAmount_KeyPress);
                            frmCvalue.ifRectangleChart1.Controls.Add(txAmountCredit);
                        }
                        for (int i = 0; i < 3; i++)
                        {
                            //幣別元
                            Label lb1 = new Label();
                            lb1.AutoSize = true;
                            tempcontrolpointc.Clear();
                            paytemp = "textbox";
                            // The unit label is placed from the amount box, so the lookup kind
                            // here is "textbox".
                            tempcontrolpointc = GetControlLocation(frmCvalue, "txAmount" + creditcontrolnamelist[i], paytemp);
                            lb1.BackColor = Color.Transparent;
                            lb1.Font = new Font("微軟正黑體", 12.0F, System.Drawing.FontStyle.Regular,
                                System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lb1.ForeColor = System.Drawing.SystemColors.ControlText;
                            lb1.Left = tempcontrolpointc[0] + tempcontrolpointc[2] + 4;
                            lb1.Top = tempcontrolpointc[1] + 3;
                            lb1.Name = "lb" + creditcontrolnamelist[i];
                            lb1.Text = "元";
                            frmCvalue.ifRectangleChart1.Controls.Add(lb1);
                        }
                        for (int i = 0; i < 3; i++)
                        {
                            // The account box for each row sits 5 pixels right of that row's unit
                            // label.
                            TextBox txitemCredit = new TextBox();
                            tempcontrolpointc.Clear();
                            paytemp = "label";
                            tempcontrolpointc = GetControlLocation(frmCvalue, "lb" + creditcontrolnamelist[i], paytemp);
                            txitemCredit.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular,
                                System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            txitemCredit.Left = tempcontrolpointc[0] + tempcontrolpointc[2] + 5;
                            txitemCredit.Top = tempcontrolpointc[1] - 3;
                            txitemCredit.Name = "txitem" + creditcontrolnamelist[i];
                            txitemCredit.Size = new Size(95, 32);
                            // Read-only: the cash and transfer accounts are preset from the
                            // accounting standard below.
                            txitemCredit.ReadOnly = true;
                            txitemCredit.Validating += new CancelEventHandler(frmCvalue.txitem_Validating);
                            frmCvalue.ifRectangleChart1.Controls.Add(txitemCredit);
                        }
                        //科目
                        for (int i = 0; i < 3; i++)
                        {
                            // The combo shares the account box's position on each row, so the two
                            // overlap; only the combo has a tab index.
                            ComboBox cboitemCredit = new ComboBox();
                            tempcontrolpointc.Clear();
                            paytemp = "label";
                            tempcontrolpointc = GetControlLocation(frmCvalue, "lb" + creditcontrolnamelist[i], paytemp);
                            cboitemCredit.Font = new Font("微軟正黑體", 12.55F,
                                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            cboitemCredit.ForeColor = System.Drawing.SystemColors.ControlText;
                            cboitemCredit.FormattingEnabled = true;
                            cboitemCredit.Left = tempcontrolpointc[0] + tempcontrolpointc[2] + 5;
                            cboitemCredit.Top = tempcontrolpointc[1] - 3;
                            cboitemCredit.Name = "cbo" + creditcontrolnamelist[i];
                            cboitemCredit.TabIndex = 6 + i;
                            cboitemCredit.Size = new Size(113, 32);
                            cboitemCredit.Click += new EventHandler(frmCvalue.cboItem_Click);
                            frmCvalue.ifRectangleChart1.Controls.Add(cboitemCredit);
                        }
                        //科目名稱
                        for (int i = 0; i < 3; i++)
                        {
                            // lbname plus suffix shows the preset account's name; the standard
                            // switch below fills it for cash and transfer.
                            Label lbitemname = new Label();
                            tempcontrolpointc.Clear();
                            paytemp = "combobox";
                            tempcontrolpointc = GetControlLocation(frmCvalue, "cbo" + creditcontrolnamelist[i], paytemp);
                            lbitemname.AutoSize = true;
                            lbitemname.BackColor = Color.Transparent;
                            lbitemname.Font = new Font("微軟正黑體", 12.0F, System.Drawing.FontStyle.Regular,
                                System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbitemname.ForeColor = System.Drawing.SystemColors.ControlText;
                            lbitemname.Left = tempcontrolpointc[0] + tempcontrolpointc[2] + 5;
                            lbitemname.Top = tempcontrolpointc[1] + 3;
                            lbitemname.Name = "lbname" + creditcontrolnamelist[i];
                            lbitemname.Size = new Size(103, 32);
                            frmCvalue.ifRectangleChart1.Controls.Add(lbitemname);
                        }
                        //añadido
                        for (int i = 0; i < 3; i++)
                        {
                            // A second, wider name label at the same spot as lbname, named
                            // lbsmallname plus suffix; nothing here sets its text.
                            Label lbitemaccname = new Label();
                            tempcontrolpointc.Clear();
                            paytemp = "combobox";
                            tempcontrolpointc = GetControlLocation(frmCvalue, "cbo" + creditcontrolnamelist[i], paytemp);
                            lbitemaccname.AutoSize = true;
                            lbitemaccname.BackColor = Color.Transparent;
                            lbitemaccname.Font = new Font("微軟正黑體", 12.0F, System.Drawing.FontStyle.Regular,
                                System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbitemaccname.ForeColor = System.Drawing.SystemColors.ControlText;
                            lbitemaccname.Left = tempcontrolpointc[0] + tempcontrolpointc[2] + 5;
                            lbitemaccname.Top = tempcontrolpointc[1] + 3;
                            lbitemaccname.Name = "lbsmallname" + creditcontrolnamelist[i];
                            lbitemaccname.Size = new Size(188, 32);
                            frmCvalue.ifRectangleChart1.Controls.Add(lbitemaccname);
                        }
                        //摘要
                        for (int i = 0; i < 3; i++)
                        {
                            Label lbsummary = new Label();
                            lbsummary.AutoSize = true;
                            tempcontrolpointc.Clear();
                            paytemp = "label";
                            tempcontrolpointc = GetControlLocation(frmCvalue, "lbname" + creditcontrolnamelist[i], paytemp);
                            lbsummary.BackColor = Color.Transparent;
                            lbsummary.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, 
                                System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbsummary.ForeColor = System.Drawing.SystemColors.ControlText;
                            // The summary caption sits 110 pixels right of the name label's right
                            // edge, leaving room for longer account names.
                            lbsummary.Left = tempcontrolpointc[0] + tempcontrolpointc[2] + 110;
                            lbsummary.Top = tempcontrolpointc[1];
                            lbsummary.Name = "lbnote" + creditcontrolnamelist[i];
                            lbsummary.Text = "摘要";
                            frmCvalue.ifRectangleChart1.Controls.Add(lbsummary);
                        }

                        for (int i = 0; i < 3; i++)
                        {
                            TextBox txSummary = new TextBox();
                            tempcontrolpointc.Clear();
                            paytemp = "label";
                            tempcontrolpointc = GetControlLocation(frmCvalue, "lbnote" + creditcontrolnamelist[i], paytemp);
                            txSummary.Font = new Font("微軟正黑體", 12.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            txSummary.Left = tempcontrolpointc[0] + tempcontrolpointc[2] + 6; ;
                            txSummary.Top = tempcontrolpointc[1] - 3;
                            txSummary.Name = "txnote" + creditcontrolnamelist[i];
                            txSummary.TabIndex = 12 + i;
                            // Summary width is the form width minus the box's Left, minus its
                            // current width, minus 10, computed before the new size is applied.
                            txSummary.Size = new Size(frmCvalue.Width - txSummary.Left - txSummary.Width - 10, 32);
                            // Summaries are capped at 50 characters.
                            txSummary.MaxLength = 50;
                            frmCvalue.ifRectangleChart1.Controls.Add(txSummary);
                        }
                        //添加借貸方金額提示
                        Label dlable = new Label();
                        // The expense total appears in the form's button panel for comparison with
                        // the amount paid.
                        dlable.AutoSize = true;
                        dlable.BackColor = Color.Transparent;
                        dlable.Font = new Font("微軟正黑體", 13.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        dlable.ForeColor = Color.Blue;
                        dlable.Left = frmCvalue.lbPoint.Left + 20;
                        dlable.Top = 20;
                        dlable.Name = "lbDtotal";
                        // Example: amount 200 with strDecime 2 shows "伙食費金額：200.00".
                        dlable.Text = "伙食費金額：" + amount.ToString("##,##0." + new string('0', strDecime));
                        frmCvalue.Buttonpanel.Controls.Add(dlable);
                        // The debit total is handed to the credit form as its Amount before it is
                        // shown.
                        frmCvalue.Amount = amount;
                        //已支付金額
                        Label clable = new Label();
                        clable.AutoSize = true;
                        clable.BackColor = Color.Transparent;
                        clable.Font = new Font("微軟正黑體", 13.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        clable.ForeColor = Color.Red;
                        clable.Top = dlable.Top;
                        clable.Left = dlable.Left + dlable.Width + 30;
                        clable.Name = "lbCtotal";
                        // The paid total starts at 0; Amountname supplies the caption text to the
                        // credit form.
                        clable.Text = "已支付金額：0";
                        frmCvalue.Amountname = "已支付金額";
                        frmCvalue.Buttonpanel.Controls.Add(clable);
                        // AccStandard selects preset cash and transfer accounts; the Other row is
                        // left blank for the user to fill.
                        paytemp = AccStandard;
                        switch (paytemp)
                        {
                            case "GAAP":
                                foreach (Control control in frmCvalue.ifRectangleChart1.Controls)
                                {
                                    paytemp = control.Name;
                                    switch (paytemp)
                                    {
                                        //現金
                                        case "txitemCash":
                                            control.Text = "1111";
                                            break;
                                        //銀行存款
                                        case "txitemTransfer":
                                            control.Text = "1113";
                                            break;
                                        case "txitemOther":
                                            control.Text = "";
                                            break;
                                        case "lbnameCash":
                                            // The account table must contain this ID; if Select
                                            // finds no row, indexing the empty result throws
                                            // before the form is shown.
                                            control.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            control.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            control.Text = "";
                                            break;
                                    }
                                }
                                break;
                            case "EAS":
                                foreach (Control control in frmCvalue.ifRectangleChart1.Controls)
                                {
                                    paytemp = control.Name;
                                    switch (paytemp)
                                    {
                                        //現金
                                        case "txitemCash":
                                            control.Text = "1111";
                                            break;
                                        //銀行存款
                                        case "txitemTransfer":
                                            control.Text = "1113";
                                            break;
                                        case "txitemOther":
                                            control.Text = "";
                                            break;
                                        case "lbnameCash":
                                            control.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            control.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            control.Text = "";
                                            break;
                                    }
                                }
                                break;
                            case "IFRS":
                                foreach (Control control in frmCvalue.ifRectangleChart1.Controls)
                                {
                                    paytemp = control.Name;
                                    switch (paytemp)
                                    {
                                        //現金
                                        case "txitemCash":
                                            control.Text = "110101";
                                            break;
                                        //銀行存款
                                        case "txitemTransfer":
                                            control.Text = "110102";
                                            break;
                                        //支票
                                        case "txitemCheque":
                                            control.Text = "210501";
                                            break;
                                        case "txitemOther":
                                            control.Text = "";
                                            break;
                                        case "lbnameCash":
                                            control.Text = dtAccitem.Select("ItemID='110101'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            control.Text = dtAccitem.Select("ItemID='110102'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameCheque":
                                            control.Text = dtAccitem.Select("ItemID='210501'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            control.Text = "";
                                            break;
                                    }
                                }
                                break;
                        }
                        // The credit form runs modally; its recordlist holds the payment records
                        // once it closes with OK.
                        DialogResult drarrearsof = frmCvalue.ShowDialog();
                        // startprocess and the debit total are reset after this dialog whatever
                        // its result, including Yes, which goes back to step 4.
                        startprocess = false;
                        amount = 0;
                        if (drarrearsof == DialogResult.Cancel)
                        {
                            step = 0;
                        }
                        else if (drarrearsof == DialogResult.OK)
                        {
                            // Credit records are appended after the debit records, so in the saved
                            // detail each document's debit lines come before its payments.
                            listcount = frmCvalue.recordlist.Count;
                            for (int i = 0; i <= listcount - 1; i++)
                            {
                                newVoucher.AddRecord(frmCvalue.recordlist[i]);
                            }
                            step++;
                        }
                        else if (drarrearsof == DialogResult.Yes)
                        {
                            // Yes returns to the debit list in step 4 without adding any credit
                            // record.
                            step--;
                        }
                        break;
                    #endregion
                    //第4層: 檢查此次新增資料
                    #region
                    case 6:
                        // Step 6 shows every record gathered so far with the header values, then
                        // saves, exits, or starts another source document.
                        ACCVOU.Voucherelf.frmview frmViewVoucher = new ACCVOU.Voucherelf.frmview();
                        frmViewVoucher.btnAdd.Text = "新增其他伙食費單據(原始憑證)";
                        frmViewVoucher.StepNote.Text = "請確認單據資料，並參考說明操作：" +
                                                       "1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。" +
                                                       "2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他伙食費單據(原始憑證)】。";
                        //借方 debit //貸方 credit
                        frmViewVoucher.dgvVoucherView.AutoGenerateColumns = false;
                        // Both amount columns use the same strDecime-based format as the step 4
                        // grid.
                        frmViewVoucher.dgvVoucherView.Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        frmViewVoucher.dgvVoucherView.Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);

                        // The grid gets a list copied from the records at this moment, not the
                        // voucher's own collection.
                        frmViewVoucher.dgvVoucherView.DataSource = newVoucher.Records.ToList();
                        foreach (var a in frmViewVoucher.ifRectangleChart1.Controls)
                        {
                            Control c = (Control)a;
                            foreach (Control c1 in frmViewVoucher.groupBox1.Controls)
                            {
                                string result;
                                // Labels in the group box are matched by the part of their name
                                // after "lb", compared case-insensitively.
                                if (c1.Name.Substring(0, 2).ToUpper() == "LB")
                                {
                                    result = c1.Name.Substring(2);
                                    switch (result)
                                    {
                                        case "Date":
                                            c1.Text = newVoucher.Date.ToString("yyyy-MM-dd");
                                            break;
                                        case "Note":
                                            c1.Text = newVoucher.Note;
                                            break;
                                        case "Curr":
                                            c1.Text = newVoucher.currName;
                                            break;
                                        case "Rate":
                                            c1.Text = newVoucher.currRate.ToString();
                                            break;
                                        case "Systime":
                                            // The system time shown here is parsed back with
                                            // Convert.ToDateTime when saving, so this label must
                                            // be filled before the save path runs.
                                            c1.Text = DateTime.Now.ToString();
                                            break;
                                        case "SysUser":
                                            // The current user is shown as name followed by the
                                            // user number in parentheses.
                                            c1.Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")";
                                            break;
                                        case "Voucount":
                                            c1.Text = VouCount.ToString();
                                            break;
                                        case "DAmount":
                                            // Debit and Credit totals use the same format, so the
                                            // user can check that they match before saving.
                                            c1.Text = newVoucher.Debit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        case "CAmount":
                                            c1.Text = newVoucher.Credit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                    }
                                }
                            }
                        }
                        DialogResult drvoucherview = frmViewVoucher.ShowDialog();
                        // Cancel ends the wizard and discards the voucher, since nothing has been
                        // stored yet.
                        if (drvoucherview == DialogResult.Cancel)
                        {
                            step = 0;
                        }
                        else if (drvoucherview == DialogResult.OK)
                        {
                            string voucherid = "";
                            try
                            {
                                // The data set passed to RunAddData holds one master table and one
                                // detail table.
                                DataSet dsvoucher = new DataSet();
                                DataTable dtvoum = new DataTable();
                                //表頭
                                dtvoum = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                dtvoum.TableName = "VOU100Master";
                                dsvoucher.Tables.Add(dtvoum);
                                // The date is formatted as yyyy/MM/dd for AddID, which returns the
                                // new voucher number.
                                string strdate = newVoucher.Date.ToString("yyyy/MM/dd");
                                try
                                {
                                    //取號碼
                                    voucherid = objVOU100.AddID(strdate);
                                    // An empty number is treated as a failure: it is thrown here,
                                    // wrapped with a prefix by the catch below, and reported by
                                    // the outer catch.
                                    if (string.IsNullOrEmpty(voucherid))
                                    {
                                        throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("傳票編號發生錯誤" + ex.Message);
                                }
                                //VOU100Master 
                                DataRow drvoum = dtvoum.NewRow();
                                // The master row carries the new number, the current user, the
                                // review screen's system time, the header date, note, currency and
                                // rate.
                                drvoum["VoucherID"] = voucherid;
                                drvoum["VoucherType"] = "3";
                                drvoum["VouCount"] = 0;
                                drvoum["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                // SysDate is parsed from the review label's text, so it is the
                                // time the review screen was filled, not the time of saving.
                                drvoum["SysDate"] = Convert.ToDateTime(frmViewVoucher.lbSystime.Text);
                                drvoum["Status"] = "1";
                                drvoum["VoucherDate"] = newVoucher.Date;
                                drvoum["Notes"] = newVoucher.Note;
                                // The master amount is the voucher's Debit value.
                                drvoum["Amount"] = newVoucher.Debit;
                                drvoum["CurrName"] = newVoucher.currName;
                                drvoum["ExcRate"] = newVoucher.currRate;
                                drvoum["Source"] = "產生自智能傳票精靈";
                                // The final VouCount replaces the 0 written above, counting every
                                // source document added through the review step.
                                drvoum["VouCount"] = VouCount;
                                dtvoum.Rows.Add(drvoum);
                                // The detail table is cloned from the template's detail schema and
                                // renamed VOU100Detail.
                                DataTable dtvoud = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                dtvoud.TableName = "VOU100Detail";
                                // SEQ numbers the detail rows from 1 in the order of
                                // newVoucher.Records.
                                int seq = 1;
                                for (int i = 0; i < newVoucher.Records.Count; i++)
                                {
                                    DataRow drvoud = dtvoud.NewRow();
                                    drvoud["VoucherID"] = voucherid;
                                    drvoud["SEQ"] = seq;
                                    drvoud["ItemID"] = newVoucher.Records[i].ItemID;
                                    drvoud["DepNo"] = newVoucher.Records[i].DepNo;
                                    //乘匯率的結果
                                    drvoud["DAmount"] = newVoucher.Records[i].Debit * Convert.ToDecimal(drvoum["ExcRate"]);
                                    drvoud["CAmount"] = newVoucher.Records[i].Credit * Convert.ToDecimal(drvoum["ExcRate"]);
                                    drvoud["CurrDAmount"] = newVoucher.Records[i].Debit;
                                    drvoud["CurrCAmount"] = newVoucher.Records[i].Credit;
                                    drvoud["Notes"] = newVoucher.Records[i].Note;
                                    dtvoud.Rows.Add(drvoud);
                                    seq++;
                                }

                                dsvoucher.Tables.Add(dtvoud);
                                // RunAddData receives master and detail together; a false result
                                // leaves step at 6, so the review is shown again.
                                if (objVOU100.RunAddData(dsvoucher))
                                {
                                    if (IFMessage.Show("傳票資料產生成功!!"
                                        + Environment.NewLine
                                        + "是否需至【傳票登錄維護作業】查看?"
                                        + Environment.NewLine
                                        + "是：系統將會開啟此傳票單據，您可以檢視或修改資料。"
                                        + Environment.NewLine
                                        + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。"
                                        , "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.None)
                                        == IFMessageBoxDialogResult.Yes)
                                    {
                                        // After a successful save the wizard always ends; Yes also
                                        // opens the maintenance form.
                                        step = 0;
                                        // The query for the maintenance form is narrowed to the
                                        // new voucher number with fixed outer date bounds before
                                        // ToOpenForm opens it.
                                        objVOU100.BegID = voucherid;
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
                                    // On failure step stays 6, so the loop shows the review again
                                    // and the user can retry or cancel.
                                    IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception from numbering or saving is shown to the user;
                                // step stays 6 and the review reappears.
                                voucherid = "";
                                IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                            }
                        }
                        else if (drvoucherview == DialogResult.Yes)
                        {
                            // Back to step 3 for another source document: the header from step 2
                            // and every record already in newVoucher are kept.
                            step = 3;
                            VouCount++;
                            // Only the per-document list is cleared, so step 4 shows just the new
                            // document's lines while the voucher keeps all earlier records.
                            recordlist.Clear();
                        }
                        break;
                        #endregion
                }
            }
        }
        #endregion
    }
}
