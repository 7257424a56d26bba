/*
 * Hosts one hidden ComboBox as the editor for a DataGrid column. Edit places the box over the
 * cell, loads the cell value and focuses the box. The focus handler raises ComboBox_SetItem so a
 * subscriber can fill the items, then selects the item whose first field equals the saved cell
 * value. A selection change marks the column as editing. Commit writes the box text back to the
 * row only while that flag is set, and Abort discards the edit. The row number and value saved by
 * Edit reach the focus handler through fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace ACCBase
{ 
    /// <summary>
    /// Contains the ComboBox_SetItemEventHandler delegate
    /// </summary>
    public class DataGridComboBoxColumn : System.Windows.Forms.DataGridColumnStyle
    {
        /// <summary>
        /// Handlers receive the combo box as sender and the row number saved by the last Edit. They
        /// are expected to fill the box with DataRowView items, because the focus handler casts
        /// each item to that type.
        /// </summary>
        public delegate void ComboBox_SetItemEventHandler(object sender, int rowNum);

        private System.Windows.Forms.ComboBox _cbBox;

        /// <summary>
        /// The setter moves the GotFocus subscription from the old box to the new one, so only the
        /// current box runs the item lookup.
        /// </summary>
        private System.Windows.Forms.ComboBox cbBox
        {
            get { return _cbBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_cbBox != null)
                {
                    _cbBox.GotFocus -= new System.EventHandler(this.cbBox_GotFocus);
                }
                _cbBox = value;
                if (_cbBox != null)
                {
                    _cbBox.GotFocus += new System.EventHandler(this.cbBox_GotFocus);
                }
            }
        }
        /// <summary>
        /// Exposes the editor box so outside code can fill or configure it.
        /// </summary>
        public System.Windows.Forms.ComboBox CurrComboBox
        {
            get { return cbBox; }
        }
        public DataGridComboBoxColumn()
            : base()
        {
            // One box is created per column and reused for every row; it stays hidden until Edit
            // shows it.
            this.cbBox = new System.Windows.Forms.ComboBox();
            //Unless you specify otherwise, programmatically created controls are visible. 
            //If you want the control to be invisible when you load it, 
            //you must indicate that it is not visible before calling the 
            //Add method. You can use the Visible property to indicate whether 
            //the control is visible.
            this.cbBox.Visible = false;
        }

        /// <summary>
        /// Any index change after Edit attaches this handler counts as a user edit. It sets the
        /// flag Commit checks and tells the grid that the column has started editing, so the grid
        /// later calls Commit or Abort.
        /// </summary>
        private void ComboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            isEditing = true;
            base.ColumnStartedEditing(cbBox);
        }

        /// <summary>
        /// Leaves the row untouched. It only clears the edit flag, detaches the selection handler
        /// so later index changes stop counting as edits, hides the box and repaints the column.
        /// </summary>
        protected override void Abort(int rowNum)
        {
            this.isEditing = false;

            cbBox.SelectedIndexChanged -= this.ComboBox1_SelectedIndexChanged;
            this.cbBox.Visible = false;

            Invalidate();
        }

        /// <summary>
        /// Commit
        /// </summary>
        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            // The box shrinks to an empty rectangle and the selection handler is detached,
            // even when nothing was edited.
            cbBox.Bounds = new Rectangle();
            cbBox.SelectedIndexChanged -= ComboBox1_SelectedIndexChanged;
            // With no selection change since Edit there is nothing to write, so the row keeps its
            // value and the commit reports success.
            if (!(isEditing))
            {
                return true;
            }
            else
            {
                isEditing = false;
            }
            try
            {
                // The box text, not the selected item object, is what gets stored in the cell.
                object newValue = cbBox.Text;
                SetColumnValueAtRow(dataSource, rowNum, newValue);
            }
            catch (Exception ex)
            {
                // The flag is set back and false is returned, so the grid treats the commit as
                // failed; the box is not hidden on this path.
                isEditing = true;
                return false;
            }
            cbBox.Visible = false;

            Invalidate();
            return true;
        }

        /// <summary>
        /// Read-only cells never show the box. The row goes into _rowNum and the value into
        /// _currValue before the box is focused, because the GotFocus handler needs both to fill
        /// and preselect the list.
        /// </summary>
        protected override void Edit(CurrencyManager source, int rowNum, System.Drawing.Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            if (readOnly)
            {
                return;
            }
            this._rowNum = rowNum;
            object obj1 = GetColumnValueAtRow(source, rowNum);
            object currValue = obj1;
            _currValue = currValue;

            if (cellIsVisible)
            {
                // The box is inset 2 pixels on each side, so a 100x25 cell gives a 96x21 box at
                // X+2, Y+2.
                cbBox.Bounds = new Rectangle(bounds.X + 2, bounds.Y + 2, bounds.Width - 4, bounds.Height - 4);
                // A DBNull cell leaves the box text unchanged.
                if(obj1 != DBNull.Value)
                {
                    cbBox.Text = Conversions.ToString(obj1);
                }
                // Unbinds the box before focusing, so the ComboBox_SetItem handler starts from an
                // unbound box.
                cbBox.DataSource = null;
                cbBox.Visible = true;
                cbBox.Focus();
                // Attached last, so only index changes raised after this line mark the cell as
                // edited.
                cbBox.SelectedIndexChanged += ComboBox1_SelectedIndexChanged;
            }
            else
            {
                // Cells that are not visible still load the text but keep the box hidden.
                if (obj1 != DBNull.Value)
                {
                    cbBox.Text = Conversions.ToString(obj1);
                }
                cbBox.Visible = false;
            }
            // Repaints only the cell's area, under the shown box.
            if (cbBox.Visible)
            {
                base.DataGridTableStyle.DataGrid.Invalidate(bounds);
            }
        }

        protected override System.Drawing.Size GetPreferredSize(System.Drawing.Graphics g, System.Object value)
        {
            // The +4 matches the 2-pixel inset on each side in Edit. With a PreferredHeight of 21
            // the row is 25 pixels, and Edit's box is 25 - 4 = 21 pixels high, so it fits exactly.
            System.Drawing.Size s = new System.Drawing.Size(100, cbBox.PreferredHeight + 4);
            return s;
        }
        protected override int GetMinimumHeight()
        {
            return cbBox.PreferredHeight + 4;
        }
        protected override int GetPreferredHeight(System.Drawing.Graphics g, System.Object value)
        {
            return cbBox.PreferredHeight + 4;
        }
        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, CurrencyManager source, int rowNum)
        {
            Paint(g, bounds, source, rowNum, false);
        }
        /// <summary>
        /// Without brushes from the caller, cells are drawn with a red background and blue text.
        /// </summary>
        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            Paint(g, bounds, source, rowNum, System.Drawing.Brushes.Red, System.Drawing.Brushes.Blue, alignToRight);
        }
        /// <summary>
        /// Text is laid out 2 pixels below the cell top, in the shortened rectangle. A DBNull value
        /// prints as an empty string.
        /// </summary>
        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, CurrencyManager source, int rowNum, System.Drawing.Brush backBrush, System.Drawing.Brush foreBrush, bool alignToRight)
        {
            object obj1 = GetColumnValueAtRow(source, rowNum);
            System.Drawing.Rectangle rect1 = bounds;
            g.FillRectangle(backBrush, rect1);
            rect1.Offset(0, 2);
            rect1.Height -= 2;
            g.DrawString(obj1.ToString(), base.DataGridTableStyle.DataGrid.Font, foreBrush, System.Drawing.RectangleF.FromLTRB(rect1.X, rect1.Y, rect1.Right, rect1.Bottom));
        }
        /// <summary>
        /// used to remove the combobox from its existing parent
        /// and add it to the new grid
        /// </summary>
        /// <param name="value"></param>
        protected override void SetDataGridInColumn(System.Windows.Forms.DataGrid value)
        {
            base.SetDataGridInColumn(value);
            if(cbBox.Parent != null)
            {
                cbBox.Parent.Controls.Remove(cbBox);
            }
            // The box must be a child of the grid so that the Bounds set in Edit, given in grid
            // coordinates, place it over the cell.
            if (value != null)
            {
                value.Controls.Add(cbBox);
            }
        }
        /// <summary>
        /// Runs whenever the box gains focus, including the Focus call in Edit. Subscribers fill
        /// the list first. The items are then scanned in order, and the first one whose column 0
        /// equals the saved value becomes the selection, compared as Visual Basic does with binary
        /// text comparison. With no match, or an empty list, the selection is left as is.
        /// </summary>
        private void cbBox_GotFocus(object sender, System.EventArgs e)
        {
            int I;
            System.Data.DataRowView BaseView;
            if (ComboBox_SetItemEvent != null)
            {
                //Raise event so that ComboBox can be populated with values
                ComboBox_SetItemEvent(sender, _rowNum);
            }
            //Finds the original selected row
            for (I = 0; I <= cbBox.Items.Count - 1; I++)
            {
                BaseView = (System.Data.DataRowView)cbBox.Items[I];
                if (Operators.CompareObject(BaseView[0], _currValue, false) == 0)
                {
                    cbBox.SelectedIndex = I;
                    break;
                }
            }
        }

        // manage a private field _rowNum
        private int _rowNum;
        /// <summary>
        /// The cell value read by Edit; the focus handler selects the list item whose first field
        /// matches it.
        /// </summary>
        private object _currValue;
        /// <summary>
        /// The backing delegate for ComboBox_SetItem; it is null until a handler is added.
        /// </summary>
        private ComboBox_SetItemEventHandler ComboBox_SetItemEvent;
        /// <summary>
        /// Both accessors lock on this instance while they combine or remove delegates.
        /// </summary>
        public event ComboBox_SetItemEventHandler ComboBox_SetItem
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ComboBox_SetItemEvent = (ComboBox_SetItemEventHandler)System.Delegate.Combine(this.ComboBox_SetItemEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ComboBox_SetItemEvent = (ComboBox_SetItemEventHandler)System.Delegate.Remove(this.ComboBox_SetItemEvent, value);
            }
        }

        /// <summary>
        /// Set by a selection change and cleared by Commit and Abort; Commit writes to the row only
        /// while it is true.
        /// </summary>
        private bool isEditing;
    }
}
