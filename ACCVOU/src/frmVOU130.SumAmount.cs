/*
 * Looks up names for the codes typed into a voucher form and totals the selected grid rows into
 * paired amount labels. txID0_Validating dispatches on the sender's control name. For a supplier
 * or customer ID it checks the ID with SetlblName, then reads that party's default accounts
 * through ItemValues into item boxes, and checks each of those boxes the same way. For item and
 * department boxes it only checks the code. SumAmount, run on a grid click, adds up columns of the
 * selected rows and writes the sums to labels according to cboType0 or cboType1. SetlblName
 * returns true when a non-empty code is not found, and the handler turns that into e.Cancel.
 */
using System;
using System.ComponentModel;

namespace ACCVOU
{
	public partial class frmVOU130 : ACCBase.FormBase
	{

		/// <summary>
		/// The party's default accounts ARItemID, BLItemID and PRItemID, "" each when the party is
		/// not found.
		/// </summary>
		private static string[] ItemValues(System.Data.DataSet ds)
		{
			// Only the first table and its first row are read, and the three columns are taken by
			// position.
			System.Data.DataTable dt = ds.Tables[0];
			// An empty result yields three "" values, so callers clear the item boxes, and
			// SetlblName then blanks their labels without a message.
			return dt.Rows.Count == 0 ? new string[] { "", "", "" } : new string[] { dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString() };
		}

