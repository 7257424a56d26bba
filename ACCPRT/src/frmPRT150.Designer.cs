namespace ACCPRT
{
    partial class frmPRT150
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPRT150));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lb1 = new System.Windows.Forms.Label();
            this.TwEndDate = new iFreelancerWinTools.TWDateTimePicker();
            this.TwBegDate = new iFreelancerWinTools.TWDateTimePicker();
            this.cboEndDepNo = new System.Windows.Forms.ComboBox();
            this.cboBegDepNo = new System.Windows.Forms.ComboBox();
            this.txEndDepNo = new System.Windows.Forms.TextBox();
            this.txBegDepNo = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.lbperiod1 = new System.Windows.Forms.Label();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.DataGrid1 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            this.dFirst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFirstClassChineseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSecond = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSecondClassChineseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dItemid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dItemChineseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCurAMT1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCurAMT2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpenCon = new System.Windows.Forms.Button();
            this.rdoperiod1 = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.rdoperiod2 = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.lbperiod2 = new System.Windows.Forms.Label();
            this.lb2 = new System.Windows.Forms.Label();
            this.TwEndDate2 = new iFreelancerWinTools.TWDateTimePicker();
            this.TwBegDate2 = new iFreelancerWinTools.TWDateTimePicker();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Panel1.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // butQuery
            // 
            this.butQuery.Margin = new System.Windows.Forms.Padding(4);
            this.butQuery.Click += new System.EventHandler(this.frmPRT150_PrintOK_Click);
            // 
            // butPrint
            // 
            this.butPrint.Image = ((System.Drawing.Image)(resources.GetObject("butPrint.Image")));
            this.butPrint.Margin = new System.Windows.Forms.Padding(4);
            this.butPrint.Click += new System.EventHandler(this.frmPRT150_PrintCancel_Click);
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.DataGrid1);
            this.Panel1.Controls.Add(this.label4);
            this.Panel1.Controls.Add(this.OpenCon);
            this.Panel1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Panel1.Location = new System.Drawing.Point(4, 26);
            this.Panel1.Margin = new System.Windows.Forms.Padding(4);
            this.Panel1.Size = new System.Drawing.Size(1112, 384);
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.chkPrint);
            this.Panel2.Controls.Add(this.lb2);
            this.Panel2.Controls.Add(this.TwEndDate2);
            this.Panel2.Controls.Add(this.TwBegDate2);
            this.Panel2.Controls.Add(this.lbperiod2);
            this.Panel2.Controls.Add(this.txEndDepNo);
            this.Panel2.Controls.Add(this.cboEndDepNo);
            this.Panel2.Controls.Add(this.txBegDepNo);
            this.Panel2.Controls.Add(this.lb1);
            this.Panel2.Controls.Add(this.TwEndDate);
            this.Panel2.Controls.Add(this.lbperiod1);
            this.Panel2.Controls.Add(this.TwBegDate);
            this.Panel2.Controls.Add(this.Label6);
            this.Panel2.Controls.Add(this.Label8);
            this.Panel2.Controls.Add(this.cboBegDepNo);
            this.Panel2.Location = new System.Drawing.Point(4, 26);
            this.Panel2.Margin = new System.Windows.Forms.Padding(4);
            this.Panel2.Size = new System.Drawing.Size(1112, 162);
            this.Panel2.Controls.SetChildIndex(this.cboBegDepNo, 0);
            this.Panel2.Controls.SetChildIndex(this.Label8, 0);
            this.Panel2.Controls.SetChildIndex(this.Label6, 0);
            this.Panel2.Controls.SetChildIndex(this.TwBegDate, 0);
            this.Panel2.Controls.SetChildIndex(this.lbperiod1, 0);
            this.Panel2.Controls.SetChildIndex(this.TwEndDate, 0);
            this.Panel2.Controls.SetChildIndex(this.lb1, 0);
            this.Panel2.Controls.SetChildIndex(this.butPrint, 0);
            this.Panel2.Controls.SetChildIndex(this.butQuery, 0);
            this.Panel2.Controls.SetChildIndex(this.txBegDepNo, 0);
            this.Panel2.Controls.SetChildIndex(this.cboEndDepNo, 0);
            this.Panel2.Controls.SetChildIndex(this.txEndDepNo, 0);
            this.Panel2.Controls.SetChildIndex(this.lbperiod2, 0);
            this.Panel2.Controls.SetChildIndex(this.TwBegDate2, 0);
            this.Panel2.Controls.SetChildIndex(this.TwEndDate2, 0);
            this.Panel2.Controls.SetChildIndex(this.lb2, 0);
            this.Panel2.Controls.SetChildIndex(this.chkPrint, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Text = "搜尋條件";
            this.groupBox1.Controls.SetChildIndex(this.panel3, 0);
            this.groupBox1.Controls.SetChildIndex(this.Panel2, 0);
            // 
            // groupBox2
            // 
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lb1.Location = new System.Drawing.Point(242, 43);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(21, 20);
            this.lb1.TabIndex = 308;
            this.lb1.Text = "~";
            // 
            // TwEndDate
            // 
            this.TwEndDate.CalendarFont = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwEndDate.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwEndDate.Location = new System.Drawing.Point(267, 42);
            this.TwEndDate.Name = "TwEndDate";
            this.TwEndDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwEndDate.ShowText = "113/11/19";
            this.TwEndDate.Size = new System.Drawing.Size(143, 29);
            this.TwEndDate.TabIndex = 305;
            // 
            // TwBegDate
            // 
            this.TwBegDate.CalendarFont = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwBegDate.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwBegDate.Location = new System.Drawing.Point(98, 42);
            this.TwBegDate.Name = "TwBegDate";
            this.TwBegDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwBegDate.ShowText = "113/11/19";
            this.TwBegDate.Size = new System.Drawing.Size(142, 29);
            this.TwBegDate.TabIndex = 314;
            // 
            // cboEndDepNo
            // 
            this.cboEndDepNo.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboEndDepNo.FormattingEnabled = true;
            this.cboEndDepNo.Location = new System.Drawing.Point(269, 86);
            this.cboEndDepNo.Name = "cboEndDepNo";
            this.cboEndDepNo.Size = new System.Drawing.Size(142, 28);
            this.cboEndDepNo.TabIndex = 313;
            this.cboEndDepNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegDepNo_MouseDown);
            // 
            // cboBegDepNo
            // 
            this.cboBegDepNo.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboBegDepNo.FormattingEnabled = true;
            this.cboBegDepNo.Location = new System.Drawing.Point(100, 86);
            this.cboBegDepNo.Name = "cboBegDepNo";
            this.cboBegDepNo.Size = new System.Drawing.Size(142, 28);
            this.cboBegDepNo.TabIndex = 312;
            this.cboBegDepNo.TabStop = false;
            this.cboBegDepNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegDepNo_MouseDown);
            // 
            // txEndDepNo
            // 
            this.txEndDepNo.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
            this.txEndDepNo.Location = new System.Drawing.Point(269, 86);
            this.txEndDepNo.MaxLength = 3;
            this.txEndDepNo.Name = "txEndDepNo";
            this.txEndDepNo.Size = new System.Drawing.Size(124, 28);
            this.txEndDepNo.TabIndex = 307;
            // 
            // txBegDepNo
            // 
            this.txBegDepNo.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
            this.txBegDepNo.Location = new System.Drawing.Point(100, 86);
            this.txBegDepNo.MaxLength = 3;
            this.txBegDepNo.Name = "txBegDepNo";
            this.txBegDepNo.Size = new System.Drawing.Size(124, 28);
            this.txBegDepNo.TabIndex = 306;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label8.Location = new System.Drawing.Point(244, 90);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(21, 20);
            this.Label8.TabIndex = 311;
            this.Label8.Text = "~";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label6.Location = new System.Drawing.Point(17, 90);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(73, 20);
            this.Label6.TabIndex = 310;
            this.Label6.Text = "部門區間";
            // 
            // lbperiod1
            // 
            this.lbperiod1.AutoSize = true;
            this.lbperiod1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbperiod1.Location = new System.Drawing.Point(17, 47);
            this.lbperiod1.Name = "lbperiod1";
            this.lbperiod1.Size = new System.Drawing.Size(57, 20);
            this.lbperiod1.TabIndex = 309;
            this.lbperiod1.Text = "第一期";
            // 
            // chkPrint
            // 
            this.chkPrint.AutoSize = true;
            this.chkPrint.Location = new System.Drawing.Point(19, 7);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(124, 24);
            this.chkPrint.TabIndex = 315;
            this.chkPrint.Text = "選取列印直式";
            this.chkPrint.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label4.ForeColor = System.Drawing.Color.Maroon;
            this.label4.Location = new System.Drawing.Point(6, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(990, 27);
            this.label4.TabIndex = 316;
            this.label4.Text = "損益表";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DataGrid1
            // 
            this.DataGrid1.AllowUserToAddRows = false;
            this.DataGrid1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.DataGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGrid1.AutoSaveColumnWidth = true;
            this.DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.DataGrid1.BackgroundColor = System.Drawing.Color.White;
            this.DataGrid1.ColumnDataTypes = ((System.Collections.Generic.Dictionary<string, System.Type>)(resources.GetObject("DataGrid1.ColumnDataTypes")));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(184)))), ((int)(((byte)(209)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dFirst,
            this.dFirstClassChineseName,
            this.dSecond,
            this.dSecondClassChineseName,
            this.dItemid,
            this.dItemChineseName,
            this.dCurAMT1,
            this.dCurAMT2,
            this.d});
            this.DataGrid1.DecimalColumnPrecision = ((System.Collections.Generic.Dictionary<string, int>)(resources.GetObject("DataGrid1.DecimalColumnPrecision")));
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(210)))), ((int)(((byte)(228)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataGrid1.EnableHeadersVisualStyles = false;
            this.DataGrid1.GridColor = System.Drawing.Color.White;
            this.DataGrid1.Location = new System.Drawing.Point(6, 26);
            this.DataGrid1.MultiSelect = false;
            this.DataGrid1.Name = "DataGrid1";
            this.DataGrid1.NegativeNumberColor = System.Drawing.Color.Red;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGrid1.RowTemplate.Height = 24;
            this.DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGrid1.Size = new System.Drawing.Size(990, 352);
            this.DataGrid1.TabIndex = 0;
            // 
            // dFirst
            // 
            this.dFirst.DataPropertyName = "First";
            this.dFirst.HeaderText = "一級科目";
            this.dFirst.Name = "dFirst";
            this.dFirst.ReadOnly = true;
            // 
            // dFirstClassChineseName
            // 
            this.dFirstClassChineseName.DataPropertyName = "FirstClassChineseName";
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dFirstClassChineseName.DefaultCellStyle = dataGridViewCellStyle5;
            this.dFirstClassChineseName.HeaderText = "科目名稱";
            this.dFirstClassChineseName.Name = "dFirstClassChineseName";
            this.dFirstClassChineseName.ReadOnly = true;
            this.dFirstClassChineseName.Width = 150;
            // 
            // dSecond
            // 
            this.dSecond.DataPropertyName = "Second";
            this.dSecond.HeaderText = "二級科目";
            this.dSecond.Name = "dSecond";
            this.dSecond.ReadOnly = true;
            // 
            // dSecondClassChineseName
            // 
            this.dSecondClassChineseName.DataPropertyName = "SecondClassChineseName";
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dSecondClassChineseName.DefaultCellStyle = dataGridViewCellStyle6;
            this.dSecondClassChineseName.HeaderText = "科目名稱";
            this.dSecondClassChineseName.Name = "dSecondClassChineseName";
            this.dSecondClassChineseName.ReadOnly = true;
            this.dSecondClassChineseName.Width = 150;
            // 
            // dItemid
            // 
            this.dItemid.DataPropertyName = "Itemid";
            this.dItemid.HeaderText = "會計科目";
            this.dItemid.Name = "dItemid";
            this.dItemid.ReadOnly = true;
            // 
            // dItemChineseName
            // 
            this.dItemChineseName.DataPropertyName = "ItemChineseName";
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dItemChineseName.DefaultCellStyle = dataGridViewCellStyle7;
            this.dItemChineseName.HeaderText = "科目名稱";
            this.dItemChineseName.Name = "dItemChineseName";
            this.dItemChineseName.ReadOnly = true;
            this.dItemChineseName.Width = 201;
            // 
            // dCurAMT1
            // 
            this.dCurAMT1.DataPropertyName = "CurAMT1";
            dataGridViewCellStyle8.NullValue = "0";
            this.dCurAMT1.DefaultCellStyle = dataGridViewCellStyle8;
            this.dCurAMT1.HeaderText = "本期金額";
            this.dCurAMT1.Name = "dCurAMT1";
            this.dCurAMT1.ReadOnly = true;
            this.dCurAMT1.Width = 131;
            // 
            // dCurAMT2
            // 
            this.dCurAMT2.DataPropertyName = "CurAMT2";
            dataGridViewCellStyle9.NullValue = "0";
            this.dCurAMT2.DefaultCellStyle = dataGridViewCellStyle9;
            this.dCurAMT2.HeaderText = "第二期金額";
            this.dCurAMT2.Name = "dCurAMT2";
            this.dCurAMT2.ReadOnly = true;
            this.dCurAMT2.Width = 131;
            // 
            // d
            // 
            this.d.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.d.FillWeight = 20.30457F;
            this.d.HeaderText = "";
            this.d.Name = "d";
            this.d.ReadOnly = true;
            // 
            // OpenCon
            // 
            this.OpenCon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OpenCon.Enabled = false;
            this.OpenCon.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.OpenCon.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(126)))));
            this.OpenCon.Image = ((System.Drawing.Image)(resources.GetObject("OpenCon.Image")));
            this.OpenCon.Location = new System.Drawing.Point(1004, 0);
            this.OpenCon.Name = "OpenCon";
            this.OpenCon.Size = new System.Drawing.Size(100, 84);
            this.OpenCon.TabIndex = 317;
            this.OpenCon.Text = "總分類帳";
            this.OpenCon.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.OpenCon.UseVisualStyleBackColor = true;
            this.OpenCon.Click += new System.EventHandler(this.OpenCon_Click);
            // 
            // rdoperiod1
            // 
            this.rdoperiod1.AutoSize = true;
            this.rdoperiod1.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(184)))));
            this.rdoperiod1.Location = new System.Drawing.Point(24, 0);
            this.rdoperiod1.MinimumSize = new System.Drawing.Size(0, 21);
            this.rdoperiod1.Name = "rdoperiod1";
            this.rdoperiod1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.rdoperiod1.Size = new System.Drawing.Size(69, 24);
            this.rdoperiod1.TabIndex = 316;
            this.rdoperiod1.Text = "一期";
            this.rdoperiod1.UnCheckedColor = System.Drawing.Color.DimGray;
            this.rdoperiod1.UseVisualStyleBackColor = true;
            this.rdoperiod1.CheckedChanged += new System.EventHandler(this.rdoperiod1_CheckedChanged);
            // 
            // rdoperiod2
            // 
            this.rdoperiod2.AutoSize = true;
            this.rdoperiod2.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(184)))));
            this.rdoperiod2.Location = new System.Drawing.Point(103, 0);
            this.rdoperiod2.MinimumSize = new System.Drawing.Size(0, 21);
            this.rdoperiod2.Name = "rdoperiod2";
            this.rdoperiod2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.rdoperiod2.Size = new System.Drawing.Size(101, 24);
            this.rdoperiod2.TabIndex = 317;
            this.rdoperiod2.Text = "二期比較";
            this.rdoperiod2.UnCheckedColor = System.Drawing.Color.DimGray;
            this.rdoperiod2.UseVisualStyleBackColor = true;
            this.rdoperiod2.CheckedChanged += new System.EventHandler(this.rdoperiod1_CheckedChanged);
            // 
            // lbperiod2
            // 
            this.lbperiod2.AutoSize = true;
            this.lbperiod2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbperiod2.Location = new System.Drawing.Point(445, 46);
            this.lbperiod2.Name = "lbperiod2";
            this.lbperiod2.Size = new System.Drawing.Size(57, 20);
            this.lbperiod2.TabIndex = 318;
            this.lbperiod2.Text = "第二期";
            // 
            // lb2
            // 
            this.lb2.AutoSize = true;
            this.lb2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lb2.Location = new System.Drawing.Point(672, 43);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(21, 20);
            this.lb2.TabIndex = 320;
            this.lb2.Text = "~";
            // 
            // TwEndDate2
            // 
            this.TwEndDate2.CalendarFont = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwEndDate2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwEndDate2.Location = new System.Drawing.Point(697, 42);
            this.TwEndDate2.Name = "TwEndDate2";
            this.TwEndDate2.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwEndDate2.ShowText = "113/11/19";
            this.TwEndDate2.Size = new System.Drawing.Size(143, 29);
            this.TwEndDate2.TabIndex = 319;
            // 
            // TwBegDate2
            // 
            this.TwBegDate2.CalendarFont = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwBegDate2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwBegDate2.Location = new System.Drawing.Point(528, 42);
            this.TwBegDate2.Name = "TwBegDate2";
            this.TwBegDate2.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwBegDate2.ShowText = "113/11/19";
            this.TwBegDate2.Size = new System.Drawing.Size(142, 29);
            this.TwBegDate2.TabIndex = 321;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rdoperiod1);
            this.panel3.Controls.Add(this.rdoperiod2);
            this.panel3.Location = new System.Drawing.Point(77, -1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(206, 24);
            this.panel3.TabIndex = 226;
            // 
            // frmPRT150
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 628);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "frmPRT150";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "損益表列印作業";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPRT150_FormClosing);
            this.Load += new System.EventHandler(this.frmPRT150_Load);
            this.Enter += new System.EventHandler(this.frmPRT150_Enter);
            this.Panel1.ResumeLayout(false);
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.CheckBox chkPrint;
        internal System.Windows.Forms.Label lb1;
        internal iFreelancerWinTools.TWDateTimePicker TwEndDate;
        internal iFreelancerWinTools.TWDateTimePicker TwBegDate;
        internal System.Windows.Forms.ComboBox cboEndDepNo;
        internal System.Windows.Forms.ComboBox cboBegDepNo;
        internal System.Windows.Forms.TextBox txEndDepNo;
        internal System.Windows.Forms.TextBox txBegDepNo;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label lbperiod1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button OpenCon;
        private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton rdoperiod2;
        private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton rdoperiod1;
        internal System.Windows.Forms.Label lbperiod2;
        internal System.Windows.Forms.Label lb2;
        internal iFreelancerWinTools.TWDateTimePicker TwEndDate2;
        internal iFreelancerWinTools.TWDateTimePicker TwBegDate2;
        private System.Windows.Forms.Panel panel3;
        internal com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFirst;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFirstClassChineseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSecond;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSecondClassChineseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dItemid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dItemChineseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCurAMT1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCurAMT2;
        private System.Windows.Forms.DataGridViewTextBoxColumn d;
    }
}
