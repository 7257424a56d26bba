/*
 * Marks every grid row's dChk cell with the header checkbox state, then recalculates totals
 * through SumAmount unless the grid has no rows.
 */
namespace ACCVOU.TrunVouSourceForm
{
    using System;
    using System.Windows.Forms;
    using iFreelancerWinTools;

    public partial class frmFromSBPR4 : frmTrunVouSourceBaseForm
    {
        private void cbHeader_CheckedChanged(bool state)
        {
            foreach (DataGridViewRow row in dgvSource.Rows)
            {
                row.Cells["dChk"].Value = state;
            }
            // Updates an open cell editor to the new value.
            dgvSource.RefreshEdit();

            // Change total amount
            if (dgvSource.Rows.Count <= 0)
            {
                return;
            }
            SumAmount();
        }
    }
}
