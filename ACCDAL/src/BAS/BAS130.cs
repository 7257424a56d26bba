/*
 * Reads accounting records from SQLite, with header rows from AccRecord and line rows from
 * AccRecordDetail, into a two-table DataSet, and writes such DataSets back. The write-only BegID,
 * EndID and Name1 properties store filter values in private fields, which CreateDataSet reads when
 * it builds its queries, so they must be set before that call. RunAddData, RunUpdateData and
 * RunDeleteData each take the first row of the master table and every row of the detail table.
 * They run all their statements in one transaction and report failure through SetErrorMsg and a
 * false return. AddID proposes the next RecordID, and AddRecordMaster and AddRecordDetail insert
 * single rows one at a time, each on its own connection, with errors stored in LastErrorMessage.
 */
using ACCDAL.ProcessDAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Windows.Forms;

namespace ACCDAL.BAS
{
    public  class BAS130:DALBase
    {
        #region 私鎖變數
        /// <summary>
        /// CreateDataSet creates both adapters anew on every call and disposes them before
        /// returning, so they hold nothing between calls.
        /// </summary>
        SQLiteDataAdapter sdaMaster;
        SQLiteDataAdapter sdaDetail;
        /// <summary>
        /// The three filter fields start as empty strings, and the queries treat an empty string as
        /// "no limit" for that filter.
        /// </summary>
        private string mStrBegID = "";
        private string mStrEndID = "";
        private string mStrName = "";
        #endregion

        #region 公開變數

        ///<summary>
        ///主檔與明細資料表名稱
        ///</summary>
        const string MasterTableName = "BAS130Master";
        /// <summary>
        /// CreateDataSet uses these names for the two tables it fills, and the Run* methods expect
        /// an incoming DataSet to use the same names.
        /// </summary>
        const string DetailTableName = "BAS130Detail";
        /// <summary>
        /// Shared helper used by CheckDuplicate; AddID creates its own separate Utility instance
        /// instead.
        /// </summary>
        private Utility objUti = new Utility();
        /// <summary>
        /// Only AddRecordMaster and AddRecordDetail set this; the other methods report errors
        /// through SetErrorMsg.
        /// </summary>
        public string LastErrorMessage;
        #endregion

