using System;
using System.Windows.Forms;
namespace ACCBAS.PrintForm
{
    public class frmBAS140Dlg : ACCBase.Print
    {
        private System.ComponentModel.IContainer components;

        public frmBAS140Dlg()
        {
            InitializeComponent();
        }
        internal System.Windows.Forms.ComboBox cboCustomerName;
        internal System.Windows.Forms.Label lbCustomerID;
        internal System.Windows.Forms.ComboBox cboEndCustomerID;
        internal System.Windows.Forms.Label lbCustomerName;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox cboBegCustomerID;
        internal string BegID
        {
            get { return txBegID.Text.Trim(); }
        }
        internal string EndID
        {
            get { return txEndID.Text.Trim(); }
        }
        internal string Name1
        {
            get { return txName.Text.Trim(); }
        }
        private void cboBegCustID_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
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
                    case "cboBegCustomerID":
                        {
                            f1.OriDataID = txBegID.Text.Trim();
                            if (f1.ShowDialog() == DialogResult.OK)
                            {
                                if ((f1.DataID != ""))
                                {
                                    txBegID.Text = f1.DataID;
                                    txBegID.Focus();
                                }
                            }

                            break;
                        }
                    case "cboEndCustomerID":
                        {
                            f1.OriDataID = txEndID.Text.Trim();
                            if (f1.ShowDialog() == DialogResult.OK)
                            {
                                if ((f1.DataID != ""))
                                {
                                    txEndID.Text = f1.DataID;
                                    txEndID.Focus();
                                }
                            }

                            break;
                        }
                    case "cboCustomerName":
                        {
                            f1.OriDataID = "";
                            if (f1.ShowDialog() == DialogResult.OK)
                            {
                                if ((f1.DataID != ""))
                                {
                                    txName.Text = f1.DataName;
                                    txName.Focus();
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

        private void frmBAS140print_Load(object sender, System.EventArgs e)
        {
            SetPopFormBanner(PictureBox1);
            base.PrintOK_Click += frmBAS140_PrintOK_Click;
        }
        private void frmBAS140_PrintOK_Click(object sender, System.EventArgs e)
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

        private TextBox txBegID;
        private TextBox txEndID;
        private TextBox txName;
        private void InitializeComponent()
        {
            this.cboCustomerName = new System.Windows.Forms.ComboBox();
            this.lbCustomerID = new System.Windows.Forms.Label();
            this.cboEndCustomerID = new System.Windows.Forms.ComboBox();
            this.lbCustomerName = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.cboBegCustomerID = new System.Windows.Forms.ComboBox();
            this.txBegID = new System.Windows.Forms.TextBox();
            this.txEndID = new System.Windows.Forms.TextBox();
            this.txName = new System.Windows.Forms.TextBox();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBox1.Controls.Add(this.txName);
            this.GroupBox1.Controls.Add(this.txEndID);
            this.GroupBox1.Controls.Add(this.txBegID);
            this.GroupBox1.Controls.Add(this.cboCustomerName);
            this.GroupBox1.Controls.Add(this.lbCustomerID);
            this.GroupBox1.Controls.Add(this.cboEndCustomerID);
            this.GroupBox1.Controls.Add(this.lbCustomerName);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.cboBegCustomerID);
            this.GroupBox1.Location = new System.Drawing.Point(126, 5);
            this.GroupBox1.Size = new System.Drawing.Size(367, 154);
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
            this.PictureBox1.Image = global::ACCBAS.Properties.Resources.PrintLeft;
            this.PictureBox1.Size = new System.Drawing.Size(120, 197);
            // 
            // cboCustomerName
            // 
            this.cboCustomerName.FormattingEnabled = true;
            this.cboCustomerName.Location = new System.Drawing.Point(95, 87);
            this.cboCustomerName.Name = "cboCustomerName";
            this.cboCustomerName.Size = new System.Drawing.Size(260, 28);
            this.cboCustomerName.TabIndex = 190;
            this.cboCustomerName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegCustID_MouseDown);
            // 
            // lbCustomerID
            // 
            this.lbCustomerID.AutoSize = true;
            this.lbCustomerID.Location = new System.Drawing.Point(16, 45);
            this.lbCustomerID.Name = "lbCustomerID";
            this.lbCustomerID.Size = new System.Drawing.Size(73, 20);
            this.lbCustomerID.TabIndex = 185;
            this.lbCustomerID.Text = "客戶編號";
            this.lbCustomerID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboEndCustomerID
            // 
            this.cboEndCustomerID.FormattingEnabled = true;
            this.cboEndCustomerID.Location = new System.Drawing.Point(243, 42);
            this.cboEndCustomerID.Name = "cboEndCustomerID";
            this.cboEndCustomerID.Size = new System.Drawing.Size(110, 28);
            this.cboEndCustomerID.TabIndex = 189;
            this.cboEndCustomerID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegCustID_MouseDown);
            // 
            // lbCustomerName
            // 
            this.lbCustomerName.AutoSize = true;
            this.lbCustomerName.Location = new System.Drawing.Point(16, 90);
            this.lbCustomerName.Name = "lbCustomerName";
            this.lbCustomerName.Size = new System.Drawing.Size(73, 20);
            this.lbCustomerName.TabIndex = 186;
            this.lbCustomerName.Text = "客戶簡稱";
            this.lbCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(211, 45);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(25, 20);
            this.Label2.TabIndex = 188;
            this.Label2.Text = "～";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboBegCustomerID
            // 
            this.cboBegCustomerID.FormattingEnabled = true;
            this.cboBegCustomerID.Location = new System.Drawing.Point(95, 42);
            this.cboBegCustomerID.Name = "cboBegCustomerID";
            this.cboBegCustomerID.Size = new System.Drawing.Size(110, 28);
            this.cboBegCustomerID.TabIndex = 187;
            this.cboBegCustomerID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegCustID_MouseDown);
            // 
            // txBegID
            // 
            this.txBegID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txBegID.Location = new System.Drawing.Point(95, 42);
            this.txBegID.Name = "txBegID";
            this.txBegID.Size = new System.Drawing.Size(95, 28);
            this.txBegID.TabIndex = 191;
            // 
            // txEndID
            // 
            this.txEndID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txEndID.Location = new System.Drawing.Point(243, 42);
            this.txEndID.Name = "txEndID";
            this.txEndID.Size = new System.Drawing.Size(95, 28);
            this.txEndID.TabIndex = 192;
            // 
            // txName
            // 
            this.txName.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txName.Location = new System.Drawing.Point(95, 87);
            this.txName.Name = "txName";
            this.txName.Size = new System.Drawing.Size(242, 28);
            this.txName.TabIndex = 193;
            // 
            // frmBAS140Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(499, 197);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBAS140Dlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "客戶資料列印";
            this.Load += new System.EventHandler(this.frmBAS140print_Load);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
