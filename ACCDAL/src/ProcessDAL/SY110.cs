/*
 * Maintains user records in the AccUsers table and answers questions about them. Callers set the
 * write-only filter properties, then CreateDataSet builds a parameterized query from them. The
 * add, update and delete methods read only the first row of the AccUsers table in the DataSet they
 * are given, and report failure through SetErrorMsg and a false result. The check methods look for
 * the user's ID in the SysUser column of voucher, billing-detail and bank tables, and
 * LoginValidated reads the IsAdmin flag for one user.
 */
using System;
using System.Data;
using System.Data.SQLite; 
using System.Text;
using System.Collections.Generic;



namespace ACCDAL.ProcessDAL
{
    public class SY110 : DALBase
    {

        /// <summary>
        /// Adapter replaced on each CreateDataSet call and disposed once its fill completes.
        /// </summary>
        private SQLiteDataAdapter sdaSY110;

        /// <summary>
        /// Search filters; an empty string means that bound or the name filter is not applied.
        /// </summary>
        private string mStrBegID = "";
        private string mStrEndID = "";
        private string mStrUserName = "";

        #region  Property
        public string BegID
        {
            set { mStrBegID = value; }
        }

        public string EndID
        {
            set { mStrEndID = value; }
        }

        public string UserName
        {
            set { mStrUserName = value; }
        }

