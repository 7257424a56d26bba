/*
 * Maintains bank account rows in the BankAccount table of a SQLite database reached through the
 * inherited ConnectionString. CreateDataSet lists accounts in an optional AccountID range set
 * through BegID and EndID. In SQL it computes each account's running balance from its opening
 * balance, settled billings and the BankFund tables for all three suffixes. AddAcccountID proposes
 * the next ID, and the Run*Data methods write one row taken from the first row of the first table
 * of the passed DataSet. checkBank and checkBilling report whether an account is still referenced,
 * while UpdateLastAccount stores StartBalance plus the current AccStandard fund total into
 * EndBalance.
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
    /// ClassName:		BAS170 (DAL)
    /// PURPOSE: 		銀行帳號說明維護
    /// CREATE DATE:	2008年09月27日
    /// </summary>  
    public class BAS170 : DALBase
    {
        private string mStrBegID = "";
        private string mStrEndID = "";
        /// <summary>
        /// Helper used by CheckDuplicate; AddAcccountID declares its own local Utility that hides
        /// this field.
        /// </summary>
        private Utility objUti = new Utility();
        /// <summary>
        /// Created and disposed within each CreateDataSet call; no other method reads it.
        /// </summary>
        private SQLiteDataAdapter sdaBAS170;

        /// <summary>
        /// 查詢條件，銀行編號 起始值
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
        /// 查詢條件，銀行編號 結束值, 若沒填則不限
        /// </summary>
        public string EndID
        {
            set
            {
                // Null and empty both become "", so BegID "1001" with EndID unset returns every
                // account from 1001 upwards.
                mStrEndID = (string.IsNullOrEmpty(value)) ? "" : value;
            }
        }

        /// <summary>
        /// Create DataSet
        /// </summary>
        /// <returns></returns>
        public override DataSet CreateDataSet()
        {
            // Table suffixes whose BankFund vouchers all count toward the listed EndBalance,
            // whatever the current AccStandard is.
            List<string> yearlyTransConn = new List<string>();
            yearlyTransConn.Add("GAAP");
            yearlyTransConn.Add("EAS");
            yearlyTransConn.Add("IFRS");

            DataSet dsBAS170 = new DataSet();
            StringBuilder sbSql = new StringBuilder();

            sbSql.Remove(0, sbSql.Length);

            // EndBalance is a correlated subquery: the inner UNION builds signed movement rows for
            // all accounts, and the outer WHERE keeps those matching the listed row's a.AccountID
            // before SUM.
            sbSql.Append("SELECT AccountID,a.BankID,AccountNo,a.ItemID,");            
            sbSql.Append("BankAddress, BankTEL, BankMan, a.Notes, StartBalance,(");
            sbSql.Append("SELECT SUM(Bal) FROM");
            sbSql.Append("(");
            //開帳金額
            sbSql.Append("SELECT AccountID,StartBalance AS Bal,'1911/1/1' AS xDate,'' AS Type,'' AS No,");
            sbSql.Append("BankAccount.BankID,BankAttribName,AccountNo");
            sbSql.Append(" FROM BankAccount LEFT OUTER JOIN ");
            sbSql.Append("Bank ON BankAccount.BankID = Bank.BankID ");
            

            //+應付沖銷
            sbSql.Append("UNION SELECT AccBilling.AccountID,(CASE AccBilling.Type WHEN 'P' THEN Amount * -1 ELSE Amount * 1 END) AS Bal,");
            sbSql.Append("MoveDate AS xDate, AccBilling.Type, AccBilling.BillingID AS No, BankAccount.BankID, ");
            sbSql.Append("BankAttribName, BankAccount.AccountNo ");
            // The inner join keys on Type, BillingID and Kind = Status; several matching detail
            // rows give identical result rows, and plain UNION keeps only one copy of any fully
            // identical row.
            sbSql.Append("FROM AccBilling INNER JOIN AccBillingDetail ON AccBillingDetail.Type = AccBilling.Type ");
            sbSql.Append("AND AccBillingDetail.BillingID = AccBilling.BillingID ");
            sbSql.Append("AND AccBillingDetail.Kind = AccBilling.Status ");
            sbSql.Append("LEFT OUTER JOIN BankAccount ON AccBilling.AccountID = BankAccount.AccountID ");
            sbSql.Append("LEFT OUTER JOIN Bank ON BankAccount.BankID = Bank.BankID ");
            // Only billings with a non-empty AccountID, Status '3' and IsVoid '0' count toward the
            // balance.
            sbSql.Append("WHERE AccBilling.AccountID <> '' AND Status = '3' AND IsVoid = '0'");
            
            

            //GAAP EAS IFRS銀行傳票
            foreach (string connString in yearlyTransConn)
            {
                // One branch per suffix, such as BankFundGAAP; Type 'O' subtracts and anything
                // else adds, so income 500 and outgo 200 on one account net to +300.
                sbSql.Append("UNION SELECT BankFund" + connString + ".AccountID,(CASE Type WHEN 'O' THEN Amount * -1 ELSE Amount * 1 END) AS Bal, ");
                sbSql.Append("FundDate AS xDate,Type,FundID AS No,BankAccount.BankID,BankAttribName,BankAccount.AccountNo ");                 
                sbSql.Append("FROM BankFund" + connString);

                sbSql.Append(" LEFT OUTER JOIN BankAccount ON BankFund" + connString + ".AccountID = BankAccount.AccountID ");                 
                sbSql.Append(" LEFT OUTER JOIN Bank ON BankAccount.BankID = Bank.BankID ");
                // Each branch begins with UNION, so it chains directly after the previous branch's
                // WHERE clause.
                sbSql.Append("WHERE IsVoid = '0' ");
            }
            
            // The derived table is named AccountBal so the outer WHERE can refer to its AccountID.
            sbSql.Append(")AccountBal");            
            // Each account contributes its own opening row, so an account with no movements gets
            // EndBalance equal to StartBalance; ItemChineseName comes from the AccItem table of
            // the current AccStandard.
            sbSql.Append(" WHERE (AccountBal.AccountID = a.AccountID))as EndBalance,SafeBalance,Bank.BankAttribName,AccItem" + AccStandard + ".ItemChineseName ");
            sbSql.Append("FROM BankAccount a ");
            sbSql.Append("LEFT OUTER JOIN AccItem" + AccStandard + " ON a.ItemID = AccItem" + AccStandard + ".ItemID ");
            sbSql.Append("LEFT OUTER JOIN Bank ON a.BankID = Bank.BankID ");
            // An empty parameter switches that bound off, so with both empty every account is
            // listed, ordered by AccountID.
            sbSql.Append("WHERE (a.AccountID >= @BegID OR @BegID = '') ");
            sbSql.Append("AND (a.AccountID <= @EndID OR @EndID = '') ");
            sbSql.Append("ORDER BY AccountID");

            // The range values are bound as parameters; only the table suffixes are built into the
            // SQL text.
            sdaBAS170 = new SQLiteDataAdapter(sbSql.ToString(), ConnectionString);
            sdaBAS170.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
            sdaBAS170.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
            sdaBAS170.Fill(dsBAS170, "BAS170");
            sdaBAS170.Dispose();

            return dsBAS170;
        }

        /// <summary>
        /// 依條件自動增加新 AccountID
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
            // MAX over an empty match set still returns one row holding NULL, and the DBNull test
            // below sends that case to the fallback.
            sbSql.Append("SELECT MAX(AccountID) AS MaxID " +
                " From BankAccount  ");

            // A null argument throws here, outside the try, so callers must pass a string.
            strCriterial = strCriterial.Trim();
            if (strCriterial != "")
            {
                // The prefix length goes into the SQL text while the prefix itself stays a
                // parameter. Prefix "AB" gives SUBSTR(AccountID,1,2)=@Criterial.
                sbSql.Append("WHERE SUBSTR(AccountID,1," + strCriterial.Length.ToString() +
                                    ")=@Criterial");
            }

            try
            {
                myConn.Open();
                SQLiteCommand myCmd = new SQLiteCommand(sbSql.ToString(), myConn);
                // Added even when there is no prefix, in which case the SQL has no @Criterial
                // placeholder.
                myCmd.Parameters.AddWithValue("@Criterial", strCriterial);
                // CloseConnection ties the connection to the reader, so closing the reader also
                // closes myConn.
                myReader = myCmd.ExecuteReader(CommandBehavior.CloseConnection);

                if (myReader.Read())
                {
                    // The candidate ID is whatever AutoIncreseNo returns for the current maximum.
                    if (myReader["MaxID"].GetType() != typeof(DBNull))
                    {
                        strMaxID = myReader["MaxID"].ToString().Trim();
                        strMaxID = objUti.AutoIncreseNo(strMaxID);
                    }
                }
                myReader.Close();
                myConn.Close();

                // Fallback when no ID exists yet: with no prefix the result is "0001", and with a
                // prefix that prefix goes to FullString with 7. Because this sits inside the try,
                // an error leaves the result as "".
                if (strMaxID == "")
                {
                    if (strCriterial == "")
                    {
                        strMaxID = "0001";
                    }
                    else
                    {
                        strMaxID = strCriterial;
                        strMaxID = objUti.FullString(strMaxID, 7);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is recorded through SetErrorMsg and the method returns an empty
                // string instead of throwing.
                SetErrorMsg(ex.Message);
            }
                        
            return strMaxID;

        }

        /// <summary>
        /// 依現金收支明細更新 AccountID 的期末金額
        /// </summary>        
        /// <returns>bool</returns>
        public bool UpdateLastAccount()
        {
            // All accounts are loaded first, outside the try, so a failure here propagates to the
            // caller instead of returning false.
            DataSet ds = new DataSet();
            SQLiteDataAdapter da = new SQLiteDataAdapter("SELECT AccountID,StartBalance FROM BankAccount ", ConnectionString);
            da.Fill(ds, "BankAccounts");
            da.Dispose();

            DataTable dtAccounts = new DataTable();
            dtAccounts = ds.Tables["BankAccounts"];

            decimal outAmt = 0, startBal = 0;

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand command = new SQLiteCommand())
                    {
                        command.Connection = conn;
                        conn.Open();

                        // Called once on the command that every query in the loop then reuses.
                        SetSQLitePRAGMA(command);

                        StringBuilder sbSql = new StringBuilder();
                        sbSql.Remove(0, sbSql.Length);

                        foreach (DataRow drTmp in dtAccounts.Rows)
                        {
                            sbSql.Remove(0, sbSql.Length);
                            // Types other than 'I' and 'O' give NULL in the CASE, and SUM ignores
                            // them. Only the current AccStandard's BankFund table is read, unlike
                            // CreateDataSet, which adds all three suffixes plus billings.
                            sbSql.Append("SELECT SUM(CASE [Type] WHEN 'I' THEN Amount * 1 WHEN 'O' THEN Amount * -1 END) AS Amount ");
                            // GROUP BY means an account with no fund rows produces no row at all,
                            // so ExecuteScalar returns null.
                            sbSql.Append("FROM BankFund" + AccStandard + " WHERE AccountID = @AccountID GROUP BY AccountID");
                            command.CommandText = sbSql.ToString();

                            command.Parameters.AddWithValue("@AccountID", drTmp["AccountID"]);

                            object sumAmt = command.ExecuteScalar();
                            // No row and a NULL sum both count as 0.
                            outAmt = (sumAmt == null || sumAmt == DBNull.Value) ? 0 : Convert.ToDecimal(sumAmt);

                            // The command is reused, so its parameters are cleared before the
                            // UPDATE adds its own @AccountID; otherwise a second @AccountID would
                            // be added.
                            command.Parameters.Clear();

                            //---- 更新期末金額 = 現金收支明細金額 + 現有開帳金額 ----

                            startBal = (decimal)drTmp["StartBalance"];

                            sbSql.Remove(0, sbSql.Length);
                            sbSql.Append("UPDATE BankAccount SET EndBalance = @EndBalance WHERE AccountID = @AccountID ");
                            command.CommandText = sbSql.ToString();

                            // EndBalance = StartBalance + signed fund sum, for example 1000 + (500
                            // - 200) = 1300. The earlier (decimal) unboxing needs a boxed decimal;
                            // any other type or DBNull throws, and the method returns false.
                            command.Parameters.AddWithValue("@EndBalance", startBal + outAmt);
                            command.Parameters.AddWithValue("@AccountID", drTmp["AccountID"]);

                            // Each account is updated separately with no enclosing transaction, so
                            // an error partway through leaves the earlier accounts already
                            // updated.
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the loop is reported through SetErrorMsg and false.
                SetErrorMsg(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Add a Data To Table
        /// </summary>
        /// <param name="inDS">DataSet</param>
        /// <returns>bool</returns>
        public override bool RunAddData(DataSet inDS)
        {
            bool isSuccess = true;
            // Only the first row of the first table is used; an empty table throws here, before
            // the try.
            DataRow dr = inDS.Tables[0].Rows[0];

            if (dr != null)
            {
                try
                {                    
                    // CheckDuplicate returning false means the AccountID already exists, so
                    // nothing is inserted.
                    if (!CheckDuplicate(dr["AccountID"].ToString()))
                    {
                        //已重複,跳出
                        SetErrorMsg("帳戶編號輸入重覆!");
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
                                sbSql.Remove(0, sbSql.Length);

                                // EndBalance is inserted from the row as given; UpdateLastAccount
                                // recomputes it from fund movements.
                                sbSql.Append("INSERT INTO BankAccount(AccountID,BankID,AccountNo,ItemID,BankAddress,BankTEL,BankMan,Notes,StartBalance,EndBalance,SafeBalance) ");
                                sbSql.Append("VALUES (@AccountID,@BankID,@AccountNo,@ItemID,@BankAddress,@BankTEL,@BankMan,@Notes,@StartBalance,@EndBalance,@SafeBalance) ");
                                command.CommandText = sbSql.ToString();

                                // Row values are passed as objects, so a DBNull column is written
                                // as NULL.
                                command.Parameters.AddWithValue("@AccountID", dr["AccountID"]);
                                command.Parameters.AddWithValue("@BankID", dr["BankID"]);
                                command.Parameters.AddWithValue("@AccountNo", dr["AccountNo"]);
                                command.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                                command.Parameters.AddWithValue("@BankAddress", dr["BankAddress"]);
                                command.Parameters.AddWithValue("@BankTEL", dr["BankTEL"]);
                                command.Parameters.AddWithValue("@BankMan", dr["BankMan"]);
                                command.Parameters.AddWithValue("@Notes", dr["Notes"]);
                                command.Parameters.AddWithValue("@StartBalance", dr["StartBalance"]);
                                command.Parameters.AddWithValue("@EndBalance", dr["EndBalance"]);
                                command.Parameters.AddWithValue("@SafeBalance", dr["SafeBalance"]);

                                command.ExecuteNonQuery();
                                conn.Close();

                                isSuccess = true;
                            }
                        }
                    }
                }
                catch (Exception xEx)
                {
                    // Database errors are reported through SetErrorMsg and give false.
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
            // Deletes by the first row's AccountID with no reference check; checkBank and
            // checkBilling report BankFund and AccBilling references separately.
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
                            sbSql.Append("DELETE FROM BankAccount WHERE AccountID = @AccountID");
                            command.CommandText = sbSql.ToString();

                            command.Parameters.AddWithValue("@AccountID", dr["AccountID"]);

                            command.ExecuteNonQuery();
                            conn.Close();

                            // Returns true once the statement runs, even when no row had that
                            // AccountID.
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
            // As in RunAddData, only the first row is used, and an empty table throws before the
            // try.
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

                            sbSql.Append("UPDATE BankAccount SET BankID=@BankID,AccountNo=@AccountNo,ItemID=@ItemID,BankAddress=@BankAddress,BankTEL=@BankTEL,");
                            sbSql.Append("BankMan=@BankMan,Notes=@Notes,StartBalance=@StartBalance,SafeBalance=@SafeBalance,EndBalance=@EndBalance");
                            // AccountID is not in the SET list, and @OldAccountID takes the row's
                            // current AccountID, so the key stays unchanged.
                            sbSql.Append(" WHERE (AccountID = @OldAccountID)");
                            command.CommandText = sbSql.ToString();

                            command.Parameters.AddWithValue("@OldAccountID", dr["AccountID"]);

                            command.Parameters.AddWithValue("@AccountID", dr["AccountID"]);
                            command.Parameters.AddWithValue("@BankID", dr["BankID"]);
                            command.Parameters.AddWithValue("@AccountNo", dr["AccountNo"]);
                            command.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                            command.Parameters.AddWithValue("@BankAddress", dr["BankAddress"]);
                            command.Parameters.AddWithValue("@BankTEL", dr["BankTEL"]);
                            command.Parameters.AddWithValue("@BankMan", dr["BankMan"]);
                            command.Parameters.AddWithValue("@Notes", dr["Notes"]);
                            command.Parameters.AddWithValue("@StartBalance", dr["StartBalance"]);
                            command.Parameters.AddWithValue("@EndBalance", dr["EndBalance"]);
                            command.Parameters.AddWithValue("@SafeBalance", dr["SafeBalance"]);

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
            // Voiding does nothing for bank accounts and reports success.
            return true;
        }

        /// <summary>
        /// 是否已被銀行傳票使用
        /// </summary>
        /// <returns>bool</returns>
        public bool checkBank(DataSet inDS)
        {
            // Returns true when the first row's AccountID is absent from the current AccStandard's
            // BankFund table, and false when any voucher there uses it.
            DataRow dr = inDS.Tables[0].Rows[0];

            if (dr != null)
            {
                SQLiteConnection myConn = new SQLiteConnection(ConnectionString);
                StringBuilder sbSql = new StringBuilder();
                DataSet ds = new DataSet();

                sbSql.Append(" SELECT AccountID FROM BankFund" + AccStandard + "  WHERE AccountID = @AccountID");

                SQLiteDataAdapter da = new SQLiteDataAdapter(sbSql.ToString(), myConn);
                da.SelectCommand.Parameters.AddWithValue("@AccountID", dr["AccountID"]);
                da.Fill(ds, "BankFund");
                da.Dispose();

                sbSql.Remove(0, sbSql.Length);

                // Any matching row counts as a use, voided or not.
                if (ds.Tables[0].Rows.Count != 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 是否與沖銷(與廠商) 使用中
        /// </summary>
        /// <returns>bool</returns>
        public bool checkBilling(DataSet inDS)
        {
            // Returns true when no AccBilling row references the first row's AccountID; rows of
            // any status or void state count as a use.
            DataRow dr = inDS.Tables[0].Rows[0];

            if (dr != null)
            {
                SQLiteConnection myConn = new SQLiteConnection(ConnectionString);
                StringBuilder sbSql = new StringBuilder();
                DataSet ds = new DataSet();

                sbSql.Append(" SELECT AccountID FROM AccBilling WHERE AccountID = @AccountID");

                SQLiteDataAdapter da = new SQLiteDataAdapter(sbSql.ToString(), myConn);
                da.SelectCommand.Parameters.AddWithValue("@AccountID", dr["AccountID"]);
                da.Fill(ds, "AccBilling");
                da.Dispose();

                sbSql.Remove(0, sbSql.Length);

                if (ds.Tables[0].Rows.Count != 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Check Duplicate 
        /// </summary>
        /// <returns>bool</returns>
        public override bool CheckDuplicate(string xValue)
        {
            // Passes the table name to the helper; RunAddData treats true as an unused ID.
            return objUti.RunCheckDuplicate("BankAccount", xValue);
        }
    }//end 
}
