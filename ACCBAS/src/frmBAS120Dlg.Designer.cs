namespace ACCBAS
{
    namespace PrintForm
    {
        partial class frmBAS120Dlg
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

            private void InitializeComponent()
            {
                this.cboType = new System.Windows.Forms.ComboBox();
                this.cboEndItemID = new System.Windows.Forms.ComboBox();
                this.Label2 = new System.Windows.Forms.Label();
                this.cboBegItemID = new System.Windows.Forms.ComboBox();
                this.lbType = new System.Windows.Forms.Label();
                this.lbItemID = new System.Windows.Forms.Label();
                this.lbDepID = new System.Windows.Forms.Label();
                this.cboEndDepNo = new System.Windows.Forms.ComboBox();
                this.label3 = new System.Windows.Forms.Label();
                this.cboBegDepNo = new System.Windows.Forms.ComboBox();
                this.txBegItemID = new System.Windows.Forms.TextBox();
                this.txEndItemID = new System.Windows.Forms.TextBox();
                this.txBegDepNo = new System.Windows.Forms.TextBox();
                this.txEndDepNo = new System.Windows.Forms.TextBox();
                this.GroupBox1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
                this.SuspendLayout();
                // 
                // GroupBox1
                // 
                this.GroupBox1.Controls.Add(this.txEndDepNo);
                this.GroupBox1.Controls.Add(this.txBegDepNo);
                this.GroupBox1.Controls.Add(this.txEndItemID);
                this.GroupBox1.Controls.Add(this.txBegItemID);
                this.GroupBox1.Controls.Add(this.lbDepID);
                this.GroupBox1.Controls.Add(this.cboEndDepNo);
                this.GroupBox1.Controls.Add(this.label3);
                this.GroupBox1.Controls.Add(this.cboBegDepNo);
                this.GroupBox1.Controls.Add(this.cboType);
                this.GroupBox1.Controls.Add(this.lbItemID);
                this.GroupBox1.Controls.Add(this.cboEndItemID);
                this.GroupBox1.Controls.Add(this.lbType);
                this.GroupBox1.Controls.Add(this.Label2);
                this.GroupBox1.Controls.Add(this.cboBegItemID);
                this.GroupBox1.Location = new System.Drawing.Point(126, 5);
                this.GroupBox1.Size = new System.Drawing.Size(367, 153);
                // 
                // butOK
                // 
                this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.butOK.Location = new System.Drawing.Point(267, 162);
                this.butOK.Size = new System.Drawing.Size(110, 30);
                // 
                // butCancel
                // 
                this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.butCancel.Location = new System.Drawing.Point(383, 162);
                this.butCancel.Size = new System.Drawing.Size(110, 30);
                // 
                // PictureBox1
                // 
                this.PictureBox1.BackColor = System.Drawing.SystemColors.Control;
                this.PictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
                this.PictureBox1.Image = ACCBAS.Properties.Resources.PrintLeft;
                this.PictureBox1.Size = new System.Drawing.Size(120, 197);
                // 
                // cboType
                // 
                this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboType.FormattingEnabled = true;
                this.cboType.Items.AddRange(new object[] {
                " 會計科目一覽表             ",
                "科目期初金額明細表",
                "部門期初金額明細表"});
                this.cboType.Location = new System.Drawing.Point(95, 37);
                this.cboType.Name = "cboType";
                this.cboType.Size = new System.Drawing.Size(257, 28);
                this.cboType.TabIndex = 184;
                this.cboType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboType_MouseDown);
                // 
                // cboEndItemID
                // 
                this.cboEndItemID.FormattingEnabled = true;
                this.cboEndItemID.Location = new System.Drawing.Point(242, 71);
                this.cboEndItemID.Name = "cboEndItemID";
                this.cboEndItemID.Size = new System.Drawing.Size(110, 28);
                this.cboEndItemID.TabIndex = 183;
                this.cboEndItemID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboType_MouseDown);
                // 
                // Label2
                // 
                this.Label2.AutoSize = true;
                this.Label2.Location = new System.Drawing.Point(211, 74);
                this.Label2.Name = "Label2";
                this.Label2.Size = new System.Drawing.Size(25, 20);
                this.Label2.TabIndex = 182;
                this.Label2.Text = "～";
                this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // cboBegItemID
                // 
                this.cboBegItemID.FormattingEnabled = true;
                this.cboBegItemID.Location = new System.Drawing.Point(95, 71);
                this.cboBegItemID.Name = "cboBegItemID";
                this.cboBegItemID.Size = new System.Drawing.Size(110, 28);
                this.cboBegItemID.TabIndex = 181;
                this.cboBegItemID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboType_MouseDown);
                // 
                // lbType
                // 
                this.lbType.AutoSize = true;
                this.lbType.Location = new System.Drawing.Point(16, 36);
                this.lbType.Name = "lbType";
                this.lbType.Size = new System.Drawing.Size(73, 20);
                this.lbType.TabIndex = 180;
                this.lbType.Text = "報表型態";
                this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lbItemID
                // 
                this.lbItemID.AutoSize = true;
                this.lbItemID.Location = new System.Drawing.Point(16, 74);
                this.lbItemID.Name = "lbItemID";
                this.lbItemID.Size = new System.Drawing.Size(73, 20);
                this.lbItemID.TabIndex = 179;
                this.lbItemID.Text = "科目編號";
                this.lbItemID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lbDepID
                // 
                this.lbDepID.AutoSize = true;
                this.lbDepID.Location = new System.Drawing.Point(16, 112);
                this.lbDepID.Name = "lbDepID";
                this.lbDepID.Size = new System.Drawing.Size(73, 20);
                this.lbDepID.TabIndex = 185;
                this.lbDepID.Text = "部門編號";
                this.lbDepID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // cboEndDepNo
                // 
                this.cboEndDepNo.FormattingEnabled = true;
                this.cboEndDepNo.Location = new System.Drawing.Point(242, 109);
                this.cboEndDepNo.Name = "cboEndDepNo";
                this.cboEndDepNo.Size = new System.Drawing.Size(110, 28);
                this.cboEndDepNo.TabIndex = 188;
                this.cboEndDepNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboType_MouseDown);
                // 
                // label3
                // 
                this.label3.AutoSize = true;
                this.label3.Location = new System.Drawing.Point(211, 112);
                this.label3.Name = "label3";
                this.label3.Size = new System.Drawing.Size(25, 20);
                this.label3.TabIndex = 187;
                this.label3.Text = "～";
                this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // cboBegDepNo
                // 
                this.cboBegDepNo.FormattingEnabled = true;
                this.cboBegDepNo.Location = new System.Drawing.Point(95, 109);
                this.cboBegDepNo.Name = "cboBegDepNo";
                this.cboBegDepNo.Size = new System.Drawing.Size(110, 28);
                this.cboBegDepNo.TabIndex = 186;
                this.cboBegDepNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboType_MouseDown);
                // 
                // txBegItemID
                // 
                this.txBegItemID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
                this.txBegItemID.Location = new System.Drawing.Point(95, 71);
                this.txBegItemID.Name = "txBegItemID";
                this.txBegItemID.Size = new System.Drawing.Size(95, 28);
                this.txBegItemID.TabIndex = 189;
                // 
                // txEndItemID
                // 
                this.txEndItemID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
                this.txEndItemID.Location = new System.Drawing.Point(242, 71);
                this.txEndItemID.Name = "txEndItemID";
                this.txEndItemID.Size = new System.Drawing.Size(95, 28);
                this.txEndItemID.TabIndex = 190;
                // 
                // txBegDepNo
                // 
                this.txBegDepNo.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
                this.txBegDepNo.Location = new System.Drawing.Point(95, 109);
                this.txBegDepNo.Name = "txBegDepNo";
                this.txBegDepNo.Size = new System.Drawing.Size(95, 28);
                this.txBegDepNo.TabIndex = 191;
                // 
                // txEndDepNo
                // 
                this.txEndDepNo.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
                this.txEndDepNo.Location = new System.Drawing.Point(242, 109);
                this.txEndDepNo.Name = "txEndDepNo";
                this.txEndDepNo.Size = new System.Drawing.Size(95, 28);
                this.txEndDepNo.TabIndex = 192;
                // 
                // frmBAS120Dlg
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.SystemColors.Control;
                this.ClientSize = new System.Drawing.Size(499, 197);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "frmBAS120Dlg";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "會計科目列印";
                this.Load += new System.EventHandler(this.frmBAS120print_Load);
                this.GroupBox1.ResumeLayout(false);
                this.GroupBox1.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
                this.ResumeLayout(false);
            }

            internal System.Windows.Forms.ComboBox cboType;
            internal System.Windows.Forms.Label lbItemID;
            internal System.Windows.Forms.ComboBox cboEndItemID;
            internal System.Windows.Forms.Label lbType;
            internal System.Windows.Forms.Label Label2;
            internal System.Windows.Forms.ComboBox cboBegItemID;
            internal System.Windows.Forms.Label lbDepID;
            internal System.Windows.Forms.ComboBox cboEndDepNo;
            internal System.Windows.Forms.Label label3;
            internal System.Windows.Forms.ComboBox cboBegDepNo;
            private System.Windows.Forms.TextBox txEndDepNo;
            private System.Windows.Forms.TextBox txBegDepNo;
            private System.Windows.Forms.TextBox txEndItemID;
            private System.Windows.Forms.TextBox txBegItemID;
        }
    }
}
