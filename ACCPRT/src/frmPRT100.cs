/*
 * Lets the user filter journal entries and view them in a grid, preview a printed journal, or open
 * the voucher behind a grid row. The query and preview handlers each first ask the base form which
 * accounting standard covers the chosen date range, and stop if the range spans more than one
 * standard. A query copies the filters into the PRT100 object, binds the returned DataSet table
 * "ACCJournalPrint" to the grid, and records which standard the grid data uses. Opening a voucher
 * reads that recorded standard and the current row, then passes a one-voucher filter to the shared
 * VOU100 profile before opening that form.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ACCBase;
using ACCBase.popupForm;
using ACCPub.VOU;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCDAL;//舊準則檢視傳票(連DB)
using ACCDAL.PRT;

namespace ACCPRT
{
    public partial class frmPRT100 : PanelFormBase
    {
        /// <summary>
        /// Result of the last successful query; the grid binds to it.
        /// </summary>
        DataSet dsPRT100;
        /// <summary>
        /// Voucher type filter, kept in step with cboVoucherType; empty means all types.
        /// </summary>
        string VouType = "";
        /// <summary>
        /// Shared VOU100 profile; its filters are filled in just before the VOU100 form is opened.
        /// </summary>
        private VOU100 objVOU100 = VOU100.GetProfile();//舊準則檢視傳票
        private PRT100 objPrint = new PRT100();
        /// <summary>
        /// Decimal places used to format the debit and credit columns; set on each query.
        /// </summary>
        int strDecime;//小數點位數
        private Utility objUti = new Utility();//舊準則檢視傳票
        /// <summary>
        /// Overwritten by both the query and the preview handlers, so it reflects the most recent
        /// of the two.
        /// </summary>
        String accstandardforreport = "";//要印出的資料為何種會計準則
        /// <summary>
        /// Set only after a query has loaded data, so a preview for another range does not change
        /// what the voucher viewer checks.
        /// </summary>
        String gridAccStandard = "";//表格內資料的會計準則

        public frmPRT100()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Internal read-only view of the voucher type filter, for other code in this assembly.
        /// </summary>
        internal string Type
        {
            get { return this.VouType; }
        }

        /// <summary>
        /// Internal read-only view of the standard found by the latest query or preview check.
        /// </summary>
        internal string Accstandardforreport
        {
            get
            {
                return this.accstandardforreport;
            }
        }
        #region Form事件 ==========================================

        private void frmPRT100_Load(object sender, System.EventArgs e)
        {
            try
            {
                base.SetGridUIFormat(DataGrid1);

                base.SetTWDateTimePickerShowMode(TwBegDate);
                base.SetTWDateTimePickerShowMode(TwEndDate);
                // Index 0 takes the default branch of cboVoucherType_SelectedIndexChanged, so
                // VouType starts as "" (all types).
                cboVoucherType.SelectedIndex = 0;
                base.PrintCancel_Click += new System.EventHandler(this.frmPRT100_PrintCancel_Click);
                base.PrintOK_Click += new System.EventHandler(this.frmPRT100_PrintOK_Click);
                // Without this the grid would add a column for every DataSet field; only the
                // designer columns, matched by DataPropertyName, are shown.
                DataGrid1.AutoGenerateColumns = false;
                // The grid is empty at load, so this disables the view-voucher button.
                OpenVoucontrol();
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        //選取部門代碼
        private void cboBegDepNo_MouseDown(object sender, MouseEventArgs e)
        {
            ShowSelectForm(sender);
        }

        private void ShowSelectForm(object sender)
        {
            // Both department combos share this handler; Substring(3) drops the "cbo" prefix, so
            // "cboBegDepNo" becomes "BegDepNo" for the picker.
            frmSelectData frmSelect = new frmSelectData(((ComboBox)sender).Name.Substring(3), false);
            frmSelect.SetParentForm = this;
            try
            {
                switch (((ComboBox)sender).Name)
                {
                    case "cboBegDepNo":
                        frmSelect.OriDataID = txBegDepNo.Text.Trim();
                        // The text box changes only on OK with a non-empty pick; a cancel or blank
                        // pick keeps the old code.
                        if (DialogResult.OK == frmSelect.ShowDialog() && frmSelect.DataID != "")
                        {
                            txBegDepNo.Text = frmSelect.DataID;
                            this.txBegDepNo.Focus();
                        }
                        break;
                    case "cboEndDepNo":
                        frmSelect.OriDataID = txEndDepNo.Text.Trim();
                        if (DialogResult.OK == frmSelect.ShowDialog() && frmSelect.DataID != "")
                        {
                            txEndDepNo.Text = frmSelect.DataID;
                            this.txEndDepNo.Focus();
                        }
                        break;
                }
            }
            catch (InvalidOperationException)
            {
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);

            }
            catch (System.Exception ex)
            {
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        #endregion
        #region Button 區域 屬性等 ================================
        /// <summary>
        /// 查詢
        /// </summary>
        private void frmPRT100_PrintOK_Click(object sender, EventArgs e)
        {
            try
            {
                //判斷查詢區間是否在同一個會計準則內
                StatusBarPanel1.Visible = false;//狀態列內的年度與會計準則
                StatusBarPanelAccStandardRow.Visible = false;

                // An empty result means the date range spans more than one standard, as the
                // warning below states.
                accstandardforreport = base.CheckStandardPeriod(TwBegDate.Value, TwEndDate.Value);
                if (String.IsNullOrEmpty(accstandardforreport) == false)
                {
                    if (accstandardforreport != AccStandard)
                    {
                        // Data under another standard uses that standard's decimal places instead
                        // of the "SysDecime" parameter.
                        strDecime = Convert.ToInt32(objUti.GetOldDecime(accstandardforreport));

                        //舊準則的資料先跳出訊息，請使用者確認
                        IFMessageBoxDialogResult res = IFMessage.Show("請注意您目前查詢資料為會計準則「" + accstandardforreport + "」，請確認是否查詢?",
                                        "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question);
                        // Declining hides the status-bar standard display and leaves the grid as
                        // it was.
                        if (res != IFMessageBoxDialogResult.Yes)
                        {
                            this.StatusBarPanel1.Visible = false;//狀態列內的年度與會計準則
                            this.StatusBarPanelAccStandardRow.Visible = false;
                            return;
                        }
                        StatusBarPanel1.Visible = true;
                        StatusBarPanelAccStandardRow.Visible = true;
                        StatusBarPanelAccStandardRow.Text = accstandardforreport;
                    }
                    else
                    {
                        strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
                    }


                }
                else
                {
                    strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
                    IFMessage.Show("查詢區間不允許跨準則！如需查詢歷年切換準則的年度，請至『會計準則切換處理作業』打開檢視紀錄", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                    this.StatusBarPanel1.Visible = false;//狀態列內的年度與會計準則
                    this.StatusBarPanelAccStandardRow.Visible = false;
                    return;
                }
                objPrint.BegID = txBegID.Text.Trim();
                objPrint.EndID = txEndID.Text.Trim();
                objPrint.BegNo = txBegDepNo.Text.Trim();
                objPrint.EndNo = txEndDepNo.Text.Trim();
                // Dates go to the query as yyyy/MM/dd strings, whatever format the pickers
                // display.
                objPrint.BegDate = TwBegDate.Value.ToString("yyyy/MM/dd");
                objPrint.EndDate = TwEndDate.Value.ToString("yyyy/MM/dd");
                objPrint.Type = VouType;
                objPrint.WithCash = cbWithCash.Checked;
                objPrint.AccStandardForReport = accstandardforreport;
                dsPRT100 = objPrint.CreateDataSet();
                DataGrid1.DataSource = dsPRT100;
                // Set after CreateDataSet returns, so a failed query leaves the previous grid
                // standard in place.
                gridAccStandard = accstandardforreport;
                DataGrid1.DataMember = "ACCJournalPrint";
                DataGrid1.ReadOnly = true;
                // With strDecime = 2 the format is "##,##0.00", so 1234.5 is shown as 1,234.50.
                dDAmount.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                dCAmount.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                // Re-evaluated because the bound rows and the current row have changed.
                OpenVoucontrol();
            }

            catch (System.Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 列印預覽
        /// </summary>
        private void frmPRT100_PrintCancel_Click(object sender, EventArgs e)
        {
            //判斷查詢區間是否在同一個會計準則內
            accstandardforreport = base.CheckStandardPeriod(TwBegDate.Value, TwEndDate.Value);
            // Same standard check as the query, minus decimals; preview does not need a prior
            // query.
            if (String.IsNullOrEmpty(accstandardforreport) == false)
            {
                if (accstandardforreport != AccStandard)
                {
                    //舊準則的資料先跳出訊息，請使用者確認
                    IFMessageBoxDialogResult res1 = IFMessage.Show("請注意您目前列印資料為會計準則「" + accstandardforreport + "」，請確認是否列印?",
                                        "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question);
                    if (res1 != IFMessageBoxDialogResult.Yes)
                    {
                        return;
                    }
                }
            }
            else
            {
                IFMessage.Show("列印區間不允許跨準則！如需列印歷年切換準則的年度，請至『會計準則切換處理作業』打開檢視紀錄", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return;
            }
            ReportForm frmreport = new ReportForm(this);
            // Opened modally with this form as owner.
            frmreport.ShowDialog(this);
        }


        /// <summary>
        /// 檢視傳票
        /// </summary>
        private void OpenVou_Click(object sender, System.EventArgs e)
        {
            string tmpStandard = gridAccStandard;
            if (String.IsNullOrEmpty(tmpStandard) == false)
            {
                // Vouchers from a standard other than the current one cannot be opened from here.
                if (tmpStandard != AccStandard)
                {
                    IFMessage.Show("此張傳票為舊準則的資料，無法直接檢視，請至『傳票登錄維護作業』手動搜尋。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                    return;
                }
            }

            // Column 31 is dVoucherID in the grid's column order; rows labelled "上期餘額" there have
            // no voucher to open.
            if (DataGrid1.CurrentRow.Index < 0 || DataGrid1.CurrentRow.Cells[31].Value.ToString() == "上期餘額") return;
            try
            {
                // A DBNull voucher ID does nothing, without showing a message.
                if (DataGrid1.CurrentRow.Cells[31].Value.GetType() != typeof(DBNull))
                {
                    // Using the same ID and date for both ends of each range narrows VOU100 to
                    // this one voucher.
                    objVOU100.BegID = DataGrid1.CurrentRow.Cells["dVoucherID"].Value.ToString();
                    objVOU100.EndID = DataGrid1.CurrentRow.Cells["dVoucherID"].Value.ToString();
                    objVOU100.BegDate = DataGrid1.CurrentRow.Cells["dVoucherDate"].Value.ToString();
                    objVOU100.EndDate = DataGrid1.CurrentRow.Cells["dVoucherDate"].Value.ToString();
                    // An empty type is the value this form also uses for the all-types choice.
                    objVOU100.Type = "";
                    base.ToOpenForm("VOU100");
                }
            }
            catch (System.Exception ex)
            {
                IFMessage.Show("檢視傳票錯誤"+ex, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        //當表格無資料時，檢視傳票功能鍵呈不可執行狀態
        private void OpenVoucontrol()
        {
            // Enabled only when there are rows and the current row has a real voucher ID that is
            // not the "上期餘額" label.
            if (DataGrid1.RowCount > 0)
            {
                if (DataGrid1.CurrentRow.Cells[31].Value.GetType() != typeof(DBNull)
                    && DataGrid1.CurrentRow.Cells[31].Value.ToString() != "上期餘額")
                {
                    this.OpenVou.Enabled = true;
                }
                else
                {
                    this.OpenVou.Enabled = false;
                }
            }
            else
            {
                this.OpenVou.Enabled = false;
            }

        }

        private void DataGrid1_Click(object sender, System.EventArgs e)
        {
            // Clicking can change the current row, so the button state is checked again on every
            // click.
            OpenVoucontrol();
        }

        /// <summary>
        /// 傳票類別代碼
        /// </summary>
        private void cboVoucherType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Indexes 1 to 3 map to type codes "1" to "3"; index 0 (all) or -1 (no selection)
            // clears the filter.
            switch (cboVoucherType.SelectedIndex)
            {
                case 1:
                    VouType = "1";
                    break;
                case 2:
                    VouType = "2";
                    break;
                case 3:
                    VouType = "3";
                    break;
                default:
                    VouType = "";
                    break;
            }

        }
        #endregion
    }
}
