/*
 * Runs a step-by-step wizard that records one packaging-material purchase as an accounting
 * voucher, as part of the form class frmVOU000. After an intro dialog, a loop reads the local
 * count and builds one dialog for each step from 2 to 7 at run time. It shows that dialog modally,
 * then moves count forward, back, or to 0 to stop. Item lines (step 3) and the tax line (step 5)
 * go into the Voucher v and the running sum presum, and step 6 adds the payment lines that
 * frmCvalue collects. Step 7 reviews v and saves it through objVOU100. The class fields strDecime,
 * depno, VouCount, startprocess, listcount and AccStandard carry state between the steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCDAL;
using ACCDAL.BAS;
using ACCDAL.ProcessDAL;
using ACCVOU.Voucherelf;
using ACCPub;

namespace ACCVOU
{
    public partial class frmVOU000 : ACCBase.FormBase
    {
        /// <summary>
        /// Returns when the intro is cancelled or when count reaches 0. count picks the step: 2
        /// basic data, 3 one item line, 4 item list, 5 tax, 6 payment, 7 review and save. OK
        /// usually raises count by one, Cancel sets it to 0, and Yes steps back (4 to 3, 6 to 5)
        /// or, from step 7, starts another source document at step 3. v collects every record
        /// across all steps and documents. recorddetail only holds the item records of the current
        /// document, for the step 4 grid.
        /// </summary>
        private void buypackaging()
        {
            //---------------用來控制回上一步的地方
            int count = 1;
            //加總記錄的金額
            decimal presum;
            // presum sums the rounded item amounts from step 3 and the tax from step 5, and step 6
            // shows it as the amount to be paid. Example: items of 1,000 and 500 with tax 75 give
            // 1,575. It is reset to 0 as soon as the step 6 dialog closes.
            presum = 0;
            //重新更新零次表單
            VouCount = 0;
            //取得小數位數
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
            //宣告傳票類別(存取所有會更新的結果)
            Voucher v = new Voucher();
            //宣告Intro表單(流程說明)
            frmIntro f1 = new frmIntro();
            //宣告紀錄類別
            List<Record> recorddetail = new List<Record>();
            //*流程說明文字部分
            f1.StepNote.Text = "您此次要登錄的為【購買包裝材料】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            // The intro dialog only informs and keeps no input. Its notes match the loop below:
            // once a step is passed with OK, its values are not edited again, and only the Yes
            // results of steps 4, 6 and 7 move count backwards.
            f1.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" +
                Environment.NewLine + "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine +
                "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            f1.lbnoticesign.Text = "注意事項：";
            f1.lbprocesssign.Text = "流程說明：";
            f1.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine +
                "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine +
                "3、填寫購買包裝材料品項的明細、金額（未稅價）、所屬的會計科目。" + Environment.NewLine +
                "4、填寫此次購買包裝材料的稅額、所屬的會計科目，以及其他需註記事項（備註）。 " + Environment.NewLine +
                "5、選擇支付貨款的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine +
                "6、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            //*取消和下一步按鈕的顏色、字體、背景顏色、邊框
            f1.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            f1.btnStart.ForeColor = Color.White;
            f1.btnCancel.BackColor = Color.White;
            f1.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
            //*顯示視窗
            if (f1.ShowDialog() == DialogResult.Cancel)
            {
                // Cancelling the intro returns before count or v are used, so nothing is saved and
                // VouCount stays at the 0 set above.
                return;
            }
            // count becomes 2, so the condition count > 1 holds and step 2 runs first; any branch
            // that sets count to 0 ends the loop and the method.
            count++;
            // Each pass builds a brand-new dialog for the current step, so coming back to a step
            // (count = 3 again, for example) shows fresh controls with default values rather than
            // the earlier input.
            while (count > 1)
            {
                // A count outside 2 to 7 would fall to default and change nothing; none of the
                // branches below produce such a value.
                switch (count)
                {
                    // Step 2 collects the voucher date, note and department from frmBasic.
                    case 2:
                        //宣告第一個視窗(購買包裝材料基本視窗)
                        frmBasic f2 = new frmBasic();
                        // VouCount counts source documents in this voucher: it is 1 here and grows
                        // by one for each Yes in step 7. The review shows it and the master row
                        // saves it.
                        VouCount = 1;
                        f2.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        f2.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        f2.btnNext.ForeColor = Color.White;
                        f2.btnCancel.BackColor = Color.White;
                        f2.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
                        // A result other than OK or Cancel leaves count at 2, so the loop shows
                        // the basic dialog again.
                        DialogResult f2result = f2.ShowDialog();
                        if (f2result == DialogResult.Cancel)
                        {
                            // Cancel at this step ends the wizard at once; v has no records yet,
                            // so no confirmation is needed.
                            count = 0;
                            break;
                        }
                        else if (f2result == DialogResult.OK)
                        {
                            //*宣告一個傳輸變數
                            DataSet ds = new BAS180().CreateDataSet();
                            // The date and note are kept on v and later shown in the step 7 group
                            // box and written to the master row.
                            v.Note = f2.note;
                            v.Date = f2.date;
                            // The currency name is the VouCurrency parameter. The loop looks for
                            // the Currency row whose CurrEnglishName equals it and copies its
                            // ExcRate. If no row matches, currRate is left as it was. Example: a
                            // matching row with ExcRate 30 gives currRate 30, and step 7
                            // multiplies every amount by it for the base columns.
                            v.currName = objUti.GetParValue("VouCurrency");
                            foreach (DataRow row in ds.Tables["Currency"].Rows)
                            {
                                if (row["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    v.currRate = Convert.ToDecimal(row["ExcRate"]);
                                    break;
                                }
                            }
                            // depno is kept in a field because later steps attach it to each
                            // record: Record.Add in steps 3 and 5, and f6.Depno in step 6.
                            depno = f2.depno;
                            count++;
                        }
                        break;
                    // Step 3 builds the item entry controls on a frmDvalue and, on OK, turns them
                    // into one debit record.
                    case 3:
                        {
                        //*名稱
                        string item = "";
                        //*宣告第二個視窗(購買包裝材料)
                        frmDvalue f3 = new frmDvalue();
                        // The add button stays hidden here; adding more items is offered in step
                        // 4, whose Yes result returns to this step.
                        f3.btnAdd.Visible = false;
                        // Setting startprocess on every entry to step 3 lets steps 3 and 5 add
                        // their amounts to presum; step 6 clears it after its dialog closes.
                        startprocess = true;
                        //宣告布林值用來判斷是否要回去
                        bool checkb3 = false;
                        //*表單變數的部分
                        List<string> namelist = new List<string>() { "Name", "Amount", "ItemID" };
                        // namelist and chilist are parallel lists: label i gets the name "lb" +
                        // namelist[i] and the text chilist[i]. GetControlLocation later finds
                        // these labels by the namelist keys to place each input box.
                        List<string> chilist = new List<string>() { "包裝材料品項", "包裝材料金額", "會計科目" };
                        //*文字部分
                        f3.StepNote.Text = "接下來，請您依據此次購買包裝材料的品項明細填寫以下資料。【包裝材料品項】此資訊將會存至傳票的科目摘要說明欄，您可以填寫購買單號、總數等（如：紙箱29×21×32(cm)，數量100）。【包裝材料金額】請輸入發票（憑證）的未稅金額。";
                        List<int> intlist = new List<int>();
                        f3.lblocation.Text = "包裝材料品項";
                        //設定tab順序
                        f3.btnNext.TabIndex = 3;
                        f3.btnCancel.TabIndex = 4;
                        f3.btnAdd.TabIndex = 5;
                        //*文字提示部分
                        for (int i = 0; i < 3; i++)
                        {
                            Label lbitem = new Label();
                            lbitem.AutoSize = true;
                            lbitem.Name = "lb" + namelist[i];
                            //Label兩段部分的文字
                            lbitem.Text = chilist[i];
                            // Labels are stacked downward from lblocation: row i sits i label
                            // heights plus 33 × i pixels below it. Example: lblocation at Top 100
                            // with Height 24 puts the rows at 100, 157 and 214.
                            lbitem.Top = f3.lblocation.Top + i * (f3.lblocation.Height) + i * 33;
                            lbitem.Left = f3.lblocation.Left;
                            //Label背景透明
                            lbitem.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                            //Label的字型
                            lbitem.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            //Label的文字顏色
                            lbitem.ForeColor = SystemColors.ControlText;
                            //Label放到面板上
                            f3.ifRectangleChart1.Controls.Add(lbitem);
                        }
                        //*常用元件部分
                        TextBox item1 = new TextBox();
                        //放入位置
                        intlist.Clear();
                        item = "label";
                        // The code treats the four integers from GetControlLocation as left, top,
                        // width and height of the named label. So intlist[0] + intlist[2] is the
                        // label's right edge, and the box starts 68 pixels past it and 2 pixels
                        // above the label's top.
                        intlist = GetControlLocation(f3, "Name", item);
                        item1.Name = "txName";
                        item1.Text = "";
                        item1.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        item1.Left = intlist[0] + intlist[2] + 68;
                        item1.Top = intlist[1] - 2;
                        item1.Size = new Size(535, 31);
                        item1.TabIndex = 0;
                        //*輸入金額的部分
                        TextBox item2 = new TextBox();
                        //放入位置
                        intlist.Clear();
                        item = "label";
                        intlist = GetControlLocation(f3, "Amount", item);
                        item2.Name = "txAmount";
                        item2.Text = "0";
                        item2.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        item2.Left = item1.Left;
                        item2.Top = intlist[1] - 2;
                        item2.Size = new Size(190, 31);
                        item2.TabIndex = 1;
                        item2.TextAlign = HorizontalAlignment.Right;
                        // These handlers belong to f3, so any input rules for the amount box are
                        // applied by f3's code and not here.
                        item2.Validating += new System.ComponentModel.CancelEventHandler(f3.txItem1_Validating);
                        item2.TextChanged += new System.EventHandler(f3.txAmount_TextChanged);
                        item2.KeyPress += new KeyPressEventHandler(f3.txAmount_KeyPress);
                        //*科目的部分
                        TextBox item3 = new TextBox();
                        //放入位置
                        intlist.Clear();
                        item = "label";
                        intlist = GetControlLocation(f3, "ItemID", item);
                        item3.Name = "txItemID";
                        item3.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        item3.Left = item2.Left;
                        item3.Top = intlist[1] - 2;
                        item3.Size = new Size(129, 31);
                        // The account box is read-only. Its text comes from the AccStandard
                        // default set below or from f3's handlers, and on OK it is checked with
                        // CheckExistItem.
                        item3.ReadOnly = true;
                        item3.Validating += new System.ComponentModel.CancelEventHandler(f3.txItem1_Validating);
                        //*固定科目下拉式選單部分
                        ComboBox combo2 = new ComboBox();
                        combo2.Name = "cboItemID";
                        //放入位置
                        intlist.Clear();
                        item = "label";
                        intlist = GetControlLocation(f3, "ItemID", item);
                        combo2.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        combo2.FormattingEnabled = true;
                        // The combo box gets the same left edge and top as the account box (item1,
                        // item2 and item3 share one Left), so the two controls occupy the same
                        // spot.
                        combo2.Left = item1.Left;
                        combo2.Top = intlist[1] - 2;
                        combo2.Size = new Size(147, 31);
                        combo2.TabIndex = 2;
                        combo2.Click += new EventHandler(f3.cboItem_Click);
                        //*科目說明Label
                        Label namelb = new Label();
                        namelb.AutoSize = false;
                        namelb.Name = "lbItemName";
                        namelb.Text = "包裝費";
                        // namelb and smallnamelb sit at the same place, right of the combo, with
                        // the same fixed text. One has a fixed 188×24 size and the other sizes
                        // itself to its text. Neither is tied to the account box value in this
                        // method.
                        namelb.Top = combo2.Top + 4;
                        namelb.Left = combo2.Left + combo2.Width + 6;
                        namelb.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                        namelb.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        namelb.ForeColor = SystemColors.ControlText;
                        namelb.Size = new Size(188, 24);
                        //*科目說明Label(小的)
                        Label smallnamelb = new Label();
                        smallnamelb.AutoSize = true;
                        smallnamelb.Name = "lbsmallItemName";
                        smallnamelb.Text = "包裝費";
                        smallnamelb.Top = combo2.Top + 4;
                        smallnamelb.Left = combo2.Left + combo2.Width + 6;
                        smallnamelb.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                        smallnamelb.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        smallnamelb.ForeColor = SystemColors.ControlText;
                        //*台幣單位說明
                        Label dollarlb = new Label();
                        dollarlb.AutoSize = true;
                        dollarlb.Name = "lbdollar";
                        dollarlb.Text = "元";
                        dollarlb.Top = item2.Top + 4;
                        // The unit label sits 4 pixels right of the amount box, and lbnote1
                        // follows it on the same line, 4 pixels further on.
                        dollarlb.Left = item2.Left + item2.Width + 4;
                        dollarlb.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                        dollarlb.Size = new Size(30, 24);
                        dollarlb.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        dollarlb.ForeColor = SystemColors.ControlText;
                        //*購買包裝材料品項首字下方文字說明
                        Label lbnote1 = new Label();
                        lbnote1.AutoSize = true;
                        lbnote1.Name = "lbwithouttax";
                        lbnote1.Text = "請輸入未稅價，稅額於後續步驟進行填寫。";
                        lbnote1.Top = dollarlb.Top + 1;
                        lbnote1.Left = dollarlb.Left + dollarlb.Width + 4;
                        lbnote1.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                        lbnote1.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbnote1.ForeColor = Color.FromArgb(13, 157, 218);
                        //*小提示文字一
                        Label lbnotice1 = new Label();
                        //位置區塊
                        intlist.Clear();
                        item = "label";
                        intlist = GetControlLocation(f3, "ItemID", item);
                        lbnotice1.AutoSize = true;
                        lbnotice1.Name = "Notice1";
                        lbnotice1.Text = "※ 若購買包裝材料金額需使用含稅價，請改至【傳票登錄維護作業】操作。";
                        // The first notice goes 47 pixels below the bottom (top plus height) of
                        // the account label, and the second notice 10 pixels below the first.
                        lbnotice1.Top = intlist[1] + intlist[3] + 47;
                        lbnotice1.Left = intlist[0];
                        lbnotice1.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                        lbnotice1.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbnotice1.ForeColor = Color.FromArgb(13, 157, 218);
                        //*小提示文字二
                        Label lbnotice2 = new Label();
                        lbnotice2.AutoSize = true;
                        lbnotice2.Name = "Notice2";
                        lbnotice2.Text = "※ 若有其他品項需登錄。請點選【下一步】，並點擊【新增其他包裝材料品項】。";
                        lbnotice2.Top = lbnotice1.Top + lbnotice1.Height + 10;
                        lbnotice2.Left = lbnotice1.Left;
                        lbnotice2.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                        lbnotice2.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbnotice2.ForeColor = Color.FromArgb(13, 157, 218);
                        //*將以上所宣告的元件放置在主要操作表單上
                        f3.ifRectangleChart1.Controls.Add(item1);
                        f3.ifRectangleChart1.Controls.Add(item3);
                        f3.ifRectangleChart1.Controls.Add(item2);
                        f3.ifRectangleChart1.Controls.Add(combo2);
                        f3.ifRectangleChart1.Controls.Add(namelb);
                        f3.ifRectangleChart1.Controls.Add(dollarlb);
                        f3.ifRectangleChart1.Controls.Add(smallnamelb);
                        f3.ifRectangleChart1.Controls.Add(lbnotice1);
                        f3.ifRectangleChart1.Controls.Add(lbnotice2);
                        f3.ifRectangleChart1.Controls.Add(lbnote1);
                        //*表單初始值
                        switch (AccStandard)
                        {
                            // The default account depends on AccStandard: GAAP and EAS share one
                            // code, and IFRS uses another. Any other value leaves item3 empty, and
                            // pressing OK then stops with the enter-account warning.
                            case "GAAP":
                                item3.Text = "5158";
                                break;
                            case "EAS":
                                item3.Text = "5158";
                                break;
                            case "IFRS":
                                item3.Text = "510408";
                                break;
                        }
                        //*顯示表單
                        DialogResult dr1 = f3.ShowDialog();
                        //*按取消時
                        if (dr1 == DialogResult.Cancel)
                        {
                            //*判斷Record類別當中的紀錄數量
                            if (v.Records.Count > 0)
                            {
                                //*如果按下【取消】系統將會提醒您是否要繼續保存傳票資料
                                if (IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                                {
                                    // With records already in v, Yes discards everything (count
                                    // 0), while No keeps count at 3 so a fresh item dialog
                                    // appears. With no records, Cancel ends the wizard at once.
                                    count = 0;
                                }
                                else
                                {
                                    count = 3;
                                }
                            }
                            else
                            {
                                count = 0;
                            }
                        }
                        else if (dr1 == DialogResult.OK)
                        {
                            // item3value and item2value are only filled by checks that pass. The
                            // record is built only if both are set and checkb3 is still true after
                            // the walk.
                            string item3value = "";
                            string namevalue = "";
                            //*購買包裝材料金額的部分
                            decimal item2value;
                            item2value = 0;
                            Record recordcredit = new Record();
                            // Each check that passes sets checkb3 to true, and each failure sets
                            // it to false and breaks. So checkb3 ends true only when no check
                            // failed. Example: an empty txName shows a warning and breaks at once
                            // with checkb3 false, so count stays 3 and the step is rebuilt.
                            foreach (Control text in f3.ifRectangleChart1.Controls)
                            {
                                if (text.Name == "txItemID")
                                {
                                    //*如果科目不為空值則再去比對科目
                                    if (!string.IsNullOrEmpty(text.Text))
                                    {
                                        //*檢查科目
                                        if (!CheckExistItem(((TextBox)text).Text, out item3value))
                                        {
                                            //*如果是正確的科目則將包裝材料科目帶入輸入欄位當中
                                            ((TextBox)text).Text = item3value;
                                            ((TextBox)text).Focus();
                                            // When CheckExistItem returns false, its out value is
                                            // still written into the box, but the step fails.
                                            // count stays 3 and a new dialog replaces this one.
                                            checkb3 = false;
                                            break;
                                        }
                                        else
                                        {
                                            ((TextBox)text).Text = item3value;
                                            //*如果都有沒有錯誤的話，布林值設定為true
                                            checkb3 = true;
                                        }
                                    }
                                    else
                                    {
                                        // An empty account box stops the walk with a warning
                                        // before the amount and name are read.
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        checkb3 = false;
                                        break;
                                    }
                                }
                                if (text.Name == "txAmount")
                                {
                                    if (string.IsNullOrEmpty(((TextBox)text).Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        checkb3 = false;
                                        break;
                                    }
                                    // A zero or negative amount is refused. A positive amount is
                                    // rounded to strDecime places by objUti.RoundValue before it
                                    // is stored.
                                    if (Convert.ToDecimal(((TextBox)text).Text) > 0)
                                    {
                                        item2value = objUti.RoundValue(Convert.ToDecimal(((TextBox)text).Text), strDecime);
                                        checkb3 = true;
                                    }
                                    else
                                    {
                                        IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        checkb3 = false;
                                        break;
                                    }
                                }
                                if (text.Name == "txName")
                                {
                                    if (string.IsNullOrEmpty(((TextBox)text).Text))
                                    {
                                        IFMessage.Show("購買包裝材料品項不可空白!" + Environment.NewLine + "可輸入品項名稱或是憑證單號。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        checkb3 = false;
                                        break;
                                    }
                                    // The trimmed item text becomes the record's Note, which the
                                    // step 4 grid lists and step 7 saves as the detail Notes.
                                    namevalue = ((TextBox)text).Text.Trim();
                                    checkb3 = true;
                                }
                            }
                            // Requires a known account, a positive rounded amount and no failed
                            // check. The record carries the account and depno on the debit side
                            // and goes into both v and recorddetail.
                            if (!string.IsNullOrEmpty(item3value) && item2value > 0 && checkb3 == true)
                            {
                                recordcredit.Add(item3value, depno);
                                recordcredit.Note = namevalue;
                                recordcredit.Debit = item2value;
                                //*驗證是不是第一次按確定，如果是的話要把record填入完成自動帶入的欄位
                                if (startprocess == true)
                                {
                                    // presum grows by the rounded amount while startprocess is
                                    // true, and is zeroed when it is false. Example: two passes
                                    // through this step with 1,000 and 500 give presum 1,500.
                                    presum += item2value;
                                }
                                else
                                {
                                    presum = 0;
                                }
                                v.AddRecord(recordcredit);
                                recorddetail.Add(recordcredit);
                                // count 4 shows the item list next; failing any condition above
                                // leaves count at 3.
                                count++;
                            }
                        }
                        break;
                        }
                    // Step 4 lists the item lines of the current document and lets the user add
                    // another item or go on to tax.
                    case 4:
                        {
                        frmDvalue f4 = new frmDvalue();
                        // Here the add button is shown, with its own caption; its Yes result sends
                        // count back to 3 for another item.
                        f4.btnAdd.Visible = true;
                        f4.btnAdd.Text = "新增其他包裝材料品項";
                        f4.StepNote.Text = "已為您新增此包裝材料品項的科目明細，您可以點選【新增其他包裝材料品項】填寫其他包裝材料品項的科目明細，若沒有其他包裝材料品項，請點選【下一步】填寫該發票(憑證)的稅額資料。";
                        //Label的文字部分
                        StringBuilder lbelement4 = new StringBuilder();
                        lbelement4.AppendLine("以下為購買包裝材料明細清單(分錄摘要清單)：");
                        // lblocation moves to a fixed point, and the heading label is put on it;
                        // the grid panel goes 24 pixels below that heading.
                        f4.lblocation.Location = new Point(22, 39);
                        //用來放DataGridView的Label
                        Label lbnote4 = new Label();
                        lbnote4.AutoSize = true;
                        lbnote4.Left = f4.lblocation.Left;
                        lbnote4.Top = f4.lblocation.Top;
                        lbnote4.Text = lbelement4.ToString();
                        lbnote4.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                        f4.ifRectangleChart1.Controls.Add(lbnote4);
                        //用來放置清單的Panel
                        Panel p4 = new Panel();
                        p4.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
                        p4.Left = lbnote4.Left;
                        p4.Top = lbnote4.Top + lbnote4.Height + 24;
                        p4.Name = "dgvPanel";
                        // The panel keeps equal side margins (width minus twice its Left) and a
                        // height of the chart's height minus twice its Top. Example: a chart of
                        // 800×500 with Left 22 and Top 80 gives a 756×340 panel.
                        p4.Size = new Size(f4.ifRectangleChart1.Width - p4.Left * 2, f4.ifRectangleChart1.Height - p4.Top * 2);

                        f4.ifRectangleChart1.Controls.Add(p4);
                        //DataGridView呈現的格式
                        DataGridViewTextBoxColumn item = new DataGridViewTextBoxColumn();
                        item.HeaderText = "摘要(包裝材料品項/單號)";
                        item.Name = "dproduct";
                        item.ReadOnly = true;
                        item.Width = 350;
                        // Columns bind to Record properties by DataPropertyName;
                        // AutoGenerateColumns is turned off below, so only these five columns
                        // appear.
                        item.DataPropertyName = "note";

                        DataGridViewTextBoxColumn item4 = new DataGridViewTextBoxColumn();
                        DataGridViewCellStyle item4styled = new DataGridViewCellStyle();
                        item4styled.Alignment = DataGridViewContentAlignment.MiddleRight;
                        item4.DefaultCellStyle = item4styled;
                        item4.HeaderText = "金額";
                        item4.Name = "dAmount";
                        item4.ReadOnly = true;
                        item4.Width = 200;
                        item4.DataPropertyName = "Debit";
                        // The amount format has strDecime zeros after the point. Example:
                        // strDecime 2 gives "##,##0.00", which shows 1500 as 1,500.00.
                        item4.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);

                        DataGridViewTextBoxColumn item5 = new DataGridViewTextBoxColumn();
                        item5.HeaderText = "會計科目";
                        item5.Name = "dItemID";
                        item5.ReadOnly = true;
                        item5.Width = 120;
                        item5.DataPropertyName = "ItemID";

                        DataGridViewTextBoxColumn item6 = new DataGridViewTextBoxColumn();
                        item6.HeaderText = "科目名稱";
                        item6.Name = "dItemIDName";
                        item6.ReadOnly = true;
                        item6.Width = 280;
                        item6.DataPropertyName = "ItemChineseName";

                        item4styled.WrapMode = DataGridViewTriState.True;


                        DataGridViewTextBoxColumn it7 = new DataGridViewTextBoxColumn();
                        // This unnamed column fills whatever width the other four columns leave.
                        it7.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        it7.HeaderText = "";
                        it7.Name = "d";
                        it7.ReadOnly = true;

                        DataGridView gv = new DataGridView();
                        p4.Controls.Add(gv);
                        gv.Dock = DockStyle.Fill;
                        gv.BackgroundColor = Color.White;
                        gv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                        DataGridViewCellStyle styled = new DataGridViewCellStyle();
                        styled.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        styled.BackColor = Color.FromArgb(232, 246, 252);
                        styled.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        styled.ForeColor = SystemColors.WindowText;
                        styled.SelectionBackColor = Color.FromArgb(228, 243, 255);
                        styled.SelectionForeColor = SystemColors.ControlText;
                        styled.WrapMode = DataGridViewTriState.True;
                        gv.ColumnHeadersDefaultCellStyle = styled;

                        DataGridViewCellStyle styled2 = new DataGridViewCellStyle();
                        styled2.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        styled2.BackColor = Color.White;
                        styled2.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        styled2.ForeColor = SystemColors.ControlText;
                        styled2.SelectionBackColor = Color.FromArgb(213, 233, 243);
                        styled2.SelectionForeColor = SystemColors.WindowText;
                        styled2.WrapMode = DataGridViewTriState.False;
                        gv.DefaultCellStyle = styled2;
                        DataGridViewCellStyle rowheaderstyled = new DataGridViewCellStyle();
                        rowheaderstyled.BackColor = Color.White;
                        rowheaderstyled.SelectionBackColor = Color.White;
                        rowheaderstyled.Padding = new Padding(0, 1, 0, 1);
                        gv.RowHeadersDefaultCellStyle = rowheaderstyled;
                        gv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(241, 241, 241);
                        gv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        gv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        // The display order is account, account name, summary, amount and then the
                        // fill column, whatever order the column objects were created in.
                        gv.Columns.AddRange(new DataGridViewColumn[] {
                        item5,
                        item6,
                        item,
                        item4,
                        it7
                        });
                        gv.EnableHeadersVisualStyles = false;
                        gv.GridColor = Color.FromArgb(230, 230, 230);
                        gv.BackgroundColor = Color.White;
                        gv.ForeColor = SystemColors.ControlText;
                        gv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                        gv.Name = "productdgv";
                        gv.RowHeadersVisible = false;
                        gv.RowTemplate.Height = 24;
                        gv.AutoGenerateColumns = false;
                        // The grid binds to recorddetail, which holds only the item records of the
                        // current document; the tax and payment records live in v alone.
                        gv.DataSource = recorddetail;
                        DialogResult step4result = f4.ShowDialog();
                        // Cancel ends the wizard with no confirmation, even with records in v. OK
                        // goes to tax and Yes goes back to step 3; any other result shows the list
                        // again.
                        if (step4result == DialogResult.Cancel)
                        {
                            count = 0;
                        }
                        else if (step4result == DialogResult.OK)
                        {
                            count++;
                        }
                        else if (step4result == DialogResult.Yes)
                        {
                            count--;
                        }
                        break;
                        }
                    // Step 5 asks for the tax amount, its account and a note, and adds one debit
                    // record when the tax is above 0.
                    case 5:
                        {
                        string item5value = "";
                        //*宣告第二個視窗(購買包裝材料)
                        frmDvalue f5 = new frmDvalue();
                        f5.btnAdd.Visible = false;
                        //宣告布林值用來判斷是否要回去
                        bool checkb5 = false;
                        //*表單變數的部分
                        List<string> name5list = new List<string>() { "Amount", "ItemID", "Note" };
                        // name5list and chi5list are parallel in the same way as in step 3;
                        // GetControlLocation finds each label by its name5list key.
                        List<string> chi5list = new List<string>() { "稅額金額", "會計科目", "備註(摘要)" };
                        //*文字部分
                        f5.StepNote.Text = "請您依據原始憑證（如：發票、收據等）資料填寫此次購買包裝材料的稅額，並確認所屬的會計科目。若此次購買包裝材料為免稅或零稅，請於【稅額金額】填寫0即可。【備註(摘要)】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。";
                        List<int> intlist5 = new List<int>();
                        f5.lblocation.Text = "稅額金額";
                        //設定tab順序
                        f5.btnNext.TabIndex = 2;
                        f5.btnCancel.TabIndex = 3;
                        //*文字提示部分
                        for (int i = 0; i < 3; i++)
                        {
                            Label lbitem = new Label();
                            lbitem.AutoSize = true;
                            lbitem.Name = "lb" + name5list[i];
                            //Label兩段部分的文字
                            lbitem.Text = chi5list[i];
                            // Label rows are spaced as in step 3: i label heights plus 33 × i
                            // pixels below lblocation.
                            lbitem.Top = f5.lblocation.Top + i * (f5.lblocation.Height) + i * 33;
                            lbitem.Left = f5.lblocation.Left;
                            //Label背景透明
                            lbitem.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                            //Label的字型
                            lbitem.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            //Label的文字顏色
                            lbitem.ForeColor = SystemColors.ControlText;
                            //Label放到面板上
                            f5.ifRectangleChart1.Controls.Add(lbitem);
                        }
                        //*常用元件部分
                        TextBox item5_1 = new TextBox();
                        item5_1.Name = "txAmount";
                        //放入位置
                        intlist5.Clear();
                        item5value = "label";
                        // The amount box starts 68 pixels past the right edge of the lbAmount
                        // label; the account and note boxes then line up on its Left.
                        intlist5 = GetControlLocation(f5, "Amount", item5value);
                        item5_1.Text = "0";
                        item5_1.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        item5_1.Left = intlist5[0] + intlist5[2] + 68;
                        item5_1.Top = intlist5[1] - 2;
                        item5_1.Size = new Size(150, 33);
                        item5_1.TabIndex = 0;
                        item5_1.TextAlign = HorizontalAlignment.Right;
                        item5_1.TextChanged += new System.EventHandler(f5.txAmount_TextChanged);
                        item5_1.Validating += new System.ComponentModel.CancelEventHandler(f5.txItem1_Validating);
                        item5_1.KeyPress += new KeyPressEventHandler(f5.txAmount_KeyPress);
                        //*科目的部分
                        TextBox item5_2 = new TextBox();
                        item5_2.Name = "txItemID";
                        //放入位置
                        intlist5.Clear();
                        item5value = "label";
                        intlist5 = GetControlLocation(f5, "ItemID", item5value);
                        item5_2.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        item5_2.Left = item5_1.Left;
                        item5_2.Top = intlist5[1] - 2;
                        item5_2.Size = new Size(129, 33);
                        // The tax account box is read-only, like the item account box in step 3;
                        // its text comes from the default below or from f5's handlers.
                        item5_2.ReadOnly = true;
                        item5_2.Validating += new System.ComponentModel.CancelEventHandler(f5.txItem1_Validating);
                        //*備註(摘要)的部分
                        TextBox item5_3 = new TextBox();
                        //放入位置
                        intlist5.Clear();
                        item5value = "label";
                        intlist5 = GetControlLocation(f5, "Note", item5value);
                        item5_3.Name = "txNote";
                        item5_3.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        item5_3.Left = item5_2.Left;
                        item5_3.Top = intlist5[1] - 2;
                        item5_3.Multiline = true;
                        // The note box is multi-line at 551×79, and lbnote5 goes 10 pixels below
                        // it.
                        item5_3.Size = new Size(551, 79);
                        //*固定科目下拉式選單部分
                        ComboBox combo2_5 = new ComboBox();
                        combo2_5.Name = "cboItemID";
                        //放入位置
                        intlist5.Clear();
                        item5value = "label";
                        intlist5 = GetControlLocation(f5, "ItemID", item5value);
                        combo2_5.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        combo2_5.FormattingEnabled = true;
                        combo2_5.Left = item5_1.Left;
                        combo2_5.Top = intlist5[1] - 2;
                        combo2_5.Size = new Size(150, 32);
                        combo2_5.TabIndex = 1;
                        combo2_5.Click += new EventHandler(f5.cboItem_Click);
                        //*科目說明Label
                        Label namelb5 = new Label();
                        namelb5.AutoSize = false;
                        namelb5.Name = "lbItemName";
                        namelb5.Text = "進項稅額";
                        namelb5.Top = combo2_5.Top + 4;
                        namelb5.Left = combo2_5.Left + combo2_5.Width + 6;
                        namelb5.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                        namelb5.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        namelb5.ForeColor = SystemColors.ControlText;
                        namelb5.Size = new Size(188, 24);
                        //*科目說明Label(小的)
                        Label smallnamelb5 = new Label();
                        smallnamelb5.AutoSize = true;
                        smallnamelb5.Name = "lbsmallItemName";
                        smallnamelb5.Text = "進項稅額";
                        smallnamelb5.Top = combo2_5.Top + 4;
                        smallnamelb5.Left = combo2_5.Left + combo2_5.Width + 6;
                        smallnamelb5.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                        smallnamelb5.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        smallnamelb5.ForeColor = SystemColors.ControlText;
                        //*台幣單位說明
                        Label dollarlb = new Label();
                        dollarlb.AutoSize = true;
                        dollarlb.Name = "lbdollar";
                        dollarlb.Text = "元";
                        dollarlb.Top = item5_1.Top + 4;
                        dollarlb.Left = item5_1.Left + item5_1.Width + 4;
                        dollarlb.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                        dollarlb.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                        dollarlb.ForeColor = SystemColors.ControlText;
                        //*購買包裝材料品項首字下方文字說明
                        Label lbnote5 = new Label();
                        lbnote5.AutoSize = true;
                        lbnote5.Name = "lbnote";
                        lbnote5.Text = "※ 此為會計科目的摘要說明，字數限50字。";
                        lbnote5.Top = item5_3.Top + item5_3.Height + 10;
                        lbnote5.Left = item5_3.Left;
                        lbnote5.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                        lbnote5.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbnote5.ForeColor = Color.FromArgb(13, 157, 218);
                        //*將以上所宣告的元件放置在主要操作表單上
                        f5.ifRectangleChart1.Controls.Add(item5_2);
                        f5.ifRectangleChart1.Controls.Add(item5_1);
                        f5.ifRectangleChart1.Controls.Add(combo2_5);
                        f5.ifRectangleChart1.Controls.Add(namelb5);
                        f5.ifRectangleChart1.Controls.Add(dollarlb);
                        f5.ifRectangleChart1.Controls.Add(smallnamelb5);
                        f5.ifRectangleChart1.Controls.Add(item5_3);
                        f5.ifRectangleChart1.Controls.Add(lbnote5);

                        //*表單初始值
                        switch (AccStandard)
                        {
                            // The default tax account is picked by AccStandard, and each standard
                            // has its own code. An unknown standard leaves the box empty.
                            case "GAAP":
                                item5_2.Text = "1281";
                                break;
                            case "EAS":
                                item5_2.Text = "1268";
                                break;
                            case "IFRS":
                                item5_2.Text = "111105";
                                break;
                        }
                        //*顯示表單
                        DialogResult step5result = f5.ShowDialog();
                        // Cancel ends the wizard without asking, whatever is already in v.
                        if (step5result == DialogResult.Cancel)
                        {
                            count = 0;
                        }
                        else if (step5result == DialogResult.OK)
                        {
                            string item5_2value = "";
                            string note5_3value = "";
                            //*稅額的部分
                            decimal item5_1value;
                            item5_1value = 0;
                            // item5_1value starts from f5.taxAmount, a value kept by the form
                            // itself. The account check runs only while that value is above 0,
                            // because txItemID is met before txAmount.
                            item5_1value = f5.taxAmount;
                            Record record5creditf = new Record();
                            foreach (Control text in f5.ifRectangleChart1.Controls)
                            {
                                // With a zero taxAmount the account box is skipped, so
                                // item5_2value stays empty and no tax record can be made.
                                if (text.Name == "txItemID" && item5_1value > 0)
                                {
                                    //*如果科目不為空值則再去比對科目
                                    if (!string.IsNullOrEmpty(text.Text))
                                    {
                                        //*檢查科目
                                        if (!CheckExistItem(((TextBox)text).Text, out item5_2value))
                                        {
                                            //*如果是正確的科目則將科目帶入輸入欄位當中
                                            ((TextBox)text).Text = item5_2value;
                                            ((TextBox)text).Focus();
                                            checkb5 = false;
                                            break;
                                        }
                                        else
                                        {
                                            ((TextBox)text).Text = item5_2value;
                                            //*如果都有沒有錯誤的話，布林值設定為true
                                            checkb5 = true;
                                        }
                                    }
                                    else
                                    {
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        checkb5 = false;
                                        break;
                                    }
                                }
                                if (text.Name == "txAmount")
                                {
                                    if (string.IsNullOrEmpty(((TextBox)text).Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        checkb5 = false;
                                        break;
                                    }
                                    // A zero tax asks for confirmation. Yes accepts it and breaks
                                    // before txNote is read; No fails the step, so count stays 5
                                    // and the tax dialog is rebuilt.
                                    if (Convert.ToDecimal(((TextBox)text).Text) == 0)
                                    {
                                        if (IFMessage.Show("只有零稅或免稅，金額才可填0，請確認是否要繼續?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Warning) == IFMessageBoxDialogResult.Yes)
                                        {
                                            checkb5 = true;
                                            break;
                                        }
                                        checkb5 = false;
                                        break;
                                    }
                                    else if (Convert.ToDecimal(((TextBox)text).Text) > 0)
                                    {
                                        // A positive tax is rounded to strDecime places and
                                        // replaces the value taken from f5.taxAmount.
                                        item5_1value = objUti.RoundValue(Convert.ToDecimal(((TextBox)text).Text), strDecime);
                                        checkb5 = true;
                                    }
                                    else
                                    {
                                        // A negative tax is refused with a warning and the step
                                        // repeats.
                                        IFMessage.Show("金額不可為負!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        checkb5 = false;
                                        break;
                                    }
                                }
                                if (text.Name == "txNote")
                                {
                                    note5_3value = ((TextBox)text).Text;
                                }
                            }
                            // Passing needs checkb5. A tax record is added only for a known
                            // account and an amount above 0, while a confirmed zero moves on with
                            // no record. Example: a tax of 75 with a known account adds a 75 debit
                            // line and raises presum by 75.
                            if (item5_1value >= 0 && checkb5)
                            {
                                if (!string.IsNullOrEmpty(item5_2value) && item5_1value > 0)
                                {
                                    record5creditf.Add(item5_2value, depno);
                                    record5creditf.Debit = item5_1value;
                                    record5creditf.Note = note5_3value;
                                    //*驗證是不是第一次按確定，如果是的話要把record填入完成自動帶入的欄位
                                    if (startprocess == true)
                                    {
                                        presum += item5_1value;
                                    }
                                    else
                                    {
                                        presum = 0;
                                    }
                                    v.AddRecord(record5creditf);
                                }
                                // count goes to 6 whether or not a tax record was added.
                                count++;
                            }
                        }
                        break;
                        }
                    // Step 6 builds six payment rows on a frmCvalue, and on OK takes the payment
                    // records that form collected.
                    case 6:
                        {
                        string lastitem = "";
                        //宣告第一個視窗(付款方)
                        frmCvalue f6 = new frmCvalue();
                        // list61 keys and showlist61 captions are parallel, one entry per payment
                        // kind. Every control in row i is named from list61[i]: for example
                        // txAmountCash, txitemCash, cboCash, lbnameCash and txnoteCash.
                        List<string> list61 = new List<string> { "Cash", "Transfer", "Notrecivable", "Cheque", "Prepayment", "Other" };
                        List<string> showlist61 = new List<string> { "現        金", "轉        帳", "月結/未付款", "支        票", "預付帳款", "其        他" };
                        // Next starts disabled, and nothing in this method enables it; that is
                        // left to f6. DCtype, lbPoint's text and Depno are also handed to f6, with
                        // depno taken from step 2.
                        f6.btnNext.Enabled = false;
                        f6.DCtype = 1;
                        f6.lbPoint.Text = "現        金";
                        f6.Depno = depno;
                        f6.StepNote.Text = "請填寫此次支付貨款的方式及金額，若有多個支付方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
                        //*宣告位置用的List
                        List<int> intlist6 = new List<int>();
                        //*設定Tab順序
                        f6.btnNext.TabIndex = 18;
                        // Tab order: amount boxes 0 to 5, combos 6 to 11, note boxes 12 to 17,
                        // then Next 18 and Cancel 19.
                        f6.btnCancel.TabIndex = 19;
                        //建立對應的Label
                        for (int i = 0; i < 6; i++)
                        {
                            Label lbitem = new Label();
                            lbitem.AutoSize = false;
                            lbitem.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                            lbitem.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbitem.ForeColor = SystemColors.ControlText;
                            lbitem.Left = f6.lbPoint.Left;
                            // Payment rows are spaced by the lbPoint height plus 21 pixels,
                            // starting at lbPoint.
                            lbitem.Top = f6.lbPoint.Top + i * (f6.lbPoint.Height) + i * 21;
                            lbitem.Name = "lbpayname" + list61[i];
                            lbitem.Text = showlist61[i];
                            lbitem.Size = new Size(110, 27);
                            f6.ifRectangleChart1.Controls.Add(lbitem);
                        }
                        //*建立付款金額
                        for (int i = 0; i < 6; i++)
                        {
                            TextBox itemc = new TextBox();
                            //放入位置
                            intlist6.Clear();
                            lastitem = "label";
                            // Each group of six controls is placed by looking up, by name, a
                            // control of the group before it. So these loops must keep this order:
                            // caption label, amount box, unit label, account box, combo, the two
                            // name labels, summary label, note box.
                            intlist6 = GetControlLocation(f6, "lbpayname" + list61[i], lastitem);
                            itemc.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            itemc.Left = intlist6[0] + intlist6[2];
                            itemc.Top = intlist6[1] - 3;
                            itemc.Name = "txAmount" + list61[i];
                            itemc.Size = new Size(130, 32);
                            itemc.Text = "0";
                            itemc.TabIndex = i;
                            itemc.TextAlign = HorizontalAlignment.Right;
                            itemc.TextChanged += new System.EventHandler(f6.txCash_TextChanged);
                            itemc.Validating += new System.ComponentModel.CancelEventHandler(f6.txCash_Validating);
                            itemc.KeyPress += new KeyPressEventHandler(f6.txAmount_KeyPress);
                            f6.ifRectangleChart1.Controls.Add(itemc);
                        }
                        //*建立"元"
                        for (int i = 0; i < 6; i++)
                        {
                            Label lbcomment = new Label();
                            lbcomment.AutoSize = true;
                            //放入位置
                            intlist6.Clear();
                            lastitem = "textbox";
                            intlist6 = GetControlLocation(f6, "txAmount" + list61[i], lastitem);
                            lbcomment.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                            lbcomment.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbcomment.ForeColor = SystemColors.ControlText;
                            lbcomment.Left = intlist6[0] + intlist6[2] + 4;
                            lbcomment.Top = intlist6[1] + 3;
                            lbcomment.Name = "lb" + list61[i];
                            lbcomment.Text = "元";
                            f6.ifRectangleChart1.Controls.Add(lbcomment);
                        }
                        //*建立科目
                        for (int i = 0; i < 6; i++)
                        {
                            TextBox itemc_ = new TextBox();
                            //放入位置
                            intlist6.Clear();
                            lastitem = "label";
                            // The account box of row i starts 5 pixels right of that row's unit
                            // label ("lb" + key) and 3 pixels above it.
                            intlist6 = GetControlLocation(f6, "lb" + list61[i], lastitem);
                            itemc_.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            itemc_.Left = intlist6[0] + intlist6[2] + 5;
                            itemc_.Top = intlist6[1] - 3;
                            itemc_.Name = "txitem" + list61[i];
                            itemc_.Size = new Size(95, 32);
                            itemc_.ReadOnly = true;
                            itemc_.Validating += new System.ComponentModel.CancelEventHandler(f6.txitem_Validating);
                            f6.ifRectangleChart1.Controls.Add(itemc_);
                        }
                        //*設定ComboBox
                        for (int i = 0; i < 6; i++)
                        {
                            ComboBox itemcombo = new ComboBox();
                            //放入位置
                            intlist6.Clear();
                            lastitem = "label";
                            // The combo of each row takes the same left and top as that row's
                            // account box.
                            intlist6 = GetControlLocation(f6, "lb" + list61[i], lastitem);
                            itemcombo.Font = new Font("微軟正黑體", 12.55F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            itemcombo.ForeColor = SystemColors.ControlText;
                            itemcombo.FormattingEnabled = true;
                            itemcombo.Left = intlist6[0] + intlist6[2] + 5;
                            itemcombo.Top = intlist6[1] - 3;
                            itemcombo.Name = "cbo" + list61[i];
                            itemcombo.TabIndex = 6 + i;
                            itemcombo.Size = new Size(113, 32);
                            itemcombo.Click += new EventHandler(f6.cboItem_Click);
                            f6.ifRectangleChart1.Controls.Add(itemcombo);
                        }
                        //*第一顆Label
                        for (int i = 0; i < 6; i++)
                        {
                            Label lbcash = new Label();
                            //放入位置
                            intlist6.Clear();
                            lastitem = "combobox";
                            intlist6 = GetControlLocation(f6, "cbo" + list61[i], lastitem);
                            lbcash.AutoSize = true;
                            lbcash.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                            lbcash.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbcash.ForeColor = SystemColors.ControlText;
                            lbcash.Left = intlist6[0] + intlist6[2] + 5;
                            lbcash.Top = intlist6[1] + 3;
                            lbcash.Name = "lbname" + list61[i];
                            lbcash.Size = new Size(103, 32);
                            f6.ifRectangleChart1.Controls.Add(lbcash);
                        }
                        //*第二顆Label
                        for (int i = 0; i < 6; i++)
                        {
                            Label lbsmallcash = new Label();
                            //放入位置
                            intlist6.Clear();
                            lastitem = "combobox";
                            intlist6 = GetControlLocation(f6, "cbo" + list61[i], lastitem);
                            lbsmallcash.AutoSize = true;
                            lbsmallcash.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                            lbsmallcash.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbsmallcash.ForeColor = SystemColors.ControlText;
                            lbsmallcash.Left = intlist6[0] + intlist6[2] + 5;
                            lbsmallcash.Top = intlist6[1] + 3;
                            lbsmallcash.Name = "lbsmallname" + list61[i];
                            lbsmallcash.Size = new Size(188, 32);
                            f6.ifRectangleChart1.Controls.Add(lbsmallcash);
                        }
                        //*摘要下方的Label
                        for (int i = 0; i < 6; i++)
                        {
                            Label lbname = new Label();
                            lbname.AutoSize = true;
                            //放入位置
                            intlist6.Clear();
                            lastitem = "label";
                            intlist6 = GetControlLocation(f6, "lbname" + list61[i], lastitem);
                            lbname.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                            lbname.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            lbname.ForeColor = SystemColors.ControlText;
                            // The summary caption sits 110 pixels past the right edge of lbname +
                            // key, on the same top.
                            lbname.Left = intlist6[0] + intlist6[2] + 110;
                            lbname.Top = intlist6[1];
                            lbname.Name = "lbnote" + list61[i];
                            lbname.Text = "摘要";
                            f6.ifRectangleChart1.Controls.Add(lbname);
                        }
                        //*摘要輸入的地方
                        for (int i = 0; i < 6; i++)
                        {
                            TextBox noteText6 = new TextBox();
                            //放入位置
                            intlist6.Clear();
                            lastitem = "label";
                            intlist6 = GetControlLocation(f6, "lbnote" + list61[i], lastitem);
                            noteText6.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                            noteText6.Left = intlist6[0] + intlist6[2] + 6;
                            noteText6.Top = intlist6[1] - 3;
                            noteText6.Name = "txnote" + list61[i];
                            noteText6.TabIndex = 12 + i;
                            // The width stretches toward the form's right edge: f6.Width minus the
                            // box's Left, minus its width at this point (the TextBox default,
                            // since no size is set yet), minus 10.
                            noteText6.Size = new Size(f6.Width - noteText6.Left - noteText6.Width - 10, 32);
                            // Each payment note is capped at 50 characters.
                            noteText6.MaxLength = 50;
                            f6.ifRectangleChart1.Controls.Add(noteText6);
                        }
                        Label lbcr = new Label();
                        lbcr.AutoSize = true;
                        lbcr.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                        lbcr.Font = new Font("微軟正黑體", 13.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbcr.ForeColor = Color.Blue;
                        lbcr.Left = f6.lbPoint.Left + 20;
                        lbcr.Top = 20 ;
                        lbcr.Name = "lbDtotal";
                        // Shows presum with strDecime decimals as the amount to be paid, and
                        // f6.Amount gets the same value. Example: presum 1575 with strDecime 2
                        // reads 1,575.00.
                        lbcr.Text = "購買包裝材料金額：" + presum.ToString("##,##0." + new string('0', strDecime));
                        f6.Buttonpanel.Controls.Add(lbcr);
                        f6.Amount = presum;
                        Label lbcri2 = new Label();
                        lbcri2.AutoSize = true;
                        lbcri2.BackColor = ColorTranslator.FromHtml(Color.Transparent.Name);
                        lbcri2.Font = new Font("微軟正黑體", 13.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
                        lbcri2.ForeColor = Color.Red;
                        lbcri2.Top = lbcr.Top;
                        lbcri2.Left = lbcr.Left + lbcr.Width + 30;
                        lbcri2.Name = "lbCtotal";
                        // The paid total starts at 0, and Amountname hands f6 the caption used for
                        // it.
                        lbcri2.Text = "已支付金額：0";
                        f6.Amountname = "已支付金額";
                        f6.Buttonpanel.Controls.Add(lbcri2);
                        //*表單初始值
                        switch (AccStandard)
                        {
                            // The default account for each payment row is chosen by AccStandard
                            // and written into the txitem boxes, and each account's name is looked
                            // up in dtAccitem for the lbname labels. The Other row gets no
                            // account, and any other standard leaves every box empty.
                            case "GAAP":
                                foreach (Control cos6 in f6.ifRectangleChart1.Controls)
                                {
                                    switch (cos6.Name)
                                    {
                                        case "txitemCash":
                                            cos6.Text = "1111";
                                            break;
                                        case "txitemTransfer":
                                            cos6.Text = "1113";
                                            break;
                                        case "txitemNotrecivable":
                                            cos6.Text = "2141";
                                            break;
                                        case "txitemCheque":
                                            cos6.Text = "2131";
                                            break;
                                        case "txitemPrepayment":
                                            cos6.Text = "1261";
                                            break;
                                        case "txitemOther":
                                            cos6.Text = "";
                                            break;
                                        case "lbnameCash":
                                            // Select returns the rows matching the ItemID filter
                                            // and [0] takes the first one, so each default code
                                            // must exist in dtAccitem or this line throws.
                                            cos6.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            cos6.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameNotrecivable":
                                            cos6.Text = dtAccitem.Select("ItemID='2141'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameCheque":
                                            cos6.Text = dtAccitem.Select("ItemID='2131'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnamePrepayment":
                                            cos6.Text = dtAccitem.Select("ItemID='1261'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            cos6.Text = "";
                                            break;
                                        default:break;
                                    }
                                }
                                break;
                            case "EAS":
                                foreach (Control cos6 in f6.ifRectangleChart1.Controls)
                                {
                                    switch (cos6.Name)
                                    {
                                        case "txitemCash":
                                            cos6.Text = "1111";
                                            break;
                                        case "txitemTransfer":
                                            cos6.Text = "1113";
                                            break;
                                        case "txitemNotrecivable":
                                            cos6.Text = "2171";
                                            break;
                                        case "txitemCheque":
                                            cos6.Text = "2161";
                                            break;
                                        case "txitemPrepayment":
                                            cos6.Text = "1266";
                                            break;
                                        case "txitemOther":
                                            cos6.Text = "";
                                            break;
                                        case "lbnameCash":
                                            cos6.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            cos6.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameNotrecivable":
                                            cos6.Text = dtAccitem.Select("ItemID='2171'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameCheque":
                                            cos6.Text = dtAccitem.Select("ItemID='2161'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnamePrepayment":
                                            cos6.Text = dtAccitem.Select("ItemID='1266'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            cos6.Text = "";
                                            break;
                                        default: break;
                                    }
                                }
                                break;
                            case "IFRS":
                                foreach (Control cos6 in f6.ifRectangleChart1.Controls)
                                {
                                    switch (cos6.Name)
                                    {
                                        case "txitemCash":
                                            cos6.Text = "110101";
                                            break;
                                        case "txitemTransfer":
                                            cos6.Text = "110102";
                                            break;
                                        case "txitemNotrecivable":
                                            cos6.Text = "210502";
                                            break;
                                        case "txitemCheque":
                                            cos6.Text = "210501";
                                            break;
                                        case "txitemPrepayment":
                                            cos6.Text = "111101";
                                            break;
                                        case "txitemOther":
                                            cos6.Text = "";
                                            break;
                                        case "lbnameCash":
                                            cos6.Text = dtAccitem.Select("ItemID='110101'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameTransfer":
                                            cos6.Text = dtAccitem.Select("ItemID='110102'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameNotrecivable":
                                            cos6.Text = dtAccitem.Select("ItemID='210502'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameCheque":
                                            cos6.Text = dtAccitem.Select("ItemID='210501'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnamePrepayment":
                                            cos6.Text = dtAccitem.Select("ItemID='111101'")[0]["ItemChineseName"].ToString();
                                            break;
                                        case "lbnameOther":
                                            cos6.Text = "";
                                            break;
                                        default: break;
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        {
                            //*顯示表單
                            DialogResult dr61 = f6.ShowDialog();
                            // startprocess and presum are cleared as soon as the dialog closes,
                            // before the result is checked. A return to step 5 with Yes then adds
                            // nothing more to presum.
                            startprocess = false;
                            presum = 0;
                            if (dr61 == DialogResult.Cancel)
                            {
                                count = 0;
                                break;
                            }
                            else if (dr61 == DialogResult.OK)
                            {
                                // OK appends every record in f6.recordlist to v in list order;
                                // listcount is a class field that holds that count.
                                listcount = f6.recordlist.Count;
                                for (int j = 0; j <= listcount - 1; j++)
                                {
                                    v.AddRecord(f6.recordlist[j]);
                                }
                                count++;
                            }
                            else if (dr61 == DialogResult.Yes)
                            {
                                // Yes goes back to step 5, which builds a new tax dialog; the
                                // records already in v stay there.
                                count = count - 1;
                                break;
                            }
                        }
                        break;
                        }
                    // Step 7 shows v for review, and then saves it, starts another source
                    // document, or ends the wizard.
                    case 7:
                        {
                        frmview f7 = new frmview();
                        f7.btnAdd.Text = "新增其他購買包裝材料單據(原始憑證)";
                        f7.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他購買包裝材料單據(原始憑證)】。";

                        // The columns are already defined on f7; only the two amount columns get
                        // the strDecime format here.
                        f7.dgvVoucherView.AutoGenerateColumns = false;
                        //*設定小數位數
                        f7.dgvVoucherView.Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        f7.dgvVoucherView.Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);

                        // ToList gives the grid a new list holding the records of v at this
                        // moment.
                        f7.dgvVoucherView.DataSource = v.Records.ToList();
                        foreach (object listitembox in f7.ifRectangleChart1.Controls)
                        {
                            Control panel = (Control)listitembox;
                            //單據大項檢視
                            foreach (Control item in f7.groupBox1.Controls)
                            {
                                // Labels in groupBox1 are matched by name. A name starting with
                                // lb, in any case, has the rest compared with the cases below: for
                                // example, lbDate gets v.Date as yyyy-MM-dd. Every control name
                                // there needs at least two characters for Substring(0, 2).
                                if (item.Name.Substring(0, 2).ToUpper() == "LB")
                                {
                                    switch (item.Name.Substring(2))
                                    {
                                        case "Date":
                                            item.Text = v.Date.ToString("yyyy-MM-dd");
                                            break;
                                        case "Note":
                                            item.Text = v.Note;
                                            break;
                                        case "Curr":
                                            item.Text = v.currName;
                                            break;
                                        case "Rate":
                                            item.Text = v.currRate.ToString();
                                            break;
                                        case "Systime":
                                            // lbSystime gets the current time as text, and the
                                            // save step parses it back with Convert.ToDateTime for
                                            // SysDate.
                                            item.Text = System.DateTime.Now.ToString();
                                            break;
                                        case "SysUser":
                                            item.Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")";
                                            break;
                                        case "Voucount":
                                            item.Text = VouCount.ToString();
                                            break;
                                        case "DAmount":
                                            // DAmount and CAmount show v's debit and credit totals
                                            // with strDecime decimals.
                                            item.Text = v.Debit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        case "CAmount":
                                            item.Text = v.Credit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }

                        //*顯示表單
                        DialogResult dr7 = f7.ShowDialog();
                        // Cancel ends the wizard and nothing is saved.
                        if (dr7 == DialogResult.Cancel)
                        {
                            count = 0;
                        }
                        else if (dr7 == DialogResult.OK)
                        {
                            //Step6儲存
                            string m_VoucherID = "";
                            // Any exception while building or saving the DataSet, including the
                            // rethrown numbering error, lands in the catch at the end.
                            try
                            {

                                DataSet Savedata = new DataSet();

                                DataTable master = new DataTable();
                                // master copies only the structure of the AccVoucher template
                                // table, and is renamed VOU100Master before being put in Savedata.
                                master = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                master.TableName = "VOU100Master";
                                Savedata.Tables.Add(master);

                                // The voucher date goes to AddID as yyyy/MM/dd text.
                                string d = v.Date.ToString("yyyy/MM/dd");

                                //Step1.取得自動編號
                                try
                                {
                                        // AddID must return a voucher number; an empty result is
                                        // thrown, and any error here is rethrown with a prefixed
                                        // message that the outer catch shows.
                                        m_VoucherID = objVOU100.AddID(d);
                                        if (string.IsNullOrEmpty(m_VoucherID))
                                        {
                                            throw new System.ArgumentNullException("取得傳票號碼發生錯誤");
                                        }

                                }
                                catch (Exception ex)
                                {
                                    throw new System.Exception("傳票編號發生錯誤" + ex.Message);
                                }
                                //宣告並取得一個Master的NewRow
                                DataRow rowM = master.NewRow();
                                //傳票編號
                                rowM["VoucherID"] = m_VoucherID;
                                //暫估轉正式預設為帳務傳票
                                rowM["VoucherType"] = "3";
                                //總筆數
                                rowM["VouCount"] = 0;
                                //操作人員
                                rowM["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                // SysDate is parsed from the lbSystime text filled when the review
                                // was built, so it is the time of the review and not the time of
                                // saving.
                                rowM["SysDate"] = Convert.ToDateTime(f7.lbSystime.Text);
                                //傳票狀態，1=修改中
                                rowM["Status"] = "1";
                                //傳票日期
                                rowM["VoucherDate"] = v.Date;
                                //備註
                                rowM["Notes"] = v.Note;
                                //借貸方金額
                                rowM["Amount"] = v.Debit;
                                //幣別1
                                rowM["CurrName"] = v.currName;
                                //匯率
                                rowM["ExcRate"] = v.currRate;
                                //來源
                                rowM["Source"] = "產生自智能傳票精靈";
                                // This overwrites the 0 set above with the number of source
                                // documents in this voucher.
                                rowM["VouCount"] = VouCount;
                                //加入VOU100Master
                                master.Rows.Add(rowM);

                                // The detail table copies the structure of the AccVoucherDetail
                                // template and is renamed VOU100Detail.
                                DataTable detail = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                detail.TableName = "VOU100Detail";
                                //宣告一個序列的int變數
                                int seq = 1;
                                //將紀錄加入傳票明細當中
                                for (int m = 0; m < v.Records.Count; m++)
                                {
                                    // Each record in v becomes one detail row, with SEQ numbered
                                    // 1, 2, 3 in record order. The base amounts are the record
                                    // amounts times ExcRate, while the Curr columns keep the
                                    // amounts as entered. Example: Debit 100 at rate 30 gives
                                    // DAmount 3000 and CurrDAmount 100.
                                    DataRow rowD = detail.NewRow();
                                    //傳票編號
                                    rowD["VoucherID"] = m_VoucherID;
                                    //流水號
                                    rowD["SEQ"] = seq;
                                    //科目
                                    rowD["ItemID"] = v.Records[m].ItemID;
                                    //部門
                                    rowD["DepNo"] = v.Records[m].DepNo;
                                    //借方
                                    rowD["DAmount"] = v.Records[m].Debit * Convert.ToDecimal(rowM["ExcRate"]);
                                    //貸方
                                    rowD["CAmount"] = v.Records[m].Credit * Convert.ToDecimal(rowM["ExcRate"]);
                                    //幣別1借方
                                    rowD["CurrDAmount"] = v.Records[m].Debit;
                                    //幣別1貸方
                                    rowD["CurrCAmount"] = v.Records[m].Credit;
                                    //備註
                                    rowD["Notes"] = v.Records[m].Note;
                                    //加入VOU100Detail
                                    detail.Rows.Add(rowD);
                                    seq++;
                                }
                                Savedata.Tables.Add(detail);


                                // RunAddData receives both tables. On true, the user chooses
                                // between opening VOU100 on the new voucher and ending the wizard,
                                // and both choices set count to 0.
                                if (objVOU100.RunAddData(Savedata))
                                {
                                    if (IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine +
                                        "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine +
                                        "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Information) == IFMessageBoxDialogResult.Yes)
                                    {
                                        count = 0;
                                        // The new voucher number becomes BegID, and the other
                                        // fields are set before ToOpenForm opens VOU100.
                                        objVOU100.BegID = m_VoucherID;
                                        objVOU100.EndID = "";
                                        objVOU100.BegDate = "1911/01/01";
                                        objVOU100.EndDate = "9990/12/31";
                                        objVOU100.Type = "0";
                                        ToOpenForm("VOU100");
                                        break;
                                    }
                                    else
                                    {
                                        count = 0;
                                    }
                                }
                                else
                                {
                                    // On false, count stays 7, so the loop shows the review again
                                    // and the user can try to save once more.
                                    IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                }
                            }
                            catch (Exception exception)
                            {
                                // Any exception also leaves count at 7 and shows the review again;
                                // the message carries the exception text.
                                m_VoucherID = "";
                                IFMessage.Show("產生傳票發生錯誤:" + exception.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);

                            }
                        }
                        else if (dr7 == DialogResult.Yes)
                        {
                            // Yes starts another source document for the same voucher: count goes
                            // back to 3, VouCount rises by one and the step 4 list is emptied. v
                            // keeps all its records, so one saved voucher holds every document.
                            // Example: two documents give VouCount 2.
                            count = 3;
                            VouCount = VouCount + 1;
                            recorddetail.Clear();
                        }
                        break;
                        }
                    default: break;
                }
            }
        }
    }
}
