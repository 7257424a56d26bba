namespace ACCBIL
{
    partial class frmBIL120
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

        #region 元件設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBIL120));
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsDefaultCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblAcBankName = new System.Windows.Forms.Label();
            this.lblAcBankID = new System.Windows.Forms.Label();
            this.cboAccountID = new System.Windows.Forms.ComboBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.txAccountID = new System.Windows.Forms.TextBox();
            this.TwDate = new iFreelancerWinTools.TWDateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.lblAcNo = new System.Windows.Forms.Label();
            this.bnAllCancel = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.bnAll = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.DataGrid1 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            this.daselection = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.daBillingID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.daBillingDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.daDueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.daPreCashDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.daName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.daBillingType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.daType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.daBankAttribName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.daAccountNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.daStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.daState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.da = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Panel1.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // butQuery
            // 
            this.butQuery.Image = ((System.Drawing.Image)(resources.GetObject("butQuery.Image")));
            this.butQuery.Location = new System.Drawing.Point(868, 26);
            this.butQuery.Text = "重整";
            this.butQuery.Click += new System.EventHandler(this.frmBIL120_PrintOK_Click);
            // 
            // butPrint
            // 
            this.butPrint.Image = ((System.Drawing.Image)(resources.GetObject("butPrint.Image")));
            this.butPrint.Location = new System.Drawing.Point(980, 26);
            this.butPrint.Text = "託收";
            this.butPrint.Click += new System.EventHandler(this.frmBIL120_PrintCancel_Click);
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.DataGrid1);
            this.Panel1.Controls.Add(this.bnAllCancel);
            this.Panel1.Controls.Add(this.bnAll);
            this.Panel1.Controls.Add(this.label2);
            this.Panel1.Size = new System.Drawing.Size(1090, 400);
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.label3);
            this.Panel2.Controls.Add(this.lblAcNo);
            this.Panel2.Controls.Add(this.lblAcBankName);
            this.Panel2.Controls.Add(this.txAccountID);
            this.Panel2.Controls.Add(this.lblAcBankID);
            this.Panel2.Controls.Add(this.cboAccountID);
            this.Panel2.Controls.Add(this.Label12);
            this.Panel2.Controls.Add(this.Label1);
            this.Panel2.Controls.Add(this.TwDate);
            this.Panel2.Size = new System.Drawing.Size(1090, 150);
            this.Panel2.Controls.SetChildIndex(this.TwDate, 0);
            this.Panel2.Controls.SetChildIndex(this.Label1, 0);
            this.Panel2.Controls.SetChildIndex(this.Label12, 0);
            this.Panel2.Controls.SetChildIndex(this.cboAccountID, 0);
            this.Panel2.Controls.SetChildIndex(this.lblAcBankID, 0);
            this.Panel2.Controls.SetChildIndex(this.butPrint, 0);
            this.Panel2.Controls.SetChildIndex(this.butQuery, 0);
            this.Panel2.Controls.SetChildIndex(this.txAccountID, 0);
            this.Panel2.Controls.SetChildIndex(this.lblAcBankName, 0);
            this.Panel2.Controls.SetChildIndex(this.lblAcNo, 0);
            this.Panel2.Controls.SetChildIndex(this.label3, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.None;
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Size = new System.Drawing.Size(1096, 178);
            this.groupBox1.Text = "票據批次託收";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.None;
            this.groupBox2.Location = new System.Drawing.Point(12, 187);
            this.groupBox2.Size = new System.Drawing.Size(1096, 428);
            // 
            // lblAcBankName
            // 
            this.lblAcBankName.AutoSize = true;
            this.lblAcBankName.BackColor = System.Drawing.Color.Transparent;
            this.lblAcBankName.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblAcBankName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAcBankName.Location = new System.Drawing.Point(392, 72);
            this.lblAcBankName.Name = "lblAcBankName";
            this.lblAcBankName.Size = new System.Drawing.Size(0, 20);
            this.lblAcBankName.TabIndex = 274;
            this.lblAcBankName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAcBankID
            // 
            this.lblAcBankID.AutoSize = true;
            this.lblAcBankID.BackColor = System.Drawing.Color.Transparent;
            this.lblAcBankID.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblAcBankID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAcBankID.Location = new System.Drawing.Point(345, 72);
            this.lblAcBankID.Name = "lblAcBankID";
            this.lblAcBankID.Size = new System.Drawing.Size(0, 20);
            this.lblAcBankID.TabIndex = 273;
            this.lblAcBankID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboAccountID
            // 
            this.cboAccountID.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboAccountID.ItemHeight = 20;
            this.cboAccountID.Location = new System.Drawing.Point(100, 70);
            this.cboAccountID.Name = "cboAccountID";
            this.cboAccountID.Size = new System.Drawing.Size(161, 28);
            this.cboAccountID.TabIndex = 272;
            this.cboAccountID.TabStop = false;
            this.cboAccountID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboAccountID_MouseDown);
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label12.Location = new System.Drawing.Point(17, 74);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(73, 20);
            this.Label12.TabIndex = 271;
            this.Label12.Text = "託收帳戶";
            this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label1.Location = new System.Drawing.Point(17, 30);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(73, 20);
            this.Label1.TabIndex = 270;
            this.Label1.Text = "託收日期";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txAccountID
            // 
            this.txAccountID.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
            this.txAccountID.Location = new System.Drawing.Point(100, 70);
            this.txAccountID.MaxLength = 4;
            this.txAccountID.Name = "txAccountID";
            this.txAccountID.Size = new System.Drawing.Size(145, 28);
            this.txAccountID.TabIndex = 269;
            this.txAccountID.Validating += new System.ComponentModel.CancelEventHandler(this.txAccountID_Validating);
            // 
            // TwDate
            // 
            this.TwDate.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwDate.Location = new System.Drawing.Point(100, 26);
            this.TwDate.Name = "TwDate";
            this.TwDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwDate.ShowText = "113/11/19";
            this.TwDate.Size = new System.Drawing.Size(161, 29);
            this.TwDate.TabIndex = 275;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.ForeColor = System.Drawing.Color.Maroon;
            this.label2.Location = new System.Drawing.Point(9, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1071, 27);
            this.label2.TabIndex = 1;
            this.label2.Text = "未託收票據明細";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAcNo
            // 
            this.lblAcNo.AutoSize = true;
            this.lblAcNo.BackColor = System.Drawing.Color.Transparent;
            this.lblAcNo.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblAcNo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAcNo.Location = new System.Drawing.Point(658, 72);
            this.lblAcNo.Name = "lblAcNo";
            this.lblAcNo.Size = new System.Drawing.Size(0, 20);
            this.lblAcNo.TabIndex = 278;
            this.lblAcNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bnAllCancel
            // 
            this.bnAllCancel.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.bnAllCancel.CheckedColor = System.Drawing.Color.FromArgb(0, 95, 184);
            this.bnAllCancel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.bnAllCancel.Location = new System.Drawing.Point(209, 1);
            this.bnAllCancel.MinimumSize = new System.Drawing.Size(0, 21);
            this.bnAllCancel.Name = "bnAllCancel";
            this.bnAllCancel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.bnAllCancel.Size = new System.Drawing.Size(91, 22);
            this.bnAllCancel.TabIndex = 281;
            this.bnAllCancel.TabStop = true;
            this.bnAllCancel.Text = "全部不選";
            this.bnAllCancel.UnCheckedColor = System.Drawing.Color.DimGray;
            this.bnAllCancel.UseVisualStyleBackColor = false;
            this.bnAllCancel.Click += new System.EventHandler(this.radioAllCancel_Click);
            // 
            // bnAll
            // 
            this.bnAll.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.bnAll.CheckedColor = System.Drawing.Color.FromArgb(0, 95, 184);
            this.bnAll.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.bnAll.Location = new System.Drawing.Point(144, 1);
            this.bnAll.MinimumSize = new System.Drawing.Size(0, 21);
            this.bnAll.Name = "bnAll";
            this.bnAll.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.bnAll.Size = new System.Drawing.Size(59, 22);
            this.bnAll.TabIndex = 280;
            this.bnAll.TabStop = true;
            this.bnAll.Text = "全選";
            this.bnAll.UnCheckedColor = System.Drawing.Color.DimGray;
            this.bnAll.UseVisualStyleBackColor = false;
            this.bnAll.Click += new System.EventHandler(this.radioAll_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label3.Location = new System.Drawing.Point(267, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 20);
            this.label3.TabIndex = 279;
            this.label3.Text = "帳戶資訊";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DataGrid1
            // 
            this.DataGrid1.AllowUserToAddRows = false;
            this.DataGrid1.AllowUserToDeleteRows = false;
            alternatingRowsDefaultCellStyle1.BackColor = System.Drawing.Color.FromArgb(227, 229, 236);
            this.DataGrid1.AlternatingRowsDefaultCellStyle = alternatingRowsDefaultCellStyle1;
            this.DataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGrid1.AutoSaveColumnWidth = true;
            this.DataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(244, 245, 247);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.daselection,
            this.daBillingID,
            this.daBillingDate,
            this.daDueDate,
            this.daPreCashDay,
            this.daName,
            this.dAmount,
            this.daBillingType,
            this.daType,
            this.daBankAttribName,
            this.daAccountNo,
            this.daStatus,
            this.daState,
            this.da});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGrid1.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataGrid1.GridColor = System.Drawing.Color.FromArgb(181, 189, 201);
            this.DataGrid1.Location = new System.Drawing.Point(9, 26);
            this.DataGrid1.Name = "DataGrid1";
            this.DataGrid1.NegativeNumberColor = System.Drawing.Color.Red;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DataGrid1.RowHeadersVisible = false;
            this.DataGrid1.RowTemplate.Height = 24;
            this.DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGrid1.Size = new System.Drawing.Size(1071, 362);
            this.DataGrid1.TabIndex = 282;
            // 
            // daselection
            // 
            this.daselection.HeaderText = "";
            this.daselection.Name = "daselection";
            this.daselection.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.daselection.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.daselection.Width = 48;
            // 
            // daBillingID
            // 
            this.daBillingID.DataPropertyName = "BillingID";
            this.daBillingID.HeaderText = "票據號碼";
            this.daBillingID.Name = "daBillingID";
            this.daBillingID.Width = 120;
            // 
            // daBillingDate
            // 
            this.daBillingDate.DataPropertyName = "BillingDate";
            this.daBillingDate.HeaderText = "票  據  日";
            this.daBillingDate.Name = "daBillingDate";
            this.daBillingDate.ReadOnly = true;
            this.daBillingDate.Width = 180;
            // 
            // daDueDate
            // 
            this.daDueDate.DataPropertyName = "DueDate";
            this.daDueDate.HeaderText = "到  期  日";
            this.daDueDate.Name = "daDueDate";
            this.daDueDate.ReadOnly = true;
            this.daDueDate.Width = 180;
            // 
            // daPreCashDay
            // 
            this.daPreCashDay.DataPropertyName = "PreCashDay";
            this.daPreCashDay.HeaderText = "預  兌  日";
            this.daPreCashDay.Name = "daPreCashDay";
            this.daPreCashDay.ReadOnly = true;
            this.daPreCashDay.Width = 180;
            // 
            // daName
            // 
            this.daName.DataPropertyName = "Name";
            this.daName.HeaderText = "簡        稱";
            this.daName.Name = "daName";
            this.daName.ReadOnly = true;
            this.daName.Width = 185;
            // 
            // dAmount
            // 
            this.dAmount.DataPropertyName = "Amount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dAmount.DefaultCellStyle = dataGridViewCellStyle4;
            this.dAmount.HeaderText = "金        額";
            this.dAmount.Name = "dAmount";
            this.dAmount.ReadOnly = true;
            this.dAmount.Width = 170;
            // 
            // daBillingType
            // 
            this.daBillingType.DataPropertyName = "BillingType";
            this.daBillingType.HeaderText = "BilingType";
            this.daBillingType.Name = "daBillingType";
            this.daBillingType.ReadOnly = true;
            this.daBillingType.Visible = false;
            // 
            // daType
            // 
            this.daType.DataPropertyName = "Type";
            this.daType.HeaderText = "Type";
            this.daType.Name = "daType";
            this.daType.ReadOnly = true;
            this.daType.Visible = false;
            // 
            // daBankAttribName
            // 
            this.daBankAttribName.DataPropertyName = "BankAttribName";
            this.daBankAttribName.HeaderText = "BankAttribName";
            this.daBankAttribName.Name = "daBankAttribName";
            this.daBankAttribName.ReadOnly = true;
            this.daBankAttribName.Visible = false;
            // 
            // daAccountNo
            // 
            this.daAccountNo.DataPropertyName = "AccountNo";
            this.daAccountNo.HeaderText = "AccountNo";
            this.daAccountNo.Name = "daAccountNo";
            this.daAccountNo.ReadOnly = true;
            this.daAccountNo.Visible = false;
            // 
            // daStatus
            // 
            this.daStatus.DataPropertyName = "Status";
            this.daStatus.HeaderText = "Status";
            this.daStatus.Name = "daStatus";
            this.daStatus.ReadOnly = true;
            this.daStatus.Visible = false;
            // 
            // daState
            // 
            this.daState.DataPropertyName = "State";
            this.daState.HeaderText = "State";
            this.daState.Name = "daState";
            this.daState.ReadOnly = true;
            this.daState.Visible = false;
            // 
            // da
            // 
            this.da.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.da.HeaderText = "";
            this.da.Name = "da";
            this.da.ReadOnly = true;
            // 
            // frmBIL120
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 628);
            this.Name = "frmBIL120";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "應收票據批次託收";
            this.Load += new System.EventHandler(this.frmBIL120_Load);
            this.Panel1.ResumeLayout(false);
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        internal System.Windows.Forms.Label lblAcBankName;
        internal System.Windows.Forms.Label lblAcBankID;
        internal System.Windows.Forms.ComboBox cboAccountID;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.Label Label1;
        private iFreelancerWinTools.TWDateTimePicker TwDate;
        internal System.Windows.Forms.TextBox txAccountID;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label lblAcNo;
        private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton bnAllCancel;
        private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton bnAll;
        internal System.Windows.Forms.Label label3;

        private com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn daselection;
        private System.Windows.Forms.DataGridViewTextBoxColumn daBillingID;
        private System.Windows.Forms.DataGridViewTextBoxColumn daBillingDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn daDueDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn daPreCashDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn daName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn daBillingType;
        private System.Windows.Forms.DataGridViewTextBoxColumn daType;
        private System.Windows.Forms.DataGridViewTextBoxColumn daBankAttribName;
        private System.Windows.Forms.DataGridViewTextBoxColumn daAccountNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn daStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn daState;
        private System.Windows.Forms.DataGridViewTextBoxColumn da;
    }
}
