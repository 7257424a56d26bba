/*
 * Loads vouchers and their detail lines from AccVoucher and AccVoucherDetail into a typed DataSet,
 * filtered by an ID range, a date range and an optional voucher type, and writes edits back
 * through the same two data adapters. Callers set the filter properties on the shared instance and
 * call CreateDataSet, which fills the tables and builds the insert, update and delete commands.
 * Changes then go through the Run* or Update methods, which reuse those adapters. AddID proposes
 * the next voucher number from a date prefix and the largest stored ID that shares it, and two
 * stored-procedure lookups return detail data for one voucher or record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ACCDAL;

namespace ACCPub
{
    /// <summary>
    /// The filter fields keep their values between calls, so a later CreateDataSet reuses whatever
    /// bounds were last set.
    /// </summary>
    public class VOU100: DALBase
    {
        /// <summary>
        /// Created afresh by each CreateDataSet and given their write commands by SetSqlCommand;
        /// every update method dereferences them, so CreateDataSet must run first.
        /// </summary>
        private SqlDataAdapter sdaMaster;
        private SqlDataAdapter sdaDetail;
        /// <summary>
        /// Held by GetProfile, so all of its callers share one instance and therefore one set of
        /// filters and adapters.
        /// </summary>
        static VOU100 MyProfile;
        // 查詢條件
        private string mStrBegID;
        private string mStrEndID;
        private string mstrBegDate;
        private string mstrEndDate;
        private string mStrType;
        private Utility objUti;
        private const string MasterTableName = "AccVoucher";
        private const string DetailTableName = "AccVoucherDetail";

        /// <summary>
        /// The defaults select every voucher: an empty lower ID, an upper ID of character 255,
        /// dates from 1911/1/1 to 9999/12/31, and no type filter.
        /// </summary>
        public VOU100()
            : base()
        {
            mStrBegID = "";
            mStrEndID = Strings.Chr(255).ToString();
            mstrBegDate = "1911/1/1";
            mstrEndDate = "9999/12/31";
            mStrType = "";
            objUti = new Utility();
        }

        public static VOU100 GetProfile()
        {
            if (MyProfile == null)
                MyProfile = new VOU100();
            return MyProfile;
        }

        public string BegID
        {
            set { mStrBegID = value; }
        }

        /// <summary>
        /// Character 255 is appended so that IDs which start with the given end value and continue
        /// with characters sorting below it still fall inside the inclusive range; e.g. an end of
        /// "2024" also admits "202401150001" when digits sort below that character.
        /// </summary>
        public string EndID
        {
            set { mStrEndID = value + Strings.Chr(255); }
        }

        public string BegDate
        {
            set
            {
                // A value that is not a date falls back to the widest lower bound; the result is
                // reformatted as a short-date string and later passed as a string into a DateTime
                // parameter.
                mstrBegDate = Convert.ToString(Interaction.IIf(Information.IsDate(value), value, "1911/1/1"));
                mstrBegDate = Strings.Format(mstrBegDate, "Short Date");
            }
        }

        /// <summary>
        /// Same fallback as BegDate, with the upper bound 9999/12/31; the bound is a date with no
        /// time part and is compared with &lt;= in both queries.
        /// </summary>
        public string EndDate
        {
            set
            {
                mstrEndDate = Convert.ToString(Interaction.IIf(Information.IsDate(value), value, "9999/12/31"));
                mstrEndDate = Strings.Format(mstrEndDate, "Short Date");
            }
        }

        public string Type
        {
            // "0" is treated as no type, which removes the VoucherType condition from both
            // queries.
            set { mStrType = Convert.ToString(Interaction.IIf(value == "0", "", value)); }
        }

        /// <summary>
        /// Runs the master query, then the detail query with the same bounds, links the two tables
        /// on VoucherID, and finally builds the write commands; this order matters because
        /// SetSqlCommand assigns commands to the adapters created here.
        /// </summary>
        public override DataSet CreateDataSet()
        {
            dsVOU100 ds = new dsVOU100();
            #region SqlDataAdapter
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            sbSQL.Remove(0, sbSQL.Length);

            sbSQL.Append("select VoucherID,VoucherType,VoucherDate,Status,SysUser,SysDate,AppUser,AppDate,Amount,Notes,Source,VouCount from AccVoucher ");
            sbSQL.Append(" WHERE VoucherID >=@BegID And VoucherID <=@EndID ");
            sbSQL.Append(" AND VoucherDate >=@BegDate And VoucherDate <=@EndDate ");
            // The @Type parameter is added regardless, but only this clause references it, so an
            // empty type leaves it unused.
            if (mStrType != "")
                sbSQL.Append(" AND VoucherType=@Type ");
            // Newest vouchers come first; within one date, the higher ID is listed first.
            sbSQL.Append(" ORDER BY VoucherDate DESC,VoucherID DESC;");

            sdaMaster = new SqlDataAdapter(sbSQL.ToString(), ConnectionString);
            SqlParameterCollection ParaMaster = sdaMaster.SelectCommand.Parameters;
            ParaMaster.Add("@BegID", SqlDbType.VarChar, 12).Value = mStrBegID;
            ParaMaster.Add("@EndID", SqlDbType.VarChar, 12).Value = mStrEndID;
            ParaMaster.Add("@BegDate", SqlDbType.DateTime, 8).Value = mstrBegDate;
            ParaMaster.Add("@EndDate", SqlDbType.DateTime, 8).Value = mstrEndDate;
            ParaMaster.Add("@Type", SqlDbType.VarChar, 1).Value = mStrType;
            ParaMaster = null;
            sdaMaster.Fill(ds, MasterTableName);

            // 傳票明細
            sbSQL.Remove(0, sbSQL.Length);

            // Details are joined to AccVoucher and filtered with the master criteria, so only
            // lines of the vouchers just loaded are read; the left joins keep lines whose
            // department or account item has no match, leaving DepName or ItemChineseName null.
            sbSQL.Append("SELECT AccVoucherDetail.*,Department.DepName,AccItem.ItemChineseName FROM AccVoucherDetail ");
            sbSQL.Append(" INNER JOIN AccVoucher ON AccVoucher.VoucherID = AccVoucherDetail.VoucherID ");
            sbSQL.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail.DepNo = Department.DepNo ");
            sbSQL.Append(" LEFT  OUTER JOIN AccItem ON AccVoucherDetail.ItemID = AccItem.ItemID ");
            sbSQL.Append(" WHERE AccVoucher.VoucherID >=@BegID And AccVoucher.VoucherID <=@EndID ");
            sbSQL.Append(" AND AccVoucher.VoucherDate >=@BegDate And AccVoucher.VoucherDate <=@EndDate ");
            if (mStrType != "")
                sbSQL.Append(" AND AccVoucher.VoucherType=@Type ");
            // Lines are grouped by voucher and kept in SEQ order.
            sbSQL.Append(" ORDER BY AccVoucherDetail.VoucherID,AccVoucherDetail.SEQ;");

            sdaDetail = new SqlDataAdapter(sbSQL.ToString(), ConnectionString);
            SqlParameterCollection ParaDetail = sdaDetail.SelectCommand.Parameters;
            ParaDetail.Add("@BegID", SqlDbType.VarChar, 12).Value = mStrBegID;
            ParaDetail.Add("@EndID", SqlDbType.VarChar, 12).Value = mStrEndID;
            ParaDetail.Add("@BegDate", SqlDbType.DateTime, 8).Value = mstrBegDate;
            ParaDetail.Add("@EndDate", SqlDbType.DateTime, 8).Value = mstrEndDate;
            ParaDetail.Add("@Type", SqlDbType.VarChar, 1).Value = mStrType;
            ParaDetail = null;
            sdaDetail.Fill(ds, DetailTableName);

            DataTable parentTable = ds.Tables[MasterTableName];
            DataTable childTable = ds.Tables[DetailTableName];
            string parentKey = "VoucherID";
            string relationName = "MasterDetail";
            // The relation is built from the two filled tables, keyed on VoucherID and named
            // MasterDetail.
            DataRelation relation = CreateDataRelation(parentTable, childTable, parentKey, relationName);

            ds.Relations.Add(relation);
            sdaDetail.Fill(ds, "AccVoucher.MasterDetail");

            SetSqlCommand();

            return ds;

            #endregion SqlDataAdapter
        }

        /// <summary>
        /// Builds the insert, update and delete commands for both adapters on one shared connection
        /// object; the connection is open here only while the commands are assembled, and
        /// DataAdapter.Update opens it again when it finds it closed.
        /// </summary>
        protected override void SetSqlCommand()
        {
            SqlCommand cmd;
            SqlConnection cn;
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();
            cn = new SqlConnection(ConnectionString);
            cn.Open();
            // Master
            sbSQL.Remove(0, sbSQL.Length);
            sbSQL.Append("INSERT INTO AccVoucher(VoucherID,VoucherDate,VoucherType,Status,SysUser,SysDate,Amount,Notes,Source,VouCount)");
            sbSQL.Append(" VALUES (@VoucherID,@VoucherDate,@VoucherType,@Status,@SysUser,@SysDate,@Amount,@Notes,@Source,@VouCount) ");

            cmd = new SqlCommand(sbSQL.ToString(), cn);
            AddMasterParameters(cmd);   //參數加入	
            sdaMaster.InsertCommand = cmd;

            sbSQL.Remove(0, sbSQL.Length);
            sbSQL.Append("DELETE FROM AccVoucher Where VoucherID=@VoucherID");

            cmd = new SqlCommand(sbSQL.ToString(), cn);
            cmd.Parameters.Add("@VoucherID", SqlDbType.VarChar, 12, "VoucherID");
            // Deleted rows are located by their original VoucherID, since a deleted DataRow has no
            // current values to read.
            cmd.Parameters["@VoucherID"].SourceVersion = DataRowVersion.Original;

            sdaMaster.DeleteCommand = cmd;

            sbSQL.Remove(0, sbSQL.Length);
            sbSQL.Append("UPDATE AccVoucher set ");
            // VoucherID and Source are not in the SET list, so an update never changes a voucher's
            // key or source; the @VoucherID and @Source parameters added by AddMasterParameters
            // are simply not referenced.
            sbSQL.Append("VoucherDate=@VoucherDate,VoucherType=@VoucherType,Status=@Status,SysUser=@SysUser,SysDate=@SysDate,Amount=@Amount,Notes=@Notes,VouCount=@VouCount");
            sbSQL.Append(" Where VoucherID=@oldID");

            cmd = new SqlCommand(sbSQL.ToString(), cn);
            AddMasterParameters(cmd);   //參數加入	
            // @oldID takes the VoucherID as first loaded, so the WHERE clause finds the stored row
            // even if the key column was edited in the DataSet.
            cmd.Parameters.Add(new SqlParameter("@oldID", SqlDbType.VarChar, 12, ParameterDirection.Input, false, 0, 0, "VoucherID", DataRowVersion.Original, null));

            sdaMaster.UpdateCommand = cmd;

            // Detail
            sbSQL.Remove(0, sbSQL.Length);
            sbSQL.Append("INSERT INTO AccVoucherDetail(VoucherID,SEQ,ItemID,DepNo,Notes,DAmount,CAmount)");
            sbSQL.Append(" VALUES (@VoucherID,@SEQ,@ItemID,@DepNo,@Notes,@DAmount,@CAmount) ");

            cmd = new SqlCommand(sbSQL.ToString(), cn);
            AddDetailParameters(cmd);   //參數加入	
            sdaDetail.InsertCommand = cmd;

            sbSQL.Remove(0, sbSQL.Length);
            sbSQL.Append("DELETE FROM AccVoucherDetail Where VoucherID=@VoucherID and SEQ=@SEQ");

            cmd = new SqlCommand(sbSQL.ToString(), cn);
            cmd.Parameters.Add("@VoucherID", SqlDbType.VarChar, 12, "VoucherID");
            cmd.Parameters.Add("@SEQ", SqlDbType.Int, 4, "SEQ");
            cmd.Parameters["@VoucherID"].SourceVersion = DataRowVersion.Original;
            // Detail rows are keyed by VoucherID plus SEQ, and both are read from original values
            // for the same reason as the master delete.
            cmd.Parameters["@SEQ"].SourceVersion = DataRowVersion.Original;

            sdaDetail.DeleteCommand = cmd;

            sbSQL.Remove(0, sbSQL.Length);
            sbSQL.Append("UPDATE AccVoucherDetail set ");
            sbSQL.Append("DepNo=@DepNo,ItemID=@ItemID,Notes=@Notes,DAmount=@DAmount,CAmount=@CAmount");
            // Only department, item, notes and the two amounts can change; the key pair is matched
            // on its original values through @oldID and @oldSEQ.
            sbSQL.Append(" Where VoucherID=@oldID and SEQ=@oldSEQ");

            cmd = new SqlCommand(sbSQL.ToString(), cn);
            AddDetailParameters(cmd);   //參數加入	
            cmd.Parameters.Add(new SqlParameter("@oldID", SqlDbType.VarChar, 12, ParameterDirection.Input, false, 0, 0, "VoucherID", DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@oldSEQ", SqlDbType.Int, 4, ParameterDirection.Input, false, 0, 0, "SEQ", DataRowVersion.Original, null));

            sdaDetail.UpdateCommand = cmd;
            cn.Close();
        }

        /// <summary>
        /// Binds each master parameter to the same-named DataSet column at its current row version;
        /// both the insert and update commands use it.
        /// </summary>
        protected override void AddMasterParameters(SqlCommand cmd)
        {
            cmd.Parameters.Add(new SqlParameter("@VoucherID", SqlDbType.VarChar, 12, "VoucherID"));
            cmd.Parameters.Add(new SqlParameter("@VoucherDate", SqlDbType.DateTime, 8, "VoucherDate"));
            cmd.Parameters.Add(new SqlParameter("@VoucherType", SqlDbType.VarChar, 1, "VoucherType"));
            cmd.Parameters.Add(new SqlParameter("@Status", SqlDbType.VarChar, 1, "Status"));
            cmd.Parameters.Add(new SqlParameter("@SysUser", SqlDbType.VarChar, 10, "SysUser"));
            cmd.Parameters.Add(new SqlParameter("@SysDate", SqlDbType.DateTime, 8, "SysDate"));
            cmd.Parameters.Add(new SqlParameter("@Amount", SqlDbType.Decimal, 13, "Amount"));
            cmd.Parameters.Add(new SqlParameter("@Notes", SqlDbType.NVarChar, 200, "Notes"));
            cmd.Parameters.Add(new SqlParameter("@Source", SqlDbType.NVarChar, 50, "Source"));
            cmd.Parameters.Add(new SqlParameter("@VouCount", SqlDbType.Int, 4, "VouCount"));
        }

        /// <summary>
        /// Detail counterpart of AddMasterParameters; the amounts use the full SqlParameter
        /// constructor to set precision 28 and scale 0 explicitly, while the master Amount leaves
        /// them unset.
        /// </summary>
        protected override void AddDetailParameters(SqlCommand cmd)
        {
            cmd.Parameters.Add(new SqlParameter("@VoucherID", SqlDbType.VarChar, 12, "VoucherID"));
            cmd.Parameters.Add(new SqlParameter("@SEQ", SqlDbType.Int, 4, "SEQ"));
            cmd.Parameters.Add(new SqlParameter("@ItemID", SqlDbType.VarChar, 12, "ItemID"));
            cmd.Parameters.Add(new SqlParameter("@DepNo", SqlDbType.VarChar, 10, "DepNo"));
            cmd.Parameters.Add(new SqlParameter("@Notes", SqlDbType.VarChar, 200, "Notes"));
            cmd.Parameters.Add(new SqlParameter("@DAmount", SqlDbType.Decimal, 13, ParameterDirection.Input, false, 28, 0, "DAmount", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@CAmount", SqlDbType.Decimal, 13, ParameterDirection.Input, false, 28, 0, "CAmount", DataRowVersion.Current, null));
        }

        /// <summary>
        /// Returns a proposed next VoucherID. The prefix comes from strCriterial read as a date, or
        /// from today when it is empty; if strCriterial is neither empty nor a date, the prefix
        /// stays empty and the largest ID in the whole table is used. When no stored ID matches or
        /// the query fails, the prefix padded by FullString to 12 characters is returned instead.
        /// </summary>
        public string AddID(string strCriterial)
        {
            // 流水號自動編號
            SqlCommand cmd;
            SqlConnection cn;
            string strSQL;
            string strDateID;
            int intLeft;
            String strCurrentID = "";
            strDateID = "";
            if (strCriterial == "")
                strDateID = objUti.AutoDateToString(DateAndTime.Today);
            else
            {
                if (Information.IsDate(strCriterial))
                    strDateID = objUti.AutoDateToString(DateType.FromString(strCriterial));
            }

            // The empty check comes first so that Substring(0, 4) never runs on an empty prefix.
            // Style E rewrites the first four characters as a year minus 1911, e.g. "20240115"
            // gives 2024 − 1911 = 113 and becomes "1130115"; style S keeps only the last six
            // characters.
            if (strDateID != "" && objUti.GetParValue("accDateStyle") == "E")
                strDateID = string.Format("{0}{1}", Math.Round(DoubleType.FromString(strDateID.Substring(0, 4)) - 1911, 0), strDateID.Substring(4));
            else if (Conversions.ToString(objUti.GetParValue("accDateStyle")) == "S")
                strDateID = Strings.Right(strDateID, 6);

            // The prefix length sets how many leading characters of VoucherID the query compares,
            // e.g. 7 for "1130115".
            intLeft = Strings.Len(strDateID);
            try
            {
                cn = new SqlConnection(ConnectionString);
                cn.Open();
                strSQL = "";
                strSQL = (string)(Operators.ConcatenateObject(strSQL, "SELECT Max(VoucherID) As MaxID FROM AccVoucher "));
                if (strDateID != "")
                    strSQL = (string)(Operators.ConcatenateObject(strSQL, "WHERE LEFT(VoucherID," + intLeft + ") = @DateID "));
                cmd = new SqlCommand(strSQL, cn);
                if (strDateID != "")
                    cmd.Parameters.Add("@DateID", SqlDbType.VarChar, 12).Value = strDateID;
                // The aggregate returns a single row; MaxID is DBNull when no VoucherID matches
                // the prefix, which leaves strCurrentID empty.
                SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (dr.Read())
                {
                    if (!(dr["MaxID"] is DBNull))
                    {            // 不是Null
                        strCurrentID = dr.GetString(0);
                        // The next number is derived from the largest existing ID by
                        // AutoIncreseNo.
                        strCurrentID = objUti.AutoIncreseNo(strCurrentID);
                    }
                }
                dr.Close();
                cn.Close();
            }

            catch (Exception e)
            {
                // Errors are shown to the user and not rethrown; execution continues to the prefix
                // fallback below.
                string strMsg = e.Message;
                MessageBox.Show(e.Message, "訊息", MessageBoxButtons.OK);
            }

            if (Conversions.ToString(strCurrentID) == "")
            {
                strCurrentID = strDateID;
                strCurrentID = objUti.FullString(strCurrentID, 12);
            }
            return strCurrentID;
        }

        /// <summary>
        /// Fills a DataSet from the sp_SelectVoucherDetail stored procedure for one voucher ID; a
        /// failing fill is reported in a message box, and the possibly empty DataSet is still
        /// returned.
        /// </summary>
        public DataSet SelectVoucherDetail(string ID)
        {
            SqlCommand cmd;
            SqlConnection cn = new SqlConnection(ConnectionString);
            cmd = new SqlCommand("sp_SelectVoucherDetail", cn);
            DataSet ds;
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            ds = new DataSet();

            // Because the connection is opened before Fill, Fill leaves it open, so it is closed
            // explicitly below.
            cn.Open();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@VoucherID", ID);

            try
            {
                sda.Fill(ds);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "訊息", MessageBoxButtons.OK);
            }

            cmd = null;
            cn.Close();

            return ds;
        }

        public DataSet SelectRecordDetail(string ID)
        {
            SqlCommand cmd;
            SqlConnection cn = new SqlConnection(ConnectionString);
            cmd = new SqlCommand("sp_SelectRecordDetail", cn);
            DataSet ds;
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            ds = new DataSet();

            cn.Open();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@RecordID", ID);

            try
            {
                sda.Fill(ds);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "訊息", MessageBoxButtons.OK);
            }

            cmd = null;
            cn.Close();

            return ds;
        }
        #region "Run Update "
        /// <summary>
        /// Adds go through UpdateDataSet, which writes master rows before detail rows so that a new
        /// voucher exists before its lines are inserted.
        /// </summary>
        protected override bool RunAddData(ref DataSet inDS)
        {
            try
            {
                // 執行更新
                return UpdateDataSet(ref inDS);
            }
            catch (Exception ex)
            {
                SetErrorMsg(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sends detail changes before master changes, the reverse of UpdateDataSet, so lines of a
        /// removed voucher are deleted before the voucher row itself. A table with no pending
        /// changes is skipped; any failure is recorded through SetErrorMsg and returns false.
        /// </summary>
        protected override bool RunDeleteData(ref DataSet inDS)
        {

            try
            {
                // Detail

                if (inDS.Tables[DetailTableName].GetChanges() != null)
                {
                    sdaDetail.Update(inDS, DetailTableName);    // Detail
                }

                // Master

                if (inDS.Tables[MasterTableName].GetChanges() != null)
                {
                    sdaMaster.Update(inDS, MasterTableName);    // Master
                }
            }
            catch (Exception ex)
            {
                SetErrorMsg(ex.Message);
                return false;
            }


            return true;
        }

        /// <summary>
        /// Modifications take the same master-then-detail path as RunAddData.
        /// </summary>
        protected override bool RunModifyData(ref DataSet inDS)
        {
            try
            {
                // 執行更新
                return UpdateDataSet(ref inDS);
            }
            catch (Exception ex)
            {
                SetErrorMsg(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns false when inDS is null or either Update throws; a missing table also ends here,
        /// since calling GetChanges on a null table throws. If the master update succeeds and the
        /// detail update then throws, the master changes already sent stay written, as the two
        /// calls are not wrapped in one transaction.
        /// </summary>
        protected override bool UpdateDataSet(ref DataSet inDS)
        {
            bool blnRet = false;
            if (inDS != null)
            {
                try
                {
                    if (inDS.Tables[MasterTableName].GetChanges() != null)
                    {
                        sdaMaster.Update(inDS, MasterTableName);    // Master
                    }
                    if (inDS.Tables[DetailTableName].GetChanges() != null)
                    {
                        sdaDetail.Update(inDS, DetailTableName);    // Detail
                    }
                    blnRet = true;
                }
                catch (Exception ex)
                {
                    SetErrorMsg(ex.Message);
                    blnRet = false;
                }
            }
            return blnRet;
        }

        /// <summary>
        /// Writes only the master table and reports success only when at least one row was
        /// affected, so a DataSet with no pending master changes returns false. Exceptions,
        /// including those from a null inDS, are recorded through SetErrorMsg and also give false.
        /// </summary>
        public bool UpdateMaster(ref DataSet inDS)
        {
            bool blnRet = false;
            int cnt = 0;
            try
            {

                //make sure we have a dataset to use
                DataTable dt = inDS.Tables[MasterTableName];

                //call update passing the changed rows
                if ((dt != null))
                {
                    cnt = sdaMaster.Update(dt);
                }
                blnRet = (cnt > 0);
            }
            catch (Exception ex)
            {
                SetErrorMsg(ex.Message);
            }
            return blnRet;
        }
        #endregion "Run Update "
        /// <summary>
        /// Delegates the duplicate check to Utility against the AccVoucher table.
        /// </summary>
        public override bool CheckDuplicate(string xValue)
        {
            // 檢查是否有重複資料
            return (objUti.RunCheckDuplicate(MasterTableName, xValue));
        }
    }
}
