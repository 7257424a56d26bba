using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ACCBase;
using ACCBase.popupForm;
using ACCPub;
using ACCDAL;
using ACCDAL.BAS;
using ACCDAL.ProcessDAL;
using ACCBAS.QueryForm;
using ACCBAS.PrintForm;
using ACCBAS.ClearCloseAccounting;
using ACCBAS.AccIncomeForm;
using com.jalroNex.IFComponents.IFMessageBox;
using CountDownMessageBox;
using IDAL;

namespace ACCBAS
{
    public partial class frmBAS120 : frmBase
    {
        /// <summary>
        /// Data-access object used for every read and write on this screen: the account dataset,
        /// the tree data, balances, duplicate checks and the parameters read through GetParValue.
        /// </summary>
        private BAS120 objBAS120 = new BAS120();
        /// <summary>
        /// Holds the AccItem master table, the AccItemDetail table and the MasterDetail relation
        /// between them. RunLoadData replaces it on each load, which is why every binding is
        /// cleared and added again there.
        /// </summary>
        private DataSet dsBAS120;
        /// <summary>
        /// Points at dsBAS120's AccItemDetail table after a load. The ColumnChanged handler that
        /// rounds amounts and fills department names is attached to this table.
        /// </summary>
        private DataTable dtDetail = new DataTable();
        /// <summary>
        /// Points at dsBAS120's AccItem table after a load.
        /// </summary>
        private DataTable dtMaster = new DataTable();
        /// <summary>
        /// Balance dataset shown in DataGrid2 on the opening-balance tab. AdjustDecimalFormat sums
        /// its AccItem table, so this field must be set before that method is called.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Currency manager for the AccItem list. Position changes here move every bound control of
        /// the first tab.
        /// </summary>
        private BindingManagerBase bmMaster;
        /// <summary>
        /// Currency manager for the relation path AccItem.MasterDetail. It lists only the
        /// department rows of the current master row, so AddNew and RemoveAt act on that account's
        /// departments.
        /// </summary>
        private BindingManagerBase bmDetail;
        private Utility objUtility = new Utility();
        private GetData objGetData = new GetData();
        private string Mode;
        /// <summary>
        /// Re-entry guard for dtDetail_ColumnChanged. That handler writes back into the row it is
        /// handling, so it sets this to false while it works and resets it in finally.
        /// </summary>
        private bool DetailHasChange;
        /// <summary>
        /// Number of decimal places read from the SysDecime parameter. It sets both the rounding of
        /// detail amounts and the number of zeros in every amount format string.
        /// </summary>
        private int strDecime;
        /// <summary>
        /// Read again through GetParValue on each access, with the accounting standard appended to
        /// the key. An empty value means no close date is set, and only then are opening-balance
        /// details editable.
        /// </summary>
        private string accCloseDate => objUtility.GetParValue(("accCloseDate") + AccStandard);
        /// <summary>
        /// Debit total of the balance list, set only by AdjustDecimalFormat. It starts at 0, so
        /// before the first sum it equals CAMT.
        /// </summary>
        private decimal DAMT;
        /// <summary>
        /// Credit total of the balance list. Comparing it with DAMT decides the imbalance warning
        /// and whether the carry-forward button is enabled.
        /// </summary>
        private decimal CAMT;

        public frmBAS120()
        {
            // Builds the designer controls and wires their events. Data binding does not happen
            // until RunLoadData.
            InitializeComponent();
        }

        // Property
        public int TabPageIndex { get { return tabpageIndex; } set { tabpageIndex = value; } }

        // 上次清除開帳的紀錄
        private string LastTimeEvent => objBAS120.GetClearCloseAccountLog();
        #region Ucontrols.TreeView
        /// <summary>
        /// Expands or collapses the whole tree to match the checkbox. GenerateUcTreeView calls it
        /// after a rebuild so the new nodes follow the user's choice.
        /// </summary>
        private void AutoOpenTree()
        {
            // Checked expands every node; unchecked collapses them all, including nodes the user
            // opened by hand.
            if (chkOpenTree.Checked == true)
                ucTree.ExpandAll();
            else
                ucTree.CollapseAll();
        }

