/*
 * Records a status change on the bill held in objBIL000: collection, cash-in, return or transfer,
 * chosen with four radio buttons. Load reads the bill's current DataStatus and DataType to decide
 * which kinds are allowed and which one starts checked. Each radio change resets the inputs and
 * shows only the fields that kind needs. The combo boxes open a lookup dialog whose choice fills
 * the ID text boxes and name labels, and Label12's caption decides whether accounts or suppliers
 * are listed. On OK, CheckData validates dates and, when 產生傳票 is ticked, the accounting items a
 * voucher needs; only then are the new status, account id and date written into objBIL000 and
 * UpdateData is called.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCBase;
using ACCBase.popupForm;
using ACCDAL;
using System.Globalization;

namespace ACCBIL
{
    public partial class frmBIL000 : FormBase
    {
        #region 定義變數

        private string _strDataType;

        private string _strStatus;
        private string _strDataID;
        private string _strTarget;
        private string _strAccID;

        /// <summary>
        /// Read only by the transfer case of rdoKind2_CheckedChanged: when false, the voucher
        /// checkbox and the item box stay disabled for transfers, so no voucher can be requested
        /// there.
        /// </summary>
        public bool TrunVou
        {
            set { _strchkTrunVou = value; }
            get { return _strchkTrunVou; }
        }

        private bool _strchkTrunVou;
        private decimal _strAmount;

        private Utility objUtility = new Utility();
        private ACCDAL.ProcessDAL.GetData objGetData = new ACCDAL.ProcessDAL.GetData();
        private ACCDAL.ProcessDAL.DataObject objDataObject = new ACCDAL.ProcessDAL.DataObject();
        public ACCDAL.BIL.BIL000 objBIL000 = new ACCDAL.BIL.BIL000();
        private ACCBase.frmBase objfrmbase = new ACCBase.frmBase();
        DateTime accCloseDate;

        /// <summary>
        /// Each read calls objUtility.GetParValue again; the result is not kept in a field.
        /// </summary>
        public string accCusMonthCloseDay      //承購關帳日
        {
            get { return objUtility.GetParValue("accCusMonthCloseDay"); }
        }

        public string accDefMonthCloseDay     //託收關帳日
        {
            get { return objUtility.GetParValue("accDefMonthCloseDay"); }
        }

        #endregion 定義變數

        public frmBIL000()
        {
            InitializeComponent();
        }

        private void frmBIL000_Load(object sender, EventArgs e)
        {
            SetPopFormBanner(PictureBox1);
            SetTWDateTimePickerShowMode(twBillingDate);
            // The voucher date checks in CheckData and chkTrunVou_CheckedChanged test this picker,
            // so a voucher is checked against today unless the user changes it.
            twBillingDate.Value = DateTime.Today.Date;

            // In the default (already cashed) branch below no radio is checked, so the kind
            // handler never runs and this is the only reset of the fields.
            ClearData();
            //關帳日
            accCloseDate = DateTime.Parse(objUtility.GetParValue("accCloseDate" + objUtility.AccStandard),
                            new CultureInfo("en-US"));

            // DataStatus is the bill's current state and DataType its type, so both must be set on
            // objBIL000 before the form is shown. Setting a radio's Checked raises CheckedChanged,
            // so rdoKind2_CheckedChanged lays out the fields for the chosen kind. For "1" with a
            // type other than "P" the switch breaks out to the lines after it.
            switch (objBIL000.DataStatus)
            {
                case "1":  //登錄
                    // Type "P" cannot go to collection or transfer; its return option stays
                    // enabled.
                    if (objBIL000.DataType == "P")
                    {   //保付支票只有兌現
                        rdoKind2.Enabled = false;
                        rdoKind5.Enabled = false;
                        rdoKind3.Checked = true;
                        return;
                    }
                    break;

                case "2": //託收
                    rdoKind2.Enabled = false;
                    rdoKind5.Enabled = false;
                    rdoKind3.Checked = true;
                    return;

                // Any status other than "1" or "2" opens the form for viewing only: the kind group
                // and OK are disabled and Label12 gets the account caption directly.
                default: //兌現
                    GroupBox1.Enabled = false;
                    this.Label12.Text = "帳戶編號";
                    this.txItemID.Visible = false;
                    this.cboItemID.Visible = false;

                    ubOK.Enabled = false;
                    return;
            }
            // Reached only for status "1" with a type other than "P": collection starts checked
            // and cash-in is not allowed.
            this.rdoKind2.Checked = true;
            this.rdoKind3.Enabled = false;
        }

        /// <summary>
        /// Unchecking chkTrunVou raises its CheckedChanged when it was ticked, which disables
        /// cboItemID and makes txItemID read-only. Labels 3, 4, 5 and 7 hold names filled by
        /// cboID_MouseDown; Label2 and Label12 are captions that the kind handler rewrites after
        /// calling this.
        /// </summary>
        private void ClearData()
        {
            chkTrunVou.Checked = false;

            txID.Text = "";
            txItemID.Text = "";

            Label12.Text = "";

            Label3.Text = "";
            this.Label4.Text = "";
            this.Label2.Text = "";
            this.Label5.Text = "";
            this.Label7.Text = "";
        }

        /// <summary>
        /// Status codes "2" to "5" follow the radio numbering. Status, account id and date are
        /// written only when CheckData passes, and setting DialogResult to OK closes the modal
        /// dialog for the caller. An exception from UpdateData is shown and the dialog stays open.
        /// </summary>
        private void ubOK_Click(object sender, EventArgs e)
        {//確定
            try
            {
                if (CheckData())
                {
                    if (rdoKind2.Checked == true)
                    { objBIL000.DataStatus = "2"; }
                    else if (rdoKind3.Checked == true)
                    { objBIL000.DataStatus = "3"; }
                    else if (rdoKind4.Checked == true)
                    { objBIL000.DataStatus = "4"; }
                    else if (rdoKind5.Checked == true)
                    { objBIL000.DataStatus = "5"; }//轉付

                    // txID holds an account id for collection and a supplier id for transfer, and
                    // either goes to DataAccID. A blank box, as for cash-in and return, leaves the
                    // DataAccID already on objBIL000.
                    if (txID.Text.Trim() != "")
                        objBIL000.DataAccID = txID.Text.Trim();
                    // Stored as DateTime.ToString(), so the text follows the current culture's
                    // date format.
                    objBIL000.BillingDate = twBillingDate.Value.ToString();
                    objBIL000.UpdateData();

                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception errMsg)
            {
                IFMessage.Show(errMsg.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return;
            }
        }

        private void ubCancel_Click(object sender, EventArgs e)
        {//取消
            this.Close();
        }

        /// <summary>
        /// Ticking asks CheckMonthCloseAccountDate about the billing date. If it refuses, setting
        /// Checked to false raises this handler again and runs the else branch before the two lines
        /// after it here execute.
        /// </summary>
        private void chkTrunVou_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTrunVou.Checked == true)
            {
                if (objfrmbase.CheckMonthCloseAccountDate(twBillingDate, "BillingMove") == false)
                    chkTrunVou.Checked = false;

                cboItemID.Enabled = true;
                txItemID.ReadOnly = false;
            }
            else
            {
                cboItemID.Enabled = false;
                txItemID.ReadOnly = true;
            }
        }

        /// <summary>
        /// Shared by all four kind buttons and switched on the sender's name. CheckedChanged fires
        /// when a button is cleared as well as when it is set, and this handler does not test
        /// Checked, so the case for the cleared button also runs. Each case starts with ClearData,
        /// so switching kind discards typed IDs.
        /// </summary>
        private void rdoKind2_CheckedChanged(object sender, EventArgs e)
        {
            switch (((RadioButton)sender).Name)
            {
                case "rdoKind5":  //轉付
                    ClearData();
                    // This caption makes cboID_MouseDown list suppliers instead of accounts.
                    Label12.Text = "廠商編號";
                    Label2.Text = "對方科目";

                    this.txID.Visible = true;
                    this.cboID.Visible = true;

                    this.txItemID.Visible = true;
                    this.cboItemID.Visible = true;

                    // The item box is enabled but read-only until chkTrunVou is ticked, which
                    // makes it editable and enables cboItemID.
                    if (TrunVou == true)
                    {
                        chkTrunVou.Enabled = true;
                        txItemID.Enabled = true;
                        cboItemID.Enabled = false;
                        txItemID.ReadOnly = true;
                    }
                    else
                    {
                        chkTrunVou.Enabled = false;
                        txItemID.Enabled = false;
                        cboItemID.Enabled = false;
                        txItemID.ReadOnly = true;
                    }

                    break;

                case "rdoKind2":  //託收
                    ClearData();
                    chkTrunVou.Enabled = false;
                    // This caption makes cboID_MouseDown list accounts for txID.
                    Label12.Text = "帳戶編號";

                    this.txItemID.Visible = false;
                    this.cboItemID.Visible = false;
                    this.txID.Visible = true;
                    this.cboID.Visible = true;

                    break;

                case "rdoKind3":  //兌現
                    ClearData();
                    // Cash-in and return hide both ID fields; CheckData then relies on
                    // objBIL000.DataTarget and DataAccID instead of user input.
                    chkTrunVou.Enabled = true;

                    this.txItemID.Visible = false;
                    this.cboItemID.Visible = false;
                    this.txID.Visible = false;
                    this.cboID.Visible = false;

                    break;

                case "rdoKind4":  //退票
                    ClearData();
                    chkTrunVou.Enabled = true;

                    this.txItemID.Visible = false;
                    this.cboItemID.Visible = false;
                    this.txID.Visible = false;
                    this.cboID.Visible = false;

                    break;
            }
        }

        /// <summary>
        /// Both combos act as lookup buttons: pressing one opens frmSelectData as a modal dialog.
        /// In the designer layout each combo shares its text box's location and is wider, so its
        /// right edge extends past the text box.
        /// </summary>
        private void cboID_MouseDown(object sender, MouseEventArgs e)
        {//下拉
            string tmpTableName = "";

            switch (((ComboBox)sender).Name)
            {
                case "cboID":

                    // Label12 reads 帳戶編號 for collection and in view-only mode, 廠商編號 for transfer;
                    // any other caption, including an empty one, lists suppliers.
                    if (Label12.Text.Trim() == "帳戶編號")
                    {
                        tmpTableName = "AccountID";
                    }
                    else
                    {
                        tmpTableName = "SupplierID";
                    }
                    break;

                case "cboItemID":
                    tmpTableName = "ItemID1";
                    break;
            }
            // If the sender is neither combo, tmpTableName stays empty, no case below matches and
            // the dialog is never shown.
            frmSelectData _frmSelectData = new frmSelectData(tmpTableName, false, 0, false);
            _frmSelectData.SetParentForm = this;
            try
            {
                switch (tmpTableName)
                {
                    case "SupplierID":
                        _frmSelectData.OriDataID = txID.Text;
                        // An OK with an empty DataID leaves the current text and labels unchanged.
                        if (DialogResult.OK == _frmSelectData.ShowDialog())
                        {
                            if (_frmSelectData.DataID != "")
                            {
                                txID.Text = _frmSelectData.DataID;
                                Label3.Text = _frmSelectData.DataName;

                                txID.Focus();
                            }
                        }
                        break;

                    case "AccountID":
                        _frmSelectData.OriDataID = txID.Text.Trim();
                        if (DialogResult.OK == _frmSelectData.ShowDialog())
                        {
                            if (_frmSelectData.DataID != "")
                            {
                                txID.Text = _frmSelectData.DataID;
                                // The account name is DataName1 followed by DataName, with
                                // DataName2 shown on the row below in Label7; Label5 is hidden
                                // because it shares Label4's row.
                                Label4.Text = _frmSelectData.DataName1 + _frmSelectData.DataName;
                                Label7.Text = _frmSelectData.DataName2;
                                Label5.Visible = false;

                                txID.Focus();
                            }
                        }
                        break;

                    case "ItemID1":
                        _frmSelectData.OriDataID = txItemID.Text.Trim();
                        if (DialogResult.OK == _frmSelectData.ShowDialog())
                        {
                            if (_frmSelectData.DataID != "")
                            {
                                txItemID.Text = _frmSelectData.DataID;
                                Label5.Text = _frmSelectData.DataName;
                                Label5.Visible = true;

                                txItemID.Focus();
                            }
                        }
                        break;
                }
            }
            catch (System.InvalidOperationException)
            {
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return;
            }
            catch (Exception errMsg)
            {
                IFMessage.Show(errMsg.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Returns true when the chosen kind has what it needs; on false a message has been shown
        /// and focus moved. The three date checks run only when a voucher is wanted. Besides
        /// validating, it sets objBIL000.chkTrunVou to true (this method never sets it false) and,
        /// for transfer, DataSupplierItemID. Any exception, such as Rows[0] on an empty result, is
        /// shown and treated as failure.
        /// </summary>
        private bool CheckData()
        {// 檢查日期起迄
            try
            {
                if (chkTrunVou.Checked == true)
                {
                    if (objfrmbase.CheckAccStart(twBillingDate) == false)  //會計起始日
                        return false;

                    if (objfrmbase.CheckAccCloseDate(twBillingDate, "") == false)
                        return false;

                    if (objfrmbase.CheckMonthCloseAccountDate(twBillingDate, "BillingMove") == false)
                        return false;
                }
                // Type "P" bills are checked against the supplier named by DataTarget, other bills
                // against the customer. Collection and transfer need no case here because Load
                // disables them for "P".
                if (objBIL000.DataType == "P")//保付支票
                {
                    if (this.rdoKind3.Checked == true) //兌現
                    {
                        if (chkTrunVou.Checked == true)
                        {
                            DataSet tmpDataSet = new DataSet();
                            tmpDataSet = objGetData.GetSupplierItemValue(objBIL000.DataTarget);
                            // The single | evaluates both columns; an empty ARItemID or BLItemID
                            // blocks the voucher.
                            if (((tmpDataSet.Tables[0].Rows[0]["ARItemID"].ToString() == "") | (tmpDataSet.Tables[0].Rows[0]["BLItemID"].ToString() == "")))
                            {
                                ShowMessage("此票據廠商資料的會計科目未設定，無法產生傳票!!", IFMessageBoxIcon.Warning);
                                chkTrunVou.Focus();
                                return false;
                            }
                            DataSet tmpDataSet_acc = new DataSet();
                            // This is the DataAccID already on objBIL000: txID is hidden for
                            // cash-in, and ubOK_Click copies only a non-blank txID, after this
                            // check.
                            tmpDataSet_acc = objGetData.GetAccountItemValue(objBIL000.DataAccID);
                            if ((tmpDataSet_acc.Tables[0].Rows[0][0].ToString() == ""))
                            {
                                ShowMessage("此票據帳戶資料的會計科目未設定，無法產生傳票!!", IFMessageBoxIcon.Warning);
                                chkTrunVou.Focus();
                                return false;
                            }
                            objBIL000.chkTrunVou = true;
                        }
                    }
                    else if (this.rdoKind4.Checked == true) //退票
                    {
                        if (chkTrunVou.Checked == true)
                        {
                            DataSet tmpDataSet = new DataSet();
                            tmpDataSet = objGetData.GetSupplierItemValue(objBIL000.DataTarget);
                            if (((tmpDataSet.Tables[0].Rows[0]["ARItemID"].ToString() == "") | (tmpDataSet.Tables[0].Rows[0]["BLItemID"].ToString() == "")))
                            {
                                ShowMessage("此票據廠商資料的會計科目未設定，無法產生傳票!!", IFMessageBoxIcon.Warning);
                                chkTrunVou.Focus();
                                return false;
                            }
                            objBIL000.chkTrunVou = true;
                        }
                    }
                }
                else
                {
                    if (this.rdoKind2.Checked == true) //託收
                    {
                        if (txID.Text.Trim() == "")
                        {
                            IFMessage.Show("帳戶編號不可空白！", "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                            txID.Focus();
                            return false;
                        }
                        DataSet tmpDataSet = new DataSet();
                        // The account counts as existing when the first cell of the first row is
                        // non-empty.
                        tmpDataSet = objGetData.GetAccountValue(txID.Text.Trim());
                        if (tmpDataSet.Tables[0].Rows[0][0].ToString() == "")
                        {
                            IFMessage.Show("無此帳戶編號，請重新輸入！", "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                            Label3.Text = "";
                            Label4.Text = "";

                            txID.Focus();
                            return false;
                        }
                    }
                    else if (this.rdoKind3.Checked == true) //兌現
                    {
                        if (chkTrunVou.Checked == true)
                        {
                            DataSet tmpDataSet = new DataSet();
                            tmpDataSet = objGetData.GetCustomerItemValue(objBIL000.DataTarget);
                            if ((tmpDataSet.Tables[0].Rows[0][0].ToString() == "") | (tmpDataSet.Tables[0].Rows[0][1].ToString() == ""))
                            {
                                ShowMessage("此票據客戶資料的會計科目未設定，無法產生傳票!!", IFMessageBoxIcon.Warning);
                                chkTrunVou.Focus();
                                return false;
                            }
                            // Unlike the "P" branch, the account's item is checked only when an
                            // account id is recorded.
                            if (objBIL000.DataAccID != "")
                            {
                                DataSet tmpDataSet_acc = new DataSet();
                                tmpDataSet_acc = objGetData.GetAccountItemValue(objBIL000.DataAccID);
                                if ((tmpDataSet_acc.Tables[0].Rows[0][0].ToString() == ""))
                                {
                                    ShowMessage("帳戶資料的會計科目未設定，無法產生傳票!!", IFMessageBoxIcon.Warning);
                                    chkTrunVou.Focus();
                                    return false;
                                }
                            }
                            objBIL000.chkTrunVou = true;
                        }
                    }
                    else if (this.rdoKind4.Checked == true) //退票
                    {
                        if (chkTrunVou.Checked == true)
                        {
                            DataSet tmpDataSet = new DataSet();
                            tmpDataSet = objGetData.GetCustomerItemValue(objBIL000.DataTarget);
                            if ((tmpDataSet.Tables[0].Rows[0][0].ToString() == "") | (tmpDataSet.Tables[0].Rows[0][1].ToString() == ""))
                            {
                                ShowMessage("此票據客戶資料的會計科目未設定，無法產生傳票!!", IFMessageBoxIcon.Warning);
                                chkTrunVou.Focus();
                                return false;
                            }
                            objBIL000.chkTrunVou = true;
                        }
                    }
                    else if (this.rdoKind5.Checked == true) //轉付
                    {
                        if (txID.Text.Trim() == "")
                        {
                            IFMessage.Show("廠商編號不可空白！", "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                            txID.Focus();
                            return false;
                        }

                        // An empty string from GetDataValue is taken to mean no such supplier.
                        if (objGetData.GetDataValue(txID.Text.Trim(), "SupplierAttribName", "SupplierID") == "")
                        {
                            IFMessage.Show("無此廠商編號，請重新輸入！", "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                            Label3.Text = "";

                            txID.Focus();
                            return false;
                        }

                        if (chkTrunVou.Checked == true)
                        {
                            if (txItemID.Text.Trim() == "")
                            {
                                IFMessage.Show("對方科目不可空白！", "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                txItemID.Focus();
                                return false;
                            }

                            if (objGetData.GetDataValue(txItemID.Text.Trim(), "ItemID", "ItemID") == "")
                            {
                                IFMessage.Show("無此會計科目，請重新輸入！", "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                Label3.Text = "";

                                txItemID.Focus();
                                return false;
                            }
                            // Only the transfer kind records a counter item, and only after it is
                            // found among the accounting items.
                            objBIL000.DataSupplierItemID = txItemID.Text.Trim();
                            objBIL000.chkTrunVou = true;
                        }
                    }
                }
                return true;
            }
            catch (Exception errMsg)
            {
                IFMessage.Show(errMsg.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return false;
            }
        }
    }
}
