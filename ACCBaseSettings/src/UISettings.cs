/*
 * Holds the fixed colours shared by the main window's explorer bar, the data grids and the pop-up
 * dialogs, as static readonly fields that every screen reads in common. FormBase.SetGridUIFormat
 * copies the DGV group onto a grid, turning off EnableHeadersVisualStyles first so the header
 * colours here actually show, and SetPopFormBanner paints a banner with PopFormBannerBackColor.
 */
using System.Drawing;

namespace ACCBaseSettings
{
    /// <summary>
    /// 介面設定: the shared theme colours of the menu bar (uExBar*), the data grids (DGV*) and the
    /// dialogs. The values are the ones the screens' own designers use for the same parts.
    /// </summary>
    public static class UISettings
    {
        /// <summary>
        /// Nested class, so callers write UISettings.ThemeColors plus the field name; readonly
        /// fields cannot be reassigned after type initialisation.
        /// </summary>
        public static class ThemeColors
        {
            // 功能表 (main window explorer bar)
            public static readonly Color uExBarSmallItemGroupBackColor = Color.White;
            public static readonly Color uExBarBigItemBackColor = Color.White;
            public static readonly Color uExBarBigItemBolderColor = Color.FromArgb(201, 202, 202);
            public static readonly Color uExBarBigItemForeColor = Color.FromArgb(23, 23, 23);
            public static readonly Color uExBarBigItemMouseBackColor = Color.FromArgb(229, 243, 255);
            public static readonly Color uExBarBigItemMouseForeColor = Color.FromArgb(23, 23, 23);
            /// <summary>
            /// The blue 12,117,170 recurs for the top item, the splitter, the small items' hover
            /// text and the pop-up banner, so change them together to keep these parts matching.
            /// </summary>
            public static readonly Color uExBarBigItemTopBackColor = Color.FromArgb(12, 117, 170);
            public static readonly Color uExBarBigItemTopForeColor = Color.FromArgb(250, 250, 250);
            public static readonly Color uExBarBigItemSelectedBackColor = Color.FromArgb(241, 241, 241);
            public static readonly Color uExBarBigItemSelectedBackColor2 = Color.FromArgb(241, 241, 241);
            public static readonly Color uExBarBigItemSelectedForeColor = Color.FromArgb(23, 23, 23);
            public static readonly Color uExBarSmallItemForeColor = Color.FromArgb(23, 23, 23);
            public static readonly Color uExBarSmallItemMouseBackColor = Color.FromArgb(229, 243, 255);
            public static readonly Color uExBarSmallItemMouseForeColor = Color.FromArgb(12, 117, 170);
            public static readonly Color uExBarSplitterBackColor = Color.FromArgb(12, 117, 170);
            public static readonly Color uExBarSplitterForeColor = Color.FromArgb(250, 250, 250);

            // 資料表格 (DataGridView)
            public static readonly Color DGVColor = Color.FromArgb(230, 230, 230);
            public static readonly Color DGVDefaultBackColor = Color.White;
            public static readonly Color DGVBackgroundColor = Color.White;
            /// <summary>
            /// SystemColors entries follow the user's Windows colour scheme, unlike the fixed
            /// FromArgb values beside them.
            /// </summary>
            public static readonly Color DGVDefaultForeColor = SystemColors.ControlText;
            public static readonly Color DGVDefaultSelectionBackColor = Color.FromArgb(213, 233, 243);
            public static readonly Color DGVDefaultSelectionForeColor = SystemColors.WindowText;
            /// <summary>
            /// Alternate rows share the grey 241,241,241 of the explorer bar's selected item.
            /// </summary>
            public static readonly Color DGVAlternatingRowColor = Color.FromArgb(241, 241, 241);
            public static readonly Color DGVColumnHeaderBackColor = Color.FromArgb(232, 246, 252);
            public static readonly Color DGVColumnHeaderForeColor = SystemColors.WindowText;
            public static readonly Color DGVColumnHeaderSelectionBackColor = Color.FromArgb(228, 243, 255);
            public static readonly Color DGVColumnHeaderSelectionForeColor = SystemColors.ControlText;
            /// <summary>
            /// White both normally and when selected, so a selected row's header keeps its colour.
            /// </summary>
            public static readonly Color DGVRowHeaderBackColor = Color.White;
            public static readonly Color DGVRowHeaderSelectionBackColor = Color.White;

            // 標籤、核取方塊與彈出視窗橫幅
            public static readonly Color LabelForeColor = Color.FromArgb(0, 82, 126);
            public static readonly Color CheckBoxForeColor = Color.FromArgb(0, 82, 126);
            public static readonly Color PopFormBannerBackColor = Color.FromArgb(12, 117, 170);
        }
    }
}
