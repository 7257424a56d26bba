/*
 * Totals the checked rows of dgvSource into a VouAmount and writes those totals onto the voucher
 * item panels in plTrunItem, with item names and boolean direction flags chosen by
 * objTrunVou.CurrType. The first pass walks every row and flips the cash-type amounts for return
 * types and for payable or receivable rows whose dPrepType is "2". It also splits prepayment
 * overflow into OverPre or OverPrepB, and prompts through frmSetContraItemDlg for a contra item
 * when a prepayment total turns positive and none is stored. The chosen contra items live in the
 * fields prepAContraItem and overPrepBContraItem, so they persist between calls until a total
 * drops to zero or below, or until no row is checked. Only after the loop completes does
 * ResetTrunPanel run and the second pass locate each panel by name and call SetVouItemValue or
 * AddVouItemValue.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;
using iFreelancerWinTools;

using ACCDAL.VOU;
using ACCDAL;
using ACCPub;

namespace ACCVOU.TrunVouSourceForm
{
    public partial class frmFromSBPR4 : frmTrunVouSourceBaseForm
    {
        private void SumAmount()
        {
            try
            {
                // countChk is a field shared with the rest of the class; it is zeroed here and
                // raised once per checked row, and the end of the method reads it to detect an
                // empty selection.
                countChk = 0;
                // A fresh VouAmount per call means the totals reflect only the rows checked now,
                // not anything added during an earlier run.
                VouAmount sumVouAmount = new VouAmount();

                DataGridViewRow row;

                int i;
                // Every row is visited and unchecked ones are skipped by the dChk test;
                // Convert.ToBoolean returns false for a null cell value, so an untouched checkbox
                // cell counts as unchecked.
                for (i = 0; i < dgvSource.Rows.Count; i++)
                {
                    row = dgvSource.Rows[i];

                    if (Convert.ToBoolean(row.Cells["dChk"].Value))
                    {
                        #region 計算金額
                        // dID is the key passed with every amount added for this row; a null dID
                        // cell throws here and lands in the general catch, which disables
                        // gbVouData.
                        string key = row.Cells["dID"].Value.ToString();

                        #region source
                        // Total, Tax and Amount are added as read, with no sign flip for any
                        // voucher type; for the return types only the flags passed to
                        // SetVouItemValue later differ.
                        sumVouAmount.Total.Add(Convert.ToDecimal(row.Cells["dTotal"].Value), key);
                        sumVouAmount.Tax.Add(Convert.ToDecimal(row.Cells["dTax"].Value), key);
                        sumVouAmount.Amount.Add(Convert.ToDecimal(row.Cells["dAmount"].Value), key);

                        bool isNegative = false;

                        // isNegative decides whether the cash-type columns below enter the totals
                        // negated. The return types always flip and Delivery and Purchase never
                        // do. Payable and receivable flip only rows whose dPrepType text is
                        // exactly "2", and any other type keeps the default false.
                        switch (objTrunVou.CurrType)
                        {
                            case TrunVouFromSBPR4.iType.PurchaseReturn:
                            case TrunVouFromSBPR4.iType.DeliveryReturn:
                                isNegative = true;
                                break;
                            case TrunVouFromSBPR4.iType.Delivery:
                            case TrunVouFromSBPR4.iType.Purchase:
                                isNegative = false;
                                break;
                            case TrunVouFromSBPR4.iType.AccountPayable:
                            case TrunVouFromSBPR4.iType.AccountReceivable:
                                // dPrepType is compared as text, so the cell must hold a value
                                // whose ToString gives "2"; a null cell throws
                                // NullReferenceException and is handled by the general catch.
                                if (row.Cells["dPrepType"].Value.ToString() == "2")
                                {
                                    isNegative = true;
                                }
                                break;
                        }
                        // Example: a PurchaseReturn row with dCash 100 gives cash -100, while the
                        // same row under Purchase gives 100. Convert.ToDecimal turns a null cell
                        // into 0, so blank amounts add nothing.
                        decimal cash = isNegative ? Convert.ToDecimal(row.Cells["dCash"].Value) * -1 : Convert.ToDecimal(row.Cells["dCash"].Value);
                        decimal ck = isNegative ? Convert.ToDecimal(row.Cells["daCheck"].Value) * -1 : Convert.ToDecimal(row.Cells["daCheck"].Value);
                        decimal discount = isNegative ? Convert.ToDecimal(row.Cells["dDiscount"].Value) * -1 : Convert.ToDecimal(row.Cells["dDiscount"].Value);
                        decimal remittance = isNegative ? Convert.ToDecimal(row.Cells["dRemittance"].Value) * -1 : Convert.ToDecimal(row.Cells["dRemittance"].Value);
                        decimal e = isNegative ? Convert.ToDecimal(row.Cells["dElse"].Value) * -1 : Convert.ToDecimal(row.Cells["dElse"].Value);

                        // returns is the one amount in this group that is never negated, even when
                        // isNegative is true.
                        decimal returns = Convert.ToDecimal(row.Cells["dReturns"].Value);
                        // When isNegative is set, sbp is dSBPAmount negated. Otherwise it is
                        // dSBPAmount.
                        decimal sbp = isNegative ? Convert.ToDecimal(row.Cells["dSBPAmount"].Value) * -1 : Convert.ToDecimal(row.Cells["dSBPAmount"].Value);
                        decimal overflowRevenue = isNegative ? Convert.ToDecimal(row.Cells["dOverflowRevenue"].Value) * -1 : Convert.ToDecimal(row.Cells["dOverflowRevenue"].Value);

                        // The signed values computed above, not the raw cells, are what reach the
                        // accumulators, so the later SetVouItemValue calls see already flipped
                        // totals.
                        sumVouAmount.Cash.Add(cash, key);
                        sumVouAmount.Check.Add(ck, key);
                        sumVouAmount.Discount.Add(discount, key);
                        sumVouAmount.Remittance.Add(remittance, key);
                        sumVouAmount.Else.Add(e, key);

                        sumVouAmount.SBPAmount.Add(sbp, key);
                        sumVouAmount.Returns.Add(returns, key);
                        sumVouAmount.OverflowRevenue.Add(overflowRevenue, key);


                        // The prepayment columns are read unsigned for every checked row, but only
                        // the payable and receivable branches below add them anywhere.
                        decimal pa = Convert.ToDecimal(row.Cells["dPrepA"].Value);
                        decimal pb = Convert.ToDecimal(row.Cells["dPrepB"].Value);

                        // Payable and receivable pass opposite boolean flags to PrepA and PrepB;
                        // the overflow formula itself is identical in both branches.
                        if (objTrunVou.CurrType == TrunVouFromSBPR4.iType.AccountPayable)
                        {
                            sumVouAmount.PrepA.Add(pa, true, key);
                            sumVouAmount.PrepB.Add(pb, false, key);

                            // Overflow is computed only when sbp plus returns is zero or positive;
                            // otherwise the row adds nothing to OverPre or OverPrepB. Example:
                            // cash 300, pb 50, other payments 0, sbp 200, returns 0 gives 350 -
                            // 200 = 150, which goes to OverPrepB when overflowRevenue is 0 or less
                            // and to OverPre when it is positive.
                            if (sbp + returns >= 0)
                            {
                                if (overflowRevenue > 0)
                                {
                                    sumVouAmount.OverPre.Add((cash + ck + discount + remittance + e + pb) - (sbp + returns), true, key);
                                }
                                else
                                {
                                    sumVouAmount.OverPrepB.Add((cash + ck + discount + remittance + e + pb) - (sbp + returns), true, key);
                                }
                            }
                        }
                        else if (objTrunVou.CurrType == TrunVouFromSBPR4.iType.AccountReceivable)
                        {
                            sumVouAmount.PrepA.Add(pa, false, key);
                            sumVouAmount.PrepB.Add(pb, true, key);
                            if (sbp + returns >= 0)
                            {
                                if (overflowRevenue > 0)
                                {
                                    sumVouAmount.OverPre.Add((cash + ck + discount + remittance + e + pb) - (sbp + returns), true, key);
                                }
                                else
                                {
                                    sumVouAmount.OverPrepB.Add((cash + ck + discount + remittance + e + pb) - (sbp + returns), true, key);
                                }
                            }
                        }
                        #endregion
                        // The check reads the running PrepA total after each checked row, so the
                        // dialog can appear partway through the loop, and only while
                        // prepAContraItem is still empty; a chosen value is kept for later rows
                        // and later calls.
                        if (sumVouAmount.PrepA.Value > 0 && string.IsNullOrEmpty(prepAContraItem))
                        {
                            if (objTrunVou.CurrType == TrunVouFromSBPR4.iType.AccountPayable)
                            {
                                // The payable dialog offers itemList entries at positions 2
                                // through 6; with ten items that is the third to the seventh, and
                                // a shorter itemList simply yields fewer choices.
                                frmSetContraItemDlg frm = new frmSetContraItemDlg(itemList.ToArray().Skip(2).Take(5).ToArray(), "新增預付款");
                                if (frm.ShowDialog() != DialogResult.OK)
                                {
                                    // Cancelling throws a plain Exception, which leaves the loop
                                    // before ResetTrunPanel runs and is reported by the general
                                    // catch, which also disables gbVouData.
                                    throw new Exception("新增預付款需設定對項項目");
                                }
                                prepAContraItem = frm.CboSelectedItem;
                            }
                            else if (objTrunVou.CurrType == TrunVouFromSBPR4.iType.AccountReceivable)
                            {
                                // The receivable dialog offers the first five itemList entries
                                // instead of skipping two.
                                frmSetContraItemDlg frm = new frmSetContraItemDlg(itemList.ToArray().Take(5).ToArray(), "新增預收款");

                                if (frm.ShowDialog() != DialogResult.OK)
                                {
                                    throw new Exception("新增預收款需設定對項項目");
                                }
                                prepAContraItem = frm.CboSelectedItem;
                            }
                        }
                        else if (sumVouAmount.PrepA.Value <= 0)
                        {
                            // Once the running PrepA total is zero or less the stored contra item
                            // is cleared, so a later positive total prompts again.
                            prepAContraItem = "";
                        }

                        // Same pattern as the PrepA check, but driven by the OverPrepB total and
                        // stored in overPrepBContraItem, with its own dialog titles and messages.
                        if (sumVouAmount.OverPrepB.Value > 0 && string.IsNullOrEmpty(overPrepBContraItem))
                        {
                            if (objTrunVou.CurrType == TrunVouFromSBPR4.iType.AccountPayable)
                            {
                                frmSetContraItemDlg frm = new frmSetContraItemDlg(itemList.ToArray().Skip(2).Take(5).ToArray(), "取用預付款");
                                if (frm.ShowDialog() != DialogResult.OK)
                                {
                                    throw new Exception("取用預付款需設定對項項目");
                                }

                                overPrepBContraItem = frm.CboSelectedItem;
                            }
                            else if (objTrunVou.CurrType == TrunVouFromSBPR4.iType.AccountReceivable)
                            {
                                frmSetContraItemDlg frm = new frmSetContraItemDlg(itemList.ToArray().Take(5).ToArray(), "取用預收款");

                                if (frm.ShowDialog() != DialogResult.OK)
                                {

                                    throw new Exception("取用預收款需設定對項項目");
                                }
                                overPrepBContraItem = frm.CboSelectedItem;
                            }
                        }
                        else if (sumVouAmount.OverPrepB.Value <= 0)
                        {
                            overPrepBContraItem = "";
                        }

                        // Counted only after both contra-item checks for this row have passed
                        // without throwing.
                        countChk++;
                    }
                }
                #endregion
                // ResetTrunPanel runs only after every row has been summed, so an exception from a
                // dialog or a bad cell leaves the panels untouched.
                ResetTrunPanel();

                #region 底下贷方不進下方Setitem, 進上方Add value
                // Panels are found by item name: a name at index n in itemList maps to the panel
                // named trunVouItemPanel(n+1), so index 0 is trunVouItemPanel1. A name absent from
                // itemList gives index -1 and the name trunVouItemPanel0, and FirstOrDefault
                // returns null unless a panel with that name exists.
                switch (objTrunVou.CurrType)
                {
                    // For the four trade types the flags are fixed: Purchase passes true for 進貨
                    // and 進項稅額 and false for 應付帳款, while PurchaseReturn passes the opposite flags
                    // for the same roles.
                    case TrunVouFromSBPR4.iType.Purchase:
                        {
                            var vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("進貨") + 1));
                            SetVouItemValue(vouItem, true, sumVouAmount.Total);
                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("進項稅額") + 1));
                            SetVouItemValue(vouItem, true, sumVouAmount.Tax);

                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應付帳款") + 1));
                            SetVouItemValue(vouItem, false, sumVouAmount.Amount);
                        }
                        break;
                    case TrunVouFromSBPR4.iType.PurchaseReturn:
                        {
                            var vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應付帳款") + 1));
                            SetVouItemValue(vouItem, true, sumVouAmount.Amount);

                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("進貨退出") + 1));
                            SetVouItemValue(vouItem, false, sumVouAmount.Total);
                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("進項稅額") + 1));
                            SetVouItemValue(vouItem, false, sumVouAmount.Tax);
                        }
                        break;
                    // Delivery and DeliveryReturn follow the same mirrored pattern with 應收帳款, with
                    // 銷貨收入 or 銷貨退回, and with 銷項稅額.
                    case TrunVouFromSBPR4.iType.Delivery:
                        {
                            var vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應收帳款") + 1));
                            SetVouItemValue(vouItem, true, sumVouAmount.Amount);

                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("銷貨收入") + 1));
                            SetVouItemValue(vouItem, false, sumVouAmount.Total);
                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("銷項稅額") + 1));
                            SetVouItemValue(vouItem, false, sumVouAmount.Tax);
                            break;
                        }
                    case TrunVouFromSBPR4.iType.DeliveryReturn:
                        {
                            var vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("銷貨退回") + 1));
                            SetVouItemValue(vouItem, true, sumVouAmount.Total);
                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("銷項稅額") + 1));
                            SetVouItemValue(vouItem, true, sumVouAmount.Tax);

                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應收帳款") + 1));
                            SetVouItemValue(vouItem, false, sumVouAmount.Amount);
                        }
                        break;
                    // For payables the flag follows the sign of each total: 應付帳款 gets true when
                    // SBPAmount is zero or more, while cash, check, discount, remittance and Else
                    // get true only when their total is zero or less. Example: a Cash total of -50
                    // from flipped rows passes true, a total of 50 passes false.
                    case TrunVouFromSBPR4.iType.AccountPayable:
                        {
                            var vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應付帳款") + 1));
                            SetVouItemValue(vouItem, sumVouAmount.SBPAmount.Value >= 0, sumVouAmount.SBPAmount);

                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("現金") + 1));
                            SetVouItemValue(vouItem, sumVouAmount.Cash.Value <= 0, sumVouAmount.Cash);

                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("支票") + 1));
                            SetVouItemValue(vouItem, sumVouAmount.Check.Value <= 0, sumVouAmount.Check);

                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("進貨折讓") + 1));
                            SetVouItemValue(vouItem, sumVouAmount.Discount.Value <= 0, sumVouAmount.Discount);

                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("進貨費用") + 1));
                            SetVouItemValue(vouItem, sumVouAmount.Remittance.Value <= 0, sumVouAmount.Remittance);

                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("其它") + 1));
                            SetVouItemValue(vouItem, sumVouAmount.Else.Value <= 0, sumVouAmount.Else);
                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("預付款") + 1));
                            // The 預付款 line receives PrepA even when it is zero; a positive PrepA
                            // also adds the same accumulator to the chosen contra item with the
                            // opposite first flag.
                            AddVouItemValue(vouItem, true, sumVouAmount.PrepA, true, true);
                            if (sumVouAmount.PrepA.Value > 0)
                            {
                                // prepAContraItem is non-empty here, because whenever PrepA ends
                                // positive the loop either kept an earlier choice or prompted
                                // after the last checked row.
                                vouItem = (from pl in plTrunItem.Controls.OfType<TrunVouItemPanel>()
                                           where pl.Name == "trunVouItemPanel" + (itemList.IndexOf(prepAContraItem) + 1)
                                           select pl).FirstOrDefault();
                                AddVouItemValue(vouItem, false, sumVouAmount.PrepA, true, false);
                            }
                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("預付款") + 1));
                            // PrepB goes to 預付款 with false as both its direction flag and its
                            // fourth argument, unlike the PrepA call above.
                            AddVouItemValue(vouItem, false, sumVouAmount.PrepB, false, true);
                            // A positive OverPrepB is added to the overPrepBContraItem panel,
                            // which the loop fills the same way as prepAContraItem.
                            if (sumVouAmount.OverPrepB.Value > 0)
                            {
                                vouItem = (from pl in plTrunItem.Controls.OfType<TrunVouItemPanel>()
                                           where pl.Name == "trunVouItemPanel" + (itemList.IndexOf(overPrepBContraItem) + 1)
                                           select pl).FirstOrDefault();
                                AddVouItemValue(vouItem, true, sumVouAmount.OverPrepB, true, false);
                            }
                            // OverPre picks its flag by sign and a zero total adds nothing: a
                            // positive total passes true and a negative one passes false, both on
                            // 預付款.
                            if (sumVouAmount.OverPre.Value > 0)
                            {
                                vouItem = (from pl in plTrunItem.Controls.OfType<TrunVouItemPanel>()
                                           where pl.Name == "trunVouItemPanel" + (itemList.IndexOf("預付款") + 1)
                                           select pl).FirstOrDefault();
                                AddVouItemValue(vouItem, true, sumVouAmount.OverPre, true, false);
                            }
                            else if (sumVouAmount.OverPre.Value < 0)
                            {
                                vouItem = (from pl in plTrunItem.Controls.OfType<TrunVouItemPanel>()
                                           where pl.Name == "trunVouItemPanel" + (itemList.IndexOf("預付款") + 1)
                                           select pl).FirstOrDefault();
                                AddVouItemValue(vouItem, false, sumVouAmount.OverPre, true, false);
                            }
                        }
                        break;
                    // Receivable mirrors the payable comparisons: 應收帳款 gets true when SBPAmount is
                    // zero or less, and the payment items get true when their totals are zero or
                    // more.
                    case TrunVouFromSBPR4.iType.AccountReceivable:
                        {
                            var vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應收帳款") + 1));
                            SetVouItemValue(vouItem, sumVouAmount.SBPAmount.Value <= 0, sumVouAmount.SBPAmount);

                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("現金") + 1));
                            SetVouItemValue(vouItem, sumVouAmount.Cash.Value >= 0, sumVouAmount.Cash);

                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("支票") + 1));
                            SetVouItemValue(vouItem, sumVouAmount.Check.Value >= 0, sumVouAmount.Check);

                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("銷貨折讓") + 1));
                            SetVouItemValue(vouItem, sumVouAmount.Discount.Value >= 0, sumVouAmount.Discount);

                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("銷貨費用") + 1));
                            SetVouItemValue(vouItem, sumVouAmount.Remittance.Value >= 0, sumVouAmount.Remittance);

                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("其它") + 1));
                            SetVouItemValue(vouItem, sumVouAmount.Else.Value >= 0, sumVouAmount.Else);


                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("預收款") + 1));
                            // 預收款 gets PrepA with false and PrepB with true, the reverse of the
                            // flags the payable case uses on 預付款.
                            AddVouItemValue(vouItem, false, sumVouAmount.PrepA, true, true);

                            if (sumVouAmount.PrepA.Value > 0)
                            {
                                vouItem = (from pl in plTrunItem.Controls.OfType<TrunVouItemPanel>()
                                           where pl.Name == "trunVouItemPanel" + (itemList.IndexOf(prepAContraItem) + 1)
                                           select pl).FirstOrDefault();
                                AddVouItemValue(vouItem, true, sumVouAmount.PrepA, true, false);
                            }
                            vouItem = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("預收款") + 1));
                            AddVouItemValue(vouItem, true, sumVouAmount.PrepB, false, true);

                            // Here the contra line is added only when OverPrepB and PrepB are
                            // positive and PrepB is greater than SBPAmount, and the full PrepB is added.
                            if (sumVouAmount.OverPrepB.Value > 0 && sumVouAmount.PrepB.Value > 0 && sumVouAmount.PrepB.Value > sumVouAmount.SBPAmount.Value)
                            {
                                vouItem = (from pl in plTrunItem.Controls.OfType<TrunVouItemPanel>()
                                           where pl.Name == "trunVouItemPanel" + (itemList.IndexOf(overPrepBContraItem) + 1)
                                           select pl).FirstOrDefault();

                                // Example: PrepB 500, SBPAmount 300 and OverPrepB 150 pass the
                                // test, so 500 is added to the overPrepBContraItem panel; PrepB
                                // 200 against SBPAmount 300 adds nothing there even with OverPrepB
                                // positive.
                                AddVouItemValue(vouItem, false, sumVouAmount.PrepB, true, false);
                            }
                            // As for payables, a zero OverPre adds nothing; the flags chosen by
                            // sign here are the reverse of the payable case.
                            if (sumVouAmount.OverPre.Value > 0)
                            {
                                vouItem = (from pl in plTrunItem.Controls.OfType<TrunVouItemPanel>()
                                           where pl.Name == "trunVouItemPanel" + (itemList.IndexOf("預收款") + 1)
                                           select pl).FirstOrDefault();
                                AddVouItemValue(vouItem, false, sumVouAmount.OverPre, true, false);
                            }
                            else if (sumVouAmount.OverPre.Value < 0)
                            {
                                vouItem = (from pl in plTrunItem.Controls.OfType<TrunVouItemPanel>()
                                           where pl.Name == "trunVouItemPanel" + (itemList.IndexOf("預收款") + 1)
                                           select pl).FirstOrDefault();
                                AddVouItemValue(vouItem, true, sumVouAmount.OverPre, true, false);
                            }
                        }
                        break;
                }
                #endregion
                // With no checked rows both stored contra items are cleared, so the next selection
                // prompts again, and the header checkbox is set to false through
                // ChangeCheckBoxWithoutFireEvent.
                if (countChk <= 0)
                {
                    prepAContraItem = "";
                    overPrepBContraItem = "";
                    cbHeader.ChangeCheckBoxWithoutFireEvent(false);
                }

                // Reached only when no exception was thrown, after all panels have their values.
                SetDefaultItemAndDep();
            }
            catch (ArgumentException ex)
            {
                // ArgumentException is caught before the general handler, since C# requires the
                // more specific type first; it shows a warning and, unlike the general handler,
                // leaves gbVouData enabled.
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                // Any other exception, including those thrown when a contra-item dialog is
                // cancelled, disables gbVouData before the message is shown as an error.
                gbVouData.Enabled = false;
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
    }
}
