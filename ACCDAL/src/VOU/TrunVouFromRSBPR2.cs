/*
 * Lists source documents for one customer or supplier from a SQL Server database, keeps only those
 * not yet turned into vouchers, and writes a finished voucher into a SQLite database. The set-only
 * properties (No, BegDate, EndDate, BegID, EndID, stype) fill private fields that CreateDataSet
 * reads, so they must be assigned before it is called; any left unset keep the defaults declared
 * on the fields. CreateDataSet chooses one of eight queries by CurrType, drops documents whose ID
 * already appears as a TrunNo, and returns the survivors in a table named MasterData. For payment
 * and receipt documents it first runs FilterPayAndReceiveData. RunAddData then inserts the voucher
 * header, its detail lines and the TrunVou link rows in one SQLite transaction, and the other
 * overrides return true without doing anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Text;
using System.Linq;
using ACCBLL;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCDAL.VOU
{
    /// <summary>
    /// 轉入表身為零的銷售沖帳資料及小修
    /// </summary>
    public class TrunVouFromRSBPR2 : TrunVouBase
    {
        /// <summary>
        /// Used only in RunAddData, where each inserted TrunVou row reads the AccountingStandard
        /// parameter through it.
        /// </summary>
        Utility objUti = new Utility();

        /// <summary>
        /// 客戶廠商代號
        /// </summary>
        public string No { set { mNo = value; } }

        /// <summary>
        /// 起始日期
        /// </summary>
        public string BegDate
        {
            set
            {
                // On a parse failure only a warning is shown and nothing is thrown; mstrBegDate
                // keeps its previous value.
                if (!Parser.ParseStringToMinDateString(value, ref mstrBegDate))
                {
                    // The parser's last error text is appended so the user sees why the date was
                    // rejected; CreateDataSet later passes the kept value to DateTime.Parse.
                    IFMessage.Show("於轉換起始日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK,
                        IFMessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 截止日期
        /// </summary>
        public string EndDate
        {
            set
            {
                // Same as BegDate: a failure only warns and keeps the previous value.
                if (!Parser.ParseStringToMaxDateString(value, ref mstrEndDate))
                {
                    IFMessage.Show("於轉換截止日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK,
                        IFMessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 起始單號
        /// </summary>
        public string BegID { set { mBegID = value; } }

        /// <summary>
        /// 截止單號
        /// </summary>
        public string EndID { set { mEndID = value + '\xFF'; } }

        /// <summary>
        /// 類型
        /// </summary>
        public int stype { set { sType = value; } }

        /// <summary>
        /// Maps the numeric type code set through stype onto iType: 1 ExRepair, 2 Repair, 3
        /// Purchase, 4 PurchaseReturn, 5 Delivery, 6 DeliveryReturn, 7 AccountPayable, 8
        /// AccountReceivable; any other code gives None. RepairDelivery and RepairDeliveryReturn
        /// are never produced by this mapping.
        /// </summary>
        public iType CurrType
        {
            get
            {

                switch (sType)
                {
                    case 1:
                        return iType.ExRepair;
                    case 2:
                        return iType.Repair;
                    case 3:
                        return iType.Purchase;
                    case 4:
                        return iType.PurchaseReturn;
                    case 5:
                        return iType.Delivery;
                    case 6:
                        return iType.DeliveryReturn;
                    case 7:
                        return iType.AccountPayable;
                    case 8:
                        return iType.AccountReceivable;
                    default:
                        return iType.None;
                }
            }
        }
        /// <summary>
        /// The integer value of each member does not equal its stype code (Repair is 1 here but
        /// code 2), so code that needs the code must go through sType, not a cast of this enum.
        /// </summary>
        public enum iType
        {
            None,
            Repair,
            ExRepair,
            Purchase,
            PurchaseReturn,
            Delivery,
            DeliveryReturn,
            AccountPayable,
            AccountReceivable,
            RepairDelivery,
            RepairDeliveryReturn
        }

        /// <summary>
        /// Compared with plain equality in every query and, unlike the date and ID bounds, it has
        /// no "empty means all" clause, so an unset value matches only rows whose customer or
        /// supplier column equals the empty string.
        /// </summary>
        private string mNo = "";
        /// <summary>
        /// Together with mstrEndDate the default range covers the whole MinDateYear year; both
        /// strings must stay parseable by DateTime.Parse in CreateDataSet.
        /// </summary>
        private string mstrBegDate = ACCBLL.Parser.MinDateYear + "/1/1";
        private string mstrEndDate = ACCBLL.Parser.MinDateYear + "/12/31";
        private string mBegID = "";
        /// <summary>
        /// Stays empty, and so disables the upper ID bound, only while EndID is never assigned. The
        /// EndID setter appends the character '\xFF', so with a collation where that character
        /// sorts after letters and digits an entered "P100" becomes "P100\xFF" and still admits IDs
        /// that start with "P100", such as "P1005". Assigning an empty EndID stores just "\xFF"
        /// rather than an empty string.
        /// </summary>
        private string mEndID = "";
        /// <summary>
        /// Default code 1 selects ExRepair through CurrType.
        /// </summary>
        private int sType = 1;

        /// <summary>
        /// Everything this class uses from the connection (TrunVouConnectionString,
        /// ConnectionString, Conn, AccStandard, GetTrunVouData) is reached through the base class.
        /// </summary>
        public TrunVouFromRSBPR2(TrunVouConnection conn) : base(conn)
        {
        }

        /// <summary>
        /// Runs two SQL Server queries into one DataSet: first the TrunVou rows of the current type
        /// as CheckOldData, then the source documents as NotFilterData. It then filters in memory
        /// and returns a new DataSet holding only MasterData. Query failures surface as exceptions
        /// prefixed GetBillDataError and filtering failures as exceptions prefixed FilterDataError.
        /// </summary>
        public override DataSet CreateDataSet()
        {
            var myDataSet = new DataSet();
            DataSet dsFill = new DataSet();
            SqlConnection myConnection = new SqlConnection(TrunVouConnectionString);
            SqlCommand myCommand;
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            StringBuilder strSQL = new StringBuilder();
            try
            {
                myConnection.Open();
                myCommand = new SqlCommand();
                myCommand.Connection = myConnection;
                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                strSQL.Remove(0, strSQL.Length);
                strSQL.Append("SELECT * From TrunVou where TrunType = @TrunType");
                myCommand = new SqlCommand(strSQL.ToString(), myConnection);
                // For each handled type the TrunType value equals the stype code, for example
                // DeliveryReturn gives 6, so CheckOldData holds only the link rows of the document
                // kind being listed.
                switch (this.CurrType)
                {
                    case iType.ExRepair:
                        myCommand.Parameters.AddWithValue("@TrunType", 1);
                        break;
                    case iType.Repair:
                        myCommand.Parameters.AddWithValue("@TrunType", 2);
                        break;
                    case iType.Purchase:
                    case iType.PurchaseReturn:
                        myCommand.Parameters.AddWithValue("@TrunType", CurrType == iType.PurchaseReturn ? 4 : 3);
                        break;
                    case iType.Delivery:
                    case iType.DeliveryReturn:
                        myCommand.Parameters.AddWithValue("@TrunType", CurrType == iType.DeliveryReturn ? 6 : 5);
                        break;
                    case iType.AccountPayable:
                        myCommand.Parameters.AddWithValue("@TrunType", 7);
                        break;
                    case iType.AccountReceivable:
                        myCommand.Parameters.AddWithValue("@TrunType", 8);
                        break;

                }
                dataAdapter.SelectCommand = myCommand;
                // Filled first, so CheckOldData becomes Tables[0] and NotFilterData Tables[1]; the
                // filtering block reads NotFilterData by index 1 and relies on this order.
                dataAdapter.Fill(myDataSet, "CheckOldData");
                switch (this.CurrType)
                {
                    // Outsourced repair documents qualify only when SumSaleAMT is positive and
                    // SumAMT equals TempAMT, and they are matched on SupplierID.
                    case iType.ExRepair://維修沖帳
                        strSQL.Remove(0, strSQL.Length);
                        strSQL.Append("SELECT A.ExRepairNo AS ID,A.ExRepairDate AS xDate,A.SumAMT AS Amount,A.SumTax AS Tax,A.SumSaleAMT AS Total ");
                        strSQL.Append("FROM ExRepairMaster A ");
                        strSQL.Append("WHERE A.SumSaleAMT>0 AND A.SumAMT = A.TempAMT ");
                        strSQL.Append("AND A.SupplierID = @No ");
                        // CONVERT style 111 yields "yyyy/mm/dd", which is compared with the
                        // datetime @EndDate after implicit conversion, so the record's time of day
                        // is dropped and any time on the end date passes when @EndDate falls on
                        // that day.
                        strSQL.Append("AND (A.ExRepairDate >= @BegDate OR @BegDate ='') And( CONVERT(VARCHAR(12),A.ExRepairDate  , 111) <= @EndDate OR @EndDate ='') ");
                        strSQL.Append("AND (A.ExRepairNo >= @BegID OR @BegID = '') And (A.ExRepairNo <= @EndID OR @EndID = '') ");
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@No", mNo);
                        // DateTime.Parse throws on an unparseable stored string; the catch below
                        // rewraps that as GetBillDataError.
                        myCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                        myCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                        myCommand.Parameters.AddWithValue("@BegID", mBegID);
                        myCommand.Parameters.AddWithValue("@EndID", mEndID);
                        break;
                    case iType.Repair://維修
                        strSQL.Remove(0, strSQL.Length);
                        strSQL.Append("SELECT A.RepairNo AS ID,A.RepairDate AS xDate,A.Amount,A.ValueAddTax AS Tax,A.SubTotal AS Total ");
                        // Only the Repair query adds SumRepair and SumReturnFee, so MasterData has
                        // two more columns for this type than for the other sales and purchase
                        // types.
                        strSQL.Append(",SumRepair,SumReturnFee ");
                        strSQL.Append(" FROM RepairMaster A ");
                        // Repair documents are selected on AccountReceivable > 0 and CustomerID,
                        // where the other document kinds test SubTotal or balances.
                        strSQL.Append("WHERE A.AccountReceivable > 0 ");
                        strSQL.Append("AND A.CustomerID = @No ");
                        strSQL.Append("AND (A.RepairDate >= @BegDate OR @BegDate ='') And( CONVERT(VARCHAR(12), A.RepairDate , 111) <= @EndDate OR @EndDate ='') ");
                        strSQL.Append("AND (A.RepairNo >= @BegID OR @BegID= '') And (A.RepairNo <= @EndID OR @EndID = '') ");
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@No", this.mNo);
                        myCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(this.mstrBegDate));
                        myCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(this.mstrEndDate));
                        myCommand.Parameters.AddWithValue("@BegID", this.mBegID);
                        myCommand.Parameters.AddWithValue("@EndID", mEndID);
                        break;
                    case iType.Purchase:
                    case iType.PurchaseReturn://進貨退出
                        strSQL.Remove(0, strSQL.Length);
                        strSQL.Append("SELECT A.PurchaseID AS ID,A.PurchaseDate AS xDate,A.Amount,A.ValueAddTax AS Tax,A.SubTotal AS Total ");
                        strSQL.Append("FROM PurchaseMaster A ");
                        strSQL.Append("WHERE A.PurchaseProperty = @PurchaseProperty ");
                        strSQL.Append("AND A.SupplierID = @No ");
                        strSQL.Append("AND (A.PurchaseDate >= @BegDate OR @BegDate ='') And( CONVERT(VARCHAR(12),A.PurchaseDate  , 111) <= @EndDate OR @EndDate ='') ");
                        strSQL.Append("AND (A.PurchaseID >= @BegID OR @BegID = '') And (A.PurchaseID <= @EndID OR @EndID = '') ");
                        strSQL.Append("AND A.SubTotal > 0 ");
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@No", mNo);
                        myCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                        myCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                        myCommand.Parameters.AddWithValue("@BegID", mBegID);
                        myCommand.Parameters.AddWithValue("@EndID", mEndID);
                        // The same PurchaseMaster query serves both purchase types;
                        // PurchaseProperty 2 selects returns and 1 ordinary purchases.
                        myCommand.Parameters.AddWithValue("@PurchaseProperty", CurrType == iType.PurchaseReturn ? 2 : 1);
                        break;
                    case iType.Delivery:
                    case iType.DeliveryReturn://出貨退出
                        strSQL.Remove(0, strSQL.Length);
                        strSQL.Append("SELECT A.DeliveryID AS ID,A.DeliveryDate AS xDate,A.Amount,A.ValueAddTax AS Tax,A.SubTotal AS Total ");
                        strSQL.Append(" FROM DeliveryMaster A ");
                        strSQL.Append("WHERE A.DeliveryProperty = @DeliveryProperty ");
                        strSQL.Append("AND A.CustomerID = @No ");
                        strSQL.Append("AND (A.DeliveryDate >= @BegDate OR @BegDate ='') And( CONVERT(VARCHAR(12), A.DeliveryDate , 111) <= @EndDate OR @EndDate ='') ");
                        strSQL.Append("AND (A.DeliveryID >= @BegID OR @BegID= '') And (A.DeliveryID <= @EndID OR @EndID = '') ");
                        strSQL.Append("AND A.SubTotal > 0 ");
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@No", mNo);
                        myCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                        myCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                        myCommand.Parameters.AddWithValue("@BegID", mBegID);
                        myCommand.Parameters.AddWithValue("@EndID", mEndID);
                        // As with purchases, DeliveryProperty 2 selects returns and 1 ordinary
                        // deliveries from DeliveryMaster.
                        myCommand.Parameters.AddWithValue("@DeliveryProperty", CurrType == iType.DeliveryReturn ? 2 : 1);
                        break;
                    case iType.AccountPayable:
                        strSQL.Remove(0, strSQL.Length);
                        // Amount and TotalBalance both carry TotalBalance. Prepaid is split by
                        // PrepaidType into PrepA, PrepB and PrepC so at most one of them is
                        // nonzero. SBPAmount and RSBPAmount sum the Balance of the two detail
                        // tables and fall back to 0 when no detail rows exist. These column names
                        // are the ones FilterPayAndReceiveData reads.
                        strSQL.Append("SELECT A.PaymentID AS ID,A.PayDate AS xDate,A.TotalBalance as Amount,A.PayCash AS Cash,A.PayCheck AS aCheck,A.Discount,A.Remittance,A.PayElse AS [Else],A.TotalBalance,A.PrepaidType AS PrepType, ");
                        strSQL.Append("(CASE PrepaidType WHEN 0 THEN A.Prepaid ELSE 0 END) AS PrepA,");
                        strSQL.Append("(CASE PrepaidType WHEN 1 THEN A.Prepaid ELSE 0 END) AS PrepB,");
                        strSQL.Append("(CASE PrepaidType WHEN 2 THEN A.Prepaid ELSE 0 END) AS PrepC,");
                        strSQL.Append("ISNULL((SELECT SUM(Balance) FROM AccountPayableDetail WHERE AccountPayableDetail.PaymentID = A.PaymentID),0) AS SBPAmount, ");
                        strSQL.Append("ISNULL((SELECT SUM(Balance) FROM AccountPayableFinishDetail WHERE AccountPayableFinishDetail.PaymentID = A.PaymentID),0) AS RSBPAmount ");
                        strSQL.Append("FROM AccountPayableMaster A ");
                        strSQL.Append("WHERE A.SupplierID = @No ");
                        // Excluded here: negative Prepaid, zero TotalBalance with no positive type
                        // 0 or 1 Prepaid, a positive balance carrying type 2 Prepaid, and a
                        // negative balance carrying type 1 Prepaid. Example: TotalBalance 0,
                        // PrepaidType 1, Prepaid 200 passes; the same row with PrepaidType 2 is
                        // dropped.
                        strSQL.Append("AND NOT(A.Prepaid < 0) ");
                        strSQL.Append("AND (A.TotalBalance <> 0 OR (A.PrepaidType<>2 AND A.Prepaid >0)) ");
                        strSQL.Append("AND NOT (A.PrepaidType = 2 AND A.Prepaid <> 0 AND A.TotalBalance > 0) ");
                        strSQL.Append("AND NOT (A.PrepaidType = 1 AND A.Prepaid <> 0 AND A.TotalBalance < 0) ");
                        strSQL.Append("AND (A.PayDate>= @BegDate OR @BegDate = '') And (CONVERT(VARCHAR(12), A.PayDate, 111) <= @EndDate OR @EndDate = '') ");
                        strSQL.Append("AND (A.PaymentID >= @BegID OR @BegID = '') And (A.PaymentID <= @EndID OR @EndID = '')");
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@No", mNo);
                        myCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                        myCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                        myCommand.Parameters.AddWithValue("@BegID", mBegID);
                        myCommand.Parameters.AddWithValue("@EndID", mEndID);
                        break;
                    case iType.AccountReceivable:
                        strSQL.Remove(0, strSQL.Length);
                        // Mirrors the payable query with receipt columns aliased to the same names
                        // (Cash, aCheck, Else, PrepType, PrepA to PrepC), so one in-memory filter
                        // handles both.
                        strSQL.Append("SELECT A.ReceiveID AS ID,A.ReceiveDate AS xDate,A.TotalBalance as Amount,A.ReceiveCash AS Cash,A.ReceiveCheck AS aCheck,A.Discount,A.Remittance,A.ReceiveElse AS [Else],A.TotalBalance,A.ReceiveType AS PrepType, ");
                        strSQL.Append("(CASE ReceiveType WHEN 0 THEN A.Advance ELSE 0 END) AS PrepA,");
                        strSQL.Append("(CASE ReceiveType WHEN 1 THEN A.Advance ELSE 0 END) AS PrepB,");
                        strSQL.Append("(CASE ReceiveType WHEN 2 THEN A.Advance ELSE 0 END) AS PrepC,");
                        strSQL.Append("ISNULL((SELECT SUM(Balance) FROM AccountReceivableDetail WHERE AccountReceivableDetail.ReceiveID = A.ReceiveID),0) AS SBPAmount, ");
                        strSQL.Append("ISNULL((SELECT SUM(Balance) FROM AccountReceiveFinishDetail WHERE AccountReceiveFinishDetail.ReceiveID = A.ReceiveID),0) AS RSBPAmount ");
                        strSQL.Append("FROM AccountReceivableMaster A ");
                        strSQL.Append("WHERE A.CustomerID = @No ");
                        strSQL.Append("AND NOT(A.Advance < 0) ");
                        strSQL.Append("AND (A.TotalBalance <> 0 OR (A.ReceiveType<>2 AND A.Advance >0)) ");
                        strSQL.Append("AND NOT (A.ReceiveType = 2 AND A.Advance <> 0 AND A.TotalBalance > 0) ");
                        strSQL.Append("AND NOT (A.ReceiveType = 1 AND A.Advance <> 0 AND A.TotalBalance < 0) ");
                        strSQL.Append("AND (A.ReceiveDate>= @BegDate OR @BegDate = '') And (CONVERT(VARCHAR(12), A.ReceiveDate, 111) <= @EndDate OR @EndDate = '') ");
                        strSQL.Append("AND (A.ReceiveID >= @BegID OR @BegID = '') And (A.ReceiveID <= @EndID OR @EndID = '')");
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@No", mNo);
                        myCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                        myCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                        myCommand.Parameters.AddWithValue("@BegID", mBegID);
                        myCommand.Parameters.AddWithValue("@EndID", mEndID);
                        break;
                }

                // Only the text is replaced; the parameters added in the chosen case stay on the
                // command.
                myCommand.CommandText = strSQL.ToString();
                myDataAdapter.SelectCommand = myCommand;
                myDataAdapter.Fill(myDataSet, "NotFilterData");
                myDataAdapter.Dispose();
                myCommand.Dispose();
            }
            catch (Exception ex)
            {
                // Only the original message is kept, behind the GetBillDataError prefix.
                throw new Exception("GetBillDataError:" + ex.Message);
            }

            // The rest of the method works on the in-memory tables, so the connection is no longer
            // needed.
            myConnection.Close();
            myConnection.Dispose();

            //過濾資料
            try
            {
                // Index 1 is NotFilterData because CheckOldData was filled first.
                DataTable dtNotFilterData = myDataSet.Tables[1];
                if (CurrType == iType.AccountPayable || CurrType == iType.AccountReceivable)
                {
                    // Removes payment and receipt rows in place before the ID matching below.
                    FilterPayAndReceiveData(ref dtNotFilterData);
                }
                // Clones copy the schema without rows, so when a LINQ pass leaves nothing the
                // result is still an empty table with the right columns.
                var dtCopyNotFilterData = dtNotFilterData.Clone();
                var dtFilterData = dtNotFilterData.Clone();

                //取得Filter後的TrunVou資料
                DataTable dtFilterTrunVouData = GetTrunVouData(this.sType.ToString());

                //先Filter出Old Trun的資料
                var rowsOld = (from rowold in dtNotFilterData.AsEnumerable()
                               where !myDataSet.Tables["CheckOldData"].AsEnumerable().Any(rowB => rowold.Field<string>("ID") == rowB.Field<string>("TrunNo"))
                               select rowold);
                // CopyToDataTable throws on an empty sequence, hence the Any check; when every row
                // is already in CheckOldData the empty clone is carried on and MasterData ends up
                // empty.
                if (rowsOld.Any())
                {
                    dtCopyNotFilterData = rowsOld.CopyToDataTable<DataRow>();
                }
                // Second pass against GetTrunVouData called with the stype code as text (for
                // example "5"); a row survives only if its ID matches no TrunNo in either table.
                // Both comparisons read ID and TrunNo as strings.
                var rows = (from rowA in dtCopyNotFilterData.AsEnumerable()
                            where !dtFilterTrunVouData.AsEnumerable().Any(rowB => rowA.Field<string>("ID") == rowB.Field<string>("TrunNo"))
                            select rowA);
                if (rows.Any())
                {
                    dtFilterData = rows.CopyToDataTable<DataRow>();
                }
                // The returned DataSet holds only this table; CheckOldData and NotFilterData are
                // not returned.
                dtFilterData.TableName = "MasterData";
                dsFill.Tables.Add(dtFilterData);
            }
            catch (Exception ex)
            {
                throw new Exception("FilterDataError: " + ex.Message);
            }
            return dsFill;
        }

        /// <summary>
        /// 過濾應付/應收沖帳資料，移除收付金額與單頭合計不符的單据
        /// </summary>
        /// <param name="dtNotFilterData"></param>
        private void FilterPayAndReceiveData(ref DataTable dtNotFilterData)
        {
            // Keeps a payment or receipt only when its payment columns agree with its header
            // total. Positive totals need non-negative payments and any remainder covered by type
            // 1 PrepB; negative totals need non-positive payments and an exact zero after adding
            // type 2 PrepC; zero totals need all five payments to be zero. Any failure is rethrown
            // with the FilterPayAndReceiveDataError prefix.
            try
            {
                //單頭金額
                var rowsRemove = new List<DataRow>();
                // Rows are only collected while looping, because removing from Rows during the
                // foreach would break the enumeration.
                foreach (DataRow row in dtNotFilterData.Rows)
                {
                    // Convert.ToDecimal throws on a DBNull column value, which ends the whole
                    // filter through the catch below.
                    decimal dMasterSum = Convert.ToDecimal(row["TotalBalance"]);     //單頭合計
                    decimal dPayCash = Convert.ToDecimal(row["Cash"]);               //現金
                    decimal dPayCheck = Convert.ToDecimal(row["aCheck"]);            //支票
                    decimal dDiscount = Convert.ToDecimal(row["Discount"]);          //折扣
                    decimal dRemittance = Convert.ToDecimal(row["Remittance"]);      //匯款
                    decimal dElse = Convert.ToDecimal(row["Else"]);                  //其他
                    decimal dPrepaidA = Convert.ToDecimal(row["PrepA"]);             //預付貨款
                    decimal dPrepaidB = Convert.ToDecimal(row["PrepB"]);             //預付沖帳
                    decimal dPrepaidC = Convert.ToDecimal(row["PrepC"]);             //預付溢付
                    int iPrepaidType = Convert.ToInt32(row["PrepType"]);

                    //檢查單頭
                    if (dMasterSum > 0)
                    {
                        //檢查是否支出有任一項為負值
                        if (dPayCash < 0 || dPayCheck < 0 || dDiscount < 0 || dRemittance < 0 || dElse < 0)
                        {
                            // A positive total with any negative payment item is dropped, whatever
                            // the balance.
                            rowsRemove.Add(row);
                        }
                        else
                        {
                            // Example: TotalBalance 1000 with Cash 600 and Remittance 0 leaves
                            // dBalance 400; Cash 1100 would give -100 and drop the row, and an
                            // exact 1000 gives 0 and keeps it.
                            decimal dBalance = dMasterSum - (dPayCash + dPayCheck + dDiscount + dRemittance + dElse);

                            //過濾待沖款已經被沖帳完的單据
                            if (dBalance < 0)
                            {
                                rowsRemove.Add(row);
                            }
                            else if (dBalance > 0)
                            {
                                //單頭待沖帳金額大於零
                                if (iPrepaidType == 1) //0 => 預付貨款 1 => 依帳款 2 => 溢付款
                                {
                                    // With dBalance 400 and PrepaidType 1, PrepB 400 or more keeps
                                    // the row and PrepB 300 drops it.
                                    if (dPrepaidB < dBalance)
                                    {
                                        rowsRemove.Add(row);
                                    }
                                }
                                else
                                {
                                    // An uncovered positive remainder under PrepaidType 0 or 2
                                    // always drops the row, whatever is in PrepA or PrepC.
                                    rowsRemove.Add(row);
                                }
                            }
                        }
                    }
                    else if (dMasterSum < 0)
                    {
                        //檢查是否支出有任一項為正值
                        if (dPayCash > 0 || dPayCheck > 0 || dDiscount > 0 || dRemittance > 0 || dElse > 0)
                        {
                            // A negative total with any positive payment item is dropped.
                            rowsRemove.Add(row);
                        }
                        else
                        {
                            // Example: TotalBalance -500 with Cash -200 gives dBalance -300; with
                            // PrepaidType 2 and Prepaid 300 the sum becomes 0 and the row stays.
                            // With any other type the row stays only if the payments alone equal
                            // the total.
                            decimal dBalance = dMasterSum - (dPayCash + dPayCheck + dDiscount + dRemittance + dElse);
                            if (iPrepaidType == 2) //0 => 預付貨款 1 => 依帳款 2 => 溢付款
                            {
                                dBalance += dPrepaidC;
                            }

                            if (dBalance != 0)
                            {
                                rowsRemove.Add(row);
                            }
                        }
                    }
                    else if (dMasterSum == 0)
                    {
                        // Prepaid amounts are not checked for a zero total; only the five payment
                        // columns decide.
                        if (dPayCash != 0 || dPayCheck != 0 || dDiscount != 0 || dRemittance != 0 || dElse != 0)
                        {
                            rowsRemove.Add(row);
                        }
                    }
                }

                foreach (var row in rowsRemove)
                {
                    // DataRowCollection.Remove takes the row out of the table, so later code never
                    // sees the dropped documents.
                    dtNotFilterData.Rows.Remove(row);
                }
                // Marks the remaining rows as unchanged after the removals.
                dtNotFilterData.AcceptChanges();
            }
            catch (Exception ex)
            {
                throw new Exception("FilterPayAndReceiveDataError: " + ex.Message);
            }
        }

        /// <summary>
        /// Deleting does nothing here and always reports success.
        /// </summary>
        public override Boolean RunDeleteData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// Voiding does nothing here and always reports success.
        /// </summary>
        public override Boolean RunVoidData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// Writes the voucher built by the caller into SQLite: the header from the first AccVoucher
        /// row, detail lines from AccVoucherDetail, and one link row per TrunVou row. All of it
        /// goes through one transaction. Returns true only after commit; otherwise the exception
        /// propagates.
        /// </summary>
        public override Boolean RunAddData(DataSet inDS)
        {
            Boolean bReturn = false;
            // Read before any try, so a missing AccVoucher table or an empty one throws straight
            // to the caller.
            DataRow row = inDS.Tables["AccVoucher"].Rows[0];
            StringBuilder strSQL = new StringBuilder();
            try
            {
                // Writes to the SQLite database named by ConnectionString, not the SQL Server
                // source read in CreateDataSet.
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = conn;
                        conn.Open();
                        using (SQLiteTransaction tran = conn.BeginTransaction())
                        {
                            cmd.Transaction = tran;
                            try
                            {
                                //&&傳票表頭&&//
                                strSQL.Remove(0, strSQL.Length);
                                // AccStandard is appended to the table name, so the voucher lands
                                // in the table set of the current accounting standard.
                                strSQL.Append("INSERT INTO AccVoucher" + AccStandard +
                                              "(VoucherID,VoucherDate,VoucherType,SysUser,SysDate,Amount,Source,Status,Notes,CurrName,ExcRate)");
                                strSQL.Append(
                                    " VALUES (@VoucherID,@VoucherDate,@VoucherType,@SysUser,@SysDate,@Amount,@Source,@Status,@Notes,@CurrName,@ExcRate)");
                                cmd.CommandText = strSQL.ToString();
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@VoucherID", row["VoucherID"]);
                                cmd.Parameters.AddWithValue("@VoucherDate", Convert.ToDateTime(row["VoucherDate"]));
                                cmd.Parameters.AddWithValue("@VoucherType", row["VoucherType"]);
                                cmd.Parameters.AddWithValue("@SysUser", row["SysUser"]);
                                // SysDate is the local machine time of the insert, not a value
                                // from the input row.
                                cmd.Parameters.AddWithValue("@SysDate", DateTime.Now);
                                cmd.Parameters.AddWithValue("@Amount", row["Amount"]);
                                cmd.Parameters.AddWithValue("@Source", row["Source"]);
                                // Every voucher written here is stored with Status "1", regardless
                                // of the input row.
                                cmd.Parameters.AddWithValue("@Status", "1");
                                cmd.Parameters.AddWithValue("@Notes", row["Notes"]);
                                cmd.Parameters.AddWithValue("@CurrName", row["CurrName"]);
                                cmd.Parameters.AddWithValue("@ExcRate", row["ExcRate"]);

                                cmd.ExecuteNonQuery();

                                //&&傳票表身&&//
                                int seq = 1;
                                foreach (DataRow detailRow in inDS.Tables["AccVoucherDetail"].Rows)
                                {
                                    // Detail rows with empty Notes are skipped, and seq grows only
                                    // on insert, so SEQ stays gapless: rows with Notes "a", "" and
                                    // "b" are stored as SEQ 1 and 2.
                                    if (!string.IsNullOrEmpty(detailRow["Notes"].ToString()))
                                    {
                                        strSQL.Remove(0, strSQL.Length);
                                        strSQL.Append("INSERT INTO AccVoucherDetail" + AccStandard +
                                                      "(VoucherID,SEQ,ItemID,DepNo,Notes,DAmount,CAmount,CurrDAmount,CurrCAmount) ");
                                        strSQL.Append(
                                            "VALUES(@VoucherID, @SEQ, @ItemID, @DepNo, @Notes, @DAmount, @CAmount, @CurrDAmount, @CurrCAmount)");
                                        cmd.CommandText = strSQL.ToString();
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@VoucherID", row["VoucherID"]);
                                        cmd.Parameters.AddWithValue("@SEQ", seq);
                                        cmd.Parameters.AddWithValue("@ItemID", detailRow["ItemID"]);
                                        cmd.Parameters.AddWithValue("@DepNo", detailRow["DepNo"]);
                                        cmd.Parameters.AddWithValue("@Notes", detailRow["Notes"]);
                                        // Both the DAmount and CurrDAmount columns receive
                                        // CurrDAmount, and both credit columns receive
                                        // CurrCAmount.
                                        cmd.Parameters.AddWithValue("@DAmount", detailRow["CurrDAmount"]);
                                        cmd.Parameters.AddWithValue("@CAmount", detailRow["CurrCAmount"]);
                                        cmd.Parameters.AddWithValue("@CurrDAmount", detailRow["CurrDAmount"]);
                                        cmd.Parameters.AddWithValue("@CurrCAmount", detailRow["CurrCAmount"]);
                                        cmd.ExecuteNonQuery();
                                        seq++;
                                    }
                                }

                                //&&轉入單据對應表&&//
                                foreach (DataRow detailRow in inDS.Tables["TrunVou"].Rows)
                                {
                                    // Each link row ties a source document number (TrunNo) and its
                                    // type to this VoucherID; TrunNo is the column that
                                    // CreateDataSet compares with document IDs.
                                    strSQL.Remove(0, strSQL.Length);
                                    strSQL.Append("INSERT INTO TrunVou(Host,InstanceName,DBName,ProductType,CompanyName,");
                                    strSQL.Append("TrunType,TrunNo,TrunDate,TrunID,TrunName,Standard,VoucherID,Amount) ");
                                    strSQL.Append("VALUES(@Host,@InstanceName,@DBName,@ProductType,@CompanyName,");
                                    strSQL.Append(
                                        "@TrunType,@TrunNo,@TrunDate,@TrunID,@TrunName,@Standard,@VoucherID,@Amount)");
                                    cmd.CommandText = strSQL.ToString();
                                    cmd.Parameters.Clear();
                                    // The source database identity comes from the connection
                                    // object, not from the input rows.
                                    cmd.Parameters.AddWithValue("@Host", this.Conn.Host);
                                    cmd.Parameters.AddWithValue("@InstanceName", this.Conn.InstanceName);
                                    cmd.Parameters.AddWithValue("@DBName", this.Conn.DBName);
                                    cmd.Parameters.AddWithValue("@ProductType", this.Conn.ProductType);
                                    cmd.Parameters.AddWithValue("@CompanyName", this.Conn.CompanyName);
                                    cmd.Parameters.AddWithValue("@TrunType", detailRow["TrunType"]);
                                    cmd.Parameters.AddWithValue("@TrunNo", detailRow["TrunNo"]);
                                    cmd.Parameters.AddWithValue("@TrunDate", Convert.ToDateTime(detailRow["TrunDate"]));
                                    cmd.Parameters.AddWithValue("@TrunID", detailRow["TrunID"]);
                                    cmd.Parameters.AddWithValue("@TrunName", detailRow["TrunName"]);

                                    // The accounting standard parameter is read again for every
                                    // link row.
                                    cmd.Parameters.AddWithValue("@Standard", objUti.GetParValue("AccountingStandard"));
                                    cmd.Parameters.AddWithValue("@VoucherID", row["VoucherID"]);
                                    cmd.Parameters.AddWithValue("@Amount", detailRow["Amount"]);
                                    cmd.ExecuteNonQuery();
                                }
                                // Commit happens only after the header, every detail line and
                                // every link row succeed; any exception rolls back all of them and
                                // is rethrown.
                                tran.Commit();
                                bReturn = true;
                            }
                            catch
                            {
                                bReturn = false;
                                tran.Rollback();
                                throw;
                            }
                            finally
                            {
                                // Disposes the transaction, command and connection explicitly as
                                // well as through the surrounding using blocks.
                                tran.Dispose();
                                cmd.Dispose();
                                conn.Dispose();
                            }
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // SQL Server error 2628, or 8152 whose text names the Notes column, is replaced by
                // a message telling the user the summary text is too long and to choose a custom
                // summary.
                if (ex.Number == 2628 || (ex.Number == 8152 && ex.ToString().IndexOf("資料行'Notes'") >= 0))
                {
                    throw new Exception("所切轉的銷貨單據已超出摘要可顯示的字數限制，請勾選自訂摘要");
                }
                else
                {
                    // Every other SqlException is rethrown unchanged.
                    throw ex;
                }
            }
            catch
            {
                throw;
            }

            // Reached only after a commit, so the value is true here.
            return bReturn;
        }

        /// <summary>
        /// Updating does nothing here and always reports success.
        /// </summary>
        public override Boolean RunUpdateData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// Always returns true without looking at xValue.
        /// </summary>
        public override Boolean CheckDuplicate(String xValue)
        {
            return true;
        }

    }
}
