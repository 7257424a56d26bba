/*
 * Runs the sales voucher wizard as a loop over a series of modal dialogs: an intro, a basic-data
 * form, a sales item form, an item list, a tax form, a receipt form and a final review that saves.
 * The integer step picks which dialog is built and shown. Each dialog result moves step forward,
 * back, or to 0, and 0 ends the loop. One Voucher object, vou, collects every line (items, tax and
 * the receipt lines the payment form hands back), while a separate list feeds only the item grid.
 * A running item-plus-tax total is shown on the receipt form, and on save the voucher becomes one
 * master row and numbered detail rows passed to objVOU100.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ACCDAL.BAS;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents.IFMessageBox;
using System.Linq;
using ACCVOU.Voucherelf;

namespace ACCVOU
{
    partial class frmVOU000
    {

        /// <summary>
        /// 銷貨
        /// </summary>
        private void sales()
        {
            // step drives the while loop below: 1 is only the intro, each of 2 to 7 shows one
            // dialog, and any value of 1 or less ends the loop, so dialogs end the wizard by
            // setting it to 0.
            int step = 1; //目前的步驟
            // VouCount is reset here and set to 1 in step 2. Step 7 raises it each time the user
            // adds another original document, and its value is shown in the review and written to
            // the saved master row.
            VouCount = 0;
            // Sum of the item and tax amounts entered since the last receipt step. Example: items
            // of 1000 and 500 plus tax of 75 give 1575, which step 6 shows and passes as
            // shell.Amount. The sum is reset to 0 right after the receipt dialog closes, so each
            // added document starts a new sum.
            decimal taxAndAmount = 0; //保留實際加總出來的TaxAndAmount

            // Number of decimal places used to round entered amounts and to build the display
            // formats below; with 2 the format becomes "##,##0.00", so 1234.5 shows as 1,234.50. A
            // non-numeric parameter makes Convert.ToInt32 throw before any dialog opens.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
            //Voucher bean並初始化進入Voucher_elf之後都會用到的參數
            Voucherelf.Voucher vou = new ACCVOU.Voucherelf.Voucher();


            //Voucher elf導覽頁面
            frmIntro frm = new frmIntro();
            // Holds only the sales item lines, for the grid in step 4. It is cleared when step 7
            // starts another document, while vou keeps every line for the save.
            List<ACCVOU.Voucherelf.Record> records = new List<Voucherelf.Record>();

            frm.StepNote.Text = "您此次要登錄的為【銷貨】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            // The notices mention the default currency and rate and rounding to the system's
            // decimal places, which match the currency lookup in step 2 and the strDecime rounding
            // below.
            frm.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine +
                "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine +
                "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            frm.lbnoticesign.Text = "注意事項：";
            frm.lbprocesssign.Text = "流程說明：";
            // The six listed process steps correspond to cases 2 through 7 of the loop.
            frm.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine +
                "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine +
                "3、填寫銷貨品項的明細、金額（未稅價）、所屬的會計科目。" + Environment.NewLine +
                "4、填寫此次銷貨的稅額、所屬的會計科目，以及其他需註記事項（備註）。 " + Environment.NewLine +
                "5、選擇收取貨款的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine +
                "6、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            // Start is filled with the accent colour and Cancel shows the inverse; each later
            // dialog repeats the same pairing for its own buttons.
            frm.btnStart.BackColor= Color.FromArgb(13, 158, 213);
            frm.btnStart.ForeColor= Color.White;
            frm.btnCancel.BackColor = Color.White;
            frm.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
            // Only Cancel leaves the method; any other result moves on to step 2.
            if (frm.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            else
            {
                step++;
            }

            // Runs until a dialog sets step to 0. A case that neither advances nor changes step is
            // simply shown again, with a freshly built form, because every case creates its dialog
            // anew on each pass.
            while (step > 1)
            {
                switch (step)
                {
                    // Step 2 collects the date, department and note for the whole voucher.
                    case 2:
                        frmBasic basic = new frmBasic();
                        // Entering step 2 restarts the document count at 1.
                        VouCount = 1;
                        basic.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        basic.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        basic.btnNext.ForeColor = Color.White;
                        basic.btnCancel.BackColor = Color.White;
                        basic.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
                        // Any result other than Cancel or OK leaves step at 2, so the basic form
                        // reopens.
                        DialogResult Basicdlg = basic.ShowDialog();
                        if (Basicdlg == DialogResult.Cancel)
                        {
                            // Cancel on the basic data ends the wizard with nothing saved.
                            step = 0;
                        }
                        else if (Basicdlg == DialogResult.OK)
                        {
                            // BAS180 supplies the currency table used to find the exchange rate of
                            // the configured voucher currency.
                            DataSet ds = new BAS180().CreateDataSet();
                            vou.Note = basic.note;
                            vou.Date = basic.date;
                            // The currency name is the VouCurrency parameter itself; the loop
                            // below only looks up its rate.
                            vou.currName = objUti.GetParValue("VouCurrency");
                            // The first row whose CurrEnglishName equals the parameter gives the
                            // rate, and the loop stops there. If no row matches, vou.currRate
                            // keeps the value the Voucher started with, and the save in step 7
                            // multiplies every detail amount by that value. GetParValue is called
                            // again for each row compared.
                            foreach (DataRow dr in ds.Tables["Currency"].Rows)
                            {
                                if (dr["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    vou.currRate = Convert.ToDecimal(dr["ExcRate"]);
                                    break;
                                }
                            }
                            // depno is a shared field that steps 3, 5 and 6 read when they create
                            // lines.
                            depno = basic.depno;
                            step++;
                        }
                        
                        break;

                    // Step 3 enters one sales item line. The inputs are not designer fields, so
                    // every label, box and combo is created here, placed relative to
                    // dValue.lblocation and to each other, and later found again by its Name.
                    case 3:
                    {
                        //要判斷第三步驟是否已String.Empty
                        string itemid = "";
                        // frmDvalue serves steps 3, 4 and 5; each step configures a new instance
                        // in its own way.
                        frmDvalue dValue = new frmDvalue();
                        // The add-other-item button belongs to the step 4 list and is hidden here.
                        dValue.btnAdd.Visible = false;
                        // startprocess is true from every entry into step 3 until the receipt
                        // dialog closes. While it holds, steps 3 and 5 add their amounts to
                        // taxAndAmount; otherwise they zero it.
                        startprocess = true; //代表initialize

                        // proceed is overwritten by each field check in turn. A failed check
                        // breaks out of the scan, so proceed ends true only when every check that
                        // was reached passed.
                        bool proceed = false;  //代表每個欄位都不是空值 且為正確的科目後才能pack1=1，才能進行下一步
                        // The two lists are parallel: entry i creates the label "lb" +
                        // ItemIDName[i] with caption ItemName[i], and those names are what
                        // GetControlLocation later looks up.
                        List<string> ItemIDName = new List<string>() { "Name", "Amount", "ItemID" };
                        List<string> ItemName = new List<string>() { "銷貨品項", "銷貨金額", "會計科目" };
                            dValue.StepNote.Text =
                                "接下來，請您依據此次銷貨的品項明細填寫以下資料。【銷貨品項】此資訊將會存至傳票的科目摘要說明欄，您可以填寫銷貨單號、總數等（如：隨身硬碟256GB，數量10）。【銷貨金額】請輸入發票（憑證）的未稅金額。";
                        // space receives the position list from GetControlLocation. The code adds
                        // entries 0 and 2 to get an x just right of a label, uses entry 1 as its
                        // y, and once adds entry 3 to go below a row.
                        List<int> space = new List<int>();
                        dValue.lblocation.Text = "銷貨品項";
                        // The inputs take tab stops 0 to 2 (name, amount, account combo), so the
                        // buttons follow at 3 to 5.
                        dValue.btnNext.TabIndex = 3;
                        dValue.btnCancel.TabIndex = 4;
                        dValue.btnAdd.TabIndex = 5;
                        // Labels stack by index. With lblocation.Top 40 and Height 24 the three
                        // labels land at 40, 97 and 154, each 33 pixels below the bottom of the
                        // previous one.
                        for (int i = 0; i < 3; i++)
                        {
                            Label newLabel = new Label();
                            newLabel.AutoSize = true;
                            newLabel.Name = "lb" + ItemIDName[i];
                            newLabel.Text = ItemName[i];
                            newLabel.Top = dValue.lblocation.Top + (i * dValue.lblocation.Height) + (i * 33);
                            newLabel.Left = dValue.lblocation.Left;
                            newLabel.BackColor = System.Drawing.Color.Transparent;
                            newLabel.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            newLabel.ForeColor = System.Drawing.SystemColors.ControlText;
                            dValue.ifRectangleChart1.Controls.Add(newLabel);
                        }

                        // The item name box starts 68 pixels right of the end of the lbName label.
                        // The amount box and the account controls reuse its Left, so all inputs
                        // share one column.
                        TextBox transaction = new TextBox();
                        space.Clear();
                        itemid = "label";
                        // A lookup of "Name" with the kind "label" finds the lbName label made in
                        // the loop above, so these names must stay in step with ItemIDName.
                        space = GetControlLocation(dValue, "Name" ,itemid); //帶進去的參數在進行TextBox計算位置時，必為label才做計算。
                        transaction.Name = "txName";
                        transaction.Text = "";
                        transaction.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        transaction.Left = space[0] + space[2] + 68;
                        // Inputs sit 2 pixels above their label's top.
                        transaction.Top = space[1] - 2;
                        transaction.Size = new Size(535, 31);
                        transaction.TabIndex = 0;


                        // The amount box's Validating, TextChanged and KeyPress handlers are
                        // methods of dValue, so typed-key handling and validation belong to that
                        // form.
                        TextBox amt = new TextBox();
                        space.Clear();
                        itemid = "label";
                        space = GetControlLocation(dValue, "Amount", itemid);//帶進去的參數在進行TextBox計算位置時，必為label才做計算。
                        amt.Name = "txAmount";
                        // The amount starts at "0", so leaving it untouched fails the above-zero
                        // check after OK.
                        amt.Text = "0";
                        amt.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        amt.Left = transaction.Left;
                        amt.Top = space[1] - 2;
                        amt.Size = new Size(190, 31);
                        amt.TabIndex = 1;
                        amt.TextAlign = HorizontalAlignment.Right;
                        amt.Validating += new CancelEventHandler(dValue.txItem1_Validating);
                        amt.TextChanged += new EventHandler(dValue.txAmount_TextChanged);
                        amt.KeyPress += new KeyPressEventHandler(dValue.txAmount_KeyPress);

                        // Read-only account box. It holds the default account from the AccStandard
                        // switch below, and the scan after OK validates it and rewrites its text.
                        TextBox item = new TextBox();
                        space.Clear();
                        itemid = "label";
                        space = GetControlLocation(dValue, "ItemID", itemid);//帶進去的參數在進行TextBox計算位置時，會是label。
                        item.Name = "txItemID";
                        item.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        item.Left = amt.Left;
                        item.Top = space[1] - 2;
                        item.Size = new Size(129, 31);
                        item.ReadOnly = true;
                        item.Validating += new CancelEventHandler(dValue.txItem1_Validating);

                        // The combo sits on the account row at transaction.Left, the same x as
                        // item, so the box and the combo occupy the same spot. What a click does
                        // is left to dValue.cboItem_Click.
                        ComboBox cboItem = new ComboBox();
                        cboItem.Name = "cboItemID";
                        space.Clear();
                        itemid = "label";
                        space = GetControlLocation(dValue, "ItemID", itemid);//帶進去的參數在進行TextBox計算位置時，會是label。
                        cboItem.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        cboItem.FormattingEnabled = true;
                        cboItem.Left = transaction.Left;
                        cboItem.Top = space[1] - 2;
                        cboItem.Size = new Size(147, 31);
                        cboItem.TabIndex = 2;
                        cboItem.Click += new EventHandler(dValue.cboItem_Click);
                        // lbItemName and lbsmallItemName carry the same caption at the same point,
                        // 4 pixels below the combo's top and 6 pixels past its right edge; one has
                        // a fixed 188-wide box, the other sizes to its text.
                        Label lbItemName = new Label();
                        lbItemName.AutoSize = false;
                        lbItemName.Name = "lbItemName";
                        lbItemName.Text = "銷貨收入";
                        lbItemName.Top = cboItem.Top + 4;
                        lbItemName.Left = cboItem.Left + cboItem.Width + 6;
                        lbItemName.BackColor = System.Drawing.Color.Transparent;
                        lbItemName.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbItemName.ForeColor = System.Drawing.SystemColors.ControlText;
                        lbItemName.Size = new Size(188, 24);

                        Label lbsmallItemName = new Label();
                        lbsmallItemName.AutoSize = true;
                        lbsmallItemName.Name = "lbsmallItemName";
                        lbsmallItemName.Text = "銷貨收入";
                        lbsmallItemName.Top = cboItem.Top + 4;
                        lbsmallItemName.Left = cboItem.Left + cboItem.Width + 6;
                        lbsmallItemName.BackColor = System.Drawing.Color.Transparent;
                        lbsmallItemName.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbsmallItemName.ForeColor = System.Drawing.SystemColors.ControlText;

                        // The currency unit label follows the amount box 4 pixels to its right,
                        // and lbwithouttax is placed from lbdollar's right edge.
                        Label lbdollar = new Label();
                        lbdollar.AutoSize = true;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        lbdollar.Top = amt.Top + 4;
                        lbdollar.Left = amt.Left + amt.Width + 4;
                        lbdollar.BackColor = System.Drawing.Color.Transparent;
                        lbdollar.Size = new System.Drawing.Size(30, 24);
                        lbdollar.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = System.Drawing.SystemColors.ControlText;

                        Label lbwithouttax = new Label();
                        lbwithouttax.AutoSize = true;
                        lbwithouttax.Name = "lbwithouttax";
                        lbwithouttax.Text = "請輸入未稅價，稅額於後續步驟進行填寫。";
                        lbwithouttax.Top = lbdollar.Top+1;
                        lbwithouttax.Left = lbdollar.Left + lbdollar.Width+ 4;
                        lbwithouttax.BackColor = System.Drawing.Color.Transparent;
                        lbwithouttax.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbwithouttax.ForeColor = System.Drawing.Color.FromArgb(13, 157, 218);

                            space.Clear();
                            itemid = "label";
                            space = GetControlLocation(dValue, "ItemID", itemid); //帶進去的參數在進行TextBox計算位置時，必為label才做計算。
                        Label lbnotice1 = new Label();
                            lbnotice1.AutoSize = true;
                            lbnotice1.Name = "Notice1";
                            lbnotice1.Text = "※ 若銷貨金額需使用含稅價，請改至【傳票登錄維護作業】操作。";
                        // The first notice sits 47 pixels below the bottom of the account label
                        // row, aligned with the labels' left edge, and lbnotice2 stacks 10 pixels
                        // under it.
                        lbnotice1.Top = space[1] + space[3] + 47;
                        lbnotice1.Left = space[0];
                            lbnotice1.BackColor = System.Drawing.Color.Transparent;
                            lbnotice1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbnotice1.ForeColor = System.Drawing.Color.FromArgb(13, 157, 218);

                            Label lbnotice2 = new Label();
                            lbnotice2.AutoSize = true;
                            lbnotice2.Name = "Notice2";
                            lbnotice2.Text = "※ 若有其他品項需登錄。請點選【下一步】，並點擊【新增其他銷貨品項】。";
                            lbnotice2.Top = lbnotice1.Top+ lbnotice1.Height+10;
                            lbnotice2.Left = lbnotice1.Left;
                            lbnotice2.BackColor = System.Drawing.Color.Transparent;
                            lbnotice2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbnotice2.ForeColor = System.Drawing.Color.FromArgb(13, 157, 218);

                        // Add order matters. The scan after OK walks Controls in this order, so
                        // the name is checked first, then the account, then the amount, and the
                        // first failure decides which warning appears.
                        dValue.ifRectangleChart1.Controls.Add(transaction);
                        dValue.ifRectangleChart1.Controls.Add(item);
                        dValue.ifRectangleChart1.Controls.Add(amt);
                        dValue.ifRectangleChart1.Controls.Add(cboItem);
                        dValue.ifRectangleChart1.Controls.Add(lbItemName);
                        dValue.ifRectangleChart1.Controls.Add(lbdollar);
                        dValue.ifRectangleChart1.Controls.Add(lbsmallItemName);
                        dValue.ifRectangleChart1.Controls.Add(lbnotice1);
                        dValue.ifRectangleChart1.Controls.Add(lbnotice2);
                        dValue.ifRectangleChart1.Controls.Add(lbwithouttax);

                        // Default account code per accounting standard, with GAAP and EAS sharing
                        // one code. Any other AccStandard value leaves the box empty, and the OK
                        // scan then stops on the missing-account warning.
                        switch (AccStandard)
                            {
                                case "GAAP":
                                    item.Text = "4111";
                                    break;
                                case "EAS":
                                    item.Text = "4111";
                                    break;
                                case "IFRS":
                                    item.Text = "410101";
                                    break;
                            }
                 

                        // The dialog result decides the step: Cancel may end the wizard, and OK
                        // validates and adds the line.
                        DialogResult dlg = dValue.ShowDialog();
                        if (dlg == DialogResult.Cancel)
                        {
                            // vou.Records also holds lines from earlier documents, so after the
                            // first document the confirmation always appears.
                            if (vou.Records.Count > 0)
                            {
                                if (IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                                {
                                    // Yes ends the wizard and drops every line gathered so far,
                                    // since vou exists only inside this method.
                                    step = 0;

                                }
                                else
                                {
                                    // No keeps step at 3, so the loop rebuilds an empty item form.
                                    step = 3;
                                }
                            }
                            else
                            {
                                step = 0;
                            }
                        }
                        else if (dlg == DialogResult.OK)
                        {
                            // These values are filled by the scan below. They stay empty or zero
                            // when the scan breaks early, and the final check relies on that.
                            string itemname = "";
                            string note = "";
                            decimal amount = 0;
                            // A fresh Record is created for each OK press and is stored only if
                            // all checks pass.
                            Record rds = new Record();

                            // A failed check shows its warning or moves focus and breaks out of
                            // the foreach. step then stays at 3, so the loop reopens a fresh,
                            // empty form.
                            foreach (Control control in dValue.ifRectangleChart1.Controls)
                            {
                                if (control.Name == "txItemID")
                                {
                                    if (!String.IsNullOrEmpty(control.Text))
                                    {
                                        // CheckExistItem reports whether the entered account is
                                        // acceptable and hands back a value that replaces the box
                                        // text in both outcomes. On success that value becomes the
                                        // line's account.
                                        if (!CheckExistItem(control.Text, out itemname))
                                        {
                                            control.Text = itemname;
                                            control.Focus();
                                            proceed = false;
                                            break;
                                        }
                                        else
                                        {
                                            control.Text = itemname;
                                            proceed = true;
                                        }
                                    }
                                    else
                                    {
                                        // An empty account stops here, for example when
                                        // AccStandard matched none of the cases above.
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        proceed = false;
                                        break;
                                    }
                                }
                                if (control.Name == "txAmount")
                                {
                                    if (string.IsNullOrEmpty(control.Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        proceed = false;
                                        break;
                                    }
                                    else
                                    {
                                        // Text that Convert.ToDecimal cannot parse throws out of
                                        // the method. Zero and negative values are refused with a
                                        // warning.
                                        if (Convert.ToDecimal(control.Text) > 0)
                                        {
                                            // The accepted amount is rounded to strDecime places
                                            // by objUti.RoundValue before it is stored.
                                            amount = objUti.RoundValue(Convert.ToDecimal(control.Text), strDecime);
                                            proceed = true;
                                        }
                                        else
                                        {
                                            IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                            proceed = false;
                                            break;
                                        }
                                    }
                                }
                                if (control.Name == "txName")
                                {
                                    if (string.IsNullOrEmpty(control.Text))
                                    {
                                        IFMessage.Show("銷貨品項不可空白!" + Environment.NewLine + "可輸入品項名稱或是憑證單號。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        proceed = false;
                                        break;
                                    }
                                    else
                                    {
                                        // The trimmed name becomes the line's Note, which is what
                                        // the step 4 grid shows in its summary column.
                                        note = control.Text.Trim();
                                        proceed = true;
                                    }
                                }
                            }
                            // All three values must be set. A break before the account or amount
                            // check leaves itemname empty or amount at 0, so no line is added. The
                            // single & evaluates both sides, which for two plain booleans gives
                            // the same result as &&.
                            if ((!string.IsNullOrEmpty(itemname) && amount > 0) & proceed == true)
                            {
                                // The item becomes a credit line on the account returned by
                                // CheckExistItem, with the department from step 2.
                                rds.Add(itemname, depno);
                                rds.Note = note;
                                rds.Credit = amount;
                                // startprocess was set true on entry to this step, so here the
                                // amount is always added. The else branch mirrors the one in step
                                // 5.
                                if (startprocess)
                                {
                                    taxAndAmount = taxAndAmount + amount;
                                }
                                else
                                {
                                    taxAndAmount = 0;
                                }

                                // The same Record instance goes into both vou and records, so the
                                // step 4 grid and the saved voucher show the same line.
                                vou.AddRecord(rds);
                                records.Add(rds);
                                step++;
                            }
                        }
                        break;
                    }
                    // Step 4 is a read-only list of the item lines entered for the current
                    // document.
                    case 4:
                    {
                        ACCVOU.Voucherelf.frmDvalue dgv = new ACCVOU.Voucherelf.frmDvalue();
                        // The add button is shown and relabelled here. The result check below
                        // treats Yes as a request to go back and add another item.
                        dgv.btnAdd.Visible = true;
                        dgv.btnAdd.Text = "新增其他銷貨品項";
                        dgv.StepNote.Text = "已為您新增此銷貨品項的科目明細，您可以點選【新增其他銷貨品項】填寫其他銷貨品項的科目明細，若沒有其他銷貨品項，請點選【下一步】填寫該發票(憑證)的稅額資料。";
                        StringBuilder message = new StringBuilder();
                        message.AppendLine("以下為銷貨明細清單(分錄摘要清單)：");
                        // lblocation is moved to a fixed point and serves only as the anchor for
                        // the caption label.
                        dgv.lblocation.Location = new Point(22, 39);
                        Label label = new Label();
                        label.AutoSize = true;
                        label.Left = dgv.lblocation.Left;
                        label.Top = dgv.lblocation.Top;
                        label.Text = message.ToString();
                        label.BackColor = System.Drawing.Color.Transparent;
                        dgv.ifRectangleChart1.Controls.Add(label);

                        // The panel is anchored on all four sides and holds the grid, which docks
                        // to fill it, so the grid follows the form's size.
                        Panel pn = new Panel();
                        pn.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                        pn.Left = label.Left;
                        // The panel starts 24 pixels below the caption label.
                        pn.Top = label.Top + label.Height + 24;
                        //不知道為何設定正確的之後datagridview反而變小，而設定沒那麼準的會正確
                        pn.Name = "dgvPanel";
                        // The width leaves the panel's left margin on both sides, and the height
                        // subtracts twice the panel's Top. Example: a chart 900 wide with Left 22
                        // gives a panel 856 wide.
                        pn.Size = new Size((dgv.ifRectangleChart1.Width) - ((pn.Left))*2, (dgv.ifRectangleChart1.Height) - (pn.Top)*2);
                        dgv.ifRectangleChart1.Controls.Add(pn);

                        DataGridViewTextBoxColumn dAccountName = new DataGridViewTextBoxColumn();
                        dAccountName.HeaderText = "摘要(銷貨品項/單號)";
                        dAccountName.Name = "dproduct";
                        dAccountName.ReadOnly = true;
                        dAccountName.Width = 350;
                        dAccountName.DataPropertyName = "note"; //DataPropertyName 是與DATASOURCE QUERY出來的欄位相同的意思，可用來判斷是哪個要取
                        DataGridViewTextBoxColumn dAmn = new DataGridViewTextBoxColumn();
                        DataGridViewCellStyle right2 = new DataGridViewCellStyle();
                        right2.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dAmn.DefaultCellStyle = right2;
                        dAmn.HeaderText = "金額";
                        dAmn.Name = "dAmount";
                        dAmn.ReadOnly = true;
                        dAmn.Width = 200;
                        // Bound columns read Record properties by name: note, Credit, ItemID and
                        // ItemChineseName.
                        dAmn.DataPropertyName = "Credit";
                        // With strDecime 2 the format is "##,##0.00", so 1500 shows as 1,500.00.
                        dAmn.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        DataGridViewTextBoxColumn dItem = new DataGridViewTextBoxColumn();
                        dItem.HeaderText = "會計科目";
                        dItem.Name = "dItemID";
                        dItem.ReadOnly = true;
                        dItem.Width = 120;
                        dItem.DataPropertyName = "ItemID";
                        DataGridViewTextBoxColumn dItemName = new DataGridViewTextBoxColumn();
                        dItemName.HeaderText = "科目名稱";
                        dItemName.Name = "dItemIDName";
                        dItemName.ReadOnly = true;
                        dItemName.Width = 280;
                        dItemName.DataPropertyName = "ItemChineseName";
                        DataGridViewCellStyle NoteCellStyle = new DataGridViewCellStyle();
                        // The wrap setting goes onto right2, which is already the amount column's
                        // DefaultCellStyle, so it affects that column.
                        right2.WrapMode = DataGridViewTriState.True;
                        DataGridViewTextBoxColumn dNo = new DataGridViewTextBoxColumn();
                        // The untitled last column fills the width left over after the fixed
                        // widths of 120, 280, 350 and 200.
                        dNo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        dNo.HeaderText = "";
                        dNo.Name = "d";
                        dNo.ReadOnly = true;

                        // The grid is added to the panel before styling, and Dock Fill ties its
                        // size to the panel.
                        DataGridView productdgv = new DataGridView();
                        pn.Controls.Add(productdgv);
                        productdgv.Dock = DockStyle.Fill;
                        productdgv.BackgroundColor = Color.White;
                        productdgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
                        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 246, 252);
                        dataGridViewCellStyle1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
                        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(228,243,255);
                        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
                        productdgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
                        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
                        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        dataGridViewCellStyle2.BackColor = Color.White;
                        dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
                        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(213, 233, 243);
                        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
                        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                        productdgv.DefaultCellStyle = dataGridViewCellStyle2;
                        DataGridViewCellStyle dataGridView1HeaderStyle = new DataGridViewCellStyle();
                        dataGridView1HeaderStyle.BackColor = Color.White;
                        dataGridView1HeaderStyle.SelectionBackColor = Color.White;
                        dataGridView1HeaderStyle.Padding = new Padding(0, 1, 0, 1);
                        productdgv.RowHeadersDefaultCellStyle = dataGridView1HeaderStyle;
                        productdgv.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
                        productdgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        productdgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        // AddRange order sets the display order: account code, account name,
                        // summary, amount, then the filler.
                        productdgv.Columns.AddRange(new DataGridViewColumn[] { dItem, dItemName, dAccountName, dAmn, dNo });
                        productdgv.EnableHeadersVisualStyles = false;
                        productdgv.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
                        productdgv.BackgroundColor = Color.White;
                        productdgv.ForeColor = System.Drawing.SystemColors.ControlText;
                        // Row heights follow the content of the displayed cells.
                        productdgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;


                        productdgv.Name = "productdgv";
                        productdgv.RowHeadersVisible = false;
                        productdgv.RowTemplate.Height = 24;
                        // With this off, binding adds no columns beyond the five defined above.
                        productdgv.AutoGenerateColumns = false;
                        // The grid is bound directly to the records list. Each entry into step 4
                        // builds a new grid, so it shows the list's current content.
                        productdgv.DataSource = records;

                        // OK moves on to tax. Yes goes back to step 3 to add another item to the
                        // same document. Cancel ends the wizard without the confirmation that step
                        // 3 asks for.
                        DialogResult dgvAddDlg = dgv.ShowDialog();
                        if (dgvAddDlg == DialogResult.Cancel)
                        {
                            step = 0;
                        }
                        else if (dgvAddDlg == DialogResult.OK)
                        {
                            step++;
                        }
                        else if (dgvAddDlg == DialogResult.Yes)
                        {
                            step--;
                        }
                        break;
                    }

                    // Step 5 enters one tax line for the document. It follows the same
                    // dynamic-form pattern as step 3, with an added multiline note box.
                    case 5:
                    {
                        //第五步
                        string itm = "";
                        frmDvalue taxelf = new ACCVOU.Voucherelf.frmDvalue();

                        //廢掉dgv型
                        taxelf.btnAdd.Visible = false;
                        bool taxproceed = false;//對應步驟三的proceed

                        //代表每個欄位都不是空值 且為正確的科目後才能pack1=1，才能進行下一步
                        List<string> TaxName = new List<string> { "Amount", "ItemID", "Note" };
                        List<string> TaxItemName = new List<string> { "稅額金額", "會計科目", "備註(摘要)"};


                        taxelf.StepNote.Text = "請您依據原始憑證（如：發票、收據等）資料填寫此次銷貨的稅額，並確認所屬的會計科目。若此次銷貨為免稅或零稅，請於【稅額金額】填寫0即可。【備註(摘要)】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。";
                        List<int> spacetext = new List<int>();
                        taxelf.lblocation.Text = "稅額金額";
                        // The tax amount and account combo take tab stops 0 and 1, so the buttons
                        // follow at 2 and 3. The note box and the account box get no explicit tab
                        // index.
                        taxelf.btnNext.TabIndex = 2;
                        taxelf.btnCancel.TabIndex = 3;


                        // Labels stack as in step 3, with 33 pixels between rows.
                        for (int i = 0; i < 3; i++)
                        {
                            Label newLabel = new Label();
                            newLabel.AutoSize = true;
                            newLabel.Name = "lb" + TaxName[i];
                            newLabel.Text = TaxItemName[i];
                            newLabel.Top = taxelf.lblocation.Top + (i * taxelf.lblocation.Height) + (i * 33);
                            newLabel.Left = taxelf.lblocation.Left;
                            newLabel.BackColor = System.Drawing.Color.Transparent;
                            newLabel.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            newLabel.ForeColor = System.Drawing.SystemColors.ControlText;
                            taxelf.ifRectangleChart1.Controls.Add(newLabel);
                        }
                        // The tax amount box is placed 68 pixels right of the end of the lbAmount
                        // label. The account box, the note box and the combo reuse its Left.
                        TextBox taxamt = new TextBox();
                        taxamt.Name = "txAmount";
                        spacetext.Clear();
                        itm = "label";
                        spacetext = GetControlLocation(taxelf, "Amount" , itm); //帶進去的參數在進行TextBox計算位置時，會是label。
                        // It starts at "0", which the OK scan treats as zero tax and asks the user
                        // to confirm.
                        taxamt.Text = "0";
                        taxamt.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        taxamt.Left = spacetext[0] + spacetext[2] + 68;
                        taxamt.Top = spacetext[1] - 2;
                        taxamt.Size = new Size(150, 33);
                        taxamt.TabIndex = 0;
                        taxamt.TextAlign = HorizontalAlignment.Right;
                        // Its key, text-change and validation handlers are methods of taxelf, as
                        // in step 3.
                        taxamt.TextChanged += new System.EventHandler(taxelf.txAmount_TextChanged);
                        taxamt.Validating += new CancelEventHandler(taxelf.txItem1_Validating);
                        taxamt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(taxelf.txAmount_KeyPress);
            
                        TextBox taxitem = new TextBox();
                        taxitem.Name = "txItemID";
                        spacetext.Clear();
                        itm = "label";
                        spacetext = GetControlLocation(taxelf, "ItemID" , itm);
                        taxitem.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        taxitem.Left = taxamt.Left;
                        taxitem.Top = spacetext[1] - 2;
                        taxitem.Size = new Size(129, 33);
                        // Read-only, like the item account box in step 3; it is filled from the
                        // AccStandard switch below.
                        taxitem.ReadOnly = true;
                        taxitem.Validating += new CancelEventHandler(taxelf.txItem1_Validating);

                        TextBox txNote = new TextBox();
                        spacetext.Clear();
                        itm = "label";
                        spacetext = GetControlLocation(taxelf, "Note", itm);
                        txNote.Name = "txNote";
                        txNote.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        txNote.Left = taxitem.Left;
                        txNote.Top = spacetext[1] - 2;
                        // Multiline, so the 79-pixel-high box shows several lines. lbnote is
                        // placed from its bottom edge.
                        txNote.Multiline = true;
                        txNote.Size = new Size(551, 79);

                        // The combo is placed at taxamt.Left on the account row, the same point as
                        // taxitem.
                        ComboBox cboitm = new ComboBox();
                        cboitm.Name = "cboItemID";
                        spacetext.Clear();
                        itm = "label";
                        spacetext = GetControlLocation(taxelf, "ItemID", itm);//帶進去的參數在進行TextBox計算位置時，會是label。
                        cboitm.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        cboitm.FormattingEnabled = true;
                        cboitm.Left = taxamt.Left;
                        cboitm.Top = spacetext[1] - 2;
                        cboitm.Size = new Size(150, 32);
                        cboitm.TabIndex = 1;
                        cboitm.Click += new EventHandler(taxelf.cboItem_Click);

                        Label lbItemName = new Label();
                        lbItemName.AutoSize = false;
                        lbItemName.Name = "lbItemName";
                        // Both caption labels carry the same text at the same spot, 6 pixels past
                        // the combo, mirroring step 3.
                        lbItemName.Text = "銷項稅額";
                        lbItemName.Top = cboitm.Top + 4;
                        lbItemName.Left = cboitm.Left + cboitm.Width + 6;
                        lbItemName.BackColor = System.Drawing.Color.Transparent;
                        lbItemName.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbItemName.ForeColor = System.Drawing.SystemColors.ControlText;
                        lbItemName.Size = new Size(188, 24);

                        Label lbsmallItemName = new Label();
                        lbsmallItemName.AutoSize = true;
                        lbsmallItemName.Name = "lbsmallItemName";
                        lbsmallItemName.Text = "銷項稅額";
                        lbsmallItemName.Top = cboitm.Top + 4;
                        lbsmallItemName.Left = cboitm.Left + cboitm.Width + 6;
                        lbsmallItemName.BackColor = System.Drawing.Color.Transparent;
                        lbsmallItemName.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbsmallItemName.ForeColor = System.Drawing.SystemColors.ControlText;

                        Label lbdollar = new Label();
                        lbdollar.AutoSize = true;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        lbdollar.Top = taxamt.Top + 4;
                        lbdollar.Left = taxamt.Left + taxamt.Width + 4;
                        lbdollar.BackColor = System.Drawing.Color.Transparent;
                        lbdollar.Font = new System.Drawing.Font("微軟正黑體", 13.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = System.Drawing.SystemColors.ControlText;

                        Label lbnote = new Label();
                        lbnote.AutoSize = true;
                        lbnote.Name = "lbnote";
                        lbnote.Text = "※ 此為會計科目的摘要說明，字數限50字。";
                        // The hint sits 10 pixels under the note box.
                        lbnote.Top = txNote.Top +txNote.Height+10;
                        lbnote.Left = txNote.Left;
                        lbnote.BackColor = System.Drawing.Color.Transparent;
                        lbnote.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbnote.ForeColor = System.Drawing.Color.FromArgb(13, 157, 218);


                        // Add order again sets the scan order after OK: account box first, then
                        // amount, then note.
                        taxelf.ifRectangleChart1.Controls.Add(taxitem);
                        taxelf.ifRectangleChart1.Controls.Add(taxamt);
                        taxelf.ifRectangleChart1.Controls.Add(cboitm);
                        taxelf.ifRectangleChart1.Controls.Add(lbItemName);
                        taxelf.ifRectangleChart1.Controls.Add(lbdollar);
                        taxelf.ifRectangleChart1.Controls.Add(lbsmallItemName);
                        taxelf.ifRectangleChart1.Controls.Add(txNote);
                        taxelf.ifRectangleChart1.Controls.Add(lbnote);

                        // Default tax account per accounting standard. An unlisted AccStandard
                        // leaves the box empty.
                        switch (AccStandard)
                        {
                            case "GAAP":
                                taxitem.Text = "2281";
                                break;
                            case "EAS":
                                taxitem.Text = "2204"; //應付稅捐 
                                break;
                            case "IFRS":
                                taxitem.Text = "210806";
                                break;
                        }

                        // Cancel ends the wizard without asking, even when vou already holds
                        // lines.
                        DialogResult taxDlg = taxelf.ShowDialog();
                        if (taxDlg == DialogResult.Cancel)
                        {
                            step = 0;

                        }
                        else if (taxDlg == DialogResult.OK)
                        {
                            string itemname = "";
                            string note = "";
                            decimal amount = 0;
                            // amount starts from taxelf.taxAmount. The account check below runs
                            // only when this preset value is above zero, so a zero-tax entry needs
                            // no account.
                            amount = taxelf.taxAmount;
                            Record rds = new Record();

                            // The scan order is taxitem, taxamt, then txNote, as added above.
                            // Labels and the combo match none of the names.
                            foreach (Control control in taxelf.ifRectangleChart1.Controls)
                            {
                                // This check runs before the amount check because taxitem was
                                // added before taxamt.
                                if (control.Name == "txItemID" && amount > 0)
                                {
                                    if (!String.IsNullOrEmpty(control.Text))
                                    {
                                        if (!CheckExistItem(control.Text, out itemname))
                                        {
                                            control.Text = itemname;
                                            control.Focus();
                                            taxproceed = false;
                                            break;
                                        }
                                        else
                                        {
                                            control.Text = itemname;
                                            taxproceed = true;
                                        }
                                    }
                                    else
                                    {
                                        // Reached only with a positive preset amount and an empty
                                        // account box.
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        taxproceed = false;
                                        break;
                                    }
                                }
                                if (control.Name == "txAmount")
                                {
                                    if (string.IsNullOrEmpty(control.Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        taxproceed = false;
                                        break;
                                    }
                                    else
                                    {
                                        // A zero tax asks for confirmation and breaks either way.
                                        // Yes lets the step advance with no tax line; No keeps
                                        // step at 5 and rebuilds the form. Because of the break,
                                        // txNote is not read in the zero case.
                                        if (Convert.ToDecimal(control.Text) == 0)
                                        {
                                            if (IFMessage.Show("只有零稅或免稅，金額才可填0，請確認是否要繼續?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Warning) == IFMessageBoxDialogResult.Yes)
                                            {
                                                taxproceed = true;
                                                break;
                                            }
                                            else
                                            {
                                                taxproceed = false;
                                                break;
                                            }
                                        }
                                        else if (Convert.ToDecimal(control.Text) > 0)
                                        {
                                            // A positive tax is rounded like the item amount and
                                            // replaces the preset value.
                                            amount = objUti.RoundValue(Convert.ToDecimal(control.Text), strDecime);
                                            taxproceed = true;
                                        }
                                        else
                                        {
                                            // Negative tax is refused, and step stays at 5.
                                            IFMessage.Show("金額不可為負!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                            taxproceed = false;
                                            break;
                                        }
                                    }
                                }
                                if (control.Name == "txNote")
                                {
                                    // The note is taken as typed, without trimming, unlike the
                                    // item name in step 3.
                                    note = control.Text;
                                }
                            }
                            // Passing the checks always advances the step, but a line is added
                            // only when the account check set itemname and the amount is above
                            // zero. Example: tax of 75 with an accepted account adds a credit of
                            // 75, while a confirmed tax of 0 adds nothing.
                            if (amount >= 0 & taxproceed == true)
                            {
                                if (!string.IsNullOrEmpty(itemname) && amount > 0)
                                {
                                    rds.Add(itemname, depno);
                                    rds.Credit = amount;
                                    rds.Note = note;
                                    // startprocess is false when the user came back here from step
                                    // 6, so the total is zeroed instead of added to, and the
                                    // receipt step then shows that zero.
                                    if (startprocess)
                                    {
                                        taxAndAmount = taxAndAmount + amount;
                                    }
                                    else
                                    {
                                        taxAndAmount = 0;
                                    }
                                    // Tax lines go only into vou, not into records, so the step 4
                                    // grid never lists them.
                                    vou.AddRecord(rds);

                                }
                                step++;
                            }
                        }
                        break;
                    }

                    // Step 6 records how the sale was paid. It builds six payment rows, each with
                    // a caption, an amount box, a currency label, an account box and combo, a pair
                    // of account-name labels and a note box. After OK, the lines in
                    // shell.recordlist are appended to the voucher.
                    case 6:
                    {
                        string itmone = "";
                        // shell.Depno receives the department chosen in step 2.
                        ACCVOU.Voucherelf.frmCvalue shell = new ACCVOU.Voucherelf.frmCvalue();

                        // The lists are parallel: payname[i] is the suffix of every control name
                        // in row i, and paynamciname[i] is that row's caption. Their order fixes
                        // the row order and the tab order of the amounts.
                        List<string> payname = new List<string> { "Cash","Transfer", "Notrecivable", "Cheque", "Prepayment", "Other" };
                        List<string> paynamciname = new List<string> { "現        金", "轉        帳", "月結/待收款", "支        票", "預付帳款", "其        他" };

                        // Next starts disabled, and this method never enables it. The step note
                        // tells the user to run the trial balance before going on.
                        shell.btnNext.Enabled = false;
                        shell.DCtype = 0;
                        // lbPoint anchors the row positions and shows the first row's caption.
                        shell.lbPoint.Text = "現        金";
                        shell.Depno = depno;
                        shell.StepNote.Text =
                            "請填寫此次收取貨款的方式及金額，若有多個收取方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
                        List<int> spacetextpayment = new List<int>();
                        shell.btnNext.TabIndex = 18;
                        shell.btnCancel.TabIndex = 19;
                        //下面進行新增項目在panel裡
                        for (int i = 0; i < 6; i++)
                        {
                            // Caption labels stack from lbPoint. With lbPoint.Top 30 and Height
                            // 27, rows land at 30, 78, 126 and so on, each 21 pixels below the
                            // bottom of the previous one.
                            Label newLabel = new Label();
                            newLabel.AutoSize = false;
                            newLabel.BackColor = System.Drawing.Color.Transparent;
                            newLabel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            newLabel.ForeColor = System.Drawing.SystemColors.ControlText;
                            newLabel.Left = shell.lbPoint.Left;
                            newLabel.Top = shell.lbPoint.Top + (i * shell.lbPoint.Height) + (i * 21);
                            newLabel.Name = "lbpayname" + payname[i];
                            newLabel.Text = paynamciname[i];
                            newLabel.Size = new Size(110, 27);
                            shell.ifRectangleChart1.Controls.Add(newLabel);
                        }
                        // Each later loop places its controls relative to the control built by the
                        // loop before it, found by name, so the six-pass loops must run in this
                        // order.
                        for (int i = 0; i < 6; i++)
                        {
                            TextBox txAmount = new TextBox();
                            spacetextpayment.Clear();
                            itmone = "label";
                            spacetextpayment = GetControlLocation(shell, "lbpayname" + payname[i], itmone);//帶進去的參數在進行TextBox計算位置時，會是label。
                            txAmount.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            // The amount box starts right at the label's right edge, with no gap,
                            // and sits 3 pixels higher.
                            txAmount.Left = spacetextpayment[0] + spacetextpayment[2];
                            txAmount.Top = spacetextpayment[1] - 3;
                            txAmount.Name = "txAmount" + payname[i];
                            txAmount.Size = new Size(130, 32);
                            // Amount boxes take tab stops 0 to 5, combos 6 to 11 and notes 12 to
                            // 17, so Tab runs down each column in turn before Next (18) and Cancel
                            // (19).
                            txAmount.TabIndex = i;
                            txAmount.Text = "0";
                            txAmount.TextAlign = HorizontalAlignment.Right;
                            txAmount.TextChanged += new EventHandler(shell.txCash_TextChanged);
                            txAmount.Validating += new CancelEventHandler(shell.txCash_Validating);
                            txAmount.KeyPress += new KeyPressEventHandler(shell.txAmount_KeyPress);
                            shell.ifRectangleChart1.Controls.Add(txAmount);
                        }
                        for (int i = 0; i < 6; i++)
                        {
                            Label newLabel = new Label();
                            newLabel.AutoSize = true;
                            spacetextpayment.Clear();
                            itmone = "textbox";
                            // The kind is "textbox" here because this anchor is the amount box,
                            // not a label.
                            spacetextpayment = GetControlLocation(shell, "txAmount" + payname[i], itmone);
                            newLabel.BackColor = System.Drawing.Color.Transparent;
                            newLabel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            newLabel.ForeColor = System.Drawing.SystemColors.ControlText;
                            newLabel.Left = spacetextpayment[0] + spacetextpayment[2] + 4;
                            newLabel.Top = spacetextpayment[1] + 3;
                            newLabel.Name = "lb" + payname[i];
                            newLabel.Text = "元";
                            shell.ifRectangleChart1.Controls.Add(newLabel);
                        }
                        // The account box and the combo in the next loop both sit 5 pixels past
                        // the currency label, so they share one spot per row. The AccStandard
                        // switch fills the boxes with defaults.
                        for (int i = 0; i < 6; i++)
                        {
                            TextBox txitem = new TextBox();
                            spacetextpayment.Clear();
                            itmone = "label";
                            spacetextpayment = GetControlLocation(shell, "lb" + payname[i], itmone); //帶進去的參數在進行TextBox計算位置時，會是label。
                            txitem.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            txitem.Left = spacetextpayment[0] + spacetextpayment[2] + 5;
                            txitem.Top = spacetextpayment[1] - 3;
                            txitem.Name = "txitem" + payname[i];
                            txitem.Size = new Size(95, 32);
                            txitem.ReadOnly = true;
                            txitem.Validating += new CancelEventHandler(shell.txitem_Validating);
                            shell.ifRectangleChart1.Controls.Add(txitem);
                        }
                        for (int i = 0; i < 6; i++)
                        {
                            ComboBox cboitem = new ComboBox();
                            spacetextpayment.Clear();
                            itmone = "label";
                            spacetextpayment = GetControlLocation(shell, "lb" + payname[i], itmone);
                            cboitem.Font = new System.Drawing.Font("微軟正黑體", 12.55F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            cboitem.ForeColor = SystemColors.ControlText;
                            cboitem.FormattingEnabled = true;
                            cboitem.Left = spacetextpayment[0] + spacetextpayment[2] + 5;
                            cboitem.Top = spacetextpayment[1] - 3;
                            cboitem.Name = "cbo" + payname[i];
                            cboitem.TabIndex = 6 + i;
                            cboitem.Size = new Size(113, 32);
                            cboitem.Click += new EventHandler(shell.cboItem_Click);
                            shell.ifRectangleChart1.Controls.Add(cboitem);
                        }
                        // The account-name label and the small-name label in the next loop sit at
                        // the same point past the combo. Only the former gets a default text
                        // below.
                        for (int i = 0; i < 6; i++)
                        {
                            Label label = new Label();
                            spacetextpayment.Clear();
                            itmone = "combobox";
                            spacetextpayment = GetControlLocation(shell, "cbo" + payname[i], itmone);
                            label.AutoSize = true;
                            label.BackColor = System.Drawing.Color.Transparent;
                            label.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            label.ForeColor = System.Drawing.SystemColors.ControlText;
                            label.Left = spacetextpayment[0] + spacetextpayment[2] + 5;
                            label.Top = spacetextpayment[1] + 3;
                            label.Name = "lbname" + payname[i];
                            label.Size = new Size(103, 32);
                            shell.ifRectangleChart1.Controls.Add(label);
                        }
                        for (int i = 0; i < 6; i++)
                        {
                            Label smalllabel = new Label();
                            spacetextpayment.Clear();
                            itmone = "combobox";
                            spacetextpayment = GetControlLocation(shell, "cbo" + payname[i], itmone);
                            smalllabel.AutoSize = true;
                            smalllabel.BackColor = System.Drawing.Color.Transparent;
                            smalllabel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            smalllabel.ForeColor = System.Drawing.SystemColors.ControlText;
                            smalllabel.Left = spacetextpayment[0] + spacetextpayment[2] + 5;
                            smalllabel.Top = spacetextpayment[1] + 3;
                            smalllabel.Name = "lbsmallname" + payname[i];
                            smalllabel.Size = new Size(188, 32);
                            shell.ifRectangleChart1.Controls.Add(smalllabel);
                        }
                        // The summary caption sits 110 pixels past the end of the account-name
                        // label.
                        for (int i = 0; i < 6; i++)
                        {
                            Label newLabel = new Label();
                            newLabel.AutoSize = true;
                            spacetextpayment.Clear();
                            itmone = "label";
                            spacetextpayment = GetControlLocation(shell, "lbname" + payname[i], itmone); //帶進去的參數在進行TextBox計算位置時，會是label
                            newLabel.BackColor = System.Drawing.Color.Transparent;
                            newLabel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            newLabel.ForeColor = System.Drawing.SystemColors.ControlText;
                            newLabel.Left = spacetextpayment[0] + spacetextpayment[2] + 110;
                            newLabel.Top = spacetextpayment[1];
                            newLabel.Name = "lbnote" + payname[i];
                            newLabel.Text = "摘要";
                            shell.ifRectangleChart1.Controls.Add(newLabel);
                        }
                        for (int i = 0; i < 6; i++)
                        {
                            TextBox txNote = new TextBox();
                            spacetextpayment.Clear();
                            itmone = "label";
                            spacetextpayment = GetControlLocation(shell, "lbnote" + payname[i], itmone);//帶進去的參數在進行TextBox計算位置時，會是label
                            txNote.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            txNote.Left = spacetextpayment[0] + spacetextpayment[2] + 6;
                            txNote.Top = spacetextpayment[1] - 3;
                            txNote.Name = "txnote" + payname[i];
                            txNote.TabIndex = 12 + i ;
                            // The width runs from the box's Left to 10 pixels short of the form's
                            // width, after subtracting the box's default width, which is read
                            // before Size is set. Example: a form 1200 wide, Left 800 and a
                            // default width of 100 give 290.
                            txNote.Size = new Size(shell.Width-txNote.Left-txNote.Width-10, 32);
                            // Each receipt note is capped at 50 characters.
                            txNote.MaxLength = 50;
                            shell.ifRectangleChart1.Controls.Add(txNote);
                        }
                        // The totals go on shell.Buttonpanel, outside the controls that the
                        // AccStandard switch below walks.
                        Label lbDtotal = new Label();
                        lbDtotal.AutoSize = true;
                        lbDtotal.BackColor = System.Drawing.Color.Transparent;
                        lbDtotal.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbDtotal.ForeColor = System.Drawing.Color.Blue;
                        lbDtotal.Left = shell.lbPoint.Left + 20;
                        lbDtotal.Top =20;
                        lbDtotal.Name = "lbDtotal";
                        // Shows the item-plus-tax total with strDecime places, for example
                        // 1,575.00 for 1575 with two places.
                        lbDtotal.Text = "銷貨金額：" + taxAndAmount.ToString("##,##0." + new string('0', strDecime));
                        shell.Buttonpanel.Controls.Add(lbDtotal);
                        // shell.Amount receives the same total that the label shows.
                        shell.Amount = taxAndAmount;
                        Label lbCtotal = new Label();
                        lbCtotal.AutoSize = true;
                        lbCtotal.BackColor = System.Drawing.Color.Transparent;
                        lbCtotal.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbCtotal.ForeColor = System.Drawing.Color.Red;
                        lbCtotal.Top = lbDtotal.Top;
                        // lbCtotal is placed 30 pixels after lbDtotal's width and starts at zero
                        // received. shell.Amountname receives the caption text.
                        lbCtotal.Left = lbDtotal.Left+lbDtotal.Width+30;
                        lbCtotal.Name = "lbCtotal";
                        lbCtotal.Text = "已收取金額：0";
                        shell.Amountname = "已收取金額";
                        shell.Buttonpanel.Controls.Add(lbCtotal);
                        // Default account codes per accounting standard for the five fixed payment
                        // rows. The Other row stays blank so the user can choose.
                        switch (AccStandard)
                        {
                            case "GAAP":
                                foreach (Control control in shell.ifRectangleChart1.Controls)
                                {
                                    switch (control.Name)
                                    {
                                        case "txitemCash":
                                            control.Text = "1111";
                                            break;
                                        case "txitemTransfer":
                                            control.Text = "1113";
                                            break;
                                        case "txitemNotrecivable":
                                            control.Text = "1141";
                                            break;
                                        case "txitemCheque":
                                            control.Text = "1131";
                                            break;
                                        case "txitemPrepayment":
                                            control.Text= "2261";
                                            break;
                                        case "txitemOther":
                                            control.Text = "";
                                            break;
                                        case "lbnameCash":
                                            // Account names come from dtAccitem. The account must
                                            // exist there, because an empty Select result makes
                                            // [0] throw IndexOutOfRangeException.
                                            control.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            control.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameNotrecivable":
                                            control.Text = dtAccitem.Select("ItemID='1141'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameCheque":
                                            control.Text = dtAccitem.Select("ItemID='1131'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnamePrepayment":
                                            control.Text = dtAccitem.Select("ItemID='2261'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            control.Text = "";
                                            break;
                                    }
                                }  
                                break;
                            case "EAS":
                                // Same pattern as GAAP; only the codes for the receivable, cheque
                                // and prepayment rows differ.
                                foreach (Control control in shell.ifRectangleChart1.Controls)
                                {
                                    switch (control.Name)
                                    {
                                        case "txitemCash":
                                            control.Text = "1111";
                                            break;
                                        case "txitemTransfer":
                                            control.Text = "1113";
                                            break;
                                        case "txitemNotrecivable":
                                            control.Text = "1191";
                                            break;
                                        case "txitemCheque":
                                            control.Text = "1181";
                                            break;
                                        case "txitemPrepayment":
                                            control.Text = "2221";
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
                                        case "lbnameNotrecivable":
                                            control.Text = dtAccitem.Select("ItemID='1191'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameCheque":
                                            control.Text = dtAccitem.Select("ItemID='1181'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnamePrepayment":
                                            control.Text = dtAccitem.Select("ItemID='2221'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            control.Text = "";
                                            break;
                                    }
                                }
                                break;
                            case "IFRS":
                                // Six-digit codes for all five fixed rows. The names are looked up
                                // the same way and must exist in dtAccitem.
                                foreach (Control control in shell.ifRectangleChart1.Controls)
                                {
                                    switch (control.Name)
                                    {
                                        case "txitemCash":
                                            control.Text = "110101";
                                            break;
                                        case "txitemTransfer":
                                            control.Text = "110102";
                                            break;
                                        case "txitemNotrecivable":
                                            control.Text = "110504";
                                            break;
                                        case "txitemCheque":
                                            control.Text = "110501";
                                            break;
                                        case "txitemPrepayment":
                                            control.Text = "210801";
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
                                        case "lbnameNotrecivable":
                                            control.Text = dtAccitem.Select("ItemID='110504'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameCheque":
                                            control.Text = dtAccitem.Select("ItemID='110501'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnamePrepayment":
                                            control.Text = dtAccitem.Select("ItemID='210801'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            control.Text = "";
                                            break;
                                    }
                                }
                                break;
                        }
                        // After the dialog closes, startprocess and taxAndAmount are reset
                        // whatever the result, so a return to step 5 no longer adds to the total.
                        DialogResult paymentelfDlg = shell.ShowDialog();
                        startprocess = false;
                        taxAndAmount = 0;
                        if (paymentelfDlg == DialogResult.Cancel)
                        {
                            // Cancel here ends the wizard, and nothing is saved.
                            step = 0;
                        }
                        else if (paymentelfDlg == DialogResult.OK)
                        {
                            // The receipt lines from the payment form are appended after the item
                            // and tax lines, in their list order. listcount is a shared field
                            // holding their number.
                            listcount = shell.recordlist.Count;
                            for (int i = 0; i <= listcount-1; i++)
                            {
                                vou.AddRecord(shell.recordlist[i]);
                            }
                            step++;
                        }
                        else if(paymentelfDlg == DialogResult.Yes)
                        {
                            // Yes goes back to step 5.
                            step--;
                        }
                        break;
                    }
                    // Step 7 reviews the whole voucher, then saves it, adds another document, or
                    // cancels.
                    case 7:
                    {
                        ACCVOU.Voucherelf.frmview view = new ACCVOU.Voucherelf.frmview();

                        view.btnAdd.Text = "新增其他銷貨單據(原始憑證)";
                        view.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他銷貨單據(原始憑證)】。";
                        ((DataGridView)view.dgvVoucherView).AutoGenerateColumns = false;
                        ((DataGridView)view.dgvVoucherView).Columns["dCAmount"].DefaultCellStyle.Format = "##,##0."+ new string('0', strDecime);
                        ((DataGridView)view.dgvVoucherView).Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        ((DataGridView)view.dgvVoucherView).DataSource = vou.Records.ToList();

                        // The inner loop does not use the outer control, so it writes the same
                        // texts once for each control in ifRectangleChart1. Controls in groupBox1
                        // whose names start with "lb" in any case are filled by the suffix after
                        // those two letters. Every name there must be at least two characters
                        // long, or Substring throws.
                        foreach (Control control in view.ifRectangleChart1.Controls)
                        {
                            Control controller = control;
                            foreach (Control cont in view.groupBox1.Controls)
                            {
                                if (cont.Name.Substring(0, 2).ToUpper() == "LB")
                                {
                                    switch (cont.Name.Substring(2))
                                    {
                                        case "Date":
                                            cont.Text = vou.Date.ToString("yyyy-MM-dd");
                                            break;
                                        case "Note":
                                            cont.Text = vou.Note;
                                            break;
                                        case "Curr":
                                            cont.Text = vou.currName;
                                            break;
                                        case "Rate":
                                            cont.Text = vou.currRate.ToString();
                                            break;
                                        case "Systime":
                                            // The review time is written as text here and parsed
                                            // back with Convert.ToDateTime for SysDate on save, so
                                            // both steps use the current culture's format.
                                            cont.Text = DateTime.Now.ToString();
                                            break;
                                        case "SysUser":
                                            cont.Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")";
                                            break;
                                        case "Voucount":
                                            cont.Text = VouCount.ToString();
                                            break;
                                        case "DAmount":
                                            // The Debit and Credit totals use the same strDecime
                                            // format as the grid.
                                            cont.Text = vou.Debit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        case "CAmount":
                                            cont.Text = vou.Credit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }

                        // OK saves, Yes starts another original document, and Cancel ends without
                        // saving. Any other result reopens the review.
                        DialogResult dlg7 = view.ShowDialog();
                        if (dlg7 == DialogResult.Cancel)
                        {
                            step = 0;
                        }
                        else if (dlg7 == DialogResult.OK)
                        {
                            // seqNO stays empty until AddID returns a voucher number for the
                            // voucher date.
                            string seqNO = "";
                            try
                            {
                                DataSet ds = new DataSet();
                                DataTable dtEntry = new DataTable();
                                // The master and detail tables are cloned from dsVOUTemplate, so
                                // they carry its columns without its rows, and are renamed to the
                                // table names passed to objVOU100.
                                dtEntry = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                dtEntry.TableName = "VOU100Master";
                                ds.Tables.Add(dtEntry);

                                // In a .NET format string '/' stands for the culture's date
                                // separator, so this text follows the current culture.
                                string mDate = vou.Date.ToString("yyyy/MM/dd");
                                try
                                {
                                    // An empty number is turned into an exception, and any failure
                                    // here is rethrown with a prefix. The outer catch shows it,
                                    // and step stays at 7, so the review reopens.
                                    seqNO = objVOU100.AddID(mDate);
                                    if (string.IsNullOrEmpty(seqNO))
                                        throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("傳票編號發生錯誤" + ex.Message);
                                }
                                //設置第一層dr
                                DataRow dr = dtEntry.NewRow();
                                dr["VoucherID"] = seqNO;
                                dr["VoucherType"] = "3"; // 1:支出 2:收入 3:轉帳 (對應到智能傳票精靈上的 購買/轉帳/銷貨)
                                // VouCount is written twice on this row; the later assignment from
                                // the field is the value the row keeps.
                                dr["VouCount"] = 0;
                                dr["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                dr["SysDate"] = Convert.ToDateTime(view.lbSystime.Text);
                                dr["Status"] = "1";
                                dr["VoucherDate"] = vou.Date;
                                dr["Notes"] = vou.Note;
                                // The master Amount is the voucher's Debit total.
                                dr["Amount"] = vou.Debit;
                                dr["CurrName"] = vou.currName;
                                dr["ExcRate"] = vou.currRate;
                                dr["Source"] = "產生自智能傳票精靈";
                                dr["VouCount"] = VouCount;
                                dtEntry.Rows.Add(dr);

                                DataTable dtEntryDetail = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                dtEntryDetail.TableName = "VOU100Detail";
                                //設置第二層dr
                                int SEQ = 1;
                                for (int i = 0; i < vou.Records.Count; i++)
                                {
                                    DataRow dr2 = dtEntryDetail.NewRow();
                                    dr2["VoucherID"] = seqNO;
                                    dr2["SEQ"] = SEQ;
                                    dr2["ItemID"] = vou.Records[i].ItemID;
                                    dr2["DepNo"] = vou.Records[i].DepNo;
                                    // Home-currency amounts are multiplied by the master row's
                                    // rate, while the Curr columns keep the entered values.
                                    // Example: a credit of 100 at a rate of 30 stores CAmount 3000
                                    // and CurrCAmount 100.
                                    dr2["DAmount"] = vou.Records[i].Debit * Convert.ToDecimal(dr["ExcRate"]);
                                    dr2["CAmount"] = vou.Records[i].Credit * Convert.ToDecimal(dr["ExcRate"]);
                                    dr2["CurrDAmount"] = vou.Records[i].Debit;
                                    dr2["CurrCAmount"] = vou.Records[i].Credit;
                                    dr2["Notes"] = vou.Records[i].Note;
                                    dtEntryDetail.Rows.Add(dr2);
                                    SEQ++;
                                }
                                ds.Tables.Add(dtEntryDetail);

                                // RunAddData receives both tables in one DataSet. A false result
                                // only shows an error and leaves step at 7.
                                if (objVOU100.RunAddData(ds))
                                {

                                    if (IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine +
                                    "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。",
                                    "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Information) == IFMessageBoxDialogResult.Yes)
                                    {
                                        // Yes opens the maintenance form on the new voucher. The
                                        // start ID is the new number and the date range is wide
                                        // enough not to filter it out.
                                        step = 0;
                                        objVOU100.BegID = seqNO;
                                        objVOU100.EndID = "";
                                        objVOU100.BegDate = "1911/01/01";
                                        objVOU100.EndDate = "9990/12/31";
                                        objVOU100.Type = "0"; //為了讓那裡把傳入OrderType的"0"做判斷是否為INSERT或QUERY而寫的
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
                                // Any failure in numbering, building or saving lands here. step
                                // stays at 7, so the review is shown again.
                                seqNO = "";
                                IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                            }
                        }
                        //若繼續新增，明細清單清空，傳票計數器+1
                        else if (dlg7 == DialogResult.Yes)
                        {
                            // vou keeps every line, so the next save holds this document and the
                            // following ones together. Step 3 then begins the next document's
                            // items with an empty grid list.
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
}
