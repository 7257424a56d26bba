/*
 * Checks a typed department or accounting-item ID when its text box in a TrunVouItemPanel row is
 * validated. It looks up the name with GetCurrName and shows it in the row's label. An unknown ID
 * clears both the box and the label and cancels validation. The chktextbox field records whether
 * the last check passed.
 */
namespace ACCVOU.TrunVouSourceForm
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using iFreelancerWinTools;
    using com.jalroNex.IFComponents.IFMessageBox;

    public partial class frmFromSBPR4 : frmTrunVouSourceBaseForm
    {
        private void IDText_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Set before any check so that a failure from an earlier box does not carry over;
                // every failing path below sets it back to false.
                chktextbox = true;
                TextBox tbID = (TextBox)sender;
                string val = tbID.Text.Trim();

                TrunVouItemPanel tPanel = (TrunVouItemPanel)tbID.Parent;
                if (tbID.Name.StartsWith("txDepID"))
                {
                    // An empty box is accepted and only its label is cleared.
                    if (!string.IsNullOrEmpty(val))
                    {
                        string getName = GetCurrName(val, "DepName", "DepNo", "部門");
                        if (!string.IsNullOrEmpty(getName))
                        {
                            tPanel.DepNameLabel.Text = getName;
                        }
                        else
                        {
                            // Clearing the box and cancelling keeps focus here with an empty
                            // value, which the next validation accepts.
                            chktextbox = false;
                            tPanel.DepIDTextBox.Text = "";
                            tPanel.DepNameLabel.Text = "";
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        tPanel.DepNameLabel.Text = "";
                    }
                }
                else if (tbID.Name.StartsWith("txItemID"))
                {
                    if (!string.IsNullOrEmpty(val))
                    {
                        string getName = GetCurrName(val, "ItemChineseName", "ItemID", "會計科目");
                        if (!string.IsNullOrEmpty(getName))
                        {
                            tPanel.ItemNameLabel.Text = getName;
                        }
                        else
                        {
                            chktextbox = false;
                            tPanel.ItemIDTextBox.Text = "";
                            tPanel.ItemNameLabel.Text = "";
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        tPanel.ItemNameLabel.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any lookup error also counts as a failed check and keeps focus in the box.
                chktextbox = false;
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                e.Cancel = true;
            }
        }
    }
}
