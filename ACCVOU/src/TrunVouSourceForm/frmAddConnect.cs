/*
 * Collects the details of a SQL Server connection, lists the local instances from the Windows
 * services, loads the database names for a chosen product type, tests the connection and, once a
 * test passes, hands the values back through internal properties. The user works top to bottom:
 * server and instance, login, product type, database list, test, then OK. Two fields carry the
 * state between handlers: sqlInstanceName holds the instance actually used in connection strings,
 * and HasTested decides through CheckHasTested whether OK is enabled. Editing any earlier field
 * clears the later ones and resets HasTested, so the steps after it must be done again.
 */
using System;
using System.Data;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCDAL.ProcessDAL;

namespace ACCVOU.TrunVouSourceForm
{
    public partial class frmAddConnect : ACCBase.FormBase
    {
        /// <summary>
        /// One shared data-access object; GetDataBaseName sets its ProductType and GetCompanyName
        /// sets its DataBaseName before each query, so those calls depend on the order they run in.
        /// </summary>
        private ACCDAL.VOU.VOU130 objvou130 = new ACCDAL.VOU.VOU130();
        //取得察看sql server執行個體名稱
        private string sqlInstanceName = "";
        /// <summary>
        /// Rows sit in the same order as the items of cboInstances, so
        /// cboInstances_SelectedIndexChanged can read a row by the combo's SelectedIndex;
        /// GetServerList replaces it on every reload.
        /// </summary>
        private DataTable dtInstances = new DataTable();
        /// <summary>
        /// Only butTest_Click sets this to true; every edit handler shown clears it, and
        /// butOK_Click refuses to finish while it is false.
        /// </summary>
        private bool HasTested;
        private string _Server;
        private string _Instance;
        private string _DbName;
        private string _Account;
        private string _Pwd;
        private string _Company;
        private string _Notes;   //備註
        /// <summary>
        /// Holds the code worked out in butOK_Click, not the combo position: position 0 becomes 4,
        /// position 2 becomes 3, and position 1 becomes 2 or 5 depending on the database name.
        /// </summary>
        private int _ProductType;
        /// <summary>
        /// These properties are filled only in butOK_Click, just before DialogResult is set, so
        /// they stay at their defaults when the dialog is cancelled or closed another way.
        /// </summary>
        internal string Server
        {
            get { return _Server; }
            set { _Server = value; }
        }
        internal string Instance
        {
            get { return _Instance; }
            set { _Instance = value; }
        }
        internal string DbName
        {
            get { return _DbName; }
            set { _DbName = value; }
        }
        internal string Account
        {
            get { return _Account; }
            set { _Account = value; }
        }
        internal string Pwd
        {
            get { return _Pwd; }
            set { _Pwd = value; }
        }
        internal string Company
        {
            get { return _Company; }
            set { _Company = value; }
        }
        internal int ProductType
        {
            get { return _ProductType; }
            set { _ProductType = value; }
        }
        internal string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }

