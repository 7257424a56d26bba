/*
 * Runs a step-by-step wizard that records an insurance expense voucher: an intro dialog, a
 * basic-data page, one or more expense-line pages, a list of the lines entered so far, a payment
 * page and a final review that saves the voucher. The local variable step drives a loop in which
 * each case builds its dialog in code, shows it modally and moves step forward or back according
 * to the button result; step 0 ends the loop. Expense lines go both into the Voucher object vo,
 * which holds every debit and credit line, and into recordlist, which only feeds the grid on the
 * list page. The review step writes vo into a master table and a detail table cloned from
 * dsVOUTemplate and saves them through objVOU100, then can open the voucher maintenance form on
 * the new ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ACCBase;
using ACCDAL.ProcessDAL;
using System.Data;
using ACCDAL;
using System.Resources;
using ACCPub;
using Microsoft.CSharp;
using ACCVOU.Voucherelf;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCVOU
{
    public partial class frmVOU000 : FormBase
    {
        #region 保險費
        /// <summary>
        /// 保險費傳票精靈
        /// </summary>
        private void insuranceexpenses()
        {
            // step is the wizard's state: 1 is the intro, 2 to 6 are the pages handled in the
            // switch below, and any value of 1 or less ends the while loop.
            int step = 1;
            // VouCount counts the source documents gathered into this voucher; it is set to 1 on
            // the basic-data page and raised by one each time the review page sends the user back
            // to add another document.
            VouCount = 0;
            // RecordA is the running total of expense amounts entered since the payment page last
            // closed; it is shown on that page and passed to it as the amount to be paid.
            decimal RecordA = 0;
            // strDecime is the number of decimal places from the SysDecime parameter; it drives
            // rounding of amounts and every "##,##0." display format built below, so a value of 2
            // gives "##,##0.00" and shows 1234.5 as 1,234.50.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
            // vo collects the voucher header (date, note, currency, rate) and all its lines until
            // the review step saves them.
            Voucherelf.Voucher vo = new Voucherelf.Voucher();       //新建物件，繼承相關屬性
            Voucherelf.frmIntro fi = new Voucherelf.frmIntro();     //新建物件，傳票精靈簡介
            // recordlist holds only the expense lines of the current source document for the
            // step-4 grid; it is cleared when the user starts another document, while vo keeps
            // every line.
            List<Record> recordlist = new List<Record>();

            //檢視/操作 傳票精靈說明視窗
            fi.StepNote.Text = "您此次要登錄的為【保險費】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            // Both notice texts are shown on the intro dialog; the second and third points match
            // what the code does, since amounts are rounded to strDecime places and no page offers
            // a way back to edit an entered line.
            fi.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine +
                               "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine +
                               "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            fi.lbnoticesign.Text = "注意事項：";
            fi.lbprocesssign.Text = "流程說明：";
            fi.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine +
                                "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine +
                                "3、填寫保險費的明細、金額、所屬的會計科目。" + Environment.NewLine +
                                "4、選擇支付費用的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine +
                                "5、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            //開始轉換頁面
            fi.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            fi.btnStart.ForeColor = Color.White;
            fi.btnCancel.BackColor = Color.White;
            fi.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
            // Cancelling the intro leaves before any state is touched, so nothing needs undoing.
            if (fi.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // Moves from the intro (1) to the basic-data page (2) so the loop condition step > 1
            // holds on entry.
            step++;

            // Each pass shows exactly one page; Cancel paths set step to 0 to leave, and paths
            // that must redisplay a page leave step unchanged so the same case runs again with a
            // freshly built form.
            while (step > 1)    //重複建立頁面，直到視窗關閉為止
            {
                switch (step)
                {
                    case 2:
                        //單據基本資料
                        Voucherelf.frmBasic fb = new Voucherelf.frmBasic();
                        // Basic data marks the first source document, so VouCount restarts at 1
                        // even if the page is shown again.
                        VouCount = 1;
                        fb.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        fb.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        fb.btnNext.ForeColor = Color.White;
                        fb.btnCancel.BackColor = Color.White;
                        fb.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);

                        // Only Cancel and OK are handled; any other result leaves step at 2 and
                        // the page is shown again.
                        DialogResult dialogResultO1_2 = fb.ShowDialog();
                        if (dialogResultO1_2 == DialogResult.Cancel)
                        {
                            step = 0;
                            break;
                        }
                        else if (dialogResultO1_2 == DialogResult.OK)
                        {
                            // The Currency table is read fresh each time this page is confirmed,
                            // to look up the rate of the default voucher currency.
                            DataSet ds = new ACCDAL.BAS.BAS180().CreateDataSet();
                            vo.Note = fb.note;
                            vo.Date = fb.date;
                            vo.currName = objUti.GetParValue("VouCurrency");
                            // The first row whose English name equals the VouCurrency parameter
                            // supplies currRate; if no row matches, currRate keeps whatever value
                            // vo already had.
                            foreach (DataRow dr in ds.Tables["Currency"].Rows)
                            {
                                if (dr["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    vo.currRate = Convert.ToDecimal(dr["ExcRate"]);
                                    break;
                                }
                            }
                            // depno is kept in a field because step 3 stamps it on every expense
                            // line and step 5 hands it to the payment form.
                            depno = fb.depno;
                            step++;
                        }
                        break;
                    case 3:
                        // The same form class is used here for input and in step 4 for the list;
                        // the entry fields are all created in code on its ifRectangleChart1
                        // surface.
                        Voucherelf.frmDvalue fe1_3 = new Voucherelf.frmDvalue();
                        // The add button is hidden on the entry page; adding another line is
                        // offered on the list page in step 4 instead.
                        fe1_3.btnAdd.Visible = false;
                        // startprocess lets the OK branch below add each accepted amount to
                        // RecordA; the payment step switches it off after its dialog closes.
                        startprocess = true;
                        // IsVerify holds the outcome of the field checks below; a line is recorded
                        // only when it is true once the check loop has finished.
                        bool IsVerify = false;//驗證輸入資料值
                        //給予表格名稱
                        List<string> name = new List<string>() { "Name", "Amount", "ItemID" };
                        List<string> showname = new List<string>() { "保險費明細", "保險費金額", "會計科目" };
                        //給予說明
                        fe1_3.StepNote.Text = "接下來，請您依據此次保險費的明細填寫以下資料。【保險費明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫保險種類、保險期間，或其它需註記的事項等。【保險費金額】請輸入發票（憑證）的金額。";
                        List<int> LocallistE1_3 = new List<int>();
                        //給予套件起始位置
                        fe1_3.lblocation.Text = "保險費明細";
                        // Tab order puts the three input fields first (0 to 2) and then Next,
                        // Cancel and Add (3 to 5).
                        fe1_3.btnNext.TabIndex = 3;
                        fe1_3.btnCancel.TabIndex = 4;
                        fe1_3.btnAdd.TabIndex = 5;
                        //套用Label
                        for (int i = 0; i < 3; i++)
                        {
                            Label lbcontrolE1_3 = new Label();
                            lbcontrolE1_3.AutoSize = true;
                            lbcontrolE1_3.Name = "lb" + name[i];
                            lbcontrolE1_3.Text = showname[i];
                            lbcontrolE1_3.Top = fe1_3.lblocation.Top + (i * fe1_3.lblocation.Height) + (i * 33);
                            lbcontrolE1_3.Left = fe1_3.lblocation.Left;
                            lbcontrolE1_3.BackColor = Color.Transparent;
                            lbcontrolE1_3.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbcontrolE1_3.ForeColor = SystemColors.ControlText;
                            fe1_3.ifRectangleChart1.Controls.Add(lbcontrolE1_3);
                        }
                        //摘要
                        TextBox txControlName = new TextBox();
                        LocallistE1_3.Clear();
                        // GetControlLocation returns a list whose entries 0 to 3 are used here as
                        // left, top, width and height of the named caption; the input controls are
                        // positioned from the captions added in the loop above, which is why that
                        // loop runs first.
                        LocallistE1_3 = GetControlLocation(fe1_3, name[0], "label");
                        txControlName.Name = "txName";
                        txControlName.Text = "";
                        txControlName.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        // The summary box starts 68 pixels to the right of its caption's right
                        // edge, and the amount box, the item box and the combo box reuse this left
                        // edge so the three inputs line up in one column.
                        txControlName.Left = LocallistE1_3[0] + LocallistE1_3[2] + 68;
                        // Raising each input 2 pixels above its caption's top lines the text
                        // baselines up.
                        txControlName.Top = LocallistE1_3[1] - 2;
                        txControlName.Size = new Size(535, 31);
                        txControlName.TabIndex = 0;
                        //金額
                        TextBox txControlAmount = new TextBox();
                        LocallistE1_3.Clear();
                        LocallistE1_3 = GetControlLocation(fe1_3, name[1], "label");
                        txControlAmount.Name = "txAmount";
                        // The amount starts at "0", so leaving it untouched is rejected by the
                        // positive-amount check on OK.
                        txControlAmount.Text = "0";
                        txControlAmount.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        txControlAmount.Left = txControlName.Left;
                        txControlAmount.Top = LocallistE1_3[1] - 2;
                        txControlAmount.Size = new Size(190, 31);
                        txControlAmount.TabIndex = 1;
                        txControlAmount.TextAlign = HorizontalAlignment.Right;
                        // The page's own handlers are attached to the code-built amount box for
                        // validation, text change and key filtering, because the control does not
                        // exist in the designer.
                        txControlAmount.Validating += fe1_3.txItem1_Validating;
                        txControlAmount.TextChanged += fe1_3.txAmount_TextChanged;
                        txControlAmount.KeyPress += fe1_3.txAmount_KeyPress;
                        //科目
                        TextBox txControlitemID = new TextBox();
                        LocallistE1_3.Clear();
                        LocallistE1_3 = GetControlLocation(fe1_3, name[2], "label");
                        txControlitemID.Name = "txItemID";
                        txControlitemID.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        txControlitemID.Left = txControlAmount.Left;
                        txControlitemID.Top = LocallistE1_3[1] - 2;
                        txControlitemID.Size = new Size(129, 31);
                        // The item code box is read-only, so the code can only come from the
                        // default set below or from whatever the combo box click handler writes
                        // into it.
                        txControlitemID.ReadOnly = true;
                        txControlitemID.Validating += fe1_3.txItem1_Validating;
                        //會計科目下拉
                        ComboBox cboControlItem = new ComboBox();
                        cboControlItem.Name = "cboItemID";
                        LocallistE1_3.Clear();
                        LocallistE1_3 = GetControlLocation(fe1_3, name[2], "label");
                        cboControlItem.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        cboControlItem.FormattingEnabled = true;
                        // The combo box takes the same left and top as the item code box, so the
                        // two occupy the same spot on the third row.
                        cboControlItem.Left = txControlName.Left;
                        cboControlItem.Top = LocallistE1_3[1] - 2;
                        cboControlItem.Size = new Size(147, 31);
                        cboControlItem.TabIndex = 2;
                        cboControlItem.Click += fe1_3.cboItem_Click;
                        //保險費
                        Label lbControlItem = new Label();
                        lbControlItem.AutoSize = false;
                        lbControlItem.Name = "lbItemName";
                        lbControlItem.Text = "保險費";
                        // Both item name labels sit 4 pixels below the combo top and 6 pixels
                        // right of its edge (left edge plus its width of 147); one is a fixed
                        // 188x24 box, the other sizes itself to its text.
                        lbControlItem.Top = cboControlItem.Top + 4;
                        lbControlItem.Left = cboControlItem.Left + cboControlItem.Width + 6;
                        lbControlItem.BackColor = Color.Transparent;
                        lbControlItem.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbControlItem.ForeColor = SystemColors.ControlText;
                        lbControlItem.Size = new Size(188, 24);
                        //保險費-String
                        Label lbsmallControlItem = new Label();
                        lbsmallControlItem.AutoSize = true;
                        lbsmallControlItem.Name = "lbsmallItemName";
                        lbsmallControlItem.Text = "保險費";
                        lbsmallControlItem.Top = cboControlItem.Top + 4;
                        lbsmallControlItem.Left = cboControlItem.Left + cboControlItem.Width + 6;
                        lbsmallControlItem.BackColor = Color.Transparent;
                        lbsmallControlItem.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbsmallControlItem.ForeColor = SystemColors.ControlText;
                        //元
                        Label lbdollar = new Label();
                        lbdollar.AutoSize = true;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        // The currency unit label sits 4 pixels right of the amount box, which is
                        // 190 pixels wide.
                        lbdollar.Top = txControlAmount.Top + 4;
                        lbdollar.Left = txControlAmount.Left + txControlAmount.Width + 4;
                        lbdollar.BackColor = Color.Transparent;
                        lbdollar.Size = new Size(30, 24);
                        lbdollar.Font = new Font("微軟正黑體", 13.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = SystemColors.ControlText;
                        //新增其他保險費明細Label
                        Label notice1 = new Label();
                        LocallistE1_3.Clear();
                        LocallistE1_3 = GetControlLocation(fe1_3, name[2], "label");
                        notice1.AutoSize = true;
                        notice1.Name = "Notice1";
                        notice1.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他保險費明細】。";
                        // The hint goes 47 pixels below the bottom of the account caption (its top
                        // plus its height), aligned with the caption's left edge.
                        notice1.Top = LocallistE1_3[1] + LocallistE1_3[3] + 47;
                        notice1.Left = LocallistE1_3[0];
                        notice1.BackColor = Color.Transparent;
                        notice1.Font = new Font("微軟正黑體", 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        notice1.ForeColor = Color.FromArgb(13, 157, 218);
                        // The inputs are added only after all positions are computed; the position
                        // lookups above only need the captions, which were added earlier.
                        fe1_3.ifRectangleChart1.Controls.Add(txControlName);
                        fe1_3.ifRectangleChart1.Controls.Add(txControlitemID);
                        fe1_3.ifRectangleChart1.Controls.Add(txControlAmount);
                        fe1_3.ifRectangleChart1.Controls.Add(cboControlItem);
                        fe1_3.ifRectangleChart1.Controls.Add(lbControlItem);
                        fe1_3.ifRectangleChart1.Controls.Add(lbdollar);
                        fe1_3.ifRectangleChart1.Controls.Add(lbsmallControlItem);
                        fe1_3.ifRectangleChart1.Controls.Add(notice1);
                        //科目帶入
                        switch (AccStandard)
                        {
                            case "GAAP":
                                txControlitemID.Text = "6262";
                                break;
                            case "EAS":
                                txControlitemID.Text = "6120";
                                break;
                            case "IFRS":
                                txControlitemID.Text = "520110";
                                break;
                        }
                        //檢視/操作 視窗
                        DialogResult dialogResultE1_3 = fe1_3.ShowDialog();
                        if (dialogResultE1_3 == DialogResult.Cancel)
                        {
                            // Lines already in vo, from an earlier pass of this step or an earlier
                            // document, trigger a confirmation because cancelling discards them.
                            if (vo.Records.Count > 0)
                            {
                                if (com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                                {
                                    step = 0;
                                    break;
                                }
                                // Answering No keeps step at 3, so the entry page is rebuilt empty
                                // rather than restored with the values just typed.
                                step = 3;//不取消則停留在步驟3
                                break;
                            }
                            step = 0;
                            break;
                        }
                        else if (dialogResultE1_3 == DialogResult.OK)//若"保險費金額"、"科目"、"摘要"是否有符合要求
                        {
                            //科目、金額、摘要
                            string ItemE1_3 = "";
                            string NoteE1_3 = "";
                            decimal AmountE1_3 = 0;

                            Record recordE1_3 = new Record();

                            // Checks the three inputs in whatever order they appear in the chart's
                            // control collection; any failed check breaks out of this loop only,
                            // not out of the switch.
                            foreach (Control control in fe1_3.ifRectangleChart1.Controls)
                            {
                                //科目
                                if (control.Name == "txItemID")
                                {
                                    // An empty item code stops with a warning; a non-empty one is
                                    // checked by CheckExistItem, whose out value replaces the box
                                    // text in both outcomes.
                                    if (!string.IsNullOrEmpty(((TextBox)control).Text))//判斷是否為空值
                                    {
                                        // When the code is not accepted, IsVerify stays false, so
                                        // the condition after the loop sends the wizard back to
                                        // this step.
                                        if (!CheckExistItem(((TextBox)control).Text, out ItemE1_3))
                                        {
                                            ((TextBox)control).Text = ItemE1_3;
                                            ((TextBox)control).Focus();
                                            IsVerify = false;
                                            break;
                                        }
                                        else
                                        {
                                            ((TextBox)control).Text = ItemE1_3;
                                            IsVerify = true;
                                        }
                                    }
                                    else
                                    {
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        IsVerify = false;
                                        break;
                                    }
                                }
                                //金額
                                if (control.Name == "txAmount")
                                {
                                    // The amount must be present and above zero; the conversion
                                    // assumes the text is numeric, and an accepted value is
                                    // rounded to strDecime places through RoundValue.
                                    if (string.IsNullOrEmpty(((TextBox)control).Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        IsVerify = false;
                                        break;
                                    }
                                    else if (Convert.ToDecimal(((TextBox)control).Text) > 0)
                                    {
                                        AmountE1_3 = objUti.RoundValue((Convert.ToDecimal(((TextBox)control).Text)), strDecime);
                                        IsVerify = true;
                                    }
                                    else
                                    {
                                        IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        IsVerify = false;
                                        break;
                                    }
                                }
                                //摘要
                                if (control.Name == "txName")
                                {
                                    // The summary may not be empty; it is trimmed and later
                                    // becomes the line's note, shown in the step-4 grid and saved
                                    // in the detail Notes column.
                                    if (string.IsNullOrEmpty(((TextBox)control).Text))
                                    {
                                        IFMessage.Show("保險費明細不可空白!" + Environment.NewLine + "您可以填寫保險種類、保險期間，或其它需註記的事項等。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        IsVerify = false;
                                        break;
                                    }
                                    else
                                    {
                                        NoteE1_3 = ((TextBox)control).Text.Trim();
                                        IsVerify = true;
                                    }
                                }
                            }
                            // A line is recorded only when an item code came back, the rounded
                            // amount is above zero and the last check that ran passed; otherwise
                            // the break leaves step at 3 and the page is built again from scratch.
                            if (!(string.IsNullOrEmpty(ItemE1_3)) && (AmountE1_3 > 0) && IsVerify)
                            {
                                // The line takes the validated item code, the department chosen in
                                // step 2, the summary as note and the amount as a debit.
                                recordE1_3.Add(ItemE1_3, depno);
                                recordE1_3.Note = NoteE1_3;
                                recordE1_3.Debit = AmountE1_3;
                                // While startprocess is true each accepted amount adds to RecordA;
                                // for example lines of 1,000 and 500 give a payment target of
                                // 1,500 on the next payment page.
                                if (startprocess)
                                {
                                    RecordA = RecordA + AmountE1_3;
                                }
                                else
                                {
                                    RecordA = 0;
                                }

                                // The line goes into vo for saving and into recordlist for the
                                // list grid in step 4; the two are cleared at different times.
                                vo.AddRecord(recordE1_3);
                                recordlist.Add(recordE1_3);
                            }
                            else
                            {
                                break;
                            }
                            // After a recorded line the wizard moves on to the list page.
                            step++;
                            break;
                        }
                        break;
                    case 4://是否有其他的保險費
                        // Step 4 shows the lines entered so far for this document and lets the
                        // user add another line (back to step 3) or continue to payment (step 5).
                        Voucherelf.frmDvalue fe456 = new Voucherelf.frmDvalue();
                        fe456.btnAdd.Visible = true;
                        fe456.btnAdd.Text = "新增其他保險費明細";
                        fe456.StepNote.Text = "已為您新增此保險費的科目明細，您可以點選【新增其他保險費明細】填寫其他保險費明細的科目明細，若沒有其他保險費明細，請點選【下一步】選擇支付方式。";
                        StringBuilder tableText = new StringBuilder();
                        tableText.AppendLine("以下為保險費明細清單(分錄摘要清單)：");
                        // Moving lblocation fixes the anchor for the heading label and the grid
                        // panel below it.
                        fe456.lblocation.Location = new Point(22, 39);

                        Label txts = new Label();
                        txts.AutoSize = true;
                        txts.Left = fe456.lblocation.Left;
                        txts.Top = fe456.lblocation.Top;
                        txts.Text = tableText.ToString();
                        txts.BackColor = Color.Transparent;
                        fe456.ifRectangleChart1.Controls.Add(txts);

                        // 創建 Panel 控件
                        Panel panel = new Panel();
                        panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        panel.Left = txts.Left;
                        // The panel starts 24 pixels below the heading label.
                        panel.Top = txts.Top + txts.Height + 24;
                        panel.Name = "dgvPanel";
                        // The panel keeps equal margins on both sides: with a chart width of 900
                        // and a left of 22 it is 856 wide; its height likewise subtracts twice its
                        // top.
                        panel.Size = new Size(fe456.ifRectangleChart1.Width - (panel.Left * 2), (fe456.ifRectangleChart1.Height - (panel.Top * 2)));
                        fe456.ifRectangleChart1.Controls.Add(panel);
                        //表格內容
                        //產品  
                        DataGridViewTextBoxColumn dproduct = new DataGridViewTextBoxColumn();
                        dproduct.HeaderText = "摘要(保險費明細/單號)";
                        dproduct.Name = "dproduct";
                        dproduct.ReadOnly = true;
                        dproduct.Width = 350;
                        // DataPropertyName binds each column to a property of the Record objects
                        // in recordlist; this column shows the note text.
                        dproduct.DataPropertyName = "note";
                        //金額
                        DataGridViewTextBoxColumn dAmount = new DataGridViewTextBoxColumn();
                        DataGridViewCellStyle dAmountcellStyle = new DataGridViewCellStyle();
                        dAmountcellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dAmount.DefaultCellStyle = dAmountcellStyle;
                        dAmount.HeaderText = "金額";
                        dAmount.Name = "dAmount";
                        dAmount.ReadOnly = true;
                        dAmount.Width = 200;
                        dAmount.DataPropertyName = "Debit";
                        // Amounts display with strDecime decimals, matching the rounding done when
                        // each line was accepted.
                        dAmount.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        //科目
                        DataGridViewTextBoxColumn dItemID = new DataGridViewTextBoxColumn();
                        dItemID.HeaderText = "會計科目";
                        dItemID.Name = "dItemID";
                        dItemID.ReadOnly = true;
                        dItemID.Width = 120;
                        dItemID.DataPropertyName = "ItemID";
                        //科目名稱
                        DataGridViewTextBoxColumn dItemIDname = new DataGridViewTextBoxColumn();
                        dItemIDname.HeaderText = "科目名稱";
                        dItemIDname.Name = "dItemIDName";
                        dItemIDname.ReadOnly = true;
                        dItemIDname.Width = 280;
                        dItemIDname.DataPropertyName = "ItemChineseName";
                        //邊界內容
                        DataGridViewCellStyle dcellStyle = new DataGridViewCellStyle();
                        dAmountcellStyle.WrapMode = DataGridViewTriState.True;
                        // The last column has no bound property; with Fill mode it only takes up
                        // the grid width left after the fixed columns.
                        DataGridViewTextBoxColumn d = new DataGridViewTextBoxColumn();
                        d.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        d.HeaderText = "";
                        d.Name = "d";
                        d.ReadOnly = true;


                        DataGridView productdgv = new DataGridView();
                        DataGridViewCellStyle DefaultCellStyle = new DataGridViewCellStyle();
                        DataGridViewCellStyle ColumnHeaderStyle = new DataGridViewCellStyle();
                        DataGridViewCellStyle RowHeaderStyle = new DataGridViewCellStyle();
                        // The grid fills the panel, so resizing the anchored panel resizes the
                        // grid.
                        panel.Controls.Add(productdgv);
                        productdgv.Dock = DockStyle.Fill;
                        productdgv.BackgroundColor = Color.White;
                        productdgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                        DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        DefaultCellStyle.BackColor = Color.FromArgb(232, 246, 252);
                        DefaultCellStyle.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        DefaultCellStyle.ForeColor = SystemColors.WindowText;
                        DefaultCellStyle.SelectionBackColor = Color.FromArgb(228, 243, 255);
                        DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
                        DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                        // The header row takes the light-blue style built first and body cells
                        // take the white one built second, whatever the variable names suggest.
                        productdgv.ColumnHeadersDefaultCellStyle = DefaultCellStyle;
                        ColumnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        ColumnHeaderStyle.BackColor = Color.White;
                        ColumnHeaderStyle.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        ColumnHeaderStyle.ForeColor = SystemColors.ControlText;
                        ColumnHeaderStyle.SelectionBackColor = Color.FromArgb(213, 233, 243);
                        ColumnHeaderStyle.SelectionForeColor = SystemColors.WindowText;
                        ColumnHeaderStyle.WrapMode = DataGridViewTriState.False;
                        productdgv.DefaultCellStyle = ColumnHeaderStyle;
                        RowHeaderStyle.BackColor = Color.White;
                        RowHeaderStyle.SelectionBackColor = Color.White;
                        RowHeaderStyle.Padding = new Padding(0, 1, 0, 1);
                        productdgv.RowHeadersDefaultCellStyle = RowHeaderStyle;
                        productdgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(241, 241, 241);
                        productdgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        productdgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        // Column order shown to the user is item code, item name, summary, amount
                        // and then the filler column.
                        productdgv.Columns.AddRange(new DataGridViewColumn[]{dItemID,dItemIDname,dproduct,dAmount,
                        d});
                        productdgv.EnableHeadersVisualStyles = false;
                        productdgv.GridColor = Color.FromArgb(230, 230, 230);
                        productdgv.BackgroundColor = Color.White;
                        productdgv.ForeColor = SystemColors.ControlText;
                        productdgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                        productdgv.Name = "productdgv";
                        productdgv.RowHeadersVisible = false;
                        productdgv.RowTemplate.Height = 24;

                        // Turning off column generation keeps the grid to the five columns above
                        // instead of one per public property of Record.
                        productdgv.AutoGenerateColumns = false;
                        // Binding directly to recordlist shows every line accepted for the current
                        // document, in the order they were added.
                        productdgv.DataSource = recordlist;
                        //檢視/操作 視窗
                        DialogResult diFrmvalue = fe456.ShowDialog();
                        // Cancel here ends the wizard without a confirmation, even though lines
                        // have been entered.
                        if (diFrmvalue == DialogResult.Cancel)
                        {
                            step = 0;
                            break;
                        }
                        else if (diFrmvalue == DialogResult.OK)//下一步選擇支付方式
                        {
                            step++;
                            break;
                        }
                        else if (diFrmvalue == DialogResult.Yes)//若是點選新增則回到步驟3
                        {
                            step = step - 1;
                            break;
                        }
                        break;
                    case 5://對方科目明細，支付方式
                        // D56control holds the kind of control passed to each position lookup
                        // below.
                        string D56control = "";

                        Voucherelf.frmCvalue fe567 = new Voucherelf.frmCvalue();
                        // namefrmcvalue gives the three payment methods' name suffixes and
                        // showfrmcvalue their captions; every loop below builds one control per
                        // method using the same index.
                        List<string> namefrmcvalue = new List<string>() { "Cash", "Transfer", "Other" };
                        List<string> showfrmcvalue = new List<string>() { "現        金", "轉        帳", "其        他" };
                        // Next starts disabled on the payment page; from here on its state is left
                        // to the page's own handlers.
                        fe567.btnNext.Enabled = false;
                        fe567.DCtype = 1;
                        fe567.lbPoint.Text = "現        金";
                        // The payment form gets the department from step 2 so it can apply it to
                        // the payment lines it builds.
                        fe567.Depno = depno;
                        fe567.StepNote.Text = "請填寫此次支付費用的方式及金額，若有多個支付方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
                        List<int> Locallistfrmcvalue = new List<int>();

                        // Tab order runs amounts 0 to 2, item combos 6 to 8, notes 12 to 14, then
                        // Next 18 and Cancel 19.
                        fe567.btnNext.TabIndex = 18;
                        fe567.btnCancel.TabIndex = 19;
                        //中間部分
                        for (int i = 0; i < 3; i++)
                        {
                            Label lbPenalty = new Label();
                            lbPenalty.AutoSize = false;
                            lbPenalty.BackColor = Color.Transparent;
                            lbPenalty.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbPenalty.ForeColor = SystemColors.ControlText;
                            lbPenalty.Left = fe567.lbPoint.Left;
                            lbPenalty.Top = fe567.lbPoint.Top + (i * fe567.lbPoint.Height) + (i * 21);
                            lbPenalty.Name = "lbpayname" + namefrmcvalue[i];
                            lbPenalty.Text = showfrmcvalue[i];
                            lbPenalty.Size = new Size(110, 27);
                            fe567.ifRectangleChart1.Controls.Add(lbPenalty);
                        }

                        // The controls of each row are built in layers, each placed from the
                        // control of the layer before, so the loops must stay in this order:
                        // caption, amount, unit label, item box and combo, item names, note
                        // caption and note box.
                        for (int i = 0; i < 3; i++)
                        {
                            TextBox txPenalty = new TextBox();
                            Locallistfrmcvalue.Clear();
                            D56control = "label";
                            Locallistfrmcvalue = GetControlLocation(fe567, "lbpayname" + namefrmcvalue[i], D56control);
                            txPenalty.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            // Caption labels have a fixed width of 110, so every amount box starts
                            // at the same x position.
                            txPenalty.Left = Locallistfrmcvalue[0] + Locallistfrmcvalue[2];
                            txPenalty.Top = Locallistfrmcvalue[1] - 3;
                            txPenalty.Name = "txAmount" + namefrmcvalue[i];
                            txPenalty.Size = new Size(130, 32);
                            txPenalty.Text = "0";
                            txPenalty.TabIndex = i;
                            txPenalty.TextAlign = HorizontalAlignment.Right;
                            // The payment form's own handlers react to typing and validating in
                            // each amount box.
                            txPenalty.TextChanged += fe567.txCash_TextChanged;
                            txPenalty.Validating += fe567.txCash_Validating;
                            txPenalty.KeyPress += fe567.txAmount_KeyPress;
                            fe567.ifRectangleChart1.Controls.Add(txPenalty);
                        }

                        //元
                        for (int i = 0; i < 3; i++)
                        {
                            Label lbPenaltysmall = new Label();
                            lbPenaltysmall.AutoSize = true;
                            Locallistfrmcvalue.Clear();
                            D56control = "textbox";
                            Locallistfrmcvalue = GetControlLocation(fe567, "txAmount" + namefrmcvalue[i], D56control);
                            lbPenaltysmall.BackColor = Color.Transparent;
                            lbPenaltysmall.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbPenaltysmall.ForeColor = SystemColors.ControlText;
                            // Each unit label sits 4 pixels right of its amount box and 3 pixels
                            // lower.
                            lbPenaltysmall.Left = Locallistfrmcvalue[0] + Locallistfrmcvalue[2] + 4;
                            lbPenaltysmall.Top = Locallistfrmcvalue[1] + 3;
                            lbPenaltysmall.Name = "lb" + namefrmcvalue[i];
                            lbPenaltysmall.Text = "元";
                            fe567.ifRectangleChart1.Controls.Add(lbPenaltysmall);
                        }
                        //科目
                        for (int i = 0; i < 3; i++)
                        {
                            // Item code boxes are read-only, like the expense one, and get their
                            // value from the defaults below or from the combo handling.
                            TextBox txPenaltyitem = new TextBox();
                            Locallistfrmcvalue.Clear();
                            D56control = "label";
                            Locallistfrmcvalue = GetControlLocation(fe567, "lb" + namefrmcvalue[i], D56control);
                            txPenaltyitem.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            txPenaltyitem.Left = Locallistfrmcvalue[0] + Locallistfrmcvalue[2] + 5;
                            txPenaltyitem.Top = Locallistfrmcvalue[1] - 3;
                            txPenaltyitem.Name = "txitem" + namefrmcvalue[i];
                            txPenaltyitem.Size = new Size((95), 32);
                            txPenaltyitem.ReadOnly = true;
                            txPenaltyitem.Validating += fe567.txitem_Validating;
                            fe567.ifRectangleChart1.Controls.Add(txPenaltyitem);
                        }
                        //會計科目下拉
                        for (int i = 0; i < 3; i++)
                        {
                            ComboBox cboPenaltyItem = new ComboBox();
                            Locallistfrmcvalue.Clear();
                            D56control = "label";
                            Locallistfrmcvalue = GetControlLocation(fe567, "lb" + namefrmcvalue[i], D56control);
                            cboPenaltyItem.Font = new Font("微軟正黑體", 12.55f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            cboPenaltyItem.ForeColor = SystemColors.ControlText;
                            cboPenaltyItem.FormattingEnabled = true;
                            // The combo box shares the item code box's position after the unit
                            // label, so both cover the same spot in the row.
                            cboPenaltyItem.Left = Locallistfrmcvalue[0] + Locallistfrmcvalue[2] + 5;
                            cboPenaltyItem.Top = Locallistfrmcvalue[1] - 3;
                            cboPenaltyItem.Name = "cbo" + namefrmcvalue[i];
                            cboPenaltyItem.TabIndex = 6 + i;
                            cboPenaltyItem.Size = new Size(113, 32);
                            cboPenaltyItem.Click += fe567.cboItem_Click;
                            fe567.ifRectangleChart1.Controls.Add(cboPenaltyItem);
                        }
                        //科目明細
                        for (int i = 0; i < 3; i++)
                        {
                            Label lbpenaltyname = new Label();
                            Locallistfrmcvalue.Clear();
                            D56control = "combobox";
                            // Both item name labels are placed 5 pixels right of the combo box;
                            // the larger one is 188 pixels wide.
                            Locallistfrmcvalue = GetControlLocation(fe567, "cbo" + namefrmcvalue[i], D56control);
                            lbpenaltyname.AutoSize = true;
                            lbpenaltyname.BackColor = Color.Transparent;
                            lbpenaltyname.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbpenaltyname.ForeColor = SystemColors.ControlText;
                            lbpenaltyname.Left = Locallistfrmcvalue[0] + Locallistfrmcvalue[2] + 5;
                            lbpenaltyname.Top = Locallistfrmcvalue[1] + 3;
                            lbpenaltyname.Name = "lbname" + namefrmcvalue[i];
                            lbpenaltyname.Size = new Size((103), (32));
                            fe567.ifRectangleChart1.Controls.Add(lbpenaltyname);
                        }
                        //科目明細-String
                        for (int i = 0; i < 3; i++)
                        {
                            Label lbpenaltynamesmall = new Label();
                            Locallistfrmcvalue.Clear();
                            D56control = "combobox";
                            Locallistfrmcvalue = GetControlLocation(fe567, "cbo" + namefrmcvalue[i], D56control);
                            lbpenaltynamesmall.AutoSize = true;
                            lbpenaltynamesmall.BackColor = Color.Transparent;
                            lbpenaltynamesmall.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbpenaltynamesmall.ForeColor = SystemColors.ControlText;
                            lbpenaltynamesmall.Left = Locallistfrmcvalue[0] + Locallistfrmcvalue[2] + 5;
                            lbpenaltynamesmall.Top = Locallistfrmcvalue[1] + 3;
                            lbpenaltynamesmall.Name = "lbsmallname" + namefrmcvalue[i];
                            lbpenaltynamesmall.Size = new Size((188), (32));
                            fe567.ifRectangleChart1.Controls.Add(lbpenaltynamesmall);
                        }


                        //摘要
                        for (int i = 0; i < 3; i++)
                        {
                            Label lbPenaltynote = new Label();
                            Locallistfrmcvalue.Clear();
                            D56control = "label";
                            Locallistfrmcvalue = GetControlLocation(fe567, "lbname" + namefrmcvalue[i], D56control);
                            lbPenaltynote.AutoSize = true;
                            lbPenaltynote.BackColor = Color.Transparent;
                            lbPenaltynote.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbPenaltynote.ForeColor = SystemColors.ControlText;
                            // The note caption is placed 110 pixels beyond the item name label's
                            // right edge to leave room for long account names.
                            lbPenaltynote.Left = Locallistfrmcvalue[0] + Locallistfrmcvalue[2] + 110;
                            lbPenaltynote.Top = Locallistfrmcvalue[1];
                            lbPenaltynote.Name = "lbnote" + namefrmcvalue[i];
                            lbPenaltynote.Text = "摘要";
                            fe567.ifRectangleChart1.Controls.Add(lbPenaltynote);
                        }
                        for (int i = 0; i < 3; i++)
                        {
                            TextBox txPenaltynote = new TextBox();
                            Locallistfrmcvalue.Clear();
                            D56control = "label";
                            Locallistfrmcvalue = GetControlLocation(fe567, "lbnote" + namefrmcvalue[i], D56control);
                            txPenaltynote.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            txPenaltynote.Left = Locallistfrmcvalue[0] + Locallistfrmcvalue[2] + 6;
                            txPenaltynote.Top = Locallistfrmcvalue[1] - 3;
                            txPenaltynote.Name = "txnote" + namefrmcvalue[i];
                            txPenaltynote.TabIndex = 12 + i;
                            // Each note box runs to 10 pixels short of the form width, measured
                            // using the box's width before it is resized, and takes at most 50
                            // characters.
                            txPenaltynote.Size = new Size(fe567.Width - txPenaltynote.Left - txPenaltynote.Width - 10, 32);
                            txPenaltynote.MaxLength = 50;
                            fe567.ifRectangleChart1.Controls.Add(txPenaltynote);
                        }
                        //上頭部分
                        //總金額
                        Label lbDtotal = new Label();
                        lbDtotal.AutoSize = true;
                        lbDtotal.BackColor = Color.Transparent;
                        lbDtotal.Font = new Font("微軟正黑體", 13.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbDtotal.ForeColor = Color.Blue;
                        lbDtotal.Left = fe567.lbPoint.Left + 20;
                        lbDtotal.Top = 20;
                        lbDtotal.Name = "lbDtotal";
                        // The top panel shows the expense total RecordA in the strDecime format;
                        // for 1,500 with two decimals it reads 1,500.00.
                        lbDtotal.Text = "保險費金額：" + RecordA.ToString("##,##0." + new string('0', strDecime));
                        //已付金額
                        fe567.Buttonpanel.Controls.Add(lbDtotal);
                        // Amount gives the payment form the total it has to be balanced against.
                        fe567.Amount = RecordA;
                        Label lbCtotal = new Label();
                        lbCtotal.AutoSize = true;
                        lbCtotal.BackColor = Color.Transparent;
                        lbCtotal.Font = new Font("微軟正黑體", 13.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbCtotal.ForeColor = Color.Red;
                        lbCtotal.Top = lbDtotal.Top;
                        // The paid-amount label sits 30 pixels right of the total label and starts
                        // at zero.
                        lbCtotal.Left = lbDtotal.Left + lbDtotal.Width + 30;
                        lbCtotal.Name = "lbCtotal";
                        lbCtotal.Text = "已支付金額：0";
                        fe567.Amountname = "已支付金額";
                        fe567.Buttonpanel.Controls.Add(lbCtotal);
                        //科目帶入
                        switch (AccStandard)
                        {
                            case "GAAP":
                                foreach (Control c in fe567.ifRectangleChart1.Controls)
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
                                            // Each name lookup takes the first row of dtAccitem
                                            // with that item code, so the code has to be present
                                            // there or the indexer throws.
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
                                foreach (Control c in fe567.ifRectangleChart1.Controls)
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
                                foreach (Control c in fe567.ifRectangleChart1.Controls)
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
                        {
                            DialogResult dialogResult56 = fe567.ShowDialog();
                            // After the payment dialog closes, for any button, RecordA is reset
                            // and accumulation is off, so the total shown on a later visit only
                            // covers lines entered after that.
                            startprocess = false;
                            RecordA = 0;
                            if (dialogResult56 == DialogResult.Cancel)
                            {
                                step = 0;
                                break;
                            }
                            else if (dialogResult56 == DialogResult.OK)
                            {
                                // On OK the payment lines built by the form are appended to vo
                                // after the expense lines; listcount is a shared field holding
                                // their count.
                                listcount = fe567.recordlist.Count;
                                for (int i = 0; i <= listcount - 1; i++)
                                {
                                    vo.AddRecord(fe567.recordlist[i]);
                                }
                                step++;
                            }
                            else if (dialogResult56 == DialogResult.Yes)
                            {
                                step = step - 1;
                                break;
                            }
                            break;
                        }
                    case 6://售價及製單確認
                        // The review page shows every line in vo with the header data and offers
                        // save (OK), cancel, or add another source document (Yes).
                        Voucherelf.frmview fe6789 = new Voucherelf.frmview();
                        fe6789.btnAdd.Text = "新增其他保險費單據(原始憑證)";
                        fe6789.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他保險費單據(原始憑證)】。";
                        (fe6789.dgvVoucherView as DataGridView).AutoGenerateColumns = false;
                        (fe6789.dgvVoucherView as DataGridView).Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        (fe6789.dgvVoucherView as DataGridView).Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        (fe6789.dgvVoucherView as DataGridView).DataSource = vo.Records.ToList();
                        // The inner loop fills header labels in groupBox1; it runs once for each
                        // control on the chart, rewriting the same values each time.
                        foreach (var control in fe6789.ifRectangleChart1.Controls)
                        {
                            foreach (var labelname in fe6789.groupBox1.Controls)
                            {
                                // Only controls whose name starts with "lb" in any letter case are
                                // filled, and the rest of the name picks the value, such as lbDate
                                // for the date; every control in the group box needs a name of at
                                // least two characters for Substring to succeed.
                                if ((labelname as Control).Name.Substring(0, 2).ToUpper() == "LB")
                                {
                                    switch ((labelname as Control).Name.Substring(2))
                                    {
                                        case "Date":
                                            (labelname as Control).Text = vo.Date.ToString("yyyy-MM-dd");
                                            break;
                                        case "Note":
                                            (labelname as Control).Text = vo.Note;
                                            break;
                                        case "Curr":
                                            (labelname as Control).Text = vo.currName;
                                            break;
                                        case "Rate":
                                            (labelname as Control).Text = vo.currRate.ToString();
                                            break;
                                        case "Systime":
                                            (labelname as Control).Text = DateTime.Now.ToString();
                                            break;
                                        case "SysUser":
                                            (labelname as Control).Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")";
                                            break;
                                        case "Voucount":
                                            (labelname as Control).Text = VouCount.ToString();
                                            break;
                                        case "DAmount":
                                            (labelname as Control).Text = vo.Debit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        case "CAmount":
                                            (labelname as Control).Text = vo.Credit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                    }
                                }
                            }
                        }

                        //檢視/操作 視窗
                        DialogResult EndsalelistSO = fe6789.ShowDialog();
                        if (EndsalelistSO == DialogResult.Cancel)
                        {
                            step = 0;
                            break;
                        }
                        else if (EndsalelistSO == DialogResult.OK)
                        {
                            {
                                String newVoucherID = "";
                                try
                                {
                                    // The save DataSet has a master table and a detail table, each
                                    // cloned from the template schema and renamed to VOU100Master
                                    // and VOU100Detail.
                                    DataSet dataSet = new DataSet();
                                    DataTable dtVOU100Master = new DataTable();
                                    dtVOU100Master = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                    dtVOU100Master.TableName = "VOU100Master";
                                    dataSet.Tables.Add(dtVOU100Master);
                                    string BillDate = vo.Date.ToString("yyyy/MM/dd");

                                    try
                                    {
                                        // A new voucher number is requested for the voucher date;
                                        // an empty or failing result becomes an exception that the
                                        // outer catch reports, leaving step at 6 so the review
                                        // page shows again.
                                        newVoucherID = objVOU100.AddID(BillDate);
                                        if (String.IsNullOrEmpty(newVoucherID))
                                            throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new Exception("傳票編號發生錯誤" + ex.Message);
                                    }
                                    // 帶到dtVOU100Master

                                    DataRow dtVOU100MasterRow = dtVOU100Master.NewRow();
                                    dtVOU100MasterRow["VoucherID"] = newVoucherID;
                                    dtVOU100MasterRow["VoucherType"] = "3";
                                    // VouCount is written twice; the later assignment below sets
                                    // the stored value to the document count.
                                    dtVOU100MasterRow["VouCount"] = 0;
                                    dtVOU100MasterRow["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                    dtVOU100MasterRow["SysDate"] = Convert.ToDateTime(fe6789.lbSystime.Text);
                                    dtVOU100MasterRow["Status"] = "1";
                                    dtVOU100MasterRow["VoucherDate"] = vo.Date;
                                    dtVOU100MasterRow["Notes"] = vo.Note;
                                    // The master amount is the total debit of vo in voucher
                                    // currency, while the detail amounts below are also converted
                                    // by the rate.
                                    dtVOU100MasterRow["Amount"] = vo.Debit;
                                    dtVOU100MasterRow["CurrName"] = vo.currName;
                                    dtVOU100MasterRow["ExcRate"] = vo.currRate;
                                    dtVOU100MasterRow["Source"] = "產生自智能傳票精靈";
                                    dtVOU100MasterRow["VouCount"] = VouCount;
                                    dtVOU100Master.Rows.Add(dtVOU100MasterRow);

                                    // dtVOU100Detail
                                    DataTable dtVOU100Detail = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                    dtVOU100Detail.TableName = "VOU100Detail";
                                    // Detail rows are numbered from 1 in the order lines were
                                    // added to vo, so expense lines come before their payment
                                    // lines.
                                    int seq = 1;
                                    for (int i = 0; i < vo.Records.Count; i++)
                                    {
                                        DataRow dtVOU100DetailRow = dtVOU100Detail.NewRow();
                                        dtVOU100DetailRow["VoucherID"] = newVoucherID;
                                        dtVOU100DetailRow["SEQ"] = seq;
                                        dtVOU100DetailRow["ItemID"] = vo.Records[i].ItemID;
                                        dtVOU100DetailRow["DepNo"] = vo.Records[i].DepNo;
                                        // Home-currency amounts are the line amounts times the
                                        // rate, while the Curr columns keep the original amounts;
                                        // a debit of 1,000 at a rate of 30 stores 30000 in DAmount
                                        // and 1000 in CurrDAmount.
                                        dtVOU100DetailRow["DAmount"] = vo.Records[i].Debit * Convert.ToDecimal(dtVOU100MasterRow["ExcRate"]);
                                        dtVOU100DetailRow["CAmount"] = vo.Records[i].Credit * Convert.ToDecimal(dtVOU100MasterRow["ExcRate"]);
                                        dtVOU100DetailRow["CurrDAmount"] = vo.Records[i].Debit;
                                        dtVOU100DetailRow["CurrCAmount"] = vo.Records[i].Credit;
                                        dtVOU100DetailRow["Notes"] = vo.Records[i].Note;
                                        dtVOU100Detail.Rows.Add(dtVOU100DetailRow);
                                        seq = seq + 1;
                                    }
                                    dataSet.Tables.Add(dtVOU100Detail);
                                    // RunAddData saves both tables; on success the user chooses
                                    // whether to open the maintenance form, and in both choices
                                    // step 0 ends the wizard.
                                    if (objVOU100.RunAddData(dataSet))
                                    {
                                        if (IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine + "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Information) == IFMessageBoxDialogResult.Yes)
                                        {
                                            step = 0;
                                            // The maintenance form is prepared to show only the
                                            // new voucher: its ID starts the range, the end ID is
                                            // empty and the date range is wide.
                                            objVOU100.BegID = newVoucherID;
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
                                        // On a failed save step stays at 6, so the loop shows the
                                        // review page again with the same data.
                                        IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any exception while building or saving is shown to the user;
                                    // step is unchanged, so the review page reappears and saving
                                    // can be tried again.
                                    newVoucherID = "";
                                    IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                }
                            }
                        }//新增其他單
                        else if (EndsalelistSO == DialogResult.Yes)
                        {
                            // Adding another document returns to the expense entry page; VouCount
                            // grows by one and the grid list is emptied, while vo keeps all lines
                            // so the next document's lines join the same voucher.
                            step = 3;//跳回到原始憑證頁面
                            VouCount = VouCount + 1;
                            recordlist.Clear();
                            break;
                        }
                        // Any other result from the review page leaves step at 6 and shows it
                        // again.
                        break;
                }
            }
        }
        #endregion
    }
}
