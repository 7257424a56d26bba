/*
 * A modal picker dialog. The caller names a field, and on load the form picks a matching
 * SelectData data set, binds it to a grid whose fixed columns are relabelled and rebound for that
 * kind, and chooses which columns the search box filters and sorts on. A search builds a LIKE row
 * filter on a DataView over the loaded table and rebinds the grid to that view. OK copies cells of
 * the chosen row into DataID, DataName, DataName1 and DataName2, or hands back the selected rows
 * when multi-select is on, then sets DialogResult to OK. The caller sets OriDataID before the form
 * loads and reads the results after ShowDialog returns.
 */
using System.Windows.Forms;
using IFMessageBox = com.jalroNex.IFComponents.IFMessageBox;

namespace ACCBase.popupForm
{
    /// <summary>
    /// Derives from FormBase, whose SetPopFormBanner and SetGridUIFormat are applied to the banner
    /// picture and the grid during load.
    /// </summary>
    public class frmSelectData : FormBase
    {
        /// <summary>
        /// Builds the DataSet for each picker kind through CreateDataSet. For the user and module
        /// pickers its DataID is assigned from OriDataID just before the call.
        /// </summary>
        ACCDAL.ProcessDAL.SelectData objSelectData = new ACCDAL.ProcessDAL.SelectData();

        /// <summary>
        /// Used once during load to read the SysDecime parameter, which sets how many decimals the
        /// balance and amount columns show.
        /// </summary>
        ACCDAL.Utility objUtility = new ACCDAL.Utility();

        private int _AddX;

        private int _iNewX;

        private int _iNewY;

        private bool _multSearch;

        /// <summary>
        /// Holds the value passed in through OriDataID. Besides prefilling the search box for users
        /// and modules, any value other than an empty string makes OK ask for confirmation before
        /// it accepts a row.
        /// </summary>
        private string _strOriData;
        private string _strDataID;

        private string _strDataName;

        /// <summary>
        /// Starts as the field name passed to the constructor, then load overwrites it with the
        /// column to sort by. OK also branches on this overwritten value to decide which cells to
        /// copy, so changing a case's sort column also changes what OK returns.
        /// </summary>
        private string _strSortName;

        /// <summary>
        /// Column filtered when the first combo entry is chosen or when the combo is hidden. The
        /// hidden-combo cases point it at the column the label names, such as UserName.
        /// </summary>
        private string _strSearchKey;

        /// <summary>
        /// Column filtered when the second combo entry is chosen; load selects that entry by
        /// default.
        /// </summary>
        private string _strSearchName;

        private string _strType;

        private string _strAcNo;
        private string _strDataName1;

        private string _strDataName2;

        /// <summary>
        /// Replaced by each SetTableStyle method. Until then it holds no tables, so reading
        /// Tables[0] in load fails if no case matched or the data set could not be built.
        /// </summary>
        private System.Data.DataSet dsSelectData = new System.Data.DataSet();
        /// <summary>
        /// View over the first table of dsSelectData. Its RowFilter and Sort drive every search and
        /// its Count gates OK, so its Table must be reassigned whenever dsSelectData is replaced.
        /// </summary>
        private System.Data.DataView dv = new System.Data.DataView();

        private System.Windows.Forms.Form myParentForm;

        /// <summary>
        /// Decimal places from the SysDecime parameter. Load reads it before the switch because the
        /// account and voucher table styles build their number formats from it.
        /// </summary>
        private int strDecime;

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Button bnSearch;
        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.TextBox txtName;
        internal System.Windows.Forms.Button bnOK;
        private System.Windows.Forms.Button bnCancel;
        private System.Windows.Forms.Label DataGrid1label;
        public System.Windows.Forms.DataGridView DataGrid1;
        private System.Windows.Forms.GroupBox groupBox2;
        protected internal System.Windows.Forms.PictureBox pictureBox1;
        internal System.Windows.Forms.Button bnAdd;
        /// <summary>
        /// The five data columns, relabelled and rebound for each picker. OK reads cells by
        /// position, so Cells[0] is d1 through Cells[4] is d5.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn d1;
        private System.Windows.Forms.DataGridViewTextBoxColumn d2;
        private System.Windows.Forms.DataGridViewTextBoxColumn d3;
        private System.Windows.Forms.DataGridViewTextBoxColumn d4;
        private System.Windows.Forms.DataGridViewTextBoxColumn d5;
        /// <summary>
        /// Unbound filler column that takes up the grid width left over by d1 to d5.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn d;
        private System.Windows.Forms.ComboBox cboName;
        private System.Windows.Forms.Panel panel1;
        private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton radioall;
        private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton radioPart;
        private System.Windows.Forms.Panel panel2;

        /// <summary>
        /// Leaves the field name null, so no case in load matches and no table is loaded. Load then
        /// shows the data-link error and sets DialogResult to Cancel.
        /// </summary>
        public frmSelectData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SortName selects the picker kind in load. The selection mode set here does not last,
        /// because load sets FullRowSelect for every kind; only MultiSelect carries over, and load
        /// turns it off for customers. AddX is only stored, and QuickAdd shows or hides the add
        /// button.
        /// </summary>
        public frmSelectData(string SortName, bool multiSelect = false, int AddX = 0, bool QuickAdd = false)
        {
            InitializeComponent();
            _strSortName = SortName;
            _AddX = AddX;

            DataGrid1.MultiSelect = multiSelect;
            DataGrid1.SelectionMode = (multiSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect);

            bnAdd.Visible = QuickAdd;
        }

        /// <summary>
        /// Filled by OK only when multi-select is on. It holds the grid's selected-row collection,
        /// and DataID is not set on that path.
        /// </summary>
        public DataGridViewSelectedRowCollection SelectedRows { get; set; }

        /// <summary>
        /// First cell of the row that OK accepted. OK sets it back to an empty string when the user
        /// declines the confirmation.
        /// </summary>
        public string DataID
        {
            get { return _strDataID; }
            set { _strDataID = value; }
        }

        public string DataName
        {
            get { return _strDataName; }
            set { _strDataName = value; }
        }

        /// <summary>
        /// Set this before the form loads. Load copies it into the search box for the user and
        /// module pickers and hands it to SelectData when those data sets are built.
        /// </summary>
        public string OriDataID
        {
            get { return _strOriData; }
            set { _strOriData = value; }
        }

        /// <summary>
        /// Only stored and returned here.
        /// </summary>
        public System.Windows.Forms.Form SetParentForm
        {
            get { return myParentForm; }
            set { myParentForm = value; }
        }

        /// <summary>
        /// Set by OK only for the bank-account, currency and fourth-class pickers. It holds the
        /// BankID cell for an account, the CurrName cell for a currency and the hidden SysDC cell
        /// for a class.
        /// </summary>
        public string DataName1
        {
            get { return _strDataName1; }
        }
        /// <summary>
        /// Set by OK only for the bank-account and currency pickers, from the fourth cell:
        /// AccountNo for an account, ExcRate for a currency.
        /// </summary>
        public string DataName2
        {
            get { return _strDataName2; }
        }

