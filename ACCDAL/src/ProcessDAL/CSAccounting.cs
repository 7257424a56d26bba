/*
 * Runs the year-end close of a SQLite accounting ledger for the standard named by AccStandard, and
 * offers small lookups used around it. CreatStartAccount opens one connection and transaction,
 * derives the closing date from the stored year and month parameters, and hands the shared command
 * to CreateDataset. CreateDataset calls the private steps in a fixed order: clear next year's
 * opening rows, post monthly sums from vouchers, carry forward balance-sheet items, roll profit
 * and loss and equity items into configured target codes, optionally purge old vouchers, and on a
 * first close merge the retained-earnings items. The steps send their SQL through the command
 * passed in, so it joins whatever transaction that command carries. EndDate and Type are instance
 * state read by those steps, and accYear is read inside them and advanced only at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using com.jalroNex.IFComponents.IFMessageBox;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using ACCBLL;

namespace ACCDAL.ProcessDAL
{
    /// <summary>
    /// AccStandard is used as a text suffix on table and parameter names (AccVoucher, AccItem,
    /// AccItemDetail, accCloseDate), and the names checked for in this class are GAAP, EAS and
    /// IFRS. AccStandardNum is the value bound to AccountingStandard columns.
    /// </summary>
    public class CSAccounting : DataObject
    {

        /// <summary>
        /// Reads and writes the named parameters used throughout the close: accYear, accMon,
        /// accStart, accCloseDate with the standard suffix, and configured item codes such as
        /// acc3352. CreateDataset uses the overload that takes cnn and cmd for its updates.
        /// </summary>
        Utility objUti = new Utility();
        /// <summary>
        /// Holds the closing date text produced by Parser.ParseStringToMaxDateString. Every balance
        /// step parses it back with DateTime.Parse, so EndDate must be set before CreateDataset
        /// runs.
        /// </summary>
        private string mstrEndDate = "";
        /// <summary>
        /// Run mode. CreateDataset purges old vouchers only when this equals "1", and
        /// CreatStartAccount sets it to empty, so its close never purges.
        /// </summary>
        private string mstrType = "";

        public string EndDate
        {
            set
            {
                // On a parse failure the setter shows a message box and returns without throwing.
                // A bad date therefore surfaces only later, when the balance steps call
                // DateTime.Parse on EndDate.
                if (!Parser.ParseStringToMaxDateString(value, ref mstrEndDate))
                {
                    IFMessage.Show("於轉換結束日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
                }
            }
            get { return mstrEndDate; }

        }

        /// <summary>
        /// Write-only. The value is kept in mstrType and read only by CreateDataset.
        /// </summary>
        public string Type
        {
            set { mstrType = value; }
        }

        /// <summary>
        /// 取得年度appsetting時使用，轉申報前會結帳到舊年度，不能使用下面的GetAccYear
        /// </summary>
        /// <returns></returns>
        public string GetAccYear()
        {
            return objUti.GetParValue("accYear");
        }

        /// <summary>
        /// Returns the accStart parameter as stored. DeleteNextYearBalance compares it with
        /// GetAccYear to decide whether next year's opening rows are cleared, and CreateDataset
        /// logs it as the start year.
        /// </summary>
        public string GetAccStartYear()
        {
            return objUti.GetParValue("accStart");
        }

        /// <summary>
        /// Returns accMon as stored. CreatStartAccount pads a one-digit value because the SQL
        /// builds year-month keys and date bounds by plain text concatenation.
        /// </summary>
        public string GetAccMon()
        {
            return objUti.GetParValue("accMon");
        }



        /// <summary>
        /// Runs the close steps on cnn and cmd and returns true when they all finish; failures are
        /// rethrown rather than returned as false, and ACCYear only reaches the log as the closed
        /// year. DeleteNextYearBalance must come before the inserts, because AccBalanceAddNew adds
        /// onto existing next-year rows. InsertYearBalance and InsertAddUpBalance must come before
        /// InserAccumulatedBalance, which reads the rows they write. The accYear and close-date
        /// parameters are updated last because every step reads their old values.
        /// </summary>
        public bool CreateDataset(SQLiteConnection cnn, SQLiteCommand cmd, int ACCYear)
        {
            bool bln = false;

            try
            {
                int intAccStartMonYear;
                // Converts accStart to an integer for the log. If it is missing or not numeric,
                // the current calendar year is logged instead.
                if (int.TryParse(objUti.GetParValue("accStart"), out intAccStartMonYear))
                    intAccStartMonYear = intAccStartMonYear;
                else
                    intAccStartMonYear = DateTime.Now.Year;

                string strAccCloseDate;
                DateTime dtmAccCloseDate;//處理年結轉相關參數:最後年結轉日
                // Reformats the previous close date of this standard for the log. It is empty when
                // no close date was stored or the stored text does not parse, and
                // FindFirstCloseAccountData later searches for log rows with exactly that empty
                // CloseDate. The format uses the current culture's date separator.
                if (DateTime.TryParse(objUti.GetParValue("accCloseDate" + AccStandard), out dtmAccCloseDate))
                    strAccCloseDate = dtmAccCloseDate.ToString("yyyy/MM/dd");
                else
                    strAccCloseDate = "";

                //清除再"結轉年度"時存在的舊資料
                DeleteNextYearBalance(cmd);
                //Insert月結資料
                InsertMonBalance(cmd);
                //Insert年結資料
                InsertYearBalance(cmd);
                //Insert累計結餘數
                InsertAddUpBalance(cmd);

                // Purging runs after the monthly, yearly and accumulated balances are posted, so
                // the vouchers it removes have already fed the AccBalance rows.
                if (mstrType == "1")
                {
                    //刪除兩年前之傳票與傳票單身
                    ClearData(cmd);
                }

                //進行保留盈餘歸戶整併與清除
                if (objUti.GetParValue("accCloseDate" + AccStandard) == "")
                {
                    //過渡會計年第一次年結轉:新增保留盈餘歸戶
                    InserAccumulatedBalance(cmd);
                }

                //Update會計年度及結帳日
                DateTime dtmEnd = DateTime.Parse(EndDate);
                // accYear becomes the year of the day after EndDate. A close on the last day of
                // December of year Y gives Y+1, while a close on the last day of June of Y keeps
                // Y. This write follows the first-close check above, which reads accCloseDate
                // before it is overwritten, and every step that computes next year as accYear + 1.
                objUti.CreateUpdateParValue(cnn, cmd, "accYear", dtmEnd.AddDays(1).Year.ToString());
                // The en-US culture fixes the '/' separator in the custom format, so the stored
                // close date is yyyy/MM/dd whatever separator the current culture uses.
                objUti.CreateUpdateParValue(cnn, cmd, "accCloseDate" + AccStandard, dtmEnd.ToString("yyyy/MM/dd", new System.Globalization.CultureInfo("en-US")));

                //記錄年度結轉紀錄
                AddCloseAccountLog(cmd, "進行系統年度結轉", intAccStartMonYear.ToString(), ACCYear.ToString(), strAccCloseDate, dtmEnd.AddDays(1).Year.ToString(), dtmEnd.ToString("yyyy/MM/dd", new System.Globalization.CultureInfo("en-US")));
                // Reached only when every step and both parameter updates returned without
                // throwing.
                bln = true;

            }
            catch (Exception err)
            {
                bln = false;
                // The flag is reset but the exception still propagates, so a caller never receives
                // false from a failing step.
                throw err;
            }

            return bln;
        }

        /// <summary>
        /// Performs a full close in its own connection and transaction. It steps accYear back by
        /// one, derives the closing date from the stored year and month, runs CreateDataset, sets
        /// accTurnStandardState to "0" and commits. On any exception it rolls back, writes the
        /// original accYear back and rethrows.
        /// </summary>
        public bool CreatStartAccount()
        {
            bool bln = true;
            // Keeps the original accYear so both catch blocks can restore it. The decrement that
            // follows is written before the connection is even opened, so rolling back tns does
            // not undo it.
            string accYear = GetAccYear();

            //- 過渡年度開帳:accYear -1
            objUti.CreateUpdateParValue("accYear", (Convert.ToInt32(accYear) - 1).ToString());

            try
            {
                // Clears the run mode so CreateDataset skips ClearData for this close.
                Type = "";

                using (SQLiteConnection cnn = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = cnn;
                        cnn.Open();

                        using (SQLiteTransaction tns = cnn.BeginTransaction())
                        {
                            // Binding the transaction to cmd puts every statement CreateDataset
                            // issues through cmd inside tns, including its two parameter updates,
                            // which receive cnn and cmd.
                            cmd.Transaction = tns;
                            try
                            {
                                string mon = GetAccMon();
                                // Pads a one-digit month, so "7" is stored as "07". Keys built as
                                // accYear || accMon and the yyyy-MM-01 bound in InsertMonBalance
                                // then line up with six-character AccYM values and two-digit month
                                // text. Like the accYear decrement, this write is made without
                                // cmd.
                                if (mon.Length == 1)
                                {
                                    objUti.CreateUpdateParValue("accMon", string.Format("0{0}", mon));
                                }
                                // Year is one more than the accYear now stored. int.Parse throws
                                // on a non-numeric value, and that exception leads to rollback and
                                // restoring accYear.
                                int Year = int.Parse(GetAccYear().ToString()) + 1;
                                // Mon must lie between 1 and 12, or the DateTime constructor below
                                // throws and the close is rolled back.
                                int Mon = int.Parse(GetAccMon().ToString());

                                // 空值的日期轉換會產生錯誤
                                if (string.IsNullOrEmpty(Year.ToString()) | string.IsNullOrEmpty(Mon.ToString()))
                                {
                                    bln = false;
                                    tns.Rollback();
                                }

                                //- 結帳年度,結帳日期 (年度+1-月份 月底
                                DateTime mLastDate = new DateTime(Year, Mon, 1).AddDays(-1);//取得結帳年度月份的最終日期
                                int mIntYear = mLastDate.Year;
                                // Formats the date and passes it through the EndDate setter, so it
                                // goes through the same parsing as a caller-supplied date. The
                                // format uses the current culture's date separator.
                                EndDate = new DateTime(mLastDate.Year, mLastDate.Month, mLastDate.Day).ToString("yyyy/MM/dd");

                                // mIntYear, the year that contains the closing date, ends up only
                                // in the log as the closed year.
                                if (!CreateDataset(cnn, cmd, mIntYear))
                                {
                                    bln = false;
                                }

                                //- 年結後,第一次開啟程式提示
                                objUti.CreateUpdateParValue("accTurnStandardState", "0");

                                // The statements sent through cmd become permanent only here.
                                // Parameter writes made through objUti without cmd, such as
                                // accTurnStandardState just above, are not part of this commit.
                                tns.Commit();

                            }
                            catch (Exception err)
                            {
                                // Undoes the balance changes, then restores accYear to the value
                                // read at the start, because the decrement was written outside
                                // tns.
                                tns.Rollback();
                                bln = false;
                                objUti.CreateUpdateParValue("accYear", accYear);
                                throw err;

                            }
                            finally
                            {
                                tns.Dispose();
                                cmd.Dispose();
                                cnn.Dispose();

                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Catches failures from opening the connection or starting the transaction as well
                // as rethrows from the inner catch. On the rethrow path accYear is written back a
                // second time with the same value.
                bln = false;
                objUti.CreateUpdateParValue("accYear", accYear);
                throw err;

            }
            return bln;
        }

        /// <summary>
        /// 检查第一笔凭证日期
        /// </summary>
        public DateTime? FindFirstVoucherDate()
        {
            // Returns null when this standard's voucher table has no rows. Otherwise it returns
            // the smallest SysDate, found by ordering ascending and taking one row, and that value
            // replaces the initial default.
            DateTime? mdateMinVoucherDate = new DateTime?(new DateTime());
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                SQLiteConnection cnn = new SQLiteConnection(ConnectionString);
                cmd.Connection = cnn;
                cnn.Open();
                // The table name is AccVoucher followed by the AccStandard text, so each standard
                // has its own voucher table.
                cmd.CommandText = "   select  COUNT(*) from AccVoucher" + AccStandard;

                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    cmd.CommandText = "   select SysDate from AccVoucher" + AccStandard + " order by SysDate limit 1 ";
                    // Convert.ToDateTime throws if the stored SysDate cannot be read as a date,
                    // and the exception is rethrown to the caller.
                    mdateMinVoucherDate = Convert.ToDateTime(cmd.ExecuteScalar());
                    cnn.Close();
                }
                else
                {
                    DateTime? nullable = new DateTime?();
                    return nullable;
                }
            }
            catch (Exception err)
            {
                throw err;
            }
            return mdateMinVoucherDate;
        }

        /// <summary>
        /// Searches CloseAccountLog for the close event text that CreateDataset writes, limited to
        /// rows with an empty CloseDate (logged when the standard had no earlier close date) and to
        /// a fixed year literal. It returns the Time of one such row, or default(DateTime) when
        /// none match.
        /// </summary>
        public DateTime FindFirstCloseAccountData()
        {
            DateTime lastCloseDate = new DateTime();
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                SQLiteConnection cnn = new SQLiteConnection(ConnectionString);
                cmd.Connection = cnn;
                cnn.Open();
                cmd.CommandText = " select  COUNT(*)  from [CloseAccountLog] where  Event='進行系統年度結轉' AND CloseDate='' and YEAR(Time)='2024' ";
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    cmd.CommandText = "   select  Top 1  [Time] from [CloseAccountLog] where  Event='進行系統年度結轉' AND CloseDate='' and YEAR(Time)='2024'";
                    lastCloseDate = Convert.ToDateTime(cmd.ExecuteScalar());
                }
                cnn.Close();
            }
            catch (Exception err)
            {
                throw err;
            }
            return lastCloseDate;
        }




        /// <summary>
        /// 清除再"結轉年度"時存在的舊資料
        /// </summary>
        /// <param name="cmd"></param>
        private void DeleteNextYearBalance(SQLiteCommand cmd)
        {
            // Runs only when accStart equals accYear. It removes, for this standard, the row keyed
            // accYear + 1 followed by '00', so accYear Y gives key (Y+1)00, which is the opening
            // row AccBalanceAddNew fills. Clearing it first lets a repeated close rebuild that row
            // from zero instead of adding the same totals onto it again.
            if (GetAccStartYear() == GetAccYear())
            {
                SetSQLitePRAGMA(cmd);
                StringBuilder strSQL = new StringBuilder();
                strSQL.Append("Delete from AccBalance Where AccYM = @Year || '00' AND AccountingStandard=@AccountingStandard ");

                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.Clear();
                // Computes the year as text here, and SQLite's || appends '00' to it to form the
                // opening-row key.
                cmd.Parameters.AddWithValue("@Year", (Convert.ToInt32(GetAccYear()) + 1).ToString());
                cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception err)
                {
                    throw err;
                }
            }
        }

        /// <summary>
        /// Insert 月 Balance資料
        /// </summary>
        /// <param name="cmd"></param>
        private void InsertMonBalance(SQLiteCommand cmd)
        {
            StringBuilder strSQL = new StringBuilder(); ;
            SQLiteDataAdapter adp = new SQLiteDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                strSQL.Remove(0, strSQL.Length);

                // Groups voucher lines by the year and month cut from VouDate text (characters 1-4
                // and 6-7, so a value such as Y-07-15 yields MM "07") and by item and department.
                // It sums debit, credit and balance for each group, and these sums become the
                // monthly AccYM rows.
                strSQL.Append(" SELECT SUBSTR(VouDate,1,4) as YY,SUBSTR(VouDate,6,2) as MM,ItemID, DepNo, SUM(DAMT) as DAMT, SUM(CAMT) as CAMT, SUM(Balance) as Bal");
                strSQL.Append(" FROM " + VoucherBal);
                // Builds the lower bound in SQL as accYear-accMon-01 text and compares it with
                // VouDate as text, so accMon needs two digits. With accMon "7" the bound Y-7-01
                // sorts after Y-12-31 because '7' > '1', and months 07 to 12 would fall outside
                // the range.
                strSQL.Append(" WHERE VouDate >=  (SELECT RTRIM(ParValue) FROM SetParameter WHERE ParName ='accYear') || '-' || (SELECT RTRIM(ParValue) FROM SetParameter WHERE ParName = 'accMon') || '-01' ");
                // The upper bound is EndDate bound as a DateTime, so the comparison with VouDate
                // depends on how the provider renders that value as text.
                strSQL.Append(" AND VouDate <= @CloseDate");
                strSQL.Append(" Group  by SUBSTR(VouDate,1,4),SUBSTR(VouDate,6,2),ItemID,DepNo");

                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@CloseDate", DateTime.Parse(EndDate));
                cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                cmd.Parameters.AddWithValue("@aYear", GetAccYear());
                cmd.Parameters.AddWithValue("@aMon", GetAccMon());

                adp.SelectCommand = cmd;
                // Fill places the grouped rows in ds.Tables[0], and the next call turns each one
                // into an AccBalance row keyed by YY || MM.
                adp.Fill(ds);
                AccBalanceAddNew_ForInsertMonBalance(cmd, ds);
            }
            catch (Exception err)
            {
                throw err;
            }

        }

        /// <summary>
        /// Upserts each grouped voucher row into AccBalance under AccYM = YY || MM. A select checks
        /// for an existing row with the same month, item, department and standard, and then either
        /// inserts the sums or adds them onto the stored amounts. Because amounts are added,
        /// running this twice for the same period doubles that month's figures.
        /// </summary>
        private void AccBalanceAddNew_ForInsertMonBalance(SQLiteCommand cmd, DataSet dataSet)
        {


            StringBuilder strSQL = new StringBuilder(); ;
            SQLiteDataAdapter adp = new SQLiteDataAdapter();
            DataSet ds = new DataSet();
            ds = dataSet;
            DataSet ds1 = new DataSet();
            DataView dv;
            // Sets the prefix length used to match the acc3352 and acc3353 codes: 6 characters
            // under IFRS, 4 otherwise. An ItemID shorter than this makes Substring throw.
            int tmpLen = AccStandard == "IFRS" ? 6 : 4;
            string acc3352 = objUti.GetParValue("acc3352");
            string acc3353 = objUti.GetParValue("acc3353");
            try
            {
                if (ds.Tables[0] == null)
                {
                    return;
                }

                dv = ds.Tables[0].DefaultView;
                for (int I = 0; I < dv.Count; I++)
                {
                    // Fill appends to an existing table, so the previous row's lookup result is
                    // cleared first. Without this, Rows.Count would stay above zero and every
                    // later row would be updated instead of inserted.
                    ds1.Clear();
                    // Rows whose item prefix matches either configured code are not posted to
                    // AccBalance at all.
                    if (dv[I]["ItemID"].ToString().Substring(0, tmpLen) == acc3352 || dv[I]["ItemID"].ToString().Substring(0, tmpLen) == acc3353)
                    {
                        continue;
                    }

                    //- 查詢資料
                    strSQL.Append("SELECT * FROM AccBalance");
                    // strSQL is empty at this point on every pass, because each write path clears
                    // it and a skipped row appends nothing, so the lookup text is built fresh.
                    strSQL.Append(" WHERE AccYM = @Year ||  @Mon");
                    strSQL.Append(" AND   ItemID = @ItemID");
                    strSQL.Append(" AND   DepNo = @DepNo");
                    strSQL.Append(" AND   AccountingStandard = @AccountingStandard");


                    cmd.CommandText = strSQL.ToString();
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@Year", dv[I]["YY"].ToString());
                    cmd.Parameters.AddWithValue("@Mon", dv[I]["MM"].ToString());
                    cmd.Parameters.AddWithValue("@ItemID", dv[I]["ItemID"].ToString());
                    cmd.Parameters.AddWithValue("@DepNo", dv[I]["DepNo"].ToString());
                    cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);

                    adp.SelectCommand = cmd;
                    adp.Fill(ds1);

                    // SetSQLitePRAGMA receives cmd between the lookup and the write. The write
                    // then sets its own CommandText and Parameters.
                    SetSQLitePRAGMA(cmd);
                    //- 清除
                    strSQL.Remove(0, strSQL.Length);




                    //- 若無資料則新增
                    if (ds1.Tables[0].Rows.Count == 0)
                    {
                        // Uses the six-character key formed from the grouped YY and MM, together
                        // with the item, department and standard, as the identity of a monthly
                        // row.
                        strSQL.Append("INSERT INTO AccBalance(AccYM,ItemID,DepNo,DebitAMT,CreditAMT,Balance,AccountingStandard)");
                        strSQL.Append(" VALUES (@Year || @Mon, @ItemID, @DepNo, @DebitAMT, @CreditAMT, @Balance,@AccountingStandard)");

                        cmd.CommandText = strSQL.ToString();
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@Year", dv[I]["YY"].ToString());
                        cmd.Parameters.AddWithValue("@Mon", dv[I]["MM"].ToString());
                        cmd.Parameters.AddWithValue("@ItemID", dv[I]["ItemID"].ToString());
                        cmd.Parameters.AddWithValue("@DepNo", dv[I]["DepNo"].ToString());
                        cmd.Parameters.AddWithValue("@DebitAMT", Convert.ToDouble(dv[I]["DAMT"]));
                        cmd.Parameters.AddWithValue("@CreditAMT", Convert.ToDouble(dv[I]["CAMT"]));
                        cmd.Parameters.AddWithValue("@Balance", Convert.ToDouble(dv[I]["Bal"]));
                        cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                        cmd.ExecuteNonQuery();
                        strSQL.Remove(0, strSQL.Length);
                    }

                    //- 若有則更新
                    else
                    {
                        // Adds the amounts to the stored row, so sums arriving from several groups
                        // with the same key accumulate.
                        strSQL.Append("UPDATE AccBalance Set DebitAMT = DebitAMT + @DebitAMT,CreditAMT = CreditAMT + @CreditAMT,");
                        strSQL.Append(" Balance = Balance + @Balance");
                        strSQL.Append(" WHERE AccYM = @Year || @Mon");
                        strSQL.Append(" AND ItemID = @ItemID");
                        strSQL.Append(" AND DepNo = @DepNo");
                        strSQL.Append(" AND AccountingStandard = @AccountingStandard");

                        cmd.CommandText = strSQL.ToString();
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@Year", dv[I]["YY"].ToString());
                        cmd.Parameters.AddWithValue("@Mon", dv[I]["MM"].ToString());
                        cmd.Parameters.AddWithValue("@ItemID", dv[I]["ItemID"].ToString());
                        cmd.Parameters.AddWithValue("@DepNo", dv[I]["DepNo"].ToString());
                        cmd.Parameters.AddWithValue("@DebitAMT", Convert.ToDouble(dv[I]["DAMT"]));
                        cmd.Parameters.AddWithValue("@CreditAMT", Convert.ToDouble(dv[I]["CAMT"]));
                        cmd.Parameters.AddWithValue("@Balance", Convert.ToDouble(dv[I]["Bal"]));
                        cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);

                        cmd.ExecuteNonQuery();
                        strSQL.Remove(0, strSQL.Length);
                    }
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Performs the same insert-or-add as the monthly version, but writes every row to next
        /// year's opening row, AccYM = (accYear + 1) || '00', whatever month the row came from.
        /// InsertYearBalance and InsertAddUpBalance both feed it, so their rows for the same item
        /// and department add together.
        /// </summary>
        private void AccBalanceAddNew(SQLiteCommand cmd, DataSet dataSet)
        {

            StringBuilder strSQL = new StringBuilder(); ;
            SQLiteDataAdapter adp = new SQLiteDataAdapter();
            DataSet ds = new DataSet();
            ds = dataSet;
            DataSet ds1 = new DataSet();
            DataView dv;
            int tmpLen = AccStandard == "IFRS" ? 6 : 4;
            // Reads accYear once per call, before CreateDataset advances it. With accYear Y every
            // row lands at key (Y+1)00.
            string accYear = objUti.GetParValue("accYear");
            string acc3352 = objUti.GetParValue("acc3352");
            string acc3353 = objUti.GetParValue("acc3353");
            try
            {
                if (ds.Tables[0] == null)
                {
                    return;
                }

                dv = ds.Tables[0].DefaultView;
                for (int I = 0; I < dv.Count; I++)
                {
                    // Clears the lookup result of the previous row, for the same reason as in the
                    // monthly version.
                    ds1.Clear();
                    // Skips rows whose 4- or 6-character prefix equals the acc3352 or acc3353
                    // code, so those items get no opening row from this path.
                    if (dv[I]["ItemID"].ToString().Substring(0, tmpLen) == acc3352 || dv[I]["ItemID"].ToString().Substring(0, tmpLen) == acc3353)
                    {
                        continue;
                    }

                    //- 查詢資料
                    strSQL.Append("SELECT * FROM AccBalance");
                    strSQL.Append(" WHERE AccYM = @Year || @Mon");
                    strSQL.Append(" AND   ItemID = @ItemID");
                    strSQL.Append(" AND   DepNo = @DepNo");
                    strSQL.Append(" AND   AccountingStandard = @AccountingStandard");


                    cmd.CommandText = strSQL.ToString();
                    cmd.Parameters.Clear();
                    // @Mon is the fixed "00", marking an opening row rather than a calendar month.
                    cmd.Parameters.AddWithValue("@Year", (Convert.ToInt32(accYear) + 1).ToString());
                    cmd.Parameters.AddWithValue("@Mon", "00");
                    cmd.Parameters.AddWithValue("@ItemID", dv[I]["ItemID"].ToString());
                    cmd.Parameters.AddWithValue("@DepNo", dv[I]["DepNo"].ToString());
                    cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);


                    adp.SelectCommand = cmd;
                    adp.Fill(ds1);


                    SetSQLitePRAGMA(cmd);
                    //- 清除
                    strSQL.Remove(0, strSQL.Length);




                    //- 若無資料則新增
                    if (ds1.Tables[0].Rows.Count == 0)
                    {
                        strSQL.Append("INSERT INTO AccBalance(AccYM,ItemID,DepNo,DebitAMT,CreditAMT,Balance,AccountingStandard)");
                        strSQL.Append(" VALUES (@Year || @Mon, @ItemID, @DepNo, @DebitAMT, @CreditAMT, @Balance, @AccountingStandard)");

                        cmd.CommandText = strSQL.ToString();
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@Year", (Convert.ToInt32(accYear) + 1).ToString());
                        cmd.Parameters.AddWithValue("@Mon", "00");
                        cmd.Parameters.AddWithValue("@ItemID", dv[I]["ItemID"].ToString());
                        cmd.Parameters.AddWithValue("@DepNo", dv[I]["DepNo"].ToString());
                        cmd.Parameters.AddWithValue("@DebitAMT", Convert.ToDouble(dv[I]["DAMT"]));
                        cmd.Parameters.AddWithValue("@CreditAMT", Convert.ToDouble(dv[I]["CAMT"]));
                        cmd.Parameters.AddWithValue("@Balance", Convert.ToDouble(dv[I]["Bal"]));
                        cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                        cmd.ExecuteNonQuery();
                        strSQL.Remove(0, strSQL.Length);
                    }

                    //- 若有則更新
                    else
                    {
                        // A second result row with the same item and department lands here and is
                        // added on. For example, two union branches mapped to the acc3351 code for
                        // one department with Bal -500 and 200 leave a stored Bal of -300.
                        strSQL.Append("UPDATE AccBalance Set DebitAMT = DebitAMT + @DebitAMT,CreditAMT = CreditAMT + @CreditAMT,");
                        strSQL.Append(" Balance = Balance + @Balance");
                        strSQL.Append(" WHERE AccYM = @Year ||  @Mon");
                        strSQL.Append(" AND ItemID = @ItemID");
                        strSQL.Append(" AND DepNo = @DepNo");
                        strSQL.Append(" AND AccountingStandard = @AccountingStandard");

                        cmd.CommandText = strSQL.ToString();
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@Year", (Convert.ToInt32(accYear) + 1).ToString());
                        cmd.Parameters.AddWithValue("@Mon", "00");
                        cmd.Parameters.AddWithValue("@ItemID", dv[I]["ItemID"].ToString());
                        cmd.Parameters.AddWithValue("@DepNo", dv[I]["DepNo"].ToString());
                        cmd.Parameters.AddWithValue("@DebitAMT", Convert.ToDouble(dv[I]["DAMT"]));
                        cmd.Parameters.AddWithValue("@CreditAMT", Convert.ToDouble(dv[I]["CAMT"]));
                        cmd.Parameters.AddWithValue("@Balance", Convert.ToDouble(dv[I]["Bal"]));
                        cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                        cmd.ExecuteNonQuery();
                        strSQL.Remove(0, strSQL.Length);
                    }

                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        //保留盈餘歸戶資料新增
        private void AccBalanceAddNew_ForAccumulated(SQLiteCommand cmd, DataSet dataSet)
        {

            // Writes next-year opening rows like AccBalanceAddNew, with two differences. An
            // existing row is overwritten with the new amounts instead of added to. A row whose
            // prefix matches acc3352 or acc3353 ends the whole method instead of skipping only
            // that row.
            StringBuilder strSQL = new StringBuilder(); ;
            SQLiteDataAdapter adp = new SQLiteDataAdapter();
            DataSet ds = new DataSet();
            ds = dataSet;
            DataSet ds1 = new DataSet();
            DataView dv;
            int tmpLen = AccStandard == "IFRS" ? 6 : 4;
            string accYear = objUti.GetParValue("accYear");
            string acc3352 = objUti.GetParValue("acc3352");
            string acc3353 = objUti.GetParValue("acc3353");
            try
            {
                if (ds.Tables[0] == null)
                {
                    return;
                }

                dv = ds.Tables[0].DefaultView;
                for (int I = 0; I < dv.Count; I++)
                {
                    ds1.Clear();
                    // The caller supplies rows whose ItemID is the acc3351 value, so this check
                    // compares that code's prefix with the other two codes. The '|' operator
                    // evaluates both sides.
                    if (dv[I]["ItemID"].ToString().Substring(0, tmpLen) == acc3352 | dv[I]["ItemID"].ToString().Substring(0, tmpLen) == acc3353)
                    {
                        return;
                    }

                    //- 查詢資料
                    strSQL.Append("SELECT * FROM AccBalance");
                    strSQL.Append(" WHERE AccYM = @Year || @Mon");
                    strSQL.Append(" AND   ItemID = @ItemID");
                    strSQL.Append(" AND   DepNo = @DepNo");
                    strSQL.Append(" AND   AccountingStandard = @AccountingStandard");


                    cmd.CommandText = strSQL.ToString();
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@Year", (Convert.ToInt32(accYear) + 1).ToString());
                    cmd.Parameters.AddWithValue("@Mon", "00");
                    cmd.Parameters.AddWithValue("@ItemID", dv[I]["ItemID"].ToString());
                    cmd.Parameters.AddWithValue("@DepNo", dv[I]["DepNo"].ToString());
                    cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                    adp.SelectCommand = cmd;
                    adp.Fill(ds1);

                    //- 清除
                    strSQL.Remove(0, strSQL.Length);

                    //- 若無資料則新增
                    if (ds1.Tables[0].Rows.Count == 0)
                    {
                        strSQL.Append("INSERT INTO AccBalance(AccYM,ItemID,DepNo,DebitAMT,CreditAMT,Balance,AccountingStandard)");
                        strSQL.Append(" VALUES (@Year || @Mon, @ItemID, @DepNo, @DebitAMT, @CreditAMT, @Balance, @AccountingStandard)");

                        cmd.CommandText = strSQL.ToString();
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@Year", (Convert.ToInt32(accYear) + 1).ToString());
                        cmd.Parameters.AddWithValue("@Mon", "00");
                        cmd.Parameters.AddWithValue("@ItemID", dv[I]["ItemID"].ToString());
                        cmd.Parameters.AddWithValue("@DepNo", dv[I]["DepNo"].ToString());
                        cmd.Parameters.AddWithValue("@DebitAMT", Convert.ToDouble(dv[I]["DAMT"]));
                        cmd.Parameters.AddWithValue("@CreditAMT", Convert.ToDouble(dv[I]["CAMT"]));
                        cmd.Parameters.AddWithValue("@Balance", Convert.ToDouble(dv[I]["Bal"]));
                        cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                        cmd.ExecuteNonQuery();
                        strSQL.Remove(0, strSQL.Length);
                    }

                    //- 若有則更新
                    else
                    {
                        // Overwriting fits the caller's sums, which already include the acc3351
                        // opening row they replace. With an add, a stored Bal of 100 plus a summed
                        // 100 + 50 would give 250 instead of 150.
                        strSQL.Append("UPDATE AccBalance Set DebitAMT = @DebitAMT ,CreditAMT = @CreditAMT,Balance = @Balance");
                        strSQL.Append(" WHERE AccYM = @Year || @Mon");
                        strSQL.Append(" AND ItemID = @ItemID");
                        strSQL.Append(" AND DepNo = @DepNo");
                        strSQL.Append(" AND AccountingStandard = @AccountingStandard");
                        cmd.CommandText = strSQL.ToString();
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@Year", (Convert.ToInt32(accYear) + 1).ToString());
                        cmd.Parameters.AddWithValue("@Mon", "00");
                        cmd.Parameters.AddWithValue("@ItemID", dv[I]["ItemID"].ToString());
                        cmd.Parameters.AddWithValue("@DepNo", dv[I]["DepNo"].ToString());
                        cmd.Parameters.AddWithValue("@DebitAMT", Convert.ToDouble(dv[I]["DAMT"]));
                        cmd.Parameters.AddWithValue("@CreditAMT", Convert.ToDouble(dv[I]["CAMT"]));
                        cmd.Parameters.AddWithValue("@Balance", Convert.ToDouble(dv[I]["Bal"]));
                        cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                        cmd.ExecuteNonQuery();
                        strSQL.Remove(0, strSQL.Length);
                    }

                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Insert 年 Balance資料
        /// </summary>
        /// <param name="cmd"></param>
        private void InsertYearBalance(SQLiteCommand cmd)
        {
            // Carries balance-sheet items forward. For each item and department it sums the
            // current opening row (accYear || '00') and the monthly rows from accYear || accMon
            // through the closing month, for items starting with 1, 2 or 3. AccBalanceAddNew
            // writes the totals as next year's opening rows.
            StringBuilder strSQL = new StringBuilder();
            SQLiteDataAdapter adp = new SQLiteDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                strSQL.Remove(0, strSQL.Length);
                strSQL.Append("SELECT ItemID,DepNo,SUM(DebitAMT) as DAMT,SUM(CreditAMT) as CAMT,SUM(Balance) as Bal");
                strSQL.Append(" FROM AccBalance");
                // Compares the first character as text, so only ItemIDs beginning with '1' to '3'
                // are included.
                strSQL.Append(" WHERE SUBSTR(ItemID,1,1) Between '1' and '3'");
                // Takes the closing month key from characters 1-4 and 6-7 of @CloseDate as text,
                // which assumes the bound DateTime renders year first with a one-character
                // separator. With accYear Y, accMon "07" and a close in month 06 of Y+1, the keys
                // range from Y07 to (Y+1)06, plus Y00.
                strSQL.Append(" AND ((AccYM = (SELECT RTRIM(ParValue) FROM SetParameter WHERE ParName ='accYear') ||  '00')");
                strSQL.Append(" OR ((AccYM>=((SELECT RTRIM(ParValue) FROM SetParameter WHERE ParName ='accYear') || (SELECT RTRIM(ParValue) FROM SetParameter WHERE ParName ='accMon'))) ");
                strSQL.Append(" and (AccYM <= SUBSTR(@CloseDate,1,4) || SUBSTR(@CloseDate,6,2))))");
                // Leaves out items listed in AccCloseItem. For EAS and IFRS, InsertAddUpBalance
                // posts those items under their close item instead.
                strSQL.Append(" AND AccBalance.ItemID NOT IN(SELECT ItemID FROM AccCloseItem)");
                if (AccStandard == "GAAP")
                {
                    // Each clause drops items that share the leading 4 characters (6 for IFRS)
                    // with a configured equity code; InsertAddUpBalance or InserAccumulatedBalance
                    // carries those balances. If either subquery finds no AccItem row, the
                    // comparison yields NULL and the row is excluded as well.
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,4) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = @acc3351),1,4) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,4) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = @acc3352),1,4) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,4) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = @acc3353),1,4) ");
                }
                else if (AccStandard == "EAS")
                {
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,4) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID =  @acc3351),1,4) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,4) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID =  @acc3352),1,4) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,4) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID =  @acc3353),1,4) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,4) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID =  @acc330203),1,4) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,4) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID =  @acc3411),1,4) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,4) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID =  @acc3412),1,4) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,4) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID =  @acc3413),1,4) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,4) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID =  @acc3414),1,4) ");
                }
                else if (AccStandard == "IFRS")
                {
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,6) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID =  @acc3351),1,6) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,6) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID =  @acc3352),1,6) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,6) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID =  @acc3353),1,6) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,6) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID =  @acc330203),1,6) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,6) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID =  @acc3411),1,6) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,6) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID =  @acc3412),1,6) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,6) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = @acc3413),1,6) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,6) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID =  @acc3414),1,6) ");
                    strSQL.Append(" AND SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = AccBalance.ItemID),1,6) <> SUBSTR((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID =  @acc340701),1,6) ");
                }
                // Filters on AccStandardNum. A standard other than GAAP, EAS or IFRS reaches this
                // point with no equity exclusions.
                strSQL.Append(" AND AccountingStandard = @AccountingStandard");

                strSQL.Append(" Group  by ItemID,DepNo");

                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.Clear();
                // Binds @CloseDate as a DateTime parsed from EndDate, not as the EndDate text
                // itself.
                cmd.Parameters.AddWithValue("@CloseDate", DateTime.Parse(EndDate));
                cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                // Binds all nine codes whichever branch above ran, so the parameter list does not
                // depend on the standard.
                cmd.Parameters.AddWithValue("@acc3351", GetSetParameter("acc3351"));
                cmd.Parameters.AddWithValue("@acc3352", GetSetParameter("acc3352"));
                cmd.Parameters.AddWithValue("@acc3353", GetSetParameter("acc3353"));
                cmd.Parameters.AddWithValue("@acc330203", GetSetParameter("acc330203"));
                cmd.Parameters.AddWithValue("@acc3411", GetSetParameter("acc3411"));
                cmd.Parameters.AddWithValue("@acc3412", GetSetParameter("acc3412"));
                cmd.Parameters.AddWithValue("@acc3413", GetSetParameter("acc3413"));
                cmd.Parameters.AddWithValue("@acc3414", GetSetParameter("acc3414"));
                cmd.Parameters.AddWithValue("@acc340701", GetSetParameter("acc340701"));

                adp.SelectCommand = cmd;
                adp.Fill(ds);
                // Adds the results to next year's opening rows, on top of any rows left by a
                // previous run that DeleteNextYearBalance did not clear.
                AccBalanceAddNew(cmd, ds);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 新增AccBalance累計數
        /// </summary>
        /// <param name="cmd"></param>
        private void InsertAddUpBalance(SQLiteCommand cmd)
        {
            // Builds one UNION query for the current standard that maps profit and loss items and
            // equity items onto configured target codes per department. It then posts each result
            // row to next year's opening rows through AccBalanceAddNew. Every branch uses the same
            // period as InsertYearBalance: the opening key accYear || '00' plus month keys from
            // accYear || accMon through the closing month. For any other standard the query text
            // stays empty.
            StringBuilder strSQL = new StringBuilder();
            SQLiteDataAdapter adp = new SQLiteDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                switch (AccStandard)
                {
                    // In the GAAP query, the first branch sums items starting '4' to '9' and
                    // labels them with the acc3351 code. The second branch sums items sharing the
                    // first four characters of the acc3351, acc3352 or acc3353 codes under the
                    // same label. Both branches filter on the literal standard '0'.
                    case "GAAP":
                        {
                            strSQL.Remove(0, strSQL.Length);
                            strSQL.Append(" SELECT DepNo,SUM(DebitAMT) as DAMT,SUM(CreditAMT) as CAMT,SUM(Balance) as Bal ");
                            strSQL.Append(" ,(SELECT ParValue FROM SetParameter WHERE ParName = 'acc3351') as ItemID");
                            strSQL.Append(" FROM AccBalance");
                            strSQL.Append(" WHERE AccountingStandard = '0'");
                            strSQL.Append(" AND substring(ItemID,1,1) Between '4' and '9'");
                            strSQL.Append(" AND ((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append(" OR ((AccYM>=(SELECT ParValue FROM SetParameter WHERE ParName = 'accYear')||(SELECT ParValue FROM SetParameter WHERE ParName = 'accMon')) ");
                            strSQL.Append(" and (AccYM <= substring(@CloseDate,1,4) || substring(@CloseDate,6,2))))");
                            strSQL.Append(" Group  by DepNo");
                            // UNION ALL keeps both rows for a department even when they are
                            // identical, and AccBalanceAddNew then adds them into a single acc3351
                            // opening row.
                            strSQL.Append(" UNION ALL");
                            //- 保留盈餘歸戶
                            strSQL.Append(" SELECT DepNo,SUM(DebitAMT) as DAMT,SUM(CreditAMT) as CAMT,SUM(Balance) as Bal,(SELECT ParValue FROM SetParameter WHERE ParName = 'acc3351') as ItemID");
                            strSQL.Append(" FROM AccBalance");
                            strSQL.Append(" WHERE AccountingStandard = '0'");
                            strSQL.Append(" AND( substring(AccBalance.ItemID ,1,4) = substring((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3351')),1,4)");
                            strSQL.Append(" OR substring(AccBalance.ItemID ,1,4) = substring((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3352')),1,4)");
                            strSQL.Append(" OR substring(AccBalance.ItemID ,1,4) = substring((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3353')),1,4))");

                            strSQL.Append(" AND ((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append(" OR ((AccYM>=(SELECT ParValue FROM SetParameter WHERE ParName = 'accYear')||(SELECT ParValue FROM SetParameter WHERE ParName = 'accMon')) ");
                            strSQL.Append(" and (AccYM <= substring(@CloseDate,1,4) || substring(@CloseDate,6,2))))");
                            strSQL.Append(" Group  by DepNo");

                            break;
                        }
                    // EAS rows are filtered on the literal '1'. The first branch takes items
                    // starting '4' to '8', except those in AccCloseItemDetail and those with the
                    // five listed four-character prefixes, which the later branches route to their
                    // own targets.
                    case "EAS":
                        {
                            strSQL.Append("  SELECT DepNo, SUM(DebitAMT)as DAMT, SUM(CreditAMT)as CAMT,");
                            strSQL.Append("  SUM(Balance) as Bal,");
                            strSQL.Append(" (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3351') as ItemID ");
                            strSQL.Append(" FROM AccBalance ");
                            strSQL.Append(" WHERE ");
                            strSQL.Append(" AccountingStandard = '1' ");
                            strSQL.Append(" AND AccBalance.ItemID NOT IN(SELECT ItemID FROM AccCloseItemDetail) ");
                            strSQL.Append(" AND substring((AccBalance.ItemID),1,4) != '8711' ");
                            strSQL.Append(" AND substring((AccBalance.ItemID),1,4) != '8712' ");
                            strSQL.Append(" AND substring((AccBalance.ItemID),1,4) != '8721' ");
                            strSQL.Append(" AND substring((AccBalance.ItemID),1,4) != '8731' ");
                            strSQL.Append(" AND substring((AccBalance.ItemID),1,4) != '8741' ");
                            strSQL.Append(" AND substring((AccBalance.ItemID),1,1) Between '4' and '8' ");
                            strSQL.Append(" AND((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append("  OR((AccYM >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || (SELECT ParValue FROM SetParameter WHERE ParName = 'accMon')) ");
                            strSQL.Append("  AND(AccYM <= substring(@CloseDate, 1, 4) || substring( @CloseDate, 6, 2)))) ");
                            strSQL.Append("  Group  by DepNo");
                            strSQL.Append(" UNION ALL");
                            //- 保留盈餘歸戶
                            strSQL.Append(" SELECT DepNo,SUM(DebitAMT) as DAMT,SUM(CreditAMT) as CAMT,SUM(Balance) as Bal,(SELECT ParValue FROM SetParameter WHERE ParName = 'acc3351') as ItemID");
                            strSQL.Append(" FROM AccBalance");
                            strSQL.Append(" WHERE AccountingStandard = '1'");
                            strSQL.Append(" AND( substring(AccBalance.ItemID ,1,4) = substring((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3351')),1,4)");
                            strSQL.Append(" OR substring(AccBalance.ItemID ,1,4) = substring((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3352')),1,4)");
                            strSQL.Append(" OR substring(AccBalance.ItemID ,1,4) = substring((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3353')),1,4)");
                            strSQL.Append(" OR substring(AccBalance.ItemID ,1,4) = substring((SELECT ItemID FROM AccItem" + AccStandard + " WHERE ItemID = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc330203')),1,4))");

                            strSQL.Append(" AND ((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append(" OR ((AccYM>=(SELECT ParValue FROM SetParameter WHERE ParName = 'accYear')||(SELECT ParValue FROM SetParameter WHERE ParName = 'accMon')) ");
                            strSQL.Append(" and (AccYM <= substring(@CloseDate,1,4) || substring( @CloseDate,6,2))))");
                            strSQL.Append(" Group  by DepNo");

                            // UNION, unlike UNION ALL, removes any row equal in all five columns
                            // to a row already produced. Two branches yielding the same
                            // department, sums and target code therefore collapse into one row.
                            strSQL.Append(" UNION");
                            // Sums items with the acc3411 prefix or the prefixes '8711' and '8712'
                            // under the acc3411 code. The following branches do the same for
                            // acc3412 with '8721', acc3413 with '8731' and acc3414 with '8741'.
                            // Here the prefix is compared with the parameter value directly.
                            strSQL.Append(" SELECT DepNo,SUM(DebitAMT) as DAMT,SUM(CreditAMT) as CAMT,SUM(Balance) as Bal,(SELECT ParValue FROM SetParameter WHERE ParName = 'acc3411') as ItemID");
                            strSQL.Append(" FROM AccBalance");
                            strSQL.Append(" WHERE AccountingStandard = '1' ");
                            strSQL.Append(" AND(substring(ItemID,1,4) = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3411')");
                            strSQL.Append(" OR substring((AccBalance.ItemID),1,4) = '8711' ");
                            strSQL.Append(" OR substring((AccBalance.ItemID),1,4) = '8712')");
                            strSQL.Append(" AND((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append(" OR((AccYM >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || (SELECT ParValue FROM SetParameter WHERE ParName = 'accMon')) ");
                            strSQL.Append(" AND(AccYM <= substring(@CloseDate, 1, 4) || substring(@CloseDate, 6, 2))))");
                            strSQL.Append(" Group  by DepNo");

                            strSQL.Append(" UNION");
                            strSQL.Append(" SELECT DepNo,SUM(DebitAMT) as DAMT,SUM(CreditAMT) as CAMT,SUM(Balance) as Bal,(SELECT ParValue FROM SetParameter WHERE ParName = 'acc3412') as ItemID");
                            strSQL.Append(" FROM AccBalance");
                            strSQL.Append(" WHERE AccountingStandard = '1' ");
                            strSQL.Append(" AND(substring(ItemID,1,4) = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3412')");
                            strSQL.Append(" OR substring((AccBalance.ItemID),1,4) = '8721')");
                            strSQL.Append(" AND((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append(" OR((AccYM >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || (SELECT ParValue FROM SetParameter WHERE ParName = 'accMon')) ");
                            strSQL.Append(" AND(AccYM <= substring(@CloseDate, 1, 4) || substring( @CloseDate, 6, 2))))");
                            strSQL.Append(" Group  by DepNo");

                            strSQL.Append(" UNION");
                            strSQL.Append(" SELECT DepNo,SUM(DebitAMT) as DAMT,SUM(CreditAMT) as CAMT,SUM(Balance) as Bal,(SELECT ParValue FROM SetParameter WHERE ParName = 'acc3413') as ItemID");
                            strSQL.Append(" FROM AccBalance");
                            strSQL.Append(" WHERE AccountingStandard = '1' ");
                            strSQL.Append(" AND(substring(ItemID,1,4) = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3413')");
                            strSQL.Append(" OR substring((AccBalance.ItemID),1,4) = '8731')");
                            strSQL.Append(" AND((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append(" OR((AccYM >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || (SELECT ParValue FROM SetParameter WHERE ParName = 'accMon')) ");
                            strSQL.Append(" AND(AccYM <= substring( @CloseDate, 1, 4) || substring( @CloseDate, 6, 2))))");
                            strSQL.Append(" Group  by DepNo");

                            strSQL.Append(" UNION");
                            strSQL.Append(" SELECT DepNo,SUM(DebitAMT) as DAMT,SUM(CreditAMT) as CAMT,SUM(Balance) as Bal,(SELECT ParValue FROM SetParameter WHERE ParName = 'acc3414') as ItemID");
                            strSQL.Append(" FROM AccBalance");
                            strSQL.Append(" WHERE AccountingStandard = '1' ");
                            strSQL.Append(" AND(substring(ItemID,1,4) = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3414')");
                            strSQL.Append(" OR substring((AccBalance.ItemID),1,4) = '8741')");
                            strSQL.Append(" AND((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append(" OR((AccYM >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || (SELECT ParValue FROM SetParameter WHERE ParName = 'accMon')) ");
                            strSQL.Append(" AND(AccYM <= substring(@CloseDate, 1, 4) || substring( @CloseDate, 6, 2))))");
                            strSQL.Append(" Group  by DepNo");


                            strSQL.Append(" UNION ALL");
                            // Sums items listed in AccCloseItemDetail under the ItemID of the
                            // AccCloseItem their CloseItemUID points to. The next branch sums
                            // items that are AccCloseItem entries themselves under their own code.
                            strSQL.Append(" SELECT DepNo,SUM(DebitAMT) AS DAMT,SUM(CreditAMT) AS CAMT,SUM(Balance) AS Bal,AccCloseItem.ItemID AS ItemID FROM AccBalance ");
                            strSQL.Append(" INNER JOIN AccCloseItemDetail ON AccBalance.ItemID = AccCloseItemDetail.ItemID");
                            strSQL.Append(" INNER JOIN AccCloseItem ON AccCloseItem.CloseItemUID = AccCloseItemDetail.CloseItemUID");
                            strSQL.Append(" WHERE AccountingStandard = '1'");
                            strSQL.Append(" AND((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append(" OR((AccYM >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || (SELECT ParValue FROM SetParameter WHERE ParName = 'accMon'))");
                            strSQL.Append(" AND(AccYM <= substring(@CloseDate, 1, 4) || substring( @CloseDate, 6, 2))))");
                            strSQL.Append(" Group  by DepNo,AccCloseItem.ItemID");

                            strSQL.Append(" UNION ALL");
                            strSQL.Append(" SELECT DepNo,SUM(DebitAMT) as DAMT,SUM(CreditAMT) as CAMT,SUM(Balance) as Bal ,AccCloseItem.ItemID as ItemID");
                            strSQL.Append(" FROM AccBalance");
                            strSQL.Append(" INNER JOIN AccCloseItem ON AccCloseItem.ItemID = AccBalance.ItemID");
                            strSQL.Append(" WHERE  AccountingStandard = '1'");
                            strSQL.Append(" AND((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append(" OR((AccYM >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || (SELECT ParValue FROM SetParameter WHERE ParName = 'accMon'))");
                            strSQL.Append(" AND(AccYM <= substring( @CloseDate, 1, 4) || substring( @CloseDate, 6, 2))))");
                            strSQL.Append(" Group  by DepNo, AccCloseItem.ItemID");
                            break;
                        }
                    // IFRS rows are filtered on the literal '2' and use six-character prefixes.
                    // Items starting '4' to '7' go to the acc3351 code, unless they are in
                    // AccCloseItemDetail or have one of the listed prefixes.
                    case "IFRS":
                        {
                            strSQL.Append(" SELECT DepNo, SUM(DebitAMT)as DAMT, SUM(CreditAMT)as CAMT, ");
                            strSQL.Append("  SUM(Balance) as Bal, ");
                            strSQL.Append(" (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3351') as ItemID ");
                            strSQL.Append(" FROM AccBalance ");
                            strSQL.Append(" WHERE ");
                            strSQL.Append(" AccountingStandard = '2'  ");
                            strSQL.Append(" AND AccBalance.ItemID NOT IN(SELECT ItemID FROM AccCloseItemDetail) ");
                            //- 除卻利益科目
                            strSQL.Append("  AND substring((AccBalance.ItemID),1,6) != '710301'");
                            strSQL.Append("  AND substring((AccBalance.ItemID),1,6) != '710303'");
                            strSQL.Append(" AND substring((AccBalance.ItemID),1,6) != '710304' ");
                            strSQL.Append("  AND substring((AccBalance.ItemID),1,6) != '710305'");
                            strSQL.Append(" AND substring((AccBalance.ItemID),1,6) != '710306' ");
                            strSQL.Append(" AND substring((AccBalance.ItemID),1,1) Between '4' and '7' ");
                            strSQL.Append(" AND((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append("  OR((AccYM >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || (SELECT ParValue FROM SetParameter WHERE ParName = 'accMon')) ");
                            strSQL.Append(" AND(AccYM <= substring(@CloseDate, 1, 4) || substring( @CloseDate, 6, 2))))  ");
                            strSQL.Append("  Group  by DepNo");

                            strSQL.Append(" UNION ");
                            //- 保留盈餘歸戶
                            strSQL.Append("  SELECT DepNo, SUM(DebitAMT)as DAMT, SUM(CreditAMT)as CAMT,SUM(Balance) as Bal,");
                            strSQL.Append("  (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3351') as ItemID");
                            strSQL.Append("  FROM AccBalance");
                            strSQL.Append("  WHERE AccountingStandard ='2'");
                            strSQL.Append("  AND (substring(AccBalance.ItemID,1,6) = substring((SELECT ItemID FROM AccItemIFRS WHERE ItemID = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3351')),1,6)");
                            strSQL.Append("  OR substring(AccBalance.ItemID,1,6) = substring((SELECT ItemID FROM AccItemIFRS WHERE ItemID = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3352')),1,6)");
                            strSQL.Append("  OR substring(AccBalance.ItemID,1,6) = substring((SELECT ItemID FROM AccItemIFRS WHERE ItemID =(SELECT ParValue FROM SetParameter WHERE ParName = 'acc3353')),1,6)");
                            strSQL.Append("  OR substring(AccBalance.ItemID,1,6) = substring((SELECT ItemID FROM AccItemIFRS WHERE ItemID =(SELECT ParValue FROM SetParameter WHERE ParName = 'acc330203')),1,6))");
                            strSQL.Append("  AND((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00')");
                            strSQL.Append(" OR((AccYM >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || (SELECT ParValue FROM SetParameter WHERE ParName = 'accMon')) ");
                            strSQL.Append("  AND(AccYM <= substring( @CloseDate, 1, 4) || substring( @CloseDate, 6, 2))))");
                            strSQL.Append("  Group  by DepNo");

                            strSQL.Append(" UNION");
                            // Routes the IFRS items: acc3411 with '710301', acc3412 with '710303',
                            // acc3413 with '710304', acc3414 with '710305', and acc340701 with
                            // '710306'.
                            strSQL.Append(" SELECT DepNo,SUM(DebitAMT) as DAMT,SUM(CreditAMT) as CAMT,SUM(Balance) as Bal,(SELECT ParValue FROM SetParameter WHERE ParName = 'acc3411') as ItemID");
                            strSQL.Append(" FROM AccBalance");
                            strSQL.Append(" WHERE AccountingStandard = '2' ");
                            strSQL.Append(" AND(substring(ItemID,1,6) = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3411')");
                            strSQL.Append(" OR substring((AccBalance.ItemID),1,6) = '710301')");
                            strSQL.Append(" AND((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append(" OR((AccYM >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || (SELECT ParValue FROM SetParameter WHERE ParName = 'accMon')) ");
                            strSQL.Append(" AND(AccYM <= substring(@CloseDate, 1, 4) || substring( @CloseDate, 6, 2))))");
                            strSQL.Append(" Group  by DepNo");

                            strSQL.Append(" UNION");
                            strSQL.Append(" SELECT DepNo,SUM(DebitAMT) as DAMT,SUM(CreditAMT) as CAMT,SUM(Balance) as Bal,(SELECT ParValue FROM SetParameter WHERE ParName = 'acc3412') as ItemID");
                            strSQL.Append(" FROM AccBalance");
                            strSQL.Append(" WHERE AccountingStandard = '2' ");
                            strSQL.Append(" AND(substring(ItemID,1,6) = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3412')");
                            strSQL.Append(" OR substring((AccBalance.ItemID),1,6) = '710303')");
                            strSQL.Append(" AND((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append(" OR((AccYM >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || (SELECT ParValue FROM SetParameter WHERE ParName = 'accMon')) ");
                            strSQL.Append(" AND(AccYM <= substring( @CloseDate, 1, 4) || substring( @CloseDate, 6, 2))))");
                            strSQL.Append(" Group  by DepNo");

                            strSQL.Append(" UNION");
                            strSQL.Append(" SELECT DepNo,SUM(DebitAMT) as DAMT,SUM(CreditAMT) as CAMT,SUM(Balance) as Bal,(SELECT ParValue FROM SetParameter WHERE ParName = 'acc3413') as ItemID");
                            strSQL.Append(" FROM AccBalance");
                            strSQL.Append(" WHERE AccountingStandard = '2' ");
                            strSQL.Append(" AND(substring(ItemID,1,6) = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3413')");
                            strSQL.Append(" OR substring((AccBalance.ItemID),1,6) = '710304')");
                            strSQL.Append(" AND((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append(" OR((AccYM >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || (SELECT ParValue FROM SetParameter WHERE ParName = 'accMon')) ");
                            // Formats @CloseDate with strftime('%Y/%m/%d') before cutting
                            // characters 1-4 and 6-7, whereas the neighbouring branches cut the
                            // bound value directly.
                            strSQL.Append(" AND(AccYM <= substring(strftime('%Y/%m/%d', @CloseDate), 1, 4) || substring(strftime('%Y/%m/%d', @CloseDate), 6, 2))))");
                            strSQL.Append(" Group  by DepNo");

                            strSQL.Append(" UNION");
                            strSQL.Append(" SELECT DepNo,SUM(DebitAMT) as DAMT,SUM(CreditAMT) as CAMT,SUM(Balance) as Bal,(SELECT ParValue FROM SetParameter WHERE ParName = 'acc3414') as ItemID");
                            strSQL.Append(" FROM AccBalance");
                            strSQL.Append(" WHERE AccountingStandard = '2' ");
                            strSQL.Append(" AND(substring(ItemID,1,6) = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc3414')");
                            strSQL.Append(" OR substring((AccBalance.ItemID),1,6) = '710305')");
                            strSQL.Append(" AND((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append(" OR((AccYM >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || (SELECT ParValue FROM SetParameter WHERE ParName = 'accMon')) ");
                            strSQL.Append(" AND(AccYM <= substring( @CloseDate, 1, 4) || substring( @CloseDate, 6, 2))))");
                            strSQL.Append(" Group  by DepNo");

                            strSQL.Append(" UNION");
                            strSQL.Append(" SELECT DepNo,SUM(DebitAMT) as DAMT,SUM(CreditAMT) as CAMT,SUM(Balance) as Bal,(SELECT ParValue FROM SetParameter WHERE ParName = 'acc340701') as ItemID");
                            strSQL.Append(" FROM AccBalance");
                            strSQL.Append(" WHERE AccountingStandard = '2' ");
                            strSQL.Append(" AND(substring(ItemID,1,6) = (SELECT ParValue FROM SetParameter WHERE ParName = 'acc340701')");
                            strSQL.Append(" OR substring((AccBalance.ItemID),1,6) = '710306')");
                            strSQL.Append(" AND((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append(" OR((AccYM >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || (SELECT ParValue FROM SetParameter WHERE ParName = 'accMon')) ");
                            strSQL.Append(" AND(AccYM <= substring(@CloseDate, 1, 4) || substring(@CloseDate, 6, 2))))");
                            strSQL.Append(" Group  by DepNo");



                            strSQL.Append(" UNION ALL");
                            strSQL.Append(" SELECT DepNo,SUM(DebitAMT) AS DAMT,SUM(CreditAMT) AS CAMT,SUM(Balance) AS Bal,AccCloseItem.ItemID AS ItemID FROM AccBalance");
                            strSQL.Append(" INNER JOIN AccCloseItemDetail ON AccBalance.ItemID = AccCloseItemDetail.ItemID");
                            strSQL.Append(" INNER JOIN AccCloseItem ON AccCloseItem.CloseItemUID = AccCloseItemDetail.CloseItemUID");
                            strSQL.Append(" WHERE AccountingStandard = '2'");
                            strSQL.Append(" AND((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append(" OR((AccYM >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || (SELECT ParValue FROM SetParameter WHERE ParName = 'accMon'))");
                            strSQL.Append(" AND(AccYM <= substring(strftime('%Y/%m/%d', @CloseDate), 1, 4) || substring(strftime('%Y/%m/%d', @CloseDate), 6, 2))))");
                            strSQL.Append(" Group  by DepNo,AccCloseItem.ItemID");

                            strSQL.Append(" UNION ALL");
                            strSQL.Append(" SELECT DepNo,SUM(DebitAMT) as DAMT,SUM(CreditAMT) as CAMT,SUM(Balance) as Bal ,AccCloseItem.ItemID as ItemID");
                            strSQL.Append(" FROM AccBalance");
                            strSQL.Append(" INNER JOIN AccCloseItem ON AccCloseItem.ItemID = AccBalance.ItemID");
                            strSQL.Append(" WHERE  AccountingStandard = '2'");
                            strSQL.Append(" AND((AccYM = (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || '00') ");
                            strSQL.Append(" OR((AccYM >= (SELECT ParValue FROM SetParameter WHERE ParName = 'accYear') || (SELECT ParValue FROM SetParameter WHERE ParName = 'accMon'))");
                            strSQL.Append(" AND(AccYM <= substring( @CloseDate, 1, 4) || substring(@CloseDate, 6, 2))))");
                            strSQL.Append(" Group  by DepNo, AccCloseItem.ItemID");
                            break;
                        }
                }

                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.Clear();
                // @CloseDate is the only parameter the union's branches reference, and every
                // branch shares it.
                cmd.Parameters.AddWithValue("@CloseDate", DateTime.Parse(EndDate));
                cmd.Parameters.AddWithValue("@AccStandard", AccStandardNum);


                adp.SelectCommand = cmd;
                adp.Fill(ds);
                // Adds each result row, keyed by its target ItemID and DepNo, into next year's
                // opening rows on top of what InsertYearBalance wrote.
                AccBalanceAddNew(cmd, ds);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 刪除兩年前之傳票與傳票單身
        /// </summary>
        /// <param name="cmd"></param>
        private void ClearData(SQLiteCommand cmd)
        {
            // Runs only from CreateDataset when Type is "1". Through cmd, it removes voucher
            // details and vouchers dated up to one year before EndDate, then AccBalance rows whose
            // key falls at or before a cutoff derived from EndDate shifted back two years.
            SetSQLitePRAGMA(cmd);
            StringBuilder strSQL = new StringBuilder();
            try
            {
                // Removes details first, while their voucher headers still exist for the VoucherID
                // join that selects them by VoucherDate.
                strSQL.Append("DELETE FROM AccVoucherDetail" + AccStandard + " INNER JOIN  ");
                strSQL.Append(" AccVoucher" + AccStandard + "  ON AccVoucherDetail" + AccStandard + ".VoucherID = AccVoucher" + AccStandard + ".VoucherID");
                strSQL.Append(" WHERE VoucherDate <= DATETIME(@CloseDate, '-1 year') ");

                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@CloseDate", DateTime.Parse(EndDate));
                cmd.ExecuteNonQuery();
                strSQL.Remove(0, strSQL.Length);

                strSQL.Append(" DELETE  FROM AccVoucher" + AccStandard);
                strSQL.Append(" WHERE VoucherDate <= DATETIME(@CloseDate, '-1 year')");

                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@CloseDate", DateTime.Parse(EndDate));
                cmd.ExecuteNonQuery();
                strSQL.Remove(0, strSQL.Length);

                strSQL.Append(" DELETE  FROM AccBalance");
                strSQL.Append(" WHERE AccYM <= SUBSTR(strftime('%Y/%m/%d', date(@CloseDate, '-2 years')),111),1,4) + SUBSTR(strftime('%Y/%m/%d', date(@CloseDate, '-2 years')),6,2)");

                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@CloseDate", DateTime.Parse(EndDate));
                cmd.ExecuteNonQuery();
                strSQL.Remove(0, strSQL.Length);
            }
            catch (Exception err)
            {
                throw err;
            }
        }



        /// <summary>
        /// 進行保留盈餘歸戶整併與清除
        /// </summary>
        /// <param name="cmd"></param>
        private void InserAccumulatedBalance(SQLiteCommand cmd)
        {
            // Runs only on a first close of this standard. It sums next year's opening rows whose
            // item matches the acc3351, acc3352 or acc3353 code per department and stores the sum
            // as the acc3351 opening row. It then rebuilds the acc3351 department details and item
            // totals, and clears the acc3352 and acc3353 items. Because it reads next-year rows,
            // it must run after the steps that write them and before accYear is advanced.
            StringBuilder strSQL = new StringBuilder();
            SQLiteDataAdapter adp = new SQLiteDataAdapter();
            DataSet ds = new DataSet();
            string accYear = objUti.GetParValue("accYear");
            try
            {
                #region 進行保留盈餘歸戶
                strSQL.Remove(0, strSQL.Length);
                strSQL.Append(" SELECT AccYM,(SELECT ParValue from SetParameter where ParName='acc3351') as ItemID,DepNo,SUM(DebitAMT)as DAMT,SUM(CreditAMT)as CAMT,SUM(Balance)as Bal,AccountingStandard  ");
                strSQL.Append(" FROM AccBalance  ");

                // Uses a 6-character prefix when AccStandardNum is 2 and 4 characters otherwise,
                // compared directly with the parameter value.
                if (AccStandardNum != 2)
                {
                    strSQL.Append(" WHERE (substring(ItemID,1,4)=(SELECT ParValue from SetParameter where ParName='acc3351')  ");
                    strSQL.Append(" OR substring(ItemID,1,4)=(SELECT ParValue from SetParameter where ParName='acc3352') ");
                    strSQL.Append(" OR substring(ItemID,1,4)=(SELECT ParValue from SetParameter where ParName='acc3353'))");
                }
                else
                {
                    strSQL.Append(" WHERE (substring(ItemID,1,6)=(SELECT ParValue from SetParameter where ParName='acc3351')  ");
                    strSQL.Append(" OR substring(ItemID,1,6)=(SELECT ParValue from SetParameter where ParName='acc3352') ");
                    strSQL.Append(" OR substring(ItemID,1,6)=(SELECT ParValue from SetParameter where ParName='acc3353'))");
                }
                strSQL.Append(" AND AccYM=@Year||'00' ");
                strSQL.Append(" AND AccountingStandard=@AccountingStandard");
                // The WHERE clause fixes AccYM and AccountingStandard, so grouping yields one row
                // per department, each labelled with the acc3351 code.
                strSQL.Append(" Group by AccYM,DepNo,AccountingStandard");

                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.Clear();
                // Targets the next year's opening key, using accYear read at the start of the
                // method, before CreateDataset updates it.
                cmd.Parameters.AddWithValue("@Year", (Convert.ToInt32(accYear) + 1).ToString());
                cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                adp.SelectCommand = cmd;
                adp.Fill(ds);

                //- 進入AccBalance
                AccBalanceAddNew_ForAccumulated(cmd, ds);

                strSQL.Remove(0, strSQL.Length);
                // Deletes all acc3351 department details in this standard's detail table before
                // rebuilding them from ds, so the loop below starts from an empty set.
                strSQL.Append(" DELETE FROM AccItemDetail" + AccStandard + " where ItemID=(SELECT ParValue from SetParameter where ParName='acc3351') ");
                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.Clear();
                cmd.ExecuteNonQuery();


                // Keeps running totals across departments for the item row. Department A with DAMT
                // 100 and CAMT 40 plus department B with DAMT 0 and CAMT 70 give DBalance 100 and
                // CBalance 110.
                decimal iDAMT, iCAMT;
                iDAMT = 0;
                iCAMT = 0;
                //- 寫入會計科目明細
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    iDAMT = iDAMT + Convert.ToDecimal(dr["DAMT"]);
                    iCAMT = iCAMT + Convert.ToDecimal(dr["CAMT"]);

                    strSQL.Remove(0, strSQL.Length);
                    strSQL.Append(" select count(*) from   AccItemDetail" + AccStandard + " where ItemID=(SELECT ParValue from SetParameter where ParName='acc3351') AND DepNo=@DepNo ");
                    cmd.CommandText = strSQL.ToString();
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"]);

                    // Inserts a detail row when the department has no acc3351 detail row, and
                    // otherwise adds the amounts onto the existing one.
                    if (Convert.ToInt32(cmd.ExecuteScalar()) <= 0)
                    {
                        strSQL.Remove(0, strSQL.Length);
                        strSQL.Append("INSERT INTO AccItemDetail" + AccStandard + "(ItemID,DepNo,DBalance,CBalance) VALUES ((SELECT ParValue from SetParameter where ParName='acc3351'),@DepNo,@DBalance,@CBalance)");
                        cmd.CommandText = strSQL.ToString();
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"]);
                        cmd.Parameters.AddWithValue("@DBalance", Convert.ToDecimal(dr["DAMT"]));
                        cmd.Parameters.AddWithValue("@CBalance", Convert.ToDecimal(dr["CAMT"]));
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        strSQL.Remove(0, strSQL.Length);
                        strSQL.Append(" update AccItemDetail" + AccStandard + " set DBalance=DBalance+@DBalance,CBalance=CBalance+@CBalance  ");
                        strSQL.Append(" where ItemID=(SELECT ParValue from SetParameter where ParName='acc3351')  AND DepNo=@DepNo  ");

                        cmd.CommandText = strSQL.ToString();
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"]);
                        cmd.Parameters.AddWithValue("@DBalance", Convert.ToDecimal(dr["DAMT"]));
                        cmd.Parameters.AddWithValue("@CBalance", Convert.ToDecimal(dr["CAMT"]));
                        cmd.ExecuteNonQuery();
                    }
                }


                strSQL.Remove(0, strSQL.Length);
                // Overwrites the item row's previous DBalance and CBalance with the department
                // totals.
                strSQL.Append(" update AccItem" + AccStandard + " set DBalance=@DBalance,CBalance=@CBalance  ");
                strSQL.Append(" where ItemID=(SELECT ParValue from SetParameter where ParName='acc3351')   ");
                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@DBalance", Convert.ToDecimal(iDAMT));
                cmd.Parameters.AddWithValue("@CBalance", Convert.ToDecimal(iCAMT));
                cmd.ExecuteNonQuery();

                strSQL.Remove(0, strSQL.Length);
                // Collects next-year opening rows for items prefixed with acc3352 or acc3353,
                // whose amounts are already inside the acc3351 sums written above.
                strSQL.Append(" SELECT * FROM AccBalance ");

                if (AccStandardNum != 2)
                {
                    strSQL.Append(" WHERE (substring(ItemID,1,4)=(SELECT ParValue from SetParameter where ParName='acc3352') ");
                    strSQL.Append(" OR substring(ItemID,1,4)=(SELECT ParValue from SetParameter where ParName='acc3353'))");
                }
                else
                {
                    strSQL.Append(" WHERE (substring(ItemID,1,6)=(SELECT ParValue from SetParameter where ParName='acc3352') ");
                    strSQL.Append(" OR substring(ItemID,1,6)=(SELECT ParValue from SetParameter where ParName='acc3353'))");
                }
                strSQL.Append(" AND AccYM=@Year || '00' ");
                strSQL.Append(" AND AccountingStandard=@AccountingStandard");
                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@Year", (Convert.ToInt32(accYear) + 1).ToString());
                cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                adp.SelectCommand = cmd;
                // Uses a fresh DataSet so the earlier grouped rows stay out of this result,
                // because Fill would otherwise append to the first table.
                ds = new DataSet();
                adp.Fill(ds);

                SetSQLitePRAGMA(cmd);

                // For each row, clears that item's opening rows, all its department details and
                // its item balances. An ItemID appearing for several departments repeats the same
                // statements, which find nothing left the second time.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    strSQL.Remove(0, strSQL.Length);
                    strSQL.Append(" delete from AccBalance   ");
                    strSQL.Append(" WHERE ItemID =@ItemID ");
                    strSQL.Append(" AND AccYM=@Year ||'00' ");
                    strSQL.Append(" AND AccountingStandard=@AccountingStandard");
                    cmd.CommandText = strSQL.ToString();
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"].ToString());
                    cmd.Parameters.AddWithValue("@Year", (Convert.ToInt32(accYear) + 1).ToString());
                    cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                    cmd.ExecuteNonQuery();

                    strSQL.Remove(0, strSQL.Length);
                    strSQL.Append(" delete from AccItemDetail" + AccStandard + "  WHERE ItemID =@ItemID");
                    cmd.CommandText = strSQL.ToString();
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"].ToString());
                    cmd.ExecuteNonQuery();

                    strSQL.Remove(0, strSQL.Length);
                    strSQL.Append(" update AccItem" + AccStandard + " set DBalance=0,CBalance=0  ");
                    strSQL.Append(" where ItemID=@ItemID   ");
                    cmd.CommandText = strSQL.ToString();
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"].ToString());
                    cmd.ExecuteNonQuery();
                }
                #endregion
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 記錄年度結轉紀錄的函式
        /// 此函式有兩種用法:一為進行年度結轉呼叫，二為轉申報會計準則標準4回溯才會呼叫
        /// </summary>
        /// <param name="cmd">SQLite交易時的CommandObject</param>
        /// <param name="StartYear">開始年度</param>
        /// <param name="AccYear">年結年度</param>
        /// <param name="CloseDate">年結後結帳日</param>
        public void AddCloseAccountLog(SQLiteCommand cmd, string logEvent, string StartYear, string AccYear, string CloseDate, string DoneAccYear, string DoneCloseDate)
        {
            // Inserts one CloseAccountLog row through cmd, so it joins the caller's transaction.
            // Event holds logEvent, and DoneAccYear and DoneCloseDate hold the year and close date
            // after the close. Any failure is rethrown as a new Exception whose message starts
            // with AddCloseAccountLogFail: followed by the original message, and the original is
            // not attached as the inner exception.
            SetSQLitePRAGMA(cmd);
            try
            {
                StringBuilder sbrSql = new StringBuilder();
                sbrSql.Append(" INSERT INTO  CloseAccountLog");
                sbrSql.Append(" \t(Event ,StartYear ,AccYear ,CloseDate ,DoneAccYear ,DoneCloseDate ,Time ,LogUser ) ");
                sbrSql.Append(" VALUES");
                sbrSql.Append(" (@Event ,@StartYear ,@AccYear ,@CloseDate ,@DoneAccYear ,@DoneCloseDate ,@Time ,@LogUser )");
                cmd.CommandText = sbrSql.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@Event", logEvent);//執行的事件
                cmd.Parameters.AddWithValue("@StartYear", StartYear);//開始年度
                cmd.Parameters.AddWithValue("@AccYear", AccYear);//年結年度
                // Receives the previous close date, which CreateDataset passes as empty on a first
                // close. FindFirstCloseAccountData selects rows by that empty value.
                cmd.Parameters.AddWithValue("@CloseDate", CloseDate);//年結年度年結日
                cmd.Parameters.AddWithValue("@DoneAccYear", DoneAccYear);//年結後的年度
                cmd.Parameters.AddWithValue("@DoneCloseDate", DoneCloseDate);//年結後的最近日期
                // Time is the local clock at the moment of insert, bound as a DateTime.
                cmd.Parameters.AddWithValue("@Time", DateTime.Now);
                // Records the user name that SecUser.GetUserName returns at the moment of logging.
                cmd.Parameters.AddWithValue("@LogUser", SecUser.GetUserName());
                cmd.ExecuteNonQuery();
            }
            catch (Exception ae)
            {
                throw new Exception("AddCloseAccountLogFail:" + ae.Message);
            }
        }

    }
}
