namespace ACCPRT
{
    partial class frmPRT100
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPRT100));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DataGrid1 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            this.dSEQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCurrName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dExcRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCurrDAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCurrCAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ddVoucherDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSysUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSysDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAppUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAppDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ddNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dVouCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ddCurrName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ddExcRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDepNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ddDepNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ddItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dItemEnglishName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dddNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAccTorF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFourthClassID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dddVoucherID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dIType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dIsIncrease = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dIsClose = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dVoucherID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ddVoucherID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dVoucherDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDepName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dItemChineseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dVoucherType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.OpenVou = new System.Windows.Forms.Button();
            this.txBegDepNo = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.TwEndDate = new iFreelancerWinTools.TWDateTimePicker();
            this.TwBegDate = new iFreelancerWinTools.TWDateTimePicker();
            this.cboEndDepNo = new System.Windows.Forms.ComboBox();
            this.cboBegDepNo = new System.Windows.Forms.ComboBox();
            this.txEndDepNo = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.cboVoucherType = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.txEndID = new System.Windows.Forms.TextBox();
            this.txBegID = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.cbWithCash = new System.Windows.Forms.CheckBox();
            this.Label4 = new System.Windows.Forms.Label();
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
            this.butQuery.Location = new System.Drawing.Point(894, 26);
            this.butQuery.Margin = new System.Windows.Forms.Padding(4);
            this.butQuery.Click += new System.EventHandler(this.frmPRT100_PrintOK_Click);
            // 
            // butPrint
            // 
            this.butPrint.Image = ((System.Drawing.Image)(resources.GetObject("butPrint.Image")));
            this.butPrint.Location = new System.Drawing.Point(1002, 26);
            this.butPrint.Margin = new System.Windows.Forms.Padding(4);
            this.butPrint.Click += new System.EventHandler(this.frmPRT100_PrintCancel_Click);
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.label7);
            this.Panel1.Controls.Add(this.DataGrid1);
            this.Panel1.Controls.Add(this.OpenVou);
            this.Panel1.Location = new System.Drawing.Point(4, 26);
            this.Panel1.Margin = new System.Windows.Forms.Padding(4);
            this.Panel1.Size = new System.Drawing.Size(1112, 384);
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.txEndDepNo);
            this.Panel2.Controls.Add(this.txBegDepNo);
            this.Panel2.Controls.Add(this.Label2);
            this.Panel2.Controls.Add(this.TwEndDate);
            this.Panel2.Controls.Add(this.TwBegDate);
            this.Panel2.Controls.Add(this.cboEndDepNo);
            this.Panel2.Controls.Add(this.cboBegDepNo);
            this.Panel2.Controls.Add(this.Label8);
            this.Panel2.Controls.Add(this.Label6);
            this.Panel2.Controls.Add(this.cboVoucherType);
            this.Panel2.Controls.Add(this.Label1);
            this.Panel2.Controls.Add(this.Label5);
            this.Panel2.Controls.Add(this.txEndID);
            this.Panel2.Controls.Add(this.txBegID);
            this.Panel2.Controls.Add(this.Label3);
            this.Panel2.Controls.Add(this.cbWithCash);
            this.Panel2.Controls.Add(this.Label4);
            this.Panel2.Location = new System.Drawing.Point(4, 26);
            this.Panel2.Margin = new System.Windows.Forms.Padding(4);
            this.Panel2.Size = new System.Drawing.Size(1112, 162);
            this.Panel2.Controls.SetChildIndex(this.Label4, 0);
            this.Panel2.Controls.SetChildIndex(this.cbWithCash, 0);
            this.Panel2.Controls.SetChildIndex(this.Label3, 0);
            this.Panel2.Controls.SetChildIndex(this.txBegID, 0);
            this.Panel2.Controls.SetChildIndex(this.txEndID, 0);
            this.Panel2.Controls.SetChildIndex(this.Label5, 0);
            this.Panel2.Controls.SetChildIndex(this.Label1, 0);
            this.Panel2.Controls.SetChildIndex(this.cboVoucherType, 0);
            this.Panel2.Controls.SetChildIndex(this.Label6, 0);
            this.Panel2.Controls.SetChildIndex(this.Label8, 0);
            this.Panel2.Controls.SetChildIndex(this.cboBegDepNo, 0);
            this.Panel2.Controls.SetChildIndex(this.cboEndDepNo, 0);
            this.Panel2.Controls.SetChildIndex(this.TwBegDate, 0);
            this.Panel2.Controls.SetChildIndex(this.TwEndDate, 0);
            this.Panel2.Controls.SetChildIndex(this.Label2, 0);
            this.Panel2.Controls.SetChildIndex(this.txBegDepNo, 0);
            this.Panel2.Controls.SetChildIndex(this.butPrint, 0);
            this.Panel2.Controls.SetChildIndex(this.butQuery, 0);
            this.Panel2.Controls.SetChildIndex(this.txEndDepNo, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Text = "搜尋條件";
            // 
            // groupBox2
            // 
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            // 
            // DataGrid1
            // 
            this.DataGrid1.AllowUserToAddRows = false;
            this.DataGrid1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(236)))));
            this.DataGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGrid1.AutoSaveColumnWidth = true;
            this.DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.DataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.DataGrid1.ColumnDataTypes = ((System.Collections.Generic.Dictionary<string, System.Type>)(resources.GetObject("DataGrid1.ColumnDataTypes")));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dSEQ,
            this.dCurrName,
            this.dExcRate,
            this.dCurrDAmount,
            this.dCurrCAmount,
            this.ddVoucherDate,
            this.dStatus,
            this.dSysUser,
            this.dSysDate,
            this.dAppUser,
            this.dAppDate,
            this.dAmount,
            this.ddNotes,
            this.dSource,
            this.dVouCount,
            this.ddCurrName,
            this.ddExcRate,
            this.dDepNo,
            this.ddDepNo,
            this.ddItemID,
            this.dItemEnglishName,
            this.dddNotes,
            this.dAccTorF,
            this.dFourthClassID,
            this.dddVoucherID,
            this.dDBalance,
            this.dCBalance,
            this.dIType,
            this.dIsIncrease,
            this.dIsClose,
            this.dNumber,
            this.dVoucherID,
            this.ddVoucherID,
            this.dVoucherDate,
            this.dType,
            this.dDepName,
            this.dItemID,
            this.dItemChineseName,
            this.dDAmount,
            this.dCAmount,
            this.dNotes,
            this.d,
            this.dVoucherType});
            this.DataGrid1.DecimalColumnPrecision = ((System.Collections.Generic.Dictionary<string, int>)(resources.GetObject("DataGrid1.DecimalColumnPrecision")));
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataGrid1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(189)))), ((int)(((byte)(201)))));
            this.DataGrid1.Location = new System.Drawing.Point(6, 26);
            this.DataGrid1.MultiSelect = false;
            this.DataGrid1.Name = "DataGrid1";
            this.DataGrid1.NegativeNumberColor = System.Drawing.Color.Red;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGrid1.RowTemplate.Height = 24;
            this.DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGrid1.Size = new System.Drawing.Size(990, 351);
            this.DataGrid1.TabIndex = 0;
            this.DataGrid1.Click += new System.EventHandler(this.DataGrid1_Click);
            // 
            // dSEQ
            // 
            this.dSEQ.DataPropertyName = "SEQ";
            this.dSEQ.HeaderText = "SEQ";
            this.dSEQ.Name = "dSEQ";
            this.dSEQ.ReadOnly = true;
            this.dSEQ.Visible = false;
            // 
            // dCurrName
            // 
            this.dCurrName.DataPropertyName = "CurrName";
            this.dCurrName.HeaderText = "CurrName";
            this.dCurrName.Name = "dCurrName";
            this.dCurrName.ReadOnly = true;
            this.dCurrName.Visible = false;
            // 
            // dExcRate
            // 
            this.dExcRate.DataPropertyName = "ExcRate";
            this.dExcRate.HeaderText = "ExcRate";
            this.dExcRate.Name = "dExcRate";
            this.dExcRate.ReadOnly = true;
            this.dExcRate.Visible = false;
            // 
            // dCurrDAmount
            // 
            this.dCurrDAmount.DataPropertyName = "CurrDAmount";
            this.dCurrDAmount.HeaderText = "CurrDAmount";
            this.dCurrDAmount.Name = "dCurrDAmount";
            this.dCurrDAmount.ReadOnly = true;
            this.dCurrDAmount.Visible = false;
            // 
            // dCurrCAmount
            // 
            this.dCurrCAmount.DataPropertyName = "CurrCAmount";
            this.dCurrCAmount.HeaderText = "CurrCAmount";
            this.dCurrCAmount.Name = "dCurrCAmount";
            this.dCurrCAmount.ReadOnly = true;
            this.dCurrCAmount.Visible = false;
            // 
            // ddVoucherDate
            // 
            this.ddVoucherDate.DataPropertyName = "VoucherDate1";
            this.ddVoucherDate.HeaderText = "VoucherDate";
            this.ddVoucherDate.Name = "ddVoucherDate";
            this.ddVoucherDate.ReadOnly = true;
            this.ddVoucherDate.Visible = false;
            // 
            // dStatus
            // 
            this.dStatus.DataPropertyName = "Status";
            this.dStatus.HeaderText = "Status";
            this.dStatus.Name = "dStatus";
            this.dStatus.ReadOnly = true;
            this.dStatus.Visible = false;
            // 
            // dSysUser
            // 
            this.dSysUser.DataPropertyName = "SysUser";
            this.dSysUser.HeaderText = "SysUser";
            this.dSysUser.Name = "dSysUser";
            this.dSysUser.ReadOnly = true;
            this.dSysUser.Visible = false;
            // 
            // dSysDate
            // 
            this.dSysDate.DataPropertyName = "SysDate";
            this.dSysDate.HeaderText = "SysDate";
            this.dSysDate.Name = "dSysDate";
            this.dSysDate.ReadOnly = true;
            this.dSysDate.Visible = false;
            // 
            // dAppUser
            // 
            this.dAppUser.DataPropertyName = "AppUser";
            this.dAppUser.HeaderText = "AppUser";
            this.dAppUser.Name = "dAppUser";
            this.dAppUser.ReadOnly = true;
            this.dAppUser.Visible = false;
            // 
            // dAppDate
            // 
            this.dAppDate.DataPropertyName = "AppDate";
            this.dAppDate.HeaderText = "AppDate";
            this.dAppDate.Name = "dAppDate";
            this.dAppDate.ReadOnly = true;
            this.dAppDate.Visible = false;
            // 
            // dAmount
            // 
            this.dAmount.DataPropertyName = "Amount";
            this.dAmount.HeaderText = "Amount";
            this.dAmount.Name = "dAmount";
            this.dAmount.ReadOnly = true;
            this.dAmount.Visible = false;
            // 
            // ddNotes
            // 
            this.ddNotes.DataPropertyName = "Notes1";
            this.ddNotes.HeaderText = "Notes";
            this.ddNotes.Name = "ddNotes";
            this.ddNotes.ReadOnly = true;
            this.ddNotes.Visible = false;
            // 
            // dSource
            // 
            this.dSource.DataPropertyName = "Source";
            this.dSource.HeaderText = "Source";
            this.dSource.Name = "dSource";
            this.dSource.ReadOnly = true;
            this.dSource.Visible = false;
            // 
            // dVouCount
            // 
            this.dVouCount.DataPropertyName = "VouCount";
            this.dVouCount.HeaderText = "VouCount";
            this.dVouCount.Name = "dVouCount";
            this.dVouCount.ReadOnly = true;
            this.dVouCount.Visible = false;
            // 
            // ddCurrName
            // 
            this.ddCurrName.DataPropertyName = "CurrName1";
            this.ddCurrName.HeaderText = "CurrName";
            this.ddCurrName.Name = "ddCurrName";
            this.ddCurrName.ReadOnly = true;
            this.ddCurrName.Visible = false;
            // 
            // ddExcRate
            // 
            this.ddExcRate.DataPropertyName = "ExcRate1";
            this.ddExcRate.HeaderText = "ExcRate";
            this.ddExcRate.Name = "ddExcRate";
            this.ddExcRate.ReadOnly = true;
            this.ddExcRate.Visible = false;
            // 
            // dDepNo
            // 
            this.dDepNo.DataPropertyName = "DepNo";
            this.dDepNo.HeaderText = "DepNo";
            this.dDepNo.Name = "dDepNo";
            this.dDepNo.ReadOnly = true;
            this.dDepNo.Visible = false;
            // 
            // ddDepNo
            // 
            this.ddDepNo.DataPropertyName = "DepNo1";
            this.ddDepNo.HeaderText = "DepNo";
            this.ddDepNo.Name = "ddDepNo";
            this.ddDepNo.Visible = false;
            // 
            // ddItemID
            // 
            this.ddItemID.DataPropertyName = "ItemID1";
            this.ddItemID.HeaderText = "ItemID";
            this.ddItemID.Name = "ddItemID";
            this.ddItemID.ReadOnly = true;
            this.ddItemID.Visible = false;
            // 
            // dItemEnglishName
            // 
            this.dItemEnglishName.DataPropertyName = "ItemEnglishName";
            this.dItemEnglishName.HeaderText = "ItemEnglishName";
            this.dItemEnglishName.Name = "dItemEnglishName";
            this.dItemEnglishName.ReadOnly = true;
            this.dItemEnglishName.Visible = false;
            // 
            // dddNotes
            // 
            this.dddNotes.DataPropertyName = "Notes2";
            this.dddNotes.HeaderText = "Notes2";
            this.dddNotes.Name = "dddNotes";
            this.dddNotes.ReadOnly = true;
            this.dddNotes.Visible = false;
            // 
            // dAccTorF
            // 
            this.dAccTorF.DataPropertyName = "AccTorF";
            this.dAccTorF.HeaderText = "AccTorF";
            this.dAccTorF.Name = "dAccTorF";
            this.dAccTorF.ReadOnly = true;
            this.dAccTorF.Visible = false;
            // 
            // dFourthClassID
            // 
            this.dFourthClassID.DataPropertyName = "FourthClassID";
            this.dFourthClassID.HeaderText = "FourthClassID";
            this.dFourthClassID.Name = "dFourthClassID";
            this.dFourthClassID.ReadOnly = true;
            this.dFourthClassID.Visible = false;
            // 
            // dddVoucherID
            // 
            this.dddVoucherID.DataPropertyName = "VoucherID2";
            this.dddVoucherID.HeaderText = "VoucherID";
            this.dddVoucherID.Name = "dddVoucherID";
            this.dddVoucherID.ReadOnly = true;
            this.dddVoucherID.Visible = false;
            // 
            // dDBalance
            // 
            this.dDBalance.DataPropertyName = "DBalance";
            this.dDBalance.HeaderText = "DBalance";
            this.dDBalance.Name = "dDBalance";
            this.dDBalance.ReadOnly = true;
            this.dDBalance.Visible = false;
            // 
            // dCBalance
            // 
            this.dCBalance.DataPropertyName = "CBalance";
            this.dCBalance.HeaderText = "CBalance";
            this.dCBalance.Name = "dCBalance";
            this.dCBalance.ReadOnly = true;
            this.dCBalance.Visible = false;
            // 
            // dIType
            // 
            this.dIType.DataPropertyName = "IType";
            this.dIType.HeaderText = "IType";
            this.dIType.Name = "dIType";
            this.dIType.ReadOnly = true;
            this.dIType.Visible = false;
            // 
            // dIsIncrease
            // 
            this.dIsIncrease.DataPropertyName = "IsIncrease";
            this.dIsIncrease.HeaderText = "IsIncrease";
            this.dIsIncrease.Name = "dIsIncrease";
            this.dIsIncrease.ReadOnly = true;
            this.dIsIncrease.Visible = false;
            // 
            // dIsClose
            // 
            this.dIsClose.DataPropertyName = "IsClose";
            this.dIsClose.HeaderText = "IsClose";
            this.dIsClose.Name = "dIsClose";
            this.dIsClose.ReadOnly = true;
            this.dIsClose.Visible = false;
            // 
            // dNumber
            // 
            this.dNumber.DataPropertyName = "Number";
            this.dNumber.HeaderText = "Number";
            this.dNumber.Name = "dNumber";
            this.dNumber.ReadOnly = true;
            this.dNumber.Visible = false;
            // 
            // dVoucherID
            // 
            this.dVoucherID.DataPropertyName = "VoucherID";
            this.dVoucherID.HeaderText = "傳票編號";
            this.dVoucherID.Name = "dVoucherID";
            this.dVoucherID.ReadOnly = true;
            this.dVoucherID.Width = 149;
            // 
            // ddVoucherID
            // 
            this.ddVoucherID.DataPropertyName = "VoucherID1";
            this.ddVoucherID.HeaderText = "VoucherID1";
            this.ddVoucherID.Name = "ddVoucherID";
            this.ddVoucherID.ReadOnly = true;
            this.ddVoucherID.Visible = false;
            // 
            // dVoucherDate
            // 
            this.dVoucherDate.DataPropertyName = "VoucherDate";
            this.dVoucherDate.HeaderText = "傳票日期";
            this.dVoucherDate.Name = "dVoucherDate";
            this.dVoucherDate.ReadOnly = true;
            // 
            // dType
            // 
            this.dType.DataPropertyName = "Type";
            this.dType.HeaderText = "類別";
            this.dType.Name = "dType";
            this.dType.ReadOnly = true;
            this.dType.Width = 70;
            // 
            // dDepName
            // 
            this.dDepName.DataPropertyName = "DepName";
            this.dDepName.HeaderText = "部門";
            this.dDepName.Name = "dDepName";
            this.dDepName.ReadOnly = true;
            this.dDepName.Width = 70;
            // 
            // dItemID
            // 
            this.dItemID.DataPropertyName = "ItemID";
            this.dItemID.HeaderText = "會計科目";
            this.dItemID.Name = "dItemID";
            this.dItemID.ReadOnly = true;
            // 
            // dItemChineseName
            // 
            this.dItemChineseName.DataPropertyName = "ItemChineseName";
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dItemChineseName.DefaultCellStyle = dataGridViewCellStyle5;
            this.dItemChineseName.HeaderText = "科目名稱";
            this.dItemChineseName.Name = "dItemChineseName";
            this.dItemChineseName.ReadOnly = true;
            this.dItemChineseName.Width = 120;
            // 
            // dDAmount
            // 
            this.dDAmount.DataPropertyName = "DAmount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.NullValue = "0";
            this.dDAmount.DefaultCellStyle = dataGridViewCellStyle6;
            this.dDAmount.HeaderText = "借方金額";
            this.dDAmount.Name = "dDAmount";
            this.dDAmount.ReadOnly = true;
            this.dDAmount.Width = 98;
            // 
            // dCAmount
            // 
            this.dCAmount.DataPropertyName = "CAmount";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.NullValue = "0";
            this.dCAmount.DefaultCellStyle = dataGridViewCellStyle7;
            this.dCAmount.HeaderText = "貸方金額";
            this.dCAmount.Name = "dCAmount";
            this.dCAmount.ReadOnly = true;
            this.dCAmount.Width = 98;
            // 
            // dNotes
            // 
            this.dNotes.DataPropertyName = "Notes";
            this.dNotes.HeaderText = "摘要";
            this.dNotes.Name = "dNotes";
            this.dNotes.ReadOnly = true;
            this.dNotes.Width = 120;
            // 
            // d
            // 
            this.d.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.d.HeaderText = "";
            this.d.Name = "d";
            this.d.ReadOnly = true;
            // 
            // dVoucherType
            // 
            this.dVoucherType.DataPropertyName = "VoucherType";
            this.dVoucherType.HeaderText = "";
            this.dVoucherType.Name = "dVoucherType";
            this.dVoucherType.ReadOnly = true;
            this.dVoucherType.Visible = false;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label7.ForeColor = System.Drawing.Color.Maroon;
            this.label7.Location = new System.Drawing.Point(6, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(990, 27);
            this.label7.TabIndex = 2;
            this.label7.Text = "日記帳";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OpenVou
            // 
            this.OpenVou.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OpenVou.Enabled = false;
            this.OpenVou.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.OpenVou.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(126)))));
            this.OpenVou.Image = ((System.Drawing.Image)(resources.GetObject("OpenVou.Image")));
            this.OpenVou.Location = new System.Drawing.Point(1004, 0);
            this.OpenVou.Name = "OpenVou";
            this.OpenVou.Size = new System.Drawing.Size(100, 84);
            this.OpenVou.TabIndex = 3;
            this.OpenVou.Text = "檢視傳票";
            this.OpenVou.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.OpenVou.UseVisualStyleBackColor = true;
            this.OpenVou.Click += new System.EventHandler(this.OpenVou_Click);
            // 
            // txBegDepNo
            // 
            this.txBegDepNo.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
            this.txBegDepNo.Location = new System.Drawing.Point(111, 70);
            this.txBegDepNo.MaxLength = 3;
            this.txBegDepNo.Name = "txBegDepNo";
            this.txBegDepNo.Size = new System.Drawing.Size(124, 28);
            this.txBegDepNo.TabIndex = 256;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label2.Location = new System.Drawing.Point(255, 27);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(21, 20);
            this.Label2.TabIndex = 263;
            this.Label2.Text = "~";
            // 
            // TwEndDate
            // 
            this.TwEndDate.CalendarFont = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwEndDate.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwEndDate.Location = new System.Drawing.Point(280, 26);
            this.TwEndDate.Name = "TwEndDate";
            this.TwEndDate.ShowMode = default(iFreelancerWinTools.TWDateTimePicker.enumShowMode);
            this.TwEndDate.ShowText = "113/10/09";
            this.TwEndDate.Size = new System.Drawing.Size(143, 29);
            this.TwEndDate.TabIndex = 254;
            // 
            // TwBegDate
            // 
            this.TwBegDate.CalendarFont = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwBegDate.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwBegDate.Location = new System.Drawing.Point(111, 26);
            this.TwBegDate.Name = "TwBegDate";
            this.TwBegDate.ShowMode = default(iFreelancerWinTools.TWDateTimePicker.enumShowMode);
            this.TwBegDate.ShowText = "113/10/09";
            this.TwBegDate.Size = new System.Drawing.Size(142, 29);
            this.TwBegDate.TabIndex = 270;
            // 
            // cboEndDepNo
            // 
            this.cboEndDepNo.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboEndDepNo.FormattingEnabled = true;
            this.cboEndDepNo.Location = new System.Drawing.Point(280, 70);
            this.cboEndDepNo.Name = "cboEndDepNo";
            this.cboEndDepNo.Size = new System.Drawing.Size(143, 28);
            this.cboEndDepNo.TabIndex = 269;
            this.cboEndDepNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegDepNo_MouseDown);
            // 
            // cboBegDepNo
            // 
            this.cboBegDepNo.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboBegDepNo.FormattingEnabled = true;
            this.cboBegDepNo.Location = new System.Drawing.Point(111, 70);
            this.cboBegDepNo.Name = "cboBegDepNo";
            this.cboBegDepNo.Size = new System.Drawing.Size(142, 28);
            this.cboBegDepNo.TabIndex = 268;
            this.cboBegDepNo.TabStop = false;
            this.cboBegDepNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegDepNo_MouseDown);
            // 
            // txEndDepNo
            // 
            this.txEndDepNo.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
            this.txEndDepNo.Location = new System.Drawing.Point(280, 70);
            this.txEndDepNo.MaxLength = 3;
            this.txEndDepNo.Name = "txEndDepNo";
            this.txEndDepNo.Size = new System.Drawing.Size(124, 28);
            this.txEndDepNo.TabIndex = 257;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label8.Location = new System.Drawing.Point(255, 74);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(21, 20);
            this.Label8.TabIndex = 267;
            this.Label8.Text = "~";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label6.Location = new System.Drawing.Point(17, 74);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(73, 20);
            this.Label6.TabIndex = 266;
            this.Label6.Text = "部門區間";
            // 
            // cboVoucherType
            // 
            this.cboVoucherType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoucherType.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboVoucherType.FormattingEnabled = true;
            this.cboVoucherType.Items.AddRange(new object[] {
            "全        部",
            "現金收入",
            "現金支出",
            "轉帳傳票"});
            this.cboVoucherType.Location = new System.Drawing.Point(540, 114);
            this.cboVoucherType.Name = "cboVoucherType";
            this.cboVoucherType.Size = new System.Drawing.Size(143, 28);
            this.cboVoucherType.TabIndex = 255;
            this.cboVoucherType.SelectedIndexChanged += new System.EventHandler(this.cboVoucherType_SelectedIndexChanged);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label1.Location = new System.Drawing.Point(17, 30);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(73, 20);
            this.Label1.TabIndex = 265;
            this.Label1.Text = "日期區間";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label5.Location = new System.Drawing.Point(255, 117);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(21, 20);
            this.Label5.TabIndex = 262;
            this.Label5.Text = "~";
            // 
            // txEndID
            // 
            this.txEndID.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txEndID.Location = new System.Drawing.Point(280, 114);
            this.txEndID.MaxLength = 13;
            this.txEndID.Name = "txEndID";
            this.txEndID.Size = new System.Drawing.Size(143, 29);
            this.txEndID.TabIndex = 259;
            // 
            // txBegID
            // 
            this.txBegID.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txBegID.Location = new System.Drawing.Point(110, 114);
            this.txBegID.MaxLength = 13;
            this.txBegID.Name = "txBegID";
            this.txBegID.Size = new System.Drawing.Size(142, 29);
            this.txBegID.TabIndex = 258;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label3.Location = new System.Drawing.Point(17, 118);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(73, 20);
            this.Label3.TabIndex = 261;
            this.Label3.Text = "傳票編號";
            // 
            // cbWithCash
            // 
            this.cbWithCash.AutoSize = true;
            this.cbWithCash.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cbWithCash.Location = new System.Drawing.Point(451, 30);
            this.cbWithCash.Name = "cbWithCash";
            this.cbWithCash.Size = new System.Drawing.Size(108, 24);
            this.cbWithCash.TabIndex = 260;
            this.cbWithCash.Text = "含現金分錄";
            this.cbWithCash.UseVisualStyleBackColor = false;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label4.Location = new System.Drawing.Point(445, 118);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(73, 20);
            this.Label4.TabIndex = 264;
            this.Label4.Text = "傳票類別";
            // 
            // frmPRT100
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 628);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "frmPRT100";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "日記帳列印作業";
            this.Load += new System.EventHandler(this.frmPRT100_Load);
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

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button OpenVou;
        internal System.Windows.Forms.Label Label2;
        internal iFreelancerWinTools.TWDateTimePicker TwEndDate;
        internal iFreelancerWinTools.TWDateTimePicker TwBegDate;
        internal System.Windows.Forms.ComboBox cboEndDepNo;
        internal System.Windows.Forms.ComboBox cboBegDepNo;
        internal System.Windows.Forms.TextBox txEndDepNo;
        internal System.Windows.Forms.TextBox txBegDepNo;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.ComboBox cboVoucherType;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.TextBox txEndID;
        internal System.Windows.Forms.TextBox txBegID;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.CheckBox cbWithCash;
        internal System.Windows.Forms.Label Label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSEQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCurrName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dExcRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCurrDAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCurrCAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ddVoucherDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSysUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSysDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAppUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAppDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ddNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn dVouCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ddCurrName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ddExcRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDepNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ddDepNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ddItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dItemEnglishName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dddNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAccTorF;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFourthClassID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dddVoucherID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dIType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dIsIncrease;
        private System.Windows.Forms.DataGridViewTextBoxColumn dIsClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn dNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn dVoucherID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ddVoucherID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dVoucherDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDepName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dItemChineseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn d;
        private System.Windows.Forms.DataGridViewTextBoxColumn dVoucherType;
        internal com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid1;
    }
}
