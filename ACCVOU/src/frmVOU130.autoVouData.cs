/*
 * Builds one accounting voucher from the totals on one of two tabs and then links the selected
 * source documents to it. `sName` picks the tab: "bnYes0" uses the tab-0 controls (up to three
 * detail lines), and any other value uses the tab-1 controls (up to six detail lines). The voucher
 * header and its lines are inserted into SQLite inside one transaction, and the TrunVou rows are
 * inserted into SQL Server inside a second transaction. Both transactions stay open until the end,
 * where the SQLite transaction is committed first. The new voucher ID is returned, or null if an
 * exception is caught before that point.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data.SqlClient;
using System.Data.SQLite;
using ACCDAL;
using ACCDAL.ProcessDAL;
using ACCVOU;

namespace ACCVOU
{
	public partial class frmVOU130 : ACCBase.FormBase
	{
		/// <summary> 自動轉傳票產生器 </summary>
		/// <param name="sName"> 按鈕名稱(用來判斷是那個TAB頁次) </param>
		private string autoVouData(string sName)
		{
			// Stays null until the SQLite commit succeeds, so a caller gets null when anything
			// before that commit throws.
			string getstring = null;
			//帳務連線
			SQLiteConnection cnVTran = new SQLiteConnection(objDataObject.ConnectionString);
			//明細項次
			short intItem;
			//取得傳票編號
			ACCPub.VOU.VOU100 objAB = new ACCPub.VOU.VOU100();
			//進銷存連線
			SqlConnection cnBTran = new SqlConnection(objVOU130a.SBPString);

			// Counts the detail lines actually written. It only rises for lines whose amounts are
			// not both zero, so SEQ values stay consecutive even when lines are skipped.
			intItem = 0;
			try {
				cnVTran.Open();
				// Every header and detail insert below is enlisted in this transaction, so none of
				// them is visible until the Commit near the end of the try block.
				SQLiteTransaction myTransaction = cnVTran.BeginTransaction();

				SQLiteCommand myCommand = new SQLiteCommand();
				myCommand.Connection = cnVTran;
				// The table name is AccVoucher with the AccStandard value appended, so the header
				// goes to whichever table that suffix names; the detail table is built the same
				// way.
				myCommand.CommandText = "INSERT INTO AccVoucher" + AccStandard + "(VoucherID,VoucherDate,VoucherType,SysUser,SysDate,Amount,Source,Status,Notes)";
				myCommand.CommandText = myCommand.CommandText + " VALUES (@VoucherID,@VoucherDate,@VoucherType,@SysUser,@SysDate,@Amount,@Source,@Status,@Notes)";
				// Only names, types, sizes and source columns are declared here; the values are
				// assigned later, just before the command is executed.
				myCommand.Parameters.Add(new SQLiteParameter("@VoucherID", DbType.String, 12, "VoucherID"));
				myCommand.Parameters.Add(new SQLiteParameter("@VoucherDate", DbType.DateTime, 8, "VoucherDate"));
				myCommand.Parameters.Add(new SQLiteParameter("@VoucherType", DbType.String, 1, "VoucherType"));
				myCommand.Parameters.Add(new SQLiteParameter("@SysUser", DbType.String, 10, "SysUser"));
				myCommand.Parameters.Add(new SQLiteParameter("@SysDate", DbType.DateTime, 8, "SysDate"));
				myCommand.Parameters.Add(new SQLiteParameter("@Amount", DbType.Decimal, 13, "Amount"));
				myCommand.Parameters.Add(new SQLiteParameter("@Source", DbType.String, 50, "Source"));
				myCommand.Parameters.Add(new SQLiteParameter("@Status", DbType.String, 1, "Status"));
				myCommand.Parameters.Add(new SQLiteParameter("@Notes", DbType.String, 200, "Notes"));

				// This one command is reused for every detail line, and each parameter is
				// overwritten before each ExecuteNonQuery.
				SQLiteCommand myAD = new SQLiteCommand();
				myAD.Connection = cnVTran;
				myAD.CommandText = "INSERT INTO AccVoucherDetail" + AccStandard + "(VoucherID,SEQ,ItemID,DepNo,Notes,DAmount,CAmount)";
				myAD.CommandText = myAD.CommandText + " VALUES (@VoucherID,@SEQ,@ItemID,@DepNo,@Notes,@DAmount,@CAmount) ";
				myAD.Parameters.Add(new SQLiteParameter("@VoucherID", DbType.String, 12, "VoucherID"));
				myAD.Parameters.Add(new SQLiteParameter("@SEQ", DbType.Int32, 4, "SEQ"));
				myAD.Parameters.Add(new SQLiteParameter("@ItemID", DbType.String, 12, "ItemID"));
				myAD.Parameters.Add(new SQLiteParameter("@DepNo", DbType.String, 10, "DepNo"));
				myAD.Parameters.Add(new SQLiteParameter("@Notes", DbType.String, 200, "Notes"));
				myAD.Parameters.Add(new SQLiteParameter("@DAmount", DbType.Decimal, 13, ParameterDirection.Input, false, 28, 0, "DAmount", DataRowVersion.Current, null));
				myAD.Parameters.Add(new SQLiteParameter("@CAmount", DbType.Decimal, 13, ParameterDirection.Input, false, 28, 0, "CAmount", DataRowVersion.Current, null));

				string strADate = "";
				// A binary StrComp result of 0 means an exact, case-sensitive match with "bnYes0";
				// every other button name takes the tab-1 controls.
				if (Strings.StrComp(sName, "bnYes0", CompareMethod.Binary) == 0) {
					strADate = Conversions.ToString(TwVoucherDate0.Value);
				} else {
					strADate = Conversions.ToString(TwVoucherDate1.Value);
				}

				// The date string of the chosen tab is passed to AddID to obtain the voucher
				// number. The same ID is reused for the header, every detail line and every
				// TrunVou row.
				string strVoucherID = objAB.AddID(strADate);
				myCommand.Parameters["@VoucherID"].Value = strVoucherID;
				// VoucherType and Status are fixed constants for every voucher this method
				// creates.
				myCommand.Parameters["@VoucherType"].Value = "3";
				myCommand.Parameters["@SysUser"].Value = WinAppHelper.GetCurrentUserNo;
				myCommand.Parameters["@SysDate"].Value = System.DateTime.Now;
				myCommand.Parameters["@Status"].Value = "1";
				if (Strings.StrComp(sName, "bnYes0", CompareMethod.Binary) == 0) {
					myCommand.Parameters["@VoucherDate"].Value = TwVoucherDate0.Value;
					myCommand.Parameters["@Notes"].Value = txNotes0.Text.Trim();
					// The header amount is the sum of the three tab-0 debit labels; for example,
					// 100 + 0 + 50 gives 150. Label text that is not numeric makes ToDecimal
					// throw, and the catch below handles it.
					myCommand.Parameters["@Amount"].Value = decimal.Add(decimal.Add(Conversions.ToDecimal(lblDAMT10.Text.Trim()), Conversions.ToDecimal(lblDAMT20.Text.Trim())), Conversions.ToDecimal(lblDAMT30.Text.Trim()));
					// The Source text is the prefix for the selected document kind followed by
					// Label17's text. An index outside 0–3 leaves @Source with no value assigned
					// here.
					switch (cboType0.SelectedIndex) {
						case 0:
							myCommand.Parameters["@Source"].Value = "轉自進貨單-" + Label17.Text.Trim();
							break;
						case 1:
							myCommand.Parameters["@Source"].Value = "轉自進貨退出單-" + Label17.Text.Trim();
							break;
						case 2:
							myCommand.Parameters["@Source"].Value = "轉自銷貨單-" + Label17.Text.Trim();
							break;
						case 3:
							myCommand.Parameters["@Source"].Value = "轉自銷貨退回單-" + Label17.Text.Trim();
							break;
					}
				} else {
					myCommand.Parameters["@VoucherDate"].Value = TwVoucherDate1.Value;
					myCommand.Parameters["@Notes"].Value = txNotes1.Text.Trim();
					// On tab 1 the header amount is the sum of the six debit labels lblDAMT40
					// through lblDAMT90.
					myCommand.Parameters["@Amount"].Value = decimal.Add(decimal.Add(decimal.Add(decimal.Add(decimal.Add(Conversions.ToDecimal(lblDAMT40.Text.Trim()), Conversions.ToDecimal(lblDAMT50.Text.Trim())), Conversions.ToDecimal(lblDAMT60.Text.Trim())), Conversions.ToDecimal(lblDAMT70.Text.Trim())), Conversions.ToDecimal(lblDAMT80.Text.Trim())), Conversions.ToDecimal(lblDAMT90.Text.Trim()));
					switch (cboType1.SelectedIndex) {
						case 0:
							myCommand.Parameters["@Source"].Value = "轉自應付沖帳單-" + Label45.Text.Trim();
							break;
						case 1:
							myCommand.Parameters["@Source"].Value = "轉自應收沖帳單-" + Label45.Text.Trim();
							break;
					}
				}
				// The header must be enlisted in the transaction before it runs, so it is
				// committed or discarded together with its lines.
				myCommand.Transaction = myTransaction;
				if (myCommand.ExecuteNonQuery() == 0) {
					myTransaction.Rollback();
				}

				//明細資料
				if (Strings.StrComp(sName, "bnYes0", CompareMethod.Binary) == 0) {
					// A line is written only when the debit or the credit is nonzero. The
					// non-short-circuit & converts both labels either way. For example, debit 0
					// and credit 0 is skipped, while debit 0 and credit 150 is written.
					if (!(Conversions.ToDecimal(lblDAMT10.Text.Trim()) == 0 & Conversions.ToDecimal(lblDAMT11.Text.Trim()) == 0)) {
						intItem = (short)(intItem + 1);
						myAD.Parameters["@VoucherID"].Value = strVoucherID;
						// The "00#" format pads the counter to three digits, giving "001", "002"
						// and so on. The string is passed to a parameter declared as Int32.
						myAD.Parameters["@SEQ"].Value = intItem.ToString("00#");
						myAD.Parameters["@ItemID"].Value = txItemID10.Text.Trim();
						myAD.Parameters["@DepNo"].Value = txDepNo10.Text.Trim();
						// Every tab-0 line gets the same note, built from the tab's date range and
						// document-number range.
						myAD.Parameters["@Notes"].Value = "日期:" + Conversions.ToString(TwBegDate0.Value) + " ~" + Conversions.ToString(TwEndDate0.Value) + " 單號:" + txBegID0.Text.Trim() + " ~" + txEndID0.Text.Trim();
						myAD.Parameters["@DAmount"].Value = Conversions.ToDecimal(lblDAMT10.Text.Trim());
						myAD.Parameters["@CAmount"].Value = Conversions.ToDecimal(lblDAMT11.Text.Trim());
						myAD.Transaction = myTransaction;
						if (myAD.ExecuteNonQuery() == 0) {
							myTransaction.Rollback();
						}
					}
					// The second line pairs lblDAMT20/21 with txItemID20/txDepNo20. Its SEQ
					// continues from the counter, so it becomes "001" if the first line was
					// skipped.
					if (!(Conversions.ToDecimal(lblDAMT20.Text.Trim()) == 0 & Conversions.ToDecimal(lblDAMT21.Text.Trim()) == 0)) {
						intItem = (short)(intItem + 1);
						myAD.Parameters["@VoucherID"].Value = strVoucherID;
						myAD.Parameters["@SEQ"].Value = intItem.ToString("00#");
						myAD.Parameters["@ItemID"].Value = txItemID20.Text.Trim();
						myAD.Parameters["@DepNo"].Value = txDepNo20.Text.Trim();
						myAD.Parameters["@Notes"].Value = "日期:" + Conversions.ToString(TwBegDate0.Value) + " ~" + Conversions.ToString(TwEndDate0.Value) + " 單號:" + txBegID0.Text.Trim() + " ~" + txEndID0.Text.Trim();
						myAD.Parameters["@DAmount"].Value = Conversions.ToDecimal(lblDAMT20.Text.Trim());
						myAD.Parameters["@CAmount"].Value = Conversions.ToDecimal(lblDAMT21.Text.Trim());
						myAD.Transaction = myTransaction;
						if (myAD.ExecuteNonQuery() == 0) {
							myTransaction.Rollback();
						}
					}
					// The third tab-0 line uses lblDAMT30/31 with txItemID30/txDepNo30.
					if (!(Conversions.ToDecimal(lblDAMT30.Text.Trim()) == 0 & Conversions.ToDecimal(lblDAMT31.Text.Trim()) == 0)) {
						intItem = (short)(intItem + 1);
						myAD.Parameters["@VoucherID"].Value = strVoucherID;
						myAD.Parameters["@SEQ"].Value = intItem.ToString("00#");
						myAD.Parameters["@ItemID"].Value = txItemID30.Text.Trim();
						myAD.Parameters["@DepNo"].Value = txDepNo30.Text.Trim();
						myAD.Parameters["@Notes"].Value = "日期:" + Conversions.ToString(TwBegDate0.Value) + " ~" + Conversions.ToString(TwEndDate0.Value) + " 單號:" + txBegID0.Text.Trim() + " ~" + txEndID0.Text.Trim();
						myAD.Parameters["@DAmount"].Value = Conversions.ToDecimal(lblDAMT30.Text.Trim());
						myAD.Parameters["@CAmount"].Value = Conversions.ToDecimal(lblDAMT31.Text.Trim());
						myAD.Transaction = myTransaction;
						if (myAD.ExecuteNonQuery() == 0) {
							myTransaction.Rollback();
						}
					}
				} else {
					// The tab-1 lines pair the labels 40/41 through 90/91 with the item and
					// department boxes 11 through 61, in that order. Their note uses the tab-1
					// date and number ranges.
					if (!(Conversions.ToDecimal(lblDAMT40.Text.Trim()) == 0 & Conversions.ToDecimal(lblDAMT41.Text.Trim()) == 0)) {
						intItem = (short)(intItem + 1);
						myAD.Parameters["@VoucherID"].Value = strVoucherID;
						myAD.Parameters["@SEQ"].Value = intItem.ToString("00#");
						myAD.Parameters["@ItemID"].Value = txItemID11.Text.Trim();
						myAD.Parameters["@DepNo"].Value = txDepNo11.Text.Trim();
						myAD.Parameters["@Notes"].Value = "日期:" + Conversions.ToString(TwBegDate1.Value) + " ~" + Conversions.ToString(TwEndDate1.Value) + " 單號:" + txBegID1.Text.Trim() + " ~" + txEndID1.Text.Trim();
						myAD.Parameters["@DAmount"].Value = Conversions.ToDecimal(lblDAMT40.Text.Trim());
						myAD.Parameters["@CAmount"].Value = Conversions.ToDecimal(lblDAMT41.Text.Trim());
						myAD.Transaction = myTransaction;
						if (myAD.ExecuteNonQuery() == 0) {
							myTransaction.Rollback();
						}
					}
					// The second tab-1 line uses lblDAMT50/51 with txItemID21/txDepNo21, under the
					// same zero-skip rule.
					if (!(Conversions.ToDecimal(lblDAMT50.Text.Trim()) == 0 & Conversions.ToDecimal(lblDAMT51.Text.Trim()) == 0)) {
						intItem = (short)(intItem + 1);
						myAD.Parameters["@VoucherID"].Value = strVoucherID;
						myAD.Parameters["@SEQ"].Value = intItem.ToString("00#");
						myAD.Parameters["@ItemID"].Value = txItemID21.Text.Trim();
						myAD.Parameters["@DepNo"].Value = txDepNo21.Text.Trim();
						myAD.Parameters["@Notes"].Value = "日期:" + Conversions.ToString(TwBegDate1.Value) + " ~" + Conversions.ToString(TwEndDate1.Value) + " 單號:" + txBegID1.Text.Trim() + " ~" + txEndID1.Text.Trim();
						myAD.Parameters["@DAmount"].Value = Conversions.ToDecimal(lblDAMT50.Text.Trim());
						myAD.Parameters["@CAmount"].Value = Conversions.ToDecimal(lblDAMT51.Text.Trim());
						myAD.Transaction = myTransaction;
						if (myAD.ExecuteNonQuery() == 0) {
							myTransaction.Rollback();
						}
					}
					// The third tab-1 line uses lblDAMT60/61 with txItemID31/txDepNo31.
					if (!(Conversions.ToDecimal(lblDAMT60.Text.Trim()) == 0 & Conversions.ToDecimal(lblDAMT61.Text.Trim()) == 0)) {
						intItem = (short)(intItem + 1);
						myAD.Parameters["@VoucherID"].Value = strVoucherID;
						myAD.Parameters["@SEQ"].Value = intItem.ToString("00#");
						myAD.Parameters["@ItemID"].Value = txItemID31.Text.Trim();
						myAD.Parameters["@DepNo"].Value = txDepNo31.Text.Trim();
						myAD.Parameters["@Notes"].Value = "日期:" + Conversions.ToString(TwBegDate1.Value) + " ~" + Conversions.ToString(TwEndDate1.Value) + " 單號:" + txBegID1.Text.Trim() + " ~" + txEndID1.Text.Trim();
						myAD.Parameters["@DAmount"].Value = Conversions.ToDecimal(lblDAMT60.Text.Trim());
						myAD.Parameters["@CAmount"].Value = Conversions.ToDecimal(lblDAMT61.Text.Trim());
						myAD.Transaction = myTransaction;
						if (myAD.ExecuteNonQuery() == 0) {
							myTransaction.Rollback();
						}
					}
					// The fourth tab-1 line uses lblDAMT70/71 with txItemID41/txDepNo41.
					if (!(Conversions.ToDecimal(lblDAMT70.Text.Trim()) == 0 & Conversions.ToDecimal(lblDAMT71.Text.Trim()) == 0)) {
						intItem = (short)(intItem + 1);
						myAD.Parameters["@VoucherID"].Value = strVoucherID;
						myAD.Parameters["@SEQ"].Value = intItem.ToString("00#");
						myAD.Parameters["@ItemID"].Value = txItemID41.Text.Trim();
						myAD.Parameters["@DepNo"].Value = txDepNo41.Text.Trim();
						myAD.Parameters["@Notes"].Value = "日期:" + Conversions.ToString(TwBegDate1.Value) + " ~" + Conversions.ToString(TwEndDate1.Value) + " 單號:" + txBegID1.Text.Trim() + " ~" + txEndID1.Text.Trim();
						myAD.Parameters["@DAmount"].Value = Conversions.ToDecimal(lblDAMT70.Text.Trim());
						myAD.Parameters["@CAmount"].Value = Conversions.ToDecimal(lblDAMT71.Text.Trim());
						myAD.Transaction = myTransaction;
						if (myAD.ExecuteNonQuery() == 0) {
							myTransaction.Rollback();
						}
					}
					// The fifth tab-1 line uses lblDAMT80/81 with txItemID51/txDepNo51.
					if (!(Conversions.ToDecimal(lblDAMT80.Text.Trim()) == 0 & Conversions.ToDecimal(lblDAMT81.Text.Trim()) == 0)) {
						intItem = (short)(intItem + 1);
						myAD.Parameters["@VoucherID"].Value = strVoucherID;
						myAD.Parameters["@SEQ"].Value = intItem.ToString("00#");
						myAD.Parameters["@ItemID"].Value = txItemID51.Text.Trim();
						myAD.Parameters["@DepNo"].Value = txDepNo51.Text.Trim();
						myAD.Parameters["@Notes"].Value = "日期:" + Conversions.ToString(TwBegDate1.Value) + " ~" + Conversions.ToString(TwEndDate1.Value) + " 單號:" + txBegID1.Text.Trim() + " ~" + txEndID1.Text.Trim();
						myAD.Parameters["@DAmount"].Value = Conversions.ToDecimal(lblDAMT80.Text.Trim());
						myAD.Parameters["@CAmount"].Value = Conversions.ToDecimal(lblDAMT81.Text.Trim());
						myAD.Transaction = myTransaction;
						if (myAD.ExecuteNonQuery() == 0) {
							myTransaction.Rollback();
						}
					}
					// The sixth tab-1 line uses lblDAMT90/91 with txItemID61/txDepNo61.
					if (!(Conversions.ToDecimal(lblDAMT90.Text.Trim()) == 0 & Conversions.ToDecimal(lblDAMT91.Text.Trim()) == 0)) {
						intItem = (short)(intItem + 1);
						myAD.Parameters["@VoucherID"].Value = strVoucherID;
						myAD.Parameters["@SEQ"].Value = intItem.ToString("00#");
						myAD.Parameters["@ItemID"].Value = txItemID61.Text.Trim();
						myAD.Parameters["@DepNo"].Value = txDepNo61.Text.Trim();
						myAD.Parameters["@Notes"].Value = "日期:" + Conversions.ToString(TwBegDate1.Value) + " ~" + Conversions.ToString(TwEndDate1.Value) + " 單號:" + txBegID1.Text.Trim() + " ~" + txEndID1.Text.Trim();
						myAD.Parameters["@DAmount"].Value = Conversions.ToDecimal(lblDAMT90.Text.Trim());
						myAD.Parameters["@CAmount"].Value = Conversions.ToDecimal(lblDAMT91.Text.Trim());
						myAD.Transaction = myTransaction;
						if (myAD.ExecuteNonQuery() == 0) {
							myTransaction.Rollback();
						}
					}
				}
				// The voucher header and its lines stay uncommitted on the accounting
				// connection until every TrunVou row below has been written.

				//轉傳票後再寫入TrunVou
				cnBTran.Open();
				// The SQL Server connection is opened only after the voucher rows are pending. If
				// opening it or any later step throws, the catch runs before either Commit is
				// reached.
				SqlTransaction aTransaction = cnBTran.BeginTransaction();
				SqlCommand bCommand = new SqlCommand();
				bCommand.Connection = cnBTran;
				// Each TrunVou row ties one source document (its type, number and date) to the new
				// voucher ID.
				bCommand.CommandText = "INSERT INTO TrunVou(TrunType,TrunNo,TrunDate,TrunID,VoucherID,Amount,TrunName)";
				bCommand.CommandText = bCommand.CommandText + " VALUES (@TrunType,@TrunNo,@TrunDate,@TrunID,@VoucherID,@Amount,@TrunName) ";
				bCommand.Parameters.Add(new SqlParameter("@TrunType", SqlDbType.VarChar, 1, "TrunType"));
				bCommand.Parameters.Add(new SqlParameter("@TrunNo", SqlDbType.VarChar, 10, "TrunNo"));
				bCommand.Parameters.Add(new SqlParameter("@TrunDate", SqlDbType.DateTime, 8, "TrunDate"));
				bCommand.Parameters.Add(new SqlParameter("@TrunID", SqlDbType.VarChar, 8, "TrunID"));
				bCommand.Parameters.Add(new SqlParameter("@VoucherID", SqlDbType.VarChar, 12, "VoucherID"));
				bCommand.Parameters.Add(new SqlParameter("@Amount", SqlDbType.Decimal, 13, "Amount"));
				bCommand.Parameters.Add(new SqlParameter("@TrunName", SqlDbType.NVarChar, 10, "TrunName"));

				if (Strings.StrComp(sName, "bnYes0", CompareMethod.Binary) == 0) {
					// Every row bound to the grid is checked, and each selected row is recorded in
					// TrunVou.
					for (int i = 0; i <= DataGrid5.BindingContext[DataGrid5.DataSource, DataGrid5.DataMember].Count - 1; i++) {
						// Rows that are not selected in the grid are skipped, so only the
						// documents the user marked are linked to this voucher.
						if (DataGrid5.IsSelected(i)) {
							// cboType0 indexes 0–3 map to TrunType codes "1" to "4", and cboType1
							// indexes 0–1 below map to "5" and "6", so the two tabs never share a
							// code.
							switch (cboType0.SelectedIndex) {
								case 0:
									bCommand.Parameters["@TrunType"].Value = "1";
									break;
								case 1:
									bCommand.Parameters["@TrunType"].Value = "2";
									break;
								case 2:
									bCommand.Parameters["@TrunType"].Value = "3";
									break;
								case 3:
									bCommand.Parameters["@TrunType"].Value = "4";
									break;
							}
							bCommand.Parameters["@TrunID"].Value = txID0.Text.Trim();
							bCommand.Parameters["@TrunName"].Value = Label17.Text.Trim();
							// In DataGrid5, column 0 holds the document date, column 1 the
							// document number and column 4 the amount. The amount is passed as a
							// string to a Decimal parameter.
							bCommand.Parameters["@TrunDate"].Value = Conversions.ToDate(DataGrid5[i, 0]);
							bCommand.Parameters["@TrunNo"].Value = Conversions.ToString(DataGrid5[i, 1]);
							bCommand.Parameters["@VoucherID"].Value = strVoucherID;
							bCommand.Parameters["@Amount"].Value = Conversions.ToString(DataGrid5[i, 4]);
							bCommand.Transaction = aTransaction;
							if (bCommand.ExecuteNonQuery() == 0) {
								aTransaction.Rollback();
							}
						}
					}
				}
				else {
					// The tab-1 path reads DataGrid1 instead, taking the amount from column 7
					// rather than column 4.
					for (int i = 0; i <= DataGrid1.BindingContext[DataGrid1.DataSource, DataGrid1.DataMember].Count - 1; i++) {
						if (DataGrid1.IsSelected(i)) {
							switch (cboType1.SelectedIndex) {
								case 0:
									bCommand.Parameters["@TrunType"].Value = "5";
									break;
								case 1:
									bCommand.Parameters["@TrunType"].Value = "6";
									break;
							}
							bCommand.Parameters["@TrunID"].Value = txID1.Text.Trim();
							bCommand.Parameters["@TrunName"].Value = Label45.Text.Trim();
							bCommand.Parameters["@TrunDate"].Value = Conversions.ToDate(DataGrid1[i, 0]);
							bCommand.Parameters["@TrunNo"].Value = Conversions.ToString(DataGrid1[i, 1]);
							bCommand.Parameters["@VoucherID"].Value = strVoucherID;
							// The amount is again passed as text and left for SqlClient to convert
							// to the Decimal parameter type.
							bCommand.Parameters["@Amount"].Value = Conversions.ToString(DataGrid1[i, 7]);
							bCommand.Transaction = aTransaction;
							if (bCommand.ExecuteNonQuery() == 0) {
								aTransaction.Rollback();
							}
						}
					}
				}
				// The SQLite transaction is committed before the SQL Server one. If the second
				// Commit throws, the voucher is already saved and getstring already holds its ID,
				// so the method still returns that ID after showing the message.
				myTransaction.Commit();
				getstring = strVoucherID;
				aTransaction.Commit();
			} catch (Exception objException) {
				// The exception text is shown to the user instead of being rethrown. Execution
				// then continues to the finally block and the return.
				MessageBox.Show(objException.Message, Strings.FormatNumber(48, 0, TriState.False, TriState.False, TriState.False));
			} finally {
				// Both connections are closed on every path, including when cnBTran was never
				// opened because an earlier step threw.
				cnVTran.Close();
				cnBTran.Close();
			}

			// Returns the voucher ID after a successful SQLite commit, and null otherwise.
			return getstring;
		}
	}
}
