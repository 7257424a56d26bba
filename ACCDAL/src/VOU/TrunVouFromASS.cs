/*
 * Builds accounting vouchers from an external SQL Server database of fixed assets and invoices.
 * The type code set through stype decides whether CreateDataSet lists depreciation entries or
 * invoices that have no voucher yet. That listing is narrowed by the range and text properties
 * below, and any document already recorded in the local TrunVou table, found through
 * GetTrunVouData, is removed. SelectData loads asset and class lookup tables from the same source.
 * RunAddData writes the voucher header, its detail lines and one TrunVou record per converted
 * document into the local SQLite database in a single transaction, which keeps those documents out
 * of later CreateDataSet results.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using ACCDAL.ProcessDAL;
using System.Windows.Forms;
using ACCBLL;
using com.jalroNex.IFComponents.IFMessageBox;
using System.Linq;

namespace ACCDAL.VOU
{
    public class TrunVouFromASS : TrunVouBase
    {
        public enum iType : int { None = 0, depreciation = 1, Invoice = 2 };

        /// <summary>
        /// Write-only; the value is stored in sType, which defaults to 1 (depreciation).
        /// CreateDataSet also passes it as text, '1' or '2', as the TrunType key for
        /// GetTrunVouData. TrunVou rows written by RunAddData must carry the same code to be hidden
        /// later.
        /// </summary>
        public int stype
        {
            set
            {
                this.sType = value;
            }
        }

        /// <summary>
        /// Decodes sType: 1 gives depreciation, 2 gives Invoice, and any other value, such as 0 or
        /// 3, gives None. For None, CreateDataSet builds no query text.
        /// </summary>
        public iType CurrType
        {
            get
            {
                switch (this.sType)
                {
                    case 1:
                        return iType.depreciation;
                    case 2:
                        return iType.Invoice;
                    default:
                        return iType.None;
                }
            }
        }

        #region 屬性
        private string mNo = "";

        /// <summary>
        /// The default depreciation range covers the whole year Parser.MinDateYear, from 1/1 to
        /// 12/31. It is kept as slash-separated text and passed as a parameter for
        /// DepreciationDate.
        /// </summary>
        private string mstrDepreBegDate = Parser.MinDateYear.ToString() + "/1/1";
        public string DepreBegDate
        {
            get { return mstrDepreBegDate; }
            // Input goes through Parser.ParseStringToMinDateString, which writes into the backing
            // field by ref. When that call reports failure, an information box shows
            // Parser.LastErrorMessage instead of throwing.
            set
            {
                if (!Parser.ParseStringToMinDateString(value, ref mstrDepreBegDate))
                {
                    InfoMessage("於轉換起始日期失敗:" + Parser.LastErrorMessage);
                }
            }
        }

        private string mstrDepreEndDate = Parser.MinDateYear.ToString() + "/12/31";
        public string DepreEndDate
        {
            get { return mstrDepreEndDate; }
            set
            {
                if (!Parser.ParseStringToMinDateString(value, ref mstrDepreEndDate))
                {
                    InfoMessage("於轉換結束日期失敗:" + Parser.LastErrorMessage);
                }
            }
        }

        private string mstrInvoiceBegDate = Parser.MinDateYear.ToString() + "/1/1";
        public string InvoiceBegDate
        {
            get { return mstrInvoiceBegDate; }
            set
            {
                if (!Parser.ParseStringToMinDateString(value, ref mstrInvoiceBegDate))
                {
                    InfoMessage("於轉換起始日期失敗:" + Parser.LastErrorMessage);
                }
            }
        }

        private string mstrInvoiceEndDate = Parser.MinDateYear.ToString() + "/12/31";
        public string InvoiceEndDate
        {
            get { return mstrInvoiceEndDate; }
            set
            {
                if (!Parser.ParseStringToMinDateString(value, ref mstrInvoiceEndDate))
                {
                    InfoMessage("於轉換起始日期失敗:" + Parser.LastErrorMessage);
                }
            }
        }

        private string mBegBatchNo = "";
        public string BegBatchNo
        {
            get { return mBegBatchNo; }
            set { mBegBatchNo = value; }
        }

        private string mEndBatchNo = "";
        public string EndBatchNo
        {
            get { return mEndBatchNo; }
            set { mEndBatchNo = value; }
        }

        /// <summary>
        /// Matched anywhere in the name, because CreateDataSet wraps it as '%name%'. A blank value
        /// becomes '%%', which matches every non-null name rather than triggering the blank-check
        /// clause.
        /// </summary>
        private string mAssetName = "";
        public string AssetName
        {
            get { return mAssetName; }
            set { mAssetName = value; }
        }

        private string mBegID = "";
        private string mBegAssetNo = "";
        public string BegAssetNo
        {
            get { return mBegAssetNo; }
            set { mBegAssetNo = value; }
        }

        private string mEndAssetNo = "";
        public string EndAssetNo
        {
            get { return mEndAssetNo; }
            set { mEndAssetNo = value; }
        }

        private string mBegClassNo = "";
        public string BegClassNo
        {
            get { return mBegClassNo; }
            set { mBegClassNo = value; }
        }

        private string mEndClassNo = "";
        public string EndClassNo
        {
            get { return mEndClassNo; }
            set { mEndClassNo = value; }
        }

        private string mBegdClassNo = "";
        public string BegdClassNo
        {
            get { return mBegdClassNo; }
            set { mBegdClassNo = value; }
        }

        private string mEnddClassNo = "";
        public string EnddClassNo
        {
            get { return mEnddClassNo; }
            set { mEnddClassNo = value; }
        }

        /// <summary>
        /// 起自發票號碼
        /// </summary>
        private string mBegInvoiceNo = "";

        public string BegInvoiceNo
        {
            get { return mBegInvoiceNo; }
            set { mBegInvoiceNo = value; }
        }

        /// <summary>
        /// 迄自發票號碼
        /// </summary>
        private string mEndInvoiceNo = "";

        public string EndInvoiceNo
        {
            get { return mEndInvoiceNo; }
            set { mEndInvoiceNo = value; }
        }
        /// <summary>
        /// 稅別
        /// </summary>
        private int mTaxType;
        /// <summary>
        /// Compared with A.TaxTypeID. Because the parameter is an int, SQL Server converts the ''
        /// in its blank-check clause to 0, so 0 matches every tax type.
        /// </summary>
        public int InvoiceTaxType
        {
            get { return mTaxType; }
            set { mTaxType = value; }
        }

        /// <summary>
        /// 發票類型
        /// </summary>
        private int mType;
        /// <summary>
        /// Compared with A.InvoiceTypeID in the same way as the tax type, so 0 matches every
        /// invoice type.
        /// </summary>
        public int InvoiceType
        {
            get { return mType; }
            set { mType = value; }
        }
        /// <summary>
        /// 欄位摘要
        /// </summary>
        private string mInvoiceNote = "";
        /// <summary>
        /// Used as a prefix: 'Rent' becomes 'Rent%' in CreateDataSet. A blank value is passed
        /// unchanged, so the blank-check clause skips this filter.
        /// </summary>
        public string InvoiceNote
        {
            get { return mInvoiceNote; }
            set { mInvoiceNote = value; }
        }
        #endregion
        /// <summary>
        /// Supplies the AccountingStandard parameter that RunAddData stores on each TrunVou record.
        /// </summary>
        private Utility objUti = new Utility();
        private int sType = 1;

        public TrunVouFromASS(TrunVouConnection conn) : base(conn) { }

        /// <summary>
        /// 作資料的預先處理, 譬如程式的防錯處理, 
        /// </summary>
        /// <returns></returns>
        public override DataSet CreateDataSet()
        {
            DataSet dataSet = new DataSet();
            DataSet sysDs = new DataSet();
            // Source rows come from SQL Server through TrunVouConnectionString, while the
            // already-converted list comes from SQLite inside GetTrunVouData, so two databases are
            // read.
            SqlConnection sysCn = new SqlConnection(TrunVouConnectionString);
            SqlCommand sysCm;
            SqlDataAdapter sysDA = new SqlDataAdapter();
            StringBuilder SQLTxt = new StringBuilder();

            try
            {
                sysCn.Open();
                sysCm = new SqlCommand();
                sysCm.Connection = sysCn;

                switch (this.CurrType)
                {
                    case iType.depreciation:
                        SQLTxt.Remove(0, SQLTxt.Length);
                        // Depreciation listing: one row per asset period, carrying class and
                        // subclass names, with iChecked starting at 0 on every row.
                        SQLTxt.Append("SELECT 0 AS iChecked, A.AssetNo, A.BatchNo, A.AssetName, B.SEQ, B.Period, B.DepreciationDate, B.DepreciationAmount, B.IsDepreciation, B.IsChecked, B.VoucherID, A.ClassID, C.ClassName, A.dClassID, D.dClassName ");
                        SQLTxt.Append("FROM FixedAssets A ");
                        SQLTxt.Append("LEFT JOIN FixedAssetsDepreciations B ON A.AssetNo = B. AssetNo AND A.BatchNo = B.BatchNo ");
                        SQLTxt.Append("LEFT JOIN FixClassMaster C ON A.ClassID = C.ClassID ");
                        SQLTxt.Append("LEFT JOIN FixClassDetail D ON A.ClassID = D.ClassID AND A.dClassID = D.dClassID ");
                        // Only periods marked depreciated, not yet checked and with no voucher are
                        // candidates. Because these tests are on B, assets without any
                        // depreciation row drop out despite the LEFT JOIN.
                        SQLTxt.Append("WHERE B.IsDepreciation = 1 And B.IsChecked = 0 AND (B.VoucherID IS Null OR B.VoucherID = '') ");

                        SQLTxt.Append("AND (B.DepreciationDate >= @BegDate OR @BegDate ='') ");
                        SQLTxt.Append("AND (B.DepreciationDate <= @EndDate OR @EndDate ='') ");
                        SQLTxt.Append("AND (A.AssetName LIKE @AssetName OR @AssetName = '') ");
                        SQLTxt.Append("AND (A.BatchNo >= @BegBatchNo OR @BegBatchNo = '') ");
                        SQLTxt.Append("AND (A.BatchNo <= @EndBatchNo OR @EndBatchNo = '') ");
                        SQLTxt.Append("AND (A.AssetNo >= @BegAssetNo OR @BegAssetNo = '') ");
                        SQLTxt.Append("AND (A.AssetNo <= @EndAssetNo OR @EndAssetNo = '') ");
                        // Class and subclass ranges compare the codes ClassNo and dClassNo from
                        // the joined tables, not the IDs stored on the asset.
                        SQLTxt.Append("AND (C.ClassNo >= @BegClassNo OR @BegClassNo = '') ");
                        SQLTxt.Append("AND (C.ClassNo <= @EndClassNo OR @EndClassNo = '') ");
                        SQLTxt.Append("AND (D.dClassNo >= @BegdClassNo OR @BegdClassNo = '') ");
                        SQLTxt.Append("AND (D.dClassNo <= @EnddClassNo OR @EnddClassNo = '') ");


                        sysCm.Parameters.AddWithValue("@BegDate", this.DepreBegDate);
                        sysCm.Parameters.AddWithValue("@EndDate", this.DepreEndDate);
                        sysCm.Parameters.AddWithValue("@AssetName", "%" + this.AssetName + "%");
                        sysCm.Parameters.AddWithValue("@BegBatchNo", this.BegBatchNo);
                        sysCm.Parameters.AddWithValue("@EndBatchNo", this.EndBatchNo);
                        sysCm.Parameters.AddWithValue("@BegAssetNo", this.BegAssetNo);
                        sysCm.Parameters.AddWithValue("@EndAssetNo", this.EndAssetNo);
                        sysCm.Parameters.AddWithValue("@BegClassNo", this.BegClassNo);
                        sysCm.Parameters.AddWithValue("@EndClassNo", this.EndClassNo);
                        sysCm.Parameters.AddWithValue("@BegdClassNo", this.BegdClassNo);
                        sysCm.Parameters.AddWithValue("@EnddClassNo", this.EnddClassNo);
                        break;
                    case iType.Invoice:
                        // Lists invoice masters with no voucher. DISTINCT collapses rows repeated
                        // by the detail join: an invoice whose two detail lines share a Tabletype
                        // appears once, and one whose lines differ appears twice.
                        SQLTxt.Append("SELECT DISTINCT 0 AS iChecked, A.InvoiceID, A.InvoiceNo, A.InvoiceDate, A.InvoiceClass, A.TaxTypeID, A.InvoiceTypeID, A.Amount, A.TaxPct, A.Tax, A.TotalAmount, A.Notes, A.VoucherID, A.InvoiceClass, ");
                        // InvoiceClass values 0 to 3 are turned into display names; any other
                        // value yields NULL.
                        SQLTxt.Append("(CASE InvoiceClass WHEN 0 THEN '進項' WHEN 1 THEN '進退' WHEN 2 THEN '銷項' WHEN 3 THEN '銷退' END) AS InvoiceClassName,B.Tabletype ");
                        SQLTxt.Append("FROM InvoicesMaster A ");
                        SQLTxt.Append("LEFT JOIN InvoicesDetail B ON A.InvoiceID = B.InvoiceID ");
                        SQLTxt.Append("LEFT JOIN SelectList C ON A.InvoiceID = B.InvoiceID AND B.TableType = C.IValue ");
                        SQLTxt.Append("WHERE (A.VoucherID IS NULL OR A.VoucherID = '') ");
                        SQLTxt.Append("AND (A.InvoiceDate >= @BegInvoiceDate OR @BegInvoiceDate = '') ");
                        SQLTxt.Append("AND (A.InvoiceDate <= @EndInvoiceDate OR @EndInvoiceDate = '') ");
                        SQLTxt.Append("AND (A.InvoiceNo >= @BegInvoiceNo OR @BegInvoiceNo = '' ) ");
                        SQLTxt.Append("AND (A.InvoiceNo <= @EndInvoiceNo OR @EndInvoiceNo = '') ");
                        SQLTxt.Append("AND (A.InvoiceTypeID = @InvoiceTypeID OR @InvoiceTypeID = '') ");
                        SQLTxt.Append("AND (A.TaxTypeID = @TaxTypeID OR @TaxTypeID = '') ");
                        SQLTxt.Append("AND (A.Notes LIKE @Note  OR @Note = '') ");
                        sysCm.Parameters.AddWithValue("@BegInvoiceDate", InvoiceBegDate);
                        sysCm.Parameters.AddWithValue("@EndInvoiceDate", InvoiceEndDate);
                        sysCm.Parameters.AddWithValue("@BegInvoiceNo", BegInvoiceNo);
                        sysCm.Parameters.AddWithValue("@EndInvoiceNo", EndInvoiceNo);
                        sysCm.Parameters.AddWithValue("@InvoiceTypeID", InvoiceType);
                        sysCm.Parameters.AddWithValue("@TaxTypeID", InvoiceTaxType);
                        sysCm.Parameters.AddWithValue("@Note", InvoiceNote != "" ? InvoiceNote + "%" : InvoiceNote);
                        break;
                }

                sysCm.CommandText = SQLTxt.ToString();
                sysDA.SelectCommand = sysCm;
                // All rows land in a table named Data, which the second stage reads as Tables[0].
                sysDA.Fill(dataSet, "Data");

                sysCm.Dispose();
                sysDA.Dispose();
                sysCn.Close();
                sysCn.Dispose();
            }
            catch (Exception ex) { throw ex; }

            // Any failure while filtering, such as a null Period read through Field<int>, is
            // rethrown as a plain Exception that carries only the message, prefixed
            // 'FilterDataError: '.
            try
            {
                DataTable tbData = dataSet.Tables[0];
                DataTable resultData = tbData.Clone();
                // Fetches every TrunVou record already written for this source and type code, so
                // those documents can be dropped from the listing.
                DataTable dtFilterTrunVouData = GetTrunVouData(this.sType.ToString());

                switch (this.CurrType)
                {
                    case iType.depreciation: 
                        // A depreciation row counts as converted when a TrunVou row has the same
                        // BatchNo, AssetNo and Period. For example, asset A01 in batch B1, period
                        // 3 is removed when such a record exists, while period 4 of the same asset
                        // stays.
                        var rowsA = from rowA in tbData.AsEnumerable()
                                    where !dtFilterTrunVouData.AsEnumerable().Any(
                                        rowB => rowA.Field<string>("BatchNo") == rowB.Field<string>("BatchNo") &
                                            rowA.Field<string>("AssetNo") == rowB.Field<string>("AssetNo") &
                                            rowA.Field<int>("Period") == rowB.Field<int>("Period"))
                                    select rowA;

                        // CopyToDataTable throws on an empty sequence. So when every row is
                        // filtered out, resultData stays the empty clone and keeps the source
                        // columns.
                        if (rowsA.Any())
                        {
                            resultData = rowsA.CopyToDataTable();
                        }
                        break;
                    case iType.Invoice:
                        // Invoices are matched only by InvoiceNo against the recorded TrunNo.
                        var rowsC = from rowA in tbData.AsEnumerable()
                                    where !dtFilterTrunVouData.AsEnumerable().Any(
                                        rowB => rowA.Field<string>("InvoiceNo") == rowB.Field<string>("TrunNo"))
                                    select rowA;

                        if (rowsC.Any())
                        {
                            resultData = rowsC.CopyToDataTable();
                        }
                        break;
                }
                
                // Callers get the filtered rows in a table named MasterData, even when it holds no
                // rows.
                resultData.TableName = "MasterData";
                sysDs.Tables.Add(resultData);
            }
            catch (Exception ex) { throw new Exception("FilterDataError: " + ex.Message); }

            return sysDs;
        }

        public DataSet SelectData()
        {
            DataSet dataSet = new DataSet();
            DataSet sysDs = new DataSet();
            StringBuilder sqlTxt = new StringBuilder();
            // The three tables must be created in the same order as the three SELECT statements
            // below, since results are loaded by position.
            dataSet.Tables.Add("Assets");
            dataSet.Tables.Add("ClassMaster");
            dataSet.Tables.Add("ClassDetail");

            sqlTxt.Remove(0, sqlTxt.Length);
            // Selects assets with their class and subclass codes. In the next two queries,
            // ClassType values 0 and 1 map to names and every other value maps to one fallback
            // name.
            sqlTxt.Append("SELECT A.AssetNo, A.BatchNo, A.AssetName, B.ClassNo, C.dClassNo FROM FixedAssets A ");
            sqlTxt.Append("LEFT JOIN FixClassMaster B ON A.ClassID = B.ClassID LEFT JOIN FixClassDetail C ON A.ClassID = C.ClassID AND A.dClassID = C.dClassID; ");
            sqlTxt.Append("SELECT ClassNo, ClassName, (CASE ClassType WHEN 0 THEN '固定資產' WHEN 1 THEN '消耗品' ELSE '無效' END) AS ClassTypeName, Notes FROM FixClassMaster ");
            sqlTxt.Append("ORDER BY ClassNo ASC;");
            sqlTxt.Append("SELECT A.ClassID, A.ClassNo, A.ClassName, (CASE A.ClassType WHEN 0 THEN '固定資產' WHEN 1 THEN '消耗品' ELSE '無效' END) AS ClassTypeName, ");
            sqlTxt.Append("A.Notes, B.dClassID, B.dClassNo, B.dClassName, B.DefaultLife, B.DefaultAccItemID, B.DefaultAccItemIDDepr, B.DefaultAccItemDepr, B.dNotes FROM FixClassMaster A LEFT JOIN FixClassDetail B ON A.ClassID = B.ClassID WHERE 1 = 1; ");

            try
            {
                using (SqlConnection conn = new SqlConnection(TrunVouConnectionString))
                {
                    using (SqlCommand Cmd = new SqlCommand(sqlTxt.ToString(), conn))
                    {
                        conn.Open();

                        try
                        {
                            using (SqlDataReader rd = Cmd.ExecuteReader())
                            {
                                int i = 0;
                                // DataTable.Load moves the reader to the next result set after
                                // each table and closes it after the last one, which ends this
                                // loop. With three statements, i runs 0, 1, 2.
                                while (!rd.IsClosed)
                                {
                                    dataSet.Tables[i].Load(rd);
                                    i++;
                                }
                            }
                        }
                        catch (SqlException sqlex)
                        {
                            // These two SQL Server error numbers are turned into a user message;
                            // any other SqlException is rethrown.
                            if (sqlex.Number == 2628 || sqlex.Number == 8152)
                            {
                                throw new Exception("所切轉的銷貨單據已超出摘要可顯示的字數限制，請勾選自訂摘要");
                            }
                            else
                            {
                                throw sqlex;
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            Cmd.Dispose();
                            conn.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dataSet;
        }

        /// <summary>
        /// 執行刪除資料
        /// </summary>
        /// <param name="inDS"></param>
        /// <returns></returns>
        public override bool RunDeleteData(DataSet inDS)
        {
            bool Result = true;
            return Result;
        }

        /// <summary>
        /// 執行作廢資料
        /// </summary>
        /// <param name="inDS"></param>
        /// <returns></returns>
        public override bool RunVoidData(DataSet inDS)
        {
            bool Result = true;
            return Result;
        }

        /// <summary>
        /// 執行新增資料
        /// </summary>
        /// <param name="inDS"></param>
        /// <returns></returns>
        public override bool RunAddData(DataSet inDS)
        {
            bool Result = false;
            // Only the first AccVoucher row is used as the header, and its VoucherID ties together
            // every detail and TrunVou row written below. An empty AccVoucher table throws before
            // any connection opens.
            DataRow drAccVoucher = inDS.Tables["AccVoucher"].Rows[0];
            StringBuilder SQLTxt = new StringBuilder();
            try
            {
                // Vouchers go to the local SQLite database through the inherited ConnectionString,
                // not to the source database. All inserts share one transaction.
                using (SQLiteConnection cn = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand cm = new SQLiteCommand())
                    {
                        cm.Connection = cn;
                        cn.Open();

                        using (SQLiteTransaction tran = cn.BeginTransaction())
                        {
                            cm.Transaction = tran;
                            try
                            {
                                //新增AccVoucher
                                SQLTxt.Remove(0, SQLTxt.Length);
                                // The AccStandard value is appended to both voucher table names.
                                // SysDate is taken from the clock, and Status is always '1'.
                                SQLTxt.Append("INSERT INTO AccVoucher" + this.AccStandard + "(VoucherID,VoucherDate,VoucherType,SysUser,SysDate,Amount,Source,Status,Notes,CurrName,ExcRate)");
                                SQLTxt.Append(" VALUES (@VoucherID,@VoucherDate,@VoucherType,@SysUser,@SysDate,@Amount,@Source,@Status,@Notes,@CurrName,@ExcRate)");
                                cm.CommandText = SQLTxt.ToString();
                                cm.Parameters.Clear();
                                cm.Parameters.AddWithValue("@VoucherID", drAccVoucher["VoucherID"]);
                                cm.Parameters.AddWithValue("@VoucherDate", Convert.ToDateTime(drAccVoucher["VoucherDate"]));
                                cm.Parameters.AddWithValue("@VoucherType", drAccVoucher["VoucherType"]);
                                cm.Parameters.AddWithValue("@SysUser", drAccVoucher["SysUser"]);
                                cm.Parameters.AddWithValue("@SysDate", DateTime.Now);
                                cm.Parameters.AddWithValue("@Amount", drAccVoucher["Amount"]);
                                cm.Parameters.AddWithValue("@Source", drAccVoucher["Source"]);
                                cm.Parameters.AddWithValue("@Status", "1");
                                cm.Parameters.AddWithValue("@Notes", drAccVoucher["Notes"]);
                                cm.Parameters.AddWithValue("@CurrName", drAccVoucher["CurrName"]);
                                cm.Parameters.AddWithValue("@ExcRate", drAccVoucher["ExcRate"]);
                                cm.ExecuteNonQuery();

                                //新增AccVoucherDetail
                                int i = 1;
                                foreach (DataRow drAccVoucherDetail in inDS.Tables["AccVoucherDetail"].Rows)
                                {
                                    // Detail rows with blank Notes are skipped, and SEQ counts
                                    // only the rows written. Details with notes 'Rent', '' and
                                    // 'Tax' are stored as SEQ 1 and 2.
                                    if (!string.IsNullOrEmpty(drAccVoucherDetail["Notes"].ToString()))
                                    {
                                        SQLTxt.Remove(0, SQLTxt.Length);
                                        SQLTxt.Append("INSERT INTO AccVoucherDetail" + this.AccStandard + "(VoucherID,SEQ,ItemID,DepNo,Notes,DAmount,CAmount,CurrDAmount,CurrCAmount) ");
                                        SQLTxt.Append("VALUES(@VoucherID, @SEQ, @ItemID, @DepNo, @Notes, @DAmount, @CAmount, @CurrDAmount, @CurrCAmount)");
                                        cm.CommandText = SQLTxt.ToString();
                                        cm.Parameters.Clear();
                                        cm.Parameters.AddWithValue("@VoucherID", drAccVoucher["VoucherID"]);
                                        cm.Parameters.AddWithValue("@SEQ", i);
                                        cm.Parameters.AddWithValue("@ItemID", drAccVoucherDetail["ItemID"]);
                                        cm.Parameters.AddWithValue("@DepNo", drAccVoucherDetail["DepNo"]);
                                        cm.Parameters.AddWithValue("@Notes", drAccVoucherDetail["Notes"]);
                                        // Both the base and the currency amount columns take the
                                        // CurrDAmount and CurrCAmount values.
                                        cm.Parameters.AddWithValue("@DAmount", drAccVoucherDetail["CurrDAmount"]);
                                        cm.Parameters.AddWithValue("@CAmount", drAccVoucherDetail["CurrCAmount"]);
                                        cm.Parameters.AddWithValue("@CurrDAmount", drAccVoucherDetail["CurrDAmount"]);
                                        cm.Parameters.AddWithValue("@CurrCAmount", drAccVoucherDetail["CurrCAmount"]);
                                        cm.ExecuteNonQuery();
                                        i++;
                                    }
                                }

                                //紀錄TrunVou
                                foreach (DataRow drTrunVou in inDS.Tables["TrunVou"].Rows)
                                {
                                    SQLTxt.Remove(0, SQLTxt.Length);
                                    SQLTxt.Append("INSERT INTO TrunVou(Host,InstanceName,DBName,ProductType,CompanyName,");
                                    SQLTxt.Append("TrunType,TrunNo,TrunDate,Standard,VoucherID,Amount,BatchNo,AssetNo,Period) ");
                                    SQLTxt.Append("VALUES(@Host,@InstanceName,@DBName,@ProductType,@CompanyName,");
                                    SQLTxt.Append("@TrunType,@TrunNo,@TrunDate,@Standard,@VoucherID,@Amount,@BatchNo,@AssetNo,@Period)");
                                    cm.CommandText = SQLTxt.ToString();
                                    cm.Parameters.Clear();
                                    cm.Parameters.AddWithValue("@Host", Conn.Host);
                                    cm.Parameters.AddWithValue("@InstanceName", Conn.InstanceName);
                                    cm.Parameters.AddWithValue("@DBName", Conn.DBName);
                                    cm.Parameters.AddWithValue("@ProductType", Conn.ProductType);
                                    cm.Parameters.AddWithValue("@CompanyName", Conn.CompanyName);
                                    cm.Parameters.AddWithValue("@TrunType", drTrunVou["TrunType"]);
                                    cm.Parameters.AddWithValue("@TrunNo", drTrunVou["TrunNo"]);
                                    cm.Parameters.AddWithValue("@TrunDate", Convert.ToDateTime(drTrunVou["TrunDate"]));
                                    cm.Parameters.AddWithValue("@Standard", objUti.GetParValue("AccountingStandard"));
                                    cm.Parameters.AddWithValue("@VoucherID", drAccVoucher["VoucherID"]);
                                    cm.Parameters.AddWithValue("@Amount", drTrunVou["Amount"]);
                                    cm.Parameters.AddWithValue("@BatchNo", drTrunVou["BatchNo"]);
                                    cm.Parameters.AddWithValue("@AssetNo", drTrunVou["AssetNo"]);
                                    cm.Parameters.AddWithValue("@Period", drTrunVou["Period"]);
                                    cm.ExecuteNonQuery();
                                }

                                // Commits only after the header, details and TrunVou records have
                                // all been inserted. Any failure rolls back every insert, sets
                                // Result to false and rethrows.
                                tran.Commit();
                                Result = true;
                            }
                            catch
                            {
                                Result = false;
                                tran.Rollback();
                                throw;
                            }
                            finally
                            {
                                tran.Dispose();
                                cm.Dispose();
                                cn.Dispose();
                            }
                        }
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // A SqlException with error 2628, or with 8152 and text naming the Notes column,
                // becomes a short user message; others propagate unchanged.
                if (sqlex.Number == 2628 || (sqlex.Number == 8152 && sqlex.ToString().IndexOf("資料行'Notes'") >= 0))
                {
                    throw new Exception("您輸入的資料已超出欄位上限");
                }
                else
                {
                    throw sqlex;
                }
            }
            catch
            {
                throw;
            }

            return Result;
        }

        /// <summary>
        /// 執行修改資料
        /// </summary>
        /// <param name="inDS"></param>
        /// <returns></returns>
        public override bool RunUpdateData(DataSet inDS)
        {
            bool Result = true;
            return Result;
        }

        /// <summary>
        /// 重複性檢查
        /// </summary>
        /// <param name="xValue"></param>
        /// <returns></returns>
        public override bool CheckDuplicate(string xValue)
        {
            bool Result = true;
            return Result;
        }
    }
}
