using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using ACCBLL;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents;
using com.jalroNex.IFComponents.IFMessageBox;
using System.Data.SQLite;
using System.Windows.Forms;

namespace ACCDAL.PRT
{
    /// <summary>
    /// Journal report rows: one per voucher detail line, with voucher date, department, item name
    /// and a short type label.
    /// </summary>
    public class PRT100 : ProcessDAL.DataObject
    {
        private String mStrBegNo = "";
        private String mStrEndNo = "";
        private String mStrBegID = "";
        private String mStrEndID = "";
        private String mstrBegDate = Parser.MinDateYear.ToString() + "/1/1";
        private String mstrEndDate = Parser.MaxDateYear.ToString() + "/12/31";
        private String mStrType = "";
        private Boolean boolWithCash = false;
        Utility objUtil = new Utility();

        public String BegNo
        {
            set
            {
                mStrBegNo = value;

            }
        }

        public String EndNo
        {
            set
            {
                // Null or empty becomes "", which switches the upper department bound off.
                if (string.IsNullOrEmpty(value))
                {
                    mStrEndNo = "";
                    return;
                }
                else
                {
                    mStrEndNo = value;
                }
            }
        }
        public String BegID
        {
            set
            {
                mStrBegID = value;
            }
        }

        public String EndID
        {
            set
            {
                // Stored unpadded: EndID "A12" is an exact bound and excludes "A123"; empty
                // switches the bound off.
                mStrEndID = value;
            }
        }

