/*
 * Collects data-access helpers over the application's SQLite database, plus a few user-interface,
 * platform and licence-expiry checks. The numbering helpers work as a chain: GetMaxNo finds the
 * largest key under a prefix, AutoIncreseNo advances its trailing digits, and FullString builds a
 * first number when no key exists. The SetParameter table is read by GetParValue and upserted by
 * the CreateUpdateParValue overloads, which the Parameters class wraps. Most methods open a
 * connection per call from the inherited ConnectionString, and the inherited AccStandard is
 * appended to some table names to pick a per-standard table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using RHTools;

namespace ACCDAL
{
    public class Utility : ProcessDAL.DataObject
    {
        /// <summary>
        /// Creates a throwaway DataObject just to read its ConnectionString, so static callers get
        /// the default connection string without a Utility instance.
        /// </summary>
        public static string DefaultConnDBString
        {
            get
            {
                ProcessDAL.DataObject ob = new ProcessDAL.DataObject();
                String str;
                str = ob.ConnectionString;
                return str;
            }
        }

        /// <summary>
        /// 檢查公司資料是否可開啟，並更新主程式
        /// </summary>
        /// <returns></returns>
        public bool UpdateMain() {
            return true;
        }

        /// <summary>
        /// 自動+1(支援全/半型數字)
        /// </summary>
        /// <param name="xNumber"></param>
        /// <returns></returns>
        public string AutoIncreseNo(string xNumber)
        {
            // Increments the number formed by the trailing digits, carrying through 9s as in
            // decimal addition; characters after the last digit are dropped first. xNumber must
            // not be null, and a string with no digit gives "". Example: "A199" becomes "A190",
            // then "A100", then "A200" as the carry moves left and stops at the 1.
            xNumber = xNumber.Trim();
            String x = "", y = "";
            int xLen = xNumber.Length, i;
            if (xLen < 1)
            {
                return ""; 
            }
            x = xNumber.Substring(xLen - 1, 1);//取最右邊一碼
            // Strip trailing non-digits one at a time, so "12AB" shrinks to "12" before the
            // increment.
            while (!int.TryParse(x, out i))//如果無法轉換為整數
            {//則去掉最右邊一碼
                xNumber = xNumber.Substring(0, xLen - 1);
                xLen = xNumber.Length;
                if (xLen < 1)
                {
                    return "";
                }
                x = xNumber.Substring(xLen - 1, 1);//取新字串最右邊一碼
            }

            // y keeps the stripped input; its length is the width every intermediate result is
            // padded back to, and it is the baseline for the final comparison.
            y = xNumber;
            while (xLen >= 1)
            {
                x = xNumber.Substring(xLen - 1, 1);
                if (int.TryParse(x, out i))//如果可以被轉換為整數
                {
                    i = i + 1;
                    // i is at most 10, so taking the last character of i writes the new digit, "0"
                    // when a 9 rolls over; PadRight restores the zeros cut off by the Substring.
                    xNumber = xNumber.Substring(0, xLen - 1) + i.ToString().Substring(i.ToString().Length - 1);
                    xNumber = xNumber.PadRight(y.Length, '0');     
                    // Only a 9 carries, so the loop moves one position left; any other digit ends
                    // the loop, as does reaching a non-digit.
                    if(x=="9"){
                        xLen--;
                    }else{
                        xLen = 0;
                    }
                }
                else
                {
                    xLen = 0;
                }
            }
            // A run of nines leaves a result no greater than the input, e.g. "A99" yields "A00"
            // once the carry stops at "A"; appending a 0 to the input gives "A990", which still
            // sorts after its predecessor.
            if (string.Compare(xNumber, y) <= 0)
            {//為了避免 999->0000 之類的狀況, 調整為 -> 9990
                xNumber = y + "0";
            }
            return xNumber; 
        }

        /// <summary>
        /// 自動+1(支援全/半型數字)
        /// </summary>
        public string AutoVoucherIncreseNo(string xNumber)
        {
            string xReturn = "";
            int xLen;
            // Increments a voucher number that is either a 13-character integer or an 8-character
            // prefix followed by a numeric counter. Example: "ABCDEFGH0099" keeps "ABCDEFGH", the
            // counter 99 becomes 100, and one leading zero restores the width, giving
            // "ABCDEFGH0100".
            xNumber = xNumber.Trim();
            xLen = xNumber.Length;
            try
            {
                if (xLen == 0)
                {
                    return xReturn;
                }
                if (xLen == 13)
                {
                    // A 13-character value is treated as one number: "1234567800001" becomes
                    // "1234567800002".
                    xNumber = (Int64.Parse(xNumber) + 1).ToString();
                }
                else 
                {
                    string str = xNumber.Substring(8);
                    int len;
                    // Parsing loses the counter's leading zeros; len works out how many must be
                    // put back to keep the original width.
                    str = (Int32.Parse(str) + 1).ToString();
                    len = xLen - 8 - str.Length;

                    // When the counter outgrows its width, e.g. "999" to "1000", no padding is
                    // added and the string grows by one character.
                    if (len < 0)
                    {
                        len = 0;
                    }
                    xNumber = xNumber.Substring(0, 8) + new string('0', len) + str;
                }
                // Results longer than 13 characters become "", e.g. "9999999999999" plus one gives
                // fourteen digits.
                if (xNumber.Length > 13) 
                {
                    xNumber = "";
                }
            }
            catch
            {
                // A non-numeric counter, a non-numeric 13-character value, or a value of exactly 8
                // characters (whose empty counter fails to parse) restarts at the first 8
                // characters plus "00001".
                xNumber = xNumber.Substring(0, 8) + "00001";
            }
            xReturn = xNumber;
            return xReturn;
        }


        //User Define Round
        public decimal RoundValue(decimal Value, int myDecimal =0)
        {
            Utility ut = new Utility();
            // Halves round away from zero, so 2.5 gives 3 and -2.5 gives -3, where Math.Round's
            // default to-even mode would give 2 and -2; with myDecimal 2, 1.245m gives 1.25.
            return Math.Round(Value, myDecimal, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 自動置換全形數字為半形數字
        /// </summary>
        /// <param name="txMyTextbox"></param>
        public void ReplaceNum(TextBox txMyTextbox) {

            // The caret position is saved because assigning Text moves it; each full-width digit
            // maps to exactly one ASCII digit, so the text length and the saved index stay valid.
            int iCase = txMyTextbox.SelectionStart;
            string strText = txMyTextbox.Text;
            strText = strText.Replace("０", "0");
            strText = strText.Replace("１", "1");
            strText = strText.Replace("２", "2");
            strText = strText.Replace("３", "3");
            strText = strText.Replace("４", "4");
            strText = strText.Replace("５", "5");
            strText = strText.Replace("６", "6");
            strText = strText.Replace("７", "7");
            strText = strText.Replace("８", "8");
            strText = strText.Replace("９", "9");
            txMyTextbox.Text = strText;
            txMyTextbox.SelectionStart = iCase;

        }


        /// <summary>
        /// 檢查相同的值
        /// </summary>
        /// <param name="TableName"> 資料表名稱</param>
        /// <param name="Value"> 欄位值</param>
        /// <returns>true：沒值 　falre：有值</returns>
        public bool RunCheckDuplicate(string TableName, string Value)
        {
            try
            {
                // Returns true when no row in the chosen table has the given key, meaning the
                // value is free, and false when one exists: ExecuteScalar yields null for no row
                // and Convert.ToString turns that into an empty string.
                SQLiteConnection cnn = new SQLiteConnection(ConnectionString);
                SQLiteCommand cmd = new SQLiteCommand();
                if (TableName == "AccBilling")
                {
                    cmd.CommandText = "SELECT * FROM AccBilling WHERE BillingID = @Value ";
                }
                else if (TableName == "Bank")
                {
                    cmd.CommandText = "SELECT * FROM Bank WHERE BankID = @Value";
                }
                else if (TableName == "AccItem")
                {
                    // AccItem and AccVoucher are split by accounting standard, so the AccStandard
                    // suffix picks the physical table to search.
                    cmd.CommandText = "SELECT * FROM AccItem" + AccStandard + " WHERE ItemID = @Value";
                }
                else if (TableName == "AccRecord")
                {
                    cmd.CommandText = "SELECT * FROM AccRecord WHERE RecordID = @Value";
                }
                else if (TableName == "AccVoucher")
                {
                    cmd.CommandText = "SELECT * FROM AccVoucher" + AccStandard + " WHERE VoucherID = @Value ";
                }
                else if (TableName == "BankAccount")
                {
                    cmd.CommandText = "SELECT * FROM BankAccount WHERE AccountID = @Value";
                }
                else if (TableName == "Customer")
                {
                    cmd.CommandText = "SELECT * FROM Customer WHERE CustomerID = @Value";
                }
                else if (TableName == "Department")
                {
                    cmd.CommandText = "SELECT * FROM Department WHERE DepNo = @Value";
                }
                else if (TableName == "Supplier")
                {
                    cmd.CommandText = "SELECT* FROM Supplier WHERE SupplierID = @Value";
                }
                else if (TableName == "BankFund")
                {
                    // Fund IDs are checked across the three BankFund tables at once; a match in
                    // any of them counts as taken.
                    cmd.CommandText = " SELECT * FROM BankFundGAAP WHERE BankFundGAAP.FundID = @Value "+
                    " UNION SELECT * FROM BankFundEAS WHERE BankFundEAS.FundID = @Value "+
                    " UNION SELECT * FROM BankFundIFRS WHERE BankFundIFRS.FundID = @Value ";
                }
                else if (TableName == "Currency")
                {
                    cmd.CommandText = "SELECT * FROM Currency WHERE Currid = @Value";
                }
                else if (TableName == "AccUsers") {
                    // A user value collides with an existing UserID or an existing LoginName.
                    cmd.CommandText = "SELECT * FROM AccUsers WHERE UserID = @Value OR LoginName = @Value";
                }
                cmd.Connection = cnn;
                // One named parameter serves every query, including those that reference @Value
                // more than once.
                cmd.Parameters.AddWithValue("@Value", Value);
                cnn.Open();
                bool blResult = string.IsNullOrEmpty(Convert.ToString(cmd.ExecuteScalar()));
                cnn.Close();
                cnn.Dispose();
                return blResult;

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// 轉換系統日期(yyyyMMdd)
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public string AutoDateToString(DateTime Value)
        {
            // Builds a yyyyMMdd string by zero-padding month and day to two digits, so month 3 and
            // day 7 become "03" and "07"; the year is used as it is.
            string myYear = Convert.ToString(Value.Year);
            string myMonth = Convert.ToString(Value.Month);
            string myDay = Convert.ToString(Value.Day);
            if (myMonth.Length == 1) { myMonth = "0" + myMonth; }
            if (myDay.Length == 1) { myDay = "0" + myDay; }
            return myYear + myMonth + myDay;
        }

        /// <summary>
        /// 將輸出的數值格式化，不足的末級以 0 補齊，最後再加 1
        /// </summary>
        public string FullString(string Value, int MaxLength)
        {
            // Pads Value with '0' to MaxLength - 1 characters and appends '1', giving the first
            // number under a prefix. Example: "12" with MaxLength 6 becomes "12000", then
            // "120001". A Value already MaxLength characters or longer is returned unchanged.
            if (Value.Length <= MaxLength - 1)
            {
                for (int i = 1; i <= MaxLength - 1; i++)
                {
                    // Value grows with each append, so the test i > Value.Length adds exactly one
                    // zero per position past its original length.
                    if (i > Value.Length)
                        Value += '0';
                }

                Value += '1';
            }
            return Value;
        }

        /// <summary>
        /// 取得指定條件下的下一個編號
        /// </summary>
        /// <param name="strCriterial"></param>
        /// <param name="strTableName"></param>
        /// <param name="strKeyName"></param>
        /// <param name="iMaxLength"></param>
        /// <returns></returns>
        public string GetMaxNo(string strCriterial, string strTableName, string strKeyName, int iMaxLength)
        {
            // Returns the next key in strTableName under the prefix strCriterial: the largest
            // existing strKeyName that starts with the prefix, advanced by AutoIncreseNo. Example:
            // prefix "AB" with largest key "AB0005" gives "AB0006".
            SQLiteConnection cnn = new SQLiteConnection(ConnectionString);
            SQLiteDataReader rd;
            StringBuilder sbSql = new StringBuilder();
            string outValue = "";
            // A prefix that parses as a date is turned into its yyyyMMdd form, so the keys it
            // finds start with that eight-digit date.
            if (IsDate(strCriterial))
            {//如果查詢條件為日期(或日期字串)
                strCriterial = AutoDateToString(Convert.ToDateTime(strCriterial));
            }
            sbSql.Remove(0, sbSql.Length);
            sbSql.Append("SELECT MAX(" + strKeyName + ") AS MaxID  From " + strTableName);
            strCriterial = strCriterial.Trim();
            if (strCriterial != "")
            {
                // Comparing the first N characters, N being the prefix length, restricts MAX to
                // keys that begin with the prefix; table and column names are concatenated into
                // the SQL and only the prefix is bound as a parameter.
                sbSql.Append(" WHERE SUBSTR(" + strKeyName + ",1," + strCriterial.Length.ToString() + ")=@Criterial");
            }

            try
            {
                cnn.Open();
                SQLiteCommand cmd = new SQLiteCommand(sbSql.ToString(), cnn);
                if (strCriterial != "")
                {
                    cmd.Parameters.AddWithValue("@Criterial", strCriterial);
                }
                // CloseConnection makes closing the reader close the connection as well.
                rd = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // MAX over no matching rows still returns one row holding NULL, so the DBNull
                // test, not Read alone, detects that nothing matched.
                if (rd.Read() && rd["MaxID"].GetType() != typeof(DBNull))
                {
                    outValue = Convert.ToString(rd["MaxID"]).Trim();
                    outValue = AutoIncreseNo(outValue);
                }
                rd.Close();
                cnn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // No existing key, or one that AutoIncreseNo cannot advance, falls back to "001" when
            // there is no prefix, or to the padded first number, e.g. "AB" with iMaxLength 6 gives
            // "AB0001".
            if (outValue == "") {
                if (strCriterial == "")
                {
                    outValue = "001";
                }
                else
                {
                    outValue = strCriterial;
                    outValue = FullString(outValue, iMaxLength);
                }
            }
            return outValue;
        }//GetMaxNo()

        /// <summary>
        /// 日期偵測
        /// </summary>
        /// <param name="anyString"></param>
        /// <returns></returns>
        public static bool IsDate(string anyString)
        {
            // Any string which can be converted to date shall be converted
            if (anyString == null) anyString = "";
            // Any non-empty string that DateTime.Parse accepts under the current culture counts as
            // a date; null and empty strings give false.
            if (anyString.Length > 0)
            {
                try
                {
                    DateTime dt = DateTime.Parse(anyString);
                }
                catch
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 建立或更新參數設定
        /// </summary>
        /// <returns></returns>
        public int CreateUpdateParValue(SQLiteCommand cmd, string ParName, string ParValue)
        {
            // Upserts one SetParameter row keyed by ParName and returns the rows affected, or 0
            // when the write fails. The cmd argument is replaced by a command on a connection
            // opened here, so nothing set on the caller's command is used.
            int xValue = 0;
            try
            {
                using (SQLiteConnection cnn = new SQLiteConnection(ConnectionString))
                {
                    object OValue = null;
                    cnn.Open();
                    cmd = cnn.CreateCommand();
                    cmd.Connection = cnn;
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.Remove(0, sbSql.Length);
                    sbSql.Append("SELECT ParName FROM SetParameter WHERE ParName = @ParName ");
                    cmd.CommandText = sbSql.ToString();
                    cmd.Parameters.AddWithValue("@ParName", ParName);
                    // Both parameters are bound before the lookup so that the same collection
                    // serves the INSERT or UPDATE that follows; the SELECT itself ignores
                    // @ParValue.
                    cmd.Parameters.AddWithValue("@ParValue", ParValue);
                    try
                    {
                        // A failed lookup is swallowed and leaves OValue null, which sends control
                        // to the INSERT branch.
                        OValue = cmd.ExecuteScalar();
                    }
                    catch (Exception)
                    {
                    }
                    sbSql.Remove(0, sbSql.Length);
                    // ExecuteScalar returns null only when no row matched; the INSERT lists no
                    // columns, so it depends on SetParameter's column order being ParName then
                    // ParValue.
                    if (OValue == null)
                    {
                        //Insert into database
                        sbSql.Append("INSERT INTO SetParameter VALUES (@ParName, @ParValue) ");
                    }
                    else
                    {
                        //Update database
                        sbSql.Append("UPDATE SetParameter SET ParValue = @ParValue ");
                        sbSql.Append("WHERE ParName = @ParName ");
                    }
                    cmd.CommandText = sbSql.ToString();
                    try
                    {
                        // Write errors are swallowed as well, leaving xValue at 0 as the only sign
                        // of failure.
                        xValue = cmd.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                    }
                    cnn.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return xValue;
        }
        public int CreateUpdateParValue(SQLiteConnection cnn, SQLiteCommand cmd, string ParName, string ParValue)
        {
            // Same upsert on a connection the caller supplies; it must already be open, because
            // this overload neither opens nor closes it, and it stays owned by the caller.
            int xValue = 0;
            try
            {
                {
                    object OValue = null;
                    cmd = cnn.CreateCommand();
                    cmd.Connection = cnn;
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.Remove(0, sbSql.Length);
                    sbSql.Append("SELECT ParName FROM SetParameter WHERE ParName = @ParName ");
                    cmd.CommandText = sbSql.ToString();
                    cmd.Parameters.AddWithValue("@ParName", ParName);
                    cmd.Parameters.AddWithValue("@ParValue", ParValue);
                    try
                    {
                        OValue = cmd.ExecuteScalar();
                    }
                    catch (Exception)
                    {
                    }
                    sbSql.Remove(0, sbSql.Length);
                    if (OValue == null)
                    {
                        //Insert into database
                        sbSql.Append("INSERT INTO SetParameter VALUES (@ParName, @ParValue) ");
                    }
                    else
                    {
                        //Update database
                        sbSql.Append("UPDATE SetParameter SET ParValue = @ParValue ");
                        sbSql.Append("WHERE ParName = @ParName ");
                    }
                    cmd.CommandText = sbSql.ToString();
                    try
                    {
                        xValue = cmd.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return xValue;
        }
        public int CreateUpdateParValue(string ParName, string ParValue)
        {
            // Upsert that opens its own connection and takes no command; Parameters.SetParameter
            // goes through this overload, and the using block disposes the connection on every
            // path.
            int xValue = 0;
            try
            {
                using (SQLiteConnection cnn = new SQLiteConnection(ConnectionString))
                {
                    object OValue = null;
                    cnn.Open();
                    SQLiteCommand cmd = cnn.CreateCommand();
                    cmd.Connection = cnn;
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.Remove(0, sbSql.Length);
                    sbSql.Append("SELECT ParName FROM SetParameter WHERE ParName = @ParName ");
                    cmd.CommandText = sbSql.ToString();
                    cmd.Parameters.AddWithValue("@ParName", ParName);
                    cmd.Parameters.AddWithValue("@ParValue", ParValue);
                    try
                    {
                        OValue = cmd.ExecuteScalar();
                    }
                    catch (Exception)
                    {
                    }
                    sbSql.Remove(0, sbSql.Length);
                    if (OValue == null)
                    {
                        //Insert into database
                        sbSql.Append("INSERT INTO SetParameter VALUES (@ParName, @ParValue) ");
                    }
                    else
                    {
                        //Update database
                        sbSql.Append("UPDATE SetParameter SET ParValue = @ParValue ");
                        sbSql.Append("WHERE ParName = @ParName ");
                    }
                    cmd.CommandText = sbSql.ToString();
                    try
                    {
                        xValue = cmd.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return xValue;
        }

        /// <summary>
        /// 檢查開帳年與最新開帳之憑證年度
        /// </summary>
        /// <param name="Year"></param>
        /// <returns>true:比憑證年度大或等於，false:比憑證年度小</returns>
        public bool CheckStarYearWithFirstVou(string Year) {
            // Tests whether the year of the earliest VoucherDate is at least Year; the result is
            // true only when the scalar comes back as a DateTime, and a Year that is not an
            // integer throws from Convert.ToInt32.
            bool blIssusce = false;
            SQLiteConnection cnn = new SQLiteConnection(ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = cnn;
            try
            {
                // ExecuteScalar reads the first column of the first row, so the ascending order
                // makes it the earliest voucher.
                cmd.CommandText = "SELECT VoucherDate FROM AccVoucher" + AccStandard + " order by VoucherDate";
                cnn.Open();
                // A table with no voucher yet gives no date, and the result stays false.
                if (cmd.ExecuteScalar() is DateTime VoucherDate)
                    blIssusce = Convert.ToInt32(VoucherDate.Year.ToString().Substring(0, 4)) >= Convert.ToInt32(Year);
            }
            finally
            {
                cnn.Close();
            }
            return blIssusce;
        }


        /// <summary>
        /// 取得參數值
        /// </summary>
        /// <returns></returns>

        public string GetParValue(string ParName)
        {
            // Reads ParValue for ParName from SetParameter; a missing row and any exception both
            // give "", so callers cannot tell an absent parameter from a failed read.
            // Parameters.GetParameter and its properties read through this method.
            string strOvalue = "";
            try
            {
                using (SQLiteConnection cnn = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = cnn;
                        cmd.Parameters.AddWithValue("@ParName",ParName);
                        cmd.CommandText = "SELECT ParValue FROM SetParameter WHERE ParName = @ParName";
                        cnn.Open();
                        if (cmd.ExecuteScalar() != null){
                            strOvalue = cmd.ExecuteScalar().ToString();
                        }else{
                            strOvalue = "";
                        }
                    }
                }
            }
            catch (Exception)
            {
                strOvalue = "";
            }
            return strOvalue;
        }

        /// <summary>
        /// 取得轉換記錄檔
        /// </summary>
        /// <returns></returns>
        public DataSet GetTrunLog() {
            // The connection is not opened here; the adapter's Fill opens it for the query and
            // closes it afterwards, and every CloseAccountLog row lands in a table of the same
            // name.
            SQLiteConnection cnn = new SQLiteConnection(ConnectionString);
            StringBuilder sbSql = new StringBuilder();
            DataSet dsTel = new DataSet();
            try
            {
                sbSql.Append("SELECT * FROM CloseAccountLog");
                SQLiteDataAdapter ad = new SQLiteDataAdapter(sbSql.ToString(), cnn);
                ad.Fill(dsTel, "CloseAccountLog");
                ad.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dsTel;
        }

        /// <summary>
        /// 取得匯率
        /// </summary>
        /// <param name="CurrName"></param>
        /// <returns></returns>
        public double GetExcRate(string CurrName) {
            // Returns the ExcRate of the first Currency row whose CurrName matches, or 1 when none
            // does, so an unknown currency converts at par. The value goes through its string form
            // and is parsed with the current culture.
            SQLiteConnection cnn = new SQLiteConnection(ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand();
            try
            {
                cnn.Open();
                cmd.Connection = cnn;
                cmd.CommandText = "select ExcRate from Currency where CurrName=@CurrName";
                cmd.Parameters.AddWithValue("@CurrName", CurrName);
                SQLiteDataReader rd = cmd.ExecuteReader();
                if (rd.Read())
                {
                    return Convert.ToDouble(rd.GetValue(0).ToString());
                }
                return 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 取得 SQL 定序
        /// </summary>
        public string GetDBCollation()
        {
            SQLiteConnection cnn = new SQLiteConnection(ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand();
            try
            {
                cmd.Connection = cnn;
                cmd.CommandText = "SELECT CAST(SERVERPROPERTY('collation') AS TEXT);";
                cnn.Open();
                return cmd.ExecuteScalar().ToString();
            }
            finally
            {
                // The finally block closes the connection whether the query returns or throws.
                cnn.Close();
            }
        }

        /// <summary>
        /// 檢查使用者權限
        /// </summary>
        /// <param name="currentUserNo"></param>
        /// <param name="ProgramID"></param>
        /// <returns></returns>
        public bool CheckAuthority(string currentUserNo, string ProgramID) {
            // Returns true when the user is an administrator or holds a Running = 1 grant for
            // ProgramID. The admin test matches the user by UserID or LoginName, while the
            // UserAuthority lookup matches UserID only.
            SQLiteConnection cnn = new SQLiteConnection(ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand();
            bool rst = false;
            System.Text.StringBuilder sbSql = new StringBuilder();
            sbSql.Remove(0, sbSql.Length);
            sbSql.Append("SELECT ");
            sbSql.Append(" CASE");
            // For a non-admin without a grant the inner SELECT finds no row, so the CASE yields
            // NULL, which is read below as false.
            sbSql.Append(" WHEN (SELECT IsAdmin FROM ACCUsers WHERE (UserID = @currentUserNo)  or (LoginName = @currentUserNo)) = 1");
            sbSql.Append(" THEN 1");
            sbSql.Append(" ELSE ");
            sbSql.Append(" (SELECT Running  FROM UserAuthority ");
            sbSql.Append("\t\t   WHERE UserID = @currentUserNo ");
            sbSql.Append("\t\t\t\t\tAND ProgramID = @ProgramID ");
            sbSql.Append("\t\t\t\t\tAND Running = 1) ");
            sbSql.Append("END  AS Running;");
            try
            {
                cmd.Connection = cnn;
                cmd.CommandText = sbSql.ToString();
                cmd.Parameters.AddWithValue("@currentUserNo",currentUserNo);
                cmd.Parameters.AddWithValue("@ProgramID", ProgramID);
                cnn.Open();
                object obj=cmd.ExecuteScalar();
                // null and DBNull both leave rst false; otherwise a value of 1 converts to true.
                if (obj != null && obj != DBNull.Value) { 
                    rst = Convert.ToBoolean(cmd.ExecuteScalar());
                }
                return rst;
            }
            catch (Exception ex) {
                throw ex;
            }
            finally
            {
                // Disposal happens in finally, so the command and connection are released whether
                // the query returns or throws.
                cmd.Dispose();
                cnn.Close();
                cnn.Dispose();
            }
        }

        /// <summary>
        /// 變更資料庫月結資料的 AcYM
        /// </summary>
        /// <param name="OriginYear"></param>
        /// <param name="NewYear"></param>
        /// <returns></returns>
        public bool UpdateStartAccountDate(string OriginYear,string NewYear) {
            // Moves the AccBalance rows whose AccYM is OriginYear followed by "00" to NewYear
            // followed by "00": OriginYear Y and NewYear Z turn AccYM "Y00" into "Z00". Any
            // exception makes the method return false.
            SQLiteConnection cnn = new SQLiteConnection(ConnectionString);
            bool successed = true;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Remove(0, sbSql.Length);

            sbSql.Append("SELECT *  FROM AccBalance Where AccYM = @OriginYear");
            try
            {
                // The adapter is built from the connection string, so it creates and manages its
                // own connection for the SELECT; Fill opens and closes it.
                SQLiteDataAdapter ad = new SQLiteDataAdapter(sbSql.ToString(), ConnectionString);
                ad.SelectCommand.Parameters.AddWithValue("@OriginYear", OriginYear + "00");
                DataTable dt = new DataTable();
                ad.Fill(dt);

                sbSql.Remove(0, sbSql.Length);
                sbSql.Append("UPDATE AccBalance set ");
                sbSql.Append("AccYM=@AccYM ");
                sbSql.Append(" Where AccYM=@OriginYear AND ItemID=@ItemID AND DepNo=@DepNo");
                SQLiteCommand cmd = new SQLiteCommand(sbSql.ToString(), cnn);
                // These parameters name source columns, so Update binds each to the edited row's
                // current value: @AccYM receives the new year, while ItemID and DepNo, together
                // with the fixed @OriginYear, identify the row to change.
                cmd.Parameters.Add(new SQLiteParameter("@AccYM", System.Data.DbType.String, 6,"AccYM"));
                cmd.Parameters.Add(new SQLiteParameter("@ItemID", System.Data.DbType.String, 12, "ItemID"));
                cmd.Parameters.Add(new SQLiteParameter("@DepNo", System.Data.DbType.String, 10, "DepNo"));
                cmd.Parameters.AddWithValue("@OriginYear", OriginYear +"00");
                ad.UpdateCommand = cmd;

                // Changing each row marks it Modified, and only Modified rows get the UPDATE when
                // Update runs.
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    dt.Rows[i]["AccYM"] = NewYear + "00";
                }

                // Update opens cnn when needed and runs the UPDATE once for each modified row.
                ad.Update(dt);
                ad.Dispose();
                cmd.Dispose();
            }
            catch {
                successed = false;
            }
            return successed;
        }


        /// <summary>
        /// 偵測是否為64位元的作業系統
        /// </summary>
        /// <param name="hProcess"></param>
        /// <param name="lpSystemInfo"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Winapi)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool IsWow64Process(
            [In] IntPtr hProcess,
            [Out] out bool lpSystemInfo
        );

        /// <summary>
        /// 判斷是否為 64 位元作業系統
        /// </summary>
        /// <returns></returns>
        public static bool Is64BitOS()
        {
            bool retVal = default(bool);

            // 取得本身執行程式的 Process 控制代碼 (Handle)
            using (System.Diagnostics.Process curProcess =
                   System.Diagnostics.Process.GetCurrentProcess())
            {
                try
                {
                    // An 8-byte pointer means a 64-bit process and so a 64-bit OS; a 4-byte
                    // pointer means a 32-bit process, which runs on a 64-bit OS only when
                    // IsWow64Process reports WOW64. Any failure of the call, such as the function
                    // not being found, gives false.
                    return IntPtr.Size == 8 || (IntPtr.Size == 4 
                        && IsWow64Process(curProcess.Handle, out retVal) && retVal);
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 偵測本執行檔是否為 64 位元作業系統編譯的執行檔
        /// 來源:
        /// https://msdn.microsoft.com/zh-tw/library/system.intptr.size
        /// </summary>
        /// <returns></returns>
        public static bool Is64BitProc()
        {
            // Reports the bitness of the running process, not of the OS: a 32-bit process on
            // 64-bit Windows gives false.
            return IntPtr.Size == 8;
        }

        /// <summary>
        /// 取得目前使用的 SQLite 版本
        /// </summary>
        public string GetSQLVersion()
        {
            // Asks the loaded SQLite library for its version with sqlite_version(); errors are
            // swallowed and a NULL result is skipped, and either way the returned value stays "".
            string SQLVersion = "";
            try
            {
                using (SQLiteConnection cnn = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cnn.Open();
                        cmd.Connection = cnn;
                        cmd.CommandText = "SELECT sqlite_version();";
                        using (SQLiteDataReader rd = cmd.ExecuteReader())
                        {
                            while (rd.Read())
                            {
                                if (!rd[0].Equals(DBNull.Value))
                                {
                                    SQLVersion = rd[0].ToString();
                                }
                            }
                            rd.Close();
                        }
                        cmd.Dispose();
                    }
                }
            }
            catch(Exception)
            {
            }
            return SQLVersion;
        }

        /// <summary>
        /// 取得進位位數
        /// </summary>
        /// <param name="AccStandardForReport">顯示的會計準則GAAP,EAS,IFRS,ALL，如果是ALL，傳回預設的準則</param>
        /// <returns></returns>
        public string GetOldDecime(string AccStandardForReport)
        {
            string OldDecimeNumber = "";
            try
            {
                // LIKE with the appended '%' is a prefix match, so the first CloseAccountLog row
                // whose Note starts with the given standard name supplies OldDecime; "ALL" gets no
                // special case and is matched literally. No match gives "", because
                // Convert.ToString turns the null scalar into an empty string.
                string sqlCmd = "SELECT OldDecime FROM CloseAccountLog WHERE Note LIKE @AccStandard || '%'";//Note: GAAP正在轉換...or EAS轉換由 ...
                SQLiteConnection cnn = new SQLiteConnection(ConnectionString);
                SQLiteCommand cmd = new SQLiteCommand(sqlCmd.ToString(), cnn);
                cmd.Parameters.AddWithValue("@AccStandard", AccStandardForReport);
                cnn.Open();
                OldDecimeNumber = Convert.ToString(cmd.ExecuteScalar());
                cnn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return OldDecimeNumber;
        }

        /// <summary>
        ///取得 舊版進位方式 A:無條件舍去 B:無條件進位 C:四捨五入
        /// </summary>
        /// <param name="AccStandardForReport">顯示的會計準則GAAP,EAS,IFRS,ALL，如果是ALL，傳回預設的準則</param>
        /// <returns></returns>
        public string GetOldMon(string AccStandardForReport)
        {
            string OldMon = "";
            try
            {
                // Same prefix lookup as GetOldDecime, reading OldMon instead.
                string sqlCmd = "SELECT OldMon FROM CloseAccountLog WHERE Note LIKE @AccStandard || '%'";//Note: GAAP正在轉換...or EAS轉換由 ...
                SQLiteConnection cnn = new SQLiteConnection(ConnectionString);
                SQLiteCommand cmd = new SQLiteCommand(sqlCmd.ToString(), cnn);
                cmd.Parameters.AddWithValue("@AccStandard", AccStandardForReport);
                cnn.Open();
                OldMon = Convert.ToString(cmd.ExecuteScalar());
                cnn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return OldMon;
        }

        /// <summary>
        /// 試用結清
        /// </summary>
        public static void CheckTrailTime()
        {
            try
            {
                // Throws when today is past RegInfo.Expired and returns silently otherwise. Both
                // sides are yyMMdd integers, so numeric order matches date order within one
                // century; the message rebuilds "20yy/MM/dd" from the first six digits of Expired.
                int xDiff = 0;
                int xNow = 0;
                xDiff = RegInfo.Expired;

                // The invariant culture keeps the digits and the calendar independent of the
                // user's regional settings; characters 2 to 7 drop the century.
                if (!int.TryParse(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture).Substring(2, 6), out xNow))
                {
                    throw new Exception("系統時間格式錯誤");
                }

                if (xNow > xDiff)
                {
                    string xStrDate = "20" + xDiff.ToString().Substring(0, 2) + "/" + xDiff.ToString().Substring(2, 2) + "/" + xDiff.ToString().Substring(4, 2);
                    throw new Exception("您的體驗版授權已於 " + xStrDate + " 到期，請輸入正式版授權");
                }
            }
            catch
            {
                // throw without an operand rethrows the same exception with its stack trace
                // intact.
                throw;
            }
        }

        /// <summary>
        /// 判斷教育版過期日期
        /// </summary>
        public static void CheckEduExpiredTime()
        {
            try
            {
                // Same expiry test against the same RegInfo.Expired value as CheckTrailTime; only
                // the message differs.
                int xDiff = 0;
                int xNow = 0;
                xDiff = RegInfo.Expired;

                if (!int.TryParse(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture).Substring(2, 6), out xNow))
                {
                    throw new Exception("系統時間格式錯誤");
                }

                if (xNow > xDiff)
                {
                    string xStrDate = "20" + xDiff.ToString().Substring(0, 2) + "/" + xDiff.ToString().Substring(2, 2) + "/" + xDiff.ToString().Substring(4, 2);
                    throw new Exception("您的教育版授權已於 " + xStrDate + " 到期，請重新索取授權");
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
