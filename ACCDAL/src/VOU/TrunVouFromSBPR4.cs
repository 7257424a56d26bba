/*
 * Reads purchase, purchase-return, sales, sales-return, payable or receivable documents for one
 * party from a SQL Server source and drops those whose ID already appears as a TrunNo in the data
 * returned by the base class's GetTrunVouData. It then writes new vouchers and their link rows
 * into a SQLite accounting database. Callers set No, the date and ID ranges and stype before
 * calling CreateDataSet. CurrType, derived from stype, chooses the TrunType code, the source table
 * and the column set. CreateDataSet returns CheckOldData and MasterData; RunAddData then inserts a
 * prepared voucher DataSet in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCBLL;

namespace ACCDAL.VOU
{
    /// <summary>
    /// Reads source documents through the base TrunVouConnectionString (SQL Server) and writes
    /// vouchers through the base ConnectionString (SQLite).
    /// </summary>
    public class TrunVouFromSBPR4 : TrunVouBase
    {
        /// <summary>
        /// These values are the TrunType codes that CreateDataSet filters TrunVou by and labels in
        /// its TypeName column.
        /// </summary>
        public enum iType
        {
            None = 0,
            Purchase = 1,
            PurchaseReturn = 2,
            Delivery = 3,
            DeliveryReturn = 4,
            AccountPayable = 5,
            AccountReceivable = 6
        }
        #region Set Property Private

        /// <summary>
        /// Used only in RunAddData, to read the AccountingStandard parameter stored with each
        /// TrunVou link row.
        /// </summary>
        Utility objUti = new Utility();

        private string mNo = "";
        /// <summary>
        /// The default start and end dates span the whole of Parser.MinDateYear, so a caller who
        /// sets neither searches that single year.
        /// </summary>
        private string mstrBegDate = Parser.MinDateYear + "/1/1";
        private string mstrEndDate = Parser.MinDateYear + "/12/31";
        private string mBegID = "";
        private string mEndID = "";

        private string sdbname = "";
        private int sType = (int)iType.Purchase;

        #endregion
        #region Set Property Public

        public string No { set { mNo = value; } }
        public string BegDate
        {
            set
            {
                // The parsed result is written into mstrBegDate by ref. On failure a message box
                // is shown instead of throwing, so a bad date never stops the caller.
                if (!Parser.ParseStringToMinDateString(value, ref mstrBegDate))
                {
                    IFMessage.Show("於轉換起始日期失敗:" + Parser.LastErrorMessage, "訊息",
                        IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                }
            }
        }
        public string EndDate
        {
            set
            {
                // Same handling as BegDate, but into mstrEndDate, which CreateDataSet later passes
                // to DateTime.Parse.
                if (!Parser.ParseStringToMinDateString(value, ref mstrEndDate))
                {
                    IFMessage.Show("於轉換起始日期失敗:" + Parser.LastErrorMessage, "訊息",
                        IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                }
            }
        }
        public string BegID { set { mBegID = value; } }
        public string EndID { set { mEndID = value; } }

        /// <summary>
        /// Write-only raw type code. It is read back through CurrType, and as text by the
        /// GetTrunVouData call in CreateDataSet.
        /// </summary>
        public Int32 stype { set { sType = value; } }
        /// <summary>
        /// Maps stype 1 to 6 onto the enum, and any other number, including 0 or negatives, onto
        /// None.
        /// </summary>
        public iType CurrType
        {
            get
            {
                switch (sType)
                {
                    case 1:
                        return (iType.Purchase);
                    case 2:
                        return (iType.PurchaseReturn);
                    case 3:
                        return (iType.Delivery);
                    case 4:
                        return (iType.DeliveryReturn);
                    case 5:
                        return (iType.AccountPayable);
                    case 6:
                        return (iType.AccountReceivable);
                    default:
                        return (iType.None);
                }
            }
        }

        public string dbname
        {
            get
            {
                return sdbname;
            }
            set
            {
                sdbname = value;
            }
        }

        /// <summary>
        /// Derived from dbname on each read: the two listed names give 1 and 2, any other name or
        /// an empty dbname gives 0.
        /// </summary>
        public Int32 productType
        {
            get
            {
                switch (dbname)
                {
                    case "jalroNexSBPR2-0001":
                        return 1;
                    case "jalroNexSBPR4-0001":
                        return 2;
                    default:
                        return 0;
                }
            }
        }
        #endregion
        /// <summary>
        /// All connection details come from the TrunVouConnection handed to the base class;
        /// RunAddData later reads Conn's host, instance, database, product type and company name
        /// from it.
        /// </summary>
        public TrunVouFromSBPR4(ProcessDAL.TrunVouConnection conn) : base(conn)
        {

        }
        /// <summary>
        /// Uses two DataSets: dsCheckData receives the TrunVou rows of the current type as
        /// CheckOldData, and dsResult receives the raw source documents. The source rows are
        /// filtered and then added to dsCheckData as MasterData, so callers get both tables in one
        /// set.
        /// </summary>
        public override DataSet CreateDataSet()
        {
            DataSet dsResult = new DataSet();
            DataSet dsCheckData = new DataSet();

            #region 控制來源是否有轉換過
            SqlConnection objConn = new SqlConnection(this.TrunVouConnectionString);
            SqlCommand objComm;
            SqlDataAdapter adapter1 = new SqlDataAdapter();

            StringBuilder objSelect = new StringBuilder();
            try
            {
                objConn.Open();
                objComm = new SqlCommand();
                objComm.Connection = objConn;
                SqlDataAdapter adapterCheck = new SqlDataAdapter();

                objSelect.Remove(0, objSelect.Length);
                // Returns every stored TrunVou row of the current type, with a readable TypeName
                // label added from the code (1 to 6).
                objSelect.Append("SELECT * ,CASE TrunType WHEN 1 THEN '進貨' ");
                objSelect.Append(" WHEN 2 THEN '進貨退出/折讓'");
                objSelect.Append(" WHEN 3 THEN '銷貨'");
                objSelect.Append(" WHEN 4 THEN '銷貨退回/折讓'");
                objSelect.Append(" WHEN 5 THEN '應付'");
                objSelect.Append(" WHEN 6 THEN '應收' ELSE '' END AS TypeName ");

                objSelect.Append(" From TrunVou where TrunType = @TrunType");
                objComm = new SqlCommand(objSelect.ToString(), objConn);
                // Only the six known types supply @TrunType. Return and non-return pairs share a
                // case and pick 2 or 4 for the return variant, 1 or 3 otherwise.
                switch (this.CurrType)
                {
                    case iType.Purchase:
                    case iType.PurchaseReturn:
                        objComm.Parameters.AddWithValue("@TrunType", this.CurrType == iType.PurchaseReturn ? 2 : 1);
                        break;
                    case iType.Delivery:
                    case iType.DeliveryReturn:
                        objComm.Parameters.AddWithValue("@TrunType", this.CurrType == iType.DeliveryReturn ? 4 : 3);
                        break;
                    case iType.AccountPayable:
                        objComm.Parameters.AddWithValue("@TrunType", 5);
                        break;
                    case iType.AccountReceivable:
                        objComm.Parameters.AddWithValue("@TrunType", 6);
                        break;
                }


                adapterCheck.SelectCommand = objComm;
                adapterCheck.Fill(dsCheckData, "CheckOldData");
                #endregion
                // Reuses objComm and objSelect from the check query. Each case rebuilds the SQL
                // text, clears the parameters so only this query's values are sent, and sets its
                // own values.
                switch (this.CurrType)
                {
                    case iType.Purchase:
                    case iType.PurchaseReturn:
                        objSelect.Remove(0, objSelect.Length);
                        objSelect.Append("SELECT A.PurchaseID AS ID,A.PurchaseDate AS xDate,A.Amount,A.ValueAddTax AS Tax,A.SubTotal AS Total ");
                        objSelect.Append("FROM PurchaseMaster A ");
                        // PurchaseProperty 2 selects purchase returns and 1 ordinary purchases,
                        // matching the value bound below.
                        objSelect.Append("WHERE A.PurchaseProperty = @PurchaseProperty ");
                        objSelect.Append("AND A.SupplierID = @No ");
                        // The upper date bound compares the document date converted to style 111
                        // text, which has no time part. A document timed late on the end day
                        // therefore still matches.
                        objSelect.Append("AND (A.PurchaseDate >= @BegDate OR @BegDate ='') And( CONVERT(VARCHAR(12),A.PurchaseDate  , 111) <= @EndDate OR @EndDate ='') ");
                        // Empty BegID or EndID removes that bound. Bounds are compared as text, so
                        // IDs only order correctly when they share a fixed-width format.
                        objSelect.Append("AND (A.PurchaseID >= @BegID OR @BegID = '') And (A.PurchaseID <= @EndID OR @EndID = '') ");
                        // Documents with a zero or negative SubTotal, and voided ones, never reach
                        // MasterData.
                        objSelect.Append("AND A.SubTotal > 0 ");
                        objSelect.Append("AND A.IsVoid = '0' ");

                        objComm.Parameters.Clear();
                        objComm.Parameters.AddWithValue("@No", mNo);
                        objComm.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                        objComm.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                        objComm.Parameters.AddWithValue("@BegID", mBegID);
                        objComm.Parameters.AddWithValue("@EndID", mEndID);
                        objComm.Parameters.AddWithValue("@PurchaseProperty", (this.CurrType == iType.PurchaseReturn ? 2 : 1));
                        break;
                    case iType.Delivery:
                    case iType.DeliveryReturn:
                        objSelect.Remove(0, objSelect.Length);
                        objSelect.Append("SELECT A.DeliveryID AS ID,A.DeliveryDate AS xDate,A.Amount,A.ValueAddTax AS Tax,A.SubTotal AS Total ");
                        objSelect.Append(" FROM DeliveryMaster A ");
                        // Same shape as the purchase query, but keyed on CustomerID;
                        // DeliveryProperty 2 selects returns.
                        objSelect.Append("WHERE A.DeliveryProperty = @DeliveryProperty ");
                        objSelect.Append("AND A.CustomerID = @No ");
                        objSelect.Append("AND (A.DeliveryDate >= @BegDate OR @BegDate ='') And( CONVERT(VARCHAR(12), A.DeliveryDate , 111) <= @EndDate OR @EndDate ='') ");
                        objSelect.Append("AND (A.DeliveryID >= @BegID OR @BegID= '') And (A.DeliveryID <= @EndID OR @EndID = '') ");
                        objSelect.Append("AND A.SubTotal > 0 ");
                        objSelect.Append("AND A.IsVoid = '0' ");
                        objComm.Parameters.Clear();
                        objComm.Parameters.AddWithValue("@No", mNo);
                        objComm.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                        objComm.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                        objComm.Parameters.AddWithValue("@BegID", mBegID);
                        objComm.Parameters.AddWithValue("@EndID", mEndID);
                        objComm.Parameters.AddWithValue("@DeliveryProperty", (this.CurrType == iType.DeliveryReturn ? 2 : 1));
                        break;
                    case iType.AccountPayable:
                        objSelect.Remove(0, objSelect.Length);
                        // Payables expose TotalBalance as Amount and split the prepaid amount into
                        // PrepA, PrepB or PrepC by PrepaidType 0, 1 or 2. For example, Prepaid 500
                        // with type 1 gives PrepB 500 and 0 for the other two.
                        objSelect.Append("SELECT A.PaymentID AS ID,A.PayDate AS xDate,A.TotalBalance as Amount,A.PayCash AS Cash,A.PayCheck AS aCheck,A.Discount,A.Remittance,A.PayElse AS [Else],A.TotalBalance,A.PrepaidType AS PrepType, ");
                        objSelect.Append("(CASE PrepaidType WHEN 0 THEN A.Prepaid ELSE 0 END) AS PrepA,");
                        objSelect.Append("(CASE PrepaidType WHEN 1 THEN A.Prepaid ELSE 0 END) AS PrepB,");
                        objSelect.Append("(CASE PrepaidType WHEN 2 THEN A.Prepaid ELSE 0 END) AS PrepC ");
                        // SBPAmount sums detail balances with CorrespType '1' and Returns sums
                        // those with '2'. ISNULL turns a payment with no such details into 0
                        // instead of NULL.
                        objSelect.Append(",ISNULL((SELECT SUM(Balance) FROM AccountPayableDetail WHERE AccountPayableDetail.PaymentID = A.PaymentID And CorrespType = '1'),0) AS SBPAmount, ");
                        objSelect.Append("ISNULL((SELECT SUM(Balance) FROM AccountPayableDetail WHERE AccountPayableDetail.PaymentID = A.PaymentID And CorrespType = '2'),0) AS Returns, ");
                        objSelect.Append("A.OverflowRevenue\u3000AS\u3000OverflowRevenue ");
                        objSelect.Append(" FROM AccountPayableMaster A ");
                        objSelect.Append(" WHERE A.SupplierID = @No ");
                        objSelect.Append("AND A.IsVoid = '0' ");
                        // A payment is kept if its balance is non-zero, or if it has a positive
                        // prepaid amount of a type other than 2. A zero balance with Prepaid 500
                        // of type 2 is dropped.
                        objSelect.Append("AND((A.TotalBalance <> 0) OR (A.PrepaidType<>2 AND A.Prepaid >0)) ");
                        objSelect.Append("AND (A.PayDate>= @BegDate OR @BegDate = '') And (CONVERT(VARCHAR(12), A.PayDate, 111) <= @EndDate OR @EndDate = '') ");
                        objSelect.Append("AND (A.PaymentID >= @BegID OR @BegID = '') And (A.PaymentID <= @EndID OR @EndID = '') ");


                        objComm.Parameters.Clear();
                        objComm.Parameters.AddWithValue("@No", mNo);
                        objComm.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                        objComm.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                        objComm.Parameters.AddWithValue("@BegID", mBegID == "" ? "" : mBegID);
                        objComm.Parameters.AddWithValue("@EndID", mEndID == "" ? "" : mEndID);

                        break;
                    case iType.AccountReceivable:
                        objSelect.Remove(0, objSelect.Length);
                        // Receivables mirror the payable query, using ReceiveType and Advance in
                        // place of PrepaidType and Prepaid, and filtering on CustomerID.
                        objSelect.Append("SELECT A.ReceiveID AS ID,A.ReceiveDate AS xDate,A.TotalBalance as Amount,A.ReceiveCash AS Cash,A.ReceiveCheck AS aCheck,A.Discount,A.Remittance,A.ReceiveElse AS [Else],A.TotalBalance,A.ReceiveType AS PrepType, ");
                        objSelect.Append("(CASE ReceiveType WHEN 0 THEN A.Advance ELSE 0 END) AS PrepA,");
                        objSelect.Append("(CASE ReceiveType WHEN 1 THEN A.Advance ELSE 0 END) AS PrepB,");
                        objSelect.Append("(CASE ReceiveType WHEN 2 THEN A.Advance ELSE 0 END) AS PrepC ");
                        objSelect.Append(",ISNULL((SELECT SUM(Balance) FROM AccountReceivableDetail WHERE AccountReceivableDetail.ReceiveID = A.ReceiveID And CorrespType = '1'),0) AS SBPAmount, ");
                        objSelect.Append("ISNULL((SELECT SUM(Balance) FROM AccountReceivableDetail WHERE AccountReceivableDetail.ReceiveID = A.ReceiveID And CorrespType = '2'),0) AS Returns, ");
                        objSelect.Append("A.OverflowRevenue\u3000AS\u3000OverflowRevenue ");
                        objSelect.Append("FROM AccountReceivableMaster A ");
                        objSelect.Append("WHERE A.CustomerID = @No ");
                        objSelect.Append("AND A.IsVoid = '0' ");
                        objSelect.Append("AND (A.TotalBalance <> 0 OR (A.ReceiveType<>2 AND A.Advance >0)) ");
                        objSelect.Append("AND (A.ReceiveDate>= @BegDate OR @BegDate = '') And (CONVERT(VARCHAR(12), A.ReceiveDate, 111) <= @EndDate OR @EndDate = '') ");
                        objSelect.Append("AND (A.ReceiveID >= @BegID OR @BegID = '') And (A.ReceiveID <= @EndID OR @EndID = '')");

                        objComm.Parameters.Clear();
                        objComm.Parameters.AddWithValue("@No", mNo);
                        objComm.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
                        objComm.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
                        objComm.Parameters.AddWithValue("@BegID", mBegID);
                        objComm.Parameters.AddWithValue("@EndID", mEndID);
                        break;
                }
                objComm.CommandText = objSelect.ToString();
                adapter1.SelectCommand = objComm;
                // With no table name given, Fill creates a single table at index 0, which the
                // filter step below reads.
                adapter1.Fill(dsResult);
                adapter1.Dispose();
                objComm.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure while opening or querying is rethrown with a GetBillDataError
                // prefix, keeping only the inner message text.
                throw new Exception("GetBillDataError:" + ex.Message);
            }
            objConn.Close();
            objConn.Dispose();

            #region 檢查來源已轉換過的資料
            try
            {
                DataTable dtNotfilterData = dsResult.Tables[0];
                if (this.CurrType == iType.AccountPayable || this.CurrType == iType.AccountReceivable)
                {
                    FilterPayAndReceiveData(ref dtNotfilterData);
                }
               

                // An empty clone keeps the source schema. If every row is filtered out, MasterData
                // is still added, with its columns but no rows.
                DataTable dtNotFilterTrunVouData = dtNotfilterData.Clone();
                DataTable dtFilterTrunVouData = GetTrunVouData(this.sType.ToString());

                // A source row is dropped when any row from GetTrunVouData for the same type code
                // has a TrunNo equal to its ID. For example, source IDs A1, A2 and A3 against a
                // TrunNo of A2 leave A1 and A3.
                var filterData = dtNotfilterData.AsEnumerable().Where(rowA =>
                {
                    return !dtFilterTrunVouData.AsEnumerable().Any(rowB => rowA.Field<string>("ID") == rowB.Field<string>("TrunNo"));
                });

                // CopyToDataTable throws on an empty sequence, so it only runs when at least one
                // row survives.
                if (filterData.Any())
                {
                    dtNotFilterTrunVouData = filterData.CopyToDataTable();
                }

                // Renamed so callers can find the filtered rows by name next to CheckOldData.
                dtNotFilterTrunVouData.TableName = "MasterData";
                dsCheckData.Tables.Add(dtNotFilterTrunVouData);
            }
            catch (Exception ex)
            {
                throw new Exception("FilterDataError: " + ex.Message);
            }
            #endregion
            return dsCheckData;
        }


        private void FilterPayAndReceiveData(ref DataTable dtNotFilterData)
        {
        } 

        /// <summary>
        /// Returns true for any input without reading inDS or touching either database.
        /// </summary>
        public override bool RunDeleteData(DataSet inDS)
        {
            return true;
        }

        public override bool RunVoidData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// Expects inDS to hold AccVoucher, AccVoucherDetail and TrunVou tables. Header, detail
        /// lines and link rows are inserted in that order inside one SQLite transaction, so either
        /// all are written or none are.
        /// </summary>
        public override bool RunAddData(DataSet inDS)
        {
            bool cResult = false;
            // Only the first AccVoucher row is used; its VoucherID is reused for every detail and
            // link row. An empty AccVoucher table throws before any connection opens.
            DataRow drAccVoucher = inDS.Tables["AccVoucher"].Rows[0];
            StringBuilder objInsert = new StringBuilder();
            try
            {
                using (SQLiteConnection objConn = new SQLiteConnection(this.ConnectionString))
                {
                    using (SQLiteCommand objComm = new SQLiteCommand())
                    {
                        objComm.Connection = objConn;
                        objConn.Open();
                        using (SQLiteTransaction objTran = objConn.BeginTransaction())
                        {
                            objComm.Transaction = objTran;
                            try
                            {
                                //Step1...資料表Insert新資料
                                #region 資料 Insert,AccVoucherDetail

                                objInsert.Remove(0, objInsert.Length);
                                // AccStandard is appended to the table name, so the accounting
                                // standard chooses which voucher table pair receives the rows.
                                objInsert.Append("INSERT INTO AccVoucher" + this.AccStandard + "(VoucherID,VoucherDate,VoucherType,SysUser,SysDate,Amount,Source,Status,Notes,CurrName,ExcRate)");
                                objInsert.Append(" VALUES (@VoucherID,@VoucherDate,@VoucherType,@SysUser,@SysDate,@Amount,@Source,@Status,@Notes,@CurrName,@ExcRate)");
                                objComm.CommandText = objInsert.ToString();
                                objComm.Parameters.Clear();
                                objComm.Parameters.AddWithValue("@VoucherID", drAccVoucher["VoucherID"]);
                                objComm.Parameters.AddWithValue("@VoucherDate", Convert.ToDateTime(drAccVoucher["VoucherDate"]));
                                objComm.Parameters.AddWithValue("@VoucherType", drAccVoucher["VoucherType"]);
                                objComm.Parameters.AddWithValue("@SysUser", drAccVoucher["SysUser"]);
                                // SysDate is taken from the local clock at insert time, and Status
                                // is always written as "1", whatever the incoming row holds.
                                objComm.Parameters.AddWithValue("@SysDate", DateTime.Now);
                                objComm.Parameters.AddWithValue("@Amount", drAccVoucher["Amount"]);
                                objComm.Parameters.AddWithValue("@Source", drAccVoucher["Source"]);
                                objComm.Parameters.AddWithValue("@Status", "1");
                                objComm.Parameters.AddWithValue("@Notes", drAccVoucher["Notes"]);
                                objComm.Parameters.AddWithValue("@CurrName", drAccVoucher["CurrName"]);
                                objComm.Parameters.AddWithValue("@ExcRate", drAccVoucher["ExcRate"]);

                                objComm.ExecuteNonQuery();
                                // i numbers only the inserted lines, so detail rows skipped for
                                // empty Notes leave no gaps. For example, Notes "a", "" and "b"
                                // give SEQ 1 and 2.
                                int i = 1;
                                foreach (DataRow drAccVoucherDetail in inDS.Tables["AccVoucherDetail"].Rows)
                                {
                                    // A detail row whose Notes is null, DBNull or empty is not
                                    // written.
                                    if (!string.IsNullOrEmpty(drAccVoucherDetail["Notes"].ToString()))
                                    {
                                        objInsert.Remove(0, objInsert.Length);
                                        objInsert.Append("INSERT INTO AccVoucherDetail" + this.AccStandard + "(VoucherID,SEQ,ItemID,DepNo,Notes,DAmount,CAmount,CurrDAmount,CurrCAmount) ");
                                        objInsert.Append("VALUES(@VoucherID, @SEQ, @ItemID, @DepNo, @Notes, @DAmount, @CAmount, @CurrDAmount, @CurrCAmount)");
                                        objComm.CommandText = objInsert.ToString();
                                        objComm.Parameters.Clear();
                                        objComm.Parameters.AddWithValue("@VoucherID", drAccVoucher["VoucherID"]);
                                        objComm.Parameters.AddWithValue("@SEQ", i);
                                        objComm.Parameters.AddWithValue("@ItemID", drAccVoucherDetail["ItemID"]);
                                        objComm.Parameters.AddWithValue("@DepNo", drAccVoucherDetail["DepNo"]);
                                        objComm.Parameters.AddWithValue("@Notes", drAccVoucherDetail["Notes"]);
                                        // DAmount and CAmount are filled from the CurrDAmount and
                                        // CurrCAmount columns, so each stored line holds the same
                                        // numbers in both pairs.
                                        objComm.Parameters.AddWithValue("@DAmount", drAccVoucherDetail["CurrDAmount"]);
                                        objComm.Parameters.AddWithValue("@CAmount", drAccVoucherDetail["CurrCAmount"]);
                                        objComm.Parameters.AddWithValue("@CurrDAmount", drAccVoucherDetail["CurrDAmount"]);
                                        objComm.Parameters.AddWithValue("@CurrCAmount", drAccVoucherDetail["CurrCAmount"]);

                                        objComm.ExecuteNonQuery();
                                        i += 1;
                                    }
                                }
                                // Each link row records the source connection (host, instance,
                                // database, product type, company), the source document's TrunNo
                                // and the new VoucherID.
                                foreach (DataRow dr in inDS.Tables["TrunVou"].Rows)
                                {
                                    objInsert.Remove(0, objInsert.Length);
                                    objInsert.Append("INSERT INTO TrunVou(Host,InstanceName,DBName,ProductType,CompanyName,");
                                    objInsert.Append("TrunType,TrunNo,TrunDate,TrunID,TrunName,Standard,VoucherID,Amount) ");
                                    objInsert.Append("VALUES(@Host,@InstanceName,@DBName,@ProductType,@CompanyName,");
                                    objInsert.Append("@TrunType,@TrunNo,@TrunDate,@TrunID,@TrunName,@Standard,@VoucherID,@Amount)");
                                    objComm.CommandText = objInsert.ToString();
                                    objComm.Parameters.Clear();
                                    objComm.Parameters.AddWithValue("@Host", Conn.Host);
                                    objComm.Parameters.AddWithValue("@InstanceName", Conn.InstanceName);
                                    objComm.Parameters.AddWithValue("@DBName", Conn.DBName);
                                    objComm.Parameters.AddWithValue("@ProductType", Conn.ProductType);
                                    objComm.Parameters.AddWithValue("@CompanyName", Conn.CompanyName);
                                    objComm.Parameters.AddWithValue("@TrunType", dr["TrunType"]);
                                    objComm.Parameters.AddWithValue("@TrunNo", dr["TrunNo"]);
                                    objComm.Parameters.AddWithValue("@TrunDate", Convert.ToDateTime(dr["TrunDate"]));
                                    objComm.Parameters.AddWithValue("@TrunID", dr["TrunID"]);
                                    objComm.Parameters.AddWithValue("@TrunName", dr["TrunName"]);
                                    objComm.Parameters.AddWithValue("@Standard", objUti.GetParValue("AccountingStandard"));
                                    objComm.Parameters.AddWithValue("@VoucherID", drAccVoucher["VoucherID"]);
                                    objComm.Parameters.AddWithValue("@Amount", dr["Amount"]);

                                    objComm.ExecuteNonQuery();
                                }
                                #endregion


                                // Commit runs only after every insert succeeds, and cResult
                                // becomes true only after the commit.
                                objTran.Commit();
                                cResult = true;
                            }
                            catch
                            {
                                // Any failed insert rolls back the header, detail and link rows
                                // together, then rethrows the original exception.
                                cResult = false;
                                objTran.Rollback();
                                throw;
                            }
                            finally
                            {
                                objTran.Dispose();
                                objComm.Dispose();
                                objConn.Dispose();
                            }
                        }

                    }

                }
            }
            catch (SqlException ex)
            {
                // SQL Server error 2628, or 8152 when its text names the Notes column, becomes a
                // message saying the summary text is too long and asking the user to tick the
                // custom summary option.
                if (ex.Number == 2628 || (ex.Number == 8152 && ex.ToString().IndexOf("資料行'Notes'") >= 0))
                {
                    throw new Exception("所切轉的銷貨單據已超出摘要可顯示的字數限制，請勾選自訂摘要");
                }
                else
                {
                    throw ex;
                }
            }
            catch 
            {
                throw;
            }
            return cResult;
        }

        /// <summary>
        /// Returns true for any input without changing stored data.
        /// </summary>
        public override bool RunUpdateData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// Returns true for every value, without querying either database.
        /// </summary>
        public override bool CheckDuplicate(string xValue)
        {
            return true;
        }

    }
}