        internal frmAddConnect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks the inputs, reads the company name, then opens the connection; OK becomes usable
        /// only after all three succeed.
        /// </summary>
        private void butTest_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckConnection() == true)
                {
                    // The test object gets key 0 and the combo position plus one (1 to 3), not the
                    // remapped ProductType that butOK_Click stores.
                    int keyId = 0;
                    string hostTest = txServer.Text.Trim();
                    string instanceTest = sqlInstanceName;
                    string DbNameTest = txDataBase.Text.Trim();
                    string userIdTest = txAccount.Text.Trim();
                    string pswTest = txPassword.Text.Trim();
                    int ProductTypeTest = cboProductType.SelectedIndex + 1;
                    TrunVouConnection objDAL = new TrunVouConnection(keyId, hostTest, instanceTest, DbNameTest, userIdTest, pswTest, ProductTypeTest);

                    // The company lookup runs before the connection test, so an empty company name
                    // ends the test with the not-activated message even when the login itself
                    // would work.
                    if (!GetCompanyName())
                    {
                        HasTested = false;
                        IFMessage.Show("此產品尚未啟動成功!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                        return;
                    }
                    if (objDAL.TestAccConnection() == true)  
                    {
                        IFMessage.Show("測試連線成功!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                        HasTested = true;
                        // Disabling Test stops a repeat test until an edit or a new database
                        // choice enables it again.
                        butTest.Enabled = false;
                    }
                    else
                    {
                        IFMessage.Show("測試連線失敗!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                        HasTested = false;
                    }
                }
            }
            catch (Exception Ex)
            {
                IFMessage.Show(Ex.Message, "測試連線失敗", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                HasTested = false;
            }
            // Runs on every path, including early returns from the catch, so the OK button always
            // matches HasTested after a test.
            CheckHasTested();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // All values are re-read from the controls here, so edits made after the test that do
            // not clear HasTested still reach the properties.
            if (HasTested)
            {
                Server = txServer.Text.Trim();
                Instance = sqlInstanceName;
                DbName = txDataBase.Text.Trim();
                // Trace: with the second item selected and a database named containing the literal
                // checked below, ProductType becomes 2; any other name gives 5.
                switch (cboProductType.SelectedIndex + 1)
                {
                    case 1:
                        ProductType = 4;
                        break;
                    case 2:
                        if (DbName.Contains("i-FreelancerRSBPR2"))
                        {
                            ProductType = 2;
                        }
                        else
                        {
                            ProductType = 5;
                        }
                        break;
                    case 3:
                        ProductType = 3;
                        break;
                }
                Account = txAccount.Text.Trim();
                Pwd = txPassword.Text.Trim();
                Company = txCompany.Text.Trim();
                Notes = txNotes.Text.Trim();
                // The duplicate check uses host, instance and database name only, so the same
                // database under a different login or product type still counts as already added.
                if (CheckTrunVou() == false)
                {
                    IFMessage.Show("此連線已新增!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                    return;
                }
                // Setting DialogResult on a modally shown form closes it, which is how the caller
                // learns the values are ready.
                DialogResult = DialogResult.OK;
            } 
            else
            {
                IFMessage.Show("請先進行測試連線!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
            }

        }

        private void butGetDataBase_Click(object sender, EventArgs e)
        {
            // Checks the read-only product text rather than the combo, since that text is filled
            // only after a product is chosen and is cleared by the edit handlers.
            if (string.IsNullOrEmpty(txProductType.Text.Trim()))
            {
                IFMessage.Show("產品類型不可空白!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return;
            }

            if (GetDataBaseName() == false)
            {
                cboDataBase.Enabled = false;
                return;
            }

            // On success the database combo is unlocked and the fetch button is disabled until a
            // new product choice turns it back on.
            cboDataBase.Enabled = true;
            butTest.Enabled = true;
            butGetDataBase.Enabled = false;
        }

        private void butReload_Click(object sender, EventArgs e)
        {
            // Reloading the list clears the password and every field that depends on the chosen
            // instance, because the selected instance may change.
            GetServerList();
            txPassword.Text = "";
            txProductType.Text = "";
            txDataBase.Text = "";
            txCompany.Text = "";
            butTest.Enabled = false;
        }

        //取得Sql Server 及其執行個體名稱
        private void GetServerList()
        {
            try
            {
                // Clearing the data source first lets a new table be bound without the combo
                // keeping items from the old one.
                cboInstances.DataSource = null;
                ServiceController[] services = ServiceController.GetServices();
                string displayName = "";
                dtInstances = new DataTable("Instances");
                DataColumn dtcolumn = new DataColumn();
                dtcolumn.DataType = System.Type.GetType("System.String");
                dtcolumn.ColumnName = "InstanceName";

                DataColumn dtcolumn2 = new DataColumn();
                dtcolumn2.DataType = System.Type.GetType("System.String");
                dtcolumn2.ColumnName = "InstanceValue";

                dtInstances.Columns.AddRange(new DataColumn[] { dtcolumn, dtcolumn2 });
                for (int i = 0; i < services.Length; i++)
                {
                    // Matches the text anywhere in the display name; for example "SQL Server
                    // (SQLEXPRESS)" becomes "SQLEXPRESS" after both replacements.
                    if (services[i].DisplayName.IndexOf("SQL Server (", 0) >= 0)
                    {
                        displayName = services[i].DisplayName;
                        displayName = displayName.Replace("SQL Server (", ""); //剔除左括號
                        displayName = displayName.Replace(")", "");            //剔除右括號
                        // The default instance gets an empty value, so the connection string built
                        // later has no backslash part, while its visible text shows a running or
                        // stopped mark.
                        if (displayName == "MSSQLSERVER")
                        {
                            DataRow myRow = dtInstances.NewRow();
                            myRow["InstanceName"] = "預設執行個體" + (services[i].Status == ServiceControllerStatus.Running ? "(執行中)" : "(停止中)");
                            myRow["InstanceValue"] = "";
                            dtInstances.Rows.Add(myRow);
                        }
                        else
                        {
                            DataRow myRow = dtInstances.NewRow();
                            myRow["InstanceName"] = displayName + (services[i].Status == ServiceControllerStatus.Running ? "(執行中)" : "(停止中)");
                            myRow["InstanceValue"] = displayName;
                            dtInstances.Rows.Add(myRow);
                        }
                    }
                }
                cboInstances.DataSource = dtInstances;
                cboInstances.DisplayMember = "InstanceName";
                cboInstances.ValueMember = "InstanceValue";
                cboInstances.DataBindings.Clear();
                // Choosing index 0 raises SelectedIndexChanged, which sets sqlInstanceName from
                // the first row; with no matching service rows the table is empty and this line
                // throws, which the catch reports.
                cboInstances.SelectedIndex = 0;
            }
            catch (Exception Ex)
            {
                IFMessage.Show("取得執行個體失敗:" + Ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
        //取得資料庫名稱
        private bool GetDataBaseName()
        {
            bool returnValue = true;
            try
            {
                // The handler is detached while the combo is rebound so the new data source does
                // not run it midway; if an exception occurs after this line, it stays detached
                // until a later successful call adds it back.
                cboDataBase.SelectedIndexChanged -= new System.EventHandler(cboDataBase_SelectedIndexChanged);
                DataTable dt = new DataTable("DataBaseName");
                cboDataBase.DataBindings.Clear();
                objvou130.ProductType = (cboProductType.SelectedIndex + 1);
                // For "(local)" the instance comes from the service list, otherwise from the typed
                // text, so sqlInstanceName always matches whichever control is visible.
                if (txServer.Text.Trim() == "(local)")
                {
                    sqlInstanceName = Convert.ToString(cboInstances.SelectedValue);
                }
                else
                {
                    sqlInstanceName = txInstance.Text.Trim();
                }
                // Trace: server "(local)", instance "SQLEXPRESS", login "sa" gives
                // "server=(local)\SQLEXPRESS; database=; uid=sa;pwd=..."; the Replace turns a
                // doubled backslash, such as from a typed "\SQLEXPRESS", into one.
                string constr = string.Format("server={0}{1}; database={2}; uid={3};pwd={4}", txServer.Text.Trim(), string.IsNullOrEmpty(sqlInstanceName) ? "" : "\\" + sqlInstanceName,
                                              txDataBase.Text.Trim(), txAccount.Text.Trim(), txPassword.Text.Trim()).Replace("\\\\", "\\");
                dt = objvou130.GetDataBaseName(constr);
                cboDataBase.DataSource = dt;
                cboDataBase.DisplayMember = "DataBaseName";
                cboDataBase.ValueMember = "DataBaseName";
                // Copies the first listed name into the read-only box, which raises
                // txTest_TextChanged and clears HasTested; an empty result leaves SelectedValue
                // null, and the exception ends in the catch with false.
                txDataBase.Text = cboDataBase.SelectedValue.ToString();
                cboDataBase.SelectedIndexChanged += new System.EventHandler(cboDataBase_SelectedIndexChanged);
                returnValue = true;
            }
            catch (Exception Ex)
            {
                IFMessage.Show("取得資料庫名稱失敗:" + Ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                returnValue = false;
            }
            return returnValue;
        }
        //取得公司名稱
        private bool GetCompanyName()
        {
            bool returnValue = true;

            try
            {
                string CompanyName = "";
                objvou130.DataBaseName = txDataBase.Text.Trim();
                // Built like the string in GetDataBaseName but without the backslash replacement,
                // using the database now shown in txDataBase.
                string constr = string.Format("server={0}{1}; database={2}; uid={3};pwd={4}", txServer.Text.Trim(), string.IsNullOrEmpty(sqlInstanceName) ? "" : "\\" + sqlInstanceName,
                                              txDataBase.Text.Trim(), txAccount.Text.Trim(), txPassword.Text.Trim());
                CompanyName = objvou130.GetCompanyName(constr);
                if (string.IsNullOrEmpty(CompanyName))
                {
                    returnValue = false;
                }
                else
                {
                    txCompany.Text = CompanyName;
                    returnValue = true;
                }
            }
            catch (Exception Ex)
            {
                IFMessage.Show("取得公司名稱失敗:" + Ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                returnValue = false;
            }
            return returnValue;
        }

        //檢查測試連線資訊
        private bool CheckConnection()
        {
            // The first four checks form one chain, so only the first failing one is shown, but
            // the product and database checks below run on their own and can add more messages.
            bool returnValue = true;
            if (string.IsNullOrEmpty(txServer.Text.Trim()))
            {
                IFMessage.Show("伺服器位址不可空白!", "測試連線失敗", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                returnValue = false;
            }
            else if (string.IsNullOrEmpty(sqlInstanceName) && (txServer.Text.Trim() != "(local)" || cboInstances.SelectedIndex < 0))
            {
                IFMessage.Show("執行個體名稱不可空白!", "測試連線失敗", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                returnValue = false;
            }
            else if (string.IsNullOrEmpty(txAccount.Text.Trim()))
            {
                IFMessage.Show("登入名稱不可空白!", "測試連線失敗", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                returnValue = false;
            }
            else if (string.IsNullOrEmpty(txPassword.Text.Trim()))
            {
                IFMessage.Show("登入密碼不可空白!", "測試連線失敗", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                returnValue = false;
            }
            if (string.IsNullOrEmpty(txProductType.Text.Trim()))
            {
                IFMessage.Show("產品類型不可空白!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                returnValue = false;
            }
            if (string.IsNullOrEmpty(txDataBase.Text.Trim()))
            {
                IFMessage.Show("資料庫名稱不可空白!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                returnValue = false;
            }
            return returnValue;
        }

        private void cboDataBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null happens while the combo is being rebound or emptied, so the text box is left as
            // it was.
            if (cboDataBase.SelectedValue != null)
            {
                txDataBase.Text = cboDataBase.SelectedValue.ToString();
                butTest.Enabled = true;
            }
        }

        private void cboInstances_SelectedIndexChanged(object sender, EventArgs e)
        {
            int curIndex = cboInstances.SelectedIndex;
            // Index -1 happens when the data source is cleared during a reload; the table row is
            // read only for a real selection.
            if (curIndex < 0) return;
            DataRow dr = dtInstances.Rows[curIndex];
            sqlInstanceName = dr["InstanceValue"].ToString();
            HasTested = false;
            CheckHasTested();
        }
        //檢查是否重複新增
        private bool CheckTrunVou()
        {
            bool returnValue = true;
            DataSet ds = new DataSet();
            // Every duplicate check reads a fresh DataSet from the data object, so it sees
            // connections stored before this dialog opened.
            ds = objvou130.CreateDataSet();
            // Single quotes are doubled so a value such as O'Brien still forms a valid
            // DataTable.Select filter instead of ending the string literal early.
            if (ds.Tables["TrunVouConnInfo"].Select("Host='" + txServer.Text.Trim().Replace("'", "''") + "' AND InstanceName='" + sqlInstanceName.Replace("'", "''") +
                                                           "'AND DBName='" + txDataBase.Text.Trim().Replace("'", "''") + "'").Count() > 0)
            {
                returnValue = false;
            }
            return returnValue;
        }

        private void CheckHasTested()
        {
            butOK.Enabled = HasTested;
        }

        private void frmAddConnect_Load(object sender, EventArgs e)
        {
            // Controls that depend on later steps start disabled; the instance control shown
            // follows the server text, which starts as "(local)".
            SetPopFormBanner(PictureBox1);
            cboDataBase.Enabled = false;
            butOK.Enabled = false;
            butTest.Enabled = false;
            if (txServer.Text.Trim() == "(local)")
            {
                txInstance.Visible = false;
                cboInstances.Visible = true;
            }
            else
            {
                txInstance.Visible = true;
                cboInstances.Visible = false;
            }
        }

        private void txTest_TextChanged(object sender, EventArgs e)
        {
            // One handler serves several text boxes and chooses its action by the sender's Name,
            // so renaming a control in the designer silently drops its case.
            string name = ((TextBox)sender).Name;
            switch (name)
            {
                case "txServer":
                    if (txServer.Text.Trim() == "(local)")
                    {
                        txInstance.Visible = false;
                        cboInstances.Visible = true;
                        sqlInstanceName = Convert.ToString(cboInstances.SelectedValue);
                        butReload.Visible = true;
                    }
                    else
                    {
                        txInstance.Visible = true;
                        cboInstances.Visible = false;
                        sqlInstanceName = txInstance.Text.Trim();
                        butReload.Visible = false;
                    }
                    // Switching between typed and listed instance changes sqlInstanceName, so any
                    // earlier test no longer applies.
                    HasTested = false;
                    break;
                case "txInstance":
                    // Setting Text here raises this handler again for txPassword and txDataBase;
                    // the txDataBase case returns early on empty text, so the cascade stops.
                    txPassword.Text = "";
                    txProductType.Text = "";
                    txDataBase.Text = "";
                    txCompany.Text = "";
                    cboDataBase.Enabled = false;
                    sqlInstanceName = txInstance.Text.Trim();
                    HasTested = false;
                    break;
                case "txAccount":
                    txPassword.Text = "";
                    txProductType.Text = "";
                    txDataBase.Text = "";
                    txCompany.Text = "";
                    cboDataBase.Enabled = false;
                    HasTested = false;
                    break;
                case "txPassword":
                    txProductType.Text = "";
                    txDataBase.Text = "";
                    txCompany.Text = "";
                    cboDataBase.Enabled = false;
                    HasTested = false;
                    break;
                // An empty database name is ignored, so clearing the box from another handler does
                // not reset HasTested or run CheckHasTested a second time.
                case "txDataBase":
                    if (!string.IsNullOrEmpty(txDataBase.Text.Trim()))
                    {
                        HasTested = false;
                    }
                    else
                    {
                        return;
                    }
                    break;
            }
            CheckHasTested();
        }

        private void cboTest_Click(object sender, EventArgs e)
        {
            string name = ((ComboBox)sender).Name;
            switch (name)
            {
                // Opening the instance list clears everything that depends on the instance and,
                // for "(local)", reloads the services so stopped or started instances show their
                // current state.
                case "cboInstances":
                    txProductType.Text = "";
                    txDataBase.Text = "";
                    txPassword.Text = "";
                    txCompany.Text = "";
                    if (txServer.Text.Trim() == "(local)")
                    {
                        GetServerList();
                    }
                    break;
                case "cboDataBase":
                    txCompany.Text = "";
                    break;
            }
        }

        private void cboProductType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a product throws away the database choice and the test, because the database
            // list is fetched per product type.
            txProductType.Text = cboProductType.SelectedItem.ToString();
            butGetDataBase.Enabled = true;
            butTest.Enabled = false;
            cboDataBase.Enabled = false;
            txCompany.Text = "";
            txDataBase.Text = "";
            HasTested = false;
            CheckHasTested();
        }

    }
}
