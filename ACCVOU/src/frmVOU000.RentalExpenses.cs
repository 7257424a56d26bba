/*
 * Runs a modal, step-by-step wizard that builds one accounting voucher for rent paid and saves it.
 * A local formcount drives a while/switch loop: step 1 is the intro, 2 sets date, department and
 * currency, 3 enters one debit line, 4 reviews the debit lines, 5 enters the credit lines for how
 * the rent was paid, and 6 confirms and saves. Setting formcount to 0 ends the loop. The steps
 * share one Voucher (tmp) that collects every record, a list (itemlist) holding only the current
 * document's debit lines, and a running debit total handed to the payment step. OK moves forward,
 * Cancel exits, and Yes jumps back to add lines or another source document.
 */
using ACCBase;
using ACCDAL.ProcessDAL;
using System;
using System.Collections.Generic;
using System.Data;
using ACCDAL.BAS;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using ACCVOU.Voucherelf;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCVOU
{
    /// <summary>
    /// 智慧傳票精靈
    /// </summary>
    public partial class frmVOU000 : FormBase
    {
        /// <summary>
        /// 租金支出情境
        /// </summary>
        private void rentalexpenses()
        {
            // formcount is the wizard's current step. It starts at the intro, the loop below runs
            // only while it is above 1, and any step ends the wizard by setting it to 0.
            int formcount = 1;
            // VouCount counts the source documents collected into this one voucher. Step 2 sets it
            // to 1, each "add another document" in step 6 adds 1, and the final value is written
            // to the master row.
            VouCount = 0;     //傳票筆數
            // Holds the debit amounts entered in step 3 since the last payment step. Step 5 shows
            // it and uses it as the amount the payments must balance, then resets it to 0 once its
            // dialog closes.
            decimal totalamount = 0;   //所有資料筆數之科目金額加總
            // strDecime is the number of decimals used for rounding in step 3 and for every
            // "##,##0." + zeros format in this method. Convert.ToInt32 throws FormatException if
            // the parameter text is not an integer.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));//系統小數位數

            /*啟動智慧傳票精靈*/
            Voucher tmp = new Voucher();
            // The intro form only shows text and two buttons; nothing from it is read back except
            // its DialogResult.
            frmIntro intro = new frmIntro();
            // itemlist holds the debit records of the current source document only and is the data
            // source of step 4's grid. tmp.Records holds every record of the voucher, so the two
            // lists share the same Record objects.
            List<Record> itemlist = new List<Record>();

            #region frmIntro
            //操作步驟前的提示說明
            intro.StepNote.Text = "您此次要登錄的為【租金支出】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            // The notice text tells the user that amounts use the default currency and rate from
            // step 2 and are rounded to the system decimals, which is what steps 2 and 3 do.
            intro.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine +
                                                "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine +
                                                "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            intro.lbnoticesign.Text = "注意事項：";
            intro.lbprocesssign.Text = "流程說明：";
            intro.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine +
                                                "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine +
                                                "3、填寫租金支出的明細、金額、所屬的會計科目。" + Environment.NewLine +
                                                "4、選擇支付租金支出的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine +
                                                "5、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            // The Start and Cancel colours are the same blue and white scheme used by every later
            // step's buttons.
            intro.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            intro.btnStart.ForeColor = Color.White;
            intro.btnCancel.BackColor = Color.White;
            intro.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
            // Cancel on the intro returns before the loop starts, so no voucher data is collected
            // or saved.
            if (intro.ShowDialog() == DialogResult.Cancel) return;
            #endregion frmIntro

            // Moves from the intro (1) to step 2 before the loop begins, because the loop only
            // runs while formcount is greater than 1.
            formcount++;
            while (formcount > 1)
            {
                // Each case shows one modal form and sets formcount from its DialogResult. A
                // result that no branch handles leaves formcount unchanged, so the loop builds and
                // shows the same step again.
                switch (formcount)
                {
                    case 2:
                        /*單據基本資料維護*/
                        frmBasic tmpbasic = new frmBasic();
                        // Step 2 is reached only once, because no step ever moves formcount back
                        // to 2, so VouCount starts at 1 here and afterwards only grows in step 6.
                        VouCount = 1;
                        #region frmbasic
                        tmpbasic.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        tmpbasic.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        tmpbasic.btnNext.ForeColor = Color.White;
                        tmpbasic.btnCancel.BackColor = Color.White;
                        tmpbasic.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);

                        // Cancel ends the wizard and OK copies the basic data into tmp. Any other
                        // result leaves formcount at 2, so the basic form is shown again.
                        DialogResult dre = tmpbasic.ShowDialog();
                        if (dre == DialogResult.Cancel)
                        {
                            formcount = 0;
                        }
                        else if (dre == DialogResult.OK)
                        {
                            // The currency table is read from the general settings. The loop below
                            // looks up the exchange rate of the default voucher currency in it.
                            DataSet dscurr = new BAS180().CreateDataSet(); //一般設定 : 幣別
                            tmp.Note = tmpbasic.note;
                            tmp.Date = tmpbasic.date;
                            // The currency name always comes from the VouCurrency parameter; the
                            // user does not pick a currency in this wizard.
                            tmp.currName = objUti.GetParValue("VouCurrency");//預設幣別
                            // The first row whose CurrEnglishName equals the parameter supplies
                            // the rate, and break stops the search there. If no row matches,
                            // currRate keeps whatever value Voucher starts with, and that rate
                            // later multiplies every detail amount when saving.
                            foreach (DataRow drow in dscurr.Tables["Currency"].Rows)
                            {
                                if (drow["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    tmp.currRate = Convert.ToDecimal(drow["ExcRate"]);
                                    break;
                                }
                            }
                            // depno is the department used for every debit record built in step 3
                            // and is also passed to the payment form as its Depno.
                            depno = tmpbasic.depno;
                            formcount++;
                        }
                        #endregion frmbasic
                        break;

                    case 3:
                        {
                        /*租金支出，科目選單*/
                        string keyName = "";
                        // A new entry form is built on every visit to step 3, so values typed
                        // before a failed check or a repeated step are not kept.
                        frmDvalue frmvalue = new frmDvalue();
                        // The Add button is hidden on the entry form; adding further lines is
                        // offered from the review form in step 4 instead.
                        frmvalue.btnAdd.Visible = false;
                        // startprocess is set true on every entry to step 3, so an accepted amount
                        // below is added to totalamount. Step 5 sets it back to false after its
                        // dialog.
                        startprocess = true; //流程一開始進入
                        // datacheck holds the result of the most recent field check in the OK loop
                        // below.
                        bool datacheck = false;
                        // txList and lbstr are parallel lists. Index i gives the name suffix of a
                        // row ("Name", "Amount", "ItemID") and the caption of its label; the
                        // suffix is also what GetControlLocation receives below.
                        List<string> txList = new List<string> { "Name", "Amount", "ItemID" };
                        // The three captions are detail, amount and account, in the same order as
                        // the suffixes in txList.
                        List<string> lbstr = new List<string> { "租金支出明細", "租金支出金額", "會計科目" };
                        #region frmvalue
                        frmvalue.StepNote.Text = "接下來，請您依據此次租金支出的明細填寫以下資料。【租金支出明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫租金項目、租期、發票/收據資訊，或其它需註記的事項等。【租金支出金額】請輸入發票（憑證）的金額。";
                        List<int> locationxy = new List<int>();
                        // lblocation is the anchor: its position and height define where the three
                        // caption rows are stacked.
                        frmvalue.lblocation.Text = "租金支出明細";
                        frmvalue.btnNext.TabIndex = 3;
                        frmvalue.btnCancel.TabIndex = 4;
                        frmvalue.btnAdd.TabIndex = 5;

                        //lb New & textbox&combobox New
                        for (int i = 0; i < 3; i++)
                        {
                            Label lb = new Label();
                            lb.AutoSize = true;
                            lb.Name = "lb" + txList[i];
                            lb.Text = lbstr[i];
                            // Rows are stacked one label height plus 33 px apart. Example: with
                            // lblocation.Top 40 and Height 24, the rows sit at 40, 97 and 154.
                            lb.Top = frmvalue.lblocation.Top + (i * frmvalue.lblocation.Height) + (i * 33);
                            lb.Left = frmvalue.lblocation.Left;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;
                            // Labels are added to the chart before the input boxes, because each
                            // box below looks up its label's position to place itself.
                            frmvalue.ifRectangleChart1.Controls.Add(lb);
                        }

                        //*TextBox *//
                        TextBox txName = new TextBox();
                        locationxy.Clear();
                        keyName = Convert.ToString("label");
                        // The list is read here as [0] left, [1] top, [2] width and, further down,
                        // [3] height. The name box starts 68 px past the label's right edge and 2
                        // px above its top.
                        locationxy = GetControlLocation(frmvalue, "Name", keyName);
                        txName.Name = "txName";
                        txName.Text = "";
                        txName.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        txName.Left = locationxy[0] + locationxy[2] + 68;
                        txName.Top = locationxy[1] - 2; // 指定X、Y軸中心各少2
                        // The detail box is the widest input because its text becomes the summary
                        // of the debit line.
                        txName.Size = new Size(535, 31);
                        txName.TabIndex = 0;

                        TextBox txAmount = new TextBox();
                        locationxy.Clear();
                        keyName = Convert.ToString("label");
                        locationxy = GetControlLocation(frmvalue, "Amount", keyName);
                        txAmount.Name = "txAmount";
                        // The amount box starts at "0" so an untouched box fails the
                        // greater-than-zero check rather than the empty check.
                        txAmount.Text = "0";
                        txAmount.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        // The amount, account box and account combo all take txName's left edge,
                        // so the inputs line up in one column.
                        txAmount.Left = txName.Left;
                        txAmount.Top = locationxy[1] - 2;
                        txAmount.Size = new Size(190, 31);
                        txAmount.TabIndex = 1;
                        txAmount.TextAlign = HorizontalAlignment.Right;
                        // These handlers belong to frmDvalue and are attached here because the
                        // controls are created in code rather than on the form itself.
                        txAmount.Validating += new System.ComponentModel.CancelEventHandler(frmvalue.txItem1_Validating);
                        txAmount.TextChanged += new EventHandler(frmvalue.txAmount_TextChanged);
                        txAmount.KeyPress += new KeyPressEventHandler(frmvalue.txAmount_KeyPress);

                        //會計科目
                        TextBox txItemID = new TextBox();
                        locationxy.Clear();
                        keyName = Convert.ToString("label");
                        locationxy = GetControlLocation(frmvalue, "ItemID", keyName);
                        txItemID.Name = "txItemID";
                        txItemID.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        // txItemID and cboItemID below get the same left edge and the same row
                        // top, so the read-only account box and the combo occupy the same place.
                        txItemID.Left = txAmount.Left;
                        txItemID.Top = locationxy[1] - 2;
                        txItemID.Size = new Size(129, 31);
                        // The account box is read-only; its text comes from the AccStandard switch
                        // below and is checked with CheckExistItem on OK.
                        txItemID.ReadOnly = true;
                        txItemID.Validating += new System.ComponentModel.CancelEventHandler(frmvalue.txItem1_Validating);

                        ComboBox cboItemID = new ComboBox();
                        cboItemID.Name = "cboItemID";
                        locationxy.Clear();
                        keyName = Convert.ToString("label");
                        locationxy = GetControlLocation(frmvalue, "ItemID", keyName);
                        cboItemID.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        cboItemID.FormattingEnabled = true;
                        cboItemID.Left = txName.Left;
                        cboItemID.Top = locationxy[1] - 2;
                        cboItemID.Size = new Size(147, 31);
                        // The combo takes tab stop 2, after the detail (0) and amount (1) boxes;
                        // the read-only account box gets no TabIndex of its own.
                        cboItemID.TabIndex = 2;
                        // The combo's click handler is also frmDvalue's own, attached here like
                        // the amount handlers above.
                        cboItemID.Click += new EventHandler(frmvalue.cboItem_Click);

                        Label lbItemName = new Label();
                        lbItemName.AutoSize = false;
                        lbItemName.Name = "lbItemName";
                        lbItemName.Text = "租金支出";
                        lbItemName.Top = cboItemID.Top + 4;
                        // lbItemName sits 6 px to the right of the combo. lbsmallItemName below
                        // gets the same position and text, but it auto-sizes while this one keeps
                        // a fixed 188 px width.
                        lbItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                        lbItemName.BackColor = Color.Transparent;
                        lbItemName.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbItemName.ForeColor = System.Drawing.SystemColors.ControlText;
                        lbItemName.Size = new Size(188, 24);

                        Label lbsmallItemName = new Label();
                        lbsmallItemName.AutoSize = true;
                        lbsmallItemName.Name = "lbsmallItemName";
                        lbsmallItemName.Text = "租金支出";
                        lbsmallItemName.Top = cboItemID.Top + 4;
                        lbsmallItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                        lbsmallItemName.BackColor = Color.Transparent;
                        lbsmallItemName.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbsmallItemName.ForeColor = System.Drawing.SystemColors.ControlText;

                        Label lbdollar = new Label();
                        lbdollar.AutoSize = true;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        lbdollar.Top = txAmount.Top + 4;
                        // The currency label sits 4 px past the amount box's right edge.
                        lbdollar.Left = txAmount.Left + txAmount.Width + 4;
                        lbdollar.BackColor = Color.Transparent;
                        lbdollar.Size = new Size(30, 24);
                        lbdollar.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = System.Drawing.SystemColors.ControlText;

                        Label Notice1 = new Label();
                        locationxy.Clear();
                        keyName = Convert.ToString("label");
                        locationxy = GetControlLocation(frmvalue, "ItemID", keyName);
                        Notice1.AutoSize = true;
                        Notice1.Name = "Notice1";
                        Notice1.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他租金支出明細】。";
                        // The notice goes 47 px below the bottom of the account label (its top
                        // plus height), under the last input row.
                        Notice1.Top = locationxy[1] + locationxy[3] + 47;
                        Notice1.Left = locationxy[0];
                        Notice1.BackColor = Color.Transparent;
                        Notice1.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        Notice1.ForeColor = Color.FromArgb(13, 157, 218);

                        // The order of these Add calls is the order the OK loop below meets the
                        // inputs in the Controls collection: detail, then account, then amount.
                        frmvalue.ifRectangleChart1.Controls.Add(txName);
                        frmvalue.ifRectangleChart1.Controls.Add(txItemID);
                        frmvalue.ifRectangleChart1.Controls.Add(txAmount);
                        frmvalue.ifRectangleChart1.Controls.Add(cboItemID);
                        frmvalue.ifRectangleChart1.Controls.Add(lbItemName);
                        frmvalue.ifRectangleChart1.Controls.Add(lbdollar);
                        frmvalue.ifRectangleChart1.Controls.Add(lbsmallItemName);
                        frmvalue.ifRectangleChart1.Controls.Add(Notice1);

                        // Prefills a default account code that depends on the accounting standard
                        // in use. Any other AccStandard value leaves the box empty, and the OK
                        // check then asks the user to enter an account.
                        switch (AccStandard)
                        {
                            case "GAAP":
                                txItemID.Text = "6252";
                                break;
                            case "EAS":
                                txItemID.Text = "6112";
                                break;
                            case "IFRS":
                                txItemID.Text = "520102";
                                break;
                        }

                        // On Cancel the user is asked to confirm only if tmp already holds
                        // records. That happens after a line was added, or after returning here
                        // from step 4 or step 6.
                        DialogResult dr = frmvalue.ShowDialog();
                        if (dr == DialogResult.Cancel)
                        {
                            if (tmp.Records.Count > 0)
                            {
                                // Yes discards everything by ending the loop, because the voucher
                                // is saved only in step 6. No sets formcount back to 3, so a fresh
                                // entry form is shown.
                                if (IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                                {
                                    formcount = 0;
                                }
                                else
                                {
                                    formcount = 3;
                                }
                            }
                            else
                            {
                                formcount = 0;
                            }
                        }
                        else if (dr == DialogResult.OK)
                        {
                            // keyitem, note and dAmount start empty or zero. A check that breaks
                            // out early leaves the later fields unset, so the final test below
                            // fails.
                            string keyitem = "";
                            string note = "";
                            decimal dAmount = 0;
                            Record myRec = new Record();
                            // Every control on the chart is visited, and only the three input
                            // names are checked. An empty or non-positive value shows a message
                            // and breaks out of the loop; an unknown account only resets datacheck
                            // and refocuses the box.
                            foreach (Control c in frmvalue.ifRectangleChart1.Controls)
                            {
                                //會計科目
                                if (c.Name == "txItemID")
                                {
                                    if (!string.IsNullOrEmpty(((TextBox)c).Text))
                                    {
                                        // CheckExistItem returns the account code through keyitem.
                                        // The box text is replaced with that value whether the
                                        // check passes or fails.
                                        if (!CheckExistItem(((TextBox)c).Text.ToString(), out keyitem))
                                        {
                                            ((TextBox)c).Text = keyitem;
                                            ((TextBox)c).Focus();
                                            datacheck = false;
                                        }
                                        else
                                        {
                                            ((TextBox)c).Text = keyitem;
                                            datacheck = true;
                                        }
                                    }
                                    else
                                    {
                                        // An empty account box stops the remaining checks, so the
                                        // amount is never read and dAmount stays 0.
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        datacheck = false;
                                        break;
                                    }
                                }

                                //金額
                                if (c.Name == "txAmount")
                                {
                                    if (string.IsNullOrEmpty(((TextBox)c).Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        datacheck = false;
                                        break;
                                    }
                                    else
                                    {
                                        // Convert.ToDecimal parses the text with the current
                                        // culture and throws FormatException for text that is not
                                        // a number. Zero and negative amounts are rejected with a
                                        // message.
                                        if (Convert.ToDecimal(((TextBox)c).Text) > 0)
                                        {
                                            // The amount is rounded to strDecime places before it
                                            // is used. Example: with 2 decimals, an entry of
                                            // 1234.567 is stored with two decimal places.
                                            dAmount = objUti.RoundValue(Convert.ToDecimal(((TextBox)c).Text), strDecime);
                                            datacheck = true;
                                        }
                                        else
                                        {
                                            IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                            datacheck = false;
                                            break;
                                        }
                                    }
                                }

                                //明細摘要
                                if (c.Name == "txName")
                                {
                                    if (string.IsNullOrEmpty(((TextBox)c).Text))
                                    {
                                        IFMessage.Show("租金支出明細不可空白!" + Environment.NewLine + "您可以填寫租金項目、租期、發票/收據資訊，或其它需註記的事項等", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        datacheck = false;
                                        break;
                                    }
                                    // IsNullOrEmpty lets text made only of spaces through, and
                                    // Trim then turns it into an empty summary.
                                    note = ((TextBox)c).Text.Trim();
                                    datacheck = true;
                                }
                            }

                            // datacheck is overwritten by each field in turn, so this test also
                            // checks keyitem and dAmount directly. If it fails, formcount stays 3
                            // and a new, empty entry form is shown.
                            if (!string.IsNullOrEmpty(keyitem) && dAmount > 0 && datacheck)
                            {
                                // The debit record gets the account and the department from step
                                // 2. The same object is added to tmp and to itemlist, so the
                                // review grid shows exactly the records that will be saved.
                                myRec.Add(keyitem, depno);
                                myRec.Note = note;
                                myRec.Debit = dAmount;
                                if (startprocess)
                                {
                                    // Adds the line to the running debit total. Example: lines of
                                    // 12,000 and 3,000 entered before the payment step give 15,000
                                    // to balance there.
                                    totalamount += dAmount;
                                }
                                else
                                {
                                    totalamount = 0;
                                }
                                tmp.AddRecord(myRec);
                                itemlist.Add(myRec);
                                // Each accepted line goes on to the review step, which can send
                                // the user back here for more lines.
                                formcount++;
                            }
                        }
                        #endregion frmvalue
                        break;
                        }

                    case 4:
                        {
                        /*提供明細給User 檢核*/
                        frmDvalue frmformValue = new frmDvalue();
                        #region frmformValue
                        // The review form shows its Add button relabelled as "add another rental
                        // detail"; a Yes result from this form returns to step 3.
                        frmformValue.btnAdd.Visible = true;
                        frmformValue.btnAdd.Text = "新增其他租金支出明細";
                        frmformValue.StepNote.Text = "已為您新增此租金支出的科目明細，您可以點選【新增其他租金支出明細】填寫其他租金支出明細的科目明細，若沒有其他租金支出明細，請點選【下一步】選擇支付方式。";

                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("以下為租金支出明細清單(分錄摘要清單)：");
                        // The anchor label is moved to a fixed point, and the title and grid panel
                        // are placed relative to it.
                        frmformValue.lblocation.Location = new Point(22, 39);

                        Label lbTitle = new Label();
                        lbTitle.AutoSize = true;
                        lbTitle.Left = frmformValue.lblocation.Left;
                        lbTitle.Top = frmformValue.lblocation.Top;
                        // AppendLine leaves a line break after the title text, so the label ends
                        // with a newline.
                        lbTitle.Text = sb.ToString();
                        lbTitle.BackColor = System.Drawing.Color.Transparent;
                        frmformValue.ifRectangleChart1.Controls.Add(lbTitle);

                        Panel pnlGridview = new Panel();
                        pnlGridview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        pnlGridview.Left = lbTitle.Left;
                        // The grid panel starts 24 px below the title label.
                        pnlGridview.Top = lbTitle.Top + lbTitle.Height + 24;
                        pnlGridview.Name = "dgvPanel";
                        // The panel fills the chart minus twice its own left and top offsets.
                        // Example: a chart 900 by 500 with the panel at left 22 and top 80 gives a
                        // panel 856 by 340.
                        pnlGridview.Size = new Size(frmformValue.ifRectangleChart1.Width - (pnlGridview.Left * 2), frmformValue.ifRectangleChart1.Height - (pnlGridview.Top * 2));
                        frmformValue.ifRectangleChart1.Controls.Add(pnlGridview);

                        /*摘要*/
                        DataGridViewTextBoxColumn dproduct = new DataGridViewTextBoxColumn();
                        dproduct.HeaderText = "摘要(租金支出明細/單號)";
                        dproduct.Name = "dproduct";
                        dproduct.ReadOnly = true;
                        dproduct.Width = 350;

                        // DataPropertyName binds each column to a property of Record.
                        // AutoGenerateColumns is turned off further down, so only these columns
                        // appear.
                        dproduct.DataPropertyName = "note"; //HeaderText

                        /*金額*/
                        DataGridViewTextBoxColumn dAmount = new DataGridViewTextBoxColumn();
                        DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
                        dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dAmount.DefaultCellStyle = dataGridViewCellStyle7;
                        dAmount.HeaderText = "金額";
                        dAmount.Name = "dAmount";
                        dAmount.ReadOnly = true;
                        dAmount.Width = 200;
                        dAmount.DataPropertyName = "Debit";
                        // The amount format is built from strDecime. Example: with strDecime 2 the
                        // format is "##,##0.00" and 12000 shows as 12,000.00.
                        dAmount.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);

                        /*會計科目代號*/
                        DataGridViewTextBoxColumn dItemID = new DataGridViewTextBoxColumn();
                        dItemID.HeaderText = "會計科目";
                        dItemID.Name = "dItemID";
                        dItemID.ReadOnly = true;
                        dItemID.Width = 120;
                        dItemID.DataPropertyName = "ItemID";

                        /*會計科目名稱*/
                        DataGridViewTextBoxColumn dItemIDName = new DataGridViewTextBoxColumn();
                        dItemIDName.HeaderText = "科目名稱";
                        dItemIDName.Name = "dItemIDName";
                        dItemIDName.ReadOnly = true;
                        dItemIDName.Width = 280;
                        dItemIDName.DataPropertyName = "ItemChineseName";

                        DataGridViewCellStyle dGVCS1 = new DataGridViewCellStyle();
                        // This wrap setting is made on the amount column's cell style.
                        dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
                        DataGridViewTextBoxColumn dprod1 = new DataGridViewTextBoxColumn();
                        // The unnamed filler column uses Fill mode to take up whatever width the
                        // four fixed columns leave.
                        dprod1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        dprod1.HeaderText = "";
                        dprod1.Name = "d";
                        dprod1.ReadOnly = true;

                        DataGridView dgvreceive = new DataGridView();
                        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
                        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
                        DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
                        pnlGridview.Controls.Add(dgvreceive);
                        dgvreceive.Dock = DockStyle.Fill;
                        dgvreceive.BackgroundColor = Color.White;
                        dgvreceive.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                        dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        dataGridViewCellStyle3.BackColor = Color.FromArgb(232, 246, 252);
                        dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
                        dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(228, 243, 255);
                        dataGridViewCellStyle3.SelectionForeColor = SystemColors.ControlText;
                        dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
                        dgvreceive.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
                        dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        dataGridViewCellStyle4.BackColor = Color.White;
                        dataGridViewCellStyle4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
                        dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(213, 233, 243);
                        dataGridViewCellStyle4.SelectionForeColor = SystemColors.WindowText;
                        dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
                        dgvreceive.DefaultCellStyle = dataGridViewCellStyle4;
                        dataGridViewCellStyle5.BackColor = Color.White;
                        dataGridViewCellStyle5.SelectionBackColor = Color.White;
                        dataGridViewCellStyle5.Padding = new Padding(0, 1, 0, 1);
                        dgvreceive.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
                        dgvreceive.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(241, 241, 241);
                        dgvreceive.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dgvreceive.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        // The columns appear in this order: account code, account name, summary,
                        // amount, filler.
                        dgvreceive.Columns.AddRange(new DataGridViewColumn[] { dItemID, dItemIDName, dproduct, dAmount, dprod1 });
						dgvreceive.EnableHeadersVisualStyles = false;
                        dgvreceive.GridColor = Color.FromArgb(230, 230, 230);
                        dgvreceive.BackgroundColor = Color.White;
                        dgvreceive.ForeColor = SystemColors.ControlText;
                        dgvreceive.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                        dgvreceive.Name = "productdgv";
                        dgvreceive.RowHeadersVisible = false;
                        dgvreceive.RowTemplate.Height = 24;
                        dgvreceive.AutoGenerateColumns = false;
                        // The grid is bound to itemlist as it stands now. Each visit to step 4
                        // builds a new grid, so lines added in step 3 since the last visit are
                        // shown.
                        dgvreceive.DataSource = itemlist;
                        
                        // Cancel ends the wizard, OK goes on to payment, and Yes goes back to step
                        // 3 to add another line for the same document.
                        DialogResult dr = frmformValue.ShowDialog();
						if (dr == DialogResult.Cancel)
                        {
                            formcount = 0;
                        }
                        else if (dr == DialogResult.OK)
                        {
                            formcount++;
                        }
                        else if (dr == DialogResult.Yes)
                        {
                            // Going back to step 3 keeps itemlist and totalamount, so the new line
                            // is appended to the same review list and added to the same total.
                            formcount--;
                        }
                        #endregion frmformValue
                        break;
                        }

                    case 5:
                        {
                        /*租金支付*/
                        string keyName = "";
                        // Step 5 builds the payment form: five payment rows, each with an amount,
                        // an account, an account name and a summary.
                        frmCvalue frmvalue1 = new frmCvalue();
                        // txSavingList and lbSavingList are parallel lists. Each suffix is
                        // appended to the name of every control in its payment row, and the
                        // AccStandard switch below finds the row's controls by those names.
                        List<string> txSavingList = new List<string> { "Cash", "Transfer", "Notrecivable", "Cheque", "Other" };
                        List<string> lbSavingList = new List<string> { "現        金", "轉        帳", "月結/未付款", "支        票", "其        他" };
                        #region frmvalue1
                        // Next starts disabled; the step note tells the user to run the trial
                        // balance before continuing.
                        frmvalue1.btnNext.Enabled = false;
                        frmvalue1.DCtype = 1;
                        frmvalue1.lbPoint.Text = "現        金";
                        frmvalue1.Depno = depno;
                        frmvalue1.StepNote.Text = "請填寫此次支付租金支出的方式及金額，若有多個支付方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";

                        List<int> locationxy1 = new List<int>();
                        // Tab order on this form: amount boxes 0 to 4, account combos 6 to 10,
                        // summary boxes 12 to 16, then Next and Cancel.
                        frmvalue1.btnNext.TabIndex = 18;
                        frmvalue1.btnCancel.TabIndex = 19;

                        //lbsaving
                        for (int i = 0; i < 5; i++)
                        {
                            Label lbsaving = new Label();
                            lbsaving.AutoSize = false;
                            lbsaving.BackColor = System.Drawing.Color.Transparent;
                            lbsaving.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbsaving.ForeColor = System.Drawing.SystemColors.ControlText;
                            lbsaving.Left = frmvalue1.lbPoint.Left;
                            // Payment rows are stacked one lbPoint height plus 21 px apart.
                            // Example: with lbPoint.Top 30 and Height 27, the rows sit at 30, 78,
                            // 126, 174 and 222.
                            lbsaving.Top = frmvalue1.lbPoint.Top + (i * frmvalue1.lbPoint.Height) + (i * 21);
                            lbsaving.Name = "lbpayname" + txSavingList[i];
                            lbsaving.Text = lbSavingList[i];
                            lbsaving.Size = new Size(110, 27);
                            frmvalue1.ifRectangleChart1.Controls.Add(lbsaving);
                        }

                        //txsaving
                        for (int i = 0; i < 5; i++)
                        {
                            TextBox txAmount = new TextBox();
                            locationxy1.Clear();
                            keyName = Convert.ToString("label");
                            locationxy1 = GetControlLocation(frmvalue1, "lbpayname" + txSavingList[i], keyName);
                            txAmount.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            // The amount box starts right at the payment label's right edge and 3
                            // px above its top.
                            txAmount.Left = locationxy1[0] + locationxy1[2];
                            txAmount.Top = locationxy1[1] - 3;
                            txAmount.Name = "txAmount" + txSavingList[i];
                            txAmount.Size = new Size(130, 32);
                            // Every amount starts at "0", so a payment method that is not used
                            // stays at zero.
                            txAmount.Text = "0";
                            txAmount.TabIndex = i;
                            txAmount.TextAlign = HorizontalAlignment.Right;
                            // The amount handlers come from frmCvalue, as the entry handlers in
                            // step 3 come from frmDvalue.
                            txAmount.TextChanged += new EventHandler(frmvalue1.txCash_TextChanged);
                            txAmount.Validating += new System.ComponentModel.CancelEventHandler(frmvalue1.txCash_Validating);
                            txAmount.KeyPress += new KeyPressEventHandler(frmvalue1.txAmount_KeyPress);
                            frmvalue1.ifRectangleChart1.Controls.Add(txAmount);
                        }

                        //lb saving
                        for (int i = 0; i < 5; i++)
                        {
                            Label lb = new Label();
                            lb.AutoSize = true;
                            locationxy1.Clear();
                            keyName = Convert.ToString("textbox");
                            locationxy1 = GetControlLocation(frmvalue1, "txAmount" + txSavingList[i], keyName);
                            lb.BackColor = System.Drawing.Color.Transparent;
                            lb.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;
                            // The currency label sits 4 px past the amount box's right edge.
                            lb.Left = locationxy1[0] + locationxy1[2] + 4;
                            lb.Top = locationxy1[1] + 3;
                            lb.Name = "lb" + txSavingList[i];
                            lb.Text = "元";
                            frmvalue1.ifRectangleChart1.Controls.Add(lb);
                        }

                        //txitem
                        for (int i = 0; i < 5; i++)
                        {
                            TextBox txitem = new TextBox();
                            locationxy1.Clear();
                            keyName = Convert.ToString("label");
                            locationxy1 = GetControlLocation(frmvalue1, "lb" + txSavingList[i], keyName);
                            txitem.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            // The account box sits 5 px past the currency label and is read-only;
                            // its default code comes from the AccStandard switch below.
                            txitem.Left = locationxy1[0] + locationxy1[2] + 5;
                            txitem.Top = locationxy1[1] - 3;
                            txitem.Name = "txitem" + txSavingList[i];
                            txitem.Size = new Size(95, 32);
                            txitem.ReadOnly = true;
                            txitem.Validating += new System.ComponentModel.CancelEventHandler(frmvalue1.txitem_Validating);
                            frmvalue1.ifRectangleChart1.Controls.Add(txitem);
                        }

                        //txcbo
                        for (int i = 0; i < 5; i++)
                        {
                            ComboBox cboitem = new ComboBox();
                            locationxy1.Clear();
                            keyName = Convert.ToString("label");
                            locationxy1 = GetControlLocation(frmvalue1, "lb" + txSavingList[i], keyName);
                            cboitem.Font = new System.Drawing.Font("微軟正黑體", 12.55F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            cboitem.ForeColor = System.Drawing.SystemColors.ControlText;
                            cboitem.FormattingEnabled = true;
                            // The combo is given the same position as the account box, so the two
                            // occupy one spot, as in step 3.
                            cboitem.Left = locationxy1[0] + locationxy1[2] + 5;
                            cboitem.Top = locationxy1[1] - 3;
                            cboitem.Name = "cbo" + txSavingList[i];
                            cboitem.TabIndex = 6 + i;
                            cboitem.Size = new Size(113, 32);
                            cboitem.Click += new EventHandler(frmvalue1.cboItem_Click);
                            frmvalue1.ifRectangleChart1.Controls.Add(cboitem);
                        }

                        //lbform
                        for (int i = 0; i < 5; i++)
                        {
                            Label lbname = new Label();
                            locationxy1.Clear();
                            keyName = Convert.ToString("combobox");
                            locationxy1 = GetControlLocation(frmvalue1, "cbo" + txSavingList[i], keyName);
                            lbname.AutoSize = true;
                            lbname.BackColor = Color.Transparent;
                            lbname.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbname.ForeColor = SystemColors.ControlText;
                            // lbname sits 5 px past the combo. The AccStandard switch fills it
                            // with the default account's name; the Other row stays blank.
                            lbname.Left = locationxy1[0] + locationxy1[2] + 5;
                            lbname.Top = locationxy1[1] + 3;
                            lbname.Name = "lbname" + txSavingList[i];
                            lbname.Size = new Size(103, 32);
                            frmvalue1.ifRectangleChart1.Controls.Add(lbname);
                        }
                        for (int i = 0; i < 5; i++)
                        {
                            Label lbsmallname = new Label();
                            locationxy1.Clear();
                            keyName = Convert.ToString("combobox");
                            locationxy1 = GetControlLocation(frmvalue1, "cbo" + txSavingList[i], keyName);
                            lbsmallname.AutoSize = true;
                            lbsmallname.BackColor = System.Drawing.Color.Transparent;
                            lbsmallname.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbsmallname.ForeColor = System.Drawing.SystemColors.ControlText;
                            // lbsmallname is placed at the same spot as lbname and is created with
                            // no text.
                            lbsmallname.Left = locationxy1[0] + locationxy1[2] + 5;
                            lbsmallname.Top = locationxy1[1] + 3;
                            lbsmallname.Name = "lbsmallname" + txSavingList[i];
                            lbsmallname.Size = new Size(188, 32);
                            frmvalue1.ifRectangleChart1.Controls.Add(lbsmallname);
                        }

                        //lb saving
                        for (int i = 0; i < 5; i++)
                        {
                            Label lbnote = new Label();
                            lbnote.AutoSize = true;
                            locationxy1.Clear();
                            keyName = Convert.ToString("label");
                            locationxy1 = GetControlLocation(frmvalue1, "lbname" + txSavingList[i], keyName);
                            lbnote.BackColor = System.Drawing.Color.Transparent;
                            lbnote.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbnote.ForeColor = System.Drawing.SystemColors.ControlText;
                            // The summary caption goes 110 px past the right edge of the account
                            // name label.
                            lbnote.Left = locationxy1[0] + locationxy1[2] + 110;
                            lbnote.Top = locationxy1[1];
                            lbnote.Name = "lbnote" + txSavingList[i];
                            lbnote.Text = "摘要";
                            frmvalue1.ifRectangleChart1.Controls.Add(lbnote);
                        }

                        //txsaving
                        for (int i = 0; i < 5; i++)
                        {
                            TextBox txnote = new TextBox();
                            locationxy1.Clear();
                            keyName = Convert.ToString("label");
                            locationxy1 = GetControlLocation(frmvalue1, "lbnote" + txSavingList[i], keyName);
                            txnote.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            txnote.Left = locationxy1[0] + locationxy1[2] + 6;
                            txnote.Top = locationxy1[1] - 3;
                            txnote.Name = "txnote" + txSavingList[i];
                            txnote.TabIndex = 12 + i;
                            // Width is read before this line assigns Size, so it is still the
                            // TextBox default. Example: with a default of 100, a form width of
                            // 1200 and Left 800, the box is 1200 - 800 - 100 - 10 = 290 px wide.
                            txnote.Size = new Size(frmvalue1.Width - txnote.Left - txnote.Width - 10, 32);
                            // A summary is limited to 50 characters.
                            txnote.MaxLength = 50;
                            frmvalue1.ifRectangleChart1.Controls.Add(txnote);
                        }

                        //租金支出金額
                        Label lbDtotal = new Label();
                        lbDtotal.AutoSize = true;
                        lbDtotal.BackColor = System.Drawing.Color.Transparent;
                        lbDtotal.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbDtotal.ForeColor = System.Drawing.Color.Blue;
                        lbDtotal.Left = frmvalue1.lbPoint.Left + 20;
                        lbDtotal.Top = 20;
                        lbDtotal.Name = "lbDtotal";
                        // Shows the debit total from step 3 in the button panel, with the same
                        // strDecime format as the grids.
                        lbDtotal.Text = "租金支出金額：" + totalamount.ToString("##,##0." + new string('0', strDecime));
                        frmvalue1.Buttonpanel.Controls.Add(lbDtotal);
                        // Amount passes the same debit total to the payment form, which uses it to
                        // compare against the amounts paid.
                        frmvalue1.Amount = totalamount;

                        //支付金額
                        Label lbCtotal = new Label();
                        lbCtotal.AutoSize = true;
                        lbCtotal.BackColor = System.Drawing.Color.Transparent;
                        lbCtotal.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbCtotal.ForeColor = System.Drawing.Color.Red;
                        lbCtotal.Top = lbDtotal.Top;
                        // The paid-amount label starts at 0 and sits 30 px to the right of the
                        // debit total label.
                        lbCtotal.Left = lbDtotal.Left + lbDtotal.Width + 30;
                        lbCtotal.Name = "lbCtotal";
                        lbCtotal.Text = "已支付金額：0";
                        frmvalue1.Amountname = "已支付金額";
                        frmvalue1.Buttonpanel.Controls.Add(lbCtotal);

                        //GetProprietary
                        switch (AccStandard)
                        {
                            case "GAAP":
                                foreach (Control c in frmvalue1.ifRectangleChart1.Controls)
                                {
                                    switch (c.Name)
                                    {
                                        case "txitemCash":
                                            c.Text = "1111";
                                            break;

                                        case "txitemTransfer":
                                            c.Text = "1113";
                                            break;

                                        case "txitemNotrecivable":
                                            c.Text = "2141";
                                            break;

                                        case "txitemCheque":
                                            c.Text = "2131";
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

                                        case "lbnameNotrecivable":
                                            c.Text = dtAccitem.Select("ItemID='2141'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameCheque":
                                            c.Text = dtAccitem.Select("ItemID='2131'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameOther":
                                            c.Text = "";
                                            break;
                                    }
                                }
                                break;

                            case "EAS":
                                foreach (Control c in frmvalue1.ifRectangleChart1.Controls)
                                {
                                    switch (c.Name)
                                    {
                                        case "txitemCash":
                                            c.Text = "1111";
                                            break;

                                        case "txitemTransfer":
                                            c.Text = "1113";
                                            break;

                                        case "txitemNotrecivable":
                                            c.Text = "2171";
                                            break;

                                        case "txitemCheque":
                                            c.Text = "2161";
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

                                        case "lbnameNotrecivable":
                                            c.Text = dtAccitem.Select("ItemID='2171'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameCheque":
                                            c.Text = dtAccitem.Select("ItemID='2161'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameOther":
                                            c.Text = "";
                                            break;
                                    }
                                }
                                break;

                            case "IFRS":
                                foreach (Control c in frmvalue1.ifRectangleChart1.Controls)
                                {
                                    switch (c.Name)
                                    {
                                        case "txitemCash":
                                            c.Text = "110101";
                                            break;

                                        case "txitemTransfer":
                                            c.Text = "110102";
                                            break;

                                        case "txitemNotrecivable":
                                            c.Text = "210502";
                                            break;

                                        case "txitemCheque":
                                            c.Text = "210501";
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

                                        case "lbnameNotrecivable":
                                            c.Text = dtAccitem.Select("ItemID='210502'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameCheque":
                                            c.Text = dtAccitem.Select("ItemID='210501'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameOther":
                                            c.Text = "";
                                            break;
                                    }
                                }
                                break;
                        }
                        // The payment form's result decides the next step; the resets below run
                        // whatever that result is.
                        DialogResult dr = frmvalue1.ShowDialog();
                        // The running total and the flag are reset as soon as the payment dialog
                        // closes, whatever its result, so the next round of step 3 starts a new
                        // total.
                        startprocess = false;
                        totalamount = 0;
                        if (dr == DialogResult.Cancel)
                        {
                            formcount = 0;
                        }
                        else if (dr == DialogResult.OK)
                        {
                            // On OK the credit records built by the payment form are appended to
                            // tmp in their list order, after the debit lines. listcount keeps
                            // their count.
                            listcount = frmvalue1.recordlist.Count;
                            for (int i = 0; i <= listcount - 1; i++)
                            {
                                tmp.AddRecord(frmvalue1.recordlist[i]);
                            }
                            formcount++;
                        }
                        else if (dr == DialogResult.Yes)
                        {
                            // Yes returns to the review of the current document's debit lines.
                            formcount--;
                        }
                        #endregion frmvalue1
                        break;
                        }

                    case 6:
                        {
                        /*確認*/
                        frmview frmviewer = new frmview();
                        #region frmviewer
                        // The Add button is relabelled for adding another source document; its Yes
                        // result is handled at the end of this case.
                        frmviewer.btnAdd.Text = "新增其他租金支出單據(原始憑證)";
                        frmviewer.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他租金支出單據(原始憑證)】。";
                        ((DataGridView)frmviewer.dgvVoucherView).AutoGenerateColumns = false;       //指定欄位來源
                        ((DataGridView)frmviewer.dgvVoucherView).Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        ((DataGridView)frmviewer.dgvVoucherView).Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        ((DataGridView)frmviewer.dgvVoucherView).DataSource = tmp.Records.ToList();             //添加資料

                        // Fills the summary labels in groupBox1. A control whose name starts with
                        // "LB" in any case is matched on the rest of its name, and that part is
                        // compared case-sensitively. Every control in groupBox1 needs a name at
                        // least two characters long, or Substring throws.
                        foreach (object obj in frmviewer.ifRectangleChart1.Controls)
                        {
                            Control c = (Control)obj;
                            foreach (Control control in frmviewer.groupBox1.Controls)
                            {
                                if (control.Name.Substring(0, 2).ToUpper() == "LB")
                                {
                                    switch (control.Name.Substring(2))
                                    {
                                        case "Date":
                                            // The hyphens in this format are literal characters,
                                            // unlike the slashes in the date string built for
                                            // AddID below.
                                            control.Text = tmp.Date.ToString("yyyy-MM-dd");
                                            break;

                                        case "Note":
                                            control.Text = tmp.Note;
                                            break;

                                        case "Curr":
                                            control.Text = tmp.currName;
                                            break;

                                        case "Rate":
                                            control.Text = tmp.currRate.ToString();
                                            break;

                                        case "Systime":
                                            // The time shown here is parsed back into SysDate when
                                            // saving. ToString and Convert.ToDateTime both use the
                                            // current culture, so the value round-trips, minus
                                            // milliseconds.
                                            control.Text = DateTime.Now.ToString();
                                            break;

                                        case "SysUser":
                                            control.Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")";
                                            break;

                                        case "Voucount":
                                            control.Text = VouCount.ToString();
                                            break;
                                        case "DAmount":
                                            // The debit and credit totals use the same strDecime
                                            // format; the debit value is also saved as the master
                                            // row's Amount.
                                            control.Text = tmp.Debit.ToString("##,##0." + new string('0', strDecime));
                                            break;

                                        case "CAmount":
                                            control.Text = tmp.Credit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                    }
                                }
                            }
                        }

                        // Cancel ends the wizard without saving, OK saves, and Yes starts another
                        // source document on the same voucher.
                        DialogResult dr = frmviewer.ShowDialog();
                        if (dr == DialogResult.Cancel)
                        {
                            formcount = 0;
                        }
                        else if (dr == DialogResult.OK)
                        {
                            //Data儲存至資料庫
                            string VoucherID = "";

                            try
                            {
                                // Clone copies only the table structure, so the master table
                                // starts empty and gets exactly one row below.
                                DataSet dsVouTemplate = new DataSet();
                                DataTable tbMaster = new DataTable();
                                tbMaster = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                tbMaster.TableName = "VOU100Master";
                                dsVouTemplate.Tables.Add(tbMaster);

                                // In a custom format, "/" is replaced by the current culture's
                                // date separator, so this string follows the machine's culture.
                                string vDate_Ch = tmp.Date.ToString("yyyy/MM/dd");
                                try
                                {
                                    // An empty voucher ID is turned into an exception. The catch
                                    // below wraps that exception, or any failure from AddID, in a
                                    // message about the voucher number, and the outer catch shows
                                    // it.
                                    VoucherID = objVOU100.AddID(vDate_Ch);

                                    if (string.IsNullOrEmpty(VoucherID))
                                    {
                                        throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("傳票編號發生錯誤" + ex.Message);
                                }

                                DataRow filRow = tbMaster.NewRow();
                                filRow["VoucherID"] = VoucherID;
                                // VoucherType and Status are fixed codes written on every voucher
                                // this wizard saves.
                                filRow["VoucherType"] = "3";
                                filRow["VouCount"] = 0;
                                filRow["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                // SysDate is parsed from the time label shown on the confirmation
                                // form, not read from the clock a second time.
                                filRow["SysDate"] = Convert.ToDateTime(frmviewer.lbSystime.Text);
                                filRow["Status"] = "1";
                                filRow["VoucherDate"] = tmp.Date;
                                filRow["Notes"] = tmp.Note;
                                // The master amount is the voucher's debit total in the entered
                                // currency, without the exchange rate applied.
                                filRow["Amount"] = tmp.Debit;
                                filRow["CurrName"] = tmp.currName;
                                filRow["ExcRate"] = tmp.currRate;
                                filRow["Source"] = "產生自智能傳票精靈";
                                // This second VouCount assignment replaces the 0 set above, so the
                                // master row keeps the document count.
                                filRow["VouCount"] = VouCount;
                                tbMaster.Rows.Add(filRow);

                                // The detail table is also an empty clone, renamed so that it is
                                // sent to RunAddData together with the master table.
                                var tbDetail = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                tbDetail.TableName = "VOU100Detail";
                                // SEQ numbers the detail rows from 1, in the order of tmp.Records:
                                // each document's debit lines, then its credit lines.
                                var seq = 1;
                                for (int i = 0; i < tmp.Records.Count; i++)
                                {
                                    DataRow dr1 = tbDetail.NewRow();
                                    dr1["VoucherID"] = VoucherID;
                                    dr1["SEQ"] = seq;
                                    dr1["ItemID"] = tmp.Records[i].ItemID;
                                    dr1["DepNo"] = tmp.Records[i].DepNo;
                                    // Local amounts are the entered amounts times the rate, while
                                    // the Curr columns keep the entered amounts. Example: a debit
                                    // of 1,000 at rate 0.5 stores DAmount 500 and CurrDAmount
                                    // 1,000.
                                    dr1["DAmount"] = tmp.Records[i].Debit * Convert.ToDecimal(filRow["ExcRate"]);
                                    dr1["CAmount"] = tmp.Records[i].Credit * Convert.ToDecimal(filRow["ExcRate"]);
                                    dr1["CurrDAmount"] = tmp.Records[i].Debit;
                                    dr1["CurrCAmount"] = tmp.Records[i].Credit;
                                    dr1["Notes"] = tmp.Records[i].Note;
                                    tbDetail.Rows.Add(dr1);
                                    seq++;

                                }
                                dsVouTemplate.Tables.Add(tbDetail);

                                //傳票細項資料寫入DB
                                if (objVOU100.RunAddData(dsVouTemplate))
                                {
                                    // After a successful save, Yes opens the voucher maintenance
                                    // form on the new voucher and No just ends the wizard. Both
                                    // set formcount to 0.
                                    if (IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?"
                                        + Environment.NewLine + "是：系統將會開啟此傳票單據，您可以檢視或修改資料。"
                                        + Environment.NewLine + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。"
                                        , "新增傳票成功"
                                        , IFMessageBoxButtons.YesNo
                                        , default(IFMessageBoxIcon)) == IFMessageBoxDialogResult.Yes)
                                    {
                                        formcount = 0;
                                        // These settings make the maintenance form open on the new
                                        // voucher: BegID is the new ID, EndID is blank, and the
                                        // date range is set wide.
                                        objVOU100.BegID = VoucherID;
                                        objVOU100.EndID = "";
                                        objVOU100.BegDate = "1911/01/01";
                                        objVOU100.EndDate = "9990/12/31";
                                        objVOU100.Type = "0";
                                        ToOpenForm("VOU100");
                                    }
                                    else
                                    {
                                        formcount = 0;
                                    }
                                }
                                else
                                {
                                    // A failed save keeps formcount at 6, so the loop shows the
                                    // confirmation form again with the same data.
                                    IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception while building or saving the voucher is shown as a
                                // message. formcount stays 6, so the confirmation form is shown
                                // again.
                                VoucherID = "";
                                IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                            }
                        }
                        else if (dr == DialogResult.Yes)
                        {
                            // Starts another source document on the same voucher: back to step 3,
                            // the document count goes up by one, and itemlist is cleared so the
                            // review shows only the new lines. tmp.Records keeps every earlier
                            // line.
                            formcount = 3;
                            VouCount += 1;
                            itemlist.Clear();
                        }
                        #endregion frmviewer
                        break;
                        }
                }
            }
        }
    }
}
