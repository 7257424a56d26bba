namespace ACCPRT
{
    partial class frmPRT130
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPRT130));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            cboEndItemID = new System.Windows.Forms.ComboBox();
            cboBegItemID = new System.Windows.Forms.ComboBox();
            Label2 = new System.Windows.Forms.Label();
            TwEndDate = new iFreelancerWinTools.TWDateTimePicker();
            TwBegDate = new iFreelancerWinTools.TWDateTimePicker();
            cboEndDepNo = new System.Windows.Forms.ComboBox();
            cboBegDepNo = new System.Windows.Forms.ComboBox();
            txEndDepNo = new System.Windows.Forms.TextBox();
            txBegDepNo = new System.Windows.Forms.TextBox();
            Label8 = new System.Windows.Forms.Label();
            Label6 = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            Label5 = new System.Windows.Forms.Label();
            txEndID = new System.Windows.Forms.TextBox();
            txBegID = new System.Windows.Forms.TextBox();
            Label3 = new System.Windows.Forms.Label();
            chkdetail = new System.Windows.Forms.CheckBox();
            chkBlock = new System.Windows.Forms.CheckBox();
            chkControl = new System.Windows.Forms.CheckBox();
            label4 = new System.Windows.Forms.Label();
            DataGrid1 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            dItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dItemChineseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dVoucherID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dDepNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dDepName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dDAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dCAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dVoucherDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            d = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Panel1.SuspendLayout();
            Panel2.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DataGrid1).BeginInit();
            SuspendLayout();
            // 
            // butQuery
            // 
            butQuery.Margin = new System.Windows.Forms.Padding(4);
            butQuery.Click += new System.EventHandler(frmPRT130_PrintOK_Click);
            // 
            // butPrint
            // 
            butPrint.Image = (System.Drawing.Image)resources.GetObject("butPrint.Image");
            butPrint.Margin = new System.Windows.Forms.Padding(4);
            butPrint.Click += new System.EventHandler(frmPRT130_PrintCancel_Click);
            // 
            // Panel1
            // 
            Panel1.AutoScroll = true;
            Panel1.Controls.Add(DataGrid1);
            Panel1.Controls.Add(label4);
            Panel1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            Panel1.Location = new System.Drawing.Point(4, 26);
            Panel1.Margin = new System.Windows.Forms.Padding(4);
            Panel1.Size = new System.Drawing.Size(1112, 384);
            // 
            // Panel2
            // 
            Panel2.Controls.Add(txEndID);
            Panel2.Controls.Add(txBegID);
            Panel2.Controls.Add(txEndDepNo);
            Panel2.Controls.Add(txBegDepNo);
            Panel2.Controls.Add(chkControl);
            Panel2.Controls.Add(chkdetail);
            Panel2.Controls.Add(chkBlock);
            Panel2.Controls.Add(cboEndItemID);
            Panel2.Controls.Add(Label1);
            Panel2.Controls.Add(cboBegItemID);
            Panel2.Controls.Add(Label3);
            Panel2.Controls.Add(Label2);
            Panel2.Controls.Add(TwEndDate);
            Panel2.Controls.Add(TwBegDate);
            Panel2.Controls.Add(Label5);
            Panel2.Controls.Add(cboEndDepNo);
            Panel2.Controls.Add(Label6);
            Panel2.Controls.Add(cboBegDepNo);
            Panel2.Controls.Add(Label8);
            Panel2.Location = new System.Drawing.Point(4, 26);
            Panel2.Margin = new System.Windows.Forms.Padding(4);
            Panel2.Size = new System.Drawing.Size(1112, 162);
            Panel2.Controls.SetChildIndex(Label8, 0);
            Panel2.Controls.SetChildIndex(cboBegDepNo, 0);
            Panel2.Controls.SetChildIndex(Label6, 0);
            Panel2.Controls.SetChildIndex(cboEndDepNo, 0);
            Panel2.Controls.SetChildIndex(Label5, 0);
            Panel2.Controls.SetChildIndex(TwBegDate, 0);
            Panel2.Controls.SetChildIndex(TwEndDate, 0);
            Panel2.Controls.SetChildIndex(Label2, 0);
            Panel2.Controls.SetChildIndex(Label3, 0);
            Panel2.Controls.SetChildIndex(cboBegItemID, 0);
            Panel2.Controls.SetChildIndex(Label1, 0);
            Panel2.Controls.SetChildIndex(cboEndItemID, 0);
            Panel2.Controls.SetChildIndex(chkBlock, 0);
            Panel2.Controls.SetChildIndex(chkdetail, 0);
            Panel2.Controls.SetChildIndex(chkControl, 0);
            Panel2.Controls.SetChildIndex(txBegDepNo, 0);
            Panel2.Controls.SetChildIndex(butPrint, 0);
            Panel2.Controls.SetChildIndex(butQuery, 0);
            Panel2.Controls.SetChildIndex(txEndDepNo, 0);
            Panel2.Controls.SetChildIndex(txBegID, 0);
            Panel2.Controls.SetChildIndex(txEndID, 0);
            // 
            // groupBox1
            // 
            groupBox1.Margin = new System.Windows.Forms.Padding(4);
            groupBox1.Padding = new System.Windows.Forms.Padding(4);
            groupBox1.Text = "搜尋條件";
            // 
            // groupBox2
            // 
            groupBox2.Margin = new System.Windows.Forms.Padding(4);
            groupBox2.Padding = new System.Windows.Forms.Padding(4);
            // 
            // cboEndItemID
            // 
            cboEndItemID.FormattingEnabled = true;
            cboEndItemID.Location = new System.Drawing.Point(280, 114);
            cboEndItemID.Name = "cboEndItemID";
            cboEndItemID.Size = new System.Drawing.Size(142, 28);
            cboEndItemID.TabIndex = 296;
            cboEndItemID.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBegDepNo_MouseDown);
            // 
            // cboBegItemID
            // 
            cboBegItemID.FormattingEnabled = true;
            cboBegItemID.Location = new System.Drawing.Point(110, 114);
            cboBegItemID.Name = "cboBegItemID";
            cboBegItemID.Size = new System.Drawing.Size(142, 28);
            cboBegItemID.TabIndex = 295;
            cboBegItemID.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBegDepNo_MouseDown);
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            Label2.Location = new System.Drawing.Point(255, 27);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(21, 20);
            Label2.TabIndex = 288;
            Label2.Text = "~";
            // 
            // TwEndDate
            // 
            TwEndDate.CalendarFont = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            TwEndDate.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            TwEndDate.Location = new System.Drawing.Point(280, 26);
            TwEndDate.Name = "TwEndDate";
            TwEndDate.ShowMode = default(iFreelancerWinTools.TWDateTimePicker.enumShowMode);
            TwEndDate.ShowText = "113/11/19";
            TwEndDate.Size = new System.Drawing.Size(142, 29);
            TwEndDate.TabIndex = 281;
            // 
            // TwBegDate
            // 
            TwBegDate.CalendarFont = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            TwBegDate.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            TwBegDate.Location = new System.Drawing.Point(111, 26);
            TwBegDate.Name = "TwBegDate";
            TwBegDate.ShowMode = default(iFreelancerWinTools.TWDateTimePicker.enumShowMode);
            TwBegDate.ShowText = "113/11/19";
            TwBegDate.Size = new System.Drawing.Size(142, 29);
            TwBegDate.TabIndex = 294;
            // 
            // cboEndDepNo
            // 
            cboEndDepNo.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            cboEndDepNo.FormattingEnabled = true;
            cboEndDepNo.Location = new System.Drawing.Point(280, 70);
            cboEndDepNo.Name = "cboEndDepNo";
            cboEndDepNo.Size = new System.Drawing.Size(142, 28);
            cboEndDepNo.TabIndex = 293;
            cboEndDepNo.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBegDepNo_MouseDown);
            // 
            // cboBegDepNo
            // 
            cboBegDepNo.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            cboBegDepNo.FormattingEnabled = true;
            cboBegDepNo.Location = new System.Drawing.Point(111, 70);
            cboBegDepNo.Name = "cboBegDepNo";
            cboBegDepNo.Size = new System.Drawing.Size(142, 28);
            cboBegDepNo.TabIndex = 292;
            cboBegDepNo.TabStop = false;
            cboBegDepNo.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBegDepNo_MouseDown);
            // 
            // txEndDepNo
            // 
            txEndDepNo.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
            txEndDepNo.Location = new System.Drawing.Point(280, 70);
            txEndDepNo.MaxLength = 3;
            txEndDepNo.Name = "txEndDepNo";
            txEndDepNo.Size = new System.Drawing.Size(124, 28);
            txEndDepNo.TabIndex = 283;
            // 
            // txBegDepNo
            // 
            txBegDepNo.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
            txBegDepNo.Location = new System.Drawing.Point(111, 70);
            txBegDepNo.MaxLength = 3;
            txBegDepNo.Name = "txBegDepNo";
            txBegDepNo.Size = new System.Drawing.Size(124, 28);
            txBegDepNo.TabIndex = 282;
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            Label8.Location = new System.Drawing.Point(255, 74);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(21, 20);
            Label8.TabIndex = 291;
            Label8.Text = "~";
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            Label6.Location = new System.Drawing.Point(17, 74);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(73, 20);
            Label6.TabIndex = 290;
            Label6.Text = "部門區間";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            Label1.Location = new System.Drawing.Point(17, 30);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(73, 20);
            Label1.TabIndex = 289;
            Label1.Text = "日期區間";
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            Label5.Location = new System.Drawing.Point(255, 117);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(21, 20);
            Label5.TabIndex = 287;
            Label5.Text = "~";
            // 
            // txEndID
            // 
            txEndID.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
            txEndID.Location = new System.Drawing.Point(280, 114);
            txEndID.MaxLength = 13;
            txEndID.Name = "txEndID";
            txEndID.Size = new System.Drawing.Size(124, 28);
            txEndID.TabIndex = 285;
            // 
            // txBegID
            // 
            txBegID.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
            txBegID.Location = new System.Drawing.Point(110, 114);
            txBegID.MaxLength = 13;
            txBegID.Name = "txBegID";
            txBegID.Size = new System.Drawing.Size(124, 28);
            txBegID.TabIndex = 284;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            Label3.Location = new System.Drawing.Point(17, 118);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(73, 20);
            Label3.TabIndex = 286;
            Label3.Text = "科目區間";
            Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkdetail
            // 
            chkdetail.AutoSize = true;
            chkdetail.Location = new System.Drawing.Point(451, 57);
            chkdetail.Name = "chkdetail";
            chkdetail.Size = new System.Drawing.Size(92, 24);
            chkdetail.TabIndex = 298;
            chkdetail.Text = "列印明細";
            chkdetail.UseVisualStyleBackColor = false;
            chkdetail.CheckedChanged += new System.EventHandler(chkdetail_CheckedChanged);
            // 
            // chkBlock
            // 
            chkBlock.AutoSize = true;
            chkBlock.Location = new System.Drawing.Point(451, 30);
            chkBlock.Name = "chkBlock";
            chkBlock.Size = new System.Drawing.Size(92, 24);
            chkBlock.TabIndex = 297;
            chkBlock.Text = "科目跳頁";
            chkBlock.UseVisualStyleBackColor = true;
            // 
            // chkControl
            // 
            chkControl.AutoSize = true;
            chkControl.Location = new System.Drawing.Point(451, 84);
            chkControl.Name = "chkControl";
            chkControl.Size = new System.Drawing.Size(92, 24);
            chkControl.TabIndex = 299;
            chkControl.Text = "統制帳戶";
            chkControl.UseVisualStyleBackColor = false;
            chkControl.CheckedChanged += new System.EventHandler(chkdetail_CheckedChanged);
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label4.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            label4.ForeColor = System.Drawing.Color.Maroon;
            label4.Location = new System.Drawing.Point(6, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(1102, 27);
            label4.TabIndex = 300;
            label4.Text = "總分類帳";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DataGrid1
            // 
            DataGrid1.AllowUserToAddRows = false;
            DataGrid1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(227, 229, 236);
            DataGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            DataGrid1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            DataGrid1.AutoSaveColumnWidth = true;
            DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            DataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(244, 245, 247);
            DataGrid1.ColumnDataTypes = (System.Collections.Generic.Dictionary<string, System.Type>)resources.GetObject("DataGrid1.ColumnDataTypes");
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DataGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            DataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            dItemID,
            dItemChineseName,
            dVoucherID,
            dDepNo,
            dDepName,
            dDAmount,
            dCAmount,
            dVoucherDate,
            dNotes,
            d});
            DataGrid1.DecimalColumnPrecision = (System.Collections.Generic.Dictionary<string, int>)resources.GetObject("DataGrid1.DecimalColumnPrecision");
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            DataGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            DataGrid1.GridColor = System.Drawing.Color.FromArgb(181, 189, 201);
            DataGrid1.Location = new System.Drawing.Point(6, 26);
            DataGrid1.MultiSelect = false;
            DataGrid1.Name = "DataGrid1";
            DataGrid1.NegativeNumberColor = System.Drawing.Color.Red;
            DataGrid1.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DataGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            DataGrid1.RowTemplate.Height = 24;
            DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            DataGrid1.Size = new System.Drawing.Size(1101, 356);
            DataGrid1.TabIndex = 0;
            DataGrid1.TabStop = false;
            // 
            // dItemID
            // 
            dItemID.DataPropertyName = "ItemID";
            dItemID.FillWeight = 113.7056F;
            dItemID.HeaderText = "會計科目";
            dItemID.Name = "dItemID";
            dItemID.ReadOnly = true;
            dItemID.Width = 170;
            // 
            // dItemChineseName
            // 
            dItemChineseName.DataPropertyName = "ItemChineseName";
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dItemChineseName.DefaultCellStyle = dataGridViewCellStyle5;
            dItemChineseName.FillWeight = 113.7056F;
            dItemChineseName.HeaderText = "科目名稱";
            dItemChineseName.Name = "dItemChineseName";
            dItemChineseName.ReadOnly = true;
            dItemChineseName.Width = 222;
            // 
            // dVoucherID
            // 
            dVoucherID.DataPropertyName = "VoucherID";
            dVoucherID.HeaderText = "傳票編號";
            dVoucherID.Name = "dVoucherID";
            dVoucherID.ReadOnly = true;
            dVoucherID.Visible = false;
            // 
            // dDepNo
            // 
            dDepNo.DataPropertyName = "DepNo";
            dDepNo.FillWeight = 113.7056F;
            dDepNo.HeaderText = "部門";
            dDepNo.Name = "dDepNo";
            dDepNo.ReadOnly = true;
            dDepNo.Width = 120;
            // 
            // dDepName
            // 
            dDepName.DataPropertyName = "DepName";
            dDepName.FillWeight = 113.7056F;
            dDepName.HeaderText = "部門名稱";
            dDepName.Name = "dDepName";
            dDepName.ReadOnly = true;
            dDepName.Width = 190;
            // 
            // dDAmount
            // 
            dDAmount.DataPropertyName = "DAmount";
            dataGridViewCellStyle6.NullValue = "0";
            dDAmount.DefaultCellStyle = dataGridViewCellStyle6;
            dDAmount.FillWeight = 113.7056F;
            dDAmount.HeaderText = "借方金額";
            dDAmount.Name = "dDAmount";
            dDAmount.ReadOnly = true;
            dDAmount.Width = 170;
            // 
            // dCAmount
            // 
            dCAmount.DataPropertyName = "CAmount";
            dataGridViewCellStyle7.NullValue = "0";
            dCAmount.DefaultCellStyle = dataGridViewCellStyle7;
            dCAmount.FillWeight = 113.7056F;
            dCAmount.HeaderText = "貸方金額";
            dCAmount.Name = "dCAmount";
            dCAmount.ReadOnly = true;
            dCAmount.Width = 170;
            // 
            // dVoucherDate
            // 
            dVoucherDate.DataPropertyName = "VoucherDate";
            dVoucherDate.HeaderText = "傳票日期";
            dVoucherDate.Name = "dVoucherDate";
            dVoucherDate.ReadOnly = true;
            dVoucherDate.Visible = false;
            // 
            // dNotes
            // 
            dNotes.DataPropertyName = "Notes";
            dNotes.HeaderText = "摘要";
            dNotes.Name = "dNotes";
            dNotes.ReadOnly = true;
            dNotes.Visible = false;
            // 
            // d
            // 
            d.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            d.FillWeight = 17.7665F;
            d.HeaderText = "";
            d.Name = "d";
            d.ReadOnly = true;
            // 
            // frmPRT130
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1120, 628);
            Margin = new System.Windows.Forms.Padding(6);
            Name = "frmPRT130";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "總分類帳列印作業";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmPRT130_FormClosing);
            Load += new System.EventHandler(frmPRT130_Load);
            Enter += new System.EventHandler(frmPRT130_Enter);
            Panel1.ResumeLayout(false);
            Panel2.ResumeLayout(false);
            Panel2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)DataGrid1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.Windows.Forms.ComboBox cboEndItemID;
        internal System.Windows.Forms.ComboBox cboBegItemID;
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
        internal System.Windows.Forms.CheckBox chkControl;
        internal System.Windows.Forms.CheckBox chkdetail;
        internal System.Windows.Forms.CheckBox chkBlock;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dItemChineseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dVoucherID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDepNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDepName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dVoucherDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn d;
        internal com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid1;
    }
}
