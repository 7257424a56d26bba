/*
 * Resets and validates the two voucher-generation panels of frmVOU130, which are suffixed 0 and 1.
 * Each panel has its own query fields, detail grid and voucher fields. The Clear methods blank
 * those controls and reset dates to today. checkQueryData and checkVouData decide from the pressed
 * button's name which panel to validate, show a message box and return false on the first problem
 * found. The type combo handler relabels a panel's captions for the chosen type, then clears that
 * panel's query fields, grid table and voucher fields in that order.
 */
#region
using Microsoft.VisualBasic;
using System.Windows.Forms;
using ACCBase;
using iFreelancerWinTools;
using System;
using System.Data;
using Microsoft.VisualBasic.CompilerServices;
#endregion
namespace ACCVOU
{
	public partial class frmVOU130 : FormBase
	{
		/// <summary>
		/// Empties the first table of dsData, the same table whichever grid is passed in. If the
		/// grid has no current row (CurrentRowIndex is -1), nothing is cleared. The grid is passed
		/// by ref so callers copy it back into their field afterwards.
		/// </summary>
		private void ClearDataGrid(ref DataGrid sender)
		{
			DataTable dt;
			checked
			{
				if (sender.CurrentRowIndex < 0)
				{
					return;
				}
				dt = dsData.Tables[0];
				dt.Clear();
			}
		}

		/// <summary>
		/// Resets the panel-0 query inputs: the ID and its caption label are blanked, both ends of
		/// the date range are set to today's date without a time part, and the begin/end ID range
		/// is blanked.
		/// </summary>
		private void ClearQueryData0()
		{
			txID0.Text = "";
			TwBegDate0.Value = DateTime.Today.Date;
			TwEndDate0.Value = DateTime.Today.Date;
			txBegID0.Text = "";
			txEndID0.Text = "";
			Label17.Text = "";
		}

		/// <summary>
		/// Resets the panel-1 query inputs the same way ClearQueryData0 does for panel 0.
		/// </summary>
		private void ClearQueryData1()
		{
			txID1.Text = "";
			TwBegDate1.Value = DateTime.Today.Date;
			TwEndDate1.Value = DateTime.Today.Date;
			txBegID1.Text = "";
			txEndID1.Text = "";
			Label45.Text = "";
		}

		/// <summary>
		/// Clears panel 0's three voucher rows. Each row has an item ID and a department number,
		/// each with a name label, plus two amount labels. The lblDAMTx0 labels form one side and
		/// the lblDAMTx1 labels the other side that checkVouData balances.
		/// </summary>
		private void ClearVouData0()
		{
			TwVoucherDate0.Value = DateTime.Today.Date;
			txVoucherID0.Text = "";
			txNotes0.Text = "";
			txItemID10.Text = "";
			Label11.Text = "";
			txItemID20.Text = "";
			Label12.Text = "";
			txItemID30.Text = "";
			Label13.Text = "";
			txDepNo10.Text = "";
			Label19.Text = "";
			txDepNo20.Text = "";
			Label20.Text = "";
			txDepNo30.Text = "";
			Label21.Text = "";
			lblDAMT10.Text = "";
			lblDAMT20.Text = "";
			lblDAMT30.Text = "";
			lblDAMT11.Text = "";
			lblDAMT21.Text = "";
			lblDAMT31.Text = "";
		}

		/// <summary>
		/// Clears panel 1's six voucher rows. The item and department fields are numbered 11 to 61,
		/// but their amount labels are numbered 40 to 90 on one side and 41 to 91 on the other. Row
		/// 11 pairs with lblDAMT40/41, row 21 with 50/51, and so on up to row 61 with 90/91.
		/// </summary>
		private void ClearVouData1()
		{
			TwVoucherDate1.Value = DateTime.Today.Date;
			txVoucherID1.Text = "";
			txNotes1.Text = "";
			txItemID11.Text = "";
			Label33.Text = "";
			txItemID21.Text = "";
			Label32.Text = "";
			txItemID31.Text = "";
			Label31.Text = "";
			txItemID41.Text = "";
			Label59.Text = "";
			txItemID51.Text = "";
			Label58.Text = "";
			txItemID61.Text = "";
			Label57.Text = "";
			txDepNo11.Text = "";
			Label24.Text = "";
			txDepNo21.Text = "";
			Label23.Text = "";
			txDepNo31.Text = "";
			Label22.Text = "";
			txDepNo41.Text = "";
			Label50.Text = "";
			txDepNo51.Text = "";
			Label49.Text = "";
			txDepNo61.Text = "";
			Label48.Text = "";
			lblDAMT40.Text = "";
			lblDAMT50.Text = "";
			lblDAMT60.Text = "";
			lblDAMT70.Text = "";
			lblDAMT80.Text = "";
			lblDAMT90.Text = "";
			lblDAMT41.Text = "";
			lblDAMT51.Text = "";
			lblDAMT61.Text = "";
			lblDAMT71.Text = "";
			lblDAMT81.Text = "";
			lblDAMT91.Text = "";
		}

