/*
 * Lets the user choose between backing up then deleting the database, or only deleting it, before
 * a rebuild. The form only collects input: OK and Cancel close it through their DialogResult, and
 * the caller reads the public chkDeleteOnly and txtBackupPath afterwards, so no path is checked
 * here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ACCWIN
{
    /// <summary>
    /// 重建資料庫: asks how the login's "重建資料庫" goes on. With chkDeleteOnly unchecked the login
    /// first backs the database up to txtBackupPath, then deletes it; checked, it only deletes it.
    /// The program creates a fresh database at its next start.
    /// </summary>
    public class frmResetDB : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblMessage;
        private Label lblBackupPath;
        public CheckBox chkDeleteOnly;
        public TextBox txtBackupPath;
        private Button butBrowse;
        private Button butOK;
        private Button butCancel;
        private SaveFileDialog SaveFileDialog1;

        public frmResetDB()
        {
            InitializeComponent();
        }

        private void chkDeleteOnly_CheckedChanged(object sender, EventArgs e)
        {
            // While delete-only is checked, the path box and Browse are disabled so the path
            // cannot be edited, but any text already in it is kept.
            this.txtBackupPath.Enabled = !this.chkDeleteOnly.Checked;
            this.butBrowse.Enabled = !this.chkDeleteOnly.Checked;
        }

        private void butBrowse_Click(object sender, EventArgs e)
        {
            // The suggested file name ends with today's date as yyyyMMdd, and the dialog's
            // DefaultExt adds .HDB when the user types no extension.
            this.SaveFileDialog1.FileName = "jalroNexAcc4_" + DateTime.Today.ToString("yyyyMMdd");
            if (this.SaveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtBackupPath.Text = this.SaveFileDialog1.FileName;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.chkDeleteOnly = new CheckBox();
            this.lblBackupPath = new Label();
            this.txtBackupPath = new TextBox();
            this.butBrowse = new Button();
            this.butOK = new Button();
            this.butCancel = new Button();
            this.SaveFileDialog1 = new SaveFileDialog();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.lblMessage.ForeColor = Color.Firebrick;
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(456, 48);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "重建資料庫會刪除目前的資料庫，所有帳務資料將會清除。\r\n建議先備份資料，再進行重建。";
            // 
            // chkDeleteOnly
            // 
            this.chkDeleteOnly.AutoSize = true;
            this.chkDeleteOnly.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.chkDeleteOnly.Location = new Point(16, 68);
            this.chkDeleteOnly.Name = "chkDeleteOnly";
            this.chkDeleteOnly.Size = new Size(220, 24);
            this.chkDeleteOnly.TabIndex = 1;
            this.chkDeleteOnly.Text = "不備份，直接刪除資料庫";
            this.chkDeleteOnly.UseVisualStyleBackColor = true;
            this.chkDeleteOnly.CheckedChanged += new EventHandler(this.chkDeleteOnly_CheckedChanged);
            // 
            // lblBackupPath
            // 
            this.lblBackupPath.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.lblBackupPath.Location = new Point(12, 104);
            this.lblBackupPath.Name = "lblBackupPath";
            this.lblBackupPath.Size = new Size(80, 24);
            this.lblBackupPath.TabIndex = 2;
            this.lblBackupPath.Text = "備份檔案:";
            // 
            // txtBackupPath
            // 
            this.txtBackupPath.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.txtBackupPath.Location = new Point(96, 101);
            this.txtBackupPath.Name = "txtBackupPath";
            this.txtBackupPath.Size = new Size(292, 29);
            this.txtBackupPath.TabIndex = 3;
            // 
            // butBrowse
            // 
            this.butBrowse.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.butBrowse.Location = new Point(394, 100);
            this.butBrowse.Name = "butBrowse";
            this.butBrowse.Size = new Size(74, 30);
            this.butBrowse.TabIndex = 4;
            this.butBrowse.Text = "瀏覽...";
            this.butBrowse.UseVisualStyleBackColor = true;
            this.butBrowse.Click += new EventHandler(this.butBrowse_Click);
            // 
            // butOK
            // 
            this.butOK.DialogResult = DialogResult.OK;
            this.butOK.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.butOK.Location = new Point(242, 146);
            this.butOK.Name = "butOK";
            this.butOK.Size = new Size(110, 30);
            this.butOK.TabIndex = 5;
            this.butOK.Text = "確定";
            this.butOK.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = DialogResult.Cancel;
            this.butCancel.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.butCancel.Location = new Point(358, 146);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new Size(110, 30);
            this.butCancel.TabIndex = 6;
            this.butCancel.Text = "取消";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // SaveFileDialog1
            // 
            this.SaveFileDialog1.DefaultExt = "HDB";
            this.SaveFileDialog1.Filter = "資料備份檔 (*.HDB)|*.HDB";
            // 
            // frmResetDB
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new Size(480, 188);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.chkDeleteOnly);
            this.Controls.Add(this.lblBackupPath);
            this.Controls.Add(this.txtBackupPath);
            this.Controls.Add(this.butBrowse);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmResetDB";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "重建資料庫";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
