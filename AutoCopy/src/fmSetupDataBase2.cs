/*
 * Builds its controls by hand in the constructor instead of a designer method, then turns the
 * entered server and login into an SQLHelper when needed. Test and OK each build a fresh helper
 * from the fields as they stand at that moment, so edits made after a test are what OK uses.
 * connStr stays null unless OK is pressed.
 */
using System;
using System.Windows.Forms;

namespace AutoCopy
{
    /// <summary>
    /// 設定資料庫連線: the server and login that SQLHelper turns into the connection string of the
    /// DorneVexAcc database. OK hands the string to AppRun through connStr; Cancel stops setup.
    /// </summary>
    public class fmSetupDataBase2 : Form
    {
        /// <summary>
        /// This is set only in butOK_Click. It stays null when the dialog closes through Cancel or
        /// the window's close box.
        /// </summary>
        public string connStr;

        private TextBox txServer;
        private CheckBox chkWindows;
        private TextBox txtUser;
        private TextBox txtPassword;
        private Button butTest;
        private Button butOK;
        private Button butCancel;

        public fmSetupDataBase2()
        {
            this.txServer = new TextBox();
            this.chkWindows = new CheckBox();
            this.txtUser = new TextBox();
            this.txtPassword = new TextBox();
            this.butTest = new Button();
            this.butOK = new Button();
            this.butCancel = new Button();

            this.Controls.Add(NewLabel("主機名稱或IP位址", 15));
            this.txServer.SetBounds(130, 12, 180, 22);
            // The defaults point at the local server with the sa login, and the password starts
            // empty.
            this.txServer.Text = "(local)";
            this.chkWindows.SetBounds(130, 42, 180, 22);
            this.chkWindows.Text = "Windows 驗證";
            this.Controls.Add(NewLabel("登入名稱：", 75));
            this.txtUser.SetBounds(130, 72, 180, 22);
            this.txtUser.Text = "sa";
            this.Controls.Add(NewLabel("密       碼：", 105));
            this.txtPassword.SetBounds(130, 102, 180, 22);
            this.txtPassword.PasswordChar = '*';
            this.butTest.SetBounds(15, 140, 90, 28);
            this.butTest.Text = "測試連線";
            this.butTest.Click += new EventHandler(this.butTest_Click);
            this.butOK.SetBounds(120, 140, 90, 28);
            this.butOK.Text = "確定";
            this.butOK.Click += new EventHandler(this.butOK_Click);
            this.butCancel.SetBounds(220, 140, 90, 28);
            this.butCancel.Text = "取消";
            // Cancel closes the form through its DialogResult alone. No handler runs, so connStr
            // is left as it was.
            this.butCancel.DialogResult = DialogResult.Cancel;

            this.Controls.AddRange(new Control[] { this.txServer, this.chkWindows, this.txtUser, this.txtPassword, this.butTest, this.butOK, this.butCancel });
            this.AcceptButton = this.butOK;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(330, 185);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "設定資料庫連線";
        }

        /// <summary>
        /// All labels share one left column at x=15 and are 110 wide. Each top is set a few pixels
        /// below its text box so the two line up; for example 75 goes with the user box at 72.
        /// </summary>
        private static Label NewLabel(string text, int top)
        {
            Label label = new Label();
            label.SetBounds(15, top, 110, 20);
            label.Text = text;
            return label;
        }

        private SQLHelper GetHelper()
        {
            SQLHelper helper = new SQLHelper();
            helper.Server = txServer.Text;
            // AuthMode is 1 when Windows authentication is checked and 0 otherwise. The user name
            // and password are copied in both cases.
            helper.AuthMode = chkWindows.Checked ? 1 : 0;
            helper.LoginUser = txtUser.Text;
            helper.Password = txtPassword.Text;
            return helper;
        }

        private void butTest_Click(object sender, EventArgs e)
        {
            // TestConnection shows the error itself when the server cannot be reached.
            if (GetHelper().TestConnection())
            {
                MessageBox.Show("連線成功", this.Text);
            }
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // The database name is fixed. No connection test runs here, so OK accepts settings
            // that were never tested or that failed their test.
            connStr = GetHelper().GetConnectionString("DorneVexAcc");
            this.DialogResult = DialogResult.OK;
        }
    }
}
