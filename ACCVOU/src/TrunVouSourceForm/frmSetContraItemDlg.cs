/*
 * Offers a fixed list of contra items in a drop-down that accepts only listed entries, and returns
 * the choice through CboSelectedItem. The OK button has no DialogResult of its own. Its handler
 * sets OK only when an item is selected, so OK or Enter with nothing picked leaves the dialog
 * open, while Cancel or Esc always closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ACCVOU.TrunVouSourceForm
{
    /// <summary>
    /// 設定對項項目: the user picks the contra item of a prepayment line from the items given.
    /// 確定 closes with OK once one is picked.
    /// </summary>
    public class frmSetContraItemDlg : Form
    {
        private ComboBox cboItem;

        /// <summary>
        /// 選取的對項項目
        /// </summary>
        public string CboSelectedItem { get { return Convert.ToString(cboItem.SelectedItem); } }

        public frmSetContraItemDlg(string[] items, string title)
        {
            Label lbTitle = new Label { AutoSize = true, Location = new Point(20, 20), Text = title + "的對項項目：" };
            cboItem = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(20, 50), Size = new Size(240, 28) };
            // The list holds only these items, in the given order; with an empty array nothing can
            // be picked, and only Cancel closes the dialog.
            cboItem.Items.AddRange(items);
            Button butOK = new Button { Location = new Point(60, 95), Size = new Size(90, 32), Text = "確    定" };
            Button butCancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(170, 95), Size = new Size(90, 32), Text = "取    消" };
            butOK.Click += (s, e) => { if (cboItem.SelectedIndex >= 0) DialogResult = DialogResult.OK; };
            Controls.AddRange(new Control[] { lbTitle, cboItem, butOK, butCancel });
            AcceptButton = butOK;
            CancelButton = butCancel;
            ClientSize = new Size(290, 145);
            Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = title;
        }
    }
}