        public String BegDate
        {
            set
            {
                if (!Parser.ParseStringToMinDateString(value, ref mstrBegDate))
                {
                    IFMessage.Show(Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
        }

        public String EndDate
        {
            set
            {
                if (!Parser.ParseStringToMaxDateString(value, ref mstrEndDate))
                {
                    IFMessage.Show(Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
        }
        public String Type
        {
            set
            {
                mStrType = value;
            }
        }

        public Boolean WithCash
        {
            get
            {
                return boolWithCash;
            }
            set
            {
                boolWithCash = value;
            }
        }

        public DataSet CreateDataSet()
        {
            DataSet myDataSet = new DataSet();

            StringBuilder strSelect = new StringBuilder();
            SQLiteDataAdapter mySda;

            try
            {
                // Item for the mirror rows: the acc1111 setting when reporting the current
                // standard, otherwise the value GetOldSystemCloseItem gives for the report
                // standard number.
                String oldItem = (AccStandardForReport == AccStandard) ? objUtil.GetParValue("acc1111") : GetOldSystemCloseItem(AccStandardForReportNum.ToString(), "acc1111");
                strSelect.Remove(0, strSelect.Length);
                if (this.WithCash)
                {
                    strSelect.Append(" SELECT a.VoucherID,AccVoucher" + AccStandardForReport + ".VoucherDate,a.DAmount,a.CAmount,a.Notes,Department.DepNo,Department.DepName,AccItem" + AccStandardForReport + ".ItemID,AccItem" + AccStandardForReport + ".ItemChineseName,  ");
                    strSelect.Append(" case VoucherType ");
                    strSelect.Append(" when '1' then '現收'");
                    strSelect.Append(" when '2' then '現支'");
                    strSelect.Append(" when '3' then '轉帳'");
                    strSelect.Append(" end As Type ");
                    // Each detail line of a voucher whose type is not 3 gets a mirror row with the
                    // same VoucherID, SEQ, DepNo and Notes, item @OldItem, and debit and credit
                    // swapped. A line with DAmount 500 and CAmount 0 on a type 1 voucher adds a
                    // row with DAmount 0 and CAmount 500.
                    strSelect.Append(" FROM(");
                    strSelect.Append(" Select c.VoucherID,c.SEQ,c.ItemID,c.DepNo,c.Notes,c.DAmount,c.CAmount");
                    strSelect.Append(" from AccVoucherDetail" + AccStandardForReport + " c");
                    // UNION, not UNION ALL, drops any row that exactly equals another, across
                    // originals and mirrors alike.
                    strSelect.Append(" union");
                    strSelect.Append(" Select VoucherID,SEQ, @OldItem as ItemID ,DepNo,Notes,CAmount as DAmount,DAmount as CAmount");
                    strSelect.Append(" from");
                    strSelect.Append(" (Select v.*");
                    strSelect.Append(" from AccVoucherDetail" + AccStandardForReport + "  v");
                    strSelect.Append(" LEFT  JOIN AccVoucher" + AccStandardForReport + " v1 on v.VoucherID=v1.VoucherID  ");
                    strSelect.Append(" Where v1.VoucherType<>3 )TB");
                    strSelect.Append("  ) as a");
                    strSelect.Append(" INNER JOIN AccVoucher" + AccStandardForReport + "  ON AccVoucher" + AccStandardForReport + ".VoucherID = a.VoucherID ");
                    strSelect.Append(" LEFT  OUTER JOIN Department ON a.DepNo = Department.DepNo");
                    strSelect.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + "  ON a.ItemID = AccItem" + AccStandardForReport + ".ItemID ");
                    // The filters test the joined voucher and the kept DepNo, so a mirror row
                    // passes or fails together with its original line.
                    strSelect.Append(" WHERE (AccVoucher" + AccStandardForReport + ".VoucherID >= @BegID  OR @BegID  = '') ");
                    strSelect.Append(" And (AccVoucher" + AccStandardForReport + ".VoucherID <= @EndID  OR @EndID  = '')");
                    strSelect.Append(" AND (VoucherDate >= @BegDate  OR @BegDate  = '')");
                    strSelect.Append(" And (VoucherDate <= @EndDate  OR @EndDate  = '')");
                    // '0' or '' selects every type, '1' to '3' select one, and any other value
                    // matches no row.
                    strSelect.Append(" AND (@Type = '0' OR @Type = ''");
                    strSelect.Append(" OR  (@Type = '1' AND VoucherType = '1')");
                    strSelect.Append(" OR  (@Type = '2' AND VoucherType = '2')");
                    strSelect.Append(" OR  (@Type = '3' AND VoucherType = '3'))");
                    // Filtering on Department.DepNo drops lines whose DepNo has no Department row
                    // once either department bound is set; with both bounds empty they stay.
                    strSelect.Append(" AND (Department.DepNo >= @BegDepNo OR @BegDepNo = '') ");
                    strSelect.Append(" AND (Department.DepNo <= @EndDepNo  OR @EndDepNo  = '')");
                    strSelect.Append(" AND (IsVoid='0')");
                    // Rows of one voucher, mirrors included, have no defined order among
                    // themselves.
                    strSelect.Append(" Order By a.VoucherID");
                }
                else
                {
                    strSelect.Append(" SELECT a.VoucherID,AccVoucher" + AccStandardForReport + ".VoucherDate,a.DAmount,a.CAmount,a.Notes,Department.DepNo,Department.DepName,AccItem" + AccStandardForReport + ".ItemID,AccItem" + AccStandardForReport + ".ItemChineseName,");
                    strSelect.Append(" case VoucherType ");
                    strSelect.Append(" when '1' then '現收'");
                    strSelect.Append(" when '2' then '現支'");
                    strSelect.Append(" when '3' then '轉帳'");
                    strSelect.Append(" end as Type ");
                    // Same columns and filters as above, without the mirror rows.
                    strSelect.Append(" FROM AccVoucherDetail" + AccStandardForReport + " as a");
                    strSelect.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = a.VoucherID");
                    strSelect.Append(" LEFT  OUTER JOIN Department ON a.DepNo = Department.DepNo");
                    strSelect.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON a.ItemID = AccItem" + AccStandardForReport + ".ItemID");
                    strSelect.Append(" WHERE (AccVoucher" + AccStandardForReport + ".VoucherID >= @BegID  OR @BegID  = '') ");
                    strSelect.Append(" And (AccVoucher" + AccStandardForReport + ".VoucherID <= @EndID OR @EndID = '')");
                    strSelect.Append(" AND (VoucherDate >= @BegDate OR @BegDate = '') ");
                    strSelect.Append(" And (VoucherDate <= @EndDate OR @EndDate = '')");
                    strSelect.Append(" AND (@Type = '0' OR @Type = ''");
                    strSelect.Append(" OR (@Type = '1' AND VoucherType = '1')");
                    strSelect.Append(" OR (@Type = '2' AND VoucherType = '2')");
                    strSelect.Append(" OR (@Type = '3' AND VoucherType = '3'))");
                    strSelect.Append(" AND (Department.DepNo >= @BegDepNo OR @BegDepNo = '')");
                    strSelect.Append(" AND (Department.DepNo <= @EndDepNo OR @EndDepNo = '')");
                    strSelect.Append(" AND (IsVoid='0')");
                    strSelect.Append(" Order By a.VoucherID");
                }

                mySda = new SQLiteDataAdapter(strSelect.ToString(), ConnectionString);

                mySda.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
                mySda.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);

                mySda.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                mySda.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));

                mySda.SelectCommand.Parameters.AddWithValue("@BegDepNo", mStrBegNo);
                mySda.SelectCommand.Parameters.AddWithValue("@EndDepNo", mStrEndNo);

                mySda.SelectCommand.Parameters.AddWithValue("@Type", mStrType);

                // @OldItem appears only in the WithCash query, so it is bound only then.
                if (this.WithCash)
                {
                    mySda.SelectCommand.Parameters.AddWithValue("@OldItem", oldItem);
                }

                mySda.Fill(myDataSet, "ACCJournalPrint");
                mySda.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            mySda.Dispose();
            return myDataSet;
        }
    }
}
