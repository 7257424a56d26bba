/*
 * Runs a modal, multi-step wizard that builds one accounting voucher for notes payable and saves
 * it as a master row plus detail rows. The integer flow is a step counter inside a while/switch
 * loop: step 2 collects date, note and department, step 3 collects one debit line, step 4 lists
 * the debit lines entered so far, step 5 collects the payment side, and step 6 shows the whole
 * voucher and saves it. Each step shows a new dialog and then moves flow forward, moves it back,
 * or sets it to 0, which leaves the loop. The Voucher object obj carries the header and all
 * records across steps, while listRecord, sumamount and the class fields VouCount, startprocess
 * and depno pass data between particular steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IFMessageBox = com.jalroNex.IFComponents.IFMessageBox;

namespace ACCVOU
{
    public partial class frmVOU000 : ACCBase.FormBase
    {
        /// <summary>
        /// 應付票據精靈
        /// </summary>
        private void notespayable()
        {
            // Step counter for the loop below: 1 is the intro, 2 to 6 are the wizard steps, and 0
            // ends the loop because it only runs while flow is above 1. No step sets it back to 1;
            // the backward moves go from 4 to 3, from 5 to 4 and from 6 to 3.
            int flow = 1;
            // VouCount is a class field written into the saved master row. Step 2 sets it to 1,
            // and each extra source document started from step 6 raises it by one, so a voucher
            // built from two documents is saved with 2.
            VouCount = 0;
            // Running total of the debit amounts confirmed in step 3 while startprocess is true.
            // Step 5 shows it and hands it to the payment dialog, then resets it to 0. Example:
            // two passes of step 3 with 1,000 and 250 show 1,250 on step 5.
            decimal sumamount = 0;
            // Number of decimal places from the SysDecime parameter. It is passed to RoundValue in
            // step 3 and builds the display formats: "##,##0." + new string('0', strDecime)
            // becomes "##,##0.00" for 2, so 1234.5 shows as 1,234.50. Convert.ToInt32 throws if
            // the parameter text is not an integer.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
            // obj collects the voucher header and the records from every pass: debit lines from
            // step 3 and the records returned by step 5. Step 6 reads its Records, Debit and
            // Credit to display and save the voucher.
            Voucherelf.Voucher obj = new Voucherelf.Voucher();
            Voucherelf.frmIntro objfrmIntro = new Voucherelf.frmIntro();
            // listRecord holds only the debit lines shown in the step 4 grid. It is cleared when
            // another source document is started from step 6, while obj keeps the earlier records
            // so they are all saved together.
            List<Voucherelf.Record> listRecord = new List<Voucherelf.Record>();
            //流程說明
            objfrmIntro.StepNote.Text = "您此次要登錄的為【應付票據】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            objfrmIntro.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine
                                      + "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine
                                      + "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            objfrmIntro.lbnoticesign.Text = "注意事項：";
            objfrmIntro.lbprocesssign.Text = "流程說明：";
            objfrmIntro.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine
                                       + "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine
                                       + "3、填寫應付票據的明細、金額、所屬的會計科目。" + Environment.NewLine
                                       + "4、填寫提款方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine
                                       + "5、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            objfrmIntro.btnStart.BackColor = System.Drawing.Color.FromArgb(13, 158, 213);
            objfrmIntro.btnStart.ForeColor = System.Drawing.Color.White;
            objfrmIntro.btnCancel.BackColor = System.Drawing.Color.White;
            objfrmIntro.btnCancel.ForeColor = System.Drawing.Color.FromArgb(13, 158, 213);
            //取消則結束
            if (objfrmIntro.ShowDialog() == DialogResult.Cancel)
            {
                // Cancelling the intro leaves before any voucher data is collected; only VouCount
                // and strDecime have been set by then.
                return;
            }

            // Moves to step 2, the first step handled inside the loop.
            flow++;

            //基本資訊填寫流程
            while (flow > 1)
            {
                // A dialog result that a case does not test leaves flow unchanged, so the same
                // step builds and shows a fresh dialog on the next iteration. Invalid input in
                // step 3 and a failed save in step 6 bring the user back to the same screen the
                // same way.
                switch (flow)
                {
                    //基本資訊    
                    case 2:
                        {
                            // Step 2, basic data: Cancel ends the wizard without saving anything;
                            // OK copies the date, note, currency and department and advances to
                            // step 3.
                            Voucherelf.frmBasic objfrmBasic = new Voucherelf.frmBasic();
                            // Only the move out of the intro sets flow to 2, so this step runs
                            // once per wizard and the first source document counts as 1.
                            VouCount = 1;
                            objfrmBasic.StepNote.Text = "首先，請您依據此次登錄的原始憑證資料（如：發票、收據等），選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                            objfrmBasic.btnNext.BackColor = System.Drawing.Color.FromArgb(13, 158, 213);
                            objfrmBasic.btnNext.ForeColor = System.Drawing.Color.White;
                            objfrmBasic.btnCancel.BackColor = System.Drawing.Color.White;
                            objfrmBasic.btnCancel.ForeColor = System.Drawing.Color.FromArgb(13, 158, 213);
                            DialogResult result = objfrmBasic.ShowDialog();
                            if (result == DialogResult.Cancel)
                            {
                                flow = 0;
                            }
                            else if (result == DialogResult.OK)
                            {
                                //幣別及匯率取系統設定
                                DataSet dataSetCurr = new ACCDAL.BAS.BAS180().CreateDataSet();
                                //其餘欄位
                                obj.Note = objfrmBasic.note;
                                obj.Date = objfrmBasic.date;
                                // The currency name comes from the VouCurrency parameter, and its
                                // rate comes from the Currency table row whose CurrEnglishName
                                // equals that parameter; the loop stops at the first match. If no
                                // row matches, currRate keeps whatever value obj already had.
                                obj.currName = objUti.GetParValue("VouCurrency");
                                foreach (DataRow dr in dataSetCurr.Tables["Currency"].Rows)
                                {
                                    if (dr["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                    {
                                        obj.currRate = Convert.ToDecimal(dr["ExcRate"]);
                                        break;
                                    }
                                }
                                // depno is a class field. Step 3 stores it in each debit record
                                // and step 5 passes it to the payment dialog, so every line
                                // entered in this run gets the department chosen here.
                                depno = objfrmBasic.depno;
                                flow++;
                            }
                        }
                        break;
                    //應付票據
                    case 3:
                        {
                            // itemID is reused. It is first the control-kind argument "label" for
                            // GetControlLocation, and then the out value of CheckExistItem that
                            // carries the checked account code into the record. The final check
                            // depends on the second use, so the layout calls must run before the
                            // OK handling.
                            string itemID = "";
                            Voucherelf.frmDvalue addFields = new Voucherelf.frmDvalue();
                            // Only one detail line is entered per pass; further lines are entered
                            // by coming back to this step from step 4.
                            addFields.btnAdd.Visible = false;//只需填寫一行
                            // Marks that amounts confirmed in this step count toward sumamount.
                            // Step 5 clears the flag after its dialog closes.
                            startprocess = true;
                            //************************************************新增科目與提出金額***********************************************************
                            bool IsInputSucessed = false;
                            // Parallel lists: index i gives the label name "lb" + lbname[i] and
                            // its caption lbtext[i]. The input boxes later find their row through
                            // these label names.
                            List<string> lbname = new List<string>() { "Name", "Amount", "ItemID" };
                            List<string> lbtext = new List<string>() { "票據明細", "票據金額", "會計科目" };
                            addFields.StepNote.Text = "接下來，請您依據此次應付票據的明細填寫以下資料。【票據明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫單號或其他需註記事項等。【票據金額】請輸入明細的金額。";
                            List<int> list = new List<int>();
                            addFields.lblocation.Text = "應付票據明細";
                            //設定控件tab順序
                            addFields.btnNext.TabIndex = 3;
                            addFields.btnCancel.TabIndex = 4;
                            addFields.btnAdd.TabIndex = 5;
                            //1.添加“標簽”
                            for (int i = 0; i < 3; i++)
                            {
                                Label ly = new Label();
                                ly.AutoSize = true;
                                ly.Name = "lb" + lbname[i];
                                ly.Text = lbtext[i];
                                // Labels stack downwards from lblocation, each one label height
                                // plus 33 pixels below the previous one. With Top 100 and Height
                                // 24, the rows sit at 100, 157 and 214.
                                ly.Top = addFields.lblocation.Top + i * addFields.lblocation.Height + i * 33;
                                ly.Left = addFields.lblocation.Left;
                                ly.BackColor = Color.Transparent;
                                ly.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                                ly.ForeColor = System.Drawing.SystemColors.ControlText;
                                addFields.ifRectangleChart1.Controls.Add(ly);
                            }

                            //2.添加主輸入框
                            //2.1 我要輸入
                            //1st
                            TextBox tx = new TextBox();
                            list.Clear();
                            itemID = "label";
                            // Looks up the label made for Name. The code here treats the returned
                            // list as left, top, width and height, so list[0] + list[2] is the
                            // label's right edge; the box starts 68 pixels past it and 2 pixels
                            // above its top.
                            list = GetControlLocation(addFields, "Name", itemID);
                            tx.Name = "txName";
                            tx.Text = "";
                            tx.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            tx.Left = list[0] + list[2] + 68;
                            tx.Top = list[1] - 2;
                            tx.Size = new System.Drawing.Size(535, 31);
                            // TabIndex 0, 1 and 2 on the detail, amount and account combo,
                            // together with 3 to 5 on the dialog buttons set above, give a
                            // top-to-bottom tab order.
                            tx.TabIndex = 0;

                            //2nd 添加主輸入框
                            TextBox amount = new TextBox();
                            list.Clear();
                            itemID = "label";
                            list = GetControlLocation(addFields, "Amount", itemID);
                            amount.Name = "txAmount";
                            // Starts at "0"; the OK handling below rejects zero, so the user must
                            // replace it with a positive amount.
                            amount.Text = "0";
                            amount.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            amount.Left = tx.Left;
                            amount.Top = list[1] - 2;
                            amount.Size = new System.Drawing.Size(190, 31);
                            amount.TabIndex = 1;
                            amount.TextAlign = HorizontalAlignment.Right;
                            // The amount box uses the dialog's own validating, text-changed and
                            // key-press handlers, so its input rules live in frmDvalue rather than
                            // here.
                            amount.Validating += new CancelEventHandler(addFields.txItem1_Validating);
                            amount.TextChanged += new EventHandler(addFields.txAmount_TextChanged);
                            amount.KeyPress += new KeyPressEventHandler(addFields.txAmount_KeyPress);

                            //3rd 
                            TextBox tx1 = new TextBox();
                            list.Clear();
                            itemID = "label";
                            list = GetControlLocation(addFields, "ItemID", itemID);
                            // The OK handling below finds this box by its name, so the name must
                            // stay txItemID for the account check and the record's code to work.
                            tx1.Name = "txItemID";
                            tx1.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            tx1.Left = amount.Left;
                            tx1.Top = list[1] - 2;                            
                            tx1.Size = new System.Drawing.Size(129, 31);
                            // Read-only: its text comes from the accounting-standard switch below
                            // and is replaced on OK by the code returned from CheckExistItem.
                            tx1.ReadOnly = true;
                            tx1.Validating += new CancelEventHandler(addFields.txItem1_Validating);

                            ComboBox cmb = new ComboBox();
                            cmb.Name = "cboItemID";
                            list.Clear();
                            itemID = "label";
                            // The combo takes its vertical position from the same ItemID label as
                            // tx1 and its left edge from tx, which is also the left edge tx1 gets
                            // through amount.
                            list = GetControlLocation(addFields, "ItemID", itemID);
                            cmb.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            cmb.FormattingEnabled = true;
                            cmb.Left = tx.Left;
                            cmb.Top = list[1] - 2;                          
                            cmb.Size = new System.Drawing.Size(147, 31);
                            cmb.TabIndex = 2;
                            cmb.Click += new EventHandler(addFields.cboItem_Click);



                            //2.2 我要選
                            Label l1 = new Label();//科目中文
                            l1.AutoSize = false;
                            l1.Name = "lbItemName";
                            // l1 and label both show the fixed caption at the same spot to the
                            // right of the combo; l1 has a fixed size, while label sizes itself to
                            // its text.
                            l1.Text = "應付票據";
                            l1.Top = cmb.Top + 4;
                            l1.Left = cmb.Left + cmb.Width + 6;
                            l1.BackColor = Color.Transparent;
                            l1.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            l1.ForeColor = System.Drawing.SystemColors.ControlText;
                            l1.Size = new Size(188, 24);
                            Label label = new Label();    //科目中文
                            label.AutoSize = true;
                            label.Name = "lbsmallItemName";
                            label.Text = "應付票據";
                            label.Top = cmb.Top + 4;
                            label.Left = cmb.Left + cmb.Width + 6;
                            label.BackColor = Color.Transparent;
                            label.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            label.ForeColor = System.Drawing.SystemColors.ControlText;
                            //2.3 錢的提示
                            Label label3 = new Label();
                            label3.AutoSize = true;
                            label3.Name = "lbdollar";
                            label3.Text = "元";
                            // The "元" unit label sits 4 pixels right of the amount box and 4
                            // pixels below its top.
                            label3.Top = amount.Top + 4;
                            label3.Left = amount.Left + amount.Width + 4;
                            label3.BackColor = Color.Transparent;
                            label3.Size = new Size(30, 24);
                            label3.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            label3.ForeColor = System.Drawing.SystemColors.ControlText;
                            //2.4 提示
                            Label label4 = new Label();
                            list.Clear();
                            itemID = "label";
                            list = GetControlLocation(addFields, "ItemID", itemID);
                            label4.AutoSize = true;
                            label4.Name = "Notice1";
                            label4.Text = "※ 若需詳細紀錄票據明細，請改至【會計票據管理】操作。";
                            // The first notice goes 47 pixels below the bottom edge of the ItemID
                            // label (its top plus its height from the location list), and label5
                            // follows 10 pixels below label4.
                            label4.Top = list[1] + list[3] + 47;
                            label4.Left = list[0];
                            label4.BackColor = Color.Transparent;
                            label4.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                            label4.ForeColor = Color.FromArgb(13, 157, 218); //提示文字顏色

                            Label label5 = new Label();
                            label5.AutoSize = true;
                            label5.Name = "Notice2";
                            label5.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他票據明細】。";
                            label5.Top = label4.Top + label4.Height + 10;
                            label5.Left = label4.Left;
                            label5.BackColor = Color.Transparent;
                            label5.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                            label5.ForeColor = Color.FromArgb(13, 157, 218); //提示文字顏色

                            // The inputs are added after the three row labels, so the OK handling
                            // that walks this collection meets txName, then txItemID, then
                            // txAmount.
                            addFields.ifRectangleChart1.Controls.Add(tx);
                            addFields.ifRectangleChart1.Controls.Add(tx1);
                            addFields.ifRectangleChart1.Controls.Add(amount);
                            addFields.ifRectangleChart1.Controls.Add(cmb);
                            addFields.ifRectangleChart1.Controls.Add(l1);
                            addFields.ifRectangleChart1.Controls.Add(label3);
                            addFields.ifRectangleChart1.Controls.Add(label);
                            addFields.ifRectangleChart1.Controls.Add(label4);
                            addFields.ifRectangleChart1.Controls.Add(label5);
                            //依會計準則帶入對應的應付票據科目
                            string AccStandard = base.AccStandard;
                            // Sets the default notes-payable account code for the configured
                            // accounting standard. Any other value leaves the box empty; OK then
                            // shows the "請輸入科目" warning and the step is shown again.
                            switch (AccStandard)
                            {
                                case "GAAP":
                                    tx1.Text = "2131";
                                    break;
                                case "EAS":
                                    tx1.Text = "2161";
                                    break;
                                case "IFRS":
                                    tx1.Text = "210501";
                                    break;
                            }
                            DialogResult result = addFields.ShowDialog();
                            if (result == DialogResult.Cancel)
                            {
                                // Cancel asks for confirmation only when obj already holds records
                                // from earlier passes. Confirming ends the wizard; declining sets
                                // flow to 3, so this step is rebuilt with a fresh dialog. With no
                                // records, Cancel ends the wizard directly.
                                if (obj.Records.Count > 0)
                                {
                                    if (IFMessageBox.IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" +
                            	                                    Environment.NewLine + "是否仍要取消視窗?", "訊息",
                                              IFMessageBox.IFMessageBoxButtons.OKCancel, IFMessageBox.IFMessageBoxIcon.Question) ==
                                              IFMessageBox.IFMessageBoxDialogResult.OK)
                                    {
                                        flow = 0;
                                    }
                                    else
                                    {
                                        flow = 3;
                                    }
                                }
                                else
                                {
                                    flow = 0;
                                }
                            }
                            else if (result == DialogResult.OK)
                            {
                                // Filled from txName and txAmount during the scan. Value stays 0
                                // when the scan breaks before reaching txAmount, and that alone
                                // makes the final check fail.
                                string itemname = "";
                                decimal Value = 0;
                                //封裝資料
                                Voucherelf.Record rd = new Voucherelf.Record();
                                // Each branch that shows a warning also breaks out of the scan,
                                // which leaves IsInputSucessed false and no record is created.
                                foreach (Control item in addFields.ifRectangleChart1.Controls)
                                {
                                    if (item.Name == "txItemID")
                                    {
                                        if (!string.IsNullOrEmpty(item.Text))
                                        {
                                            // CheckExistItem reports whether the code is accepted
                                            // and returns a code through itemID. That value is
                                            // written back into the box in both branches, and on
                                            // failure the box also gets focus.
                                            if (!CheckExistItem(item.Text, out itemID))
                                            {
                                                item.Text = itemID;
                                                item.Focus();
                                                IsInputSucessed = false;
                                            }
                                            else
                                            {
                                                item.Text=itemID;
                                                IsInputSucessed = true;
                                            }
                                        }
                                        else
                                        {
                                            IFMessageBox.IFMessage.Show("請輸入科目", "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
                                            IsInputSucessed = false;
                                            break;
                                        }
                                    }
                                    if (item.Name == "txAmount")
                                    {
                                        if (string.IsNullOrEmpty(item.Text))
                                        {
                                            IFMessageBox.IFMessage.Show("請輸入金額!", "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
                                            IsInputSucessed = false;
                                            break;
                                        }
                                        else if (Convert.ToDecimal(item.Text) > 0)
                                        {
                                            // Convert.ToDecimal parses the text with the current
                                            // culture. Only positive values reach this line; they
                                            // are passed with strDecime to RoundValue before being
                                            // kept in Value, and zero or negative amounts get the
                                            // warning below.
                                            Value = objUti.RoundValue(Convert.ToDecimal(item.Text), strDecime);
                                            IsInputSucessed = true;
                                        }
                                        else
                                        {
                                            IFMessageBox.IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
                                            IsInputSucessed = false;
                                            break;
                                        }
                                    }
                                    //摘要必填
                                    if (item.Name == "txName")
                                    {

                                        // The detail text is required because it becomes the Note
                                        // of the voucher line and, in step 6, the Notes of the
                                        // saved detail row; it is trimmed before use.
                                        if (string.IsNullOrEmpty(item.Text))
                                        {
                                            IFMessageBox.IFMessage.Show("票據明細不可空白!" + Environment.NewLine + "可以填寫票據單號或其他需註記事項等。", "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
                                            IsInputSucessed = false;
                                            break;
                                        }
                                        else
                                        {
                                            itemname = item.Text.Trim();
                                            IsInputSucessed = true;
                                        }
                                    }
                                }
                                //必須兩者皆正確才為成功
                                if ((!string.IsNullOrEmpty(itemID) && Value > 0) && IsInputSucessed)
                                {
                                    // A record is created only when an account code was returned,
                                    // the rounded amount is positive and the last check passed;
                                    // otherwise flow stays 3 and the loop rebuilds the dialog
                                    // empty. This stores the checked code and the department from
                                    // step 2, which step 6 reads back as ItemID and DepNo.
                                    rd.Add(itemID, depno);
                                    rd.Note = itemname;
                                    // Notes-payable detail lines go on the debit side; step 5
                                    // supplies the records for the other side.
                                    rd.Debit = Value;
                                    // startprocess was set to true at the top of this case, so the
                                    // amount is added to the running total shown in step 5.
                                    if (startprocess)
                                    {
                                        sumamount = sumamount + Value;
                                    }
                                    else
                                    {
                                        sumamount = 0;
                                    }
                                    // The same record goes into obj, which is saved in step 6, and
                                    // into listRecord, which only feeds the step 4 grid.
                                    obj.AddRecord(rd);
                                    listRecord.Add(rd);
                                    flow++;
                                }
                            }
                        }
                        break;
                    //應付票據確定
                    case 4:
                        {
                            // Step 4 shows a read-only grid of the debit lines entered so far. OK
                            // goes on to the payment step, Yes returns to step 3 for another line,
                            // and Cancel ends the wizard even when lines exist.
                            Voucherelf.frmDvalue objcfd = new Voucherelf.frmDvalue();
                            objcfd.btnAdd.Visible = true;
                            objcfd.btnAdd.Text = "新增其他票據明細";

                            objcfd.StepNote.Text = "已為您新增此票據單據的科目明細，您可以點選【新增其他票據明細】填寫此票據單據的其他明細，若沒有其他票據明細，請點選【下一步】填寫該票據之支付金額。";
                            // The builder only holds one heading line, which becomes the label
                            // text above the grid.
                            StringBuilder sbApprovalValue = new StringBuilder();
                            sbApprovalValue.AppendLine("以下為票據明細清單(分錄摘要清單)：");
                            objcfd.lblocation.Location = new Point(22, 39);
                            Label lb = new Label();
                            lb.AutoSize = true;
                            lb.Left = objcfd.lblocation.Left;
                            lb.Top = objcfd.lblocation.Top;
                            lb.Text = sbApprovalValue.ToString();
                            lb.BackColor = Color.Transparent;
                            objcfd.ifRectangleChart1.Controls.Add(lb);
                            Panel pannel = new Panel();
                            pannel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                                    | System.Windows.Forms.AnchorStyles.Left)
                                                                                    | System.Windows.Forms.AnchorStyles.Right)));
                            pannel.Left = lb.Left;
                            pannel.Top = lb.Top + lb.Height + 24;
                            pannel.Name = "dgvPanel";
                            // The panel fills the chart minus twice its left offset in width and
                            // twice its top offset in height. With a 900 by 500 chart, Left 22 and
                            // Top 90, the panel is 856 by 320.
                            pannel.Size = new Size(objcfd.ifRectangleChart1.Width - pannel.Left * 2, objcfd.ifRectangleChart1.Height - pannel.Top * 2);
                            objcfd.ifRectangleChart1.Controls.Add(pannel);
                            DataGridViewTextBoxColumn dwclassColumn = new DataGridViewTextBoxColumn();
                            dwclassColumn.HeaderText = "摘要(票據明細/單號)";
                            dwclassColumn.Name = "dproduct";
                            dwclassColumn.ReadOnly = true;
                            dwclassColumn.Width = 350;
                            // DataPropertyName ties each column to a Record property (note, Debit,
                            // ItemID, ItemChineseName). Because AutoGenerateColumns is turned off
                            // below, no other properties appear as columns.
                            dwclassColumn.DataPropertyName = "note";
                            DataGridViewTextBoxColumn durnameColumn = new DataGridViewTextBoxColumn();
                            DataGridViewCellStyle dcellStyle9 = new DataGridViewCellStyle();
                            dcellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                            durnameColumn.DefaultCellStyle = dcellStyle9;
                            durnameColumn.HeaderText = "金額";
                            durnameColumn.Name = "dAmount";
                            durnameColumn.ReadOnly = true;
                            durnameColumn.Width = 200;
                            durnameColumn.DataPropertyName = "Debit";
                            // Uses the same pattern as the other amount formats: for strDecime 2
                            // it is "##,##0.00", so 1250 shows as 1,250.00.
                            durnameColumn.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                            DataGridViewTextBoxColumn dsunitColumn = new DataGridViewTextBoxColumn();
                            dsunitColumn.HeaderText = "會計科目";
                            dsunitColumn.Name = "dItemID";
                            dsunitColumn.ReadOnly = true;
                            dsunitColumn.Width = 120;
                            dsunitColumn.DataPropertyName = "ItemID";
                            DataGridViewTextBoxColumn dnameColumn = new DataGridViewTextBoxColumn();
                            dnameColumn.HeaderText = "科目名稱";
                            dnameColumn.Name = "dItemIDName";
                            dnameColumn.ReadOnly = true;
                            dnameColumn.Width = 280;
                            dnameColumn.DataPropertyName = "ItemChineseName";
                            DataGridViewCellStyle dgridViewCellStyle5 = new DataGridViewCellStyle();
                            dcellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                            DataGridViewTextBoxColumn dremarkColumn = new DataGridViewTextBoxColumn();
                            // This last column has no header and fills the remaining width, so the
                            // four data columns keep their fixed widths.
                            dremarkColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                            dremarkColumn.HeaderText = "";
                            dremarkColumn.Name = "d";
                            dremarkColumn.ReadOnly = true;
                            DataGridView dgv = new DataGridView();
                            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
                            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
                            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
                            pannel.Controls.Add(dgv);
                            dgv.Dock = System.Windows.Forms.DockStyle.Fill;
                            dgv.BackgroundColor = System.Drawing.Color.White;
                            dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
                            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(232, 246, 252);
                            dataGridViewCellStyle7.Font = new System.Drawing.Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
                            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(228, 243, 255);
                            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                            dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
                            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
                            dataGridViewCellStyle8.Font = new System.Drawing.Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
                            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(213, 233, 243);
                            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.WindowText;
                            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                            dgv.DefaultCellStyle = dataGridViewCellStyle8;
                            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
                            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.White;
                            dataGridViewCellStyle9.Padding = new Padding(0, 1, 0, 1);
                            dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
                            dgv.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
                            dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                            dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                            // The grid shows account code, account name, detail note, amount and
                            // the filler column in that order, independent of the order in which
                            // the columns were created.
                            dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            dsunitColumn,
            dnameColumn,
            dwclassColumn,
            durnameColumn,
            dremarkColumn});
                            dgv.EnableHeadersVisualStyles = false;
                            dgv.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
                            dgv.BackgroundColor = System.Drawing.Color.White;
                            dgv.ForeColor = System.Drawing.SystemColors.ControlText;
                            dgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
                            dgv.Name = "productdgv";
                            dgv.RowHeadersVisible = false;
                            dgv.RowTemplate.Height = 24;
                            dgv.AutoGenerateColumns = false;             //不自動產生欄位
                            // The grid binds to listRecord itself. A new dialog and grid are built
                            // each time step 4 runs, so the grid shows the list's contents as of
                            // that pass.
                            dgv.DataSource = listRecord;
                            DialogResult result = objcfd.ShowDialog();
                            if (result == DialogResult.Cancel)
                            {
                                flow = 0;
                            }
                            else if (result == DialogResult.OK)
                            {
                                flow++;
                            }
                            else if (result == DialogResult.Yes)
                            {
                                // Yes steps back to step 3. sumamount is untouched and step 3 sets
                                // startprocess again, so the next line adds to the same total.
                                flow--;
                            }
                        }
                        break;
                    //選擇支票
                    case 5:
                        {
	                       // Step 5 handles the payment side. The dialog receives the debit total
	                       // and the department, starts with its Next button disabled, and on OK
	                       // its recordlist entries are added to obj.
	                       string itemID = "";
	                       Voucherelf.frmCvalue cInput = new Voucherelf.frmCvalue();
                           cInput.btnNext.Enabled = false;
                           cInput.DCtype = 1;
                           cInput.lbPoint.Location = new Point(97, 136);
                           cInput.lbPoint.Text = "轉出銀行";
                           cInput.Depno = depno;                //傳遞部門編號
                           cInput.StepNote.Text = "請填寫此次票據入帳的金額，【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
                           List<int> list = new List<int>();
                           cInput.btnNext.TabIndex = 18;
                           cInput.btnCancel.TabIndex = 19;
                           Label label = new Label();
                           label.AutoSize = false;
                           label.BackColor = Color.Transparent;
                           label.Font = new System.Drawing.Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                           label.ForeColor = System.Drawing.SystemColors.ControlText;
                           label.Left = cInput.lbPoint.Left;
                           label.Top = cInput.lbPoint.Top;
                           label.Name = "lbpaynameCash";
                           label.Text = "轉出銀行";
                           label.Size = new System.Drawing.Size(125, 27);
                           cInput.ifRectangleChart1.Controls.Add(label);

                           TextBox textBox = new TextBox();
                           list.Clear();
                           itemID = "label";
                           // Looks up the lbpaynameCash label just added; the amount box starts
                           // exactly at its right edge and 3 pixels above its top.
                           list = GetControlLocation(cInput, "lbpaynameCash", itemID);
                           //按標簽位置設定欄位位置
                           textBox.Font = new System.Drawing.Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                           textBox.Left = list[0] + list[2];
                           textBox.Top = list[1] - 3;
                           textBox.Name = "txAmountCash";
                           textBox.Size = new System.Drawing.Size(130, 32);
                           textBox.Text = "0";
                           textBox.TabIndex = 0;
                           textBox.TextAlign = HorizontalAlignment.Right;
                           // The amount box uses frmCvalue's own handlers for text changes,
                           // validation and key presses.
                           textBox.TextChanged += new EventHandler(cInput.txCash_TextChanged);
                           textBox.Validating += new CancelEventHandler(cInput.txCash_Validating);
                           textBox.KeyPress += new KeyPressEventHandler(cInput.txAmount_KeyPress);

                           cInput.ifRectangleChart1.Controls.Add(textBox);

                           //金額
                           Label label1 = new Label();
                           label1.AutoSize = false;
                           list.Clear();
                           itemID = "textbox";
                           // The "元" label is placed 4 pixels past the right edge of the amount
                           // box, which is found by its name txAmountCash.
                           list = GetControlLocation(cInput, "txAmountCash", itemID);
                           label1.BackColor = Color.Transparent;
                           label1.Font = new System.Drawing.Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                           label1.ForeColor = System.Drawing.SystemColors.ControlText;
                           //按文字輸入框位置設定Label位置
                           label1.Left = list[0] + list[2] + 4;
                           label1.Top = list[1] + 3;
                           label1.Name = "lbCash";
                           label1.Size = new System.Drawing.Size(25, 20);
                           label1.Text = "元";
                           cInput.ifRectangleChart1.Controls.Add(label1);

                           //科目代號
                           TextBox textBox2 = new TextBox();
                           list.Clear();
                           itemID = "label";
                           // The read-only account box and the combo both sit 5 pixels past the
                           // "元" label. The box receives the default code from the switch below.
                           list = GetControlLocation(cInput, "lbCash", itemID);
                           textBox2.Font = new System.Drawing.Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                           //按標簽位置設定文字輸入框位置
                           textBox2.Left = list[0] + list[2] + 5;
                           textBox2.Top = list[1] - 3;
                           textBox2.Name = "txitemCash";
                           textBox2.Size = new System.Drawing.Size(95, 32);
                           textBox2.ReadOnly = true;
                           textBox2.Validating += new CancelEventHandler(cInput.txitem_Validating);
                           cInput.ifRectangleChart1.Controls.Add(textBox2);

                           ComboBox comboBox = new ComboBox();
                           list.Clear();
                           itemID = "label";
                           list = GetControlLocation(cInput, "lbCash", itemID);
                           comboBox.Font = new System.Drawing.Font("微軟正黑體", 12.55F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                           comboBox.ForeColor = System.Drawing.SystemColors.ControlText;
                           comboBox.FormattingEnabled = true;
                           comboBox.Left = list[0] + list[2] + 5;
                           comboBox.Top = list[1] - 3;
                           comboBox.Name = "cboCash";
                           comboBox.TabIndex = 6;
                           comboBox.Size = new System.Drawing.Size(113, 28);
                           comboBox.Click += new EventHandler(cInput.cboItem_Click);

                           cInput.ifRectangleChart1.Controls.Add(comboBox);

                           //會計科目
                           Label label4 = new Label();
                           list.Clear();
                           itemID = "combobox";
                           // lbnameCash and lbsmallnameCash share the spot to the right of the
                           // combo. The switch below fills lbnameCash with the account's Chinese
                           // name.
                           list = GetControlLocation(cInput, "cboCash", itemID);
                           label4.AutoSize = true;
                           label4.BackColor = Color.Transparent;
                           label4.Font = new System.Drawing.Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                           label4.ForeColor = System.Drawing.SystemColors.ControlText;
                           //按文字輸入框位置設定Label位置
                           label4.Left = list[0] + list[2] + 5;
                           label4.Top = list[1] + 3;
                           label4.Name = "lbnameCash";
                           label4.Size = new System.Drawing.Size(103, 28);
                           cInput.ifRectangleChart1.Controls.Add(label4);
                           Label label5 = new Label();
                           list.Clear();
                           itemID = "combobox";
                           list = GetControlLocation(cInput, "cboCash", itemID);
                           label5.AutoSize = true;
                           label5.BackColor = Color.Transparent;
                           label5.Font = new System.Drawing.Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                           label5.ForeColor = System.Drawing.SystemColors.ControlText;
                           label5.Left = list[0] + list[2] + 5; 
                           label5.Top = list[1] + 3; 
                           label5.Name = "lbsmallnameCash";
                           label5.Size = new System.Drawing.Size(188, 24);
                           cInput.ifRectangleChart1.Controls.Add(label5);

                           Label label2 = new Label();
                           label2.AutoSize = true;
                           list.Clear();
                           itemID = "label";
                           // label2 is placed 110 pixels past the right edge of the dialog's
                           // lbname control, and the note box then follows 6 pixels after label2.
                           list = GetControlLocation(cInput, "lbname", itemID);
                           label2.BackColor = Color.Transparent;
                           label2.Font = new System.Drawing.Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                           label2.ForeColor = System.Drawing.SystemColors.ControlText;
                           label2.Left = list[0] + list[2] + 110;
                           label2.Top = list[1];
                           label2.Name = "lbnoteCash";
                           label2.Text = "摘要";

                           cInput.ifRectangleChart1.Controls.Add(label2);

                           TextBox textbox_series = new TextBox();
                           list.Clear();
                           itemID = "label";
                           list = GetControlLocation(cInput, "lbnoteCash", itemID);
                           textbox_series.Font = new System.Drawing.Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                           textbox_series.Left = list[0] + list[2] + 6;
                           textbox_series.Top = list[1] - 3;
                           textbox_series.Name = "txnoteCash";
                           textbox_series.TabIndex = 12;
                           // The width comes from the dialog width minus the box's left edge,
                           // minus the box's width before this assignment, minus a 10 pixel gap.
                           // The note text is capped at 50 characters.
                           textbox_series.Size = new System.Drawing.Size(cInput.Width - textbox_series.Left - textbox_series.Width - 10, 32);
                           textbox_series.MaxLength = 50;
                           cInput.ifRectangleChart1.Controls.Add(textbox_series);
                           //顯示應付票據金額
                           Label lbDtotal = new Label();
                           lbDtotal.AutoSize = true;
                           lbDtotal.BackColor = Color.Transparent;
                           lbDtotal.Font = new Font("微軟正黑體", 13.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                           lbDtotal.ForeColor = Color.Blue;
                           lbDtotal.Left = cInput.lbPoint.Left + 20;
                           lbDtotal.Top = 20;
                           lbDtotal.Name = "lbDtotal";
                           // Shows the debit total from step 3 with the same number format and
                           // passes that total to the dialog through its Amount property.
                           lbDtotal.Text = "應付票據金額：" + sumamount.ToString("##,##0." + new string('0', strDecime));
                           cInput.Buttonpanel.Controls.Add(lbDtotal);
                           cInput.Amount = sumamount;
                           //顯示票據已支付金額

                           Label lbCtotal = new Label();
                           lbCtotal.AutoSize = true;
                           lbCtotal.BackColor = Color.Transparent;
                           lbCtotal.Font = new Font("微軟正黑體", 13.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                           lbCtotal.ForeColor = Color.Red;
                           lbCtotal.Top = lbDtotal.Top;//與第一行Lable貼齊
                           lbCtotal.Left = lbDtotal.Left + lbDtotal.Width + 30;
                           lbCtotal.Name = "lbCtotal";
                           // The paid total starts at 0 on screen; Amountname gives the dialog the
                           // caption for that figure.
                           lbCtotal.Text = "票據已支付金額：0";
                           cInput.Amountname = "票據已支付金額";
                           cInput.Buttonpanel.Controls.Add(lbCtotal);

                           //預設科目代碼，依會計準則而定
                           string AccStandard = base.AccStandard;
                           // Chooses the default bank account code for the accounting standard and
                           // looks up its Chinese name in dtAccitem; GAAP and EAS use the same
                           // code. The lookup indexes [0], so the code must have a row in
                           // dtAccitem or the indexing throws. A standard not listed here leaves
                           // both controls empty.
                           switch (AccStandard)
                           {
                               case "GAAP":
                                   foreach (Control control in cInput.ifRectangleChart1.Controls)
                                   {
                                       switch (control.Name)
                                       {
                                           case "txitemCash":
                                               control.Text = "1113";
                                               break;

                                           case "lbnameCash":
                                               control.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                               break;
                                       }
                                   }
                                   break;
                               case "EAS":
                                   foreach (Control control in cInput.ifRectangleChart1.Controls)
                                   {
                                       switch (control.Name)
                                       {
                                           case "txitemCash":
                                               control.Text = "1113";
                                               break;

                                           case "lbnameCash":
                                               control.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                               break;
                                       }
                                   }
                                   break;
                               case "IFRS":
                                   foreach (Control control in cInput.ifRectangleChart1.Controls)
                                   {
                                       switch (control.Name)
                                       {
                                           case "txitemCash":
                                               control.Text = "110102";
                                               break;

                                           case "lbnameCash":
                                               control.Text = dtAccitem.Select("ItemID='110102'")[0]["ItemChineseName"].ToString();
                                               break;
                                       }
                                   }
                                   break;
                           }

                            DialogResult result1 = cInput.ShowDialog();
                            // These are reset after every outcome of the dialog. If the user goes
                            // back and adds more lines in step 3, the total shown here next time
                            // counts only those new lines. Going back to step 4 and forward again
                            // without adding a line shows 0.
                            startprocess = false;
                            sumamount = 0;
                            if (result1 == DialogResult.Cancel)
                            {
                                flow = 0;
                            }
                            else if (result1 == DialogResult.OK)
                            {
                                // On OK, each record in the dialog's recordlist is appended to obj
                                // after the debit lines; listcount is a class field holding that
                                // count. Yes and Cancel add nothing.
                                listcount = cInput.recordlist.Count;
                                for (int i = 0; i <= listcount - 1; i++)
                                {
                                    obj.AddRecord(cInput.recordlist[i]);
                                }
                                flow++;
                            }
                            else if (result1 == DialogResult.Yes)
                            {
                                // Yes returns to step 4, the list of debit lines.
                                flow--;
                            }
                        }
                        break;
                    //確認內容
                    case 6:
                        {
                            // Step 6 shows every record of obj with the header data and saves on
                            // OK. Yes starts another source document from step 3; Cancel ends
                            // without saving.
                            Voucherelf.frmview objfv = new Voucherelf.frmview();
                            objfv.btnAdd.Text = "新增其他應付票據單據(原始憑證)";

                            objfv.StepNote.Text = "請確認單據資料，並參考說明操作：" +
                                               "1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。" +
                                               "2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他應付票據單據(原始憑證)】。";
                            objfv.dgvVoucherView.AutoGenerateColumns = false;
                            // The columns dCAmount and dDAmount are looked up by name, so the
                            // frmview grid must define them.
                            objfv.dgvVoucherView.Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                            objfv.dgvVoucherView.Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                            // ToList gives the grid a new list holding obj's records at this
                            // moment.
                            objfv.dgvVoucherView.DataSource = obj.Records.ToList();
                            foreach (var item in objfv.ifRectangleChart1.Controls)
                            {
                                Control control = (Control)item;
                                foreach (Control subitem in objfv.groupBox1.Controls)
                                {
                                    // Labels in groupBox1 whose names start with "lb" in any case
                                    // are filled according to the rest of the name; for example
                                    // lbDate gets the voucher date as yyyy-MM-dd. Substring(0, 2)
                                    // throws for a name shorter than two characters, and the
                                    // suffix match is case-sensitive.
                                    if (subitem.Name.Substring(0, 2).ToUpper() == "LB")
                                    {
                                        switch (subitem.Name.Substring(2))
                                        {
                                            case "Date":
                                                subitem.Text = obj.Date.ToString("yyyy-MM-dd");
                                                break;
                                            case "Note":
                                                subitem.Text = obj.Note;
                                                break;
                                            case "Curr":
                                                subitem.Text = obj.currName;
                                                break;
                                            case "Rate":
                                                subitem.Text = obj.currRate.ToString();
                                                break;
                                            case "Systime":
                                                // The display time written here is parsed back with
                                                // Convert.ToDateTime for the master row's SysDate.
                                                // Both conversions use the current culture, and
                                                // fractions of a second are lost in the round trip.
                                                subitem.Text = DateTime.Now.ToString();
                                                break;
                                            case "SysUser":
                                                subitem.Text = ACCDAL.ProcessDAL.WinAppHelper.GetCurrentUserNo;
                                                break;
                                            case "SysName":
                                                subitem.Text = ACCDAL.ProcessDAL.WinAppHelper.CurrentUserName;
                                                break;
                                            case "Voucount":
                                                subitem.Text = VouCount.ToString();
                                                break;
                                            case "DAmount":
                                                // obj.Debit and obj.Credit are the totals shown for
                                                // the two sides; the debit total is also saved as
                                                // the master row's Amount.
                                                subitem.Text = obj.Debit.ToString("##,##0." + new string('0', strDecime));
                                                break;
                                            case "CAmount":
                                                subitem.Text = obj.Credit.ToString("##,##0." + new string('0', strDecime));
                                                break;
                                        }
                                    }
                                }
                            }
                            DialogResult result = objfv.ShowDialog();
                            if (result == DialogResult.Cancel)
                            {
                                flow = 0;
                            }
                            else if (result == DialogResult.OK)
                            {
                                //新增傳票資料

                                string voucherID = "";
                                try
                                {
                                    // The master and detail tables are cloned from the
                                    // dsVOUTemplate schemas (Clone copies structure, not rows).
                                    // They are renamed VOU100Master and VOU100Detail and passed
                                    // together in one DataSet to RunAddData.
                                    DataSet dataSet = new DataSet();
                                    DataTable tableVoucher = new DataTable();
                                    tableVoucher = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                    tableVoucher.TableName = "VOU100Master";
                                    dataSet.Tables.Add(tableVoucher);
                                    string VouchernDate=obj.Date.ToString("yyyy/MM/dd");

                                    try
                                    {
                                        // AddID receives the voucher date as yyyy/MM/dd and
                                        // returns a new voucher number; an empty result is turned
                                        // into an exception. The catch below wraps any failure
                                        // with the "傳票編號發生錯誤" prefix, and the outer catch shows
                                        // it. ArgumentNullException's single-string constructor
                                        // takes the text as the parameter name, so the shown
                                        // message is the framework's null-argument text naming it.
                                        voucherID = objVOU100.AddID(VouchernDate);
                                        if (string.IsNullOrEmpty(voucherID))
                                        {
                                            throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new Exception("傳票編號發生錯誤" + ex.Message);
                                    }
                                    DataRow dataRow = tableVoucher.NewRow();
                                    dataRow["VoucherID"] = voucherID;
                                    dataRow["VoucherType"] = "3";
                                    // VouCount is set to 0 here and then set again to the wizard's
                                    // VouCount further down, so the later value is the one saved.
                                    dataRow["VouCount"]=0;
                                    dataRow["SysUser"] = ACCDAL.ProcessDAL.WinAppHelper.GetCurrentUserNo;
                                    dataRow["SysDate"] = Convert.ToDateTime(objfv.lbSystime.Text);
                                    dataRow["Status"] = "1";
                                    dataRow["VoucherDate"] = obj.Date;
                                    dataRow["Notes"] = obj.Note;
                                    // The header amount is the debit total in voucher currency;
                                    // unlike the detail amounts, it is not multiplied by the
                                    // exchange rate.
                                    dataRow["Amount"] = obj.Debit;
                                    dataRow["CurrName"] = obj.currName;
                                    dataRow["ExcRate"] = obj.currRate;
                                    dataRow["Source"] = "產生自智能傳票精靈";
                                    dataRow["VouCount"] = VouCount;
                                    tableVoucher.Rows.Add(dataRow);
                                    DataTable tableVoucherDetail = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                    tableVoucherDetail.TableName = "VOU100Detail";
                                    // SEQ starts at 1 and follows the order of obj.Records: debit
                                    // lines and step 5 records in the order they were added,
                                    // across all source documents of this voucher.
                                    int l = 1;
                                    for (int i = 0; i < obj.Records.Count; i++)
                                    {
                                        DataRow dataRowDetail = tableVoucherDetail.NewRow();
                                        dataRowDetail["VoucherID"] = voucherID;
                                        dataRowDetail["SEQ"] = l;
                                        dataRowDetail["ItemID"] = obj.Records[i].ItemID;
                                        dataRowDetail["DepNo"] = obj.Records[i].DepNo;
                                        //本國幣別金額依匯率換算
                                        dataRowDetail["DAmount"] = obj.Records[i].Debit * Convert.ToDecimal(dataRow["ExcRate"]);
                                        dataRowDetail["CAmount"] = obj.Records[i].Credit * Convert.ToDecimal(dataRow["ExcRate"]);
                                        dataRowDetail["CurrDAmount"] = obj.Records[i].Debit;
                                        dataRowDetail["CurrCAmount"] = obj.Records[i].Credit;
                                        dataRowDetail["Notes"] = obj.Records[i].Note;
                                        tableVoucherDetail.Rows.Add(dataRowDetail);
                                        l++;
                                    }
                                    dataSet.Tables.Add(tableVoucherDetail);
                                    // RunAddData returns whether the save succeeded. On success,
                                    // flow becomes 0 whichever answer the user gives. On failure,
                                    // a message is shown and flow stays 6, so the review dialog
                                    // appears again.
                                    if (objVOU100.RunAddData(dataSet))
                                    {
	                                   if (IFMessageBox.IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" +
			                            Environment.NewLine + "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine +
			                            "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。"
			                            , "新增傳票成功", 
	                                    IFMessageBox.IFMessageBoxButtons.OKCancel, IFMessageBox.IFMessageBoxIcon.Information) == 
                                            IFMessageBox.IFMessageBoxDialogResult.OK)
                                        {
                                            flow = 0;
                                            //開啟傳票維護作業
                                            objVOU100.BegID = voucherID;
                                            objVOU100.EndID = "";
                                            objVOU100.BegDate = "1911/01/01";
                                            objVOU100.EndDate = "9990/12/31";
                                            objVOU100.Type = "0";
                                            base.ToOpenForm("VOU100");

                                        }
                                        else
                                        {
                                            flow = 0;
                                        }
                                    }
                                    else
                                    {
                                        IFMessageBox.IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any exception from number generation, table building or the
                                    // save lands here. flow stays 6, so the review dialog is shown
                                    // again, and a later OK requests a new voucher number.
                                    voucherID = "";
                                    IFMessageBox.IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Error);
                                }
                            }
                            else if (result == DialogResult.Yes)
                            {
                                // Yes starts another source document on the same voucher. It goes
                                // back to step 3, skipping step 2, so the date, note and
                                // department stay the same. VouCount rises by one, and listRecord
                                // is emptied so step 4 lists only the new document's lines while
                                // obj keeps all earlier ones.
                                flow = 3;
                                VouCount++;
                                listRecord.Clear();
                            }
                            break;
                        }
                }//end switch
            }//end while
        }
    }
}