        #region 公開屬性
        /// <summary>
        ///開始編號    字串
        /// </summary>
        public string BegID
        {
            // The value is stored as given, with no trimming or null check, and it becomes the
            // lower RecordID bound in both queries.
            set
            {
                mStrBegID = value;
            }
        }
        /// <summary>
        /// 結束編號  字串
        /// </summary>
        public string EndID
        {
            set
            {
                // Null and empty both become "", because CreateDataSet compares mStrEndID with ""
                // to decide whether the detail query has an upper bound.
                if (String.IsNullOrEmpty(value))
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
        ///檔案名稱關鍵字  字串
        /// </summary>
        public string Name1
        {
            // Any non-empty value turns on a RecordName substring match in both queries.
            set
            {
                mStrName = value;
            }
        }
        #endregion
        #region public override DataSet CreateDataSet()
        public override System.Data.DataSet CreateDataSet()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            StringBuilder StrBuilder = new StringBuilder();
            StrBuilder.Remove(0, StrBuilder.Length);
            // In the master query, each range bound switches itself off when its parameter is '',
            // so an empty BegID or EndID removes that side of the range. For example, BegID "0003"
            // with EndID "" returns every record with RecordID from 0003 upward, ordered by
            // RecordID.
            StrBuilder.Append("select * from AccRecord ");
            StrBuilder.Append(" WHERE (RecordID >=@BegID OR @BegID = '' ) And (RecordID <= @EndID OR @EndID = '') ");
            // The LIKE clause is appended only for a non-empty name, but @Name1 is still bound
            // below in every case.
            if (mStrName != "")
            {
                StrBuilder.Append(" AND RecordName LIKE @Name1 ");
            }
            StrBuilder.Append(" ORDER BY RecordID;");
            sdaMaster = new SQLiteDataAdapter(StrBuilder.ToString(), ConnectionString);
            sdaMaster.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
            sdaMaster.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
            // The name is wrapped in % on both sides, so Name1 "cash" matches any RecordName that
            // contains "cash".
            sdaMaster.SelectCommand.Parameters.AddWithValue("@Name1", "%" + mStrName + "%");
            sdaMaster.Fill(ds, MasterTableName);

            // The builder is cleared so that the detail SQL does not get appended after the master
            // SQL.
            StrBuilder.Remove(0, StrBuilder.Length);
            // AccStandard is joined into the table name, so its value chooses which AccItem table
            // supplies ItemChineseName.
            StrBuilder.Append("SELECT AccRecordDetail.*,Department.DepName,AccItem" + this.AccStandard + ".ItemChineseName FROM AccRecordDetail ");
            // The inner join to AccRecord keeps only detail lines that have a header row, and it
            // makes RecordName available to the LIKE filter below. The left joins keep each line
            // even when no Department or item row matches, and DepName or ItemChineseName is then
            // null.
            StrBuilder.Append(" INNER JOIN AccRecord ON AccRecord.RecordID = AccRecordDetail.RecordID ");
            StrBuilder.Append(" LEFT  OUTER JOIN Department ON AccRecordDetail.DepNo = Department.DepNo ");
            StrBuilder.Append(" LEFT  OUTER JOIN AccItem" + this.AccStandard + " ON AccRecordDetail.ItemID = AccItem" + this.AccStandard + ".ItemID ");
            // Unlike the master query, this query chooses its WHERE text in C#. With no end ID,
            // the upper limit is Char(255) rather than an @EndID test.
            if (mStrEndID=="")
            {
                StrBuilder.Append(" WHERE AccRecord.RecordID >=@BegID And AccRecord.RecordID <= Char(255) ");
            }
            else
            {
                StrBuilder.Append(" WHERE AccRecord.RecordID >=@BegID And AccRecord.RecordID <=@EndID ");
            }
            if (mStrName != "")
            {
                StrBuilder.Append(" AND RecordName LIKE @Name1 ");
            }
            // Ordering by RecordID and then SEQ returns each record's lines in sequence order.
            StrBuilder.Append(" ORDER BY AccRecordDetail.RecordID,AccRecordDetail.SEQ;");
            sdaDetail = new SQLiteDataAdapter(StrBuilder.ToString(), ConnectionString);
            sdaDetail.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
            sdaDetail.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
            sdaDetail.SelectCommand.Parameters.AddWithValue("@Name1", "%" + mStrName + "%");
            sdaDetail.Fill(ds, DetailTableName);

            System.Data.DataTable ParentRelation;
            System.Data.DataTable ChildRelation;
            ParentRelation = ds.Tables[MasterTableName];
            ChildRelation = ds.Tables[DetailTableName];
            string ParentField = "RecordID";
            string ChildField = "MasterDetail";
            // The relation links the master table's RecordID to the detail table through
            // CreateDataRelation, using "MasterDetail" as the relation argument, and it is then
            // added to the DataSet.
            System.Data.DataRelation MyRelation = CreateDataRelation(ParentRelation, ChildRelation, ParentField, ChildField);
            ds.Relations.Add(MyRelation);

            // The detail query runs a second time here, into a table named after the master table
            // plus ".MasterDetail".
            sdaDetail.Fill(ds, MasterTableName + ".MasterDetail");
            sdaMaster.Dispose();
            sdaDetail.Dispose();
            return ds;
        }
        #endregion
        #region public override bool RunAddData(DataSet inDS)
        /// <summary>
        /// 新增分錄
        /// </summary>
        /// <param name="inDS"></param>
        /// <returns>true代表儲存成功/false代表儲存失敗</returns>
        public override bool RunAddData(System.Data.DataSet inDS)
        {
            try
            {
                // If the master table has no rows, Rows[0] throws. The outer catch then records
                // the message and the method returns false.
                System.Data.DataRow MasterRow = inDS.Tables[MasterTableName].Rows[0];
                if (MasterRow == null)
                {
                    return false;
                }
                // A false result from CheckDuplicate is treated as "this RecordID already exists",
                // and nothing is written.
                if (!CheckDuplicate(MasterRow["RecordID"].ToString()))
                {
                    SetErrorMsg("分錄代碼輸入重覆!");
                    return false;
                }
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand objCmd = new SQLiteCommand())
                    {
                        objCmd.Connection = conn;
                        conn.Open();
                        // SetSQLitePRAGMA runs on the open connection before the transaction
                        // starts, so the command needs both the connection and the open call
                        // first.
                        SetSQLitePRAGMA(objCmd);
                        // The header insert and every line insert share this transaction. If any
                        // statement throws, the rollback below leaves neither the header nor any
                        // lines in the database.
                        using (SQLiteTransaction objTran = conn.BeginTransaction())
                        {
                            objCmd.Transaction = objTran;
                            try
                            {
                                StringBuilder strBuilder = new StringBuilder();
                                strBuilder.Remove(0, strBuilder.Length);

                                strBuilder.Append("INSERT INTO AccRecord(RecordID,RecordName,VoucherType) ");
                                strBuilder.Append(" VALUES (@RecordID,@RecordName,@VoucherType) ");
                                objCmd.CommandText = strBuilder.ToString();
                                // The values go in as parameters taken straight from the DataRow,
                                // so a DBNull in the row is written as NULL.
                                objCmd.Parameters.AddWithValue("@RecordID", MasterRow["RecordID"]);
                                objCmd.Parameters.AddWithValue("@RecordName", MasterRow["RecordName"]);
                                objCmd.Parameters.AddWithValue("@VoucherType", MasterRow["VoucherType"]);
                                objCmd.ExecuteNonQuery();
                                // Append adds to the existing text, so clearing the builder after
                                // each statement keeps the next CommandText from being two
                                // statements joined together.
                                strBuilder.Remove(0, strBuilder.Length);

                                // Each row of the detail table is inserted whatever its RowState.
                                // A detail table with no rows leaves a header with no lines.
                                foreach (System.Data.DataRow DetailRow in inDS.Tables[DetailTableName].Rows)
                                {
                                    // Clearing the parameters drops the previous statement's
                                    // bindings before the line's seven parameters are added again.
                                    objCmd.Parameters.Clear();

                                    strBuilder.Append("INSERT INTO AccRecordDetail(RecordID,SEQ,ItemID,DepNo,Notes,DAmount,cAmount) ");
                                    strBuilder.Append(" VALUES (@RecordID,@SEQ,@ItemID,@DepNo,@Notes,@DAmount,@cAmount) ");
                                    objCmd.CommandText = strBuilder.ToString();
                                    objCmd.Parameters.AddWithValue("@RecordID", DetailRow["RecordID"]);
                                    objCmd.Parameters.AddWithValue("@SEQ", DetailRow["SEQ"]);
                                    objCmd.Parameters.AddWithValue("@ItemID", DetailRow["ItemID"]);
                                    objCmd.Parameters.AddWithValue("@DepNo", DetailRow["DepNo"]);
                                    objCmd.Parameters.AddWithValue("@Notes", DetailRow["Notes"]);
                                    objCmd.Parameters.AddWithValue("@DAmount", DetailRow["DAmount"]);
                                    objCmd.Parameters.AddWithValue("@cAmount", DetailRow["cAmount"]);
                                    objCmd.ExecuteNonQuery();
                                    strBuilder.Remove(0, strBuilder.Length);
                                }
                                // Commit is reached only after every insert has succeeded. The
                                // method then returns true.
                                objTran.Commit();
                                conn.Close();
                                return true;

                            }
                            catch (Exception ex)
                            {
                                SetErrorMsg(ex.Message);
                                objTran.Rollback();
                                return false;
                            }
                        }                      
                    }
                }
            }
            catch (Exception ex)
            {
                SetErrorMsg(ex.Message.ToString());
                return false;
            }
        }
        #endregion

