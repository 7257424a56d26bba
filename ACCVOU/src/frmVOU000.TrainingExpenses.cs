/*
 * Runs a modal wizard that collects training-expense details and payment lines into one accounting
 * voucher, then saves the voucher through objVOU100. The integer i is the step counter for a
 * while/switch loop: 1 is the intro, 2 the basic data, 3 one expense detail, 4 a review grid of
 * details, 5 the payment lines and 6 the final review and save. Setting i to 0 ends the loop. Each
 * step builds a new dialog, shows it modally and moves i forward, back or to 0 according to its
 * DialogResult. Records build up in vobject across steps, tSum carries the detail total into the
 * payment step, and the members VouCount, depno, strDecime, startprocess and listcount are shared
 * across the steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents.IFMessageBox;
using System.Linq;
using ACCDAL.BAS;
using System.Text;

namespace ACCVOU
{
    public partial class frmVOU000 : ACCBase.FormBase
    {
        #region 訓練費
        /// <summary>
        /// 訓練費
        /// </summary>
        private void trainingexpenses()
        {
            // i is the current wizard step; 1 stands for the intro dialog. The loop below runs
            // only while i is above 1, so every path that sets i to 0 ends the wizard.
            int i = 1;
            // VouCount counts the source documents gathered into this one voucher. Step 2 sets it
            // to 1, each "add another document" in step 6 adds one, and its final value is written
            // into the master row.
            VouCount = 0;//第幾張傳票
            // tSum is the running total of the detail debit amounts accepted in step 3. Step 5
            // displays it, hands it to the payment dialog as the amount to balance, and then sets
            // it back to zero.
            decimal tSum;
            tSum = 0;
            // strDecime is the number of decimal places, read from the SysDecime parameter. It
            // controls how RoundValue rounds detail amounts and how many zeros follow the point in
            // every "##,##0." format string built below. Convert.ToInt32 throws if the parameter
            // text is not an integer.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
            #region attribute
            // vobject holds everything that will be saved: the header data from step 2, the debit
            // records from step 3 and the payment records from step 5. Step 6 reads its Records,
            // Debit and Credit to build the review and the saved rows.
            Voucherelf.Voucher vobject = new Voucherelf.Voucher();
            Voucherelf.frmIntro frmIntro = new Voucherelf.frmIntro();
            // readOnlyRecords holds only the detail records of the current source document and is
            // the data source of the step-4 grid. It is cleared when step 6 starts another
            // document, while vobject keeps every record.
            List<Voucherelf.Record> readOnlyRecords = new List<Voucherelf.Record>();
            frmIntro.StepNote.Text = "您此次要登錄的為【訓練費】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            frmIntro.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine +
                "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine +
                "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            frmIntro.lbnoticesign.Text = "注意事項：";
            frmIntro.lbprocesssign.Text = "流程說明：";
            frmIntro.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine +
                "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine +
                "3、填寫訓練費的明細、金額、所屬的會計科目。" + Environment.NewLine +
                "4、選擇支付費用的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine +
                "5、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            frmIntro.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            frmIntro.btnStart.ForeColor = Color.White;
            frmIntro.btnCancel.BackColor = Color.White;
            frmIntro.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
            #endregion
            // Only Cancel aborts here. Any other result from the intro dialog moves on to step 2.
            if (frmIntro.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            else
            {
                i = i + 1;
            }
            // Each pass handles the step stored in i. If a step leaves i unchanged, for example
            // after a failed validation or an unhandled DialogResult, the loop shows that step
            // again with a new dialog and empty inputs.
            while (i > 1)
            {
                switch (i)
                {
                    case 2:
                        #region 單據基本資料
                        // A new dialog is created on every visit, so nothing typed in an earlier
                        // pass is carried over.
                        Voucherelf.frmBasic frmBasic = new Voucherelf.frmBasic();
                        // Entering the basic-data step always restarts the document count at the
                        // first document.
                        VouCount = 1;//第一張
                        frmBasic.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        frmBasic.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        frmBasic.btnNext.ForeColor = Color.White;
                        frmBasic.btnCancel.BackColor = Color.White;
                        frmBasic.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
                        // Cancel ends the wizard and OK stores the header data and moves to step
                        // 3. Any other result leaves i at 2, so the same step is shown again.
                        DialogResult frmBasicResult = frmBasic.ShowDialog();
                        if (frmBasicResult == DialogResult.Cancel)
                        {
                            i = 0;
                        }
                        else if (frmBasicResult == DialogResult.OK)
                        {
                            // Loads the currency data set; only its Currency table is used, to
                            // find the exchange rate of the default voucher currency.
                            DataSet curr = new ACCDAL.BAS.BAS180().CreateDataSet();

                            vobject.Note = frmBasic.note;
                            vobject.Date = frmBasic.date;
                            // The currency is always the VouCurrency system parameter and is never
                            // chosen in the wizard. The intro notice points users to the
                            // maintenance screen for other currencies.
                            vobject.currName = objUti.GetParValue("VouCurrency");

                            // A linear search compares CurrEnglishName with the parameter, and the
                            // first matching row's ExcRate is taken. If no row matches, currRate
                            // keeps the value vobject already had.
                            foreach (DataRow drowCurr in curr.Tables["Currency"].Rows)//找匯率
                            {
                                if (drowCurr["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    vobject.currRate = Convert.ToDecimal(drowCurr["ExcRate"]);
                                    break;
                                }
                            }
                            // depno is stamped on every detail record in step 3 and passed to the
                            // payment dialog in step 5, so all lines of the voucher share one
                            // department.
                            depno = frmBasic.depno;
                            i = i + 1;
                        }
                        #endregion
                        break;
                    case 3:
                        #region 訓練費明細
                        // dtvalue is the control-kind argument for GetControlLocation; in this
                        // step it is always "label", because every input is placed relative to a
                        // caption.
                        string dtvalue = "";
                        Voucherelf.frmDvalue frmDvalue = new Voucherelf.frmDvalue();
                        // The add button is hidden on the entry screen. Adding another detail is
                        // offered only from the step-4 review, which sends the user back here.
                        frmDvalue.btnAdd.Visible = false;
                        // startprocess is set true on every visit to this step and set false after
                        // the payment dialog closes. While it is true, each accepted amount is
                        // added to tSum.
                        startprocess = true;
                        bool allvalidation = false;
                        // detailName1 and detailColname1 are parallel lists: index k pairs a name
                        // suffix with its caption. The loop below therefore creates lbName,
                        // lbAmount and lbItemID with matching captions, and both lists must hold
                        // at least as many entries as the loop bound of 3.
                        List<string> detailName1 = new List<string>() { "Name", "Amount", "ItemID" };
                        List<string> detailColname1 = new List<string>() { "訓練費明細", "訓練費金額", "會計科目" };
                        frmDvalue.StepNote.Text = "接下來，請您依據此次訓練費的明細填寫以下資料。【訓練費明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫訓練項目、參加對象，或其它需註記的事項等。【訓練費金額】請輸入發票（憑證）的金額。";
                        List<int> controllocation1 = new List<int>();
                        frmDvalue.lblocation.Text = "訓練費明細";
                        frmDvalue.btnNext.TabIndex = 3;
                        frmDvalue.btnCancel.TabIndex = 4;
                        frmDvalue.btnAdd.TabIndex = 5;

                        // Captions are stacked downward from the lblocation marker. Each row sits
                        // one lblocation height plus 33 pixels below the last; with Top 40 and
                        // Height 24, the third caption (label = 2) lands at 40 + 48 + 66 = 154.
                        for (int label = 0; label < 3; label++)//款項名稱Label
                        {
                            Label lb1 = new Label();
                            lb1.AutoSize = true;
                            lb1.Name = "lb" + detailName1[label];
                            lb1.Text = detailColname1[label];
                            lb1.Top = frmDvalue.lblocation.Top + label * frmDvalue.lblocation.Height + label * 33;
                            lb1.Left = frmDvalue.lblocation.Left;
                            lb1.BackColor = Color.Transparent;
                            lb1.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb1.ForeColor = SystemColors.ControlText;
                            // The captions must be on ifRectangleChart1 before the input boxes are
                            // built, because GetControlLocation finds them there by name to place
                            // each box.
                            frmDvalue.ifRectangleChart1.Controls.Add(lb1);
                        }

                        TextBox txName = new TextBox();
                        controllocation1.Clear();
                        dtvalue = "label";
                        // The returned list is read by index: element 0 plus element 2 gives the
                        // horizontal anchor to the right of the caption, and element 1 gives the
                        // top. The -2 lifts the box slightly to line up with its caption.
                        controllocation1 = GetControlLocation(frmDvalue, "Name", dtvalue);
                        txName.Name = "txName";
                        txName.Text = "";
                        txName.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(136));
                        txName.Left = controllocation1[0] + controllocation1[2] + 68;//68是距離label的畫素
                        txName.Top = controllocation1[1] - 2;
                        txName.Size = new Size(535, 31);
                        txName.TabIndex = 0;

                        TextBox txAmount = new TextBox();
                        controllocation1.Clear();
                        dtvalue = "label";
                        controllocation1 = GetControlLocation(frmDvalue, "Amount", dtvalue);
                        txAmount.Name = "txAmount";
                        // The amount box starts at "0". The OK-path check rejects zero, so the
                        // user must type a positive value before the step can succeed.
                        txAmount.Text = "0";
                        txAmount.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(136));
                        // The account box and combo box below also take txName's left edge, so the
                        // three input rows line up in one column.
                        txAmount.Left = txName.Left;
                        txAmount.Top = controllocation1[1] - 2;
                        txAmount.Size = new Size(190, 31);
                        txAmount.TabIndex = 1;
                        txAmount.TextAlign = HorizontalAlignment.Right;
                        // The amount box uses frmDvalue's handlers for validating, text change and
                        // key press; what input they allow is decided by frmDvalue.
                        txAmount.Validating += frmDvalue.txItem1_Validating;
                        txAmount.TextChanged += frmDvalue.txAmount_TextChanged;
                        txAmount.KeyPress += frmDvalue.txAmount_KeyPress;

                        TextBox txItem = new TextBox();
                        controllocation1.Clear();
                        dtvalue = "label";
                        controllocation1 = GetControlLocation(frmDvalue, "ItemID", dtvalue);
                        // The name txItemID matters: the OK-path check finds the account box by
                        // this exact name, and the default account number is written into it
                        // further down.
                        txItem.Name = "txItemID";
                        txItem.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        txItem.Left = txAmount.Left;
                        txItem.Top = controllocation1[1] - 2;
                        txItem.Size = new Size(129, 31);
                        // Read-only, so the account cannot be typed here; any change has to come
                        // through the combo box click handler that frmDvalue supplies.
                        txItem.ReadOnly = true;
                        txItem.Validating += frmDvalue.txItem1_Validating;

                        ComboBox cbItem = new ComboBox();
                        cbItem.Name = "cboItemID";
                        controllocation1.Clear();
                        dtvalue = "label";
                        controllocation1 = GetControlLocation(frmDvalue, "ItemID", dtvalue);
                        cbItem.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        cbItem.FormattingEnabled = true;
                        // cbItem takes the same left edge and row top as txItem, so the two
                        // controls occupy the same spot on the account row.
                        cbItem.Left = txName.Left;
                        cbItem.Top = controllocation1[1] - 2;
                        cbItem.Size = new Size(147, 31);
                        cbItem.TabIndex = 2;
                        cbItem.Click += frmDvalue.cboItem_Click;

                        // lbItemName and lbsmallItemName (next) carry the same text at the same
                        // position, 6 pixels right of the combo box. The first has a fixed 188×24
                        // size, while the second sizes itself to its text.
                        Label lbItemname = new Label();
                        lbItemname.AutoSize = false;
                        lbItemname.Name = "lbItemName";
                        lbItemname.Text = "訓練費";
                        lbItemname.Top = cbItem.Top + 4;
                        lbItemname.Left = cbItem.Left + cbItem.Width + 6;//6為偏移的距離
                        lbItemname.BackColor = Color.Transparent;
                        lbItemname.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbItemname.ForeColor = SystemColors.ControlText;
                        lbItemname.Size = new System.Drawing.Size(188, 24);

                        Label lbSmallItemname = new Label();
                        lbSmallItemname.AutoSize = true;
                        lbSmallItemname.Name = "lbsmallItemName";
                        lbSmallItemname.Text = "訓練費";
                        lbSmallItemname.Top = cbItem.Top + 4;
                        lbSmallItemname.Left = cbItem.Left + cbItem.Width + 6;
                        lbSmallItemname.BackColor = Color.Transparent;
                        lbSmallItemname.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbSmallItemname.ForeColor = SystemColors.ControlText;

                        Label lbDollar = new Label();
                        lbDollar.AutoSize = true;
                        lbDollar.Name = "lbdollar";
                        lbDollar.Text = "元";
                        lbDollar.Top = txAmount.Top + 4;
                        // The 元 unit label sits 4 pixels right of the amount box, 4 pixels lower
                        // to align the text baselines.
                        lbDollar.Left = txAmount.Left + txAmount.Width + 4;
                        lbDollar.BackColor = Color.Transparent;
                        lbDollar.Size = new Size(30, 24);
                        lbDollar.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbDollar.ForeColor = SystemColors.ControlText;

                        Label lbNotice1 = new Label();
                        controllocation1.Clear();
                        dtvalue = "label";
                        controllocation1 = GetControlLocation(frmDvalue, "ItemID", dtvalue);
                        lbNotice1.AutoSize = true;
                        lbNotice1.Name = "Notice1";
                        lbNotice1.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他訓練費明細】。";
                        // The notice is placed 47 pixels below the bottom (top plus height) of the
                        // account caption, which puts it under the last input row.
                        lbNotice1.Top = controllocation1[1] + controllocation1[3] + 47;//47是移動的位置
                        lbNotice1.Left = controllocation1[0];
                        lbNotice1.BackColor = Color.Transparent;
                        lbNotice1.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbNotice1.ForeColor = Color.FromArgb(13, 157, 218);

                        // Add order matters. The OK path walks ifRectangleChart1.Controls in
                        // collection order, so the detail text is checked first, then the account,
                        // then the amount, and the first failure stops the walk.
                        frmDvalue.ifRectangleChart1.Controls.Add(txName);
                        frmDvalue.ifRectangleChart1.Controls.Add(txItem);
                        frmDvalue.ifRectangleChart1.Controls.Add(txAmount);
                        frmDvalue.ifRectangleChart1.Controls.Add(cbItem);
                        frmDvalue.ifRectangleChart1.Controls.Add(lbItemname);
                        frmDvalue.ifRectangleChart1.Controls.Add(lbDollar);
                        frmDvalue.ifRectangleChart1.Controls.Add(lbSmallItemname);
                        frmDvalue.ifRectangleChart1.Controls.Add(lbNotice1);
                        // Pre-fills the account box with a fixed account number chosen by
                        // AccStandard. Any other standard leaves the box empty, and the OK-path
                        // check then stops with the "please enter account" message.
                        switch (AccStandard)
                        {
                            case "GAAP":
                                txItem.Text = "6276";
                                break;
                            case "EAS":
                                txItem.Text = "6132";
                                break;
                            case "IFRS":
                                txItem.Text = "529802";
                                break;
                        }
                        DialogResult dbvalueResult = frmDvalue.ShowDialog();
                        // If nothing has been collected yet, Cancel exits at once. Once vobject
                        // holds records, the user must confirm, because leaving discards them;
                        // answering No sets i back to 3 and reopens a blank detail form.
                        if (dbvalueResult == DialogResult.Cancel)
                        {
                            if (vobject.Records.Count > 0)
                            {
                                if (IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Warning) == IFMessageBoxDialogResult.Yes)
                                {
                                    i = 0;
                                }
                                else
                                {
                                    i = 3;
                                }
                            }
                            else
                            {
                                i = 0;
                            }
                        }
                        else if (dbvalueResult == DialogResult.OK)//全部資料皆驗證後
                        {
                            // accitem_name, an and am receive the checked account, the detail text
                            // and the rounded amount. If a check stops the walk first, they keep
                            // their empty or zero starting values, which blocks the record below.
                            string accitem_name = "";
                            string an = "";
                            decimal am = 0;

                            Voucherelf.Record record = new Voucherelf.Record();
                            // Makes one pass over the chart's controls. Each check overwrites
                            // allvalidation and a failing check breaks out, so the flag ends up
                            // reflecting the last check reached.
                            foreach (Control frmdvaluecontrol in frmDvalue.ifRectangleChart1.Controls)
                            {
                                #region 確認科目
                                if (frmdvaluecontrol.Name == "txItemID")
                                {
                                    if (!string.IsNullOrEmpty(frmdvaluecontrol.Text))
                                    {
                                        // CheckExistItem returns text through accitem_name
                                        // whatever the outcome, and that text is written back into
                                        // the box. On failure the focus moves to the box and the
                                        // walk stops.
                                        if (!CheckExistItem(frmdvaluecontrol.Text, out accitem_name))
                                        {
                                            frmdvaluecontrol.Text = accitem_name;
                                            frmdvaluecontrol.Focus();
                                            allvalidation = false;
                                            break;
                                        }
                                        else
                                        {
                                            frmdvaluecontrol.Text = accitem_name;
                                            allvalidation = true;
                                        }
                                    }
                                    else
                                    {
                                        // An empty account box, such as one left by an
                                        // unrecognised AccStandard, stops the walk with a message.
                                        allvalidation = false;
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
                                        break;
                                    }
                                }

                                #endregion

                                #region 驗證金額不為null或0
                                if (frmdvaluecontrol.Name == "txAmount")
                                {
                                    // Empty text is rejected before any conversion, because
                                    // Convert.ToDecimal cannot parse an empty string.
                                    if (string.IsNullOrEmpty(frmdvaluecontrol.Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
                                        allvalidation = false;
                                        break;
                                    }
                                    else if (Convert.ToDecimal(frmdvaluecontrol.Text) > 0)
                                    {
                                        // The conversion expects numeric text, which the key-press
                                        // and validating handlers on txAmount are relied on to
                                        // ensure. The amount is rounded to strDecime places, and
                                        // that rounded value is used both for the record and for
                                        // tSum.
                                        am = objUti.RoundValue(Convert.ToDecimal(frmdvaluecontrol.Text), strDecime);
                                        allvalidation = true;
                                    }
                                    else
                                    {
                                        // Zero and negative amounts are rejected here, so the
                                        // default "0" never passes.
                                        IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
                                        allvalidation = false;
                                        break;
                                    }

                                }
                                #endregion

                                #region 明細不為Null
                                if (frmdvaluecontrol.Name == "txName")
                                {
                                    if (string.IsNullOrEmpty(frmdvaluecontrol.Text))
                                    {
                                        IFMessage.Show("訓練費明細不可空白!" + Environment.NewLine + "您可以填寫訓練項目、參加對象，或其它需註記的事項等。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
                                        allvalidation = false;
                                        break;
                                    }
                                    else
                                    {
                                        // The detail text is trimmed before use and becomes the
                                        // record note, which the review grid shows in its summary
                                        // column.
                                        an = frmdvaluecontrol.Text.Trim();
                                        allvalidation = true;
                                    }
                                }
                                #endregion
                            }
                            // A record is kept only when an account, a positive amount and a
                            // passing last check are all present. Otherwise i stays 3 and the loop
                            // shows a new, empty detail form, so the values just typed are not
                            // kept.
                            if (!string.IsNullOrEmpty(accitem_name) && am > 0 && allvalidation)
                            {
                                // Each detail becomes one debit record: the account from
                                // accitem_name, the department from step 2, the detail text as the
                                // note and the rounded amount as Debit. Credit keeps whatever
                                // default Record gives it.
                                record.Add(accitem_name, depno);
                                record.Note = an;
                                record.Debit = am;
                                // startprocess was set true at the top of this step, so the amount
                                // is added here. For example, details of 1,000 and 250 leave tSum
                                // at 1,250 for step 5.
                                if (startprocess)
                                {
                                    tSum = tSum + am;
                                }
                                else
                                {
                                    tSum = 0;
                                }
                                // The same record object goes into vobject, which feeds the final
                                // save, and into readOnlyRecords, which feeds the step-4 grid.
                                vobject.AddRecord(record);
                                readOnlyRecords.Add(record);
                                i = i + 1;
                            }
                        }
                        #endregion
                        break;
                    case 4:
                        #region 新增明細檢視
                        // Reuses the detail dialog class as a review screen: the add button is
                        // shown and relabelled, and a read-only grid takes the place of the input
                        // controls.
                        Voucherelf.frmDvalue frmReview = new Voucherelf.frmDvalue();
                        frmReview.btnAdd.Visible = true;
                        frmReview.btnAdd.Text = "新增其他訓練費明細";
                        frmReview.StepNote.Text = "已為您新增此訓練費的科目明細，您可以點選【新增其他訓練費明細】填寫其他訓練費明細的科目明細，若沒有其他訓練費明細，請點選【下一步】選擇支付方式。";
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("以下為訓練費明細清單(分錄摘要清單)：");
                        // lblocation gets a fixed position here, and the header label and the grid
                        // panel are both laid out from it.
                        frmReview.lblocation.Location = new Point(22, 39);
                        Label lbl = new Label();
                        lbl.AutoSize = true;
                        lbl.Left = frmReview.lblocation.Left;
                        lbl.Top = frmReview.lblocation.Top;
                        lbl.Text = sb.ToString();
                        lbl.BackColor = Color.Transparent;
                        frmReview.ifRectangleChart1.Controls.Add(lbl);
                        Panel panel = new Panel();
                        panel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                        panel.Left = lbl.Left;
                        panel.Top = lbl.Top + lbl.Height + 24;
                        panel.Name = "dgvPanel";
                        // The panel fills the chart area minus its offsets: width is the chart
                        // width less twice the left offset, and height is the chart height less
                        // twice the top offset. A 900×500 chart with Left 22 and Top 80 gives a
                        // panel of 856×340.
                        panel.Size = new Size(frmReview.ifRectangleChart1.Width - panel.Left * 2, frmReview.ifRectangleChart1.Height - panel.Top * 2);
                        frmReview.ifRectangleChart1.Controls.Add(panel);
                        // The grid columns bind to Record properties through DataPropertyName
                        // (note, Debit, ItemID, ItemChineseName). AutoGenerateColumns is switched
                        // off below, so only these columns appear.
                        DataGridViewTextBoxColumn dproduct = new DataGridViewTextBoxColumn();
                        dproduct.HeaderText = "摘要(訓練費明細/單號)";
                        dproduct.Name = "dproduct";
                        dproduct.ReadOnly = true;
                        dproduct.Width = 350;
                        dproduct.DataPropertyName = "note";
                        DataGridViewTextBoxColumn dAmount = new DataGridViewTextBoxColumn();
                        DataGridViewCellStyle daccitemstyle = new DataGridViewCellStyle();
                        daccitemstyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dAmount.DefaultCellStyle = daccitemstyle;
                        dAmount.HeaderText = "金額";
                        dAmount.Name = "dAmount";
                        dAmount.ReadOnly = true;
                        dAmount.Width = 200;
                        dAmount.DataPropertyName = "Debit";
                        // The amount format gets one zero after the point per decimal place. With
                        // strDecime 2 it becomes "##,##0.00", and 1250 is shown as 1,250.00.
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
                        DataGridViewCellStyle overallotherstyle = new DataGridViewCellStyle();
                        daccitemstyle.WrapMode = DataGridViewTriState.True;
                        // Column d has no header and uses Fill sizing, so it takes up whatever
                        // width the fixed-width columns leave over.
                        DataGridViewTextBoxColumn d = new DataGridViewTextBoxColumn();
                        d.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        d.HeaderText = "";
                        d.Name = "d";
                        d.ReadOnly = true;
                        DataGridView productdgv = new DataGridView();
                        DataGridViewCellStyle DGVHeadstyle = new DataGridViewCellStyle();
                        DataGridViewCellStyle overallotherstyle1 = new DataGridViewCellStyle();
                        DataGridViewCellStyle overallotherstyle2 = new DataGridViewCellStyle();
                        panel.Controls.Add(productdgv);

                        productdgv.Dock = DockStyle.Fill;
                        
                        productdgv.BackgroundColor = Color.White;
                        productdgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                        DGVHeadstyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        DGVHeadstyle.BackColor = Color.FromArgb(232, 246, 252);
                        DGVHeadstyle.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        DGVHeadstyle.ForeColor = SystemColors.WindowText;
                        DGVHeadstyle.SelectionBackColor = Color.FromArgb(228, 243, 255);
                        DGVHeadstyle.SelectionForeColor = SystemColors.ControlText;
                        DGVHeadstyle.WrapMode = DataGridViewTriState.True;
                        productdgv.ColumnHeadersDefaultCellStyle = DGVHeadstyle;
                        overallotherstyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        overallotherstyle1.BackColor = Color.White;
                        overallotherstyle1.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        overallotherstyle1.ForeColor = SystemColors.ControlText;
                        overallotherstyle1.SelectionBackColor = Color.FromArgb(213, 233, 243);
                        overallotherstyle1.SelectionForeColor = SystemColors.WindowText;
                        overallotherstyle1.WrapMode = DataGridViewTriState.False;
                        productdgv.DefaultCellStyle = overallotherstyle1;
                        overallotherstyle2.BackColor = Color.White;
                        overallotherstyle2.SelectionBackColor = Color.White;
                        overallotherstyle2.Padding = new Padding(0, 1, 0, 1);
                        productdgv.RowHeadersDefaultCellStyle = overallotherstyle2;
                        productdgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(241, 241, 241);
                        productdgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        productdgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        // Column display order is account, account name, summary, amount, then the
                        // filler column, whatever order the columns were created in.
                        productdgv.Columns.AddRange(new DataGridViewColumn[] { dItemID, dItemIDName, dproduct, dAmount, d });
                        productdgv.EnableHeadersVisualStyles = false;
                        productdgv.GridColor = Color.FromArgb(230, 230, 230);
                        productdgv.BackgroundColor = Color.White;
                        productdgv.ForeColor = SystemColors.ControlText;
                        productdgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                        productdgv.Name = "productdgv";
                        productdgv.RowHeadersVisible = false;
                        productdgv.RowTemplate.Height = 24;
                        productdgv.AutoGenerateColumns = false;
                        // Binding to readOnlyRecords means the grid shows only the details of the
                        // current source document, not those of earlier documents already in
                        // vobject.
                        productdgv.DataSource = readOnlyRecords;

                        DialogResult frmreviewcvalueResult = frmReview.ShowDialog();
                        // Cancel exits and OK (next) moves on to the payment step. Yes comes from
                        // the add button and goes back to step 3 for another detail.
                        if (frmreviewcvalueResult == DialogResult.Cancel)
                        {
                            i = 0;
                        }
                        else if (frmreviewcvalueResult == DialogResult.OK)
                        {
                            i = i + 1;
                        }
                        else if (frmreviewcvalueResult == DialogResult.Yes)
                        {
                            i = i - 1;
                        }
                        #endregion
                        break;
                    case 5:
                        #region 付款方式
                        // ctlname is the control-kind argument passed to GetControlLocation when
                        // each payment control is placed.
                        string ctlname = "";
                        Voucherelf.frmCvalue frmCvalue = new Voucherelf.frmCvalue();
                        // paytype and paytypename are parallel lists. Every payment control name
                        // is built from a paytype entry, which lets the later loops and the
                        // default-account switch find each control by name.
                        List<string> paytype = new List<string>() { "Cash", "Transfer", "Other" };
                        List<string> paytypename = new List<string>() { "現        金", "轉        帳", "其        他" };
                        // Next starts disabled. Enabling it is left to frmCvalue; its step note
                        // asks the user to run the trial balance first.
                        frmCvalue.btnNext.Enabled = false;
                        // DCtype and Depno are handed to frmCvalue, which builds its own
                        // recordlist from the payment controls; the payment lines use the
                        // department from step 2.
                        frmCvalue.DCtype = 1;
                        frmCvalue.lbPoint.Text = "現        金";
                        frmCvalue.Depno = depno;
                        frmCvalue.StepNote.Text = "請填寫此次支付訓練費的方式及金額，若有多個支付方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
                        List<int> controllocation2 = new List<int>();
                        frmCvalue.btnNext.TabIndex = 18;
                        frmCvalue.btnCancel.TabIndex = 19;


                        // The first loop stacks one caption per payment type from lbPoint, each
                        // one lbPoint height plus 21 pixels below the last. With lbPoint at Top 60
                        // and Height 27, the third caption lands at 60 + 54 + 42 = 156.
                        for (int index = 0; index < 3; index++)
                        {
                            #region Label 和TextBox
                            Label lbayname = new Label();
                            lbayname.AutoSize = false;
                            lbayname.BackColor = Color.Transparent;
                            lbayname.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbayname.ForeColor = SystemColors.ControlText;
                            lbayname.Left = frmCvalue.lbPoint.Left;
                            lbayname.Top = frmCvalue.lbPoint.Top + index * frmCvalue.lbPoint.Height + (index * 21);
                            lbayname.Name = "lbpayname" + paytype[index];
                            lbayname.Text = paytypename[index];
                            lbayname.Size = new Size(110, 27);
                            frmCvalue.ifRectangleChart1.Controls.Add(lbayname);
                        }
                        // Each later loop places its controls relative to controls made by an
                        // earlier loop, found by name through GetControlLocation. The loops must
                        // therefore run in this order: caption, amount, 元 label, account box and
                        // combo, name labels, 摘要 caption, note box.
                        for (int index = 0; index < 3; index++)
                        {
                            TextBox txPayAmount = new TextBox();
                            controllocation2.Clear();
                            ctlname = "label";
                            controllocation2 = GetControlLocation(frmCvalue, "lbpayname" + paytype[index], ctlname);
                            txPayAmount.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            // The amount box sits flush against the right edge of its caption,
                            // starts at "0", and uses frmCvalue's cash handlers for text change,
                            // validation and key press.
                            txPayAmount.Left = controllocation2[0] + controllocation2[2];
                            txPayAmount.Top = controllocation2[1] - 3;
                            txPayAmount.Name = "txAmount" + paytype[index];
                            txPayAmount.Size = new Size(130, 32);
                            txPayAmount.Text = "0";
                            // Tab order runs through the amounts (0–2), then the combos (6–8),
                            // then the notes (12–14), then Next (18) and Cancel (19).
                            txPayAmount.TabIndex = index;
                            txPayAmount.TextAlign = HorizontalAlignment.Right;
                            txPayAmount.TextChanged += frmCvalue.txCash_TextChanged;
                            txPayAmount.Validating += frmCvalue.txCash_Validating;
                            txPayAmount.KeyPress += frmCvalue.txAmount_KeyPress;
                            frmCvalue.ifRectangleChart1.Controls.Add(txPayAmount);
                        }
                        for (int index = 0; index < 3; index++)
                        {
                            Label lbcasheng = new Label();
                            lbcasheng.AutoSize = true;
                            controllocation2.Clear();
                            ctlname = "textbox";
                            controllocation2 = GetControlLocation(frmCvalue, "txAmount" + paytype[index], ctlname);
                            lbcasheng.BackColor = Color.Transparent;
                            lbcasheng.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbcasheng.ForeColor = SystemColors.ControlText;
                            lbcasheng.Left = controllocation2[0] + controllocation2[2] + 4;
                            lbcasheng.Top = controllocation2[1] + 3;
                            lbcasheng.Name = "lb" + paytype[index];
                            lbcasheng.Text = "元";
                            frmCvalue.ifRectangleChart1.Controls.Add(lbcasheng);
                        }
                        for (int index = 0; index < 3; index++)
                        {
                            // The read-only account box and the combo box from the next loop share
                            // one position, 5 pixels right of the 元 label. The box holds the
                            // default account set further down.
                            TextBox txitem = new TextBox();
                            controllocation2.Clear();
                            ctlname = "label";
                            controllocation2 = GetControlLocation(frmCvalue, "lb" + paytype[index], ctlname);
                            txitem.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            txitem.Left = controllocation2[0] + controllocation2[2] + 5;
                            txitem.Top = controllocation2[1] - 3;
                            txitem.Name = "txitem" + paytype[index];
                            txitem.Size = new Size(95, 32);
                            txitem.ReadOnly = true;
                            txitem.Validating += frmCvalue.txitem_Validating;
                            frmCvalue.ifRectangleChart1.Controls.Add(txitem);
                        }
                        for (int index = 0; index < 3; index++)
                        {
                            ComboBox cboitem = new ComboBox();
                            controllocation2.Clear();
                            ctlname = "label";
                            controllocation2 = GetControlLocation(frmCvalue, "lb" + paytype[index], ctlname);
                            cboitem.Font = new Font("微軟正黑體", 12.55F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            cboitem.ForeColor = SystemColors.ControlText;
                            cboitem.FormattingEnabled = true;
                            cboitem.Left = controllocation2[0] + controllocation2[2] + 5;
                            cboitem.Top = controllocation2[1] - 3;
                            cboitem.Name = "cbo" + paytype[index];
                            cboitem.TabIndex = 6 + index;
                            cboitem.Size = new Size(113, 32);
                            cboitem.Click += frmCvalue.cboItem_Click;
                            frmCvalue.ifRectangleChart1.Controls.Add(cboitem);
                        }
                        for (int index = 0; index < 3; index++)
                        {
                            Label lbitem = new Label();
                            controllocation2.Clear();
                            ctlname = "combobox";
                            controllocation2 = GetControlLocation(frmCvalue, "cbo" + paytype[index], ctlname);
                            lbitem.AutoSize = true;
                            lbitem.BackColor = Color.Transparent;
                            lbitem.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbitem.ForeColor = SystemColors.ControlText;
                            // lbname and lbsmallname (next loop) are placed at the same spot right
                            // of the combo box. lbname later receives the default account name
                            // looked up in dtAccitem.
                            lbitem.Left = controllocation2[0] + controllocation2[2] + 5;
                            lbitem.Top = controllocation2[1] + 3;
                            lbitem.Name = "lbname" + paytype[index];
                            lbitem.Size = new Size(103, 32);
                            frmCvalue.ifRectangleChart1.Controls.Add(lbitem);
                        }
                        for (int index = 0; index < 3; index++)
                        {
                            Label lbsmallItemname = new Label();
                            controllocation2.Clear();
                            ctlname = "combobox";
                            controllocation2 = GetControlLocation(frmCvalue, "cbo" + paytype[index], ctlname);
                            lbsmallItemname.AutoSize = true;
                            lbsmallItemname.BackColor = Color.Transparent;
                            lbsmallItemname.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbsmallItemname.ForeColor = SystemColors.ControlText;
                            lbsmallItemname.Left = controllocation2[0] + controllocation2[2] + 5;
                            lbsmallItemname.Top = controllocation2[1] + 3;
                            lbsmallItemname.Name = "lbsmallname" + paytype[index];
                            lbsmallItemname.Size = new Size(188, 32);
                            frmCvalue.ifRectangleChart1.Controls.Add(lbsmallItemname);
                        }

                        for (int index = 0; index < 3; index++)
                        {
                            Label lbnote = new Label();
                            lbnote.AutoSize = true;
                            controllocation2.Clear();
                            ctlname = "label";
                            controllocation2 = GetControlLocation(frmCvalue, "lbname" + paytype[index], ctlname);
                            lbnote.BackColor = Color.Transparent;
                            lbnote.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbnote.ForeColor = SystemColors.ControlText;
                            // The 摘要 caption is placed 110 pixels past the right edge of lbname.
                            // That edge is measured while lbname has no text yet, because the
                            // default names are filled in only after layout.
                            lbnote.Left = controllocation2[0] + controllocation2[2] + 110;
                            lbnote.Top = controllocation2[1];
                            lbnote.Name = "lbnote" + paytype[index];
                            lbnote.Text = "摘要";
                            frmCvalue.ifRectangleChart1.Controls.Add(lbnote);
                        }
                        for (int index = 0; index < 3; index++)
                        {
                            TextBox txnote = new TextBox();
                            controllocation2.Clear();
                            ctlname = "label";
                            controllocation2 = GetControlLocation(frmCvalue, "lbnote" + paytype[index], ctlname);
                            txnote.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            txnote.Left = controllocation2[0] + controllocation2[2] + 6;
                            txnote.Top = controllocation2[1] - 3;
                            txnote.Name = "txnote" + paytype[index];
                            txnote.TabIndex = 12 + index;
                            // The width is the form width minus the box's left edge, minus the
                            // box's width before resizing, minus 10 pixels. MaxLength limits each
                            // payment note to 50 characters.
                            txnote.Size = new Size(frmCvalue.Width - txnote.Left - txnote.Width - 10, 32);
                            txnote.MaxLength = 50;
                            frmCvalue.ifRectangleChart1.Controls.Add(txnote);
                        }
                        #endregion
                        #region 上方的Label
                        Label lb_Dtotal = new Label();
                        lb_Dtotal.AutoSize = true;
                        lb_Dtotal.BackColor = Color.Transparent;
                        lb_Dtotal.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lb_Dtotal.ForeColor = Color.Blue;
                        lb_Dtotal.Left = frmCvalue.lbPoint.Left + 20;
                        lb_Dtotal.Top = 20;
                        lb_Dtotal.Name = "lbDtotal";
                        // Shows the detail total with strDecime decimal places; with 2 places, a
                        // tSum of 1250 appears as 訓練費金額：1,250.00.
                        lb_Dtotal.Text = "訓練費金額：" + tSum.ToString("##,##0." + new string('0', strDecime));
                        frmCvalue.Buttonpanel.Controls.Add(lb_Dtotal);
                        // Amount is the total that the payment lines must reach. Amountname is the
                        // caption frmCvalue uses for the paid-so-far label, which starts at 0.
                        frmCvalue.Amount = tSum;//支出
                        Label lb_Ctotal = new Label();
                        lb_Ctotal.AutoSize = true;
                        lb_Ctotal.BackColor = Color.Transparent;
                        lb_Ctotal.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lb_Ctotal.ForeColor = Color.Red;
                        lb_Ctotal.Top = lb_Dtotal.Top;
                        lb_Ctotal.Left = lb_Dtotal.Left + lb_Dtotal.Width + 30;
                        lb_Ctotal.Name = "lbCtotal";
                        lb_Ctotal.Text = "已支付金額：0";
                        frmCvalue.Amountname = "已支付金額";//支出
                        frmCvalue.Buttonpanel.Controls.Add(lb_Ctotal);
                        #endregion

                        // Fills in default cash and transfer accounts and their names according to
                        // AccStandard: GAAP and EAS use the same numbers, IFRS uses others, and
                        // Other stays blank in every case. An unrecognised standard leaves all of
                        // them empty.
                        switch (AccStandard)
                        {
                            case "GAAP":
                                foreach (Control controlpay in frmCvalue.ifRectangleChart1.Controls)
                                {
                                    switch (controlpay.Name)
                                    {
                                        case "txitemCash":
                                            controlpay.Text = "1111";
                                            break;
                                        case "txitemTransfer":
                                            controlpay.Text = "1113";
                                            break;
                                        case "txitemOther":
                                            controlpay.Text = "";
                                            break;
                                        case "lbnameCash":
                                            // Takes the first row returned by dtAccitem.Select, so
                                            // dtAccitem must contain this ItemID; otherwise
                                            // indexing [0] throws. The same requirement applies to
                                            // every name lookup in this switch.
                                            controlpay.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            controlpay.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            controlpay.Text = "";
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                break;
                            case "EAS":
                                foreach (Control controlpay in frmCvalue.ifRectangleChart1.Controls)
                                {
                                    switch (controlpay.Name)
                                    {
                                        case "txitemCash":
                                            controlpay.Text = "1111";
                                            break;
                                        case "txitemTransfer":
                                            controlpay.Text = "1113";
                                            break;
                                        case "txitemOther":
                                            controlpay.Text = "";
                                            break;
                                        case "lbnameCash":
                                            controlpay.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            controlpay.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            controlpay.Text = "";
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                break;
                            case "IFRS":
                                foreach (Control controlpay in frmCvalue.ifRectangleChart1.Controls)
                                {
                                    switch (controlpay.Name)
                                    {
                                        case "txitemCash":
                                            controlpay.Text = "110101";
                                            break;
                                        case "txitemTransfer":
                                            controlpay.Text = "110102";
                                            break;
                                        case "txitemOther":
                                            controlpay.Text = "";
                                            break;
                                        case "lbnameCash":
                                            controlpay.Text = dtAccitem.Select("ItemID='110101'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            controlpay.Text = dtAccitem.Select("ItemID='110102'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            controlpay.Text = "";
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                break;
                        }
                        // Once the dialog closes, whatever its result, startprocess is switched
                        // off and tSum is zeroed.
                        DialogResult frmCvalueResult = frmCvalue.ShowDialog();
                        startprocess = false;
                        tSum = 0;//結束交易歸O
                        if (frmCvalueResult == DialogResult.Cancel)
                        {
                            i = 0;
                        }
                        else if (frmCvalueResult == DialogResult.OK)
                        {
                            // listcount is the number of payment records frmCvalue produced. They
                            // are appended to vobject after the debit records, in the order
                            // frmCvalue listed them.
                            listcount = frmCvalue.recordlist.Count;

                            for (int rc = 0; rc <= listcount - 1; rc++)
                            {
                                vobject.AddRecord(frmCvalue.recordlist[rc]);
                            }
                            i = i + 1;
                        }
                        else if (frmCvalueResult == DialogResult.Yes)//返回
                        {
                            // Yes means back to the step-4 detail review.
                            i = i - 1;
                        }
                        break;
                        #endregion
                    case 6:
                        #region 檢視
                        // The final review shows every record in vobject, including the details of
                        // earlier source documents and all payment lines.
                        Voucherelf.frmview frmview = new Voucherelf.frmview();
                        frmview.btnAdd.Text = "新增其他訓練費單據(原始憑證)";
                        frmview.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他訓練費單據(原始憑證)】。";

                        frmview.dgvVoucherView.AutoGenerateColumns = false;
                        frmview.dgvVoucherView.Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        frmview.dgvVoucherView.Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        // ToList binds the grid to a new list copy of the current records.
                        frmview.dgvVoucherView.DataSource = vobject.Records.ToList();
                        foreach (Control control in frmview.ifRectangleChart1.Controls)
                        {
                            Control cc = control as Control;
                            foreach (Control c in frmview.groupBox1.Controls)
                            {
                                // Each groupBox1 label whose name starts with "LB", in any letter
                                // case, is filled according to the rest of its name. For example,
                                // lbDate receives the voucher date as yyyy-MM-dd. A control name
                                // shorter than two characters would make Substring throw.
                                if (c.Name.Substring(0, 2).ToUpper() == "LB")
                                {
                                    switch (c.Name.Substring(2))
                                    {
                                        case "Date":
                                            c.Text = vobject.Date.ToString("yyyy-MM-dd");
                                            break;
                                        case "Note":
                                            c.Text = vobject.Note;
                                            break;
                                        case "Curr":
                                            c.Text = vobject.currName;
                                            break;
                                        case "Rate":
                                            c.Text = vobject.currRate.ToString();
                                            break;
                                        // This text is parsed back with Convert.ToDateTime when
                                        // the voucher is saved. DateTime.Now.ToString() uses the
                                        // current culture, which is also the culture used to parse
                                        // it.
                                        case "Systime":
                                            c.Text = DateTime.Now.ToString();
                                            break;
                                        case "SysUser":
                                            c.Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")";
                                            break;
                                        case "Voucount":
                                            c.Text = VouCount.ToString();
                                            break;
                                        case "DAmount":
                                            // Both totals come from vobject and are formatted with
                                            // strDecime decimal places, like the grid amount
                                            // columns.
                                            c.Text = vobject.Debit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        case "CAmount":
                                            c.Text = vobject.Credit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                        DialogResult frmviewResult = frmview.ShowDialog();
                        // Cancel exits, OK saves, and Yes starts another source document within
                        // the same voucher.
                        if (frmviewResult == DialogResult.Cancel)
                        {
                            i = 0;
                        }
                        else if (frmviewResult == DialogResult.OK)
                        {
                            string vid = "";
                            try
                            {
                                //帶入DataSet
                                DataSet dsVOU000 = new DataSet();
                                // Clone copies only the AccVoucher schema, not its rows. The
                                // tables are renamed VOU100Master and VOU100Detail and passed to
                                // RunAddData together in one DataSet.
                                DataTable dtVOU000 = new DataTable();
                                //Clone dataset methods
                                dtVOU000 = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                dtVOU000.TableName = "VOU100Master";
                                dsVOU000.Tables.Add(dtVOU000);

                                // The next voucher ID is requested for the voucher date written as
                                // yyyy/MM/dd.
                                string tempVoudate = vobject.Date.ToString("yyyy/MM/dd");
                                try
                                {
                                    // An empty ID is turned into an exception. Any failure here is
                                    // rethrown with a prefix and reported by the outer catch, so
                                    // no rows are saved.
                                    vid = objVOU100.AddID(tempVoudate);//找下一個VoucherID
                                    if (string.IsNullOrEmpty(vid))
                                    {
                                        throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("傳票編號發生錯誤" + ex.Message);
                                }

                                DataRow drVou = dtVOU000.NewRow();
                                // The master row carries the header from step 2, the currency and
                                // rate found in step 2, the current user, and the system time
                                // shown on the review.
                                drVou["VoucherID"] = vid.ToString();
                                drVou["VoucherType"] = "3";
                                // VouCount is first set to 0 and then overwritten further down
                                // with the number of source documents collected.
                                drVou["VouCount"] = 0;
                                drVou["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                drVou["SysDate"] = Convert.ToDateTime(frmview.lbSystime.Text);
                                drVou["Status"] = "1";
                                drVou["VoucherDate"] = vobject.Date;
                                drVou["Notes"] = vobject.Note;
                                // The master amount is the debit total of vobject.
                                drVou["Amount"] = vobject.Debit;
                                drVou["CurrName"] = vobject.currName;
                                drVou["ExcRate"] = vobject.currRate;
                                drVou["Source"] = "產生自智能傳票精靈";
                                //新增VouCount
                                drVou["VouCount"] = VouCount;
                                dtVOU000.Rows.Add(drVou);

                                DataTable drVouDetail = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                drVouDetail.TableName = "VOU100Detail";
                                // Detail lines are numbered SEQ 1, 2, 3… in the order the records
                                // were added: the details of every document first, then the
                                // payment records after each step 5.
                                int line = 1;
                                for (int i2 = 0; i2 < vobject.Records.Count; i2++)
                                {
                                    DataRow newdetail = drVouDetail.NewRow();
                                    newdetail["VoucherID"] = vid.ToString();
                                    newdetail["SEQ"] = line;
                                    newdetail["ItemID"] = vobject.Records[i2].ItemID;
                                    newdetail["DepNo"] = vobject.Records[i2].DepNo;
                                    // The local amounts are the record amounts times the exchange
                                    // rate, and the raw amounts go to CurrDAmount and CurrCAmount.
                                    // A Debit of 1,000 at ExcRate 30 gives DAmount 30,000 and
                                    // CurrDAmount 1,000.
                                    newdetail["DAmount"] = vobject.Records[i2].Debit * Convert.ToDecimal(drVou["ExcRate"]);
                                    newdetail["CAmount"] = vobject.Records[i2].Credit * Convert.ToDecimal(drVou["ExcRate"]);
                                    newdetail["CurrDAmount"] = vobject.Records[i2].Debit;
                                    newdetail["CurrCAmount"] = vobject.Records[i2].Credit;
                                    newdetail["Notes"] = vobject.Records[i2].Note;
                                    drVouDetail.Rows.Add(newdetail);
                                    line = line + 1;
                                }
                                dsVOU000.Tables.Add(drVouDetail);

                                // On success, either answer ends the wizard, and Yes also opens
                                // VOU100 for this voucher. On failure the message is shown, i
                                // stays 6 and the review is shown again.
                                if (objVOU100.RunAddData(dsVOU000))
                                {
                                    if (IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine +
                                        "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Information) == IFMessageBoxDialogResult.Yes)
                                    {
                                        i = 0;
                                        //開啟其他視窗

                                        objVOU100.BegID = vid;
                                        // The filter starts at the new voucher ID with no end ID
                                        // and a date range wide enough to include any voucher
                                        // date.
                                        objVOU100.EndID = "";
                                        objVOU100.BegDate = "1911/01/01";
                                        objVOU100.EndDate = "9990/12/31";
                                        objVOU100.Type = "0";//用來判斷與智能的ADD
                                        ToOpenForm("VOU100");
                                    }
                                    else
                                    {
                                        i = 0;
                                    }
                                }
                                else
                                {
                                    IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                }
                            }
                            catch (Exception mex)
                            {
                                // After any exception the message is shown and i stays 6, so the
                                // review appears again; saving once more requests a new voucher
                                // ID.
                                vid = "";
                                IFMessage.Show("產生傳票發生錯誤:" + mex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);

                            }
                        }
                        else if (frmviewResult == DialogResult.Yes)
                        {
                            // Going back to step 3 adds one to the document count and empties the
                            // step-4 grid list. vobject keeps every record so that all documents
                            // are saved together in one voucher.
                            i = 3;//會回到第三步
                            VouCount = VouCount + 1;
                            readOnlyRecords.Clear();
                        }


                        #endregion 檢視
                        break;
                    default:
                        break;
                }

            }//while
        }//訓練費
        #endregion 訓練費
    }
}
