/*
 * Maintains supplier master records in a single-record editing form built on frmBase, overriding
 * its action hooks (RunLoadData, RunAddNewData, RunUpdateData, RunDeleteData,
 * BeforeUpdateToDataBase and others). RunLoadData gets the BAS150 table from the BAS150 data
 * object and binds every panel TextBox, the two navigation combos and the three account-name
 * labels to it, so they all follow one currency manager, bmMaster. While the user edits,
 * Validating handlers check IDs, fill blank fields from related ones and look up account names
 * through GetData. Saves and deletes copy the current row into a one-row clone of the dataset,
 * hand it to the data object and show its message on failure. RunLoadData must run before any
 * handler that reads bmMaster or dsBAS150.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;

using com.jalroNex.IFComponents.IFMessageBox;

using ACCBase;
using ACCBase.popupForm;

using ACCDAL;
using ACCDAL.BAS;
using ACCDAL.ProcessDAL;
using ACCPub;

namespace ACCBAS
{
    /// <summary>
    /// Summary description for frmBAS150.
    /// </summary>
    public class frmBAS150 : frmBase
    {
        #region Dll(Delegate)
        #endregion

        /// <summary>
        /// Dataset that every bound control reads and writes; RunLoadData replaces it on each call
        /// and then rebuilds all bindings against the new instance.
        /// </summary>
        private DataSet dsBAS150;
        /// <summary>
        /// Currency manager for the BAS150 table; its Position is the row shown in every bound
        /// control and the row index the validation code uses to read stored values.
        /// </summary>
        private BindingManagerBase bmMaster;

        /// <summary>
        /// Supplier data object: it creates the dataset, holds the filter set in RunLookupData,
        /// generates new supplier IDs and runs the add, update, delete, duplicate and billing
        /// checks called below.
        /// </summary>
        private BAS150		objBAS150		= new ACCDAL.BAS.BAS150();
        private Utility		objUti			= new ACCDAL.Utility();
        /// <summary>
        /// Lookup helper used to resolve account names by code and to fetch an existing supplier's
        /// data by tax number.
        /// </summary>
        private GetData		objGetData		= new ACCDAL.ProcessDAL.GetData();

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Panel Panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label lbCustomerID;
        internal System.Windows.Forms.Label label17;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.TextBox txInvoiceNo;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.TextBox txARItemID;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txBLItemID;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.TextBox txPRItemID;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.TextBox txNotes;
        internal System.Windows.Forms.TextBox txCompanyAddress;
        internal System.Windows.Forms.TextBox txInvoiceAddress;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.TextBox txPayDays;
        internal System.Windows.Forms.ComboBox cboUnifyNo;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.ComboBox cboARItemID;
        internal System.Windows.Forms.TextBox txSupplierID;
        internal System.Windows.Forms.ComboBox cboID;
        internal System.Windows.Forms.Label lblPRItemName;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label lblBLItemName;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label23;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.TextBox txDeliveryAddress;
        internal System.Windows.Forms.Label lblARItemName;
        internal System.Windows.Forms.TextBox txSupplierName;
        internal System.Windows.Forms.TextBox txRocID;
        internal System.Windows.Forms.TextBox txFax;
        internal System.Windows.Forms.Label lbCustomerAttribName;
        internal System.Windows.Forms.TextBox txSupplierAttribName;
        internal System.Windows.Forms.ComboBox cboPRItemID;
        internal System.Windows.Forms.TextBox txPhone1;
        internal System.Windows.Forms.TextBox txPhone2;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox txOwner;
        internal System.Windows.Forms.ComboBox cboBLItemID;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.TextBox txContactName1;
        internal System.Windows.Forms.TextBox txContactName2;

        #region Constructor
        public frmBAS150()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        private void frmBAS150_Load(object sender, EventArgs e)
        {
            base.SetTextBoxSelectionLength(this);
        }

        /// <summary>
        /// 在欄位檢查輸入之前，可以做的事情
        /// 1.統編檢測
        /// 2.身分證
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txCompanyAddress_Validating(object sender, CancelEventArgs e)
        {
            // Shared Validating handler for seven text boxes wired in InitializeComponent,
            // dispatched on the sender's Name; the position is read before anything else, so
            // bmMaster must already exist.
            int 						 iRecNo = bmMaster.Position;
            string 						 strData, strOriData;
            iFreelancerCheck.checkUnifyNo checkUnify;
            iFreelancerCheck.checkIdentifyNo checkIdentify;

            // Nothing is checked while browsing or cancelling: any mode ordered at or below Brows,
            // or Cancel, returns at once, so only editing modes reach the switch.
            if (CurrActionMode <= FormActionMode.Brows || CurrActionMode == FormActionMode.Cancel) return;

            strData = "";
            strOriData = "";

            // The raw text, not trimmed or upper-cased, is what the cases below compare and check.
            strData = ((TextBox)sender).Text;
            try
            {
                switch (((TextBox)sender).Name)
                {
                    //廠商名稱
                    case "txSupplierAttribName":
                        // The short name is copied only when the full name is exactly empty; a
                        // full name holding only spaces is left as it is.
                        if (txSupplierName.Text == "")
                        {
                            txSupplierName.Text = txSupplierAttribName.Text;
                        }
                        break;

                    //廠商地址
                    case "txCompanyAddress":
                        // Here the targets are trimmed before the test, so blank or space-only
                        // delivery and invoice addresses both take the company address.
                        if (txDeliveryAddress.Text.Trim() == "")
                        {
                            txDeliveryAddress.Text = txCompanyAddress.Text;
                        }
                        if (txInvoiceAddress.Text.Trim() == "")
                        {
                            txInvoiceAddress.Text = txCompanyAddress.Text;
                        }
                        break;

                    //身分證號檢查
                    case "txRocID":
                        // Outside Adding mode the stored value of the current row is read so that
                        // an unchanged entry skips the check; a DBNull stored value leaves
                        // strOriData empty, so leaving a null ID blank also returns early.
                        if (CurrActionMode != FormActionMode.Adding)
                        {                            
                            if (dsBAS150.Tables["BAS150"].Rows[iRecNo]["RocID"].GetType() != typeof(System.DBNull))
                            {
                                strOriData = dsBAS150.Tables["BAS150"].Rows[iRecNo]["RocID"].ToString().ToUpper().Trim();
                            }
                            if (strData == strOriData) return;
                        }

                        // An empty ID is accepted; a failed check only shows a warning and never
                        // sets e.Cancel, so the typed value is kept.
                        if (strData != "")
                        {
                            checkIdentify = new iFreelancerCheck.checkIdentifyNo();
                            if (!checkIdentify.IdentifyCheck(strData))
                            {
                                this.ShowErrorMessage("身份證字號邏輯檢查錯誤！請確定該身份證字號是否正確，若正確，請勿理會本訊息！");
                            }
                        }
                        break;

                    //統一編號
                    case "txInvoiceNo":
                        // Same early return as the ID case, compared against the stored InvoiceNo.
                        if (CurrActionMode != FormActionMode.Adding)
                        {
                            if (dsBAS150.Tables["BAS150"].Rows[iRecNo]["InvoiceNo"].GetType() != typeof(System.DBNull))
                            {
                                strOriData = dsBAS150.Tables["BAS150"].Rows[iRecNo]["InvoiceNo"].ToString().ToUpper().Trim();
                            }
                            if (strData == strOriData) return;
                        }
                        if (strData != "")
                        {
                            checkUnify = new iFreelancerCheck.checkUnifyNo();
                            // The format check only warns; the duplicate check below runs whatever
                            // it returns.
                            if (!checkUnify.UnifyNoCheck(strData))
                            {
                                this.ShowErrorMessage("統一編號邏輯檢查錯誤！請確定該統編是否正確，若正確，請勿理會本訊息！");
                            }

                            // A false result from CheckSupplierUnifyNo is treated as another
                            // supplier already holding this number, and the user is offered that
                            // supplier's data.
                            if (!objBAS150.CheckSupplierUnifyNo(strData))
                            {
                                if (IFMessage.Show("在廠商檔裡已有相同的統一編號！請檢查是否正確" + Environment.NewLine +
                                               Environment.NewLine + "若正確，請問是否要將廠商資料填入？", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                                {
                                    DataSet dsData = new DataSet();
                                    // Only the first returned row is used; an empty result throws
                                    // when Rows[0] is read, and the catch at the end of the
                                    // handler shows the message. Each DBNull column below becomes
                                    // an empty string.
                                    dsData = objGetData.GetSupplierData2(txInvoiceNo.Text);

                                    txSupplierAttribName.Text = dsData.Tables[0].Rows[0]["SupplierAttribName"].GetType() == typeof(System.DBNull) ? "" : dsData.Tables[0].Rows[0]["SupplierAttribName"].ToString();
                                    txSupplierName.Text      = dsData.Tables[0].Rows[0]["SupplierName"].GetType() == typeof(System.DBNull) ? "" : dsData.Tables[0].Rows[0]["SupplierName"].ToString();
                                    txOwner.Text              = dsData.Tables[0].Rows[0]["Owner"].GetType() == typeof(System.DBNull) ? "" : dsData.Tables[0].Rows[0]["Owner"].ToString();
                                    txContactName1.Text       = dsData.Tables[0].Rows[0]["ContactName1"].GetType() == typeof(System.DBNull) ? "" : dsData.Tables[0].Rows[0]["ContactName1"].ToString();
                                    txContactName2.Text       = dsData.Tables[0].Rows[0]["ContactName2"].GetType() == typeof(System.DBNull) ? "" : dsData.Tables[0].Rows[0]["ContactName2"].ToString();
                                    txPhone1.Text             = dsData.Tables[0].Rows[0]["Phone1"].GetType() == typeof(System.DBNull) ? "" : dsData.Tables[0].Rows[0]["Phone1"].ToString();
                                    txPhone2.Text             = dsData.Tables[0].Rows[0]["Phone2"].GetType() == typeof(System.DBNull) ? "" : dsData.Tables[0].Rows[0]["Phone2"].ToString();
                                    txFax.Text                = dsData.Tables[0].Rows[0]["Fax"].GetType() == typeof(System.DBNull) ? "" : dsData.Tables[0].Rows[0]["Fax"].ToString();
                                    // Setting Text in code does not raise txCompanyAddress's
                                    // Validating, so the delivery and invoice addresses come only
                                    // from the fetched row.
                                    txCompanyAddress.Text     = dsData.Tables[0].Rows[0]["CompanyAddress"].GetType() == typeof(System.DBNull) ? "" : dsData.Tables[0].Rows[0]["CompanyAddress"].ToString();
                                    txDeliveryAddress.Text    = dsData.Tables[0].Rows[0]["DeliveryAddress"].GetType() == typeof(System.DBNull) ? "" : dsData.Tables[0].Rows[0]["DeliveryAddress"].ToString();
                                    txInvoiceAddress.Text     = dsData.Tables[0].Rows[0]["InvoiceAddress"].GetType() == typeof(System.DBNull) ? "" : dsData.Tables[0].Rows[0]["InvoiceAddress"].ToString();
                                    txPayDays.Text            = dsData.Tables[0].Rows[0]["PayDays"].GetType() == typeof(System.DBNull) ? "" : dsData.Tables[0].Rows[0]["PayDays"].ToString();
                                }
                                else
                                {
                                    // Declining clears the number and returns without setting
                                    // e.Cancel, so focus still moves on.
                                    txInvoiceNo.Text = "";
                                    return;
                                }
                            }
                        }
                        break;
                    case "txARItemID":
                        // SetlblName returns true when the code is unknown or the lookup threw;
                        // e.Cancel then keeps focus in the box. Example: a code not found makes
                        // SetlblName show its message and empty both box and label, and the user
                        // stays in the field.
                        if (SetlblName((TextBox)sender, lblARItemName, "ItemChineseName", "ARItemID", "會計科目"))
                        {
                            e.Cancel = true;
                            return;
                        }
                        break;
                    case "txBLItemID":
                        if (SetlblName((TextBox)sender, lblBLItemName, "ItemChineseName", "BLItemID", "會計科目"))
                        {
                            e.Cancel = true;
                            return;
                        }
                        break;
                    case "txPRItemID":
                        // Same as the two cases above; the missing early return changes nothing
                        // because break follows.
                        if (SetlblName((TextBox)sender, lblPRItemName, "ItemChineseName", "PRItemID", "會計科目"))
                            e.Cancel = true;
                        break;

                }
            }
            catch (Exception error)
            {
                // Any exception is only reported; e.Cancel is not set, so focus still leaves the
                // box.
                IFMessage.Show(error.Message.ToString(), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles MouseDown for all three account combos (AR, BL and PR), opening the account
        /// picker.
        /// </summary>
        private void cboARItemID_MouseDown(object sender, MouseEventArgs e)
        {
            ShowSelectForm(sender);
        }

        /// <summary>
        /// Checks a typed supplier ID only when adding; in other modes RunControlEnabled makes the
        /// box read-only and the handler returns at once.
        /// </summary>
        private void txSupplierID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strData;

            if (CurrActionMode != FormActionMode.Adding)
            {
                return;
            }
            
            // Trimmed and upper-cased for the duplicate check, while the box keeps what was typed.
            strData = txSupplierID.Text.Trim().ToUpper();
            if (strData != "")
            {
                // CheckDuplicate returns false when the ID is already taken; the box is then
                // emptied and e.Cancel keeps focus there.
                if (!objBAS150.CheckDuplicate(strData))
                {
                    ShowErrorMessage("廠商編號輸入重覆");

                    if (CurrActionMode != FormActionMode.Adding)
                        bmMaster.CancelCurrentEdit();
                    else
                        txSupplierID.Text = "";

                    e.Cancel = true;
                }
            }
            else
            {
                // An empty ID is replaced by one generated by the data object.
                CallAddSupplierID("");
            }

            //如果統一編號為空白，則填入供應商編號
            if (txInvoiceNo.Text.Trim() == "")
            {
                // This also runs after the duplicate branch has emptied txSupplierID, in which
                // case an empty string is copied.
                txInvoiceNo.Text = txSupplierID.Text;
            }
        }
        #endregion

        #region Function
        /// <summary>
        /// Shows in currlbl the name GetDataValue returns for the code in sender, with strFieldName
        /// as the value column and strKeyName as the key. Returns true only on failure: an unknown
        /// code (empty name) or an exception, both of which show a message; the unknown case also
        /// clears box and label. An empty box clears the label and returns false, so a blank code
        /// passes here and is caught by BeforeUpdateToDataBase.
        /// </summary>
        private bool SetlblName(TextBox sender, Label currlbl, string strFieldName, string strKeyName, string msgName)
        {
            string 	strCurrData = "";
            string	strData;
            bool	bRetVal = false;

            try
            {
                strCurrData = sender.Text;
                if (sender.Text != "")
                {
                    strData = objGetData.GetDataValue(strCurrData, strFieldName, strKeyName);
                    if (strData != "")
                    {
                        // The box gets its own text back unchanged; only the label takes the found
                        // name.
                        sender.Text   = strCurrData;
                        currlbl.Text  = strData;
                    }
                    else
                    {
                        // msgName only fills in the message text.
                        IFMessage.Show("無此" + msgName + "編號，請重新輸入！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Question);
                        sender.Text   = "";
                        currlbl.Text  = "";
                        bRetVal = true;
                    }
                }
                else
                    currlbl.Text  = "";
            }
            catch (Exception error)
            {
                IFMessage.Show(error.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                bRetVal = true;
            }
            return bRetVal;
        }
        #endregion

        private void cboID_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            ShowTextBox(sender);
        }

        private void ShowTextBox(object sender)
        {
            // Moves bmMaster to the index picked in cboID; cboID is bound to the same BAS150 table
            // through the same binding context, so list index n is row n.
            bmMaster.Position = ((ComboBox)sender).SelectedIndex;
        }

        #region Logic
        protected override void RunLoadData()
        {
            // Fresh dataset from objBAS150, whose BegID, EndID and Name1 RunLookupData sets just
            // before calling this.
            dsBAS150 = objBAS150.CreateDataSet();

            //資料連結
            foreach (object obj in panel2.Controls)
            {
                // Matches the exact runtime type name, so only plain TextBox controls are bound,
                // each to the column named by its Name minus the two-letter prefix: "txPhone1"
                // binds to BAS150.Phone1. Every TextBox placed in panel2 therefore needs a
                // matching column.
                if (obj.GetType().Name.ToUpper() == "TEXTBOX")
                {
                    TextBox txbox;

                    txbox = (TextBox)obj;

                    // Clearing first is required on reload, because adding a second Text binding
                    // to the same control throws.
                    txbox.DataBindings.Clear();
                    txbox.DataBindings.Add(new Binding("Text", dsBAS150, "BAS150." + txbox.Name.Substring(2)));
                }
            }

            // Both combos bind to the same dataset and table as the text boxes, so they share
            // bmMaster and list the rows' supplier IDs and tax numbers in the same order.
            cboID.DataSource = dsBAS150;
            cboID.DisplayMember = "BAS150.SupplierID";
            cboID.ValueMember = "BAS150.SupplierID";

            cboUnifyNo.DataSource = dsBAS150;
            cboUnifyNo.DisplayMember = "BAS150.InvoiceNo";
            cboUnifyNo.ValueMember = "BAS150.InvoiceNo";

            // The labels show name columns that come with the table, so no lookup runs on load.
            lblARItemName.DataBindings.Clear();
            lblARItemName.DataBindings.Add(new Binding("Text", dsBAS150, "BAS150.ARItemName"));

            lblBLItemName.DataBindings.Clear();
            lblBLItemName.DataBindings.Add(new Binding("Text", dsBAS150, "BAS150.BLItemName"));

            lblPRItemName.DataBindings.Clear();
            lblPRItemName.DataBindings.Add(new Binding("Text", dsBAS150, "BAS150.PRItemName"));

            // Column defaults fill rows created by an add, so a new supplier starts with zero pay
            // days and prepaid, an empty note and the fixed last-purchase value.
            dsBAS150.Tables["BAS150"].Columns["PayDays"].DefaultValue			= 0;
            dsBAS150.Tables["BAS150"].Columns["Prepaid"].DefaultValue			= 0;
            dsBAS150.Tables["BAS150"].Columns["LastPurchaseDate"].DefaultValue	= "1911-01-01"; // SQLite reads a DATETIME back only in ISO form.
            dsBAS150.Tables["BAS150"].Columns["Notes"].DefaultValue				= "";

            // Taken after the bindings are set, so it is the same manager those controls use.
            bmMaster = this.BindingContext[dsBAS150, "BAS150"];
            this.InitDataAccessObject(dsBAS150, "BAS150", objBAS150);

            txSupplierID.Focus();
        }

        protected override void RunControlEnabled()
        {
            SetControlEnabled(panel2);

            // The supplier ID is editable only while adding, and the two navigation combos are
            // disabled then, so the position cannot be moved off the new row through them.
            txSupplierID.ReadOnly = CurrActionMode != FormActionMode.Adding;
            cboID.Enabled         = CurrActionMode != FormActionMode.Adding;
            cboUnifyNo.Enabled    = CurrActionMode != FormActionMode.Adding;
            
            this.InitButtonHide(ButtonType.DataVoid, false);
        }

        protected override void RunAfterAdd()
        {
            // A new row gets a generated ID at once; the user may overwrite it, subject to the
            // duplicate check in txSupplierID_Validating.
            CallAddSupplierID("");
            txSupplierID.Focus();
        }

        protected override void ShowMessageNoNullAllowed(string ColumnID)
        {
            // Turns the column ID into its display name before the base class shows the message.
            string strColName = new ACCPub.ErrorCatch().GetCHFieldName(ColumnID);
            base.ShowMessageNoNullAllowed(strColName);
        }

        protected override bool BeforeUpdateToDataBase()
        {
            // Checks run in a fixed order and stop at the first blank field, which gets focus;
            // every test trims, so space-only values count as blank. Whether the account codes
            // exist is checked in their Validating handler, not here.
            if (txSupplierID.Text.Trim() == "")
            {
                ShowMessageNoNullAllowed("SupplierID");
                txSupplierID.Focus();
                return false;
            }
            if (txSupplierAttribName.Text.Trim() == "")
            {
                ShowMessageNoNullAllowed("SupplierAttribName");
                txSupplierAttribName.Focus();
                return false;
            }
            if (txSupplierName.Text.Trim() == "")
            {
                ShowMessageNoNullAllowed("SupplierName");
                txSupplierName.Focus();
                return false;
            }
            if (txARItemID.Text.Trim() == "")
            {
                ShowMessage("帳款科目不允許空白!!", IFMessageBoxIcon.Information);
                txARItemID.Focus();
                return false;
            }
            if (txBLItemID.Text.Trim() == "")
            {
                ShowMessage("票據科目不允許空白!!", IFMessageBoxIcon.Information);
                txBLItemID.Focus();
                return false;
            }
            if (txPRItemID.Text.Trim() == "")
            {
                ShowMessage("預付科目不允許空白!!", IFMessageBoxIcon.Information);
                txPRItemID.Focus();
                return false;
            }
            return true;
        }

        protected override void RunLookupData()
        {
            ACCBAS.QueryForm.frmBAS150Query frmQuery;
            DialogResult dlgResult;

            frmQuery = new ACCBAS.QueryForm.frmBAS150Query();
            // Filter values change only when the dialog returns OK, but the data reloads either
            // way, so Cancel refreshes with the previous filter.
            dlgResult = frmQuery.ShowDialog();
            if (dlgResult == DialogResult.OK)
            {
                objBAS150.BegID =frmQuery.BegID;
                objBAS150.EndID = frmQuery.EndID;
                objBAS150.Name1 = frmQuery.Name1;
            }
            RunLoadData();
        }

        protected override void RunPrintReport()
        {
            // The report dialog is modal and receives nothing from this form.
            ACCBAS.PrintForm.frmBAS150Dlg dlgResult = new ACCBAS.PrintForm.frmBAS150Dlg();
            dlgResult.ShowDialog();
        }

        /// <summary>
        /// 新增資料
        /// </summary>
        /// <returns></returns>
        protected override bool RunAddNewData()
        {
            DataRow              drTemp;
            DataSet              dsBAS150Add;
            DataRow              drBAS150Add;
            
            // Only the current row is sent: Clone copies the schema without data, a new row takes
            // the current row's values through ItemArray, and the one-row dataset goes to
            // RunAddData. Because the copy is added with Rows.Add its RowState is Added whatever
            // the source row's state; the delete and update methods build their copy the same way.
            drTemp = ((DataRowView)this.BMaster.Current).Row;	//取出目前資料的Row
            dsBAS150Add = dsBAS150.Clone();
            drBAS150Add = dsBAS150Add.Tables["BAS150"].NewRow();

            drBAS150Add.ItemArray = drTemp.ItemArray;
            dsBAS150Add.Tables["BAS150"].Rows.Add(drBAS150Add);

            if (objBAS150.RunAddData(dsBAS150Add))
                return true;
            else
            {
                // GetMessage(true) supplies the data object's error text; false goes back to the
                // caller as a failed save.
                IFMessage.Show(objBAS150.GetMessage(true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// 刪除資料
        /// </summary>
        /// <returns></returns>
        protected override bool RunDeleteData()
        {
            DataRow              drTemp;
            DataSet              dsBAS150Del;
            DataRow              drBAS150Del;
            
            drTemp = ((DataRowView)this.BMaster.Current).Row;	//取出目前資料的Row
            dsBAS150Del = dsBAS150.Clone();
            drBAS150Del = dsBAS150Del.Tables["BAS150"].NewRow();

            drBAS150Del.ItemArray = drTemp.ItemArray;
            dsBAS150Del.Tables["BAS150"].Rows.Add(drBAS150Del);

            // The billing check comes before the delete; a false result blocks it with a message
            // telling the user to remove the related bill records first.
            if (objBAS150.checkBilling(dsBAS150Del) == false)
            {
                IFMessage.Show("要刪除帳戶前，應先刪除相關的票據資料。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);

                return false;
            }
            
            if (objBAS150.RunDeleteData(dsBAS150Del))
                return true;
            else
            {
                IFMessage.Show(objBAS150.GetMessage(true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// 更新資料
        /// </summary>
        /// <returns></returns>
        protected override bool RunUpdateData()
        {
            DataRow              drTemp;
            DataSet              dsBAS150Upd;
            DataRow              drBAS150Upd;

            drTemp = ((DataRowView)this.BMaster.Current).Row;	//取出目前資料的Row
            dsBAS150Upd = dsBAS150.Clone();
            drBAS150Upd = dsBAS150Upd.Tables["BAS150"].NewRow();

            drBAS150Upd.ItemArray = drTemp.ItemArray;
            dsBAS150Upd.Tables["BAS150"].Rows.Add(drBAS150Upd);

            // Same one-row copy as in RunAddNewData, passed to RunUpdateData.
            if (objBAS150.RunUpdateData(dsBAS150Upd))
                return true;
            else
            {
                IFMessage.Show(objBAS150.GetMessage(true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return false;
            }
        }
        private void txSupplierID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only backspace and ASCII letters and digits; any other typed character,
            // including space, punctuation and full-width characters, is swallowed by setting
            // Handled. Example: typing "A-1" leaves "A1". The non-short-circuit & and | give the
            // same result as && and || on these bools.
            if ((e.KeyChar == '\b'))
            {
                e.Handled = false;
            }
            else if (((e.KeyChar >= '0') & (e.KeyChar <= '9')) | (((e.KeyChar >= 'a') & (e.KeyChar <= 'z')) | ((e.KeyChar >= 'A') & (e.KeyChar <= 'Z'))))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void CallAddSupplierID(string strCrierial)
        {
            // Fills the ID box with the ID the data object generates for the given criterion; both
            // callers pass an empty string.
            txSupplierID.Text = objBAS150.AddSupplierID(strCrierial);
        }

        private void ShowSelectForm(object sender)
        {
            frmSelectData dlgSelectDataID;

            // The clicked combo's name minus its "cbo" prefix selects what the picker lists, e.g.
            // "cboBLItemID" gives "BLItemID".
            dlgSelectDataID = new frmSelectData(((ComboBox)sender).Name.Substring(3), false, 0, false);
            dlgSelectDataID.SetParentForm = this;

            try
            {
                switch (((ComboBox)sender).Name)
                {
                    case "cboARItemID":				 //會計科目選擇畫面				    			
                        // The current code goes in as OriDataID; only an OK result with a
                        // non-empty ID changes box and label, so cancelling keeps the old values.
                        dlgSelectDataID.OriDataID = txARItemID.Text;
                        if (dlgSelectDataID.ShowDialog() == DialogResult.OK)
                        {
                            if (dlgSelectDataID.DataID != "")
                            {
                                txARItemID.Text   = dlgSelectDataID.DataID;
                                lblARItemName.Text = dlgSelectDataID.DataName;
                                // Focus returns to the code box, so its Validating handler runs
                                // when the user leaves it.
                                txARItemID.Focus();
                            }
                        }
                        break;

                    case "cboPRItemID":				 //會計科目選擇畫面				    			
                        dlgSelectDataID.OriDataID = txPRItemID.Text;
                        if (dlgSelectDataID.ShowDialog() == DialogResult.OK)
                        {
                            if (dlgSelectDataID.DataID != "")
                            {
                                txPRItemID.Text   = dlgSelectDataID.DataID;
                                lblPRItemName.Text = dlgSelectDataID.DataName;
                                txPRItemID.Focus();
                            }
                        }
                        break;

                    case "cboBLItemID":				 //會計科目選擇畫面				    			
                        dlgSelectDataID.OriDataID = txBLItemID.Text;
                        if (dlgSelectDataID.ShowDialog() == DialogResult.OK)
                        {
                            if (dlgSelectDataID.DataID != "")
                            {
                                txBLItemID.Text   = dlgSelectDataID.DataID;
                                lblBLItemName.Text = dlgSelectDataID.DataName;
                                txBLItemID.Focus();
                            }
                        }
                        break;
                }
            }
            catch (System.InvalidOperationException)
            {
                // InvalidOperationException gets its own fixed message; any other exception shows
                // its own text.
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            catch (Exception error)
            {
                IFMessage.Show(error.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
        #endregion

        #region System Generated
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer components only when disposing is true, and calls the base in
            // both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbCustomerID = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.txInvoiceNo = new System.Windows.Forms.TextBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.txARItemID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txBLItemID = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.txPRItemID = new System.Windows.Forms.TextBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.txNotes = new System.Windows.Forms.TextBox();
            this.txCompanyAddress = new System.Windows.Forms.TextBox();
            this.txInvoiceAddress = new System.Windows.Forms.TextBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txPayDays = new System.Windows.Forms.TextBox();
            this.cboUnifyNo = new System.Windows.Forms.ComboBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.cboARItemID = new System.Windows.Forms.ComboBox();
            this.txSupplierID = new System.Windows.Forms.TextBox();
            this.cboID = new System.Windows.Forms.ComboBox();
            this.lblPRItemName = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.lblBLItemName = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label23 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.txDeliveryAddress = new System.Windows.Forms.TextBox();
            this.lblARItemName = new System.Windows.Forms.Label();
            this.txSupplierName = new System.Windows.Forms.TextBox();
            this.txRocID = new System.Windows.Forms.TextBox();
            this.txFax = new System.Windows.Forms.TextBox();
            this.lbCustomerAttribName = new System.Windows.Forms.Label();
            this.txSupplierAttribName = new System.Windows.Forms.TextBox();
            this.cboPRItemID = new System.Windows.Forms.ComboBox();
            this.txPhone1 = new System.Windows.Forms.TextBox();
            this.txPhone2 = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txOwner = new System.Windows.Forms.TextBox();
            this.cboBLItemID = new System.Windows.Forms.ComboBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.txContactName1 = new System.Windows.Forms.TextBox();
            this.txContactName2 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ulToolbar)).BeginInit();
            this.Panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ulToolbar
            // 
            this.ulToolbar.MenuSettings.ForceSerialization = true;
            this.ulToolbar.ToolbarSettings.ForceSerialization = true;
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.groupBox1);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(0, 31);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(1120, 572);
            this.Panel1.TabIndex = 156;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1096, 552);
            this.groupBox1.TabIndex = 220;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "廠商基本資料";
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.lbCustomerID);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.Label7);
            this.panel2.Controls.Add(this.txInvoiceNo);
            this.panel2.Controls.Add(this.Label15);
            this.panel2.Controls.Add(this.txARItemID);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txBLItemID);
            this.panel2.Controls.Add(this.Label10);
            this.panel2.Controls.Add(this.txPRItemID);
            this.panel2.Controls.Add(this.Label12);
            this.panel2.Controls.Add(this.txNotes);
            this.panel2.Controls.Add(this.txCompanyAddress);
            this.panel2.Controls.Add(this.txInvoiceAddress);
            this.panel2.Controls.Add(this.Label14);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.txPayDays);
            this.panel2.Controls.Add(this.cboUnifyNo);
            this.panel2.Controls.Add(this.Label5);
            this.panel2.Controls.Add(this.Label8);
            this.panel2.Controls.Add(this.cboARItemID);
            this.panel2.Controls.Add(this.txSupplierID);
            this.panel2.Controls.Add(this.cboID);
            this.panel2.Controls.Add(this.lblPRItemName);
            this.panel2.Controls.Add(this.Label9);
            this.panel2.Controls.Add(this.lblBLItemName);
            this.panel2.Controls.Add(this.Label16);
            this.panel2.Controls.Add(this.Label3);
            this.panel2.Controls.Add(this.Label23);
            this.panel2.Controls.Add(this.Label6);
            this.panel2.Controls.Add(this.txDeliveryAddress);
            this.panel2.Controls.Add(this.lblARItemName);
            this.panel2.Controls.Add(this.txSupplierName);
            this.panel2.Controls.Add(this.txRocID);
            this.panel2.Controls.Add(this.txFax);
            this.panel2.Controls.Add(this.lbCustomerAttribName);
            this.panel2.Controls.Add(this.txSupplierAttribName);
            this.panel2.Controls.Add(this.cboPRItemID);
            this.panel2.Controls.Add(this.txPhone1);
            this.panel2.Controls.Add(this.txPhone2);
            this.panel2.Controls.Add(this.Label4);
            this.panel2.Controls.Add(this.txOwner);
            this.panel2.Controls.Add(this.cboBLItemID);
            this.panel2.Controls.Add(this.Label13);
            this.panel2.Controls.Add(this.txContactName1);
            this.panel2.Controls.Add(this.txContactName2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1090, 524);
            this.panel2.TabIndex = 157;
            // 
            // lbCustomerID
            // 
            this.lbCustomerID.AutoSize = true;
            this.lbCustomerID.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.lbCustomerID.Location = new System.Drawing.Point(17, 15);
            this.lbCustomerID.Name = "lbCustomerID";
            this.lbCustomerID.Size = new System.Drawing.Size(73, 20);
            this.lbCustomerID.TabIndex = 262;
            this.lbCustomerID.Text = "廠商編號";
            this.lbCustomerID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.label17.Location = new System.Drawing.Point(17, 191);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(86, 20);
            this.label17.TabIndex = 265;
            this.label17.Text = "聯  絡  人 2";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.Label7.Location = new System.Drawing.Point(260, 156);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(54, 20);
            this.Label7.TabIndex = 247;
            this.Label7.Text = "電話 1";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txInvoiceNo
            // 
            this.txInvoiceNo.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.txInvoiceNo.Location = new System.Drawing.Point(110, 46);
            this.txInvoiceNo.MaxLength = 8;
            this.txInvoiceNo.Name = "txInvoiceNo";
            this.txInvoiceNo.Size = new System.Drawing.Size(100, 27);
            this.txInvoiceNo.TabIndex = 2;
            this.txInvoiceNo.Validating += new System.ComponentModel.CancelEventHandler(this.txCompanyAddress_Validating);
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.Label15.Location = new System.Drawing.Point(260, 191);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(54, 20);
            this.Label15.TabIndex = 258;
            this.Label15.Text = "電話 2";
            // 
            // txARItemID
            // 
            this.txARItemID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.txARItemID.Location = new System.Drawing.Point(110, 361);
            this.txARItemID.MaxLength = 8;
            this.txARItemID.Name = "txARItemID";
            this.txARItemID.Size = new System.Drawing.Size(100, 27);
            this.txARItemID.TabIndex = 11;
            this.txARItemID.Validating += new System.ComponentModel.CancelEventHandler(this.txCompanyAddress_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.label2.Location = new System.Drawing.Point(17, 436);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 20);
            this.label2.TabIndex = 254;
            this.label2.Text = "預付科目";
            // 
            // txBLItemID
            // 
            this.txBLItemID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.txBLItemID.Location = new System.Drawing.Point(110, 396);
            this.txBLItemID.MaxLength = 8;
            this.txBLItemID.Name = "txBLItemID";
            this.txBLItemID.Size = new System.Drawing.Size(100, 27);
            this.txBLItemID.TabIndex = 12;
            this.txBLItemID.Validating += new System.ComponentModel.CancelEventHandler(this.txCompanyAddress_Validating);
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.Label10.Location = new System.Drawing.Point(17, 331);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(73, 20);
            this.Label10.TabIndex = 244;
            this.Label10.Text = "付款天數";
            // 
            // txPRItemID
            // 
            this.txPRItemID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.txPRItemID.Location = new System.Drawing.Point(110, 431);
            this.txPRItemID.MaxLength = 8;
            this.txPRItemID.Name = "txPRItemID";
            this.txPRItemID.Size = new System.Drawing.Size(100, 27);
            this.txPRItemID.TabIndex = 13;
            this.txPRItemID.Validating += new System.ComponentModel.CancelEventHandler(this.txCompanyAddress_Validating);
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.Label12.Location = new System.Drawing.Point(17, 401);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(73, 20);
            this.Label12.TabIndex = 259;
            this.Label12.Text = "應付票據";
            // 
            // txNotes
            // 
            this.txNotes.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.txNotes.Location = new System.Drawing.Point(110, 466);
            this.txNotes.MaxLength = 50;
            this.txNotes.Name = "txNotes";
            this.txNotes.Size = new System.Drawing.Size(611, 29);
            this.txNotes.TabIndex = 14;
            // 
            // txCompanyAddress
            // 
            this.txCompanyAddress.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.txCompanyAddress.Location = new System.Drawing.Point(110, 221);
            this.txCompanyAddress.MaxLength = 500;
            this.txCompanyAddress.Name = "txCompanyAddress";
            this.txCompanyAddress.Size = new System.Drawing.Size(611, 29);
            this.txCompanyAddress.TabIndex = 7;
            this.txCompanyAddress.Validating += new System.ComponentModel.CancelEventHandler(this.txCompanyAddress_Validating);
            // 
            // txInvoiceAddress
            // 
            this.txInvoiceAddress.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.txInvoiceAddress.Location = new System.Drawing.Point(110, 291);
            this.txInvoiceAddress.MaxLength = 500;
            this.txInvoiceAddress.Name = "txInvoiceAddress";
            this.txInvoiceAddress.Size = new System.Drawing.Size(611, 29);
            this.txInvoiceAddress.TabIndex = 9;
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.Label14.Location = new System.Drawing.Point(17, 366);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(73, 20);
            this.Label14.TabIndex = 260;
            this.Label14.Text = "應付帳款";
            this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.label11.Location = new System.Drawing.Point(17, 471);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 20);
            this.label11.TabIndex = 253;
            this.label11.Text = "備        註";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txPayDays
            // 
            this.txPayDays.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.txPayDays.Location = new System.Drawing.Point(110, 326);
            this.txPayDays.MaxLength = 3;
            this.txPayDays.Name = "txPayDays";
            this.txPayDays.Size = new System.Drawing.Size(100, 29);
            this.txPayDays.TabIndex = 10;
            // 
            // cboUnifyNo
            // 
            this.cboUnifyNo.DropDownWidth = 112;
            this.cboUnifyNo.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.cboUnifyNo.FormattingEnabled = true;
            this.cboUnifyNo.Location = new System.Drawing.Point(110, 46);
            this.cboUnifyNo.Name = "cboUnifyNo";
            this.cboUnifyNo.Size = new System.Drawing.Size(121, 27);
            this.cboUnifyNo.TabIndex = 223;
            this.cboUnifyNo.TabStop = false;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.Label5.Location = new System.Drawing.Point(17, 121);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(73, 20);
            this.Label5.TabIndex = 261;
            this.Label5.Text = "廠商名稱";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.Label8.Location = new System.Drawing.Point(472, 191);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(73, 20);
            this.Label8.TabIndex = 252;
            this.Label8.Text = "傳        真";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboARItemID
            // 
            this.cboARItemID.DropDownWidth = 118;
            this.cboARItemID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.cboARItemID.FormattingEnabled = true;
            this.cboARItemID.ItemHeight = 19;
            this.cboARItemID.Location = new System.Drawing.Point(110, 361);
            this.cboARItemID.Name = "cboARItemID";
            this.cboARItemID.Size = new System.Drawing.Size(121, 27);
            this.cboARItemID.TabIndex = 238;
            this.cboARItemID.TabStop = false;
            this.cboARItemID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboARItemID_MouseDown);
            // 
            // txSupplierID
            // 
            this.txSupplierID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.txSupplierID.Location = new System.Drawing.Point(110, 11);
            this.txSupplierID.MaxLength = 8;
            this.txSupplierID.Name = "txSupplierID";
            this.txSupplierID.Size = new System.Drawing.Size(100, 27);
            this.txSupplierID.TabIndex = 1;
            this.txSupplierID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txSupplierID_KeyPress);
            this.txSupplierID.Validating += new System.ComponentModel.CancelEventHandler(this.txSupplierID_Validating);
            // 
            // cboID
            // 
            this.cboID.DropDownWidth = 112;
            this.cboID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.cboID.FormattingEnabled = true;
            this.cboID.Location = new System.Drawing.Point(110, 11);
            this.cboID.Name = "cboID";
            this.cboID.Size = new System.Drawing.Size(121, 27);
            this.cboID.TabIndex = 221;
            this.cboID.TabStop = false;
            this.cboID.SelectionChangeCommitted += new System.EventHandler(this.cboID_SelectionChangeCommitted);
            // 
            // lblPRItemName
            // 
            this.lblPRItemName.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.lblPRItemName.Location = new System.Drawing.Point(237, 431);
            this.lblPRItemName.Name = "lblPRItemName";
            this.lblPRItemName.Size = new System.Drawing.Size(312, 23);
            this.lblPRItemName.TabIndex = 257;
            this.lblPRItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.Label9.Location = new System.Drawing.Point(17, 226);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(73, 20);
            this.Label9.TabIndex = 248;
            this.Label9.Text = "公司地址";
            this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBLItemName
            // 
            this.lblBLItemName.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.lblBLItemName.Location = new System.Drawing.Point(237, 396);
            this.lblBLItemName.Name = "lblBLItemName";
            this.lblBLItemName.Size = new System.Drawing.Size(312, 23);
            this.lblBLItemName.TabIndex = 256;
            this.lblBLItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.Label16.Location = new System.Drawing.Point(17, 261);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(73, 20);
            this.Label16.TabIndex = 249;
            this.Label16.Text = "送貨地址";
            this.Label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.Label3.Location = new System.Drawing.Point(17, 51);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(73, 20);
            this.Label3.TabIndex = 245;
            this.Label3.Text = "統一編號";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label23
            // 
            this.Label23.AutoSize = true;
            this.Label23.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.Label23.Location = new System.Drawing.Point(17, 296);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(73, 20);
            this.Label23.TabIndex = 250;
            this.Label23.Text = "發票地址";
            this.Label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.Label6.Location = new System.Drawing.Point(472, 121);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(73, 20);
            this.Label6.TabIndex = 264;
            this.Label6.Text = "身  份  證";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txDeliveryAddress
            // 
            this.txDeliveryAddress.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.txDeliveryAddress.Location = new System.Drawing.Point(110, 256);
            this.txDeliveryAddress.MaxLength = 500;
            this.txDeliveryAddress.Name = "txDeliveryAddress";
            this.txDeliveryAddress.Size = new System.Drawing.Size(611, 29);
            this.txDeliveryAddress.TabIndex = 8;
            // 
            // lblARItemName
            // 
            this.lblARItemName.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.lblARItemName.Location = new System.Drawing.Point(237, 361);
            this.lblARItemName.Name = "lblARItemName";
            this.lblARItemName.Size = new System.Drawing.Size(312, 23);
            this.lblARItemName.TabIndex = 255;
            this.lblARItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txSupplierName
            // 
            this.txSupplierName.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.txSupplierName.Location = new System.Drawing.Point(110, 116);
            this.txSupplierName.MaxLength = 60;
            this.txSupplierName.Name = "txSupplierName";
            this.txSupplierName.Size = new System.Drawing.Size(356, 29);
            this.txSupplierName.TabIndex = 4;
            // 
            // txRocID
            // 
            this.txRocID.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.txRocID.Location = new System.Drawing.Point(551, 116);
            this.txRocID.MaxLength = 10;
            this.txRocID.Name = "txRocID";
            this.txRocID.Size = new System.Drawing.Size(170, 29);
            this.txRocID.TabIndex = 227;
            this.txRocID.Validating += new System.ComponentModel.CancelEventHandler(this.txCompanyAddress_Validating);
            // 
            // txFax
            // 
            this.txFax.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.txFax.Location = new System.Drawing.Point(551, 186);
            this.txFax.MaxLength = 20;
            this.txFax.Name = "txFax";
            this.txFax.Size = new System.Drawing.Size(170, 29);
            this.txFax.TabIndex = 232;
            // 
            // lbCustomerAttribName
            // 
            this.lbCustomerAttribName.AutoSize = true;
            this.lbCustomerAttribName.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.lbCustomerAttribName.Location = new System.Drawing.Point(17, 86);
            this.lbCustomerAttribName.Name = "lbCustomerAttribName";
            this.lbCustomerAttribName.Size = new System.Drawing.Size(73, 20);
            this.lbCustomerAttribName.TabIndex = 263;
            this.lbCustomerAttribName.Text = "廠商簡稱";
            this.lbCustomerAttribName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txSupplierAttribName
            // 
            this.txSupplierAttribName.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.txSupplierAttribName.Location = new System.Drawing.Point(110, 81);
            this.txSupplierAttribName.MaxLength = 20;
            this.txSupplierAttribName.Name = "txSupplierAttribName";
            this.txSupplierAttribName.Size = new System.Drawing.Size(356, 29);
            this.txSupplierAttribName.TabIndex = 3;
            this.txSupplierAttribName.Validating += new System.ComponentModel.CancelEventHandler(this.txCompanyAddress_Validating);
            // 
            // cboPRItemID
            // 
            this.cboPRItemID.DropDownWidth = 118;
            this.cboPRItemID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.cboPRItemID.FormattingEnabled = true;
            this.cboPRItemID.ItemHeight = 19;
            this.cboPRItemID.Location = new System.Drawing.Point(110, 431);
            this.cboPRItemID.Name = "cboPRItemID";
            this.cboPRItemID.Size = new System.Drawing.Size(121, 27);
            this.cboPRItemID.TabIndex = 242;
            this.cboPRItemID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboARItemID_MouseDown);
            // 
            // txPhone1
            // 
            this.txPhone1.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.txPhone1.Location = new System.Drawing.Point(319, 151);
            this.txPhone1.MaxLength = 20;
            this.txPhone1.Name = "txPhone1";
            this.txPhone1.Size = new System.Drawing.Size(147, 29);
            this.txPhone1.TabIndex = 229;
            // 
            // txPhone2
            // 
            this.txPhone2.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.txPhone2.Location = new System.Drawing.Point(319, 186);
            this.txPhone2.MaxLength = 20;
            this.txPhone2.Name = "txPhone2";
            this.txPhone2.Size = new System.Drawing.Size(147, 29);
            this.txPhone2.TabIndex = 231;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.Label4.Location = new System.Drawing.Point(472, 86);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(73, 20);
            this.Label4.TabIndex = 251;
            this.Label4.Text = "負  責  人";
            // 
            // txOwner
            // 
            this.txOwner.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.txOwner.Location = new System.Drawing.Point(551, 81);
            this.txOwner.MaxLength = 16;
            this.txOwner.Name = "txOwner";
            this.txOwner.Size = new System.Drawing.Size(170, 29);
            this.txOwner.TabIndex = 225;
            // 
            // cboBLItemID
            // 
            this.cboBLItemID.DropDownWidth = 118;
            this.cboBLItemID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.cboBLItemID.FormattingEnabled = true;
            this.cboBLItemID.Location = new System.Drawing.Point(110, 396);
            this.cboBLItemID.Name = "cboBLItemID";
            this.cboBLItemID.Size = new System.Drawing.Size(121, 27);
            this.cboBLItemID.TabIndex = 240;
            this.cboBLItemID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboARItemID_MouseDown);
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.Label13.Location = new System.Drawing.Point(17, 156);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(86, 20);
            this.Label13.TabIndex = 246;
            this.Label13.Text = "聯  絡  人 1";
            this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txContactName1
            // 
            this.txContactName1.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.txContactName1.Location = new System.Drawing.Point(110, 151);
            this.txContactName1.MaxLength = 16;
            this.txContactName1.Name = "txContactName1";
            this.txContactName1.Size = new System.Drawing.Size(145, 29);
            this.txContactName1.TabIndex = 5;
            // 
            // txContactName2
            // 
            this.txContactName2.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.txContactName2.Location = new System.Drawing.Point(110, 186);
            this.txContactName2.MaxLength = 16;
            this.txContactName2.Name = "txContactName2";
            this.txContactName2.Size = new System.Drawing.Size(145, 29);
            this.txContactName2.TabIndex = 6;
            // 
            // frmBAS150
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 628);
            this.Controls.Add(this.Panel1);
            this.Name = "frmBAS150";
            this.Text = "廠商資料維護作業";
            this.Load += new System.EventHandler(this.frmBAS150_Load);
            this.Controls.SetChildIndex(this.Panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ulToolbar)).EndInit();
            this.Panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
