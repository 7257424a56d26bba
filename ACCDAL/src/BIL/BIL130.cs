/*
 * Handles the screen step that moves a bill to status 3 and posts its effect to the bank account.
 * Callers set BilType, DataAccID, MoveDate, Amount and chkTrunVou first; CreateDataSet and
 * UpdateData read those values. CreateDataSet lists the open receivable or payable bills on one
 * bank account. UpdateData updates the chosen bill, logs the move, adjusts the account balance and
 * can post a voucher, all in one transaction. CheckBillingID and CheckTurnStandardDate are checks
 * a caller can run before UpdateData.
 */
using System;
using System.Data;
using System.Data.SQLite;
using ACCDAL.ProcessDAL;
using System.Text;

namespace ACCDAL.BIL
{
    public class BIL130 : DALBase
    {
        DataObject objDataObject = new DataObject();
        Utility objUti = new Utility();
        BIL000 objBIL000 = new BIL000();

        /// <summary>
        /// Bill type, "R" or "P"; the queries and the balance adjustment depend on it.
        /// </summary>
        private String strBilType = null;
        private String strAccID = null;
        private String strMoveDate = null;
        /// <summary>
        /// The bill amount that UpdateData adds to or subtracts from the bank account balance.
        /// </summary>
        private decimal strAmount = 0;
        /// <summary>
        /// Public field behind chkTrunVou, true by default, so UpdateData posts a voucher unless
        /// the caller turns it off.
        /// </summary>
        public Boolean strchkTrunVou = true;

        DataSet myDataSet = new DataSet();

        public String DataAccID
        {
            get { return strAccID; }
            set { strAccID = value; }
        }

        public String MoveDate
        {
            get { return strMoveDate; }
            set { strMoveDate = value; }
        }

        public String BilType
        {
            get { return strBilType; }
            set { strBilType = value; }
        }

        public Boolean chkTrunVou
        {
            get { return strchkTrunVou; }
            set { strchkTrunVou = value; }
        }

        public decimal Amount
        {
            get { return strAmount; }
            set { strAmount = value; }
        }

        /// <summary>
        /// Lists bills on the account in DataAccID that are not void and belong to the current
        /// standard, oldest billing date first. The CASE columns give display text for the type and
        /// status. ID and Name come from the customer for receivables and from the supplier
        /// otherwise.
        /// </summary>
        public override DataSet CreateDataSet()
        {
            DataSet myDatas = new DataSet();

            StringBuilder strSQl = new StringBuilder();

            strSQl.Remove(0, strSQl.Length);
            // Receivables are listed at status '2' and payables at status '1'. Any BilType other
            // than "R", null included, takes the payable branch.
            if (BilType == "R")
            {

                strSQl.Append(" SELECT (CASE Type WHEN 'R' THEN '應收' ELSE '應付' END) AS BillingType,");
                strSQl.Append(" Type,BillingID, DueDate,PreCashDay,CustomerAttribName as Name,Amount, BillingDate,");
                strSQl.Append(" BankAttribName,BankAccount.AccountNo,Status,AccBilling.CustomerID as ID,BLItemID,DepNo,");
                strSQl.Append(" (CASE Status WHEN '1' THEN '未兌' ELSE '託收' END) AS State");
                strSQl.Append(" FROM AccBilling ");
                strSQl.Append(" LEFT  OUTER JOIN Customer ON AccBilling.CustomerID = Customer.CustomerID ");
                strSQl.Append(" LEFT  OUTER JOIN BankAccount ON AccBilling.AccountID = BankAccount.AccountID ");
                strSQl.Append(" LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID");
                strSQl.Append(" WHERE AccBilling.Type ='R'");
                strSQl.Append(" AND AccBilling.AccountID = @AccountID ");
                strSQl.Append(" AND AccBilling.Status = '2'");
                strSQl.Append(" AND IsVoid = '0'");
                strSQl.Append(" AND Standard = @Standard");
                strSQl.Append(" Order By BillingDate");
            }
            else
            {
                strSQl.Append(" SELECT (CASE Type WHEN 'R' THEN '應收' ELSE '應付' END) AS BillingType,");
                strSQl.Append(" Type,BillingID, DueDate, PreCashDay,SupplierAttribName as Name,Amount, BillingDate,");
                strSQl.Append(" BankAttribName,BankAccount.AccountNo,Status,AccBilling.SupplierID as ID,BLItemID,DepNo,");
                strSQl.Append(" (CASE Status WHEN '1' THEN '未兌' ELSE '託收' END) AS State");
                strSQl.Append(" FROM AccBilling ");
                strSQl.Append(" LEFT  OUTER JOIN Supplier ON AccBilling.SupplierID = Supplier.SupplierID ");
                strSQl.Append(" LEFT  OUTER JOIN BankAccount ON AccBilling.AccountID = BankAccount.AccountID ");
                strSQl.Append(" LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID");
                strSQl.Append(" WHERE AccBilling.Type ='P'");
                strSQl.Append(" AND AccBilling.AccountID = @AccountID ");
                strSQl.Append(" AND AccBilling.Status = '1'");
                strSQl.Append(" AND IsVoid = '0'");
                strSQl.Append(" AND Standard = @Standard");
                strSQl.Append(" Order By BillingDate");
            }
            SQLiteDataAdapter myDataAdapter = new SQLiteDataAdapter(strSQl.ToString(), objDataObject.ConnectionString);
            // A null DataAccID is sent as an empty string, so only bills with an empty AccountID
            // would match.
            myDataAdapter.SelectCommand.Parameters.AddWithValue("@AccountID", strAccID ?? String.Empty);
            // Standard is compared as text built from AccStandard.
            myDataAdapter.SelectCommand.Parameters.AddWithValue("@Standard", Convert.ToString(AccStandard));

            myDataAdapter.Fill(myDatas, "AccBilling");
            myDataAdapter.Dispose();

            return myDatas;
        }

