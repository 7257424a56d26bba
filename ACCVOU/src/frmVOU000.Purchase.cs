/*
 * Runs the purchase voucher wizard as one method of the partial form. A while loop moves an
 * integer step counter through a switch. Each case builds a dialog form in code, shows it modally,
 * and then moves the counter forward, back, or to 0 to stop. Item lines, tax lines and payment
 * lines all collect in one Voucher object. A separate list holds only the item lines, and the item
 * summary grid shows that list. The running debit total carries forward into the payment step. The
 * last step clones the master and detail tables from dsVOUTemplate, fills them from the voucher,
 * and hands them to objVOU100.RunAddData.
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
using ACCDAL.BAS;
using ACCDAL.ProcessDAL;
using ACCVOU.Voucherelf;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCVOU
{
    public partial class frmVOU000 : FormBase
    {
        
        /// <summary>
        /// Takes no parameters and returns nothing. It reads and writes the fields strDecime,
        /// VouCount, depno, startprocess and listcount, and it reads AccStandard, dtAccitem and
        /// dsVOUTemplate. Each step's form is a new instance. When a step repeats, the user sees
        /// fresh controls, so values typed earlier are not carried into the repeated screen.
        /// </summary>
        private void purchase()
        {
            // Holds the current step number. The intro screen runs at 1. Steps 2 to 7 are the
            // switch cases below. Any value of 1 or less ends the while loop, so the code sets it
            // to 0 to close the wizard.
            int flag = 1;
            // Running total of the debit amounts entered for the current source document (item
            // lines plus tax). The payment step shows it and passes it on, then resets it to 0
            // after its dialog closes.
            decimal debittotalvalue;
            // VouCount counts the source documents gathered into this voucher. Step 2 sets it to
            // 1, and each "add another document" choice in step 7 adds 1.
            debittotalvalue = 0; VouCount = 0;

            // Number of decimal places read from the system parameters. Amount rounding and every
            // "##,##0.00…" display format below use it.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
            //建立傳票
            Voucher vou = new Voucher();
            //顯示流程說明畫面
            frmIntro intro = new frmIntro();
            //存儲要顯示在DataGridView控件中的明細列表集合中
            List<Record> records = new List<Record>();
            intro.StepNote.Text = "您此次要登錄的為【進貨】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            intro.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine + "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine + "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            intro.lbnoticesign.Text = "注意事項：";
            intro.lbprocesssign.Text = "流程說明：";
            intro.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。"+Environment.NewLine +"2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。"+Environment.NewLine + "3、填寫進貨品項的明細、金額（未稅價）、所屬的會計科目。"+Environment.NewLine+ "4、填寫此次進貨的稅額、所屬的會計科目，以及其他需註記事項（備註）。 "+Environment.NewLine + "5、選擇支付貨款的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。"+Environment.NewLine + "6、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            intro.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            intro.btnStart.ForeColor = Color.White;
            intro.btnCancel.BackColor = Color.White;
            intro.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
            //顯示流程說明
            if (intro.ShowDialog() == DialogResult.Cancel)
            { return; }
            //若按下確定則開始步驟
            flag += 1;
            //使用while迴圈跳轉各步驟畫面
            while (flag > 1)
            {
                // Step map: 2 basic data, 3 one purchase item, 4 item summary, 5 tax, 6 payment, 7
                // review and save. A dialog result that a case does not handle leaves flag
                // unchanged, so the same step is built and shown again.
                switch (flag)
                {
                    //步驟一，填寫單據日期、所屬部門及備註
                    case 2:

                        // Step 2 collects the voucher date, the department and the voucher note.
                        // Cancel exits the wizard, and OK moves to step 3.
                        frmBasic basic = new frmBasic();
                        // Setting the count to 1 here means that any new start through step 2
                        // counts as the first document. Step 7's "add another" path jumps to step
                        // 3 instead, so it keeps its increment.
                        VouCount = 1;
                        basic.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        basic.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        basic.btnNext.ForeColor = Color.White;
                        basic.btnCancel.BackColor = Color.White;
                        basic.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
                        DialogResult result0 = basic.ShowDialog();
                        if (result0 == DialogResult.Cancel) { flag = 0; }
                        else if (result0 == DialogResult.OK)
                        {
                            // The currency table is loaded only to find the exchange rate for the
                            // system default voucher currency.
                            DataSet dsCurrency = new BAS180().CreateDataSet();
                            vou.Note = basic.note;
                            vou.Date = basic.date;
                            vou.currName = objUti.GetParValue("VouCurrency");
                            // Takes the ExcRate of the first row whose English name matches the
                            // VouCurrency parameter. If no row matches, vou.currRate is not
                            // assigned here. Step 7 later multiplies every line amount by this
                            // rate.
                            foreach (DataRow dr in dsCurrency.Tables["Currency"].Rows)
                            {
                                if (dr["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    vou.currRate = Convert.ToDecimal(dr["ExcRate"]);
                                    break;
                                }
                            }

                            // depno is stored on the form, not on the voucher. Every record.Add
                            // call in steps 3 and 5 uses it, and the payment form receives it as
                            // Cvalue.Depno. Step 2 must therefore run before those steps.
                            depno = basic.depno;
                            flag += 1;
                        }
                        break;
                    //步驟二，設定進貨項目的內容
                    case 3:
                    {
                        // Step 3 enters one purchased item: a description, an amount before tax,
                        // and an account code. The step runs once per item, because step 4's "add
                        // other item" button leads back here.
                        string itemid = "";
                        frmDvalue value = new frmDvalue();
                        value.btnAdd.Visible = false;
                        // Step 3 raises startprocess each time it is entered. Steps 3 and 5 add to
                        // debittotalvalue only while it is true. The payment step lowers it after
                        // its dialog closes.
                        startprocess = true;
                        bool checkfail = false;
                        // The two lists are parallel by index. Index r supplies both the label
                        // name suffix and its Chinese caption, so they must keep the same length
                        // and order as the loop bound of 3.
                        List<string> colnameValue = new List<string>() { "Name", "Amount", "ItemID" };
                        List<string> colnamecText = new List<string>() { "進貨品項", "進貨金額", "會計科目" };
                        value.StepNote.Text = "接下來，請您依據此次進貨的品項明細填寫以下資料。【進貨品項】此資訊將會存至傳票的科目摘要說明欄，您可以填寫進貨單號、總數等（如：隨身硬碟256GB，數量10）。【進貨金額】請輸入發票（憑證）的未稅金額。";
                        List<int> location = new List<int>();
                        value.lblocation.Text = "進貨品項";
                        value.btnNext.TabIndex = 3;
                        value.btnCancel.TabIndex = 4;
                        value.btnAdd.TabIndex = 5;
                        //建立label並新增
                        for (int r = 0; r < 3; r++)
                        {
                            var lb = new Label();
                            lb.AutoSize = true;
                            lb.Name = "lb" + colnameValue[r];
                            lb.Text = colnamecText[r];
                            // Stacks the three captions down from lblocation. For example, with
                            // lblocation at Top 100 and Height 24, the labels land at 100, 157 and
                            // 214, which is each row's height plus a 33-pixel gap.
                            lb.Top = value.lblocation.Top + (r * value.lblocation.Height) + (r * 33);
                            lb.Left = value.lblocation.Left;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = SystemColors.ControlText;
                            value.ifRectangleChart1.Controls.Add(lb);
                        }
                        //建立textbox
                        var textbox1 = new TextBox();
                        location.Clear();
                        itemid = "label";
                        // GetControlLocation returns a list of ints. This code treats index 0 and
                        // 1 as the found control's left and top, and index 2 and 3 as the width
                        // and height added to them. The list is cleared and then replaced on each
                        // lookup.
                        location = GetControlLocation(value, "Name", itemid);
                        textbox1.Name = "txName";
                        textbox1.Text = "";
                        textbox1.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        // The description box starts 68 pixels to the right of its caption's right
                        // edge. The amount box, the code box and the combo box copy this Left, so
                        // all the inputs in this step line up in one column.
                        textbox1.Left = location[0] + location[2] + 68;
                        textbox1.Top = location[1] - 2;
                        textbox1.Size = new Size(535, 31);
                        textbox1.TabIndex = 0;

                        var textbox2 = new TextBox();
                        location.Clear();
                        itemid = "label";
                        location = GetControlLocation(value, "Amount", itemid);
                        textbox2.Name = "txAmount";
                        // The amount box starts at "0". The OK check below rejects zero, so the
                        // user must enter a positive value before the step can advance.
                        textbox2.Text = "0";
                        textbox2.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        textbox2.Left = textbox1.Left;
                        textbox2.Top = location[1] - 2;
                        textbox2.Size = new Size(190, 31);
                        textbox2.TabIndex = 1;
                        textbox2.TextAlign = HorizontalAlignment.Right;
                        // The amount box's validating, text-changed and key-press events are
                        // handled by methods of the frmDvalue instance, so that form owns the
                        // per-keystroke behaviour of the amount field.
                        textbox2.Validating += new CancelEventHandler(value.txItem1_Validating);
                        textbox2.TextChanged += new EventHandler(value.txAmount_TextChanged);
                        textbox2.KeyPress += new KeyPressEventHandler(value.txAmount_KeyPress);

                        var textbox3 = new TextBox();
                        location.Clear();
                        itemid = "label";
                        location = GetControlLocation(value, "ItemID", itemid);
                        textbox3.Name = "txItemID";
                        textbox3.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        textbox3.Left = textbox2.Left;
                        textbox3.Top = location[1] - 2;
                        textbox3.Size = new Size(129, 31);
                        // The account code box is read-only. The user changes the code through the
                        // combo box, whose click handler belongs to the dialog form.
                        textbox3.ReadOnly = true;
                        textbox3.Validating += new CancelEventHandler(value.txItem1_Validating);

                        //建立combobox
                        var cbo = new ComboBox();
                        cbo.Name = "cboItemID";
                        location.Clear();
                        itemid = "label";
                        location = GetControlLocation(value, "ItemID", itemid);
                        cbo.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        cbo.FormattingEnabled = true;
                        // The combo box takes the same left and top as the read-only code box, so
                        // the two controls share one screen position.
                        cbo.Left = textbox1.Left;
                        cbo.Top = location[1] - 2;
                        cbo.Size = new Size(147, 31);
                        cbo.TabIndex = 2;
                        cbo.Click += new EventHandler(value.cboItem_Click);

                        //建立備註label
                        var lbitemname = new Label();
                        // lbitemname has a fixed size of 188×24, while lbsmallitemname at the same
                        // position sizes itself to its text. Both start with the same caption.
                        lbitemname.AutoSize = false;
                        lbitemname.Name = "lbItemName";
                        lbitemname.Text = "進貨";
                        lbitemname.Top = cbo.Top + 4;
                        lbitemname.Left = cbo.Left + cbo.Width + 6;
                        lbitemname.BackColor = Color.Transparent;
                        lbitemname.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbitemname.ForeColor = SystemColors.ControlText;
                        lbitemname.Size = new Size(188, 24);

                        var lbsmallitemname = new Label();
                        lbsmallitemname.AutoSize = true;
                        lbsmallitemname.Name = "lbsmallItemName";
                        lbsmallitemname.Text = "進貨";
                        lbsmallitemname.Top = cbo.Top + 4;
                        lbsmallitemname.Left = cbo.Left + cbo.Width + 6;
                        lbsmallitemname.BackColor = Color.Transparent;
                        lbsmallitemname.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbsmallitemname.ForeColor = SystemColors.ControlText;

                        var lbdollar = new Label();
                        lbdollar.AutoSize = true;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        lbdollar.Top = textbox2.Top + 4;
                        lbdollar.Left = textbox2.Left + textbox2.Width + 4;
                        lbdollar.BackColor = Color.Transparent;
                        lbdollar.Size = new Size(30, 24);
                        lbdollar.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = SystemColors.ControlText;

                        var lbwithouttax = new Label();
                        lbwithouttax.AutoSize = true;
                        lbwithouttax.Name = "lbwithouttax";
                        lbwithouttax.Text = "請輸入未稅價，稅額於後續步驟進行填寫。";
                        lbwithouttax.Top = lbdollar.Top + 1;
                        lbwithouttax.Left = lbdollar.Left + lbdollar.Width + 4;
                        lbwithouttax.BackColor = Color.Transparent;
                        lbwithouttax.Font = new Font("微軟正黑體", (float)12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbwithouttax.ForeColor = Color.FromArgb(13, 157, 218);

                        var lbtite = new Label();
                        location.Clear();
                        itemid = "label";
                        location = GetControlLocation(value, "ItemID", itemid);
                        lbtite.AutoSize = true;
                        lbtite.Name = "Notice1";
                        lbtite.Text = "※ 若進貨金額需使用含稅價，請改至【傳票登錄維護作業】操作。";
                        // The two notice lines sit under the account row. The first starts 47
                        // pixels below the row's bottom edge, and the second sits 10 pixels under
                        // the first.
                        lbtite.Top = location[1] + location[3] + 47;
                        lbtite.Left = location[0];
                        lbtite.BackColor = Color.Transparent;
                        lbtite.Font = new Font("微軟正黑體", (float)12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbtite.ForeColor = Color.FromArgb(13, 157, 218);

                        var lbprocesstitle = new Label();
                        lbprocesstitle.AutoSize = true;
                        lbprocesstitle.Name = "Notice2";
                        lbprocesstitle.Text = "※ 若有其他品項需登錄。請點選【下一步】，並點擊【新增其他進貨品項】。";
                        lbprocesstitle.Top = lbtite.Top + lbtite.Height + 10;
                        lbprocesstitle.Left = lbtite.Left;
                        lbprocesstitle.BackColor = Color.Transparent;
                        lbprocesstitle.Font = new Font("微軟正黑體", (float)12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbprocesstitle.ForeColor = Color.FromArgb(13,157,218);
                        //將上述陳列項目加入控件
                        value.ifRectangleChart1.Controls.Add(textbox1);
                        // The order in which controls are added here fixes the order of the
                        // validation loop after OK. The description box comes first, then the
                        // account code box, then the amount box.
                        value.ifRectangleChart1.Controls.Add(textbox3);
                        value.ifRectangleChart1.Controls.Add(textbox2);
                        value.ifRectangleChart1.Controls.Add(cbo);
                        value.ifRectangleChart1.Controls.Add(lbitemname);
                        value.ifRectangleChart1.Controls.Add(lbdollar);
                        value.ifRectangleChart1.Controls.Add(lbsmallitemname);
                        value.ifRectangleChart1.Controls.Add(lbtite);
                        value.ifRectangleChart1.Controls.Add(lbprocesstitle);
                        value.ifRectangleChart1.Controls.Add(lbwithouttax);
                        //依會計準則帶入預設科目
                        switch (AccStandard)
                        {
                            // Default purchase account code by accounting standard. If AccStandard
                            // is none of the three values, the code box stays empty, and OK then
                            // shows the "enter an account" message.
                            case "GAAP":
                                textbox3.Text = "5121";
                                break;
                            case "EAS":
                                textbox3.Text = "5121";
                                break;
                            case "IFRS":
                                textbox3.Text = "510201";
                                break;
                        }

                        //進貨項目確認
                        DialogResult result3 = value.ShowDialog();
                        //使用者選擇[取消]，則關閉視窗
                        if (result3 == DialogResult.Cancel)
                        {
                            //若此時還未產生單據內容則直接關閉視窗
                            if (vou.Records.Count > 0)
                            {
                                // Cancel asks for confirmation only when the voucher already holds
                                // records, which is the case when the user came back through "add
                                // other item" or "add another document". Answering No sets flag to
                                // 3, so this step is rebuilt.
                                if (IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                                {
                                    flag = 0;
                                }
                                else { flag = 3; }
                            }
                            else { flag = 0; }

                        }
                        else if (result3 == DialogResult.OK)
                        {
                            // SerialNumber, recordnote and capital collect the checked values from
                            // the controls. A record is added only if all three end up usable
                            // after the loop.
                            string SerialNumber = "";
                            string recordnote = "";
                            decimal capital = 0;
                            Record record = new Record();

                            // Walks the controls in the order they were added. Because of that
                            // order it checks the description, then the account code, then the
                            // amount, and it stops at the first failure with checkfail false.
                            foreach (Control con in value.ifRectangleChart1.Controls)
                            {
                                //判斷科目是否存在
                                if (con.Name == "txItemID")
                                {
                                    if (!string.IsNullOrEmpty(con.Text))
                                    {
                                        //CheckExistItem跳錯後會回傳false
                                        if (!CheckExistItem(con.Text, out SerialNumber))
                                        {
                                            // The code text is replaced by the SerialNumber that
                                            // CheckExistItem writes out, whether the check passes
                                            // or not. On failure the box also gets focus, and the
                                            // loop stops.
                                            con.Text = SerialNumber;
                                            con.Focus();
                                            checkfail = false;
                                            break;
                                        }
                                        else
                                        {
                                            con.Text = SerialNumber;
                                            checkfail = true;
                                        }
                                    }
                                    else
                                    {
                                        // An empty account code stops the loop with checkfail
                                        // false. SerialNumber then stays empty, so no record is
                                        // created.
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkfail = false;
                                        break;
                                    }
                                }
                                //請確認進貨金額
                                if (con.Name == "txAmount")
                                {
                                    if (string.IsNullOrEmpty(con.Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkfail = false;
                                        break;
                                    }
                                    else if (Convert.ToDecimal(con.Text) > 0)
                                    {
                                        // The amount is rounded to strDecime places through
                                        // objUti.RoundValue before it is stored as the debit. The
                                        // totals and the saved rows therefore all use the rounded
                                        // value.
                                        capital = objUti.RoundValue(Convert.ToDecimal(con.Text), strDecime);
                                        checkfail = true;

                                    }
                                    else
                                    {
                                        IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkfail = false;
                                        break;
                                    }
                                }
                                if (con.Name == "txName")
                                {
                                    if (string.IsNullOrEmpty(con.Text))
                                    {
                                        //判斷是否輸入品項
                                        IFMessage.Show("進貨品項不可空白!" + Environment.NewLine + "可輸入品項名稱或是憑證單號。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkfail = false;
                                        break;
                                    }
                                    else
                                    {
                                        //存入品項
                                        recordnote = con.Text.Trim();
                                        checkfail = true;
                                    }

                                }
                            }
                            // All three conditions must hold to add the item. If one fails, flag
                            // stays 3, and the next loop pass shows a new, empty item form.
                            if (!string.IsNullOrEmpty(SerialNumber) && capital > 0 && checkfail)
                            {
                                record.Add(SerialNumber, depno);
                                record.Note = recordnote;
                                record.Debit = capital;

                                // While startprocess is true the item amount is added to the
                                // running total. For example, items of 1,000 and 500 give 1,500
                                // before tax.
                                if (startprocess == true)
                                {
                                    debittotalvalue = debittotalvalue + capital;
                                }
                                else
                                {
                                    debittotalvalue = 0;
                                }
                                // The same Record object goes into the voucher and into the local
                                // records list. The list feeds only the step 4 summary grid.
                                vou.AddRecord(record);
                                records.Add(record);
                                //代表視窗應跳轉下個步驟
                                flag += 1;

                            }

                        }
                        break;
                    }
                    /*其他品項設定畫面*/
                    case 4:
                    {
                        // Step 4 shows every item entered so far for the current source document
                        // in a read-only grid. It then lets the user add another item, go on to
                        // the tax step, or cancel.
                        frmDvalue value1 = new frmDvalue();
                        value1.btnAdd.Visible = true;
                        value1.btnAdd.Text = "新增其他進貨品項";
                        value1.StepNote.Text = "已為您新增此進貨品項的科目明細，您可以點選【新增其他進貨品項】填寫其他進貨品項的科目明細，若沒有其他進貨品項，請點選【下一步】填寫該發票(憑證)的稅額資料。";

                        //產生DataGridView標題
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("以下為進貨明細清單(分錄摘要清單)：");

                        //將標題的位置及內容加入至控件
                        value1.lblocation.Location = new Point(22, 39);
                        Label lblText = new Label();
                        lblText.AutoSize = true;
                        lblText.Left = value1.lblocation.Left;
                        lblText.Top = value1.lblocation.Top;
                        lblText.Text = sb.ToString();
                        lblText.BackColor = System.Drawing.Color.Transparent;
                        value1.ifRectangleChart1.Controls.Add(lblText);


                        //創建dataGridView位置
                        Panel dgvpnl = new Panel();
                        dgvpnl.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
                        dgvpnl.Left = lblText.Left;
                        dgvpnl.Top = lblText.Top + lblText.Height + 24;
                        dgvpnl.Name = "dgvPanel";
                        // The panel keeps equal margins by subtracting twice its own offset from
                        // the chart area. For example, a 900×500 chart area with Left 22 and Top
                        // 80 gives a panel of 856×340.
                        dgvpnl.Size = new Size(value1.ifRectangleChart1.Width - dgvpnl.Left * 2, value1.ifRectangleChart1.Height - dgvpnl.Top * 2);
                        value1.ifRectangleChart1.Controls.Add(dgvpnl);
                        //產生DataGridView明細

                        //此欄為顯示進貨品項
                        DataGridViewTextBoxColumn colValue = new DataGridViewTextBoxColumn();
                        colValue.HeaderText = "摘要(進貨品項/單號)";
                        colValue.Name = "dproduct";
                        colValue.ReadOnly = true;
                        colValue.Width = 350;
                        // The grid does not generate columns automatically, so each column binds
                        // to a Record property through DataPropertyName: note, Debit, ItemID and
                        // ItemChineseName.
                        colValue.DataPropertyName = "note";

                        DataGridViewTextBoxColumn colValue1 = new DataGridViewTextBoxColumn();
                        DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
                        dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleRight;
                        colValue1.DefaultCellStyle = dataGridViewCellStyle13;
                        colValue1.HeaderText = "金額";
                        colValue1.Name = "dAmount";
                        colValue1.ReadOnly = true;
                        colValue1.Width = 200;
                        colValue1.DataPropertyName = "Debit";
                        // With strDecime 2 the format becomes "##,##0.00", so 1234.5 is shown as
                        // 1,234.50.
                        colValue1.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);

                        DataGridViewTextBoxColumn colValue2 = new DataGridViewTextBoxColumn();
                        colValue2.HeaderText = "會計科目";
                        colValue2.Name = "dItemID";
                        colValue2.ReadOnly = true;
                        colValue2.Width = 120;
                        colValue2.DataPropertyName = "ItemID";

                        DataGridViewTextBoxColumn colValue3 = new DataGridViewTextBoxColumn();
                        colValue3.HeaderText = "科目名稱";
                        colValue3.Name = "dItemIDName";
                        colValue3.ReadOnly = true;
                        colValue3.Width = 280;
                        colValue3.DataPropertyName = "ItemChineseName";

                        dataGridViewCellStyle13.WrapMode = DataGridViewTriState.True;

                        DataGridViewTextBoxColumn colValue4 = new DataGridViewTextBoxColumn();
                        // The empty last column fills the leftover width, so the data columns keep
                        // their fixed widths of 120, 280, 350 and 200.
                        colValue4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        colValue4.HeaderText = "";
                        colValue4.Name = "d";
                        colValue4.ReadOnly = true;

                        //顯示進貨明細
                        DataGridView dgvresult = new DataGridView();
                        dgvpnl.Controls.Add(dgvresult);
                        dgvresult.Dock = System.Windows.Forms.DockStyle.Fill;
                        dgvresult.BackgroundColor = System.Drawing.Color.White;
                        dgvresult.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
                        DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
                        dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                        dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(232, 246, 252);
                        dataGridViewCellStyle15.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
                        dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(228, 243, 255);
                        dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                        dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                        dgvresult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
                        DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
                        dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                        dataGridViewCellStyle16.BackColor = System.Drawing.Color.White;
                        dataGridViewCellStyle16.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.ControlText;
                        dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(213, 233, 243);
                        dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.WindowText;
                        dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                        dgvresult.DefaultCellStyle = dataGridViewCellStyle16;
                        DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
                        dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
                        dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.White;
                        dataGridViewCellStyle17.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
                        dgvresult.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
                        dgvresult.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
                        dgvresult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                        dgvresult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        // The columns appear in the order account code, account name, description,
                        // amount, and the filler column, not in the order they were created.
                        dgvresult.Columns.AddRange(new DataGridViewColumn[] { colValue2, colValue3, colValue, colValue1, colValue4 });
                        dgvresult.EnableHeadersVisualStyles = false;
                        dgvresult.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
                        dgvresult.BackgroundColor = System.Drawing.Color.White;
                        dgvresult.ForeColor = System.Drawing.SystemColors.ControlText;
                        dgvresult.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
                        dgvresult.Name = "productdgv";
                        dgvresult.RowHeadersVisible = false;
                        dgvresult.RowTemplate.Height = 24;
                        dgvresult.AutoGenerateColumns = false;
                        // The grid binds to the records list, which holds only item lines. Tax and
                        // payment lines are kept in vou and never appear here.
                        dgvresult.DataSource = records;
                        //進貨項目確認
                        DialogResult result4 = value1.ShowDialog();
                        //使用者選擇[取消]，則關閉視窗
                        if (result4 == DialogResult.Cancel)
                        {
                            // Cancel here exits the wizard without a confirmation prompt, even
                            // when items have already been entered.
                            flag = 0;
                        }
                        else if (result4 == DialogResult.OK)
                        {
                            flag += 1;

                        }
                        //按下[新增其他進貨品項]
                        else if (result4 == DialogResult.Yes)
                        {
                            // The Yes result comes from the "add other item" button. It sends the
                            // loop back to step 3 to enter one more item for the same document.
                            flag -= 1;
                        }
                        break;
                    }
                    /*其他品項設定event結束*/
                    //步驟三，確認其他設定項目
                    case 5:
                    {
                        string itemid1 = "";
                        // Step 5 enters the input tax amount, its account code and a note for the
                        // current source document. A zero tax amount is allowed after the user
                        // confirms it.
                        frmDvalue value2 = new frmDvalue();
                        value2.btnAdd.Visible = false;
                        bool checkfail1 = false;
                        // The list is parallel with colnamecText1 by index. Only three rows are
                        // built, so both lists must keep three entries in matching order.
                        List<string> colnameValue1 = new List<string>() { "Amount", "ItemID", "Note" };
                        List<string> colnamecText1 = new List<string>() { "稅額金額", "會計科目", "備註(摘要)" };
                        value2.StepNote.Text = "請您依據原始憑證（如：發票、收據等）資料填寫此次進貨的稅額，並確認所屬的會計科目。若此次進貨為免稅或零稅，請於【稅額金額】填寫0即可。【備註(摘要)】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。";
                        List<int> location1 = new List<int>();
                        value2.lblocation.Text = "稅額金額";
                        value2.btnNext.TabIndex = 2;
                        value2.btnCancel.TabIndex = 3;
                        //建立label並新增
                        for (int r = 0; r < 3; r++)
                        {
                            var lb = new Label();
                            lb.AutoSize = true;
                            lb.Name = "lb" + colnameValue1[r];
                            lb.Text = colnamecText1[r];
                            lb.Top = value2.lblocation.Top + (r * value2.lblocation.Height) + (r * 33);
                            lb.Left = value2.lblocation.Left;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = SystemColors.ControlText;
                            value2.ifRectangleChart1.Controls.Add(lb);
                        }
                        //建立訊息控項

                        var textbox2 = new TextBox();
                        textbox2.Name = "txAmount";
                        location1.Clear();
                        itemid1 = "label";
                        // The amount box sits 68 pixels right of its caption, and the code box and
                        // the note box copy its Left to form one column.
                        location1 = GetControlLocation(value2, "Amount", itemid1);
                        textbox2.Text = "0";
                        textbox2.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        textbox2.Left = location1[0] + location1[2] + 68;
                        textbox2.Top = location1[1] - 2;
                        textbox2.Size = new Size(150, 33);
                        textbox2.TabIndex = 0;
                        textbox2.TextAlign = HorizontalAlignment.Right;
                        textbox2.TextChanged += new EventHandler(value2.txAmount_TextChanged);
                        textbox2.Validating += new CancelEventHandler(value2.txItem1_Validating);
                        textbox2.KeyPress += new KeyPressEventHandler(value2.txAmount_KeyPress);

                        var textbox3 = new TextBox();
                        textbox3.Name = "txItemID";
                        location1.Clear();
                        itemid1 = "label";
                        location1 = GetControlLocation(value2, "ItemID", itemid1);
                        textbox3.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        textbox3.Left = textbox2.Left;
                        textbox3.Top = location1[1] - 2;
                        textbox3.Size = new Size(129, 33);
                        textbox3.ReadOnly = true;
                        // Tab order runs from the amount (0) to the combo box (1) to the note (3).
                        // The read-only code box gets 2.
                        textbox3.TabIndex = 2;
                        textbox3.Validating += new CancelEventHandler(value2.txItem1_Validating);
                        var textbox4 = new TextBox();
                        location1.Clear();
                        itemid1 = "label";
                        location1 = GetControlLocation(value2, "Note", itemid1);
                        textbox4.Name = "txNote";
                        textbox4.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        textbox4.Left = textbox3.Left;
                        textbox4.Top = location1[1] - 2;
                        textbox4.Multiline = true;
                        textbox4.TabIndex = 3;
                        textbox4.Size = new Size(551, 79);
                        //建立combobox
                        var cbo = new ComboBox();
                        // As in step 3, the combo box shares its position with the read-only
                        // account code box.
                        cbo.Name = "cboItemID";
                        location1.Clear();
                        itemid1 = "label";
                        location1 = GetControlLocation(value2, "ItemID", itemid1);
                        cbo.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        cbo.FormattingEnabled = true;
                        cbo.Left = textbox2.Left;
                        cbo.Top = location1[1] - 2;
                        cbo.Size = new Size(150, 32);
                        cbo.TabIndex = 1;
                        cbo.Click += new EventHandler(value2.cboItem_Click);
                        //建立備註label
                        var lbitemname = new Label();
                        lbitemname.AutoSize = false;
                        lbitemname.Name = "lbItemName";
                        lbitemname.Text = "進項稅額";
                        lbitemname.Top = cbo.Top + 4;
                        lbitemname.Left = cbo.Left + cbo.Width + 6;
                        lbitemname.BackColor = Color.Transparent;
                        lbitemname.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbitemname.ForeColor = SystemColors.ControlText;
                        lbitemname.Size = new Size(188, 24);

                        var lbsmallitemname = new Label();
                        lbsmallitemname.AutoSize = true;
                        lbsmallitemname.Name = "lbsmallItemName";
                        lbsmallitemname.Text = "進項稅額";
                        lbsmallitemname.Top = cbo.Top + 4;
                        lbsmallitemname.Left = cbo.Left + cbo.Width + 6;
                        lbsmallitemname.BackColor = Color.Transparent;
                        lbsmallitemname.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbsmallitemname.ForeColor = SystemColors.ControlText;

                        var lbdollar = new Label();
                        lbdollar.AutoSize = true;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        lbdollar.Top = textbox2.Top + 4;
                        lbdollar.Left = textbox2.Left + textbox2.Width + 4;
                        lbdollar.BackColor = Color.Transparent;
                        lbdollar.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = SystemColors.ControlText;

                        var lbNote = new Label();
                        lbNote.AutoSize = true;
                        lbNote.Name = "lbnote";
                        // This caption states a 50-character limit, but the multiline note box in
                        // this step has no MaxLength set here.
                        lbNote.Text = "※ 此為會計科目的摘要說明，字數限50字。";
                        lbNote.Top = textbox4.Top + textbox4.Height + 10;
                        lbNote.Left = textbox4.Left;
                        lbNote.BackColor = Color.Transparent;
                        lbNote.Font = new Font("微軟正黑體", (float)12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbNote.ForeColor = Color.FromArgb(13,157,218);
                        //將上述陳列項目加入控件
                        value2.ifRectangleChart1.Controls.Add(textbox3);
                        value2.ifRectangleChart1.Controls.Add(textbox2);
                        value2.ifRectangleChart1.Controls.Add(cbo);
                        value2.ifRectangleChart1.Controls.Add(lbitemname);
                        value2.ifRectangleChart1.Controls.Add(lbdollar);
                        value2.ifRectangleChart1.Controls.Add(lbsmallitemname);
                        value2.ifRectangleChart1.Controls.Add(textbox4);
                        value2.ifRectangleChart1.Controls.Add(lbNote);

                        //依會計準則帶入預設科目
                        switch (AccStandard)
                        {
                            // Default input tax account code for each standard. Any other
                            // AccStandard value leaves the box empty.
                            case "GAAP":
                                textbox3.Text = "1281";
                                break;
                            case "EAS":
                                textbox3.Text = "1268";
                                break;
                            case "IFRS":
                                textbox3.Text = "111105";
                                break;
                        }

                        //跳轉顯示
                        DialogResult result2 = value2.ShowDialog();
                        //使用者選擇[取消]，則關閉視窗
                        if (result2 == DialogResult.Cancel)
                        {
                            // Cancel exits the wizard here without any confirmation prompt.
                            flag = 0;
                        }
                        //使用者選擇[下一步]
                        else if (result2 == DialogResult.OK)
                        {
                            string SerialNumber = "";
                            string recordnote = "";
                            decimal capital = 0;
                            // capital starts from the form's taxAmount property. Since the code
                            // box is visited before the amount box, this starting value decides
                            // whether the account code is checked at all.
                            capital = value2.taxAmount;
                            Record record = new Record();

                            // Order of the visits: the code box (checked only when taxAmount is
                            // above 0), then the amount box, then the note box. Any break skips
                            // the boxes that follow it.
                            foreach (Control con in value2.ifRectangleChart1.Controls)
                            {
                                if (con.Name == "txAmount")
                                {
                                    if (string.IsNullOrEmpty(con.Text))
                                    {
                                        //判斷是否輸入金額
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkfail1 = false;
                                        break;
                                    }
                                    else if (Convert.ToDecimal(con.Text) == 0)
                                    {
                                        if (IFMessage.Show("只有零稅或免稅，金額才可填0，請確認是否要繼續?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Information) == IFMessageBoxDialogResult.Yes)
                                        {
                                            checkfail1 = true;
                                            break;
                                        }
                                        else
                                        {
                                            checkfail1 = false;
                                            break;
                                        }

                                    }
                                    else if (Convert.ToDecimal(con.Text) > 0)
                                    {
                                        // A positive amount is rounded to strDecime places and
                                        // replaces the starting taxAmount. For example, with
                                        // strDecime 2 an entry of 75 is stored as 75.00.
                                        capital = objUti.RoundValue(Convert.ToDecimal(con.Text), strDecime);
                                        checkfail1 = true;

                                    }
                                    else
                                    {
                                        IFMessage.Show("金額不可為負!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkfail1 = false;
                                        break;
                                    }
                                }
                                // The account code is validated only when capital is already above
                                // zero. When the tax is zero, SerialNumber stays empty, and no tax
                                // line is created.
                                if (con.Name == "txItemID" && capital > 0)
                                {
                                    if (!string.IsNullOrEmpty(con.Text))
                                    {
                                        //CheckExistItem跳錯後會回傳false
                                        if (!CheckExistItem(con.Text, out SerialNumber))
                                        {
                                            con.Text = SerialNumber;
                                            con.Focus();
                                            checkfail1 = false;
                                            break;
                                        }
                                        else
                                        {
                                            con.Text = SerialNumber;
                                            checkfail1 = true;
                                        }
                                    }
                                    else
                                    {
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkfail1 = false;
                                        break;
                                    }
                                }
                                if (con.Name == "txNote")
                                {
                                    // The note is taken as typed, without trimming, unlike the
                                    // item description in step 3.
                                    recordnote = con.Text;
                                }
                            }
                            // Once checks pass, the step always advances. A tax line is added only
                            // when there is both an account code and a positive amount. Zero tax
                            // therefore moves on to payment without adding a line.
                            if (capital >= 0 && checkfail1 == true)
                            {
                                if (!string.IsNullOrEmpty(SerialNumber) && capital > 0)
                                {
                                    record.Add(SerialNumber, depno);
                                    record.Debit = capital;
                                    record.Note = recordnote;

                                    if (startprocess == true)
                                    {
                                        // Adds the tax to the running total. For example, items of
                                        // 1,500 plus tax of 75 bring it to 1,575, which the
                                        // payment step then displays.
                                        debittotalvalue = debittotalvalue + capital;
                                    }
                                    else
                                    {
                                        // When the loop reaches this step again from the payment
                                        // step's Yes result, startprocess is already false. The
                                        // total is then set to 0 instead of being increased.
                                        debittotalvalue = 0;
                                    }
                                    vou.AddRecord(record);
                                }
                                // Failing any check leaves flag at 5, so the tax form is rebuilt
                                // empty.
                                flag += 1;
                            }
                        }
                        break;
                    }
                    //步驟四，傳票支付選項
                    case 6:
                    {
                        string itemid2 = "";
                        // Step 6 collects how the purchase was paid across six fixed methods. Each
                        // method has an amount box, an account code (a read-only box plus a combo
                        // box), a name label and a note box. The payment form builds the credit
                        // records itself.
                        frmCvalue Cvalue = new frmCvalue();
                        // The six English suffixes name every control in a row, such as
                        // "txAmountCash", "txitemCash" and "cboCash". The default account switch
                        // below finds the rows by these exact names, so a suffix cannot change on
                        // one side only.
                        List<string> colname = new List<string>() { "Cash", "Transfer", "Notrecivable", "Cheque", "Prepayment", "Other" };
                        List<string> colnamecc = new List<string>() { "現        金", "轉        帳", "月結/未付款", "支        票", "預付帳款", "其        他" };
                        // Next starts disabled. The step text tells the user to run the trial
                        // balance check on the payment form before continuing.
                        Cvalue.btnNext.Enabled = false;
                        Cvalue.DCtype = 1;
                        Cvalue.lbPoint.Text = "現        金";
                        Cvalue.Depno = depno;
                        Cvalue.StepNote.Text = "請填寫此次支付貨款的方式及金額，若有多個支付方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
                        List<int> locationC = new List<int>();
                        //建立傳票控項
                        Cvalue.btnNext.TabIndex = 18;
                        Cvalue.btnCancel.TabIndex = 19;
                        //產生支付方式項目

                        for (int r2 = 0; r2 < 6; r2++)
                        {
                            var lb = new Label();
                            lb.AutoSize = false;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = SystemColors.ControlText;
                            lb.Left = Cvalue.lbPoint.Left;
                            // Six payment rows stacked under lbPoint, each separated by its
                            // label's height plus 21 pixels.
                            lb.Top = Cvalue.lbPoint.Top + (r2 * Cvalue.lbPoint.Height) + (r2 * 21);
                            lb.Name = "lbpayname" + colname[r2];
                            lb.Text = colnamecc[r2];
                            lb.Size = new Size(110, 27);
                            Cvalue.ifRectangleChart1.Controls.Add(lb);
                        }
                        //加入欄位金額TEXTBOX
                        for (int r2 = 0; r2 < 6; r2++)
                        {
                            var txt = new TextBox();
                            locationC.Clear();
                            itemid2 = "label";
                            // Each row is laid out as a chain. Every control is positioned from
                            // the one before it, looked up by name: the caption, then the amount
                            // box, the unit label, the code box or combo box, the name labels, the
                            // "摘要" caption and the note box. The loops must run in this order.
                            locationC = GetControlLocation(Cvalue, "lbpayname" + colname[r2], itemid2);
                            txt.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            txt.Left = locationC[0] + locationC[2];
                            txt.Top = locationC[1] - 3;
                            txt.Name = "txAmount" + colname[r2];
                            txt.Size = new Size(130, 32);
                            txt.Text = "0";
                            txt.TabIndex = r2;
                            txt.TextAlign = HorizontalAlignment.Right;
                            txt.TextChanged += new EventHandler(Cvalue.txCash_TextChanged);
                            txt.Validating += new CancelEventHandler(Cvalue.txCash_Validating);
                            txt.KeyPress += new KeyPressEventHandler(Cvalue.txAmount_KeyPress);
                            Cvalue.ifRectangleChart1.Controls.Add(txt);
                        }
                        //產生金額單位

                        for (int r2 = 0; r2 < 6; r2++)
                        {
                            var lb = new Label();
                            lb.AutoSize = true;
                            locationC.Clear();
                            itemid2 = "textbox";
                            locationC = GetControlLocation(Cvalue, "txAmount" + colname[r2], itemid2);
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = SystemColors.ControlText;
                            lb.Left = locationC[0] + locationC[2] + 4;
                            lb.Top = locationC[1] + 3;
                            lb.Name = "lb" + colname[r2];
                            lb.Text = "元";
                            Cvalue.ifRectangleChart1.Controls.Add(lb);
                        }

                        //產生科目框

                        for (int r2 = 0; r2 < 6; r2++)
                        {
                            var txt = new TextBox();
                            locationC.Clear();
                            itemid2 = "label";
                            // The read-only code box and the combo box in each row get the same
                            // left and top from the unit label, so they overlap.
                            locationC = GetControlLocation(Cvalue, "lb" + colname[r2], itemid2);
                            txt.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            txt.Left = locationC[0] + locationC[2] + 5;
                            txt.Top = locationC[1] - 3;
                            txt.Name = "txitem" + colname[r2];
                            txt.Size = new Size(95, 32);
                            txt.ReadOnly = true;
                            txt.Validating += new CancelEventHandler(Cvalue.txitem_Validating);
                            Cvalue.ifRectangleChart1.Controls.Add(txt);
                        }

                        //產生combobox
                        for (int r2 = 0; r2 < 6; r2++)
                        {
                            var cbo = new ComboBox();
                            locationC.Clear();
                            itemid2 = "label";
                            locationC = GetControlLocation(Cvalue, "lb" + colname[r2], itemid2);
                            cbo.Font = new Font("微軟正黑體", (float)12.55, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            cbo.ForeColor = SystemColors.ControlText;
                            cbo.FormattingEnabled = true;
                            cbo.Left = locationC[0] + locationC[2] + 5;
                            cbo.Top = locationC[1] - 3;
                            cbo.Name = "cbo" + colname[r2];
                            cbo.TabIndex = 6 + r2;
                            cbo.Size = new Size(113, 32);
                            cbo.Click += new EventHandler(Cvalue.cboItem_Click);
                            Cvalue.ifRectangleChart1.Controls.Add(cbo);
                        }

                        //產生科目名稱
                        for (int r2 = 0; r2 < 6; r2++)
                        {
                            var lb = new Label();
                            locationC.Clear();
                            itemid2 = "combobox";
                            // lbname and lbsmallname for a row are both placed right of the row's
                            // combo box, at the same spot. The default switch below fills only
                            // lbname.
                            locationC = GetControlLocation(Cvalue, "cbo" + colname[r2], itemid2);
                            lb.AutoSize = true;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = SystemColors.ControlText;
                            lb.Left = locationC[0] + locationC[2] + 5;
                            lb.Top = locationC[1] + 3;
                            lb.Name = "lbname" + colname[r2];
                            lb.Size = new Size(103, 32);
                            Cvalue.ifRectangleChart1.Controls.Add(lb);
                        }

                        //他動作產生的科目名稱
                        for (int r2 = 0; r2 < 6; r2++)
                        {
                            var lb = new Label();
                            locationC.Clear();
                            itemid2 = "combobox";
                            locationC = GetControlLocation(Cvalue, "cbo" + colname[r2], itemid2);
                            lb.AutoSize = true;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = SystemColors.ControlText;
                            lb.Left = locationC[0] + locationC[2] + 5;
                            lb.Top = locationC[1] + 3;
                            lb.Name = "lbsmallname" + colname[r2];
                            lb.Size = new Size(188, 32);
                            Cvalue.ifRectangleChart1.Controls.Add(lb);
                        }

                        //產生摘要說明


                        for (int r2 = 0; r2 < 6; r2++)
                        {
                            var lb = new Label();
                            lb.AutoSize = true;
                            locationC.Clear();
                            itemid2 = "label";
                            locationC = GetControlLocation(Cvalue, "lbname" + colname[r2], itemid2);
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = SystemColors.ControlText;
                            // The "摘要" caption is placed 110 pixels past the right edge of the
                            // row's name label. The name label's width depends on the account name
                            // text filled in later, but this placement is computed before that
                            // text is set.
                            lb.Left = locationC[0] + locationC[2] + 110;
                            lb.Top = locationC[1];
                            lb.Name = "lbnote" + colname[r2];
                            lb.Text = "摘要";
                            Cvalue.ifRectangleChart1.Controls.Add(lb);
                        }

                        //加入備註欄位
                        for (int r2 = 0; r2 < 6; r2++)
                        {
                            var txt = new TextBox();
                            locationC.Clear();
                            itemid2 = "label";
                            locationC = GetControlLocation(Cvalue, "lbnote" + colname[r2], itemid2);
                            txt.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            txt.Left = locationC[0] + locationC[2] + 6;
                            txt.Top = locationC[1] - 3;
                            txt.Name = "txnote" + colname[r2];
                            txt.TabIndex = 12 + r2;
                            // The note width is worked out from the form width, minus the box's
                            // left edge, minus the box's width before this Size is applied, minus
                            // 10.
                            txt.Size = new Size(Cvalue.Width - txt.Left - txt.Width - 10, 32);
                            // Payment notes are capped at 50 characters, which matches the limit
                            // stated in the tax step.
                            txt.MaxLength = 50;
                            Cvalue.ifRectangleChart1.Controls.Add(txt);
                        }
                        //于Buttonpanel呈現總金額
                        var lbDtotal = new Label();
                        lbDtotal.AutoSize = true;
                        lbDtotal.BackColor = Color.Transparent;
                        lbDtotal.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbDtotal.ForeColor = Color.Blue;
                        lbDtotal.Left = Cvalue.lbPoint.Left + 20;
                        lbDtotal.Top = 20;
                        lbDtotal.Name = "lbDtotal";
                        // The blue label shows the purchase total carried from steps 3 and 5. With
                        // strDecime 2 and a total of 1575, it reads "進貨金額：1,575.00".
                        lbDtotal.Text = "進貨金額：" + debittotalvalue.ToString("##,##0." + new string('0', strDecime));
                        Cvalue.Buttonpanel.Controls.Add(lbDtotal);
                        // The total and the paid-amount caption are passed to the payment form,
                        // which compares them with the amounts the user enters.
                        Cvalue.Amount = debittotalvalue;

                        var lbCtotal = new Label();
                        lbCtotal.AutoSize = true;
                        lbCtotal.BackColor = Color.Transparent;
                        //修改字體顏色
                        lbCtotal.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbCtotal.ForeColor = System.Drawing.Color.Red;
                        lbCtotal.Top = lbDtotal.Top;
                        lbCtotal.Left = lbDtotal.Left + lbDtotal.Width + 30;
                        lbCtotal.Name = "lbCtotal";
                        lbCtotal.Text = "已支付金額：0";
                        Cvalue.Amountname = "已支付金額";
                        Cvalue.Buttonpanel.Controls.Add(lbCtotal);
                        //依會計準則帶入預設科目及科目名稱
                        switch (AccStandard)
                        {
                            // Fills the default account code and account name for five of the six
                            // payment rows according to the accounting standard. The "Other" row
                            // is left blank. Any other standard value leaves all rows blank.
                            case "GAAP":
                                foreach (Control x in Cvalue.ifRectangleChart1.Controls)
                                {
                                    switch (x.Name)
                                    {
                                        case "txitemCash":
                                            x.Text = "1111";
                                            break;
                                        case "txitemTransfer":
                                            x.Text = "1113";
                                            break;
                                        case "txitemNotrecivable":
                                            x.Text = "2141";
                                            break;
                                        case "txitemCheque":
                                            x.Text = "2131";
                                            break;
                                        case "txitemPrepayment":
                                            x.Text = "1261";
                                            break;
                                        case "txitemOther":
                                            x.Text = "";
                                            break;

                                        case "lbnameCash":
                                            // Account names come from dtAccitem by an exact ItemID
                                            // match. If the chart has no row for that code,
                                            // indexing [0] throws.
                                            x.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            x.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameNotrecivable":
                                            x.Text = dtAccitem.Select("ItemID='2141'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameCheque":
                                            x.Text = dtAccitem.Select("ItemID='2131'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnamePrepayment":
                                            x.Text = dtAccitem.Select("ItemID='1261'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            x.Text = "";
                                            break;
                                    }
                                }
                                break;
                            case "EAS":
                                foreach (Control x in Cvalue.ifRectangleChart1.Controls)
                                {
                                    switch (x.Name)
                                    {
                                        case "txitemCash":
                                            x.Text = "1111";
                                            break;
                                        case "txitemTransfer":
                                            x.Text = "1113";
                                            break;
                                        case "txitemNotrecivable":
                                            x.Text = "2171";
                                            break;
                                        case "txitemCheque":
                                            x.Text = "2161";
                                            break;
                                        case "txitemPrepayment":
                                            x.Text = "1266";
                                            break;
                                        case "txitemOther":
                                            x.Text = "";
                                            break;

                                        case "lbnameCash":
                                            x.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            x.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameNotrecivable":
                                            x.Text = dtAccitem.Select("ItemID='2171'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameCheque":
                                            x.Text = dtAccitem.Select("ItemID='2161'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnamePrepayment":
                                            x.Text = dtAccitem.Select("ItemID='1266'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            x.Text = "";
                                            break;
                                    }
                                }
                                break;
                            case "IFRS":
                                foreach (Control x in Cvalue.ifRectangleChart1.Controls)
                                {
                                    switch (x.Name)
                                    {
                                        case "txitemCash":
                                            x.Text = "110101";
                                            break;
                                        case "txitemTransfer":
                                            x.Text = "110102";
                                            break;
                                        case "txitemNotrecivable":
                                            x.Text = "210502";
                                            break;
                                        case "txitemCheque":
                                            x.Text = "210501";
                                            break;
                                        case "txitemPrepayment":
                                            x.Text = "111101";
                                            break;
                                        case "txitemOther":
                                            x.Text = "";
                                            break;

                                        case "lbnameCash":
                                            x.Text = dtAccitem.Select("ItemID='110101'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            x.Text = dtAccitem.Select("ItemID='110102'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameNotrecivable":
                                            x.Text = dtAccitem.Select("ItemID='210502'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameCheque":
                                            x.Text = dtAccitem.Select("ItemID='210501'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnamePrepayment":
                                            x.Text = dtAccitem.Select("ItemID='111101'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            x.Text = "";
                                            break;
                                    }
                                }
                                break;
                        }

                        //跳轉顯示
                        DialogResult result5 = Cvalue.ShowDialog();
                        // These run after the dialog closes, whatever its result. The next
                        // document or the next pass starts with a total of 0, and startprocess is
                        // false until step 3 is entered again.
                        startprocess = false;
                        debittotalvalue = 0;
                        if (result5 == DialogResult.Cancel)
                        {
                            flag = 0;
                        }
                        //使用者選擇[下一步]
                        else if (result5 == DialogResult.OK)
                        {
                            // The payment form's recordlist holds the payment lines. They are
                            // appended to the voucher in list order after the item and tax lines.
                            listcount = Cvalue.recordlist.Count;
                            for (int r4 = 0; r4 <= listcount - 1; r4++)
                            {
                                vou.AddRecord(Cvalue.recordlist[r4]);
                            }

                            flag += 1;
                        }
                        else if (result5 == DialogResult.Yes)
                        {
                            // Yes goes back to the tax step. Because startprocess is now false, a
                            // tax entered there sets the running total to 0 instead of adding to
                            // it.
                            flag -= 1;
                        }
                        break;
                    }

                    /*以下為存入資料庫內容*/
                    case 7:
                    {
                        //截取檢視畫面
                        frmview view = new frmview();
                        // Step 7 shows the whole voucher for review. It can save the voucher, go
                        // back to step 3 to add another source document to the same voucher, or
                        // cancel.
                        view.btnAdd.Text = "新增其他進貨單據(原始憑證)";
                        view.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他進貨單據(原始憑證)】。";
                        view.dgvVoucherView.AutoGenerateColumns = false;
                        view.dgvVoucherView.Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        view.dgvVoucherView.Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        // The grid is given a snapshot list of vou.Records, so it shows the lines
                        // as they were when this step was built.
                        view.dgvVoucherView.DataSource = vou.Records.ToList();
                        foreach (Control x in view.ifRectangleChart1.Controls)
                        {
                            foreach (Control y in view.groupBox1.Controls)
                            {
                                // Only child controls of groupBox1 whose names start with "lb" (in
                                // any case) are filled. The rest of the name selects which voucher
                                // field is shown.
                                if (y.Name.Substring(0, 2).ToUpper() == "LB")
                                {
                                    switch (y.Name.Substring(2))
                                    {
                                        //單據日期
                                        case "Date":
                                            y.Text = vou.Date.ToString("yyyy-MM-dd");
                                            break;
                                        //摘要說明
                                        case "Note":
                                            y.Text = vou.Note;
                                            break;
                                        //幣別
                                        case "Curr":
                                            y.Text = vou.currName;
                                            break;
                                        //匯率
                                        case "Rate":
                                            y.Text = vou.currRate.ToString();
                                            break;
                                        //操作時間
                                        case "Systime":
                                            y.Text = DateTime.Now.ToString();
                                            break;
                                        //操作者
                                        case "SysUser":
                                            // Shows the operator as the user name followed by the
                                            // user number in parentheses.
                                            y.Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")";
                                            break;
                                        case "Voucount":
                                            y.Text = VouCount.ToString();
                                            break;
                                        //借方金額
                                        case "DAmount":
                                            y.Text = vou.Debit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        //貸方金額
                                        case "CAmount":
                                            y.Text = vou.Credit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        default:
                                            break;
                                    }

                                }


                            }
                        }

                        // Cancel drops everything without saving. OK saves. Yes adds another
                        // source document. Any other result shows this step again.
                        DialogResult result = view.ShowDialog();
                        if (result == DialogResult.Cancel)
                        {
                            flag = 0;
                        }
                        else if (result == DialogResult.OK)
                        {
                            //開始存入資料
                            string finovoucher = "";
                            try
                            {
                                // The dataset passed to RunAddData holds two tables named
                                // "VOU100Master" and "VOU100Detail". Both are cloned from
                                // dsVOUTemplate, so they have the template's columns and no rows.
                                DataSet xyz = new DataSet();
                                DataTable AccVoucherM = new DataTable();
                                //傳票主檔
                                AccVoucherM = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                AccVoucherM.TableName = "VOU100Master";
                                xyz.Tables.Add(AccVoucherM);
                                string vouDate = vou.Date.ToString("yyyy/MM/dd");

                                #region   取得傳票編號
                                try
                                {
                                    // The voucher number is requested for the voucher date in
                                    // yyyy/MM/dd form. An empty result is turned into an
                                    // exception, and the catch below rethrows it with a prefixed
                                    // message.
                                    finovoucher = objVOU100.AddID(vouDate);
                                    if (string.IsNullOrEmpty(finovoucher))
                                    {
                                        throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The rethrown exception is handled by the outer catch, which
                                    // shows the message. flag stays 7, so the review screen
                                    // appears again.
                                    throw new Exception("傳票編號發生錯誤" + ex.Message);
                                }
                                #endregion
                                //準備主檔資料
                                DataRow drM = AccVoucherM.NewRow();
                                // A single master row carries the voucher number, the date, the
                                // note, the total debit, the currency and the rate. VoucherType,
                                // Status and Source are fixed values.
                                drM["VoucherID"] = finovoucher;
                                drM["VoucherType"] = "3";
                                drM["VouCount"] = 0;
                                drM["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                // The system date is read back from the text of the review
                                // screen's lbSystime label with Convert.ToDateTime, which uses the
                                // current culture.
                                drM["SysDate"] = Convert.ToDateTime(view.lbSystime.Text);
                                drM["Status"] = "1";
                                drM["VoucherDate"] = vou.Date;
                                drM["Notes"] = vou.Note;
                                drM["Amount"] = vou.Debit;
                                drM["CurrName"] = vou.currName;
                                drM["ExcRate"] = vou.currRate;
                                drM["Source"] = "產生自智能傳票精靈";
                                // This second assignment replaces the 0 written above, so the
                                // stored count is the number of source documents gathered.
                                drM["VouCount"] = VouCount;
                                AccVoucherM.Rows.Add(drM);

                                //傳票明細
                                DataTable AccVouDetail = new DataTable();
                                AccVouDetail = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                AccVouDetail.TableName = "VOU100Detail";
                                //seq
                                int r3 = 1;
                                //將紀錄到的傳票資料塞回傳票中
                                for (int r4 = 0; r4 < vou.Records.Count; r4++)
                                {
                                    DataRow drD = AccVouDetail.NewRow();
                                    drD["VoucherID"] = finovoucher;
                                    // SEQ numbers the detail rows from 1, in the order of
                                    // vou.Records: items, tax and payment for the first document,
                                    // then the same again for each added document.
                                    drD["SEQ"] = r3;
                                    drD["ItemID"] = vou.Records[r4].ItemID;
                                    drD["DepNo"] = vou.Records[r4].DepNo;
                                    // The base-currency amounts are the entered amounts times the
                                    // master row's rate, and the Curr columns keep the entered
                                    // amounts. For example, a debit of 1,000 at rate 30 stores
                                    // DAmount 30000 and CurrDAmount 1000.
                                    drD["DAmount"] = vou.Records[r4].Debit * Convert.ToDecimal(drM["ExcRate"]);
                                    drD["CAmount"] = vou.Records[r4].Credit * Convert.ToDecimal(drM["ExcRate"]);
                                    drD["CurrDAmount"] = vou.Records[r4].Debit;
                                    drD["CurrCAmount"] = vou.Records[r4].Credit;
                                    drD["Notes"] = vou.Records[r4].Note;
                                    AccVouDetail.Rows.Add(drD);
                                    r3 += 1;
                                }
                                xyz.Tables.Add(AccVouDetail);
                                // When RunAddData returns false, only an error message is shown.
                                // flag stays 7, and the review step repeats with the same voucher.
                                if (objVOU100.RunAddData(xyz))
                                {
                                    //傳票資料產生成功
                                    //使用者選擇是的話，開啟傳票
                                    if (IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine + "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.None) == IFMessageBoxDialogResult.Yes)
                                    {
                                        //跳轉VOU100維護畫面
                                        flag = 0;
                                        // Before opening the VOU100 maintenance form, the shared
                                        // VOU100 object's filter is set to start at the new
                                        // voucher number, with an empty end number and a very wide
                                        // date range.
                                        objVOU100.BegID = finovoucher;
                                        objVOU100.EndID = "";
                                        objVOU100.BegDate = "1911/01/01";
                                        objVOU100.EndDate = "9990/12/31";
                                        objVOU100.Type = "0";
                                        ToOpenForm("VOU100");

                                    }
                                    else
                                    {
                                        flag = 0;
                                    }

                                }
                                else
                                {
                                    //傳票產生失敗
                                    IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception from building or saving clears finovoucher and is
                                // reported in a message box. flag stays 7, so the review screen is
                                // shown again.
                                finovoucher = "";
                                IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                            }

                        }
                        //新增其他傳票
                        else if (result == DialogResult.Yes)
                        {
                            // Returns to the item step for a new source document and skips step 2,
                            // so the date, department, currency and existing voucher lines are all
                            // kept.
                            flag = 3;
                            //新增單據的單據算數要+1
                            VouCount = VouCount + 1;
                            // The summary list is emptied so that step 4 shows only the new
                            // document's items, while vou.Records keeps every earlier line for
                            // saving.
                            records.Clear();
                        }
                        break;
                    }

                }
            }

        }
        //end Function

    }
}
