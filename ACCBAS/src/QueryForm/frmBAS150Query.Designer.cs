namespace ACCBAS.QueryForm
{
    partial class frmBAS150Query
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
            this.cboSupplierName = new System.Windows.Forms.ComboBox();
            this.cboEndSupplierID = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.cboBegSupplierID = new System.Windows.Forms.ComboBox();
            this.lbSupplierName = new System.Windows.Forms.Label();
            this.lbSupplierID = new System.Windows.Forms.Label();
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
            this.GroupBox1.Controls.Add(this.cboSupplierName);
            this.GroupBox1.Controls.Add(this.lbSupplierID);
            this.GroupBox1.Controls.Add(this.cboEndSupplierID);
            this.GroupBox1.Controls.Add(this.lbSupplierName);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.cboBegSupplierID);
            this.GroupBox1.Location = new System.Drawing.Point(126, 5);
            this.GroupBox1.Size = new System.Drawing.Size(367, 157);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(120, 197);
            // 
            // cboSupplierName
            // 
            this.cboSupplierName.FormattingEnabled = true;
            this.cboSupplierName.Location = new System.Drawing.Point(95, 87);
            this.cboSupplierName.Name = "cboSupplierName";
            this.cboSupplierName.Size = new System.Drawing.Size(260, 28);
            this.cboSupplierName.TabIndex = 190;
            this.cboSupplierName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepName_MouseDown);
            // 
            // cboEndSupplierID
            // 
            this.cboEndSupplierID.FormattingEnabled = true;
            this.cboEndSupplierID.Location = new System.Drawing.Point(245, 42);
            this.cboEndSupplierID.Name = "cboEndSupplierID";
            this.cboEndSupplierID.Size = new System.Drawing.Size(110, 28);
            this.cboEndSupplierID.TabIndex = 189;
            this.cboEndSupplierID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepName_MouseDown);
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
            // cboBegSupplierID
            // 
            this.cboBegSupplierID.FormattingEnabled = true;
            this.cboBegSupplierID.Location = new System.Drawing.Point(95, 42);
            this.cboBegSupplierID.Name = "cboBegSupplierID";
            this.cboBegSupplierID.Size = new System.Drawing.Size(110, 28);
            this.cboBegSupplierID.TabIndex = 187;
            this.cboBegSupplierID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepName_MouseDown);
            // 
            // lbSupplierName
            // 
            this.lbSupplierName.AutoSize = true;
            this.lbSupplierName.Location = new System.Drawing.Point(16, 90);
            this.lbSupplierName.Name = "lbSupplierName";
            this.lbSupplierName.Size = new System.Drawing.Size(73, 20);
            this.lbSupplierName.TabIndex = 186;
            this.lbSupplierName.Text = "廠商簡稱";
            this.lbSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSupplierID
            // 
            this.lbSupplierID.AutoSize = true;
            this.lbSupplierID.Location = new System.Drawing.Point(16, 45);
            this.lbSupplierID.Name = "lbSupplierID";
            this.lbSupplierID.Size = new System.Drawing.Size(73, 20);
            this.lbSupplierID.TabIndex = 185;
            this.lbSupplierID.Text = "廠商編號";
            this.lbSupplierID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txBegID
            // 
            this.txBegID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txBegID.Location = new System.Drawing.Point(95, 42);
            this.txBegID.Name = "txBegID";
            this.txBegID.Size = new System.Drawing.Size(95, 28);
            this.txBegID.TabIndex = 203;
            // 
            // txEndID
            // 
            this.txEndID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txEndID.Location = new System.Drawing.Point(245, 42);
            this.txEndID.Name = "txEndID";
            this.txEndID.Size = new System.Drawing.Size(95, 28);
            this.txEndID.TabIndex = 204;
            // 
            // txName
            // 
            this.txName.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txName.Location = new System.Drawing.Point(95, 87);
            this.txName.Name = "txName";
            this.txName.Size = new System.Drawing.Size(245, 28);
            this.txName.TabIndex = 205;
            // 
            // frmBAS150Query
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 197);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBAS150Query";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "廠商資料搜尋";
            this.Load += new System.EventHandler(this.frmBAS150Query_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.ComboBox cboSupplierName;
        internal System.Windows.Forms.Label lbSupplierID;
        internal System.Windows.Forms.ComboBox cboEndSupplierID;
        internal System.Windows.Forms.Label lbSupplierName;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox cboBegSupplierID;
        private System.Windows.Forms.TextBox txName;
        private System.Windows.Forms.TextBox txEndID;
        private System.Windows.Forms.TextBox txBegID;
    }
}
