/*
 * Maintains receivable bills (Type "R") in a master/detail form. RunLoadData fetches the
 * AccBilling master table and the AccBillingDetail history table through objBIL100, binds the
 * groupBox2 text boxes to master columns by name and the grid to the MasterDetail relation, sets
 * column defaults, and assigns bmMaster, dtMaster and dtDetail, which the other methods read, so
 * it must run before them. The add, update, delete and void overrides copy the current master row
 * into a schema-only clone of the dataset; delete and void also copy its history rows; objBIL100
 * then persists the clone. A status change goes through the frmBIL000 dialog opened by ubtMove,
 * after which the history is reloaded. RunControlEnabled, CheckPostButton and
 * OverwriteToolbarState enable or lock controls from the action mode, the status code in txStatus
 * and the IsVoid flag.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ACCBase;
using ACCBase.popupForm;
using ACCBIL.QueryForm;
using ACCBLL;
using ACCDAL.BIL;
using ACCDAL.ProcessDAL;
using ACCPub;
using ACCPub.VOU;
using com.jalroNex.IFComponents.IFMessageBox;
using iFreelancerWinTools;

namespace ACCBIL
{
    /// <summary>
    /// BIL100 的摘要描述。
    /// </summary>
    public class frmBIL100 : frmBase
    {

        #region Data Member

        /// <summary>
        /// Holds the AccBilling master table and the AccBillingDetail history table joined by the
        /// MasterDetail relation; RunLoadData replaces it with a new DataSet on every load, so
        /// bindings and handlers are set up again each time.
        /// </summary>
        private DataSet dsBIL100;
        private DataSet dsUser;
        /// <summary>
        /// Binding manager over AccBilling; ubtMove_Click, ChangeStatus, SelectDetail and
        /// dtDetail_RowDeleting use its Position directly as an index into dtMaster.Rows, so the
        /// bound list and the table rows are taken to be in the same order.
        /// </summary>
        private BindingManagerBase bmMaster/* = null*/;
        /// <summary>
        /// Manager for whatever DataGrid1.DataMember was at load time, either the relation path or
        /// the plain detail table; BeforeUpdateToDataBase ends its pending edit before saving.
        /// </summary>
        private BindingManagerBase bmDetail/* = null*/;

        /// <summary>
        /// Carries the query range, type and void filter into CreateDataSet and performs add,
        /// update, delete and void; RunLookupData and RunLoadData fill its range fields and
        /// frmBIL100_FormClosing resets them.
        /// </summary>
        private BIL100 objBIL100 = BIL100.GetProfile();
        /// <summary>
        /// Filled by btnOpenVou_Click with a single voucher ID and a wide date range just before
        /// the VOU100 form is opened.
        /// </summary>
        private VOU100 objVOU100 = VOU100.GetProfile();
        private ACCDAL.ProcessDAL.GetData objGetData = new GetData();
        private ACCDAL.ProcessDAL.SelectData objSelectData = new ACCDAL.ProcessDAL.SelectData();
        private BIL000 objBIL000 = new BIL000();
        /// <summary>
        /// Start out as empty tables and are swapped for the dataset's own tables in RunLoadData;
        /// before that, the table-indexing methods here would find no rows.
        /// </summary>
        private DataTable dtDetail = new DataTable();
        private DataTable dtMaster = new DataTable();
        private ACCDAL.Utility objUtility = new ACCDAL.Utility();
        private WinAppHelper objWinAppHelper = new ACCDAL.ProcessDAL.WinAppHelper();

        /// <summary>
        /// Default end of the loading range: the last day of the year Parser.MaxDateYear.
        /// RunLoadData uses it whenever the load was not started by a lookup.
        /// </summary>
        private string mstrEndDate = Parser.MaxDateYear + "/12/31";
        /// <summary>
        /// Set to true only by RunLookupData so the next RunLoadData keeps the dates chosen in the
        /// query dialog instead of overwriting them; RunLoadData clears it again right away.
        /// </summary>
        private bool search = false;
        /// <summary>
        /// Read from the SysDecime parameter in RunLoadData and applied to txAmount by
        /// AdjustDecimalFormat.
        /// </summary>
        private int strDecime = 0;//外匯小數位數
        /// <summary>
        /// Filled from the accCur and VouCurrency parameters in RunLoadData; when they differ,
        /// BeforeUpdateToDataBase asks for confirmation before a voucher is generated.
        /// </summary>
        private string accCurSYS = ""; private string accCurVOU = "";//傳票產生前檢查
        #endregion

        #region  Program Members Define
        /// <summary>
        /// 設定並回傳帳本結束日期
        /// </summary>
        private string EndDate
        {
            set
            {
                // When parsing fails, mstrEndDate keeps its previous value and the message is shown.
                if (!(Parser.ParseStringToMaxDateString(value, ref mstrEndDate)))
                {
                    IFMessage.Show("於轉換結束日期失敗:" + Parser.LastErrorMessage + "", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
            get
            {
                return mstrEndDate;
            }
        }
        #endregion

        #region  Windows Control
        private System.ComponentModel.IContainer components;

        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.ComboBox cboBankID;
        internal System.Windows.Forms.TextBox txAccountID;
        internal System.Windows.Forms.TextBox txSupplierID;
        internal System.Windows.Forms.TextBox txSysDate;
        internal System.Windows.Forms.TextBox txSysUser;
        internal System.Windows.Forms.TextBox txNotes;
        internal DecimalText.DecimalText txAmount;
        internal System.Windows.Forms.TextBox txBankID;
        internal System.Windows.Forms.TextBox txCustomerID;
        internal System.Windows.Forms.TextBox txBillingID;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.ComboBox cboCustomerID;
        internal System.Windows.Forms.ComboBox cboID;
        internal iFreelancerWinTools.TWDateTimePicker TwDueDate;
        internal System.Windows.Forms.CheckBox chkTrunVou;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton rdoKind3;
        internal com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton rdoKind2;
        internal com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton rdoKind1;
        private System.Windows.Forms.ComboBox cboDepNo;
        internal System.Windows.Forms.Button ubtMove;
        internal iFreelancerWinTools.TWDateTimePicker TwPreCashDay;
        internal System.Windows.Forms.TextBox txAccountNo;
        internal System.Windows.Forms.TextBox txDepNo;
        internal System.Windows.Forms.TextBox txStatus;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label Label10;
        private System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Label lblBankName;
        internal System.Windows.Forms.Label lblDepName;
        internal System.Windows.Forms.Label lblSupplierName;
        internal System.Windows.Forms.Label lblAcBankName;
        internal System.Windows.Forms.Label lblAcBankID;
        internal System.Windows.Forms.Label lblCustomerName;
        internal System.Windows.Forms.Label lblAcNo;
        internal System.Windows.Forms.TextBox txBillingKind;
        internal System.Windows.Forms.Label lblStatus;
        internal System.Windows.Forms.Button btnOpenVou;
        internal iFreelancerWinTools.TWDateTimePicker TwBillingDate;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn dType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dBillingID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ddKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dVoucherID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSysUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn dUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSysDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn d1;
        internal System.Windows.Forms.Label label16;
        internal System.Windows.Forms.TextBox txUserName;
        internal System.Windows.Forms.TextBox txSysUserIDName;
        /// <summary>
        /// Read-only history grid; its columns bind by DataPropertyName to the detail columns, and
        /// dVoucherID is the cell that RunControlEnabled and btnOpenVou_Click inspect.
        /// </summary>
        internal com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid1;
        #endregion

        #region Constructor
        public frmBIL100()
        {
            InitializeComponent();
        }
        #endregion

        #region Overrid Events

        #region -- Form Events --

        /// <summary>
        /// Applies the base helpers for grid look and text box selection, then turns off column
        /// generation so only the designer columns bound by DataPropertyName appear.
        /// </summary>
        private void frmBIL100_Load(object sender, System.EventArgs e)
        {
            this.SetGridUIFormat(DataGrid1);
            this.SetTextBoxSelectionLength(this);
            this.ControlDataCount();

            this.DataGrid1.AutoGenerateColumns = false;
        }
        #endregion

        #region -- Click Button Events --
        /// <summary>
        /// Opens frmBIL000 with the current bill's ID, status, customer, account and amount so the
        /// user can move the bill to another status; on OK it writes the new status back into the
        /// master row, fills the supplier or collection-account fields the new status needs, and
        /// reloads the history.
        /// </summary>
        private void ubtMove_Click(object sender, System.EventArgs e)
        {
            if (txBillingID.Text.Trim() == "")
            {
                this.ShowErrorMessage("票據號碼空白時，無法異動資料!!");
                return;
            }

            // bmMaster.Position is used as the row index, so the row read here is the one shown in
            // the bound boxes.
            int intPos = bmMaster.Position;
            DataRow dataRow = dtMaster.Rows[intPos];

            // DataType "R" tells the dialog it is handling a receivable bill; the other values
            // describe the bill as it stands now.
            frmBIL000 frmBIL000Form = new frmBIL000();
            frmBIL000Form.objBIL000.DataType = "R";
            frmBIL000Form.objBIL000.DataID = dataRow["BillingID"].ToString();
            frmBIL000Form.objBIL000.DataStatus = dataRow["Status"].ToString();
            frmBIL000Form.objBIL000.DataTarget = dataRow["CustomerID"].ToString();
            frmBIL000Form.objBIL000.DataAccID = dataRow["AccountID"].ToString();
            frmBIL000Form.objBIL000.DataAmount = Convert.ToDecimal(dataRow["Amount"]);
            // The dialog learns whether the bill was entered with voucher generation, copied from
            // the bound checkbox.
            if (chkTrunVou.Checked)
            { frmBIL000Form.TrunVou = true; }
            else
            { frmBIL000Form.TrunVou = false; }


            // Nothing is written back unless the dialog returns OK; a cancelled dialog only leads
            // to the RunControlEnabled call at the end.
            if (frmBIL000Form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                dataRow["Status"] = frmBIL000Form.objBIL000.DataStatus;
                // Status "5" is the one CheckPostButton labels 轉付: the ID returned in DataAccID is
                // stored as the bill's SupplierID.
                if (frmBIL000Form.objBIL000.DataStatus == "5")
                {
                    dataRow["SupplierID"] = frmBIL000Form.objBIL000.DataAccID;
                    // Mono shows a row value set in code in the bound boxes only after a refresh.
                    ((CurrencyManager)bmMaster).Refresh();
                    // Looks up the supplier name for the ID that the refresh just pushed into
                    // txSupplierID.
                    if (!(SetlblName(txSupplierID, lblSupplierName, "SupplierAttribName", "SupplierID", "廠商")))
                    {
                        lblSupplierName.Text = "";
                    }
                }
                else if (frmBIL000Form.objBIL000.DataStatus == "2")
                {
                    dataRow["AccountID"] = frmBIL000Form.objBIL000.DataAccID;
                    ((CurrencyManager)bmMaster).Refresh();
                    // Uses the text box rather than the row, which is why the refresh above must
                    // come first; the first returned row supplies the bank ID, bank name and
                    // account number shown under 帳戶資訊.
                    DataSet ds1 = objGetData.GetAccountValue(txAccountID.Text.Trim());                    
                    dataRow["AcBankID"] = ds1.Tables[0].Rows[0]["BankID"];
                    dataRow["AcBNM"] = ds1.Tables[0].Rows[0]["BankName"];
                    dataRow["AcNo"] = ds1.Tables[0].Rows[0]["AccountNo"];
                   
                }

                ((CurrencyManager)bmMaster).Refresh();
                // After a final refresh, the status label and kind radios are updated and the
                // history rows for the new status are appended by SelectDetail.
                this.CheckPostButton();
                this.SelectDetail();
            }

            // Runs whether or not the dialog was confirmed, so ubtMove and btnOpenVou follow the
            // possibly changed status.
            RunControlEnabled();
        }

        /// <summary>
        /// Opens the voucher form once for each selected history row that carries a voucher number,
        /// narrowing objVOU100 to that one voucher ID with an open end ID and a very wide date
        /// span.
        /// </summary>
        private void btnOpenVou_Click(object sender, System.EventArgs e)
        {
            if (DataGrid1.CurrentRow.Index < 0)
            {
                return;
            }

            foreach (DataGridViewRow dr1 in DataGrid1.SelectedRows)
            {
                // The DBNull check comes first because a null voucher cell is stored as DBNull; a
                // row whose voucher text is empty is skipped as well.
                if (dr1.Cells["dVoucherID"].Value.GetType() != typeof(DBNull) &
                        !String.IsNullOrEmpty(dr1.Cells["dVoucherID"].Value.ToString()))
                {
                    objVOU100.BegID = dr1.Cells["dVoucherID"].Value.ToString();
                    objVOU100.EndID = "";
                    objVOU100.BegDate = "1911/01/01";
                    objVOU100.EndDate = "9990/12/31";
                    objVOU100.Type = "0";
                    this.ToOpenForm("VOU100");
                }
            }
        }
        #endregion

        #region --- KeyEvent ---
        /// <summary>
        /// Rejects a bill number that already exists, and only while adding, since the box is
        /// read-only in every other mode. CheckBillingID returning false is treated as a duplicate;
        /// an empty box skips the check.
        /// </summary>
        private void txBillingID_Validating(object sender, CancelEventArgs e)
        {
            FormActionMode currActionMode = this.CurrActionMode;

            switch (currActionMode)
            {
                case FormActionMode.Adding:
                    try
                    {
                        // The check upper-cases the typed text, so "ab12" is checked as "AB12".
                        string strID = this.txBillingID.Text.ToUpper().Trim();
                        if (!(strID == "") && (objBIL100.CheckBillingID("R", strID) == false))
                        {
                            this.ShowErrorMessage("票據號碼輸入重覆");
                            if (this.CurrActionMode != FormActionMode.Adding)
                            {
                                this.bmMaster.CancelCurrentEdit();
                            }
                            else
                            {
                                this.txBillingID.Text = "";
                            }
                            // Cancelling keeps focus in txBillingID until the user enters a unique
                            // number or leaves it empty.
                            e.Cancel = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                    }

                    break;

                default:
                    break;
            }

        }

        /// <summary>
        /// Filters keystrokes by character code: 8 (backspace) and the ASCII ranges 48–57 (digits),
        /// 97–122 (a–z) and 65–90 (A–Z) pass, and every other key is swallowed; for example '-'
        /// (45) and a space (32) are rejected.
        /// </summary>
        private void txBillingID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 8)
            {
                e.Handled = false;
            }
            else if (Convert.ToInt32(e.KeyChar) >= 48 & Convert.ToInt32(e.KeyChar) <= 57 |
                     Convert.ToInt32(e.KeyChar) >= 97 & Convert.ToInt32(e.KeyChar) <= 122 |
                     Convert.ToInt32(e.KeyChar) >= 65 & Convert.ToInt32(e.KeyChar) <= 90)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        #region --- 資料集事件 ---

        /// <summary>
        /// Runs before a history row is removed and undoes the master fields that the deleted step
        /// had set. A Kind "1" row is marked with a RowError so dtDetail_RowDeleted can restore it.
        /// </summary>
        private void dtDetail_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            int intPos = bmMaster.Position;
            DataRow dataRow = dtMaster.Rows[intPos];
            Object obj = new Object();
            try
            {
                // A Kind that is DBNull or not a string gives null from the 'as' cast below, so no
                // case matches and nothing changes.
                obj = e.Row["Kind"];
                if (obj != null)
                {
                    switch (obj as string)
                    {
                        case "1": // 未兌不能直接刪除
                            // The error is only a marker here; the deletion still goes ahead and
                            // is reversed afterwards in dtDetail_RowDeleted.
                            e.Row.RowError = "未兌歷史資料不可刪除!";

                            break;
                        case "2": // 託收
                            // Removing a collection step clears the account ID and the bank and
                            // account-number text shown in the account labels.
                            dataRow["AccountID"] = "";
                            dataRow["AcBankID"] = "";
                            dataRow["AcBNM"] = "";
                            dataRow["AcNo"] = "";
                            break;
                        case "5":
                            // Removing a transfer step clears the supplier ID and its displayed
                            // name.
                            dataRow["SupplierID"] = "";
                            dataRow["SupplierAttribName"] = "";
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Completes the deletion protocol: a row flagged by dtDetail_RowDeleting is brought back
        /// with RejectChanges and its error cleared, then the master Status is recomputed from the
        /// history and the status label refreshed.
        /// </summary>
        private void dtDetail_RowDeleted(object sender, System.Data.DataRowChangeEventArgs e)
        {
            if (e.Row.HasErrors)
            {
                e.Row.RejectChanges();
                e.Row.RowError = "";
            }

            ChangeStatus();
            CheckPostButton();
        }
        #endregion

        #endregion

        #region Program Code

        /// <summary>
        /// 異動票況
        /// </summary>
        private void CheckPostButton()
        {
            // Position is -1 when the bound list has no rows; in that case the labels and radios
            // are left as they are.
            if (bmMaster.Position == -1)
                return;

            // Maps the status code in the bound txStatus box to its label: 1 未兌, 2 託收, 3 兌現, 4 退票,
            // 5 轉付; any other text leaves the label blank.
            switch (txStatus.Text)
            {
                case "1":
                    lblStatus.Text = "未兌";
                    break;
                case "2":
                    lblStatus.Text = "託收";
                    break;
                case "3":
                    lblStatus.Text = "兌現";
                    break;
                case "4":
                    lblStatus.Text = "退票";
                    break;
                case "5":
                    lblStatus.Text = "轉付";
                    break;
                default:
                    lblStatus.Text = "";
                    break;
            }

            // Reverse of rdoKind1_Click: the BillingKind code 1, 2 or 3 selects the matching
            // radio; any other value leaves the current selection unchanged.
            switch (txBillingKind.Text)
            {
                case "1":
                    rdoKind1.Checked = true;
                    break;
                case "2":
                    rdoKind2.Checked = true;
                    break;
                case "3":
                    rdoKind3.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Sets the current bill's Status from its history rows. Each child row overwrites Status
        /// in turn, so the Kind of the last row returned by GetChildRows wins: kinds "1" then "2"
        /// leave Status "2". With no child rows, Status is not touched.
        /// </summary>
        private void ChangeStatus()
        {
            int intPos = bmMaster.Position;
            DataRow[] chrows = dtMaster.Rows[intPos].GetChildRows("MasterDetail");
            foreach (DataRow dr2 in chrows)
            {
                dtMaster.Rows[intPos]["Status"] = dr2["Kind"];
                if (dr2 == null)
                {
                    dtMaster.Rows[intPos]["Status"] = "1";
                }
            }
        }

        /// <summary>
        /// 載入票據歷史資料
        /// </summary>
        private void SelectDetail(bool acceptChange = true)
        {
            // Reads the type, number and status of the bill under bmMaster and appends the history
            // rows returned for them to AccBillingDetail, copying ten named columns one by one; a
            // null result adds nothing.
            DataSet ds1 = new DataSet();
            string type = dtMaster.Rows[bmMaster.Position]["Type"].ToString();
            string id = dtMaster.Rows[bmMaster.Position]["BillingID"].ToString();
            string status = dtMaster.Rows[bmMaster.Position]["Status"].ToString();
            ds1 = objGetData.SelectBillingDetail(type, id, status);

            if (ds1 != null)
            {
                // Rows are added and the table is not cleared first, so the caller decides what is
                // already in it.
                foreach (DataRow rw in ds1.Tables[0].Rows)
                {
                    DataRow r = this.dsBIL100.Tables["AccBillingDetail"].NewRow();
                    r["Type"] = rw["Type"];
                    r["BillingID"] = rw["BillingID"];
                    r["Kind"] = rw["Kind"];
                    r["MoveDate"] = rw["MoveDate"];
                    r["VoucherID"] = rw["VoucherID"];
                    r["Notes"] = rw["Notes"];
                    r["SysUser"] = rw["SysUser"];
                    r["UserName"] = rw["UserName"];
                    r["SysDate"] = rw["SysDate"];
                    r["MoveKind"] = rw["MoveKind"];
                    dsBIL100.Tables["AccBillingDetail"].Rows.Add(r);
                }

                // With true, AcceptChanges marks the whole dataset unchanged, master edits
                // included; RunAddNewData passes false so its rows keep their pending state.
                if (acceptChange)
                {
                    dsBIL100.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// 檢查key的值代表的名稱
        /// </summary>
        /// <param name="strFieldName"></param>
        /// <param name="strKeyName"></param>
        /// <param name="msgName"></param>
        /// <returns></returns>
        private bool SetlblName(System.Windows.Forms.TextBox sender, Label currlbl, string strFieldName, string strKeyName, string msgName)
        {
            // Validates a code typed into a text box by looking up its name: found, the name goes
            // into currlbl; empty box, the label is cleared. Returns true when the caller should
            // cancel, that is when the code was not found (the box is cleared) or the lookup
            // threw, and false otherwise.
            string strPreValue = "";
            string strValue;
            bool blnCanceled = false;

            try
            {
                strPreValue = sender.Text;
                if (sender.Text != "")
                {
                    strValue = objGetData.GetDataValue(strPreValue, strFieldName, strKeyName);
                    // An empty lookup result is treated as an unknown code.
                    if (strValue != "")
                    {
                        sender.Text = strPreValue;
                        currlbl.Text = strValue;
                    }
                    else
                    {
                        IFMessage.Show("無此" + msgName + "編號，請重新輸入！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
                        sender.Text = "";
                        blnCanceled = true;
                    }
                }
                else
                {
                    currlbl.Text = "";
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                blnCanceled = true;
            }
            return blnCanceled;
        }

        /// <summary>
        /// 顯示選擇表單
        /// </summary>
        /// <param name="sender"></param>
        private void ShowSelectForm(Object sender)
        {
            // The picker is created with the combo name minus its three-letter prefix, so
            // cboBankID asks for "BankID" and cboDepNo for "DepNo". On OK with a non-empty choice,
            // the ID and names are written into the paired text box and labels, and focus moves to
            // the box so its Validating handler runs when the user leaves it.
            frmSelectData newForm = new frmSelectData(((ComboBox)sender).Name.Substring(3), false, 0, false);
            newForm.SetParentForm = this;

            try
            {
                switch (((ComboBox)sender).Name.ToString())
                {
                    case "cboCustomerID":
                        newForm.OriDataID = this.txCustomerID.Text.Trim();
                        if (newForm.ShowDialog() == System.Windows.Forms.DialogResult.OK && newForm.DataID != "")
                        {
                            this.txCustomerID.Text = newForm.DataID;
                            this.lblCustomerName.Text = newForm.DataName;
                            this.txCustomerID.Focus();
                        }
                        break;

                    case "cboAccountID":
                        newForm.OriDataID = this.txAccountID.Text.Trim();
                        if (newForm.ShowDialog() == System.Windows.Forms.DialogResult.OK && newForm.DataID != "")
                        {
                            this.txAccountID.Text = newForm.DataID;
                            this.lblAcBankID.Text = newForm.DataName;
                            this.lblAcBankName.Text = newForm.DataName1;
                            this.lblAcNo.Text = newForm.DataName2;
                            this.txAccountID.Focus();
                        }
                        break;

                    case "cboBankID":
                        newForm.OriDataID = this.txBankID.Text.Trim();
                        if (newForm.ShowDialog() == System.Windows.Forms.DialogResult.OK && newForm.DataID != "")
                        {
                            this.txBankID.Text = newForm.DataID;
                            this.lblBankName.Text = newForm.DataName;
                            this.txBankID.Focus();
                        }
                        break;

                    case "cboDepNo":
                        newForm.OriDataID = this.txDepNo.Text.Trim();
                        if (newForm.ShowDialog() == System.Windows.Forms.DialogResult.OK && newForm.DataID != "")
                        {
                            this.txDepNo.Text = newForm.DataID;
                            this.lblDepName.Text = newForm.DataName;
                            this.txDepNo.Focus();
                        }
                        break;
                    case "cboSupplierID":
                        newForm.OriDataID = this.txSupplierID.Text.Trim();
                        if (newForm.ShowDialog() == System.Windows.Forms.DialogResult.OK && newForm.DataID != "")
                        {
                            this.txSupplierID.Text = newForm.DataID;
                            this.lblSupplierName.Text = newForm.DataName;
                            this.txSupplierID.Focus();
                        }
                        break;

                }
            }
            catch (System.InvalidOperationException)
            {
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        #region -- DorneVexForm Methods  --

        /// <summary>
        /// Loads the bills, rebuilds every binding and default, then reattaches the event handlers.
        /// Because a new DataSet is created on each call, everything tied to the old one is set up
        /// again here, in this order: data, bindings, defaults, managers, handlers, base
        /// registration, parameters, control state.
        /// </summary>
        protected override void RunLoadData()
        {
            objBIL100.Type = "R"; //應收票據

            if (!search)
            {
                // Builds the default start date from the accStart and accMon parameters, e.g.
                // "2024" and "03" give "2024/03/01"; the end is the EndDate property.
                objBIL100.BegDate = objUtility.GetParValue("accStart") + "/" + objUtility.GetParValue("accMon") + "/01";
                objBIL100.EndDate = EndDate;
            }
            search = false;


            dsBIL100 = objBIL100.CreateDataSet();
            // HasOtherStandard becomes true at the first row whose Standard differs from
            // AccStandard, and false only if every row matches; with no rows the loop body never
            // runs and the property keeps its previous value.
            foreach (DataRow dr1 in dsBIL100.Tables[0].Rows)
            {
                if (dr1["Standard"].ToString() != AccStandard)
                {
                    this.HasOtherStandard = true;
                    break;
                }
                else
                {
                    this.HasOtherStandard = false;
                }
            }


            DataSet ds1 = new DataSet();
            string strDepNo = "";
            ds1 = objSelectData.CreateDataSet("DepNo");
            strDepNo = objUtility.GetParValue("accDepNo");

            // Binds by naming convention: every TextBox or DecimalText in groupBox2 with a name
            // longer than two characters is bound to the AccBilling column named by dropping its
            // two-letter prefix, so txBillingID binds BillingID and txAmount binds Amount. The
            // cast requires DecimalText to derive from TextBox.
            foreach (Control ctrl in groupBox2.Controls)
            {
                // The comparison uses the exact runtime type name, so other subclasses of TextBox
                // placed in groupBox2 are not bound.
                if (ctrl.GetType().Name.ToString().ToUpper() == "TEXTBOX" | ctrl.GetType().Name.ToString().ToUpper() == "DECIMALTEXT")
                {
                    System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)ctrl;
                    if (tb.Name.Length > 2)
                    {
                        tb.DataBindings.Clear();
                        tb.DataBindings.Add(new Binding("Text", dsBIL100, "AccBilling." + tb.Name.Substring(2)));
                    }
                }
            }

            DataGrid1.AutoGenerateColumns = false;
            DataGrid1.DataSource = dsBIL100;
            // Mono cannot bind a relation while its parent list is empty: the (empty) detail table stands in
            // until the next load finds bills.
            DataGrid1.DataMember = dsBIL100.Tables["AccBilling"].Rows.Count > 0 ? "AccBilling.MasterDetail" : "AccBillingDetail";

            // Date pickers bind Value with formatting enabled so the row's stored value can be
            // converted to the picker's type.
            TwBillingDate.DataBindings.Clear();
            TwBillingDate.DataBindings.Add(new Binding("Value", dsBIL100, "AccBilling.BillingDate", true));
            TwDueDate.DataBindings.Clear();
            TwDueDate.DataBindings.Add(new Binding("Value", dsBIL100, "AccBilling.DueDate", true));
            TwPreCashDay.DataBindings.Clear();
            TwPreCashDay.DataBindings.Add(new Binding("Value", dsBIL100, "AccBilling.PreCashDay", true));

            // cboID lists every bill number from AccBilling; choosing one moves the master
            // position through cboID_SelectionChangeCommitted.
            cboID.DataSource = dsBIL100;
            cboID.ValueMember = "AccBilling.BillingID";
            txSysUser.DataBindings.Clear();
            txSysUser.DataBindings.Add(("Text"), dsBIL100, "AccBilling.SysUser");
           
            txUserName.DataBindings.Clear();
            txUserName.DataBindings.Add(("Text"), dsBIL100, "AccBilling.UserName");
            txSysUserIDName.DataBindings.Clear();
            txSysUserIDName.DataBindings.Add(("Text"), dsBIL100, "AccBilling.SysUserIDName");
            chkTrunVou.DataBindings.Clear();
            chkTrunVou.DataBindings.Add(new Binding("Checked", dsBIL100, "AccBilling.TrunVou"));

            lblCustomerName.DataBindings.Clear();
            lblCustomerName.DataBindings.Add(new Binding("Text", dsBIL100, "AccBilling.CustomerAttribName"));
            lblDepName.DataBindings.Clear();
            lblDepName.DataBindings.Add(new Binding("Text", dsBIL100, "AccBilling.DepName"));
            lblBankName.DataBindings.Clear();
            lblBankName.DataBindings.Add(new Binding("Text", dsBIL100, "AccBilling.BankAttribName"));
            lblSupplierName.DataBindings.Clear();
            lblSupplierName.DataBindings.Add(new Binding("Text", dsBIL100, "AccBilling.SupplierAttribName"));
            lblAcBankID.DataBindings.Clear();
            lblAcBankID.DataBindings.Add(new Binding("Text", dsBIL100, "AccBilling.AcBankID"));
            lblAcBankName.DataBindings.Clear();
            lblAcBankName.DataBindings.Add(new Binding("Text", dsBIL100, "AccBilling.AcBNM"));
            lblAcNo.DataBindings.Clear();
            lblAcNo.DataBindings.Add(new Binding("Text", dsBIL100, "AccBilling.AcNo"));

            // 設定預設值
            dsBIL100.Tables["AccBilling"].Columns["BillingID"].DefaultValue = "";
            // New bills default to today's date as text for BillingDate, DueDate and PreCashDay,
            // status "1" (未兌), kind "1" and the current user.
            dsBIL100.Tables["AccBilling"].Columns["BillingDate"].DefaultValue
                = String.Format(DateTime.Today.Date.ToString(), "yyyy/MM/dd");
            dsBIL100.Tables["AccBilling"].Columns["Type"].DefaultValue = "R";
            dsBIL100.Tables["AccBilling"].Columns["CustomerID"].DefaultValue = "";
            dsBIL100.Tables["AccBilling"].Columns["SupplierID"].DefaultValue = "";
            dsBIL100.Tables["AccBilling"].Columns["AccountID"].DefaultValue = "";
            dsBIL100.Tables["AccBilling"].Columns["Status"].DefaultValue = "1";
            dsBIL100.Tables["AccBilling"].Columns["SysUser"].DefaultValue = WinAppHelper.GetCurrentUserNo;
            dsBIL100.Tables["AccBilling"].Columns["UserName"].DefaultValue = WinAppHelper.CurrentUserName;
            dsBIL100.Tables["AccBilling"].Columns["SysUserIDName"].DefaultValue = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")";
            dsBIL100.Tables["AccBilling"].Columns["SysDate"].DefaultValue = System.DateTime.Now;
            dsBIL100.Tables["AccBilling"].Columns["BankID"].DefaultValue = "";
            dsBIL100.Tables["AccBilling"].Columns["AccountNo"].DefaultValue = "";
            dsBIL100.Tables["AccBilling"].Columns["DueDate"].DefaultValue
                = String.Format(DateTime.Today.Date.ToString(), "yyyy/MM/dd");
            dsBIL100.Tables["AccBilling"].Columns["Amount"].DefaultValue = 0;
            if (strDepNo != "")
            {
                dsBIL100.Tables["AccBilling"].Columns["DepNo"].DefaultValue = strDepNo;
                // The department name default comes from the Department list filtered by the
                // configured number; the first match is taken, so the configured department is
                // expected to exist there.
                dsBIL100.Tables["AccBilling"].Columns["DepName"].DefaultValue = ds1.Tables["Department"].Select("DepNo='" + strDepNo.Trim() + "'")[0]["DepName"].ToString();
            }
            else { dsBIL100.Tables["AccBilling"].Columns["DepNo"].DefaultValue = ""; }
            dsBIL100.Tables["AccBilling"].Columns["BillingKind"].DefaultValue = "1";
            dsBIL100.Tables["AccBilling"].Columns["PreCashDay"].DefaultValue
                = String.Format(DateTime.Today.Date.ToString(), "yyyy/MM/dd");
            dsBIL100.Tables["AccBilling"].Columns["Notes"].DefaultValue = "";
            dsBIL100.Tables["AccBilling"].Columns["TrunVou"].DefaultValue = 0;
            // New bills start with IsVoid false and no void user or date; RunBeforeVoid fills
            // these three fields.
            dsBIL100.Tables["AccBilling"].Columns["IsVoid"].DefaultValue = false;
            dsBIL100.Tables["AccBilling"].Columns["VoidUserID"].DefaultValue = DBNull.Value;
            dsBIL100.Tables["AccBilling"].Columns["VoidDate"].DefaultValue = DBNull.Value;

            dsBIL100.Tables["AccBillingDetail"].Columns["BillingID"].DefaultValue = "";
            dsBIL100.Tables["AccBillingDetail"].Columns["Type"].DefaultValue = "R";
            dsBIL100.Tables["AccBillingDetail"].Columns["Kind"].DefaultValue = "1";
            dsBIL100.Tables["AccBillingDetail"].Columns["Notes"].DefaultValue = "";
            dsBIL100.Tables["AccBillingDetail"].Columns["MoveDate"].DefaultValue
                = String.Format(DateTime.Today.Date.ToString(), "yyyy/MM/dd");
            dsBIL100.Tables["AccBillingDetail"].Columns["VoucherID"].DefaultValue = "";
            // -------------

            bmMaster = this.BindingContext[dsBIL100, "AccBilling"];
            // Both managers are taken only after the grid's DataMember is set, so on an empty load
            // bmDetail follows the plain detail table.
            bmDetail = this.BindingContext[dsBIL100, DataGrid1.DataMember];
            dtMaster = dsBIL100.Tables["AccBilling"];
            dtDetail = dsBIL100.Tables["AccBillingDetail"];            

            DataGrid1.AutoGenerateColumns = false;

            //Set Event
            this.bmMaster.PositionChanged += new EventHandler(bmMaster_PositionChanged);
            // These subscribe the newly created tables and manager from this load; the ones from
            // an earlier load are discarded with the old dataset.
            this.dtDetail.RowDeleting += new System.Data.DataRowChangeEventHandler(this.dtDetail_RowDeleting);
            this.dtDetail.RowDeleted += new System.Data.DataRowChangeEventHandler(this.dtDetail_RowDeleted);

            //Set Command Object For DataAccessObject
            base.InitDataAccessObject(dsBIL100, "AccBilling", "AccBillingDetail", objBIL100);

            // The status label and radios are set for the first bill before the mode-based control
            // state is applied.
            CheckPostButton();

            // Convert.ToInt32 requires SysDecime to hold a whole number.
            strDecime = Convert.ToInt32(objUtility.GetParValue("SysDecime"));
			accCurSYS = objUtility.GetParValue("accCur");
			accCurVOU = objUtility.GetParValue("VouCurrency");

            RunControlEnabled();
        }

        /// <summary>
        /// Translates the column ID to its display name through ErrorCatch before the base form
        /// shows the "not null" message.
        /// </summary>
        protected override void ShowMessageNoNullAllowed(string ColumnID)
        {
            ACCPub.ErrorCatch eff = new ACCPub.ErrorCatch();
            string strColumnIDCH = eff.GetCHFieldName(ColumnID);

            base.ShowMessageNoNullAllowed(strColumnIDCH);
        }

        /// <summary>
        /// Recomputes which controls can be used from the action mode, the status and the current
        /// history row. The base helper runs first, and the specific rules below then override it.
        /// </summary>
        protected override void RunControlEnabled()
        {
            #region -- 視窗異動模式控制
            SetControlEnabled(groupBox2);
            #endregion

            #region --- 時間控制項輸出格式 ---

            SetTWDateTimePickerShowMode(TwBillingDate);
            SetTWDateTimePickerShowMode(TwDueDate);
            SetTWDateTimePickerShowMode(TwPreCashDay);

            #endregion;

            CheckPostButton();

            // txBillingID and cboID share the same place on the form: the box is editable only
            // while adding, and the combo, used for navigation, is enabled in every other mode.
            txBillingID.ReadOnly = !(CurrActionMode == FormActionMode.Adding);
            cboID.Enabled = !(CurrActionMode == FormActionMode.Adding);
            GroupBox1.Enabled = CurrActionMode == FormActionMode.Adding | CurrActionMode == FormActionMode.Editing;
            // Voucher generation can only be chosen while a bill is being added.
            chkTrunVou.Enabled = CurrActionMode == FormActionMode.Adding;
            // Status moves are blocked during any edit so the dialog never works on an unsaved
            // row.
            ubtMove.Enabled =!(
                CurrActionMode == FormActionMode.Adding | CurrActionMode == FormActionMode.AddingDetail |
                CurrActionMode == FormActionMode.Editing);

            txSysUser.ReadOnly = true;
            txSysUserIDName.ReadOnly = true; // 替代txSysUser
            txSysDate.ReadOnly = true;
            // Supplier and collection account are filled by the move dialog and never typed in
            // directly.
            txSupplierID.ReadOnly = true;
            txAccountID.ReadOnly = true;
            txStatus.ReadOnly = true;

            btnOpenVou.Enabled = false;
            if (DataGrid1.CurrentRow != null)
            {
                // A DBNull cell turns into an empty string here, so rows without a voucher keep
                // the button disabled; it is enabled only in Brows mode.
                if (!String.IsNullOrEmpty(DataGrid1.CurrentRow.Cells["dVoucherID"].Value.ToString()))
                {
                    btnOpenVou.Enabled = CurrActionMode == FormActionMode.Brows;
                }
                else
                {
                    btnOpenVou.Enabled = false;
                }
            }

            // Statuses 3, 4 and 5 (兌現, 退票, 轉付) end the bill's movement, so no further move is
            // offered.
            if ((txStatus.Text == "3") || (txStatus.Text == "4") || (txStatus.Text == "5"))
            {
                ubtMove.Enabled = false;
            }

            AdjustDecimalFormat();
        }

        /// <summary>
        /// Adjusts toolbar buttons for the current bill after the base state is set. A void bill
        /// loses void, edit, update and delete; status 3, 4 or 5 loses edit. ubtMove is enabled
        /// only outside editing, and then only for a bill that is not void and whose status is not
        /// 3, 4 or 5.
        /// </summary>
        protected override void OverwriteToolbarState()
        {
            if (BMaster.Count <= 0 || BMaster.Current == null)
                return;

            bool isVoid = Convert.ToBoolean(((DataRowView)BMaster.Current).Row["IsVoid"]);

            // 作廢票據:
            // 1. 不可作廢
            // 2. 不可異動
            // 3. 不可更新
            // 4. 不可刪除
            if (isVoid is true)
            {
                base.InitButtonEnabled(ButtonType.DataVoid, false);
                base.InitButtonEnabled(ButtonType.DataEdit, false);
                base.InitButtonEnabled(ButtonType.DataUpdate, false);
                base.InitButtonEnabled(ButtonType.DataDelete, false);
            }

            // 支出票據:
            // 1. 不可異動
            if (this.txStatus.Text.Trim() == "3"| this.txStatus.Text.Trim() == "4" | this.txStatus.Text.Trim() == "5")
            {
                base.InitButtonEnabled(ButtonType.DataEdit, false);
            }


            if (this.CurrActionMode == FormActionMode.Adding |
                    this.CurrActionMode == FormActionMode.AddingDetail |
                    this.CurrActionMode == FormActionMode.Editing)
            {
                ubtMove.Enabled = false;
            }
            else
            {
                // The '|' operators bind tighter than '?:', so the whole OR is the condition:
                // status "2" and not void gives true.
                ubtMove.Enabled = isVoid | this.txStatus.Text.Trim() =="3" | this.txStatus.Text.Trim() =="4" | this.txStatus.Text.Trim() == "5" ? false : true;
            }

            AdjustDecimalFormat();
        }

        /// <summary>
        /// Checks the entry before saving and stops at the first failure, focusing the offending
        /// control: bill number, customer and department must be present and the amount above zero.
        /// When a voucher is generated on add, currency, customer accounting items and the bill
        /// date against the account start and closing dates are checked too.
        /// </summary>
        protected override bool BeforeUpdateToDataBase()
        {
            if (txBillingID.Text.Trim() == "")
            {
                ShowMessageNoNullAllowed("BillingID");
                txBillingID.Focus();
                return false;
            }

            if (txCustomerID.Text.Trim() == "")
            {
                ShowMessageNoNullAllowed("CustomerID");
                txCustomerID.Focus();
                return false;
            }

            if (txDepNo.Text.Trim() == "")
            {
                ShowMessageNoNullAllowed("DepNo");
                txDepNo.Focus();
                return false;
            }

            // txAmount text is parsed as a decimal, so "0" or "-5" is rejected with a warning.
            if (Convert.ToDecimal(txAmount.Text.Trim()) <= 0)
            {
                ShowMessage("票面金額不可為零或負數!!", IFMessageBoxIcon.Warning);
                txAmount.Focus();
                return false;
            }

            if (chkTrunVou.Checked && CurrActionMode == FormActionMode.Adding)
            {
                // Only when the system and voucher currencies differ is the user asked to accept a
                // voucher in the system currency at rate 1; anything but OK cancels the save.
                if (this.accCurSYS != this.accCurVOU)
				{
					if (IFMessage.Show("票據只能產生系統幣別傳票(匯率：1)" + Environment.NewLine + "若需外幣轉換請於傳票維護自行登打，是否繼續？", "訊息", IFMessageBoxButtons.OKCancel, IFMessageBoxIcon.Question) != IFMessageBoxDialogResult.OK)
					{
						return false;
					}
				}
                DataSet ds1 = new DataSet();
                ds1 = objGetData.GetCustomerItemValue(txCustomerID.Text);
                // All three item IDs of the customer must be set; the first row of the lookup is
                // used.
                if (ds1.Tables[0].Rows[0]["ARItemID"].ToString() == "" | ds1.Tables[0].Rows[0]["BLItemID"].ToString() == "" | ds1.Tables[0].Rows[0]["PRItemID"].ToString() == "")
                {
                    ShowMessage("客戶資料的會計科目未設定，無法產生傳票!!", IFMessageBoxIcon.Warning);
                    txCustomerID.Focus();
                    return false;
                }

                // 檢查是否已超過起帳日
                if (CheckAccStart(TwBillingDate) == false)
                    return false;

                //檢查是否已過會計帳本結束日期
                if (!this.CheckAccCloseDate(this.TwBillingDate, ""))
                    return false;

                //檢查是否已過月結帳日期
                if (!this.CheckMonthCloseAccountDate(this.TwBillingDate, ""))
                    return false;
            }

            // When the record-count check fails the save is refused, with a message chosen by
            // SY150.ProgramVersion.
            if (DataCount() == false)
            {
                if (new SY150().ProgramVersion == "A")
                {
                    ShowMessage("已達精裝版筆數限制!!", IFMessageBoxIcon.Warning);
                }
                else
                {
                    ShowMessage("程式未啟動，不可儲存!!", IFMessageBoxIcon.Warning);
                }
                return false;
            }

            // Pending grid and detail edits are committed last, so what gets saved includes them.
            this.DataGrid1.EndEdit();
            bmDetail.EndCurrentEdit();

            return true;
        }

        /// <summary>
        /// Marks the current bill void in memory before it is sent. A bill already flagged void is
        /// refused with a warning to refresh; otherwise IsVoid, the current user and the time are
        /// set and the edit is ended so a later copy of the row, as RunVoidData makes, carries
        /// them.
        /// </summary>
        protected override bool RunBeforeVoid()
        {
            try
            {
                DataRow dr = ((DataRowView)this.BMaster.Current).Row;

                if (System.Convert.ToBoolean(dr["IsVoid"]) == true)
                {
                    IFMessage.Show("此票據已作廢，請重整取得最新資訊", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                    return false;
                }

                dr["IsVoid"] = true;
                dr["VoidUserID"] = WinAppHelper.GetCurrentUserNo;
                dr["VoidDate"] = System.DateTime.Now;

                this.BMaster.EndCurrentEdit();
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the query dialog; on OK its ID range, date range and void filter go into objBIL100
        /// and the search flag makes RunLoadData keep those dates.
        /// </summary>
        protected override void RunLookupData()
        {
            frmBIL100Query newForm = new frmBIL100Query();

            if (newForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                objBIL100.BegID = newForm.BegID;
                objBIL100.EndID = newForm.EndID;
                objBIL100.BegDate = newForm.BegDate;
                objBIL100.EndDate = newForm.EndDate;
                objBIL100.Void = newForm.Void;

                search = true;

                this.RunLoadData();
            }
        }

        /// <summary>
        /// Opens the print dialog set to receivable bills.
        /// </summary>
        protected override void RunPrintReport()
        {
            frmBIL100Dlg newForm = new frmBIL100Dlg();
            newForm.Type = "R";
            newForm.ShowDialog();
        }

        #endregion


        #region Event Member

        /// <summary>
        /// Shared MouseDown handler of cboCustomerID, cboDepNo and cboBankID: pressing the combo
        /// opens the picker form instead of a drop-down list.
        /// </summary>
        private void cboCustomerID_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ShowSelectForm(sender);
        }
        #endregion

        private void cboID_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // cboID and bmMaster both list the AccBilling rows in the same order, so the combo
            // index is used as the position.
            BMaster.Position = cboID.SelectedIndex;
            base.Position_Changed();
        }

        /// <summary>
        /// Shared Validating handler of txCustomerID, txDepNo and txBankID. It does nothing in
        /// Brows, None or Cancel mode; otherwise it looks up the code and cancels leaving the box
        /// when SetlblName reports an unknown code or an error.
        /// </summary>
        private void txCustomerID_Validating(object sender, CancelEventArgs e)
        {
            FormActionMode currActionMode = this.CurrActionMode;

            switch (currActionMode)
            {
                case FormActionMode.Brows:
                case FormActionMode.None:
                case FormActionMode.Cancel:
                    return;
            }

            try
            {
                switch (((System.Windows.Forms.TextBox)sender).Name)
                {
                    case "txCustomerID":
                        e.Cancel = SetlblName(((System.Windows.Forms.TextBox)sender), lblCustomerName, "CustomerAttribName", "CustomerID", "客戶");
                        break;

                    case "txDepNo":
                        e.Cancel = SetlblName((System.Windows.Forms.TextBox)sender, lblDepName, "DepName", "DepNo", "部門");
                        break;

                    case "txBankID":
                        e.Cancel = SetlblName(((System.Windows.Forms.TextBox)sender), lblBankName, "BankAttribName", "BankID", "銀行");
                        break;
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Keeps the status label, radios and enabled controls in step with the bill shown after
        /// navigation.
        /// </summary>
        private void bmMaster_PositionChanged(object sender, EventArgs e)
        {
            CheckPostButton();
            RunControlEnabled();
        }

        /// <summary>
        /// Shared Click handler of the three kind radios: the checked one writes its code 1, 2 or 3
        /// into the hidden txBillingKind box, which is bound to BillingKind.
        /// </summary>
        private void rdoKind1_Click(object sender, EventArgs e)
        {

            switch (((RadioButton)sender).Name)
            {
                case "rdoKind1":
                    if (rdoKind1.Checked)
                    {
                        txBillingKind.Text = "1";
                    }
                    break;
                case "rdoKind2":
                    if (rdoKind2.Checked)
                    {
                        txBillingKind.Text = "2";
                    }
                    break;
                case "rdoKind3":
                    if (rdoKind3.Checked)
                    {
                        txBillingKind.Text = "3";
                    }
                    break;
            }
        }

        /// <summary>
        /// On close, clears the ID range and type on objBIL100 and widens its date range to the
        /// same span btnOpenVou_Click uses.
        /// </summary>
        private void frmBIL100_FormClosing(object sender, FormClosingEventArgs e)
        {
            objBIL100.BegID = "";
            objBIL100.EndID = "";
            objBIL100.BegDate = "1911/01/01";
            objBIL100.EndDate = "9990/12/31";
            objBIL100.Type = "";
        }

        /// <summary>
        /// Saves a new bill. Standard starts as AccStandard and is replaced from any
        /// TrunStandardLog row whose CloseDate is on or after the bill date, the last such row
        /// winning. Only the master row is copied into a clone and passed to RunAddData; on success
        /// the history is appended without AcceptChanges. Failures show a message and return false.
        /// </summary>
        protected override bool RunAddNewData()
        {
            bool OKClick = false;
            try
            {
                DataRow dataRow = ((DataRowView)bmMaster.Current).Row;
                DataSet newDs = dsBIL100.Clone();
                frmBIL000 newForm = new frmBIL000();
                DataSet ds1 = objBIL100.GetTurnStandardData();
                string TrunStandard = AccStandard;
                System.DateTime current = Convert.ToDateTime(dataRow["BillingDate"].ToString());
                if (ds1.Tables["TrunStandardLog"].Rows.Count > 0)
                {
                    foreach (DataRow dr1 in ds1.Tables["TrunStandardLog"].Rows)
                    {
                        if (dr1["CloseDate"].ToString() != "")
                        {
                            System.DateTime closeDate = Convert.ToDateTime(dr1["CloseDate"].ToString());
                            if (DateTime.Compare(current, closeDate) <= 0)
                            {
                                // The Standard is the Note text before "轉換", trimmed. A Note
                                // without that text makes IndexOf return -1, so Substring throws
                                // and the catch below reports it and the add returns false.
                                TrunStandard = dr1["Note"].ToString().Substring(0, dr1["Note"].ToString().IndexOf("轉換")).Trim();
                            }
                        }
                    }
                }

                DataRow dr = newDs.Tables["AccBilling"].NewRow();
                // Standard is written to the live row first, so the copied ItemArray and the form
                // both carry it.
                dataRow["Standard"] = TrunStandard;
                dr.ItemArray = dataRow.ItemArray;
                newDs.Tables["AccBilling"].Rows.Add(dr);

                // The checkbox decides whether objBIL100 also generates a voucher during the add.
                if (chkTrunVou.Checked)
                { objBIL100.chkTrunVou = true; }
                else
                { objBIL100.chkTrunVou = false; }

                if (objBIL100.RunAddData(newDs) == true)
                {
                    bool acceptChanges = false;
                    SelectDetail(acceptChanges);
                    OKClick = true;
                }
                else
                {
                    IFMessage.Show(objBIL100.GetMessage(true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                    OKClick = false;
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            return OKClick;
        }

        protected override bool RunUpdateData()
        {
            // Updates send only the master row; history rows are not part of the update copy.
            DataRow dataRow = ((DataRowView)bmMaster.Current).Row;
            DataSet newDs = dsBIL100.Clone();

            DataRow dr = newDs.Tables["AccBilling"].NewRow();
            dr.ItemArray = dataRow.ItemArray;
            newDs.Tables["AccBilling"].Rows.Add(dr);
            if (objBIL100.RunUpdateData(newDs) == true)
            {
                return true;
            }
            IFMessage.Show(objBIL100.GetMessage(true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            return false;
        }

        protected override bool RunDeleteData()
        {
            // Deletion sends the master row together with all its history rows, copied into the
            // cloned tables.
            DataRow dataRow = ((DataRowView)bmMaster.Current).Row;
            DataSet newDs = dsBIL100.Clone();

            DataRow dr = newDs.Tables["AccBilling"].NewRow();
            dr.ItemArray = dataRow.ItemArray;
            newDs.Tables["AccBilling"].Rows.Add(dr);

            DataRow[] chrows = dataRow.GetChildRows("MasterDetail");
            foreach (DataRow dr2 in chrows)
            {
                DataRow dr1 = newDs.Tables["AccBillingDetail"].NewRow();
                dr1.ItemArray = dr2.ItemArray;
                newDs.Tables["AccBillingDetail"].Rows.Add(dr1);
            }
            if (objBIL100.RunDeleteData(newDs) == true)
            {
                IFMessage.Show("資料刪除完成", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                return true;
            }

            IFMessage.Show(objBIL100.GetMessage(true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            return false;
        }

        protected override bool RunVoidData()
        {
            // Voiding sends the same master-plus-history copy as deletion; the IsVoid fields set
            // by RunBeforeVoid are part of the copied ItemArray.
            DataRow dataRow = ((DataRowView)bmMaster.Current).Row;
            DataSet newDs = dsBIL100.Clone();

            DataRow dr = newDs.Tables["AccBilling"].NewRow();
            dr.ItemArray = dataRow.ItemArray;
            newDs.Tables["AccBilling"].Rows.Add(dr);

            DataRow[] chrows = dataRow.GetChildRows("MasterDetail");
            foreach (DataRow dr2 in chrows)
            {
                DataRow dr1 = newDs.Tables["AccBillingDetail"].NewRow();
                dr1.ItemArray = dr2.ItemArray;
                newDs.Tables["AccBillingDetail"].Rows.Add(dr1);
            }

            if (objBIL100.RunVoidData(newDs) == true)
            {
                IFMessage.Show("資料作廢完成", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                return true;
            }

            IFMessage.Show(objBIL100.GetMessage(true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Clicking a history row re-evaluates btnOpenVou for the newly current row.
        /// </summary>
        private void DataGrid1_Click(object sender, EventArgs e)
        {
            RunControlEnabled();
        }

        private void chkTrunVou_Click(object sender, EventArgs e)
        {
            // Voucher generation is undone at once if the bill date already falls in a closed
            // accounting month.
            if ((chkTrunVou.Checked == true) && (this.CheckMonthCloseAccountDate(this.TwBillingDate, "") == false))
            {
                chkTrunVou.Checked = false;
            }
        }

        private void AdjustDecimalFormat()
        {
            // Formats the amount with the decimal count from the SysDecime parameter; both
            // RunControlEnabled and OverwriteToolbarState call this.
            txAmount.SetDisplayText(strDecime);
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, which owns txAmount, then lets the base
            // form release the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Design

        /// <summary>
        /// Designer layout and event wiring. Each lookup combo sits at the same place as its text
        /// box but is 21 px wider, and the text box is added first and so drawn on top, leaving the
        /// combo's right edge exposed as a button that opens the picker; txBillingID covers cboID
        /// the same way. One Validating handler serves three text boxes, one MouseDown handler
        /// three combos and one Click handler three radios.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBIL100));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.components = new System.ComponentModel.Container();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.DataGrid1 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            this.dKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dBillingID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ddKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dVoucherID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSysUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSysDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOpenVou = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txSysUserIDName = new System.Windows.Forms.TextBox();
            this.txUserName = new System.Windows.Forms.TextBox();
            this.lblSupplierName = new System.Windows.Forms.Label();
            this.lblAcBankName = new System.Windows.Forms.Label();
            this.lblAcNo = new System.Windows.Forms.Label();
            this.lblAcBankID = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txCustomerID = new System.Windows.Forms.TextBox();
            this.txBillingID = new System.Windows.Forms.TextBox();
            this.txDepNo = new System.Windows.Forms.TextBox();
            this.txNotes = new System.Windows.Forms.TextBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.txBillingKind = new System.Windows.Forms.TextBox();
            this.cboID = new System.Windows.Forms.ComboBox();
            this.cboCustomerID = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.lblBankName = new System.Windows.Forms.Label();
            this.Label17 = new System.Windows.Forms.Label();
            this.lblDepName = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoKind3 = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.rdoKind2 = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.rdoKind1 = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.txBankID = new System.Windows.Forms.TextBox();
            this.cboDepNo = new System.Windows.Forms.ComboBox();
            this.txAmount = new DecimalText.DecimalText(this.components);
            this.ubtMove = new System.Windows.Forms.Button();
            this.TwPreCashDay = new iFreelancerWinTools.TWDateTimePicker();
            this.txSysUser = new System.Windows.Forms.TextBox();
            this.txAccountNo = new System.Windows.Forms.TextBox();
            this.txSysDate = new System.Windows.Forms.TextBox();
            this.txSupplierID = new System.Windows.Forms.TextBox();
            this.txStatus = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.cboBankID = new System.Windows.Forms.ComboBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.TwBillingDate = new iFreelancerWinTools.TWDateTimePicker();
            this.chkTrunVou = new System.Windows.Forms.CheckBox();
            this.TwDueDate = new iFreelancerWinTools.TWDateTimePicker();
            this.txAccountID = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ulToolbar)).BeginInit();
            this.Panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ulToolbar
            // 
            this.ulToolbar.MenuSettings.ForceSerialization = true;
            this.ulToolbar.ToolbarSettings.ForceSerialization = true;
            // 
            // Panel1
            // 
            this.Panel1.AutoScroll = true;
            this.Panel1.Controls.Add(this.groupBox3);
            this.Panel1.Controls.Add(this.groupBox2);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Panel1.Location = new System.Drawing.Point(0, 31);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(1120, 572);
            this.Panel1.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.DataGrid1);
            this.groupBox3.Controls.Add(this.btnOpenVou);
            this.groupBox3.Location = new System.Drawing.Point(12, 359);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1096, 201);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label14.ForeColor = System.Drawing.Color.Maroon;
            this.label14.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.Location = new System.Drawing.Point(12, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(960, 27);
            this.label14.TabIndex = 0;
            this.label14.Text = "票據異動歷史資料";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DataGrid1
            // 
            this.DataGrid1.AllowUserToAddRows = false;
            this.DataGrid1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(236)))));
            this.DataGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dKind,
            this.dType,
            this.dBillingID,
            this.ddKind,
            this.dDate,
            this.dVoucherID,
            this.dNotes,
            this.dSysUser,
            this.dUserName,
            this.dSysDate,
            this.d1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGrid1.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataGrid1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(189)))), ((int)(((byte)(201)))));
            this.DataGrid1.Location = new System.Drawing.Point(12, 50);
            this.DataGrid1.Name = "DataGrid1";
            this.DataGrid1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DataGrid1.RowHeadersWidth = 35;
            this.DataGrid1.RowTemplate.Height = 24;
            this.DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGrid1.Size = new System.Drawing.Size(960, 136);
            this.DataGrid1.TabIndex = 0;
            this.DataGrid1.Click += new System.EventHandler(this.DataGrid1_Click);
            // 
            // dKind
            // 
            this.dKind.DataPropertyName = "MoveKind";
            this.dKind.FillWeight = 116.9543F;
            this.dKind.HeaderText = "異動類別";
            this.dKind.Name = "dKind";
            this.dKind.ReadOnly = true;
            this.dKind.Width = 114;
            // 
            // dType
            // 
            this.dType.DataPropertyName = "Type";
            this.dType.HeaderText = "dType";
            this.dType.Name = "dType";
            this.dType.ReadOnly = true;
            this.dType.Visible = false;
            // 
            // dBillingID
            // 
            this.dBillingID.DataPropertyName = "BillingID";
            this.dBillingID.HeaderText = "BillingID";
            this.dBillingID.Name = "dBillingID";
            this.dBillingID.ReadOnly = true;
            this.dBillingID.Visible = false;
            // 
            // ddKind
            // 
            this.ddKind.DataPropertyName = "Kind";
            this.ddKind.HeaderText = "Kind";
            this.ddKind.Name = "ddKind";
            this.ddKind.ReadOnly = true;
            this.ddKind.Visible = false;
            // 
            // dDate
            // 
            this.dDate.DataPropertyName = "MoveDate";
            this.dDate.FillWeight = 116.9543F;
            this.dDate.HeaderText = "日        期";
            this.dDate.Name = "dDate";
            this.dDate.ReadOnly = true;
            this.dDate.Width = 150;
            // 
            // dVoucherID
            // 
            this.dVoucherID.DataPropertyName = "VoucherID";
            this.dVoucherID.FillWeight = 116.9543F;
            this.dVoucherID.HeaderText = "傳票編號";
            this.dVoucherID.Name = "dVoucherID";
            this.dVoucherID.ReadOnly = true;
            this.dVoucherID.Width = 179;
            // 
            // dNotes
            // 
            this.dNotes.DataPropertyName = "Notes";
            this.dNotes.HeaderText = "備  註";
            this.dNotes.Name = "dNotes";
            this.dNotes.ReadOnly = true;
            this.dNotes.Visible = false;
            this.dNotes.Width = 200;
            // 
            // dSysUser
            // 
            this.dSysUser.DataPropertyName = "SysUser";
            this.dSysUser.HeaderText = "異動人員";
            this.dSysUser.Name = "dSysUser";
            this.dSysUser.ReadOnly = true;
            this.dSysUser.Width = 120;
            // 
            // dUserName
            // 
            this.dUserName.DataPropertyName = "UserName";
            this.dUserName.FillWeight = 116.9543F;
            this.dUserName.HeaderText = "異動人員名稱";
            this.dUserName.Name = "dUserName";
            this.dUserName.ReadOnly = true;
            this.dUserName.Width = 180;
            // 
            // dSysDate
            // 
            this.dSysDate.DataPropertyName = "SysDate";
            this.dSysDate.FillWeight = 116.9543F;
            this.dSysDate.HeaderText = "異動日期";
            this.dSysDate.Name = "dSysDate";
            this.dSysDate.ReadOnly = true;
            this.dSysDate.Width = 175;
            // 
            // d1
            // 
            this.d1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.d1.HeaderText = "";
            this.d1.Name = "d1";
            this.d1.ReadOnly = true;
            // 
            // btnOpenVou
            // 
            this.btnOpenVou.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenVou.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnOpenVou.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(126)))));
            this.btnOpenVou.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenVou.Image")));
            this.btnOpenVou.Location = new System.Drawing.Point(984, 23);
            this.btnOpenVou.Name = "btnOpenVou";
            this.btnOpenVou.Size = new System.Drawing.Size(100, 83);
            this.btnOpenVou.TabIndex = 224;
            this.btnOpenVou.Text = "檢視傳票";
            this.btnOpenVou.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOpenVou.UseVisualStyleBackColor = true;
            this.btnOpenVou.Click += new System.EventHandler(this.btnOpenVou_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.txSysUserIDName);
            this.groupBox2.Controls.Add(this.txUserName);
            this.groupBox2.Controls.Add(this.lblSupplierName);
            this.groupBox2.Controls.Add(this.lblAcBankName);
            this.groupBox2.Controls.Add(this.lblAcNo);
            this.groupBox2.Controls.Add(this.lblAcBankID);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.txCustomerID);
            this.groupBox2.Controls.Add(this.txBillingID);
            this.groupBox2.Controls.Add(this.txDepNo);
            this.groupBox2.Controls.Add(this.txNotes);
            this.groupBox2.Controls.Add(this.Label13);
            this.groupBox2.Controls.Add(this.txBillingKind);
            this.groupBox2.Controls.Add(this.cboID);
            this.groupBox2.Controls.Add(this.cboCustomerID);
            this.groupBox2.Controls.Add(this.lblStatus);
            this.groupBox2.Controls.Add(this.Label3);
            this.groupBox2.Controls.Add(this.Label5);
            this.groupBox2.Controls.Add(this.Label7);
            this.groupBox2.Controls.Add(this.lblBankName);
            this.groupBox2.Controls.Add(this.Label17);
            this.groupBox2.Controls.Add(this.lblDepName);
            this.groupBox2.Controls.Add(this.Label11);
            this.groupBox2.Controls.Add(this.Label15);
            this.groupBox2.Controls.Add(this.Label12);
            this.groupBox2.Controls.Add(this.lblCustomerName);
            this.groupBox2.Controls.Add(this.GroupBox1);
            this.groupBox2.Controls.Add(this.txBankID);
            this.groupBox2.Controls.Add(this.cboDepNo);
            this.groupBox2.Controls.Add(this.txAmount);
            this.groupBox2.Controls.Add(this.ubtMove);
            this.groupBox2.Controls.Add(this.TwPreCashDay);
            this.groupBox2.Controls.Add(this.txSysUser);
            this.groupBox2.Controls.Add(this.txAccountNo);
            this.groupBox2.Controls.Add(this.txSysDate);
            this.groupBox2.Controls.Add(this.txSupplierID);
            this.groupBox2.Controls.Add(this.txStatus);
            this.groupBox2.Controls.Add(this.Label9);
            this.groupBox2.Controls.Add(this.cboBankID);
            this.groupBox2.Controls.Add(this.Label6);
            this.groupBox2.Controls.Add(this.Label4);
            this.groupBox2.Controls.Add(this.Label10);
            this.groupBox2.Controls.Add(this.Label8);
            this.groupBox2.Controls.Add(this.Label2);
            this.groupBox2.Controls.Add(this.TwBillingDate);
            this.groupBox2.Controls.Add(this.chkTrunVou);
            this.groupBox2.Controls.Add(this.TwDueDate);
            this.groupBox2.Controls.Add(this.txAccountID);
            this.groupBox2.Location = new System.Drawing.Point(12, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1096, 356);
            this.groupBox2.TabIndex = 232;
            this.groupBox2.TabStop = false;
            // 
            // txSysUserIDName
            // 
            this.txSysUserIDName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txSysUserIDName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txSysUserIDName.Location = new System.Drawing.Point(106, 230);
            this.txSysUserIDName.MaxLength = 50;
            this.txSysUserIDName.Name = "txSysUserIDName";
            this.txSysUserIDName.Size = new System.Drawing.Size(379, 29);
            this.txSysUserIDName.TabIndex = 234;
            // 
            // txUserName
            // 
            this.txUserName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txUserName.Location = new System.Drawing.Point(262, 230);
            this.txUserName.MaxLength = 50;
            this.txUserName.Name = "txUserName";
            this.txUserName.Size = new System.Drawing.Size(223, 29);
            this.txUserName.TabIndex = 233;
            this.txUserName.Visible = false;
            // 
            // lblSupplierName
            // 
            this.lblSupplierName.Location = new System.Drawing.Point(258, 271);
            this.lblSupplierName.Name = "lblSupplierName";
            this.lblSupplierName.Size = new System.Drawing.Size(287, 27);
            this.lblSupplierName.TabIndex = 227;
            this.lblSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAcBankName
            // 
            this.lblAcBankName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAcBankName.Location = new System.Drawing.Point(447, 310);
            this.lblAcBankName.Name = "lblAcBankName";
            this.lblAcBankName.Size = new System.Drawing.Size(268, 27);
            this.lblAcBankName.TabIndex = 226;
            this.lblAcBankName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAcNo
            // 
            this.lblAcNo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAcNo.Location = new System.Drawing.Point(724, 310);
            this.lblAcNo.Name = "lblAcNo";
            this.lblAcNo.Size = new System.Drawing.Size(183, 27);
            this.lblAcNo.TabIndex = 230;
            this.lblAcNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAcBankID
            // 
            this.lblAcBankID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAcBankID.Location = new System.Drawing.Point(346, 310);
            this.lblAcBankID.Name = "lblAcBankID";
            this.lblAcBankID.Size = new System.Drawing.Size(93, 27);
            this.lblAcBankID.TabIndex = 225;
            this.lblAcBankID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label16.Location = new System.Drawing.Point(258, 314);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(73, 20);
            this.label16.TabIndex = 232;
            this.label16.Text = "帳戶資訊";
            // 
            // txCustomerID
            // 
            this.txCustomerID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.txCustomerID.Location = new System.Drawing.Point(106, 70);
            this.txCustomerID.MaxLength = 8;
            this.txCustomerID.Name = "txCustomerID";
            this.txCustomerID.Size = new System.Drawing.Size(124, 27);
            this.txCustomerID.TabIndex = 9;
            this.txCustomerID.Validating += new System.ComponentModel.CancelEventHandler(this.txCustomerID_Validating);
            // 
            // txBillingID
            // 
            this.txBillingID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.txBillingID.Location = new System.Drawing.Point(106, 30);
            this.txBillingID.MaxLength = 10;
            this.txBillingID.Name = "txBillingID";
            this.txBillingID.Size = new System.Drawing.Size(124, 27);
            this.txBillingID.TabIndex = 8;
            this.txBillingID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txBillingID_KeyPress);
            this.txBillingID.Validating += new System.ComponentModel.CancelEventHandler(this.txBillingID_Validating);
            // 
            // txDepNo
            // 
            this.txDepNo.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
            this.txDepNo.Location = new System.Drawing.Point(574, 70);
            this.txDepNo.Name = "txDepNo";
            this.txDepNo.Size = new System.Drawing.Size(126, 28);
            this.txDepNo.TabIndex = 218;
            this.txDepNo.Validating += new System.ComponentModel.CancelEventHandler(this.txCustomerID_Validating);
            // 
            // txNotes
            // 
            this.txNotes.Location = new System.Drawing.Point(106, 190);
            this.txNotes.MaxLength = 50;
            this.txNotes.Name = "txNotes";
            this.txNotes.Size = new System.Drawing.Size(611, 29);
            this.txNotes.TabIndex = 9;
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label13.Location = new System.Drawing.Point(26, 34);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(73, 20);
            this.Label13.TabIndex = 0;
            this.Label13.Text = "票據號碼";
            this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txBillingKind
            // 
            this.txBillingKind.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txBillingKind.Location = new System.Drawing.Point(513, 190);
            this.txBillingKind.Name = "txBillingKind";
            this.txBillingKind.Size = new System.Drawing.Size(100, 29);
            this.txBillingKind.TabIndex = 224;
            this.txBillingKind.Visible = false;
            // 
            // cboID
            // 
            this.cboID.DropDownWidth = 118;
            this.cboID.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboID.FormattingEnabled = true;
            this.cboID.ItemHeight = 19;
            this.cboID.Location = new System.Drawing.Point(106, 30);
            this.cboID.Name = "cboID";
            this.cboID.Size = new System.Drawing.Size(145, 27);
            this.cboID.TabIndex = 204;
            this.cboID.SelectionChangeCommitted += new System.EventHandler(this.cboID_SelectionChangeCommitted);
            // 
            // cboCustomerID
            // 
            this.cboCustomerID.DropDownWidth = 118;
            this.cboCustomerID.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboCustomerID.FormattingEnabled = true;
            this.cboCustomerID.ItemHeight = 19;
            this.cboCustomerID.Location = new System.Drawing.Point(106, 70);
            this.cboCustomerID.Name = "cboCustomerID";
            this.cboCustomerID.Size = new System.Drawing.Size(145, 27);
            this.cboCustomerID.TabIndex = 205;
            this.cboCustomerID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboCustomerID_MouseDown);
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Location = new System.Drawing.Point(604, 30);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(113, 29);
            this.lblStatus.TabIndex = 231;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(26, 74);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(73, 20);
            this.Label3.TabIndex = 1;
            this.Label3.Text = "客戶編號";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(26, 114);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(73, 20);
            this.Label5.TabIndex = 2;
            this.Label5.Text = "開票銀行";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(26, 154);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(73, 20);
            this.Label7.TabIndex = 3;
            this.Label7.Text = "票面金額";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBankName
            // 
            this.lblBankName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBankName.Location = new System.Drawing.Point(258, 110);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(227, 27);
            this.lblBankName.TabIndex = 229;
            this.lblBankName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label17.Location = new System.Drawing.Point(26, 194);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(73, 20);
            this.Label17.TabIndex = 4;
            this.Label17.Text = "備　　註";
            // 
            // lblDepName
            // 
            this.lblDepName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDepName.Location = new System.Drawing.Point(732, 71);
            this.lblDepName.Name = "lblDepName";
            this.lblDepName.Size = new System.Drawing.Size(110, 27);
            this.lblDepName.TabIndex = 228;
            this.lblDepName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label11.Location = new System.Drawing.Point(26, 234);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(73, 20);
            this.Label11.TabIndex = 5;
            this.Label11.Text = "登錄人員";
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label15.Location = new System.Drawing.Point(26, 274);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(73, 20);
            this.Label15.TabIndex = 6;
            this.Label15.Text = "轉付廠商";
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label12.Location = new System.Drawing.Point(26, 314);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(73, 20);
            this.Label12.TabIndex = 7;
            this.Label12.Text = "託收帳戶";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCustomerName.Location = new System.Drawing.Point(258, 70);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(227, 27);
            this.lblCustomerName.TabIndex = 224;
            this.lblCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.rdoKind3);
            this.GroupBox1.Controls.Add(this.rdoKind2);
            this.GroupBox1.Controls.Add(this.rdoKind1);
            this.GroupBox1.Location = new System.Drawing.Point(732, 181);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(228, 78);
            this.GroupBox1.TabIndex = 140;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "票別";
            // 
            // rdoKind3
            // 
            this.rdoKind3.AutoSize = true;
            this.rdoKind3.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(184)))));
            this.rdoKind3.Location = new System.Drawing.Point(152, 33);
            this.rdoKind3.MinimumSize = new System.Drawing.Size(0, 21);
            this.rdoKind3.Name = "rdoKind3";
            this.rdoKind3.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.rdoKind3.Size = new System.Drawing.Size(69, 24);
            this.rdoKind3.TabIndex = 13;
            this.rdoKind3.Text = "本票";
            this.rdoKind3.UnCheckedColor = System.Drawing.Color.DimGray;
            this.rdoKind3.UseVisualStyleBackColor = false;
            this.rdoKind3.Click += new System.EventHandler(this.rdoKind1_Click);
            // 
            // rdoKind2
            // 
            this.rdoKind2.AutoSize = true;
            this.rdoKind2.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(184)))));
            this.rdoKind2.Location = new System.Drawing.Point(85, 33);
            this.rdoKind2.MinimumSize = new System.Drawing.Size(0, 21);
            this.rdoKind2.Name = "rdoKind2";
            this.rdoKind2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.rdoKind2.Size = new System.Drawing.Size(69, 24);
            this.rdoKind2.TabIndex = 12;
            this.rdoKind2.Text = "匯票";
            this.rdoKind2.UnCheckedColor = System.Drawing.Color.DimGray;
            this.rdoKind2.UseVisualStyleBackColor = false;
            this.rdoKind2.Click += new System.EventHandler(this.rdoKind1_Click);
            // 
            // rdoKind1
            // 
            this.rdoKind1.AutoSize = true;
            this.rdoKind1.Checked = true;
            this.rdoKind1.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(184)))));
            this.rdoKind1.Location = new System.Drawing.Point(18, 33);
            this.rdoKind1.MinimumSize = new System.Drawing.Size(0, 21);
            this.rdoKind1.Name = "rdoKind1";
            this.rdoKind1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.rdoKind1.Size = new System.Drawing.Size(69, 24);
            this.rdoKind1.TabIndex = 11;
            this.rdoKind1.TabStop = true;
            this.rdoKind1.Text = "支票";
            this.rdoKind1.UnCheckedColor = System.Drawing.Color.DimGray;
            this.rdoKind1.UseVisualStyleBackColor = true;
            this.rdoKind1.Click += new System.EventHandler(this.rdoKind1_Click);
            // 
            // txBankID
            // 
            this.txBankID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.txBankID.Location = new System.Drawing.Point(106, 110);
            this.txBankID.MaxLength = 8;
            this.txBankID.Name = "txBankID";
            this.txBankID.Size = new System.Drawing.Size(124, 27);
            this.txBankID.TabIndex = 3;
            this.txBankID.Validating += new System.ComponentModel.CancelEventHandler(this.txCustomerID_Validating);
            // 
            // cboDepNo
            // 
            this.cboDepNo.FormattingEnabled = true;
            this.cboDepNo.Location = new System.Drawing.Point(574, 70);
            this.cboDepNo.Name = "cboDepNo";
            this.cboDepNo.Size = new System.Drawing.Size(143, 28);
            this.cboDepNo.TabIndex = 222;
            this.cboDepNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboCustomerID_MouseDown);
            // 
            // txAmount
            // 
            this.txAmount.Location = new System.Drawing.Point(106, 150);
            this.txAmount.MaxLength = 20;
            this.txAmount.Name = "txAmount";
            this.txAmount.Size = new System.Drawing.Size(145, 29);
            this.txAmount.TabIndex = 4;
            this.txAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ubtMove
            // 
            this.ubtMove.Location = new System.Drawing.Point(732, 30);
            this.ubtMove.Name = "ubtMove";
            this.ubtMove.Size = new System.Drawing.Size(110, 30);
            this.ubtMove.TabIndex = 221;
            this.ubtMove.Text = "異動";
            this.ubtMove.UseVisualStyleBackColor = true;
            this.ubtMove.Click += new System.EventHandler(this.ubtMove_Click);
            // 
            // TwPreCashDay
            // 
            this.TwPreCashDay.Location = new System.Drawing.Point(574, 150);
            this.TwPreCashDay.Name = "TwPreCashDay";
            this.TwPreCashDay.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwPreCashDay.ShowText = "113/11/19";
            this.TwPreCashDay.Size = new System.Drawing.Size(143, 29);
            this.TwPreCashDay.TabIndex = 220;
            this.TwPreCashDay.Value = new System.DateTime(2024, 12, 19, 0, 0, 0, 0);
            // 
            // txSysUser
            // 
            this.txSysUser.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txSysUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txSysUser.Location = new System.Drawing.Point(106, 230);
            this.txSysUser.MaxLength = 50;
            this.txSysUser.Name = "txSysUser";
            this.txSysUser.Size = new System.Drawing.Size(145, 29);
            this.txSysUser.TabIndex = 10;
            this.txSysUser.Visible = false;
            // 
            // txAccountNo
            // 
            this.txAccountNo.Location = new System.Drawing.Point(574, 110);
            this.txAccountNo.Name = "txAccountNo";
            this.txAccountNo.Size = new System.Drawing.Size(268, 29);
            this.txAccountNo.TabIndex = 219;
            // 
            // txSysDate
            // 
            this.txSysDate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txSysDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txSysDate.Location = new System.Drawing.Point(499, 230);
            this.txSysDate.Multiline = true;
            this.txSysDate.Name = "txSysDate";
            this.txSysDate.Size = new System.Drawing.Size(218, 29);
            this.txSysDate.TabIndex = 193;
            // 
            // txSupplierID
            // 
            this.txSupplierID.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txSupplierID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txSupplierID.Location = new System.Drawing.Point(106, 270);
            this.txSupplierID.MaxLength = 8;
            this.txSupplierID.Name = "txSupplierID";
            this.txSupplierID.Size = new System.Drawing.Size(145, 29);
            this.txSupplierID.TabIndex = 11;
            // 
            // txStatus
            // 
            this.txStatus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txStatus.Location = new System.Drawing.Point(574, 30);
            this.txStatus.Name = "txStatus";
            this.txStatus.Size = new System.Drawing.Size(24, 29);
            this.txStatus.TabIndex = 216;
            this.txStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label9.Location = new System.Drawing.Point(495, 154);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(73, 20);
            this.Label9.TabIndex = 215;
            this.Label9.Text = "預  兌  日";
            // 
            // cboBankID
            // 
            this.cboBankID.DropDownWidth = 118;
            this.cboBankID.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboBankID.FormattingEnabled = true;
            this.cboBankID.ItemHeight = 19;
            this.cboBankID.Location = new System.Drawing.Point(106, 110);
            this.cboBankID.Name = "cboBankID";
            this.cboBankID.Size = new System.Drawing.Size(145, 27);
            this.cboBankID.TabIndex = 206;
            this.cboBankID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboCustomerID_MouseDown);
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label6.Location = new System.Drawing.Point(495, 114);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(73, 20);
            this.Label6.TabIndex = 214;
            this.Label6.Text = "銀行帳號";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label4.Location = new System.Drawing.Point(258, 34);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(73, 20);
            this.Label4.TabIndex = 207;
            this.Label4.Text = "票據日期";
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label10.Location = new System.Drawing.Point(495, 74);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(73, 20);
            this.Label10.TabIndex = 213;
            this.Label10.Text = "部門代碼";
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label8.Location = new System.Drawing.Point(258, 154);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(73, 20);
            this.Label8.TabIndex = 208;
            this.Label8.Text = "到  期  日";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label2.Location = new System.Drawing.Point(495, 34);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(69, 20);
            this.Label2.TabIndex = 212;
            this.Label2.Text = "票       況";
            // 
            // TwBillingDate
            // 
            this.TwBillingDate.Location = new System.Drawing.Point(336, 30);
            this.TwBillingDate.Name = "TwBillingDate";
            this.TwBillingDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwBillingDate.ShowText = "113/11/19";
            this.TwBillingDate.Size = new System.Drawing.Size(149, 29);
            this.TwBillingDate.TabIndex = 209;
            this.TwBillingDate.Value = new System.DateTime(2024, 12, 19, 0, 0, 0, 0);
            // 
            // chkTrunVou
            // 
            this.chkTrunVou.AutoSize = true;
            this.chkTrunVou.Location = new System.Drawing.Point(732, 153);
            this.chkTrunVou.Name = "chkTrunVou";
            this.chkTrunVou.Size = new System.Drawing.Size(92, 24);
            this.chkTrunVou.TabIndex = 211;
            this.chkTrunVou.Text = "產生傳票";
            this.chkTrunVou.UseVisualStyleBackColor = true;
            this.chkTrunVou.Click += new System.EventHandler(this.chkTrunVou_Click);
            // 
            // TwDueDate
            // 
            this.TwDueDate.Location = new System.Drawing.Point(336, 150);
            this.TwDueDate.Name = "TwDueDate";
            this.TwDueDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwDueDate.ShowText = "113/11/19";
            this.TwDueDate.Size = new System.Drawing.Size(149, 29);
            this.TwDueDate.TabIndex = 210;
            this.TwDueDate.Value = new System.DateTime(2024, 12, 19, 0, 0, 0, 0);
            // 
            // txAccountID
            // 
            this.txAccountID.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txAccountID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txAccountID.Location = new System.Drawing.Point(106, 310);
            this.txAccountID.MaxLength = 4;
            this.txAccountID.Name = "txAccountID";
            this.txAccountID.Size = new System.Drawing.Size(145, 29);
            this.txAccountID.TabIndex = 12;
            // 
            // frmBIL100
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 628);
            this.Controls.Add(this.Panel1);
            this.Name = "frmBIL100";
            this.Text = "應收票據維護作業";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBIL100_FormClosing);
            this.Load += new System.EventHandler(this.frmBIL100_Load);
            this.Controls.SetChildIndex(this.Panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ulToolbar)).EndInit();
            this.Panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

        #endregion
}
