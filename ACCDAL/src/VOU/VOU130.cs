/*
 * Holds the data access that links this accounting system to external product databases on SQL
 * Server and copies their records into the local SQLite accounting tables. Saved source
 * connections live in TrunVouConnectionInfo, written by RunAddData and RunDeleteData and listed by
 * CreateDataSet. GetHistory reads the TrunVou transfer log, filtered by ProductType, the
 * voucher-number and date range properties and AssestTrunType. autoVouData writes a voucher header
 * and its details in one SQLite transaction, then logs the transfer in the SBPString database,
 * while addcustomer and addsupplier upsert master records from that database by ID. SBPString is
 * reloaded from company parameters on each read, with "(local)" rewritten to the accounting
 * server's host, and AddID derives the next voucher number from a date prefix.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using ACCBLL;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents.IFMessageBox;
using System.Data.SQLite;

namespace ACCDAL.VOU
{
    public class VOU130 : DALBase
    {
        /// <summary>
        /// Utility instance used by CheckDuplicate for the duplicate test and by AddID for
        /// parameter lookups, date formatting and number padding; TestSBP and autoVouData create
        /// their own local instance instead.
        /// </summary>
        Utility objUti = new Utility();
        private DataSet myDataSet = new DataSet();
        private DataSet Voucher = new DataSet();
        private int _ProductType;
        /// <summary>
        /// Holds the adapter of the most recent query run by CreateDataSet; each of its four
        /// queries replaces it with a new adapter.
        /// </summary>
        private SQLiteDataAdapter VouSda;
        /// <summary>
        /// Holds the adapter of the last query run by GetHistory.
        /// </summary>
        private SQLiteDataAdapter mySda;
        private string _DataBaseName = "";        
        private static VOU130 myProfile = null;
        /// <summary>
        /// Backing field for SBPString. The getter overwrites it from company parameters on every
        /// read, and UpdateSingleParameter saves whatever it holds at the moment of the call.
        /// </summary>
        private string _SBPString = "";
        private string _UseSBP = "";
        private string mstrBegDate = "";
        private string mstrEndDate = "";
        private string mBegVouID = "";
        private string mEndVouID = "";
        /// <summary>
        /// Chooses which TrunVou rows GetHistory returns for ProductType 3: true gives TrunType 1
        /// rows and false gives TrunType 2 rows, never both in one call.
        /// </summary>
        private bool mTrunType = false;

        /// <summary>
        /// Its ConnectionString opens the SQLite accounting database in selectVouDataSet,
        /// addcustomer, addsupplier and UpdateSingleParameter. It also supplies the host name that
        /// replaces "(local)" in SBPString.
        /// </summary>
        ProcessDAL.DataObject objDataObject = new ProcessDAL.DataObject();
        /// <summary>
        /// Reads company-level parameters, here comUseSBP and comSBPString.
        /// </summary>
        ProcessDAL.AccParameter objSetParameter = new ProcessDAL.AccParameter();


        /// <summary>
        /// 產品別
        /// </summary>
        public int ProductType
        {
            get
            {
                // Only the values 1, 2 and 3 have branches in GetHistory, GetDataBaseName and
                // GetCompanyName. Any other value leaves GetHistory's DataSet without a table and
                // GetDataBaseName without a name filter.
                return _ProductType;
            }
            set
            {
                _ProductType = value;
            }
        }

        /// <summary>
        /// 資料庫名稱
        /// </summary>
        public string DataBaseName
        {
            get
            {
                return _DataBaseName;
            }
            set
            {
                _DataBaseName = value;
            }
        }

        /// <summary>
        /// 轉換起始
        /// </summary>
        public string BegDate
        {
            get
            {
                return mstrBegDate;
            }
            set
            {
                // The parser writes the normalized date into mstrBegDate through ref. A parse
                // failure is reported only in a message box and not as an exception, so the caller
                // receives no error signal.
                if (Parser.ParseStringToMinDateString(value, ref mstrBegDate) == false)
                {
                    IFMessage.Show("於轉換起始日期失敗:" + Parser.LastErrorMessage, "訊息",
                        IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 轉換結束
        /// </summary>
        public string EndDate
        {
            get
            {
                return mstrEndDate;
            }
            set
            {
                // Handled the same way as BegDate. GetHistory compares TrunDate against this
                // normalized text, and an empty value means there is no upper date bound.
                if (Parser.ParseStringToMinDateString(value, ref mstrEndDate) == false)
                {
                    IFMessage.Show("於轉換結束日期失敗:" + Parser.LastErrorMessage, "訊息",
                        IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 轉換起始憑證編號
        /// </summary>
        public string BegVouID
        {
            get
            {
                return mBegVouID;
            }
            set
            {
                // Inclusive lower bound on VoucherID in GetHistory; an empty string switches the
                // bound off.
                mBegVouID = value;
            }
        }

        /// <summary>
        /// 轉換結束憑證編號
        /// </summary>
        public string EndVouID
        {
            get
            {
                return mEndVouID;
            }
            set
            {
                // Inclusive upper bound on VoucherID in GetHistory; an empty string switches the
                // bound off.
                mEndVouID = value;
            }
        }

        /// <summary>
        /// 固定設資產資料分類
        /// </summary>
        public bool AssestTrunType
        {
            get
            {
                return mTrunType;
            }
            set
            {
                mTrunType = value;
            }
        }

        /// <summary>
        /// Builds the DataSet a form binds to. It holds the saved connection list with readable
        /// product columns, plus three tables that carry only the schema of TrunVou, the voucher
        /// header and the voucher detail for the current AccStandard.
        /// </summary>
        public override DataSet CreateDataSet()
        {
            DataSet SBPDS = new DataSet();
            SQLiteConnection MyConn = new SQLiteConnection(base.ConnectionString);
            SQLiteCommand MyComm;
            StringBuilder strSql = new StringBuilder();            
            strSql.Remove(0, strSql.Length);            

            try
            {                
                MyConn.Open();                
                strSql.Remove(0, strSql.Length);
                // ProductName and ProductVersion come from CASE expressions. A ProductType outside
                // 2 to 6, for example 1, gets NULL in ProductName. Types 2 and 3 show version
                // 3.0R2, and types 4 to 6 show 4.0.
                strSql.Append(" SELECT ConnUID,Host,InstanceName,DBName,Account,Password,CompanyName,Notes,ProductType,");
                strSql.Append(" case ");
                strSql.Append(" WHEN ProductType IN (4) THEN '進銷存' ");
                strSql.Append(" WHEN ProductType IN (2,5) THEN '維修進銷存' ");
                strSql.Append(" WHEN ProductType IN (3,6) THEN '固定資產與消耗品管理' END as ProductName,");
                strSql.Append(" case ");
                strSql.Append(" WHEN ProductType IN (2,3) THEN '3.0R2' ");
                strSql.Append(" WHEN ProductType IN (4,5,6) THEN '4.0' END as ProductVersion");
                strSql.Append(" FROM TrunVouConnectionInfo");

                MyComm = new SQLiteCommand(strSql.ToString(), MyConn);
                VouSda = new SQLiteDataAdapter();
                VouSda.SelectCommand = MyComm;
                VouSda.Fill(SBPDS, "TrunVouConnInfo");

                strSql.Remove(0, strSql.Length);
                strSql.Append("SELECT * FROM TrunVou");
                // WHERE 1=0 matches no rows, so Fill creates the table with its columns but no
                // data. The form gets an empty TrunVou table with the right schema.
                strSql.Append(" WHERE 1=0 ");
                MyComm = new SQLiteCommand(strSql.ToString(), MyConn);
                VouSda = new SQLiteDataAdapter();
                VouSda.SelectCommand = MyComm;
                VouSda.Fill(SBPDS, "TrunVou");

                strSql.Remove(0, strSql.Length);
                // AccStandard is appended to the table name, so the voucher tables come from the
                // set the base class selects.
                strSql.Append("SELECT * FROM AccVoucher" + AccStandard);
                strSql.Append(" WHERE 1=0 ");
                MyComm = new SQLiteCommand(strSql.ToString(), MyConn);
                VouSda = new SQLiteDataAdapter();
                VouSda.SelectCommand = MyComm;
                VouSda.Fill(SBPDS, "AccVoucher");

                strSql.Remove(0, strSql.Length);
                // SourceItem is a constant empty column added to the schema. DepName and
                // ItemChineseName come through left joins, so a detail line without a matching
                // department or item still keeps its row.
                strSql.Append("SELECT '' AS SourceItem,AccVoucherDetail" + AccStandard + ".*,Department.DepName,AccItem" + AccStandard + ".ItemChineseName FROM AccVoucherDetail" + AccStandard);
                strSql.Append(" INNER JOIN AccVoucher" + AccStandard + " ON AccVoucher" + AccStandard + ".VoucherID = AccVoucherDetail" + AccStandard + ".VoucherID ");
                strSql.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandard + ".DepNo = Department.DepNo ");
                strSql.Append(" LEFT  OUTER JOIN AccItem" + AccStandard + " ON AccVoucherDetail" + AccStandard + ".ItemID = AccItem" + AccStandard + ".ItemID ");
                strSql.Append(" WHERE 1=0 ");
                MyComm = new SQLiteCommand(strSql.ToString(), MyConn);
                VouSda = new SQLiteDataAdapter();
                VouSda.SelectCommand = MyComm;
                VouSda.Fill(SBPDS, "AccVoucherDetail");
                VouSda.Dispose();
                MyConn.Close();                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return SBPDS;
        }


        /// <summary>
        /// Returns the TrunVou log rows for the current ProductType, with TrunType turned into a
        /// text label. The rows are filtered by the voucher and date range properties and ordered
        /// by VoucherID.
        /// </summary>
        public DataSet GetHistory()
        {
            DataSet History = new DataSet();
            SQLiteConnection MyConn = new SQLiteConnection(base.ConnectionString);
            SQLiteCommand MyComm;
            StringBuilder strSql = new StringBuilder();
            strSql.Remove(0, strSql.Length);
            
            try
            {
                MyConn.Open();                

                //進銷存
                switch (ProductType)
                {
                    // ProductType 1 reads rows stored with ProductType 4. Its labels cover six
                    // TrunType codes: purchase, purchase return, sales, sales return, payable and
                    // receivable.
                    case 1:                        
                        strSql.Remove(0, strSql.Length);
                        strSql.Append(" SELECT TrunVouUID,CompanyName,ProductType,TrunNo,TrunDate,TrunID,TrunName,Standard,VoucherID,Amount, ");
                        strSql.Append(" case ");
                        strSql.Append(" WHEN TrunType IN (1) THEN '進貨' ");
                        strSql.Append(" WHEN TrunType IN (2) THEN '進貨退出/折讓' ");
                        strSql.Append(" WHEN TrunType IN (3) THEN '銷貨' ");
                        strSql.Append(" WHEN TrunType IN (4) THEN '銷貨退回/折讓' ");
                        strSql.Append(" WHEN TrunType IN (5) THEN '應付' ");
                        strSql.Append(" WHEN TrunType IN (6) THEN '應收' END as TrunType");
                        strSql.Append(" From TrunVou");
                        strSql.Append(" WHERE (ProductType = '4' ) ");
                        // Each bound is skipped when its parameter is empty, so with all four
                        // empty every row of the product is returned. For example, BegVouID "A"
                        // with an empty EndVouID keeps VoucherIDs from "A" upward.
                        strSql.Append(" AND  (VoucherID >=@BegVouID OR @BegVouID ='') ");
                        strSql.Append(" AND  (VoucherID <=@EndVouID OR @EndVouID ='') ");
                        strSql.Append(" AND  (TrunDate >=@BegDate  OR @BegDate  ='') ");
                        strSql.Append(" AND  (TrunDate <=@EndDate  OR @EndDate  ='') ");
                        strSql.Append(" ORDER BY VoucherID ASC ");

                        MyComm = new SQLiteCommand(strSql.ToString(), MyConn);
                        // Each value is bound once and used twice in the SQL, once in the
                        // comparison and once in the empty test.
                        MyComm.Parameters.AddWithValue("@BegVouID", this.BegVouID);
                        MyComm.Parameters.AddWithValue("@EndVouID", this.EndVouID);
                        MyComm.Parameters.AddWithValue("@BegDate", this.BegDate);
                        MyComm.Parameters.AddWithValue("@EndDate", this.EndDate);
                        this.mySda = new SQLiteDataAdapter();
                        this.mySda.SelectCommand = MyComm;
                        this.mySda.Fill(History, "TrunVou");
                        break;

                        //維護進銷存
                    case 2:                        
                        // ProductType 2 covers stored types 2 and 5 and has eight TrunType labels,
                        // with two repair kinds ahead of the six trade kinds. The same code number
                        // therefore means different things for different products.
                        strSql.Remove(0, strSql.Length);
                        strSql.Append(" SELECT TrunVouUID,CompanyName,ProductType,TrunNo,TrunDate,TrunID,TrunName,Standard,VoucherID,Amount, ");
                        strSql.Append(" case ");
                        strSql.Append(" WHEN TrunType IN (1) THEN '廠外維修' ");
                        strSql.Append(" WHEN TrunType IN (2) THEN '報修' ");
                        strSql.Append(" WHEN TrunType IN (3) THEN '進貨' ");
                        strSql.Append(" WHEN TrunType IN (4) THEN '進貨退出/折讓' ");
                        strSql.Append(" WHEN TrunType IN (5) THEN '銷貨' ");
                        strSql.Append(" WHEN TrunType IN (6) THEN '銷貨退回/折讓' ");
                        strSql.Append(" WHEN TrunType IN (7) THEN '應付' ");
                        strSql.Append(" WHEN TrunType IN (8) THEN '應收' END as TrunType");
                        strSql.Append(" From TrunVou");
                        strSql.Append(" WHERE  (ProductType = '2' OR ProductType = '5') ");
                        strSql.Append(" AND  (VoucherID >=@BegVouID OR @BegVouID ='') ");
                        strSql.Append(" AND  (VoucherID <=@EndVouID OR @EndVouID ='') ");
                        strSql.Append(" AND  (TrunDate >=@BegDate  OR @BegDate  ='') ");
                        strSql.Append(" AND  (TrunDate <=@EndDate  OR @EndDate  ='') ");
                        strSql.Append(" ORDER BY VoucherID ASC ");

                        MyComm = new SQLiteCommand(strSql.ToString(), MyConn);
                        MyComm.Parameters.AddWithValue("@BegVouID", this.BegVouID);
                        MyComm.Parameters.AddWithValue("@EndVouID", this.EndVouID);
                        MyComm.Parameters.AddWithValue("@BegDate", this.BegDate);
                        MyComm.Parameters.AddWithValue("@EndDate", this.EndDate);
                        this.mySda = new SQLiteDataAdapter();
                        this.mySda.SelectCommand = MyComm;
                        this.mySda.Fill(History, "TrunVou");           
                        break;

                        //固定設資產
                    case 3:                        
                        // ProductType 3 covers stored types 3 and 6 and also returns AssetNo,
                        // BatchNo and Period.
                        strSql.Remove(0, strSql.Length);
                        strSql.Append(" SELECT TrunVouUID,CompanyName,ProductType,TrunNo,TrunDate,TrunID,TrunName, ");
                        strSql.Append(" Standard,VoucherID,Amount,AssetNo,BatchNo,Period, ");
                        strSql.Append(" case ");
                        strSql.Append(" WHEN TrunType IN (1) THEN '折舊' ");
                        strSql.Append(" WHEN TrunType IN (2) THEN '憑證' END as TrunType");
                        strSql.Append(" From TrunVou");
                        strSql.Append(" WHERE  (ProductType = '3' OR ProductType = '6') ");
                        strSql.Append(" AND  (VoucherID >=@BegVouID OR @BegVouID ='') ");
                        strSql.Append(" AND  (VoucherID <=@EndVouID OR @EndVouID ='') ");
                        strSql.Append(" AND  (TrunDate >=@BegDate  OR @BegDate  ='') ");
                        strSql.Append(" AND  (TrunDate <=@EndDate  OR @EndDate  ='') ");
                        // Only one TrunType comes back per call: true gives depreciation rows (1),
                        // and false gives voucher rows (2).
                        if (AssestTrunType == true)
                        {
                            strSql.Append(" AND  TrunType = '1' ");
                        }
                        else
                        {
                            strSql.Append(" AND  TrunType = '2' ");
                        }
                        strSql.Append(" ORDER BY VoucherID ASC ");

                        MyComm = new SQLiteCommand(strSql.ToString(), MyConn);
                        MyComm.Parameters.AddWithValue("@BegVouID", this.BegVouID);
                        MyComm.Parameters.AddWithValue("@EndVouID", this.EndVouID);
                        MyComm.Parameters.AddWithValue("@BegDate", this.BegDate);
                        MyComm.Parameters.AddWithValue("@EndDate", this.EndDate);
                        this.mySda = new SQLiteDataAdapter();
                        this.mySda.SelectCommand = MyComm;
                        this.mySda.Fill(History, "TrunVou");
                        break;
                }

                // When ProductType is not 1, 2 or 3, no query runs. The returned DataSet then has
                // no TrunVou table, and Tables["TrunVou"] gives null to callers.
                MyConn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return History;
        }


        /// <summary>
        /// Returns the SQL Server databases whose names match the LIKE pattern below, leaving out
        /// the main database. It reads them through base.ConnectionString.
        /// </summary>
        public DataTable TestSBP(DataTable dtSBPList)
        {
            //進銷存
            Utility objUti = new Utility();
            string InstanceName = objUti.GetParValue("comSBPString");
            string[] tmp = objUti.ConnectionString.Split(new char[] { ';' });
           string  Host = tmp[0].ToString().Substring((tmp[0].IndexOf("=") + 2));
           string instanceName = Host.Substring(Host.IndexOf(@"\") + 2);
            Host = Host.Substring(0, Host.LastIndexOf(@"\"));

            // The argument is replaced by a new table, so the caller's table is not filled; only
            // the return value carries the list.
            dtSBPList = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT  [Name] AS DatabaseName FROM master.dbo.sysdatabases ");
            strSql.Append("WHERE [Name] LIKE '%i-FreelancerSBPR2%' ");
            strSql.Append("AND [Name] <> 'i-FreelancerSBPR2Main' ");

            try
            {
                // Any failure, including an unreachable server, is caught and ignored. The
                // returned table is then empty or only partly filled.
                SqlDataAdapter SBPSda = new SqlDataAdapter(strSql.ToString(), base.ConnectionString);
                SBPSda.Fill(dtSBPList);
            }
            catch (Exception)
            {
            }


            if (InstanceName != "")
            {
                InstanceName = InstanceName.Substring(InstanceName.IndexOf(";") + 2);
                InstanceName = InstanceName.Substring(InstanceName.IndexOf("=") + 2, InstanceName.IndexOf(";") - (InstanceName.IndexOf("=") + 1));

            }
            else
            {
                InstanceName = "i-FreelancerSBP-0001";
            }                         
            
            return dtSBPList;         
        }


        /// <summary>
        /// Lists the candidate databases for the current product on the server named by conn, so
        /// one can be picked as the source. The product's main databases are excluded by name.
        /// </summary>
        public DataTable GetDataBaseName(string conn)
        {
            DataSet tmpDataSet = new DataSet();
            SqlConnection tmpMyConn = new SqlConnection(conn);
            SqlCommand tmpMyComm;
            StringBuilder sbStrSql = new StringBuilder();

            SqlDataAdapter tmpMyda = new SqlDataAdapter();
            try
            {
                tmpMyConn.Open();
                sbStrSql.Remove(0, sbStrSql.Length);
                sbStrSql.Append("SELECT Name AS DatabaseName FROM master.dbo.sysdatabases ");
                switch (_ProductType)
                {
                    //進銷存
                    case 1:
                        sbStrSql.Append("WHERE Name LIKE '%i-FreelancerSBP4%' ");
                        sbStrSql.Append("AND Name <> 'i-FreelancerSBP4Main' ");
                        break;

                    //維修進銷存
                    case 2:
                        // The pattern has % at both ends, so it matches anywhere in the name. Both
                        // main databases of this product family are excluded.
                        sbStrSql.Append("WHERE Name LIKE '%i-FreelancerRSBP%' ");
                        sbStrSql.Append("AND Name <> 'i-FreelancerRSBPR2Main' ");
                        sbStrSql.Append("AND Name <> 'i-FreelancerRSBP4Main' ");
                        break;
                    //固定資產
                    case 3:
                        sbStrSql.Append("WHERE Name LIKE '%i-FreelancerASS%' ");
                        sbStrSql.Append("AND Name <> 'i-FreelancerASSMain' ");
                        break;

                    // Any other ProductType adds no WHERE clause, so every database on the server
                    // is listed.
                    default:
                        break;
                }

                tmpMyComm = new SqlCommand(sbStrSql.ToString(), tmpMyConn);
                tmpMyComm.ExecuteNonQuery();
                tmpMyda.SelectCommand = tmpMyComm;
                tmpMyda.Fill(tmpDataSet, "DatabaseName");
            }
            catch (SqlException ex)
            {
                // SQL errors, including a failed Open, become a plain Exception. Its message asks
                // the user to check the host and instance and keeps the original error text on a
                // second line.
                throw new Exception("無法連接主機及執行個體!" + Environment.NewLine + ex.Message);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            tmpMyConn.Close();
            // The returned table is named DatabaseName and has a single column, also named
            // DatabaseName.
            return tmpDataSet.Tables["DatabaseName"];
        }


        /// <summary>
        /// Reads the company name stored in the product database behind conn; the name of the
        /// parameter table depends on the product.
        /// </summary>
        public string GetCompanyName(string conn)
        {
            string CompanyName = "";
            SqlConnection tmpMyConn = new SqlConnection(conn);
            StringBuilder sbStrSql = new StringBuilder();
            SqlDataAdapter tmpMyda = new SqlDataAdapter();
            try
            {
                tmpMyConn.Open();
                sbStrSql.Remove(0, sbStrSql.Length);

                switch (_ProductType)
                {
                    //進銷存
                    case 1:                            
                    //維修進銷存
                    case 2:
                        // Types 1 and 2 share this query. Type 3 reads a table named
                        // SetParameters, with a trailing s.
                        sbStrSql.Append("SELECT ParValue FROM SetParameter WHERE ParName = 'comCompanyName' ");
                        break;
                    //固定資產
                    case 3:
                        sbStrSql.Append("SELECT ParValue FROM SetParameters WHERE ParName = 'comCompanyName' ");
                        break;
                    default:
                        break;
                }

                // A matching row must exist: with none, ExecuteScalar gives null and ToString
                // throws, and the catch rethrows that. A ProductType other than 1 to 3 leaves the
                // command text empty, so execution fails.
                CompanyName = new SqlCommand(sbStrSql.ToString(), tmpMyConn).ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {

                throw ex;
            }
            tmpMyConn.Close();
            return CompanyName;

        }

        //查詢憑證主檔及明細檔
        public DataSet selectVouDataSet()
        {
            // Loads every voucher header and detail from the SQLite tables for AccStandard, and
            // every TrunVou row from the SBPString database, into one DataSet with no filtering.
            DataSet tmpDataSet = new DataSet();

            SQLiteConnection tmpMyConn = new SQLiteConnection(objDataObject.ConnectionString);
            StringBuilder sbStrSql = new StringBuilder();


            try
            {
                tmpMyConn.Open();

                sbStrSql.Remove(0, sbStrSql.Length);
                sbStrSql.Append(" Select VoucherID,VoucherType,VoucherDate,Status,SysUser,SysDate,AppUser,AppDate,Amount,Notes,Source,VouCount,CurrName,ExcRate from AccVoucher"+ base.AccStandard);
                // Each adapter opens and closes its own connection from the connection string,
                // independent of tmpMyConn.
                SQLiteDataAdapter MySda = new SQLiteDataAdapter(sbStrSql.ToString(), objDataObject.ConnectionString);
                MySda.Fill(tmpDataSet, "AccVoucher");

                sbStrSql.Remove(0, sbStrSql.Length);
                sbStrSql.Append(" Select VoucherID,SEQ,ItemID,DepNo,Notes,DAmount,CAmount,CurrName,ExcRate,CurrDAmount,CurrCAmount from AccVoucherDetail" + base.AccStandard);
                SQLiteDataAdapter MyDe = new SQLiteDataAdapter(sbStrSql.ToString(), objDataObject.ConnectionString);
                MyDe.Fill(tmpDataSet, "AccVoucherDetail");

                sbStrSql.Remove(0, sbStrSql.Length);
                sbStrSql.Append(" Select TrunType,TrunNo,TrunDate,TrunID,VoucherID,Amount,TrunName from TrunVou");
                //進銷存資料
                SqlDataAdapter SBPMySda = new SqlDataAdapter(sbStrSql.ToString(), this.SBPString);
                // SBPString is resolved at this point, so its "(local)" rewrite applies to this
                // read.
                SBPMySda.Fill(tmpDataSet, "TrunVou");
                tmpMyConn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return tmpDataSet;

        }

        //針對已使用轉帳的憑證產生記錄
        public bool autoVouData(DataSet addds)
        {
            bool result = true;
            DataSet addDataSet = new DataSet();
            addDataSet = addds;

            // Only the first rows of AccVoucher and TrunVou are used, so each call handles one
            // voucher. An empty table makes Rows[0] throw before anything is written.
            DataRow dr = addDataSet.Tables["AccVoucher"].Rows[0];
            DataRow drTrun = addDataSet.Tables["TrunVou"].Rows[0];

            SqlConnection SBPMyConn = new SqlConnection(this.SBPString);
            StringBuilder MyStrSql = new StringBuilder();
            
            short intRow = 0;            
            Utility objUti = new Utility();
            // The header and all detail rows share one SQLite transaction. A failure on any insert
            // rolls all of them back and rethrows the exception.
            using (SQLiteConnection MyConn = new SQLiteConnection(base.ConnectionString))
            {
                using (SQLiteCommand MyComm = new SQLiteCommand())
                {
                    SQLiteTransaction SqlTran;
                    MyComm.Connection = MyConn;
                    MyConn.Open();
                    SqlTran = MyConn.BeginTransaction();
                    MyComm.Transaction = SqlTran;
                    try
                    {
                        //新增憑證主檔
                        MyStrSql.Remove(0, MyStrSql.Length);
                        MyStrSql.Append("INSERT INTO AccVoucher" + AccStandard + "(VoucherID,VoucherDate,VoucherType,SysUser,SysDate,Amount,Source,Status,Notes,CurrName,ExcRate)");
                        MyStrSql.Append(" VALUES (@VoucherID,@VoucherDate,@VoucherType,@SysUser,@SysDate,@Amount,@Source,@Status,@Notes,@CurrName,@ExcRate)");
                        MyComm.CommandText = MyStrSql.ToString();
                        MyComm.Parameters.Clear();
                        MyComm.Parameters.AddWithValue("@VoucherID", dr["VoucherID"]);
                        MyComm.Parameters.AddWithValue("@VoucherDate", Convert.ToDateTime(dr["VoucherDate"]));
                        MyComm.Parameters.AddWithValue("@VoucherType", dr["VoucherType"]);
                        MyComm.Parameters.AddWithValue("@SysUser", dr["SysUser"]);
                        MyComm.Parameters.AddWithValue("@SysDate", System.DateTime.Now);
                        MyComm.Parameters.AddWithValue("@Amount", dr["Amount"]);
                        MyComm.Parameters.AddWithValue("@Source", dr["Source"]);
                        // Status is always written as "1", and SysDate is the current time rather
                        // than a value taken from the row.
                        MyComm.Parameters.AddWithValue("@Status", "1");
                        MyComm.Parameters.AddWithValue("@Notes", dr["Notes"]);
                        MyComm.Parameters.AddWithValue("@CurrName", dr["CurrName"]);
                        MyComm.Parameters.AddWithValue("@ExcRate", dr["ExcRate"]);
                        MyComm.ExecuteNonQuery();                        
                        // VoucherID and SEQ for each detail line are taken from that row as given;
                        // the detail rows are inserted in table order.
                        foreach (DataRow dr1 in addDataSet.Tables["AccVoucherDetail"].Rows)
                        {
                            intRow = (short)(intRow + 1);
                            //新增憑證明細檔
                            MyStrSql.Remove(0, MyStrSql.Length);
                            MyStrSql.Append("INSERT INTO AccVoucherDetail" + AccStandard + "(VoucherID,SEQ,ItemID,DepNo,Notes,DAmount,CAmount,CurrName,ExcRate,CurrDAmount,CurrCAmount) ");
                            MyStrSql.Append("VALUES(@VoucherID, @SEQ, @ItemID, @DepNo, @Notes, @DAmount, @CAmount, @CurrName, @ExcRate, @CurrDAmount, @CurrCAmount)");
                            MyComm.CommandText = MyStrSql.ToString();
                            MyComm.Parameters.Clear();
                            MyComm.Parameters.AddWithValue("@VoucherID", dr1["VoucherID"]);
                            MyComm.Parameters.AddWithValue("@SEQ", dr1["SEQ"]);
                            MyComm.Parameters.AddWithValue("@ItemID", dr1["ItemID"]);
                            MyComm.Parameters.AddWithValue("@DepNo", dr1["DepNo"]);
                            MyComm.Parameters.AddWithValue("@Notes", dr1["Notes"]);
                            MyComm.Parameters.AddWithValue("@DAmount", dr1["DAmount"]);
                            MyComm.Parameters.AddWithValue("@CAmount", dr1["CAmount"]);
                            MyComm.Parameters.AddWithValue("@CurrName", dr1["CurrName"]);
                            MyComm.Parameters.AddWithValue("@ExcRate", dr1["ExcRate"]);
                            MyComm.Parameters.AddWithValue("@CurrDAmount", dr1["CurrDAmount"]);
                            MyComm.Parameters.AddWithValue("@CurrCAmount", dr1["CurrCAmount"]);
                            MyComm.ExecuteNonQuery();                            
                        }
                        SqlTran.Commit();
                    }
                    catch (Exception ex)
                    {
                        SqlTran.Rollback();
                        result = false;
                        throw ex;
                    }
                    finally
                    {
                        SqlTran.Dispose();
                        MyComm.Dispose();
                        MyConn.Dispose();
                    }


                    // The transfer log is written to the SBPString database after the SQLite
                    // commit, outside that transaction. If this insert fails, the voucher stays
                    // committed while the exception propagates to the caller.
                    SqlCommand SBPComm = new SqlCommand("", SBPMyConn);
                    SBPMyConn.Open();

                    //新增轉換記錄檔
                    MyStrSql.Remove(0, MyStrSql.Length);
                    MyStrSql.Append("INSERT INTO TrunVou(TrunType,TrunNo,TrunDate,TrunID,TrunName,VoucherID,Amount) ");
                    MyStrSql.Append("VALUES (@TrunType,@TrunNo,@TrunDate,@TrunID,@TrunName,@VoucherID,@Amount) ");
                    SBPComm.CommandText = MyStrSql.ToString();
                    SBPComm.Parameters.Clear();
                    // This insert fills seven columns; ProductType, CompanyName and Standard are
                    // not set here.
                    SBPComm.Parameters.AddWithValue("@TrunType", drTrun["TrunType"]);
                    SBPComm.Parameters.AddWithValue("@TrunNo", drTrun["TrunNo"]);
                    SBPComm.Parameters.AddWithValue("@TrunDate", Convert.ToDateTime(drTrun["TrunDate"]));
                    SBPComm.Parameters.AddWithValue("@TrunID", drTrun["TrunID"]);
                    SBPComm.Parameters.AddWithValue("@VoucherID", drTrun["VoucherID"]);
                    SBPComm.Parameters.AddWithValue("@Amount", drTrun["Amount"]);
                    SBPComm.Parameters.AddWithValue("@TrunName", drTrun["TrunName"]);
                    SBPComm.ExecuteNonQuery();
                    SBPMyConn.Close();
                }
            }
            return result;
        }



        /// <summary>
        /// Copies every customer from the SBPString database into the SQLite Customer table. Rows
        /// whose CustomerID already exists are updated, and the rest are inserted.
        /// </summary>
        public void addcustomer()
        {
            DataSet tmpDataSet = new DataSet();
            StringBuilder sbStrSql = new StringBuilder();
            StringBuilder sbStrSqlZone = new StringBuilder();
            SqlConnection tmpMyconn = new SqlConnection(this.SBPString);
            sbStrSql.Remove(0, sbStrSql.Length);
            sbStrSql.Append("SELECT * FROM Customer " );
            SqlCommand tmpMycomm = new SqlCommand(sbStrSql.ToString(), tmpMyconn);
            SqlDataAdapter tmpMyda = new SqlDataAdapter();
            tmpMyda.SelectCommand = tmpMycomm;
            tmpMyconn.Open();
            // Both full tables are loaded into memory before any write. The existence test
            // therefore uses this snapshot, not the live table.
            tmpMyda.Fill(tmpDataSet, "SBPCustomer");
            tmpMyconn.Close();

            SQLiteConnection MyConn2 = new SQLiteConnection(objDataObject.ConnectionString);
            sbStrSql.Remove(0, sbStrSql.Length);
            sbStrSql.Append("Select * From Customer");
            SQLiteCommand MyComm2 = new SQLiteCommand(sbStrSql.ToString(), MyConn2);
            SQLiteDataAdapter MyDE2 = new SQLiteDataAdapter();
            MyDE2.SelectCommand = MyComm2;
            MyConn2.Open();
            MyDE2.Fill(tmpDataSet, "ACCCustomer");
            MyConn2.Close();


            try
            {
                //1.先新增了CustomerID
                if (tmpDataSet.Tables["SBPCustomer"] != null)
                {
                    // If the source holds two rows with the same CustomerID, both are checked
                    // against the snapshot and not against each other. An ID missing from the
                    // snapshot is then inserted twice.
                    foreach (DataRow dr in tmpDataSet.Tables["SBPCustomer"].Rows)
                    {
                        // For example, CustomerID C001 present in both tables leads to an UPDATE,
                        // and an ID present only in the source leads to an INSERT.
                        if (tmpDataSet.Tables["ACCCustomer"].Select(string.Format("CustomerID = '{0}'", dr["CustomerID"])).Length != 0)
                        {
                            sbStrSql.Remove(0, sbStrSql.Length);
                            sbStrSql.Append("UPDATE Customer Set CustomerAttribName=@CustomerAttribName, ");
                            sbStrSql.Append("CustomerName=@CustomerName, ");
                            sbStrSql.Append("InvoiceNo=@InvoiceNo,");
                            sbStrSql.Append("Owner=@Owner,");
                            sbStrSql.Append("RocID=@RocID,");
                            sbStrSql.Append("ContactMan1=@ContactMan1,");
                            sbStrSql.Append("ContactMan2=@ContactMan2,");
                            sbStrSql.Append("ContactPhone1=@ContactPhone1,");
                            sbStrSql.Append("ContactPhone2=@ContactPhone2,");
                            sbStrSql.Append("Fax=@Fax,");
                            sbStrSql.Append("CustomerAddress=@CustomerAddress,");
                            sbStrSql.Append("DeliveryAddress=@DeliveryAddress,");
                            sbStrSql.Append("InvoiceAddress=@InvoiceAddress,");
                            sbStrSql.Append("PayDays=@PayDays,");
                            sbStrSql.Append("Notes=@Notes ");
                            sbStrSql.Append("WHERE CustomerID = @CustomerID");
                            MyComm2 = new SQLiteCommand(sbStrSql.ToString(), MyConn2);
                            MyComm2.Parameters.Clear();
                            MyComm2.Parameters.AddWithValue("@CustomerAttribName", dr["CustomerAttribName"]);
                            MyComm2.Parameters.AddWithValue("@CustomerName", dr["CustomerName"]);
                            MyComm2.Parameters.AddWithValue("@InvoiceNo", dr["InvoiceNo"]);
                            MyComm2.Parameters.AddWithValue("@Owner", dr["Owner"]);
                            MyComm2.Parameters.AddWithValue("@RocID", dr["RocID"]);
                            MyComm2.Parameters.AddWithValue("@ContactMan1", dr["ContactMan1"]);
                            MyComm2.Parameters.AddWithValue("@ContactMan2", dr["ContactMan2"]);
                            MyComm2.Parameters.AddWithValue("@ContactPhone1", dr["ContactPhone1"]);
                            MyComm2.Parameters.AddWithValue("@ContactPhone2", dr["ContactPhone2"]);                            
                            MyComm2.Parameters.AddWithValue("@Fax", dr["Fax"]);
                            MyComm2.Parameters.AddWithValue("@CustomerAddress", dr["CustomerAddress"]);
                            MyComm2.Parameters.AddWithValue("@DeliveryAddress", dr["DeliveryAddress"]);
                            MyComm2.Parameters.AddWithValue("@InvoiceAddress", dr["InvoiceAddress"]);
                            MyComm2.Parameters.AddWithValue("@PayDays", dr["PayDays"]);
                            MyComm2.Parameters.AddWithValue("@Notes", dr["Notes"]);
                            MyComm2.Parameters.AddWithValue("@CustomerID", dr["CustomerID"]);
                            // The connection is opened and closed around each statement, with no
                            // transaction, so rows written before a failure remain.
                            MyConn2.Open();
                            MyComm2.ExecuteNonQuery();
                            MyConn2.Close();
                        }
                        else
                        {
                            sbStrSql.Remove(0, sbStrSql.Length);
                            sbStrSql.Append("INSERT INTO Customer(CustomerID,CustomerAttribName,CustomerName,InvoiceNo,Owner,RocID,ContactMan1,ContactMan2,ContactPhone1,");
                            sbStrSql.Append("ContactPhone2,Fax,CustomerAddress,DeliveryAddress,InvoiceAddress,PayDays,Notes)");
                            sbStrSql.Append("VALUES (@CustomerID,@CustomerAttribName,@CustomerName,@InvoiceNo,@Owner,@RocID,@ContactMan1,@ContactMan2,@ContactPhone1,@ContactPhone2, ");
                            sbStrSql.Append("@Fax,@CustomerAddress,@DeliveryAddress,@InvoiceAddress,@PayDays,@Notes)");

                            MyComm2 = new SQLiteCommand(sbStrSql.ToString(), MyConn2);
                            MyComm2.Parameters.Clear();
                            MyComm2.Parameters.AddWithValue("@CustomerAttribName", dr["CustomerAttribName"]);
                            MyComm2.Parameters.AddWithValue("@CustomerName", dr["CustomerName"]);
                            MyComm2.Parameters.AddWithValue("@InvoiceNo", dr["InvoiceNo"]);
                            MyComm2.Parameters.AddWithValue("@Owner", dr["Owner"]);
                            MyComm2.Parameters.AddWithValue("@RocID", dr["RocID"]);
                            MyComm2.Parameters.AddWithValue("@ContactMan1", dr["ContactMan1"]);
                            MyComm2.Parameters.AddWithValue("@ContactMan2", dr["ContactMan2"]);
                            MyComm2.Parameters.AddWithValue("@ContactPhone1", dr["ContactPhone1"]);
                            MyComm2.Parameters.AddWithValue("@ContactPhone2", dr["ContactPhone2"]);                            
                            MyComm2.Parameters.AddWithValue("@Fax", dr["Fax"]);
                            MyComm2.Parameters.AddWithValue("@CustomerAddress", dr["CustomerAddress"]);
                            MyComm2.Parameters.AddWithValue("@DeliveryAddress", dr["DeliveryAddress"]);
                            MyComm2.Parameters.AddWithValue("@InvoiceAddress", dr["InvoiceAddress"]);
                            MyComm2.Parameters.AddWithValue("@PayDays", dr["PayDays"]);
                            MyComm2.Parameters.AddWithValue("@Notes", dr["Notes"]);
                            // The parameters do not need to follow the column order, because
                            // SQLite binds named parameters by name.
                            MyComm2.Parameters.AddWithValue("@CustomerID", dr["CustomerID"]);
                            MyConn2.Open();
                            MyComm2.ExecuteNonQuery();
                            MyConn2.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        /// <summary>
        /// Performs the same upsert as addcustomer for Supplier rows keyed on SupplierID. The
        /// supplier columns use the ContactName, Phone and CompanyAddress names.
        /// </summary>
        public void addsupplier()
        {
            DataSet tmpDataSet = new DataSet();
            StringBuilder sbStrSql = new StringBuilder();
            SqlConnection tmpMyconn = new SqlConnection(this.SBPString);
            sbStrSql.Remove(0, sbStrSql.Length);
            sbStrSql.Append("SELECT * FROM Supplier ");
            
            SqlCommand tmpMycomm = new SqlCommand(sbStrSql.ToString(), tmpMyconn);
            SqlDataAdapter tmpMyda = new SqlDataAdapter();
            tmpMyda.SelectCommand = tmpMycomm;
            tmpMyconn.Open();
            tmpMyda.Fill(tmpDataSet, "SBPSupplier");
            tmpMyconn.Close();

            SQLiteConnection MyConn2 = new SQLiteConnection(objDataObject.ConnectionString);
            StringBuilder MyStrSql2 = new StringBuilder();
            MyStrSql2.Remove(0, MyStrSql2.Length);
            MyStrSql2.Append("SELECT * FROM Supplier ");
            SQLiteCommand MyComm2 = new SQLiteCommand(MyStrSql2.ToString(), MyConn2);
            SQLiteDataAdapter MyDE2 = new SQLiteDataAdapter();
            MyDE2.SelectCommand = MyComm2;
            // Fill opens the closed connection and closes it again on its own.
            MyDE2.Fill(tmpDataSet, "ACCSupplier");

            try
            {
                //1.先新增了SupplierID
                if (tmpDataSet.Tables["SBPSupplier"] != null)
                {
                    foreach (DataRow dr in tmpDataSet.Tables["SBPSupplier"].Rows)
                    {
                        // The match is checked against the ACCSupplier snapshot loaded above, not
                        // against rows written during this loop.
                        if (tmpDataSet.Tables["ACCSupplier"].Select(string.Format("SupplierID = '{0}'", dr["SupplierID"])).Length != 0)
                        {
                            MyStrSql2.Remove(0, MyStrSql2.Length);
                            MyStrSql2.Append("UPDATE Supplier Set ");
                            MyStrSql2.Append("SupplierAttribName=@SupplierAttribName, ");
                            MyStrSql2.Append("SupplierName = @SupplierName, ");
                            MyStrSql2.Append("InvoiceNo = @InvoiceNo, ");
                            MyStrSql2.Append("Owner = @Owner, ");
                            MyStrSql2.Append("RocID = @RocID, ");
                            MyStrSql2.Append("ContactName1 = @ContactName1, ");
                            MyStrSql2.Append("ContactName2 = @ContactName2, ");
                            MyStrSql2.Append("Phone1 = @Phone1, ");
                            MyStrSql2.Append("Phone2 = @Phone2, ");
                            MyStrSql2.Append("Fax = @Fax, ");
                            MyStrSql2.Append("CompanyAddress = @CompanyAddress, ");
                            MyStrSql2.Append("DeliveryAddress = @DeliveryAddress, ");
                            MyStrSql2.Append("InvoiceAddress = @InvoiceAddress, ");
                            MyStrSql2.Append("PayDays = @PayDays, ");
                            MyStrSql2.Append("Notes = @Notes ");
                            MyStrSql2.Append("WHERE SupplierID = @SupplierID");
                            MyComm2 = new SQLiteCommand(MyStrSql2.ToString(), MyConn2);
                            MyComm2.Parameters.Clear();
                            MyComm2.Parameters.AddWithValue("@SupplierID", dr["SupplierID"]);
                            MyComm2.Parameters.AddWithValue("@SupplierAttribName", dr["SupplierAttribName"]);
                            MyComm2.Parameters.AddWithValue("@SupplierName", dr["SupplierName"]);
                            MyComm2.Parameters.AddWithValue("@InvoiceNo", dr["InvoiceNo"]);
                            MyComm2.Parameters.AddWithValue("@Owner", dr["Owner"]);
                            MyComm2.Parameters.AddWithValue("@RocID", dr["RocID"]);
                            MyComm2.Parameters.AddWithValue("@ContactName1", dr["ContactName1"]);
                            MyComm2.Parameters.AddWithValue("@ContactName2", dr["ContactName2"]);
                            MyComm2.Parameters.AddWithValue("@Phone1", dr["Phone1"]);
                            MyComm2.Parameters.AddWithValue("@Phone2", dr["Phone2"]);
                            MyComm2.Parameters.AddWithValue("@Fax", dr["Fax"]);
                            MyComm2.Parameters.AddWithValue("@CompanyAddress", dr["CompanyAddress"]);
                            MyComm2.Parameters.AddWithValue("@DeliveryAddress", dr["DeliveryAddress"]);
                            MyComm2.Parameters.AddWithValue("@InvoiceAddress", dr["InvoiceAddress"]);
                            MyComm2.Parameters.AddWithValue("@PayDays", dr["PayDays"]);
                            MyComm2.Parameters.AddWithValue("@Notes", dr["Notes"]);
                            // Each statement gets its own short-lived connection, so a failure
                            // part way through leaves the earlier suppliers written.
                            MyConn2.Open();
                            MyComm2.ExecuteNonQuery();
                            MyConn2.Close();
                        }
                        else
                        {
                            MyStrSql2.Remove(0, MyStrSql2.Length);
                            MyStrSql2.Append("INSERT INTO Supplier(SupplierID,SupplierAttribName,SupplierName,InvoiceNo, Owner, RocID, ContactName1, ContactName2, Phone1,");
                            MyStrSql2.Append("Phone2, Fax, CompanyAddress, DeliveryAddress, InvoiceAddress,PayDays, Notes) ");
                            MyStrSql2.Append("VALUES (@SupplierID,@SupplierAttribName,@SupplierName,@InvoiceNo,@Owner, @RocID, @ContactName1, @ContactName2, @Phone1, @Phone2,");
                            MyStrSql2.Append("@Fax, @CompanyAddress, @DeliveryAddress, @InvoiceAddress, @PayDays, @Notes) ");
                            MyComm2 = new SQLiteCommand(MyStrSql2.ToString(), MyConn2);
                            MyComm2.Parameters.Clear();
                            MyComm2.Parameters.AddWithValue("@SupplierID", dr["SupplierID"]);
                            MyComm2.Parameters.AddWithValue("@SupplierAttribName", dr["SupplierAttribName"]);
                            MyComm2.Parameters.AddWithValue("@SupplierName", dr["SupplierName"]);
                            MyComm2.Parameters.AddWithValue("@InvoiceNo", dr["InvoiceNo"]);
                            MyComm2.Parameters.AddWithValue("@Owner", dr["Owner"]);
                            MyComm2.Parameters.AddWithValue("@RocID", dr["RocID"]);
                            MyComm2.Parameters.AddWithValue("@ContactName1", dr["ContactName1"]);
                            MyComm2.Parameters.AddWithValue("@ContactName2", dr["ContactName2"]);
                            MyComm2.Parameters.AddWithValue("@Phone1", dr["Phone1"]);
                            MyComm2.Parameters.AddWithValue("@Phone2", dr["Phone2"]);
                            MyComm2.Parameters.AddWithValue("@Fax", dr["Fax"]);
                            MyComm2.Parameters.AddWithValue("@CompanyAddress", dr["CompanyAddress"]);
                            MyComm2.Parameters.AddWithValue("@DeliveryAddress", dr["DeliveryAddress"]);
                            MyComm2.Parameters.AddWithValue("@InvoiceAddress", dr["InvoiceAddress"]);
                            MyComm2.Parameters.AddWithValue("@PayDays", dr["PayDays"]);
                            MyComm2.Parameters.AddWithValue("@Notes", dr["Notes"]);
                            MyConn2.Open();
                            MyComm2.ExecuteNonQuery();
                            MyConn2.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        //刪除資料
        public override bool RunDeleteData(DataSet inDS)
        {
            // Expects a TrunVouConnect table whose first row names the connection to remove; any
            // other rows are ignored, and an empty table makes Rows[0] throw.
            bool blnResult = false;
            DataRow dr = inDS.Tables["TrunVouConnect"].Rows[0];            
            StringBuilder MyStrSql = new StringBuilder();
            try
            {
                using (SQLiteConnection MyConn = new SQLiteConnection(this.ConnectionString))
                {
                    using (SQLiteCommand MyComm = new SQLiteCommand())
                    {
                        MyComm.Connection = MyConn;
                        MyConn.Open();
                        try
                        {
                            MyStrSql.Remove(0, MyStrSql.Length);
                            // Rows are matched on host, instance and database name together. Every
                            // saved entry with that combination is removed, whatever its
                            // ProductType.
                            MyStrSql.Append("DELETE FROM TrunVouConnectionInfo WHERE Host = @Host AND InstanceName = @InstanceName AND DBName = @DBName ");
                            MyComm.CommandText = MyStrSql.ToString();
                            MyComm.Parameters.Clear();
                            MyComm.Parameters.AddWithValue("@Host", dr["Host"]);
                            MyComm.Parameters.AddWithValue("@InstanceName", dr["InstanceName"]);
                            MyComm.Parameters.AddWithValue("@DBName", dr["DBName"]);
                            MyComm.ExecuteNonQuery();
                            // Returns true once the statement runs, even when it deleted no rows.
                            blnResult = true;
                        }
                        catch
                        {
                            blnResult = false;
                            throw;
                        }
                        finally
                        {
                            MyComm.Dispose();
                            MyConn.Dispose();
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            return blnResult;
        }

        //作廢資料
        public override bool RunVoidData(DataSet inDS)
        {
            // Voiding does nothing here and reports success.
            return true;
        }

        //新增資料
        public override bool RunAddData(DataSet inDS)
        {
            bool blnResult = false;
            // Reads one row from TrunVouConnect. ConnUID is not in the column list, so this insert
            // never supplies it.
            DataRow dr = inDS.Tables["TrunVouConnect"].Rows[0];            
            StringBuilder MyStrSql = new StringBuilder();
            try
            {
                using (SQLiteConnection MyConn = new SQLiteConnection(this.ConnectionString))
                {
                    using (SQLiteCommand MyComm = new SQLiteCommand())
                    {
                        MyComm.Connection = MyConn;
                        MyConn.Open();
                        try
                        {
                            MyStrSql.Remove(0, MyStrSql.Length);
                            MyStrSql.Append("INSERT INTO TrunVouConnectionInfo (Host,InstanceName,DBName,Account,Password,ProductType,CompanyName,Notes)");
                            MyStrSql.Append(" VALUES (@Host,@InstanceName,@DBName,@Account,@Password,@ProductType,@CompanyName,@Notes)");
                            MyComm.CommandText = MyStrSql.ToString();
                            MyComm.Parameters.Clear();
                            MyComm.Parameters.AddWithValue("@Host", dr["Host"]);
                            MyComm.Parameters.AddWithValue("@InstanceName", dr["InstanceName"]);
                            MyComm.Parameters.AddWithValue("@DBName", dr["DBName"]);
                            MyComm.Parameters.AddWithValue("@Account", dr["Account"]);
                            MyComm.Parameters.AddWithValue("@Password", dr["Password"]);
                            MyComm.Parameters.AddWithValue("@ProductType", dr["ProductType"]);
                            MyComm.Parameters.AddWithValue("@CompanyName", dr["CompanyName"]);
                            MyComm.Parameters.AddWithValue("@Notes", dr["Notes"]);
                            MyComm.ExecuteNonQuery();
                            blnResult = true;
                        }
                        catch
                        {
                            blnResult = false;
                            throw;
                        }
                        finally
                        {
                            MyComm.Dispose();
                            MyConn.Dispose();
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // A SqlException numbered 2628, or numbered 8152 with text mentioning the Notes
                // column, becomes one message saying the input exceeds a column limit. Any other
                // exception is rethrown.
                if ((ex.Number == 2628) ||
                   ((ex.Number == 8152) && ex.ToString().IndexOf("資料行'Notes'") >= 0))
                {
                    throw new Exception("您輸入的資料已超出欄位上限");
                }
                throw ex;
            }
            catch
            {
                throw;
            }
            return blnResult;
        }

        //更新資料

        public override bool RunUpdateData(DataSet inDS)
        {
            // Updating does nothing here and reports success.
            return true;
        }

        //檢查重複
        public override bool CheckDuplicate(string xValue)
        {
            // Passes the table name AccVoucher and the value to test to Utility, which decides
            // whether it is a duplicate.
            return objUti.RunCheckDuplicate("AccVoucher", xValue);
        }


        /// <summary>
        /// 取得單筆參數是否有使用進銷存轉科目
        /// </summary>
        public string UseSBP
        {
            get
            {
                // Read fresh on every get; an empty parameter value is reported as "0".
                _UseSBP = objSetParameter.GetCompanyData("comUseSBP");
                if (_UseSBP != "")
                {
                    return _UseSBP;
                }
                else
                {
                    return "0";
                }
            }
            set
            {
                _UseSBP = value;
            }

        }


        /// <summary>
        /// 取得單筆參數進銷存連結字串
        /// </summary>
        public string SBPString
        {
            // Each get reloads comSBPString and applies the "(local)" rewrite, replacing anything
            // the setter stored. To save a new value, set this property and then call
            // UpdateSingleParameter without reading the property in between.
            get
            {
                //for query系列選項(進銷存)
                _SBPString = objSetParameter.GetCompanyData("comSBPString");
                ReplaceSBPConnectionStringLocalToIP();
                return _SBPString;
            }

            set
            {
                _SBPString = value;
            }
        }

        /// <summary>
        /// 取代字串將 Local 改為 IP
        /// </summary>
        void ReplaceSBPConnectionStringLocalToIP()
        {
            // Rewrites only when "(local)" sits before the first semicolon, that is in the server
            // part, and the accounting connection does not start with "server=(local)". StartsWith
            // is case-sensitive, so "Server=(local)" counts as a remote host here.
            // The host is what follows the first "=" up to a named instance's backslash, or up to
            // the first semicolon when the server has no instance.
            if ((_SBPString.Contains("(local)")) & (_SBPString.IndexOf("(local)") < _SBPString.IndexOf(";")) & (!objDataObject.ConnectionString.StartsWith("server=(local)")))
            {
                // Example: for an accounting string "Data Source=HOSTA\INST;...", iStart is 12 and
                // the backslash sits at index 17. That makes iEnd 5 and str "HOSTA", so "Data
                // Source=(local)\SBP;..." becomes "Data Source=HOSTA\SBP;...".
                int iStart = objDataObject.ConnectionString.IndexOf("=") + 1;
                int iEnd = objDataObject.ConnectionString.IndexOfAny(new[] { '\\', ';' }) - iStart;
                string str = objDataObject.ConnectionString.Substring(iStart, iEnd);
                // Replace changes every "(local)" in the string, not only the one in the server
                // part.
                _SBPString = _SBPString.Replace("(local)", str);
            }
        }

        /// <summary>
        /// 更新單筆參數檔(進銷存連結字串)
        /// </summary>
        /// <returns></returns>
        public string UpdateSingleParameter()
        {
            // Saves the current _SBPString as the comSBPString row of SetParameter, inserting the
            // row when it is absent and updating it otherwise. Returns a success message.
            string strRemark = "";
            SQLiteConnection MyConn = new SQLiteConnection(objDataObject.ConnectionString);
            StringBuilder MyStrSql = new StringBuilder();
            MyConn.Open();

            //判斷是否有此筆新增參數
            MyStrSql.Append("SELECT COUNT(*) FROM SetParameter WHERE ParName = @ParName");
            SQLiteCommand MyComm = new SQLiteCommand(MyStrSql.ToString(), MyConn);
            MyComm.Parameters.Clear();
            MyComm.Parameters.AddWithValue("@ParName", "comSBPString");
            // COUNT(*) always returns a number. More than one matching row sends the call to the
            // UPDATE branch, which changes all of them.
            int intRowCount = Convert.ToInt32(MyComm.ExecuteScalar());
            if (intRowCount <= 0)
            {
                try
                {
                    MyStrSql.Remove(0, MyStrSql.Length);
                    MyStrSql.Append("INSERT INTO SetParameter ");
                    // An INSERT without a column list requires SetParameter to have exactly two
                    // columns, name then value, in that order.
                    MyStrSql.Append("VALUES(@ParName, @ParValue)");
                    SQLiteCommand AddComm = new SQLiteCommand(MyStrSql.ToString(), MyConn);
                    AddComm.Parameters.Clear();
                    AddComm.Parameters.AddWithValue("@ParName", "comSBPString");
                    AddComm.Parameters.AddWithValue("@ParValue", _SBPString);
                    AddComm.ExecuteNonQuery();
                    strRemark = "更新成功!!";

                }
                catch (Exception ex)
                {

                    throw ex;
                }

            }//if
            else//為修改
            {
                try
                {
                    MyStrSql.Remove(0, MyStrSql.Length);
                    MyStrSql.Append("UPDATE SetParameter SET ParValue = @ParValue ");
                    MyStrSql.Append("WHERE ParName = @ParName ");
                    SQLiteCommand UpdateComm = new SQLiteCommand(MyStrSql.ToString(), MyConn);
                    UpdateComm.Parameters.Clear();
                    UpdateComm.Parameters.AddWithValue("@ParName", "comSBPString");
                    UpdateComm.Parameters.AddWithValue("@ParValue", _SBPString);
                    UpdateComm.ExecuteNonQuery();
                    strRemark = "更新成功!!";
                }
                catch (Exception ex)
                {

                    throw ex;
                }
            }//else

            MyConn.Close();
            return strRemark;
        }


        /// <summary>
        /// 檢查進銷存連結字串
        /// </summary>
        /// <returns></returns>
        public string GetSBPCompanyName()
        {
            // Returns one of three status texts. It gives the linked company name when the
            // SBPString database has a comCompanyName row, a not-linked text when it has none, and
            // an error text when opening or querying fails.
            StringBuilder MyStrSql_SBP = new StringBuilder();            
            MyStrSql_SBP.Remove(0, MyStrSql_SBP.Length);            
            MyStrSql_SBP.Append("SELECT ParValue FROM SetParameter WHERE ParName ='comCompanyName' ");
            // SBPString is read here, so the "(local)" rewrite applies to this test connection.
            using (SqlConnection MyConn_SBP = new SqlConnection(this.SBPString))
            {
                try
                {
                    MyConn_SBP.Open();
                    SqlCommand MyComm_SBP = new SqlCommand(MyStrSql_SBP.ToString(), MyConn_SBP);
                    SqlDataReader MyDr_SBP = MyComm_SBP.ExecuteReader();
                    if (MyDr_SBP.Read())
                    {
                        return "目前連結進銷存：" + MyDr_SBP[0].ToString();
                    }
                    return "尚未與進銷存連結";
                }
                catch
                {
                    return "與進銷存連結有誤";
                }
            }
        }

        /// <summary>
        /// 憑證自動取號
        /// </summary>
        /// <returns></returns>
        /// <param name="strCriterial">日期</param>
        /// 
        public string AddID(string strCriterial)
        {
            // The prefix is built from the date, then the highest VoucherID sharing that prefix is
            // either incremented or, when none exists, seeded from the prefix itself.
            SQLiteConnection MyConn;
            SQLiteDataReader MyDr;
            string ReturnID = "";
            string strSql;
            int iLan;
            string sDate = "";

            //如果沒給日期時，預設為系統日期
            if (strCriterial == "")
            {
                // An empty argument means today's date.
                sDate = objUti.AutoDateToString(System.DateTime.Today);
            }
            else
            {
                //作日期格式確認
                bool iDate = true;
                try
                {
                    // Parse only validates. An unparsable string leaves sDate empty: with
                    // accDateStyle E or S the Substring calls below then throw, and with any other
                    // style the prefix filter is dropped and the maximum covers all vouchers.
                    System.DateTime tempDt = System.DateTime.Parse(strCriterial);
                }
                catch
                {
                    iDate = false;
                }
                if (iDate)
                {
                    sDate = objUti.AutoDateToString(System.Convert.ToDateTime(strCriterial));
                }
            }

            //此為民國年製作
            if (objUti.GetParValue("accDateStyle") == "E")
            {
                // The first four characters are read as the year and reduced by 1911. Results
                // under 100 get a leading zero so the year always takes three digits: 20020101
                // gives 91 and the prefix 0910101, while 20150101 gives 104 and 1040101.
                if (System.Convert.ToInt32(sDate.Substring(0, 4)) - 1911 < 100)
                {
                    sDate = String.Format("{0}{1}", "0" + (Convert.ToInt32(sDate.Substring(0, 4)) - 1911), sDate.Substring(4));
                }
                else
                {
                    sDate = String.Format("{0}{1}", Convert.ToInt32(sDate.Substring(0, 4)) - 1911, sDate.Substring(4));
                }
            }
            else if (objUti.GetParValue("accDateStyle") == "S")//此為西元年製作例：91年1月1日中--->9101001，西元年--->20020101
            {
                // Style S drops the first two characters, turning 20020101 into 020101.
                sDate = sDate.Substring(2);
            }


            // The prefix length drives SUBSTR, so only VoucherIDs whose first iLan characters
            // equal the prefix are considered. MAX compares them as text.
            iLan = sDate.Length;
            try
            {
                MyConn = new SQLiteConnection(base.ConnectionString);
                MyConn.Open();

                strSql = "";
                strSql = strSql + "SELECT Max(VoucherID) As MaxID FROM AccVoucher" + base.AccStandard;
                if (sDate != "")
                {
                    strSql = strSql + " WHERE SUBSTR(VoucherID,1,@Len) = @Prefix ";
                }


                SQLiteCommand MyCmd = new SQLiteCommand(strSql, MyConn);
                if (sDate != "")
                {
                    MyCmd.Parameters.AddWithValue("@Len", iLan);
                    MyCmd.Parameters.AddWithValue("@Prefix", sDate);
                }
                // CloseConnection makes closing the reader close MyConn as well.
                MyDr = MyCmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                if (MyDr.Read())
                {
                    // MAX returns NULL when no voucher has this prefix. The number then starts
                    // from the prefix, passed through FullString with length 13.
                    if (MyDr.IsDBNull(MyDr.GetOrdinal("MaxID")))
                    {
                        ReturnID = sDate;
                        ReturnID = objUti.FullString(ReturnID, 13);
                    }
                    else
                    {
                        // Otherwise the highest existing ID is passed to AutoVoucherIncreseNo,
                        // which produces the next number.
                        ReturnID = MyDr.GetString(0);
                        ReturnID = objUti.AutoVoucherIncreseNo(ReturnID);
                    }
                    // An empty result from either helper is returned as null rather than as an
                    // empty string.
                    if (string.IsNullOrEmpty(ReturnID))
                    {
                        ReturnID = null;
                    }
                }
                MyDr.Close();
                MyConn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ReturnID;
        }


    }
}
