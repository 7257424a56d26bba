/*
 * Reads and writes the accounting program's SQLite settings and the data tied to switching
 * accounting standards. Settings live as ParName/ParValue rows in SetParameter. The properties
 * only hold values, while CreateDataset and the Get methods load settings, logs, account items and
 * close items into DataSets for the management screens. UpdateSetParameter writes edited settings
 * back and rebuilds the close-item tables in one transaction. TurnAccountingStandard and
 * NewTurnAccountingStandard change the stored AccountingStandard code (0, 1, 2 for GAAP, EAS,
 * IFRS), reset the standard-specific account parameters and clear ledger data, and GetOldStandard
 * reads back the note the switch logs. Many queries pick their table by appending the AccStandard
 * text to a base name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Windows.Forms;

namespace ACCDAL.ProcessDAL
{
    /// <summary>
    /// 系統參數DAL
    /// </summary>
    public class AccParameter : DataObject
    {
        #region 參數設定屬性

        /// <summary>
        /// Every string setting in this region starts as an empty string rather than null, so a
        /// getter read before any assignment returns an empty string. No getter or setter in this
        /// region touches the database, so whoever fills the object decides where each value comes
        /// from.
        /// </summary>
        private string _strDateStyle = "";          /*請參考DateTimeFormat 有短、長、民國三種格式，DateTimeFormat.DateStyle控制由此設定DB  */
        private string _strVouEncode = "";                                                                    /*傳票編碼模式 傳票編碼模式*/
        private string _strCloseDate = "";                                                                    /*繳存年度 (一年/二年 )*/
        private string _strYear = "";                                   /*參數設定年度*/
        private string _strMon = "";                                                            /*參數設定月份*/
        /// <summary>
        /// Kept as text, so the 1 or 2 described beside it is never checked here; a caller
        /// comparing it must compare strings, and an unset value is an empty string.
        /// </summary>
        private string _strCur = "";                                                             /*傳票匯率採用 1 原幣、2 台幣*/
        private string _str1111 = "";                                                           /*利息帳戶科目*/
        private string _str3351 = "";                                                           /*累積盈餘科目代碼(GAAP)*/
        private string _str3352 = "";                                                           /*累積虧損科目代碼(GAAP)*/
        private string _str3353 = "";                                                           /*股東權益其他項目科目代碼(GAAP)*/
        private string _strStart = "";                                                          /*會計系統啟用年度*/
        private string strSysDecime = "";                                                        /*系統小數位數設定*/
        private string strVouCurrency = "";
        private string strBackupDate = "";
        private string _strSetBackUpDays = "";
        private string _strPrinter = "";
        private string _strCalendarType = "";
        private string _VoucherLoadDays = "";
        /// <summary>
        /// Plain holder for a text value with no validation in either accessor, so any format rule
        /// belongs to the code that assigns or reads it.
        /// </summary>
        public string Printer
        {
            get
            {
                return _strPrinter;
            }
            set
            {
                _strPrinter = value;
            }
        }
        public string CalendarType
        {
            get
            {
                return _strCalendarType;
            }
            set
            {
                _strCalendarType = value;
            }
        }
        public string SetBackUpDays
        {
            get
            {
                return _strSetBackUpDays;
            }
            set
            {
                _strSetBackUpDays = value;
            }
        }
        /// <summary>
        /// Holds a value in memory only; SetBackUpDate further down writes the BackUpDate row of
        /// SetParameter directly and neither reads nor updates this field.
        /// </summary>
        public string BackupDate
        {
            get
            {
                return strBackupDate;
            }
            set
            {
                strBackupDate = value;
            }
        }
        public string VouCurrency
        {
            get
            {
                return strVouCurrency;
            }
            set
            {
                strVouCurrency = value;
            }
        }
        /// <summary>
        /// 請參考DateTimeFormat 有短、長、民國三種格式，DateTimeFormat.DateStyle控制由此設定DB
        /// </summary>
        public string DateStyle
        {
            get
            {
                return _strDateStyle;
            }
            set
            {
                _strDateStyle = value;
            }
        }
        /// <summary>
        /// 系統小數位數設定
        /// </summary>
        public string SysDecime
        {
            get
            {
                return strSysDecime;
            }
            set
            {
                strSysDecime = value;
            }
        }
        /// <summary>
        /// 傳票編碼模式
        /// </summary>
        public string VouEncode
        {
            get
            {
                return _strVouEncode;
            }
            set
            {
                _strVouEncode = value;
            }
        }
        /// <summary>
        /// 繳存年度 (一年/二年 )
        /// </summary>
        public string CloseDate
        {
            get
            {
                return _strCloseDate;
            }
            set
            {
                _strCloseDate = value;
            }
        }
        /// <summary>
        /// 會計年度
        /// </summary>
        public string Year
        {
            get
            {
                return _strYear;
            }
            set
            {
                _strYear = value;
            }
        }
        /// <summary>
        /// 會計月份
        /// </summary>
        public string Mon
        {
            get
            {
                return _strMon;
            }
            set
            {
                _strMon = value;
            }
        }
        /// <summary>
        /// 傳票匯率採用1:原幣 2:台幣
        /// </summary>
        public string Cur
        {
            get
            {
                return _strCur;
            }
            set
            {
                _strCur = value;
            }

        }
        /// <summary>
        /// 分配科目中利息一級科目 1111 重新調整
        /// </summary>
        public string a1111
        {
            // Holds whatever code the caller assigns. Both standard-switch methods reset the
            // SetParameter row acc1111 to 1111 for GAAP and EAS or to 110101 for IFRS, but they do
            // not touch this property, so it must be reloaded after a switch.
            get
            {
                return _str1111;
            }
            set
            {
                _str1111 = value;
            }

        }
        /// <summary>
        /// 累積盈餘科目代碼(GAAP)
        /// </summary>
        public string a3351
        {
            // Paired with the acc3351 parameter, which the switch methods set to 3351 under GAAP
            // and EAS and to 330201 under IFRS.
            get
            {
                return _str3351;
            }
            set
            {
                _str3351 = value;
            }

        }
        /// <summary>
        /// 累積虧損科目代碼(GAAP)
        /// </summary>
        public string a3352
        {
            get
            {
                return _str3352;
            }
            set
            {
                _str3352 = value;
            }

        }
        /// <summary>
        /// 股東權益其他項目科目代碼(GAAP)
        /// </summary>
        public string a3353
        {
            // The code behind acc3353 differs by standard: 3353 under GAAP, 3354 under EAS and
            // 330204 under IFRS. Under EAS the value 3353 moves to acc330203 instead, so the same
            // number does not mean the same parameter across standards.
            get
            {
                return _str3353;
            }
            set
            {
                _str3353 = value;
            }

        }
        /// <summary>
        /// 累積盈餘科目代碼(EAS、IFRS)
        /// </summary>
        public string a3411
        {
            // Unlike the string fields above, these four auto-properties have no initializer and
            // read as null until assigned. Their SetParameter counterparts acc3411 to acc3414 are
            // written only when switching to EAS or IFRS; the GAAP branch leaves those rows alone.
            get;
            set;
        }
        /// <summary>
        /// 累積虧損科目代碼(EAS、IFRS)
        /// </summary>
        public string a3412
        {
            get;
            set;
        }
        /// <summary>
        /// 股東權益其他項目代碼(EAS、IFRS)
        /// </summary>
        public string a3413
        {
            get;
            set;
        }
        /// <summary>
        /// 分配盈餘科目代碼(EAS、IFRS)
        /// </summary>
        public string a3414
        {
            get;
            set;
        }
        /// <summary>
        /// 會計系統啟用年度
        /// </summary>
        public string Start
        {
            get
            {
                return _strStart;
            }
            set
            {
                _strStart = value;
            }
        }
        /// <summary>
        /// 是否需要呼出排序畫面
        /// </summary>
        private bool _IsShowSortForm;
        /// <summary>
        /// 是否需要呼出排序畫面
        /// </summary>
        public bool IsShowSortForm
        {
            // Both bool flags in this region start as false because bool fields are
            // zero-initialized, and their accessors only read and write the backing field.
            get
            {
                return _IsShowSortForm;
            }
            set
            {
                _IsShowSortForm = value;
            }
        }
        /// <summary>
        /// 是否調整資產負債表
        /// </summary>
        private bool _AdjustBalanceSheet;
        /// <summary>
        /// 是否調整資產負債表
        /// </summary>
        public bool AdjustBalanceSheet
        {
            get
            {
                return _AdjustBalanceSheet;
            }
            set
            {
                _AdjustBalanceSheet = value;
            }
        }
        /// <summary>
        /// 傳票查詢/已審核預設筆數
        /// </summary>
        public string VoucherLoadDays
        {
            // Stored as text like the other settings; a caller wanting a number must parse it and
            // handle the empty string it starts with.
            get
            {
                return _VoucherLoadDays;
            }
            set
            {
                _VoucherLoadDays = value;
            }
        }
        #endregion

        Utility objUti = new Utility();

        /// <summary>
        /// 公司名稱
        /// </summary>
        private string _strCompanyName = "";

        #region 建構子
        /// <summary>
        /// The constructor body loads nothing, so every property keeps its initial value until a
        /// caller assigns it.
        /// </summary>
        public AccParameter()
        {

        }
        #endregion

        #region 公司名稱
        /// <summary>
        /// 公司名稱
        /// </summary>
        public string CompanyName
        {
            get
            {
                // Each read queries SetParameter for the comCompanyName row and overwrites the
                // backing field, so a value assigned through the setter is replaced on the next
                // get. When the row is missing GetCompanyData returns an empty string, which
                // becomes the name.
                _strCompanyName = GetCompanyData("comCompanyName");

                return _strCompanyName;
            }
            set
            {
                _strCompanyName = value;
            }
        }
        #endregion

        /// <summary>
        /// 取得上個會計準則
        /// GAAP、EAS、IFRS
        /// </summary>
        /// <returns>string</returns>
        public string GetOldStandard()
        {
            // Returns the Note text of the standard-switch log entry whose note ends with the
            // current AccStandard name.
            string strStandard = "";
            try
            {
                StringBuilder strSql = new StringBuilder();
                SQLiteConnection conn = new SQLiteConnection(this.ConnectionString);
                DataSet ds = new DataSet();
                // The Event literal must match the one TurnAccountingStandard writes. Its notes
                // take the form old standard, 轉換, target name, for example GAAP轉換IFRS, so with
                // AccStandard IFRS the pattern '%IFRS' finds that row. SQLite's default LIKE
                // ignores ASCII letter case, so a lower-case target name in the note still
                // matches.
                strSql.Append("SELECT Note FROM CloseAccountLog WHERE Event='進行切換會計準則' AND Note LIKE '%' || @Standard");
                SQLiteCommand sqlCommand = new SQLiteCommand(strSql.ToString(), conn);
                sqlCommand.Parameters.AddWithValue("@Standard", this.AccStandard);
                conn.Open();
                // ExecuteScalar returns the Note of the first matching row; the query has no ORDER
                // BY, so with several switches into the same standard the row returned is not
                // fixed by the SQL. With no match it returns null and the ToString call throws,
                // which reaches the caller through the catch.
                strStandard = sqlCommand.ExecuteScalar().ToString();  //取得狀態要轉換的會記準則
                conn.Close();
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            return strStandard;
        }
        #region 選項控制

        /// <summary>
        /// [帳戶功能管理]使用 取出SetParameter、CloseAccountLog等，建立DataTable
        /// </summary>
        /// <returns>Parameter 資料表</returns>
        public DataSet CreateDataset()
        {
            // Builds one multi-statement SQL batch and reads every result set into a pre-named
            // table of a single DataSet with one reader and one connection.
            StringBuilder strSql = new StringBuilder();    //用來儲存所有查詢的SQL資料
            DataSet dsAccParm = new DataSet();
            // The order of these Tables.Add calls must match the order of the statements appended
            // below, because the read loop fills tables by position: SetParameter goes to AccParm,
            // the log to CloseAccountLog, the GetSystemCloseItem text to AccSysCloseItem, and so
            // on through AccForth, eleven tables in all. Adding or removing a statement without
            // adjusting this list shifts every later table.
            dsAccParm.Tables.Add("AccParm");
            dsAccParm.Tables.Add("CloseAccountLog");
            dsAccParm.Tables.Add("AccSysCloseItem");
            dsAccParm.Tables.Add("AccCloseItem");
            dsAccParm.Tables.Add("AccCloseItemDetail");
            dsAccParm.Tables.Add("SelectNonAccTorFItemORFourthClass");
            dsAccParm.Tables.Add("AccItem");
            dsAccParm.Tables.Add("AccItemDetail");
            dsAccParm.Tables.Add("AccCloseItemLog");
            dsAccParm.Tables.Add("AccVoucher");
            dsAccParm.Tables.Add("AccForth");
            //帳號管理的相關設定
            strSql.Append("SELECT * FROM SetParameter;");
            //關帳記錄檔
            strSql.Append("SELECT * ,AccUsers.UserName FROM CloseAccountLog ");
            // The left outer join keeps log rows whose LogUser has no AccUsers match; their
            // UserName is then null.
            strSql.Append("LEFT OUTER JOIN AccUsers ON CloseAccountLog.LogUser = AccUsers.UserID; ");
            //自動關帳的會計科目
            strSql.Append(GetSystemCloseItem);
            //使用者設定的關帳科目
            strSql.Append("SELECT AccCloseItem.*,ItemChineseName,Notes FROM AccCloseItem ");
            // AccStandard is concatenated into the table name, so with AccStandard IFRS this reads
            // AccItemIFRS. The text is spliced into the SQL, not bound as a parameter.
            strSql.Append("LEFT JOIN AccItem" + this.AccStandard + " ON AccItem" + this.AccStandard + ".ItemID = AccCloseItem.ItemID; ");
            // Each detail row is joined to the item table twice: alias a names the detail account
            // and alias b the master account reached through the parent AccCloseItem. The
            // resulting DetailItemID and MasterItemID columns are the ones UpdateSetParameter
            // later matches on when it rebuilds the close items.
            strSql.Append("SELECT AccCloseItemDetail.CloseItemDetailUID,AccCloseItemDetail.CloseItemUID,a.ItemID as DetailItemID,a.ItemChineseName as DetailItemChineseName,a.Notes as DetailNotes,");
            strSql.Append("b.ItemID as MasterItemID,b.ItemChineseName as MasterItemChineseName from AccCloseItemDetail ");
            strSql.Append("LEFT JOIN AccCloseItem on AccCloseItem.CloseItemUID = AccCloseItemDetail.CloseItemUID ");
            strSql.Append("LEFT JOIN AccItem" + this.AccStandard + " a on a.ItemID = AccCloseItemDetail.ItemID ");
            strSql.Append("LEFT JOIN AccItem" + this.AccStandard + " b on b.ItemID = AccCloseItem.ItemID ;");
            // This UNION fills SelectNonAccTorFItemORFourthClass with open items whose AccTorF is
            // 0, open items whose AccTorF is 1 and whose code has the prefix chosen below, open
            // items starting with 7, and fourth-class codes with no item of the same ID. UNION
            // drops duplicate rows, so an item matching two branches is listed once.
            strSql.Append("SELECT ItemID AS ItemID,ItemChineseName As ItemChineseName,FourthClassID AS FourthClassID FROM AccItem" + this.AccStandard);
            strSql.Append(" WHERE AccTorF = 0 and IsClose=0");
            strSql.Append(" UNION");
            strSql.Append(" SELECT ItemID AS ItemID,ItemChineseName AS ItemChineseName,FourthClassID AS FourthClassID FROM AccItem" + this.AccStandard);
            strSql.Append(" WHERE AccTorF = 1 and IsClose=0");
            // IFRS codes are tested on four characters, 1101, while GAAP and EAS use three, 111.
            // For example item 110101 passes under IFRS and item 1111 passes under the other two
            // standards.
            if (this.AccStandard == "IFRS")
                strSql.Append(" and SUBSTRING(ItemID,1,4)='1101'");//IFRS資產負債類科目(轉換會計準則用)
            else
                strSql.Append(" and SUBSTRING(ItemID,1,3)='111'"); //GAAP、EAS資產負債類科目(轉換會計準則用)
            strSql.Append(" UNION");
            strSql.Append(" SELECT ItemID AS ItemID,ItemChineseName AS ItemChineseName,FourthClassID AS FourthClassID FROM AccItem" + this.AccStandard);
            strSql.Append(" WHERE IsClose=0");
            strSql.Append(" and SUBSTRING(ItemID,1,1)='7'");                  //非營業收益、非營業成本
            strSql.Append(" UNION");
            strSql.Append(" SELECT FourthClassID AS ItemID, FourthClassChineseName AS ItemChineseName ,FourthClassID AS FourthClassID FROM AccFourthClass" + this.AccStandard + " AS Fourth ");
            // The correlated NOT EXISTS keeps a fourth-class code only when no item row has that
            // ID. FourthClassID is reused as ItemID so these rows line up with the three columns
            // of the item branches.
            strSql.Append(" WHERE NOT EXISTs (SELECT ItemID FROM AccItem" + this.AccStandard + " WHERE Fourth.FourthClassID=ItemID);");
            //會計科目的相關設定
            strSql.Append("SELECT * FROM AccItem" + this.AccStandard + ";");
            //會計細目的相關設定
            strSql.Append("SELECT * FROM AccItemDetail" + this.AccStandard + ";");

            // The inner joins drop log rows whose master or detail ID is no longer in the current
            // item table, while the users join is outer so a missing user only blanks UserName.
            // The standard filter is the bound @AccountingStandard, set from AccStandardNum below
            // rather than from the AccStandard text used in table names.
            strSql.Append("SELECT  AccYM,AccountingStandard,A.ItemID AS MasterItemID,A.ItemChineseName AS MasterChineseName,B.ItemID AS DetailItemID,B.ItemChineseName AS DetailItemChineseName,Time,AccUsers.UserName ");
            strSql.Append(" FROM AccCloseItemLog");
            strSql.Append(" LEFT  OUTER JOIN AccUsers ON AccCloseItemLog.UserID = AccUsers.UserID  ");
            strSql.Append(" INNER JOIN AccItem" + this.AccStandard + " A ON A.ItemID = AccCloseItemLog.MasterItemID");
            strSql.Append(" INNER JOIN AccItem" + this.AccStandard + " B ON B.ItemID = AccCloseItemLog.DetailItemID");
            strSql.Append(" WHERE AccountingStandard = @AccountingStandard;");
            // Only vouchers whose IsVoid is the text '0' are loaded.
            strSql.Append("SELECT * FROM AccVoucher" + this.AccStandard + " Where IsVoid ='0' ;");
            strSql.Append("SELECT * FROM AccFourthClass" + this.AccStandard + ";");
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString)) //因為在下面的命令大括號結束會自動Close connection，所以不需要再關閉資料庫連線，不然會報錯
                {
                    using (SQLiteCommand comm = new SQLiteCommand(strSql.ToString(), conn))
                    {
                        // Only one statement in the batch uses a parameter; binding it once on the
                        // command serves the whole batch.
                        comm.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                        conn.Open();
                        try
                        {
                            using (SQLiteDataReader sqlite = comm.ExecuteReader())
                            {
                                int intTableCount = 0;
                                // DataTable.Load consumes one result set and moves the reader to
                                // the next; after the last one it closes the reader, which is what
                                // ends this loop. If the batch returned more result sets than
                                // tables were added, Tables[intTableCount] would throw an index
                                // error.
                                while (!sqlite.IsClosed)
                                {
                                    dsAccParm.Tables[intTableCount].Load(sqlite);
                                    intTableCount = intTableCount + 1;
                                }
                            }
                        }
                        catch (SQLiteException SqlEx)
                        {
                            throw SqlEx;
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            comm.Dispose();
                            conn.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Reached only after every result set loaded; any failure above propagates, so a
            // caller never receives a partly filled DataSet.
            return dsAccParm;
        }

        /// <summary>
        /// [帳戶功能管理]使用─取得AccItem。
        /// </summary>
        /// <returns>string</returns>
        public DataTable GetAccItem()
        {
            // The adapter opens the closed connection for Fill and closes it again afterwards,
            // which is why no Open call appears here.
            DataTable dt = new DataTable();
            SQLiteConnection conn = new SQLiteConnection(this.ConnectionString);
            SQLiteDataAdapter da = new SQLiteDataAdapter("SELECT * FROM AccItem" + this.AccStandard, conn);
            da.Fill(dt);
            da.Dispose();

            return dt;
        }

        /// <summary>
        /// [帳戶功能管理]使用─取得CloseAccountLog。
        /// </summary>
        /// <returns>string</returns>
        public DataTable GetCloseAccountLog()
        {
            DataTable dt = new DataTable();
            SQLiteConnection conn = new SQLiteConnection(this.ConnectionString);
            // Returns every CloseAccountLog row with the matching user columns appended; log rows
            // with no matching user still appear because of the left outer join.
            SQLiteDataAdapter da = new SQLiteDataAdapter("Select * , AccUsers.UserID From CloseAccountLog LEFT  OUTER JOIN AccUsers ON CloseAccountLog.LogUser = AccUsers.UserID ", conn);
            da.Fill(dt);
            da.Dispose();
            return dt;
        }

        /// <summary>
        /// 建立資料集::供轉換會計系統使用
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet CreateDatasetTrunStandard()
        {
            // Loads seven whole tables, each with its own adapter and query, into DataSet tables
            // named after their source: SetParameter, CloseAccountLog, Supplier, Customer,
            // BankAccount, AccRecord and AccRecordDetail. The connection is never opened
            // explicitly; each Fill opens and closes it, so the seven reads run separately and
            // outside any transaction.
            SQLiteConnection conn = new SQLiteConnection(this.ConnectionString);
            StringBuilder strSql = new StringBuilder();    //用來儲存所有查詢的SQL資料
            DataSet ds = new DataSet();
            try
            {
                strSql.Append("SELECT * FROM SetParameter");
                SQLiteDataAdapter da1 = new SQLiteDataAdapter(strSql.ToString(), conn);
                da1.Fill(ds, "SetParameter");
                da1.Dispose();

                // Remove(0, Length) empties the builder so the next query is not appended to the
                // previous text.
                strSql.Remove(0, strSql.Length);
                strSql.Append("SELECT * FROM CloseAccountLog");
                SQLiteDataAdapter da2 = new SQLiteDataAdapter(strSql.ToString(), conn);
                da2.Fill(ds, "CloseAccountLog");
                da2.Dispose();

                strSql.Remove(0, strSql.Length);
                strSql.Append("SELECT * FROM Supplier");
                SQLiteDataAdapter da3 = new SQLiteDataAdapter(strSql.ToString(), conn);
                da3.Fill(ds, "Supplier");
                da3.Dispose();

                strSql.Remove(0, strSql.Length);
                strSql.Append("SELECT * FROM Customer");
                SQLiteDataAdapter da4 = new SQLiteDataAdapter(strSql.ToString(), conn);
                da4.Fill(ds, "Customer");
                da4.Dispose();

                strSql.Remove(0, strSql.Length);
                strSql.Append("SELECT * FROM BankAccount");
                SQLiteDataAdapter da5 = new SQLiteDataAdapter(strSql.ToString(), conn);
                da5.Fill(ds, "BankAccount");
                da5.Dispose();

                strSql.Remove(0, strSql.Length);
                strSql.Append("SELECT * FROM AccRecord");
                SQLiteDataAdapter da6 = new SQLiteDataAdapter(strSql.ToString(), conn);
                da6.Fill(ds, "AccRecord");
                da6.Dispose();

                strSql.Remove(0, strSql.Length);
                strSql.Append("SELECT * FROM AccRecordDetail");
                SQLiteDataAdapter da7 = new SQLiteDataAdapter(strSql.ToString(), conn);
                da7.Fill(ds, "AccRecordDetail");
                da7.Dispose();

            }
            catch (Exception Ex)
            {
                throw Ex;
            }

            return ds;
        }

        #endregion

        #region 更新

        /// <summary>
        /// [帳戶功能管理,Setting Form]使用 更新Parameter 功能管理頁面帳戶內容
        /// 設定會計系統參數
        /// </summary>
        /// <param name="updateDataset">AccParm</param>
        /// <returns>有無更新成功值</returns>
        public bool UpdateSetParameter(DataSet updateDataset)
        {
            // Saves the edited AccParm rows into SetParameter, logs changes to the month-close
            // settings and rebuilds all close items, their details and the current year's
            // close-item log in one transaction. It reads the AccParm (ParName, ParValue),
            // AccCloseItem (ItemID) and AccCloseItemDetail (MasterItemID, DetailItemID) tables of
            // updateDataset, the shapes CreateDataset produces.
            bool bolUpdateSuccess = false;
            DataSet ds = new DataSet();

            try
            {
                String strAccStandard = this.AccStandard;              //會計準則
                StringBuilder strSql = new StringBuilder();
          
                using (SQLiteConnection Conn = new SQLiteConnection(ConnectionString)) //使用 using 區塊 ，以確保處理後會結束 Connection
                {
                    using (SQLiteCommand comm = new SQLiteCommand())
                    {
                        comm.Connection = Conn;
                        Conn.Open();
                        SetSQLitePRAGMA(comm);

                        using (SQLiteTransaction trans = Conn.BeginTransaction())
                        {
                            comm.Transaction = trans;
                            try
                            {

                                // The current settings are read through the same command, so the
                                // read runs inside the transaction and sees the state the updates
                                // below start from.
                                strSql.Append("SELECT * FROM SetParameter ");
                                comm.CommandText = strSql.ToString();
                                using (SQLiteDataAdapter da = new SQLiteDataAdapter(comm))
                                {
                                    da.Fill(ds, "SetParameter");
                                }

                                DataTable dtPara = ds.Tables["SetParameter"];
                                // Keying the table on ParName lets Rows.Find look up each incoming
                                // parameter directly; Find returns null for a name not yet stored,
                                // which selects the INSERT path.
                                dtPara.PrimaryKey = new DataColumn[] { dtPara.Columns["ParName"] };
                                foreach (DataRow dr in updateDataset.Tables["AccParm"].Rows)
                                {
                                    String strParName = dr["ParName"].ToString();   //參數名稱
                                    String strParValue = dr["ParValue"].ToString(); //參數值
                                    DataRow drPara = dtPara.Rows.Find(strParName);

                                    strSql = new StringBuilder();
                                    

                                    // A row whose stored and new values are equal is skipped
                                    // entirely, including the log step below, so resaving
                                    // unchanged settings writes nothing. The comparison uses
                                    // ToString forms, so a stored NULL equals an empty new value.
                                    if (drPara != null)
                                    {
                                        if (drPara["ParValue"].ToString() == strParValue) //參數值沒變則不作更新
                                            continue;
                                        strSql.Append("UPDATE SetParameter SET ParValue = @ParValue WHERE ParName = @ParName");
                                    }
                                    else
                                        strSql.Append("INSERT INTO SetParameter(ParName,ParValue) VALUES (@ParName,@ParValue)");
                                    
                                    comm.CommandText = strSql.ToString();
                                    // Parameters are cleared before each statement because the one
                                    // command object is reused for every SQL text in the
                                    // transaction.
                                    comm.Parameters.Clear();
                                    comm.Parameters.AddWithValue("@ParName", strParName);
                                    comm.Parameters.AddWithValue("@ParValue", dr["ParValue"].ToString());
                                    comm.ExecuteNonQuery();

                                    // These lookups run for every changed row, not only the
                                    // close-setting rows, so AccParm must contain
                                    // accMonthCloseState and accDefMonthCloseDay whenever anything
                                    // changes; otherwise Select(...)[0] throws an index error and
                                    // the whole transaction rolls back.
                                    String strStateValue =
                                        updateDataset.Tables["AccParm"].Select("ParName = 'accMonthCloseState'")[0][
                                            "ParValue"].ToString();
                                    String strStateDefDay =
                                        updateDataset.Tables["AccParm"].Select("ParName = 'accDefMonthCloseDay'")[0][
                                            "ParValue"].ToString();
                                    // Only changes to these two settings write a
                                    // MonthCloseAccountLog row. The single | evaluates both
                                    // comparisons, which gives the same result as || here.
                                    if (strParName == "accDefMonthCloseDay" | strParName == "accMonthCloseState")
                                    {
                                        string strEvent = "", strNotes = "";
                                        string strLogAccYear = updateDataset.Tables["AccParm"].Select("ParName = 'accYear'")[0]["ParValue"].ToString();

                                        // The event text follows the new value: 0 means the close
                                        // function is turned off and 1 turned on; any other state
                                        // value leaves strEvent empty and still logs. A new
                                        // default close day of 25 produces the note 預設關帳日修改為25號.
                                        if (strParName == "accMonthCloseState" && dr["ParValue"].ToString() == "0")
                                        {
                                            strEvent = "關閉關帳功能";
                                        }
                                        else if (strParName == "accMonthCloseState" && dr["ParValue"].ToString() == "1")
                                        {
                                            strEvent = "啟用關帳功能";
                                        }
                                        else if (strParName == "accDefMonthCloseDay")
                                        {
                                            strEvent = "修改預設關帳日";
                                            strNotes = "預設關帳日修改為" + dr["ParValue"].ToString() + "號";
                                        }

                                        strSql = new StringBuilder();
                                        strSql.Append("INSERT INTO MonthCloseAccountLog( ");
                                        strSql.Append("Event,AccYear,UpdateValue,Notes,Time,UserID) ");
                                        strSql.Append("VALUES( ");
                                        strSql.Append("@Event,@AccYear,@UpdateValue,@Notes,@Time,@UserID )  ");

                                        comm.CommandText = strSql.ToString();
                                        comm.Parameters.Clear();

                                        comm.Parameters.AddWithValue("@Event", strEvent);
                                        comm.Parameters.AddWithValue("@AccYear", strLogAccYear);
                                        comm.Parameters.AddWithValue("@UpdateValue", strParName);
                                        comm.Parameters.AddWithValue("@Notes", strNotes);
                                        // UpdateValue stores the parameter name, not its value;
                                        // the value itself appears only in Notes, and only for the
                                        // close-day case.
                                        comm.Parameters.AddWithValue("@Time", DateTime.Now);
                                        comm.Parameters.AddWithValue("@UserID", WinAppHelper.GetCurrentUserNo);

                                        // ExecuteScalar is used for the INSERT and its return
                                        // value is ignored.
                                        comm.ExecuteScalar();
                                    }

                                }

                                #region 更新關帳科目、關帳科目細目、關帳科目異動記錄
                                //取出會計年度，更新關帳科目異動記錄時需使用

                                string strAccYear = updateDataset.Tables["AccParm"].Select("ParName='accYear'").First()["ParValue"].ToString();

                                //刪除所有關帳科目細目，因為從設定頁面的關帳科目細目無法修改或刪除資料庫內容
                                strSql = new StringBuilder();
                                // Detail rows are removed before their parent AccCloseItem rows,
                                // which the CloseItemUID join links them to. Both tables are then
                                // refilled entirely from updateDataset, so a close item absent
                                // from the incoming DataSet no longer exists after this save.
                                strSql.Append("DELETE FROM AccCloseItemDetail ");
                                comm.CommandText = strSql.ToString();
                                comm.ExecuteNonQuery();

                                //刪除所有關帳科目，因為從設定頁面的關帳科目細目無法修改或刪除資料庫內容
                                strSql = new StringBuilder();
                                strSql.Append("DELETE FROM AccCloseItem ");
                                comm.CommandText = strSql.ToString();
                                comm.ExecuteNonQuery();

                                //刪除使用者設定的關帳科目異動記錄
                                strSql = new StringBuilder();
                                // Only log rows for the current accYear and standard code are
                                // removed and rewritten, so logs for other years or standards
                                // survive. The AccYM column receives the accYear value as it
                                // stands.
                                strSql.Append(" DELETE FROM AccCloseItemLog WHERE (AccYM=@AccYM AND AccountingStandard=@AccountingStandard) ");
                                comm.Parameters.Clear();
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.AddWithValue("@AccYM", strAccYear);
                                comm.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                                comm.ExecuteNonQuery();

                                //增加關帳科目、關帳科目細目
                                foreach (DataRow drCloseItem in updateDataset.Tables["AccCloseItem"].Rows)
                                {
                                    strSql = new StringBuilder();
                                    // The batch inserts the item and returns last_insert_rowid()
                                    // in the same ExecuteScalar call, giving the new CloseItemUID
                                    // the detail rows must reference. The UIDs generated before
                                    // the deletes above no longer exist, so this new value is the
                                    // only valid parent key.
                                    strSql.Append("INSERT INTO AccCloseItem (ItemID) VALUES(@ItemID); ");
                                    strSql.Append("SELECT last_insert_rowid() AS CloseItemUID; ");
                                    comm.Parameters.Clear();
                                    comm.CommandText = strSql.ToString();
                                    comm.Parameters.AddWithValue("@ItemID", drCloseItem["ItemID"]);

                                    int intCloseItemID = Convert.ToInt32(comm.ExecuteScalar());

                                    //增加關帳科目細目、關帳科目異動記錄
                                    foreach (DataRow drCloseItemDetail in updateDataset.Tables["AccCloseItemDetail"].Rows)
                                    {
                                        // Details are matched to their master by comparing the
                                        // text of MasterItemID and ItemID. With two close items
                                        // and five detail rows the inner loop scans all five rows
                                        // for each item, ten comparisons, inserting only matches;
                                        // a detail whose MasterItemID matches no item is not
                                        // written.
                                        if (drCloseItemDetail["MasterItemID"].ToString() == drCloseItem["ItemID"].ToString())
                                        {
                                            strSql = new StringBuilder();
                                            strSql.Append("INSERT INTO AccCloseItemDetail(CloseItemUID,ItemID) ");
                                            strSql.Append("VALUES(@CloseItemUID,@ItemID)");
                                            comm.CommandText = strSql.ToString();
                                            comm.Parameters.Clear();
                                            comm.Parameters.AddWithValue("@CloseItemUID", intCloseItemID);
                                            comm.Parameters.AddWithValue("@ItemID", drCloseItemDetail["DetailItemID"]);
                                            comm.ExecuteNonQuery();

#region 增加關帳科目異動記錄
                                            strSql = new StringBuilder();
                                            // Each inserted detail gets a log row stamped with the
                                            // same year, standard code, current time and current
                                            // user.
                                            strSql.Append(" INSERT INTO AccCloseItemLog(AccYM,AccountingStandard,MasterItemID,DetailItemID,Time,UserID)  ");
                                            strSql.Append(" VALUES(@AccYM,@AccountingStandard,@MasterItemID,@DetailItemID,@Time,@UserID)  ");
                                            comm.CommandText = strSql.ToString();
                                            comm.Parameters.Clear();
                                            comm.Parameters.AddWithValue("@AccYM", strAccYear);
                                            comm.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                                            comm.Parameters.AddWithValue("@MasterItemID", drCloseItem["ItemID"]);
                                            comm.Parameters.AddWithValue("@DetailItemID", drCloseItemDetail["DetailItemID"]);
                                            comm.Parameters.AddWithValue("@Time", DateTime.Now);
                                            comm.Parameters.AddWithValue("@UserID", WinAppHelper.GetCurrentUserNo);
                                            comm.ExecuteNonQuery();
#endregion
                                        }
                                    }
                                }
#endregion
                                // Commit runs only after every statement succeeded and the flag is
                                // set afterwards, so the method either returns true or throws.
                                trans.Commit();
                                bolUpdateSuccess = true;
                            }
                            catch
                            {
                                // Any failure undoes every update, insert and delete made above,
                                // then rethrows the original exception with its stack intact.
                                trans.Rollback();
                                bolUpdateSuccess = false;
                                throw;
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }

            return bolUpdateSuccess;
        }

        /// <summary>
        /// [帳戶功能管理]使用: 轉換會計系統時的大動作
        /// </summary>
        /// <param name="dsStandard">AccCopy dsStandard(會計系統要轉換的DataSet)</param>
        /// <returns>轉換會計系統有無成功值</returns>
        public bool TurnAccountingStandard(DataSet dsStandard, string UserID)
        {
            // Switches the stored standard while keeping a record of the old one: it archives the
            // old standard's account parameters and close-item pairs into AccSysCloseItem, writes
            // the new standard's default codes, sets accTurnStandardState to 1, clears ledger
            // links and records, logs the switch in CloseAccountLog and moves accStart to accYear,
            // all in one transaction. The first cell of dsStandard's first table names the target
            // standard.
            bool bolTurn = false;
            Utility ObjUtility = new Utility();
            try
            {
                using (SQLiteConnection Conn = new SQLiteConnection(this.ConnectionString)) //使用 using 區塊 ，以確保處理後會結束 Connection
                {
                    using (SQLiteCommand comm = new SQLiteCommand())
                    {
                        comm.Connection = Conn;
                        Conn.Open();
                        SetSQLitePRAGMA(comm);

                        using (SQLiteTransaction trans = Conn.BeginTransaction())
                        {
                            StringBuilder strSql = new StringBuilder();
                            comm.Transaction = trans;
                            try
                            {
                                string strOldStandard = "";//轉換前會計準則
                                string strOldStandardNum = "";//轉換前會計準則代碼
                                string strNewStandard = "";//轉換後會計準則
                                // Go by their use: dtNewPar lists the parameter names whose
                                // current values are archived under the old standard, and dtOldPar
                                // holds the name/value pairs written for the new standard.
                                DataTable dtOldPar = new DataTable();//記錄轉換前的科目
                                DataTable dtNewPar = new DataTable();//記錄轉換後的科目

                                dtOldPar.Columns.Add("ParName", Type.GetType("System.String"));
                                dtOldPar.Columns.Add("ParValue", Type.GetType("System.String"));

                                dtNewPar.Columns.Add("ParName", Type.GetType("System.String"));

                                // The current code is read before any update in this method; 0, 1
                                // and 2 stand for GAAP, EAS and IFRS in both switch statements
                                // below.
                                string strInitialStatus = ObjUtility.GetParValue("AccountingStandard");

                                //取出原始會計準則
                                switch (strInitialStatus)
                                {
                                    // The archive list grows with the old standard: four names for
                                    // GAAP, nine for EAS and ten for IFRS. A code outside 0 to 2
                                    // matches no case, so nothing is archived and strOldStandard
                                    // stays empty, which later makes the close-date key plain
                                    // accCloseDate.
                                    case "0":
                                        strOldStandard = "GAAP";
                                        strOldStandardNum = "0";
                                        dtNewPar.Rows.Add(new object[] { "acc1111"});
                                        dtNewPar.Rows.Add(new object[] { "acc3351"});
                                        dtNewPar.Rows.Add(new object[] { "acc3352"});
                                        dtNewPar.Rows.Add(new object[] { "acc3353"});
                                        break;
                                    case "1":
                                        strOldStandard = "EAS";
                                        strOldStandardNum = "1";
                                        dtNewPar.Rows.Add(new object[] { "acc1111"});
                                        dtNewPar.Rows.Add(new object[] { "acc3351"});
                                        dtNewPar.Rows.Add(new object[] { "acc3352"});
                                        dtNewPar.Rows.Add(new object[] { "acc3353"});
                                        dtNewPar.Rows.Add(new object[] { "acc330203"});
                                        dtNewPar.Rows.Add(new object[] { "acc3411"});
                                        dtNewPar.Rows.Add(new object[] { "acc3412"});
                                        dtNewPar.Rows.Add(new object[] { "acc3413"});
                                        dtNewPar.Rows.Add(new object[] { "acc3414"});
                                        break;
                                    case "2":
                                        strOldStandard = "IFRS";
                                        strOldStandardNum = "2";
                                        dtNewPar.Rows.Add(new object[] { "acc1111"});
                                        dtNewPar.Rows.Add(new object[] { "acc3351"});
                                        dtNewPar.Rows.Add(new object[] { "acc3352"});
                                        dtNewPar.Rows.Add(new object[] { "acc3353"});
                                        dtNewPar.Rows.Add(new object[] { "acc330203"});
                                        dtNewPar.Rows.Add(new object[] { "acc3411"});
                                        dtNewPar.Rows.Add(new object[] { "acc3412"});
                                        dtNewPar.Rows.Add(new object[] { "acc3413"});
                                        dtNewPar.Rows.Add(new object[] { "acc3414"});
                                        dtNewPar.Rows.Add(new object[] { "acc340701"});
                                        break;
                                }


                                //新會計準則前置作業
                                strInitialStatus = dsStandard.Tables[0].Rows[0][0].ToString().Trim().ToUpper();
                                // The target name is trimmed and upper-cased first, so " ifrs"
                                // selects the IFRS case and code 2. An unrecognised name leaves
                                // strNewStandard empty and dtOldPar without rows, so the standard
                                // is stored as an empty string and no account parameter is reset.
                                switch (strInitialStatus)
                                {
                                    case "GAAP":
                                        strNewStandard = "0";
                                        dtOldPar.Rows.Add(new object[] { "acc1111","1111"});
                                        dtOldPar.Rows.Add(new object[] { "acc3351","3351"});
                                        dtOldPar.Rows.Add(new object[] { "acc3352","3352"});
                                        dtOldPar.Rows.Add(new object[] { "acc3353","3353"});
                                        break;
                                    case "EAS":
                                        strNewStandard = "1";
                                        dtOldPar.Rows.Add(new object[] { "acc1111", "1111"});
                                        dtOldPar.Rows.Add(new object[] { "acc3351", "3351"});
                                        dtOldPar.Rows.Add(new object[] { "acc3352", "3352"});
                                        // Under EAS the value 3354 goes to acc3353 and 3353 goes
                                        // to acc330203, so these pairs differ from the GAAP
                                        // mapping even though the names repeat.
                                        dtOldPar.Rows.Add(new object[] { "acc3353", "3354"});
                                        dtOldPar.Rows.Add(new object[] { "acc330203", "3353"});
                                        dtOldPar.Rows.Add(new object[] { "acc3411", "3411"});
                                        dtOldPar.Rows.Add(new object[] { "acc3412", "3412"});
                                        dtOldPar.Rows.Add(new object[] { "acc3413", "3413"});
                                        dtOldPar.Rows.Add(new object[] { "acc3414", "3414"});
                                        break;
                                    case "IFRS":
                                        strNewStandard = "2";
                                        // IFRS uses six-digit codes for every parameter; for
                                        // example acc1111 becomes 110101 and acc3351 becomes
                                        // 330201.
                                        dtOldPar.Rows.Add(new object[] { "acc1111", "110101"});
                                        dtOldPar.Rows.Add(new object[] { "acc3351", "330201"});
                                        dtOldPar.Rows.Add(new object[] { "acc3352", "330202"});
                                        dtOldPar.Rows.Add(new object[] { "acc3353", "330204"});
                                        dtOldPar.Rows.Add(new object[] { "acc330203", "330203"});
                                        dtOldPar.Rows.Add(new object[] { "acc3411", "340101"});
                                        dtOldPar.Rows.Add(new object[] { "acc3412", "340401"});
                                        dtOldPar.Rows.Add(new object[] { "acc3413", "340501"});
                                        dtOldPar.Rows.Add(new object[] { "acc3414", "340601"});
                                        dtOldPar.Rows.Add(new object[] { "acc340701", "340701"});
                                        break;
                                }

                                //更新SetParameter會計系統狀態
                                strSql.Append("UPDATE SetParameter SET ParValue=@ParValue WHERE ParName='AccountingStandard'");
                                // The SQL names AccountingStandard literally, so only @ParValue
                                // decides the outcome; the @ParName binding added below does not
                                // change which row is updated.
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                comm.Parameters.AddWithValue("@ParValue", strNewStandard);
                                comm.Parameters.AddWithValue("@ParName", "AccountingStandard");
                                comm.ExecuteNonQuery();

                                //將原設定取代為新準則設定
                                foreach (DataRow dr in dtNewPar.Rows)
                                {
                                    string strNewValue = "";
                                    strSql.Remove(0, strSql.Length);
                                    strSql.Append("SELECT ParValue FROM SetParameter WHERE ParName=@ParName");
                                    comm.CommandText = strSql.ToString();
                                    comm.Parameters.Clear();
                                    comm.Parameters.AddWithValue("@ParName", dr["ParName"]);
                                    // Each archived value is read inside the transaction. If the
                                    // named parameter row does not exist, ExecuteScalar returns
                                    // null and ToString throws, aborting the whole switch.
                                    strNewValue = comm.ExecuteScalar().ToString();

                                    strSql.Remove(0, strSql.Length);
                                    // Archived rows carry the old standard's numeric code in
                                    // Standard, so saved values from different standards stay
                                    // apart; here SysCloseItemName is the parameter name and
                                    // SysCloseItemValue its value.
                                    strSql.Append("INSERT INTO AccSysCloseItem(Standard,SysCloseItemName,SysCloseItemValue) VALUES(@Standard,@SysCloseItemName,@SysCloseItemValue)");
                                    comm.CommandText = strSql.ToString();
                                    comm.Parameters.Clear();
                                    comm.Parameters.AddWithValue("@Standard", strOldStandardNum);
                                    comm.Parameters.AddWithValue("@SysCloseItemName", dr["ParName"]);
                                    comm.Parameters.AddWithValue("@SysCloseItemValue", strNewValue);
                                    comm.ExecuteNonQuery();
                                }

                                //移除原關帳科目細目
                                DataSet dsCopy = new DataSet();
                                strSql.Remove(0, strSql.Length);
                                // Edit to get correct ItemID from AccItem table
                                strSql.Append(" select AccCloseItem.ItemID AS MasterItem,AccCloseItemDetail.ItemID AS DetailItem");
                                strSql.Append(" FROM AccCloseItem");
                                strSql.Append(" inner join AccCloseItemDetail on AccCloseItem.CloseItemUID = AccCloseItemDetail.CloseItemUID");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                // The adapter is given the shared command as SelectCommand, so the
                                // query runs on the transaction's command. The inner join keeps
                                // only close items that have at least one detail.
                                SQLiteDataAdapter Ada2 = new SQLiteDataAdapter(strSql.ToString(), Conn);
                                Ada2.SelectCommand = comm;
                                Ada2.Fill(dsCopy, "AccCloseItemOld");
                                foreach (DataRow dr in dsCopy.Tables["AccCloseItemOld"].Rows)
                                {
                                    strSql.Remove(0, strSql.Length);
                                    // The same AccSysCloseItem table also stores the close-item
                                    // pairs: the master ID goes in SysCloseItemName and the detail
                                    // ID in SysCloseItemValue, under the old standard's code, so a
                                    // master appears once per detail.
                                    strSql.Append("INSERT INTO AccSysCloseItem(Standard,SysCloseItemName,SysCloseItemValue) VALUES(@Standard,@MasterItem,@DetailItem)");
                                    comm.CommandText = strSql.ToString();
                                    comm.Parameters.Clear();
                                    comm.Parameters.AddWithValue("@Standard", strOldStandardNum);
                                    comm.Parameters.AddWithValue("@MasterItem", dr["MasterItem"]);
                                    comm.Parameters.AddWithValue("@DetailItem", dr["DetailItem"]);
                                    comm.ExecuteNonQuery();
                                }

                                //調整會計系統專屬科目
                                foreach (DataRow dr in dtOldPar.Rows)
                                {
                                    // The new defaults are written through UPDATE only; a name
                                    // with no existing SetParameter row is skipped without error,
                                    // since the UPDATE affects zero rows.
                                    strSql.Remove(0, strSql.Length);
                                    strSql.Append("UPDATE SetParameter SET ParValue=@ParValue WHERE ParName=@ParName");
                                    comm.CommandText = strSql.ToString();
                                    comm.Parameters.Clear();
                                    comm.Parameters.AddWithValue("@ParName", dr["ParName"]);
                                    comm.Parameters.AddWithValue("@ParValue", dr["ParValue"]);
                                    comm.ExecuteNonQuery();
                                }

                                //增加資料庫狀態為切換會計系統狀態
                                strSql.Remove(0, strSql.Length);
                                // Marks the database as being in a standard switch by setting
                                // accTurnStandardState to 1; this method never sets it back.
                                strSql.Append("UPDATE SetParameter SET ParValue='1' WHERE ParName='accTurnStandardState'");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                comm.ExecuteNonQuery();

                                //清除各分類帳細目資料
                                strSql.Remove(0, strSql.Length);
                                // Customer and Supplier lose their three ledger item links and
                                // BankAccount loses its ItemID; these columns hold item codes, and
                                // the item codes change with the standard.
                                strSql.Append("UPDATE Customer SET ARItemID=NULL,BLItemID=NULL,PRItemID=NULL");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                comm.ExecuteNonQuery();

                                strSql.Remove(0, strSql.Length);
                                strSql.Append("UPDATE Supplier SET ARItemID=NULL,BLItemID=NULL,PRItemID=NULL");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                comm.ExecuteNonQuery();

                                strSql.Remove(0, strSql.Length);
                                strSql.Append("UPDATE BankAccount SET ItemID=NULL");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                comm.ExecuteNonQuery();

                                //刪除分類帳資料
                                strSql.Remove(0, strSql.Length);
                                // Both deletes run as one two-statement batch through
                                // ExecuteNonQuery and remove every AccRecord and AccRecordDetail
                                // row, with no filter.
                                strSql.Append(" DELETE from AccRecord;");
                                strSql.Append(" DELETE from AccRecordDetail");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                comm.ExecuteNonQuery();

                                //清除會計科目關帳資料
                                strSql.Remove(0, strSql.Length);
                                // The close-item tables are emptied only after their pairs were
                                // archived above; moving this block before the archive step would
                                // archive nothing.
                                strSql.Append(" DELETE from AccCloseItemDetail;");
                                strSql.Append(" DELETE from AccCloseItem");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                comm.ExecuteNonQuery();

                                //設定切換會計準則等LOG
                                DataSet dsLog = new DataSet();
                                strSql.Remove(0, strSql.Length);
                                // This read runs inside the transaction, so it already sees the
                                // values written above, such as the new AccountingStandard code
                                // and the reset account parameters.
                                strSql.Append("SELECT * FROM SetParameter");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                SQLiteDataAdapter da = new SQLiteDataAdapter(strSql.ToString(), Conn);
                                da.SelectCommand = comm;
                                da.Fill(dsLog, "SetParameter");

                                strSql.Remove(0, strSql.Length);
                                strSql.Append("SELECT * FROM CloseAccountLog");
                                strSql.Append(" Where Event ='進行切換會計準則'");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                SQLiteDataAdapter da1 = new SQLiteDataAdapter(strSql.ToString(), Conn);
                                da1.SelectCommand = comm;
                                da1.Fill(dsLog, "TrunStandardLog");

                                // Select(...).First() throws if accStart, accYear, SysDecime or
                                // accMon is missing, and Convert.ToInt32 throws if SysDecime is
                                // not an integer; either aborts the switch before anything
                                // commits.
                                string strStart = dsLog.Tables["SetParameter"].Select("ParName='accStart'").First()["ParValue"].ToString();
                                string strYear = dsLog.Tables["SetParameter"].Select("ParName='accYear'").First()["ParValue"].ToString();
                                int intOldDecime = Convert.ToInt32(dsLog.Tables["SetParameter"].Select("ParName='SysDecime'").First()["ParValue"].ToString());
                                string strOldMon = dsLog.Tables["SetParameter"].Select("ParName='accMon'").First()["ParValue"].ToString();

                                strSql.Remove(0, strSql.Length);
                                strSql.Append(" INSERT INTO  CloseAccountLog");
                                strSql.Append(" 	(Event ,StartYear ,AccYear ,CloseDate ,DoneAccYear ,DoneCloseDate ,Note ,Time ,LogUser ,OldDecime,OldMon) ");
                                strSql.Append(" VALUES(@Event ,@StartYear ,@AccYear ,@CloseDate ,@DoneAccYear ,@DoneCloseDate ,@Note ,@Time ,@LogUser ,@OldDecime,@OldMon)");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                // This Event text is what GetOldStandard searches for. The note
                                // joins the old standard, 轉換 and the trimmed but not upper-cased
                                // target name, for example GAAP轉換IFRS.
                                comm.Parameters.AddWithValue("@Event", "進行切換會計準則");
                                comm.Parameters.AddWithValue("@StartYear", ObjUtility.GetParValue("accStart"));
                                comm.Parameters.AddWithValue("@AccYear", ObjUtility.GetParValue("accYear"));
                                // The close-date key is built from the old standard's name, for
                                // example accCloseDateGAAP when switching away from GAAP.
                                comm.Parameters.AddWithValue("@CloseDate", ObjUtility.GetParValue("accCloseDate" + strOldStandard));
                                comm.Parameters.AddWithValue("@DoneAccYear", ObjUtility.GetParValue("accYear"));
                                comm.Parameters.AddWithValue("@DoneCloseDate", "");
                                comm.Parameters.AddWithValue("@Note", strOldStandard + "轉換" + dsStandard.Tables[0].Rows[0][0].ToString().Trim());
                                comm.Parameters.AddWithValue("@Time", DateTime.Now);
                                comm.Parameters.AddWithValue("@LogUser", UserID);
                                comm.Parameters.AddWithValue("@OldDecime", intOldDecime);
                                comm.Parameters.AddWithValue("@OldMon", strOldMon);
                                comm.ExecuteNonQuery();

                                //設定系統轉會計準備時。進行準備動作並修改資料庫
                                strSql.Remove(0, strSql.Length);
                                // A subquery copies the stored accYear into accStart, so after the
                                // switch the start year equals the current year; this is the last
                                // change before the commit.
                                strSql.Append("UPDATE SetParameter SET ParValue=(SELECT ParValue FROM SetParameter WHERE ParName='accYear') WHERE ParName='accStart'");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                comm.ExecuteNonQuery();
                                da.Dispose();
                                da1.Dispose();
                                Ada2.Dispose();
                                
                                // Commit is reached only when every step succeeded; an exception
                                // skips it and is rethrown, and the uncommitted transaction is
                                // disposed by its using block.
                                trans.Commit();
                                bolTurn = true;
                            }
                            catch (Exception Ex)
                            {
                                throw Ex;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }

            return bolTurn;
        }

        /// <summary>
        /// [系統維護]使用: 更新備份日期
        /// </summary>
        /// <param name="MyDate"></param>
        public void SetBackUpDate(string MyDate)
        {
            // Writes MyDate as text into the BackUpDate setting; no format is checked, so the
            // caller decides how the date is written.
            try
            {
                using (SQLiteConnection Conn = new SQLiteConnection(ConnectionString)) //使用 using 區塊 ，以確保處理後會結束 Connection
                {
                    using (SQLiteCommand comm = new SQLiteCommand())
                    {
                        comm.Connection = Conn;
                        Conn.Open();
                        SetSQLitePRAGMA(comm);
                        StringBuilder strSql = new StringBuilder();
                        strSql.Remove(0, strSql.Length);
                        // An UPDATE only. If no BackUpDate row exists, nothing is written and no
                        // error is raised.
                        strSql.Append("update setparameter set parValue = @ParValue where parName = 'BackUpDate'");
                        comm.CommandText = strSql.ToString();
                        comm.Parameters.AddWithValue("@ParValue", MyDate);
                        comm.ExecuteNonQuery();
                        Conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool UpdateMonthCloseAccount(DataSet ds, string userID)
        {
            // Stores this month's custom close day as accCusMonthCloseDay and logs the change. The
            // day comes from ParValue in the first row of ds's first table; the stored value joins
            // accYear, the current month from DateTime.Today without zero padding, and the day
            // with slashes.
            bool isUpdateSuccess = false;
            DataSet dsAccParm = new DataSet();

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                {
                    StringBuilder sb = new StringBuilder();
                    using (SQLiteCommand comm = new SQLiteCommand())
                    {
                        comm.Connection = conn;
                        conn.Open();
                        SetSQLitePRAGMA(comm);

                        using (SQLiteTransaction trans = conn.BeginTransaction())
                        {
                            comm.Transaction = trans;
                            try
                            {
                                sb.Append("SELECT * FROM SetParameter ");
                                comm.CommandText = sb.ToString();
                                using (SQLiteDataAdapter da = new SQLiteDataAdapter(comm))
                                {
                                    da.Fill(dsAccParm, "SetParameter");
                                }

                                DataTable dtPara = dsAccParm.Tables["SetParameter"];
                                dtPara.PrimaryKey = new DataColumn[] { dtPara.Columns["ParName"] };
                                // accYear must exist in SetParameter; Select(...)[0] throws an
                                // index error otherwise.
                                string strNewParName = "", strOldParName = "", strAccYear = dtPara.Select("ParName='accYear'")[0]["ParValue"].ToString();
                                DataRow drPara = dtPara.Rows.Find("accCusMonthCloseDay");

                                if (drPara != null)
                                {
                                    strOldParName = drPara["ParValue"].ToString();

                                    // Removing every '0' tests whether the day is empty or all
                                    // zeros: '0', '00' and '' leave strNewParName empty, which
                                    // clears the custom day, while '10' becomes '1' and so the day
                                    // 10 is kept.
                                    if (ds.Tables[0].Rows[0]["ParValue"].ToString().Replace("0", "") != "")
                                    {
                                        strNewParName = strAccYear + "/" + DateTime.Today.Month.ToString() + "/" + ds.Tables[0].Rows[0]["ParValue"].ToString();
                                    }

                                    // When stored and new values match, the method returns true at
                                    // once without writing or logging; the finally block still
                                    // disposes the transaction, command and connection.
                                    if (strOldParName != strNewParName)
                                    {
                                        sb.Remove(0, sb.Length);
                                        sb.Append("UPDATE SetParameter SET ParValue = @ParValue ");
                                        sb.Append("WHERE ParName=@ParName; ");
                                        comm.CommandText = sb.ToString();
                                        comm.Parameters.Clear();
                                    }
                                    else
                                        return true;
                                }
                                else
                                {
                                    // A missing row is always inserted, even when the new value is
                                    // empty.
                                    if (ds.Tables[0].Rows[0]["ParValue"].ToString().Replace("0", "") != "")
                                        strNewParName = strAccYear + "/" + DateTime.Today.Month.ToString() + "/" + ds.Tables[0].Rows[0]["ParValue"].ToString();

                                    sb.Remove(0, sb.Length);
                                    sb.Append("INSERT INTO SetParameter(ParName,ParValue) ");
                                    sb.Append("VALUES(@ParName,@ParValue) ");

                                    comm.CommandText = sb.ToString();
                                    comm.Parameters.Clear();
                                }

                                // The parameters are bound after either branch, so UPDATE and
                                // INSERT share the same two bindings.
                                comm.Parameters.AddWithValue("@ParName", "accCusMonthCloseDay");
                                comm.Parameters.AddWithValue("@ParValue", strNewParName);
                                comm.ExecuteScalar();

                                //更新資料庫 : 在關帳記錄檔中，記錄
                                sb.Remove(0, sb.Length);
                                // UpdateValue and Notes both carry the new composed value; an
                                // empty value records a note ending in 修改為 with nothing after it.
                                sb.Append("INSERT INTO MonthCloseAccountLog(");
                                sb.Append("Event,AccYear,UpdateValue,Notes,Time,UserID) ");
                                sb.Append("VALUES(");
                                sb.Append("@Event,@AccYear,@UpdateValue,@Notes,@Time,@UserID) ");
                                comm.CommandText = sb.ToString();
                                comm.Parameters.Clear();
                                comm.Parameters.AddWithValue("@Event", "修改當月關帳日");
                                comm.Parameters.AddWithValue("@AccYear", strAccYear);
                                comm.Parameters.AddWithValue("@UpdateValue", strNewParName);
                                comm.Parameters.AddWithValue("@Notes", "當月關帳日修改為" + strNewParName);
                                comm.Parameters.AddWithValue("@Time", DateTime.Now);
                                comm.Parameters.AddWithValue("@UserID", userID);
                                comm.ExecuteScalar();
                                trans.Commit();
                                isUpdateSuccess = true;
                            }
                            catch (SQLiteException SqlEx)
                            {
                                // SQLite errors and other errors are both rethrown as a new
                                // Exception holding only the message, so callers see a plain
                                // Exception without the original type; the outer catch wraps it
                                // once more the same way.
                                isUpdateSuccess = false;
                                throw new Exception(SqlEx.Message);
                            }
                            catch (Exception Ex)
                            {
                                isUpdateSuccess = false;
                                trans.Rollback();
                                throw new Exception(Ex.Message);
                            }
                            finally
                            {
                                // Runs on every exit, including the early return above.
                                trans.Dispose();
                                comm.Dispose();
                                conn.Dispose();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return isUpdateSuccess;
        }

        #endregion

        #region 選項查詢

        /// <summary>
        /// [科目查詢]使用 檢查是否有 ItemDetail
        /// 檢查AccItemDetail 的數量
        /// </summary>
        /// <returns>是否有 ItemDetail</returns>
        public bool CheckItemDetail()
        {
            // Returns true when the current standard's AccItemDetail table has no rows and false
            // when it has any; the count runs on its own connection.
            SQLiteConnection conn = new SQLiteConnection(this.ConnectionString);
            SQLiteCommand Comm = new SQLiteCommand("SELECT count(*) FROM AccItemDetail" + this.AccStandard, conn);
            conn.Open();
            bool Result = (Convert.ToInt32(Comm.ExecuteScalar()) == 0);
            conn.Close();
            return Result;
        }

        /// <summary>
        /// [科目查詢]使用 檢查是否有 AccVou
        /// 檢查AccVou 的數量
        /// </summary>
        /// <returns>是否有 AccVou</returns>
        public bool CheckAccVou()
        {
            // Same pattern for the current standard's voucher table: true means zero vouchers,
            // voided ones included, since the count has no IsVoid filter.
            SQLiteConnection conn = new SQLiteConnection(this.ConnectionString);
            SQLiteCommand Comm = new SQLiteCommand("SELECT count(*) FROM AccVoucher" + this.AccStandard, conn);
            conn.Open();
            bool Result = Convert.ToInt32(Comm.ExecuteScalar()) == 0;
            Comm.Dispose();
            conn.Close();
            return Result;
        }
        #endregion

        #region 公司名稱

        /// <summary>
        /// 公司名稱取得
        /// </summary>
        /// <param name="strParName">設定檔名稱</param>
        /// <returns>資料值</returns>
        public string GetCompanyData(string strParName)
        {

            // Looks up any SetParameter value by name, not only company data. ExecuteScalar
            // returns null when no row matches, which gives an empty string; a stored NULL also
            // becomes an empty string through ToString.
            try
            {
                string strValue = "";
                string strSearch = "SELECT ParValue FROM SetParameter WHERE ParName = @ParName";
                SQLiteConnection conn = new SQLiteConnection(this.ConnectionString);
                SQLiteCommand comm = new SQLiteCommand() { Connection = conn, CommandText = strSearch };
                conn.Open();
                comm.Parameters.AddWithValue("@ParName", strParName);
                var temp = comm.ExecuteScalar();

                if (temp != null)
                {
                    strValue = temp.ToString();
                }

                conn.Close();
                return strValue;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }

        }
        #endregion

        #region 會計準則

        /// <summary>
        /// 切換會計準則
        /// </summary>
        /// <param name="dsStandard">DataSet</param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public bool NewTurnAccountingStandard(DataSet dsStandard, string UserID)
        {
            // Switches the standard without the archive and logging steps of
            // TurnAccountingStandard: it stores the new code, resets the default account
            // parameters, deletes every AccBalance row and the old standard's item details, clears
            // ledger links and records and empties the close-item tables in one transaction.
            // accTurnStandardState, accStart, AccSysCloseItem and CloseAccountLog are left
            // untouched.
            bool bolTurn = false;
            Utility ObjUtility = new Utility();
            try
            {
                using (SQLiteConnection Conn = new SQLiteConnection(this.ConnectionString)) //使用 using 區塊 ，以確保處理後會結束 Connection
                {
                    using (SQLiteCommand comm = new SQLiteCommand())
                    {
                        comm.Connection = Conn;
                        Conn.Open();
                        SetSQLitePRAGMA(comm);

                        using (SQLiteTransaction trans = Conn.BeginTransaction())
                        {
                            StringBuilder strSql = new StringBuilder();
                            comm.Transaction = trans;
                            try
                            {
                                string strOldStandard = "";//轉換前會計準則
                                string strStandard = "";//轉換後會計準則
                                DataTable dtResetPar = new DataTable();//記錄轉換前的科目編號
                                dtResetPar.Columns.Add("ParName", Type.GetType("System.String"));
                                dtResetPar.Columns.Add("ParValue", Type.GetType("System.String"));

                                // The old standard's name is read before the update below changes
                                // AccountingStandard, because it decides which AccItemDetail table
                                // is emptied later.
                                string strTurnStandardState = ObjUtility.GetParValue("AccountingStandard");
                                //GAAP:0 EAS:1 IFRS:2
                                switch (strTurnStandardState)
                                {
                                    case "0":
                                        strOldStandard = "GAAP";
                                        break;
                                    case "1":
                                        strOldStandard = "EAS";
                                        break;
                                    case "2":
                                        strOldStandard = "IFRS";
                                        break;
                                }
                                //更新SetParameter會計系統狀態
                                strSql.Append("UPDATE SetParameter SET ParValue=@ParValue WHERE ParName='AccountingStandard'");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                // Same trimming and upper-casing as TurnAccountingStandard; an
                                // unknown name stores an empty code and resets no parameters.
                                string strNewStandard = dsStandard.Tables[0].Rows[0][0].ToString().Trim().ToUpper();
                                switch (strNewStandard)
                                {
                                    case "GAAP":
                                        strStandard = "0";
                                        dtResetPar.Rows.Add(new object[] { "acc1111", "1111" });
                                        dtResetPar.Rows.Add(new object[] { "acc3351", "3351" });
                                        dtResetPar.Rows.Add(new object[] { "acc3352", "3352" });
                                        dtResetPar.Rows.Add(new object[] { "acc3353", "3353" });
                                        break;
                                    case "EAS":
                                        strStandard = "1";
                                        dtResetPar.Rows.Add(new object[] { "acc1111", "1111" });
                                        dtResetPar.Rows.Add(new object[] { "acc3351", "3351" });
                                        dtResetPar.Rows.Add(new object[] { "acc3352", "3352" });
                                        dtResetPar.Rows.Add(new object[] { "acc3353", "3354" });
                                        dtResetPar.Rows.Add(new object[] { "acc330203", "3353" });
                                        dtResetPar.Rows.Add(new object[] { "acc3411", "3411" });
                                        dtResetPar.Rows.Add(new object[] { "acc3412", "3412" });
                                        dtResetPar.Rows.Add(new object[] { "acc3413", "3413" });
                                        dtResetPar.Rows.Add(new object[] { "acc3414", "3414" });
                                        break;
                                    case "IFRS":
                                        strStandard = "2";
                                        dtResetPar.Rows.Add(new object[] { "acc1111", "110101" });
                                        dtResetPar.Rows.Add(new object[] { "acc3351", "330201" });
                                        dtResetPar.Rows.Add(new object[] { "acc3352", "330202" });
                                        dtResetPar.Rows.Add(new object[] { "acc3353", "330204" });
                                        dtResetPar.Rows.Add(new object[] { "acc330203", "330203" });
                                        dtResetPar.Rows.Add(new object[] { "acc3411", "340101" });
                                        dtResetPar.Rows.Add(new object[] { "acc3412", "340401" });
                                        dtResetPar.Rows.Add(new object[] { "acc3413", "340501" });
                                        dtResetPar.Rows.Add(new object[] { "acc3414", "340601" });
                                        dtResetPar.Rows.Add(new object[] { "acc340701", "340701" });
                                        break;
                                }
                                // The parameters are bound only after the switch, so @ParValue
                                // carries the code chosen there.
                                comm.Parameters.AddWithValue("@ParValue", strStandard);
                                comm.Parameters.AddWithValue("@ParName", "AccountingStandard");
                                comm.ExecuteNonQuery();

                                //更新SetParameter會計系統狀態
                                foreach (DataRow dr in dtResetPar.Rows)
                                {
                                    strSql.Remove(0, strSql.Length);
                                    strSql.Append("UPDATE SetParameter SET ParValue=@ParValue WHERE ParName=@ParName");
                                    comm.CommandText = strSql.ToString();
                                    comm.Parameters.Clear();
                                    comm.Parameters.AddWithValue("@ParValue", dr["ParValue"]);
                                    comm.Parameters.AddWithValue("@ParName", dr["ParName"]);
                                    comm.ExecuteNonQuery();
                                }

                                //刪除所有期初餘額
                                strSql.Remove(0, strSql.Length);
                                // Every opening balance is deleted, for all standards, since the
                                // statement has no filter.
                                strSql.Append("Delete from AccBalance");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                comm.ExecuteNonQuery();

                                //清空會計科目明細內容
                                strSql.Remove(0, strSql.Length);
                                // The table name comes from the old standard, for example
                                // AccItemDetailGAAP when leaving GAAP; if the stored code was not
                                // 0 to 2, strOldStandard is empty and the statement targets a
                                // table named plain AccItemDetail.
                                strSql.Append("Delete from AccItemDetail" + strOldStandard);
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                comm.ExecuteNonQuery();

                                //清除各分類帳細目資料
                                strSql.Remove(0, strSql.Length);
                                strSql.Append("UPDATE Customer SET ARItemID=NULL,BLItemID=NULL,PRItemID=NULL");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                comm.ExecuteNonQuery();

                                strSql.Remove(0, strSql.Length);
                                strSql.Append("UPDATE Supplier SET ARItemID=NULL,BLItemID=NULL,PRItemID=NULL");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                comm.ExecuteNonQuery();

                                strSql.Remove(0, strSql.Length);
                                strSql.Append("UPDATE BankAccount SET ItemID=NULL");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                comm.ExecuteNonQuery();

                                //刪除分類帳資料
                                strSql.Remove(0, strSql.Length);
                                strSql.Append(" DELETE from AccRecord;");
                                strSql.Append(" DELETE from AccRecordDetail");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                comm.ExecuteNonQuery();

                                //清除會計科目關帳資料
                                strSql.Remove(0, strSql.Length);
                                strSql.Append(" DELETE from AccCloseItemDetail;");
                                strSql.Append(" DELETE  from AccCloseItem");
                                comm.CommandText = strSql.ToString();
                                comm.Parameters.Clear();
                                comm.ExecuteNonQuery();

                                // Commit happens once, after the close-item tables are emptied; an
                                // exception before it is rethrown and the transaction is disposed
                                // uncommitted by its using block.
                                trans.Commit();
                                bolTurn = true;
                            }
                            catch (Exception Ex)
                            {
                                throw Ex;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            return bolTurn;
        }
        #endregion
    }
}
