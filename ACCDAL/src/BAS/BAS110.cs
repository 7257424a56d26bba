/*
 * Provides the data-access operations for the Department table over SQLite: filtered lookup,
 * generating a new department number, insert, delete, rename, and a check of which other tables
 * still use a department number. CreateDataSet reads its filter criteria from private fields that
 * only the write-only properties BegID, EndID and Name1 set, so callers must set those before
 * calling it. Each write method takes a DataSet and acts on the first row of its first table,
 * opens its own connection and applies SetSQLitePRAGMA before the command runs. Write failures are
 * reported through SetErrorMsg and a false return rather than an exception.
 */
using System.Data;
using System.Data.OleDb;
using System.Text;
using System;
using System.Data.SQLite;
using System.Runtime.Versioning;

namespace ACCDAL.BAS
{
    /// <summary>
    /// 部門查詢
    /// </summary>
    public class BAS110 : ACCDAL.ProcessDAL.DALBase
    {
        /// <summary>
        /// These filter fields start as empty strings. The query treats an empty value as "no
        /// filter", so a fresh instance returns every department.
        /// </summary>
        string mStrBegID = "";
        string mStrEndID = "";
        string mStrDepName = "";
        private SQLiteDataAdapter sdaBAS110;
        /// <summary>
        /// 假設功能編碼每一個程式以四碼表示
        /// 前兩碼表示所屬系統別
        /// 第三、四碼為各功能編號
        /// </summary>
        private const string MasterTableName = "BAS110";
        //BAS的功能碼是11xx
        public object callID;

        public string BegID
        {
            set { mStrBegID = value; }
        }

        public string EndID
        {
            set
            {
                // Null is turned into an empty string so that the query's "@EndID = ''" test
                // applies and the upper limit is dropped, the same as for an empty value.
                if (string.IsNullOrEmpty(value))
                {
                    mStrEndID = "";
                }
                else
                {
                    mStrEndID = value;
                }
                
            } 
        }

        /// <summary>
        /// Write-only name filter. An empty value leaves out the name condition entirely, while any
        /// other value becomes a substring match in CreateDataSet.
        /// </summary>
        public string Name1
        {
            set { mStrDepName = value; }
        }

        /// <summary>
        /// Builds one SELECT with optional bounds and name filter and fills the result into a new
        /// DataSet under the table name BAS110. Example: BegID "" and EndID "" make both OR tests
        /// true, so every row passes the range conditions.
        /// </summary>
        public override DataSet CreateDataSet()
        {
            DataSet retDS = new DataSet();
            SQLiteConnection SQLcnn = new SQLiteConnection(ConnectionString);
            StringBuilder strSql = new StringBuilder();

            strSql.Remove(0, strSql.Length);
            strSql.Append("SELECT * FROM Department ");
            strSql.Append("WHERE (DepNo>=@BegID OR @BegID = '') ");
            strSql.Append("AND (DepNo<=@EndID OR @EndID  = '') ");
            SQLcnn.Open();
            // The LIKE condition and the ORDER BY are appended together, so results are explicitly
            // sorted by DepNo only when a name filter is given.
            if (mStrDepName != "")
            {
                strSql.Append("AND DepName LIKE @DepName ORDER BY DepNo;");
            }

            SQLiteDataAdapter oTmspda = new SQLiteDataAdapter(strSql.ToString(), SQLcnn);
            oTmspda.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
            oTmspda.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
            // The name is wrapped in % on both sides for a contains-match, so "財" matches any
            // DepName containing it. The parameter is added even when the SQL does not reference
            // it.
            oTmspda.SelectCommand.Parameters.AddWithValue("@DepName", "%" + mStrDepName + "%");
            // The filled table is named by MasterTableName, so callers find the rows under
            // "BAS110", not "Department".
            oTmspda.Fill(retDS, MasterTableName);
            oTmspda.Dispose();
            SQLcnn.Close();
            SQLcnn.Dispose();
            return retDS;
        }