        private bool misQuit;
        /// <summary>
        /// RunUpdateData writes this value to the isQuit column instead of the row's own value, so
        /// set it before each update.
        /// </summary>
        public bool isQuit
        {
            get { return misQuit; }
            set { misQuit = value; }
        }
        #endregion
        /// <summary>
        /// 會計師資料
        /// </summary>
        public override DataSet CreateDataSet()
        {
            DataSet ds = new DataSet();
            using (SQLiteConnection con = new SQLiteConnection(ConnectionString))
            {
                StringBuilder strbSQL = new StringBuilder();
                strbSQL.Remove(0, strbSQL.Length);
                // IsAdmin comes back as display text rather than the flag: administrator text when
                // IsAdmin is 1, resigned text when only isQuit is 1, otherwise empty. A user with
                // both flags set shows as administrator because the first WHEN wins.
                strbSQL.Append(@"SELECT UserID, UserName, PasswordCode,(CASE WHEN IsAdmin = 1 THEN '系統管理者' WHEN isQuit = 1 THEN '已離職' ELSE '' END) AS IsAdmin,ReMind,isQuit,LoginName FROM AccUsers ");
                // The always-true condition lets every following clause start with AND, whether or
                // not the name filter was added.
                strbSQL.Append(@"WHERE 1=1 ");
                if (mStrUserName != "")
                {
                    strbSQL.Append(@"AND UserName LIKE @UserName ");
                }
                // Each bound drops out when its parameter is empty, so BegID "U005" with EndID ""
                // selects every UserID from U005 upward.
                strbSQL.Append(@"And (UserID>=@BegID OR @BegID = '') ");
                strbSQL.Append(@"And (UserID<=@EndID OR @EndID = '') ");
                strbSQL.Append(@"ORDER BY UserID;");
                sdaSY110 = new SQLiteDataAdapter(strbSQL.ToString(), con);
                sdaSY110.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
                sdaSY110.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
                // Added even when the LIKE clause is absent; the surrounding % marks make it a
                // substring match, so "Lin" becomes "%Lin%".
                sdaSY110.SelectCommand.Parameters.AddWithValue("@UserName", "%" + mStrUserName + "%");
                con.Open();
                sdaSY110.Fill(ds, "AccUsers");
                sdaSY110.Dispose();
                con.Close();
            }

            return ds;            
        }
        /// <summary>
        /// 檢查該會計師編號使否已使用
        /// </summary>
        /// <returns>true:使用,false:未使用</returns>
        public bool CheckUserID(string CurrentID)
        {
            using (SQLiteConnection con = new SQLiteConnection(ConnectionString))
            {
                SQLiteCommand cmd = new SQLiteCommand(@"SELECT COUNT(*) FROM AccUsers WHERE UserID =@UserID", con);
                cmd.Parameters.AddWithValue("@UserID", CurrentID);
                con.Open();
                // The result is true when no row has this UserID, and false when one or more rows
                // do.
                bool bln = Convert.ToInt32(cmd.ExecuteScalar()) == 0;
                con.Close();
                return bln;
            }
        }
        /// <summary>
        /// 會計師設定新增
        /// </summary>
        public override bool RunAddData(DataSet inDS)
        {
            bool blnRet;
            // Only the first row is read. An empty table makes Rows[0] throw before the try block,
            // so that exception reaches the caller rather than SetErrorMsg.
            DataRow drParameter = inDS.Tables["AccUsers"].Rows[0];
            if (drParameter != null)
            {
                try
                {
                    using (SQLiteConnection con = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand())
                        {
                            cmd.Connection = con;
                            con.Open();
                            SetSQLitePRAGMA(cmd);
                            StringBuilder sbSQL = new StringBuilder();
                            sbSQL.Remove(0, sbSQL.Length);
                            // LoginName is not inserted here and the row is always created with
                            // isQuit false; RunUpdateData is the only method here that writes
                            // LoginName.
                            sbSQL.Append(@"INSERT INTO AccUsers(UserID, UserName, PasswordCode,Remind,isQuit) ");
                            sbSQL.Append(@" VALUES (@UserID, @UserName, @PasswordCode,@Remind,@isQuit)  ");
                            cmd.CommandText = sbSQL.ToString();
                            cmd.Parameters.AddWithValue("@UserID", drParameter["UserID"]);
                            // Stores the value returned by Crypto.GetHashValue, never the plain
                            // text from the row.
                            cmd.Parameters.AddWithValue("@PasswordCode", Crypto.GetHashValue(drParameter["PasswordCode"].ToString()));
                            cmd.Parameters.AddWithValue("@UserName", drParameter["UserName"]);
                            cmd.Parameters.AddWithValue("@Remind", drParameter["Remind"]);
                            cmd.Parameters.AddWithValue("@isQuit", false);
                            cmd.ExecuteNonQuery();

                            sbSQL.Remove(0, sbSQL.Length);

                            con.Close();
                            blnRet = true;
                        }
                    }
                }
                catch (Exception err)
                {
                    // Failures are not rethrown: the message is recorded through SetErrorMsg and
                    // the caller sees false.
                    SetErrorMsg(err.Message);
                    blnRet = false;
                }
            }
            else
            {
                blnRet = false;
            }
            return blnRet;
        }

