/*
 * Stores each column's width per user in the registry, adds a right-click item that restores the
 * widths first recorded, colours negative numeric cells, formats chosen decimal columns, and
 * filters repeated keystrokes while a text cell is edited. Setup runs the first time the grid
 * becomes visible: column types are applied, then decimal formats are set, then InitializeSettings
 * builds the registry key paths and loads saved widths. After that, width changes are saved at
 * once when AutoSaveColumnWidth is true, or once at disposal when it is false. The isLoading flag
 * stops widths set during loading from being written back. The isEditing flag suspends colouring
 * while a cell is being edited.
 */
namespace com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48
{
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class DorneVexDataGridView : DataGridView
    {
        /// <summary>
        /// When true, every column width change is written at once. When false, widths are written
        /// only on disposal.
        /// </summary>
        public bool AutoSaveColumnWidth { get; set; } = true;
        /// <summary>
        /// Null until InitializeSettings runs, so SaveColumnWidths does nothing before then.
        /// </summary>
        private string registryKeyPath;
        /// <summary>
        /// Key that holds the widths columns had before any saved width existed. The reset menu
        /// item reads it.
        /// </summary>
        private string originalSettingsKeyPath;
        /// <summary>
        /// Counts keystrokes accepted by the repeat filter in the current edit. It is reset when an
        /// edit begins.
        /// </summary>
        private int inputCharCount;
        private char lastKeyChar;
        private ContextMenuStrip contextMenu;
        private bool isLoading;
        private bool isInitialized;
        private bool isEditing;
        private DateTime lastKeyPressTime = DateTime.Now;

        // 指定小數點位數的欄位字典、負數顏色，以及欄位資料型別字典
        public Dictionary<string, int> DecimalColumnPrecision { get; set; } = new Dictionary<string, int>();
        public Color NegativeNumberColor { get; set; } = Color.Red;
        public Dictionary<string, Type> ColumnDataTypes { get; set; } = new Dictionary<string, Type>();

        public DorneVexDataGridView()
        {
            InitializeContextMenu();
            this.MouseDown += DorneVexDataGridView_MouseDown;
            this.ColumnWidthChanged += DorneVexDataGridView_ColumnWidthChanged;
            this.VisibleChanged += DorneVexDataGridView_VisibleChanged;
            this.EditingControlShowing += DorneVexDataGridView_EditingControlShowing;

            this.CellFormatting += DorneVexDataGridView_CellFormatting;
            this.CellBeginEdit += DorneVexDataGridView_CellBeginEdit;  // 當開始編輯時觸發
            this.CellEndEdit += DorneVexDataGridView_CellEndEdit;     // 當完成編輯時觸發
        }

        // 完成編輯後，設置標誌為 false
        private void DorneVexDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            isEditing = false;
            // Repaint so that CellFormatting, no longer skipped by isEditing, recolours the
            // committed value.
            this.InvalidateCell(e.ColumnIndex, e.RowIndex);  // 完成編輯後刷新顯示
        }

