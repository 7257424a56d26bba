namespace ACCVOU.TrunVouSourceForm
{
    partial class frmFromSBPR4
    {
        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbID0 = new System.Windows.Forms.Label();
            this.txEndID0 = new System.Windows.Forms.TextBox();
            this.txBegID0 = new System.Windows.Forms.TextBox();
            this.txID0 = new System.Windows.Forms.TextBox();
            this.cboID0 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.plVouInfo = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TwVoucherDate0 = new iFreelancerWinTools.TWDateTimePicker();
            this.txVoucherID0 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.plAddVOU = new System.Windows.Forms.Panel();
            this.bnYes0 = new System.Windows.Forms.Button();
            this.bnVou0 = new System.Windows.Forms.Button();
            this.plVouInfoTitle = new System.Windows.Forms.Panel();
            this.txNote1 = new System.Windows.Forms.TextBox();
            this.checkNoteBox = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txNotes0 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.plTrunItem = new System.Windows.Forms.Panel();
            this.trunVouItemPanel8 = new iFreelancerWinTools.TrunVouItemPanel();
            this.lblDepNameH = new System.Windows.Forms.Label();
            this.lblItemNameH = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblItemIDH = new System.Windows.Forms.Label();
            this.txItemIDH = new System.Windows.Forms.TextBox();
            this.txDepIDH = new System.Windows.Forms.TextBox();
            this.txCAmountH = new DecimalText.DecimalText(this.components);
            this.cboDepIDH = new System.Windows.Forms.ComboBox();
            this.txDAmountH = new DecimalText.DecimalText(this.components);
            this.cboItemIDH = new System.Windows.Forms.ComboBox();
            this.trunVouItemPanel7 = new iFreelancerWinTools.TrunVouItemPanel();
            this.lblDepNameG = new System.Windows.Forms.Label();
            this.lblItemNameG = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.lblItemIDG = new System.Windows.Forms.Label();
            this.txItemIDG = new System.Windows.Forms.TextBox();
            this.txDepIDG = new System.Windows.Forms.TextBox();
            this.txCAmountG = new DecimalText.DecimalText(this.components);
            this.cboDepIDG = new System.Windows.Forms.ComboBox();
            this.txDAmountG = new DecimalText.DecimalText(this.components);
            this.cboItemIDG = new System.Windows.Forms.ComboBox();
            this.trunVouItemPanel6 = new iFreelancerWinTools.TrunVouItemPanel();
            this.lblDepNameF = new System.Windows.Forms.Label();
            this.lblItemNameF = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lblItemIDF = new System.Windows.Forms.Label();
            this.txItemIDF = new System.Windows.Forms.TextBox();
            this.txDepIDF = new System.Windows.Forms.TextBox();
            this.txCAmountF = new DecimalText.DecimalText(this.components);
            this.cboDepIDF = new System.Windows.Forms.ComboBox();
            this.txDAmountF = new DecimalText.DecimalText(this.components);
            this.cboItemIDF = new System.Windows.Forms.ComboBox();
            this.trunVouItemPanel5 = new iFreelancerWinTools.TrunVouItemPanel();
            this.lblDepNameE = new System.Windows.Forms.Label();
            this.lblItemNameE = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lblItemIDE = new System.Windows.Forms.Label();
            this.txItemIDE = new System.Windows.Forms.TextBox();
            this.txDepIDE = new System.Windows.Forms.TextBox();
            this.txCAmountE = new DecimalText.DecimalText(this.components);
            this.cboDepIDE = new System.Windows.Forms.ComboBox();
            this.txDAmountE = new DecimalText.DecimalText(this.components);
            this.cboItemIDE = new System.Windows.Forms.ComboBox();
            this.trunVouItemPanel4 = new iFreelancerWinTools.TrunVouItemPanel();
            this.lblDepNameD = new System.Windows.Forms.Label();
            this.lblItemNameD = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblItemIDD = new System.Windows.Forms.Label();
            this.txItemIDD = new System.Windows.Forms.TextBox();
            this.txDepIDD = new System.Windows.Forms.TextBox();
            this.txCAmountD = new DecimalText.DecimalText(this.components);
            this.cboDepIDD = new System.Windows.Forms.ComboBox();
            this.txDAmountD = new DecimalText.DecimalText(this.components);
            this.cboItemIDD = new System.Windows.Forms.ComboBox();
            this.trunVouItemPanel3 = new iFreelancerWinTools.TrunVouItemPanel();
            this.lblDepNameC = new System.Windows.Forms.Label();
            this.lblItemNameC = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblItemIDC = new System.Windows.Forms.Label();
            this.txItemIDC = new System.Windows.Forms.TextBox();
            this.txDepIDC = new System.Windows.Forms.TextBox();
            this.txCAmountC = new DecimalText.DecimalText(this.components);
            this.cboDepIDC = new System.Windows.Forms.ComboBox();
            this.txDAmountC = new DecimalText.DecimalText(this.components);
            this.cboItemIDC = new System.Windows.Forms.ComboBox();
            this.trunVouItemPanel2 = new iFreelancerWinTools.TrunVouItemPanel();
            this.lblDepNameB = new System.Windows.Forms.Label();
            this.lblItemNameB = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblItemIDB = new System.Windows.Forms.Label();
            this.txItemIDB = new System.Windows.Forms.TextBox();
            this.txDepIDB = new System.Windows.Forms.TextBox();
            this.txCAmountB = new DecimalText.DecimalText(this.components);
            this.cboDepIDB = new System.Windows.Forms.ComboBox();
            this.txDAmountB = new DecimalText.DecimalText(this.components);
            this.cboItemIDB = new System.Windows.Forms.ComboBox();
            this.trunVouItemPanel1 = new iFreelancerWinTools.TrunVouItemPanel();
            this.lblDepNameA = new System.Windows.Forms.Label();
            this.lblItemNameA = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblItemIDA = new System.Windows.Forms.Label();
            this.txItemIDA = new System.Windows.Forms.TextBox();
            this.txDepIDA = new System.Windows.Forms.TextBox();
            this.txCAmountA = new DecimalText.DecimalText(this.components);
            this.cboDepIDA = new System.Windows.Forms.ComboBox();
            this.txDAmountA = new DecimalText.DecimalText(this.components);
            this.cboItemIDA = new System.Windows.Forms.ComboBox();
            this.TwBegDate0 = new iFreelancerWinTools.TWDateTimePicker();
            this.TwEndDate0 = new iFreelancerWinTools.TWDateTimePicker();
            this.dChk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCash = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.daCheck = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRemittance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dElse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dPrepA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dPrepB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dPrepC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dOverflowRevenue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSBPAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dReturns = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dPreType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbSearch.SuspendLayout();
            this.gbVouData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSource)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel12.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.plVouInfo.SuspendLayout();
            this.plAddVOU.SuspendLayout();
            this.plVouInfoTitle.SuspendLayout();
            this.plTrunItem.SuspendLayout();
            this.trunVouItemPanel8.SuspendLayout();
            this.trunVouItemPanel7.SuspendLayout();
            this.trunVouItemPanel6.SuspendLayout();
            this.trunVouItemPanel5.SuspendLayout();
            this.trunVouItemPanel4.SuspendLayout();
            this.trunVouItemPanel3.SuspendLayout();
            this.trunVouItemPanel2.SuspendLayout();
            this.trunVouItemPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSearch
            // 
            this.gbSearch.Controls.Add(this.label7);
            this.gbSearch.Controls.Add(this.label6);
            this.gbSearch.Controls.Add(this.lbID0);
            this.gbSearch.Controls.Add(this.TwBegDate0);
            this.gbSearch.Controls.Add(this.TwEndDate0);
            this.gbSearch.Controls.Add(this.txEndID0);
            this.gbSearch.Controls.Add(this.txBegID0);
            this.gbSearch.Controls.Add(this.txID0);
            this.gbSearch.Controls.Add(this.cboID0);
            this.gbSearch.Controls.Add(this.label4);
            this.gbSearch.Controls.Add(this.lblDate);
            this.gbSearch.Controls.Add(this.label3);
            this.gbSearch.Controls.Add(this.label1);
            this.gbSearch.Size = new System.Drawing.Size(1588, 176);
            this.gbSearch.Controls.SetChildIndex(this.panel1, 0);
            this.gbSearch.Controls.SetChildIndex(this.label1, 0);
            this.gbSearch.Controls.SetChildIndex(this.label3, 0);
            this.gbSearch.Controls.SetChildIndex(this.lblDate, 0);
            this.gbSearch.Controls.SetChildIndex(this.label4, 0);
            this.gbSearch.Controls.SetChildIndex(this.cboType0, 0);
            this.gbSearch.Controls.SetChildIndex(this.cboID0, 0);
            this.gbSearch.Controls.SetChildIndex(this.txID0, 0);
            this.gbSearch.Controls.SetChildIndex(this.txBegID0, 0);
            this.gbSearch.Controls.SetChildIndex(this.txEndID0, 0);
            this.gbSearch.Controls.SetChildIndex(this.TwEndDate0, 0);
            this.gbSearch.Controls.SetChildIndex(this.TwBegDate0, 0);
            this.gbSearch.Controls.SetChildIndex(this.lbID0, 0);
            this.gbSearch.Controls.SetChildIndex(this.label6, 0);
            this.gbSearch.Controls.SetChildIndex(this.label7, 0);
            // 
            // gbVouData
            // 
            this.gbVouData.Controls.Add(this.plTrunItem);
            this.gbVouData.Controls.Add(this.panel12);
            this.gbVouData.Location = new System.Drawing.Point(0, 504);
            this.gbVouData.Size = new System.Drawing.Size(1588, 425);
            // 
            // dgvSource
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(236)))));
            this.dgvSource.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSource.AutoGenerateColumns = false;
            this.dgvSource.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSource.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSource.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSource.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dChk,
            this.dDate,
            this.dID,
            this.dTotal,
            this.dTax,
            this.dCash,
            this.daCheck,
            this.dDiscount,
            this.dRemittance,
            this.dElse,
            this.dPrepA,
            this.dPrepB,
            this.dPrepC,
            this.dOverflowRevenue,
            this.dAmount,
            this.dSBPAmount,
            this.dReturns,
            this.dPreType,
            this.Column1});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSource.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSource.EnableHeadersVisualStyles = false;
            this.dgvSource.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(189)))), ((int)(((byte)(201)))));
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSource.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvSource.RowTemplate.Height = 24;
            this.dgvSource.Size = new System.Drawing.Size(1572, 261);
            // 
            // butQuery
            // 
            this.butQuery.Click += new System.EventHandler(this.butQuery_Click);
            // 
            // butPrint
            // 
            this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(0, 180);
            this.groupBox2.Size = new System.Drawing.Size(1588, 324);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(1275, 25);
            this.panel1.Size = new System.Drawing.Size(310, 148);
            // 
            // cboType0
            // 
            this.cboType0.Size = new System.Drawing.Size(145, 28);
            this.cboType0.TabIndex = 247;
            this.cboType0.SelectedIndexChanged += new System.EventHandler(this.cboType0_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(257, 130);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 20);
            this.label7.TabIndex = 256;
            this.label7.Text = "～";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(257, 93);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 20);
            this.label6.TabIndex = 255;
            this.label6.Text = "～";
            // 
            // lbID0
            // 
            this.lbID0.AutoSize = true;
            this.lbID0.Location = new System.Drawing.Point(257, 59);
            this.lbID0.Name = "lbID0";
            this.lbID0.Size = new System.Drawing.Size(0, 20);
            this.lbID0.TabIndex = 254;
            // 
            // txEndID0
            // 
            this.txEndID0.Location = new System.Drawing.Point(288, 127);
            this.txEndID0.Name = "txEndID0";
            this.txEndID0.Size = new System.Drawing.Size(145, 29);
            this.txEndID0.TabIndex = 251;
            // 
            // txBegID0
            // 
            this.txBegID0.Location = new System.Drawing.Point(106, 127);
            this.txBegID0.Name = "txBegID0";
            this.txBegID0.Size = new System.Drawing.Size(145, 29);
            this.txBegID0.TabIndex = 250;
            // 
            // txID0
            // 
            this.txID0.Location = new System.Drawing.Point(107, 56);
            this.txID0.Name = "txID0";
            this.txID0.Size = new System.Drawing.Size(128, 29);
            this.txID0.TabIndex = 249;
            this.txID0.Validating += new System.ComponentModel.CancelEventHandler(this.txID0_Validating);
            // 
            // cboID0
            // 
            this.cboID0.FormattingEnabled = true;
            this.cboID0.Location = new System.Drawing.Point(214, 56);
            this.cboID0.Name = "cboID0";
            this.cboID0.Size = new System.Drawing.Size(38, 28);
            this.cboID0.TabIndex = 248;
            this.cboID0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboID0_MouseDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(18, 130);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 20);
            this.label4.TabIndex = 246;
            this.label4.Text = "單號區間";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDate.Location = new System.Drawing.Point(18, 93);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(73, 20);
            this.lblDate.TabIndex = 245;
            this.lblDate.Text = "日期區間";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(18, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 20);
            this.label3.TabIndex = 244;
            this.label3.Text = "廠商代碼";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(18, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 20);
            this.label1.TabIndex = 243;
            this.label1.Text = "類別";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.plVouInfo);
            this.panel12.Controls.Add(this.plAddVOU);
            this.panel12.Controls.Add(this.plVouInfoTitle);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(3, 25);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(1582, 116);
            this.panel12.TabIndex = 1;
            // 
            // plVouInfo
            // 
            this.plVouInfo.Controls.Add(this.groupBox3);
            this.plVouInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plVouInfo.Location = new System.Drawing.Point(0, 0);
            this.plVouInfo.Name = "plVouInfo";
            this.plVouInfo.Size = new System.Drawing.Size(1321, 81);
            this.plVouInfo.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.TwVoucherDate0);
            this.groupBox3.Controls.Add(this.txNotes0);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.txVoucherID0);
            this.groupBox3.Location = new System.Drawing.Point(5, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1259, 70);
            this.groupBox3.TabIndex = 243;
            this.groupBox3.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(15, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "傳票日期";
            // 
            // TwVoucherDate0
            // 
            this.TwVoucherDate0.CalendarFont = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwVoucherDate0.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.TwVoucherDate0.Location = new System.Drawing.Point(101, 25);
            this.TwVoucherDate0.Name = "TwVoucherDate0";
            this.TwVoucherDate0.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwVoucherDate0.ShowText = "113/10/08";
            this.TwVoucherDate0.Size = new System.Drawing.Size(145, 29);
            this.TwVoucherDate0.TabIndex = 1;
            // 
            // txNotes0
            // 
            this.txNotes0.Location = new System.Drawing.Point(608, 25);
            this.txNotes0.Name = "txNotes0";
            this.txNotes0.Size = new System.Drawing.Size(528, 29);
            this.txNotes0.TabIndex = 243;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(273, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 20);
            this.label8.TabIndex = 241;
            this.label8.Text = "傳票編號";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(554, 30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 20);
            this.label9.TabIndex = 244;
            this.label9.Text = "備註";
            // 
            // txVoucherID0
            // 
            this.txVoucherID0.Location = new System.Drawing.Point(359, 25);
            this.txVoucherID0.Name = "txVoucherID0";
            this.txVoucherID0.ReadOnly = true;
            this.txVoucherID0.Size = new System.Drawing.Size(168, 29);
            this.txVoucherID0.TabIndex = 242;
            this.txVoucherID0.TabStop = false;
            // 
            // plAddVOU
            // 
            this.plAddVOU.Controls.Add(this.bnYes0);
            this.plAddVOU.Controls.Add(this.bnVou0);
            this.plAddVOU.Dock = System.Windows.Forms.DockStyle.Right;
            this.plAddVOU.Location = new System.Drawing.Point(1321, 0);
            this.plAddVOU.Name = "plAddVOU";
            this.plAddVOU.Size = new System.Drawing.Size(261, 81);
            this.plAddVOU.TabIndex = 3;
            // 
            // bnYes0
            // 
            this.bnYes0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnYes0.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.bnYes0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnYes0.Location = new System.Drawing.Point(16, 29);
            this.bnYes0.Name = "bnYes0";
            this.bnYes0.Size = new System.Drawing.Size(110, 30);
            this.bnYes0.TabIndex = 1;
            this.bnYes0.Text = "確定";
            this.bnYes0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bnYes0.UseVisualStyleBackColor = true;
            this.bnYes0.Click += new System.EventHandler(this.bnYes0_Click);
            // 
            // bnVou0
            // 
            this.bnVou0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnVou0.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.bnVou0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnVou0.Location = new System.Drawing.Point(146, 29);
            this.bnVou0.Name = "bnVou0";
            this.bnVou0.Size = new System.Drawing.Size(110, 30);
            this.bnVou0.TabIndex = 2;
            this.bnVou0.Text = "傳票列印";
            this.bnVou0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bnVou0.UseVisualStyleBackColor = true;
            this.bnVou0.Click += new System.EventHandler(this.bnVou0_Click);
            // 
            // plVouInfoTitle
            // 
            this.plVouInfoTitle.Controls.Add(this.txNote1);
            this.plVouInfoTitle.Controls.Add(this.checkNoteBox);
            this.plVouInfoTitle.Controls.Add(this.label19);
            this.plVouInfoTitle.Controls.Add(this.label13);
            this.plVouInfoTitle.Controls.Add(this.label10);
            this.plVouInfoTitle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plVouInfoTitle.Location = new System.Drawing.Point(0, 81);
            this.plVouInfoTitle.Name = "plVouInfoTitle";
            this.plVouInfoTitle.Size = new System.Drawing.Size(1582, 35);
            this.plVouInfoTitle.TabIndex = 2;
            // 
            // txNote1
            // 
            this.txNote1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.txNote1.Location = new System.Drawing.Point(106, 3);
            this.txNote1.Name = "txNote1";
            this.txNote1.Size = new System.Drawing.Size(466, 29);
            this.txNote1.TabIndex = 248;
            this.txNote1.Text = "此內容將顯示於傳票明細摘要欄位";
            this.txNote1.Enter += new System.EventHandler(this.txNote1_Enter);
            this.txNote1.Leave += new System.EventHandler(this.txNote1_Leave);
            // 
            // checkNoteBox
            // 
            this.checkNoteBox.AutoSize = true;
            this.checkNoteBox.Location = new System.Drawing.Point(4, 6);
            this.checkNoteBox.Name = "checkNoteBox";
            this.checkNoteBox.Size = new System.Drawing.Size(92, 24);
            this.checkNoteBox.TabIndex = 249;
            this.checkNoteBox.Text = "自訂摘要";
            this.checkNoteBox.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label19.Location = new System.Drawing.Point(870, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(73, 20);
            this.label19.TabIndex = 246;
            this.label19.Text = "貸方金額";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(710, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(73, 20);
            this.label13.TabIndex = 245;
            this.label13.Text = "借方金額";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(427, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 20);
            this.label10.TabIndex = 247;
            this.label10.Text = "部門";
            // 
            // txNotes0
            // 
            this.txNotes0.Location = new System.Drawing.Point(102, 3);
            this.txNotes0.Name = "txNotes0";
            this.txNotes0.Size = new System.Drawing.Size(528, 29);
            this.txNotes0.TabIndex = 243;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(17, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 20);
            this.label9.TabIndex = 244;
            this.label9.Text = "備註";
            // 
            // plTrunItem
            // 
            this.plTrunItem.Controls.Add(this.trunVouItemPanel8);
            this.plTrunItem.Controls.Add(this.trunVouItemPanel7);
            this.plTrunItem.Controls.Add(this.trunVouItemPanel6);
            this.plTrunItem.Controls.Add(this.trunVouItemPanel5);
            this.plTrunItem.Controls.Add(this.trunVouItemPanel4);
            this.plTrunItem.Controls.Add(this.trunVouItemPanel3);
            this.plTrunItem.Controls.Add(this.trunVouItemPanel2);
            this.plTrunItem.Controls.Add(this.trunVouItemPanel1);
            this.plTrunItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plTrunItem.Location = new System.Drawing.Point(3, 141);
            this.plTrunItem.Name = "plTrunItem";
            this.plTrunItem.Size = new System.Drawing.Size(1582, 281);
            this.plTrunItem.TabIndex = 2;
            // 
            // trunVouItemPanel8
            // 
            this.trunVouItemPanel8.CNotes = null;
            this.trunVouItemPanel8.Controls.Add(this.lblDepNameH);
            this.trunVouItemPanel8.Controls.Add(this.lblItemNameH);
            this.trunVouItemPanel8.Controls.Add(this.label14);
            this.trunVouItemPanel8.Controls.Add(this.lblItemIDH);
            this.trunVouItemPanel8.Controls.Add(this.txItemIDH);
            this.trunVouItemPanel8.Controls.Add(this.txDepIDH);
            this.trunVouItemPanel8.Controls.Add(this.txCAmountH);
            this.trunVouItemPanel8.Controls.Add(this.cboDepIDH);
            this.trunVouItemPanel8.Controls.Add(this.txDAmountH);
            this.trunVouItemPanel8.Controls.Add(this.cboItemIDH);
            this.trunVouItemPanel8.DNotes = null;
            this.trunVouItemPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.trunVouItemPanel8.Location = new System.Drawing.Point(0, 245);
            this.trunVouItemPanel8.Name = "trunVouItemPanel8";
            this.trunVouItemPanel8.Size = new System.Drawing.Size(1582, 35);
            this.trunVouItemPanel8.TabIndex = 8;
            // 
            // lblDepNameH
            // 
            this.lblDepNameH.AutoEllipsis = true;
            this.lblDepNameH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDepNameH.Location = new System.Drawing.Point(578, 6);
            this.lblDepNameH.Name = "lblDepNameH";
            this.lblDepNameH.Size = new System.Drawing.Size(100, 20);
            this.lblDepNameH.TabIndex = 9;
            // 
            // lblItemNameH
            // 
            this.lblItemNameH.AutoEllipsis = true;
            this.lblItemNameH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemNameH.Location = new System.Drawing.Point(257, 6);
            this.lblItemNameH.Name = "lblItemNameH";
            this.lblItemNameH.Size = new System.Drawing.Size(117, 20);
            this.lblItemNameH.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(380, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 20);
            this.label14.TabIndex = 6;
            this.label14.Text = "部門";
            // 
            // lblItemIDH
            // 
            this.lblItemIDH.AutoSize = true;
            this.lblItemIDH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemIDH.Location = new System.Drawing.Point(20, 6);
            this.lblItemIDH.Name = "lblItemIDH";
            this.lblItemIDH.Size = new System.Drawing.Size(41, 20);
            this.lblItemIDH.TabIndex = 4;
            this.lblItemIDH.Text = "進貨";
            // 
            // txItemIDH
            // 
            this.txItemIDH.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txItemIDH.Location = new System.Drawing.Point(106, 3);
            this.txItemIDH.Name = "txItemIDH";
            this.txItemIDH.Size = new System.Drawing.Size(128, 28);
            this.txItemIDH.TabIndex = 1;
            this.txItemIDH.Validating += new System.ComponentModel.CancelEventHandler(this.IDText_Validating);
            // 
            // txDepIDH
            // 
            this.txDepIDH.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txDepIDH.Location = new System.Drawing.Point(427, 3);
            this.txDepIDH.Name = "txDepIDH";
            this.txDepIDH.Size = new System.Drawing.Size(128, 28);
            this.txDepIDH.TabIndex = 2;
            this.txDepIDH.Validating += new System.ComponentModel.CancelEventHandler(this.IDText_Validating);
            // 
            // txCAmountH
            // 
            this.txCAmountH.Location = new System.Drawing.Point(844, 4);
            this.txCAmountH.Name = "txCAmountH";
            this.txCAmountH.ReadOnly = true;
            this.txCAmountH.Size = new System.Drawing.Size(128, 29);
            this.txCAmountH.TabIndex = 1;
            this.txCAmountH.TabStop = false;
            this.txCAmountH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboDepIDH
            // 
            this.cboDepIDH.FormattingEnabled = true;
            this.cboDepIDH.Location = new System.Drawing.Point(537, 3);
            this.cboDepIDH.Name = "cboDepIDH";
            this.cboDepIDH.Size = new System.Drawing.Size(35, 28);
            this.cboDepIDH.TabIndex = 8;
            this.cboDepIDH.TabStop = false;
            this.cboDepIDH.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IDComboBox_MouseDown);
            // 
            // txDAmountH
            // 
            this.txDAmountH.Location = new System.Drawing.Point(684, 4);
            this.txDAmountH.Name = "txDAmountH";
            this.txDAmountH.ReadOnly = true;
            this.txDAmountH.Size = new System.Drawing.Size(128, 29);
            this.txDAmountH.TabIndex = 0;
            this.txDAmountH.TabStop = false;
            this.txDAmountH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboItemIDH
            // 
            this.cboItemIDH.FormattingEnabled = true;
            this.cboItemIDH.Location = new System.Drawing.Point(216, 3);
            this.cboItemIDH.Name = "cboItemIDH";
            this.cboItemIDH.Size = new System.Drawing.Size(35, 28);
            this.cboItemIDH.TabIndex = 5;
            this.cboItemIDH.TabStop = false;
            this.cboItemIDH.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IDComboBox_MouseDown);
            // 
            // trunVouItemPanel7
            // 
            this.trunVouItemPanel7.CNotes = null;
            this.trunVouItemPanel7.Controls.Add(this.lblDepNameG);
            this.trunVouItemPanel7.Controls.Add(this.lblItemNameG);
            this.trunVouItemPanel7.Controls.Add(this.label36);
            this.trunVouItemPanel7.Controls.Add(this.lblItemIDG);
            this.trunVouItemPanel7.Controls.Add(this.txItemIDG);
            this.trunVouItemPanel7.Controls.Add(this.txDepIDG);
            this.trunVouItemPanel7.Controls.Add(this.txCAmountG);
            this.trunVouItemPanel7.Controls.Add(this.cboDepIDG);
            this.trunVouItemPanel7.Controls.Add(this.txDAmountG);
            this.trunVouItemPanel7.Controls.Add(this.cboItemIDG);
            this.trunVouItemPanel7.DNotes = null;
            this.trunVouItemPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.trunVouItemPanel7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.trunVouItemPanel7.Location = new System.Drawing.Point(0, 210);
            this.trunVouItemPanel7.Name = "trunVouItemPanel7";
            this.trunVouItemPanel7.Size = new System.Drawing.Size(1582, 35);
            this.trunVouItemPanel7.TabIndex = 7;
            // 
            // lblDepNameG
            // 
            this.lblDepNameG.AutoEllipsis = true;
            this.lblDepNameG.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDepNameG.Location = new System.Drawing.Point(578, 6);
            this.lblDepNameG.Name = "lblDepNameG";
            this.lblDepNameG.Size = new System.Drawing.Size(100, 20);
            this.lblDepNameG.TabIndex = 9;
            // 
            // lblItemNameG
            // 
            this.lblItemNameG.AutoEllipsis = true;
            this.lblItemNameG.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemNameG.Location = new System.Drawing.Point(257, 6);
            this.lblItemNameG.Name = "lblItemNameG";
            this.lblItemNameG.Size = new System.Drawing.Size(117, 20);
            this.lblItemNameG.TabIndex = 7;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(380, 6);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(41, 20);
            this.label36.TabIndex = 6;
            this.label36.Text = "部門";
            // 
            // lblItemIDG
            // 
            this.lblItemIDG.AutoSize = true;
            this.lblItemIDG.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemIDG.Location = new System.Drawing.Point(20, 6);
            this.lblItemIDG.Name = "lblItemIDG";
            this.lblItemIDG.Size = new System.Drawing.Size(41, 20);
            this.lblItemIDG.TabIndex = 4;
            this.lblItemIDG.Text = "進貨";
            // 
            // txItemIDG
            // 
            this.txItemIDG.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txItemIDG.Location = new System.Drawing.Point(106, 3);
            this.txItemIDG.Name = "txItemIDG";
            this.txItemIDG.Size = new System.Drawing.Size(128, 28);
            this.txItemIDG.TabIndex = 1;
            this.txItemIDG.Validating += new System.ComponentModel.CancelEventHandler(this.IDText_Validating);
            // 
            // txDepIDG
            // 
            this.txDepIDG.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txDepIDG.Location = new System.Drawing.Point(427, 3);
            this.txDepIDG.Name = "txDepIDG";
            this.txDepIDG.Size = new System.Drawing.Size(128, 28);
            this.txDepIDG.TabIndex = 2;
            this.txDepIDG.Validating += new System.ComponentModel.CancelEventHandler(this.IDText_Validating);
            // 
            // txCAmountG
            // 
            this.txCAmountG.Location = new System.Drawing.Point(844, 4);
            this.txCAmountG.Name = "txCAmountG";
            this.txCAmountG.ReadOnly = true;
            this.txCAmountG.Size = new System.Drawing.Size(128, 29);
            this.txCAmountG.TabIndex = 1;
            this.txCAmountG.TabStop = false;
            this.txCAmountG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboDepIDG
            // 
            this.cboDepIDG.FormattingEnabled = true;
            this.cboDepIDG.Location = new System.Drawing.Point(537, 3);
            this.cboDepIDG.Name = "cboDepIDG";
            this.cboDepIDG.Size = new System.Drawing.Size(35, 28);
            this.cboDepIDG.TabIndex = 8;
            this.cboDepIDG.TabStop = false;
            this.cboDepIDG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IDComboBox_MouseDown);
            // 
            // txDAmountG
            // 
            this.txDAmountG.Location = new System.Drawing.Point(684, 4);
            this.txDAmountG.Name = "txDAmountG";
            this.txDAmountG.ReadOnly = true;
            this.txDAmountG.Size = new System.Drawing.Size(128, 29);
            this.txDAmountG.TabIndex = 0;
            this.txDAmountG.TabStop = false;
            this.txDAmountG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboItemIDG
            // 
            this.cboItemIDG.FormattingEnabled = true;
            this.cboItemIDG.Location = new System.Drawing.Point(216, 3);
            this.cboItemIDG.Name = "cboItemIDG";
            this.cboItemIDG.Size = new System.Drawing.Size(35, 28);
            this.cboItemIDG.TabIndex = 5;
            this.cboItemIDG.TabStop = false;
            this.cboItemIDG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IDComboBox_MouseDown);
            // 
            // trunVouItemPanel6
            // 
            this.trunVouItemPanel6.CNotes = null;
            this.trunVouItemPanel6.Controls.Add(this.lblDepNameF);
            this.trunVouItemPanel6.Controls.Add(this.lblItemNameF);
            this.trunVouItemPanel6.Controls.Add(this.label32);
            this.trunVouItemPanel6.Controls.Add(this.lblItemIDF);
            this.trunVouItemPanel6.Controls.Add(this.txItemIDF);
            this.trunVouItemPanel6.Controls.Add(this.txDepIDF);
            this.trunVouItemPanel6.Controls.Add(this.txCAmountF);
            this.trunVouItemPanel6.Controls.Add(this.cboDepIDF);
            this.trunVouItemPanel6.Controls.Add(this.txDAmountF);
            this.trunVouItemPanel6.Controls.Add(this.cboItemIDF);
            this.trunVouItemPanel6.DNotes = null;
            this.trunVouItemPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.trunVouItemPanel6.Location = new System.Drawing.Point(0, 175);
            this.trunVouItemPanel6.Name = "trunVouItemPanel6";
            this.trunVouItemPanel6.Size = new System.Drawing.Size(1582, 35);
            this.trunVouItemPanel6.TabIndex = 6;
            // 
            // lblDepNameF
            // 
            this.lblDepNameF.AutoEllipsis = true;
            this.lblDepNameF.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDepNameF.Location = new System.Drawing.Point(578, 6);
            this.lblDepNameF.Name = "lblDepNameF";
            this.lblDepNameF.Size = new System.Drawing.Size(100, 20);
            this.lblDepNameF.TabIndex = 9;
            // 
            // lblItemNameF
            // 
            this.lblItemNameF.AutoEllipsis = true;
            this.lblItemNameF.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemNameF.Location = new System.Drawing.Point(257, 6);
            this.lblItemNameF.Name = "lblItemNameF";
            this.lblItemNameF.Size = new System.Drawing.Size(117, 20);
            this.lblItemNameF.TabIndex = 7;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label32.Location = new System.Drawing.Point(380, 6);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(41, 20);
            this.label32.TabIndex = 6;
            this.label32.Text = "部門";
            // 
            // lblItemIDF
            // 
            this.lblItemIDF.AutoSize = true;
            this.lblItemIDF.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemIDF.Location = new System.Drawing.Point(20, 6);
            this.lblItemIDF.Name = "lblItemIDF";
            this.lblItemIDF.Size = new System.Drawing.Size(41, 20);
            this.lblItemIDF.TabIndex = 4;
            this.lblItemIDF.Text = "進貨";
            // 
            // txItemIDF
            // 
            this.txItemIDF.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txItemIDF.Location = new System.Drawing.Point(106, 3);
            this.txItemIDF.Name = "txItemIDF";
            this.txItemIDF.Size = new System.Drawing.Size(128, 28);
            this.txItemIDF.TabIndex = 1;
            this.txItemIDF.Validating += new System.ComponentModel.CancelEventHandler(this.IDText_Validating);
            // 
            // txDepIDF
            // 
            this.txDepIDF.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txDepIDF.Location = new System.Drawing.Point(427, 3);
            this.txDepIDF.Name = "txDepIDF";
            this.txDepIDF.Size = new System.Drawing.Size(128, 28);
            this.txDepIDF.TabIndex = 2;
            this.txDepIDF.Validating += new System.ComponentModel.CancelEventHandler(this.IDText_Validating);
            // 
            // txCAmountF
            // 
            this.txCAmountF.Location = new System.Drawing.Point(844, 4);
            this.txCAmountF.Name = "txCAmountF";
            this.txCAmountF.ReadOnly = true;
            this.txCAmountF.Size = new System.Drawing.Size(128, 29);
            this.txCAmountF.TabIndex = 1;
            this.txCAmountF.TabStop = false;
            this.txCAmountF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboDepIDF
            // 
            this.cboDepIDF.FormattingEnabled = true;
            this.cboDepIDF.Location = new System.Drawing.Point(537, 3);
            this.cboDepIDF.Name = "cboDepIDF";
            this.cboDepIDF.Size = new System.Drawing.Size(35, 28);
            this.cboDepIDF.TabIndex = 8;
            this.cboDepIDF.TabStop = false;
            this.cboDepIDF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IDComboBox_MouseDown);
            // 
            // txDAmountF
            // 
            this.txDAmountF.Location = new System.Drawing.Point(684, 4);
            this.txDAmountF.Name = "txDAmountF";
            this.txDAmountF.ReadOnly = true;
            this.txDAmountF.Size = new System.Drawing.Size(128, 29);
            this.txDAmountF.TabIndex = 0;
            this.txDAmountF.TabStop = false;
            this.txDAmountF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboItemIDF
            // 
            this.cboItemIDF.FormattingEnabled = true;
            this.cboItemIDF.Location = new System.Drawing.Point(216, 3);
            this.cboItemIDF.Name = "cboItemIDF";
            this.cboItemIDF.Size = new System.Drawing.Size(35, 28);
            this.cboItemIDF.TabIndex = 5;
            this.cboItemIDF.TabStop = false;
            this.cboItemIDF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IDComboBox_MouseDown);
            // 
            // trunVouItemPanel5
            // 
            this.trunVouItemPanel5.CNotes = null;
            this.trunVouItemPanel5.Controls.Add(this.lblDepNameE);
            this.trunVouItemPanel5.Controls.Add(this.lblItemNameE);
            this.trunVouItemPanel5.Controls.Add(this.label28);
            this.trunVouItemPanel5.Controls.Add(this.lblItemIDE);
            this.trunVouItemPanel5.Controls.Add(this.txItemIDE);
            this.trunVouItemPanel5.Controls.Add(this.txDepIDE);
            this.trunVouItemPanel5.Controls.Add(this.txCAmountE);
            this.trunVouItemPanel5.Controls.Add(this.cboDepIDE);
            this.trunVouItemPanel5.Controls.Add(this.txDAmountE);
            this.trunVouItemPanel5.Controls.Add(this.cboItemIDE);
            this.trunVouItemPanel5.DNotes = null;
            this.trunVouItemPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.trunVouItemPanel5.Location = new System.Drawing.Point(0, 140);
            this.trunVouItemPanel5.Name = "trunVouItemPanel5";
            this.trunVouItemPanel5.Size = new System.Drawing.Size(1582, 35);
            this.trunVouItemPanel5.TabIndex = 5;
            // 
            // lblDepNameE
            // 
            this.lblDepNameE.AutoEllipsis = true;
            this.lblDepNameE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDepNameE.Location = new System.Drawing.Point(578, 6);
            this.lblDepNameE.Name = "lblDepNameE";
            this.lblDepNameE.Size = new System.Drawing.Size(100, 20);
            this.lblDepNameE.TabIndex = 9;
            // 
            // lblItemNameE
            // 
            this.lblItemNameE.AutoEllipsis = true;
            this.lblItemNameE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemNameE.Location = new System.Drawing.Point(257, 6);
            this.lblItemNameE.Name = "lblItemNameE";
            this.lblItemNameE.Size = new System.Drawing.Size(117, 20);
            this.lblItemNameE.TabIndex = 7;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label28.Location = new System.Drawing.Point(380, 6);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 20);
            this.label28.TabIndex = 6;
            this.label28.Text = "部門";
            // 
            // lblItemIDE
            // 
            this.lblItemIDE.AutoSize = true;
            this.lblItemIDE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemIDE.Location = new System.Drawing.Point(20, 6);
            this.lblItemIDE.Name = "lblItemIDE";
            this.lblItemIDE.Size = new System.Drawing.Size(41, 20);
            this.lblItemIDE.TabIndex = 4;
            this.lblItemIDE.Text = "進貨";
            // 
            // txItemIDE
            // 
            this.txItemIDE.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txItemIDE.Location = new System.Drawing.Point(106, 3);
            this.txItemIDE.Name = "txItemIDE";
            this.txItemIDE.Size = new System.Drawing.Size(128, 28);
            this.txItemIDE.TabIndex = 1;
            this.txItemIDE.Validating += new System.ComponentModel.CancelEventHandler(this.IDText_Validating);
            // 
            // txDepIDE
            // 
            this.txDepIDE.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txDepIDE.Location = new System.Drawing.Point(427, 3);
            this.txDepIDE.Name = "txDepIDE";
            this.txDepIDE.Size = new System.Drawing.Size(128, 28);
            this.txDepIDE.TabIndex = 2;
            this.txDepIDE.Validating += new System.ComponentModel.CancelEventHandler(this.IDText_Validating);
            // 
            // txCAmountE
            // 
            this.txCAmountE.Location = new System.Drawing.Point(844, 4);
            this.txCAmountE.Name = "txCAmountE";
            this.txCAmountE.ReadOnly = true;
            this.txCAmountE.Size = new System.Drawing.Size(128, 29);
            this.txCAmountE.TabIndex = 1;
            this.txCAmountE.TabStop = false;
            this.txCAmountE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboDepIDE
            // 
            this.cboDepIDE.FormattingEnabled = true;
            this.cboDepIDE.Location = new System.Drawing.Point(537, 3);
            this.cboDepIDE.Name = "cboDepIDE";
            this.cboDepIDE.Size = new System.Drawing.Size(35, 28);
            this.cboDepIDE.TabIndex = 8;
            this.cboDepIDE.TabStop = false;
            this.cboDepIDE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IDComboBox_MouseDown);
            // 
            // txDAmountE
            // 
            this.txDAmountE.Location = new System.Drawing.Point(684, 4);
            this.txDAmountE.Name = "txDAmountE";
            this.txDAmountE.ReadOnly = true;
            this.txDAmountE.Size = new System.Drawing.Size(128, 29);
            this.txDAmountE.TabIndex = 0;
            this.txDAmountE.TabStop = false;
            this.txDAmountE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboItemIDE
            // 
            this.cboItemIDE.FormattingEnabled = true;
            this.cboItemIDE.Location = new System.Drawing.Point(216, 3);
            this.cboItemIDE.Name = "cboItemIDE";
            this.cboItemIDE.Size = new System.Drawing.Size(35, 28);
            this.cboItemIDE.TabIndex = 5;
            this.cboItemIDE.TabStop = false;
            this.cboItemIDE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IDComboBox_MouseDown);
            // 
            // trunVouItemPanel4
            // 
            this.trunVouItemPanel4.CNotes = null;
            this.trunVouItemPanel4.Controls.Add(this.lblDepNameD);
            this.trunVouItemPanel4.Controls.Add(this.lblItemNameD);
            this.trunVouItemPanel4.Controls.Add(this.label24);
            this.trunVouItemPanel4.Controls.Add(this.lblItemIDD);
            this.trunVouItemPanel4.Controls.Add(this.txItemIDD);
            this.trunVouItemPanel4.Controls.Add(this.txDepIDD);
            this.trunVouItemPanel4.Controls.Add(this.txCAmountD);
            this.trunVouItemPanel4.Controls.Add(this.cboDepIDD);
            this.trunVouItemPanel4.Controls.Add(this.txDAmountD);
            this.trunVouItemPanel4.Controls.Add(this.cboItemIDD);
            this.trunVouItemPanel4.DNotes = null;
            this.trunVouItemPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.trunVouItemPanel4.Location = new System.Drawing.Point(0, 105);
            this.trunVouItemPanel4.Name = "trunVouItemPanel4";
            this.trunVouItemPanel4.Size = new System.Drawing.Size(1582, 35);
            this.trunVouItemPanel4.TabIndex = 4;
            // 
            // lblDepNameD
            // 
            this.lblDepNameD.AutoEllipsis = true;
            this.lblDepNameD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDepNameD.Location = new System.Drawing.Point(578, 6);
            this.lblDepNameD.Name = "lblDepNameD";
            this.lblDepNameD.Size = new System.Drawing.Size(100, 20);
            this.lblDepNameD.TabIndex = 9;
            // 
            // lblItemNameD
            // 
            this.lblItemNameD.AutoEllipsis = true;
            this.lblItemNameD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemNameD.Location = new System.Drawing.Point(257, 6);
            this.lblItemNameD.Name = "lblItemNameD";
            this.lblItemNameD.Size = new System.Drawing.Size(117, 20);
            this.lblItemNameD.TabIndex = 7;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label24.Location = new System.Drawing.Point(380, 6);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(41, 20);
            this.label24.TabIndex = 6;
            this.label24.Text = "部門";
            // 
            // lblItemIDD
            // 
            this.lblItemIDD.AutoSize = true;
            this.lblItemIDD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemIDD.Location = new System.Drawing.Point(20, 6);
            this.lblItemIDD.Name = "lblItemIDD";
            this.lblItemIDD.Size = new System.Drawing.Size(41, 20);
            this.lblItemIDD.TabIndex = 4;
            this.lblItemIDD.Text = "進貨";
            // 
            // txItemIDD
            // 
            this.txItemIDD.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txItemIDD.Location = new System.Drawing.Point(106, 3);
            this.txItemIDD.Name = "txItemIDD";
            this.txItemIDD.Size = new System.Drawing.Size(128, 28);
            this.txItemIDD.TabIndex = 1;
            this.txItemIDD.Validating += new System.ComponentModel.CancelEventHandler(this.IDText_Validating);
            // 
            // txDepIDD
            // 
            this.txDepIDD.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txDepIDD.Location = new System.Drawing.Point(427, 3);
            this.txDepIDD.Name = "txDepIDD";
            this.txDepIDD.Size = new System.Drawing.Size(128, 28);
            this.txDepIDD.TabIndex = 2;
            this.txDepIDD.Validating += new System.ComponentModel.CancelEventHandler(this.IDText_Validating);
            // 
            // txCAmountD
            // 
            this.txCAmountD.Location = new System.Drawing.Point(844, 4);
            this.txCAmountD.Name = "txCAmountD";
            this.txCAmountD.ReadOnly = true;
            this.txCAmountD.Size = new System.Drawing.Size(128, 29);
            this.txCAmountD.TabIndex = 1;
            this.txCAmountD.TabStop = false;
            this.txCAmountD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboDepIDD
            // 
            this.cboDepIDD.FormattingEnabled = true;
            this.cboDepIDD.Location = new System.Drawing.Point(537, 3);
            this.cboDepIDD.Name = "cboDepIDD";
            this.cboDepIDD.Size = new System.Drawing.Size(35, 28);
            this.cboDepIDD.TabIndex = 8;
            this.cboDepIDD.TabStop = false;
            this.cboDepIDD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IDComboBox_MouseDown);
            // 
            // txDAmountD
            // 
            this.txDAmountD.Location = new System.Drawing.Point(684, 4);
            this.txDAmountD.Name = "txDAmountD";
            this.txDAmountD.ReadOnly = true;
            this.txDAmountD.Size = new System.Drawing.Size(128, 29);
            this.txDAmountD.TabIndex = 0;
            this.txDAmountD.TabStop = false;
            this.txDAmountD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboItemIDD
            // 
            this.cboItemIDD.FormattingEnabled = true;
            this.cboItemIDD.Location = new System.Drawing.Point(216, 3);
            this.cboItemIDD.Name = "cboItemIDD";
            this.cboItemIDD.Size = new System.Drawing.Size(35, 28);
            this.cboItemIDD.TabIndex = 5;
            this.cboItemIDD.TabStop = false;
            this.cboItemIDD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IDComboBox_MouseDown);
            // 
            // trunVouItemPanel3
            // 
            this.trunVouItemPanel3.CNotes = null;
            this.trunVouItemPanel3.Controls.Add(this.lblDepNameC);
            this.trunVouItemPanel3.Controls.Add(this.lblItemNameC);
            this.trunVouItemPanel3.Controls.Add(this.label20);
            this.trunVouItemPanel3.Controls.Add(this.lblItemIDC);
            this.trunVouItemPanel3.Controls.Add(this.txItemIDC);
            this.trunVouItemPanel3.Controls.Add(this.txDepIDC);
            this.trunVouItemPanel3.Controls.Add(this.txCAmountC);
            this.trunVouItemPanel3.Controls.Add(this.cboDepIDC);
            this.trunVouItemPanel3.Controls.Add(this.txDAmountC);
            this.trunVouItemPanel3.Controls.Add(this.cboItemIDC);
            this.trunVouItemPanel3.DNotes = null;
            this.trunVouItemPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.trunVouItemPanel3.Location = new System.Drawing.Point(0, 70);
            this.trunVouItemPanel3.Name = "trunVouItemPanel3";
            this.trunVouItemPanel3.Size = new System.Drawing.Size(1582, 35);
            this.trunVouItemPanel3.TabIndex = 3;
            // 
            // lblDepNameC
            // 
            this.lblDepNameC.AutoEllipsis = true;
            this.lblDepNameC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDepNameC.Location = new System.Drawing.Point(578, 6);
            this.lblDepNameC.Name = "lblDepNameC";
            this.lblDepNameC.Size = new System.Drawing.Size(100, 20);
            this.lblDepNameC.TabIndex = 9;
            // 
            // lblItemNameC
            // 
            this.lblItemNameC.AutoEllipsis = true;
            this.lblItemNameC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemNameC.Location = new System.Drawing.Point(257, 6);
            this.lblItemNameC.Name = "lblItemNameC";
            this.lblItemNameC.Size = new System.Drawing.Size(117, 20);
            this.lblItemNameC.TabIndex = 7;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.Location = new System.Drawing.Point(380, 6);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(41, 20);
            this.label20.TabIndex = 6;
            this.label20.Text = "部門";
            // 
            // lblItemIDC
            // 
            this.lblItemIDC.AutoSize = true;
            this.lblItemIDC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemIDC.Location = new System.Drawing.Point(20, 6);
            this.lblItemIDC.Name = "lblItemIDC";
            this.lblItemIDC.Size = new System.Drawing.Size(41, 20);
            this.lblItemIDC.TabIndex = 4;
            this.lblItemIDC.Text = "進貨";
            // 
            // txItemIDC
            // 
            this.txItemIDC.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txItemIDC.Location = new System.Drawing.Point(106, 3);
            this.txItemIDC.Name = "txItemIDC";
            this.txItemIDC.Size = new System.Drawing.Size(128, 28);
            this.txItemIDC.TabIndex = 1;
            this.txItemIDC.Validating += new System.ComponentModel.CancelEventHandler(this.IDText_Validating);
            // 
            // txDepIDC
            // 
            this.txDepIDC.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txDepIDC.Location = new System.Drawing.Point(427, 3);
            this.txDepIDC.Name = "txDepIDC";
            this.txDepIDC.Size = new System.Drawing.Size(128, 28);
            this.txDepIDC.TabIndex = 2;
            this.txDepIDC.Validating += new System.ComponentModel.CancelEventHandler(this.IDText_Validating);
            // 
            // txCAmountC
            // 
            this.txCAmountC.Location = new System.Drawing.Point(844, 4);
            this.txCAmountC.Name = "txCAmountC";
            this.txCAmountC.ReadOnly = true;
            this.txCAmountC.Size = new System.Drawing.Size(128, 29);
            this.txCAmountC.TabIndex = 1;
            this.txCAmountC.TabStop = false;
            this.txCAmountC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboDepIDC
            // 
            this.cboDepIDC.FormattingEnabled = true;
            this.cboDepIDC.Location = new System.Drawing.Point(537, 3);
            this.cboDepIDC.Name = "cboDepIDC";
            this.cboDepIDC.Size = new System.Drawing.Size(35, 28);
            this.cboDepIDC.TabIndex = 8;
            this.cboDepIDC.TabStop = false;
            this.cboDepIDC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IDComboBox_MouseDown);
            // 
            // txDAmountC
            // 
            this.txDAmountC.Location = new System.Drawing.Point(684, 4);
            this.txDAmountC.Name = "txDAmountC";
            this.txDAmountC.ReadOnly = true;
            this.txDAmountC.Size = new System.Drawing.Size(128, 29);
            this.txDAmountC.TabIndex = 0;
            this.txDAmountC.TabStop = false;
            this.txDAmountC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboItemIDC
            // 
            this.cboItemIDC.FormattingEnabled = true;
            this.cboItemIDC.Location = new System.Drawing.Point(216, 3);
            this.cboItemIDC.Name = "cboItemIDC";
            this.cboItemIDC.Size = new System.Drawing.Size(35, 28);
            this.cboItemIDC.TabIndex = 5;
            this.cboItemIDC.TabStop = false;
            this.cboItemIDC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IDComboBox_MouseDown);
            // 
            // trunVouItemPanel2
            // 
            this.trunVouItemPanel2.CNotes = null;
            this.trunVouItemPanel2.Controls.Add(this.lblDepNameB);
            this.trunVouItemPanel2.Controls.Add(this.lblItemNameB);
            this.trunVouItemPanel2.Controls.Add(this.label12);
            this.trunVouItemPanel2.Controls.Add(this.lblItemIDB);
            this.trunVouItemPanel2.Controls.Add(this.txItemIDB);
            this.trunVouItemPanel2.Controls.Add(this.txDepIDB);
            this.trunVouItemPanel2.Controls.Add(this.txCAmountB);
            this.trunVouItemPanel2.Controls.Add(this.cboDepIDB);
            this.trunVouItemPanel2.Controls.Add(this.txDAmountB);
            this.trunVouItemPanel2.Controls.Add(this.cboItemIDB);
            this.trunVouItemPanel2.DNotes = null;
            this.trunVouItemPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.trunVouItemPanel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.trunVouItemPanel2.Location = new System.Drawing.Point(0, 35);
            this.trunVouItemPanel2.Name = "trunVouItemPanel2";
            this.trunVouItemPanel2.Size = new System.Drawing.Size(1582, 35);
            this.trunVouItemPanel2.TabIndex = 2;
            // 
            // lblDepNameB
            // 
            this.lblDepNameB.AutoEllipsis = true;
            this.lblDepNameB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDepNameB.Location = new System.Drawing.Point(578, 6);
            this.lblDepNameB.Name = "lblDepNameB";
            this.lblDepNameB.Size = new System.Drawing.Size(100, 20);
            this.lblDepNameB.TabIndex = 9;
            // 
            // lblItemNameB
            // 
            this.lblItemNameB.AutoEllipsis = true;
            this.lblItemNameB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemNameB.Location = new System.Drawing.Point(257, 6);
            this.lblItemNameB.Name = "lblItemNameB";
            this.lblItemNameB.Size = new System.Drawing.Size(117, 20);
            this.lblItemNameB.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(380, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 20);
            this.label12.TabIndex = 6;
            this.label12.Text = "部門";
            // 
            // lblItemIDB
            // 
            this.lblItemIDB.AutoSize = true;
            this.lblItemIDB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemIDB.Location = new System.Drawing.Point(20, 6);
            this.lblItemIDB.Name = "lblItemIDB";
            this.lblItemIDB.Size = new System.Drawing.Size(41, 20);
            this.lblItemIDB.TabIndex = 4;
            this.lblItemIDB.Text = "進貨";
            // 
            // txItemIDB
            // 
            this.txItemIDB.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txItemIDB.Location = new System.Drawing.Point(106, 3);
            this.txItemIDB.Name = "txItemIDB";
            this.txItemIDB.Size = new System.Drawing.Size(128, 28);
            this.txItemIDB.TabIndex = 1;
            this.txItemIDB.Validating += new System.ComponentModel.CancelEventHandler(this.IDText_Validating);
            // 
            // txDepIDB
            // 
            this.txDepIDB.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txDepIDB.Location = new System.Drawing.Point(427, 3);
            this.txDepIDB.Name = "txDepIDB";
            this.txDepIDB.Size = new System.Drawing.Size(128, 28);
            this.txDepIDB.TabIndex = 2;
            this.txDepIDB.Validating += new System.ComponentModel.CancelEventHandler(this.IDText_Validating);
            // 
            // txCAmountB
            // 
            this.txCAmountB.Location = new System.Drawing.Point(844, 4);
            this.txCAmountB.Name = "txCAmountB";
            this.txCAmountB.ReadOnly = true;
            this.txCAmountB.Size = new System.Drawing.Size(128, 29);
            this.txCAmountB.TabIndex = 1;
            this.txCAmountB.TabStop = false;
            this.txCAmountB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboDepIDB
            // 
            this.cboDepIDB.FormattingEnabled = true;
            this.cboDepIDB.Location = new System.Drawing.Point(537, 3);
            this.cboDepIDB.Name = "cboDepIDB";
            this.cboDepIDB.Size = new System.Drawing.Size(35, 28);
            this.cboDepIDB.TabIndex = 8;
            this.cboDepIDB.TabStop = false;
            this.cboDepIDB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IDComboBox_MouseDown);
            // 
            // txDAmountB
            // 
            this.txDAmountB.Location = new System.Drawing.Point(684, 4);
            this.txDAmountB.Name = "txDAmountB";
            this.txDAmountB.ReadOnly = true;
            this.txDAmountB.Size = new System.Drawing.Size(128, 29);
            this.txDAmountB.TabIndex = 0;
            this.txDAmountB.TabStop = false;
            this.txDAmountB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboItemIDB
            // 
            this.cboItemIDB.FormattingEnabled = true;
            this.cboItemIDB.Location = new System.Drawing.Point(216, 3);
            this.cboItemIDB.Name = "cboItemIDB";
            this.cboItemIDB.Size = new System.Drawing.Size(35, 28);
            this.cboItemIDB.TabIndex = 5;
            this.cboItemIDB.TabStop = false;
            this.cboItemIDB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IDComboBox_MouseDown);
            // 
            // trunVouItemPanel1
            // 
            this.trunVouItemPanel1.CNotes = null;
            this.trunVouItemPanel1.Controls.Add(this.lblDepNameA);
            this.trunVouItemPanel1.Controls.Add(this.lblItemNameA);
            this.trunVouItemPanel1.Controls.Add(this.label18);
            this.trunVouItemPanel1.Controls.Add(this.lblItemIDA);
            this.trunVouItemPanel1.Controls.Add(this.txItemIDA);
            this.trunVouItemPanel1.Controls.Add(this.txDepIDA);
            this.trunVouItemPanel1.Controls.Add(this.txCAmountA);
            this.trunVouItemPanel1.Controls.Add(this.cboDepIDA);
            this.trunVouItemPanel1.Controls.Add(this.txDAmountA);
            this.trunVouItemPanel1.Controls.Add(this.cboItemIDA);
            this.trunVouItemPanel1.DNotes = null;
            this.trunVouItemPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.trunVouItemPanel1.Location = new System.Drawing.Point(0, 0);
            this.trunVouItemPanel1.Name = "trunVouItemPanel1";
            this.trunVouItemPanel1.Size = new System.Drawing.Size(1582, 35);
            this.trunVouItemPanel1.TabIndex = 1;
            // 
            // lblDepNameA
            // 
            this.lblDepNameA.AutoEllipsis = true;
            this.lblDepNameA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDepNameA.Location = new System.Drawing.Point(578, 6);
            this.lblDepNameA.Name = "lblDepNameA";
            this.lblDepNameA.Size = new System.Drawing.Size(100, 20);
            this.lblDepNameA.TabIndex = 9;
            // 
            // lblItemIDA
            // 
            this.lblItemIDA.AutoSize = true;
            this.lblItemIDA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemNameA.Location = new System.Drawing.Point(257, 6);
            this.lblItemIDA.Name = "lblItemIDA";
            this.lblItemIDA.Size = new System.Drawing.Size(41, 20);
            this.lblItemIDA.TabIndex = 4;
            this.lblItemIDA.Text = "進貨";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label18.Location = new System.Drawing.Point(380, 6);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 20);
            this.label18.TabIndex = 6;
            this.label18.Text = "部門";
            // 
            // lblItemIDA
            // 
            this.lblItemIDA.AutoSize = true;
            this.lblItemIDA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemIDA.Location = new System.Drawing.Point(20, 6);
            this.lblItemIDA.Name = "lblItemIDA";
            this.lblItemIDA.Size = new System.Drawing.Size(73, 20);
            this.lblItemIDA.TabIndex = 4;
            this.lblItemIDA.Text = "進貨進貨";
            // 
            // txItemIDA
            // 
            this.txItemIDA.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txItemIDA.Location = new System.Drawing.Point(106, 3);
            this.txItemIDA.Name = "txItemIDA";
            this.txItemIDA.Size = new System.Drawing.Size(128, 28);
            this.txItemIDA.TabIndex = 1;
            this.txItemIDA.Validating += new System.ComponentModel.CancelEventHandler(this.IDText_Validating);
            // 
            // txDepIDA
            // 
            this.txDepIDA.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txDepIDA.Location = new System.Drawing.Point(427, 3);
            this.txDepIDA.Name = "txDepIDA";
            this.txDepIDA.Size = new System.Drawing.Size(128, 28);
            this.txDepIDA.TabIndex = 2;
            this.txDepIDA.Validating += new System.ComponentModel.CancelEventHandler(this.IDText_Validating);
            // 
            // txCAmountA
            // 
            this.txCAmountA.Location = new System.Drawing.Point(844, 4);
            this.txCAmountA.Name = "txCAmountA";
            this.txCAmountA.ReadOnly = true;
            this.txCAmountA.Size = new System.Drawing.Size(128, 29);
            this.txCAmountA.TabIndex = 1;
            this.txCAmountA.TabStop = false;
            this.txCAmountA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboDepIDA
            // 
            this.cboDepIDA.FormattingEnabled = true;
            this.cboDepIDA.Location = new System.Drawing.Point(537, 3);
            this.cboDepIDA.Name = "cboDepIDA";
            this.cboDepIDA.Size = new System.Drawing.Size(35, 28);
            this.cboDepIDA.TabIndex = 8;
            this.cboDepIDA.TabStop = false;
            this.cboDepIDA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IDComboBox_MouseDown);
            // 
            // txDAmountA
            // 
            this.txDAmountA.Location = new System.Drawing.Point(684, 4);
            this.txDAmountA.Name = "txDAmountA";
            this.txDAmountA.ReadOnly = true;
            this.txDAmountA.Size = new System.Drawing.Size(128, 29);
            this.txDAmountA.TabIndex = 0;
            this.txDAmountA.TabStop = false;
            this.txDAmountA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboItemIDA
            // 
            this.cboItemIDA.FormattingEnabled = true;
            this.cboItemIDA.Location = new System.Drawing.Point(216, 3);
            this.cboItemIDA.Name = "cboItemIDA";
            this.cboItemIDA.Size = new System.Drawing.Size(35, 28);
            this.cboItemIDA.TabIndex = 5;
            this.cboItemIDA.TabStop = false;
            this.cboItemIDA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IDComboBox_MouseDown);
            // 
            // TwBegDate0
            // 
            this.TwBegDate0.CalendarFont = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwBegDate0.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.TwBegDate0.Location = new System.Drawing.Point(107, 91);
            this.TwBegDate0.Name = "TwBegDate0";
            this.TwBegDate0.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwBegDate0.ShowText = "113/10/08";
            this.TwBegDate0.Size = new System.Drawing.Size(145, 29);
            this.TwBegDate0.TabIndex = 253;
            // 
            // TwEndDate0
            // 
            this.TwEndDate0.CalendarFont = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TwEndDate0.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.TwEndDate0.Location = new System.Drawing.Point(288, 91);
            this.TwEndDate0.Name = "TwEndDate0";
            this.TwEndDate0.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwEndDate0.ShowText = "113/10/08";
            this.TwEndDate0.Size = new System.Drawing.Size(145, 29);
            this.TwEndDate0.TabIndex = 252;
            // 
            // dChk
            // 
            this.dChk.HeaderText = "選取";
            this.dChk.MinimumWidth = 30;
            this.dChk.Name = "dChk";
            this.dChk.Width = 50;
            // 
            // dDate
            // 
            this.dDate.DataPropertyName = "xDate";
            dataGridViewCellStyle5.Format = "d";
            dataGridViewCellStyle5.NullValue = null;
            this.dDate.DefaultCellStyle = dataGridViewCellStyle5;
            this.dDate.HeaderText = "日期";
            this.dDate.MinimumWidth = 20;
            this.dDate.Name = "dDate";
            this.dDate.ReadOnly = true;
            this.dDate.Width = 110;
            // 
            // dID
            // 
            this.dID.DataPropertyName = "ID";
            this.dID.HeaderText = "單號";
            this.dID.MinimumWidth = 20;
            this.dID.Name = "dID";
            this.dID.ReadOnly = true;
            this.dID.Width = 140;
            // 
            // dTotal
            // 
            this.dTotal.DataPropertyName = "Total";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dTotal.DefaultCellStyle = dataGridViewCellStyle8;
            this.dTotal.HeaderText = "金額";
            this.dTotal.MinimumWidth = 20;
            this.dTotal.Name = "dTotal";
            this.dTotal.ReadOnly = true;
            this.dTotal.Width = 130;
            // 
            // dTax
            // 
            this.dTax.DataPropertyName = "Tax";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dTax.DefaultCellStyle = dataGridViewCellStyle9;
            this.dTax.HeaderText = "稅額";
            this.dTax.MinimumWidth = 20;
            this.dTax.Name = "dTax";
            this.dTax.ReadOnly = true;
            this.dTax.Width = 130;
            // 
            // dCash
            // 
            this.dCash.DataPropertyName = "Cash";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dCash.DefaultCellStyle = dataGridViewCellStyle10;
            this.dCash.HeaderText = "現金";
            this.dCash.MinimumWidth = 20;
            this.dCash.Name = "dCash";
            this.dCash.ReadOnly = true;
            this.dCash.Width = 130;
            // 
            // daCheck
            // 
            this.daCheck.DataPropertyName = "aCheck";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.daCheck.DefaultCellStyle = dataGridViewCellStyle11;
            this.daCheck.HeaderText = "支票";
            this.daCheck.MinimumWidth = 20;
            this.daCheck.Name = "daCheck";
            this.daCheck.ReadOnly = true;
            this.daCheck.Width = 130;
            // 
            // dDiscount
            // 
            this.dDiscount.DataPropertyName = "Discount";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dDiscount.DefaultCellStyle = dataGridViewCellStyle12;
            this.dDiscount.HeaderText = "折讓";
            this.dDiscount.MinimumWidth = 20;
            this.dDiscount.Name = "dDiscount";
            this.dDiscount.ReadOnly = true;
            this.dDiscount.Width = 130;
            // 
            // dRemittance
            // 
            this.dRemittance.DataPropertyName = "Remittance";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dRemittance.DefaultCellStyle = dataGridViewCellStyle13;
            this.dRemittance.HeaderText = "費用";
            this.dRemittance.MinimumWidth = 20;
            this.dRemittance.Name = "dRemittance";
            this.dRemittance.ReadOnly = true;
            this.dRemittance.Width = 130;
            // 
            // dElse
            // 
            this.dElse.DataPropertyName = "Else";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dElse.DefaultCellStyle = dataGridViewCellStyle14;
            this.dElse.HeaderText = "其它";
            this.dElse.MinimumWidth = 20;
            this.dElse.Name = "dElse";
            this.dElse.ReadOnly = true;
            this.dElse.Width = 130;
            // 
            // dPrepA
            // 
            this.dPrepA.DataPropertyName = "PrepA";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dPrepA.DefaultCellStyle = dataGridViewCellStyle15;
            this.dPrepA.HeaderText = "本次預備款";
            this.dPrepA.MinimumWidth = 20;
            this.dPrepA.Name = "dPrepA";
            this.dPrepA.ReadOnly = true;
            this.dPrepA.Width = 130;
            // 
            // dPrepB
            // 
            this.dPrepB.DataPropertyName = "PrepB";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dPrepB.DefaultCellStyle = dataGridViewCellStyle16;
            this.dPrepB.HeaderText = "取用預備款";
            this.dPrepB.MinimumWidth = 20;
            this.dPrepB.Name = "dPrepB";
            this.dPrepB.ReadOnly = true;
            this.dPrepB.Width = 130;
            // 
            // dPrepC
            // 
            this.dPrepC.DataPropertyName = "PrepC";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dPrepC.DefaultCellStyle = dataGridViewCellStyle17;
            this.dPrepC.HeaderText = "退回至預備款";
            this.dPrepC.MinimumWidth = 20;
            this.dPrepC.Name = "dPrepC";
            this.dPrepC.ReadOnly = true;
            this.dPrepC.Width = 130;
            // 
            // dOverflowRevenue
            // 
            this.dOverflowRevenue.DataPropertyName = "OverflowRevenue";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dOverflowRevenue.DefaultCellStyle = dataGridViewCellStyle18;
            this.dOverflowRevenue.HeaderText = "溢付帳款";
            this.dOverflowRevenue.Name = "dOverflowRevenue";
            this.dOverflowRevenue.ReadOnly = true;
            this.dOverflowRevenue.Visible = false;
            this.dOverflowRevenue.Width = 170;
            // 
            // dAmount
            // 
            this.dAmount.DataPropertyName = "Amount";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dAmount.DefaultCellStyle = dataGridViewCellStyle19;
            this.dAmount.HeaderText = "總額";
            this.dAmount.MinimumWidth = 20;
            this.dAmount.Name = "dAmount";
            this.dAmount.ReadOnly = true;
            this.dAmount.Width = 130;
            // 
            // dSBPAmount
            // 
            this.dSBPAmount.DataPropertyName = "SBPAmount";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dSBPAmount.DefaultCellStyle = dataGridViewCellStyle20;
            this.dSBPAmount.HeaderText = "進貨";
            this.dSBPAmount.MinimumWidth = 20;
            this.dSBPAmount.Name = "dSBPAmount";
            this.dSBPAmount.ReadOnly = true;
            this.dSBPAmount.Width = 130;
            // 
            // dReturns
            // 
            this.dReturns.DataPropertyName = "Returns";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dReturns.DefaultCellStyle = dataGridViewCellStyle21;
            this.dReturns.HeaderText = "進貨退出";
            this.dReturns.MinimumWidth = 20;
            this.dReturns.Name = "dReturns";
            this.dReturns.ReadOnly = true;
            this.dReturns.Width = 130;
            // 
            // dPreType
            // 
            this.dPreType.DataPropertyName = "PreType";
            this.dPreType.HeaderText = "預備款類型";
            this.dPreType.Name = "dPreType";
            this.dPreType.ReadOnly = true;
            this.dPreType.Visible = false;
            this.dPreType.Width = 130;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // frmFromSBPR4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1623, 714);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "frmFromSBPR4";
            this.ShowIcon = false;
            this.Text = "frmFromSBPR4";
            this.Load += new System.EventHandler(this.frmFromSBPR4_Load);
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            this.gbVouData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSource)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.plVouInfo.ResumeLayout(false);
            this.plVouInfo.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.plAddVOU.ResumeLayout(false);
            this.plVouInfoTitle.ResumeLayout(false);
            this.plVouInfoTitle.PerformLayout();
            this.plTrunItem.ResumeLayout(false);
            this.trunVouItemPanel8.ResumeLayout(false);
            this.trunVouItemPanel8.PerformLayout();
            this.trunVouItemPanel7.ResumeLayout(false);
            this.trunVouItemPanel7.PerformLayout();
            this.trunVouItemPanel6.ResumeLayout(false);
            this.trunVouItemPanel6.PerformLayout();
            this.trunVouItemPanel5.ResumeLayout(false);
            this.trunVouItemPanel5.PerformLayout();
            this.trunVouItemPanel4.ResumeLayout(false);
            this.trunVouItemPanel4.PerformLayout();
            this.trunVouItemPanel3.ResumeLayout(false);
            this.trunVouItemPanel3.PerformLayout();
            this.trunVouItemPanel2.ResumeLayout(false);
            this.trunVouItemPanel2.PerformLayout();
            this.trunVouItemPanel1.ResumeLayout(false);
            this.trunVouItemPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
