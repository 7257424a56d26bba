/*
 * Produces expense-analysis data per department and item: summed balances for a year-month range
 * beside the same months one year earlier. The query has the same structure as the revenue
 * analysis, with two CTEs, a full outer join and name lookups. Only the item filters differ, and
 * both amounts are negated. A trailing character appended to the upper department bound widens it.
 * The result fills table ACCExpenseAnalysisPrint.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using ACCDAL.ProcessDAL;

namespace ACCDAL.PRT
{
    /// <summary>
    /// 綜合費用列印
    /// </summary>
    public class PRT180 : DataObject
    {
        private string mStrBegYear = "";
        private string mStrEndYear = "";
        private string mstrBegMon = "";
        private string mstrEndMon = "";
        private string mStrBegNo = "";
        private string mStrEndNo = "";

        public string BegNo
        {
            set
            {
                mStrBegNo = value;
            }
        }

        /// <summary>
        /// The setter appends the character U+00FF, so the upper bound sorts after any DepNo that
        /// starts with the given value followed by ASCII characters. With EndNo 'A10', both 'A10'
        /// and 'A101' pass. An empty EndNo is stored as that single character, so the query's ''
        /// test never applies to the upper bound.
        /// </summary>
        public string EndNo
        {
            // 按成本中心 改為包含合計數據 後補一個字元
            set
            {
                mStrEndNo = value + '\x0ff';
            }
        }

        public string BegYear
        {
            set
            {
                mStrBegYear = value;
            }
        }

        public string EndYear
        {
            set
            {
                mStrEndYear = value;
            }
        }
        /// <summary>
        /// A one-digit month gets a leading zero, so the joined key for 2024 and '3' is '202403'.
        /// </summary>
        public string BegMon
        {
            set
            {
                mstrBegMon = value;
                if (mstrBegMon.Length == 1)
                {
                    mstrBegMon = "0" + mstrBegMon;
                }
            }
        }
        public string EndMon
        {
            set
            {
                mstrEndMon = value;
                if (mstrEndMon.Length == 1)
                {
                    mstrEndMon = "0" + mstrEndMon;
                }
            }
        }

        /// <summary>
        /// CreateDataSet() 建立可用之 DataSet
        /// </summary>
        /// <returns>傳回 DataSet</returns>
        public DataSet CreateDataSet()
        {

            DataSet Table = new DataSet();
            SQLiteConnection conn = new SQLiteConnection(ConnectionString);
            StringBuilder strSql = new StringBuilder();
            // The prior-year bounds are one less than the given years. An unset or non-numeric
            // year throws FormatException here, before the try block.
            string PreBegYear = (Convert.ToInt32(mStrBegYear) - 1).ToString();
            string PreEndYear = (Convert.ToInt32(mStrEndYear) - 1).ToString();
            try
            {

                strSql.Remove(0, strSql.Length);
                strSql.Append(" WITH TempTA AS ( "); // 本期
                strSql.Append(" SELECT LogBal.ItemID,DepNo,LogBal.DepName,SUM(Balance) as CurAMT ");
                strSql.Append(" FROM " + LogBal);
                strSql.Append(" INNER JOIN AccItem" + AccStandardForReport + " ON AccItem" + AccStandardForReport + ".ItemID = LogBal.ItemID");
                strSql.Append(" INNER JOIN AccFourthClass" + AccStandardForReport + " ON AccItem" + AccStandardForReport + ".FourthClassID = AccFourthClass" + AccStandardForReport + ".FourthClassID");
                // || binds tighter than >=, so each bound is the year and month joined as one text
                // value.
                strSql.Append(" WHERE AccYM >= @BegYear || @BegMon");
                strSql.Append(" AND AccYM <= @EndYear || @EndMon");
                // The expense filter depends on the report standard. GAAP takes codes starting
                // with '6', '75' or '78'. EAS takes '6', '715', 717-721 and '724'. IFRS takes only
                // '52'. Any other value adds no item filter.
                switch (AccStandardForReport)
                {
                    case "GAAP":
                        strSql.Append(" AND  (SUBSTRING(LogBal.ItemID,1,1) = '6'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,2) = '75'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,2) = '78' )");
                        break;
                    case "EAS":
                        strSql.Append(" AND  (SUBSTRING(LogBal.ItemID,1,1) = '6'");
                        strSql.Append(" OR  SUBSTRING(LogBal.ItemID,1,3) = '715'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,3)  Between '717' and '721'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,3) = '724' )");
                        break;
                    case "IFRS":
                        strSql.Append(" AND  (SUBSTRING( LogBal.ItemID,1,2) = '52')");
                        break;
                }
                // When a department bound is empty, that side of the filter matches every
                // department.
                strSql.Append(" AND (DepNo >= @BegDepNo  OR @BegDepNo = '')");
                strSql.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo = '')");
                strSql.Append(" Group by LogBal.ItemID,DepNo,DepName),");

                // The comparison CTE repeats every filter of TempTA, with the years shifted back
                // by one and the months kept.
                strSql.Append(" TempTB AS ( "); // 同期
                strSql.Append(" SELECT LogBal.ItemID,DepNo,LogBal.DepName,SUM(Balance) as PreAMT  ");
                strSql.Append(" FROM " + LogBal);
                strSql.Append(" INNER JOIN AccItem" + AccStandardForReport + " ON AccItem" + AccStandardForReport + ".ItemID = LogBal.ItemID");
                strSql.Append(" INNER JOIN AccFourthClass" + AccStandardForReport + " ON AccItem" + AccStandardForReport + ".FourthClassID = AccFourthClass" + AccStandardForReport + ".FourthClassID");
                strSql.Append(" WHERE AccYM >= @PreBegYear || @BegMon");
                strSql.Append(" AND AccYM <= @PreEndYear  || @EndMon");
                switch (AccStandardForReport)
                {
                    case "GAAP":
                        strSql.Append(" AND  (SUBSTRING(LogBal.ItemID,1,1) = '6'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,2) = '75'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,2) = '78' )");
                        break;
                    case "EAS":
                        strSql.Append(" AND  (SUBSTRING(LogBal.ItemID,1,1) = '6'");
                        strSql.Append(" OR  SUBSTRING(LogBal.ItemID,1,3) = '715'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,3)  Between '717' and '721'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,3) = '724' )");
                        break;
                    case "IFRS":
                        strSql.Append(" AND  (SUBSTRING( LogBal.ItemID,1,2) = '52')");
                        break;
                }
                strSql.Append(" AND (DepNo >= @BegDepNo  OR @BegDepNo  = '')");
                strSql.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                strSql.Append(" Group by LogBal.ItemID,DepNo,DepName) ");

                // Both sums are negated, so a summed balance of -1200 prints as 1200; a side
                // missing from the full outer join stays null.
                strSql.Append(" Select  c.DepNo,c.DepName,d.ItemID,ItemChineseName,-CurAMT as CurAMT, -PreAMT as PreAMT");
                strSql.Append(" FROM TempTA a full");
                strSql.Append(" OUTER JOIN TempTB b ON a.ItemID=b.ItemID AND a.DepNo=b.DepNo");
                // Department and item names are looked up through either side's key, so rows
                // present in only one period still get names.
                strSql.Append(" LEFT JOIN Department c ON a.DepNo=c.DepNo OR b.DepNo=c.DepNo");
                strSql.Append(" LEFT JOIN AccItem" + AccStandardForReport + " d ON a.ItemID=d.ItemID OR b.ItemID=d.ItemID ");

                // All six parameters below must be bound before Fill, because both CTEs refer to
                // them.
                SQLiteDataAdapter adpt = new SQLiteDataAdapter(strSql.ToString(), conn);


                adpt.SelectCommand.Parameters.AddWithValue("@BegYear", mStrBegYear);
                adpt.SelectCommand.Parameters.AddWithValue("@EndYear", mStrEndYear);

                adpt.SelectCommand.Parameters.AddWithValue("@BegMon", mstrBegMon);
                adpt.SelectCommand.Parameters.AddWithValue("@EndMon", mstrEndMon);

                adpt.SelectCommand.Parameters.AddWithValue("@BegDepNo", mStrBegNo);
                adpt.SelectCommand.Parameters.AddWithValue("@EndDepNo", mStrEndNo);

                adpt.SelectCommand.Parameters.AddWithValue("@PreBegYear", PreBegYear);
                adpt.SelectCommand.Parameters.AddWithValue("@PreEndYear", PreEndYear);


                // Because the connection is opened explicitly, Fill leaves it open until Close.
                conn.Open();
                adpt.Fill(Table, "ACCExpenseAnalysisPrint");
                adpt.Dispose();
                conn.Close();
            }
            catch (Exception Exp)
            {
                throw (Exp);
            }

            return Table;
        }

    }
}
