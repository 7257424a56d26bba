using System;
using System.Windows.Forms;
namespace ACCBAS.PrintForm
{
    public class frmBAS150Dlg : ACCBase.Print
    {
        private System.ComponentModel.IContainer components;

        public frmBAS150Dlg()
        {
            InitializeComponent();
        }
        internal System.Windows.Forms.ComboBox cboSupplierName;
        internal System.Windows.Forms.Label lbSupplierID;
        internal System.Windows.Forms.ComboBox cboEndSupplierID;
        internal System.Windows.Forms.Label lbSupplierName;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox cboBegSupplierID;
        internal string BegID
        {
            get { return txBegSupplierID.Text.Trim(); }
        }
        internal string EndID
        {
            get { return txEndSupplierID.Text.Trim(); }
        }
        internal string Name1
        {
            get { return txName.Text.Trim(); }
        }
        private void cboSupplierName_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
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
                    case "cboSupplierName":
                        {
                            f1.OriDataID = "";
                            if (f1.ShowDialog() == DialogResult.OK)
                            {
                                if (f1.DataID != "")
                                {
                                    txName.Text = f1.DataName;
                                    txName.Focus();
                                }
                            }

                            break;
                        }
                    case "cboBegSupplierID":
                        {
                            f1.OriDataID = txBegSupplierID.Text.Trim();
                            if (f1.ShowDialog() == DialogResult.OK)
                            {
                                if (f1.DataID != "")
                                {
                                    txBegSupplierID.Text = f1.DataID;
                                    txBegSupplierID.Focus();
                                }
                            }

                            break;
                        }
                    case "cboEndSupplierID":
                        {
                            f1.OriDataID = txEndSupplierID.Text.Trim();
                            if (f1.ShowDialog() == DialogResult.OK)
                            {
                                if (f1.DataID != "")
                                {
                                    txEndSupplierID.Text = f1.DataID;
                                    txEndSupplierID.Focus();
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
        private void frmBAS150print_Load(object sender, System.EventArgs e)
        {
            SetPopFormBanner(PictureBox1);
            base.PrintOK_Click += frmBAS150print_PrintOK_Click;
        }
        private void frmBAS150print_PrintOK_Click(object sender, System.EventArgs e)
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

        private TextBox txEndSupplierID;
        private TextBox txBegSupplierID;
        private TextBox txName;
        private void InitializeComponent()
        {
            this.cboSupplierName = new System.Windows.Forms.ComboBox();
            this.lbSupplierID = new System.Windows.Forms.Label();
            this.cboEndSupplierID = new System.Windows.Forms.ComboBox();
            this.lbSupplierName = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.cboBegSupplierID = new System.Windows.Forms.ComboBox();
            this.txBegSupplierID = new System.Windows.Forms.TextBox();
            this.txEndSupplierID = new System.Windows.Forms.TextBox();
            this.txName = new System.Windows.Forms.TextBox();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBox1.Controls.Add(this.txName);
            this.GroupBox1.Controls.Add(this.txEndSupplierID);
            this.GroupBox1.Controls.Add(this.txBegSupplierID);
            this.GroupBox1.Controls.Add(this.cboSupplierName);
            this.GroupBox1.Controls.Add(this.lbSupplierID);
            this.GroupBox1.Controls.Add(this.cboEndSupplierID);
            this.GroupBox1.Controls.Add(this.lbSupplierName);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.cboBegSupplierID);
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
            // cboSupplierName
            // 
            this.cboSupplierName.FormattingEnabled = true;
            this.cboSupplierName.Location = new System.Drawing.Point(95, 87);
            this.cboSupplierName.Name = "cboSupplierName";
            this.cboSupplierName.Size = new System.Drawing.Size(260, 28);
            this.cboSupplierName.TabIndex = 196;
            this.cboSupplierName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboSupplierName_MouseDown);
            // 
            // lbSupplierID
            // 
            this.lbSupplierID.AutoSize = true;
            this.lbSupplierID.Location = new System.Drawing.Point(16, 45);
            this.lbSupplierID.Name = "lbSupplierID";
            this.lbSupplierID.Size = new System.Drawing.Size(73, 20);
            this.lbSupplierID.TabIndex = 191;
            this.lbSupplierID.Text = "廠商編號";
            this.lbSupplierID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboEndSupplierID
            // 
            this.cboEndSupplierID.FormattingEnabled = true;
            this.cboEndSupplierID.Location = new System.Drawing.Point(243, 42);
            this.cboEndSupplierID.Name = "cboEndSupplierID";
            this.cboEndSupplierID.Size = new System.Drawing.Size(110, 28);
            this.cboEndSupplierID.TabIndex = 195;
            this.cboEndSupplierID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboSupplierName_MouseDown);
            // 
            // lbSupplierName
            // 
            this.lbSupplierName.AutoSize = true;
            this.lbSupplierName.Location = new System.Drawing.Point(16, 90);
            this.lbSupplierName.Name = "lbSupplierName";
            this.lbSupplierName.Size = new System.Drawing.Size(73, 20);
            this.lbSupplierName.TabIndex = 192;
            this.lbSupplierName.Text = "廠商簡稱";
            this.lbSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // cboBegSupplierID
            // 
            this.cboBegSupplierID.FormattingEnabled = true;
            this.cboBegSupplierID.Location = new System.Drawing.Point(95, 42);
            this.cboBegSupplierID.Name = "cboBegSupplierID";
            this.cboBegSupplierID.Size = new System.Drawing.Size(110, 28);
            this.cboBegSupplierID.TabIndex = 193;
            this.cboBegSupplierID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboSupplierName_MouseDown);
            // 
            // txBegSupplierID
            // 
            this.txBegSupplierID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txBegSupplierID.Location = new System.Drawing.Point(95, 42);
            this.txBegSupplierID.Name = "txBegSupplierID";
            this.txBegSupplierID.Size = new System.Drawing.Size(95, 28);
            this.txBegSupplierID.TabIndex = 197;
            // 
            // txEndSupplierID
            // 
            this.txEndSupplierID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txEndSupplierID.Location = new System.Drawing.Point(243, 42);
            this.txEndSupplierID.Name = "txEndSupplierID";
            this.txEndSupplierID.Size = new System.Drawing.Size(95, 28);
            this.txEndSupplierID.TabIndex = 198;
            // 
            // txName
            // 
            this.txName.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txName.Location = new System.Drawing.Point(95, 87);
            this.txName.Name = "txName";
            this.txName.Size = new System.Drawing.Size(242, 28);
            this.txName.TabIndex = 199;
            // 
            // frmBAS150Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(499, 197);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBAS150Dlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "廠商資料列印";
            this.Load += new System.EventHandler(this.frmBAS150print_Load);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
