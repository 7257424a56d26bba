/*
 * Runs a step-by-step wizard that builds one accounting voucher for stationery purchases and saves
 * it through objVOU100. The stationery method drives a loop over an integer step. Each case shows
 * one modal dialog, copies the entries into a shared Voucher object, then moves step forward,
 * moves it back, or sets it to zero to stop. Detail, tax and payment records collect in
 * voucher.Records, while dlist holds only the current document's detail lines for a summary grid.
 * The running total darr, the startprocess flag, depno and VouCount carry state between steps, so
 * the steps must run in the order 2 through 7.
 */
using ACCDAL.BAS;
using ACCVOU.Voucherelf;
using com.jalroNex.IFComponents.IFMessageBox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ACCVOU
{
    public partial class frmVOU000
    {
        /// <summary>
        /// Entry point of the wizard. It takes no arguments and returns nothing; its only effects
        /// are a saved voucher and, if the user asks, the VOU100 form opened on it. It shows
        /// frmIntro first and then loops until some case sets step to 0. Cancel in any dialog ends
        /// the loop. Steps 4 and 6 can step back when their dialog returns DialogResult.Yes, and
        /// step 7 can return to step 3 to add another source document to the same voucher.
        /// </summary>
        private void stationery()
        {		
            // step starts at 1 so that accepting the intro raises it to 2. The loop runs only
            // while step is above 1, which makes 0 the stop value that every cancel path sets.
            int step = 1;      
            // VouCount counts the source documents attached to this voucher. It is reset here, set
            // to 1 when the basic data is confirmed, and raised by one each time step 7 sends the
            // user back for another document. It is shown on the review and written to the master
            // row.
            VouCount=0;
            // darr is the running total of the detail and tax debits entered while startprocess is
            // true. Step 6 shows it as the amount to be paid and hands it to the payment dialog,
            // then resets it to 0.
            decimal darr = 0;
			// Number of decimal places, read from the SysDecime parameter. It controls the
			// rounding of every entered amount and the count of zeros in every amount format
			// string below. For example, 2 gives the format ##,##0.00, so 1234.5 is shown as
			// 1,234.50.
			strDecime=Convert.ToInt32(objUti.GetParValue("SysDecime"));//精確度
            // A single Voucher is created here and shared by all steps and by every return to step
            // 3. Records from several source documents therefore end up in the same voucher, and
            // it is saved only once, in step 7.
            ACCVOU.Voucherelf.Voucher voucher = new ACCVOU.Voucherelf.Voucher();
            ACCVOU.Voucherelf.frmIntro intro = new ACCVOU.Voucherelf.frmIntro();
            // dlist holds only the detail records of the document now being entered and feeds the
            // summary grid in step 4. Step 7 clears it when the user starts another document; the
            // voucher keeps its own copy of those records.
            List<Record> dlist = new List<Record>();
            intro.StepNote.Text = "您此次要登錄的為【文具用品】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            intro.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine +
            "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine +
            "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            intro.lbnoticesign.Text = "注意事項：";
            intro.lbprocesssign.Text = "流程說明：";
            intro.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine +
            "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine +
            "3、填寫文具用品的明細、金額（未稅價）、所屬的會計科目。" + Environment.NewLine +
            "4、填寫此次文具用品的稅額、所屬的會計科目，以及其他需註記事項（備註）。 " + Environment.NewLine +
            "5、選擇支付文具用品的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine +
            "6、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";

            // The start button gets the filled accent colour and cancel the inverted pair. The
            // basic-data dialog in step 2 repeats the same colour scheme on its Next and Cancel
            // buttons.
            intro.btnStart.BackColor = System.Drawing.Color.FromArgb(13, 158, 213);
            intro.btnStart.ForeColor = System.Drawing.Color.White;
            intro.btnCancel.BackColor = Color.White;
            intro.btnCancel.ForeColor = System.Drawing.Color.FromArgb(13, 158, 213);
            // Cancelling the introduction returns before any voucher data exists. Only VouCount
            // and strDecime have been touched at this point. Any other result starts the wizard at
            // step 2.
            if (intro.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            step=step+1;
            // Each pass shows exactly one dialog and only changes step. A case that leaves step
            // unchanged, for example after a failed field check, builds and shows a fresh copy of
            // the same dialog on the next pass, so earlier entries in that dialog are not kept.
            while (step > 1)
            {
                switch (step)
                {
                    // This case is reached only once per run, because no other case ever sets step
                    // back to 2. That is why the date, note, currency and department chosen here
                    // hold for every document added later.
                    case 2:
                        //基本資訊
                        ACCVOU.Voucherelf.frmBasic basic = new ACCVOU.Voucherelf.frmBasic();
                        // Marks the first source document; step 7 increments the count from here.
                        VouCount= 1;
                        basic.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        basic.btnNext.BackColor = System.Drawing.Color.FromArgb(13, 158, 213);
                        basic.btnNext.ForeColor = System.Drawing.Color.White;
                        basic.btnCancel.BackColor = Color.White;
                        basic.btnCancel.ForeColor = System.Drawing.Color.FromArgb(13, 158, 213);

                        // Only Cancel and OK are handled. Any other result leaves step at 2, so
                        // the basic-data dialog is shown again on the next pass.
                        DialogResult retbasic = basic.ShowDialog();
                        if (retbasic == DialogResult.Cancel)
                        {
                            step = 0;
                        }
                        else if (retbasic == DialogResult.OK)
                        {
                            // Loads the currency data set only to look up the exchange rate of the
                            // currency named by the VouCurrency parameter. The same parameter also
                            // becomes the voucher's currency name.
                            DataSet ds = new ACCDAL.BAS.BAS180().CreateDataSet();
                            voucher.Note = basic.note;
                            voucher.Date = basic.date;
                            voucher.currName = objUti.GetParValue("VouCurrency");
                            // The first Currency row whose CurrEnglishName equals the parameter
                            // supplies the rate, and the loop stops there. If no row matches,
                            // currRate keeps whatever value the Voucher already held, and step 7
                            // multiplies every amount by that value.
                            foreach (DataRow rd in ds.Tables["Currency"].Rows)
                            {
                                if(rd["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    voucher.currRate = Convert.ToDecimal(rd["ExcRate"]);
                                    break;
                                }
                            }
                            
                            // depno is kept on the form. The detail and tax records of later steps
                            // are added with it, and the payment dialog receives it, so every line
                            // of the voucher carries the department chosen here.
                            this.depno = basic.depno;
                            step = step + 1;
                        }
                        break;
                    // Entry of one stationery line: a description, a pre-tax amount and an expense
                    // account. All input controls are created in code and lined up next to three
                    // generated labels. A failed check keeps step at 3, which brings up a new,
                    // empty copy of this dialog.
                    case 3:
                    {
                        //文具明細明細
                        string code="";
                        ACCVOU.Voucherelf.frmDvalue dvalue = new ACCVOU.Voucherelf.frmDvalue();
                        dvalue.btnAdd.Visible = false;
                        // startprocess is set again on every visit to step 3. Debits entered in
                        // steps 3 and 5 are added to darr until step 6 clears the flag.
                        startprocess = true;
                        bool exist = false;
                        //以下為畫面調整
                        //Label、Textbox、Combox的Y軸位置
                        List<string> dlstName = new List<string> { "Name", "Amount", "ItemID" };
                        //Label的文字
                        List<string> dlstLB = new List<string> { "文具用品明細", "文具用品金額", "會計科目" };
                        dvalue.StepNote.Text = "接下來，請您依據此次文具用品的品項明細填寫以下資料。【文具用品明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫文具品項、數量、發票/收據資訊，或其它需註記的事項等。（如：隨身硬碟256GB，數量10）。【文具用品金額】請輸入發票（憑證）的未稅金額。";
                        
                         //點所對控制項的位置
                        List<int> loca = new List<int>();
                        dvalue.lblocation.Text = "文具用品明細";
                        //排定畫面上控制項的順序，讓TAB可由「文具用品明細」-->「文具用品金額」-->「會計科目」
                        dvalue.btnNext.TabIndex = 3;
                        dvalue.btnCancel.TabIndex = 4; 
                        dvalue.btnAdd.TabIndex = 5; 

                        //以下為動態顯示控制項

                        //說明label
                        for (int iLB = 0; iLB < 3; iLB++)
                        {
                            var lblemp = new Label();
                            lblemp.AutoSize = true;
                            // dlstName and dlstLB are parallel lists. Index i gives both the name
                            // suffix of the label (lbName, lbAmount, lbItemID) and its caption.
                            // GetControlLocation later finds each label by that same suffix.
                            lblemp.Name = "lb" + dlstName[iLB];
                            lblemp.Text = dlstLB[iLB];
                            // Labels are stacked by index, with a 33-pixel gap on top of the
                            // template label's height. For example, with lblocation at top 100 and
                            // height 24, the three labels sit at tops 100, 157 and 214.
                            lblemp.Top = dvalue.lblocation.Top + iLB * dvalue.lblocation.Height + iLB * 33;
                            lblemp.Left = dvalue.lblocation.Left;
                            lblemp.BackColor = Color.Transparent;
                            lblemp.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lblemp.ForeColor = SystemColors.ControlText;
                            dvalue.ifRectangleChart1.Controls.Add(lblemp);
                        }
                        //明細值TextBox---名稱
                        var txName = new TextBox();
                        loca.Clear();
                        code = "label";
                        // Finds a generated label by name. As used here, entry 0 plus entry 2 of
                        // the returned list gives that label's right edge and entry 1 its top, so
                        // each input can be placed on its label's row.
                        loca = GetControlLocation(dvalue, "Name",code);
                        txName.Name = "txName";
                        txName.Text = "";
                        txName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        // The name box starts 68 pixels right of its label. The amount box,
                        // account box and combo box reuse this Left, so all inputs share one
                        // column. The Top is 2 pixels above the label so the text baselines line
                        // up.
                        txName.Left = loca[0] + loca[2] + 68;
                        txName.Top = loca[1] - 2;
                        txName.Size = new Size(535, 31);
                        txName.TabIndex = 0;
                        //明細值TextBox----Amount
                        var txAmount = new TextBox();
                        loca.Clear();
                        code = "label";
                        loca = GetControlLocation(dvalue, "Amount", code);
                        txAmount.Name = "txAmount";
                        txAmount.Text = "0";
                        txAmount.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        txAmount.Left = txName.Left;
                        txAmount.Top = loca[1] - 2;
                        txAmount.Size = new Size(190, 31);
                        txAmount.TabIndex = 1;
                        txAmount.TextAlign = HorizontalAlignment.Right;
                        // The amount box uses the dialog's own validating, text-changed and
                        // key-press handlers, so per-keystroke and on-leave checks live in
                        // frmDvalue rather than here.
                        txAmount.Validating += new System.ComponentModel.CancelEventHandler(dvalue.txItem1_Validating);
                        txAmount.TextChanged += new System.EventHandler(dvalue.txAmount_TextChanged);
                        txAmount.KeyPress += new KeyPressEventHandler(dvalue.txAmount_KeyPress);
                        //明細值TextBox
                        var txItemID = new TextBox();
                        loca.Clear();
                        code = "label";
                        loca = GetControlLocation(dvalue, "ItemID", code);
                        txItemID.Name = "txItemID";
                        txItemID.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        txItemID.Left = txAmount.Left;
                        txItemID.Top = loca[1] - 2;
                        txItemID.Size = new Size(129, 31);
                        // The account code box is read-only; its value is the default set below
                        // from AccStandard. The combo box created next sits at the same place and
                        // is wired to the dialog's cboItem_Click handler.
                        txItemID.ReadOnly = true;
                        txItemID.Validating += new System.ComponentModel.CancelEventHandler(dvalue.txItem1_Validating);
                        //ComboBox
                        var cboItemID = new ComboBox();
                        cboItemID.Name = "cboItemID";
                        loca.Clear();
                        code = "label";
                        loca = GetControlLocation(dvalue, "ItemID", code);
                        cboItemID.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        cboItemID.FormattingEnabled = true;
                        // The combo box uses the same Left and the same ItemID label row as
                        // txItemID, so the two share one spot on the form.
                        cboItemID.Left = txName.Left;
                        cboItemID.Top = loca[1] - 2;
                        cboItemID.Size = new Size(147, 31);
                        cboItemID.TabIndex = 2;
                        cboItemID.Click += new System.EventHandler(dvalue.cboItem_Click);

                        //begin以下為科目名稱label
                        //小表單科目名稱
                        var lblItemName = new Label();
                        // lblItemName and lbsmallItemName carry the same caption and are placed at
                        // the same spot right of the combo box. This one has a fixed 188-by-24
                        // size, while the other sizes itself to its text.
                        lblItemName.AutoSize = false;
                        lblItemName.Name = "lbItemName";
                        lblItemName.Text = "文具用品";
                        lblItemName.Top = cboItemID.Top + 4;
                        lblItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                        lblItemName.BackColor = System.Drawing.Color.Transparent;
                        lblItemName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lblItemName.ForeColor = SystemColors.ControlText;
                        lblItemName.Size = new Size(188, 24);
                        //大表單科目名稱
                        var lbsmallItemName = new Label();
                        lbsmallItemName.AutoSize = true;
                        lbsmallItemName.Name = "lbsmallItemName";
                        lbsmallItemName.Text = "文具用品";
                        lbsmallItemName.Top = cboItemID.Top + 4;
                        lbsmallItemName.Left = cboItemID.Left + cboItemID.Width + 6;                       
                        lbsmallItemName.BackColor = System.Drawing.Color.Transparent;
                        lbsmallItemName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbsmallItemName.ForeColor = SystemColors.ControlText;
                        //範例小提醒，提醒用戶輸入金額不需加稅
                        var lbdollar = new Label();
                        // The unit label sits 4 pixels right of the amount box. The pre-tax
                        // reminder is then chained 4 pixels right of this label, so moving the
                        // amount box moves both.
                        lbdollar.AutoSize = true;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        lbdollar.Top = txAmount.Top + 4;
                        lbdollar.Left = txAmount.Left + txAmount.Width + 4;
                        lbdollar.BackColor = System.Drawing.Color.Transparent;
                        lbdollar.Size = new Size(30, 24);
                        lbdollar.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = SystemColors.ControlText;

                        var lbwithouttax = new Label();
                        lbwithouttax.AutoSize = true;
                        lbwithouttax.Name = "lbwithouttax";
                        // Reminds the user that the amount is entered before tax, since tax has
                        // its own step. It uses the smaller bold accent font of the notices below.
                        lbwithouttax.Text = "請輸入未稅價，稅額於後續步驟進行填寫。";
                        lbwithouttax.Top = lbdollar.Top +1 ;
                        lbwithouttax.Left = lbdollar.Left + lbdollar.Width + 4;
                        lbwithouttax.BackColor = System.Drawing.Color.Transparent;
                        lbwithouttax.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbwithouttax.ForeColor = Color.FromArgb(13, 157, 218);

                        var lbnotice1 = new Label();
                        loca.Clear();
                        code = "label";
                        loca = GetControlLocation(dvalue, "ItemID", code);
                        lbnotice1.AutoSize = true;
                        lbnotice1.Name = "Notice1";
                        lbnotice1.Text = "※ 若文具用品金額需使用含稅價，請改至【傳票登錄維護作業】操作。";
                        // The first notice goes 47 pixels below the bottom of the ItemID label,
                        // found as its top (entry 1) plus entry 3 of the location list. The second
                        // notice follows 10 pixels below the first.
                        lbnotice1.Top = loca[1] + loca[3] + 47;
                        lbnotice1.Left = loca[0];
                        lbnotice1.BackColor = System.Drawing.Color.Transparent;
                        lbnotice1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbnotice1.ForeColor = Color.FromArgb(13, 157, 218);

                        var lbnotice2 = new Label();
                        lbnotice2.AutoSize = true;
                        lbnotice2.Name = "Notice2";
                        lbnotice2.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他文具用品明細】。";
                        lbnotice2.Top = lbnotice1.Top + lbnotice1.Height + 10;
                        lbnotice2.Left = lbnotice1.Left;
                        lbnotice2.BackColor = System.Drawing.Color.Transparent;
                        lbnotice2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbnotice2.ForeColor = Color.FromArgb(13, 157, 218);

                        //把動態控制項放到畫面上
                        dvalue.ifRectangleChart1.Controls.Add(txName);
                        // Adding order matters. The check after OK walks
                        // ifRectangleChart1.Controls in collection order, and txName was added
                        // just before this, so the description is checked first, then the account
                        // code, then the amount.
                        dvalue.ifRectangleChart1.Controls.Add(txItemID);
                        dvalue.ifRectangleChart1.Controls.Add(txAmount);
                        dvalue.ifRectangleChart1.Controls.Add(cboItemID);
                        dvalue.ifRectangleChart1.Controls.Add(lblItemName);
                        dvalue.ifRectangleChart1.Controls.Add(lbdollar);
                        dvalue.ifRectangleChart1.Controls.Add(lbsmallItemName);
                        dvalue.ifRectangleChart1.Controls.Add(lbnotice1);
                        dvalue.ifRectangleChart1.Controls.Add(lbnotice2);
                        dvalue.ifRectangleChart1.Controls.Add(lbwithouttax); // 未稅價文字


                        // Fills the expense account from the form's AccStandard. For any other
                        // value the box stays empty, and the check after OK then reports that an
                        // account is missing and keeps the user on this step.
                        switch (this.AccStandard)
                        {
                            case "GAAP":
                                txItemID.Text = "6253";//利用者不可自行輸入會計科目，因為需透過套表取得如「6113」暨其它國際會計準則之會計科目代碼。
                                break;
                            case "EAS":
                                txItemID.Text = "6113";
                                break;
                            case "IFRS":
                                txItemID.Text = "520103";//文具用品如為明細表定義屬於雜項用品費，應為取得(6113)。依據「IFRS國際會計準則對照表v1.4_廠商自定義科目」
                                break;
                        }

                        // Cancel ends the wizard at once while the voucher has no records. Once
                        // any record exists, the user must confirm; Yes ends the wizard and
                        // discards everything, and No keeps step at 3.
                        DialogResult retdvalue = dvalue.ShowDialog();
                        if (retdvalue == DialogResult.Cancel)
                        {
                            if (voucher.Records.Count > 0)
                            {
                                if (IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                                {
                                    step = 0;
                                }
                                else
                                {
                                    step = 3;
                                }
                            }
                            else
                            {
                                step = 0;
                            }

                        }//當DialogResult為OK
                        else if (retdvalue == DialogResult.OK)
                        {
                            string itemcode = "";
                            string strnote = "";                          
                            decimal product=0;
                            Record dg = new ACCVOU.Voucherelf.Record();
                            // Validation stops at the first failing field and leaves step at 3, so
                            // a new empty detail dialog appears. Because each field sets exist
                            // again, exist is true after the loop only if the last field examined
                            // passed.
                            foreach (Control ct in dvalue.ifRectangleChart1.Controls)
                            {
                                if (ct.Name == "txItemID") //1.判斷是否有某科目存在在table(取得科目)
                                {
                                    if (!string.IsNullOrEmpty(ct.Text))
                                    {
                                        // CheckExistItem hands back a code through itemcode in
                                        // both outcomes, and the box is updated with it. When the
                                        // check fails, the box is focused and the loop stops
                                        // before the amount is read.
                                        if (!CheckExistItem(ct.Text, out itemcode))
                                        {
                                            ct.Text = itemcode;
                                            (ct as TextBox).Focus();
                                            exist = false;
                                            break;
                                        }
                                        else
                                        {
                                            ct.Text = itemcode;
                                            exist = true;
                                        }
                                    }
                                    else
                                    {
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        exist = false;
                                        break;
                                    }
                                }
                                if (ct.Name == "txAmount") //2.判斷若金額大於0將累加
                                {
                                    // An empty amount box stops the loop. Amounts of zero or below
                                    // are refused in the branch that follows.
                                    if (string.IsNullOrEmpty(ct.Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        exist = false;
                                        break;
                                    }
                                    else if (Convert.ToDecimal(ct.Text) <= 0)
                                    {
                                        IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        exist = false;
                                        break;
                                    }
                                    else
                                    {
                                        // The amount is rounded by objUti.RoundValue to strDecime
                                        // places before it is used. This is the rule the intro
                                        // text announces, so the stored debit never carries more
                                        // decimals than the system precision.
                                        product = objUti.RoundValue(Convert.ToDecimal(ct.Text), strDecime);
                                        exist = true;
                                    }
                                }

                                if (ct.Name == "txName")
                                {
                                    if (string.IsNullOrEmpty(ct.Text))
                                    {
                                        IFMessage.Show("文具用品明細不可空白!" + Environment.NewLine + "您可以填寫文具品項、數量、發票/收據資訊。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        exist = false;
                                        break;
                                    }
                                    // The description is trimmed and becomes the record note,
                                    // which the step 4 grid shows in its summary column.
                                    strnote = ct.Text.Trim();
                                    exist = true;
                                }
                            }

                            // A record is built only when all three fields passed. itemcode must
                            // be set and product must be above 0, so a loop that stopped early
                            // never adds a line.
                            if (!string.IsNullOrEmpty(itemcode) && product>0 && exist == true)
                            {
                                //加入科目到分錄
                                dg.Add(itemcode, depno);
                                // The record already holds the resolved account and the department
                                // from step 2. It now gets the trimmed description as its note and
                                // the rounded amount as its debit.
                                dg.Note = strnote;
                                dg.Debit = product;
                                // While startprocess is true, each debit is added to darr. For
                                // example, two detail lines of 100 and 250 give a running total of
                                // 350 before tax.
                                if (startprocess == true)
                                {
                                    darr = darr + product;
                                }
                                else
                                {
                                    darr = 0;
                                }
                                // The same Record object goes into both the voucher and dlist. The
                                // step 4 grid therefore shows exactly the lines of the current
                                // document, while the voucher keeps lines from all documents.
                                voucher.AddRecord(dg);

                                dlist.Add(dg);//傳值到表單4
                                //下一步
                                step = step + 1;
                            }
                        }
                        break;
                    }

                    // Summary of the current document's detail lines. OK moves on to tax, Yes (the
                    // add-other-line button) returns to step 3 for another line, and Cancel ends
                    // the wizard without the confirmation step 3 asks for.
                    case 4:
                        ACCVOU.Voucherelf.frmDvalue dvalue2 = new ACCVOU.Voucherelf.frmDvalue();
                        dvalue2.btnAdd.Visible = true;
                        dvalue2.btnAdd.Text = "新增其他文具用品明細";

                        dvalue2.StepNote.Text = "已為您新增此文具用品明細的科目明細，您可以點選【新增其他文具用品明細】填寫其他文具用品明細的科目明細，若沒有其他文具用品明細，請點選【下一步】填寫該發票(憑證)的稅額資料。";
                        //小提醒-明細清單(分錄清單)
                        StringBuilder strb = new StringBuilder();
                        strb.AppendLine("以下為文具用品明細清單(分錄摘要清單)：");

                        // The template label is moved to a fixed point and the caption label takes
                        // its place. The grid panel then starts 24 pixels below the caption's
                        // bottom edge.
                        dvalue2.lblocation.Location = new System.Drawing.Point(22, 39);
                        Label lbshow = new Label();
                        lbshow.AutoSize = true;
                        lbshow.Left = dvalue2.lblocation.Left;
                        lbshow.Top = dvalue2.lblocation.Top;
                        lbshow.Text = strb.ToString();
                        lbshow.BackColor = System.Drawing.Color.Transparent;
                        dvalue2.ifRectangleChart1.Controls.Add(lbshow);

                        Panel pnlshow = new Panel();
                        pnlshow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        pnlshow.Left = lbshow.Left;
                        pnlshow.Top = lbshow.Top + lbshow.Height+24;
                        pnlshow.Name = "dgvPanel";
                        // The panel width leaves a margin equal to its left offset on both sides,
                        // and its height subtracts twice its top offset. For example, a chart 900
                        // wide with a left offset of 22 gives a panel 856 wide.
                        pnlshow.Size = new Size(dvalue2.ifRectangleChart1.Width - pnlshow.Left * 2, dvalue2.ifRectangleChart1.Height - pnlshow.Top*2);
                        dvalue2.ifRectangleChart1.Controls.Add(pnlshow);
                        // Grid columns bind by DataPropertyName to the Record properties note,
                        // Debit, ItemID and ItemChineseName. AutoGenerateColumns is switched off
                        // below, so only these columns and the filler column appear.
                        DataGridViewTextBoxColumn dproduct = new DataGridViewTextBoxColumn
                        {
                            HeaderText = "摘要(文具用品明細/單號)",
                            Name = "dproduct",
                            ReadOnly = true,
                            Width = 350,
                            DataPropertyName = "note"
                        };
                        DataGridViewTextBoxColumn dArr = new DataGridViewTextBoxColumn
                        {
                            DefaultCellStyle = new DataGridViewCellStyle
                            {
                                Alignment = DataGridViewContentAlignment.MiddleRight,
                            },
                            HeaderText = "金額",
                            Name = "dAmount",
                            ReadOnly = true,
                            Width = 200,
                            DataPropertyName = "Debit"
                        };
                        // Amounts use the same precision-driven format as the totals in steps 6
                        // and 7, e.g. with 2 places 1234.5 is shown as 1,234.50.
                        dArr.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        DataGridViewTextBoxColumn dItemID = new DataGridViewTextBoxColumn
                        {
                            HeaderText = "會計科目",
                            Name = "dItemID",
                            ReadOnly = true,
                            Width = 120,
                            DataPropertyName = "ItemID"
                        };
                        DataGridViewTextBoxColumn dItemIDName = new DataGridViewTextBoxColumn
                        {
                            HeaderText = "科目名稱",
                            Name = "dItemIDName",
                            ReadOnly = true,
                            Width = 280,
                            DataPropertyName = "ItemChineseName"
                        };
                        // Wrapping is turned on for the amount column only; the grid's default
                        // cell style keeps wrapping off for the others.
                        dArr.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                        /*為Label預留足夠空間一余項為0，旁邊空間自動撐開*/
                        DataGridViewTextBoxColumn d = new DataGridViewTextBoxColumn
                        {
                            AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                            HeaderText = "",
                            Name = "d",
                            ReadOnly = true,
                        };
                        DataGridView dataGridView1 = new DataGridView
                        {
                            Dock = DockStyle.Fill,
                            BackgroundColor = Color.White,
                            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None,
                            ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle
                            {
                                Alignment = DataGridViewContentAlignment.MiddleLeft,
                                BackColor = System.Drawing.Color.FromArgb(232, 246, 252),
                                Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136))),
                                ForeColor = System.Drawing.SystemColors.WindowText,
                                SelectionBackColor = System.Drawing.Color.FromArgb(228, 243, 255),
                                SelectionForeColor = System.Drawing.SystemColors.ControlText,
                                WrapMode = DataGridViewTriState.True
                            },
                            DefaultCellStyle = new DataGridViewCellStyle
                            {
                                Alignment = DataGridViewContentAlignment.MiddleLeft,
                                BackColor = Color.White,
                                Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136))),
                                ForeColor = System.Drawing.SystemColors.ControlText,
                                SelectionBackColor = System.Drawing.Color.FromArgb(213, 233, 243),
                                SelectionForeColor = SystemColors.WindowText,
                                WrapMode = DataGridViewTriState.False
                            },
                            RowHeadersDefaultCellStyle = new DataGridViewCellStyle
                            {
                                BackColor = Color.White,
                                SelectionBackColor = Color.White,
                                Padding = new Padding(0, 1, 0, 1),
                            },
                            ForeColor = SystemColors.ControlText,
                            AlternatingRowsDefaultCellStyle =
                            {
                                BackColor = System.Drawing.Color.FromArgb(241,241,241),
                            },
                            SelectionMode = DataGridViewSelectionMode.FullRowSelect
                        };
                        dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        // On-screen column order is account code, account name, description,
                        // amount, then the header-less filler column that takes the leftover
                        // width.
                        dataGridView1.Columns.AddRange(new DataGridViewColumn[] { dItemID, dItemIDName, dproduct, dArr,d});
                        dataGridView1.EnableHeadersVisualStyles = false;
                        dataGridView1.GridColor = Color.FromArgb(230, 230, 230);
                        dataGridView1.BackgroundColor = System.Drawing.Color.White;
                        dataGridView1.ForeColor = System.Drawing.SystemColors.ControlText;
                        dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                        dataGridView1.Name = "productdgv";
                        dataGridView1.RowHeadersVisible = false;
                        dataGridView1.RowTemplate.Height = 24;
                        dataGridView1.AutoGenerateColumns = false;
                        // The grid is bound directly to dlist and rebuilt each time step 4 is
                        // shown. Lines added in step 3 therefore appear on the next visit.
                        dataGridView1.DataSource = dlist;
                        pnlshow.Controls.Add(dataGridView1);
                        // Any result other than Cancel, OK or Yes leaves step at 4, and the
                        // summary is rebuilt and shown again.
                        DialogResult retdvalue22 = dvalue2.ShowDialog();
                        if (retdvalue22 == DialogResult.Cancel)
                        {
                            step = 0;
                        }//當DialogResult為OK
                        else if (retdvalue22 == DialogResult.OK)
                        {
                            step = step + 1;
                        }
                        else if (retdvalue22 == DialogResult.Yes)
                        {
                            step = step - 1;
                        }
                        break;


                    // Tax entry for the current document: amount, account and a note. A zero
                    // amount is accepted after the user confirms it; a positive amount adds one
                    // tax debit record to the voucher.
                    case 5:
                    {
                        //確保不輸入文字在明細裡面，要判斷不能為0；新增記錄二次提醒
                        string code = "";
                        ACCVOU.Voucherelf.frmDvalue dvalue_taxAmount = new ACCVOU.Voucherelf.frmDvalue();
                        dvalue_taxAmount.btnAdd.Visible = false;
                        bool exist = false;
                        //以下為畫面調整
                        //Label、Textbox、Combox的Y軸位置
                        List<string> taxvalue1 = new List<string> { "Amount", "ItemID", "Note" };
                        //Label的文字
                        List<string> taxvalue2 = new List<string> { "稅額金額", "會計科目", "備註(摘要)" };
                        // Same parallel-list scheme as step 3, with labels named lbAmount,
                        // lbItemID and lbNote. GetControlLocation looks these labels up by the
                        // same names below.
                        dvalue_taxAmount.StepNote.Text = "請您依據原始憑證（如：發票、收據等）資料填寫此次文具用品的稅額，並確認所屬的會計科目。若此次文具用品為免稅或零稅，請於【稅額金額】填寫0即可。【備註(摘要)】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。";
                        //點所對控制項的位置
                        List<int> itemLocation = new List<int>();
                        dvalue_taxAmount.lblocation.Text = "稅額金額";
                        // Only the amount box and the combo box get explicit tab indexes, 0 and 1,
                        // ahead of the dialog's buttons at 2 and 3.
                        dvalue_taxAmount.btnNext.TabIndex = 2;
                        dvalue_taxAmount.btnCancel.TabIndex = 3;
                        //以下為動態顯示控制項
                        //說明label
                        for (int iLB = 0; iLB < 3; iLB++)
                        {
                            var lblemp = new Label();
                            lblemp.AutoSize = true;
                            lblemp.Name = "lb" + taxvalue1[iLB];
                            lblemp.Text = taxvalue2[iLB];
                            lblemp.Top = dvalue_taxAmount.lblocation.Top + iLB * dvalue_taxAmount.lblocation.Height + iLB * 33;
                            lblemp.Left = dvalue_taxAmount.lblocation.Left;
                            lblemp.BackColor = Color.Transparent;
                            lblemp.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lblemp.ForeColor = SystemColors.ControlText;
                            dvalue_taxAmount.ifRectangleChart1.Controls.Add(lblemp);
                        }
                        //明細值TextBox
                        var txAmount = new TextBox();
                        txAmount.Name = "txAmount";
                        itemLocation.Clear();
                        code = "label";
                        itemLocation = GetControlLocation(dvalue_taxAmount, "Amount", code);
                        txAmount.Text = "0";
                        txAmount.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        // The tax amount box starts 68 pixels right of its label. The account box,
                        // note box and combo box reuse that Left, so they share one column as in
                        // step 3.
                        txAmount.Left = itemLocation[0] + itemLocation[2] + 68;
                        txAmount.Top = itemLocation[1] - 2;
                        txAmount.Size = new Size(150, 33);
                        txAmount.TabIndex = 0;
                        txAmount.TextAlign = HorizontalAlignment.Right;
                        txAmount.TextChanged += new System.EventHandler(dvalue_taxAmount.txAmount_TextChanged);
                        txAmount.Validating += new System.ComponentModel.CancelEventHandler(dvalue_taxAmount.txItem1_Validating);
                        txAmount.KeyPress += new KeyPressEventHandler(dvalue_taxAmount.txAmount_KeyPress);

                        //明細值TextBox
                        var txItemID = new TextBox();
                        txItemID.Name = "txItemID";
                        itemLocation.Clear();
                        code = "label";
                        itemLocation = GetControlLocation(dvalue_taxAmount, "ItemID", code);
                        txItemID.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        txItemID.Left = txAmount.Left;
                        txItemID.Top = itemLocation[1] - 2;
                        txItemID.Size = new Size(129, 33);
                        txItemID.ReadOnly = true;
                        txItemID.Validating += new System.ComponentModel.CancelEventHandler(dvalue_taxAmount.txItem1_Validating);

                        //明細值TextBox
                        var txNote = new TextBox();
                        itemLocation.Clear();
                        code = "label";
                        itemLocation = GetControlLocation(dvalue_taxAmount, "Note", code);
                        txNote.Name = "txNote";
                        txNote.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        txNote.Left = txItemID.Left;
                        txNote.Top = itemLocation[1] - 2;
                        // The note box is multi-line and sits on the Note label's row. The hint
                        // label below it is placed 10 pixels under its bottom edge.
                        txNote.Multiline = true;
                        txNote.Size = new Size(551, 79);

                        //ComboBox
                        var cboItemID = new ComboBox();
                        cboItemID.Name = "cboItemID";
                        itemLocation.Clear();
                        code = "label";
                        itemLocation = GetControlLocation(dvalue_taxAmount, "ItemID", code);
                        cboItemID.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        cboItemID.FormattingEnabled = true;
                        cboItemID.Left = txAmount.Left;
                        cboItemID.Top = itemLocation[1] - 2;
                        cboItemID.Size = new Size(150, 32);
                        cboItemID.TabIndex = 1;

                        cboItemID.Click += new System.EventHandler(dvalue_taxAmount.cboItem_Click);
                        //科目名稱
                        var lblItemName = new Label();
                        lblItemName.AutoSize = false;
                        lblItemName.Name = "lbItemName";
                        lblItemName.Text = "進項稅額";
                        lblItemName.Top = cboItemID.Top + 4;
                        lblItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                        lblItemName.BackColor = System.Drawing.Color.Transparent;
                        lblItemName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lblItemName.ForeColor = SystemColors.ControlText;
                        lblItemName.Size = new Size(188, 24);
                        //小表單科目名稱
                        var lbsmallItemName = new Label();
                        lbsmallItemName.AutoSize = true;
                        lbsmallItemName.Name = "lbsmallItemName";
                        lbsmallItemName.Text = "進項稅額";
                        lbsmallItemName.Top = cboItemID.Top + 4;
                        lbsmallItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                        lbsmallItemName.BackColor = System.Drawing.Color.Transparent;
                        lbsmallItemName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbsmallItemName.ForeColor = SystemColors.ControlText;
                        var lbdollar = new Label();
                        lbdollar.AutoSize = true;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        lbdollar.Top = txAmount.Top + 4;
                        lbdollar.Left = txAmount.Left + txAmount.Width + 4;
                        lbdollar.BackColor = System.Drawing.Color.Transparent;
                        lbdollar.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = SystemColors.ControlText;

                        var lbnote = new Label();
                        lbnote.AutoSize = true;
                        lbnote.Name = "lbnote";
                        lbnote.Text = "※ 此為會計科目的摘要說明，字數限50字。";
                        lbnote.Top = txNote.Top + txNote.Height + 10;
                        lbnote.Left = txNote.Left;
                        lbnote.BackColor = System.Drawing.Color.Transparent;
                        lbnote.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbnote.ForeColor = Color.FromArgb(13, 157, 218);

                        //把動態控制項放到畫面上
                        dvalue_taxAmount.ifRectangleChart1.Controls.Add(txItemID);
                        // txItemID was added just before txAmount, with txNote after both. After
                        // OK the account is examined first, then the amount, then the note.
                        dvalue_taxAmount.ifRectangleChart1.Controls.Add(txAmount);
                        dvalue_taxAmount.ifRectangleChart1.Controls.Add(cboItemID);
                        dvalue_taxAmount.ifRectangleChart1.Controls.Add(lblItemName);
                        dvalue_taxAmount.ifRectangleChart1.Controls.Add(lbdollar);
                        dvalue_taxAmount.ifRectangleChart1.Controls.Add(lbsmallItemName);
                        dvalue_taxAmount.ifRectangleChart1.Controls.Add(txNote);
                        dvalue_taxAmount.ifRectangleChart1.Controls.Add(lbnote);

                        // Default input-tax account per AccStandard. Any other standard leaves the
                        // box empty, which matters only when tax is above 0, as explained below.
                        switch (this.AccStandard)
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
                        }

                        DialogResult retdvalue_taxAmount = dvalue_taxAmount.ShowDialog();
                        // Cancel here ends the wizard without asking, even when records exist,
                        // unlike step 3.
                        if (retdvalue_taxAmount == DialogResult.Cancel)
                        {
                            step = 0;
                        }//當DialogResult為OK
                        else if (retdvalue_taxAmount == DialogResult.OK)
                        {
                            string taxcode = "";
                            string strtaxnote = "";
                            decimal tax = 0;
                            // tax starts from the dialog's taxAmount property. That starting value
                            // decides whether the account box is checked, because the account
                            // check runs before the amount box is read.
                            tax = dvalue_taxAmount.taxAmount;
                            Record dtax = new ACCVOU.Voucherelf.Record();
                            foreach (Control ct in dvalue_taxAmount.ifRectangleChart1.Controls)
                            {
                                // The account is checked only for a positive tax. With a zero tax
                                // no account is needed, and taxcode stays empty.
                                if (ct.Name == "txItemID" && tax > 0) //1.判斷是否有某科目存在在table(取得科目)
                                {
                                    if (!string.IsNullOrEmpty(ct.Text))
                                    {
                                        if (!CheckExistItem(ct.Text, out taxcode))
                                        {
                                            ct.Text = taxcode;
                                            (ct as TextBox).Focus();
                                            exist = false;
                                            break;
                                        }
                                        else
                                        {
                                            ct.Text = taxcode;
                                            exist = true;
                                        }
                                    }
                                    else
                                    {
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        exist = false;
                                        break;
                                    }
                                }
                                if (ct.Name == "txAmount") //2.判斷若金額大於0將累加
                                {
                                    if (string.IsNullOrEmpty(ct.Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        exist = false;
                                        break;
                                    }
                                    else if (Convert.ToDecimal(ct.Text) == 0)
                                    {
                                        // A zero amount needs the user's confirmation that the
                                        // purchase is zero-rated or exempt. Yes accepts it and No
                                        // keeps step at 5. Either answer stops the loop, so the
                                        // note box is not read in this case.
                                        if (IFMessage.Show("只有零稅或免稅，金額才可填0，請確認是否要繼續?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Information) == IFMessageBoxDialogResult.Yes)
                                        {
                                            exist = true;
                                            break;
                                        }
                                        else
                                        {
                                            exist = false;
                                            break;
                                        }
                                    }
                                    else if (Convert.ToDecimal(ct.Text) > 0)
                                    {
                                        // A positive entry replaces the starting value with the
                                        // amount rounded to strDecime places, the same rule as the
                                        // detail amounts.
                                        tax = objUti.RoundValue(Convert.ToDecimal(ct.Text), strDecime);
                                        exist = true;
                                    }
                                    else
                                    {
                                        IFMessage.Show("金額不可為負!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        exist = false;
                                        break;
                                    }
                                }
                                if (ct.Name == "txNote")
                                {
                                    strtaxnote = ct.Text;
                                }
                            }
                            // exist must be true to move on. A tax record is added only when an
                            // account was resolved and tax is above 0, so a confirmed zero goes to
                            // step 6 without a tax line.
                            if (tax >= 0 & exist == true)
                            {
                                if (!string.IsNullOrEmpty(taxcode) && tax > 0)
                                {
                                    //加入科目到分錄
                                    dtax.Add(taxcode, depno);
                                    dtax.Debit = tax;
                                    dtax.Note = strtaxnote;
                                    // The tax joins darr under the same startprocess rule as the
                                    // detail lines. For example, 350 of detail plus 17.5 of tax
                                    // gives 367.5 to be paid.
                                    if (startprocess == true)
                                    {
                                        darr = darr + tax;
                                    }
                                    else
                                    {
                                        darr = 0;
                                    }
                                    voucher.AddRecord(dtax);
                                }
                                //下一步
                                step = step + 1;
                            }

                        }
                        break;
                    }
                    // Payment entry. Five rows, one per payment method, each hold an amount box, a
                    // default account code, an account combo, the account name and a note box. The
                    // dialog's recordlist is appended to the voucher after OK.
                    case 6:
                    {
                        //傳票資料設定
                        string code = "";
                        ACCVOU.Voucherelf.frmCvalue cvalue = new ACCVOU.Voucherelf.frmCvalue();
                        //此區塊要能自動觀念科目及科目名稱
                        List<string> paymethod1 = new List<string> { "Cash", "Transfer", "Notrecivable", "Cheque", "Other" };
                        List<string> paymethod2 = new List<string> { "現        金", "轉        帳", "月結/未付款", "支        票", "其        他" };
                        // Next starts disabled; the step note asks the user to run the trial
                        // balance first. Nothing in this method enables it, so that is left to
                        // frmCvalue.
                        cvalue.btnNext.Enabled = false;
                        cvalue.DCtype = 1;
                        cvalue.lbPoint.Text = "現        金";
                        cvalue.Depno = depno;
                        cvalue.StepNote.Text = "請填寫此次支付文具用品的方式及金額，若有多個支付方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
                        //Label、Textbox、Combox的Y軸位置
                        List<int> payloca = new List<int>();
                        cvalue.btnNext.TabIndex = 18 ;
                        cvalue.btnCancel.TabIndex = 19 ;
                        for (int iLB = 0; iLB < 5; iLB++)
                        {
                            var lblemp = new Label();
                            lblemp.AutoSize = false;
                            lblemp.BackColor = Color.Transparent;
                            lblemp.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lblemp.ForeColor = SystemColors.ControlText;
                            lblemp.Left = cvalue.lbPoint.Left;
                            // Rows are spaced by the template label's height plus 21 pixels. For
                            // example, a top of 50 and a height of 27 give rows at 50, 98, 146,
                            // 194 and 242.
                            lblemp.Top = cvalue.lbPoint.Top + iLB * cvalue.lbPoint.Height + iLB * 21;
                            lblemp.Name = "lbpayname" + paymethod1[iLB];
                            lblemp.Text = paymethod2[iLB];
                            lblemp.Size = new Size(110, 27);
                            cvalue.ifRectangleChart1.Controls.Add(lblemp);
                        }
                        // Each later loop finds, by name, the control built by an earlier loop and
                        // places itself beside it. The loops must therefore keep this order:
                        // caption, amount box, unit label, code box and combo, name labels, note
                        // caption, note box.
                        for (int iLB = 0; iLB < 5; iLB++)
                        {
                            //明細值TextBox
                            var txamount = new TextBox();
                            payloca.Clear();
                            code = "label";
                            payloca = GetControlLocation(cvalue, "lbpayname" + paymethod1[iLB], code);
                            txamount.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            txamount.Left = payloca[0] + payloca[2];
                            txamount.Top = payloca[1] - 3;
                            txamount.Name = "txAmount" + paymethod1[iLB];
                            txamount.Size = new Size(130, 32);
                            txamount.Text = "0";
                            // Tab order across the five rows: amount boxes 0 to 4, combos 6 to 10,
                            // note boxes 12 to 16, then Next at 18 and Cancel at 19.
                            txamount.TabIndex = iLB ;
                            txamount.TextAlign = HorizontalAlignment.Right;
                            txamount.TextChanged += new System.EventHandler(cvalue.txCash_TextChanged);
                            txamount.Validating += new System.ComponentModel.CancelEventHandler(cvalue.txCash_Validating);
                            txamount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cvalue.txAmount_KeyPress);
                            cvalue.ifRectangleChart1.Controls.Add(txamount);
                        }
                        for (int iLB = 0; iLB < 5; iLB++)
                        {
                            //小提醒label
                            var lbl = new Label();
                            lbl.AutoSize = true;
                            payloca.Clear();
                            code = "textbox";
                            payloca = GetControlLocation(cvalue, "txAmount" + paymethod1[iLB], code);
                            lbl.BackColor = Color.Transparent;
                            lbl.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbl.ForeColor = SystemColors.ControlText;
                            lbl.Left = payloca[0] + payloca[2] + 4;
                            lbl.Top = payloca[1] + 3;
                            lbl.Name = "lb" + paymethod1[iLB];
                            lbl.Text = "元";
                            cvalue.ifRectangleChart1.Controls.Add(lbl);
                        }

                        for (int iLB = 0; iLB < 5; iLB++)
                        {
                            //明細值TextBox
                            var textbox = new TextBox();
                            payloca.Clear();
                            code = "label";
                            payloca = GetControlLocation(cvalue, "lb" + paymethod1[iLB], code);
                            textbox.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            // The read-only code box and the combo box built next are both placed
                            // 5 pixels right of the unit label, as in steps 3 and 5.
                            textbox.Left = payloca[0] + payloca[2] + 5;
                            textbox.Top = payloca[1] - 3;
                            textbox.Name = "txitem" + paymethod1[iLB];
                            textbox.Size = new Size(95, 32);
                            textbox.ReadOnly = true;
                            textbox.Validating += new System.ComponentModel.CancelEventHandler(cvalue.txitem_Validating);
                            cvalue.ifRectangleChart1.Controls.Add(textbox);
                        }
                        for (int iLB = 0; iLB < 5; iLB++)
                        {
                            //明細值ComboBox
                            var cboItemID = new ComboBox();
                            payloca.Clear();
                            code = "label";
                            payloca = GetControlLocation(cvalue, "lb" + paymethod1[iLB], code);
                            cboItemID.Font = new System.Drawing.Font("微軟正黑體", 12.55F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            cboItemID.ForeColor = SystemColors.ControlText;
                            cboItemID.FormattingEnabled = true;
                            cboItemID.Left = payloca[0] + payloca[2] + 5;
                            cboItemID.Top = payloca[1] - 3;
                            cboItemID.Name = "cbo" + paymethod1[iLB];
                            cboItemID.TabIndex = 6 + iLB;
                            cboItemID.Size = new Size(113, 32);
                            cboItemID.Click += new System.EventHandler(cvalue.cboItem_Click);
                            cvalue.ifRectangleChart1.Controls.Add(cboItemID);
                        }
                        for (int iLB = 0; iLB < 5; iLB++)
                        {
                            //科目名稱
                            var cbodollar = new Label();
                            payloca.Clear();
                            code = "combobox";
                            payloca = GetControlLocation(cvalue, "cbo" + paymethod1[iLB], code);
                            cbodollar.AutoSize = true;
                            cbodollar.BackColor = Color.Transparent;
                            cbodollar.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            cbodollar.ForeColor = SystemColors.ControlText;
                            cbodollar.Left = payloca[0] + payloca[2] + 5;
                            cbodollar.Top = payloca[1] + 3;
                            cbodollar.Name = "lbname" + paymethod1[iLB];
                            cbodollar.Size = new Size(103, 32);
                            cvalue.ifRectangleChart1.Controls.Add(cbodollar);
                        }
                        //小表單類別說明
                        for (int iLB = 0; iLB < 5; iLB++)
                        {
                            //科目名稱
                            var lblsmalldollar = new Label();
                            payloca.Clear();
                            code = "combobox";
                            payloca = GetControlLocation(cvalue, "cbo" + paymethod1[iLB], code);
                            lblsmalldollar.AutoSize = true;
                            lblsmalldollar.BackColor = Color.Transparent;
                            lblsmalldollar.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lblsmalldollar.ForeColor = SystemColors.ControlText;
                            lblsmalldollar.Left = payloca[0] + payloca[2] + 5;
                            lblsmalldollar.Top = payloca[1] + 3;
                            lblsmalldollar.Name = "lbsmallname" + paymethod1[iLB];
                            lblsmalldollar.Size = new Size(188, 32);
                            cvalue.ifRectangleChart1.Controls.Add(lblsmalldollar);
                        }

                        for (int iLB = 0; iLB < 5; iLB++)
                        {
                            //科目名稱
                            var lbnotePay = new Label();
                            lbnotePay.AutoSize = true;
                            payloca.Clear();
                            code = "label";
                            // The note caption is placed 110 pixels beyond the right edge of the
                            // account name label, on the same row.
                            payloca = GetControlLocation(cvalue, "lbname" + paymethod1[iLB], code);
                            lbnotePay.BackColor = Color.Transparent;
                            lbnotePay.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbnotePay.ForeColor = SystemColors.ControlText;
                            lbnotePay.Left = payloca[0] + payloca[2] +110;
                            lbnotePay.Top = payloca[1];
                            lbnotePay.Name = "lbnote" + paymethod1[iLB];
                            lbnotePay.Text = "摘要";
                            cvalue.ifRectangleChart1.Controls.Add(lbnotePay);
                        }
                        for (int iLB = 0; iLB < 5; iLB++)
                        {
                            //明細值TextBox
                            var txnote = new TextBox();
                            payloca.Clear();
                            code = "label";
                            payloca = GetControlLocation(cvalue, "lbnote" + paymethod1[iLB], code);
                            txnote.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            txnote.Left = payloca[0] + payloca[2] + 6;
                            txnote.Top = payloca[1] - 3;
                            txnote.Name = "txnote" + paymethod1[iLB];
                            txnote.TabIndex = 12 + iLB;
                            // The note box width is the dialog width minus the box's left edge,
                            // minus its width before this resize, minus 10 pixels.
                            txnote.Size = new Size((cvalue.Width - txnote.Left - txnote.Width)-10, 32);
                            // Notes are capped at 50 characters, the same limit the hint in step 5
                            // states.
                            txnote.MaxLength = 50;
                            cvalue.ifRectangleChart1.Controls.Add(txnote);
                        }
                        Label lbdamounttotalc = new Label();
                        lbdamounttotalc.AutoSize = true;
                        lbdamounttotalc.BackColor = Color.Transparent;
                        lbdamounttotalc.Font = new Font("微軟正黑體", 13.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)136);
                        lbdamounttotalc.ForeColor = Color.Blue;
                        lbdamounttotalc.Left = cvalue.lbPoint.Left + 20;
                        lbdamounttotalc.Top = 20;
                        lbdamounttotalc.Name = "lbDtotal";
                        // The amount to pay is darr formatted with strDecime places, e.g. 367.5
                        // with 2 places is shown as 367.50.
                        lbdamounttotalc.Text = "文具用品金額：" + darr.ToString("##,##0." + new string('0', strDecime));
                        cvalue.Buttonpanel.Controls.Add(lbdamounttotalc);

                        // Passes the same total to the dialog as its Amount. Amountname gives the
                        // dialog the caption of the red paid-amount label, which starts at 0.
                        cvalue.Amount = darr;
                        var lbtotalamount = new Label();
                        lbtotalamount.AutoSize = true;
                        lbtotalamount.BackColor = Color.Transparent;
                        lbtotalamount.Font = new Font("微軟正黑體", 13.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)136);
                        lbtotalamount.ForeColor = Color.Red;
                        lbtotalamount.Top = lbdamounttotalc.Top;
                        lbtotalamount.Left = lbdamounttotalc.Left + lbdamounttotalc.Width + 30;
                        lbtotalamount.Name = "lbCtotal";
                        lbtotalamount.Text = "已支付金額：0";
                        cvalue.Amountname = "已支付金額";
                        cvalue.Buttonpanel.Controls.Add(lbtotalamount);
                        // Default payment accounts per AccStandard. The code boxes and name labels
                        // of the first four methods get a code and that code's Chinese name from
                        // dtAccitem, while the Other row stays blank in every standard.
                        switch (this.AccStandard)
                        {
                            case "GAAP":
                                //控制項的Text屬性設定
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
                                            // Each name is found by an exact ItemID filter on
                                            // dtAccitem, and the first matching row's
                                            // ItemChineseName is used.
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
                                //控制項的Text屬性設定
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
                        DialogResult retcvalue;
                        {
                            {
                                // The payment dialog's result is read once, and the branches below
                                // act on it.
                                retcvalue = cvalue.ShowDialog();

                                // After the payment dialog closes, whatever the result,
                                // startprocess is false and darr is 0. Both are turned back on
                                // only when step 3 runs again.
                                startprocess = false;
                                darr = 0;
                                if (retcvalue == DialogResult.Cancel)
                                {
                                    step = 0;
                                }//當DialogResult為OK
                                else if (retcvalue == DialogResult.OK)
                                {
                                    // Every record the payment dialog built is appended to the
                                    // voucher, in list order, after the detail and tax records of
                                    // this document.
                                    listcount = cvalue.recordlist.Count;

                                    for (int i = 0; i <= listcount - 1; i++)
                                    {
                                        voucher.AddRecord(cvalue.recordlist[i]);
                                    }
                                    step = step + 1;
                                }
                                else if (retcvalue == DialogResult.Yes)
                                {
                                    // Yes steps back to the tax entry of the current document.
                                    step = step - 1;
                                }
                            }
                        }
                        break;
                    }
                    // Review of the whole voucher. OK saves it, Yes starts another source document
                    // at step 3 in the same voucher, and Cancel ends the wizard without saving.
                    case 7:
                        //傳票檢視
                        ACCVOU.Voucherelf.frmview frmview = new ACCVOU.Voucherelf.frmview();
                        frmview.btnAdd.Text = "新增其他文具用品單據(原始憑證)";
                        frmview.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他文具用品單據(原始憑證)】。";
                        //將明細匯入Grid
                        ((DataGridView)(frmview.dgvVoucherView)).AutoGenerateColumns = false;
                        ((DataGridView)(frmview.dgvVoucherView)).Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        ((DataGridView)(frmview.dgvVoucherView)).Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        ((DataGridView)(frmview.dgvVoucherView)).DataSource = voucher.Records.ToList();
                        // The grid is bound to a new list made from voucher.Records by ToList, so
                        // it shows the records as they stand when the review opens.
                        DialogResult retfrmview;
                        foreach (Control ct in frmview.ifRectangleChart1.Controls)
                        {
                            foreach (Control c in frmview.groupBox1.Controls)
                            {
                                // Labels are recognised by a name starting with LB in any letter
                                // case. The rest of the name picks the value to show, and labels
                                // with other suffixes are left unchanged.
                                if (c.Name.Substring(0, 2).ToUpper() == "LB")//LB代表為Label的控制項
                                {
                                    switch (c.Name.Substring(2))
                                    {
                                        case "Date":
                                            c.Text = voucher.Date.ToString("yyyy-MM-dd");
                                            break;
                                        case "Note":
                                            c.Text = voucher.Note;
                                            break;
                                        case "Curr":
                                            c.Text = voucher.currName;
                                            break;
                                        case "Rate":
                                            c.Text = voucher.currRate.ToString();
                                            break;
                                        case "Systime":
                                            // Systime is the time the review is filled. The saved
                                            // SysDate is parsed back from this label's text, so
                                            // both hold the same moment to the second.
                                            c.Text = DateTime.Now.ToString();
                                            break;
                                        case "SysUser":
                                            c.Text = ACCDAL.ProcessDAL.WinAppHelper.CurrentUserName + "(" + ACCDAL.ProcessDAL.WinAppHelper.GetCurrentUserNo + ")";
                                            break;
                                        case "Voucount":
                                            c.Text = this.VouCount.ToString();
                                            break;
                                        case "DAmount":
                                            // Debit and credit totals of the whole voucher are
                                            // shown side by side in the precision format.
                                            c.Text = voucher.Debit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        case "CAmount":
                                            c.Text = voucher.Credit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                    }

                                }
                            }
                        }
                        //顯示畫面
                        retfrmview = frmview.ShowDialog();

                        if (retfrmview == DialogResult.Cancel)
                        {
                            step = 0;
                        }//當DialogResult為OK
                        else if (retfrmview == DialogResult.OK)
                        {
                            // id holds the voucher number from AddID. It is cleared when anything
                            // in the save throws.
                            string id = "";
                            try
                            {
                                DataSet din = new DataSet();
                                DataTable dtMaster = new DataTable();
                                // The master and detail tables are clones of the template tables,
                                // with their columns but no rows. They are renamed VOU100Master
                                // and VOU100Detail and placed in one data set for RunAddData.
                                dtMaster = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                dtMaster.TableName = "VOU100Master";
                                din.Tables.Add(dtMaster);

                                //因月份會影響會計家數所以NEXTID改由轉換日期處理

                                string df = voucher.Date.ToString("yyyy/MM/dd");
                                // AddID receives the voucher date as yyyy/MM/dd. An empty result
                                // is turned into an exception, and any failure is rethrown with a
                                // prefix so the outer catch shows one message.
                                try
                                {
                                    id = objVOU100.AddID(df);
                                    if (string.IsNullOrEmpty(id))
                                    {
                                        throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                    }
                                }
                                catch(Exception e)
                                {
                                    throw new Exception("傳票編號發生錯誤"+e.Message);
                                }


                                //Master資料定義
                                var rowMaster = dtMaster.NewRow();
                                rowMaster["VoucherID"] =id;//單號
                                rowMaster["VoucherType"] = "3"; //單據類型：1出貨單，2退貨單，3請購，4付款
                                // VouCount is set to 0 here and then overwritten with this run's
                                // document count further down.
                                rowMaster["VouCount"] = 0;
                                rowMaster["SysUser"] = ACCDAL.ProcessDAL.WinAppHelper.GetCurrentUserNo;
                                // SysDate is parsed from the review label text, which was written
                                // with DateTime.Now.ToString in the same culture.
                                rowMaster["SysDate"] = Convert.ToDateTime(frmview.lbSystime.Text);
                                rowMaster["Status"] = "1";
                                rowMaster["VoucherDate"] = voucher.Date;
                                rowMaster["Notes"] = voucher.Note;
                                // Amount on the master is the voucher's debit total in the voucher
                                // currency, not converted by the rate.
                                rowMaster["Amount"] = voucher.Debit;
                                rowMaster["CurrName"] = voucher.currName;
                                rowMaster["ExcRate"] = voucher.currRate;
                                rowMaster["Source"] = "產生自智能傳票精靈";
                                rowMaster["VouCount"] = this.VouCount;
                                dtMaster.Rows.Add(rowMaster);

                                //Detail
                                DataTable dtDetail = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();

                                dtDetail.TableName = "VOU100Detail";                              
                                // SEQ numbers the detail rows from 1 in the order of
                                // voucher.Records. Each document appears in entry order: its
                                // detail lines, its tax line if any, then its payments.
                                int seq = 1;

                                for (int i = 0; i < voucher.Records.Count; i++)
                                {
                                    var row = dtDetail.NewRow();

                                    row["VoucherID"] = id;
                                    row["SEQ"] = seq;
                                    row["ItemID"] = voucher.Records[i].ItemID;
                                    row["DepNo"] = voucher.Records[i].DepNo;                                   
                                    // Base amounts are the entered amounts times the master rate.
                                    // For example, a debit of 100 at rate 30 gives 3000 here,
                                    // while CurrDAmount keeps 100.
                                    row["DAmount"] = voucher.Records[i].Debit * Convert.ToDecimal(rowMaster["ExcRate"]);
                                    row["CAmount"] = voucher.Records[i].Credit * Convert.ToDecimal(rowMaster["ExcRate"]);
                                    row["CurrDAmount"] = voucher.Records[i].Debit;
                                    row["CurrCAmount"] = voucher.Records[i].Credit;
                                    row["Notes"] = voucher.Records[i].Note;
                                    dtDetail.Rows.Add(row);
                                    seq++;
                                }
                                din.Tables.Add(dtDetail);

                                // On success, Yes opens VOU100 limited to this voucher ID over a
                                // wide date range, and No just ends the wizard. On failure the
                                // message is shown and step stays 7, so the review dialog appears
                                // again.
                                if (objVOU100.RunAddData(din))
                                {
                                    if (IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine + "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。" , "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.None) == IFMessageBoxDialogResult.Yes)
                                    {
                                        step = 0;
                                        objVOU100.BegID = id;
                                        objVOU100.EndID = "";
                                        objVOU100.BegDate = "1911/01/01";
                                        objVOU100.EndDate = "9990/12/31";
                                        objVOU100.Type = "0";
                                        this.ToOpenForm("VOU100");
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
                            catch (Exception er)
                            {
                                // An exception also leaves step at 7, which returns the user to
                                // the review with the voucher unchanged.
                                id = "";
                                IFMessage.Show("產生傳票發生錯誤:" + er.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                            }

                        }
                        else if (retfrmview == DialogResult.Yes)
                        {
                            // Starts another source document: back to step 3 with VouCount raised
                            // and dlist emptied, while voucher keeps every record entered so far.
                            step =  3;
                            this.VouCount = this.VouCount + 1;
                            dlist.Clear();

                        }
                        break;
                }

            }
        }
    }
}