        /// <summary>
        /// 會計師設定更新
        /// </summary>
        public override bool RunUpdateData(DataSet inDS)
        {
            bool blnRet;
            DataRow drParameter = inDS.Tables["AccUsers"].Rows[0];
            if (drParameter != null)
            {
                try
                {
                    using (SQLiteConnection con = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand())
                        {
                            cmd.Connection = con;
                            con.Open();
                            SetSQLitePRAGMA(cmd);
                            StringBuilder strSQL = new StringBuilder();
                            strSQL.Remove(0, strSQL.Length);
                            strSQL.Append(@"UPDATE AccUsers SET UserName = @UserName, Remind=@Remind,isQuit=@isQuit, ");
                            strSQL.Append(@"LoginName = @LoginName ");
                            // A blank PasswordCode in the row leaves the stored hash unchanged;
                            // only a non-empty value adds the PasswordCode assignment.
                            if (drParameter["PasswordCode"].ToString() != "")
                            {
                                strSQL.Append(@", PasswordCode = @PasswordCode ");
                            }
                            strSQL.Append(@" WHERE (UserID = @UserID) ");
                            cmd.CommandText = strSQL.ToString();
                            cmd.Parameters.AddWithValue("@UserID", drParameter["UserID"]);
                            // Always bound, even when the SQL has no PasswordCode assignment; in
                            // that case the hash of the empty text goes unused.
                            cmd.Parameters.AddWithValue("@PasswordCode", Crypto.GetHashValue(drParameter["PasswordCode"].ToString()));
                            cmd.Parameters.AddWithValue("@UserName", drParameter["UserName"]);
                            cmd.Parameters.AddWithValue("@Remind", drParameter["Remind"]);
                            cmd.Parameters.AddWithValue("@isQuit", isQuit);
                            cmd.Parameters.AddWithValue("@LoginName", drParameter["LoginName"]);
                            // The affected-row count is discarded, so an update that matches no
                            // UserID still returns true.
                            cmd.ExecuteNonQuery().ToString();
                            strSQL.Remove(0, strSQL.Length);
                            con.Close();
                            blnRet = true;
                        }
                    }
                }
                catch (Exception err)
                {
                    SetErrorMsg(err.Message);
                    blnRet = false;
                }
            }
            else
            {
                blnRet = false;
            }
            return blnRet;
        }

        /// <summary>
        /// 會計師設定刪除
        /// </summary>
        public override bool RunDeleteData(DataSet inDS)
        {
            bool blnRet;
            DataRow drParameter = inDS.Tables["AccUsers"].Rows[0];
            if (drParameter != null)
            {
                try
                {
                    using (SQLiteConnection con = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand())
                        {
                            cmd.Connection = con;
                            con.Open();
                            SetSQLitePRAGMA(cmd);
                            StringBuilder strSQL = new StringBuilder();
                            strSQL.Remove(0, strSQL.Length);
                            strSQL.Append(@"DELETE FROM AccUsers WHERE UserID = @UserID ");
                            cmd.CommandText = strSQL.ToString();
                            // Removes the user by UserID alone. It does not call the check methods
                            // below, and a UserID that matches nothing still returns true.
                            cmd.Parameters.AddWithValue("@UserID", drParameter["UserID"]);
                            cmd.ExecuteNonQuery();
                            strSQL.Remove(0, strSQL.Length);
                            con.Close();
                            blnRet = true;
                        }
                    }
                }
                catch (Exception err)
                {
                    SetErrorMsg(err.Message);
                    blnRet = false;
                }
            }
            else
            {
                blnRet = false;
            }
            return blnRet;
        }
        /// <summary>
        /// Does nothing and reports success.
        /// </summary>
        public override bool RunVoidData(DataSet inDS)
        {
            return true;
        }

        public bool checkvoucher(DataSet inDS)
        {
            bool ret;
            DataRow drParameter = inDS.Tables["AccUsers"].Rows[0];
            if (drParameter != null)
            {
                try
                {
                    SQLiteConnection DBConnection = new SQLiteConnection(ConnectionString);
                    StringBuilder strSQL = new StringBuilder();
                    DataSet objDataSet = new DataSet();
                    // The table name is AccVoucher with AccStandard appended, so which table is
                    // searched depends on the base class's current AccStandard value.
                    strSQL.Append("Select SysUser from AccVoucher" + AccStandard + " where SysUser = @UserID ");
                    SQLiteDataAdapter sdaAccVoucher = new SQLiteDataAdapter(strSQL.ToString(), DBConnection);
                    sdaAccVoucher.SelectCommand.Parameters.AddWithValue("@UserID", drParameter["UserID"]);
                    // The connection is left closed here; the adapter's Fill opens it for the
                    // query and closes it again.
                    sdaAccVoucher.Fill(objDataSet, "AccVoucher");
                    sdaAccVoucher.Dispose();
                    strSQL.Remove(0, strSQL.Length);
                    // True means at least one voucher row has SysUser equal to this UserID.
                    if (objDataSet.Tables[0].Rows.Count != 0)
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the add, update and delete methods, a query failure is passed on to
                    // the caller instead of being turned into false.
                    throw ex;
                }
            }
            else
            {
                ret = true;
            }
            return ret;
        }

        public bool checkbiling(DataSet inDS)
        {
            bool ret;
            DataRow drParameter = inDS.Tables["AccUsers"].Rows[0];
            if (drParameter != null)
            {
                try
                {
                    SQLiteConnection DBConnection = new SQLiteConnection(ConnectionString);
                    StringBuilder strSQL = new StringBuilder();
                    DataSet objDataSet = new DataSet();
                    // Searches AccBillingDetail under a fixed name with no AccStandard suffix;
                    // true means at least one billing-detail row has this SysUser.
                    strSQL.Append("Select SysUser from AccBillingDetail where @UserID = SysUser ");
                    SQLiteDataAdapter sdaAccVoucher = new SQLiteDataAdapter(strSQL.ToString(), DBConnection);
                    sdaAccVoucher.SelectCommand.Parameters.AddWithValue("@UserID", drParameter["UserID"]);
                    sdaAccVoucher.Fill(objDataSet, "AccBillingDetail");
                    sdaAccVoucher.Dispose();
                    strSQL.Remove(0, strSQL.Length);
                    if (objDataSet.Tables[0].Rows.Count != 0)
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                ret = true;
            }
            return ret;
        }
        public bool checkbank(DataSet inDS)
        {
            bool ret;
            DataRow drParameter = inDS.Tables["AccUsers"].Rows[0];
            if (drParameter != null)
            {
                try
                {
                    SQLiteConnection DBConnection = new SQLiteConnection(ConnectionString);
                    StringBuilder strSQL = new StringBuilder();
                    DataSet objDataSet = new DataSet();
                    // Searches BankFund with AccStandard appended, the same suffix rule as
                    // checkvoucher; failures are rethrown there too.
                    strSQL.Append("Select SysUser from BankFund" + AccStandard + " where @UserID = SysUser ");
                    SQLiteDataAdapter sdaAccVoucher = new SQLiteDataAdapter(strSQL.ToString(), DBConnection);
                    sdaAccVoucher.SelectCommand.Parameters.AddWithValue("@UserID", drParameter["UserID"]);
                    sdaAccVoucher.Fill(objDataSet, "BankFund");
                    sdaAccVoucher.Dispose();
                    strSQL.Remove(0, strSQL.Length);
                    if (objDataSet.Tables[0].Rows.Count != 0)
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                ret = true;
            }
            return ret;
        }

        //判斷是否為管理者所使用
        public bool LoginValidated(string UserNo) 
        {
            // Starts false, so both a missing user and a false flag yield false.
            bool Rtn=false;
            try
            {
                SQLiteConnection DBConnection = new SQLiteConnection(ConnectionString);
                StringBuilder strSQL = new StringBuilder();
                strSQL.Remove(0, strSQL.Length);
                strSQL.Remove(0, strSQL.Length);
                strSQL.Append(@"SELECT IsAdmin FROM AccUsers WHERE UserID = @UserNo ");
                SQLiteCommand cmd = new SQLiteCommand(strSQL.ToString(), DBConnection);
                cmd.Parameters.AddWithValue("@UserNo", UserNo);
                DBConnection.Open();
                object result = cmd.ExecuteScalar();
                // ExecuteScalar returns null when no AccUsers row has this UserID, which also
                // yields false.
                if (result != null && (bool)result)
                {
                    Rtn = true;
                }
                DBConnection.Close();
            }
            catch (Exception err)
            {
                // Errors are shown to the user in a message box with an OK button and a stop icon,
                // then false is returned; nothing is thrown.
                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(err.Message, "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Stop);
                Rtn = false;
            }
            return Rtn;
        }
        /// <summary>
        /// 檢查資料是否重複
        /// </summary>
        public override bool CheckDuplicate(string xValue)
        {
            Utility objUtility = new Utility();
            // Delegates to the shared Utility check with the AccUsers table name; the meaning of
            // the result is decided there.
            return objUtility.RunCheckDuplicate("AccUsers", xValue);
        }
    }
}