		/// <summary>
		/// Returns true when the ID field of the queried panel is non-blank after trimming. Only
		/// the name "bnQuery0" selects panel 0; any other name checks txID1. The message is built
		/// from the panel's caption label, so it reflects the vendor or customer wording set by the
		/// type combo.
		/// </summary>
		private bool checkQueryData(ref string sName)
		{
            if (StringType.StrCmp(sName, "bnQuery0", false) == 0)
            {
                if (StringType.StrCmp(txID0.Text.Trim(), "", false) == 0)
                {
                    MessageBox.Show(Label3.Text.Trim() + "不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txID0.Focus();
                    return false;
                }
            }
            else if (StringType.StrCmp(txID1.Text.Trim(), "", false) == 0)
            {
                MessageBox.Show(Label47.Text.Trim() + "不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txID1.Focus();
                return false;
            }
			return true;
		}

		/// <summary>
		/// Counts the selected rows of the grid by asking IsSelected for every row index of the
		/// bound list. For example, with five bound rows where rows 1 and 3 are selected, lastRow
		/// is 4 and the result is 2.
		/// </summary>
		private int CheckDataGrid(ref DataGrid sender)
		{
			int result;
			checked
			{
				int count = 0;
				int index = 0;
				int firstRow = 0;
				// Every row bound to the grid is scanned, whether or not it is scrolled into
				// view. When the grid has no rows, lastRow is -1 and the result is 0.
				int lastRow = sender.DataSource == null ? -1 : sender.BindingContext[sender.DataSource, sender.DataMember].Count - 1;
				index = firstRow;
				while (index <= lastRow)
				{
					if (sender.IsSelected(index))
					{
						count++;
					}
					index++;
				}
				result = count;
			}
			return result;
		}

		/// <summary>
		/// Validates a voucher before it is generated. The name "bnYes0" checks panel 0 against
		/// DataGrid5, and any other name checks panel 1 against DataGrid1. Checks run in a fixed
		/// order: at least one selected detail row, then equal totals on both amount sides, then
		/// each row with an amount must have an item and a department. The first failure shows its
		/// message, focuses the field where there is one, and returns false.
		/// </summary>
		private bool checkVouData(ref string sName)
		{
            DataGrid grid;
            if (StringType.StrCmp(sName, "bnYes0", false) == 0)
            {
                grid = this.DataGrid5;
                // The grid is passed by ref and written back to the field, so the field ends up
                // holding whatever reference CheckDataGrid leaves in the variable.
                int selected = CheckDataGrid(ref grid);
                this.DataGrid5 = grid;
                if (selected == 0)
                {
                    MessageBox.Show("請選擇資料明細，否則無法產生傳票！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // Sums the three x0 labels and the three x1 labels and requires the totals to
                // match. For example, 100 + 50 + 0 on one side against 0 + 0 + 150 on the other
                // passes even though no single row balances.
                if (decimal.Compare(decimal.Add(decimal.Add(DecimalType.FromString(lblDAMT10.Text.Trim()), DecimalType.FromString(lblDAMT20.Text.Trim())), DecimalType.FromString(lblDAMT30.Text.Trim())), decimal.Add(decimal.Add(DecimalType.FromString(lblDAMT11.Text.Trim()), DecimalType.FromString(lblDAMT21.Text.Trim())), DecimalType.FromString(lblDAMT31.Text.Trim()))) != 0)
                {
                    MessageBox.Show("選擇明細資料借貸不平衡，無法產生傳票！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // A row needs an item and a department only when either of its two amounts is
                // non-zero. A row with both amounts at zero is skipped even if its fields are
                // blank. The non-short-circuit | parses both labels every time.
                if (decimal.Compare(DecimalType.FromString(lblDAMT10.Text.Trim()), 0m) != 0 | decimal.Compare(DecimalType.FromString(lblDAMT11.Text.Trim()), 0m) != 0)
                {
                    if (StringType.StrCmp(txItemID10.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此會計科目不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txItemID10.Focus();
                        return false;
                    }
                    if (StringType.StrCmp(txDepNo10.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此部門不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txDepNo10.Focus();
                        return false;
                    }
                }
                // Same row rule for the second panel-0 row (lblDAMT20/21 with
                // txItemID20/txDepNo20).
                if (decimal.Compare(DecimalType.FromString(lblDAMT20.Text.Trim()), 0m) != 0 | decimal.Compare(DecimalType.FromString(lblDAMT21.Text.Trim()), 0m) != 0)
                {
                    if (StringType.StrCmp(txItemID20.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此會計科目不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txItemID20.Focus();
                        return false;
                    }
                    if (StringType.StrCmp(txDepNo20.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此部門不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txDepNo20.Focus();
                        return false;
                    }
                }
                // Same row rule for the third panel-0 row (lblDAMT30/31 with
                // txItemID30/txDepNo30).
                if (decimal.Compare(DecimalType.FromString(lblDAMT30.Text.Trim()), 0m) != 0 | decimal.Compare(DecimalType.FromString(lblDAMT31.Text.Trim()), 0m) != 0)
                {
                    if (StringType.StrCmp(txItemID30.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此會計科目不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txItemID30.Focus();
                        return false;
                    }
                    if (StringType.StrCmp(txDepNo30.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此部門不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txDepNo30.Focus();
                        return false;
                    }
                }
            }
            else
            {
                grid = this.DataGrid1;
                int selected = this.CheckDataGrid(ref grid);
                this.DataGrid1 = grid;
                if (selected == 0)
                {
                    MessageBox.Show("請選擇資料明細，否則無法產生傳票！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // Panel 1 balances six amounts per side, lblDAMT40 to 90 against lblDAMT41 to 91,
                // using the same rule as panel 0.
                if (decimal.Compare(decimal.Add(decimal.Add(decimal.Add(decimal.Add(decimal.Add(DecimalType.FromString(lblDAMT40.Text.Trim()), DecimalType.FromString(lblDAMT50.Text.Trim())), DecimalType.FromString(lblDAMT60.Text.Trim())), DecimalType.FromString(lblDAMT70.Text.Trim())), DecimalType.FromString(lblDAMT80.Text.Trim())), DecimalType.FromString(lblDAMT90.Text.Trim())), decimal.Add(decimal.Add(decimal.Add(decimal.Add(decimal.Add(DecimalType.FromString(lblDAMT41.Text.Trim()), DecimalType.FromString(lblDAMT51.Text.Trim())), DecimalType.FromString(lblDAMT61.Text.Trim())), DecimalType.FromString(lblDAMT71.Text.Trim())), DecimalType.FromString(lblDAMT81.Text.Trim())), DecimalType.FromString(lblDAMT91.Text.Trim()))) != 0)
                {
                    MessageBox.Show("選擇明細資料借貸不平衡，無法產生傳票！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // First panel-1 row: amounts lblDAMT40/41 require txItemID11 and txDepNo11.
                if (decimal.Compare(DecimalType.FromString(lblDAMT40.Text.Trim()), 0m) != 0 | decimal.Compare(DecimalType.FromString(lblDAMT41.Text.Trim()), 0m) != 0)
                {
                    if (StringType.StrCmp(txItemID11.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此會計科目不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txItemID11.Focus();
                        return false;
                    }
                    if (StringType.StrCmp(txDepNo11.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此部門不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txDepNo11.Focus();
                        return false;
                    }
                }
                // Amounts lblDAMT50/51 require txItemID21 and txDepNo21.
                if (decimal.Compare(DecimalType.FromString(lblDAMT50.Text.Trim()), 0m) != 0 | decimal.Compare(DecimalType.FromString(lblDAMT51.Text.Trim()), 0m) != 0)
                {
                    if (StringType.StrCmp(txItemID21.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此會計科目不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txItemID21.Focus();
                        return false;
                    }
                    if (StringType.StrCmp(txDepNo21.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此部門不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txDepNo21.Focus();
                        return false;
                    }
                }
                // Amounts lblDAMT60/61 require txItemID31 and txDepNo31.
                if (decimal.Compare(DecimalType.FromString(lblDAMT60.Text.Trim()), 0m) != 0 | decimal.Compare(DecimalType.FromString(lblDAMT61 .Text.Trim()), 0m) != 0)
                {
                    if (StringType.StrCmp(txItemID31.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此會計科目不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txItemID31.Focus();
                        return false;
                    }
                    if (StringType.StrCmp(txDepNo31.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此部門不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txDepNo31.Focus();
                        return false;
                    }
                }
                // Amounts lblDAMT70/71 require txItemID41 and txDepNo41.
                if (decimal.Compare(DecimalType.FromString(lblDAMT70.Text.Trim()), 0m) != 0 | decimal.Compare(DecimalType.FromString(lblDAMT71.Text.Trim()), 0m) != 0)
                {
                    if (StringType.StrCmp(txItemID41.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此會計科目不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txItemID41.Focus();
                        return false;
                    }
                    if (StringType.StrCmp(txDepNo41.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此部門不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txDepNo41.Focus();
                        return false;
                    }
                }
                // Amounts lblDAMT80/81 require txItemID51 and txDepNo51.
                if (decimal.Compare(DecimalType.FromString(lblDAMT80.Text.Trim()), 0m) != 0 | decimal.Compare(DecimalType.FromString(lblDAMT81.Text.Trim()), 0m) != 0)
                {
                    if (StringType.StrCmp(txItemID51.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此會計科目不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txItemID51.Focus();
                        return false;
                    }
                    if (StringType.StrCmp(txDepNo51.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此部門不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txDepNo51.Focus();
                        return false;
                    }
                }
                // Amounts lblDAMT90/91 require txItemID61 and txDepNo61.
                if (decimal.Compare(DecimalType.FromString(lblDAMT90.Text.Trim()), 0m) != 0 | decimal.Compare(DecimalType.FromString(lblDAMT91.Text.Trim()), 0m) != 0)
                {
                    if (StringType.StrCmp(txItemID61.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此會計科目不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txItemID61.Focus();
                        return false;
                    }
                    if (StringType.StrCmp(txDepNo61.Text.Trim(), "", false) == 0)
                    {
                        MessageBox.Show("此部門不可空白!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txDepNo61.Focus();
                        return false;
                    }
                }
            }
			return true;
		}

		/// <summary>
		/// Serves both type combos. The sender's name is read through late binding, and a name
		/// other than "cboType0" or "cboType1" does nothing. The captions change to match the
		/// chosen purchase, sales, payment or receipt type, so earlier query results and amounts no
		/// longer fit and the panel is reset.
		/// </summary>
		private void cboType0_SelectedIndexChanged(object sender, EventArgs e)
		{
            DataGrid grid;
            switch (NewLateBinding.LateGet(sender, null, "name", new object[0], null, null, null) as string)
            {
                case "cboType0":
                    // Indexes 0 and 1 use vendor-code captions and indexes 2 and 3 use
                    // customer-code captions. Any other index leaves the captions unchanged, but
                    // the panel is still cleared.
                    switch (cboType0.SelectedIndex)
                    {
                        case 0:
                            Label3.Text = "廠商代碼";
                            Label7.Text = "進貨";
                            Label8.Text = "進項稅額";
                            Label10.Text = "應付帳款";
                            break;
                        case 1:
                            Label3.Text = "廠商代碼";
                            Label7.Text = "應付帳款";
                            Label8.Text = "進貨退出";
                            Label10.Text = "進項稅額";
                            break;
                        case 2:
                            Label3.Text = "客戶代碼";
                            Label7.Text = "應收帳款";
                            Label8.Text = "銷貨收入";
                            Label10.Text = "銷項稅額";
                            break;
                        case 3:
                            Label3.Text = "客戶代碼";
                            Label7.Text = "銷貨退回";
                            Label8.Text = "銷項稅額";
                            Label10.Text = "應收帳款";
                            break;
                    }

                    // Clearing runs after relabelling. ClearDataGrid returns early when DataGrid5
                    // has no current row.
                    this.ClearQueryData0();
                    grid = this.DataGrid5;
                    this.ClearDataGrid(ref grid);
                    this.DataGrid5 = grid;
                    this.ClearVouData0();
                    break;

                case "cboType1":
                    // Index 0 sets payable-side captions and index 1 sets receivable-side captions
                    // for panel 1's six rows. Any other index leaves the captions as they are.
                    switch (cboType1.SelectedIndex)
                    {
                        case 0:
                            Label47.Text = "廠商代碼";
                            Label36.Text = "應付帳款";
                            Label35.Text = "現金";
                            Label34.Text = "應付票據";
                            Label62.Text = "進貨折讓";
                            Label61.Text = "進貨費用";
                            Label60.Text = "預付貨款";
                            break;
                        case 1:
                            Label47.Text = "客戶代碼";
                            Label36.Text = "現金";
                            Label35.Text = "應收票據";
                            Label34.Text = "銷貨折讓";
                            Label62.Text = "銷貨費用";
                            Label61.Text = "預收貨款";
                            Label60.Text = "應收帳款";
                            break;
                    }

                    // Panel 1 is reset in the same order as panel 0. ClearDataGrid empties
                    // dsData's first table here too, as it does for panel 0.
                    this.ClearQueryData1();
                    grid = this.DataGrid1;
                    this.ClearDataGrid(ref grid);
                    this.DataGrid1 = grid;
                    this.ClearVouData1();
                    break;
            }
		}

		/// <summary>
		/// Passes the clicked control unchanged to ShowSelectForm.
		/// </summary>
		private void cboDepNo10_MouseDown(object sender, MouseEventArgs e)
		{
			this.ShowSelectForm(sender);
		}
	}
}
