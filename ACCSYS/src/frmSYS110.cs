/*
 * Windows Forms screen for maintaining user accounts in the AccUsers table: ID, name, password,
 * reminder, quit flag and, for the account whose ID is "admin", a login alias. It plugs into
 * frmBase by overriding its Run* and Before* hooks. RunLoadData builds a fresh DataSet from the
 * SY110 data object, binds the text boxes, combo, check box and grid to it, and sets bmMaster,
 * which RunControlEnabled, CheckAdmin and the add, update and delete methods dereference, so it
 * must run before them. RunAfterEdit and RunAfterMove snapshot the current row into OldTable, and
 * BeforeUpdateToDataBase compares the edited fields with that snapshot to skip duplicate lookups
 * and to decide whether a blank password is allowed. Add, update and delete each copy the current
 * row into a one-row cloned DataSet, hand it to the data object and show its message on failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using IFComponents = com.jalroNex.IFComponents;

namespace ACCSYS
{
    public class frmSYS110 : ACCBase.frmBase
    {
        /// <summary>
        /// Currency manager for the AccUsers list. It is null until RunLoadData assigns it, and it
        /// is replaced on every reload because each reload creates a new DataSet.
        /// </summary>
        System.Windows.Forms.BindingManagerBase bmMaster = null;
        /// <summary>
        /// Loads, checks and saves users. The BegID, EndID and UserName filters set by
        /// RunLookupData stay on this object across reloads.
        /// </summary>
        ACCDAL.ProcessDAL.SY110 objSY110 = new ACCDAL.ProcessDAL.SY110();
        ACCDAL.Utility objUti = new ACCDAL.Utility();
        /// <summary>
        /// CopyDataTable and bmMaster_PositionChanged read Tables[0] while the rest of the code
        /// names AccUsers, so both must refer to the same table.
        /// </summary>
        DataSet dsSY110 = new DataSet();
        /// <summary>
        /// Detached copy of the current user's row made by CopyDataTable; BeforeUpdateToDataBase
        /// reads Rows[0] from it as the pre-edit values.
        /// </summary>
        System.Data.DataTable OldTable;
        System.Data.DataRow[] MasterRow;

        public frmSYS110()
        {
            InitializeComponent();
        }

        private void frmSYS110_Load(object sender, System.EventArgs e)
        {
            SetGridUIFormat(DataGrid1);
            SetTextBoxSelectionLength(this);
            InitButtonHide(ACCBase.ButtonType.DataVoid, false);
            InitButtonHide(ACCBase.ButtonType.PrintReport, false);
            InitButtonHide(ACCBase.ButtonType.PrintReport, false);
            // With auto-generation off, the grid shows only the seven designer columns, three of
            // which are hidden.
            DataGrid1.AutoGenerateColumns = false;
            txUserID.Focus();
        }

        private void cboID_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // cboID is bound to the same AccUsers list as bmMaster, so a list index equals a row
            // position. bmMaster must already have been set by RunLoadData.
            bmMaster.Position = cboID.SelectedIndex;
        }

        private void txUserID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Copies each row whose UserID equals the text box value into a schema-only clone. Single
        /// quotes are doubled so that an ID such as O'Neil stays a valid filter literal.
        /// </summary>
        private void CopyDataTable()
        {
            OldTable = dsSY110.Tables[0].Clone();
            MasterRow = dsSY110.Tables[0].Select("UserID = '" + txUserID.Text.Replace("'", "''") + "'");
            OldTable.Clear();
            foreach (DataRow dr in MasterRow)
            {
                OldTable.ImportRow(dr);
            }
        }

        protected override void ShowMessageNoNullAllowed(string ColumnID)
        {
            string strErrorString = "";

            strErrorString = new ACCPub.ErrorCatch().GetCHFieldName(ColumnID);
            base.ShowMessageNoNullAllowed(ColumnID);
        }

        /// <summary>
        /// After a save, the set is rebuilt from the data object so the grid and bindings show the
        /// stored values.
        /// </summary>
        protected override void RunAfterUpdate()
        {
            RunLoadData();
        }

        protected override void RunBeforeAdd()
        {
            // Reloads first, so the new row is added to a freshly built set.
            RunLoadData();
        }

        protected override void RunAfterEdit()
        {
            // Takes a fresh snapshot, so later comparisons use the values from before any typing.
            CopyDataTable();
        }

        protected override void RunAfterMove()
        {
            // Moving to another record re-snapshots, so OldTable follows the current user.
            CopyDataTable();
        }

        /// <summary>
        /// Runs before saving and returns false, after a message, to stop the save. Checks run in
        /// order: ID and name not blank, then mode-specific duplicate checks, then the password
        /// rule. IDs and aliases pass through StrConv Narrow, so full-width letters and digits
        /// compare as their half-width forms, matching what RunAddNewData stores.
        /// </summary>
        protected override bool BeforeUpdateToDataBase()
        {
            // Trimmed text is tested, so an ID made only of spaces counts as blank.
            if (txUserID.Text.Trim().Length == 0)
            {
                IFComponents.IFMessageBox.IFMessage.Show("使用者帳號不可空白", "訊息",
    IFComponents.IFMessageBox.IFMessageBoxButtons.OK, IFComponents.IFMessageBox.IFMessageBoxIcon.Exclamation);
                return false;
            }

            if (txUserName.Text.Trim().Length == 0)
            {
                IFComponents.IFMessageBox.IFMessage.Show("使用者名稱不可空白", "訊息",
     IFComponents.IFMessageBox.IFMessageBoxButtons.OK, IFComponents.IFMessageBox.IFMessageBoxIcon.Exclamation);
                return false;
            }

            if (CurrActionMode == ACCBase.FormActionMode.Adding)
            {
                //檢查帳號重複
                if (txUserID.Text.Trim().Length > 0)
                {
                    string value = txUserID.Text.Trim();
                    string oldvalue = "";
                    if (OldTable != null && CurrActionMode != ACCBase.FormActionMode.Adding)
                    {
                        oldvalue = OldTable.Rows[0]["UserID"].ToString().Trim();
                    }
                    value = Strings.StrConv(value, VbStrConv.Narrow, 0);
                    // A false result from CheckDuplicate is treated as "already taken". A new
                    // record has no stored ID of its own, so every non-empty ID is looked up.
                    if (value != "" && value != oldvalue && !objSY110.CheckDuplicate(value))
                    {
                        IFComponents.IFMessageBox.IFMessage.Show("使用者帳號輸入重覆", "訊息",
     IFComponents.IFMessageBox.IFMessageBoxButtons.OK, IFComponents.IFMessageBox.IFMessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                //檢查管理員登入別名重複
                if (txLoginName.Text.Trim().Length > 0)
                {
                    // The alias goes through the same CheckDuplicate call as user IDs. The stored
                    // alias is upper-cased but the typed one is not, so the lookup is skipped only
                    // on an exact match with the upper-cased form: stored "boss" skips it for
                    // "BOSS" but not for "boss".
                    string value = txLoginName.Text.Trim();
                    string oldvalue = "";
                    if (OldTable != null)
                    {
                        oldvalue = OldTable.Rows[0]["LoginName"].ToString().ToUpper().Trim();
                    }
                    value = Strings.StrConv(value, VbStrConv.Narrow, 0);
                    if (value != "" && value != oldvalue && !objSY110.CheckDuplicate(value))
                    {
                        IFComponents.IFMessageBox.IFMessage.Show("管理者登入別名與使用者帳號輸入重覆", "訊息",
     IFComponents.IFMessageBox.IFMessageBoxButtons.OK, IFComponents.IFMessageBox.IFMessageBoxIcon.Exclamation);
                        
                        // Clears the alias so the user must retype it before saving again.
                        txLoginName.Text = "";
                        return false;
                    }
                }
            }
            else if (CurrActionMode == ACCBase.FormActionMode.Editing)
            {
                //檢查帳號重複
                if (txUserID.Text != "admin" && txUserID.Text.Trim().Length > 0)
                {
                    // This check is skipped when the ID is exactly "admin", which is
                    // case-sensitive. Because txUserID is read-only in Editing, the value normally
                    // equals the snapshot and no lookup happens.
                    string value = txUserID.Text.Trim();
                    string oldvalue = "";
                    if (OldTable != null)
                    {
                        oldvalue = OldTable.Rows[0]["UserID"].ToString().Trim();
                    }
                    value = Strings.StrConv(value, VbStrConv.Narrow, 0);
                    if (value != "" && value != oldvalue && !objSY110.CheckDuplicate(value))
                    {
                        IFComponents.IFMessageBox.IFMessage.Show("使用者帳號輸入重覆", "訊息",
     IFComponents.IFMessageBox.IFMessageBoxButtons.OK, IFComponents.IFMessageBox.IFMessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                //檢查管理員登入別名重複
                if (txLoginName.Text.Trim().Length > 0)
                {
                    string value = txLoginName.Text.Trim();
                    string oldvalue = "";
                    if (OldTable != null)
                    {
                        oldvalue = OldTable.Rows[0]["LoginName"].ToString().ToUpper().Trim();
                    }
                    value = Strings.StrConv(value, VbStrConv.Narrow, 0);


                    if (value != "" && value != oldvalue && !objSY110.CheckDuplicate(value))
                    {
                        IFComponents.IFMessageBox.IFMessage.Show("管理者登入別名與使用者帳號輸入重覆", "訊息",
IFComponents.IFMessageBox.IFMessageBoxButtons.OK, IFComponents.IFMessageBox.IFMessageBoxIcon.Exclamation);
                        
                        txLoginName.Text = "";
                        return false;
                    }
                }
            }

            //修改時密碼欄會顯示空白，用戶一般不會去輸入密碼，此時視為不修改密碼
            if (string.IsNullOrEmpty(txPasswordCode.Text))
            {
                // In Editing, a blank password is accepted only if the name, the quit flag or, for
                // "admin", the alias differs from the snapshot. Changing the name from "Amy" to
                // "Amy Lin" returns true, while changing nothing returns false with the
                // blank-password message. The stored name is trimmed and the typed one is not, so
                // an added trailing space counts as a change. In Adding, a blank password is
                // always refused.
                if (CurrActionMode == ACCBase.FormActionMode.Editing)
                {
                    //檢查其中一項是否被更改了
                    //若有更改則不用輸入密碼                    
                    if (OldTable.Rows[0]["UserName"].ToString().Trim() != txUserName.Text)
                    {
                        return true;
                    }

                    if (Convert.ToBoolean(OldTable.Rows[0]["IsQuit"]) != checkQuit.Checked)
                    {
                        return true;
                    }
                    if (txUserID.Text=="admin" && OldTable.Rows[0]["LoginName"].ToString().Trim() != txLoginName.Text)
                    {
                        return true;
                    }
                }

                IFComponents.IFMessageBox.IFMessage.Show("使用者密碼不可空白", "訊息",
       IFComponents.IFMessageBox.IFMessageBoxButtons.OK, IFComponents.IFMessageBox.IFMessageBoxIcon.Exclamation);
                return false;
            }


            // Any non-blank password passes; its content is limited only by the KeyPress filter
            // and a MaxLength of 20.
            return true;
        }

        /// <summary>
        /// On OK, the dialog's range and name become filters on objSY110. The reload runs even on
        /// Cancel, and in that case the earlier filters stay in effect.
        /// </summary>
        protected override void RunLookupData()
        {
            ACCSYS.QueryForm.frmSYS110Query frmSYS110Query = new ACCSYS.QueryForm.frmSYS110Query();

            if (frmSYS110Query.ShowDialog() == DialogResult.OK)
            {
                objSY110.BegID = frmSYS110Query.BegID;
                objSY110.EndID = frmSYS110Query.EndID;
                objSY110.UserName = frmSYS110Query.Name1;
            }
            RunLoadData();
        }

        protected override void RunPrintReport()
        {
        }

        /// <summary>
        /// Sets what can be edited in each mode after SetControlEnabled. checkQuit is set three
        /// times, so order matters: first the Editing-only rule, then CheckAdmin, then the IsAdmin
        /// rule at the end.
        /// </summary>
        protected override void RunControlEnabled()
        {
            SetControlEnabled(groupBox1);

            // The ID is editable only when adding or in None mode, so an existing user's ID cannot
            // be changed through this form.
            txUserID.ReadOnly = !(this.CurrActionMode == ACCBase.FormActionMode.Adding || this.CurrActionMode == ACCBase.FormActionMode.None);
            txUserName.ReadOnly = !(this.CurrActionMode == ACCBase.FormActionMode.Adding || this.CurrActionMode == ACCBase.FormActionMode.Editing || this.CurrActionMode == ACCBase.FormActionMode.None);
            txPasswordCode.ReadOnly = !(this.CurrActionMode == ACCBase.FormActionMode.Adding || this.CurrActionMode == ACCBase.FormActionMode.Editing || this.CurrActionMode == ACCBase.FormActionMode.None);
            // cboID lies under txUserID and is disabled while adding, because selecting an item
            // moves bmMaster to another record.
            cboID.Enabled = !(this.CurrActionMode == ACCBase.FormActionMode.Adding);
            checkQuit.Enabled = this.CurrActionMode == ACCBase.FormActionMode.Editing;
            PictureBox1.Visible = this.CurrActionMode == ACCBase.FormActionMode.Adding || this.CurrActionMode == ACCBase.FormActionMode.Editing;

            // The grid can be used only while browsing.
            DataGrid1.Enabled = this.CurrActionMode == ACCBase.FormActionMode.Brows;

            //進入編輯或查詢模式管理者或admin不可離職
            CheckAdmin();

            // Because the box is cleared on entering Adding or Editing, an edit always starts with
            // a blank password, which BeforeUpdateToDataBase then handles through its
            // blank-password rule.
            if (this.CurrActionMode == ACCBase.FormActionMode.Adding || this.CurrActionMode == ACCBase.FormActionMode.Editing)
            {
                //不顯示密碼但清空密碼
                txPasswordCode.Text = "";
            }
            if (CurrActionMode == ACCBase.FormActionMode.Brows)
            {
                // Masks the password again in case the eye icon unmasked it during the edit.
                txPasswordCode.PasswordChar = '*';
            }
            // Guards the Current cast; with no rows, the earlier rules stand.
            if (bmMaster.Count > 0)
            {
                DataRow dr = ((DataRowView)bmMaster.Current).Row;
                // Rows whose IsAdmin text is "系統管理者" can never be marked as quit. This runs after
                // CheckAdmin and the Editing-only checkQuit rule above, so it has the final say.
                if (dr["IsAdmin"].ToString() == "系統管理者")
                    checkQuit.Enabled = false;
                else
                    checkQuit.Enabled = this.CurrActionMode == ACCBase.FormActionMode.Editing && txUserID.Text != "admin";
            }
        }

        /// <summary>
        /// Any non-empty IsAdmin value blocks deletion, while DBNull and an empty string both allow
        /// it.
        /// </summary>
        protected override bool RunBeforeDelete()
        {
            //管理者不能刪除
            if (((DataRowView)bmMaster.Current).Row["IsAdmin"].GetType() != typeof(System.DBNull))
            {
                if (((DataRowView)bmMaster.Current).Row["IsAdmin"].ToString() != "")
                {
                    IFComponents.IFMessageBox.IFMessage.Show("管理者不可刪除!", "訊息",
IFComponents.IFMessageBox.IFMessageBoxButtons.OK, IFComponents.IFMessageBox.IFMessageBoxIcon.Exclamation);
                    return false;
                }
                else
                    return true;
            }
            else
                return true; ;
        }

        /// <summary>
        /// Each control's binding is cleared before adding a new one, because DataBindings refuses
        /// a second binding on the same property.
        /// </summary>
        protected override void RunLoadData()
        {
            this.dsSY110 = objSY110.CreateDataSet();
            DataGrid1.AutoGenerateColumns = false;
            //Binding
            foreach (object obj in groupBox1.Controls) //Bind database and textbox
            {
                if (obj.GetType().Name.ToUpper() == "TEXTBOX")
                {
                    TextBox objTextBox = (TextBox)obj;
                    objTextBox.DataBindings.Clear();
                    // The column name is the control name minus its first two characters: txUserID
                    // gives UserID, txPasswordCode gives PasswordCode, txLoginName gives
                    // LoginName. Renaming a text box breaks its binding, and only controls whose
                    // runtime type is exactly TextBox are bound.
                    objTextBox.DataBindings.Add(new Binding("Text", dsSY110, "AccUsers." + objTextBox.Name.Substring(2)));
                }
            }

            // The combo uses the same DataSet and member as bmMaster, so it shares that currency
            // manager and its index matches bmMaster.Position.
            cboID.DataSource = dsSY110;
            cboID.DisplayMember = "AccUsers.UserID";
            cboID.ValueMember = "AccUsers.UserID";

            checkQuit.DataBindings.Clear();
            checkQuit.DataBindings.Add(new Binding("Checked", dsSY110, "AccUsers.isQuit"));

            DataGrid1.DataSource = dsSY110;
            DataGrid1.DataMember = "AccUsers";

            //Set defaultvalue 新增時不允許為空欄
            dsSY110.Tables["AccUsers"].Columns["UserID"].DefaultValue = "";
            dsSY110.Tables["AccUsers"].Columns["UserName"].DefaultValue = "";
            dsSY110.Tables["AccUsers"].Columns["PasswordCode"].DefaultValue = "";
            dsSY110.Tables["AccUsers"].Columns["Remind"].DefaultValue = "";
            dsSY110.Tables["AccUsers"].Columns["isQuit"].DefaultValue = false;

            // Set only after the new bindings exist; CheckAdmin below and every later handler rely
            // on it.
            bmMaster = BindingContext[dsSY110, "AccUsers"];

            // Initialize objDAL object
            InitDataAccessObject(dsSY110, "AccUsers", objSY110);

            // Attached on each reload, because each reload creates a new DataSet and therefore a
            // new manager.
            bmMaster.PositionChanged += new System.EventHandler(bmMaster_PositionChanged);
            CheckAdmin();
            txUserID.Focus();
        }

        private void bmMaster_PositionChanged(object sender, System.EventArgs e)
        {
            // The guard compares the position with the raw table's row count before applying the
            // admin layout again.
            if (bmMaster.Position < dsSY110.Tables[0].Rows.Count)
            {
                CheckAdmin();
            }
        }

        /// <summary>
        /// Hides the alias field, then shows it and locks checkQuit only when the ID box reads
        /// exactly "admin". For other users, checkQuit is enabled in Editing and left unchanged
        /// otherwise. With no current row, it returns with the alias hidden.
        /// </summary>
        private void CheckAdmin()
        {
            lbLoginName.Visible = false;
            txLoginName.Visible = false;
            if (bmMaster.Count <= 0)
                return;

            if (bmMaster.Current == null)
                return;
            if (txUserID.Text == "admin")
            {
                checkQuit.Enabled = false;
                lbLoginName.Visible = true;
                txLoginName.Visible = true;
                return;
            }
            if (this.CurrActionMode == ACCBase.FormActionMode.Editing)
            {
                checkQuit.Enabled = true;
            }

        }
        /// <summary>
        /// Copies the bound row's values into a new row of a schema-only clone, so the data object
        /// receives a row in the Added state. Only UserID is narrowed here, turning full-width
        /// "ＡＢ１" into "AB1"; the other columns are saved as bound.
        /// </summary>
        protected override bool RunAddNewData()
        {
            DataRow dr = ((DataRowView)bmMaster.Current).Row;
            DataSet dstmp = dsSY110.Clone();
            DataRow newdr = dstmp.Tables["AccUsers"].NewRow();
            newdr.ItemArray = dr.ItemArray;
            newdr["UserID"] = Strings.StrConv(txUserID.Text, VbStrConv.Narrow, 0); // 全形轉半形
            dstmp.Tables["AccUsers"].Rows.Add(newdr);

            if (objSY110.RunAddData(dstmp))
            {
                return true;
            }
            else
            {
                IFComponents.IFMessageBox.IFMessage.Show(objSY110.GetMessage(true), "訊息",
IFComponents.IFMessageBox.IFMessageBoxButtons.OK, IFComponents.IFMessageBox.IFMessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// ImportRow keeps the row's state and its original values. The quit flag is also passed
        /// separately through objSY110.isQuit, taken from the check box rather than from the row.
        /// </summary>
        protected override bool RunUpdateData()
        {
            DataRow dr = ((DataRowView)bmMaster.Current).Row;
            DataSet dstmp = dsSY110.Clone();
            dstmp.Tables["AccUsers"].ImportRow(dr);
            if (checkQuit.Checked == true)
            {
                objSY110.isQuit = true;

            }
            else
            {
                objSY110.isQuit = false;
            }

            //Run Update data
            if (objSY110.RunUpdateData(dstmp))
            {
                return true;
            }
            else
            {
                IFComponents.IFMessageBox.IFMessage.Show(objSY110.GetMessage(true), "訊息",
IFComponents.IFMessageBox.IFMessageBoxButtons.OK, IFComponents.IFMessageBox.IFMessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// The copied row is new, so it is in the Added state. The voucher, bill and bank checks
        /// run in that order, and the first one that returns true stops the delete with a warning
        /// naming the form to clean up first. RunDeleteData is called only when all three return
        /// false. An exception from any of these calls is shown and becomes false.
        /// </summary>
        protected override bool RunDeleteData()
        {
            bool rtn = true;
            
            DataRow dr = ((DataRowView)bmMaster.Current).Row;
            DataSet dstmp = dsSY110.Clone();
            DataRow newdr = dstmp.Tables["AccUsers"].NewRow();
            newdr.ItemArray = dr.ItemArray;
            dstmp.Tables["AccUsers"].Rows.Add(newdr);
            try
            {
                if (objSY110.checkvoucher(dstmp))
                {
                    IFComponents.IFMessageBox.IFMessage.Show("此帳戶已產生傳票，請於「傳票登錄作業」刪除對應傳票"
                                   , "訊息",
                                   IFComponents.IFMessageBox.IFMessageBoxButtons.OK,
                                   IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
                    rtn = false;
                }
                else if (objSY110.checkbiling(dstmp))
                {
                    IFComponents.IFMessageBox.IFMessage.Show("此帳戶已產生票據，請於「票據維護作業」刪除對應票據"
                                   , "訊息",
                                   IFComponents.IFMessageBox.IFMessageBoxButtons.OK,
                                   IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
                    rtn = false;
                }
                else if (objSY110.checkbank(dstmp))
                {
                    IFComponents.IFMessageBox.IFMessage.Show("此帳戶已有銀行存提款資料，請於「銀行存提款作業」刪除對應資料"
                                   , "訊息",
                                   IFComponents.IFMessageBox.IFMessageBoxButtons.OK,
                                   IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
                    rtn = false;
                }
                else
                {
                    if (objSY110.RunDeleteData(dstmp))
                    {
                        IFComponents.IFMessageBox.IFMessage.Show("資料刪除完成"
                                       , "訊息",
                                       IFComponents.IFMessageBox.IFMessageBoxButtons.OK,
                                       IFComponents.IFMessageBox.IFMessageBoxIcon.Information);
                        rtn = true;
                    }
                    else
                    {
                        IFComponents.IFMessageBox.IFMessage.Show(objSY110.GetMessage(true), "訊息",
           IFComponents.IFMessageBox.IFMessageBoxButtons.OK, IFComponents.IFMessageBox.IFMessageBoxIcon.Error);
                        rtn = false;
                    }
                }

            }
            catch (Exception ex)
            {
                IFComponents.IFMessageBox.IFMessage.Show(ex.Message, "訊息",
IFComponents.IFMessageBox.IFMessageBoxButtons.OK, IFComponents.IFMessageBox.IFMessageBoxIcon.Error);
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// Shared by txUserID, txPasswordCode and txLoginName. It lets through backspace (char 8)
        /// and ASCII 0-9, a-z and A-Z, and swallows every other key press, including spaces and
        /// punctuation.
        /// </summary>
        private void txUserID_KeyPress(object sender, KeyPressEventArgs e)
        {
            //刪除鍵ASCII碼為8
            if (e.KeyChar == (char)8)
            {
                e.Handled = false; //允許刪除
                return;
            }
            //阻擋非法字元

            if (((e.KeyChar >= '0' && e.KeyChar <= '9') || ((e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z'))))

            {
                e.Handled = false;

            }
            else
            {
                e.Handled = true;
            }
        }

        private void PictureBox1_Click(object sender, EventArgs e)
        {
            // Toggles only in Adding or Editing and only when the box has text. '\0' shows the
            // characters and '*' hides them.
            if ((this.CurrActionMode == ACCBase.FormActionMode.Adding || this.CurrActionMode == ACCBase.FormActionMode.Editing) && txPasswordCode.Text != "")
            {
                if (txPasswordCode.PasswordChar == '*')
                {
                    txPasswordCode.PasswordChar = '\0';
                }
                else
                {
                    txPasswordCode.PasswordChar = '*';
                }
            }
        }
        protected override void Dispose(bool disposing) //清空或釋放 Resource
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 設計工具產生的程式碼




        internal System.Windows.Forms.Label lbUserName;
        internal System.Windows.Forms.TextBox txUserID;
        internal System.Windows.Forms.Label lbCustomerAttribName;
        /// <summary>
        /// Placed at the same point as txUserID, which is added to groupBox1 earlier and so lies on
        /// top. The combo is 206 wide against 187, which leaves its rightmost 19 pixels visible.
        /// </summary>
        internal System.Windows.Forms.ComboBox cboID;
        internal System.Windows.Forms.TextBox txPasswordCode;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Panel Panel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.TextBox txUserName;
        internal System.Windows.Forms.Label lbUserAccount;
        private System.Windows.Forms.CheckBox checkQuit;
        private System.Windows.Forms.PictureBox PictureBox1;
        internal System.Windows.Forms.Label lbLoginName;
        internal System.Windows.Forms.TextBox txLoginName;
        internal IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dUserID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dRemind;
        private System.Windows.Forms.DataGridViewTextBoxColumn dIsAdmin;
        private System.Windows.Forms.DataGridViewTextBoxColumn dPasswordCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn dloginName;


        /// <summary>
        /// Besides layout, this wires the events: one KeyPress filter for the three text boxes, the
        /// Validating handler on txUserID and txLoginName, the combo's SelectionChangeCommitted,
        /// the eye icon's Click and the form's Load.
        /// </summary>
        private void InitializeComponent()
        {

            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSYS110));
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            lbUserName = new System.Windows.Forms.Label();
            txUserID = new System.Windows.Forms.TextBox();
            lbCustomerAttribName = new System.Windows.Forms.Label();
            cboID = new System.Windows.Forms.ComboBox();
            txPasswordCode = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            DataGrid1 = new IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            dUserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dRemind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dIsAdmin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dPasswordCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dloginName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Panel1 = new System.Windows.Forms.Panel();
            groupBox2 = new System.Windows.Forms.GroupBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            checkQuit = new System.Windows.Forms.CheckBox();
            txUserName = new System.Windows.Forms.TextBox();
            lbUserAccount = new System.Windows.Forms.Label();
            txLoginName = new System.Windows.Forms.TextBox();
            lbLoginName = new System.Windows.Forms.Label();

            ((System.ComponentModel.ISupportInitialize)ulToolbar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DataGrid1).BeginInit();
            Panel1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // ulToolbar
            // 
            ulToolbar.MenuSettings.ForceSerialization = true;
            ulToolbar.ToolbarSettings.ForceSerialization = true;
            // 
            // lbUserName
            // 
            lbUserName.AutoSize = true;
            lbUserName.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            lbUserName.Location = new System.Drawing.Point(17, 112);
            lbUserName.Name = "lbUserName";
            lbUserName.Size = new System.Drawing.Size(89, 20);
            lbUserName.TabIndex = 110;
            lbUserName.Text = "使用者名稱";
            lbUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txUserID
            // 
            txUserID.Font = new System.Drawing.Font("微軟正黑體", 12.5F);
            txUserID.Location = new System.Drawing.Point(113, 66);
            txUserID.MaxLength = 50;
            txUserID.Name = "txUserID";
            txUserID.Size = new System.Drawing.Size(187, 30);
            txUserID.TabIndex = 0;
            txUserID.KeyPress += txUserID_KeyPress;
            txUserID.Validating += txUserID_Validating;
            // 
            // lbCustomerAttribName
            // 
            lbCustomerAttribName.AutoSize = true;
            lbCustomerAttribName.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            lbCustomerAttribName.Location = new System.Drawing.Point(17, 152);
            lbCustomerAttribName.Name = "lbCustomerAttribName";
            lbCustomerAttribName.Size = new System.Drawing.Size(89, 20);
            lbCustomerAttribName.TabIndex = 109;
            lbCustomerAttribName.Text = "使用者密碼";
            lbCustomerAttribName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboID
            // 
            cboID.Font = new System.Drawing.Font("微軟正黑體", 12.5F);
            cboID.ItemHeight = 22;
            cboID.Location = new System.Drawing.Point(113, 66);
            cboID.Name = "cboID";
            cboID.Size = new System.Drawing.Size(206, 30);
            cboID.TabIndex = 111;
            cboID.TabStop = false;
            cboID.SelectionChangeCommitted += cboID_SelectionChangeCommitted;
            // 
            // txPasswordCode
            // 
            txPasswordCode.Font = new System.Drawing.Font("微軟正黑體", 12.5F);
            txPasswordCode.Location = new System.Drawing.Point(113, 148);
            txPasswordCode.MaxLength = 20;
            txPasswordCode.Name = "txPasswordCode";
            txPasswordCode.PasswordChar = '*';
            txPasswordCode.Size = new System.Drawing.Size(206, 30);
            txPasswordCode.TabIndex = 2;
            txPasswordCode.KeyPress += txUserID_KeyPress;
            // 
            // label3
            // 
            label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            label3.ForeColor = System.Drawing.Color.Maroon;
            label3.Location = new System.Drawing.Point(12, 23);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(1072, 27);
            label3.TabIndex = 113;
            label3.Text = "使用者資料一覽表";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DataGrid1
            // 
            DataGrid1.AllowUserToAddRows = false;
            DataGrid1.AllowUserToDeleteRows = false;
            DataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(236)))));
            DataGrid1.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle2;
            DataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            DataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            DataGridViewCellStyle1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            DataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DataGrid1.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle1;
            DataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dUserID, dUserName, dRemind, dIsAdmin, dPasswordCode, dEmail, dloginName });
            DataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            DataGridViewCellStyle4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            DataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            DataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            DataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            DataGrid1.DefaultCellStyle = DataGridViewCellStyle4;
            DataGrid1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(189)))), ((int)(((byte)(201)))));
            DataGrid1.Location = new System.Drawing.Point(12, 48);
            DataGrid1.Name = "DataGrid1";
            DataGrid1.ReadOnly = true;
            DataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            DataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            DataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            DataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DataGrid1.RowHeadersDefaultCellStyle = DataGridViewCellStyle3;
            DataGrid1.RowTemplate.Height = 24;
            DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            DataGrid1.Size = new System.Drawing.Size(1072, 303);
            DataGrid1.TabIndex = 0;
            // 
            // dUserID
            // 
            dUserID.DataPropertyName = "UserID";
            dUserID.FillWeight = 121.8274F;
            dUserID.HeaderText = "使用者帳號";
            dUserID.Name = "dUserID";
            dUserID.ReadOnly = true;
            dUserID.Width = 150;
            // 
            // dUserName
            // 
            dUserName.DataPropertyName = "UserName";
            dUserName.FillWeight = 121.8274F;
            dUserName.HeaderText = "使用者名稱";
            dUserName.Name = "dUserName";
            dUserName.ReadOnly = true;
            dUserName.Width = 350;
            // 
            // dRemind
            // 
            dRemind.DataPropertyName = "Remind";
            dRemind.FillWeight = 121.8274F;
            dRemind.HeaderText = "密碼提示";
            dRemind.Name = "dRemind";
            dRemind.ReadOnly = true;
            dRemind.Width = 309;
            // 
            // dIsAdmin
            // 
            dIsAdmin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dIsAdmin.DataPropertyName = "IsAdmin";
            dIsAdmin.FillWeight = 121.8274F;
            dIsAdmin.HeaderText = "";
            dIsAdmin.Name = "dIsAdmin";
            dIsAdmin.ReadOnly = true;
            // 
            // dPasswordCode
            // 
            dPasswordCode.DataPropertyName = "PasswordCode";
            dPasswordCode.HeaderText = "PasswordCode";
            dPasswordCode.Name = "dPasswordCode";
            dPasswordCode.ReadOnly = true;
            dPasswordCode.Visible = false;
            // 
            // dEmail
            // 
            dEmail.DataPropertyName = "Email";
            dEmail.HeaderText = "Email";
            dEmail.Name = "dEmail";
            dEmail.ReadOnly = true;
            dEmail.Visible = false;
            // 
            // dloginName
            // 
            dloginName.DataPropertyName = "LoginName";
            dloginName.HeaderText = "loginName";
            dloginName.Name = "dloginName";
            dloginName.ReadOnly = true;
            dloginName.Visible = false;
            // 
            // Panel1
            // 
            Panel1.Controls.Add(groupBox2);
            Panel1.Controls.Add(groupBox1);
            Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            Panel1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            Panel1.Location = new System.Drawing.Point(0, 31);
            Panel1.Name = "Panel1";
            Panel1.Size = new System.Drawing.Size(1120, 572);
            Panel1.TabIndex = 1;
            // 
            // groupBox2
            // 
            groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(DataGrid1);
            groupBox2.Location = new System.Drawing.Point(12, 196);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(1096, 364);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            groupBox1.Controls.Add(PictureBox1);
            groupBox1.Controls.Add(checkQuit);
            groupBox1.Controls.Add(txUserName);
            groupBox1.Controls.Add(lbUserAccount);
            groupBox1.Controls.Add(lbUserName);
            groupBox1.Controls.Add(txPasswordCode);
            groupBox1.Controls.Add(txUserID);
            groupBox1.Controls.Add(cboID);
            groupBox1.Controls.Add(lbCustomerAttribName);
            groupBox1.Controls.Add(txLoginName);
            groupBox1.Controls.Add(lbLoginName);
            groupBox1.Location = new System.Drawing.Point(12, 5);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(1096, 192);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "使用者基本資料";
            // 
            // PictureBox1
            // 
            PictureBox1.Image = ACCSYS.Properties.Resources.eye;
            PictureBox1.Location = new System.Drawing.Point(328, 153);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(20, 20);
            PictureBox1.TabIndex = 238;
            PictureBox1.TabStop = false;
            PictureBox1.Click += PictureBox1_Click;
            // 
            // checkQuit
            // 
            checkQuit.AutoSize = true;
            checkQuit.Location = new System.Drawing.Point(21, 32);
            checkQuit.Name = "checkQuit";
            checkQuit.Size = new System.Drawing.Size(76, 24);
            checkQuit.TabIndex = 4;
            checkQuit.Text = "已離職";
            checkQuit.UseVisualStyleBackColor = true;
            // 
            // txUserName
            // 
            txUserName.Font = new System.Drawing.Font("微軟正黑體", 12.5F);
            txUserName.Location = new System.Drawing.Point(113, 108);
            txUserName.MaxLength = 20;
            txUserName.Name = "txUserName";
            txUserName.Size = new System.Drawing.Size(206, 30);
            txUserName.TabIndex = 1;
            // 
            // lbUserAccount
            // 
            lbUserAccount.AutoSize = true;
            lbUserAccount.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            lbUserAccount.Location = new System.Drawing.Point(17, 72);
            lbUserAccount.Name = "lbUserAccount";
            lbUserAccount.Size = new System.Drawing.Size(89, 20);
            lbUserAccount.TabIndex = 113;
            lbUserAccount.Text = "使用者帳號";
            lbUserAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txLoginName
            // 
            txLoginName.Location = new System.Drawing.Point(467, 67);
            txLoginName.MaxLength = 20;
            txLoginName.Name = "txLoginName";
            txLoginName.Size = new System.Drawing.Size(161, 29);
            txLoginName.TabIndex = 3;
            txLoginName.KeyPress += txUserID_KeyPress;
            txLoginName.Validating += txUserID_Validating;
            // 
            // lbLoginName
            // 
            lbLoginName.AutoSize = true;
            lbLoginName.BackColor = System.Drawing.Color.WhiteSmoke;
            lbLoginName.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            lbLoginName.Location = new System.Drawing.Point(340, 70);
            lbLoginName.Name = "lbLoginName";
            lbLoginName.Size = new System.Drawing.Size(121, 20);
            lbLoginName.TabIndex = 248;
            lbLoginName.Text = "管理者登入別名";
            lbLoginName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmSYS110
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1120, 628);
            Controls.Add(Panel1);
            Name = "frmSYS110";
            Text = "使用者資料維護作業";
            Load += frmSYS110_Load;
            Controls.SetChildIndex(Panel1, 0);
            ((System.ComponentModel.ISupportInitialize)ulToolbar).EndInit();
            ((System.ComponentModel.ISupportInitialize)DataGrid1).EndInit();
            Panel1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
