/*
 * Produces the subsidiary-ledger data set for a range of items, departments and dates. It reads
 * posted amounts from the VoucherBal source and item names from the AccItem table of the reporting
 * standard. GetProfile hands out a single shared instance, so bounds set through its properties
 * persist between calls until overwritten. CreateDataSet unions detail rows in the date range with
 * one opening-balance row per item and sorts the opening rows first. The result is filled into a
 * table named ACCSubsidiaryLedgerPrint.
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
    /// PRT120 的摘要描述。
    /// </summary>
    public class PRT120 : ProcessDAL.DataObject
    {

        /// <summary>
        /// Holds the one instance returned by GetProfile; it is created on first request and kept
        /// for as long as the static field lives.
        /// </summary>
        private static PRT120 MyProfile;

        private bool mBeginningDate = false;

        /// <summary>
        /// 取得物件的Profile
        /// </summary>
        /// <returns>傳回物件的Profile</returns>
        public static PRT120 GetProfile()
        {
            if (MyProfile == null)
            {
                MyProfile = new PRT120();
            }

            return MyProfile;
        }

        /// <summary>
        /// Department bounds. An empty string disables the matching test in both query branches.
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
        /// Item ID bounds, empty by default. The opening-balance branch also limits items to IDs
        /// whose first character is 1, 2 or 3.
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
        /// Defaults to January 1 of Parser.MinDateYear. The getter returns whatever text the parser
        /// last stored.
        /// </summary>
        private string mstrBegDate = ACCBLL.Parser.MinDateYear.ToString() + @"/1/1";
        public string BegDate
        {
            set
            {
                // On a reported parse failure, a message box shows the parser's last error and the
                // setter does not throw.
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
        /// Defaults to December 31 of Parser.MaxDateYear, keeping the upper bound open until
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

        public bool BeginningDate
        {
            get
            {
                return mBeginningDate;
            }
            set
            {
                mBeginningDate = value;
            }
        }


        Utility objUtil = new Utility();
        /// <summary>
        /// 取得科目明細
        /// </summary>
        /// <returns>傳回科目明細</returns>
        public DataSet CreateDataSet()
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

                strSQL.Remove(0, strSQL.Length);
                // Detail branch: each VoucherBal row in the date range whose characters 6-7 of
                // VouDate are not '00', with DAMT and CAMT as debit and credit. The LEFT JOINs
                // keep rows whose department or item has no match, leaving those names NULL.
                strSQL.Append(" SELECT VoucherBal.VouID as VoucherID,VoucherBal.ItemID,ItemChineseName,VoucherBal.DepNo,DepName, ");
                strSQL.Append(" VouDate as VoucherDate ,");
                strSQL.Append(" DAMT as DAmount,CAMT as CAmount,VoucherBal.Notes,SEQ ");
                strSQL.Append(" FROM " + VoucherBal);
                strSQL.Append(" LEFT  OUTER JOIN Department ON VoucherBal.DepNo = Department.DepNo ");
                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                strSQL.Append(" WHERE (VouDate >= @BegDate OR @BegDate ='')");
                strSQL.Append(" And (VouDate <= @EndDate OR @EndDate='')");
                strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                strSQL.Append(" AND (VoucherBal.DepNo >= @BegDepNo   OR @BegDepNo  = '')");
                strSQL.Append(" And (VoucherBal.DepNo <= @EndDepNo OR @EndDepNo = '') ");
                strSQL.Append(" AND (VoucherBal.ItemID >= @BegID OR @BegID = '') ");
                strSQL.Append(" And (VoucherBal.ItemID <= @EndID OR @EndID = '')  ");
                strSQL.Append(" union ");
                // Opening branch: one row per item, with empty department fields and a null date.
                // The sign rule depends on the first character of ItemID. For an item starting
                // with 1, a summed balance of 500 becomes DAmount 500 and -500 becomes CAmount
                // 500. For any other first character the sides flip, so -200 becomes DAmount 200
                // and 200 becomes CAmount 200.
                strSQL.Append(" SELECT '上期餘額' as VoucherID,VoucherBal.ItemID,ItemChineseName,'' as DepNo,'' as DepName,null as VoucherDate,  ");
                strSQL.Append(" (CASE WHEN  (SUBSTRING(VoucherBal.ItemID,1,1)='1') and SUM(balance)>0 THEN SUM(balance)");
                strSQL.Append(" WHEN SUBSTRING(VoucherBal.ItemID,1,1)<>'1'  and SUM(balance)<0 THEN SUM(balance*-1 ) ELSE 0 END) as DAmount, ");
                strSQL.Append(" (CASE WHEN (SUBSTRING(VoucherBal.ItemID,1,1)='1') and SUM(balance)<0 THEN SUM(balance*-1) ");
                strSQL.Append(" WHEN SUBSTRING(VoucherBal.ItemID,1,1)<>'1' and SUM(balance)>0 THEN SUM(balance) ELSE 0 END) as CAmount,");
                strSQL.Append(" '' as Notes,0 as SEQ ");
                strSQL.Append(" FROM " + VoucherBal);
                // This INNER JOIN drops balances of items missing from AccItem, unlike the LEFT
                // JOIN in the detail branch.
                strSQL.Append(" INNER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID ");
                // Counts rows on or after the accStart value followed by '/00/01'. It takes those
                // before @BegDate outside the '00' position, plus the row dated exactly on that
                // value.
                strSQL.Append(" WHERE VouDate >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accStart') ||'/00/01'  ");
                strSQL.Append(" AND  (((VouDate < @BegDate  OR @BegDate ='') and SUBSTRING(VouDate,6,2) <> '00')or VouDate=(SELECT ParValue FROM SetParameter WHERE ParName = 'accStart') ||'/00/01')  ");
                strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,1) BETWEEN '1' AND '3'  ");
                // Department bounds filter rows before grouping, so the balances of all selected
                // departments are summed into one row per item.
                strSQL.Append(" AND (VoucherBal.DepNo >= @BegDepNo  OR @BegDepNo = '') ");
                strSQL.Append(" And (VoucherBal.DepNo <=@EndDepNo OR @EndDepNo = '') ");
                strSQL.Append(" AND (VoucherBal.ItemID >= @BegID  OR @BegID  = '') ");
                strSQL.Append(" And (VoucherBal.ItemID <= @EndID OR @EndID = '')  ");
                strSQL.Append(" GROUP BY VoucherBal.ItemID,VoucherBal.ItemID,ItemChineseName ");
                // The ascending sort places NULL dates first, so every opening row precedes the
                // detail rows; VoucherID, then ItemID, break ties.
                strSQL.Append(" ORDER BY  VoucherDate,VoucherID,VoucherBal.ItemID ASC ");

                // The adapter is built on conn, so Fill runs on the connection opened below and
                // leaves it open, which is why Close follows.
                SQLiteDataAdapter objSQLAdapter = new SQLiteDataAdapter(strSQL.ToString(), conn);

                // DateTime.Parse throws on date text it cannot read, and the catch rethrows that
                // exception to the caller.
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@BegDepNo", mStrBegNo);
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@EndDepNo", mStrEndNo);

                conn.Open();
                objSQLAdapter.Fill(objDataSet, "ACCSubsidiaryLedgerPrint");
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
