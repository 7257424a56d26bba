/*
 * Maintains bills of type "P": header rows in the AccBilling table, and their history rows in
 * AccBillingDetail, joined by the MasterDetail relation. RunLoadData queries through objBIL100,
 * binds the controls to AccBilling columns, sets defaults for new rows and passes the data set to
 * InitDataAccessObject. The Run* overrides for add, update, delete and void each copy the current
 * master row (plus its child rows for delete and void) into a clone of dsBIL100 and hand that
 * clone to objBIL100. The move button changes a bill's status in a dialog and then appends history
 * rows through SelectDetail. RunControlEnabled and OverwriteToolbarState recompute which controls
 * and buttons are enabled from the action mode, the status code in txStatus and IsVoid. dsBIL100,
 * dtMaster and bmMaster are replaced on every load, and most handlers index dtMaster by
 * bmMaster.Position, so they assume a load has already run.
 */
using ACCBase;
using ACCDAL;
using ACCDAL.ProcessDAL;
using ACCPub;
using ACCPub.VOU;
using System;
using System.Data;
using System.Windows.Forms;
using ACCDAL.BIL;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCBIL
{
    public partial class frmBIL110 :frmBase
    {
        /// <summary>
        /// Query settings written to this object (Type, BegID/EndID, BegDate/EndDate, Void) decide
        /// what CreateDataSet returns in RunLoadData; RunLookupData fills them from the query
        /// dialog and FormClosing resets them.
        /// </summary>
        ACCDAL.BIL.BIL100 objBIL100 = ACCDAL.BIL.BIL100.GetProfile();
        BIL000 objBIL000 = new BIL000();
        /// <summary>
        /// btnOpenVou_Click narrows this object to one voucher ID before it opens the VOU100 form.
        /// </summary>
        VOU100 objVOU100 = VOU100.GetProfile();

        GetData objGetData = new GetData();
        /// <summary>
        /// Replaced on every RunLoadData; every binding, the grid, cboID and both binding managers
        /// point at the instance current at that load.
        /// </summary>
        DataSet dsBIL100;    //主檔
        ACCDAL.ProcessDAL.DataObject objDataObject = new ACCDAL.ProcessDAL.DataObject();
        WinAppHelper objWinAppHelper = new WinAppHelper();

        DataSet dsUser;
        SelectData objSelectData = new SelectData();
        Utility objUtility = new Utility();

        /// <summary>
        /// Starts empty and is reassigned to dsBIL100's AccBillingDetail table in RunLoadData; the
        /// row-deleting handlers are attached to that table.
        /// </summary>
        DataTable dtDetail = new System.Data.DataTable();
        /// <summary>
        /// Reassigned to dsBIL100's AccBilling table in RunLoadData; handlers read the current bill
        /// as dtMaster.Rows[bmMaster.Position].
        /// </summary>
        DataTable dtMaster = new System.Data.DataTable();

        /// <summary>
        /// bmMaster follows the AccBilling list; bmDetail follows whatever DataMember the grid
        /// received, so it is the relation's manager when bills exist and the plain detail table's
        /// manager otherwise.
        /// </summary>
        BindingManagerBase bmMaster, bmDetail;
        /// <summary>
        /// Set true only by RunLookupData so the next RunLoadData keeps the query dialog's date
        /// range; RunLoadData clears it again, so the load after that returns to the default range.
        /// </summary>
        bool search;
        /// <summary>
        /// The default end date is 12/31 of Parser.MaxDateYear. The setter writes the parser's
        /// result into mstrEndDate and shows a warning when parsing fails (the field then keeps its value).
        /// </summary>
        string mstrEndDate = ACCBLL.Parser.MaxDateYear.ToString() + "/12/31";
        /// <summary>
        /// Read by RunLoadData as the default end of the date range when no lookup is pending.
        /// </summary>
        string EndDate
        {
            set
            {
                if (!ACCBLL.Parser.ParseStringToMaxDateString(value, ref mstrEndDate))
                {
                    IFMessage.Show("於轉換結束日期失敗:" + ACCBLL.Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                }
            }
            get
            {
                return mstrEndDate;
            }
        }
        /// <summary>
        /// accCurSYS and accCurVOU are read from the accCur and VouCurrency parameters at load;
        /// BeforeUpdateToDataBase compares them before a voucher is generated.
        /// </summary>
        String accCurSYS = "";
        String accCurVOU = "";

        /// <summary>
        /// 建構函式
        /// </summary>
        public frmBIL110()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies grid styling and text-box selection behaviour, then calls the base
        /// ControlDataCount; the records themselves are loaded in RunLoadData, not here.
        /// </summary>
        private void frmBIL110_Load(object sender, EventArgs e)
        {
            this.SetGridUIFormat(this.DataGrid1);
            SetTextBoxSelectionLength(this);
            ControlDataCount();
        }
        /// <summary>
        /// Opens the move dialog for the current bill; when the dialog returns OK, only the Status
        /// it reports is written back, after which the label and the history are refreshed.
        /// </summary>
        private void ubtMove_Click(object sender, EventArgs e)
        {
            if (txBillingID.Text.Trim() == "")
            {
                this.ShowErrorMessage("票據號碼空白時，無法異動資料!!");
                return;
            }
            // bmMaster.Position is used directly as a row index into dtMaster, as in the other
            // handlers of this form.
            int rowIndex;
            rowIndex = this.bmMaster.Position;
            DataRow drSelected = this.dtMaster.Rows[rowIndex];
            //declare local object
            frmBIL000 objBIL000;
            //instantiate object
            objBIL000 = new frmBIL000();
            // The dialog receives the same type code "P" that the rest of this form uses for its
            // query and its new rows.
            objBIL000.objBIL000.DataType = "P";
            objBIL000.objBIL000.DataID=drSelected["BillingID"].ToString();
            objBIL000.objBIL000.DataStatus = drSelected["Status"].ToString();
            objBIL000.objBIL000.DataTarget = drSelected["SupplierID"].ToString();
            objBIL000.objBIL000.DataAccID = drSelected["AccountID"].ToString();
            // Convert.ToDecimal needs a numeric Amount; new rows receive 0 from the column default
            // set in RunLoadData.
            objBIL000.objBIL000.DataAmount = System.Convert.ToDecimal(drSelected["Amount"]);
            //show dialog
            if (objBIL000.ShowDialog()== DialogResult.OK)
            {
                bool acceptChange = true;
                // Status is the only value copied back from the dialog; supplier, account and
                // amount are sent to it but not read back.
                drSelected["Status"] = objBIL000.objBIL000.DataStatus;
                // Mono shows a row value set in code in the bound boxes only after a refresh.
                ((CurrencyManager)bmMaster).Refresh();
                // CheckPostButton reads txStatus, which is bound to Status, so the refresh on the
                // line above must run first or the label would show the old status.
                CheckPostButton();
                // Appends the history rows that match the new status and accepts all changes in
                // dsBIL100.
                SelectDetail(acceptChange);
            }
        }
        /// <summary>
        /// For every selected grid row that has a voucher ID, points the voucher profile at that ID
        /// and opens the VOU100 form, so selecting several such rows opens the form once per row.
        /// </summary>
        private void btnOpenVou_Click(object sender, EventArgs e)
        {
            if (this.DataGrid1.CurrentRow.Index < 0)
                return;
            foreach (DataGridViewRow dr in DataGrid1.SelectedRows)
            {
                // Rows whose VoucherID cell is DBNull or an empty string are skipped without a
                // message.
                if (dr.Cells["dVoucherID"].Value.GetType() != typeof(DBNull) && !string.IsNullOrEmpty(dr.Cells["dVoucherID"].Value.ToString()))
                {
                    this.objVOU100.BegID = dr.Cells["dVoucherID"].Value.ToString();
                    // The end ID is blank and the dates use the same wide bounds as FormClosing,
                    // so the begin ID is the only narrowing value this method sets.
                    this.objVOU100.EndID = "";
                    this.objVOU100.BegDate = "1911/01/01";
                    this.objVOU100.EndDate = "9990/12/31";
                    this.objVOU100.Type = "0";
                    ToOpenForm("VOU100");
                }
            }
        }
        #region "系統事件"
        /// <summary>
        /// Runs only in Adding mode: the bill number is trimmed and upper-cased, then checked with
        /// CheckBillingID for type "P"; a false result counts as a duplicate.
        /// </summary>
        private void txBillingID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FormActionMode formActionMode = CurrActionMode;

            if (formActionMode == FormActionMode.Adding)
            {
                try
                {
                    string txtBillingID = txBillingID.Text.ToUpper().Trim();
                    if (txtBillingID != "")
                    {
                        if (!objBIL100.CheckBillingID("P",txtBillingID))
                        {
                            this.ShowErrorMessage("票據號碼輸入重覆");
                            if (this.CurrActionMode != FormActionMode.Adding)
                            {
                                this.bmMaster.CancelCurrentEdit();   //cancelCurrentEdit會導致DataGrid的欄位有Validate檢查資料的機制
                            }
                            else
                            {
                                // Clearing the box and setting e.Cancel keeps focus in the bill
                                // number box until the user enters a different number or leaves
                                // the box empty.
                                txBillingID.Text ="";
                            }
                            e.Cancel = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the check is shown as a warning; e.Cancel stays false, so
                    // focus may move on.
                    IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Lets through only backspace (8), digits 0-9 (48-57), a-z (97-122) and A-Z (65-90); any
        /// other key is swallowed. For example, '-' (45) falls into the final else and is dropped.
        /// Lowercase letters stay as typed; only the duplicate check in txBillingID_Validating
        /// upper-cases them.
        /// </summary>
        private void txBillingID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
                //Backspace
                e.Handled = false;
            }
            else if (e.KeyChar >= 48 && e.KeyChar <= 57)
            {
                e.Handled = false;
            }
            else if (e.KeyChar >= 97 && e.KeyChar <= 122)
            {
                e.Handled = false;
            }
            else if (e.KeyChar >= 65 && e.KeyChar <= 90)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Shared by the supplier, department and account combos; a mouse press on any of them
        /// opens the pick-list dialog for that combo.
        /// </summary>
        private void cboCustomerID_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ShowSelectForm(sender);
        }
        /// <summary>
        /// The combo's item index is used directly as the master position, so this relies on cboID
        /// listing the AccBilling rows in the same order as BMaster.
        /// </summary>
        private void cboID_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            this.BMaster.Position = cboID.SelectedIndex;
            this.Position_Changed();
        }
        /// <summary>
        /// Shared Validating handler for txSupplierID, txDepNo and txAccountID, dispatched by
        /// control name. It does nothing in None, Cancel or Brows mode, so codes are checked only
        /// while a row is being entered or edited.
        /// </summary>
        private void txCustomerID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FormActionMode formActionMode = CurrActionMode;

            if (formActionMode == FormActionMode.None || formActionMode == FormActionMode.Cancel || formActionMode == FormActionMode.Brows)
                return;

            try
            {
                switch (((TextBox)sender).Name)
                {
                    case "txSupplierID":
                        // SetlblName returns true when the code was not found or the lookup
                        // failed; cancelling then keeps focus in the supplier box.
                        if (this.SetlblName((TextBox)sender, lblSupplierName, "SupplierAttribName", "SupplierID", "廠商"))
                        {
                            e.Cancel = true;
                        }
                        break;
                    case "txDepNo":
                        if (this.SetlblName((TextBox)sender, lblDepName, "DepName", "DepNo", "部門"))
                        {
                            e.Cancel = true;
                        }
                        break;
                    case "txAccountID":
                        // An empty account box is accepted here; BeforeUpdateToDataBase rejects it
                        // later at save time.
                        if (txAccountID.Text.Trim() != "")
                        {
                            //Account
                            DataSet ds = new DataSet();
                            ds = objGetData.GetAccountValue(((TextBox)sender).Text);
                            // No matching account: the three bank labels and the box are cleared
                            // and validation is cancelled.
                            if (ds.Tables[0].Rows.Count == 0)
                            {
                                IFMessage.Show("無此帳戶編號，請重新輸入！", "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                lblAcBankID.Text = "";
                                lblAcBankName.Text = "";
                                lblAcNo.Text = "";
                                txAccountID.Text = "";
                                e.Cancel = true;
                            }
                            else
                            {
                                // Columns are read by position: 1 gives the bank ID, 2 the bank
                                // name and 3 the account number. The order of GetAccountValue's
                                // columns must not change.
                                lblAcBankID.Text = ds.Tables[0].Rows[0][1].ToString();
                                lblAcBankName.Text = ds.Tables[0].Rows[0][2].ToString();
                                lblAcNo.Text = ds.Tables[0].Rows[0][3].ToString();
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Attached to bmMaster in RunLoadData; each time the current bill changes, the status
        /// label and control states are recomputed.
        /// </summary>
        private void bmMaster_PositionChanged(object sender, EventArgs e)
        {
            CheckPostButton();
            this.RunControlEnabled();
        }
        /// <summary>
        /// Leaves the shared query settings at blank IDs, the widest date range and no type, rather
        /// than at this form's last query.
        /// </summary>
        private void frmBIL110_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.objBIL100.BegID = "";
            this.objBIL100.EndID = "";
            this.objBIL100.BegDate = "1911/01/01";
            this.objBIL100.EndDate = "9990/12/31";
            objBIL100.Type = "";
        }
        /// <summary>
        /// Runs before a history row is deleted. Kind "1" marks the row with an error so that
        /// dtDetail_RowDeleted restores it. Kind "2" clears the current bill's account fields and
        /// Kind "5" clears its supplier. Because of the "as string" cast, a Kind that is not a
        /// string matches no case.
        /// </summary>
        private void dtDetail_RowDeleting(object sender, System.Data.DataRowChangeEventArgs e)
        {
            int rowIndex;
            rowIndex = this.bmMaster.Position;
            // Taken before the try, so a failing index lookup here is not caught by the handler
            // below.
            DataRow drSelected = this.dtMaster.Rows[rowIndex];
            try
            {  
                switch (e.Row["Kind"] as string)
                {
                    case "1":
                        e.Row.RowError = "未兌歷史資料不可刪除!";
                        break;
                    case "2":
                        drSelected["AccountID"] = "";
                        drSelected["AcBankID"] = "";
                        drSelected["AcBNM"] = "";
                        drSelected["AcNo"] = "";
                        break;
                    case "5":
                        drSelected["SupplierID"] = "";
                        drSelected["SupplierAttribName"] = "";
                        break;
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
            } 
        }
        /// <summary>
        /// An error row is restored with RejectChanges and its error text is cleared, which undoes
        /// the deletion of a Kind "1" row. Afterwards the bill status is recomputed from the
        /// remaining child rows and the status label is refreshed.
        /// </summary>
        private void dtDetail_RowDeleted(object sender, DataRowChangeEventArgs e)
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
        #region "自訂事件"
        /// <summary>
        /// Looks up the name for a typed code and returns true when the caller should cancel
        /// validation. An empty box clears the label and returns false. A code with no name shows
        /// an error, blanks the box and returns true; an exception also returns true. For example,
        /// a department code with no match gives back an empty box and true.
        /// </summary>
        private bool SetlblName(TextBox sender, Label currlbl, string strFieldName, string strKeyName,string msgName)
        {
            bool Cancel=false;
            string txtData = "";
            string lblData;
            try
            {
                txtData = sender.Text;
                if (sender.Text != "")
                {
                    // GetDataValue takes the code, the name column and the key column; an empty
                    // result is treated as an unknown code.
                    lblData = objGetData.GetDataValue(txtData, strFieldName, strKeyName);
                    if (lblData!="")
                    {
                        sender.Text = txtData;
                        currlbl.Text = lblData;
                    }
                    else
                    {
                        IFMessage.Show("無此" + msgName + "編號，請重新輸入！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                        sender.Text = "";
                        Cancel = true;
                    }
                        
                }
                else
                {
                    currlbl.Text = "";
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                Cancel = true;
            }
            return Cancel;
        }
        /// <summary>
        /// Opens the pick list named after the combo without its first three characters, e.g.
        /// "cboAccountID" becomes "AccountID". The current code is passed in as OriDataID. On OK
        /// with a non-empty DataID, the code and its names are copied into the matching box and
        /// labels, and focus goes back to that box.
        /// </summary>
        private void ShowSelectForm(object sender)
        {
            ACCBase.popupForm.frmSelectData frmSelectData = new ACCBase.popupForm.frmSelectData(((ComboBox)sender).Name.Substring(3), false);
            frmSelectData.SetParentForm = this;
            try
            {
                switch (((ComboBox)sender).Name.ToString())
                {
                    case "cboAccountID":
                        frmSelectData.OriDataID = txAccountID.Text;
                        if (frmSelectData.ShowDialog() == DialogResult.OK)
                        {
                            if (frmSelectData.DataID != "")
                            {
                                txAccountID.Text = frmSelectData.DataID;
                                // The mapping is not by name: DataName1 fills the bank ID,
                                // DataName the bank name and DataName2 the account number.
                                lblAcBankID.Text = frmSelectData.DataName1;
                                lblAcBankName.Text = frmSelectData.DataName;
                                lblAcNo.Text = frmSelectData.DataName2;
                                txAccountID.Focus();
                            }
                        }
                        break;
                    case "cboDepNo":
                        frmSelectData.OriDataID = txDepNo.Text;
                        if (frmSelectData.ShowDialog() == DialogResult.OK)
                        {
                            if (frmSelectData.DataID != "")
                            {
                                txDepNo.Text = frmSelectData.DataID;
                                lblDepName.Text = frmSelectData.DataName;
                                txDepNo.Focus();
                            }
                        }
                        break;
                    case "cboSupplierID":
                        frmSelectData.OriDataID = txSupplierID.Text;
                        if (frmSelectData.ShowDialog() == DialogResult.OK)
                        {
                            if (frmSelectData.DataID != "")
                            {
                                txSupplierID.Text = frmSelectData.DataID;
                                lblSupplierName.Text = frmSelectData.DataName;
                                txSupplierID.Focus();
                            }
                        }
                        break;
                }
            }
            catch (System.InvalidOperationException)       //sender不能轉成comboBox!
            {
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Maps the status code in txStatus to its label text: 1 to 5 each have a label, and any
        /// other value, including empty, blanks the label. It returns at once when the AccBilling
        /// list has no current row (position -1).
        /// </summary>
        private void CheckPostButton()
        {
            if (bmMaster.Position == -1)
                return;
            switch (this.txStatus.Text)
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
        }
        /// <summary>
        /// Reads Type, BillingID and Status of the current bill, gets the matching history rows
        /// from SelectBillingDetail and appends a copy of each to AccBillingDetail. Rows that are
        /// already present are not removed here. The acceptChange argument does not affect what
        /// happens.
        /// </summary>
        private void SelectDetail(bool acceptChange)
        {
            DataSet dsSelect = new DataSet();
            //依選取異動欄位，首展現相對應之異動明細檔選取結果集
            string strType = dtMaster.Rows[bmMaster.Position]["Type"].ToString();
            string strBillingID = dtMaster.Rows[bmMaster.Position]["BillingID"].ToString();
            string strStatus = dtMaster.Rows[bmMaster.Position]["Status"].ToString();
            
            dsSelect = objGetData.SelectBillingDetail(strType, strBillingID, strStatus);
            DataRow drSelected = this.dsBIL100.Tables["AccBilling"].Rows[bmMaster.Position];
            if (dsSelect != null)
            {
                foreach (DataRow drSrc in dsSelect.Tables[0].Rows)
                {
                    DataRow drNew = this.dsBIL100.Tables["AccBillingDetail"].NewRow();
                    drNew["Type"] = drSrc["Type"];
                    drNew["BillingID"] = drSrc["BillingID"];
                    drNew["MoveKind"] = drSrc["MoveKind"];
                    drNew["Kind"] = drSrc["Kind"];
                    drNew["MoveDate"] = drSrc["MoveDate"];
                    drNew["VoucherID"] = drSrc["VoucherID"];
                    drNew["Notes"] = drSrc["Notes"];
                    drNew["SysUser"] = drSrc["SysUser"];
                    drNew["UserName"] = drSrc["UserName"];
                    drNew["SysDate"] = drSrc["SysDate"];
                    drNew["MoveKind"] = drSrc["MoveKind"];
                    this.dsBIL100.Tables["AccBillingDetail"].Rows.Add(drNew);
                }
                // AcceptChanges marks every row in dsBIL100 as Unchanged, including a Status edit
                // made by ubtMove_Click just before this call. It runs only when the lookup
                // returned a data set.
                dsBIL100.AcceptChanges();
            }
        }
        /// <summary>
        /// Copies the Kind of each child row of the current bill into Status, so the last row in
        /// GetChildRows order wins; for example, Kinds "1" then "2" give Status "2". With no child
        /// rows, Status is left unchanged.
        /// </summary>
        private void ChangeStatus()
        {
            DataRow[] arrChildRows;

            int rowIndex;
            rowIndex = this.bmMaster.Position;
            arrChildRows = this.dtMaster.Rows[rowIndex].GetChildRows("MasterDetail");
            foreach (DataRow drChildRow in arrChildRows)//異動狀態
            {
                dtMaster.Rows[rowIndex]["Status"] = drChildRow["Kind"];
                if (drChildRow == null)
                {
                    dtMaster.Rows[rowIndex]["Status"] = "1";
                }
            }
        }
        #endregion
        #region "事件覆寫"
        /// <summary>
        /// 覆寫繼承而來的RunLoadData，執行開啟表單時的資料庫存取動作
        /// </summary>
        protected override void RunLoadData()
        {
            //dataset filled
            this.DataGrid1.AutoGenerateColumns = false;
            // Every query from this form is limited to type "P".
            objBIL100.Type = "P";

            // Without a pending lookup the range starts on the first day of the accStart year and
            // accMon month, e.g. "2024" and "3" give "2024/3/01", and ends at EndDate.
            if (!search)
            {
                objBIL100.BegDate = objUtility.GetParValue("accStart") + "/" + objUtility.GetParValue("accMon") + "/01";
                objBIL100.EndDate = EndDate;
            }
            search = false;
            this.dsBIL100 = objBIL100.CreateDataSet();
            // HasOtherStandard becomes true at the first row whose Standard differs from
            // AccStandard and false if none differs; with no rows it keeps the value it had
            // before.
            foreach (DataRow dr in dsBIL100.Tables[0].Rows)
            {
                if (dr["Standard"].ToString() != AccStandard)
                {
                    HasOtherStandard = true;
                    break;
                }
                HasOtherStandard = false;
            }
            DataSet dsDep = new DataSet();
            dsDep = objSelectData.CreateDataSet("DepNo");       //取得下拉選單料庫別代碼DataSet
            string defaultDepNo = objUtility.GetParValue("accDepNo");
            dsUser = objWinAppHelper.GetCurrentUserName();

            // Binds every TextBox and DecimalText in groupBox1 by naming convention: the name
            // minus its first two characters is the AccBilling column. For example, txBillingID
            // binds to BillingID and txAmount to Amount, so every such box needs a matching
            // column. The cast assumes DecimalText derives from TextBox, and the exact type-name
            // test skips any other TextBox subclass.
            foreach (Control ctrl in groupBox1.Controls)
            {
                if (ctrl.GetType().Name.ToString().ToUpper() == "TEXTBOX" || ctrl.GetType().Name.ToString().ToUpper() == "DECIMALTEXT")
                {
                    TextBox txtBox = (TextBox)ctrl;
                    if (txtBox.Name.Length > 2)
                    {
                        txtBox.DataBindings.Clear();
                        txtBox.DataBindings.Add(new Binding("Text", dsBIL100, "AccBilling." + txtBox.Name.Substring(2)));
                    }
                }
            }

            // The grid is bound to the whole data set; the DataMember below selects the list it
            // shows.
            DataGrid1.DataSource = dsBIL100;
            // The grid shows the children of the current master row through the MasterDetail
            // relation, the same relation name that GetChildRows uses in this form.
            // Mono cannot bind a relation while its parent list is empty: the (empty) detail table stands in
            // until the next load finds bills.
            DataGrid1.DataMember = dsBIL100.Tables["AccBilling"].Rows.Count > 0 ? "AccBilling.MasterDetail" : "AccBillingDetail";
            TwBillingDate.DataBindings.Clear();
            // Formatting is turned on for the three date pickers so that the column values are
            // converted for the picker's Value.
            TwBillingDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", dsBIL100, "AccBilling.BillingDate", true));
            TwDueDate.DataBindings.Clear();
            TwDueDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", dsBIL100, "AccBilling.DueDate", true));
            TwPreCashDay.DataBindings.Clear();
            TwPreCashDay.DataBindings.Add(new System.Windows.Forms.Binding("Value", dsBIL100, "AccBilling.PreCashDay", true));
            // cboID lists the bill numbers of AccBilling; cboID_SelectionChangeCommitted turns its
            // selected index into the master position.
            cboID.DataSource = dsBIL100;
            cboID.ValueMember = "AccBilling.BillingID";
            txSysUser.DataBindings.Clear();
            // txSysUser, txUserName and txSysUserIDName were already bound by the loop above;
            // clearing first keeps each of them at a single binding.
            txSysUser.DataBindings.Add(new System.Windows.Forms.Binding("Text", dsBIL100, "AccBilling.SysUser"));
            txUserName.DataBindings.Clear();
            txUserName.DataBindings.Add(new System.Windows.Forms.Binding("Text", dsBIL100, "AccBilling.UserName"));
            txSysUserIDName.DataBindings.Clear();
            txSysUserIDName.DataBindings.Add(new System.Windows.Forms.Binding("Text", dsBIL100, "AccBilling.SysUserIDName"));
            chkTrunVou.DataBindings.Clear();
            chkTrunVou.DataBindings.Add(new System.Windows.Forms.Binding("Checked", dsBIL100, "AccBilling.TrunVou"));
            lblDepName.DataBindings.Clear();
            lblDepName.DataBindings.Add(new System.Windows.Forms.Binding("Text", dsBIL100, "AccBilling.DepName"));
            lblSupplierName.DataBindings.Clear();
            lblSupplierName.DataBindings.Add(new System.Windows.Forms.Binding("Text", dsBIL100, "AccBilling.SupplierAttribName"));
            lblAcBankID.DataBindings.Clear();
            lblAcBankID.DataBindings.Add(new System.Windows.Forms.Binding("Text", dsBIL100, "AccBilling.AcBankID"));
            lblAcBankName.DataBindings.Clear();
            lblAcBankName.DataBindings.Add(new System.Windows.Forms.Binding("Text", dsBIL100, "AccBilling.AcBNM"));
            lblAcNo.DataBindings.Clear();
            lblAcNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", dsBIL100, "AccBilling.AcNo"));
            // Column defaults fill each row added before the next load: Type "P", Status "1",
            // Amount 0 and the current user. SysDate takes DateTime.Now at load time, so rows
            // added later in the same session still get the load time.
            dsBIL100.Tables["AccBilling"].Columns["BillingID"].DefaultValue = "";
            System.DateTime DateTimeColumnValue = DateTime.Today;
            DateTimeColumnValue = DateTimeColumnValue.Date;
            dsBIL100.Tables["AccBilling"].Columns["BillingDate"].DefaultValue = string.Format(DateTimeColumnValue.ToString(), "yyyy/MM/dd");
            dsBIL100.Tables["AccBilling"].Columns["Type"].DefaultValue = "P";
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
            DateTimeColumnValue = DateTime.Today;
            DateTimeColumnValue = DateTimeColumnValue.Date;
            dsBIL100.Tables["AccBilling"].Columns["DueDate"].DefaultValue = string.Format(DateTimeColumnValue.ToString(), "yyyy/MM/dd");
            dsBIL100.Tables["AccBilling"].Columns["Amount"].DefaultValue = 0;
            // The accDepNo parameter, when set, must name a department in the Department table,
            // because the first match supplies the default DepName.
            if (defaultDepNo != "")
            {
                dsBIL100.Tables["AccBilling"].Columns["DepNo"].DefaultValue = defaultDepNo;
                dsBIL100.Tables["AccBilling"].Columns["DepName"].DefaultValue = dsDep.Tables["Department"].Select("DepNo='" + defaultDepNo.Trim() + "'")[0]["DepName"].ToString();
            }
            else
            {
                dsBIL100.Tables["AccBilling"].Columns["DepNo"].DefaultValue ="";
            }
            dsBIL100.Tables["AccBilling"].Columns["BillingKind"].DefaultValue = "1";
            DateTimeColumnValue = DateTime.Today;
            DateTimeColumnValue = DateTimeColumnValue.Date;
            dsBIL100.Tables["AccBilling"].Columns["PreCashDay"].DefaultValue = string.Format(DateTimeColumnValue.ToString(), "yyyy/MM/dd");
            dsBIL100.Tables["AccBilling"].Columns["Notes"].DefaultValue = "";
            dsBIL100.Tables["AccBilling"].Columns["TrunVou"].DefaultValue = 0;
            // IsVoid defaults to false; OverwriteToolbarState and RunBeforeVoid convert it with
            // Convert.ToBoolean and need a value there.
            dsBIL100.Tables["AccBilling"].Columns["IsVoid"].DefaultValue = false;
            dsBIL100.Tables["AccBilling"].Columns["VoidUserID"].DefaultValue = DBNull.Value;
            dsBIL100.Tables["AccBilling"].Columns["VoidDate"].DefaultValue = DBNull.Value;
            dsBIL100.Tables["AccBillingDetail"].Columns["BillingID"].DefaultValue = "";
            dsBIL100.Tables["AccBillingDetail"].Columns["Type"].DefaultValue = "P";
            dsBIL100.Tables["AccBillingDetail"].Columns["Kind"].DefaultValue = "1";
            dsBIL100.Tables["AccBillingDetail"].Columns["Notes"].DefaultValue = "";
            DateTimeColumnValue = DateTime.Today;
            DateTimeColumnValue = DateTimeColumnValue.Date;
            dsBIL100.Tables["AccBillingDetail"].Columns["MoveDate"].DefaultValue = string.Format(DateTimeColumnValue.ToString(), "yyyy/MM/dd");
            dsBIL100.Tables["AccBillingDetail"].Columns["VoucherID"].DefaultValue = "";


            // Both managers are taken after DataMember is set, so bmDetail matches the list the
            // grid is actually showing.
            bmMaster = this.BindingContext[dsBIL100, "AccBilling"];
            bmDetail = this.BindingContext[dsBIL100, DataGrid1.DataMember];
            //table
            dtMaster = dsBIL100.Tables["AccBilling"];
            dtDetail = dsBIL100.Tables["AccBillingDetail"];
            //binding
            DataGrid1.AutoGenerateColumns = false;
            //intialize mode
            bmMaster.PositionChanged += new System.EventHandler(bmMaster_PositionChanged);
            //table event
            dtDetail.RowDeleting += new DataRowChangeEventHandler(dtDetail_RowDeleting);
            dtDetail.RowDeleted += new DataRowChangeEventHandler(dtDetail_RowDeleted);

            //init data access layer
            InitDataAccessObject(dsBIL100, "AccBilling", "AccBillingDetail", objBIL100);
            // The status label shows the first bill right after a load.
            CheckPostButton();
            // SysDecime must be an integer; it sets how many decimals AdjustDecimalFormat shows in
            // the amount box.
            strDecime = Convert.ToInt32(objUtility.GetParValue("SysDecime"));
            accCurSYS = objUtility.GetParValue("accCur");
            accCurVOU = objUtility.GetParValue("VouCurrency");
            //controls available or not
            this.RunControlEnabled();
        }
        /// <summary>
        /// Turns the column ID into its Chinese field name before the base class shows the not-null
        /// message.
        /// </summary>
        protected override void ShowMessageNoNullAllowed(string ColumnID)
        {
            string strFieldNameCH = (new ACCPub.ErrorCatch()).GetCHFieldName(ColumnID);
            base.ShowMessageNoNullAllowed(strFieldNameCH);
        }
        /// <summary>
        /// 根據目前的Action Mode判斷控制項是否開啟與組合檢查的訊息(ACCBase)
        /// </summary>
        protected override void RunControlEnabled()
        {
            // The base enabling runs first; every line after it overrides that result for specific
            // controls.
            SetControlEnabled(groupBox1);
            SetTWDateTimePickerShowMode(TwBillingDate);
            SetTWDateTimePickerShowMode(TwDueDate);
            SetTWDateTimePickerShowMode(TwPreCashDay);
            CheckPostButton();
            // The bill number can be typed only while adding, while cboID is disabled during
            // adding so the position cannot move away from the new row.
            txBillingID.ReadOnly = !(this.CurrActionMode == FormActionMode.Adding);
            cboID.Enabled = !(this.CurrActionMode == FormActionMode.Adding);
            this.DataGrid1.ReadOnly = !(this.CurrActionMode == FormActionMode.Editing);
            chkTrunVou.Enabled = (this.CurrActionMode == FormActionMode.Adding);
            // The move button is off while adding or editing.
            ubtMove.Enabled = !((this.CurrActionMode == FormActionMode.Adding) | (this.CurrActionMode == FormActionMode.Editing));
            txSysUser.ReadOnly = true;
            txSysUserIDName.ReadOnly = true;
            txSysDate.ReadOnly = true;
            txStatus.ReadOnly = true;
            // The view-voucher button starts disabled and is enabled only in Brows mode, when the
            // current grid row has a non-empty voucher ID; a DBNull cell gives an empty string and
            // leaves it off.
            btnOpenVou.Enabled = false;
            if (this.DataGrid1.CurrentRow != null)
            {
                if (!string.IsNullOrEmpty(this.DataGrid1.CurrentRow.Cells["dVoucherID"].Value.ToString()))
                {
                    btnOpenVou.Enabled = CurrActionMode == FormActionMode.Brows;
                }
                else
                {
                    btnOpenVou.Enabled = false;
                }
            }
            // Status codes 3, 4 and 5 keep the move button off whatever the mode is.
            if (txStatus.Text == "3" | txStatus.Text == "4" | txStatus.Text == "5")
            {
                ubtMove.Enabled = false;
            }
            AdjustDecimalFormat();
        }

        /// <summary>
        /// With no current bill, nothing changes. A voided bill disables the void, edit, update and
        /// delete buttons, and statuses 3 to 5 disable edit. Outside Adding, Editing and
        /// AddingDetail, the move button follows the same void and status rule; inside them it is
        /// off. Unlike RunControlEnabled, this method also treats AddingDetail as an entry mode.
        /// </summary>
        protected override void OverwriteToolbarState()
        {
            if (!(BMaster.Count > 0 && BMaster.Current != null))
            {
                return;
            }
            else
            {
                var isVoid = Convert.ToBoolean(((DataRowView)BMaster.Current).Row["IsVoid"]);
                if (isVoid)
                {
                    this.InitButtonEnabled(ButtonType.DataVoid, false);
                    this.InitButtonEnabled(ButtonType.DataEdit, false);
                    this.InitButtonEnabled(ButtonType.DataUpdate, false);
                    this.InitButtonEnabled(ButtonType.DataDelete, false);
                }

                if (txStatus.Text.Trim() == "3" | txStatus.Text.Trim() == "4" | txStatus.Text.Trim() == "5")
                {
                    this.InitButtonEnabled(ButtonType.DataEdit, false);
                }


                if (!((this.CurrActionMode == FormActionMode.Adding) | (this.CurrActionMode == FormActionMode.Editing) | (this.CurrActionMode == FormActionMode.AddingDetail)))
                {
                    ubtMove.Enabled = !(isVoid || txStatus.Text.Trim() == "3"
                                                        || txStatus.Text.Trim() == "4"
                                                        || txStatus.Text.Trim() == "5");
                }
                else
                {
                    ubtMove.Enabled = false;
                }
                AdjustDecimalFormat();
            }
        }

        /// <summary>
        /// 覆寫繼承而來的BeforeUpdateToDataBase，執行存檔前檢查
        /// </summary>
        /// <returns></returns>
        protected override bool BeforeUpdateToDataBase()
        {
            FormActionMode formActionMode = base.CurrActionMode;
            if (txBillingID.Text.Trim() == "")
            {
                ShowMessageNoNullAllowed("BillingID");
                txBillingID.Focus();
                return false;
            }
            if (txSupplierID.Text.Trim() == "")
            {
                ShowMessageNoNullAllowed("SupplierID");
                txSupplierID.Focus();
                return false;
            }
            if (txDepNo.Text.Trim() == "")
            {
                ShowMessageNoNullAllowed("DepNo");
                txDepNo.Focus();
                return false;
            }
            if (txAccountID.Text.Trim() == "")
            {
                ShowMessageNoNullAllowed("AccountID");
                txAccountID.Focus();
                return false;
            }
            if (Convert.ToDecimal(txAmount.Text.Trim()) <= 0)
            {
                base.ShowMessage("票面金額不可為零或負數!!", IFMessageBoxIcon.Stop);
                txAmount.Focus();
                return false;
            }
            // The voucher checks run only when a new bill has the voucher box ticked: a currency
            // prompt, the three supplier account items, and the accounting start, close and
            // month-close tests on the bill date.
            if ((chkTrunVou.Checked && (formActionMode == FormActionMode.Adding)))
            {
                // When the system currency and the voucher currency differ, any answer other than
                // Yes stops the save.
                if (accCurSYS != accCurVOU) { 
                    if (IFMessage.Show("票據只能產生系統幣別傳票(匯率：1)" + System.Environment.NewLine
                                      + "若需外幣轉換請於傳票維護自行登打，是否繼續？",
                                       "訊息",IFMessageBoxButtons.YesNo,IFMessageBoxIcon.Question)
                                       != IFMessageBoxDialogResult.Yes) return false;
                }
                DataSet dsSupplier = new DataSet();
                dsSupplier = objGetData.GetSupplierItemValue(txSupplierID.Text);
                // Rows[0] assumes the supplier lookup returned a row; all three item IDs must be
                // non-empty.
                if ((dsSupplier.Tables[0].Rows[0]["ARItemID"].ToString() == "") | (dsSupplier.Tables[0].Rows[0]["BLItemID"].ToString() == "") | (dsSupplier.Tables[0].Rows[0]["PRItemID"].ToString() == ""))
                {
                    base.ShowMessage("廠商資料的會計科目未設定，無法產生傳票!!", IFMessageBoxIcon.Stop);
                    txSupplierID.Focus();
                    return false;
                }
                if (!base.CheckAccStart(TwBillingDate)){return false;}
                if (!base.CheckAccCloseDate(TwBillingDate, "")){return false;}
                if (!base.CheckMonthCloseAccountDate(TwBillingDate, "")){return false;}
            }
            // When the base DataCount returns false, the save stops; the message shown depends on
            // SY150.ProgramVersion.
            if (!DataCount())
            {
                //檢查程式版本
                ACCDAL.ProcessDAL.DataObject objSY150 = new SY150();
                if (objSY150.ProgramVersion == "A")
                {
                    //精裝版
                    base.ShowMessage("已達精裝版筆數限制!!", IFMessageBoxIcon.Stop);
                }
                else
                {
                    //無啟動
                    base.ShowMessage("程式未啟動，不可儲存!!", IFMessageBoxIcon.Stop);
                }
                return false;
            }
            //end Edit before update
            this.DataGrid1.EndEdit();
            this.bmDetail.EndCurrentEdit();
            return true;
        }

        /// <summary>
        /// 作廢之前
        /// </summary>
        /// <returns></returns>
        protected override bool RunBeforeVoid()
        {
            try
            {
                var masterRow = ((DataRowView)BMaster.Current).Row;

                if (Convert.ToBoolean(masterRow["IsVoid"]))
                {
                    IFMessage.Show("此票據已作廢，請重整取得最新資訊", "訊息",
                         IFMessageBoxButtons.OK, IFMessageBoxIcon.Stop);
                    return false;
                }

                // Set on the bound row itself, so a later RunVoidData, which copies this row's
                // ItemArray, sends these values along.
                masterRow["IsVoid"] = true;
                masterRow["VoidUserID"] = WinAppHelper.GetCurrentUserNo;
                masterRow["VoidDate"] = DateTime.Now;
                this.BMaster.EndCurrentEdit();
                return true;
            }
            catch (System.Exception ex)
            {
                IFMessage.Show(ex.Message, "error",
                    IFMessageBoxButtons.OK,
                    IFMessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// 覆寫繼承而來的RunLookupData，執行按下LookupData的Button之後的程式段
        /// </summary>
        protected override void RunLookupData()
        {
            QueryForm.frmBIL110Query frmQuery1 = new QueryForm.frmBIL110Query();
            if (frmQuery1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.objBIL100.BegID = frmQuery1.BegID;
                this.objBIL100.EndID = frmQuery1.EndID;
                this.objBIL100.BegDate = frmQuery1.BegDate;
                this.objBIL100.EndDate = frmQuery1.EndDate;
                this.objBIL100.Type = "P";
                this.objBIL100.Void = frmQuery1.Void;
                search = true;
                this.RunLoadData();
            }
        }
        
        /// <summary>
        /// 覆寫PrintReport事件
        /// </summary>
        protected override void RunPrintReport()
        {
            // The report dialog is also given type "P".
            frmBIL110Dlg objRpt = new frmBIL110Dlg();
            objRpt.Type = "P";
            objRpt.ShowDialog();
        }

        /// <summary>
        /// 根據工作階段是新增時，如果有需要，新增適當的筆數到資料檔中，會覆寫本函式(ACCBase)
        /// </summary>
        /// <returns></returns>
        protected override bool RunAddNewData()
        {
            DataRow drMaster = ((DataRowView)bmMaster.Current).Row;
            DataSet dsAddNew = this.dsBIL100.Clone();

            frmBIL000 objBIL000 = new frmBIL000();

            DataSet dsResultAcc = objBIL100.GetTurnStandardData();

            string tempStandard = this.AccStandard;
            DateTime BillingDate = Convert.ToDateTime(drMaster["BillingDate"].ToString());
            if (dsResultAcc.Tables["TrunStandardLog"].Rows.Count > 0)
            {
                foreach (DataRow dr in dsResultAcc.Tables["TrunStandardLog"].Rows)
                {
                    if (dr["CloseDate"].ToString() != "")
                    {
                        DateTime CloseDate = Convert.ToDateTime(dr["CloseDate"].ToString());
                        if (DateTime.Compare(BillingDate, CloseDate) <= 0)
                        {
                            // The standard is the Note text before the first "轉換", trimmed; for
                            // example "ABC 轉換 XYZ" gives "ABC". The Note must contain that word,
                            // or Substring gets a negative length.
                            tempStandard = dr["Note"].ToString().Substring(0, dr["Note"].ToString().IndexOf("轉換")).Trim();
                        }
                    }
                }
            }

            DataRow drAddNew = dsAddNew.Tables["AccBilling"].NewRow();
            // Written to the bound row first so that both it and the copy made on the next line
            // carry the chosen standard.
            drMaster["Standard"] = tempStandard;
            drAddNew.ItemArray = drMaster.ItemArray;
            dsAddNew.Tables["AccBilling"].Rows.Add(drAddNew);
            // The checkbox state tells objBIL100 whether this add should also create a voucher.
            if (chkTrunVou.Checked)
            {
                objBIL100.chkTrunVou = true;
            }
            else
            {
                objBIL100.chkTrunVou = false;
            }
            
            if (objBIL100.RunAddData(dsAddNew))
            {
                bool acceptChange = false;
                // On success, history rows for the new bill are fetched and all of dsBIL100 is
                // accepted inside SelectDetail.
                SelectDetail(acceptChange);
                return true;
            }
            else
            {
                IFMessage.Show(objBIL100.GetMessage(true), "訊息",
                    IFMessageBoxButtons.OK,
                    IFMessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// 根據工作階段是修改時，如果有需要，修改適當的筆數到資料檔中，會覆寫本函式(ACCBase)
        /// </summary>
        /// <returns></returns>
        protected override bool RunUpdateData()
        {
            // Only the master row is copied; history rows are not sent with an update.
            DataRow drMaster = ((DataRowView)bmMaster.Current).Row;
            DataSet dsUpdated = this.dsBIL100.Clone();
            DataRow drUpdated = dsUpdated.Tables["AccBilling"].NewRow();
            drUpdated.ItemArray = drMaster.ItemArray;
            dsUpdated.Tables["AccBilling"].Rows.Add(drUpdated);
            if (objBIL100.RunUpdateData(dsUpdated))
            {
                return true;
            }
            else
            {
                IFMessage.Show(objBIL100.GetMessage(true), "訊息",
                    IFMessageBoxButtons.OK,
                    IFMessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// 根據工作階段是刪除時，如果有需要，刪除適當的筆數到資料檔中，會覆寫本函式(ACCBase)
        /// </summary>
        /// <returns></returns>
        protected override bool RunDeleteData()
        {
            // The master row and all its MasterDetail children are copied into the clone; rows
            // added to a clone this way are in the Added state whatever state they had in
            // dsBIL100.
            DataRow drMaster = ((DataRowView)bmMaster.Current).Row;
            DataSet dsDeleted = this.dsBIL100.Clone();
            DataSet drMasterChild = this.dsBIL100.Clone();
            DataRow drDeleted = dsDeleted.Tables["AccBilling"].NewRow();
            drDeleted.ItemArray = drMaster.ItemArray;
            dsDeleted.Tables["AccBilling"].Rows.Add(drDeleted);
            foreach (DataRow drChild in drMaster.GetChildRows("MasterDetail"))
            {
                DataRow drChildtable = dsDeleted.Tables["AccBillingDetail"].NewRow();
                drChildtable.ItemArray = drChild.ItemArray;
                dsDeleted.Tables["AccBillingDetail"].Rows.Add(drChildtable);
            }
            if (objBIL100.RunDeleteData(dsDeleted))
            {
                IFMessage.Show("資料刪除完成", "訊息",IFMessageBoxButtons.OK,IFMessageBoxIcon.Information);
                return true;
            }
            else
            {
                IFMessage.Show(objBIL100.GetMessage(true), "訊息",
                    IFMessageBoxButtons.OK,
                    IFMessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// 根據工作階段是作廢時，如果有需要，作廢適當的筆數到資料檔中，會覆寫本函式(ACCBase)
        /// </summary>
        /// <returns></returns>
        protected override bool RunVoidData()
        {
            // Has the same shape as RunDeleteData: master plus children go to RunVoidData, and the
            // result is shown as a message.
            DataRow drMaster = ((DataRowView)bmMaster.Current).Row;
            DataSet dsDeleted = this.dsBIL100.Clone();
            DataRow drDeleted = dsDeleted.Tables["AccBilling"].NewRow();
            drDeleted.ItemArray = drMaster.ItemArray;
            dsDeleted.Tables["AccBilling"].Rows.Add(drDeleted);
            foreach (DataRow drChild in drMaster.GetChildRows("MasterDetail"))
            {
                DataRow drChildtable = dsDeleted.Tables["AccBillingDetail"].NewRow();
                drChildtable.ItemArray = drChild.ItemArray;
                dsDeleted.Tables["AccBillingDetail"].Rows.Add(drChildtable);
            }
            if (objBIL100.RunVoidData(dsDeleted))
            {
                IFMessage.Show("資料作廢完成", "訊息",IFMessageBoxButtons.OK,IFMessageBoxIcon.Information);
                return true;
            }
            else
            {
                IFMessage.Show(objBIL100.GetMessage(true), "訊息",
                    IFMessageBoxButtons.OK,
                    IFMessageBoxIcon.Warning);
                return false;
            }
        }

        #endregion



        #region "系統內定方法"
        /// <summary>
        /// A grid click changes the current history row, so enabling is recomputed, e.g. for the
        /// view-voucher button.
        /// </summary>
        private void DataGrid1_Click(object sender, EventArgs e)
        {
            this.RunControlEnabled();
        }
        private void txDepNo_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Ticking the box runs the month-close check on the bill date; if the check fails, the box
        /// is unticked again at once.
        /// </summary>
        private void chkTrunVou_Click(object sender, EventArgs e)
        {
            if (chkTrunVou.Checked)
            {
                if(!CheckMonthCloseAccountDate(TwBillingDate,""))
                    chkTrunVou.Checked = false;
            }
        }
        #endregion

        #region "千分位及小數位數"
        /// <summary>
        /// Holds the SysDecime parameter as an int after RunLoadData.
        /// </summary>
        int strDecime;
        /// <summary>
        /// Called at the end of both RunControlEnabled and OverwriteToolbarState, so the amount's
        /// display format is set again after every enabling pass.
        /// </summary>
        private void AdjustDecimalFormat()
        {
            txAmount.SetDisplayText(strDecime);
        }
        #endregion
    }
}
