/*
 * Fills default departments and accounting items into the TrunVouItemPanel rows of plTrunItem. The
 * default department comes from the accDepNo parameter and is written only into rows whose
 * department ID and name are both empty. The default items come from the supplier or customer
 * record for txID0, chosen by objTrunVou.CurrType, and go into the rows that itemList names for
 * each account; when no record is found, those rows are cleared instead. The two steps sit in
 * separate try blocks, so a failure in the department step still lets the item step run, and each
 * step reports its own error.
 */
namespace ACCVOU.TrunVouSourceForm
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using iFreelancerWinTools;
    using ACCDAL.VOU;
    using static ACCDAL.VOU.TrunVouFromSBPR4;
    using com.jalroNex.IFComponents.IFMessageBox;

    public partial class frmFromSBPR4 : frmTrunVouSourceBaseForm
    {
        /// <summary>
        /// txID0_Validating calls this after each accepted or empty partner ID. Only rows that are
        /// visible and enabled at that moment receive item defaults, while the department default
        /// ignores Visible and Enabled.
        /// </summary>
        private void SetDefaultItemAndDep()
        {
            try
            {
                // 預設部門
                var defaultDepNo = objUtility.GetParValue("accDepNo").Trim();
                var defaultDepName = "";
                // Without a department number no name is looked up, and the empty name then blocks
                // every row below.
                if (!string.IsNullOrEmpty(defaultDepNo))
                {
                    // The name is read from the department data by number; an empty result means
                    // the default is not applied.
                    defaultDepName = objGetData.GetDataValue(defaultDepNo, "DepName", "DepNo").Trim();
                }

                // OfType picks only the direct children of plTrunItem that are TrunVouItemPanel
                // rows.
                foreach (var pl in plTrunItem.Controls.OfType<TrunVouItemPanel>())
                {
                    // Both default parts must be non-empty, and the row must have neither an ID
                    // nor a name, so a department the user already entered is never overwritten.
                    if (!string.IsNullOrEmpty(defaultDepNo) && !string.IsNullOrEmpty(defaultDepName)
                        && string.IsNullOrEmpty(pl.DepIDTextBox.Text.Trim())
                        && string.IsNullOrEmpty(pl.DepNameLabel.Text.Trim())
                        )
                    {
                        // Setting Text does not raise Validating, so IDText_Validating does not
                        // check this value.
                        pl.DepIDTextBox.Text = defaultDepNo;
                        pl.DepNameLabel.Text = defaultDepName;
                    }
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show("取得預設部門失敗: " + ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            try
            {
                // txID0 may be empty here; the lookups below then run with an empty ID.
                var val = txID0.Text.Trim();
                // These locals only carry values from the record into the row controls.
                var ARItemId = "";
                var ARItemName = "";

                var BLItemID = "";
                var BLItemName = "";

                var PRItemID = "";
                var PRItemName = "";
                TrunVouItemPanel tPanel;
                // CurrType decides which record is read and which rows are touched.
                // Purchase/PurchaseReturn and Delivery/DeliveryReturn each touch one row;
                // AccountPayable and AccountReceivable touch three.
                switch (objTrunVou.CurrType)
                {
                    case iType.Purchase:
                    case iType.PurchaseReturn:
                        // Purchases read the supplier record of the ID in txID0.
                        var supplierRow = objGetData.GetSupplierItemValue(val);
                        // Rows are found by name from their position in itemList: an entry at
                        // index 2 maps to trunVouItemPanel3.
                        tPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().
                            FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應付帳款") + 1).ToString());
                        // A DataSet with no tables throws here and is reported by the catch. When
                        // rows exist, the first row's values are used.
                        if (supplierRow != null && supplierRow.Tables[0].Rows.Count > 0)
                        {
                            // A row that is hidden, disabled or not found keeps its current item.
                            if (tPanel != null && tPanel.Visible && tPanel.Enabled)
                            {
                                ARItemId = supplierRow.Tables[0].Rows[0]["ARItemID"].ToString().Trim();
                                ARItemName = supplierRow.Tables[0].Rows[0]["ARItemName"].ToString().Trim();
                                tPanel.ItemIDTextBox.Text = ARItemId;
                                tPanel.ItemNameLabel.Text = ARItemName;
                            }
                        }
                        else
                        {
                            // With no supplier record, the payable row's item is cleared, so a
                            // value set for an earlier ID does not remain.
                            if (tPanel != null && tPanel.Visible && tPanel.Enabled)
                            {
                                tPanel.ItemIDTextBox.Text = "";
                                tPanel.ItemNameLabel.Text = "";
                            }
                        }
                        break;

                    // Delivery types mirror the purchase branch, but read the customer record and
                    // target the 應收帳款 row.
                    case iType.Delivery:
                    case iType.DeliveryReturn:
                        DataSet customerRow = objGetData.GetCustomerItemValue(val);
                        tPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().
                            FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應收帳款") + 1).ToString());
                        // Same check as the supplier branch: a missing record clears the
                        // receivable row.
                        if (customerRow != null && customerRow.Tables[0].Rows.Count > 0)
                        {
                            if (tPanel != null && tPanel.Visible && tPanel.Enabled)
                            {
                                ARItemId = customerRow.Tables[0].Rows[0]["ARItemID"].ToString().Trim();
                                ARItemName = customerRow.Tables[0].Rows[0]["ARItemName"].ToString().Trim();
                                tPanel.ItemIDTextBox.Text = ARItemId;
                                tPanel.ItemNameLabel.Text = ARItemName;
                            }
                        }
                        else
                        {
                            if (tPanel != null && tPanel.Visible && tPanel.Enabled)
                            {
                                tPanel.ItemIDTextBox.Text = "";
                                tPanel.ItemNameLabel.Text = "";
                            }
                        }
                        break;
                    // AccountPayable fills three rows from one supplier record:
                    // ARItemID/ARItemName into the 應付帳款 row, BLItemID/BLItemName into the 支票 row
                    // and PRItemID/PRItemName into the 預付款 row.
                    case iType.AccountPayable:
                        DataSet bReRow = objGetData.GetSupplierItemValue(val);
                        // Here the row lookups happen only after the record check, but the outcome
                        // matches the single-row branches.
                        if (bReRow != null && bReRow.Tables[0].Rows.Count > 0)
                        {
                            tPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().
                                FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應付帳款") + 1).ToString());
                            if (tPanel != null && tPanel.Visible && tPanel.Enabled)
                            {
                                ARItemId = bReRow.Tables[0].Rows[0]["ARItemID"].ToString().Trim();
                                ARItemName = bReRow.Tables[0].Rows[0]["ARItemName"].ToString().Trim();
                                tPanel.ItemIDTextBox.Text = ARItemId;
                                tPanel.ItemNameLabel.Text = ARItemName;
                            }

                            // tPanel is reused; each lookup replaces the previous row, so the
                            // three updates are independent and any of them may be skipped.
                            tPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().
                                FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("支票") + 1).ToString());
                            if (tPanel != null && tPanel.Visible && tPanel.Enabled)
                            {
                                BLItemID = bReRow.Tables[0].Rows[0]["BLItemID"].ToString().Trim();
                                BLItemName = bReRow.Tables[0].Rows[0]["BLItemName"].ToString().Trim();
                                tPanel.ItemIDTextBox.Text = BLItemID;
                                tPanel.ItemNameLabel.Text = BLItemName;
                            }

                            tPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().
                                FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("預付款") + 1).ToString());
                            if (tPanel != null && tPanel.Visible && tPanel.Enabled)
                            {
                                PRItemID = bReRow.Tables[0].Rows[0]["PRItemID"].ToString().Trim();
                                PRItemName = bReRow.Tables[0].Rows[0]["PRItemName"].ToString().Trim();
                                tPanel.ItemIDTextBox.Text = PRItemID;
                                tPanel.ItemNameLabel.Text = PRItemName;
                            }
                        }
                        else
                        {
                            // Without a record, all three rows are cleared, each again only if it
                            // is visible and enabled.
                            tPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().
                                FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應付帳款") + 1).ToString());
                            if (tPanel != null && tPanel.Visible && tPanel.Enabled)
                            {
                                tPanel.ItemIDTextBox.Text = "";
                                tPanel.ItemNameLabel.Text = "";
                            }

                            tPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().
                                FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("支票") + 1).ToString());
                            if (tPanel != null && tPanel.Visible && tPanel.Enabled)
                            {
                                tPanel.ItemIDTextBox.Text = "";
                                tPanel.ItemNameLabel.Text = "";
                            }

                            tPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().
                                FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("預付款") + 1).ToString());
                            if (tPanel != null && tPanel.Visible && tPanel.Enabled)
                            {
                                tPanel.ItemIDTextBox.Text = "";
                                tPanel.ItemNameLabel.Text = "";
                            }
                        }
                        break;
                    // AccountReceivable follows the same pattern from the customer record, with
                    // the PR columns going to the 預收款 row instead of 預付款.
                    case iType.AccountReceivable:
                        DataSet fReRow = objGetData.GetCustomerItemValue(val);
                        if (fReRow != null && fReRow.Tables[0].Rows.Count > 0)
                        {
                            tPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().
                                FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應收帳款") + 1).ToString());
                            if (tPanel != null && tPanel.Visible && tPanel.Enabled)
                            {
                                ARItemId = fReRow.Tables[0].Rows[0]["ARItemID"].ToString().Trim();
                                ARItemName = fReRow.Tables[0].Rows[0]["ARItemName"].ToString().Trim();
                                tPanel.ItemIDTextBox.Text = ARItemId;
                                tPanel.ItemNameLabel.Text = ARItemName;
                            }

                            tPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().
                                FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("支票") + 1).ToString());
                            if (tPanel != null && tPanel.Visible && tPanel.Enabled)
                            {
                                BLItemID = fReRow.Tables[0].Rows[0]["BLItemID"].ToString().Trim();
                                BLItemName = fReRow.Tables[0].Rows[0]["BLItemName"].ToString().Trim();
                                tPanel.ItemIDTextBox.Text = BLItemID;
                                tPanel.ItemNameLabel.Text = BLItemName;
                            }

                            // Same index-to-name rule: if 預收款 is at index 5 in itemList, the row
                            // searched for is trunVouItemPanel6.
                            tPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().
                                FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("預收款") + 1).ToString());
                            if (tPanel != null && tPanel.Visible && tPanel.Enabled)
                            {
                                PRItemID = fReRow.Tables[0].Rows[0]["PRItemID"].ToString().Trim();
                                PRItemName = fReRow.Tables[0].Rows[0]["PRItemName"].ToString().Trim();
                                tPanel.ItemIDTextBox.Text = PRItemID;
                                tPanel.ItemNameLabel.Text = PRItemName;
                            }
                        }
                        else
                        {
                            // Clearing mirrors the AccountPayable branch, using the receivable
                            // rows.
                            tPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().
                                FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應收帳款") + 1).ToString());
                            if (tPanel != null && tPanel.Visible && tPanel.Enabled)
                            {
                                tPanel.ItemIDTextBox.Text = "";
                                tPanel.ItemNameLabel.Text = "";
                            }

                            tPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().
                                FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("支票") + 1).ToString());
                            if (tPanel != null && tPanel.Visible && tPanel.Enabled)
                            {
                                tPanel.ItemIDTextBox.Text = "";
                                tPanel.ItemNameLabel.Text = "";
                            }

                            tPanel = plTrunItem.Controls.OfType<TrunVouItemPanel>().
                                FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("預收款") + 1).ToString());
                            if (tPanel != null && tPanel.Visible && tPanel.Enabled)
                            {
                                tPanel.ItemIDTextBox.Text = "";
                                tPanel.ItemNameLabel.Text = "";
                            }
                        }
                        break;
                    // Any other type leaves all item fields as they are.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Values written before an exception stay in place; only the message is shown.
                IFMessage.Show("取得預設科目失敗: " + ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
    }
}
