namespace ACCBAS
{
    partial class frmBAS120
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBAS120));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Splitter1 = new System.Windows.Forms.Splitter();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DataGrid2 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dItemChineseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCusDC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label13 = new System.Windows.Forms.Label();
            this.txstarCr = new System.Windows.Forms.GroupBox();
            this.lblBalance = new System.Windows.Forms.TextBox();
            this.lblCBalance = new System.Windows.Forms.TextBox();
            this.lblDBalance = new System.Windows.Forms.TextBox();
            this.lbbalance = new System.Windows.Forms.Label();
            this.lbCBalance = new System.Windows.Forms.Label();
            this.lbDBalance = new System.Windows.Forms.Label();
            this.butBal = new System.Windows.Forms.Button();
            this.btnClearClose = new System.Windows.Forms.Button();
            this.btnCreatStartAccount = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlTree = new System.Windows.Forms.Panel();
            this.ucTree = new System.Windows.Forms.TreeView();
            this.pnlTreeButton = new System.Windows.Forms.Panel();
            this.chkOpenTree = new System.Windows.Forms.CheckBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.butAddforthclass = new System.Windows.Forms.Button();
            this.labelDC = new System.Windows.Forms.Label();
            this.radioCr = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.radioDr = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lbmessage = new System.Windows.Forms.Label();
            this.lbsmall = new System.Windows.Forms.Label();
            this.lblFourthClassChineseName = new System.Windows.Forms.Label();
            this.txFourthClassID = new System.Windows.Forms.TextBox();
            this.butAddAccItem = new System.Windows.Forms.Button();
            this.chkClose = new System.Windows.Forms.CheckBox();
            this.txItemID = new System.Windows.Forms.TextBox();
            this.cboID = new System.Windows.Forms.ComboBox();
            this.txNotes = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkTorF = new System.Windows.Forms.CheckBox();
            this.cboClassID = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txItemChineseName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.DataGrid1 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            this.dItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDepNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDepName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.btndelete = new System.Windows.Forms.Button();
            this.btnadd = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.新增科目ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ulToolbar)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid2)).BeginInit();
            this.txstarCr.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlTree.SuspendLayout();
            this.pnlTreeButton.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ulToolbar
            // 
            this.ulToolbar.MenuSettings.ForceSerialization = true;
            this.ulToolbar.ToolbarSettings.ForceSerialization = true;
            // 
            // Splitter1
            // 
            this.Splitter1.BackColor = System.Drawing.Color.Gainsboro;
            this.Splitter1.Location = new System.Drawing.Point(0, 31);
            this.Splitter1.Name = "Splitter1";
            this.Splitter1.Size = new System.Drawing.Size(4, 572);
            this.Splitter1.TabIndex = 17;
            this.Splitter1.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.txstarCr);
            this.tabPage2.Controls.Add(this.butBal);
            this.tabPage2.Controls.Add(this.btnClearClose);
            this.tabPage2.Controls.Add(this.btnCreatStartAccount);
            this.tabPage2.Location = new System.Drawing.Point(4, 32);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1108, 535);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "會計開帳維護";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button1.ForeColor = System.Drawing.Color.FromArgb(0, 82, 126);
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(1002, 321);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 84);
            this.button1.TabIndex = 253;
            this.button1.Text = "清除紀錄";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnClearlog_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.DataGrid2);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Location = new System.Drawing.Point(6, 119);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(988, 408);
            this.groupBox2.TabIndex = 252;
            this.groupBox2.TabStop = false;
            // 
            // DataGrid2
            // 
            this.DataGrid2.AllowUserToAddRows = false;
            this.DataGrid2.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(227, 229, 236);
            this.DataGrid2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGrid2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGrid2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.DataGrid2.BackgroundColor = System.Drawing.Color.FromArgb(244, 245, 247);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGrid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dItemChineseName,
            this.dataGridViewTextBoxColumn2,
            this.dCusDC,
            this.dDAmount,
            this.dCAmount,
            this.dataGridViewTextBoxColumn3,
            this.d1});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGrid2.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataGrid2.GridColor = System.Drawing.Color.FromArgb(181, 189, 201);
            this.DataGrid2.Location = new System.Drawing.Point(10, 48);
            this.DataGrid2.Name = "DataGrid2";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid2.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.DataGrid2.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.DataGrid2.RowTemplate.Height = 24;
            this.DataGrid2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGrid2.Size = new System.Drawing.Size(968, 348);
            this.DataGrid2.TabIndex = 27;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ItemID";
            this.dataGridViewTextBoxColumn1.HeaderText = "會計科目";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dItemChineseName
            // 
            this.dItemChineseName.DataPropertyName = "ItemChineseName";
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dItemChineseName.DefaultCellStyle = dataGridViewCellStyle6;
            this.dItemChineseName.HeaderText = "科目名稱";
            this.dItemChineseName.Name = "dItemChineseName";
            this.dItemChineseName.ReadOnly = true;
            this.dItemChineseName.Width = 182;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "DepName";
            this.dataGridViewTextBoxColumn2.HeaderText = "部        門";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dCusDC
            // 
            this.dCusDC.DataPropertyName = "CusDC";
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.dCusDC.DefaultCellStyle = dataGridViewCellStyle7;
            this.dCusDC.HeaderText = "借  貸  別";
            this.dCusDC.Name = "dCusDC";
            this.dCusDC.ReadOnly = true;
            this.dCusDC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dCusDC.Visible = false;
            // 
            // dDAmount
            // 
            this.dDAmount.DataPropertyName = "DBalance";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dDAmount.DefaultCellStyle = dataGridViewCellStyle8;
            this.dDAmount.HeaderText = "借方金額";
            this.dDAmount.Name = "dDAmount";
            this.dDAmount.ReadOnly = true;
            // 
            // dCAmount
            // 
            this.dCAmount.DataPropertyName = "CBalance";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dCAmount.DefaultCellStyle = dataGridViewCellStyle9;
            this.dCAmount.HeaderText = "貸方金額";
            this.dCAmount.Name = "dCAmount";
            this.dCAmount.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Notes";
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn3.HeaderText = "摘        要";
            this.dataGridViewTextBoxColumn3.MaxInputLength = 200;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 325;
            // 
            // d1
            // 
            this.d1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.d1.HeaderText = "";
            this.d1.Name = "d1";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label13.ForeColor = System.Drawing.Color.Maroon;
            this.label13.Location = new System.Drawing.Point(10, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(968, 27);
            this.label13.TabIndex = 28;
            this.label13.Text = "開帳分錄明細";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txstarCr
            // 
            this.txstarCr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txstarCr.Controls.Add(this.lblBalance);
            this.txstarCr.Controls.Add(this.lblCBalance);
            this.txstarCr.Controls.Add(this.lblDBalance);
            this.txstarCr.Controls.Add(this.lbbalance);
            this.txstarCr.Controls.Add(this.lbCBalance);
            this.txstarCr.Controls.Add(this.lbDBalance);
            this.txstarCr.Location = new System.Drawing.Point(6, 3);
            this.txstarCr.Name = "txstarCr";
            this.txstarCr.Size = new System.Drawing.Size(988, 116);
            this.txstarCr.TabIndex = 245;
            this.txstarCr.TabStop = false;
            this.txstarCr.Text = "開帳試算平衡";
            // 
            // lblBalance
            // 
            this.lblBalance.Location = new System.Drawing.Point(711, 49);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.ReadOnly = true;
            this.lblBalance.Size = new System.Drawing.Size(118, 29);
            this.lblBalance.TabIndex = 251;
            this.lblBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCBalance
            // 
            this.lblCBalance.Location = new System.Drawing.Point(428, 49);
            this.lblCBalance.Name = "lblCBalance";
            this.lblCBalance.ReadOnly = true;
            this.lblCBalance.Size = new System.Drawing.Size(118, 29);
            this.lblCBalance.TabIndex = 250;
            this.lblCBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDBalance
            // 
            this.lblDBalance.Location = new System.Drawing.Point(144, 49);
            this.lblDBalance.Name = "lblDBalance";
            this.lblDBalance.ReadOnly = true;
            this.lblDBalance.Size = new System.Drawing.Size(118, 29);
            this.lblDBalance.TabIndex = 249;
            this.lblDBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbbalance
            // 
            this.lbbalance.AutoSize = true;
            this.lbbalance.Location = new System.Drawing.Point(600, 52);
            this.lbbalance.Name = "lbbalance";
            this.lbbalance.Size = new System.Drawing.Size(105, 20);
            this.lbbalance.TabIndex = 248;
            this.lbbalance.Text = "期初借貸差額";
            // 
            // lbCBalance
            // 
            this.lbCBalance.AutoSize = true;
            this.lbCBalance.Location = new System.Drawing.Point(317, 52);
            this.lbCBalance.Name = "lbCBalance";
            this.lbCBalance.Size = new System.Drawing.Size(105, 20);
            this.lbCBalance.TabIndex = 247;
            this.lbCBalance.Text = "期初貸方金額";
            // 
            // lbDBalance
            // 
            this.lbDBalance.AutoSize = true;
            this.lbDBalance.Location = new System.Drawing.Point(33, 52);
            this.lbDBalance.Name = "lbDBalance";
            this.lbDBalance.Size = new System.Drawing.Size(105, 20);
            this.lbDBalance.TabIndex = 246;
            this.lbDBalance.Text = "期初借方金額";
            // 
            // butBal
            // 
            this.butBal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butBal.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.butBal.ForeColor = System.Drawing.Color.FromArgb(0, 82, 126);
            this.butBal.Image = ((System.Drawing.Image)(resources.GetObject("butBal.Image")));
            this.butBal.Location = new System.Drawing.Point(1002, 24);
            this.butBal.Name = "butBal";
            this.butBal.Size = new System.Drawing.Size(100, 84);
            this.butBal.TabIndex = 243;
            this.butBal.Text = "試算平衡";
            this.butBal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.butBal.UseVisualStyleBackColor = true;
            this.butBal.Click += new System.EventHandler(this.butBal_Click);
            // 
            // btnClearClose
            // 
            this.btnClearClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearClose.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnClearClose.ForeColor = System.Drawing.Color.FromArgb(0, 82, 126);
            this.btnClearClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClearClose.Image")));
            this.btnClearClose.Location = new System.Drawing.Point(1002, 231);
            this.btnClearClose.Name = "btnClearClose";
            this.btnClearClose.Size = new System.Drawing.Size(100, 84);
            this.btnClearClose.TabIndex = 244;
            this.btnClearClose.Text = "清除開帳";
            this.btnClearClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClearClose.UseVisualStyleBackColor = true;
            this.btnClearClose.Click += new System.EventHandler(this.btnClearClose_Click);
            // 
            // btnCreatStartAccount
            // 
            this.btnCreatStartAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreatStartAccount.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnCreatStartAccount.ForeColor = System.Drawing.Color.FromArgb(0, 82, 126);
            this.btnCreatStartAccount.Image = ((System.Drawing.Image)(resources.GetObject("btnCreatStartAccount.Image")));
            this.btnCreatStartAccount.Location = new System.Drawing.Point(1002, 141);
            this.btnCreatStartAccount.Name = "btnCreatStartAccount";
            this.btnCreatStartAccount.Size = new System.Drawing.Size(100, 84);
            this.btnCreatStartAccount.TabIndex = 236;
            this.btnCreatStartAccount.Text = "開帳結轉";
            this.btnCreatStartAccount.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCreatStartAccount.UseVisualStyleBackColor = true;
            this.btnCreatStartAccount.Click += new System.EventHandler(this.CreatStartAccount);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitter2);
            this.tabPage1.Controls.Add(this.pnlMain);
            this.tabPage1.Controls.Add(this.pnlTree);
            this.tabPage1.Location = new System.Drawing.Point(4, 32);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1108, 535);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "會計科目維護";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(262, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 535);
            this.splitter2.TabIndex = 249;
            this.splitter2.TabStop = false;
            // 
            // pnlTree
            // 
            this.pnlTree.Controls.Add(this.ucTree);
            this.pnlTree.Controls.Add(this.pnlTreeButton);
            this.pnlTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTree.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.pnlTree.Location = new System.Drawing.Point(0, 0);
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Size = new System.Drawing.Size(262, 535);
            this.pnlTree.TabIndex = 15;
            // 
            // ucTree
            // 
            this.ucTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTree.HideSelection = false;
            this.ucTree.Location = new System.Drawing.Point(0, 35);
            this.ucTree.Name = "ucTree";
            this.ucTree.Size = new System.Drawing.Size(262, 500);
            this.ucTree.TabIndex = 0;
            this.ucTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ucTree_AfterSelect);
            this.ucTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucTree_MouseDown);
            // 
            // pnlTreeButton
            // 
            this.pnlTreeButton.BackColor = System.Drawing.Color.FromArgb(228, 243, 255);
            this.pnlTreeButton.Controls.Add(this.chkOpenTree);
            this.pnlTreeButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTreeButton.Location = new System.Drawing.Point(0, 0);
            this.pnlTreeButton.Name = "pnlTreeButton";
            this.pnlTreeButton.Size = new System.Drawing.Size(262, 35);
            this.pnlTreeButton.TabIndex = 1;
            // 
            // chkOpenTree
            // 
            this.chkOpenTree.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.chkOpenTree.Location = new System.Drawing.Point(8, 5);
            this.chkOpenTree.Name = "chkOpenTree";
            this.chkOpenTree.Size = new System.Drawing.Size(115, 24);
            this.chkOpenTree.TabIndex = 0;
            this.chkOpenTree.Text = "展開樹狀圖";
            this.chkOpenTree.UseVisualStyleBackColor = true;
            this.chkOpenTree.CheckedChanged += new System.EventHandler(this.chkOpenTree_CheckedChanged);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.groupBox1);
            this.pnlMain.Controls.Add(this.groupBox4);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.pnlMain.Location = new System.Drawing.Point(262, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(846, 535);
            this.pnlMain.TabIndex = 16;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.butAddforthclass);
            this.groupBox1.Controls.Add(this.labelDC);
            this.groupBox1.Controls.Add(this.radioCr);
            this.groupBox1.Controls.Add(this.radioDr);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lbmessage);
            this.groupBox1.Controls.Add(this.lbsmall);
            this.groupBox1.Controls.Add(this.lblFourthClassChineseName);
            this.groupBox1.Controls.Add(this.txFourthClassID);
            this.groupBox1.Controls.Add(this.butAddAccItem);
            this.groupBox1.Controls.Add(this.chkClose);
            this.groupBox1.Controls.Add(this.txItemID);
            this.groupBox1.Controls.Add(this.cboID);
            this.groupBox1.Controls.Add(this.txNotes);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.chkTorF);
            this.groupBox1.Controls.Add(this.cboClassID);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txItemChineseName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.Label6);
            this.groupBox1.Location = new System.Drawing.Point(6, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(836, 331);
            this.groupBox1.TabIndex = 219;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "會計科目基本資料";
            // 
            // butAddforthclass
            // 
            this.butAddforthclass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butAddforthclass.AutoSize = true;
            this.butAddforthclass.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.butAddforthclass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.butAddforthclass.Location = new System.Drawing.Point(698, 98);
            this.butAddforthclass.Name = "butAddforthclass";
            this.butAddforthclass.Size = new System.Drawing.Size(132, 31);
            this.butAddforthclass.TabIndex = 242;
            this.butAddforthclass.Text = "自訂四級類別";
            this.butAddforthclass.UseVisualStyleBackColor = true;
            this.butAddforthclass.Click += new System.EventHandler(this.butAddforthclass_Click);
            // 
            // labelDC
            // 
            this.labelDC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDC.Location = new System.Drawing.Point(726, 101);
            this.labelDC.Name = "labelDC";
            this.labelDC.Size = new System.Drawing.Size(94, 20);
            this.labelDC.TabIndex = 248;
            this.labelDC.TextChanged += new System.EventHandler(this.labelDC_TextChanged);
            // 
            // radioCr
            // 
            this.radioCr.AutoSize = true;
            this.radioCr.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.radioCr.CheckedColor = System.Drawing.Color.FromArgb(0, 95, 184);
            this.radioCr.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.radioCr.ForeColor = System.Drawing.Color.FromArgb(106, 153, 78);
            this.radioCr.Location = new System.Drawing.Point(155, 136);
            this.radioCr.MinimumSize = new System.Drawing.Size(0, 21);
            this.radioCr.Name = "radioCr";
            this.radioCr.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.radioCr.Size = new System.Drawing.Size(54, 25);
            this.radioCr.TabIndex = 247;
            this.radioCr.TabStop = true;
            this.radioCr.Text = "貸";
            this.radioCr.UnCheckedColor = System.Drawing.Color.DimGray;
            this.radioCr.UseVisualStyleBackColor = true;
            this.radioCr.Click += new System.EventHandler(this.radioDr_Click);
            // 
            // radioDr
            // 
            this.radioDr.AutoSize = true;
            this.radioDr.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.radioDr.CheckedColor = System.Drawing.Color.FromArgb(0, 95, 184);
            this.radioDr.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.radioDr.ForeColor = System.Drawing.Color.FromArgb(0, 82, 126);
            this.radioDr.Location = new System.Drawing.Point(99, 136);
            this.radioDr.MinimumSize = new System.Drawing.Size(0, 21);
            this.radioDr.Name = "radioDr";
            this.radioDr.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.radioDr.Size = new System.Drawing.Size(54, 25);
            this.radioDr.TabIndex = 246;
            this.radioDr.TabStop = true;
            this.radioDr.Text = "借";
            this.radioDr.UnCheckedColor = System.Drawing.Color.DimGray;
            this.radioDr.UseVisualStyleBackColor = true;
            this.radioDr.Click += new System.EventHandler(this.radioDr_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.label3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label3.Location = new System.Drawing.Point(17, 139);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 20);
            this.label3.TabIndex = 245;
            this.label3.Text = "借  貸  別";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbmessage
            // 
            this.lbmessage.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbmessage.ForeColor = System.Drawing.Color.Red;
            this.lbmessage.Location = new System.Drawing.Point(245, 63);
            this.lbmessage.Name = "lbmessage";
            this.lbmessage.Size = new System.Drawing.Size(349, 23);
            this.lbmessage.TabIndex = 243;
            // 
            // lbsmall
            // 
            this.lbsmall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbsmall.Location = new System.Drawing.Point(245, 63);
            this.lbsmall.Name = "lbsmall";
            this.lbsmall.Size = new System.Drawing.Size(430, 23);
            this.lbsmall.TabIndex = 244;
            // 
            // lblFourthClassChineseName
            // 
            this.lblFourthClassChineseName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFourthClassChineseName.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblFourthClassChineseName.Location = new System.Drawing.Point(245, 63);
            this.lblFourthClassChineseName.Name = "lblFourthClassChineseName";
            this.lblFourthClassChineseName.Size = new System.Drawing.Size(430, 23);
            this.lblFourthClassChineseName.TabIndex = 229;
            // 
            // txFourthClassID
            // 
            this.txFourthClassID.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
            this.txFourthClassID.Location = new System.Drawing.Point(99, 61);
            this.txFourthClassID.MaxLength = 8;
            this.txFourthClassID.Name = "txFourthClassID";
            this.txFourthClassID.Size = new System.Drawing.Size(121, 28);
            this.txFourthClassID.TabIndex = 219;
            this.txFourthClassID.TextChanged += new System.EventHandler(this.txFourthClassID_TextChanged);
            this.txFourthClassID.Validating += new System.ComponentModel.CancelEventHandler(this.txFourthClassID_Validating);
            // 
            // butAddAccItem
            // 
            this.butAddAccItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butAddAccItem.AutoSize = true;
            this.butAddAccItem.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.butAddAccItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.butAddAccItem.Location = new System.Drawing.Point(698, 61);
            this.butAddAccItem.Name = "butAddAccItem";
            this.butAddAccItem.Size = new System.Drawing.Size(132, 31);
            this.butAddAccItem.TabIndex = 241;
            this.butAddAccItem.Text = "批次新增科目";
            this.butAddAccItem.UseVisualStyleBackColor = true;
            this.butAddAccItem.Click += new System.EventHandler(this.butAddAccItem_Click);
            // 
            // chkClose
            // 
            this.chkClose.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.chkClose.Location = new System.Drawing.Point(22, 28);
            this.chkClose.Name = "chkClose";
            this.chkClose.Size = new System.Drawing.Size(60, 24);
            this.chkClose.TabIndex = 234;
            this.chkClose.Text = "關帳";
            this.chkClose.UseVisualStyleBackColor = true;
            // 
            // txItemID
            // 
            this.txItemID.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
            this.txItemID.Location = new System.Drawing.Point(99, 98);
            this.txItemID.MaxLength = 12;
            this.txItemID.Name = "txItemID";
            this.txItemID.Size = new System.Drawing.Size(121, 28);
            this.txItemID.TabIndex = 220;
            this.txItemID.Validating += new System.ComponentModel.CancelEventHandler(this.txItemID_Validating);
            // 
            // cboID
            // 
            this.cboID.DropDownWidth = 118;
            this.cboID.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboID.FormattingEnabled = true;
            this.cboID.Location = new System.Drawing.Point(99, 98);
            this.cboID.Name = "cboID";
            this.cboID.Size = new System.Drawing.Size(140, 28);
            this.cboID.TabIndex = 232;
            this.cboID.TabStop = false;
            this.cboID.SelectionChangeCommitted += new System.EventHandler(this.cboID_SelectionChangeCommitted);
            // 
            // txNotes
            // 
            this.txNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txNotes.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txNotes.Location = new System.Drawing.Point(99, 250);
            this.txNotes.MaxLength = 60;
            this.txNotes.Multiline = true;
            this.txNotes.Name = "txNotes";
            this.txNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txNotes.Size = new System.Drawing.Size(731, 74);
            this.txNotes.TabIndex = 225;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label5.Location = new System.Drawing.Point(17, 257);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 20);
            this.label5.TabIndex = 230;
            this.label5.Text = "常用摘要";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkTorF
            // 
            this.chkTorF.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.chkTorF.Location = new System.Drawing.Point(99, 28);
            this.chkTorF.Name = "chkTorF";
            this.chkTorF.Size = new System.Drawing.Size(118, 24);
            this.chkTorF.TabIndex = 221;
            this.chkTorF.Text = "交易科目";
            this.chkTorF.UseVisualStyleBackColor = false;
            // 
            // cboClassID
            // 
            this.cboClassID.DropDownWidth = 20;
            this.cboClassID.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboClassID.FormattingEnabled = true;
            this.cboClassID.Location = new System.Drawing.Point(99, 61);
            this.cboClassID.Name = "cboClassID";
            this.cboClassID.Size = new System.Drawing.Size(140, 28);
            this.cboClassID.TabIndex = 228;
            this.cboClassID.TabStop = false;
            this.cboClassID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboClassID_MouseDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label4.Location = new System.Drawing.Point(17, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 20);
            this.label4.TabIndex = 227;
            this.label4.Text = "會計類別";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txItemChineseName
            // 
            this.txItemChineseName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txItemChineseName.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txItemChineseName.Location = new System.Drawing.Point(99, 170);
            this.txItemChineseName.MaxLength = 20;
            this.txItemChineseName.Multiline = true;
            this.txItemChineseName.Name = "txItemChineseName";
            this.txItemChineseName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txItemChineseName.Size = new System.Drawing.Size(731, 74);
            this.txItemChineseName.TabIndex = 222;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new System.Drawing.Point(17, 176);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 20);
            this.label2.TabIndex = 223;
            this.label2.Text = "中文名稱";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.Label6.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label6.Location = new System.Drawing.Point(17, 102);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(73, 20);
            this.Label6.TabIndex = 233;
            this.Label6.Text = "會計科目";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.DataGrid1);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.btndelete);
            this.groupBox4.Controls.Add(this.btnadd);
            this.groupBox4.Location = new System.Drawing.Point(6, 327);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(836, 205);
            this.groupBox4.TabIndex = 220;
            this.groupBox4.TabStop = false;
            // 
            // DataGrid1
            // 
            this.DataGrid1.AllowUserToAddRows = false;
            this.DataGrid1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(227, 229, 236);
            this.DataGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.DataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.DataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(244, 245, 247);
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.DataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dItemID,
            this.dDepNo,
            this.dDepName,
            this.dDBalance,
            this.dCBalance,
            this.dNotes,
            this.Column1});
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.DefaultCellStyle = dataGridViewCellStyle13;
            this.DataGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.DataGrid1.GridColor = System.Drawing.Color.FromArgb(181, 189, 201);
            this.DataGrid1.Location = new System.Drawing.Point(6, 41);
            this.DataGrid1.Name = "DataGrid1";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.DataGrid1.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.DataGrid1.RowTemplate.Height = 24;
            this.DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGrid1.Size = new System.Drawing.Size(720, 157);
            this.DataGrid1.TabIndex = 214;
            this.DataGrid1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DataGrid1_CellValidating);
            // 
            // dItemID
            // 
            this.dItemID.DataPropertyName = "ItemID";
            this.dItemID.HeaderText = "ItemID";
            this.dItemID.Name = "dItemID";
            this.dItemID.Visible = false;
            // 
            // dDepNo
            // 
            this.dDepNo.DataPropertyName = "DepNo";
            this.dDepNo.HeaderText = "部門代碼";
            this.dDepNo.Name = "dDepNo";
            this.dDepNo.ReadOnly = true;
            // 
            // dDepName
            // 
            this.dDepName.DataPropertyName = "DepName";
            this.dDepName.HeaderText = "部門名稱";
            this.dDepName.Name = "dDepName";
            this.dDepName.ReadOnly = true;
            // 
            // dDBalance
            // 
            this.dDBalance.DataPropertyName = "DBalance";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dDBalance.DefaultCellStyle = dataGridViewCellStyle16;
            this.dDBalance.HeaderText = "借方金額";
            this.dDBalance.Name = "dDBalance";
            // 
            // dCBalance
            // 
            this.dCBalance.DataPropertyName = "CBalance";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dCBalance.DefaultCellStyle = dataGridViewCellStyle17;
            this.dCBalance.HeaderText = "貸方金額";
            this.dCBalance.Name = "dCBalance";
            // 
            // dNotes
            // 
            this.dNotes.DataPropertyName = "Notes";
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dNotes.DefaultCellStyle = dataGridViewCellStyle18;
            this.dNotes.HeaderText = "摘要(請輸入摘要說明)";
            this.dNotes.Name = "dNotes";
            this.dNotes.Width = 250;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.FillWeight = 5F;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label7.ForeColor = System.Drawing.Color.Maroon;
            this.label7.Location = new System.Drawing.Point(6, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(720, 27);
            this.label7.TabIndex = 215;
            this.label7.Text = "部門開帳餘額明細";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btndelete
            // 
            this.btndelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btndelete.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btndelete.ForeColor = System.Drawing.Color.FromArgb(0, 82, 126);
            this.btndelete.Image = ((System.Drawing.Image)(resources.GetObject("btndelete.Image")));
            this.btndelete.Location = new System.Drawing.Point(731, 114);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new System.Drawing.Size(100, 84);
            this.btndelete.TabIndex = 217;
            this.btndelete.Text = "刪除";
            this.btndelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btndelete.UseVisualStyleBackColor = true;
            this.btndelete.Click += new System.EventHandler(this.btndelete_dep_Click);
            // 
            // btnadd
            // 
            this.btnadd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnadd.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnadd.ForeColor = System.Drawing.Color.FromArgb(0, 82, 126);
            this.btnadd.Image = ((System.Drawing.Image)(resources.GetObject("btnadd.Image")));
            this.btnadd.Location = new System.Drawing.Point(731, 17);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new System.Drawing.Size(100, 84);
            this.btnadd.TabIndex = 216;
            this.btnadd.Text = "新增";
            this.btnadd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnadd.UseVisualStyleBackColor = true;
            this.btnadd.Click += new System.EventHandler(this.btnadd_dep_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.ItemSize = new System.Drawing.Size(135, 28);
            this.tabControl1.Location = new System.Drawing.Point(4, 29);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1116, 571);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // The pages go in after the size: under Mono a page added earlier takes the default size's
            // page area, and the right-anchored buttons of the hidden page are placed against that.
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "會計基本資料.png");
            this.imageList1.Images.SetKeyName(1, "銀行往來管理.png");
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新增科目ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(141, 28);
            // 
            // 新增科目ToolStripMenuItem
            // 
            this.新增科目ToolStripMenuItem.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.新增科目ToolStripMenuItem.Name = "新增科目ToolStripMenuItem";
            this.新增科目ToolStripMenuItem.Size = new System.Drawing.Size(140, 24);
            this.新增科目ToolStripMenuItem.Text = "新增科目";
            this.新增科目ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // frmBAS120
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 628);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.Splitter1);
            this.Name = "frmBAS120";
            this.Text = "會計科目維護作業";
            this.Activated += new System.EventHandler(this.frmBAS120_Activated);
            this.Load += new System.EventHandler(this.frmBAS120_Load);
            this.Controls.SetChildIndex(this.Splitter1, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ulToolbar)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid2)).EndInit();
            this.txstarCr.ResumeLayout(false);
            this.txstarCr.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.pnlTree.ResumeLayout(false);
            this.pnlTreeButton.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Splitter Splitter1;
        private System.Windows.Forms.TabPage tabPage2;
        internal System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox txstarCr;
        private System.Windows.Forms.TextBox lblBalance;
        private System.Windows.Forms.TextBox lblCBalance;
        private System.Windows.Forms.TextBox lblDBalance;
        private System.Windows.Forms.Label lbbalance;
        private System.Windows.Forms.Label lbCBalance;
        private System.Windows.Forms.Label lbDBalance;
        private System.Windows.Forms.Button butBal;
        internal System.Windows.Forms.Button btnClearClose;
        internal System.Windows.Forms.Button btnCreatStartAccount;
        private System.Windows.Forms.TabPage tabPage1;
        internal System.Windows.Forms.Panel pnlTree;
        internal System.Windows.Forms.TreeView ucTree;
        internal System.Windows.Forms.Panel pnlTreeButton;
        internal System.Windows.Forms.CheckBox chkOpenTree;
        internal System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btndelete;
        private System.Windows.Forms.Button btnadd;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.Label lblFourthClassChineseName;
        internal System.Windows.Forms.Label lbmessage;
        internal System.Windows.Forms.Button butAddforthclass;
        internal System.Windows.Forms.TextBox txFourthClassID;
        internal System.Windows.Forms.Button butAddAccItem;
        internal System.Windows.Forms.CheckBox chkClose;
        internal System.Windows.Forms.TextBox txItemID;
        internal System.Windows.Forms.ComboBox cboID;
        internal System.Windows.Forms.TextBox txNotes;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.CheckBox chkTorF;
        internal System.Windows.Forms.ComboBox cboClassID;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox txItemChineseName;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label Label6;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lbsmall;
        internal System.Windows.Forms.Label label3;
        private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton radioCr;
        private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton radioDr;
        private System.Windows.Forms.Label labelDC;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dItemChineseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCusDC;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn d1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDepNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDepName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 新增科目ToolStripMenuItem;
        internal com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid1;
        internal com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid2;
        private System.Windows.Forms.Splitter splitter2;
    }
}
