/*
 * Validates product registration codes and records an accepted one. CheckRegisterCode compares a
 * ten-character code with values derived from the company name by the key generator. If none
 * match, it passes the code to CheckIsTrail, which reads an expiry date from the code's last five
 * characters. UpdateRegisterData runs that check and applies its rules against the registration
 * held in DataObject.RegInfo; on success it stores the company name and code as parameters and
 * replaces that shared registration. GetAllCompany scans the server's other company databases to
 * tell whether a code is already in use, and DataCount totals rows in three voucher detail tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Globalization;
using System.Security.Cryptography;
using DorneVex.ACC.Components;
using AuthKeyGenerator;

namespace ACCDAL.ProcessDAL
{
    public class SY150 : DataObject
    {
        /// <summary>
        /// Used only by RegisterCode; UpdateRegisterData creates its own local instance.
        /// </summary>
        private Utility objUti = new Utility();

        public string RegisterCode
        {
            get
            {
                // Reads the same comRegisterCode parameter that UpdateRegisterData writes on
                // success.
                return this.objUti.GetParValue("comRegisterCode");
            }
        }

        /// <summary>
        /// Classifies CheckCode for the company and returns a result carrying the product letter,
        /// the ChkintRegister level used by the downgrade check in UpdateRegisterData, the company
        /// name and the code. All comparisons are exact and case-sensitive. A null CheckCode
        /// matches no derived key and then fails on Length inside CheckIsTrail, so it surfaces as
        /// an exception carrying both message prefixes.
        /// </summary>
        public DorneVexReg CheckRegisterCode(string _strCompanyName, string CheckCode)
        {
            try
            {
                KeyGenerator key = new KeyGenerator(KeyGenHashingAlgorithm.MD5);
                string StandardVersion = "";
                string LiteVersion = "";
                string TrailVersion = "";

                _ = this.ProgramVersion;
                // Each key depends only on the company name plus a fixed suffix, so the same name
                // always yields the same keys, and a different name yields different expected
                // codes.
                StandardVersion = key.keyGen(_strCompanyName + "QA4N1"); //標準版
                LiteVersion = key.keyGen(_strCompanyName + "QA4S1");
                TrailVersion = key.keyGen(_strCompanyName + "QSTAR");

                // Each expected code is the first 3 and last 7 characters of its key, ten in all,
                // which is the same length CheckIsTrail requires; a key shorter than seven
                // characters would make Substring throw.
                string CheckStandard = StandardVersion.Substring(0, 3) + StandardVersion.Substring(StandardVersion.Length - 7, 7);
                string CheckLite = LiteVersion.Substring(0, 3) + LiteVersion.Substring(LiteVersion.Length - 7);
                string CheckTrail = TrailVersion.Substring(0, 3) + TrailVersion.Substring(TrailVersion.Length - 7);

                // Both the first and the third derived key give a standard result with level 3 and
                // product letter C.
                if (CheckCode == CheckStandard || CheckCode == CheckTrail)
                {
                    return new DorneVexReg(DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Standard) { PrdouctVersionStr = "C", ChkintRegister = 3, CompanyName = _strCompanyName, RegisterCode = CheckCode };
                }
                if (CheckCode == CheckLite)
                {
                    return new DorneVexReg(DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Trial) { PrdouctVersionStr = "L", ChkintRegister = (int)DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Trial, CompanyName = _strCompanyName, RegisterCode = CheckCode };
                }

                // An empty code is reported as Empty, but its level is the Null value, so
                // UpdateRegisterData skips its downgrade check and ends in its final branch.
                if (CheckCode == "")
                {
                    return new DorneVexReg(DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Empty) { PrdouctVersionStr = "N", ChkintRegister = (int)DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Null, CompanyName = _strCompanyName, RegisterCode = CheckCode };
                }
                else
                {
                    // CheckIsTrail's result only selects the branch; a fresh result is built so
                    // that the product letter, level, company and code are filled in.
                    DorneVexReg std = CheckIsTrail(_strCompanyName, CheckCode);

                    switch (std.CheckResult)
                    {
                        case (int)DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Trial:
                            DorneVexReg trialReg = new DorneVexReg(DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Trial) { PrdouctVersionStr = "L", ChkintRegister = (int)DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Trial };
                            // Carries over the Expired value that CheckIsTrail set.
                            trialReg.SetIsTrail(std.Expired);
                            trialReg.CompanyName = _strCompanyName;
                            trialReg.RegisterCode = CheckCode;
                            return trialReg;
                        case (int)DorneVexReg.CheckRegisterCodeResult.DorneVexReg_TrialExpired:
                            // This result keeps the TrialExpired level, whereas CheckIsTrail's own
                            // expired result has the Null level.
                            DorneVexReg expiredReg = new DorneVexReg(DorneVexReg.CheckRegisterCodeResult.DorneVexReg_TrialExpired) { ChkintRegister = (int)DorneVexReg.CheckRegisterCodeResult.DorneVexReg_TrialExpired };
                            expiredReg.SetIsTrail(std.Expired);
                            expiredReg.CompanyName = _strCompanyName;
                            expiredReg.RegisterCode = CheckCode;
                            return expiredReg;
                        default:
                            // Any other outcome, including a malformed or unmatched code, becomes
                            // Null with company and code cleared.
                            return new DorneVexReg(DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Null) { ChkintRegister = (int)DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Null, CompanyName = "", RegisterCode = "" };
                    }

                }
            }
            catch (Exception ex)
            {
                // Every failure, including those raised in CheckIsTrail, is rethrown as a new
                // exception whose message gets this prefix.
                throw new Exception("CheckRegisterCodeFail: " + ex.Message);
            }
        }

        /// <summary>
        /// Checks a dated trial code. Characters 5 to 9 are a hex number whose decimal form must be
        /// a six-digit yyMMdd date. Characters 0 to 4 must equal the first five hex digits of an
        /// MD5 taken over a company-derived key plus those date characters. Returns Null for a
        /// malformed or unmatched code, TrialExpired when today is past the date, and Trial
        /// otherwise.
        /// </summary>
        private DorneVexReg CheckIsTrail(string _strCompanyName, string CheckCode)
        {
            try
            {
                // Anything not exactly ten characters is Null; a null code throws here instead.
                if (CheckCode.Length != 10)
                    return new DorneVexReg(DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Null);

                string checkDate = CheckCode.Substring(5, 5);
                // Non-hex characters make Convert throw a FormatException, which reaches the catch
                // below rather than producing a Null result.
                int OldDateNum = Convert.ToInt32(checkDate, 16);
                // Five hex digits span 0 to 1048575, so only values from 100000 to 999999 pass
                // this check; for example 0FFFF is 65535, which has five digits and returns Null.
                if (OldDateNum.ToString().Length != 6)  //20151012 add if
                    return new DorneVexReg(DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Null);

                DateTime dt;
                // The yyMMdd digits are rebuilt as 20yy/MM/dd and parsed with the current culture;
                // an impossible date such as month 13 fails TryParse and returns Null.
                if (!DateTime.TryParse("20" + OldDateNum.ToString().Substring(0, 2) + "/" + OldDateNum.ToString().Substring(2, 2) + "/" + OldDateNum.ToString().Substring(4, 2), out dt))  //20151012 add if
                    return new DorneVexReg(DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Null) { ChkintRegister = (int)DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Null };

                int SysDateNum = 0;
                DateTime SysDate = DateTime.Now;
                // Today is reduced to the same yyMMdd integer with the invariant culture, so the
                // two numbers compare in date order within one century.
                if (!int.TryParse(SysDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture).Substring(2, 6), out SysDateNum))  //20151013
                    throw new Exception("系統時間格式錯誤");

                // The code stays valid on its own date, and only a later day counts as expired.
                // This is decided before the first five characters are compared.
                if (SysDateNum > OldDateNum)
                {
                    DorneVexReg expiredReg = new DorneVexReg(DorneVexReg.CheckRegisterCodeResult.DorneVexReg_TrialExpired);
                    expiredReg.SetIsTrail(OldDateNum);
                    // The result kind is TrialExpired, but its level is set to Null.
                    expiredReg.ChkintRegister = (int)DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Null;
                    return expiredReg;
                }
                else
                {
                    KeyGenerator key = new KeyGenerator(KeyGenHashingAlgorithm.MD5);
                    string strTrail = key.keyGen(_strCompanyName + ("QA4TR"));
                    // Uses the same 3-plus-7 derivation as CheckRegisterCode, with its own suffix.
                    string keyTrail = strTrail.Substring(0, 3) + strTrail.Substring(strTrail.Length - 7);

                    string key1 = keyTrail;
                    string Key2 = checkDate;

                    string TrailVersion = "";
                    using (MD5 md5 = MD5.Create())
                    {
                        // The hash input is the ten-character derived key followed by the five
                        // date characters exactly as they appear in the code, so their letter case
                        // changes the hash.
                        byte[] inputBytes = Encoding.ASCII.GetBytes(key1 + Key2);
                        byte[] hash = md5.ComputeHash(inputBytes);
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < hash.Length; i++)
                        {
                            // Uppercase hex is required because the comparison with CheckCode is
                            // case-sensitive.
                            sb.Append(hash[i].ToString("X2"));  //中間為大寫(X2)
                        }
                        // The expected code is the first five hex digits of the hash followed by
                        // the date characters.
                        TrailVersion = sb.ToString().Substring(0, 5) + Key2;
                    }
                    if (CheckCode == TrailVersion)
                    {
                        DorneVexReg trialReg = new DorneVexReg(DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Trial);
                        // Stores the yyMMdd number; no level is set here, and CheckRegisterCode
                        // fills it in.
                        trialReg.SetIsTrail(OldDateNum);
                        return trialReg;
                    }
                    return new DorneVexReg(DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Null);
                }
            }
            catch (Exception ex)
            {
                // Wrapped with this prefix, so a message reaching CheckRegisterCode's caller
                // carries both prefixes.
                throw new Exception("CheckIsTrailFail: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns false when any other company database on the server already stores Code as its
        /// registration code, and true otherwise. A null Code is compared as an empty string. That
        /// also matches databases whose code could not be read, because GetRegisterCode returns an
        /// empty string for those.
        /// </summary>
        public bool GetAllCompany(string Code)
        {
            try
            {
                DataSet ds = new DataSet();
                StringBuilder strSQL = new StringBuilder();

                // 清除 StringBuilder 的內容
                strSQL.Remove(0, strSQL.Length);
                // Lists databases that match the name pattern, excluding the main database and the
                // one this connection uses; RegisterCode starts empty and is filled in per row
                // below.
                strSQL.Append("SELECT name AS DatabaseName,'' AS RegisterCode FROM master.dbo.sysdatabases ");
                strSQL.Append("WHERE name LIKE '%jalroNexACC4%' ");
                strSQL.Append("AND name <> 'jalroNexACC4Main' ");
                strSQL.Append("AND name <> @CurrDBName ");

                // 解析當前使用的資料庫
                string[] sqlconn = ConnectionString.Split(';');
                // Precondition: the second ;-separated part of the connection string is the
                // database setting, and the value after its first = is taken; a string with fewer
                // parts throws IndexOutOfRangeException.
                string dbName = sqlconn[1].Substring(sqlconn[1].IndexOf("=") + 1);

                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    try
                    {
                        conn.Open();
                        try
                        {
                            using (SqlCommand cmd = new SqlCommand())
                            {
                                cmd.Connection = conn;
                                cmd.CommandText = strSQL.ToString();

                                // 防止 SQL Injection，記得替換 @CurrDBName
                                cmd.Parameters.AddWithValue("@CurrDBName", dbName);

                                using (SqlDataAdapter myAdapter = new SqlDataAdapter(cmd))
                                {
                                    myAdapter.Fill(ds, "Main");
                                }
                                cmd.Dispose();
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception($"取得多公司資料庫清單失敗: {ex.Message}");
                        }

                        //控制項的註冊碼還在讀舊的資料表
                        try
                        {

                            // One command object is reused for every database, and only its text
                            // changes.
                            SqlCommand cmd2 = new SqlCommand("", conn);
                            foreach (DataRow item in ds.Tables["Main"].Rows)
                            {
                                // A database name cannot be passed as a parameter, so it is
                                // bracket-quoted with any ] doubled.
                                cmd2.CommandText = "SELECT ParValue FROM [" + item["DatabaseName"].ToString().Replace("]", "]]") + "].dbo.SetParameter WHERE ParName = 'comRegisterCode' ";
                                string registerCode = GetRegisterCode(cmd2);
                                item["RegisterCode"] = registerCode;
                            }
                            // Marks the filled-in codes as unchanged rows.
                            ds.AcceptChanges();
                        }
                        catch (Exception ex)
                        {
                            throw new Exception($"取得多公司註冊清單失敗: {ex.Message}");
                        }
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        //釈放 Connection Pool
                        SqlConnection.ClearPool(conn);
                        // ClearPool runs before disposal and empties the pool for this connection
                        // string, on success and on failure alike.
                        conn.Dispose();
                    }
                }

                // Quotes in Code are doubled for the DataTable filter, so O'Neil becomes
                // 'O''Neil'. Any matching row means the code is already used, which returns false.
                if (ds.Tables["Main"].Select("RegisterCode = '" + (Code ?? "").Replace("'", "''") + "'").Length > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 取得註冊碼(以免註冊碼存放格式改變，每次都要更新"GetRegistCodeFromMaster/GetAllCompany"，直接呼叫此 function)
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private string GetRegisterCode(SqlCommand cmd)
        {
            // Returns the first column of the first row as text. It returns an empty string when
            // there is no row, when the value is null, or when the query fails, for example in a
            // database without that table.
            try
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return reader[0]?.ToString() ?? "";
                    }
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Totals the rows in the three voucher detail tables; tables holding 10, 0 and 5 rows give
        /// 15, and a missing table makes its command throw.
        /// </summary>
        public int DataCount()
        {
            try
            {
                int result = 0;
                List<string> li = new List<string>() { "GAAP", "EAS", "IFRS" };
                SQLiteConnection cnn = new SQLiteConnection(base.ConnectionString);
                cnn.Open();
                foreach (string s in li)
                {
                    SQLiteCommand cmd = new SQLiteCommand("select count(*) from AccVoucherDetail" + s, cnn);
                    result += Convert.ToInt32(cmd.ExecuteScalar());
                }
                cnn.Close();
                return result;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Validates and activates a registration code and always returns a message. The message is
        /// either the success text or the text of whichever check failed, because every exception
        /// is caught and its message returned.
        /// </summary>
        public string UpdateRegisterData(string companyName, string registerCode)
        {
            string returnMsg = "";
            Utility objUti = new Utility();
            try
            {
                DorneVexReg registerData = this.CheckRegisterCode(companyName, registerCode);

                if (registerData.CheckResult == (int)DorneVexReg.CheckRegisterCodeResult.DorneVexReg_TrialExpired)
                {
                    // A code whose date has passed is refused before the other rules are checked.
                    throw new Exception("您的體驗版授權已過期!!");
                }

                //試用版轉正檢查
                if (DataObject.RegInfo.ChkintRegister != (int)DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Null && 
                    DataObject.RegInfo.IsTrail != true && registerData.IsTrail == true)
                {
                    // Refused when the active registration has a level, is not a trial, and the
                    // new code is a trial.
                    throw new Exception("啟動失敗\r\n正式版授權不可轉為體驗版授權!!");
                }

                //降級檢查
                if (registerData.ChkintRegister != (int)DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Null && registerData.ChkintRegister < DataObject.RegInfo.ChkintRegister)
                {
                    // Refused when the new level is set and lower than the current one; results
                    // with the Null level, such as an empty code, skip this check.
                    throw new Exception("啟動失敗\r\n版本不允許降級!!");
                }

                if (registerData.CheckResult == (int)DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Standard || registerData.CheckResult == (int)DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Trial)
                {
                    // Both parameters are written before the sum is tested, and the shared
                    // registration changes only when the two return values add up to at least 1.
                    if (objUti.CreateUpdateParValue("comCompanyName", companyName) +
                        objUti.CreateUpdateParValue("comRegisterCode", registerCode) >= 1)
                    {
                        // From here on, the checks above compare new codes against this
                        // registration.
                        DataObject.SetRegInfo(registerData);
                        returnMsg = "啟動成功!!";
                    }
                    else
                    {
                        throw new Exception("啟動失敗!! #2");
                    }
                }
                else if (registerData.CheckResult == (int)DorneVexReg.CheckRegisterCodeResult.DorneVexReg_Null)
                {
                    throw new Exception("授權碼無效!!");
                }
                else
                {
                    // The remaining results end here, such as the Empty result from a blank code.
                    throw new Exception("未輸入序號");
                }
            }
            catch (Exception ex)
            {
                returnMsg = ex.Message;
            }

            return returnMsg;
        }
    }
}