		/// <summary>
		/// The same handler serves all ID, item and department boxes, chosen by control name.
		/// Setting e.Cancel more than once has no further effect, and the later lookups still run
		/// after a failed one.
		/// </summary>
		private void txID0_Validating(object sender, CancelEventArgs e)
		{
			// This array is replaced by ItemValues' result before it is read.
			string[] Values = new string[4];
			string strID;
			// The sender must be a TextBox, or the cast throws InvalidCastException.
			switch (((System.Windows.Forms.TextBox)sender).Name)
			{
				case "txID0":
					// Indexes 0 and 1 look up suppliers, 2 and 3 look up customers. Indexes 0 and
					// 3 fill txItemID30/Label13, and 1 and 2 fill txItemID10/Label11. Any other
					// index, such as -1 with no selection, changes nothing.
					switch (cboType0.SelectedIndex)
					{
						case 0:
							// 廠商轉一般傳票
							if ( SetlblName((System.Windows.Forms.TextBox)sender, Label17, "SupplierAttribName", "SupplierID", "廠商" ))
							{
								// When the ID is not found, SetlblName has already cleared txID0,
								// so the account lookup below runs with an empty ID.
								e.Cancel = true;
							}
							// The text is read as the lookup key and written back unchanged after
							// the lookup.
							strID = txID0.Text;
							Values = ItemValues(objGetData.GetSupplierItemValue(strID));
							txID0.Text = strID;
							txItemID30.Text = Values[0];
							if (SetlblName(txItemID30, Label13, "ItemChineseName", "ItemID", "會計科目" ))
							{
								e.Cancel = true;
							}
							break;
						case 1:
							// 廠商轉轉帳傳票
							if ( SetlblName((System.Windows.Forms.TextBox)sender, Label17, "SupplierAttribName", "SupplierID", "廠商" ))
							{
								e.Cancel = true;
							}
							strID = txID0.Text;
							Values = ItemValues(objGetData.GetSupplierItemValue(strID));
							txID0.Text = strID;
							txItemID10.Text = Values[0];
							if (SetlblName(txItemID10, Label11, "ItemChineseName", "ItemID", "會計科目" ))
							{
								e.Cancel = true;
							}
							break;
						case 2:
							// 客戶轉轉帳傳票
							if ( SetlblName((System.Windows.Forms.TextBox)sender, Label17, "CustomerAttribName", "CustomerID", "客戶" ))
							{
								e.Cancel = true;
							}
							strID = txID0.Text;
							Values = ItemValues(objGetData.GetCustomerItemValue(strID));
							txID0.Text = strID;
							txItemID10.Text = Values[0];
							if (SetlblName(txItemID10, Label11, "ItemChineseName", "ItemID", "會計科目" ))
							{
								e.Cancel = true;
							}
							break;
						case 3:
							// 客戶轉一般傳票
							if ( SetlblName((System.Windows.Forms.TextBox)sender, Label17, "CustomerAttribName", "CustomerID", "客戶" ))
							{
								e.Cancel = true;
							}
							strID = txID0.Text;
							Values = ItemValues(objGetData.GetCustomerItemValue(strID));
							txID0.Text = strID;
							txItemID30.Text = Values[0];
							if (SetlblName(txItemID30, Label13, "ItemChineseName", "ItemID", "會計科目" ))
							{
								e.Cancel = true;
							}
							break;
					}
					break;
				case "txID1":
					// For a supplier (index 0), the three accounts go to txItemID11, txItemID31
					// and txItemID61 in column order. For a customer (index 1), they go to
					// txItemID61, txItemID21 and txItemID51, so txItemID61 gets a different column
					// in each case.
					switch (cboType1.SelectedIndex)
					{
						case 0:
							//應付借(貸)貸(借)
							if ( SetlblName((System.Windows.Forms.TextBox)sender, Label45, "SupplierAttribName", "SupplierID", "廠商" ))
							{
								e.Cancel = true;
							}
							strID = txID1.Text;
							Values = ItemValues(objGetData.GetSupplierItemValue(strID));
							txID1.Text = strID;
							txItemID11.Text = Values[0];
							// Each filled account box is checked right away, so its name label
							// matches the new code.
							if (SetlblName(txItemID11, Label33, "ItemChineseName", "ItemID", "會計科目" ))
							{
								e.Cancel = true;
							}
							txItemID31.Text = Values[1];
							if (SetlblName(txItemID31, Label31, "ItemChineseName", "ItemID", "會計科目" ))
							{
								e.Cancel = true;
							}
							txItemID61.Text = Values[2];
							if (SetlblName(txItemID61, Label57, "ItemChineseName", "ItemID", "會計科目" ))
							{
								e.Cancel = true;
							}
							break;
						case 1:
							//應收借(貸)貸(借)
							if ( SetlblName((System.Windows.Forms.TextBox)sender, Label45, "CustomerAttribName", "CustomerID", "客戶" ))
							{
								e.Cancel = true;
							}
							strID = txID1.Text;
							// Unlike the supplier branch, this branch does not write txID1.Text
							// back after the lookup.
							Values = ItemValues(objGetData.GetCustomerItemValue(strID));
							txItemID61.Text = Values[0];
							if (SetlblName(txItemID61, Label57, "ItemChineseName", "ItemID", "會計科目" ))
							{
								e.Cancel = true;
							}
							txItemID21.Text = Values[1];
							if (SetlblName(txItemID21, Label32, "ItemChineseName", "ItemID", "會計科目" ))
							{
								e.Cancel = true;
							}
							txItemID51.Text = Values[2];
							if (SetlblName(txItemID51, Label58, "ItemChineseName", "ItemID", "會計科目" ))
							{
								e.Cancel = true;
							}
							break;
					}
					break;
				// Single account boxes only check that the code exists and show its name in the
				// paired label.
				case "txItemID10":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label11, "ItemChineseName", "ItemID", "會計科目" ))
					{
						e.Cancel = true;
					}
					break;
				case "txItemID11":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label33, "ItemChineseName", "ItemID", "會計科目" ))
					{
						e.Cancel = true;
					}
					break;
				case "txItemID20":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label12, "ItemChineseName", "ItemID", "會計科目" ))
					{
						e.Cancel = true;
					}
					break;
				case "txItemID21":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label32, "ItemChineseName", "ItemID", "會計科目" ))
					{
						e.Cancel = true;
					}
					break;
				case "txItemID30":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label13, "ItemChineseName", "ItemID", "會計科目" ))
					{
						e.Cancel = true;
					}
					break;
				case "txItemID31":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label31, "ItemChineseName", "ItemID", "會計科目" ))
					{
						e.Cancel = true;
					}
					break;
				case "txItemID41":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label59, "ItemChineseName", "ItemID", "會計科目" ))
					{
						e.Cancel = true;
					}
					break;
				case "txItemID51":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label58, "ItemChineseName", "ItemID", "會計科目" ))
					{
						e.Cancel = true;
					}
					break;
				case "txItemID61":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label57, "ItemChineseName", "ItemID", "會計科目" ))
					{
						e.Cancel = true;
					}
					break;
				// Department boxes are checked the same way against the department name field.
				case "txDepNo10":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label19, "DepName", "DepNo", "部門" ))
					{
						e.Cancel = true;
					}
					break;
				case "txDepNo11":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label24, "DepName", "DepNo", "部門" ))
					{
						e.Cancel = true;
					}
					break;
				case "txDepNo20":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label20, "DepName", "DepNo", "部門" ))
					{
						e.Cancel = true;
					}
					break;
				case "txDepNo21":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label23, "DepName", "DepNo", "部門" ))
					{
						e.Cancel = true;
					}
					break;
				case "txDepNo30":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label21, "DepName", "DepNo", "部門" ))
					{
						e.Cancel = true;
					}
					break;
				case "txDepNo31":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label22, "DepName", "DepNo", "部門" ))
					{
						e.Cancel = true;
					}
					break;
				case "txDepNo41":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label50, "DepName", "DepNo", "部門" ))
					{
						e.Cancel = true;
					}
					break;
				case "txDepNo51":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label49, "DepName", "DepNo", "部門" ))
					{
						e.Cancel = true;
					}
					break;
				case "txDepNo61":
					if ( SetlblName((System.Windows.Forms.TextBox)sender, Label48, "DepName", "DepNo", "部門" ))
					{
						e.Cancel = true;
					}
					break;
				// Boxes with any other name are not checked.
				default:
					break;
			}

		}

		/// <summary>
		/// Each click recomputes the totals from the rows selected at that moment.
		/// </summary>
		private void DataGrid1_Click(object sender, System.EventArgs e)
		{
            SumAmount((System.Windows.Forms.DataGrid)sender);
		}

		/// <summary>
		/// DataGrid5 sums columns 2 to 4 and maps them by cboType0. Any other grid sums columns 2
		/// to 7 and maps them by cboType1. A combo index outside the handled cases leaves all
		/// labels unchanged.
		/// </summary>
		private void SumAmount(System.Windows.Forms.DataGrid sender)
		{
			System.Windows.Forms.DataGrid objDataGrid = sender;
			// With no current row (index -1, for example in an empty grid), no label is touched.
			if (objDataGrid.CurrentRowIndex < 0)
			{
				return;
			}
			int i;
            decimal decTotal;
            decimal decTotal1;
            decimal decTotal2;
			switch (objDataGrid.Name)
			{
				case "DataGrid5":
					decTotal = 0;
					decTotal1 = 0;
					decTotal2 = 0;
					// Every row of the bound list is scanned, and only selected rows are added to
					// the totals.
					for (i = 0; i <= objDataGrid.BindingContext[objDataGrid.DataSource, objDataGrid.DataMember].Count - 1; i++)
					{
						if (objDataGrid.IsSelected(i))
						{
                            // A null cell converts to 0 and adds nothing.
                            decTotal += Convert.ToDecimal(objDataGrid[i, 2] as object);
                            decTotal1 += Convert.ToDecimal(objDataGrid[i, 3] as object);
                            decTotal2 += Convert.ToDecimal(objDataGrid[i, 4] as object);
						}
					}
					// Example: sums of 100, 40 and 60 from columns 2, 3 and 4. Index 0 or 3 shows
					// lblDAMT10=100, lblDAMT20=40 and lblDAMT31=60. Index 1 or 2 shows
					// lblDAMT10=60, lblDAMT21=100 and lblDAMT31=40. Every other label in this
					// group is set to "0".
					switch (cboType0.SelectedIndex)
					{
						case 0:
							// 廠商轉一般傳票
							lblDAMT10.Text = decTotal.ToString();
							// Convert.ToString(0) yields "0".
							lblDAMT11.Text = Convert.ToString(0);
							lblDAMT20.Text = decTotal1.ToString();
							lblDAMT21.Text = Convert.ToString(0);
							lblDAMT30.Text = Convert.ToString(0);
							lblDAMT31.Text = decTotal2.ToString();
							break;
						case 1:
							// 廠商轉轉帳傳票
							lblDAMT10.Text = decTotal2.ToString();
							lblDAMT11.Text = Convert.ToString(0);
							lblDAMT20.Text = Convert.ToString(0);
							lblDAMT21.Text = decTotal.ToString();
							lblDAMT30.Text = Convert.ToString(0);
							lblDAMT31.Text = decTotal1.ToString();
							break;
						case 2:
							// 客戶轉轉帳傳票
							lblDAMT10.Text = decTotal2.ToString();
							lblDAMT11.Text = Convert.ToString(0);
							lblDAMT20.Text = Convert.ToString(0);
							lblDAMT21.Text = decTotal.ToString();
							lblDAMT30.Text = Convert.ToString(0);
							lblDAMT31.Text = decTotal1.ToString();
							break;
						case 3:
							// 客戶轉一般傳票
							lblDAMT10.Text = decTotal.ToString();
							lblDAMT11.Text = Convert.ToString(0);
							lblDAMT20.Text = decTotal1.ToString();
							lblDAMT21.Text = Convert.ToString(0);
							lblDAMT30.Text = Convert.ToString(0);
							lblDAMT31.Text = decTotal2.ToString();
							break;
					}
					break;
                default:
                    decimal decTotal3 = 0;
                    decimal decTotal4 = 0;
                    decimal decTotal5 = 0;
                    decimal decTotal6 = 0;
                    decimal decTotal7 = 0;
                    decimal decTotal8 = 0;

					// The selection rule matches the DataGrid5 branch, but six columns (2 to 7)
					// are summed here.
					for (i = 0; i <= objDataGrid.BindingContext[objDataGrid.DataSource, objDataGrid.DataMember].Count - 1; i++)
					{
						if (objDataGrid.IsSelected(i))
						{
							decTotal3 = decTotal3 + Convert.ToDecimal(objDataGrid[i, 2] as object);
							decTotal4 = decTotal4 + Convert.ToDecimal(objDataGrid[i, 3] as object);
							decTotal5 = decTotal5 + Convert.ToDecimal(objDataGrid[i, 4] as object);
							decTotal6 = decTotal6 + Convert.ToDecimal(objDataGrid[i, 5] as object);
							decTotal7 = decTotal7 + Convert.ToDecimal(objDataGrid[i, 6] as object);
							decTotal8 = decTotal8 + Convert.ToDecimal(objDataGrid[i, 7] as object);
						}
					}
					// Each sum fills one label pair, going to one side when positive and, negated,
					// to the other when zero or negative. A zero sum writes "0" to both labels,
					// because 0 * -1 is 0.
					switch (cboType1.SelectedIndex)
					{
						case 0:
							//應付借(貸)貸(借)
							if (decTotal8 > 0)
							{
								lblDAMT40.Text = decTotal8.ToString();
								lblDAMT41.Text = Convert.ToString(0);
							}
							else
							{
								lblDAMT40.Text = Convert.ToString(0);
								lblDAMT41.Text =  (decTotal8 * -1).ToString();
							}
							if (decTotal3 > 0)
							{
								lblDAMT50.Text = Convert.ToString(0);
								lblDAMT51.Text = decTotal3.ToString();
							}
							else
							{
								lblDAMT50.Text = (decTotal3 * -1).ToString();
								lblDAMT51.Text = Convert.ToString(0);
							}
							if (decTotal4 > 0)
							{
								lblDAMT60.Text = Convert.ToString(0);
								lblDAMT61.Text = decTotal4.ToString();
							}
							else
							{
								lblDAMT60.Text = (decTotal4 * -1).ToString();
								lblDAMT61.Text = Convert.ToString(0);
							}
							if (decTotal5 > 0)
							{
								lblDAMT70.Text = Convert.ToString(0);
								lblDAMT71.Text = decTotal5.ToString();
							}
							else
							{
								lblDAMT70.Text = (decTotal5 * -1).ToString();
								lblDAMT71.Text = Convert.ToString(0);
							}
							if (decTotal6 > 0)
							{
								lblDAMT80.Text = Convert.ToString(0);
								lblDAMT81.Text = decTotal6.ToString();
							}
							else
							{
								lblDAMT80.Text = (decTotal6 * -1).ToString();
								lblDAMT81.Text = Convert.ToString(0);
							}
							if (decTotal7 > 0)
							{
								lblDAMT90.Text = Convert.ToString(0);
								lblDAMT91.Text = decTotal7.ToString();
							}
							else
							{
								lblDAMT90.Text = (decTotal7 * -1).ToString();
								lblDAMT91.Text = Convert.ToString(0);
							}
							break;
						case 1:
							//應收借(貸)貸(借)
							if (decTotal3 > 0)
							{
								lblDAMT40.Text = decTotal3.ToString();
								lblDAMT41.Text = Convert.ToString(0);
							}
							else
							{
								lblDAMT40.Text = Convert.ToString(0);
								lblDAMT41.Text = (decTotal3 * -1).ToString();
							}
							if (decTotal4 > 0)
							{
								lblDAMT50.Text = decTotal4.ToString();
								lblDAMT51.Text = Convert.ToString(0);
							}
							else
							{
								lblDAMT50.Text = Convert.ToString(0);
								lblDAMT51.Text = (decTotal4 * -1).ToString();
							}
							if (decTotal5 > 0)
							{
								lblDAMT60.Text = decTotal5.ToString();
								lblDAMT61.Text = Convert.ToString(0);
							}
							else
							{
								lblDAMT60.Text = Convert.ToString(0);
								lblDAMT61.Text = (decTotal5 * -1).ToString();
							}
							if (decTotal6 > 0)
							{
								lblDAMT70.Text = decTotal6.ToString();
								lblDAMT71.Text = Convert.ToString(0);
							}
							else
							{
								lblDAMT70.Text = Convert.ToString(0);
								lblDAMT71.Text = (decTotal6 * -1).ToString();
							}
							if (decTotal7 > 0)
							{
								lblDAMT80.Text = decTotal7.ToString();
								lblDAMT81.Text = Convert.ToString(0);
							}
							else
							{
								lblDAMT80.Text = Convert.ToString(0);
								lblDAMT81.Text = (decTotal7 * -1).ToString();
							}
							if (decTotal8 > 0)
							{
								lblDAMT90.Text = Convert.ToString(0);
								lblDAMT91.Text = decTotal8.ToString();
							}
							else
							{
								lblDAMT90.Text = (decTotal8 * -1).ToString();
								lblDAMT91.Text = Convert.ToString(0);
							}
							break;
					}
					break;
			}
		}

		/// <summary>
		/// Returns true only when the box holds a non-empty code that GetDataValue cannot find. An
		/// empty box clears the label and returns false, so a blank code is accepted.
		/// </summary>
		private bool SetlblName(System.Windows.Forms.TextBox sender, System.Windows.Forms.Label currlbl, string strFieldName, string strKeyName, string msgName)
		{
            string strTemp;
			string strGetValue = "";
			bool Flag = false;

            strTemp = sender.Text;
			if (!string.Equals(sender.Text, ""))
			{
                // The typed code is looked up under strKeyName and the value of strFieldName is
                // returned. An empty result is treated as "not found".
                strGetValue = objGetData.GetDataValue(strTemp, strFieldName, strKeyName);
				if (!string.Equals(strGetValue, ""))
				{
					// sender.Text is written back with the value it already held.
					sender.Text = strTemp;
					currlbl.Text = strGetValue;
				}
				else
				{
					// The message names the kind of code from msgName.
					System.Windows.Forms.MessageBox.Show("無此" + msgName + "編號，請重新輸入！", "訊息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					// Clearing the box means the next validation sees empty text and returns
					// false, so the cancel keeps focus only once.
					sender.Text = "";
                    Flag = true;
				}
			}
			else
			{
				currlbl.Text = "";
			}
            return Flag;
		}

	}

}