        /// <summary>
        /// 產生部門代號新號碼。
        /// </summary>
        /// <returns></returns>
        public string AddNo(string strCriterial)
        {
            // Delegates to Utility.GetMaxNo with the caller's criterion, the Department table and
            // its DepNo column. The literal 3 is passed through unchanged.
            try
            {
                Utility objUti = new Utility();
                return objUti.GetMaxNo(strCriterial, "Department", "DepNo", 3);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts the first row of the first table. Indexing Rows[0] happens before the try, so an
        /// empty table throws to the caller instead of becoming an error message.
        /// </summary>
        public override bool RunAddData(DataSet inDS)
        {
            bool isSuccess = true;
            DataRow theRow = inDS.Tables[0].Rows[0];
            if (theRow != null)
            {
                try
                {
                    // A false result from CheckDuplicate is treated as "number already exists":
                    // the error message is set and nothing is inserted.
                    if (!this.CheckDuplicate(theRow["DepNo"].ToString()))
                    {
                        SetErrorMsg("部門代碼輸入重覆!");
                        return false;
                    }
                    else
                    {
                        using (SQLiteConnection Conn = new SQLiteConnection(ConnectionString))
                        {
                            using (SQLiteCommand myComm = new SQLiteCommand())
                            {
                                myComm.Connection = Conn;
                                Conn.Open();
                                // SetSQLitePRAGMA must run after Open and before the INSERT,
                                // because it is given the same command object on the now-open
                                // connection.
                                SetSQLitePRAGMA(myComm);
                                StringBuilder strSql = new StringBuilder();
                                strSql.Append("INSERT INTO Department(DepNo, DepName) ");
                                strSql.Append("VALUES (@DepNo, @DepName ) ");

                                myComm.CommandText = strSql.ToString();

                                // Only the DepNo and DepName columns of the row are written; any
                                // other columns in the DataSet are ignored.
                                myComm.Parameters.AddWithValue("@DepNo", theRow["DepNo"]);
                                myComm.Parameters.AddWithValue("@DepName", theRow["DepName"]);
                                myComm.ExecuteNonQuery();
                                Conn.Close();
                                isSuccess = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any database error, such as a constraint violation, is turned into the
                    // stored error message and a false return rather than being rethrown.
                    SetErrorMsg(ex.Message);
                    isSuccess = false;
                }
                return isSuccess;
            }
            else
            {
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Deletes the department whose DepNo matches the first row. This method does not check
        /// references itself; CheckDetail is the method that reports which tables still use a
        /// number.
        /// </summary>
        public override bool RunDeleteData(DataSet inDS)
        {
            DataRow theRow = inDS.Tables[0].Rows[0];
            if (theRow != null)
            {
                try
                {
                    using (SQLiteConnection Conn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand myComm = new SQLiteCommand())
                        {
                            myComm.Connection = Conn;
                            Conn.Open();
                            SetSQLitePRAGMA(myComm);
                            StringBuilder strSql = new StringBuilder();

                            strSql.Append("DELETE FROM Department WHERE DepNo = @DepNo");

                            myComm.CommandText = strSql.ToString();
                            myComm.Parameters.AddWithValue("@DepNo", theRow["DepNo"]);
                            myComm.ExecuteNonQuery();
                            Conn.Close();
                            // Returns true even when no row matched, because the affected-row
                            // count from ExecuteNonQuery is not examined.
                            return true;
                        }
                    }

                }
                catch (Exception theException)
                {
                    SetErrorMsg(theException.Message.ToString());
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Updates only DepName and uses the row's DepNo as the key, so this method cannot change a
        /// department's number.
        /// </summary>
        public override bool RunUpdateData(DataSet inDS)
        {
            bool isSuccess = true;
            DataRow theRow = inDS.Tables[0].Rows[0];
            if (theRow.ToString() != "")
            {
                try
                {
                    using (SQLiteConnection Conn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand myComm = new SQLiteCommand())
                        {
                            myComm.Connection = Conn;
                            Conn.Open();
                            SetSQLitePRAGMA(myComm);
                            StringBuilder strSql = new StringBuilder();
                            strSql.Append("UPDATE Department SET DepName = @DepName ");
                            strSql.Append("WHERE(DepNo = @oldDepNo) ");

                            myComm.CommandText = strSql.ToString();

                            // @oldDepNo and @DepName are both read from the same row, so the key
                            // is the row's current DepNo value.
                            myComm.Parameters.AddWithValue("@oldDepNo", theRow["DepNo"]);
                            myComm.Parameters.AddWithValue("@DepName", theRow["DepName"]);
                            myComm.ExecuteNonQuery();
                            Conn.Close();
                            isSuccess = true;
                        }
                    }
                }

                catch (Exception ex)
                {
                    SetErrorMsg(ex.Message.ToString());
                    isSuccess = false;
                }
                return isSuccess;
            }
            else
            {
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Voiding has no meaning for departments here: the method touches nothing and always
        /// reports success.
        /// </summary>
        public override bool RunVoidData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// Relies on the objUti field, which is created when the object is constructed.
        /// RunCheckDuplicate is given the table name Department and the value to test.
        /// </summary>
        public override bool CheckDuplicate(string xValue)
        {
            try
            {
                return objUti.RunCheckDuplicate("Department", xValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs COUNT queries in a fixed order and returns the label of the first table that still
        /// references the department number, or an empty string when none does. Each early return
        /// leaves the using block, so the connection is disposed.
        /// </summary>
        public string CheckDetail(string ID)
        {
            try
            {
                string thestr = "";
                int CountNum;
                using (SQLiteConnection Conn = new SQLiteConnection(ConnectionString))
                {
                StringBuilder strSql = new StringBuilder();
                Conn.Open();
                strSql.Remove(0, strSql.Length);
                // Four tables share the label 前期餘額, three bank tables share 銀行存提款 and three
                // voucher tables share 傳票. Example: if only AccVoucherDetailEAS has rows, the
                // first ten counts are zero and the eleventh returns 傳票.
                strSql.Append("Select COUNT(*) From AccBalance where DepNo = @DepNo ");
                SQLiteCommand cmd = new SQLiteCommand(strSql.ToString(), Conn);
                cmd.Parameters.AddWithValue("@DepNo", ID);
                CountNum = Convert.ToInt32(cmd.ExecuteScalar());
                // Each later step builds a fresh command but reuses the same StringBuilder and
                // connection, so only one connection is opened for all twelve checks.
                cmd.Parameters.Clear();
                if (CountNum > 0)
                { thestr = "前期餘額"; return thestr; }

                strSql.Remove(0, strSql.Length);
                strSql.Append("Select COUNT(*) From AccItemDetailGAAP where DepNo = @DepNo ");
                cmd = new SQLiteCommand(strSql.ToString(), Conn);
                cmd.Parameters.AddWithValue("@DepNo", ID);
                CountNum = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Parameters.Clear();
                if (CountNum > 0)
                { thestr = "前期餘額"; return thestr; }

                strSql.Remove(0, strSql.Length);
                strSql.Append("Select COUNT(*) From AccItemDetailEAS where DepNo = @DepNo ");
                cmd = new SQLiteCommand(strSql.ToString(), Conn);
                cmd.Parameters.AddWithValue("@DepNo", ID);
                CountNum = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Parameters.Clear();
                if (CountNum > 0)
                { thestr = "前期餘額"; return thestr; }

                strSql.Remove(0, strSql.Length);
                strSql.Append("Select COUNT(*) From AccItemDetailIFRS where DepNo = @DepNo ");
                cmd = new SQLiteCommand(strSql.ToString(), Conn);
                cmd.Parameters.AddWithValue("@DepNo", ID);
                CountNum = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Parameters.Clear();
                if (CountNum > 0)
                { thestr = "前期餘額"; return thestr; }

                strSql.Remove(0, strSql.Length);
                strSql.Append("Select COUNT(*) From AccRecordDetail where DepNo = @DepNo ");
                cmd = new SQLiteCommand(strSql.ToString(), Conn);
                cmd.Parameters.AddWithValue("@DepNo", ID);
                CountNum = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Parameters.Clear();
                // AccRecordDetail is the only table that yields 常用分錄.
                if (CountNum > 0)
                { thestr = "常用分錄"; return thestr; }

                strSql.Remove(0, strSql.Length);
                strSql.Append("Select COUNT(*) From BankFundGAAP where DepNo = @DepNo ");
                cmd = new SQLiteCommand(strSql.ToString(), Conn);
                cmd.Parameters.AddWithValue("@DepNo", ID);
                CountNum = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Parameters.Clear();
                if (CountNum > 0)
                { thestr = "銀行存提款"; return thestr; }

                strSql.Remove(0, strSql.Length);
                strSql.Append("Select COUNT(*) From BankFundEAS where DepNo = @DepNo ");
                cmd = new SQLiteCommand(strSql.ToString(), Conn);
                cmd.Parameters.AddWithValue("@DepNo", ID);
                CountNum = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Parameters.Clear();
                if (CountNum > 0)
                { thestr = "銀行存提款"; return thestr; }

                strSql.Remove(0, strSql.Length);
                strSql.Append("Select COUNT(*) From BankFundIFRS where DepNo = @DepNo ");
                cmd = new SQLiteCommand(strSql.ToString(), Conn);
                cmd.Parameters.AddWithValue("@DepNo", ID);
                CountNum = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Parameters.Clear();
                if (CountNum > 0)
                { thestr = "銀行存提款"; return thestr; }

                strSql.Remove(0, strSql.Length);
                strSql.Append("Select COUNT(*) From AccBilling where DepNo = @DepNo ");
                cmd = new SQLiteCommand(strSql.ToString(), Conn);
                cmd.Parameters.AddWithValue("@DepNo", ID);
                CountNum = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Parameters.Clear();
                // AccBilling is checked before any voucher table, so a number used in both reports
                // 票據.
                if (CountNum > 0)
                { thestr = "票據"; return thestr; }

                strSql.Remove(0, strSql.Length);
                strSql.Append("Select COUNT(*) From AccVoucherDetailGAAP where DepNo = @DepNo");
                cmd = new SQLiteCommand(strSql.ToString(), Conn);
                cmd.Parameters.AddWithValue("@DepNo", ID);
                CountNum = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Parameters.Clear();
                if (CountNum > 0)
                { thestr = "傳票"; return thestr; }

                strSql.Remove(0, strSql.Length);
                strSql.Append("Select COUNT(*) From AccVoucherDetailEAS where DepNo = @DepNo");
                cmd = new SQLiteCommand(strSql.ToString(), Conn);
                cmd.Parameters.AddWithValue("@DepNo", ID);
                CountNum = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Parameters.Clear();
                if (CountNum > 0)
                { thestr = "傳票"; return thestr; }

                strSql.Remove(0, strSql.Length);
                strSql.Append("Select COUNT(*) From AccVoucherDetailIFRS where DepNo = @DepNo");
                cmd = new SQLiteCommand(strSql.ToString(), Conn);
                cmd.Parameters.AddWithValue("@DepNo", ID);
                CountNum = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Parameters.Clear();
                if (CountNum > 0)
                { thestr = "傳票"; return thestr; }

                strSql.Remove(0, strSql.Length);
                // Unlike the other checks, this one looks for the number as a parameter value: a
                // SetParameter row named accDepNo whose ParValue equals the ID yields 預設部門.
                strSql.Append("Select COUNT(*) From SetParameter where ParName = 'accDepNo' AND ParValue = @DepNo");
                cmd = new SQLiteCommand(strSql.ToString(), Conn);
                cmd.Parameters.AddWithValue("@DepNo", ID);
                CountNum = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Parameters.Clear();
                if (CountNum > 0)
                { thestr = "預設部門"; return thestr; }

                // Reached only when every count was zero; thestr is still "" here, which callers
                // can take as "not referenced".
                Conn.Close();
                return thestr;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Created when the object is constructed and used by CheckDuplicate; AddNo creates its own
        /// separate Utility instance instead.
        /// </summary>
        private Utility objUti = new Utility();
    }
}
