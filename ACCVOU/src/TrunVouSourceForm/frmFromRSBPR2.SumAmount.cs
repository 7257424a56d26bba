/*
 * Adds up the checked rows of the source grid into a VouAmount and writes the totals into the
 * voucher item panels that the current voucher type selects. For payable and receivable vouchers
 * it also tracks three prepayment amounts and an over-prepayment amount. When the running total of
 * one of these first turns positive, it asks the user through a dialog for a contra item. The
 * choices are kept in the prepAContraItem and overPrepBContraItem fields and reused on later
 * calls. Each panel is found by name from its item's position in itemList, after ResetTrunPanel
 * has run. Exceptions end in a message box instead of propagating.
 */
using ACCDAL;
using ACCDAL.VOU;
using com.jalroNex.IFComponents;
using com.jalroNex.IFComponents.IFMessageBox;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ACCVOU.TrunVouSourceForm
{
    public partial class frmFromRSBPR2 : ACCVOU.TrunVouSourceForm.frmTrunVouSourceBaseForm
    {
        /// <summary>
        /// Rebuilds all totals from scratch on every call, so it can be re-run after any change to
        /// the checked rows. It reads dgvSource, objTrunVou.CurrType and itemList, and writes
        /// countChk, the two contra-item fields and the panels in plTrunItem.
        /// </summary>
        private void SumAmount()
        {
            try
            {
                // countChk is reset here and counted up again per checked row; the check after the
                // switch relies on it reflecting only this pass.
                countChk = 0;
                // A fresh accumulator per call, so amounts from an earlier call never carry over
                // into this one.
                VouAmount objVouAmount = new VouAmount();
                foreach (DataGridViewRow dr in dgvSource.Rows)
                {
                    // Convert.ToBoolean turns a null cell value into false, so rows whose check
                    // cell was never set are skipped.
                    if (Convert.ToBoolean(dr.Cells["dChk"].Value))
                    {
                        // The row ID is passed with every amount, so each accumulator records
                        // which source rows contributed to it.
                        string id = dr.Cells["dID"].Value.ToString();

                        // Convert.ToDecimal turns a null cell value into 0. A DBNull or
                        // non-numeric value throws instead, and the general handler below reports
                        // it.
                        objVouAmount.Total.Add(Convert.ToDecimal(dr.Cells["dTotal"].Value), id);
                        objVouAmount.Repair.Add(Convert.ToDecimal(dr.Cells["dSumRepair"].Value), id);
                        objVouAmount.ReturnFee.Add(Convert.ToDecimal(dr.Cells["dSumReturnFee"].Value), id);
                        objVouAmount.Tax.Add(Convert.ToDecimal(dr.Cells["dTax"].Value), id);
                        objVouAmount.Amount.Add(Convert.ToDecimal(dr.Cells["dAmount"].Value), id);
                        // These seven payment columns are kept in locals as well as added to their
                        // accumulators, because the over-prepayment formula below reuses them.
                        decimal cash = Convert.ToDecimal(dr.Cells["dCash"].Value);
                        decimal check = Convert.ToDecimal(dr.Cells["daCheck"].Value);
                        decimal discount = Convert.ToDecimal(dr.Cells["dDiscount"].Value);
                        decimal remittance = Convert.ToDecimal(dr.Cells["dRemittance"].Value);
                        decimal el = Convert.ToDecimal(dr.Cells["dElse"].Value);
                        decimal sbpAmount = Convert.ToDecimal(dr.Cells["dSBPAmount"].Value);
                        decimal rSBPAmount = Convert.ToDecimal(dr.Cells["dRSBPAmount"].Value);
                        objVouAmount.Cash.Add(cash, id);
                        objVouAmount.Check.Add(check, id);
                        objVouAmount.Discount.Add(discount, id);
                        objVouAmount.Remittance.Add(remittance, id);
                        objVouAmount.Else.Add(el, id);
                        objVouAmount.SBPAmount.Add(sbpAmount, id);
                        objVouAmount.RSBPAmount.Add(rSBPAmount, id);

                        // Only the two branches below use the three prepayment columns; for every
                        // other voucher type they are read but never accumulated.
                        decimal a = Convert.ToDecimal(dr.Cells["dPrepA"].Value);
                        decimal b = Convert.ToDecimal(dr.Cells["dPrepB"].Value);
                        decimal c = Convert.ToDecimal(dr.Cells["dPrepC"].Value);
                        // The payable and receivable branches add the same amounts with every
                        // boolean flag reversed: true, false, true here and false, true, false
                        // below.
                        if (objTrunVou.CurrType == TrunVouFromRSBPR2.iType.AccountPayable)
                        {
                            objVouAmount.PrepA.Add(a, true, id);
                            objVouAmount.PrepB.Add(b, false, id);
                            objVouAmount.PrepC.Add(c, true, id);

                            // Over-prepayment is recorded only when the combined SBP and RSBP
                            // amounts are zero or positive; a row with a negative sum adds nothing
                            // to OverPrepB.
                            if (sbpAmount + rSBPAmount >= 0)
                            {
                                // Payments plus prepayment B minus the amount due. Example: cash
                                // 100, discount 5, PrepB 20, all other payments 0, SBP 110, RSBP 0
                                // gives 125 - 110 = 15.
                                objVouAmount.OverPrepB.Add(cash + check + discount + remittance + el + b - (sbpAmount + rSBPAmount), true, id);
                            }
                        }
                        else if (objTrunVou.CurrType == TrunVouFromRSBPR2.iType.AccountReceivable)
                        {
                            // Same amounts as the payable branch, with each flag inverted.
                            objVouAmount.PrepA.Add(a, false, id);
                            objVouAmount.PrepB.Add(b, true, id);
                            objVouAmount.PrepC.Add(c, false, id);

                            if (sbpAmount + rSBPAmount >= 0)
                            {
                                objVouAmount.OverPrepB.Add(cash + check + discount + remittance + el + b - (sbpAmount + rSBPAmount), false, id);
                            }
                        }

                        // Checked after every row against the running total, not once at the end.
                        // The dialog therefore appears at the first row that makes PrepA positive,
                        // and only while no contra item is stored from this or an earlier call.
                        if (objVouAmount.PrepA.Value > 0 && string.IsNullOrEmpty(prepAContraItem))
                        {
                            if (objTrunVou.CurrType == TrunVouFromRSBPR2.iType.AccountPayable)
                            {
                                // Payable vouchers offer the five itemList entries at positions 2
                                // through 6. Receivable vouchers offer positions 0 through 4.
                                var f = new frmSetContraItemDlg(itemList.ToArray().Skip(2).Take(5).ToArray(), "新增預付款");
                                // Closing the dialog any way other than OK throws a plain
                                // Exception. That aborts the whole sum before the panels are
                                // touched, and the second catch block shows the message.
                                if (f.ShowDialog() != DialogResult.OK)
                                {
                                    throw new Exception("新增預付款需設定對項項目");
                                }
                                prepAContraItem = f.CboSelectedItem;
                            }
                            else if (objTrunVou.CurrType == TrunVouFromRSBPR2.iType.AccountReceivable)
                            {
                                // Receivable vouchers offer the first five itemList entries.
                                var f = new frmSetContraItemDlg(itemList.ToArray().Take(5).ToArray(), "新增預收款");
                                if (f.ShowDialog() != DialogResult.OK)
                                {
                                    throw new Exception("新增預收款需設定對項項目");
                                }
                                prepAContraItem = f.CboSelectedItem;
                            }
                        }
                        else if (objVouAmount.PrepA.Value <= 0)
                        {
                            // Clearing the stored item whenever the running total is zero or below
                            // means a later positive total prompts again, rather than reusing a
                            // stale choice.
                            prepAContraItem = "";
                        }

                        // Same prompt-once-per-positive-total rule as PrepA, applied to the
                        // running OverPrepB total and its own stored item.
                        if (objVouAmount.OverPrepB.Value > 0 && string.IsNullOrEmpty(overPrepBContraItem))
                        {
                            if (objTrunVou.CurrType == TrunVouFromRSBPR2.iType.AccountPayable)
                            {
                                // Same item subset as the PrepA prompt for payable vouchers, under
                                // a different dialog title.
                                var f = new frmSetContraItemDlg(itemList.ToArray().Skip(2).Take(5).ToArray(), "取用預付款");
                                if (f.ShowDialog() != DialogResult.OK)
                                {
                                    throw new Exception("取用預付款需設定對項項目");
                                }
                                overPrepBContraItem = f.CboSelectedItem;
                            }
                            else if (objTrunVou.CurrType == TrunVouFromRSBPR2.iType.AccountReceivable)
                            {
                                var f = new frmSetContraItemDlg(itemList.ToArray().Take(5).ToArray(), "取用預收款");
                                if (f.ShowDialog() != DialogResult.OK)
                                {
                                    throw new Exception("取用預收款需設定對項項目");
                                }
                                overPrepBContraItem = f.CboSelectedItem;
                            }
                        }
                        else if (objVouAmount.OverPrepB.Value <= 0)
                        {
                            // Cleared under the same rule as prepAContraItem above.
                            overPrepBContraItem = "";
                        }

                        // Counts only rows that made it through every step above; a thrown dialog
                        // exception leaves the count unfinished.
                        countChk++;
                    }
                }
                // Runs only after every checked row has been summed without an exception, so a
                // cancelled dialog leaves the earlier panel contents unchanged.
                ResetTrunPanel();
                // Each case names the accounts its voucher type posts. A voucher type not listed
                // here leaves the panels as ResetTrunPanel left them.
                switch (objTrunVou.CurrType)
                {
                    case TrunVouFromRSBPR2.iType.ExRepair:
                        // Panel names are 1-based positions in itemList. If "維修費" is at index 3,
                        // the panel is trunVouItemPanel4. A name missing from itemList gives
                        // IndexOf -1 and the name trunVouItemPanel0, and FirstOrDefault yields
                        // null unless such a panel exists.
                        iFreelancerWinTools.TrunVouItemPanel pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("維修費") + 1).ToString());
                        SetVouItemValue(pl, true, objVouAmount.Total);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("進項稅額") + 1).ToString());
                        SetVouItemValue(pl, true, objVouAmount.Tax);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("應付費用") + 1).ToString());
                        // The balancing entry of each fixed case is passed false, while the other
                        // entries pass true.
                        SetVouItemValue(pl, false, objVouAmount.Amount);
                        break;
                    // pl was declared inside the ExRepair case; C# switch sections share one
                    // scope, so the later cases reuse that variable.
                    case TrunVouFromRSBPR2.iType.Repair:
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("應收收入") + 1).ToString());
                        SetVouItemValue(pl, true, objVouAmount.Amount);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("維修收入") + 1).ToString());
                        SetVouItemValue(pl, false, objVouAmount.Repair);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("檢測收入") + 1).ToString());
                        SetVouItemValue(pl, false, objVouAmount.ReturnFee);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("零件收入") + 1).ToString());
                        SetVouItemValue(pl, false, objVouAmount.Total);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("銷項稅額") + 1).ToString());
                        SetVouItemValue(pl, false, objVouAmount.Tax);
                        break;
                    case TrunVouFromRSBPR2.iType.Purchase:
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("進貨") + 1).ToString());
                        SetVouItemValue(pl, true, objVouAmount.Total);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("進項稅額") + 1).ToString());
                        SetVouItemValue(pl, true, objVouAmount.Tax);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("應付帳款") + 1).ToString());
                        SetVouItemValue(pl, false, objVouAmount.Amount);
                        break;
                    case TrunVouFromRSBPR2.iType.PurchaseReturn:
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("應付帳款") + 1).ToString());
                        SetVouItemValue(pl, true, objVouAmount.Amount);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("進貨退出") + 1).ToString());
                        SetVouItemValue(pl, false, objVouAmount.Total);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("進項稅額") + 1).ToString());
                        SetVouItemValue(pl, false, objVouAmount.Tax);
                        break;
                    case TrunVouFromRSBPR2.iType.Delivery:
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("應收帳款") + 1).ToString());
                        SetVouItemValue(pl, true, objVouAmount.Amount);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("銷貨收入") + 1).ToString());
                        SetVouItemValue(pl, false, objVouAmount.Total);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("銷項稅額") + 1).ToString());
                        SetVouItemValue(pl, false, objVouAmount.Tax);
                        break;
                    case TrunVouFromRSBPR2.iType.DeliveryReturn:
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("銷貨退回") + 1).ToString());
                        SetVouItemValue(pl, true, objVouAmount.Total);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("銷項稅額") + 1).ToString());
                        SetVouItemValue(pl, true, objVouAmount.Tax);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("應收帳款") + 1).ToString());
                        SetVouItemValue(pl, false, objVouAmount.Amount);
                        break;
                    case TrunVouFromRSBPR2.iType.AccountPayable:
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("應付帳款") + 1).ToString());
                        // For payable vouchers the flag follows the sign of each total. SBP and
                        // RSBP get true when zero or positive; the payment totals below get true
                        // only when zero or negative. A negative total therefore moves to the
                        // opposite flag.
                        SetVouItemValue(pl, objVouAmount.SBPAmount.Value >= 0, objVouAmount.SBPAmount);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("應付費用") + 1).ToString());
                        SetVouItemValue(pl, objVouAmount.RSBPAmount.Value >= 0, objVouAmount.RSBPAmount);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("現金") + 1).ToString());
                        SetVouItemValue(pl, objVouAmount.Cash.Value <= 0, objVouAmount.Cash);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("支票") + 1).ToString());
                        SetVouItemValue(pl, objVouAmount.Check.Value <= 0, objVouAmount.Check);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("進貨折讓") + 1).ToString());
                        SetVouItemValue(pl, objVouAmount.Discount.Value <= 0, objVouAmount.Discount);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("進貨費用") + 1).ToString());
                        SetVouItemValue(pl, objVouAmount.Remittance.Value <= 0, objVouAmount.Remittance);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("其它") + 1).ToString());
                        SetVouItemValue(pl, objVouAmount.Else.Value <= 0, objVouAmount.Else);
                        // Three separate AddVouItemValue calls target the "預付款" panel, with PrepA,
                        // PrepB and PrepC, and the panel is looked up again before each one.
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("預付款") + 1).ToString());
                        AddVouItemValue(pl, true, objVouAmount.PrepA, true, true);
                        // The guard matches the loop's prompt condition on the final row: a
                        // positive final PrepA means prepAContraItem was filled by a dialog.
                        if (objVouAmount.PrepA.Value > 0)
                        {
                            // The contra item chosen in the dialog decides which panel receives
                            // the offsetting PrepA entry, using the same 1-based name lookup.
                            pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf(prepAContraItem) + 1).ToString());
                            AddVouItemValue(pl, false, objVouAmount.PrepA, true, false);
                        }
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("預付款") + 1).ToString());
                        // PrepB goes to the same "預付款" panel with the opposite first flag from
                        // PrepA, and with the fourth argument false instead of true.
                        AddVouItemValue(pl, false, objVouAmount.PrepB, false, true);
                        // Posted only when the final OverPrepB total is positive; the loop ensured
                        // overPrepBContraItem was chosen in that case.
                        if (objVouAmount.OverPrepB.Value > 0)
                        {
                            pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf(overPrepBContraItem) + 1).ToString());
                            AddVouItemValue(pl, true, objVouAmount.OverPrepB, true, false);
                        }
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("預付款") + 1).ToString());
                        // PrepC uses the same flags as PrepB except the first, which matches
                        // PrepA's.
                        AddVouItemValue(pl, true, objVouAmount.PrepC, false, true);
                        break;
                    case TrunVouFromRSBPR2.iType.AccountReceivable:
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("現金") + 1).ToString());
                        // The receivable case mirrors the payable one. Payment totals get true
                        // when zero or positive, SBP and RSBP get true when zero or negative, and
                        // every prepayment call below has its first flag reversed.
                        SetVouItemValue(pl, objVouAmount.Cash.Value >= 0, objVouAmount.Cash);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("支票") + 1).ToString());
                        SetVouItemValue(pl, objVouAmount.Check.Value >= 0, objVouAmount.Check);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("銷貨折讓") + 1).ToString());
                        SetVouItemValue(pl, objVouAmount.Discount.Value >= 0, objVouAmount.Discount);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("銷貨費用") + 1).ToString());
                        SetVouItemValue(pl, objVouAmount.Remittance.Value >= 0, objVouAmount.Remittance);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("其它") + 1).ToString());
                        SetVouItemValue(pl, objVouAmount.Else.Value >= 0, objVouAmount.Else);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("應收帳款") + 1).ToString());
                        SetVouItemValue(pl, objVouAmount.SBPAmount.Value <= 0, objVouAmount.SBPAmount);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("應收收入") + 1).ToString());
                        SetVouItemValue(pl, objVouAmount.RSBPAmount.Value <= 0, objVouAmount.RSBPAmount);
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("預收款") + 1).ToString());
                        // The receivable prepayment panel is "預收款". The three prepayment amounts
                        // and their contra entries follow the same order as in the payable case.
                        AddVouItemValue(pl, false, objVouAmount.PrepA, true, true);
                        if (objVouAmount.PrepA.Value > 0)
                        {
                            pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf(prepAContraItem) + 1).ToString());
                            AddVouItemValue(pl, true, objVouAmount.PrepA, true, false);
                        }
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("預收款") + 1).ToString());
                        AddVouItemValue(pl, true, objVouAmount.PrepB, false, true);
                        // Same positive-total guard as the payable case, relying on the contra
                        // item chosen in the loop.
                        if (objVouAmount.OverPrepB.Value > 0)
                        {
                            pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf(overPrepBContraItem) + 1).ToString());
                            AddVouItemValue(pl, false, objVouAmount.OverPrepB, true, false);
                        }
                        pl = this.plTrunItem.Controls.OfType<iFreelancerWinTools.TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + (itemList.IndexOf("預收款") + 1).ToString());
                        AddVouItemValue(pl, false, objVouAmount.PrepC, false, true);
                        break;
                }

                // With no checked rows, both stored contra items are forgotten, so the next
                // selection prompts again. The header checkbox is also cleared.
                if (countChk <= 0)
                {
                    prepAContraItem = "";
                    overPrepBContraItem = "";
                    // Goes through ChangeCheckBoxWithoutFireEvent rather than setting the value
                    // directly, so the header's change handler is not triggered by this reset.
                    cbHeader.ChangeCheckBoxWithoutFireEvent(false);
                }
            }
            catch (ArgumentException aex)
            {
                // ArgumentException is shown as a warning with the "訊息" caption, separate from
                // other failures.
                IFMessage.Show(aex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                // Every other exception, including the plain Exception thrown when a contra-item
                // dialog is cancelled, is shown with the error icon.
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
    }
}
