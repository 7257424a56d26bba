namespace ACCBAS.QueryForm
{
    partial class frmBAS110Query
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
            this.cboDepName = new System.Windows.Forms.ComboBox();
            this.cboEndDepNo = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.cboBegDepNo = new System.Windows.Forms.ComboBox();
            this.lbDepName = new System.Windows.Forms.Label();
            this.lbDepNo = new System.Windows.Forms.Label();
            this.txBegID = new System.Windows.Forms.TextBox();
            this.txEndD = new System.Windows.Forms.TextBox();
            this.txName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(383, 162);
            this.butCancel.Size = new System.Drawing.Size(110, 30);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(267, 162);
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
            this.GroupBox1.Controls.Add(this.txName);
            this.GroupBox1.Controls.Add(this.txEndD);
            this.GroupBox1.Controls.Add(this.txBegID);
            this.GroupBox1.Controls.Add(this.cboDepName);
            this.GroupBox1.Controls.Add(this.cboEndDepNo);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.cboBegDepNo);
            this.GroupBox1.Controls.Add(this.lbDepName);
            this.GroupBox1.Controls.Add(this.lbDepNo);
            this.GroupBox1.Location = new System.Drawing.Point(126, 7);
            this.GroupBox1.Size = new System.Drawing.Size(367, 151);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(120, 197);
            // 
            // cboDepName
            // 
            this.cboDepName.FormattingEnabled = true;
            this.cboDepName.Location = new System.Drawing.Point(95, 87);
            this.cboDepName.Name = "cboDepName";
            this.cboDepName.Size = new System.Drawing.Size(260, 28);
            this.cboDepName.TabIndex = 184;
            this.cboDepName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepName_MouseDown);
            // 
            // cboEndDepNo
            // 
            this.cboEndDepNo.FormattingEnabled = true;
            this.cboEndDepNo.Location = new System.Drawing.Point(245, 42);
            this.cboEndDepNo.Name = "cboEndDepNo";
            this.cboEndDepNo.Size = new System.Drawing.Size(110, 28);
            this.cboEndDepNo.TabIndex = 183;
            this.cboEndDepNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepName_MouseDown);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(212, 45);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(25, 20);
            this.Label2.TabIndex = 182;
            this.Label2.Text = "～";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboBegDepNo
            // 
            this.cboBegDepNo.FormattingEnabled = true;
            this.cboBegDepNo.Location = new System.Drawing.Point(95, 42);
            this.cboBegDepNo.Name = "cboBegDepNo";
            this.cboBegDepNo.Size = new System.Drawing.Size(110, 28);
            this.cboBegDepNo.TabIndex = 181;
            this.cboBegDepNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepName_MouseDown);
            // 
            // lbDepName
            // 
            this.lbDepName.AutoSize = true;
            this.lbDepName.Location = new System.Drawing.Point(16, 90);
            this.lbDepName.Name = "lbDepName";
            this.lbDepName.Size = new System.Drawing.Size(73, 20);
            this.lbDepName.TabIndex = 180;
            this.lbDepName.Text = "部門名稱";
            this.lbDepName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDepNo
            // 
            this.lbDepNo.AutoSize = true;
            this.lbDepNo.Location = new System.Drawing.Point(16, 45);
            this.lbDepNo.Name = "lbDepNo";
            this.lbDepNo.Size = new System.Drawing.Size(73, 20);
            this.lbDepNo.TabIndex = 179;
            this.lbDepNo.Text = "部門代碼";
            this.lbDepNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txBegID
            // 
            this.txBegID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txBegID.Location = new System.Drawing.Point(95, 42);
            this.txBegID.Name = "txBegID";
            this.txBegID.Size = new System.Drawing.Size(95, 28);
            this.txBegID.TabIndex = 201;
            // 
            // txEndD
            // 
            this.txEndD.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txEndD.Location = new System.Drawing.Point(245, 42);
            this.txEndD.Name = "txEndD";
            this.txEndD.Size = new System.Drawing.Size(95, 28);
            this.txEndD.TabIndex = 202;
            // 
            // txName
            // 
            this.txName.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txName.Location = new System.Drawing.Point(95, 87);
            this.txName.Name = "txName";
            this.txName.Size = new System.Drawing.Size(245, 28);
            this.txName.TabIndex = 203;
            // 
            // frmBAS110Query
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(499, 197);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBAS110Query";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "部門資料搜尋";
            this.Load += new System.EventHandler(this.frmBAS110Query_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.ComboBox cboDepName;
        internal System.Windows.Forms.ComboBox cboEndDepNo;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox cboBegDepNo;
        internal System.Windows.Forms.Label lbDepName;
        internal System.Windows.Forms.Label lbDepNo;
        private System.Windows.Forms.TextBox txName;
        private System.Windows.Forms.TextBox txBegID;
        private System.Windows.Forms.TextBox txEndD;
    }
}
