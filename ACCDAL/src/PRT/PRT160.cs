/*
 * Sums voucher balances per account item for a chosen year/month and department range with one
 * SQLite query, and returns the rows with a nonzero sum in a new DataSet. Callers set the
 * properties first. CreateDataSet then derives "yyyy/MM" boundary strings from the closing month
 * and the stored close date, picks one SQL text by AccStandardForReportNum and the two income
 * flags, binds every value as a parameter, fills a table and filters it through a DataView. Items
 * whose ID starts with 1 to 3 are listed one by one, while the other item groups are summed into a
 * few target IDs or fixed IDs, split by date window. With PeriodCompare set, the same query is
 * built a second time for Year2/Mon2 inside a pair of CTEs and merged so that each item carries
 * CurAMT1 and CurAMT2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data;

namespace ACCDAL.PRT
{
    /// <summary>
    /// Holds the report filters in private fields that are only set through properties and read by
    /// CreateDataSet, so every property the chosen branch uses must be set before that call.
    /// ConnectionString, VoucherBal, AccStandard, AccStandardForReport, AccStandardForReportNum and
    /// GetOldSystemCloseItem are inherited members; the class only reads them.
    /// </summary>
    public class PRT160 : ACCDAL.ProcessDAL.DataObject
    {
        /// <summary>
        /// Lower and upper department bounds. The SQL compares DepNo against each one as text and
        /// treats an empty string as no bound on that side, so leaving both at their default ""
        /// lets every department through and setting only BegNo gives an open-ended range upward.
        /// </summary>
        private string mStrBegNo = "";
        private string mStrEndNo = "";
        /// <summary>
        /// Report year as text. It is parsed with Convert.ToInt32 and its first four characters
        /// become the year part of "yyyy/MM" keys, so it is expected to be a plain four-digit
        /// number whenever a close date is stored.
        /// </summary>
        private string mstrYear = "";
        /// <summary>
        /// Report month, kept at two digits by the Mon setter so that it lines up with the month
        /// part of voucher dates in string comparisons.
        /// </summary>
        private string mstrMon = "";
        private string mstrYear2 = "";
        private string mstrMon2 = "";
        /// <summary>
        /// Chooses the branch inside each switch case. In cases 1 and 2, when it is true,
        /// mIncludePreIncome is ignored.
        /// </summary>
        private bool mIncludePriorIncome;
        /// <summary>
        /// Consulted only in cases 1 and 2, and only when mIncludePriorIncome is false; case 0
        /// never reads it.
        /// </summary>
        private bool mIncludePreIncome;
        /// <summary>
        /// Compare-mode switch shared by the SQL builder, the parameter binding and the row filter,
        /// so all three agree on whether CurAMT2 and the second-period values exist.
        /// </summary>
        private bool mboolperiodcompare;
        private string mrecentClose = "";
        private string mnowyearCloseDate = "";

        /// <summary>
        /// Configuration reader: GetParValue returns a stored value by key and GetOldMon returns
        /// the closing month for a given standard. Each PRT160 instance holds its own Utility.
        /// </summary>
        Utility objUtil = new Utility();
        public string BegNo
        {
            set { mStrBegNo = value; }
        }
        public string EndNo
        {
            set { mStrEndNo = value; }
        }
        public string Year
        {
            set { mstrYear = value; }
        }
        public string Mon
        {
            set
            {
                mstrMon = value;
                // Pads a one-digit month: "5" becomes "05", so "Y/05" sorts before "Y/10" in the
                // text comparisons of the SQL. Without the zero, "Y/5" would compare greater than
                // "Y/10" and the month windows would be wrong. Empty and two-digit values are
                // stored unchanged.
                if (mstrMon.Length == 1)
                {
                    mstrMon = "0" + mstrMon;
                }
            }
        }
        public string Year2//2016/6/2 新增年度2，月2，判斷比較期間
        {
            set { mstrYear2 = value; }
        }
        public string Mon2
        {
            set
            {
                mstrMon2 = value;
                // Same example as Mon: "9" becomes "09", so "Y/09" stays below "Y/11" in every
                // string window.
                if (mstrMon2.Length == 1)
                {
                    mstrMon2 = "0" + mstrMon2;
                }
            }
        }
       
        /// <summary>
        /// Write-only flag; see mIncludePriorIncome for what it selects.
        /// </summary>
        public bool IncludePriorIncome
        {
            set { mIncludePriorIncome = value; }
        }
        /// <summary>
        /// Readable as well as settable, unlike IncludePriorIncome.
        /// </summary>
        public bool IncludePreIncome
        {
            get { return mIncludePreIncome; }
            set { mIncludePreIncome = value; }
        }
        /// <summary>
        /// Same field as mboolperiodcompare; the getter is what the row filter at the end of
        /// CreateDataSet reads.
        /// </summary>
        public bool PeriodCompare//2016/5/31 判斷比較期間打勾
        {
            get { return mboolperiodcompare; }
            set { mboolperiodcompare = value; }
        }

        /// <summary>
        /// Returns a new DataSet with one table of item sums. The steps must stay in this order:
        /// resolve the target IDs and closing month, derive the boundary strings for each period,
        /// build the SQL text, bind the parameters, fill, then filter. Output columns are First,
        /// FirstClassChineseName, Second, SecondClassChineseName, Itemid, ItemChineseName and
        /// CurAMT1, plus CurAMT2 in compare mode. Any exception is passed to the caller and no
        /// partial DataSet is returned.
        /// </summary>
        public DataSet CreateDataSet()
        {
            // ds is what the caller receives; dataSetInSource only holds the unfiltered fill and
            // is not returned.
            DataSet ds = new DataSet();
            DataSet dataSetInSource = new DataSet();
            // The connection is created here but opened only after the SQL text is complete.
            SQLiteConnection SQLconn = new SQLiteConnection(ConnectionString);
            SQLiteCommand SQLComm = new SQLiteCommand();
            SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter();
            // Each branch empties this builder before appending. If AccStandardForReportNum
            // matches no case, nothing is appended and the command text stays empty.
            StringBuilder strSQL = new StringBuilder();

            try
            {
                // Target item IDs that the SQL uses as labels for summed rows, resolved below and
                // bound as @a3352id, @a3353id and @a330203id.
                string a3352id;
                string a3353id;
                string a330203id;
                string mstraccMon;
                // Every boundary has the form "yyyy/MM", the same shape the SQL produces with
                // REPLACE(SUBSTRING(VouDate,1,7),'-','/'), so plain string comparison orders them
                // by year and then month. recentclosedate is the earliest month counted,
                // nowyearCloseDate the start month of the current closing year, and searchdate the
                // selected month.
                string recentclosedate = "";
                string nowyearCloseDate = "";
                // Month-00 keys ("yyyy/00") for the year of recentclosedate and the year after it.
                // The SQL includes the first and excludes the second.
                string NowYear = "";          // 現在年份
                string NextYear = "";         // 下一年年份
                string searchdate;            //搜尋年月
                String YearSearch;
                // Second-period counterparts, filled only in compare mode.
                string recentclosedate2;
                string nowyearCloseDate2;
                String YearSearch2;
                string NowYear2 = "";          // 現在年份
                string NextYear2 = "";         // 下一年年份
                string searchdate2;            //搜尋年月

                //2016/6/7 科目代號，將被歸為其他或本要損益
                if (AccStandardForReport == AccStandard)
                {
                    //原會計準則
                    a3352id = objUtil.GetParValue("acc3352");
                }
                else
                {
                    //舊會計準則
                    a3352id = GetOldSystemCloseItem(AccStandardForReportNum.ToString(), "acc3352");
                }
                // Same two-way lookup as for a3352id. Every branch labels one summed income row
                // with this ID; what it covers depends on the branch.
                if (AccStandardForReport == AccStandard)
                {
                    //原會計準則
                    a3353id = objUtil.GetParValue("acc3353");
                }
                else
                {
                    //舊會計準則
                    a3353id = GetOldSystemCloseItem(AccStandardForReportNum.ToString(), "acc3353");
                }
                // Only cases 1 and 2 read this ID. Their branches with IncludePriorIncome off
                // leave rows stored under it out of the item list, and the branch with both flags
                // off adds one row under it holding income from recentCloseDate up to before
                // nowyearCloseDate.
                if (AccStandardForReport == AccStandard)
                {
                    //原會計準則
                    a330203id = objUtil.GetParValue("acc330203");
                }
                else
                {
                    //舊會計準則
                    a330203id = GetOldSystemCloseItem(AccStandardForReportNum.ToString(), "acc330203");
                }

                // Closing month of the accounting year, from the "accMon" parameter for the
                // default standard or from GetOldMon for another one. It is used as text and also
                // parsed with Convert.ToInt32, so it must be numeric.
                mstraccMon = (AccStandardForReport == AccStandard) ? objUtil.GetParValue("accMon") : objUtil.GetOldMon(AccStandardForReport);
                // Every boundary starts as "". Any that stays empty reaches the SQL as '' : ">=
                // ''" is then true for every voucher date and "< ''" is false for every one.
                NowYear = "";
                NextYear = "";
                NowYear2 = "";
                NextYear2 = "";
                YearSearch = "";
                YearSearch2 = "";
                searchdate = "";
                searchdate2 = "";
                recentclosedate = "";
                nowyearCloseDate = "";
                recentclosedate2 = "";
                nowyearCloseDate2 = "";
                //2016/8/29 上年度年结日
                if (mstraccMon.Length == 1)
                {
                    // Pads the closing month, e.g. "6" becomes "06", so the keys built from it
                    // match the two-digit month in voucher dates.
                    mstraccMon = "0" + mstraccMon;
                }
                // Stored close date for this standard, read by the key "accCloseDate" plus
                // AccStandardForReport. An empty result means no close date is stored, and only
                // the first branch below is taken.
                YearSearch = objUtil.GetParValue("accCloseDate" + AccStandardForReport);//最近關帳日期
                if (YearSearch == "")
                {
                    // With no stored close date, recentclosedate is "0000/00", which every real
                    // "yyyy/MM" key exceeds, so windows starting there reach back to the first
                    // voucher; nowyearCloseDate stays "". Later NowYear becomes "0000/00" and
                    // NextYear "1/00", since Convert.ToInt32("0000") + 1 is 1.
                    recentclosedate = "0000/00";
                }
                else if (Convert.ToInt32(mstrMon) < Convert.ToInt32(mstraccMon))
                {
                    // The month comparison is numeric. With Year Y, Mon "03" and closing month
                    // "06", 3 < 6, so both values become "(Y-1)/06". An empty or non-numeric Mon
                    // or Year throws FormatException here.
                    recentclosedate = (Convert.ToInt32(mstrYear) - 1).ToString() + "/" + mstraccMon;
                    nowyearCloseDate = (Convert.ToInt32(mstrYear) - 1).ToString() + "/" + mstraccMon;
                }
                else
                {
                    // Otherwise the selected year is used: Year Y, Mon "08", closing month "06"
                    // gives "Y/06" for both values.
                    recentclosedate = mstrYear + "/" + mstraccMon;
                    nowyearCloseDate = mstrYear + "/" + mstraccMon;
                }
                //2016/5/5  取得下次關帳年月
                DateTime closeD;
                // Used only to compare two year/month keys in calendar order.
                TimeSpan timespan;
                if (YearSearch != "")
                {
                    // Only the year of the shifted date is kept. For example, a close date on the
                    // last day of December in Y-2 becomes January 1 of Y-1, so the year taken
                    // below is Y-1.
                    closeD = Convert.ToDateTime(YearSearch).AddDays(1);//加一天表示是下一年日期，不然會和年結日一樣
                    // The month is not padded here. That has no effect, because only the first
                    // four characters, the year, are read from YearSearch afterwards.
                    YearSearch = closeD.Year + "/" + closeD.Month;

                    // Both "yyyy/MM" strings are parsed with Convert.ToDateTime and compared. If
                    // recentclosedate is later than the closing month in the year taken from the
                    // stored close, it is pulled back to that earlier key. Trace: Year Y, Mon
                    // "08", closing "06" gives "Y/06", and a close rolling to Y-1 makes it
                    // "Y-1/06", while nowyearCloseDate keeps "Y/06".
                    timespan = Convert.ToDateTime(recentclosedate) - Convert.ToDateTime((YearSearch.Substring(0, 4) + "/" + mstraccMon));
                    if (timespan.TotalDays > 0 && recentclosedate != "0000/00")
                    {
                        // Only recentclosedate moves. The gap between it and nowyearCloseDate is
                        // the window that some branches sum into a330203id, '3357' or '330297'.
                        recentclosedate = YearSearch.Substring(0, 4) + "/" + mstraccMon;
                    }
                }
                // Both keys come from the year of recentclosedate. "Y-1/06" gives NowYear "Y-1/00"
                // and NextYear "Y/00"; recentclosedate must therefore start with four digits.
                NowYear = recentclosedate.Substring(0, 4) + "/" + "00";
                NextYear = (Convert.ToInt32(recentclosedate.Substring(0, 4)) + 1).ToString() + "/" + "00";
                // Selected month key, e.g. "Y/08". Because Mon is padded, it equals the SQL
                // expression @Year || '/' || @Mon used by several branches.
                searchdate = mstrYear + "/" + mstrMon;
                // Compare mode repeats the derivation for Year2/Mon2 with the same closing month
                // and the same stored close date. Outside compare mode the *2 values keep "" and
                // are never bound.
                if (mboolperiodcompare)
                {
                    if (mstraccMon.Length == 1)
                    {
                        mstraccMon = "0" + mstraccMon;
                    }
                    // Same key as the first period, so both periods are measured against the same
                    // stored close.
                    YearSearch2 = objUtil.GetParValue("accCloseDate" + AccStandardForReport);
                    if (YearSearch2 == "")
                    {
                        // Same no-close fallback as the first period: "0000/00" for
                        // recentclosedate2, "" for nowyearCloseDate2.
                        recentclosedate2 = "0000/00";
                    }
                    else if (Convert.ToInt32(mstrMon2) < Convert.ToInt32(mstraccMon))
                    {
                        // Numeric month comparison as above. Year2 and Mon2 must parse as integers
                        // whenever a close date is stored.
                        recentclosedate2 = (Convert.ToInt32(mstrYear2) - 1).ToString() + "/" + mstraccMon;
                        nowyearCloseDate2 = (Convert.ToInt32(mstrYear2) - 1).ToString() + "/" + mstraccMon;
                    }
                    else
                    {
                        recentclosedate2 = mstrYear2 + "/" + mstraccMon;
                        nowyearCloseDate2 = mstrYear2 + "/" + mstraccMon;
                    }
                    if (YearSearch2 != "")
                    {
                        // Same one-day shift as the first period, applied to the value read again
                        // from configuration.
                        closeD = Convert.ToDateTime(YearSearch2).AddDays(1);//加一天表示是下一年日期，不然會和年結日一樣
                        YearSearch2 = closeD.Year + "/" + closeD.Month;

                        // Clamps recentclosedate2 back to the closing month after the stored close
                        // in the same way as the first period.
                        timespan = Convert.ToDateTime(recentclosedate2) - Convert.ToDateTime((YearSearch2.Substring(0, 4) + "/" + mstraccMon));
                        if (timespan.TotalDays > 0 && recentclosedate2 != "0000/00")
                        {
                            recentclosedate2 = YearSearch2.Substring(0, 4) + "/" + mstraccMon;
                        }
                    }
                    // Month-00 keys for the second period, derived from the first four characters
                    // of recentclosedate2.
                    NowYear2 = recentclosedate2.Substring(0, 4) + "/" + "00";
                    NextYear2 = (Convert.ToInt32(recentclosedate2.Substring(0, 4)) + 1).ToString() + "/" + "00";
                    // Second-period month key; the compare-mode SQL uses it and also @Year2 || '/'
                    // || @Mon2, which gives the same text.
                    searchdate2 = mstrYear2 + "/" + mstrMon2;
                }
                // Picks the SQL by AccStandardForReportNum. Case 0 sums items with first digit 4
                // to 9 into target IDs. Cases 1 and 2 use narrower item sets and add separate
                // fixed-ID rows for prefix 87 (case 1) or 71 (case 2). Any other value leaves
                // strSQL empty.
                switch (AccStandardForReportNum)
                { 
                    case 0:
                        // Two row sources: every item with first digit 1 to 3 except a3353id, and
                        // one row labelled a3353id holding all first-digit 4 to 9 balances from
                        // recentCloseDate through the selected month, inclusive. Rows stored under
                        // a3352id stay in the item list in this branch.
                        if (mIncludePriorIncome)
                        {
                            strSQL.Remove(0, strSQL.Length);
                            if (mboolperiodcompare)
                            {
                                // In compare mode the first-period query becomes the body of CTE
                                // TA, projecting CurAMT1. The "))," appended at the end of the
                                // branch closes the inner FROM( and TA before TB starts.
                                strSQL.Append("WITH TA AS(  ");
                                strSQL.Append("SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName,CurAMT1  FROM(");
                            }
                            // Per-item rows. First and Second are the one- and two-character
                            // prefixes of ItemID, and they are also the keys of the class-name
                            // joins.
                            strSQL.Append(" SELECT SUBSTRING(VoucherBal.ItemID,1,1) as First,FirstClassChineseName, ");
                            strSQL.Append(" SUBSTRING(VoucherBal.ItemID,1,2) as Second,SecondClassChineseName,");
                            strSQL.Append(" VoucherBal.Itemid,ItemChineseName,SUM(Balance) as CurAMT1");
                            // VoucherBal is appended directly after FROM and the columns are
                            // qualified as VoucherBal.ItemID, so the text it supplies must expose
                            // a source named VoucherBal.
                            strSQL.Append(" FROM" + VoucherBal);
                            // LEFT joins keep voucher rows that have no matching class or item
                            // row; those names come out NULL. The table names end with
                            // AccStandardForReport, so each standard reads its own class and item
                            // tables.
                            strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                            // BETWEEN here compares text: only the first character of ItemID is
                            // tested, so "1205" and "3999" both qualify.
                            strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '1' and '3'");
                            // An empty bound makes its half of the department test true for every
                            // row.
                            strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                            strSQL.Append(" AND (DepNo <= @EndDepNo OR @EndDepNo = '')");
                            // A month counts if it is NowYear's month 00, or if it lies from
                            // recentCloseDate to searchDate but is not NextYear's month 00. With
                            // recent "Y-1/06" and search "Y/08": "Y-1/00" is in, "Y-1/03" is out,
                            // and "Y/00" lies in the range but is excluded.
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear");
                            strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear");
                            strSQL.Append(" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate)");
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate");
                            // Leaves out rows stored under a3353id, so the relabelled sum built
                            // below is the only row carrying that ID.
                            strSQL.Append(" AND VoucherBal.ItemID <> @a3353id");
                            // Grouping is by item, with the joined names added so they can be
                            // selected.
                            strSQL.Append(" Group  by VoucherBal.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                            // Items whose balances net to exactly zero in the window produce no
                            // row.
                            strSQL.Append(" HAVING SUM(Balance)<>0");
                            // UNION drops exact duplicate rows. The two parts carry different
                            // ItemIDs here, so it only appends.
                            strSQL.Append(" union");
                            // Relabelled row: First, Second and ItemID all derive from the
                            // @a3353id value, and every join matches that constant. Each voucher
                            // row therefore gets the same names, and the GROUP BY on names yields
                            // a single summed row.
                            strSQL.Append(" SELECT SUBSTRING(@a3353id,1,1) as First,FirstClassChineseName,");
                            strSQL.Append(" SUBSTRING(@a3353id,1,2) as Second,SecondClassChineseName,");
                            strSQL.Append(" @a3353id as ItemID,ItemChineseName,SUM(Balance) as CurAMT1");
                            strSQL.Append(" FROM" + VoucherBal);
                            strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID ");
                            strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                            // Covers every item whose first character is 4 to 9, regardless of its
                            // own ID.
                            strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '9' ");
                            strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo='')");
                            strSQL.Append(" And (DepNo <= @EndDepNo OR @EndDepNo='')");
                            // Both ends are inclusive and month 00 is not excluded, so the
                            // selected month is inside this sum.
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate ");
                            strSQL.Append(" and REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <=@searchDate");
                            strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                            strSQL.Append(" HAVING SUM(Balance)<>0");
                            // TB repeats the first period's query with the *2 parameters; the
                            // target IDs and department bounds are shared.
                            if (mboolperiodcompare)
                            {
                                // Closes TA's inner FROM( and the CTE, then opens TB with the same
                                // columns but CurAMT2.
                                strSQL.Append(")),");
                                strSQL.Append(" TB AS( ");
                                strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName,CurAMT2  FROM(");
                                strSQL.Append(" SELECT SUBSTRING(VoucherBal.ItemID,1,1) as First,FirstClassChineseName, ");
                                strSQL.Append(" SUBSTRING(VoucherBal.ItemID,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" VoucherBal.Itemid,ItemChineseName,SUM(Balance) as CurAMT2");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '1' and '3'");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo OR @EndDepNo = '')");
                                // Same month rule as TA, evaluated against NowYear2, NextYear2,
                                // recentCloseDate2 and searchDate2.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear2");
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear2");
                                strSQL.Append(" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2)");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate2");
                                // Same exclusion as the first period; both CTEs use the same
                                // @a3353id.
                                strSQL.Append(" AND VoucherBal.ItemID <> @a3353id");
                                strSQL.Append(" Group  by VoucherBal.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" union");
                                strSQL.Append(" SELECT SUBSTRING(@a3353id,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(@a3353id,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" @a3353id as ItemID,ItemChineseName,SUM(Balance) as CurAMT2 ");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID ");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '9' ");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo='')");
                                strSQL.Append(" And (DepNo <= @EndDepNo OR @EndDepNo='')");
                                // Inclusive second-period window for the relabelled a3353id row.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2 ");
                                strSQL.Append(" and REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <=@searchDate2");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                // Closes TB's inner FROM( and the CTE; the main SELECT follows.
                                strSQL.Append("))");
                                // Merge: each TA row enters with CurAMT2 = 0 and each TB row with
                                // CurAMT1 = 0, and grouping by the item columns sums them.
                                // Example: TA has 1101 = 500, TB has 1101 = 300 and 1102 = 40, so
                                // the result is 1101 (500, 300) and 1102 (0, 40).
                                strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                                strSQL.Append(" ,Sum(CurAMT1)as CurAMT1,Sum(CurAMT2) as CurAMT2");
                                strSQL.Append(" FROM(");
                                strSQL.Append(" SELECT SUBSTRING(TA.ItemID,1,1) as First,FirstClassChineseName, ");
                                strSQL.Append(" SUBSTRING(TA.ItemID,1,2) as Second,SecondClassChineseName,");
                                // First and Second are recomputed from the CTE's ItemID. IFNULL
                                // maps a NULL amount to 0 before the outer SUM.
                                strSQL.Append(" TA.Itemid,TA.ItemChineseName,IFNULL(CurAMT1,0) as CurAMT1,0 as CurAMT2");
                                strSQL.Append(" FROM TA");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT SUBSTRING(TB.ItemID,1,1) as First,FirstClassChineseName, ");
                                strSQL.Append(" SUBSTRING(TB.ItemID,1,2) as Second,SecondClassChineseName,");
                                // Mirror of the TA part, with the amounts placed in the other
                                // column.
                                strSQL.Append(" TB.Itemid,TB.ItemChineseName,0 as CurAMT1,IFNULL(CurAMT2,0) as CurAMT2");
                                strSQL.Append(" FROM TB");
                                // The merged rows need the derived-table alias Total only to be
                                // grouped. The GROUP BY keys are the six selected non-aggregate
                                // columns.
                                strSQL.Append(" )Total");
                                strSQL.Append(" Group  by First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                            }
                        }
                        else
                        {
                            // Items 1 to 3 except a3352id and a3353id, plus two relabelled rows
                            // over first digits 4 to 9: a3352id holds recentCloseDate up to but
                            // not including the selected month (month 00 skipped), and a3353id
                            // holds only the selected month.
                            strSQL.Remove(0, strSQL.Length);
                            //2016/8/26 原本只有資產和負債類科目
                            if (mboolperiodcompare)
                            {
                                // Same TA wrapper as the other branch, closed by the ")),"  after
                                // the last UNION part.
                                strSQL.Append("With TA AS ( ");
                                strSQL.Append("SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName,CurAMT1  FROM(");
                            }
                            strSQL.Append(" SELECT SUBSTRING(VoucherBal.ItemID,1,1) as First,FirstClassChineseName, ");
                            strSQL.Append(" SUBSTRING(VoucherBal.ItemID,1,2) as Second,SecondClassChineseName,");
                            strSQL.Append(" VoucherBal.Itemid,ItemChineseName,SUM(Balance) as CurAMT1");
                            strSQL.Append(" FROM " + VoucherBal);
                            strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID ");
                            strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                            strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '1' and '3' ");
                            strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '') ");
                            strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                            //2016/5/31 修改報表連結
                            strSQL.Append(" AND  REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear ");
                            strSQL.Append(" AND ( REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear");
                            strSQL.Append(" OR   REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate)");
                            strSQL.Append(" AND  REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate");
                            // Rows stored under either target ID are left out here, so each ID
                            // appears only as its relabelled sum.
                            strSQL.Append(" AND VoucherBal.ItemID <> @a3352id");
                            strSQL.Append(" AND VoucherBal.ItemID <> @a3353id");
                            strSQL.Append(" Group by VoucherBal.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                            strSQL.Append(" HAVING SUM(Balance)<>0");
                            strSQL.Append(" UNION");
                            // Relabelled row for a3352id. Its names come from joins on the
                            // constant prefixes of @a3352id.
                            strSQL.Append(" SELECT SUBSTRING(@a3352id,1,1) as First,FirstClassChineseName,");
                            strSQL.Append(" SUBSTRING(@a3352id,1,2) as Second,SecondClassChineseName, ");
                            strSQL.Append(" @a3352id as ItemID,ItemChineseName,SUM(Balance) as CurAMT1");
                            strSQL.Append(" FROM" + VoucherBal);
                            strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3352id = AccItem" + AccStandardForReport + ".ItemID");
                            // Same first-digit 4 to 9 set as the a3353id row, so each month's
                            // income falls into exactly one of the two rows.
                            strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '9'");
                            strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '') ");
                            strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                            strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate)");
                            // The strict "<" keeps the selected month out of this sum. With recent
                            // "Y/06" and selected "Y/08", a3352id sums Y/06 and Y/07, and a3353id
                            // sums Y/08.
                            strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate)");
                            // Characters 6 and 7 of a "yyyy-MM-dd" VouDate are the month, so rows
                            // dated in month 00 are not summed here.
                            strSQL.Append(" AND (SUBSTRING(VouDate,6,2) <> '00')");
                            strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                            strSQL.Append(" HAVING SUM(Balance)<>0");
                            strSQL.Append(" UNION");
                            // Relabelled row for a3353id, built like the a3352id row.
                            strSQL.Append(" SELECT SUBSTRING(@a3353id,1,1) as First,FirstClassChineseName,");
                            strSQL.Append(" SUBSTRING(@a3353id,1,2) as Second,SecondClassChineseName,");
                            strSQL.Append(" @a3353id as ItemID,ItemChineseName,SUM(Balance) as CurAMT1");
                            strSQL.Append(" FROM " + VoucherBal);
                            strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                            strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '9'");
                            strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                            strSQL.Append(" AND (DepNo <= @EndDepNo OR @EndDepNo  = '')");
                            // || is SQLite string concatenation, so this equals searchDate and
                            // matches exactly the selected month.
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/')= @Year || '/' || @Mon");
                            strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                            strSQL.Append(" HAVING SUM(Balance)<>0");
                            // TB repeats this branch's three parts with the second-period values.
                            if (mboolperiodcompare)
                            {
                                // Closes TA and opens TB with CurAMT2.
                                strSQL.Append(")),");
                                strSQL.Append(" TB AS (  ");
                                strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName,CurAMT2 FROM(");
                                strSQL.Append(" SELECT SUBSTRING(VoucherBal.ItemID,1,1) as First,FirstClassChineseName, ");
                                strSQL.Append(" SUBSTRING(VoucherBal.ItemID,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" VoucherBal.Itemid,ItemChineseName,SUM(Balance) as CurAMT2");
                                strSQL.Append(" FROM " + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID ");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '1' and '3' ");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '') ");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // Second-period month rule for items 1 to 3.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear2 ");
                                strSQL.Append(" AND ( REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear2");
                                strSQL.Append(" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2)");
                                strSQL.Append(" AND  REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate2");
                                // Same two exclusions as in TA.
                                strSQL.Append(" AND VoucherBal.ItemID <> @a3352id");
                                strSQL.Append(" AND VoucherBal.ItemID <> @a3353id");
                                strSQL.Append(" Group  by VoucherBal.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT SUBSTRING(@a3352id,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(@a3352id,1,2) as Second,SecondClassChineseName, ");
                                strSQL.Append(" @a3352id as ItemID,ItemChineseName,SUM(Balance) as CurAMT2");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3352id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '9'");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '') ");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // a3352id for the second period: recentCloseDate2 up to but not
                                // including searchDate2.
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2)");
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate2)");
                                // Month-00 rows are skipped in the second period as well.
                                strSQL.Append(" AND (SUBSTRING(VouDate,6,2) <> '00')");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT SUBSTRING(@a3353id,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(@a3353id,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" @a3353id as ItemID,ItemChineseName,SUM(Balance) as CurAMT2 ");
                                strSQL.Append(" FROM " + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '9'");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo OR @EndDepNo  = '')");
                                // Selected second-period month only, equal to searchDate2.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year2 || '/' || @Mon2");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                // Ends TB; the main SELECT below merges both CTEs.
                                strSQL.Append("))");
                                // Same merge as case 0's other branch: one row per item with both
                                // period amounts, 0 where one period has no row.
                                strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                                strSQL.Append(" ,Sum(CurAMT1)as CurAMT1,Sum(CurAMT2) as CurAMT2");
                                strSQL.Append(" FROM(");
                                strSQL.Append(" SELECT SUBSTRING(TA.ItemID,1,1) as First,FirstClassChineseName, ");
                                strSQL.Append(" SUBSTRING(TA.ItemID,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append("  TA.Itemid,TA.ItemChineseName,IFNULL(CurAMT1,0) as CurAMT1,0 as CurAMT2");
                                strSQL.Append(" FROM TA");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT SUBSTRING(TB.ItemID,1,1) as First,FirstClassChineseName, ");
                                strSQL.Append(" SUBSTRING(TB.ItemID,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" TB.Itemid,TB.ItemChineseName,0 as CurAMT1,IFNULL(CurAMT2,0) as CurAMT2");
                                strSQL.Append(" FROM TB");
                                strSQL.Append(" )Total");
                                strSQL.Append(" Group  by First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                            }
                        }
                        break;
                    // Case 1's income set is first digit 4 to 7 plus two-character prefixes 82 and
                    // 84. Prefix 87 is summed separately into fixed IDs under first class '3' and
                    // second class '33'.
                    case 1:
                        // The nested if handles IncludePriorIncome off; the outer else further
                        // down handles it on.
                        if (!mIncludePriorIncome)
                        {
                            // Rows: items 1 to 3 without the three target IDs; a3353id = income of
                            // the selected month; a3352id = income from recentCloseDate up to
                            // before the selected month, month 00 skipped; '3359' = prefix-87
                            // balances of the selected month; '3358' = prefix-87 balances over the
                            // same window as a3352id.
                            if (mIncludePreIncome)
                            {
                                strSQL.Remove(0, strSQL.Length);
                                if (mboolperiodcompare)
                                {
                                    // This branch names its CTEs TEMPTA and TEMPTB. The merge at
                                    // the end refers to them by these names, so a rename must
                                    // change both places.
                                    strSQL.Append("WITH TEMPTA AS ( ");
                                    strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName,CurAMT1 FROM(");
                                }
                                strSQL.Append(" SELECT SUBSTRING(VoucherBal.ItemID,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(VoucherBal.ItemID,1,2) as Second,SecondClassChineseName,VoucherBal.Itemid,ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '1' and '3'");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo OR @EndDepNo = '')");
                                // Month rule for items 1 to 3: NowYear's month 00, or from
                                // recentCloseDate through searchDate except NextYear's month 00.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear");
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear");
                                strSQL.Append(" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate)");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate");
                                strSQL.Append(" AND VoucherBal.ItemID <> @a3352id");
                                strSQL.Append(" AND VoucherBal.ItemID <> @a3353id");
                                // Rows stored under a330203id are also left out, and this branch
                                // adds no relabelled row for that ID.
                                strSQL.Append(" AND VoucherBal.ItemID <> @a330203id");
                                strSQL.Append(" Group  by VoucherBal.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT SUBSTRING(@a3353id,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(@a3353id,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" @a3353id as ItemID,ItemChineseName,");
                                strSQL.Append(" SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                // The parentheses keep the OR list together, so the department and
                                // date tests below apply to the whole set; without them, prefix-84
                                // rows would bypass those tests.
                                strSQL.Append(" WHERE (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '7' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='82' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='84')");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // Selected month only.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year || '/' || @Mon");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                // a3352id row: same income set, earlier months.
                                strSQL.Append(" SELECT SUBSTRING(@a3352id,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(@a3352id,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" @a3352id as ItemID,ItemChineseName,");
                                strSQL.Append(" SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3352id = AccItem" + AccStandardForReport + ".ItemID");
                                // Department bounds first; the date window and the item set
                                // follow.
                                strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate");
                                // Strict "<", so the selected month stays in the a3353id row only.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate");
                                strSQL.Append(" AND (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '7' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='82' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='84')");
                                // Month-00 rows are not summed into a3352id.
                                strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                // Fixed-ID row. First and Second are the constants '3' and '33',
                                // which drive the class-name joins. The literal ItemChineseName
                                // replaces any item name, so the label does not depend on the item
                                // tables.
                                strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                strSQL.Append(" '3359' as ItemID, '本期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                // Prefix 87 in the selected month only.
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,2) ='87'");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year || '/' || @Mon");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                // Second fixed-ID row for prefix 87, over the earlier window.
                                strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                strSQL.Append(" '3358' as ItemID, '前期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // The parentheses enclose the date tests and the prefix test
                                // together; all of them must hold.
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate");
                                strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                                strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,2) = '87')");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                // TEMPTB repeats the five parts with the second-period values.
                                if (mboolperiodcompare)
                                {
                                    // Closes TEMPTA and opens TEMPTB with CurAMT2.
                                    strSQL.Append(")),");
                                    strSQL.Append(" TEMPTB AS(  ");
                                    strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName,CurAMT2  FROM(");
                                    strSQL.Append(" SELECT SUBSTRING(VoucherBal.ItemID,1,1) as First,FirstClassChineseName,");
                                    strSQL.Append(" SUBSTRING(VoucherBal.ItemID,1,2) as Second,SecondClassChineseName,VoucherBal.Itemid,ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '1' and '3'");
                                    strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo OR @EndDepNo = '')");
                                    // Second-period month rule for items 1 to 3.
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear2");
                                    strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear2");
                                    strSQL.Append(" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2)");
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate2");
                                    strSQL.Append(" AND VoucherBal.ItemID <> @a3352id");
                                    strSQL.Append(" AND VoucherBal.ItemID <> @a3353id");
                                    // Same three exclusions as in TEMPTA.
                                    strSQL.Append(" AND VoucherBal.ItemID <> @a330203id");
                                    strSQL.Append(" Group  by VoucherBal.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT SUBSTRING(@a3353id,1,1) as First,FirstClassChineseName,");
                                    strSQL.Append(" SUBSTRING(@a3353id,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" @a3353id as ItemID,ItemChineseName,");
                                    strSQL.Append(" SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '7' ");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='82' ");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='84')");
                                    strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // Selected second-period month for a3353id.
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year2 || '/' || @Mon2");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT SUBSTRING(@a3352id,1,1) as First,FirstClassChineseName,");
                                    strSQL.Append(" SUBSTRING(@a3352id,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" @a3352id as ItemID,ItemChineseName,");
                                    strSQL.Append(" SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3352id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // a3352id window for period two: recentCloseDate2 up to before
                                    // searchDate2, month 00 skipped.
                                    strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2");
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate2");
                                    strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00')");
                                    // Same income set as the a3353id row.
                                    strSQL.Append(" AND (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '7'");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='82' ");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='84')");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                    strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                    strSQL.Append(" '3359' as ItemID, '本期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,2) ='87'");
                                    strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // Prefix 87 in the selected second-period month.
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year2 || '/' || @Mon2");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                    strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                    strSQL.Append(" '3358' as ItemID, '前期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // Earlier prefix-87 window for period two, same bounds as the
                                    // a3352id row above.
                                    strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2");
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate2");
                                    strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                                    strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,2) = '87')");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    // Ends TEMPTB; the merge follows.
                                    strSQL.Append(")) ");
                                    // Merges TEMPTA and TEMPTB into one row per item, with 0 where
                                    // a period has no row.
                                    strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                                    strSQL.Append(" ,Sum(CurAMT1)as CurAMT1,Sum(CurAMT2) as CurAMT2");
                                    strSQL.Append(" FROM(");
                                    strSQL.Append(" SELECT SUBSTRING(TEMPTA.ItemID,1,1) as First,FirstClassChineseName, ");
                                    strSQL.Append(" SUBSTRING(TEMPTA.ItemID,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" TEMPTA.Itemid,TEMPTA.ItemChineseName,IFNULL(CurAMT1,0) as CurAMT1,0 as CurAMT2");
                                    strSQL.Append(" FROM TEMPTA");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT SUBSTRING(TEMPTB.ItemID,1,1) as First,FirstClassChineseName, ");
                                    strSQL.Append(" SUBSTRING(TEMPTB.ItemID,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" TEMPTB.Itemid,TEMPTB.ItemChineseName,0 as CurAMT1,IFNULL(CurAMT2,0) as CurAMT2");
                                    strSQL.Append(" FROM TEMPTB");
                                    strSQL.Append(" )Total");
                                    strSQL.Append(" Group  by First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                                }
                            }
                            else
                            {
                                // With both flags off, income is split into three windows:
                                // selected month to a3353id; nowyearCloseDate up to before the
                                // selected month to a3352id; recentCloseDate up to before
                                // nowyearCloseDate to a330203id. Prefix 87 is split the same way
                                // into '3359', '3358' and '3357'.
                                strSQL.Remove(0, strSQL.Length);
                                if (mboolperiodcompare)
                                {
                                    // Standard TA wrapper for compare mode.
                                    strSQL.Append("WITH TA AS ( ");
                                    strSQL.Append("SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName,CurAMT1 FROM(");
                                }
                                strSQL.Append(" SELECT SUBSTRING(VoucherBal.ItemID,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(VoucherBal.ItemID,1,2) as Second,SecondClassChineseName,VoucherBal.Itemid,ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '1' and '3'");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // Same month rule for items 1 to 3 as in the other case 1
                                // branches.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear");
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear");
                                strSQL.Append(" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate)");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate");
                                strSQL.Append(" AND VoucherBal.ItemID <> @a3352id");
                                strSQL.Append(" AND VoucherBal.ItemID <> @a3353id");
                                // All three target IDs are excluded from the item list, since each
                                // gets its own relabelled row below.
                                strSQL.Append(" AND VoucherBal.ItemID <> @a330203id");
                                strSQL.Append(" Group by VoucherBal.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT SUBSTRING(@a3353id,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(@a3353id,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" @a3353id as ItemID,ItemChineseName,");
                                strSQL.Append(" SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                // Case 1 income set.
                                strSQL.Append(" WHERE (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '7' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='82' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='84')");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // a3353id takes only the selected month.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year || '/' || @Mon ");
                                strSQL.Append(" Group by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                // a3352id row over the current closing year, before the selected
                                // month.
                                strSQL.Append(" SELECT SUBSTRING(@a3352id,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(@a3352id,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" @a3352id as ItemID,ItemChineseName,");
                                strSQL.Append(" SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3352id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // Window [nowyearCloseDate, searchDate) with month 00 excluded.
                                // Trace: recent "Y-1/06", nowyear "Y/06", selected "Y/08": this
                                // row sums Y/06 and Y/07. With no stored close date,
                                // nowyearCloseDate is "", so this covers every month before the
                                // selected one.
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@nowyearCloseDate");
                                strSQL.Append(" and REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate");
                                strSQL.Append(" and SUBSTRING(VouDate,6,2) <> '00')");
                                // The item-set test sits outside the date parentheses but is
                                // joined by AND, so both must hold.
                                strSQL.Append(" and (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '7'");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='82'");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='84')");
                                strSQL.Append(" Group by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                // a330203id row: income from the earlier, uncovered stretch.
                                strSQL.Append(" SELECT SUBSTRING(@a330203id,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(@a330203id,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" @a330203id as ItemID,ItemChineseName,");
                                strSQL.Append(" SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a330203id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a330203id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a330203id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                strSQL.Append(" AND (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '7' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='82' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='84')");
                                // Window [recentCloseDate, nowyearCloseDate). In the trace above
                                // it sums Y-1/06 through Y/05. With no stored close date the upper
                                // bound is "", so no row matches and HAVING leaves nothing.
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @nowyearCloseDate");
                                strSQL.Append(" and SUBSTRING(VouDate,6,2) <> '00')");
                                strSQL.Append(" Group by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                // Prefix 87 in the selected month to '3359'.
                                strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                strSQL.Append(" '3359' as ItemID, '本期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,2) ='87'");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year || '/' || @Mon");
                                strSQL.Append(" Group by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                // Prefix 87 over [nowyearCloseDate, searchDate) to '3358', the
                                // same window as a3352id.
                                strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                strSQL.Append(" '3358' as ItemID, '前期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@nowyearCloseDate");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate");
                                strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00')");
                                strSQL.Append(" AND (SUBSTRING(VoucherBal.ItemID,1,2) = '87')");
                                strSQL.Append(" Group by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                // Prefix 87 over [recentCloseDate, nowyearCloseDate) to '3357',
                                // the same window as a330203id.
                                strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                strSQL.Append(" '3357' as ItemID, '上年度其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // As with a330203id, an empty nowyearCloseDate leaves this window
                                // empty.
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @nowyearCloseDate");
                                strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00')");
                                strSQL.Append(" AND (SUBSTRING(VoucherBal.ItemID,1,2) = '87')");
                                strSQL.Append(" Group by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");

                                // TB repeats all seven parts with the second-period values.
                                if (mboolperiodcompare)
                                {
                                    // Closes TA and opens TB with CurAMT2.
                                    strSQL.Append(")),");
                                    strSQL.Append(" TB AS ( ");
                                    strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName,CurAMT2 FROM(");
                                    strSQL.Append(" SELECT SUBSTRING(VoucherBal.ItemID,1,1) as First,FirstClassChineseName,");
                                    strSQL.Append(" SUBSTRING(VoucherBal.ItemID,1,2) as Second,SecondClassChineseName,VoucherBal.Itemid,ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '1' and '3'");
                                    strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // Second-period month rule for items 1 to 3.
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear2");
                                    strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear2");
                                    strSQL.Append(" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2)");
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate2");
                                    strSQL.Append(" AND VoucherBal.ItemID <> @a3352id");
                                    strSQL.Append(" AND VoucherBal.ItemID <> @a3353id");
                                    // Same three exclusions as in TA.
                                    strSQL.Append(" AND VoucherBal.ItemID <> @a330203id");
                                    strSQL.Append(" Group  by VoucherBal.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT SUBSTRING(@a3353id,1,1) as First,FirstClassChineseName,");
                                    strSQL.Append(" SUBSTRING(@a3353id,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" @a3353id as ItemID,ItemChineseName,");
                                    strSQL.Append(" SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '7' ");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='82' ");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='84')");
                                    strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // Selected second-period month for a3353id.
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year2 || '/' || @Mon2");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT SUBSTRING(@a3352id,1,1) as First,FirstClassChineseName,");
                                    strSQL.Append(" SUBSTRING(@a3352id,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" @a3352id as ItemID,ItemChineseName,");
                                    strSQL.Append(" SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3352id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // a3352id window for period two: [nowyearCloseDate2,
                                    // searchDate2), month 00 skipped.
                                    strSQL.Append(" AND(REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@nowyearCloseDate2");
                                    strSQL.Append(" and REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate2");
                                    strSQL.Append(" and SUBSTRING(VouDate,6,2) <> '00')");
                                    strSQL.Append(" and (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '7'");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='82' ");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='84')");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT SUBSTRING(@a330203id,1,1) as First,FirstClassChineseName,");
                                    strSQL.Append(" SUBSTRING(@a330203id,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" @a330203id as ItemID,ItemChineseName,");
                                    strSQL.Append(" SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a330203id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a330203id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a330203id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // a330203id window for period two: [recentCloseDate2,
                                    // nowyearCloseDate2).
                                    strSQL.Append(" AND(REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2");
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @nowyearCloseDate2");
                                    strSQL.Append(" and SUBSTRING(VouDate,6,2) <> '00')");
                                    strSQL.Append(" and (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '7'");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='82' ");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='84')");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                    strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                    strSQL.Append(" '3359' as ItemID, '本期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,2) ='87'");
                                    strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // '3359' for the selected second-period month.
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year2 || '/' || @Mon2");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                    strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                    strSQL.Append(" '3358' as ItemID, '前期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // '3358' for period two over the a3352id window.
                                    strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/')>=@nowyearCloseDate2");
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate2");
                                    strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                                    strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,2) = '87')");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                    strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                    strSQL.Append(" '3357' as ItemID, '上年度其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // '3357' for period two over the a330203id window.
                                    strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2");
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @nowyearCloseDate2");
                                    strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                                    strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,2) = '87')");
                                    strSQL.Append(" Group by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    // Ends TB; the merge follows.
                                    strSQL.Append(")) ");
                                    // Merges TA and TB by item, so each of the seven kinds of row
                                    // appears once with both period amounts.
                                    strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                                    strSQL.Append(" ,Sum(CurAMT1)as CurAMT1,Sum(CurAMT2) as CurAMT2");
                                    strSQL.Append(" FROM(");
                                    strSQL.Append(" SELECT SUBSTRING(TA.ItemID,1,1) as First,FirstClassChineseName, ");
                                    strSQL.Append(" SUBSTRING(TA.ItemID,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" TA.Itemid,TA.ItemChineseName,IFNULL(CurAMT1,0) as CurAMT1,0 as CurAMT2");
                                    strSQL.Append(" FROM TA");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT SUBSTRING(TB.ItemID,1,1) as First,FirstClassChineseName, ");
                                    strSQL.Append(" SUBSTRING(TB.ItemID,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" TB.Itemid,TB.ItemChineseName,0 as CurAMT1,IFNULL(CurAMT2,0) as CurAMT2");
                                    strSQL.Append(" FROM TB");
                                    strSQL.Append(" )Total");
                                    strSQL.Append(" Group by First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                                }
                            }
                        }
                        else
                        {
                            // IncludePriorIncome on: items 1 to 3 without a3352id and a3353id
                            // (rows stored under a330203id stay listed); a3353id = income from
                            // nowyearCloseDate through the selected month, inclusive, month 00 not
                            // excluded; a3352id = income from recentCloseDate up to before
                            // nowyearCloseDate, month 00 skipped; '3359' and '3358' split prefix
                            // 87 the same way.
                            strSQL.Remove(0, strSQL.Length);
                            if (mboolperiodcompare)
                            {
                                // Standard TA wrapper for compare mode.
                                strSQL.Append("WITH TA AS ( ");
                                strSQL.Append("SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName,CurAMT1 FROM( ");
                            }
                            strSQL.Append(" SELECT SUBSTRING(VoucherBal.ItemID,1,1) as First,FirstClassChineseName,");
                            strSQL.Append(" SUBSTRING(VoucherBal.ItemID,1,2) as Second,SecondClassChineseName,VoucherBal.Itemid,ItemChineseName,SUM(Balance) as CurAMT1");
                            strSQL.Append(" FROM " + VoucherBal);
                            strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                            strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '1' and '3'");
                            strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo= '')");
                            strSQL.Append(" AND (DepNo <= @EndDepNo OR @EndDepNo  = '')");
                            // Same month rule for items 1 to 3.
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear");
                            strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear");
                            strSQL.Append(" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate)");
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate");
                            // Only two target IDs are excluded here, unlike the branches with
                            // IncludePriorIncome off.
                            strSQL.Append(" AND VoucherBal.ItemID <> @a3352id");
                            strSQL.Append(" AND VoucherBal.ItemID <> @a3353id");
                            strSQL.Append(" Group by VoucherBal.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                            strSQL.Append(" HAVING SUM(Balance)<>0");
                            strSQL.Append(" UNION");
                            strSQL.Append(" SELECT SUBSTRING(@a3353id,1,1) as First,FirstClassChineseName,");
                            strSQL.Append(" SUBSTRING(@a3353id,1,2) as Second,SecondClassChineseName,");
                            strSQL.Append(" @a3353id as ItemID,ItemChineseName,");
                            strSQL.Append(" SUM(Balance) as CurAMT1");
                            strSQL.Append(" FROM " + VoucherBal);
                            strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                            // Case 1 income set.
                            strSQL.Append(" WHERE (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '7' ");
                            strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='82' ");
                            strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='84')");
                            strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                            strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                            // Inclusive window [nowyearCloseDate, searchDate]. Trace: nowyear
                            // "Y/06", selected "Y/08" sums Y/06, Y/07 and Y/08. If
                            // nowyearCloseDate is "", every income row up to the selected month
                            // qualifies.
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >= @nowyearCloseDate");
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate");
                            strSQL.Append(" Group by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                            strSQL.Append(" HAVING SUM(Balance)<>0");
                            strSQL.Append(" UNION");
                            // a3352id row holds the earlier stretch.
                            strSQL.Append(" SELECT SUBSTRING(@a3352id,1,1) as First,FirstClassChineseName,");
                            strSQL.Append(" SUBSTRING(@a3352id,1,2) as Second,SecondClassChineseName,");
                            strSQL.Append(" @a3352id as ItemID,ItemChineseName,");
                            strSQL.Append(" SUM(Balance) as CurAMT1");
                            strSQL.Append(" FROM" + VoucherBal);
                            strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3352id = AccItem" + AccStandardForReport + ".ItemID");
                            strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                            strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                            // Window [recentCloseDate, nowyearCloseDate); with recent "Y-1/06" it
                            // sums Y-1/06 through Y/05. An empty nowyearCloseDate leaves it empty.
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate");
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @nowyearCloseDate");
                            strSQL.Append(" AND (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '7'");
                            strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='82'");
                            strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='84')");
                            // Month-00 rows are skipped only in this earlier window, not in the
                            // a3353id window above.
                            strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                            strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                            strSQL.Append(" HAVING SUM(Balance)<>0 ");
                            strSQL.Append(" UNION");
                            // '3359' takes prefix 87 over the same inclusive window as a3353id.
                            strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                            strSQL.Append(" '33' as Second,SecondClassChineseName,");
                            strSQL.Append(" '3359' as ItemID, '本期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT1");
                            strSQL.Append(" FROM" + VoucherBal);
                            strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                            strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,2) ='87'");
                            strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                            strSQL.Append(" AND (DepNo <= @EndDepNo OR @EndDepNo = '')");
                            // No month-00 exclusion here, matching the a3353id window.
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >= @nowyearCloseDate");
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate");
                            strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                            strSQL.Append(" HAVING SUM(Balance)<>0");
                            strSQL.Append(" UNION");
                            // '3358' takes prefix 87 over the a3352id window.
                            strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                            strSQL.Append(" '33' as Second,SecondClassChineseName,");
                            strSQL.Append(" '3358' as ItemID, '前期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT1");
                            strSQL.Append(" FROM" + VoucherBal);
                            strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                            strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                            strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate");
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @nowyearCloseDate");
                            strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                            strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,2) = '87'");
                            strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                            strSQL.Append(" HAVING SUM(Balance)<>0");
                            // TB repeats the five parts with the second-period values.
                            if (mboolperiodcompare)
                            {
                                // Closes TA and opens TB with CurAMT2.
                                strSQL.Append(")),");
                                strSQL.Append(" TB AS(  ");
                                strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName,CurAMT2 FROM(");
                                strSQL.Append(" SELECT SUBSTRING(VoucherBal.ItemID,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(VoucherBal.ItemID,1,2) as Second,SecondClassChineseName,VoucherBal.Itemid,ItemChineseName,SUM(Balance) as CurAMT2");
                                strSQL.Append(" FROM " + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '1' and '3'");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo= '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo OR @EndDepNo  = '')");
                                // Second-period month rule for items 1 to 3.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear2");
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear2");
                                strSQL.Append(" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2)");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate2");
                                strSQL.Append(" AND VoucherBal.ItemID <> @a3352id");
                                strSQL.Append(" AND VoucherBal.ItemID <> @a3353id");
                                strSQL.Append(" Group by VoucherBal.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT SUBSTRING(@a3353id,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(@a3353id,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" @a3353id as ItemID,ItemChineseName,");
                                strSQL.Append(" SUM(Balance) as CurAMT2");
                                strSQL.Append(" FROM " + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '7' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='82' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='84')");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // Inclusive second-period window [nowyearCloseDate2, searchDate2]
                                // for a3353id.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >= @nowyearCloseDate2");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate2");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT SUBSTRING(@a3352id,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(@a3352id,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" @a3352id as ItemID,ItemChineseName,");
                                strSQL.Append(" SUM(Balance) as CurAMT2");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3352id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // Second-period a3352id window [recentCloseDate2,
                                // nowyearCloseDate2).
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @nowyearCloseDate2");
                                strSQL.Append(" AND (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '7'");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='82' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='84')");
                                strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0 ");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                strSQL.Append(" '3359' as ItemID, '本期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT2");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,2) ='87'");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo OR @EndDepNo = '')");
                                // '3359' over the inclusive second-period window.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >= @nowyearCloseDate2");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate2");
                                strSQL.Append(" Group by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                strSQL.Append(" '3358' as ItemID, '前期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT2");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // '3358' over the earlier second-period window.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @nowyearCloseDate2");
                                strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                                strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,2) = '87'");
                                strSQL.Append(" Group by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                // Ends TB; the merge follows.
                                strSQL.Append(")) ");
                                // Merges TA and TB by item into CurAMT1 and CurAMT2.
                                strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                                strSQL.Append(" ,Sum(CurAMT1)as CurAMT1,Sum(CurAMT2) as CurAMT2");
                                strSQL.Append(" FROM(");
                                strSQL.Append(" SELECT SUBSTRING(TA.ItemID,1,1) as First,FirstClassChineseName, ");
                                strSQL.Append(" SUBSTRING(TA.ItemID,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" TA.Itemid,TA.ItemChineseName,IFNULL(CurAMT1,0) as CurAMT1,0 as CurAMT2");
                                strSQL.Append(" FROM TA");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT SUBSTRING(TB.ItemID,1,1) as First,FirstClassChineseName, ");
                                strSQL.Append(" SUBSTRING(TB.ItemID,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" TB.Itemid,TB.ItemChineseName,0 as CurAMT1,IFNULL(CurAMT2,0) as CurAMT2");
                                strSQL.Append(" FROM TB");
                                strSQL.Append(" )Total");
                                strSQL.Append(" Group by First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                            }
                        }
                        break;
                    // Same layout as case 1 with a different income set: first digit 4 or 5, or
                    // prefixes 63, 65 and 67. The separately summed prefix is 71, and its fixed
                    // IDs are '330299', '330298' and '330297'. The CTEs are named TA and TB
                    // throughout this case.
                    case 2:
                        // As in case 1, the nested if covers IncludePriorIncome off and the outer
                        // else covers it on.
                        if (!mIncludePriorIncome)
                        {
                            // Mirrors case 1's IncludePreIncome branch: a3353id = selected month,
                            // a3352id = recentCloseDate up to before the selected month, '330299'
                            // and '330298' = prefix 71 over those same two windows.
                            if (mIncludePreIncome)
                            {
                                strSQL.Remove(0, strSQL.Length);
                                if (mboolperiodcompare)
                                {
                                    // TA wrapper for compare mode.
                                    strSQL.Append("WITH TA AS(  ");
                                    strSQL.Append("SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName,CurAMT1 FROM(");
                                }
                                strSQL.Append(" SELECT SUBSTRING(VoucherBal.ItemID,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(VoucherBal.ItemID,1,2) as Second,SecondClassChineseName,VoucherBal.Itemid,ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '1' and '3'");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // Month rule for items 1 to 3, as in the other cases.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear");
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear");
                                strSQL.Append(" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate)");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate");
                                strSQL.Append(" AND VoucherBal.ItemID <> @a3352id");
                                strSQL.Append(" AND VoucherBal.ItemID <> @a3353id");
                                // All three target IDs are excluded from the item list.
                                strSQL.Append(" AND VoucherBal.ItemID <> @a330203id");
                                strSQL.Append(" Group  by VoucherBal.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT SUBSTRING(@a3353id,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(@a3353id,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" @a3353id as ItemID,ItemChineseName, ");
                                strSQL.Append(" SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                // Case 2 income set; the parentheses keep the OR list under the
                                // following ANDs.
                                strSQL.Append(" WHERE (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '5'");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='63' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='65'");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='67')");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo OR @EndDepNo  = '')");
                                // Selected month only.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year || '/' || @Mon");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                // a3352id row, earlier months of the same set.
                                strSQL.Append(" SELECT SUBSTRING(@a3352id,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(@a3352id,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" @a3352id as ItemID,ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3352id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '') ");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate");
                                // Strict "<" keeps the selected month in a3353id only.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/')< @searchDate");
                                // Month-00 rows are not summed here.
                                strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                                strSQL.Append(" AND (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '5' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='63' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='65'");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='67')");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                // Fixed-ID row for prefix 71 in the selected month, built on the
                                // constant class keys '3' and '33'.
                                strSQL.Append("  SELECT '3' as First,FirstClassChineseName,");
                                strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                strSQL.Append(" '330299' as ItemID, '本期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM " + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,2) ='71' ");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year || '/' || @Mon");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                // Prefix 71 over the a3352id window, under '330298'.
                                strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                strSQL.Append(" '330298' as ItemID, '前期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM " + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // The parentheses enclose the date and prefix tests together.
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate");
                                strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                                strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,2) = '71')");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                // TB repeats the five parts with the second-period values.
                                if (mboolperiodcompare)
                                {
                                    // Closes TA and opens TB with CurAMT2.
                                    strSQL.Append(")),");
                                    strSQL.Append(" TB AS(  ");
                                    strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName,CurAMT2  FROM(");
                                    strSQL.Append(" SELECT SUBSTRING(VoucherBal.ItemID,1,1) as First,FirstClassChineseName,");
                                    strSQL.Append(" SUBSTRING(VoucherBal.ItemID,1,2) as Second,SecondClassChineseName,VoucherBal.Itemid,ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '1' and '3'");
                                    strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // Second-period month rule for items 1 to 3.
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear2");
                                    strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear2");
                                    strSQL.Append(" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2)");
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate2");
                                    strSQL.Append(" AND VoucherBal.ItemID <> @a3352id");
                                    strSQL.Append(" AND VoucherBal.ItemID <> @a3353id");
                                    strSQL.Append(" AND VoucherBal.ItemID <> @a330203id");
                                    strSQL.Append(" Group  by VoucherBal.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT SUBSTRING(@a3353id,1,1) as First,FirstClassChineseName,");
                                    strSQL.Append(" SUBSTRING(@a3353id,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" @a3353id as ItemID,ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '5'");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='63' ");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='65'");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='67')");
                                    strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo OR @EndDepNo  = '')");
                                    // Selected second-period month for a3353id.
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year2 || '/' || @Mon2");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT SUBSTRING(@a3352id,1,1) as First,FirstClassChineseName,");
                                    strSQL.Append(" SUBSTRING(@a3352id,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" @a3352id as ItemID,ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3352id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '') ");
                                    // Second-period a3352id window, ending before searchDate2.
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2");
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate2");
                                    strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                                    strSQL.Append(" AND (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '5'");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='63' ");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='65'");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='67')");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append("  SELECT '3' as First,FirstClassChineseName,");
                                    strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                    strSQL.Append(" '330299' as ItemID, '本期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM " + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,2) ='71' ");
                                    strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // '330299' for the selected second-period month.
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year2 || '/' || @Mon2");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                    strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                    strSQL.Append(" '330298' as ItemID, '前期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM " + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // '330298' for period two over the a3352id window.
                                    strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2");
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate2");
                                    strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                                    strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,2) = '71')");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    // Ends TB; the merge follows.
                                    strSQL.Append("))");
                                    // Merges TA and TB by item into CurAMT1 and CurAMT2.
                                    strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                                    strSQL.Append(" ,Sum(CurAMT1)as CurAMT1,Sum(CurAMT2) as CurAMT2");
                                    strSQL.Append(" FROM(");
                                    strSQL.Append(" SELECT SUBSTRING(TA.ItemID,1,1) as First,FirstClassChineseName, ");
                                    strSQL.Append(" SUBSTRING(TA.ItemID,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" TA.Itemid,TA.ItemChineseName,IFNULL(CurAMT1,0) as CurAMT1,0 as CurAMT2");
                                    strSQL.Append(" FROM TA");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT SUBSTRING(TB.ItemID,1,1) as First,FirstClassChineseName, ");
                                    strSQL.Append(" SUBSTRING(TB.ItemID,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" TB.Itemid,TB.ItemChineseName,0 as CurAMT1,IFNULL(CurAMT2,0) as CurAMT2");
                                    strSQL.Append(" FROM TB");
                                    strSQL.Append(" )Total");
                                    strSQL.Append(" Group  by First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                                }
                            }
                            else
                            {
                                // Mirrors case 1 with both flags off: the selected month to
                                // a3353id, [nowyearCloseDate, searchDate) to a3352id,
                                // [recentCloseDate, nowyearCloseDate) to a330203id, and prefix 71
                                // split the same way into '330299', '330298' and '330297'.
                                strSQL.Remove(0, strSQL.Length);
                                if (mboolperiodcompare)
                                {
                                    // TA wrapper for compare mode.
                                    strSQL.Append("WITH TA AS(  ");
                                    strSQL.Append("SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName,CurAMT1 FROM(");
                                }
                                strSQL.Append(" SELECT SUBSTRING(VoucherBal.ItemID,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(VoucherBal.ItemID,1,2) as Second,SecondClassChineseName,VoucherBal.Itemid,ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '1' and '3'");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // Month rule for items 1 to 3.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear");
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear");
                                strSQL.Append(" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate)");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate");
                                strSQL.Append(" AND VoucherBal.ItemID <> @a3352id");
                                strSQL.Append(" AND VoucherBal.ItemID <> @a3353id");
                                // All three target IDs are excluded, since each gets a relabelled
                                // row.
                                strSQL.Append(" AND VoucherBal.ItemID <> @a330203id");
                                strSQL.Append(" Group  by VoucherBal.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT SUBSTRING(@a3353id,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(@a3353id,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" @a3353id as ItemID,ItemChineseName,");
                                strSQL.Append(" SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '5'");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='63' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='65'");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='67')");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // a3353id takes the selected month only.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year || '/' || @Mon");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT SUBSTRING(@a3352id,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(@a3352id,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" @a3352id as ItemID,ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3352id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // a3352id window [nowyearCloseDate, searchDate) with month 00
                                // skipped. An empty nowyearCloseDate widens it to every earlier
                                // month.
                                strSQL.Append(" AND(REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@nowyearCloseDate");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate");
                                strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00')");
                                strSQL.Append(" AND (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '5'");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='63' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='65'");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='67')");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                // a330203id row for the earlier stretch.
                                strSQL.Append(" SELECT SUBSTRING(@a330203id,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(@a330203id,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" @a330203id as ItemID,ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a330203id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a330203id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a330203id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (DepNo>= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '') ");
                                // Window [recentCloseDate, nowyearCloseDate). Trace: recent
                                // "Y-1/06", nowyear "Y/06" covers Y-1/06 through Y/05; an empty
                                // upper bound leaves it empty.
                                strSQL.Append(" AND(REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @nowyearCloseDate");
                                strSQL.Append(" and SUBSTRING(VouDate,6,2) <> '00')");
                                strSQL.Append(" and (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '5'");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='63' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='65'");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='67')");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                // '330299' takes prefix 71 in the selected month.
                                strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                strSQL.Append(" '330299' as ItemID, '本期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,2) ='71'");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year || '/' || @Mon");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                // '330298' takes prefix 71 over the a3352id window.
                                strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                strSQL.Append(" '330298' as ItemID, '前期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@nowyearCloseDate");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate");
                                strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                                strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,2) = '71')");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                // '330297' takes prefix 71 over the a330203id window.
                                strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                strSQL.Append(" '330297' as ItemID, '上年度其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT1");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @nowyearCloseDate");
                                strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                                strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,2) = '71')");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                // TB repeats the seven parts with the second-period values.
                                if (mboolperiodcompare)
                                {
                                    // Closes TA and opens TB with CurAMT2.
                                    strSQL.Append(")),");
                                    strSQL.Append(" TB AS(  ");
                                    strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName,CurAMT2  FROM(");
                                    strSQL.Append(" SELECT SUBSTRING(VoucherBal.ItemID,1,1) as First,FirstClassChineseName,");
                                    strSQL.Append(" SUBSTRING(VoucherBal.ItemID,1,2) as Second,SecondClassChineseName,VoucherBal.Itemid,ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '1' and '3'");
                                    strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // Second-period month rule for items 1 to 3.
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear2");
                                    strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear2");
                                    strSQL.Append(" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2)");
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate2");
                                    strSQL.Append(" AND VoucherBal.ItemID <> @a3352id");
                                    strSQL.Append(" AND VoucherBal.ItemID <> @a3353id");
                                    strSQL.Append(" AND VoucherBal.ItemID <> @a330203id");
                                    strSQL.Append(" Group  by VoucherBal.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT SUBSTRING(@a3353id,1,1) as First,FirstClassChineseName,");
                                    strSQL.Append(" SUBSTRING(@a3353id,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" @a3353id as ItemID,ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '5'");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='63' ");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='65'");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='67')");
                                    strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // Selected second-period month for a3353id.
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year2 || '/' || @Mon2");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT SUBSTRING(@a3352id,1,1) as First,FirstClassChineseName,");
                                    strSQL.Append(" SUBSTRING(@a3352id,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" @a3352id as ItemID,ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3352id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // Second-period a3352id window [nowyearCloseDate2,
                                    // searchDate2).
                                    strSQL.Append(" AND(REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@nowyearCloseDate2");
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate2");
                                    strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00')");
                                    strSQL.Append(" AND (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '5'");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='63' ");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='65'");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='67')");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT SUBSTRING(@a330203id,1,1) as First,FirstClassChineseName,");
                                    strSQL.Append(" SUBSTRING(@a330203id,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" @a330203id as ItemID,ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a330203id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a330203id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a330203id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE (DepNo>= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '') ");
                                    // Second-period a330203id window [recentCloseDate2,
                                    // nowyearCloseDate2).
                                    strSQL.Append(" AND(REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2");
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @nowyearCloseDate2");
                                    strSQL.Append(" and SUBSTRING(VouDate,6,2) <> '00')");
                                    strSQL.Append(" and (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '5'");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='63' ");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='65'");
                                    strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='67')");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                    strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                    strSQL.Append(" '330299' as ItemID, '本期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,2) ='71'");
                                    strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // '330299' for the selected second-period month.
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @Year2 || '/' || @Mon2");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                    strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                    strSQL.Append(" '330298' as ItemID, '前期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // '330298' for period two over the a3352id window.
                                    strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@nowyearCloseDate2");
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @searchDate2");
                                    strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                                    strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,2) = '71')");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                    strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                    strSQL.Append(" '330297' as ItemID, '上年度其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT2");
                                    strSQL.Append(" FROM" + VoucherBal);
                                    strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                    strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                    strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                    strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                    // '330297' for period two over the a330203id window.
                                    strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2");
                                    strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @nowyearCloseDate2");
                                    strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                                    strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,2) = '71')");
                                    strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                    strSQL.Append(" HAVING SUM(Balance)<>0");
                                    // Ends TB; the merge follows.
                                    strSQL.Append("))");
                                    // Merges TA and TB by item into CurAMT1 and CurAMT2.
                                    strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                                    strSQL.Append(" ,Sum(CurAMT1)as CurAMT1,Sum(CurAMT2) as CurAMT2");
                                    strSQL.Append(" FROM(");
                                    strSQL.Append(" SELECT SUBSTRING(TA.ItemID,1,1) as First,FirstClassChineseName, ");
                                    strSQL.Append(" SUBSTRING(TA.ItemID,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" TA.Itemid,TA.ItemChineseName,IFNULL(CurAMT1,0) as CurAMT1,0 as CurAMT2");
                                    strSQL.Append(" FROM TA");
                                    strSQL.Append(" UNION");
                                    strSQL.Append(" SELECT SUBSTRING(TB.ItemID,1,1) as First,FirstClassChineseName, ");
                                    strSQL.Append(" SUBSTRING(TB.ItemID,1,2) as Second,SecondClassChineseName,");
                                    strSQL.Append(" TB.Itemid,TB.ItemChineseName,0 as CurAMT1,IFNULL(CurAMT2,0) as CurAMT2");
                                    strSQL.Append(" FROM TB");
                                    strSQL.Append(" )Total");
                                    strSQL.Append(" Group  by First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                                }
                            }
                        }
                        else
                        {
                            // Mirrors case 1 with IncludePriorIncome on: items 1 to 3 without
                            // a3352id and a3353id; a3353id = [nowyearCloseDate, searchDate]
                            // inclusive; a3352id = [recentCloseDate, nowyearCloseDate) with month
                            // 00 skipped; prefix 71 split the same way into '330299' and '330298'.
                            strSQL.Remove(0, strSQL.Length);
                            if (mboolperiodcompare)
                            {
                                // TA wrapper for compare mode.
                                strSQL.Append("WITH TA AS(  ");
                                strSQL.Append("SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName,CurAMT1 FROM(");
                            }
                            strSQL.Append(" SELECT SUBSTRING(VoucherBal.ItemID,1,1) as First,FirstClassChineseName,");
                            strSQL.Append(" SUBSTRING(VoucherBal.ItemID,1,2) as Second,SecondClassChineseName,VoucherBal.Itemid,ItemChineseName,SUM(Balance) as CurAMT1");
                            strSQL.Append(" FROM" + VoucherBal);
                            strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                            strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '1' and '3'");
                            strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                            strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                            // Month rule for items 1 to 3.
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear");
                            strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear");
                            strSQL.Append(" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate)");
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate");
                            // Two exclusions only; rows stored under a330203id remain listed.
                            strSQL.Append(" AND VoucherBal.ItemID <> @a3352id");
                            strSQL.Append(" AND VoucherBal.ItemID <> @a3353id");
                            strSQL.Append(" Group  by VoucherBal.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                            strSQL.Append(" HAVING SUM(Balance)<>0");
                            strSQL.Append(" UNION");
                            strSQL.Append(" SELECT SUBSTRING(@a3353id,1,1) as First,FirstClassChineseName,");
                            strSQL.Append(" SUBSTRING(@a3353id,1,2) as Second,SecondClassChineseName,");
                            strSQL.Append(" @a3353id as ItemID,ItemChineseName,");
                            strSQL.Append(" SUM(Balance) as CurAMT1");
                            strSQL.Append(" FROM" + VoucherBal);
                            strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID ");
                            strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                            strSQL.Append(" WHERE (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '5'");
                            strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='63' ");
                            strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='65'");
                            strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='67')");
                            strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                            strSQL.Append(" AND (DepNo <= @EndDepNo OR @EndDepNo = '')");
                            // Inclusive window with no month-00 test. Trace: nowyear "Y/06",
                            // selected "Y/08" sums Y/06 to Y/08.
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >= @nowyearCloseDate");
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate");
                            strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                            strSQL.Append(" HAVING SUM(Balance)<>0");
                            strSQL.Append(" UNION");
                            // a3352id row for the earlier stretch.
                            strSQL.Append(" SELECT SUBSTRING(@a3352id,1,1) as First,FirstClassChineseName, ");
                            strSQL.Append(" SUBSTRING(@a3352id,1,2) as Second,SecondClassChineseName,");
                            strSQL.Append(" @a3352id as ItemID,ItemChineseName,SUM(Balance) as CurAMT1");
                            strSQL.Append(" FROM " + VoucherBal);
                            strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3352id = AccItem" + AccStandardForReport + ".ItemID");
                            strSQL.Append(" WHERE (DepNo >= @BegDepNo  OR @BegDepNo = '')");
                            strSQL.Append(" AND (DepNo <= @EndDepNo OR @EndDepNo = '')");
                            // Window [recentCloseDate, nowyearCloseDate) with month 00 skipped;
                            // empty when nowyearCloseDate is "".
                            strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate");
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @nowyearCloseDate");
                            strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00')");
                            strSQL.Append(" AND (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '5'");
                            strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='63' ");
                            strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='65'");
                            strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='67')");
                            strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                            strSQL.Append(" HAVING SUM(Balance)<>0");
                            strSQL.Append(" UNION");
                            // '330299' takes prefix 71 over the inclusive a3353id window.
                            strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                            strSQL.Append(" '33' as Second,SecondClassChineseName,");
                            strSQL.Append(" '330299' as ItemID, '本期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT1");
                            strSQL.Append(" FROM " + VoucherBal);
                            strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID ");
                            strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                            strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,2) ='71'");
                            strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo  = '')");
                            strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >= @nowyearCloseDate");
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate");
                            strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                            strSQL.Append(" HAVING SUM(Balance)<>0");
                            strSQL.Append(" UNION");
                            // '330298' takes prefix 71 over the a3352id window.
                            strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                            strSQL.Append(" '33' as Second,SecondClassChineseName,");
                            strSQL.Append(" '330298' as ItemID, '前期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT1");
                            strSQL.Append(" FROM" + VoucherBal);
                            strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                            strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                            strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate");
                            strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @nowyearCloseDate ");
                            strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                            strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,2) = '71'");
                            strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                            strSQL.Append(" HAVING SUM(Balance)<>0");
                            // TB repeats the five parts with the second-period values.
                            if (mboolperiodcompare)
                            {
                                // Closes TA and opens TB with CurAMT2.
                                strSQL.Append(")), ");
                                strSQL.Append(" TB AS(  ");
                                strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName,CurAMT2 FROM(");
                                strSQL.Append(" SELECT SUBSTRING(VoucherBal.ItemID,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(VoucherBal.ItemID,1,2) as Second,SecondClassChineseName,VoucherBal.Itemid,ItemChineseName,SUM(Balance) as CurAMT2");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,1) between '1' and '3'");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // Second-period month rule for items 1 to 3.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear2");
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear2");
                                strSQL.Append(" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2)");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate2");
                                strSQL.Append(" AND VoucherBal.ItemID <> @a3352id");
                                strSQL.Append(" AND VoucherBal.ItemID <> @a3353id");
                                strSQL.Append(" Group  by VoucherBal.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT SUBSTRING(@a3353id,1,1) as First,FirstClassChineseName,");
                                strSQL.Append(" SUBSTRING(@a3353id,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" @a3353id as ItemID,ItemChineseName,SUM(Balance) as CurAMT2");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID ");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3353id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '5'");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='63' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='65'");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='67')");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo OR @EndDepNo = '')");
                                // Inclusive second-period window for a3353id.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >= @nowyearCloseDate2");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate2");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT SUBSTRING(@a3352id,1,1) as First,FirstClassChineseName, ");
                                strSQL.Append(" SUBSTRING(@a3352id,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" @a3352id as ItemID,ItemChineseName,SUM(Balance) as CurAMT2");
                                strSQL.Append(" FROM " + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING(@a3352id,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3352id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (DepNo >= @BegDepNo  OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo OR @EndDepNo = '')");
                                // Second-period a3352id window [recentCloseDate2,
                                // nowyearCloseDate2).
                                strSQL.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @nowyearCloseDate2");
                                strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00')");
                                strSQL.Append(" AND (SUBSTRING(VoucherBal.ItemID,1,1) between '4' and '5'");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='63' ");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='65'");
                                strSQL.Append(" OR SUBSTRING(VoucherBal.ItemID,1,2) ='67')");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                strSQL.Append(" '330299' as ItemID, '本期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT2");
                                strSQL.Append(" FROM " + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID ");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE SUBSTRING(VoucherBal.ItemID,1,2) ='71'");
                                strSQL.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo  = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // '330299' over the inclusive second-period window.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >= @nowyearCloseDate2");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @searchDate2");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT '3' as First,FirstClassChineseName,");
                                strSQL.Append(" '33' as Second,SecondClassChineseName,");
                                strSQL.Append(" '330298' as ItemID, '前期其他綜合損益調整' as ItemChineseName,SUM(Balance) as CurAMT2");
                                strSQL.Append(" FROM" + VoucherBal);
                                strSQL.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON '3' = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON '33' = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON @a3353id = AccItem" + AccStandardForReport + ".ItemID");
                                strSQL.Append(" WHERE (DepNo >= @BegDepNo OR @BegDepNo = '')");
                                strSQL.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                                // '330298' over the earlier second-period window.
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate2");
                                strSQL.Append(" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') < @nowyearCloseDate2 ");
                                strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00'");
                                strSQL.Append(" AND SUBSTRING(VoucherBal.ItemID,1,2) = '71'");
                                strSQL.Append(" Group  by FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSQL.Append(" HAVING SUM(Balance)<>0");
                                // Ends TB; the merge follows.
                                strSQL.Append("))");
                                // Merges TA and TB by item into CurAMT1 and CurAMT2.
                                strSQL.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                                strSQL.Append(" ,Sum(CurAMT1)as CurAMT1,Sum(CurAMT2) as CurAMT2");
                                strSQL.Append(" FROM(");
                                strSQL.Append(" SELECT SUBSTRING(TA.ItemID,1,1) as First,FirstClassChineseName, ");
                                strSQL.Append(" SUBSTRING(TA.ItemID,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" TA.Itemid,TA.ItemChineseName,IFNULL(CurAMT1,0) as CurAMT1,0 as CurAMT2");
                                strSQL.Append(" FROM TA");
                                strSQL.Append(" UNION");
                                strSQL.Append(" SELECT SUBSTRING(TB.ItemID,1,1) as First,FirstClassChineseName, ");
                                strSQL.Append(" SUBSTRING(TB.ItemID,1,2) as Second,SecondClassChineseName,");
                                strSQL.Append(" TB.Itemid,TB.ItemChineseName,0 as CurAMT1,IFNULL(CurAMT2,0) as CurAMT2");
                                strSQL.Append(" FROM TB");
                                strSQL.Append(" )Total");
                                strSQL.Append(" Group  by First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                            }
                        }
                        break;
                }
                // The command text is final at this point, and the connection opens only after it
                // has been built.
                SQLComm.Connection = SQLconn;
                SQLComm.CommandText = strSQL.ToString();
                SQLconn.Open();

                // The adapter's select command is SQLComm itself, so the parameters below land on
                // the command that runs. All first-period and target-ID values are bound whichever
                // branch was built, including ones the chosen text does not mention.
                dataAdapter.SelectCommand = SQLComm;
                // Read only by the branches that match exactly the selected month through @Year ||
                // '/' || @Mon.
                dataAdapter.SelectCommand.Parameters.AddWithValue("@Year", mstrYear);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@Mon", mstrMon);
                // An empty string here switches off the department bound, through the "= ''" half
                // of each test.
                dataAdapter.SelectCommand.Parameters.AddWithValue("@BegDepNo", mStrBegNo);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@EndDepNo", mStrEndNo);
                // When no close date is stored these are "0000/00" and "", with the effects on
                // each window traced above.
                dataAdapter.SelectCommand.Parameters.AddWithValue("@recentCloseDate", recentclosedate);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@nowyearCloseDate", nowyearCloseDate);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@searchDate", searchdate);
                // Target IDs resolved at the start from GetParValue or GetOldSystemCloseItem.
                dataAdapter.SelectCommand.Parameters.AddWithValue("@a3353id", a3353id);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@a3352id", a3352id);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@a330203id", a330203id);
                // Month-00 keys; in the no-close case NextYear is "1/00" and NowYear "0000/00".
                dataAdapter.SelectCommand.Parameters.AddWithValue("@NextYear", NextYear);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@NowYear", NowYear);
                // The *2 parameters are bound only in compare mode, which is also the only mode
                // whose SQL names them. A *2 name used outside the compare blocks would have no
                // value bound.
                if (mboolperiodcompare)
                {
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@Year2", mstrYear2);
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@Mon2", mstrMon2);
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@recentCloseDate2", recentclosedate2);
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@nowyearCloseDate2", nowyearCloseDate2);
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@searchDate2", searchdate2);
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@NextYear2", NextYear2);
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@NowYear2", NowYear2);
                }
                // Fill creates the table "Assest" in dataSetInSource. That name is read back
                // below, so both places must change together.
                dataAdapter.Fill(dataSetInSource, "Assest");
                dataAdapter.Dispose();
                // Filtering below works on the filled in-memory table and needs no open
                // connection.
                SQLconn.Close();

                String filterstr;
                // RowFilter uses DataColumn expression syntax, not SQL. This test drops rows whose
                // first-period sum is zero.
                filterstr = "CurAMT1 <> 0";
                if (PeriodCompare)
                {
                    // In compare mode the result also has CurAMT2, so a test on it is appended to
                    // the same filter string.
                    filterstr += "OR CurAMT2 <> 0";
                }
                // The filter is applied to the default view of the filled table.
                DataView dataView = dataSetInSource.Tables["Assest"].DefaultView;
                dataView.RowFilter = filterstr;
                // ToTable copies the rows visible through the filtered view into a new DataTable,
                // and that copy is what the returned set holds.
                ds.Tables.Add(dataView.ToTable());
            }
            catch (Exception ex)
            {
                // Parse failures, such as a non-numeric month or year, and database errors reach
                // the caller from here.
                throw ex;
            }

            // Holds one table. If no case matched, that table depends on what the empty command
            // returned.
            return ds;
        }
    }
}
