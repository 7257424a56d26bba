/*
 * Base form for MDI-style screens. It adds virtual properties and an empty virtual OpenForm for
 * derived forms to override. It also has two protected helpers that apply theme colors from
 * ACCBaseSettings.UISettings.ThemeColors to a DataGridView or a pop-up banner PictureBox. The base
 * holds no logic of its own, so subclasses supply the behavior and call the helpers once their
 * controls exist.
 */
using System.Windows.Forms;
using System.Resources;
using Sti;

using ACCBaseSettings;


namespace ACCBase
{
	public partial class MDIFormBase : Form
	{
		public MDIFormBase()
		{
			InitializeComponent();
		}

		#region 屬性
		public virtual string PersonID { get; set; } //查詢人員ID
		public virtual string ItemID { get; set; } //現金盤點項目ID

        public virtual string RemindNo { get; set; } //作業編號

		/// <summary>
		/// Getter-only auto-property with no initializer, so the base always reports false and only
		/// an override can change it.
		/// </summary>
		public virtual bool CurrIsActivate { get; }

		public virtual bool CallByChildForm { get; set; }
		#endregion
		#region 方法

        /// <summary>
        /// Empty here, so a call on the base does nothing and derived forms must override it for
        /// any effect.
        /// </summary>
        public virtual void OpenForm(string xKey, string xName)
        {
        }

		protected void SetGridUIFormat(DataGridView gridView)
		{
			// Without this, the column and row header colors set below are ignored in favor of the
			// system visual style.
			gridView.EnableHeadersVisualStyles = false;
			gridView.GridColor = ACCBaseSettings.UISettings.ThemeColors.DGVColor;
			gridView.BackColor = ACCBaseSettings.UISettings.ThemeColors.DGVDefaultBackColor;
			gridView.BackgroundColor = ACCBaseSettings.UISettings.ThemeColors.DGVBackgroundColor;
			gridView.ForeColor = ACCBaseSettings.UISettings.ThemeColors.DGVDefaultForeColor;
			gridView.DefaultCellStyle.SelectionBackColor = ACCBaseSettings.UISettings.ThemeColors.DGVDefaultSelectionBackColor;
			gridView.DefaultCellStyle.SelectionForeColor = ACCBaseSettings.UISettings.ThemeColors.DGVDefaultSelectionForeColor;

			gridView.AlternatingRowsDefaultCellStyle.BackColor = ACCBaseSettings.UISettings.ThemeColors.DGVAlternatingRowColor;
			gridView.ColumnHeadersDefaultCellStyle.BackColor = ACCBaseSettings.UISettings.ThemeColors.DGVColumnHeaderBackColor;
			gridView.ColumnHeadersDefaultCellStyle.ForeColor = ACCBaseSettings.UISettings.ThemeColors.DGVColumnHeaderForeColor;
			gridView.ColumnHeadersDefaultCellStyle.SelectionBackColor = ACCBaseSettings.UISettings.ThemeColors.DGVColumnHeaderSelectionBackColor;
			gridView.ColumnHeadersDefaultCellStyle.SelectionForeColor = ACCBaseSettings.UISettings.ThemeColors.DGVColumnHeaderSelectionForeColor;
			gridView.RowHeadersDefaultCellStyle.BackColor = ACCBaseSettings.UISettings.ThemeColors.DGVRowHeaderBackColor;
			gridView.RowHeadersDefaultCellStyle.SelectionBackColor = ACCBaseSettings.UISettings.ThemeColors.DGVRowHeaderSelectionBackColor;
			gridView.RowHeadersDefaultCellStyle.Padding = new Padding(0, 1, 0, 1); //修正選取資料列時，最左邊資料列選頭沒有反白問題
			gridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
			// Columns are not created from the data source, so every grid passed in needs its
			// columns defined before binding or it shows none.
			gridView.AutoGenerateColumns = false;
		}

		//設定彈出窗體的橫幅背景色
		protected void SetPopFormBanner(PictureBox picture)
		{
			picture.BackColor = UISettings.ThemeColors.PopFormBannerBackColor;
		}
		#endregion
	}
}
