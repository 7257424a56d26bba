using System;
using System.Windows.Forms;
namespace ACCBAS.PrintForm
{
    public class frmBAS170Dlg : ACCBase.Print
    {
        private System.ComponentModel.IContainer components;

        public frmBAS170Dlg()
        {
            InitializeComponent();
        }
        internal System.Windows.Forms.Label lbAccountID;
        internal System.Windows.Forms.ComboBox cboEndAccountID;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox cboBegAccountID;
        /// <summary>帳戶編號範圍 (also read by ACCBNK.ReportForm).</summary>
        public string BegID
        {
            get { return txBegAccountID.Text.Trim(); }
        }
        public string EndID
        {
            get { return txEndAccountID.Text.Trim(); }
        }
        private void cboBegAccountID_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ShowSelectForm(sender);
        }
        private void ShowSelectForm(object sender)
        {
            var f1 = new ACCBase.popupForm.frmSelectData(((ComboBox)sender).Name.Substring(3), false, 0, false);
            f1.SetParentForm = this;

            try
            {
                switch (((ComboBox)sender).Name)
                {
                    case "cboBegAccountID":
                        {
                            f1.OriDataID = txBegAccountID.Text.Trim();
                            if (f1.ShowDialog() == DialogResult.OK)
                            {
                                if (f1.DataID != "")
                                {
                                    txBegAccountID.Text = f1.DataID;
                                    txBegAccountID.Focus();
                                }
                            }

                            break;
                        }
                    case "cboEndAccountID":
                        {
                            f1.OriDataID = txEndAccountID.Text.Trim();
                            if (f1.ShowDialog() == DialogResult.OK)
                            {
                                if (f1.DataID != "")
                                {
                                    txEndAccountID.Text = f1.DataID;
                                    txEndAccountID.Focus();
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
        private void frmBAS170print_Load(object sender, System.EventArgs e)
        {
            SetPopFormBanner(PictureBox1);
            base.PrintOK_Click += frmBAS170print_PrintOK_Click;
        }
        private void frmBAS170print_PrintOK_Click(object sender, System.EventArgs e)
        {
            var f2 = new ReportForm(this);
            f2.ShowDialog(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private TextBox txEndAccountID;
        private TextBox txBegAccountID;
        private void InitializeComponent()
        {
            this.lbAccountID = new System.Windows.Forms.Label();
            this.cboEndAccountID = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.cboBegAccountID = new System.Windows.Forms.ComboBox();
            this.txBegAccountID = new System.Windows.Forms.TextBox();
            this.txEndAccountID = new System.Windows.Forms.TextBox();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBox1.Controls.Add(this.txEndAccountID);
            this.GroupBox1.Controls.Add(this.txBegAccountID);
            this.GroupBox1.Controls.Add(this.lbAccountID);
            this.GroupBox1.Controls.Add(this.cboEndAccountID);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.cboBegAccountID);
            this.GroupBox1.Location = new System.Drawing.Point(126, 7);
            this.GroupBox1.Size = new System.Drawing.Size(367, 148);
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butOK.Location = new System.Drawing.Point(267, 161);
            this.butOK.Size = new System.Drawing.Size(110, 30);
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.Location = new System.Drawing.Point(383, 161);
            this.butCancel.Size = new System.Drawing.Size(110, 30);
            // 
            // PictureBox1
            // 
            this.PictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.PictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.PictureBox1.Image = global::ACCBAS.Properties.Resources.PrintLeft;
            this.PictureBox1.Size = new System.Drawing.Size(120, 197);
            // 
            // lbAccountID
            // 
            this.lbAccountID.AutoSize = true;
            this.lbAccountID.Location = new System.Drawing.Point(16, 45);
            this.lbAccountID.Name = "lbAccountID";
            this.lbAccountID.Size = new System.Drawing.Size(73, 20);
            this.lbAccountID.TabIndex = 191;
            this.lbAccountID.Text = "帳戶編號";
            this.lbAccountID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboEndAccountID
            // 
            this.cboEndAccountID.FormattingEnabled = true;
            this.cboEndAccountID.Location = new System.Drawing.Point(243, 42);
            this.cboEndAccountID.Name = "cboEndAccountID";
            this.cboEndAccountID.Size = new System.Drawing.Size(110, 28);
            this.cboEndAccountID.TabIndex = 195;
            this.cboEndAccountID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegAccountID_MouseDown);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(211, 45);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(25, 20);
            this.Label2.TabIndex = 194;
            this.Label2.Text = "～";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboBegAccountID
            // 
            this.cboBegAccountID.FormattingEnabled = true;
            this.cboBegAccountID.Location = new System.Drawing.Point(95, 42);
            this.cboBegAccountID.Name = "cboBegAccountID";
            this.cboBegAccountID.Size = new System.Drawing.Size(110, 28);
            this.cboBegAccountID.TabIndex = 193;
            this.cboBegAccountID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegAccountID_MouseDown);
            // 
            // txBegAccountID
            // 
            this.txBegAccountID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txBegAccountID.Location = new System.Drawing.Point(95, 42);
            this.txBegAccountID.Name = "txBegAccountID";
            this.txBegAccountID.Size = new System.Drawing.Size(95, 28);
            this.txBegAccountID.TabIndex = 197;
            // 
            // txEndAccountID
            // 
            this.txEndAccountID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txEndAccountID.Location = new System.Drawing.Point(243, 42);
            this.txEndAccountID.Name = "txEndAccountID";
            this.txEndAccountID.Size = new System.Drawing.Size(95, 28);
            this.txEndAccountID.TabIndex = 198;
            // 
            // frmBAS170Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(499, 197);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBAS170Dlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "銀行帳戶列印";
            this.Load += new System.EventHandler(this.frmBAS170print_Load);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
