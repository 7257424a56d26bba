/*
 * Runs the pay-accounts voucher wizard as a loop over an integer step counter, process: each case
 * builds a modal form, shows it, and then moves process forward, back, or to 0, which ends the
 * loop. Step 2 records date, note, department and exchange rate; step 3 takes one debit line; step
 * 4 lists the debit lines and can loop back to step 3; step 5 takes the payment lines as credits;
 * step 6 previews and saves. The local voucher collects every record across all steps and passes,
 * recordlist feeds the step-4 grid, and amount carries the debit total from step 3 to step 5. The
 * form fields VouCount, depno, startprocess and strDecime are also set here and read in later
 * steps.
 */
using ACCBase;
using ACCDAL.BAS;
using ACCDAL.ProcessDAL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Xml.XPath;
using com.jalroNex.IFComponents.IFMessageBox;
using System.Drawing.Drawing2D;
using ACCVOU.Voucherelf;

namespace ACCVOU
{
    public partial class frmVOU000 : FormBase
    {
        #region 支付帳款(AP)

        //傳票精靈
        private void payaccount_Click()
        {
            // process starts at 1 for the intro screen; the loop below runs only while process is
            // above 1, so any step that sets it to 0 ends the wizard.
            int process = 1;
            // VouCount counts the source documents entered in this run; step 2 sets it to 1 and
            // each choice in step 6 to add another document raises it by one.
            VouCount = 0;
            // Running total of the accepted debit amounts from step 3; step 5 displays it, hands
            // it to its form and then resets it to 0.
            decimal amount = 0;
            // Number of decimal places, read from the SysDecime parameter, used to round amounts
            // in step 3 and to build the "##,##0." display formats; Convert.ToInt32 throws if the
            // parameter text is not an integer.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime")); //小數點位數
            // Holds the header data and every Record of the voucher; it is created once per run,
            // so returning to step 3 from step 6 adds further lines to the same voucher rather
            // than starting a new one.
            Voucherelf.Voucher voucher = new Voucherelf.Voucher();
            frmIntro fintro = new frmIntro();
            // Debit records of the current source document only, bound to the step-4 grid; step 6
            // clears it when the user starts another document.
            List<Record> recordlist = new List<Record>();
            fintro.StepNote.Text = "您此次要登錄的為【支付帳款】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            // These notices state that amounts use the default currency and rate and are rounded
            // to the system decimal places, which matches the VouCurrency lookup in step 2 and the
            // rounding in step 3.
            fintro.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine + "2、金額將以系統預設小數位四捨五入計算。"
                + Environment.NewLine + "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            fintro.lbnoticesign.Text = "注意事項：";
            fintro.lbprocesssign.Text = "流程說明：";
            fintro.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine + "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine + "3、填寫支付帳款的明細、金額、所屬的會計科目。" + Environment.NewLine + "4、選擇支付帳款的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine + "5、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            fintro.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            fintro.btnStart.ForeColor = Color.White;
            fintro.btnCancel.BackColor = Color.White;
            fintro.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
            // Only Cancel stops here; any other intro result goes on into the loop.
            if (fintro.ShowDialog() == DialogResult.Cancel)
                return;
            // Moves to step 2 so that the loop condition holds on first entry.
            process++;
            // A step whose dialog returns a result that the step does not test leaves process
            // unchanged, so the loop builds and shows that step's form again.
            while (process > 1)
            {
                switch (process)
                {
                    case 2:
                        ACCVOU.Voucherelf.frmBasic basic = new ACCVOU.Voucherelf.frmBasic();
                        // Step 2 is reached only once per run, because the later steps jump back
                        // at most to step 3, so this marks the first source document.
                        VouCount = 1;
                        basic.StepNote.Text = "首先，請您依據此次登錄的原始憑證資料（如：發票、收據等），選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        basic.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        basic.btnNext.ForeColor = Color.White;
                        basic.btnCancel.BackColor = Color.White;
                        basic.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
                        // Cancel ends the wizard, and OK stores the inputs and advances to step 3.
                        DialogResult result1 = basic.ShowDialog();
                        if (result1 == DialogResult.Cancel)
                        {
                            process = 0;
                        }
                        else if (result1 == DialogResult.OK)
                        {
                            // The BAS180 data set is loaded here only to look up the rate of the
                            // currency named by the VouCurrency parameter.
                            DataSet DSmain = new BAS180().CreateDataSet();
                            voucher.Note = basic.note;
                            voucher.Date = basic.date;
                            voucher.currName = objUti.GetParValue("VouCurrency");
                            // The first Currency row whose CurrEnglishName equals VouCurrency sets
                            // currRate and stops the scan; if no row matches, currRate is not
                            // assigned here.
                            foreach (DataRow dr in DSmain.Tables["Currency"].Rows)
                            {
                                if (dr["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    voucher.currRate = Convert.ToDecimal(dr["ExcRate"]);
                                    break;
                                }
                            }
                            // depno is a form field: step 3 attaches it to each debit record and
                            // step 5 passes it to its form as Depno.
                            depno = basic.depno;
                            process++;
                        }
                        break;
                        #region 步驟二
                    case 3:
                        // Step 3 builds the entry form for one debit line at run time: three
                        // captions, a text box for the note, one for the amount, and an
                        // account-code box with a combo box and name labels.
                        ACCVOU.Voucherelf.frmDvalue fvalue = new ACCVOU.Voucherelf.frmDvalue();
                        string ControlName = "";

                        // Further lines are added from step 4, so the add button is hidden on this
                        // form.
                        fvalue.btnAdd.Visible = false;
                        // startprocess is set on every pass through step 3 and cleared after the
                        // step-5 dialog closes; below, it decides whether an accepted amount is
                        // added to the running total.
                        startprocess = true;
                        // Validation outcome of the OK check: each field check overwrites it, and
                        // a line is accepted only if it is true after the scan.
                        bool checkstatue = false;
                        // Each key becomes a caption label named "lb" plus the key, and the same
                        // keys are what GetControlLocation receives when the input boxes are
                        // placed beside those captions.
                        List<string> Items = new List<string> { "Name", "Amount", "ItemID" };
                        List<string> ItemsText = new List<string> { "帳款明細", "帳款金額", "會計科目" };
                        fvalue.StepNote.Text = "接下來，請您依據此次支付帳款的明細填寫以下資料。【帳款明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫單號或其他需註記事項等。【帳款金額】請輸入明細的金額。";
                        List<int> location = new List<int>();
                        fvalue.lblocation.Text = "帳款明細";
                        fvalue.btnNext.TabIndex = 3;
                        fvalue.btnCancel.TabIndex = 4;
                        fvalue.btnAdd.TabIndex = 5;
                        for (int i = 0; i < 3; i++)
                        {
                            Label dynamicLabel = new Label();
                            dynamicLabel.AutoSize = true;
                            dynamicLabel.Name = "lb" + Items[i];
                            dynamicLabel.Text = ItemsText[i];
                            // Captions stack downward from lblocation with a 33 px gap between
                            // them; with lblocation.Top 40 and Height 24, the third caption (i =
                            // 2) sits at 40 + 48 + 66 = 154.
                            dynamicLabel.Top = fvalue.lblocation.Top + (i * fvalue.lblocation.Height) + (i * 33);
                            dynamicLabel.Left = fvalue.lblocation.Left;
                            dynamicLabel.BackColor = Color.Transparent;
                            dynamicLabel.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            dynamicLabel.ForeColor = System.Drawing.SystemColors.ControlText;
                            fvalue.ifRectangleChart1.Controls.Add(dynamicLabel);
                        }

                        TextBox name = new TextBox();
                        location.Clear();
                        ControlName = "label";
                        // The code treats the returned list as the located control's left, top,
                        // width and height: index 0 plus index 2 is its right edge, and index 1 is
                        // its top.
                        location = GetControlLocation(fvalue, "Name", ControlName);
                        name.Name = "txName";
                        name.Text = "";
                        name.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        // The note box starts 68 px to the right of the caption's right edge and 2
                        // px higher, so that its text lines up with the caption.
                        name.Left = location[0] + location[2] + 68;
                        name.Top = location[1] - 2;
                        name.Size = new System.Drawing.Size(535, 31);
                        // Tab order on this form is note 0, amount 1, account combo 2, then Next
                        // 3, Cancel 4 and the hidden add button 5.
                        name.TabIndex = 0;

                        TextBox money = new TextBox();
                        location.Clear();
                        ControlName = "label";
                        location = GetControlLocation(fvalue, "Amount", ControlName);
                        money.Name = "txAmount";
                        // The amount box starts at "0" and uses handlers owned by fvalue for
                        // validation, text changes and key presses.
                        money.Text = "0";
                        money.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        // The amount box, the account-code box and the combo box all share the
                        // note box's left edge, which forms one column of inputs.
                        money.Left = name.Left;
                        money.Top = location[1] - 2;
                        money.Size = new System.Drawing.Size(190, 31);
                        money.TabIndex = 1;
                        money.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        // Validating uses fvalue's txItem1_Validating, the same handler that is
                        // attached to the account-code box below.
                        money.Validating += new System.ComponentModel.CancelEventHandler(fvalue.txItem1_Validating);
                        money.TextChanged += new System.EventHandler(fvalue.txAmount_TextChanged);
                        money.KeyPress += new System.Windows.Forms.KeyPressEventHandler(fvalue.txAmount_KeyPress);

                        TextBox itemtxt = new TextBox();
                        location.Clear();
                        ControlName = "label";
                        location = GetControlLocation(fvalue, "ItemID", ControlName);
                        itemtxt.Name = "txItemID";
                        itemtxt.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        itemtxt.Left = money.Left;
                        itemtxt.Top = location[1] - 2;
                        itemtxt.Size = new System.Drawing.Size(129, 31);
                        // The account-code box is read-only; its starting text comes from the
                        // AccStandard switch below.
                        itemtxt.ReadOnly = true;
                        itemtxt.Validating += new System.ComponentModel.CancelEventHandler(fvalue.txItem1_Validating);

                        ComboBox itemcombo = new ComboBox();
                        itemcombo.Name = "cboItemID";
                        location.Clear();
                        ControlName = "label";
                        location = GetControlLocation(fvalue, "ItemID", ControlName);

                        itemcombo.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        itemcombo.FormattingEnabled = true;
                        // The combo box gets the same left and top as the account-code box, so the
                        // two overlap on the form.
                        itemcombo.Left = name.Left;
                        itemcombo.Top = location[1] - 2;
                        itemcombo.Size = new System.Drawing.Size(147, 31);
                        itemcombo.TabIndex = 2;
                        // Clicking the combo box runs fvalue.cboItem_Click.
                        itemcombo.Click += new System.EventHandler(fvalue.cboItem_Click);

                        Label item = new Label();
                        item.AutoSize = false;
                        item.Name = "lbItemName";
                        item.Text = "應付帳款";
                        item.Top = itemcombo.Top + 4;
                        // The labels item and smallitem get the same position to the right of the
                        // combo box, each with a fixed starting text.
                        item.Left = itemcombo.Left + itemcombo.Width + 6;
                        item.BackColor = Color.Transparent;
                        item.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        item.ForeColor = System.Drawing.SystemColors.ControlText;
                        item.Size = new System.Drawing.Size(188, 24);

                        Label smallitem = new Label();
                        smallitem.AutoSize = true;
                        smallitem.Name = "lbsmallItemName";
                        smallitem.Text = "應收帳款";
                        smallitem.Top = itemcombo.Top + 4;
                        smallitem.Left = itemcombo.Left + itemcombo.Width + 6;
                        smallitem.BackColor = Color.Transparent;
                        smallitem.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        smallitem.ForeColor = System.Drawing.SystemColors.ControlText;

                        Label dou = new Label();
                        dou.AutoSize = true;
                        dou.Name = "lbdollar";
                        dou.Text = "元";
                        // The unit label sits 4 px to the right of the amount box and 4 px lower.
                        dou.Top = money.Top + 4;
                        dou.Left = money.Left + money.Width + 4;
                        dou.BackColor = Color.Transparent;
                        dou.Size = new Size(30, 24);
                        dou.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        dou.ForeColor = System.Drawing.SystemColors.ControlText;



                        Label afternotice = new Label();
                        location.Clear();
                        ControlName = "label";
                        location = GetControlLocation(fvalue, "ItemID", ControlName);
                        afternotice.AutoSize = true;
                        afternotice.Name = "Notice1";
                        afternotice.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他帳款明細】。";
                        // The hint sits 47 px below the bottom of the account caption, which is
                        // its top plus its height.
                        afternotice.Top = location[1] + location[3] + 47;
                        afternotice.Left = location[0];
                        afternotice.BackColor = Color.Transparent;
                        afternotice.Font = new Font("微軟正黑體", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        afternotice.ForeColor = Color.FromArgb(13, 157, 218);


                        // Controls are added in this order, which is also the order the OK check
                        // below visits them: after the captions come txName, then txItemID, then
                        // txAmount.
                        fvalue.ifRectangleChart1.Controls.Add(name);
                        fvalue.ifRectangleChart1.Controls.Add(itemtxt);
                        fvalue.ifRectangleChart1.Controls.Add(money);
                        fvalue.ifRectangleChart1.Controls.Add(itemcombo);
                        fvalue.ifRectangleChart1.Controls.Add(item);
                        fvalue.ifRectangleChart1.Controls.Add(dou);
                        fvalue.ifRectangleChart1.Controls.Add(smallitem);
                        fvalue.ifRectangleChart1.Controls.Add(afternotice);
                        // Sets the default account code for the chosen accounting standard; for
                        // any other AccStandard value the box stays empty, and the OK check
                        // refuses the line with a message asking for an account.
                        switch(AccStandard)
                        {
                            case "GAAP":
                                itemtxt.Text = "2141";
                                break;
                            case "EAS":
                                itemtxt.Text = "2171";
                                break;
                            case "IFRS":
                                itemtxt.Text = "210502";
                                break;
                        }
                        DialogResult result2 = fvalue.ShowDialog();

                        if (result2 == DialogResult.Cancel)
                        {
                            if (voucher.Records.Count > 0)
                            {
                                // Yes confirms the quit and ends the wizard. No keeps process at 3,
                                // and the loop shows a fresh step-3 form. The question is asked
                                // only when earlier lines already sit in voucher.Records.
                                if (IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                                    process = 0;
                                else
                                    process = 3;
                            }
                            else
                                process = 0;
                        }
                        else if (result2 == DialogResult.OK)
                        {
                            // Itemname is filled by CheckExistItem and is part of the final
                            // acceptance test, together with Amount and checkstatue.
                            string Itemname = "";
                            string Note = "";
                            decimal Amount = 0;
                            Record record = new Record();
                            // The scan breaks at the first empty note, empty amount, non-positive
                            // amount or empty account code; when none of these occurs, checkstatue
                            // ends as the result of the last field checked.
                            foreach (Control ctrl in fvalue.ifRectangleChart1.Controls)
                            {
                                if (ctrl.Name == "txName")
                                {
                                    if (String.IsNullOrEmpty(((TextBox)ctrl).Text))
                                    {
                                        IFMessage.Show("帳款明細不可空白!" + Environment.NewLine + "可以填寫單號或其他需註記事項等。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkstatue = false;
                                        break;
                                    }
                                    else
                                    {
                                        // The note is trimmed before it is stored, but the
                                        // emptiness test above runs on the untrimmed text, so a
                                        // note of only spaces passes and is stored as an empty
                                        // string.
                                        Note = ((TextBox)ctrl).Text.Trim();
                                        checkstatue = true;
                                    }
                                }
                                if (ctrl.Name == "txAmount")
                                {
                                    if (String.IsNullOrEmpty(((TextBox)ctrl).Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkstatue = false;
                                        break;
                                    }
                                    else
                                    {
                                        // Zero and negative amounts are refused; Convert.ToDecimal
                                        // throws on text that is not a number.
                                        if (Convert.ToDecimal(((TextBox)ctrl).Text) > 0)
                                        {
                                            // Accepted amounts are rounded to strDecime places by
                                            // objUti.RoundValue; with two places, an entry of
                                            // 12.345 is stored with two decimals.
                                            Amount = objUti.RoundValue(Convert.ToDecimal(((TextBox)ctrl).Text), strDecime);
                                            checkstatue = true;
                                        }
                                        else
                                        {
                                            IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                            checkstatue = false;
                                            break;
                                        }
                                    }
                                }
                                if (ctrl.Name == "txItemID")
                                {
                                    if (!String.IsNullOrEmpty(((TextBox)ctrl).Text))
                                    {
                                        // CheckExistItem reports whether the code names a known
                                        // account and passes back Itemname, which replaces the box
                                        // text in both branches; on failure the box also takes the
                                        // focus.
                                        if (!CheckExistItem(((TextBox)ctrl).Text, out Itemname))
                                        {
                                            ((TextBox)ctrl).Text = Itemname;
                                            ((TextBox)ctrl).Focus();
                                            checkstatue = false;
                                        }
                                        else
                                        {
                                            ((TextBox)ctrl).Text = Itemname;
                                            checkstatue = true;
                                        }
                                    }
                                    else
                                    {
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkstatue = false;
                                        break;
                                    }
                                }
                            }
                            // If the line is refused, process stays 3 and the loop builds a new,
                            // empty step-3 form, so every field must be entered again.
                            if (!String.IsNullOrEmpty(Itemname) && Amount > 0 && checkstatue)
                            {
                                // The record takes the account passed back by CheckExistItem and
                                // the department from step 2; its amount goes on the debit side.
                                record.Add(Itemname, depno);
                                record.Note = Note;
                                record.Debit = Amount;
                                // With startprocess set, the line's amount adds to the total shown
                                // in step 5: lines of 100 and 50.5 give 150.5.
                                if (startprocess)
                                    amount += Amount;
                                else
                                    amount = 0;
                                // The same Record object goes into voucher for saving and into
                                // recordlist for the step-4 grid.
                                voucher.AddRecord(record);
                                recordlist.Add(record);
                                process++;
                            }
                        }

                        break;
                    #endregion
                    #region 步驟三
                    // Step 4 lists this document's debit lines. Cancel ends the wizard without the
                    // confirmation that step 3 asks for, OK goes to step 5, and a Yes result
                    // returns to step 3 for another line.
                    case 4:
                        ACCVOU.Voucherelf.frmDvalue fvalue2 = new ACCVOU.Voucherelf.frmDvalue();
                        fvalue2.btnAdd.Visible = true;
                        fvalue2.btnAdd.Text = "新增其他帳款明細";
                        fvalue2.StepNote.Text = "已為您新增此帳款的科目明細，您可以點選【新增其他帳款明細】填寫其他帳款明細的科目明細，若沒有其他帳款明細，請點選【下一步】選擇支付帳款方式。";
                        // The caption is built with a StringBuilder and placed where lblocation
                        // sits after lblocation moves to (22, 39).
                        StringBuilder note = new StringBuilder();
                        note.AppendLine("以下為支付帳款明細清單(分錄摘要清單)：");
                        fvalue2.lblocation.Location = new Point(22, 39);
                        Label productnote = new Label();
                        productnote.AutoSize = true;
                        productnote.Left = fvalue2.lblocation.Left;
                        productnote.Top = fvalue2.lblocation.Top;
                        productnote.Text = note.ToString();
                        productnote.BackColor = Color.Transparent;
                        fvalue2.ifRectangleChart1.Controls.Add(productnote);
                        //新增一個Panel去放DataGridView
                        Panel productpanel = new Panel();
                        // Anchoring all four sides makes the panel, and the docked grid inside it,
                        // resize with the chart.
                        productpanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
                        productpanel.Left = productnote.Left;
                        productpanel.Top = productnote.Top + productnote.Height + 24;
                        productpanel.Name = "dgvPanel";
                        // The panel fills the chart minus a margin on each side equal to its own
                        // left and top; for a 900 x 500 chart with left 22 and top 80, the panel
                        // is 856 x 340.
                        productpanel.Size = new System.Drawing.Size(((Control)fvalue2.ifRectangleChart1).Width - productpanel.Left * 2, ((Control)fvalue2.ifRectangleChart1).Height - productpanel.Top * 2);
                        fvalue2.ifRectangleChart1.Controls.Add(productpanel);

                        DataGridViewTextBoxColumn txtNote = new DataGridViewTextBoxColumn();
                        txtNote.HeaderText = "摘要(帳款明細/單號)";
                        txtNote.Name = "dproduct";
                        txtNote.ReadOnly = true;
                        txtNote.Width = 350;
                        txtNote.DataPropertyName = "note";

                        DataGridViewCellStyle cellstyle = new DataGridViewCellStyle();
                        DataGridViewTextBoxColumn debitcol = new DataGridViewTextBoxColumn();
                        cellstyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        debitcol.DefaultCellStyle = cellstyle;
                        debitcol.HeaderText = "金額";
                        debitcol.Name = "dAmount";
                        debitcol.ReadOnly = true;
                        debitcol.Width = 200;
                        debitcol.DataPropertyName = "Debit";
                        // The amount format has strDecime zeros after the point: with strDecime 2
                        // it is "##,##0.00", so 1234.5 displays as 1,234.50.
                        debitcol.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);



                        DataGridViewTextBoxColumn debititem = new DataGridViewTextBoxColumn();
                        debititem.HeaderText = "會計科目";
                        debititem.Name = "dItemID";
                        debititem.ReadOnly = true;
                        debititem.Width = 120;
                        debititem.DataPropertyName = "ItemID";
                        DataGridViewTextBoxColumn debititemname = new DataGridViewTextBoxColumn();
                        debititemname.HeaderText = "科目名稱";
                        debititemname.Name = "dItemIDName";
                        debititemname.ReadOnly = true;
                        debititemname.Width = 280;
                        debititemname.DataPropertyName = "ItemChineseName";

                        DataGridViewCellStyle notecellstyle = new DataGridViewCellStyle();
                        // WrapMode is set on cellstyle, which is the same object already used as
                        // the amount column's default style, so the setting applies to that
                        // column.
                        cellstyle.WrapMode = DataGridViewTriState.True;
                        DataGridViewTextBoxColumn emptycol = new DataGridViewTextBoxColumn();  //空白Column
                        // This last column has no binding and fills whatever width the four fixed
                        // columns (120 + 280 + 350 + 200 px) leave.
                        emptycol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        emptycol.HeaderText = "";
                        emptycol.Name = "d";
                        emptycol.ReadOnly = true;
                        DataGridView productdgv = new DataGridView();
                        DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
                        columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        columnHeaderStyle.BackColor = Color.FromArgb(232, 246, 252);
                        columnHeaderStyle.Font = new Font("微軟正黑體", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                        columnHeaderStyle.SelectionBackColor = Color.FromArgb(228, 243, 255);
                        columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                        columnHeaderStyle.WrapMode = DataGridViewTriState.True;

                        DataGridViewCellStyle RowsDefaultCellStyle = new DataGridViewCellStyle();
                        RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        RowsDefaultCellStyle.BackColor = Color.White;
                        RowsDefaultCellStyle.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        RowsDefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
                        RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(213, 233, 243);
                        RowsDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
                        RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;

                        DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
                        rowHeadersStyle.BackColor = Color.White;
                        rowHeadersStyle.SelectionBackColor = Color.White;
                        rowHeadersStyle.Padding = new Padding(0, 1, 0, 1);
                        productpanel.Controls.Add(productdgv);
                        productdgv.Dock = DockStyle.Fill;
                        productdgv.BackgroundColor = Color.White;//欄位的背景
                        productdgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;//欄位邊框式樣
                        productdgv.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
                        productdgv.DefaultCellStyle = RowsDefaultCellStyle;//欄位列的預設類型
                        productdgv.RowHeadersDefaultCellStyle = rowHeadersStyle;//前面那個列有任何動作時的標題的外觀及表現
                        productdgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(241, 241, 241); // 設定奇數和偶數列顏色
                        productdgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        productdgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        // Display order is account code, account name, note, amount, and then the
                        // filler column.
                        productdgv.Columns.AddRange(new DataGridViewColumn[] { debititem, debititemname, txtNote, debitcol, emptycol });
                        productdgv.EnableHeadersVisualStyles = false;
                        productdgv.GridColor = Color.FromArgb(230, 230, 230);
                        productdgv.BackgroundColor = Color.White;
                        productdgv.ForeColor = System.Drawing.SystemColors.ControlText;
                        productdgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                        productdgv.Name = "productdgv";
                        productdgv.RowHeadersVisible = false;
                        productdgv.RowTemplate.Height = 24;
                        // With automatic columns off, only these five columns show, each bound by
                        // DataPropertyName to the Record properties ItemID, ItemChineseName, note
                        // and Debit.
                        productdgv.AutoGenerateColumns = false;
                        // The grid is bound to recordlist as it stands when this form is built;
                        // each pass through step 4 creates a new form and grid.
                        productdgv.DataSource = recordlist;

                        DialogResult result3 = fvalue2.ShowDialog();
                        if (result3 == DialogResult.Cancel)
                        {
                            process = 0;
                        }
                        else if (result3 == DialogResult.OK)
                        {
                            process++;
                        }
                        else if (result3 == DialogResult.Yes)
                        {
                            process--;
                        }
                        break;
                    #endregion
                    #region 步驟四
                    // Step 5 collects payment lines for three methods: Cash, Transfer and Other.
                    // Each row is a chain of controls placed left to right, each located from the
                    // previous one by name: lbpayname, txAmount, lb, txitem and cbo, lbname and
                    // lbsmallname, lbnote, and txnote, each suffixed with the method key.
                    case 5:
                        string ctrltype = "";
                        ACCVOU.Voucherelf.frmCvalue fvalue4 = new ACCVOU.Voucherelf.frmCvalue();
                        // Both lists are indexed by the same loop counter up to paytype.Count, so
                        // paytypename must be at least as long as paytype and in the same order.
                        List<string> paytype = new List<string> { "Cash", "Transfer", "Other" };
                        List<string> paytypename = new List<string> { "現        金", "轉        帳", "其        他" };
                        // Next starts disabled, and this method never enables it.
                        fvalue4.btnNext.Enabled = false;
                        // fvalue4 receives DCtype and the step-2 department here, and the debit
                        // total further down.
                        fvalue4.DCtype = 1;
                        fvalue4.Depno = depno;
                        fvalue4.StepNote.Text = "請填寫此次支付帳款的方式及金額，若有多個支付方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
                        List<int> location2 = new List<int>();
                        // Tab order is amount boxes 0 to 2, combo boxes 6 to 8, note boxes 12 to
                        // 14, and then Next 18 and Cancel 19.
                        fvalue4.btnNext.TabIndex = 18;
                        fvalue4.btnCancel.TabIndex = 19;
                        //產生付款方式控制項
                        for (int i = 0; i < paytype.Count; i++)
                        {
                            Label cashlb = new Label();
                            cashlb.AutoSize = false;
                            cashlb.BackColor = Color.Transparent;
                            cashlb.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            cashlb.ForeColor = System.Drawing.SystemColors.ControlText;
                            cashlb.Left = fvalue4.lbPoint.Left;
                            // Rows stack below lbPoint with a 21 px gap; with lbPoint.Top 30 and
                            // Height 27, the Other row (i = 2) starts at 30 + 54 + 42 = 126.
                            cashlb.Top = fvalue4.lbPoint.Top + (i * fvalue4.lbPoint.Height) + (i * 21);
                            cashlb.Name = "lbpayname" + paytype[i];
                            cashlb.Text = paytypename[i];
                            cashlb.Size = new Size(110, 27);
                            fvalue4.ifRectangleChart1.Controls.Add(cashlb);
                        }



                        for (int i = 0; i < paytype.Count; i++)
                        {
                            TextBox cashtxt = new TextBox();
                            location2.Clear();
                            ctrltype = "label";
                            location2 = GetControlLocation(fvalue4, "lbpayname" + paytype[i], ctrltype);

                            cashtxt.Font = new Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            // Each amount box starts at the right edge of its 110 px caption and 3
                            // px higher.
                            cashtxt.Left = location2[0] + location2[2];
                            cashtxt.Top = location2[1] - 3;
                            cashtxt.Name = "txAmount" + paytype[i];
                            cashtxt.Size = new System.Drawing.Size(130, 32);
                            cashtxt.Text = "0";
                            cashtxt.TabIndex = i;
                            cashtxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                            // Handlers from fvalue4 react to text changes, validation and key
                            // presses of each amount box.
                            cashtxt.TextChanged += new System.EventHandler(fvalue4.txCash_TextChanged);
                            cashtxt.Validating += new System.ComponentModel.CancelEventHandler(fvalue4.txCash_Validating);
                            cashtxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(fvalue4.txAmount_KeyPress);
                            fvalue4.ifRectangleChart1.Controls.Add(cashtxt);
                        }

                        for (int i = 0; i < paytype.Count; i++)
                        {
                            Label yuan = new Label();
                            yuan.AutoSize = true;
                            location2.Clear();
                            ctrltype = "textbox";
                            location2 = GetControlLocation(fvalue4, "txAmount" + paytype[i], ctrltype);
                            yuan.BackColor = Color.Transparent;
                            yuan.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            yuan.ForeColor = System.Drawing.SystemColors.ControlText;

                            // The unit label sits 4 px to the right of the amount box; its name,
                            // "lb" plus the key, is what the account controls are placed from
                            // next.
                            yuan.Left = location2[0] + location2[2] + 4;
                            yuan.Top = location2[1] + 3;
                            yuan.Name = "lb" + paytype[i];
                            yuan.Text = "元";
                            fvalue4.ifRectangleChart1.Controls.Add(yuan);
                        }

                        for (int i = 0; i < paytype.Count; i++)
                        {
                            // The read-only account-code box and the combo box of the same row are
                            // both placed 5 px to the right of the unit label, so they overlap.
                            TextBox itembox = new TextBox();
                            location2.Clear();
                            ctrltype = "label";
                            location2 = GetControlLocation(fvalue4, "lb" + paytype[i], ctrltype);
                            itembox.Font = new Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            itembox.Left = location2[0] + location2[2] + 5;
                            itembox.Top = location2[1] - 3;
                            itembox.Name = "txitem" + paytype[i];
                            itembox.Size = new System.Drawing.Size(95, 32);
                            itembox.ReadOnly = true;
                            // Each account-code box validates through fvalue4.txitem_Validating.
                            itembox.Validating += new System.ComponentModel.CancelEventHandler(fvalue4.txitem_Validating);
                            fvalue4.ifRectangleChart1.Controls.Add(itembox);
                        }

                        for (int i = 0; i < paytype.Count; i++)
                        {
                            ComboBox cboitem = new ComboBox();


                            location2.Clear();
                            ctrltype = "label";
                            location2 = GetControlLocation(fvalue4, "lb" + paytype[i], ctrltype);


                            cboitem.Font = new Font("微軟正黑體", 12.55F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            cboitem.ForeColor = System.Drawing.SystemColors.ControlText;
                            cboitem.FormattingEnabled = true;
                            cboitem.Left = location2[0] + location2[2] + 5;
                            cboitem.Top = location2[1] - 3;
                            cboitem.Name = "cbo" + paytype[i];
                            cboitem.TabIndex = 6 + i;
                            cboitem.Size = new System.Drawing.Size(113, 32);
                            // Clicking a row's combo box runs fvalue4.cboItem_Click.
                            cboitem.Click += new System.EventHandler(fvalue4.cboItem_Click);
                            fvalue4.ifRectangleChart1.Controls.Add(cboitem);
                        }
                        for (int i = 0; i < paytype.Count; i++)
                        {
                            Label itemname = new Label();

                            location2.Clear();
                            ctrltype = "combobox";
                            location2 = GetControlLocation(fvalue4, "cbo" + paytype[i], ctrltype);


                            itemname.AutoSize = true;
                            itemname.BackColor = Color.Transparent;
                            itemname.Font = new Font("微軟正黑體", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            itemname.ForeColor = System.Drawing.SystemColors.ControlText;

                            itemname.Left = location2[0] + location2[2] + 5;
                            itemname.Top = location2[1] + 3;
                            itemname.Name = "lbname" + paytype[i];
                            itemname.Size = new Size(103, 32);
                            fvalue4.ifRectangleChart1.Controls.Add(itemname);
                        }

                        for (int i = 0; i < paytype.Count; i++)
                        {
                            // The account-name label and this second name label of each row share
                            // one spot, 5 px to the right of the combo box.
                            Label smallitemname = new Label();
                            location2.Clear();
                            ctrltype = "combobox";
                            location2 = GetControlLocation(fvalue4, "cbo" + paytype[i], ctrltype);


                            smallitemname.AutoSize = true;
                            smallitemname.BackColor = Color.Transparent;
                            smallitemname.Font = new Font("微軟正黑體", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            smallitemname.ForeColor = System.Drawing.SystemColors.ControlText;

                            smallitemname.Left = location2[0] + location2[2] + 5;
                            smallitemname.Top = location2[1] + 3;
                            smallitemname.Name = "lbsmallname" + paytype[i];
                            smallitemname.Size = new Size(188, 32);
                            fvalue4.ifRectangleChart1.Controls.Add(smallitemname);
                        }

                        for (int i = 0; i < paytype.Count; i++)
                        {
                            Label notelb = new Label();
                            location2.Clear();
                            ctrltype = "label";
                            location2 = GetControlLocation(fvalue4, "lbname" + paytype[i], ctrltype);
                            //小寫摘要說明
                            notelb.AutoSize = true;
                            notelb.BackColor = Color.Transparent;
                            notelb.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            notelb.ForeColor = System.Drawing.SystemColors.ControlText;
                            // The note caption sits 110 px past the right edge of the row's
                            // account-name label, as measured when this loop runs.
                            notelb.Left = location2[0] + location2[2] + 110;
                            notelb.Top = location2[1];
                            notelb.Name = "lbnote" + paytype[i];
                            notelb.Text = "摘要";
                            fvalue4.ifRectangleChart1.Controls.Add(notelb);
                        }

                        for (int i = 0; i < paytype.Count; i++)
                        {
                            location2.Clear();
                            TextBox notetxt = new TextBox();
                            ctrltype = "label";
                            location2 = GetControlLocation(fvalue4, "lbnote" + paytype[i], ctrltype);
                            notetxt.Font = new Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            notetxt.Left = location2[0] + location2[2] + 6;
                            notetxt.Top = location2[1] - 3;
                            notetxt.Name = "txnote" + paytype[i];
                            notetxt.TabIndex = 12 + i;
                            // The width is the form width minus the box's left edge, minus its
                            // width before this Size is set (the TextBox default), minus 10; a
                            // 1000 px form with left 700 and a 100 px default width gives 190.
                            notetxt.Size = new System.Drawing.Size(fvalue4.Width - notetxt.Left - notetxt.Width - 10, 32);
                            // Notes are capped at 50 characters.
                            notetxt.MaxLength = 50;
                            fvalue4.ifRectangleChart1.Controls.Add(notetxt);
                        }

                        Label amountlb = new Label();
                        amountlb.AutoSize = true;
                        amountlb.BackColor = Color.Transparent;
                        amountlb.Font = new Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        amountlb.ForeColor = Color.Blue;
                        amountlb.Left = fvalue4.lbPoint.Left + 20;
                        amountlb.Top = 20;
                        amountlb.Name = "lbDtotal";
                        // The debit total from step 3 is shown in blue with strDecime decimals and
                        // is passed unformatted as fvalue4.Amount.
                        amountlb.Text = "支付帳款金額：" + amount.ToString("##,##0." + new string('0', strDecime));
                        fvalue4.Buttonpanel.Controls.Add(amountlb);
                        fvalue4.Amount = amount;
                        Label cashamountlb = new Label();
                        cashamountlb.AutoSize = true;
                        cashamountlb.BackColor = Color.Transparent;
                        cashamountlb.Font = new Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        cashamountlb.ForeColor = Color.Red;
                        cashamountlb.Top = amountlb.Top;
                        cashamountlb.Left = amountlb.Left + amountlb.Width + 30;
                        cashamountlb.Name = "lbCtotal";
                        // The paid total starts at 0, and Amountname gives fvalue4 the caption
                        // text for it.
                        cashamountlb.Text = "已支付金額：0";
                        fvalue4.Amountname = "已支付金額";
                        fvalue4.Buttonpanel.Controls.Add(cashamountlb);


                        // Fills the default payment accounts by accounting standard: GAAP and EAS
                        // use the same codes, IFRS uses six-digit codes, and the Other row starts
                        // blank. Account names come from dtAccitem; DataTable.Select returns an
                        // empty array for a code that is not in the table, and indexing [0] then
                        // throws IndexOutOfRangeException. Any other AccStandard leaves every
                        // account box empty.
                        switch (AccStandard)
                        {
                            case "GAAP":
                                foreach (Control ctrl in fvalue4.ifRectangleChart1.Controls)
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
                                foreach (Control ctrl in fvalue4.ifRectangleChart1.Controls)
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
                                foreach (Control ctrl in fvalue4.ifRectangleChart1.Controls)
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

                        // startprocess and amount are cleared whatever the result, so after going
                        // back, a later step 5 shows only the amounts accepted in step 3 since
                        // this point.
                        DialogResult result4 = fvalue4.ShowDialog();
                        startprocess = false;
                        amount = 0;
                        if (result4 == DialogResult.Cancel)
                        {
                            process = 0;
                        }
                        else if (result4 == DialogResult.OK)
                        {
                            // Payment lines built by fvalue4 go into voucher after the debit
                            // lines, and listcount, a form field, holds their count; going back
                            // with Yes adds none of them.
                            listcount = fvalue4.recordlist.Count;
                            for (int i = 0; i <= listcount - 1; i++)
                            {
                                voucher.AddRecord(fvalue4.recordlist[i]);

                            }
                            process++;
                        }
                        else if (result4 == DialogResult.Yes)
                        {
                            process--;
                        }
                        break;
                    #endregion
                    #region 步驟五
                    // Step 6 shows the whole voucher, with all documents entered so far, and saves
                    // it.
                    case 6:
                        ACCVOU.Voucherelf.frmview fviewback = new ACCVOU.Voucherelf.frmview();
                        fviewback.btnAdd.Text = "新增其他支付帳款單據(原始憑證)";
                        fviewback.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他支付帳款單據(原始憑證)】。";
                        ((DataGridView)fviewback.dgvVoucherView).AutoGenerateColumns = false;
                        ((DataGridView)fviewback.dgvVoucherView).Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        ((DataGridView)fviewback.dgvVoucherView).Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        ((DataGridView)fviewback.dgvVoucherView).DataSource = voucher.Records.ToList();
                        // Labels in groupBox1 whose names start with "lb" in any case are filled
                        // according to the rest of the name, compared case-sensitively: lbDate
                        // gets the voucher date as yyyy-MM-dd, lbVoucount the document count, and
                        // lbDAmount and lbCAmount the totals. The fill repeats once per control in
                        // ifRectangleChart1, with the same values each time. A control name
                        // shorter than two characters makes Substring throw.
                        foreach (Control group in fviewback.ifRectangleChart1.Controls)
                        {
                            //遍歷groupbox內的元件
                            foreach (var lbitem in fviewback.groupBox1.Controls)
                            {
                                if (((Control)lbitem).Name.Substring(0, 2).ToUpper() == "LB")
                                {
                                    switch (((Control)lbitem).Name.Substring(2))
                                    {
                                        case "Date":
                                            ((Control)lbitem).Text = voucher.Date.ToString("yyyy-MM-dd");
                                            continue;
                                        case "Note":
                                            ((Control)lbitem).Text = voucher.Note;
                                            continue;
                                        case "Curr":
                                            ((Control)lbitem).Text = voucher.currName;
                                            continue;
                                        case "Rate":
                                            ((Control)lbitem).Text = voucher.currRate.ToString();
                                            continue;
                                        // The displayed system time is parsed back later with
                                        // Convert.ToDateTime to fill SysDate, so the saved value
                                        // matches the display to the second in the current
                                        // culture's format.
                                        case "Systime":
                                            ((Control)lbitem).Text = DateTime.Now.ToString();
                                            continue;
                                        case "SysUser":
                                            ((Control)lbitem).Text = WinAppHelper.GetCurrentUserNo;
                                            continue;
                                        case "SysName":
                                            ((Control)lbitem).Text = WinAppHelper.CurrentUserName;
                                            continue;
                                        case "Voucount":
                                            ((Control)lbitem).Text = VouCount.ToString();
                                            continue;
                                        case "DAmount":
                                            ((Control)lbitem).Text = voucher.Debit.ToString("##,##0." + new string('0', strDecime));
                                            continue;
                                        case "CAmount":
                                            ((Control)lbitem).Text = voucher.Credit.ToString("##,##0." + new string('0', strDecime));
                                            continue;
                                    }
                                }
                            }
                        }
                        // Cancel ends the wizard, OK saves, and Yes goes back to step 3 for
                        // another source document; any other result shows the preview again.
                        DialogResult result8 = fviewback.ShowDialog();
                        if (result8 == DialogResult.Cancel)
                        {
                            process = 0;
                        }
                        else if (result8 == DialogResult.OK)
                        {
                            string voucherid = "";
                            try
                            {
                                DataSet voucherset = new DataSet();
                                //主
                                DataTable vouchertable = new DataTable();
                                // Clone copies only the schema of the template table, and the copy
                                // is renamed before it goes into the data set passed to
                                // RunAddData.
                                vouchertable = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                vouchertable.TableName = "VOU100Master";
                                voucherset.Tables.Add(vouchertable);

                                //序號
                                string builddate = voucher.Date.ToString("yyyy/MM/dd");
                                try
                                {
                                    // An empty id from AddID, or any exception AddID throws,
                                    // becomes an exception whose message starts with the
                                    // numbering-error text, and the outer catch shows it.
                                    voucherid = objVOU100.AddID(builddate);
                                    if (String.IsNullOrEmpty(voucherid)) { throw new ArgumentNullException("取得傳票號碼發生錯誤"); }
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("傳票編號發生錯誤" + ex.Message);
                                }
                                DataRow voucherrow = vouchertable.NewRow();
                                voucherrow["VoucherID"] = voucherid;
                                voucherrow["VoucherType"] = "3";
                                voucherrow["VouCount"] = 0;
                                voucherrow["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                voucherrow["SysDate"] = Convert.ToDateTime(fviewback.lbSystime.Text);
                                voucherrow["Status"] = "1";
                                voucherrow["VoucherDate"] = voucher.Date;
                                voucherrow["Notes"] = voucher.Note;
                                // The master amount is the voucher's debit total in its own
                                // currency, with no rate applied.
                                voucherrow["Amount"] = voucher.Debit;
                                voucherrow["CurrName"] = voucher.currName;
                                voucherrow["ExcRate"] = voucher.currRate;
                                voucherrow["Source"] = "產生自智能傳票精靈";
                                voucherrow["VouCount"] = VouCount;
                                vouchertable.Rows.Add(voucherrow);
                                //副
                                DataTable voucherdetailtable = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                voucherdetailtable.TableName = "VOU100Detail";
                                // SEQ numbers the detail rows from 1 in voucher.Records order: for
                                // each document, its debit lines and then its payment lines.
                                int rowcount = 1;
                                for (int i = 0; i < voucher.Records.Count; i++)
                                {
                                    DataRow detailrow = voucherdetailtable.NewRow();
                                    detailrow["VoucherID"] = voucherid;
                                    detailrow["SEQ"] = rowcount;
                                    detailrow["ItemID"] = voucher.Records[i].ItemID;
                                    detailrow["DepNo"] = voucher.Records[i].DepNo;
                                    // Home-currency amounts are the record amounts times the rate
                                    // stored in the master row, while the Curr columns keep the
                                    // unconverted values; with Debit 100 and ExcRate 30.5, DAmount
                                    // is 3050 and CurrDAmount is 100.
                                    detailrow["DAmount"] = voucher.Records[i].Debit * Convert.ToDecimal(voucherrow["ExcRate"]);
                                    detailrow["CAmount"] = voucher.Records[i].Credit * Convert.ToDecimal(voucherrow["ExcRate"]);
                                    detailrow["CurrDAmount"] = voucher.Records[i].Debit;
                                    detailrow["CurrCAmount"] = voucher.Records[i].Credit;
                                    detailrow["Notes"] = voucher.Records[i].Note;
                                    voucherdetailtable.Rows.Add(detailrow);
                                    rowcount++;
                                }
                                voucherset.Tables.Add(voucherdetailtable);
                                // If RunAddData reports failure, process stays 6 and the loop
                                // rebuilds the preview, so the user can retry or cancel.
                                if (objVOU100.RunAddData(voucherset))
                                {
                                    //新智能傳單新增成功，接下來是否要到傳票登錄維護
                                    IFMessageBoxDialogResult checkresult2 = IFMessage.Show("傳票資料產生成功!!" + System.Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + System.Environment.NewLine + "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + System.Environment.NewLine + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功",
                                    IFMessageBoxButtons.YesNo, IFMessageBoxIcon.None);
                                    // Yes ends the wizard and opens VOU100 on the new voucher id.
                                    // Any other answer just ends the wizard.
                                    if (checkresult2 == IFMessageBoxDialogResult.Yes)
                                    {
                                        process = 0;
                                        objVOU100.BegID = voucherid;
                                        objVOU100.EndID = "";
                                        objVOU100.BegDate = "1911/01/01";
                                        objVOU100.EndDate = "9990/12/31";
                                        objVOU100.Type = "0";
                                        ToOpenForm("VOU100");
                                    }
                                    else
                                    {
                                        process = 0;
                                    }
                                }
                                else
                                {
                                    //新智能傳單新增失敗
                                    IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                // After an exception, process also stays 6, so the preview appears
                                // again with the same voucher.
                                voucherid = "";
                                IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                            }
                        }
                        else if (result8 == DialogResult.Yes)
                        {
                            // Another source document: the loop returns to step 3 with the same
                            // voucher header and records, the document count rises by one, and the
                            // step-4 grid list starts empty.
                            process = 3;
                            VouCount++;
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