        /// <summary>
        /// Runs once when the dialog opens. It applies the base-form styling, reads the decimal
        /// setting, lets the switch load data and configure columns for the requested kind, sets
        /// the default search options, and points dv at the loaded table.
        /// </summary>
        private void frmSelectData_Load(object sender, System.EventArgs e)
        {
            // Turned off before any data set is bound, so only the designer columns appear. The
            // table-style methods then bind those columns by DataPropertyName.
            DataGrid1.AutoGenerateColumns = false;
            DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            SetPopFormBanner(pictureBox1);
            SetGridUIFormat(DataGrid1);
            // With a SysDecime of 2, the account and voucher amount columns get the format
            // ##,##0.00, so 12345.6 shows as 12,345.60.
            strDecime = System.Convert.ToInt32(objUtility.GetParValue("SysDecime"));
            // Maps the caller's field name to one picker kind; the begin, end and name variants of
            // a field share a case. Each case loads data, titles the window, and sets the search,
            // name and sort columns plus the two combo entries, or hides the combo when only one
            // column is searched. A name that matches no case leaves all of these unset, and load
            // ends in the error path below.
            switch (_strSortName)
            {
                case "DepNo":
                case "BegDepNo":
                case "EndDepNo":
                case "DepName":
                    Text = "選擇部門";
                    SetTableStyle_DepNo();
                    _strSearchKey = "DepNo";
                    _strSearchName = "DepName";
                    // Departments sort by name rather than code, and this sort value sends OK to
                    // its default branch.
                    _strSortName = "DepName";
                    cboName.Items.Add("部門代碼");
                    cboName.Items.Add("部門名稱");
                    break;

                case "ItemID":
                case "BegItemID":
                case "EndItemID":
                case "a1111":
                case "a3351":
                case "a3352":
                case "a3353":
                case "3411":
                case "3412":
                case "3413":
                case "3414":
                    Text = "選擇會計科目";
                    SetTableStyle_ItemID();
                    _strSearchKey = "ItemID";
                    _strSearchName = "ItemChineseName";
                    _strSortName = "ItemChineseName";
                    cboName.Items.Add("科目代碼");
                    cboName.Items.Add("科目名稱");
                    break;

                // Same columns as the ItemID case, but the data set is built with the ItemID1 key
                // and gets a different grid caption.
                case "BegItemID1":
                case "EndItemID1":
                case "ItemName1":
                case "ARItemID":
                case "BLItemID":
                case "PRItemID":
                    Text = "選擇會計科目";
                    SetTableStyle_ItemID1();
                    _strSearchKey = "ItemID";

                    _strSearchName = "ItemChineseName";
                    _strSortName = "ItemChineseName";
                    cboName.Items.Add("科目代碼");
                    cboName.Items.Add("科目名稱");
                    break;

                case "ItemID1":
                    Text = "選擇會計科目";
                    SetTableStyle_ItemID1();
                    _strSearchKey = "ItemID";
                    _strSearchName = "ItemChineseName";
                    _strSortName = "ItemChineseName";
                    cboName.Items.Add("科目代碼");
                    cboName.Items.Add("科目名稱");
                    break;

                case "ItemID3":
                    Text = "選擇會計科目";
                    SetTableStyle_ItemID3();
                    _strSearchKey = "ItemID";
                    _strSearchName = "ItemChineseName";
                    // Sorts by code instead of name. OK still takes its default branch for this
                    // sort value.
                    _strSortName = "ItemID";
                    cboName.Items.Add("科目代碼");
                    cboName.Items.Add("科目名稱");
                    break;

                case "ItemIDForCashAdjust":
                    Text = "選擇會計科目";
                    SetTableStyle_ItemIDForCashAdjust();
                    _strSearchKey = "ItemID";
                    _strSearchName = "ItemChineseName";
                    _strSortName = "ItemChineseName";
                    cboName.Items.Add("科目代碼");
                    cboName.Items.Add("科目名稱");
                    break;

                case "ItemIDForCash":
                    Text = "選擇會計科目";
                    SetTableStyle_ItemIDForCash();
                    // One searchable column: the label names it, the combo is hidden, and
                    // _strSearchKey is set to the name column, so bnSearch's last branch filters
                    // on item names.
                    lblName.Text = "科目名稱";
                    _strSortName = "ItemID";
                    _strSearchKey = "ItemChineseName";
                    cboName.Visible = false;
                    break;

                case "ItemIDForCashPart":
                    Text = "選擇會計科目";
                    SetTableStyle_ItemIDForCashPart();
                    lblName.Text = "科目名稱";
                    _strSortName = "ItemID";
                    _strSearchKey = "ItemChineseName";
                    cboName.Visible = false;
                    break;

                case "CustomerID":
                case "BegCustomerID":
                case "EndCustomerID":
                case "CustomerName":
                    Text = "選擇客戶";
                    SetTableStyle_CustomerID();
                    _strSearchKey = "CustomerID";
                    _strSearchName = "CustomerAttribName";
                    _strSortName = "CustomerID";
                    cboName.Items.Add("客戶編號");
                    cboName.Items.Add("客戶名稱");
                    // Forces single selection for customers, overriding a multiSelect request from
                    // the constructor, so OK goes through the single-row path.
                    DataGrid1.MultiSelect = false;
                    break;

                case "SupplierID":
                case "BegSupplierID":
                case "EndSupplierID":
                case "SupplierName":
                    Text = "選擇廠商";
                    SetTableStyle_SupplierID();
                    _strSearchKey = "SupplierID";
                    _strSearchName = "SupplierAttribName";
                    _strSortName = "SupplierAttribName";
                    cboName.Items.Add("廠商編號");
                    cboName.Items.Add("廠商名稱");
                    break;

                case "BankID":
                case "BegBankID":
                case "EndBankID":
                case "BankName":
                    Text = "選擇銀行";
                    SetTableStyle_BankID();
                    _strSearchKey = "BankID";
                    _strSearchName = "BankName";
                    _strSortName = "BankName";
                    cboName.Items.Add("銀行編號");
                    cboName.Items.Add("銀行名稱");
                    break;

                case "CurrID":
                case "BegCurrID":
                case "EndCurrID":
                case "CurrName":
                case "CurrEnglishName":
                case "SysCurrName":
                case "VouCurrName":
                    Text = "選擇幣別";
                    SetTableStyle_CurrID();
                    _strSearchKey = "CurrID";
                    _strSearchName = "CurrName";
                    _strSortName = "CurrID";
                    cboName.Items.Add("幣別編號");
                    cboName.Items.Add("幣別名稱");
                    break;
                case "AccountID":
                case "BegAccountID":
                case "EndAccountID":
                    Text = "選擇銀行帳戶";
                    SetTableStyle_AccountID();
                    _strSearchKey = "AccountID";
                    // The name entry searches BankName, which is the third grid column for
                    // accounts.
                    _strSearchName = "BankName";
                    // This sort value selects OK's account branch, which also fills DataName1 and
                    // DataName2.
                    _strSortName = "AccountID";
                    cboName.Items.Add("帳戶編號");
                    cboName.Items.Add("銀行名稱");
                    break;

                case "cboFirstClassID":
                    Text = "選擇一級類別";
                    SetTableStyle_FirstClassID();
                    _strSearchKey = "FirstClassID";
                    _strSearchName = "FirstClassChineseName";
                    _strSortName = "FirstClassID";
                    cboName.Items.Add("一級類別代碼");
                    cboName.Items.Add("一級類別名稱");
                    break;

                case "secondclassID":
                    Text = "選擇二級類別";
                    SetTableStyle_SecondClassID();
                    _strSearchKey = "SecondClassID";
                    _strSearchName = "SecondClassChineseName";
                    _strSortName = "SecondClassID";
                    cboName.Items.Add("二級類別代碼");
                    cboName.Items.Add("二級類別名稱");
                    break;

                case "thirdclassID":
                    Text = "選擇三級類別";
                    SetTableStyle_ThirdClassID();
                    _strSearchKey = "ThirdClassID";
                    _strSearchName = "ThirdClassChineseName";
                    _strSortName = "ThirdClassID";
                    cboName.Items.Add("三級類別代碼");
                    cboName.Items.Add("三級類別名稱");
                    break;

                case "ClassID":
                case "BegClassID":
                case "EndClassID":
                    Text = "選擇會計類別";
                    SetTableStyle_FourthClassID();
                    _strSearchKey = "FourthClassID";
                    _strSearchName = "FourthClassChineseName";
                    // FourthClassID is the sort value OK checks before it reads the hidden SysDC
                    // cell into DataName1.
                    _strSortName = "FourthClassID";
                    cboName.Items.Add("類別代碼");
                    cboName.Items.Add("類別名稱");
                    break;

                case "RecordID":
                case "BegRecordID":
                case "EndRecordID":
                case "RecordName":
                    Text = "選擇傳票分錄";
                    SetTableStyle_RecordID();
                    _strSearchKey = "RecordID";
                    _strSearchName = "RecordName";
                    _strSortName = "RecordID";
                    cboName.Items.Add("分錄代碼");
                    cboName.Items.Add("分錄名稱");
                    break;

                case "VoucherID":
                case "BegVoucherID":
                case "EndVoucherID":
                // These date field names also open the voucher-number picker, and the search still
                // runs on VoucherID.
                case "BegVoucherDate":
                case "EndVoucherDate":
                case "Type":
                    Text = "選擇傳票號碼";
                    SetTableStyle_VoucherID();
                    lblName.Text = "傳票號碼";
                    _strSearchKey = "VoucherID";
                    _strSearchName = "VoucherID";
                    // With VoucherID as the sort value, OK skips the confirmation prompt.
                    _strSortName = "VoucherID";
                    cboName.Visible = false;
                    break;

                case "BillingID":
                    Text = "選擇票據號碼";
                    SetTableStyle_BillingID();
                    lblName.Text = "票據號碼";
                    _strSortName = "BillingID";
                    _strSearchKey = "BillingID";
                    _strSearchName = "BillingID";
                    cboName.Visible = false;
                    break;

                case "BegUserID":
                case "EndUserID":
                case "UserID":
                case "UserName":
                    Text = "選擇使用者";
                    SetTableStyle_Users();
                    lblName.Text = "使用者名稱";
                    _strSortName = "UserID";
                    _strSearchKey = "UserName";
                    // Prefills the search box with OriDataID. A non-empty value fires TextChanged,
                    // so Enter starts a search instead of pressing OK.
                    txtName.Text = _strOriData;
                    cboName.Visible = false;
                    break;

                case "Modules":
                case "ModuleID":
                case "ModuleName":
                case "BegModuleID":
                case "EndModuleID":
                    Text = "選擇模組";
                    SetTableStyle_Modules();
                    lblName.Text = "模組編號";
                    _strSortName = "ModuleID";
                    _strSearchKey = "ModuleID";
                    txtName.Text = _strOriData;
                    cboName.Visible = false;
                    break;

                case "IType":
                case "ITypeName":
                    Text = "選擇類別項目";
                    SetTableStyle_IType();
                    lblName.Text = "類別項目";
                    // IType and IsIncrease as sort values also make OK skip confirmation, like
                    // VoucherID.
                    _strSortName = "IType";
                    _strSearchKey = "ITypeName";
                    cboName.Visible = false;
                    break;

                case "IsIncrease":
                    Text = "選擇現金流入\\現金流出項目設定";
                    SetTableStyle_IsIncrease();
                    lblName.Text = "項目設定";
                    _strSortName = "IsIncrease";
                    _strSearchKey = "IsIncreaseName";
                    cboName.Visible = false;
                    break;
            }
            // Index 1 is the name entry, so the default search is by name. Hidden combos have no
            // items and keep index -1.
            if (cboName.Visible)
            {
                cboName.SelectedIndex = 1;
            }
            // Partial match is the default mode, so typed text is wrapped in % wildcards.
            radioPart.Checked = true;
            txtName.Focus();

            try
            {
                // Throws when dsSelectData has no table, which happens if no case matched or
                // CreateDataSet failed and only showed its message. The catch then reports the
                // error and sets DialogResult to Cancel, which ends a dialog shown with
                // ShowDialog.
                dv.Table = dsSelectData.Tables[0];
                // Bound again so that Mono also fills the cells of the columns the table style added.
                object source = DataGrid1.DataSource;
                string member = DataGrid1.DataMember;
                DataGrid1.DataSource = null;
                DataGrid1.DataSource = source;
                DataGrid1.DataMember = member;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show("資料連結錯誤!! " + ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Doubles single quotes so the text stays inside the quoted literal of a DataView filter;
        /// O'Neil becomes O''Neil. A * or % typed at the start or end keeps its wildcard meaning in
        /// LIKE; one inside the text, and every [ or ], is put in brackets so it matches literally.
        /// </summary>
        public static string EscapeLikeValue(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                // A * or % counts as inside only when it is neither the first nor the last
                // character. So a*b% becomes a[*]b%, a lone * stays a wildcard, and [x] becomes
                // [[]x[]]. An empty value returns an empty string, but the search handler calls
                // this only with non-empty text.
                if (((c == '*' || c == '%') && i > 0 && i < value.Length - 1) || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else
                    sb.Append(c == '\'' ? "''" : c.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds a LIKE filter on dv from the trimmed text, the combo choice and the match mode,
        /// then sorts by the picker's sort column and binds the grid to dv. This replaces the
        /// DataSet binding set up in load. If the text is empty, or neither mode is checked, the
        /// filter falls back to a pattern made only of wildcards.
        /// </summary>
        private void bnSearch_Click(object sender, System.EventArgs e)
        {
            dv.Sort = _strSearchKey;
            if (cboName.SelectedIndex == 0)
            {
                if (radioPart.Checked == true && txtName.Text.Trim() != "")
                {
                    // With key column DepNo and typed text A'1, this gives DepNo LIKE '%A''1%'.
                    dv.RowFilter = _strSearchKey + " LIKE '%" + EscapeLikeValue(txtName.Text.Trim()) + "%'";
                }
                else if (radioall.Checked == true && txtName.Text.Trim() != "")
                {
                    // Exact mode adds no wildcards around the text, so typed 101 passes only rows
                    // whose column equals 101. A * or % typed at either end still acts as a
                    // wildcard.
                    dv.RowFilter = _strSearchKey + " LIKE '" + EscapeLikeValue(txtName.Text.Trim()) + "'";
                }
                else
                {
                    // Empty text: a pattern made only of wildcard characters, so no typed text
                    // narrows the list.
                    dv.RowFilter = _strSearchKey + " LIKE '%**%'";
                }
            }
            else if (cboName.SelectedIndex == 1)
            {
                // Index 1 searches the name column in the same three ways.
                if (radioPart.Checked == true && txtName.Text.Trim() != "")
                {
                    dv.RowFilter = _strSearchName + " LIKE '%" + EscapeLikeValue(txtName.Text.Trim()) + "%'";
                }
                else if (radioall.Checked == true && txtName.Text.Trim() != "")
                {
                    dv.RowFilter = _strSearchName + " LIKE '" + EscapeLikeValue(txtName.Text.Trim()) + "'";
                }
                else
                {
                    dv.RowFilter = _strSearchName + " LIKE '%**%'";
                }
            }
            else
            {
                // Reached when the combo holds no items and its index is -1, as for the
                // single-column pickers. Both inner branches filter _strSearchKey in the same
                // three ways as above.
                if (_strSearchKey.ToLower().IndexOf("date") >= 0)
                {
                    if (radioPart.Checked == true && txtName.Text.Trim() != "")
                    {
                        dv.RowFilter = _strSearchKey + " LIKE '%" + EscapeLikeValue(txtName.Text.Trim()) + "%'";
                    }
                    else if (radioall.Checked == true && txtName.Text.Trim() != "")
                    {
                        dv.RowFilter = _strSearchKey + " LIKE '" + EscapeLikeValue(txtName.Text.Trim()) + "'";
                    }
                    else
                    {
                        dv.RowFilter = _strSearchKey + " LIKE '%**%'";
                    }
                }
                else
                {
                    if (radioPart.Checked == true && txtName.Text.Trim() != "")
                    {
                        dv.RowFilter = _strSearchKey + " LIKE '%" + EscapeLikeValue(txtName.Text.Trim()) + "%'";
                    }
                    else if (radioall.Checked == true && txtName.Text.Trim() != "")
                    {
                        dv.RowFilter = _strSearchKey + " LIKE '" + EscapeLikeValue(txtName.Text.Trim()) + "'";
                    }
                    else
                    {
                        dv.RowFilter = _strSearchKey + " LIKE '%**%'";
                    }
                }
            }

            // The final sort is the picker's sort column, which can differ from the column just
            // searched.
            dv.Sort = _strSortName;
            // From here on the grid shows dv, so later selections index rows of the filtered and
            // sorted view.
            DataGrid1.DataSource = dv;
            txtName.Focus();
            // Kept false so that binding dv does not add a column for each table field beside the
            // designer columns.
            DataGrid1.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Closes without setting a result. The button's designer DialogResult of Cancel makes
        /// ShowDialog return Cancel.
        /// </summary>
        private void bnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Copies cells of the first selected row into the result fields, choosing cells by
        /// _strSortName, then may ask for confirmation and sets DialogResult to OK to close the
        /// dialog. Any exception, such as no selected row or a null cell value, is shown in a
        /// message and leaves the dialog open.
        /// </summary>
        private void bnOK_Click(object sender, System.EventArgs e)
        {
            // Cleared by the voucher, IType and IsIncrease branch so that the confirmation is
            // skipped.
            bool tmpflag = true;
            // An empty view, for example after a search that matched nothing, returns without
            // closing.
            if (dv.Count == 0)
            {
                return;
            }
            try
            {
                if (!DataGrid1.MultiSelect)
                {
                    if (_strSortName == "AccountID")
                    {
                        // Cells follow d1 to d4 as bound by SetTableStyle_AccountID: AccountID,
                        // BankID, BankName, AccountNo. DataName gets BankName from cell 2.
                        _strDataID = DataGrid1.SelectedRows[0].Cells[0].Value.ToString();
                        _strDataName = DataGrid1.SelectedRows[0].Cells[2].Value.ToString();

                        _strDataName1 = DataGrid1.SelectedRows[0].Cells[1].Value.ToString();
                        _strDataName2 = DataGrid1.SelectedRows[0].Cells[3].Value.ToString();
                    }
                    else if (_strSortName == "ProjectName" || _strSortName == "ProductName" || _strSortName == "Purpose")
                    {
                        _strDataID = DataGrid1.SelectedRows[0].Cells[0].Value.ToString();
                    }
                    else if (_strSortName == "CurrID")
                    {
                        // Currency cells are CurrID, CurrName, CurrEnglishName and ExcRate, so
                        // DataName gets the English name and DataName1 gets CurrName.
                        _strDataID = DataGrid1.SelectedRows[0].Cells[0].Value.ToString();
                        _strDataName = DataGrid1.SelectedRows[0].Cells[2].Value.ToString();

                        _strDataName1 = DataGrid1.SelectedRows[0].Cells[1].Value.ToString();
                        _strDataName2 = DataGrid1.SelectedRows[0].Cells[3].Value.ToString();
                    }
                    else if (_strSortName == "VoucherID" || _strSortName == "IType" || _strSortName == "IsIncrease")
                    {
                        _strDataID = DataGrid1.SelectedRows[0].Cells[0].Value.ToString();
                        // Cell 1 is VoucherDate for vouchers and the item name for IType and
                        // IsIncrease.
                        _strDataName = DataGrid1.SelectedRows[0].Cells[1].Value.ToString();

                        tmpflag = false;
                    }
                    else if (_strSortName == "FourthClassID")
                    {
                        _strDataID = DataGrid1.SelectedRows[0].Cells[0].Value.ToString();
                        _strDataName = DataGrid1.SelectedRows[0].Cells[1].Value.ToString();
                        // Cell 3 is d4, bound to SysDC and hidden by SetTableStyle_FourthClassID.
                        // A hidden column still holds its value.
                        _strDataName1 = DataGrid1.SelectedRows[0].Cells[3].Value.ToString();
                    }
                    else
                    {
                        // Default branch: the first two columns, which are code and name for most
                        // pickers.
                        _strDataID = DataGrid1.SelectedRows[0].Cells[0].Value.ToString();
                        _strDataName = DataGrid1.SelectedRows[0].Cells[1].Value.ToString();
                    }

                    // Asks only when OriDataID is anything but an empty string (null also passes
                    // this test), the ID cell was not empty, and the branch did not clear tmpflag.
                    if (_strOriData != "" && _strDataID != "" && tmpflag != false)
                    {
                        IFMessageBox.IFMessageBoxDialogResult result = IFMessageBox.IFMessage.Show("確認要填入" + _strDataID + " " + _strDataName + "？", "訊息", IFMessageBox.IFMessageBoxButtons.YesNo, IFMessageBox.IFMessageBoxIcon.Question);
                        switch (result)
                        {
                            case IFMessageBox.IFMessageBoxDialogResult.Yes:
                                DialogResult = System.Windows.Forms.DialogResult.OK;
                                return;
                            case IFMessageBox.IFMessageBoxDialogResult.No:
                                break;
                        }
                        // Declining clears the ID and name and keeps the dialog open for another
                        // choice. DataName1 and DataName2 keep what was read.
                        _strDataID = "";
                        _strDataName = "";
                    }
                    else
                    {
                        // An empty ID cell leaves the dialog open without a result.
                        if (_strDataID != "")
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
                else
                {
                    // The caller gets the grid's selected rows and reads their cells itself.
                    SelectedRows = DataGrid1.SelectedRows;
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Each SetTableStyle method builds its kind's DataSet, binds the grid to a named table,
        /// sets the caption, binds and labels the visible columns and hides the rest. If
        /// CreateDataSet fails, the message is shown and dsSelectData keeps its previous value.
        /// </summary>
        private void SetTableStyle_DepNo()
        {
            try
            {
                dsSelectData = objSelectData.CreateDataSet("DepNo");
                DataGrid1.DataSource = dsSelectData;
                // The table name has to exist in the returned DataSet. Load takes Tables[0] for
                // dv, so searches run on the first table of the set.
                DataGrid1.DataMember = "Department";

                DataGrid1label.Text = "部門資料";

                d1.HeaderText = "部門代碼";
                d1.DataPropertyName = "DepNo";
                d1.Width = 220;

                d2.HeaderText = "部門名稱";
                d2.DataPropertyName = "DepName";
                d2.Width = 515;

                d3.Visible = false;
                d4.Visible = false;
                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Three visible columns; long names wrap, and rows resize to the displayed cells.
        /// </summary>
        private void SetTableStyle_ItemID()
        {
            try
            {
                dsSelectData = objSelectData.CreateDataSet("ItemID");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "AccItem";
                DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
                DataGrid1label.Text = "會計科目資料";

                d1.HeaderText = "科目代碼";
                d1.DataPropertyName = "ItemID";
                d1.Width = 150;

                d2.HeaderText = "科目名稱";
                d2.DataPropertyName = "ItemChineseName";
                d2.Width = 435;
                d2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                d3.HeaderText = "備       註";
                d3.DataPropertyName = "Notes";
                d3.Width = 150;

                d4.Visible = false;
                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same layout as SetTableStyle_ItemID; only the data set key and the caption differ.
        /// </summary>
        private void SetTableStyle_ItemID1()
        {
            try
            {
                dsSelectData = objSelectData.CreateDataSet("ItemID1");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "AccItem";
                DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
                DataGrid1label.Text = "交易科目資料";

                d1.HeaderText = "科目代碼";
                d1.DataPropertyName = "ItemID";
                d1.Width = 150;

                d2.HeaderText = "科目名稱";
                d2.DataPropertyName = "ItemChineseName";
                d2.Width = 435;
                d2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                d3.HeaderText = "備       註";
                d3.DataPropertyName = "Notes";
                d3.Width = 150;

                d4.Visible = false;
                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Binds the hidden d3 to ForthClassID, so that value sits in cell 2 of each row even
        /// though it is not shown.
        /// </summary>
        private void SetTableStyle_ItemID3()
        {
            try
            {
                dsSelectData = objSelectData.CreateDataSet("ItemID3");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "SelectItemORFourthClass";
                DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
                DataGrid1label.Text = "新準則科目資料";

                d1.HeaderText = "科目代碼";
                d1.DataPropertyName = "ItemID";
                d1.Width = 150;

                d2.HeaderText = "科目名稱";
                d2.DataPropertyName = "ItemChineseName";
                d2.Width = 435;
                d2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                d3.HeaderText = "";
                d3.DataPropertyName = "ForthClassID";
                d3.Width = 150;
                d3.Visible = false;
                d4.Visible = false;
                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same layout as SetTableStyle_ItemID, built with the ItemIDForCashAdjust key.
        /// </summary>
        private void SetTableStyle_ItemIDForCashAdjust()
        {
            try
            {
                dsSelectData = objSelectData.CreateDataSet("ItemIDForCashAdjust");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "AccItem";
                DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
                DataGrid1label.Text = "會計科目資料";

                d1.HeaderText = "科目代碼";
                d1.DataPropertyName = "ItemID";
                d1.Width = 150;

                d2.HeaderText = "科目名稱";
                d2.DataPropertyName = "ItemChineseName";
                d2.Width = 435;
                d2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                d3.HeaderText = "備       註";
                d3.DataPropertyName = "Notes";
                d3.Width = 150;

                d4.Visible = false;
                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Two wide columns over the CashItem table. The search uses only the name column, as set
        /// in load.
        /// </summary>
        private void SetTableStyle_ItemIDForCash()
        {
            try
            {
                dsSelectData = objSelectData.CreateDataSet("ItemIDForCash");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "CashItem";
                DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
                DataGrid1label.Text = "現金流量表項目對應科目";

                d1.HeaderText = "科目代碼";
                d1.DataPropertyName = "ItemID";
                d1.Width = 220;

                d2.HeaderText = "科目名稱";
                d2.DataPropertyName = "ItemChineseName";
                d2.Width = 645;
                d2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                d3.Visible = false;
                d4.Visible = false;
                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same layout and table name as SetTableStyle_ItemIDForCash, built with the
        /// ItemIDForCashPart key.
        /// </summary>
        private void SetTableStyle_ItemIDForCashPart()
        {
            try
            {
                dsSelectData = objSelectData.CreateDataSet("ItemIDForCashPart");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "CashItem";
                DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
                DataGrid1label.Text = "現金流量表項目對應科目";

                d1.HeaderText = "科目代碼";
                d1.DataPropertyName = "ItemID";
                d1.Width = 220;

                d2.HeaderText = "科目名稱";
                d2.DataPropertyName = "ItemChineseName";
                d2.Width = 645;
                d2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                d3.Visible = false;
                d4.Visible = false;
                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Two visible columns for customers, code and name, which OK's default branch reads.
        /// </summary>
        private void SetTableStyle_CustomerID()
        {
            try
            {
                dsSelectData = objSelectData.CreateDataSet("CustomerID");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "Customer";
                DataGrid1label.Text = "客戶資料";

                DataGrid1.DataMember = "Customer";

                d1.HeaderText = "客戶編號";
                d1.DataPropertyName = "CustomerID";
                d1.Width = 220;

                d2.HeaderText = "客戶名稱";
                d2.DataPropertyName = "CustomerAttribName";
                d2.Width = 515;

                d3.Visible = false;
                d4.Visible = false;
                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        private void SetTableStyle_SupplierID()
        {
            try
            {
                dsSelectData = objSelectData.CreateDataSet("SupplierID");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "Supplier";
                DataGrid1label.Text = "廠商資料";

                DataGrid1.DataMember = "Supplier";

                d1.HeaderText = "廠商編號";
                d1.DataPropertyName = "SupplierID";
                d1.Width = 220;

                d2.HeaderText = "廠商名稱";
                d2.DataPropertyName = "SupplierAttribName";
                d2.Width = 515;

                d3.Visible = false;
                d4.Visible = false;
                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        private void SetTableStyle_BankID()
        {
            try
            {
                dsSelectData = objSelectData.CreateDataSet("BankID");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "Bank";
                DataGrid1label.Text = "銀行資料";

                DataGrid1.DataMember = "Bank";

                d1.HeaderText = "銀行編號";
                d1.DataPropertyName = "BankID";
                d1.Width = 220;

                d2.HeaderText = "銀行名稱";
                d2.DataPropertyName = "BankName";
                d2.Width = 515;

                d3.Visible = false;
                d4.Visible = false;
                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Four visible columns. OK reads cells 1 to 3 into the name fields for this picker.
        /// </summary>
        private void SetTableStyle_CurrID()
        {
            try
            {
                dsSelectData = objSelectData.CreateDataSet("CurrID");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "Currency";
                DataGrid1label.Text = "幣別資料";

                DataGrid1.DataMember = "Currency";

                d1.HeaderText = "幣號編號";
                d1.DataPropertyName = "CurrID";
                d1.Width = 150;

                d2.HeaderText = "幣別名稱";
                d2.DataPropertyName = "CurrName";
                d2.Width = 150;

                d3.HeaderText = "幣別英文名稱";
                d3.DataPropertyName = "CurrEnglishName";
                d3.Width = 200;

                d4.HeaderText = "匯率";
                d4.DataPropertyName = "ExcRate";
                d4.Width = 235;

                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// The only style that uses all five data columns, ending with a right-aligned balance.
        /// </summary>
        private void SetTableStyle_AccountID()
        {
            try
            {
                dsSelectData = objSelectData.CreateDataSet("AccountID");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "BankAccount";
                DataGrid1label.Text = "銀行帳戶資料";
                DataGrid1.DataMember = "BankAccount";

                d1.HeaderText = "帳戶編號";
                d1.DataPropertyName = "AccountID";
                d1.Width = 120;

                d2.HeaderText = "銀行代號";
                d2.DataPropertyName = "BankID";
                d2.Width = 120;

                d3.HeaderText = "銀行名稱";
                d3.DataPropertyName = "BankName";
                d3.Width = 225;

                d4.HeaderText = "銀行帳號";
                d4.DataPropertyName = "AccountNo";
                d4.Width = 150;

                d5.HeaderText = "目前餘額";
                d5.DataPropertyName = "EndBalance";
                d5.Width = 120;
                // A negative strDecime makes new string throw, and the catch below reports it.
                d5.DefaultCellStyle.Format = @"##,##0." + new string('0', strDecime);
                d5.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Unlike the other styles, this one configures the columns before it loads and binds the
        /// data set. d4 is bound to SysDC and hidden so that OK can read it from cell 3.
        /// </summary>
        private void SetTableStyle_FourthClassID()
        {
            try
            {
                DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
                DataGrid1label.Text = "類別資料";

                d1.HeaderText = "類別代碼";
                d1.DataPropertyName = "FourthClassID";
                d1.Width = 150;

                d2.HeaderText = "類別名稱";
                d2.DataPropertyName = "FourthClassChineseName";
                d2.Width = 320;
                d2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                d3.HeaderText = "備    註";
                d3.DataPropertyName = "Notes";
                d3.Width = 250;

                d4.DataPropertyName = "SysDC";
                d4.Visible = false;
                d5.Visible = false;

                dsSelectData = objSelectData.CreateDataSet("FourthClass");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "AccFourthClass";
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        private void SetTableStyle_FirstClassID()
        {
            try
            {
                dsSelectData = objSelectData.CreateDataSet("FirstClass");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "AccFirstClass";
                DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
                DataGrid1label.Text = "一級類別資料";
                DataGrid1.DataMember = "AccFirstClass";

                d1.HeaderText = "一級類別代碼";
                d1.DataPropertyName = "FirstClassID";
                d1.Width = 220;

                d2.HeaderText = "一級類別名稱";
                d2.DataPropertyName = "FirstClassChineseName";
                d2.Width = 745;
                d2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                d3.Visible = false;
                d4.Visible = false;
                d5.Visible = false;

            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        private void SetTableStyle_SecondClassID()
        {
            try
            {
                dsSelectData = objSelectData.CreateDataSet("SecondClass");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "AccSecondClass";
                DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
                DataGrid1label.Text = "類別資料";
                DataGrid1.DataMember = "AccSecondClass";

                d1.HeaderText = "二級類別代碼";
                d1.DataPropertyName = "SecondClassID";
                d1.Width = 220;

                d2.HeaderText = "二級類別名稱";
                d2.DataPropertyName = "SecondClassChineseName";
                d2.Width = 645;
                d2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                d3.HeaderText = "備       註";
                d3.DataPropertyName = "Notes";
                d3.Width = 250;

                d4.Visible = false;
                d5.Visible = false;

            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens the quick-add dialog. When it returns OK, reloads department data and repoints dv
        /// at the new table; without that second step, searches would still filter the old
        /// DataSet's table.
        /// </summary>
        private void bnAdd_Click(object sender, System.EventArgs e)
        {
            popupForm.frmQuickAddData frmQuickAdd = new popupForm.frmQuickAddData();
            ////表示快速建立部門資料儲存部門資料成功
            if (frmQuickAdd.ShowDialog() == DialogResult.OK)
            {
                SetTableStyle_DepNo();
                dv.Table = dsSelectData.Tables[0];
            }
        }

        private void SetTableStyle_ThirdClassID()
        {
            try
            {
                dsSelectData = objSelectData.CreateDataSet("ThirdClass");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "AccThirdClass";
                DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
                DataGrid1label.Text = "類別資料";
                DataGrid1.DataMember = "AccThirdClass";

                d1.HeaderText = "三級類別代碼";
                d1.DataPropertyName = "ThirdClassID";
                d1.Width = 120;

                d2.HeaderText = "三級類別名稱";
                d2.DataPropertyName = "ThirdClassChineseName";
                d2.Width = 404;
                d2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                d3.HeaderText = "備       註";
                d3.DataPropertyName = "Notes";
                d3.Width = 250;

                d4.Visible = false;
                d5.Visible = false;

            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }
        private void SetTableStyle_RecordID()
        {
            try
            {

                dsSelectData = objSelectData.CreateDataSet("RecordID");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "AccRecord";
                DataGrid1label.Text = "分錄資料";
                DataGrid1.DataMember = "AccRecord";

                d1.HeaderText = "分錄代碼";
                d1.DataPropertyName = "RecordID";
                d1.Width = 120;

                d2.HeaderText = "分錄名稱";
                d2.DataPropertyName = "RecordName";
                d2.Width = 404;

                d3.HeaderText = "傳票類別";
                d3.DataPropertyName = "Type";
                d3.Width = 250;

                d4.Visible = false;
                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        private void SetTableStyle_VoucherID()
        {
            try
            {
                dsSelectData = objSelectData.CreateDataSet("VoucherID");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "AccVoucher";
                DataGrid1label.Text = "傳票號碼資料";
                DataGrid1.DataMember = "AccVoucher";

                d1.HeaderText = "傳票號碼";
                d1.DataPropertyName = "VoucherID";
                d1.Width = 150;

                d2.HeaderText = "傳票日期";
                d2.DataPropertyName = "VoucherDate";
                d2.Width = 250;

                d3.HeaderText = "傳票類別";
                d3.DataPropertyName = "Type";
                d3.Width = 150;

                d4.HeaderText = "總額";
                d4.DataPropertyName = "Amount";
                d4.Width = 224;
                d4.DefaultCellStyle.Format = @"##,##0." + new string('0', strDecime);
                d4.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        private void SetTableStyle_BillingID()
        {
            try
            {
                // The data set is built from _strType and _strAcNo rather than from a fixed key.
                dsSelectData = objSelectData.CreateDataSet(_strType, _strAcNo);
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "AccBilling";
                DataGrid1label.Text = "票據號碼資料";
                DataGrid1.DataMember = "AccBilling";

                d1.HeaderText = "票據號碼";
                d1.DataPropertyName = "BillingID";
                d1.Width = 150;

                d2.HeaderText = "到期日期";
                d2.DataPropertyName = "DueDate";
                d2.Width = 200;

                d3.HeaderText = "簡稱";
                d3.DataPropertyName = "Name";
                d3.Width = 295;

                d4.HeaderText = "金額";
                d4.DataPropertyName = "Amount";
                d4.Width = 150;
                // Whole numbers only: 1234567 shows as 1,234,567, unlike the voucher amounts,
                // which follow strDecime.
                d4.DefaultCellStyle.Format = @"##,##0";

                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        private void SetTableStyle_Users()
        {
            try
            {
                // OriDataID reaches SelectData before the data set is built, so the caller must
                // set it before the dialog loads.
                objSelectData.DataID = _strOriData;
                dsSelectData = objSelectData.CreateDataSet("UserID");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "AccUsers";
                DataGrid1label.Text = "使用者資料";
                DataGrid1.DataMember = "AccUsers";

                d1.HeaderText = "使用者編號";
                d1.DataPropertyName = "UserID";
                d1.Width = 200;

                d2.HeaderText = "使用者名稱";
                d2.DataPropertyName = "UserName";
                d2.Width = 574;

                d3.Visible = false;
                d4.Visible = false;
                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        private void SetTableStyle_Modules()
        {
            try
            {
                // Same order as the user picker: DataID is assigned before CreateDataSet is
                // called.
                objSelectData.DataID = _strOriData;
                dsSelectData = objSelectData.CreateDataSet("ModuleID");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "Modules";
                DataGrid1label.Text = "程式模組明細";
                DataGrid1.DataMember = "Modules";

                d1.HeaderText = "模組編號";
                d1.DataPropertyName = "ModuleID";
                d1.Width = 220;

                d2.HeaderText = "模組名稱";
                d2.DataPropertyName = "ModuleName";
                d2.Width = 554;

                d3.Visible = false;
                d4.Visible = false;
                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        private void SetTableStyle_IType()
        {
            try
            {
                // The IType data set is bound by its AccCashParameter table, with code and item
                // name columns.
                dsSelectData = objSelectData.CreateDataSet("IType");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "AccCashParameter";
                DataGrid1label.Text = "現金流量表類別項目資料";
                DataGrid1.DataMember = "AccCashParameter";

                d1.HeaderText = "類別項目";
                d1.DataPropertyName = "IType";
                d1.Width = 220;

                d2.HeaderText = "項目名稱";
                d2.DataPropertyName = "ITypeName";
                d2.Width = 554;

                d3.Visible = false;
                d4.Visible = false;
                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        private void SetTableStyle_IsIncrease()
        {
            try
            {
                // The IsIncrease data set is bound by its nTable table, with code and item name
                // columns.
                dsSelectData = objSelectData.CreateDataSet("IsIncrease");
                DataGrid1.DataSource = dsSelectData;
                DataGrid1.DataMember = "nTable";
                DataGrid1label.Text = "現金流入\\現金流出項目設定";
                DataGrid1.DataMember = "nTable";

                d1.HeaderText = "項目編號";
                d1.DataPropertyName = "IsIncrease";
                d1.Width = 220;

                d2.HeaderText = "項目名稱";
                d2.DataPropertyName = "IsIncreaseName";
                d2.Width = 645;

                d3.Visible = false;
                d4.Visible = false;
                d5.Visible = false;
            }
            catch (System.Exception ee)
            {
                IFMessageBox.IFMessage.Show(ee.Message, "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Swaps the Enter-key button. With text in the box, Enter searches; with an empty box,
        /// Enter confirms the selected row. Whitespace alone counts as empty because of Trim.
        /// </summary>
        private void txtName_TextChanged(object sender, System.EventArgs e)
        {
            if (txtName.Text.Trim() != "")
            {
                AcceptButton = bnSearch;
            }
            else
            {
                AcceptButton = bnOK;
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a grid with five read-only text columns and a fill column, none added
        /// or removed at run time. bnOK is the initial AcceptButton and bnCancel the CancelButton
        /// with DialogResult Cancel, so Esc closes the dialog with Cancel. AllowUserToAddRows is
        /// off, so the grid has no blank new row at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.DataGrid1 = new System.Windows.Forms.DataGridView();
            this.d1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioall = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.radioPart = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.cboName = new System.Windows.Forms.ComboBox();
            this.bnSearch = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.bnOK = new System.Windows.Forms.Button();
            this.bnCancel = new System.Windows.Forms.Button();
            this.DataGrid1label = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bnAdd = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataGrid1
            // 
            this.DataGrid1.AllowUserToAddRows = false;
            this.DataGrid1.AllowUserToDeleteRows = false;
            alternatingCellStyle.BackColor = System.Drawing.Color.FromArgb(227, 229, 236);
            this.DataGrid1.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.DataGrid1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.DataGrid1.BackgroundColor = System.Drawing.Color.White;
            this.DataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.d1, this.d2, this.d3, this.d4, this.d5, this.d });
            this.DataGrid1.GridColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.DataGrid1.Location = new System.Drawing.Point(9, 48);
            this.DataGrid1.Margin = new System.Windows.Forms.Padding(2);
            this.DataGrid1.Name = "DataGrid1";
            this.DataGrid1.RowHeadersWidth = 35;
            this.DataGrid1.RowTemplate.Height = 24;
            this.DataGrid1.Size = new System.Drawing.Size(817, 402);
            this.DataGrid1.TabIndex = 0;
            // 
            // d1
            // 
            this.d1.FillWeight = 216.5821F;
            this.d1.HeaderText = "";
            this.d1.Name = "d1";
            this.d1.ReadOnly = true;
            this.d1.Width = 190;
            // 
            // d2
            // 
            this.d2.FillWeight = 108.291F;
            this.d2.HeaderText = "";
            this.d2.Name = "d2";
            this.d2.ReadOnly = true;
            this.d2.Width = 95;
            // 
            // d3
            // 
            this.d3.FillWeight = 108.291F;
            this.d3.HeaderText = "";
            this.d3.Name = "d3";
            this.d3.ReadOnly = true;
            this.d3.Width = 94;
            // 
            // d4
            // 
            this.d4.FillWeight = 108.291F;
            this.d4.HeaderText = "";
            this.d4.Name = "d4";
            this.d4.ReadOnly = true;
            this.d4.Width = 95;
            // 
            // d5
            // 
            this.d5.FillWeight = 108.291F;
            this.d5.HeaderText = "";
            this.d5.Name = "d5";
            this.d5.ReadOnly = true;
            this.d5.Width = 95;
            // 
            // d
            // 
            this.d.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.d.FillWeight = 25.38071F;
            this.d.HeaderText = "";
            this.d.Name = "d";
            this.d.ReadOnly = true;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.GroupBox1.Controls.Add(this.panel1);
            this.GroupBox1.Controls.Add(this.cboName);
            this.GroupBox1.Controls.Add(this.bnSearch);
            this.GroupBox1.Controls.Add(this.txtName);
            this.GroupBox1.Controls.Add(this.lblName);
            this.GroupBox1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GroupBox1.Location = new System.Drawing.Point(128, 468);
            this.GroupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.GroupBox1.Size = new System.Drawing.Size(835, 99);
            this.GroupBox1.TabIndex = 0;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "搜尋條件";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioall);
            this.panel1.Controls.Add(this.radioPart);
            this.panel1.Location = new System.Drawing.Point(143, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(344, 30);
            this.panel1.TabIndex = 2;
            // 
            // radioall
            // 
            this.radioall.AutoSize = true;
            this.radioall.CheckedColor = System.Drawing.Color.FromArgb(0, 95, 184);
            this.radioall.Location = new System.Drawing.Point(105, 2);
            this.radioall.MinimumSize = new System.Drawing.Size(0, 21);
            this.radioall.Name = "radioall";
            this.radioall.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.radioall.Size = new System.Drawing.Size(101, 24);
            this.radioall.TabIndex = 2;
            this.radioall.TabStop = true;
            this.radioall.Text = "完全符合";
            this.radioall.UnCheckedColor = System.Drawing.Color.DimGray;
            this.radioall.UseVisualStyleBackColor = true;
            // 
            // radioPart
            // 
            this.radioPart.AutoSize = true;
            this.radioPart.CheckedColor = System.Drawing.Color.FromArgb(0, 95, 184);
            this.radioPart.Location = new System.Drawing.Point(4, 2);
            this.radioPart.MinimumSize = new System.Drawing.Size(0, 21);
            this.radioPart.Name = "radioPart";
            this.radioPart.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.radioPart.Size = new System.Drawing.Size(101, 24);
            this.radioPart.TabIndex = 1;
            this.radioPart.TabStop = true;
            this.radioPart.Text = "部分符合";
            this.radioPart.UnCheckedColor = System.Drawing.Color.DimGray;
            this.radioPart.UseVisualStyleBackColor = true;
            // 
            // cboName
            // 
            this.cboName.FormattingEnabled = true;
            this.cboName.Location = new System.Drawing.Point(10, 27);
            this.cboName.Name = "cboName";
            this.cboName.Size = new System.Drawing.Size(129, 28);
            this.cboName.TabIndex = 3;
            // 
            // bnSearch
            // 
            this.bnSearch.Location = new System.Drawing.Point(714, 26);
            this.bnSearch.Margin = new System.Windows.Forms.Padding(2);
            this.bnSearch.Name = "bnSearch";
            this.bnSearch.Size = new System.Drawing.Size(110, 30);
            this.bnSearch.TabIndex = 4;
            this.bnSearch.Text = "搜尋";
            this.bnSearch.UseVisualStyleBackColor = true;
            this.bnSearch.Click += new System.EventHandler(this.bnSearch_Click);
            // 
            // txtName
            // 
            this.txtName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtName.Location = new System.Drawing.Point(146, 27);
            this.txtName.Margin = new System.Windows.Forms.Padding(2);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(563, 29);
            this.txtName.TabIndex = 0;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(3, 27);
            this.lblName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(97, 27);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "廠商簡稱";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bnOK
            // 
            this.bnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bnOK.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.bnOK.Location = new System.Drawing.Point(608, 4);
            this.bnOK.Margin = new System.Windows.Forms.Padding(2);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(110, 30);
            this.bnOK.TabIndex = 3;
            this.bnOK.Text = "確定";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.bnCancel.Location = new System.Drawing.Point(722, 4);
            this.bnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(110, 30);
            this.bnCancel.TabIndex = 16;
            this.bnCancel.Text = "取消";
            this.bnCancel.UseVisualStyleBackColor = true;
            this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
            // 
            // DataGrid1label
            // 
            this.DataGrid1label.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.DataGrid1label.BackColor = System.Drawing.Color.WhiteSmoke;
            this.DataGrid1label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DataGrid1label.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.DataGrid1label.ForeColor = System.Drawing.Color.Maroon;
            this.DataGrid1label.Location = new System.Drawing.Point(9, 19);
            this.DataGrid1label.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DataGrid1label.Name = "DataGrid1label";
            this.DataGrid1label.Size = new System.Drawing.Size(817, 30);
            this.DataGrid1label.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.DataGrid1);
            this.groupBox2.Controls.Add(this.DataGrid1label);
            this.groupBox2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox2.Location = new System.Drawing.Point(128, 3);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(835, 461);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // bnAdd
            // 
            this.bnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.bnAdd.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.bnAdd.Location = new System.Drawing.Point(12, 4);
            this.bnAdd.Margin = new System.Windows.Forms.Padding(2);
            this.bnAdd.Name = "bnAdd";
            this.bnAdd.Size = new System.Drawing.Size(110, 30);
            this.bnAdd.TabIndex = 4;
            this.bnAdd.Text = "建立資料";
            this.bnAdd.UseVisualStyleBackColor = true;
            this.bnAdd.Click += new System.EventHandler(this.bnAdd_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ACCBase.Properties.Resources.editleft;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 617);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 41;
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.bnOK);
            this.panel2.Controls.Add(this.bnCancel);
            this.panel2.Controls.Add(this.bnAdd);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(120, 572);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(851, 45);
            this.panel2.TabIndex = 42;
            // 
            // frmSelectData
            // 
            this.AcceptButton = this.bnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(971, 617);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmSelectData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
