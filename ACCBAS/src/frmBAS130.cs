/*
 * Maintains reusable journal-entry templates: each master row holds an entry ID, a voucher type
 * and a name, and its detail rows hold an account item, a department, a debit or credit amount and
 * notes. RunLoadData builds the dataset from objBAS130 and binds the header text boxes, the two
 * combos and the grid to the BAS130Master table and its "MasterDetail" relation. The grid is bound
 * to the relation only once a master row exists. The frmBase overrides (RunAfterAdd,
 * BeforeUpdateToDataBase, RunAddNewData, RunUpdateData, RunDeleteData) create the template,
 * validate it and save it. Every write to a detail column goes through dtDetail_ColumnChanged,
 * which assigns SEQ, looks up item and department names and checks amounts against the voucher
 * type; the DetailHasChange flag stops its own writes from re-entering it. Each save copies only
 * the current master row and its child rows into a fresh clone of the dataset and passes that copy
 * to the data layer.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using Infragistics.Win.UltraWinEditors;
using ACCBase.popupForm;
using ACCBase;
using ACCDAL;
using IDAL;
using System.Linq;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCBAS.PrintForm;
using ACCBAS.QueryForm;
using ACCPub;
// 選取科目 is the voucher module's item picker (same dialog: SelectedRows, cells ItemID and name).
using frmBAS130AddItem = ACCVOU.frmVOU100AddItem;

namespace ACCBAS
{
    public partial class frmBAS130 : ACCBase.frmBase
    {
        /// <summary>
        /// Only builds the controls; nothing is bound to data until RunLoadData runs.
        /// </summary>
        public frmBAS130()
        {
            //
            // Windows 窗體設計工具支援的必要項
            //
            InitializeComponent();
        }

        #region 成員資料宣告
        /// <summary>
        /// Holds the BAS130Master and BAS130Detail tables, linked by the "MasterDetail" relation;
        /// it is replaced with a new dataset on each RunLoadData.
        /// </summary>
        private DataSet dsBAS130;
        private DataSet ds;
        /// <summary>
        /// Data-access object used for the duplicate check, ID generation, loading and all three
        /// kinds of save; it also keeps the query filter across reloads.
        /// </summary>
        private ACCDAL.BAS.BAS130 objBAS130 = new ACCDAL.BAS.BAS130();
        private ACCDAL.Utility objUtility = new ACCDAL.Utility();
        private ACCDAL.ProcessDAL.GetData objGetData = new ACCDAL.ProcessDAL.GetData();
        

        /// <summary>
        /// These empty placeholder tables are replaced by the dataset's own tables in RunLoadData;
        /// AddRecordDetail searches dtDetail, so it must be the same table the grid shows.
        /// </summary>
        DataTable dtMaster = new DataTable();
        DataTable dtDetail = new DataTable();
        /// <summary>
        /// Binding manager for whatever DataGrid1.DataMember currently is, either the relation or
        /// the bare detail table. It must be fetched again whenever DataMember changes, or AddNew
        /// and RemoveAt act on the old list.
        /// </summary>
        private BindingManagerBase bmDetail;

        //宣告回圈判斷的值
        private bool DetailHasChange;
        /// <summary>
        /// Number of decimal places for amounts, read from the SysDecime parameter; used both in
        /// the column format strings and in RoundValue.
        /// </summary>
        private int strDecime;

        //ComBox選項
        //現今收入(1)、現金支出(2)、轉帳傳票(3)
        private State[] States = new State[] {
            new State("現金收入", "1"),
            new State("現金支出", "2"),
            new State("轉帳傳票", "3")
        };

        /// <summary>
        /// Pairs the display text (LongName) with the stored code (ShortName). cboVoucherType uses
        /// them as DisplayMember and ValueMember, so VoucherType holds "1", "2" or "3". They are
        /// exposed as properties because WinForms binding reads properties, not fields.
        /// </summary>
        public struct State
        {
            private string m_longName;
            private string m_shortName;
            public State(string longName, string shortName)
            {
                m_longName = longName;
                m_shortName = shortName;
            }

            public string LongName
            {
                get { return m_longName; }
            }

            public string ShortName
            {
                get { return m_shortName; }
            }
        }
        
        #endregion

        #region 初始設定
        /// <summary>
        /// Small overlay button placed over the department cell (grid column index 5). It is added
        /// to DataGrid1 in RunLoadData, and clicking it opens the department picker through
        /// Ctrls_Click.
        /// </summary>
        private UltraComboEditor MyCombo = new UltraComboEditor();

        private void frmBAS130_Load(object sender, System.EventArgs e)
        {
            //註冊明細科目資料表DataGridView使用的自訂事件處理器
            base.SetGridUIFormat(DataGrid1);
            // SetDGVKeyPressHandler registers DataGrid1 with the base form's key handling for the
            // grid.
            base.SetDGVKeyPressHandler(DataGrid1);

            //註冊可輸入數值的控制項於得到 focus 後，選取其全部的可顯示字串
            base.SetTextBoxSelectionLength(this);

            // dtDetail_ColumnChanged does nothing unless this flag is true; it clears the flag
            // while it runs and restores it in its finally block.
            DetailHasChange = true;
            // Convert.ToInt32 throws if SysDecime is not numeric. With a value of 2, amounts
            // display as "##,##0.00" when read-only.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
            // The default department code. When it is empty, new detail lines get no department
            // filled in automatically.
            DepNo = objUti.GetParValue("accDepNo");
        }
        #endregion


        #region  Private Method
        private ACCDAL.Utility objUti = new ACCDAL.Utility();
        private string DepNo = "";

        /// <summary>
        /// When the user moves to another template, for example through cboID, this re-applies
        /// control enablement and the amount formats.
        /// </summary>
        private void BMaster_PositionChanged(object sender, System.EventArgs e)
        {
            RunControlEnabled();
        }

        /// <summary>
        /// Checks only while a template is being added. An empty ID passes here and is caught by
        /// BeforeUpdateToDataBase instead.
        /// </summary>
        private void txRecordID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            switch (CurrActionMode)
            {
                case FormActionMode.Adding:
                case FormActionMode.AddingDetail:
                    string strID = txRecordID.Text.Trim().ToUpper();
                    if (strID != "")
                    {
                        // A false return from CheckDuplicate is treated as "ID already used". The
                        // check uses the upper-cased text, but SaveMasterData stores
                        // txRecordID.Text as typed.
                        if (!objBAS130.CheckDuplicate(strID))
                        {
                            this.ShowErrorMessage("分錄代號輸入重覆");
                            // Outside plain Adding mode the pending master edit is cancelled
                            // first. e.Cancel then keeps focus in the ID box.
                            if (CurrActionMode != FormActionMode.Adding)
                            {
                                BMaster.CancelCurrentEdit();
                            }
                            e.Cancel = true;
                            return;
                        }

                    }
                    break;
            }
        }

        /// <summary>
        /// Rejects a cash-receipt ("1") or cash-payment ("2") type when the existing lines already
        /// carry the forbidden side. ComputeAMT returns 0 unless the form is in Editing mode, so
        /// this check only applies when editing a saved template. The exceptions exist only to
        /// reach the catch, which cancels validation, reselects the combo and shows the message.
        /// </summary>
        private void cboVoucherType_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                object myObj = cboVoucherType.SelectedValue;
                if (myObj != null)
                {
                    switch (myObj as string)
                    {
                        case "1"://現金收入
                            // For example, while editing, lines with DAmount 100 and 0 give
                            // ComputeAMT("D") = 100, so switching the type to 現金收入 is refused.
                            if (ComputeAMT("D") > 0)
                            {
                                throw new System.Exception("現金收入不可有借方金額！");
                            }
                            break;
                        case "2"://現金支出
                            if (ComputeAMT("C") > 0)
                            {
                                throw new System.Exception("現金支出不可有貸方金額！");
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                cboVoucherType.Select();
                base.ShowMessage(ex.Message, IFMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Copies the header controls into the current master row explicitly, then commits it with
        /// EndCurrentEdit before the action mode changes. RunAfterAdd relies on this row being
        /// committed before it rebinds the grid to the relation.
        /// </summary>
        private void SaveMasterData()
        {
            DataRow drMaster = ((DataRowView)BMaster.Current).Row;
            drMaster["RecordID"] = txRecordID.Text;
            drMaster["VoucherType"] = cboVoucherType.SelectedValue;
            drMaster["RecordName"] = txRecordName.Text;

            BMaster.EndCurrentEdit();
            ChangeActionMode();

            SetControlEnabled(DataGrid1, "AccRecord", true);
        }

        /// <summary>
        /// The ID comes from objBAS130.AddID. An empty result throws, and the exception leaves
        /// RunAfterAdd before SaveMasterData runs.
        /// </summary>
        private void CallAddItemID(string strCrierial)
        {
            //呼叫帳號取號物件
            // 取號
            txRecordID.Text = objBAS130.AddID(strCrierial);
            if (String.IsNullOrEmpty(txRecordID.Text))
            {
                throw new System.ArgumentNullException("編號發生錯誤");
            }
        }

        /// <summary>
        /// Returns true when a problem is found, so true means invalid. It stops at the first bad
        /// line and sets that line's RowError for the grid to show. Lines checked before it get
        /// their errors cleared; lines after it keep any earlier errors.
        /// </summary>
        private bool CheckDetailData()
        {
            //明細檔沒有任何東西時，就離開
            if (bmDetail.Position == -1)
            {
                // With no current detail row this reports no problem; BeforeUpdateToDataBase has
                // already rejected an empty grid.
                return false;
            }
            
            DataRow dr = ((DataRowView)BMaster.Current).Row;
            int intCount = 0;
            foreach (DataRow cr in dr.GetChildRows("MasterDetail"))
            {
                intCount++;

                if (cr["ItemID"].ToString() == "")
                {
                    cr.RowError = "會計科目不可空白!";
                    return true;
                }
                if (cr["ItemChineseName"].ToString() == "")
                {
                    cr.RowError = "無此科目編號，請重新輸入！";
                    return true;
                }
                if (cr["DepNo"].ToString() == "")
                {
                    cr.RowError = "部門不可空白!";
                    return true;
                }
                if (Convert.ToDouble(cr["DAmount"]) < 0)
                {
                    cr.RowError = "借方金額不可為負數！";
                    return true;
                }
                if (Convert.ToDouble(cr["CAmount"]) < 0)
                {
                    cr.RowError = "貸方金額不可為負數！";
                    return true;
                }
                if (cboVoucherType.SelectedValue.ToString() == "1" & Convert.ToDouble(cr["DAmount"]) != 0)
                {
                    cr.RowError = "現金收入不可有借方金額！";
                    return true;
                }
                if (cboVoucherType.SelectedValue.ToString() == "2" & Convert.ToDouble(cr["CAmount"]) != 0)
                {
                    cr.RowError = "現金支出不可有貸方金額！";
                    return true;
                }
                // For example, a line with DAmount 50 and CAmount 30 fails here, because each line
                // may carry only one side.
                if (Convert.ToDouble(cr["DAmount"]) != 0 & Convert.ToDouble(cr["CAmount"]) != 0)
                {
                    cr.RowError = "借貸金額，請擇一輸入！";
                    return true;
                }
                cr.ClearErrors();
                
            }
            return false;
        }

        /// <summary>
        /// Sums one side of the current template's lines, "D" for DAmount and anything else for
        /// CAmount, but only in Editing mode; otherwise it returns 0. The (decimal) casts require
        /// decimal columns. Convert.ToInt32 rounds half to even, so a total of 0.4 or 0.5 becomes 0
        /// and passes a "&gt; 0" test.
        /// </summary>
        private int ComputeAMT(string DC)
        {
            decimal DAmountCount;
            DAmountCount = 0;
            if (actionMode == FormActionMode.Editing)
            {
                DataRow dr = ((DataRowView)BMaster.Current).Row;
                DAmountCount = 0;

                foreach (DataRow cr in dr.GetChildRows("MasterDetail"))
                {
                    if (DC == "D")
                    {
                        DAmountCount += (decimal)cr["DAmount"];
                    }
                    else
                    {
                        DAmountCount += (decimal)cr["CAmount"];
                    }


                }
            }

            return Convert.ToInt32(DAmountCount);
        }

        void AdjustDecimalFormat()
        {
            // Read-only columns show thousands separators, while editable ones do not. With
            // strDecime 2, that gives "##,##0.00" and "####0.00".
            dDBalance.DefaultCellStyle.Format = (dDBalance.ReadOnly ? "##,##0." : "####0.") + new string('0', strDecime);
            dCBalance.DefaultCellStyle.Format = (dCBalance.ReadOnly ? "##,##0." : "####0.") + new string('0', strDecime);
        }

        /// <summary>
        /// Does nothing while the grid is read-only. Both pending edits are committed first, so the
        /// blank-row search below sees current values.
        /// </summary>
        private void AddRecordDetail()
        {
            if (!DataGrid1.ReadOnly)
            {
                BMaster.EndCurrentEdit();
                bmDetail.EndCurrentEdit();

                frmBAS130AddItem frmBAS130Add = new frmBAS130AddItem();

                try
                {
                    if (frmBAS130Add.ShowDialog() == DialogResult.OK)
                    {
                        // Mono's grid fails on a row added in code while it shows its own new row,
                        // and lists each such row twice until its list is refreshed.
                        bool allowAdd = DataGrid1.AllowUserToAddRows;
                        DataGrid1.AllowUserToAddRows = false;
                        foreach (DataGridViewRow es in frmBAS130Add.SelectedRows)
                        {
                            //如果dtDetail裡面沒有空白列，才執行新增
                            if (dtDetail.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted && r.Field<string>("ItemID") == "" && r.Field<string>("DepNo") == "" && r.Field<decimal>("DAmount") == 0 && r.Field<decimal>("CAmount") == 0).Count() == 0)
                            {
                                bmDetail.AddNew();
                            }
                            DataRow dr = ((DataRowView)bmDetail.Current).Row;
                            // Writing ItemID triggers dtDetail_ColumnChanged, which assigns SEQ
                            // and looks up the item. The picker's name is then written over
                            // ItemChineseName.
                            dr["ItemID"] = es.Cells[0].Value;
                            dr["ItemChineseName"] = es.Cells[1].Value;
                            // The default department code is written into DepName; the DepName
                            // branch of dtDetail_ColumnChanged then resolves it into DepNo and a
                            // name.
                            if (!string.IsNullOrEmpty(DepNo)) dr["DepName"] = DepNo;
                            bmDetail.EndCurrentEdit();
                        }
                        ((CurrencyManager)bmDetail).Refresh();
                        DataGrid1.AllowUserToAddRows = allowAdd;
                    }
                }
                catch (InvalidOperationException)
                {
                    IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    IFMessage.Show(ex.Message.ToString(), "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
        }


        #endregion

        #region 資料維護 Overrides Function
        //重被清除 資料集 來自 Base
        protected override void RunLoadData()
        {
            // Runs on form load and after every lookup, so all bindings, defaults and event
            // hookups below are rebuilt against the new dataset.
            dsBAS130 = objBAS130.CreateDataSet();
            //繫結輸入資料
            TextBox txtEdit;

            foreach (object o in groupBox1.Controls)
            {
                // Matches only controls whose exact type is TextBox. The bound column is the
                // control name minus its first two characters, so txRecordID binds to RecordID and
                // txRecordName to RecordName; renaming a box changes its column.
                if (o.GetType().Name.ToUpper() == "TEXTBOX")
                {
                    txtEdit = (TextBox)o;

                    txtEdit.DataBindings.Clear();
                    txtEdit.DataBindings.Add(new Binding("Text", dsBAS130,
                                "BAS130Master." + txtEdit.Name.ToString().Substring(2)));
                }
            }

            #region DataGridView顯示資料表方法
            // Only the designer columns appear; each takes data through its DataPropertyName.
            DataGrid1.AutoGenerateColumns = false;
            DataGrid1.DataSource = dsBAS130;
            // Mono cannot bind a relation while its parent list is empty: the (empty) detail table
            // stands in until the first template is added (RunAfterAdd).
            DataGrid1.DataMember = dsBAS130.Tables["BAS130Master"].Rows.Count > 0 ? "BAS130Master.MasterDetail" : "BAS130Detail";
            #endregion

            //--------------------------------------
            //cboID
            //--------------------------------------
            cboID.DataSource = dsBAS130;
            // With the same data source and the "BAS130Master" member, cboID shares BMaster's
            // binding manager. Its item index therefore equals the master position, which
            // cboID_SelectionChangeCommitted relies on.
            cboID.ValueMember = "BAS130Master.RecordID";

            //--------------------------------------
            //cboVoucherType
            //--------------------------------------
            cboVoucherType.DataSource = States;
            cboVoucherType.DisplayMember = "LongName";
            cboVoucherType.ValueMember = "ShortName";
            cboVoucherType.DataBindings.Clear();
            // The binding stores the ShortName code of the chosen State into VoucherType.
            cboVoucherType.DataBindings.Add(new Binding("SelectedValue", dsBAS130, "BAS130Master.VoucherType"));

            //--------------------------------------
            //將初始值賦予新增資料table
            //--------------------------------------
            dsBAS130.Tables["BAS130Master"].Columns["RecordID"].DefaultValue = "";
            dsBAS130.Tables["BAS130Master"].Columns["RecordName"].DefaultValue = "";
            // New templates default to "3" (轉帳傳票), so the balance check in BeforeUpdateToDataBase
            // applies unless the type is changed.
            dsBAS130.Tables["BAS130Master"].Columns["VoucherType"].DefaultValue = "3";

            dsBAS130.Tables["BAS130Detail"].Columns["RecordID"].DefaultValue = "";
            // These empty and zero defaults make a freshly added detail row count as blank in
            // AddRecordDetail. The Notes default gives every new line placeholder text.
            dsBAS130.Tables["BAS130Detail"].Columns["ItemID"].DefaultValue = "";
            dsBAS130.Tables["BAS130Detail"].Columns["DepNo"].DefaultValue = "";
            dsBAS130.Tables["BAS130Detail"].Columns["Notes"].DefaultValue = "(請輸入摘要說明)";
            dsBAS130.Tables["BAS130Detail"].Columns["DAmount"].DefaultValue = 0;
            dsBAS130.Tables["BAS130Detail"].Columns["CAmount"].DefaultValue = 0;
            dsBAS130.Tables["BAS130Detail"].Columns["DepName"].DefaultValue = "";

            //--------------------------------------
            // 宣告實體之 CurrencyManger
            //--------------------------------------
            BMaster = this.BindingContext[dsBAS130, "BAS130Master"];
            // Fetched after DataMember is set above, so it follows either the relation or the bare
            // detail table.
            bmDetail = this.BindingContext[dsBAS130, DataGrid1.DataMember];

            dtMaster = dsBAS130.Tables["BAS130Master"];
            dtDetail = dsBAS130.Tables["BAS130Detail"];

            BMaster.PositionChanged += new System.EventHandler(this.BMaster_PositionChanged);
            // MyCombo outlives each reload, so its handler is attached once.
            MyCombo.Click -= new System.EventHandler(this.Ctrls_Click);
            MyCombo.Click += new System.EventHandler(this.Ctrls_Click);

            // Every later write to a detail column, whether by the user or by code, passes through
            // this handler.
            dtDetail.ColumnChanged += new System.Data.DataColumnChangeEventHandler(dtDetail_ColumnChanged);

            #region 產生Combo來源
            MyCombo.Name = "MyCombo";
            MyCombo.Visible = false;
            MyCombo.AutoSize = false;
            
            RunControlEnabled();

            // Adding the overlay to the grid's own Controls collection lets its Left and Top be
            // set in grid coordinates.
            DataGrid1.Controls.Add(MyCombo);

            #endregion

            //新增之 database connect object 等於呼叫
            base.InitDataAccessObject(dsBAS130, "BAS130Master", "BAS130Detail", objBAS130);

            // Focus starts on the ID box, which is editable only while adding.
            txRecordID.Focus();
        }

        protected override void ShowMessageNoNullAllowed(String ColumnID)
        {
            // The column ID is turned into its Chinese field name before the base message is
            // shown.
            String strColumn = new ErrorCatch().GetCHFieldName(ColumnID);
            base.ShowMessageNoNullAllowed(strColumn);
        }

        private void ComboBox_SetItem(object sender)
        {
            try
            {
                UltraComboEditor cbo = (UltraComboEditor)sender;
                ACCDAL.ProcessDAL.SelectData selectData = new ACCDAL.ProcessDAL.SelectData();
                DataSet ds = new DataSet();
            }
            catch (Exception e)
            {
                IFMessage.Show(e.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        //重被 按下"新增"按鈕 來自 frmBase
        protected override void RunAfterAdd()
        {
            // Order matters: the ID must exist before SaveMasterData commits the master row, and
            // the row must be committed before the grid can bind to the relation.
            CallAddItemID("");

            //儲存Master資料
            SaveMasterData();
            // This switches from the placeholder detail table to the relation only once. bmDetail
            // is fetched again because the old manager points at the previous list.
            if (DataGrid1.DataMember != "BAS130Master.MasterDetail")
            {
                DataGrid1.DataMember = "BAS130Master.MasterDetail";
                bmDetail = this.BindingContext[dsBAS130, DataGrid1.DataMember];
            }
            txRecordID.Focus();
        }

        //重被 按下"取消"時清除錯誤訊息 來自 Base
        protected override void RunCancel()
        {
            // Line errors are cleared only in Editing mode; in other modes only the grid is
            // repainted.
            if (actionMode == FormActionMode.Editing)
            {
                DataRow dr = ((DataRowView)BMaster.Current).Row;
                foreach (DataRow cr in dr.GetChildRows("MasterDetail"))
                {
                    cr.ClearErrors();
                }
            }

            DataGrid1.Refresh();
        }

        //重被啟用有關此頁的功能 來自 base
        protected override void RunControlEnabled()
        {
            SetControlEnabled(groupBox1);
            SetControlEnabled(DataGrid1, "AccRecord", true);

            InitButtonHide(ButtonType.DataVoid, false);
            // The ID is editable only while adding. cboID is disabled during an add, so the user
            // cannot move to another template mid-add.
            txRecordID.ReadOnly = !(CurrActionMode == FormActionMode.Adding);
            cboID.Enabled = !(CurrActionMode == FormActionMode.Adding);
            // The non-short-circuit | simply ORs the three mode tests; the add and delete buttons
            // work only in these edit modes.
            btndel.Enabled = (CurrActionMode == FormActionMode.AddingDetail | CurrActionMode == FormActionMode.Adding | CurrActionMode == FormActionMode.Editing);
            btnadd.Enabled = (CurrActionMode == FormActionMode.AddingDetail | CurrActionMode == FormActionMode.Adding | CurrActionMode == FormActionMode.Editing);

            // This runs last, so the formats follow whatever ReadOnly state the enablement calls
            // above left on the amount columns.
            AdjustDecimalFormat();
        }

        protected override void SetDataGridViewControl(DataGridView dgv)
        {
            //當CurrActionMode=FormActionMode.AddingDetail, FormActionMode.Adding, FormActionMode.BeforeEdit時啟用
            dCBalance.ReadOnly = true;
            dDBalance.ReadOnly = true;
            dNotes.ReadOnly = true;
            if ((CurrActionMode == FormActionMode.AddingDetail) || CurrActionMode == FormActionMode.Adding || CurrActionMode == FormActionMode.Editing)
            {
                dCBalance.ReadOnly = false;
                dDBalance.ReadOnly = false;
                dNotes.ReadOnly = false;
            }
        }
        

        //重被寫入資料 來自 base
        protected override bool BeforeUpdateToDataBase()
        {
            //結束編輯
            DataGrid1.EndEdit();
            bmDetail.EndCurrentEdit();
            BMaster.EndCurrentEdit();

            if (DataGrid1.Rows.Count == 0)
            {
                IFMessage.Show("分錄明細資料不可空白!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                return false;
            }

            if (txRecordID.Text.Trim() == "")
            {
                ShowMessageNoNullAllowed("RecordID");
                txRecordID.Focus();
                return false;
            }

            decimal sumD;
            decimal sumC;
            sumD = 0;
            sumC = 0;
            DataRow dr = ((DataRowView)BMaster.Current).Row;
            // For example, debits 100 + 50 against a credit of 150 balance. Debits of 100 against
            // credits of 90 are rejected, but only when the displayed type text is 轉帳傳票.
            foreach (DataRow cr in dr.GetChildRows("MasterDetail"))
            {
                sumD += Convert.ToDecimal(cr["DAmount"]);
                sumC += Convert.ToDecimal(cr["CAmount"]);
            }

            if (cboVoucherType.Text.Trim() == "轉帳傳票")
            {
                if (sumD != sumC)
                {
                    IFMessage.Show("借貸金額不平衡!!請確認借貸方金額是否正確!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                    return false;
                }
            }
            //傳票類別不能為空白
            if (cboVoucherType.Text.Trim() == "")
            {
                IFMessage.Show("傳票類別不允許空白!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                cboVoucherType.Focus();
                return false;
            }

            if (txRecordName.Text.Trim() == "")
            {
                ShowMessageNoNullAllowed("RecordName");
                txRecordName.Focus();
                return false;
            }

            // A true result means CheckDetailData marked a line with an error; the refresh makes
            // the error icon visible.
            if (CheckDetailData())
            {
                DataGrid1.Refresh();
                return false;
            }

            DataGrid1.EndEdit();
            bmDetail.EndCurrentEdit();

            return true;
        }

        //重被 Print Report 來自 Base _tlbMain_ButtonClick()
        protected override void RunPrintReport()
        {
            frmBAS130Dlg frm = new frmBAS130Dlg();
            frm.ShowDialog();
        }

        /// <summary>
        /// 查詢功能
        /// </summary>
        protected override void RunLookupData()
        {
            // The filter is changed only when the user confirms. RunLoadData runs either way, so
            // cancelling reloads with the previous filter that objBAS130 still holds.
            frmBAS130Query frmQuery = new frmBAS130Query();
            if (frmQuery.ShowDialog() == DialogResult.OK)
            {
                objBAS130.BegID = frmQuery.BegID;
                objBAS130.EndID = frmQuery.EndID;
                objBAS130.Name1 = frmQuery.Name1;
            }

            //重新讀取資料
            RunLoadData();
        }
        #endregion

        #region DataGridView 裡的 ComboBox event
        //選擇項目並設定資料來源
        //科目編號
        private void Ctrls_Click(object sender, EventArgs e)
        {
            try
            {
                // Index 5 is dDepName in the designer column order; inserting or reordering
                // columns moves this target.
                if (DataGrid1.CurrentCell.ColumnIndex == 5)
                {
                    frmSelectData frm = new frmSelectData("DepNo", false, 0, false);
                    frm.SetParentForm = this;
                    frm.OriDataID = DataGrid1.CurrentCell.Value.ToString().Trim();
                    DataRow r = (DataGrid1.CurrentRow.DataBoundItem as DataRowView).Row;
                    // An empty DataID leaves the row unchanged. DepNo is set first, so the DepName
                    // write that follows goes through dtDetail_ColumnChanged with the code already
                    // in place.
                    if (frm.ShowDialog() == DialogResult.OK && frm.DataID != "")
                    {
                        r["DepNo"] = frm.DataID.ToString();
                        r["DepName"] = frm.DataName.ToString();

                        DataGrid1.Focus();
                    }
                }
            }
            catch (InvalidOperationException)
            {
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message.ToString(), "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
        #endregion

        #region 分錄明細科目鈕

        private void btnadd_Click(object sender, EventArgs e)
        {
            AddRecordDetail();
        }

        private void btndel_Click(object sender, EventArgs e)
        {
            // Nothing happens when the grid is empty or has no current detail row.
            if (DataGrid1.RowCount == 0 || bmDetail.Position < 0)
            {
                return;
            }

            try
            {
                // Mono's grid moves off a deleted row onto its own new row, which adds a blank
                // line, and drops a deleted row twice until its list is refreshed.
                bool allowAdd = DataGrid1.AllowUserToAddRows;
                DataGrid1.AllowUserToAddRows = false;
                bmDetail.RemoveAt(bmDetail.Position);
                bmDetail.EndCurrentEdit();
                ((CurrencyManager)bmDetail).Refresh();
                DataGrid1.AllowUserToAddRows = allowAdd;
            }
            catch (InvalidOperationException)
            {
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message.ToString(), "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
        #endregion

        #region ComboBox Event
        private void cboID_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // This works because cboID's item index matches the master row position; see the
            // binding in RunLoadData.
            BMaster.Position = cboID.SelectedIndex;
        }
        #endregion

        #region dtDetail DataRow Event
        private void dtDetail_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            #region

            try
            {
                // Writes made inside this handler fire ColumnChanged again. With the flag false
                // those nested calls return at once, and finally sets it back to true.
                if (DetailHasChange)
                {

                    DetailHasChange = false;
                    //新增明細時自動產生 SEQ
                    if (e.Row["SEQ"] == null || e.Row["SEQ"].GetType() == typeof(DBNull))
                    {
                        DataRow dr = ((DataRowView)BMaster.Current).Row;
                        int intSeq = 0;
                        int intRowSeq;
                        // The counter follows each child's SEQ, so it ends equal to the last
                        // child's SEQ, not the largest one. For example, children with SEQ 1, 5, 3
                        // give a new SEQ of 4; with no children the new SEQ is 1.
                        foreach (DataRow cr in dr.GetChildRows("MasterDetail"))
                        {
                            intSeq++;
                            intRowSeq = Convert.ToInt32(cr["SEQ"]);

                            if (intSeq != intRowSeq) intSeq = intRowSeq;
                        }

                        intSeq++;
                        e.Row["SEQ"] = intSeq;
                    }

                    switch (e.Column.ColumnName)
                    {
                        case "ItemID":
                            // An empty result from GetItemValue_ItemID is treated as "no such
                            // item".
                            if (objGetData.GetItemValue_ItemID(e.Row["ItemID"].ToString()) != "")
                            {

                                // A known item that fails the GetItemValue_AccTorF check gets an
                                // error, and its name and notes are blanked.
                                if (objGetData.GetItemValue_AccTorF(e.Row["ItemID"].ToString()) == false)
                                {
                                    e.Row.SetColumnError(e.Column, "此科目編號非為交易科目，請重新輸入！");
                                    e.Row["ItemChineseName"] = "";
                                    e.Row["Notes"] = "";
                                }
                                else
                                {
                                    e.Row["ItemChineseName"] = objGetData.GetItemValue_ItemChinesename(e.Row["ItemID"].ToString());
                                    e.Row["Notes"] = objGetData.GetItemValue_Notes(e.Row["ItemID"].ToString());

                                    e.Row.SetColumnError(e.Column, "");
                                    // A valid item also receives the default department, when one
                                    // is configured, overwriting any department already on the
                                    // line.
                                    if (!string.IsNullOrEmpty(DepNo))
                                    {
                                        e.Row["DepName"] = objGetData.GetDepName(DepNo);
                                        e.Row["DepNo"] = DepNo;
                                    }
                                }
                            }
                            else
                            {
                                e.Row.SetColumnError(e.Column, "無此科目編號，請重新輸入！");
                                e.Row["ItemChineseName"] = "";
                            }
                            break;
                        case "DepName":
                            MyCombo.Visible = false;
                            string DepNameSelectIndex = e.Row["DepName"].ToString();
                            string depno = "";
                            string depname = "";

                            // Lines with no item skip the department checks.
                            if (e.Row["ItemID"].ToString() != "")
                            {
                                if (e.Row["DepName"].GetType() == typeof(DBNull))
                                {
                                    e.Row.SetColumnError(e.Column, "部門不可空白!");
                                }
                                else
                                {
                                    // When the typed text does not come back unchanged from the
                                    // DepName lookup, it is treated as a department code. If a
                                    // name is found for it, the code moves into DepNo and the name
                                    // is shown; otherwise the line is marked with an error.
                                    if (DepNameSelectIndex != objGetData.GetDataValue(DepNameSelectIndex, "DepName", "DepName"))
                                    {
                                        depname = objGetData.GetDataValue(e.Row["DepName"].ToString(), "DepName", "DepNo");
                                        depno = objGetData.GetDataValue(e.Row["DepNo"].ToString(), "DepName", "DepNo");
                                        if (depno != e.Row["DepName"].ToString() & depname != "")
                                        {
                                            e.Row["DepNo"] = e.Row["DepName"];
                                            e.Row["DepName"] = depname;
                                            e.Row.SetColumnError(e.Column, "");
                                        }
                                        else
                                        {
                                            if (depno != e.Row["DepName"].ToString())
                                            {

                                                e.Row.SetColumnError(e.Column, "無此部門，請重新輸入！");

                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When the text matches as a name, errors are cleared and
                                        // DepNo is filled from that name.
                                        e.Row.ClearErrors();
                                        e.Row["DepNo"] = objGetData.GetDataValue(DepNameSelectIndex, "DepNo", "DepName");
                                    }
                                }
                            }

                            break;
                        case "DAmount":
                            //清除金額
                            if (e.Row["DAmount"].GetType() == typeof(DBNull))
                            {
                                e.Row.ClearErrors();
                                // A cleared debit cell becomes 0; because the guard is off, this
                                // write does not re-enter the handler.
                                e.Row["DAmount"] = 0;
                            }
                            else
                            {
                                // The sign test uses Convert.ToInt32, which rounds first: -0.4
                                // becomes 0 and passes, then RoundValue stores it at strDecime
                                // places.
                                if (Convert.ToInt32(e.Row["DAmount"]) < 0)
                                {
                                    e.Row.SetColumnError(e.Column, "借方金額不可為負數！");
                                }
                                else
                                {
                                    if (cboVoucherType.SelectedValue.ToString() == "1" & Convert.ToInt32(e.Row["DAmount"]) != 0)
                                    {
                                        e.Row.SetColumnError(e.Column, "現金收入不可有借方金額！");
                                    }
                                    else
                                    {
                                        e.Row.ClearErrors();
                                        e.Row["DAmount"] = objUtility.RoundValue((decimal)e.Row["DAmount"], strDecime);
                                        e.Row.SetColumnError(e.Column, "");
                                    }
                                }
                            }

                            break;
                        case "CAmount":
                            //清除金額
                            if (e.Row["CAmount"].GetType() == typeof(DBNull))
                            {
                                e.Row.ClearErrors();
                                e.Row["CAmount"] = 0;
                            }

                            // Only the credit branch checks whether both sides are non-zero. A
                            // debit typed next to an existing credit is caught later, by
                            // CheckDetailData at save time.
                            if (Convert.ToInt32(e.Row["DAmount"]) != 0 & Convert.ToInt32(e.Row["CAmount"]) != 0)
                            {
                                e.Row.SetColumnError(e.Column, "借貸金額，請擇一輸入！");
                            }
                            else
                            {
                                if (Convert.ToInt32(e.Row["CAmount"]) < 0)
                                {
                                    e.Row.SetColumnError(e.Column, "貸方金額不可為負數！");
                                }
                                else
                                {
                                    if (cboVoucherType.SelectedValue.ToString() == "2" & Convert.ToInt32(e.Row["CAmount"]) != 0)
                                    {
                                        e.Row.SetColumnError(e.Column, "現金支出不可有貸方金額！");
                                    }
                                    else
                                    {
                                        e.Row.ClearErrors();
                                        e.Row["CAmount"] = objUtility.RoundValue((decimal)e.Row["CAmount"], strDecime);
                                        e.Row.SetColumnError(e.Column, "");
                                    }
                                }
                            }
                            break;
                    }
                    // Each handled change is committed to the detail row right away.
                    bmDetail.EndCurrentEdit();
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
            }
            finally
            {
                DetailHasChange = true;
            }
            #endregion
        }
        #endregion

        //新增記錄
        protected override bool RunAddNewData()
        {
            DataRow dr = ((DataRowView)BMaster.Current).Row;
            // Clone copies only the schema, so the copy holds just the current template and its
            // lines, added as new rows. RunUpdateData and RunDeleteData build the same copy, so
            // any change to the copying must be made in all three places.
            DataSet oldDs = dsBAS130.Clone();
            //將Master資料放進去DataSet裡面 ＋ 做關聯
            DataRow nrMaster = oldDs.Tables["BAS130Master"].NewRow();
            nrMaster.ItemArray = dr.ItemArray;
            oldDs.Tables["BAS130Master"].Rows.Add(nrMaster);

            foreach (DataRow cr in dr.GetChildRows("MasterDetail"))
            {
                DataRow ndr = oldDs.Tables["BAS130Detail"].NewRow();
                ndr.ItemArray = cr.ItemArray;
                oldDs.Tables["BAS130Detail"].Rows.Add(ndr);
            }

            if (objBAS130.RunAddData(oldDs))
            {
                return true;
            }
            else
            {
                IFMessage.Show(objBAS130.GetMessage(true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return false;
            }
        }

        //修改記錄
        protected override bool RunUpdateData()
        {
            DataRow dr = ((DataRowView)BMaster.Current).Row;
            DataSet oldDs = dsBAS130.Clone();
            //將Master資料放進去DataSet裡面 ＋ 做關聯
            DataRow nrMaster = oldDs.Tables["BAS130Master"].NewRow();
            nrMaster.ItemArray = dr.ItemArray;
            oldDs.Tables["BAS130Master"].Rows.Add(nrMaster);

            foreach (DataRow cr in dr.GetChildRows("MasterDetail"))
            {
                DataRow ndr = oldDs.Tables["BAS130Detail"].NewRow();
                ndr.ItemArray = cr.ItemArray;
                oldDs.Tables["BAS130Detail"].Rows.Add(ndr);
            }

            if (objBAS130.RunUpdateData(oldDs))
            {
                return true;
            }
            else
            {
                IFMessage.Show(objBAS130.GetMessage(true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return false;
            }
        }

        protected override bool RunDeleteData()
        {
            DataRow dr = ((DataRowView)BMaster.Current).Row;
            DataSet oldDs = dsBAS130.Clone();
            //將Master資料放進去DataSet裡面 ＋ 做關聯
            DataRow nrMaster = oldDs.Tables["BAS130Master"].NewRow();
            nrMaster.ItemArray = dr.ItemArray;
            oldDs.Tables["BAS130Master"].Rows.Add(nrMaster);

            foreach (DataRow cr in dr.GetChildRows("MasterDetail"))
            {
                DataRow ndr = oldDs.Tables["BAS130Detail"].NewRow();
                ndr.ItemArray = cr.ItemArray;
                oldDs.Tables["BAS130Detail"].Rows.Add(ndr);
            }

            if (objBAS130.RunDeleteData(oldDs))
            {
                IFMessage.Show("資料刪除完成", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.None);
                return true;
            }
            else
            {
                IFMessage.Show(objBAS130.GetMessage(true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return false;
            }
        }

        private void DataGrid1_Paint_1(object sender, PaintEventArgs e)
        {
            #region
            if (DataGrid1.CurrentCell == null) return;
            // Keeps the overlay at its 20-pixel width while the department cell is current.
            if (DataGrid1.CurrentCell.ColumnIndex == 5)
            {
                MyCombo.Width = 20;
            }
            #endregion
        }

        private void DataGrid1_CurrentCellChanged_1(object sender, EventArgs e)
        {

            // In browse, cancel and idle modes the overlay is neither shown nor moved.
            if (actionMode == FormActionMode.Brows || actionMode == FormActionMode.Cancel || actionMode == FormActionMode.None) return;
            if (DataGrid1.CurrentCell == null) return;
            if (DataGrid1.CurrentCell.ColumnIndex == 5)
            {
                MyCombo.Width = 20;
                // The overlay fills the right 20 pixels of the department cell. For a cell
                // rectangle with Right 480 and Top 50, it sits at Left 460 and Top 50, with the
                // cell's height.
                MyCombo.Height = DataGrid1.GetCellDisplayRectangle(DataGrid1.CurrentCell.ColumnIndex, DataGrid1.CurrentCell.RowIndex, true).Height;
                MyCombo.Left = DataGrid1.GetCellDisplayRectangle(DataGrid1.CurrentCell.ColumnIndex, DataGrid1.CurrentCell.RowIndex, true).Right - 20;
                MyCombo.Top = DataGrid1.GetCellDisplayRectangle(DataGrid1.CurrentCell.ColumnIndex, DataGrid1.CurrentCell.RowIndex, true).Top;
                MyCombo.Text = DataGrid1.CurrentCell.Value + "";
                MyCombo.Visible = true;
            }
            else
            {
                MyCombo.Visible = false;
                MyCombo.Width = 0;
            }
        }

        private void MyCombo_MouseDown(object sender, EventArgs e)
        {
            frmSelectData frm = new frmSelectData("DepNo", false, 0, false);
            frm.OriDataID = DataGrid1.CurrentCell.Value.ToString().Trim();
            DataRow r = (DataGrid1.CurrentRow.DataBoundItem as DataRowView).Row;
            if (frm.ShowDialog() == DialogResult.OK && frm.DataID != "")
            {
                r["DepNo"] = frm.DataID.ToString();
                r["DepName"] = frm.DataName.ToString();

                DataGrid1.Focus();
            }
        }

        private void DataGrid1_Scroll(object sender, ScrollEventArgs e)
        {
            //當明細捲直捲橫列時隱藏下拉選單
            MyCombo.Width = 0;
        }

        private void DataGrid1_Click(object sender, EventArgs e)
        {
            //當明細按下其他地方時隱藏下拉選單
            MyCombo.Width = 0;
        }

        private void DataGrid1_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking a row header is one way to open the item picker.
            AddRecordDetail();
        }


        private void DataGrid1_MouseUp(object sender, MouseEventArgs pos)
        {
            // A left click on empty grid space, where HitTest finds nothing, also opens the item
            // picker.
            if (pos.Button == System.Windows.Forms.MouseButtons.Left && DataGrid1.HitTest(pos.X, pos.Y).Type == DataGridViewHitTestType.None)
            {
                AddRecordDetail();
            }
        }

        private void dtDetail_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            // A row that had errors is restored with RejectChanges and its row error cleared.
            if(e.Row.HasErrors)
            {
                e.Row.RejectChanges();
                e.Row.RowError = "";
            }
        }
        
        private void DataGrid1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Raw cell text is checked only in the edit modes and only while an editor is open.
            if(CurrActionMode == FormActionMode.AddingDetail || CurrActionMode == FormActionMode.Adding || CurrActionMode == FormActionMode.Editing)
            {
                if(DataGrid1.EditingControl != null)
                {

                    string strColumnName = DataGrid1.Columns[e.ColumnIndex].Name;
                    Decimal intValue;

                    switch (strColumnName)
                    {
                        case "dDBalance":

                            // Empty input is replaced with "0" before it reaches the table.
                            if (string.IsNullOrEmpty(e.FormattedValue.ToString().Trim()) | e.FormattedValue == DBNull.Value)
                            {
                                DataGrid1.EditingControl.Text = "0";
                                return;
                            }

                            // Non-numeric text shows an error; e.Cancel keeps the cell in edit
                            // mode. The parsed decimal goes into intValue despite its name.
                            if (!Decimal.TryParse(e.FormattedValue.ToString().Trim(), out intValue))
                            {
                                IFMessage.Show("輸入格式錯誤!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                e.Cancel = true;
                                break;
                            }

                            // A negative entry is reset to the cell's stored value, so if the cell
                            // holds 100 and the user types -5, the editor shows 100 again.
                            if (intValue < 0)
                            {
                                DataGrid1.EditingControl.Text = DataGrid1[e.ColumnIndex, e.RowIndex].Value.ToString();
                            }
                            break;

                        case "dCBalance":
                            if (string.IsNullOrEmpty(e.FormattedValue.ToString().Trim()) | e.FormattedValue == DBNull.Value)
                            {
                                DataGrid1.EditingControl.Text = "0";
                                return;
                            }

                            if (!Decimal.TryParse(e.FormattedValue.ToString().Trim(), out intValue))
                            {
                                IFMessage.Show("輸入格式錯誤!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                                e.Cancel = true;
                                break;
                            }
                            
                            if (intValue < 0)
                            {
                                DataGrid1.EditingControl.Text = DataGrid1[e.ColumnIndex, e.RowIndex].Value.ToString();
                            }
                            break;
                    }
                }
            }
        }
        private void txRecordID_KeyPress(object sender, KeyPressEventArgs e)
        {
            //判斷料號輸入英數 8刪除鍵 避免殊符號輸入
            if (e.KeyChar == (char)8)
            {
                e.Handled = false;
                return;
            }
            // Only digits 0-9, lowercase a-z and uppercase A-Z pass; spaces and punctuation are
            // blocked. The designer also caps the ID at 4 characters.
            if (e.KeyChar >= (char)48 && e.KeyChar <= (char)57 || e.KeyChar >= (char)97 && e.KeyChar <= (char)(122) || e.KeyChar >= (char)65 && e.KeyChar <= (char)90)
            {
                e.Handled = false;
                return;
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
