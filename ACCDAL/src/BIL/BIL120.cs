/*
 * Lists receivable bills still at status 1 and moves a chosen one to status 2 against a bank
 * account. CreateDataSet supplies the list. The caller sets DataAccID and MoveDate, then calls
 * UpdateData with a bill ID; it updates AccBilling and appends an AccBillingDetail history row in
 * one transaction. CheckBillingID reports whether a bill ID already has status 2, and the
 * remaining DALBase overrides do no work and report success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;

using ACCDAL.ProcessDAL;

namespace ACCDAL.BIL
{
    public class BIL120 : DALBase
    {
        private DataObject objDataObject = new DataObject();

        #region Public Propeties
        /// <summary>
        /// Bank account that UpdateData writes onto the bill.
        /// </summary>
        public string _strAccID;
        /// <summary>
        /// Parsed by Convert.ToDateTime into the history row's MoveDate; unparsable text throws
        /// before Commit.
        /// </summary>
        public string _strMoveDate;

        public string DataAccID
        {
            get { return _strAccID; }
            set { _strAccID = value; }
        }

        public string MoveDate
        {
            get { return _strMoveDate; }
            set { _strMoveDate = value; }
        }
        #endregion

        #region 把資料填入DataSet中

        /// <summary>
        /// Returns one table named AccBilling holding receivable, non-void bills at status 1,
        /// oldest billing date first. The outer joins keep bills that have no customer or bank
        /// account, with those columns null. Because of the filter, BillingType and State always
        /// carry the receivable and status-1 labels.
        /// </summary>
        public override DataSet CreateDataSet()
        {
            DataSet ds = new DataSet();
            StringBuilder strSQL = new StringBuilder();

            strSQL.Remove(0, strSQL.Length);
            strSQL.Append(" SELECT (CASE Type WHEN 'R' THEN '應收' ELSE '應付' END) AS BillingType,");
            strSQL.Append(" Type,BillingID,DueDate,PreCashDay,CustomerAttribName as Name,Amount,BillingDate,");
            strSQL.Append(" BankAttribName,BankAccount.AccountNo,Status,");
            strSQL.Append(" (CASE Status WHEN '1' THEN '未兌' ELSE '託收' END) AS State");
            strSQL.Append(" FROM AccBilling ");
            strSQL.Append(" LEFT  OUTER JOIN Customer ON AccBilling.CustomerID = Customer.CustomerID ");
            strSQL.Append(" LEFT  OUTER JOIN BankAccount ON AccBilling.AccountID = BankAccount.AccountID ");
            strSQL.Append(" LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID");
            strSQL.Append(" WHERE Type ='R' ");
            strSQL.Append(" AND Status = '1'");
            strSQL.Append(" AND IsVoid = '0'");
            strSQL.Append(" Order By BillingDate");

            SQLiteDataAdapter da = new SQLiteDataAdapter(strSQL.ToString(), objDataObject.ConnectionString);
            da.Fill(ds, "AccBilling");
            da.Dispose();

            return ds;
        }

        #endregion
        
        /// <summary>
        /// Sets status 2 and the account on receivable bill ID, then inserts a history row of Kind
        /// 2 with the current user and time. Commit runs only after both statements succeed, so an
        /// exception leaves neither applied.
        /// </summary>
        public void UpdateData(string ID)
        {

            using (SQLiteConnection objCnn = new SQLiteConnection(objDataObject.ConnectionString)) // 開啟連接資料
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    objCnn.Open();
                    cmd.Connection = objCnn;
                    SetSQLitePRAGMA(cmd);

                    using (SQLiteTransaction trans = objCnn.BeginTransaction())
                    {
                        try
                        {
                            cmd.Transaction = trans;
                            StringBuilder strSQL = new StringBuilder();

                            strSQL.Remove(0, strSQL.Length);
                            strSQL.Append("UPDATE AccBilling Set Status = @Status ");
                            strSQL.Append(" ,AccountID = @ID");
                            strSQL.Append(" where Type = @BillingType AND BillingID = @BillingID;");

                            cmd.CommandText = strSQL.ToString();
                            cmd.Parameters.AddWithValue("@BillingType", "R");
                            cmd.Parameters.AddWithValue("@BillingID", ID);
                            cmd.Parameters.AddWithValue("@Status", "2");
                            cmd.Parameters.AddWithValue("@ID", _strAccID);
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();

                            string strUser = WinAppHelper.GetCurrentUserNo ;
                            DateTime intime = DateTime.Now;

                            strSQL.Remove(0, strSQL.Length);
                            strSQL.Append("INSERT INTO AccBillingDetail (Type,BillingID,Kind,MoveDate,SysUser,SysDate) ");
                            strSQL.Append(" VALUES (@BillingType,@BillingID,@Kind,@MoveDate,@SysUser,@SysDate) ");
                            cmd.CommandText = strSQL.ToString();
                            cmd.Parameters.AddWithValue("@BillingType", "R");
                            cmd.Parameters.AddWithValue("@BillingID", ID);
                            cmd.Parameters.AddWithValue("@Kind", "2");
                            cmd.Parameters.AddWithValue("@MoveDate", Convert.ToDateTime(_strMoveDate));
                            cmd.Parameters.AddWithValue("@SysUser", strUser);
                            cmd.Parameters.AddWithValue("@SysDate", Convert.ToDateTime(intime));
                            cmd.ExecuteNonQuery();
                            trans.Commit();
                        }
                        catch (SQLiteException se)
                        {
                            throw se;
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            objCnn.Close();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// True when any bill with this ID has status 2, whatever its type; the adapter opens and
        /// closes the connection itself during Fill.
        /// </summary>
        public bool CheckBillingID(string ID)
        {
            DataTable inDT = new DataTable();
            DataTable outDT = new DataTable();
            SQLiteConnection objCnn = new SQLiteConnection(ConnectionString);
            SQLiteDataAdapter da = new SQLiteDataAdapter("Select * From AccBilling where Status = 2 AND BillingID = @BillingID ", objCnn);
            da.SelectCommand.Parameters.AddWithValue("@BillingID", ID);
            da.Fill(outDT);
            da.Dispose();

            if (outDT.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// No-op override that always reports success, as do the next four.
        /// </summary>
        public override bool RunDeleteData(DataSet inDS)
        {
            return true;
        }

        public override bool RunAddData(DataSet inDS)
        {
            return true;
        }

        public override bool RunUpdateData(DataSet inDS)
        {
            return true;
        }

        public override bool RunVoidData(DataSet inDS)
        {
            return true;
        }

        public override bool CheckDuplicate(string xValue)
        {
            return true;
        }
    }
}
