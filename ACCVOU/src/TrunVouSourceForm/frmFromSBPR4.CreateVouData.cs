/*
 * Turns the ticked source documents in dgvSource into one accounting voucher, starting from the
 * debit and credit lines typed into the item panels. The save button runs bnYes0_Click, which
 * calls CheckVouData and then builds the detail table from the visible panels. It shows that table
 * in a preview dialog and, only if the preview is confirmed, passes it to CreateVouData, which
 * assembles the header and source-link tables and saves all three through objTrunVou.RunAddData.
 * The methods share the panels named "trunVouItemPanel1" up to itemList.Count, the dChk tick
 * column of the grid, and strDecime, which is set when the form loads. A successful save puts the
 * voucher number in txVoucherID0 and enables bnVou0, which prints that voucher.
 */
using com.jalroNex.IFComponents.IFMessageBox;
using iFreelancerWinTools;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ACCDAL;
using ACCDAL.ProcessDAL;
using ACCDAL.VOU;
using ACCVOU.PrintForm;
using System.Drawing;
using ACCVOU;

namespace ACCVOU.TrunVouSourceForm
{
    public partial class frmFromSBPR4 : frmTrunVouSourceBaseForm
    {
        /// <summary>
        /// Runs the checks in a fixed order and stops at the first one that fails, after warning
        /// the user. The date test uses &lt;=, so a voucher dated on the closing date itself is
        /// also rejected. The closing date comes from the parameter "accCloseDate" followed by
        /// objUtility.AccStandard.
        /// </summary>
        private bool CheckVouData()
        {
            string strDate = objUtility.GetParValue("accCloseDate" + objUtility.AccStandard);
            // Parsing with the en-US culture makes the stored string read the same on any
            // machine's regional settings. A missing or badly formed value throws here, and this
            // method does not catch it.
            DateTime closeDate = DateTime.Parse(strDate,new System.Globalization.CultureInfo("en-US"));
            if (TwVoucherDate0.Value <= closeDate)
            {
                IFMessage.Show("日期小於最後結轉日，不可切轉傳票", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return false;
            }
            if (!CheckSelectBill())
            {
                IFMessage.Show("請選擇資料明細，否則無法產生傳票！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return false;
            }
            if (checkNoteBox.Checked==true)
            {
                // The placeholder text counts as empty because txNote1_Leave writes it back into
                // the box whenever the user leaves it blank.
                if (txNote1.Text == "此內容將顯示於傳票明細摘要欄位" || string.IsNullOrWhiteSpace(txNote1.Text))
                {
                    IFMessage.Show("請輸入自訂摘要文字!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                    return false;
                }
            }
            if (!CheckBalance())
            {
                IFMessage.Show("選擇明細資料借貸不平衡，無法產生傳票！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return false;
            }
            if (!CheckVOUDetail())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true as soon as one ticked row is found. A grid with no data source fails at
        /// once, and an empty tick cell converts to false.
        /// </summary>
        private bool CheckSelectBill()
        {
            if (dgvSource.DataSource == null) return false;
            foreach (DataGridViewRow dr in dgvSource.Rows)
            {
                if (Convert.ToBoolean(dr.Cells["dChk"].Value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks up each panel by its generated name, from 1 to itemList.Count. Only a line with a
        /// nonzero debit or credit must name an account and a department, so lines with zero
        /// amounts may stay blank. Focus moves to the empty box so the user can fill it in.
        /// </summary>
        private bool CheckVOUDetail()
        {
            for (int i = 1; i <= itemList.Count; i++)
            {
                TrunVouItemPanel item = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + i.ToString());

                if (Convert.ToDecimal(item.DAmountTextBox.Text.Trim()) != 0 || Convert.ToDecimal(item.CAmountTextBox.Text.Trim()) != 0)
                {
                    if (string.IsNullOrEmpty(item.ItemIDTextBox.Text.Trim()))
                    {
                        IFMessage.Show("此會計科目不可空白!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                        item.ItemIDTextBox.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(item.DepIDTextBox.Text.Trim()))
                    {
                        IFMessage.Show("此部門不可空白!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                        item.DepIDTextBox.Focus();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Adds up the debits and credits of every panel from 1 to itemList.Count, visible or not,
        /// and requires the two totals to be equal. For example, debits of 100 and 50 against one
        /// credit of 150 pass, while a credit of 140 fails.
        /// </summary>
        private bool CheckBalance()
        {
            decimal dSum = 0;
            decimal cSum = 0;
            for (int i = 1; i <= itemList.Count; i++)
            {
                TrunVouItemPanel item = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + i.ToString());

                dSum += Convert.ToDecimal(item.DAmountTextBox.Text.Trim());
                cSum += Convert.ToDecimal(item.CAmountTextBox.Text.Trim());
            }
            return (dSum == cSum);
        }

        /// <summary>
        /// Returns the new voucher number, or an empty string if any step fails. Errors are shown
        /// to the user here and are not passed on to the caller. The DataSet holds three tables:
        /// AccVoucher for the header, TrunVou for the links back to the source documents, and the
        /// caller's detail table.
        /// </summary>
        private string CreateVouData(DataTable dtAddVoucherDetail)
        {
            string strVoucherID = "";
            try
            {
                DataSet dsAddVoucher = new DataSet();

                DataTable dtAccVoucher = new DataTable();
                dtAccVoucher.TableName = "AccVoucher";

                foreach (DataColumn dc in dsVOUTemplate.Tables["AccVoucher"].Columns)
                {
                    // The column names are copied from the template, but every column is created
                    // as a string. The dates and decimals assigned below are therefore stored as
                    // text.
                    DataColumn column = new DataColumn(dc.ColumnName, typeof(System.String));
                    dtAccVoucher.Columns.Add(column);
                }

                dsAddVoucher.Tables.Add(dtAccVoucher);

                DataTable dtTrunVou = new DataTable();
                dtTrunVou.TableName = "TrunVou";

                foreach (DataColumn dc in dsVOUTemplate.Tables["TrunVou"].Columns)
                {
                    DataColumn column = new DataColumn(dc.ColumnName, typeof(System.String));
                    dtTrunVou.Columns.Add(column);
                }

                dsAddVoucher.Tables.Add(dtTrunVou);

                // The caller's table is added as it is, without a copy. ADO.NET lets a table
                // belong to only one DataSet, so each call needs a newly built detail table, such
                // as the clone that bnYes0_Click makes.
                dsAddVoucher.Tables.Add(dtAddVoucherDetail);

                //取得傳票號碼
                string argDate = "";
                // The number is requested using the voucher date as a string. The inner catch
                // wraps any failure, including an empty number, in a new exception with a prefixed
                // message, and the outer catch shows that message.
                argDate = TwVoucherDate0.Value.ToString();
                try
                {
                    strVoucherID = ACCPub.VOU.VOU100.GetProfile().AddID(argDate);
                    if (string.IsNullOrEmpty(strVoucherID))
                    {
                        throw new System.ArgumentNullException("取得傳票號碼發生錯誤");
                    }
                }
                catch (Exception ex)
                {
                    throw new System.Exception("傳票編號發生錯誤" + ex.Message);
                }

                //依傳票疏號產生傳票資料
                DataRow drAccVoucher = dtAccVoucher.NewRow();
                drAccVoucher["VoucherID"] = strVoucherID;
                drAccVoucher["VoucherType"] = "3";
                drAccVoucher["SysUser"] = WinAppHelper.GetCurrentUserNo;
                drAccVoucher["SysDate"] = System.DateTime.Now;
                drAccVoucher["Status"] = "1";
                drAccVoucher["VoucherDate"] = Convert.ToDateTime(TwVoucherDate0.Value);
                drAccVoucher["Notes"] = txNotes0.Text.Trim();
                // The header amount is the total of the debit column. Credit rows hold 0 in that
                // column, so debit rows of 100 and 50 give 150, which is also the credit total
                // once CheckBalance has passed.
                drAccVoucher["Amount"] = dtAddVoucherDetail.AsEnumerable().Sum(row => Convert.ToDecimal(row["CurrDAmount"]));
                drAccVoucher["CurrName"] = objUtility.GetParValue("accCur");
                drAccVoucher["ExcRate"] = "1";
                // The source text joins a label for the document kind with the name shown in
                // lbID0. A CurrType that matches none of the cases leaves Source unset.
                switch (objTrunVou.CurrType)
                {
                    case TrunVouFromSBPR4.iType.Purchase:
                        drAccVoucher["Source"] = "轉自進貨單-" + lbID0.Text.Trim();
                        break;
                    case TrunVouFromSBPR4.iType.PurchaseReturn:
                        drAccVoucher["Source"] = "轉自進貨退出單-" + lbID0.Text.Trim();
                        break;
                    case TrunVouFromSBPR4.iType.Delivery:
                        drAccVoucher["Source"] = "轉自銷貨單-" + lbID0.Text.Trim();
                        break;
                    case TrunVouFromSBPR4.iType.DeliveryReturn:
                        drAccVoucher["Source"] = "轉自銷貨退回單-" + lbID0.Text.Trim();
                        break;
                    case TrunVouFromSBPR4.iType.AccountPayable:
                        drAccVoucher["Source"] = "轉自應付沖帳單-" + lbID0.Text.Trim();
                        break;
                    case TrunVouFromSBPR4.iType.AccountReceivable:
                        drAccVoucher["Source"] = "轉自應收沖帳單-" + lbID0.Text.Trim();
                        break;
                }

                dtAccVoucher.Rows.Add(drAccVoucher);

                // Writes one link row for each ticked grid row, and each carries the new voucher
                // number. TrunType is the combo index plus one, so the first entry is stored as 1.
                // TrunDate is today's date, not the voucher date.
                foreach (DataGridViewRow dr in dgvSource.Rows)
                {
                    if (Convert.ToBoolean(dr.Cells["dChk"].Value))
                    {
                        DataRow dtrow = dtTrunVou.NewRow();
                        dtrow["TrunType"] = cboType0.SelectedIndex + 1;
                        dtrow["TrunNo"] = dr.Cells["dID"].Value;
                        dtrow["TrunDate"] = DateTime.Today;
                        dtrow["TrunID"] = txID0.Text.Trim();
                        dtrow["TrunName"] = lbID0.Text.Trim();
                        dtrow["VoucherID"] = strVoucherID;
                        dtrow["Amount"] = dr.Cells["dAmount"].Value;

                        dtTrunVou.Rows.Add(dtrow);
                    }
                }

                // If saving fails, the user is told and the empty return value tells bnYes0_Click
                // to skip its success steps.
                if (!objTrunVou.RunAddData(dsAddVoucher))
                {
                    IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                    strVoucherID = "";
                }
            }
            catch (Exception xp)
            {
                strVoucherID = "";
                IFMessage.Show("CreateVouDataError:" + xp.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            return strVoucherID;
        }

        private void bnYes0_Click(object sender, EventArgs e)
        {
            // Moving focus to the label makes the box being edited fire its Leave handler, for
            // example the txNote1 placeholder logic, before the checks read the form.
            lbID0.Select();
			
			//檢查Textbox是否有被強制輸入
			if(chktextbox!=true){
              return;
			}
			
            if (!CheckVouData())
            {
                return;
            }
            // When countChk reaches 20 or more, the user must tick the custom summary box, because
            // the message says the combined summary would exceed the length that can be shown.
            if(countChk>=20&&checkNoteBox.Checked==false)
            {
                IFMessage.Show("所切轉的銷貨單據已超出摘要可顯示的字數限制，請勾選自訂摘要!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Question);
                return;
            }

            // Clone copies only the template's columns, not its rows, so the detail table starts
            // empty.
            DataTable dtAddVoucherDetail = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
            int iSEQ = 1;
            string strDNotes = "";
            // Each debit amount and each credit amount becomes its own detail row, numbered in
            // turn by iSEQ. A panel with a debit of 100 and a credit of 30 produces two rows, SEQ
            // n and n+1. Amounts of zero or less produce no row.
            for (int i = 1; i <= itemList.Count; i++)
            {
                TrunVouItemPanel item = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + i.ToString());
                if (item.Visible)//TrunVouItemPanel原本預設都視為可見，故須新增判斷依傳票總分錄數量做資料表設定，否則會自行依傳票默認的6筆做資料塞入
                {
                    if(!string.IsNullOrEmpty(item.DNotes)||!string.IsNullOrEmpty(item.CNotes))//依據規格書修正，判斷借貸摘要滙入傳票明細的條件應為兩者其中一項有值，否則不滙入；而原本的寫法會因為摘要其中一欄無值導致不會匯入傳票明細
                    {
                        decimal dAmount = Convert.ToDecimal(item.DAmountTextBox.Text.Trim());
                        decimal cAmount = Convert.ToDecimal(item.CAmountTextBox.Text.Trim());

                        if (dAmount > 0)
                        {
                            // When the custom summary box is ticked, its text replaces the line's
                            // own summary on every detail row.
                            strDNotes = checkNoteBox.Checked ? txNote1.Text.Trim() : item.DNotes;
                            DataRow row = dtAddVoucherDetail.NewRow();
                            row["SEQ"] = iSEQ;
                            row["ItemID"] = item.ItemIDTextBox.Text.Trim();
                            row["DepNo"] = item.DepIDTextBox.Text.Trim();
                            row["DepName"] = item.DepNameLabel.Text.Trim();
                            row["CurrDAmount"] = dAmount;
                            row["CurrCAmount"] = 0;
                            row["Notes"] = strDNotes;//摘要改為可自訂字串
                            dtAddVoucherDetail.Rows.Add(row);
                            iSEQ++;
                        }
                        if (cAmount > 0)
                        {
                            strDNotes = checkNoteBox.Checked ? txNote1.Text.Trim() : item.CNotes;
                            DataRow row = dtAddVoucherDetail.NewRow();
                            row["SEQ"] = iSEQ;
                            row["ItemID"] = item.ItemIDTextBox.Text.Trim();
                            row["DepNo"] = item.DepIDTextBox.Text.Trim();
                            row["DepName"] = item.DepNameLabel.Text.Trim();
                            row["CurrDAmount"] = 0;
                            row["CurrCAmount"] = cAmount;
                            row["Notes"] = strDNotes;//摘要改為可自訂字串
                            dtAddVoucherDetail.Rows.Add(row);
                            iSEQ++;
                        }
                    }
                }

            }

            // Only an OK result from the preview saves the voucher. Cancelling leaves the grid and
            // the input fields unchanged so the user can edit and try again.
            frmVoucherView frmVouView = new frmVoucherView(dtAddVoucherDetail);
            if (frmVouView.ShowDialog() == DialogResult.OK)
            {
                string rtnVoucherID = CreateVouData(dtAddVoucherDetail);
                if(!string.IsNullOrEmpty(rtnVoucherID))
                {
                    IFMessage.Show("傳票資料產生完成!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    // After a save, the grid and its header tick box are cleared and the date and
                    // notes are locked. The print button is enabled because it reads the number
                    // from txVoucherID0.
                    txVoucherID0.Text = rtnVoucherID;
                    ClearDGVEvent();//清除dgv裡的計算欄位
                    dgvSource.DataSource = null;
                    cbHeader.ChangeCheckBoxWithoutFireEvent(false);
                    TwVoucherDate0.Enabled = false;
                    txNotes0.ReadOnly = true;
                    bnVou0.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Sets the grid and date picker display formats and reads the number of decimal places
        /// into strDecime. A value of 2 builds the format "##,##0.00" for every amount column
        /// listed below.
        /// </summary>
        private void frmFromSBPR4_Load(object sender, EventArgs e)
        {
            SetGridUIFormat(dgvSource);
            SetTWDateTimePickerShowMode(TwBegDate0);
            SetTWDateTimePickerShowMode(TwEndDate0);
            SetTWDateTimePickerShowMode(TwVoucherDate0);

            // Selecting the first entry ensures the combo always has a valid index, which
            // CreateVouData uses to compute TrunType.
            cboType0.SelectedIndex = 0;

            strDecime = Convert.ToInt32(objUtility.GetParValue("SysDecime"));
            dgvSource.Columns["dTotal"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            dgvSource.Columns["dTax"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            dgvSource.Columns["dCash"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            dgvSource.Columns["daCheck"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            dgvSource.Columns["dDiscount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            dgvSource.Columns["dRemittance"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            dgvSource.Columns["dElse"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            dgvSource.Columns["dPrepA"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            dgvSource.Columns["dPrepB"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            dgvSource.Columns["dAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            dgvSource.Columns["dSBPAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            dgvSource.Columns["dReturns"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            dgvSource.Columns["dOverflowRevenue"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            frmVOU130Dlg Dlg = new frmVOU130Dlg(4);
            Dlg.ShowDialog();
        }

        /// <summary>
        /// Prints only the voucher just created: the start and end numbers and dates are the same
        /// value. Type "3" matches the VoucherType written by CreateVouData. An empty
        /// "comPrintType" parameter is treated as "0", which selects the first print format.
        /// </summary>
        private void bnVou0_Click(object sender, EventArgs e)
        {
            if (txVoucherID0.Text.Trim() == "") return;
            frmVOU100Dlg Dlg = new frmVOU100Dlg();
            Dlg.BegID = txVoucherID0.Text.Trim();
            Dlg.EndID = txVoucherID0.Text.Trim();
            Dlg.BegDate = TwVoucherDate0.Value.ToString();
            Dlg.EndDate = TwVoucherDate0.Value.ToString();
            Dlg.Type = "3";
            string strType = objUtility.GetParValue("comPrintType");
            strType = strType == "" ? "0" : strType;
            Dlg.cboPrintType.SelectedIndex = Convert.ToInt32(strType); //列印格式
            ReportForm frmRpt = new ReportForm(Dlg);
            frmRpt.ShowDialog(Dlg);
        }

        /// <summary>
        /// Applies the decimal places in strDecime to the eight credit boxes and the eight debit
        /// boxes, A through H. It relies on strDecime having already been read in
        /// frmFromSBPR4_Load.
        /// </summary>
        private void AdjustDecimalFormat()
        {
            txCAmountA.SetDisplayText(strDecime);
            txCAmountB.SetDisplayText(strDecime);
            txCAmountC.SetDisplayText(strDecime);
            txCAmountD.SetDisplayText(strDecime);
            txCAmountE.SetDisplayText(strDecime);
            txCAmountF.SetDisplayText(strDecime);
            txCAmountG.SetDisplayText(strDecime);
            txCAmountH.SetDisplayText(strDecime);

            txDAmountA.SetDisplayText(strDecime);
            txDAmountB.SetDisplayText(strDecime);
            txDAmountC.SetDisplayText(strDecime);
            txDAmountD.SetDisplayText(strDecime);
            txDAmountE.SetDisplayText(strDecime);
            txDAmountF.SetDisplayText(strDecime);
            txDAmountG.SetDisplayText(strDecime);
            txDAmountH.SetDisplayText(strDecime);
        }

        /// <summary>
        /// Together with txNote1_Leave, this shows the placeholder text in a dim color while the
        /// box is empty. CheckVouData compares against the same literal, so all three places must
        /// change together.
        /// </summary>
        private void txNote1_Enter(object sender, EventArgs e)
        {
            if (txNote1.Text == "此內容將顯示於傳票明細摘要欄位")
            {
                txNote1.Text = "";
                txNote1.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Whitespace alone counts as blank, so the placeholder comes back and CheckVouData will
        /// still ask for a summary.
        /// </summary>
        private void txNote1_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txNote1.Text.Trim()))
            {
                txNote1.Text = "此內容將顯示於傳票明細摘要欄位";
                txNote1.ForeColor = SystemColors.ControlDark;
            }
        }

        /// <summary>
        /// Releases the designer components before the base form disposes itself. On the finalizer
        /// path, with disposing false, only the base class is called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
