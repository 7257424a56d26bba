/*
 * Central access point for the SQLite database: it builds the connection string from a database
 * path shared by all instances, reads named settings from SetParameter and key accounts from
 * AccSysCloseItem, and exposes registration data held in static fields. The accounting-standard
 * properties turn the stored code 0, 1 or 2 into GAAP, EAS or IFRS and back, and
 * AccStandardForReport lets a report pick a standard other than the current one. VoucherBal,
 * LogBal and AccountBal return parenthesized, aliased SELECT text for use as derived tables inside
 * other queries, with most table names suffixed by the chosen standard. SetConnectionString has to
 * run before the database is reached.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using DorneVex.ACC.Components;

using System.Data.SQLite;

namespace ACCDAL.ProcessDAL
{
    public class DataObject
    {
        /// <summary>
        /// Static, so the path set through any instance applies to every DataObject and to the
        /// DALBase classes that read ConnectionString through one.
        /// </summary>
        private static string _strDatabasePath;
        private bool _IsLocalMachine = true;

        // 取得表格【VoucherBal】結構
        private string strVoucherBal = "";
        // 取得表格【LogBal】結構
        private string strLogBal = "";
        // 取得表格【AccountBal】結構
        private string strAccountBal = "";
        // 取得表格【GetSystemCloseItem】結構
        private string strGetSystemCloseItem = "";
        // 是否需要重啟程式
        public static bool NeedRestart { get; set; } = false;

        /// <summary>
        /// Rebuilt on every read of ConnectionString; ServerName relies on that read having just
        /// refreshed it.
        /// </summary>
        private string _ConnectionString;

        /// <summary>
        /// SQLConfigPath is a static field, so it is already set when this instance field is
        /// initialized; two fixed subfolder names are appended to it.
        /// </summary>
        private string _SQLitefilePath = Path.Combine(SQLConfigPath, "QA4ED", "jalroNexAcc4");

        //公用區序號設定
        public static string strProductVersion;

        /// <summary>
        /// Returned by AccStandard; it starts null and keeps its last value when the stored code is
        /// not 0, 1 or 2.
        /// </summary>
        private string _ACCStandard;
        /// <summary>
        /// Starts at 0 and likewise keeps its last value when the stored code is unmatched.
        /// </summary>
        private int _ACCStandardNum;

        private int mACCStandardNum;

        /// <summary>
        /// Shared by all instances; set through SetRegInfo and read by ProgramVersion and
        /// CompanyName.
        /// </summary>
        private static DorneVexReg _RegInfo;

        public string SQLitefilePath { get { return _SQLitefilePath; } }
        //傳回SQLite資料庫連線字串。
        public string ConnectionString
        {
            get
            {
                // Path.Combine throws ArgumentNullException while SetConnectionString has not yet
                // set the path. Pooling=False makes each Open create a new physical connection.
                string sqlitePath = Path.Combine(_strDatabasePath, "jalroNexAcc4.HDB");
                _ConnectionString = "Data Source=" + sqlitePath + ";Version=3;Pooling=False;";
                return _ConnectionString;
            }
        }
        //傳回SQLite資料庫位置。
        public string ServerName()
        {
            string dataSource = "";
            // Reading ConnectionString here also refreshes _ConnectionString, which the next lines
            // use. The result is the text between the first '=' and the next ';'. For example,
            // "Data Source=D:\Books\jalroNexAcc4.HDB;Version=3;Pooling=False;" gives
            // "D:\Books\jalroNexAcc4.HDB".
            int i = ConnectionString.ToLower().IndexOf("=");
            if (i >= 0)
            {
                int j = _ConnectionString.ToLower().IndexOf(";", i);
                dataSource = _ConnectionString.Substring(i + 1, j - i - 1);
            }
            return dataSource;
        }



        //傳回目前選取之會計準則。
        public string AccStandard
        {
            get
            {
                try
                { 
                    // GetSetParameter turns a missing row or any read error into an empty string,
                    // which falls through the switch and returns the previous value, null before
                    // the first match.
                    string standard = GetSetParameter("AccountingStandard");
                    switch (standard)
                    {
                        case "0":
                            _ACCStandard = "GAAP";
                            break;
                        case "1":
                            _ACCStandard = "EAS";
                            break;
                        case "2":
                            _ACCStandard = "IFRS";
                            break;
                    }
                }
                catch (Exception err)
                {
                    throw err;
                }
                return _ACCStandard;
            }
        }
        //傳回目前選取之會計準則數值。
        public int AccStandardNum
        {
            get
            {
                try
                {
                    // Same lookup as AccStandard, giving 0, 1 or 2; an empty or unknown code
                    // leaves the previous number, 0 at first.
                    switch (GetSetParameter("AccountingStandard"))
                    {
                        case "0":
                            _ACCStandardNum = 0;
                            break;
                        case "1":
                            _ACCStandardNum = 1;
                            break;
                        case "2":
                            _ACCStandardNum = 2;
                            break;
                    }
                }
                catch (Exception err)
                {
                    throw err;
                }
                return _ACCStandardNum;
            }
        }
        //傳回SetParameter資料表中，指定ParName值之ParValue值。
        public string GetSetParameter(string ParName)
        {
            string sRes = "";
            try
            {
                // The whole body, including building the connection string, sits inside the try,
                // so an unset path, a missing table or an unreadable file all give an empty string
                // instead of an exception. The using block closes the connection on every path.
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = conn;
                    cmd.Parameters.AddWithValue("@ParName", ParName);
                    cmd.CommandText = "SELECT ParValue FROM SetParameter WHERE ParName = @ParName";
                    conn.Open();
                    // The query runs twice when a row exists, once to test for null and once for
                    // the value. A NULL ParValue comes back as DBNull, whose ToString is an empty
                    // string.
                    if (cmd.ExecuteScalar() != null)
                    {
                        sRes = cmd.ExecuteScalar().ToString();
                        cmd.Dispose();
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            catch (Exception)
            {
                return ("");
            }
            return sRes;
        }


        //SQLite相關Table設置存取 PRAGMA 
        public void SetSQLitePRAGMA(SQLiteCommand cmd)
        {
            StringBuilder buf;
            try
            {
                buf = new StringBuilder();
                buf.Append("PRAGMA foreign_keys = ON;");
                // Same statements as DALBase.SetSQLitePRAGMA: cmd needs an open connection, and
                // its CommandText is replaced.
                buf.Append("PRAGMA journal_mode = 'wal';");  //啟用預寫式日誌，解決多人連線問題
                cmd.CommandText = buf.ToString();
                cmd.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Stores only the folder; ConnectionString appends the file name itself, so this must not
        /// include the file. The value is static and applies to all instances.
        /// </summary>
        public void SetConnectionString(string databasePath)
        { 
            _strDatabasePath = databasePath;
        }
        
        // Mono has no Public Documents folder (""): there the user's local data folder holds the files.
        public static string SQLConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) is var d && d != "" ? d
                                : Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "jalroNex.net", "DorneVex ACC 4.0 EDU");


        /// <summary>
        /// Returns "C" when no registration object is set or its version string is null or empty;
        /// otherwise that string.
        /// </summary>
        public string ProgramVersion
        {
            get
            {
                if (RegInfo == null || string.IsNullOrEmpty(RegInfo.PrdouctVersionStr))
                    return "C";
                else
                { 
                    return RegInfo.PrdouctVersionStr;
                }
            }
        }

        public static DorneVexReg RegInfo { get { return _RegInfo; } }

        /// <summary>
        /// Replaces the shared registration object for every instance; null makes ProgramVersion
        /// return "C" and CompanyName return an empty string.
        /// </summary>
        public static void SetRegInfo(DorneVexReg regInfo)
        {
            _RegInfo = regInfo;
        }

        public static string CompanyName
        { 
            get
            {
                // The name is returned only when CheckResult is 1 or 2; any other result, or no
                // registration object, gives an empty string.
                if (RegInfo == null || (RegInfo.CheckResult != 1 && RegInfo.CheckResult != 2))
                    return "";
                return RegInfo.CompanyName;
            }
        }


        /// <summary>
        /// The private field is assigned only at its declaration, so this returns true.
        /// </summary>
        public bool IsLocalMachine
        { 
            get{ return _IsLocalMachine; }
        }

        #region ---報表當前會計準則顯示---
        //後台報表當前會計準則的動作
        public string AccStandardForReport
        {
            // While the stored value is empty, each read follows the current system standard from
            // the database; any other stored value stays fixed.
            get
            {
                //記值目前系統的會計準則.
                if (mAccStandardForReport == "") { 
                    return this.AccStandard;
                }
                else
                    return mAccStandardForReport;
            }
            set
            {
                // Assigning an empty string stores the standard current at that moment, e.g.
                // "IFRS", so later changes to the system parameter are not followed until the
                // property is set again.
                mAccStandardForReport = value == "" ? this.AccStandard : value;
            }
        }
        //傳回目前選取之會計準則數值。
        public int AccStandardForReportNum
        {
            get
            {
                try
                { 
                    // Maps the report standard name back to its code; a name other than GAAP, EAS
                    // or IFRS keeps the previous number, 0 at first. The result feeds the
                    // AccountingStandard filters and GetOldSystemCloseItem.
                    switch (AccStandardForReport)
                    {
                        case "GAAP":
                            mACCStandardNum = 0;
                            break;
                        case "EAS":
                            mACCStandardNum = 1;
                            break;
                        case "IFRS":
                            mACCStandardNum = 2;
                            break;
                    }
                }
                catch (Exception err)
                {
                    throw err;
                }
                return mACCStandardNum;
            }
        } 
        #endregion

        //報表所選用的會計準則，空字串時使用系統目前的會計準則。
        private string mAccStandardForReport = "";





        #region --取得表格 【 VoucherBal 】結構-----------
        public string VoucherBal
        { //單純本期發生額時使用
            get
            {   
                // When the report uses the current standard, the cash item comes from SetParameter
                // acc1111; otherwise it comes from AccSysCloseItem under the report standard's
                // code, e.g. "1" for EAS. A missing value leaves cash as an empty string.
                string cash = AccStandardForReport == AccStandard ? GetSetParameter("acc1111") :   //先取出現金科目
                              GetOldSystemCloseItem(AccStandardForReportNum.ToString(), "acc1111");    //這邊是依照會計準則去取出科目
                // Doubles single quotes so the item ID stays inside the quoted SQL literals below;
                // O'1 becomes O''1.
                cash = cash.Replace("'", "''");

                // Three UNION parts. First, opening balances from AccBalance rows whose AccYM
                // month part is 00, dated year/00/01, so AccYM yyyy00 gives yyyy/00/01. Second,
                // each non-void voucher line, with Balance as debit minus credit when the item ID
                // starts with 1 and credit minus debit otherwise. Third, for voucher types 1 to 2,
                // a mirror line on the cash item with debit and credit swapped. Table names take
                // the report standard as a suffix, e.g. AccItemIFRS.
                strVoucherBal = @"(SELECT '' as VouID,SUBSTR(AccYM,1,4) || '/' || SUBSTR(AccYM,5,2) || '/01' as VouDate,AccBalance.DepNo, AccBalance.ItemID,FourthClassID,DebitAMT as DAMT,CreditAMT as CAMT,Balance,'' as Notes,0 as SEQ   " +
                                    "FROM   AccBalance INNER JOIN AccItem" + AccStandardForReport + " ON AccItem" + AccStandardForReport + ".ItemID = AccBalance.ItemID  " +
                                    "INNER JOIN Department ON Department.DepNo = AccBalance.DepNo  " +
                                    "WHERE  SUBSTR(AccYM,5,2)  = '00'  AND AccountingStandard ='" + AccStandardForReportNum + "' " +
                                    "union " +
                                    "SELECT AccVoucherDetail" + AccStandardForReport + ".VoucherID as VouID, VoucherDate  as VouDate," +
                                    "AccVoucherDetail" + AccStandardForReport + ".DepNo,AccVoucherDetail" + AccStandardForReport + ".ItemID,FourthClassID,DAmount as DAMT,CAmount as CAMT,   " +
                                    "IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',DAmount-CAmount,CAmount-DAmount)as Balance,   AccVoucherDetail" + AccStandardForReport + ".Notes,SEQ  " +
                                    "FROM AccVoucherDetail" + AccStandardForReport + " INNER JOIN AccVoucher" + AccStandardForReport +
                                    " ON AccVoucher" + AccStandardForReport + ".VoucherID  = AccVoucherDetail" + AccStandardForReport + ".VoucherID   INNER JOIN AccItem" + AccStandardForReport + " " +
                                    "ON AccItem" + AccStandardForReport + ".ItemID = AccVoucherDetail" + AccStandardForReport + ".ItemID  " +
                                    "INNER JOIN Department ON Department.DepNo = AccVoucherDetail" + AccStandardForReport + ".DepNo  " +
                                    "WHERE (IsVoid='0') " +
                                    "union "+
                                    "SELECT AccVoucherDetail" + AccStandardForReport + ".VoucherID as VouID, VoucherDate as VouDate, AccVoucherDetail" + AccStandardForReport + ".DepNo,'" + cash + "' as ItemID, (SELECT FourthClassID FROM AccItem" + AccStandardForReport + " WHERE ItemID='" + cash + "') as FourthClassID  ," +
                                    "CAmount as DAMT,DAmount as CAMT,CAmount-DAmount as Balance, AccVoucherDetail" + AccStandardForReport + ".Notes,SEQ  " +
                                    "FROM AccVoucherDetail" + AccStandardForReport + " INNER JOIN AccVoucher" + AccStandardForReport +
                                    " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID " +
                                    "INNER JOIN Department ON  Department.DepNo = AccVoucherDetail" + AccStandardForReport + ".DepNo " +
                                    "WHERE VoucherType Between '1' and '2' AND (IsVoid='0'))VoucherBal";
                return strVoucherBal;
            }
           
        }
        #endregion

        #region --取得表格【 LogBal 】結構-------------------
        public string LogBal
        {   //後台 產生期末結轉科目的時候會使用   產生資產負債表的時候也會使用
            get
            {
                string cash = AccStandardForReport == AccStandard ? GetSetParameter("acc1111") :   //先取出現金科目
                              GetOldSystemCloseItem(AccStandardForReportNum.ToString(), "acc1111");    //這邊是依照會計準則去取出科目
                cash = cash.Replace("'", "''");
                // Monthly balances: AccBalance rows for months other than 00, then voucher sums
                // grouped by year-month, item and department, then cash mirror sums for voucher
                // types 1 to 2. AccYM for voucher rows joins VoucherDate characters 1 to 4 and 6
                // to 7. Voucher months count only from the period start in SetParameter accYear
                // and accMon, compared as year*100+month; a month stays below 100, so month 12 of
                // year Y (Y*100+12) ranks below month 1 of year Y+1 (Y*100+101).
                strLogBal = @" (SELECT AccYM,AccBalance.ItemID,AccBalance.DepNo,DepName,DebitAMT as DAMT,CreditAMT as CAMT,Balance " +
                            "FROM AccBalance INNER JOIN AccItem" + AccStandardForReport + " ON AccItem" + AccStandardForReport + ".ItemID = AccBalance.ItemID " +
                            "INNER JOIN Department ON Department.DepNo = AccBalance.DepNo " +
                            "WHERE SUBSTR(AccYM,5,2) <> '00' AND AccountingStandard ='" + AccStandardForReportNum + "' " +
                            @"UNION SELECT SUBSTRING(VoucherDate,1,4) || SUBSTRING(VoucherDate,6,2)  as AccYM, AccVoucherDetail" + AccStandardForReport + ".ItemID," +
                            "AccVoucherDetail" + AccStandardForReport + ".DepNo,DepName,sum(DAmount) as DAMT,sum(CAmount) as CAMT, IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',sum(DAmount-CAmount),sum(CAmount-DAmount))as Balance " +
                            "FROM AccVoucherDetail" + AccStandardForReport + " INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID " +
                            "INNER JOIN AccItem" + AccStandardForReport + " ON AccItem" + AccStandardForReport + ".ItemID = AccVoucherDetail" + AccStandardForReport + ".ItemID " +
                            "INNER JOIN Department ON Department.DepNo = AccVoucherDetail" + AccStandardForReport + ".DepNo " +
                            "WHERE CAST(SUBSTRING(VoucherDate,1,4) AS INTEGER)*100 + CAST(SUBSTRING(VoucherDate,6,2) AS INTEGER) >=( SELECT CAST(RTRIM(ParValue) AS INTEGER) FROM SetParameter WHERE ParName ='accYear')*100 + " +
                            " ( SELECT CAST(RTRIM(ParValue) AS INTEGER) FROM SetParameter WHERE ParName ='accMon') AND (IsVoid='0') " +
                            "Group by SUBSTRING(VoucherDate,1,4) || SUBSTRING(VoucherDate,6,2),AccVoucherDetail" + AccStandardForReport + ".ItemID,AccVoucherDetail" + AccStandardForReport + ".DepNo,DepName " +
                            "UNION SELECT SUBSTRING(VoucherDate,1,4) || SUBSTRING(VoucherDate,6,2)  as AccYM, '" + cash + "' as ItemID,AccVoucherDetail" + AccStandardForReport + ".DepNo,DepName, " +
                            " sum(CAmount) as DAMT,sum(DAmount) as CAMT,sum(CAmount-DAmount) as Balance " +
                            "FROM AccVoucherDetail" + AccStandardForReport + " INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID " +
                            "INNER JOIN Department ON Department.DepNo = AccVoucherDetail" + AccStandardForReport + ".DepNo " +
                            "WHERE VoucherType Between '1' and '2' AND " +
                            " CAST(SUBSTRING(VoucherDate,1,4) AS INTEGER)*100 + CAST(SUBSTRING(VoucherDate,6,2) AS INTEGER) >=( SELECT CAST(RTRIM(ParValue) AS INTEGER) FROM SetParameter WHERE ParName ='accYear')*100 + " +
                            " ( SELECT CAST(RTRIM(ParValue) AS INTEGER) FROM SetParameter WHERE ParName ='accMon') AND (IsVoid='0') " +
                            "Group by SUBSTRING(VoucherDate,1,4) || SUBSTRING(VoucherDate,6,2),ItemID,AccVoucherDetail" + AccStandardForReport + ".DepNo,DepName )LogBal";
                return strLogBal;
            }
        }
        #endregion

        #region --取得表格【 AccountBal 】結構-------------------
        public string AccountBal
        {
            get
            {   //資金異動檔
                //特例！！！  期初餘額一定要脫離外層查詢
                strAccountBal = " (SELECT AccountID,StartBalance as Bal,'1911/1/1' as xDate,'' as Type,'' as No,BankID,BankAttribName,AccountNo FROM BankAccount LEFT  OUTER JOIN Bank " +
                                 " ON BankAccount.BankID = Bank.BankID " +
                                 "union SELECT AccountID,(CASE AccBilling.Type WHEN 'P' THEN Amount*-1 ELSE Amount*1 END)" +
                                 " AS Bal, MoveDate as xDate,AccBilling.Type,AccBilling.BillingID as No,BankID,BankAttribName,BankAccount.AccountNo FROM AccBilling" +
                                 " INNER JOIN AccBillingDetail ON AccBillingDetail.Type = AccBilling.Type AND AccBillingDetail.BillingID = AccBilling.BillingID" +
                                 " AND AccBillingDetail.Kind = AccBilling.Status LEFT  OUTER JOIN BankAccount ON AccBilling.AccountID = BankAccount.AccountID" +
                                 " LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID WHERE AccBilling.AccountID<>'' AND" +
                                 "   Status ='3'  AND" +
                                 "   IsVoid ='0' " +
                                 "  union SELECT AccountID,(CASE Type WHEN 'O' THEN Amount*-1 ELSE Amount*1 END) AS Bal, FundDate as xDate,Type,FundID as No,BankID,BankAttribName,BankAccount.AccountNo FROM BankFundGAAP" +
                                 " LEFT  OUTER JOIN BankAccount ON BankFundGAAP.AccountID = BankAccount.AccountID" +
                                 " LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID " +
                                 " WHERE  IsVoid ='0' " +
                                 " union SELECT AccountID, (CASE Type WHEN 'O' THEN Amount*-1 ELSE Amount*1 END) AS Bal, FundDate as xDate,Type,FundID as No,BankID,BankAttribName,BankAccount.AccountNo FROM BankFundEAS" +
                                 " LEFT  OUTER JOIN BankAccount ON BankFundEAS.AccountID = BankAccount.AccountID" +
                                 " LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID" +
                                 " WHERE  IsVoid ='0'  " +
                                 " union SELECT AccountID, (CASE Type WHEN 'O' THEN Amount*-1 ELSE Amount*1 END) AS Bal,  FundDate as xDate,Type,FundID as No,BankID,BankAttribName,BankAccount.AccountNo FROM BankFundIFRS" +
                                 " LEFT  OUTER JOIN BankAccount ON BankFundIFRS.AccountID = BankAccount.AccountID" +
                                 " LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID " +
                                 " WHERE  IsVoid ='0' " +
                                 ")AccountBal";
                return strAccountBal;
            }

        }

        #endregion

        #region -- 取得舊版的系統關鍵科目  -------------------
        /// <summary>
        /// Returns the SysCloseItemValue stored for a standard code such as "2" and an item name
        /// such as acc1111. No row or a NULL value gives an empty string, while connection and
        /// query errors are passed on.
        /// </summary>
        public string GetOldSystemCloseItem(string searchStandard, string sysitemname)
        {
            string sRes = "";
            try
            {
                SQLiteConnection conn = new SQLiteConnection(ConnectionString);
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = conn;
                cmd.CommandText = "SELECT SysCloseItemValue FROM AccSysCloseItem WHERE " +
                                   " Standard = @Standard AND SysCloseItemName=@SysCloseItemName ";

                cmd.Parameters.Clear(); //清除參數
                cmd.Parameters.AddWithValue("@Standard", searchStandard);
                cmd.Parameters.AddWithValue("@SysCloseItemName", sysitemname);
                
                conn.Open();
                var result = cmd.ExecuteScalar();
                if (result != null && result != DBNull.Value)
                {
                    sRes = result.ToString();
                }
                conn.Close(); 
            }
            catch (Exception err)
            {
                throw err;
            }
            return sRes;
        }
        #endregion


        #region -------系統關鍵科目-------------------
        public string GetSystemCloseItem
        {
            get
            {
                // Lists the system key items by matching SetParameter values to ItemID, cast to
                // text, in AccItem plus the current standard; AccStandard is read twice, each read
                // querying the database. GAAP uses the four base items, EAS adds five more and
                // IFRS those five plus acc340701. A standard outside the three leaves the
                // statement without its closing semicolon and the table name without a suffix.
                strGetSystemCloseItem = "SELECT ParName,ItemID,ItemChineseName FROM AccItem" + AccStandard + " INNER JOIN SetParameter ON ParValue = CAST(ItemID AS nvarchar)" +
                                        " WHERE (ParName='acc1111') " +//選取參數檔中的現金
                                        " OR (ParName = 'acc3351')" + //本期損益
                                        " OR (ParName = 'acc3352')" + //累積盈虧調整
                                        " OR (ParName='acc3353')";   //前期損益調整
                switch (AccStandard)
                {
                    case "GAAP":
                        strGetSystemCloseItem += ";";
                        break;
                    case "EAS":
                        strGetSystemCloseItem += " OR (ParName='acc330203') OR (ParName='acc3411')" +
                                                " OR (ParName='acc3412') OR (ParName='acc3413') OR (ParName='acc3414');";
                        break;
                    case "IFRS":
                        strGetSystemCloseItem += " OR (ParName='acc330203') OR (ParName='acc3411')"+
                                                " OR (ParName='acc3412') OR (ParName='acc3413')" +
                                                " OR (ParName='acc3414') OR (ParName='acc340701');";
                        break;
                }
                return strGetSystemCloseItem;
            }
        }
        #endregion

    }
}
