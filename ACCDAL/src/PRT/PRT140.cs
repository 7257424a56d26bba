/*作業:PRT140.試算表
 *資料表:VoucherBal
 *功能說明:
 *   1.查詢日期條件=憑證日期
 *   2.查詢編號條件=部門
 *   3.產生科目餘額表 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Text;

using com.jalroNex.IFComponents.IFMessageBox;
using ACCBLL;
using ACCDAL.ProcessDAL;

namespace ACCDAL.PRT
{
    /// <summary>
    /// Builds the trial balance dataset from the VoucherBal data. Callers set the date and
    /// department bounds through the write-only properties, then call CreateDataSet.
    /// </summary>
    public class PRT140 : DataObject
    {
        public string BegNo { set { mStrBegNo = value; } }
        public string EndNo { set { mStrEndNo = value; } }
        public string BegID { set { mStrBegID = value; } }
        public string EndID { set { mStrEndID = value; } }
        public string BegDate
        {
            set 
            {
                // On a parse failure this setter only shows an error box and does not throw, so
                // CreateDataSet still runs with whatever mstrBegDate holds.
                if (!Parser.ParseStringToMinDateString(value, ref mstrBegDate))
                {
                    IFMessage.Show("於轉換起始日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
        }
        public string EndDate
        {
            set
            {
                if (!Parser.ParseStringToMaxDateString(value, ref mstrEndDate))
                {
                    IFMessage.Show("於轉換結束日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
        }

        private string mStrBegNo = "";
        private string mStrEndNo = "";
        private string mStrBegID = "";
        private string mStrEndID = "";
        /// <summary>
        /// These defaults span the whole year range the parser accepts, so DateTime.Parse in
        /// CreateDataSet has a parseable value even when BegDate or EndDate is never set.
        /// </summary>
        private string mstrBegDate = Parser.MinDateYear.ToString() + "/1/1";
        private string mstrEndDate = Parser.MaxDateYear.ToString() + "/12/31";

        private Utility objUtil = new Utility();

        public DataSet CreateDataSet()
        {
            DataSet ds = new DataSet();
            SQLiteConnection conn = new SQLiteConnection(this.ConnectionString);
            StringBuilder SBSql = new StringBuilder();
            objUtil.GetParValue("accYear");
            try
            {
                //產生科目暫存檔
                if ((AccStandardForReport != AccStandard))
                {
                    GetOldSystemCloseItem(AccStandardForReportNum.ToString(), "acc3352");
                }
                else
                { 
                    objUtil.GetParValue("acc1111");
                }

                SBSql.Remove(0, SBSql.Length);
                // TA sums debits and credits per item for the part of the year before the report
                // start. Its rows begin at the accYear text plus '/00/01', and its upper limit is
                // @BegDate. An empty department bound turns off that side of the range.
                SBSql.Append("WITH TA AS( ");
                SBSql.Append("SELECT ItemID,IFNULL(SUM(DAMT),0) as DAMT,IFNULL(SUM(CAMT),0) as CAMT ");
                SBSql.Append(" FROM  " + VoucherBal);
                SBSql.Append(" WHERE VouDate >= (SELECT RTRIM(ParValue) FROM SetParameter WHERE ParName ='accYear') || '/00/01'");
                SBSql.Append(" AND (VouDate < @BegDate OR @BegDate = '')");
                SBSql.Append(" AND (VoucherBal.DepNo >= @BegDepNo OR @BegDepNo= '')");
                SBSql.Append(" AND (VoucherBal.DepNo <= @EndDepNo OR @EndDepNo= '')");
                SBSql.Append(" Group  by itemID ), ");
                // TB sums the per-item amounts inside the requested date range. It leaves out rows
                // dated with the next year's '/00/01' string.
                SBSql.Append(" TB AS( ");
                SBSql.Append(" SELECT itemID,IFNULL(SUM(DAMT),0) as DAMT,IFNULL(SUM(CAMT),0) as CAMT ");
                SBSql.Append(" FROM " + VoucherBal);
                SBSql.Append(" WHERE (VouDate >= @BegDate OR @BegDate='') ");
                SBSql.Append(" AND  (VouDate <=@EndDate OR @BegDate='')");
                SBSql.Append(" AND VouDate <> (CAST(CAST((SELECT RTRIM(ParValue) FROM SetParameter WHERE ParName = 'accYear') AS INTEGER) + 1 AS TEXT) || '/00/01') ");
                SBSql.Append(" AND (VoucherBal.DepNo >= @BegDepNo OR @BegDepNo='') ");
                SBSql.Append(" And (VoucherBal.DepNo <= @EndDepNo OR @EndDepNo='') ");
                SBSql.Append(" Group  by itemID) ");
                // Each output row is one item. The Pre columns come from TA, the Cur columns from
                // TB, and the Sum columns total everything from the start of the year through
                // @EndDate. An item with no TA or TB row gets NULL there, because a scalar
                // subquery that returns no row yields NULL before IFNULL can apply. For example,
                // an item with debits of 100 before the start and 50 inside the range gives
                // PreDAMT 100, CurDAMT 50 and SumDAMT 150.
                SBSql.Append(" SELECT VoucherBal.ItemID,ItemChineseName,");
                SBSql.Append(" (SELECT IFNULL(DAMT,0) FROM TA as PreVou Where VoucherBal.ItemID = PreVou.ItemID) as PreDAMT,");
                SBSql.Append(" (SELECT IFNULL(CAMT,0) FROM TA as PreVou Where VoucherBal.ItemID = PreVou.ItemID) as PreCAMT,");
                SBSql.Append(" (SELECT IFNULL(DAMT,0) FROM TB as PreVou Where VoucherBal.ItemID = PreVou.ItemID) as CurDAMT,");
                SBSql.Append(" (SELECT IFNULL(CAMT,0) FROM TB as PreVou Where VoucherBal.ItemID = PreVou.ItemID) as CurCAMT,");
                SBSql.Append(" IFNULL(SUM(DAMT),0) as SumDAMT,IFNULL(SUM(CAMT),0) as SumCAMT ");
                SBSql.Append(" FROM " + VoucherBal);
                // The item-name table is chosen by appending the report standard to AccItem. The
                // left join keeps items that have no name row, and their ItemChineseName is NULL.
                SBSql.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON  VoucherBal.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                SBSql.Append(" WHERE");
                SBSql.Append(" VouDate >= REPLACE((SELECT RTRIM(ParValue) FROM SetParameter WHERE ParName ='accYear') || '/00/01', '/','-')");
                SBSql.Append(" AND (VouDate  <= @EndDate OR @EndDate = '') ");
                SBSql.Append(" AND VouDate <> (CAST(CAST((SELECT RTRIM(ParValue) FROM SetParameter WHERE ParName = 'accYear') AS INTEGER) + 1 AS TEXT) || '/00/01') ");
                SBSql.Append(" AND (VoucherBal.DepNo >= @BegDepNo OR @BegDepNo = '') ");
                SBSql.Append(" AND (VoucherBal.DepNo <= @EndDepNo OR @EndDepNo = '')");                
                SBSql.Append(" Group  by VoucherBal.ItemID,ItemChineseName");

                SQLiteDataAdapter da = new SQLiteDataAdapter(SBSql.ToString(), conn);
                // DateTime.Parse throws if a stored date string cannot be parsed. The catch below
                // rethrows that exception to the caller.
                da.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                da.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));                
                da.SelectCommand.Parameters.AddWithValue("@BegDepNo", mStrBegNo);
                da.SelectCommand.Parameters.AddWithValue("@EndDepNo", mStrEndNo);
                conn.Open();
                // Report code reads the results from the table named TrialBalancePrint in the
                // returned DataSet.
                da.Fill(ds, "TrialBalancePrint");
                da.Dispose();
                conn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ds;
        }
    }
}
