/*
 * Runs a modal, step-by-step wizard that builds a postage and telecom charge voucher and saves it
 * through objVOU100. The integer pagecount acts as a state machine. Page 2 collects the date,
 * department and currency. Page 3 takes one expense line. Page 4 lists the lines entered so far.
 * Page 5 collects the payment entries. Page 6 shows a review and saves. Every page is a fresh
 * dialog whose DialogResult moves pagecount forward, back, or to 0, which ends the loop. Three
 * pieces of state are shared across pages: vou gathers every debit and credit record for the whole
 * voucher, ListRecord holds only the current document's expense lines for the page 4 grid, and
 * sumassist/startprocess carry the expense total from page 3 to page 5.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Windows.Forms;
using ACCVOU.Voucherelf;
using ACCDAL;
using ACCDAL.VOU;
using ACCDAL.ProcessDAL;
using ACCBase;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCVOU
{
    public partial class frmVOU000 : FormBase
    {
        /// <summary>
        /// Entry point of the postage/telecom wizard. It returns only after the user cancels,
        /// finishes saving, or chooses to open the saved voucher in VOU100. All records live in
        /// local objects, so nothing is written to the database until the final OK on page 6
        /// succeeds.
        /// </summary>
        private void postandtelecharge()
        {
            // Page counter for the wizard: 1 is the intro, 2 to 6 are the steps below, and 0 ends
            // the loop.
            int pagecount = 1;
            // VouCount is a form-level field that is shown in the review and stored in the master
            // row as the number of source documents; it is set to 1 on page 2 and raised by each
            // extra document added from page 6.
            VouCount = 0;
            // Running total of the expense amounts accepted on page 3; it becomes the target
            // amount shown on the payment page, where the user has to match it.
            decimal sumassist = 0;
            // Number of decimal places from the "SysDecime" parameter. It is used for rounding the
            // amounts and for the format strings built below, e.g. 2 gives "##,##0.00", so 1234.5
            // shows as 1,234.50.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
            // Collects every record of the voucher across all pages and all source documents; the
            // review grid and the saved detail rows are both built from vou.Records.
            Voucher vou = new Voucher();

            frmIntro intro = new frmIntro();
            // Expense lines of the current source document only, bound to the page 4 grid; page 6
            // clears it when another document is started, while vou keeps the earlier records.
            List<Record> ListRecord = new List<Record>();
            // The intro dialog only explains the flow and its rules (default currency and rate,
            // rounding to system decimals, no going back to edit); the user's only choice here is
            // to start or cancel.
            intro.StepNote.Text = "您此次要登錄的為【郵電費】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
            intro.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine + "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine + "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
            intro.lbnoticesign.Text = "注意事項：";
            intro.lbprocesssign.Text = "流程說明：";
            intro.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine + "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine + "3、填寫郵電費的明細、金額、所屬的會計科目。" + Environment.NewLine + "4、選擇支付費用的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine + "5、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
            // The same colour scheme is used on every page: a filled blue primary button and a
            // white cancel button with blue text.
            intro.btnStart.BackColor = System.Drawing.Color.FromArgb(13, 158, 213);
            intro.btnStart.ForeColor = System.Drawing.Color.White;
            intro.btnCancel.BackColor = System.Drawing.Color.White;
            intro.btnCancel.ForeColor = System.Drawing.Color.FromArgb(13, 158, 213);
            // Modal, so the wizard blocks here until the intro closes; any result other than
            // Cancel starts the steps.
            DialogResult introdialogResult = intro.ShowDialog();
            if (introdialogResult == DialogResult.Cancel)
            {
                // Cancelling the intro leaves before any state beyond the counters and decimals
                // has been touched.
                return;
            }
            else
            {
                pagecount++;
                // The loop keeps going while pagecount is 2 or more; each branch that ends the
                // wizard sets it to 0, and a branch that leaves it unchanged shows the same page
                // again with a new dialog.
                while (pagecount > 1)
                {
                    switch (pagecount)
                    {
                        // Page 2: basic document data. A result that is neither OK nor Cancel
                        // leaves pagecount at 2, so the page reopens.
                        case 2:
                            frmBasic basicframe = new frmBasic();
                            // Entering page 2 always restarts the document count at 1, since this
                            // page is shown only at the start of a voucher.
                            VouCount = 1;
                            basicframe.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
                            basicframe.btnNext.BackColor = System.Drawing.Color.FromArgb(13, 158, 213);
                            basicframe.btnNext.ForeColor = System.Drawing.Color.White;
                            basicframe.btnCancel.BackColor = System.Drawing.Color.White;
                            basicframe.btnCancel.ForeColor = System.Drawing.Color.FromArgb(13, 158, 213);
                            DialogResult basicdialogResult = basicframe.ShowDialog();
                            if (basicdialogResult == DialogResult.Cancel)
                            {
                                // Cancel here ends the wizard. No records exist yet, so nothing is
                                // lost.
                                pagecount = 0;
                            }
                            else if (basicdialogResult == DialogResult.OK)
                            {
                                // Loads the currency table, then takes the exchange rate of the
                                // currency named by the "VouCurrency" parameter, matching on
                                // CurrEnglishName.
                                DataSet dtsCurr = new ACCDAL.BAS.BAS180().CreateDataSet();
                                vou.Note = basicframe.note;
                                vou.Date = basicframe.date;
                                vou.currName = objUti.GetParValue("VouCurrency");
                                // The first matching row wins and stops the scan; if no row
                                // matches, vou.currRate keeps whatever value the Voucher had
                                // before.
                                foreach (DataRow drCurr in dtsCurr.Tables["Currency"].Rows)
                                {
                                    if (drCurr["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
                                    {
                                        vou.currRate = Convert.ToDecimal(drCurr["ExcRate"]);
                                        break;
                                    }
                                }
                                // depno is a form-level field; every expense record and the
                                // payment page use this department.
                                depno = basicframe.depno;
                                pagecount++;
                            }
                            // Page 3: one expense line. The form and all of its input controls are
                            // created in code on every visit, so earlier input is never shown
                            // again.
                            break; case 3:
                            string month;
                            // The add button is hidden here because adding further lines is
                            // offered from page 4, which sends the flow back to this page.
                            frmDvalue firstDvalue = new frmDvalue();
                            firstDvalue.btnAdd.Visible = false;
                            // Marks that expense lines are being collected, so accepted amounts
                            // are added to sumassist; page 5 clears it after its dialog closes.
                            startprocess = true;
                            bool basictwomatch = false;
                            // Control name suffixes and their display captions, paired by index.
                            // The labels are named "lb" + suffix so that GetControlLocation can
                            // find them and the input boxes can line up beside them.
                            List<string> listtwocontrolname = new List<string>
                            {
                                "Name",
                                "Amount",
                                "ItemID",
                            };
                            List<string> listtwocontroltext = new List<string>
                            {
                                "郵電費明細",
                                "郵電費金額",
                                "會計科目",
                            };
                            // Receives the placement numbers returned by GetControlLocation. Entry
                            // 0 plus entry 2 is used as a horizontal offset, entry 1 as a vertical
                            // position, and entry 3 is added to entry 1 for the note below the
                            // rows.
                            List<int> controllocation = new List<int>();
                            firstDvalue.StepNote.Text = "接下來，請您依據此次郵電費的明細填寫以下資料。【郵電費明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫支出項目（如：郵寄費、電話費、網路費等）、費用期間、發票/收據資訊，或其它需註記的事項等。【郵電費金額】請輸入發票（憑證）的金額。";
                            firstDvalue.lblocation.Text = "郵電費明細";
                            // Puts the buttons after the three inputs (tab 0 to 2) in keyboard
                            // order.
                            firstDvalue.btnNext.TabIndex = 3;
                            firstDvalue.btnCancel.TabIndex = 4;
                            firstDvalue.btnAdd.TabIndex = 5;

                            // Builds the three caption labels down the panel. Each one is offset
                            // by n label heights plus 33 pixels per row; for example, with
                            // lblocation at top 40 and height 24, the rows sit at 40, 97 and 154.
                            for (int n = 0; n < 3; n++)
                            {
                                Label lb = new Label();
                                lb.AutoSize = true;
                                lb.Name = "lb" + listtwocontrolname[n];
                                lb.Text = listtwocontroltext[n];
                                lb.Top = firstDvalue.lblocation.Top + (n * firstDvalue.lblocation.Height) + (n * 33);
                                lb.Left = firstDvalue.lblocation.Left;
                                lb.BackColor = Color.Transparent;
                                lb.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                                lb.ForeColor = System.Drawing.SystemColors.ControlText;
                                firstDvalue.ifRectangleChart1.Controls.Add(lb);
                            }
                            TextBox namevalue = new TextBox();
                            controllocation.Clear();
                            month = "label";
                            // The "month" argument only tells GetControlLocation which kind of
                            // control to look for; here it is always "label", because every box is
                            // aligned to its caption label.
                            controllocation = GetControlLocation(firstDvalue, "Name", month);
                            namevalue.Name = "txName";
                            namevalue.Text = "";
                            namevalue.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            // The name box starts 68 pixels right of the end of its label, and 2
                            // pixels higher so that its text lines up with the caption.
                            namevalue.Left = controllocation[0] + controllocation[2] + 68;
                            namevalue.Top = controllocation[1] - 2;
                            namevalue.Size = new System.Drawing.Size(535, 31);
                            namevalue.TabIndex = 0;

                            TextBox amountvalue = new TextBox();
                            controllocation.Clear();
                            month = "label";
                            controllocation = GetControlLocation(firstDvalue, "Amount", month);
                            amountvalue.Name = "txAmount";
                            // Starts at "0" so the amount box is never empty on open; the handlers
                            // from frmDvalue attached below deal with validation, text changes and
                            // key filtering.
                            amountvalue.Text = "0";
                            amountvalue.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            // The amount, account and combo inputs all share the name box's left
                            // edge, so the three rows form one column.
                            amountvalue.Left = namevalue.Left;
                            amountvalue.Top = controllocation[1] - 2;
                            amountvalue.Size = new System.Drawing.Size(190, 31);
                            amountvalue.TabIndex = 1;
                            amountvalue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                            amountvalue.Validating += new System.ComponentModel.CancelEventHandler(firstDvalue.txItem1_Validating);
                            amountvalue.TextChanged += new System.EventHandler(firstDvalue.txAmount_TextChanged);
                            amountvalue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(firstDvalue.txAmount_KeyPress);


                            // Holds the account code that is validated on OK. It is read-only, so
                            // it gets its value only from the accounting standard preset below or
                            // from whatever frmDvalue's handlers write into it.
                            TextBox itemIDvalue = new TextBox();
                            controllocation.Clear();
                            month = "label";
                            controllocation = GetControlLocation(firstDvalue, "ItemID", month);
                            itemIDvalue.Name = "txItemID";
                            itemIDvalue.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            itemIDvalue.Left = amountvalue.Left;
                            itemIDvalue.Top = controllocation[1] - 2;
                            itemIDvalue.Size = new System.Drawing.Size(129, 31);
                            itemIDvalue.ReadOnly = true;
                            itemIDvalue.Validating += new System.ComponentModel.CancelEventHandler(firstDvalue.txItem1_Validating);

                            // The combo sits at the same position as the account text box. Its
                            // Click handler lives in frmDvalue, and the lookup is done there.
                            ComboBox itemcbo = new ComboBox();
                            itemcbo.Name = "cboItemID";
                            controllocation.Clear();
                            month = "label";
                            controllocation = GetControlLocation(firstDvalue, "ItemID", month);
                            itemcbo.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            itemcbo.FormattingEnabled = true;
                            itemcbo.Left = namevalue.Left;
                            itemcbo.Top = controllocation[1] - 2;
                            itemcbo.Size = new System.Drawing.Size(147, 31);
                            itemcbo.TabIndex = 2;
                            itemcbo.Click += new System.EventHandler(firstDvalue.cboItem_Click);

                            // Two labels share the spot right of the combo, both preset to the
                            // expense name. One has a fixed size and the other auto-sizes; they
                            // are told apart by name, lbItemName and lbsmallItemName.
                            Label itemnamelb = new Label();
                            itemnamelb.AutoSize = false;
                            itemnamelb.Name = "lbItemName";
                            itemnamelb.Text = "郵電費";
                            itemnamelb.Top = itemcbo.Top +4;
                            itemnamelb.Left = itemcbo.Left + itemcbo.Width + 6;
                            itemnamelb.BackColor = Color.Transparent;
                            itemnamelb.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            itemnamelb.ForeColor = System.Drawing.SystemColors.ControlText;
                            itemnamelb.Size = new System.Drawing.Size(188, 24);

                            Label lbsmallItemName = new Label();
                            lbsmallItemName.AutoSize = true;
                            lbsmallItemName.Name = "lbsmallItemName";
                            lbsmallItemName.Text = "郵電費";
                            lbsmallItemName.Top = itemcbo.Top + 4;
                            lbsmallItemName.Left = itemcbo.Left + itemcbo.Width + 6;
                            lbsmallItemName.BackColor = Color.Transparent;
                            lbsmallItemName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            lbsmallItemName.ForeColor = System.Drawing.SystemColors.ControlText;

                            // Currency unit label placed 4 pixels right of the amount box.
                            Label dollar = new Label();
                            dollar.AutoSize = true;
                            dollar.Name = "lbdollar";
                            dollar.Text = "元";
                            dollar.Top = amountvalue.Top + 4;
                            dollar.Left = amountvalue.Left + amountvalue.Width + 4;
                            dollar.BackColor = Color.Transparent;
                            dollar.Size = new System.Drawing.Size(30, 24);
                            dollar.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            dollar.ForeColor = System.Drawing.SystemColors.ControlText;

                            // The hint about adding more lines goes 47 pixels below the bottom of
                            // the account label row, so its top is computed from the label's
                            // vertical position plus its height.
                            Label note1 = new Label();
                            controllocation.Clear();
                            month = "label";
                            controllocation = GetControlLocation(firstDvalue, "ItemID", month);
                            note1.AutoSize = true;
                            note1.Name = "Notice1";
                            note1.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他郵電費明細】。";
                            note1.Top = controllocation[1] + controllocation[3] + 47;
                            note1.Left = controllocation[0];
                            note1.BackColor = Color.Transparent;
                            note1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            note1.ForeColor = Color.FromArgb(13, 157, 218);

                            // The inputs must be added to ifRectangleChart1 because the OK
                            // handling below finds them by name only within that container.
                            firstDvalue.ifRectangleChart1.Controls.Add(namevalue);
                            firstDvalue.ifRectangleChart1.Controls.Add(itemIDvalue);
                            firstDvalue.ifRectangleChart1.Controls.Add(amountvalue);
                            firstDvalue.ifRectangleChart1.Controls.Add(itemcbo);
                            firstDvalue.ifRectangleChart1.Controls.Add(itemnamelb);
                            firstDvalue.ifRectangleChart1.Controls.Add(dollar);
                            firstDvalue.ifRectangleChart1.Controls.Add(lbsmallItemName);
                            firstDvalue.ifRectangleChart1.Controls.Add(note1);

                            // Presets the expense account code for the accounting standard in
                            // AccStandard. With any other value the box stays empty, and pressing
                            // OK then shows the "enter an account" warning.
                            switch (AccStandard)
                            {
                                case "GAAP":
                                    itemIDvalue.Text = "6256";
                                    break;
                                case "EAS":
                                    itemIDvalue.Text = "6116";
                                    break;
                                case "IFRS":
                                    itemIDvalue.Text = "520106";
                                    break;
                            }
                            // frmDvalue decides how the dialog closes; only OK and Cancel are
                            // handled here, so any other result simply shows page 3 again.
                            DialogResult sinfcdialogResult = firstDvalue.ShowDialog();
                            if (sinfcdialogResult == DialogResult.Cancel)
                            {
                                // If records already exist (a later document, or lines added from
                                // page 4), the user is asked before the whole voucher is dropped;
                                // answering no reopens page 3.
                                if (vou.Records.Count > 0)
                                {
                                    if (IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                                    {
                                        pagecount = 0;
                                    }
                                    else
                                    {
                                        pagecount = 3;
                                    }
                                }
                                else
                                {
                                    pagecount = 0;
                                }
                            }
                            else if (sinfcdialogResult == DialogResult.OK)
                            {
                                // itemid is filled only by CheckExistItem, and itemamount only by
                                // a positive, rounded amount; both are checked again before the
                                // record is built.
                                string itemid = "";
                                string itemnote = "";
                                decimal itemamount = 0;
                                Record itemrecord = new Record();
                                // Walks the panel's controls in the order they were added (name,
                                // account, amount, ...) and validates the three inputs by name.
                                // The first failing check shows its message and stops the walk, so
                                // pagecount stays 3 and the page reopens.
                                foreach (Control ctr in firstDvalue.ifRectangleChart1.Controls)
                                {
                                    if (ctr.Name == "txItemID")
                                    {
                                        if (!string.IsNullOrEmpty(ctr.Text))
                                        {
                                            // CheckExistItem validates the typed code and hands
                                            // back a code through itemid. On failure that value is
                                            // written back to the box and the box gets focus
                                            // before the walk stops.
                                            if (!CheckExistItem(ctr.Text, out itemid))
                                            {
                                                ctr.Text = itemid;
                                                ctr.Focus();
                                                basictwomatch = false;
                                                break;
                                            }
                                            else
                                            {
                                                ctr.Text = itemid;
                                                basictwomatch = true;
                                            }
                                        }
                                        else
                                        {
                                            IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                            basictwomatch = false;
                                            break;
                                        }
                                    }
                                    // An empty amount is refused with a warning.
                                    if (ctr.Name == "txAmount")
                                    {
                                        if (string.IsNullOrEmpty(ctr.Text))
                                        {
                                            IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                            basictwomatch = false;
                                            break;
                                        }
                                        else
                                        {
                                            // Zero and negative amounts are refused; for example,
                                            // "0" from the default text gives the "amount cannot
                                            // be negative or 0" warning.
                                            if (Convert.ToDecimal(ctr.Text) > 0)
                                            {
                                                // Only positive amounts are stored, rounded by
                                                // objUti.RoundValue to strDecime places, so the
                                                // record, the running total and the displayed
                                                // figures all use the same precision.
                                                itemamount = objUti.RoundValue(Convert.ToDecimal(ctr.Text), strDecime);
                                                basictwomatch = true;
                                            }
                                            else
                                            {
                                                IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                                basictwomatch = false;
                                                break;
                                            }
                                        }
                                    }
                                    // The detail text is required because it becomes the line's
                                    // summary on the voucher; it is stored trimmed.
                                    if (ctr.Name == "txName")
                                    {
                                        if (string.IsNullOrEmpty(ctr.Text))
                                        {
                                            IFMessage.Show("郵電費明細不可空白!" + Environment.NewLine + "您可以填寫支出項目（如：郵寄費、電話費、網路費等）、費用期間、發票/收據資訊，或其它需註記的事項等。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                            basictwomatch = false;
                                            break;
                                        }
                                        itemnote = ctr.Text.Trim();
                                        basictwomatch = true;
                                    }
                                }
                                // A record is created only if an account code came back, the
                                // amount is positive, and the last check passed; otherwise the
                                // page is shown again.
                                if ((!string.IsNullOrEmpty(itemid) & itemamount > 0) & basictwomatch)
                                {
                                    // Builds a debit line: account and department through
                                    // Record.Add, the detail text as its note, and the rounded
                                    // amount as Debit.
                                    itemrecord.Add(itemid, depno);
                                    itemrecord.Note = itemnote;
                                    itemrecord.Debit = itemamount;
                                    // With startprocess set at the start of this page, the
                                    // accepted amount is added to the total the payment page must
                                    // cover; for example, lines of 300 and 150 give 450.
                                    if (startprocess)
                                    {
                                        sumassist += itemamount;
                                    }
                                    else
                                    {
                                        sumassist = 0;
                                    }
                                    // The same Record object goes into both collections, so the
                                    // page 4 grid and the voucher show identical data.
                                    vou.AddRecord(itemrecord);
                                    ListRecord.Add(itemrecord);
                                    // Moves on to the line list only after a line was accepted.
                                    pagecount++;
                                }

                            }
                            break;

                        // Page 4: a read-only list of the current document's expense lines, with
                        // the choice to add another line (Yes goes back to page 3), continue to
                        // payment (OK), or cancel.
                        case 4:
                            frmDvalue seconddValue = new frmDvalue();
                            seconddValue.btnAdd.Visible = true;
                            seconddValue.btnAdd.Text = "新增其他郵電費明細";
                            seconddValue.StepNote.Text = "已為您新增此郵電費的科目明細，您可以點選【新增其他郵電費明細】填寫其他郵電費明細的科目明細，若沒有其他郵電費明細，請點選【下一步】選擇支付方式。";
                            // The StringBuilder only supplies the heading text; AppendLine adds a
                            // line break after it, which makes the label one line taller.
                            StringBuilder dtladdsb = new StringBuilder();
                            dtladdsb.AppendLine("以下為郵電費明細清單(分錄摘要清單)：");
                            // Moves the anchor label to a fixed point so that the heading and grid
                            // start in the upper left of the panel.
                            seconddValue.lblocation.Location = new Point(22, 39);
                            Label notelb = new Label();
                            notelb.AutoSize = true;
                            notelb.Left = seconddValue.lblocation.Left;
                            notelb.Top = seconddValue.lblocation.Top;
                            notelb.Text = dtladdsb.ToString();
                            notelb.BackColor = Color.Transparent;
                            seconddValue.ifRectangleChart1.Controls.Add(notelb);
                            #region 明細表表格
                            // The grid sits in a panel anchored on all sides, so it grows with the
                            // form.
                            Panel dgvpanel = new Panel();
                            dgvpanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                            dgvpanel.Left = notelb.Left;
                            // The panel starts 24 pixels below the heading label.
                            dgvpanel.Top = notelb.Top + notelb.Height + 24;
                            dgvpanel.Name = "dgvPanel";
                            // The panel keeps the same margin on both sides, and twice its top
                            // offset below. For example, a chart 900 wide and 500 high with left
                            // 22 and top 90 gives a 856 by 320 panel.
                            dgvpanel.Size = new Size(seconddValue.ifRectangleChart1.Width - dgvpanel.Left * 2, seconddValue.ifRectangleChart1.Height - dgvpanel.Top * 2);
                            seconddValue.ifRectangleChart1.Controls.Add(dgvpanel);


                            // Each column binds to a Record property through DataPropertyName.
                            // Because AutoGenerateColumns is turned off below, only these columns
                            // appear.
                            DataGridViewTextBoxColumn dproductColum = new DataGridViewTextBoxColumn();
                            dproductColum.HeaderText = "摘要(郵電費明細/單號)";
                            dproductColum.Name = "dproduct";
                            dproductColum.ReadOnly = true;
                            dproductColum.Width = 350;
                            dproductColum.DataPropertyName = "note";

                            DataGridViewTextBoxColumn dAmountColum = new DataGridViewTextBoxColumn();
                            DataGridViewCellStyle d1 = new DataGridViewCellStyle();
                            d1.Alignment = DataGridViewContentAlignment.MiddleRight;
                            dAmountColum.DefaultCellStyle = d1;
                            dAmountColum.HeaderText = "金額";
                            dAmountColum.Name = "dAmount";
                            dAmountColum.ReadOnly = true;
                            dAmountColum.Width = 200;
                            dAmountColum.DataPropertyName = "Debit";
                            // Shows amounts with thousands separators and strDecime decimals, e.g.
                            // 1,500.00 when strDecime is 2.
                            dAmountColum.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);

                            DataGridViewTextBoxColumn dItemIDColum = new DataGridViewTextBoxColumn();
                            dItemIDColum.HeaderText = "會計科目";
                            dItemIDColum.Name = "dItemID";
                            dItemIDColum.ReadOnly = true;
                            dItemIDColum.Width = 120;
                            dItemIDColum.DataPropertyName = "ItemID";

                            DataGridViewTextBoxColumn dItemIDNameColum = new DataGridViewTextBoxColumn();
                            dItemIDNameColum.HeaderText = "科目名稱";
                            dItemIDNameColum.Name = "dItemIDName";
                            dItemIDNameColum.ReadOnly = true;
                            dItemIDNameColum.Width = 280;
                            dItemIDNameColum.DataPropertyName = "ItemChineseName";

                            // Changes the style object d1 that is already set as the amount
                            // column's default style; it is not a new style.
                            d1.WrapMode = DataGridViewTriState.True;  //自動換行
                            // An empty column in Fill mode takes up the leftover width, so the
                            // fixed-width columns keep their sizes.
                            DataGridViewTextBoxColumn dgvOver = new DataGridViewTextBoxColumn();
                            dgvOver.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                            dgvOver.HeaderText = "";
                            dgvOver.Name = "d";
                            dgvOver.ReadOnly = true;

                            DataGridView productdgv = new DataGridView();
                            dgvpanel.Controls.Add(productdgv);
                            productdgv.Dock = System.Windows.Forms.DockStyle.Fill;
                            productdgv.BackgroundColor = Color.White;
                            productdgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                            DataGridViewCellStyle productColumnHeaderStyle = new DataGridViewCellStyle();
                            productColumnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            productColumnHeaderStyle.BackColor = System.Drawing.Color.FromArgb(232, 246, 252);
                            productColumnHeaderStyle.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            productColumnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                            productColumnHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(228, 243, 255);
                            productColumnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                            productColumnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                            productdgv.ColumnHeadersDefaultCellStyle = productColumnHeaderStyle;

                            DataGridViewCellStyle productCellStyle = new DataGridViewCellStyle();
                            productCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            productCellStyle.BackColor = Color.White;
                            productCellStyle.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            productCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
                            productCellStyle.SelectionBackColor = Color.FromArgb(213, 233, 243);
                            productCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
                            productCellStyle.WrapMode = DataGridViewTriState.False;
                            productdgv.DefaultCellStyle = productCellStyle;

                            DataGridViewCellStyle productRowHeadersDefaultCellStyle = new DataGridViewCellStyle();
                            productRowHeadersDefaultCellStyle.BackColor = Color.White;
                            productRowHeadersDefaultCellStyle.SelectionBackColor = Color.White;
                            productRowHeadersDefaultCellStyle.Padding = new Padding(0, 1, 0, 1);
                            productdgv.RowHeadersDefaultCellStyle = productRowHeadersDefaultCellStyle;

                            productdgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(241, 241, 241);
                            productdgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            productdgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                            // Sets the column order seen by the user: account, account name,
                            // summary, amount, filler.
                            productdgv.Columns.AddRange(new DataGridViewColumn[] { dItemIDColum, dItemIDNameColum, dproductColum, dAmountColum, dgvOver });
                            productdgv.EnableHeadersVisualStyles = false;
                            productdgv.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
                            productdgv.BackgroundColor = System.Drawing.Color.White;
                            productdgv.ForeColor = System.Drawing.SystemColors.ControlText;
                            productdgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                            productdgv.Name = "productdgv";
                            productdgv.RowHeadersVisible = false;
                            productdgv.RowTemplate.Height = 24;
                            productdgv.AutoGenerateColumns = false;
                            // Binds directly to ListRecord. A plain List raises no change events,
                            // so the grid shows the lines as they were when the page opened.
                            productdgv.DataSource = ListRecord;
                            #endregion

                            // frmDvalue sets the result: Cancel ends the wizard without a prompt,
                            // OK goes to payment, and Yes goes back to page 3 for another line.
                            DialogResult sdvlaldialogResult = seconddValue.ShowDialog();

                            if (sdvlaldialogResult == DialogResult.Cancel)
                            {
                                pagecount = 0;
                            }
                            else if (sdvlaldialogResult == DialogResult.OK)
                            {
                                pagecount++;
                            }
                            else if (sdvlaldialogResult == DialogResult.Yes)
                            {
                                // Going back keeps ListRecord and the vou records, so the next
                                // line is added to both.
                                pagecount--;
                            }
                            break;
                        // Page 5: payment entries. Five rows (cash, transfer, unpaid, cheque,
                        // other) are built in code, and frmCvalue's handlers turn them into credit
                        // records in nextCvalue.recordlist.
                        case 5:
                            string controlname = "";
                            frmCvalue nextCvalue = new frmCvalue();
                            // Suffixes for the row controls and their captions, paired by index.
                            // Control names such as "txAmountCash" and "txitemCash" are built from
                            // these, and the accounting standard presets below match on those
                            // exact names.
                            List<string> listpayment = new List<string>
                            {
                                "Cash",
                                "Transfer",
                                "Notrecivable",
                                "Cheque",
                                "Other"
                            };
                            List<string> listpaymentchinese = new List<string>
                            {
                                "現        金",
                                "轉        帳",
                                "月結/未付款",
                                "支        票",
                                "其        他"
                            };
                            // The next button starts disabled; this code never enables it, so
                            // enabling it is left to frmCvalue.
                            nextCvalue.btnNext.Enabled = false;
                            // DCtype and Depno pass the entry side and the department from page 2
                            // to frmCvalue.
                            nextCvalue.DCtype = 1;
                            nextCvalue.lbPoint.Text = "現        金";
                            nextCvalue.Depno = depno;
                            nextCvalue.StepNote.Text = "請填寫此次支付郵電費的方式及金額，若有多個支付方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
                            List<int> location = new List<int>();
                            // Tab order across the rows: amounts 0 to 4, account combos 6 to 10,
                            // summaries 12 to 16, then next and cancel.
                            nextCvalue.btnNext.TabIndex = 18;
                            nextCvalue.btnCancel.TabIndex =19;

                            // The controls are built in separate loops, one per column, because
                            // every column is placed by looking up the control created in the loop
                            // before it through GetControlLocation. Reordering these loops would
                            // break that lookup.
                            for (int n = 0; n < 5; n++)
                            {
                                Label lb = new Label();
                                lb.AutoSize = false;
                                lb.BackColor = Color.Transparent;
                                lb.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                                lb.ForeColor = System.Drawing.SystemColors.ControlText;
                                lb.Left = nextCvalue.lbPoint.Left;
                                // Row spacing is one lbPoint height plus 21 pixels. For example,
                                // with lbPoint at top 60 and height 27, the rows start at 60, 108,
                                // 156, 204 and 252.
                                lb.Top = nextCvalue.lbPoint.Top + ((n) * nextCvalue.lbPoint.Height) + (n * 21);
                                lb.Name = "lbpayname" + listpayment[n];
                                lb.Text = listpaymentchinese[n];
                                lb.Size = new Size(110, 27);
                                nextCvalue.ifRectangleChart1.Controls.Add(lb);
                            }
                            for (int n = 0; n < 5; n++)
                            {
                                TextBox payamountvalue = new TextBox();
                                location.Clear();
                                controlname = "label";
                                // Each amount box is placed right at the end of its caption label
                                // ("lbpayname" + suffix), 3 pixels higher so that its text lines
                                // up.
                                location = GetControlLocation(nextCvalue, "lbpayname" + listpayment[n], controlname);
                                payamountvalue.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                                payamountvalue.Left = location[0] + location[2];
                                payamountvalue.Top = location[1] - 3;
                                payamountvalue.Name = "txAmount" + listpayment[n];
                                payamountvalue.Size = new Size(130, 32);
                                // Each payment amount starts at "0"; frmCvalue's TextChanged,
                                // Validating and KeyPress handlers are wired to all five boxes.
                                payamountvalue.Text = "0";
                                payamountvalue.TabIndex = n;
                                payamountvalue.TextAlign = HorizontalAlignment.Right;
                                payamountvalue.TextChanged += new System.EventHandler(nextCvalue.txCash_TextChanged);
                                payamountvalue.Validating += new System.ComponentModel.CancelEventHandler(nextCvalue.txCash_Validating);
                                payamountvalue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(nextCvalue.txAmount_KeyPress);
                                nextCvalue.ifRectangleChart1.Controls.Add(payamountvalue);
                            }

                            // The unit label follows each amount box, so its lookup kind is
                            // "textbox" and not "label".
                            for (int n = 0; n < 5; n++)
                            {
                                Label lb1 = new Label();
                                lb1.AutoSize = true;
                                location.Clear();
                                controlname = "textbox";
                                location = GetControlLocation(nextCvalue, "txAmount" + listpayment[n], controlname);
                                lb1.BackColor = Color.Transparent;
                                lb1.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                                lb1.ForeColor = System.Drawing.SystemColors.ControlText;
                                lb1.Left = location[0] + location[2]+4;
                                lb1.Top = location[1] + 3;
                                lb1.Name = "lb" + listpayment[n];
                                lb1.Text = "元";
                                nextCvalue.ifRectangleChart1.Controls.Add(lb1);
                            }
                            // The account code box sits 5 pixels right of the unit label and is
                            // read-only; its value comes from the presets below or from
                            // frmCvalue's handlers.
                            for (int n = 0; n < 5; n++)
                            {
                                TextBox itemvalue = new TextBox();
                                location.Clear();
                                controlname = "label";
                                location = GetControlLocation(nextCvalue, "lb" + listpayment[n], controlname);
                                itemvalue.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                                itemvalue.Left = location[0] + location[2] + 5;
                                itemvalue.Top = location[1] - 3;
                                itemvalue.Name = "txitem" + listpayment[n];
                                itemvalue.Size = new Size(95, 32);
                                itemvalue.ReadOnly = true;
                                itemvalue.Validating += new System.ComponentModel.CancelEventHandler(nextCvalue.txitem_Validating);
                                nextCvalue.ifRectangleChart1.Controls.Add(itemvalue);
                            }
                            // Each combo takes the same spot as the account code box of its row,
                            // and shares one Click handler from frmCvalue.
                            for (int n = 0; n < 5; n++)
                            {
                                ComboBox payitemcbo = new ComboBox();
                                location.Clear();
                                controlname = "label";
                                location = GetControlLocation(nextCvalue, "lb" + listpayment[n], controlname);
                                payitemcbo.Font = new System.Drawing.Font("微軟正黑體", 12.55F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                                payitemcbo.ForeColor = System.Drawing.SystemColors.ControlText;
                                payitemcbo.FormattingEnabled = true;
                                payitemcbo.Left = location[0] + location[2] + 5;
                                payitemcbo.Top = location[1] - 3;
                                payitemcbo.Name = "cbo" + listpayment[n];
                                // Combo tab indexes 6 to 10 leave the read-only code boxes out of
                                // the keyboard path.
                                payitemcbo.TabIndex = 6+n;
                                payitemcbo.Size = new Size(113, 32);
                                payitemcbo.Click += new System.EventHandler(nextCvalue.cboItem_Click);
                                nextCvalue.ifRectangleChart1.Controls.Add(payitemcbo);
                            }
                            // Two name labels are created per row at the same place right of the
                            // combo ("lbname" and "lbsmallname"). Only the "lbname" ones get text
                            // from the presets here.
                            for (int n = 0; n < 5; n++)
                            {
                                Label lb = new Label();
                                location.Clear();
                                controlname = "combobox";
                                location = GetControlLocation(nextCvalue, "cbo" + listpayment[n], controlname);
                                lb.AutoSize = true;
                                lb.BackColor = Color.Transparent;
                                lb.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                                lb.ForeColor = System.Drawing.SystemColors.ControlText;
                                lb.Left = location[0] + location[2] + 5;
                                lb.Top = location[1] + 3;
                                lb.Name = "lbname" + listpayment[n];
                                lb.Size = new Size(103, 32);
                                nextCvalue.ifRectangleChart1.Controls.Add(lb);
                            }
                            for (int n = 0; n < 5; n++)
                            {
                                Label lb = new Label();
                                location.Clear();
                                controlname = "combobox";
                                location = GetControlLocation(nextCvalue, "cbo" + listpayment[n], controlname);
                                lb.AutoSize = true;
                                lb.BackColor = Color.Transparent;
                                lb.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                                lb.ForeColor = System.Drawing.SystemColors.ControlText;
                                lb.Left = location[0] + location[2] + 5;
                                lb.Top = location[1] + 3;
                                lb.Name = "lbsmallname" + listpayment[n];
                                lb.Size = new Size(188, 32);
                                nextCvalue.ifRectangleChart1.Controls.Add(lb);
                            }
                            // The summary caption is placed 110 pixels past the "lbname" label's
                            // end, so it leaves room for account names longer than the label's
                            // current text.
                            for (int n = 0; n < 5; n++)
                            {
                                Label lb = new Label();
                                lb.AutoSize = true;
                                location.Clear();
                                controlname = "label";
                                location = GetControlLocation(nextCvalue, "lbname" + listpayment[n], controlname);
                                lb.BackColor = Color.Transparent;
                                lb.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                                lb.ForeColor = System.Drawing.SystemColors.ControlText;
                                lb.Left = location[0] + location[2] + 110;
                                lb.Top = location[1] ;
                                lb.Name = "lbnote" + listpayment[n];
                                lb.Text = "摘要";
                                nextCvalue.ifRectangleChart1.Controls.Add(lb);
                            }
                            // The summary box follows its caption, 6 pixels to the right.
                            for (int n = 0; n < 5; n++)
                            {
                                TextBox gmvalue = new TextBox();
                                location.Clear();
                                controlname = "label";
                                location = GetControlLocation(nextCvalue, "lbnote" + listpayment[n], controlname);
                                gmvalue.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                                gmvalue.Left = location[0] + location[2] +6;
                                gmvalue.Top = location[1] - 3;
                                gmvalue.Name = "txnote" + listpayment[n];
                                gmvalue.TabIndex = 12 + n;
                                // The width is worked out before Size is set, so gmvalue.Width is
                                // still the TextBox default (100). For example, a form 1000 wide
                                // and a left of 600 gives 1000 - 600 - 100 - 10 = 290.
                                gmvalue.Size = new System.Drawing.Size((nextCvalue.Width - gmvalue.Left)-gmvalue.Width-10, 32);
                                // The summary text is capped at 50 characters.
                                gmvalue.MaxLength = 50;
                                nextCvalue.ifRectangleChart1.Controls.Add(gmvalue);
                            }
                            // The blue label shows the expense total from page 3 in the button
                            // panel, using the same decimal format as the grids.
                            Label prclb = new Label();
                            prclb.AutoSize = true;
                            prclb.BackColor = Color.Transparent;
                            prclb.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            prclb.ForeColor = System.Drawing.Color.Blue;
                            prclb.Left = nextCvalue.lbPoint.Left + 20;
                            prclb.Top = 20;
                            prclb.Name = "lbDtotal";
                            prclb.Text = "郵電費金額：" +  sumassist.ToString("##,##0." + new string('0', strDecime));
                            nextCvalue.Buttonpanel.Controls.Add(prclb);
                            // Passes the expense total to frmCvalue as the amount the payments are
                            // measured against.
                            nextCvalue.Amount = sumassist;
                            // Red label for the paid total. It starts at 0; Amountname gives
                            // frmCvalue the caption to use for it.
                            Label sumlb = new Label();
                            sumlb.AutoSize = true;
                            sumlb.BackColor = Color.Transparent;
                            sumlb.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
                            sumlb.ForeColor = System.Drawing.Color.Red;
                            sumlb.Top = prclb.Top;
                            // Placed 30 pixels right of the total label. Because prclb auto-sizes,
                            // its width already reflects the formatted total.
                            sumlb.Left = prclb.Left + prclb.Width + 30;
                            sumlb.Name = "lbCtotal";
                            sumlb.Text = "已支付金額：0";
                            nextCvalue.Amountname = "已支付金額";
                            nextCvalue.Buttonpanel.Controls.Add(sumlb);

                            // Presets each standard's payment account codes and their names. Names
                            // are read from dtAccitem by ItemID, taking the first matching row.
                            // The "Other" row is left blank under every standard, and with an
                            // AccStandard outside these three no row is preset.
                            switch (AccStandard)
                            {
                                case "GAAP":
                                    // A single pass over the panel's controls fills both the code
                                    // boxes and the "lbname" labels, matched by their full control
                                    // names.
                                    foreach (Control ctr in nextCvalue.ifRectangleChart1.Controls)
                                    {
                                        switch (ctr.Name)
                                        {
                                            case "txitemCash":
                                                ctr.Text = "1111";
                                                break;
                                            case "txitemTransfer":
                                                ctr.Text = "1113";
                                                break;
                                            case "txitemNotrecivable":
                                                ctr.Text = "2141";
                                                break;
                                            case "txitemCheque":
                                                ctr.Text = "2131";
                                                break;
                                            case "txitemOther":
                                                ctr.Text = "";
                                                break;
                                            case "lbnameCash":
                                                ctr.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                                break;
                                            case "lbnameTransfer":
                                                ctr.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                                break;
                                            case "lbnameNotrecivable":
                                                ctr.Text = dtAccitem.Select("ItemID='2141'")[0]["ItemChineseName"].ToString();
                                                break;
                                            case "lbnameCheque":
                                                ctr.Text = dtAccitem.Select("ItemID='2131'")[0]["ItemChineseName"].ToString();
                                                break;
                                            case "lbnameOther":
                                                ctr.Text = "";
                                                break;
                                        }
                                    }
                                    break;
                                case "EAS":
                                    foreach (Control ctr in nextCvalue.ifRectangleChart1.Controls)
                                    {
                                        switch (ctr.Name)
                                        {
                                            case "txitemCash":
                                                ctr.Text = "1111";
                                                break;
                                            case "txitemTransfer":
                                                ctr.Text = "1113";
                                                break;
                                            case "txitemNotrecivable":
                                                ctr.Text = "2171";
                                                break;
                                            case "txitemCheque":
                                                ctr.Text = "2161";
                                                break;
                                            case "txitemOther":
                                                ctr.Text = "";
                                                break;
                                            case "lbnameCash":
                                                ctr.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
                                                break;
                                            case "lbnameTransfer":
                                                ctr.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
                                                break;
                                            case "lbnameNotrecivable":
                                                ctr.Text = dtAccitem.Select("ItemID='2171'")[0]["ItemChineseName"].ToString();
                                                break;
                                            case "lbnameCheque":
                                                ctr.Text = dtAccitem.Select("ItemID='2161'")[0]["ItemChineseName"].ToString();
                                                break;
                                            case "lbnameOther":
                                                ctr.Text = "";
                                                break;
                                        }
                                    }
                                    break;
                                case "IFRS":
                                    foreach (Control ctr in nextCvalue.ifRectangleChart1.Controls)
                                    {
                                        switch (ctr.Name)
                                        {
                                            case "txitemCash":
                                                ctr.Text = "110101";
                                                break;
                                            case "txitemTransfer":
                                                ctr.Text = "110102";
                                                break;
                                            case "txitemNotrecivable":
                                                ctr.Text = "210502";
                                                break;
                                            case "txitemCheque":
                                                ctr.Text = "210501";
                                                break;
                                            case "txitemOther":
                                                ctr.Text = "";
                                                break;
                                            case "lbnameCash":
                                                ctr.Text = dtAccitem.Select("ItemID='110101'")[0]["ItemChineseName"].ToString();
                                                break;
                                            case "lbnameTransfer":
                                                ctr.Text = dtAccitem.Select("ItemID='110102'")[0]["ItemChineseName"].ToString();
                                                break;
                                            case "lbnameNotrecivable":
                                                ctr.Text = dtAccitem.Select("ItemID='210502'")[0]["ItemChineseName"].ToString();
                                                break;
                                            case "lbnameCheque":
                                                ctr.Text = dtAccitem.Select("ItemID='210501'")[0]["ItemChineseName"].ToString();
                                                break;
                                            case "lbnameOther":
                                                ctr.Text = "";
                                                break;
                                        }
                                    }
                                    break;
                            }

                            // frmCvalue decides the result: OK after the payments are entered, Yes
                            // to go back to the line list, Cancel to quit.
                            DialogResult threecontroldialogResult = nextCvalue.ShowDialog();
                            // Whatever the result, the collection flag and the expense total are
                            // reset at this point.
                            startprocess = false;
                            sumassist = 0;
                            if (threecontroldialogResult == DialogResult.Cancel)
                            {
                                pagecount = 0;
                            }
                            else if (threecontroldialogResult == DialogResult.OK)
                            {
                                // On OK, frmCvalue's credit records are added to the voucher in
                                // list order, after the debit lines that are already there.
                                listcount = nextCvalue.recordlist.Count;
                                for (int bd = 0; bd <= listcount - 1; bd++)
                                {
                                    vou.AddRecord(nextCvalue.recordlist[bd]);
                                }
                                pagecount++;
                            }
                            else if (threecontroldialogResult == DialogResult.Yes)
                            {
                                // Yes goes back to page 4; no payment records are added in that
                                // case.
                                pagecount--;
                            }
                            break;
                        // Page 6: review of the whole voucher. The user can save (OK), cancel, or
                        // add another source document (Yes).
                        case 6:
                            frmview finalview = new frmview();
                            finalview.btnAdd.Text = "新增其他郵電費單據(原始憑證)";
                            finalview.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他郵電費單據(原始憑證)】。";
                            // The review grid uses its designer columns; only the two amount
                            // columns get the system decimal format here.
                            finalview.dgvVoucherView.AutoGenerateColumns = false;
                            finalview.dgvVoucherView.Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                            finalview.dgvVoucherView.Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                            // Binds a snapshot copy of the records, so this grid is not affected
                            // by later changes to vou.Records.
                            finalview.dgvVoucherView.DataSource = vou.Records.ToList();
                            // Fills the header labels in groupBox1 by name: any control named
                            // "LB"/"lb" plus a key gets the matching voucher value. The outer loop
                            // over ifRectangleChart1 only repeats that same fill once per panel
                            // control.
                            foreach (Control ctr in finalview.ifRectangleChart1.Controls)
                            {
                                foreach (Control ctr2 in finalview.groupBox1.Controls)
                                {
                                    if (ctr2.Name.Substring(0, 2).ToUpper() == "LB")
                                    {
                                        switch (ctr2.Name.Substring(2))
                                        {
                                            case "Date":
                                                ctr2.Text = vou.Date.ToString("yyyy-MM-dd");
                                                break;
                                            case "Note":
                                                ctr2.Text = vou.Note;
                                                break;
                                            case "Curr":
                                                ctr2.Text = vou.currName;
                                                break;
                                            case "Rate":
                                                ctr2.Text = vou.currRate.ToString();
                                                break;
                                            case "Systime":
                                                // The time shown here is later parsed back as the
                                                // stored SysDate, so the saved system time is the
                                                // one the user saw, down to the second.
                                                ctr2.Text = DateTime.Now.ToString();
                                                break;
                                            case "SysUser":
                                                // Shows the current user's name with their user
                                                // number in brackets.
                                                ctr2.Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")";
                                                break;
                                            case "Voucount":
                                                ctr2.Text = VouCount.ToString();
                                                break;
                                            case "DAmount":
                                                ctr2.Text = vou.Debit.ToString("##,##0." + new string('0', strDecime));
                                                break;
                                            case "CAmount":
                                                ctr2.Text = vou.Credit.ToString("##,##0." + new string('0', strDecime));
                                                break;
                                        }
                                    }
                                }
                            }
                            // Closing the review: Cancel drops everything, OK saves, and Yes
                            // starts another source document on the same voucher.
                            DialogResult sinfodialogResult = finalview.ShowDialog();
                            if (sinfodialogResult == DialogResult.Cancel)
                            {
                                pagecount = 0;
                            }
                            else if (sinfodialogResult == DialogResult.OK)
                            {
                                // Holds the number reserved for the new voucher; it is cleared
                                // again if saving throws.
                                string debitno = "";
                                try
                                {
                                    DataSet VouInstDs = new DataSet();
                                    DataTable instat = new DataTable();
                                    DataTable style = new DataTable();
                                    // The master and detail tables are cloned from dsVOUTemplate,
                                    // so they have the template's columns but no rows. They are
                                    // renamed to the table names that RunAddData is given.
                                    instat = dsVOUTemplate.Tables["AccVoucher"].Clone();
                                    instat.TableName = "VOU100Master";
                                    VouInstDs.Tables.Add(instat);
                                    // The voucher number is requested for the voucher date,
                                    // formatted yyyy/MM/dd.
                                    string date = vou.Date.ToString("yyyy/MM/dd");
                                    try
                                    {
                                        // An empty number is treated as a failure. Any error here
                                        // is rethrown with a prefix, and the outer catch shows it
                                        // to the user.
                                        debitno = objVOU100.AddID(date);
                                        if (string.IsNullOrEmpty(debitno))
                                        {
                                            throw new ArgumentNullException("取得傳票號碼發生錯誤");
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new Exception("傳票編號發生錯誤" + ex.Message);
                                    }
                                    // One master row: header data from vou, the total debit as
                                    // Amount, the currency and rate from page 2, and a fixed
                                    // source note. VouCount is assigned twice; the second
                                    // assignment, the document count, is what is stored.
                                    DataRow debirow = instat.NewRow();
                                    debirow["VoucherID"] = debitno;
                                    debirow["VoucherType"] = "3";
                                    debirow["VouCount"] = 0;
                                    debirow["SysUser"] = WinAppHelper.GetCurrentUserNo;
                                    // Parsed from the review label's text. The save depends on
                                    // that label having been filled with DateTime.Now.ToString().
                                    debirow["SysDate"] = Convert.ToDateTime(finalview.lbSystime.Text);
                                    debirow["Status"] = "1";
                                    debirow["VoucherDate"] = vou.Date;
                                    debirow["Notes"] = vou.Note;
                                    debirow["Amount"] = vou.Debit;
                                    debirow["CurrName"] = vou.currName;
                                    debirow["ExcRate"] = vou.currRate;
                                    debirow["Source"] = "產生自智能傳票精靈";
                                    debirow["VouCount"] = VouCount;
                                    instat.Rows.Add(debirow);
                                    // One detail row per record, in vou.Records order (debits from
                                    // page 3 first, then credits from page 5), numbered SEQ 1, 2,
                                    // 3, and so on.
                                    style = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
                                    style.TableName = "VOU100Detail";
                                    int sevenseq = 1;
                                    for (int r = 0; r < vou.Records.Count; r++)
                                    {
                                        DataRow stylerow = style.NewRow();
                                        stylerow["VoucherID"] = debitno;
                                        stylerow["SEQ"] = sevenseq;
                                        stylerow["ItemID"] = vou.Records[r].ItemID;
                                        stylerow["DepNo"] = vou.Records[r].DepNo;
                                        // Stored amounts are the entered amounts times the
                                        // exchange rate; for example, a debit of 100 at rate 1
                                        // stores 100, and at rate 30 it stores 3000.
                                        stylerow["DAmount"] = vou.Records[r].Debit * Convert.ToDecimal(debirow["ExcRate"]);
                                        stylerow["CAmount"] = vou.Records[r].Credit * Convert.ToDecimal(debirow["ExcRate"]);
                                        // The Curr columns keep the entered amounts as they were,
                                        // before the rate is applied.
                                        stylerow["CurrDAmount"] = vou.Records[r].Debit;
                                        stylerow["CurrCAmount"] = vou.Records[r].Credit;
                                        stylerow["Notes"] = vou.Records[r].Note;
                                        style.Rows.Add(stylerow);
                                        sevenseq++;
                                    }
                                    VouInstDs.Tables.Add(style);

                                    // Both tables are saved in one RunAddData call. If it returns
                                    // false, only an error message is shown and pagecount stays 6,
                                    // so the review reopens with the same data.
                                    if (objVOU100.RunAddData(VouInstDs))
                                    {
                                        // After a successful save the wizard ends in both cases.
                                        // Yes also opens VOU100 filtered to the new voucher.
                                        if (IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine + "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine + "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Information) == IFMessageBoxDialogResult.Yes)
                                        {
                                            pagecount = 0;
                                            // Filters VOU100 to the new voucher number, with no
                                            // end number and a date range wide enough to include
                                            // any voucher date.
                                            objVOU100.BegID = debitno;
                                            objVOU100.EndID = "";
                                            objVOU100.BegDate = "1911/01/01";
                                            objVOU100.EndDate = "9990/12/31";
                                            objVOU100.Type = "0";
                                            ToOpenForm("VOU100");
                                        }
                                        else
                                        {
                                            pagecount = 0;
                                        }
                                    }
                                    else
                                    {
                                        IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // On any exception the number is cleared and the error is
                                    // shown. pagecount stays 6, so the review is shown again and
                                    // saving can be retried.
                                    debitno = "";
                                    IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                }
                            }
                            else if (sinfodialogResult == DialogResult.Yes)
                            {
                                // Another source document goes back to page 3. VouCount is raised
                                // by one, and ListRecord is emptied so that the page 4 list shows
                                // only the new document's lines, while vou keeps every earlier
                                // record.
                                pagecount = 3;
                                VouCount++;
                                ListRecord.Clear();
                            }
                            break;
                    }

                }
            }
        }
    }

}
