/*
 * Moves accounting vouchers from staging tables into posted tables in SQL Server and applies them
 * to balances. Each database method builds its own SqlConnection from objDataObject's connection
 * string and closes it before returning. Transfer copies a temp voucher from
 * VoucMasterTemp/VoucDetailTemp into VoucMaster/VoucDetail under an ID from a stored procedure,
 * optionally adds a cash line, and stamps the temp rows with that ID; TransferBack clears those
 * stamps. VouPost applies an AccVoucher's lines through sp_UpdateBalance and marks the voucher
 * approved, and autoFundVou builds two-line AccVoucher entries from bank fund data. Dates passed
 * to the ID procedures use the year-minus-1911 "yyy-MM-dd" text that DateToString builds.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic; // For date and string functions like DateAndTime.Year and Strings.Format

namespace ACCPub
{
    /// <summary>
    /// Holds no open connection between calls; its only state is the three fields the constructor
    /// sets.
    /// </summary>
    public class AccDataHelper : DataObject
    {
        /// <summary>
        /// Supplies the parameter values VouPost reads through GetParValue.
        /// </summary>
        private Utility objUtility;
        /// <summary>
        /// Source of the ConnectionString for every SqlConnection created in this class.
        /// </summary>
        private ACCDAL.DataObject objDataObject;
        /// <summary>
        /// Account item for the balancing cash line that Transfer appends when VoucType is not "0".
        /// </summary>
        private string CashAccItemID;

        public AccDataHelper()
        {
            this.objUtility = new Utility();
            this.objDataObject = new ACCDAL.DataObject();
            this.CashAccItemID = "1111.0000";
        }

        /// <summary>
        /// Gets the next formal voucher ID for a date string in the format DateToString produces.
        /// The scalar is cast straight to string, so a null result (no row) comes back as null, and
        /// a DBNull value makes the cast throw InvalidCastException.
        /// </summary>
        public string GetVoucID(string dateValue)
        {
            SqlCommand sqlCmd;
            string sSql;

            var sqlCon = new SqlConnection(this.objDataObject.ConnectionString);
            sSql = "sp_GetNewAccVoucIDNew";
            sqlCmd = new SqlCommand(sSql, sqlCon);
            sqlCmd.CommandType = CommandType.StoredProcedure;
            // The date travels as text (up to 20 characters), so the caller must already have
            // formatted it the way the procedure expects.
            var pram = new SqlParameter("@VoucDate", SqlDbType.VarChar, 20);
            pram.Value = dateValue;
            sqlCmd.Parameters.Add(pram);

            try
            {
                // The finally block closes the connection even when Open or the procedure throws;
                // the exception still reaches the caller.
                sqlCon.Open();
                return (string)sqlCmd.ExecuteScalar();
            }
            finally
            {
                sqlCon.Close();
            }
        }

        /// <summary>
        /// Same steps as GetVoucID, but it calls sp_GetNewAccVoucIDforTemp to get an ID for a
        /// temporary voucher.
        /// </summary>
        public string GetVoucTempID(string dateValue)
        {
            SqlCommand sqlCmd;
            string sSql;

            var sqlCon = new SqlConnection(this.objDataObject.ConnectionString);
            sSql = "sp_GetNewAccVoucIDforTemp";
            sqlCmd = new SqlCommand(sSql, sqlCon);
            sqlCmd.CommandType = CommandType.StoredProcedure;
            var pram = new SqlParameter("@VoucDate", SqlDbType.VarChar, 20);
            pram.Value = dateValue;
            sqlCmd.Parameters.Add(pram);

            try
            {
                sqlCon.Open();
                return (string)sqlCmd.ExecuteScalar();
            }
            finally
            {
                sqlCon.Close();
            }
        }

        /// <summary>
        /// Formats the DateTime with DateToString and passes it to the string overload, so both
        /// overloads send the procedure the same text.
        /// </summary>
        public string GetVoucID(DateTime dateValue)
        {
            return GetVoucID(DateToString(dateValue));
        }

        public string GetVoucTempID(DateTime dateValue)
        {
            return GetVoucTempID(DateToString(dateValue));
        }

        /// <summary>
        /// Builds the year-minus-1911 date text with a two-digit month and day. Example: 2023-03-05
        /// gives 112, "03" and "05", which makes "112-03-05".
        /// </summary>
        public string DateToString(DateTime value)
        {
            string minguo, month, rtnValue;
            // The year is not padded: 2011 and later give three digits, 1912 to 2010 give one or
            // two, and years up to 1911 give zero or a negative number.
            minguo = (value.Year - 1911).ToString();
            month = value.Month.ToString();
            if (month.Length == 1)
            {
                month = "0" + month;
            }
            rtnValue = value.Day.ToString();
            if (rtnValue.Length == 1)
            {
                rtnValue = "0" + rtnValue;
            }
            // StringToDate reverses this format.
            return minguo + "-" + month + "-" + rtnValue;
        }

        /// <summary>
        /// Splits the text on '-' and adds 1911 to the first part. It then shifts the default
        /// DateTime (0001-01-01) to the target date. Example: "112-03-05" gives year 2023; adding
        /// 2022 years gives 2023-01-01, adding 2 months gives 2023-03-01, and adding 4 days gives
        /// 2023-03-05. Fewer than three parts throws IndexOutOfRangeException, and non-numeric
        /// parts throw FormatException.
        /// </summary>
        public DateTime StringToDate(string value)
        {
            string[] arryDate = value.Split('-');
            int year = Convert.ToInt32(arryDate[0]) + 1911;
            int month = Convert.ToInt32(arryDate[1]);
            int day = Convert.ToInt32(arryDate[2]);
            DateTime temp = new DateTime();
            // Months are added before days, so the day is still 1 when AddMonths runs and it never
            // clamps. A day past the month's end rolls forward: "112-02-30" gives 2023-03-02.
            temp = temp.AddYears(year - temp.Year);
            temp = temp.AddMonths(month - temp.Month);
            temp = temp.AddDays(day - temp.Day);
            return temp;
        }

        /// <summary>
        /// Posts one temp voucher as a formal voucher in one transaction. It inserts the VoucMaster
        /// header and a VoucDetail line for each detail row, adds a cash line unless VoucType is
        /// "0", and then sets TranVoucID on the temp header and on each temp detail item. It
        /// returns true only when the transaction commits. masterRow must hold VoucID (the temp
        /// ID), VoucDate, VoucDRAmount and VoucCRAmount.
        /// </summary>
        public bool Transfer(string VoucType, DataRow masterRow, DataRow[] detailRows)
        {
            string sVoucDesc = null;
            SqlCommand sqlCmd;
            SqlCommand sqlCmdM;
            SqlCommand sqlCmdU;
            SqlCommand sqlCmdU2;
            bool result = false;

            string sVoucUserNo = ACCDAL.WinAppHelper.GetCurrentUserNo;

            string sVoucTempID = Convert.ToString(masterRow["VoucID"]);
            string sVoucDate = Convert.ToString(masterRow["VoucDate"]);
            // The formal ID is requested before the duplicate check below, using the temp
            // voucher's date text unchanged.
            string sVoucID = this.GetVoucID(sVoucDate);
            int sVoucDRAmount = Convert.ToInt32(masterRow["VoucDRAmount"]);
            int sVoucCRAmount = Convert.ToInt32(masterRow["VoucCRAmount"]);

            var sqlCon = new SqlConnection(this.objDataObject.ConnectionString);

            // Duplicate guard, run on its own connection use before any write.
            var sqlCmd0 = new SqlCommand("select Status from VoucMasterTemp where VoucID=@VoucID ", sqlCon);
            sqlCmd0.Parameters.Add(new SqlParameter("@VoucID", SqlDbType.VarChar, 10)).Value = sVoucTempID;
            sqlCon.Open();
            // ExecuteScalar returns DBNull only when the temp row exists and its Status is NULL.
            // Any other result, including null when no temp row has this VoucID, is treated as
            // already transferred, and the method returns false.
            if (!(sqlCmd0.ExecuteScalar() is DBNull))
            {
                sqlCon.Close();
                MessageBox.Show("已重複拋轉日記帳", "訊息", MessageBoxButtons.OK);
                return false;
            }
            sqlCon.Close();

            // Header insert; the VoucTempID column links the formal voucher back to its temp
            // source, and TransferBack reads that link.
            sqlCmdM = new SqlCommand();
            sqlCmdM.Connection = sqlCon;
            sqlCmdM.CommandText = "INSERT INTO VoucMaster(VoucID, VoucDate, VoucDRAmount, VoucCRAmount, VoucType, VoucTempID, UserNo) " +
                "VALUES (@VoucID, @VoucDate, @VoucDRAmount, @VoucCRAmount, @VoucType, @VoucTempID, @UserNo)";
            sqlCmdM.Parameters.Add(new SqlParameter("@VoucID", SqlDbType.VarChar, 10, "VoucID"));
            sqlCmdM.Parameters.Add(new SqlParameter("@VoucDate", SqlDbType.VarChar, 20, "VoucDate"));
            sqlCmdM.Parameters.Add(new SqlParameter("@VoucDRAmount", SqlDbType.Int, 4, "VoucDRAmount"));
            sqlCmdM.Parameters.Add(new SqlParameter("@VoucCRAmount", SqlDbType.Int, 4, "VoucCRAmount"));
            sqlCmdM.Parameters.Add(new SqlParameter("@VoucType", SqlDbType.VarChar, 10, "VoucType"));
            sqlCmdM.Parameters.Add(new SqlParameter("@VoucTempID", SqlDbType.VarChar, 10, "VoucTempID"));
            sqlCmdM.Parameters.Add(new SqlParameter("@UserNo", SqlDbType.VarChar, 10, "UserNo"));

            sqlCmdM.Parameters["@VoucID"].Value = sVoucID;
            sqlCmdM.Parameters["@VoucDate"].Value = sVoucDate;
            // The header totals are written as zero; masterRow's totals are used only to size the
            // cash line.
            sqlCmdM.Parameters["@VoucDRAmount"].Value = 0;
            sqlCmdM.Parameters["@VoucCRAmount"].Value = 0;
            sqlCmdM.Parameters["@VoucType"].Value = VoucType;
            sqlCmdM.Parameters["@VoucTempID"].Value = sVoucTempID;
            sqlCmdM.Parameters["@UserNo"].Value = sVoucUserNo;

            // One detail insert command is reused for each line; only VoucID stays fixed, and the
            // rest of its parameters are reset per row.
            sqlCmdU = new SqlCommand();
            sqlCmdU.CommandText = "INSERT INTO VoucDetail (VoucID, VoucItem, AccItemID, DRAmount, CRAmount, Description, UserNo) " +
                "VALUES (@VoucID, @VoucItem, @AccItemID, @DRAmount, @CRAmount, @Description, @UserNo )";
            sqlCmdU.Connection = sqlCon;
            sqlCmdU.Parameters.Add(new SqlParameter("@VoucID", SqlDbType.VarChar, 10, "VoucID"));
            sqlCmdU.Parameters.Add(new SqlParameter("@VoucItem", SqlDbType.VarChar, 3, "VoucItem"));
            sqlCmdU.Parameters.Add(new SqlParameter("@AccItemID", SqlDbType.VarChar, 9, "AccItemID"));
            sqlCmdU.Parameters.Add(new SqlParameter("@DRAmount", SqlDbType.Int, 4, "DRAmount"));
            sqlCmdU.Parameters.Add(new SqlParameter("@CRAmount", SqlDbType.Int, 4, "CRAmount"));
            sqlCmdU.Parameters.Add(new SqlParameter("@Description", SqlDbType.VarChar, 40, "Description"));
            sqlCmdU.Parameters.Add(new SqlParameter("@UserNo", SqlDbType.VarChar, 10, "UserNo"));
            sqlCmdU.Parameters["@VoucID"].Value = sVoucID;

            sqlCmdU2 = new SqlCommand();
            sqlCmdU2.Connection = sqlCon;
            // The TranVoucID IS NULL condition makes this update match no row if the temp header
            // is already stamped, and that fails the transfer.
            sqlCmdU2.CommandText = "UPDATE VoucMasterTemp Set TranVoucID=@TranVoucID where VoucID=@VoucID AND TranVoucID IS NULL; ";
            sqlCmdU2.Parameters.Add(new SqlParameter("@VoucID", SqlDbType.VarChar, 10, "VoucID"));
            sqlCmdU2.Parameters.Add(new SqlParameter("@TranVoucID", SqlDbType.VarChar, 10, "TranVoucID"));
            sqlCmdU2.Parameters["@TranVoucID"].Value = sVoucID;
            sqlCmdU2.Parameters["@VoucID"].Value = sVoucTempID;

            sqlCmd = new SqlCommand();
            sqlCmd.Connection = sqlCon;
            // Stamps each temp detail item with the formal ID; VoucItem is set per row in the
            // second loop.
            sqlCmd.CommandText = "UPDATE VoucDetailTemp Set TranVoucID=@TranVoucID where VoucID=@VoucID AND VoucItem=@VoucItem ";
            sqlCmd.Parameters.Add(new SqlParameter("@VoucID", SqlDbType.VarChar, 10, "VoucID"));
            sqlCmd.Parameters.Add(new SqlParameter("@TranVoucID", SqlDbType.VarChar, 10, "TranVoucID"));
            sqlCmd.Parameters.Add(new SqlParameter("@VoucItem", SqlDbType.VarChar, 10, "VoucItem"));
            sqlCmd.Parameters["@TranVoucID"].Value = sVoucID;
            sqlCmd.Parameters["@VoucID"].Value = sVoucTempID;

            try
            {
                sqlCon.Open();
                // Every write below uses this one transaction, so nothing is kept unless the final
                // commit runs.
                SqlTransaction sqlTran = sqlCon.BeginTransaction();
                sqlCmdM.Transaction = sqlTran;

                if (sqlCmdM.ExecuteNonQuery() > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                    sqlTran.Rollback();
                }

                sqlCmdU.Transaction = sqlTran;
                int new_i = 0;
                for (int i = new_i; i <= detailRows.Length - 1; i++)
                {
                    // Item numbers, accounts, amounts and descriptions are copied from the detail
                    // rows as they are; UserNo comes from each row's ModUser column, not from the
                    // current user.
                    sqlCmdU.Parameters["@VoucItem"].Value = detailRows[i]["VoucItem"];
                    sqlCmdU.Parameters["@AccItemID"].Value = detailRows[i]["AccItemID"];
                    sqlCmdU.Parameters["@DRAmount"].Value = detailRows[i]["DRAmount"];
                    sqlCmdU.Parameters["@CRAmount"].Value = detailRows[i]["CRAmount"];
                    sqlCmdU.Parameters["@Description"].Value = detailRows[i]["Description"];
                    sqlCmdU.Parameters["@UserNo"].Value = detailRows[i]["ModUser"];
                    // Collects the descriptions with a leading separator, e.g. rows "A" and "B"
                    // give " ; A ; B".
                    sVoucDesc = sVoucDesc + " ; " + detailRows[i]["Description"].ToString().Trim();
                    if (sqlCmdU.ExecuteNonQuery() == 0)
                    {
                        result = false;
                        sqlTran.Rollback();
                        break;
                    }
                }

                // 與其他帳戶之關係銀行存款科目轉傳票
                if (VoucType != "0")
                {
                    // The cash line takes the next item number after the detail rows, e.g. 3 rows
                    // give "004".
                    sqlCmdU.Parameters["@VoucItem"].Value = (detailRows.Length + 1).ToString("00#");
                    sqlCmdU.Parameters["@AccItemID"].Value = CashAccItemID;
                    // For VoucType "1", cash is credited with the header's debit total; for any
                    // other type other than "0", cash is debited with the header's credit total.
                    if (VoucType == "1")
                    {
                        sqlCmdU.Parameters["@DRAmount"].Value = 0;
                        sqlCmdU.Parameters["@CRAmount"].Value = sVoucDRAmount;
                    }
                    else
                    {
                        sqlCmdU.Parameters["@DRAmount"].Value = sVoucCRAmount;
                        sqlCmdU.Parameters["@CRAmount"].Value = 0;
                    }
                    if (sVoucDesc.Length > 0)
                    {
                        // Drops the leading " ; " and wraps the rest: " ; A ; B" becomes "(A ;
                        // B)".
                        sVoucDesc = "(" + sVoucDesc.Substring(3) + ")";
                    }
                    if (sVoucDesc.Length > 40)
                    {
                        // Cut to 40 characters to fit the size of the @Description parameter.
                        sVoucDesc = sVoucDesc.Substring(0, 40);
                    }
                    sqlCmdU.Parameters["@Description"].Value = sVoucDesc;
                    sqlCmdU.Parameters["@UserNo"].Value = sVoucUserNo;
                    if (sqlCmdU.ExecuteNonQuery() == 0)
                    {
                        result = false;
                        sqlTran.Rollback();
                    }
                }

                sqlCmdU2.Transaction = sqlTran;
                if (sqlCmdU2.ExecuteNonQuery() == 0)
                {
                    result = false;
                    sqlTran.Rollback();
                }

                sqlCmd.Transaction = sqlTran;
                int new_k = 0;
                for (int k = new_k; k <= detailRows.Length - 1; k++)
                {
                    sqlCmd.Parameters["@VoucItem"].Value = detailRows[k]["VoucItem"];
                    if (sqlCmd.ExecuteNonQuery() == 0)
                    {
                        result = false;
                        sqlTran.Rollback();
                        break;
                    }
                }

                // Commits only when every step reported success, and then shows the formal voucher
                // ID to the user.
                if (result)
                {
                    sqlTran.Commit();
                    MessageBox.Show("拋轉傳票成功, 正式傳票編號為" + sVoucID, "訊息", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the try shows its message and makes the method return
                // false.
                result = false;
                MessageBox.Show(ex.Message, "訊息", MessageBoxButtons.OK);
            }
            finally
            {
                sqlCon.Close();
            }
            return result;
        }

        /// <summary>
        /// Reverses the stamps Transfer set on the temp voucher. masterRow comes from the formal
        /// voucher and must hold VoucTempID and VoucType. The formal VoucMaster and VoucDetail rows
        /// are left as they are. The method returns true when the temp header update touched at
        /// least one row.
        /// </summary>
        public bool TransferBack(DataRow masterRow, DataRow[] detailRows)
        {
            int sState = 0;
            SqlCommand sqlCmdMain;
            SqlCommand sqlCmdDetail;
            string sSql1, sSql2;

            var sqlCon = new SqlConnection(this.objDataObject.ConnectionString);

            string sTempID = Convert.ToString(masterRow["VoucTempID"]);

            // Clears both Status and tranVoucID, so the duplicate check in Transfer will accept
            // this temp voucher again.
            sSql1 = "UPDATE VoucMasterTemp SET Status=NULL, tranVoucID=NULL where VoucID=@VoucID; ";
            sqlCmdMain = new SqlCommand(sSql1, sqlCon);
            sqlCmdMain.Parameters.Add(new SqlParameter("@VoucID", SqlDbType.VarChar, 10)).Value = sTempID;

            sSql2 = "UPDATE VoucDetailTemp SET TranVoucID=NULL where VoucID=@VoucID " +
                "and VoucItem=@VoucItem ";

            sqlCmdDetail = new SqlCommand(sSql2, sqlCon);
            sqlCmdDetail.Parameters.Add(new SqlParameter("@VoucID", SqlDbType.VarChar, 10)).Value = sTempID;
            sqlCmdDetail.Parameters.Add(new SqlParameter("@VoucItem", SqlDbType.VarChar, 10, "VoucItem"));

            try
            {
                sqlCon.Open();
                SqlTransaction sqlTran = sqlCon.BeginTransaction();
                sqlCmdMain.Transaction = sqlTran;
                sState = sqlCmdMain.ExecuteNonQuery();

                // The detail stamps are cleared only when exactly one temp header row matched.
                if (sState == 1)
                {
                    sqlCmdDetail.Transaction = sqlTran;
                    int sDetailCnt;
                    // The value is the last index to clear. For type "0" every row is cleared. For
                    // other types the last row is taken to be the cash line Transfer appended,
                    // which has no temp counterpart, e.g. 4 rows clear indexes 0 to 2. This relies
                    // on detailRows being in item order.
                    if (masterRow["VoucType"].ToString() == "0")
                    {
                        sDetailCnt = detailRows.Length - 1;
                    }
                    else
                    {
                        sDetailCnt = detailRows.Length - 2;
                    }
                    int new_i = 0;
                    int sLength = sDetailCnt;
                    for (int i = new_i; i <= sLength; i++)
                    {
                        sqlCmdDetail.Parameters["@VoucItem"].Value = detailRows[i]["VoucItem"];
                        if (sqlCmdDetail.ExecuteNonQuery() == 0)
                        {
                            sqlTran.Rollback();
                            break;
                        }
                    }
                    sqlTran.Commit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "訊息", MessageBoxButtons.OK);
                return false;
            }
            finally
            {
                sqlCon.Close();
            }
            return sState > 0;
        }

        /// <summary>
        /// Posts an AccVoucher to the balances. It reads the lines from sp_GetVouNoPostData and
        /// calls sp_UpdateBalance once or more per line, then sets the voucher's Status to '2' with
        /// the approving user and time. All of this runs in one transaction. On commit it returns
        /// the user number in slot 0 and the approval time text in slot 1; slot 2 is never set, and
        /// every slot stays null when nothing is committed.
        /// </summary>
        public string[] VouPost(string VoucherID)
        {
            bool result = false;
            string sAssetItemID;
            string sDueToItemID;
            string sCurrentUserNo;
            DateTime sAppDate;
            string sMonth;
            string sYear;
            decimal sBal;
            DataSet sDataSet;
            DataView sDataView;
            DataRowView dr;
            string[] sResult = new string[3];

            var sqlCon = new SqlConnection(this.objDataObject.ConnectionString);
            SqlCommand sqlCmdU = new SqlCommand("sp_UpdateBalance", sqlCon);
            SqlCommand sqlCmd = new SqlCommand("sp_GetVouNoPostData", sqlCon);
            var sqlAdp = new SqlDataAdapter(sqlCmd);
            sDataSet = new DataSet();

            sAssetItemID = objUtility.GetParValue("acc1111");
            // The item that receives the extra postings below comes from the "acc3353" parameter.
            sDueToItemID = objUtility.GetParValue("acc3353");
            sCurrentUserNo = ACCDAL.WinAppHelper.GetCurrentUserNo;
            // One timestamp is both stored as AppDate and returned, so the caller sees the saved
            // value.
            sAppDate = DateTime.Now;

            sqlCmdU.CommandType = CommandType.StoredProcedure;
            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.Parameters.Add("@VouID", VoucherID);

            try
            {
                sqlCon.Open();
                // Fill opens no connection of its own here, because sqlCon is already open; the
                // transaction starts only after the read.
                sqlAdp.Fill(sDataSet);
                if (sDataSet.Tables[0] == null)
                {
                    result = false;
                }

                sDataView = sDataSet.Tables[0].DefaultView;
                SqlTransaction sqlTran = sqlCon.BeginTransaction();
                sqlCmdU.Transaction = sqlTran;

                foreach (DataRowView tempLoopVar_dr in sDataView)
                {
                    dr = tempLoopVar_dr;
                    // sMonth gets the four-digit year and sYear the two-digit month; they are
                    // passed as @Year and @Mon.
                    sMonth = Strings.Format(DateAndTime.Year(Convert.ToDateTime(dr["VoucherDate"])), "0000");
                    sYear = Strings.Format(DateAndTime.Month(Convert.ToDateTime(dr["VoucherDate"])), "00");
                    sBal = 0;

                    string sItemID1 = Strings.Left(Convert.ToString(dr["ItemID"]), 1);
                    // Items starting with 1, 2 or 3 keep debit minus credit as their balance
                    // change, and all others keep credit minus debit. Example: D 500, C 200 gives
                    // 300 for item "1101" and -300 for item "4101".
                    if (sItemID1 == "1" || sItemID1 == "2" || sItemID1 == "3")
                    {
                        sBal = Convert.ToDecimal(dr["DAmount"]) - Convert.ToDecimal(dr["CAmount"]);
                    }
                    else
                    {
                        sBal = Convert.ToDecimal(dr["CAmount"]) - Convert.ToDecimal(dr["DAmount"]);
                    }
                    // The procedure command is shared by every call, so its parameters are cleared
                    // before each set is added.
                    sqlCmdU.Parameters.Clear();

                    sqlCmdU.Parameters.Add("@Year", sMonth);
                    sqlCmdU.Parameters.Add("@Mon", sYear);

                    sqlCmdU.Parameters.Add("@ItemID", dr["ItemID"]);
                    sqlCmdU.Parameters.Add("@DepNo", dr["DepNo"]);
                    sqlCmdU.Parameters.Add("@DAMT", Convert.ToDecimal(dr["DAmount"]));
                    sqlCmdU.Parameters.Add("@CAMT", Convert.ToDecimal(dr["CAmount"]));
                    sqlCmdU.Parameters.Add("@Bal", sBal);

                    if (sqlCmdU.ExecuteNonQuery() > 0)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                        sqlTran.Rollback();
                    }

                    // An ordinal comparison means first characters "4" to "9" and letters qualify.
                    // Those lines also post their same amounts and balance to the item from
                    // "acc3353".
                    if (string.CompareOrdinal(Strings.Left(Convert.ToString(dr["ItemID"]), 1), "3") > 0)
                    {
                        sqlCmdU.Parameters.Clear();
                        sqlCmdU.Parameters.Add("@Year", sMonth);
                        sqlCmdU.Parameters.Add("@Mon", sYear);
                        sqlCmdU.Parameters.Add("@ItemID", sDueToItemID);
                        sqlCmdU.Parameters.Add("@DepNo", dr["DepNo"]);
                        sqlCmdU.Parameters.Add("@DAMT", Convert.ToDecimal(dr["DAmount"]));
                        sqlCmdU.Parameters.Add("@CAMT", Convert.ToDecimal(dr["CAmount"]));
                        sqlCmdU.Parameters.Add("@Bal", sBal);
                        if (sqlCmdU.ExecuteNonQuery() > 0)
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                            sqlTran.Rollback();
                        }
                    }

                    // Skipped for type "3", the type autoFundVou writes. Type "2" credits the item
                    // from "acc3353" with the line's debit, e.g. DAmount 500 gives CAMT 500 and
                    // Bal -500; other types debit it with the line's credit, and Bal equals
                    // CAmount.
                    if (dr["VoucherType"].ToString() != "3")
                    {
                        sqlCmdU.Parameters.Clear();
                        sqlCmdU.Parameters.Add("@Year", sMonth);
                        sqlCmdU.Parameters.Add("@Mon", sYear);
                        sqlCmdU.Parameters.Add("@ItemID", sDueToItemID);
                        sqlCmdU.Parameters.Add("@DepNo", dr["DepNo"]);
                        if (dr["VoucherType"].ToString() == "2")
                        {
                            sqlCmdU.Parameters.Add("@DAMT", decimal.Zero);
                            sqlCmdU.Parameters.Add("@CAMT", Convert.ToDecimal(dr["DAmount"]));
                            sBal = -Convert.ToDecimal(dr["DAmount"]);
                            sqlCmdU.Parameters.Add("@Bal", sBal);
                        }
                        else
                        {
                            sqlCmdU.Parameters.Add("@DAMT", Convert.ToDecimal(dr["CAmount"]));
                            sqlCmdU.Parameters.Add("@CAMT", decimal.Zero);
                            sqlCmdU.Parameters.Add("@Bal", Convert.ToDecimal(dr["CAmount"]));
                        }
                        if (sqlCmdU.ExecuteNonQuery() > 0)
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                            sqlTran.Rollback();
                        }
                    }
                }

                var sqlCmdM = new SqlCommand();
                sqlCmdM.Connection = sqlCon;
                // The approval update joins the same transaction, so the balances and the status
                // change commit together.
                sqlCmdM.CommandText = "UPDATE AccVoucher Set Status='2',AppUser=@AppUser,AppDate=@AppDate where VoucherID=@VoucherID; ";
                sqlCmdM.Parameters.Add(new SqlParameter("@VoucherID", SqlDbType.VarChar, 12, "VoucherID"));
                sqlCmdM.Parameters.Add(new SqlParameter("@AppUser", SqlDbType.VarChar, 10, "AppUser"));
                sqlCmdM.Parameters.Add(new SqlParameter("@AppDate", SqlDbType.DateTime, 8, "AppDate"));
                sqlCmdM.Parameters["@VoucherID"].Value = VoucherID;
                sqlCmdM.Parameters["@AppUser"].Value = sCurrentUserNo;
                sqlCmdM.Parameters["@Appdate"].Value = sAppDate;
                sqlCmdM.Transaction = sqlTran;
                if (sqlCmdM.ExecuteNonQuery() == 0)
                {
                    result = false;
                    sqlTran.Rollback();
                }

                if (result)
                {
                    // The return values are filled only after a successful commit.
                    sqlTran.Commit();
                    sResult[0] = sCurrentUserNo;
                    sResult[1] = sAppDate.ToString();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown in a message box and not thrown; the caller sees an array
                // that is all null.
                MessageBox.Show(ex.Message, "48");
            }
            finally
            {
                sqlCon.Close();
            }
            return sResult;
        }

        /// <summary>
        /// Creates one posted-ready AccVoucher for each row sp_GetFundData returns for the given
        /// fund. Each voucher gets a header, a debit line and a credit line, and then the BankFund
        /// record is updated to point at it. All rows share one transaction that is committed after
        /// the loop. The method returns the last voucher ID created, or null when there were no
        /// rows or an exception was shown.
        /// </summary>
        public string autoFundVou(string FundType, string FundID)
        {
            string sDrItemID;
            string sCrItemID;
            string sTempVoucherID = null;

            SqlCommand sqlCmd;

            var sqlCon = new SqlConnection(this.objDataObject.ConnectionString);
            sqlCmd = new SqlCommand("sp_GetFundData", sqlCon);
            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.Parameters.Add("@FundType", FundType);
            sqlCmd.Parameters.Add("@FundID", FundID);

            var sqlAdp = new SqlDataAdapter(sqlCmd);
            DataSet sDS = new DataSet();
            DataRowView drv;
            DataView mv;
            string sVoucherID;
            // Supplies each new voucher ID through AddID, based on the fund row's FundDate.
            VOU100 obj = new VOU100();

            try
            {
                sqlCon.Open();
                sqlAdp.Fill(sDS);
                if (sDS.Tables[0] == null)
                {
                    return Convert.ToString(string.IsNullOrEmpty(sTempVoucherID));
                }
                mv = sDS.Tables[0].DefaultView;
                SqlTransaction sqlTran = sqlCon.BeginTransaction();

                foreach (DataRowView tempLoopVar_drv in mv)
                {
                    drv = tempLoopVar_drv;

                    // IDs are generated one row at a time, inside the loop.
                    sVoucherID = obj.AddID(Convert.ToString(drv["FundDate"]));

                    // VoucherMaster
                    var sqlCmdM = new SqlCommand();
                    sqlCmdM.Connection = sqlCon;
                    sqlCmdM.CommandText = "INSERT INTO AccVoucher(VoucherID,VoucherDate,VoucherType,SysUser,SysDate,Amount,Source,Status)";
                    sqlCmdM.CommandText = sqlCmdM.CommandText + " VALUES (@VoucherID,@VoucherDate,@VoucherType,@SysUser,@SysDate,@Amount,@Source,@Status)";
                    sqlCmdM.Parameters.Add(new SqlParameter("@VoucherID", SqlDbType.VarChar, 12, "VoucherID"));
                    sqlCmdM.Parameters.Add(new SqlParameter("@VoucherDate", SqlDbType.DateTime, 8, "VoucherDate"));
                    sqlCmdM.Parameters.Add(new SqlParameter("@VoucherType", SqlDbType.VarChar, 1, "VoucherType"));
                    sqlCmdM.Parameters.Add(new SqlParameter("@SysUser", SqlDbType.VarChar, 10, "SysUser"));
                    sqlCmdM.Parameters.Add(new SqlParameter("@SysDate", SqlDbType.DateTime, 8, "SysDate"));
                    sqlCmdM.Parameters.Add(new SqlParameter("@Amount", SqlDbType.Decimal, 13, "Amount"));
                    sqlCmdM.Parameters.Add(new SqlParameter("@Source", SqlDbType.NVarChar, 50, "Source"));
                    sqlCmdM.Parameters.Add(new SqlParameter("@Status", SqlDbType.NVarChar, 1, "Status"));

                    // VoucherDetail
                    var sqlCmdD = new SqlCommand();
                    sqlCmdD.CommandText = "INSERT INTO AccVoucherDetail(VoucherID,SEQ,ItemID,DepNo,Notes,DAmount,CAmount,Number)";
                    sqlCmdD.CommandText = sqlCmdD.CommandText + " VALUES (@VoucherID,@SEQ,@ItemID,@DepNo,@Notes,@DAmount,@CAmount,@Number) ";
                    sqlCmdD.Connection = sqlCon;
                    sqlCmdD.Parameters.Add(new SqlParameter("@VoucherID", SqlDbType.VarChar, 12, "VoucherID"));
                    sqlCmdD.Parameters.Add(new SqlParameter("@SEQ", SqlDbType.Int, 4, "SEQ"));
                    sqlCmdD.Parameters.Add(new SqlParameter("@ItemID", SqlDbType.VarChar, 12, "ItemID"));
                    sqlCmdD.Parameters.Add(new SqlParameter("@DepNo", SqlDbType.VarChar, 10, "DepNo"));
                    sqlCmdD.Parameters.Add(new SqlParameter("@Notes", SqlDbType.VarChar, 200, "Notes"));
                    sqlCmdD.Parameters.Add(new SqlParameter("@DAmount", SqlDbType.Decimal, 13, ParameterDirection.Input, false, 28, 0, "DAmount", DataRowVersion.Current, null));
                    sqlCmdD.Parameters.Add(new SqlParameter("@CAmount", SqlDbType.Decimal, 13, ParameterDirection.Input, false, 28, 0, "CAmount", DataRowVersion.Current, null));
                    sqlCmdD.Parameters.Add(new SqlParameter("@Number", SqlDbType.VarChar, 12, "Number"));

                    sqlCmdM.Parameters["@VoucherID"].Value = sVoucherID;
                    sqlCmdM.Parameters["@VoucherDate"].Value = Convert.ToString(drv["FundDate"]);
                    // These vouchers are created with type "3" and status "1"; VouPost skips its
                    // extra "acc3353" posting for type "3".
                    sqlCmdM.Parameters["@VoucherType"].Value = "3";
                    sqlCmdM.Parameters["@SysUser"].Value = Convert.ToString(drv["SysUser"]);
                    sqlCmdM.Parameters["@SysDate"].Value = Convert.ToDateTime(drv["SysDate"]);
                    sqlCmdM.Parameters["@Amount"].Value = Convert.ToDecimal(drv["Amount"]);
                    sqlCmdM.Parameters["@Status"].Value = "1";

                    // For type "I" the ACItemID is debited and the ItemID credited; every other
                    // type reverses the two. The Source text names the deposit or withdrawal slip
                    // and appends the FundID.
                    if (Convert.ToString(drv["Type"]) == "I")
                    {
                        sqlCmdM.Parameters["@Source"].Value = "轉自銀行存款單-" + Convert.ToString(drv["FundID"]);
                        sDrItemID = Convert.ToString(drv["ACItemID"]);
                        sCrItemID = Convert.ToString(drv["ItemID"]);
                    }
                    else
                    {
                        sqlCmdM.Parameters["@Source"].Value = "轉自銀行提款單-" + Convert.ToString(drv["FundID"]);
                        sDrItemID = Convert.ToString(drv["ItemID"]);
                        sCrItemID = Convert.ToString(drv["ACItemID"]);
                    }
                    sqlCmdM.Transaction = sqlTran;

                    if (sqlCmdM.ExecuteNonQuery() == 0)
                    {
                        sqlTran.Rollback();
                    }

                    // Both lines carry the full Amount, so the voucher balances. Example: Amount
                    // 1000 gives line "001" with D 1000 and C 0, and line "002" with D 0 and C
                    // 1000.
                    short seq = 1;
                    sqlCmdD.Parameters["@VoucherID"].Value = sVoucherID;
                    // The text "001" is sent to an Int parameter, so it reaches SQL Server as the
                    // number 1.
                    sqlCmdD.Parameters["@SEQ"].Value = seq.ToString("00#");
                    sqlCmdD.Parameters["@ItemID"].Value = sDrItemID;
                    sqlCmdD.Parameters["@DepNo"].Value = Convert.ToString(drv["DepNo"]);
                    sqlCmdD.Parameters["@DAmount"].Value = Convert.ToDecimal(drv["Amount"]);
                    sqlCmdD.Parameters["@CAmount"].Value = 0;
                    sqlCmdD.Parameters["@Number"].Value = Convert.ToString(drv["FundID"]);
                    sqlCmdD.Parameters["@Notes"].Value = Convert.ToString(drv["Notes"]);
                    sqlCmdD.Transaction = sqlTran;

                    if (sqlCmdD.ExecuteNonQuery() == 0)
                    {
                        sqlTran.Rollback();
                    }

                    seq = 2;
                    sqlCmdD.Parameters["@VoucherID"].Value = sVoucherID;
                    sqlCmdD.Parameters["@SEQ"].Value = seq.ToString("00#");
                    sqlCmdD.Parameters["@ItemID"].Value = sCrItemID;
                    sqlCmdD.Parameters["@DepNo"].Value = Convert.ToString(drv["DepNo"]);
                    sqlCmdD.Parameters["@CAmount"].Value = Convert.ToDecimal(drv["Amount"]);
                    sqlCmdD.Parameters["@DAmount"].Value = 0;
                    sqlCmdD.Parameters["@Number"].Value = Convert.ToString(drv["FundID"]);
                    sqlCmdD.Parameters["@Notes"].Value = Convert.ToString(drv["Notes"]);
                    sqlCmdD.Transaction = sqlTran;

                    if (sqlCmdD.ExecuteNonQuery() == 0)
                    {
                        sqlTran.Rollback();
                    }

                    // Update Temp voucher id
                    var sqlCmdU = new SqlCommand();
                    sqlCmdU.Connection = sqlCon;
                    // The BankFund row is matched by the method's FundID and FundType arguments,
                    // not by values from the current data row.
                    sqlCmdU.CommandText = "UPDATE BankFund SET VoucherID=@VoucherID where FundID=@FundID AND Type = @FundType; ";
                    sqlCmdU.Parameters.Add(new SqlParameter("@VoucherID", SqlDbType.VarChar, 12, "VoucherID"));
                    sqlCmdU.Parameters.Add(new SqlParameter("@FundID", SqlDbType.VarChar, 12, "FundID"));
                    sqlCmdU.Parameters.Add(new SqlParameter("@FundType", SqlDbType.VarChar, 1, "Type"));
                    sqlCmdU.Parameters["@VoucherID"].Value = sVoucherID;
                    sqlCmdU.Parameters["@FundID"].Value = FundID;
                    sqlCmdU.Parameters["@FundType"].Value = FundType;
                    sqlCmdU.Transaction = sqlTran;

                    if (sqlCmdU.ExecuteNonQuery() == 0)
                    {
                        sqlTran.Rollback();
                    }

                    // When several rows come back, only the ID from the last one is returned.
                    sTempVoucherID = sVoucherID;
                }
                // With no data rows this commits an empty transaction, and sTempVoucherID stays
                // null.
                sqlTran.Commit();
                return sTempVoucherID;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "48");
                return null;
            }
            finally
            {
                sqlCon.Close();
            }
        }

        public void BankAccountBal(DataView dv)
        {
            SqlCommand sqlCmd;
            var sqlCon = new SqlConnection(this.objDataObject.ConnectionString);
            sqlCmd = new SqlCommand("sp_BankAccountBal", sqlCon);
            DataRowView sbdr;
            int icount = 0;

            try
            {
                sqlCmd.CommandType = CommandType.StoredProcedure;
                sqlCon.Open();
                foreach (DataRowView tempLoopVar_sbdr in dv)
                {
                    sbdr = tempLoopVar_sbdr;
                    if (Convert.ToString(sbdr["AccountID"]) != "")
                    {
                        // The procedure command is reused for each row, so its parameters are
                        // cleared before each call.
                        sqlCmd.Parameters.Clear();
                        sqlCmd.Parameters.Add("@Kind", Convert.ToString(sbdr["Type"]));
                        sqlCmd.Parameters.Add("@AccountID", Convert.ToString(sbdr["AccountID"]));
                        sqlCmd.Parameters.Add("@Amount", Convert.ToDecimal(sbdr["Amount"]));
                        icount = (sqlCmd.ExecuteNonQuery() >= 1) ? -1 : 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "48");
            }
            // Closing after the try/catch runs on both the normal path and the caught-exception
            // path.
            sqlCon.Close();
        }
    }
}