        /// <summary>
        /// Rebuilds the class tree from four linked views: first class to second, second to third,
        /// third to fourth, and fourth class to account items. At each level a node is created only
        /// when the ID differs from the previous row's ID, so repeated IDs in consecutive rows fold
        /// into a single node.
        /// </summary>
        private void GenerateUcTreeView()
        {
            DataSet ds = new DataSet();
            // The dataset holds one table per tree level, named after the relations between class
            // tables. The first table drives the top level.
            ds = objBAS120.GetTreeData();

            // Each view comes from its own copy of the dataset. Changing the RowFilter of one
            // level inside the nested loops then never changes the rows that an outer loop is
            // still walking.
            DataView dvFirstSecCls = ds.Copy().Tables["AccFirstClass.FirstSecondClass"].DefaultView;
            DataView dvSecThirdCls = ds.Copy().Tables["AccSecondClass.SecondThirdClass"].DefaultView;
            DataView dvThirdFourthCls = ds.Copy().Tables["AccThirdClass.ThirdFourthClass"].DefaultView;
            DataView dvItem = ds.Copy().Tables["AccFourthClass.FourthItem"].DefaultView;

            string strItemid = "";
            string strSTCid = "";
            string strSTCidBefore = "";
            string strFCid = "";
            string strFCidBefore = "";
            string strTTCid = "";            
            string strTTCidBefore = "";
            string strFTCid = "";
            string strFTCidBefore = "";

            // Drops the selection before the node collection is emptied, so no selected node is
            // left pointing into the old tree.
            ucTree.SelectedNode = null;
            ucTree.Nodes.Clear();
            
            for (int f = 0; f <= ds.Tables[0].Rows.Count - 1; f++) //第一類
            {
                // A DBNull class ID becomes an empty string. The filter below then switches to IS
                // NULL so rows with no class still find their children.
                strFCid = ds.Tables[0].Rows[f]["FirstClassID"].GetType() == typeof(DBNull) ? "" : ds.Tables[0].Rows[f]["FirstClassID"].ToString();
                if (strFCidBefore != strFCid)
                {
                    // Node names are dot-joined paths of IDs. For example, first class 1, second
                    // 11, third 111 and fourth 1111 give the fourth-level name 1.11.111.1111, and
                    // an item 111101 under it gets 1.11.111.1111.111101.
                    strFCidBefore = strFCid;
                    TreeNode Nodes_STC = new TreeNode();
                    Nodes_STC.Name = strFCidBefore;
                    Nodes_STC.Text = strFCidBefore + " " + ds.Tables[0].Rows[f]["FirstClassChineseName"].ToString();

                    // The ID is placed inside quotes in the filter text, so the view keeps only
                    // the second-class rows of this first class.
                    if (strFCid != "")
                        dvFirstSecCls.RowFilter = "FirstClassID = '" + strFCidBefore + "'";
                    else
                        dvFirstSecCls.RowFilter = "FirstClassID IS NULL ";

                    // Sentinel value that no real ID is expected to equal, so the first child row
                    // always starts a new second-level node. It is reset under every parent.
                    strSTCidBefore = "Nothing";

                    // show Second Class List ....
                    for (int s = 0; s <= dvFirstSecCls.Count - 1; s++)
                    {
                        strSTCid = dvFirstSecCls[s]["SecondClassID"].GetType() == typeof(System.DBNull) ? "" : dvFirstSecCls[s]["SecondClassID"].ToString();

                        if (strSTCidBefore != strSTCid) //第二類
                        {
                            strSTCidBefore = strSTCid;
                            TreeNode Nodes_TC = new TreeNode();
                            Nodes_TC.Name = strFCidBefore + "." + strSTCidBefore;
                            Nodes_TC.Text = strSTCidBefore + " " + dvFirstSecCls[s]["SecondClassChineseName"].ToString();

                            if (strSTCid != "")
                                dvSecThirdCls.RowFilter = "SecondClassID = '" + strSTCidBefore + "'";
                            else
                                dvSecThirdCls.RowFilter = "SecondClassID IS NULL ";

                            // Same sentinel reset for the third level under the current
                            // second-class node.
                            strTTCidBefore = "Nothing";

                            for (int n = 0; n <= dvSecThirdCls.Count - 1; n++)
                            {
                                strTTCid = dvSecThirdCls[n]["ThirdClassID"].GetType() == typeof(System.DBNull) ? "" : dvSecThirdCls[n]["ThirdClassID"].ToString();

                                if (strTTCidBefore != strTTCid) //第三類
                                {
                                    strTTCidBefore = strTTCid;
                                    TreeNode Nodes_TTC = new TreeNode();
                                    Nodes_TTC.Name = strFCidBefore + "." + strSTCidBefore + "." + strTTCidBefore;
                                    Nodes_TTC.Text = strTTCidBefore + " " + dvSecThirdCls[n]["ThirdClassChineseName"].ToString();

                                    if (strTTCid != "")
                                        dvThirdFourthCls.RowFilter = "ThirdClassID = '" + strTTCidBefore + "'";
                                    else
                                        dvThirdFourthCls.RowFilter = "ThirdClassID IS NULL ";

                                    // Same sentinel reset for the fourth level under the current
                                    // third-class node.
                                    strFTCidBefore = "Nothing";

                                    for (int t = 0; t <= dvThirdFourthCls.Count - 1; t++)
                                    {
                                        strFTCid = dvThirdFourthCls[t]["FourthClassID"].GetType() == typeof(System.DBNull) ? "" : dvThirdFourthCls[t]["FourthClassID"].ToString();

                                        if (strFTCidBefore != strFTCid) //第四類
                                        {
                                            strFTCidBefore = strFTCid;
                                            TreeNode Nodes_FTC = new TreeNode();
                                            Nodes_FTC.Name = strFCidBefore + "." + strSTCidBefore + "." + strTTCidBefore + "." + strFTCidBefore;
                                            Nodes_FTC.Text = strFTCidBefore + " " + dvThirdFourthCls[t]["FourthClassChineseName"].ToString();

                                            if (strFTCid != "")
                                                dvItem.RowFilter = "FourthClassID = '" + strFTCidBefore + "'";
                                            else
                                                dvItem.RowFilter = "FourthClassID IS NULL ";

                                            // Every matching item row gets its own node, with no
                                            // duplicate check at this level. Item nodes are the
                                            // only ones with a Tag, and ucTree_AfterSelect relies
                                            // on that Tag to tell them apart from class nodes.
                                            for (int v = 0; v <= dvItem.Count - 1; v++)
                                            {
                                                TreeNode Nodes_Item = new TreeNode();
                                                // Blue text marks account items so they stand apart
                                                // from class nodes.
                                                Nodes_Item.ForeColor = System.Drawing.Color.Blue;
                                                strItemid = dvItem[v]["ItemID"].ToString();
                                                Nodes_Item.Tag = strItemid;
                                                // MoveTreeSelection finds this node by rebuilding
                                                // exactly this key: the fourth-class node name plus
                                                // a dot plus the ItemID.
                                                Nodes_Item.Name = strFCidBefore + "."+ strSTCidBefore + "."+ strTTCidBefore + "."+ strFTCidBefore + "."+ strItemid;
                                                Nodes_Item.Text = dvItem[v]["ItemID"].ToString() + "  " + dvItem[v]["ItemChineseName"].ToString();
                                                Nodes_FTC.Nodes.Add(Nodes_Item);
                                            }

                                            // The fourth-class node is attached even when no items
                                            // matched, so empty classes still appear and can
                                            // receive new items through the context menu.
                                            Nodes_TTC.Nodes.Add(Nodes_FTC);
                                        }
                                    }

                                    Nodes_TC.Nodes.Add(Nodes_TTC);
                                }
                            }

                            Nodes_STC.Nodes.Add(Nodes_TC);
                        }
                    }

                    // A failure while adding one top-level node is reported with code #0002. The
                    // loop then continues with the remaining first classes.
                    try
                    {
                        ucTree.Nodes.Add(Nodes_STC);
                    }
                    catch (Exception e)
                    {
                        IFMessage.Show(e.Message.ToString() + "#0002", "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                    }
                }
            }

            // Re-applies the expand or collapse choice to the freshly built nodes.
            AutoOpenTree();
        }
        #endregion Ucontrols.TreeView

        #region Ucontrols.CONTROL
        /// <summary>
        /// In the two adding modes, looks up the typed fourth-class code and prefills the item
        /// fields. In Browse and Cancel it only restores visibility and enabled states.
        /// </summary>
        private void txFourthClassID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Trimmed copy used for the lookup. An empty code clears the dependent fields instead
            // of querying.
            string FourthClassID = txFourthClassID.Text.Trim();
            switch (CurrActionMode)
            {
                case FormActionMode.Adding:
                case FormActionMode.AddingDetail:
                    try
                    {
                        if (!string.IsNullOrEmpty(FourthClassID))
                        {
                            // Fetches the class name and its SysDC for the typed code. An empty
                            // name means the class does not exist.
                            string s = objGetData.GetDataValue(FourthClassID, "FourthClassChineseName", "FourthClassID");
                            string dc = objGetData.GetDataValue(FourthClassID, "SysDC", "FourthClassID");

                            if (!string.IsNullOrEmpty(s))
                            {
                                txFourthClassID.Text = FourthClassID;
                                lblFourthClassChineseName.Text = s;
                                // The item code starts as the class code because
                                // txItemID_Validating later requires the item to begin with that
                                // code.
                                txItemID.Text = txFourthClassID.Text;
                                txItemChineseName.Text = s;
                                // A stored SysDC on the class wins. Otherwise the side is derived
                                // from the first digit of the code.
                                if (!string.IsNullOrEmpty(dc))
                                {
                                    labelDC.Text = dc;
                                }
                                else
                                {
                                    // Codes starting with 1 default to FALSE, which radioDr_Click
                                    // maps to the debit radio; any other first digit defaults to
                                    // TRUE, the credit side. The code is known to be non-empty
                                    // here, so Substring(0, 1) cannot fail.
                                    if (FourthClassID.Substring(0, 1) == "1")
                                        labelDC.Text = "FALSE";
                                    else
                                        labelDC.Text = "TRUE";
                                }

                                lbmessage.Visible = false;
                            }
                            else
                            {
                                // An unknown class shows the red notice and empties the derived
                                // item fields. The event is not cancelled, so focus is put back on
                                // the box explicitly.
                                lbmessage.Text = "此類別代碼不存在，請新增！";
                                lbmessage.Visible = true;
                                lblFourthClassChineseName.Visible = false;
                                txItemID.Text = "";
                                txItemChineseName.Text = "";
                                txFourthClassID.Focus();
                            }
                        }
                        else
                        {
                            lblFourthClassChineseName.Text = "";
                            txItemID.Text = "";
                        }
                    }
                    catch (Exception ex)
                    {
                        // A lookup exception is reported with code #0003 and the rest of the form
                        // is left as it was.
                        IFMessage.Show(ex.Message.ToString() + "#0003", "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                    }
                    break;

                case FormActionMode.Brows:
                case FormActionMode.Cancel:
                    // After browsing or cancelling, hides the unknown-class notice and re-enables
                    // the item entry fields.
                    lbmessage.Visible = false;
                    lblFourthClassChineseName.Visible = true;
                    txItemID.Enabled = true;
                    cboID.Enabled = true;
                    txItemChineseName.Enabled = true;
                    txNotes.Enabled = true;
                    break;

                case FormActionMode.Editing:
                    // Editing keeps the class fixed, so it returns without refreshing the tooltip.
                    return;

                default:
                    return;
            }
            // Reached only from the adding, browse and cancel branches. It shortens or shows the
            // full class name.
            toolTip_Popup();
        }
        /// <summary>
        /// In the adding modes, checks the item code in this order: no whitespace, not a duplicate,
        /// a forced non-transaction flag for the 33 prefix, minimum length, and a prefix equal to
        /// the class code. Each failed check shows a message and breaks out of the switch without
        /// cancelling the event.
        /// </summary>
        private void txItemID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            switch (CurrActionMode)
            {
                case FormActionMode.Adding:
                case FormActionMode.AddingDetail:
                    try
                    {
                        // Upper-cased and trimmed for the checks only; the text box keeps what the
                        // user typed.
                        string strHistoryID = txItemID.Text.ToUpper().Trim();

                        if (strHistoryID != "")
                        {
                            if (CurrActionMode == FormActionMode.Adding || CurrActionMode == FormActionMode.AddingDetail || CurrActionMode == FormActionMode.Editing)
                            {
                                // The pattern runs on the untrimmed text, so leading and trailing
                                // spaces are rejected as well as inner ones.
                                Regex r = new Regex(@"\s+");
                                r.Match(txItemID.Text);
                                if (r.Matches(txItemID.Text).Count > 0)
                                {
                                    IFMessage.Show("編號中不能有空白！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                    txItemID.Select();
                                    break;
                                }
                            }

                            // 檢查科目代碼是否重複
                            if (!objBAS120.CheckDuplicate(strHistoryID))
                            {
                                // BAS120.CheckDuplicate returning false is what marks the code as
                                // already used.
                                IFMessage.Show("會計科目輸入重覆", "訊息", IFMessageBoxButtons.OK,IFMessageBoxIcon.Information);
                                txItemID.Select();
                                break;
                            }

                            // 33開頭的科目自動改為非交易科目
                            if (strHistoryID.Substring(0, 2) == "33")
                            {
                                // Substring(0, 2) needs at least two characters. A one-character
                                // code throws, and the catch reports it with code #0001.
                                chkTorF.Checked = false;
                            }
                            if (AccStandard == "IFRS")
                            {
                                // IFRS codes are checked against a six-character class prefix and
                                // other standards against four. For example, under a non-IFRS
                                // standard, class 1101 accepts item 110102 but rejects 120102.
                                if (strHistoryID.Length < 6)
                                {
                                    IFMessage.Show("會計科目不可少於六碼", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                    txItemID.Select();
                                    break;
                                }
                                if (strHistoryID.Substring(0, 6) != txFourthClassID.Text.Trim())
                                {
                                    IFMessage.Show("會計科目前六碼須與會計類別一致", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                    // In AddingDetail, the pending master edit is rolled back when
                                    // the prefix does not match. In Adding, the typed values are
                                    // kept.
                                    if (CurrActionMode != FormActionMode.Adding)
                                        bmMaster.CancelCurrentEdit();
                                    txItemID.Select();
                                    break;
                                }

                                // Besides writing the fields into the row, SaveMasterData ends the
                                // current edit, switches the action mode and resets the detail
                                // grid's read-only state.
                                if (CurrActionMode == FormActionMode.Adding)
                                {
                                    // 編號或名稱修改時先寫回資料列再判斷中文名稱的空值狀況，要不然資料會被清掉
                                    this.SaveMasterData();
                                }

                                // 四級類碼也帶入四級類碼的名稱
                                if (txItemChineseName.Text.Trim() == "")
                                {
                                    // An empty name takes the fourth class's name so a new item
                                    // always starts with one.
                                    txItemChineseName.Text = objGetData.GetClassValue_CH(txFourthClassID.Text.Trim());
                                }
                            }
                            else
                            {
                                // Same checks as the IFRS branch, with a four-character prefix.
                                if (strHistoryID.Length < 4)
                                {
                                    IFMessage.Show("會計科目不可少於四碼", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                    txItemID.Select();
                                    break;
                                }
                                if (strHistoryID.Substring(0, 4) != txFourthClassID.Text.Trim())
                                {
                                    IFMessage.Show("會計科目前四碼須與會計類別一致", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                    if (CurrActionMode != FormActionMode.Adding)
                                        bmMaster.CancelCurrentEdit();
                                    txItemID.Select();
                                    break;
                                }

                                if (CurrActionMode == FormActionMode.Adding)
                                {
                                    // 編號或名稱修改時先寫回資料列再判斷中文名稱的空值狀況，要不然資料會被清掉
                                    this.SaveMasterData();
                                }

                                // 四級類碼也帶入四級類碼的名稱
                                if (txItemChineseName.Text.Trim() == "")
                                {
                                    txItemChineseName.Text = objGetData.GetClassValue_CH(txFourthClassID.Text.Trim());
                                }
                            }                            
                        }
                    }
                    catch (Exception ex)
                    {
                        IFMessage.Show(ex.Message.ToString() + "#0001", "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                    }

                    break;

                default:
                    break;
            }

        }
        private void cboClassID_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Clicking the class combo opens the selection dialog instead of a dropdown list.
            ShowSelectForm(sender);
        }
        #endregion Ucontrols.CONTROL

        #region Ucontrols.Button Function
        /// <summary>
        /// Adds opening-balance department rows to the current account. Items that are
        /// retained-earnings adjustments or of classes 4 to 9 are refused, and departments already
        /// present on the account are rejected.
        /// </summary>
        private void btnadd_dep_Click(object sender, System.EventArgs e)
        {
            // 避免 結束修改顯示錯誤訊息，但不將新增的資料清除的bug
            bmMaster.EndCurrentEdit();

            if (string.IsNullOrEmpty(txItemID.Text.ToString()))
            {
                return;
            }
            // The acc330203 parameter holds an item code. It is compared with the first four
            // characters under EAS and the first six under IFRS, and other standards skip this
            // check.
            string TransitoryItemID = objUtility.GetParValue("acc330203");
            // 新增開帳餘額不開放留存盈餘科目(及時進來也無法挑選到)
            if (AccStandard == "EAS" && txItemID.Text.Substring(0, 4) == TransitoryItemID)
            {
                IFMessage.Show("上年度損益調整無法新增開帳餘額，請改以累積盈虧科目進行開帳", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                return;
            }
            else if (AccStandard == "IFRS" && txItemID.Text.Substring(0, 6) == TransitoryItemID)
            {
                IFMessage.Show("上年度損益調整無法新增開帳餘額，請改以累積盈虧科目進行開帳", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                return;
            }

            // 新增開帳餘額不開放收益(新增)與費損科目(併入留存盈虧科目)
            if (Convert.ToInt32(txItemID.Text.Substring(0, 1)) >= 4 & Convert.ToInt32(txItemID.Text.Substring(0, 1)) <= 9)
            {
                IFMessage.Show("第四 ~ 九類科目無法新增開帳餘額", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                return;
            }

            // 選擇部門代碼
            frmSelectData frmSelDepNo = new frmSelectData("DepNo", true, 0, false);
            // The dialog is opened for DepNo with its second argument set to true, and the loop
            // below reads SelectedRows from it, so several departments can be returned. Cells 0
            // and 1 of each row are read as number and name.
            frmSelDepNo.SetParentForm = this;
            try
            {
                // Only OK continues; any other result adds nothing.
                if (frmSelDepNo.ShowDialog() == DialogResult.OK)
                {
                    // Mono's grid fails on a row added in code while it shows its own new row,
                    // and lists each such row twice until its list is refreshed.
                    bool allowAdd = DataGrid1.AllowUserToAddRows;
                    DataGrid1.AllowUserToAddRows = false;
                    foreach (DataGridViewRow drvSelected in frmSelDepNo.SelectedRows)
                    {
                        // Checks each picked department against the current account's existing
                        // rows. The first duplicate ends the whole method at once, and departments
                        // added earlier in the same pass stay.
                        foreach (DataRow row_Detail in ((DataRowView)BMaster.Current).Row.GetChildRows("MasterDetail"))
                        {
                            if (row_Detail["DepNo"].ToString() == drvSelected.Cells[0].Value.ToString())
                            {
                                IFMessage.Show("部門重覆!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                return;
                            }
                        }
                        // Adding through the relation-bound manager links the new row to the
                        // current master. Setting DepNo then raises dtDetail_ColumnChanged, which
                        // looks the department name up again.
                        bmDetail.AddNew();
                        DataRow cur = ((DataRowView)bmDetail.Current).Row;
                        cur["DepNo"] = drvSelected.Cells[0].Value;
                        cur["DepName"] = drvSelected.Cells[1].Value;
                        // Ends the edit on each new row so the next AddNew does not replace it.
                        bmDetail.EndCurrentEdit();
                    }
                    ((CurrencyManager)bmDetail).Refresh();
                    // Puts back the user-add setting saved before the loop.
                    DataGrid1.AllowUserToAddRows = allowAdd;
                }
            }
            catch (InvalidOperationException)
            {
                // InvalidOperationException from the dialog or the binding is reported as an
                // invalid selection.
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
        private void btndelete_dep_Click(object sender, System.EventArgs e)
        {
            // With no rows there is no current position to remove.
            if (DataGrid1.RowCount == 0)
                return;
            try
            {
                // Removes the detail row at the current grid position. It disappears from the
                // dataset only when the save later sends the children.
                bmDetail.RemoveAt(bmDetail.Position);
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
        #endregion Ucontrols.Button Function

        #region Ucontrol.Event
        /// <summary>
        /// 展開Tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOpenTree_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the checkbox at once instead of waiting for the next tree rebuild.
            AutoOpenTree();
        }
        /// <summary>
        /// 下拉科目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboID_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The combo lists the master rows in the same order, so its index is used as the
            // master position. The bound txItemID then shows the new account, which the tree
            // selection uses.
            bmMaster.Position = cboID.SelectedIndex;
            MoveTreeSelection(txItemID.Text.Trim());
            toolTip_Popup();
        }
        /// <summary>
        /// 批次新增科目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butAddAccItem_Click(object sender, EventArgs e)
        {
            // A batch-add dialog. Only an OK result reloads, so cancelling leaves the current
            // position and tree alone.
            Form frmAddAccItem = new frmAddAccItem();
            // The tree and the list show the accounts just added.
            if (frmAddAccItem.ShowDialog() == DialogResult.OK)
                RunLoadData();
        }
        /// <summary>
        /// Reloads the opening-balance list, recomputes both totals and warns when debit and credit
        /// differ.
        /// </summary>
        private void butBal_Click(object sender, EventArgs e)
        {
            ds = objBAS120.CDBalance();
            // Columns come from the designer, so only the bound fields appear.
            DataGrid2.AutoGenerateColumns = false;
            this.DataGrid2.DataSource = ds;
            this.DataGrid2.DataMember = "AccItem";

            // Sets DAMT and CAMT; the comparison below depends on this call.
            AdjustDecimalFormat();

            if (DAMT != CAMT)
            {
                IFMessage.Show("開帳借貸不平衡，請先確認開帳科目是否借貸平衡。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
            }
        }
        #endregion Ucontrol.Event

        #region Ucontrols.Function
        /// <summary>
        /// 下拉類別
        /// </summary>
        /// <param name="sender"></param>
        private void ShowSelectForm(object sender)
        {
            // The selector type comes from the combo's name without its three-letter prefix;
            // cboClassID, for example, gives ClassID.
            frmSelectData objSelect = new frmSelectData(((ComboBox)sender).Name.ToString().Substring(3), false, 0, false);
            objSelect.SetParentForm = this;
            try
            {
                string strName = ((ComboBox)sender).Name.ToString();
                switch (strName)
                {
                    case "cboClassID":

                        string strdc = "";
                        objSelect.OriDataID = txFourthClassID.Text;
                        // Needs OK plus a non-empty code and name. DataName1 carries the class's
                        // debit/credit setting.
                        if (objSelect.ShowDialog() == DialogResult.OK && objSelect.DataID != "" && objSelect.DataName != "")
                        {
                            txFourthClassID.Text = objSelect.DataID;
                            lblFourthClassChineseName.Text = objSelect.DataName;
                            txItemID.Text = objSelect.DataID;
                            txItemChineseName.Text = objSelect.DataName;
                            strdc = objSelect.DataName1;
                            lbmessage.Visible = false;

                            // Same default rule as the validator: a missing setting gives FALSE
                            // for codes starting with 1 and TRUE otherwise.
                            if (!string.IsNullOrEmpty(strdc))
                                labelDC.Text = strdc;
                            else
                            {
                                if (objSelect.DataID.Substring(0, 1) == "1")
                                    labelDC.Text = "FALSE";
                                else
                                    labelDC.Text = "TRUE";
                            }
                            // Moving focus to the item code means its Validating handler runs when
                            // the user leaves it.
                            txItemID.Focus();
                        }
                        break;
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
        /// <summary>
        /// Writes the visible field values into the current master row explicitly, then commits it.
        /// It does not wait for the text boxes' own binding push.
        /// </summary>
        private void SaveMasterData()
        {
            DataRow row_Master = ((DataRowView)this.BMaster.Current).Row;
            row_Master["ItemID"] = this.txItemID.Text;
            row_Master["FourthClassID"] = this.txFourthClassID.Text;
            row_Master["ItemChineseName"] = this.txItemChineseName.Text;
            row_Master["Notes"] = this.txNotes.Text;
            // Checkboxes are copied as booleans into AccTorF and IsClose.
            row_Master["AccTorF"] = this.chkTorF.Checked;
            row_Master["IsClose"] = this.chkClose.Checked;
            // Upper-cased so it matches the TRUE and FALSE values compared elsewhere.
            row_Master["CusDC"] = this.labelDC.Text.ToUpper();
            bmMaster.EndCurrentEdit();
            // Base-class mode switch, called after the row is committed.
            this.ChangeActionMode();

            // 沒有結帳才允許編輯
            if (accCloseDate == "")
            {
                this.ChangeDataGridViewState();
            }
            else
            {
                this.DataGrid1.Enabled = false;
            }
        }
        /// <summary>
        /// Makes both amount columns and the notes column read-only, then opens them again only in
        /// Editing, Adding or AddingDetail. Any other mode leaves them locked.
        /// </summary>
        private void ChangeDataGridViewState()
        {
            this.dCBalance.ReadOnly = true;
            this.dDBalance.ReadOnly = true;
            this.dNotes.ReadOnly = true;

            if (CurrActionMode == FormActionMode.Editing)
            {
                this.dCBalance.ReadOnly = false;
                this.dDBalance.ReadOnly = false;
                this.dNotes.ReadOnly = false;
            }
            else if (CurrActionMode == FormActionMode.Adding || CurrActionMode == FormActionMode.AddingDetail)
            {
                this.dCBalance.ReadOnly = false;
                this.dDBalance.ReadOnly = false;
                this.dNotes.ReadOnly = false;
            }
        }

        // 檢查明細資料(20080626)
        private bool CheckDetailData()
        {
            // Returns true when a problem is found, and the caller stops the save. An empty detail
            // list (position -1) counts as valid.
            if (bmDetail.Position == -1)
            {
                return false;
            }
            DataRow row_Master = ((DataRowView)this.BMaster.Current).Row;
            // With no opening year set, the save is blocked after the warning.
            if (objUtility.GetParValue("accStart") == "")
            {
                IFMessage.Show("開帳年度未設定，請至會計系統參數設定作業設定開帳年度!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return true;
            }
            // Checks each department row of the current account and stops at the first error. The
            // error is shown through RowError on that row.
            foreach (DataRow row_Detail in row_Master.GetChildRows("MasterDetail"))
            {
                if (row_Detail["DepNo"].ToString() == "")
                {
                    row_Detail.RowError = "部門不可空白!";
                    return true;
                }

                if (Convert.ToDecimal(row_Detail["DBalance"]) < 0)
                {
                    row_Detail.RowError = "借方金額不可為負數！";
                    return true;
                }

                if (Convert.ToDecimal(row_Detail["CBalance"]) < 0)
                {
                    row_Detail.RowError = "貸方金額不可為負數！";
                    return true;
                }

                // A row may carry either a debit or a credit. For example, debit 100 with credit
                // 50 fails, while debit 100 with credit 0 passes.
                if (Convert.ToDecimal(row_Detail["DBalance"]) != 0 & Convert.ToDecimal(row_Detail["CBalance"]) != 0)
                {
                    row_Detail.RowError = "借貸金額，請擇一輸入！";
                    return true;
                }
                // A row that passes drops any error left from an earlier attempt.
                row_Detail.ClearErrors();
            }
            return false;
        }
        #endregion Ucontrols.Function

        #region overrideFunctions
        /// <summary>
        /// Rebuilds the tree, creates a new dataset, binds every control, sets column defaults,
        /// stores the binding managers, hands the dataset to the base class and selects the start
        /// tab. Any exception is shown and the load stops there.
        /// </summary>
        protected override void RunLoadData()
        {
            try
            {
                DataGrid1.ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
                // Base helper applied to the whole form before the controls are bound.
                this.SetTextBoxSelectionLength(this);

                GenerateUcTreeView();

                dsBAS120 = objBAS120.CreateDataSet();

                // Each text box in the group binds to the AccItem column named by the box's name
                // minus its two-letter prefix. txItemID gives ItemID and txNotes gives Notes, so
                // renaming a box changes the column it binds to.
                foreach (object con in groupBox1.Controls)
                    if (con.GetType().Name.ToUpper() == "TEXTBOX")
                    {
                        TextBox txBox = (TextBox)con;
                        txBox.DataBindings.Clear();
                        txBox.DataBindings.Add(new Binding("Text", dsBAS120, "AccItem." + txBox.Name.ToString().Substring(2)));
                    }

                DataGrid1.AutoGenerateColumns = false;
                DataGrid1.DataSource = dsBAS120;
                // The relation path makes the grid show only the current account's department rows
                // and follow master moves.
                DataGrid1.DataMember = "AccItem.MasterDetail";

                // Labels and checkboxes are bound by hand because the loop above handles only text
                // boxes.
                lblFourthClassChineseName.DataBindings.Clear();
                lblFourthClassChineseName.DataBindings.Add(new Binding("Text", dsBAS120, "AccItem.FourthClassChineseName"));
                labelDC.DataBindings.Clear();
                labelDC.DataBindings.Add(new Binding("Text", dsBAS120, "AccItem.CusDC"));

                cboID.DataSource = dsBAS120;
                cboID.ValueMember = "AccItem.ItemID";

                chkTorF.DataBindings.Clear();
                chkTorF.DataBindings.Add(new Binding("Checked", dsBAS120, "AccItem.AccTorF"));

                chkClose.DataBindings.Clear();
                chkClose.DataBindings.Add(new Binding("Checked", dsBAS120, "AccItem.IsClose"));

                // Defaults keep new rows free of DBNull. The amount conversions in the detail
                // checks and in ComputeAMT rely on that. A new account starts as a transaction
                // account (AccTorF 1) with CusDC 0, which labelDC_TextChanged shows as credit.
                dsBAS120.Tables["AccItem"].Columns["ItemID"].DefaultValue = "";
                dsBAS120.Tables["AccItem"].Columns["ItemChineseName"].DefaultValue = "";
                dsBAS120.Tables["AccItem"].Columns["FourthClassID"].DefaultValue = "";
                dsBAS120.Tables["AccItem"].Columns["Notes"].DefaultValue = "";
                dsBAS120.Tables["AccItem"].Columns["AccTorF"].DefaultValue = 1;
                dsBAS120.Tables["AccItem"].Columns["DBalance"].DefaultValue = 0;
                dsBAS120.Tables["AccItem"].Columns["CBalance"].DefaultValue = 0;
                dsBAS120.Tables["AccItem"].Columns["IsClose"].DefaultValue = 0;
                dsBAS120.Tables["AccItem"].Columns["CusDC"].DefaultValue = 0;

                dsBAS120.Tables["AccItemDetail"].Columns["ItemID"].DefaultValue = "";
                dsBAS120.Tables["AccItemDetail"].Columns["DepNo"].DefaultValue = "";
                dsBAS120.Tables["AccItemDetail"].Columns["DBalance"].DefaultValue = 0;
                dsBAS120.Tables["AccItemDetail"].Columns["CBalance"].DefaultValue = 0;
                dsBAS120.Tables["AccItemDetail"].Columns["DepName"].DefaultValue = "";
                dsBAS120.Tables["AccItemDetail"].Columns["Notes"].DefaultValue = "";

                // Uses the same data source and path strings as the bindings, so these are the
                // very managers the bound controls follow.
                bmMaster = this.BindingContext[dsBAS120, "AccItem"];
                bmDetail = this.BindingContext[dsBAS120, "AccItem.MasterDetail"];
                dtMaster = dsBAS120.Tables["AccItem"];
                dtDetail = dsBAS120.Tables["AccItemDetail"];

                //將資料集與處理物件傳給基底類別
                InitDataAccessObject(dsBAS120, "AccItem", "AccItemDetail", objBAS120);
                txItemID.Focus();

                // The dataset is new on each load, so the handler is attached once to each new
                // detail table.
                dtDetail.ColumnChanged += new DataColumnChangeEventHandler(dtDetail_ColumnChanged);
                // Turns the column-change handler on.
                DetailHasChange = true;
                // An empty or non-numeric parameter throws here and is reported by the catch
                // below.
                strDecime = Convert.ToInt32(objUtility.GetParValue("SysDecime"));

                toolTip_Popup();

                // Chooses the start tab from the property. A value other than 0 or 1 shows the
                // first tab but returns before RunControlEnabled runs.
                switch (TabPageIndex)
                {
                    case 0:
                        tabControl1.SelectedIndex = 0;
                        break;
                    case 1:
                        tabControl1.SelectedIndex = 1;
                        break;
                    default:
                        tabControl1.SelectedIndex = 0;
                        return;
                }

                RunControlEnabled();
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
        protected override void ShowMessageNoNullAllowed(string ColumnID)
        {
            //checkMustEntryColumn方法,發生傳來的欄位名稱只是一個簡稱,沒有中文名稱,此方法加強錯誤警告,將簡稱轉成中文名稱
            ACCPub.ErrorCatch objErrorCatch = new ACCPub.ErrorCatch();
            // Turns the short column ID into its Chinese field name before the base class shows
            // the message.
            string strCHName = objErrorCatch.GetCHFieldName(ColumnID);

            base.ShowMessageNoNullAllowed(strCHName);
        }
        /// <summary>
        /// Sets enabled and read-only states for the current action mode. Whether a close date is
        /// set decides if opening-balance details can change, and DAMT against CAMT together with
        /// the voucher and balance checks add further locks.
        /// </summary>
        protected override void RunControlEnabled()
        {
            // Base helper applied first to the whole main panel; the lines below then override
            // single controls.
            this.SetControlEnabled(pnlMain);
            DataGrid1.Enabled = true;
            btnadd.Enabled = true;
            btndelete.Enabled = true;

            InitButtonHide(ButtonType.DataVoid, false);
            InitButtonHide(ButtonType.DataVoid, false);

            // 一般情況按下Cancel鍵，取消此次編輯的動作，回復至編輯前的狀態 
            // 特殊部分會有1個例外：
            // 1.已經使用於傳票                         不允許取消交易科目
            // 2.系統科目（含現金科目）                 不允許取消交易科目
            // 3.屬於系統結轉科目，且是挑選其中科目    不允許取消交易科目


            // 尚未結帳才允許編輯開帳明細
            if (accCloseDate == "")
            {
                // Without a close date: carry-forward only outside editing, department add and
                // delete only while editing, and clear-down always off.
                this.ChangeDataGridViewState();

                btnCreatStartAccount.Enabled = (CurrActionMode == FormActionMode.Adding || CurrActionMode == FormActionMode.Editing || CurrActionMode == FormActionMode.AddingDetail) ? false : true;
                btnadd.Enabled = CurrActionMode == FormActionMode.Adding || CurrActionMode == FormActionMode.AddingDetail || CurrActionMode == FormActionMode.Editing ? true : false;
                btndelete.Enabled = CurrActionMode == FormActionMode.Adding || CurrActionMode == FormActionMode.AddingDetail || CurrActionMode == FormActionMode.Editing ? true : false;
                btnClearClose.Enabled = false;
            }
            else
            {
                DataGrid1.Enabled = false;
                btnadd.Enabled = false;
                btndelete.Enabled = false;
                btnCreatStartAccount.Enabled = false;
                // After closing, clear-down needs a non-empty last log entry that is neither of
                // the two listed events. btnClearClose_Click applies the same test before it runs.
                btnClearClose.Enabled = (LastTimeEvent != "進行切換會計準則" && LastTimeEvent != "清除會計年度結轉" && LastTimeEvent != "");
            }

            // Class and item codes can be typed only while adding a new account; in all other
            // modes they are read-only.
            txFourthClassID.ReadOnly = CurrActionMode == FormActionMode.Adding ? false : true;
            txItemID.ReadOnly = CurrActionMode == FormActionMode.Adding ? false : true;
            txItemChineseName.Enabled = CurrActionMode == FormActionMode.Brows || CurrActionMode == FormActionMode.None || CurrActionMode == FormActionMode.Cancel ? false : true;
            txNotes.Enabled = CurrActionMode == FormActionMode.Brows || CurrActionMode == FormActionMode.None || CurrActionMode == FormActionMode.Cancel ? false : true;
            chkTorF.Enabled = CurrActionMode == FormActionMode.Adding || CurrActionMode == FormActionMode.Editing ? true : false;
            chkClose.Enabled = CurrActionMode == FormActionMode.Adding || CurrActionMode == FormActionMode.Editing ? true : false;
            butBal.Enabled = CurrActionMode == FormActionMode.Adding || CurrActionMode == FormActionMode.Editing || CurrActionMode == FormActionMode.AddingDetail ? false : true;
            butAddAccItem.Enabled = CurrActionMode == FormActionMode.Adding || CurrActionMode == FormActionMode.Editing || CurrActionMode == FormActionMode.AddingDetail ? false : true;

            cboID.Enabled = CurrActionMode == FormActionMode.Adding || CurrActionMode == FormActionMode.Editing || CurrActionMode == FormActionMode.AddingDetail ? false : true;
            cboClassID.Enabled = CurrActionMode == FormActionMode.Adding ? true : false;
            ucTree.Enabled = CurrActionMode == FormActionMode.Adding ? false : true;
            // The class-maintenance button is off only in Editing; it stays on while browsing and
            // adding.
            butAddforthclass.Enabled = CurrActionMode == FormActionMode.Editing ? false : true;
            
            // Uses the totals from the last AdjustDecimalFormat. If the balance tab has never been
            // summed, both are 0 and this does not block.
            if (DAMT != CAMT)
            {
                btnCreatStartAccount.Enabled = false;
            }

            radioCr.Enabled = CurrActionMode == FormActionMode.Adding ? true : false;
            radioDr.Enabled = CurrActionMode == FormActionMode.Adding ? true : false;

            // When editing after closing, an account that BAS120.CheckAccBalance flags keeps its
            // debit/credit side fixed.
            if (CurrActionMode == FormActionMode.Editing && accCloseDate != "")
            {
                if (objBAS120.CheckAccBalance(((DataRowView)bmMaster.Current).Row))
                {
                    radioCr.Enabled = false;
                    radioDr.Enabled = false;
                }
                else
                {
                    radioCr.Enabled = true;
                    radioDr.Enabled = true;
                }
            }

            // An account that CheckVoucherDetail flags can never have its transaction flag
            // changed, in any mode.
            DataRow row = ((DataRowView)bmMaster.Current).Row;
            if (objBAS120.CheckVoucherDetail(row))
            {
                chkTorF.Enabled = false;
            }
        }
        protected override void RunAfterAdd()
        {
            // After Add, prefills the class code from the selected tree node when its name has
            // exactly 13 characters. For example, 1.11.111.1111 is 13 characters and yields 1111;
            // any other length leaves the field empty.
            if(ucTree.SelectedNode != null)
            {
                string theLength = ucTree.SelectedNode.Name;
                if (theLength.Length == 13)
                {
                    this.txFourthClassID.Text = theLength.Substring(Convert.ToInt32(theLength.Length) - 4,4).ToString();
                }
            }
            // Focus starts on the class code so its Validating handler fills the item fields.
            this.txFourthClassID.Focus();
            toolTip_Popup();
        }

        protected override void RunAfterUpdate()
        {
            // The code or name may have changed, so the tree is rebuilt before the saved account
            // is selected in it.
            GenerateUcTreeView();
            MoveTreeSelection(txItemID.Text.Trim());
            toolTip_Popup();
        }

        protected override void RunAfterMove()
        {
            MoveTreeSelection(txItemID.Text.Trim());
            toolTip_Popup();

            // Sets the radios here as well because labelDC_TextChanged fires only when the value
            // differs. Moving between two accounts with the same side would otherwise leave the
            // radios as they were.
            if (labelDC.Text.ToUpper() == "FALSE")
            {
                radioDr.Checked = true;
            }
            else if (labelDC.Text.ToUpper() == "TRUE")
            {
                radioCr.Checked = true;
            }
            toolTip_Popup();
        }

        protected override void RunAfterCancel()
        {
            toolTip_Popup();
        }

        /// <summary>
        /// 編輯前重新計算開帳借貸金額合計
        /// </summary>
        protected override void RunBeforeModify()
        {
            // Refreshes the master's debit and credit totals from its department rows before
            // editing starts.
            ComputeAMT();
        }
        protected override bool BeforeUpdateToDataBase()
        {
            // 檢查科目代碼是否重複
            dsBAS120.Tables["AccItem"].PrimaryKey = new DataColumn[] { dsBAS120.Tables["AccItem"].Columns["ItemID"] };
            // Gives AccItem a key on ItemID so Rows.Find can look up the three profit-and-loss
            // accounts named by the acc3351 to acc3353 parameters. A result is null when that
            // account is not in the table.
            DataRow row_ProfitLossAccount = dsBAS120.Tables["AccItem"].Rows.Find(this.objBAS120.GetParValue("acc3351"));
            DataRow row_PreviousProfitLossAccount = dsBAS120.Tables["AccItem"].Rows.Find(this.objBAS120.GetParValue("acc3352"));
            DataRow row_CurrentProfitLossAccount = dsBAS120.Tables["AccItem"].Rows.Find(this.objBAS120.GetParValue("acc3353"));
            string strHistoryID = txItemID.Text.ToUpper().Trim();

            // The duplicate check runs only for new accounts; an edited account already owns its
            // code.
            if (!string.IsNullOrEmpty(strHistoryID) && (CurrActionMode == FormActionMode.Adding || CurrActionMode == FormActionMode.AddingDetail))
            {
                if (!objBAS120.CheckDuplicate(strHistoryID))
                {
                    IFMessage.Show("會計科目輸入重覆", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    txItemID.Select();
                    return false;
                }
            }

            // Moving focus fires validation on the control being left, so its binding is written
            // back before the checks read the fields.
            txItemChineseName.Focus();

            if (txItemID.Text.Trim() == "")
            {
                ShowMessageNoNullAllowed("ItemID");
                txItemID.Focus();
                return false;
            }

            if (txFourthClassID.Text.Trim() == "")
            {
                ShowMessageNoNullAllowed("FourthClassID");
                txFourthClassID.Focus();
                return false;
            }

            if (CurrActionMode == FormActionMode.Adding || CurrActionMode == FormActionMode.AddingDetail)
            {
                // Same prefix rule as txItemID_Validating, checked again here because a failed
                // validation does not stop the user from saving.
                int prefixLength = AccStandard == "IFRS" ? 6 : 4;
                if (strHistoryID.Length < prefixLength || strHistoryID.Substring(0, prefixLength) != txFourthClassID.Text.Trim())
                {
                    IFMessage.Show(prefixLength == 6 ? "會計科目前六碼須與會計類別一致" : "會計科目前四碼須與會計類別一致", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    txItemID.Select();
                    return false;
                }
            }

            if (txItemChineseName.Text.Trim() == "")
            {
                ShowMessageNoNullAllowed("ChineseName");
                txItemChineseName.Focus();
                return false;
            }

            //儲存前檢查「交易科目」是否已經有使用於傳票上面
            if (!CheckStatechkTorF())
            {
                // CheckStatechkTorF returns false when a transaction-flag rule rejects the save.
                return false;
            }

            // A true result means a department row failed a check.
            if (CheckDetailData())
            {
                return false;
            }
            if (txItemChineseName.Text.Trim() == "")
            {
                //錯誤訊息：會計科目中文名稱輸入成 空白字串。
                IFMessage.Show("會計科目中文名稱尚未輸入!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                txItemChineseName.Focus();
                return false;
            }

            // 檢查科目是否為累積盈虧與當年度盈虧
            if ((txItemID.Text.Trim().StartsWith(this.objBAS120.GetParValue("acc3352")) | txItemID.Text.Trim().StartsWith(this.objBAS120.GetParValue("acc3353"))) & DataGrid1.RowCount > 0)
            {
                // Display names fall back to a fixed label or the raw parameter codes when the
                // accounts are not in the table.
                string ProfitLossAccount = "累積盈虧";
                string PreviousProfitLossAccount = objUtility.GetParValue("acc3352");
                string CurrentProfitLossAccount = objUtility.GetParValue("acc3353");
                if (row_ProfitLossAccount != null) ProfitLossAccount = row_ProfitLossAccount["ItemChineseName"].ToString();
                if (row_PreviousProfitLossAccount != null) PreviousProfitLossAccount = row_PreviousProfitLossAccount["ItemChineseName"].ToString();
                if (row_CurrentProfitLossAccount != null) CurrentProfitLossAccount = row_CurrentProfitLossAccount["ItemChineseName"].ToString();

                foreach (DataRow row_Master in ((DataRowView)bmMaster.Current).Row.GetChildRows("MasterDetail"))
                {
                    // Removes the suffix before appending it, so each department note carries
                    // exactly one copy however many times the account is saved.
                    row_Master["Notes"] = row_Master["Notes"].ToString().Replace("(執行結轉後自動歸類至" + ProfitLossAccount + ")", "") +
                    "(執行結轉後自動歸類至" + ProfitLossAccount + ")";
                }
            }
            // Commits the cell being edited and then the current detail row, so the copies made by
            // the save methods see the final values.
            DataGrid1.EndEdit();
            bmDetail.EndCurrentEdit();
            return true;
        }

        protected override void RunBeforeEdit()
        {
            try
            {
                // Looks the account up in the stored balances. Any match locks the debit/credit
                // radios for this edit.
                DataRow row_Master = ((DataRowView)BMaster.Current).Row;
                var balanceRows = from dr in this.objBAS120.GetAccBalance().Select("ItemID ='" + row_Master["ItemID"].ToString() + "'")
                          select dr;

                // 若科目已經代入期初餘額則不能修改期初借貸方別
                if (balanceRows.Count() > 0)
                {
                    radioDr.Enabled = false;
                    radioCr.Enabled = false;
                }
                else
                {
                    radioDr.Enabled = true;
                    radioCr.Enabled = true;
                }
            }
            catch (Exception e)
            {
                IFMessage.Show(e.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        protected override void RunCancel()
        {
            // Only an edit leaves department rows with error marks to clear; the grid is repainted
            // in every mode.
            if (actionMode == FormActionMode.Editing)
            {
                DataRow row_Master = ((DataRowView)BMaster.Current).Row;
                foreach (DataRow row_Detail in row_Master.GetChildRows("MasterDetail"))
                {
                    row_Detail.ClearErrors();
                }
            }
            
            DataGrid1.Refresh();
        }

        /// <summary>
        /// Copies the current master row and its department rows into an empty clone of the dataset
        /// and passes it to BAS120.RunAddData. A false result shows BAS120's message and reports
        /// failure to the base class.
        /// </summary>
        protected override bool RunAddNewData()
        {
            string ProfitLossAccount = objUtility.GetParValue("acc3352");
            string CurrentProfitLossAccount = objUtility.GetParValue("acc3353");
            DataRow row_Master = ((DataRowView)bmMaster.Current).Row;
            //DataSet 複製結構
            DataSet AccItem = this.dsBAS120.Clone();
            //DataRow 明細檔資料放在 AccItemDetail
            DataRow dr = AccItem.Tables["AccItem"].NewRow();
            // ItemArray copies every column value, so the copy matches the bound row field for
            // field.
            dr.ItemArray = row_Master.ItemArray;
            // Takes the side from the label, upper-cased, instead of the row's CusDC value.
            dr["CusDC"] = this.labelDC.Text.ToUpper();
            // The master goes in before the details so the detail rows have their parent in the
            // copy.
            AccItem.Tables["AccItem"].Rows.Add(dr);
            foreach (DataRow row_Detail in row_Master.GetChildRows("MasterDetail"))
            {
                DataRow drDetail = AccItem.Tables["AccItemDetail"].NewRow();
                drDetail.ItemArray = row_Detail.ItemArray;
                AccItem.Tables["AccItemDetail"].Rows.Add(drDetail);
            }
            // Only the cloned dataset is handed over; the bound dataset is left untouched by this
            // call.
            if (objBAS120.RunAddData(AccItem))
            {
                return true;
            }
            else
            {
                IFMessage.Show(objBAS120.GetMessage(true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Same copy-and-send steps as RunAddNewData, ending in BAS120.RunUpdateData.
        /// </summary>
        protected override bool RunUpdateData()
        {
            string ProfitLossAccount = objUtility.GetParValue("acc3352");
            string CurrentProfitLossAccount = objUtility.GetParValue("acc3353");
            DataRow row_Master = ((DataRowView)bmMaster.Current).Row;
            //DataSet 複製結構
            DataSet AccItem = this.dsBAS120.Clone();
            //DataRow 明細檔資料放在 AccItemDetail
            DataRow dr = AccItem.Tables["AccItem"].NewRow();
            dr.ItemArray = row_Master.ItemArray;
            // As when adding, the stored side comes from the label text.
            dr["CusDC"] = this.labelDC.Text.ToUpper();
            AccItem.Tables["AccItem"].Rows.Add(dr);
            foreach (DataRow row_Detail in row_Master.GetChildRows("MasterDetail"))
            {
                DataRow drDetail = AccItem.Tables["AccItemDetail"].NewRow();
                drDetail.ItemArray = row_Detail.ItemArray;
                AccItem.Tables["AccItemDetail"].Rows.Add(drDetail);
            }
            if (objBAS120.RunUpdateData(AccItem))
            {
                return true;
            }
            else
            {
                IFMessage.Show(objBAS120.GetMessage(true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Copies the account and its departments, refuses deletion when BAS120.CheckDetail returns
        /// a non-empty description of where the account is used, and otherwise calls RunDeleteData.
        /// </summary>
        protected override bool RunDeleteData()
        {
            bool functionReturnValue = true;
            try
            {
                DataRow row_Master = ((DataRowView)bmMaster.Current).Row;

                DataSet AccItem = this.dsBAS120.Clone();
                DataRow dr = AccItem.Tables["AccItem"].NewRow();
                dr.ItemArray = row_Master.ItemArray;
                AccItem.Tables["AccItem"].Rows.Add(dr);
                // DataRow 明細檔資料放在 AccItemDetail
                foreach (DataRow row_Detail in row_Master.GetChildRows("MasterDetail"))
                {
                    DataRow drDetail = AccItem.Tables["AccItemDetail"].NewRow();
                    drDetail.ItemArray = row_Detail.ItemArray;
                    AccItem.Tables["AccItemDetail"].Rows.Add(drDetail);
                }

                // 檢查此科目是否已經被使用。(3.1)
                var customer = objBAS120.CheckDetail(AccItem.Tables["AccItem"].Rows[0]["ItemID"].ToString());
                // The returned text is placed inside the refusal message so the user sees where
                // the account is used.
                if (!string.IsNullOrEmpty(customer))
                {
                    IFMessage.Show("此科目已存在" + customer + "，不可刪除", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                    functionReturnValue = false;
                }
                else if (objBAS120.RunDeleteData(AccItem))
                {
                    IFMessage.Show("資料刪除完成", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.None);
                    functionReturnValue = true;
                }
                else
                {
                    IFMessage.Show(objBAS120.GetMessage(true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                    functionReturnValue = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception counts as a failed delete.
                IFMessage.Show("刪除失敗:" + ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                functionReturnValue = false;
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Refuses to delete system accounts. Standard 1 and standard 2 each add more protected
        /// parameters, and any other value keeps only the base list.
        /// </summary>
        protected override bool RunBeforeDelete()
        {
            string strid = txItemID.Text.Trim();
            bool tmpNoDelete = true;
            // 檢查系統科目
            List<string> parlist = new List<string>
            {
                "acc1111",
                "acc3351",
                "acc3352",
                "acc3353"
            };
            try
            {
                switch (base.AccStandardNum)
                {
                    case 1:
                        parlist.Add("acc330203");
                        parlist.Add("acc3411");
                        parlist.Add("acc3412");
                        parlist.Add("acc3413");
                        parlist.Add("acc3414");
                        break;
                    case 2:
                        parlist.Add("acc330203");
                        parlist.Add("acc340701");
                        parlist.Add("acc3411");
                        parlist.Add("acc3412");
                        parlist.Add("acc3413");
                        parlist.Add("acc3414");
                        break;
                    default:
                        break;
                }
                foreach (string parstr in parlist)
                {
                    string parvalue = objUtility.GetParValue(parstr);
                    // Looks up each parameter's account in the loaded table. If the account is
                    // missing, indexing the empty result throws and the catch shows the general
                    // failure message.
                    string systemid = dsBAS120.Tables["AccItem"].Select("ItemID='" + parvalue + "'")[0]["ItemID"].ToString();
                    if (systemid != "")
                    {
                        // Every protected code is compared. A match sets the result to false, and
                        // the loop goes on to the remaining parameters.
                        if (strid == systemid)
                        {
                            IFMessage.Show("系統科目，不允許刪除", "錯誤訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                            tmpNoDelete = false;
                        }
                    }
                    else
                    {
                        // A parameter whose account has an empty ID is reported as not configured,
                        // and deletion is refused.
                        IFMessage.Show("查詢系統系統科目失敗，請至會計參數設定系統科目", "錯誤訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                        tmpNoDelete = false;
                    }
                }
            }
            catch
            {
                IFMessage.Show("檢查目前科目使用狀況失敗", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                tmpNoDelete = false;
            }
            return tmpNoDelete;
        }
        #endregion overrideFunctions

        #region Function
        /// <summary>
        /// Walks the first four tree levels. At each fourth-class node it looks for a child keyed
        /// by that node's name plus a dot plus the item code, matching the names GenerateUcTreeView
        /// gives item nodes. When nothing matches, the selection stays where it was.
        /// </summary>
        private void MoveTreeSelection(string currPersonID)
        {
            bool Found = false;
            for (int j = 0; j <= ucTree.Nodes.Count - 1; j++)
            {
                for (int i = 0; i <= ucTree.Nodes[j].Nodes.Count - 1; i++)
                {
                    for (int k = 0; k <= ucTree.Nodes[j].Nodes[i].Nodes.Count - 1; k++)
                    {
                        for (int l = 0, loopTo4 = ucTree.Nodes[j].Nodes[i].Nodes[k].Nodes.Count - 1; l <= loopTo4; l++)
                        {
                            string strKey = "" + ucTree.Nodes[j].Nodes[i].Nodes[k].Nodes[l].Name + "." + currPersonID;
                            if (ucTree.Nodes[j].Nodes[i].Nodes[k].Nodes[l].Nodes.ContainsKey(strKey))
                            {
                                ucTree.SelectedNode = ucTree.Nodes[j].Nodes[i].Nodes[k].Nodes[l].Nodes[strKey];
                                // Focus and BringToFront make the newly selected node visible to
                                // the user.
                                ucTree.Focus();
                                ucTree.BringToFront();
                                Found = true;
                            }

                            // The Found checks stop every loop level after the first match.
                            if (Found == true)
                                break;
                        }

                        if (Found == true)
                            break;
                    }

                    if (Found == true)
                        break;
                }

                if (Found == true)
                    break;
            }
        }
        private void ComputeAMT(decimal CurrentAMT = 0)
        {
            // Adds up the current account's department amounts and writes them to the master's
            // DBalance and CBalance. For example, departments with debits 100 and 50 give a master
            // debit of 150.
            DataRow row_Master = ((DataRowView)bmMaster.Current).Row;
            if (row_Master != null)
            {
                decimal decDAMT = 0;
                decimal decCAMT = 0;
                foreach (DataRow row_Detail in row_Master.GetChildRows("MasterDetail"))
                {
                    decDAMT += Convert.ToDecimal(row_Detail["DBalance"]);
                    decCAMT += Convert.ToDecimal(row_Detail["CBalance"]);
                }
                row_Master["DBalance"] = decDAMT;
                row_Master["CBalance"] = decCAMT;
            }
        }

        private void dtDetail_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            try
            {
                // The handler writes DepName and the rounded amounts back into the same row, which
                // raises ColumnChanged again. The flag makes those nested calls return without
                // doing anything.
                if (DetailHasChange == true)
                {
                    // 禁止觸發dtDetail_ColumnChanged事件
                    DetailHasChange = false;

                    string strColumnName = e.Column.ColumnName;
                    switch (strColumnName)
                    {
                        // 比對部門編號及帶出部門名稱(20080605 add)
                        case "DepNo":
                            string t = "";
                            // Looks the department name up from its number. An unknown number
                            // clears the name and marks the cell in error.
                            t = objGetData.GetDataValue(e.Row["DepNo"].ToString(), "DepName", "DepNo");
                            if (t != "")
                            {
                                e.Row["DepName"] = t;
                                e.Row.SetColumnError(e.Column, "");
                            }
                            else
                            {
                                e.Row.SetColumnError(e.Column, "無此部門代碼，請重新輸入！");
                                e.Row["DepName"] = "";
                            }
                            break;
                        case "DBalance":
                            // An emptied amount becomes 0 rather than DBNull, because the checks
                            // and totals convert it with Convert.ToDecimal.
                            if (e.Row["DBalance"].GetType() == typeof(System.DBNull))
                            {
                                e.Row["DBalance"] = 0;
                            }
                            else
                            {
                                // Both sides filled marks an error; otherwise a negative debit
                                // marks an error; otherwise the value is rounded to strDecime
                                // places and any earlier error on the cell is cleared.
                                if (Convert.ToDecimal(e.Row["DBalance"]) != 0 & Convert.ToDecimal(e.Row["CBalance"]) != 0)
                                {
                                    e.Row.SetColumnError(e.Column, "借貸金額，請擇一輸入！");
                                }
                                else if (Convert.ToDecimal(e.Row["DBalance"]) < 0)
                                {
                                    e.Row.SetColumnError(e.Column, "借方金額不可為零或負數！");
                                }
                                else
                                {
                                    e.Row["DBalance"] = objUtility.RoundValue(Convert.ToDecimal(e.Row["DBalance"]), strDecime);
                                    e.Row.SetColumnError(e.Column, "");
                                }
                            }
                            break;
                        case "CBalance":
                            if (e.Row["CBalance"].GetType() == typeof(System.DBNull))
                            {
                                e.Row["CBalance"] = 0;
                            }
                            else
                            {
                                // Mirror of the debit rules for the credit column.
                                if (Convert.ToDecimal(e.Row["DBalance"]) != 0 & Convert.ToDecimal(e.Row["CBalance"]) != 0)
                                {
                                    e.Row.SetColumnError(e.Column, "借貸金額，請擇一輸入！");
                                }
                                else if (Convert.ToDecimal(e.Row["CBalance"]) < 0)
                                {
                                    e.Row.SetColumnError(e.Column, "貸方金額不可為零或負數！");
                                }
                                else
                                {
                                    e.Row["CBalance"] = objUtility.RoundValue(Convert.ToDecimal(e.Row["CBalance"]), strDecime);
                                    e.Row.SetColumnError(e.Column, "");
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            finally
            {
                // Runs even after an exception, so the handler is always turned back on.
                DetailHasChange = true;
            }
        }

        /// <summary>
        /// Class nodes have no Tag and are ignored. The record moves between the base class's
        /// MoveTree and AfterMoveTree calls.
        /// </summary>
        private void ucTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (ucTree.SelectedNode.Tag != null)
            {
                // The item code held in the Tag is matched against the master list rows below.
                string strPersonID = ucTree.SelectedNode.Tag.ToString();
                base.MoveTree();

                // Mono's combo cannot take a DataSet member path ("AccItem.ItemID"), so the account
                // is found in the master list itself.
                DataView view = (DataView)((CurrencyManager)bmMaster).List;
                // The loop does not stop at a match; with unique codes only one row matches, and
                // with none the position is unchanged.
                for (int i = 0; i < view.Count; i++)
                    if (view[i]["ItemID"].ToString() == strPersonID)
                        bmMaster.Position = i;

                base.AfterMoveTree();
            }
        }

        private void CreatStartAccount(object sender, System.EventArgs e)
        {
            // Year, start year and month must all be set before carry-forward may run.
            if (objUtility.GetParValue("accYear") == "" | objUtility.GetParValue("accStart") == "" | objUtility.GetParValue("accMon") == "")
            {
                IFMessage.Show("請先至『會計系統參數設定作業』設定系統參數!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                return;
            }
            // The confirmation shows the start year, currency and decimal places, which can no
            // longer be changed once the carry-forward has run. Only Yes continues.
            if (CountDownMsgBox.CDMsg("進行開帳作業，開帳則無法修改開帳餘額、系統幣別、小數點位數以及開帳年度，" + System.Environment.NewLine +
                "目前開帳年度為　　" + objUtility.GetParValue("accStart").ToString() + System.Environment.NewLine +
                "目前系統幣別為　　" + objUtility.GetParValue("accCur").ToString() + System.Environment.NewLine +
                "目前小數點位數為　" + objUtility.GetParValue("SysDecime").ToString() + System.Environment.NewLine +
                "確定開帳?", "確定開帳?", CountDownMsgBox.ButtonStyles.YesNo, 10) == DialogResult.Yes)
            {
                CSAccounting objCSAccounting = new CSAccounting();
                try
                {
                    // A failure is shown with the exception text, and the form is not reloaded.
                    objCSAccounting.CreatStartAccount();
                    IFMessage.Show("開帳作業完成！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.None);
                    this.DialogResult = DialogResult.Yes;
                    // Reloads so the form reflects the state after carry-forward, with the close
                    // date that gates editing.
                    RunLoadData();
                }
                catch (Exception ex)
                {
                    IFMessage.Show("開帳作業失敗！" + Environment.NewLine + ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }

            }
        }

        protected override void RunPrintReport()
        {
            // Opens the print dialog modally.
            frmBAS120Dlg frmBAS120Dlg = new frmBAS120Dlg();
            frmBAS120Dlg.ShowDialog();
        }

        private void btnaddincome_Click(object sender, EventArgs e)
        {
            // The report form is given this form and shown modally as its owner.
            ACCPRT.ReportForm frmReport = new ACCPRT.ReportForm(this);
            frmReport.ShowDialog(this);
        }

        //集中清除開帳
        private void btnClearClose_Click(object sender, EventArgs e)
        {
            //判斷是否是准連續操作或切換準則
            try
            {

                // The same test RunControlEnabled uses to enable the button, checked again here
                // before the clear-down can start.
                if (LastTimeEvent == "進行切換會計準則" || LastTimeEvent == "清除會計年度結轉" || LastTimeEvent == "")
                {
                    IFMessage.Show("此功能不允許連續使用兩次或者跨準則操作！", "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    return;
                }


                // The form must be an MDI child; the parent is cast to MdiClient. Any other open
                // child window blocks the clear-down.
                if (((MdiClient)this.Parent).MdiChildren.Length > 1)
                {
                    IFMessage.Show("請先確認其它表單是否皆已經關閉再執行此功能，以免資料發生錯誤！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    return;
                }

                //先傳回一個確認同意書頁面
                frmagreement DisclaimerForm = new frmagreement();
                // The clear-down tool opens only after the disclaimer returns Yes.
                if (DisclaimerForm.ShowDialog() == DialogResult.Yes)
                {
                    //正式開始清除帳務
                    frmModifyTool ClearColsItemData = new frmModifyTool();
                    DisclaimerForm.Close();
                    if (ClearColsItemData.ShowDialog() != DialogResult.Yes)
                    {
                        ClearColsItemData.Close();
                    }
                    // Runs after the tool closes, so the buttons reflect the new log state.
                    RunControlEnabled();
                }
                else
                {
                    DisclaimerForm.Close();
                }
            }
            catch (Exception ae)
            {
                IFMessage.Show(ae.Message, "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }

        }
        //執行加入關係四級類別（常用）
        private void butAddforthclass_Click(object sender, EventArgs e)
        {
            // Opens the fourth-class editor. While adding with a typed code, it opens only when
            // that class does not exist yet; with no code typed, it takes the code the editor
            // returns; in all other modes it just opens the editor.
            addforthclass frmaddforthclass = new addforthclass();

            string strFourthClassID = txFourthClassID.Text.Trim();            
            try
            {
                if (CurrActionMode == FormActionMode.Adding ||CurrActionMode == FormActionMode.AddingDetail)
                {
                    if (!string.IsNullOrEmpty(strFourthClassID))
                    {                        
                        // A code that already has a name skips the editor entirely.
                        if (string.IsNullOrEmpty(objGetData.GetDataValue(strFourthClassID.ToString(), "FourthClassChineseName", "FourthClassID")))
                        {
                            frmaddforthclass.txtFourthClassID = strFourthClassID;
                            frmaddforthclass.ShowDialog();
                            if (frmaddforthclass.DialogResult == DialogResult.OK)
                            {
                                txFourthClassID.Text = frmaddforthclass.txtFourthClassID;
                                lbmessage.Visible = false;
                                lblFourthClassChineseName.Visible = true;
                                // Reads the new class from freshly loaded tree data and takes the
                                // first matching row for its name.
                                DataRow[] dr = objBAS120.GetTreeData().Tables["TotalClass"].Select("FourthClassID = '" + strFourthClassID + "'");
                                lblFourthClassChineseName.Text = dr[0]["FourthClassChineseName"].ToString();
                                chkTorF.Enabled = true;
                                chkClose.Enabled = true;
                                txItemID.Enabled = true;
                                txItemChineseName.Enabled = true;
                                txNotes.Enabled = true;
                            }
                        }                        
                    }
                    else //直接開新增的畫面
                    {
                        frmaddforthclass.ShowDialog();
                        if (frmaddforthclass.DialogResult == DialogResult.OK)
                        {
                            // Setting the text raises txFourthClassID_TextChanged, which fills the
                            // item fields when the class is found.
                            txFourthClassID.Text = frmaddforthclass.txtFourthClassID;                            
                        }   
                    }
                }                
                else
                { 
                    frmaddforthclass.ShowDialog();
                }               
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
        //執行清除2次察看Log
        private void btnClearlog_Click(object sender, EventArgs e)
        {
            frmRecordForm RecordForm = new frmRecordForm();
            // Shows the clear-down log modally.
            RecordForm.ShowDialog();

        }

        #endregion Function

        #region tabControl1

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            //這裡增加退出保護，防止不當退出
            if (CurrActionMode != FormActionMode.Cancel && CurrActionMode != FormActionMode.None && CurrActionMode != FormActionMode.Brows)
            {
                e.Cancel = true;
                IFMessage.Show("新增編輯資料中…請勿離開此頁籤", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return;
            }
            //獨立工具欄按鈕初化控制原則(TabPageIndex值為0會計基本資料,1會計開帳)
            if (tabControl1.SelectedIndex == 0)
            {
                TabPageIndex = 0;
                ulToolbar.Tools["AddNew"].SharedProps.Enabled = true;
                ulToolbar.Tools["Save"].SharedProps.Enabled = false;
                ulToolbar.Tools["Search"].SharedProps.Enabled = true;
                ulToolbar.Tools["Refresh"].SharedProps.Enabled = true;
                ulToolbar.Tools["Print"].SharedProps.Enabled = true;
                ulToolbar.Tools["Cancel"].SharedProps.Enabled = false;
                //就算BMaster==null表示單頭未加進資料，表示取消新增功能，仍舊可繼續使用其他頁籤
                if (BMaster == null || BMaster.Position == -1)
                {
                    ulToolbar.Tools["Delete"].SharedProps.Enabled = false;
                    ulToolbar.Tools["Edit"].SharedProps.Enabled = false;
                }
                else
                {
                    // Disables the first/previous buttons at position 0 and the next/last buttons
                    // at the final row.
                    ulToolbar.Tools["MoveFirst"].SharedProps.Enabled = BMaster.Position == 0 ? false : true;
                    ulToolbar.Tools["MovePrevious"].SharedProps.Enabled = BMaster.Position == 0 ? false : true;
                    ulToolbar.Tools["MoveNext"].SharedProps.Enabled = BMaster.Position >= BMaster.Count - 1 ? false : true;
                    ulToolbar.Tools["MoveLast"].SharedProps.Enabled = BMaster.Position >= BMaster.Count - 1 ? false : true;
                    ulToolbar.Tools["Delete"].SharedProps.Enabled = true;
                    ulToolbar.Tools["Edit"].SharedProps.Enabled = true;
                }
            }
            else
            {
                // The balance tab turns off every record tool, then reloads the balance list.
                TabPageIndex = 1;
                ulToolbar.Tools["AddNew"].SharedProps.Enabled = false;
                ulToolbar.Tools["Edit"].SharedProps.Enabled = false;
                ulToolbar.Tools["Delete"].SharedProps.Enabled = false;
                ulToolbar.Tools["Cancel"].SharedProps.Enabled = false;
                ulToolbar.Tools["Save"].SharedProps.Enabled = false;
                ulToolbar.Tools["Search"].SharedProps.Enabled = false;
                ulToolbar.Tools["Refresh"].SharedProps.Enabled = false;
                ulToolbar.Tools["Print"].SharedProps.Enabled = false;
                ulToolbar.Tools["MoveFirst"].SharedProps.Enabled = false;
                ulToolbar.Tools["MovePrevious"].SharedProps.Enabled = false;
                ulToolbar.Tools["MoveNext"].SharedProps.Enabled = false;
                ulToolbar.Tools["MoveLast"].SharedProps.Enabled = false;
                ulToolbar.Tools["AddNew"].SharedProps.Enabled = false;
                ulToolbar.Tools["Edit"].SharedProps.Enabled = false;
                ds = objBAS120.CDBalance();
                DataGrid2.EnableHeadersVisualStyles = false;
                DataGrid2.AutoGenerateColumns = false;
                this.DataGrid2.DataSource = ds;
                this.DataGrid2.DataMember = "AccItem";

                // The totals come first: RunControlEnabled keeps 開帳結轉 off while they differ.
                AdjustDecimalFormat();
                // RunControlEnabled can change column read-only states, and AdjustDecimalFormat
                // picks formats from those states. It is therefore called again afterwards.
                RunControlEnabled();
                AdjustDecimalFormat();
            }
        }

        #endregion tabControl1

        /// <summary>
        /// Names longer than 20 characters are cut to 20 plus "..." in lbsmall, with the full name
        /// as its tooltip. Shorter names hide lbsmall and set the tooltip on the full-name label.
        /// For example, a 25-character name shows its first 20 characters.
        /// </summary>
        private void toolTip_Popup()
        {
            string namecontents = lblFourthClassChineseName.Text;
            string namecontentShot;
            if (namecontents.Length > 20)
            {
                namecontentShot = namecontents.Substring(0, 20) + "...";
                // lbsmall sits at the same position as the full-name label and in front of it, so
                // showing it covers the long text.
                lbsmall.Text = namecontentShot;
                lbsmall.Visible = true;
                toolTip1.AutoPopDelay = 5000;
                toolTip1.InitialDelay = 1000;
                toolTip1.ReshowDelay = 500;
                toolTip1.SetToolTip(this.lbsmall, namecontents);
            }
            else
            {
                lbsmall.Visible = false;
                toolTip1.AutoPopDelay = 5000;
                toolTip1.InitialDelay = 1000;
                toolTip1.ReshowDelay = 500;
                toolTip1.SetToolTip(this.lblFourthClassChineseName, namecontents);
            }
        }

        /// <summary>
        /// Keeps the radios in step with the bound side value. Only FALSE selects debit; TRUE, an
        /// empty value and the default 0 all select credit.
        /// </summary>
        private void labelDC_TextChanged(object sender, EventArgs e)
        {
            if (labelDC.Text.ToUpper() == "FALSE")
            {
                radioDr.Checked = true;
                radioCr.Checked = false;
            }
            else
            {
                radioDr.Checked = false;
                radioCr.Checked = true;
            }
        }

        /// <summary>
        /// Both radios share this handler; the sender's name decides whether the label becomes
        /// FALSE (debit) or TRUE (credit).
        /// </summary>
        private void radioDr_Click(object sender, EventArgs e)
        {
            switch (((RadioButton)sender).Name)
            {
                case "radioDr":
                    labelDC.Text = "FALSE";
                    break;

                case "radioCr":
                    labelDC.Text = "TRUE";
                    break;
            }
            // SaveMasterData and the save methods still copy labelDC.Text into CusDC themselves.
            bmMaster.EndCurrentEdit();
        }

        private void DataGrid1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            //Add or Edit or Copy
            if (CurrActionMode != FormActionMode.Adding && CurrActionMode != FormActionMode.AddingDetail && CurrActionMode != FormActionMode.Editing)
            {
                return;
            }

            if (DataGrid1.EditingControl == null)
            {
                return;
            }

            DataGridView dgv = (DataGridView)sender;
            string ItemName = dgv.Columns[e.ColumnIndex].Name;
            decimal result;
            switch (ItemName)
            {
                case "dDBalance":
                    // An empty amount is replaced by 0 in the editor, so the cell never stores a
                    // blank.
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString().Trim()) | e.FormattedValue == System.DBNull.Value)
                    {
                        dgv.EditingControl.Text = "0";
                    }
                    else
                    {
                        // Text that is not a number keeps the user in the cell after the message.
                        if (!decimal.TryParse(e.FormattedValue.ToString().Trim(), out result))
                        {
                            IFMessage.Show("輸入格式錯誤!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                            e.Cancel = true;
                        }
                        else
                        {
                            // A negative value puts the cell's stored value back into the editor
                            // without a message. For example, typing -5 over a stored 0 leaves 0.
                            if (result < 0)
                            {
                                DataGrid1.EditingControl.Text = dgv[e.ColumnIndex, e.RowIndex].Value.ToString();
                            }
                        }
                    }


                    break;

                // Same rules for the credit column.
                case "dCBalance":
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString().Trim()) | e.FormattedValue == System.DBNull.Value)
                    {
                        dgv.EditingControl.Text = "0";
                    }
                    else
                    {
                        decimal cresult;
                        if (!decimal.TryParse(e.FormattedValue.ToString().Trim(), out cresult))
                        {
                            IFMessage.Show("輸入格式錯誤!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                            e.Cancel = true;
                        }
                        else
                        {
                            if (cresult < 0)
                            {
                                DataGrid1.EditingControl.Text = dgv[e.ColumnIndex, e.RowIndex].Value.ToString();
                            }
                        }
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs on every change of the class code, including changes made by data binding and by
        /// other methods. When the code names an existing class, it overwrites the item code and
        /// item name with the class values; an unknown code changes nothing.
        /// </summary>
        private void txFourthClassID_TextChanged(object sender, EventArgs e)
        {
            string FourthClassID = txFourthClassID.Text;
            if (!string.IsNullOrEmpty(FourthClassID))
            {
                string s = objGetData.GetDataValue(FourthClassID, "FourthClassChineseName", "FourthClassID");

                if (!string.IsNullOrEmpty(s))
                {
                    txFourthClassID.Text = FourthClassID;
                    lblFourthClassChineseName.Text = s;
                    txItemID.Text = txFourthClassID.Text;
                    txItemChineseName.Text = s;
                    lblFourthClassChineseName.Visible = true;
                    lbmessage.Visible = false;
                }
            }
        }

        /// <summary>
        /// 對應新舊科目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOldStandardBalance_Click(object sender, EventArgs e)
        {
            // Builds the old-to-new account mapping shown in frmBalanceCorrespond. It keeps the
            // stored mappings and adds one row with an empty NewItemID for each old-standard
            // account not mapped yet.
            try
            {
                DataSet ds = new DataSet();
                DataSet Ds = new DataSet();
                ds = objBAS120.GetBalanceCorrespondData();
                DataTable dt = ds.Tables["AccBalanceCorrespond"].Copy();
                foreach (DataRow dr in ds.Tables["AccItemOldStandard"].Rows)
                {
                    // Counts stored mappings for this old account; zero means a blank row is
                    // added.
                    if (dt.AsEnumerable().Where(row => row["OldItemID"].ToString() ==
                        dr["ItemID"].ToString()).Select(row => row["OldItemID"]).Count() <= 0)
                    {
                        DataRow dr_NewRow = dt.NewRow();
                        dr_NewRow["OldItemID"] = dr["ItemID"];
                        dr_NewRow["OldItemChineseName"] = dr["ItemChineseName"];
                        dr_NewRow["NewItemID"] = "";
                        dt.Rows.Add(dr_NewRow);
                    }
                }
                // The dialog receives copies of the account table, the mapping table and the old
                // balances, so its edits do not change this form's dataset directly.
                Ds.Tables.Add(dsBAS120.Tables["AccItem"].Copy());
                Ds.Tables.Add(dt);
                Ds.Tables.Add(ds.Tables["AccBalanceOldStandard"].Copy());
                ACCBAS.AccIncomeForm.frmBalanceCorrespond frmBalanceCorrespond = new ACCBAS.AccIncomeForm.frmBalanceCorrespond(Ds);
                frmBalanceCorrespond.Tag = this.Tag;                
                if (frmBalanceCorrespond.ShowDialog() == DialogResult.OK)
                {
                    frmBalanceCorrespond.Close();
                }                
            }
            catch (Exception ex)
            {
                IFMessage.Show("讀取對應新舊科目失敗:" + ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }       

        /// <summary>
        /// 檢查儲存狀態「交易科目」是否有吃到傳票或常用分錄。
        /// </summary>
        /// <returns></returns>
        private bool CheckStatechkTorF()
        {
            // Returns false to block the save. A rule that fails also resets the transaction
            // checkbox to its allowed value, and several rules can fire in one call.
            bool Flag = true;

            try
            {
                // Loads a fresh dataset for its close-item tables. Their rows are compared with
                // the current code, while the rows' own IDs are upper-cased.
                DataSet ds = objBAS120.CreateDataSet();
                DataRow dr = ((DataRowView)BMaster.Current).Row;
                string ItemID = dr["ItemID"].ToString();

                int cnt_AccSysCloseItem = ds.Tables["AccSysCloseItem"].AsEnumerable().Where(row => row["ItemID"].ToString().ToUpper() == ItemID).Select(row => Convert.ToInt32(row["ItemID"])).Count();
                int cnt_AccCloseItem = ds.Tables["AccCloseItem"].AsEnumerable().Where(row => row["ItemID"].ToString().ToUpper() == ItemID).Select(row => Convert.ToInt32(row["ItemID"])).Count();
                int cntVoucherDetail = objBAS120.GetAccVoucherDetail().AsEnumerable().Where(row => row["ItemID"].ToString().ToUpper() == ItemID).Select(row => Convert.ToInt32(row["ItemID"])).Count();
                int cntRecordDetail = objBAS120.GetAccRecordDetail().AsEnumerable().Where(row => row["ItemID"].ToString().ToUpper() == ItemID).Select(row => Convert.ToInt32(row["ItemID"])).Count();

                // An account used on vouchers or in saved common entries must stay a transaction
                // account.
                if (cntVoucherDetail > 0 && !chkTorF.Checked)
                {
                    IFMessage.Show("已使用此科目產生傳票，故不能變更為非交易科目！");
                    chkTorF.Checked = true;
                    Flag = false;
                }
                if (cntRecordDetail > 0 && !chkTorF.Checked)
                {
                    IFMessage.Show("常用分錄已使用此科目，故不能變更為非交易科目！");
                    chkTorF.Checked = true;
                    Flag = false;
                }
                //修正勾選EAS交易科目直接變更非系統結轉科目的判斷(新增或修改時都判斷)
                if (cnt_AccSysCloseItem > 0 && chkTorF.Checked && AccStandard == "GAAP" | AccStandard == "EAS" && txItemID.Text.Substring(0, 3) != "111")
                {
                    IFMessage.Show("此科目為系統結轉科目，故不能變更為交易科目！");
                    chkTorF.Checked = false;
                    Flag = false;
                }
                //修正勾選IFRS交易科目直接變更非系統結轉科目的判斷(新增或修改時都判斷)
                if (cnt_AccSysCloseItem > 0 && chkTorF.Checked && AccStandard == "IFRS" && txItemID.Text.Substring(0, 4) != "1101")
                {
                    IFMessage.Show("此科目為系統結轉科目，故不能變更為交易科目！");
                    chkTorF.Checked = false;
                    Flag = false;
                }
                if (cnt_AccCloseItem > 0 && chkTorF.Checked)
                {
                    IFMessage.Show("此科目為其他綜合損益結轉科目，故不能變更為交易科目！");
                    chkTorF.Checked = false;
                    Flag = false;
                }
                // A code starting with 33 or 34 that is not yet a close item can become a
                // transaction account only after the user confirms. Cancel blocks the save.
                if ((CurrActionMode == FormActionMode.Adding|| CurrActionMode == FormActionMode.AddingDetail || CurrActionMode == FormActionMode.Editing) 
                    &&(txItemID.Text.Substring(0, 2) == "33" | txItemID.Text.Substring(0, 2) == "34") 
                    && cnt_AccSysCloseItem <= 0 && cnt_AccCloseItem <= 0 && chkTorF.Checked )
                {
                    switch (IFMessage.Show("若勾選為交易科目，則無法成為系統結轉科目，確認儲存?",
                        "訊息", IFMessageBoxButtons.OKCancel, IFMessageBoxIcon.Question))
                    {
                        case IFMessageBoxDialogResult.OK:
                            chkTorF.Checked = true;
                            Flag = Convert.ToBoolean(true);
                            break;
                        default:
                            Flag = false;
                            break;
                    }                    
                }
                // Commits any checkbox change made above into the bound AccTorF column.
                BMaster.EndCurrentEdit();
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            return Flag;
        }

        //表單重新啟用時重新載入資料
        private void frmBAS120_Activated(object sender, EventArgs e)
        {
            // Each activation in Browse mode rebuilds the tree and bindings, so data changed by
            // other screens is picked up.
            if (CurrActionMode == FormActionMode.Brows)
            {
                RunLoadData();
            }
        }

        /// <summary>
        /// 比對科目與類碼長度是否一致表示為四級類碼
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ucTree.SelectedNode != null)
            {
                // Level 3 holds the fourth-class nodes, since the first-class nodes are at level
                // 0. Other levels get a prompt instead.
                if (ucTree.SelectedNode.Level == 3)
                {
                    TreeAddItem();
                    txItemID.Focus();

                    if (txItemChineseName.Text.Trim() == "")
                    {
                        // The node text starts with the class code followed by a space. Its first
                        // four characters, or six under IFRS, are therefore the code, as in 1111
                        // Cash giving 1111.
                        int length = (AccStandard == "IFRS" ? 6 : 4);

                        if (objBAS120.GetTreeData().Tables["AccFourthClass"].AsEnumerable().Where(r => r.Field<string>("FourthClassID") == ucTree.SelectedNode.Text.Substring(0, length).Trim()).Select(r => r.Field<string>("FourthClassID")).Contains(ucTree.SelectedNode.Text.Substring(0, length).Trim()))
                        {
                            DataRow dr = objBAS120.GetTreeData().Tables["AccFourthClass"].Select("FourthClassID='" + ucTree.SelectedNode.Text.Substring(0, length).Trim() + "'")[0];

                            txFourthClassID.Text = dr["FourthClassID"].ToString();
                            txItemChineseName.Text = dr["FourthClassChineseName"].ToString();
                            txItemID.Text = dr["FourthClassID"].ToString();
                            lblFourthClassChineseName.Text = dr["FourthClassChineseName"].ToString();
                            // Same side default as elsewhere: the stored SysDC, otherwise FALSE
                            // for codes starting with 1 and TRUE for all others.
                            if (dr["SysDC"] != null && dr["SysDC"] != DBNull.Value)
                                labelDC.Text = dr["SysDC"].ToString();
                            else
                            {
                                if (dr["FourthClassID"].ToString().Substring(0, 1) == "1")
                                    labelDC.Text = "FALSE";
                                else
                                    labelDC.Text = "TRUE";
                            }

                        }
                    }
                }
                else
                {
                    IFMessage.Show("請選擇四級類別", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                IFMessage.Show("請選擇類別", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                return;
            }
        }

        private void ucTree_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-clicking does not change the selection here, so the menu acts on whichever
            // node was already selected.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                contextMenuStrip1.Show(System.Windows.Forms.Cursor.Position);
            }
        }
        /// <summary>
        /// Public entry that starts the base form's add action for the context-menu path.
        /// </summary>
        public void TreeAddItem()
        {
            base.tt();
        }

        private void AdjustDecimalFormat()
        {
            // Totals are reset and summed from ds's AccItem rows. Each amount is unboxed as
            // decimal, so the columns must hold non-null decimals.
            DAMT = 0;
            CAMT = 0;
            foreach (DataRow dr in ds.Tables["AccItem"].Rows)
            {
                DAMT += (decimal)dr["DBalance"];
                CAMT += (decimal)dr["CBalance"];
            }
            // The format has strDecime zeros after the point. With 2 places, 1234567.5 shows as
            // 1,234,567.50.
            lblDBalance.Text = decimal.Parse(Convert.ToString(DAMT)).ToString("##,##0." + new string('0', strDecime));
            lblCBalance.Text = decimal.Parse(Convert.ToString(CAMT)).ToString("##,##0." + new string('0', strDecime));
            // Shows the absolute gap; for example, debit 1000 and credit 800 show 200.00 whichever
            // side is larger.
            lblBalance.Text = Math.Abs(DAMT - CAMT).ToString("##,##0." + new string('0', strDecime));

            // Read-only columns show group separators, and editable columns show plain digits with
            // the same number of decimals.
            this.dDBalance.DefaultCellStyle.Format = this.dDBalance.ReadOnly ? @"##,##0." + new string('0', strDecime) : @"####0." + new string('0', strDecime);
            this.dCBalance.DefaultCellStyle.Format = this.dCBalance.ReadOnly ? @"##,##0." + new string('0', strDecime) : @"####0." + new string('0', strDecime);
            this.dDAmount.DefaultCellStyle.Format = this.dDAmount.ReadOnly ? @"##,##0." + new string('0', strDecime) : @"####0." + new string('0', strDecime);
            this.dCAmount.DefaultCellStyle.Format = this.dCAmount.ReadOnly ? @"##,##0." + new string('0', strDecime) : @"####0." + new string('0', strDecime);
        }

        private void frmBAS120_Load(object sender, EventArgs e)
        {
            // Applies the base form's grid styling to both grids once at load.
            SetGridUIFormat(DataGrid1);
            SetGridUIFormat(DataGrid2);
        }
    }

}
