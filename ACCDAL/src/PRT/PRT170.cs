/*
 * Produces revenue-analysis data per department and item: summed balances for a chosen year-month
 * range beside the same months one year earlier. Setters store the year and month bounds and an
 * optional department range. CreateDataSet builds two CTEs over the source named by LogBal,
 * filtered by item codes chosen for the report standard, and full-outer-joins them on item and
 * department. Department and item names are added through left joins, and the result is filled
 * into table ACCRevenuesAnalysisPrint.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using ACCDAL.ProcessDAL;

namespace ACCDAL.PRT
{
    /// <summary>
    /// 收入分析列印
    /// </summary>
    public class PRT170 : DataObject
    {
        private string mStrBegYear = "";
        private string mStrEndYear = "";
        private string mstrBegMon = "";
        private string mstrEndMon = "";
        private string mStrBegNo = "";
        private string mStrEndNo = "";


        Utility objUtil = new Utility();

        /// <summary>
        /// An empty department bound disables that side of the DepNo filter in both CTEs.
        /// </summary>
        public string BegNo { set { mStrBegNo = value; } }
        public string EndNo { set { mStrEndNo = value; } }
        public string BegYear { set { mStrBegYear = value; } }
        public string EndYear { set { mStrEndYear = value; } }
        /// <summary>
        /// One-digit months get a leading zero, so '3' becomes '03' and sorts correctly inside the
        /// joined year-month key.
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
            // The prior-year bounds are one less than the given years, so BegYear '2024' gives
            // '2023'. An unset or non-numeric year throws FormatException here, before the try
            // block.
            string PreBegYear = (Convert.ToInt32(mStrBegYear) - 1).ToString();
            string PreEndYear = (Convert.ToInt32(mStrEndYear) - 1).ToString();
            try
            {
                strSql.Remove(0, strSql.Length);
                strSql.Append(" WITH TempTA AS (");  // 本期
                strSql.Append(" SELECT LogBal.ItemID,DepNo,LogBal.DepName,SUM(Balance) as CurAMT ");  // 本期
                strSql.Append(" FROM " + LogBal);
                strSql.Append(" INNER JOIN AccItem" + AccStandardForReport + " ON AccItem" + AccStandardForReport + ".ItemID = LogBal.ItemID");
                strSql.Append(" INNER JOIN AccFourthClass" + AccStandardForReport + " ON AccItem" + AccStandardForReport + ".FourthClassID = AccFourthClass" + AccStandardForReport + ".FourthClassID");
                // || binds tighter than the comparison, so AccYM is compared as text with year and
                // month joined; for example, '2024' and '03' give '202403'.
                strSql.Append(" WHERE AccYM >= @BegYear || @BegMon");
                strSql.Append(" AND AccYM <= @EndYear || @EndMon");
                // The item filter depends on the report standard. GAAP takes codes starting with
                // '4' or '71' to '74'. EAS takes '4' plus three-digit prefixes 711-714, 717-720
                // and 722-723. IFRS takes only '4'. Any other value adds no item filter, so every
                // item counts.
                switch (AccStandardForReport)
                {
                    case "GAAP":
                        strSql.Append(" AND  ( SUBSTRING( LogBal.ItemID,1,1) = '4'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,2) = '71'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,2) = '72'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,2) = '73'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,2) = '74')");
                        break;
                    case "EAS":
                        strSql.Append(" AND  (SUBSTRING( LogBal.ItemID,1,1) = '4'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,3)  Between '711' and '714'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,3)  Between '717' and '720'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,3)  Between '722' and '723')");
                        break;
                    case "IFRS":
                        strSql.Append(" AND  (SUBSTRING( LogBal.ItemID,1,1) = '4')");
                        break;
                }
                // When a bound is empty, the OR term matches every department; otherwise DepNo is
                // compared as text.
                strSql.Append(" AND (DepNo >= @BegDepNo  OR @BegDepNo  = '')");
                strSql.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '') ");
                strSql.Append(" Group by LogBal.ItemID,DepNo,DepName) ,");
                // The comparison period uses the same filters with the prior years and the same
                // months, so 2024/03 to 2024/12 is compared with 2023/03 to 2023/12.
                strSql.Append(" TempTB AS ( ");  // 同期
                strSql.Append(" SELECT LogBal.ItemID,DepNo,LogBal.DepName,SUM(Balance) as PreAMT "); // 同期
                strSql.Append(" FROM " + LogBal);
                strSql.Append(" INNER JOIN AccItem" + AccStandardForReport + " ON AccItem" + AccStandardForReport + ".ItemID = LogBal.ItemID ");
                strSql.Append(" INNER JOIN AccFourthClass" + AccStandardForReport + " ON AccItem" + AccStandardForReport + ".FourthClassID = AccFourthClass" + AccStandardForReport + ".FourthClassID ");
                strSql.Append(" WHERE AccYM >= @PreBegYear || @BegMon ");
                strSql.Append(" AND AccYM <= @PreEndYear  || @EndMon ");
                switch (AccStandardForReport)
                {
                    case "GAAP":
                        strSql.Append(" AND  ( SUBSTRING( LogBal.ItemID,1,1) = '4'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,2) = '71'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,2) = '72'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,2) = '73'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,2) = '74')");
                        break;
                    case "EAS":
                        strSql.Append(" AND  (SUBSTRING( LogBal.ItemID,1,1) = '4'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,3)  Between '711' and '714'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,3)  Between '717' and '720'");
                        strSql.Append(" OR SUBSTRING(LogBal.ItemID,1,3)  Between '722' and '723')");
                        break;
                    case "IFRS":
                        strSql.Append(" AND  (SUBSTRING( LogBal.ItemID,1,1) = '4')");
                        break;
                }
                strSql.Append(" AND (DepNo >= @BegDepNo  OR @BegDepNo = '')");
                strSql.Append(" AND (DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                strSql.Append(" Group by LogBal.ItemID,DepNo,DepName) ");

                // FULL OUTER JOIN keeps items that appear in only one period; the missing side's
                // amount comes back null, not zero. Names are looked up through either side's key,
                // so a row found only in the prior year still gets its department and item names.
                strSql.Append(" Select  c.DepNo,c.DepName,d.ItemID,ItemChineseName,CurAMT, PreAMT FROM TempTA a full OUTER JOIN TempTB b ON a.ItemID=b.ItemID AND a.DepNo=b.DepNo ");
                strSql.Append(" LEFT JOIN Department c ON a.DepNo=c.DepNo OR b.DepNo=c.DepNo LEFT JOIN AccItem" + AccStandardForReport + " d ON a.ItemID=d.ItemID OR b.ItemID=d.ItemID"); 


                // The adapter wraps the SQL and the connection; every parameter named in the text
                // must be bound on its SelectCommand before Fill.
                SQLiteDataAdapter adpt = new SQLiteDataAdapter(strSql.ToString(), conn);


                adpt.SelectCommand.Parameters.AddWithValue("@BegYear", mStrBegYear);
                adpt.SelectCommand.Parameters.AddWithValue("@EndYear", mStrEndYear);

                adpt.SelectCommand.Parameters.AddWithValue("@BegMon", mstrBegMon);
                adpt.SelectCommand.Parameters.AddWithValue("@EndMon", mstrEndMon);

                adpt.SelectCommand.Parameters.AddWithValue("@BegDepNo", mStrBegNo);
                adpt.SelectCommand.Parameters.AddWithValue("@EndDepNo", mStrEndNo);

                // These bind the year strings computed before the try block.
                adpt.SelectCommand.Parameters.AddWithValue("@PreBegYear", PreBegYear);
                adpt.SelectCommand.Parameters.AddWithValue("@PreEndYear", PreEndYear);




                // Because the connection is opened explicitly, Fill leaves it open, and Close is
                // called afterwards.
                conn.Open();
                adpt.Fill(Table, "ACCRevenuesAnalysisPrint");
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
