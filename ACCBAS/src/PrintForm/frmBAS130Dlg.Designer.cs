using System;
using System.Windows.Forms;
namespace ACCBAS.PrintForm
{
    public class frmBAS130Dlg : ACCBase.Print
    {
        private System.ComponentModel.IContainer components;

        public frmBAS130Dlg()
        {
            InitializeComponent();
        }
        internal System.Windows.Forms.ComboBox cboRecordName;
        internal System.Windows.Forms.Label lbRecordID;
        internal System.Windows.Forms.ComboBox cboEndRecordID;
        internal System.Windows.Forms.Label lbRecordName;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox cboBegRecordID;
        internal string BegID
        {
            get { return txBegRecordID.Text.Trim(); }
        }
        internal string EndID
        {
            get { return txEndRecordID.Text.Trim(); }
        }
        internal string Name1
        {
            get { return txRecordName.Text.Trim(); }
        }
        private void cboRecordName_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Showselectform(sender);
        }
        private void Showselectform(object sender)
        {
            var f1 = new ACCBase.popupForm.frmSelectData(((ComboBox)sender).Name.Substring(3), false, 0, false);
            f1.SetParentForm = this;

            try
            {
                switch (((ComboBox)sender).Name)
                {
                    case "cboBegRecordID":
                        {
                            f1.OriDataID = txBegRecordID.Text.Trim();
                            if (f1.ShowDialog() == DialogResult.OK)
                            {
                                if ((f1.DataID != " "))
                                {
                                    txBegRecordID.Text = f1.DataID;
                                    txBegRecordID.Focus();
                                }
                            }

                            break;
                        }
                    case "cboEndRecordID":
                        {
                            f1.OriDataID = txEndRecordID.Text.Trim();
                            if (f1.ShowDialog() == DialogResult.OK)
                            {
                                if ((f1.DataID != " "))
                                {
                                    txEndRecordID.Text = f1.DataID;
                                    txEndRecordID.Focus();
                                }
                            }

                            break;
                        }
                    case "cboRecordName":
                        {
                            if (f1.ShowDialog() == DialogResult.OK)
                            {
                                if ((f1.DataID != " "))
                                {
                                    txRecordName.Text = f1.DataName;
                                    txRecordName.Focus();
                                }
                            }

                            break;
                        }
                }
            }
            catch (System.InvalidOperationException)
            {
                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("點擊線段，選取無效", "Error", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(ex.Message, "Error", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }
        private void frmBAS130_PrintOK_Click(object sender, System.EventArgs e)
        {
            var f2 = new ReportForm(this);
            f2.ShowDialog(this);
        }
        private void frmBAS130print_Load(object sender, System.EventArgs e)
        {
            SetPopFormBanner(PictureBox1);
            base.PrintOK_Click += frmBAS130_PrintOK_Click;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private TextBox txEndRecordID;
        private TextBox txBegRecordID;
        private TextBox txRecordName;
        private void InitializeComponent()
        {
            this.cboRecordName = new System.Windows.Forms.ComboBox();
            this.cboEndRecordID = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.cboBegRecordID = new System.Windows.Forms.ComboBox();
            this.lbRecordName = new System.Windows.Forms.Label();
            this.lbRecordID = new System.Windows.Forms.Label();
            this.txBegRecordID = new System.Windows.Forms.TextBox();
            this.txEndRecordID = new System.Windows.Forms.TextBox();
            this.txRecordName = new System.Windows.Forms.TextBox();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBox1.Controls.Add(this.txRecordName);
            this.GroupBox1.Controls.Add(this.txEndRecordID);
            this.GroupBox1.Controls.Add(this.txBegRecordID);
            this.GroupBox1.Controls.Add(this.cboRecordName);
            this.GroupBox1.Controls.Add(this.lbRecordID);
            this.GroupBox1.Controls.Add(this.cboEndRecordID);
            this.GroupBox1.Controls.Add(this.lbRecordName);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.cboBegRecordID);
            this.GroupBox1.Location = new System.Drawing.Point(126, 4);
            this.GroupBox1.Size = new System.Drawing.Size(367, 154);
            // 
            // butOK
            // 
            this.butOK.AutoSize = true;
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
            this.PictureBox1.Image = global::ACCBAS.Properties.Resources.PrintLeft;
            this.PictureBox1.Size = new System.Drawing.Size(120, 197);
            // 
            // cboRecordName
            // 
            this.cboRecordName.FormattingEnabled = true;
            this.cboRecordName.Location = new System.Drawing.Point(95, 90);
            this.cboRecordName.Name = "cboRecordName";
            this.cboRecordName.Size = new System.Drawing.Size(258, 28);
            this.cboRecordName.TabIndex = 184;
            this.cboRecordName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboRecordName_MouseDown);
            // 
            // cboEndRecordID
            // 
            this.cboEndRecordID.FormattingEnabled = true;
            this.cboEndRecordID.Location = new System.Drawing.Point(243, 46);
            this.cboEndRecordID.Name = "cboEndRecordID";
            this.cboEndRecordID.Size = new System.Drawing.Size(110, 28);
            this.cboEndRecordID.TabIndex = 183;
            this.cboEndRecordID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboRecordName_MouseDown);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(211, 49);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(25, 20);
            this.Label2.TabIndex = 182;
            this.Label2.Text = "～";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboBegRecordID
            // 
            this.cboBegRecordID.FormattingEnabled = true;
            this.cboBegRecordID.Location = new System.Drawing.Point(95, 46);
            this.cboBegRecordID.Name = "cboBegRecordID";
            this.cboBegRecordID.Size = new System.Drawing.Size(110, 28);
            this.cboBegRecordID.TabIndex = 181;
            this.cboBegRecordID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboRecordName_MouseDown);
            // 
            // lbRecordName
            // 
            this.lbRecordName.AutoSize = true;
            this.lbRecordName.Location = new System.Drawing.Point(16, 93);
            this.lbRecordName.Name = "lbRecordName";
            this.lbRecordName.Size = new System.Drawing.Size(73, 20);
            this.lbRecordName.TabIndex = 180;
            this.lbRecordName.Text = "分錄名稱";
            this.lbRecordName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRecordID
            // 
            this.lbRecordID.AutoSize = true;
            this.lbRecordID.Location = new System.Drawing.Point(16, 49);
            this.lbRecordID.Name = "lbRecordID";
            this.lbRecordID.Size = new System.Drawing.Size(73, 20);
            this.lbRecordID.TabIndex = 179;
            this.lbRecordID.Text = "分錄代碼";
            this.lbRecordID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txBegRecordID
            // 
            this.txBegRecordID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txBegRecordID.Location = new System.Drawing.Point(95, 46);
            this.txBegRecordID.Name = "txBegRecordID";
            this.txBegRecordID.Size = new System.Drawing.Size(95, 28);
            this.txBegRecordID.TabIndex = 185;
            // 
            // txEndRecordID
            // 
            this.txEndRecordID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txEndRecordID.Location = new System.Drawing.Point(243, 46);
            this.txEndRecordID.Name = "txEndRecordID";
            this.txEndRecordID.Size = new System.Drawing.Size(95, 28);
            this.txEndRecordID.TabIndex = 186;
            // 
            // txRecordName
            // 
            this.txRecordName.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txRecordName.Location = new System.Drawing.Point(95, 90);
            this.txRecordName.Name = "txRecordName";
            this.txRecordName.Size = new System.Drawing.Size(242, 28);
            this.txRecordName.TabIndex = 187;
            // 
            // frmBAS130Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(499, 197);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBAS130Dlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "常用分錄列印";
            this.Load += new System.EventHandler(this.frmBAS130print_Load);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
