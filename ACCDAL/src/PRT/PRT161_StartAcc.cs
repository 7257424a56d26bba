/*
 * Builds the opening-balance data for the PRT161 report from the SQLite ledger. CreateDataSet
 * first reads fiscal parameters through Utility. It then runs two grouped queries on one command
 * inside one transaction. The first fills table PRT161 with per-item balances of accounts starting
 * with '1' in the start period. The second fills table PRT162 with balances of accounts starting
 * with '2' or '3' from that period onward. Both queries pool the same three sources: the '00' rows
 * of AccBalance, voucher details, and a mirrored line for vouchers of type '1' or '2' posted to
 * the item named by parameter acc1111.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using ACCDAL.ProcessDAL;

namespace ACCDAL.PRT
{
    public class PRT161_StartAcc : DataObject
    {
        private string mstrYear = "";
        private string mstrMon = "";
        Utility objUtil = new Utility();

        public string Year { set { mstrYear = value; } }
        /// <summary>
        /// Pads a one-digit month with a leading zero, so '3' is stored as '03'; values of any
        /// other length are stored unchanged.
        /// </summary>
        public string Mon
        {
            set
            {
                mstrMon = value;
                if (mstrMon.Length == 1)
                {
                    mstrMon = "0" + mstrMon;
                }
            }
        }

        /// <summary>
        /// CreateDataSet() 建立可用之 DataSet
        /// </summary>
        /// <returns>傳回 DataSet</returns>
        public DataSet CreateDataSet()
        {
            // The DataSet ends with two tables, PRT161 and then PRT162, both filled by the same
            // adapter and command.
            DataSet Table = new DataSet();
            SQLiteDataAdapter adpt = new SQLiteDataAdapter();
            StringBuilder strSql = new StringBuilder();

            try
            {
                // These two item IDs are bound as @Acc3352 and @Acc3353 and excluded from both
                // queries.
                string stracc3352 = objUtil.GetParValue("acc3352");
                string stracc3353 = objUtil.GetParValue("acc3353");
                string straccYear = objUtil.GetParValue("accYear");
                // accStart becomes the @StartYM key below once '/00' is appended to it.
                string straccStart = objUtil.GetParValue("accStart");
                string straccMon;


                // When the report standard equals the book standard, the month comes from
                // parameter accMon; otherwise GetOldMon supplies it for the report standard.
                if (AccStandardForReport == AccStandard)
                {
                    straccMon = objUtil.GetParValue("accMon");

                }
                else
                {
                    straccMon = objUtil.GetOldMon(AccStandardForReport);
                }
                if (straccMon.Length == 1)
                {
                    straccMon = "0" + straccMon;
                }
                string queryYM = mstrYear + "/" + mstrMon;

                string straccCloseDate = objUtil.GetParValue("accCloseDate");



                string queryYM2 = "";
                // Mon is parsed with Convert.ToInt32 here, and so is Year when Mon is earlier than
                // the parameter month. An unset or non-numeric value therefore throws
                // FormatException before any query runs.
                if (Convert.ToInt32(mstrMon) < Convert.ToInt32(straccMon))
                {
                    queryYM2 = (Convert.ToInt32(mstrYear) - 1).ToString() + "/" + straccMon;
                }
                else
                {
                    queryYM2 = mstrYear + "/" + straccMon;
                }
                string LastYear = (Convert.ToInt32(straccYear) + 1).ToString();


                // The using blocks dispose the connection, command and transaction even when a
                // query throws. On failure the inner catch also rolls back explicitly before
                // rethrowing.
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = conn;
                        conn.Open();
                        using (SQLiteTransaction trans = conn.BeginTransaction())
                        {
                            cmd.Transaction = trans;
                            try
                            {
                                // Parameters are added once and stay on the reused command, so the
                                // second query binds the same four values without adding them
                                // again. For example, accStart '2023' gives @StartYM '2023/00',
                                // which equals the first seven characters of the VouDate
                                // '2023/00/01' built from an AccYM of '202300'.
                                cmd.Parameters.AddWithValue("@StartYM", straccStart + "/00");
                                cmd.Parameters.AddWithValue("@Acc3352", stracc3352);
                                cmd.Parameters.AddWithValue("@Acc3353", stracc3353);
                                // @Std is compared with AccBalance.AccountingStandard, while the
                                // table names below take the AccStandard text directly.
                                cmd.Parameters.AddWithValue("@Std", AccStandardNum.ToString());

                                strSql.Append("SELECT substring(A.ItemID,1,1) as First,FirstClassChineseName," );
                                strSql.Append("substring(A.ItemID,1,2) as Second,SecondClassChineseName,");
                                strSql.Append("A.Itemid,ItemChineseName,SUM(Balance) as CurAMT ");
                                strSql.Append("FROM  ");
                                // First source: rows whose AccYM has '00' in positions 5-6. They
                                // are given a year/00/01 date so they can be filtered the same way
                                // as voucher dates.
                                strSql.Append("(SELECT substring(AccYM,1,4)||'/'||substring(AccYM,5,2)||'/01' as VouDate, '' as VouID, DepNo, ");
                                strSql.Append("ItemID,DebitAMT as DAMT,CreditAMT as CAMT,Balance,'' as Notes,0 as SEQ ");
                                strSql.Append("FROM AccBalance ");
                                strSql.Append("WHERE  substring(AccYM,5,2)  = '00' AND AccountingStandard = @Std ");
                                // UNION merges rows that are identical in every selected column
                                // into one row.
                                strSql.Append("union ");
                                strSql.Append("SELECT VoucherDate as VouDate,AccVoucherDetail" + AccStandard + ".VoucherID as VouID,DepNo, ");
                                strSql.Append("ItemID,DAmount as DAMT,CAmount as CAMT, ");
                                // Sign rule: for items starting with '1' a debit raises the
                                // balance, and for all other items a credit does. A debit of 100
                                // therefore adds +100 on item 1101 and -100 on item 2101.
                                strSql.Append("(CASE SUBSTRING(ItemID,1,1) WHEN '1' THEN DAmount-CAmount ELSE CAmount-DAmount END) AS Balance, ");
                                strSql.Append("AccVoucherDetail" + AccStandard + ".Notes,SEQ ");
                                strSql.Append("FROM AccVoucherDetail" + AccStandard + " ");
                                strSql.Append("INNER JOIN AccVoucher" + AccStandard + " ON AccVoucher" + AccStandard + ".VoucherID = AccVoucherDetail" + AccStandard + ".VoucherID ");
                                strSql.Append("union ");
                                // Third source: each detail of a voucher of type '1' or '2' is
                                // booked again against the item held in parameter acc1111, with
                                // debit and credit swapped and balance set to credit minus debit.
                                // A 500 debit line thus adds -500 to that item.
                                strSql.Append("SELECT  VoucherDate as VouDate,AccVoucherDetail" + AccStandard + ".VoucherID as VouID,DepNo, ");
                                strSql.Append("(SELECT RTRIM(ParValue) FROM SetParameter ");
                                strSql.Append("WHERE ParName ='acc1111') as ItemID,CAmount as DAMT,DAmount as CAMT,CAmount-DAmount as Balance, ");
                                strSql.Append("AccVoucherDetail" + AccStandard + ".Notes,SEQ ");
                                strSql.Append("FROM AccVoucherDetail" + AccStandard + " ");
                                strSql.Append("INNER JOIN AccVoucher" + AccStandard + " ON AccVoucher" + AccStandard + ".VoucherID = AccVoucherDetail" + AccStandard + ".VoucherID ");
                                strSql.Append("WHERE VoucherType Between '1' and '2')as A ");
                                // LEFT joins keep items that have no class or item record; their
                                // name columns come back null.
                                strSql.Append("LEFT  OUTER JOIN AccFirstClass" + AccStandard + " ON substring(A.ItemID,1,1) = AccFirstClass" + AccStandard + ".FirstClassID ");
                                strSql.Append("LEFT  OUTER JOIN AccSecondClass" + AccStandard + " ON substring(A.ItemID,1,2) = AccSecondClass" + AccStandard + ".SecondClassID ");
                                strSql.Append("LEFT  OUTER JOIN AccItem" + AccStandard + " ON A.ItemID = AccItem" + AccStandard + ".ItemID ");
                                strSql.Append("WHERE SUBSTRING(A.ItemID,1,1) ='1' ");
                                // Dates are cut to seven characters with '-' turned into '/', so
                                // '2023-05-10' and '2023/05/10' both become '2023/05'. The
                                // equality test keeps only entries in the '/00' period of the
                                // start year, and a voucher date reaches it only if its month part
                                // is '00'.
                                strSql.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') =@StartYM)");
                                strSql.Append(" AND A.ItemID <> @Acc3352"); //不含年初保留盈餘
                                strSql.Append(" AND A.ItemID <> @Acc3353"); //不含年度損益科目
                                strSql.Append(" Group  by A.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                // Items whose summed balance is exactly zero are left out of the
                                // report.
                                strSql.Append(" HAVING SUM(Balance)<>0");

                                cmd.CommandText = strSql.ToString();

                                adpt.SelectCommand = cmd;
                                // The first result becomes table PRT161.
                                adpt.Fill(Table, "PRT161");
                                strSql.Remove(0, strSql.Length);

                                strSql = new StringBuilder();


                                strSql.Append("SELECT substring(A.ItemID,1,1) as First,FirstClassChineseName,");
                                strSql.Append("substring(A.ItemID,1,2) as Second,SecondClassChineseName,");
                                strSql.Append("A.Itemid,ItemChineseName,SUM(Balance) as CurAMT ");
                                strSql.Append("FROM  ");
                                strSql.Append("(SELECT substring(AccYM,1,4)||'/'||substring(AccYM,5,2)||'/01' as VouDate, '' as VouID, DepNo, ");
                                strSql.Append("ItemID,DebitAMT as DAMT,CreditAMT as CAMT,Balance,'' as Notes,0 as SEQ ");
                                strSql.Append("FROM AccBalance ");
                                strSql.Append("WHERE  substring(AccYM,5,2)  = '00' AND AccountingStandard = @Std ");
                                strSql.Append("union ");
                                strSql.Append("SELECT VoucherDate as VouDate,AccVoucherDetail" + AccStandard + ".VoucherID as VouID,DepNo, ");
                                strSql.Append("ItemID,DAmount as DAMT,CAmount as CAMT, ");
                                strSql.Append("(CASE SUBSTRING(ItemID,1,1) WHEN '1' THEN DAmount-CAmount ELSE CAmount-DAmount END) AS Balance, ");
                                strSql.Append("AccVoucherDetail" + AccStandard + ".Notes,SEQ ");
                                strSql.Append("FROM AccVoucherDetail" + AccStandard + " ");
                                strSql.Append("INNER JOIN AccVoucher" + AccStandard + " ON AccVoucher" + AccStandard + ".VoucherID = AccVoucherDetail" + AccStandard + ".VoucherID ");
                                strSql.Append("union ");
                                strSql.Append("SELECT VoucherDate as VouDate,AccVoucherDetail" + AccStandard + ".VoucherID as VouID,DepNo, ");
                                strSql.Append("(SELECT RTRIM(ParValue) FROM SetParameter ");
                                strSql.Append("WHERE ParName ='acc1111') as ItemID,CAmount as DAMT,DAmount as CAMT,CAmount-DAmount as Balance, ");
                                strSql.Append("AccVoucherDetail" + AccStandard + ".Notes,SEQ ");
                                strSql.Append("FROM AccVoucherDetail" + AccStandard + " ");
                                strSql.Append("INNER JOIN AccVoucher" + AccStandard + " ON AccVoucher" + AccStandard + ".VoucherID = AccVoucherDetail" + AccStandard + ".VoucherID ");
                                strSql.Append("WHERE VoucherType Between '1' and '2')as A ");
                                strSql.Append("LEFT  OUTER JOIN AccFirstClass" + AccStandard + " ON substring(A.ItemID,1,1) = AccFirstClass" + AccStandard + ".FirstClassID ");
                                strSql.Append("LEFT  OUTER JOIN AccSecondClass" + AccStandard + " ON substring(A.ItemID,1,2) = AccSecondClass" + AccStandard + ".SecondClassID ");
                                strSql.Append("LEFT  OUTER JOIN AccItem" + AccStandard + " ON A.ItemID = AccItem" + AccStandard + ".ItemID ");
                                // The second query differs from the first in two places: the item
                                // prefixes '2' and '3', and a >= date test. With text ordering,
                                // '2023/05' and '2024/00' both sort after '2023/00', so the
                                // opening period and every later period count.
                                strSql.Append("WHERE SUBSTRING(A.ItemID,1,1) between '2' and '3' ");
                                strSql.Append(" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@StartYM)");
                                strSql.Append(" AND A.ItemID <> @Acc3352"); //不含年初保留盈餘
                                strSql.Append(" AND A.ItemID <> @Acc3353"); //不含年度損益科目
                                strSql.Append(" Group  by A.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName");
                                strSql.Append(" HAVING SUM(Balance)<>0");


                                cmd.CommandText = strSql.ToString();

                                adpt.SelectCommand = cmd;
                                // The second result lands in table PRT162 of the same DataSet.
                                adpt.Fill(Table, "PRT162");
                                adpt.Dispose();

                                // The commit follows both reads; the transaction wraps only SELECT
                                // statements.
                                trans.Commit();

                                strSql.Remove(0, strSql.Length);
                                conn.Close();
                            }
                            catch (Exception Exp)
                            {
                                trans.Rollback();

                                throw (Exp);
                            }

                        }
                    }
                }


            }
            catch (Exception Exp)
            {
                throw (Exp);
            }

            return Table;


        }

    }
}
