using System.Linq;
using System.Windows.Forms;

namespace iFreelancerWinTools
{
    /// <summary>
    /// 切轉傳票明細列: one voucher line of a transfer screen. The form's designer puts the line's
    /// controls into the panel; the panel finds them by the start of their names (txDAmount…,
    /// txCAmount…, txDepID…, txItemID…, lblDepName…, lblItemName…, lblItemID…) and keeps the
    /// source document numbers of the debit and credit amounts.
    /// </summary>
    public class TrunVouItemPanel : Panel
    {
        public string DNotes { get; set; }
        public string CNotes { get; set; }

        public TextBox DAmountTextBox { get { return (TextBox)Child("txDAmount"); } }
        public TextBox CAmountTextBox { get { return (TextBox)Child("txCAmount"); } }
        public TextBox DepIDTextBox { get { return (TextBox)Child("txDepID"); } }
        public TextBox ItemIDTextBox { get { return (TextBox)Child("txItemID"); } }
        public Label DepNameLabel { get { return (Label)Child("lblDepName"); } }
        public Label ItemNameLabel { get { return (Label)Child("lblItemName"); } }
        public Label ItemIDLabel { get { return (Label)Child("lblItemID"); } }

        private Control Child(string prefix)
        {
            return Controls.Cast<Control>().First(c => c.Name.StartsWith(prefix));
        }
    }
}
