/*
 * Base form with a query area holding the 搜尋 and 列印 buttons above a fill panel and a status strip.
 * The query click does nothing here, and the print click only calls Sti.MyFunction.ClearHashTable
 * with "htSumGroup".
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using ACCDAL;

namespace ACCBase
{
	public partial class PanelFormBase : FormBase
	{
		public PanelFormBase()
		{
			InitializeComponent();
		}

		#region 事件
        public event EventHandler PrintOK_Click;
		public event EventHandler PrintCancel_Click;
		#endregion

		#region 事件觸發
		private void butQuery_Click(object sender, EventArgs e)
		{
		}

        private void butPrint_Click(object sender, EventArgs e)
        {
            Sti.MyFunction.ClearHashTable("htSumGroup");
        }
		#endregion

		#region 方法
		/// <summary>
		/// Matches the DataSource by exact type. It returns a DataTable's rows, or for a DataSet
		/// the rows of the table named by DataMember, and any other source gives 0.
		/// </summary>
		protected int GetDataGridRowCount(DataGridView grid) {
			if (grid.DataSource.GetType()==typeof(DataTable)) {
				return ((DataTable)grid.DataSource).Rows.Count;
			}else if (grid.DataSource.GetType()==typeof(DataSet)) {
				return ((DataSet)grid.DataSource).Tables[grid.DataMember].Rows.Count;
			} else 
				return 0;
        }
		#endregion

	}
}
