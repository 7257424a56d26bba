/*
 * A dialog that gathers a SQL Server host, instance and login, tests them, and then records the
 * server. The Test button copies the inputs into `sqlHelper` and validates them. It then opens the
 * `Master` database and, on success, switches the form to `Ready`. That state is the only way
 * `butOK` becomes enabled. The OK handler shows a `WaitForResponse` form on a second thread and
 * checks the main database. On success it writes the server into `SQLConnection.config`. `thStop`,
 * raised through the wait form's `CallBack`, then sets `DialogResult.OK` only if that write
 * happened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.ServiceProcess;
using RHTools;
using com.jalroNex.IFComponents.IFMessageBox;
using System.Threading;

namespace ACCDBAccess {
    public partial class frmMainConnect : Form {
        private string _serverName = "";
        private string _instance = "";
        private string _user = "";
        private string _pwd = "";
        private string _lastError;

        /// <summary>
        /// `Ready` means the last Test succeeded: inputs are locked and OK is enabled. `NotReady`
        /// is the starting state and the state after a failed main-database check.
        /// </summary>
        private enum frmType { Ready = 0, NotReady = 1 }
        private frmType currentType = frmType.NotReady;
        private SQLHelper sqlHelper = new SQLHelper();
        private string _connectionString;
        /// <summary>
        /// Static, so one value is shared by every instance of this form. It is false while the OK
        /// handler works and true once it finishes.
        /// </summary>
        internal static bool blnCLoseTH;
        private WaitForResponse frm;
        private Thread th;
        private delegate void delegateCloseTh(ref object obj);
        private string DatabaseMain {
            get {
                return "i-FreelancerACC4-0001";
            }
        }
        /// <summary>
        /// While true, `frmMainConnect_FormClosing` cancels every close attempt, so the dialog
        /// cannot close during the OK handler's check.
        /// </summary>
        private bool NotCanClose = false;
        public frmMainConnect() {
            InitializeComponent();
        }
        private bool blnCanClose;

        private bool blnCanCancel = true;

        /// <summary>
        /// 取這台電腦上面的資料庫服務名稱清單
        /// </summary>
        private void GetServerList() {
            // Fills the instance list from local Windows services. If the service list cannot be
            // read, the list comes out empty.
            cboInstances.DataBindings.Clear();

            ServiceController[] srvCry;
            try {
                srvCry = System.ServiceProcess.ServiceController.GetServices();
            }
            catch (Exception) {
                // No Windows service list here (Mono throws): no instance is listed.
                srvCry = new ServiceController[0];
            }
            string serverName = "";
            DataTable servers = new DataTable("Instances");
            DataColumn colDescription = new DataColumn();
            colDescription.DataType = System.Type.GetType("System.String");
            colDescription.ColumnName = "InstanceName";

            DataColumn colValue = new DataColumn();
            colValue.DataType = System.Type.GetType("System.String");
            colValue.ColumnName = "InstanceValue";

            servers.Columns.AddRange(
                new DataColumn[] { colDescription, colValue });

            for (int i = 0; i < srvCry.Length - 1; i++) {
                // A service whose display name contains `SQL Server (` is treated as an instance.
                // Removing that prefix and every `)` yields its name, e.g. `SQL Server
                // (SQLEXPRESS)` becomes `SQLEXPRESS`.
                if (srvCry[i].DisplayName.IndexOf("SQL Server (", 0) >= 0) {
                    serverName = srvCry[i].DisplayName;
                    serverName = serverName.Replace("SQL Server (", "");
                    serverName = serverName.Replace(")", "");
                    // `MSSQLSERVER` is the default instance. It is stored with an empty value, so
                    // the connection uses the host name alone.
                    if (serverName == "MSSQLSERVER") {
                        DataRow myRow = servers.NewRow();
                        myRow["InstanceName"] = "預設執行個體" + (srvCry[i].Status == ServiceControllerStatus.Running ? "(執行中)" : "(停止中)");
                        myRow["InstanceValue"] = "";
                        servers.Rows.Add(myRow);
                    }
                    else {
                        DataRow myRow = servers.NewRow();
                        myRow["InstanceName"] = serverName + (srvCry[i].Status == ServiceControllerStatus.Running ? "(執行中)" : "(停止中)");
                        myRow["InstanceValue"] = serverName;
                        servers.Rows.Add(myRow);
                    }
                }
            }
            cboInstances.DataSource = servers;
            cboInstances.DisplayMember = "InstanceName";
            cboInstances.ValueMember = "InstanceValue";

            cboInstances.DataBindings.Clear();

            txInstance.DataBindings.Clear();
            // The text box is bound to the same `DataTable` as the combo box, so it follows the
            // combo's current row. It shows the display text, including the running or stopped
            // suffix.
            txInstance.DataBindings.Add(new Binding("Text", servers, "InstanceName"));
        }

        /// <summary>
        /// The list is rebuilt on each click, but only when the host is `(local)`, since it lists
        /// services on this machine.
        /// </summary>
        private void cboInstances_Click(object sender, EventArgs e) {
            if (txServer.Text == "(local)") {
                GetServerList();
            }
        }

        private void butTest_Click(object sender, EventArgs e) {
            if (txInstance.Text.Trim() == "") {
                IFMessage.Show("未選擇具名執行個體", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);

            }
            sqlHelper.Server = txServer.Text;
            // For `(local)` the instance is the selected row's `InstanceValue`, which is empty for
            // the default instance. `Convert.ToString` turns a null selection into an empty
            // string. For any other host the typed text is used.
            sqlHelper.Instance = txServer.Text == "(local)" ? Convert.ToString(cboInstances.SelectedValue) : txInstance.Text;
            sqlHelper.Account = txtUser.Text;
            sqlHelper.Password = txtPwd.Text;

            // `CheckInputValue` reads the values just copied into `sqlHelper`, so the assignments
            // above must come first.
            if (CheckInputValue()) {
                if (sqlHelper.TestConnection("Master")) {
                    if (txServer.Text == "(local)") {
                        IFMessage.Show("測試連線 Master 資料庫成功。", "訊息", IFMessageBoxButtons.OK);
                    }
                    else {
                        IFMessage.Show("測試連線 Master 資料庫成功。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.None);
                    }
                    // Success locks the inputs and enables OK, so OK always uses the settings that
                    // were just tested.
                    currentType = frmType.Ready;
                    SetControlEnable();
                }
                else {
                    LastError = sqlHelper.LastError;
                    IFMessage.Show(sqlHelper.LastError, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
            else {
                IFMessage.Show(LastError, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return;
            }
        }

        private void butOK_Click(object sender, EventArgs e) {
            NotCanClose = true;
            blnCLoseTH = false;
            blnCanClose = false;
            bool blnHasDB = false;
            //顯示

            frm = new WaitForResponse();
            th = new Thread(new ThreadStart(ShowFrm));
            frm.CallBack += new WaitForResponse.CallBackEventHandler(thStop);
            // The wait form runs `ShowDialog` on its own thread so it stays visible while this
            // thread runs the connection check.
            th.Start();
            Thread.Sleep(1200);

            //檢查資料庫是否存在
            if (sqlHelper.TestConnection(DatabaseMain)) {
                blnHasDB = true;
            }
            else {
                // A failure returns the form to `NotReady`, so the user must pass Test again
                // before OK becomes available.
                butOK.Enabled = false;
                LastError = sqlHelper.LastError;
                currentType = frmType.NotReady;
                SetControlEnable();
            }


            //把連線字串寫進 XML 檔
            if (blnHasDB) {
                XmlControl xmlControl = new XmlControl();
                Microsoft.VisualBasic.Devices.Computer myComputer = new Microsoft.VisualBasic.Devices.Computer();
                string xmlPath = System.IO.Path.Combine(ACCDAL.ProcessDAL.DataObject.SQLConfigPath, "SQLConnection.config");

                // Only the server name is stored, under the key `ServerIP`. The instance and login
                // are not written here.
                xmlControl.AddXmlConnectionString(xmlPath, "ServerIP", sqlHelper.Server);
                // `thStop` reads this flag to decide whether the dialog returns OK.
                blnCanClose = true;
            }
            NotCanClose = false;
            blnCLoseTH = true;
            if (!blnHasDB) {
                IFMessage.Show(LastError, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 檢查輸入的值
        /// </summary>
        private bool CheckInputValue() {
            // An empty server or account fails the check and leaves the message in `LastError` for
            // the caller to show.
            if (sqlHelper.Server == "") {
                LastError = "主機名稱或位址不可空白。";
                return false;
            }
            if (sqlHelper.Account == "") {
                LastError = "登入帳號不可空白";
                return false;
            }

            return true;
        }

        private string LastError {
            get {
                return _lastError;
            }
            set {
                _lastError = value;
            }
        }

        private void SetControlEnable() {
            // OK and Test are always opposite: exactly one of them is enabled.
            butOK.Enabled = (currentType == frmType.Ready);
            butTest.Enabled = (currentType == frmType.NotReady);
            cboInstances.Enabled = (currentType == frmType.NotReady);
            txServer.ReadOnly = (currentType == frmType.Ready);
            if (currentType == frmType.Ready) {
                txInstance.ReadOnly = true;
            }
            else {
                // When not `Ready`, a local host takes its instance from the combo box only. A
                // remote host takes it from the text box only.
                if (txServer.Text == "(local)") {
                    txInstance.ReadOnly = true;
                    cboInstances.Enabled = true;
                }
                else {
                    txInstance.ReadOnly = false;
                    cboInstances.Enabled = false;
                }
                // This branch runs only when not `Ready`, so both fields become editable here.
                txtUser.ReadOnly = (currentType == frmType.Ready);
                txtPwd.ReadOnly = (currentType == frmType.Ready);
            }

        }

        private void ShowFrm() {
            frm.ShowDialog();
        }

        /// <summary>
        /// Switches to the UI thread with `BeginInvoke` when called from another thread. Because of
        /// that, `obj` is not cleared for the original caller. Setting `DialogResult` ends the
        /// dialog when it is shown modally.
        /// </summary>
        private void thStop(ref object obj) {
            if (this.InvokeRequired) {
                delegateCloseTh dele = new delegateCloseTh(thStop);
                this.BeginInvoke(dele, new object[] { obj });
            }
            else {
                obj = null;
                if (blnCanClose == true) {
                    this.DialogResult = DialogResult.OK;
                }
            }


        }

        /// <summary>
        /// Clearing the instance for a non-local host drops any text filled in from the local list.
        /// </summary>
        private void txServer_TextChanged(object sender, EventArgs e) {
            SetControlEnable();
            if (txServer.Text != "(local)") {
                txInstance.Text = "";
            }
        }

        private void frmMainConnect_Load(object sender, EventArgs e) {
            SetControlEnable();
        }

        private void frmMainConnect_FormClosing(object sender, FormClosingEventArgs e) {
            e.Cancel = NotCanClose;
        }

    }
}
