/*
 * Shows a subsidiary-ledger query screen whose filters (date range, department range, account
 * range) are kept in the shared objPrint profile, so that they outlive the form. The query button
 * stores the filters and calls RefreshData, which fills the grid from objPrint.CreateDataSet().
 * The print button opens ReportForm. Both first call CheckStandardPeriod on the date range, refuse
 * a range that crosses accounting standards, and ask for confirmation when the range falls under a
 * standard other than AccStandard. OpenVoucontrol enables the voucher button only when the current
 * row holds a real voucher, and OpenVou_Click opens that voucher through the shared VOU100
 * profile.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCPRT
{
	public partial class frmPRT120 : ACCBase.PanelFormBase
	{
		#region 表單相關設定

		/// <summary>
		/// Both profiles come from GetProfile, and objPrint's filter fields are written here and
		/// read again on load and enter, so they act as state shared beyond this form instance.
		/// </summary>
		ACCPub.VOU.VOU100 objVOU100 = ACCPub.VOU.VOU100.GetProfile();
		ACCDAL.PRT.PRT120 objPrint = ACCDAL.PRT.PRT120.GetProfile();
		ACCDAL.Utility objUti = new ACCDAL.Utility();
		DataSet dsPRT110;


		/// <summary>
		/// Number of decimal places used to build the amount column format in RefreshData; taken
		/// from "SysDecime" or, for an older standard, from GetOldDecime.
		/// </summary>
		int strDecime;
		/// <summary>
		/// Standard returned by the latest CheckStandardPeriod call; empty means the range crossed
		/// standards.
		/// </summary>
		string accstandardforreport = "";

		public frmPRT120()
		{
			InitializeComponent();
		}
        internal string Accstandardforreport
        {
            get { return accstandardforreport; }
        }
        /// <summary>
        /// The grid setup and the event wiring come before the ReData check, because that branch
        /// calls RefreshData, which binds the grid.
        /// </summary>
        private void frmPRT120_Load(System.Object sender, System.EventArgs e)
		{
			SetGridUIFormat(DataGrid1);
			//設定dtp指定格式
			SetTWDateTimePickerShowMode(this.TwBegDate);
			SetTWDateTimePickerShowMode(this.TwEndDate);

			//印表
			this.PrintCancel_Click += new System.EventHandler(frmPRT120_PrintCancel_Click);
			this.PrintOK_Click += new System.EventHandler(frmPRT120_PrintOK_Click);

			DataGrid1.AutoGenerateColumns = false;

			if (objPrint.ReData == "Y") {
				txBegDepNo.Text = objPrint.BegNo;
				txEndDepNo.Text = objPrint.EndNo;
				txBegID.Text = objPrint.BegID;
				txEndID.Text = objPrint.EndID;
				// BegDate and EndDate are stored as "yyyy/MM/dd" strings by the query handler, so
				// they are parsed back here.
				TwBegDate.Value = Convert.ToDateTime(objPrint.BegDate);
				TwEndDate.Value = Convert.ToDateTime(objPrint.EndDate);
				ChkBeginningDate.Checked = objPrint.BeginningDate;
				RefreshData();
			}
			strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));

			OpenVoucontrol();
		}

		private void cboBegDepNo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowSelectForm(sender);
		}

		/// <summary>
		/// The combo's name minus its three-letter "cbo" prefix (for example "cboBegDepNo" gives
		/// "BegDepNo") tells the picker what kind of data to list. The combo and its textbox share
		/// a location, so the picked code is written into the textbox.
		/// </summary>
		private void ShowSelectForm(object sender)
		{
			ACCBase.popupForm.frmSelectData frmSelectData = new ACCBase.popupForm.frmSelectData(((ComboBox)sender).Name.Substring(3), false, 0, false);
			frmSelectData.SetParentForm = this;
			try {
				switch (((ComboBox)sender).Name) {
					case "cboBegDepNo":
						frmSelectData.OriDataID = txBegDepNo.Text.Trim();
						if (frmSelectData.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
							// An empty DataID leaves the textbox unchanged even after OK.
							if (frmSelectData.DataID != "") {
								txBegDepNo.Text = frmSelectData.DataID;
								txBegDepNo.Focus();
							}
						}
						break;
					case "cboEndDepNo":
						frmSelectData.OriDataID = txEndDepNo.Text.Trim();
						if (frmSelectData.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
							if (frmSelectData.DataID != "") {
								txEndDepNo.Text = frmSelectData.DataID;
								txEndDepNo.Focus();
							}
						}
						break;
					case "cboBegItemID":
						frmSelectData.OriDataID = txBegID.Text.Trim();
						if (frmSelectData.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
							if (frmSelectData.DataID != "") {
								txBegID.Text = frmSelectData.DataID;
								txBegID.Focus();
							}
						}
						break;
					case "cboEndItemID":
						frmSelectData.OriDataID = txEndID.Text.Trim();
						if (frmSelectData.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
							if (frmSelectData.DataID != "") {
								txEndID.Text = frmSelectData.DataID;
								txEndID.Focus();
							}
						}
						break;
				}
			} catch (System.InvalidOperationException) {
				IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
			} catch (Exception exc) {
				IFMessage.Show(exc.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Handles butQuery. The filters are copied to objPrint only after the standard check
		/// passes, so a refused or cancelled query leaves the stored filters and the grid as they
		/// were.
		/// </summary>
		private void frmPRT120_PrintOK_Click(System.Object sender, System.EventArgs e)
		{
			try {
				StatusBarPanel1.Visible = false;
				StatusBarPanelAccStandardRow.Visible = false;

				accstandardforreport = CheckStandardPeriod(TwBegDate.Value, TwEndDate.Value);
				if (!string.IsNullOrEmpty(accstandardforreport)) {
					if (accstandardforreport != AccStandard) {
						// An older standard may use a different number of decimal places, so it is
						// read for that standard before the grid is formatted.
						strDecime = Convert.ToInt32(objUti.GetOldDecime(accstandardforreport));
						if (IFMessage.Show("請注意您目前查詢資料為會計準則「" + accstandardforreport + "」，請確認是否查詢?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) != IFMessageBoxDialogResult.Yes) {
							StatusBarPanel1.Visible = false;
							StatusBarPanelAccStandardRow.Visible = false;
							return;
						}
						StatusBarPanel1.Visible = true;
						StatusBarPanelAccStandardRow.Visible = true;
						StatusBarPanelAccStandardRow.Text = accstandardforreport;
					} else {
						strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
					}
				} else {
					strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
					IFMessage.Show("查詢區間不允許跨準則！如需查詢歷年切換準則的年度，請至『會計準則切換處理作業』打開檢視紀錄", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
					StatusBarPanel1.Visible = false;
					StatusBarPanelAccStandardRow.Visible = false;
					return;
				}

				// Clearing ReData means a later load of the form will not replay this query until
				// something sets it back to "Y".
				objPrint.ReData = "";
				objPrint.BegID = txBegID.Text.Trim();
				objPrint.EndID = txEndID.Text.Trim();
				objPrint.BegNo = txBegDepNo.Text.Trim();
				objPrint.EndNo = txEndDepNo.Text.Trim();
				objPrint.BegDate = TwBegDate.Value.ToString("yyyy/MM/dd");
				objPrint.EndDate = TwEndDate.Value.ToString("yyyy/MM/dd");
				objPrint.BeginningDate = ChkBeginningDate.Checked;

				// OpenVou_Click reads this value later to tell whether the grid rows belong to an
				// older standard.
				objPrint.AccStandardForReport = accstandardforreport;

				RefreshData();

				OpenVoucontrol();
			} catch (Exception ex) {
				IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Handles butPrint with the same standard checks as the query, but it changes no filters
		/// and opens the report dialog modally.
		/// </summary>
		private void frmPRT120_PrintCancel_Click(System.Object sender, System.EventArgs e)
		{
			accstandardforreport = CheckStandardPeriod(TwBegDate.Value, TwEndDate.Value);
			if (!string.IsNullOrEmpty(accstandardforreport)) {
				if (accstandardforreport != AccStandard) {
					if (IFMessage.Show("請注意您目前列印資料為會計準則「" + accstandardforreport + "」，請確認是否列印?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) != IFMessageBoxDialogResult.Yes)
						return;
				}
			} else {
				IFMessage.Show("列印區間不允許跨準則！如需列印歷年切換準則的年度，請至『會計準則切換處理作業』打開檢視紀錄", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
				return;
			}

			ReportForm frmPRTReport1 = new ReportForm(this);
			frmPRTReport1.ShowDialog(this);
		}

		/// <summary>
		/// Runs the standard check again without prompting. When the range crosses standards, it
		/// returns before rebinding, so the grid keeps its previous rows.
		/// </summary>
		private void RefreshData()
		{
			try {
				StatusBarPanel1.Visible = false;
				StatusBarPanelAccStandardRow.Visible = false;

				accstandardforreport = CheckStandardPeriod(TwBegDate.Value, TwEndDate.Value);
				if (!string.IsNullOrEmpty(accstandardforreport)) {
					if (accstandardforreport != AccStandard) {
						strDecime = Convert.ToInt32(objUti.GetOldDecime(accstandardforreport));
						StatusBarPanel1.Visible = true;
						StatusBarPanelAccStandardRow.Visible = true;
						StatusBarPanelAccStandardRow.Text = accstandardforreport;
					} else {
						strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
					}
				} else {
					strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
					StatusBarPanel1.Visible = false;
					StatusBarPanelAccStandardRow.Visible = false;
					return;
				}

				dsPRT110 = objPrint.CreateDataSet();
				DataGrid1.DataSource = dsPRT110;
				DataGrid1.DataMember = "ACCSubsidiaryLedgerPrint";
				DataGrid1.ReadOnly = true;
				// With strDecime = 2 the format is "##,##0.00", so 1234.5 shows as "1,234.50".
				dDAmount.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
				dCAmount.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
			} catch (Exception ex) {
				IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
			}
		}
		#endregion

		/// <summary>
		/// Resets the shared filters to empty codes and a wide date range, so that the next form
		/// instance does not restore them.
		/// </summary>
		private void frmPRT120_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			objPrint.ReData = "";
			objPrint.BegNo = "";
			objPrint.EndNo = "";
			objPrint.BegID = "";
			objPrint.EndID = "";
			objPrint.BegDate = "1911/01/01";
			objPrint.EndDate = "9990/12/31";
			objPrint.BeginningDate = false;
		}

		private void OpenVou_Click(System.Object sender, System.EventArgs e)
		{
			// A voucher from an older standard cannot be opened here. The standard is the one the
			// grid's rows were read under, not the one of the dates now in the pickers.
			string strAccStandardForReport = objPrint.AccStandardForReport;
			if (!(string.IsNullOrEmpty(strAccStandardForReport))) {
				if ((strAccStandardForReport != AccStandard)) {
					IFMessage.Show("此張傳票為舊準則的資料，無法直接檢視，請至『傳票登錄維護作業』手動搜尋。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
					return;
				}
			}

			//檢查是否為空
			if (DataGrid1.CurrentRow.Index < 0)
				return;

			// Column 3 is the voucher ID and column 2 the voucher date. A row whose voucher column
			// reads "上期餘額" is a balance row with no voucher to open.
			if (DataGrid1.CurrentRow.Cells[3].Value.ToString() == "上期餘額")
				return;

			try {
				if (DataGrid1.CurrentRow.Cells[3].Value.GetType() != typeof(System.DBNull)) {
					// Begin and end are set to the same ID and date, so VOU100 opens on exactly
					// this voucher.
					objVOU100.BegID = DataGrid1.CurrentRow.Cells[3].Value.ToString();
					objVOU100.EndID = DataGrid1.CurrentRow.Cells[3].Value.ToString();
					objVOU100.BegDate = DataGrid1.CurrentRow.Cells[2].Value.ToString();
					objVOU100.EndDate =  DataGrid1.CurrentRow.Cells[2].Value.ToString();
					objVOU100.Type = "";
					ToOpenForm("VOU100");
				}
			} catch (Exception ex) {
				IFMessage.Show("檢視傳票錯誤" + ex, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Called after load, after each query, on grid clicks and on enter, so the button state
		/// always follows the current row. It is disabled for an empty grid, a null voucher cell or
		/// the balance row.
		/// </summary>
		private void OpenVoucontrol()
		{
			if (DataGrid1.RowCount > 0) {
				if (DataGrid1.CurrentRow.Cells[3].Value.GetType() != typeof(System.DBNull) && DataGrid1.CurrentRow.Cells[3].Value.ToString() != "上期餘額") {
					OpenVou.Enabled = true;
				} else {
					OpenVou.Enabled = false;
				}
			} else {
				OpenVou.Enabled = false;
			}
		}

		private void DataGrid1_Click(System.Object sender, System.EventArgs e)
		{
			OpenVoucontrol();
		}

		/// <summary>
		/// When the form is re-entered from a child form and filters are stored, the fields are
		/// restored from objPrint and the grid is refreshed. This branch does not restore the
		/// opening-balance checkbox.
		/// </summary>
		private void frmPRT120_Enter(System.Object sender, System.EventArgs e)
		{
			if (CallByChildForm && !(string.IsNullOrEmpty(objPrint.BegID))) {
				txBegDepNo.Text = objPrint.BegNo;
				txEndDepNo.Text = objPrint.EndNo;
				txBegID.Text = objPrint.BegID;
				txEndID.Text = objPrint.EndID;
				TwBegDate.Text = objPrint.BegDate;
				TwEndDate.Text = objPrint.EndDate;
				RefreshData();
				OpenVoucontrol();
			}

		}
	}
}
