/*
 * Reads and writes accounting vouchers, each a master row in AccVoucher plus detail lines in
 * AccVoucherDetail, where every table name ends in a standard suffix such as AccStandard. Callers
 * set filter properties on the shared instance from GetProfile: ID range, date range, type, void
 * flag and detail-note text. CreateDataSet and PrintDataSet then read those fields to build
 * parameterised queries. CreateDataSet also splits a date range that crosses a logged switch of
 * standard between the old and new tables, and relates master to detail by VoucherID and Standard.
 * RunAddData, RunUpdateData, RunDeleteData and RunVoidData each write an incoming
 * VOU100Master/VOU100Detail DataSet in one SQLite transaction and report failure as false plus
 * SetErrorMsg. Other members issue voucher numbers, load lookup tables, test item flags and switch
 * dates, and replace the Customer and Supplier tables from imported rows.
 */
using com.jalroNex.IFComponents.IFMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Text;
using ACCBLL;
using ACCDAL;
using ACCDAL.ProcessDAL;


namespace ACCPub.VOU
{
    /// <summary>
    /// 傳票檔維護作業
    /// </summary>
    public class VOU100 : DALBase
    {

        #region 欄位名稱定義
        /// <summary>
        /// Standard suffix used only by PrintDataSet. While it is empty, the AccStandardForReport
        /// property reads back the inherited AccStandard instead.
        /// </summary>
        private string mAccStandardForReport = "";
        /// <summary>
        /// Shared instance handed out by GetProfile, created when the type is first used. Filter
        /// values set through it stay in place for every later caller until they are set again.
        /// </summary>
        private static VOU100 MyProfile = new VOU100();
        #endregion

        #region 屬性設定

        /// <summary>
        /// Returns the shared instance and creates one only when the static field is null. No code
        /// in this class clears that field, so every call returns the same object. Filters that one
        /// screen sets are therefore still active when another screen calls CreateDataSet.
        /// </summary>
        public static VOU100 GetProfile()
        {
            if (MyProfile == null)
            {
                MyProfile = new VOU100();
            }
            return MyProfile;
        }


        /// <summary>
        /// 起始傳票編號
        /// </summary>
        public string BegID
        {
            set
            {
                // Stored as given. An empty string removes the lower voucher-ID bound, because
                // every query pairs the comparison with an OR @BegID='' test.
                mStrBegID = value;
            }
            get
            {
                return mStrBegID;
            }
        }
        public string EndID
        {
            set
            {
                // Write-only. An empty value removes the upper ID bound in the same way BegID
                // does, so two empty IDs mean any voucher number.
                mStrEndID = value;
            }
        }

