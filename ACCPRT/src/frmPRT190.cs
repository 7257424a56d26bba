/*
 * Lets the user choose a year/month range and a department range, loads a cost analysis table into
 * the grid, prints it, and opens a ledger form for the selected row. Load seeds the pickers with
 * the current month and subscribes the two handlers to the base form's print events. The query
 * handler checks which accounting standard covers the range, sets the amount precision, copies the
 * criteria into objPrint and rebinds the grid through RefreshData. The standard found is kept in
 * accstandardforreport, which is exposed through Accstandardforreport and passed to objPrint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;
using com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48;

namespace ACCPRT
{
	public class frmPRT190 : ACCBase.PanelFormBase
	{
		/// <summary>
		/// Receives the criteria in the query handler; its CreateDataSet result is what the grid
		/// shows.
		/// </summary>
		private ACCDAL.PRT.PRT190 objPrint = new ACCDAL.PRT.PRT190();

		/// <summary>
		/// The range fields are filled from the selected grid row just before the PRT120 form is
		/// opened.
		/// </summary>
		private ACCDAL.PRT.PRT120 objPRT120 = ACCDAL.PRT.PRT120.GetProfile();

		private DataSet dsPRT170;

		private DateTime currDate = DateTime.Today.Date;

		private ACCDAL.Utility objUti = new ACCDAL.Utility();

		/// <summary>
		/// Set by CheckStandardPeriod on every query and print. An empty value means the range
		/// spans more than one standard, and the action stops.
		/// </summary>
		private string accstandardforreport = "";

		internal string Accstandardforreport => accstandardforreport;

		/// <summary>
		/// Number of decimal places in the amount columns' format.
		/// </summary>
		private int strDecime;

		private IContainer components;

		private Label label9;

		private Button OpenDetail;

		internal Label label3;

		internal Label label4;

		public NumericUpDown nEndYear;

		public NumericUpDown nEndMon;

		internal ComboBox cboEndDepNo;

		internal ComboBox cboBegDepNo;

		internal TextBox txEndDepNo;

		internal TextBox txBegDepNo;

		internal Label Label8;

		internal Label Label6;

		internal Label label5;

		internal Label Label2;

		internal Label Label7;

		internal NumericUpDown nBegYear;

		internal NumericUpDown nBegMon;

		internal Label Label1;

		internal DorneVexDataGridView DataGrid1;

		private DataGridViewTextBoxColumn dDepNo;

		private DataGridViewTextBoxColumn dDepName;

		private DataGridViewTextBoxColumn dItemID;

		private DataGridViewTextBoxColumn dItemChineseName;

		private DataGridViewTextBoxColumn dCurAMT;

		private DataGridViewTextBoxColumn dPreAMT;

		/// <summary>
		/// Unbound filler column that fills the rest of the grid width.
		/// </summary>
		private DataGridViewTextBoxColumn d;

		public frmPRT190()
		{
			InitializeComponent();
		}

		private void frmPRT190_Load(object sender, EventArgs e)
		{
			base.SetGridUIFormat(DataGrid1);
			// The designer caps both years at 2020, so the maximum is raised first; otherwise the
			// current year would fall outside the range.
			nBegYear.Maximum = DateTime.Now.AddYears(5).Year;
			nEndYear.Maximum = DateTime.Now.AddYears(5).Year;
			// The code reads characters 0–3 of this string as the year and characters 4–5 as the
			// month.
			string text = objUti.AutoDateToString(currDate);
			nBegYear.Text = text.Substring(0, 4);
			nEndYear.Text = text.Substring(0, 4);
			nBegMon.Text = text.Substring(4, 2);
			nEndMon.Text = text.Substring(4, 2);
			base.PrintCancel_Click += frmPRT190_PrintCancel_Click;
			base.PrintOK_Click += frmPRT190_PrintOK_Click;
			DataGrid1.AutoGenerateColumns = false;
			if (DataGrid1.RowCount > 0)
			{
				OpenDetail.Enabled = true;
			}
			else
			{
				OpenDetail.Enabled = false;
			}
		}

		private void cboBegDepNo_MouseDown(object sender, MouseEventArgs e)
		{
			ShowSelectForm(sender);
		}

		private void ShowSelectForm(object sender)
		{
			// Cutting the three-character "cbo" prefix gives "BegDepNo" or "EndDepNo" as the
			// selector's argument.
			ACCBase.popupForm.frmSelectData frmSelectData = new ACCBase.popupForm.frmSelectData(((ComboBox)sender).Name.Substring(3), false, 0, false);
			frmSelectData.SetParentForm = this;
			try
			{
				string name;
				switch (name = ((ComboBox)sender).Name)
				{
				case "cboBegDepNo":
					frmSelectData.OriDataID = txBegDepNo.Text.Trim();
					// The textbox is overwritten only on OK with a non-empty DataID; otherwise it
					// keeps its value.
					if (frmSelectData.ShowDialog() == DialogResult.OK && frmSelectData.DataID != "")
					{
						txBegDepNo.Text = frmSelectData.DataID;
						txBegDepNo.Focus();
					}
					break;
				case "cboEndDepNo":
					frmSelectData.OriDataID = txEndDepNo.Text.Trim();
					if (frmSelectData.ShowDialog() == DialogResult.OK && frmSelectData.DataID != "")
					{
						txEndDepNo.Text = frmSelectData.DataID;
						txEndDepNo.Focus();
					}
					break;
				}
			}
			catch (InvalidOperationException)
			{
				IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
			}
		}

		private void frmPRT190_PrintOK_Click(object sender, EventArgs e)
		{
			try
			{
				StatusBarPanel1.Visible = false;
				StatusBarPanelAccStandardRow.Visible = false;
				// Both ends are turned into the first day of their month before the standard for
				// the span is looked up.
				accstandardforreport = base.CheckStandardPeriod(Convert.ToDateTime(nBegYear.Text.Trim() + "/" + nBegMon.Text.Trim() + "/01"), Convert.ToDateTime(nEndYear.Text.Trim() + "/" + nEndMon.Text.Trim() + "/01"));
				if (!string.IsNullOrEmpty(accstandardforreport))
				{
					if (accstandardforreport != base.AccStandard)
					{
						// The range belongs to a standard other than the current one, so its own
						// precision is used and the user must confirm. The status bar then shows
						// that standard.
						strDecime = Convert.ToInt32(objUti.GetOldDecime(accstandardforreport));
						if (IFMessage.Show("請注意您目前查詢資料為會計準則「" + accstandardforreport + "」，請確認是否查詢?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) != IFMessageBoxDialogResult.Yes)
						{
							StatusBarPanel1.Visible = false;
							StatusBarPanelAccStandardRow.Visible = false;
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
					// An empty result means the range crosses standards, so the query is refused.
					strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
					IFMessage.Show("查詢區間不允許跨準則！如需查詢歷年切換準則的年度，請至『會計準則切換處理作業』打開檢視紀錄", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Asterisk);
					StatusBarPanel1.Visible = false;
					StatusBarPanelAccStandardRow.Visible = false;
					return;
				}
				objPrint.BegNo = txBegDepNo.Text.Trim();
				objPrint.EndNo = txEndDepNo.Text.Trim();
				objPrint.BegYear = nBegYear.Text.Trim();
				objPrint.EndYear = nEndYear.Text.Trim();
				objPrint.BegMon = nBegMon.Text.Trim();
				objPrint.EndMon = nEndMon.Text.Trim();
				objPrint.AccStandardForReport = accstandardforreport;
				RefreshData();
				// Example: with strDecime 2 the format becomes "##,##0.00".
				dCurAMT.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
				dPreAMT.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
				if (DataGrid1.RowCount > 0)
				{
					OpenDetail.Enabled = true;
				}
				else
				{
					OpenDetail.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
			}
		}

		private void frmPRT190_PrintCancel_Click(object sender, EventArgs e)
		{
			// The standard is checked again from the current pickers, not taken from the last
			// query, before ReportForm opens modally with this form.
			accstandardforreport = base.CheckStandardPeriod(Convert.ToDateTime(nBegYear.Text.Trim() + "/" + nBegMon.Text.Trim() + "/01"), Convert.ToDateTime(nEndYear.Text.Trim() + "/" + nEndMon.Text.Trim() + "/01"));
			if (!string.IsNullOrEmpty(accstandardforreport))
			{
				if (accstandardforreport != base.AccStandard && IFMessage.Show("請注意您目前列印資料為會計準則「" + accstandardforreport + "」，請確認是否列印?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) != IFMessageBoxDialogResult.Yes)
				{
					return;
				}
			}
			else
			{
				IFMessage.Show("列印區間不允許跨準則！如需列印歷年切換準則的年度，請至『會計準則切換處理作業』打開檢視紀錄", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Asterisk);
				return;
			}
			new ReportForm(this).ShowDialog(this);
		}

		private void RefreshData()
		{
			try
			{
				// On failure the error is shown and the grid keeps its previous data source.
				dsPRT170 = objPrint.CreateDataSet();
				DataGrid1.DataSource = dsPRT170;
				DataGrid1.DataMember = "LogBal";
				DataGrid1.ReadOnly = true;
			}
			catch (Exception ex)
			{
				IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
			}
		}

		private void OpenDetail_Click(object sender, EventArgs e)
		{
			if (DataGrid1.CurrentRow.Index < 0)
			{
				return;
			}
			try
			{
				// Cell 0 holds the department and cell 2 the account, by column order. Each is set
				// as both begin and end, so the ledger opens for that one department and account.
				// Any exception here is swallowed silently.
				if (DataGrid1.CurrentRow.Cells[2].Value != DBNull.Value)
				{
					objPRT120.ReData = "Y";
					objPRT120.BegNo = DataGrid1.CurrentRow.Cells[0].Value.ToString();
					objPRT120.EndNo = DataGrid1.CurrentRow.Cells[0].Value.ToString();
					objPRT120.BegID = DataGrid1.CurrentRow.Cells[2].Value.ToString();
					objPRT120.EndID = DataGrid1.CurrentRow.Cells[2].Value.ToString();
					objPRT120.BegDate = StringToDateBeg(nBegYear.Text.Trim(), nBegMon.Text.Trim()).ToString();
					objPRT120.EndDate = StringToDateEnd(nEndYear.Text.Trim(), nEndMon.Text.Trim()).ToString();
					ToOpenForm("PRT120");
				}
			}
			catch (Exception)
			{
			}
		}

		private DateTime StringToDateBeg(string Year, string Mon)
		{
			return new DateTime(Convert.ToInt32(Year), Convert.ToInt32(Mon), 1);
		}

		/// <summary>
		/// Returns the last day of the month: it takes the first day of the next month and
		/// subtracts one day. Example: 2024/2 gives 2024-03-01, which becomes 2024-02-29. Month 12
		/// rolls over, so 2023/12 gives 2024-01-01, which becomes 2023-12-31.
		/// </summary>
		private DateTime StringToDateEnd(string Year, string Mon)
		{
			int num = Convert.ToInt32(Year);
			int num2 = Convert.ToInt32(Mon) + 1;
			if (num2 > 12)
			{
				num++;
				num2 = 1;
			}
			return new DateTime(Convert.ToInt32(num), Convert.ToInt32(num2), 1).AddDays(-1.0);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. butQuery runs the query handler and butPrint runs the print handler. A
		/// mouse-down on either department combo opens the selector. Grid columns bind by
		/// DataPropertyName, and both amount columns show "0" for null values.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPRT190));
			DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle curAmtStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle preAmtStyle = new DataGridViewCellStyle();
			label9 = new Label();
			DataGrid1 = new DorneVexDataGridView();
			dDepNo = new DataGridViewTextBoxColumn();
			dDepName = new DataGridViewTextBoxColumn();
			dItemID = new DataGridViewTextBoxColumn();
			dItemChineseName = new DataGridViewTextBoxColumn();
			dCurAMT = new DataGridViewTextBoxColumn();
			dPreAMT = new DataGridViewTextBoxColumn();
			d = new DataGridViewTextBoxColumn();
			OpenDetail = new Button();
			label3 = new Label();
			label4 = new Label();
			nEndYear = new NumericUpDown();
			nEndMon = new NumericUpDown();
			cboEndDepNo = new ComboBox();
			cboBegDepNo = new ComboBox();
			txEndDepNo = new TextBox();
			txBegDepNo = new TextBox();
			Label8 = new Label();
			Label6 = new Label();
			label5 = new Label();
			Label2 = new Label();
			Label7 = new Label();
			nBegYear = new NumericUpDown();
			nBegMon = new NumericUpDown();
			Label1 = new Label();
			Panel1.SuspendLayout();
			Panel2.SuspendLayout();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			((ISupportInitialize)DataGrid1).BeginInit();
			((ISupportInitialize)nEndYear).BeginInit();
			((ISupportInitialize)nEndMon).BeginInit();
			((ISupportInitialize)nBegYear).BeginInit();
			((ISupportInitialize)nBegMon).BeginInit();
			SuspendLayout();
			butQuery.Margin = new Padding(4);
			butQuery.Click += frmPRT190_PrintOK_Click;
			butPrint.BackgroundImageLayout = ImageLayout.None;
			butPrint.Image = (Image)resources.GetObject("butPrint.Image");
			butPrint.Margin = new Padding(4);
			butPrint.Click += frmPRT190_PrintCancel_Click;
			Panel1.Controls.Add(OpenDetail);
			Panel1.Controls.Add(label9);
			Panel1.Controls.Add(DataGrid1);
			Panel1.Location = new Point(4, 26);
			Panel1.Margin = new Padding(4);
			Panel1.Size = new Size(1112, 410);
			Panel2.Controls.Add(label3);
			Panel2.Controls.Add(label4);
			Panel2.Controls.Add(Label1);
			Panel2.Controls.Add(nBegMon);
			Panel2.Controls.Add(nEndYear);
			Panel2.Controls.Add(nBegYear);
			Panel2.Controls.Add(Label7);
			Panel2.Controls.Add(nEndMon);
			Panel2.Controls.Add(Label2);
			Panel2.Controls.Add(cboEndDepNo);
			Panel2.Controls.Add(label5);
			Panel2.Controls.Add(cboBegDepNo);
			Panel2.Controls.Add(Label6);
			Panel2.Controls.Add(txEndDepNo);
			Panel2.Controls.Add(Label8);
			Panel2.Controls.Add(txBegDepNo);
			Panel2.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			Panel2.Location = new Point(4, 26);
			Panel2.Margin = new Padding(4);
			Panel2.Size = new Size(1112, 136);
			Panel2.Controls.SetChildIndex(txBegDepNo, 0);
			Panel2.Controls.SetChildIndex(Label8, 0);
			Panel2.Controls.SetChildIndex(txEndDepNo, 0);
			Panel2.Controls.SetChildIndex(Label6, 0);
			Panel2.Controls.SetChildIndex(cboBegDepNo, 0);
			Panel2.Controls.SetChildIndex(label5, 0);
			Panel2.Controls.SetChildIndex(cboEndDepNo, 0);
			Panel2.Controls.SetChildIndex(Label2, 0);
			Panel2.Controls.SetChildIndex(nEndMon, 0);
			Panel2.Controls.SetChildIndex(Label7, 0);
			Panel2.Controls.SetChildIndex(nBegYear, 0);
			Panel2.Controls.SetChildIndex(nEndYear, 0);
			Panel2.Controls.SetChildIndex(nBegMon, 0);
			Panel2.Controls.SetChildIndex(Label1, 0);
			Panel2.Controls.SetChildIndex(butPrint, 0);
			Panel2.Controls.SetChildIndex(label4, 0);
			Panel2.Controls.SetChildIndex(butQuery, 0);
			Panel2.Controls.SetChildIndex(label3, 0);
			groupBox1.Margin = new Padding(4);
			groupBox1.Padding = new Padding(4);
			groupBox1.Size = new Size(1120, 166);
			groupBox1.Text = "搜尋條件";
			groupBox2.Location = new Point(0, 166);
			groupBox2.Margin = new Padding(4);
			groupBox2.Padding = new Padding(4);
			groupBox2.Size = new Size(1120, 440);
			label9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			label9.BackColor = Color.FromArgb(252, 252, 252);
			label9.BorderStyle = BorderStyle.FixedSingle;
			label9.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			label9.ForeColor = Color.Maroon;
			label9.Location = new Point(6, 0);
			label9.Name = "label9";
			label9.Size = new Size(990, 27);
			label9.TabIndex = 373;
			label9.Text = "成本分析表";
			label9.TextAlign = ContentAlignment.MiddleLeft;
			DataGrid1.AllowUserToAddRows = false;
			DataGrid1.AllowUserToDeleteRows = false;
			alternatingRowsStyle.BackColor = Color.FromArgb(227, 229, 236);
			DataGrid1.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
			DataGrid1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			DataGrid1.AutoSaveColumnWidth = true;
			DataGrid1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			DataGrid1.BackgroundColor = Color.FromArgb(244, 245, 247);
			DataGrid1.ColumnDataTypes = (Dictionary<string, Type>)resources.GetObject("DataGrid1.ColumnDataTypes");
			columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			columnHeadersStyle.BackColor = SystemColors.Control;
			columnHeadersStyle.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			columnHeadersStyle.ForeColor = SystemColors.WindowText;
			columnHeadersStyle.SelectionBackColor = Color.FromArgb(163, 183, 214);
			columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
			columnHeadersStyle.WrapMode = DataGridViewTriState.True;
			DataGrid1.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
			DataGrid1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			DataGrid1.Columns.AddRange(new DataGridViewColumn[] { dDepNo, dDepName, dItemID, dItemChineseName, dCurAMT, dPreAMT, d });
			DataGrid1.DecimalColumnPrecision = (Dictionary<string, int>)resources.GetObject("DataGrid1.DecimalColumnPrecision");
			defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			defaultCellStyle.BackColor = SystemColors.Window;
			defaultCellStyle.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			defaultCellStyle.ForeColor = SystemColors.ControlText;
			defaultCellStyle.SelectionBackColor = Color.FromArgb(163, 183, 214);
			defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
			defaultCellStyle.WrapMode = DataGridViewTriState.False;
			DataGrid1.DefaultCellStyle = defaultCellStyle;
			DataGrid1.GridColor = Color.FromArgb(181, 189, 201);
			DataGrid1.Location = new Point(6, 26);
			DataGrid1.MultiSelect = false;
			DataGrid1.Name = "DataGrid1";
			DataGrid1.NegativeNumberColor = Color.Red;
			rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			rowHeadersStyle.BackColor = SystemColors.Control;
			rowHeadersStyle.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			rowHeadersStyle.ForeColor = SystemColors.WindowText;
			rowHeadersStyle.SelectionBackColor = Color.FromArgb(163, 183, 214);
			rowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
			rowHeadersStyle.WrapMode = DataGridViewTriState.True;
			DataGrid1.RowHeadersDefaultCellStyle = rowHeadersStyle;
			DataGrid1.RowTemplate.Height = 24;
			DataGrid1.SelectionMode = DataGridViewSelectionMode.CellSelect;
			DataGrid1.Size = new Size(990, 378);
			DataGrid1.TabIndex = 0;
			dDepNo.DataPropertyName = "DepNo";
			dDepNo.HeaderText = "部門";
			dDepNo.Name = "dDepNo";
			dDepNo.ReadOnly = true;
			dDepNo.Width = 123;
			dDepName.DataPropertyName = "DepName";
			dDepName.HeaderText = "部門名稱";
			dDepName.Name = "dDepName";
			dDepName.ReadOnly = true;
			dDepName.Width = 153;
			dItemID.DataPropertyName = "ItemID";
			dItemID.HeaderText = "會計科目";
			dItemID.Name = "dItemID";
			dItemID.ReadOnly = true;
			dItemID.Width = 140;
			dItemChineseName.DataPropertyName = "ItemChineseName";
			dItemChineseName.HeaderText = "科目名稱";
			dItemChineseName.Name = "dItemChineseName";
			dItemChineseName.ReadOnly = true;
			dItemChineseName.Width = 214;
			dCurAMT.DataPropertyName = "CurAMT";
			curAmtStyle.NullValue = "0";
			dCurAMT.DefaultCellStyle = curAmtStyle;
			dCurAMT.HeaderText = "本期金額";
			dCurAMT.Name = "dCurAMT";
			dCurAMT.ReadOnly = true;
			dCurAMT.Width = 153;
			dPreAMT.DataPropertyName = "PreAMT";
			preAmtStyle.NullValue = "0";
			dPreAMT.DefaultCellStyle = preAmtStyle;
			dPreAMT.HeaderText = "去年同期";
			dPreAMT.Name = "dPreAMT";
			dPreAMT.ReadOnly = true;
			dPreAMT.Width = 153;
			d.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			d.HeaderText = "";
			d.Name = "d";
			d.ReadOnly = true;
			OpenDetail.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			OpenDetail.Enabled = false;
			OpenDetail.Font = new Font("微軟正黑體", 12f, FontStyle.Bold, GraphicsUnit.Point, 136);
			OpenDetail.ForeColor = Color.FromArgb(0, 82, 126);
			OpenDetail.Image = (Image)resources.GetObject("OpenDetail.Image");
			OpenDetail.Location = new Point(1004, 0);
			OpenDetail.Name = "OpenDetail";
			OpenDetail.Size = new Size(100, 84);
			OpenDetail.TabIndex = 374;
			OpenDetail.Text = "明細分類帳";
			OpenDetail.TextImageRelation = TextImageRelation.ImageAboveText;
			OpenDetail.UseVisualStyleBackColor = true;
			OpenDetail.Click += OpenDetail_Click;
			label3.AutoSize = true;
			label3.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			label3.Location = new Point(733, 29);
			label3.Name = "label3";
			label3.Size = new Size(25, 20);
			label3.TabIndex = 390;
			label3.Text = "月";
			label3.TextAlign = ContentAlignment.MiddleCenter;
			label4.AutoSize = true;
			label4.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			label4.Location = new Point(571, 29);
			label4.Name = "label4";
			label4.Size = new Size(25, 20);
			label4.TabIndex = 389;
			label4.Text = "年";
			label4.TextAlign = ContentAlignment.MiddleCenter;
			nEndYear.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			nEndYear.Location = new Point(445, 25);
			nEndYear.Maximum = new decimal(new int[] { 2020, 0, 0, 0 });
			nEndYear.Minimum = new decimal(new int[] { 1990, 0, 0, 0 });
			nEndYear.Name = "nEndYear";
			nEndYear.Size = new Size(120, 29);
			nEndYear.TabIndex = 387;
			nEndYear.TextAlign = HorizontalAlignment.Center;
			nEndYear.Value = new decimal(new int[] { 1990, 0, 0, 0 });
			nEndMon.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			nEndMon.Location = new Point(603, 25);
			nEndMon.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
			nEndMon.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			nEndMon.Name = "nEndMon";
			nEndMon.Size = new Size(120, 29);
			nEndMon.TabIndex = 388;
			nEndMon.TextAlign = HorizontalAlignment.Center;
			nEndMon.Value = new decimal(new int[] { 1, 0, 0, 0 });
			cboEndDepNo.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			cboEndDepNo.FormattingEnabled = true;
			cboEndDepNo.Location = new Point(353, 70);
			cboEndDepNo.Name = "cboEndDepNo";
			cboEndDepNo.Size = new Size(19, 28);
			cboEndDepNo.TabIndex = 386;
			cboEndDepNo.MouseDown += cboBegDepNo_MouseDown;
			cboBegDepNo.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			cboBegDepNo.FormattingEnabled = true;
			cboBegDepNo.Location = new Point(199, 70);
			cboBegDepNo.Name = "cboBegDepNo";
			cboBegDepNo.Size = new Size(19, 28);
			cboBegDepNo.TabIndex = 385;
			cboBegDepNo.TabStop = false;
			cboBegDepNo.MouseDown += cboBegDepNo_MouseDown;
			txEndDepNo.Font = new Font("微軟正黑體", 11.5f);
			txEndDepNo.Location = new Point(250, 70);
			txEndDepNo.MaxLength = 3;
			txEndDepNo.Name = "txEndDepNo";
			txEndDepNo.Size = new Size(120, 28);
			txEndDepNo.TabIndex = 382;
			txBegDepNo.Font = new Font("微軟正黑體", 11.5f);
			txBegDepNo.Location = new Point(98, 70);
			txBegDepNo.MaxLength = 3;
			txBegDepNo.Name = "txBegDepNo";
			txBegDepNo.Size = new Size(120, 28);
			txBegDepNo.TabIndex = 381;
			Label8.AutoSize = true;
			Label8.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			Label8.Location = new Point(225, 74);
			Label8.Name = "Label8";
			Label8.Size = new Size(21, 20);
			Label8.TabIndex = 384;
			Label8.Text = "~";
			Label6.AutoSize = true;
			Label6.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			Label6.Location = new Point(17, 74);
			Label6.Name = "Label6";
			Label6.Size = new Size(73, 20);
			Label6.TabIndex = 383;
			Label6.Text = "部門區間";
			label5.AutoSize = true;
			label5.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			label5.Location = new Point(407, 29);
			label5.Name = "label5";
			label5.Size = new Size(25, 20);
			label5.TabIndex = 380;
			label5.Text = "～";
			label5.TextAlign = ContentAlignment.MiddleCenter;
			Label2.AutoSize = true;
			Label2.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			Label2.Location = new Point(378, 29);
			Label2.Name = "Label2";
			Label2.Size = new Size(25, 20);
			Label2.TabIndex = 379;
			Label2.Text = "月";
			Label2.TextAlign = ContentAlignment.MiddleCenter;
			Label7.AutoSize = true;
			Label7.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			Label7.Location = new Point(223, 29);
			Label7.Name = "Label7";
			Label7.Size = new Size(25, 20);
			Label7.TabIndex = 378;
			Label7.Text = "年";
			Label7.TextAlign = ContentAlignment.MiddleCenter;
			nBegYear.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			nBegYear.Location = new Point(98, 25);
			nBegYear.Maximum = new decimal(new int[] { 2020, 0, 0, 0 });
			nBegYear.Minimum = new decimal(new int[] { 1990, 0, 0, 0 });
			nBegYear.Name = "nBegYear";
			nBegYear.Size = new Size(120, 29);
			nBegYear.TabIndex = 375;
			nBegYear.TextAlign = HorizontalAlignment.Center;
			nBegYear.Value = new decimal(new int[] { 1990, 0, 0, 0 });
			nBegMon.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			nBegMon.Location = new Point(250, 25);
			nBegMon.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
			nBegMon.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			nBegMon.Name = "nBegMon";
			nBegMon.Size = new Size(120, 29);
			nBegMon.TabIndex = 376;
			nBegMon.TextAlign = HorizontalAlignment.Center;
			nBegMon.Value = new decimal(new int[] { 1, 0, 0, 0 });
			Label1.AutoSize = true;
			Label1.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, 136);
			Label1.Location = new Point(17, 29);
			Label1.Name = "Label1";
			Label1.Size = new Size(73, 20);
			Label1.TabIndex = 377;
			Label1.Text = "年月區間";
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1120, 628);
			Margin = new Padding(6);
			Name = "frmPRT190";
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "成本分析表列印作業";
			Load += frmPRT190_Load;
			Panel1.ResumeLayout(false);
			Panel2.ResumeLayout(false);
			Panel2.PerformLayout();
			groupBox1.ResumeLayout(false);
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			((ISupportInitialize)DataGrid1).EndInit();
			((ISupportInitialize)nEndYear).EndInit();
			((ISupportInitialize)nEndMon).EndInit();
			((ISupportInitialize)nBegYear).EndInit();
			((ISupportInitialize)nBegMon).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
