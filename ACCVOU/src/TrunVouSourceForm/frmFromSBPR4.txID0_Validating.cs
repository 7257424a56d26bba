/*
 * Validates the partner ID in txID0, looking up a supplier or customer name by objTrunVou.CurrType
 * and showing it in lbID0. It then resets the header checkbox and refills default departments and
 * items. An unknown ID cancels validation, clears txID0 and lbID0, and returns before the defaults
 * are refreshed.
 */
namespace ACCVOU.TrunVouSourceForm
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using iFreelancerWinTools;
    using ACCDAL.VOU;
    using static ACCDAL.VOU.TrunVouFromSBPR4;
    using com.jalroNex.IFComponents.IFMessageBox;
    public partial class frmFromSBPR4 : frmTrunVouSourceBaseForm
    {
        private void txID0_Validating(object sender, CancelEventArgs e)
        {
            Control tbID = (Control)sender;
            string val = tbID.Text.Trim();
            try
            {
                // An empty ID skips the lookup but still resets the header checkbox and refills
                // defaults; lbID0 keeps its earlier text.
                if (!string.IsNullOrEmpty(val))
                {
                    string getName = "";
                    // Only a control named exactly txID0 is checked; any other sender goes
                    // straight to the defaults.
                    switch (tbID.Name)
                    {
                        case "txID0":
                            // Purchase, PurchaseReturn and AccountPayable look up suppliers, while
                            // Delivery, DeliveryReturn and AccountReceivable look up customers.
                            // Other types accept the ID without a check.
                            switch (objTrunVou.CurrType)
                            {
                                case iType.Purchase:
                                case iType.PurchaseReturn:
                                case iType.AccountPayable:
                                    getName = GetCurrName(val, "SupplierAttribName", "SupplierID", "廠商");
                                    if (string.IsNullOrEmpty(getName))
                                    {
                                        e.Cancel = true;
                                        txID0.Text = "";
                                        lbID0.Text = "";
                                        // Returning here skips SetDefaultItemAndDep, so item rows
                                        // keep the values from the earlier ID.
                                        return;
                                    }
                                    else
                                    {
                                        lbID0.Text = getName;
                                    }
                                    break;
                                case iType.Delivery:
                                case iType.DeliveryReturn:
                                case iType.AccountReceivable:
                                    getName = GetCurrName(val, "CustomerAttribName", "CustomerID", "客戶");
                                    if (string.IsNullOrEmpty(getName))
                                    {
                                        e.Cancel = true;
                                        txID0.Text = "";
                                        lbID0.Text = "";
                                        return;
                                    }
                                    else
                                    {
                                        lbID0.Text = getName;
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }
                cbHeader.ChangeCheckBoxWithoutFireEvent(false);
                // 預設部門、會計科目
                SetDefaultItemAndDep();
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                // A lookup error shows the message and keeps focus in the box.
                e.Cancel = true;
            }
        }
    }
}
