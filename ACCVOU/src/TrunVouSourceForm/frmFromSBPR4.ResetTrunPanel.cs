/*
 * Zeroes the debit and credit amounts and clears both note strings on every TrunVouItemPanel
 * directly inside plTrunItem, leaving IDs, names and Enabled untouched.
 */
namespace ACCVOU.TrunVouSourceForm
{
    using iFreelancerWinTools;
    using System.Linq;
    using System.Windows.Forms;
    using ACCDAL.VOU;
    using static ACCDAL.VOU.TrunVouFromSBPR4;
    using com.jalroNex.IFComponents.IFMessageBox;
    public partial class frmFromSBPR4 : frmTrunVouSourceBaseForm
    {
        private void ResetTrunPanel()
        {
            foreach (var pl in plTrunItem.Controls.OfType<TrunVouItemPanel>())
            {
                pl.DAmountTextBox.Text = "0";
                pl.CAmountTextBox.Text = "0";
                pl.DNotes = "";
                pl.CNotes = "";
            }
        }
    }
}
