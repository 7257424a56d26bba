namespace ACCBAS.QueryForm
{
    partial class frmBAS130Query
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
            this.cboRecordName = new System.Windows.Forms.ComboBox();
            this.cboEndRecordID = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.cboBegRecordID = new System.Windows.Forms.ComboBox();
            this.lbRecordName = new System.Windows.Forms.Label();
            this.lbRecordID = new System.Windows.Forms.Label();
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
            this.GroupBox1.Controls.Add(this.cboRecordName);
            this.GroupBox1.Controls.Add(this.lbRecordID);
            this.GroupBox1.Controls.Add(this.cboEndRecordID);
            this.GroupBox1.Controls.Add(this.lbRecordName);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.cboBegRecordID);
            this.GroupBox1.Location = new System.Drawing.Point(126, 5);
            this.GroupBox1.Size = new System.Drawing.Size(367, 157);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(120, 197);
            // 
            // cboRecordName
            // 
            this.cboRecordName.FormattingEnabled = true;
            this.cboRecordName.Location = new System.Drawing.Point(95, 87);
            this.cboRecordName.Name = "cboRecordName";
            this.cboRecordName.Size = new System.Drawing.Size(260, 28);
            this.cboRecordName.TabIndex = 190;
            this.cboRecordName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepName_MouseDown);
            // 
            // cboEndRecordID
            // 
            this.cboEndRecordID.FormattingEnabled = true;
            this.cboEndRecordID.Location = new System.Drawing.Point(245, 42);
            this.cboEndRecordID.Name = "cboEndRecordID";
            this.cboEndRecordID.Size = new System.Drawing.Size(110, 28);
            this.cboEndRecordID.TabIndex = 189;
            this.cboEndRecordID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepName_MouseDown);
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
            // cboBegRecordID
            // 
            this.cboBegRecordID.FormattingEnabled = true;
            this.cboBegRecordID.Location = new System.Drawing.Point(95, 42);
            this.cboBegRecordID.Name = "cboBegRecordID";
            this.cboBegRecordID.Size = new System.Drawing.Size(110, 28);
            this.cboBegRecordID.TabIndex = 187;
            this.cboBegRecordID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepName_MouseDown);
            // 
            // lbRecordName
            // 
            this.lbRecordName.AutoSize = true;
            this.lbRecordName.Location = new System.Drawing.Point(16, 90);
            this.lbRecordName.Name = "lbRecordName";
            this.lbRecordName.Size = new System.Drawing.Size(73, 20);
            this.lbRecordName.TabIndex = 186;
            this.lbRecordName.Text = "分錄名稱";
            this.lbRecordName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRecordID
            // 
            this.lbRecordID.AutoSize = true;
            this.lbRecordID.Location = new System.Drawing.Point(16, 45);
            this.lbRecordID.Name = "lbRecordID";
            this.lbRecordID.Size = new System.Drawing.Size(73, 20);
            this.lbRecordID.TabIndex = 185;
            this.lbRecordID.Text = "分錄代碼";
            this.lbRecordID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // frmBAS130Query
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 197);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBAS130Query";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "常用分錄搜尋";
            this.Load += new System.EventHandler(this.frmBAS130Query_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.ComboBox cboRecordName;
        internal System.Windows.Forms.Label lbRecordID;
        internal System.Windows.Forms.ComboBox cboEndRecordID;
        internal System.Windows.Forms.Label lbRecordName;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox cboBegRecordID;
        private System.Windows.Forms.TextBox txName;
        private System.Windows.Forms.TextBox txEndID;
        private System.Windows.Forms.TextBox txBegID;
    }
}
