/*
 * Checks and renews a time-limited registration stamp that is kept encrypted in
 * Parameters.CompanyVersion. The decrypted stamp is 17 characters: a start date as yyyyMMdd, a
 * next-check date as yyyyMMdd, and a T or F flag. A missing or unreadable stamp is rebuilt from
 * today's date. Only when the next-check date has arrived is the register code verified against
 * the company name, hardware id and machine name, and the result decides how the stamp is
 * rewritten.
 */
using System;
using System.Globalization;
using ACCDAL;
using ACCDAL.ProcessDAL;
using DorneVex.BusinessLogic;
using VerifyResultPeriod = DorneVex.BusinessLogic.Security.VerifyResultPeriod;

namespace DorneVex.ACC.BLL
{
    public class SecurityBLL
    {
        public SecurityBLL()
        {
        }

        /// <summary>
        /// Returns the verification result and, on most paths, also writes a new encrypted stamp
        /// back to Parameters.CompanyVersion. Passing IsReRegister forces a fresh stamp and a
        /// verification.
        /// </summary>
        public static VerifyResultPeriod CheckRegisterValid(bool IsReRegister = false)
        {
            // With no register code there is nothing to verify, so the stamp is neither read nor
            // written.
            if (string.IsNullOrEmpty(Parameters.RegisterCode))
                return VerifyResultPeriod.ValidRegister;
            string str = Parameters.CompanyVersion;
            try
            {
                // A stamp that fails to decrypt is treated like a missing one and rebuilt below.
                str = Security.Decrypt(str);
            }
            catch (Exception ex)
            {
                str = "";
            }
            DateTime result;
            // The stamp is cleared only when it is non-empty and neither its first nor its second
            // 8-character date parses.
            if (!string.IsNullOrEmpty(str) && !DateTime.TryParse(string.Format("{0}/{1}/{2}", str.Substring(0, 4), str.Substring(4, 2), str.Substring(6, 2)), out result) && !DateTime.TryParse(string.Format("{0}/{1}/{2}", str.Substring(8, 4), str.Substring(12, 2), str.Substring(14, 2)), out result))
                str = "";
            if (IsReRegister)
                str = "";
            if (string.IsNullOrEmpty(str))
            {
                // Both dates are set to today, so the check below runs immediately. The en-us
                // culture keeps the year in Gregorian digits.
                str = str + DateTime.Now.Year.ToString((IFormatProvider)new CultureInfo("en-us")) + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + "T";
            }
            // Any other length cannot be split into the two dates and the flag.
            if (str.Length != 17)
                return VerifyResultPeriod.AnyError;
            // An F flag left by an earlier failed verification makes the method return AnyError at
            // the end, unless IsReRegister is set.
            if (str.Substring(16, 1) == "T" | IsReRegister)
            {
                DateTime Valid = new DateTime(Convert.ToInt32(str.Substring(8, 4)), Convert.ToInt32(str.Substring(12, 2)), Convert.ToInt32(str.Substring(14, 2)));
                try
                {
                    // Hardware id and machine name are refreshed only on the local machine.
                    // Otherwise the values already in Parameters are used.
                    if (new DataObject().IsLocalMachine)
                    {
                        Parameters.HardwareID = Security.GetHardwareId();
                        Parameters.MachineName = Environment.MachineName;
                    }
                }
                catch (Exception ex)
                {
                }
                if (Valid <= DateTime.Now)
                {
                    string str1 = "";
                    string str2 = "";
                    try
                    {
                        str1 = Parameters.HardwareID;
                        str2 = Parameters.MachineName;
                    }
                    catch (Exception ex)
                    {
                    }
                    VerifyResultPeriod verifyResult = Security.VerifyCompanyFromRegPeriod(DataObject.CompanyName, Parameters.RegisterCode, str1, str2);
                    switch (verifyResult)
                    {
                        case VerifyResultPeriod.ValidRegister:
                            // The next check is set 10 days ahead while the start date is under 90
                            // days old, and 90 days ahead after that. For example, a stamp started
                            // 30 days ago gets 10 days, and one started 120 days ago gets 90. The
                            // start date is kept unchanged.
                            DateTime now = new DateTime(Convert.ToInt32(str.Substring(0, 4)), Convert.ToInt32(str.Substring(4, 2)), Convert.ToInt32(str.Substring(6, 2)));
                            string s1 = str.Substring(0, 8);
                            DateTime date = DateTime.Now.AddDays(now.AddDays(90.0) > DateTime.Now ? 10.0 : 90.0);
                            Parameters.CompanyVersion = Security.Encrypt(s1 + date.Year.ToString((IFormatProvider)new CultureInfo("en-us")) + date.Month.ToString("00") + date.Day.ToString("00") + "T");
                            return VerifyResultPeriod.ValidRegister;
                        case VerifyResultPeriod.AnyError:
                        case VerifyResultPeriod.OverUserMachine:
                            // The flag is changed to F, so later calls return AnyError without
                            // verifying again.
                            str = str.Remove(str.Length - 1, 1);
                            str += "F";
                            Parameters.CompanyVersion = Security.Encrypt(str);
                            return verifyResult;
                        case VerifyResultPeriod.NotRegister:
                            // A plain call leaves the stamp as it is. A re-registration stores a
                            // new stamp using the same 10-or-90-day rule.
                            if (IsReRegister)
                            {
                                DateTime t = new DateTime(Convert.ToInt32(str.Substring(0, 4)), Convert.ToInt32(str.Substring(4, 2)), Convert.ToInt32(str.Substring(6, 2)));
                                string s2 = str.Substring(0, 8);
                                DateTime localTime = DateTime.Now.AddDays(t.AddDays(90.0) > DateTime.Now ? 10.0 : 90.0);
                                Parameters.CompanyVersion = Security.Encrypt(s2 + localTime.Year.ToString((IFormatProvider)new CultureInfo("en-us")) + localTime.Month.ToString("00") + localTime.Day.ToString("00") + "T");
                            }
                            return VerifyResultPeriod.NotRegister;
                        case VerifyResultPeriod.OverTime:
                            DateTime dateTime = new DateTime(Convert.ToInt32(str.Substring(0, 4)), Convert.ToInt32(str.Substring(4, 2)), Convert.ToInt32(str.Substring(6, 2)));
                            string str3 = str.Substring(0, 8);
                            // An expired period is checked again the next day.
                            DateTime local = DateTime.Now.AddDays(1.0);
                            Parameters.CompanyVersion = Security.Encrypt(str3 + local.Year.ToString((IFormatProvider)new CultureInfo("en-us")) + local.Month.ToString("00") + local.Day.ToString("00") + "T");
                            return VerifyResultPeriod.OverTime;
                        default:
                            return VerifyResultPeriod.AnyError;
                    }
                }
                else if (Valid > DateTime.Now.AddDays(100.0))
                {
                    // A next-check date more than 100 days ahead is pulled back to 90 days from
                    // today.
                    DateTime now = new DateTime(Convert.ToInt32(str.Substring(0, 4)), Convert.ToInt32(str.Substring(4, 2)), Convert.ToInt32(str.Substring(6, 2)));
                    string s = str.Substring(0, 8);
                    DateTime localTime = DateTime.Now.AddDays(90.0);
                    Parameters.CompanyVersion = Security.Encrypt(s + localTime.Year.ToString((IFormatProvider)new CultureInfo("en-us")) + localTime.Month.ToString("00") + localTime.Day.ToString("00") + "T");
                }
                return VerifyResultPeriod.ValidRegister;
            }
            return VerifyResultPeriod.AnyError;
        }
    }
}
