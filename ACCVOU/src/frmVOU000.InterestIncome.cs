/*
 * Runs a modal step-by-step wizard that builds an interest-income voucher and saves it through
 * objVOU100. A local step counter drives a while/switch loop: the intro dialog comes first, then
 * step 2 collects date, department and note, step 3 collects one income detail line, step 4 lists
 * the lines entered so far, step 5 collects the amounts received, and step 6 shows the whole
 * voucher and saves it. Setting step to 0 ends the loop. Each step builds its controls at run time
 * on a new dialog, reads them back by control name, and appends Record objects to one shared
 * Voucher. The method also reads and writes class members such as VouCount, depno, startprocess,
 * AccStandard and dtAccitem.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ACCDAL.BAS;
using ACCDAL.ProcessDAL;
using ACCVOU.Voucherelf;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCVOU
{
    public partial class frmVOU000 : ACCBase.FormBase
    {
        /// <summary>
        /// Returns at once if the intro dialog is cancelled; otherwise it loops until a step sets
        /// step to 0. The only save call, objVOU100.RunAddData, is in step 6, so cancelling at any
        /// earlier step ends the wizard without saving the lines collected so far.
        /// </summary>
        private void interestincome()
        {
            // Starts at 1 so that a confirmed intro moves it to 2. The loop runs only while step
            // is above 1, so any step that sets it to 0 ends the wizard.
            int step = 1;
            // VouCount counts the source documents entered into this voucher: step 2 sets it to 1,
            // and each request for another document in step 6 adds one. Its final value is shown
            // in the review and stored on the master row.
            VouCount = 0;
            // Running sum of the detail amounts entered in step 3. Step 5 shows it as the amount
            // to collect, then resets it to 0 after its dialog closes.
            decimal TotalAmount = 0;
            // Number of decimal places from the SysDecime parameter. It is passed to RoundValue
            // and used to build display formats: for example, 2 gives "##,##0.00", so 1234.5 is
            // shown as "1,234.50".
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));

            // Data collects every Record of the whole voucher across all steps and documents.
            // records holds only the current document's detail lines, for the step 4 grid.
            var Data = new Voucher();
            var xf = new frmIntro();
            var records = new List<Record>();

            // Intro text covering the flow of the wizard and its limits (default currency and
            // rate, rounding to the system decimals, no going back to edit).
            xf.StepNote.Text = "您此次要登錄的為【利息收入】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            xf.lbnotice.Text = $@"1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。{System.Environment.NewLine}2、金額將以系統預設小數位四捨五入計算。{System.Environment.NewLine}3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            xf.lbnoticesign.Text = "注意事項：";
            xf.lbprocesssign.Text = "流程說明：";
            xf.lbprocess.Text = $@"1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。{System.Environment.NewLine}2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。{System.Environment.NewLine}3、填寫利息收入的明細、金額（未稅價）、所屬的會計科目。{System.Environment.NewLine}4、填寫此次利息收入的稅額、所屬的會計科目，以及其他需註記事項（備註）。 {System.Environment.NewLine}5、選擇收取收入的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。{System.Environment.NewLine}6、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
                
            // Each step's dialog repeats the same styling: a blue-filled primary button and a
            // blue-outlined cancel button.
            xf.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            xf.btnStart.ForeColor = Color.White;
            xf.btnCancel.BackColor = Color.White;
            xf.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
            // Cancel on the intro leaves before the loop starts; any other result moves on to step
            // 2.
            if (xf.ShowDialog() == DialogResult.Cancel) return;
            else
            {
                step++;
            }
            // Each pass shows one modal dialog for the current step and sets step from its result.
            // A result that a step does not handle leaves step unchanged, so the same step is
            // rebuilt with a new dialog and shown again.
            while (step > 1)
            {
                switch (step)
                {
                    // Step 2, header data. It is reached only from the intro, because later steps
                    // go back to step 3 at the earliest. So the date, note, currency and
                    // department chosen here apply to every document in the voucher.
                    case 2:
                        var frmg = new frmBasic();
                        // Set to 1, not incremented, because this step runs only once per wizard.
                        VouCount = 1;
                        frmg.StepNote.Text = "首先，請您依據此次登錄的原始憑證資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        frmg.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        frmg.btnNext.ForeColor = Color.White;
                        frmg.btnCancel.BackColor = Color.White;
                        frmg.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
                        DialogResult result4 = frmg.ShowDialog();
                        if (result4 == DialogResult.Cancel)
                        {
                            step = 0;
                        }
                        else if (result4 == DialogResult.OK)
                        {
                            var dsCurrency = new BAS180().CreateDataSet();
                            Data.Note = frmg.note;
                            Data.Date = frmg.date;
                            // The voucher currency is the VouCurrency parameter; the same
                            // parameter is compared against each currency row below.
                            Data.currName = objUti.GetParValue("VouCurrency");
                            // The first Currency row whose CurrEnglishName equals VouCurrency
                            // supplies the rate, and the loop stops there. If no row matches, this
                            // step leaves currRate as the Voucher object already had it.
                            foreach (DataRow r in dsCurrency.Tables["Currency"].Rows)
                            {
                                if (r["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    Data.currRate = Convert.ToDecimal(r["ExcRate"]);
                                    break;
                                }
                            }

                            // depno is a class member. The department chosen here tags every
                            // detail line in step 3 and is handed to the payment form in step 5.
                            depno = frmg.depno;
                            step++;
                        }
                        break;
                        
                    // Step 3, one interest-income detail line. Captions and inputs are created in
                    // code and placed relative to each other. After OK they are read back by name,
                    // so the names set here must match the names tested in the validation loop.
                    case 3:
                        string sum = "";
                        var frmd = new frmDvalue();
                        frmd.btnAdd.Visible = false;
                        // Marks that detail lines are being collected. Step 5 sets it back to
                        // false once its dialog closes.
                        startprocess = true;
                        // Ends true only if the validation scan finishes without a failure. Every
                        // failing field sets it false and stops the scan.
                        bool check = false;
                        var list3 = new List<string>()
            { "Name", "Amount", "ItemID"};
                        // Paired with list3 by index: each internal name gets the visible caption
                        // at the same position.
                        var list4 = new List<string>()
            { "利息收入明細", "利息收入金額", "會計科目"};
                        frmd.StepNote.Text = "接下來，請您依據此次利息收入的明細填寫以下資料。【利息收入明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫利息來源、利率、收入期間，或其它需註記的事項等。【利息收入金額】請輸入發票（憑證）的未稅金額。";
                        var list5 = new List<int>();
                        frmd.lblocation.Text = "利息收入明細";
                        frmd.btnNext.TabIndex = 3;
                        frmd.btnCancel.TabIndex = 4;
                        frmd.btnAdd.TabIndex = 5;
                        // Stacks three captions below lblocation, each row offset by the caption
                        // height plus 33 pixels. For example, with lblocation at Top 100 and
                        // Height 24 the rows sit at 100, 157 and 214.
                        for (int x3 = 0; x3 < 3; x3++)
                        {
                            Label lb = new Label();
                            lb.AutoSize = true;
                            lb.Name = "lb" + list3[x3];
                            lb.Text = list4[x3];
                            lb.Top = frmd.lblocation.Top + x3 * frmd.lblocation.Height + x3 * 33;
                            lb.Left = frmd.lblocation.Left;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;
                            frmd.ifRectangleChart1.Controls.Add(lb);
                        }
                        var txName = new TextBox();
                        list5.Clear();
                        sum = "label";
                        // GetControlLocation returns integers describing a control on frmd. Here,
                        // entry 0 plus entry 2 is used as the horizontal edge to place after, and
                        // entry 1 as the caption's vertical position. Each input is set 2 pixels
                        // higher so it lines up with its caption.
                        list5 = GetControlLocation(frmd, list3[0], sum);
                        txName.Name = "txName";
                        txName.Text = "";
                        txName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        // The input column starts 68 pixels right of the first caption's end. The
                        // amount box, the account box and the combo reuse this Left, so all inputs
                        // share one column.
                        txName.Left = list5[0] + list5[2] + 68;
                        txName.Top = list5[1] - 2;
                        txName.Size = new System.Drawing.Size(535, 31);
                        txName.TabIndex = 0;


                        var txItem1 = new TextBox();
                        list5.Clear();
                        sum = "label";
                        list5 = GetControlLocation(frmd, list3[1], sum);
                        txItem1.Name = "txAmount";
                        // Defaults to "0". Validation after OK rejects it unless the user enters a
                        // positive amount.
                        txItem1.Text = "0";
                        txItem1.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        txItem1.Left = txName.Left;
                        txItem1.Top = list5[1] - 2;
                        txItem1.Size = new System.Drawing.Size(190, 31);
                        txItem1.TabIndex = 1;
                        txItem1.TextAlign = HorizontalAlignment.Right;
                        // Validation, text-change handling and key filtering for the amount are
                        // handled by event handlers defined on frmDvalue.
                        txItem1.Validating += frmd.txItem1_Validating;
                        txItem1.TextChanged += frmd.txAmount_TextChanged;
                        txItem1.KeyPress += frmd.txAmount_KeyPress;


                        // The account box is read-only, so the user does not type the account. It
                        // is filled by AccStandard below and checked with CheckExistItem after OK.
                        var txItemID = new TextBox();
                        txItemID.Name = "txItemID";

                        // The combo takes the same row and column as txItemID (same Top, and Left
                        // equal to txName.Left) and is third in tab order. Its Click handler is
                        // defined on frmd.
                        var cbo = new ComboBox();
                        cbo.Name = "cboItemID";
                        list5.Clear();
                        sum = "label";
                        list5 = GetControlLocation(frmd, list3[2], sum);
                        txItemID.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        txItemID.Left = txItem1.Left;
                        txItemID.Top = list5[1] - 2;
                        txItemID.Size = new System.Drawing.Size(129, 31);
                        txItemID.ReadOnly = true;
                        txItemID.Validating += frmd.txItem1_Validating;

                        cbo.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        cbo.FormattingEnabled = true;
                        cbo.Left = txName.Left;
                        cbo.Top = list5[1] - 2;
                        cbo.Size = new System.Drawing.Size(147, 31);
                        cbo.TabIndex = 2;
                        cbo.Click += frmd.cboItem_Click;

                        // lbItemName and lbsmallItemName are placed at the same spot, 6 pixels
                        // right of the combo. lbItemName has a fixed 188x24 size, while
                        // lbsmallItemName sizes itself to its text.
                        var lbItemName = new Label();
                        lbItemName.AutoSize = false;
                        lbItemName.Name = "lbItemName";
                        lbItemName.Text = "利息收入";
                        lbItemName.Top = cbo.Top + 4;
                        lbItemName.Left = (cbo.Left + cbo.Width) + 6;
                        lbItemName.BackColor = Color.Transparent;
                        lbItemName.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbItemName.ForeColor = System.Drawing.SystemColors.ControlText;
                        lbItemName.Size = new System.Drawing.Size(188, 24);

                        var lbsmallItemName = new Label();
                        lbsmallItemName.AutoSize = true;
                        lbsmallItemName.Name = "lbsmallItemName";
                        lbsmallItemName.Text = "利息收入";
                        lbsmallItemName.Top = cbo.Top + 4;
                        lbsmallItemName.Left = (cbo.Left + cbo.Width) + 6;
                        lbsmallItemName.BackColor = Color.Transparent;
                        lbsmallItemName.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbsmallItemName.ForeColor = System.Drawing.SystemColors.ControlText;

                        // The unit label sits 4 pixels right of the amount box, and the blue hint
                        // about entering the pre-tax amount follows 4 pixels after the unit label.
                        var lbdollar = new Label();
                        lbdollar.AutoSize = true;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        lbdollar.Top = txItem1.Top + 4;
                        lbdollar.Left = (txItem1.Left + txItem1.Width) + 4;
                        lbdollar.BackColor = Color.Transparent;
                        lbdollar.Size = new System.Drawing.Size(30, 24);
                        lbdollar.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = System.Drawing.SystemColors.ControlText;

                        var lbwithouttax = new Label();
                        lbwithouttax.AutoSize = true;
                        lbwithouttax.Name = "lbwithouttax";
                        lbwithouttax.Text = $"請輸入未稅價，稅額於後續步驟進行填寫。";
                        lbwithouttax.Top = lbdollar.Top + 1;
                        lbwithouttax.Left = (lbdollar.Left + lbdollar.Width) + 4;
                        lbwithouttax.BackColor = Color.Transparent;
                        lbwithouttax.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbwithouttax.ForeColor = Color.FromArgb(13, 157, 218);

                        // Both notes go below the account row. The first sits 47 pixels under the
                        // bottom edge, taken as entry 1 plus entry 3 of the location list. The
                        // second sits 10 pixels below the first.
                        var lb1 = new Label();
                        list5.Clear();
                        sum = "label";
                        list5 = GetControlLocation(frmd, list3[2], sum);
                        lb1.AutoSize = true;
                        lb1.Name = "Notice1";
                        lb1.Text = "※ 若利息收入金額需使用含稅價，請改至【傳票登錄維護作業】操作。";
                        lb1.Top = list5[1] + list5[3] + 47;
                        lb1.Left = list5[0];
                        lb1.BackColor = Color.Transparent;
                        lb1.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lb1.ForeColor = Color.FromArgb(13, 157, 218);

                        var lb2 = new Label();
                        lb2.AutoSize = true;
                        lb2.Name = "Notice2";
                        lb2.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他利息收入明細】。";
                        lb2.Top = lb1.Top + lb1.Height + 10;
                        lb2.Left = lb1.Left;
                        lb2.BackColor = Color.Transparent;
                        lb2.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lb2.ForeColor = Color.FromArgb(13, 157, 218);

                        // The inputs are added after the three captions, so a scan of the Controls
                        // collection meets txName before txItemID and before txItem1 (named
                        // txAmount). Validation therefore reports the first failing field in that
                        // order.
                        frmd.ifRectangleChart1.Controls.Add(txName);
                        frmd.ifRectangleChart1.Controls.Add(txItemID);
                        frmd.ifRectangleChart1.Controls.Add(txItem1);
                        frmd.ifRectangleChart1.Controls.Add(cbo);
                        frmd.ifRectangleChart1.Controls.Add(lbItemName);
                        frmd.ifRectangleChart1.Controls.Add(lbdollar);
                        frmd.ifRectangleChart1.Controls.Add(lbsmallItemName);
                        frmd.ifRectangleChart1.Controls.Add(lb1);
                        frmd.ifRectangleChart1.Controls.Add(lb2);
                        frmd.ifRectangleChart1.Controls.Add(lbwithouttax);

                        // The default account code depends on the class member AccStandard; GAAP
                        // and EAS share one code, and IFRS uses another. For any other value
                        // txItemID stays empty, and the validation after OK asks the user to enter
                        // an account.
                        switch (AccStandard)
                        {
                            case "GAAP":
                                txItemID.Text = "7111";
                                break;
                            case "EAS":
                                txItemID.Text = "7111";
                                break;
                            case "IFRS":
                                txItemID.Text = "499804";
                                break;
                        }

                        // Cancel may end the wizard; OK validates the fields and, if they pass,
                        // adds the line.
                        DialogResult result6 = frmd.ShowDialog();
                        if (result6 == System.Windows.Forms.DialogResult.Cancel)
                        {
                            // Data.Records already has lines only if the user came back here from
                            // step 4 or from a previous document. In that case a confirmation is
                            // asked before discarding them. With nothing collected yet, the wizard
                            // ends without asking.
                            if (Data.Records.Count > 0)
                            {
                                if (IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + System.Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Warning) == IFMessageBoxDialogResult.Yes)
                                {
                                    step = 0;
                                }
                                else
                                {
                                    // Answering No keeps step at 3, which rebuilds this dialog
                                    // with empty inputs.
                                    step = 3;
                                }
                            }
                            else
                            {
                                step = 0;
                            }
                        }
                        else if (result6 == System.Windows.Forms.DialogResult.OK)
                        {
                            // Receive the checked account, note and amount. They start empty or
                            // zero, so the final test fails if the scan stopped before reaching a
                            // field.
                            string getname = "";
                            string getnote = "";
                            Decimal getitemamount = 0;
                            Record newline = new Record();
                            // Checks fields by control name. A failing field shows a message and
                            // breaks out of the scan. For the account, the CheckExistItem output
                            // is written back into the box, which then gets focus.
                            foreach (Control ctl in frmd.ifRectangleChart1.Controls)
                            {
                                if (ctl.Name == "txItemID")
                                {
                                    if (!string.IsNullOrEmpty(ctl.Text))
                                    {
                                        // CheckExistItem always assigns getname through its out
                                        // parameter. When it returns true, that value is written
                                        // into the box and becomes the account of the new line.
                                        if (!CheckExistItem(ctl.Text, out getname))
                                        {
                                            ctl.Text = getname;
                                            ctl.Focus();
                                            check = false;
                                            break;
                                        }
                                        else
                                        {
                                            ctl.Text = getname;
                                            check = true;
                                        }
                                    }
                                    else
                                    {
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        check = false;
                                        break;
                                    }
                                }
                                // An empty amount shows a message, and so does a zero or negative
                                // amount. Only a positive amount is kept.
                                if (ctl.Name == "txAmount")
                                {
                                    if (string.IsNullOrEmpty(ctl.Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        check = false;
                                        break;
                                    }
                                    else if (Convert.ToDecimal(ctl.Text) > 0)
                                    {
                                        // The typed amount goes through objUti.RoundValue with
                                        // strDecime, and the result, not the typed text, is used
                                        // for the line and for the total.
                                        getitemamount = objUti.RoundValue(Convert.ToDecimal(ctl.Text), strDecime);
                                        check = true;
                                    }
                                    else
                                    {
                                        IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        check = false;
                                        break;
                                    }
                                }
                                // The detail text must not be empty. It is trimmed and then
                                // becomes the line's note, which ends up as the summary text of
                                // the voucher detail row.
                                if (ctl.Name == "txName")
                                {
                                    if (string.IsNullOrEmpty(ctl.Text))
                                    {
                                        IFMessage.Show("利息收入明細不可空白!" + System.Environment.NewLine + $"您可以填寫利息來源、利率、收入期間，或其它需註記的事項等", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        check = false;
                                        break;
                                    }
                                    else
                                    {
                                        getnote = ctl.Text.Trim();
                                        check = true;
                                    }
                                }
                            }
                            // A line is added only if an account was returned, the amount is
                            // positive and the scan ended with check true. Otherwise step stays 3
                            // and a new, empty dialog is shown, so the user re-enters all fields.
                            if (((!string.IsNullOrEmpty(getname) && getitemamount > 0) & check))
                            {
                                // The detail line is a credit for the entered amount. It gets the
                                // account value from CheckExistItem and the step 2 department.
                                newline.Add(getname, depno);
                                newline.Note = getnote;
                                newline.Credit = getitemamount;
                                if (startprocess)
                                {
                                    TotalAmount += getitemamount;
                                }
                                else
                                {
                                    TotalAmount = 0;
                                }
                                // The same Record object goes into both lists: Data for saving,
                                // and records for the step 4 grid.
                                Data.AddRecord(newline);
                                records.Add(newline);
                                step++;
                            }
                        }
                        break;
                    // Step 4 lists the current document's detail lines. OK moves on to the
                    // collection step, a Yes result returns to step 3 for another line, and Cancel
                    // ends the wizard.
                    case 4:
                        {
                        var frmc = new frmDvalue();
                        frmc.btnAdd.Visible = true;
                        frmc.btnAdd.Text = "新增其他利息收入明細";
                        frmc.StepNote.Text = "已為您新增此利息收入的科目明細，您可以點選【新增其他利息收入明細】填寫其他利息收入明細的科目明細，若沒有其他利息收入明細，請點選【下一步】選填收取利息收入的方式及金額。";
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("以下為利息收入明細清單(分錄摘要清單)：");
                        // lblocation is moved to a fixed spot so the heading label and the grid
                        // panel below it are placed from a known origin.
                        frmc.lblocation.Location = new Point(22, 39);
                        Label lb = new Label();
                        lb.AutoSize = true;
                        lb.Left = frmc.lblocation.Left;
                        lb.Top = frmc.lblocation.Top;
                        lb.Text = sb.ToString();
                        lb.BackColor = Color.Transparent;
                        frmc.ifRectangleChart1.Controls.Add(lb);

                        var panel = new Panel();
                        panel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                                                                                    | AnchorStyles.Left)
                                                                                    | AnchorStyles.Right)));
                        panel.Left = lb.Left;
                        panel.Top = lb.Top + lb.Height + 24;
                        panel.Name = "dgvPanel";
                        // The panel fills the chart area minus a margin equal to its Left on each
                        // side and its Top above and below. For example, a 900x500 area with the
                        // panel at Left 22 and Top 80 gives 856x340. Anchoring on all four sides
                        // lets it resize with the form.
                        panel.Size = new Size(frmc.ifRectangleChart1.Width - panel.Left * 2, frmc.ifRectangleChart1.Height - panel.Top * 2);
                        frmc.ifRectangleChart1.Controls.Add(panel);

                        var dnote = new DataGridViewTextBoxColumn();
                        dnote.HeaderText = "摘要(利息收入明細/單號)";
                        dnote.Name = "dproduct";
                        dnote.ReadOnly = true;
                        dnote.Width = 350;
                        // Each column is bound through DataPropertyName to a property of Record:
                        // note, Credit, ItemID and ItemChineseName.
                        dnote.DataPropertyName = "note";

                        var damount = new DataGridViewTextBoxColumn();
                        var amountstyle = new DataGridViewCellStyle();
                        amountstyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        damount.DefaultCellStyle = amountstyle;
                        damount.HeaderText = "金額";
                        damount.Name = "dAmount";
                        damount.ReadOnly = true;
                        damount.Width = 200;
                        damount.DataPropertyName = "Credit";
                        // Amount cells use the same strDecime-based format as the labels, for
                        // example "##,##0.00" for 2 decimals.
                        damount.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);

                        var dItemID = new DataGridViewTextBoxColumn();
                        dItemID.HeaderText = "會計科目";
                        dItemID.Name = "dItemID";
                        dItemID.ReadOnly = true;
                        dItemID.Width = 120;
                        dItemID.DataPropertyName = "ItemID";

                        var dItemIDName = new DataGridViewTextBoxColumn();
                        dItemIDName.HeaderText = "科目名稱";
                        dItemIDName.Name = "dItemIDName";
                        dItemIDName.ReadOnly = true;
                        dItemIDName.Width = 280;
                        dItemIDName.DataPropertyName = "ItemChineseName";

                        amountstyle.WrapMode = DataGridViewTriState.True;

                        // An empty fill column takes up whatever width the four fixed-width
                        // columns leave.
                        var dgvd = new DataGridViewTextBoxColumn();
                        dgvd.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        dgvd.HeaderText = "";
                        dgvd.Name = "d";
                        dgvd.ReadOnly = true;

                        var productdgv = new DataGridView();
                        panel.Controls.Add(productdgv);
                        productdgv.Dock =DockStyle.Fill;
                        productdgv.BackgroundColor = Color.White;
                        productdgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                        DataGridViewCellStyle style1 = new DataGridViewCellStyle();
                        style1.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        style1.BackColor = Color.FromArgb(232, 246, 252);
                        style1.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        style1.ForeColor = SystemColors.WindowText;
                        style1.SelectionBackColor = Color.FromArgb(228, 243, 255);
                        style1.SelectionForeColor = SystemColors.ControlText;
                        style1.WrapMode = DataGridViewTriState.True;
                        productdgv.ColumnHeadersDefaultCellStyle = style1;
                        DataGridViewCellStyle style2 = new DataGridViewCellStyle();
                        style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        style2.BackColor = Color.White;
                        style2.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        style2.ForeColor = SystemColors.ControlText;
                        style2.SelectionBackColor = Color.FromArgb(213, 233, 243);
                        style2.SelectionForeColor = SystemColors.WindowText;
                        style2.WrapMode = DataGridViewTriState.False;
                        productdgv.DefaultCellStyle = style2;
                        DataGridViewCellStyle style4 = new DataGridViewCellStyle();
                        style4.BackColor = Color.White;
                        style4.SelectionBackColor = Color.White;
                        style4.Padding = new Padding(0, 1, 0, 1);
                        productdgv.RowHeadersDefaultCellStyle = style4;
                        productdgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(241, 241, 241);
                        productdgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        productdgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        // The grid shows the columns in this order: account, account name,
                        // summary, amount, filler.
                        productdgv.Columns.AddRange(dItemID, dItemIDName, dnote, damount, dgvd);
                        productdgv.EnableHeadersVisualStyles = false;
                        productdgv.GridColor = Color.FromArgb(230, 230, 230);
                        productdgv.BackgroundColor = Color.White;
                        productdgv.ForeColor = SystemColors.ControlText;
                        productdgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                        productdgv.Name = "productdgv";
                        productdgv.RowHeadersVisible = false;
                        productdgv.RowTemplate.Height = 24;
                        // AutoGenerateColumns is switched off before DataSource is set, so only
                        // the five defined columns appear.
                        productdgv.AutoGenerateColumns = false;
                        // The grid is bound directly to records. This step is rebuilt on every
                        // visit, so lines added in step 3 appear the next time it is shown.
                        productdgv.DataSource = records;
                        DialogResult result12 = frmc.ShowDialog();
                        if (result12 == DialogResult.Cancel)
                        {
                            step = 0;
                        }
                        else if (result12 == DialogResult.OK)
                        {
                            step++;
                        }
                        else if (result12 == DialogResult.Yes)
                        {
                            // Takes step from 4 back to 3 to enter another detail line.
                            step--;
                        }
                        break;
                        }
                    // Step 5, amounts received. Using the first three entries of list1 and list2,
                    // it builds one row per collection method: caption, amount box, unit label,
                    // read-only account box, account combo, two name labels, summary caption and
                    // summary box. Each control is named from its row key.
                    case 5:
                        string sTag = "";
                        var frmf = new frmCvalue();
                        List<string> list1 = new List<string>()
            { "Cash", "Transfer", "Cheque" ,"Other"};
                        List<string> list2 = new List<string>()
            { "現        金", "轉        帳", "其        他"};
                        // Next starts disabled. The instruction text asks the user to run the
                        // trial balance before moving on.
                        frmf.btnNext.Enabled = false;
                        frmf.DCtype = 0;
                        frmf.lbPoint.Text = "現        金";
                        frmf.Depno = depno;
                        frmf.StepNote.Text = "請填寫此次收取利息收入的方式及金額，若有多個收取方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
                        
                        var list6 = new List<int>();
                        // Captions are stacked under lbPoint at steps of its height plus 21
                        // pixels. For example, with Top 60 and Height 27 the rows sit at 60, 108
                        // and 156.
                        for (int x = 0; x < 3; x++)
                        {
                            var txpayname = new Label();
                            txpayname.AutoSize = false;
                            txpayname.BackColor = Color.Transparent;
                            txpayname.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            txpayname.ForeColor = System.Drawing.SystemColors.ControlText;
                            txpayname.Left = frmf.lbPoint.Left;
                            txpayname.Top = frmf.lbPoint.Top + x * frmf.lbPoint.Height + x * 21;
                            txpayname.Name = "lbpayname" + list1[x];
                            txpayname.Text = list2[x];
                            txpayname.Size = new System.Drawing.Size(110, 27);
                            frmf.ifRectangleChart1.Controls.Add(txpayname);
                        }
                        frmf.btnNext.TabIndex = 18;
                        frmf.btnCancel.TabIndex = 19;
                        // Each loop places its controls from the position of controls created by
                        // an earlier loop, found by name through GetControlLocation. So the loops
                        // must keep this order: captions, amounts, unit labels, account boxes,
                        // combos, name labels, summary captions, summary boxes.
                        for (int x = 0; x < 3; x++)
                        {
                            var txAmount = new TextBox();
                            list6.Clear();
                            sTag = "label";
                            list6 = GetControlLocation(frmf, "lbpayname" + list1[x], sTag);
                            txAmount.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            txAmount.Left = (list6[0] + list6[2]);
                            txAmount.Top = (list6[1] - 3);
                            txAmount.Name = "txAmount" + list1[x];
                            txAmount.Size = new System.Drawing.Size(130, 32);
                            txAmount.Text = "0";
                            // Amount boxes take tab positions 0 to 2, combos 6 to 8, summary boxes
                            // 12 to 14, and Next and Cancel 18 and 19.
                            txAmount.TabIndex = x;
                            txAmount.TextAlign = HorizontalAlignment.Right;
                            txAmount.TextChanged += frmf.txCash_TextChanged;
                            txAmount.Validating += frmf.txCash_Validating;
                            txAmount.KeyPress += frmf.txAmount_KeyPress;
                            frmf.ifRectangleChart1.Controls.Add(txAmount);

                        }
                        for (int x = 0; x < 3; x++)
                        {
                            var c = new Label();
                            c.AutoSize = true;
                            list6.Clear();
                            sTag = "textbox";
                            list6 = GetControlLocation(frmf, "txAmount" + list1[x], sTag);
                            c.BackColor = Color.Transparent;
                            c.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            c.ForeColor = System.Drawing.SystemColors.ControlText;
                            c.Left = list6[0] + list6[2] + 4;
                            c.Top = list6[1] + 3;
                            c.Name = "lb" + list1[x];
                            c.Text = "元";
                            frmf.ifRectangleChart1.Controls.Add(c);
                        }
                        // The read-only account box and the combo are both placed 5 pixels right
                        // of the row's unit label, so they occupy the same spot.
                        for (int x = 0; x < 3; x++)
                        {
                            var txitem = new TextBox();
                            list6.Clear();
                            sTag = "label";
                            list6 = GetControlLocation(frmf, "lb" + list1[x], sTag);
                            txitem.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            txitem.Left = (list6[0] + list6[2]) + 5;
                            txitem.Top = (list6[1] - 3);
                            txitem.Name = "txitem" + list1[x];
                            txitem.Size = new System.Drawing.Size(95, 32);
                            txitem.ReadOnly = true;
                            txitem.Validating += frmf.txitem_Validating;
                            frmf.ifRectangleChart1.Controls.Add(txitem);
                        }
                        for (int x = 0; x < 3; x++)
                        {
                            var cCD = new ComboBox();
                            list6.Clear();
                            sTag = "label";
                            list6 = GetControlLocation(frmf, "lb" + list1[x], sTag);
                            cCD.Font = new Font("微軟正黑體", 12.55F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            cCD.ForeColor = System.Drawing.SystemColors.ControlText;
                            cCD.FormattingEnabled = true;
                            cCD.Left = (list6[0] + list6[2]) + 5;
                            cCD.Top = (list6[1] - 3);
                            cCD.Name = "cbo" + list1[x];
                            cCD.TabIndex = 6 + x;
                            cCD.Size = new Size(113, 32);
                            cCD.Click += frmf.cboItem_Click;
                            frmf.ifRectangleChart1.Controls.Add(cCD);
                        }
                        // The lbname and lbsmallname labels of a row share one position, 5 pixels
                        // right of the combo.
                        for (int x = 0; x < 3; x++)
                        {
                            var lb = new Label();
                            list6.Clear();
                            sTag = "combobox";
                            list6 = GetControlLocation(frmf, "cbo" + list1[x], sTag);
                            lb.AutoSize = true;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;
                            lb.Left = (list6[0] + list6[2]) + 5;
                            lb.Top = (list6[1] + 3);
                            lb.Name = "lbname" + list1[x];
                            lb.Size = new System.Drawing.Size(103, 32);
                            frmf.ifRectangleChart1.Controls.Add(lb);
                        }
                        for (int x = 0; x < 3; x++)
                        {
                            var lblb = new Label();
                            list6.Clear();
                            sTag = "combobox";
                            list6 = GetControlLocation(frmf, "cbo" + list1[x], sTag);
                            lblb.AutoSize = true;
                            lblb.BackColor = Color.Transparent;
                            lblb.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lblb.ForeColor = System.Drawing.SystemColors.ControlText;
                            lblb.Left = (list6[0] + list6[2]) + 5;
                            lblb.Top = (list6[1] + 3);
                            lblb.Name = "lbsmallname" + list1[x];
                            lblb.Size = new System.Drawing.Size(188, 32);
                            frmf.ifRectangleChart1.Controls.Add(lblb);
                        }
                        // The summary caption is placed 110 pixels right of the end of the row's
                        // lbname label.
                        for (int x = 0; x < 3; x++)
                        {
                            var lb = new Label();
                            lb.AutoSize = true;
                            list6.Clear();
                            sTag = "label";
                            list6 = GetControlLocation(frmf, "lbname" + list1[x], sTag);
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;
                            lb.Left = (list6[0] + list6[2]) + 110;
                            lb.Top = (list6[1]);
                            lb.Name = "lbnote" + list1[x];
                            lb.Text = "摘要";
                            frmf.ifRectangleChart1.Controls.Add(lb);
                        }
                        for (int x = 0; x < 3; x++)
                        {
                            var textBox1 = new TextBox();
                            list6.Clear();
                            sTag = "label";
                            list6 = GetControlLocation(frmf, "lbnote" + list1[x], sTag);
                            textBox1.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            textBox1.Left = list6[0] + list6[2] + 6;
                            textBox1.Top = list6[1] - 3;
                            textBox1.Name = "txnote" + list1[x];
                            textBox1.TabIndex = 12 + x;
                            // Width is read before Size is assigned, so textBox1.Width is still
                            // the TextBox default of 100. For example, a form 1000 wide with Left
                            // at 700 gives a summary box 1000 - 700 - 100 - 10 = 190 wide.
                            textBox1.Size = new Size(frmf.Width - textBox1.Left - textBox1.Width - 10, 32);
                            textBox1.MaxLength = 50;
                            frmf.ifRectangleChart1.Controls.Add(textBox1);
                        }
                        // The expected total goes in the button panel, not the chart area, so it
                        // stays out of the row layout above.
                        var lbDtotal = new Label();
                        lbDtotal.AutoSize = true;
                        lbDtotal.BackColor = Color.Transparent;
                        lbDtotal.Font = new Font("微軟正黑體", 13.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbDtotal.ForeColor = System.Drawing.Color.Blue;
                        lbDtotal.Left = frmf.lbPoint.Left + 20;
                        lbDtotal.Top = 20;
                        lbDtotal.Name = "lbDtotal";
                        // Shows TotalAmount in the strDecime format. For example, detail lines of
                        // 1000 and 250.5 with 2 decimals show 1,250.50. The same value is handed
                        // to frmf.Amount.
                        lbDtotal.Text = "利息收入金額：" + TotalAmount.ToString("##,##0." + new string('0', strDecime));
                        frmf.Buttonpanel.Controls.Add(lbDtotal);
                        frmf.Amount = TotalAmount;

                        var lbCtotal = new Label();
                        lbCtotal.AutoSize = true;
                        lbCtotal.BackColor = Color.Transparent;
                        lbCtotal.Font = new Font("微軟正黑體", 13.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbCtotal.ForeColor = System.Drawing.Color.Red;
                        lbCtotal.Top = lbDtotal.Top;
                        lbCtotal.Left = lbDtotal.Left + lbDtotal.Width + 30;
                        lbCtotal.Name = "lbCtotal";
                        lbCtotal.Text = "已收取金額：0";
                        // Amountname is given the same caption text that starts lbCtotal's initial
                        // "0" display.
                        frmf.Amountname = "已收取金額";
                        frmf.Buttonpanel.Controls.Add(lbCtotal);

                        // Pre-fills the cash and transfer rows with default account codes for the
                        // current AccStandard, and their names from dtAccitem. dtAccitem must hold
                        // a row for each of these codes, because the first element of the Select
                        // result is taken directly. For any other AccStandard the rows stay empty.
                        switch (AccStandard)
                        {
                            case "GAAP":
                                foreach (Control ctrl in frmf.ifRectangleChart1.Controls)
                                {
                                    switch (ctrl.Name)
                                    {
                                        case "txitemCash":
                                            ctrl.Text = "1111";
                                            break;
                                        case "txitemTransfer":
                                            ctrl.Text = "1113";
                                            break;
                                        case "txitemOther":
                                            ctrl.Text = "";
                                            break;
                                        case "lbnameCash":
                                            ctrl.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            ctrl.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            ctrl.Text = "";
                                            break;
                                    }
                                }
                                break;
                            case "EAS":
                                foreach (Control ctrl in frmf.ifRectangleChart1.Controls)
                                {
                                    switch (ctrl.Name)
                                    {
                                        case "txitemCash":
                                            ctrl.Text = "1111";
                                            break;
                                        case "txitemTransfer":
                                            ctrl.Text = "1113";
                                            break;
                                        case "txitemOther":
                                            ctrl.Text = "";
                                            break;
                                        case "lbnameCash":
                                            ctrl.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            ctrl.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            ctrl.Text = "";
                                            break;
                                    }
                                }
                                break;
                            case "IFRS":
                                foreach (Control ctrl in frmf.ifRectangleChart1.Controls)
                                {
                                    switch (ctrl.Name)
                                    {
                                        case "txitemCash":
                                            ctrl.Text = "110101";
                                            break;
                                        case "txitemTransfer":
                                            ctrl.Text = "110102";
                                            break;
                                        case "txitemOther":
                                            ctrl.Text = "";
                                            break;
                                        case "lbnameCash":
                                            ctrl.Text = dtAccitem.Select("ItemID='110101'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            ctrl.Text = dtAccitem.Select("ItemID='110102'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            ctrl.Text = "";
                                            break;
                                    }
                                }
                                break;
                        }

                        // Cancel ends the wizard, OK adds the collection records, and Yes returns
                        // to step 4.
                        DialogResult result5 = frmf.ShowDialog();
                        // Reset after the dialog whatever the result, so the next document starts
                        // its total from zero.
                        startprocess = false;
                        TotalAmount = 0;
                        if (result5 == DialogResult.Cancel)
                        {
                            step = 0;
                        }
                        else if (result5 == DialogResult.OK)
                        {
                            // The records built by frmCvalue are appended after this document's
                            // detail lines, so Data holds each document's lines in the order they
                            // were entered.
                            listcount = frmf.recordlist.Count;
                            for (int x = 0; x <= listcount - 1; x++)
                            {
                                Data.AddRecord(frmf.recordlist[x]);
                            }
                            step++;
                        }
                        else if (result5 == DialogResult.Yes)
                        {
                            // Takes step from 5 back to the step 4 list.
                            step--;
                        }
                        break;
                    // Step 6 shows every record collected so far with the header data. OK saves,
                    // Yes starts another source document in the same voucher, and Cancel ends
                    // without saving.
                    case 6:
                        var frmh = new frmview();
                        frmh.btnAdd.Text = "新增其他利息收入單據(原始憑證)";
                        frmh.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他利息收入單據(原始憑證)】。";
                        // Both amount columns of the review grid use the strDecime format. The
                        // grid gets a new list built from Data.Records at this moment.
                        frmh.dgvVoucherView.AutoGenerateColumns = false;
                        frmh.dgvVoucherView.Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        frmh.dgvVoucherView.Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        frmh.dgvVoucherView.DataSource = Data.Records.ToList();

                        // Fills the summary labels in groupBox1 whose names start with "lb" in any
                        // letter case; the rest of the name selects which value is shown.
                        foreach (Control ctrl in frmh.ifRectangleChart1.Controls)
                        {
                            foreach (Control ctrl2 in frmh.groupBox1.Controls)
                            {
                                if (ctrl2.Name.Substring(0, 2).ToUpper() == "LB")
                                {
                                    switch (ctrl2.Name.Substring(2))
                                    {
                                        case "Date":
                                            ctrl2.Text = Data.Date.ToString("yyyy-MM-dd");
                                            break;
                                        case "Note":
                                            ctrl2.Text = Data.Note;
                                            break;
                                        case "Curr":
                                            ctrl2.Text = Data.currName;
                                            break;
                                        case "Rate":
                                            ctrl2.Text = Data.currRate.ToString();
                                            break;
                                        case "Systime":
                                            // lbSystime receives the current time as text here.
                                            // The save step parses it back with
                                            // Convert.ToDateTime, so the stored SysDate is the
                                            // time the review was built.
                                            ctrl2.Text = DateTime.Now.ToString();
                                            break;
                                        case "SysUser":
                                            ctrl2.Text = WinAppHelper.GetCurrentUserNo;
                                            break;
                                        case "SysName":
                                            ctrl2.Text = WinAppHelper.CurrentUserName;
                                            break;
                                        case "Voucount":
                                            ctrl2.Text = VouCount.ToString();
                                            break;
                                        case "DAmount":
                                            // DAmount and CAmount show the voucher's debit and
                                            // credit totals in the strDecime format.
                                            ctrl2.Text = Data.Debit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        case "CAmount":
                                            ctrl2.Text = Data.Credit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                    }
                                }
                            }
                        }

                        DialogResult result17 = frmh.ShowDialog();
                        if (result17 == DialogResult.Cancel)
                        {
                            step = 0;
                        }
                        else if (result17 == DialogResult.OK)
                        {
                            // Builds a master/detail DataSet from Data and saves it. Any exception
                            // in this block, including a failed voucher number request, is shown
                            // as a message and leaves step at 6, so the review dialog is rebuilt.
                            string returnID = "";
                            try
                            {
                                var vDataSet = new DataSet();
                                var vDt = new DataTable();
                                // Clone copies only the schema of the template tables, not their
                                // rows. The copies are renamed VOU100Master and VOU100Detail
                                // before being passed to RunAddData.
                                vDt = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                vDt.TableName = "VOU100Master";
                                vDataSet.Tables.Add(vDt);

                                var Vdate = Data.Date.ToString("yyyy/MM/dd");

                                try
                                {
                                    // Asks for a voucher number for the date formatted as
                                    // yyyy/MM/dd. An empty result is turned into an exception, and
                                    // any failure is rethrown with a prefix so the outer catch
                                    // shows a single message.
                                    returnID = objVOU100.AddID(Vdate);
                                    if (string.IsNullOrEmpty(returnID))
                                    {
                                        throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("傳票編號發生錯誤" + ex.Message);
                                }
                                // One master row carries the new number, the header data from step
                                // 2, the user, the document count and a source text marking it as
                                // produced by the wizard.
                                var drM = vDt.NewRow();
                                drM["VoucherID"] = returnID;
                                drM["VoucherType"] = "3";
                                drM["VouCount"] = 0;
                                drM["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                // Parses the review label's text back into a date; see where
                                // lbSystime is filled.
                                drM["SysDate"] = Convert.ToDateTime(frmh.lbSystime.Text);
                                drM["Status"] = "1";
                                drM["VoucherDate"] = Data.Date;
                                drM["Notes"] = Data.Note;
                                // The master amount is Data.Debit, the same total shown in the
                                // review's DAmount label.
                                drM["Amount"] = Data.Debit;
                                drM["CurrName"] = Data.currName;
                                drM["ExcRate"] = Data.currRate;
                                drM["Source"] = "產生自智能傳票精靈";
                                drM["VouCount"] = VouCount;
                                vDt.Rows.Add(drM);

                                var vdt2 = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                vdt2.TableName = "VOU100Detail";
                                int seq = 1;

                                // One detail row per Record, in Data order, numbered from 1 by
                                // seq. Each document's detail lines and collection records
                                // therefore keep the order in which they were entered.
                                for (int i = 0; i < Data.Records.Count; i++)
                                {
                                    var dr = vdt2.NewRow();
                                    dr["VoucherID"] = returnID;
                                    dr["SEQ"] = seq;
                                    dr["ItemID"] = Data.Records[i].ItemID;
                                    dr["DepNo"] = Data.Records[i].DepNo;
                                    // DAmount and CAmount are the entered amounts multiplied by
                                    // the master ExcRate, while CurrDAmount and CurrCAmount keep
                                    // the entered values. For example, a credit of 1000 at rate 1
                                    // stores 1000 in both; at rate 30 it stores 30000 in CAmount
                                    // and 1000 in CurrCAmount.
                                    dr["DAmount"] = Data.Records[i].Debit * Convert.ToDecimal(drM["ExcRate"]);
                                    dr["CAmount"] = Data.Records[i].Credit * Convert.ToDecimal(drM["ExcRate"]);
                                    dr["CurrDAmount"] = Data.Records[i].Debit;
                                    dr["CurrCAmount"] = Data.Records[i].Credit;
                                    dr["Notes"] = Data.Records[i].Note;
                                    vdt2.Rows.Add(dr);
                                    seq++;
                                }
                                vDataSet.Tables.Add(vdt2);
                                // On success, the user may open the saved voucher, and either
                                // answer ends the wizard. If RunAddData returns false, only an
                                // error is shown and step stays 6, so the review appears again and
                                // another OK asks for a new voucher number.
                                if (objVOU100.RunAddData(vDataSet))
                                {
                                    if (IFMessage.Show("傳票資料產生成功!!" + System.Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + System.Environment.NewLine + "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + System.Environment.NewLine + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.None) == IFMessageBoxDialogResult.Yes)
                                    {
                                        step = 0;
                                        // Sets objVOU100's query to start at the new voucher
                                        // number, with an empty end number, a wide date range and
                                        // type "0", before the VOU100 form is opened.
                                        objVOU100.BegID = returnID;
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
                                    IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                returnID = "";
                                IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                            }
                        }
                        else if (result17 == DialogResult.Yes)
                        {
                            // Adds another source document to the same voucher: back to step 3
                            // with VouCount raised and the step 4 grid list emptied. Data keeps
                            // all earlier records, so the review and the save include every
                            // document.
                            step = 3;
                            VouCount++;
                            records.Clear();
                        }
                        break;
                }
            }
        }
    }
}
