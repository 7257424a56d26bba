/*
 * Collects a SQL Server address, login, password and database name, builds a SQL-login connection
 * string from them, and checks it by opening one connection. The test button only reports the
 * outcome. The confirm button runs the same test and closes the dialog with OK only when it
 * passes; the caller then reads DBConnectionString or DataBaseName. Cancel closes the dialog
 * through CancelButton.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCVOU
{
    /// <summary>
    /// 設定連線: the SQL Server of the sales/inventory product (server, login, database). 測試連線
    /// opens it once; 確定 closes with OK when the test passes, and DBConnectionString holds it.
    /// </summary>
    public class frmTestConnection : Form
    {
        private TextBox txServer, txUser, txPassword, txDataBase;

        /// <summary>
        /// 資料庫名稱 (預設值)
        /// </summary>
        public string DataBaseName
        {
            get { return txDataBase.Text.Trim(); }
            set { txDataBase.Text = value; }
        }

        /// <summary>
        /// 連線字串
        /// </summary>
        public string DBConnectionString
        {
            get
            {
                // A new string is built on each read from the current box texts. Server, user and
                // database are trimmed, but the password is taken as typed, so leading or trailing
                // spaces stay part of it.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource = txServer.Text.Trim();
                builder.InitialCatalog = DataBaseName;
                builder.UserID = txUser.Text.Trim();
                builder.Password = txPassword.Text;
                return builder.ConnectionString;
            }
        }

        public frmTestConnection()
        {
            string[] captions = { "伺服器", "帳號", "密碼", "資料庫" };
            TextBox[] boxes = { txServer = new TextBox(), txUser = new TextBox(), txPassword = new TextBox { UseSystemPasswordChar = true }, txDataBase = new TextBox() };
            // Row i puts its caption at y = 23 + 40i and its box at y = 20 + 40i. The four boxes
            // therefore sit at 20, 60, 100 and 140, above the buttons at 185.
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { AutoSize = true, Location = new Point(20, 23 + i * 40), Text = captions[i] });
                boxes[i].Location = new Point(100, 20 + i * 40);
                boxes[i].Size = new Size(260, 28);
                Controls.Add(boxes[i]);
            }
            txServer.Text = @"(local)\SQLExpress";
            Button butTest = new Button { Location = new Point(20, 185), Size = new Size(100, 32), Text = "測試連線" };
            Button butOK = new Button { Location = new Point(150, 185), Size = new Size(100, 32), Text = "確    定" };
            Button butCancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(260, 185), Size = new Size(100, 32), Text = "取    消" };
            butTest.Click += (s, e) => { if (TestConnection()) IFMessage.Show("連線成功!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information); };
            // DialogResult is set only after a successful open, so a failed test leaves the dialog
            // open with the error shown.
            butOK.Click += (s, e) => { if (TestConnection()) DialogResult = DialogResult.OK; };
            Controls.AddRange(new Control[] { butTest, butOK, butCancel });
            CancelButton = butCancel;
            ClientSize = new Size(385, 235);
            Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "設定連線";
        }

        private bool TestConnection()
        {
            try
            {
                // The connection is opened and disposed at once. Any exception, including one from
                // a malformed string, is caught, shown with its message and turned into false.
                using (SqlConnection conn = new SqlConnection(DBConnectionString))
                {
                    conn.Open();
                }
                return true;
            }
            catch (Exception ex)
            {
                IFMessage.Show("連線失敗:" + Environment.NewLine + ex.Message, "錯誤訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return false;
            }
        }
    }
}
