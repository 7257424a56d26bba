/*
 * Runs the rental-income voucher wizard as a chain of modal dialogs, driven by a step counter a
 * inside a while loop. The steps are: intro, voucher header, one or more rental-income detail
 * lines, a list of those lines, the tax line, the ways the income was received, and a final review
 * that saves the voucher. Each step builds its input controls at runtime on a shared dialog form,
 * reads them back by control name after OK, and then raises, lowers or zeroes a according to the
 * dialog result. The Voucher object, recordlist, recordamount and startprocess carry data between
 * steps, while the frmVOU000 fields depno, VouCount, strDecime and listcount are written here for
 * later steps. Saving clones the template tables, asks objVOU100 for a new voucher ID, and passes
 * it the master row and one detail row per record.
 */
using com.jalroNex.IFComponents.IFMessageBox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ACCDAL;
using ACCDAL.BAS;
using ACCDAL.ProcessDAL;
using ACCBase;
using ACCVOU.Voucherelf;

namespace ACCVOU
{
    partial class frmVOU000
    {
        /// <summary>
        /// 租金收入單
        /// </summary>
        private void rentalincome()
        {
            #region 智慧傳票精靈流程

            //流程次數
            int a = 1;
            // VouCount counts the original documents entered into this voucher. Step 2 sets it to
            // 1, and each "add another document" from the review step adds one. The review labels
            // show the final value, and the value is written into the master row's VouCount
            // column. The counter a starts at 1 for the intro step.
            VouCount = 0;
            //流程金額
            decimal recordamount = 0;
            // SysDecime is the number of decimal places. It is passed to RoundValue for every
            // accepted amount and is also used to build the display format "##,##0." followed by
            // that many zeros. For example, 2 gives ##,##0.00, so 1234.5 shows as 1,234.50.
            // Convert.ToInt32 needs the parameter to hold an integer string.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
            // The voucher lives for the whole wizard and collects the header plus every Record
            // from the detail, tax and receipt steps. Records added before an "add another
            // document" loop therefore stay in it and are all saved together in step 7.
            Voucher voucher = new Voucher();

            //開始操作
            frmIntro fintro = new frmIntro();

            // recordlist holds only the rental-income detail records. It is the data source of the
            // grid in step 4. Step 7 clears it when the user adds another document, so the grid
            // then lists only that document's lines, while voucher.Records keeps everything.
            List<Record> recordlist = new List<Record>();

            #region 說明內容

            // The intro dialog only explains the flow. Amounts use the default currency and rate,
            // are rounded to the system decimals, and cannot be edited once a step is passed;
            // corrections mean cancelling or editing the saved voucher in the maintenance screen.
            fintro.StepNote.Text =
                "您此次要登錄的為【租金收入】單據，在登錄單據前，先向您說明操作的流程及注意事項：";

            fintro.lbnotice.Text =
                "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine +
                "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine +
                "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";

            fintro.lbnoticesign.Text = "注意事項：";

            fintro.lbprocesssign.Text = "流程說明：";

            fintro.lbprocess.Text =
                "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine +
                "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine +
                "3、填寫租金收入的明細、金額（未稅價）、所屬的會計科目。" + Environment.NewLine +
                "4、填寫此次租金收入的稅額、所屬的會計科目，以及其他需註記事項（備註）。 " + Environment.NewLine +
                "5、選擇收取收入的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine +
                "6、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";

            // The start button is blue with white text and the cancel button is the reverse. Every
            // later step repeats this pairing for its Next and Cancel buttons.
            fintro.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            fintro.btnStart.ForeColor = Color.White;

            fintro.btnCancel.BackColor = Color.White;
            fintro.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);

