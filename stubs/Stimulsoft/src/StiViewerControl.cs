// Stand-in for Stimulsoft.Report.Viewer.StiViewerControl (Stimulsoft Reports viewer, a vendor library
// no registry serves): a plain panel that lists the report's variables and then, one table under
// another, the rows of every data table the program registered. Also Sti.MyFunction, the helper the
// report templates call. Only the members the tree calls.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report.Viewer
{
    public enum StiPageViewMode
    {
        SinglePage,
        Continuous,
        MultiplePages
    }

    public class StiViewerControl : UserControl
    {
        private readonly FlowLayoutPanel pages = new FlowLayoutPanel();
        private StiReport report;

        public StiViewerControl()
        {
            pages.Dock = DockStyle.Fill;
            pages.FlowDirection = FlowDirection.TopDown;
            pages.WrapContents = false;
            pages.AutoScroll = true;
            pages.BackColor = Color.White;
            Controls.Add(pages);
        }

        /// <summary>
        /// Zoom, ShowZoom and PageViewMode are only stored in this stub and change nothing on
        /// screen, whereas the Stimulsoft viewer applies them to the pages it shows.
        /// </summary>
        public double Zoom { get; set; } = 1;
        public bool ShowZoom { get; set; }
        public StiPageViewMode PageViewMode { get; set; }

        public StiReport Report
        {
            get { return report; }
            // Setting a report here at once lays out its variables and registered tables as grids,
            // with no template read or rendered, unlike the Stimulsoft viewer, which shows the
            // report's rendered pages.
            set
            {
                report = value;
                ShowReport();
            }
        }

        private void ShowReport()
        {
            pages.Controls.Clear();
            if (report == null)
                return;

            AddTitle(System.IO.Path.GetFileNameWithoutExtension(report.ReportFile ?? ""));
            DataTable variables = new DataTable("Variables");
            variables.Columns.Add("Name");
            variables.Columns.Add("Value");
            foreach (StiVariable variable in report.Dictionary.Variables)
                variables.Rows.Add(variable.Name, variable.Value);
            AddGrid(variables);

            foreach (DataSet dataSet in report.RegisteredData)
            {
                foreach (DataTable table in dataSet.Tables)
                {
                    AddTitle(table.TableName);
                    AddGrid(table);
                }
            }
        }

        private void AddTitle(string text)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Font = new Font(Font, FontStyle.Bold);
            label.Text = text;
            label.Margin = new Padding(6, 10, 6, 2);
            pages.Controls.Add(label);
        }

        private void AddGrid(DataTable table)
        {
            DataGridView grid = new DataGridView();
            grid.Name = table.TableName;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            grid.ScrollBars = ScrollBars.Horizontal;
            grid.DataSource = table;
            grid.Width = Math.Max(pages.ClientSize.Width - 30, 300);
            grid.Height = grid.ColumnHeadersHeight + (table.Rows.Count + 1) * grid.RowTemplate.Height + SystemInformation.HorizontalScrollBarHeight;
            grid.Margin = new Padding(6, 0, 6, 6);
            pages.Controls.Add(grid);
        }
    }
}

namespace Sti
{
    /// <summary>
    /// Stand-in for the functions the report templates call (group sums kept in named hash tables).
    /// </summary>
    public static class MyFunction
    {
        private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Hashtable> tables =
            new System.Collections.Generic.Dictionary<string, System.Collections.Hashtable>();

        public static void ClearHashTable(string name)
        {
            if (tables.TryGetValue(name, out System.Collections.Hashtable table))
                table.Clear();
        }
    }
}
