/*
 * Turns fixed-asset depreciation records or invoice records into one accounting voucher, in a form
 * built on the shared voucher-source base form. Picking a type in cboType0 rebinds the reused
 * source columns and shows the matching filter panel. A query copies the filters into objTrunVou,
 * whose CreateDataSet result fills dgvSource. Each change to the checked rows rebuilds the draft
 * debit/credit lines in dtVoucher, which is shown in dgvAccVoucher for the user to finish.
 * Confirming validates the draft, previews it, then CreateVouData saves the header, lines and
 * source links through RunAddData and shows the new voucher number for printing. The filter
 * fields, checkbox state, dtInvoiceMaster, dtVoucher and countChk are shared across these
 * handlers, so a new query or type change resets them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using iFreelancerWinTools;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCDAL;
using ACCDAL.ProcessDAL;

namespace ACCVOU.TrunVouSourceForm
{
	/// <summary>
	/// Uses the base form's dgvSource, cboType0, connObj, dsVOUTemplate, dsData, butQuery, butPrint
	/// and its grid and date-picker formatting helpers; this form supplies the depreciation- and
	/// invoice-specific query, summary and save logic.
	/// </summary>
	public class frmFromASS : frmTrunVouSourceBaseForm
	{
		/// <summary>
		/// Data object built in the constructor from the connection; it carries the query filters
		/// and stype, and provides SelectData, CreateDataSet and RunAddData.
		/// </summary>
		private ACCDAL.VOU.TrunVouFromASS objTrunVou;

		private Utility objUtility = new Utility();

		private ACCDAL.ProcessDAL.GetData objGetData = new ACCDAL.ProcessDAL.GetData();

		private ACCDAL.ProcessDAL.AccParameter objAccParameter = new ACCDAL.ProcessDAL.AccParameter();

		private DatagridViewCheckBoxHeaderCell cbHeader = new DatagridViewCheckBoxHeaderCell();

		/// <summary>
		/// Number of decimal places read from the SysDecime parameter in Load; it stays 0 until
		/// Load runs and sets the amount display formats.
		/// </summary>
		private int strDecime;

		/// <summary>
		/// Count of checked source rows from the last SumInvoice or SumDepreciation run; at 20 or
		/// more, bnYes0 refuses to continue unless a custom note is ticked.
		/// </summary>
		private int countChk;

		/// <summary>
		/// Hidden lookup button placed over the account-code cell of the current draft row;
		/// clicking it opens the account picker.
		/// </summary>
		private UltraComboEditor cboAccItemList = new UltraComboEditor();

		/// <summary>
		/// Hidden lookup button placed over the department-code cell of the current draft row;
		/// clicking it opens the department picker.
		/// </summary>
		private UltraComboEditor cboDepList = new UltraComboEditor();

		/// <summary>
		/// Replaced by the MasterData table after each successful query; its iChecked column
		/// mirrors the grid checkboxes, and SumInvoice reads it.
		/// </summary>
		private DataTable dtInvoiceMaster = new DataTable();

		/// <summary>
		/// Set to the DetailData table with each query; SumInvoice reaches these rows from master
		/// rows through the MasterDetail relation.
		/// </summary>
		private DataTable dtInvoiceDetail = new DataTable();

		/// <summary>
		/// Draft voucher lines, rebuilt from scratch on every selection change and then edited by
		/// the user; bnYes0 copies it into the saved detail table.
		/// </summary>
		private DataTable dtVoucher = new DataTable();

		/// <summary>
		/// Lookup data loaded once in Load and handed to each frmSelectQuery that the filter combo
		/// boxes open.
		/// </summary>
		private DataSet dsSelect = new DataSet();

		/// <summary>
		/// Checked by bnYes0 before any validation; it starts true.
		/// </summary>
		private bool chktextbox = true;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.DataGridViewCheckBoxColumn dChk;

		private System.Windows.Forms.DataGridViewTextBoxColumn d1;

		private System.Windows.Forms.DataGridViewTextBoxColumn d2;

		private System.Windows.Forms.DataGridViewTextBoxColumn d3;

		private System.Windows.Forms.DataGridViewTextBoxColumn d4;

		private System.Windows.Forms.DataGridViewTextBoxColumn d5;

		private System.Windows.Forms.DataGridViewTextBoxColumn d6;

		private System.Windows.Forms.DataGridViewTextBoxColumn d7;

		private System.Windows.Forms.DataGridViewTextBoxColumn d8;

		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;

		private System.Windows.Forms.DataGridViewTextBoxColumn dItemID;

		private System.Windows.Forms.DataGridViewTextBoxColumn dItemChineseName;

		private System.Windows.Forms.DataGridViewTextBoxColumn dDepNo;

		private System.Windows.Forms.DataGridViewTextBoxColumn dDepName;

		private System.Windows.Forms.DataGridViewTextBoxColumn dDAmount;

		private System.Windows.Forms.DataGridViewTextBoxColumn dCAmount;

		private System.Windows.Forms.DataGridViewTextBoxColumn dNotes;

		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;

		private System.Windows.Forms.Panel plTrunItem;

		private System.Windows.Forms.Panel panel12;

		private System.Windows.Forms.Panel plVouInfo;

		internal TWDateTimePicker TwVoucherDate0;

		private System.Windows.Forms.TextBox txVoucherID0;

		private System.Windows.Forms.Label label8;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Panel plAddVOU;

		private System.Windows.Forms.Button bnYes0;

		private System.Windows.Forms.Button bnVou0;

		private System.Windows.Forms.Panel plVouInfoTitle;

		private System.Windows.Forms.TextBox txNotes0;

		private System.Windows.Forms.Label label9;

		private System.Windows.Forms.Panel Invoicepanel;

		private System.Windows.Forms.ComboBox cboInvoiceType;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.TextBox txInvoiceNote;

		private System.Windows.Forms.Label lblInvoiceNote;

		private System.Windows.Forms.Label lblTaxType;

		private System.Windows.Forms.Label lblInvoiceType;

		private System.Windows.Forms.Label label19;

		private System.Windows.Forms.Label label20;

		internal TWDateTimePicker TwBegDate1;

		internal TWDateTimePicker TwEndDate1;

		private System.Windows.Forms.TextBox txInvoiceEndNo;

		private System.Windows.Forms.TextBox txInvoiceBegNo;

		private System.Windows.Forms.Label lblInvoiceNo;

		private System.Windows.Forms.Label lblInvoiceDate;

		private System.Windows.Forms.ComboBox cboInvoiceTaxType;

		private System.Windows.Forms.Panel deprePanel;

		private System.Windows.Forms.TextBox txdepreEnddClass;

		private System.Windows.Forms.TextBox txdepreEndClass;

		private System.Windows.Forms.TextBox txdepreEndID;

		private System.Windows.Forms.ComboBox cbodepreEndClass;

		private System.Windows.Forms.ComboBox cbodepreEnddClass;

		private System.Windows.Forms.TextBox txdepreBegID;

		private System.Windows.Forms.ComboBox cbodepreBegID;

		private System.Windows.Forms.Label lbID0;

		private System.Windows.Forms.TextBox txdepreName;

		private System.Windows.Forms.Label lbldepreName;

		private System.Windows.Forms.Label label14;

		private System.Windows.Forms.TextBox txdepreBegdClass;

		private System.Windows.Forms.Label lbldepredClass;

		private System.Windows.Forms.Label label12;

		private System.Windows.Forms.TextBox txdepreBegClass;

		private System.Windows.Forms.Label lbldepreClass;

		private System.Windows.Forms.Label label10;

		private System.Windows.Forms.Label lbldepreID;

		private System.Windows.Forms.Label label7;

		private System.Windows.Forms.Label label6;

		internal TWDateTimePicker TwBegDate0;

		internal TWDateTimePicker TwEndDate0;

		private System.Windows.Forms.TextBox txdepreEndNo;

		private System.Windows.Forms.TextBox txdepreBegNo;

		private System.Windows.Forms.Label lbldepreNo;

		private System.Windows.Forms.Label lbldepreDate;

		private System.Windows.Forms.ComboBox cbodepreBegNo;

		private System.Windows.Forms.ComboBox cbodepreEndNo;

		private System.Windows.Forms.ComboBox cbodepreBegClass;

		private System.Windows.Forms.ComboBox cbodepreBegdClass;

		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;

		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;

		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;

		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;

		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;

		private System.Windows.Forms.ComboBox cbodepreEndID;

		/// <summary>
		/// Shows dtVoucher; only the code, department and amount columns can be edited, while the
		/// name columns are filled by lookups.
		/// </summary>
		private com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView dgvAccVoucher;

		private System.Windows.Forms.TextBox txNote1;

		/// <summary>
		/// When ticked, txNote1 replaces every line's generated note, and countChk may then be 20
		/// or more.
		/// </summary>
		private System.Windows.Forms.CheckBox checkNoteBox;

		/// <summary>
		/// Caller passes the connection, used for objTrunVou, and the voucher template whose table
		/// schemas CreateVouData and bnYes0 copy.
		/// </summary>
		public frmFromASS(TrunVouConnection connObj, DataSet dsVOUTemplate)
		{
			InitializeComponent();
			this.connObj = connObj;
			this.dsVOUTemplate = dsVOUTemplate;
			this.objTrunVou = new ACCDAL.VOU.TrunVouFromASS(this.connObj);
			// The header cell is replaced by a checkbox header whose click runs
			// cbHeader_CheckedChanged; ChangeCheckBoxWithoutFireEvent sets it unchecked without
			// running that handler.
			this.cbHeader.OnCheckBoxClicked += cbHeader_CheckedChanged;
			this.cbHeader.Value = "";
			this.dChk.HeaderCell = this.cbHeader;
			this.cbHeader.ChangeCheckBoxWithoutFireEvent(false);
			this.dChk.ReadOnly = false;
			// The DataSource is cleared first because ComboBox.Items cannot be changed while a
			// data source is bound; no index is chosen here, Load selects index 0.
			this.cboType0.DataSource = null;
			this.cboType0.Items.Clear();
			this.cboType0.Items.AddRange(new object[2] { "折舊", "憑證" });
		}

		/// <summary>
		/// Any type change throws away the filters, voucher header, source rows and the previous
		/// layout before the columns and panels are rebuilt for the new type.
		/// </summary>
		private void cboType0_SelectedIndexChanged(object sender, EventArgs e)
		{
			ClearQueryData0();
			ClearVouData0();
			base.dgvSource.DataSource = null;
			SetBillData();
			SetVOUInfo();
		}

		/// <summary>
		/// Rebinds the eight reused source columns d1 to d8 to the fields of the current type,
		/// because both types share one grid with AutoGenerateColumns off.
		/// </summary>
		private void SetBillData()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			// With strDecime 2 the format is "##,##0.00", so 1234.5 shows as 1,234.50; that is why
			// Load must read strDecime before the first type change.
			dataGridViewCellStyle.Format = "##,##0." + new string('0', strDecime);
			// stype is the combo index plus one; CurrType, read back from objTrunVou, then selects
			// the layout.
			objTrunVou.stype = cboType0.SelectedIndex + 1;
			switch (objTrunVou.CurrType)
			{
			case ACCDAL.VOU.TrunVouFromASS.iType.depreciation:
				d1.Visible = true;
				d1.HeaderText = "資產批號";
				d1.DataPropertyName = "BatchNo";
				d2.Visible = true;
				d2.HeaderText = "折舊日期";
				d2.DataPropertyName = "DepreciationDate";
				d3.Visible = true;
				d3.HeaderText = "流水號";
				d3.DataPropertyName = "AssetNo";
				d4.Visible = true;
				d4.HeaderText = "資產名稱";
				d4.DataPropertyName = "AssetName";
				d5.Visible = true;
				d5.HeaderText = "大類";
				d5.DataPropertyName = "ClassName";
				d6.Visible = true;
				d6.HeaderText = "小類";
				d6.DataPropertyName = "dClassName";
				d7.Visible = true;
				d7.HeaderText = "折舊金額";
				d7.DataPropertyName = "DepreciationAmount";
				d7.DefaultCellStyle = dataGridViewCellStyle;
				// d8 stays hidden but still binds Period, because SumDepreciation and
				// CreateVouData read it from the grid cells.
				d8.Visible = false;
				d8.HeaderText = "期數";
				d8.DataPropertyName = "Period";
				break;
			case ACCDAL.VOU.TrunVouFromASS.iType.Invoice:
				d1.Visible = true;
				d1.HeaderText = "憑證號碼";
				d1.DataPropertyName = "InvoiceNo";
				d2.Visible = true;
				d2.HeaderText = "憑證日期";
				d2.DataPropertyName = "InvoiceDate";
				d3.Visible = true;
				d3.HeaderText = "憑證類型";
				d3.DataPropertyName = "InvoiceClassName";
				d4.Visible = true;
				d4.HeaderText = "憑證金額";
				d4.DataPropertyName = "Amount";
				d4.DefaultCellStyle = dataGridViewCellStyle;
				d5.Visible = true;
				d5.HeaderText = "稅額";
				d5.DataPropertyName = "Tax";
				d5.DefaultCellStyle = dataGridViewCellStyle;
				d6.Visible = true;
				d6.HeaderText = "備註";
				d6.DataPropertyName = "Notes";
				// In the invoice layout d7 is hidden and bound to TableType; d8 is hidden and
				// keeps whatever binding it had before.
				d7.Visible = false;
				d7.HeaderText = "憑證類型";
				d7.DataPropertyName = "TableType";
				d8.Visible = false;
				break;
			}
		}

		/// <summary>
		/// Resets the depreciation filters and unchecks the header silently; the asset, class and
		/// invoice filter boxes are left as they are.
		/// </summary>
		private void ClearQueryData0()
		{
			cbHeader.ChangeCheckBoxWithoutFireEvent(false);
			txdepreName.Text = "";
			TwBegDate0.Value = DateTime.Today.Date;
			TwEndDate0.Value = DateTime.Today.Date;
			txdepreBegNo.Text = "";
			txdepreEndNo.Text = "";
			lbID0.Text = "";
		}

		private void ClearVouData0()
		{
			TwVoucherDate0.Value = DateTime.Today.Date;
			// The voucher number box goes back to the accVouEnCode parameter value until a save
			// puts the real number there.
			txVoucherID0.Text = objUtility.GetParValue("accVouEnCode");
			txNotes0.Text = "";
			checkNoteBox.Checked = false;
			// Restores the grey placeholder that txNote1_Enter clears and CheckVouData rejects as
			// a custom note.
			txNote1.Text = "以此摘要內容顯示於傳票資料內";
			txNote1.ForeColor = SystemColors.ControlDark;
		}

		/// <summary>
		/// Detaches the handlers that RefreshData attaches, so running a query again never adds a
		/// second subscription; removing a handler that is not attached does nothing.
		/// </summary>
		private void ClearDGVEvent()
		{
			base.dgvSource.CellContentClick -= dgvSource_CellContentClick;
			dgvAccVoucher.CurrentCellChanged -= dgvAccVoucher_CurrentCellChanged;
		}

		/// <summary>
		/// Header checkbox click: writes the state into every iChecked value and every dChk cell,
		/// so both the table read by SumInvoice and the grid cells read by SumDepreciation agree,
		/// then rebuilds the draft.
		/// </summary>
		private void cbHeader_CheckedChanged(bool state)
		{
			foreach (DataRow row in dtInvoiceMaster.Rows)
			{
				row["iChecked"] = state;
			}
			foreach (DataGridViewRow gridRow in base.dgvSource.Rows)
			{
				gridRow.Cells["dChk"].Value = state;
			}
			dtInvoiceMaster.EndInit();
			base.dgvSource.RefreshEdit();
			// With no rows loaded there is nothing to sum, and dtInvoiceMaster may still be the
			// empty initial table.
			if (base.dgvSource.Rows.Count > 0)
			{
				objTrunVou.stype = cboType0.SelectedIndex + 1;
				switch (objTrunVou.CurrType)
				{
				case ACCDAL.VOU.TrunVouFromASS.iType.depreciation:
					SumDepreciation();
					break;
				case ACCDAL.VOU.TrunVouFromASS.iType.Invoice:
					SumInvoice();
					break;
				}
			}
		}

		/// <summary>
		/// Runs only for clicks on the checkbox column of a data row; every other column or the
		/// header row returns before any recalculation.
		/// </summary>
		private void dgvSource_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (base.dgvSource.Rows.Count > 0)
				{
					if (e.ColumnIndex == 0 && e.RowIndex >= 0)
					{
						// Commits the checkbox edit before summing so the new checked state is
						// already in the cell and the bound row when the draft is rebuilt.
						base.dgvSource.CommitEdit(DataGridViewDataErrorContexts.Commit);
					}
					else
					{
						return;
					}
					objTrunVou.stype = cboType0.SelectedIndex + 1;
					switch (objTrunVou.CurrType)
					{
					case ACCDAL.VOU.TrunVouFromASS.iType.depreciation:
						SumDepreciation();
						break;
					case ACCDAL.VOU.TrunVouFromASS.iType.Invoice:
						SumInvoice();
						break;
					}
				}
			}
			catch (Exception ex)
			{
				IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Shows exactly one filter panel; both panels share the same location in gbSearch.
		/// </summary>
		private void SetVOUInfo()
		{
			switch (objTrunVou.CurrType)
			{
			case ACCDAL.VOU.TrunVouFromASS.iType.depreciation:
				deprePanel.Visible = true;
				Invoicepanel.Visible = false;
				break;
			case ACCDAL.VOU.TrunVouFromASS.iType.Invoice:
				deprePanel.Visible = false;
				Invoicepanel.Visible = true;
				break;
			}
		}

		/// <summary>
		/// The order matters: strDecime and the dtVoucher columns must exist before
		/// cboType0.SelectedIndex is set at the end, because that assignment runs SetBillData.
		/// </summary>
		private void frmFromASS_Load(object sender, EventArgs e)
		{
			SetGridUIFormat(dgvAccVoucher);
			SetGridUIFormat(base.dgvSource);
			SetTWDateTimePickerShowMode(TwBegDate0);
			SetTWDateTimePickerShowMode(TwEndDate0);
			SetTWDateTimePickerShowMode(TwBegDate1);
			SetTWDateTimePickerShowMode(TwEndDate1);
			SetTWDateTimePickerShowMode(TwVoucherDate0);
			dsSelect = objTrunVou.SelectData();
			dgvAccVoucher.AutoGenerateColumns = false;
			// Convert.ToInt32 throws when SysDecime is not numeric, and Load has no catch around
			// it.
			strDecime = Convert.ToInt32(objUtility.GetParValue("SysDecime"));
			dgvAccVoucher.Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
			dgvAccVoucher.Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
			// Draft-line editing stays disabled until a query returns rows.
			plTrunItem.Enabled = false;
			// Columns added by name only are string columns, so amounts are stored as text and
			// converted with Convert.ToDecimal wherever they are summed.
			dtVoucher.Columns.Add("ItemID");
			dtVoucher.Columns.Add("ItemChineseName");
			dtVoucher.Columns.Add("DepNo");
			dtVoucher.Columns.Add("DepName");
			dtVoucher.Columns.Add("DAmount");
			dtVoucher.Columns.Add("CAmount");
			dtVoucher.Columns.Add("Notes");
			cboAccItemList.Name = "cboAccItemList";
			cboAccItemList.AutoSize = false;
			cboAccItemList.Text = "";
			cboAccItemList.Visible = false;
			// Adding the editors as children of the grid puts them in the grid's coordinate space,
			// matching GetCellDisplayRectangle in dgvAccVoucher_CurrentCellChanged.
			dgvAccVoucher.Controls.Add(cboAccItemList);
			cboAccItemList.MouseDown += cboAccItemList_MouseDown;
			cboDepList.Name = "cboDepList";
			cboDepList.AutoSize = false;
			cboDepList.Text = "";
			cboDepList.Visible = false;
			dgvAccVoucher.Controls.Add(cboDepList);
			// Both editors share one MouseDown handler, which tells them apart by the Name set
			// just above.
			cboDepList.MouseDown += cboAccItemList_MouseDown;
			cboType0.SelectedIndex = 0;
		}

		/// <summary>
		/// Hides both lookup editors and shrinks them to zero width before the current cell decides
		/// which one, if either, to show again.
		/// </summary>
		private void SetDGVComboboxVisible()
		{
			cboAccItemList.Visible = false;
			cboAccItemList.Width = 0;
			cboDepList.Visible = false;
			cboDepList.Width = 0;
		}

		/// <summary>
		/// Validates and completes a draft row as each column changes; errors are attached to the
		/// row or column rather than blocking the edit.
		/// </summary>
		private void dtVoucher_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			try
			{
				string text = e.Column.ColumnName;
				switch (text)
				{
				case "DAmount":
					// A row may carry an amount on only one side; when both are non-null and both
					// non-zero, the row gets an error, otherwise any earlier error is cleared.
					if (e.Row["DAmount"].GetType() != typeof(DBNull) && e.Row["CAmount"].GetType() != typeof(DBNull))
					{
						if (Convert.ToDecimal(e.Row["CAmount"]) != 0m && Convert.ToDecimal(e.Row["DAmount"]) != 0m)
						{
							e.Row.RowError = "借貸只能有一方有金額！";
						}
						else
						{
							e.Row.RowError = "";
						}
					}
					break;
				case "CAmount":
					if (e.Row["CAmount"].GetType() != typeof(DBNull) && e.Row["DAmount"].GetType() != typeof(DBNull))
					{
						if (Convert.ToDecimal(e.Row["CAmount"]) != 0m && Convert.ToDecimal(e.Row["DAmount"]) != 0m)
						{
							e.Row.RowError = "借貸只能有一方有金額！";
						}
						else
						{
							e.Row.RowError = "";
						}
					}
					else
					{
						// When either amount is null after a credit change, the debit is set to 0;
						// this raises ColumnChanged again for DAmount.
						e.Row["DAmount"] = 0;
					}
					break;
				case "ItemID":
					{
						// Fills the name from the account lookup; an empty result means the code
						// is unknown, and the error is put on the name column, which
						// CheckVOUDetail later finds blank.
						string itemValue_ItemChinesename = objGetData.GetItemValue_ItemChinesename(e.Row["ItemID"].ToString());
						e.Row["ItemChineseName"] = itemValue_ItemChinesename;
						if (itemValue_ItemChinesename != "")
						{
							e.Row.SetColumnError("ItemChineseName", "");
							e.Row.EndEdit();
						}
						else
						{
							e.Row.SetColumnError("ItemChineseName", "無此會計科目，請重新輸入！");
							e.Row.EndEdit();
						}
						break;
					}
				case "DepNo":
					{
						// Same pattern for departments: the name comes from the lookup, and an
						// unknown code leaves the name empty with an error on it.
						string depName = objGetData.GetDepName(e.Row["DepNo"].ToString());
						e.Row["DepName"] = depName;
						if (depName != "")
						{
							e.Row.SetColumnError("DepName", "");
							e.Row.EndEdit();
						}
						else
						{
							e.Row.SetColumnError("DepName", "無此部門編號，請重新輸入！");
							e.Row.EndEdit();
						}
						break;
					}
				}
				SumACCAmount();
			}
			catch (Exception ex)
			{
				IFMessage.Show(ex.Message, "error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Opens the matching picker dialog; only an OK result with a non-empty ID overwrites the
		/// code and name cells of the current draft row.
		/// </summary>
		private void cboAccItemList_MouseDown(object sender, EventArgs e)
		{
			try
			{
				switch (((UltraComboEditor)sender).Name.ToString())
				{
				case "cboAccItemList":
					{
						ACCBase.popupForm.frmSelectData frmSelectData2 = new ACCBase.popupForm.frmSelectData("ItemID1", false, 0, false);
						if (frmSelectData2.ShowDialog() == DialogResult.OK && frmSelectData2.DataID != "")
						{
							dgvAccVoucher.CurrentRow.Cells["dItemID"].Value = frmSelectData2.DataID;
							dgvAccVoucher.CurrentRow.Cells["dItemChineseName"].Value = frmSelectData2.DataName;
						}
						break;
					}
				case "cboDepList":
					{
						ACCBase.popupForm.frmSelectData frmSelectData = new ACCBase.popupForm.frmSelectData("DepNo", false, 0, false);
						if (frmSelectData.ShowDialog() == DialogResult.OK && frmSelectData.DataID != "")
						{
							dgvAccVoucher.CurrentRow.Cells["dDepNo"].Value = frmSelectData.DataID;
							dgvAccVoucher.CurrentRow.Cells["dDepName"].Value = frmSelectData.DataName;
						}
						break;
					}
				}
			}
			catch (Exception ex)
			{
				IFMessage.Show(ex.Message, "error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The only query precondition is a non-blank type; an empty type shows the type label's
		/// text in the warning.
		/// </summary>
		private bool CheckQueryData()
		{
			if (string.IsNullOrEmpty(cboType0.Text.Trim()))
			{
				IFMessage.Show(label1.Text.Trim() + "不可空白!", "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Handlers are detached and the header is unchecked before reloading, so the old selection
		/// cannot trigger sums against the new data.
		/// </summary>
		private void butQuery_Click(object sender, EventArgs e)
		{
			if (CheckQueryData())
			{
				ClearDGVEvent();
				cbHeader.ChangeCheckBoxWithoutFireEvent(false);
				RefreshData();
			}
		}

		/// <summary>
		/// Copies the filters of the current type into objTrunVou, loads the source data, and binds
		/// it when a MasterData table with rows comes back.
		/// </summary>
		private void RefreshData()
		{
			try
			{
				base.dgvSource.DataSource = null;
				switch (objTrunVou.CurrType)
				{
				case ACCDAL.VOU.TrunVouFromASS.iType.depreciation:
					// Dates go to the data object as DateTime.ToString text in the current
					// culture, not as DateTime values.
					objTrunVou.DepreBegDate = TwBegDate0.Value.ToString();
					objTrunVou.DepreEndDate = TwEndDate0.Value.ToString();
					objTrunVou.BegBatchNo = txdepreBegNo.Text.Trim();
					objTrunVou.EndBatchNo = txdepreEndNo.Text.Trim();
					objTrunVou.AssetName = txdepreName.Text.Trim();
					objTrunVou.BegAssetNo = txdepreBegID.Text.Trim();
					objTrunVou.EndAssetNo = txdepreEndID.Text.Trim();
					objTrunVou.BegClassNo = txdepreBegClass.Text.Trim();
					objTrunVou.EndClassNo = txdepreEndClass.Text.Trim();
					objTrunVou.BegdClassNo = txdepreBegdClass.Text.Trim();
					objTrunVou.EnddClassNo = txdepreEnddClass.Text.Trim();
					break;
				case ACCDAL.VOU.TrunVouFromASS.iType.Invoice:
					objTrunVou.InvoiceBegDate = TwBegDate1.Value.ToString();
					objTrunVou.InvoiceEndDate = TwEndDate1.Value.ToString();
					objTrunVou.BegInvoiceNo = txInvoiceBegNo.Text.Trim();
					objTrunVou.EndInvoiceNo = txInvoiceEndNo.Text.Trim();
					// An unselected combo (-1) is sent as 0, the same index as the blank first
					// item.
					objTrunVou.InvoiceTaxType = ((cboInvoiceTaxType.SelectedIndex == -1) ? 0 : cboInvoiceTaxType.SelectedIndex);
					objTrunVou.InvoiceType = ((cboInvoiceType.SelectedIndex == -1) ? 0 : cboInvoiceType.SelectedIndex);
					objTrunVou.InvoiceNote = txInvoiceNote.Text.Trim();
					break;
				}
				dsData = objTrunVou.CreateDataSet();
				// A null result, a missing MasterData table or zero rows all end in the same
				// no-data message and leave the draft editor disabled.
				if (dsData == null || !dsData.Tables.Contains("MasterData") || dsData.Tables["MasterData"].Rows.Count <= 0)
				{
					IFMessage.Show("查無資料!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
					plTrunItem.Enabled = false;
				}
				else
				{
					base.dgvSource.DataSource = dsData;
					base.dgvSource.DataMember = "MasterData";
					dtInvoiceMaster = dsData.Tables["MasterData"];
					dtInvoiceDetail = dsData.Tables["DetailData"];
					// The selection and cell-tracking handlers are attached only after data is
					// bound, and butQuery detaches them first, so each query leaves one
					// subscription.
					base.dgvSource.CellContentClick += dgvSource_CellContentClick;
					dgvAccVoucher.CurrentCellChanged += dgvAccVoucher_CurrentCellChanged;
					plTrunItem.Enabled = true;
					IFMessage.Show("資料搜尋完成!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
				}
				dtVoucher.ColumnChanged += dtVoucher_ColumnChanged;
			}
			catch (Exception ex)
			{
				// On failure the handlers are detached and the grid is cleared, so no half-loaded
				// data can be summed.
				ClearDGVEvent();
				IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
				base.dgvSource.DataSource = null;
			}
		}

		/// <summary>
		/// Builds the final detail lines from the draft, shows them for confirmation, and saves on
		/// OK; nothing is written if validation fails or the preview is cancelled.
		/// </summary>
		private void bnYes0_Click(object sender, EventArgs e)
		{
			if (chktextbox && CheckVouData())
			{
				string text = "";
				// With 20 or more checked records the generated note, which joins one identifier
				// per record, is treated as too long, so a custom note is required.
				if (countChk >= 20 && !checkNoteBox.Checked)
				{
					IFMessage.Show("所切轉的單據已超出摘要可顯示的字數限制，請勾選自訂摘要!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
					return;
				}
				// Clone copies only the template schema; the new table belongs to no DataSet,
				// which CreateVouData needs when it adds it to its own set.
				DataTable dataTable = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
				int num = 1;
				foreach (DataRow row in dtVoucher.Rows)
				{
					// Every line gets either its own generated note or the single custom note from
					// txNote1.
					text = ((!checkNoteBox.Checked) ? row["Notes"].ToString() : txNote1.Text.Trim());
					DataRow dataRow = dataTable.NewRow();
					// Lines are numbered from 1 in draft order; the draft's DAmount and CAmount
					// become CurrDAmount and CurrCAmount.
					dataRow["SEQ"] = num;
					dataRow["ItemID"] = row["ItemID"];
					dataRow["DepNo"] = row["DepNo"];
					dataRow["DepName"] = row["DepName"];
					dataRow["CurrDAmount"] = row["DAmount"];
					dataRow["CurrCAmount"] = row["CAmount"];
					dataRow["Notes"] = text;
					dataTable.Rows.Add(dataRow);
					num++;
				}
				frmVoucherView frmVoucherView = new frmVoucherView(dataTable);
				if (frmVoucherView.ShowDialog() == DialogResult.OK)
				{
					// CreateVouData returns an empty string on any failure, so only a non-empty
					// number counts as success.
					string text2 = CreateVouData(dataTable);
					if (!string.IsNullOrEmpty(text2))
					{
						IFMessage.Show("傳票資料產生完成!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.OK);
						txVoucherID0.Text = text2;
						// After a save the source grid is cleared and the date and header note are
						// locked, so the same records cannot be turned into a voucher twice from
						// this screen.
						ClearDGVEvent();
						base.dgvSource.DataSource = null;
						cbHeader.ChangeCheckBoxWithoutFireEvent(false);
						TwVoucherDate0.Enabled = false;
						txNotes0.ReadOnly = true;
						cboAccItemList.Visible = false;
						cboDepList.Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// Strips the three-letter prefix from the combo's name, for example cbodepreBegNo becomes
		/// depreBegNo, and uses it as the lookup key for frmSelectQuery.
		/// </summary>
		private void cboBegNo_MouseDown(object sender, MouseEventArgs e)
		{
			frmSelectQuery frmSelectQuery = new frmSelectQuery(((ComboBox)sender).Name.Substring(3), dsSelect);
			frmSelectQuery.SetParentForm = this;
			string name = ((ComboBox)sender).Name.Substring(3);
			// Because && short-circuits, ShowDialog runs only in the branch whose name matches, so
			// the picker opens once; the chosen ID goes into both the combo and the text box that
			// RefreshData reads.
			if (name == "depreBegNo" && frmSelectQuery.ShowDialog() == DialogResult.OK && frmSelectQuery.DataID != "")
			{
				cbodepreBegNo.Text = frmSelectQuery.DataID;
				txdepreBegNo.Text = frmSelectQuery.DataID;
				cbodepreBegNo.Focus();
			}
			else if (name == "depreEndNo" && frmSelectQuery.ShowDialog() == DialogResult.OK && frmSelectQuery.DataID != "")
			{
				cbodepreEndNo.Text = frmSelectQuery.DataID;
				txdepreEndNo.Text = frmSelectQuery.DataID;
				cbodepreEndNo.Focus();
			}
			else if (name == "depreBegID" && frmSelectQuery.ShowDialog() == DialogResult.OK && frmSelectQuery.DataID != "")
			{
				cbodepreBegID.Text = frmSelectQuery.DataID;
				txdepreBegID.Text = frmSelectQuery.DataID;
				cbodepreBegID.Focus();
			}
			else if (name == "depreEndID" && frmSelectQuery.ShowDialog() == DialogResult.OK && frmSelectQuery.DataID != "")
			{
				cbodepreEndID.Text = frmSelectQuery.DataID;
				txdepreEndID.Text = frmSelectQuery.DataID;
				cbodepreEndID.Focus();
			}
			else if (name == "depreBegClass" && frmSelectQuery.ShowDialog() == DialogResult.OK && frmSelectQuery.DataID != "")
			{
				cbodepreBegClass.Text = frmSelectQuery.DataID;
				txdepreBegClass.Text = frmSelectQuery.DataID;
				cbodepreBegClass.Focus();
			}
			else if (name == "depreEndClass" && frmSelectQuery.ShowDialog() == DialogResult.OK && frmSelectQuery.DataID != "")
			{
				cbodepreEndClass.Text = frmSelectQuery.DataID;
				txdepreEndClass.Text = frmSelectQuery.DataID;
				cbodepreEndClass.Focus();
			}
			else if (name == "depreBegdClass" && frmSelectQuery.ShowDialog() == DialogResult.OK && frmSelectQuery.DataID != "")
			{
				cbodepreBegdClass.Text = frmSelectQuery.DataID;
				txdepreBegdClass.Text = frmSelectQuery.DataID;
				cbodepreBegdClass.Focus();
			}
			else if (name == "depreEnddClass" && frmSelectQuery.ShowDialog() == DialogResult.OK && frmSelectQuery.DataID != "")
			{
				cbodepreEnddClass.Text = frmSelectQuery.DataID;
				txdepreEnddClass.Text = frmSelectQuery.DataID;
				cbodepreEnddClass.Focus();
			}
		}

		/// <summary>
		/// True as soon as any grid row has dChk checked; an unbound grid counts as no selection.
		/// </summary>
		private bool CheckSelectBill()
		{
			if (base.dgvSource.DataSource == null)
			{
				return false;
			}
			foreach (DataGridViewRow row in base.dgvSource.Rows)
			{
				if (Convert.ToBoolean(((DataGridViewCheckBoxCell)row.Cells["dChk"]).Value))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Stops at the first draft line with an empty account code, account name, department code
		/// or department name, and warns about that field.
		/// </summary>
		private bool CheckVOUDetail()
		{
			foreach (DataRow row in dtVoucher.Rows)
			{
				if (string.IsNullOrEmpty(row["ItemID"].ToString()))
				{
					IFMessage.Show("此會計科目不可空白!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
					return false;
				}
				if (string.IsNullOrEmpty(row["ItemChineseName"].ToString()))
				{
					IFMessage.Show("此會計科目名稱不可空白!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
					return false;
				}
				if (string.IsNullOrEmpty(row["DepNo"].ToString()))
				{
					IFMessage.Show("此部門不可空白!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
					return false;
				}
				if (string.IsNullOrEmpty(row["DepName"].ToString()))
				{
					IFMessage.Show("此部門名稱不可空白!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Debits must equal credits across all draft lines; for example, a 1000 debit and a 1000
		/// credit pass, while 1000 against 999.5 fails.
		/// </summary>
		private bool CheckBalance()
		{
			decimal num = 0m;
			decimal num2 = 0m;
			foreach (DataRow row in dtVoucher.Rows)
			{
				num += Convert.ToDecimal(row["DAmount"]);
				num2 += Convert.ToDecimal(row["CAmount"]);
			}
			return num == num2;
		}

		/// <summary>
		/// Checks run in a fixed order and stop at the first failure: closing date, selection,
		/// custom note, balance, then line completeness.
		/// </summary>
		private bool CheckVouData()
		{
			// The closing date is stored per accounting standard, under a key built from
			// accCloseDate and AccStandard, and parsed as en-US text; a voucher date on or before
			// it is rejected.
			DateTime dateTime = DateTime.Parse(objUtility.GetParValue("accCloseDate" + objUtility.AccStandard), new CultureInfo("en-US"));
			if (TwVoucherDate0.Value <= dateTime)
			{
				IFMessage.Show("日期小於最後結轉日，不可切轉傳票", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
				return false;
			}
			if (!CheckSelectBill())
			{
				IFMessage.Show("請選擇資料明細，否則無法產生傳票！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
				return false;
			}
			// A ticked custom note must hold real text; the grey placeholder or whitespace is
			// refused.
			if (checkNoteBox.Checked && (txNote1.Text == "以此摘要內容顯示於傳票資料內" || string.IsNullOrWhiteSpace(txNote1.Text)))
			{
				IFMessage.Show("請輸入自訂摘要文字!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
				return false;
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
		/// Adds up debits and credits over draft lines where both amounts are non-null; a row with
		/// either value null is skipped.
		/// </summary>
		private void SumACCAmount()
		{
			decimal d = 0m;
			decimal d2 = 0m;
			foreach (DataRow row in dtVoucher.Rows)
			{
				if (row["DAmount"].GetType() != typeof(DBNull) && row["CAmount"].GetType() != typeof(DBNull))
				{
					d += Convert.ToDecimal(row["DAmount"]);
					d2 += Convert.ToDecimal(row["CAmount"]);
				}
			}
		}

		/// <summary>
		/// Rebuilds the invoice draft from checked master rows, splitting child amounts into seven
		/// buckets by TableType and adding a tax line and a balancing total line.
		/// </summary>
		private void SumInvoice()
		{
			decimal d = 0m;
			decimal d2 = 0m;
			decimal d3 = 0m;
			decimal d4 = 0m;
			decimal d5 = 0m;
			decimal d6 = 0m;
			decimal d7 = 0m;
			decimal d8 = 0m;
			decimal d9 = 0m;
			string text = "";
			int num = 0;
			countChk = 0;
			// Sign per invoice class: classes 0 and 3 add, 1 and 2 subtract; b is declared outside
			// the loop, so any other class keeps the previous row's sign, which starts at 1.
			sbyte b = 1;
			string text2 = objUtility.GetParValue("accDepNo").Trim();
			foreach (DataRow row in dtInvoiceMaster.Rows)
			{
				if (!Convert.ToBoolean(row["iChecked"]))
				{
					continue;
				}
				// These constant cases match only when the boxed column value is an int equal to
				// the case value.
				switch (row["InvoiceClass"])
				{
				case 0:
				case 3:
					b = 1;
					break;
				case 1:
				case 2:
					b = -1;
					break;
				}
				// d holds the signed invoice amount total and d2 the signed tax total; the total
				// line below is built from both.
				d += Convert.ToDecimal(row["Amount"]) * (decimal)b;
				d2 += Convert.ToDecimal(row["Tax"]) * (decimal)b;
				// A comma is added before each checked master row after the first, even when that
				// row has no children.
				if (num > 0)
				{
					text += ",";
				}
				num++;
				bool flag = false;
				// Only the first child row adds its InvoiceNo to the note; every child still adds
				// its signed Amount to the bucket for its TableType 0 to 6 (d3 to d9).
				foreach (DataRow item in row.GetChildRows("MasterDetail").AsEnumerable())
				{
					row.GetChildRows("MasterDetail").Count();
					switch (item["TableType"])
					{
					case 0:
						d3 += Convert.ToDecimal(item["Amount"]) * (decimal)b;
						if (!flag)
						{
							text += item["InvoiceNo"].ToString();
							flag = true;
						}
						break;
					case 1:
						d4 += Convert.ToDecimal(item["Amount"]) * (decimal)b;
						if (!flag)
						{
							text += item["InvoiceNo"].ToString();
							flag = true;
						}
						break;
					case 2:
						d5 += Convert.ToDecimal(item["Amount"]) * (decimal)b;
						if (!flag)
						{
							text += item["InvoiceNo"].ToString();
							flag = true;
						}
						break;
					case 3:
						d6 += Convert.ToDecimal(item["Amount"]) * (decimal)b;
						if (!flag)
						{
							text += item["InvoiceNo"].ToString();
							flag = true;
						}
						break;
					case 4:
						d7 += Convert.ToDecimal(item["Amount"]) * (decimal)b;
						if (!flag)
						{
							text += item["InvoiceNo"].ToString();
							flag = true;
						}
						break;
					case 5:
						d8 += Convert.ToDecimal(item["Amount"]) * (decimal)b;
						if (!flag)
						{
							text += item["InvoiceNo"].ToString();
							flag = true;
						}
						break;
					case 6:
						d9 += Convert.ToDecimal(item["Amount"]) * (decimal)b;
						if (!flag)
						{
							text += item["InvoiceNo"].ToString();
							flag = true;
						}
						break;
					}
				}
				countChk++;
			}
			// The draft is always rebuilt from scratch, so manual edits to earlier draft lines are
			// lost whenever the selection changes.
			dtVoucher.Clear();
			DataRow dataRow = dtVoucher.NewRow();
			dataRow["ItemID"] = "請輸入『自訂』的科目";
			dataRow["DepNo"] = ((!string.IsNullOrEmpty(text2)) ? text2 : "");
			dataRow["Notes"] = cboType0.SelectedItem.ToString() + ":" + text;
			// A positive bucket becomes a debit and a negative one a credit of its absolute value;
			// a zero bucket gives D+C of 0 and is not added.
			dataRow["DAmount"] = ((d3 > 0m) ? d3 : 0m);
			dataRow["CAmount"] = ((d3 > 0m) ? 0m : (d3 * -1m));
			if (Convert.ToDecimal(dataRow["DAmount"]) + Convert.ToDecimal(dataRow["CAmount"]) > 0m)
			{
				dtVoucher.Rows.Add(dataRow);
			}
			dataRow = dtVoucher.NewRow();
			dataRow["ItemID"] = "請輸入『固資購入』的科目";
			dataRow["DepNo"] = ((!string.IsNullOrEmpty(text2)) ? text2 : "");
			dataRow["Notes"] = cboType0.SelectedItem.ToString() + ":" + text;
			dataRow["DAmount"] = ((d4 > 0m) ? d4 : 0m);
			dataRow["CAmount"] = ((d4 > 0m) ? 0m : (d4 * -1m));
			if (Convert.ToDecimal(dataRow["DAmount"]) + Convert.ToDecimal(dataRow["CAmount"]) > 0m)
			{
				dtVoucher.Rows.Add(dataRow);
			}
			dataRow = dtVoucher.NewRow();
			dataRow["ItemID"] = "請輸入『固資改良』的科目";
			dataRow["DepNo"] = ((!string.IsNullOrEmpty(text2)) ? text2 : "");
			dataRow["Notes"] = cboType0.SelectedItem.ToString() + ":" + text;
			dataRow["DAmount"] = ((d5 > 0m) ? d5 : 0m);
			dataRow["CAmount"] = ((d5 > 0m) ? 0m : (d5 * -1m));
			if (Convert.ToDecimal(dataRow["DAmount"]) + Convert.ToDecimal(dataRow["CAmount"]) > 0m)
			{
				dtVoucher.Rows.Add(dataRow);
			}
			dataRow = dtVoucher.NewRow();
			dataRow["ItemID"] = "請輸入『固資維修』的科目";
			dataRow["DepNo"] = ((!string.IsNullOrEmpty(text2)) ? text2 : "");
			dataRow["Notes"] = cboType0.SelectedItem.ToString() + ":" + text;
			dataRow["DAmount"] = ((d6 > 0m) ? d6 : 0m);
			dataRow["CAmount"] = ((d6 > 0m) ? 0m : (d6 * -1m));
			if (Convert.ToDecimal(dataRow["DAmount"]) + Convert.ToDecimal(dataRow["CAmount"]) > 0m)
			{
				dtVoucher.Rows.Add(dataRow);
			}
			dataRow = dtVoucher.NewRow();
			dataRow["ItemID"] = "請輸入『固資處分』的科目";
			dataRow["DepNo"] = ((!string.IsNullOrEmpty(text2)) ? text2 : "");
			dataRow["Notes"] = cboType0.SelectedItem.ToString() + ":" + text;
			dataRow["DAmount"] = ((d7 > 0m) ? d7 : 0m);
			dataRow["CAmount"] = ((d7 > 0m) ? 0m : (d7 * -1m));
			if (Convert.ToDecimal(dataRow["DAmount"]) + Convert.ToDecimal(dataRow["CAmount"]) > 0m)
			{
				dtVoucher.Rows.Add(dataRow);
			}
			dataRow = dtVoucher.NewRow();
			dataRow["ItemID"] = "請輸入『消耗品進貨』的科目";
			dataRow["DepNo"] = ((!string.IsNullOrEmpty(text2)) ? text2 : "");
			dataRow["Notes"] = cboType0.SelectedItem.ToString() + ":" + text;
			dataRow["DAmount"] = ((d8 > 0m) ? d8 : 0m);
			dataRow["CAmount"] = ((d8 > 0m) ? 0m : (d8 * -1m));
			if (Convert.ToDecimal(dataRow["DAmount"]) + Convert.ToDecimal(dataRow["CAmount"]) > 0m)
			{
				dtVoucher.Rows.Add(dataRow);
			}
			dataRow = dtVoucher.NewRow();
			dataRow["ItemID"] = "請輸入『消耗品退出』的科目";
			dataRow["DepNo"] = ((!string.IsNullOrEmpty(text2)) ? text2 : "");
			dataRow["Notes"] = cboType0.SelectedItem.ToString() + ":" + text;
			dataRow["DAmount"] = ((d9 > 0m) ? d9 : 0m);
			dataRow["CAmount"] = ((d9 > 0m) ? 0m : (d9 * -1m));
			if (Convert.ToDecimal(dataRow["DAmount"]) + Convert.ToDecimal(dataRow["CAmount"]) > 0m)
			{
				dtVoucher.Rows.Add(dataRow);
			}
			dataRow = dtVoucher.NewRow();
			// Example: invoice class 0 with Amount 1000, Tax 50 and one child of TableType 1 with
			// Amount 1000 gives a 1000 debit on the second line, a 50 tax debit, and a 1050 credit
			// on the total line.
			dataRow["ItemID"] = "請輸入『稅額』的科目";
			dataRow["DepNo"] = ((!string.IsNullOrEmpty(text2)) ? text2 : "");
			dataRow["Notes"] = cboType0.SelectedItem.ToString() + ":" + text;
			dataRow["DAmount"] = ((d2 > 0m) ? d2 : 0m);
			dataRow["CAmount"] = ((d2 > 0m) ? 0m : (d2 * -1m));
			if (Convert.ToDecimal(dataRow["DAmount"]) + Convert.ToDecimal(dataRow["CAmount"]) > 0m)
			{
				dtVoucher.Rows.Add(dataRow);
			}
			dataRow = dtVoucher.NewRow();
			dataRow["ItemID"] = "請輸入『總額』的科目";
			dataRow["DepNo"] = ((!string.IsNullOrEmpty(text2)) ? text2 : "");
			dataRow["Notes"] = cboType0.SelectedItem.ToString() + ":" + text;
			// When d is positive the total goes to credit as d+d2; otherwise to debit as -(d+d2).
			// For a class-1 invoice of 1000 plus 50 tax, d is -1000 and d2 is -50, giving a 1050
			// debit against 1000 and 50 of credits.
			dataRow["DAmount"] = ((d > 0m) ? 0m : ((d + d2) * -1m));
			dataRow["CAmount"] = ((d > 0m) ? (d + d2) : 0m);
			if (Convert.ToDecimal(dataRow["DAmount"]) + Convert.ToDecimal(dataRow["CAmount"]) > 0m)
			{
				dtVoucher.Rows.Add(dataRow);
			}
			// Rebinding refreshes the draft grid; with nothing checked the header checkbox is also
			// reset without firing its handler.
			dgvAccVoucher.DataSource = dtVoucher;
			if (countChk <= 0)
			{
				cbHeader.ChangeCheckBoxWithoutFireEvent(false);
			}
			SumACCAmount();
		}

		/// <summary>
		/// Sums the amount cell of every checked grid row and produces one debit line and one
		/// credit line of the same total, so the draft always balances.
		/// </summary>
		private void SumDepreciation()
		{
			decimal d = 0m;
			string text = "折舊:";
			int num = 0;
			countChk = 0;
			string text2 = objUtility.GetParValue("accDepNo").Trim();
			foreach (DataGridViewRow row in base.dgvSource.Rows)
			{
				if (Convert.ToBoolean(row.Cells["dChk"].Value))
				{
					if (num > 0)
					{
						text += ",";
					}
					d += Convert.ToDecimal(row.Cells["d7"].Value);
					// Each checked row adds its d1, d3 and d8 values joined by dashes, for example
					// B1-7-3, with rows separated by commas after the depreciation prefix.
					text = text + row.Cells["d1"].Value.ToString() + "-" + row.Cells["d3"].Value.ToString() + "-" + row.Cells["d8"].Value.ToString();
					num++;
					countChk++;
				}
			}
			dtVoucher.Clear();
			DataRow dataRow = dtVoucher.NewRow();
			dataRow["ItemID"] = "請輸入『折舊』的科目";
			dataRow["DepNo"] = ((!string.IsNullOrEmpty(text2)) ? text2 : "");
			dataRow["Notes"] = text;
			dataRow["CAmount"] = 0;
			dataRow["DAmount"] = d;
			// With nothing checked the total is 0, both lines fail the > 0 test, and the draft is
			// left empty.
			if (Convert.ToDecimal(dataRow["DAmount"]) + Convert.ToDecimal(dataRow["CAmount"]) > 0m)
			{
				dtVoucher.Rows.Add(dataRow);
			}
			dataRow = dtVoucher.NewRow();
			dataRow["ItemID"] = "請輸入『累計折舊』的科目";
			dataRow["DepNo"] = ((!string.IsNullOrEmpty(text2)) ? text2 : "");
			dataRow["Notes"] = text;
			dataRow["DAmount"] = 0;
			dataRow["CAmount"] = d;
			if (Convert.ToDecimal(dataRow["DAmount"]) + Convert.ToDecimal(dataRow["CAmount"]) > 0m)
			{
				dtVoucher.Rows.Add(dataRow);
			}
			dgvAccVoucher.DataSource = dtVoucher;
			if (countChk <= 0)
			{
				cbHeader.ChangeCheckBoxWithoutFireEvent(false);
			}
			SumACCAmount();
		}

		/// <summary>
		/// Shows the matching lookup editor only while the current cell is in the account-code or
		/// department-code column; every other cell leaves both hidden.
		/// </summary>
		private void dgvAccVoucher_CurrentCellChanged(object sender, EventArgs e)
		{
			try
			{
				SetDGVComboboxVisible();
				if (dgvAccVoucher.CurrentCell == null)
				{
					return;
				}
				DataGridViewRow currentRow = dgvAccVoucher.CurrentRow;
				switch (dgvAccVoucher.Columns[dgvAccVoucher.CurrentCell.ColumnIndex].Name)
				{
				case "dItemID":
					currentRow.Cells["dItemID"].Value.ToString();
					// The editor is 20 pixels wide, as tall as the cell, and aligned to the cell's
					// right edge, so it sits over the end of the cell.
					cboAccItemList.Width = 20;
					cboAccItemList.Height = dgvAccVoucher.GetCellDisplayRectangle(dgvAccVoucher.CurrentCell.ColumnIndex, dgvAccVoucher.CurrentCell.RowIndex, cutOverflow: true).Height;
					cboAccItemList.Left = dgvAccVoucher.GetCellDisplayRectangle(dgvAccVoucher.CurrentCell.ColumnIndex, dgvAccVoucher.CurrentCell.RowIndex, cutOverflow: true).Right - cboAccItemList.Width;
					cboAccItemList.Top = dgvAccVoucher.GetCellDisplayRectangle(dgvAccVoucher.CurrentCell.ColumnIndex, dgvAccVoucher.CurrentCell.RowIndex, cutOverflow: true).Top;
					cboAccItemList.Visible = true;
					break;
				case "dDepNo":
					currentRow.Cells["dDepNo"].Value.ToString();
					cboDepList.Width = 20;
					cboDepList.Height = dgvAccVoucher.GetCellDisplayRectangle(dgvAccVoucher.CurrentCell.ColumnIndex, dgvAccVoucher.CurrentCell.RowIndex, cutOverflow: true).Height;
					cboDepList.Left = dgvAccVoucher.GetCellDisplayRectangle(dgvAccVoucher.CurrentCell.ColumnIndex, dgvAccVoucher.CurrentCell.RowIndex, cutOverflow: true).Right - cboDepList.Width;
					cboDepList.Top = dgvAccVoucher.GetCellDisplayRectangle(dgvAccVoucher.CurrentCell.ColumnIndex, dgvAccVoucher.CurrentCell.RowIndex, cutOverflow: true).Top;
					cboDepList.Visible = true;
					break;
				}
			}
			catch (Exception ex)
			{
				IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Builds a three-table DataSet (header, source links, detail) and hands it to RunAddData;
		/// returns the new voucher number or an empty string on failure.
		/// </summary>
		private string CreateVouData(DataTable dtVoucherDetail)
		{
			string result = "";
			try
			{
				DataSet dataSet = new DataSet();
				DataTable dataTable = new DataTable();
				dataTable.TableName = "AccVoucher";
				foreach (DataColumn column in dsVOUTemplate.Tables["AccVoucher"].Columns)
				{
					// The header and link tables copy only the template's column names, typed as
					// strings, so every value set below is stored as text.
					DataColumn column2 = new DataColumn(column.ColumnName, Type.GetType("System.String"));
					dataTable.Columns.Add(column2);
				}
				dataSet.Tables.Add(dataTable);
				DataTable dataTable2 = new DataTable();
				dataTable2.TableName = "TrunVou";
				foreach (DataColumn column3 in dsVOUTemplate.Tables["TrunVou"].Columns)
				{
					DataColumn column4 = new DataColumn(column3.ColumnName, Type.GetType("System.String"));
					dataTable2.Columns.Add(column4);
				}
				dataSet.Tables.Add(dataTable2);
				// The detail table passed in must not already belong to another DataSet, which is
				// why bnYes0 passes a fresh clone.
				dataSet.Tables.Add(dtVoucherDetail);
				string date = "";
				date = TwVoucherDate0.Value.ToString();
				try
				{
					// The voucher number is issued for the voucher date; an empty number is
					// treated as an error and rethrown with a prefix, which the outer catch turns
					// into an empty result.
					result = ACCPub.VOU.VOU100.GetProfile().AddID(date);
					if (string.IsNullOrEmpty(result))
					{
						throw new ArgumentNullException("取得傳票號碼發生錯誤");
					}
				}
				catch (Exception ex)
				{
					throw new Exception("傳票編號發生錯誤" + ex.Message);
				}
				DataRow dataRow = dataTable.NewRow();
				dataRow["VoucherID"] = result;
				dataRow["VoucherType"] = "3";
				dataRow["SysUser"] = WinAppHelper.GetCurrentUserNo;
				dataRow["SysDate"] = DateTime.Now;
				dataRow["Status"] = "1";
				dataRow["VoucherDate"] = Convert.ToDateTime(TwVoucherDate0.Value);
				dataRow["Notes"] = txNotes0.Text.Trim();
				// Header amount is the sum of line debits; since CheckBalance ran first, it equals
				// the credit sum too.
				dataRow["Amount"] = dtVoucherDetail.AsEnumerable().Sum((DataRow row) => Convert.ToDecimal(row["CurrDAmount"]));
				dataRow["CurrName"] = objUtility.GetParValue("accCur");
				dataRow["ExcRate"] = "1";
				switch (objTrunVou.CurrType)
				{
				case ACCDAL.VOU.TrunVouFromASS.iType.depreciation:
					dataRow["Source"] = "轉自固定資產折舊-" + WinAppHelper.GetCurrentUserNo;
					break;
				case ACCDAL.VOU.TrunVouFromASS.iType.Invoice:
					dataRow["Source"] = "轉自固定資產憑證-" + WinAppHelper.GetCurrentUserNo;
					break;
				}
				dataTable.Rows.Add(dataRow);
				// One link row per checked source row ties it to the new voucher: depreciation
				// rows record batch, asset number, period and amount, while invoice rows record
				// the invoice number and amount.
				switch (objTrunVou.CurrType)
				{
				case ACCDAL.VOU.TrunVouFromASS.iType.depreciation:
					foreach (DataGridViewRow row3 in base.dgvSource.Rows)
					{
						if (Convert.ToBoolean(row3.Cells["dChk"].Value))
						{
							DataRow dataRow2 = dataTable2.NewRow();
							dataRow2["TrunType"] = cboType0.SelectedIndex + 1;
							dataRow2["TrunNo"] = "";
							dataRow2["TrunDate"] = DateTime.Today;
							dataRow2["VoucherID"] = result;
							dataRow2["Amount"] = row3.Cells["d7"].Value;
							dataRow2["BatchNo"] = row3.Cells["d1"].Value;
							dataRow2["AssetNo"] = row3.Cells["d3"].Value;
							dataRow2["Period"] = row3.Cells["d8"].Value;
							dataTable2.Rows.Add(dataRow2);
						}
					}
					break;
				case ACCDAL.VOU.TrunVouFromASS.iType.Invoice:
					foreach (DataGridViewRow row in base.dgvSource.Rows)
					{
						if (Convert.ToBoolean(row.Cells["dChk"].Value))
						{
							DataRow dataRow3 = dataTable2.NewRow();
							dataRow3["TrunType"] = cboType0.SelectedIndex + 1;
							dataRow3["TrunNo"] = row.Cells["d1"].Value;
							dataRow3["TrunDate"] = DateTime.Today;
							dataRow3["VoucherID"] = result;
							dataRow3["Amount"] = row.Cells["d4"].Value;
							dataRow3["BatchNo"] = "";
							dataRow3["AssetNo"] = "";
							dataRow3["Period"] = "";
							dataTable2.Rows.Add(dataRow3);
						}
					}
					break;
				}
				// A false return from RunAddData also clears the result, so the caller sees the
				// same empty-string failure as for an exception.
				if (!objTrunVou.RunAddData(dataSet))
				{
					result = "";
					IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
				}
			}
			catch (Exception ex2)
			{
				result = "";
				IFMessage.Show("CreateVouDataError:" + ex2.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
			}
			return result;
		}

		/// <summary>
		/// Validates typed amounts only while an editor is open in the debit or credit column;
		/// other columns pass through unchanged.
		/// </summary>
		private void dgvAccVoucher_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (dgvAccVoucher.EditingControl == null)
			{
				return;
			}
			string text = dgvAccVoucher.Columns[e.ColumnIndex].Name;
			decimal result;
			if (!(text == "dDAmount"))
			{
				if (!(text == "dCAmount"))
				{
					return;
				}
			}
			else
			{
				if (e.FormattedValue.ToString().Trim() == "")
				{
					// A blank entry clears the editor text, but the TryParse below still fails on
					// the blank and cancels the edit with a format error.
					dgvAccVoucher.EditingControl.Text = null;
				}
				if (!decimal.TryParse(e.FormattedValue.ToString().Trim(), out result))
				{
					IFMessage.Show("輸入格式錯誤!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
					e.Cancel = true;
				}
				else if (result < 0m)
				{
					// A negative number is not rejected; the editor text is put back to the cell's
					// stored value instead.
					dgvAccVoucher.EditingControl.Text = dgvAccVoucher[e.ColumnIndex, e.RowIndex].Value.ToString();
				}
				return;
			}
			if (e.FormattedValue.ToString().Trim() == "")
			{
				dgvAccVoucher.EditingControl.Text = null;
			}
			if (!decimal.TryParse(e.FormattedValue.ToString().Trim(), out result))
			{
				IFMessage.Show("輸入格式錯誤!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
				e.Cancel = true;
			}
			else if (result < 0m)
			{
				dgvAccVoucher.EditingControl.Text = dgvAccVoucher[e.ColumnIndex, e.RowIndex].Value.ToString();
			}
		}

		/// <summary>
		/// Opens the voucher print dialog with type 3, the same VoucherType that CreateVouData
		/// writes.
		/// </summary>
		private void butPrint_Click(object sender, EventArgs e)
		{
			frmVOU130Dlg frmVOU130Dlg = new frmVOU130Dlg(3);
			frmVOU130Dlg.ShowDialog();
		}

		/// <summary>
		/// Prints only the voucher shown in txVoucherID0, using its number and date for both ends
		/// of the range.
		/// </summary>
		private void bnVou0_Click(object sender, EventArgs e)
		{
			if (txVoucherID0.Text.Trim() != "")
			{
				PrintForm.frmVOU100Dlg obj = new ACCVOU.PrintForm.frmVOU100Dlg
				{
					BegID = txVoucherID0.Text.Trim(),
					EndID = txVoucherID0.Text.Trim(),
					BegDate = TwVoucherDate0.Value.ToString(),
					EndDate = TwVoucherDate0.Value.ToString(),
					Type = "3"
				};
				string parValue = objUtility.GetParValue("comPrintType");
				// An empty comPrintType parameter defaults to print type 0; a non-numeric value
				// throws from Convert.ToInt32.
				parValue = ((parValue == "") ? "0" : parValue);
				obj.cboPrintType.SelectedIndex = Convert.ToInt32(parValue);
				new ACCVOU.PrintForm.ReportForm(obj).ShowDialog(obj);
			}
		}

		/// <summary>
		/// Mirrors a checkbox change into iChecked by position, so the grid row index has to match
		/// the row index in dtInvoiceMaster.
		/// </summary>
		private void dgvSource_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (base.dgvSource.Columns[e.ColumnIndex].Name == "dChk")
			{
				if (Convert.ToBoolean(((DataGridViewCheckBoxCell)base.dgvSource.Rows[e.RowIndex].Cells[e.ColumnIndex]).Value))
				{
					dtInvoiceMaster.Rows[e.RowIndex]["iChecked"] = true;
				}
				else
				{
					dtInvoiceMaster.Rows[e.RowIndex]["iChecked"] = false;
				}
			}
		}

		/// <summary>
		/// Commits a checkbox edit as soon as it is dirty, so CellValueChanged runs on the click
		/// rather than when the cell loses focus.
		/// </summary>
		private void dgvSource_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (base.dgvSource.IsCurrentCellDirty)
			{
				base.dgvSource.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		/// <summary>
		/// Enter starts a query only when no source row is checked, so it cannot replace a
		/// selection in progress; the key is always passed on to the base form.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Return)
			{
				bool flag = false;
				foreach (DataGridViewRow row in base.dgvSource.Rows)
				{
					if (Convert.ToBoolean(((DataGridViewCheckBoxCell)row.Cells["dChk"]).Value))
					{
						flag = true;
						break;
					}
				}
				if (!flag)
				{
					butQuery_Click(null, null);
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Clears the grey placeholder when the note box gains focus; text typed by the user is
		/// kept.
		/// </summary>
		private void txNote1_Enter(object sender, EventArgs e)
		{
			if (txNote1.Text == "以此摘要內容顯示於傳票資料內")
			{
				txNote1.Text = "";
				txNote1.ForeColor = SystemColors.ControlText;
			}
		}

		/// <summary>
		/// Restores the placeholder when the box is left empty or whitespace, which CheckVouData
		/// then treats as no custom note.
		/// </summary>
		private void txNote1_Leave(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(txNote1.Text.Trim()))
			{
				txNote1.Text = "以此摘要內容顯示於傳票資料內";
				txNote1.ForeColor = SystemColors.ControlDark;
			}
		}

		/// <summary>
		/// Disposes designer components only when called from Dispose, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires the grid, button, type-combo and lookup-combo events to
		/// the handlers above; the blank first items of both invoice combos correspond to the value
		/// 0 that RefreshData sends for no selection.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle alternatingRowsDefaultCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle columnHeadersDefaultCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle rowHeadersDefaultCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle alternatingRowsDefaultCellStyle2 = new DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ACCVOU.TrunVouSourceForm.frmFromASS));
			DataGridViewCellStyle columnHeadersDefaultCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle rowHeadersDefaultCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			this.label1 = new System.Windows.Forms.Label();
			this.plTrunItem = new System.Windows.Forms.Panel();
			this.dgvAccVoucher = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
			this.dItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dItemChineseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dDepNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dDepName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dDAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dCAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel12 = new System.Windows.Forms.Panel();
			this.plVouInfo = new System.Windows.Forms.Panel();
			this.txNotes0 = new System.Windows.Forms.TextBox();
			this.TwVoucherDate0 = new iFreelancerWinTools.TWDateTimePicker();
			this.label9 = new System.Windows.Forms.Label();
			this.txVoucherID0 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.plAddVOU = new System.Windows.Forms.Panel();
			this.bnYes0 = new System.Windows.Forms.Button();
			this.bnVou0 = new System.Windows.Forms.Button();
			this.plVouInfoTitle = new System.Windows.Forms.Panel();
			this.txNote1 = new System.Windows.Forms.TextBox();
			this.checkNoteBox = new System.Windows.Forms.CheckBox();
			this.deprePanel = new System.Windows.Forms.Panel();
			this.txdepreEnddClass = new System.Windows.Forms.TextBox();
			this.txdepreEndClass = new System.Windows.Forms.TextBox();
			this.txdepreEndID = new System.Windows.Forms.TextBox();
			this.cbodepreEndID = new System.Windows.Forms.ComboBox();
			this.cbodepreEndClass = new System.Windows.Forms.ComboBox();
			this.cbodepreEnddClass = new System.Windows.Forms.ComboBox();
			this.txdepreBegID = new System.Windows.Forms.TextBox();
			this.cbodepreBegID = new System.Windows.Forms.ComboBox();
			this.lbID0 = new System.Windows.Forms.Label();
			this.txdepreName = new System.Windows.Forms.TextBox();
			this.lbldepreName = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.txdepreBegdClass = new System.Windows.Forms.TextBox();
			this.lbldepredClass = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.txdepreBegClass = new System.Windows.Forms.TextBox();
			this.lbldepreClass = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lbldepreID = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.TwBegDate0 = new iFreelancerWinTools.TWDateTimePicker();
			this.TwEndDate0 = new iFreelancerWinTools.TWDateTimePicker();
			this.txdepreEndNo = new System.Windows.Forms.TextBox();
			this.txdepreBegNo = new System.Windows.Forms.TextBox();
			this.lbldepreNo = new System.Windows.Forms.Label();
			this.lbldepreDate = new System.Windows.Forms.Label();
			this.cbodepreBegNo = new System.Windows.Forms.ComboBox();
			this.cbodepreEndNo = new System.Windows.Forms.ComboBox();
			this.cbodepreBegClass = new System.Windows.Forms.ComboBox();
			this.cbodepreBegdClass = new System.Windows.Forms.ComboBox();
			this.Invoicepanel = new System.Windows.Forms.Panel();
			this.cboInvoiceType = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txInvoiceNote = new System.Windows.Forms.TextBox();
			this.lblInvoiceNote = new System.Windows.Forms.Label();
			this.lblTaxType = new System.Windows.Forms.Label();
			this.lblInvoiceType = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.TwBegDate1 = new iFreelancerWinTools.TWDateTimePicker();
			this.TwEndDate1 = new iFreelancerWinTools.TWDateTimePicker();
			this.txInvoiceEndNo = new System.Windows.Forms.TextBox();
			this.txInvoiceBegNo = new System.Windows.Forms.TextBox();
			this.lblInvoiceNo = new System.Windows.Forms.Label();
			this.lblInvoiceDate = new System.Windows.Forms.Label();
			this.cboInvoiceTaxType = new System.Windows.Forms.ComboBox();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dChk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.d1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.d2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.d3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.d4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.d5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.d6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.d7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.d8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gbSearch.SuspendLayout();
			this.gbVouData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvSource)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.plTrunItem.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvAccVoucher)).BeginInit();
			this.panel12.SuspendLayout();
			this.plVouInfo.SuspendLayout();
			this.plAddVOU.SuspendLayout();
			this.plVouInfoTitle.SuspendLayout();
			this.deprePanel.SuspendLayout();
			this.Invoicepanel.SuspendLayout();
			base.SuspendLayout();
			this.gbSearch.Controls.Add(this.deprePanel);
			this.gbSearch.Controls.Add(this.label1);
			this.gbSearch.Controls.Add(this.Invoicepanel);
			this.gbSearch.Size = new System.Drawing.Size(1656, 176);
			this.gbSearch.Controls.SetChildIndex(this.panel1, 0);
			this.gbSearch.Controls.SetChildIndex(this.Invoicepanel, 0);
			this.gbSearch.Controls.SetChildIndex(this.label1, 0);
			this.gbSearch.Controls.SetChildIndex(this.cboType0, 0);
			this.gbSearch.Controls.SetChildIndex(this.deprePanel, 0);
			this.gbVouData.Controls.Add(this.plTrunItem);
			this.gbVouData.Controls.Add(this.panel12);
			this.gbVouData.Location = new System.Drawing.Point(0, 536);
			this.gbVouData.Size = new System.Drawing.Size(1656, 393);
			alternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(227, 229, 236);
			this.dgvSource.AlternatingRowsDefaultCellStyle = alternatingRowsDefaultCellStyle;
			this.dgvSource.AutoGenerateColumns = false;
			this.dgvSource.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dgvSource.BackgroundColor = System.Drawing.Color.FromArgb(244, 245, 247);
			columnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			columnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(163, 183, 214);
			columnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			columnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			columnHeadersDefaultCellStyle.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
			columnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
			columnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			columnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvSource.ColumnHeadersDefaultCellStyle = columnHeadersDefaultCellStyle;
			this.dgvSource.Columns.AddRange(this.dChk, this.d1, this.d2, this.d3, this.d4, this.d5, this.d6, this.d7, this.d8, this.Column1);
			defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			defaultCellStyle.BackColor = System.Drawing.Color.FromArgb(244, 245, 247);
			defaultCellStyle.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			defaultCellStyle.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
			defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
			defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvSource.DefaultCellStyle = defaultCellStyle;
			this.dgvSource.EnableHeadersVisualStyles = false;
			this.dgvSource.GridColor = System.Drawing.Color.FromArgb(181, 189, 201);
			rowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			rowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.White;
			rowHeadersDefaultCellStyle.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			rowHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			rowHeadersDefaultCellStyle.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
			rowHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
			rowHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			rowHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvSource.RowHeadersDefaultCellStyle = rowHeadersDefaultCellStyle;
			this.dgvSource.RowTemplate.Height = 24;
			this.dgvSource.Size = new System.Drawing.Size(1640, 293);
			this.dgvSource.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dgvSource_CellValueChanged);
			this.dgvSource.CurrentCellDirtyStateChanged += new System.EventHandler(dgvSource_CurrentCellDirtyStateChanged);
			this.butQuery.Click += new System.EventHandler(butQuery_Click);
			this.butPrint.Click += new System.EventHandler(butPrint_Click);
			this.groupBox2.Location = new System.Drawing.Point(0, 180);
			this.groupBox2.Size = new System.Drawing.Size(1656, 356);
			this.panel1.Location = new System.Drawing.Point(1343, 25);
			this.panel1.Size = new System.Drawing.Size(310, 148);
			this.cboType0.Size = new System.Drawing.Size(145, 28);
			this.cboType0.TabIndex = 275;
			this.cboType0.SelectedIndexChanged += new System.EventHandler(cboType0_SelectedIndexChanged);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 20);
			this.label1.TabIndex = 271;
			this.label1.Text = "類別";
			this.plTrunItem.Controls.Add(this.dgvAccVoucher);
			this.plTrunItem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.plTrunItem.Location = new System.Drawing.Point(3, 105);
			this.plTrunItem.Name = "plTrunItem";
			this.plTrunItem.Size = new System.Drawing.Size(1650, 285);
			this.plTrunItem.TabIndex = 4;
			alternatingRowsDefaultCellStyle2.BackColor = System.Drawing.Color.FromArgb(227, 229, 236);
			this.dgvAccVoucher.AlternatingRowsDefaultCellStyle = alternatingRowsDefaultCellStyle2;
			this.dgvAccVoucher.AutoSaveColumnWidth = true;
			this.dgvAccVoucher.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dgvAccVoucher.BackgroundColor = System.Drawing.Color.FromArgb(244, 245, 247);
			this.dgvAccVoucher.ColumnDataTypes = (System.Collections.Generic.Dictionary<string, System.Type>)resources.GetObject("dgvAccVoucher.ColumnDataTypes");
			columnHeadersDefaultCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			columnHeadersDefaultCellStyle2.BackColor = System.Drawing.Color.FromArgb(163, 183, 214);
			columnHeadersDefaultCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			columnHeadersDefaultCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			columnHeadersDefaultCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
			columnHeadersDefaultCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			columnHeadersDefaultCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvAccVoucher.ColumnHeadersDefaultCellStyle = columnHeadersDefaultCellStyle2;
			this.dgvAccVoucher.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvAccVoucher.Columns.AddRange(this.dItemID, this.dItemChineseName, this.dDepNo, this.dDepName, this.dDAmount, this.dCAmount, this.dNotes, this.Column2);
			this.dgvAccVoucher.DecimalColumnPrecision = (System.Collections.Generic.Dictionary<string, int>)resources.GetObject("dgvAccVoucher.DecimalColumnPrecision");
			this.dgvAccVoucher.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvAccVoucher.GridColor = System.Drawing.Color.FromArgb(181, 189, 201);
			this.dgvAccVoucher.Location = new System.Drawing.Point(0, 0);
			this.dgvAccVoucher.Name = "dgvAccVoucher";
			this.dgvAccVoucher.NegativeNumberColor = System.Drawing.Color.Red;
			rowHeadersDefaultCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			rowHeadersDefaultCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			rowHeadersDefaultCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			rowHeadersDefaultCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			rowHeadersDefaultCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
			rowHeadersDefaultCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			rowHeadersDefaultCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvAccVoucher.RowHeadersDefaultCellStyle = rowHeadersDefaultCellStyle2;
			this.dgvAccVoucher.RowTemplate.Height = 24;
			this.dgvAccVoucher.Size = new System.Drawing.Size(1650, 285);
			this.dgvAccVoucher.TabIndex = 0;
			this.dgvAccVoucher.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(dgvAccVoucher_CellValidating);
			this.dgvAccVoucher.CurrentCellChanged += new System.EventHandler(dgvAccVoucher_CurrentCellChanged);
			this.dItemID.DataPropertyName = "ItemID";
			this.dItemID.HeaderText = "會計科目";
			this.dItemID.Name = "dItemID";
			this.dItemID.Width = 248;
			this.dItemChineseName.DataPropertyName = "ItemChineseName";
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dItemChineseName.DefaultCellStyle = dataGridViewCellStyle;
			this.dItemChineseName.HeaderText = "科目名稱";
			this.dItemChineseName.Name = "dItemChineseName";
			this.dItemChineseName.ReadOnly = true;
			this.dItemChineseName.Width = 200;
			this.dDepNo.DataPropertyName = "DepNo";
			this.dDepNo.HeaderText = "部門代碼";
			this.dDepNo.Name = "dDepNo";
			this.dDepNo.Width = 120;
			this.dDepName.DataPropertyName = "DepName";
			this.dDepName.HeaderText = "部門名稱";
			this.dDepName.Name = "dDepName";
			this.dDepName.ReadOnly = true;
			this.dDAmount.DataPropertyName = "DAmount";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dDAmount.DefaultCellStyle = dataGridViewCellStyle2;
			this.dDAmount.HeaderText = "借方金額";
			this.dDAmount.Name = "dDAmount";
			this.dDAmount.Width = 120;
			this.dCAmount.DataPropertyName = "CAmount";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dCAmount.DefaultCellStyle = dataGridViewCellStyle3;
			this.dCAmount.HeaderText = "貸方金額";
			this.dCAmount.Name = "dCAmount";
			this.dCAmount.Width = 120;
			this.dNotes.DataPropertyName = "Notes";
			this.dNotes.HeaderText = "備註";
			this.dNotes.Name = "dNotes";
			this.dNotes.Width = 200;
			this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column2.HeaderText = "";
			this.Column2.Name = "Column2";
			this.panel12.Controls.Add(this.plVouInfo);
			this.panel12.Controls.Add(this.plAddVOU);
			this.panel12.Controls.Add(this.plVouInfoTitle);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel12.Location = new System.Drawing.Point(3, 25);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(1650, 80);
			this.panel12.TabIndex = 3;
			this.plVouInfo.Controls.Add(this.txNotes0);
			this.plVouInfo.Controls.Add(this.TwVoucherDate0);
			this.plVouInfo.Controls.Add(this.label9);
			this.plVouInfo.Controls.Add(this.txVoucherID0);
			this.plVouInfo.Controls.Add(this.label8);
			this.plVouInfo.Controls.Add(this.label2);
			this.plVouInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.plVouInfo.Location = new System.Drawing.Point(0, 0);
			this.plVouInfo.Name = "plVouInfo";
			this.plVouInfo.Size = new System.Drawing.Size(1372, 45);
			this.plVouInfo.TabIndex = 1;
			this.txNotes0.Location = new System.Drawing.Point(608, 7);
			this.txNotes0.Name = "txNotes0";
			this.txNotes0.Size = new System.Drawing.Size(528, 29);
			this.txNotes0.TabIndex = 243;
			this.TwVoucherDate0.Location = new System.Drawing.Point(101, 7);
			this.TwVoucherDate0.Name = "TwVoucherDate0";
			this.TwVoucherDate0.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			this.TwVoucherDate0.ShowText = "2024/10/08";
			this.TwVoucherDate0.Size = new System.Drawing.Size(145, 29);
			this.TwVoucherDate0.TabIndex = 0;
			this.TwVoucherDate0.Value = new System.DateTime(2025, 1, 9, 0, 0, 0, 0);
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(554, 12);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(41, 20);
			this.label9.TabIndex = 244;
			this.label9.Text = "備註";
			this.txVoucherID0.Location = new System.Drawing.Point(359, 7);
			this.txVoucherID0.Name = "txVoucherID0";
			this.txVoucherID0.ReadOnly = true;
			this.txVoucherID0.Size = new System.Drawing.Size(168, 29);
			this.txVoucherID0.TabIndex = 242;
			this.txVoucherID0.TabStop = false;
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(273, 12);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(73, 20);
			this.label8.TabIndex = 241;
			this.label8.Text = "傳票編號";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(73, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "傳票日期";
			this.plAddVOU.Controls.Add(this.bnYes0);
			this.plAddVOU.Controls.Add(this.bnVou0);
			this.plAddVOU.Dock = System.Windows.Forms.DockStyle.Right;
			this.plAddVOU.Location = new System.Drawing.Point(1372, 0);
			this.plAddVOU.Name = "plAddVOU";
			this.plAddVOU.Size = new System.Drawing.Size(278, 45);
			this.plAddVOU.TabIndex = 3;
			this.bnYes0.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.bnYes0.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			this.bnYes0.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bnYes0.Location = new System.Drawing.Point(33, 10);
			this.bnYes0.Name = "bnYes0";
			this.bnYes0.Size = new System.Drawing.Size(110, 30);
			this.bnYes0.TabIndex = 1;
			this.bnYes0.Text = "確定";
			this.bnYes0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.bnYes0.UseVisualStyleBackColor = true;
			this.bnYes0.Click += new System.EventHandler(bnYes0_Click);
			this.bnVou0.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.bnVou0.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			this.bnVou0.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bnVou0.Location = new System.Drawing.Point(163, 10);
			this.bnVou0.Name = "bnVou0";
			this.bnVou0.Size = new System.Drawing.Size(110, 30);
			this.bnVou0.TabIndex = 2;
			this.bnVou0.Text = "傳票列印";
			this.bnVou0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.bnVou0.UseVisualStyleBackColor = true;
			this.bnVou0.Click += new System.EventHandler(bnVou0_Click);
			this.plVouInfoTitle.Controls.Add(this.txNote1);
			this.plVouInfoTitle.Controls.Add(this.checkNoteBox);
			this.plVouInfoTitle.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.plVouInfoTitle.Location = new System.Drawing.Point(0, 45);
			this.plVouInfoTitle.Name = "plVouInfoTitle";
			this.plVouInfoTitle.Size = new System.Drawing.Size(1650, 35);
			this.plVouInfoTitle.TabIndex = 2;
			this.txNote1.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.txNote1.Location = new System.Drawing.Point(101, 3);
			this.txNote1.Name = "txNote1";
			this.txNote1.Size = new System.Drawing.Size(426, 29);
			this.txNote1.TabIndex = 250;
			this.txNote1.Text = "此內容將顯示於傳票明細摘要欄位";
			this.txNote1.Enter += new System.EventHandler(txNote1_Enter);
			this.txNote1.Leave += new System.EventHandler(txNote1_Leave);
			this.checkNoteBox.AutoSize = true;
			this.checkNoteBox.Location = new System.Drawing.Point(4, 6);
			this.checkNoteBox.Name = "checkNoteBox";
			this.checkNoteBox.Size = new System.Drawing.Size(92, 24);
			this.checkNoteBox.TabIndex = 251;
			this.checkNoteBox.Text = "自訂摘要";
			this.checkNoteBox.UseVisualStyleBackColor = true;
			this.deprePanel.Controls.Add(this.txdepreEnddClass);
			this.deprePanel.Controls.Add(this.txdepreEndClass);
			this.deprePanel.Controls.Add(this.txdepreEndID);
			this.deprePanel.Controls.Add(this.cbodepreEndID);
			this.deprePanel.Controls.Add(this.cbodepreEndClass);
			this.deprePanel.Controls.Add(this.cbodepreEnddClass);
			this.deprePanel.Controls.Add(this.txdepreBegID);
			this.deprePanel.Controls.Add(this.cbodepreBegID);
			this.deprePanel.Controls.Add(this.lbID0);
			this.deprePanel.Controls.Add(this.txdepreName);
			this.deprePanel.Controls.Add(this.lbldepreName);
			this.deprePanel.Controls.Add(this.label14);
			this.deprePanel.Controls.Add(this.txdepreBegdClass);
			this.deprePanel.Controls.Add(this.lbldepredClass);
			this.deprePanel.Controls.Add(this.label12);
			this.deprePanel.Controls.Add(this.txdepreBegClass);
			this.deprePanel.Controls.Add(this.lbldepreClass);
			this.deprePanel.Controls.Add(this.label10);
			this.deprePanel.Controls.Add(this.lbldepreID);
			this.deprePanel.Controls.Add(this.label7);
			this.deprePanel.Controls.Add(this.label6);
			this.deprePanel.Controls.Add(this.TwBegDate0);
			this.deprePanel.Controls.Add(this.TwEndDate0);
			this.deprePanel.Controls.Add(this.txdepreEndNo);
			this.deprePanel.Controls.Add(this.txdepreBegNo);
			this.deprePanel.Controls.Add(this.lbldepreNo);
			this.deprePanel.Controls.Add(this.lbldepreDate);
			this.deprePanel.Controls.Add(this.cbodepreBegNo);
			this.deprePanel.Controls.Add(this.cbodepreEndNo);
			this.deprePanel.Controls.Add(this.cbodepreBegClass);
			this.deprePanel.Controls.Add(this.cbodepreBegdClass);
			this.deprePanel.Location = new System.Drawing.Point(8, 53);
			this.deprePanel.Name = "deprePanel";
			this.deprePanel.Size = new System.Drawing.Size(802, 120);
			this.deprePanel.TabIndex = 308;
			this.txdepreEnddClass.Font = new System.Drawing.Font("微軟正黑體", 11.75f);
			this.txdepreEnddClass.Location = new System.Drawing.Point(678, 73);
			this.txdepreEnddClass.Name = "txdepreEnddClass";
			this.txdepreEnddClass.Size = new System.Drawing.Size(101, 28);
			this.txdepreEnddClass.TabIndex = 326;
			this.txdepreEndClass.Font = new System.Drawing.Font("微軟正黑體", 11.75f);
			this.txdepreEndClass.Location = new System.Drawing.Point(678, 38);
			this.txdepreEndClass.Name = "txdepreEndClass";
			this.txdepreEndClass.Size = new System.Drawing.Size(101, 28);
			this.txdepreEndClass.TabIndex = 322;
			this.txdepreEndID.Font = new System.Drawing.Font("微軟正黑體", 11.75f);
			this.txdepreEndID.Location = new System.Drawing.Point(678, 5);
			this.txdepreEndID.Name = "txdepreEndID";
			this.txdepreEndID.Size = new System.Drawing.Size(101, 28);
			this.txdepreEndID.TabIndex = 318;
			this.cbodepreEndID.FormattingEnabled = true;
			this.cbodepreEndID.Location = new System.Drawing.Point(678, 5);
			this.cbodepreEndID.Name = "cbodepreEndID";
			this.cbodepreEndID.Size = new System.Drawing.Size(116, 28);
			this.cbodepreEndID.TabIndex = 332;
			this.cbodepreEndID.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBegNo_MouseDown);
			this.cbodepreEndClass.FormattingEnabled = true;
			this.cbodepreEndClass.Location = new System.Drawing.Point(678, 38);
			this.cbodepreEndClass.Name = "cbodepreEndClass";
			this.cbodepreEndClass.Size = new System.Drawing.Size(116, 28);
			this.cbodepreEndClass.TabIndex = 336;
			this.cbodepreEndClass.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBegNo_MouseDown);
			this.cbodepreEnddClass.FormattingEnabled = true;
			this.cbodepreEnddClass.Location = new System.Drawing.Point(678, 73);
			this.cbodepreEnddClass.Name = "cbodepreEnddClass";
			this.cbodepreEnddClass.Size = new System.Drawing.Size(116, 28);
			this.cbodepreEnddClass.TabIndex = 338;
			this.cbodepreEnddClass.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBegNo_MouseDown);
			this.txdepreBegID.Font = new System.Drawing.Font("微軟正黑體", 11.75f);
			this.txdepreBegID.Location = new System.Drawing.Point(529, 5);
			this.txdepreBegID.Name = "txdepreBegID";
			this.txdepreBegID.Size = new System.Drawing.Size(101, 28);
			this.txdepreBegID.TabIndex = 317;
			this.cbodepreBegID.FormattingEnabled = true;
			this.cbodepreBegID.Location = new System.Drawing.Point(529, 5);
			this.cbodepreBegID.Name = "cbodepreBegID";
			this.cbodepreBegID.Size = new System.Drawing.Size(116, 28);
			this.cbodepreBegID.TabIndex = 331;
			this.cbodepreBegID.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBegNo_MouseDown);
			this.lbID0.AutoSize = true;
			this.lbID0.Location = new System.Drawing.Point(515, -15);
			this.lbID0.Name = "lbID0";
			this.lbID0.Size = new System.Drawing.Size(0, 20);
			this.lbID0.TabIndex = 330;
			this.txdepreName.Location = new System.Drawing.Point(98, 73);
			this.txdepreName.Name = "txdepreName";
			this.txdepreName.Size = new System.Drawing.Size(337, 29);
			this.txdepreName.TabIndex = 329;
			this.lbldepreName.AutoSize = true;
			this.lbldepreName.Location = new System.Drawing.Point(11, 75);
			this.lbldepreName.Name = "lbldepreName";
			this.lbldepreName.Size = new System.Drawing.Size(73, 20);
			this.lbldepreName.TabIndex = 328;
			this.lbldepreName.Text = "資產名稱";
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(649, 76);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(25, 20);
			this.label14.TabIndex = 327;
			this.label14.Text = "～";
			this.txdepreBegdClass.Font = new System.Drawing.Font("微軟正黑體", 11.75f);
			this.txdepreBegdClass.Location = new System.Drawing.Point(529, 73);
			this.txdepreBegdClass.Name = "txdepreBegdClass";
			this.txdepreBegdClass.Size = new System.Drawing.Size(101, 28);
			this.txdepreBegdClass.TabIndex = 325;
			this.lbldepredClass.AutoSize = true;
			this.lbldepredClass.Location = new System.Drawing.Point(445, 76);
			this.lbldepredClass.Name = "lbldepredClass";
			this.lbldepredClass.Size = new System.Drawing.Size(73, 20);
			this.lbldepredClass.TabIndex = 324;
			this.lbldepredClass.Text = "資產小類";
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(649, 42);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(25, 20);
			this.label12.TabIndex = 323;
			this.label12.Text = "～";
			this.txdepreBegClass.Font = new System.Drawing.Font("微軟正黑體", 11.75f);
			this.txdepreBegClass.Location = new System.Drawing.Point(529, 38);
			this.txdepreBegClass.Name = "txdepreBegClass";
			this.txdepreBegClass.Size = new System.Drawing.Size(101, 28);
			this.txdepreBegClass.TabIndex = 321;
			this.lbldepreClass.AutoSize = true;
			this.lbldepreClass.Location = new System.Drawing.Point(445, 42);
			this.lbldepreClass.Name = "lbldepreClass";
			this.lbldepreClass.Size = new System.Drawing.Size(73, 20);
			this.lbldepreClass.TabIndex = 320;
			this.lbldepreClass.Text = "資產大類";
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(649, 8);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(25, 20);
			this.label10.TabIndex = 319;
			this.label10.Text = "～";
			this.lbldepreID.AutoSize = true;
			this.lbldepreID.Location = new System.Drawing.Point(445, 8);
			this.lbldepreID.Name = "lbldepreID";
			this.lbldepreID.Size = new System.Drawing.Size(57, 20);
			this.lbldepreID.TabIndex = 316;
			this.lbldepreID.Text = "流水號";
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(253, 42);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(25, 20);
			this.label7.TabIndex = 315;
			this.label7.Text = "～";
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(253, 6);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(25, 20);
			this.label6.TabIndex = 314;
			this.label6.Text = "～";
			this.TwBegDate0.CalendarFont = new System.Drawing.Font("微軟正黑體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			this.TwBegDate0.Font = new System.Drawing.Font("微軟正黑體", 12f);
			this.TwBegDate0.Location = new System.Drawing.Point(99, 4);
			this.TwBegDate0.Name = "TwBegDate0";
			this.TwBegDate0.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			this.TwBegDate0.ShowText = "2024/10/08";
			this.TwBegDate0.Size = new System.Drawing.Size(146, 29);
			this.TwBegDate0.TabIndex = 313;
			this.TwBegDate0.Value = new System.DateTime(2025, 1, 9, 0, 0, 0, 0);
			this.TwEndDate0.CalendarFont = new System.Drawing.Font("微軟正黑體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			this.TwEndDate0.Font = new System.Drawing.Font("微軟正黑體", 12f);
			this.TwEndDate0.Location = new System.Drawing.Point(283, 4);
			this.TwEndDate0.Name = "TwEndDate0";
			this.TwEndDate0.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			this.TwEndDate0.ShowText = "2024/10/08";
			this.TwEndDate0.Size = new System.Drawing.Size(150, 29);
			this.TwEndDate0.TabIndex = 312;
			this.TwEndDate0.Value = new System.DateTime(2025, 1, 9, 0, 0, 0, 0);
			this.txdepreEndNo.Font = new System.Drawing.Font("微軟正黑體", 11.75f);
			this.txdepreEndNo.Location = new System.Drawing.Point(283, 38);
			this.txdepreEndNo.Name = "txdepreEndNo";
			this.txdepreEndNo.Size = new System.Drawing.Size(134, 28);
			this.txdepreEndNo.TabIndex = 311;
			this.txdepreBegNo.Font = new System.Drawing.Font("微軟正黑體", 11.75f);
			this.txdepreBegNo.Location = new System.Drawing.Point(98, 38);
			this.txdepreBegNo.Name = "txdepreBegNo";
			this.txdepreBegNo.Size = new System.Drawing.Size(129, 28);
			this.txdepreBegNo.TabIndex = 310;
			this.lbldepreNo.AutoSize = true;
			this.lbldepreNo.Location = new System.Drawing.Point(10, 41);
			this.lbldepreNo.Name = "lbldepreNo";
			this.lbldepreNo.Size = new System.Drawing.Size(73, 20);
			this.lbldepreNo.TabIndex = 309;
			this.lbldepreNo.Text = "資產批號";
			this.lbldepreDate.AutoSize = true;
			this.lbldepreDate.Location = new System.Drawing.Point(10, 7);
			this.lbldepreDate.Name = "lbldepreDate";
			this.lbldepreDate.Size = new System.Drawing.Size(73, 20);
			this.lbldepreDate.TabIndex = 308;
			this.lbldepreDate.Text = "日期區間";
			this.cbodepreBegNo.FormattingEnabled = true;
			this.cbodepreBegNo.Location = new System.Drawing.Point(99, 38);
			this.cbodepreBegNo.Name = "cbodepreBegNo";
			this.cbodepreBegNo.Size = new System.Drawing.Size(145, 28);
			this.cbodepreBegNo.TabIndex = 333;
			this.cbodepreBegNo.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBegNo_MouseDown);
			this.cbodepreEndNo.FormattingEnabled = true;
			this.cbodepreEndNo.Location = new System.Drawing.Point(283, 38);
			this.cbodepreEndNo.Name = "cbodepreEndNo";
			this.cbodepreEndNo.Size = new System.Drawing.Size(150, 28);
			this.cbodepreEndNo.TabIndex = 334;
			this.cbodepreEndNo.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBegNo_MouseDown);
			this.cbodepreBegClass.FormattingEnabled = true;
			this.cbodepreBegClass.Location = new System.Drawing.Point(529, 38);
			this.cbodepreBegClass.Name = "cbodepreBegClass";
			this.cbodepreBegClass.Size = new System.Drawing.Size(116, 28);
			this.cbodepreBegClass.TabIndex = 335;
			this.cbodepreBegClass.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBegNo_MouseDown);
			this.cbodepreBegdClass.FormattingEnabled = true;
			this.cbodepreBegdClass.Location = new System.Drawing.Point(529, 73);
			this.cbodepreBegdClass.Name = "cbodepreBegdClass";
			this.cbodepreBegdClass.Size = new System.Drawing.Size(116, 28);
			this.cbodepreBegdClass.TabIndex = 337;
			this.cbodepreBegdClass.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBegNo_MouseDown);
			this.Invoicepanel.Controls.Add(this.cboInvoiceType);
			this.Invoicepanel.Controls.Add(this.label3);
			this.Invoicepanel.Controls.Add(this.txInvoiceNote);
			this.Invoicepanel.Controls.Add(this.lblInvoiceNote);
			this.Invoicepanel.Controls.Add(this.lblTaxType);
			this.Invoicepanel.Controls.Add(this.lblInvoiceType);
			this.Invoicepanel.Controls.Add(this.label19);
			this.Invoicepanel.Controls.Add(this.label20);
			this.Invoicepanel.Controls.Add(this.TwBegDate1);
			this.Invoicepanel.Controls.Add(this.TwEndDate1);
			this.Invoicepanel.Controls.Add(this.txInvoiceEndNo);
			this.Invoicepanel.Controls.Add(this.txInvoiceBegNo);
			this.Invoicepanel.Controls.Add(this.lblInvoiceNo);
			this.Invoicepanel.Controls.Add(this.lblInvoiceDate);
			this.Invoicepanel.Controls.Add(this.cboInvoiceTaxType);
			this.Invoicepanel.Location = new System.Drawing.Point(8, 53);
			this.Invoicepanel.Name = "Invoicepanel";
			this.Invoicepanel.Size = new System.Drawing.Size(674, 120);
			this.Invoicepanel.TabIndex = 339;
			this.cboInvoiceType.FormattingEnabled = true;
			this.cboInvoiceType.Items.AddRange(new object[7] { "      ", "三聯式", "二聯式", "三聯銷退折讓", "二聯銷退折讓", "三聯是收銀機", "免用發票" });
			this.cboInvoiceType.Location = new System.Drawing.Point(533, 11);
			this.cboInvoiceType.Name = "cboInvoiceType";
			this.cboInvoiceType.Size = new System.Drawing.Size(128, 28);
			this.cboInvoiceType.TabIndex = 331;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(515, -15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(0, 20);
			this.label3.TabIndex = 330;
			this.txInvoiceNote.Location = new System.Drawing.Point(96, 83);
			this.txInvoiceNote.Name = "txInvoiceNote";
			this.txInvoiceNote.Size = new System.Drawing.Size(565, 29);
			this.txInvoiceNote.TabIndex = 329;
			this.lblInvoiceNote.AutoSize = true;
			this.lblInvoiceNote.Location = new System.Drawing.Point(10, 86);
			this.lblInvoiceNote.Name = "lblInvoiceNote";
			this.lblInvoiceNote.Size = new System.Drawing.Size(41, 20);
			this.lblInvoiceNote.TabIndex = 328;
			this.lblInvoiceNote.Text = "備註";
			this.lblTaxType.AutoSize = true;
			this.lblTaxType.Location = new System.Drawing.Point(445, 50);
			this.lblTaxType.Name = "lblTaxType";
			this.lblTaxType.Size = new System.Drawing.Size(73, 20);
			this.lblTaxType.TabIndex = 320;
			this.lblTaxType.Text = "課  稅  別";
			this.lblInvoiceType.AutoSize = true;
			this.lblInvoiceType.Location = new System.Drawing.Point(445, 14);
			this.lblInvoiceType.Name = "lblInvoiceType";
			this.lblInvoiceType.Size = new System.Drawing.Size(73, 20);
			this.lblInvoiceType.TabIndex = 316;
			this.lblInvoiceType.Text = "憑證類型";
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(253, 49);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(25, 20);
			this.label19.TabIndex = 315;
			this.label19.Text = "～";
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(253, 12);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(25, 20);
			this.label20.TabIndex = 314;
			this.label20.Text = "～";
			this.TwBegDate1.CalendarFont = new System.Drawing.Font("微軟正黑體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			this.TwBegDate1.Font = new System.Drawing.Font("微軟正黑體", 12f);
			this.TwBegDate1.Location = new System.Drawing.Point(98, 10);
			this.TwBegDate1.Name = "TwBegDate1";
			this.TwBegDate1.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			this.TwBegDate1.ShowText = "2024/10/08";
			this.TwBegDate1.Size = new System.Drawing.Size(150, 29);
			this.TwBegDate1.TabIndex = 313;
			this.TwBegDate1.Value = new System.DateTime(2025, 1, 9, 0, 0, 0, 0);
			this.TwEndDate1.CalendarFont = new System.Drawing.Font("微軟正黑體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			this.TwEndDate1.Font = new System.Drawing.Font("微軟正黑體", 12f);
			this.TwEndDate1.Location = new System.Drawing.Point(283, 10);
			this.TwEndDate1.Name = "TwEndDate1";
			this.TwEndDate1.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			this.TwEndDate1.ShowText = "2024/10/08";
			this.TwEndDate1.Size = new System.Drawing.Size(150, 29);
			this.TwEndDate1.TabIndex = 312;
			this.TwEndDate1.Value = new System.DateTime(2025, 1, 9, 0, 0, 0, 0);
			this.txInvoiceEndNo.Location = new System.Drawing.Point(283, 46);
			this.txInvoiceEndNo.Name = "txInvoiceEndNo";
			this.txInvoiceEndNo.Size = new System.Drawing.Size(150, 29);
			this.txInvoiceEndNo.TabIndex = 311;
			this.txInvoiceBegNo.Location = new System.Drawing.Point(97, 46);
			this.txInvoiceBegNo.Name = "txInvoiceBegNo";
			this.txInvoiceBegNo.Size = new System.Drawing.Size(151, 29);
			this.txInvoiceBegNo.TabIndex = 310;
			this.lblInvoiceNo.AutoSize = true;
			this.lblInvoiceNo.Location = new System.Drawing.Point(9, 50);
			this.lblInvoiceNo.Name = "lblInvoiceNo";
			this.lblInvoiceNo.Size = new System.Drawing.Size(73, 20);
			this.lblInvoiceNo.TabIndex = 309;
			this.lblInvoiceNo.Text = "憑證號碼";
			this.lblInvoiceDate.AutoSize = true;
			this.lblInvoiceDate.Location = new System.Drawing.Point(9, 14);
			this.lblInvoiceDate.Name = "lblInvoiceDate";
			this.lblInvoiceDate.Size = new System.Drawing.Size(73, 20);
			this.lblInvoiceDate.TabIndex = 308;
			this.lblInvoiceDate.Text = "日期區間";
			this.cboInvoiceTaxType.FormattingEnabled = true;
			this.cboInvoiceTaxType.Items.AddRange(new object[6] { " ", "應稅", "零稅-經海關", "免稅", "未稅", "零稅-非經海關" });
			this.cboInvoiceTaxType.Location = new System.Drawing.Point(533, 46);
			this.cboInvoiceTaxType.Name = "cboInvoiceTaxType";
			this.cboInvoiceTaxType.Size = new System.Drawing.Size(128, 28);
			this.cboInvoiceTaxType.TabIndex = 335;
			this.dataGridViewTextBoxColumn1.HeaderText = "會計科目";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn2.HeaderText = "科目名稱";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn3.HeaderText = "部門編號";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn4.HeaderText = "部門名稱";
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn5.HeaderText = "借方金額";
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			this.dataGridViewTextBoxColumn6.HeaderText = "貸方金額";
			this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
			this.dataGridViewTextBoxColumn7.HeaderText = "備註";
			this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
			this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn8.HeaderText = "";
			this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
			this.dChk.HeaderText = "選取";
			this.dChk.MinimumWidth = 30;
			this.dChk.Name = "dChk";
			this.dChk.Width = 50;
			this.d1.HeaderText = "資產批號";
			this.d1.MinimumWidth = 20;
			this.d1.Name = "d1";
			this.d1.ReadOnly = true;
			this.d1.Width = 110;
			this.d2.HeaderText = "流水號";
			this.d2.MinimumWidth = 20;
			this.d2.Name = "d2";
			this.d2.ReadOnly = true;
			this.d2.Width = 110;
			this.d3.HeaderText = "資產名稱";
			this.d3.MinimumWidth = 20;
			this.d3.Name = "d3";
			this.d3.ReadOnly = true;
			this.d3.Width = 110;
			this.d4.HeaderText = "大類";
			this.d4.MinimumWidth = 20;
			this.d4.Name = "d4";
			this.d4.ReadOnly = true;
			this.d4.Width = 110;
			this.d5.HeaderText = "小類";
			this.d5.MinimumWidth = 20;
			this.d5.Name = "d5";
			this.d5.ReadOnly = true;
			this.d5.Width = 110;
			this.d6.HeaderText = "折舊日期";
			this.d6.MinimumWidth = 20;
			this.d6.Name = "d6";
			this.d6.ReadOnly = true;
			this.d6.Width = 110;
			this.d7.HeaderText = "折舊金額";
			this.d7.MinimumWidth = 20;
			this.d7.Name = "d7";
			this.d7.ReadOnly = true;
			this.d7.Width = 110;
			this.d8.HeaderText = "期數";
			this.d8.MinimumWidth = 20;
			this.d8.Name = "d8";
			this.d8.ReadOnly = true;
			this.d8.Width = 110;
			this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column1.HeaderText = "";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1691, 574);
			base.Name = "frmFromASS";
			base.ShowIcon = false;
			this.Text = "frmFromASS";
			base.Load += new System.EventHandler(frmFromASS_Load);
			this.gbSearch.ResumeLayout(false);
			this.gbSearch.PerformLayout();
			this.gbVouData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvSource)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.plTrunItem.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvAccVoucher)).EndInit();
			this.panel12.ResumeLayout(false);
			this.plVouInfo.ResumeLayout(false);
			this.plVouInfo.PerformLayout();
			this.plAddVOU.ResumeLayout(false);
			this.plVouInfoTitle.ResumeLayout(false);
			this.plVouInfoTitle.PerformLayout();
			this.deprePanel.ResumeLayout(false);
			this.deprePanel.PerformLayout();
			this.Invoicepanel.ResumeLayout(false);
			this.Invoicepanel.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
