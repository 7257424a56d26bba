using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace ACCPRT
{
	public partial class frmPRT120 : ACCBase.PanelFormBase
	{
		#region " Windows 窗體設計工具產生的程式碼 "
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//microsoft windows 窗體設計工具需要此項
		private System.ComponentModel.IContainer components;

		internal System.Windows.Forms.Label Label2;
		internal iFreelancerWinTools.TWDateTimePicker TwEndDate;
		internal iFreelancerWinTools.TWDateTimePicker TwBegDate;
		internal System.Windows.Forms.ComboBox cboEndDepNo;
		internal System.Windows.Forms.ComboBox cboBegDepNo;
		internal System.Windows.Forms.TextBox txEndDepNo;
		internal System.Windows.Forms.TextBox txBegDepNo;
		internal System.Windows.Forms.Label Label8;
		internal System.Windows.Forms.Label Label6;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.TextBox txEndID;
		internal System.Windows.Forms.TextBox txBegID;
		internal System.Windows.Forms.Label Label3;
		internal CheckBox ChkBeginningDate;
		internal System.Windows.Forms.CheckBox chkBlock;
		private System.Windows.Forms.Label label4;
		internal System.Windows.Forms.ComboBox cboEndItemID;
		internal System.Windows.Forms.ComboBox cboBegItemID;
		private System.Windows.Forms.Button OpenVou;
		private System.Windows.Forms.DataGridViewTextBoxColumn dItemID;
		private System.Windows.Forms.DataGridViewTextBoxColumn dItemChineseName;
		private System.Windows.Forms.DataGridViewTextBoxColumn dVoucherDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn dVoucherID;
		private System.Windows.Forms.DataGridViewTextBoxColumn dDepNo;
		private System.Windows.Forms.DataGridViewTextBoxColumn dDepName;
		private System.Windows.Forms.DataGridViewTextBoxColumn dDAmount;
		private System.Windows.Forms.DataGridViewTextBoxColumn dCAmount;
		private System.Windows.Forms.DataGridViewTextBoxColumn dNotes;
		private System.Windows.Forms.DataGridViewTextBoxColumn d;
		internal com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid1;

		//注意: 以下為 Windows 窗體設計工具所需的程序
		//可以使用 Windows 窗體設計工具進行修改
		//請勿使用程式碼編輯器進行修改
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPRT120));
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			this.Label2 = new System.Windows.Forms.Label();
			this.TwEndDate = new iFreelancerWinTools.TWDateTimePicker();
			this.TwBegDate = new iFreelancerWinTools.TWDateTimePicker();
			this.cboEndDepNo = new System.Windows.Forms.ComboBox();
			this.cboBegDepNo = new System.Windows.Forms.ComboBox();
			this.txEndDepNo = new System.Windows.Forms.TextBox();
			this.txBegDepNo = new System.Windows.Forms.TextBox();
			this.Label8 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.txEndID = new System.Windows.Forms.TextBox();
			this.txBegID = new System.Windows.Forms.TextBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.chkBlock = new CheckBox();
			this.ChkBeginningDate = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.DataGrid1 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
			this.dItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dItemChineseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dVoucherDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dVoucherID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dDepNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dDepName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dDAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dCAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.d = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cboBegItemID = new System.Windows.Forms.ComboBox();
			this.cboEndItemID = new System.Windows.Forms.ComboBox();
			this.OpenVou = new System.Windows.Forms.Button();
			this.Panel1.SuspendLayout();
			this.Panel2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.DataGrid1).BeginInit();
			this.SuspendLayout();
			//初始化
			//
			//butQuery
			//
			this.butQuery.Image = (System.Drawing.Image)resources.GetObject("butQuery.Image");
			this.butQuery.Margin = new System.Windows.Forms.Padding(4);
			this.butQuery.Click += frmPRT120_PrintOK_Click;
			//
			//butPrint
			//
			this.butPrint.Image = (System.Drawing.Image)resources.GetObject("butPrint.Image");
			this.butPrint.Margin = new System.Windows.Forms.Padding(4);
			this.butPrint.Click += frmPRT120_PrintCancel_Click;
			//
			//Panel1
			//
			this.Panel1.Controls.Add(this.DataGrid1);
			this.Panel1.Controls.Add(this.label4);
			this.Panel1.Controls.Add(this.OpenVou);
			this.Panel1.Font = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			this.Panel1.Location = new System.Drawing.Point(4, 26);
			this.Panel1.Margin = new System.Windows.Forms.Padding(4);
			this.Panel1.Size = new System.Drawing.Size(1112, 384);
			//
			//Panel2
			//
			this.Panel2.Controls.Add(this.txEndID);
			this.Panel2.Controls.Add(this.txBegID);
			this.Panel2.Controls.Add(this.txEndDepNo);
			this.Panel2.Controls.Add(this.txBegDepNo);
			this.Panel2.Controls.Add(this.cboEndItemID);
			this.Panel2.Controls.Add(this.cboBegItemID);
			this.Panel2.Controls.Add(this.Label1);
			this.Panel2.Controls.Add(this.Label3);
			this.Panel2.Controls.Add(this.ChkBeginningDate);
			this.Panel2.Controls.Add(this.chkBlock);
			this.Panel2.Controls.Add(this.Label2);
			this.Panel2.Controls.Add(this.Label5);
			this.Panel2.Controls.Add(this.TwEndDate);
			this.Panel2.Controls.Add(this.Label6);
			this.Panel2.Controls.Add(this.TwBegDate);
			this.Panel2.Controls.Add(this.Label8);
			this.Panel2.Controls.Add(this.cboEndDepNo);
			this.Panel2.Controls.Add(this.cboBegDepNo);
			this.Panel2.Location = new System.Drawing.Point(4, 26);
			this.Panel2.Margin = new System.Windows.Forms.Padding(4);
			this.Panel2.Size = new System.Drawing.Size(1112, 162);
			this.Panel2.Controls.SetChildIndex(cboBegDepNo, 0);
			this.Panel2.Controls.SetChildIndex(cboEndDepNo, 0);
			this.Panel2.Controls.SetChildIndex(Label8, 0);
			this.Panel2.Controls.SetChildIndex(TwBegDate, 0);
			this.Panel2.Controls.SetChildIndex(Label6, 0);
			this.Panel2.Controls.SetChildIndex(TwEndDate, 0);
			this.Panel2.Controls.SetChildIndex(Label5, 0);
			this.Panel2.Controls.SetChildIndex(Label2, 0);
			this.Panel2.Controls.SetChildIndex(chkBlock, 0);
			this.Panel2.Controls.SetChildIndex(ChkBeginningDate, 0);
			this.Panel2.Controls.SetChildIndex(Label3, 0);
			this.Panel2.Controls.SetChildIndex(Label1, 0);
			this.Panel2.Controls.SetChildIndex(butPrint, 0);
			this.Panel2.Controls.SetChildIndex(cboBegItemID, 0);
			this.Panel2.Controls.SetChildIndex(butQuery, 0);
			this.Panel2.Controls.SetChildIndex(cboEndItemID, 0);
			this.Panel2.Controls.SetChildIndex(txBegDepNo, 0);
			this.Panel2.Controls.SetChildIndex(txEndDepNo, 0);
			this.Panel2.Controls.SetChildIndex(txBegID, 0);
			this.Panel2.Controls.SetChildIndex(txEndID, 0);
			//
			//groupBox1
			//
			this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox1.Text = "搜尋條件";
			//
			//groupBox2
			//
			this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Font = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			this.Label2.Location = new System.Drawing.Point(255, 27);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(21, 20);
			this.Label2.TabIndex = 261;
			this.Label2.Text = "~";
			//
			//TwEndDate
			//
			this.TwEndDate.CalendarFont = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			this.TwEndDate.Font = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			this.TwEndDate.Location = new System.Drawing.Point(280, 26);
			this.TwEndDate.Name = "TwEndDate";
			this.TwEndDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			this.TwEndDate.ShowText = "113/10/09";
			this.TwEndDate.Size = new System.Drawing.Size(142, 29);
			this.TwEndDate.TabIndex = 254;
			//
			//TwBegDate
			//
			this.TwBegDate.CalendarFont = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			this.TwBegDate.Font = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			this.TwBegDate.Location = new System.Drawing.Point(111, 26);
			this.TwBegDate.Name = "TwBegDate";
			this.TwBegDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			this.TwBegDate.ShowText = "113/10/09";
			this.TwBegDate.Size = new System.Drawing.Size(142, 29);
			this.TwBegDate.TabIndex = 267;
			//
			//cboEndDepNo
			//
			this.cboEndDepNo.Font = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			this.cboEndDepNo.FormattingEnabled = true;
			this.cboEndDepNo.Location = new System.Drawing.Point(280, 70);
			this.cboEndDepNo.Name = "cboEndDepNo";
			this.cboEndDepNo.Size = new System.Drawing.Size(142, 28);
			this.cboEndDepNo.TabIndex = 266;
			this.cboEndDepNo.MouseDown += cboBegDepNo_MouseDown;
			//
			//cboBegDepNo
			//
			this.cboBegDepNo.Font = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			this.cboBegDepNo.FormattingEnabled = true;
			this.cboBegDepNo.Location = new System.Drawing.Point(111, 70);
			this.cboBegDepNo.Name = "cboBegDepNo";
			this.cboBegDepNo.Size = new System.Drawing.Size(142, 28);
			this.cboBegDepNo.TabIndex = 265;
			this.cboBegDepNo.TabStop = false;
			this.cboBegDepNo.MouseDown += cboBegDepNo_MouseDown;
			//
			//txEndDepNo
			//
			this.txEndDepNo.Font = new System.Drawing.Font("微軟正黑體", 11.5f);
			this.txEndDepNo.Location = new System.Drawing.Point(280, 70);
			this.txEndDepNo.MaxLength = 3;
			this.txEndDepNo.Name = "txEndDepNo";
			this.txEndDepNo.Size = new System.Drawing.Size(124, 28);
			this.txEndDepNo.TabIndex = 256;
			//
			//txBegDepNo
			//
			this.txBegDepNo.Font = new System.Drawing.Font("微軟正黑體", 11.5f);
			this.txBegDepNo.Location = new System.Drawing.Point(111, 70);
			this.txBegDepNo.MaxLength = 3;
			this.txBegDepNo.Name = "txBegDepNo";
			this.txBegDepNo.Size = new System.Drawing.Size(124, 28);
			this.txBegDepNo.TabIndex = 255;
			//
			//Label8
			//
			this.Label8.AutoSize = true;
			this.Label8.Font = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			this.Label8.Location = new System.Drawing.Point(255, 74);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(21, 20);
			this.Label8.TabIndex = 264;
			this.Label8.Text = "~";
			//
			//Label6
			//
			this.Label6.AutoSize = true;
			this.Label6.Font = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			this.Label6.Location = new System.Drawing.Point(17, 74);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(73, 20);
			this.Label6.TabIndex = 263;
			this.Label6.Text = "部門區間";
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Font = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			this.Label1.Location = new System.Drawing.Point(17, 30);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(73, 20);
			this.Label1.TabIndex = 262;
			this.Label1.Text = "日期區間";
			//
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Font = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			this.Label5.Location = new System.Drawing.Point(255, 117);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(21, 20);
			this.Label5.TabIndex = 260;
			this.Label5.Text = "~";
			//
			//txEndID
			//
			this.txEndID.Font = new System.Drawing.Font("微軟正黑體", 11.5f);
			this.txEndID.Location = new System.Drawing.Point(280, 114);
			this.txEndID.MaxLength = 13;
			this.txEndID.Name = "txEndID";
			this.txEndID.Size = new System.Drawing.Size(124, 28);
			this.txEndID.TabIndex = 258;
			//
			//txBegID
			//
			this.txBegID.Font = new System.Drawing.Font("微軟正黑體", 11.5f);
			this.txBegID.Location = new System.Drawing.Point(110, 114);
			this.txBegID.MaxLength = 13;
			this.txBegID.Name = "txBegID";
			this.txBegID.Size = new System.Drawing.Size(124, 28);
			this.txBegID.TabIndex = 257;
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Font = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			this.Label3.Location = new System.Drawing.Point(17, 118);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(73, 20);
			this.Label3.TabIndex = 259;
			this.Label3.Text = "科目區間";
			this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//chkBlock
			//
			this.chkBlock.AutoSize = true;
			this.chkBlock.Location = new System.Drawing.Point(451, 30);
			this.chkBlock.Name = "chkBlock";
			this.chkBlock.Size = new System.Drawing.Size(92, 24);
			this.chkBlock.TabIndex = 268;
			this.chkBlock.Text = "科目跳頁";
			this.chkBlock.UseVisualStyleBackColor = true;
			//
			//ChkBeginningDate
			//
			this.ChkBeginningDate.AutoSize = true;
			this.ChkBeginningDate.Location = new System.Drawing.Point(451, 60);
			this.ChkBeginningDate.Name = "ChkBeginningDate";
			this.ChkBeginningDate.Size = new System.Drawing.Size(92, 24);
			this.ChkBeginningDate.TabIndex = 281;
			this.ChkBeginningDate.Text = "包含期初";
			this.ChkBeginningDate.UseVisualStyleBackColor = false;
			this.ChkBeginningDate.Visible = false;
			//
			//label4
			//
			this.label4.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.label4.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label4.Font = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			this.label4.ForeColor = System.Drawing.Color.Maroon;
			this.label4.Location = new System.Drawing.Point(6, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(990, 27);
			this.label4.TabIndex = 2;
			this.label4.Text = "明細分類帳";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//DataGrid1
			//
			this.DataGrid1.AllowUserToAddRows = false;
			this.DataGrid1.AllowUserToDeleteRows = false;
			DataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(227, 229, 236);
			this.DataGrid1.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle1;
			this.DataGrid1.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.DataGrid1.AutoSaveColumnWidth = true;
			this.DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.DataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(244, 245, 247);
			this.DataGrid1.ColumnDataTypes = (System.Collections.Generic.Dictionary<string, Type>)resources.GetObject("DataGrid1.ColumnDataTypes");
			DataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			DataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			DataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			DataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
			DataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			DataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.DataGrid1.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle2;
			this.DataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.dItemID,
				this.dItemChineseName,
				this.dVoucherDate,
				this.dVoucherID,
				this.dDepNo,
				this.dDepName,
				this.dDAmount,
				this.dCAmount,
				this.dNotes,
				this.d
			});
			this.DataGrid1.DecimalColumnPrecision = (System.Collections.Generic.Dictionary<string, int>)resources.GetObject("DataGrid1.DecimalColumnPrecision");
			DataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			DataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			DataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			DataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
			DataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			DataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.DataGrid1.DefaultCellStyle = DataGridViewCellStyle3;
			this.DataGrid1.GridColor = System.Drawing.Color.FromArgb(181, 189, 201);
			this.DataGrid1.Location = new System.Drawing.Point(6, 26);
			this.DataGrid1.MultiSelect = false;
			this.DataGrid1.Name = "DataGrid1";
			this.DataGrid1.NegativeNumberColor = System.Drawing.Color.Red;
			this.DataGrid1.ReadOnly = true;
			DataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			DataGridViewCellStyle4.Font = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			DataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			DataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
			DataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			DataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.DataGrid1.RowHeadersDefaultCellStyle = DataGridViewCellStyle4;
			this.DataGrid1.RowTemplate.Height = 24;
			this.DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DataGrid1.Size = new System.Drawing.Size(990, 351);
			this.DataGrid1.TabIndex = 0;
			this.DataGrid1.Click += DataGrid1_Click;
			//
			//dItemID
			//
			this.dItemID.DataPropertyName = "ItemID";
			this.dItemID.HeaderText = "會計科目";
			this.dItemID.Name = "dItemID";
			this.dItemID.ReadOnly = true;
			this.dItemID.Width = 101;
			//
			//dItemChineseName
			//
			this.dItemChineseName.DataPropertyName = "ItemChineseName";
			DataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dItemChineseName.DefaultCellStyle = DataGridViewCellStyle5;
			this.dItemChineseName.HeaderText = "科目名稱";
			this.dItemChineseName.Name = "dItemChineseName";
			this.dItemChineseName.ReadOnly = true;
			this.dItemChineseName.Width = 104;
			//
			//dVoucherDate
			//
			this.dVoucherDate.DataPropertyName = "VoucherDate";
			this.dVoucherDate.HeaderText = "傳票日期";
			this.dVoucherDate.Name = "dVoucherDate";
			this.dVoucherDate.ReadOnly = true;
			this.dVoucherDate.Width = 105;
			//
			//dVoucherID
			//
			this.dVoucherID.DataPropertyName = "VoucherID";
			this.dVoucherID.HeaderText = "傳票編號";
			this.dVoucherID.Name = "dVoucherID";
			this.dVoucherID.ReadOnly = true;
			this.dVoucherID.Width = 132;
			//
			//dDepNo
			//
			this.dDepNo.DataPropertyName = "DepNo";
			this.dDepNo.HeaderText = "部門";
			this.dDepNo.Name = "dDepNo";
			this.dDepNo.ReadOnly = true;
			this.dDepNo.Width = 90;
			//
			//dDepName
			//
			this.dDepName.DataPropertyName = "DepName";
			this.dDepName.HeaderText = "部門名稱";
			this.dDepName.Name = "dDepName";
			this.dDepName.ReadOnly = true;
			this.dDepName.Width = 104;
			//
			//dDAmount
			//
			this.dDAmount.DataPropertyName = "DAmount";
			DataGridViewCellStyle6.NullValue = "0";
			this.dDAmount.DefaultCellStyle = DataGridViewCellStyle6;
			this.dDAmount.HeaderText = "借方金額";
			this.dDAmount.Name = "dDAmount";
			this.dDAmount.ReadOnly = true;
			this.dDAmount.Width = 98;
			//
			//dCAmount
			//
			this.dCAmount.DataPropertyName = "CAmount";
			DataGridViewCellStyle7.NullValue = "0";
			this.dCAmount.DefaultCellStyle = DataGridViewCellStyle7;
			this.dCAmount.HeaderText = "貸方金額";
			this.dCAmount.Name = "dCAmount";
			this.dCAmount.ReadOnly = true;
			this.dCAmount.Width = 98;
			//
			//dNotes
			//
			this.dNotes.DataPropertyName = "Notes";
			this.dNotes.HeaderText = "摘要";
			this.dNotes.Name = "dNotes";
			this.dNotes.ReadOnly = true;
			//
			//d
			//
			this.d.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.d.HeaderText = "";
			this.d.Name = "d";
			this.d.ReadOnly = true;
			//
			//cboBegItemID
			//
			this.cboBegItemID.FormattingEnabled = true;
			this.cboBegItemID.Location = new System.Drawing.Point(110, 114);
			this.cboBegItemID.Name = "cboBegItemID";
			this.cboBegItemID.Size = new System.Drawing.Size(142, 28);
			this.cboBegItemID.TabIndex = 279;
			this.cboBegItemID.MouseDown += cboBegDepNo_MouseDown;
			//
			//cboEndItemID
			//
			this.cboEndItemID.FormattingEnabled = true;
			this.cboEndItemID.Location = new System.Drawing.Point(280, 114);
			this.cboEndItemID.Name = "cboEndItemID";
			this.cboEndItemID.Size = new System.Drawing.Size(142, 28);
			this.cboEndItemID.TabIndex = 280;
			this.cboEndItemID.MouseDown += cboBegDepNo_MouseDown;
			//
			//OpenVou
			//
			this.OpenVou.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			this.OpenVou.Enabled = false;
			this.OpenVou.Font = new System.Drawing.Font("微軟正黑體", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(136));
			this.OpenVou.ForeColor = System.Drawing.Color.FromArgb(0, 82, 126);
			this.OpenVou.Image = (System.Drawing.Image)resources.GetObject("OpenVou.Image");
			this.OpenVou.Location = new System.Drawing.Point(1004, 0);
			this.OpenVou.Name = "OpenVou";
			this.OpenVou.Size = new System.Drawing.Size(100, 84);
			this.OpenVou.TabIndex = 282;
			this.OpenVou.Text = "檢視傳票";
			this.OpenVou.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.OpenVou.UseVisualStyleBackColor = true;
			this.OpenVou.Click += OpenVou_Click;
			//
			//frmPRT120
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1120, 628);
			this.Margin = new System.Windows.Forms.Padding(6);
			this.Name = "frmPRT120";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "明細分類帳列印作業";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPRT120_FormClosing);
			this.Load += new System.EventHandler(this.frmPRT120_Load);
			this.Enter += new System.EventHandler(this.frmPRT120_Enter);
			this.Panel1.ResumeLayout(false);
			this.Panel2.ResumeLayout(false);
			this.Panel2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.DataGrid1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}

}
