/*
 * Shows the queried documents that were already turned into vouchers in a read-only grid under a
 * question label, and returns the user's answer through DialogResult. Each button carries its own
 * DialogResult, so a click closes the dialog without any handler, and Esc maps to Cancel.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ACCVOU.TrunVouSourceForm
{
    /// <summary>
    /// 已切轉單據: the queried documents that were turned into vouchers before. 確定 (OK) lists
    /// them again, 取消 leaves them out.
    /// </summary>
    public class frmOldDataView : Form
    {
        public frmOldDataView(DataTable dtOldData, int productType)
        {
            Label lbNote = new Label { Dock = DockStyle.Top, Height = 40, Padding = new Padding(8), Text = "以下單據已切轉過傳票，是否仍要列出？" };
            DataGridView dgv = new DataGridView { AllowUserToAddRows = false, DataSource = dtOldData, Dock = DockStyle.Fill, ReadOnly = true, RowHeadersVisible = false };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 50 };
            Button butOK = new Button { Anchor = AnchorStyles.Right, DialogResult = DialogResult.OK, Location = new Point(570, 9), Size = new Size(100, 32), Text = "確    定" };
            Button butCancel = new Button { Anchor = AnchorStyles.Right, DialogResult = DialogResult.Cancel, Location = new Point(680, 9), Size = new Size(100, 32), Text = "取    消" };
            buttons.Controls.AddRange(new Control[] { butOK, butCancel });
            // The grid is added before the top label and the bottom panel, so it is docked last
            // and fills only the space they leave.
            Controls.Add(dgv);
            Controls.Add(lbNote);
            Controls.Add(buttons);
            CancelButton = butCancel;
            ClientSize = new Size(790, 420);
            Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // The product type is shown in the caption so the user can tell which product's
            // documents are listed.
            Text = "已切轉單據 (" + productType + ")";
        }
    }
}
