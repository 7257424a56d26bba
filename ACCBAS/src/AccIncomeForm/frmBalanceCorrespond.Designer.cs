namespace ACCBAS.AccIncomeForm
{
    partial class frmBalanceCorrespond
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBalanceCorrespond));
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
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.pnlCorrespond = new System.Windows.Forms.Panel();
            this.btnOldStandardBalance1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.gbCorrespond = new System.Windows.Forms.GroupBox();
            this.dgvCorrespond = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            this.dEdit = new ACCBAS.AccIncomeForm.frmBalanceCorrespond.DataGridViewImageButtonColumn();
            this.dDelete = new ACCBAS.AccIncomeForm.frmBalanceCorrespond.DataGridViewImageButtonColumn();
            this.dOldItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dOldItemChineseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNewItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewItemChineseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlCorrespondView = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgvCorrespondView = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            this.NewItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dTotalDebitAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dTotalCreditAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOldStandardBalance = new System.Windows.Forms.Button();
            this.lbRemind = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.btntempsave = new System.Windows.Forms.Button();
            this.pnlCorrespond.SuspendLayout();
            this.gbCorrespond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCorrespond)).BeginInit();
            this.pnlCorrespondView.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCorrespondView)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnNext.Location = new System.Drawing.Point(1068, 7);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(110, 30);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "確認";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevious.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnPrevious.Location = new System.Drawing.Point(942, 7);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(110, 30);
            this.btnPrevious.TabIndex = 3;
            this.btnPrevious.Text = "上一步";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // pnlCorrespond
            // 
            this.pnlCorrespond.Controls.Add(this.btnOldStandardBalance1);
            this.pnlCorrespond.Controls.Add(this.label1);
            this.pnlCorrespond.Controls.Add(this.gbCorrespond);
            this.pnlCorrespond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCorrespond.Location = new System.Drawing.Point(0, 0);
            this.pnlCorrespond.Name = "pnlCorrespond";
            this.pnlCorrespond.Size = new System.Drawing.Size(1188, 626);
            this.pnlCorrespond.TabIndex = 0;
            // 
            // btnOldStandardBalance1
            // 
            this.btnOldStandardBalance1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnOldStandardBalance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(126)))));
            this.btnOldStandardBalance1.Image = ((System.Drawing.Image)(resources.GetObject("btnOldStandardBalance1.Image")));
            this.btnOldStandardBalance1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOldStandardBalance1.Location = new System.Drawing.Point(983, 8);
            this.btnOldStandardBalance1.Name = "btnOldStandardBalance1";
            this.btnOldStandardBalance1.Size = new System.Drawing.Size(195, 41);
            this.btnOldStandardBalance1.TabIndex = 2;
            this.btnOldStandardBalance1.Text = "檢視舊準則前期餘額";
            this.btnOldStandardBalance1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOldStandardBalance1.UseVisualStyleBackColor = true;
            this.btnOldStandardBalance1.Click += new System.EventHandler(this.btnOldStandardBalance_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(49)))), ((int)(((byte)(36)))));
            this.label1.Location = new System.Drawing.Point(126, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(491, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "※ 執行科目對應後，已存在開帳部門餘額的科目資料將會全數覆蓋。";
            // 
            // gbCorrespond
            // 
            this.gbCorrespond.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCorrespond.Controls.Add(this.dgvCorrespond);
            this.gbCorrespond.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.gbCorrespond.Location = new System.Drawing.Point(126, 46);
            this.gbCorrespond.Name = "gbCorrespond";
            this.gbCorrespond.Size = new System.Drawing.Size(1052, 512);
            this.gbCorrespond.TabIndex = 0;
            this.gbCorrespond.TabStop = false;
            this.gbCorrespond.Text = "新舊準則科目對應";
            // 
            // dgvCorrespond
            // 
            this.dgvCorrespond.AllowUserToAddRows = false;
            this.dgvCorrespond.AllowUserToDeleteRows = false;
            this.dgvCorrespond.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCorrespond.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvCorrespond.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCorrespond.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCorrespond.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCorrespond.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dEdit,
            this.dDelete,
            this.dOldItemID,
            this.dOldItemChineseName,
            this.dNewItemID,
            this.NewItemChineseName,
            this.IsBalance,
            this.d1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCorrespond.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCorrespond.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(189)))), ((int)(((byte)(201)))));
            this.dgvCorrespond.Location = new System.Drawing.Point(11, 28);
            this.dgvCorrespond.MultiSelect = false;
            this.dgvCorrespond.Name = "dgvCorrespond";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCorrespond.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCorrespond.RowHeadersVisible = false;
            this.dgvCorrespond.RowTemplate.Height = 24;
            this.dgvCorrespond.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCorrespond.Size = new System.Drawing.Size(1030, 473);
            this.dgvCorrespond.TabIndex = 0;
            this.dgvCorrespond.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCorrespond_CellContentClick);
            this.dgvCorrespond.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvCorrespond_CurrentCellDirtyStateChanged);
            // 
            // dEdit
            // 
            this.dEdit.HeaderText = "";
            this.dEdit.Name = "dEdit";
            this.dEdit.Width = 35;
            // 
            // dDelete
            // 
            this.dDelete.HeaderText = "";
            this.dDelete.Name = "dDelete";
            this.dDelete.Width = 35;
            // 
            // dOldItemID
            // 
            this.dOldItemID.DataPropertyName = "OldItemID";
            this.dOldItemID.HeaderText = "舊科目代碼";
            this.dOldItemID.MinimumWidth = 10;
            this.dOldItemID.Name = "dOldItemID";
            this.dOldItemID.ReadOnly = true;
            this.dOldItemID.Width = 120;
            // 
            // dOldItemChineseName
            // 
            this.dOldItemChineseName.DataPropertyName = "OldItemChineseName";
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dOldItemChineseName.DefaultCellStyle = dataGridViewCellStyle4;
            this.dOldItemChineseName.HeaderText = "舊科目名稱";
            this.dOldItemChineseName.MinimumWidth = 10;
            this.dOldItemChineseName.Name = "dOldItemChineseName";
            this.dOldItemChineseName.ReadOnly = true;
            this.dOldItemChineseName.Width = 175;
            // 
            // dNewItemID
            // 
            this.dNewItemID.DataPropertyName = "NewItemID";
            this.dNewItemID.HeaderText = "新科目代碼";
            this.dNewItemID.MinimumWidth = 10;
            this.dNewItemID.Name = "dNewItemID";
            this.dNewItemID.ReadOnly = true;
            this.dNewItemID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dNewItemID.Width = 120;
            // 
            // NewItemChineseName
            // 
            this.NewItemChineseName.DataPropertyName = "NewItemChineseName";
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.NewItemChineseName.DefaultCellStyle = dataGridViewCellStyle5;
            this.NewItemChineseName.HeaderText = "新科目名稱";
            this.NewItemChineseName.MinimumWidth = 10;
            this.NewItemChineseName.Name = "NewItemChineseName";
            this.NewItemChineseName.ReadOnly = true;
            this.NewItemChineseName.Width = 175;
            // 
            // IsBalance
            // 
            this.IsBalance.DataPropertyName = "IsBalance";
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.IsBalance.DefaultCellStyle = dataGridViewCellStyle6;
            this.IsBalance.HeaderText = "";
            this.IsBalance.Name = "IsBalance";
            this.IsBalance.ReadOnly = true;
            this.IsBalance.Width = 190;
            // 
            // d1
            // 
            this.d1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.d1.HeaderText = "";
            this.d1.Name = "d1";
            this.d1.ReadOnly = true;
            // 
            // pnlCorrespondView
            // 
            this.pnlCorrespondView.Controls.Add(this.groupBox2);
            this.pnlCorrespondView.Controls.Add(this.btnOldStandardBalance);
            this.pnlCorrespondView.Controls.Add(this.lbRemind);
            this.pnlCorrespondView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCorrespondView.Location = new System.Drawing.Point(0, 0);
            this.pnlCorrespondView.Name = "pnlCorrespondView";
            this.pnlCorrespondView.Size = new System.Drawing.Size(1188, 626);
            this.pnlCorrespondView.TabIndex = 5;
            this.pnlCorrespondView.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.dgvCorrespondView);
            this.groupBox2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox2.Location = new System.Drawing.Point(126, 48);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1051, 528);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "新準則科目餘額清單";
            // 
            // dgvCorrespondView
            // 
            this.dgvCorrespondView.AllowUserToAddRows = false;
            this.dgvCorrespondView.AllowUserToDeleteRows = false;
            this.dgvCorrespondView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCorrespondView.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCorrespondView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvCorrespondView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCorrespondView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NewItemID,
            this.NewItemName,
            this.dTotalDebitAMT,
            this.dTotalCreditAMT,
            this.dataGridViewTextBoxColumn4});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCorrespondView.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvCorrespondView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(189)))), ((int)(((byte)(201)))));
            this.dgvCorrespondView.Location = new System.Drawing.Point(11, 29);
            this.dgvCorrespondView.MultiSelect = false;
            this.dgvCorrespondView.Name = "dgvCorrespondView";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCorrespondView.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvCorrespondView.RowHeadersVisible = false;
            this.dgvCorrespondView.RowTemplate.Height = 24;
            this.dgvCorrespondView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCorrespondView.Size = new System.Drawing.Size(1029, 493);
            this.dgvCorrespondView.TabIndex = 0;
            // 
            // NewItemID
            // 
            this.NewItemID.DataPropertyName = "NewItemID";
            this.NewItemID.HeaderText = "科目代碼";
            this.NewItemID.MinimumWidth = 10;
            this.NewItemID.Name = "NewItemID";
            this.NewItemID.ReadOnly = true;
            this.NewItemID.Width = 130;
            // 
            // NewItemName
            // 
            this.NewItemName.DataPropertyName = "NewItemChineseName";
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.NewItemName.DefaultCellStyle = dataGridViewCellStyle10;
            this.NewItemName.HeaderText = "科目名稱";
            this.NewItemName.MinimumWidth = 10;
            this.NewItemName.Name = "NewItemName";
            this.NewItemName.ReadOnly = true;
            this.NewItemName.Width = 491;
            // 
            // dTotalDebitAMT
            // 
            this.dTotalDebitAMT.DataPropertyName = "TotalDebitAMT";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dTotalDebitAMT.DefaultCellStyle = dataGridViewCellStyle11;
            this.dTotalDebitAMT.HeaderText = "借方總額";
            this.dTotalDebitAMT.MinimumWidth = 10;
            this.dTotalDebitAMT.Name = "dTotalDebitAMT";
            this.dTotalDebitAMT.ReadOnly = true;
            this.dTotalDebitAMT.Width = 200;
            // 
            // dTotalCreditAMT
            // 
            this.dTotalCreditAMT.DataPropertyName = "TotalCreditAMT";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dTotalCreditAMT.DefaultCellStyle = dataGridViewCellStyle12;
            this.dTotalCreditAMT.HeaderText = "貸方總額";
            this.dTotalCreditAMT.MinimumWidth = 10;
            this.dTotalCreditAMT.Name = "dTotalCreditAMT";
            this.dTotalCreditAMT.ReadOnly = true;
            this.dTotalCreditAMT.Width = 200;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.HeaderText = "";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // btnOldStandardBalance
            // 
            this.btnOldStandardBalance.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnOldStandardBalance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(126)))));
            this.btnOldStandardBalance.Image = ((System.Drawing.Image)(resources.GetObject("btnOldStandardBalance.Image")));
            this.btnOldStandardBalance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOldStandardBalance.Location = new System.Drawing.Point(983, 8);
            this.btnOldStandardBalance.Name = "btnOldStandardBalance";
            this.btnOldStandardBalance.Size = new System.Drawing.Size(195, 41);
            this.btnOldStandardBalance.TabIndex = 3;
            this.btnOldStandardBalance.Text = "檢視舊準則前期餘額";
            this.btnOldStandardBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOldStandardBalance.UseVisualStyleBackColor = true;
            this.btnOldStandardBalance.Click += new System.EventHandler(this.btnOldStandardBalance_Click);
            // 
            // lbRemind
            // 
            this.lbRemind.AutoSize = true;
            this.lbRemind.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbRemind.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(49)))), ((int)(((byte)(36)))));
            this.lbRemind.Location = new System.Drawing.Point(126, 15);
            this.lbRemind.Name = "lbRemind";
            this.lbRemind.Size = new System.Drawing.Size(455, 21);
            this.lbRemind.TabIndex = 0;
            this.lbRemind.Text = "※系統將舊準則科目前期餘額匯入至新準則科目的部門開帳餘額";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel2.Controls.Add(this.PictureBox1);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(120, 626);
            this.panel2.TabIndex = 1;
            // 
            // PictureBox1
            // 
            this.PictureBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PictureBox1.Image = global::ACCBAS.Properties.Resources.editleft;
            this.PictureBox1.Location = new System.Drawing.Point(0, 0);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(120, 626);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBox1.TabIndex = 0;
            this.PictureBox1.TabStop = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ModifySmall.png");
            this.imageList1.Images.SetKeyName(1, "DelSmall.png");
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btntempsave);
            this.panel3.Controls.Add(this.btnPrevious);
            this.panel3.Controls.Add(this.btnNext);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 582);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1188, 44);
            this.panel3.TabIndex = 6;
            // 
            // btntempsave
            // 
            this.btntempsave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btntempsave.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btntempsave.Location = new System.Drawing.Point(942, 7);
            this.btntempsave.Name = "btntempsave";
            this.btntempsave.Size = new System.Drawing.Size(110, 30);
            this.btntempsave.TabIndex = 4;
            this.btntempsave.Text = "存檔";
            this.btntempsave.UseVisualStyleBackColor = true;
            this.btntempsave.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // frmBalanceCorrespond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1188, 626);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pnlCorrespondView);
            this.Controls.Add(this.pnlCorrespond);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBalanceCorrespond";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "匯入舊準則餘額";
            this.Load += new System.EventHandler(this.frmBalanceCorrespond_Load);
            this.pnlCorrespond.ResumeLayout(false);
            this.pnlCorrespond.PerformLayout();
            this.gbCorrespond.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCorrespond)).EndInit();
            this.pnlCorrespondView.ResumeLayout(false);
            this.pnlCorrespondView.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCorrespondView)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private frmBalanceCorrespond.DataGridViewImageButtonColumn btnDelete;
        private frmBalanceCorrespond.DataGridViewImageButtonColumn btnEdit;
        private System.Windows.Forms.Panel pnlCorrespond;
        private System.Windows.Forms.GroupBox gbCorrespond;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox PictureBox1;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel pnlCorrespondView;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lbRemind;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageList1;
        private frmBalanceCorrespond.DataGridViewImageButtonColumn dEdit;
        private frmBalanceCorrespond.DataGridViewImageButtonColumn dDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn dOldItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dOldItemChineseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dNewItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn NewItemChineseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn d1;
        private System.Windows.Forms.Button btnOldStandardBalance1;
        private System.Windows.Forms.Button btnOldStandardBalance;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn NewItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn NewItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dTotalDebitAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dTotalCreditAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.Button btntempsave;
        private com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView dgvCorrespond;
        private com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView dgvCorrespondView;
    }
}
