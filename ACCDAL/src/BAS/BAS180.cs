/*
 * Maintains the Currency table. CreateDataSet lists currencies with the name of the user who last
 * saved each one, filtered by an optional CurrID range and optional name substrings set through
 * the write-only properties. AddAcccountID proposes the next CurrID. RunAddData and RunUpdateData
 * write the first row of the passed DataSet, stamping SysUser with the current user number and
 * SysDate with the current time. RunDeleteData removes a currency by CurrID, and RunVoidData does
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using ACCDAL.ProcessDAL;


namespace ACCDAL.BAS
{
    /// <summary>
    /// ClassName:		BAS180
    /// PURPOSE: 		幣別檔維護
    /// CREATE DATE:	2008年09月27日
    /// </summary>  
    public class BAS180 : DALBase
    {
        /// <summary>
        /// CurrID range bounds; an empty string leaves that side unbounded.
        /// </summary>
        private string mStrBegID = "";
        private string mStrEndID = "";
        /// <summary>
        /// Name filters; an empty string leaves the matching LIKE clause out of the query.
        /// </summary>
        private string mStrCurrName = "";
        private string mStrCurrEnglishName = "";
        private Utility objUti = new Utility();
        /// <summary>
        /// Created and disposed inside each CreateDataSet call.
        /// </summary>
        private SQLiteDataAdapter sdaBAS180;

        /// <summary>
        /// 查詢條件，幣別編號 起始值
        /// </summary>
        public string BegID
        {
            set
            {
                // Stored exactly as given, with no null-to-empty step as EndID has.
                mStrBegID = value;
            }
        }

        /// <summary>
        /// 查詢條件，幣別編號 結束值, 若沒填則不限
        /// </summary>
        public string EndID
        {
            set
            {
                // Null and empty both become "", which the @EndID = '' test treats as no upper
                // bound.
                mStrEndID = (string.IsNullOrEmpty(value)) ? "" : value;
            }
        }

        /// <summary>
        /// 查詢條件，幣別英文名稱
        /// </summary>
        public string CurrEnglishName
        {
            set
            {
                mStrCurrEnglishName = value;
            }
        }

        /// <summary>
        /// 查詢條件，幣別簡稱
        /// </summary>
        public string CurrName
        {
            set
            {
                // Matched as a substring, so "Dollar" becomes the pattern '%Dollar%'.
                mStrCurrName = value;
            }
        }

        /// <summary>
        /// Create DataSet
        /// </summary>
        /// <returns></returns>
        public override DataSet CreateDataSet()
        {
            DataSet dsBAS180 = new DataSet();
            StringBuilder sbSql = new StringBuilder();

            sbSql.Remove(0, sbSql.Length);
            sbSql.Append("SELECT AccUsers.UserName,CurrID,CurrName,CurrEnglishName,ExcRate,SysUser,SysDate FROM Currency ");
            // The LEFT join keeps currencies whose SysUser has no AccUsers row; UserName is then
            // NULL.
            sbSql.Append(" LEFT OUTER JOIN AccUsers ON Currency.SysUser = AccUsers.UserID ");
            sbSql.Append("WHERE (CurrID>=@BegID OR @BegID = '') And (CurrID<=@EndID OR @EndID = '')");

            // Each optional clause begins with AND so it chains after the range test; SQLite LIKE
            // ignores ASCII case, so "usd" also matches "USD".
            if (mStrCurrName != "")
            {
                sbSql.Append("AND CurrName LIKE @CurrName ");
            }

            if (mStrCurrEnglishName != "")
            {
                sbSql.Append("and CurrEnglishName like @CurrEnglishName ");
            }

            sbSql.Append("ORDER BY CurrID;");

            sdaBAS180 = new SQLiteDataAdapter(sbSql.ToString(), ConnectionString);
            // All four parameters are added whether or not the SQL text refers to them.
            sdaBAS180.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
            sdaBAS180.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
            // Wrapping in % turns both name filters into substring matches.
            sdaBAS180.SelectCommand.Parameters.AddWithValue("@CurrName", "%" + mStrCurrName + "%");
            sdaBAS180.SelectCommand.Parameters.AddWithValue("@CurrEnglishName", "%" + mStrCurrEnglishName + "%");

            sdaBAS180.Fill(dsBAS180, "Currency");
            sdaBAS180.Dispose();

            return dsBAS180;
        }

        /// <summary>
        /// 依條件自動增加新 CurrID
        /// </summary>        
        /// <returns>string</returns>
        public string AddAcccountID(string strCriterial)
        {
            // This local Utility hides the field of the same name.
            Utility objUti = new Utility();
            SQLiteConnection myConn = new SQLiteConnection(ConnectionString);
            SQLiteDataReader myReader;
            StringBuilder sbSql = new StringBuilder();
            string strMaxID = "";

            sbSql.Remove(0, sbSql.Length);
            // MAX with no matching row still returns one NULL row, which leads to the fallback
            // below.
            sbSql.Append("SELECT MAX(CurrID) AS MaxID " +
                " From Currency  ");

            // A null argument throws here, before the try.
            strCriterial = strCriterial.Trim();
            if (strCriterial != "")
            {
                // Prefix "U" gives SUBSTR(CurrID,1,1)=@Criterial, so only IDs starting with U
                // compete for the maximum.
                sbSql.Append("WHERE SUBSTR(CurrID,1," + strCriterial.Length.ToString() +
                    ")=@Criterial");
            }

            try
            {
                myConn.Open();
                SQLiteCommand myCmd = new SQLiteCommand(sbSql.ToString(), myConn);
                myCmd.Parameters.AddWithValue("@Criterial", strCriterial);
                // Closing the reader also closes the connection because of CloseConnection.
                myReader = myCmd.ExecuteReader(CommandBehavior.CloseConnection);

                if (myReader.Read())
                {
                    if (myReader["MaxID"].GetType() != typeof(DBNull))
                    {
                        strMaxID = myReader["MaxID"].ToString().Trim();
                        // The new ID is whatever AutoIncreseNo returns for the current maximum.
                        strMaxID = objUti.AutoIncreseNo(strMaxID);
                    }
                }
                myReader.Close();
                myConn.Close();
            }
            catch (Exception ex)
            {
                // The error is recorded, but unlike BAS170 the fallback below still runs, so a
                // failed query returns a default ID rather than an empty string.
                SetErrorMsg(ex.Message);
            }

            // With no prefix the result is "001"; with a prefix that prefix goes to FullString
            // with 8, not the 7 used for bank accounts.
            if (strMaxID == "")
            {
                if (strCriterial == "")
                {
                    strMaxID = "001";
                }
                else
                {
                    strMaxID = strCriterial;
                    strMaxID = objUti.FullString(strMaxID, 8);
                }
            }

            return strMaxID;
        }

        /// <summary>
        /// Add a Data To Table
        /// </summary>
        /// <param name="inDS">DataSet</param>
        /// <returns>bool</returns>
        public override bool RunAddData(DataSet inDS)
        {
            bool isSuccess = true;
            // Only the first row of the first table is written; an empty table throws before the
            // try.
            DataRow dr = inDS.Tables[0].Rows[0];

            if (dr != null)
            {
                try
                {                    
                    //確認是否已重複
                    if (!CheckDuplicate(dr["CurrID"].ToString()))
                    {
                        //已重複,跳出
                        SetErrorMsg("分錄代碼輸入重覆!");
                        // Reached when CheckDuplicate returns false, meaning the CurrID already
                        // exists, so nothing is inserted.
                        isSuccess = false;
                    }
                    else
                    {
                        using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                        {
                            using (SQLiteCommand command = new SQLiteCommand())
                            {
                                command.Connection = conn;
                                conn.Open();

                                SetSQLitePRAGMA(command);

                                StringBuilder sbSql = new StringBuilder();

                                sbSql.Append("INSERT INTO Currency(CurrID, CurrName, CurrEnglishName, ExcRate, SysUser, SysDate ) ");
                                // SysDate passes through SQLite's datetime() before it is stored.
                                sbSql.Append("VALUES (@CurrID, @CurrName, @CurrEnglishName,@ExcRate,@SysUser ,dateTime(@SysDate)) ");
                                command.CommandText = sbSql.ToString();

                                command.Parameters.AddWithValue("@CurrID", dr["CurrID"]);
                                command.Parameters.AddWithValue("@CurrName", dr["CurrName"]);
                                command.Parameters.AddWithValue("@CurrEnglishName", dr["CurrEnglishName"]);
                                command.Parameters.AddWithValue("@ExcRate", dr["ExcRate"]);
                                // SysUser and SysDate come from the current user and the clock,
                                // not from the row, so any values in those row columns are
                                // ignored.
                                command.Parameters.AddWithValue("@SysUser", WinAppHelper.GetCurrentUserNo);
                                command.Parameters.AddWithValue("@SysDate", DateTime.Now);

                                command.ExecuteNonQuery();
                                conn.Close();

                                isSuccess = true;
                            }
                        }
                    }
                }
                catch (Exception xEx)
                {
                    SetErrorMsg(xEx.Message);
                    isSuccess = false;
                }
            }
            else
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// Delete a Data to Table
        /// </summary>
        /// <param name="inDS">DataSet</param>
        /// <returns>bool</returns>
        public override bool RunDeleteData(DataSet inDS)
        {
            DataRow dr = inDS.Tables[0].Rows[0];

            if (dr != null)
            {
                try
                {
                    using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand command = new SQLiteCommand())
                        {
                            command.Connection = conn;
                            conn.Open();

                            SetSQLitePRAGMA(command);

                            StringBuilder sbSql = new StringBuilder();

                            sbSql.Remove(0, sbSql.Length);
                            // No reference check is made before the delete.
                            sbSql.Append("DELETE FROM Currency WHERE CurrID = @CurrID");
                            command.CommandText = sbSql.ToString();

                            command.Parameters.AddWithValue("@CurrID", dr["CurrID"]);

                            command.ExecuteNonQuery();
                            conn.Close();

                            // Returns true once the statement runs, even when no row matched.
                            return true;
                        }
                    }
                }
                catch (Exception xEx)
                {
                    SetErrorMsg(xEx.Message.ToString());
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Update a data to Table
        /// </summary>
        /// <param name="inDS">DataSet</param>
        /// <returns>bool</returns>
        public override bool RunUpdateData(DataSet inDS)
        {
            bool isSuccess = true;
            DataRow dr = inDS.Tables[0].Rows[0];

            if (dr.ToString() != "")
            {
                try
                {
                    using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand command = new SQLiteCommand())
                        {
                            command.Connection = conn;
                            conn.Open();

                            SetSQLitePRAGMA(command);

                            StringBuilder sbSql = new StringBuilder();

                            sbSql.Remove(0, sbSql.Length);

                            // CurrID is set to the same value used in the WHERE, so the key cannot
                            // change here, while every save refreshes SysUser and SysDate.
                            sbSql.Append("UPDATE Currency SET CurrID = @CurrID, CurrName = @CurrName, CurrEnglishName = @CurrEnglishName ,ExcRate = @ExcRate ,SysUser = @SysUser,SysDate = dateTime(@SysDate) ");
                            sbSql.Append("WHERE (CurrID = @OldCurrID)");
                            command.CommandText = sbSql.ToString();

                            command.Parameters.AddWithValue("@OldCurrID", dr["CurrID"]);

                            command.Parameters.AddWithValue("@CurrID", dr["CurrID"]);
                            command.Parameters.AddWithValue("@CurrName", dr["CurrName"]);
                            command.Parameters.AddWithValue("@CurrEnglishName", dr["CurrEnglishName"]);
                            command.Parameters.AddWithValue("@ExcRate", dr["ExcRate"]);
                            command.Parameters.AddWithValue("@SysUser", WinAppHelper.GetCurrentUserNo);
                            command.Parameters.AddWithValue("@SysDate", DateTime.Now);

                            command.ExecuteNonQuery();
                            conn.Close();

                            isSuccess = true;
                        }
                    }
                }
                catch (Exception xEx)
                {
                    SetErrorMsg(xEx.Message.ToString());
                    isSuccess = false;
                }
            }
            else
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// 作廢
        /// </summary>
        /// <param name="inDS">DataSet</param>
        /// <returns>bool</returns>
        public override bool RunVoidData(DataSet inDS)
        {
            // Voiding does nothing for currencies and reports success.
            return true;
        }

        /// <summary>
        /// Check Duplicate 
        /// </summary>
        /// <returns>bool</returns>
        public override bool CheckDuplicate(string xValue)
        {
            // Passes the Currency table name to the helper; RunAddData treats true as an unused
            // CurrID.
            return objUti.RunCheckDuplicate("Currency", xValue);
        }
    }//end 
}