        //回復狀態未結清
        public Boolean UpdateData(String ID)
        {
            // Runs on one connection and transaction. It sets the bill to status 3, appends a Kind
            // 3 row to AccBillingDetail and adjusts the account balance, then posts a voucher if
            // asked. Any step's exception rolls back all of them and returns false.
            bool DbResult = true;
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(objDataObject.ConnectionString))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        StringBuilder strSQL = new StringBuilder();
                        cmd.Connection = conn;
                        conn.Open();
                        SetSQLitePRAGMA(cmd);
                        using (SQLiteTransaction tran = conn.BeginTransaction())
                        {
                            cmd.Transaction = tran;
                            try
                            {
                                strSQL.Remove(0, strSQL.Length);
                                // Type and BillingID together pick the bill, so the same ID under
                                // the other type is not touched.
                                strSQL.Append("UPDATE AccBilling Set Status = @Status ");
                                strSQL.Append(" where Type = @BillingType AND BillingID = @BillingID;");
                                cmd.CommandText = strSQL.ToString();
                                cmd.Parameters.AddWithValue("@BillingType", strBilType);
                                cmd.Parameters.AddWithValue("@BillingID", ID);
                                cmd.Parameters.AddWithValue("@Status", "3");
                                cmd.ExecuteNonQuery();

                                strSQL.Remove(0, strSQL.Length);
                                String strSysUser = WinAppHelper.GetCurrentUserNo;
                                DateTime dtSysDate = DateTime.Now;
                                // The move date is the caller's MoveDate, converted here. SysUser
                                // and SysDate record who made the change and when.
                                strSQL.Append("INSERT INTO AccBillingDetail (Type,BillingID,Kind,MoveDate,SysUser,SysDate) ");
                                strSQL.Append(" VALUES (@BillingType,@BillingID,@Kind,@MoveDate,@SysUser,@SysDate )");
                                cmd.CommandText = strSQL.ToString();
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@BillingType", strBilType);
                                cmd.Parameters.AddWithValue("@BillingID", ID);
                                cmd.Parameters.AddWithValue("@Kind", "3");
                                cmd.Parameters.AddWithValue("@MoveDate", Convert.ToDateTime(strMoveDate));
                                cmd.Parameters.AddWithValue("@SysUser", strSysUser);
                                cmd.Parameters.AddWithValue("@SysDate", Convert.ToDateTime(dtSysDate));
                                cmd.ExecuteNonQuery();

                                // Receivables raise EndBalance and payables lower it. Example:
                                // with EndBalance 5000 and Amount 1200, "R" leaves 6200 and "P"
                                // leaves 3800. Any other type changes no balance.
                                switch (strBilType)
                                {
                                    case "R":
                                        strSQL.Remove(0, strSQL.Length);
                                        strSQL.Append("UPDATE BankAccount Set EndBalance = EndBalance + @Amount ");
                                        strSQL.Append("Where AccountID = @AccountID ");
                                        cmd.CommandText = strSQL.ToString();
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@Amount", strAmount);
                                        cmd.Parameters.AddWithValue("@AccountID", strAccID);
                                        cmd.ExecuteNonQuery();
                                        break;
                                    case "P":
                                        strSQL.Remove(0, strSQL.Length);
                                        strSQL.Append("UPDATE BankAccount Set EndBalance = EndBalance - @Amount ");
                                        strSQL.Append("Where AccountID = @AccountID ");
                                        cmd.CommandText = strSQL.ToString();
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@Amount", strAmount);
                                        cmd.Parameters.AddWithValue("@AccountID", strAccID);
                                        cmd.ExecuteNonQuery();
                                        break;
                                    
                                }

                                // The voucher is written through the same command, so its
                                // statements run inside this transaction and are rolled back with
                                // it.
                                if (strchkTrunVou == true )
                                {
                                    objBIL000.DataType = strBilType  ;
                                    objBIL000.DataID = ID  ;
                                    objBIL000.autoBillingVou(cmd);
                                }


                                tran.Commit();
                                conn.Close();
                            }
                            catch (Exception e)
                            {
                                // The failure is recorded and rolled back without being rethrown,
                                // so the method returns false through DbResult.
                                DbResult = false;
                                this.SetErrorMsg(e.Message.ToString());
                                tran.Rollback();
                            }
                            finally
                            {
                                tran.Dispose();
                                conn.Dispose();
                            }
                        }

                    }

                }
            }
            catch (Exception e)
            {
                // Covers failures before the transaction exists, such as opening the connection.
                this.SetErrorMsg(e.Message.ToString());
                return false;
            }

            return DbResult;
        }

        /// <summary>
        /// Returns true when any bill with this ID is already at status 3, whatever its type. It
        /// returns false when there is none.
        /// </summary>
        public Boolean CheckBillingID(String ID)
        {
            DataTable dtblCheckID = new DataTable();


            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            SQLiteDataAdapter dadDataAdapter = new SQLiteDataAdapter("Select * From AccBilling where Status = 3 AND BillingID = @BillingID ", myConnection);

            dadDataAdapter.SelectCommand.Parameters.AddWithValue("@BillingID", ID);
            dadDataAdapter.Fill(dtblCheckID);
            dadDataAdapter.Dispose();

            if (dtblCheckID.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override Boolean RunDeleteData(DataSet inDS)
        {
            return true;
        }

        public override Boolean RunAddData(DataSet inDS)
        {
            return true;
        }

        public override Boolean RunUpdateData(DataSet inDS)
        {
            return true;
        }

        public override Boolean RunVoidData(DataSet inDS)
        {
            return true;
        }

        public override Boolean CheckDuplicate(string xValue)
        {
            return true;
		}
		/// <summary>
		/// 檢查日期是否大於切換日
		/// </summary>
		/// <param name="datevalue">轉換日期</param>
		/// <returns>false不符合</returns>
		public bool CheckTurnStandardDate(DateTime datevalue)
		{

			// Finds the year recorded when the accounting standard was switched. Only log entries
			// whose Note ends with the current AccStandard count. If several rows match,
			// ExecuteScalar uses the first.
			SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
			SQLiteCommand myCommand = new SQLiteCommand();
			StringBuilder strSQl = new StringBuilder();


			strSQl.Append("Select DoneAccYear From CloseAccountLog where Event = '進行切換會計準則' and Note LIKE @Note ");
			myCommand.CommandText = strSQl.ToString();
			myCommand.Parameters.AddWithValue("@Note", "%" + this.AccStandard);
			myCommand.Connection = myConnection;
			myConnection.Open();
			object objtrunyear = myCommand.ExecuteScalar();
			myConnection.Close();


			// With no switch logged the date is accepted. Otherwise the cut-off is the switch
			// year, the accMon parameter as month and day 1. A datevalue on or before that cut-off
			// returns false, and a later one returns true. Example: year Y and accMon M give
			// Y/M/01. A datevalue on that day returns false, and one a day later returns true.
			if (objtrunyear != null && objtrunyear != System.DBNull.Value)
			{

				if (DateTime.Compare(Convert.ToDateTime(objtrunyear.ToString() + "/" + objUti.GetParValue("accMon") + "/01"), datevalue) >= 0)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			else
			{
				return true;
			}
		}

	}
}
