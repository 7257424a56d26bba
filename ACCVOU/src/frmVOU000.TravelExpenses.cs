/*
 * Runs the travel-expense voucher wizard as a chain of modal dialogs, with the step counter iCount
 * choosing which dialog comes next: an intro, basic data, one or more expense debit lines, a list
 * of those lines, an optional tax line, the payment credit lines, and a review that saves the
 * voucher. In each pass of the loop the dialog for the current step is built from scratch, and its
 * DialogResult moves the counter forward, back, to a set step, or to 0 to leave. Every accepted
 * line goes into one Voucher object that lives for the whole run, while reclist holds only the
 * expense lines of the document being entered, for the step 4 grid. travelAmount sums the current
 * document's debits while startprocess is true and is handed to the payment step. On review the
 * voucher becomes a master table and a detail table, which are stored through objVOU100.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ACCBase;
using ACCDAL.ProcessDAL;
using System.Text;
using com.jalroNex.IFComponents.IFMessageBox;
using System.Drawing;
using System.Linq;

using ACCVOU.Voucherelf;

namespace ACCVOU
{
    public partial class frmVOU000 : FormBase
    {


        /// <summary>
        /// Takes no arguments and returns nothing; its results are side effects: the saved voucher,
        /// the form-level fields VouCount, depno, startprocess and listcount, and possibly the
        /// VOU100 form opened through ToOpenForm. Cancelling the intro returns before the loop
        /// starts. After that, control stays in the loop until some step sets iCount to 0.
        /// </summary>
        private void travelexpenses()
        {
            //智能傳票精靈：旅費單據
            int iCount = 1; //控制要去到哪一個Step
            // VouCount is cleared here and set to 1 in step 2. Step 7 raises it by one each time
            // another source document is started, and the final value is shown on the review and
            // written to the master row.
            VouCount = 0; //累加的傳票筆數

            #region 宣告鍾失控制小算盤數字
            // Running total of the current document's debits. It is declared outside the while
            // loop, so it keeps its value from one pass to the next until step 6 clears it.
            decimal travelAmount;
            travelAmount = 0;
            #endregion
            // Number of decimal places from the SysDecime parameter. It is passed to RoundValue in
            // steps 3 and 5 and builds every "##,##0." + zeros format string below; for example, a
            // value of 2 gives "##,##0.00".
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
            // objVoucher is created once per run and is not replaced inside the loop. Records from
            // every document started through the Yes path of step 7 therefore end up in the same
            // voucher, and all of them are saved together.
            Voucher objVoucher = new Voucher();//宣告訂位字典物件

            frmIntro frmstep = new frmIntro();
            // reclist holds only the expense lines of the document being entered. Step 4 binds it
            // to its grid, and step 7 empties it when another document begins, while objVoucher
            // keeps the same records.
            List<Record> reclist = new List<Record>();

            #region Step1 流程圖
            // The intro dialog only shows the notes and the process outline. Nothing is read back
            // from it except its DialogResult.
            frmstep.StepNote.Text = "您此次要登錄的為【旅費】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            frmstep.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine
                                  + "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine
                                  + "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            frmstep.lbnoticesign.Text = "注意事項：";
            frmstep.lbprocesssign.Text = "流程說明：";
            frmstep.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine
            + "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine
            + "3、填寫旅費的明細、金額（未稅價）、所屬的會計科目。" + Environment.NewLine
            + "4、填寫此次旅費的稅額、所屬的會計科目，以及其他需註記事項（備註）。 " + Environment.NewLine
            + "5、選擇支付費用的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine
            + "6、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            // Start gets the filled colour pair and Cancel the outlined one. The later steps
            // repeat the same pair on their own buttons.
            frmstep.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            frmstep.btnStart.ForeColor = Color.White;
            frmstep.btnCancel.BackColor = Color.White;
            frmstep.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
            // Only Cancel ends the wizard here; any other result goes on to step 2.
            if (frmstep.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
#endregion
            // Sets iCount to 2, so the loop below opens at step 2. No code sets iCount back to 1,
            // so the intro is not shown again.
            iCount++;

            // The step blocks are plain ifs in order from 2 to 7, so a step that raises iCount
            // lets the next block run in the same pass. A step that moves iCount back is reached
            // again on the next pass. Setting iCount to 0 ends the loop. A result that leaves
            // iCount unchanged makes the same step show again in a new dialog.
            while (iCount > 1)
            {
                #region Step2 基本資料
                if (iCount == 2)
                {
                    frmBasic frmstep4 = new frmBasic(); //將 frmBasic宣告成frmstep4這個形態的物件
                    // Set to 1 each time step 2 is shown, since step 2 starts the first document
                    // of a run.
                    VouCount = 1;
                    frmstep4.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                    frmstep4.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                    frmstep4.btnNext.ForeColor = Color.White;
                    frmstep4.btnCancel.BackColor = Color.White;
                    frmstep4.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);

                    // Cancel ends the wizard. OK stores the basic data and moves on. Any other
                    // result leaves iCount at 2, so step 2 is shown again.
                    DialogResult dialogResult2 = frmstep4.ShowDialog();
                    if (dialogResult2 == DialogResult.Cancel)
                    {
                        iCount = 0;
                    }
                    else if (dialogResult2 == DialogResult.OK)
                    {  //若結果為OK
                        // Builds a data set whose Currency table supplies the exchange rate for
                        // the default voucher currency.
                        var ds = ((ACCDAL.BAS.BAS180)new ACCDAL.BAS.BAS180()).CreateDataSet();
                        objVoucher.Note = frmstep4.note;
                        objVoucher.Date = frmstep4.date;

                        // The currency name comes from the VouCurrency parameter. The loop below
                        // takes ExcRate from the first Currency row whose CurrEnglishName equals
                        // it and stops there. If no row matches, currRate is not assigned in this
                        // method.
                        objVoucher.currName = objUti.GetParValue("VouCurrency");

                        foreach (DataRow currrow in ds.Tables["Currency"].Rows)
                        {
                            if (currrow["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                            {
                                objVoucher.currRate = Convert.ToDecimal(currrow["ExcRate"]);
                                break;
                            }
                        }
                        //從frmstep4這個形態的物件中取得note 且儲存到 objVoucher.Note 中。
                        depno = frmstep4.depno;
                        iCount++;
                    }

                }
                #endregion Step2

                #region Step3 第一個借方分錄
                // Step 3 builds a frmDvalue at run time with three rows (detail text, amount,
                // account) and turns valid input into one debit Record. The controls are created
                // anew on every visit, so text typed into a rejected form is not carried over into
                // the next one.
                if (iCount == 3)
                {
                    string ItemName = "";
                    frmDvalue frmstep5_1 = new frmDvalue(); //將 frmDvalue宣告成frmstep5_1這個形態的物件
                    // The Add button is hidden on this entry screen. The list screen in step 4 is
                    // where another line is requested.
                    frmstep5_1.btnAdd.Visible = false;
                    // This resumes adding to travelAmount for this document, and step 6 turns it off.
                    startprocess = true;
                    // check records the outcome of the validation loop in the OK branch. It starts
                    // false, so a pass that tests no field creates no record.
                    bool check = false;
                    // controlname supplies the suffix of each row label's name ("lb" + suffix) and
                    // controlvalue its caption. Both lists need at least as many items as the loop
                    // below runs, which is 3.
                    List<string> controlname = new List<string>() { "Name", "Amount", "ItemID" };
                    List<string> controlvalue = new List<string>() { "旅費明細", "旅費金額", "會計科目" };
                    frmstep5_1.StepNote.Text = "接下來，請您依據此次旅費的明細填寫以下資料。【旅費明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫出差目的、地點、費用明細（如：住宿費、交通費、餐費等），或其它需註記的事項。【旅費金額】請輸入發票（憑證）的未稅金額。";
                    List<int> array = new List<int>();
                    frmstep5_1.lblocation.Text = "旅費明細";
                    #region Tabindex
                    // The tab order runs name (0), amount (1), account combo (2), then Next,
                    // Cancel and the hidden Add button.
                    frmstep5_1.btnNext.TabIndex = 3;
                    frmstep5_1.btnCancel.TabIndex = 4;
                    frmstep5_1.btnAdd.TabIndex = 5;
                    #endregion
                    for (int a = 0; a < 3; a++)
                    {
                        Label labelControl = new Label();
                        labelControl.AutoSize = true;
                        labelControl.Name = "lb" + controlname[a];
                        labelControl.Text = controlvalue[a];
                        // Rows are stacked under lblocation, each one label height plus 33 pixels
                        // lower than the one before. Example: with lblocation at Top 100 and
                        // Height 24, the rows sit at 100, 157 and 214.
                        labelControl.Top = frmstep5_1.lblocation.Top + (a * frmstep5_1.lblocation.Height) + (a * 33);
                        labelControl.Left = frmstep5_1.lblocation.Left;
                        labelControl.BackColor = Color.Transparent;
                        labelControl.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, 136);
                        labelControl.ForeColor = System.Drawing.SystemColors.ControlText;
                        frmstep5_1.ifRectangleChart1.Controls.Add(labelControl);
                    }

                    TextBox txNametextbox = new TextBox();
                    array.Clear();

                    ItemName = "label";
                    // GetControlLocation is given the row suffix and the kind "label". The code
                    // uses element 1 as a top coordinate and the sum of elements 0 and 2 as the
                    // point right of the label, so the row labels must already be on
                    // ifRectangleChart1 before these calls.
                    array = GetControlLocation(frmstep5_1, "Name", ItemName); //使用GetControlLocation副程式，找出控制項的位置
                    txNametextbox.Name = "txName";
                    txNametextbox.Text = "";
                    txNametextbox.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, 136);
                    // The name box starts 68 pixels right of that point and 2 pixels above the
                    // label's top. The amount and account boxes reuse this Left, so all inputs
                    // line up in one column.
                    txNametextbox.Left = array[0] + array[2] + 68;
                    txNametextbox.Top = array[1] - 2;
                    txNametextbox.Size = new Size(535, 31);
                    txNametextbox.TabIndex = 0;

                    TextBox txAmounttextbox = new TextBox();
                    array.Clear();

                    ItemName = "label";
                    array = GetControlLocation(frmstep5_1, "Amount", ItemName); //使用GetControlLocation副程式，找出控制項的位置
                    txAmounttextbox.Name = "txAmount";
                    // Starts at "0", so the amount field is not empty at first; the validation
                    // below still rejects 0.
                    txAmounttextbox.Text = "0";
                    txAmounttextbox.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, 136);
                    txAmounttextbox.Left = txNametextbox.Left;
                    txAmounttextbox.Top = array[1] - 2;
                    txAmounttextbox.Size = new Size(190, 31);
                    txAmounttextbox.TabIndex = 1;
                    txAmounttextbox.TextAlign = HorizontalAlignment.Right;
                    // The amount box's validating, text-changed and key-press events all go to
                    // handlers on frmDvalue; this method only attaches them.
                    txAmounttextbox.Validating += new System.ComponentModel.CancelEventHandler(frmstep5_1.txItem1_Validating);
                    txAmounttextbox.TextChanged += new System.EventHandler(frmstep5_1.txAmount_TextChanged);
                    txAmounttextbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(frmstep5_1.txAmount_KeyPress);

                    //會計科目的面板
                    TextBox txItemIDtextbox = new TextBox();
                    array.Clear();

                    ItemName = "label";
                    array = GetControlLocation(frmstep5_1, "ItemID", ItemName); //使用GetControlLocation副程式，找出控制項的位置

                    txItemIDtextbox.Name = "txItemID";
                    txItemIDtextbox.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, 136);
                    txItemIDtextbox.Left = txAmounttextbox.Left;
                    txItemIDtextbox.Top = array[1] - 2;
                    txItemIDtextbox.Size = new Size(129, 31);
                    // The account box is read-only, so the user cannot type a code into it here;
                    // the preset below fills it.
                    txItemIDtextbox.ReadOnly = true;
                    txItemIDtextbox.Validating += new System.ComponentModel.CancelEventHandler(frmstep5_1.txItem1_Validating);


                    // The combo gets the same Left as the read-only account box and the same row
                    // Top, so both take the same spot. Its Click goes to frmDvalue.cboItem_Click.
                    ComboBox cbItemIDcombobox = new ComboBox();
                    cbItemIDcombobox.Name = "cboItemID";

                    array.Clear();

                    ItemName = "label";
                    array = GetControlLocation(frmstep5_1, "ItemID", ItemName); //使用GetControlLocation副程式，找出控制項的位置

                    cbItemIDcombobox.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, 136);
                    cbItemIDcombobox.FormattingEnabled = true;
                    cbItemIDcombobox.Left = txNametextbox.Left;
                    cbItemIDcombobox.Top = array[1] - 2;
                    cbItemIDcombobox.Size = new System.Drawing.Size(147, 31);
                    cbItemIDcombobox.TabIndex = 2;
                    cbItemIDcombobox.Click += new System.EventHandler(frmstep5_1.cboItem_Click);

                    //會計科目名稱的Lable
                    Label lbitemname = new Label();
                    lbitemname.AutoSize = false;
                    lbitemname.Name = "lbItemName";
                    lbitemname.Text = "旅費";
                    lbitemname.Top = cbItemIDcombobox.Top + 4;
                    lbitemname.Left = cbItemIDcombobox.Left + cbItemIDcombobox.Width + 6;
                    lbitemname.BackColor = Color.Transparent;
                    lbitemname.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, 136);
                    lbitemname.ForeColor = System.Drawing.SystemColors.ControlText;
                    lbitemname.Size = new Size(188, 24);

                    Label lbitemnamesmall = new Label();
                    lbitemnamesmall.AutoSize = true;
                    lbitemnamesmall.Name = "lbsmallItemName";
                    lbitemnamesmall.Text = "旅費";
                    lbitemnamesmall.Top = cbItemIDcombobox.Top + 4;
                    lbitemnamesmall.Left = cbItemIDcombobox.Left + cbItemIDcombobox.Width + 6;
                    lbitemnamesmall.BackColor = Color.Transparent;
                    lbitemnamesmall.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, 136);
                    lbitemnamesmall.ForeColor = System.Drawing.SystemColors.ControlText;

                    Label lbdollar = new Label();
                    lbdollar.AutoSize = true;
                    lbdollar.Name = "lbdollar";
                    lbdollar.Text = "元";
                    // The unit label follows the amount box 4 pixels to its right, and lbnote1
                    // follows the unit label by another 4 pixels on the same line.
                    lbdollar.Top = txAmounttextbox.Top + 4;
                    lbdollar.Left = txAmounttextbox.Left + txAmounttextbox.Width + 4;
                    lbdollar.BackColor = Color.Transparent;
                    lbdollar.Size = new Size(30, 24);
                    lbdollar.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, 136);
                    lbdollar.ForeColor = System.Drawing.SystemColors.ControlText;
                    //!!注意--新增提醒
                    Label lbnote1 = new Label();
                    lbnote1.AutoSize = true;
                    lbnote1.Name = "lbwithouttax";
                    lbnote1.Text = "請輸入未稅價，稅額於後續步驟進行填寫。";
                    lbnote1.Top = lbdollar.Top + 1;
                    lbnote1.Left = lbdollar.Left + lbdollar.Width + 4;
                    lbnote1.BackColor = Color.Transparent;
                    lbnote1.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, 136);
                    lbnote1.ForeColor = Color.FromArgb(13, 157, 218);

                    //金額按幣別四捨五入提醒
                    Label lballnote = new Label();
                    // lballnote is placed from the account row label again: below that label's
                    // bottom edge by 47 pixels and aligned with its left edge. lbnote2 then sits
                    // 10 pixels under lballnote.
                    array.Clear();
                    ItemName = "label";
                    array = GetControlLocation(frmstep5_1, "ItemID", ItemName);
                    lballnote.AutoSize = true;
                    lballnote.Name = "Notice1";
                    lballnote.Text = "※ 若旅費金額需使用含稅價，請改至【傳票登錄維護作業】操作。";
                    lballnote.Top = array[1] + array[3] + 47;
                    lballnote.Left = array[0];
                    lballnote.BackColor = Color.Transparent;
                    lballnote.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, 136);
                    lballnote.ForeColor = Color.FromArgb(13, 157, 218);

                    //操作提醒1
                    Label lbnote2 = new Label();
                    lbnote2.AutoSize = true;
                    lbnote2.Name = "Notice2";
                    lbnote2.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他旅費明細】。";
                    lbnote2.Top = lballnote.Top + lballnote.Height + 10;
                    lbnote2.Left = lballnote.Left;
                    lbnote2.BackColor = Color.Transparent;
                    lbnote2.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, 136);
                    lbnote2.ForeColor = Color.FromArgb(13, 157, 218);

                    // The order of these Add calls sets the order of ifRectangleChart1.Controls,
                    // which the validation loop walks: first the row labels, then txName, txItemID
                    // and txAmount. So the name is checked first, then the account, and the amount
                    // last.
                    frmstep5_1.ifRectangleChart1.Controls.Add(txNametextbox);
                    frmstep5_1.ifRectangleChart1.Controls.Add(txItemIDtextbox);
                    frmstep5_1.ifRectangleChart1.Controls.Add(txAmounttextbox);
                    frmstep5_1.ifRectangleChart1.Controls.Add(cbItemIDcombobox);
                    frmstep5_1.ifRectangleChart1.Controls.Add(lbitemname);
                    frmstep5_1.ifRectangleChart1.Controls.Add(lbdollar);
                    frmstep5_1.ifRectangleChart1.Controls.Add(lbitemnamesmall);
                    frmstep5_1.ifRectangleChart1.Controls.Add(lballnote);
                    frmstep5_1.ifRectangleChart1.Controls.Add(lbnote2);
                    frmstep5_1.ifRectangleChart1.Controls.Add(lbnote1);

                    // Presets the account code for the standard named in AccStandard. For any
                    // other value the box stays empty, and the validation asks for an account.
                    switch (AccStandard)
                    {
                        case "GAAP":
                            txItemIDtextbox.Text = "6254";
                            break;
                        case "EAS":
                            txItemIDtextbox.Text = "6114";
                            break;
                        case "IFRS":
                            txItemIDtextbox.Text = "520104";
                            break;
                    }

                    DialogResult dialogResult3 = frmstep5_1.ShowDialog();
                    // Cancel with lines already in objVoucher asks for confirmation: Yes ends the
                    // wizard, and No keeps iCount at 3 so this step is rebuilt. Cancel with no
                    // lines ends at once. OK validates and may advance. Any other result repeats
                    // step 3.
                    if (dialogResult3 == DialogResult.Cancel) //如果放棄儲存
                    {
                        if (objVoucher.Records.Count > 0)
                        {
                            if (IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                            {
                                iCount = 0;
                            }
                            else//跳出if條件，else以下的東西繼續做
                            {
                                iCount = 3;
                            }
                        }
                        else
                        {
                            iCount = 0;
                        }

                    }
                    else if (dialogResult3 == DialogResult.OK) //如果儲存成功
                    {
                        // Num receives the account code that CheckExistItem returns, note the
                        // trimmed detail text, and DAmount the rounded amount. All three must be
                        // set for a record to be created.
                        string Num = "";
                        string note = "";
                        decimal DAmount;
                        DAmount = 0;
                        Record objRecord = new Record();
                        // Each matching control overwrites check, and the first field that fails
                        // stops the loop; a failed account test shows no message in this method.
                        // check therefore ends true only when the last field tested passed.
                        // Example: a filled name, an accepted account and an amount of 1000 leave
                        // check true, Num set and DAmount at 1000.
                        foreach (Control ctrl in frmstep5_1.ifRectangleChart1.Controls)
                        {
                            #region 判斷是否填寫會計科目以及是否為明細科目
                            if (ctrl.Name == "txItemID")
                            {
                                if (!string.IsNullOrEmpty((ctrl as TextBox).Text))
                                {
                                    // CheckExistItem decides whether the code is accepted and
                                    // returns a code through Num, which is written back to the box
                                    // in both branches. On failure the box also gets focus.
                                    if (!CheckExistItem((ctrl as TextBox).Text, out Num))
                                    {
                                        (ctrl as TextBox).Text = Num;
                                        (ctrl as TextBox).Focus();
                                        check = false;
                                        break;
                                    }
                                    else
                                    {
                                        (ctrl as TextBox).Text = Num;
                                        check = true;
                                    }
                                }
                                else
                                {
                                    IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                    check = false;
                                    break;
                                }

                            }
                            #endregion

                            #region 判斷金額是否有數值且不為0
                            if (ctrl.Name == "txAmount")
                            {
                                if (string.IsNullOrEmpty((ctrl as TextBox).Text))
                                {
                                    IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                    check = false;
                                    break;
                                }
                                else
                                {
                                    // Convert.ToDecimal parses the text, and only amounts above 0
                                    // pass. The value is rounded to strDecime places before use,
                                    // so the debit and travelAmount both carry the rounded value.
                                    if (Convert.ToDecimal((ctrl as TextBox).Text) > 0)
                                    {
                                        DAmount = objUti.RoundValue(Convert.ToDecimal((ctrl as TextBox).Text), strDecime);
                                        check = true;
                                    }
                                    else
                                    {
                                        // Zero and negative amounts are both refused for expense
                                        // lines. Step 5 accepts a zero tax after confirmation.
                                        IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        check = false;
                                        break;
                                    }

                                }
                            }
                            #endregion

                            if (ctrl.Name == "txName")
                            {
                                if (string.IsNullOrEmpty((ctrl as TextBox).Text))
                                {
                                    IFMessage.Show("旅費明細不可空白!" + Environment.NewLine + "您可以填寫出差目的、地點、費用明細（如：住宿費、交通費、餐費等），或其它需註記的事項", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                    check = false;
                                    break;
                                }
                                else
                                {
                                    // The detail text is trimmed before it becomes the record
                                    // note. Text of spaces only is not empty to IsNullOrEmpty, so
                                    // it passes this test and becomes an empty note after Trim.
                                    note = (ctrl as TextBox).Text.Trim();
                                    check = true;
                                }

                            }
                        }

                        // Only a full pass creates a record. Otherwise iCount stays 3, and the
                        // next pass rebuilds the step with new controls.
                        if (!string.IsNullOrEmpty(Num) && DAmount > 0 && check == true)
                        {
                            // Record.Add gets the account code and the department from step 2,
                            // then Note and Debit are set. The record goes both to objVoucher,
                            // which is saved, and to reclist, which the step 4 grid shows.
                            objRecord.Add(Num, depno);
                            objRecord.Note = note;
                            objRecord.Debit = DAmount;
                            // travelAmount adds up the debits of the current document while startprocess
                            // is true, and zeroes them otherwise. Step 6 shows it as the expense
                            // total and passes it to frmCvalue as Amount. Example: lines of 1000
                            // and 500 plus tax of 75 give 1575.
                            if (startprocess == true)
                            {
                                travelAmount += DAmount;
                            }
                            else
                            {
                                travelAmount = 0;
                            }
                            objVoucher.AddRecord(objRecord);//新增到訂位字典中
                            reclist.Add(objRecord);
                            // Moves to step 4 in the same pass of the loop.
                            iCount++;
                        }
                    }
                }
                #endregion Step3

                #region Step4 借方分錄清單
                // Step 4 lists the current document's expense lines in a read-only grid and lets
                // the user add another line, go on to the tax, or stop.
                if (iCount == 4)
                {

                    frmDvalue frmstep5_3 = new frmDvalue();
                    // The Add button is shown here with its own caption. The handling below treats
                    // a Yes result as a request for another line.
                    frmstep5_3.btnAdd.Visible = true;
                    frmstep5_3.btnAdd.Text = "新增其他旅費明細";
                    frmstep5_3.StepNote.Text = "已為您新增此旅費的科目明細，您可以點選【新增其他旅費明細】填寫其他旅費明細的科目明細，若沒有其他旅費明細，請點選【下一步】填寫該發票(憑證)的稅額資料。";
                    StringBuilder sbmsg = new StringBuilder();
                    sbmsg.AppendLine("以下為旅費明細清單(分錄摘要清單)：");
                    // lblocation is moved to (22, 39), and the caption label and the grid panel
                    // below are laid out from it.
                    frmstep5_3.lblocation.Location = new Point(22, 39);
                    Label lbnotice = new Label();
                    lbnotice.AutoSize = true;
                    lbnotice.Left = frmstep5_3.lblocation.Left;
                    lbnotice.Top = frmstep5_3.lblocation.Top;
                    lbnotice.Text = sbmsg.ToString();
                    lbnotice.BackColor = Color.Transparent;
                    frmstep5_3.ifRectangleChart1.Controls.Add(lbnotice);

                    Panel dgvPanel = new Panel();
                    // Anchored on all four sides, so the panel stretches with the chart when it is
                    // resized.
                    dgvPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    dgvPanel.Left = lbnotice.Left;
                    dgvPanel.Top = lbnotice.Top + lbnotice.Height + 24;
                    dgvPanel.Name = "dgvPanel";
                    // The panel is inset from the chart by its own Left on both sides and by its
                    // Top at the top and bottom. Example: a chart 900 by 500, with Left 22 and Top
                    // 80, gives a panel 856 by 340.
                    dgvPanel.Size = new Size((frmstep5_3.ifRectangleChart1.Width - dgvPanel.Left * 2), (frmstep5_3.ifRectangleChart1.Height - dgvPanel.Top * 2));//long
                    frmstep5_3.ifRectangleChart1.Controls.Add(dgvPanel);

                    DataGridViewTextBoxColumn ditemnoColumn = new DataGridViewTextBoxColumn(); //摘要
                    ditemnoColumn.HeaderText = "摘要(旅費明細/單號)";
                    ditemnoColumn.Name = "dproduct";
                    ditemnoColumn.ReadOnly = true;
                    ditemnoColumn.Width = 350;
                    ditemnoColumn.DataPropertyName = "note";

                    DataGridViewTextBoxColumn ddamountColumn = new DataGridViewTextBoxColumn(); //借方金額
                    DataGridViewCellStyle dataGridViewCellStyledprice = new DataGridViewCellStyle();
                    dataGridViewCellStyledprice.Alignment = DataGridViewContentAlignment.MiddleRight;
                    ddamountColumn.DefaultCellStyle = dataGridViewCellStyledprice;
                    ddamountColumn.HeaderText = "金額";
                    ddamountColumn.Name = "dAmount";
                    ddamountColumn.ReadOnly = true;
                    ddamountColumn.Width = 200;
                    ddamountColumn.DataPropertyName = "Debit";
                    // Amounts show thousands separators and strDecime decimals; with 2 decimals,
                    // 1575 appears as 1,575.00.
                    ddamountColumn.DefaultCellStyle.Format = ("##,##0." + new string('0', strDecime));

                    DataGridViewTextBoxColumn itemIDColumn = new DataGridViewTextBoxColumn(); //科目編號
                    itemIDColumn.HeaderText = "會計科目";
                    itemIDColumn.Name = "dItemID";
                    itemIDColumn.ReadOnly = true;
                    itemIDColumn.Width = 120;
                    itemIDColumn.DataPropertyName = "ItemID";

                    DataGridViewTextBoxColumn itemIDNameColumn = new DataGridViewTextBoxColumn(); //科目名稱
                    itemIDNameColumn.HeaderText = "科目名稱";
                    itemIDNameColumn.Name = "dItemIDName";
                    itemIDNameColumn.ReadOnly = true;
                    itemIDNameColumn.Width = 280;
                    itemIDNameColumn.DataPropertyName = "ItemChineseName";

                    dataGridViewCellStyledprice.WrapMode = DataGridViewTriState.True;

                    // This last column has no data property and fills the remaining width, so it
                    // stays blank at the right of the grid.
                    DataGridViewTextBoxColumn dnoteColumn = new DataGridViewTextBoxColumn();
                    dnoteColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dnoteColumn.HeaderText = "";
                    dnoteColumn.Name = "d";
                    dnoteColumn.ReadOnly = true;

                    DataGridView dgv = new DataGridView();
                    DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
                    DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
                    DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
                    // The grid goes into the panel before it is configured, and Dock Fill then
                    // makes it take the panel's whole area.
                    dgvPanel.Controls.Add(dgv);

                    dgv.Dock = System.Windows.Forms.DockStyle.Fill;
                    dgv.BackgroundColor = System.Drawing.Color.White;
                    dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None; //框線樣式
                    dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(232, 246, 252); //表頭顏色（藍底）
                    dataGridViewCellStyle.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                    dataGridViewCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(228, 243, 255);
                    dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                    dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                    dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
                    dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    dataGridViewCellStyle2.BackColor = System.Drawing.Color.White; //框內背景顏色
                    dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                    dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
                    dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(213, 233, 243);
                    dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
                    dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                    dgv.DefaultCellStyle = dataGridViewCellStyle2;
                    dataGridViewCellStyle3.BackColor = System.Drawing.Color.White; //第一欄
                    dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
                    dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
                    dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
                    // Every other row gets a light grey background.
                    dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(241, 241, 241); //行顏色
                    dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect; //鎖定整列的選取反白
                    dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize; //框標題自動大小
                    // Columns appear in the order account, account name, detail, amount, then the
                    // blank filler.
                    dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    itemIDColumn,
                    itemIDNameColumn,
                    ditemnoColumn,
                    ddamountColumn,
                    dnoteColumn});
                    dgv.EnableHeadersVisualStyles = false;
                    dgv.GridColor = Color.FromArgb(230, 230, 230);
                    dgv.BackgroundColor = Color.White;
                    dgv.ForeColor = SystemColors.ControlText;
                    dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                    dgv.Name = "productdgv";
                    dgv.RowHeadersVisible = false;
                    dgv.RowTemplate.Height = 24;
                    // With AutoGenerateColumns off, only the columns above show data. Their
                    // DataPropertyName values (ItemID, ItemChineseName, note, Debit) must match
                    // property names of Record for the cells to fill.
                    dgv.AutoGenerateColumns = false;
                    // A new grid is built and bound to reclist on each visit, so it lists every
                    // line added in step 3 for this document, but not the tax line or the lines of
                    // earlier documents.
                    dgv.DataSource = reclist; //dgv的值=保留下來的所有資料

                    // Cancel ends the wizard without saving, even when lines exist. OK goes on to
                    // step 5. Yes steps back to step 3 for another line and keeps the lines
                    // already stored. Any other result shows the list again.
                    DialogResult dialogResult4 = frmstep5_3.ShowDialog();

                    if (dialogResult4 == DialogResult.Cancel) //按下取消則不儲存
                    {
                        iCount = 0;
                    }
                    else if (dialogResult4 == DialogResult.OK) //按下確定則存
                    {
                        iCount++;
                    }
                    else if (dialogResult4 == DialogResult.Yes) //新增其他明細則返回上一步
                    {
                        iCount--;
                    }
                }
                #endregion Step4

                #region Step5 稅額資料

                // Step 5 takes the tax as an optional extra debit line. A zero tax is accepted
                // after confirmation and adds no record.
                if (iCount == 5)
                {
                    string Num = "";

                    // A new frmDvalue, separate from the one in step 3, is built for the tax
                    // entry. Its Add button stays hidden.
                    frmDvalue frmstep5_1 = new frmDvalue(); //將 frmDvalue宣告成frmstep5_1這個形態的物件
                    frmstep5_1.btnAdd.Visible = false; //不需要新增按鈕

                    bool check = false;

                    // Row suffixes and captions for the amount, account and note rows. The loop
                    // below runs three times, so the lists need at least that many items.
                    List<string> controlname = new List<string>() { "Amount", "ItemID", "Note" };
                    List<string> controlvalue = new List<string>() { "稅額金額", "會計科目", "備註(摘要)" };

                    frmstep5_1.StepNote.Text = "請您依據原始憑證（如：發票、收據等）資料填寫此次旅費的稅額，並確認所屬的會計科目。若此次旅費為免稅或零稅，請於【稅額金額】填寫0即可。【備註(摘要)】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。";
                    List<int> array = new List<int>();
                    frmstep5_1.lblocation.Text = "稅額金額";
                    #region Tabindex
                    // Tab order here is amount (0), account combo (1), then Next (2) and Cancel
                    // (3); the note box gets no TabIndex in this method.
                    frmstep5_1.btnNext.TabIndex = 2;
                    frmstep5_1.btnCancel.TabIndex = 3;
                    #endregion

                    for (int a = 0; a < 3; a++)
                    {
                        Label labelControl = new Label();
                        labelControl.AutoSize = true;
                        labelControl.Name = "lb" + controlname[a];
                        labelControl.Text = controlvalue[a];
                        labelControl.Top = frmstep5_1.lblocation.Top + (a * frmstep5_1.lblocation.Height) + (a * 33);
                        labelControl.Left = frmstep5_1.lblocation.Left;
                        labelControl.BackColor = Color.Transparent;
                        labelControl.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, 136);
                        labelControl.ForeColor = System.Drawing.SystemColors.ControlText;
                        frmstep5_1.ifRectangleChart1.Controls.Add(labelControl);
                    }

                    TextBox txAmounttextbox = new TextBox();
                    txAmounttextbox.Name = "txAmount";
                    #region textbox屬性
                    array.Clear();
                    // Num is only used as the kind string for GetControlLocation in this step. The
                    // account code in the OK branch goes into Num2 instead.
                    Num = "label";
                    array = GetControlLocation(frmstep5_1, "Amount", Num); //使用GetControlLocation副程式，找出控制項的位置
                    txAmounttextbox.Text = "0";
                    txAmounttextbox.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, 136);
                    txAmounttextbox.Left = array[0] + array[2] + 68;
                    txAmounttextbox.Top = array[1] - 2;
                    txAmounttextbox.Size = new Size(150, 33);
                    txAmounttextbox.TabIndex = 0;
                    txAmounttextbox.TextAlign = HorizontalAlignment.Right;
                    #endregion

                    #region textbox事件
                    txAmounttextbox.TextChanged += new System.EventHandler(frmstep5_1.txAmount_TextChanged);
                    txAmounttextbox.Validating += new System.ComponentModel.CancelEventHandler(frmstep5_1.txItem1_Validating);
                    txAmounttextbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(frmstep5_1.txAmount_KeyPress);
                    #endregion

                    //會計科目的面板
                    TextBox txItemIDtextbox = new TextBox();
                    txItemIDtextbox.Name = "txItemID"; //--借方會計科目
                    array.Clear();
                    Num = "label";
                    array = GetControlLocation(frmstep5_1, "ItemID", Num); //使用GetControlLocation副程式，找出控制項的位置
                    txItemIDtextbox.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, 136);
                    txItemIDtextbox.Left = txAmounttextbox.Left;
                    txItemIDtextbox.Top = array[1] - 2;
                    txItemIDtextbox.Size = new Size(129, 33);
                    // The tax account box is read-only like the one in step 3, and the preset
                    // below fills it.
                    txItemIDtextbox.ReadOnly = true;
                    txItemIDtextbox.Validating += new System.ComponentModel.CancelEventHandler(frmstep5_1.txItem1_Validating);

                    TextBox txNotetextbox = new TextBox(); //摘要的textbox
                    array.Clear();
                    Num = "label";
                    array = GetControlLocation(frmstep5_1, "Note", Num); //使用GetControlLocation副程式，找出控制項的位置
                    txNotetextbox.Name = "txNote";
                    txNotetextbox.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, 136);
                    txNotetextbox.Left = txItemIDtextbox.Left;
                    txNotetextbox.Top = array[1] - 2;
                    // A multi-line note box. Its text becomes the tax record's note as typed,
                    // without trimming.
                    txNotetextbox.Multiline = true;
                    txNotetextbox.Size = new Size(551, 79);

                    #region txItemIDcombobox設定
                    ComboBox cbItemIDcombobox = new ComboBox();
                    cbItemIDcombobox.Name = "cboItemID";

                    array.Clear();
                    Num = "label";
                    array = GetControlLocation(frmstep5_1, "ItemID", Num); //使用GetControlLocation副程式，找出控制項的位置

                    cbItemIDcombobox.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, 136);
                    cbItemIDcombobox.FormattingEnabled = true;
                    // The combo shares the account box's Left and row Top, as in step 3, and its
                    // Click goes to the same frmDvalue handler.
                    cbItemIDcombobox.Left = txAmounttextbox.Left;
                    cbItemIDcombobox.Top = array[1] - 2;
                    cbItemIDcombobox.Size = new System.Drawing.Size(150, 32);
                    cbItemIDcombobox.TabIndex = 1;
                    cbItemIDcombobox.Click += new System.EventHandler(frmstep5_1.cboItem_Click);

                    //會計科目名稱的Lable------------
                    Label lbitemname = new Label();
                    lbitemname.AutoSize = false;
                    lbitemname.Name = "lbItemName";
                    lbitemname.Text = "進項稅額";
                    lbitemname.Top = cbItemIDcombobox.Top + 4;
                    lbitemname.Left = cbItemIDcombobox.Left + cbItemIDcombobox.Width + 6;
                    lbitemname.BackColor = Color.Transparent;
                    lbitemname.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, 136);
                    lbitemname.ForeColor = System.Drawing.SystemColors.ControlText;
                    lbitemname.Size = new Size(188, 24);

                    Label lbitemnamesmall = new Label();
                    lbitemnamesmall.AutoSize = true;
                    lbitemnamesmall.Name = "lbsmallItemName";
                    lbitemnamesmall.Text = "進項稅額";
                    lbitemnamesmall.Top = cbItemIDcombobox.Top + 4;
                    lbitemnamesmall.Left = cbItemIDcombobox.Left + cbItemIDcombobox.Width + 6;
                    lbitemnamesmall.BackColor = Color.Transparent;
                    lbitemnamesmall.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, 136);
                    lbitemnamesmall.ForeColor = System.Drawing.SystemColors.ControlText;


                    //txAmounttextbox元字標籤
                    Label lbdollar = new Label();
                    lbdollar.AutoSize = true;
                    lbdollar.Name = "lbdollar";
                    lbdollar.Text = "元";
                    lbdollar.Top = txAmounttextbox.Top + 4;
                    lbdollar.Left = txAmounttextbox.Left + txAmounttextbox.Width + 4;
                    lbdollar.BackColor = Color.Transparent;
                    lbdollar.Font = new Font("微軟正黑體", 13.25F, FontStyle.Regular, GraphicsUnit.Point, 136);
                    lbdollar.ForeColor = System.Drawing.SystemColors.ControlText;

                    //摘要說明提醒
                    Label lbnote = new Label();
                    lbnote.AutoSize = true;
                    lbnote.Name = "lbnote";
                    lbnote.Text = "※ 此為會計科目的摘要說明，字數限50字。";
                    lbnote.Top = txNotetextbox.Top + txNotetextbox.Height + 10;
                    lbnote.Left = txNotetextbox.Left;
                    lbnote.BackColor = Color.Transparent;
                    lbnote.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, 136);
                    lbnote.ForeColor = Color.FromArgb(13, 157, 218);
                    #endregion


                    // The adding order puts the row labels first, then txItemID before txAmount,
                    // and txNote after both. So the validation loop checks the account before it
                    // parses the amount.
                    frmstep5_1.ifRectangleChart1.Controls.Add(txItemIDtextbox);
                    frmstep5_1.ifRectangleChart1.Controls.Add(txAmounttextbox);
                    frmstep5_1.ifRectangleChart1.Controls.Add(cbItemIDcombobox);
                    frmstep5_1.ifRectangleChart1.Controls.Add(lbitemname);
                    frmstep5_1.ifRectangleChart1.Controls.Add(lbdollar);
                    frmstep5_1.ifRectangleChart1.Controls.Add(lbitemnamesmall);
                    frmstep5_1.ifRectangleChart1.Controls.Add(txNotetextbox);
                    frmstep5_1.ifRectangleChart1.Controls.Add(lbnote);

                    // Presets the tax account code for the standard in AccStandard. For any other
                    // value the box stays empty.
                    switch (AccStandard)
                    {
                        case "GAAP":
                            txItemIDtextbox.Text = "1281";
                            break;
                        case "EAS":
                            txItemIDtextbox.Text = "1268";
                            break;
                        case "IFRS":
                            txItemIDtextbox.Text = "111105";
                            break;
                    }

                    // Cancel ends the wizard. OK validates the input. Any other result shows step
                    // 5 again.
                    DialogResult dialogResult6 = frmstep5_1.ShowDialog();
                    if (dialogResult6 == DialogResult.Cancel)
                    {
                        iCount = 0;
                    }
                    else if (dialogResult6 == DialogResult.OK)
                    {
                        string Num2 = "";
                        string notes = "";
                        decimal DAmount;
                        DAmount = 0;
                        // DAmount starts as frmstep5_1.taxAmount. Because txItemID comes before
                        // txAmount in the control list, the account is checked only when that
                        // property is above 0. When the text is positive, txAmount then replaces
                        // DAmount with the rounded entered value.
                        DAmount = frmstep5_1.taxAmount;
                        Record objRecord = new Record();
                        foreach (Control ctrl in frmstep5_1.ifRectangleChart1.Controls)
                        {
                            #region 判斷是否填寫會計科目以及是否為明細科目
                            if (ctrl.Name == "txItemID" && DAmount > 0)
                            {
                                if (!string.IsNullOrEmpty((ctrl as TextBox).Text))
                                {
                                    if (!CheckExistItem((ctrl as TextBox).Text, out Num2))
                                    {
                                        (ctrl as TextBox).Text = Num2;
                                        (ctrl as TextBox).Focus();
                                        check = false;
                                        break;
                                    }
                                    else
                                    {
                                        (ctrl as TextBox).Text = Num2;
                                        check = true;
                                    }
                                }
                                else
                                {
                                    IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                    check = false;
                                    break;
                                }
                            }
                            #endregion

                            #region 判斷金額是否有數值
                            if (ctrl.Name == "txAmount")
                            {
                                if (string.IsNullOrEmpty((ctrl as TextBox).Text))
                                {
                                    IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                    check = false;
                                    break;
                                }
                                else
                                {
                                    // A zero amount asks for confirmation. Yes sets check true and
                                    // No sets it false, and both stop the loop, so txNote is not
                                    // read on this path.
                                    if (Convert.ToDecimal((ctrl as TextBox).Text) == 0)
                                    {
                                        if (IFMessage.Show("只有零稅或免稅，金額才可填0，請確認是否要繼續?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Warning) == IFMessageBoxDialogResult.Yes)
                                        {
                                            check = true;
                                            break;
                                        }
                                        else
                                        {
                                            check = false;
                                            break;
                                        }

                                    }
                                    else if (Convert.ToDecimal((ctrl as TextBox).Text) > 0)
                                    {
                                        // A positive tax is rounded to strDecime places, the same
                                        // way as the expense lines.
                                        DAmount = objUti.RoundValue(Convert.ToDecimal((ctrl as TextBox).Text), strDecime);
                                        check = true;
                                    }
                                    else
                                    {
                                        IFMessage.Show("金額不可為負!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        check = false;
                                        break;

                                    }
                                }
                            }
                            #endregion

                            if (ctrl.Name == "txNote")
                            {
                                notes = (ctrl as TextBox).Text;
                            }
                        }

                        // A tax record is built only when the amount is above 0 and the account
                        // passed. It is added to travelAmount under the same startprocess rule as
                        // the expense lines. It is not added to reclist, so the step 4 grid does
                        // not show it.
                        if (DAmount > 0)
                        {
                            if (!string.IsNullOrEmpty(Num2) && DAmount > 0 && check == true)
                            {
                                objRecord.Add(Num2, depno);
                                objRecord.Debit = DAmount;
                                objRecord.Note = notes;
                                if (startprocess == true)
                                {
                                    travelAmount += DAmount;
                                }
                                else
                                {
                                    travelAmount = 0;
                                }
                                objVoucher.AddRecord(objRecord);//新增到訂位字典中
                            }
                        }

                        // Advances after a confirmed zero tax or a valid positive tax. Otherwise
                        // iCount stays 5 and the next pass rebuilds the step.
                        if ((DAmount >= 0 && check == true))
                        {
                            iCount++;
                        }

                    }

                }


                #endregion Step5

                #region Step6 現爽付款金額

                // Step 6 builds the payment screen with three credit rows (cash, transfer, other).
                // Each row has an amount, an account code, an account combo, name labels and a
                // note, laid out left to right. Each control is placed by looking up the control
                // created just before it in the same row.
                if (iCount == 6)

                {
                    string itemname = "";
                    frmCvalue frmstep6_1 = new frmCvalue();

                    List<string> controlname = new List<string>() { "Cash", "Transfer", "Other" };
                    List<string> controlvalue = new List<string>() { "現        金", "轉        帳", "其        他" };
                    frmstep6_1.btnNext.Enabled = false;
                    // Values handed to frmCvalue before it is shown are DCtype 1, the department
                    // from step 2 and, further down, Amount and Amountname. Next starts disabled.
                    frmstep6_1.DCtype = 1;
                    frmstep6_1.lbPoint.Text = "現        金";
                    frmstep6_1.Depno = depno;
                    frmstep6_1.StepNote.Text = "請填寫此次支付旅費的方式及金額，若有多個支付方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";

                    List<int> array = new List<int>();
                    #region Tabindex
                    // Tab order is amounts 0 to 2, account combos 6 to 8, notes 12 to 14, then
                    // Next 18 and Cancel 19.
                    frmstep6_1.btnNext.TabIndex = 18;
                    frmstep6_1.btnCancel.TabIndex = 19;
                    #endregion


                    for (int a = 0; a < 3; a++) //付款方式lable
                    {
                        Label paylabel = new Label();
                        paylabel.AutoSize = false;
                        paylabel.BackColor = Color.Transparent;
                        paylabel.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, 136);
                        paylabel.ForeColor = System.Drawing.SystemColors.ControlText;
                        paylabel.Left = frmstep6_1.lbPoint.Left;
                        // Payment rows start at lbPoint and sit one label height plus 21 pixels
                        // apart.
                        paylabel.Top = frmstep6_1.lbPoint.Top + (a * frmstep6_1.lbPoint.Height) + (a * 21);
                        paylabel.Name = "lbpayname" + controlname[a];
                        paylabel.Text = controlvalue[a];
                        paylabel.Size = new Size(110, 27);
                        frmstep6_1.ifRectangleChart1.Controls.Add(paylabel);
                    }
                    for (int a = 0; a < 3; a++) //付款金額
                    {
                        TextBox txAmounttextbox = new TextBox();
                        array.Clear();

                        itemname = "label";
                        // Each amount box sits flush right of its lbpayname label and 3 pixels
                        // above it. Every later loop finds its anchor by a name set in an earlier
                        // loop, so these loops must keep this order.
                        array = GetControlLocation(frmstep6_1, "lbpayname" + controlname[a], itemname); //使用GetControlLocation副程式，找出控制項的位置
                        txAmounttextbox.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, 136);
                        txAmounttextbox.Left = array[0] + array[2];
                        txAmounttextbox.Top = array[1] - 3;
                        txAmounttextbox.Name = "txAmount" + controlname[a];
                        txAmounttextbox.Size = new System.Drawing.Size(130, 32);
                        txAmounttextbox.Text = "0";
                        txAmounttextbox.TabIndex = a;
                        txAmounttextbox.TextAlign = HorizontalAlignment.Right;

                        #region txAmount事件
                        // All three amount boxes share the same frmCvalue handlers for text
                        // change, validation and key press.
                        txAmounttextbox.TextChanged += new System.EventHandler(frmstep6_1.txCash_TextChanged);
                        txAmounttextbox.Validating += new System.ComponentModel.CancelEventHandler(frmstep6_1.txCash_Validating);
                        txAmounttextbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(frmstep6_1.txAmount_KeyPress);
                        #endregion

                        frmstep6_1.ifRectangleChart1.Controls.Add(txAmounttextbox);
                    }

                    #region txAmount右側元字
                    for (int a = 0; a < 3; a++)
                    {
                        Label dollarlabel = new Label();
                        dollarlabel.AutoSize = true;
                        array.Clear();

                        itemname = "textbox";
                        // The unit label after each amount box is named "lb" + suffix (lbCash,
                        // lbTransfer, lbOther), and the account box and combo are placed from that
                        // label.
                        array = GetControlLocation(frmstep6_1, "txAmount" + controlname[a], itemname); //使用GetControlLocation副程式，找出控制項的位置

                        dollarlabel.BackColor = Color.Transparent;//會白到
                        dollarlabel.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, 136);
                        dollarlabel.ForeColor = System.Drawing.SystemColors.ControlText;
                        dollarlabel.Left = array[0] + array[2] + 4;
                        dollarlabel.Top = array[1] + 3;
                        dollarlabel.Name = "lb" + controlname[a];
                        dollarlabel.Text = "元";

                        frmstep6_1.ifRectangleChart1.Controls.Add(dollarlabel);
                    }
                    #endregion

                    #region 貸方會計科目
                    for (int a = 0; a < 3; a++) //貸方會計科目
                    {
                        TextBox txitemtextbox = new TextBox();
                        array.Clear();
                        itemname = "label";
                        // The account text box and the combo are both placed 5 pixels right of the
                        // unit label at the same Top, so they share one spot in the row.
                        array = GetControlLocation(frmstep6_1, "lb" + controlname[a], itemname);//使用GetControlLocation副程式，找出控制項的位置
                        txitemtextbox.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, 136);
                        txitemtextbox.Left = array[0] + array[2] + 5;
                        txitemtextbox.Top = array[1] - 3;
                        txitemtextbox.Name = "txitem" + controlname[a];
                        txitemtextbox.Size = new System.Drawing.Size(95, 32);

                        // Read-only. The preset below fills it for cash and transfer and clears it
                        // for the other row.
                        txitemtextbox.ReadOnly = true;
                        txitemtextbox.Validating += new System.ComponentModel.CancelEventHandler(frmstep6_1.txitem_Validating);

                        frmstep6_1.ifRectangleChart1.Controls.Add(txitemtextbox);
                    }
                    #endregion

                    //每行最後面的會計科目combobox
                    for (int a = 0; a < 3; a++)
                    {
                        ComboBox cbItemcombobox = new ComboBox();
                        array.Clear();

                        itemname = "label";
                        array = GetControlLocation(frmstep6_1, "lb" + controlname[a], itemname);
                        cbItemcombobox.Font = new Font("微軟正黑體", 12.55F, FontStyle.Regular, GraphicsUnit.Point, 136);
                        cbItemcombobox.ForeColor = System.Drawing.SystemColors.ControlText;
                        cbItemcombobox.FormattingEnabled = true;
                        cbItemcombobox.Left = array[0] + array[2] + 5;
                        cbItemcombobox.Top = array[1] - 3;
                        cbItemcombobox.Name = "cbo" + controlname[a];
                        cbItemcombobox.TabIndex = 6 + a;
                        cbItemcombobox.Size = new System.Drawing.Size(113, 32);
                        cbItemcombobox.Click += new System.EventHandler(frmstep6_1.cboItem_Click);

                        frmstep6_1.ifRectangleChart1.Controls.Add(cbItemcombobox);
                    }


                    //Lable科目名稱
                    for (int a = 0; a < 3; a++)
                    {
                        Label lbitemname = new Label();
                        array.Clear();

                        itemname = "combobox";
                        // Name labels are placed right of each combo. lbname + suffix gets the
                        // account name preset below, while lbsmallname + suffix at the same spot
                        // gets no text in this method.
                        array = GetControlLocation(frmstep6_1, "cbo" + controlname[a], itemname);
                        lbitemname.AutoSize = true;
                        lbitemname.BackColor = Color.Transparent;
                        lbitemname.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, 136);
                        lbitemname.ForeColor = System.Drawing.SystemColors.ControlText;
                        lbitemname.Left = array[0] + array[2] + 5;
                        lbitemname.Top = array[1] + 3;
                        lbitemname.Name = "lbname" + controlname[a];
                        lbitemname.Size = new Size(103, 32);

                        frmstep6_1.ifRectangleChart1.Controls.Add(lbitemname);
                    }

                    //科目名稱下方較小的文字
                    for (int a = 0; a < 3; a++)
                    {
                        Label lbitemname = new Label();
                        array.Clear();
                        itemname = "combobox";
                        array = GetControlLocation(frmstep6_1, "cbo" + controlname[a], itemname);
                        lbitemname.AutoSize = true;
                        lbitemname.BackColor = Color.Transparent;
                        lbitemname.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, 136);
                        lbitemname.ForeColor = System.Drawing.SystemColors.ControlText;
                        lbitemname.Left = array[0] + array[2] + 5;
                        lbitemname.Top = array[1] + 3;
                        lbitemname.Name = "lbsmallname" + controlname[a];
                        lbitemname.Size = new Size(188, 32);
                        frmstep6_1.ifRectangleChart1.Controls.Add(lbitemname);
                    }

                    for (int a = 0; a < 3; a++)
                    {
                        Label lbnote = new Label();
                        lbnote.AutoSize = true;
                        array.Clear();

                        itemname = "label";
                        array = GetControlLocation(frmstep6_1, "lbname" + controlname[a], itemname);

                        lbnote.BackColor = Color.Transparent;
                        lbnote.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, 136);
                        lbnote.ForeColor = System.Drawing.SystemColors.ControlText;
                        // The note caption sits 110 pixels right of the right edge that lbname has
                        // at this point, before any account name is written into it.
                        lbnote.Left = array[0] + array[2] + 110;
                        lbnote.Top = array[1];
                        lbnote.Name = "lbnote" + controlname[a];
                        lbnote.Text = "摘要";

                        frmstep6_1.ifRectangleChart1.Controls.Add(lbnote);
                    }

                    for (int a = 0; a < 3; a++)
                    {
                        TextBox txtextnotebox = new TextBox();
                        array.Clear();

                        itemname = "label";
                        array = GetControlLocation(frmstep6_1, "lbnote" + controlname[a], itemname);

                        txtextnotebox.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, 136);
                        txtextnotebox.Left = array[0] + array[2] + 6;
                        txtextnotebox.Top = array[1] - 3;
                        txtextnotebox.Name = "txnote" + controlname[a];
                        txtextnotebox.TabIndex = 12 + a;
                        // The width fills the rest of the form minus 10 pixels, using the box's
                        // width from before this assignment. Example: a form 1000 wide, a Left of
                        // 650 and a prior width of 100 give 240.
                        txtextnotebox.Size = new Size(frmstep6_1.Width - txtextnotebox.Left - txtextnotebox.Width - 10, 32);
                        // Each payment note is limited to 50 characters by the text box.
                        txtextnotebox.MaxLength = 50;

                        frmstep6_1.ifRectangleChart1.Controls.Add(txtextnotebox);
                    }

                    Label lbDtotal = new Label();
                    lbDtotal.AutoSize = true;
                    lbDtotal.BackColor = Color.Transparent;
                    lbDtotal.Font = new Font("微軟正黑體", 13.25F, FontStyle.Bold, GraphicsUnit.Point, 136);
                    lbDtotal.ForeColor = Color.Blue;
                    lbDtotal.Left = frmstep6_1.lbPoint.Left + 20;
                    lbDtotal.Top = 20;
                    lbDtotal.Name = "lbDtotal";
                    // Uses the same strDecime pattern as the grids. lbDtotal goes into
                    // Buttonpanel, not ifRectangleChart1, so the preset loops below do not reach
                    // it.
                    lbDtotal.Text = "旅費金額：" + travelAmount.ToString("##,##0." + new string('0', strDecime));
                    frmstep6_1.Buttonpanel.Controls.Add(lbDtotal);
                    frmstep6_1.Amount = travelAmount;

                    Label lbCtotal = new Label();
                    lbCtotal.AutoSize = true;
                    lbCtotal.BackColor = Color.Transparent;
                    lbCtotal.Font = new Font("微軟正黑體", 13.25F, FontStyle.Bold, GraphicsUnit.Point, 136);
                    lbCtotal.ForeColor = Color.Red;
                    lbCtotal.Top = lbDtotal.Top;
                    // lbCtotal is placed 30 pixels past lbDtotal's width on the same line and
                    // starts by showing zero paid.
                    lbCtotal.Left = lbDtotal.Left + lbDtotal.Width + 30;
                    lbCtotal.Name = "lbCtotal";
                    lbCtotal.Text = "已支付金額：0";
                    frmstep6_1.Amountname = "已支付金額";
                    frmstep6_1.Buttonpanel.Controls.Add(lbCtotal);

                    // Presets the cash and transfer accounts and their names for the accounting
                    // standard and clears the other row; GAAP and EAS use the same codes. Each
                    // name lookup takes row 0 of dtAccitem.Select, so dtAccitem needs a row for
                    // every preset code.
                    switch (AccStandard)
                    {
                        case "GAAP":
                            foreach (Control ctrl in frmstep6_1.ifRectangleChart1.Controls)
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
                            foreach (Control ctrl in frmstep6_1.ifRectangleChart1.Controls)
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
                            foreach (Control ctrl in frmstep6_1.ifRectangleChart1.Controls)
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




                    // Once the dialog closes, whatever its result, startprocess becomes false and
                    // travelAmount 0, so the next document's total starts from zero.
                    DialogResult dialogResult8 = frmstep6_1.ShowDialog();

                    startprocess = false;
                    travelAmount = 0;
                    // Cancel ends the wizard. OK appends every record in frmstep6_1.recordlist to
                    // objVoucher and moves to step 7. Yes steps back to step 5. Any other result
                    // shows step 6 again.
                    if (dialogResult8 == DialogResult.Cancel)
                    {
                        iCount = 0;
                    }
                    else if (dialogResult8 == DialogResult.OK)
                    {
                        // listcount is a form-level field holding the number of payment records
                        // taken from frmCvalue.
                        listcount = frmstep6_1.recordlist.Count;
                        for (int i = 0; i <= listcount - 1; i++)
                        {
                            objVoucher.AddRecord(frmstep6_1.recordlist[i]);
                        }
                        iCount++;
                    }
                    else if (dialogResult8 == DialogResult.Yes)
                    {
                        iCount--;
                    }
                }

                #endregion Step6



                #region Step7 傳票產生
                // Step 7 shows the whole voucher for review, then saves it, starts another source
                // document for the same voucher, or ends.
                if (iCount == 7)
                {
                    frmview frmstep7_1 = new frmview();
                    // The Add button's caption now offers another source document; its Yes result
                    // is handled at the end of this step.
                    frmstep7_1.btnAdd.Text = "新增其他旅費單據(原始憑證)";
                    frmstep7_1.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他旅費單據(原始憑證)】。";
                    frmstep7_1.dgvVoucherView.AutoGenerateColumns = false;
                    // Both amount columns use the strDecime format; with 2 decimals, 3000 shows as
                    // 3,000.00.
                    frmstep7_1.dgvVoucherView.Columns["dCAmount"].DefaultCellStyle.Format = ("##,##0." + new string('0', strDecime));
                    frmstep7_1.dgvVoucherView.Columns["dDAmount"].DefaultCellStyle.Format = ("##,##0." + new string('0', strDecime));

                    // The grid gets a list made by ToList from objVoucher.Records. It includes the
                    // lines of earlier documents in this run and the payment lines from step 6.
                    frmstep7_1.dgvVoucherView.DataSource = objVoucher.Records.ToList();

                    // The inner loop over groupBox1 runs once for each control in
                    // ifRectangleChart1 and writes the same values each time. Labels are matched
                    // by names that start with "lb" in any case, and the rest of the name picks
                    // the value.
                    foreach (Control ctrl in frmstep7_1.ifRectangleChart1.Controls)
                    {
                        foreach (Control ctrll in frmstep7_1.groupBox1.Controls) //groupBox內的控制項
                        {
                            if (ctrll.Name.Substring(0, 2).ToUpper() == "LB")
                            {
                                switch (ctrll.Name.Substring(2))
                                {
                                    case "Date":
                                        ctrll.Text = objVoucher.Date.ToString("yyyy-MM-dd"); //配給單據日期
                                        break;

                                    case "Note":
                                        ctrll.Text = objVoucher.Note;
                                        break;

                                    case "Curr":
                                        ctrll.Text = objVoucher.currName;
                                        break;

                                    case "Rate":
                                        ctrll.Text = objVoucher.currRate.ToString();
                                        break;

                                    case "Systime":
                                        ctrll.Text = DateTime.Now.ToString();
                                        break;

                                    case "SysUser":
                                        ctrll.Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")";
                                        break;

                                    case "Voucount":
                                        ctrll.Text = VouCount.ToString();
                                        break;

                                    case "DAmount":
                                        // Debit and Credit come from objVoucher, so they cover
                                        // every document added in this run.
                                        ctrll.Text = objVoucher.Debit.ToString("##,##0." + new string('0', strDecime));
                                        break;

                                    case "CAmount":
                                        ctrll.Text = objVoucher.Credit.ToString("##,##0." + new string('0', strDecime));
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                    }

                    DialogResult dialogResult7 = frmstep7_1.ShowDialog();
                    // Cancel ends without saving. OK saves. Yes starts another document for the
                    // same voucher. Any other result shows the review again.
                    if (dialogResult7 == DialogResult.Cancel)
                    {
                        iCount = 0;
                    }
                    else if (dialogResult7 == DialogResult.OK)
                    {
                        string Num2 = "";

                        try
                        {
                            // ds will hold exactly two tables, the master first and then the
                            // detail, and is passed whole to RunAddData.
                            DataSet ds = new DataSet();
                            DataTable dtmaster = new DataTable();
                            // The master and detail tables are copies of the AccVoucher and
                            // AccVoucherDetail schemas in dsVOUTemplate, renamed VOU100Master and
                            // VOU100Detail.
                            dtmaster = dsVOUTemplate.Tables["AccVoucher"].Clone();
                            dtmaster.TableName = "VOU100Master";
                            ds.Tables.Add(dtmaster);

                            string strdate = objVoucher.Date.ToString("yyyy/MM/dd");//將單據日期轉換

                            #region 編號獲取
                            try
                            {
                                // AddID gets a voucher number for the document date in yyyy/MM/dd
                                // form. An empty result or any exception becomes an Exception with
                                // a prefixed message, which the outer catch shows. iCount is then
                                // still 7, so the review appears again, and a later OK asks AddID
                                // once more.
                                Num2 = objVOU100.AddID(strdate);//帶傳票日期 取得傳票號碼
                                if (string.IsNullOrEmpty(Num2))
                                {
                                    throw new ArgumentNullException("取得傳票號碼發生錯誤"); //ArgumentNullException 引數不可析空錯誤
                                }
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("傳票編號發生錯誤" + ex.Message);
                            }
                            #endregion

                            // One master row per save. Its Amount is the voucher's total debit,
                            // including every document in the run.
                            DataRow drmaster = dtmaster.NewRow(); //將原本的Table新增一筆新的Row=>master
                            drmaster["VoucherID"] = Num2; //master的第一筆資料--傳票號碼
                            drmaster["VoucherType"] = "3"; //經手單位---旅費預設是3
                            drmaster["VouCount"] = 0; //傳票次數---修改、新增、查詢才會撈出來
                            drmaster["SysUser"] = WinAppHelper.GetCurrentUserNo; //承辦人
                            // SysDate is parsed back from the text of lbSystime on the review
                            // form, so Convert.ToDateTime must be able to read the text written
                            // there.
                            drmaster["SysDate"] = Convert.ToDateTime(frmstep7_1.lbSystime.Text); //立帳日期：給當日日期
                            drmaster["Status"] = "1"; //狀態--開單
                            drmaster["VoucherDate"] = objVoucher.Date; //單據日期 frmstep4.date
                            drmaster["Notes"] = objVoucher.Note; //將Step2的備註輸入到这最外层
                            drmaster["Amount"] = objVoucher.Debit; //總金額
                            drmaster["CurrName"] = objVoucher.currName; //配給幣別
                            drmaster["ExcRate"] = objVoucher.currRate; //配給匯率
                            drmaster["Source"] = "產生自智能傳票精靈"; //傳票來源強制產生自精靈 傳票來源與報廢底下的變更原因
                            // VouCount is written twice in this row, and this later assignment is
                            // the value that stays.
                            drmaster["VouCount"] = VouCount;//------要用累積的方式
                            dtmaster.Rows.Add(drmaster);

                            DataTable dtdetail = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                            dtdetail.TableName = "VOU100Detail";

                            // SEQ numbers the detail rows from 1 in the order of
                            // objVoucher.Records.
                            int seq = 1;
                            //判斷借貸，若在借方，借方資料給值，貸方給0,另一方相反，利用Record分析後回傳值做判斷
                            for (int i = 0; i < objVoucher.Records.Count; i++)
                            {
                                DataRow drdetail = dtdetail.NewRow();
                                drdetail["VoucherID"] = Num2; //子vocherID
                                drdetail["SEQ"] = seq; //序列
                                drdetail["ItemID"] = objVoucher.Records[i].ItemID; //會計科目編號
                                drdetail["DepNo"] = objVoucher.Records[i].DepNo; //部門編號

                                // DAmount and CAmount are the record amounts times the master
                                // ExcRate, while the Curr columns keep the amounts as entered.
                                // Example: a debit of 100 at rate 30 stores DAmount 3000 and
                                // CurrDAmount 100, and Credit fills CAmount and CurrCAmount the
                                // same way.
                                drdetail["DAmount"] = objVoucher.Records[i].Debit * Convert.ToDecimal(drmaster["ExcRate"]); //借方金額為原借方金額*匯率
                                drdetail["CAmount"] = objVoucher.Records[i].Credit * Convert.ToDecimal(drmaster["ExcRate"]); //貸方金額為原貸方金額*匯率
                                drdetail["CurrDAmount"] = objVoucher.Records[i].Debit; //借方原幣金額
                                drdetail["CurrCAmount"] = objVoucher.Records[i].Credit; //貸方原幣金額

                                drdetail["Notes"] = objVoucher.Records[i].Note; //摘要說明
                                dtdetail.Rows.Add(drdetail);
                                seq++;
                            }
                            ds.Tables.Add(dtdetail);
                            // On success the user chooses between opening VOU100 on the new
                            // voucher and ending the wizard, and both choices set iCount to 0. On
                            // failure a message is shown and iCount stays 7, so the review
                            // repeats.
                            if (objVOU100.RunAddData(ds))
                            {
                                if (IFMessage.Show(
                                            "傳票資料產生成功!!" + Environment.NewLine
                                         + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine
                                        + "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine
                                        + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。"
                                        , "新增傳票成功", IFMessageBoxButtons.YesNo
                                        , IFMessageBoxIcon.Information)
                                     == IFMessageBoxDialogResult.Yes)
                                {
                                    iCount = 0;
                                    // These objVOU100 fields are set to the new voucher number, an
                                    // empty end ID, a date range from 1911/01/01 to 9990/12/31 and
                                    // type "0" before ToOpenForm opens VOU100.
                                    objVOU100.BegID = Num2;
                                    objVOU100.EndID = "";
                                    objVOU100.BegDate = "1911/01/01";
                                    objVOU100.EndDate = "9990/12/31";
                                    objVOU100.Type = "0";

                                    ToOpenForm("VOU100");//--從此開啟變更的傳票
                                }
                                else
                                {
                                    iCount = 0;
                                }
                            }
                            else
                            {
                                IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Num2 is cleared and the error is shown. iCount stays 7, so the loop
                            // shows the review again.
                            Num2 = "";
                            IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                        }

                    }
                    else if (dialogResult7 == DialogResult.Yes) //新增其他單據則清空明細清單並返回step3
                    {
                        // Goes back to step 3 for the next source document. objVoucher keeps all
                        // its records, reclist is emptied so step 4 lists only the new document's
                        // lines, and VouCount grows by one.
                        iCount = 3;
                        VouCount++;
                        reclist.Clear();
                    }
                }
                #endregion Step7
            }
        }
    }
}
