/*
 * Turns the checked source documents and the debit and credit amounts on the item panels into one
 * accounting voucher. The confirm button first runs the checks in CheckVouData, then builds detail
 * rows from the visible panels and shows them in a preview dialog. Only after OK does
 * CreateVouData assemble header rows, link rows and the detail table into a DataSet and pass it to
 * objTrunVou.RunAddData. The checks and the detail build both find panels by the name
 * "trunVouItemPanel" plus an index from 1 to itemList.Count. After a successful save the voucher
 * ID goes into txVoucherID0, which the voucher print button reads.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ACCDAL.ProcessDAL;
using ACCPub.VOU;
using ACCVOU.PrintForm;
using com.jalroNex.IFComponents.IFMessageBox;
using iFreelancerWinTools;
using ACCDAL.VOU;
using ACCDAL;
using System.Globalization;

namespace ACCVOU.TrunVouSourceForm
{
    public partial class frmFromRSBPR2 : frmTrunVouSourceBaseForm
    {
        #region --Mehtods--

        /// <summary>
        /// 檢查明細欄位不可為空
        /// </summary>
        /// <returns></returns>
        private bool CheckVOUDetail()
        {
            // Panels are looked up by name suffix 1..itemList.Count, so the panel names and the
            // itemList count must stay in step. Hidden panels are checked here too.
            for (int i = 1; i <= itemList.Count; i++)
            {
                TrunVouItemPanel thetrunVouItemPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + i);
                // Only a panel with a nonzero debit or credit must carry an account and
                // department; a panel with both amounts zero passes unchecked.
                if (Convert.ToDecimal(thetrunVouItemPanel.DAmountTextBox.Text.Trim()) != 0 || Convert.ToDecimal(thetrunVouItemPanel.CAmountTextBox.Text.Trim()) != 0)
                {
                    // The account is checked before the department, and the first failing panel
                    // gets focus and ends the check, so the user sees one message at a time.
                    if (string.IsNullOrEmpty(thetrunVouItemPanel.ItemIDTextBox.Text.Trim()))
                    {
                        IFMessage.Show("此會計科目不可空白!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                        thetrunVouItemPanel.ItemIDTextBox.Focus();
                        return false;
                    }
                    else if (string.IsNullOrEmpty(thetrunVouItemPanel.DepIDTextBox.Text.Trim()))
                    {
                        IFMessage.Show("此部門不可空白!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                        thetrunVouItemPanel.DepIDTextBox.Focus();
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 確認結算借貸平衡
        /// </summary>
        /// <returns></returns>
        private bool CheckBalance()
        {
            // Totals every panel, visible or not. Example: debit 100 on panel 1 and credits 60 and
            // 40 on panels 2 and 3 give 100 == 100, so the voucher is balanced.
            decimal dAmount = 0, cAmount = 0;
            for (int i = 1; i <= itemList.Count; i++)
            {
                TrunVouItemPanel thetrunVouItemPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + i);
                dAmount += Convert.ToDecimal(thetrunVouItemPanel.DAmountTextBox.Text.Trim());
                cAmount += Convert.ToDecimal(thetrunVouItemPanel.CAmountTextBox.Text.Trim());
            }
            // Exact decimal comparison with no tolerance, so a difference of 0.01 fails.
            return dAmount == cAmount;
        }

        /// <summary>
        /// 檢查日期
        /// </summary>
        /// <returns></returns>
        private bool CheckVouData()
        {
            // The parameter key is "accCloseDate" joined to AccStandard, so each accounting
            // standard has its own close date. The value is parsed with en-US rules whatever the
            // machine culture is.
            DateTime dtCloseDate = DateTime.Parse(objUtility.GetParValue("accCloseDate" + objUtility.AccStandard), new CultureInfo("en-US"));
            // A voucher date equal to the close date is rejected as well, not only earlier dates.
            if (TwVoucherDate0.Value <= dtCloseDate)
            {
                IFMessage.Show("日期小於最後結轉日，不可切轉傳票", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return false;
            }
            // Checks run in a fixed order (date, selection, custom note, balance, panel fields)
            // and stop at the first failure.
            if (!CheckSelectBill())
            {
                IFMessage.Show("請選擇資料明細，否則無法產生傳票！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return false;
            }
            if (checkNoteBox.Checked) //有勾選自訂摘要
            {
                // The placeholder that txNote1_Leave puts back counts as empty, so a custom note
                // is required only when real text is missing.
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
        /// 新增傳票資料
        /// </summary>
        /// <returns></returns>
        private string CreateVouData(DataTable dtAddVoucherDetail)
        {
            // An empty return value is how the caller learns the save failed; both failure paths
            // below reset it to "".
            string strVoucherID = "";
            try
            {
                DataSet dsVouData = new DataSet();

                #region 廠外單Table-AccVoucher處理

                DataTable dtAccVoucher = new DataTable();
                dtAccVoucher.TableName = "AccVoucher";

                // Only the template's column names are copied, each typed as string. Dates and
                // decimals assigned later are stored as text in these tables.
                foreach (DataColumn theVouDetail in dsVOUTemplate.Tables["AccVoucher"].Columns)
                {
                    DataColumn dc = new DataColumn(theVouDetail.ColumnName, System.Type.GetType("System.String"));
                    dtAccVoucher.Columns.Add(dc);
                }

                dsVouData.Tables.Add(dtAccVoucher);

                #endregion

                #region 廠外單Table-TrunVou處理

                DataTable dtTrunVou = new DataTable();
                dtTrunVou.TableName = "TrunVou";

                foreach (DataColumn theVouDetail in dsVOUTemplate.Tables["TrunVou"].Columns)
                {
                    DataColumn dc = new DataColumn(theVouDetail.ColumnName, System.Type.GetType("System.String"));
                    dtTrunVou.Columns.Add(dc);
                }

                dsVouData.Tables.Add(dtTrunVou);

                #endregion

                #region 傳票明細Table處理

                // The caller's table is added as is, not copied; this works because it comes from
                // Clone() and so belongs to no DataSet yet.
                dsVouData.Tables.Add(dtAddVoucherDetail);

                #endregion

                #region AccVoucher欄位賦值

                #region --取得與確認傳票號碼--

                string strDate = "";
                strDate = TwVoucherDate0.Value.ToString();
                try
                {
                    // The number is taken from the voucher date before anything is saved. An empty
                    // result is turned into an exception, rewrapped here, and shown by the outer
                    // catch, which then returns "".
                    strVoucherID = ACCPub.VOU.VOU100.GetProfile().AddID(strDate);
                    if (string.IsNullOrEmpty(strVoucherID))
                    {
                        throw new ArgumentNullException("取得傳票號碼發生錯誤");
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("傳票編號發生錯誤" + ex.Message);
                }

                #endregion

                #region --單頭欄位

                DataRow drtAV0 = dtAccVoucher.NewRow();
                drtAV0["VoucherID"] = strVoucherID;
                drtAV0["VoucherType"] = "3";     //一般傳票
                drtAV0["SysUser"] = WinAppHelper.GetCurrentUserNo;
                drtAV0["SysDate"] = DateTime.Now;
                drtAV0["Status"] = "1";
                drtAV0["VoucherDate"] = Convert.ToDateTime(TwVoucherDate0.Value);
                drtAV0["Notes"] = txNotes0.Text.Trim();

                // The header amount is the total of the debit column. CheckBalance has already
                // made debits equal credits, so this also equals the credit total. Example: debit
                // rows of 100 and 50 give 150.
                drtAV0["Amount"] = dtAddVoucherDetail.AsEnumerable().Sum(row => Convert.ToDecimal(row["CurrDAmount"]));
                drtAV0["CurrName"] = objUtility.GetParValue("accCur");
                drtAV0["ExcRate"] = "1";

                // The source text is the document kind for CurrType followed by the lbID0 text. A
                // type not listed here leaves Source unset.
                switch (objTrunVou.CurrType)
                {
                    case TrunVouFromRSBPR2.iType.ExRepair:
                        drtAV0["Source"] = "轉自廠外維修單-" + lbID0.Text.Trim();
                        break;
                    case TrunVouFromRSBPR2.iType.Repair:
                        drtAV0["Source"] = "轉自報修單-" + lbID0.Text.Trim();
                        break;
                    case TrunVouFromRSBPR2.iType.Purchase:
                        drtAV0["Source"] = "轉自進貨單-" + lbID0.Text.Trim();
                        break;
                    case TrunVouFromRSBPR2.iType.PurchaseReturn:
                        drtAV0["Source"] = "轉自進貨退出單-" + lbID0.Text.Trim();
                        break;
                    case TrunVouFromRSBPR2.iType.Delivery:
                        drtAV0["Source"] = "轉自銷貨單-" + lbID0.Text.Trim();
                        break;
                    case TrunVouFromRSBPR2.iType.DeliveryReturn:
                        drtAV0["Source"] = "轉自銷貨退回單-" + lbID0.Text.Trim();
                        break;
                    case TrunVouFromRSBPR2.iType.AccountPayable:
                        drtAV0["Source"] = "轉自應付沖帳單-" + lbID0.Text.Trim();
                        break;
                    case TrunVouFromRSBPR2.iType.AccountReceivable:
                        drtAV0["Source"] = "轉自應收沖帳單-" + lbID0.Text.Trim();
                        break;
                }

                dtAccVoucher.Rows.Add(drtAV0);
                #endregion

                #endregion

                #region TrunVou欄位賦值
                // One TrunVou row is added for each checked grid row, tying that source document
                // (dID) and its amount to the new voucher ID.
                foreach (DataGridViewRow dr in dgvSource.Rows)
                {
                    if (Convert.ToBoolean(dr.Cells["dChk"].Value))
                    {
                        DataRow drtAV2 = dtTrunVou.NewRow();
                        // The combo index is zero-based, so the first entry is stored as type 1.
                        drtAV2["TrunType"] = cboType0.SelectedIndex + 1;
                        drtAV2["TrunNo"] = dr.Cells["dID"].Value;
                        // TrunDate is the day of posting, while the header keeps the voucher date
                        // picked on the form.
                        drtAV2["TrunDate"] = DateTime.Today;
                        drtAV2["TrunID"] = txID0.Text.Trim();
                        drtAV2["TrunName"] = lbID0.Text.Trim();
                        drtAV2["VoucherID"] = strVoucherID;
                        drtAV2["Amount"] = dr.Cells["dAmount"].Value;
                        dtTrunVou.Rows.Add(drtAV2);
                    }
                }
                #endregion

                // RunAddData receives three tables: AccVoucher, TrunVou and the detail table under
                // its template name. If it returns false, the message is shown here and the outer
                // catch is not used.
                if (!objTrunVou.RunAddData(dsVouData))
                {
                    IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                    strVoucherID = "";
                }
            }
            catch (Exception ex)
            {
                strVoucherID = "";
                IFMessage.Show("CreateVouDataError:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            return strVoucherID;
        }

        private void bnYes0_Click(object sender, EventArgs e)
        {
            // Moving focus to lbID0 ends editing in the current control, so its Leave handling
            // runs before the checks read the text boxes.
            lbID0.Select();

            string Notes = "";
            // A false chktextbox flag ends the click with no message.
            if (!chktextbox)
            {
                return;
            }

            //檢查日期
            if (!CheckVouData())
            {
                return;
            }

            // With 20 or more checked documents the form demands a custom note; the message says
            // the generated summaries would be too long to show.
            if (countChk >= 20 && !checkNoteBox.Checked)
            {
                IFMessage.Show("所切轉的銷貨單據已超出摘要可顯示的字數限制，請勾選自訂摘要!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                return;
            }
            #region 科目欄位內容變動同時更改摘要內容

            // Clone copies only the template schema; rows are added below.
            DataTable dtAddVoucherDetail = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
            int i = 1;
            // n walks the panels and i numbers the detail rows. Example: panel 1 with debit 100
            // and panel 2 with credit 100 give SEQ 1 (debit) and SEQ 2 (credit). A panel with both
            // amounts above zero yields two rows with consecutive SEQ values.
            for (int n = 1; n <= itemList.Count; n++)
            {
                TrunVouItemPanel thetrunVouItemPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + n);
                if (thetrunVouItemPanel.Visible)
                {
                    // Only a visible panel with at least one note yields rows. A panel without
                    // notes is left out even if it has amounts, although CheckBalance still
                    // counted it.
                    if (!string.IsNullOrEmpty(thetrunVouItemPanel.DNotes) || !string.IsNullOrEmpty(thetrunVouItemPanel.CNotes))
                    {
                        decimal decDAmount = Convert.ToDecimal(thetrunVouItemPanel.DAmountTextBox.Text.Trim());
                        decimal decCAmount = Convert.ToDecimal(thetrunVouItemPanel.CAmountTextBox.Text.Trim());
                        if (decDAmount > 0)
                        {
                            // A checked custom note replaces the panel's own debit or credit note
                            // on every row.
                            Notes = checkNoteBox.Checked ? txNote1.Text.Trim() : thetrunVouItemPanel.DNotes;
                            DataRow dr = dtAddVoucherDetail.NewRow();
                            dr["SEQ"] = i;
                            dr["ItemID"] = thetrunVouItemPanel.ItemIDTextBox.Text.Trim();
                            dr["DepNo"] = thetrunVouItemPanel.DepIDTextBox.Text.Trim();
                            dr["DepName"] = thetrunVouItemPanel.DepNameLabel.Text.Trim();
                            dr["CurrDAmount"] = decDAmount;
                            dr["CurrCAmount"] = 0;
                            dr["Notes"] = Notes;
                            dtAddVoucherDetail.Rows.Add(dr);
                            i++;
                        }

                        if (decCAmount > 0)
                        {
                            Notes = checkNoteBox.Checked ? txNote1.Text.Trim() : thetrunVouItemPanel.CNotes;
                            DataRow dr = dtAddVoucherDetail.NewRow();
                            dr["SEQ"] = i;
                            dr["ItemID"] = thetrunVouItemPanel.ItemIDTextBox.Text.Trim();
                            dr["DepNo"] = thetrunVouItemPanel.DepIDTextBox.Text.Trim();
                            dr["DepName"] = thetrunVouItemPanel.DepNameLabel.Text.Trim();
                            dr["CurrDAmount"] = 0;
                            dr["CurrCAmount"] = decCAmount;
                            dr["Notes"] = Notes;
                            dtAddVoucherDetail.Rows.Add(dr);
                            i++;
                        }
                    }
                }
            }

            #endregion

            // The preview dialog gets the finished detail table; any result other than OK drops
            // the rows and saves nothing.
            frmVoucherView frmVouV = new frmVoucherView(dtAddVoucherDetail);
            if (frmVouV.ShowDialog() == DialogResult.OK)
            {
                string strVouID = CreateVouData(dtAddVoucherDetail);
                // After success the grid is emptied and the date, notes and panels are locked,
                // leaving the voucher ID and the print actions.
                if (!string.IsNullOrEmpty(strVouID))
                {
                    IFMessage.Show("傳票資料產生完成!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.None);
                    txVoucherID0.Text = strVouID;
                    //清空來源單據明細資訊
                    ClearDGVEvent();
                    dgvSource.DataSource = null;
                    cbHeader.ChangeCheckBoxWithoutFireEvent(false);
                    TwVoucherDate0.Enabled = false;
                    txNotes0.ReadOnly = true;
                    plTrunItem.Enabled = false;
                }
            }
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            int intPrintType = 0;
            // The print type passed to the dialog depends only on whether dbname contains this
            // text: 2 if it does, 5 if not.
            if (dbname.Contains("i-FreelancerRSBPR2"))
            {
                intPrintType = 2;
            }
            else
            {
                intPrintType = 5;
            }
            frmVOU130Dlg dig = new frmVOU130Dlg(intPrintType);
            dig.ShowDialog();
        }

        private void bnVou0_Click(object sender, EventArgs e)
        {
            // Nothing happens until a voucher has been created and its ID written to txVoucherID0.
            if (txVoucherID0.Text.Trim() == "")
            {
                return;
            }

            frmVOU100Dlg frm = new frmVOU100Dlg();
            // The begin and end ID and the begin and end date are set to the same values, so the
            // report covers just the new voucher on its voucher date.
            frm.BegID = txVoucherID0.Text.Trim();
            frm.EndID = txVoucherID0.Text.Trim();
            frm.BegDate = TwVoucherDate0.Value.ToString();
            frm.EndDate = TwVoucherDate0.Value.ToString();
            frm.Type = "3";   //一般傳票
            string iPrintType = objUtility.GetParValue("comPrintType");
            // An empty comPrintType parameter falls back to index 0. Any other value must parse as
            // an integer that is a valid index in cboPrintType.
            iPrintType = iPrintType == "" ? "0" : iPrintType;
            frm.cboPrintType.SelectedIndex = Convert.ToInt32(iPrintType);

            ReportForm rpt = new ReportForm(frm);
            rpt.ShowDialog(frm);
        }

        #endregion

        /// <summary>
        /// adjust form of decimal number 
        /// </summary>
        private void AdjustDecimalFormat()
        {
            #region 金額格式
            // Applies the strDecime display format to the eight credit boxes A–H and then to the
            // eight debit boxes.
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
            #endregion
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Enter runs a query only when no grid row is checked. The key is always passed on to
            // base processing as well.
            if (keyData == Keys.Enter)
            {
                bool pos = false;
                foreach (DataGridViewRow dgvItem in dgvSource.Rows)
                {
                    if (Convert.ToBoolean(dgvItem.Cells["dChk"].Value))
                    {
                        pos = true; break;
                    }
                }
                if (!pos)
                {
                    this.butQuery_Click(null, null);
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void txNote1_Enter(object sender, EventArgs e)
        {
            // The placeholder is cleared on entry and put back in gray on leave when the box is
            // blank. Both handlers and CheckVouData compare against this same literal, so any
            // change to it must be made in all three places.
            if (txNote1.Text == "此內容將顯示於傳票明細摘要欄位")
            {
                txNote1.Text = "";
                txNote1.ForeColor = System.Drawing.SystemColors.ControlText;
            }
        }
        private void txNote1_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txNote1.Text))
            {
                txNote1.Text = "此內容將顯示於傳票明細摘要欄位";
                txNote1.ForeColor = System.Drawing.SystemColors.ControlDark;
            }
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
