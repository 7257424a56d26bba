/*
 * Shows a picker for first-, second- or third-level accounting classes, with the level chosen by
 * the key string passed to the constructor. On load it fetches all class tables into ds, and
 * UpdateSearchFirst binds a sorted copy of that level's rows to the grid. Those rows are narrowed
 * to the parent ID the caller set through strfirstclassID or strsecondclassID beforehand.
 * search_Click rebinds the grid to a filtered DataView over the same tables, searching by code or
 * by name with a partial or exact match. butOK_Click reads the code from the selected row, stores
 * it in the matching property and sets DialogResult.OK.
 */
using ACCDAL.BAS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace ACCBAS.AccIncomeForm
{
    public partial class SelectFirstClass : ACCBase.FormBase
    {
        /// <summary>
        /// Mode key from the constructor; the switch statements act only on "cboFirstClassID",
        /// "cboSecondClassID" and "cboThirdClassID".
        /// </summary>
        private string _strcboName;
        /// <summary>
        /// These two fields work both ways. UpdateSearchFirst reads _strfirstclassID in
        /// second-level mode and _strsecondclassID in third-level mode as a parent filter. In
        /// first- and second-level mode they also receive the chosen code.
        /// </summary>
        private string _strfirstclassID;
        private string _strsecondclassID;
        /// <summary>
        /// Only the third-level result starts as an empty string; the other two start as null until
        /// set.
        /// </summary>
        private string _strthirdclassID="";

        private BAS120 objBAS120 = new BAS120();
        /// <summary>
        /// The empty DataSet is replaced in the Load handler by the result of GetTreeData. From
        /// then on it holds the AccFirstClass, AccSecondClass and AccThirdClass tables that every
        /// query below reads.
        /// </summary>
        private DataSet ds = new DataSet();

        /// <summary>
        /// SortName is stored as the mode key. Nothing is loaded until the Load event, so the
        /// caller can still set parent IDs through the properties after construction.
        /// </summary>
        public SelectFirstClass(string SortName, bool multiSelect = false, int AddX = 0)
        {
            InitializeComponent();

            _strcboName = SortName;
        }
        /// <summary>
        /// Set this before the form loads to limit second-level mode to children of this
        /// first-level code; in first-level mode butOK_Click writes the picked code here.
        /// </summary>
        public string strfirstclassID
        {
            get { return _strfirstclassID; }
            set { _strfirstclassID = value; }
        }

        /// <summary>
        /// Set this before the form loads to limit third-level mode to children of this
        /// second-level code; in second-level mode butOK_Click writes the picked code here.
        /// </summary>
        public string strsecondclassID
        {
            get { return _strsecondclassID; }
            set { _strsecondclassID = value; }
        }

        /// <summary>
        /// Written only by butOK_Click in third-level mode; otherwise it keeps its earlier value.
        /// </summary>
        public string strthirdclassID
        {
            get { return _strthirdclassID; }
            set { _strthirdclassID = value; }
        }

        /// <summary>
        /// Closes without touching any of the result properties.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Order matters here. ds must be filled before UpdateSearchFirst reads its tables. The
        /// search list also gets its two entries only inside the switch, so the SelectedIndex of 0
        /// at the end relies on a recognized mode key.
        /// </summary>
        private void SelectFirstClass_Load(object sender, EventArgs e)
        {
            SetPopFormBanner(PictureBox1); //1-1在子視窗上放banner
            SetGridUIFormat(DataGrid1); //1-3在子視窗設定DataGrid的色系

            // Partial match is the default, so typed text finds substrings unless the user
            // switches to exact match.
            radioPart.Checked = true;

            ds = objBAS120.GetTreeData();

            switch (_strcboName)
            {
                case "cboFirstClassID":
                    Text = "選擇一級類別";
                    UpdateSearchFirst();
                    groupBox2.Text = "會計一級類別清單";
                    // Entry order matters: search_Click treats index 0 as the code column and
                    // index 1 as the name column.
                    cbosearch.Items.Add("一級類別代碼");
                    cbosearch.Items.Add("一級類別名稱");
                    break;
                case "cboSecondClassID":
                    Text = "選擇二級類別";
                    UpdateSearchFirst();
                    groupBox2.Text = "會計二級類別清單";
                    cbosearch.Items.Add("二級類別代碼");
                    cbosearch.Items.Add("二級類別名稱");
                    break;
                case "cboThirdClassID":
                    Text = "選擇三級類別";
                    UpdateSearchFirst();
                    groupBox2.Text = "會計三級類別清單";
                    cbosearch.Items.Add("三級類別代碼");
                    cbosearch.Items.Add("三級類別名稱");
                    break;
            }
            cbosearch.SelectedIndex = 0;
        }

        /// <summary>
        /// Each mode reads a different cell because UpdateSearchFirst binds that level's code to
        /// d1, d3 or d5. Hidden columns still count in Cells, so the indexes are 0, 2 and 4. An
        /// empty code leaves DialogResult unset, and the form stays open.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            // With no row selected the click does nothing.
            if (DataGrid1.SelectedRows.Count == 0)
                return;

            switch (_strcboName)
            {
                case "cboFirstClassID":
                    // Convert.ToString maps a null or DBNull cell to "", so such rows are turned
                    // away before ToString is called on the value.
                    if (Convert.ToString(DataGrid1.SelectedRows[0].Cells[0].Value) != "")
                    {
                        strfirstclassID = DataGrid1.SelectedRows[0].Cells[0].Value.ToString();//回傳一級代號
                        // Setting DialogResult closes a form shown with ShowDialog, which hands
                        // the stored code back to the caller.
                        DialogResult = DialogResult.OK;
                    }
                    break;
                case "cboSecondClassID":
                    if (Convert.ToString(DataGrid1.SelectedRows[0].Cells[2].Value) != "")
                    {
                        strsecondclassID =DataGrid1.SelectedRows[0].Cells[2].Value.ToString();//回傳二級代號
                        DialogResult = DialogResult.OK;
                    }
                    
                    break;
                case "cboThirdClassID":
                    if (Convert.ToString(DataGrid1.SelectedRows[0].Cells[4].Value) != "")
                    {
                        strthirdclassID = DataGrid1.SelectedRows[0].Cells[4].Value.ToString();//回傳三級代號
                        DialogResult = DialogResult.OK;
                    }
                    break;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted RowFilter literal; for
        /// example A'B becomes A''B. A null value becomes an empty string.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a fresh DataView over the level's full table in ds. Its filter holds only the
        /// search condition, not the parent-ID condition that UpdateSearchFirst applied.
        /// </summary>
        private void search_Click(object sender, EventArgs e)
        {
            string str;
            str = txsearch.Text;
            DataView dv = new DataView();
            // Index 0 searches the code column and index 1 the name column; any other index falls
            // through to the last branch.
            if (cbosearch.SelectedIndex == 0)
            {
                // Partial match wraps the escaped text in % wildcards. For example, typing 12 in
                // first-level mode gives FirstClassID LIKE '%12%'.
                if (radioPart.Checked == true && !string.IsNullOrEmpty(str))
                {
                    switch (_strcboName)
                    {
                        case "cboFirstClassID":
                            dv.Table = ds.Tables["AccFirstClass"];
                            dv.RowFilter = "FirstClassID LIKE '%" + ACCBase.popupForm.frmSelectData.EscapeLikeValue(txsearch.Text) + "%'";
                            break;

                        case "cboSecondClassID":
                            dv.Table = ds.Tables["AccSecondClass"];
                            dv.RowFilter = "SecondClassID LIKE '%" + ACCBase.popupForm.frmSelectData.EscapeLikeValue(txsearch.Text) + "%'";
                            break;

                        case "cboThirdClassID":
                            dv.Table = ds.Tables["AccThirdClass"];
                            dv.RowFilter = "ThirdClassID LIKE '%" + ACCBase.popupForm.frmSelectData.EscapeLikeValue(txsearch.Text) + "%'";
                            break;
                        default:
                            break;
                    }
                }
                else if (radioall.Checked == true && !string.IsNullOrEmpty(str))
                {
                    // Exact match uses the escaped text with no added wildcards.
                    switch (_strcboName)
                    {
                        case "cboFirstClassID":
                            dv.Table = ds.Tables["AccFirstClass"];
                            dv.RowFilter = "FirstClassID LIKE '" + ACCBase.popupForm.frmSelectData.EscapeLikeValue(txsearch.Text) + "'";
                            break;

                        case "cboSecondClassID":
                            dv.Table = ds.Tables["AccSecondClass"];
                            dv.RowFilter = "SecondClassID LIKE '" + ACCBase.popupForm.frmSelectData.EscapeLikeValue(txsearch.Text) + "'";
                            break;

                        case "cboThirdClassID":
                            dv.Table = ds.Tables["AccThirdClass"];
                            dv.RowFilter = "ThirdClassID LIKE '" + ACCBase.popupForm.frmSelectData.EscapeLikeValue(txsearch.Text) + "'";
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Empty text, or neither option checked, falls back to a fixed pattern on the
                    // code column.
                    switch (_strcboName)
                    {
                        case "cboFirstClassID":
                            dv.Table = ds.Tables["AccFirstClass"];
                            dv.RowFilter = "FirstClassID LIKE '%**%'";
                            break;

                        case "cboSecondClassID":
                            dv.Table = ds.Tables["AccSecondClass"];
                            dv.RowFilter = "SecondClassID LIKE '%**%'";
                            break;

                        case "cboThirdClassID":
                            dv.Table = ds.Tables["AccThirdClass"];
                            dv.RowFilter = "ThirdClassID LIKE '%**%'";
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (cbosearch.SelectedIndex == 1)
            {
                if (radioPart.Checked == true && !string.IsNullOrEmpty(str))
                {
                    switch (_strcboName)
                    {
                        case "cboFirstClassID":
                            dv.Table = ds.Tables["AccFirstClass"];
                            dv.RowFilter = "FirstClassChineseName LIKE '%" + ACCBase.popupForm.frmSelectData.EscapeLikeValue(txsearch.Text) + "%'";
                            break;

                        case "cboSecondClassID":
                            dv.Table = ds.Tables["AccSecondClass"];
                            dv.RowFilter = "SecondClassChineseName LIKE '%" + ACCBase.popupForm.frmSelectData.EscapeLikeValue(txsearch.Text) + "%'";
                            break;

                        case "cboThirdClassID":
                            dv.Table = ds.Tables["AccThirdClass"];
                            dv.RowFilter = "ThirdClassChineseName LIKE '%" + ACCBase.popupForm.frmSelectData.EscapeLikeValue(txsearch.Text) + "%'";
                            break;
                        default:
                            break;
                    }
                }
                else if (radioall.Checked == true && !string.IsNullOrEmpty(str))
                {
                    switch (_strcboName)
                    {
                        case "cboFirstClassID":
                            dv.Table = ds.Tables["AccFirstClass"];
                            dv.RowFilter = "FirstClassChineseName LIKE '" + ACCBase.popupForm.frmSelectData.EscapeLikeValue(txsearch.Text) + "'";
                            break;

                        case "cboSecondClassID":
                            dv.Table = ds.Tables["AccSecondClass"];
                            dv.RowFilter = "SecondClassChineseName LIKE '" + ACCBase.popupForm.frmSelectData.EscapeLikeValue(txsearch.Text) + "'";
                            break;

                        case "cboThirdClassID":
                            dv.Table = ds.Tables["AccThirdClass"];
                            dv.RowFilter = "ThirdClassChineseName LIKE '" + ACCBase.popupForm.frmSelectData.EscapeLikeValue(txsearch.Text) + "'";
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // The name search also falls back to the code column, with the same fixed
                    // pattern as the code search.
                    switch (_strcboName)
                    {
                        case "cboFirstClassID":
                            dv.Table = ds.Tables["AccFirstClass"];
                            dv.RowFilter = "FirstClassID LIKE '%**%'";
                            break;

                        case "cboSecondClassID":
                            dv.Table = ds.Tables["AccSecondClass"];
                            dv.RowFilter = "SecondClassID LIKE '%**%'";
                            break;

                        case "cboThirdClassID":
                            dv.Table = ds.Tables["AccThirdClass"];
                            dv.RowFilter = "ThirdClassID LIKE '%**%'";
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                // With no search field selected, only the fixed code-column pattern is applied.
                switch (_strcboName)
                {
                    case "cboFirstClassID":
                        dv.Table = ds.Tables["AccFirstClass"];
                        dv.RowFilter = "FirstClassID LIKE '%**%'";
                        break;

                    case "cboSecondClassID":
                        dv.Table = ds.Tables["AccSecondClass"];
                        dv.RowFilter = "SecondClassID LIKE '%**%'";
                        break;

                    case "cboThirdClassID":
                        dv.Table = ds.Tables["AccThirdClass"];
                        dv.RowFilter = "ThirdClassID LIKE '%**%'";
                        break;
                    default:
                        break;
                }
            }

            // The view's rows show through the columns already mapped by UpdateSearchFirst, and
            // focus returns to the text box for the next query.
            DataGrid1.DataSource = dv;
            txsearch.Focus();
            DataGrid1.AutoGenerateColumns = false;
        }       

        /// <summary>
        /// Binds the grid for the current mode, showing two of the six data columns and hiding the
        /// rest. The filter starts as 1=1 so that a parent condition can be appended with And
        /// whether or not one exists. With no parent ID set, every row of the level is listed.
        /// </summary>
        private void UpdateSearchFirst()
        {
            DataTable dt = new DataTable();
            DataView dv = dt.DefaultView;
            DataTable dt1;

            StringBuilder strSqlFilter = new StringBuilder();
            strSqlFilter.Append("1=1");

            DataGrid1.AutoGenerateColumns = false;

            switch (_strcboName)
            {
                case "cboFirstClassID":
                    // First-level mode sets the filter and sort on the DefaultView of the table
                    // inside ds. The other levels work on a Copy, which leaves ds as it was.
                    dv = ds.Tables["AccFirstClass"].DefaultView;
                    dv.RowFilter = strSqlFilter.ToString();
                    dv.Sort = "FirstClassID";
                    // CreateTable turns the filtered, sorted rows into a new table, so the grid is
                    // not bound to this view.
                    dt1 = CreateTable(dv);
                    this.DataGrid1.DataSource = dt1;
                    d1.HeaderText = "一級類別代碼";
                    d1.DataPropertyName = "FirstClassID";
                    d1.Width = 220;
                    d2.HeaderText = "一級類別名稱";
                    d2.DataPropertyName = "FirstClassChineseName";
                    d2.Width = 510;
                    d3.Visible = false;
                    d4.Visible = false;
                    d5.Visible = false;
                    d6.Visible = false;
                    break;

                case "cboSecondClassID":
                    if (!string.IsNullOrEmpty(_strfirstclassID))
                    {
                        // The parent ID is escaped because it is placed inside a quoted literal.
                        // For parent 4 the filter becomes 1=1 And FirstClassID='4'.
                        strSqlFilter.Append(" And FirstClassID='" + EscapeFilterValue(_strfirstclassID) + "'");
                        dv = ds.Tables["AccSecondClass"].Copy().DefaultView;
                        dv.RowFilter = strSqlFilter.ToString();
                        dv.Sort = "SecondClassID";
                        dt1 = CreateTable(dv);
                        this.DataGrid1.DataSource = dt1;
                        // The second-level code goes in d3, which butOK_Click reads as cell 2.
                        d3.HeaderText = "二級類別代碼";
                        d3.DataPropertyName = "SecondClassID";
                        d3.Width = 220;
                        d4.HeaderText = "二級類別名稱";
                        d4.DataPropertyName = "SecondClassChineseName";
                        d4.Width = 495;
                        d1.Visible = false;
                        d2.Visible = false;
                        d5.Visible = false;
                        d6.Visible = false;
                    }
                    else
                    {
                        dv = ds.Tables["AccSecondClass"].Copy().DefaultView;
                        dv.RowFilter = strSqlFilter.ToString();
                        dv.Sort = "SecondClassID";
                        dt1 = CreateTable(dv);
                        this.DataGrid1.DataSource = dt1;
                        d3.HeaderText = "二級類別代碼";
                        d3.DataPropertyName = "SecondClassID";
                        d3.Width = 220;
                        d4.HeaderText = "二級類別名稱";
                        d4.DataPropertyName = "SecondClassChineseName";
                        d4.Width = 495;
                        d1.Visible = false;
                        d2.Visible = false;
                        d5.Visible = false;
                        d6.Visible = false;
                    }
                    break;
                case "cboThirdClassID":
                    if(!string.IsNullOrEmpty(_strsecondclassID))
                    {
                        strSqlFilter.Append(" And SecondClassID='" + EscapeFilterValue(_strsecondclassID) + "'");
                        dv = ds.Tables["AccThirdClass"].Copy().DefaultView;
                        dv.RowFilter = strSqlFilter.ToString();
                        dv.Sort = "ThirdClassID";
                        dt1 = CreateTable(dv);
                        this.DataGrid1.DataSource = dt1;
                        // d5 holds the third-level code, which butOK_Click reads as cell 4.
                        d5.HeaderText = "三級類別代碼";
                        d5.DataPropertyName = "ThirdClassID";
                        d5.Width = 220;
                        d6.HeaderText = "三級類別名稱";
                        d6.DataPropertyName = "ThirdClassChineseName";
                        d6.Width = 495;
                        d1.Visible = false;
                        d2.Visible = false;
                        d3.Visible = false;
                        d4.Visible = false;
                    }
                    else
                    {
                        dv = ds.Tables["AccThirdClass"].Copy().DefaultView;
                        dv.RowFilter = strSqlFilter.ToString();
                        dv.Sort = "ThirdClassID";
                        dt1 = CreateTable(dv);
                        this.DataGrid1.DataSource = dt1;
                        d5.HeaderText = "三級類別代碼";
                        d5.DataPropertyName = "ThirdClassID";
                        d5.Width = 220;
                        d6.HeaderText = "三級類別名稱";
                        d6.DataPropertyName = "ThirdClassChineseName";
                        d6.Width = 495;
                        d1.Visible = false;
                        d2.Visible = false;
                        d3.Visible = false;
                        d4.Visible = false;
                    }
                    break;
            }
            // Mono fills a bound column only when the list is bound after its DataPropertyName is set.
            object source = DataGrid1.DataSource;
            DataGrid1.DataSource = null;
            DataGrid1.DataSource = source;
        }

        /// <summary>
        /// Copies the rows a DataView exposes, in its filter and sort order, into a new table with
        /// the same schema. The result no longer depends on the view.
        /// </summary>
        public DataTable CreateTable(DataView obDataView)
        {
            if (obDataView == null)
                throw new ArgumentNullException("DataView", "Invalid DataView object specified");

            // Clone copies the columns and constraints but none of the rows.
            DataTable objDataTable = obDataView.Table.Clone();

            int idx = 0;
            // Column names are collected once and reused for every row.
            string[] strColNames = new string[objDataTable.Columns.Count];

            foreach (DataColumn col in objDataTable.Columns)
            {
                strColNames[idx++] = col.ColumnName;
            }

            // Enumerating the view yields only the rows that pass RowFilter, in Sort order. For
            // example, 3 matching rows out of 10 become a 3-row table.
            System.Collections.IEnumerator viewEnumerator = obDataView.GetEnumerator();

            while (viewEnumerator.MoveNext())
            {
                DataRowView drv = (DataRowView)viewEnumerator.Current;
                DataRow dr = objDataTable.NewRow();
                // If copying one column fails, the message goes to the console and the copy loop
                // ends for that row. The row is still added with the columns filled so far.
                try
                {
                    foreach (string strName in strColNames)
                    {
                        dr[strName] = drv[strName];
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }

                objDataTable.Rows.Add(dr);
            }

            return objDataTable;
        }
    }
}
