/*
 * A base form for record maintenance. Toolbar clicks drive a small state machine: actionMode
 * (Brows, Adding, AddingDetail, Editing) and controlMode (Open, Close) move over a master
 * BindingManagerBase that is bound to one DataSet. Along the way the form calls protected virtual
 * hooks, which derived forms override to load, look up, save, delete, void and validate data. A
 * derived form must call InitDataAccessObject before any data action runs, because BMaster and
 * CurrDataSet stay null until then. After each action, SetToolbarState recomputes which buttons
 * are enabled and SetStatusBarText refreshes the position and count panels. Helpers cover date
 * checks against stored parameters, enabling groups of input controls, and grid styling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using ACCDAL;
using System.Diagnostics;
using System.Linq;
using ACCBaseSettings;
using System.Net.Sockets;
using System.Runtime.Remoting;
using DecimalText;
using iFreelancerWinTools;
using com.jalroNex.IFComponents.IFMessageBox;
namespace ACCBase
{
    public partial class frmBase:FormBase
    {
        ACCDAL.BAS.BAS110 objBAS110 = new ACCDAL.BAS.BAS110();
        /// <summary>
        /// Source of every named parameter read here. Each property getter and date check calls
        /// GetParValue again, so values are re-read on every access rather than cached.
        /// </summary>
        ACCDAL.Utility objUtility = new ACCDAL.Utility();

        /// <summary>
        /// Used only to format the close date in the month-close warning, so the yyyy-MM-dd text
        /// does not follow the user's current culture.
        /// </summary>
        System.Globalization.CultureInfo nvariantCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");

        /// <summary>
        /// Starts as Close. Open means input controls are editable; the SetControlEnabled helpers
        /// read it, and every change is followed by a RunControlEnabled call.
        /// </summary>
        private FormControlMode controlMode = FormControlMode.Close;
        /// <summary>
        /// Set by derived forms. When true, SetStatusBarText shows the accounting-standard panels
        /// for the three tables it recognises, except while adding.
        /// </summary>
        protected bool HasOtherStandard;

        public frmBase()
        {
            InitializeComponent();
        }

        #region Property
        /// <summary>
        /// Maps the AccountingStandard parameter to a name: "0" gives GAAP, "1" gives EAS and "2"
        /// gives IFRS. For any other value the switch assigns nothing, so the previous result is
        /// returned; before the first match that is the empty string from _ACCStandard. If the read
        /// throws, a message box is shown and the previous value is returned as well.
        /// CheckAccCloseDate appends this name to a parameter key, so "2" selects accCloseDateIFRS.
        /// </summary>
        public String AccStandard
        {
            get
            {
                try
                {
                    switch (objUtility.GetParValue("AccountingStandard"))
                    {
                        case "0":
                            _ACCStandard = "GAAP";
                            break;
                        case "1":
                            _ACCStandard = "EAS";
                            break;
                        case "2":
                            _ACCStandard = "IFRS";
                            break;
                    }
                }
                catch(Exception ex)
                {
                    com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("查詢會計準則錯誤：" + ex.Message, "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
                return _ACCStandard;
            }
        }
        
        /// <summary>
        /// Raw custom month-close value. EndMonthCloseAccountDate treats an empty string as "not
        /// set"; otherwise it parses the value as a full date.
        /// </summary>
        public string accCusMonthCloseDay
        {
            get
            {
                return objUtility.GetParValue("accCusMonthCloseDay");
            }
        }

        
        /// <summary>
        /// Default month-close day. EndMonthCloseAccountDate uses it as a day number within the
        /// current month, padded to two digits.
        /// </summary>
        public string accDefMonthCloseDay
        {
            get
            {
                return objUtility.GetParValue("accDefMonthCloseDay");
            }
        }

        private string _ACCStandard="";
        /// <summary>
        /// Same mapping as AccStandard, but to the numbers 0 to 2. An unrecognised parameter leaves
        /// the last value in place, which is -1 until some read has matched.
        /// </summary>
        public int AccStandardNum
        {
            get
            {
                try
                {
                    switch (objUtility.GetParValue("AccountingStandard"))
                    {
                        case "0":
                            _ACCStandardNum = 0;
                            break;
                        case "1":
                            _ACCStandardNum = 1;
                            break;
                        case "2":
                            _ACCStandardNum = 2;
                            break;
                    }
                }
                catch(Exception ex)
                {
                    com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("查詢會計準則錯誤：" + ex.Message, "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
                return _ACCStandardNum;
            }
        }

        private int _ACCStandardNum = -1;


        /// <summary>
        /// Overwritten on every read of EndMonthCloseAccountDate; it holds no state between calls.
        /// </summary>
        private DateTime _EndMonthCloseAccountDate;

        
        /// <summary>
        /// Computes the closing date for the month. If no custom date is set, or the custom date no
        /// longer applies, the result is the default day in the current month. Otherwise the custom
        /// date is returned as is. CheckMonthCloseAccountDate reads this on every call.
        /// </summary>
        protected DateTime EndMonthCloseAccountDate
        {
            get
            {
                string accCusMonthCloseDayValue = accCusMonthCloseDay;
                string accDefMonthCloseDayValue = accDefMonthCloseDay;

                // No custom date: builds year/month/day text from today and the padded default
                // day. A default of "5" becomes "05", giving the 5th of this month. A day that
                // does not exist in the current month makes DateTime.Parse throw.
                if (accCusMonthCloseDayValue == "")
                    _EndMonthCloseAccountDate = DateTime.Parse(DateTime.Today.Year.ToString() + "/" + DateTime.Today.Month.ToString().PadLeft(2, '0') + "/" + accDefMonthCloseDayValue.ToString().PadLeft(2, '0'));
                else
                {
                    // Month of the custom date, compared with today's month in the fallback
                    // condition below.
                    int month1 = DateTime.Parse(accCusMonthCloseDayValue).Month;
                    // Falls back to the default day when any of these hold: today is after the
                    // custom date, today's year is later than its year, or today's month number is
                    // greater than its month number. The month comparison does not look at years.
                    if (
                        (System.DateTime.Compare(DateTime.Today, DateTime.Parse(accCusMonthCloseDayValue)) > 0)
                        ||
                        (DateTime.Today.Year > DateTime.Parse(accCusMonthCloseDayValue).Year)
                        || Convert.ToInt32(DateTime.Today.Month) > month1
                        )
                        _EndMonthCloseAccountDate = DateTime.Parse(DateTime.Today.Year.ToString() + "/" + DateTime.Today.Month.ToString().PadLeft(2, '0') + "/" + accDefMonthCloseDayValue.ToString().PadLeft(2, '0'));
                    else
                    {
                        // The custom date applies only while today is on or before it and none of
                        // the fallback conditions hold.
                        _EndMonthCloseAccountDate = DateTime.Parse(accCusMonthCloseDayValue);
                    }
                }
                return _EndMonthCloseAccountDate;
            }
        }
        #endregion
        #region IDAL傳統BMS



        /// <summary>
        /// Currency manager for the master table. All navigation, adding, saving and removal here
        /// act on it. It is null until InitDataAccessObject runs, and SetStatusBarText checks for
        /// that.
        /// </summary>
        protected System.Windows.Forms.BindingManagerBase BMaster;
        /// <summary>
        /// Manager for the detail table. In this form only its Count is read, for the item-count
        /// panel.
        /// </summary>
        protected System.Windows.Forms.BindingManagerBase BDetail;

        public static int tabpageIndex = 0;
        /// <summary>
        /// DataSet handed to InitDataAccessObject. AcceptChanges and RejectChanges after save,
        /// delete, void or cancel act on the whole set, so changes in every table are committed or
        /// discarded together.
        /// </summary>
        private System.Data.DataSet CurrDataSet;
        /// <summary>
        /// Current editing state. SetToolbarState, SetStatusBarText and the grid helper all branch
        /// on it.
        /// </summary>
        public FormActionMode actionMode;
        /// <summary>
        /// Used only in the Load error path, to show its message before the exception text.
        /// </summary>
        private IDAL.IDAL DataObject;

        /// <summary>
        /// Public way to start an add from outside the toolbar. It skips the pre-click check that
        /// the AddNew button performs.
        /// </summary>
        public void tt()
        {
            AddNewClick();
        }

        /// <summary>
        /// Dispatches on the tool key; the keys match the ButtonTool names created in
        /// InitializeComponent. Most actions first call ulToolbar_BeforeToolClick and return
        /// without doing anything if it fails.
        /// </summary>
        private void ulToolbar_ToolClick(object sender, ToolClickEventArgs e)
        {
            String strToolKey = e.Tool.Key;
            switch (strToolKey)
            {
                case "AddNew":
                    if ((ulToolbar_BeforeToolClick() == false))
                        return;
                    // Wait cursor while adding. AddNewClick catches its own exceptions, so the
                    // cursor is always restored.
                    this.Cursor = Cursors.WaitCursor;
                    AddNewClick();
                    this.Cursor = Cursors.Default;
                    break;
                case "Edit":
                    if ((ulToolbar_BeforeToolClick() == false))
                        return;
                    // Hook order is RunAfterEdit, then the switch to Editing mode, then
                    // RunBeforeEdit, so RunBeforeEdit already sees actionMode set to Editing and
                    // the controls opened.
                    RunAfterEdit();
                    this.DataEditing();
                    SetToolbarState();
                    RunBeforeEdit();
                    break;
                case "Delete":

                    // The && chain shows the confirmation dialog only when the check passes and at
                    // least one master row exists.
                    if (ulToolbar_BeforeToolClick() && BMaster.Count > 0 && (com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("確認刪除本筆記錄嗎?", "刪除確認", 
                            IFMessageBoxButtons.OKCancel, IFMessageBoxIcon.Question)== IFMessageBoxDialogResult.OK))
                    {
                        // RunBeforeDelete can veto. RunDeleteData does the actual removal and
                        // reports whether it succeeded.
                        if (RunBeforeDelete())
                        {
                            if (RunDeleteData())
                            {
                                // The row is removed from the bound list only after a successful
                                // delete. AcceptChanges then commits that removal locally, so
                                // HasChanges stays false and ChangeConfirm does not prompt later.
                                BMaster.RemoveAt(BMaster.Position);
                                CurrDataSet.AcceptChanges();
                                actionMode = FormActionMode.Brows;
                                SetStatusBarText("刪除資料完成");
                                RunAfterUpdate();
                            }
                            else
                            {
                                //失敗則退回刪除
                                try
                                {
                                    // Restores every pending change in the set since the last
                                    // AcceptChanges. Any exception from the rollback is swallowed
                                    // so the form stays usable.
                                    CurrDataSet.RejectChanges();
                                }
                                catch { }
                            }
                        }

                    }
                    // Runs even when the user declined or the delete failed, so the buttons always
                    // match the current mode.
                    SetToolbarState();
                    break;

                case "Void":
                    if (ulToolbar_BeforeToolClick() && BMaster.Count > 0 &&
                        (com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("確認作廢本筆記錄嗎?", "作廢確認", 
                            IFMessageBoxButtons.OKCancel, IFMessageBoxIcon.Question)== IFMessageBoxDialogResult.OK))
                    {
                        // Same flow as Delete but with the void hooks. A voided row also leaves
                        // the bound list, and the controls are re-applied afterwards.
                        if (RunBeforeVoid())
                        {
                            if (RunVoidData())
                            {
                                BMaster.RemoveAt(BMaster.Position);
                                CurrDataSet.AcceptChanges();
                                actionMode = FormActionMode.Brows;
                                SetStatusBarText("作廢資料完成");
                                RunAfterUpdate();
                                RunControlEnabled();
                            }
                            else
                            {
                                //失敗則退回作廢
                                try
                                {
                                    CurrDataSet.RejectChanges();
                                }
                                catch { }
                            }
                        }

                    }
                    SetToolbarState();
                    break;


                case "Cancel":
                    // Cancel has no pre-click check; CancelClick asks its own confirmation in the
                    // add modes.
                    this.CancelClick();
                    break;
                case "Save":
                    // Save stops here if either the global check or the derived form's
                    // BeforeUpdateToDataBase validation returns false. In that case the data is
                    // left untouched.
                    if ((ulToolbar_BeforeToolClick() == false) || (this.BeforeUpdateToDataBase() == false))
                        return;
                    Label1.Focus();
                    // Called before the bound values are pushed, so an override can still adjust
                    // control contents that will be written.
                    RunBeforeModify();

                    //註記將資料從User Control中讀出
                    // Mono's EndCurrentEdit does not read the bound controls itself, so each binding writes its value first.
                    foreach (Binding binding in BMaster.Bindings)
                        binding.WriteValue();
                    // Commits the pending row edit, including a row created by AddNew, into the
                    // DataTable so RunAddNewData and RunUpdateData see the final values.
                    BMaster.EndCurrentEdit();
                    // Both add modes take the insert path and every other mode takes the update
                    // path. The non-short-circuit | only evaluates both comparisons.
                    if (actionMode == FormActionMode.Adding | actionMode == FormActionMode.AddingDetail)
                    {
                        // If the insert fails, nothing below runs. The mode stays Adding and the
                        // DataSet keeps its changes, so the user can correct the data and save
                        // again.
                        if (RunAddNewData())
                        {
                            CurrDataSet.AcceptChanges();
                            com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("資料新增完成!", "訊息", 
                                IFMessageBoxButtons.OK, IFMessageBoxIcon.None);
                            // Answering Yes starts another add through AddNewClick and returns
                            // early; AddNewClick already sets the toolbar state.
                            if (com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("是否繼續新增資料？", "訊息", 
                                IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question, IFMessageBoxDefaultButton.Button1) 
                                    != IFMessageBoxDialogResult.Yes)
                            {
                                actionMode = FormActionMode.Brows;
                                controlMode = FormControlMode.Close;
                                SetStatusBarText("更新資料完成");
                                RunControlEnabled();
                                RunAfterUpdate();
                            }
                            else
                            {
                                // 繼續新增
                                AddNewClick();
                                return;
                            }

                        }
                    }
                    else
                    {
                        // Update path. If it returns false, the mode stays Editing with the
                        // changes still pending.
                        if (this.RunUpdateData())
                        {
                            CurrDataSet.AcceptChanges();
                            com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("資料更新完成!", "訊息", 
                                IFMessageBoxButtons.OK, IFMessageBoxIcon.None);
                            actionMode = FormActionMode.Brows;
                            controlMode = FormControlMode.Close;
                            SetStatusBarText("更新資料完成");
                            RunControlEnabled();
                            RunAfterUpdate();
                        }
                    }
                    // Reached after the update path and after an insert the user chose not to
                    // continue, so the toolbar reflects Brows or the unchanged mode.
                    SetToolbarState();
                    break;

                case "MoveFirst":
                    // Every move first goes through ChangeConfirm, which can save, discard, or
                    // cancel the move when there are unsaved changes.
                    if (ChangeConfirm() == false)
                        return;
                    BMaster.Position = 0;
                    Position_Changed();
                    break;

                case "MovePrevious":
                    if (ChangeConfirm() == false)
                        return;
                    // Already at the first row, so nothing moves and no hooks run.
                    if (BMaster.Position == 0)
                        return;
                    BMaster.Position = BMaster.Position - 1;
                    Position_Changed();
                    break;

                case "MoveNext":
                    if (ChangeConfirm() == false)
                        return;
                    if (BMaster.Position == BMaster.Count)
                        return;
                    // Position_Changed then runs RunAfterMove and refreshes the status bar and
                    // toolbar for the new row.
                    BMaster.Position = BMaster.Position + 1;
                    Position_Changed();
                    break;

                case "MoveLast":
                    if (ChangeConfirm() == false)
                        return;
                    // Requests Count as the position. Position_Changed then refreshes the hooks,
                    // status bar and toolbar.
                    BMaster.Position = BMaster.Count;
                    Position_Changed();
                    break;

                case "Search":
                    if ((ulToolbar_BeforeToolClick() == false))
                        return;
                    // Empties every table before RunLookupData refills them. This path does not
                    // call ChangeConfirm, so any unsaved edits are dropped.
                    CurrDataSet.Clear();

                    RunLookupData();
                    //註記將資料從User Control中讀出
                    BMaster.EndCurrentEdit();

                    // Informs the user when the lookup produced no master rows. actionMode is not
                    // changed by Search.
                    if (BMaster.Count == 0)
                    {
                        com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("目前無符合條件的資料", "訊息", 
                            IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    }
                    SetStatusBarText();
                    SetToolbarState();
                    break;

                case "Refresh":
                    if ((ulToolbar_BeforeToolClick() == false))
                        return;
                    // Like Search, but reloads through RunLoadData and then forces Brows mode
                    // before recomputing the toolbar.
                    CurrDataSet.Clear();
                    RunLoadData();
                    //註記將資料從User Control中讀出
                    BMaster.EndCurrentEdit();
                    if (BMaster.Count == 0)
                    {
                        com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("目前無符合條件的資料", "訊息", 
                            IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    }
                    SetStatusBarText();
                    actionMode = FormActionMode.Brows;
                    SetToolbarState();
                    break;
                case "Print":
                    if ((ulToolbar_BeforeToolClick() == false))
                        return;
                    // Printing is entirely up to the derived form's RunPrintReport.
                    RunPrintReport();
                    break;
                case "Exit":
                    if (this.MdiParent == null)
                        this.Close();
                    else
                        this.Close();
                    break;
            }
        }

        /// <summary>
        /// Order matters: RunBeforeAdd runs, EndCurrentEdit commits the row being left, the exiting
        /// hook runs, and AddNew appends a blank row and makes it current. Only after that are the
        /// mode, status, hooks, controls and toolbar switched to adding. On any exception the full
        /// exception text is shown and only actionMode is reset to Brows.
        /// </summary>
        private void AddNewClick()
        {
            try
            {
                RunBeforeAdd();
                BMaster.EndCurrentEdit();
                CotxtControl_Exiting();
                BMaster.AddNew();
                actionMode = FormActionMode.Adding;
                SetStatusBarText("資料新增中...");
                RunAfterAdd();
                controlMode = FormControlMode.Open;
                RunControlEnabled();
                SetToolbarState();
            }
            catch (Exception e)
            {
                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(e.ToString(), "新增記錄發生錯誤", 
                    IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);

                actionMode = FormActionMode.Brows;
            }
        }

        /// <summary>
        /// Asks for confirmation only in the add modes; answering No keeps the user in the current
        /// mode. In AddingDetail only the current master row is removed and RunAfterCancel runs. In
        /// other modes RunCancel runs, CancelCurrentEdit drops the uncommitted edit, and
        /// RejectChanges reverts the whole DataSet to its last accepted state.
        /// </summary>
        private void CancelClick()
        {
            if (actionMode == FormActionMode.Adding | actionMode == FormActionMode.AddingDetail)
            {
                if (com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("您確定要放棄新增?", "訊息", 
                    IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question, IFMessageBoxDefaultButton.Button1)
                        == IFMessageBoxDialogResult.No)
                    return;
            }
            if (actionMode == FormActionMode.AddingDetail)
            {
                BMaster.RemoveAt(BMaster.Position);
                RunAfterCancel();
                actionMode = FormActionMode.Brows;
            }
            else
            {
                RunCancel();
                actionMode = FormActionMode.Brows;
                BMaster.CancelCurrentEdit();
                CurrDataSet.RejectChanges();
            }
            // Inputs are closed in every branch before the mode is settled below.
            this.controlMode = FormControlMode.Close;
            RunControlEnabled();

            // If rows remain, the form goes back to browsing. If the list is empty, the mode
            // becomes None and the data is reloaded. With None, SetToolbarState matches no case
            // and leaves every managed button disabled.
            if (BMaster.Count > 0)
            {
                actionMode = FormActionMode.Brows;
            }
            else
            {
                actionMode = FormActionMode.None;
                RunLoadData();
            }
            SetStatusBarText();
            SetToolbarState();
        }
        /// <summary>
        /// Enters edit mode on the current row: opens the inputs, then refreshes the toolbar so
        /// only Cancel and Save are active.
        /// </summary>
        protected void DataEditing()
        {
            actionMode = FormActionMode.Editing;
            SetStatusBarText("資料修改中...");
            this.controlMode = FormControlMode.Open;
            RunControlEnabled();
            SetToolbarState();
        }

        /// <summary>
        /// Every flag starts false, so a mode without a case, such as None or Cancel, disables all
        /// thirteen managed buttons. Exit is never touched and keeps its own state. In Brows,
        /// AddNew follows addBool. Navigation depends on position: with Count 5 and Position 0,
        /// First and Previous are off while Next and Last are on; at Position 4 the reverse holds.
        /// In the add and edit modes only Cancel and Save are enabled.
        /// </summary>
        protected void SetToolbarState()
        {
            bool addEn, editEn, deleteEn, voidEn, cancelEn, updateEn, printEn, searchEn, refreshEn, prevEn, nextEn, firstEn, lastEn;

            addEn = false; editEn = false; deleteEn = false; voidEn = false; cancelEn = false; updateEn = false; printEn = false;
            searchEn = false; refreshEn = false; prevEn = false; nextEn = false; firstEn = false; lastEn = false;

            switch (this.actionMode)
            {
                case FormActionMode.Brows:
                    searchEn = true;
                    refreshEn = true;
                    printEn = true;
                    //註記執行檔授權
                    addEn = addBool;
                    // A position of -1 means there is no current row, so Edit, Delete, Void and
                    // all navigation stay off.
                    if (BMaster == null || BMaster.Position == -1)
                    {
                        deleteEn = false;
                        voidEn = false;
                        editEn = false;
                    }
                    else
                    {
                        firstEn = BMaster.Position != 0;
                        prevEn = BMaster.Position != 0;
                        nextEn = BMaster.Position < (BMaster.Count - 1);
                        lastEn = BMaster.Position < (BMaster.Count - 1);

                        editEn = true;
                        deleteEn = true;
                        voidEn = true;
                    }
                    break;
                case FormActionMode.Adding:
                case FormActionMode.AddingDetail:
                    cancelEn = true;
                    updateEn = true;
                    break;
                case FormActionMode.Editing:
                    cancelEn = true;
                    updateEn = true;
                    firstEn = false;
                    prevEn = false;
                    nextEn = false;
                    lastEn = false;
                    break;
            }

            ulToolbar.Tools["Search"].SharedProps.Enabled = searchEn;
            ulToolbar.Tools["Refresh"].SharedProps.Enabled = refreshEn;
            ulToolbar.Tools["Print"].SharedProps.Enabled = printEn;

            ulToolbar.Tools["MoveFirst"].SharedProps.Enabled = firstEn;
            ulToolbar.Tools["MovePrevious"].SharedProps.Enabled = prevEn;
            ulToolbar.Tools["MoveNext"].SharedProps.Enabled = nextEn;
            ulToolbar.Tools["MoveLast"].SharedProps.Enabled = lastEn;

            ulToolbar.Tools["AddNew"].SharedProps.Enabled = addEn;
            ulToolbar.Tools["Edit"].SharedProps.Enabled = editEn;
            ulToolbar.Tools["Delete"].SharedProps.Enabled = deleteEn;
            ulToolbar.Tools["Void"].SharedProps.Enabled = voidEn;
            ulToolbar.Tools["Cancel"].SharedProps.Enabled = cancelEn;
            ulToolbar.Tools["Save"].SharedProps.Enabled = updateEn;
            // Runs last so a derived form can override any of the defaults set above.
            OverwriteToolbarState();
        }

        /// <summary>
        /// Shared follow-up after every navigation move: the derived-form hook runs, then the
        /// status and toolbar refresh.
        /// </summary>
        protected void Position_Changed()
        {
            RunAfterMove();
            SetStatusBarText();
            SetToolbarState();
        }
        /// <summary>
        /// Looks up the tool by integer position in the manager's Tools collection, not by key. The
        /// ButtonType values must therefore line up with that collection's order.
        /// </summary>
        protected void InitButtonEnabled(ButtonType type, bool enable)
        {
            ulToolbar.Tools[Convert.ToInt16(type)].SharedProps.Enabled = enable;
        }
        #endregion

        /// <summary>
        /// Same positional lookup as InitButtonEnabled. Omitting the flag hides the button.
        /// </summary>
        protected void InitButtonHide(ButtonType type, bool visibleBtn = false)
        {
            ulToolbar.Tools[Convert.ToInt16(type)].SharedProps.Visible = visibleBtn;
        }
        /// <summary>
        /// Shows the item-count panels and hides the standard panels. The next SetStatusBarText
        /// call recalculates these visibility flags and can undo this.
        /// </summary>
        protected void InitButtomBTNShow()
        {
            StatusBarPanel5.Visible = true;
            StatusBarPanelTotalItemRow.Visible = true;
            StatusBarPanel6.Visible = false;
            StatusBarPanelAccStandardRow.Visible = false;
        }
        public FormActionMode CurrActionMode
        {
            get { return this.actionMode; }
        }

        #region DAL
        /// <summary>
        /// Single-table form: the detail member is passed as null, and BDetail becomes whatever
        /// manager BindingContext returns for that.
        /// </summary>
        protected void InitDataAccessObject(System.Data.DataSet DataSet, string TableNo, IDAL.IDAL DALObject)
        {
            InitDataAccessObject(DataSet, TableNo, null, DALObject);
        }
        /// <summary>
        /// Managers come from the form's own BindingContext, so controls bound through the same
        /// data source and member share the master position. Ends in Brows mode.
        /// </summary>
        protected void InitDataAccessObject(System.Data.DataSet DataSet, string MasterTable, string DetailTable, IDAL.IDAL DALObject)
        {
            CurrDataSet = DataSet;
            DataObject = DALObject;
            BMaster = (BindingManagerBase)this.BindingContext[CurrDataSet, MasterTable];
            BDetail = (BindingManagerBase)this.BindingContext[CurrDataSet, DetailTable];
            actionMode = FormActionMode.Brows;
        }
        /// <summary>
        /// Moves Adding to AddingDetail. In that mode Cancel removes only the current master row
        /// and calls RunAfterCancel instead of rejecting all changes.
        /// </summary>
        protected void ChangeActionMode()
        {
            if (actionMode == FormActionMode.Adding)
                actionMode = FormActionMode.AddingDetail;
        }

        #endregion

        /// <summary>
        /// EndCurrentEdit runs first so an edit still in progress counts toward HasChanges. Yes
        /// always saves through RunUpdateData, even in an add mode, and returns false if that
        /// fails. No rejects every pending change. Cancel or closing the dialog returns false,
        /// which stops the caller's move.
        /// </summary>
        private bool ChangeConfirm()
        {
            BMaster.EndCurrentEdit();
            if (CurrDataSet.HasChanges() == false)
                return true;
            switch (com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("目前資料已經改變, 是否先儲存異動資料?", "訊息", 
                IFMessageBoxButtons.YesNoCancel, IFMessageBoxIcon.Question, IFMessageBoxDefaultButton.Button1))
            {
                case IFMessageBoxDialogResult.Yes:
                    RunBeforeModify();
                    if (this.RunUpdateData())
                    {
                        BMaster.EndCurrentEdit();
                        CurrDataSet.AcceptChanges();
                        return true;
                    }
                    else
                        return false;
                case IFMessageBoxDialogResult.No:
                    CurrDataSet.RejectChanges();
                    return true;
                default:
                    return false;
            }
        }

        protected void SetStatusBarText()
        {
            SetStatusBarText(null);
        }
        /// <summary>
        /// Null becomes "Ready". Before InitDataAccessObject only the status text is set. The
        /// position panel shows Position + 1, so an empty list with Position -1 shows "0" and the
        /// first row shows "1".
        /// </summary>
        private void SetStatusBarText(string Ststus)
        {
            if (Ststus == null)
                Ststus = "Ready";
            StatusBarPanelStstus.Text = Ststus;

            if (BMaster == null)
                return;

            // Table 0 of the DataSet decides the labels: VOU100Master switches the count caption
            // and shows the item-count panels, but not while adding or editing.
            string TableName = CurrDataSet.Tables[0].TableName.ToString();
            StatusBarPanelPosition.Text = (BMaster.Position + 1).ToString();
            StatusBarPanel4.Text = (TableName == "VOU100Master") ? "傳票張數：" : "資料筆數：";
            StatusBarPanelTotalRow.Text = BMaster.Count.ToString();


            StatusBarPanel5.Visible = (TableName == "VOU100Master" && CurrActionMode != FormActionMode.Adding && CurrActionMode != FormActionMode.AddingDetail && CurrActionMode != FormActionMode.Editing) ? true : false;
            StatusBarPanelTotalItemRow.Visible = (TableName == "VOU100Master" && CurrActionMode != FormActionMode.Adding && CurrActionMode != FormActionMode.AddingDetail && CurrActionMode != FormActionMode.Editing) ? true : false;
            // Written even when the item-count panel is hidden. BDetail must therefore be set
            // whenever BMaster is.
            StatusBarPanelTotalItemRow.Text = BDetail.Count.ToString();

            // For these three tables the standard panel shows the current master row's Standard
            // column, so those tables must have that column. Without a current row the panels keep
            // their previous visibility and text.
            if (TableName == "VOU100Master" || TableName == "AccBilling" || TableName=="BankFund")
            {
                if (BMaster.Count > 0 && BMaster.Current != null)
                {
                    DataRow dr = ((DataRowView)BMaster.Current).Row;

                    StatusBarPanel6.Visible = (HasOtherStandard == true && (actionMode != FormActionMode.Adding && actionMode != FormActionMode.AddingDetail)) ? true : false;
                    StatusBarPanelAccStandardRow.Visible = (HasOtherStandard == true && (actionMode != FormActionMode.Adding && actionMode != FormActionMode.AddingDetail)) ? true : false;
                    StatusBarPanelAccStandardRow.Text = dr["Standard"].ToString();
                }
            }
        }
        /// <summary>
        /// Applies the theme colours from UISettings. Header visual styles are turned off first,
        /// because otherwise WinForms ignores the custom header colours.
        /// </summary>
        protected void SetGridUIFormat(System.Windows.Forms.DataGridView gridView)
        {
            // 設定 DataGridView 屬性
            gridView.EnableHeadersVisualStyles = false;
            gridView.GridColor = UISettings.ThemeColors.DGVColor;
            gridView.BackColor = UISettings.ThemeColors.DGVDefaultBackColor;
            gridView.BackgroundColor = UISettings.ThemeColors.DGVBackgroundColor;
            gridView.ForeColor = UISettings.ThemeColors.DGVDefaultForeColor;
            gridView.DefaultCellStyle.SelectionBackColor = UISettings.ThemeColors.DGVDefaultSelectionBackColor;
            gridView.DefaultCellStyle.SelectionForeColor = UISettings.ThemeColors.DGVDefaultSelectionForeColor;
            gridView.AlternatingRowsDefaultCellStyle.BackColor = UISettings.ThemeColors.DGVAlternatingRowColor;
            gridView.ColumnHeadersDefaultCellStyle.BackColor = UISettings.ThemeColors.DGVColumnHeaderBackColor;
            gridView.ColumnHeadersDefaultCellStyle.ForeColor = UISettings.ThemeColors.DGVColumnHeaderForeColor;
            gridView.ColumnHeadersDefaultCellStyle.SelectionBackColor = UISettings.ThemeColors.DGVColumnHeaderSelectionBackColor;
            gridView.ColumnHeadersDefaultCellStyle.SelectionForeColor = UISettings.ThemeColors.DGVColumnHeaderSelectionForeColor;
            gridView.RowHeadersDefaultCellStyle.BackColor = UISettings.ThemeColors.DGVRowHeaderBackColor;
            gridView.RowHeadersDefaultCellStyle.SelectionBackColor = UISettings.ThemeColors.DGVRowHeaderSelectionBackColor;
            gridView.RowHeadersDefaultCellStyle.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            gridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            
        }
        protected void SetDGVKeyPressHandler(System.Windows.Forms.DataGridView gridView)
        {
            // Every call adds another subscription, so this is meant to be called once per grid.
            gridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(DataGridView1_EditingControlShowing);
        }
        private void DataGridView1_EditingControlShowing(object sender,
                              DataGridViewEditingControlShowingEventArgs e)
        {
            // 檢查是否為 TextBox 控制項
            if (e.Control is TextBox textBox)
            {
                // The grid reuses its editing TextBox across cells. Removing the handler before
                // adding it keeps exactly one KeyPress subscription.
                textBox.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(KeyPressHandler);
                textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(KeyPressHandler);
            }
        }
        Stopwatch stopwatch = new Stopwatch();
        /// <summary>
        /// Acts only on digits and cased letters while the input language culture name starts with
        /// "zh". A second such key within one millisecond of the previous one is discarded;
        /// otherwise the stopwatch restarts. For example, with a Frequency of 10,000,000 the
        /// threshold is 10,000 ticks. Any other key resets the stopwatch, so the next qualifying
        /// key is always accepted.
        /// </summary>
        private void KeyPressHandler(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((char.IsDigit(e.KeyChar) || char.IsUpper(e.KeyChar) || char.IsLower(e.KeyChar)) 
                && System.Windows.Forms.InputLanguage.CurrentInputLanguage.Culture.Name.StartsWith("zh"))
            {
                if (stopwatch.IsRunning && stopwatch.ElapsedTicks < Stopwatch.Frequency / 1000)
                {
                    e.Handled = true; // 丟棄這次非預期的輸入事件
                }
                else
                {
                    stopwatch.Restart();
                }
            }
            else
            {
                stopwatch.Reset();
            }
        }
        /// <summary>
        /// The runtime type name of the first element picks the branch, and every element is then
        /// cast as that type. Only exact Label or CheckBox types match; derived types fall through
        /// unchanged. An empty list returns at once.
        /// </summary>
        protected void SetControlColor(List<Object> sender)
        {
            if (sender.Count == 0)
                return;
            switch (sender.First().GetType().Name)
            {
                case "Label":
                    foreach (System.Windows.Forms.Control ctrl in sender)
                    {
                        (ctrl as System.Windows.Forms.Label).ForeColor = UISettings.ThemeColors.LabelForeColor;
                    }
                    break;
                case "CheckBox":
                    foreach (System.Windows.Forms.Control ctrl in sender)
                    {
                        (ctrl as System.Windows.Forms.CheckBox).ForeColor = UISettings.ThemeColors.CheckBoxForeColor;
                    }
                    break;
            }
        }
        /// <summary>
        /// Runs the unsaved-changes prompt, but its result is discarded, so the caller cannot
        /// cancel on it.
        /// </summary>
        protected void MoveTree()
        {
            this.ChangeConfirm();
        }
        /// <summary>
        /// Refresh to call after the caller has moved to another item.
        /// </summary>
        protected void AfterMoveTree()
        {
            SetStatusBarText();
            SetToolbarState();
        }

        /// <summary>
        /// The start date is built from the accStart year, the accMon month and day 01, parsed with
        /// en-US. The picker value is cut to its date part through a yyyy/MM/dd string. A date
        /// equal to the start passes; an earlier one shows an error and returns false.
        /// </summary>
        public bool CheckAccStart(System.Windows.Forms.DateTimePicker dtpicker)
        {
            bool RTrn = true;
            DateTime searchDt = DateTime.Parse(dtpicker.Value.ToString("yyyy/MM/dd"), new System.Globalization.CultureInfo("en-US"));
            DateTime accStart = DateTime.Parse(objUtility.GetParValue("accStart") + "/" + objUtility.GetParValue("accMon") + "/01", new System.Globalization.CultureInfo("en-US"));
            if (DateTime.Compare(searchDt, accStart) < 0)
            {
                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("傳票日期不得早於開帳日", "訊息", 
                    IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                RTrn = false;
            }
            return RTrn;
        }
        /// <summary>
        /// 檢查是否小於最後結轉日
        /// </summary>
        /// <param name="dtpicker"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool CheckAccCloseDate(System.Windows.Forms.DateTimePicker dtpicker, string msg = "")
        {
            // Starts as true; any failed check below sets it to false and the remaining checks
            // still run, so several warnings can appear.
            bool RTrn = true;
            DateTime searchDt = new System.DateTime();
            DateTime accCloseDate = new System.DateTime();
            try
            {
                // The key depends on AccStandard, so each accounting standard has its own close
                // date. If the read or either parse fails, the close date becomes MinValue and the
                // result is false. searchDt then stays at default if its parse had not completed.
                accCloseDate = DateTime.Parse(objUtility.GetParValue("accCloseDate" + this.AccStandard), new System.Globalization.CultureInfo("en-US"));
                searchDt = DateTime.Parse(dtpicker.Value.ToString("yyyy/MM/dd"), new System.Globalization.CultureInfo("en-US"));
            }
            catch(Exception e)
            {
                accCloseDate = System.DateTime.MinValue;
                RTrn = false;
            }
            // A date on or before the last close date is rejected, using the caller's message when
            // one is given and the default text otherwise.
            if (DateTime.Compare(searchDt, accCloseDate) <= 0)
            {
                if (msg != "")
                {
                    com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(msg, "訊息", 
                        IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                }
                else
                {
                    com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("日期小於最後結轉日，不可產生傳票", "訊息", 
                        IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                }
                RTrn = false;
            }
            //檢查新增的資料年度選取日期份是否有在當年度正確
            int startY = int.Parse(accStart);
            // The allowed range starts on the first day of the accStart year and accMon month.
            // These parses sit outside the try, so a non-numeric value throws to the caller.
            int startM = int.Parse(accMon);
            DateTime startDateValue = new DateTime(startY, startM, 1);

            // Dates outside the range from the start date to EndValiedDate get a warning that
            // names both ends, and the result is false.
            if ((searchDt < startDateValue) || (searchDt > EndValiedDate))
            {

                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("傳票只可產生於" + startDateValue.ToString("yyyy/MM/dd") + "至" + this.EndValiedDate.ToString("yyyy/MM/dd") + "區間!", "訊息", 
                    IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);

                RTrn = false;
            }
            //檢查日期是否小於最後結轉日
            if (DateTime.Compare(searchDt, accCloseDate) <= 0)
            {
                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("日期小於最後結轉日，不可產生傳票", "訊息", 
                    IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                RTrn = false;
            }
            return RTrn;
        }

        /// <summary>
        /// Outside add and edit modes the check is skipped, except when key is "BillingMove". It
        /// applies only when the accMonthCloseState parameter is "1".
        /// </summary>
        public bool CheckMonthCloseAccountDate(System.Windows.Forms.DateTimePicker dtpicker, string key="")
        {
            if (CurrActionMode == FormActionMode.Brows || CurrActionMode == FormActionMode.Cancel || CurrActionMode == FormActionMode.None)
            {
                if(key != "BillingMove")
                    return true;
            }
            if(objUtility.GetParValue("accMonthCloseState")=="1"){
                DateTime searchDt = DateTime.Parse(dtpicker.Value.ToString("yyyy/MM/dd"), new System.Globalization.CultureInfo("en-US"));
                DateTime endMonthCloseDt = this.EndMonthCloseAccountDate;

                // Special case: today, the picked date and the close date all fall in the same
                // month. Here dates after the close day are rejected and dates on or before it are
                // accepted at once.
                if(System.DateTime.Today.Year == endMonthCloseDt.Year)
                    if(System.DateTime.Today.Month == endMonthCloseDt.Month && searchDt.Year==endMonthCloseDt.Year && searchDt.Month==endMonthCloseDt.Month)
                    { 
                        TimeSpan ts = new TimeSpan();
                        // Compared with the day after the close date, so the close day itself
                        // passes. Example: with the close day on the 10th, picking the 11th gives
                        // 0 days and is rejected, while picking the 10th gives -1 and returns
                        // true.
                        ts = searchDt-endMonthCloseDt.AddDays(1);
                        if (ts.Days>=0)
                            com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("傳票日期不可建立於本月關帳日" + endMonthCloseDt.ToString("yyyy-MM-dd", nvariantCulture) + "之後!!", "訊息", 
                                IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                        else
                            return true;
                        return false;
                    }
                // In every other case, any date before the close date falls in a closed period and
                // is rejected.
                if(searchDt < endMonthCloseDt)
                {
                    com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("傳票日期不得為已關帳期間", "訊息", 
                        IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Walks only the direct children of the form; nested containers need their own overloads.
        /// Matching is by exact type name. Combo boxes and date pickers are enabled or disabled,
        /// while text boxes only switch ReadOnly, so their text stays selectable when closed.
        /// Comparing the enum name with "Open" is the same test as comparing controlMode with Open.
        /// </summary>
        protected void SetControlEnabled(System.Windows.Forms.Form sender)
        {
            foreach (object ctrl in sender.Controls)
            {
                switch (ctrl.GetType().Name)
                {
                    case "ComboBox":
                        (((ComboBox)ctrl)).Enabled = (controlMode == FormControlMode.Open) ? true : false;
                        break;
                    case "DateTimePicker":
                        (((DateTimePicker)ctrl)).Enabled = (controlMode == FormControlMode.Open) ? true : false;
                        break;
                    case "TextBox":

                        if (Enum.GetName(controlMode.GetType(), controlMode) == "Open")
                            (((TextBox)ctrl)).ReadOnly = false;
                        else
                            (((TextBox)ctrl)).ReadOnly = true;

                        break;
                }
            }
        }

        /// <summary>
        /// Panel variant: handles TWDateTimePicker by type name instead of the standard
        /// DateTimePicker.
        /// </summary>
        protected void SetControlEnabled(System.Windows.Forms.Panel sender)
        {
            foreach (System.Windows.Forms.Control ctrl in sender.Controls)
            {
                switch (ctrl.GetType().Name)
                {
                    case "ComboBox":
                        ctrl.Enabled = controlMode == FormControlMode.Open;
                        break;
                    case "TextBox":

                        if (Enum.GetName(controlMode.GetType(), controlMode) == "Open")
                            (((TextBox)ctrl)).ReadOnly = false;
                        else
                            (((TextBox)ctrl)).ReadOnly = true;

                        break;
                    case "TWDateTimePicker":
                        ctrl.Enabled = controlMode == FormControlMode.Open;
                        break;
                }
            }
        }

        /// <summary>
        /// Tab-page variant: covers both the standard and the TW date pickers.
        /// </summary>
        protected void SetControlEnabled(UltraTabPageControl sender)
        {
            foreach (System.Windows.Forms.Control ctrl in sender.Controls)
            {
                switch (ctrl.GetType().Name)
                {
                    case "ComboBox":
                        (((ComboBox)ctrl)).Enabled = (controlMode == FormControlMode.Open) ? true : false;
                        break;
                    case "DateTimePicker":
                        (((DateTimePicker)ctrl)).Enabled = (controlMode == FormControlMode.Open) ? true : false;
                        break;
                    case "TWDateTimePicker":
                        (((TWDateTimePicker)ctrl)).Enabled = (controlMode == FormControlMode.Open) ? true : false;
                        break;
                    case "TextBox":
                        if (Enum.GetName(controlMode.GetType(), controlMode) == "Open")
                            (((TextBox)ctrl)).ReadOnly = false;
                        else
                            (((TextBox)ctrl)).ReadOnly = true;
                        break;
                }
            }
        }

        /// <summary>
        /// GroupBox variant: also toggles ReadOnly on DecimalText inputs.
        /// </summary>
        protected void SetControlEnabled(GroupBox sender)
        {
            foreach (System.Windows.Forms.Control ctrl in sender.Controls)
            {
                switch (ctrl.GetType().Name)
                {
                    case "ComboBox":
                        ctrl.Enabled = (controlMode == FormControlMode.Open) ? true : false;
                        break;
                    case "TextBox":

                        if (Enum.GetName(controlMode.GetType(), controlMode) == "Open")
                            (((TextBox)ctrl)).ReadOnly = false;
                        else
                            (((TextBox)ctrl)).ReadOnly = true;

                        break;
                    case "TWDateTimePicker":
                        ctrl.Enabled = controlMode == FormControlMode.Open;
                        break;
                    case "DecimalText":
                        if (Enum.GetName(controlMode.GetType(), controlMode) == "Open")
                            ((DecimalText.DecimalText)ctrl).ReadOnly = false;
                        else
                            ((DecimalText.DecimalText)ctrl).ReadOnly = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Row sizing: while adding or open, auto-sizing is turned off and the template height
        /// follows the status bar height when AdjustRowHeight is set. Otherwise rows auto-size to
        /// displayed cells.
        /// </summary>
        protected void SetControlEnabled(System.Windows.Forms.DataGridView sender, string modulename, bool AdjustRowHeight = true)
        {
            System.Windows.Forms.DataGridView dgv = (System.Windows.Forms.DataGridView)sender;

            if (actionMode == FormActionMode.Adding || controlMode == FormControlMode.Open)
            {
                dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                if (AdjustRowHeight)
                    dgv.RowTemplate.Height = StatusBar1.Height;
            }
            else
            {
                dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                dgv.RowTemplate.Height = StatusBar1.Height;
            }

            // While adding, the grid as a whole is ReadOnly but users may still add and delete
            // rows. Column settings are not touched in this mode.
            if (actionMode == FormActionMode.Adding)
            {
                dgv.ReadOnly = true;
                dgv.AllowUserToAddRows = true;
                dgv.AllowUserToDeleteRows = true;
            }
            else
            {
                if (Enum.GetName(controlMode.GetType(), controlMode) == "Open")
                    dgv.ReadOnly = false;
                else
                    dgv.ReadOnly = true;
                dgv.AllowUserToAddRows = (controlMode == FormControlMode.Open ? true : false);
                dgv.AllowUserToDeleteRows = (controlMode == FormControlMode.Open ? true : false);

                // Each column first follows controlMode. Then modulename picks which columns get
                // the reversed rule.
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    if (Enum.GetName(controlMode.GetType(), controlMode) == "Open")
                        col.ReadOnly = false;
                    else
                        col.ReadOnly = true;

                    switch (modulename)
                    {
                        case "AccVoucher":
                            switch (col.DataPropertyName.ToLower())
                            {
                                case "itemchinesename":
                                case "damount":
                                case "camount":
                                    // For AccVoucher, the item name and both amount columns are
                                    // read-only exactly while editing or adding, the opposite of
                                    // the other columns.
                                    col.ReadOnly = ((actionMode == FormActionMode.Editing || actionMode == FormActionMode.Adding || actionMode == FormActionMode.AddingDetail));
                                    break;
                                default:
                                    if (Enum.GetName(controlMode.GetType(), controlMode) == "Open")
                                        col.ReadOnly = false;
                                    else
                                        col.ReadOnly = true;
                                    break;
                            }
                            break;
                        default:
                            switch (col.DataPropertyName.ToLower())
                            {
                                case "itemchinesename":
                                    // For any other module only the item name column gets the
                                    // reversed read-only rule. Column names are compared in lower
                                    // case.
                                    col.ReadOnly = ((actionMode == FormActionMode.Editing || actionMode == FormActionMode.Adding || actionMode == FormActionMode.AddingDetail));
                                    break;
                                default:
                                    if (Enum.GetName(controlMode.GetType(), controlMode) == "Open")
                                        col.ReadOnly = false;
                                    else
                                        col.ReadOnly = true;
                                    break;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Attaches select-all-on-focus to direct TextBox children of exact type. Calling it again
        /// adds the handler again; selecting all twice has the same effect.
        /// </summary>
        protected void SetTextBoxSelectionLength(System.Windows.Forms.Form sender)
        {
            foreach (System.Windows.Forms.Control ctrl in sender.Controls)
            {
                if (ctrl.GetType().Name == "TextBox")
                {
                    AddControlGotFocusEvent(ctrl);
                }
            }
        }

        private void AddControlGotFocusEvent(System.Windows.Forms.Control sender)
        {
            sender.GotFocus += new System.EventHandler(Control_TextBoxGotFocus);
        }
        /// <summary>
        /// Selects the whole text on focus, so typing replaces the value.
        /// </summary>
        private void Control_TextBoxGotFocus(object sender, System.EventArgs e)
        {
            ((TextBox)sender).SelectionStart = 0;
            ((TextBox)sender).SelectionLength = ((TextBox)sender).Text.Length;
        }


        /// <summary>
        /// Only "Voucher" changes the panels: it sets the voucher count caption, the master and
        /// detail counts, and hides the standard panels. Any other value hides the item-count
        /// panels; the text itself is not shown here.
        /// </summary>
        protected void SetStatusPanelText(string Ststus)
        {
            if (Ststus == null)
                Ststus = "Ready";

            if (Ststus == "Voucher")
            {
                StatusBarPanel4.Text = "傳票張數";
                StatusBarPanelTotalRow.Text = BMaster.Count.ToString();
                StatusBarPanel5.Visible = true;
                StatusBarPanelTotalItemRow.Visible = true;
                StatusBarPanelTotalItemRow.Text = BDetail.Count.ToString();
                StatusBarPanel6.Visible = false;
                StatusBarPanelAccStandardRow.Visible = false;
            }
            else
            {
                StatusBarPanel5.Visible = false;
                StatusBarPanelTotalItemRow.Visible = false;
                return;
            }
        }

        /// <summary>
        /// Derived-form hook. It is called on Load, on Refresh, and when Cancel leaves the list
        /// empty; the default does nothing.
        /// </summary>
        protected virtual void RunLoadData()
        {
        }
        protected virtual void CotxtControl_Exiting()
        {
        }
        protected virtual void CotxtControl_Exited()
        {
        }
        /// <summary>
        /// Called after each controlMode change so an override can apply it to its inputs, for
        /// example through SetControlEnabled.
        /// </summary>
        protected virtual void RunControlEnabled()
        {
        }
        /// <summary>
        /// Last step of SetToolbarState, where a derived form can change button states after the
        /// defaults are set.
        /// </summary>
        protected virtual void OverwriteToolbarState()
        {
        }
        protected virtual void SetDataGridViewControl(System.Windows.Forms.DataGridView dgv)
        {
        }
        protected virtual void RunBeforeAdd()
        {
        }
        protected virtual void RunAfterAdd()
        {
        }
        protected virtual void RunAfterEdit()
        {
        }
        protected virtual void RunBeforeModify()
        {
        }
        protected virtual void RunBeforeEdit()
        {
        }
        /// <summary>
        /// Returning false stops the delete before RunDeleteData. The toolbar is still refreshed.
        /// </summary>
        protected virtual bool RunBeforeDelete()
        {
            return true;
        }
        protected virtual bool RunBeforeVoid()
        {
            return true;
        }
        protected virtual void RunAfterUpdate()
        {
        }
        protected virtual void RunLookupData()
        {
        }
        protected virtual void RunPrintReport()
        {
        }
        /// <summary>
        /// The default reports success, so a form that does not override it only commits the row
        /// locally through AcceptChanges.
        /// </summary>
        protected virtual bool RunAddNewData()
        {
            return true;
        }
        protected virtual bool RunUpdateData()
        {
            return true;
        }
        /// <summary>
        /// Returning false triggers RejectChanges in the Delete handler.
        /// </summary>
        protected virtual bool RunDeleteData()
        {
            return true;
        }
        protected virtual bool RunVoidData()
        {
            return true;
        }
        /// <summary>
        /// Validation gate for Save. Returning false stops Save before any bound value is written.
        /// </summary>
        protected virtual bool BeforeUpdateToDataBase()
        {
            return true;
        }
        protected virtual void RunAfterMove()
        {

        }
        protected virtual void RunAfterCancel()
        {
        }
        protected virtual void RunCancel()
        {
        }

        /// <summary>
        /// Specific exception types must come before SystemException, which both derive from.
        /// Socket and remoting failures disable the form and close it. Other system exceptions show
        /// the data object's message when one exists, then the exception text, and return before
        /// the toolbar is initialised. Exceptions that do not derive from SystemException
        /// propagate.
        /// </summary>
        private void frmBase_Load(object sender, EventArgs e)
        {
            try
            {
                RunLoadData();
            }
            catch (SocketException Ex)
            {
                // FormAutoClose disables the form, shows the message and then closes the form.
                FormAutoClose("無法與伺服器主機電腦連線，請確認主機電腦服務正常啟用。");
                return;
            }
            catch (RemotingException Ex)
            {
                FormAutoClose("無法取得伺服器主機電腦的服務");
                return;
            }
            catch (SystemException Ex)
            {
                if (DataObject != null)
                {
                    com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(this.DataObject.GetMessage(true), "存檔錯誤", 
                        IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                }
                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(Ex.Message, "訊息Base", 
                    IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return;
            }

            // After a successful load: buttons, status, and closed inputs for browsing.
            SetToolbarState();
            SetStatusBarText();
            controlMode = FormControlMode.Close;
            RunControlEnabled();
        }

        /// <summary>
        /// In the add and edit modes closing needs confirmation, and the default button is No.
        /// Declining cancels the close. For an MDI child, the parent's pnlMain is shown again only
        /// when this is the last open child. MdiChildren still contains this form while it closes,
        /// so a length above 1 means other children remain.
        /// </summary>
        private void frmBase_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            switch(this.CurrActionMode)
            {
                case FormActionMode.Adding:
                case FormActionMode.AddingDetail:
                case FormActionMode.Editing:
                    if (com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("應用程式仍在編輯狀態中,關閉程式, 所修改或新增的資料將不被存入,是否仍要關閉?", "訊息", 
                        IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question,IFMessageBoxDefaultButton.Button2) == IFMessageBoxDialogResult.Yes)
                        e.Cancel = false;
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                    break;
            }
            if (this.MdiParent == null)
                return;

            if (this.MdiParent.MdiChildren.Length > 1)
                return;

            foreach (Control ctrl in this.MdiParent.Controls)
            {
                if (ctrl is Panel && ctrl.Name == "pnlMain")
                {
                    ((Panel)ctrl).Visible = true;
                }
            }
            this.MdiParent.Controls["pnlMain"].Visible = true;
            this.MdiParent.Controls["pnlMain"].Show();
        }

        /// <summary>
        /// Disables the form before the message box. BeginInvoke posts Close so it runs from the
        /// message loop after the Load handler has returned, not from inside it.
        /// </summary>
        private void FormAutoClose(String messageText)
        {
            this.Enabled = false;
            com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(messageText + Environment.NewLine+"程式即將自動關閉 !!", "系統中斷", 
                IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
            this.BeginInvoke(new MethodInvoker(this.Close));
        }

        /// <summary>
        /// Decides addBool from the licence state and the row count from SY150, then applies it
        /// straight to the AddNew button. Trial: more than 1000 rows shows a message and disables
        /// adding. Version N allows up to 300, so 300 passes and 301 is refused. Version A allows
        /// up to 1000 and offers the upgrade page. C and L are unlimited, and any other version
        /// disables adding.
        /// </summary>
        protected void ControlDataCount()
        {
            ACCDAL.ProcessDAL.SY150 objSY150 = new ACCDAL.ProcessDAL.SY150();
            if(ACCDAL.ProcessDAL.DataObject.RegInfo.IsTrail)
            {
                //體驗版
                if (objSY150.DataCount() > 1000)
                {
                    com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("體驗版交易筆數限制為1000筆，已達上限，將無法再新增交易資料！" + Environment.NewLine + Environment.NewLine + "請升級至單機版或區網版，即可不受筆數限制使用！", "訊息", 
                        IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    addBool = false;
                }
                else
                {
                    addBool = (objSY150.DataCount() <= 1000 ? true : false);
                }


            }
            else
            {
                switch(objSY150.ProgramVersion)
                {
                    case "N":
                        //入門版
                        addBool = (objSY150.DataCount() <= 300 ? true : false);
                        if(!addBool)
                            com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("會計總帳 4.0 尚未啟動，傳票『會計科目』總數最高上限為300項，" + Environment.NewLine + Environment.NewLine +
                                "目前使用會計科目總數:" + objSY150.DataCount() + Environment.NewLine + Environment.NewLine
                                + "將無法再『新增』更多傳票" + Environment.NewLine + Environment.NewLine + "請先至『系統管理作業』→『產品啟動』，進行產品啟動。", "提醒您", 
                                    IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                        break;

                    case "A":
                        //精裝版
                        addBool = (objSY150.DataCount() <= 1000 ? true : false);
                        
                        if(!addBool)
                        {
                            if(com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("會計總帳 4.0 精裝版之傳票『會計科目』總數最高上限為1000項，" + Environment.NewLine + Environment.NewLine +
                                "目前使用會計科目總數:" + objSY150.DataCount() + Environment.NewLine + Environment.NewLine
                                + "已達使用上限，將無法再『新增』更多傳票" + Environment.NewLine + Environment.NewLine + "是否要至官方網站進行產品升級?", "提醒您", 
                                    IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Information) == IFMessageBoxDialogResult.Yes)
                                System.Diagnostics.Process.Start((new ACCDAL.ProcessDAL.SY180()).UpgradeUrl());
                        }
                        break;

                    case "C":
                    case "L":
                        addBool = true;
                        break;
                    default:
                        addBool = false;
                        break;
                }
            }
            ulToolbar.Tools["AddNew"].SharedProps.Enabled = addBool;
        }
        /// <summary>
        /// Silent variant with no messages and no trial check. A and N both use the 1000-row limit
        /// here, C and L always allow, and any other version refuses.
        /// </summary>
        protected bool DataCount()
        {
            ACCDAL.ProcessDAL.DataObject dao = new ACCDAL.ProcessDAL.DataObject();
            ACCDAL.ProcessDAL.SY150 objSY150 = new ACCDAL.ProcessDAL.SY150();

            switch (objSY150.ProgramVersion)
            {
                case "A":
                case "N":
                    return (objSY150.DataCount() <= 1000 ? true : false);
                    
                case "C":
                case "L":
                    return true;
                    
                default:
                    return false;
            }
        }

        /// <summary>
        /// Starts as true. SetToolbarState reads it for AddNew in browse mode, and only
        /// ControlDataCount changes it.
        /// </summary>
        private bool addBool = true;

        /// <summary>
        /// Gate run before every guarded toolbar action. A false result makes the action return
        /// without effect.
        /// </summary>
        private bool ulToolbar_BeforeToolClick()
        {
            return CheckRestartAndTrail();
        }
    }
}
