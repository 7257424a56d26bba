/*
 * Lists and maintains bank records in the SQLite Bank table. CreateDataSet filters by a BankID
 * range and a BankAttribName substring, set through BegID, EndID and Name1, and fills a table
 * named "Bank". The Run*Data methods each act on the first row of the first table of the DataSet
 * passed in. Each opens its own connection and applies SetSQLitePRAGMA before its statement, and
 * on an exception it records the message through SetErrorMsg and returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using ACCDAL.ProcessDAL;

namespace ACCDAL.BAS
{
    public class BAS160 : DALBase
    {
        private SQLiteDataAdapter sdaBAS160;

        string mStrBegID = "";
        string mStrEndID = '\u00FF'.ToString();
        public string BegID
        {
            set { mStrBegID = value ;}
        }
        public string EndID
        {
            set { mStrEndID = value; }
        }

        string mStrBankAttribName = "";
        public string Name1
        {
            set { mStrBankAttribName = value; }
        }
        Utility objUti = new Utility();

        /// <summary>
        /// Bank往來銀行編號檔
        /// </summary>
        /// <returns></returns>
        public override DataSet CreateDataSet()
        {
            DataSet OutDS = new DataSet();
            StringBuilder strSQL = new StringBuilder();

            strSQL.Remove(0, strSQL.Length);
            strSQL.Append("SELECT * FROM Bank ");
            // Each bound is dropped when its parameter is empty through OR @x = ''. For example,
            // BegID "B01" with EndID "" selects BankID>='B01' with no upper limit.
            strSQL.Append("WHERE (BankID>=@BegID OR @BegID = '') And (BankID<=@EndID OR @EndID = '')  ");
            if (mStrBankAttribName != "")
            {
                strSQL.Append("AND BankAttribName LIKE @BankAttribName ");
            }
            strSQL.Append("ORDER BY BankID;");

            sdaBAS160 = new SQLiteDataAdapter(strSQL.ToString(), ConnectionString);
            sdaBAS160.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
            sdaBAS160.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
            // Name1 is matched anywhere inside BankAttribName; "ABC" binds "%ABC%".
            sdaBAS160.SelectCommand.Parameters.AddWithValue("@BankAttribName", "%" + mStrBankAttribName + "%");

            sdaBAS160.Fill(OutDS, "Bank");
            sdaBAS160.Dispose();

            return OutDS;
        }
        /// <summary>
        /// Inserts Rows[0] of the first table as a new bank. Unlike the supplier insert,
        /// CheckDuplicate is not called first. Success is returned once the statement executes
        /// without an exception.
        /// </summary>
        public override bool RunAddData(DataSet inDS)
        {
            DataRow inDR = inDS.Tables[0].Rows[0];

            if (inDR != null)
            {
                try
                {
                    using (SQLiteConnection OleDbConn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand OleDbComm = new SQLiteCommand())
                        {
                            OleDbComm.Connection = OleDbConn;
                            OleDbConn.Open();
                            SetSQLitePRAGMA(OleDbComm);
                            
                            StringBuilder strSQL = new StringBuilder();
                            strSQL.Append("INSERT INTO Bank(BankID, BankAttribName, BankName) ");
                            strSQL.Append("VALUES (@BankID, @BankAttribName, @BankName) ");
                            OleDbComm.CommandText = strSQL.ToString();
                            OleDbComm.Parameters.AddWithValue("@BankID", inDR["BankID"]);
                            OleDbComm.Parameters.AddWithValue("@BankAttribName", inDR["BankAttribName"]);
                            OleDbComm.Parameters.AddWithValue("@BankName", inDR["BankName"]);
                            OleDbComm.ExecuteNonQuery();
                            OleDbConn.Close();
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    SetErrorMsg(ex.Message);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Deletes by the BankID in Rows[0] and returns true even if no row matched.
        /// </summary>
        public override bool RunDeleteData(DataSet inDS)
        {
            DataRow inDR = inDS.Tables[0].Rows[0];
            if (inDR != null)
            {
                try
                {
                    using (SQLiteConnection OleDbConn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand OleDbComm = new SQLiteCommand())
                        {
                            OleDbComm.Connection = OleDbConn;
                            OleDbConn.Open();
                            SetSQLitePRAGMA(OleDbComm);

                            StringBuilder strSQL = new StringBuilder();
                            strSQL.Append("DELETE FROM Bank WHERE BankID = @BankID");
                            OleDbComm.CommandText = strSQL.ToString();
                            OleDbComm.Parameters.AddWithValue("@BankID", inDR["BankID"]);
                            OleDbComm.ExecuteNonQuery();
                            OleDbConn.Close();
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    SetErrorMsg(ex.Message.ToString());
                    return false;
                }
            }
            return false;
        }

        public override bool RunUpdateData(DataSet inDS)
        {
            DataRow inDR = inDS.Tables[0].Rows[0];

            // DataRow.ToString returns the type name, so this condition holds for any row object.
            if (inDR.ToString() != "")
            {
                try
                {
                    using (SQLiteConnection OleDbConn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand OleDbComm = new SQLiteCommand())
                        {
                            OleDbComm.Connection = OleDbConn;
                            OleDbConn.Open();
                            SetSQLitePRAGMA(OleDbComm);

                            StringBuilder strSQL = new StringBuilder();
                            strSQL.Append("UPDATE Bank SET BankID = @BankID, BankAttribName = @BankAttribName, BankName = @BankName ");
                            strSQL.Append("WHERE (BankID = @OldBankID) ");
                            OleDbComm.CommandText = strSQL.ToString();
                            OleDbComm.Parameters.AddWithValue("@BankID", inDR["BankID"]);
                            OleDbComm.Parameters.AddWithValue("@BankAttribName", inDR["BankAttribName"]);
                            OleDbComm.Parameters.AddWithValue("@BankName", inDR["BankName"]);
                            // OldBankID is bound from the same column as BankID, so the update
                            // finds the bank by its current ID and leaves the ID unchanged.
                            OleDbComm.Parameters.AddWithValue("@OldBankID", inDR["BankID"]);
                            OleDbComm.ExecuteNonQuery();
                            OleDbConn.Close();
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    SetErrorMsg(ex.Message.ToString());
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Banks have no void step; the method performs no work and reports success.
        /// </summary>
        public override bool RunVoidData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// Delegates to Utility with the table name "Bank".
        /// </summary>
        public override bool CheckDuplicate(string xValue)
        {
            return objUti.RunCheckDuplicate("Bank", xValue);
        }
    }
}
