/*
 * Runs a wizard that builds one bank-deposit voucher page by page and saves it as a master row
 * plus numbered detail rows. The integer x picks the page in a loop: 2 is basic data, 3 one
 * deposit line, 4 the line list, 5 the offsetting cash entries and 6 confirmation and saving; 0
 * ends the loop. OK mostly moves forward, Yes moves back or starts another source document, and
 * Cancel exits. The Voucher v gathers every record, the list r holds the current document's
 * deposit lines for the grid, and withdrawamt carries their total from step 3 to step 5.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCDAL.ProcessDAL;
using ACCVOU.Voucherelf;

namespace ACCVOU
{
    public partial class frmVOU000 : ACCBase.FormBase
    {
        /// <summary>
        /// Writes the class fields VouCount, strDecime, depno, startprocess and listcount as it
        /// runs. It reads AccStandard, dtAccitem, dsVOUTemplate, objUti and objVOU100, so those
        /// must be ready before it is called.
        /// </summary>
        private void bankwithdraw()
        {
            // Page selector for the loop below. Value 1 is the intro, which is handled before the
            // loop starts. The loop runs while x is above 1, so setting it to 0 is how every exit
            // path leaves.
            int x = 1;

            VouCount = 0;
            decimal withdrawamt;
            // Running total of the deposit lines entered on step 3; step 5 shows it and hands it
            // to the cash page.
            withdrawamt = 0;

            // Number of decimal places taken from the SysDecime parameter. It drives the rounding
            // of each amount and every display pattern; for example, 2 gives ##,##0.00. The
            // parameter must convert to an integer, or this line throws before any page is shown.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));

            //建立一張傳票單據
            Voucher v = new Voucher();

            #region 銀行存款流程精靈說明視窗
            frmIntro fi = new frmIntro();
            // r holds the deposit records of the current source document only and is the grid
            // source on step 4. v receives the same records plus the cash records, so the two
            // differ once step 5 has run.
            List<Record> r = new List<Record>();
            fi.StepNote.Text = "您此次要登錄的為【銀行存款】單據，在登錄單據前，先向您說明操作的流程及注意事項：";

            fi.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine +
                 "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine +
                 "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";

            fi.lbnoticesign.Text = "注意事項：";
            fi.lbprocesssign.Text = "流程說明：";
            fi.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine +
                "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine +
                "3、填寫銀行存款的明細、金額、所屬的會計科目。" + Environment.NewLine +
                "4、填寫存款方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine +
                "5、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";

            fi.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            fi.btnStart.ForeColor = Color.White;

            fi.btnCancel.BackColor = Color.White;
            fi.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);

            // Any result other than Cancel starts the wizard. Cancel returns before any page is
            // built or anything is saved.
            if (fi.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            #endregion
            x++;

            // Each pass shows one freshly built page and adjusts x. A result that matches none of
            // the handled values leaves x unchanged, so the same page is built and shown again.
            while (x > 1)
            {
                switch (x)
                {
                    #region 單據填寫第一頁
                    case 2:
                        frmBasic f = new frmBasic();
                        // The document count starts at 1 for the first source document, and step 6
                        // raises it for each extra document added to the same voucher.
                        VouCount = 1;
                        f.StepNote.Text = "首先，請您依據此次登錄的原始憑證資料（如：發票、收據等），選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        f.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        f.btnNext.ForeColor = Color.White;

                        f.btnCancel.BackColor = Color.White;
                        f.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
                        // Cancel sets x to 0 and ends the wizard. OK copies the page's note, date
                        // and department and moves on to step 3.
                        DialogResult dr1 = f.ShowDialog();
                        if (dr1 == DialogResult.Cancel)
                        {
                            x = 0;
                        }
                        else if (dr1 == DialogResult.OK)
                        {
                            // The currency table comes from a freshly created data set. The loop
                            // takes the rate of the first row whose CurrEnglishName equals the
                            // VouCurrency parameter; if no row matches, currRate is not assigned
                            // here.
                            DataSet dsTemplate = new ACCDAL.BAS.BAS180().CreateDataSet();
                            //單據備註
                            v.Note = f.note;
                            //單據日期
                            v.Date = f.date;
                            //單據幣別
                            v.currName = objUti.GetParValue("VouCurrency");
                            //取得系統預設幣別之匯率
                            foreach (DataRow drow in dsTemplate.Tables["Currency"].Rows)
                            {
                                if (drow["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    //匯率
                                    v.currRate = Convert.ToDecimal((drow)["ExcRate"]);
                                    break;
                                }
                            }
                            // Kept in a field because step 3 attaches it to each deposit record
                            // and step 5 passes it to the cash page through Depno.
                            depno = f.depno;
                            x = x + 1;
                        }
                        break;
                    #endregion
                    #region 單據填寫第二頁
                    case 3:
                        {
                            string shorts = "";
                            // A new frmDvalue is built on every visit to step 3, so each pass
                            // starts with empty deposit text, an amount of 0 and the preset
                            // account code.
                            frmDvalue f2 = new frmDvalue();
                            f2.btnAdd.Visible = false;
                            // Set on every visit to this page, so the OK branch below always adds
                            // the amount to withdrawamt; it is cleared after the cash page closes.
                            startprocess = true;
                            bool gb = false;
                            List<string> elements = new List<string> { "Name", "Amount", "ItemID" };
                            List<string> notemsg = new List<string> { "存款明細", "存款金額", "會計科目" };

                            f2.StepNote.Text = "接下來，請您依據此次銀行存款的明細填寫以下資料。【存款明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫存款帳號、戶名、單號或其他需註記事項等。【存款金額】請輸入此次存入的金額。";

                            List<int> locationpoint = new List<int>();

                            #region 存款明細標題
                            f2.lblocation.Text = "存款明細";
                            // Tab order runs through the three inputs at 0, 1 and 2, then the next
                            // and cancel buttons, then the hidden add button.
                            f2.btnNext.TabIndex = 3;
                            f2.btnCancel.TabIndex = 4;
                            f2.btnAdd.TabIndex = 5;
                            #endregion

                            #region 存款明細的欄位名稱
                            // Captions stack down from lblocation, with row w at Top + w × (Height
                            // + 33). With Top 50 and Height 24, the three captions land at 50, 107
                            // and 164. Their names are lb plus each element key, and the inputs
                            // below are aligned to them through GetControlLocation with the same
                            // keys.
                            for (int w = 0; w < 3; w++)
                            {
                                Label tbelement = new Label();
                                tbelement.AutoSize = true;
                                tbelement.Name = "lb" + elements[w];
                                tbelement.Text = notemsg[w];
                                tbelement.Top = (f2.lblocation.Top) + (w * (f2.lblocation.Height) + (w * 33));
                                tbelement.Left = f2.lblocation.Left;
                                tbelement.BackColor = Color.Transparent;
                                tbelement.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                                tbelement.ForeColor = System.Drawing.SystemColors.ControlText;
                                f2.ifRectangleChart1.Controls.Add(tbelement);
                            }
                            #endregion

                            #region 存款明細輸入
                            //設定存款明細輸入框
                            TextBox txName = new TextBox();
                            locationpoint.Clear();
                            shorts = "label";
                            // The returned list is read by index. Entry 1 gives the vertical
                            // position, entries 0 and 2 are added together for a horizontal start,
                            // and entry 3 is added to entry 1 further down.
                            locationpoint = GetControlLocation(f2, "Name", shorts);
                            txName.Name = "txName";
                            txName.Text = "";
                            txName.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                            // The deposit text box starts 68 pixels past entries 0 plus 2. The
                            // amount box, account box and combo box reuse this Left, so all the
                            // inputs share one column.
                            txName.Left = locationpoint[0] + locationpoint[2] + 68;
                            txName.Top = locationpoint[1] - 2;
                            txName.Size = new Size(535, 31);
                            txName.TabIndex = 0;

                            //設定金額輸入框
                            TextBox txAmmount = new TextBox();
                            locationpoint.Clear();
                            shorts = "label";
                            locationpoint = GetControlLocation(f2, "Amount", shorts);
                            txAmmount.Name = "txAmount";
                            txAmmount.Text = "0";
                            txAmmount.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                            txAmmount.Left = txName.Left;
                            txAmmount.Top = locationpoint[1] - 2;
                            txAmmount.Size = new Size(190, 31);
                            txAmmount.TabIndex = 1;
                            txAmmount.TextAlign = HorizontalAlignment.Right;
                            // The amount's validation, text-change and key-press handling come
                            // from handlers on the frmDvalue instance, so the amount's input rules
                            // live in f2.
                            txAmmount.Validating += new CancelEventHandler(f2.txItem1_Validating);
                            txAmmount.TextChanged += new System.EventHandler(f2.txAmount_TextChanged);
                            txAmmount.KeyPress += new KeyPressEventHandler(f2.txAmount_KeyPress);

                            //設定會計科目輸入框
                            TextBox txElement = new TextBox();
                            locationpoint.Clear();
                            shorts = "label";
                            locationpoint = GetControlLocation(f2, "ItemID", shorts);
                            txElement.Name = "txItemID";
                            txElement.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                            txElement.Left = txAmmount.Left;
                            txElement.Top = locationpoint[1] - 2;
                            txElement.Size = new Size(129, 31);
                            // The account code box is read-only; its starting value is set by the
                            // AccStandard switch below.
                            txElement.ReadOnly = true;
                            txElement.Validating += new CancelEventHandler(f2.txItem1_Validating);

                            //設定會計代碼下拉式選單
                            ComboBox cbItemID = new ComboBox();
                            cbItemID.Name = "cboItemID";
                            locationpoint.Clear();
                            shorts = "label";
                            locationpoint = GetControlLocation(f2, "ItemID", shorts);
                            cbItemID.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                            cbItemID.FormattingEnabled = true;
                            cbItemID.Left = txName.Left;
                            cbItemID.Top = locationpoint[1] - 2;
                            cbItemID.Size = new Size(147, 31);
                            cbItemID.TabIndex = 2;
                            // Clicking the combo box runs f2's cboItem_Click. The code here adds
                            // no items to the box itself.
                            cbItemID.Click += new System.EventHandler(f2.cboItem_Click);

                            //設定會計代碼下拉式選單顯示中文名稱
                            Label lbItemName = new Label();
                            lbItemName.AutoSize = false;
                            lbItemName.Name = "lbItemName";
                            lbItemName.Text = "銀行存款";
                            lbItemName.Top = cbItemID.Top + 4;
                            lbItemName.Left = cbItemID.Left + cbItemID.Width + 6;
                            lbItemName.BackColor = Color.Transparent;
                            lbItemName.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                            lbItemName.ForeColor = System.Drawing.SystemColors.ControlText;
                            lbItemName.Size = new Size(188, 24);

                            //設定會計科目縮小顯示名字
                            Label lbsmallItemName = new Label();
                            lbsmallItemName.AutoSize = true;
                            lbsmallItemName.Name = "lbsmallItemName";
                            lbsmallItemName.Text = "銀行存款";
                            lbsmallItemName.Top = cbItemID.Top + 4;
                            lbsmallItemName.Left = cbItemID.Left + cbItemID.Width + 6;
                            lbsmallItemName.BackColor = Color.Transparent;
                            lbsmallItemName.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                            lbsmallItemName.ForeColor = System.Drawing.SystemColors.ControlText;

                            //設定金額單位
                            Label lbdollar = new Label();
                            lbdollar.AutoSize = true;
                            lbdollar.Name = "lbdollar";
                            lbdollar.Text = "元";
                            // The unit label follows the amount box 4 pixels past its right edge,
                            // with Top 4 lower to line up the text.
                            lbdollar.Top = txAmmount.Top + 4;
                            lbdollar.Left = txAmmount.Left + txAmmount.Width + 4;
                            lbdollar.BackColor = Color.Transparent;
                            lbdollar.Size = new Size(30, 24);
                            lbdollar.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                            lbdollar.ForeColor = System.Drawing.SystemColors.ControlText;

                            #region 建立提示訊息框
                            Label ltext1 = new Label();
                            locationpoint.Clear();
                            shorts = "label";
                            locationpoint = GetControlLocation(f2, "ItemID", shorts);
                            ltext1.AutoSize = true;
                            ltext1.Name = "Notice1";
                            ltext1.Text = "※ 若需詳細紀錄銀行餘額，請改至【銀行往來管理】操作。";
                            // The first notice sits 47 pixels below the bottom of the account
                            // caption, which is entry 1 plus entry 3. The second notice sits 10
                            // pixels below the first.
                            ltext1.Top = locationpoint[1] + locationpoint[3] + 47;
                            ltext1.Left = locationpoint[0];
                            ltext1.BackColor = Color.Transparent;
                            ltext1.Font = new Font("微軟正黑體", (float)12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0x88)));
                            ltext1.ForeColor = Color.FromArgb(13, 157, 218);

                            Label ltext2 = new Label();
                            ltext2.AutoSize = true;
                            ltext2.Name = "Notice2";
                            ltext2.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他存款明細】。";
                            ltext2.Top = ltext1.Top + ltext1.Height + 10;
                            ltext2.Left = ltext1.Left;
                            ltext2.BackColor = Color.Transparent;
                            ltext2.Font = new Font("微軟正黑體", (float)12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0x88)));
                            ltext2.ForeColor = Color.FromArgb(13, 157, 218);
                            #endregion

                            // The order of adding matters. The OK branch walks this collection in
                            // order after the three captions, so it checks the deposit text first,
                            // then the account code, then the amount, and the first failure stops
                            // the walk.
                            f2.ifRectangleChart1.Controls.Add(txName);
                            f2.ifRectangleChart1.Controls.Add(txElement);
                            f2.ifRectangleChart1.Controls.Add(txAmmount);
                            f2.ifRectangleChart1.Controls.Add(cbItemID);

                            f2.ifRectangleChart1.Controls.Add(lbItemName);
                            f2.ifRectangleChart1.Controls.Add(lbdollar);
                            f2.ifRectangleChart1.Controls.Add(lbsmallItemName);

                            f2.ifRectangleChart1.Controls.Add(ltext1);
                            f2.ifRectangleChart1.Controls.Add(ltext2);

                            // GAAP and EAS preset the same code and IFRS presets another. Any
                            // other AccStandard leaves the box empty, which the OK check then
                            // rejects with a prompt to enter an account.
                            string strAccStandard = AccStandard;
                            switch (strAccStandard)
                            {
                                case "GAAP":
                                    txElement.Text = "1113";
                                    break;
                                case "EAS":
                                    txElement.Text = "1113";
                                    break;
                                case "IFRS":
                                    txElement.Text = "110102";
                                    break;
                            }
                            #endregion

                            DialogResult dr2;
                            dr2 = f2.ShowDialog();
                            // Cancelling asks for confirmation only when v already holds records,
                            // which happens after returning here from step 4. Answering No keeps x
                            // at 3, which rebuilds this page from scratch.
                            if (dr2 == DialogResult.Cancel)
                            {
                                //若要取消傳票，必須確認使用者是否要放置傳票紀錄
                                if (v.Records.Count > 0)
                                {
                                    IFMessageBoxDialogResult msgResult = IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question);
                                    if (msgResult == IFMessageBoxDialogResult.Yes)
                                    {
                                        x = 0;
                                    }
                                    else
                                    {
                                        x = 3;
                                    }
                                }
                                else
                                {
                                    x = 0;
                                }
                            }
                            else if (dr2 == DialogResult.OK)
                            {

                                // ItemIDname and depositamt stay empty and zero unless their
                                // checks pass. The final condition tests them together with gb, so
                                // a record is added only when all three boxes were accepted.
                                string ItemIDname = "";
                                string portalnotes = "";
                                decimal depositamt = 0;

                                Record rc = new Record();
                                foreach (System.Windows.Forms.Control controls in f2.ifRectangleChart1.Controls)
                                {

                                    if (controls.Name == "txItemID")
                                    {
                                        if (!string.IsNullOrEmpty(controls.Text))
                                        {
                                            // CheckExistItem supplies the text written back into
                                            // the box whether or not it succeeds. On failure the
                                            // box gets focus and the walk stops, leaving x at 3 so
                                            // the page is shown again.
                                            if (!CheckExistItem(controls.Text, out ItemIDname))
                                            {
                                                controls.Text = ItemIDname;
                                                controls.Focus();
                                                gb = false;
                                                break;
                                            }
                                            else
                                            {
                                                controls.Text = ItemIDname;
                                                gb = true;
                                            }

                                        }
                                        else
                                        {
                                            IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                            gb = false;
                                            break;
                                        }
                                    }

                                    if (controls.Name == "txAmount")
                                    {
                                        if (string.IsNullOrEmpty(controls.Text))
                                        {
                                            IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                            gb = false;
                                            break;
                                        }
                                        else
                                        {
                                            // Zero and negative amounts are refused. A positive
                                            // amount is rounded by RoundValue to strDecime places;
                                            // for example, 1234.567 with 2 places becomes 1234.57.
                                            if (Convert.ToDecimal(controls.Text) > 0)
                                            {
                                                depositamt = objUti.RoundValue(Convert.ToDecimal(controls.Text), strDecime);

                                                gb = true;
                                            }
                                            else
                                            {
                                                IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                                gb = false;
                                                break;
                                            }
                                        }
                                    }

                                    if (controls.Name == "txName")
                                    {
                                        if (string.IsNullOrEmpty(controls.Text))
                                        {
                                            IFMessage.Show("存款明細不可空白!" + Environment.NewLine + "可以填寫存款帳號、戶名、單號或其他需註記事項等。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                            gb = false;
                                            break;
                                        }
                                        else
                                        {
                                            portalnotes = controls.Text.Trim();
                                            gb = true;
                                        }
                                    }
                                }

                                // The record gets the checked account code and the department from
                                // step 2, the trimmed deposit text as its note, and the rounded
                                // amount on the debit side.
                                if (!string.IsNullOrEmpty(ItemIDname) && depositamt > 0 && gb)
                                {
                                    rc.Add(ItemIDname, depno);
                                    rc.Note = portalnotes;
                                    rc.Debit = depositamt;

                                    // With startprocess true, the amount is added to the total.
                                    // For example, 1000 and then 250.50 on two passes give 1250.50
                                    // for the cash page.
                                    if (startprocess)
                                    {
                                        withdrawamt = withdrawamt + depositamt;
                                    }
                                    else
                                    {
                                        withdrawamt = 0;
                                    }

                                    // The same Record instance goes into both v and r, so the
                                    // step-4 grid and the saved voucher show the same values for
                                    // it.
                                    v.AddRecord(rc);
                                    r.Add(rc); // 將紀錄保存到一個list內
                                    x = x + 1;
                                }
                            }
                        }
                        break;
                    #endregion
                    #region 單據填寫第二頁
                    // Shows the deposit lines of the current document as a read-only grid before
                    // moving on to the cash page.
                    case 4:
                        {
                            frmDvalue f3 = new frmDvalue();
                            //以下物件的設定如果調整時，請將物件設定一併變更
                            f3.btnAdd.Visible = true;
                            f3.btnAdd.Text = "新增其他存款明細";
                            f3.StepNote.Text = "已為您新增此存款單據的科目明細，您可以點選【新增其他存款明細】填寫此存款單據的其他明細，若沒有其他存款明細，請點選【下一步】填寫該單據之支付金額。";

                            //設定DGV上方說明的文字
                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine("以下為存款明細清單(分錄摘要清單)：");
                            f3.lblocation.Location = new Point(22, 39); //lblocation

                            //建立文字說明標籤
                            Label lb = new Label();
                            lb.AutoSize = true;
                            lb.Left = f3.lblocation.Left;
                            lb.Top = f3.lblocation.Top;
                            lb.Text = sb.ToString();
                            lb.BackColor = Color.Transparent;
                            f3.ifRectangleChart1.Controls.Add(lb);

                            //建立放置DataGridView的容器
                            Panel PanelContainer = new Panel();
                            //設定大小
                            PanelContainer.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                            PanelContainer.Left = lb.Left;
                            PanelContainer.Top = lb.Top + lb.Height + 24;
                            PanelContainer.Name = "dgvPanel";
                            // The panel is inset by its own Left on both sides and by its Top at
                            // both ends. With a 900 × 500 chart, Left 22 and Top 90, it becomes
                            // 856 × 320.
                            PanelContainer.Size = new Size(f3.ifRectangleChart1.Width - PanelContainer.Left * 2, f3.ifRectangleChart1.Height - PanelContainer.Top * 2);
                            f3.ifRectangleChart1.Controls.Add(PanelContainer);

                            //摘要欄位
                            DataGridViewTextBoxColumn Dcolumn4 = new DataGridViewTextBoxColumn();
                            Dcolumn4.HeaderText = "摘要(存款明細/單號)";
                            Dcolumn4.Name = "dproduct";
                            Dcolumn4.ReadOnly = true;
                            Dcolumn4.Width = 350;
                            // Columns bind by DataPropertyName to members of Record, and
                            // AutoGenerateColumns is turned off below. Only these five columns
                            // appear, in the order account code, name, note, amount, then an
                            // unbound filler.
                            Dcolumn4.DataPropertyName = "note";


                            DataGridViewTextBoxColumn Dcolumn5 = new DataGridViewTextBoxColumn();
                            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
                            //靠右對齊
                            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                            Dcolumn5.DefaultCellStyle = dataGridViewCellStyle1;
                            Dcolumn5.HeaderText = "金額";
                            Dcolumn5.Name = "dAmount";
                            Dcolumn5.ReadOnly = true;
                            Dcolumn5.Width = 200;
                            Dcolumn5.DataPropertyName = "Debit";
                            // The pattern repeats strDecime zeros after the point; with strDecime
                            // 2, an amount of 1250.5 displays as 1,250.50.
                            Dcolumn5.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);

                            //會計科目欄位
                            DataGridViewTextBoxColumn Dcolumn7 = new DataGridViewTextBoxColumn();
                            Dcolumn7.HeaderText = "會計科目";
                            Dcolumn7.Name = "dItemID";
                            Dcolumn7.ReadOnly = true;
                            Dcolumn7.Width = 120;
                            Dcolumn7.DataPropertyName = "ItemID";

                            //科目名稱欄位
                            DataGridViewTextBoxColumn Dcolumn6 = new DataGridViewTextBoxColumn();
                            Dcolumn6.HeaderText = "科目名稱";
                            Dcolumn6.Name = "dItemIDName";
                            Dcolumn6.ReadOnly = true;
                            Dcolumn6.Width = 280;
                            Dcolumn6.DataPropertyName = "ItemChineseName";

                            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;

                            //填滿剩餘寬度的欄位
                            DataGridViewTextBoxColumn Dcolumn8 = new DataGridViewTextBoxColumn();
                            // The unnamed filler column takes the leftover width, so the fixed
                            // columns keep their sizes when the anchored panel is resized.
                            Dcolumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                            Dcolumn8.HeaderText = "";
                            Dcolumn8.Name = "d";
                            Dcolumn8.ReadOnly = true;

                            //設定DataGridView樣式
                            DataGridView dgv3 = new DataGridView();
                            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
                            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
                            var dataGridViewCellStyle6 = new DataGridViewCellStyle();


                            PanelContainer.Controls.Add(dgv3);
                            dgv3.Dock = System.Windows.Forms.DockStyle.Fill;
                            dgv3.BackgroundColor = System.Drawing.Color.White;
                            dgv3.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
                            // DatagridView欄位岶頭樣式
                            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(232, 246, 252);
                            dataGridViewCellStyle4.Font = new Font("微軟正黑體", (float)12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
                            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(228, 243, 255);
                            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                            dgv3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;

                            // DatagridView欄位樣式
                            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
                            dataGridViewCellStyle5.Font = new Font("微軟正黑體", (float)12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
                            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(213, 233, 243);
                            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
                            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                            dgv3.DefaultCellStyle = dataGridViewCellStyle5;

                            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
                            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
                            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
                            dgv3.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;

                            dgv3.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
                            dgv3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                            dgv3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                            dgv3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                        Dcolumn7,Dcolumn6,Dcolumn4,Dcolumn5,Dcolumn8});
                            dgv3.EnableHeadersVisualStyles = false;
                            dgv3.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
                            dgv3.BackgroundColor = System.Drawing.Color.White;
                            dgv3.ForeColor = System.Drawing.SystemColors.ControlText;
                            dgv3.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
                            dgv3.Name = "productdgv";
                            dgv3.RowHeadersVisible = false;
                            dgv3.RowTemplate.Height = 24;
                            dgv3.AutoGenerateColumns = false;
                            // The grid is bound to r, which step 3 appends to, so each visit lists
                            // every deposit line of the current document so far.
                            dgv3.DataSource = r;

                            // OK goes to the cash page and Yes returns to step 3 for another
                            // deposit line. Cancel ends the wizard without the confirmation that
                            // step 3 asks for.
                            DialogResult dr3 = f3.ShowDialog();
                            if (dr3 == DialogResult.Cancel)
                            {
                                x = 0;
                            }
                            else if (dr3 == DialogResult.OK)
                            {
                                x = x + 1;
                            }
                            else if (dr3 == DialogResult.Yes)
                            {
                                x = x - 1;
                            }
                            break;
                        }
                    #endregion
                    #region 單據填寫第三頁
                    // Builds the offsetting cash page as a row of controls chained left to right,
                    // each placed from the one before it through GetControlLocation, then shows
                    // the deposit total in the button panel.
                    case 5:
                        {
                            string shorts = "";
                            frmCvalue fCash = new frmCvalue();
                            // The next button starts disabled and DCtype is 1; both, along with
                            // Depno and Amount below, are handed to frmCvalue for its own code to
                            // use.
                            fCash.btnNext.Enabled = false;
                            fCash.DCtype = 1;
                            fCash.lbPoint.Location = new Point(97, 136);
                            fCash.lbPoint.Text = "現        金";
                            fCash.Depno = depno;
                            fCash.StepNote.Text = "請填寫此次存款的金額，【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";

                            List<int> locationpoint = new List<int>();
                            fCash.btnNext.TabIndex = 18;
                            fCash.btnCancel.TabIndex = 19;

                            //現金名稱
                            Label lbpayname = new Label();
                            lbpayname.AutoSize = false;
                            lbpayname.BackColor = Color.Transparent;
                            lbpayname.Font = new Font("微軟正黑體", (float)12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                            lbpayname.ForeColor = System.Drawing.SystemColors.ControlText;
                            lbpayname.Left = fCash.lbPoint.Left;
                            lbpayname.Top = fCash.lbPoint.Top;
                            lbpayname.Name = "lbpaynameCash";
                            lbpayname.Text = "現        金";
                            lbpayname.Size = new Size(110, 27);
                            fCash.ifRectangleChart1.Controls.Add(lbpayname);

                            //現金金額
                            TextBox txAmountCash = new TextBox();
                            locationpoint.Clear();
                            shorts = "label";
                            // Each control in this row is positioned from the previous one. The
                            // amount box starts at entries 0 plus 2 of the cash caption, and the
                            // unit label sits 4 pixels past the amount box. The account box and
                            // combo sit 5 pixels past the unit label, and the name labels 5 pixels
                            // past the combo.
                            locationpoint = GetControlLocation(fCash, "lbpaynameCash", shorts);
                            txAmountCash.Font = new Font("微軟正黑體", (float)12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                            txAmountCash.Left = locationpoint[0] + locationpoint[2];
                            txAmountCash.Top = locationpoint[1] - 3;
                            txAmountCash.Name = "txAmountCash";
                            txAmountCash.Size = new Size(130, 32);
                            txAmountCash.Text = "0";
                            txAmountCash.TabIndex = 0;
                            txAmountCash.TextAlign = HorizontalAlignment.Right;
                            txAmountCash.TextChanged += new System.EventHandler(fCash.txCash_TextChanged);
                            txAmountCash.Validating += new CancelEventHandler(fCash.txCash_Validating);
                            // The cash amount box uses fCash's handlers for text change,
                            // validation and key presses.
                            txAmountCash.KeyPress += new KeyPressEventHandler(fCash.txAmount_KeyPress);
                            fCash.ifRectangleChart1.Controls.Add(txAmountCash);

                            //金額單位
                            Label lbCash = new Label();
                            lbCash.AutoSize = false;
                            locationpoint.Clear();
                            shorts = "textbox";
                            locationpoint = GetControlLocation(fCash, "txAmountCash", shorts);
                            lbCash.BackColor = Color.Transparent;
                            lbCash.Font = new Font("微軟正黑體", (float)12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                            lbCash.ForeColor = System.Drawing.SystemColors.ControlText;
                            lbCash.Left = locationpoint[0] + locationpoint[2] + 4;
                            lbCash.Top = locationpoint[1] + 3;
                            lbCash.Name = "lbCash";
                            lbCash.Size = new Size(25, 20);
                            lbCash.Text = "元";
                            fCash.ifRectangleChart1.Controls.Add(lbCash);

                            //現金會計科目
                            TextBox txitemCash = new TextBox();
                            locationpoint.Clear();
                            shorts = "label";
                            locationpoint = GetControlLocation(fCash, "lbCash", shorts);
                            txitemCash.Font = new Font("微軟正黑體", (float)12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                            txitemCash.Left = locationpoint[0] + locationpoint[2] + 5;
                            txitemCash.Top = locationpoint[1] - 3;
                            txitemCash.Name = "txitemCash";
                            txitemCash.Size = new Size(95, 32);
                            txitemCash.ReadOnly = true;
                            txitemCash.Validating += new CancelEventHandler(fCash.txitem_Validating);
                            fCash.ifRectangleChart1.Controls.Add(txitemCash);

                            //現金會計科目下拉式選單
                            ComboBox cboCash = new ComboBox();
                            locationpoint.Clear();
                            shorts = "label";
                            locationpoint = GetControlLocation(fCash, "lbCash", shorts);
                            cboCash.Font = new Font("微軟正黑體", (float)12.55, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                            cboCash.ForeColor = System.Drawing.SystemColors.ControlText;
                            cboCash.FormattingEnabled = true;
                            cboCash.Left = locationpoint[0] + locationpoint[2] + 5;
                            cboCash.Top = locationpoint[1] - 3;
                            cboCash.Name = "cboCash";
                            cboCash.TabIndex = 6;
                            cboCash.Size = new Size(113, 28);
                            cboCash.Click += new System.EventHandler(fCash.cboItem_Click);
                            fCash.ifRectangleChart1.Controls.Add(cboCash);

                            //會計科目名稱
                            Label lbnameCash = new Label();
                            locationpoint.Clear();
                            shorts = "combobox";
                            locationpoint = GetControlLocation(fCash, "cboCash", shorts);
                            lbnameCash.AutoSize = true;
                            lbnameCash.BackColor = Color.Transparent;
                            lbnameCash.Font = new Font("微軟正黑體", (float)12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                            lbnameCash.ForeColor = System.Drawing.SystemColors.ControlText;
                            lbnameCash.Left = locationpoint[0] + locationpoint[2] + 5;
                            lbnameCash.Top = locationpoint[1] + 3;
                            lbnameCash.Name = "lbnameCash";
                            lbnameCash.Size = new Size(103, 28);
                            fCash.ifRectangleChart1.Controls.Add(lbnameCash);

                            //會計科目縮小顯示名字
                            Label lbsmallnameCash = new Label();
                            locationpoint.Clear();
                            shorts = "combobox";
                            locationpoint = GetControlLocation(fCash, "cboCash", shorts);
                            lbsmallnameCash.AutoSize = true;
                            lbsmallnameCash.BackColor = Color.Transparent;
                            lbsmallnameCash.Font = new Font("微軟正黑體", (float)12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                            lbsmallnameCash.ForeColor = System.Drawing.SystemColors.ControlText;
                            lbsmallnameCash.Left = locationpoint[0] + locationpoint[2] + 5;
                            lbsmallnameCash.Top = locationpoint[1] + 3;
                            lbsmallnameCash.Name = "lbsmallnameCash";
                            lbsmallnameCash.Size = new Size(188, 24);
                            fCash.ifRectangleChart1.Controls.Add(lbsmallnameCash);

                            //摘要標題
                            Label lbnoteCash = new Label();
                            lbnoteCash.AutoSize = true;
                            locationpoint.Clear();
                            shorts = "label";
                            // The note caption is placed from a control named lbname on fCash, not
                            // from a control added here, 110 pixels past that control's entries 0
                            // plus 2.
                            locationpoint = GetControlLocation(fCash, "lbname", shorts);
                            lbnoteCash.BackColor = Color.Transparent;
                            lbnoteCash.Font = new Font("微軟正黑體", (float)12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                            lbnoteCash.ForeColor = System.Drawing.SystemColors.ControlText;
                            lbnoteCash.Left = locationpoint[0] + locationpoint[2] + 110;
                            lbnoteCash.Top = locationpoint[1];
                            lbnoteCash.Name = "lbnoteCash";
                            lbnoteCash.Text = "摘要";
                            fCash.ifRectangleChart1.Controls.Add(lbnoteCash);

                            //摘要輸入框
                            TextBox txnoteCash = new TextBox();
                            locationpoint.Clear();
                            shorts = "label";
                            locationpoint = GetControlLocation(fCash, "lbnoteCash", shorts);
                            txnoteCash.Font = new Font("微軟正黑體", (float)12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0x88)));
                            txnoteCash.Left = locationpoint[0] + locationpoint[2] + 6;
                            txnoteCash.Top = locationpoint[1] - 3;
                            txnoteCash.Name = "txnoteCash";
                            txnoteCash.TabIndex = 12;
                            // The width fills to near the form's right edge: form width minus Left
                            // minus the box's width before this assignment minus 10. With a form
                            // 1000 wide, Left 600 and an earlier width of 100, the result is 290.
                            txnoteCash.Size = new Size(fCash.Width - txnoteCash.Left - txnoteCash.Width - 10, 32);
                            txnoteCash.MaxLength = 50;
                            fCash.ifRectangleChart1.Controls.Add(txnoteCash);

                            //銀行存款總金額
                            Label lbDtotal = new Label();
                            lbDtotal.AutoSize = true;
                            lbDtotal.BackColor = Color.Transparent;
                            lbDtotal.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0x88)));
                            lbDtotal.ForeColor = Color.Blue;
                            lbDtotal.Left = fCash.lbPoint.Left + 20;
                            lbDtotal.Top = 20;
                            lbDtotal.Name = "lbDtotal";
                            // The deposit total from step 3 is shown in the strDecime pattern and
                            // passed in through Amount. The step note asks the user to run a trial
                            // balance against it before going on.
                            lbDtotal.Text = "銀行存款金額：" + withdrawamt.ToString("##,##0." + new string('0', strDecime));
                            fCash.Buttonpanel.Controls.Add(lbDtotal);
                            fCash.Amount = withdrawamt;

                            //已存入金額
                            Label lbCtotal = new Label();
                            lbCtotal.AutoSize = true;
                            lbCtotal.BackColor = Color.Transparent;
                            lbCtotal.Font = new Font("微軟正黑體", (float)13.25, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0x88)));
                            lbCtotal.ForeColor = Color.Red;
                            lbCtotal.Top = lbDtotal.Top;
                            lbCtotal.Left = lbDtotal.Left + lbDtotal.Width + 30;
                            lbCtotal.Name = "lbCtotal";
                            lbCtotal.Text = "已存入金額：0";
                            // Amountname is set to the same caption that the credited-total label
                            // starts with. That label sits 30 pixels right of the deposit total.
                            fCash.Amountname = "已存入金額";
                            fCash.Buttonpanel.Controls.Add(lbCtotal);

                            // The preset cash account depends on AccStandard, with GAAP and EAS
                            // sharing one code. The name is read from the first matching row of
                            // dtAccitem, so dtAccitem must contain that code or the [0] index
                            // throws. Other standards leave both controls empty.
                            switch (AccStandard)
                            {
                                case "GAAP":
                                    foreach (System.Windows.Forms.Control controls in fCash.ifRectangleChart1.Controls)
                                    {
                                        switch (controls.Name)
                                        {
                                            case "txitemCash":
                                                controls.Text = "1111";
                                                break;
                                            case "lbnameCash":
                                                controls.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                                break;
                                        }
                                    }
                                    break;
                                case "EAS":
                                    foreach (System.Windows.Forms.Control controls in fCash.ifRectangleChart1.Controls)
                                    {
                                        switch (controls.Name)
                                        {
                                            case "txitemCash":
                                                controls.Text = "1111";
                                                break;
                                            case "lbnameCash":
                                                controls.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                                break;
                                        }
                                    }
                                    break;
                                case "IFRS":
                                    foreach (System.Windows.Forms.Control controls in fCash.ifRectangleChart1.Controls)
                                    {
                                        switch (controls.Name)
                                        {
                                            case "txitemCash":
                                                controls.Text = "110101";
                                                break;
                                            case "lbnameCash":
                                                controls.Text = dtAccitem.Select("ItemID='110101'")[0]["ItemChineseName"].ToString();
                                                break;
                                        }
                                    }
                                    break;
                            }

                            DialogResult drCash = fCash.ShowDialog();
                            // Both are cleared once the cash page closes, whatever its result, so
                            // the next deposit total starts from zero.
                            startprocess = false;
                            withdrawamt = 0;
                            if (drCash == DialogResult.Cancel)
                            {
                                x = 0;
                            }
                            else if (drCash == DialogResult.OK)
                            {
                                // The cash page's records are copied into v only on OK, in
                                // recordlist order; listcount keeps their count in a field.
                                listcount = fCash.recordlist.Count;
                                for (int k = 0; k <= listcount - 1; k++)
                                {
                                    v.AddRecord(fCash.recordlist[k]);
                                }
                                x = x + 1;
                            }
                            else if (drCash == DialogResult.Yes)
                            {
                                // Yes returns to the deposit list of step 4 without adding any
                                // cash records.
                                x = x - 1;
                            }
                            break;
                        }
                    #endregion
                    #region 單據確認頁
                    // Shows the whole voucher for confirmation. OK saves it, Yes starts another
                    // source document in the same voucher, and Cancel ends without saving.
                    case 6:
                        {
                            frmview f4 = new frmview();
                            f4.btnAdd.Text = "新增其他銀行存款單據(原始憑證)";
                            f4.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他銀行存款單據(原始憑證)】。";

                            f4.dgvVoucherView.AutoGenerateColumns = false;
                            f4.dgvVoucherView.Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                            f4.dgvVoucherView.Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                            // ToList gives the grid its own list built from v.Records. The two
                            // amount columns use the same strDecime pattern as the other pages.
                            f4.dgvVoucherView.DataSource = v.Records.ToList();

                            // Only groupBox1's labels are filled; the outer loop over the chart's
                            // controls only sets how many times the same assignments repeat. Every
                            // control name in groupBox1 must be at least two characters long, or
                            // Substring throws.
                            foreach (System.Windows.Forms.Control controls in f4.ifRectangleChart1.Controls)
                            {
                                foreach (System.Windows.Forms.Control controls2 in f4.groupBox1.Controls)
                                {
                                    // Names starting with LB in any letter case are matched on the
                                    // rest of the name, such as lbDate or LBNote. Names with other
                                    // suffixes are left alone.
                                    if (controls2.Name.Substring(0, 2).ToUpper() == "LB")
                                    {
                                        switch (controls2.Name.Substring(2))
                                        {
                                            case "Date":
                                                controls2.Text = v.Date.ToString("yyyy-MM-dd");
                                                break;
                                            case "Note":
                                                controls2.Text = v.Note;
                                                break;
                                            case "Curr":
                                                controls2.Text = v.currName;
                                                break;
                                            case "Rate":
                                                controls2.Text = v.currRate.ToString();
                                                break;
                                            case "Systime":
                                                // The time written here is read back later for
                                                // SysDate.
                                                controls2.Text = DateTime.Now.ToString();
                                                break;
                                            case "SysUser":
                                                controls2.Text = WinAppHelper.GetCurrentUserNo;
                                                break;
                                            case "SysName":
                                                controls2.Text = WinAppHelper.CurrentUserName;
                                                break;
                                            case "Voucount":
                                                controls2.Text = VouCount.ToString();
                                                break;
                                            case "DAmount":
                                                controls2.Text = v.Debit.ToString("##,##0." + new string('0', strDecime));
                                                break;
                                            case "CAmount":
                                                controls2.Text = v.Credit.ToString("##,##0." + new string('0', strDecime));
                                                break;
                                        }
                                    }
                                }
                            }


                            DialogResult dr4;


                            // Save failures below leave x at 6, so the loop shows this
                            // confirmation page again. Both answers to the success prompt set x to
                            // 0.
                            if ((dr4 = f4.ShowDialog()) == DialogResult.Cancel)
                            {
                                x = 0;
                            }
                            else if (dr4 == DialogResult.OK)
                            {
                                #region 儲存傳票單號
                                string voucherNo = "";

                                try
                                {
                                    // The save set holds two tables copied in schema only from
                                    // dsVOUTemplate and renamed VOU100Master and VOU100Detail;
                                    // RunAddData receives them together.
                                    DataSet dsSave = new DataSet();

                                    DataTable dtMaster = new DataTable();

                                    dtMaster = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                    dtMaster.TableName = "VOU100Master";
                                    dsSave.Tables.Add(dtMaster);

                                    DataRow dr;

                                    string strDate = v.Date.ToString("yyyy/MM/dd");
                                    try
                                    {
                                        // The voucher number comes from AddID for the voucher
                                        // date. An empty result or any error there is rethrown
                                        // with a prefixed message and reaches the outer catch,
                                        // which shows it before RunAddData is called.
                                        voucherNo = objVOU100.AddID(strDate);
                                        if (string.IsNullOrEmpty(voucherNo))
                                            throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                    }
                                    catch (Exception e)
                                    {
                                        throw new Exception("傳票編號發生錯誤" + e.Message);
                                    }

                                    dr = dtMaster.NewRow();
                                    //取得傳票號碼
                                    dr["VoucherID"] = voucherNo;
                                    //傳票種類
                                    dr["VoucherType"] = "3";
                                    //重印次數
                                    dr["VouCount"] = 0;
                                    //操作人員=登入人員
                                    dr["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                    // Parsed back from the time text on the confirmation page in
                                    // the current culture, so SysDate is the moment the page was
                                    // filled, to the second.
                                    dr["SysDate"] = Convert.ToDateTime(f4.lbSystime.Text);
                                    //狀態
                                    dr["Status"] = "1";
                                    //傳票日期
                                    dr["VoucherDate"] = v.Date;
                                    //摘要
                                    dr["Notes"] = v.Note;
                                    //金額
                                    dr["Amount"] = v.Debit;
                                    //幣別
                                    dr["CurrName"] = v.currName;
                                    //匯率
                                    dr["ExcRate"] = v.currRate;
                                    dr["Source"] = "產生自智能傳票精靈";
                                    // VouCount is assigned twice, and this later assignment with
                                    // the wizard's document count is the value stored.
                                    dr["VouCount"] = VouCount;


                                    dtMaster.Rows.Add(dr);
                                    DataTable dtDetail = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                    dtDetail.TableName = "VOU100Detail";
                                    int seq = 1;
                                    // Builds one detail row per record in v, debit and cash alike,
                                    // numbered 1, 2, 3 in record order. Home-currency amounts are
                                    // multiplied by the master rate, while the Curr columns keep
                                    // the entered amounts. At rate 1 a debit of 1000 stores 1000
                                    // in both; at rate 30 it stores 30000 and 1000.
                                    for (int i = 0; i < v.Records.Count; i++)
                                    {
                                        DataRow drs = dtDetail.NewRow();

                                        //給號碼
                                        drs["VoucherID"] = voucherNo;
                                        //給序號
                                        drs["SEQ"] = seq;
                                        //給會計科目代碼
                                        drs["ItemID"] = v.Records[i].ItemID;
                                        //給部門編號
                                        drs["DepNo"] = v.Records[i].DepNo;
                                        //借方金額
                                        drs["DAmount"] = v.Records[i].Debit * Convert.ToDecimal(dr["ExcRate"]);
                                        //貸方金額
                                        drs["CAmount"] = v.Records[i].Credit * Convert.ToDecimal(dr["ExcRate"]);
                                        drs["CurrDAmount"] = v.Records[i].Debit;
                                        drs["CurrCAmount"] = v.Records[i].Credit;
                                        drs["Notes"] = v.Records[i].Note;
                                        dtDetail.Rows.Add(drs);
                                        //給序號+1
                                        seq += 1;

                                    }




                                    dsSave.Tables.Add(dtDetail);
                                    // RunAddData receives both tables at once. A false result
                                    // shows a failure message and leaves x at 6.
                                    if (objVOU100.RunAddData(dsSave))
                                    {
                                        if (IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine +
                                                        "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine +
                                                        "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。"
                                                        , "新增傳票成功",
                                                        com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.YesNo, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Information) == IFMessageBoxDialogResult.Yes)
                                        {
                                            // 開啟傳票登錄維護作業
                                            x = 0;
                                            // Filters the maintenance form to the new voucher
                                            // number, with a date range wide enough to include any
                                            // voucher date, before opening it.
                                            objVOU100.BegID = voucherNo;
                                            objVOU100.EndID = "";
                                            objVOU100.BegDate = "1911/01/01";
                                            objVOU100.EndDate = "9990/12/31";
                                            objVOU100.Type = "0";
                                            ToOpenForm("VOU100");

                                        }
                                        else
                                        {
                                            x = 0;
                                        }
                                    }
                                    else
                                    {
                                        IFMessage.Show("傳票資料產生失敗!!", "Error", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any exception from numbering, row building or saving lands
                                    // here. The number is cleared, the message is shown and x
                                    // stays at 6.
                                    voucherNo = "";
                                    IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Error);
                                }
                                #endregion

                            }
                            else if (dr4 == DialogResult.Yes)
                            {
                                // Another source document reuses v, so its records add to the same
                                // voucher. r is emptied so step 4 lists only the new document's
                                // lines, and VouCount becomes 2, 3 and so on.
                                x = 3;
                                VouCount = VouCount + 1;
                                r.Clear();
                            }

                            break;
                        }
                        #endregion
                }
            }
        }
    }
}