            // Cancelling the intro returns before any voucher data is set. Any other result falls
            // through to step 2.
            if (fintro.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            #endregion

            // This sets a to 2. The loop runs while a is above 1, so setting a to 0 in any step
            // ends the wizard, and a step that neither advances nor exits simply shows its dialog
            // again.
            a++;
            while (a > 1)
            {
                switch (a)
                {
                    #region 單據日期及所屬部門

                    // Step 2 collects the voucher date, department and note from frmBasic. Cancel
                    // ends the wizard; OK fills the voucher header and moves on to step 3.
                    case 2:

                        frmBasic fbasic = new frmBasic();

                        // VouCount is reset to 1 on every visit to this step, because this is the
                        // first original document of the voucher.
                        VouCount = 1;

                        #region 說明內容

                        fbasic.StepNote.Text = "首先，請您依據此次登錄的原始憑證資料（如：發票、收據等），選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";

                        fbasic.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        fbasic.btnNext.ForeColor = Color.White;

                        fbasic.btnCancel.BackColor = Color.White;
                        fbasic.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);

                        #endregion

                        // Only Cancel and OK are handled. Any other result leaves a at 2, and a
                        // new frmBasic is shown.
                        DialogResult result02 = fbasic.ShowDialog();

                        if (result02 == System.Windows.Forms.DialogResult.Cancel)
                        {
                            a = 0;
                        }
                        else if (result02 == System.Windows.Forms.DialogResult.OK)
                        {
                            //為了取得幣別名稱及匯率；預設為此系統預設名稱與匯率。
                            DataSet dscurr = new BAS180().CreateDataSet();

                            // The note and date read here become the master row's Notes and
                            // VoucherDate at save time, and they are shown on the review form.
                            voucher.Note = fbasic.note;
                            voucher.Date = fbasic.date;
                            // currName is the VouCurrency parameter. The loop below takes ExcRate
                            // from the first Currency row whose CurrEnglishName equals that
                            // parameter. If no row matches, currRate keeps whatever value the
                            // Voucher already had. Every detail row's local amounts are later
                            // multiplied by this rate.
                            voucher.currName = objUti.GetParValue("VouCurrency");
                            foreach (DataRow dr in dscurr.Tables["Currency"].Rows)
                            {
                                if (dr["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    voucher.currRate = Convert.ToDecimal(dr["ExcRate"]);
                                    break;
                                }
                            }

                            // depno is a frmVOU000 field, not a voucher property. Steps 3 and 5
                            // pass it to each Record they build, and step 6 hands it to the
                            // receipt form through Depno.
                            this.depno = fbasic.depno;

                            a++;
                        }

                        break;

                    #endregion 單據日期及所屬部門

                    #region 租金收入明細

                    // Step 3 builds one rental-income line: the summary text, the untaxed amount
                    // and the account. It validates them on OK, adds a credit Record to both
                    // voucher and recordlist, and moves to step 4. When validation fails, a stays
                    // 3 and a blank form appears again.
                    case 3:
                    {
                        string valuename = "";

                        frmDvalue fdvalue = new frmDvalue();
                        fdvalue.btnAdd.Visible = false;

                        // startprocess is set on every visit to this step, so amounts accepted
                        // here and in step 5 add into recordamount. Step 6 clears it after its
                        // dialog closes.
                        startprocess = true;

                        // gdrrecord records whether the last field checked passed. A failing check
                        // sets it to false and stops the scan.
                        bool gdrrecord = false;

                        // These names become the label names lbName, lbAmount and lbItemID.
                        // GetControlLocation finds the labels by those names, and lbtext supplies
                        // the captions in the same order, so the two lists must stay aligned.
                        List<string> lbname = new List<string>
                        {
                            "Name", "Amount", "ItemID"
                        };

                        List<string> lbtext = new List<string>
                        {
                           "租金收入明細",
                           "租金收入金額",
                           "會計科目"
                        };

                        #region 說明內容

                        fdvalue.StepNote.Text =
                            "接下來，請您依據此次租金收入的明細填寫以下資料。【租金收入明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫出租項目、收入期間，或其它需註記的事項等。【租金收入金額】請輸入發票（憑證）的未稅金額。";

                        #endregion

                        // location receives the position list returned by GetControlLocation. The
                        // code below uses entry 0 plus entry 2 as a control's right edge, entry 1
                        // as its top, and entry 3 as its height.
                        List<int> location = new List<int>();

                        fdvalue.lblocation.Text = "租金收入明細";

                        // The runtime inputs take tab stops 0 to 2 (name, amount, account combo),
                        // so the form's Next, Cancel and Add buttons are pushed to 3, 4 and 5 to
                        // come after them.
                        fdvalue.btnNext.TabIndex = 3;
                        fdvalue.btnCancel.TabIndex = 4;
                        fdvalue.btnAdd.TabIndex = 5;

                        //建立label
                        for (int i = 0; i < 3; i++)
                        {
                            Label lb = new Label();
                            lb.AutoSize = true;
                            lb.Name = "lb" + lbname[i];
                            lb.Text = lbtext[i];
                            // Labels are stacked under the designer label lblocation, one label
                            // height plus 33 pixels apart. For example, with a top of 50 and a
                            // height of 24, the rows sit at 50, 107 and 164.
                            lb.Top = fdvalue.lblocation.Top + (i * fdvalue.lblocation.Height) + (i * 33);
                            lb.Left = fdvalue.lblocation.Left;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;

                            // The labels are added to ifRectangleChart1 before any input is
                            // placed, because each input's position comes from looking up its
                            // label in that container.
                            fdvalue.ifRectangleChart1.Controls.Add(lb);
                        }

                        //租金收入明細
                        TextBox txName = new TextBox();

                        location.Clear();
                        valuename = "label";
                        // This finds lbName in fdvalue. The "label" kind tells GetControlLocation
                        // which type of control to search for.
                        location = GetControlLocation(fdvalue, lbname[0], valuename);

                        txName.Name = "txName";
                        txName.Text = "";
                        txName.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136))); ;
                        // The summary box starts 68 pixels to the right of the label's right edge.
                        // For example, a label at left 30 and width 120 puts the box at 218. The
                        // amount box, account box and account combo below reuse this left edge,
                        // which keeps them in one column.
                        txName.Left = location[0] + location[2] + 68;
                        txName.Top = location[1] - 2;
                        txName.Size = new System.Drawing.Size(535, 31);
                        txName.TabIndex = 0;

                        //租金收入金額
                        TextBox txamount = new TextBox();

                        location.Clear();
                        valuename = "label";
                        location = GetControlLocation(fdvalue, lbname[1], valuename);

                        txamount.Name = "txAmount";
                        // The amount starts as "0". On OK, an empty or non-positive value is
                        // rejected, so the user must type a real amount.
                        txamount.Text = "0";
                        txamount.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136))); ;
                        txamount.Left = txName.Left;
                        txamount.Top = location[1] - 2;
                        txamount.Size = new System.Drawing.Size(190, 31);
                        txamount.TabIndex = 1;
                        txamount.TextAlign = HorizontalAlignment.Right;
                        // These events go to the form's own handlers, so the form's input
                        // filtering and validation apply to this runtime box as well.
                        txamount.Validating += new CancelEventHandler(fdvalue.txItem1_Validating);
                        txamount.TextChanged += new EventHandler(fdvalue.txAmount_TextChanged);
                        txamount.KeyPress += new KeyPressEventHandler(fdvalue.txAmount_KeyPress);

                        //會計科目
                        TextBox txItemID = new TextBox();

                        location.Clear();
                        valuename = "label";
                        location = GetControlLocation(fdvalue, lbname[2], valuename);

                        txItemID.Name = "txItemID";
                        txItemID.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136))); ;
                        txItemID.Left = txamount.Left;
                        txItemID.Top = location[1] - 2;
                        txItemID.Size = new System.Drawing.Size(129, 31);
                        // The account box is read-only. It shows the default account set by the
                        // AccStandard switch below, and on OK its text is checked with
                        // CheckExistItem.
                        txItemID.ReadOnly = true;
                        txItemID.Validating += new CancelEventHandler(fdvalue.txItem1_Validating);

                        //comBobox
                        ComboBox cboItemID = new ComboBox();
                        cboItemID.Name = "cboItemID";

                        location.Clear();
                        valuename = "label";
                        location = GetControlLocation(fdvalue, lbname[2], valuename);

                        cboItemID.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136))); ;
                        cboItemID.FormattingEnabled = true;
                        // The combo has the same left as txItemID, because both equal txName.Left,
                        // and the same top, so it is drawn over the account box. Its clicks are
                        // handled by the form's cboItem_Click.
                        cboItemID.Left = txName.Left;
                        cboItemID.Top = location[1] - 2;
                        cboItemID.Size = new System.Drawing.Size(147, 31);
                        cboItemID.TabIndex = 2;
                        cboItemID.Click += new EventHandler(fdvalue.cboItem_Click);

                        //科目名稱
                        Label lbitemname = new Label();
                        // The fixed-size name label and the auto-size label below share one
                        // position and the same text.
                        lbitemname.AutoSize = false;
                        lbitemname.Name = "lbItemName";
                        lbitemname.Text = "租金收入";
                        lbitemname.Top = cboItemID.Top + 4;
                        lbitemname.Left = cboItemID.Left + cboItemID.Width + 6;
                        lbitemname.BackColor = Color.Transparent;
                        lbitemname.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbitemname.ForeColor = System.Drawing.SystemColors.ControlText;
                        lbitemname.Size = new System.Drawing.Size(188, 24);

                        //科目名稱(小)
                        Label lbsmallitemname = new Label();
                        lbsmallitemname.AutoSize = true;
                        lbsmallitemname.Name = "lbsmallItemName";
                        lbsmallitemname.Text = "租金收入";
                        lbsmallitemname.Top = cboItemID.Top + 4;
                        lbsmallitemname.Left = cboItemID.Left + cboItemID.Width + 6;
                        lbsmallitemname.BackColor = Color.Transparent;
                        lbsmallitemname.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbsmallitemname.ForeColor = System.Drawing.SystemColors.ControlText;

                        //新台幣
                        Label lbdollar = new Label();
                        lbdollar.AutoSize = true;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        lbdollar.Top = txamount.Top + 4;
                        lbdollar.Left = txamount.Left + txamount.Width + 4;
                        lbdollar.BackColor = Color.Transparent;
                        lbdollar.Size = new System.Drawing.Size(30, 24);
                        lbdollar.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = System.Drawing.SystemColors.ControlText;

                        //注意事項文字說明
                        Label lbwithouttax = new Label();
                        lbwithouttax.AutoSize = true;
                        lbwithouttax.Name = "lbwithouttax";
                        lbwithouttax.Text = "請輸入未稅價，稅額於後續步驟進行填寫。";
                        lbwithouttax.Top = lbdollar.Top + 1;
                        lbwithouttax.Left = lbdollar.Left + lbdollar.Width + 4;
                        lbwithouttax.BackColor = Color.Transparent;
                        lbwithouttax.Font = new Font("微軟正黑體", 12.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbwithouttax.ForeColor = Color.FromArgb(13, 157, 218);

                        Label lbnotice = new Label();

                        location.Clear();
                        valuename = "label";
                        location = GetControlLocation(fdvalue, lbname[2], valuename);

                        lbnotice.AutoSize = true;
                        lbnotice.Name = "Notice1";
                        lbnotice.Text = "※ 若租金收入金額需使用含稅價，請改至【傳票登錄維護作業】操作。";
                        // The first notice sits 47 pixels below the bottom of the account label,
                        // computed as its top plus its height. The second notice is placed 10
                        // pixels under the first.
                        lbnotice.Top = location[1] + location[3] + 47;
                        lbnotice.Left = location[0];
                        lbnotice.BackColor = Color.Transparent;
                        lbnotice.Font = new Font("微軟正黑體", 12.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbnotice.ForeColor = Color.FromArgb(13, 157, 218);

                        Label lbnotice2 = new Label();
                        lbnotice2.AutoSize = true;
                        lbnotice2.Name = "Notice2";
                        lbnotice2.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他租金收入明細】。";
                        lbnotice2.Top = lbnotice.Top + lbnotice.Height + 10;
                        lbnotice2.Left = lbnotice.Left;
                        lbnotice2.BackColor = Color.Transparent;
                        lbnotice2.Font = new Font("微軟正黑體", 12.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbnotice2.ForeColor = Color.FromArgb(13, 157, 218);

                        // The add order decides the order of the OK validation loop. txName is
                        // visited before txItemID and txAmount, so a blank summary is reported
                        // before the account or the amount.
                        fdvalue.ifRectangleChart1.Controls.Add(txName);
                        fdvalue.ifRectangleChart1.Controls.Add(txItemID);
                        fdvalue.ifRectangleChart1.Controls.Add(txamount);
                        fdvalue.ifRectangleChart1.Controls.Add(cboItemID);
                        fdvalue.ifRectangleChart1.Controls.Add(lbitemname);
                        fdvalue.ifRectangleChart1.Controls.Add(lbdollar);
                        fdvalue.ifRectangleChart1.Controls.Add(lbsmallitemname);
                        fdvalue.ifRectangleChart1.Controls.Add(lbnotice);
                        fdvalue.ifRectangleChart1.Controls.Add(lbnotice2);
                        fdvalue.ifRectangleChart1.Controls.Add(lbwithouttax);

                        //會計科目
                        switch (AccStandard)
                        {
                            // AccStandard chooses the default account code placed in the read-only
                            // box. Any other value leaves the box empty, and OK then stops at the
                            // "please enter an account" warning unless the form has filled the
                            // box.
                            case "GAAP":
                                txItemID.Text = "7482";
                                break;
                            case "EAS":
                                txItemID.Text = "7121";
                                break;
                            case "IFRS":
                                txItemID.Text = "499806";
                                break;
                        }

                        // Cancel and OK are handled below. Any other result leaves a at 3, and a
                        // new detail form is built.
                        DialogResult result03 = fdvalue.ShowDialog();
                        if (result03 == System.Windows.Forms.DialogResult.Cancel)
                        {
                            // When the voucher already has records, from an earlier pass through
                            // step 4 or an earlier document, the user is asked to confirm before
                            // the unsaved data is dropped.
                            if (voucher.Records.Count > 0)
                            {
                                if (com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.YesNo, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Question) == com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxDialogResult.No)
                                {
                                    // Answering No keeps a at 3, so the detail form is rebuilt
                                    // empty and the wizard continues.
                                    a = 3;
                                }
                                else
                                {
                                    a = 0;
                                }
                            }
                            else
                            {
                                a = 0;
                            }
                        }
                        else if (result03 == System.Windows.Forms.DialogResult.OK)
                        {
                            // itemid comes from CheckExistItem, cashamount from the rounded
                            // amount, and note from the trimmed summary. All three must be set for
                            // a record to be added.
                            string itemid = "", note = "";
                            decimal cashamount = 0;
                            Record record = new Record();
                            // The loop checks the named boxes in the order they were added and
                            // skips every other control. The first failure shows a message (except
                            // an unknown account, which only refocuses the box), sets gdrrecord to
                            // false and breaks. Nothing is added, a stays 3, and the form is
                            // rebuilt with blank inputs.
                            foreach (Control c in fdvalue.ifRectangleChart1.Controls)
                            {
                                if (c.Name == "txItemID")
                                {
                                    if (!string.IsNullOrEmpty(c.Text))
                                    {
                                        // CheckExistItem gives back an item ID through its out
                                        // parameter, which is written into the box whether the
                                        // check passes or fails. Only a true result lets the
                                        // account count as valid.
                                        if (!CheckExistItem(c.Text, out itemid))
                                        {
                                            c.Text = itemid;
                                            c.Focus();
                                            gdrrecord = false;
                                            break;
                                        }
                                        else
                                        {
                                            c.Text = itemid;
                                            gdrrecord = true;
                                        }
                                    }
                                    else
                                    {
                                        com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("請輸入科目", "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
                                        gdrrecord = false;
                                        break;
                                    }
                                }
                                // An amount that is empty, zero or negative stops validation with
                                // a warning. Convert.ToDecimal parses the text as typed.
                                if (c.Name == "txAmount")
                                {
                                    if (String.IsNullOrEmpty(c.Text))
                                    {
                                        com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("請輸入金額!", "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
                                        gdrrecord = false;
                                        break;
                                    }
                                    else
                                    {
                                        if (Convert.ToDecimal(c.Text) > 0)
                                        {
                                            // RoundValue rounds to strDecime places. For example,
                                            // with 2 places an entry of 1234.567 gives 1234.57,
                                            // using the half-up rounding that the intro describes.
                                            cashamount = objUti.RoundValue(Convert.ToDecimal(c.Text), strDecime);
                                            gdrrecord = true;
                                        }
                                        else
                                        {
                                            com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("金額不可為負或0!", "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
                                            gdrrecord = false;
                                            break;
                                        }
                                    }
                                }
                                // The summary must not be blank. Its trimmed text becomes the
                                // Record's Note, which is the line summary shown in the grid and
                                // saved in the detail row's Notes.
                                if (c.Name == "txName")
                                {
                                    if (String.IsNullOrEmpty(c.Text))
                                    {
                                        com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("租金收入明細不可空白!" + Environment.NewLine + "您可以填寫出租項目、收入期間，或其它需註記的事項等。", "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
                                        gdrrecord = false;
                                        break;
                                    }
                                    else
                                    {
                                        note = c.Text.Trim();
                                    }

                                    // This assignment sits outside the else branch. It is reached
                                    // only when the summary is non-empty, because the empty case
                                    // breaks first.
                                    gdrrecord = true;
                                }
                            }

                            // The loop can finish with gdrrecord true only if the last box checked
                            // passed. Checking itemid and cashamount again ensures the account and
                            // amount checks really succeeded before a record is built.
                            if (!string.IsNullOrEmpty(itemid) && cashamount > 0 && gdrrecord == true)
                            {
                                // Record.Add receives the checked item ID and the department
                                // chosen in step 2. The rental income is booked as a Credit.
                                record.Add(itemid, depno);
                                record.Note = note;
                                record.Credit = cashamount;

                                // recordamount totals the credits of the current document. For
                                // example, two detail lines of 10,000 and 5,000 plus tax of 750
                                // give 15,750, which step 6 shows as the amount to collect.
                                if (startprocess == true)
                                {
                                    recordamount += cashamount;
                                }
                                else
                                {
                                    recordamount = 0;
                                }

                                // The same Record object goes into voucher, which is saved, and
                                // into recordlist, which is the step 4 grid.
                                voucher.AddRecord(record);

                                recordlist.Add(record);

                                a++;
                            }
                        }

                        break;
                    }

                    #endregion 租金收入明細

                    #region 選擇要新增或是修改明細

                    // Step 4 lists the detail lines entered so far. Yes (the "add another line"
                    // button) goes back to step 3, OK goes on to tax, and Cancel ends the wizard.
                    case 4:
                        frmDvalue fdvalue1 = new frmDvalue();
                        fdvalue1.btnAdd.Visible = true;
                        fdvalue1.btnAdd.Text = "新增其他租金收入明細";
                        fdvalue1.StepNote.Text ="已為您新增此租金收入的科目明細，您可以點選【新增其他租金收入明細】填寫其他租金收入明細的科目明細，若沒有其他租金收入明細，請點選【下一步】填寫該發票(憑證)的稅額資料。";

                        StringBuilder rentalincomecontent = new StringBuilder();
                        rentalincomecontent.AppendLine("以下為租金收入明細清單(分錄摘要清單)：");

                        // lblocation is moved to a fixed point and used only as the anchor for the
                        // caption and grid placed below.
                        fdvalue1.lblocation.Location = new Point(22, 39);

                        Label lblDGV = new Label();
                        lblDGV.AutoSize = true;
                        lblDGV.Left = fdvalue1.lblocation.Left;
                        lblDGV.Top = fdvalue1.lblocation.Top;
                        lblDGV.Text = rentalincomecontent.ToString();
                        lblDGV.BackColor = Color.Transparent;
                        fdvalue1.ifRectangleChart1.Controls.Add(lblDGV);

                        Panel dgvpanel = new Panel();
                        dgvpanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        dgvpanel.Left = lblDGV.Left;
                        dgvpanel.Top = lblDGV.Top + lblDGV.Height + 24;
                        dgvpanel.Name = "dgvPanel";
                        // The panel fills the chart area minus a margin equal to its own left on
                        // both sides, and its own top at the bottom. For example, a chart 800 wide
                        // with a left of 22 gives a width of 756.
                        dgvpanel.Size = new Size(fdvalue1.ifRectangleChart1.Width - (dgvpanel.Left * 2), fdvalue1.ifRectangleChart1.Height - (dgvpanel.Top * 2));
                        fdvalue1.ifRectangleChart1.Controls.Add(dgvpanel);

                        DataGridViewTextBoxColumn dproduct = new DataGridViewTextBoxColumn();
                        dproduct.HeaderText = "摘要(租金收入明細/單號)";
                        dproduct.Name = "dproduct";
                        dproduct.ReadOnly = true;
                        dproduct.Width = 350;
                        // Each column is bound by DataPropertyName to a Record property (note,
                        // Credit, ItemID, ItemChineseName). AutoGenerateColumns is off, so only
                        // these columns appear.
                        dproduct.DataPropertyName = "note";

                        DataGridViewTextBoxColumn dcol = new DataGridViewTextBoxColumn();
                        DataGridViewCellStyle dcs = new DataGridViewCellStyle();
                        dcs.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dcol.DefaultCellStyle = dcs;
                        dcol.HeaderText = "金額";
                        dcol.Name = "dAmount";
                        dcol.ReadOnly = true;
                        dcol.Width = 200;
                        dcol.DataPropertyName = "Credit";
                        // The amount column uses the same strDecime-based format as the totals, so
                        // 15000 with 2 decimals shows as 15,000.00.
                        dcol.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);

                        DataGridViewTextBoxColumn dcol2 = new DataGridViewTextBoxColumn();
                        dcol2.HeaderText = "會計科目";
                        dcol2.Name = "dItemID";
                        dcol2.ReadOnly = true;
                        dcol2.Width = 120;
                        dcol2.DataPropertyName = "ItemID";

                        DataGridViewTextBoxColumn dcol3 = new DataGridViewTextBoxColumn();
                        dcol3.HeaderText = "科目名稱";
                        dcol3.Name = "dItemIDName";
                        dcol3.ReadOnly = true;
                        dcol3.Width = 280;
                        dcol3.DataPropertyName = "ItemChineseName";

                        // dcs is already the amount column's style object, so setting WrapMode
                        // here still applies to that column.
                        dcs.WrapMode = DataGridViewTriState.True;

                        // This unbound filler column stretches over the width that the fixed-width
                        // columns leave free.
                        DataGridViewTextBoxColumn dcoln = new DataGridViewTextBoxColumn();
                        dcoln.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        dcoln.HeaderText = "";
                        dcoln.Name = "d";
                        dcoln.ReadOnly = true;

                        //DataGridView
                        DataGridView productdgv = new DataGridView();
                        dgvpanel.Controls.Add(productdgv);

                        productdgv.Dock = DockStyle.Fill;
                        productdgv.BackgroundColor = System.Drawing.Color.White;
                        productdgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                        DataGridViewCellStyle columnHeaderStyle2 = new DataGridViewCellStyle();
                        columnHeaderStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                        columnHeaderStyle2.BackColor = System.Drawing.Color.FromArgb(232, 246, 252);
                        columnHeaderStyle2.Font = new System.Drawing.Font("微軟正黑體", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        columnHeaderStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
                        columnHeaderStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(228, 243, 255);
                        columnHeaderStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                        columnHeaderStyle2.WrapMode = DataGridViewTriState.True;
                        productdgv.ColumnHeadersDefaultCellStyle = columnHeaderStyle2;
                        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
                        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                        dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
                        dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
                        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(213, 233, 243);
                        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
                        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
                        productdgv.DefaultCellStyle = dataGridViewCellStyle2;
                        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
                        dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
                        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
                        dataGridViewCellStyle3.Padding = new Padding(0, 1, 0, 1);
                        productdgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
                        productdgv.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
                        productdgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        productdgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        // The display order is account, account name, summary, amount, then
                        // filler. This does not follow the creation order of the columns.
                        productdgv.Columns.AddRange(new DataGridViewColumn[] { dcol2, dcol3, dproduct, dcol, dcoln });
                        productdgv.EnableHeadersVisualStyles = false;
                        productdgv.GridColor = Color.FromArgb(230, 230, 230);
                        productdgv.BackgroundColor = Color.White;
                        productdgv.ForeColor = System.Drawing.SystemColors.ControlText;
                        productdgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                        productdgv.Name = "productdgv";
                        productdgv.RowHeadersVisible = false;
                        productdgv.RowTemplate.Height = 24;
                        productdgv.AutoGenerateColumns = false;
                        // The grid is built new on each visit and bound to recordlist, so it shows
                        // every line entered for the current document.
                        productdgv.DataSource = recordlist;

                        // Yes comes from the form's Add button. Any result not handled here leaves
                        // a at 4 and shows the list again.
                        DialogResult result04 = fdvalue1.ShowDialog();
                        if (result04 == System.Windows.Forms.DialogResult.Cancel)//取消
                        {
                            a = 0;
                        }
                        else if(result04 == System.Windows.Forms.DialogResult.OK) //下一步
                        {
                            a++;
                        }
                        else if(result04 == System.Windows.Forms.DialogResult.Yes) //新增其他租金收入明細
                        {
                            a--;
                        }
                        break;
                    #endregion 選擇要新增或是修改明細

                    #region 稅額

                    // Step 5 records the tax on the current document as one more credit line. A
                    // confirmed zero tax advances without adding a record.
                    case 5:
                    {
                        string spname = "";
                        frmDvalue fdvalue2 = new frmDvalue();
                        fdvalue2.btnAdd.Visible = false;

                        // gdrtax plays the same role as gdrrecord in step 3. It stays false unless
                        // a check passes, and only a true value lets the step advance.
                        bool gdrtax = false;

                        // As in step 3, these names become lbAmount, lbItemID and lbNote, which
                        // are the keys GetControlLocation uses to place the amount, account and
                        // note inputs.
                        List<string> lbname2 = new List<string>
                        {
                            "Amount", "ItemID", "Note"
                        };

                        List<string> lbtext2 = new List<string>
                        {
                            "稅額金額", "會計科目", "備註(摘要)"
                        };

                        #region 說明內容

                        fdvalue2.StepNote.Text = "請您依據原始憑證資料（如：發票、收據等）填寫此次租金收入的稅額，並確認所屬的會計科目。若此次租金收入為免稅或零稅，請於【稅額金額】填寫0即可。【備註(摘要)】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。";

                        #endregion

                        List<int> location2 = new List<int>();

                        fdvalue2.lblocation.Text = "稅額金額";
                        // Only the amount and the account combo get tab stops (0 and 1), so Next
                        // and Cancel follow at 2 and 3.
                        fdvalue2.btnNext.TabIndex = 2;
                        fdvalue2.btnCancel.TabIndex = 3;

                        //建立label
                        for (int i = 0; i < 3; i++)
                        {
                            Label lb = new Label();
                            lb.AutoSize = true;
                            lb.Name = "lb" + lbname2[i];
                            lb.Text = lbtext2[i];
                            lb.Top = fdvalue2.lblocation.Top + (i * fdvalue2.lblocation.Height) + (i * 33);
                            lb.Left = fdvalue2.lblocation.Left;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;

                            fdvalue2.ifRectangleChart1.Controls.Add(lb);
                        }

                        #region 稅額文字欄位
                        TextBox txamount = new TextBox();
                        txamount.Name = "txAmount";

                        //額外加入文字欄位
                        location2.Clear();
                        spname = "label";
                        location2 = GetControlLocation(fdvalue2, lbname2[0], spname);

                        txamount.Text = "0";
                        txamount.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136))); ;
                        // The tax amount box starts 68 pixels past the right edge of the amount
                        // label. The account box, note box and combo reuse this left edge.
                        txamount.Left = location2[0] + location2[2] + 68;
                        txamount.Top = location2[1] - 2;
                        txamount.Size = new System.Drawing.Size(150, 33);
                        txamount.TabIndex = 0;
                        txamount.TextAlign = HorizontalAlignment.Right;
                        txamount.TextChanged += new EventHandler(fdvalue2.txAmount_TextChanged);
                        txamount.Validating += new CancelEventHandler(fdvalue2.txItem1_Validating);
                        txamount.KeyPress += new KeyPressEventHandler(fdvalue2.txAmount_KeyPress);
                        

                        //科目代號
                        TextBox txItemID = new TextBox();
                        txItemID.Name = "txItemID";

                        location2.Clear();
                        spname = "label";
                        location2 = GetControlLocation(fdvalue2, lbname2[1], spname);

                        txItemID.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136))); ;
                        txItemID.Left = txamount.Left;
                        txItemID.Top = location2[1] - 2;
                        txItemID.Size = new System.Drawing.Size(129, 33);
                        // The account box is read-only and holds the default tax account chosen by
                        // the AccStandard switch below.
                        txItemID.ReadOnly = true;
                        txItemID.Validating += new CancelEventHandler(fdvalue2.txItem1_Validating);

                        TextBox txnote = new TextBox();

                        location2.Clear();
                        spname = "label";
                        location2 = GetControlLocation(fdvalue2, lbname2[2], spname);

                        txnote.Name = "txNote";
                        txnote.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136))); ;
                        txnote.Left = txItemID.Left;
                        txnote.Top = location2[1] - 2;
                        // The note is multi-line, 79 pixels tall. The hint label under it is
                        // placed 10 pixels below its bottom edge.
                        txnote.Multiline = true;
                        txnote.Size = new System.Drawing.Size(551, 79);
                        #endregion
                        
                        ComboBox cboItemID = new ComboBox();
                        cboItemID.Name = "cboItemID";

                        location2.Clear();
                        spname = "label";
                        location2 = GetControlLocation(fdvalue2, lbname2[1], spname);


                        cboItemID.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136))); ;
                        cboItemID.FormattingEnabled = true;
                        // The combo shares its left and top with txItemID, so it covers the
                        // account box, as in step 3.
                        cboItemID.Left = txamount.Left;
                        cboItemID.Top = location2[1] - 2;
                        cboItemID.Size = new System.Drawing.Size(150, 32);
                        cboItemID.TabIndex = 1;
                        cboItemID.Click += new EventHandler(fdvalue2.cboItem_Click);

                        //科目名稱
                        Label lbitemname = new Label();
                        lbitemname.AutoSize = false;
                        lbitemname.Name = "lbItemName";
                        lbitemname.Text = "銷項稅額";
                        lbitemname.Top = cboItemID.Top + 4;
                        lbitemname.Left = cboItemID.Left + cboItemID.Width + 6;
                        lbitemname.BackColor = Color.Transparent;
                        lbitemname.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbitemname.ForeColor = System.Drawing.SystemColors.ControlText;
                        lbitemname.Size = new System.Drawing.Size(188, 24);

                        //科目名稱(小)
                        Label lbsmallitemname = new Label();
                        lbsmallitemname.AutoSize = true;
                        lbsmallitemname.Name = "lbsmallItemName";
                        lbsmallitemname.Text = "銷項稅額";
                        lbsmallitemname.Top = cboItemID.Top + 4;
                        lbsmallitemname.Left = cboItemID.Left + cboItemID.Width + 6;
                        lbsmallitemname.BackColor = Color.Transparent;
                        lbsmallitemname.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbsmallitemname.ForeColor = System.Drawing.SystemColors.ControlText;

                        //新台幣
                        Label lbdollar = new Label();
                        lbdollar.AutoSize = true;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        lbdollar.Top = txamount.Top + 4;
                        lbdollar.Left = txamount.Left + txamount.Width + 4;
                        lbdollar.BackColor = Color.Transparent;
                        lbdollar.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = System.Drawing.SystemColors.ControlText;

                        //備註說明
                        Label lbnote = new Label();
                        lbnote.AutoSize = true;
                        lbnote.Name = "lbnote";
                        lbnote.Text = "※ 此為會計科目的摘要說明，字數限50字。";
                        lbnote.Top = txnote.Top + txnote.Height + 10;
                        lbnote.Left = txnote.Left;
                        lbnote.BackColor = Color.Transparent;
                        lbnote.Font = new Font("微軟正黑體", 12.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbnote.ForeColor = Color.FromArgb(13, 157, 218);

                        // txItemID is added before txAmount, so the OK loop checks the account
                        // first, while taxAmount still holds the form's own taxAmount value.
                        fdvalue2.ifRectangleChart1.Controls.Add(txItemID);
                        fdvalue2.ifRectangleChart1.Controls.Add(txamount);
                        fdvalue2.ifRectangleChart1.Controls.Add(cboItemID);
                        fdvalue2.ifRectangleChart1.Controls.Add(lbitemname);
                        fdvalue2.ifRectangleChart1.Controls.Add(lbdollar);
                        fdvalue2.ifRectangleChart1.Controls.Add(lbsmallitemname);
                        fdvalue2.ifRectangleChart1.Controls.Add(txnote);
                        fdvalue2.ifRectangleChart1.Controls.Add(lbnote);


                        switch (AccStandard)
                        {
                            // The default tax account depends on AccStandard. Any other standard
                            // leaves the box empty.
                            case "GAAP":
                                txItemID.Text = "2281";
                                break;
                            case "EAS":
                                txItemID.Text = "2204";
                                break;
                            case "IFRS":
                                txItemID.Text = "210806";
                                break;
                        }

                        // Cancel ends the wizard. OK validates; any other result leaves a at 5 and
                        // rebuilds the form.
                        DialogResult result05 = fdvalue2.ShowDialog();
                        if (result05 == System.Windows.Forms.DialogResult.Cancel)
                        {
                            a = 0;
                        }
                        else if (result05 == System.Windows.Forms.DialogResult.OK)
                        {
                            string itemid = "", note = "";
                            decimal taxAmount = 0;
                            // taxAmount starts from the form's taxAmount property. A positive
                            // value typed in the box later replaces it with the rounded input.
                            taxAmount = fdvalue2.taxAmount;
                            Record record = new Record();
                            foreach (Control c in fdvalue2.ifRectangleChart1.Controls)
                            {
                                if (c.Name == "txItemID")
                                {
                                    // The account is required only when taxAmount is above zero at
                                    // this point. With zero tax, no account is checked and itemid
                                    // stays empty.
                                    if (taxAmount > 0)
                                    {
                                        if (!string.IsNullOrEmpty(c.Text))
                                        {
                                            if (!CheckExistItem(c.Text, out itemid))
                                            {
                                                c.Text = itemid;
                                                c.Focus();
                                                gdrtax = false;
                                                break;
                                            }
                                            else
                                            {
                                                c.Text = itemid;
                                                gdrtax = true;
                                            }
                                        }
                                        else
                                        {
                                            com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("請輸入科目", "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK,
                                                com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
                                            gdrtax = false;
                                            break;
                                        }
                                    }
                                }
                                if (c.Name == "txAmount")
                                {
                                    if (String.IsNullOrEmpty(c.Text))
                                    {
                                        com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("請輸入金額!", "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
                                        gdrtax = false;
                                        break;
                                    }
                                    else
                                    {
                                        // A zero tax asks for confirmation. Yes accepts it and No
                                        // rejects it. Either way the loop breaks, so txNote is not
                                        // read, and since taxAmount is zero no tax record is made.
                                        if (Convert.ToDecimal(c.Text) == decimal.Zero)
                                        {
                                            com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxDialogResult result = com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("只有零稅或免稅，金額才可填0，請確認是否要繼續?", "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.YesNo,
                                                com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);

                                            if (result == com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxDialogResult.No)
                                            {
                                                gdrtax = false;
                                                break;
                                            }
                                            else
                                            {
                                                gdrtax = true;
                                                break;
                                            }
                                        }
                                        else if (Convert.ToDecimal(c.Text) > 0)
                                        {
                                            // The rounding works as in step 3. For example, 52.5
                                            // with 0 decimals gives 53.
                                            taxAmount = objUti.RoundValue(Convert.ToDecimal(c.Text), strDecime);
                                            
                                            gdrtax = true;
                                        }
                                        else
                                        {
                                            com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("金額不可為負!", "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
                                            gdrtax = false;
                                            break;
                                        }
                                    }
                                }
                                // The tax note is taken as typed, without trimming, and becomes
                                // the tax Record's Note.
                                if (c.Name == "txNote")
                                {
                                    note = c.Text;
                                }
                            }

                            // The step advances whenever validation passed. A record is added only
                            // for a positive tax with a known account.
                            if (taxAmount >= 0 && gdrtax == true)
                            {
                                if ((!string.IsNullOrEmpty(itemid) && taxAmount > 0))
                                 {
                                    record.Add(itemid, depno);
                                    record.Credit = taxAmount;
                                    record.Note = note;

                                    // With startprocess set by step 3, the tax adds into the total
                                    // that step 6 must collect.
                                    if (startprocess == true)
                                    {
                                        recordamount += taxAmount;
                                    }
                                    else
                                    {
                                        recordamount = 0;
                                    }

                                    voucher.AddRecord(record);
                                }

                                a++;
                            }
                        }

                        break;
                    }

                    #endregion 稅額

                    #region 收取現金

                    // Step 6 builds rows for up to four ways of receiving the income: cash,
                    // transfer, cheque and other. Each row has an amount, an account, an account
                    // name and a summary. The form's own recordlist becomes the balancing entries.
                    case 6:
                        string spname2 = "";
                        frmCvalue fcashvalue = new frmCvalue();

                        // The suffixes Cash, Transfer, Cheque and Other are appended to every
                        // control name in the rows below. The default-account switch matches those
                        // exact names.
                        List<string> lbcreditname = new List<string>
                        {
                            "Cash", "Transfer", "Cheque", "Other"
                        };

                        List<string> lbcreditnametext = new List<string>
                        {
                            "現        金", "轉        帳", "支        票", "其        他"
                        };

                        // Next starts disabled. The step note tells the user to run the balance
                        // check first, and any enabling of Next is left to frmCvalue.
                        fcashvalue.btnNext.Enabled = false;

                        // DCtype, the lbPoint caption and Depno are given to the form before its
                        // controls are built. Depno passes on the department from step 2.
                        fcashvalue.DCtype = 0;
                        fcashvalue.lbPoint.Text = "現        金";
                        fcashvalue.Depno = depno;

                        #region 說明內容

                        fcashvalue.StepNote.Text = "請填寫此次收取租金收入的方式及金額，若有多個收取方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";

                        #endregion

                        List<int> location3 = new List<int>();

                        fcashvalue.btnNext.TabIndex = 18;
                        fcashvalue.btnCancel.TabIndex = 19;

                        //建立label
                        for (int i = 0; i < 4; i++)
                        {
                            Label lb = new Label();
                            lb.AutoSize = false;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 12.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;
                            lb.Left = fcashvalue.lbPoint.Left;
                            // Rows are spaced one lbPoint height plus 21 pixels apart. For
                            // example, a top of 60 and a height of 27 put the rows at 60, 108, 156
                            // and 204.
                            lb.Top = (fcashvalue.lbPoint.Top + (i * fcashvalue.lbPoint.Height)) + (i * 21);
                            lb.Name = "lbpayname" + lbcreditname[i];
                            lb.Text = lbcreditnametext[i];
                            lb.Size = new System.Drawing.Size(110, 27);
                            fcashvalue.ifRectangleChart1.Controls.Add(lb);
                        }

                        // Each amount box is placed at the right edge of its lbpayname label,
                        // starts at "0", and gets tab index 0 to 3. Its events go to the form's
                        // cash handlers.
                        for (int i = 0; i < 4; i++)
                        {
                            TextBox tb = new TextBox();

                            location3.Clear();
                            spname2 = "label";
                            location3 = GetControlLocation(fcashvalue, "lbpayname" + lbcreditname[i], spname2);

                            tb.Font = new Font("微軟正黑體", 12.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            tb.Left = location3[0] + location3[2];
                            tb.Top = location3[1] - 3;
                            tb.Name = "txAmount" + lbcreditname[i];
                            tb.Size = new System.Drawing.Size(130, 32);
                            tb.Text = "0";
                            tb.TabIndex = i;
                            tb.TextAlign = HorizontalAlignment.Right;
                            tb.TextChanged += new EventHandler(fcashvalue.txCash_TextChanged);
                            tb.Validating += new CancelEventHandler(fcashvalue.txCash_Validating);
                            tb.KeyPress += new KeyPressEventHandler(fcashvalue.txAmount_KeyPress);

                            fcashvalue.ifRectangleChart1.Controls.Add(tb);
                        }

                        // The "元" unit labels are placed by looking up the amount text boxes,
                        // which is why "textbox" is the lookup kind here.
                        for (int i = 0; i < 4; i++)
                        {
                            Label lb = new Label();
                            lb.AutoSize = true;

                            location3.Clear();
                            spname2 = "textbox";
                            location3 = GetControlLocation(fcashvalue, "txAmount" + lbcreditname[i], spname2);

                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 12.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;
                            lb.Left = location3[0] + location3[2] + 4;
                            lb.Top = location3[1] + 3;
                            lb.Name = "lb" + lbcreditname[i];
                            lb.Text = "元";
                            fcashvalue.ifRectangleChart1.Controls.Add(lb);
                        }

                        // The read-only account boxes (txitem plus suffix) sit 5 pixels past the
                        // unit label. The form validates them with txitem_Validating.
                        for (int i = 0; i < 4; i++)
                        {
                            TextBox tb = new TextBox();

                            location3.Clear();
                            spname2 = "label";
                            location3 = GetControlLocation(fcashvalue, "lb" + lbcreditname[i], spname2);

                            tb.Font = new Font("微軟正黑體", 12.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            tb.Left = location3[0] + location3[2] + 5;
                            tb.Top = location3[1] - 3;
                            tb.Name = "txitem" + lbcreditname[i];
                            tb.Size = new System.Drawing.Size(95, 32);
                            tb.ReadOnly = true;

                            tb.Validating += new CancelEventHandler(fcashvalue.txitem_Validating);

                            fcashvalue.ifRectangleChart1.Controls.Add(tb);
                        }

                        // The account combos use the same position as the txitem boxes and cover
                        // them. They take tab indexes 6 to 9.
                        for (int i = 0; i < 4; i++)
                        {
                            ComboBox cb = new ComboBox();

                            location3.Clear();
                            spname2 = "label";
                            location3 = GetControlLocation(fcashvalue, "lb" + lbcreditname[i], spname2);

                            cb.Font = new Font("微軟正黑體", 12.55f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            cb.ForeColor = System.Drawing.SystemColors.ControlText;
                            cb.FormattingEnabled = true;
                            cb.Left = location3[0] + location3[2] + 5;
                            cb.Top = location3[1] - 3;
                            cb.Name = "cbo" + lbcreditname[i];
                            cb.TabIndex = 6 + i;
                            cb.Size = new System.Drawing.Size(113, 32);

                            cb.Click += new EventHandler(fcashvalue.cboItem_Click);
                            fcashvalue.ifRectangleChart1.Controls.Add(cb);
                        }

                        // lbname and lbsmallname labels are placed at the same spot after each
                        // combo. Only lbname gets text, from the default-account switch below.
                        for (int i = 0; i < 4; i++)
                        {
                            Label lb = new Label();

                            location3.Clear();
                            spname2 = "combobox";
                            location3 = GetControlLocation(fcashvalue, "cbo" + lbcreditname[i], spname2);

                            lb.AutoSize = true;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 12.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;
                            lb.Left = location3[0] + location3[2] + 5;
                            lb.Top = location3[1] + 3;
                            lb.Name = "lbname" + lbcreditname[i];
                            lb.Size = new System.Drawing.Size(103, 32);
                            fcashvalue.ifRectangleChart1.Controls.Add(lb);
                        }

                        for (int i = 0; i < 4; i++)
                        {
                            Label lb = new Label();

                            location3.Clear();
                            spname2 = "combobox";
                            location3 = GetControlLocation(fcashvalue, "cbo" + lbcreditname[i], spname2);

                            lb.AutoSize = true;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 12.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;
                            lb.Left = location3[0] + location3[2] + 5;
                            lb.Top = location3[1] + 3;
                            lb.Name = "lbsmallname" + lbcreditname[i];
                            lb.Size = new System.Drawing.Size(188, 32);
                            fcashvalue.ifRectangleChart1.Controls.Add(lb);
                        }

                        // The "摘要" (summary) caption sits 110 pixels past the right edge of the
                        // lbname label, so long account names can push it further right.
                        for (int i = 0; i < 4; i++)
                        {
                            Label lb = new Label();

                            location3.Clear();
                            spname2 = "label";
                            location3 = GetControlLocation(fcashvalue, "lbname" + lbcreditname[i], spname2);

                            lb.AutoSize = true;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 12.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;
                            lb.Left = location3[0] + location3[2] + 110;
                            lb.Top = location3[1];
                            lb.Name = "lbnote" + lbcreditname[i];
                            lb.Text = "摘要";
                            fcashvalue.ifRectangleChart1.Controls.Add(lb);
                        }

                        for (int i = 0; i < 4; i++)
                        {
                            TextBox tb = new TextBox();

                            location3.Clear();
                            spname2 = "label";
                            location3 = GetControlLocation(fcashvalue, "lbnote" + lbcreditname[i], spname2);

                            tb.Font = new Font("微軟正黑體", 12.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            tb.Left = location3[0] + location3[2] + 6;
                            tb.Top = location3[1] - 3;
                            tb.Name = "txnote" + lbcreditname[i];
                            tb.TabIndex = 12 + i;
            
                            // The width is taken while the box still has the default TextBox width
                            // of 100, so it is the form width minus the box's left minus 110. For
                            // example, a 1000-wide form with left 600 gives 290. Notes are limited
                            // to 50 characters and take tab indexes 12 to 15.
                            tb.Size = new System.Drawing.Size(fcashvalue.Width - tb.Left - tb.Width - 10, 32); ;
                            tb.MaxLength = 50;
                            fcashvalue.ifRectangleChart1.Controls.Add(tb);
                        }

                        //租金收入金額
                        Label lbDtotal = new Label();
                        lbDtotal.AutoSize = true;
                        lbDtotal.BackColor = Color.Transparent;
                        lbDtotal.Font = new Font("微軟正黑體", 13.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbDtotal.ForeColor = System.Drawing.Color.Blue;
                        lbDtotal.Left = fcashvalue.lbPoint.Left + 20;
                        lbDtotal.Top = 20;
                        lbDtotal.Name = "lbDtotal";
                        // This label shows the total to be collected (recordamount), formatted
                        // with the strDecime pattern, in the form's button panel.
                        lbDtotal.Text = "租金收入金額：" + recordamount.ToString("##,##0." + new string('0', strDecime));
                        fcashvalue.Buttonpanel.Controls.Add(lbDtotal);

                        // Amount passes the same total to the form, which shows what has been
                        // collected against it.
                        fcashvalue.Amount = recordamount;

                        //已收取金額
                        Label lbCtotal = new Label();
                        lbCtotal.AutoSize = true;
                        lbCtotal.BackColor = Color.Transparent;
                        lbCtotal.Font = new Font("微軟正黑體", 13.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbCtotal.ForeColor = System.Drawing.Color.Red;
                        lbCtotal.Top = lbDtotal.Top;
                        lbCtotal.Left = lbDtotal.Left + lbDtotal.Width + 30;
                        lbCtotal.Name = "lbCtotal";
                        lbCtotal.Text = "已收取金額：0";
                        // Amountname passes the caption of the collected-amount label. That label
                        // starts at "已收取金額：0" ("amount received: 0").
                        fcashvalue.Amountname = "已收取金額";
                        fcashvalue.Buttonpanel.Controls.Add(lbCtotal);
                        //預設會計科目
                        switch (AccStandard)
                        {
                            // Each standard fills the account boxes and name labels for cash,
                            // transfer and cheque. The Other row is left blank. Each name is the
                            // ItemChineseName of the first dtAccitem row with that ItemID.
                            case "GAAP":
                                {
                                    foreach (Control c in fcashvalue.ifRectangleChart1.Controls)
                                    {
                                        switch (c.Name)
                                        {
                                            case "txitemCash":
                                                c.Text = "1111";
                                                break;
                                            case "txitemTransfer":
                                                c.Text = "1113";
                                                break;
                                            case "txitemCheque":
                                                c.Text = "1131";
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
                                            case "lbnameCheque":
                                                c.Text = dtAccitem.Select("ItemID='1131'")[0]["ItemChineseName"].ToString();
                                                break;
                                            case "lbnameOther":
                                                c.Text = "";
                                                break;
                                        }

                                    }
                                    break;
                                }
                            // EAS uses the same cash and transfer codes as GAAP and a different
                            // cheque code.
                            case "EAS":
                                {
                                    foreach (Control c in fcashvalue.ifRectangleChart1.Controls)
                                    {
                                        switch (c.Name)
                                        {
                                            case "txitemCash":
                                                c.Text = "1111";
                                                break;
                                            case "txitemTransfer":
                                                c.Text = "1113";
                                                break;
                                            case "txitemCheque":
                                                c.Text = "1181";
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
                                            case "lbnameCheque":
                                                c.Text = dtAccitem.Select("ItemID='1181'")[0]["ItemChineseName"].ToString();
                                                break;
                                            case "lbnameOther":
                                                c.Text = "";
                                                break;
                                        }

                                    }
                                    break;
                                }
                            // IFRS uses six-digit codes for all three preset rows, and Other stays
                            // blank here too.
                            case "IFRS":
                                {
                                    foreach (Control c in fcashvalue.ifRectangleChart1.Controls)
                                    {
                                        switch (c.Name)
                                        {
                                            case "txitemCash":
                                                c.Text = "110101";
                                                break;
                                            case "txitemTransfer":
                                                c.Text = "110102";
                                                break;
                                            case "txitemCheque":
                                                c.Text = "110501";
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
                                            case "lbnameCheque":
                                                c.Text = dtAccitem.Select("ItemID='110501'")[0]["ItemChineseName"].ToString();
                                                break;
                                            case "lbnameOther":
                                                c.Text = "";
                                                break;
                                        }

                                    }
                                    break;
                                }
                        }


                        DialogResult result06 = fcashvalue.ShowDialog();

                        // Whatever the result, the flag and the total are cleared once this dialog
                        // closes. The next document's total then starts at zero when step 3 sets
                        // startprocess again.
                        startprocess = false;
                        recordamount = 0;

                        // Cancel ends the wizard. Yes goes back to the tax step, and OK moves to
                        // review.
                        if (result06 == System.Windows.Forms.DialogResult.Cancel)
                        {
                            a = 0;
                        }
                        else if (result06 == System.Windows.Forms.DialogResult.OK)
                        {
                            // On OK, every Record the form collected is appended to the voucher,
                            // in the form's order. listcount is a frmVOU000 field that keeps their
                            // count.
                            listcount = fcashvalue.recordlist.Count;

                            for (int i = 0; i <= listcount - 1; i++)
                            {
                                voucher.AddRecord(fcashvalue.recordlist[i]);
                            }

                            a++;
                        }
                        else if (result06 == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Yes steps back to step 5, which builds a fresh tax form.
                            a--;
                        }

                        break;

                    #endregion 收取現金

                    #region 檢視

                    // Step 7 shows the whole voucher for review. OK saves it, Yes starts another
                    // original document under the same voucher, and Cancel ends the wizard.
                    case 7:
                        frmview fview = new frmview();

                        fview.btnAdd.Text = "新增其他租金收入單據(原始憑證)";
                        fview.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他租金收入單據(原始憑證)】。";
                        // The grid uses the form's own designer columns. dCAmount and dDAmount get
                        // the strDecime display format, and the data is a copy of voucher.Records
                        // taken by ToList.
                        fview.dgvVoucherView.AutoGenerateColumns = false;
                        (fview.dgvVoucherView as DataGridView).Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        (fview.dgvVoucherView as DataGridView).Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        (fview.dgvVoucherView as DataGridView).DataSource = voucher.Records.ToList();
                        // Labels in groupBox1 whose names start with "lb" in any letter case are
                        // filled according to the rest of their name. Names that match no case
                        // keep their designer text.
                        foreach (Control c1 in fview.ifRectangleChart1.Controls)
                        {
                            foreach (Control lc in fview.groupBox1.Controls)
                            {
                                if (lc.Name.Substring(0, 2).ToUpper() == "LB")
                                {

                                    switch (lc.Name.Substring(2))
                                    {
                                        case "Date":
                                            lc.Text = voucher.Date.ToString("yyyy-MM-dd");
                                            break;
                                        case "Note":
                                            lc.Text = voucher.Note;
                                            break;
                                        case "Curr":
                                            lc.Text = voucher.currName;
                                            break;
                                        case "Rate":
                                            lc.Text = voucher.currRate.ToString();
                                            break;
                                        // The time is shown with the current culture's default
                                        // format. The save step parses this same label text back
                                        // into SysDate.
                                        case "Systime":
                                            lc.Text = DateTime.Now.ToString();
                                            break;
                                        case "SysUser":
                                            lc.Text = WinAppHelper.GetCurrentUserNo;
                                            break;
                                        case "SysName":
                                            lc.Text = WinAppHelper.CurrentUserName;
                                            break;
                                        // VouCount shows how many original documents this voucher
                                        // now covers.
                                        case "Voucount":
                                            lc.Text = VouCount.ToString();
                                            break;
                                        // The debit and credit totals come from the Voucher and
                                        // use the strDecime format, so the user can see whether
                                        // they balance before saving.
                                        case "DAmount":
                                            lc.Text = voucher.Debit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        case "CAmount":
                                            lc.Text = voucher.Credit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                    }
                                }
                            }
                        }

                        // Cancel ends the wizard without saving. Any result not handled leaves a
                        // at 7 and shows the review again.
                        DialogResult result07 = fview.ShowDialog();

                        if (result07 == System.Windows.Forms.DialogResult.Cancel)
                        {
                            a = 0;
                        }
                        else if (result07 == System.Windows.Forms.DialogResult.OK)
                        {
                            // ref_vid receives the new voucher number, which is written into the
                            // master row and into every detail row.
                            string ref_vid = "";

                            try
                            {
                                DataSet savedataSet = new DataSet();
                                DataTable saveDataTable = new DataTable();

                                // Cloning copies only the AccVoucher template's columns, not its
                                // rows. Renaming the table to VOU100Master gives the table name
                                // that RunAddData receives.
                                saveDataTable = dsVOUTemplate.Tables["AccVoucher"].Clone();

                                saveDataTable.TableName = "VOU100Master";

                                savedataSet.Tables.Add(saveDataTable);

                                // The voucher date in yyyy/MM/dd form is what AddID receives. In
                                // .NET the "/" in a custom format is the culture's date separator.
                                string vid = voucher.Date.ToString("yyyy/MM/dd");
                                try
                                {
                                    // An empty ID counts as a failure. Any exception from AddID is
                                    // rethrown with a "voucher number error" prefix and ends in
                                    // the outer catch, so nothing is saved.
                                    ref_vid = objVOU100.AddID(vid);

                                    if (string.IsNullOrEmpty(ref_vid))
                                    {
                                        throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                    }

                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("傳票編號發生錯誤" + ex.Message);
                                }

                                DataRow dr = saveDataTable.NewRow();

                                dr["VoucherID"] = ref_vid;
                                // VoucherType, Status and Source are fixed values for every
                                // voucher made by this wizard.
                                dr["VoucherType"] = "3";
                                dr["VouCount"] = 0;
                                dr["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                // SysDate is parsed from the review form's lbSystime text, so the
                                // stored time matches the time shown on the review form.
                                dr["SysDate"] = Convert.ToDateTime(fview.lbSystime.Text);
                                dr["Status"] = "1";
                                dr["VoucherDate"] = voucher.Date;
                                dr["Notes"] = voucher.Note;
                                // The master row's Amount is the voucher's total debit.
                                dr["Amount"] = voucher.Debit;
                                dr["CurrName"] = voucher.currName;
                                dr["ExcRate"] = voucher.currRate;
                                dr["Source"] = "產生自智能傳票精靈";
                                // VouCount is written twice, and this later assignment is the
                                // value that is kept.
                                dr["VouCount"] = VouCount;

                                saveDataTable.Rows.Add(dr);

                                DataTable saveDataTable2 = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                saveDataTable2.TableName = "VOU100Detail";
                                // SEQ numbers the detail rows from 1 in voucher.Records order:
                                // detail lines, then tax, then receipts, repeated for each extra
                                // document.
                                int value = 1;
                                for (int i = 0; i < voucher.Records.Count; i++)
                                {
                                    DataRow drd = saveDataTable2.NewRow();

                                    drd["VoucherID"] = ref_vid;
                                    drd["SEQ"] = value;
                                    drd["ItemID"] = voucher.Records[i].ItemID;
                                    drd["DepNo"] = voucher.Records[i].DepNo;
                                    // The local amounts are the currency amounts times the
                                    // header's ExcRate. For example, a credit of 1,000 at rate 1
                                    // gives CAmount 1,000, while at rate 30 CAmount is 30,000 and
                                    // CurrCAmount stays 1,000.
                                    drd["DAmount"] = voucher.Records[i].Debit * Convert.ToDecimal(dr["ExcRate"]);
                                    drd["CAmount"] = voucher.Records[i].Credit * Convert.ToDecimal(dr["ExcRate"]);
                                    drd["CurrDAmount"] = voucher.Records[i].Debit;
                                    drd["CurrCAmount"] = voucher.Records[i].Credit;
                                    drd["Notes"] = voucher.Records[i].Note;
                                    saveDataTable2.Rows.Add(drd);
                                    value++;
                                }

                                savedataSet.Tables.Add(saveDataTable2);

                                // RunAddData receives the master and detail tables together. A
                                // false result shows an error and leaves a at 7, so the review
                                // form appears again with the same data.
                                if (objVOU100.RunAddData(savedataSet))
                                {
                                    // Both answers end the wizard. Yes also opens the maintenance
                                    // form on the new voucher.
                                    if (com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine + "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.YesNo, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Information) == com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxDialogResult.No)
                                    {
                                        a = 0;
                                    }
                                    else
                                    {
                                        a = 0;
                                        // The filters select the new voucher ID, with no end ID, a
                                        // very wide date range and Type "0", before ToOpenForm
                                        // opens VOU100.
                                        objVOU100.BegID = ref_vid;
                                        objVOU100.EndID = "";
                                        objVOU100.BegDate = "1911/01/01";
                                        objVOU100.EndDate = "9990/12/31";
                                        objVOU100.Type = "0";
                                        ToOpenForm("VOU100");
                                    }
                                }
                                else
                                {
                                    com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("傳票資料產生失敗!!", "Error", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception in the save block shows its message and leaves a
                                // at 7, so the review form is shown again and saving can be
                                // retried.
                                ref_vid = "";
                                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Error);
                            }
                        }
                        else if (result07 == System.Windows.Forms.DialogResult.Yes)
                        {
                            // "Add another document" returns to step 3 while keeping the header
                            // and all records. VouCount goes up by one, and recordlist is cleared
                            // so step 4 lists only the new document's lines.
                            a = 3;
                            VouCount++;
                            recordlist.Clear();
                        }
                        break;

                        #endregion
                }
            }

            #endregion 智慧傳票精靈流程
        }
    }
}