        #region  public override bool RunDeleteData(DataSet inDS)
        /// <summary>
        /// 刪除分錄
        /// </summary>
        /// <param name="inDS"></param>
        /// <returns></returns>
        public override bool RunDeleteData(System.Data.DataSet inDS)
        {

            try
            {
                System.Data.DataRow MasterRow = inDS.Tables[MasterTableName].Rows[0];
                if (MasterRow == null)
                {
                    return false;
                }
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand objCmd = new SQLiteCommand())
                    {
                        objCmd.Connection = conn;
                        conn.Open();
                        SetSQLitePRAGMA(objCmd);
                        using (SQLiteTransaction objTran = conn.BeginTransaction())
                        {
                            objCmd.Transaction = objTran;
                            try
                            {
                                StringBuilder strBuilder = new StringBuilder();
                                strBuilder.Remove(0, strBuilder.Length);
                                // The header is deleted by RecordID alone. Lines are deleted only
                                // for the detail rows supplied in inDS, each matched by both
                                // RecordID and SEQ.
                                strBuilder.Append("DELETE FROM AccRecord Where RecordID=@RecordID");

                                objCmd.CommandText = strBuilder.ToString();
                                objCmd.Parameters.AddWithValue("@RecordID", MasterRow["RecordID"]);

                                objCmd.ExecuteNonQuery();
                                strBuilder.Remove(0, strBuilder.Length);
                                // A line that is stored in the database but missing from inDS's
                                // detail table is not deleted here. An empty detail table removes
                                // only the header row.
                                foreach (System.Data.DataRow DetailRow in inDS.Tables[DetailTableName].Rows)
                                {
                                    objCmd.Parameters.Clear();
                                    strBuilder.Append("DELETE FROM AccRecordDetail Where RecordID=@RecordID and SEQ=@SEQ");

                                    objCmd.CommandText = strBuilder.ToString();
                                    objCmd.Parameters.AddWithValue("@RecordID", DetailRow["RecordID"]);
                                    objCmd.Parameters.AddWithValue("@SEQ", DetailRow["SEQ"]);

                                    objCmd.ExecuteNonQuery();
                                    strBuilder.Remove(0, strBuilder.Length);
                                }


                                // Both the header delete and the line deletes commit together, and
                                // a failure in any of them rolls back all of them.
                                objTran.Commit();
                                conn.Close();
                                return true;

                            }
                            catch (Exception ex)
                            {
                                SetErrorMsg(ex.Message);
                                objTran.Rollback();
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SetErrorMsg(ex.Message.ToString());
                return false;
            }
        }
        #endregion

        #region public override bool RunUpdateData(DataSet inDS)
        /// <summary>
        /// 修改分錄
        /// </summary>
        /// <param name="inDS"></param>
        /// <returns></returns>
        public override bool RunUpdateData(System.Data.DataSet inDS)
        {
            try
            {
                System.Data.DataRow MasterRow = inDS.Tables[MasterTableName].Rows[0];
                if (MasterRow == null)
                {
                    return false;
                }

                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand objCmd = new SQLiteCommand())
                    {
                        objCmd.Connection = conn;
                        conn.Open();
                        SetSQLitePRAGMA(objCmd);
                        using (SQLiteTransaction objTran = conn.BeginTransaction())
                        {
                            objCmd.Transaction = objTran;
                            try
                            {
                                StringBuilder strBuilder = new StringBuilder();
                                // The WHERE clause uses the row's current RecordID, so this method
                                // changes only the name and voucher type and cannot rename a
                                // record.
                                strBuilder.Append("UPDATE AccRecord SET ");
                                strBuilder.Append("RecordName=@RecordName,VoucherType=@VoucherType ");
                                strBuilder.Append(" Where RecordID=@oldID");
                                objCmd.CommandText = strBuilder.ToString();
                                objCmd.Parameters.AddWithValue("@oldID", MasterRow["RecordID"]);
                                objCmd.Parameters.AddWithValue("@RecordName", MasterRow["RecordName"]);
                                objCmd.Parameters.AddWithValue("@VoucherType", MasterRow["VoucherType"]);

                                objCmd.ExecuteNonQuery();
                                strBuilder.Remove(0, strBuilder.Length);
                                // The update's parameters must be cleared before @RecordID is
                                // bound for the delete.
                                objCmd.Parameters.Clear();
                                // Every stored line of the record is deleted, and then the lines
                                // are rebuilt from inDS. After commit, the database lines match
                                // the detail table exactly, including any rows that were removed
                                // from it.
                                strBuilder.Append("DELETE FROM AccRecordDetail Where RecordID=@RecordID");

                                objCmd.CommandText = strBuilder.ToString();
                                objCmd.Parameters.AddWithValue("@RecordID", MasterRow["RecordID"]);

                                objCmd.ExecuteNonQuery();
                                strBuilder.Remove(0, strBuilder.Length);

                                // Lines are inserted with the RecordID that each detail row
                                // carries, not the master's RecordID, so the two must agree for
                                // the lines to belong to this record.
                                foreach (System.Data.DataRow DetailRow in inDS.Tables[DetailTableName].Rows)
                                {
                                    objCmd.Parameters.Clear();

                                    strBuilder.Append("INSERT INTO AccRecordDetail(RecordID,SEQ,ItemID,DepNo,Notes,DAmount,cAmount) ");
                                    strBuilder.Append(" VALUES (@RecordID,@SEQ,@ItemID,@DepNo,@Notes,@DAmount,@cAmount) ");
                                    objCmd.CommandText = strBuilder.ToString();
                                    objCmd.Parameters.AddWithValue("@RecordID", DetailRow["RecordID"]);
                                    objCmd.Parameters.AddWithValue("@SEQ", DetailRow["SEQ"]);
                                    objCmd.Parameters.AddWithValue("@ItemID", DetailRow["ItemID"]);
                                    objCmd.Parameters.AddWithValue("@DepNo", DetailRow["DepNo"]);
                                    objCmd.Parameters.AddWithValue("@Notes", DetailRow["Notes"]);
                                    objCmd.Parameters.AddWithValue("@DAmount", DetailRow["DAmount"]);
                                    objCmd.Parameters.AddWithValue("@cAmount", DetailRow["cAmount"]);
                                    objCmd.ExecuteNonQuery();
                                    strBuilder.Remove(0, strBuilder.Length);
                                }

                                objTran.Commit();
                                conn.Close();
                                return true;
                            }
                            catch (System.Data.SQLite.SQLiteException ex)
                            {
                                SetErrorMsg(ex.Message);
                                objTran.Rollback();
                                return false;
                            }
                            catch (Exception ex)
                            {
                                SetErrorMsg(ex.Message);
                                objTran.Rollback();
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the transaction, such as opening the connection or a
                // missing master row, get the "#0007" suffix on their message.
                SetErrorMsg(ex.Message.ToString() + "#0007");
                return false;
            }
        }
        #endregion
        /// <summary>
        /// Does no database work and always reports success.
        /// </summary>
        public override bool RunVoidData(System.Data.DataSet inDS)
        {
            return true;
        }
        #region public override bool CheckDuplicate(string xValue)
        /// <summary>
        /// Returns whatever Utility.RunCheckDuplicate gives for the AccRecord table. RunAddData
        /// reads a false result as a duplicate.
        /// </summary>
        public override bool CheckDuplicate(string xValue)
        {
            return objUti.RunCheckDuplicate("AccRecord", xValue);
        }
        #endregion

        #region 共同使用
        #region  public string AddID(string strCriterial)
        /// <summary>
        /// 自動編成新編號的代碼
        /// 帶入規則字串
        /// </summary>
        /// <param name="strCriterial"></param>
        /// <returns></returns>
        public string AddID(string strCriterial)
        {
            // The next ID is taken from the largest stored RecordID. The criteria string is used
            // only when no ID could be derived that way.
            Utility ObjUti = new Utility();
            SQLiteConnection conn = new SQLiteConnection(ConnectionString);
            SQLiteDataReader dr;
            StringBuilder strBuilder = new StringBuilder();

            string NewID = "";

            strBuilder.Remove(0, strBuilder.Length);

            strBuilder.Append("SELECT MAX(RecordID) AS MaxID  From AccRecord  ");
            // Trim runs before the try, so a null strCriterial throws here rather than being
            // caught below.
            strCriterial = strCriterial.Trim();
            try
            {
                conn.Open();
                SQLiteCommand cmm = new SQLiteCommand(strBuilder.ToString(), conn);
                dr = cmm.ExecuteReader();
                if (dr.Read())
                {
                    // MAX over an empty table returns NULL, which arrives as DBNull. NewID then
                    // stays "" and the fallback below applies.
                    if (dr["MaxID"].GetType() != typeof(DBNull))
                    {
                        NewID = dr["MaxID"].ToString().Trim();
                        // The trimmed maximum ID goes through AutoIncreseNo, and its result
                        // becomes the proposed ID.
                        NewID = ObjUti.AutoIncreseNo(NewID);
                    }
                }
                dr.Close();
                conn.Close();
            }
            catch (Exception ex)
            {
                // On a query error, the message is recorded and NewID is still "", so the method
                // returns a fallback ID instead of throwing.
                SetErrorMsg(ex.Message);
            }
            // Example: on an empty table, a criteria of "" gives "0001". A criteria of " 12 " is
            // trimmed to "12" and then passed to FullString with length 4.
            if (NewID == "")
            {
                if (strCriterial == "")
                {
                    NewID = "0001";
                }
                else
                {
                    NewID = strCriterial;
                    NewID = ObjUti.FullString(NewID, 4);

                }
            }
            return NewID;
        }
        #endregion

        #region 20130714 複雜匯入_new
        #region public bool AddRecordMaster
        /// <summary>
        /// Inserts one header row right away with its own connection and no transaction. It also
        /// does no duplicate check, so a failed insert is reported only through the false return
        /// and LastErrorMessage.
        /// </summary>
        public bool AddRecordMaster(
            string recordID,
            string recordName,
            string voucherType
            )
        {
            using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
            {
                using (SQLiteCommand objCmd = new SQLiteCommand())
                {
                    try
                    {
                        objCmd.Connection = conn;
                        conn.Open();
                        SetSQLitePRAGMA(objCmd);
                        StringBuilder strBuilder = new StringBuilder();
                        strBuilder.Remove(0, strBuilder.Length);

                        strBuilder.Append("INSERT INTO AccRecord(RecordID,RecordName,VoucherType) VALUES (@RecordID,@RecordName,@VoucherType) ");
                        objCmd.CommandText = strBuilder.ToString();
                        objCmd.Parameters.AddWithValue("@RecordID", recordID);
                        objCmd.Parameters.AddWithValue("@RecordName", recordName);
                        objCmd.Parameters.AddWithValue("@VoucherType", voucherType);
                        objCmd.ExecuteNonQuery();
                        // Close is reached only on success. On an exception, the using blocks
                        // still dispose the connection and the command.
                        conn.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        LastErrorMessage = ex.Message;
                        return false;
                    }
                }
            }
        }
        #endregion

        #region  public bool AddRecordDetail
        /// <summary>
        /// Inserts one line row, committed on its own. A later failure in the same import does not
        /// undo lines that were already written, because nothing groups these calls into a
        /// transaction.
        /// </summary>
        public bool AddRecordDetail(
     string recordID,
     int SEQ,
     string itemID,
     string depNo,
     string notes,
     double dAmount,
     double cAmount)
        {
            using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
            {
                using (SQLiteCommand objCmd = new SQLiteCommand())
                {
                    try
                    {
                        objCmd.Connection = conn;
                        conn.Open();
                        SetSQLitePRAGMA(objCmd);
                        StringBuilder strBuilder = new StringBuilder();
                        strBuilder.Remove(0, strBuilder.Length);
                        // The SQL uses @CAmount while the Run* methods use @cAmount. Within this
                        // statement the placeholder and the binding below use the same spelling.
                        strBuilder.Append("INSERT INTO AccRecordDetail(RecordID,SEQ,ItemID,DepNo,Notes,DAmount,cAmount) VALUES (@RecordID,@SEQ,@ItemID,@DepNo,@Notes,@DAmount,@CAmount) ");
                        objCmd.CommandText = strBuilder.ToString();
                        objCmd.Parameters.AddWithValue("@RecordID", recordID);
                        objCmd.Parameters.AddWithValue("@SEQ", SEQ);
                        objCmd.Parameters.AddWithValue("@ItemID", itemID);
                        objCmd.Parameters.AddWithValue("@DepNo", depNo);
                        objCmd.Parameters.AddWithValue("@Notes", notes);
                        // The amounts are bound as doubles, so the values are stored as given,
                        // with no rounding in this method.
                        objCmd.Parameters.AddWithValue("@DAmount", dAmount);
                        objCmd.Parameters.AddWithValue("@CAmount", cAmount);
                        objCmd.ExecuteNonQuery();
                        conn.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        LastErrorMessage = ex.Message;
                        return false;
                    }
                }
            }
        }
        #endregion
        #endregion


        #endregion
    }
}
