/*
 * Runs the repair-fee voucher wizard as part of the frmVOU000 form. repairfee first shows an intro
 * dialog, then loops on the step counter int1: 2 is basic data, 3 is one repair-fee detail line, 4
 * is the detail list, 5 is input tax, 6 is payment and 7 is review and save. Each step builds its
 * dialog's controls at runtime, shows it modally, and after ShowDialog reads the controls back by
 * their Name. Setting int1 to 0 ends the loop, OK usually moves forward, and a Yes result moves
 * back or restarts at step 3 for another source document. Lines collect in the Voucher object vou,
 * while decAmount and the startprocess flag carry the debit total into the payment step. Step 7
 * turns vou into master and detail tables, gets a voucher number and saves through objVOU100.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.NetworkInformation;
using ACCBase;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCDAL;
using ACCDAL.BAS;
using ACCPub;
using ACCVOU.Voucherelf;
using ACCBLL;
using System.IO.Compression;
using System.Collections.Concurrent;


namespace ACCVOU
{
    public partial class frmVOU000 : FormBase
    {
        #region 維修費用

        /// <summary>
        /// Wizard entry point. It returns at once if the intro is cancelled; otherwise it stays in
        /// the step loop until some step sets int1 to 0 (cancel, or after a save). Nothing is saved
        /// unless step 7 succeeds.
        /// </summary>
        private void repairfee()
        {
            // Step counter for the state machine below: 1 is the intro, 2 through 7 are the wizard
            // steps and 0 means leave the loop. No step ever sets it back to 1.
            int int1 = 1;

            // VouCount is a shared field that counts the source documents entered into this
            // voucher. Step 2 sets it to 1, each restart from step 7 adds one, and it is shown on
            // the review screen and stored in the master row.
            VouCount = 0;

            // Running total of the debit amounts (detail lines plus tax) that the payment step
            // shows as the amount to pay. It only grows while startprocess is true.
            decimal decAmount = 0;
            // strDecime is the number of decimal places used for rounding and for every
            // "##,##0.000" style display format built below. Convert.ToInt32 throws if the
            // SysDecime parameter is not numeric.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));

            // Collects every record of the voucher being built, across all source documents, until
            // it is saved at step 7.
            Voucherelf.Voucher vou = new Voucherelf.Voucher();
            frmIntro frmIntro = new Voucherelf.frmIntro();
            // Intro dialog texts: a step-by-step outline of the wizard and notes on currency,
            // rounding and how to correct entries.
            frmIntro.StepNote.Text = "您此次要登錄的為【修繕費】單據，在登錄單據前，先向您說明操作的流程及注意事項：";

            frmIntro.lbprocesssign.Text = "流程說明：";
            frmIntro.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine +
                                    "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine +
                                    "3、填寫修繕費的明細、金額（未稅價）、所屬的會計科目。" + Environment.NewLine +
                                    "4、填寫此次修繕費的稅額、所屬的會計科目，以及其他需註記事項（備註）。 " + Environment.NewLine +
                                    "5、選擇支付費用的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine +
                                    "6、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";

            frmIntro.lbnoticesign.Text = "注意事項：";
            frmIntro.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine +
                                    "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine +
                                    "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";

            // The same colour pair is applied to every Next/Start and Cancel button in the wizard:
            // the primary button gets a coloured background and white text, and the cancel button
            // the reverse.
            frmIntro.btnStart.BackColor = System.Drawing.Color.FromArgb(13, 158, 213);

            frmIntro.btnStart.ForeColor = System.Drawing.Color.White;

            frmIntro.btnCancel.BackColor = System.Drawing.Color.White;

            frmIntro.btnCancel.ForeColor = System.Drawing.Color.FromArgb(13, 158, 213);

            // Cancelling the intro leaves the method before any state is built. Any other result
            // moves the counter to step 2.
            if (frmIntro.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            else
            {
                int1 += 1;
            }
            // Holds only the detail lines of the current source document. It is the DataSource of
            // the step 4 list and is cleared when step 7 starts another document, while vou keeps
            // all records.
            List<Voucherelf.Record> DGSRecord = new List<Voucherelf.Record>();
            // Every branch either changes int1 or leaves it as it is. Leaving it unchanged, for
            // example after a failed validation, re-runs the same step with a freshly built
            // dialog, so earlier input on that screen is lost.
            while (int1 > 1)
            {

                // Step 2: voucher date, department and note.
                if (int1 == 2)
                {
                    //單據資料

                    Voucherelf.frmBasic frmBasic = new Voucherelf.frmBasic();
                    // Resets the document count to one each time step 2 runs.
                    VouCount = 1;
                    frmBasic.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                    frmBasic.btnNext.BackColor = System.Drawing.Color.FromArgb(13, 158, 213);
                    frmBasic.btnNext.ForeColor = System.Drawing.Color.White;
                    frmBasic.btnCancel.BackColor = System.Drawing.Color.White;
                    frmBasic.btnCancel.ForeColor = System.Drawing.Color.FromArgb(13, 158, 213);
                    DialogResult result;
                    result = frmBasic.ShowDialog();

                    // Cancel ends the wizard. OK stores the header data and advances. Any other
                    // result keeps int1 at 2, so the dialog is shown again.
                    if (result == DialogResult.Cancel)
                    {
                        int1 = 0;
                    }
                    else if (result == DialogResult.OK)
                    {
                        //載入系統幣別匯率資料
                        DataSet dsorg;
                        // Loads the currency table so the voucher can take the exchange rate of
                        // the system's default voucher currency.
                        BAS180 objbas = new BAS180();
                        dsorg = objbas.CreateDataSet();

                        vou.Note = frmBasic.note;
                        vou.Date = frmBasic.date;
                        // The currency name comes from the VouCurrency system parameter. The
                        // matching row's ExcRate becomes vou.currRate; if no row matches, currRate
                        // is left as it was.
                        vou.currName = objUti.GetParValue("VouCurrency");
                        // Linear search over the Currency rows with a string compare on
                        // CurrEnglishName. The first match wins and ends the loop.
                        foreach (DataRow row in dsorg.Tables["Currency"].Rows)
                        {
                            if (row["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                            {
                                vou.currRate = Convert.ToDecimal(row["ExcRate"]);
                                break;
                            }
                        }
                        // depno is a shared field. Every record added in steps 3 and 5 is tagged
                        // with this department, and step 6 gets it through frmCvalue.Depno.
                        depno = frmBasic.depno;

                        // Moves on to step 3.
                        int1 += 1;

                    }

                }
                else if (int1 == 3)
                {
                    //填寫修繕費明細
                    string strTemp = "";
                    Voucherelf.frmDvalue frmDvalue = new Voucherelf.frmDvalue();

                    frmDvalue.btnAdd.Visible = false;
                    // Turns on accumulation into decAmount for this and the following detail
                    // lines. Step 6 clears it after its dialog closes.
                    startprocess = true;
                    // Validation result for the OK branch below. It keeps the value set by the
                    // last control checked, so a failed check has to break out of the loop to keep
                    // it false.
                    bool boolcheck = false;

                    // Tag and teststr are parallel lists: Tag gives the label name suffixes
                    // (lbName, lbAmount, lbItemID) that GetControlLocation later looks up, and
                    // teststr gives the captions shown.
                    List<string> Tag = new List<string> { "Name", "Amount", "ItemID" };
                    List<string> teststr = new List<string> { "修繕費明細", "修繕費金額", "會計科目" };
                    frmDvalue.StepNote.Text = "接下來，請您依據此次修繕費的明細填寫以下資料。【修繕費明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫修繕項目（如：電腦維修、冷氣保養等）、發票/收據資訊，或其它需註記的事項等。【修繕費金額】請輸入發票（憑證）的未稅金額。";
                    List<int> resultlocation;
                    resultlocation = new List<int>();

                    frmDvalue.lblocation.Text = "修繕費明細";

                    frmDvalue.btnNext.TabIndex = 3;
                    frmDvalue.btnCancel.TabIndex = 4;
                    frmDvalue.btnAdd.TabIndex = 5;

                    // Builds three stacked caption labels inside ifRectangleChart1, starting at
                    // the designer label lblocation.
                    for (int i = 0; i < 3; i++)
                    {
                        Label lb = new Label();
                        lb.AutoSize = true;
                        lb.Name = "lb" + Tag[i];
                        lb.Text = teststr[i];
                        // Each label sits one lblocation height plus 33 pixels below the previous
                        // one. For example, with lblocation at Top 40 and Height 24, the labels
                        // land at 40, 97 and 154.
                        lb.Top = frmDvalue.lblocation.Top + i * frmDvalue.lblocation.Height + i * 33;
                        lb.Left = frmDvalue.lblocation.Left;
                        lb.BackColor = (Color.FromArgb(0, 255, 255, 255));
                        lb.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lb.ForeColor = SystemColors.ControlText;
                        frmDvalue.ifRectangleChart1.Controls.Add(lb);
                    }
                    TextBox txName = new TextBox();
                    resultlocation.Clear();
                    strTemp = "label";
                    // Looks up the position of the label named lbName. Elements 0 and 2 are added
                    // to place the text box to the right of the label, and element 1 gives its
                    // vertical position.
                    resultlocation = GetControlLocation(frmDvalue, "Name", strTemp);
                    txName.Name = "txName";
                    txName.Text = "";
                    txName.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    // Places the entry box 68 pixels to the right of the label's right edge and 2
                    // pixels above the label's top, so the text lines up with the caption.
                    txName.Left = resultlocation[0] + resultlocation[2] + 68;
                    txName.Top = resultlocation[1] - 2;
                    txName.Size = new System.Drawing.Size(535, 31);
                    // Tab order is description (0), amount (1), account combo (2), then Next,
                    // Cancel and Add (3 to 5).
                    txName.TabIndex = 0;

                    TextBox txAmount = new TextBox();
                    resultlocation.Clear();
                    strTemp = "label";
                    resultlocation = GetControlLocation(frmDvalue, "Amount", strTemp);
                    txAmount.Name = "txAmount";
                    // The amount starts at "0". The checks after OK reject an empty, zero or
                    // negative amount.
                    txAmount.Text = "0";
                    txAmount.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    txAmount.Left = txName.Left;
                    txAmount.Top = resultlocation[1] - 2;
                    txAmount.Size = new System.Drawing.Size(190, 31);
                    txAmount.TabIndex = 1;
                    txAmount.TextAlign = HorizontalAlignment.Right;

                    // The amount box uses the dialog's own validating, text-changed and key-press
                    // handlers, so input filtering is handled by frmDvalue.
                    txAmount.Validating += new CancelEventHandler(frmDvalue.txItem1_Validating);
                    txAmount.TextChanged += new EventHandler(frmDvalue.txAmount_TextChanged);
                    txAmount.KeyPress += new KeyPressEventHandler(frmDvalue.txAmount_KeyPress);

                    TextBox txItemID = new TextBox();
                    resultlocation.Clear();
                    strTemp = "label";
                    resultlocation = GetControlLocation(frmDvalue, "ItemID", strTemp);
                    txItemID.Name = "txItemID";
                    txItemID.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    txItemID.Left = txAmount.Left;
                    txItemID.Top = resultlocation[1] - 2;
                    txItemID.Size = new System.Drawing.Size(129, 31);
                    // The account code box is read-only. Its value comes from the
                    // accounting-standard switch below or from the combo's click handler.
                    txItemID.ReadOnly = true;
                    txItemID.Validating += new CancelEventHandler(frmDvalue.txItem1_Validating);

                    // The account combo is placed at the same left and top as txItemID, so the two
                    // share one spot on the screen.
                    ComboBox cboItemID = new ComboBox();
                    cboItemID.Name = "cboItemID";

                    resultlocation.Clear();
                    strTemp = "label";
                    resultlocation = GetControlLocation(frmDvalue, "ItemID", strTemp);
                    cboItemID.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    cboItemID.FormattingEnabled = true;
                    cboItemID.Left = txName.Left;
                    cboItemID.Top = resultlocation[1] - 2;
                    cboItemID.Size = new System.Drawing.Size(147, 31);
                    cboItemID.TabIndex = 2;
                    cboItemID.Click += new EventHandler(frmDvalue.cboItem_Click);

                    // lbItemName (fixed size) and lbsmallItemName (auto size) are placed at the
                    // same spot right of the combo, and both start with the repair-fee caption.
                    Label lbItemName = new Label();

                    lbItemName.AutoSize = false;
                    lbItemName.Name = "lbItemName";
                    lbItemName.Text = "修繕費";
                    lbItemName.Top = cboItemID.Top + 4;
                    lbItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                    lbItemName.BackColor = (Color.FromArgb(0, 255, 255, 255));
                    lbItemName.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    lbItemName.ForeColor = SystemColors.ControlText;

                    lbItemName.Size = new System.Drawing.Size(188, 24);

                    Label lbsmallItemName = new Label();

                    lbsmallItemName.AutoSize = true;
                    lbsmallItemName.Name = "lbsmallItemName";
                    lbsmallItemName.Text = "修繕費";
                    lbsmallItemName.Top = cboItemID.Top + 4;
                    lbsmallItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                    lbsmallItemName.BackColor = (Color.FromArgb(0, 255, 255, 255));
                    lbsmallItemName.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    lbsmallItemName.ForeColor = SystemColors.ControlText;

                    // Currency unit label placed 4 pixels right of the amount box. The hint label
                    // after it is chained 4 pixels further right.
                    Label lbdollar = new Label();
                    lbdollar.AutoSize = true;
                    lbdollar.Name = "lbdollar";
                    lbdollar.Text = "元";
                    lbdollar.Top = txAmount.Top + 4;
                    lbdollar.Left = txAmount.Left + txAmount.Width + 4;
                    lbdollar.BackColor = (Color.FromArgb(0, 255, 255, 255));
                    lbdollar.Size = new System.Drawing.Size(30, 24);
                    lbdollar.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    lbdollar.ForeColor = SystemColors.ControlText;

                    Label lbwithouttax = new Label();
                    lbwithouttax.AutoSize = true;
                    lbwithouttax.Name = "lbwithouttax";
                    lbwithouttax.Text = "請輸入未稅價，稅額於後續步驟進行填寫。";
                    lbwithouttax.Top = lbdollar.Top + 1;
                    lbwithouttax.Left = lbdollar.Left + lbdollar.Width + 4;
                    lbwithouttax.BackColor = (Color.FromArgb(0, 255, 255, 255));
                    lbwithouttax.Font = new Font("微軟正黑體", (float)12, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    lbwithouttax.ForeColor = Color.FromArgb(13, 157, 218);

                    // Two notice lines under the account row. The first sits 47 pixels below the
                    // bottom of the lbItemID label (top plus height from GetControlLocation), and
                    // the second sits 10 pixels below the first.
                    Label Notice1 = new Label();
                    resultlocation.Clear();
                    strTemp = "label";
                    resultlocation = GetControlLocation(frmDvalue, "ItemID", strTemp);
                    Notice1.AutoSize = true;
                    Notice1.Name = "Notice1";
                    Notice1.Text = "※ 若修繕費金額需使用含稅價，請改至【傳票登錄維護作業】操作。";
                    Notice1.Top = resultlocation[1] + resultlocation[3] + 47;
                    Notice1.Left = resultlocation[0];
                    Notice1.BackColor = (Color.FromArgb(0, 255, 255, 255));
                    Notice1.Font = new Font("微軟正黑體", (float)12, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    Notice1.ForeColor = Color.FromArgb(13, 157, 218);

                    Label Notice2 = new Label();

                    Notice2.AutoSize = true;
                    Notice2.Name = "Notice2";
                    Notice2.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他修繕費明細】。";
                    Notice2.Top = Notice1.Top + Notice1.Height + 10;
                    Notice2.Left = Notice1.Left;
                    Notice2.BackColor = (Color.FromArgb(0, 255, 255, 255));
                    Notice2.Font = new Font("微軟正黑體", (float)12, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    Notice2.ForeColor = Color.FromArgb(13, 157, 218);

                    // The inputs are added in the order txName, txItemID, txAmount. The validation
                    // loop after OK visits them in this order.
                    frmDvalue.ifRectangleChart1.Controls.Add(txName);
                    frmDvalue.ifRectangleChart1.Controls.Add(txItemID);
                    frmDvalue.ifRectangleChart1.Controls.Add(txAmount);
                    frmDvalue.ifRectangleChart1.Controls.Add(cboItemID);
                    frmDvalue.ifRectangleChart1.Controls.Add(lbItemName);
                    frmDvalue.ifRectangleChart1.Controls.Add(lbdollar);
                    frmDvalue.ifRectangleChart1.Controls.Add(lbsmallItemName);
                    frmDvalue.ifRectangleChart1.Controls.Add(Notice1);
                    frmDvalue.ifRectangleChart1.Controls.Add(Notice2);
                    frmDvalue.ifRectangleChart1.Controls.Add(lbwithouttax);

                    // Picks the default repair-fee account code for the company's accounting
                    // standard. For any other value the code box stays empty, and OK then reports
                    // that an account is required.
                    switch (base.AccStandard)
                    {
                        case "GAAP":
                            txItemID.Text = "6257";
                            break;

                        case "EAS":
                            txItemID.Text = "6117";
                            break;

                        case "IFRS":
                            txItemID.Text = "520107";
                            break;
                        default:
                            break;
                    }


                    DialogResult result;
                    // Shows the dialog modally. All dynamic controls are read back by Name after
                    // it closes.
                    result = frmDvalue.ShowDialog();

                    if (result == DialogResult.Cancel)
                    {
                        // Records exist once at least one line has been added, for example after
                        // going back from step 4 or starting a new document from step 7.
                        // Cancelling then needs a Yes/No confirmation because unsaved lines would
                        // be dropped.
                        if (vou.Records.Count > 0)
                        {
                            if (IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                            {
                                int1 = 0;

                            }
                            else
                            {
                                // Answering No keeps int1 at 3, so step 3 is rebuilt and shown
                                // again.
                                int1 = 3;
                            }
                        }
                        else
                        {
                            int1 = 0;
                        }
                    }
                    else if (result == DialogResult.OK)
                    {
                        // bbb receives the checked account code, ccc the description and ddd the
                        // rounded amount. All three must be valid before a record is created.
                        string bbb = "";
                        string ccc = "";
                        decimal ddd = 0;

                        Voucherelf.Record dObj = new Voucherelf.Record();

                        // Walks the chart's controls in collection order. The first failing check
                        // shows its message (the account check only sets focus) and breaks,
                        // leaving boolcheck false.
                        foreach (Control ctrItem in frmDvalue.ifRectangleChart1.Controls)
                        {
                            if (ctrItem.Name == "txItemID")
                            {
                                if (!string.IsNullOrEmpty(ctrItem.Text))
                                {
                                    // CheckExistItem writes a value to bbb either way. That value
                                    // replaces the box text, and on success it becomes the
                                    // record's ItemID.
                                    if (!CheckExistItem(ctrItem.Text, out bbb))
                                    {
                                        ctrItem.Text = bbb;
                                        ctrItem.Focus();
                                        boolcheck = false;
                                        break;
                                    }
                                    else
                                    {
                                        ctrItem.Text = bbb;
                                        boolcheck = true;
                                    }
                                }
                                else
                                {
                                    IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
                                    boolcheck = false;
                                    break;
                                }


                            }
                            // This is a separate if, not else-if, after the txItemID check, so a
                            // control named txItemID falls through here without matching.
                            if (ctrItem.Name == "txAmount")
                            {
                                if (Convert.ToString(ctrItem.Text) == "")
                                {

                                    IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
                                    boolcheck = false;
                                    break;
                                }
                                else if (Convert.ToDecimal(ctrItem.Text) > 0)
                                {
                                    // Rounds the positive amount to strDecime places with
                                    // objUti.RoundValue. Two places is the example used by the
                                    // display formats.
                                    ddd = objUti.RoundValue(Convert.ToDecimal(ctrItem.Text), strDecime);
                                    boolcheck = true;
                                    // continue skips the txName branch for this control. Only a
                                    // failure breaks out of the loop.
                                    continue;
                                }
                                else
                                {
                                    IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
                                    boolcheck = false;
                                    break;

                                }
                            }
                            else if (ctrItem.Name == "txName")
                            {
                                if (Convert.ToString(ctrItem.Text) == "")
                                {
                                    IFMessage.Show("修繕費明細不可空白!" + Environment.NewLine + "您可以填寫修繕項目（如：電腦維修、冷氣保養等）、發票/收據資訊，或其它需註記的事項等。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
                                    boolcheck = false;
                                    break;
                                }
                                else
                                {
                                    // The description is trimmed and stored as the record's Note,
                                    // which ends up in the voucher's line summary.
                                    ccc = ctrItem.Text.Trim();
                                    boolcheck = true;
                                    continue;
                                }
                            }



                        }
                        // A record is created only when an account was resolved, the rounded
                        // amount is still positive and the last check passed. Otherwise int1 stays
                        // 3 and the step is shown again.
                        if (!string.IsNullOrEmpty(bbb) && ddd > 0 && boolcheck)
                        {
                            // Sets the account and department on the record; the detail line is a
                            // debit.
                            dObj.Add(bbb, depno);
                            dObj.Note = ccc;
                            dObj.Debit = ddd;

                            // startprocess is true here because step 3 sets it on entry, so the
                            // amount is added to the running total. For example, detail lines of
                            // 1,000 and 250 give decAmount 1,250.
                            if (startprocess)
                            {
                                decAmount = (decAmount + ddd);
                            }
                            else
                            {
                                decAmount = 0;
                            }
                            // The same Record instance goes into both the voucher and the current
                            // document's list, so step 4's grid shows exactly the lines entered
                            // for this document.
                            vou.AddRecord(dObj);
                            DGSRecord.Add(dObj);
                            // Moves on to the list view at step 4.
                            int1 += 1;

                        }
                    }
                }
                else if (int1 == 4)
                {
                    //修繕費明細清單
                    Voucherelf.frmDvalue frmDvalue = new Voucherelf.frmDvalue();
                    // Step 4 reuses frmDvalue with the add button shown. Its result chooses
                    // between adding another line (Yes), moving on (OK) and cancelling.
                    frmDvalue.btnAdd.Visible = true;
                    frmDvalue.btnAdd.Text = "新增其他修繕費明細";
                    frmDvalue.StepNote.Text = "已為您新增此修繕費的科目明細，您可以點選【新增其他修繕費明細】填寫其他修繕費明細的科目明細，若沒有其他修繕費明細，請點選【下一步】填寫該發票(憑證)的稅額資料。";

                    StringBuilder regulartaxvalue = new StringBuilder();

                    regulartaxvalue.AppendLine("以下為修繕費明細清單(分錄摘要清單)：");

                    // Moves the anchor label to a fixed point so the caption and grid panel start
                    // at 22, 39.
                    frmDvalue.lblocation.Location = new System.Drawing.Point(22, 39);

                    Label lb = new Label();

                    lb.AutoSize = true;
                    lb.Left = frmDvalue.lblocation.Left;
                    lb.Top = frmDvalue.lblocation.Top;
                    lb.Text = regulartaxvalue.ToString();
                    lb.BackColor = (Color.FromArgb(0, 255, 255, 255));

                    frmDvalue.ifRectangleChart1.Controls.Add(lb);

                    Panel dgvpanel2 = new Panel();

                    dgvpanel2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));

                    dgvpanel2.Left = lb.Left;

                    // The grid panel starts 24 pixels below the caption label.
                    dgvpanel2.Top = lb.Top + lb.Height + 24;
                    dgvpanel2.Name = "dgvPanel";
                    // The panel width leaves equal margins of its Left on both sides. The height
                    // subtracts twice its Top from the container height; with Left 22 and a
                    // 900-pixel wide container the panel is 856 wide.
                    dgvpanel2.Size = new Size(frmDvalue.ifRectangleChart1.Width - (dgvpanel2.Left * 2), frmDvalue.ifRectangleChart1.Height - (dgvpanel2.Top * 2));
                    frmDvalue.ifRectangleChart1.Controls.Add(dgvpanel2);

                    DataGridViewTextBoxColumn dproduct = new DataGridViewTextBoxColumn();
                    dproduct.HeaderText = "摘要(修繕費明細/單號)";
                    dproduct.Name = "dproduct";
                    dproduct.ReadOnly = true;
                    dproduct.Width = 350;
                    // Columns are bound by DataPropertyName to Record members: Note, Debit, ItemID
                    // and ItemChineseName. AutoGenerateColumns is turned off so only these show.
                    dproduct.DataPropertyName = "note";

                    DataGridViewTextBoxColumn dmonthtotal = new DataGridViewTextBoxColumn();
                    DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
                    dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dmonthtotal.DefaultCellStyle = dataGridViewCellStyle1;
                    dmonthtotal.HeaderText = "金額";
                    dmonthtotal.Name = "dAmount";
                    dmonthtotal.ReadOnly = true;
                    dmonthtotal.Width = 200;
                    dmonthtotal.DataPropertyName = "Debit";
                    // The amount format has strDecime zero digits after the point. With strDecime
                    // 2 the format is "##,##0.00", and 1234.5 displays as 1,234.50.
                    dmonthtotal.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);

                    DataGridViewTextBoxColumn dItemID1 = new DataGridViewTextBoxColumn();
                    dItemID1.HeaderText = "會計科目";
                    dItemID1.Name = "dItemID";
                    dItemID1.ReadOnly = true;
                    dItemID1.Width = 120;
                    dItemID1.DataPropertyName = "ItemID";

                    DataGridViewTextBoxColumn dItemIDName = new DataGridViewTextBoxColumn();
                    dItemIDName.HeaderText = "科目名稱";
                    dItemIDName.Name = "dItemIDName";
                    dItemIDName.ReadOnly = true;
                    dItemIDName.Width = 280;
                    dItemIDName.DataPropertyName = "ItemChineseName";
                    dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;


                    DataGridViewTextBoxColumn dnot = new DataGridViewTextBoxColumn();
                    dnot.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dnot.HeaderText = "";
                    dnot.Name = "d";
                    dnot.ReadOnly = true;

                    DataGridView dgv = new DataGridView();
                    dgvpanel2.Controls.Add(dgv);

                    //驗證明細資料表
                    dgv.Dock = System.Windows.Forms.DockStyle.Fill;

                    dgv.BackgroundColor = System.Drawing.Color.White;
                    dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
                    DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
                    DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
                    DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
                    dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(246)))), ((int)(((byte)(252)))));
                    dataGridViewCellStyle15.Font = new System.Drawing.Font("微軟正黑體",
                        12F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
                    dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
                    dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                    dataGridViewCellStyle15.WrapMode = DataGridViewTriState.True;
                    dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
                    dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    dataGridViewCellStyle16.BackColor = System.Drawing.Color.White;

                    dataGridViewCellStyle16.Font = new System.Drawing.Font("微軟正黑體",
                        12F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));

                    dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.ControlText;
                    dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(233)))), ((int)(((byte)(243)))));
                    dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.WindowText;
                    dataGridViewCellStyle16.WrapMode = DataGridViewTriState.False;
                    dgv.DefaultCellStyle = dataGridViewCellStyle16;
                    dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;

                    dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.White;
                    dataGridViewCellStyle17.Padding = new Padding(0, 1, 0, 1);

                    dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;


                    dgv.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
                    dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                    // Column order on screen is account code, account name, summary, amount, then
                    // an empty column set to Fill that takes up the remaining width.
                    dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {                        dItemID1,
                            dItemIDName,
                            dproduct,
                            dmonthtotal,
                            dnot});
                    dgv.EnableHeadersVisualStyles = false;
                    dgv.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));

                    dgv.BackgroundColor = System.Drawing.Color.White;

                    dgv.ForeColor = System.Drawing.SystemColors.ControlText;
                    dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                    dgv.Name = "productdgv";
                    dgv.RowHeadersVisible = false;
                    dgv.RowTemplate.Height = 24;
                    dgv.AutoGenerateColumns = false;
                    // Binds directly to DGSRecord, the current document's detail lines.
                    dgv.DataSource = DGSRecord;

                    DialogResult result;
                    result = frmDvalue.ShowDialog();

                    // Cancel ends the wizard, OK goes to the tax step, and Yes goes back to step 3
                    // to enter another detail line. Step 3 then appends to the same lists.
                    if (result == DialogResult.Cancel)
                    {
                        int1 = 0;
                    }
                    else if (result == DialogResult.OK)
                    {

                        int1 += 1;
                    }
                    else if (result == DialogResult.Yes)
                    {
                        int1 -= 1;
                    }
                }
                else if (int1 == 5)
                {
                    //填寫進項稅額
                    string strTemp = "";
                    Voucherelf.frmDvalue frmDvalue = new Voucherelf.frmDvalue();

                    // Step 5 builds a similar form with amount, tax account and note; the add
                    // button is hidden.
                    frmDvalue.btnAdd.Visible = false;
                    bool boolcheck = false;

                    // The caption labels are named lbAmount, lbItemID and lbNote and are stacked
                    // the same way as in step 3.
                    List<string> Tag = new List<string> { "Amount", "ItemID", "Note" };
                    List<string> teststr = new List<string> { "稅額金額", "會計科目", "備註(摘要)" };
                    frmDvalue.StepNote.Text = "請您依據原始憑證（如：發票、收據等）資料填寫此次修繕費的稅額，並確認所屬的會計科目。若此次修繕費為免稅或零稅，請於【稅額金額】填寫0即可。【備註(摘要)】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。";
                    List<int> resultlocation;
                    resultlocation = new List<int>();

                    frmDvalue.lblocation.Text = "稅額金額";

                    frmDvalue.btnNext.TabIndex = 2;
                    frmDvalue.btnCancel.TabIndex = 3;

                    for (int i = 0; i < 3; i++)
                    {
                        Label lb = new Label();
                        lb.AutoSize = true;
                        lb.Name = "lb" + Tag[i];
                        lb.Text = teststr[i];
                        lb.Top = frmDvalue.lblocation.Top + i * frmDvalue.lblocation.Height + i * 33;
                        lb.Left = frmDvalue.lblocation.Left;
                        lb.BackColor = (Color.FromArgb(0, 255, 255, 255));
                        lb.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lb.ForeColor = SystemColors.ControlText;
                        frmDvalue.ifRectangleChart1.Controls.Add(lb);
                    }
                    TextBox txAmount = new TextBox();
                    txAmount.Name = "txAmount";
                    resultlocation.Clear();
                    strTemp = "label";
                    resultlocation = GetControlLocation(frmDvalue, "Amount", strTemp);
                    txAmount.Text = "0";
                    txAmount.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    // Tax amount box placed 68 pixels right of the lbAmount label, at the label's
                    // top minus 2.
                    txAmount.Left = resultlocation[0] + resultlocation[2] + 68;
                    txAmount.Top = resultlocation[1] - 2;
                    txAmount.Size = new System.Drawing.Size(150, 33);
                    txAmount.TabIndex = 0;
                    txAmount.TextAlign = HorizontalAlignment.Right;

                    txAmount.TextChanged += new EventHandler(frmDvalue.txAmount_TextChanged);
                    txAmount.Validating += new CancelEventHandler(frmDvalue.txItem1_Validating);
                    txAmount.KeyPress += new KeyPressEventHandler(frmDvalue.txAmount_KeyPress);

                    TextBox txItemID = new TextBox();
                    txItemID.Name = "txItemID";
                    resultlocation.Clear();
                    strTemp = "label";
                    resultlocation = GetControlLocation(frmDvalue, "ItemID", strTemp);
                    txItemID.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    txItemID.Left = txAmount.Left;
                    txItemID.Top = resultlocation[1] - 2;
                    txItemID.Size = new System.Drawing.Size(129, 33);
                    // The tax account code box is read-only, and the combo placed at the same spot
                    // is used to change it.
                    txItemID.ReadOnly = true;
                    txItemID.Validating += new CancelEventHandler(frmDvalue.txItem1_Validating);

                    TextBox txNote = new TextBox();
                    resultlocation.Clear();
                    strTemp = "label";
                    resultlocation = GetControlLocation(frmDvalue, "Note", strTemp);
                    txNote.Name = "txNote";
                    txNote.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    txNote.Left = txItemID.Left;
                    txNote.Top = resultlocation[1] - 2;
                    // The multi-line note box, 79 pixels tall, holds the summary for the tax line.
                    // The hint below it is placed 10 pixels under the note box.
                    txNote.Multiline = true;
                    txNote.Size = new System.Drawing.Size(551, 79);

                    ComboBox cboItemID = new ComboBox();
                    cboItemID.Name = "cboItemID";

                    resultlocation.Clear();
                    strTemp = "label";
                    resultlocation = GetControlLocation(frmDvalue, "ItemID", strTemp);
                    cboItemID.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    cboItemID.FormattingEnabled = true;
                    cboItemID.Left = txAmount.Left;
                    cboItemID.Top = resultlocation[1] - 2;
                    cboItemID.Size = new System.Drawing.Size(150, 32);
                    cboItemID.TabIndex = 1;
                    cboItemID.Click += new EventHandler(frmDvalue.cboItem_Click);

                    Label lbItemName = new Label();

                    lbItemName.AutoSize = false;
                    lbItemName.Name = "lbItemName";
                    lbItemName.Text = "進項稅額";
                    lbItemName.Top = cboItemID.Top + 4;
                    lbItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                    lbItemName.BackColor = (Color.FromArgb(0, 255, 255, 255));
                    lbItemName.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    lbItemName.ForeColor = SystemColors.ControlText;

                    lbItemName.Size = new System.Drawing.Size(188, 24);

                    Label lbsmallItemName = new Label();

                    lbsmallItemName.AutoSize = true;
                    lbsmallItemName.Name = "lbsmallItemName";
                    lbsmallItemName.Text = "進項稅額";
                    lbsmallItemName.Top = cboItemID.Top + 4;
                    lbsmallItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                    lbsmallItemName.BackColor = (Color.FromArgb(0, 255, 255, 255));
                    lbsmallItemName.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    lbsmallItemName.ForeColor = SystemColors.ControlText;

                    Label lbdollar = new Label();
                    lbdollar.AutoSize = true;
                    lbdollar.Name = "lbdollar";
                    lbdollar.Text = "元";
                    lbdollar.Top = txAmount.Top + 4;
                    lbdollar.Left = txAmount.Left + txAmount.Width + 4;
                    lbdollar.BackColor = (Color.FromArgb(0, 255, 255, 255));
                    lbdollar.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    lbdollar.ForeColor = SystemColors.ControlText;

                    Label lbnote = new Label();
                    lbnote.AutoSize = true;
                    lbnote.Name = "lbnote";
                    lbnote.Text = "※ 此為會計科目的摘要說明，字數限50字。";
                    lbnote.Top = txNote.Top + txNote.Height + 10;
                    lbnote.Left = txNote.Left;
                    lbnote.BackColor = (Color.FromArgb(0, 255, 255, 255));
                    lbnote.Font = new Font("微軟正黑體", (float)12, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    lbnote.ForeColor = Color.FromArgb(13, 157, 218);

                    // The controls are added in the order txItemID, txAmount, combo, labels,
                    // txNote, so the loop after OK checks the account before reading the amount.
                    frmDvalue.ifRectangleChart1.Controls.Add(txItemID);
                    frmDvalue.ifRectangleChart1.Controls.Add(txAmount);
                    frmDvalue.ifRectangleChart1.Controls.Add(cboItemID);
                    frmDvalue.ifRectangleChart1.Controls.Add(lbItemName);
                    frmDvalue.ifRectangleChart1.Controls.Add(lbdollar);
                    frmDvalue.ifRectangleChart1.Controls.Add(lbsmallItemName);
                    frmDvalue.ifRectangleChart1.Controls.Add(txNote);
                    frmDvalue.ifRectangleChart1.Controls.Add(lbnote);

                    // Default input-tax account code for each accounting standard. Unknown
                    // standards leave it empty.
                    switch (base.AccStandard)
                    {
                        case "GAAP":
                            txItemID.Text = "1281";
                            break;

                        case "EAS":
                            txItemID.Text = "1268";
                            break;

                        case "IFRS":
                            txItemID.Text = "111105";
                            break;
                        default:
                            break;
                    }


                    DialogResult result;
                    result = frmDvalue.ShowDialog();

                    if (result == DialogResult.Cancel)
                    {
                        int1 = 0;
                    }
                    else if (result == DialogResult.OK)
                    {
                        string bbb = "";
                        string ccc = "";
                        decimal regulartax = 0;
                        // regulartax starts from frmDvalue.taxAmount. The typed text only replaces
                        // it when that text is positive.
                        regulartax = frmDvalue.taxAmount;

                        Voucherelf.Record dObj = new Voucherelf.Record();

                        foreach (Control ctrItem in frmDvalue.ifRectangleChart1.Controls)
                        {
                            // txItemID comes before txAmount in the loop, so this guard still
                            // tests the taxAmount value from the form. When that value is 0, the
                            // account is not checked and bbb stays empty.
                            if (ctrItem.Name == "txItemID" && regulartax>0)
                            {
                                if (!string.IsNullOrEmpty(ctrItem.Text))
                                {
                                    if (!CheckExistItem(ctrItem.Text, out bbb))
                                    {
                                        ctrItem.Text = bbb;
                                        ctrItem.Focus();
                                        boolcheck = false;
                                        break;
                                    }
                                    else
                                    {
                                        ctrItem.Text = bbb;
                                        boolcheck = true;
                                    }
                                }
                                else
                                {
                                    IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
                                    boolcheck = false;
                                    break;
                                }
                            }
                            // An empty amount is rejected and a negative amount is refused. A zero
                            // amount needs explicit confirmation because only zero-rated or
                            // tax-exempt documents may have no tax.
                            if (ctrItem.Name == "txAmount")
                            {
                                if (Convert.ToString(ctrItem.Text) == "")
                                {

                                    IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
                                    boolcheck = false;
                                    break;
                                }
                                else if (Convert.ToDecimal(ctrItem.Text) == 0)
                                {
                                    if (IFMessage.Show("只有零稅或免稅，金額才可填0，請確認是否要繼續?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Hand) == IFMessageBoxDialogResult.Yes)
                                    {
                                        boolcheck = true;
                                        // Either answer breaks out of the loop, so when the amount
                                        // is 0 the note box is never read.
                                        break;
                                    }
                                    else
                                    {
                                        boolcheck = false;
                                        break;
                                    }
                                }
                                else if (Convert.ToDecimal(ctrItem.Text) > 0)
                                {
                                    // A positive tax is rounded to strDecime places and replaces
                                    // the value taken from the form.
                                    regulartax = objUti.RoundValue(Convert.ToDecimal(ctrItem.Text), strDecime);

                                    boolcheck = true;
                                    continue;
                                }
                                else
                                {
                                    IFMessage.Show("金額不可為負!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
                                    boolcheck = false;
                                    break;

                                }
                            }
                            else if (ctrItem.Name == "txNote")
                            {
                                // The tax note is stored as typed, without trimming.
                                ccc = ctrItem.Text;
                            }

                        }
                        // After the checks pass, the step always advances. A tax line is added
                        // only when an account was resolved and the tax is above zero; a confirmed
                        // zero tax moves on with no tax line.
                        if (regulartax >= 0 && boolcheck == true)
                        {
                            if (!string.IsNullOrEmpty(bbb) && regulartax > 0)
                            {
                                dObj.Add(bbb, depno);
                                dObj.Debit = regulartax;
                                dObj.Note = ccc;
                                // The tax is added to the payment total only while startprocess is
                                // still true. If it is false, decAmount is reset to 0 instead.
                                if (startprocess)
                                {
                                    decAmount = (decAmount + regulartax);
                                }
                                else
                                {
                                    decAmount = 0;
                                }
                                vou.AddRecord(dObj);
                            }
                            int1 += 1;
                        }
                    }

                }
                else if (int1 == 6)
                {
                    string strTemp = "";
                    Voucherelf.frmCvalue frmCvalue = new Voucherelf.frmCvalue();
                    // TagCheque and TagChinese are parallel. Each payment method gets controls
                    // named with its Tag suffix, for example lbpaynameCash, txAmountCash, lbCash,
                    // txitemCash, cboCash, lbnameCash, lbsmallnameCash, lbnoteCash and txnoteCash.
                    List<String> TagCheque = new List<String> { "Cash", "Transfer", "Notrecivable", "Cheque", "Other" };
                    List<String> TagChinese = new List<String> { "現        金", "轉        帳", "月結/未付款", "支        票", "其        他" };
                    // Next starts disabled. frmCvalue is given the department and the amount to be
                    // paid, and its own logic decides when Next is enabled.
                    frmCvalue.btnNext.Enabled = false;
                    // DCtype and lbPoint configure frmCvalue's payment mode and the first row's
                    // anchor label. Every row is positioned from lbPoint.
                    frmCvalue.DCtype = 1;

                    frmCvalue.lbPoint.Text = "現        金";

                    frmCvalue.Depno = depno;

                    frmCvalue.StepNote.Text = "請填寫此次支付修繕費的方式及金額，若有多個支付方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";

                    List<int> resultlocation;
                    resultlocation = new List<int>();

                    frmCvalue.btnNext.TabIndex = 18;
                    frmCvalue.btnCancel.TabIndex = 19;

                    // Row captions are stacked from lbPoint, each one lbPoint height plus 21
                    // pixels lower than the last.
                    for (int i = 0; i < 5; i++)
                    {
                        Label newlbpayname = new Label();
                        newlbpayname.AutoSize = false;
                        newlbpayname.BackColor = (Color.FromArgb(0, 255, 255, 255));
                        newlbpayname.Font = new Font("微軟正黑體", (float)12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        newlbpayname.ForeColor = SystemColors.ControlText;
                        newlbpayname.Left = frmCvalue.lbPoint.Left;

                        newlbpayname.Top = frmCvalue.lbPoint.Top + i * frmCvalue.lbPoint.Height + i * 21;
                        newlbpayname.Name = "lbpayname" + TagCheque[i];
                        newlbpayname.Text = TagChinese[i];
                        newlbpayname.Size = new System.Drawing.Size(110, 27);
                        frmCvalue.ifRectangleChart1.Controls.Add(newlbpayname);
                    }
                    // The layout loops depend on their order. Each loop finds a control from an
                    // earlier loop by name through GetControlLocation, so a loop cannot be moved
                    // ahead of the one it reads from.
                    for (int i = 0; i < 5; i++)
                    {
                        TextBox Amount = new TextBox();
                        resultlocation.Clear();
                        strTemp = "label";
                        // Amount boxes sit flush against the right edge of their caption label and
                        // 3 pixels higher.
                        resultlocation = GetControlLocation(frmCvalue, "lbpayname" + TagCheque[i], strTemp);
                        Amount.Font = new Font("微軟正黑體", (float)12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        Amount.Left = resultlocation[0] + resultlocation[2];
                        Amount.Top = resultlocation[1] - 3;
                        Amount.Name = "txAmount" + TagCheque[i];
                        Amount.Size = new System.Drawing.Size(130, 32);
                        Amount.Text = "0";
                        // Tab indexes run 0 to 4 for the amounts, 6 to 10 for the account combos
                        // and 12 to 16 for the notes; Next is 18 and Cancel 19.
                        Amount.TabIndex = i;
                        Amount.TextAlign = HorizontalAlignment.Right;

                        Amount.TextChanged += new EventHandler(frmCvalue.txCash_TextChanged);
                        Amount.Validating += new CancelEventHandler(frmCvalue.txCash_Validating);
                        Amount.KeyPress += new KeyPressEventHandler(frmCvalue.txAmount_KeyPress);

                        frmCvalue.ifRectangleChart1.Controls.Add(Amount);
                    }
                    // The "元" unit labels are placed 4 pixels right of each amount box and are
                    // named lb plus the Tag, such as lbCash, for the next loops to look up.
                    for (int i = 0; i < 5; i++)
                    {

                        Label dollarpayname = new Label();
                        dollarpayname.AutoSize = true;
                        resultlocation.Clear();
                        strTemp = "textbox";
                        resultlocation = GetControlLocation(frmCvalue, "txAmount" + TagCheque[i], strTemp);
                        dollarpayname.BackColor = (Color.FromArgb(0, 255, 255, 255));
                        dollarpayname.Font = new Font("微軟正黑體", (float)12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        dollarpayname.ForeColor = SystemColors.ControlText;
                        dollarpayname.Left = resultlocation[0] + resultlocation[2] + 4;
                        dollarpayname.Top = resultlocation[1] + 3;
                        dollarpayname.Name = "lb" + TagCheque[i];
                        dollarpayname.Text = "元";
                        frmCvalue.ifRectangleChart1.Controls.Add(dollarpayname);
                    }
                    // Read-only account code boxes are placed 5 pixels right of each unit label.
                    // Their text is filled from the accounting-standard switch below.
                    for (int i = 0; i < 5; i++)
                    {
                        TextBox itemname = new TextBox();
                        resultlocation.Clear();
                        strTemp = "label";
                        resultlocation = GetControlLocation(frmCvalue, "lb" + TagCheque[i], strTemp);
                        itemname.Font = new Font("微軟正黑體", (float)12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        itemname.Left = resultlocation[0] + resultlocation[2] + 5;
                        itemname.Top = resultlocation[1] - 3;
                        itemname.Name = "txitem" + TagCheque[i];
                        itemname.Size = new System.Drawing.Size(95, 32);
                        itemname.ReadOnly = true;

                        itemname.Validating += new CancelEventHandler(frmCvalue.txitem_Validating);

                        frmCvalue.ifRectangleChart1.Controls.Add(itemname);
                    }
                    // Account combos go at the same position as the code boxes, so each row shows
                    // one account entry slot.
                    for (int i = 0; i < 5; i++)
                    {
                        ComboBox item1123 = new ComboBox();
                        resultlocation.Clear();
                        strTemp = "label";

                        resultlocation = GetControlLocation(frmCvalue, "lb" + TagCheque[i], strTemp);
                        item1123.Font = new Font("微軟正黑體", (float)12.55, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        item1123.ForeColor = System.Drawing.SystemColors.ControlText;
                        item1123.FormattingEnabled = true;
                        item1123.Left = resultlocation[0] + resultlocation[2] + 5;
                        item1123.Top = resultlocation[1] - 3;
                        item1123.Name = "cbo" + TagCheque[i];
                        item1123.TabIndex = 6 + i;
                        item1123.Size = new System.Drawing.Size(113, 32);
                        item1123.Click += new EventHandler(frmCvalue.cboItem_Click);
                        frmCvalue.ifRectangleChart1.Controls.Add(item1123);

                    }
                    // lbname and lbsmallname labels are both placed 5 pixels right of each combo.
                    // lbname receives the account's name from dtAccitem.
                    for (int i = 0; i < 5; i++)
                    {
                        Label itemname = new Label();
                        resultlocation.Clear();
                        strTemp = "combobox";
                        resultlocation = GetControlLocation(frmCvalue, "cbo" + TagCheque[i], strTemp);
                        itemname.AutoSize = true;
                        itemname.BackColor = (Color.FromArgb(0, 255, 255, 255));
                        itemname.Font = new Font("微軟正黑體", (float)12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        itemname.ForeColor = SystemColors.ControlText;
                        itemname.Left = resultlocation[0] + resultlocation[2] + 5;
                        itemname.Top = resultlocation[1] + 3;
                        itemname.Name = "lbname" + TagCheque[i];
                        itemname.Size = new System.Drawing.Size(103, 32);
                        frmCvalue.ifRectangleChart1.Controls.Add(itemname);
                    }
                    for (int i = 0; i < 5; i++)
                    {
                        Label testlb = new Label();
                        resultlocation.Clear();
                        strTemp = "combobox";
                        resultlocation = GetControlLocation(frmCvalue, "cbo" + TagCheque[i], strTemp);
                        testlb.AutoSize = true;
                        testlb.BackColor = (Color.FromArgb(0, 255, 255, 255));
                        testlb.Font = new Font("微軟正黑體", (float)12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        testlb.ForeColor = SystemColors.ControlText;
                        testlb.Left = resultlocation[0] + resultlocation[2] + 5;
                        testlb.Top = resultlocation[1] + 3;
                        testlb.Name = "lbsmallname" + TagCheque[i];
                        testlb.Size = new System.Drawing.Size(188, 32);
                        frmCvalue.ifRectangleChart1.Controls.Add(testlb);
                    }

                    // The summary caption sits 110 pixels right of the end of the lbname label.
                    // Its position therefore depends on how wide that label was when this loop
                    // ran, and lbname is still empty at that point.
                    for (int i = 0; i < 5; i++)
                    {
                        Label notepayname = new Label();
                        notepayname.AutoSize = true;
                        resultlocation.Clear();
                        strTemp = "label";
                        resultlocation = GetControlLocation(frmCvalue, "lbname" + TagCheque[i], strTemp);
                        notepayname.BackColor = (Color.FromArgb(0, 255, 255, 255));
                        notepayname.Font = new Font("微軟正黑體", (float)12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        notepayname.ForeColor = SystemColors.ControlText;
                        notepayname.Left = resultlocation[0] + resultlocation[2] + 110;
                        notepayname.Top = resultlocation[1];
                        notepayname.Name = "lbnote" + TagCheque[i];
                        notepayname.Text = "摘要";
                        frmCvalue.ifRectangleChart1.Controls.Add(notepayname);
                    }
                    for (int i = 0; i < 5; i++)
                    {
                        TextBox note = new TextBox();
                        resultlocation.Clear();
                        strTemp = "label";
                        resultlocation = GetControlLocation(frmCvalue, "lbnote" + TagCheque[i], strTemp);
                        note.Font = new Font("微軟正黑體", (float)12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        note.Left = resultlocation[0] + resultlocation[2] + 6;
                        note.Top = resultlocation[1] - 3;
                        note.Name = "txnote" + TagCheque[i];
                        // Note boxes are the last tab stops of the rows.
                        note.TabIndex = 12 + i;
                        // At this point note.Width is still the TextBox default, so the box ends
                        // about default-width plus 10 pixels short of the form's right edge.
                        note.Size = new Size(frmCvalue.Width - note.Left - note.Width - 10, 32);
                        // A row's summary is limited to 50 characters.
                        note.MaxLength = 50;
                        frmCvalue.ifRectangleChart1.Controls.Add(note);
                    }

                    Label dtotal = new Label();
                    dtotal.AutoSize = true;
                    dtotal.BackColor = (Color.FromArgb(0, 255, 255, 255));
                    dtotal.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    dtotal.ForeColor = Color.Blue;
                    dtotal.Left = frmCvalue.lbPoint.Left + 20;
                    dtotal.Top = 20;
                    dtotal.Name = "lbDtotal";
                    // Shows the debit total collected in steps 3 and 5, formatted with strDecime
                    // decimals. For example, a total of 1,250 with 2 decimals shows 1,250.00.
                    dtotal.Text = "修繕費金額：" + decAmount.ToString("##,##0." + new string('0', strDecime));
                    frmCvalue.Buttonpanel.Controls.Add(dtotal);

                    // Passes the same total to frmCvalue as the amount the payments must match.
                    frmCvalue.Amount = decAmount;

                    Label ctotal = new Label();
                    ctotal.AutoSize = true;
                    ctotal.BackColor = (Color.FromArgb(0, 255, 255, 255));
                    ctotal.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    ctotal.ForeColor = Color.Red;
                    ctotal.Top = dtotal.Top;
                    ctotal.Left = dtotal.Left + dtotal.Width + 30;
                    ctotal.Name = "lbCtotal";
                    // The paid amount starts at 0. frmCvalue is given the caption text "已支付金額" for
                    // its own updates of this label.
                    ctotal.Text = "已支付金額：0";
                    frmCvalue.Amountname = "已支付金額";
                    frmCvalue.Buttonpanel.Controls.Add(ctotal);


                    // Fills each payment row's default account code and name for the accounting
                    // standard. The Other row is left blank so the user picks an account.
                    switch (base.AccStandard)
                    {
                        case "GAAP":
                            foreach (Control item in frmCvalue.ifRectangleChart1.Controls)
                            {
                                switch (item.Name)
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
                                        // The name is read from the first dtAccitem row with this
                                        // ItemID. The table must contain every code used here,
                                        // because indexing an empty Select result throws.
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

                                    default:
                                        break;
                                }
                            }
                            break;

                        // EAS uses the same cash and transfer codes as GAAP but different codes
                        // for the unpaid and cheque rows.
                        case "EAS":
                            foreach (Control item in frmCvalue.ifRectangleChart1.Controls)
                            {
                                switch (item.Name)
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

                                    default:
                                        break;
                                }
                            }
                            break;

                        // IFRS uses six-digit codes for all four preset payment rows.
                        case "IFRS":
                            foreach (Control item in frmCvalue.ifRectangleChart1.Controls)
                            {
                                switch (item.Name)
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

                                    default:
                                        break;
                                }
                            }
                            break;

                        default:
                            break;
                    }

                    // Whatever the result, accumulation stops and the total is cleared after the
                    // payment dialog closes. If the wizard later goes back to step 5, the tax step
                    // resets decAmount to 0 instead of adding to it.
                    DialogResult result;
                    result = frmCvalue.ShowDialog();
                    startprocess = false;
                    decAmount = 0;

                    if (result == DialogResult.Cancel)
                    {
                        int1 = 0;
                    }
                    else if (result == DialogResult.OK)
                    {
                        // On OK, the credit records built by frmCvalue are appended to the voucher
                        // in their list order. listcount is a shared field that holds their
                        // number.
                        listcount = frmCvalue.recordlist.Count;
                        for (int i = 0; i <= listcount - 1; i++)
                        {
                            vou.AddRecord(frmCvalue.recordlist[i]);
                        }
                        int1 += 1;
                    }
                    else if (result == DialogResult.Yes)
                    {
                        // A Yes result returns to the tax step.
                        int1 -= 1;
                    }

                }
                else if (int1 == 7)
                {
                    // testnote receives the generated voucher number during saving and is cleared
                    // again if saving throws.
                    string testnote = "";
                    Voucherelf.frmview fv = new Voucherelf.frmview();
                    fv.btnAdd.Text = "新增其他修繕費單據(原始憑證)";
                    fv.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他修繕費單據(原始憑證)】。";
                    (fv.dgvVoucherView as DataGridView).AutoGenerateColumns = false;
                    (fv.dgvVoucherView as DataGridView).Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                    (fv.dgvVoucherView as DataGridView).Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                    (fv.dgvVoucherView as DataGridView).DataSource = vou.Records.ToList();

                    // Fills the header labels inside groupBox1. Only controls whose names start
                    // with "LB" (any case) are used, and the rest of the name picks the value; for
                    // example, "lbDate" is matched on "Date".
                    foreach (Control item in fv.ifRectangleChart1.Controls)
                    {
                        foreach (Control ctx in fv.groupBox1.Controls)
                        {
                            if (ctx.Name.Substring(0, 2).ToUpper() == "LB")
                            {
                                switch (ctx.Name.Substring(2))
                                {
                                    case "Date":
                                        ctx.Text = vou.Date.ToString("yyyy-MM-dd");
                                        break;

                                    case "Note":
                                        ctx.Text = vou.Note;
                                        break;

                                    case "Curr":
                                        ctx.Text = vou.currName;
                                        break;

                                    case "Rate":
                                        ctx.Text = vou.currRate.ToString();
                                        break;

                                    case "Systime":
                                        // The review screen shows the current time using the
                                        // culture's default format. The save branch turns
                                        // fv.lbSystime.Text back into SysDate with
                                        // Convert.ToDateTime, which reads the same culture format.
                                        ctx.Text = DateTime.Now.ToString();
                                        break;

                                    case "SysUser":
                                        ctx.Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")";
                                        break;

                                    case "Voucount":
                                        // Shows how many source documents were entered, which the
                                        // Yes branch increases for each further document.
                                        ctx.Text = VouCount.ToString();
                                        break;

                                    case "DAmount":
                                        ctx.Text = vou.Debit.ToString("##,##0." + new string('0', strDecime));
                                        break;

                                    case "CAmount":
                                        ctx.Text = vou.Credit.ToString("##,##0." + new string('0', strDecime));
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                    }

                    // Cancel ends without saving, OK saves, and Yes starts another source document
                    // for the same voucher.
                    DialogResult result = fv.ShowDialog();
                    if (result == DialogResult.Cancel)
                    {
                        int1 = 0;
                    }
                    else if (result == DialogResult.OK)
                    {
                        testnote = "";

                        try
                        {
                            // Builds a DataSet of a master table named VOU100Master and a detail
                            // table named VOU100Detail, both cloned from the AccVoucher and
                            // AccVoucherDetail template schemas so the columns match what
                            // RunAddData expects.
                            DataSet dsall = new DataSet();
                            DataTable dt = new DataTable();

                            dt = dsVOUTemplate.Tables["AccVoucher"].Clone();
                            dt.TableName = "VOU100Master";
                            dsall.Tables.Add(dt);
                            // The voucher number is requested for the voucher date written as
                            // yyyy/MM/dd.
                            string ss = vou.Date.ToString("yyyy/MM/dd");

                            try
                            {
                                // An empty number is turned into an exception, and any error here
                                // is rethrown with a prefix so the outer catch shows one message
                                // and nothing is saved.
                                testnote = objVOU100.AddID(ss);
                                if (string.IsNullOrEmpty(testnote))
                                {
                                    throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                }
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("傳票編號發生錯誤" + ex.Message);
                            }

                            // Master row: number, type, user, the time shown on the review screen,
                            // status, date, note, currency and rate.
                            DataRow row = dt.NewRow();
                            row["VoucherID"] = testnote;
                            row["VoucherType"] = "3";
                            row["VouCount"] = 0;

                            row["SysUser"] = WinAppHelper.GetCurrentUserNo;
                            row["SysDate"] = Convert.ToDateTime(fv.lbSystime.Text);

                            row["Status"] = "1";

                            row["VoucherDate"] = vou.Date;
                            row["Notes"] = vou.Note;

                            // The master amount is the voucher's debit total from vou.Debit.
                            row["Amount"] =vou.Debit;
                            row["CurrName"] = vou.currName;
                            row["ExcRate"] = vou.currRate;

                            row["Source"] = "產生自智能傳票精靈";
                            row["VouCount"] = VouCount;

                            dt.Rows.Add(row);

                            DataTable dtM = new DataTable();
                            dtM = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                            dtM.TableName = "VOU100Detail";
                            // SEQ numbers the detail rows 1, 2, 3 and so on in the order the
                            // records were added to vou: detail lines, tax line, then payment
                            // lines, repeated for each further document.
                            int int2 = 1;
                           


                            for (int i1 = 0; i1 < vou.Records.Count; i1++)
                            {

                                DataRow row2 = dtM.NewRow();
                                row2["VoucherID"] = testnote;
                                row2["SEQ"] = int2;
                                row2["ItemID"] = vou.Records[i1].ItemID;
                                row2["DepNo"] = vou.Records[i1].DepNo;
                                // Local-currency amounts are the record amounts times the master
                                // row's ExcRate. For example, a debit of 1,000 at rate 30 stores
                                // DAmount 30,000 and CurrDAmount 1,000.
                                row2["DAmount"] = vou.Records[i1].Debit * Convert.ToDecimal(row["ExcRate"]);

                                row2["CAmount"] = vou.Records[i1].Credit * Convert.ToDecimal(row["ExcRate"]);

                                // The original voucher-currency amounts are kept unconverted
                                // alongside the converted ones.
                                row2["CurrDAmount"] = vou.Records[i1].Debit;
                                row2["CurrCAmount"] = vou.Records[i1].Credit;
                                row2["Notes"] = vou.Records[i1].Note;

                                dtM.Rows.Add(row2);
                                int2 += 1;
                            }
                            dsall.Tables.Add(dtM);
                            // On success the user chooses to open the maintenance form or return
                            // to the wizard launcher; both choices end the loop.
                            if (objVOU100.RunAddData(dsall))
                            {
                                if (IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine + "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Information) == IFMessageBoxDialogResult.Yes)
                                {
                                    int1 = 0;
                                    // Filters the maintenance form down to the voucher just
                                    // created by setting its ID range start and a date range wide
                                    // enough for any date, then opens VOU100.
                                    objVOU100.BegID = testnote;
                                    objVOU100.EndID = "";
                                    objVOU100.BegDate = "1911/01/01";
                                    objVOU100.EndDate = "9990/12/31";
                                    objVOU100.Type = "0";
                                    base.ToOpenForm("VOU100");

                                }
                                else
                                {
                                    int1 = 0;
                                }

                            }
                            else
                            {
                                // If RunAddData returns false, int1 stays 7, so the review screen
                                // is shown again and the user can retry or cancel.
                                IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            // After an exception the step is also repeated, and the next save
                            // attempt asks for a new voucher number.
                            testnote = "";
                            IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                        }

                    }
                    else if (result == DialogResult.Yes)
                    {
                        // Restarts at the detail step for another source document. vou keeps all
                        // its records, while the list for step 4 is cleared, so step 4 shows only
                        // the new document's lines.
                        int1 = 3;
                        VouCount +=1;
                        DGSRecord.Clear();
                    }
                }
            }
        }


        #endregion
    }
}
