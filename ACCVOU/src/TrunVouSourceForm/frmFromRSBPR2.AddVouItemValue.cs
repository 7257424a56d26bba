/*
 * Posts one amount item into a voucher line panel, either netting it against the panel's existing
 * debit and credit or adding it to one side. It keeps the panel's notes in step with the bill IDs
 * behind the amount. Notes are semicolon-separated entries, each prefixed with the cboType0
 * selection text and a colon; the prefix is stripped, the item's bill IDs are merged in, and the
 * prefix is written back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using iFreelancerWinTools;
using System.Data;

namespace ACCVOU.TrunVouSourceForm
{
    public partial class frmFromRSBPR2
    {
        /// <summary>
        /// Both amount text boxes must already hold decimal text, because they are parsed before
        /// anything changes. When isPrep is set, isD picks the item's DBillList or CBillList
        /// instead of BillList.
        /// </summary>
        private void AddVouItemValue(TrunVouItemPanel tPanel, bool isD, VouAmountItem amountItem, bool sumDC = true, bool isPrep = false)
        {
            decimal dAmountt = Convert.ToDecimal(tPanel.DAmountTextBox.Text);
            decimal cAmountt = Convert.ToDecimal(tPanel.CAmountTextBox.Text);
            if (sumDC)
            {
                // Signing the item debit-positive lets the whole line net into one figure.
                // Example: debit 100, credit 0 and a credit item of 150 give testAmount -150 and
                // leaveAmount -50, so the panel shows debit 0 and credit 50.
                decimal testAmount = isD ? amountItem.Value : (amountItem.Value * (-1));
                decimal leaveAmount = dAmountt - cAmountt + testAmount;
                // A net of exactly zero leaves both boxes at 0 and takes the credit branch below.
                tPanel.DAmountTextBox.Text = (leaveAmount > 0) ? leaveAmount.ToString() : "0";
                tPanel.CAmountTextBox.Text = (leaveAmount > 0) ? "0" : (leaveAmount * (-1)).ToString();
                if (leaveAmount > 0)
                {
                    // The line now holds a single amount, so notes from both sides move to the
                    // winning side and the other side's notes are cleared.
                    List<string> dNoteList = !string.IsNullOrEmpty(tPanel.DNotes) ? tPanel.DNotes.Replace(cboType0.SelectedItem.ToString() + ":", "").Split(';').ToList() : new List<string>();
                    if (!string.IsNullOrEmpty(tPanel.CNotes)) dNoteList.AddRange(tPanel.CNotes.Replace(cboType0.SelectedItem.ToString() + ":", "").Split(';'));
                    List<string> bilIDList = isPrep ? (isD ? amountItem.DBillList : amountItem.CBillList) : amountItem.BillList;
                    // Union drops duplicate IDs, so a bill already noted is listed once before
                    // each entry is prefixed again.
                    tPanel.DNotes = string.Join(";", dNoteList.Union(bilIDList).Select(id => cboType0.SelectedItem.ToString() + ":" + id));
                    tPanel.CNotes = "";
                }
                else
                {
                    List<string> cNoteList = !string.IsNullOrEmpty(tPanel.CNotes) ? tPanel.CNotes.Replace(cboType0.SelectedItem.ToString() + ":", "").Split(';').ToList() : new List<string>();
                    if (!string.IsNullOrEmpty(tPanel.DNotes)) cNoteList.AddRange(tPanel.DNotes.Replace(cboType0.SelectedItem.ToString() + ":", "").Split(';'));
                    List<string> bilIDList = isPrep ? (isD ? amountItem.DBillList : amountItem.CBillList) : amountItem.BillList;
                    tPanel.CNotes = string.Join(";", cNoteList.Union(bilIDList).Select(id => cboType0.SelectedItem.ToString() + ":" + id));
                    tPanel.DNotes = "";
                }
            }
            else
            {
                // Without netting, the value is added to its own side, and the opposite side's
                // amount and notes stay unchanged.
                if (isD)
                {
                    tPanel.DAmountTextBox.Text = (dAmountt + amountItem.Value).ToString();
                    List<string> dNoteList = !string.IsNullOrEmpty(tPanel.DNotes) ? tPanel.DNotes.Replace(cboType0.SelectedItem.ToString() + ":", "").Split(';').ToList() : new List<string>();
                    List<string> bilIDList = isPrep ? (isD ? amountItem.DBillList : amountItem.CBillList) : amountItem.BillList;
                    tPanel.DNotes = string.Join(";", dNoteList.Union(bilIDList).Select(id => cboType0.SelectedItem.ToString() + ":" + id));
                }
                else
                {
                    tPanel.CAmountTextBox.Text = (cAmountt + amountItem.Value).ToString();
                    List<string> cNoteList = !string.IsNullOrEmpty(tPanel.CNotes) ? tPanel.CNotes.Replace(cboType0.SelectedItem.ToString() + ":", "").Split(';').ToList() : new List<string>();
                    List<string> bilIDList = isPrep ? (isD ? amountItem.DBillList : amountItem.CBillList) : amountItem.BillList;

                    tPanel.CNotes = string.Join(";", cNoteList.Union(bilIDList).Select(id => cboType0.SelectedItem.ToString() + ":" + id));
                }
            }

            // The panel is only ever enabled here; one ending with both amounts at zero keeps its
            // previous enabled state.
            if (Convert.ToDecimal(tPanel.DAmountTextBox.Text.Trim()) > 0 || Convert.ToDecimal(tPanel.CAmountTextBox.Text.Trim()) > 0)
            {
                tPanel.Enabled = true;
            }
        }
    }
}
