/*
 * Produces manufacturing-overhead data per department and item: summed balances of overhead items
 * for a year-month range beside the same months one year earlier. Both CTEs read the source named
 * by LogBal directly, without item-class joins, and group by item and department. The final select
 * takes absolute values and adds department and item names. The result fills table LogBal of the
 * DataSet.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using ACCDAL.ProcessDAL;

namespace ACCDAL.PRT
{
    /// <summary>
    /// 製造費用明細表
    /// </summary>
    public class PRT190 : DataObject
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
        /// The appended character U+00FF makes the upper bound sort after department numbers that
        /// extend the given value, so 'A10' also admits 'A101'. An empty EndNo becomes that
        /// character alone.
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
        /// Pads '3' to '03', so the joined bound for year 2024 is '202403'.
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
            // Derived here, before the try block, so an unset or non-numeric year throws
            // FormatException before the query is built.
            string PreBegYear = (Convert.ToInt32(mStrBegYear) - 1).ToString();
            string PreEndYear = (Convert.ToInt32(mStrEndYear) - 1).ToString();
            try
            {

                strSql.Remove(0, strSql.Length);
                strSql.Append("WITH TempTA AS ( "); // 本期
                strSql.Append("SELECT ItemID,DepNo,SUM(Balance) as CurAMT ");
                strSql.Append(" FROM " + LogBal);
                // || binds tighter than >= and =, so year and month are joined before each
                // comparison.
                strSql.Append(" WHERE (AccYM >= @BegYear || @BegMon OR @BegYear || @BegMon = '')");
                strSql.Append(" AND (AccYM <= @EndYear || @EndMon OR @EndYear || @EndMon = '' )");
                // GAAP and EAS share one filter, items starting with '5'. IFRS takes items
                // starting with '51'. Any other standard adds no item filter.
                switch (AccStandardForReport)
                {
                    case "GAAP":
                    case "EAS":
                        strSql.Append(" AND  ( SUBSTRING( ItemID,1,1) = '5')");
                        break;
                    case "IFRS":
                        strSql.Append(" AND  ( SUBSTRING( ItemID,1,2) = '51')");
                        break;
                }
                // An empty department bound matches every department on that side.
                strSql.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo ='') AND (DepNo <= @EndDepNo OR @EndDepNo ='')");
                strSql.Append(" Group by ItemID,DepNo) , ");

                strSql.Append(" TempTB AS( "); // 同期
                strSql.Append(" SELECT ItemID,DepNo,SUM(Balance) as PreAMT ");
                strSql.Append(" FROM " + LogBal);
                // The prior years are inlined as text; they hold only digits because they come
                // from an integer conversion. As in the current period, a bound is dropped only
                // when year and month joined are empty.
                strSql.Append(" WHERE (AccYM >= '" + PreBegYear + "' || @BegMon OR '" + PreBegYear + "' || @BegMon = '')");
                strSql.Append(" AND (AccYM <= '" + PreEndYear + "' || @EndMon OR '" + PreEndYear + "' || @EndMon= '')");
                switch (AccStandardForReport)
                {
                    case "GAAP":
                    case "EAS":
                        strSql.Append(" AND  ( SUBSTRING( ItemID,1,1) = '5')");
                        break;
                    case "IFRS":
                        strSql.Append(" AND  ( SUBSTRING( ItemID,1,2) = '51')");
                        break;
                }
                strSql.Append(" AND (DepNo >= @BegDepNo OR @BegDepNo ='') AND (DepNo <= @EndDepNo OR @EndDepNo ='')");
                strSql.Append(" Group by ItemID,DepNo) ");

                // abs drops the sign, so sums of -300 and 300 both print as 300. A side missing
                // from the full outer join stays null. DepName comes from Department, because
                // neither CTE selects it.
                strSql.Append(" Select  c.DepNo,DepName,d.ItemID,ItemChineseName,abs(CurAMT) AS CurAMT,abs(PreAMT) AS PreAMT");
                strSql.Append(" from TempTA a full outer join TempTB b on a.ItemID=b.ItemID and a.DepNo=b.DepNo");
                strSql.Append(" LEFT JOIN Department c ON a.DepNo=c.DepNo or b.DepNo=c.DepNo");
                strSql.Append(" LEFT JOIN AccItem" + AccStandardForReport + " d ON a.ItemID=d.ItemID or b.ItemID=d.ItemID");


                // Only six parameters are bound; the prior years are already inlined as text in
                // the SQL above.
                SQLiteDataAdapter adpt = new SQLiteDataAdapter(strSql.ToString(), conn);


                adpt.SelectCommand.Parameters.AddWithValue("@BegYear", mStrBegYear);
                adpt.SelectCommand.Parameters.AddWithValue("@EndYear", mStrEndYear);

                adpt.SelectCommand.Parameters.AddWithValue("@BegMon", mstrBegMon);
                adpt.SelectCommand.Parameters.AddWithValue("@EndMon", mstrEndMon);

                adpt.SelectCommand.Parameters.AddWithValue("@BegDepNo", mStrBegNo);
                adpt.SelectCommand.Parameters.AddWithValue("@EndDepNo", mStrEndNo);


                conn.Open();
                // The result is filled into a DataSet table named LogBal.
                adpt.Fill(Table, "LogBal");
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