        public string BegDate
        {
            set
            {
                // A failed parse shows an error box and raises no exception. The field then keeps
                // its previous value.
                if (!Parser.ParseStringToMinDateString(value, ref mstrBegDate))
                {
                    IFMessage.Show("於轉換起始日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
            get
            {
                // Returns the normalised text written by the parser. If no value has ever parsed,
                // it returns the default of January 1 of Parser.MinDateYear. CreateDataSet and
                // PrintDataSet later pass this text to DateTime.Parse.
                return mstrBegDate;
            }
        }

        public string EndDate
        {
            set
            {
                // Same pattern as BegDate but with the max-date parser. A failed parse keeps the
                // previous end date, which starts as December 31 of Parser.MaxDateYear.
                if (!Parser.ParseStringToMaxDateString(value, ref mstrEndDate))
                {
                    IFMessage.Show("於轉換結束日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
            get
            {
                return mstrEndDate;
            }
        }
        public string Type
        {
            set
            {
                // "0" is stored as empty, and an empty @Type makes every VoucherType test pass. So
                // "0" selects all voucher types, while any other value such as "2" keeps only
                // vouchers whose VoucherType equals it.
                mStrType = value == "0" ? "" : value;
            }
        }

        public bool Void
        {
            set
            {
                // False by default. While false, every query in CreateDataSet and PrintDataSet
                // appends IsVoid='0' and leaves voided vouchers out. When true, that clause is not
                // appended and voided vouchers are listed too.
                mVoid = value;
            }
        }
        public string DetailNotes
        {
            set
            {
                // Stored untrimmed. CreateDataSet trims it, and only a non-blank result starts the
                // preliminary note search that narrows the voucher list.
                mStrDetailNotes = value;
            }
        }
        public string AccStandardForReport
        {
            get
            {
                // Falls back to AccStandard while the field is empty, so PrintDataSet uses the
                // current standard if no report standard was ever set.
                return mAccStandardForReport == "" ? AccStandard : mAccStandardForReport;
            }
            set
            {
                // An empty assignment stores AccStandard's value at that moment. If AccStandard
                // changes later, the stored string does not follow. A non-empty value is stored
                // verbatim and becomes part of every table name that PrintDataSet queries.
                mAccStandardForReport = value == "" ? AccStandard : value;
            }
        }
        #endregion

        /// <summary>
        /// 建構子定義
        /// </summary>
        public VOU100()
        {
        }

        private string mStrBegID = "";
        private string mStrEndID = "";
        /// <summary>
        /// The default range runs from January 1 of Parser.MinDateYear to December 31 of
        /// Parser.MaxDateYear. An unset date filter therefore covers the parser's whole span.
        /// </summary>
        private string mstrBegDate = Parser.MinDateYear + "/1/1";
        private string mstrEndDate = Parser.MaxDateYear + "/12/31";
        /// <summary>
        /// Empty means no type filter. The Type setter writes "" here for the input "0".
        /// </summary>
        private string mStrType = "";
        private string mStrDetailNotes = "";

        /// <summary>
        /// Helper used by AddID, CheckDuplicate and the two standard-switch checks. It reads
        /// parameters such as accMon and accDateStyle, formats dates and computes the next voucher
        /// number.
        /// </summary>
        private Utility objUti = new Utility();
        /// <summary>
        /// Names that CreateDataSet and PrintDataSet give their result tables, and under which the
        /// Run methods look up rows in the incoming DataSet. Both directions must use the same
        /// names.
        /// </summary>
        private const string MasterTableName = "VOU100Master";
        private const string DetailTableName = "VOU100Detail";
        /// <summary>
        /// Backing field for the Void setter. False, the default, filters voided vouchers out.
        /// </summary>
        private bool mVoid;
        /// <summary>
        /// 將Datatable建置出D/S關聯性資料
        /// </summary>
        /// <returns>回傳關聯性資料集</returns>
        public override DataSet CreateDataSet()
        {
            // myView gets numbered per-switch tables (VOU100Master1, VOU100Detail1, then ...2).
            // myView1 collects note-search hits. myView2 is the DataSet that is finally returned.
            // myDataSet only holds the switch log.
            DataSet myView = new DataSet();
            DataSet myView1 = new DataSet();
            DataSet myView2 = new DataSet();
            DataSet myDataSet = new DataSet();
            StringBuilder mySqlSelect = new StringBuilder();
            StringBuilder mySqlSelectMaster = new StringBuilder();
            StringBuilder mySqlSelectDetail = new StringBuilder();
            Utility myUti = new Utility();
            // Distinct voucher IDs whose detail notes matched. It is filled by the note searches
            // and never cleared inside this call, so with two switches in range the second pass
            // also restricts by IDs found in the first.
            List<string> VoucherIDList = new List<string>();
            // Counts logged switches whose date falls inside the requested range. After the loop
            // it picks the path: 0 queries the current standard alone, 1 copies one pair of
            // tables, and more merges the first two pairs.
            int n = 0;
            try
            {
                //第一次建立關聯性資料
                mySqlSelect.Remove(0, mySqlSelect.Length);
                // Each row found records one switch of accounting standard. DoneAccYear gives its
                // year, Note names the old and new suffixes, and OldDecime is carried into the
                // old-standard result rows.
                mySqlSelect.Append("SELECT * FROM CloseAccountLog WHERE Event='進行切換會計準則'");
                SQLiteDataAdapter StandardChangeDataAdapter = new SQLiteDataAdapter(mySqlSelect.ToString(), ConnectionString);
                StandardChangeDataAdapter.Fill(myDataSet, "TrunStandardLog");
                StandardChangeDataAdapter.Dispose();
                foreach (DataRow StandardChangeRow in myDataSet.Tables["TrunStandardLog"].Rows)
                {
                    // The switch date is DoneAccYear, the accMon parameter and day 1. For example,
                    // DoneAccYear 2013 with accMon 7 gives 2013/07/01. The queries below read rows
                    // dated before it from the old tables and rows on or after it from the new
                    // ones.
                    DateTime dttarget = Convert.ToDateTime(StandardChangeRow["DoneAccYear"].ToString() + "/" + myUti.GetParValue("accMon") + "/01");
                    DateTime begtarget = Convert.ToDateTime(DateTime.Parse(mstrBegDate));
                    DateTime endtarget = Convert.ToDateTime(DateTime.Parse(mstrEndDate));
                    // Note is split around the two-character marker 轉換. The text before it is the
                    // old suffix, and the text after it (IndexOf + 2) is the new one, so "X轉換Y"
                    // gives "X" and "Y". A Note without the marker makes IndexOf return -1, and
                    // Substring then throws.
                    string beStandard = StandardChangeRow["Note"].ToString().Substring(0, StandardChangeRow["Note"].ToString().IndexOf("轉換"));
                    string afStandard = StandardChangeRow["Note"].ToString().Substring(StandardChangeRow["Note"].ToString().IndexOf("轉換") + 2);
                    string oldDecimal = StandardChangeRow["OldDecime"].ToString();
                    // Only a range that straddles the switch is split: it must start strictly
                    // before the switch and end on or after it. With begin 2013/06/01, end
                    // 2013/08/31 and switch 2013/07/01, old tables cover 06/01 up to 07/01 and new
                    // tables cover 07/01 to 08/31. A range wholly on one side leaves n unchanged.
                    if (DateTime.Compare(begtarget, dttarget) < 0 && DateTime.Compare(endtarget, dttarget) >= 0)
                    {

                        // With note text present, a UNION over the old and new detail tables first
                        // finds the matching lines. Their voucher IDs then restrict the master and
                        // detail queries built below.
                        if (!string.IsNullOrEmpty(mStrDetailNotes.Trim()))
                        {
                            mySqlSelect.Remove(0, mySqlSelect.Length);
                            // The Standard and OldDecime literals are spliced in as text. Every
                            // row thus carries the suffix of the table set it came from, and
                            // new-standard rows get an empty OldDecime.
                            mySqlSelect.Append("SELECT AccVoucherDetail" + beStandard + ".*,Department.DepNo,Department.DepName,AccItem" + beStandard + ".ItemID,AccItem" + beStandard + ".ItemChineseName,CusDC,'" + beStandard + "' as Standard , '" + oldDecimal + "' as OldDecime");
                            mySqlSelect.Append(" FROM AccVoucherDetail" + beStandard);
                            mySqlSelect.Append(" INNER JOIN AccVoucher" + beStandard + " ON AccVoucher" + beStandard + ".VoucherID = AccVoucherDetail" + beStandard + ".VoucherID");
                            mySqlSelect.Append(" LEFT OUTER JOIN Department ON AccVoucherDetail" + beStandard + ".DepNo = Department.DepNo");
                            mySqlSelect.Append(" LEFT OUTER JOIN AccItem" + beStandard + " ON AccVoucherDetail" + beStandard + ".ItemID = AccItem" + beStandard + ".ItemID");
                            mySqlSelect.Append(" WHERE (AccVoucher" + beStandard + ".VoucherID >=@BegID OR @BegID='') ");
                            mySqlSelect.Append(" And (AccVoucher" + beStandard + ".VoucherID <=@EndID OR @EndID='')");
                            mySqlSelect.Append(" AND (AccVoucher" + beStandard + ".VoucherDate >=@BegDate1 OR @BegDate1='') ");
                            mySqlSelect.Append(" And (AccVoucher" + beStandard + ".VoucherDate <@EndDate1 OR @EndDate1='') ");
                            mySqlSelect.Append(" AND (AccVoucher" + beStandard + ".VoucherType=@Type OR @Type='')");
                            if (!mVoid)
                            {
                                mySqlSelect.Append(" AND AccVoucher" + beStandard + ".IsVoid ='0' ");
                            }
                            // SQLite's || operator wraps the bound text in % wildcards, so the
                            // match is a substring test. The search text stays a parameter and is
                            // never spliced into the SQL.
                            mySqlSelect.Append(" AND AccVoucherDetail" + beStandard + ".Notes LIKE '%' || @DetailNotes || '%' ");
                            // UNION removes identical rows. The Standard literal differs between
                            // the two halves, so rows from different standards never collapse into
                            // one.
                            mySqlSelect.Append(" UNION");
                            mySqlSelect.Append(" SELECT AccVoucherDetail" + afStandard + ".*,Department.DepNo,Department.DepName,AccItem" + afStandard + ".ItemID,AccItem" + afStandard + ".ItemChineseName,CusDC,'" + afStandard + "' as Standard ,'' as OldDecime ");
                            mySqlSelect.Append(" FROM AccVoucherDetail" + afStandard);
                            mySqlSelect.Append(" INNER JOIN AccVoucher" + afStandard + " ON AccVoucher" + afStandard + ".VoucherID = AccVoucherDetail" + afStandard + ".VoucherID");
                            mySqlSelect.Append(" LEFT OUTER JOIN Department ON AccVoucherDetail" + afStandard + ".DepNo = Department.DepNo");
                            mySqlSelect.Append(" LEFT OUTER JOIN AccItem" + afStandard + " ON AccVoucherDetail" + afStandard + ".ItemID = AccItem" + afStandard + ".ItemID");
                            mySqlSelect.Append(" WHERE (AccVoucher" + afStandard + ".VoucherID >=@BegID OR @BegID='') ");
                            mySqlSelect.Append(" And (AccVoucher" + afStandard + ".VoucherID <=@EndID OR @EndID='')");
                            mySqlSelect.Append(" AND (AccVoucher" + afStandard + ".VoucherDate >=@BegDate2 OR @BegDate2='') ");
                            mySqlSelect.Append(" And (AccVoucher" + afStandard + ".VoucherDate <=@EndDate2 OR @EndDate2='') ");
                            mySqlSelect.Append(" AND (AccVoucher" + afStandard + ".VoucherType=@Type OR  @Type='')");
                            if (!mVoid)
                            {
                                mySqlSelect.Append(" AND AccVoucher" + afStandard + ".IsVoid ='0' ");
                            }
                            mySqlSelect.Append(" AND AccVoucherDetail" + afStandard + ".Notes LIKE '%' || @DetailNotes || '%' ");
                            mySqlSelect.Append(" ORDER BY VoucherID,SEQ;");


                            // Both halves share one parameter set. @BegID, @EndID, @Type and
                            // @DetailNotes apply to both, while the date parameters differ per
                            // half.
                            SQLiteDataAdapter DetailDataAdapterHaveNotes = new SQLiteDataAdapter(mySqlSelect.ToString(), ConnectionString);
                            DetailDataAdapterHaveNotes.SelectCommand.Parameters.Clear();
                            DetailDataAdapterHaveNotes.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
                            DetailDataAdapterHaveNotes.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
                            // @BegDate1/@EndDate1 bound the old half to begin ≤ date < switch, and
                            // @BegDate2/@EndDate2 bound the new half to switch ≤ date ≤ end. The
                            // same four names keep this meaning in the master and detail queries
                            // of this pass.
                            DetailDataAdapterHaveNotes.SelectCommand.Parameters.AddWithValue("@BegDate1", begtarget);
                            DetailDataAdapterHaveNotes.SelectCommand.Parameters.AddWithValue("@EndDate1", dttarget);
                            DetailDataAdapterHaveNotes.SelectCommand.Parameters.AddWithValue("@BegDate2", dttarget);
                            DetailDataAdapterHaveNotes.SelectCommand.Parameters.AddWithValue("@EndDate2", endtarget);
                            DetailDataAdapterHaveNotes.SelectCommand.Parameters.AddWithValue("@Type", mStrType);
                            DetailDataAdapterHaveNotes.SelectCommand.Parameters.AddWithValue("@DetailNotes", mStrDetailNotes.Trim());

                            // On a second pass the Fill appends to the existing HaveDetailNotes
                            // table, and the loop below walks all accumulated rows again.
                            DetailDataAdapterHaveNotes.Fill(myView1, "HaveDetailNotes");
                            DetailDataAdapterHaveNotes.Dispose();

                            // Contains keeps each voucher ID once, even when several lines of one
                            // voucher, or rows from earlier passes, match.
                            foreach (DataRow HaveNotesrow in myView1.Tables["HaveDetailNotes"].Rows)
                            {
                                if (!VoucherIDList.Contains(HaveNotesrow["VoucherID"].ToString()))
                                {
                                    VoucherIDList.Add(HaveNotesrow["VoucherID"].ToString());
                                }
                            }

                        }

                        // n numbers this pass's tables. The first straddling switch writes
                        // VOU100Master1/VOU100Detail1 and the next writes ...2.
                        n++;
                        mySqlSelectMaster.Remove(0, mySqlSelectMaster.Length);
                        mySqlSelectDetail.Remove(0, mySqlSelectDetail.Length);

                        // SysUserIDName renders as UserName(SysUser), so UserName A with ID 03
                        // shows as A(03). The two LEFT joins keep vouchers whose creating or
                        // approving user has no AccUsers row.
                        mySqlSelectMaster.Append("SELECT  AccVoucher" + beStandard + ".*,a.UserName,b.UserName as AppUserName,'" + beStandard + "' as Standard ,'" + oldDecimal + "' as OldDecime,a.UserName || '('|| AccVoucher" + beStandard + ".SysUser || ')' as SysUserIDName");
                        mySqlSelectMaster.Append(" FROM AccVoucher" + beStandard);
                        mySqlSelectMaster.Append(" LEFT  OUTER JOIN AccUsers a ON AccVoucher" + beStandard + ".SysUser = a.UserID");
                        mySqlSelectMaster.Append(" LEFT  OUTER JOIN AccUsers b ON AccVoucher" + beStandard + ".AppUser = b.UserID");
                        mySqlSelectMaster.Append(" WHERE (VoucherID >=@BegID OR @BegID='')");
                        mySqlSelectMaster.Append(" And (VoucherID <=@EndID OR @EndID='')");
                        mySqlSelectMaster.Append(" AND (VoucherDate >=@BegDate1 OR @BegDate1='')");
                        mySqlSelectMaster.Append(" And (VoucherDate <@EndDate1 OR @EndDate1='')");
                        mySqlSelectMaster.Append(" AND (VoucherType=@Type OR  @Type='')");
                        if (!mVoid)
                        {
                            mySqlSelectMaster.Append(" AND AccVoucher" + beStandard + ".IsVoid ='0' ");
                        }
                        // The ID clause is added only when notes were given. If the note search
                        // matched nothing, the list is empty, the loop adds no clause, and the
                        // range filters alone decide.
                        if (!string.IsNullOrEmpty(mStrDetailNotes.Trim()))
                        {
                            // Builds one bracketed OR chain from the collected IDs and splices
                            // them as quoted literals. IDs A, B, C give " And (VoucherID ='A' OR
                            // VoucherID ='B' OR VoucherID ='C')".
                            for (int i = 0; i <= VoucherIDList.Count - 1; i++)
                            {
                                if (i == 0)
                                {
                                    mySqlSelectMaster.Append(" And (VoucherID ='" + VoucherIDList[i].ToString() + "'");
                                }
                                else if (i == VoucherIDList.Count - 1)
                                {
                                    mySqlSelectMaster.Append(" OR VoucherID ='" + VoucherIDList[i].ToString() + "')");
                                }
                                else
                                {
                                    mySqlSelectMaster.Append(" OR VoucherID ='" + VoucherIDList[i].ToString() + "'");
                                }
                                // A one-element list never reaches the closing branch. This test
                                // adds the ')' after the opening clause, so ID A gives " And
                                // (VoucherID ='A')".
                                if (VoucherIDList.Count == 1)
                                {
                                    mySqlSelectMaster.Append(")");
                                }
                            }
                        }

                        mySqlSelectMaster.Append(" UNION");
                        // The new-standard half mirrors the old half with afStandard,
                        // @BegDate2/@EndDate2 and an empty OldDecime.
                        mySqlSelectMaster.Append(" SELECT  AccVoucher" + afStandard + ".*,a.UserName,b.UserName as AppUserName,'" + afStandard + "' as Standard ,'' as OldDecime,a.UserName || '(' || AccVoucher" + afStandard + ".SysUser ||')' as SysUserIDName");
                        mySqlSelectMaster.Append(" FROM AccVoucher" + afStandard);
                        mySqlSelectMaster.Append(" LEFT  OUTER JOIN AccUsers a ON AccVoucher" + afStandard + ".SysUser = a.UserID");
                        mySqlSelectMaster.Append(" LEFT  OUTER JOIN AccUsers b ON AccVoucher" + afStandard + ".AppUser = b.UserID");
                        mySqlSelectMaster.Append(" WHERE (VoucherID >=@BegID OR @BegID='')");
                        mySqlSelectMaster.Append(" And (VoucherID <=@EndID OR @EndID='')");
                        mySqlSelectMaster.Append(" AND (VoucherDate >=@BegDate2 OR @BegDate2='')");
                        mySqlSelectMaster.Append(" And (VoucherDate <=@EndDate2 OR @EndDate2='')");
                        mySqlSelectMaster.Append(" AND (VoucherType=@Type OR  @Type='')");
                        if (!mVoid)
                        {
                            mySqlSelectMaster.Append(" AND AccVoucher" + afStandard + ".IsVoid ='0' ");
                        }
                        // Repeats the same OR chain for the new-standard half, so both halves are
                        // narrowed to the same voucher IDs.
                        if (!string.IsNullOrEmpty(mStrDetailNotes.Trim()))
                        {
                            for (int i = 0; i <= VoucherIDList.Count - 1; i++)
                            {
                                if (i == 0)
                                {
                                    mySqlSelectMaster.Append(" And (VoucherID ='" + VoucherIDList[i].ToString() + "'");
                                }
                                else if (i == VoucherIDList.Count - 1)
                                {
                                    mySqlSelectMaster.Append(" OR VoucherID ='" + VoucherIDList[i].ToString() + "')");
                                }
                                else
                                {
                                    mySqlSelectMaster.Append(" OR VoucherID ='" + VoucherIDList[i].ToString() + "'");
                                }
                                if (VoucherIDList.Count == 1)
                                {
                                    mySqlSelectMaster.Append(")");
                                }
                            }
                        }

                        // Sorting by date, then ID, interleaves the two standards' vouchers into
                        // one timeline.
                        mySqlSelectMaster.Append(" ORDER BY VoucherDate ASC,VoucherID ASC");

                        SQLiteDataAdapter MasterDataAdapter = new SQLiteDataAdapter(mySqlSelectMaster.ToString(), ConnectionString);
                        MasterDataAdapter.SelectCommand.Parameters.Clear();
                        MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
                        MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
                        // In the master query the dates are bound as yyyy/MM/dd text. The detail
                        // queries of this pass bind the same values as DateTime objects.
                        MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@BegDate1", begtarget.ToString("yyyy/MM/dd"));
                        MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@EndDate1", dttarget.ToString("yyyy/MM/dd"));
                        MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@BegDate2", dttarget.ToString("yyyy/MM/dd"));
                        MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@EndDate2", endtarget.ToString("yyyy/MM/dd"));
                        MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@Type", mStrType);
                        // Each straddling switch gets its own numbered master table, for example
                        // VOU100Master1, which the code after the loop picks up by that name.
                        MasterDataAdapter.Fill(myView, MasterTableName + n.ToString());
                        MasterDataAdapter.Dispose();

                        // Detail lines use the same old/new split as the master query and carry
                        // matching Standard and OldDecime literals.
                        mySqlSelectDetail.Append("SELECT AccVoucherDetail" + beStandard + ".*,Department.DepNo,Department.DepName,AccItem" + beStandard + ".ItemID,AccItem" + beStandard + ".ItemChineseName,CusDC,'" + beStandard + "' as Standard , '" + oldDecimal + "' as OldDecime");
                        mySqlSelectDetail.Append(" FROM AccVoucherDetail" + beStandard);
                        mySqlSelectDetail.Append(" INNER JOIN AccVoucher" + beStandard + " ON AccVoucher" + beStandard + ".VoucherID = AccVoucherDetail" + beStandard + ".VoucherID");
                        mySqlSelectDetail.Append(" LEFT OUTER JOIN Department ON AccVoucherDetail" + beStandard + ".DepNo = Department.DepNo");
                        mySqlSelectDetail.Append(" LEFT OUTER JOIN AccItem" + beStandard + " ON AccVoucherDetail" + beStandard + ".ItemID = AccItem" + beStandard + ".ItemID");
                        mySqlSelectDetail.Append(" WHERE (AccVoucher" + beStandard + ".VoucherID >=@BegID OR @BegID='') ");
                        mySqlSelectDetail.Append(" And (AccVoucher" + beStandard + ".VoucherID <=@EndID OR @EndID='')");
                        mySqlSelectDetail.Append(" AND (AccVoucher" + beStandard + ".VoucherDate >=@BegDate1 OR @BegDate1='') ");
                        mySqlSelectDetail.Append(" And (AccVoucher" + beStandard + ".VoucherDate <@EndDate1 OR @EndDate1='') ");
                        mySqlSelectDetail.Append(" AND (AccVoucher" + beStandard + ".VoucherType=@Type OR  @Type='')");
                        if (!mVoid)
                        {
                            mySqlSelectDetail.Append(" AND AccVoucher" + beStandard + ".IsVoid ='0' ");
                        }
                        // This restriction has no note guard. With blank notes the list is empty
                        // and the loop appends nothing, so all lines in range are read.
                        for (int i = 0; i <= VoucherIDList.Count - 1; i++)
                        {
                            if (i == 0)
                            {
                                mySqlSelectDetail.Append(" And (AccVoucher" + beStandard + ".VoucherID ='" + VoucherIDList[i].ToString() + "'");
                            }
                            else if (i == VoucherIDList.Count - 1)
                            {
                                mySqlSelectDetail.Append(" OR AccVoucher" + beStandard + ".VoucherID ='" + VoucherIDList[i].ToString() + "')");
                            }
                            else
                            {
                                mySqlSelectDetail.Append(" OR AccVoucher" + beStandard + ".VoucherID ='" + VoucherIDList[i].ToString() + "'");
                            }
                            if (VoucherIDList.Count == 1)
                            {
                                mySqlSelectDetail.Append(")");
                            }
                        }

                        // As in the master query, the two halves have different Standard literals,
                        // so UNION keeps lines from both standards.
                        mySqlSelectDetail.Append(" UNION");
                        mySqlSelectDetail.Append(" SELECT AccVoucherDetail" + afStandard + ".*,Department.DepNo,Department.DepName,AccItem" + afStandard + ".ItemID,AccItem" + afStandard + ".ItemChineseName,CusDC,'" + afStandard + "' as Standard ,'' as OldDecime ");
                        mySqlSelectDetail.Append(" FROM AccVoucherDetail" + afStandard);
                        mySqlSelectDetail.Append(" INNER JOIN AccVoucher" + afStandard + " ON AccVoucher" + afStandard + ".VoucherID = AccVoucherDetail" + afStandard + ".VoucherID");
                        mySqlSelectDetail.Append(" LEFT OUTER JOIN Department ON AccVoucherDetail" + afStandard + ".DepNo = Department.DepNo");
                        mySqlSelectDetail.Append(" LEFT OUTER JOIN AccItem" + afStandard + " ON AccVoucherDetail" + afStandard + ".ItemID = AccItem" + afStandard + ".ItemID");
                        mySqlSelectDetail.Append(" WHERE (AccVoucher" + afStandard + ".VoucherID >=@BegID OR @BegID='') ");
                        mySqlSelectDetail.Append(" And (AccVoucher" + afStandard + ".VoucherID <=@EndID OR @EndID='')");
                        mySqlSelectDetail.Append(" AND (AccVoucher" + afStandard + ".VoucherDate >=@BegDate2 OR @BegDate2='') ");
                        mySqlSelectDetail.Append(" And (AccVoucher" + afStandard + ".VoucherDate <=@EndDate2 OR @EndDate2='') ");
                        mySqlSelectDetail.Append(" AND (AccVoucher" + afStandard + ".VoucherType=@Type OR  @Type='')");
                        if (!mVoid)
                        {
                            mySqlSelectDetail.Append(" AND AccVoucher" + afStandard + ".IsVoid ='0' ");
                        }
                        for (int i = 0; i <= VoucherIDList.Count - 1; i++)
                        {
                            if (i == 0)
                            {
                                mySqlSelectDetail.Append(" And (AccVoucher" + afStandard + ".VoucherID ='" + VoucherIDList[i].ToString() + "'");
                            }
                            else if (i == VoucherIDList.Count - 1)
                            {
                                mySqlSelectDetail.Append(" OR AccVoucher" + afStandard + ".VoucherID ='" + VoucherIDList[i].ToString() + "')");
                            }
                            else
                            {
                                mySqlSelectDetail.Append(" OR AccVoucher" + afStandard + ".VoucherID ='" + VoucherIDList[i].ToString() + "'");
                            }
                            if (VoucherIDList.Count == 1)
                            {
                                mySqlSelectDetail.Append(")");
                            }
                        }
                        // Lines are ordered by voucher and then SEQ, so each voucher's lines come
                        // out in sequence order.
                        mySqlSelectDetail.Append(" ORDER BY VoucherID,SEQ;");


                        SQLiteDataAdapter DetailDataAdapter = new SQLiteDataAdapter(mySqlSelectDetail.ToString(), ConnectionString);
                        DetailDataAdapter.SelectCommand.Parameters.Clear();
                        DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
                        DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
                        DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@BegDate1", begtarget);
                        DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@EndDate1", dttarget);
                        DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@BegDate2", dttarget);
                        DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@EndDate2", endtarget);
                        DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@Type", mStrType);
                        // Stored as VOU100Detail plus n so it pairs with the master table filled
                        // in this pass.
                        DetailDataAdapter.Fill(myView, DetailTableName + n.ToString());
                        DetailDataAdapter.Dispose();
                    }
                }

                // No switch falls inside the range. All data comes from the current AccStandard
                // tables with the plain begin and end dates, and the results go straight into
                // myView2 under the unnumbered names.
                if (n == 0)
                {

                    // The same note pre-search as in the split case, but over one standard and one
                    // date range.
                    if (!string.IsNullOrEmpty(mStrDetailNotes.Trim()))
                    {
                        mySqlSelect.Remove(0, mySqlSelect.Length);
                        // OldDecime is selected as an empty literal so these rows have the same
                        // columns as the split-case rows.
                        mySqlSelect.Append("SELECT AccVoucherDetail" + AccStandard + ".*,Department.DepNo,Department.DepName,AccItem" + AccStandard + ".ItemID,AccItem" + AccStandard + ".ItemChineseName,CusDC,'" + AccStandard + "' as Standard ,'' as OldDecime");
                        mySqlSelect.Append(" FROM AccVoucherDetail" + AccStandard);
                        mySqlSelect.Append(" INNER JOIN AccVoucher" + AccStandard + " ON AccVoucher" + AccStandard + ".VoucherID = AccVoucherDetail" + AccStandard + ".VoucherID");
                        mySqlSelect.Append(" LEFT OUTER JOIN Department ON AccVoucherDetail" + AccStandard + ".DepNo = Department.DepNo");
                        mySqlSelect.Append(" LEFT OUTER JOIN AccItem" + AccStandard + " ON AccVoucherDetail" + AccStandard + ".ItemID = AccItem" + AccStandard + ".ItemID");
                        mySqlSelect.Append(" WHERE (AccVoucher" + AccStandard + ".VoucherID >=@BegID OR @BegID='') ");
                        mySqlSelect.Append(" And (AccVoucher" + AccStandard + ".VoucherID <=@EndID OR @EndID='')");
                        mySqlSelect.Append(" AND (AccVoucher" + AccStandard + ".VoucherDate >=@BegDate OR @BegDate='') ");
                        mySqlSelect.Append(" And (AccVoucher" + AccStandard + ".VoucherDate <=@EndDate OR @EndDate='') ");
                        mySqlSelect.Append(" AND (AccVoucher" + AccStandard + ".VoucherType=@Type OR  @Type='')");
                        if (!mVoid)
                        {
                            mySqlSelect.Append(" AND AccVoucher" + AccStandard + ".IsVoid ='0' ");
                        }
                        mySqlSelect.Append(" AND AccVoucherDetail" + AccStandard + ".Notes LIKE '%' || @DetailNotes || '%' ");
                        mySqlSelect.Append(" ORDER BY AccVoucherDetail" + AccStandard + ".VoucherID,AccVoucherDetail" + AccStandard + ".SEQ;");

                        SQLiteDataAdapter DetailDataAdapterHaveNotes = new SQLiteDataAdapter(mySqlSelect.ToString(), ConnectionString);
                        DetailDataAdapterHaveNotes.SelectCommand.Parameters.Clear();
                        DetailDataAdapterHaveNotes.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
                        DetailDataAdapterHaveNotes.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
                        // DateTime.Parse throws FormatException on text it cannot read as a date.
                        // The catch at the end rethrows that as a plain Exception.
                        DetailDataAdapterHaveNotes.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                        DetailDataAdapterHaveNotes.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                        DetailDataAdapterHaveNotes.SelectCommand.Parameters.AddWithValue("@Type", mStrType);
                        DetailDataAdapterHaveNotes.SelectCommand.Parameters.AddWithValue("@DetailNotes", mStrDetailNotes.Trim());
                        DetailDataAdapterHaveNotes.Fill(myView1, "HaveDetailNotes");
                        DetailDataAdapterHaveNotes.Dispose();

                        foreach (DataRow HaveNotesrow in myView1.Tables["HaveDetailNotes"].Rows)
                        {
                            if (!VoucherIDList.Contains(HaveNotesrow["VoucherID"].ToString()))
                            {
                                VoucherIDList.Add(HaveNotesrow["VoucherID"].ToString());
                            }
                        }
                    }


                    // Both builders are cleared before reuse. On this path the loop never ran, so
                    // they are still empty here.
                    mySqlSelectMaster.Remove(0, mySqlSelectMaster.Length);
                    mySqlSelectDetail.Remove(0, mySqlSelectMaster.Length);

                    // The single-standard master query still adds the Standard column, which the
                    // relation built at the end needs as a parent field.
                    mySqlSelectMaster.Append("SELECT  AccVoucher" + AccStandard + ".*,a.UserName,b.UserName as AppUserName,'" + AccStandard + "' as Standard ,'' as OldDecime,a.UserName || '(' || AccVoucher" + AccStandard + ".SysUser  || ')' as SysUserIDName");
                    mySqlSelectMaster.Append(" FROM AccVoucher" + AccStandard);
                    mySqlSelectMaster.Append(" LEFT  OUTER JOIN AccUsers a ON AccVoucher" + AccStandard + ".SysUser = a.UserID");
                    mySqlSelectMaster.Append(" LEFT  OUTER JOIN AccUsers b ON AccVoucher" + AccStandard + ".AppUser = b.UserID");
                    mySqlSelectMaster.Append(" WHERE (VoucherID >=@BegID OR @BegID='')");
                    mySqlSelectMaster.Append(" And (VoucherID <=@EndID OR @EndID='')");
                    // Here both date bounds are inclusive: the start and end dates themselves are
                    // included.
                    mySqlSelectMaster.Append(" AND (VoucherDate >=@BegDate OR @BegDate='')");
                    mySqlSelectMaster.Append(" And (VoucherDate <=@EndDate OR @EndDate='')");
                    mySqlSelectMaster.Append(" AND (VoucherType=@Type OR @Type='' )");
                    if (!mVoid)
                    {
                        mySqlSelectMaster.Append(" AND AccVoucher" + AccStandard + ".IsVoid ='0' ");
                    }
                    // Builds the same bracketed OR chain of note-matched IDs as the split case and
                    // closes a single ID with ')'.
                    if (!string.IsNullOrEmpty(mStrDetailNotes.Trim()))
                    {
                        for (int i = 0; i <= VoucherIDList.Count - 1; i++)
                        {
                            if (i == 0)
                            {
                                mySqlSelectMaster.Append(" And (VoucherID ='" + VoucherIDList[i].ToString() + "'");
                            }
                            else if (i == VoucherIDList.Count - 1)
                            {
                                mySqlSelectMaster.Append(" OR VoucherID ='" + VoucherIDList[i].ToString() + "')");
                            }
                            else
                            {
                                mySqlSelectMaster.Append(" OR VoucherID ='" + VoucherIDList[i].ToString() + "'");
                            }
                            if (VoucherIDList.Count == 1)
                            {
                                mySqlSelectMaster.Append(")");
                            }

                        }
                    }
                    mySqlSelectMaster.Append(" ORDER BY VoucherDate ASC,VoucherID ASC");

                    SQLiteDataAdapter MasterDataAdapter = new SQLiteDataAdapter(mySqlSelectMaster.ToString(), ConnectionString);
                    MasterDataAdapter.SelectCommand.Parameters.Clear();
                    MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
                    MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
                    MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                    MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                    MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@Type", mStrType);
                    // Goes straight into the returned DataSet under the plain name VOU100Master,
                    // with no numbered copy.
                    MasterDataAdapter.Fill(myView2, MasterTableName);
                    MasterDataAdapter.Dispose();


                    // The detail query takes the same filters. The ID chain below stays empty when
                    // no notes were given.
                    mySqlSelectDetail.Append("SELECT AccVoucherDetail" + AccStandard + ".*,Department.DepNo,Department.DepName,AccItem" + AccStandard + ".ItemID,AccItem" + AccStandard + ".ItemChineseName,CusDC,'" + AccStandard + "' as Standard ,'' as OldDecime");
                    mySqlSelectDetail.Append(" FROM AccVoucherDetail" + AccStandard);
                    mySqlSelectDetail.Append(" INNER JOIN AccVoucher" + AccStandard + " ON AccVoucher" + AccStandard + ".VoucherID = AccVoucherDetail" + AccStandard + ".VoucherID");
                    mySqlSelectDetail.Append(" LEFT OUTER JOIN Department ON AccVoucherDetail" + AccStandard + ".DepNo = Department.DepNo");
                    mySqlSelectDetail.Append(" LEFT OUTER JOIN AccItem" + AccStandard + " ON AccVoucherDetail" + AccStandard + ".ItemID = AccItem" + AccStandard + ".ItemID");
                    mySqlSelectDetail.Append(" WHERE (AccVoucher" + AccStandard + ".VoucherID >=@BegID OR @BegID='') ");
                    mySqlSelectDetail.Append(" And (AccVoucher" + AccStandard + ".VoucherID <=@EndID OR @EndID='')");
                    mySqlSelectDetail.Append(" AND (AccVoucher" + AccStandard + ".VoucherDate >=@BegDate OR @BegDate='') ");
                    mySqlSelectDetail.Append(" And (AccVoucher" + AccStandard + ".VoucherDate <=@EndDate OR @EndDate='') ");
                    mySqlSelectDetail.Append(" AND (AccVoucher" + AccStandard + ".VoucherType=@Type OR  @Type='')");
                    if (!mVoid)
                    {
                        mySqlSelectDetail.Append(" AND AccVoucher" + AccStandard + ".IsVoid ='0' ");
                    }
                    for (int i = 0; i <= VoucherIDList.Count - 1; i++)
                    {
                        if (i == 0)
                        {
                            mySqlSelectDetail.Append(" And (AccVoucher" + AccStandard + ".VoucherID ='" + VoucherIDList[i].ToString() + "'");
                        }
                        else if (i == VoucherIDList.Count - 1)
                        {
                            mySqlSelectDetail.Append(" OR AccVoucher" + AccStandard + ".VoucherID ='" + VoucherIDList[i].ToString() + "')");
                        }
                        else
                        {
                            mySqlSelectDetail.Append(" OR AccVoucher" + AccStandard + ".VoucherID ='" + VoucherIDList[i].ToString() + "'");
                        }
                        if (VoucherIDList.Count == 1)
                        {
                            mySqlSelectDetail.Append(")");
                        }
                    }
                    // Sorted by voucher ID and SEQ, qualified with the table name.
                    mySqlSelectDetail.Append(" ORDER BY AccVoucherDetail" + AccStandard + ".VoucherID,AccVoucherDetail" + AccStandard + ".SEQ;");

                    SQLiteDataAdapter DetailDataAdapter = new SQLiteDataAdapter(mySqlSelectDetail.ToString(), ConnectionString);
                    DetailDataAdapter.SelectCommand.Parameters.Clear();
                    DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
                    DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
                    DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                    DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                    DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@Type", mStrType);
                    // With the detail table filled, myView2 holds both tables under the names the
                    // relation step expects.
                    DetailDataAdapter.Fill(myView2, DetailTableName);
                    DetailDataAdapter.Dispose();
                }
                else if (n == 1)
                {

                    // The tables are copied rather than moved, because a DataTable can belong to
                    // only one DataSet and these still belong to myView. Renaming gives them the
                    // fixed names used by the relation step and by the Run methods.
                    DataTable MasteDV = myView.Tables["VOU100Master1"].Copy();
                    DataTable DetailDV = myView.Tables["VOU100Detail1"].Copy();
                    MasteDV.TableName = MasterTableName;
                    DetailDV.TableName = DetailTableName;
                    myView2.Tables.Add(MasteDV);
                    myView2.Tables.Add(DetailDV);
                }
                else
                {
                    // Several switches: the rows of the second pass are merged into the first
                    // pass's tables, and copies of the merged tables are added to myView2 under
                    // the plain names.
                    DataTable MasteDV = myView.Tables["VOU100Master1"];
                    DataTable MasteDV1 = myView.Tables["VOU100Master2"];
                    MasteDV.Merge(MasteDV1);
                    MasteDV.TableName = MasterTableName;
                    myView2.Tables.Add(MasteDV.Copy());
                    DataTable DetailDV = myView.Tables["VOU100Detail1"];
                    DataTable DetailDV1 = myView.Tables["VOU100Detail2"];
                    DetailDV.Merge(DetailDV1);
                    DetailDV.TableName = DetailTableName;
                    myView2.Tables.Add(DetailDV.Copy());
                }
                // Whichever path ran, myView2 now holds VOU100Master and VOU100Detail. The
                // relation is built from these two tables.
                DataTable parent = myView2.Tables[MasterTableName];
                DataTable child = myView2.Tables[DetailTableName];
                string parentField = "VoucherID";
                string parentStandardField = "Standard";
                string childField = "MasterDetail";
                // VoucherID and Standard are passed as the parent fields and MasterDetail as the
                // child field to CreateDataMultiRelation. The returned relation is added to the
                // DataSet that goes back to the caller.
                DataRelation masterDeltailRelation = CreateDataMultiRelation(parent, child, parentField, parentStandardField, childField); //建立二階相依表格關聯性型態
                myView2.Relations.Add(masterDeltailRelation);
            }
            catch (Exception ex)
            {
                // Callers receive a new plain Exception that keeps only the message text, not the
                // original type or stack trace.
                throw new Exception(ex.Message);
            }
            return myView2;
        }

        /// <summary>
        /// Builds a flat report set from one standard, AccStandardForReport. It uses the same ID,
        /// date, type and void filters as CreateDataSet, with no note search, no switch split and
        /// no relation between the two tables.
        /// </summary>
        public DataSet PrintDataSet()
        {
            DataSet myDataSet = new DataSet();
            StringBuilder mySqlSelect = new StringBuilder();
            SQLiteDataAdapter DetailDataAdapter = new SQLiteDataAdapter();

            try
            {
                mySqlSelect.Remove(0, mySqlSelect.Length);
                // The creator's name comes out as SysUserName here, not the combined SysUserIDName
                // that CreateDataSet builds.
                mySqlSelect.Append(" select AccVoucher" + AccStandardForReport + ".*,a.UserName as SysUserName,b.UserName as AppUserName,'" + AccStandardForReport + "' as Standard from AccVoucher" + AccStandardForReport);
                mySqlSelect.Append(" LEFT  OUTER JOIN AccUsers a ON AccVoucher" + AccStandardForReport + ".SysUser = a.UserID");
                mySqlSelect.Append(" LEFT  OUTER JOIN AccUsers b ON AccVoucher" + AccStandardForReport + ".AppUser = b.UserID ");
                // The parameter names differ from CreateDataSet (@BegVoucherID, @EndVoucherID),
                // but empty IDs likewise disable the bounds.
                mySqlSelect.Append(" WHERE  (VoucherID >=@BegVoucherID OR  @BegVoucherID='' ) ");
                mySqlSelect.Append(" And (VoucherID <=@EndVoucherID OR  @EndVoucherID='')");
                mySqlSelect.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate = '') ");
                mySqlSelect.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR @EndDate = '') ");
                mySqlSelect.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherType =@Type OR @Type = '')");
                if (!mVoid)
                {
                    mySqlSelect.Append(" AND AccVoucher" + AccStandardForReport + ".IsVoid ='0' ");
                }
                mySqlSelect.Append(" ORDER BY VoucherDate ASC,VoucherID ASC");

                SQLiteDataAdapter MasterDataAdapter = new SQLiteDataAdapter(mySqlSelect.ToString(), ConnectionString);
                MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@BegVoucherID", mStrBegID);
                MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@EndVoucherID", mStrEndID);
                // Both dates are inclusive and bound as DateTime values parsed from the stored
                // strings.
                MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                MasterDataAdapter.SelectCommand.Parameters.AddWithValue("@Type", mStrType);

                // The master rows land in VOU100Master in myDataSet.
                MasterDataAdapter.Fill(myDataSet, MasterTableName);

                mySqlSelect.Remove(0, mySqlSelect.Length);
                // Detail lines carry the Standard column, as in CreateDataSet, but no CusDC or
                // OldDecime.
                mySqlSelect.Append(" SELECT AccVoucherDetail" + AccStandardForReport + ".*,Department.DepNo,Department.DepName,AccItem" + AccStandardForReport + ".ItemID,AccItem" + AccStandardForReport + ".ItemChineseName,'" + AccStandardForReport + "' as Standard");
                mySqlSelect.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                mySqlSelect.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                mySqlSelect.Append(" LEFT OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                mySqlSelect.Append(" LEFT OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                mySqlSelect.Append(" WHERE  (AccVoucher" + AccStandardForReport + ".VoucherID >=@BegVoucherID OR  @BegVoucherID='' ) ");
                mySqlSelect.Append(" And (AccVoucher" + AccStandardForReport + ".VoucherID <=@EndVoucherID OR  @EndVoucherID='')");
                mySqlSelect.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate = '') ");
                mySqlSelect.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR @EndDate = '') ");
                mySqlSelect.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherType =@Type OR @Type = '')");
                if (!mVoid)
                {
                    mySqlSelect.Append(" AND AccVoucher" + AccStandardForReport + ".IsVoid ='0' ");
                }
                // Detail lines are ordered by their voucher's date and ID only. No SEQ key is
                // used.
                mySqlSelect.Append(" ORDER BY VoucherDate ASC,VoucherID ASC");



                DetailDataAdapter = new SQLiteDataAdapter(mySqlSelect.ToString(), ConnectionString);
                DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@BegVoucherID", mStrBegID);
                DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@EndVoucherID", mStrEndID);
                DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                DetailDataAdapter.SelectCommand.Parameters.AddWithValue("@Type", mStrType);

                // Details go into VOU100Detail next to the master table, and the two tables are
                // not related.
                DetailDataAdapter.Fill(myDataSet, DetailTableName);
                DetailDataAdapter.Dispose();

            }
            catch (Exception ex)
            {
                // As in CreateDataSet, only the message text survives the rethrow.
                throw new Exception(ex.Message);
            }

            return myDataSet;

        }
        /// <summary>
        /// 進出明細簿取得客戶
        /// </summary>
        /// <returns></returns>
        public DataSet GetDataFromACC()
        {
            // Loads every row of Customer and Supplier from this program's own database into
            // tables with the same names.
            DataSet myDataSet = new DataSet();
            StringBuilder mySqlSelect = new StringBuilder();
            SQLiteDataAdapter DetailDataAdapter = new SQLiteDataAdapter();

            try
            {
                mySqlSelect.Remove(0, mySqlSelect.Length);
                mySqlSelect.Append(" select * from Customer");
                SQLiteDataAdapter MasterDataAdapter = new SQLiteDataAdapter(mySqlSelect.ToString(), ConnectionString);
                MasterDataAdapter.Fill(myDataSet, "Customer");

                mySqlSelect.Remove(0, mySqlSelect.Length);
                mySqlSelect.Append(" select * from Supplier");
                SQLiteDataAdapter MasterDataAdapter1 = new SQLiteDataAdapter(mySqlSelect.ToString(), ConnectionString);
                // Two separate adapters fill the two tables of the one DataSet.
                MasterDataAdapter1.Fill(myDataSet, "Supplier");
                MasterDataAdapter1.Dispose();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return myDataSet;
        }
        /// <summary>
        /// 進出明細簿取得SBP客戶
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public DataSet GetDataFromSBP(string conn)
        {
            // Reads Customer and Supplier through the connection string passed in, not
            // ConnectionString. The column lists match the fields that ImportCustomer and
            // ImportSupplier read from each row.
            DataSet myDataSet = new DataSet();
            StringBuilder mySqlSelect = new StringBuilder();
            SQLiteDataAdapter DetailDataAdapter = new SQLiteDataAdapter();

            try
            {
                mySqlSelect.Remove(0, mySqlSelect.Length);
                mySqlSelect.Append(" select CustomerID,CustomerAttribName,CustomerName,InvoiceNo,Owner,RocID,ContactMan1,ContactMan2,ContactPhone1,ContactPhone2,");
                mySqlSelect.Append(" SalesManID,Fax,CustomerAddress,DeliveryAddress,InvoiceAddress,PayDays,CreditLine,CreditBalance,LastDeliveryDate,Advance,Notes");
                mySqlSelect.Append(" from Customer");
                // The adapter variable is replaced for the Supplier query below, and each adapter
                // opens and closes its own connection during Fill.
                DetailDataAdapter = new SQLiteDataAdapter(mySqlSelect.ToString(), conn);
                DetailDataAdapter.Fill(myDataSet, "Customer");

                mySqlSelect.Remove(0, mySqlSelect.Length);
                mySqlSelect.Append(" select SupplierID,SupplierAttribName,SupplierName,InvoiceNo,Owner,RocID,Phone1,Phone2,Fax,ContactName1,ContactName2, ");
                mySqlSelect.Append(" CompanyAddress,DeliveryAddress,InvoiceAddress,LastPurchaseDate,PayDays,Prepaid,Notes");
                mySqlSelect.Append(" from Supplier");
                DetailDataAdapter = new SQLiteDataAdapter(mySqlSelect.ToString(), conn);
                DetailDataAdapter.Fill(myDataSet, "Supplier");

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return myDataSet;
        }
        /// <summary>
        /// 新增表頭編號
        /// </summary>
        /// <param name="strCriterial">約束條件,以年月代表(民國94年12月=9412)</param>
        /// <remarks>傳票編號系統自行配號</remarks>
        /// <returns>回傳系統自動新增的編號</returns>
        public string AddID(string strCriterial)
        {
            SQLiteConnection myConn;
            SQLiteDataReader reader;
            string myId = "";
            string mySQL;
            int intLength;
            string strDate = "";

            if (strCriterial == "")
            {
                // An empty criterion uses today's date. AutoDateToString turns the date into the
                // prefix that new voucher numbers start with.
                strDate = objUti.AutoDateToString(DateTime.Today); //若無帶入參數則傳回系統日期月份
            }
            else
            {
                // A criterion that does not parse as a date leaves strDate empty. Under style S the
                // Substring call below then throws. Under other styles no prefix filter is added,
                // and the highest ID in the whole table is used.
                bool ifDateCriterialTrue = true;
                try
                {
                    // The parse only tests whether the criterion is a date. Its result is
                    // discarded, and Convert.ToDateTime below converts the text again.
                    DateTime.Parse(strCriterial);
                }
                catch
                {
                    ifDateCriterialTrue = false;
                }
                //傳票日期參數依自動傳票號碼日期格式參數產生
                if (ifDateCriterialTrue)
                {
                    strDate = objUti.AutoDateToString(Convert.ToDateTime(strCriterial));
                }
            }


            // With style E, the first four characters are read as the year and 1911 is subtracted,
            // giving the Minguo year shown in the doc example (2005 gives 94).
            if (strDate != "" && objUti.GetParValue("accDateStyle") == "E")
            {
                // Years below 100 get a leading zero so the year part keeps three digits. For
                // example, "200512" becomes "094" + "12" = "09412", while a year of 2012 gives
                // "101" with no padding.
                if (Convert.ToInt32(strDate.Substring(0, 4)) - 1911 < 100)
                {
                    strDate = string.Format("{0}{1}", ("0" + (Convert.ToInt32(strDate.Substring(0, 4)) - 1911)), strDate.Substring(4));
                }
                else
                    strDate = string.Format("{0}{1}", (Convert.ToInt32(strDate.Substring(0, 4)) - 1911), strDate.Substring(4));
            }
            else if (objUti.GetParValue("accDateStyle") == "S")
                strDate = strDate.Substring(2);

            // The prefix length tells the query how many leading characters of each VoucherID to
            // compare.
            intLength = strDate.Length;


            try
            {

                myConn = new SQLiteConnection(ConnectionString);
                myConn.Open();
                mySQL = "";
                // The largest existing ID seeds the next number. Max compares VoucherID as text,
                // so it picks the latest one only when IDs with a given prefix have equal width.
                mySQL = mySQL + "SELECT Max(VoucherID) As MaxID FROM AccVoucher" + AccStandard;
                if (strDate != "")
                {
                    // The prefix is spliced in as a literal. Only IDs whose first intLength
                    // characters equal it count, so "09412" restricts the search to that month.
                    mySQL = mySQL + " WHERE substr(VoucherID,1," + intLength.ToString() + ") = '" + strDate + "' ";
                }
                // CloseConnection closes the connection when the reader is closed below.
                reader = new SQLiteCommand(mySQL, myConn).ExecuteReader(CommandBehavior.CloseConnection);
                // An aggregate with no GROUP BY always returns one row, so Read succeeds. No
                // matching ID shows up as a null MaxID, not as a missing row.
                if (reader.Read())
                {
                    if (!reader.IsDBNull(reader.GetOrdinal("MaxID"))) //即是 MaxID !=DBNULL
                    {
                        myId = reader.GetString(0);
                        // AutoVoucherIncreseNo derives the next number from the highest existing
                        // one.
                        myId = objUti.AutoVoucherIncreseNo(myId);
                    }
                    else  //MaxID == DBNULL
                    {
                        // No voucher has this prefix yet, so the first number is built from the
                        // prefix alone by FullString.
                        myId = strDate;
                        myId = objUti.FullString(myId, 13);

                    }
                    // A helper that returned empty text gives null to the caller instead of "".
                    if (string.IsNullOrEmpty(myId))
                    {
                        myId = null;
                    }
                }
                reader.Close();
                myConn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return myId;
        }


        /// <summary>
        /// 查詢傳票明細檔
        /// </summary>
        /// <param name="ID">傳票編號</param>
        /// <returns>回傳明細檔資料集</returns>
        public DataSet SelectVoucherDetail(string ID)
        {
            // Loads all detail lines of one voucher from the current standard, with the department
            // name. Fill with no table name puts them in a table called "Table".
            SQLiteConnection myConn = new SQLiteConnection(ConnectionString);
            StringBuilder mySQL = new StringBuilder();

            DataSet myDataSet = new DataSet();
            try
            {
                mySQL.Remove(0, mySQL.Length);
                mySQL.Append("SELECT AccVoucherDetail" + AccStandard + ".*,Department.DepName FROM AccVoucherDetail" + AccStandard);
                mySQL.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandard + ".DepNo = Department.DepNo ");
                // The voucher ID is a bound parameter, so any text is compared as a value.
                mySQL.Append("WHERE VoucherID = @VoucherID");
                SQLiteDataAdapter myDetailDataAdapter = new SQLiteDataAdapter(mySQL.ToString(), myConn);
                myDetailDataAdapter.SelectCommand.Parameters.AddWithValue("@VoucherID", ID);
                myConn.Open();
                myDetailDataAdapter.Fill(myDataSet);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The connection is opened before Fill and closed here only after a successful fill.
            myConn.Close();
            return myDataSet;

        }

        /// <summary>
        /// 查詢傳票明細檔
        /// </summary>
        /// <param name="ID">傳票編號</param>
        /// <returns>回傳明細檔資料集</returns>
        public DataSet SelectRecordDetail(string ID)
        {
            // Same shape as SelectVoucherDetail but for AccRecordDetail, which has no standard
            // suffix and is keyed by RecordID. The result is again in "Table".
            SQLiteConnection myConn = new SQLiteConnection(ConnectionString);
            StringBuilder mySQL = new StringBuilder();
            DataSet myDataSet = new DataSet();
            try
            {
                mySQL.Remove(0, mySQL.Length);
                mySQL.Append("SELECT AccRecordDetail.*,Department.DepName FROM AccRecordDetail ");
                mySQL.Append("LEFT  OUTER JOIN Department ON AccRecordDetail.DepNo = Department.DepNo ");
                mySQL.Append("WHERE RecordID = @RecordID");
                SQLiteDataAdapter myDetailDataAdapter = new SQLiteDataAdapter(mySQL.ToString(), myConn);
                myDetailDataAdapter.SelectCommand.Parameters.AddWithValue("@RecordID", ID);
                myConn.Open();
                myDetailDataAdapter.Fill(myDataSet);
                myDetailDataAdapter.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            myConn.Close();
            return myDataSet;

        }

        /// <summary>
        /// 新增表頭資料表與明細資料表
        /// </summary>
        /// <param name="inDS">輸入D/S欲新增的檔案</param>
        /// <returns>傳回是否新增成功,True=成功, False=失敗</returns>
        public override bool RunAddData(DataSet inDS)
        {
            try
            {
                // Only the first master row is written. An empty master table throws at Rows[0],
                // and the outer catch turns that into false with the message recorded.
                DataRow MasterDR = inDS.Tables[MasterTableName].Rows[0];
                if (MasterDR != null)
                {
                    using (SQLiteConnection myConn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand myCommand = new SQLiteCommand())
                        {
                            myCommand.Connection = myConn;
                            myConn.Open();
                            //基於ACID特性，關閉寫同步
                            SetSQLitePRAGMA(myCommand);

                            // The master insert and all detail inserts share one transaction, so a
                            // failure on any detail line also undoes the master insert.
                            using (SQLiteTransaction myTran = myConn.BeginTransaction())
                            {
                                myCommand.Transaction = myTran;
                                try
                                {
                                    StringBuilder mySQL = new StringBuilder();
                                    mySQL.Remove(0, mySQL.Length);
                                    // Approval and void columns are not written. They keep
                                    // whatever defaults the table defines.
                                    mySQL.Append("INSERT INTO AccVoucher" + AccStandard + "(VoucherID,VoucherDate,VoucherType,Status,SysUser,SysDate,Amount,Notes,Source,VouCount,CurrName,ExcRate,IsVoid)");
                                    mySQL.Append(" VALUES (@VoucherID,@VoucherDate,@VoucherType,@Status,@SysUser,@SysDate,@Amount,@Notes,@Source,@VouCount,@CurrName,@ExcRate,@IsVoid) ");
                                    myCommand.CommandText = mySQL.ToString();
                                    myCommand.Parameters.AddWithValue("@VoucherID", MasterDR["VoucherID"]);
                                    // Convert.ToDateTime throws on a null or unreadable
                                    // VoucherDate, which rolls the transaction back.
                                    myCommand.Parameters.AddWithValue("@VoucherDate", Convert.ToDateTime(MasterDR["VoucherDate"]));
                                    myCommand.Parameters.AddWithValue("@VoucherType", MasterDR["VoucherType"]);
                                    myCommand.Parameters.AddWithValue("@Status", MasterDR["Status"]);
                                    myCommand.Parameters.AddWithValue("@SysUser", MasterDR["SysUser"]);
                                    myCommand.Parameters.AddWithValue("@SysDate", Convert.ToDateTime(MasterDR["SysDate"]));
                                    myCommand.Parameters.AddWithValue("@Amount", MasterDR["Amount"]);
                                    myCommand.Parameters.AddWithValue("@Notes", MasterDR["Notes"]);
                                    myCommand.Parameters.AddWithValue("@Source", MasterDR["Source"]);
                                    myCommand.Parameters.AddWithValue("@VouCount", MasterDR["VouCount"]);
                                    myCommand.Parameters.AddWithValue("@CurrName", MasterDR["CurrName"]);
                                    myCommand.Parameters.AddWithValue("@ExcRate", MasterDR["ExcRate"]);
                                    // A new voucher is always stored as not void, whatever the
                                    // incoming row contains.
                                    myCommand.Parameters.AddWithValue("@IsVoid", false);
                                    myCommand.ExecuteNonQuery();

                                    mySQL.Remove(0, mySQL.Length);
                                    // Each detail row supplies its own VoucherID, so the caller
                                    // must fill that column to match the master. Clearing the
                                    // parameters first drops the master insert's set still held by
                                    // the command.
                                    foreach (DataRow DetailDR in inDS.Tables[DetailTableName].Rows)
                                    {
                                        myCommand.Parameters.Clear();
                                        // The builder is emptied after every execute. Without the
                                        // Remove at the end of the loop, a second row would append
                                        // a second INSERT to the same text.
                                        mySQL.Append("INSERT INTO AccVoucherDetail" + AccStandard + "(VoucherID,SEQ,ItemID,DepNo,Notes,DAmount,CAmount,CurrDAmount,CurrCAmount) ");
                                        mySQL.Append(" VALUES (@VoucherID,@SEQ,@ItemID,@DepNo,@Notes,@DAmount,@CAmount,@CurrDAmount,@CurrCAmount) ");
                                        myCommand.CommandText = mySQL.ToString();
                                        myCommand.Parameters.AddWithValue("@VoucherID", DetailDR["VoucherID"]);
                                        myCommand.Parameters.AddWithValue("@SEQ", DetailDR["SEQ"]);
                                        myCommand.Parameters.AddWithValue("@ItemID", DetailDR["ItemID"]);
                                        myCommand.Parameters.AddWithValue("@DepNo", DetailDR["DepNo"]);
                                        myCommand.Parameters.AddWithValue("@Notes", DetailDR["Notes"]);
                                        myCommand.Parameters.AddWithValue("@DAmount", DetailDR["DAmount"]);
                                        myCommand.Parameters.AddWithValue("@CAmount", DetailDR["CAmount"]);
                                        myCommand.Parameters.AddWithValue("@CurrDAmount", DetailDR["CurrDAmount"]);
                                        myCommand.Parameters.AddWithValue("@CurrCAmount", DetailDR["CurrCAmount"]);
                                        myCommand.ExecuteNonQuery();
                                        mySQL.Remove(0, mySQL.Length);
                                    }
                                    // Commit runs only after every detail line succeeded, and then
                                    // true is returned.
                                    myTran.Commit();
                                    myConn.Close();
                                    return true;
                                }
                                catch (Exception ex)
                                {
                                    // Any database or conversion error is recorded through
                                    // SetErrorMsg, rolled back, and reported as false instead of
                                    // being thrown.
                                    SetErrorMsg(ex.Message);
                                    myTran.Rollback();
                                    return false;
                                }
                                finally
                                {
                                    myTran.Dispose();
                                    myCommand.Dispose();
                                    myConn.Dispose();
                                }
                            }
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Errors before the transaction starts, such as no master row or a failed open,
                // are also reported as false.
                SetErrorMsg(ex.Message.ToString());
                return false;
            }

        }

        /// <summary>
        /// 刪除傳票
        /// </summary>
        /// <param name="inDS">輸入D/S欲刪除的傳票號碼</param>
        /// <returns>回傳刪除成功與否,True=成功,False=失敗</returns>
        public override bool RunDeleteData(DataSet inDS)
        {
            try
            {
                // The first master row names the voucher to remove. The same empty-table rule as
                // RunAddData applies.
                DataRow MasterDR = inDS.Tables[MasterTableName].Rows[0];
                if (MasterDR != null)
                {
                    using (SQLiteConnection myConn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand myCommand = new SQLiteCommand())
                        {
                            myCommand.Connection = myConn;
                            myConn.Open();
                            //基於ACID特性，關閉寫同步
                            SetSQLitePRAGMA(myCommand);

                            using (SQLiteTransaction myTran = myConn.BeginTransaction())
                            {
                                myCommand.Transaction = myTran;
                                try
                                {
                                    StringBuilder mySQL = new StringBuilder();
                                    mySQL.Remove(0, mySQL.Length);
                                    // Deletes the master by ID, then each detail line listed in
                                    // the incoming table by VoucherID and SEQ. A stored line that
                                    // is not listed there is not matched by these deletes.
                                    mySQL.Append("DELETE FROM AccVoucher" + AccStandard + " Where VoucherID=@VoucherID");
                                    myCommand.CommandText = mySQL.ToString();
                                    myCommand.Parameters.AddWithValue("@VoucherID", MasterDR["VoucherID"]);
                                    myCommand.ExecuteNonQuery();
                                    mySQL.Remove(0, mySQL.Length);
                                    // Each detail delete rebuilds its text and parameters, so rows
                                    // from any voucher in the table are removed by their own keys.
                                    foreach (DataRow DetailDR in inDS.Tables[DetailTableName].Rows)
                                    {
                                        myCommand.Parameters.Clear();
                                        mySQL.Append("DELETE FROM AccVoucherDetail" + AccStandard + " Where VoucherID=@VoucherID and SEQ=@SEQ");
                                        myCommand.CommandText = mySQL.ToString();
                                        myCommand.Parameters.AddWithValue("@VoucherID", DetailDR["VoucherID"]);
                                        myCommand.Parameters.AddWithValue("@SEQ", DetailDR["SEQ"]);
                                        myCommand.ExecuteNonQuery();
                                        mySQL.Remove(0, mySQL.Length);
                                    }


                                    //刪除傳票時,若於AccBillingDetail有關連則將其一併清除
                                    myCommand.Parameters.Clear();
                                    // Links to the voucher in AccBillingDetail and BankFund are
                                    // blanked, not deleted. Because this runs in the same
                                    // transaction, a failure here also restores the deleted
                                    // voucher and its lines.
                                    mySQL.Append("UPDATE  AccBillingDetail SET VoucherID =''");
                                    mySQL.Append("WHERE VoucherID = @VoucherID");
                                    myCommand.CommandText = mySQL.ToString();
                                    myCommand.Parameters.AddWithValue("@VoucherID", MasterDR["VoucherID"]);
                                    myCommand.ExecuteNonQuery();
                                    mySQL.Remove(0, mySQL.Length);

                                    //刪除傳票時,若於BankFund有關連則將其一併清除
                                    myCommand.Parameters.Clear();
                                    mySQL.Append("UPDATE BankFund SET VoucherID =''");

                                    mySQL.Append("WHERE VoucherID = @VoucherID");
                                    myCommand.CommandText = mySQL.ToString();
                                    myCommand.Parameters.AddWithValue("@VoucherID", MasterDR["VoucherID"]);
                                    myCommand.ExecuteNonQuery();
                                    mySQL.Remove(0, mySQL.Length);


                                    // Commit happens only after the deletes and both link updates
                                    // succeeded.
                                    myTran.Commit();
                                    myConn.Close();
                                    return true;
                                }
                                catch (Exception ex)
                                {
                                    // Any failure rolls back every step, so the voucher and its
                                    // links stay as they were.
                                    SetErrorMsg(ex.Message);
                                    myTran.Rollback();
                                    return false;
                                }
                                finally
                                {
                                    myTran.Dispose();
                                    myCommand.Dispose();
                                    myConn.Dispose();
                                }

                            }
                        }

                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                SetErrorMsg(ex.Message.ToString());
                return false;
            }

        }

        /// <summary>
        /// 作廢傳票
        /// </summary>
        /// <param name="inDS">輸入D/S欲刪除的傳票號碼</param>
        /// <returns>傳回作廢成功與否,True=成功,False=失敗</returns>
        public override bool RunVoidData(DataSet inDS)
        {
            try
            {
                // Voiding needs only the master row: VoucherID, VoidUserID and VoidDate. The
                // detail table of the incoming DataSet is ignored.
                DataRow MasterDR = inDS.Tables[MasterTableName].Rows[0];
                if (MasterDR != null)
                {
                    using (SQLiteConnection myConn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand myCommand = new SQLiteCommand())
                        {
                            myCommand.Connection = myConn;
                            myConn.Open();
                            //基於ACID特性，關閉寫同步
                            SetSQLitePRAGMA(myCommand);

                            using (SQLiteTransaction myTran = myConn.BeginTransaction())
                            {
                                myCommand.Transaction = myTran;
                                try
                                {
                                    StringBuilder mySQL = new StringBuilder();
                                    mySQL.Remove(0, mySQL.Length);
                                    // IsVoid is read again inside the transaction, so the check
                                    // uses current data rather than what the screen loaded.
                                    mySQL.Append("SELECT IsVoid FROM AccVoucher" + AccStandard + " WHERE VoucherID =@VoucherID ");
                                    myCommand.CommandText = mySQL.ToString();
                                    myCommand.Parameters.Clear();
                                    myCommand.Parameters.AddWithValue("@VoucherID", MasterDR["VoucherID"]);
                                    // A voucher that is already void throws, and the catch below
                                    // turns that into false with the refresh message recorded. A
                                    // missing voucher returns null, which Convert.ToBoolean reads
                                    // as false, so the update runs and changes no rows.
                                    if (Convert.ToBoolean(myCommand.ExecuteScalar()))
                                    {
                                        throw new Exception("此傳票已作廢，請重整取得最新資訊");
                                    }

                                    mySQL.Remove(0, mySQL.Length);
                                    // Voiding keeps the master and detail rows. It only sets
                                    // IsVoid=1 and records the voiding user and date taken from
                                    // the incoming row.
                                    mySQL.Append("UPDATE  AccVoucher" + AccStandard + " Set IsVoid=1,VoidUserID=@VoidUserID,VoidDate=@VoidDate  Where VoucherID=@VoucherID");
                                    myCommand.CommandText = mySQL.ToString();
                                    myCommand.Parameters.Clear();
                                    myCommand.Parameters.AddWithValue("@VoucherID", MasterDR["VoucherID"]);
                                    myCommand.Parameters.AddWithValue("@VoidUserID", MasterDR["VoidUserID"]);
                                    // VoidDate must convert to a DateTime, or the whole void rolls
                                    // back.
                                    myCommand.Parameters.AddWithValue("@VoidDate", Convert.ToDateTime(MasterDR["VoidDate"]));
                                    myCommand.ExecuteNonQuery();
                                    mySQL.Remove(0, mySQL.Length);
                                    //刪除傳票時,若於AccBillingDetail有關連則將其一併清除
                                    myCommand.Parameters.Clear();
                                    // As in RunDeleteData, billing links to the voided voucher are
                                    // blanked within the same transaction.
                                    mySQL.Append("UPDATE  AccBillingDetail SET VoucherID =''");

                                    mySQL.Append("WHERE VoucherID = @VoucherID");
                                    myCommand.CommandText = mySQL.ToString();
                                    myCommand.Parameters.AddWithValue("@VoucherID", MasterDR["VoucherID"]);
                                    myCommand.ExecuteNonQuery();
                                    mySQL.Remove(0, mySQL.Length);
                                    //刪除傳票時,若於BankFund有關連則將其一併清除
                                    myCommand.Parameters.Clear();
                                    mySQL.Append("UPDATE BankFund" + AccStandard + " SET VoucherID =''");

                                    mySQL.Append("WHERE VoucherID = @VoucherID");
                                    myCommand.CommandText = mySQL.ToString();
                                    myCommand.Parameters.AddWithValue("@VoucherID", MasterDR["VoucherID"]);
                                    myCommand.ExecuteNonQuery();
                                    mySQL.Remove(0, mySQL.Length);
                                    // The void flag and both link updates commit together.
                                    myTran.Commit();
                                    myConn.Close();
                                    return true;
                                }
                                catch (Exception ex)
                                {
                                    SetErrorMsg(ex.Message);
                                    myTran.Rollback();
                                    return false;
                                }
                                finally
                                {
                                    myTran.Dispose();
                                    myCommand.Dispose();
                                    myConn.Dispose();
                                }

                            }
                        }

                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                SetErrorMsg(ex.Message.ToString());
                return false;
            }

        }

        /// <summary>
        /// 更新傳票
        /// </summary>
        /// <param name="inDS">輸入D/S欲更新的資料集</param>
        /// <returns>回傳更新成功與否,True=成功,False=失敗</returns>
        public override bool RunUpdateData(DataSet inDS)
        {
            try
            {
                // Updates the voucher named by the first master row. An empty master table ends in
                // false through the outer catch.
                DataRow MasterDR = inDS.Tables[MasterTableName].Rows[0];
                if (MasterDR != null)
                {

                    using (SQLiteConnection myConn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand myCommand = new SQLiteCommand())
                        {
                            myCommand.Connection = myConn;
                            myConn.Open();
                            //基於ACID特性，關閉寫同步
                            SetSQLitePRAGMA(myCommand);

                            using (SQLiteTransaction myTran = myConn.BeginTransaction())
                            {
                                myCommand.Transaction = myTran;
                                try
                                {
                                    StringBuilder mySQL = new StringBuilder();
                                    mySQL.Remove(0, mySQL.Length);
                                    mySQL.Append("UPDATE AccVoucher" + AccStandard + " set ");
                                    // Source, IsVoid and the void and approval columns are not in
                                    // the SET list, so they keep their stored values.
                                    mySQL.Append("VoucherDate= @VoucherDate,VoucherType=@VoucherType,Status=@Status,SysUser=@SysUser,SysDate= @SysDate,Amount=@Amount,Notes=@Notes,VouCount=@VouCount,CurrName=@CurrName,ExcRate=@ExcRate ");
                                    mySQL.Append(" Where VoucherID=@oldID");
                                    myCommand.CommandText = mySQL.ToString();
                                    // The row is matched by @oldID, which is bound to the same
                                    // VoucherID. An update therefore cannot change a voucher's
                                    // number.
                                    myCommand.Parameters.AddWithValue("@oldID", MasterDR["VoucherID"]);
                                    myCommand.Parameters.AddWithValue("@VoucherID", MasterDR["VoucherID"]);
                                    myCommand.Parameters.AddWithValue("@VoucherDate", Convert.ToDateTime(MasterDR["VoucherDate"]));
                                    myCommand.Parameters.AddWithValue("@VoucherType", MasterDR["VoucherType"]);
                                    myCommand.Parameters.AddWithValue("@Status", MasterDR["Status"]);
                                    myCommand.Parameters.AddWithValue("@SysUser", MasterDR["SysUser"]);
                                    myCommand.Parameters.AddWithValue("@SysDate", Convert.ToDateTime(MasterDR["SysDate"]));
                                    myCommand.Parameters.AddWithValue("@Amount", MasterDR["Amount"]);
                                    myCommand.Parameters.AddWithValue("@Notes", MasterDR["Notes"]);
                                    myCommand.Parameters.AddWithValue("@Source", MasterDR["Source"]);
                                    myCommand.Parameters.AddWithValue("@VouCount", MasterDR["VouCount"]);
                                    myCommand.Parameters.AddWithValue("@CurrName", MasterDR["CurrName"]);
                                    myCommand.Parameters.AddWithValue("@ExcRate", MasterDR["ExcRate"]);
                                    myCommand.ExecuteNonQuery();
                                    mySQL.Remove(0, mySQL.Length);
                                    //刪除明細表
                                    myCommand.Parameters.Clear();
                                    // Details are replaced in full: every stored line of the
                                    // voucher is deleted, then each incoming row is inserted.
                                    // Lines absent from the incoming table disappear, and SEQ
                                    // values come entirely from the caller.
                                    mySQL.Append("DELETE FROM AccVoucherDetail" + AccStandard + " Where VoucherID=@VoucherID");
                                    myCommand.CommandText = mySQL.ToString();
                                    myCommand.Parameters.AddWithValue("@VoucherID", MasterDR["VoucherID"]);
                                    myCommand.ExecuteNonQuery();
                                    mySQL.Remove(0, mySQL.Length);
                                    //新增明細表資料
                                    foreach (DataRow DetailDR in inDS.Tables[DetailTableName].Rows)
                                    {
                                        myCommand.Parameters.Clear();
                                        // The insert matches RunAddData's detail insert, so an
                                        // edited voucher's lines are stored exactly as new ones.
                                        mySQL.Append("INSERT INTO AccVoucherDetail" + AccStandard + "(VoucherID,SEQ,ItemID,DepNo,Notes,DAmount,CAmount,CurrDAmount,CurrCAmount) ");
                                        mySQL.Append(" VALUES (@VoucherID,@SEQ,@ItemID,@DepNo,@Notes,@DAmount,@CAmount,@CurrDAmount,@CurrCAmount) ");
                                        myCommand.CommandText = mySQL.ToString();
                                        myCommand.Parameters.AddWithValue("@VoucherID", DetailDR["VoucherID"]);
                                        myCommand.Parameters.AddWithValue("@SEQ", DetailDR["SEQ"]);
                                        myCommand.Parameters.AddWithValue("@ItemID", DetailDR["ItemID"]);
                                        myCommand.Parameters.AddWithValue("@DepNo", DetailDR["DepNo"]);
                                        myCommand.Parameters.AddWithValue("@Notes", DetailDR["Notes"]);
                                        myCommand.Parameters.AddWithValue("@DAmount", DetailDR["DAmount"]);
                                        myCommand.Parameters.AddWithValue("@CAmount", DetailDR["CAmount"]);
                                        myCommand.Parameters.AddWithValue("@CurrDAmount", DetailDR["CurrDAmount"]);
                                        myCommand.Parameters.AddWithValue("@CurrCAmount", DetailDR["CurrCAmount"]);
                                        myCommand.ExecuteNonQuery();
                                        mySQL.Remove(0, mySQL.Length);
                                    }
                                    // Master update, detail delete and reinsert commit as one
                                    // unit, so a failure mid-way leaves the old lines in place.
                                    myTran.Commit();
                                    myConn.Close();
                                    return true;
                                }
                                catch (SQLiteException ee)
                                {
                                    SetErrorMsg(ee.Message);
                                    myTran.Rollback();
                                    return false;
                                }
                                catch (Exception ex)
                                {
                                    SetErrorMsg(ex.Message);
                                    myTran.Rollback();
                                    return false;
                                }
                                finally
                                {
                                    myTran.Dispose();
                                    myCommand.Dispose();
                                    myConn.Dispose();
                                }
                            }
                        }
                    }

                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Failures outside the transaction add the tag "#0007" to the recorded message.
                SetErrorMsg(ex.Message.ToString() + "#0007");
                return false;

            }
        }


        /// <summary>
        /// 檢查是否有重複鍵值
        /// </summary>
        /// <param name="xValue">key值</param>
        /// <returns>如果有重複值就回傳True,沒有則回傳False</returns>
        public override bool CheckDuplicate(string xValue)
        {
            try
            {
                // Passes the fixed table name AccVoucher and the key to Utility.RunCheckDuplicate
                // and returns its answer. Exceptions from that call reach the caller.
                return objUti.RunCheckDuplicate("AccVoucher", xValue) ? true : false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 查詢會計科目表的科目代碼1,2,3,4級
        /// </summary>
        /// <returns>回傳科目代碼資料集</returns>
        public DataSet SelectfirstClass()
        {
            SQLiteConnection myConn = new SQLiteConnection(ConnectionString);
            StringBuilder mySQL = new StringBuilder();

            DataSet myDataSet = new DataSet();
            try
            {
                mySQL.Remove(0, mySQL.Length);
                // One open connection serves four adapters. They fill FirstClass to FourthClass
                // with the ID and Chinese name of each level from the current standard's tables.
                mySQL.Append("SELECT FirstClassID,FirstClassChineseName FROM AccFirstClass" + AccStandard);
                SQLiteDataAdapter myFirstClassDataAdapter = new SQLiteDataAdapter(mySQL.ToString(), myConn);

                myConn.Open();
                myFirstClassDataAdapter.Fill(myDataSet, "FirstClass");
                mySQL.Remove(0, mySQL.Length);
                mySQL.Append("SELECT SecondClassID,SecondClassChineseName FROM AccSecondClass" + AccStandard);
                SQLiteDataAdapter mySecondClassDataAdapter = new SQLiteDataAdapter(mySQL.ToString(), myConn);
                // Each adapter fills its own table, so the DataSet ends up with four independent
                // tables and no relations.
                mySecondClassDataAdapter.Fill(myDataSet, "SecondClass");


                mySQL.Remove(0, mySQL.Length);
                mySQL.Append("SELECT ThirdClassID,ThirdClassChineseName FROM AccThirdClass" + AccStandard);
                SQLiteDataAdapter myThirdclassDataAdapter = new SQLiteDataAdapter(mySQL.ToString(), myConn);
                myThirdclassDataAdapter.Fill(myDataSet, "ThirdClass");

                mySQL.Remove(0, mySQL.Length);
                mySQL.Append("SELECT FourthClassID,FourthClassChineseName FROM AccFourthClass" + AccStandard);
                SQLiteDataAdapter myForthclassDataAdapter = new SQLiteDataAdapter(mySQL.ToString(), myConn);
                myForthclassDataAdapter.Fill(myDataSet, "FourthClass");
                myForthclassDataAdapter.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The connection is closed only after all four fills succeeded.
            myConn.Close();
            return myDataSet;
        }


        /// <summary>
        /// 查詢幣別表
        /// </summary>
        /// <returns>回傳幣別表資料集</returns>
        public DataSet SelectCurr()
        {
            SQLiteConnection myConn = new SQLiteConnection(ConnectionString);

            StringBuilder mySQL = new StringBuilder();

            DataSet myDataSet = new DataSet();
            try
            {
                mySQL.Remove(0, mySQL.Length);
                // Loads every currency row into a table named Currency.
                mySQL.Append("SELECT * FROM Currency ");
                SQLiteDataAdapter myDepDataAdapter = new SQLiteDataAdapter(mySQL.ToString(), myConn);
                myConn.Open();
                myDepDataAdapter.Fill(myDataSet, "Currency");
                myDepDataAdapter.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            myConn.Close();
            return myDataSet;
        }


        /// <summary>
        /// 查詢會計科目此科目為結帳科目
        /// </summary>
        /// <param name="ID">會計科目代碼</param>
        /// <returns>回傳是否為結帳科目,TRUE=是結帳科目,False=非結帳科目</returns>
        public bool CheckItemClose(string ID)
        {
            DataTable dt = new DataTable();
            SQLiteConnection myConn = new SQLiteConnection(ConnectionString);
            // True when the item exists in the current standard with IsClose '1'. An unknown ID
            // returns false, the same as an item that is not flagged. Fill opens and closes the
            // connection itself.
            SQLiteDataAdapter SQLCmd = new SQLiteDataAdapter("Select ItemID From AccItem" + AccStandard + " where ItemID = @ItemID and IsClose = '1' ", myConn);
            SQLCmd.SelectCommand.Parameters.AddWithValue("@ItemID", ID);
            SQLCmd.Fill(dt);
            SQLCmd.Dispose();
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 查詢會計科目此科目是否為統制科目
        /// </summary>
        /// <param name="ID">會計科目代碼</param>
        /// <returns>傳回TRUE=是為統制科目，FALSE=非統制科目</returns>
        public bool CheckItem(string ID)
        {
            DataTable dt = new DataTable();
            SQLiteConnection myConn = new SQLiteConnection(ConnectionString);
            // True only for an existing item whose AccTorF is '0'. Any other value, or an ID not
            // in the current standard's AccItem table, gives false.
            SQLiteDataAdapter SQLCmd = new SQLiteDataAdapter("Select ItemID From AccItem" + AccStandard + " where ItemID = @ItemID and AccTorF = '0' ", myConn);
            SQLCmd.SelectCommand.Parameters.AddWithValue("@ItemID", ID);
            SQLCmd.Fill(dt);
            SQLCmd.Dispose();
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 查詢新增在查詢判斷傳票內科目是否為統制科目
        /// </summary>
        /// <returns>回傳DataTable</returns>
        public DataTable CheckItemAdd()
        {
            DataTable dt = new DataTable();
            SQLiteConnection myConn = new SQLiteConnection(ConnectionString);
            // Returns the full item table of the current standard, so callers can test many items
            // without one query each.
            SQLiteDataAdapter SQLCmd = new SQLiteDataAdapter("Select * From AccItem" + AccStandard, myConn);
            SQLCmd.Fill(dt);
            SQLCmd.Dispose();
            return dt;
        }

        /// <summary>
        /// 檢查是否有轉換會計準則
        /// </summary>
        /// <param name="datevalue"></param>
        /// <returns></returns>
        public bool CheckTurnStandardDate(DateTime datevalue)
        {
            SQLiteConnection myconn = new SQLiteConnection(ConnectionString);
            SQLiteCommand mycommand = new SQLiteCommand();
            StringBuilder mySQL = new StringBuilder();
            // LIKE '%' + AccStandard matches Notes that end with the current suffix, that is, a
            // switch into the current standard. ExecuteScalar returns DoneAccYear of the first
            // such row.
            mySQL.Append("Select DoneAccYear From CloseAccountLog where Event = '進行切換會計準則' and Note LIKE '%" + AccStandard + "' ");
            mycommand.CommandText = mySQL.ToString();
            mycommand.Connection = myconn;
            myconn.Open();
            object ReturnScalar = mycommand.ExecuteScalar();
            myconn.Close();

            if (ReturnScalar != null && ReturnScalar != DBNull.Value)
            {
                // The switch date is built as in CreateDataSet. With DoneAccYear 2013 and accMon 7
                // it is 2013/07/01: a date of 2013/06/30 or 2013/07/01 itself returns false, and
                // 2013/07/02 returns true.
                if (DateTime.Compare(Convert.ToDateTime(ReturnScalar.ToString() + "/" + objUti.GetParValue("accMon") + "/01"), datevalue) >= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            // With no logged switch into the current standard, any date passes.
            return true;
        }

        public bool LookupTurnStandardData(DateTime dtbeg, DateTime dtend)
        {
            SQLiteConnection myconn = new SQLiteConnection(ConnectionString);
            SQLiteCommand mycommand = new SQLiteCommand();
            StringBuilder mySQL = new StringBuilder();
            mySQL.Append("Select DoneAccYear From CloseAccountLog where Event = '進行切換會計準則' and Note LIKE '%" + AccStandard + "' ");
            mycommand.CommandText = mySQL.ToString();
            mycommand.Connection = myconn;
            myconn.Open();
            // Same lookup as CheckTurnStandardDate: the first logged switch into the current
            // standard.
            object ReturnScalar = mycommand.ExecuteScalar();
            myconn.Close();
            if (ReturnScalar != null && ReturnScalar != DBNull.Value)
            {
                DateTime dttarget = Convert.ToDateTime(ReturnScalar.ToString() + "/" + objUti.GetParValue("accMon") + "/01");
                // The range test is the one CreateDataSet splits on. It returns false when begin
                // is before the switch and end is on or after it. With switch 2013/07/01, a range
                // from 06/01 to 07/01 returns false, and a range from 07/01 to 08/31 returns true.
                if (DateTime.Compare(dtbeg, dttarget) < 0 && DateTime.Compare(dtend, dttarget) >= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            // Without a logged switch no range can straddle one, so the result is true.
            return true;
        }


        /// <summary>
        /// 檢查SBP操作檔中客戶供應商是否已存在
        /// </summary>
        /// <param name="sbpid"></param>
        /// <param name="sbpname"></param>
        /// <returns></returns>
        public string CheckDuplicateState(string sbpid, string sbpname)
        {
            string strstatus = "";
            bool isduplicateID = false;
            bool isduplicateName = false;
            try
            {

                // Both checks look only at the Customer table of this database, one by ID and one
                // by name.
                string strtest = "SELECT COUNT(*) FROM Customer WHERE CustomerID=@CustomerID";
                string strname = "SELECT COUNT(*) FROM Customer WHERE CustomerName=@CustomerName";
                SQLiteConnection SqlConn = new SQLiteConnection(ConnectionString);
                SQLiteCommand mycommand = new SQLiteCommand(strtest, SqlConn);
                mycommand.Parameters.AddWithValue("@CustomerID", sbpid);
                SqlConn.Open();
                // COUNT(*) always returns a number, so any count above zero marks a duplicate.
                if (Convert.ToInt32(mycommand.ExecuteScalar()) > 0) { isduplicateID = true; }
                SqlConn.Close();

                SQLiteCommand mycommand1 = new SQLiteCommand(strname, SqlConn);
                mycommand1.Parameters.AddWithValue("@CustomerName", sbpname);
                SqlConn.Open();
                if (Convert.ToInt32(mycommand1.ExecuteScalar()) > 0) { isduplicateName = true; }
                SqlConn.Close();

                // The two-character code gives the ID result first and the name result second. For
                // example, "10" means the ID exists but the name does not.
                if (isduplicateID && isduplicateName) { strstatus = "11"; }
                else if (isduplicateID && !isduplicateName) { strstatus = "10"; }
                else if (!isduplicateID && isduplicateName) { strstatus = "01"; }
                else { strstatus = "00"; }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return strstatus;
        }
        /// <summary>
        ///刪除客戶資料檔再匯入
        /// </summary>
        /// <param name="dtCustomer">客戶資料表</param>        
        /// <returns>回傳匯入是否成功</returns>
        public bool ImportCustomer(DataTable dtCustomer)
        {
            bool BlnResult = true;

            // Replaces the whole Customer table. The delete and all inserts run in one
            // transaction, so an error on any row rolls back the delete and the previous customers
            // remain.
            using (SQLiteConnection myConn = new SQLiteConnection(ConnectionString))
            {
                using (SQLiteCommand myCommand = new SQLiteCommand())
                {
                    myCommand.Connection = myConn;
                    myConn.Open();
                    //基於ACID特性，關閉寫同步
                    SetSQLitePRAGMA(myCommand);

                    using (SQLiteTransaction myTran = myConn.BeginTransaction())
                    {
                        myCommand.Transaction = myTran;
                        try
                        {
                            StringBuilder mySQL = new StringBuilder();

                            mySQL.Remove(0, mySQL.Length);
                            // Every existing customer is removed first. An empty input table
                            // therefore commits an empty Customer table and returns true.
                            mySQL.Append("DELETE FROM Customer");
                            myCommand.CommandText = mySQL.ToString();
                            myCommand.ExecuteNonQuery();


                            mySQL.Remove(0, mySQL.Length);
                            foreach (DataRow myDR in dtCustomer.Rows)
                            {
                                myCommand.Parameters.Clear();
                                // The column list matches GetDataFromSBP's Customer query, so a
                                // table read there can be passed in unchanged.
                                mySQL.Append("INSERT INTO Customer(CustomerID, CustomerAttribName, CustomerName, InvoiceNo, Owner, RocID, ContactMan1, ContactMan2, ContactPhone1, ContactPhone2, Fax, SalesManID, CustomerAddress, DeliveryAddress, InvoiceAddress, PayDays, CreditLine, CreditBalance, LastDeliveryDate, Advance,Notes) ");
                                mySQL.Append("VALUES (@CustomerID, @CustomerAttribName, @CustomerName, @InvoiceNo, @Owner, @RocID, @ContactMan1, @ContactMan2, @ContactPhone1, @ContactPhone2, @Fax, @SalesManID, @CustomerAddress, @DeliveryAddress, @InvoiceAddress, @PayDays, @CreditLine, @CreditBalance, @LastDeliveryDate, @Advance,@Notes)");
                                myCommand.Parameters.AddWithValue("@CustomerID", myDR["CustomerID"]);
                                myCommand.Parameters.AddWithValue("@CustomerAttribName", myDR["CustomerAttribName"]);
                                myCommand.Parameters.AddWithValue("@CustomerName", myDR["CustomerName"]);
                                myCommand.Parameters.AddWithValue("@InvoiceNo", myDR["InvoiceNo"]);
                                myCommand.Parameters.AddWithValue("@Owner", myDR["Owner"]);
                                myCommand.Parameters.AddWithValue("@RocID", myDR["RocID"]);
                                myCommand.Parameters.AddWithValue("@ContactMan1", myDR["ContactMan1"]);
                                myCommand.Parameters.AddWithValue("@ContactMan2", myDR["ContactMan2"]);
                                myCommand.Parameters.AddWithValue("@ContactPhone1", myDR["ContactPhone1"]);
                                myCommand.Parameters.AddWithValue("@ContactPhone2", myDR["ContactPhone2"]);
                                myCommand.Parameters.AddWithValue("@Fax", myDR["Fax"]);
                                myCommand.Parameters.AddWithValue("@SalesManID", myDR["SalesManID"]);
                                myCommand.Parameters.AddWithValue("@CustomerAddress", myDR["CustomerAddress"]);
                                myCommand.Parameters.AddWithValue("@DeliveryAddress", myDR["DeliveryAddress"]);
                                myCommand.Parameters.AddWithValue("@InvoiceAddress", myDR["InvoiceAddress"]);
                                myCommand.Parameters.AddWithValue("@PayDays", myDR["PayDays"]);
                                myCommand.Parameters.AddWithValue("@CreditLine", myDR["CreditLine"]);
                                myCommand.Parameters.AddWithValue("@CreditBalance", myDR["CreditBalance"]);
                                // The row's own LastDeliveryDate is not used. Every imported
                                // customer gets 1911/1/1, the same fixed date ImportSupplier
                                // writes.
                                myCommand.Parameters.AddWithValue("@LastDeliveryDate", Convert.ToDateTime("1911/1/1"));
                                myCommand.Parameters.AddWithValue("@Advance", myDR["Advance"]);
                                myCommand.Parameters.AddWithValue("@Notes", myDR["Notes"]);

                                myCommand.CommandText = mySQL.ToString();
                                // The command text is set after the parameters but before
                                // executing. The builder is then emptied for the next row.
                                myCommand.ExecuteNonQuery();
                                mySQL.Remove(0, mySQL.Length);
                            }

                            myTran.Commit();
                            myConn.Close();
                            BlnResult = true;
                        }
                        catch (Exception ex)
                        {
                            // On failure, the message is recorded and the rollback keeps the old
                            // customer rows. False is returned.
                            BlnResult = false;
                            SetErrorMsg(ex.Message);
                            myTran.Rollback();
                        }
                        finally
                        {
                            myTran.Dispose();
                            myCommand.Dispose();
                            myConn.Dispose();
                        }
                    }
                }
            }

            return BlnResult;
        }

        /// <summary>
        ///刪除供應商資料檔再匯入
        /// </summary>
        /// <param name="dtCustomer">供應商資料表</param>        
        /// <returns>回傳匯入是否成功</returns>
        public bool ImportSupplier(DataTable dtCustomer)
        {
            bool BlnResult = true;
            using (SQLiteConnection myConn = new SQLiteConnection(ConnectionString))
            {
                using (SQLiteCommand myCommand = new SQLiteCommand())
                {
                    myCommand.Connection = myConn;
                    myConn.Open();

                    // Same replace-all pattern as ImportCustomer, applied to Supplier. This method
                    // does not call SetSQLitePRAGMA before opening its transaction.
                    using (SQLiteTransaction myTran = myConn.BeginTransaction())
                    {
                        myCommand.Transaction = myTran;
                        try
                        {
                            StringBuilder mySQL = new StringBuilder();

                            mySQL.Remove(0, mySQL.Length);
                            // All suppliers are deleted inside the transaction, so a failed row
                            // restores them on rollback.
                            mySQL.Append("DELETE FROM Supplier");
                            myCommand.CommandText = mySQL.ToString();
                            myCommand.ExecuteNonQuery();

                            mySQL.Remove(0, mySQL.Length);
                            foreach (DataRow myDR in dtCustomer.Rows)
                            {
                                myCommand.Parameters.Clear();
                                // Fields match GetDataFromSBP's Supplier query. LastPurchaseDate
                                // from the row is replaced by the fixed date below.
                                mySQL.Append("INSERT INTO Supplier(SupplierID, SupplierAttribName, SupplierName, InvoiceNo, Owner, RocID, Phone1, Phone2, Fax, ContactName1, ContactName2, CompanyAddress, DeliveryAddress, InvoiceAddress, LastPurchaseDate, PayDays, Prepaid,Notes) ");
                                mySQL.Append("VALUES (@SupplierID, @SupplierAttribName, @SupplierName, @InvoiceNo, @Owner, @RocID, @Phone1, @Phone2, @Fax, @ContactName1, @ContactName2, @CompanyAddress, @DeliveryAddress, @InvoiceAddress, @LastPurchaseDate, @PayDays, @Prepaid,@Notes) ");
                                myCommand.Parameters.AddWithValue("@SupplierID", myDR["SupplierID"]);
                                myCommand.Parameters.AddWithValue("@SupplierAttribName", myDR["SupplierAttribName"]);
                                myCommand.Parameters.AddWithValue("@SupplierName", myDR["SupplierName"]);
                                myCommand.Parameters.AddWithValue("@InvoiceNo", myDR["InvoiceNo"]);
                                myCommand.Parameters.AddWithValue("@Owner", myDR["Owner"]);
                                myCommand.Parameters.AddWithValue("@RocID", myDR["RocID"]);
                                myCommand.Parameters.AddWithValue("@Phone1", myDR["Phone1"]);
                                myCommand.Parameters.AddWithValue("@Phone2", myDR["Phone2"]);
                                myCommand.Parameters.AddWithValue("@ContactName1", myDR["ContactName1"]);
                                myCommand.Parameters.AddWithValue("@ContactName2", myDR["ContactName2"]);
                                myCommand.Parameters.AddWithValue("@Fax", myDR["Fax"]);
                                myCommand.Parameters.AddWithValue("@CompanyAddress", myDR["CompanyAddress"]);
                                myCommand.Parameters.AddWithValue("@DeliveryAddress", myDR["DeliveryAddress"]);
                                myCommand.Parameters.AddWithValue("@InvoiceAddress", myDR["InvoiceAddress"]);
                                //SQLite DateTime範圍1/1/4713 BC to 9999年12月31日,所以1900年會讀取不到資料,故修正時間為1911
                                myCommand.Parameters.AddWithValue("@LastPurchaseDate", Convert.ToDateTime("1911/1/1"));
                                myCommand.Parameters.AddWithValue("@PayDays", myDR["PayDays"]);
                                myCommand.Parameters.AddWithValue("@Prepaid", myDR["Prepaid"]);
                                myCommand.Parameters.AddWithValue("@Notes", myDR["Notes"]);
                                myCommand.CommandText = mySQL.ToString();
                                myCommand.ExecuteNonQuery();
                                mySQL.Remove(0, mySQL.Length);
                            }

                            myTran.Commit();
                            myConn.Close();
                            BlnResult = true;
                        }
                        catch (Exception ex)
                        {
                            BlnResult = false;
                            SetErrorMsg(ex.Message);
                            myTran.Rollback();
                        }
                        finally
                        {
                            myTran.Dispose();
                            myCommand.Dispose();
                            myConn.Dispose();
                        }
                    }
                }
            }
            // True after a commit. False when any statement failed and the rollback ran.
            return BlnResult;
        }
    }
}
