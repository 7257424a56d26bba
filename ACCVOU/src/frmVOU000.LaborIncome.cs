/*
 * Runs a step-by-step wizard that collects one labor-income document through a series of modal
 * dialogs and saves it as a voucher with one master row and its detail rows. The integer iStep
 * drives a state machine inside a while loop. Each case builds a fresh dialog, shows it, and then
 * moves iStep forward, back, to a fixed step, or to 0 to end the loop. The voucher object tax
 * collects every record across steps and documents, while reclist holds only the current
 * document's detail lines. Steps 3 and 5 add a running total (_amount) that step 6 shows beside
 * the collected amounts. Step 2 must run first, because it sets the date, currency rate and the
 * department (depno) that later records use.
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
using IDAL;
using ACCPub;

namespace ACCVOU
{    
    public partial class frmVOU000 : ACCBase.FormBase
    {
        #region 勞務收入

        /// <summary>
        /// 勞務收入
        /// </summary>
        private void laborincome()
        {
            //勞務收入
            int iStep = 1;
            // VouCount counts the source documents merged into this voucher. Step 2 sets it to 1
            // and each "add another document" in step 7 adds one. The final value is written into
            // the master row's VouCount column at save time.
            VouCount = 0;

            // Running total of the detail amounts (step 3) and the tax amount (step 5) for the
            // current document. It only grows while startprocess is true, and step 6 shows it and
            // then resets it to zero.
            decimal _amount = 0;            //勞務收入金額   

            //取會計科目檔小數位數
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));

            //傳票報表參考參數
            Voucherelf.Voucher tax = new Voucherelf.Voucher();

            //Intro
            Voucherelf.frmIntro intro_f = new Voucherelf.frmIntro();
            // The intro dialog only explains the flow. Its texts are set here before it is shown,
            // and its Start/Cancel buttons get the same blue and white scheme that every later
            // step gives its Next/Cancel buttons.
            intro_f.StepNote.Text = "您此次要登錄的為【勞務收入】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            intro_f.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine +
                                    "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine +
                                    "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            intro_f.lbnoticesign.Text = "注意事項：";
            intro_f.lbprocesssign.Text = "流程說明：";
            intro_f.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine +
                                     "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine +
                                     "3、填寫勞務收入的明細、金額（未稅價）、所屬的會計科目。" + Environment.NewLine +
                                     "4、填寫此次勞務收入的稅額、所屬的會計科目，以及其他需註記事項（備註）。 " + Environment.NewLine +
                                     "5、選擇收取收入的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine +
                                     "6、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            intro_f.btnStart.BackColor = ColorTranslator.FromHtml("#0D9ED5");
            intro_f.btnStart.ForeColor = Color.White;
            intro_f.btnCancel.BackColor = Color.White;
            intro_f.btnCancel.ForeColor = ColorTranslator.FromHtml("#0D9ED5");

            // Cancel on the intro returns at once, before any record list exists or the step loop
            // starts, so nothing is kept. Any other result moves iStep from 1 to 2. The loop below
            // tests iStep > 1, so it could not start without this increment.
            if (intro_f.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            else
            {
                //進入第二步
                iStep += 1;

            }


            // Detail lines of the source document now being entered, bound to the grid in step 4.
            // Step 7 clears it when the user starts another document, while tax.Records keeps
            // every line for the whole voucher.
            List<Voucherelf.Record> reclist = new List<Voucherelf.Record>();


            // Each pass runs the case for the current iStep. A dialog result that matches none of
            // a case's branches leaves iStep unchanged, so the same step is rebuilt with a new
            // form and shown again. Setting iStep to 0 (any value up to 1) ends the wizard.
            while (iStep > 1)
            {
                // In this method strsql never holds SQL. It is reused as the control-type selector
                // passed to GetControlLocation ("label", "textbox", "combobox") and to hold
                // base.AccStandard for the default-account switches.
                string strsql = "";
                switch (iStep)
                {

                    // Step 2 asks for the document date, department and header note. It also sets
                    // VouCount to 1, which marks that a voucher is being built.
                    case 2:
                        //勞務收入的日期及部門
                        //記錄step2欄位的值
                        Voucherelf.frmBasic voueBasic = new Voucherelf.frmBasic();
                        //進入此步驟，代表有新增傳票，新增傳票號碼增加
                        VouCount = 1;

                        voueBasic.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                        voueBasic.btnNext.BackColor = ColorTranslator.FromHtml("#0D9ED5");
                        voueBasic.btnNext.ForeColor = Color.White;
                        voueBasic.btnCancel.BackColor = Color.White;
                        voueBasic.btnCancel.ForeColor = ColorTranslator.FromHtml("#0D9ED5");
                        // Cancel ends the wizard with nothing saved. OK copies the header values
                        // into tax and depno and moves to step 3.
                        DialogResult diresult = voueBasic.ShowDialog();

                        if (diresult == DialogResult.Cancel)
                        {
                            //流程取消
                            iStep = 0;

                        }
                        else if (diresult == DialogResult.OK)
                        {

                            // A data set is created only to read its Currency table and find the
                            // exchange rate of the system voucher currency (parameter
                            // "VouCurrency"). The name must match CurrEnglishName exactly. The
                            // first match wins because of the break. If no row matches,
                            // tax.currRate keeps whatever value the Voucher object already had.
                            DataSet dsForm = new ACCDAL.BAS.BAS180().CreateDataSet();

                            //記錄日期及幣別(有些會用到)

                            tax.Note = voueBasic.note; //單據備註
                            // tax.Date later supplies the tag for the voucher number, the master
                            // VoucherDate and the date shown in step 7. tax.Note becomes the
                            // master Notes.
                            tax.Date = voueBasic.date;

                            //帶預設幣別，系統參數幣別
                            tax.currName = objUti.GetParValue("VouCurrency");

                            foreach (DataRow dr in dsForm.Tables["Currency"].Rows)
                            {
                                // The parameter is read again on every row. The comparison is
                                // ordinal, so a difference in case or spacing means no rate is
                                // picked.
                                if (dr["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    tax.currRate = Convert.ToDecimal(dr["ExcRate"]);
                                    break;
                                }
                            }

                            //記錄部門
                            depno = voueBasic.depno;

                            //進入下一步
                            iStep += 1;
                        }
                        // A non-OK, non-Cancel result lands here with iStep still 2, so step 2 is
                        // shown again.
                        break;

                    // Step 3 builds the detail-line form in code: a description, an untaxed amount
                    // and an income account. Each visit creates a new frmDvalue, so a failed
                    // validation shows a fresh form with the default values again.
                    case 3:
                    {
                        //登記勞務收入的明細
                        strsql = "";
                        //勞務收入的細項，後續要用來記錄存至摘要的明細
                        Voucherelf.frmDvalue income_f = new Voucherelf.frmDvalue();
                        // The "add another line" button only appears on the step 4 summary form,
                        // not on the entry form.
                        income_f.btnAdd.Visible = false;

                        //流程開始(此為記錄該流程是否有啟動)
                        //用來判斷勞務收入明細是否有2個以上
                        startprocess = true;

                        //此為判斷step3時，是否執行正確
                        bool successed = false;

                        //List以1對1的方式對應，用來判斷欄位名稱及裡面內容
                        List<string> list1 = new List<string>() { "Name", "Amount", "ItemID" };
                        // list1 and list2 are paired by index. Each label is named "lb" + list1[i]
                        // and captioned list2[i]. The same list1 keys ("Name", "Amount", "ItemID")
                        // are passed to GetControlLocation below to place each input next to its
                        // label.
                        List<string> list2 = new List<string>() { "勞務收入明細", "勞務收入金額", "會計科目" }; //增加會計科目

                        //自定義Label_Step說明
                        income_f.StepNote.Text = "接下來，請您依據此次勞務收入的明細填寫以下資料。【勞務收入明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫勞務內容、服務期間，或其它需註記的事項等。【勞務收入金額】請輸入發票（憑證）的未稅金額。";

                        //繪製左Label的位置
                        List<int> lbposition2 = new List<int>();

                        /*產生左標籤 start*/

                        //初始基準位置
                        income_f.lblocation.Text = "勞務收入明細";
                        // Tab order runs through the inputs first: txName 0, txAmount 1, cboItemID
                        // 2. Then come Next 3, Cancel 4 and Add 5.
                        income_f.btnNext.TabIndex = 3;  //確認
                        income_f.btnCancel.TabIndex = 4;//取消
                        income_f.btnAdd.TabIndex = 5;   //新增

                        // Labels are stacked from the lblocation reference. Each label's top is
                        // the base top plus i times (base height + 33). For example, with a base
                        // top of 40 and a height of 24 the labels sit at tops 40, 97 and 154.
                        for (int i = 0; i < 3; i++)
                        {
                            Label _newlabel = new Label();
                            _newlabel.AutoSize = true;
                            _newlabel.Name = "lb" + list1[i];
                            _newlabel.Text = list2[i];
                            _newlabel.Top = income_f.lblocation.Top + i * income_f.lblocation.Height + i * 33;
                            _newlabel.Left = income_f.lblocation.Left;
                            _newlabel.BackColor = Color.Transparent;
                            _newlabel.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            _newlabel.ForeColor = System.Drawing.SystemColors.ControlText;
                            income_f.ifRectangleChart1.Controls.Add(_newlabel);

                        }

                        /*產生左標籤 end*/
                        TextBox txName = new TextBox();
                        lbposition2.Clear();
                        strsql = "label";
                        // The returned list is used as [0] left, [1] top, [2] width, [3] height of
                        // the matched label. The description box starts 68 px to the right of the
                        // label's right edge (107 - 39) and 2 px above its top. For example, a
                        // label at left 30 and width 100 with top 40 puts txName at left 198 and
                        // top 38.
                        lbposition2 = GetControlLocation(income_f, "Name", strsql);
                        txName.Name = "txName";
                        txName.Text = "";
                        txName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        txName.Left = lbposition2[0] + lbposition2[2] + 107 - 39;
                        txName.Top = lbposition2[1] - 2;
                        // Width 535 leaves room for a long description. The amount and account
                        // boxes below are narrower but share this left edge.
                        txName.Size = new System.Drawing.Size(535, 31);
                        txName.TabIndex = 0;




                        //產生勞務收入金額
                        TextBox txAmount = new TextBox();

                        lbposition2.Clear();
                        strsql = "label";
                        lbposition2 = GetControlLocation(income_f, "Amount", strsql);


                        //勞務收入金額
                        txAmount.Name = "txAmount";
                        // The amount starts as "0". Validating, TextChanged and KeyPress are wired
                        // to frmDvalue's own handlers, so any input filtering or formatting is
                        // defined in that form, not here.
                        txAmount.Text = "0";
                        txAmount.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        // Every input in this step takes txName.Left, so all inputs line up in one
                        // column whatever the width of their labels.
                        txAmount.Left = txName.Left;

                        txAmount.Top = lbposition2[1] - 2;
                        txAmount.Size = new System.Drawing.Size(190, 31);
                        txAmount.TabIndex = 1;
                        txAmount.TextAlign = HorizontalAlignment.Right;
                        txAmount.Validating += income_f.txItem1_Validating;
                        txAmount.TextChanged += income_f.txAmount_TextChanged;
                        txAmount.KeyPress += income_f.txAmount_KeyPress;

                        //會計科目
                        TextBox txItemID = new TextBox();
                        lbposition2.Clear();
                        strsql = "label";
                        lbposition2 = GetControlLocation(income_f, "ItemID", strsql);

                        // The account box is read-only. Its text comes from the AccStandard
                        // default set below and is checked by CheckExistItem after OK.
                        txItemID.Name = "txItemID";
                        //勞務收入，預設帶4611
                        txItemID.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        txItemID.Left = txAmount.Left;

                        txItemID.Top = lbposition2[1] - 2;
                        txItemID.Size = new System.Drawing.Size(129, 31);
                        txItemID.ReadOnly = true;
                        txItemID.Validating += income_f.txItem1_Validating;

                        //產生會計科目提供選擇
                        ComboBox cboItemID = new ComboBox();
                        cboItemID.Name = "cboItemID";
                        lbposition2.Clear();
                        strsql = "label";
                        lbposition2 = GetControlLocation(income_f, "ItemID", strsql);
                        cboItemID.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        cboItemID.FormattingEnabled = true;
                        // The account combo gets the same left and top as txItemID, so the two
                        // overlap on screen. Its Click handler is frmDvalue.cboItem_Click.
                        cboItemID.Left = txName.Left;
                        cboItemID.Top = lbposition2[1] - 2;
                        cboItemID.Size = new System.Drawing.Size(147, 31);
                        cboItemID.TabIndex = 2;
                        cboItemID.Click += income_f.cboItem_Click;

                        //顯示科目名稱
                        Label lbItemName = new Label();
                        // Two labels with the same caption are placed at the same spot right of
                        // the combo. lbItemName has a fixed size of 188×24 and lbsmallItemName
                        // sizes itself to its text.
                        lbItemName.AutoSize = false;
                        lbItemName.Name = "lbItemName";
                        lbItemName.Text = "勞務收入";
                        lbItemName.Top = cboItemID.Top + 4;
                        lbItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                        lbItemName.BackColor = Color.Transparent;
                        lbItemName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbItemName.ForeColor = System.Drawing.SystemColors.ControlText;
                        lbItemName.Size = new System.Drawing.Size(188, 24);

                        Label lbsmallItemName = new Label();
                        lbsmallItemName.AutoSize = true;
                        lbsmallItemName.Name = "lbsmallItemName";
                        lbsmallItemName.Text = "勞務收入";
                        lbsmallItemName.Top = cboItemID.Top + 4;
                        lbsmallItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                        lbsmallItemName.BackColor = Color.Transparent;
                        lbsmallItemName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbsmallItemName.ForeColor = System.Drawing.SystemColors.ControlText;


                        //顯示"元"
                        Label lbdollar = new Label();
                        lbdollar.AutoSize = true;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        lbdollar.Top = txAmount.Top + 4;
                        lbdollar.Left = txAmount.Left + txAmount.Width + 4;
                        lbdollar.BackColor = Color.Transparent;
                        lbdollar.Size = new System.Drawing.Size(30, 24);
                        lbdollar.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = System.Drawing.SystemColors.ControlText;

                        //未稅價提醒
                        Label lbwithouttax = new Label();
                        lbwithouttax.AutoSize = true;
                        lbwithouttax.Name = "lbwithouttax";
                        lbwithouttax.Text = "請輸入未稅價，稅額於後續步驟進行填寫。";
                        lbwithouttax.Top = lbdollar.Top + 1;
                        lbwithouttax.Left = lbdollar.Left + lbdollar.Width + 4;
                        lbwithouttax.BackColor = Color.Transparent;
                        lbwithouttax.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbwithouttax.ForeColor = ColorTranslator.FromHtml("#0D9DDA");

                        //提示
                        Label lbNotice = new Label();
                        lbposition2.Clear();
                        strsql = "label";
                        lbposition2 = GetControlLocation(income_f, "ItemID", strsql);
                        lbNotice.AutoSize = true;
                        lbNotice.Name = "Notice1";
                        lbNotice.Text = "※ 若勞務收入金額需使用含稅價，請改至【傳票登錄維護作業】操作。";
                        lbNotice.Top = lbposition2[1] + lbposition2[3] + 47;
                        lbNotice.Left = lbposition2[0];
                        lbNotice.BackColor = Color.Transparent;
                        lbNotice.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbNotice.ForeColor = ColorTranslator.FromHtml("#0D9DDA");

                        // The second hint sits 10 px below the first, using the first hint's
                        // current height.
                        Label lbNotice2 = new Label();
                        lbNotice2.AutoSize = true;
                        lbNotice2.Name = "Notice2";
                        lbNotice2.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他勞務收入明細】。";
                        lbNotice2.Top = lbNotice.Top + lbNotice.Height + 10;
                        lbNotice2.Left = lbNotice.Left;
                        lbNotice2.BackColor = Color.Transparent;
                        lbNotice2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbNotice2.ForeColor = ColorTranslator.FromHtml("#0D9DDA");

                        // The order in which controls are added is the order the OK validation
                        // loop visits them. The three labels come first, then txName, txItemID and
                        // txAmount. The checks therefore run as description, then account, then
                        // amount, and the loop stops at the first failure.
                        income_f.ifRectangleChart1.Controls.Add(txName);



                        income_f.ifRectangleChart1.Controls.Add(txItemID);
                        income_f.ifRectangleChart1.Controls.Add(txAmount);
                        income_f.ifRectangleChart1.Controls.Add(cboItemID);
                        income_f.ifRectangleChart1.Controls.Add(lbItemName);
                        income_f.ifRectangleChart1.Controls.Add(lbdollar);
                        income_f.ifRectangleChart1.Controls.Add(lbsmallItemName);
                        income_f.ifRectangleChart1.Controls.Add(lbNotice);
                        income_f.ifRectangleChart1.Controls.Add(lbNotice2);
                        income_f.ifRectangleChart1.Controls.Add(lbwithouttax);

                        //預設帶科目
                        strsql = base.AccStandard;
                        switch (strsql)
                        {
                            case "GAAP": //美式
                                txItemID.Text = "4611";
                                break;
                            case "EAS": //簡易
                                txItemID.Text = "4121";
                                break;
                            case "IFRS": //國際
                                txItemID.Text = "410201";
                                break;
                        }

                        // Cancel may need confirmation. OK runs the validation loop, and only a
                        // fully valid line advances to step 4.
                        DialogResult Diresult = income_f.ShowDialog();
                        if (Diresult == DialogResult.Cancel)
                        {
                            //任何一個步驟執行，都會執行此
                            if (tax.Records.Count > 0)
                            {
                                // Confirmation is asked only when tax already holds records. That
                                // happens when an earlier detail line was added (back from step 4)
                                // or an earlier document exists (from step 7). Answering OK ends
                                // the wizard and discards everything. Otherwise step 3 is rebuilt.
                                IFMessageBoxDialogResult dlgResult = IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.OKCancel, IFMessageBoxIcon.Question);
                                if (dlgResult == IFMessageBoxDialogResult.OK)
                                {
                                    iStep = 0;
                                }
                                else
                                {

                                    // continue skips the case's break and goes straight back to
                                    // the loop test with iStep still 3.
                                    iStep = 3;
                                    continue;
                                }
                            }
                            else
                            {
                                iStep = 0;
                            }

                        }
                        else if (Diresult == DialogResult.OK)
                        {
                            //增加科目必須性判斷後續
                            string itemerrinfo = "";
                            // itemerrinfo, Dnote and dAmount are filled by the loop below.
                            // Together with successed they decide whether a record is built.
                            string Dnote = "";
                            decimal dAmount = 0;
                            // 1.判斷是否有輸入科目
                            //注意風險!!
                            //ComboBox一定要放最後面，也就是Style=DropDownList不可以輸入非"型態相符"的選項，其他科目欄位於存取事項中不可再有返回的"return"!!!
                            Voucherelf.Record rec1 = new Voucherelf.Record();
                            // successed ends as the result of the last check that ran. A failed
                            // check sets it false and breaks, so no later check can set it back to
                            // true. For example: description filled, account valid, amount 0 gives
                            // a warning, the loop breaks with successed false, no record is made,
                            // and step 3 is shown again.
                            foreach (Control ctlo in income_f.ifRectangleChart1.Controls)
                            {
                                if (ctlo.Name == "txItemID")
                                {
                                    //如果有輸入文字，先確認為有科目的存在，科目如果無法找到，會提醒重新輸入
                                    if (!string.IsNullOrEmpty(((TextBox)ctlo).Text))
                                    {
                                        // The out string from CheckExistItem replaces the box text
                                        // whatever the outcome. On success that same string is the
                                        // account later given to rec1.Add.
                                        if (!CheckExistItem((((TextBox)ctlo).Text), out itemerrinfo))
                                        {
                                            //如果未存在，告知重新填寫科目
                                            ((TextBox)ctlo).Text = itemerrinfo;
                                            ((TextBox)ctlo).Focus();
                                            successed = false;
                                            break;
                                        }
                                        else
                                        {
                                            ((TextBox)ctlo).Text = itemerrinfo;
                                            successed = true;

                                        }
                                    }
                                    else
                                    {
                                        //若科目沒有任何輸入，提醒必須再次輸入
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        successed = false;
                                        break;
                                    }

                                }

                                //2.判斷輸入的金額內容
                                if (ctlo.Name == "txAmount")
                                {
                                    // An empty amount stops the loop with a warning. A value that
                                    // is 0 or less is rejected further down, so only a strictly
                                    // positive amount reaches the record.
                                    if (string.IsNullOrEmpty(((TextBox)ctlo).Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        successed = false;
                                        break;
                                    }
                                    else if (Convert.ToDecimal(((TextBox)ctlo).Text) > 0)
                                    {
                                        // The amount is rounded to the system's decimal places
                                        // (strDecime) before it is stored. For example, with 2
                                        // places 1000.456 becomes 1000.46.
                                        dAmount = objUti.RoundValue(Convert.ToDecimal(((TextBox)ctlo).Text), strDecime);
                                        successed = true;
                                    }
                                    else
                                    {
                                        IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        successed = false;
                                        break;
                                    }

                                }

                                //3.明細內容，摘要內容
                                if (ctlo.Name == "txName")
                                {
                                    if (string.IsNullOrEmpty(((TextBox)ctlo).Text))
                                    {
                                        IFMessage.Show("勞務收入明細不可空白!" + Environment.NewLine + "您可以填寫勞務內容、服務期間，或其它需註記的事項等。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        successed = false;
                                        break;
                                    }
                                    else
                                    {
                                        // The emptiness check runs on the untrimmed text. A
                                        // description of only spaces passes the check and is
                                        // stored as an empty note after Trim.
                                        Dnote = ((TextBox)ctlo).Text.Trim();
                                        successed = true;
                                    }
                                }
                            }
                            // All three conditions must hold: an account string was produced, the
                            // rounded amount is positive, and the last check succeeded. Otherwise
                            // iStep stays 3 and the step repeats.
                            if (!string.IsNullOrEmpty(itemerrinfo) && dAmount > 0 && successed == true)
                            {
                                // The line is entered on the credit side, with the account from
                                // CheckExistItem and the department chosen in step 2.
                                rec1.Add(itemerrinfo, depno);
                                rec1.Note = Dnote;
                                rec1.Credit = dAmount;

                                // While the wizard is between steps 3 and 6, startprocess is true
                                // and the line amount is added to the running total. For example,
                                // lines of 1000 and 500 give _amount = 1500 before tax.
                                if (startprocess == true)
                                { _amount = _amount + dAmount; }
                                else
                                { _amount = 0; }

                                // The same Record instance goes into tax (the whole voucher) and
                                // into reclist (this document's grid). The grid and the saved
                                // voucher therefore show the same object.
                                tax.AddRecord(rec1);
                                reclist.Add(rec1);
                                iStep += 1;
                            }
                        }
                        // If validation failed, iStep is still 3, so the loop rebuilds step 3.
                        break;
                    }

                    // Step 4 lists the detail lines entered so far for this document. The user can
                    // add another line (back to step 3), go on to tax (step 5) or cancel.
                    case 4:
                    {
                        //告知是否要增加明細欄位
                        Voucherelf.frmDvalue income_f_add_dlg = new Voucherelf.frmDvalue();
                        income_f_add_dlg.btnAdd.Visible = true;
                        income_f_add_dlg.btnAdd.Text = "新增其他勞務收入明細";
                        income_f_add_dlg.StepNote.Text = "已為您新增此勞務收入的科目明細，您可以點選【新增其他勞務收入明細】填寫其他勞務收入明細的科目明細，若沒有其他勞務收入明細，請點選【下一步】填寫該發票(憑證)的稅額資料。";

                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("以下為勞務收入明細清單(分錄摘要清單)：");
                        // The summary label's position is fixed here. The grid panel below is
                        // placed relative to this label, not to the layout set in the designer.
                        income_f_add_dlg.lblocation.Location = new Point(22, 39);

                        Label lbinfo = new Label();
                        lbinfo.AutoSize = true;
                        lbinfo.Left = income_f_add_dlg.lblocation.Left;
                        lbinfo.Top = income_f_add_dlg.lblocation.Top;
                        lbinfo.Text = sb.ToString();
                        lbinfo.BackColor = Color.Transparent;
                        income_f_add_dlg.ifRectangleChart1.Controls.Add(lbinfo);

                        Panel panel = new Panel();
                        panel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                        panel.Left = lbinfo.Left;
                        panel.Top = lbinfo.Top + lbinfo.Height + 24;
                        panel.Name = "dgvPanel";
                        // The panel keeps a margin equal to its left and top offsets. For example,
                        // a chart area of 900×500 with the panel at left 22 and top 80 gives a
                        // panel of 856×340. Anchoring on all four sides lets it grow with the
                        // form.
                        panel.Size = new Size(income_f_add_dlg.ifRectangleChart1.Width - panel.Left * 2, income_f_add_dlg.ifRectangleChart1.Height - panel.Top * 2);
                        income_f_add_dlg.ifRectangleChart1.Controls.Add(panel);


                        //設定表格
                        DataGridViewTextBoxColumn dproduct = new DataGridViewTextBoxColumn();
                        dproduct.HeaderText = "摘要(勞務收入明細/單號)";
                        dproduct.Name = "dproduct";
                        dproduct.ReadOnly = true;
                        dproduct.Width = 350;
                        // Each column binds to a Record property through DataPropertyName: note,
                        // Credit, ItemID, ItemChineseName. AutoGenerateColumns is turned off
                        // below, so only these columns appear.
                        dproduct.DataPropertyName = "note";

                        DataGridViewTextBoxColumn dAmount = new DataGridViewTextBoxColumn();
                        DataGridViewCellStyle style = new DataGridViewCellStyle();
                        style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dAmount.DefaultCellStyle = style;
                        dAmount.HeaderText = "金額";
                        dAmount.Name = "dAmount";
                        dAmount.ReadOnly = true;
                        dAmount.Width = 200;
                        dAmount.DataPropertyName = "Credit";
                        // The format's decimal zeros follow strDecime. For example, with 2 places
                        // the format is "##,##0.00" and 1234.5 shows as "1,234.50".
                        dAmount.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);

                        DataGridViewTextBoxColumn dItemID = new DataGridViewTextBoxColumn();
                        dItemID.HeaderText = "會計科目";
                        dItemID.Name = "dItemID";
                        dItemID.ReadOnly = true;
                        dItemID.Width = 120;
                        dItemID.DataPropertyName = "ItemID";

                        DataGridViewTextBoxColumn dItemIDName = new DataGridViewTextBoxColumn();
                        dItemIDName.HeaderText = "科目名稱";
                        dItemIDName.Name = "dItemIDName";
                        dItemIDName.ReadOnly = true;
                        dItemIDName.Width = 280;
                        dItemIDName.DataPropertyName = "ItemChineseName";

                        style.WrapMode = DataGridViewTriState.True;


                        // The unnamed last column has a blank header and Fill mode, so it takes up
                        // whatever width the four fixed columns leave.
                        DataGridViewTextBoxColumn dnote = new DataGridViewTextBoxColumn();
                        dnote.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        dnote.HeaderText = "";
                        dnote.Name = "d";
                        dnote.ReadOnly = true;

                        DataGridView dgvProduct = new DataGridView();

                        panel.Controls.Add(dgvProduct);
                        dgvProduct.Dock = DockStyle.Fill;

                        //如果沒有"ColumnHeadersBorderStyle"，標題上方會有一條白色未知條紋
                        dgvProduct.BackgroundColor = Color.White;
                        // Per the comment above, the header border style is set to None to avoid a
                        // stray line over the headers.
                        dgvProduct.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

                        //標題格式如右，MiddleLeft設為置左
                        DataGridViewCellStyle column = new DataGridViewCellStyle();
                        column.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        column.BackColor = System.Drawing.Color.FromArgb(232, 246, 252);
                        column.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        column.ForeColor = System.Drawing.SystemColors.WindowText;
                        column.SelectionBackColor = System.Drawing.Color.FromArgb(228, 243, 255);
                        column.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                        column.WrapMode = DataGridViewTriState.True;
                        dgvProduct.ColumnHeadersDefaultCellStyle = column;

                        //點選時的顏色於顯示樣式，置左對齊
                        DataGridViewCellStyle Expand_Area_Style = new DataGridViewCellStyle();
                        Expand_Area_Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        Expand_Area_Style.BackColor = System.Drawing.Color.White;
                        Expand_Area_Style.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        Expand_Area_Style.ForeColor = System.Drawing.SystemColors.ControlText;
                        Expand_Area_Style.SelectionBackColor = Color.FromArgb(213, 233, 243);
                        Expand_Area_Style.SelectionForeColor = System.Drawing.SystemColors.WindowText;
                        Expand_Area_Style.WrapMode = DataGridViewTriState.False;
                        dgvProduct.DefaultCellStyle = Expand_Area_Style;

                        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
                        dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
                        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
                        dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
                        dgvProduct.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
                        dgvProduct.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
                        dgvProduct.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dgvProduct.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

                        // Columns appear in this order, not the order they were built: account,
                        // account name, description, amount, filler.
                        dgvProduct.Columns.AddRange(new DataGridViewColumn[] { dItemID, dItemIDName, dproduct, dAmount, dnote });
                        dgvProduct.EnableHeadersVisualStyles = false;
                        dgvProduct.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
                        dgvProduct.BackgroundColor = Color.White;
                        dgvProduct.ForeColor = System.Drawing.SystemColors.ControlText;
                        dgvProduct.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                        dgvProduct.Name = "productdgv";
                        dgvProduct.RowHeadersVisible = false;
                        dgvProduct.RowTemplate.Height = 24;
                        dgvProduct.AutoGenerateColumns = false;

                        // The grid is bound to the reclist List itself. It shows the lines present
                        // when the form opens and cannot be edited, since every column is
                        // read-only.
                        dgvProduct.DataSource = reclist;

                        DialogResult result_income_f_add_dlg = income_f_add_dlg.ShowDialog();

                        // Cancel ends the wizard at once, with no confirmation prompt like the one
                        // in step 3. OK goes to tax. Yes goes back to step 3 to add another line
                        // to the same document.
                        if (result_income_f_add_dlg == DialogResult.Cancel)
                        {
                            iStep = 0;
                        }
                        else if (result_income_f_add_dlg == DialogResult.OK)
                        {
                            iStep += 1;
                        }
                        //退回上一步
                        else if (result_income_f_add_dlg == DialogResult.Yes)
                        {
                            iStep -= 1;
                        }

                        break;
                    }

                    // Step 5 asks for the document's output tax: an amount, an account and a note.
                    // A zero tax amount is allowed after confirmation and then creates no record.
                    case 5:
                    {
                        //登記勞務收入的稅額
                        string s = "";
                        Voucherelf.frmDvalue dtax = new Voucherelf.frmDvalue();

                        dtax.btnAdd.Visible = false;

                        //此為判斷step5時，是否執行正確
                        bool successed2 = false;

                        //List以1對1的方式對應，用來判斷欄位名稱及裡面內容
                        List<string> list3 = new List<string>() { "Amount", "ItemID", "Note" };
                        // As in step 3, the label names are "lb" + list3[i], and
                        // GetControlLocation is given the list3 keys to place each input.
                        List<string> list4 = new List<string>() { "稅額金額", "會計科目", "備註(摘要)" };

                        //Label_Step說明
                        dtax.StepNote.Text = "請您依據原始憑證（如：發票、收據等）資料填寫此次勞務收入的稅額，並確認所屬的會計科目。若此次勞務收入為免稅或零稅，請於【稅額金額】填寫0即可。【備註(摘要)】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。";



                        //繪製左Label的位置
                        List<int> lbposition4 = new List<int>();

                        //初始基準位置
                        dtax.lblocation.Text = "稅額金額";
                        // Tab order: amount 0, account combo 1, then Next 2 and Cancel 3. The note
                        // box keeps its default TabIndex.
                        dtax.btnNext.TabIndex = 2;
                        dtax.btnCancel.TabIndex = 3;

                        //產生左標籤
                        for (int i = 0; i < 3; i++)
                        {
                            Label _newlabel = new Label();
                            _newlabel.AutoSize = true;
                            _newlabel.Name = "lb" + list3[i];
                            _newlabel.Text = list4[i];
                            _newlabel.Top = dtax.lblocation.Top + i * dtax.lblocation.Height + i * 33;
                            _newlabel.Left = dtax.lblocation.Left;
                            _newlabel.BackColor = Color.Transparent;
                            _newlabel.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            _newlabel.ForeColor = System.Drawing.SystemColors.ControlText;
                            dtax.ifRectangleChart1.Controls.Add(_newlabel);
                        }

                        //(1)產生稅額金額
                        TextBox txAmount2 = new TextBox();
                        // The tax boxes are named "txAmount" and "txItemID", like step 3. The
                        // validation loop below finds them by these names.
                        txAmount2.Name = "txAmount";
                        lbposition4.Clear();
                        s = "label";
                        lbposition4 = GetControlLocation(dtax, "Amount", s);

                        txAmount2.Text = "0";
                        txAmount2.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        // The same 68 px offset from the label's right edge as step 3. The account
                        // box, note box and combo all reuse this left edge.
                        txAmount2.Left = lbposition4[0] + lbposition4[2] + 107 - 39;
                        txAmount2.Top = lbposition4[1] - 2;
                        txAmount2.Size = new System.Drawing.Size(150, 33);
                        txAmount2.TabIndex = 0;
                        txAmount2.TextAlign = HorizontalAlignment.Right;
                        txAmount2.TextChanged += dtax.txAmount_TextChanged;
                        txAmount2.Validating += dtax.txItem1_Validating;
                        txAmount2.KeyPress += dtax.txAmount_KeyPress;

                        //(2)產生會計科目
                        TextBox txItemID2 = new TextBox();

                        txItemID2.Name = "txItemID";
                        lbposition4.Clear();
                        s = "label";
                        lbposition4 = GetControlLocation(dtax, "ItemID", s);

                        txItemID2.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        txItemID2.Left = txAmount2.Left;
                        txItemID2.Top = lbposition4[1] - 2;
                        txItemID2.Size = new System.Drawing.Size(129, 33);
                        // The tax account box is read-only, like step 3. Its value comes from the
                        // AccStandard default below.
                        txItemID2.ReadOnly = true;
                        txItemID2.Validating += dtax.txItem1_Validating;

                        //產生備註文字框
                        TextBox txNote = new TextBox();

                        lbposition4.Clear();
                        s = "label";
                        lbposition4 = GetControlLocation(dtax, "Note", s);
                        txNote.Name = "txNote";

                        txNote.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        txNote.Left = txItemID2.Left;
                        txNote.Top = lbposition4[1] - 2;
                        txNote.Multiline = true;
                        // A multiline box of 551×79 for the tax line's note. Its text becomes the
                        // record's Note without trimming.
                        txNote.Size = new System.Drawing.Size(551, 79);

                        //產生會計科目提供選擇
                        ComboBox cboItemID = new ComboBox();
                        cboItemID.Name = "cboItemID";
                        lbposition4.Clear();
                        s = "label";
                        lbposition4 = GetControlLocation(dtax, "ItemID", s);
                        cboItemID.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        cboItemID.FormattingEnabled = true;
                        cboItemID.Left = txAmount2.Left;
                        cboItemID.Top = lbposition4[1] - 2;
                        cboItemID.Size = new System.Drawing.Size(150, 32);
                        cboItemID.TabIndex = 1;
                        cboItemID.Click += dtax.cboItem_Click;


                        //顯示科目名稱
                        Label lbItemName = new Label();
                        lbItemName.AutoSize = false;
                        lbItemName.Name = "lbItemName";
                        lbItemName.Text = "銷項稅額";
                        lbItemName.Top = cboItemID.Top + 4;
                        lbItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                        lbItemName.BackColor = Color.Transparent;
                        lbItemName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbItemName.ForeColor = System.Drawing.SystemColors.ControlText;
                        lbItemName.Size = new System.Drawing.Size(188, 24);

                        Label lbSmallItemName = new Label();
                        lbSmallItemName.AutoSize = true;
                        lbSmallItemName.Name = "lbsmallItemName";
                        lbSmallItemName.Text = "銷項稅額";
                        lbSmallItemName.Top = cboItemID.Top + 4;
                        lbSmallItemName.Left = cboItemID.Left + cboItemID.Width + 6;
                        lbSmallItemName.BackColor = Color.Transparent;
                        lbSmallItemName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbSmallItemName.ForeColor = System.Drawing.SystemColors.ControlText;

                        //顯示"元"
                        Label lbdollar = new Label();
                        lbdollar.AutoSize = true;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        lbdollar.Top = txAmount2.Top + 4;
                        lbdollar.Left = txAmount2.Left + txAmount2.Width + 4;
                        lbdollar.BackColor = Color.Transparent;
                        lbdollar.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = System.Drawing.SystemColors.ControlText;

                        //標記備註摘要

                        Label lbNote = new Label();
                        lbNote.Name = "lbnote";
                        lbNote.AutoSize = true;
                        lbNote.Text = "※ 此為會計科目的摘要說明，字數限50字。";
                        // The note hint is placed 10 px under the note box, using the box's height
                        // of 79.
                        lbNote.Top = txNote.Top + txNote.Height + 10;
                        lbNote.Left = txNote.Left;
                        lbNote.BackColor = Color.Transparent;
                        lbNote.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbNote.ForeColor = ColorTranslator.FromHtml("#0D9DDA");

                        // txItemID2 is added before txAmount2, so the loop checks the account
                        // before it reads the amount text.
                        dtax.ifRectangleChart1.Controls.Add(txItemID2);
                        dtax.ifRectangleChart1.Controls.Add(txAmount2);
                        dtax.ifRectangleChart1.Controls.Add(cboItemID);
                        dtax.ifRectangleChart1.Controls.Add(lbItemName);
                        dtax.ifRectangleChart1.Controls.Add(lbdollar);
                        dtax.ifRectangleChart1.Controls.Add(lbSmallItemName);
                        dtax.ifRectangleChart1.Controls.Add(txNote);
                        dtax.ifRectangleChart1.Controls.Add(lbNote);
                        //預設帶科目
                        strsql = base.AccStandard;
                        switch (strsql)
                        {
                            case "GAAP": //美式
                                txItemID2.Text = "2281";
                                break;
                            case "EAS": //簡易
                                txItemID2.Text = "2204";
                                break;
                            case "IFRS": //國際
                                txItemID2.Text = "210806";
                                break;
                        }

                        // Cancel ends the wizard directly, and every record collected so far is
                        // dropped with no prompt.
                        DialogResult result_dtax = dtax.ShowDialog();
                        if (result_dtax == DialogResult.Cancel)
                        {
                            iStep = 0;
                        }
                        else if (result_dtax == DialogResult.OK)
                        {

                            //增加科目及金額必須性判斷
                            //增加科目必須性判斷後續
                            string itemerrinfo = "";
                            string Dnote = "";
                            decimal dAmount = 0;
                            // dAmount starts from dtax.taxAmount, which the form exposes. Because
                            // the account box is visited before the amount box, the account check
                            // below depends on this value, not on the text. The check is skipped
                            // entirely when taxAmount is not positive.
                            dAmount = dtax.taxAmount;
                            // 1.判斷是否有輸入科目
                            //注意風險!!
                            //ComboBox一定要放最後面，也就是Style=DropDownList不可以輸入非"型態相符"的選項，其他科目欄位於存取事項中不可再有返回的"return"!!!
                            Voucherelf.Record rec2 = new Voucherelf.Record();
                            foreach (Control ctlo in dtax.ifRectangleChart1.Controls)
                            {
                                //稅額金額為0時，會計科目為選填
                                if (ctlo.Name == "txItemID" && dAmount > 0)
                                {
                                    //如果有輸入文字，先確認為有科目的存在，科目如果無法找到，會提醒重新輸入
                                    if (!string.IsNullOrEmpty(((TextBox)ctlo).Text))
                                    {
                                        // The account is checked the same way as in step 3, but
                                        // only runs for a positive tax amount. With zero tax the
                                        // account is optional.
                                        if (!CheckExistItem((((TextBox)ctlo).Text), out itemerrinfo))
                                        {
                                            //如果未存在，告知重新填寫科目
                                            ((TextBox)ctlo).Text = itemerrinfo;
                                            ((TextBox)ctlo).Focus();
                                            successed2 = false;
                                            break;
                                        }
                                        else
                                        {
                                            ((TextBox)ctlo).Text = itemerrinfo;
                                            successed2 = true;

                                        }
                                    }
                                    else
                                    {
                                        //若科目沒有任何輸入，提醒必須再次輸入
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        successed2 = false;
                                        break;
                                    }

                                }

                                //2.判斷輸入的金額內容

                                if (ctlo.Name == "txAmount")
                                {
                                    if (string.IsNullOrEmpty(((TextBox)ctlo).Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        successed2 = false;
                                        break;
                                    }
                                    else if (Convert.ToDecimal(((TextBox)ctlo).Text) == 0)
                                    {
                                        // A zero tax needs confirmation. OK marks success and
                                        // breaks, so the note box (added later) is never read.
                                        // Cancel marks failure, and step 5 is rebuilt.
                                        IFMessageBoxDialogResult dlgResult = IFMessage.Show("只有零稅或免稅，金額才可填0，請確認是否要繼續?", "訊息", IFMessageBoxButtons.OKCancel, IFMessageBoxIcon.Warning);
                                        if (dlgResult == IFMessageBoxDialogResult.OK)
                                        {
                                            //繼續，會計科目可為空
                                            successed2 = true;
                                            break;
                                        }
                                        else
                                        {
                                            successed2 = false;
                                            break;
                                        }
                                    }
                                    else if (Convert.ToDecimal(((TextBox)ctlo).Text) > 0)
                                    {
                                        //有增稅額的話，此時要檢查是否有"科目"
                                        dAmount = objUti.RoundValue(Convert.ToDecimal(((TextBox)ctlo).Text), strDecime);
                                        successed2 = true;
                                    }
                                    else
                                    {
                                        IFMessage.Show("金額不可為負!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        successed2 = false;
                                        break;
                                    }
                                }

                                // The note is read last because the note box was added last. It is
                                // reached only when no earlier branch broke out of the loop.
                                if (ctlo.Name == "txNote")
                                {
                                    Dnote = ((TextBox)ctlo).Text;
                                }
                            }

                            // A tax record is added only when an account string exists and the
                            // amount is positive. After a confirmed zero tax the wizard still
                            // moves to step 6, with nothing added. For example, tax 75 on lines of
                            // 1000 and 500 makes _amount 1575.
                            if (dAmount >= 0 && successed2 == true)
                            {
                                if (!string.IsNullOrEmpty(itemerrinfo) && dAmount > 0)
                                {
                                    rec2.Add(itemerrinfo, depno);
                                    rec2.Credit = dAmount;
                                    rec2.Note = Dnote;
                                    if (startprocess == true)
                                    { _amount = _amount + dAmount; }
                                    else
                                    { _amount = 0; }
                                    tax.AddRecord(rec2);
                                }

                                //進入下一步
                                iStep += 1;
                            }
                        }
                        break;
                    }

                    // Step 6 records how the income was collected: cash, transfer, cheque and
                    // other. The entries become debit-side records returned by frmCvalue in its
                    // recordlist.
                    case 6:
                    {
                        //收取的科目金額與方式，需登錄在傳票借方

                        Voucherelf.frmCvalue dcollect = new Voucherelf.frmCvalue();

                        //多點變化使用
                        List<string> list5 = new List<string>() { "Cash", "Transfer", "Cheque", "Other" };
                        // list5 supplies the suffix of every row's control names (for example
                        // "txAmountCash" and "cboCheque"). Later lookups rebuild those names, so a
                        // change here must be applied to every name in this case. list6 holds the
                        // row captions.
                        List<string> list6 = new List<string>() { "現        金", "轉        帳", "支        票", "其        他" };

                        // Next starts disabled, and nothing in this method enables it.
                        dcollect.btnNext.Enabled = false;


                        //判斷收入現金/轉帳
                        dcollect.DCtype = 0;

                        //初始位置
                        dcollect.lbPoint.Text = "現        金";

                        //部門放置
                        dcollect.Depno = depno;

                        //Label_Step說明
                        dcollect.StepNote.Text = "請填寫此次收取勞務收入的方式及金額，若有多個收取方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";

                        //繪製左Label的位置
                        List<int> lbposition2_6 = new List<int>();

                        // Tab order across the grid of inputs: amounts 0–3, account combos 6–9,
                        // notes 12–15, then Next 18 and Cancel 19.
                        dcollect.btnNext.TabIndex = 18;
                        dcollect.btnCancel.TabIndex = 19;

                        //money
                        for (int i = 0; i < 4; i++)
                        {
                            // Row captions are stacked from lbPoint. Each top is lbPoint.Top plus
                            // i times (lbPoint.Height + 21). With top 60 and height 27 the rows
                            // sit at 60, 108, 156 and 204. The fixed size of 110×27 sets where the
                            // amount boxes start.
                            Label lbpayname = new Label();
                            lbpayname.AutoSize = false;
                            lbpayname.BackColor = Color.Transparent;
                            lbpayname.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbpayname.ForeColor = SystemColors.ControlText;
                            lbpayname.Left = dcollect.lbPoint.Left;
                            lbpayname.Top = dcollect.lbPoint.Top + i * dcollect.lbPoint.Height + i * 21;
                            lbpayname.Name = "lbpayname" + list5[i];
                            lbpayname.Text = list6[i];
                            lbpayname.Size = new Size(110, 27);
                            dcollect.ifRectangleChart1.Controls.Add(lbpayname);
                        }
                        for (int i = 0; i < 4; i++)
                        {

                            TextBox txAmount = new TextBox();
                            lbposition2_6.Clear();
                            strsql = "label";
                            // Each control is placed relative to one added earlier in the same
                            // row, looked up by name and type. The loops must therefore run in
                            // this order: caption, amount box, unit label, account box and combo,
                            // name labels, "note" label, note box.
                            lbposition2_6 = GetControlLocation(dcollect, "lbpayname" + list5[i], strsql);

                            txAmount.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            // The amount box starts right at the caption's right edge. With a
                            // caption at left 30 and width 110 it sits at left 140, 3 px above the
                            // caption.
                            txAmount.Left = lbposition2_6[0] + lbposition2_6[2];
                            txAmount.Top = lbposition2_6[1] - 3;
                            txAmount.Name = "txAmount" + list5[i];
                            txAmount.Size = new System.Drawing.Size(130, 32);
                            txAmount.Text = "0";

                            txAmount.TabIndex = i;
                            txAmount.TextAlign = HorizontalAlignment.Right;
                            // All four amount boxes share frmCvalue's cash handlers, so any input
                            // checking and total update happen inside that form.
                            txAmount.TextChanged += dcollect.txCash_TextChanged;
                            txAmount.Validating += dcollect.txCash_Validating;
                            txAmount.KeyPress += dcollect.txAmount_KeyPress;

                            dcollect.ifRectangleChart1.Controls.Add(txAmount);
                        }


                        for (int i = 0; i < 4; i++)
                        {
                            Label lbdollar = new Label();
                            lbdollar.AutoSize = true;
                            lbposition2_6.Clear();
                            strsql = "textbox";
                            // The unit label is placed 4 px after the amount box found by its
                            // "textbox" lookup. It is named "lb" + suffix (for example "lbCash").
                            // The next loops look up that same name.
                            lbposition2_6 = GetControlLocation(dcollect, "txAmount" + list5[i], strsql);
                            lbdollar.BackColor = Color.Transparent;
                            lbdollar.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbdollar.ForeColor = SystemColors.ControlText;
                            lbdollar.Left = lbposition2_6[0] + lbposition2_6[2] + 4;
                            lbdollar.Top = lbposition2_6[1] + 3;
                            lbdollar.Name = "lb" + list5[i];
                            lbdollar.Text = "元";
                            dcollect.ifRectangleChart1.Controls.Add(lbdollar);

                        }


                        //科目代號
                        for (int i = 0; i < 4; i++)
                        {

                            TextBox txitem = new TextBox();
                            lbposition2_6.Clear();
                            strsql = "label";
                            // "lb" + suffix here is the unit label from the previous loop, not the
                            // row caption (which is "lbpayname" + suffix). The account box
                            // therefore starts 5 px after the unit label.
                            lbposition2_6 = GetControlLocation(dcollect, "lb" + list5[i], strsql);

                            txitem.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            txitem.Left = lbposition2_6[0] + lbposition2_6[2] + 5;
                            txitem.Top = lbposition2_6[1] - 3;
                            txitem.Name = "txitem" + list5[i];
                            txitem.Size = new System.Drawing.Size(95, 32);
                            txitem.ReadOnly = true;
                            txitem.Validating += dcollect.txitem_Validating;
                            dcollect.ifRectangleChart1.Controls.Add(txitem);
                        }


                        //cboxItem
                        for (int i = 0; i < 4; i++)
                        {
                            // The combo gets the same left and top as that row's account box, so
                            // the two overlap. Its Click handler is frmCvalue.cboItem_Click.
                            ComboBox cboitem = new ComboBox();

                            lbposition2_6.Clear();
                            strsql = "label";
                            lbposition2_6 = GetControlLocation(dcollect, "lb" + list5[i], strsql);

                            cboitem.Font = new System.Drawing.Font("微軟正黑體", 12.55F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            cboitem.ForeColor = SystemColors.ControlText;
                            cboitem.FormattingEnabled = true;
                            cboitem.Left = lbposition2_6[0] + lbposition2_6[2] + 5;
                            cboitem.Top = lbposition2_6[1] - 3;
                            cboitem.Name = "cbo" + list5[i];
                            cboitem.TabIndex = 6 + i;
                            cboitem.Size = new Size(113, 32);

                            cboitem.Click += dcollect.cboItem_Click;
                            dcollect.ifRectangleChart1.Controls.Add(cboitem);
                        }

                        //lb會計科目名稱
                        for (int i = 0; i < 4; i++)
                        {
                            Label lbname = new Label();
                            lbposition2_6.Clear();
                            strsql = "combobox";
                            // Two name labels per row ("lbname" and "lbsmallname") share the spot
                            // 5 px right of the combo. Only "lbname" gets its default account name
                            // below.
                            lbposition2_6 = GetControlLocation(dcollect, "cbo" + list5[i], strsql);
                            lbname.AutoSize = true;
                            lbname.BackColor = Color.Transparent;
                            lbname.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbname.ForeColor = SystemColors.ControlText;
                            lbname.Left = lbposition2_6[0] + lbposition2_6[2] + 5;
                            lbname.Top = lbposition2_6[1] + 3;
                            lbname.Name = "lbname" + list5[i];
                            lbname.Size = new Size(103, 32);

                            dcollect.ifRectangleChart1.Controls.Add(lbname);
                        }

                        //會計科目摘要
                        for (int i = 0; i < 4; i++)
                        {
                            Label lbname = new Label();
                            lbposition2_6.Clear();
                            strsql = "combobox";
                            lbposition2_6 = GetControlLocation(dcollect, "cbo" + list5[i], strsql);
                            lbname.AutoSize = true;
                            lbname.BackColor = Color.Transparent;
                            lbname.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbname.ForeColor = SystemColors.ControlText;
                            lbname.Left = lbposition2_6[0] + lbposition2_6[2] + 5;
                            lbname.Top = lbposition2_6[1] + 3;
                            lbname.Name = "lbsmallname" + list5[i];
                            lbname.Size = new Size(188, 32);

                            dcollect.ifRectangleChart1.Controls.Add(lbname);
                        }


                        for (int i = 0; i < 4; i++)
                        {
                            Label lbnote1 = new Label();
                            lbnote1.AutoSize = true;
                            lbposition2_6.Clear();
                            strsql = "label";
                            lbposition2_6 = GetControlLocation(dcollect, "lbname" + list5[i], strsql);
                            lbnote1.BackColor = Color.Transparent;
                            lbnote1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbnote1.ForeColor = SystemColors.ControlText;

                            // The "note" caption is placed 110 px past the right edge of the row's
                            // "lbname" label. That label sizes itself to its text, so the caption
                            // shifts with the length of the default account name.
                            lbnote1.Left = lbposition2_6[0] + lbposition2_6[2] + 110;
                            lbnote1.Top = lbposition2_6[1];
                            lbnote1.Name = "lbnote" + list5[i];
                            lbnote1.Text = "摘要";
                            dcollect.ifRectangleChart1.Controls.Add(lbnote1);
                        }

                        //摘要欄位
                        for (int i = 0; i < 4; i++)
                        {
                            TextBox txnote = new TextBox();
                            lbposition2_6.Clear();
                            strsql = "label";
                            lbposition2_6 = GetControlLocation(dcollect, "lbnote" + list5[i], strsql);

                            txnote.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            txnote.Left = lbposition2_6[0] + lbposition2_6[2] + 6;
                            txnote.Top = lbposition2_6[1] - 3;
                            txnote.Name = "txnote" + list5[i];
                            txnote.TabIndex = 12 + i;
                            // The width is taken from the form width before Size is applied, so
                            // txnote.Width is still the TextBox default. For example, a form width
                            // of 1100, a left of 700 and a default width of 100 give a width of
                            // 290.
                            txnote.Size = new Size(dcollect.Width - txnote.Left - txnote.Width - 10, 32);
                            // Each collection note is limited to 50 characters, matching the
                            // 50-character hint shown in step 5.
                            txnote.MaxLength = 50;
                            dcollect.ifRectangleChart1.Controls.Add(txnote);

                        }



                        //Label des
                        Label lbDtotal = new Label();
                        lbDtotal.AutoSize = true;
                        lbDtotal.BackColor = Color.Transparent;
                        lbDtotal.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbDtotal.ForeColor = Color.Blue;
                        lbDtotal.Left = dcollect.lbPoint.Left + 20;
                        lbDtotal.Top = 20;
                        lbDtotal.Name = "lbDtotal";
                        // The income total shown to the user is the step 3 and step 5 running
                        // total. For example, 1575 with 2 decimal places shows as "1,575.00". The
                        // same value is passed to the form as Amount.
                        lbDtotal.Text = "勞務收入金額：" + _amount.ToString("##,##0." + new string('0', strDecime));
                        dcollect.Buttonpanel.Controls.Add(lbDtotal);
                        dcollect.Amount = _amount;
                        //Label des1
                        Label lbCtotal = new Label();
                        lbCtotal.AutoSize = true;
                        lbCtotal.BackColor = Color.Transparent;
                        lbCtotal.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbCtotal.ForeColor = Color.Red;
                        lbCtotal.Top = lbDtotal.Top;
                        lbCtotal.Left = lbDtotal.Left + lbDtotal.Width + 30;
                        lbCtotal.Name = "lbCtotal";
                        // The collected-amount label starts at 0. Amountname gives frmCvalue the
                        // caption prefix for this label.
                        lbCtotal.Text = "已收取金額：0";
                        dcollect.Amountname = "已收取金額";
                        dcollect.Buttonpanel.Controls.Add(lbCtotal);

                        // Each standard pre-fills the cash, transfer and cheque account codes and
                        // their names. The "other" row is left blank. With an unlisted standard,
                        // no row gets a default.
                        strsql = base.AccStandard;
                        switch (strsql)
                        {
                            case "GAAP": //美式
                                foreach (Control ctlo in dcollect.ifRectangleChart1.Controls)
                                {
                                    //會計科目號碼
                                    if (ctlo.Name == "txitemCash")
                                    {
                                        ctlo.Text = "1111";
                                    }
                                    if (ctlo.Name == "txitemTransfer")
                                    {
                                        ctlo.Text = "1113";
                                    }
                                    if (ctlo.Name == "txitemCheque")
                                    {
                                        ctlo.Text = "1131";
                                    }
                                    if (ctlo.Name == "txitemOther")
                                    {
                                        ctlo.Text = "";
                                    }
                                    //會計科目名稱
                                    if (ctlo.Name == "lbnameCash")
                                    {
                                        // The name is read from the first matching row of
                                        // dtAccitem. If the chart of accounts has no row for the
                                        // code, Select returns an empty array and indexing [0]
                                        // throws.
                                        ctlo.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                    }
                                    if (ctlo.Name == "lbnameTransfer")
                                    {
                                        ctlo.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                    }
                                    if (ctlo.Name == "lbnameCheque")
                                    {
                                        ctlo.Text = dtAccitem.Select("ItemID='1131'")[0]["ItemChineseName"].ToString();
                                    }
                                    if (ctlo.Name == "lbnameOther")
                                    {
                                        ctlo.Text = "";
                                    }
                                }
                                break;
                            case "EAS":
                                foreach (Control ctlo in dcollect.ifRectangleChart1.Controls)
                                {
                                    if (ctlo.Name == "txitemCash")
                                    {
                                        ctlo.Text = "1111";
                                    }
                                    if (ctlo.Name == "txitemTransfer")
                                    {
                                        ctlo.Text = "1113";
                                    }
                                    if (ctlo.Name == "txitemCheque")
                                    {
                                        ctlo.Text = "1181";
                                    }
                                    if (ctlo.Name == "txitemOther")
                                    {
                                        ctlo.Text = "";
                                    }
                                    //會計科目名稱
                                    if (ctlo.Name == "lbnameCash")
                                    {
                                        ctlo.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                    }
                                    if (ctlo.Name == "lbnameTransfer")
                                    {
                                        ctlo.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                    }
                                    if (ctlo.Name == "lbnameCheque")
                                    {
                                        ctlo.Text = dtAccitem.Select("ItemID='1181'")[0]["ItemChineseName"].ToString();
                                    }
                                    if (ctlo.Name == "lbnameOther")
                                    {
                                        ctlo.Text = "";
                                    }
                                }
                                break;
                            case "IFRS":
                                foreach (Control ctlo in dcollect.ifRectangleChart1.Controls)
                                {
                                    if (ctlo.Name == "txitemCash")
                                    {
                                        ctlo.Text = "110101";
                                    }
                                    if (ctlo.Name == "txitemTransfer")
                                    {
                                        ctlo.Text = "110102";
                                    }
                                    if (ctlo.Name == "txitemCheque")
                                    {
                                        ctlo.Text = "110501";
                                    }
                                    if (ctlo.Name == "txitemOther")
                                    {
                                        ctlo.Text = "";
                                    }
                                    //會計科目名稱
                                    if (ctlo.Name == "lbnameCash")
                                    {
                                        ctlo.Text = dtAccitem.Select("ItemID='110101'")[0]["ItemChineseName"].ToString();
                                    }
                                    if (ctlo.Name == "lbnameTransfer")
                                    {
                                        ctlo.Text = dtAccitem.Select("ItemID='110102'")[0]["ItemChineseName"].ToString();
                                    }
                                    if (ctlo.Name == "lbnameCheque")
                                    {
                                        ctlo.Text = dtAccitem.Select("ItemID='110501'")[0]["ItemChineseName"].ToString();
                                    }
                                    if (ctlo.Name == "lbnameOther")
                                    {
                                        ctlo.Text = "";
                                    }
                                }
                                break;
                        }


                        //跳出step6視窗
                        {
                            // After this dialog closes, the running total is reset whatever the
                            // result.
                            DialogResult result_dcollect = dcollect.ShowDialog();


                            // Clearing startprocess stops later steps from adding to _amount. A
                            // later step 5 (reached by Yes) sets _amount to 0 instead of adding to
                            // it.
                            startprocess = false;
                            _amount = 0;

                            //小技巧:可以去挖傳值出來，作相對應的回復
                            if (result_dcollect == DialogResult.Cancel)
                            {
                                iStep = 0;
                            }
                            else if (result_dcollect == DialogResult.OK)
                            {
                                //用來記錄Voucherelf.cs中Record，假設有更改内部的方法，這邊也要進行更改
                                listcount = dcollect.recordlist.Count;


                                // The collection records are appended in the order frmCvalue built
                                // them, after the income and tax credit lines. Their order decides
                                // their SEQ numbers at save.
                                for (int i = 0; i <= listcount - 1; i++)
                                {
                                    tax.AddRecord(dcollect.recordlist[i]);
                                }
                                iStep += 1;
                            }
                            //退回上一步
                            else if (result_dcollect == DialogResult.Yes)
                            {
                                // Yes goes back to step 5, so the tax form is shown again.
                                iStep -= 1;
                            }
                        }

                        break;
                    }

                    // Step 7 shows the whole voucher for checking. The user can save it, start
                    // another source document in the same voucher, or cancel.
                    case 7:
                    {
                        //確認是否要增加新版本(此步驟類似前幾步，可判斷)
                        Voucherelf.frmview tax_view = new Voucherelf.frmview();
                        tax_view.btnAdd.Text = "新增其他勞務收入單據(原始憑證)";  //新增傳票號碼增加
                        tax_view.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他勞務收入單據(原始憑證)】。";

                        tax_view.dgvVoucherView.AutoGenerateColumns = false;
                        tax_view.dgvVoucherView.Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        tax_view.dgvVoucherView.Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);

                        // ToList binds the grid to a copy of tax.Records taken when the form is
                        // built. The two amount columns use the same strDecime format as step 4.
                        tax_view.dgvVoucherView.DataSource = tax.Records.ToList();

                        //將列顯示在畫面
                        foreach (Control ctplus in tax_view.ifRectangleChart1.Controls)
                        {
                            // The inner loop fills every label in groupBox1 once for each control
                            // in ifRectangleChart1, so it repeats. Each pass writes the same
                            // values, except Systime, which takes the current time again.
                            foreach (Control ctlo2 in tax_view.groupBox1.Controls)
                            {
                                // Every control in groupBox1 needs a name of at least two
                                // characters, or Substring throws. Only names that start with "lb"
                                // in any case are filled.
                                if (ctlo2.Name.Substring(0, 2).ToUpper() == "LB")
                                {
                                    // The part of the name after the prefix picks the field. For
                                    // example, "lbCAmount" shows tax.Credit with strDecime decimal
                                    // places.
                                    strsql = ctlo2.Name.Substring(2);
                                    switch (strsql)
                                    {
                                        case "Date":
                                            ctlo2.Text = tax.Date.ToString("yyyy-MM-dd");
                                            break;
                                        case "Note":
                                            ctlo2.Text = tax.Note;
                                            break;
                                        case "Curr":
                                            ctlo2.Text = tax.currName;
                                            break;
                                        case "Rate":
                                            ctlo2.Text = tax.currRate.ToString();
                                            break;
                                        // The time written here is parsed back with
                                        // Convert.ToDateTime at save time to fill SysDate, so both
                                        // use the current culture.
                                        case "Systime":
                                            ctlo2.Text = System.DateTime.Now.ToString();
                                            break;
                                        case "SysUser":
                                            ctlo2.Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")"; //使用者
                                            break;
                                        case "Voucount":
                                            ctlo2.Text = VouCount.ToString();
                                            break;
                                        case "DAmount":
                                            ctlo2.Text = tax.Debit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        case "CAmount":
                                            ctlo2.Text = tax.Credit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                        // Cancel ends the wizard without saving. OK saves. Yes starts another
                        // source document in the same voucher.
                        DialogResult result = tax_view.ShowDialog();
                        if (result == DialogResult.Cancel)
                        {
                            iStep = 0;

                        }
                        //按下確定
                        else if (result == DialogResult.OK)
                        {


                            string no = "";
                            try
                            {
                                DataSet dsnew = new DataSet();
                                DataTable accVoucherTable = new DataTable();

                                // Only the schema of the template tables is cloned. The new tables
                                // are renamed to the names the data set given to RunAddData is
                                // built with.
                                accVoucherTable = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                accVoucherTable.TableName = "VOU100Master";
                                dsnew.Tables.Add(accVoucherTable);

                                // addtag is the voucher date as yyyy/MM/dd, which AddID parses back.
                                string addtag = tax.Date.ToString("yyyy/MM/dd");
                                try
                                {
                                    // An empty voucher number is turned into an exception. Any
                                    // failure here is rethrown with a prefix and ends in the outer
                                    // catch, which shows the message.
                                    no = objVOU100.AddID(addtag);
                                    if (string.IsNullOrEmpty(no))
                                        throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("傳票編號發生錯誤" + ex.Message);
                                }

                                DataRow dr = accVoucherTable.NewRow();
                                dr["VoucherID"] = no;
                                // The master row gets a fixed voucher type "3", status "1" and a
                                // source text. Amount takes the voucher's total debit.
                                dr["VoucherType"] = "3";
                                dr["VouCount"] = 0;

                                dr["SysUser"] = WinAppHelper.GetCurrentUserNo;

                                // SysDate comes from the text of the step 7 label, not a new clock
                                // read. The stored time therefore matches what the user saw.
                                dr["SysDate"] = Convert.ToDateTime(tax_view.lbSystime.Text);
                                dr["Status"] = "1";
                                dr["VoucherDate"] = tax.Date;
                                dr["Notes"] = tax.Note;
                                dr["Amount"] = tax.Debit;
                                dr["CurrName"] = tax.currName;
                                dr["ExcRate"] = tax.currRate;
                                dr["Source"] = "產生自智能傳票精靈";

                                // This overwrites the 0 set above with the number of source
                                // documents included.
                                dr["VouCount"] = VouCount;

                                accVoucherTable.Rows.Add(dr);

                                DataTable accVoucherDetailTable = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                accVoucherDetailTable.TableName = "VOU100Detail";

                                int SEQNum = 1;

                                // One detail row per record, numbered from 1 in tax.Records order:
                                // income lines, then tax, then collection lines, repeated for each
                                // added document.
                                for (int i = 0; i < tax.Records.Count; i++)
                                {
                                    DataRow drSub = accVoucherDetailTable.NewRow();
                                    drSub["VoucherID"] = no;
                                    drSub["SEQ"] = SEQNum;

                                    drSub["ItemID"] = tax.Records[i].ItemID;
                                    drSub["DepNo"] = tax.Records[i].DepNo;

                                    // Local amounts are the record amounts times the master
                                    // exchange rate. The Curr columns keep the amounts as entered.
                                    // For example, a credit of 1000 at a rate of 30 gives CAmount
                                    // 30000 and CurrCAmount 1000.
                                    drSub["DAmount"] = tax.Records[i].Debit * Convert.ToDecimal(dr["ExcRate"]);
                                    drSub["CAmount"] = tax.Records[i].Credit * Convert.ToDecimal(dr["ExcRate"]);

                                    drSub["CurrDAmount"] = tax.Records[i].Debit;
                                    drSub["CurrCAmount"] = tax.Records[i].Credit;
                                    drSub["Notes"] = tax.Records[i].Note;

                                    accVoucherDetailTable.Rows.Add(drSub);
                                    SEQNum++;
                                }

                                dsnew.Tables.Add(accVoucherDetailTable);

                                // After a successful save the user chooses whether to open VOU100
                                // on the new voucher. Either choice ends the wizard and returns.
                                if (objVOU100.RunAddData(dsnew))
                                {
                                    IFMessageBoxDialogResult resultchoice = IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine + "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功", IFMessageBoxButtons.OKCancel, IFMessageBoxIcon.Information);
                                    if (resultchoice == IFMessageBoxDialogResult.OK)
                                    {
                                        iStep = 0;

                                        // The VOU100 filter is set to start at the new voucher
                                        // number, with an open end number and a date range wide
                                        // enough to cover any voucher date.
                                        objVOU100.BegID = no;
                                        objVOU100.EndID = "";
                                        objVOU100.BegDate = "1911/01/01";
                                        objVOU100.EndDate = "9990/12/31";
                                        objVOU100.Type = "0"; //傳票類別
                                        base.ToOpenForm("VOU100");

                                    }
                                    else
                                    {
                                        iStep = 0;
                                    }
                                    return;
                                }
                                else
                                {
                                    // A failed save leaves iStep at 7, so the loop rebuilds the
                                    // review form with the same data and the user can try again or
                                    // cancel.
                                    IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                }

                            }
                            catch (Exception ex)
                            {
                                // Any exception during the save (including a numbering failure) is
                                // shown here. iStep stays 7 and the review step is shown again.
                                no = "";
                                IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                            }
                        }
                        else if (result == DialogResult.Yes)
                        {
                            // Another document restarts at step 3 and keeps tax.Records, the date,
                            // the department and the rate. Only this document's grid list is
                            // cleared, and the document count goes up by one.
                            iStep = 3;
                            //新增次數被記錄
                            VouCount += 1;

                            reclist.Clear();
                            continue;
                        }
                        break;
                    }





                    // Only steps 2–7 have a case. Any other value above 1 would keep the loop
                    // running without showing a dialog.
                    default:
                        break;
                }
            }

        }

        #endregion
    }
}
