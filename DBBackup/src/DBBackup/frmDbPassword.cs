/*
 * Serves both backup and restore, chosen by the isRestore flag given to the constructor. The
 * caller reads EnablePassword, Password and Mark after the dialog closes. For a restore, the
 * caller must set filePath before the dialog is shown, because butOK_Click reads the note from
 * that file.
 */
using System;
using System.Windows.Forms;
using ACCDAL;

namespace DBBackup.DBBackup
{
    /// <summary>
    /// Asks for the optional backup password. On backup, OK fills Mark with the note written
    /// after the backup. On restore, OK reads Mark from filePath; when the note cannot be read the
    /// result is Abort (neither OK nor Cancel), which offers a forced restore.
    /// </summary>
    public class frmDbPassword : Form
    {
        private bool isRestore;

        private System.Windows.Forms.CheckBox chkPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;

        public frmDbPassword(bool isRestore)
        {
            InitializeComponent();
            this.isRestore = isRestore;
            if (isRestore)
            {
                this.Text = "回存密碼";
                chkPassword.Text = "備份檔已設定密碼";
            }
        }

        /// <summary>
        /// The backup file to restore, whose note is read on OK.
        /// </summary>
        public string filePath { get; set; }

        public bool EnablePassword
        {
            get { return chkPassword.Checked; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
        }

        public DBBackup.Mark Mark { get; private set; }

        private void chkPassword_CheckedChanged(object sender, EventArgs e)
        {
            txtPassword.Enabled = chkPassword.Checked;
            if (!chkPassword.Checked)
            {
                // Unchecking clears the text, so Password returns empty whenever the password is
                // turned off.
                txtPassword.Text = "";
            }
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            if (isRestore)
            {
                Mark = new DBBackup().ReadMark(filePath);
                DateTime markDate;
                // A MarkDate that does not parse as a date counts as an unreadable note. The
                // password checkbox and text are not checked at this point.
                this.DialogResult = DateTime.TryParse(Mark.MarkDate, out markDate) ? DialogResult.OK : DialogResult.Abort;
                return;
            }
            DBBackup.Mark mark = new DBBackup.Mark();
            mark.MyProductName = Config.EProductName;
            // MarkDate is written as yyyy/MM/dd, which the restore path later parses with
            // DateTime.TryParse.
            mark.MarkDate = DateTime.Now.ToString("yyyy/MM/dd");
            mark.MarkTime = DateTime.Now.ToString("HH:mm:ss");
            // Enc records only whether a password was chosen, never the password itself.
            mark.Enc = EnablePassword;
            mark.DBType = "SQLite";
            mark.CompanyName = new ACCDAL.ProcessDAL.DataObject().GetSetParameter("comCompanyName");
            mark.DatabaseName = Config.GSqliteFileName;
            mark.SQLEngineVer = new Utility().GetSQLVersion();
            mark.ProductDBVer = new ACCDAL.ProcessDAL.SY180().DBVersion;
            // Mark is assigned only after every field is filled, so an exception in any lookup
            // above leaves Mark unchanged.
            Mark = mark;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.chkPassword = new System.Windows.Forms.CheckBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkPassword
            // 
            this.chkPassword.Location = new System.Drawing.Point(20, 15);
            this.chkPassword.Name = "chkPassword";
            this.chkPassword.Size = new System.Drawing.Size(300, 28);
            this.chkPassword.TabIndex = 0;
            this.chkPassword.Text = "設定備份檔密碼";
            this.chkPassword.CheckedChanged += new System.EventHandler(this.chkPassword_CheckedChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(20, 52);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(60, 25);
            this.lblPassword.Text = "密碼：";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPassword
            // 
            this.txtPassword.Enabled = false;
            this.txtPassword.Location = new System.Drawing.Point(85, 50);
            this.txtPassword.MaxLength = 50;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(235, 29);
            this.txtPassword.TabIndex = 1;
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(110, 95);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(100, 30);
            this.butOK.TabIndex = 2;
            this.butOK.Text = "確定";
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(220, 95);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(100, 30);
            this.butCancel.TabIndex = 3;
            this.butCancel.Text = "取消";
            // 
            // frmDbPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.butOK;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(340, 140);
            this.Controls.Add(this.chkPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDbPassword";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "備份密碼";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
