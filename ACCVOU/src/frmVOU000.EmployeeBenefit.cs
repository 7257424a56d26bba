/*
 * Runs a step-by-step wizard that collects one or more employee-benefit source documents and saves
 * them together as one accounting voucher. The employeebenefit method drives an integer step
 * counter through a loop. The steps are an intro dialog, basic voucher data, one debit detail per
 * pass, a grid of the details entered so far, the credit-side payment rows, and a review-and-save
 * screen. Each step builds a new dialog, adds its input controls at runtime, shows it modally, and
 * then moves the counter forward, back or to zero depending on the dialog result. Records pile up
 * in a shared Voucher object across every pass, while a separate list holds only the current
 * document's debit lines for display. Saving copies the voucher into master and detail tables
 * cloned from a template and passes them to objVOU100.RunAddData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ACCVOU.Voucherelf;
using ACCDAL.BAS;
using ACCBase;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCVOU
{
    //交易登錄維護 職工福利
    public partial class frmVOU000 : FormBase
    {
        #region 菜單2

        /// <summary>
        /// Returns at once if the intro is cancelled; otherwise it loops until some step sets num
        /// to 0. It writes the class fields VouCount, strDecime, depno, startprocess and listcount,
        /// and reads AccStandard, dtAccitem, dsVOUTemplate and objVOU100. A failed check or failed
        /// save leaves num unchanged, so the loop rebuilds and shows the same step again with a new
        /// form whose inputs start over.
        /// </summary>
        void employeebenefit()
        {
            // Current wizard step. 1 is the intro, 2 to 6 are the cases of the switch below, and 0
            // ends the loop. num only changes by ++, -- or by being set to 0 or 3, so step 2 runs
            // at most once per wizard run.
            int num = 1;//step
            // Counts the source documents placed in this voucher. Step 2 sets it to 1, and each
            // time step 6 starts another document it goes up by one, so two documents give 2.
            VouCount = 0;//傳票筆數
            // Running sum of the debit amounts entered in step 3 since the last payment step. Step
            // 5 displays it, hands it to the payment form, and then sets it back to zero.
            decimal frTotal = 0;
            // Number of decimal places from the SysDecime parameter. It sets the rounding of
            // amounts in step 3 and the count of zeros in every display format below; for example,
            // 2 produces the format ##,##0.00.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));//小數位數

            #region//myvariable
            // myvoucher collects every debit and credit record of the whole run, across all source
            // documents, and it is what step 6 displays and saves. myRecord holds only the debit
            // lines of the current document and feeds the step-4 grid.
            Voucher myvoucher = new Voucher();
            ACCVOU.Voucherelf.frmIntro frIntro = new ACCVOU.Voucherelf.frmIntro();
            List<Record> myRecord = new List<Record>();
            #endregion

            #region//statement
            // The intro dialog only displays these texts; its result alone decides whether the
            // wizard starts.
            frIntro.StepNote.Text = "您此次要登錄的為【職工福利】單據，在登錄單據前，先向您說明操作的流程及注意事項：";

            frIntro.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。"
                + Environment.NewLine + "2、金額將以系統預設小數位四捨五入計算。"
                + Environment.NewLine + "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            frIntro.lbnoticesign.Text = "注意事項：";

            frIntro.lbprocesssign.Text = "流程說明：";
            frIntro.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。"
                + Environment.NewLine + "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。"
                + Environment.NewLine + "3、填寫職工福利的明細、金額、所屬的會計科目。"
                + Environment.NewLine + "4、選擇支付費用的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。"
                + Environment.NewLine + "5、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            #endregion

            #region //介紹
            //介紹文字
            frIntro.btnStart.BackColor = Color.FromArgb(13, 158, 213);
            frIntro.btnStart.ForeColor = System.Drawing.Color.White;
            frIntro.btnCancel.BackColor = System.Drawing.Color.White;
            frIntro.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
            // Cancelling the intro returns before the loop, so nothing is stored and the voucher
            // is never built.
            if (frIntro.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            // Moves to step 2. The while condition num > 1 keeps the wizard running, so any step
            // that sets num to 0 ends it.
            num++;
            #endregion
            while (num > 1)
            {
                #region//switch第幾個STEP
                // All cases share one switch-block scope in C#. That is why result, declared in
                // step 2, is reused by steps 3 and 6, and why step 5 writes this.listcount to
                // reach the field hidden by step 3's local listcount.
                switch (num)
                {
                    #region//step2--傳票基本資料-----------------------------------
                    case 2:
                        //Basic data
                        ACCVOU.Voucherelf.frmBasic frBasic = new ACCVOU.Voucherelf.frmBasic();
                        // Set to 1 here because this step is reached only once per run; later
                        // documents are counted by the increment in step 6.
                        VouCount = 1;//傳票筆數
                        frBasic.StepNote.Text
                            = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，"
                            + "若有其他需註記的事項，請填寫在【備註】欄！";
                        frBasic.btnNext.BackColor = Color.FromArgb(13, 158, 213);
                        frBasic.btnNext.ForeColor = System.Drawing.Color.White;
                        frBasic.btnCancel.BackColor = System.Drawing.Color.White;
                        frBasic.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
                        DialogResult result = frBasic.ShowDialog();
                        // Cancel ends the wizard. Any result other than Cancel or OK leaves num at
                        // 2, so the basic-data form is built and shown again.
                        if (result == DialogResult.Cancel)
                        {
                            num = 0;//取消
                        }
                        else if (result == DialogResult.OK)
                        {
                            // The Currency table from BAS180 is searched for the row whose
                            // CurrEnglishName equals the VouCurrency parameter, and that row's
                            // ExcRate becomes the voucher rate. The search stops at the first
                            // match; with no match, currRate keeps whatever value it already had.
                            // Step 6 multiplies each line's amounts by this rate when saving.
                            DataSet ds = new ACCDAL.BAS.BAS180().CreateDataSet();
                            myvoucher.currName = objUti.GetParValue("VouCurrency");//第一幣別
                            foreach (DataRow dr in ds.Tables["Currency"].Rows)
                            {
                                if (dr["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                {
                                    myvoucher.currRate = Convert.ToDecimal(dr["ExcRate"]);
                                    break;
                                }
                            }
                            // Date and note come from the basic form. depno is stored in a class
                            // field so that step 3 can tag debit lines with it and step 5 can pass
                            // it to the payment form.
                            myvoucher.Note = frBasic.note;//備註
                            myvoucher.Date = frBasic.date;//日期
                            depno = frBasic.depno;
                            num++;
                        }
                        break;
                    #endregion


                    #region//step3--職工福利-----------------------------------
                    case 3:
                        string comparatortype = "";//比較運算
                        frmDvalue frmD = new frmDvalue();
                        // startprocess is set each time this step is built and cleared after the
                        // payment form closes. The OK branch below adds the amount to frTotal
                        // while it is set and zeroes frTotal otherwise.
                        frmD.btnAdd.Visible = false; startprocess = true;
                        // Every failed check sets this to false and then breaks out of the control
                        // pass; every passed check sets it to true. After a full pass it is
                        // therefore true when no check failed and at least one matching box was
                        // seen.
                        bool checkisok = false;//檢查資料
                        // The two lists are paired by index: entry i gives the key used in label
                        // i's name and the caption that label shows. The layout calls below pass
                        // the same keys to GetControlLocation.
                        List<string> lstcbName = new List<string>() { "Name", "Amount", "ItemID" };
                        List<string> lsLBName = new List<string>() { "職工福利明細", "職工福利金額", "會計科目" };

                        frmD.StepNote.Text
                            = "接下來，請您依據此次職工福利的明細填寫以下資料。"
                            + "【職工福利明細】此資訊將會存至傳票的科目摘要說明欄，"
                            + "您可以填寫福利類別、項目（如：生日禮金、健康檢查、員工聚會等），或其它需註記的事項等。"
                            + "【職工福利金額】請輸入發票（憑證）的金額。";

                        // Receives position data for a named control from GetControlLocation. The
                        // code below reads entries 0 to 3 as left, top, width and height.
                        List<Int32> listcount = new List<int>();
                        //新增元件
                        frmD.lblocation.Text = "職工福利明細";
                        // Tab order runs through the three inputs (0 to 2) first, then Next,
                        // Cancel and Add.
                        frmD.btnNext.TabIndex = 3;
                        frmD.btnCancel.TabIndex = 4;
                        frmD.btnAdd.TabIndex = 5;
                        for (int i = 0; i < 3; i++)
                        {
                            Label lb = new Label();
                            lb.AutoSize = true;
                            lb.Name = "lb" + lstcbName[i];
                            lb.Text = lsLBName[i];
                            // Stacks the captions with a 33-pixel gap between them. For example,
                            // with lblocation at top 50 and height 24, the tops come out as 50,
                            // 107 and 164.
                            lb.Top = frmD.lblocation.Top + i * frmD.lblocation.Height + (i * 33);
                            lb.Left = frmD.lblocation.Left;
                            lb.BackColor = Color.Transparent;
                            lb.Font = new Font("微軟正黑體", (float)13.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lb.ForeColor = System.Drawing.SystemColors.ControlText;
                            frmD.ifRectangleChart1.Controls.Add(lb);

                        }

                        //職工福利明細--1
                        TextBox txitem1 = new TextBox();
                        listcount.Clear();
                        comparatortype = "label";
                        listcount = GetControlLocation(frmD, "Name", comparatortype);
                        txitem1.Name = "txName";
                        txitem1.Text = "";
                        txitem1.Font = new Font("微軟正黑體", (float)13.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        // The input boxes start 68 pixels past the right edge of the Name caption.
                        // A caption at left 30 with width 110 puts the box at 208, and the amount
                        // box, account box and combo box reuse this Left so all inputs line up.
                        txitem1.Left = listcount[0] + listcount[2] + 68; //68
                        txitem1.Top = listcount[1] - 2;
                        txitem1.Size = new System.Drawing.Size(535, 31);
                        txitem1.TabIndex = 0;


                        //金額--1
                        TextBox AmountTXT = new TextBox();
                        listcount.Clear();
                        comparatortype = "label";
                        listcount = GetControlLocation(frmD, "Amount", comparatortype);
                        AmountTXT.Name = "txAmount";
                        // The amount starts at "0", so leaving it untouched fails the
                        // positive-amount check when OK is pressed.
                        AmountTXT.Text = "0";
                        AmountTXT.Font = new Font("微軟正黑體", (float)13.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        AmountTXT.Left = txitem1.Left;
                        AmountTXT.Top = listcount[1] - 2;
                        AmountTXT.Size = new System.Drawing.Size(190, 31);
                        AmountTXT.TabIndex = 1;
                        AmountTXT.TextAlign = HorizontalAlignment.Right;
                        AmountTXT.Validating += frmD.txItem1_Validating;
                        AmountTXT.TextChanged += new EventHandler(frmD.txAmount_TextChanged);
                        AmountTXT.KeyPress += new KeyPressEventHandler(frmD.txAmount_KeyPress);//07/05 add


                        //會計科目--1(txbox)
                        TextBox itemidTXT = new TextBox();
                        listcount.Clear();
                        comparatortype = "label";
                        listcount = GetControlLocation(frmD, "ItemID", comparatortype);
                        itemidTXT.Name = "txItemID";
                        itemidTXT.Font = new Font("微軟正黑體", (float)13.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        itemidTXT.Left = AmountTXT.Left;
                        itemidTXT.Top = listcount[1] - 2;
                        itemidTXT.Size = new System.Drawing.Size(129, 31);
                        // Read-only. Its text is filled by the accounting-standard switch below,
                        // and it is the box the OK check validates through CheckExistItem.
                        itemidTXT.ReadOnly = true;
                        itemidTXT.Validating += frmD.txItem1_Validating;
                        //會計科目--2(combobox)
                        ComboBox itemidCBO = new ComboBox();
                        itemidCBO.Name = "cboItemID";
                        listcount.Clear();
                        comparatortype = "label";
                        listcount = GetControlLocation(frmD, "ItemID", comparatortype);
                        itemidCBO.Font = new Font("微軟正黑體", (float)13.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        itemidCBO.FormattingEnabled = true;
                        itemidCBO.Left = txitem1.Left;
                        itemidCBO.Top = listcount[1] - 2;
                        itemidCBO.Size = new System.Drawing.Size(147, 31);
                        itemidCBO.TabIndex = 2;
                        itemidCBO.Click += frmD.cboItem_Click;//07/06 add
                        //科目中文名稱
                        Label lbitemname = new Label();
                        lbitemname.AutoSize = false;
                        lbitemname.Name = "lbItemName";
                        lbitemname.Text = "職工福利";
                        lbitemname.Top = itemidCBO.Top + 4;
                        // The account-name label starts 6 pixels past the combo's right edge; a
                        // combo at 208 with width 147 puts it at 361.
                        lbitemname.Left = (itemidCBO.Left + itemidCBO.Width) + 6;
                        lbitemname.BackColor = Color.Transparent;
                        lbitemname.Font = new Font("微軟正黑體", (float)13.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbitemname.ForeColor = System.Drawing.SystemColors.ControlText;
                        lbitemname.Size = new System.Drawing.Size(188, 24);
                        //會計科目--3 --最小科目名稱(lb)
                        Label lbsmallitemname = new Label();
                        lbsmallitemname.AutoSize = true;
                        lbsmallitemname.Name = "lbsmallItemName";
                        lbsmallitemname.Text = "職工福利";
                        lbsmallitemname.Top = itemidCBO.Top + 4;
                        lbsmallitemname.Left = (itemidCBO.Left + itemidCBO.Width) + 6;
                        lbsmallitemname.BackColor = Color.Transparent;
                        lbsmallitemname.Font = new Font("微軟正黑體", (float)13.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbsmallitemname.ForeColor = System.Drawing.SystemColors.ControlText;

                        //新增-元
                        Label lbdollar = new Label();
                        lbdollar.AutoSize = true;
                        lbdollar.Name = "lbdollar";
                        lbdollar.Text = "元";
                        lbdollar.Top = AmountTXT.Top + 4;
                        lbdollar.Left = (AmountTXT.Left + AmountTXT.Width + 4);
                        lbdollar.BackColor = Color.Transparent;
                        lbdollar.Size = new System.Drawing.Size(30, 24);
                        lbdollar.Font = new Font("微軟正黑體", (float)13.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        lbdollar.ForeColor = System.Drawing.SystemColors.ControlText;

                        //提示文字
                        Label Notice1 = new Label();
                        listcount.Clear();
                        comparatortype = "label";
                        listcount = GetControlLocation(frmD, "ItemID", comparatortype);
                        Notice1.AutoSize = true;
                        Notice1.Name = "Notice1";
                        Notice1.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他職工福利明細】。";
                        // The hint is placed 47 pixels below the bottom of the account caption and
                        // aligned with that caption's left edge.
                        Notice1.Top = listcount[1] + listcount[3] + 47;
                        Notice1.Left = listcount[0];
                        Notice1.BackColor = Color.Transparent;
                        Notice1.Font = new Font("微軟正黑體", (float)12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        Notice1.ForeColor = Color.FromArgb(13, 157, 218);

                        //物件加入groupbox
                        frmD.ifRectangleChart1.Controls.Add(txitem1);
                        frmD.ifRectangleChart1.Controls.Add(itemidTXT);
                        frmD.ifRectangleChart1.Controls.Add(AmountTXT);
                        frmD.ifRectangleChart1.Controls.Add(itemidCBO);
                        frmD.ifRectangleChart1.Controls.Add(lbitemname);
                        frmD.ifRectangleChart1.Controls.Add(lbdollar);
                        frmD.ifRectangleChart1.Controls.Add(lbsmallitemname);
                        frmD.ifRectangleChart1.Controls.Add(Notice1);

                        // Puts a fixed account ID into the read-only box, chosen by AccStandard.
                        // Any other standard leaves the box empty, and OK then reports the missing
                        // account unless the form's own handlers have filled it.
                        switch (AccStandard)
                        {
                            case "GAAP":
                                itemidTXT.Text = "6273";
                                break;

                            case "EAS":
                                itemidTXT.Text = "6129";
                                break;

                            case "IFRS":
                                itemidTXT.Text = "520119";
                                break;
                        }

                        // Reuses the result variable from step 2; it is assigned here before being
                        // read.
                        result = frmD.ShowDialog();
                        if (result == DialogResult.Cancel)
                        {
                            // A confirmation is asked only when the voucher already holds records.
                            // Answering No keeps num at 3, so a new step-3 form appears.
                            if (myvoucher.Records.Count > 0)
                            {
                                if (IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                                    num = 0;
                                else
                                    num = 3;
                            }
                            else
                            {
                                num = 0;
                            }
                        }
                        else if (result == DialogResult.OK)
                        {
                            // Values collected during the control pass: accitem from
                            // CheckExistItem, note from the name box, and Dvalue from the rounded
                            // amount. All three must be set before a record is built.
                            string accitem = "";
                            string note = "";
                            decimal Dvalue = 0;
                            Record frmrecord = new Record();
                            foreach (Control cl in frmD.ifRectangleChart1.Controls)
                            {
                                if (cl.Name == "txItemID")
                                {
                                    if (!string.IsNullOrEmpty(((TextBox)cl).Text))
                                    {
                                        // The out value replaces the box text whether the check
                                        // passes or not. On failure the box gets focus and the
                                        // pass stops, so no record is made.
                                        if (!CheckExistItem(((TextBox)cl).Text, out accitem))
                                        {
                                            ((TextBox)cl).Text = accitem;
                                            ((TextBox)cl).Focus();
                                            checkisok = false;
                                            break;
                                        }
                                        else
                                        {
                                            ((TextBox)cl).Text = accitem;
                                            checkisok = true;
                                        }
                                    }
                                    else
                                    {
                                        IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkisok = false;
                                        break;
                                    }
                                }

                                if (cl.Name == "txAmount")
                                {
                                    if (string.IsNullOrEmpty(((TextBox)cl).Text))
                                    {
                                        IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkisok = false;
                                        break;
                                    }
                                    else if (Convert.ToDecimal(((TextBox)cl).Text) > 0)
                                    {
                                        Dvalue = objUti.RoundValue(Convert.ToDecimal(((TextBox)cl).Text), strDecime);
                                        checkisok = true;
                                    }
                                    else
                                    {
                                        IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkisok = false;
                                        break;
                                    }
                                }

                                if (cl.Name == "txName")
                                {
                                    if (string.IsNullOrEmpty(((TextBox)cl).Text))
                                    {
                                        IFMessage.Show("職工福利明細不可空白!" + Environment.NewLine + "您可以填寫福利類別、項目（如：生日禮金、健康檢查、員工聚會等），或其它需註記的事項等。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                        checkisok = false;
                                        break;
                                    }
                                    else
                                    {
                                        // The trimmed detail text becomes the summary of the debit
                                        // line and later appears in the grids and in the saved
                                        // detail Notes.
                                        note = ((TextBox)cl).Text.Trim();
                                        checkisok = true;
                                    }
                                }
                            }

                            // A record is built only when every check passed. Otherwise num stays
                            // 3 and the loop shows a new step-3 form, so the typed values have to
                            // be entered again.
                            if (!string.IsNullOrEmpty(accitem) && Dvalue > 0 && checkisok)
                            {
                                frmrecord.Add(accitem, depno);//新增會計科目、部門
                                frmrecord.Note = note;//新增摘要
                                frmrecord.Debit = Dvalue;//新增借方金額
                                // Adds up the debits entered before the next payment step. For
                                // example, details of 500 and 300 entered one after the other make
                                // frTotal 800 when step 5 opens.
                                if (startprocess)
                                    frTotal = frTotal + Dvalue;
                                else
                                    frTotal = 0;
                                // frmrecord goes to myvoucher for saving and to myRecord for the
                                // step-4 grid. Step 6 clears myRecord when a new document starts,
                                // while myvoucher keeps everything.
                                myvoucher.AddRecord(frmrecord);
                                myRecord.Add(frmrecord);
                                num++;
                            }

                        }
                        break;
                    #endregion


                    #region//step4--第一個DataGrid&繼續新增-----------------------------------
                    case 4:
                        ACCVOU.Voucherelf.frmDvalue frmD1 = new ACCVOU.Voucherelf.frmDvalue();
                        frmD1.btnAdd.Visible = true;
                        frmD1.btnAdd.Text = "新增其他職工福利明細";
                        frmD1.StepNote.Text
                            = "已為您新增此職工福利的科目明細，您可以點選【新增其他職工福利明細】填寫其他職工福利明細的科目明細，"
                            + "若沒有其他職工福利明細，請點選【下一步】選擇支付方式。";
                        //添加訊息文字
                        StringBuilder notemessage1 = new StringBuilder();
                        notemessage1.AppendLine("以下為職工福利明細清單(分錄摘要清單)：");
                        // Moves the layout anchor to a fixed point; the caption label below is
                        // placed there, and the grid panel is placed under the caption.
                        frmD1.lblocation.Location = new Point(22, 39);
                        Label messagelabel1 = new Label();
                        messagelabel1.AutoSize = true;
                        messagelabel1.Left = frmD1.lblocation.Left;
                        messagelabel1.Top = frmD1.lblocation.Top;
                        messagelabel1.Text = notemessage1.ToString();
                        messagelabel1.BackColor = Color.Transparent;
                        frmD1.ifRectangleChart1.Controls.Add(messagelabel1);

                        //設定Panel大小
                        Panel pn1 = new Panel();
                        pn1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        pn1.Left = messagelabel1.Left;
                        pn1.Top = messagelabel1.Top + messagelabel1.Height + 24;
                        pn1.Name = "dgvPanel";
                        // The panel keeps the same margin on both sides and on top and bottom as
                        // its own offset. For example, a 900 by 400 chart with the panel at left
                        // 22 and top 78 gives a 856 by 244 panel; the four anchors then let it
                        // grow with the form.
                        pn1.Size = new Size(frmD1.ifRectangleChart1.Width - pn1.Left * 2, frmD1.ifRectangleChart1.Height - pn1.Top * 2);
                        frmD1.ifRectangleChart1.Controls.Add(pn1);

                        //DataGridView
                        DataGridViewTextBoxColumn dproduct = new DataGridViewTextBoxColumn();
                        dproduct.HeaderText = "摘要(職工福利明細/單號)";
                        dproduct.Name = "dproduct";
                        dproduct.ReadOnly = true;
                        dproduct.Width = 350;
                        dproduct.DataPropertyName = "note";

                        DataGridViewTextBoxColumn dAmount = new DataGridViewTextBoxColumn();
                        DataGridViewCellStyle dgvAmount = new DataGridViewCellStyle();
                        dgvAmount.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dAmount.DefaultCellStyle = dgvAmount;
                        dAmount.HeaderText = "金額";
                        dAmount.Name = "dAmount";
                        dAmount.ReadOnly = true;
                        dAmount.Width = 200;
                        dAmount.DataPropertyName = "Debit";
                        // Builds a number format with strDecime zeros, so 1234.5 with two places
                        // is shown as 1,234.50.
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

                        DataGridViewCellStyle cs1 = new DataGridViewCellStyle();
                        dgvAmount.WrapMode = DataGridViewTriState.True;

                        DataGridViewTextBoxColumn d = new DataGridViewTextBoxColumn();
                        d.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        d.HeaderText = "";
                        d.Name = "d";
                        d.ReadOnly = true;

                        //new物件
                        DataGridView productdgv = new DataGridView();
                        //加上元件
                        pn1.Controls.Add(productdgv);
                        productdgv.Dock = DockStyle.Fill;
                        productdgv.BackgroundColor = Color.White;
                        productdgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                        DataGridViewCellStyle cs4 = new DataGridViewCellStyle();
                        cs4.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        cs4.BackColor = Color.FromArgb(232, 246, 252);
                        cs4.Font = new Font("微軟正黑體", (float)12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        cs4.ForeColor = SystemColors.WindowText;
                        cs4.SelectionBackColor = Color.FromArgb(228, 243, 255);
                        cs4.SelectionForeColor = SystemColors.ControlText;
                        cs4.WrapMode = DataGridViewTriState.True;
                        productdgv.ColumnHeadersDefaultCellStyle = cs4;
                        DataGridViewCellStyle cs11 = new DataGridViewCellStyle();
                        cs11.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        cs11.BackColor = Color.White;
                        cs11.Font = new Font("微軟正黑體", (float)12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        cs11.ForeColor = SystemColors.ControlText;
                        cs11.SelectionBackColor = Color.FromArgb(213, 233, 243);
                        cs11.SelectionForeColor = SystemColors.WindowText;
                        cs11.WrapMode = DataGridViewTriState.False;
                        productdgv.DefaultCellStyle = cs11;


                        DataGridViewCellStyle RowHeadersDefaultCellStyle1 = new DataGridViewCellStyle();
                        RowHeadersDefaultCellStyle1.BackColor = Color.White;
                        RowHeadersDefaultCellStyle1.SelectionBackColor = Color.White;
                        RowHeadersDefaultCellStyle1.Padding = new Padding(0, 1, 0, 1);
                        productdgv.RowHeadersDefaultCellStyle = RowHeadersDefaultCellStyle1;

                        productdgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(241, 241, 241);
                        productdgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        productdgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        // Columns appear in the order account, account name, summary, amount, then
                        // the empty column d. Column d is set to Fill, so it takes up the
                        // remaining width.
                        productdgv.Columns.AddRange(new DataGridViewColumn[] { dItemID, dItemIDName, dproduct, dAmount, d });
                        productdgv.EnableHeadersVisualStyles = false;
                        productdgv.GridColor = Color.FromArgb(230, 230, 230);
                        productdgv.BackgroundColor = Color.White;
                        productdgv.ForeColor = SystemColors.ControlText;
                        productdgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                        productdgv.Name = "productdgv";
                        productdgv.RowHeadersVisible = false;
                        productdgv.RowTemplate.Height = 24;
                        // With automatic columns off, only the five columns above are shown. Each
                        // binds to the Record property named in its DataPropertyName, and the
                        // filler column d has no binding, so it stays blank.
                        productdgv.AutoGenerateColumns = false;
                        //DataGridView引用資料
                        productdgv.DataSource = myRecord;

                        // Cancel ends the wizard without the confirmation used in step 3. OK moves
                        // to the payment step, and Yes, returned by the add button, goes back to
                        // step 3 for another detail.
                        DialogResult result1 = frmD1.ShowDialog();
                        if (result1 == DialogResult.Cancel)
                        {
                            num = 0;
                        }
                        else if (result1 == DialogResult.OK)
                        {
                            num++;
                        }
                        else if (result1 == DialogResult.Yes)
                        {
                            num--;
                        }
                        break;
                    #endregion
                    #region//step5--繼續新增、輸入支付方式
                    //繼續新增、輸入支付方式
                    case 5:
                        string comparatortype2 = "";//比較運算
                        List<int> listcount3 = new List<int>();
                        ACCVOU.Voucherelf.frmCvalue frmC = new ACCVOU.Voucherelf.frmCvalue();
                        // The two lists are paired by index. payid supplies the suffix for every
                        // control name in a row (lbpaynameCash, txAmountTransfer, cboOther and so
                        // on), and payname supplies the row caption.
                        List<string> payid = new List<string>() { "Cash", "Transfer", "Other" };
                        List<string> payname = new List<string>() { "現        金", "轉        帳", "其        他" };
                        // Next starts disabled, and nothing in this method enables it; the payment
                        // form itself has to do that.
                        frmC.btnNext.Enabled = false;
                        frmC.DCtype = 1;
                        frmC.lbPoint.Text = payname[0];
                        frmC.Depno = depno;
                        frmC.StepNote.Text
                            = "請填寫此次支付職工福利的方式及金額，若有多個支付方式請個別輸入到對應的項目中。"
                            + "【摘要】此資訊將會存至傳票的科目摘要說明欄，"
                            + "您可以填寫需註記的事項。"
                            + "填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";

                        frmC.btnNext.TabIndex = 18;
                        frmC.btnCancel.TabIndex = 19;

                        for (int i = 0; i < 3; i++)
                        {
                            Label lbpayname = new Label();
                            lbpayname.AutoSize = false;
                            lbpayname.BackColor = Color.Transparent;
                            lbpayname.Font = new Font("微軟正黑體", (float)12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbpayname.ForeColor = System.Drawing.SystemColors.ControlText;
                            lbpayname.Left = frmC.lbPoint.Left;
                            // Rows are spaced by the anchor label's height plus 21 pixels. With
                            // lbPoint at top 60 and height 27, the three rows start at 60, 108 and
                            // 156.
                            lbpayname.Top = frmC.lbPoint.Top + (i * frmC.lbPoint.Height) + (i * 21);//21
                            lbpayname.Name = "lbpayname" + payid[i];
                            lbpayname.Text = payname[i];
                            lbpayname.Size = new System.Drawing.Size(110, 27);
                            frmC.ifRectangleChart1.Controls.Add(lbpayname);

                        }//新增幣別文字

                        // Each of the following loops positions its controls against a control
                        // added by the loop before it, found by name through GetControlLocation.
                        // The loops must keep this order: caption, amount box, currency label,
                        // account box and combo, name labels, summary caption, summary box.
                        for (int i = 0; i < 3; i++)
                        {
                            TextBox Amountx1 = new TextBox();
                            listcount3.Clear();
                            comparatortype2 = "label";
                            listcount3 = GetControlLocation(frmC, "lbpayname" + payid[i], comparatortype2);
                            Amountx1.Font = new Font("微軟正黑體", (float)12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            // The amount box starts exactly at the caption's right edge. Captions
                            // have a fixed width of 110 because AutoSize is off, so a caption at
                            // left 40 puts the box at 150.
                            Amountx1.Left = listcount3[0] + listcount3[2];
                            Amountx1.Top = listcount3[1] - 3;
                            Amountx1.Name = "txAmount" + payid[i];
                            Amountx1.Size = new System.Drawing.Size(130, 32);
                            Amountx1.Text = "0";
                            // Tab order across the rows: amounts 0 to 2, combos 6 to 8, summary
                            // boxes 12 to 14, then Next at 18 and Cancel at 19.
                            Amountx1.TabIndex = i;
                            Amountx1.TextAlign = HorizontalAlignment.Right;
                            Amountx1.TextChanged += new EventHandler(frmC.txCash_TextChanged);
                            Amountx1.Validating += new CancelEventHandler(frmC.txCash_Validating);
                            Amountx1.KeyPress += new KeyPressEventHandler(frmC.txAmount_KeyPress);//add by 07/04
                            frmC.ifRectangleChart1.Controls.Add(Amountx1);

                        }//新增txbox金額

                        for (int i = 0; i < 3; i++)
                        {
                            Label lbdollar1 = new Label();
                            lbdollar1.AutoSize = true;
                            listcount3.Clear();
                            comparatortype2 = "textbox";
                            listcount3 = GetControlLocation(frmC, "txAmount" + payid[i], comparatortype2);
                            lbdollar1.BackColor = Color.Transparent;
                            lbdollar1.Font = new Font("微軟正黑體", (float)12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbdollar1.ForeColor = System.Drawing.SystemColors.ControlText;
                            // The currency label sits 4 pixels past the amount box's right edge.
                            // The account box and combo in the next loops are placed against this
                            // label.
                            lbdollar1.Left = listcount3[0] + listcount3[2] + 4;
                            lbdollar1.Top = listcount3[1] + 3;
                            lbdollar1.Name = "lb" + payid[i];
                            lbdollar1.Text = "元";
                            frmC.ifRectangleChart1.Controls.Add(lbdollar1);

                        }//新增元

                        for (int i = 0; i < 3; i++)
                        {
                            TextBox itemidCash = new TextBox();
                            listcount3.Clear();
                            comparatortype2 = "label";
                            listcount3 = GetControlLocation(frmC, "lb" + payid[i], comparatortype2);
                            itemidCash.Font = new Font("微軟正黑體", (float)12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            // The read-only account box and the combo for the same row get the
                            // same Left and Top, 5 pixels past that row's currency label.
                            itemidCash.Left = listcount3[0] + listcount3[2] + 5;
                            itemidCash.Top = listcount3[1] - 3;
                            itemidCash.Name = "txitem" + payid[i];
                            itemidCash.Size = new System.Drawing.Size(95, 32);
                            itemidCash.ReadOnly = true;
                            itemidCash.Validating += new CancelEventHandler(frmC.txitem_Validating);
                            frmC.ifRectangleChart1.Controls.Add(itemidCash);

                        }//新增科目ID

                        for (int i = 0; i < 3; i++)
                        {
                            ComboBox itemidComList = new ComboBox();
                            listcount3.Clear();
                            comparatortype2 = "label";
                            listcount3 = GetControlLocation(frmC, "lb" + payid[i], comparatortype2);
                            itemidComList.Font = new Font("微軟正黑體", (float)12.55, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            itemidComList.ForeColor = System.Drawing.SystemColors.ControlText;
                            itemidComList.FormattingEnabled = true;
                            itemidComList.Left = listcount3[0] + listcount3[2] + 5;
                            itemidComList.Top = listcount3[1] - 3;
                            itemidComList.Name = "cbo" + payid[i];
                            itemidComList.TabIndex = 6 + i;
                            itemidComList.Size = new System.Drawing.Size(113, 32);
                            itemidComList.Click += frmC.cboItem_Click;//07/06 add
                            frmC.ifRectangleChart1.Controls.Add(itemidComList);

                        }//新增科目DB

                        for (int i = 0; i < 3; i++)
                        {
                            Label itemidname = new Label();
                            listcount3.Clear();
                            comparatortype2 = "combobox";
                            listcount3 = GetControlLocation(frmC, "cbo" + payid[i], comparatortype2);
                            itemidname.AutoSize = true;
                            itemidname.BackColor = Color.Transparent;
                            itemidname.Font = new Font("微軟正黑體", (float)12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            itemidname.ForeColor = System.Drawing.SystemColors.ControlText;
                            // The account-name and smallest-name labels of a row are both placed 5
                            // pixels past the row's combo. They start empty, and the standard
                            // switch below fills only the name labels.
                            itemidname.Left = listcount3[0] + listcount3[2] + 5;
                            itemidname.Top = listcount3[1] + 3;
                            itemidname.Name = "lbname" + payid[i];
                            itemidname.Size = new System.Drawing.Size(103, 32);
                            frmC.ifRectangleChart1.Controls.Add(itemidname);

                        }//新增科目名稱DB

                        for (int i = 0; i < 3; i++)
                        {
                            Label itemidsmallname = new Label();
                            listcount3.Clear();
                            comparatortype2 = "combobox";
                            listcount3 = GetControlLocation(frmC, "cbo" + payid[i], comparatortype2);
                            itemidsmallname.AutoSize = true;
                            itemidsmallname.BackColor = Color.Transparent;
                            itemidsmallname.Font = new Font("微軟正黑體", (float)12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            itemidsmallname.ForeColor = System.Drawing.SystemColors.ControlText;
                            itemidsmallname.Left = listcount3[0] + listcount3[2] + 5;
                            itemidsmallname.Top = listcount3[1] + 3;
                            itemidsmallname.Name = "lbsmallname" + payid[i];
                            itemidsmallname.Size = new System.Drawing.Size(188, 32);
                            frmC.ifRectangleChart1.Controls.Add(itemidsmallname);

                        }//新增科目最小名稱DB

                        for (int i = 0; i < 3; i++)
                        {
                            Label notex1 = new Label();
                            notex1.AutoSize = true;
                            listcount3.Clear();
                            comparatortype2 = "label";
                            listcount3 = GetControlLocation(frmC, "lbname" + payid[i], comparatortype2);
                            notex1.BackColor = Color.Transparent;
                            notex1.Font = new Font("微軟正黑體", (float)12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            notex1.ForeColor = System.Drawing.SystemColors.ControlText;
                            // The summary caption is placed 110 pixels past the right edge of the
                            // row's name label, measured now, while that label has no text yet.
                            notex1.Left = listcount3[0] + listcount3[2] + 110;
                            notex1.Top = listcount3[1];
                            notex1.Name = "lbnote" + payid[i];
                            notex1.Text = "摘要";
                            frmC.ifRectangleChart1.Controls.Add(notex1);

                        }//備註文字

                        for (int i = 0; i < 3; i++)
                        {
                            TextBox txnote = new TextBox();
                            listcount3.Clear();
                            comparatortype2 = "label";
                            listcount3 = GetControlLocation(frmC, "lbnote" + payid[i], comparatortype2);
                            txnote.Font = new Font("微軟正黑體", (float)12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            txnote.Left = listcount3[0] + listcount3[2] + 6;
                            txnote.Top = listcount3[1] - 3;
                            txnote.Name = "txnote" + payid[i];
                            txnote.TabIndex = 12 + i;
                            // txnote.Width is read before the new Size takes effect, so the
                            // box's previous width is subtracted. For example, a form width of
                            // 1000, Left of 700 and a previous width of 100 give 1000 - 700 - 100
                            // - 10 = 190.
                            txnote.Size = new System.Drawing.Size(frmC.Width - txnote.Left - txnote.Width - 10, 32);
                            // Limits each payment summary to 50 characters.
                            txnote.MaxLength = 50;
                            frmC.ifRectangleChart1.Controls.Add(txnote);
                        }//新增備註


                        Label DTotal = new Label();
                        DTotal.AutoSize = true;
                        DTotal.BackColor = Color.Transparent;
                        DTotal.Font = new Font("微軟正黑體", (float)13.25, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        DTotal.ForeColor = Color.Blue;
                        DTotal.Left = frmC.lbPoint.Left + 20;
                        DTotal.Top = 20;
                        DTotal.Name = "lbDtotal";
                        // Shows the debit total in the button panel. For example, 12345.6 with two
                        // decimals is shown as 12,345.60.
                        DTotal.Text = "職工福利金額：" + frTotal.ToString("##,##0." + new string('0', strDecime));
                        frmC.Buttonpanel.Controls.Add(DTotal);
                        // Passes the debit total to the payment form, which receives the credit
                        // entries.
                        frmC.Amount = frTotal;

                        Label CTotal = new Label();
                        CTotal.AutoSize = true;
                        CTotal.BackColor = Color.Transparent;
                        CTotal.Font = new Font("微軟正黑體", (float)13.25, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                        CTotal.ForeColor = Color.Red;
                        CTotal.Top = DTotal.Top;
                        // Placed 30 pixels to the right of the debit-total label, on the same
                        // line. It starts at 0, and Amountname gives the form the caption text for
                        // this figure.
                        CTotal.Left = DTotal.Left + DTotal.Width + 30;
                        CTotal.Name = "lbCtotal";
                        CTotal.Text = "已支付金額：" + "0";
                        frmC.Amountname = "已支付金額";
                        frmC.Buttonpanel.Controls.Add(CTotal);

                        // Fills in default accounts for the cash and transfer rows and leaves the
                        // Other row blank. GAAP and EAS use the same IDs; IFRS uses its own. Any
                        // other standard leaves all six controls blank.
                        switch (AccStandard)
                        {
                            case "GAAP":
                                foreach (Control lb in frmC.ifRectangleChart1.Controls)
                                {
                                    switch (lb.Name)
                                    {
                                        case "txitemCash":
                                            lb.Text = "1111";
                                            break;

                                        case "txitemTransfer":
                                            lb.Text = "1113";
                                            break;

                                        case "txitemOther":
                                            lb.Text = "";
                                            break;

                                        case "lbnameCash":
                                            // DataTable.Select returns the rows matching the
                                            // filter expression, and the first match supplies the
                                            // Chinese account name shown beside the ID.
                                            lb.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameTransfer":
                                            lb.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameOther":
                                            lb.Text = "";
                                            break;
                                    }
                                }
                                break;

                            case "EAS":
                                foreach (Control lb in frmC.ifRectangleChart1.Controls)
                                {
                                    switch (lb.Name)
                                    {
                                        case "txitemCash":
                                            lb.Text = "1111";
                                            break;

                                        case "txitemTransfer":
                                            lb.Text = "1113";
                                            break;

                                        case "txitemOther":
                                            lb.Text = "";
                                            break;

                                        case "lbnameCash":
                                            lb.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameTransfer":
                                            lb.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameOther":
                                            lb.Text = "";
                                            break;
                                    }
                                }
                                break;

                            case "IFRS":
                                foreach (Control lb in frmC.ifRectangleChart1.Controls)
                                {
                                    switch (lb.Name)
                                    {
                                        case "txitemCash":
                                            lb.Text = "110101";
                                            break;

                                        case "txitemTransfer":
                                            lb.Text = "110102";
                                            break;

                                        case "txitemOther":
                                            lb.Text = "";
                                            break;

                                        case "lbnameCash":
                                            lb.Text = dtAccitem.Select("ItemID='110101'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameTransfer":
                                            lb.Text = dtAccitem.Select("ItemID='110102'")[0]["ItemChineseName"].ToString();
                                            break;

                                        case "lbnameOther":
                                            lb.Text = "";
                                            break;
                                    }
                                }
                                break;
                        }
                        {
                            // The extra braces only group the dialog handling; the break inside
                            // them ends case 5.
                            DialogResult result2 = frmC.ShowDialog();
                            // Both values are reset whichever button closed the form, so the next
                            // time this step opens, its total counts only debits added after this
                            // point.
                            startprocess = false;
                            frTotal = 0;
                            if (result2 == DialogResult.Cancel)
                            {
                                num = 0;
                            }
                            else if (result2 == DialogResult.OK)
                            {
                                // On OK, the form's recordlist entries are appended to myvoucher
                                // in list order. They are not added to myRecord, so the step-4
                                // grid keeps showing only debit lines.
                                this.listcount = frmC.recordlist.Count;
                                for (int i = 0; i <= this.listcount - 1; i++)
                                {
                                    myvoucher.AddRecord(frmC.recordlist[i]);
                                }
                                num++;
                            }
                            else if (result2 == DialogResult.Yes)
                            {
                                // Yes goes back to the step-4 grid, where the user can add another
                                // detail before returning here.
                                num--;
                            }
                            break;
                        }
                    #endregion 
                    #region//step6--建立傳票&畫面
                    //建立傳票&畫面
                    case 6:
                        //傳票檢視畫面
                        ACCVOU.Voucherelf.frmview frmviwe = new ACCVOU.Voucherelf.frmview();
                        // Pressing this button returns Yes, which the result handling below turns
                        // into a new source document within the same voucher.
                        frmviwe.btnAdd.Text = "新增其他職工福利單據(原始憑證)";
                        frmviwe.StepNote.Text
                            = "請確認單據資料，並參考說明操作："
                            + "1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。"
                            + "2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他職工福利單據(原始憑證)】。";

                        frmviwe.dgvVoucherView.AutoGenerateColumns = false;
                        // Both amount columns use the same strDecime-based format as the earlier
                        // grids.
                        frmviwe.dgvVoucherView.Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        frmviwe.dgvVoucherView.Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                        //DataGridView引用資料
                        frmviwe.dgvVoucherView.DataSource = myvoucher.Records.ToList();
                        //control.text更改
                        foreach (Control cl in frmviwe.ifRectangleChart1.Controls)
                        {
                            foreach (Control cl1 in frmviwe.groupBox1.Controls)
                            {
                                // Only controls whose names start with "lb" in any case are
                                // filled. The rest of the name, which is matched case-sensitively,
                                // chooses the value; for example, lbDate gets the voucher date.
                                if (cl1.Name.Substring(0, 2).ToUpper() == "LB")
                                {
                                    switch (cl1.Name.Substring(2))
                                    {
                                        case "Date":
                                            cl1.Text = myvoucher.Date.ToString("yyyy-MM-dd");
                                            break;
                                        case "Note":
                                            cl1.Text = myvoucher.Note;
                                            break;
                                        case "Curr":
                                            cl1.Text = myvoucher.currName;
                                            break;
                                        case "Rate":
                                            cl1.Text = myvoucher.currRate.ToString();
                                            break;
                                        case "Systime":
                                            // The time shown here is parsed back from lbSystime
                                            // with Convert.ToDateTime when the voucher is saved.
                                            // Both conversions use the current culture.
                                            cl1.Text = DateTime.Now.ToString();
                                            break;
                                        case "SysUser":
                                            cl1.Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")";
                                            break;
                                        case "Voucount":
                                            cl1.Text = VouCount.ToString();
                                            break;
                                        case "DAmount":
                                            // The voucher's debit and credit totals are shown with
                                            // strDecime places so they can be compared before
                                            // saving.
                                            cl1.Text = myvoucher.Debit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                        case "CAmount":
                                            cl1.Text = myvoucher.Credit.ToString("##,##0." + new string('0', strDecime));
                                            break;
                                    }
                                }
                            }

                        }
                        // Cancel ends without saving, OK saves the voucher, and Yes starts another
                        // source document under the same voucher.
                        result = frmviwe.ShowDialog();
                        if (result == DialogResult.Cancel)
                        {
                            num = 0;
                        }
                        else if (result == DialogResult.OK)
                        {
                            string strVoucherID = "";
                            try
                            {
                                DataSet ds = new DataSet();
                                DataTable dt1 = new DataTable();
                                // Clone copies only the template's columns, so the master table
                                // starts empty. It is renamed before being added to the DataSet
                                // passed to RunAddData.
                                dt1 = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                dt1.TableName = "VOU100Master";
                                ds.Tables.Add(dt1);

                                // AddID receives the full voucher date in yyyy/MM/dd form, not
                                // just the year.
                                var strvoudateyear = myvoucher.Date.ToString("yyyy/MM/dd");
                                try
                                {
                                    strVoucherID = objVOU100.AddID(strvoudateyear);
                                    if (string.IsNullOrEmpty(strVoucherID)) throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                }
                                catch (Exception ex)
                                {
                                    // Any failure while getting the number is wrapped with a
                                    // prefix and caught by the outer catch below. num then stays
                                    // 6, and each retry asks AddID for a new number.
                                    throw new Exception("傳票編號發生錯誤" + ex.Message);
                                }
                                DataRow dr1 = dt1.NewRow();

                                dr1["VoucherID"] = strVoucherID;
                                dr1["VoucherType"] = "3";
                                dr1["VouCount"] = 0;
                                dr1["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                dr1["SysDate"] = Convert.ToDateTime(frmviwe.lbSystime.Text);
                                dr1["Status"] = "1";
                                dr1["VoucherDate"] = myvoucher.Date;
                                dr1["Notes"] = myvoucher.Note;
                                dr1["Amount"] = myvoucher.Debit;
                                dr1["CurrName"] = myvoucher.currName;
                                dr1["ExcRate"] = myvoucher.currRate;
                                dr1["Source"] = "產生自智能傳票精靈";
                                // Stores the number of source documents collected in this run. The
                                // 0 assigned a few lines above is overwritten here.
                                dr1["VouCount"] = VouCount;

                                dt1.Rows.Add(dr1);

                                DataTable dt2 = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                dt2.TableName = "VOU100Detail";
                                // Detail lines are numbered from 1 in the order records were added
                                // to myvoucher: each document's debits, followed by the payment
                                // credits entered after them.
                                Int32 DSEQ = 1;//第二個SEQ

                                for (int ix = 0; ix < myvoucher.Records.Count; ix++)
                                {

                                    DataRow dr2 = dt2.NewRow();
                                    dr2["VoucherID"] = strVoucherID;
                                    dr2["SEQ"] = DSEQ;
                                    dr2["ItemID"] = myvoucher.Records[ix].ItemID;
                                    dr2["DepNo"] = myvoucher.Records[ix].DepNo;
                                    // Base amounts are the line amounts times the voucher rate,
                                    // and the Curr columns keep the unconverted amounts. A debit
                                    // of 1000 at rate 1.5 gives DAmount 1500 and CurrDAmount 1000.
                                    dr2["DAmount"] = myvoucher.Records[ix].Debit * Convert.ToDecimal(dr1["ExcRate"]);
                                    dr2["CAmount"] = myvoucher.Records[ix].Credit * Convert.ToDecimal(dr1["ExcRate"]);
                                    dr2["CurrDAmount"] = myvoucher.Records[ix].Debit;
                                    dr2["CurrCAmount"] = myvoucher.Records[ix].Credit;
                                    dr2["Notes"] = myvoucher.Records[ix].Note;
                                    dt2.Rows.Add(dr2);
                                    DSEQ++;
                                }
                                ds.Tables.Add(dt2);
                                // The master table and the detail table are saved together through
                                // one RunAddData call, whose result decides between the success
                                // prompt and the failure message.
                                if (objVOU100.RunAddData(ds))
                                {
                                    if (IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine + "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.None) == IFMessageBoxDialogResult.Yes)
                                    {
                                        num = 0;
                                        // Sets the filter that VOU100 opens with: the new voucher
                                        // ID as the start, an empty end ID, a wide date range and
                                        // Type "0".
                                        objVOU100.BegID = strVoucherID;
                                        objVOU100.EndID = "";
                                        objVOU100.BegDate = "1911/01/01";
                                        objVOU100.EndDate = "9990/12/31";
                                        objVOU100.Type = "0";
                                        ToOpenForm("VOU100");
                                    }
                                    else
                                    {
                                        // Either answer ends the wizard once the voucher is saved.
                                        num = 0;
                                    }
                                }
                                else
                                {
                                    // A false result from RunAddData leaves num at 6, so the
                                    // review screen is built again and the user can retry.
                                    IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception during saving, including the wrapped numbering
                                // error, is shown to the user; num stays 6, so the review screen
                                // reappears.
                                strVoucherID = ""; IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                            }

                        }
                        else if (result == DialogResult.Yes)
                        {
                            // Starts the next source document at step 3. myRecord is cleared so
                            // the grid shows only the new document's lines, while myvoucher keeps
                            // every earlier record for the combined voucher.
                            num = 3; VouCount++;
                            myRecord.Clear();
                        }
                        break;

                        #endregion

                }
                #endregion

            }

        }
        #endregion
    }
}
