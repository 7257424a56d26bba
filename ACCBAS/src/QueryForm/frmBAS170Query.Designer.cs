namespace ACCBAS.QueryForm
{
    partial class frmBAS170Query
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
            this.cboEndAccountID = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.cboBegAccountID = new System.Windows.Forms.ComboBox();
            this.lbAccountID = new System.Windows.Forms.Label();
            this.txBegID = new System.Windows.Forms.TextBox();
            this.txEndID = new System.Windows.Forms.TextBox();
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
            this.GroupBox1.Controls.Add(this.txEndID);
            this.GroupBox1.Controls.Add(this.txBegID);
            this.GroupBox1.Controls.Add(this.lbAccountID);
            this.GroupBox1.Controls.Add(this.cboEndAccountID);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.cboBegAccountID);
            this.GroupBox1.Location = new System.Drawing.Point(126, 5);
            this.GroupBox1.Size = new System.Drawing.Size(367, 157);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(120, 197);
            // 
            // cboEndAccountID
            // 
            this.cboEndAccountID.FormattingEnabled = true;
            this.cboEndAccountID.Location = new System.Drawing.Point(245, 42);
            this.cboEndAccountID.Name = "cboEndAccountID";
            this.cboEndAccountID.Size = new System.Drawing.Size(110, 28);
            this.cboEndAccountID.TabIndex = 189;
            this.cboEndAccountID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepName_MouseDown);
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
            // cboBegAccountID
            // 
            this.cboBegAccountID.FormattingEnabled = true;
            this.cboBegAccountID.Location = new System.Drawing.Point(95, 42);
            this.cboBegAccountID.Name = "cboBegAccountID";
            this.cboBegAccountID.Size = new System.Drawing.Size(110, 28);
            this.cboBegAccountID.TabIndex = 187;
            this.cboBegAccountID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepName_MouseDown);
            // 
            // lbAccountID
            // 
            this.lbAccountID.AutoSize = true;
            this.lbAccountID.Location = new System.Drawing.Point(16, 45);
            this.lbAccountID.Name = "lbAccountID";
            this.lbAccountID.Size = new System.Drawing.Size(73, 20);
            this.lbAccountID.TabIndex = 185;
            this.lbAccountID.Text = "帳戶編號";
            this.lbAccountID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // frmBAS170Query
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 197);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBAS170Query";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "銀行帳戶搜尋";
            this.Load += new System.EventHandler(this.frmBAS170Query_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.Label lbAccountID;
        internal System.Windows.Forms.ComboBox cboEndAccountID;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox cboBegAccountID;
        private System.Windows.Forms.TextBox txEndID;
        private System.Windows.Forms.TextBox txBegID;
    }
}
