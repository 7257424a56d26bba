/*
 * Paints a check box centred over the normal column header and flips it on each mouse click. The
 * state lives only in isChecked. A click flips it, queues a repaint, then passes the new value to
 * OnCheckBoxClicked subscribers. ChangeCheckBoxWithoutFireEvent sets the state without notifying
 * anyone.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ACCVOU.TrunVouSourceForm
{
    /// <summary>
    /// 全選表頭: a column header cell that draws a check box; a click on the header flips the box and
    /// raises OnCheckBoxClicked with the new state.
    /// </summary>
    public class DatagridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        public delegate void CheckBoxClickedHandler(bool state);
        public event CheckBoxClickedHandler OnCheckBoxClicked;

        private bool isChecked;

        /// <summary>
        /// Sets the box without raising OnCheckBoxClicked.
        /// </summary>
        public void ChangeCheckBoxWithoutFireEvent(bool state)
        {
            isChecked = state;
            // DataGridView is null until the header's column belongs to a grid, so the repaint is
            // skipped then.
            if (DataGridView != null)
                DataGridView.InvalidateCell(this);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The base header is drawn first so the box is painted over it.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            Size size = CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.UncheckedNormal);
            // Integer centring: a 13-pixel glyph in a 50-wide, 30-high cell at (0,0) lands at (18,
            // 8).
            Point location = new Point(cellBounds.X + (cellBounds.Width - size.Width) / 2, cellBounds.Y + (cellBounds.Height - size.Height) / 2);
            CheckBoxRenderer.DrawCheckBox(graphics, location, isChecked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            isChecked = !isChecked;
            DataGridView.InvalidateCell(this);
            // Handlers get the state after the flip, so true means the box now shows checked.
            OnCheckBoxClicked?.Invoke(isChecked);
            base.OnMouseClick(e);
        }
    }
}
