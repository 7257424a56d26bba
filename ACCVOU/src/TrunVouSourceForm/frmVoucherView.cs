/*
 * Previews the voucher lines in a read-only grid before the voucher is made and returns the user's
 * answer as DialogResult. Each button carries its own DialogResult, so clicking either closes the
 * dialog without a handler, and Esc maps to Cancel.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ACCVOU.TrunVouSourceForm
{
    /// <summary>
    /// 傳票預覽: the voucher lines about to be made. 確定 (OK) makes the voucher, 取消 goes back.
    /// </summary>
    public class frmVoucherView : Form
    {
        public frmVoucherView(DataTable dtVoucherDetail)
        {
            DataGridView dgv = new DataGridView { AllowUserToAddRows = false, DataSource = dtVoucherDetail, Dock = DockStyle.Fill, ReadOnly = true, RowHeadersVisible = false };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 50 };
            Button butOK = new Button { Anchor = AnchorStyles.Right, DialogResult = DialogResult.OK, Location = new Point(570, 9), Size = new Size(100, 32), Text = "確    定" };
            Button butCancel = new Button { Anchor = AnchorStyles.Right, DialogResult = DialogResult.Cancel, Location = new Point(680, 9), Size = new Size(100, 32), Text = "取    消" };
            buttons.Controls.AddRange(new Control[] { butOK, butCancel });
            // Adding the grid before the bottom panel makes it dock last, so it fills the space
            // above the buttons.
            Controls.Add(dgv);
            Controls.Add(buttons);
            CancelButton = butCancel;
            ClientSize = new Size(790, 420);
            Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "傳票預覽";
        }
    }
}
