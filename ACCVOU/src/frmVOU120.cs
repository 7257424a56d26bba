/*
 * Lists vouchers that match a date range and a voucher-number range, lets the user tick rows, and
 * passes each ticked row's voucher ID to objVOU120.UpdateData. Load sets both dates to today and
 * reads the decimal-place setting. The query button calls RefreshData, which copies the filter
 * inputs into objVOU120 and binds the returned DataSet to the grid. The two radio buttons tick or
 * untick the checkbox column of every row. The button labelled "取消覆核" counts the ticked rows,
 * updates each one, then calls RefreshData again. Load must run before RefreshData, because the
 * amount format depends on strDecime.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ACCBase;
using ACCDAL.VOU;
using ACCDAL.ProcessDAL;
using ACCDAL;
using iFreelancerWinTools;
using com.jalroNex.IFComponents.IFMessageBox;
using com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48;

namespace ACCVOU
{
    public class frmVOU120 : PanelFormBase
    {
        //建立 VODAL物件
        VOU120 objVOU120 = new VOU120();
        Utility objUtility = new Utility();
        /// <summary>
        /// dsVOU120 is replaced with a new DataSet on every refresh, and the grid is rebound to it.
        /// </summary>
        private DataSet dsVOU120, dsUser;
        ACCDAL.ProcessDAL.DataObject objDataObject = new ACCDAL.ProcessDAL.DataObject();
        private WinAppHelper objWinAppHelper = new WinAppHelper();
        /// <summary>
        /// Holds the decimal-place count used to build the amount column's format string in
        /// RefreshData.
        /// </summary>
        private int strDecime;
        private System.ComponentModel.IContainer components;

        #region ●WinForm設計工具產生的程式碼
        public frmVOU120()
        {
            //設計工具需要此項呼叫 (請勿移除)
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.TextBox txVoucherEndID;
        internal System.Windows.Forms.TextBox txVoucherStartID;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;
        internal iFreelancerWinTools.TWDateTimePicker TwEndDate;
        internal iFreelancerWinTools.TWDateTimePicker TwBegDate;
        private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton bnAll;
        private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton bnAllCancel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dselect;
        private System.Windows.Forms.DataGridViewTextBoxColumn dVoucherID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dVoucherDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSysUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSysUsername;
        private System.Windows.Forms.DataGridViewTextBoxColumn d1;
        internal DorneVexDataGridView DataGrid1;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVOU120));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.TwEndDate = new iFreelancerWinTools.TWDateTimePicker();
            this.TwBegDate = new iFreelancerWinTools.TWDateTimePicker();
            this.Label5 = new System.Windows.Forms.Label();
            this.txVoucherEndID = new System.Windows.Forms.TextBox();
            this.txVoucherStartID = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.DataGrid1 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            this.dselect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dVoucherID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dVoucherDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSysUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSysUsername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Label6 = new System.Windows.Forms.Label();
            this.bnAllCancel = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.bnAll = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.Panel1.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // butPrint
            // 
            this.butPrint.Image = ((System.Drawing.Image)(resources.GetObject("butPrint.Image")));
            this.butPrint.Location = new System.Drawing.Point(994, 26);
            this.butPrint.Margin = new System.Windows.Forms.Padding(2);
            this.butPrint.Size = new System.Drawing.Size(100, 84);
            this.butPrint.Text = "取消覆核\r\n";
            this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
            // 
            // butQuery
            // 
            this.butQuery.Location = new System.Drawing.Point(885, 26);
            this.butQuery.Margin = new System.Windows.Forms.Padding(2);
            this.butQuery.Size = new System.Drawing.Size(100, 84);
            this.butQuery.Click += new System.EventHandler(this.butQuery_Click);
            // 
            // Panel1
            // 
            this.Panel1.AutoScroll = true;
            this.Panel1.Controls.Add(this.bnAllCancel);
            this.Panel1.Controls.Add(this.bnAll);
            this.Panel1.Controls.Add(this.DataGrid1);
            this.Panel1.Controls.Add(this.Label6);
            this.Panel1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Panel1.Location = new System.Drawing.Point(2, 24);
            this.Panel1.Size = new System.Drawing.Size(1104, 375);
            // 
            // Panel2
            // 
            this.Panel2.AutoSize = true;

            this.Panel2.Controls.Add(this.TwBegDate);
            this.Panel2.Controls.Add(this.Label1);
            this.Panel2.Controls.Add(this.TwEndDate);
            this.Panel2.Controls.Add(this.Label2);
            this.Panel2.Controls.Add(this.Label3);
            this.Panel2.Controls.Add(this.txVoucherStartID);
            this.Panel2.Controls.Add(this.Label5);
            this.Panel2.Controls.Add(this.txVoucherEndID);
            this.Panel2.Location = new System.Drawing.Point(2, 24);
            this.Panel2.Margin = new System.Windows.Forms.Padding(2);
            this.Panel2.Size = new System.Drawing.Size(1104, 166);
            this.Panel2.TabIndex = 0;
            this.Panel2.Controls.SetChildIndex(this.txVoucherEndID, 0);
            this.Panel2.Controls.SetChildIndex(this.Label5, 0);
            this.Panel2.Controls.SetChildIndex(this.txVoucherStartID, 0);
            this.Panel2.Controls.SetChildIndex(this.Label3, 0);
            this.Panel2.Controls.SetChildIndex(this.Label2, 0);
            this.Panel2.Controls.SetChildIndex(this.TwEndDate, 0);
            this.Panel2.Controls.SetChildIndex(this.Label1, 0);
            this.Panel2.Controls.SetChildIndex(this.butPrint, 0);
            this.Panel2.Controls.SetChildIndex(this.butQuery, 0);
            this.Panel2.Controls.SetChildIndex(this.TwBegDate, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox1.Location = new System.Drawing.Point(6, 8);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(1108, 192);
            this.groupBox1.Text = "傳票批次取消覆核";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox2.Location = new System.Drawing.Point(6, 199);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(1108, 401);
            // 
            // TwEndDate
            // 
            this.TwEndDate.CalendarFont = new System.Drawing.Font("微軟正黑體", 11F);
            this.TwEndDate.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.TwEndDate.Location = new System.Drawing.Point(269, 26);
            this.TwEndDate.Margin = new System.Windows.Forms.Padding(2);
            this.TwEndDate.Name = "TwEndDate";
            this.TwEndDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwEndDate.ShowText = "113/11/18";
            this.TwEndDate.Size = new System.Drawing.Size(142, 29);
            this.TwEndDate.TabIndex = 238;
            // 
            // TwBegDate
            // 
            this.TwBegDate.CalendarFont = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwBegDate.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.TwBegDate.Location = new System.Drawing.Point(100, 26);
            this.TwBegDate.Margin = new System.Windows.Forms.Padding(2);
            this.TwBegDate.Name = "TwBegDate";
            this.TwBegDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwBegDate.ShowText = "113/11/18";
            this.TwBegDate.Size = new System.Drawing.Size(142, 29);
            this.TwBegDate.TabIndex = 237;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(244, 74);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(25, 20);
            this.Label5.TabIndex = 234;
            this.Label5.Text = "～";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txVoucherEndID
            // 
            this.txVoucherEndID.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.txVoucherEndID.Location = new System.Drawing.Point(269, 70);
            this.txVoucherEndID.Margin = new System.Windows.Forms.Padding(2);
            this.txVoucherEndID.MaxLength = 13;
            this.txVoucherEndID.Name = "txVoucherEndID";
            this.txVoucherEndID.Size = new System.Drawing.Size(142, 29);
            this.txVoucherEndID.TabIndex = 230;
            // 
            // txVoucherStartID
            // 
            this.txVoucherStartID.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.txVoucherStartID.Location = new System.Drawing.Point(100, 70);
            this.txVoucherStartID.Margin = new System.Windows.Forms.Padding(2);
            this.txVoucherStartID.MaxLength = 13;
            this.txVoucherStartID.Name = "txVoucherStartID";
            this.txVoucherStartID.Size = new System.Drawing.Size(142, 29);
            this.txVoucherStartID.TabIndex = 229;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label3.Location = new System.Drawing.Point(17, 74);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(73, 20);
            this.Label3.TabIndex = 231;
            this.Label3.Text = "編號區間";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Label2.Location = new System.Drawing.Point(245, 31);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(25, 20);
            this.Label2.TabIndex = 228;
            this.Label2.Text = "～";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label1.Location = new System.Drawing.Point(17, 30);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(73, 20);
            this.Label1.TabIndex = 225;
            this.Label1.Text = "日期區間";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DataGrid1
            // 
            this.DataGrid1.AllowUserToAddRows = false;
            this.DataGrid1.AllowUserToDeleteRows = false;
            this.DataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.DataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(245)), ((System.Byte)(247)));

            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dselect,
            this.dVoucherID,
            this.dVoucherDate,
            this.dType,
            this.dAmount,
            this.dNotes,
            this.dSysUser,
            this.dSysUsername,
            this.d1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));

            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGrid1.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataGrid1.GridColor = System.Drawing.Color.FromArgb(((System.Byte)(181)), ((System.Byte)(189)), ((System.Byte)(201)));
            this.DataGrid1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DataGrid1.Location = new System.Drawing.Point(5, 26);
            this.DataGrid1.Margin = new System.Windows.Forms.Padding(2);
            this.DataGrid1.Name = "DataGrid1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DataGrid1.RowHeadersVisible = false;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGrid1.RowTemplate.Height = 24;
            this.DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGrid1.Size = new System.Drawing.Size(1093, 342);
            this.DataGrid1.TabIndex = 0;
            // 
            // dselect
            // 
            this.dselect.FillWeight = 6.278711F;
            this.dselect.HeaderText = "";
            this.dselect.Name = "dselect";
            this.dselect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dselect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dselect.Width = 50;
            // 
            // dVoucherID
            // 
            this.dVoucherID.DataPropertyName = "VoucherID";
            this.dVoucherID.FillWeight = 40.43997F;
            this.dVoucherID.HeaderText = "傳票編號";
            this.dVoucherID.Name = "dVoucherID";
            this.dVoucherID.ReadOnly = true;
            this.dVoucherID.Width = 150;
            // 
            // dVoucherDate
            // 
            this.dVoucherDate.DataPropertyName = "VoucherDate";
            this.dVoucherDate.FillWeight = 25.21744F;
            this.dVoucherDate.HeaderText = "傳票日期";
            this.dVoucherDate.Name = "dVoucherDate";
            this.dVoucherDate.ReadOnly = true;
            this.dVoucherDate.Width = 171;
            // 
            // dType
            // 
            this.dType.DataPropertyName = "Type";
            this.dType.FillWeight = 50.92902F;
            this.dType.HeaderText = "傳票類別";
            this.dType.Name = "dType";
            this.dType.ReadOnly = true;
            this.dType.Width = 113;
            // 
            // dAmount
            // 
            this.dAmount.DataPropertyName = "Amount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dAmount.DefaultCellStyle = dataGridViewCellStyle5;
            this.dAmount.FillWeight = 103.1474F;
            this.dAmount.HeaderText = "傳票金額";
            this.dAmount.Name = "dAmount";
            this.dAmount.ReadOnly = true;
            this.dAmount.Width = 113;
            // 
            // dNotes
            // 
            this.dNotes.DataPropertyName = "Notes";
            this.dNotes.FillWeight = 304.6198F;
            this.dNotes.HeaderText = "備        註";
            this.dNotes.Name = "dNotes";
            this.dNotes.ReadOnly = true;
            this.dNotes.Width = 220;
            // 
            // dSysUser
            // 
            this.dSysUser.DataPropertyName = "SysUser";
            this.dSysUser.HeaderText = "登錄人員";
            this.dSysUser.Name = "dSysUser";
            this.dSysUser.ReadOnly = true;
            this.dSysUser.Width = 116;
            // 
            // dSysUsername
            // 
            this.dSysUsername.DataPropertyName = "Username";
            this.dSysUsername.FillWeight = 0.415816F;
            this.dSysUsername.HeaderText = "登錄人員名稱";
            this.dSysUsername.Name = "dSysUsername";
            this.dSysUsername.ReadOnly = true;
            this.dSysUsername.Width = 130;
            // 
            // d1
            // 
            this.d1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.d1.FillWeight = 5F;
            this.d1.HeaderText = "";
            this.d1.Name = "d1";
            this.d1.ReadOnly = true;
            // 
            // Label6
            // 
            this.Label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.Label6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
            this.Label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label6.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label6.ForeColor = System.Drawing.Color.Maroon;
            this.Label6.Location = new System.Drawing.Point(5, 0);
            this.Label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(1093, 27);
            this.Label6.TabIndex = 26;
            this.Label6.Text = "傳票登錄明細";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bnAllCancel
            // 
            this.bnAllCancel.AutoSize = true;
            this.bnAllCancel.CheckedColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(95)), ((System.Byte)(184)));
            this.bnAllCancel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.bnAllCancel.Location = new System.Drawing.Point(202, 1);
            this.bnAllCancel.Margin = new System.Windows.Forms.Padding(2);
            this.bnAllCancel.MinimumSize = new System.Drawing.Size(0, 13);
            this.bnAllCancel.Name = "bnAllCancel";
            this.bnAllCancel.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.bnAllCancel.Size = new System.Drawing.Size(97, 24);
            this.bnAllCancel.TabIndex = 244;
            this.bnAllCancel.TabStop = true;
            this.bnAllCancel.Text = "全部不選";
            this.bnAllCancel.UnCheckedColor = System.Drawing.Color.DimGray;
            this.bnAllCancel.UseVisualStyleBackColor = false;
            this.bnAllCancel.Click += new System.EventHandler(this.radioAll_Click);
            // 
            // bnAll
            // 
            this.bnAll.AutoSize = true;
            this.bnAll.CheckedColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(95)), ((System.Byte)(184)));
            this.bnAll.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.bnAll.Location = new System.Drawing.Point(121, 2);
            this.bnAll.Margin = new System.Windows.Forms.Padding(2);
            this.bnAll.MinimumSize = new System.Drawing.Size(0, 13);
            this.bnAll.Name = "bnAll";
            this.bnAll.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.bnAll.Size = new System.Drawing.Size(65, 24);
            this.bnAll.TabIndex = 243;
            this.bnAll.TabStop = true;
            this.bnAll.Text = "全選";
            this.bnAll.UnCheckedColor = System.Drawing.Color.DimGray;
            this.bnAll.UseVisualStyleBackColor = false;
            this.bnAll.Click += new System.EventHandler(this.radioAll_Click);
            // 
            // frmVOU120
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 628);
            this.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmVOU120";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "傳票覆核取消處理";
            this.Load += new System.EventHandler(this.frmVOU120_Load);
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void frmVOU120_Load(object sender, EventArgs e)
        {
            SetGridUIFormat(DataGrid1);

            TwBegDate.Value = System.DateTime.Today.Date;
            TwEndDate.Value = System.DateTime.Today.Date; //日期輸入為今天

            // Only the designer columns are shown; they bind by DataPropertyName. dselect and d1
            // have no DataPropertyName, so they stay unbound.
            DataGrid1.AutoGenerateColumns = false;

            SetTWDateTimePickerShowMode(TwBegDate);
            SetTWDateTimePickerShowMode(TwEndDate);
            DataGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            bnAllCancel.Checked = true;
            this.DataGrid1.ClearSelection();
            // A value that is not numeric throws here, and nothing in Load catches it.
            strDecime = Convert.ToInt32(objUtility.GetParValue("SysDecime"));
        }

        private void butQuery_Click(object sender, EventArgs e)
        {
            RefreshData();
            this.DataGrid1.ClearSelection();
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            try
            {
                //檢核DataGrid選取狀況
                if (CheckDataGrid() <= 0)
                {
                    IFMessage.Show("請選擇傳票明細，否則無法取消！", "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    DataGrid1.Focus();
                    return;
                }

                string billNo;
                foreach (DataGridViewRow row in DataGrid1.Rows)
                {
                    // Convert.ToBoolean turns a null cell into false, so rows whose checkbox was
                    // never touched are skipped.
                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        // Column 1 is dVoucherID, which is bound to VoucherID.
                        billNo = row.Cells[1].Value.ToString();
                        // Each voucher is updated by its own call. If one call throws, the catch
                        // block reports it, earlier updates stay done, and the grid is not
                        // refreshed.
                        objVOU120.UpdateData(billNo);
                    }
                }

                IFMessage.Show("更新完成!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Asterisk);
                // Rebinding the grid clears every tick, because the checkbox column is unbound.
                RefreshData();
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
        #region ●程式中所用到的FUNCTION

        // 重新提供顯示畫面
        private void RefreshData()
        {
            try
            {
                // Filter inputs are trimmed, so a blank box is passed as an empty string.
                objVOU120.BegID = txVoucherStartID.Text.Trim();
                objVOU120.EndID = txVoucherEndID.Text.Trim();
                objVOU120.BegDate = TwBegDate.Value.ToString();
                objVOU120.EndDate = TwEndDate.Value.ToString();
                dsVOU120 = objVOU120.CreateDataSet();
                dsUser = objWinAppHelper.GetCurrentUserName();
                this.DataGrid1.DataSource = dsVOU120;
                // This name must match the table name inside the DataSet returned by
                // CreateDataSet, or the grid shows no rows.
                this.DataGrid1.DataMember = "AccVoucher";
                this.DataGrid1.ClearSelection();
                // dAmount is ReadOnly in the designer, so the grouped pattern is used. For
                // example, when strDecime is 2 the format is "##,##0.00", and 1234.5 is shown as
                // "1,234.50".
                dAmount.DefaultCellStyle.Format = (dAmount.ReadOnly ? "##,##0." + new string('0', strDecime) : "####0." + new string('0', strDecime));
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        //GridView 按下RadioButton的動作
        private void radioAll_Click(object sender, EventArgs e)
        {
            // 使用 switch 語句比較 RadioButton 的 name 屬性
            switch (((RadioButton)sender).Name)
            {
                // These cases match the Name values set in InitializeComponent, so renaming either
                // button silently stops its action.
                case "bnAll":
                    CheckboxAllSelected(DataGrid1, true); // 全選
                    break;
                case "bnAllCancel":
                    CheckboxAllSelected(DataGrid1, false); // 全部不選
                    break;
            }
        }

        /// <summary>
        /// 資料表格全選、全部不選
        /// </summary>
        /// <param name="sender">引發事件的物件。</param>
        /// <param name="checkd_status">全選或全部不選</param>
        private void CheckboxAllSelected(DataGridView sender, Boolean checkd_status)
        {
            foreach (DataGridViewRow row in DataGrid1.Rows)
            {
                // Writes the flag into the dselect checkbox column (column 0) of every row in
                // DataGrid1.
                row.Cells[0].Value = checkd_status;
            }
        }

        //檢核DataGridView內是否有勾選選取，並且傳回勾選的個數
        private int CheckDataGrid()
        {
            int iCount = 0;
            foreach (DataGridViewRow row in DataGrid1.Rows)
            {
                // Uses the same test as the update loop in butPrint_Click, so the count matches
                // the number of vouchers that will be updated.
                if (Convert.ToBoolean(row.Cells[0].Value))
                    iCount++;
            }
            return iCount;
        }
        #endregion   
    }
}
