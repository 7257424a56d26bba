/*
 * Shows the first table of a supplied DataSet in a DataGrid with an added footer row that holds
 * computed totals, together with the column style and event arguments it uses. BindDataGrid adds a
 * hidden Boolean ID column and the footer row, builds one text column per data column, and fills
 * footer cells from the SummaryColumns entries. The footer's ID is false while the data rows' ID
 * is null, which is how totals and sorting tell them apart. Table edits set a flag through
 * ColumnChanged, and the next current-cell change recomputes the totals. Each text column asks the
 * grid through DataGridDisableCell whether a cell is enabled. The last view row is reported
 * disabled, so it is painted with footer brushes and cannot be edited.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace ACCBase
{
    /// <summary>
    /// Carries one cell's position to DataGridDisableCell handlers and returns their answer.
    /// EnableValue starts true, so a cell stays enabled unless a handler clears it.
    /// </summary>
    public class DataGridDisableCellEventArgs : EventArgs
    {
        private int MyCol;
        private int MyRow;
        private bool MyEnableValue;

        public DataGridDisableCellEventArgs(int Row, int Col)
            : base()
        {
            MyRow = Row;
            MyCol = Col;
            MyEnableValue = true;
        }

        public int Column
        {
            get { return MyCol; }
            set { MyCol = value; }
        }

        public int Row
        {
            get { return MyRow; }
            set { MyRow = value; }
        }

        public bool EnableValue
        {
            get { return MyEnableValue; }
            set { MyEnableValue = value; }
        }
    }
    /// <summary>
    /// Set GridDataSet, DataSourceTable and SummaryColumns, then call BindDataGrid once per table,
    /// because a second call would add the ID column again.
    /// </summary>
    public class DataGridControlVB : System.Windows.Forms.DataGrid
    {
        private System.Data.DataTable _MyDataTable;

        /// <summary>
        /// The setter moves the ColumnChanged subscription to the new table, so after BindDataGrid
        /// only edits to the bound table mark the totals as stale.
        /// </summary>
        private System.Data.DataTable MyDataTable
        {
            get { return _MyDataTable; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_MyDataTable != null)
                {
                    _MyDataTable.ColumnChanged -= MyDataTable_ColumnChanged;
                }
                _MyDataTable = value;
                if (_MyDataTable != null)
                {
                    _MyDataTable.ColumnChanged += MyDataTable_ColumnChanged;
                }
            }
        }

        private int RowCount;
        private int ColCount;
        /// <summary>
        /// Index of the column whose header carries the sort arrow. It is 0 before any sort, so the
        /// first click strips column 0's header, which changes nothing when that header has no
        /// arrow.
        /// </summary>
        private int SortedColNum;
        /// <summary>
        /// Direction of the last header sort. It is shared by all columns, so the next click on any
        /// column sorts the opposite way.
        /// </summary>
        private bool Ascending;
        /// <summary>
        /// Set when the bound table changes and consumed by the next current-cell change.
        /// </summary>
        private bool CellValueChanged;
        private string SourceTable;
        private System.Data.DataView MyDataView;
        private System.Data.DataSet MyDataSet;
        private System.Data.DataRow MyDataRow;
        /// <summary>
        /// Each entry is "columnIndex,expression", for example "2,Sum(Amount)"; the expression is
        /// evaluated with DataTable.Compute.
        /// </summary>
        private System.Collections.ArrayList SummaryCols;
        private System.Windows.Forms.DataGridCell CurrentDataGridCellLocation;
        /// <summary>
        /// Static, so every grid and column in the process shares one pair of footer brushes.
        /// </summary>
        private static System.Drawing.Brush FooterBackColor;
        private static System.Drawing.Brush FooterForeColor;
        private System.ComponentModel.IContainer components;

        public DataGridControlVB()
            : base()
        {
            base.CurrentCellChanged += new System.EventHandler(this.DataGridControlVB_CurrentCellChanged);
            base.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataGridControlVB_MouseDown);

            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            RowCount = 0;
            ColCount = 0;
            CellValueChanged = false;
            Ascending = false;
            MyDataRow = null;
            // An empty placeholder table; BindDataGrid replaces it with the bound table.
            MyDataTable = new System.Data.DataTable("NewTable");
            CurrentDataGridCellLocation = new System.Windows.Forms.DataGridCell();
            SummaryCols = new System.Collections.ArrayList();
        }

        protected override void Dispose(bool disposing)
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

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Write-only. BindDataGrid reads Tables[0] from it, so it must be set before that call.
        /// </summary>
        public System.Data.DataSet GridDataSet
        {
            set { MyDataSet = value; }
        }

        public System.Collections.ArrayList SummaryColumns
        {
            get { return SummaryCols; }
            set { SummaryCols = value; }
        }

        /// <summary>
        /// Becomes the table style's MappingName. It has to match the name the grid uses for the
        /// bound list, or the style and its column events are not applied.
        /// </summary>
        public string DataSourceTable
        {
            get { return SourceTable; }
            set { SourceTable = value; }
        }

        public static System.Drawing.Brush FooterColor
        {
            get { return FooterBackColor; }
            set { FooterBackColor = value; }
        }

        public static System.Drawing.Brush FooterFontColor
        {
            get { return FooterForeColor; }
            set { FooterForeColor = value; }
        }

        public void BindDataGrid()
        {
            MyDataTable = MyDataSet.Tables[0];
            MyDataView = MyDataTable.DefaultView;
            base.DataSource = MyDataView;
            System.Windows.Forms.DataGridTableStyle MyGridStyle = new System.Windows.Forms.DataGridTableStyle();
            MyGridStyle.MappingName = SourceTable;
            // The column is added before its default is set. Existing data rows therefore get null
            // in ID, while the footer row created below gets false. The "ID is null" filter in
            // Compute and the "ID Asc" sort key rely on this split.
            MyDataTable.Columns.Add("ID", System.Type.GetType("System.Boolean"));
            MyDataTable.Columns["ID"].DefaultValue = false;
            MyDataTable.Columns["ID"].ColumnMapping = System.Data.MappingType.Hidden;
            ColCount = MyDataTable.Columns.Count;
            MyDataRow = MyDataTable.NewRow();
            int i;

            // Text columns in the footer get an empty string so they show blank; columns of other
            // types stay null.
            for (i = 0; i <= ColCount - 1; i++)
            {
                if (Microsoft.VisualBasic.CompilerServices.StringType.StrCmp(MyDataTable.Columns[i].DataType.ToString(), "System.String", false) == 0)
                {
                    MyDataRow[i] = "";
                }
            }
            MyDataTable.Rows.Add(MyDataRow);
            // RowCount - 1 is the footer's row index at bind time. SetEnableValues treats the last
            // view row as the locked footer.
            RowCount = checked(MyDataTable.Rows.Count);

            MyDataGridTextBox MyTextBoxColumn;
            // Stopping at ColCount - 2 skips the ID column, which is last, so it gets no visible
            // style.
            for (i = 0; i <= ColCount - 2; i++)
            {
                MyTextBoxColumn = new MyDataGridTextBox(i);
                MyTextBoxColumn.HeaderText = MyDataTable.Columns[i].ColumnName;
                MyTextBoxColumn.MappingName = MyDataTable.Columns[i].ColumnName;
                MyTextBoxColumn.DataGridDisableCell += SetEnableValues;
                // Turns off the grid's own header sorting, leaving only the MouseDown sort, which
                // keeps the footer last.
                MyGridStyle.AllowSorting = false;
                MyGridStyle.GridColumnStyles.Add(MyTextBoxColumn);
            }
            TableStyles.Add(MyGridStyle);
            base.DataSource = MyDataView;
            MyDataView.ApplyDefaultSort = false;
            // Without a new-row placeholder the footer stays the view's last row, and both
            // SetEnableValues and the total refresh depend on that.
            MyDataView.AllowNew = false;
            System.Windows.Forms.DataGridCell CellLocation = new System.Windows.Forms.DataGridCell();
            // The unsorted view still follows table order here, so Rows.Count - 1 is the footer's
            // grid row.
            CellLocation.RowNumber = checked(MyDataTable.Rows.Count - 1);
            string[] ColTotalValue;
            string str_Renamed;
            ColTotalValue = new string[3];
            // For example, "2,Sum(Amount)" writes the sum of Amount over the data rows into column
            // 2 of the footer, with the footer itself excluded by "ID is null". The index is
            // parsed through Decimal, so "2.0" also works.
            foreach (string str_Renamed_loopVariable in SummaryCols)
            {
                str_Renamed = str_Renamed_loopVariable;
                ColTotalValue = str_Renamed.Split(',');
                CellLocation.ColumnNumber = System.Convert.ToInt32(System.Convert.ToDecimal(ColTotalValue[0]));
                this[CellLocation] = MyDataTable.Compute(ColTotalValue[1], "ID is null").ToString();
            }
        }

        /// <summary>
        /// Linear scans find the changed row's table index and the changed column's index, and
        /// either match sets CellValueChanged. The stored row index follows table order, not the
        /// sorted view.
        /// </summary>
        private void MyDataTable_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            int i = 0;
            foreach (System.Data.DataRow RowPoint in MyDataTable.Rows)
            {
                if (RowPoint.Equals(e.Row))
                {
                    CurrentDataGridCellLocation.RowNumber = i;
                    CellValueChanged = true;
                    break;
                }
                i++;
            }

            i = 0;
            foreach (System.Data.DataColumn ColPoint in MyDataTable.Columns)
            {
                if (ColPoint.Equals(e.Column))
                {
                    CurrentDataGridCellLocation.ColumnNumber = i;
                    CellValueChanged = true;
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// Recomputes the totals only when the table changed since the last cell move.
        /// </summary>
        private void DataGridControlVB_CurrentCellChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DataGridCell CellLocation = new System.Windows.Forms.DataGridCell();
            string[] ColTotalValue;
            string str_Renamed;
            if (CellValueChanged)
            {
                // The footer is last in the view because the "ID Asc" sort key places false after
                // null.
                CellLocation.RowNumber = checked(MyDataView.Count - 1);
                ColTotalValue = new string[3];
                foreach (string str_Renamed_loopVariable in SummaryCols)
                {
                    str_Renamed = str_Renamed_loopVariable;
                    ColTotalValue = str_Renamed.Split(',');
                    CellLocation.ColumnNumber = System.Convert.ToInt32(System.Convert.ToDecimal(ColTotalValue[0]));
                    this[CellLocation] = MyDataTable.Compute(ColTotalValue[1], "ID is null").ToString();
                }
            }
            // Cleared after the loop because the footer writes above change the table and set the
            // flag again through ColumnChanged. Clearing it here stops every cell move from
            // recomputing.
            CellValueChanged = false;
        }

        /// <summary>
        /// Only header hits with a valid column trigger a sort. The hit index names both the table
        /// column and the column style; these line up because the styles were added in table column
        /// order.
        /// </summary>
        private void DataGridControlVB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            string ColumnName;
            string OldHeaderValue;
            HitTestInfo dgInfo = HitTest(e.X, e.Y);
            if (dgInfo.Type == HitTestType.ColumnHeader)
            {
                int Column = dgInfo.Column;
                if (Column != -1)
                {
                    ColumnName = System.Convert.ToString(MyDataTable.Columns[Column].ColumnName);
                    // Removes the arrow and its space from the previously sorted header before the
                    // new one is marked.
                    OldHeaderValue = System.Convert.ToString(TableStyles[0].GridColumnStyles[SortedColNum].HeaderText.TrimEnd(new char[] { '↑', '↓' }).Trim());
                    TableStyles[0].GridColumnStyles[SortedColNum].HeaderText = OldHeaderValue;
                    if (Ascending)
                    {
                        // Every sort starts with "ID Asc", so data rows with a null ID come before
                        // the footer's false. If the last sort was ascending, this click sorts
                        // descending and shows ↑. The first click on a fresh grid sorts ascending
                        // and shows ↓.
                        MyDataView.Sort = "ID Asc," + ColumnName + " desc";
                        Ascending = false;
                        TableStyles[0].GridColumnStyles[Column].HeaderText = TableStyles[0].GridColumnStyles[Column].HeaderText + " ↑";
                        SortedColNum = Column;
                    }
                    else
                    {
                        MyDataView.Sort = "ID Asc," + ColumnName + " asc";
                        Ascending = true;
                        TableStyles[0].GridColumnStyles[Column].HeaderText = TableStyles[0].GridColumnStyles[Column].HeaderText + " ↓";
                        SortedColNum = Column;
                    }
                }
            }
        }

        /// <summary>
        /// Only the footer row, the last row of the view, is disabled.
        /// </summary>
        public void SetEnableValues(object sender, DataGridDisableCellEventArgs e)
        {
            // The row number is a view position, so after any sort the footer, kept last by the ID
            // key, is still the row disabled. With 10 data rows the view count is 11 and row 10 is
            // disabled.
            if (e.Row == MyDataView.Count - 1)
            {
                e.EnableValue = false;
            }
            else
            {
                e.EnableValue = true;
            }
        }
    }

    // Allows the developer to handle the event with in an associated grid object.
    public class MyDataGridTextBox : System.Windows.Forms.DataGridTextBoxColumn
    {
        /// <summary>
        /// Null until a handler is added; without handlers every cell is enabled and painted
        /// normally.
        /// </summary>
        private DataGridDisableCellEventHandler DataGridDisableCellEvent;
        /// <summary>
        /// Table column index given at construction and passed in the event arguments.
        /// </summary>
        private int MyCol;

        public event DataGridDisableCellEventHandler DataGridDisableCell
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                DataGridDisableCellEvent = (DataGridDisableCellEventHandler)System.Delegate.Combine(DataGridDisableCellEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                DataGridDisableCellEvent = (DataGridDisableCellEventHandler)System.Delegate.Remove(DataGridDisableCellEvent, value);
            }
        }

        public MyDataGridTextBox(int Column)
            : base()
        {
            MyCol = Column;
        }

        /// <summary>
        /// Each paint asks the handlers whether this cell is enabled. Disabled cells use the shared
        /// footer brushes, or white background with black text if either footer brush is unset.
        /// </summary>
        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, CurrencyManager source, int rowNum, System.Drawing.Brush backBrush, System.Drawing.Brush foreBrush, bool alignToRight)
        {
            DataGridDisableCellEventArgs e = new DataGridDisableCellEventArgs(rowNum, MyCol);

            if (DataGridDisableCellEvent != null)
            {
                // Invokes the delegates.
                DataGridDisableCellEvent(this, e);
            }

            if (!e.EnableValue)
            {
                if (DataGridControlVB.FooterColor == null | DataGridControlVB.FooterFontColor == null)
                {
                    backBrush = System.Drawing.Brushes.White;
                    foreBrush = System.Drawing.Brushes.Black;
                }
                else
                {
                    backBrush = DataGridControlVB.FooterColor;
                    foreBrush = DataGridControlVB.FooterFontColor;
                }
            }
            base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
        }

        /// <summary>
        /// A disabled cell never opens its text box, so the footer cannot be typed into. For
        /// enabled cells readOnlyFlag is passed on unchanged.
        /// </summary>
        protected override void Edit(CurrencyManager source, int rowNum, System.Drawing.Rectangle bounds, bool readOnlyFlag, string instantText, bool cellIsVisible)
        {
            DataGridDisableCellEventArgs e = null;
            e = new DataGridDisableCellEventArgs(rowNum, MyCol);

            if (DataGridDisableCellEvent != null)
            {
                // Invokes the delegates.
                DataGridDisableCellEvent(this, e);
            }

            if (e.EnableValue)
            {
                base.Edit(source, rowNum, bounds, readOnlyFlag, instantText, cellIsVisible);
            }
        }
    }
}
