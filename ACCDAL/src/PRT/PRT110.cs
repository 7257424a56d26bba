/*
 * Builds the cash-book report data set for the reporting accounting standard from one SQLite
 * query. Callers set the department range and date bounds through write-only properties, then call
 * CreateDataSet. It resolves the cash item ID and joins three UNION branches into a table named
 * ACCCashBookPrint. The branches are lines of cash vouchers with debit and credit swapped, a
 * per-department opening balance of the cash item, and transfer-voucher lines that post to the
 * cash item. Table names are formed by appending AccStandardForReport to AccVoucher,
 * AccVoucherDetail and AccItem, so that value selects which set of tables is read.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SQLite;

using com.jalroNex.IFComponents.IFMessageBox;

using ACCBLL;

namespace ACCDAL.PRT
{
    /// <summary>
    /// PRT110 的摘要描述。
    /// </summary>
    public class PRT110 : ProcessDAL.DataObject
    {
        public PRT110()
        {
        }

        /// <summary>
        /// Lower department bound. An empty string removes the bound, because every department test
        /// in the query is written as the comparison OR the parameter equals an empty string.
        /// </summary>
        private string mStrBegNo = "";
        public string BegNo
        {
            set
            {
                mStrBegNo = value;
            }
        }

        /// <summary>
        /// Upper department bound, empty by default. With both bounds left empty, department
        /// numbers do not filter any branch.
        /// </summary>
        private string mStrEndNo = "";
        public string EndNo
        {
            set
            {
                mStrEndNo = value;
            }
        }

        /// <summary>
        /// Starts at January 1 of Parser.MinDateYear, so the lower date bound stays open until
        /// BegDate is set. CreateDataSet passes this text through DateTime.Parse, so it must stay
        /// in a form that method accepts.
        /// </summary>
        private string mstrBegDate = ACCBLL.Parser.MinDateYear.ToString() + @"/1/1";
        public string BegDate
        {
            set
            {
                // The parser writes the normalized date back through the ref argument. When it
                // reports failure, a message box shows its last error and the setter itself does
                // not throw.
                if (!ACCBLL.Parser.ParseStringToMinDateString(value, ref mstrBegDate))
                {
                    IFMessage.Show("於轉換起始日期失敗:" + ACCBLL.Parser.LastErrorMessage,
																										"訊息",
                                                                                        IFMessageBoxButtons.OK,
                                                                                        IFMessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Defaults to December 31 of Parser.MaxDateYear, so the upper date bound stays open until
        /// EndDate is set.
        /// </summary>
        private string mstrEndDate = ACCBLL.Parser.MaxDateYear.ToString() + @"/12/31";
        public string EndDate
        {
            set
            {
                if (!ACCBLL.Parser.ParseStringToMaxDateString(value, ref mstrEndDate))
                {
                    IFMessage.Show("於轉換結束日期失敗:" + ACCBLL.Parser.LastErrorMessage,
																										"訊息",
                                                                                        IFMessageBoxButtons.OK,
                                                                                        IFMessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Parameter lookups through GetParValue go through this helper, which is created with each
        /// PRT110 instance.
        /// </summary>
        Utility objUtil = new Utility();
        /// <summary>
        /// 取得現金流水帳
        /// </summary>
        /// <returns>傳回現金流水帳</returns>
        public DataSet CreateDataSet()
        {
            DataSet objDataSet = new DataSet();
            SQLiteConnection conn = new SQLiteConnection(ConnectionString);

            StringBuilder strSQL = new StringBuilder();

            try
            {
                // When the report standard is the current one, the cash item ID comes from the
                // acc1111 parameter. Otherwise GetOldSystemCloseItem looks up acc1111 for the
                // numbered older standard.
                string stritemIDcash = "";
                if (AccStandardForReport == AccStandard)
                {
                    stritemIDcash = objUtil.GetParValue("acc1111");
                }
                else
                {
                    stritemIDcash = GetOldSystemCloseItem(AccStandardForReportNum.ToString(), "acc1111");
                }

                if (AccStandardForReport == AccStandard)
                {
                    string stritem2cash = objUtil.GetParValue("accStart");
                }
                else
                {
                    string stritem2cash = GetOldSystemCloseItem(AccStandardForReportNum.ToString(), "acc1111");
                }


                // First branch: every non-void detail line of vouchers of type 1 or 2, whatever
                // its item, with CAmount selected as DAmount and DAmount as CAmount. For example,
                // a line posted with DAmount 0 and CAmount 800 appears with DAmount 800 and
                // CAmount 0.
                strSQL.Append(" SELECT AccVoucherDetail" + AccStandardForReport + ".VoucherID,AccVoucherDetail" + AccStandardForReport + ".DepNo,DepName,AccVoucher" + AccStandardForReport + ".VoucherDate, ");
                // VoucherType codes 1, 2 and 3 become the label text in the Type column; any other
                // code yields NULL there.
                strSQL.Append(" case VoucherType ");
                strSQL.Append(" when '1' then '現收' ");
                strSQL.Append(" when '2' then '現支' ");
                strSQL.Append(" when '3' then '轉帳'  end AS Type, ");
                strSQL.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,CAmount as DAmount,DAmount as CAmount,AccVoucherDetail" + AccStandardForReport + ".Notes,SEQ ");
                strSQL.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                strSQL.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                strSQL.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                strSQL.Append(" WHERE (VoucherDate >= @BegDate OR @BegDate = '')");
                strSQL.Append(" And (VoucherDate <= @EndDate OR @EndDate = '') ");
                strSQL.Append(" AND (Department.DepNo >= @BegDepNo OR @BegDepNo = '')");
                strSQL.Append(" AND (Department.DepNo <= @EndDepNo OR @EndDepNo = '')");
                strSQL.Append(" AND VoucherType Between '1' and '2'");
                strSQL.Append(" AND (IsVoid='0') ");
                strSQL.Append(" union ");
                // Second branch: one opening-balance row per department, with the label in
                // VoucherID and a null VoucherDate, so the ascending ORDER BY puts it ahead of
                // every dated row. The summed Balance is split by sign: a sum of 500 gives DAmount
                // 500 and CAmount 0, while -300 gives DAmount 0 and CAmount 300.
                strSQL.Append("SELECT '上期餘額' as VoucherID,VoucherBal.DepNo,DepName,null as VoucherDate,'' as Type,'' as ItemID,'' as ItemChineseName,  ");
                strSQL.Append("(CASE WHEN SUM(Balance)>0 THEN SUM(Balance) ELSE 0 END) as DAmount, ");  
                strSQL.Append("(CASE  WHEN SUM(Balance)<0 THEN SUM(Balance*-1) ELSE 0 END) as CAmount, ");
                strSQL.Append("'' as Notes,0 as SEQ   ");
                strSQL.Append(" FROM " + VoucherBal);
                strSQL.Append(" LEFT  OUTER JOIN Department ON VoucherBal.DepNo = Department.DepNo ");
                // The threshold is the accStart parameter followed by '/00/01'. From that point
                // on, the branch counts rows dated before @BegDate whose characters 6-7 are not
                // '00', plus the one row dated exactly on the threshold. Other '00' rows are left
                // out.
                strSQL.Append(" WHERE VouDate >=  (SELECT ParValue FROM SetParameter WHERE ParName = 'accStart') || '/00/01' ");
                strSQL.Append(" AND(((VouDate < @BegDate OR @BegDate = '')");
                strSQL.Append(" AND SUBSTRING(VouDate,6,2) <> '00') ");
                strSQL.Append(" OR VouDate=(SELECT ParValue FROM SetParameter WHERE ParName = 'accStart')||'/00/01') ");
                strSQL.Append(" AND (VoucherBal.DepNo >= @BegDepNo OR @BegDepNo = '') ");
                strSQL.Append(" AND (VoucherBal.DepNo <= @EndDepNo OR @EndDepNo = '') ");
                // Only balances of the resolved cash item count. A null lookup is turned into an
                // empty string when the parameter is bound, so this test then compares against ''.
                strSQL.Append(" AND VoucherBal.ItemID = @CashItemID");
                strSQL.Append(" GROUP BY VoucherBal.DepNo,DepName");
                strSQL.Append(" union");
                // Third branch: transfer vouchers (type 3) contribute only their lines on the cash
                // item, with DAmount and CAmount kept as posted.
                strSQL.Append(" SELECT AccVoucherDetail" + AccStandardForReport + ".VoucherID,AccVoucherDetail" + AccStandardForReport + ".DepNo,DepName, AccVoucher" + AccStandardForReport + ".VoucherDate, ");
                strSQL.Append(" case VoucherType ");
                strSQL.Append(" when '1' then '現收' ");
                strSQL.Append(" when '2' then '現支' ");
                strSQL.Append(" when '3' then '轉帳' end AS Type, ");
                strSQL.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName, DAmount,CAmount,AccVoucherDetail" + AccStandardForReport + ".Notes,SEQ ");
                strSQL.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                strSQL.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID ");
                strSQL.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo ");
                strSQL.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                strSQL.Append(" WHERE (VoucherDate >= @BegDate OR @BegDate = '') ");
                strSQL.Append(" And (VoucherDate <= @EndDate OR @EndDate = '') ");
                strSQL.Append(" AND (Department.DepNo >= @BegDepNo OR @BegDepNo = '') ");
                strSQL.Append(" AND (Department.DepNo <= @EndDepNo OR @EndDepNo = '') ");
                strSQL.Append(" AND VoucherType ='3'");
                strSQL.Append(" AND AccVoucherDetail" + AccStandardForReport + ".ItemID = @CashItemID");
                strSQL.Append(" AND (IsVoid='0') ");
                // UNION drops rows that are identical in every column across the three branches.
                // This ORDER BY applies to the combined result.
                strSQL.Append(" ORDER BY  VoucherDate,VoucherID ASC ");

                SQLiteDataAdapter objSQLAdapter = new SQLiteDataAdapter(strSQL.ToString(), this.ConnectionString);
                // Both dates go through DateTime.Parse, which throws FormatException for text it
                // cannot read. That exception reaches the catch below and is rethrown to the
                // caller.
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@BegDepNo", mStrBegNo);
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@EndDepNo", mStrEndNo);
                objSQLAdapter.SelectCommand.Parameters.AddWithValue("@CashItemID", stritemIDcash ?? "");


                conn.Open();
                // ACCCashBookPrint is the name under which the rows can be found in the returned
                // DataSet.
                objSQLAdapter.Fill(objDataSet, "ACCCashBookPrint");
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