        // 開始編輯時，設置標誌為 true
        private void DorneVexDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            isEditing = true;
            // Restarting the count makes the repeat filter apply to the first keystrokes of each
            // edit.
            inputCharCount = 0;
        }

        private void DorneVexDataGridView_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !isInitialized)
            {
                InitializeSettings();
                // Types must be applied before formats, because SetDecimalColumnFormats only
                // touches columns whose ValueType is already decimal.
                ApplyColumnDataTypes();
                SetDecimalColumnFormats();  // 設置指定欄位的小數點位數
                isInitialized = true;
            }
        }

        // 設置指定欄位的小數點位數
        private void SetDecimalColumnFormats()
        {
            foreach (var kvp in DecimalColumnPrecision)
            {
                // Keys that name no column, or that name a non-decimal column, are skipped
                // silently.
                if (this.Columns.Contains(kvp.Key) && this.Columns[kvp.Key]?.ValueType == typeof(decimal))
                {
                    // For example, precision 2 gives "N2", so 1234.5 is shown with two decimals
                    // and the current culture's group separators.
                    this.Columns[kvp.Key].DefaultCellStyle.Format = $"N{kvp.Value}";
                }
            }
        }

        private void ApplyColumnDataTypes()
        {
            foreach (var kvp in ColumnDataTypes)
            {
                if (this.Columns.Contains(kvp.Key))
                {
                    // A key that names no column is ignored.
                    this.Columns[kvp.Key].ValueType = kvp.Value;
                }
            }
        }

        // 顯示格式化
        private void DorneVexDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // 如果正在編輯，則不強制格式化
            if (isEditing)
            {
                return;
            }

            if (e.Value == null)
            {
                return;
            }
            

            // 根據欄位的 ValueType 來動態格式化
            if (this.Columns[e.ColumnIndex].ValueType == typeof(decimal) ||
                this.Columns[e.ColumnIndex].ValueType == typeof(int) ||
                this.Columns[e.ColumnIndex].ValueType == typeof(long) ||
                this.Columns[e.ColumnIndex].ValueType == typeof(double))
            {
                // Values in int, long or double columns are also read as decimal. A value that
                // cannot be parsed leaves this null, and the cell takes the default colour.
                decimal? cellValue = null;

                // 嘗試將 e.Value 轉換為 decimal
                if (e.Value is decimal value)
                {
                    cellValue = value;
                }
                else if (decimal.TryParse(e.Value.ToString(), out value))
                {
                    cellValue = value;
                }

                // 如果值小於 0，設置顏色為設定的負數顏色
                if (cellValue != null && cellValue < 0)
                {
                    // For example, an int cell holding -5 parses to -5 and gets
                    // NegativeNumberColor, while 0 or 7 get Control.DefaultForeColor back.
                    if (e.CellStyle.ForeColor != NegativeNumberColor)
                    {
                        e.CellStyle.ForeColor = NegativeNumberColor;
                    }
                }
                else
                {
                    // 如果不是負數，恢復預設顏色
                    if (e.CellStyle.ForeColor != DefaultForeColor)
                    {
                        e.CellStyle.ForeColor = DefaultForeColor;
                    }
                }
            }
        }

        public void InitializeSettings()
        {
            if (isInitialized) return;

            // 獲取當前 Form 的名稱與標題
            Form form = this.FindForm();  // 獲取當前的 Form
            // The form name and caption fall back to fixed text when the grid is not on a form.
            var formName = form?.Name ?? "DefaultForm";
            var formCaption = form?.Text ?? "DefaultCaption";

            // 獲取 DataGridView 的名稱和作為 DataSource 綁定的物件名稱
            var dataGridViewName = this.Name;
            // The path is built once from the app, form name, caption, grid name and data source
            // type name. A grid "grid1" with no DataSource on form "MainForm" captioned "Orders"
            // ends in "MainForm_Orders_grid1_DefaultDataSource". Grids that match on all of these
            // share their widths.
            var dataSourceName = this.DataSource?.GetType().Name ?? "DefaultDataSource";

            // 獲取應用程式名稱
            var appName = System.Reflection.Assembly.GetEntryAssembly()?.GetName().Name ?? Application.ProductName ?? "DorneVexAPP";

            // 設置登錄檔路徑，根據元件層次結構與名稱生成
            registryKeyPath = $@"HKEY_CURRENT_USER\Software\ExampleVendor\{appName}\{formName}_{formCaption}_{dataGridViewName}_{dataSourceName}";
            // The suffix makes the original widths a separate registry key next to the working
            // one.
            originalSettingsKeyPath = registryKeyPath + "_Original";

            // 加載欄位寬度設定
            LoadColumnWidths();

            isInitialized = true;
        }

        private void InitializeContextMenu()
        {
            contextMenu = new ContextMenuStrip();
            ToolStripMenuItem resetMenuItem = new ToolStripMenuItem("恢復預設欄寬", null, ResetColumnWidths);
            contextMenu.Items.Add(resetMenuItem);
        }

        // 右鍵點擊顯示恢復欄寬選單
        private void DorneVexDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Any right-button press on the grid opens the menu at the pointer, in control
                // coordinates.
                contextMenu.Show(this, e.Location);
            }
        }

        private void DorneVexDataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // isLoading is true while LoadColumnWidths sets widths, so restored widths are not
            // written straight back.
            if (AutoSaveColumnWidth && !isLoading)
            {
                SaveColumnWidths();
            }
        }

        // 保存欄寬到登錄檔
        public void SaveColumnWidths()
        {
            if (string.IsNullOrEmpty(registryKeyPath)) return;

            try
            {
                foreach (DataGridViewColumn column in this.Columns)
                {
                    // Registry.SetValue creates the key if it is missing and stores each width as
                    // a DWORD under the column's Name. Any exception ends the loop and is
                    // swallowed.
                    Registry.SetValue(registryKeyPath, column.Name, column.Width, RegistryValueKind.DWord);
                }
            }
            catch
            {
                // 忽略錯誤
            }
        }

        // 加載欄寬從登錄檔
        private void LoadColumnWidths()
        {
            // Set before any width changes so that ColumnWidthChanged skips saving. The finally
            // block clears it even when a registry call throws, and the exception then passes to
            // the caller.
            isLoading = true;
            try
            {
                foreach (DataGridViewColumn column in this.Columns)
                {
                    object width = Registry.GetValue(registryKeyPath, column.Name, null);
                    if (width != null && int.TryParse(width.ToString(), out int columnWidth))
                    {
                        column.Width = columnWidth;
                    }
                    else
                    {
                        // With no usable saved width, the current width is recorded as the
                        // original for ResetColumnWidths to restore.
                        Registry.SetValue(originalSettingsKeyPath, column.Name, column.Width, RegistryValueKind.DWord);
                    }
                }
            }
            finally
            {
                isLoading = false;
            }
        }

        // 恢復預設欄寬從登錄檔
        private void ResetColumnWidths(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(originalSettingsKeyPath)) return;

            try
            {
                // OpenSubKey works relative to HKEY_CURRENT_USER, so the hive prefix is cut from
                // the full path that Registry.GetValue uses.
                string subKeyPath = registryKeyPath.Substring(@"HKEY_CURRENT_USER\".Length);
                foreach (DataGridViewColumn column in this.Columns)
                {
                    object originalWidth = Registry.GetValue(originalSettingsKeyPath, column.Name, null);
                    // Columns with no recorded original keep their current width.
                    if (originalWidth != null && int.TryParse(originalWidth.ToString(), out int width))
                    {
                        column.Width = width;
                    }

                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(subKeyPath, true))
                    {
                        // Passing false means a missing value raises no error. The key is null
                        // when the working key does not exist.
                        key?.DeleteValue(column.Name, false);
                    }
                }

                // Shown only if every column was processed without an exception.
                MessageBox.Show("已恢復預設欄寬設定。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                // 忽略錯誤
            }
        }

        // 防止 TextBox 中重複字母字元
        private void DorneVexDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only TextBox editing controls get the filter. Other editing controls receive keys
            // unchanged.
            if (e.Control is TextBox textbox)
            {
                // 移除舊事件以防止重複監聽
                textbox.KeyPress -= TextBox_KeyPress;
                // 添加 KeyPress 事件監聽
                textbox.KeyPress += TextBox_KeyPress;
            }
        }

        // 處理 KeyPress 事件
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // After two accepted keystrokes in an edit, the filter stops checking.
            if (inputCharCount > 1) return;

            // 防止短時間內相同字母重複輸入
            if ((DateTime.Now.Ticks - lastKeyPressTime.Ticks) / 10000 < 1 && e.KeyChar == lastKeyChar)
            {
                // Ticks are 100 ns, so dividing by 10000 gives milliseconds. A key equal to the
                // last remembered one arriving 5000 ticks later gives 0 and is dropped.
                e.Handled = true; // 阻止事件傳播
                return;
            }

            inputCharCount++;
            // Only letters, digits and punctuation become the remembered key. Other keys, such as
            // Backspace, still count toward inputCharCount.
            if (char.IsLetterOrDigit(e.KeyChar) || char.IsPunctuation(e.KeyChar))
            {
                lastKeyChar = e.KeyChar;
                lastKeyPressTime = DateTime.Now;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // 在當 AutoSaveColumnWidth 為 false 時保存欄寬到登錄檔
            if (disposing && !AutoSaveColumnWidth)
            {
                // With auto-save off, this is the only place widths are written.
                SaveColumnWidths();
            }
            base.Dispose(disposing);
        }
    }
}
