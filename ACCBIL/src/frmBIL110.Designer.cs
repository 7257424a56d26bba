namespace ACCBIL
{
    partial class frmBIL110
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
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
        /// 修改此方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBIL110));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DataGrid1 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            this.dKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dBillingID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ddKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dVoucherID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSysUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSysDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label14 = new System.Windows.Forms.Label();
            this.btnOpenVou = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txSysUserIDName = new System.Windows.Forms.TextBox();
            this.txUserName = new System.Windows.Forms.TextBox();
            this.lblAcNo = new System.Windows.Forms.Label();
            this.lblAcBankName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txSupplierID = new System.Windows.Forms.TextBox();
            this.txBillingID = new System.Windows.Forms.TextBox();
            this.txNotes = new System.Windows.Forms.TextBox();
            this.txDepNo = new System.Windows.Forms.TextBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.txBillingKind = new System.Windows.Forms.TextBox();
            this.cboID = new System.Windows.Forms.ComboBox();
            this.cboSupplierID = new System.Windows.Forms.ComboBox();
            this.lblAcBankID = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label17 = new System.Windows.Forms.Label();
            this.lblDepName = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.lblSupplierName = new System.Windows.Forms.Label();
            this.cboDepNo = new System.Windows.Forms.ComboBox();
            this.ubtMove = new System.Windows.Forms.Button();
            this.txAccountID = new System.Windows.Forms.TextBox();
            this.TwPreCashDay = new iFreelancerWinTools.TWDateTimePicker();
            this.txAmount = new DecimalText.DecimalText(this.components);
            this.txStatus = new System.Windows.Forms.TextBox();
            this.txSysUser = new System.Windows.Forms.TextBox();
            this.txSysDate = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.cboAccountID = new System.Windows.Forms.ComboBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.chkTrunVou = new System.Windows.Forms.CheckBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.TwDueDate = new iFreelancerWinTools.TWDateTimePicker();
            this.TwBillingDate = new iFreelancerWinTools.TWDateTimePicker();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ulToolbar)).BeginInit();
            this.Panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ulToolbar.MenuSettings
            // 
            this.ulToolbar.MenuSettings.ForceSerialization = true;
            // 
            // ulToolbar.ToolbarSettings
            // 
            this.ulToolbar.ToolbarSettings.ForceSerialization = true;
            // 
            // Panel1
            // 
            this.Panel1.AutoScroll = true;
            this.Panel1.Controls.Add(this.groupBox2);
            this.Panel1.Controls.Add(this.groupBox1);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Panel1.Location = new System.Drawing.Point(0, 31);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(1120, 572);
            this.Panel1.TabIndex = 25;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox2.Controls.Add(this.DataGrid1);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.btnOpenVou);
            this.groupBox2.Location = new System.Drawing.Point(12, 273);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1096, 286);
            this.groupBox2.TabIndex = 234;
            this.groupBox2.TabStop = false;
            // 
            // DataGrid1
            // 
            this.DataGrid1.AllowDrop = true;
            this.DataGrid1.AllowUserToAddRows = false;
            this.DataGrid1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(227, 229, 236);
            this.DataGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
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
            this.dKind,
            this.dType,
            this.dBillingID,
            this.ddKind,
            this.dDate,
            this.dVoucherID,
            this.dNotes,
            this.dSysUser,
            this.dUserName,
            this.dSysDate,
            this.d1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGrid1.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataGrid1.GridColor = System.Drawing.Color.FromArgb(181, 189, 201);
            this.DataGrid1.Location = new System.Drawing.Point(12, 50);
            this.DataGrid1.Name = "DataGrid1";
            this.DataGrid1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DataGrid1.RowHeadersWidth = 35;
            this.DataGrid1.RowTemplate.Height = 24;
            this.DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGrid1.Size = new System.Drawing.Size(960, 222);
            this.DataGrid1.TabIndex = 0;
            this.DataGrid1.Click += new System.EventHandler(this.DataGrid1_Click);
            // 
            // dKind
            // 
            this.dKind.DataPropertyName = "MoveKind";
            this.dKind.HeaderText = "異動類別";
            this.dKind.Name = "dKind";
            this.dKind.ReadOnly = true;
            this.dKind.Width = 114;
            // 
            // dType
            // 
            this.dType.DataPropertyName = "Type";
            this.dType.HeaderText = "dType";
            this.dType.Name = "dType";
            this.dType.ReadOnly = true;
            this.dType.Visible = false;
            // 
            // dBillingID
            // 
            this.dBillingID.DataPropertyName = "BillingID";
            this.dBillingID.HeaderText = "BillingID";
            this.dBillingID.Name = "dBillingID";
            this.dBillingID.ReadOnly = true;
            this.dBillingID.Visible = false;
            // 
            // ddKind
            // 
            this.ddKind.DataPropertyName = "Kind";
            this.ddKind.HeaderText = "Kind";
            this.ddKind.Name = "ddKind";
            this.ddKind.ReadOnly = true;
            this.ddKind.Visible = false;
            // 
            // dDate
            // 
            this.dDate.DataPropertyName = "MoveDate";
            this.dDate.HeaderText = "日        期";
            this.dDate.Name = "dDate";
            this.dDate.ReadOnly = true;
            this.dDate.Width = 150;
            // 
            // dVoucherID
            // 
            this.dVoucherID.DataPropertyName = "VoucherID";
            this.dVoucherID.HeaderText = "傳票編號";
            this.dVoucherID.Name = "dVoucherID";
            this.dVoucherID.ReadOnly = true;
            this.dVoucherID.Width = 179;
            // 
            // dNotes
            // 
            this.dNotes.DataPropertyName = "Notes";
            this.dNotes.HeaderText = "備  註";
            this.dNotes.Name = "dNotes";
            this.dNotes.ReadOnly = true;
            this.dNotes.Visible = false;
            // 
            // dSysUser
            // 
            this.dSysUser.DataPropertyName = "SysUser";
            this.dSysUser.HeaderText = "異動人員";
            this.dSysUser.Name = "dSysUser";
            this.dSysUser.ReadOnly = true;
            this.dSysUser.Width = 120;
            // 
            // dUserName
            // 
            this.dUserName.DataPropertyName = "UserName";
            this.dUserName.HeaderText = "異動人員名稱";
            this.dUserName.Name = "dUserName";
            this.dUserName.ReadOnly = true;
            this.dUserName.Width = 180;
            // 
            // dSysDate
            // 
            this.dSysDate.DataPropertyName = "SysDate";
            this.dSysDate.HeaderText = "異動日期";
            this.dSysDate.Name = "dSysDate";
            this.dSysDate.ReadOnly = true;
            this.dSysDate.Width = 175;
            // 
            // d1
            // 
            this.d1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.d1.HeaderText = "";
            this.d1.Name = "d1";
            this.d1.ReadOnly = true;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label14.ForeColor = System.Drawing.Color.Maroon;
            this.label14.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.Location = new System.Drawing.Point(12, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(960, 27);
            this.label14.TabIndex = 26;
            this.label14.Text = "票據異動歷史資料";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOpenVou
            // 
            this.btnOpenVou.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenVou.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnOpenVou.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(126)))));
            this.btnOpenVou.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenVou.Image")));
            this.btnOpenVou.Location = new System.Drawing.Point(984, 24);
            this.btnOpenVou.Name = "btnOpenVou";
            this.btnOpenVou.Size = new System.Drawing.Size(100, 84);
            this.btnOpenVou.TabIndex = 225;
            this.btnOpenVou.Text = "檢視傳票";
            this.btnOpenVou.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOpenVou.UseVisualStyleBackColor = true;
            this.btnOpenVou.Click += new System.EventHandler(this.btnOpenVou_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txSysUserIDName);
            this.groupBox1.Controls.Add(this.txUserName);
            this.groupBox1.Controls.Add(this.lblAcNo);
            this.groupBox1.Controls.Add(this.lblAcBankName);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txSupplierID);
            this.groupBox1.Controls.Add(this.txBillingID);
            this.groupBox1.Controls.Add(this.txNotes);
            this.groupBox1.Controls.Add(this.txDepNo);
            this.groupBox1.Controls.Add(this.Label13);
            this.groupBox1.Controls.Add(this.txBillingKind);
            this.groupBox1.Controls.Add(this.cboID);
            this.groupBox1.Controls.Add(this.cboSupplierID);
            this.groupBox1.Controls.Add(this.lblAcBankID);
            this.groupBox1.Controls.Add(this.Label3);
            this.groupBox1.Controls.Add(this.Label5);
            this.groupBox1.Controls.Add(this.lblStatus);
            this.groupBox1.Controls.Add(this.Label7);
            this.groupBox1.Controls.Add(this.Label17);
            this.groupBox1.Controls.Add(this.lblDepName);
            this.groupBox1.Controls.Add(this.Label11);
            this.groupBox1.Controls.Add(this.lblSupplierName);
            this.groupBox1.Controls.Add(this.cboDepNo);
            this.groupBox1.Controls.Add(this.ubtMove);
            this.groupBox1.Controls.Add(this.txAccountID);
            this.groupBox1.Controls.Add(this.TwPreCashDay);
            this.groupBox1.Controls.Add(this.txAmount);
            this.groupBox1.Controls.Add(this.txStatus);
            this.groupBox1.Controls.Add(this.txSysUser);
            this.groupBox1.Controls.Add(this.txSysDate);
            this.groupBox1.Controls.Add(this.Label10);
            this.groupBox1.Controls.Add(this.cboAccountID);
            this.groupBox1.Controls.Add(this.Label4);
            this.groupBox1.Controls.Add(this.chkTrunVou);
            this.groupBox1.Controls.Add(this.Label8);
            this.groupBox1.Controls.Add(this.TwDueDate);
            this.groupBox1.Controls.Add(this.TwBillingDate);
            this.groupBox1.Controls.Add(this.Label9);
            this.groupBox1.Controls.Add(this.Label2);
            this.groupBox1.Location = new System.Drawing.Point(12, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1096, 270);
            this.groupBox1.TabIndex = 234;
            this.groupBox1.TabStop = false;
            // 
            // txSysUserIDName
            // 
            this.txSysUserIDName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txSysUserIDName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txSysUserIDName.Location = new System.Drawing.Point(106, 230);
            this.txSysUserIDName.MaxLength = 50;
            this.txSysUserIDName.Name = "txSysUserIDName";
            this.txSysUserIDName.Size = new System.Drawing.Size(379, 29);
            this.txSysUserIDName.TabIndex = 236;
            // 
            // txUserName
            // 
            this.txUserName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txUserName.Location = new System.Drawing.Point(262, 230);
            this.txUserName.MaxLength = 50;
            this.txUserName.Name = "txUserName";
            this.txUserName.Size = new System.Drawing.Size(223, 29);
            this.txUserName.TabIndex = 235;
            this.txUserName.Visible = false;
            // 
            // lblAcNo
            // 
            this.lblAcNo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAcNo.Location = new System.Drawing.Point(653, 110);
            this.lblAcNo.Name = "lblAcNo";
            this.lblAcNo.Size = new System.Drawing.Size(189, 27);
            this.lblAcNo.TabIndex = 233;
            this.lblAcNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAcBankName
            // 
            this.lblAcBankName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAcBankName.Location = new System.Drawing.Point(384, 110);
            this.lblAcBankName.Name = "lblAcBankName";
            this.lblAcBankName.Size = new System.Drawing.Size(268, 27);
            this.lblAcBankName.TabIndex = 229;
            this.lblAcBankName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Location = new System.Drawing.Point(258, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 20);
            this.label6.TabIndex = 234;
            this.label6.Text = "帳戶資訊";
            // 
            // txSupplierID
            // 
            this.txSupplierID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.txSupplierID.Location = new System.Drawing.Point(106, 70);
            this.txSupplierID.MaxLength = 8;
            this.txSupplierID.Name = "txSupplierID";
            this.txSupplierID.Size = new System.Drawing.Size(124, 27);
            this.txSupplierID.TabIndex = 9;
            this.txSupplierID.Validating += new System.ComponentModel.CancelEventHandler(this.txCustomerID_Validating);
            // 
            // txBillingID
            // 
            this.txBillingID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.txBillingID.Location = new System.Drawing.Point(106, 30);
            this.txBillingID.MaxLength = 10;
            this.txBillingID.Name = "txBillingID";
            this.txBillingID.Size = new System.Drawing.Size(124, 27);
            this.txBillingID.TabIndex = 8;
            this.txBillingID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txBillingID_KeyPress);
            this.txBillingID.Validating += new System.ComponentModel.CancelEventHandler(this.txBillingID_Validating);
            // 
            // txNotes
            // 
            this.txNotes.Location = new System.Drawing.Point(106, 190);
            this.txNotes.MaxLength = 50;
            this.txNotes.Name = "txNotes";
            this.txNotes.Size = new System.Drawing.Size(736, 29);
            this.txNotes.TabIndex = 9;
            // 
            // txDepNo
            // 
            this.txDepNo.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
            this.txDepNo.Location = new System.Drawing.Point(574, 70);
            this.txDepNo.Name = "txDepNo";
            this.txDepNo.Size = new System.Drawing.Size(126, 28);
            this.txDepNo.TabIndex = 218;
            this.txDepNo.TextChanged += new System.EventHandler(this.txDepNo_TextChanged);
            this.txDepNo.Validating += new System.ComponentModel.CancelEventHandler(this.txCustomerID_Validating);
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label13.Location = new System.Drawing.Point(26, 34);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(73, 20);
            this.Label13.TabIndex = 0;
            this.Label13.Text = "票據號碼";
            // 
            // txBillingKind
            // 
            this.txBillingKind.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txBillingKind.Location = new System.Drawing.Point(339, 190);
            this.txBillingKind.Name = "txBillingKind";
            this.txBillingKind.Size = new System.Drawing.Size(169, 29);
            this.txBillingKind.TabIndex = 224;
            this.txBillingKind.Visible = false;
            // 
            // cboID
            // 
            this.cboID.DropDownWidth = 118;
            this.cboID.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboID.FormattingEnabled = true;
            this.cboID.ItemHeight = 19;
            this.cboID.Location = new System.Drawing.Point(106, 30);
            this.cboID.Name = "cboID";
            this.cboID.Size = new System.Drawing.Size(145, 27);
            this.cboID.TabIndex = 204;
            this.cboID.SelectionChangeCommitted += new System.EventHandler(this.cboID_SelectionChangeCommitted);
            // 
            // cboSupplierID
            // 
            this.cboSupplierID.DropDownWidth = 118;
            this.cboSupplierID.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboSupplierID.FormattingEnabled = true;
            this.cboSupplierID.ItemHeight = 19;
            this.cboSupplierID.Location = new System.Drawing.Point(106, 70);
            this.cboSupplierID.Name = "cboSupplierID";
            this.cboSupplierID.Size = new System.Drawing.Size(145, 27);
            this.cboSupplierID.TabIndex = 205;
            this.cboSupplierID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboCustomerID_MouseDown);
            // 
            // lblAcBankID
            // 
            this.lblAcBankID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAcBankID.Location = new System.Drawing.Point(336, 110);
            this.lblAcBankID.Name = "lblAcBankID";
            this.lblAcBankID.Size = new System.Drawing.Size(58, 27);
            this.lblAcBankID.TabIndex = 232;
            this.lblAcBankID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label3.Location = new System.Drawing.Point(26, 74);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(73, 20);
            this.Label3.TabIndex = 1;
            this.Label3.Text = "廠商編號";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label5.Location = new System.Drawing.Point(26, 114);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(73, 20);
            this.Label5.TabIndex = 2;
            this.Label5.Text = "帳戶編號";
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Location = new System.Drawing.Point(604, 30);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(113, 29);
            this.lblStatus.TabIndex = 231;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label7.Location = new System.Drawing.Point(26, 154);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(73, 20);
            this.Label7.TabIndex = 3;
            this.Label7.Text = "票面金額";
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label17.Location = new System.Drawing.Point(26, 194);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(73, 20);
            this.Label17.TabIndex = 4;
            this.Label17.Text = "備　　註";
            // 
            // lblDepName
            // 
            this.lblDepName.Location = new System.Drawing.Point(732, 71);
            this.lblDepName.Name = "lblDepName";
            this.lblDepName.Size = new System.Drawing.Size(110, 27);
            this.lblDepName.TabIndex = 228;
            this.lblDepName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label11.Location = new System.Drawing.Point(26, 234);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(73, 20);
            this.Label11.TabIndex = 5;
            this.Label11.Text = "登錄人員";
            // 
            // lblSupplierName
            // 
            this.lblSupplierName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSupplierName.Location = new System.Drawing.Point(258, 70);
            this.lblSupplierName.Name = "lblSupplierName";
            this.lblSupplierName.Size = new System.Drawing.Size(227, 27);
            this.lblSupplierName.TabIndex = 224;
            this.lblSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboDepNo
            // 
            this.cboDepNo.FormattingEnabled = true;
            this.cboDepNo.Location = new System.Drawing.Point(574, 70);
            this.cboDepNo.Name = "cboDepNo";
            this.cboDepNo.Size = new System.Drawing.Size(143, 28);
            this.cboDepNo.TabIndex = 222;
            this.cboDepNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboCustomerID_MouseDown);
            // 
            // ubtMove
            // 
            this.ubtMove.Location = new System.Drawing.Point(732, 30);
            this.ubtMove.Name = "ubtMove";
            this.ubtMove.Size = new System.Drawing.Size(110, 30);
            this.ubtMove.TabIndex = 221;
            this.ubtMove.Text = "異動";
            this.ubtMove.UseVisualStyleBackColor = true;
            this.ubtMove.Click += new System.EventHandler(this.ubtMove_Click);
            // 
            // txAccountID
            // 
            this.txAccountID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.txAccountID.Location = new System.Drawing.Point(106, 110);
            this.txAccountID.MaxLength = 8;
            this.txAccountID.Name = "txAccountID";
            this.txAccountID.Size = new System.Drawing.Size(124, 27);
            this.txAccountID.TabIndex = 3;
            this.txAccountID.Validating += new System.ComponentModel.CancelEventHandler(this.txCustomerID_Validating);
            // 
            // TwPreCashDay
            // 
            this.TwPreCashDay.Location = new System.Drawing.Point(574, 150);
            this.TwPreCashDay.Name = "TwPreCashDay";
            this.TwPreCashDay.ShowText = "113/11/19";
            this.TwPreCashDay.Size = new System.Drawing.Size(143, 29);
            this.TwPreCashDay.TabIndex = 220;
            this.TwPreCashDay.Value = new System.DateTime(2024, 12, 19, 0, 0, 0, 0);
            // 
            // txAmount
            // 
            this.txAmount.Location = new System.Drawing.Point(106, 150);
            this.txAmount.MaxLength = 20;
            this.txAmount.Name = "txAmount";
            this.txAmount.Size = new System.Drawing.Size(145, 29);
            this.txAmount.TabIndex = 4;
            this.txAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txStatus
            // 
            this.txStatus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txStatus.Location = new System.Drawing.Point(574, 30);
            this.txStatus.Name = "txStatus";
            this.txStatus.Size = new System.Drawing.Size(24, 29);
            this.txStatus.TabIndex = 216;
            this.txStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txSysUser
            // 
            this.txSysUser.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txSysUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txSysUser.Location = new System.Drawing.Point(106, 230);
            this.txSysUser.MaxLength = 50;
            this.txSysUser.Name = "txSysUser";
            this.txSysUser.Size = new System.Drawing.Size(145, 29);
            this.txSysUser.TabIndex = 10;
            this.txSysUser.Visible = false;
            // 
            // txSysDate
            // 
            this.txSysDate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txSysDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txSysDate.Location = new System.Drawing.Point(499, 230);
            this.txSysDate.Name = "txSysDate";
            this.txSysDate.Size = new System.Drawing.Size(218, 29);
            this.txSysDate.TabIndex = 193;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label10.Location = new System.Drawing.Point(495, 74);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(73, 20);
            this.Label10.TabIndex = 213;
            this.Label10.Text = "部門代碼";
            this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboAccountID
            // 
            this.cboAccountID.DropDownWidth = 118;
            this.cboAccountID.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboAccountID.FormattingEnabled = true;
            this.cboAccountID.ItemHeight = 19;
            this.cboAccountID.Location = new System.Drawing.Point(106, 110);
            this.cboAccountID.Name = "cboAccountID";
            this.cboAccountID.Size = new System.Drawing.Size(145, 27);
            this.cboAccountID.TabIndex = 206;
            this.cboAccountID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboCustomerID_MouseDown);
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label4.Location = new System.Drawing.Point(258, 34);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(73, 20);
            this.Label4.TabIndex = 207;
            this.Label4.Text = "票據日期";
            // 
            // chkTrunVou
            // 
            this.chkTrunVou.AutoSize = true;
            this.chkTrunVou.Location = new System.Drawing.Point(732, 232);
            this.chkTrunVou.Name = "chkTrunVou";
            this.chkTrunVou.Size = new System.Drawing.Size(92, 24);
            this.chkTrunVou.TabIndex = 211;
            this.chkTrunVou.Text = "產生傳票";
            this.chkTrunVou.UseVisualStyleBackColor = true;
            this.chkTrunVou.Click += new System.EventHandler(this.chkTrunVou_Click);
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label8.Location = new System.Drawing.Point(258, 154);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(73, 20);
            this.Label8.TabIndex = 208;
            this.Label8.Text = "到  期  日";
            // 
            // TwDueDate
            // 
            this.TwDueDate.Location = new System.Drawing.Point(336, 150);
            this.TwDueDate.Name = "TwDueDate";
            this.TwDueDate.ShowText = "113/10/24";
            this.TwDueDate.Size = new System.Drawing.Size(149, 29);
            this.TwDueDate.TabIndex = 210;
            this.TwDueDate.Value = new System.DateTime(2024, 12, 19, 0, 0, 0, 0);
            // 
            // TwBillingDate
            // 
            this.TwBillingDate.Location = new System.Drawing.Point(336, 30);
            this.TwBillingDate.Name = "TwBillingDate";
            this.TwBillingDate.ShowText = "113/10/24";
            this.TwBillingDate.Size = new System.Drawing.Size(149, 29);
            this.TwBillingDate.TabIndex = 209;
            this.TwBillingDate.Value = new System.DateTime(2024, 12, 19, 0, 0, 0, 0);
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(495, 154);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(73, 20);
            this.Label9.TabIndex = 215;
            this.Label9.Text = "預  兌  日";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label2.Location = new System.Drawing.Point(495, 34);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(69, 20);
            this.Label2.TabIndex = 212;
            this.Label2.Text = "票       況";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmBIL110
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 628);
            this.Controls.Add(this.Panel1);
            this.Name = "frmBIL110";
            this.Text = "應付票據維護作業";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBIL110_FormClosing);
            this.Load += new System.EventHandler(this.frmBIL110_Load);
            this.Controls.SetChildIndex(this.Panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ulToolbar)).EndInit();
            this.Panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Label lblStatus;
        internal System.Windows.Forms.Label lblAcBankName;
        internal System.Windows.Forms.Label lblDepName;
        private System.Windows.Forms.ComboBox cboDepNo;
        internal System.Windows.Forms.Button ubtMove;
        internal iFreelancerWinTools.TWDateTimePicker TwPreCashDay;
        internal System.Windows.Forms.TextBox txDepNo;
        internal System.Windows.Forms.TextBox txStatus;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.CheckBox chkTrunVou;
        internal iFreelancerWinTools.TWDateTimePicker TwDueDate;
        internal iFreelancerWinTools.TWDateTimePicker TwBillingDate;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.ComboBox cboAccountID;
        internal System.Windows.Forms.TextBox txSysDate;
        internal System.Windows.Forms.TextBox txSysUser;
        internal System.Windows.Forms.TextBox txNotes;
        internal DecimalText.DecimalText txAmount;
        internal System.Windows.Forms.TextBox txAccountID;
        internal System.Windows.Forms.TextBox txSupplierID;
        internal System.Windows.Forms.TextBox txBillingID;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.ComboBox cboSupplierID;
        internal System.Windows.Forms.ComboBox cboID;
        internal System.Windows.Forms.TextBox txBillingKind;
        private System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Label lblAcBankID;
        internal System.Windows.Forms.Label lblAcNo;
        internal System.Windows.Forms.Button btnOpenVou;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.Label lblSupplierName;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox txUserName;
        internal com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid1;
        internal System.Windows.Forms.TextBox txSysUserIDName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn dType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dBillingID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ddKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dVoucherID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSysUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn dUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSysDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn d1;
    }
}
