/*
 * Loads users and their per-program permission rows, and writes those permissions back.
 * CreateDataSet fills an AccUsers master table and a UserAuthority detail table, then links the
 * two by UserID. Each detail row is joined to Programs and to the Modules row named by the first
 * two characters of its ProgramID. InsertUserAuthority adds missing permission rows for a user
 * with Running set to 0, and RunUpdateData saves the Running value of every detail row it is
 * given. Add, delete, void and the duplicate check do no database work and return true.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace ACCDAL.ProcessDAL
{
    /// <summary>
    /// 使用者權限設定交易
    /// </summary>
    public class SY130 : DALBase
    {
        /// <summary>
        /// Adapters created in CreateDataSet and disposed at its end.
        /// </summary>
        private SQLiteDataAdapter sdaSY130Master;
        private SQLiteDataAdapter sdaSY130Detail;

        /// <summary>
        /// Table names shared by CreateDataSet, the relation setup and RunUpdateData; the DataSet
        /// passed to RunUpdateData must use the detail name.
        /// </summary>
        private const string MasterTableName = "AccUsers";
        private const string DetailTableName = "UserAuthority";

        private string mStrModuleName;

        /// <summary>
        /// Filter values; an empty string either leaves the matching condition out of the SQL or
        /// makes it always true.
        /// </summary>
        private string mStrBegID = "";
        private string mStrEndID = "";
        private string mStrUserName = "";
        private string mStrBegModuleID = "";
        private string mStrEndModuleID = "";

        #region Property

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

        public string BegModuleID
        {
            set { mStrBegModuleID = value; }
        }

        public string EndModuleID
        {
            set { mStrEndModuleID = value; }
        }

        public string ModuleName
        {
            set { mStrModuleName = value; }
        }

        #endregion Property

        /// <summary>
        /// 建立DataSet DataTable
        /// </summary>
        public override DataSet CreateDataSet()
        {
            DataSet ds = new DataSet();
            StringBuilder sbSQL = new StringBuilder();

            #region Master

            sbSQL.Remove(0, sbSQL.Length);
            // IsAdmin is returned as stored, not turned into display text.
            sbSQL.Append("SELECT UserID, UserName,IsAdmin FROM AccUsers ");
            sbSQL.Append("WHERE 1=1 ");
            if (mStrUserName != "")
            {
                sbSQL.Append("AND UserName LIKE @UserName ");
            }
            // An empty BegID or EndID disables that side of the user range; the detail query
            // repeats the same rule.
            sbSQL.Append("And (UserID>=@BegID OR @BegID = '') ");
            sbSQL.Append("And (UserID<=@EndID OR @EndID = '') ");
            sbSQL.Append("ORDER BY UserID;");
            sdaSY130Master = new SQLiteDataAdapter(sbSQL.ToString(), ConnectionString);
            sdaSY130Master.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
            sdaSY130Master.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
            sdaSY130Master.SelectCommand.Parameters.AddWithValue("@UserName", "%" + mStrUserName + "%");
            sdaSY130Master.Fill(ds, MasterTableName);

            #endregion Master

            #region Detail

            sbSQL.Remove(0, sbSQL.Length);
            sbSQL.Append("SELECT Modules.ModuleID, Modules.ModuleName,UserAuthority.UserID, UserAuthority.ProgramID, UserAuthority.Running, Programs.ProgramName ");
            sbSQL.Append("FROM UserAuthority INNER JOIN Programs ON UserAuthority.ProgramID = Programs.ProgramID ");
            // A program belongs to the module whose ModuleID equals the first two characters of
            // its ProgramID; for example, ProgramID SY130 joins to ModuleID SY. Programs with no
            // such module produce no detail row.
            sbSQL.Append("INNER JOIN Modules ON substr(UserAuthority.ProgramID, 1, 2)  = Modules.ModuleID ");
            sbSQL.Append("WHERE 1=1 ");
            sbSQL.Append("And (UserID>=@BegID  OR @BegID ='') ");
            sbSQL.Append("And (UserID<=@EndID OR @EndID ='') ");
            if (mStrUserName != "")
            {
                // The name filter reaches the detail rows through a subquery on AccUsers, so
                // detail rows follow the same users selected for the master table.
                sbSQL.Append("AND UserAuthority.UserID IN (SELECT UserID FROM AccUsers WHERE UserName LIKE @UserName) ");
            }
            // Module bounds are added only when set, unlike the user bounds, which are always in
            // the SQL.
            if (mStrBegModuleID != "")
            {
                sbSQL.Append("AND ModuleID>=@BegModuleID ");
            }
            if (mStrEndModuleID != "")
            {
                sbSQL.Append("AND ModuleID<=@EndModuleID ");
            }
            if (mStrModuleName != "")
            {
                sbSQL.Append("AND ModuleName LIKE @ModuleName ");
            }
            sbSQL.Append("ORDER BY UserID;");
            sdaSY130Detail = new SQLiteDataAdapter(sbSQL.ToString(), ConnectionString);
            sdaSY130Detail.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
            sdaSY130Detail.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
            sdaSY130Detail.SelectCommand.Parameters.AddWithValue("@UserName", "%" + mStrUserName + "%");
            // All six parameters are bound, even when their clauses were left out of the SQL.
            sdaSY130Detail.SelectCommand.Parameters.AddWithValue("@BegModuleID", mStrBegModuleID);
            sdaSY130Detail.SelectCommand.Parameters.AddWithValue("@EndModuleID", mStrEndModuleID);
            sdaSY130Detail.SelectCommand.Parameters.AddWithValue("@ModuleName", "%" + mStrModuleName + "%");
            sdaSY130Detail.Fill(ds, DetailTableName);

            #endregion Detail

            #region Relation

            DataTable dtPMaster = ds.Tables[MasterTableName];
            DataTable dtPDetail = ds.Tables[DetailTableName];
            string xKey = "UserID"; 
            string xName = "UsersUserAuthority";
            // The relation is keyed on UserID and needs both tables already filled;
            // CreateDataRelation is given the master table first and the detail table second.
            DataRelation drCase = CreateDataRelation(dtPMaster, dtPDetail, xKey, xName);
            ds.Relations.Add(drCase);
            // Runs the detail query again, filling a second table whose name is the literal text
            // AccUsers.UsersUserAuthority; this fill does not touch the UserAuthority table.
            sdaSY130Detail.Fill(ds, "AccUsers.UsersUserAuthority");

            #endregion Relation

            sdaSY130Master.Dispose();
            sdaSY130Detail.Dispose();
            return ds;
        }

        /// <summary>
        /// 新增該使用者所有模組的權限
        /// </summary>
        public bool InsertUserAuthority(string UserID, string ModuleID)
        {
            bool blnRet = false;
            try
            {
                using (SQLiteConnection con = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = con;
                        con.Open();
                        SetSQLitePRAGMA(cmd);
                        StringBuilder strbSQL = new StringBuilder(); 
                        strbSQL.Remove(0, strbSQL.Length);
                        // With a ModuleID, only that module's programs are granted. A null or
                        // empty ModuleID grants programs of every module, but still only those
                        // whose first two characters match a Modules row.
                        if (!String.IsNullOrEmpty(ModuleID))
                        {
                            strbSQL.Append(" INSERT INTO UserAuthority (UserID , ProgramID , Running)");
                            strbSQL.Append(" SELECT  @UserID , ProgramID, 0");
                            strbSQL.Append(" FROM Programs INNER JOIN Modules ON substr(Programs.ProgramID, 1, 2) = Modules.ModuleID");
                            strbSQL.Append(" WHERE Programs.ProgramID NOT IN ");
                            // Programs the user already has in UserAuthority are skipped, so a
                            // repeated call does not add a second row for any program already
                            // listed.
                            strbSQL.Append(" (SELECT ProgramID FROM UserAuthority WHERE UserID = @UserID)");
                            strbSQL.Append(" AND Modules.ModuleID = @ModuleID");
                        }
                        else
                        {
                            strbSQL.Append(" INSERT INTO UserAuthority (UserID , ProgramID , Running)");
                            strbSQL.Append(" SELECT  @UserID , ProgramID, 0");
                            strbSQL.Append(" FROM Programs INNER JOIN Modules ON substr(Programs.ProgramID, 1, 2) = Modules.ModuleID");
                            strbSQL.Append(" WHERE Programs.ProgramID NOT IN ");
                            strbSQL.Append(" (SELECT ProgramID FROM UserAuthority WHERE UserID = @UserID)");
                        }
                        cmd.CommandText = strbSQL.ToString();
                        cmd.Parameters.AddWithValue("@UserID", UserID);
                        // Bound in both branches, although the SQL without a module filter does
                        // not use it.
                        cmd.Parameters.AddWithValue("@ModuleID", ModuleID);

                        // True only when at least one row was inserted, so a user who already has
                        // every program gets false rather than an error.
                        blnRet = (cmd.ExecuteNonQuery() >= 1);
                        con.Close();
                    }
                }
            }
            catch (Exception err)
            {
                blnRet = false;
                // Failures are rethrown to the caller instead of being recorded with SetErrorMsg.
                throw err;
            }
            return blnRet;
        }

        /// <summary>
        /// 使用者權限新增
        /// </summary>
        public override bool RunAddData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// 使用者權限刪除
        /// </summary>
        public override bool RunDeleteData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// 使用者權限更新
        /// </summary>
        public override bool RunUpdateData(DataSet inDS)
        {
            bool blnRet;
            try
            {
                using (SQLiteConnection con = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = con;
                        con.Open();
                        SetSQLitePRAGMA(cmd);
                        StringBuilder strbSQL = new StringBuilder(); 
                        // Every row of the detail table is written, changed or not; an empty table
                        // runs no statement and returns true.
                        foreach (DataRow drDetail in inDS.Tables[DetailTableName].Rows)
                        {
                            strbSQL.Remove(0, strbSQL.Length);
                            strbSQL.Append("UPDATE " + DetailTableName + " SET UserID = @UserID, ProgramID = @ProgramID, Running = @Running  ");
                            // Old and new keys come from the same columns, so each row is located
                            // by its UserID and ProgramID and only Running changes.
                            strbSQL.Append(" WHERE (ProgramID = @oldProgramID) AND (UserID = @oldUserID);");
                            cmd.CommandText = strbSQL.ToString();
                            // The one command is reused for every row, so its parameters are
                            // cleared before each new set is added.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@oldProgramID", drDetail["ProgramID"]);
                            cmd.Parameters.AddWithValue("@oldUserID", drDetail["UserID"]);
                            cmd.Parameters.AddWithValue("@UserID", drDetail["UserID"]);
                            cmd.Parameters.AddWithValue("@ProgramID", drDetail["ProgramID"]);
                            cmd.Parameters.AddWithValue("@Running", drDetail["Running"]);
                            cmd.ExecuteNonQuery();
                        }
                        con.Close();
                        blnRet = true;
                    }
                }
            }
            catch (Exception err)
            {
                blnRet = false;
                // A failure stops the loop at that row; the message goes to SetErrorMsg and false
                // is returned.
                SetErrorMsg(err.Message);
            }
            return blnRet;
        }

        public override bool RunVoidData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// 檢查資料是否重複
        /// </summary>
        /// <param name="xValue">檢查的資料值</param>
        /// <returns>true:資料重複;false:資料不重複</returns>
        public override bool CheckDuplicate(string xValue)
        {
            // Returns true for every xValue without querying the database.
            return true;
        }
    }
}
