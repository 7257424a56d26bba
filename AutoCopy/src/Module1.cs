/*
 * Rolls account balances forward year by year in a local SQL Server database, using a parameter
 * table and stored procedures. The static fields read the start year, close date and month once,
 * when the class is first used. go resets the year parameters, trims AccBalance, and for each year
 * after the start year up to the close year writes monthly, yearly and cumulative rows, then
 * advances the stored year and close date. The shared connection cn is opened and closed around
 * each use; SqlCmdReader opens it itself, so it must run only while cn is closed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Microsoft.VisualBasic;
using CompilerServices = Microsoft.VisualBasic.CompilerServices;

namespace AutoCopy
{
    static class Module1
    {
        /// <summary>
        /// Field initializers run in textual order, so cn must stay above the three reader calls
        /// that open it. The connection uses Windows integrated login.
        /// </summary>
        static SqlConnection cn = new SqlConnection("Persist Security Info=true;Integrated Security=SSPI;database=DorneVexAcc;server=(local);Connect Timeout=30");
        /// <summary>
        /// If a parameter row is missing, dr.Read() returns false and GetValue throws, which
        /// surfaces as a type-initialization error on the first use of Module1.
        /// </summary>
        static string StartYear = SqlCmdReader("AccStart", "SetParameter");
        static string EndYear = SqlCmdReader("AccCloseDate", "SetParameter");
        static string AccMon = SqlCmdReader("AccMon", "SetParameter");
        /// <summary>
        /// EndDate and yy are set on each pass of the loop in go and read by the three Insert
        /// methods.
        /// </summary>
        static DateTime EndDate;
        static string yy;

        public static void go()
        {
            //如果帳務結轉日為""，則不執行
            if (EndYear == "")
                return;
            delVirtualStore store;
            //把一開始的結帳日轉成西元年
            EndYear = CompilerServices.DateType.FromString(EndYear).Year.ToString();
            // A one-digit month such as "3" becomes "03", so EndYear + AccMon compares as text
            // against today's year and two-digit month.
            if (AccMon.Length == 1)
                AccMon = AccMon.PadLeft(2, '0');

            // Resets AccYear to the start year and clears the close date before any balances are
            // rebuilt. Until a year completes, a rerun finds the close date empty and returns at
            // once.
            SqlCmdUpdate(SqlCmdReader("accStart", "SetParameter"), "SetParameter", "AccYear");
            SqlCmdUpdate(AccMon, "SetParameter", "AccMon");
            SqlCmdUpdate("", "SetParameter", "accCloseDate");
            ClearAccbal();
            // The loop covers every year after the start year through the close year: a start year
            // S with close year S + 2 gives k = S + 1, then S + 2.
            int i = checked((int)Math.Round(CompilerServices.DoubleType.FromString(StartYear) + 1.0));
            int j = CompilerServices.IntegerType.FromString(EndYear);

            for (int k = i; k <= j; k++)
            {
                //當結帳年月小於等於目前年月，即帳務結轉回更新SetParameter檔資料
                DateTime today = DateAndTime.Today;
                // EndYear and AccMon do not change inside the loop. So if the close period is
                // later than the current month, this returns on the first pass, before any year is
                // written and without the folder cleanup.
                if (CompilerServices.StringType.StrCmp(EndYear + AccMon, today.Year.ToString() + today.Month.ToString("00"), false) > 0)
                    return;

                // Day 1 of month AccMon in year k, minus one day, is the last day of the previous
                // month: AccMon "01" gives the last day of December of year k - 1. A month of "00"
                // or above "12" throws.
                EndDate = new DateTime(k, CompilerServices.IntegerType.FromString(AccMon), 1).AddDays(-1);
                // Read again on every pass because the end of each pass adds one to AccYear.
                yy = SqlCmdReader("AccYear", "SetParameter");//檢查啟用年度 
                // cn stays open across the three inserts, which use it without opening it.
                // SqlCmdReader must not be called until cn is closed again.
                cn.Open();
                //更新月結轉資料到Accbalance檔                
                InsertMonBalance();
                //更新年結轉資料到Accbalance檔                
                InsertYearBalance();
                //更新累計資料到Accbalance檔                
                InsertAddUpBalance();
                cn.Close();
                // SqlCmdUpdate uses its own connection. AccYear goes up by one and the close date
                // becomes EndDate only after all three inserts finish, so each completed year is
                // recorded.
                SqlCmdUpdate(CompilerServices.StringType.FromDouble(CompilerServices.DoubleType.FromString(SqlCmdReader("AccYear", "SetParameter")) + 1.0), "SetParameter", "AccYear");
                SqlCmdUpdate(CompilerServices.StringType.FromDate(EndDate), "SetParameter", "AccCloseDate");
            }

            store = new delVirtualStore();
            // Recursively deletes a folder under the current user's virtual store, with the path
            // built from the user name delVirtualStore returns.
            if (Directory.Exists("c:\\users\\" + store.GetName() + "\\appdata\\local\\virtualstore\\program files\\ledgerworks.example"))
                Directory.Delete("c:\\users\\" + store.GetName() + "\\appdata\\local\\virtualstore\\program files\\ledgerworks.example", true);
        }

        //自動結轉      

        static string SqlCmdReader(string 搜尋條件, string sqlFrom)
        {
            // Reads ParValue from the first matching row, opening and closing the shared cn. The
            // table name is spliced into the SQL text, while the parameter name is bound as
            // @ParName.
            cn.Open();
            string strSQL1 = "select ParValue from " + sqlFrom + " where ParName = @ParName";
            SqlCommand cmd = new SqlCommand(strSQL1, cn);
            cmd.Parameters.AddWithValue("@ParName", (object)搜尋條件 ?? "");
            SqlDataReader dr = cmd.ExecuteReader();
            dr.Read();
            string result = CompilerServices.StringType.FromObject(dr.GetValue(0));
            cn.Close();
            return result;
        }

        static string SqlCmdUpdate(string 更新的值, string sqlFrom, string 條件)
        {
            // A local connection shadows the shared cn, so updates leave its open state alone. The
            // method always returns null.
            SqlConnection cn = new SqlConnection("Persist Security Info=true;Integrated Security=SSPI;database=DorneVexAcc;server=(local);Connect Timeout=30");
            cn.Open();
            string result = null;
            string strSQL1 = "update " + sqlFrom + " set ParValue=@ParValue where ParName=@ParName";
            SqlCommand cmd = new SqlCommand(strSQL1, cn);
            cmd.Parameters.AddWithValue("@ParValue", (object)更新的值 ?? "");
            cmd.Parameters.AddWithValue("@ParName", (object)條件 ?? "");
            cmd.ExecuteNonQuery();
            cn.Close();
            return result;
        }

        static object ClearAccbal()
        {
            #region AccbalData 清除AccBalance中開帳年度以前的資料

            cn.Open();
            object result = null;          
            string strSQL26 = "select AccYM from AccBalance";
            SqlCommand cmd = new SqlCommand(strSQL26, cn);

            //刪除不為起始月的其他資料
            SqlCommand cmdD = new SqlCommand("delete from accbalance where AccYM like '%' and AccYm <> @AccYM", cn);
            cmdD.Parameters.AddWithValue("@AccYM", StartYear + "00");
            cmdD.ExecuteNonQuery();
            cn.Close();
            #endregion
            return null;
        }

        /// <summary>
        /// Copies the monthly totals returned by sp_SelectVoucherBal for EndDate into AccBalance,
        /// one stored-procedure call per row; an exception goes on to the caller, so the close
        /// date is not moved past a year whose rows failed.
        /// </summary>
        static object InsertMonBalance()
        {
            //取得月轉資料
            object result = null;
            SqlCommand cmddb = new SqlCommand("sp_AccBalanceAddNew", cn);
            SqlCommand cmd = new SqlCommand("sp_SelectVoucherBal", cn);
            SqlDataAdapter daTable = new SqlDataAdapter(cmd);
            DataSet dsTable = new DataSet();
            cmddb.CommandType = CommandType.StoredProcedure;
            cmd.CommandType = CommandType.StoredProcedure;
            // The same EndDate feeds the yearly and cumulative queries, so all three read the one
            // close date set for this pass.
            cmd.Parameters.Add("@CloseDate", EndDate);
            try
            {
                daTable.Fill(dsTable);
                if (dsTable.Tables[0] == null)
                {
                    result = "";
                    return result;
                }
                else
                {
                    DataView dv = dsTable.Tables[0].DefaultView;
                    for (int i = 0; i <= dv.Count - 1; i++)
                    {
                        // cmddb is reused for every row, so its parameters are cleared before each
                        // row's set is added; otherwise the names would repeat.
                        cmddb.Parameters.Clear();
                        cmddb.Parameters.Add("@Year", CompilerServices.StringType.FromObject(dv[i]["YY"]));
                        cmddb.Parameters.Add("@Mon", CompilerServices.StringType.FromObject(dv[i]["MM"]));
                        cmddb.Parameters.Add("@ItemID", CompilerServices.StringType.FromObject(dv[i]["ItemID"]));
                        cmddb.Parameters.Add("@DepNo", CompilerServices.StringType.FromObject(dv[i]["DepNo"]));
                        cmddb.Parameters.Add("@DebitAMT", CompilerServices.DecimalType.FromObject(dv[i]["DAMT"]));
                        cmddb.Parameters.Add("@CreditAMT", CompilerServices.DecimalType.FromObject(dv[i]["CAMT"]));
                        cmddb.Parameters.Add("@Balance", CompilerServices.DecimalType.FromObject(dv[i]["Bal"]));
                        cmddb.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Writes each returned row as month "00" of year yy + 1, the same "00" month form that
        /// ClearAccbal keeps. On the first pass yy is S, so rows go to year S + 1, matching k.
        /// </summary>
        static object InsertYearBalance()
        {
            //取得年轉資料
            object result = null;
            SqlCommand cmddb = new SqlCommand("sp_AccBalanceAddNew", cn);
            SqlCommand cmd = new SqlCommand("sp_GetYearBal", cn);
            SqlDataAdapter daTable = new SqlDataAdapter(cmd);
            DataSet dsTable = new DataSet();
            cmddb.CommandType = CommandType.StoredProcedure;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@CloseDate", EndDate);
            try
            {
                daTable.Fill(dsTable);
                if (dsTable.Tables[0] == null)
                {
                    result = "";
                    return result;
                }
                else
                {
                    DataView dv = dsTable.Tables[0].DefaultView;
                    for (int i = 0; i <= dv.Count - 1; i++)
                    {
                        cmddb.Parameters.Clear();
                        cmddb.Parameters.Add("@Year", Convert.ToString(CompilerServices.IntegerType.FromString(yy) + 1));
                        cmddb.Parameters.Add("@Mon", "00");
                        cmddb.Parameters.Add("@ItemID", CompilerServices.StringType.FromObject(dv[i]["ItemID"]));
                        cmddb.Parameters.Add("@DepNo", CompilerServices.StringType.FromObject(dv[i]["DepNo"]));
                        cmddb.Parameters.Add("@DebitAMT", CompilerServices.DecimalType.FromObject(dv[i]["DAMT"]));
                        cmddb.Parameters.Add("@CreditAMT", CompilerServices.DecimalType.FromObject(dv[i]["CAMT"]));
                        cmddb.Parameters.Add("@Balance", CompilerServices.DecimalType.FromObject(dv[i]["Bal"]));
                        cmddb.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Same flow as InsertYearBalance, but every row is filed under the one fixed item ID built
        /// below, whatever the returned rows hold in ItemID.
        /// </summary>
        static object InsertAddUpBalance()
        {
            //取得累計資料
            object result = null;
            SqlCommand cmddb = new SqlCommand("sp_AccBalanceAddNew", cn);
            SqlCommand cmd = new SqlCommand("sp_GetAddUpBal", cn);
            SqlDataAdapter daTable = new SqlDataAdapter(cmd);
            DataSet dsTable = new DataSet();
            string strItemID = CompilerServices.StringType.FromInteger(3351);
            cmddb.CommandType = CommandType.StoredProcedure;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@CloseDate", EndDate);
            try
            {
                daTable.Fill(dsTable);
                if (dsTable.Tables[0] == null)
                {
                    result = "";
                    return result;
                }
                else
                {
                    DataView dv = dsTable.Tables[0].DefaultView;
                    for (int i = 0; i <= dv.Count - 1; i++)
                    {
                        cmddb.Parameters.Clear();
                        cmddb.Parameters.Add("@Year", Convert.ToString(CompilerServices.IntegerType.FromString(yy) + 1));
                        cmddb.Parameters.Add("@Mon", "00");
                        cmddb.Parameters.Add("@ItemID", strItemID);
                        cmddb.Parameters.Add("@DepNo", CompilerServices.StringType.FromObject(dv[i]["DepNo"]));
                        cmddb.Parameters.Add("@DebitAMT", CompilerServices.DecimalType.FromObject(dv[i]["DAMT"]));
                        cmddb.Parameters.Add("@CreditAMT", CompilerServices.DecimalType.FromObject(dv[i]["CAMT"]));
                        cmddb.Parameters.Add("@Balance", CompilerServices.DecimalType.FromObject(dv[i]["Bal"]));
                        cmddb.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return result;
        }
    }
}
