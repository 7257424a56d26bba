namespace ACCVOU.PrintForm
{
    partial class frmVOU100Dlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cboType = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.lbType = new System.Windows.Forms.Label();
            this.lbVoucherDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbVoucherID = new System.Windows.Forms.Label();
            this.cboPrintType = new System.Windows.Forms.ComboBox();
            this.lbPrintType = new System.Windows.Forms.Label();
            this.TwBegDate = new iFreelancerWinTools.TWDateTimePicker();
            this.TwEndDate = new iFreelancerWinTools.TWDateTimePicker();
            this.txBegID = new System.Windows.Forms.TextBox();
            this.txEndID = new System.Windows.Forms.TextBox();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBox1.Controls.Add(this.txEndID);
            this.GroupBox1.Controls.Add(this.txBegID);
            this.GroupBox1.Controls.Add(this.TwBegDate);
            this.GroupBox1.Controls.Add(this.TwEndDate);
            this.GroupBox1.Controls.Add(this.cboPrintType);
            this.GroupBox1.Controls.Add(this.lbPrintType);
            this.GroupBox1.Controls.Add(this.label1);
            this.GroupBox1.Controls.Add(this.lbVoucherID);
            this.GroupBox1.Controls.Add(this.cboType);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.lbType);
            this.GroupBox1.Controls.Add(this.lbVoucherDate);
            this.GroupBox1.Location = new System.Drawing.Point(111, 11);
            this.GroupBox1.Size = new System.Drawing.Size(463, 210);
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butOK.Location = new System.Drawing.Point(348, 227);
            this.butOK.Size = new System.Drawing.Size(110, 30);
            this.butOK.TabIndex = 6;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(464, 227);
            this.butCancel.Size = new System.Drawing.Size(110, 30);
            this.butCancel.TabIndex = 7;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.PictureBox1.Size = new System.Drawing.Size(103, 262);
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange(new object[] {
            "全        部",
            "現金收入",
            "現金支出",
            "轉帳傳票"});
            this.cboType.Location = new System.Drawing.Point(92, 161);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(306, 28);
            this.cboType.TabIndex = 5;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(233, 120);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(25, 20);
            this.Label2.TabIndex = 182;
            this.Label2.Text = "～";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.Location = new System.Drawing.Point(13, 164);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(73, 20);
            this.lbType.TabIndex = 180;
            this.lbType.Text = "傳票類別";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbVoucherDate
            // 
            this.lbVoucherDate.AutoSize = true;
            this.lbVoucherDate.Location = new System.Drawing.Point(13, 120);
            this.lbVoucherDate.Name = "lbVoucherDate";
            this.lbVoucherDate.Size = new System.Drawing.Size(73, 20);
            this.lbVoucherDate.TabIndex = 179;
            this.lbVoucherDate.Text = "傳票日期";
            this.lbVoucherDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(233, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 20);
            this.label1.TabIndex = 187;
            this.label1.Text = "～";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbVoucherID
            // 
            this.lbVoucherID.AutoSize = true;
            this.lbVoucherID.Location = new System.Drawing.Point(13, 76);
            this.lbVoucherID.Name = "lbVoucherID";
            this.lbVoucherID.Size = new System.Drawing.Size(73, 20);
            this.lbVoucherID.TabIndex = 185;
            this.lbVoucherID.Text = "傳票編號";
            this.lbVoucherID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboPrintType
            // 
            this.cboPrintType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrintType.FormattingEnabled = true;
            this.cboPrintType.Items.AddRange(new object[] {
            "中一刀",
            "A4直式",
            "A4橫式",
            "A5直式",
            "A5橫式"});
            this.cboPrintType.Location = new System.Drawing.Point(92, 29);
            this.cboPrintType.Name = "cboPrintType";
            this.cboPrintType.Size = new System.Drawing.Size(137, 28);
            this.cboPrintType.TabIndex = 0;
            this.cboPrintType.SelectionChangeCommitted += new System.EventHandler(this.cboPrintType_SelectionChangeCommitted);
            // 
            // lbPrintType
            // 
            this.lbPrintType.AutoSize = true;
            this.lbPrintType.Location = new System.Drawing.Point(13, 32);
            this.lbPrintType.Name = "lbPrintType";
            this.lbPrintType.Size = new System.Drawing.Size(73, 20);
            this.lbPrintType.TabIndex = 189;
            this.lbPrintType.Text = "列印格式";
            this.lbPrintType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TwBegDate
            // 
            this.TwBegDate.Location = new System.Drawing.Point(92, 117);
            this.TwBegDate.Name = "TwBegDate";
            this.TwBegDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwBegDate.ShowText = "113/10/09";
            this.TwBegDate.Size = new System.Drawing.Size(137, 29);
            this.TwBegDate.TabIndex = 3;
            // 
            // TwEndDate
            // 
            this.TwEndDate.Location = new System.Drawing.Point(261, 117);
            this.TwEndDate.Name = "TwEndDate";
            this.TwEndDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwEndDate.ShowText = "113/10/09";
            this.TwEndDate.Size = new System.Drawing.Size(137, 29);
            this.TwEndDate.TabIndex = 4;
            // 
            // txBegID
            // 
            this.txBegID.Location = new System.Drawing.Point(92, 72);
            this.txBegID.Name = "txBegID";
            this.txBegID.Size = new System.Drawing.Size(137, 29);
            this.txBegID.TabIndex = 1;
            // 
            // txEndID
            // 
            this.txEndID.Location = new System.Drawing.Point(261, 72);
            this.txEndID.Name = "txEndID";
            this.txEndID.Size = new System.Drawing.Size(137, 29);
            this.txEndID.TabIndex = 2;
            // 
            // frmVOU100Dlg
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(580, 262);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVOU100Dlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "傳票資料列印";
            this.Load += new System.EventHandler(this.frmVOU100print_Load);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lbVoucherID;
        internal System.Windows.Forms.ComboBox cboType;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label lbType;
        internal System.Windows.Forms.Label lbVoucherDate;
        internal System.Windows.Forms.ComboBox cboPrintType;
        internal System.Windows.Forms.Label lbPrintType;
        private iFreelancerWinTools.TWDateTimePicker TwBegDate;
        private iFreelancerWinTools.TWDateTimePicker TwEndDate;
        private System.Windows.Forms.TextBox txEndID;
        private System.Windows.Forms.TextBox txBegID;
    }
}
