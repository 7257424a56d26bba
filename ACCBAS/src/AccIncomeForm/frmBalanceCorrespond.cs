/*
 * Maps each old-standard accounting item to a new-standard item, then imports old-standard
 * prior-period balances into the new items' department opening balances. The constructor takes the
 * mapping and old-balance tables from the caller's DataSet. Load adds helper columns, flags mapped
 * rows through checkBalance and binds the mapping grid. The grid's edit and delete image buttons
 * set or clear a row's new item, and setting one runs checkBalance, which can roll the row back or
 * create the item through RunAddNewItem. btnNext_Click first builds a per-new-item summary and
 * swaps panels, and on a second press (or on the save button) sends both tables to
 * CorrespondOldNewBalance; btnPrevious_Click swaps the panels back.
 */
using ACCBase.popupForm;
using ACCDAL.BAS;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents.IFMessageBox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ACCBAS.AccIncomeForm
{
    public partial class frmBalanceCorrespond : ACCBase.FormBase
    {
        #region 宣告
        /// <summary>
        /// Sits between dtBalanceCorrespond and dgvCorrespond; every handler that edits a row calls
        /// bs.EndEdit so the pending row edit is committed to the table.
        /// </summary>
        private BindingSource bs = new BindingSource();
        private ACCDAL.BAS.BAS120 objBAS120 = new ACCDAL.BAS.BAS120();
        private ACCDAL.Utility objUtility = new ACCDAL.Utility();
        /// <summary>
        /// Mapping rows (OldItemID, NewItemID, NewItemChineseName) taken by reference from the
        /// caller's DataSet, so the columns Load adds and every edit land in the caller's table as
        /// well.
        /// </summary>
        DataTable dtBalanceCorrespond;
        /// <summary>
        /// Old-standard balance rows keyed by ItemID; btnNext_Click sums their DebitAMT and
        /// CreditAMT per new item.
        /// </summary>
        DataTable dtBalanceOldStandard;
        /// <summary>
        /// Item table copied once in Load; checkBalance reads existence and DBalance/CBalance from
        /// this copy, while btnNext_Click takes its own fresh copy.
        /// </summary>
        DataTable dtItem;
        /// <summary>
        /// Decimal places for displayed amounts, read from the SysDecime parameter; 2 builds the
        /// format "##,##0.00", so 1234.5 shows as "1,234.50".
        /// </summary>
        int strDecime;
        #region DatagridviewImageButton圖示
        /// <summary>
        /// Button column that draws one shared Image on every cell; the grid's edit and delete
        /// columns use it, with images assigned in Load.
        /// </summary>
        public class DataGridViewImageButtonColumn : DataGridViewButtonColumn
        {

            public DataGridViewImageButtonColumn()
            {
                // Makes every cell the column creates an image button cell, which is the type
                // Paint expects.
                this.CellTemplate = new DataGridViewImageButtonCell();

            }
            /// <summary>
            /// base.Clone does not know about the added Image property, so it is copied by hand;
            /// otherwise a cloned column would draw no icon.
            /// </summary>
            public override object Clone()
            {
                DataGridViewImageButtonColumn col = (DataGridViewImageButtonColumn)base.Clone();
                col.Image = Image;
                return col;
            }
            [
            DefaultValue(null),
            Category("Appearance"),
            Description("DataGridViewImageButtonColumn_ImageDescr")
            ]
            public Image Image { get; set; }

            public override DataGridViewCell CellTemplate
            {
                get { return base.CellTemplate; }
                set
                {
                    // Accepts null, or a template whose type DataGridViewImageButtonCell can be
                    // assigned to; anything else throws before the base template is replaced.
                    if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(DataGridViewImageButtonCell)))
                    {
                        throw new InvalidCastException("Must be a DataGridViewImageButtonCell");
                    }
                    base.CellTemplate = value;
                }
            }

        }

        public class DataGridViewImageButtonCell : DataGridViewButtonCell
        {
            /// <summary>
            /// Paints the ordinary button first and then the column's image over it, so the icon
            /// sits on top of the button face.
            /// </summary>
            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState,
                value, formattedValue, errorText, cellStyle,
                advancedBorderStyle, paintParts);

                // The cast assumes the cell belongs to a DataGridViewImageButtonColumn, which the
                // CellTemplate setter enforces.
                DataGridViewImageButtonColumn col = (DataGridViewImageButtonColumn)OwningColumn;

                if (col.Image != null)
                {
                    graphics.DrawImage(col.Image,
                    CenterInRectangle(col.Image.Size, cellBounds));
                }
            }

            /// <summary>
            /// Integer centring: a 16x16 image in a cell at (100,40) sized 35x24 gives X = 100 +
            /// (35-16)/2 = 109 and Y = 40 + (24-16)/2 = 44; odd remainders are dropped.
            /// </summary>
            public static Point CenterInRectangle(Size Inner, Rectangle Outer)
            {
                return new Point(Outer.X + ((Outer.Width - Inner.Width) / 2),
                Outer.Y + (Outer.Height - Inner.Height) / 2);
            }


        }
        #endregion

        //原本的科目
        private string olditemid = "";
        /// <summary>
        /// Hold the row's new item as it was before the current click; CellContentClick sets them
        /// and checkBalance restores them when a selection is refused.
        /// </summary>
        private string olditemname = "";

        private ComboBox MyCombo = new ComboBox();//反白的ComboBox

        #endregion
        #region 按鈕區事件 & 表格區事件

        /// <summary>
        /// Expects tables named AccBalanceCorrespond and AccBalanceOldStandard; if either is absent
        /// the field is null, and Load or btnNext_Click would fail on it.
        /// </summary>
        public frmBalanceCorrespond(DataSet ds)
        {
            InitializeComponent();
            dtBalanceCorrespond = ds.Tables["AccBalanceCorrespond"];
            dtBalanceOldStandard = ds.Tables["AccBalanceOldStandard"];
        }

        #region btnClear點擊清除新科目
        /// <summary>
        /// Clears the new item on every row whose check column is true; the DataBoundItem cast
        /// relies on the grid being bound through bs to a DataTable.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvCorrespond.Rows)
            {
                DataRow DataRow = ((System.Data.DataRowView)row.DataBoundItem).Row;
                // check is a string column, so Convert.ToBoolean parses text such as "True"; the
                // DBNull test comes first because converting DBNull would throw.
                if (DataRow["check"] != DBNull.Value && Convert.ToBoolean(DataRow["check"]))
                {
                    DataRow["NewItemID"] = "";
                    DataRow["NewItemChineseName"] = "";
                } 
            }

            bs.EndEdit();
        }
        #endregion


        #region 載入FormLoad
        /// <summary>
        /// The helper columns are added and the existing mappings checked before binding, so the
        /// grid's IsBalance column finds its field; any prompts checkBalance raises appear before
        /// the form is shown.
        /// </summary>
        private void frmBalanceCorrespond_Load(object sender, EventArgs e)
        {
            this.SetPopFormBanner(PictureBox1);
            base.SetGridUIFormat(dgvCorrespond);
            base.SetGridUIFormat(dgvCorrespondView);
            // A non-numeric SysDecime value throws here, and the rest of Load does not run.
            strDecime = Convert.ToInt32(objUtility.GetParValue("SysDecime"));
            dtItem = objBAS120.CreateDataSet().Tables["AccItem"].Copy();


            #region 顯示對應過的科目
            // Both columns are string columns. IsBalance feeds the grid's red marker column, and
            // check is read by btnClear_Click.
            dtBalanceCorrespond.Columns.Add("check");
            dtBalanceCorrespond.Columns.Add("IsBalance");
            foreach (DataRow row in dtBalanceCorrespond.Rows)
            {
                if (!string.IsNullOrEmpty(row["NewItemID"].ToString()))
                {
                    checkBalance(row);
                }
            }
            //根據Table裡面的資料做對應表底下的功能
            #endregion

            bs.DataSource = dtBalanceCorrespond;
            // With auto-generation off, only the designer columns appear, and each is filled
            // through its DataPropertyName.
            dgvCorrespond.AutoGenerateColumns = false;
            dgvCorrespondView.AutoGenerateColumns = false;
            dgvCorrespond.DataSource = bs;
            // The designer caption is "確認"; btnNext_Click compares against this first-step caption
            // to choose between building the summary and submitting.
            btnNext.Text = "下一步";
            btnPrevious.Visible = false;
            btntempsave.Visible = true;
            // Indices 0 and 1 are the ModifySmall and DelSmall images in imageList1.
            dEdit.Image = imageList1.Images[0];
            dDelete.Image = imageList1.Images[1];
        }
        #endregion

        #region 偵測是否已存在部門開帳餘額
        /// <summary>
        /// Sets IsBalance to a marker when the new item already exists with a nonzero debit or
        /// credit opening balance. When the item is missing it either refuses a user-defined
        /// fourth-class category, restoring the previous values, or offers to create the item.
        /// </summary>
        private void checkBalance(DataRow Currrow)
        {
            // level is how many leading characters of FourthClassID are compared with NewItemID;
            // with level 4, a FourthClassID beginning "1101" matches NewItemID "1101".
            int level = objBAS120.AccStandard == "IFRS" ? 6 : 4; //IFRS為六碼，新準則則為四碼
            try
            {

                // ItemID is upper-cased before the comparison, while NewItemID is compared as
                // stored.
                if (dtItem.AsEnumerable().Where(dr => dr["ItemID"].ToString().ToUpper() == Currrow["NewItemID"].ToString()).Select(dr => (string)dr["ItemID"]).Count() > 0)
                {
                    //如果科目存在 判斷是否有餘額
                    if ((decimal)dtItem.Select("ItemID='" + Currrow["NewItemID"].ToString() + "'")[0]["DBalance"] != 0
                        | (decimal)dtItem.Select("ItemID='" + Currrow["NewItemID"].ToString() + "'")[0]["CBalance"] != 0)
                    {
                        // label1 warns that import overwrites items that already have an opening
                        // balance; this text flags such rows in red.
                        Currrow["IsBalance"] = "已存在部門開帳餘額";
                    }
                    else
                    {
                        Currrow["IsBalance"] = "";
                    }


                }
                else
                {
                    //如果科目不存在 詢問是否由系統自動新增科目
                    Currrow["IsBalance"] = "";
                    // True when at least one fourth-class row's first level characters equal
                    // NewItemID.
                    if (objBAS120.GetTreeData().Tables["AccFourthClass"].AsEnumerable().Where(dr1 => dr1["FourthClassID"].ToString().Substring(0, level) == Currrow["NewItemID"].ToString()).Where(dr => dr["SysDC"] != null).Select(dr => dr["SysDC"]).Count() > 0)
                    {

                        // An empty SysDC marks a user-defined category. The row is put back to the
                        // values captured at click time, and the method returns before bs.EndEdit.
                        if (string.IsNullOrEmpty(objBAS120.GetTreeData().Tables["AccFourthClass"].Select("FourthClassID ='" + Currrow["NewItemID"].ToString() + "'")[0]["SysDC"].ToString()))
                        {
                            IFMessage.Show("此為自訂四級類別，若需選擇此類別，" + Environment.NewLine + "請先至【會計科目維護作業】建立科目。", "訊息",
                                         IFMessageBoxButtons.OK,
                                         IFMessageBoxIcon.Information);
                            Currrow["NewItemID"] = olditemid;
                            Currrow["NewItemChineseName"] = olditemname;
                            return;
                        }
                        else if (IFMessage
                        .Show("系統內尚未有此會計科目，是否由系統自動幫您新增科目", "訊息", IFMessageBoxButtons.YesNo,
                                             IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                        {
                            // The returned ItemID is not used here, and IsBalance stays "" because
                            // a newly created item has zero balances.
                            RunAddNewItem(Currrow);
                        }
                    }
                    else if (IFMessage
                    .Show("系統內尚未有此會計科目，是否由系統自動幫您新增科目", "訊息", IFMessageBoxButtons.YesNo,
                                         IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                    {
                        RunAddNewItem(Currrow);
                    }
                }
                bs.EndEdit();
            }
            catch (Exception ex)
            {
                // Any exception in the lookups, including a failed Substring or an empty Select
                // result, ends up in this error message.
                IFMessage.Show("查詢部門開帳餘額失敗" + ex.Message, "查詢失敗", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
        #endregion

        #region 系統內尚未有此會計科目，是否由系統自動幫您新增科目 新增科目
        /// <summary>
        /// Builds a one-row AccItem table whose columns copy BAS120's AccItem names as strings,
        /// adds an empty AccItemDetail table, and submits them with RunAddData. Returns the new
        /// ItemID on success, or "" on failure or exception.
        /// </summary>
        private string RunAddNewItem(DataRow row)
        {
            string result = "";
            int level = objBAS120.AccStandard == "IFRS" ? 6 : 4; //IFRS為六碼，新準則則為四碼
            try
            {

                DataSet pDS = new DataSet();
                DataTable pDT1 = new DataTable();
                DataTable pDT2 = new DataTable();
                pDT1.TableName = "AccItem";
                pDT2.TableName = "AccItemDetail";
                foreach (DataColumn Column in objBAS120.CreateDataSet().Tables["AccItem"].Columns)
                {
                    DataColumn NewColumn = new DataColumn(Column.ColumnName, System.Type.GetType("System.String"));
                    pDT1.Columns.Add(NewColumn);
                }

                pDS.Tables.Add(pDT1);
                pDS.Tables.Add(pDT2);
                DataRow temp;
                temp = pDT1.NewRow();
                temp["ItemID"] = row["NewItemID"].ToString();
                temp["ItemChineseName"] = row["NewItemChineseName"].ToString();
                // The parent category is the first level characters of the new ID; an ID shorter
                // than level throws, and the catch below reports it.
                temp["FourthClassID"] = row["NewItemID"].ToString().Substring(0, level);
                temp["Notes"] = "";
                // The columns are strings, so these flags and zero balances are stored as the text
                // "1" and "0".
                temp["AccTorF"] = 1;
                temp["DBalance"] = 0;
                temp["CBalance"] = 0;
                temp["IsClose"] = 0;

                if (objBAS120.GetTreeData().Tables["AccFourthClass"].AsEnumerable().Where(dr1 => dr1["FourthClassID"].ToString().Substring(0, level) == row["NewItemID"].ToString()).Where(dr => dr["SysDC"] != null).Select(dr => dr["SysDC"]).Count() > 0)
                {
                    // Takes the debit/credit side from the category whose FourthClassID equals the
                    // new ID exactly.
                    DataRow temp1 = objBAS120.GetTreeData().Tables["AccFourthClass"].Select("FourthClassID ='" + row["NewItemID"].ToString() + "'")[0];
                    temp["CusDC"] = temp1["SysDC"];
                }
                else if (row["NewItemID"].ToString().Substring(0, 1) != "1")  //非1開頭的餘額皆為貸方
                {
                    // For example, "2101" gets true and "1101" gets false.
                    temp["CusDC"] = true;
                }
                else
                {
                    temp["CusDC"] = false;
                }
                pDT1.Rows.Add(temp);
                // On a false return, GetMessage(true) supplies the text shown to the user.
                if (objBAS120.RunAddData(pDS))
                {
                    IFMessage.Show("新增成功", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    result = row["NewItemID"].ToString();
                }
                else
                {
                    IFMessage.Show(objBAS120.GetMessage(true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }

            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "新增失敗", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            return result;
        }
        #endregion

        #region 按下一步實作
        /// <summary>
        /// Shared by btnNext and btntempsave and told apart by sender Name. Only btnNext on its
        /// first-step caption builds the summary; every other press submits.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            #region 下一步就切換至底色不同的畫面做檢視
            if (((Button)sender).Name == "btnNext" && btnNext.Text == "下一步")
            {
                DataTable dtItem = objBAS120.CreateDataSet().Tables["AccItem"].Copy();
                DataTable dt = new DataTable();
                List<string> listOldItemID = new List<string>();

                dt.Columns.Add("NewItemID");
                dt.Columns.Add("NewItemChineseName");
                dt.Columns.Add("TotalDebitAMT");
                dt.Columns.Add("TotalCreditAMT");
                dt.Columns.Add("TotalBalance");
                #region 因為顯示於NewItemID會重複顯示 去除重複的OldItemID
                // Collects the non-empty new item IDs; Distinct below then gives one summary row
                // per new item, even when several old items map to it.
                foreach (DataRow row in dtBalanceCorrespond.Rows)
                {
                    if (row["NewItemID"].ToString() != "" && row["NewItemID"] != null)
                    {
                        listOldItemID.Add(row["NewItemID"].ToString());
                    }
                }
                #endregion
                #region 去除重複的OldItemID
                foreach (string newitem in listOldItemID.Distinct().ToList())
                {
                    DataRow _row = dt.NewRow();
                    decimal ssum1d = 0;
                    decimal ssum1c = 0;
                    decimal ssum1b = 0, sum1b = 0;
                    decimal sum1u = 0;
                    #region 合計借方貸方加總
                    // Only mappings with a non-empty new name count. Each mapped old item's
                    // balance rows are summed, and the amounts must be decimal values for the
                    // casts to succeed.
                    foreach (DataRow row1 in dtBalanceCorrespond.Select("NewItemID='" + newitem + "' AND NewItemChineseName<>''"))
                    {
                        foreach (DataRow row2 in dtBalanceOldStandard.Select("ItemID='" + row1["OldItemID"].ToString() + "'"))
                        {


                            ssum1d = ssum1d + (decimal)row2["DebitAMT"];
                            ssum1c = ssum1c + (decimal)row2["CreditAMT"];
                        }


                        _row["NewItemID"] = row1["NewItemID"].ToString();
                        _row["NewItemChineseName"] = row1["NewItemChineseName"].ToString();
                    }

                    // If no mapping passed the filter, _row's NewItemID is still unset and the
                    // item is skipped.
                    if (string.IsNullOrEmpty(_row["NewItemID"].ToString()))
                        continue;

                    // The net is taken on the item's natural side. For "1101" with debit 500 and
                    // credit 200, ssum1b = 300, which gives debit total 300 and credit 0. For
                    // "2101" with the same sums, ssum1b = -300, so 300 goes to the debit column.
                    ssum1b = _row["NewItemID"].ToString().Substring(0, 1) == "1" ? ssum1d - ssum1c : ssum1c - ssum1d;
                    sum1b = (_row["NewItemID"].ToString().Substring(0, 1) == "1" && ssum1b > 0) || (_row["NewItemID"].ToString().Substring(0, 1) != "1" && ssum1b < 0) ? Math.Abs(ssum1b) : 0;
                    sum1u = (_row["NewItemID"].ToString().Substring(0, 1) == "1" && ssum1b < 0) || (_row["NewItemID"].ToString().Substring(0, 1) != "1" && ssum1b > 0) ? Math.Abs(ssum1b) : 0;
                    // The amounts are stored as formatted text because every column in dt is a
                    // string column.
                    _row["TotalDebitAMT"] = sum1b.ToString("##,##0." + new string('0', strDecime));
                    _row["TotalCreditAMT"] = sum1u.ToString("##,##0." + new string('0', strDecime));
                    _row["TotalBalance"] = ssum1b.ToString("##,##0." + new string('0', strDecime));
                    #endregion

                    if (!string.IsNullOrEmpty(_row["NewItemID"].ToString()))
                        dt.Rows.Add(_row);
                }
                #endregion
                #region 開啟猶豫
                // The summary grid binds directly to dt, not through bs, and its columns map by
                // DataPropertyName.
                this.dgvCorrespondView.DataSource = dt;
                pnlCorrespondView.Visible = true;
                pnlCorrespond.Visible = false;
                btnPrevious.Visible = true;
                btnNext.Text = "確認";
                this.Text = "新科目餘額總表";
                lbRemind.Visible = true;
                btntempsave.Visible = false;
                #endregion
            }
            #endregion
            #region 按確認
            else
            {
                // Copies both tables into string-typed tables with the same column names,
                // including the check and IsBalance columns added in Load, and submits them
                // together.
                DataSet pDS = new DataSet();
                DataTable pDT1 = new DataTable();
                DataTable pDT2 = new DataTable();
                pDT1.TableName = "AccBalanceCorrespond";
                pDT2.TableName = "AccBalanceOldStandard";
                DataSet retDS = null;
                #region 資料來源
                foreach (DataColumn Column in dtBalanceCorrespond.Columns)
                {
                    DataColumn NewColumn = new DataColumn(Column.ColumnName, System.Type.GetType("System.String"));
                    pDT1.Columns.Add(NewColumn);
                }
                foreach (DataColumn Column in dtBalanceOldStandard.Columns)
                {
                    DataColumn NewColumn = new DataColumn(Column.ColumnName, System.Type.GetType("System.String"));
                    pDT2.Columns.Add(NewColumn);
                }
                pDS.Tables.Add(pDT1);
                pDS.Tables.Add(pDT2);
                foreach (DataRow row in dtBalanceCorrespond.Rows)
                {
                    DataRow newrow;
                    newrow = pDT1.NewRow();
                    // Assigning ItemArray converts each value into the string columns.
                    newrow.ItemArray = row.ItemArray;
                    pDT1.Rows.Add(newrow);
                }
                foreach (DataRow row in dtBalanceOldStandard.Rows)
                {
                    DataRow newrow;
                    newrow = pDT2.NewRow();
                    newrow.ItemArray = row.ItemArray;
                    pDT2.Rows.Add(newrow);
                }
                #endregion
                #region 資料匯入

                try
                {
                    // On success a message suited to the button is shown, and DialogResult OK
                    // closes the modal form. A false return shows nothing and leaves the form
                    // open.
                    if (objBAS120.CorrespondOldNewBalance(pDS, out retDS))
                    {
                        switch (((Button)sender).Name)
                        {
                            case "btntempsave":
                                IFMessage.Show("存檔成功", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                break;
                            case "btnNext":
                                IFMessage.Show("修改成功", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                break;
                        }
                        DialogResult = DialogResult.OK;
                    }
                }
                catch (Exception ex)
                {
                    IFMessage.Show(ex.Message, "修改失敗", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
                #endregion
            }
            #endregion

        }
        #endregion

        #region 猶豫按鈕 基本上只能切換畫面
        /// <summary>
        /// Only switches panels, captions and button visibility back to the first step; the
        /// mappings are left as they are.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            btnPrevious.Visible = false;
            btnNext.Text = "下一步";
            this.pnlCorrespond.Visible = true;
            this.pnlCorrespondView.Visible = false;
            this.Text = "新舊科目餘額對應表";
            lbRemind.Visible = false;
            btntempsave.Visible = true;
        }
        #endregion


        #region 2021/9/27 add 不知道為何Combox與checkbox在當前行被反白   底下功能為修復反白
        /// <summary>
        /// Commits the edit as soon as a cell turns dirty, so the value reaches the bound row
        /// without the user leaving the cell.
        /// </summary>
        private void dgvCorrespond_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvCorrespond.IsCurrentCellDirty)
            {
                dgvCorrespond.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        #endregion
        #region 點擊新科目欄位彈出彈跳視窗
        /// <summary>
        /// Uses bs.Current instead of e.RowIndex, relying on full-row selection having already made
        /// the clicked row current.
        /// </summary>
        private void dgvCorrespond_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataRow Row = ((System.Data.DataRowView)bs.Current).Row;


            //偵測是否為空  
            olditemid = Row["NewItemID"].ToString();
            // Captured on every click, before either branch, so that checkBalance has the prior
            // values for a rollback.
            olditemname = Row["NewItemChineseName"].ToString();

            if (e.ColumnIndex == dgvCorrespond.Columns["dEdit"].Index)
            {



                // Cells 0 and 1 of the rows chosen in this dialog supply the new item ID and name.
                frmSelectData frm = new frmSelectData("ItemID3", true, 0, false);
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Each chosen row writes to the same current row, so when several come back
                    // the last one remains.
                    foreach (DataGridViewRow selectrow in frm.SelectedRows)
                    {
                        DataRow Row1 = ((System.Data.DataRowView)bs.Current).Row;

                        Row1["NewItemID"] = selectrow.Cells[0].Value.ToString();
                        Row1["NewItemChineseName"] = selectrow.Cells[1].Value.ToString();
                        // May restore the old values, create the item, or mark an existing
                        // balance.
                        checkBalance(Row1);

                        bs.EndEdit();
                        dgvCorrespond.Focus();
                    }
                }
                frm.Close();

            }
            // Clears the mapping and its marker, but the row itself stays in the table.
            if (e.ColumnIndex == dgvCorrespond.Columns["dDelete"].Index)
            {
                DataRow Row1 = ((System.Data.DataRowView)bs.Current).Row;
                Row1["NewItemID"] = "";
                Row1["NewItemChineseName"] = "";
                Row1["IsBalance"] = "";
                bs.EndEdit();
            }
        }
        #endregion

        #region 檢視舊準則前期餘額  直接開啟報表頁面
        private void btnOldStandardBalance_Click(object sender, EventArgs e)
        {
            try
            {
                // The report form gets this form as its argument and is shown modeless, with this
                // form as owner.
                PrintForm.ReportForm frm = new PrintForm.ReportForm(this);
                frm.Show(this);
            }
            catch (Exception ex)
            {
                IFMessage.Show("讀取舊準則餘額失敗:" + ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion

        #region 其他
        /// <summary>
        /// Disposes the designer's component container, which holds imageList1, before the base
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
