namespace ACCBAS.QueryForm
{
    partial class frmBAS160Query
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
            this.cboBankName = new System.Windows.Forms.ComboBox();
            this.cboEndBankID = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.cboBegBankID = new System.Windows.Forms.ComboBox();
            this.lbBankName = new System.Windows.Forms.Label();
            this.lbBankID = new System.Windows.Forms.Label();
            this.txBegID = new System.Windows.Forms.TextBox();
            this.txEndID = new System.Windows.Forms.TextBox();
            this.txName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.Location = new System.Drawing.Point(383, 164);
            this.butCancel.Size = new System.Drawing.Size(110, 30);
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butOK.Location = new System.Drawing.Point(267, 164);
            this.butOK.Size = new System.Drawing.Size(110, 30);
            // 
            // PictureBox1
            // 
            this.PictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.PictureBox1.Image = global::ACCBAS.Properties.Resources.searchleft;
            this.PictureBox1.Size = new System.Drawing.Size(120, 197);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBox1.Controls.Add(this.txName);
            this.GroupBox1.Controls.Add(this.txEndID);
            this.GroupBox1.Controls.Add(this.txBegID);
            this.GroupBox1.Controls.Add(this.cboBankName);
            this.GroupBox1.Controls.Add(this.cboEndBankID);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.cboBegBankID);
            this.GroupBox1.Controls.Add(this.lbBankName);
            this.GroupBox1.Controls.Add(this.lbBankID);
            this.GroupBox1.Location = new System.Drawing.Point(126, 5);
            this.GroupBox1.Size = new System.Drawing.Size(367, 157);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(120, 197);
            // 
            // cboBankName
            // 
            this.cboBankName.FormattingEnabled = true;
            this.cboBankName.Location = new System.Drawing.Point(95, 87);
            this.cboBankName.Name = "cboBankName";
            this.cboBankName.Size = new System.Drawing.Size(260, 28);
            this.cboBankName.TabIndex = 190;
            this.cboBankName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepName_MouseDown);
            // 
            // cboEndBankID
            // 
            this.cboEndBankID.FormattingEnabled = true;
            this.cboEndBankID.Location = new System.Drawing.Point(245, 42);
            this.cboEndBankID.Name = "cboEndBankID";
            this.cboEndBankID.Size = new System.Drawing.Size(110, 28);
            this.cboEndBankID.TabIndex = 189;
            this.cboEndBankID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepName_MouseDown);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(212, 45);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(25, 20);
            this.Label2.TabIndex = 188;
            this.Label2.Text = "～";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboBegBankID
            // 
            this.cboBegBankID.FormattingEnabled = true;
            this.cboBegBankID.Location = new System.Drawing.Point(95, 42);
            this.cboBegBankID.Name = "cboBegBankID";
            this.cboBegBankID.Size = new System.Drawing.Size(110, 28);
            this.cboBegBankID.TabIndex = 187;
            this.cboBegBankID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepName_MouseDown);
            // 
            // lbBankName
            // 
            this.lbBankName.AutoSize = true;
            this.lbBankName.Location = new System.Drawing.Point(16, 90);
            this.lbBankName.Name = "lbBankName";
            this.lbBankName.Size = new System.Drawing.Size(73, 20);
            this.lbBankName.TabIndex = 186;
            this.lbBankName.Text = "銀行簡稱";
            this.lbBankName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBankID
            // 
            this.lbBankID.AutoSize = true;
            this.lbBankID.Location = new System.Drawing.Point(16, 45);
            this.lbBankID.Name = "lbBankID";
            this.lbBankID.Size = new System.Drawing.Size(73, 20);
            this.lbBankID.TabIndex = 185;
            this.lbBankID.Text = "銀行編號";
            this.lbBankID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txBegID
            // 
            this.txBegID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txBegID.Location = new System.Drawing.Point(95, 42);
            this.txBegID.Name = "txBegID";
            this.txBegID.Size = new System.Drawing.Size(95, 28);
            this.txBegID.TabIndex = 204;
            // 
            // txEndID
            // 
            this.txEndID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txEndID.Location = new System.Drawing.Point(245, 42);
            this.txEndID.Name = "txEndID";
            this.txEndID.Size = new System.Drawing.Size(95, 28);
            this.txEndID.TabIndex = 205;
            // 
            // txName
            // 
            this.txName.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txName.Location = new System.Drawing.Point(95, 87);
            this.txName.Name = "txName";
            this.txName.Size = new System.Drawing.Size(245, 28);
            this.txName.TabIndex = 206;
            // 
            // frmBAS160Query
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 197);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBAS160Query";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "銀行資料搜尋";
            this.Load += new System.EventHandler(this.frmBAS160Query_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.ComboBox cboBankName;
        internal System.Windows.Forms.ComboBox cboEndBankID;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox cboBegBankID;
        internal System.Windows.Forms.Label lbBankName;
        internal System.Windows.Forms.Label lbBankID;
        private System.Windows.Forms.TextBox txName;
        private System.Windows.Forms.TextBox txEndID;
        private System.Windows.Forms.TextBox txBegID;
    }
}
