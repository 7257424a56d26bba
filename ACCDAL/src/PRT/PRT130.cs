/*
 * Produces the general-ledger data set from VoucherBal for a range of items, departments and
 * dates, in one of two shapes chosen by DetailCheck. Without detail, it returns per-item opening
 * balances and per-department period totals, both grouped by fourth class from the AccFourthClass
 * table of the reporting standard. With detail, it returns each posting row plus one opening row
 * per item. GetProfile hands out a single shared instance, so bounds set on it persist between
 * calls. Either query is bound to the same parameters and filled into a table named
 * ACCGeneralLedgerPrint.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

using com.jalroNex.IFComponents.IFMessageBox;

using ACCBLL;

namespace ACCDAL.PRT
{
    /// <summary>
    /// PRT130 的摘要描述。
    /// </summary>
    public class PRT130 : ProcessDAL.DataObject
    {
        /// <summary>
        /// Created on the first GetProfile call and reused afterwards, so every caller shares the
        /// same bounds.
        /// </summary>
        private static PRT130 MyProfile;

        /// <summary>
        /// 取得物件的Profile
        /// </summary>
        /// <returns>傳回物件的Profile</returns>
        public static PRT130 GetProfile()
        {
            if (MyProfile == null)
            {
                MyProfile = new PRT130();
            }

            return MyProfile;
        }

        /// <summary>
        /// Department bounds. An empty string removes the matching test in every branch of both
        /// shapes.
        /// </summary>
        private string mStrBegNo = "";
        public string BegNo
        {
            get
            {
                return mStrBegNo;
            }
            set
            {
                mStrBegNo = value;
            }
        }

        private string mStrEndNo = "";
        public string EndNo
        {
            get
            {
                return mStrEndNo;
            }
            set
            {
                mStrEndNo = value;
            }
        }

        /// <summary>
        /// Item ID bounds, empty by default. The opening-balance branches also restrict items to
        /// IDs whose first character is 1 through 3.
        /// </summary>
        private string mStrBegID = "";
        public string BegID
        {
            get
            {
                return mStrBegID;
            }
            set
            {
                mStrBegID = value;
            }
        }

        private string mStrEndID = "";
        public string EndID
        {
            get
            {
                return mStrEndID;
            }
            set
            {
                mStrEndID = value;
            }
        }

        /// <summary>
        /// Defaults to January 1 of Parser.MinDateYear, keeping the lower date bound open until
        /// BegDate is set.
        /// </summary>
        private string mstrBegDate = ACCBLL.Parser.MinDateYear.ToString() + @"/1/1";
        public string BegDate
        {
            set
            {
                // On a reported parse failure, the parser's last error is shown in a message box
                // and the setter does not throw.
                if (!ACCBLL.Parser.ParseStringToMinDateString(value, ref mstrBegDate))
                {
                    IFMessage.Show("於轉換起始日期失敗:" + ACCBLL.Parser.LastErrorMessage,
																										"訊息",
                                                                                        IFMessageBoxButtons.OK,
                                                                                        IFMessageBoxIcon.Error);
                }
            }
            get
            {
                return mstrBegDate;
            }
        }

        /// <summary>
        /// Defaults to December 31 of Parser.MaxDateYear, keeping the upper date bound open until
        /// EndDate is set.
        /// </summary>
        private string mstrEndDate = ACCBLL.Parser.MaxDateYear.ToString() + @"/12/31";
        public string EndDate
        {
            set
            {
                // Same failure handling as BegDate: a message box, no exception.
                if (!ACCBLL.Parser.ParseStringToMaxDateString(value, ref mstrEndDate))
                {
                    IFMessage.Show("於轉換結束日期失敗:" + ACCBLL.Parser.LastErrorMessage,
																										"訊息",
                                                                                        IFMessageBoxButtons.OK,
                                                                                        IFMessageBoxIcon.Error);
                }
            }
            get
            {
                return mstrEndDate;
            }
        }

        private string mstrReData = "";
        public string ReData
        {
            get
            {
                return mstrReData;
            }
            set
            {
                mstrReData = value;
            }
        }
        Utility objUtil = new Utility();
        /// <summary>
        /// 取得總分類帳
        /// </summary>
        /// <returns>傳回總分類帳</returns>
        public DataSet CreateDataSet(bool DetailCheck)
        {
            DataSet objDataSet = new DataSet();
            SQLiteConnection conn = new SQLiteConnection(ConnectionString);

            StringBuilder strSQL = new StringBuilder();

            try
            {
                string fyear = objUtil.GetParValue("accYear");
                string fmon = "";
                string stritem2cash = objUtil.GetParValue("accStart");
                if (AccStandardForReport == AccStandard)
                {
                    fmon = objUtil.GetParValue("accMon");
                }
                else
                {
                    fmon = objUtil.GetOldMon(AccStandardForReport);
                }

                // DetailCheck false selects the summary shape; true selects the row-by-row shape.
                if (DetailCheck == false)
                {
                    strSQL.Remove(0, strSQL.Length);
                    // Summary opening branch: one row per item and fourth class, with DepNo empty
                    // and the opening label placed in DepName. No Department join is made here.
                    strSQL.Append(" SELECT VoucherBal.ItemID,ItemChineseName,'' as VoucherID,AccFourthClass" + AccStandardForReport + ".FourthClassID,AccFourthClass" + AccStandardForReport + ".FourthClassChineseName, ");
                    strSQL.Append(" '' as DepNo,'上期餘額' as DepName,");
                    // The sign rule uses the first character of ItemID. An item starting with 1
                    // with a summed balance of 300 gives DAmount 300, and -300 gives CAmount 300.
                    // Any other first character reverses the sides, so -300 gives DAmount 300 and
                    // 300 gives CAmount 300.
                    strSQL.Append(" (CASE WHEN  (SUBSTRING(VoucherBal.ItemID,1,1)='1') and SUM(balance)>0 THEN SUM(balance)");
                    strSQL.Append(" WHEN (SUBSTRING(VoucherBal.ItemID,1,1) <>'1') and SUM(balance)<0 THEN SUM(balance*-1 ) ELSE 0 END) as DAmount,");
                    strSQL.Append(" (CASE WHEN (SUBSTRING(VoucherBal.ItemID,1,1)='1') and SUM(balance)<0 THEN SUM(balance*-1)");
                    strSQL.Append(" WHEN (SUBSTRING(VoucherBal.ItemID,1,1)<>'1') and SUM(balance)>0 THEN SUM(balance) ELSE 0 END) as CAmount,");
                    strSQL.Append(" '' as Notes,0 as SEQ ");
                    strSQL.Append(" FROM " + VoucherBal);
                    strSQL.Append(" INNER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID ");
                    // The INNER JOINs to AccItem and AccFourthClass drop balance rows whose item
                    // or fourth class is not found in those tables.
                    strSQL.Append(" INNER JOIN AccFourthClass" + AccStandardForReport + " ON VoucherBal.FourthClassID = AccFourthClass" + AccStandardForReport + ".FourthClassID ");
                    // Counts rows on or after the accStart value followed by '/00/01'. It takes
                    // rows dated before @BegDate whose characters 6-7 are not '00', plus the row
                    // dated exactly on that value.
                    strSQL.Append(" WHERE VouDate >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accStart') || '/00/01' ");
                    strSQL.Append(" AND (((VouDate < @BegDate OR @BegDate='') and SUBSTRING(VouDate,6,2) <> '00')or VouDate=(SELECT ParValue FROM SetParameter WHERE ParName = 'accStart')||'/00/01')");
                    strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,1) BETWEEN '1' AND '3'");
                    strSQL.Append(" AND (VoucherBal.DepNo >= @BegDepNo OR  @BegDepNo = '') ");
                    strSQL.Append(" AND (VoucherBal.DepNo <= @EndDepNo OR @EndDepNo = '') ");
                    strSQL.Append(" AND (VoucherBal.ItemID >= @BegID OR @BegID = '') ");
                    strSQL.Append(" And (VoucherBal.ItemID <= @EndID OR @EndID = '') ");
                    // Department bounds apply before this grouping, so the opening balances of all
                    // selected departments merge into one row per item and fourth class.
                    strSQL.Append(" GROUP BY VoucherBal.ItemID,ItemChineseName,AccFourthClass" + AccStandardForReport + ".FourthClassID,AccFourthClass" + AccStandardForReport + ".FourthClassChineseName ");
                    strSQL.Append(" union");
                    // Summary period branch: DAMT and CAMT summed per item, department and fourth
                    // class, over rows inside the date range whose characters 6-7 are not '00'.
                    strSQL.Append(" SELECT VoucherBal.ItemID,ItemChineseName,'' as VoucherID,AccFourthClass" + AccStandardForReport + ".FourthClassID,AccFourthClass" + AccStandardForReport + ".FourthClassChineseName, ");
                    strSQL.Append(" VoucherBal.DepNo,DepName,");
                    strSQL.Append(" sum(DAMT) as DAmount,sum(CAMT) as CAmount,'' as Notes,0 AS SEQ ");
                    strSQL.Append(" FROM " + VoucherBal);
                    strSQL.Append(" LEFT  OUTER JOIN Department ON VoucherBal.DepNo = Department.DepNo ");
                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID ");
                    // Because of this INNER JOIN, period rows without a matching fourth class are
                    // also dropped.
                    strSQL.Append(" INNER JOIN AccFourthClass" + AccStandardForReport + " ON VoucherBal.FourthClassID = AccFourthClass" + AccStandardForReport + ".FourthClassID ");
                    strSQL.Append(" WHERE (VouDate >=  @BegDate OR  @BegDate ='') ");
                    strSQL.Append(" And (VouDate <= @EndDate OR @EndDate ='') ");
                    strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'  ");
                    strSQL.Append(" AND (VoucherBal.DepNo >=  @BegDepNo OR  @BegDepNo = '') ");
                    strSQL.Append(" And (VoucherBal.DepNo <= @EndDepNo OR @EndDepNo = '') ");
                    strSQL.Append(" AND (VoucherBal.ItemID >= @BegID OR  @BegID = '')");
                    strSQL.Append(" And (VoucherBal.ItemID <= @EndID OR @EndID = '') ");
                    // CusDC is grouped on but not selected, so one item and department can yield a
                    // separate totals row for each distinct CusDC value.
                    strSQL.Append(" GROUP BY VoucherBal.ItemID,VoucherBal.ItemID,ItemChineseName,VoucherBal.DepNo,DepName,AccFourthClass" + AccStandardForReport + ".FourthClassID,AccFourthClass" + AccStandardForReport + ".FourthClassChineseName,CusDC");
                    // Opening rows carry an empty DepNo, so they sort ahead of department rows
                    // with a non-empty DepNo; rows are then ordered by item.
                    strSQL.Append(" ORDER BY DepNo,VoucherBal.ItemID,VoucherID DESC");
                }
                else
                {
                    strSQL.Remove(0, strSQL.Length);
                    // Detail shape: each VoucherBal row in the date range outside the '00'
                    // position. The LEFT JOINs keep rows whose department or item is missing.
                    strSQL.Append(" SELECT VoucherBal.VouID as VoucherID,VoucherBal.ItemID,ItemChineseName,VoucherBal.DepNo,DepName, ");
                    strSQL.Append(" VouDate as VoucherDate,");
                    strSQL.Append(" DAMT as DAmount,CAMT as CAmount,VoucherBal.Notes,SEQ ");
                    strSQL.Append(" FROM " + VoucherBal);
                    strSQL.Append(" LEFT  OUTER JOIN Department ON VoucherBal.DepNo = Department.DepNo ");
                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                    strSQL.Append(" WHERE (VouDate >= @BegDate OR @BegDate ='')");
                    strSQL.Append(" And (VouDate <= @EndDate OR @EndDate ='')");
                    strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                    strSQL.Append(" AND (VoucherBal.DepNo >= @BegDepNo   OR @BegDepNo  = '')");
                    strSQL.Append(" And (VoucherBal.DepNo <= @EndDepNo OR @EndDepNo = '') ");
                    strSQL.Append(" AND (VoucherBal.ItemID >= @BegID OR @BegID = '') ");
                    strSQL.Append(" And (VoucherBal.ItemID <= @EndID OR @EndID = '')  ");
                    strSQL.Append(" union ");
                    // Opening rows here have empty department fields and a null VoucherDate, and
                    // use the same sign rule as the summary opening branch.
                    strSQL.Append(" SELECT '上期餘額' as VoucherID,VoucherBal.ItemID,ItemChineseName,'' as DepNo,'' as DepName,null as VoucherDate,  ");
                    strSQL.Append(" (CASE WHEN  (SUBSTRING(VoucherBal.ItemID,1,1)='1')  and SUM(balance)>0 THEN SUM(balance)");
                    strSQL.Append(" WHEN SUBSTRING(VoucherBal.ItemID,1,1)<>'1' and SUM(balance)<0 THEN SUM(balance*-1 ) ELSE 0 END) as DAmount, ");
                    strSQL.Append(" (CASE WHEN (SUBSTRING(VoucherBal.ItemID,1,1)='1') and SUM(balance)<0 THEN SUM(balance*-1) ");
                    strSQL.Append(" WHEN SUBSTRING(VoucherBal.ItemID,1,1)<>'1' and SUM(balance)>0 THEN SUM(balance) ELSE 0 END) as CAmount,");
                    strSQL.Append(" '' as Notes,0 as SEQ");
                    strSQL.Append(" FROM " + VoucherBal);
                    // This INNER JOIN drops items missing from AccItem, unlike the detail branch;
                    // the detail shape makes no AccFourthClass join at all.
                    strSQL.Append(" INNER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID ");
                    strSQL.Append(" WHERE VouDate >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accStart') || '/00/01'  ");
                    strSQL.Append(" AND  (((VouDate < @BegDate  OR @BegDate ='') and SUBSTRING(VouDate,6,2) <> '00')or VouDate=(SELECT ParValue FROM SetParameter WHERE ParName = 'accStart') || '/00/01')  ");
                    strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,1) BETWEEN '1' AND '3'  ");
                    strSQL.Append(" AND (VoucherBal.DepNo >= @BegDepNo  OR @BegDepNo = '') ");
                    strSQL.Append(" And (VoucherBal.DepNo <=@EndDepNo OR @EndDepNo = '') ");
                    strSQL.Append(" AND (VoucherBal.ItemID >= @BegID  OR @BegID  = '') ");
                    strSQL.Append(" And (VoucherBal.ItemID <= @EndID OR @EndID = '')  ");
                    strSQL.Append(" GROUP BY VoucherBal.ItemID,VoucherBal.ItemID,ItemChineseName ");
                    // Sorting by ItemID before date puts each item's opening row, whose null date
                    // sorts first, right ahead of that item's postings. For example, the opening
                    // row for 1101 comes first, then its postings by date, before any 1102 rows.
                    strSQL.Append(" ORDER BY  VoucherBal.ItemID,VoucherDate,VoucherID ASC ");
                }

                // The adapter shares conn, so Fill runs on the connection opened below and leaves
                // it open until Close.
                SQLiteDataAdapter objSQLAdapter = new SQLiteDataAdapter(strSQL.ToString(), conn);

                // DateTime.Parse throws on date text it cannot read, and the catch rethrows such
                // exceptions to the caller.
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@BegDepNo", mStrBegNo);
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@EndDepNo", mStrEndNo);

                conn.Open();
                objSQLAdapter.Fill(objDataSet, "ACCGeneralLedgerPrint");
                objSQLAdapter.Dispose();
                conn.Close();
            }
            catch (Exception objEx)
            {
                throw objEx;
            }

            

            return objDataSet;
        }

    }
}
