/*
 * Runs read-only SQLite queries for the accounting screens and returns the rows as DataSets.
 * CreateDataSet(string) maps a lookup key to one SELECT, adding the AccStandard suffix to the
 * names of standard-specific tables. SelectBilling and CreateDataSet(string, string) list billing
 * notes that are coming due or are ready for collection. CreateDataSet() loads three tables for
 * year-end closing from one batched command. Each method builds its SQL in a StringBuilder and
 * reads through an adapter or reader on a connection made from ConnectionString.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace ACCDAL.ProcessDAL
{
    public class SelectData : DataObject
    {
        private string _mStrDataID;

        public string DataID
        {
            set
            {
                _mStrDataID = value;
            }
        }

        /// <summary>
        /// Supplies the accDays parameter that SelectBilling uses as its due-date window.
        /// </summary>
        private Utility objUtility = new Utility();

        /// <summary>
        /// DataValue picks the SQL, and each case also sets the name of the filled table, e.g.
        /// "ItemID" and "ItemID1" both fill a table named "AccItem". A key that matches no case
        /// leaves both the SQL text and TableName empty.
        /// </summary>
        public DataSet CreateDataSet(string DataValue)
        {

            DataSet objSelectDs = new DataSet();
            StringBuilder objSql = new StringBuilder();

            string TableName = "";

            try
            {

                objSql.Remove(0, objSql.Length);

                #region 選取
                switch (DataValue)
                {
                    #region 會計科目
                    case "FirstClass":
                        TableName = "AccFirstClass";
                        // Each account-class level has one table per accounting standard, chosen
                        // by appending AccStandard to the base table name.
                        objSql.Append("Select * FROM AccFirstClass" + AccStandard + " Order by FirstClassID");
                        break;

                    case "SecondClass":
                        TableName = "AccSecondClass";
                        objSql.Append("Select * FROM AccSecondClass" + AccStandard + " Order by SecondClassID");
                        break;

                    case "ThirdClass":
                        TableName = "AccThirdClass";
                        objSql.Append("Select * FROM AccThirdClass" + AccStandard + " Order by ThirdClassID");
                        break;

                    case "FourthClass":
                        TableName = "AccFourthClass";
                        objSql.Append("Select * FROM AccFourthClass" + AccStandard + " Order by FourthClassID");
                        break;
                    #endregion

                    #region 部門DepNo
                    case "DepNo":
                        TableName = "Department";
                        objSql.Append("Select * FROM Department Order by DepNo");
                        break;
                    #endregion

                    #region 會科

                    case "ItemID":
                        TableName = "AccItem";
                        objSql.Append("Select ItemID,ItemChineseName,Notes FROM AccItem" + AccStandard + " Order by ItemID");
                        break;

                    case "ItemID1":
                        TableName = "AccItem";
                        // Narrows the ItemID list to items with AccTorF = 1 that are not closed
                        // (IsClose = 0).
                        objSql.Append("Select ItemID,ItemChineseName,Notes FROM AccItem" + AccStandard + " where AccTorF=1 and IsClose=0 Order by ItemID");
                        break;

                    case "ItemID3":
                        TableName = "SelectItemORFourthClass";
                        objSql.Remove(0, objSql.Length);
                        // Returns open items plus every fourth-class code that has no AccItem row
                        // with the same ID, so such a code can still be picked as an item under
                        // its own ID and name. FourthClassID is selected in both halves so the
                        // column sets of the UNION match.
                        objSql.Append(" SELECT ItemID AS ItemID, ItemChineseName As ItemChineseName, FourthClassID AS FourthClassID FROM AccItem" + AccStandard);
                        objSql.Append(" WHERE IsClose = 0");
                        objSql.Append(" UNION");
                        objSql.Append(" SELECT FourthClassID AS ItemID, FourthClassChineseName AS ItemChineseName ,FourthClassID AS FourthClassID FROM AccFourthClass" + AccStandard + " AS Fourth");
                        objSql.Append(" WHERE NOT EXISTs(SELECT ItemID FROM AccItem" + AccStandard + " WHERE Fourth.FourthClassID= ItemID)");
                        break;

                    case "ItemID4":
                        TableName = "SearchItemORFourthClass";
                        objSql.Remove(0, objSql.Length);
                        objSql.Append(" SELECT ItemID,ItemChineseName,AccThirdClass" + AccStandard + ".ThirdClassID,ThirdClassChineseName,");
                        objSql.Append(" AccSecondClass" + AccStandard + ".SecondClassID,SecondClassChineseName,AccFirstClass" + AccStandard + ".FirstClassID,FirstClassChineseName FROM");
                        // Derived table A is the ItemID3 union with items limited to AccTorF = 1.
                        // The outer joins then climb fourth, third, second and first class to add
                        // each level's ID and name. Left joins keep a row when a link in that
                        // chain is missing, leaving the higher-level columns null.
                        objSql.Append(" (SELECT ItemID AS ItemID, ItemChineseName As ItemChineseName, FourthClassID AS FourthClassID FROM AccItem" + AccStandard);
                        objSql.Append(" WHERE AccTorF = 1  AND　IsClose = 0");
                        objSql.Append(" UNION");
                        objSql.Append(" SELECT FourthClassID AS ItemID, FourthClassChineseName AS ItemChineseName ,FourthClassID AS FourthClassID FROM AccFourthClass" + AccStandard + " AS Fourth");
                        objSql.Append(" WHERE NOT EXISTs(SELECT ItemID FROM AccItem" + AccStandard + " WHERE Fourth.FourthClassID= ItemID)");
                        objSql.Append(" )A");
                        objSql.Append(" LEFT  OUTER JOIN AccFourthClass" + AccStandard + " ON  AccFourthClass" + AccStandard + ".FourthClassID = A.FourthClassID");
                        objSql.Append(" LEFT  OUTER JOIN AccThirdClass" + AccStandard + " ON  AccThirdClass" + AccStandard + ".ThirdClassID = AccFourthClass" + AccStandard + ".ThirdClassID ");
                        objSql.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandard + " ON  AccSecondClass" + AccStandard + ".SecondClassID = AccThirdClass" + AccStandard + ".SecondClassID");
                        objSql.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandard + " ON  AccFirstClass" + AccStandard + ".FirstClassID = AccSecondClass" + AccStandard + ".FirstClassID ");
                        break;

                    case "ItemIDForCashAdjust":
                        TableName = "AccItem";
                        objSql.Append(" Select ItemID,ItemChineseName FROM AccItem" + AccStandard);
                        // Limits the list to cash items registered in AccCashItem for the current
                        // standard; this is the only case that reads @Standard.
                        objSql.Append(" where ItemID  in (SELECT ItemID FROM AccCashItem WHERE Standard=@Standard)");

                        // The excluded prefix depends on the standard: outside IFRS any ID
                        // starting with '111' is dropped (e.g. "1112"), under IFRS any ID starting
                        // with '1101'.
                        if (AccStandard != "IFRS")
                        {
                            objSql.Append(" and substring(ItemID,1,3)<>'111'");
                        }
                        else
                        {
                            objSql.Append(" and substring(ItemID,1,4)<>'1101'");
                        }
                        objSql.Append("  Order by ItemID");

                        break;

                    #endregion

                    case "ItemIDForCash":
                        TableName = "CashItem";
                        objSql.Remove(0, objSql.Length);

                        objSql.Append(" select ItemID,ItemChineseName");
                        // Same prefix rule as ItemIDForCashAdjust, but over all items and with no
                        // ordering.
                        objSql.Append(" from AccItem" + AccStandard);

                        if (AccStandard != "IFRS")
                        {
                            objSql.Append(" where substring(ItemID,1,3)<>'111'");
                        }
                        else
                        {
                            objSql.Append(" where substring(ItemID,1,4)<>'1101'");
                        }

                        break;

                    case "ItemIDForCashPart":
                        TableName = "CashItem";

                        objSql.Remove(0, objSql.Length);

                        objSql.Append(" select ItemID,ItemChineseName ");
                        objSql.Append(" from AccItem" + AccStandard);
                        // The first character is compared as text, so IDs starting with '1', '2'
                        // or '3' are dropped and e.g. "4101" is kept.
                        objSql.Append(" where substring(ItemID,1,1) not between '1' and '3'");
                        break;

                    #region 交易客戶
                    case "CustomerID":
                        TableName = "Customer";
                        objSql.Append("Select CustomerID,CustomerAttribName FROM Customer Order by CustomerID");
                        break;
                    #endregion

                    #region 交易廠商
                    case "SupplierID":
                        TableName = "Supplier";
                        objSql.Append("Select SupplierID,SupplierAttribName FROM Supplier Order by SupplierID");
                        break;
                    #endregion

                    #region 銀行
                    case "BankID":
                        TableName = "Bank";
                        objSql.Append("Select BankID,BankName FROM Bank Order by BankID");
                        break;
                    #endregion

                    #region 幣別
                    case "CurrID":
                        TableName = "Currency";
                        objSql.Append("select * from Currency order by CurrID");
                        break;
                    #endregion

                    #region 傳票憑單種類代號

                    case "RecordID":
                        TableName = "AccRecord";
                        objSql.Append("Select RecordID,RecordName,");
                        // VoucherType '1', '2' and '3' become the cash receipt, cash payment and
                        // transfer voucher labels. Any other value gives a null Type, since the
                        // CASE has no ELSE.
                        objSql.Append(" case VoucherType ");
                        objSql.Append("  when '1' then '現金收入' ");
                        objSql.Append("  when '2' then '現金支出' ");
                        objSql.Append("  when '3' then '轉帳傳票'  end AS Type ");
                        objSql.Append(" FROM AccRecord Order by RecordID");
                        break;

                    #endregion

                    #region 銀行帳號
                    case "AccountID":

                        // The balance reads the BankFund table of every standard in this list,
                        // whatever AccStandard currently is.
                        List<string> AccStandardList = new List<string>();
                        // 加入各會計準則表格
                        AccStandardList.Add("GAAP");
                        AccStandardList.Add("EAS");
                        AccStandardList.Add("IFRS");


                        TableName = "BankAccount";
                        objSql.Append("select BankAccount.AccountID,BankAccount.BankID,Bank.BankName,");
                        // EndBalance is a correlated subquery that sums every AccountBal row whose
                        // AccountID matches the outer account. This first branch adds the
                        // account's StartBalance. Its date, type and number columns only fill the
                        // shape the other branches share.
                        objSql.Append("BankAccount.AccountNo,(SELECT SUM(Bal) FROM ");
                        objSql.Append("(SELECT AccountID,StartBalance as Bal,'1911/1/1' as xDate,'' as Type,'' as No,BankAccount.BankID,BankAttribName,AccountNo ");
                        objSql.Append("FROM BankAccount ");
                        objSql.Append("LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID ");
                        objSql.Append("union ");

                        #region 票據
                        objSql.Append("SELECT AccBilling.AccountID, ");
                        // Only settled notes count: Status '3', not void, with an account. Payable
                        // notes ('P') subtract and all others add. The join on Kind = Status needs
                        // a detail row for the note's current status.
                        objSql.Append("(CASE AccBilling.Type WHEN 'P' THEN Amount*-1 ELSE Amount*1 END) AS Bal, ");
                        objSql.Append("MoveDate as xDate,AccBilling.Type,AccBilling.BillingID as No,BankAccount.BankID,BankAttribName,BankAccount.AccountNo ");
                        objSql.Append("FROM AccBilling ");
                        objSql.Append("INNER JOIN AccBillingDetail ON AccBillingDetail.Type = AccBilling.Type ");
                        objSql.Append("AND AccBillingDetail.BillingID = AccBilling.BillingID ");
                        objSql.Append("AND AccBillingDetail.Kind = AccBilling.Status ");
                        objSql.Append("LEFT  OUTER JOIN BankAccount ON AccBilling.AccountID = BankAccount.AccountID ");
                        objSql.Append("LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID ");
                        objSql.Append("WHERE AccBilling.AccountID<>'' ");
                        objSql.Append("AND   Status ='3' ");
                        objSql.Append("AND IsVoid = '0' ");
                        #endregion

                        #region 銀行帳戶 Bank Fund


                        foreach (string AccStandardItem in AccStandardList)
                        {

                            // Fund entries of type 'O' subtract and all other types add. Example:
                            // StartBalance 1000, a settled 'P' note of 200 and an 'O' fund of 50
                            // give EndBalance 1000 - 200 - 50 = 750.
                            objSql.Append(" union SELECT BankFund" + AccStandardItem + ".AccountID,(CASE Type WHEN 'O' THEN Amount * -1 ELSE Amount * 1 END) AS Bal, ");
                            objSql.Append(" FundDate as xDate,Type,FundID as No,BankAccount.BankID,BankAttribName,BankAccount.AccountNo ");
                            objSql.Append(" FROM BankFund" + AccStandardItem);
                            objSql.Append(" LEFT  OUTER JOIN BankAccount ON BankFund" + AccStandardItem + ".AccountID = BankAccount.AccountID ");
                            objSql.Append(" LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID ");
                            objSql.Append("WHERE  IsVoid='0' ");


                        }

                        #endregion

                        // The branches are combined with UNION, which drops rows identical in
                        // every selected column before they are summed.
                        objSql.Append(" ) AS AccountBal ");
                        objSql.Append(" WHERE AccountBal.AccountID=BankAccount.AccountID ");
                        objSql.Append(" )as EndBalance from BankAccount ");
                        // The inner join to Bank leaves out accounts whose BankID has no Bank row.
                        objSql.Append(" INNER JOIN Bank ON Bank.BankID = BankAccount.BankID ");
                        objSql.Append(" Order by AccountID");
                        break;
                    #endregion

                    #region 傳票
                    case "VoucherID":
                        TableName = "AccVoucher";
                        // strftime renders VoucherDate as yyyy/mm/dd text.
                        objSql.Append("Select VoucherID,strftime('%Y/%m/%d',VoucherDate) AS VoucherDate,Amount,");
                        objSql.Append(" case VoucherType ");
                        objSql.Append("  when '1' then '現金收入' ");
                        objSql.Append("  when '2' then '現金支出' ");
                        objSql.Append("  when '3' then '轉帳傳票'  end AS Type ");
                        objSql.Append(" FROM AccVoucher" + AccStandard + " Order by VoucherID");
                        break;
                    #endregion

                    #region 人員權限
                    case "UserID":
                        TableName = "AccUsers";
                        objSql.Append("Select * FROM AccUsers Order by UserID");
                        break;
                    #endregion

                    #region 模組列表
                    case "ModuleID":
                        TableName = "Modules";
                        objSql.Append("Select * FROM Modules Order by ModuleID");
                        break;
                    #endregion

                    #region 現金流量參數
                    case "IType":
                        TableName = "AccCashParameter";
                        objSql.Append("select * from AccCashParameter order by IType");
                        break;
                    #endregion

                    #region 是否增加現金
                    case "IsIncrease":
                        // Builds a fixed two-row table in SQL, with no database table behind it: 0
                        // for cash outflow and 1 for cash inflow.
                        TableName = "nTable";

                        objSql.Append("select * from ( ");
                        objSql.Append("select 0 as IsIncrease,'現金流出' as IsIncreaseName ");
                        objSql.Append("union ");
                        objSql.Append("select 1 as IsIncrease,'現金流入' as IsIncreaseName) as nTable ");

                        break;
                    #endregion

                }

                #endregion

                SQLiteDataAdapter objAdapter = new SQLiteDataAdapter(objSql.ToString(), ConnectionString);
                // @Standard is bound for every key; statements that do not contain it leave it
                // unused.
                objAdapter.SelectCommand.Parameters.AddWithValue("@Standard", AccStandard);
                // The result is filled into a table named by the TableName the matching case
                // chose.
                objAdapter.Fill(objSelectDs, TableName);
                objAdapter.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objSelectDs;

        }

        /// <summary>
        /// 票據到期日設定
        /// </summary>
        /// <returns></returns>
        public DataSet SelectBilling()
        {
            DataSet objSelectDs = new DataSet();
            StringBuilder objSql = new StringBuilder();

            SQLiteConnection cn = new SQLiteConnection(ConnectionString);

            try
            {
                objSql.Remove(0, objSql.Length);

                // Lists notes of the current standard that are still open (Status '1' or '2') and
                // due between today and today plus accDays days. Notes of type 'R' are labelled
                // receivable and take the customer name; all others are labelled payable and take
                // the supplier name.
                objSql.Append(" SELECT (CASE Type WHEN 'R' THEN '應收' ELSE '應付' END) AS BillingType,");
                objSql.Append(" Type,BillingID,DueDate,PreCashDay,Amount,");
                objSql.Append(" (CASE Type WHEN 'R' THEN CustomerAttribName ELSE Supplier.SupplierAttribName END) AS Name ,");
                objSql.Append(" BankAttribName,BankAccount.AccountNo,Status,");
                objSql.Append(" (CASE Status WHEN '1' THEN '未兌' ELSE '託收' END) AS State");

                objSql.Append(" FROM AccBilling ");
                objSql.Append(" LEFT  OUTER JOIN Customer ON AccBilling.CustomerID = Customer.CustomerID ");
                objSql.Append(" LEFT  OUTER JOIN Supplier ON AccBilling.SupplierID = Supplier.SupplierID ");
                objSql.Append(" LEFT  OUTER JOIN BankAccount ON AccBilling.AccountID = BankAccount.AccountID ");
                objSql.Append(" LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID");
                objSql.Append(" WHERE Standard=@Standard ");
                objSql.Append(" AND 1=1 ");
                // The date modifier is built as text, e.g. accDays 7 gives '+7 day', which
                // includes notes due up to seven days ahead.
                objSql.Append(" AND DueDate <= DATETIME(@Today, '+' || @Days || ' day') ");
                objSql.Append(" AND DueDate >= @Today");
                objSql.Append(" AND Status Between '1' and '2'");
                objSql.Append(" AND IsVoid='0'");


                SQLiteDataAdapter objAdapter = new SQLiteDataAdapter(objSql.ToString(), ConnectionString);
                objAdapter.SelectCommand.Parameters.AddWithValue("@Today", DateTime.Today.Date);
                // The accDays value must convert to an integer, or Convert.ToInt32 throws before
                // the query runs.
                objAdapter.SelectCommand.Parameters.AddWithValue("@Days", Convert.ToInt32(objUtility.GetParValue("accDays")));
                objAdapter.SelectCommand.Parameters.AddWithValue("@Standard", AccStandard);

                cn.Open();
                objAdapter.Fill(objSelectDs, "AccBilling");
                objAdapter.Dispose();
                cn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objSelectDs;

        }

        /// <summary>
        /// 票據託收設定
        /// </summary>
        /// <returns></returns>
        public DataSet CreateDataSet(string Value1, string Value2)
        {
            // Lists notes for collection. Value1 "R" selects receivables and any other value
            // selects payables; Value2 is a bank AccountID.
            DataSet CashFlowBillingDataSet = new DataSet();
            StringBuilder objSql = new StringBuilder();

            try
            {

                #region 票據

                objSql.Remove(0, objSql.Length);

                if (Value1 == "R")
                {
                    objSql.Append(" SELECT (CASE Type WHEN 'R' THEN '應收' ELSE '應付' END) AS BillingType,");
                    objSql.Append(" Type,BillingID,strftime('%Y/%m/%d', DueDate) DueDate,strftime('%Y/%m/%d', PreCashDay)  PreCashDay,CustomerAttribName as Name,Amount,");
                    objSql.Append(" BankAttribName,BankAccount.AccountNo,Status,");
                    objSql.Append(" (CASE Status WHEN '1' THEN '未兌' ELSE '託收' END) AS State");
                    objSql.Append(" FROM AccBilling ");
                    objSql.Append(" LEFT  OUTER JOIN Customer ON AccBilling.CustomerID = Customer.CustomerID ");
                    objSql.Append(" LEFT  OUTER JOIN BankAccount ON AccBilling.AccountID = BankAccount.AccountID ");
                    objSql.Append(" LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID");
                    objSql.Append(" WHERE Type ='R' ");

                    // With an account given, this lists that account's receivables already on
                    // collection (Status '2'). With an empty Value2, it lists all outstanding
                    // receivables (Status '1') on any account. A null Value2 is not equal to "",
                    // so it takes the account branch and binds "" through the ?? below.
                    if (Value2 != "")
                    {
                        objSql.Append(" AND AccBilling.AccountID = @AccountID ");
                        objSql.Append(" AND Status ='2'");
                    }
                    else
                    {
                        objSql.Append(" AND Status = '1'");
                    }

                }
                else
                {
                    objSql.Append(" SELECT (CASE Type WHEN 'R' THEN '應收' ELSE '應付' END) AS BillingType,");
                    objSql.Append(" Type,BillingID,strftime('%Y/%m/%d', DueDate)  DueDate,strftime('%Y/%m/%d', PreCashDay)  PreCashDay,SupplierAttribName as Name,Amount,");
                    objSql.Append(" BankAttribName,BankAccount.AccountNo,Status,");
                    objSql.Append(" (CASE Status WHEN '1' THEN '未兌' ELSE '託收' END) AS State"); 
                    objSql.Append(" FROM AccBilling ");
                    objSql.Append(" LEFT  OUTER JOIN Supplier ON AccBilling.SupplierID = Supplier.SupplierID ");
                    objSql.Append(" LEFT  OUTER JOIN BankAccount ON AccBilling.AccountID = BankAccount.AccountID ");
                    objSql.Append(" LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID");
                    objSql.Append(" WHERE Type ='P' ");
                    // Payables are always filtered by account and limited to Status '1'.
                    objSql.Append(" AND AccBilling.AccountID = @AccountID ");
                    objSql.Append(" AND Status ='1'");

                }

                SQLiteDataAdapter objAdapter = new SQLiteDataAdapter(objSql.ToString(), ConnectionString);
                objAdapter.SelectCommand.Parameters.AddWithValue("@AccountID", Value2 ?? "");
                // Both directions fill a table named AccBilling, so the result has the same shape
                // for either choice.
                objAdapter.Fill(CashFlowBillingDataSet, "AccBilling");
                objAdapter.Dispose();

                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CashFlowBillingDataSet;
        }

        /// <summary>
        /// 年關帳
        /// </summary>
        /// <returns></returns>
        public DataSet CreateDataSet()
        {
            // Reads SetParameter, the month-close log and the current standard's vouchers in one
            // batched command.
            DataSet MonthDataSet = new DataSet();
            StringBuilder objSql = new StringBuilder();

            try
            {

                // The tables are added in the same order as the SELECT statements below, because
                // the reader loop fills Tables[index] in result-set order. Reordering one without
                // the other puts data in the wrong table.
                MonthDataSet.Tables.Add("SetParameter");
                MonthDataSet.Tables.Add("MonthCloseAccountLog");
                MonthDataSet.Tables.Add("AccVoucher");

                objSql.Remove(0, objSql.Length);
                objSql.Append("Select * FROM SetParameter ;");
                objSql.Append("SELECT MonthCloseAccountLog.AccYear, MonthCloseAccountLog.Event, MonthCloseAccountLog.Notes, strftime('%Y/%m/%d %H:%M:%S', MonthCloseAccountLog.Time) AS Time ");
                objSql.Append(" ,MonthCloseAccountLog.UpdateValue,MonthCloseAccountLog.UserID,AccUsers.UserName");
                objSql.Append(" FROM MonthCloseAccountLog ");
                // The inner join drops log rows whose UserID has no AccUsers row.
                objSql.Append(" INNER JOIN AccUsers ON AccUsers.UserID = MonthCloseAccountLog.UserID ORDER BY Time; ");
                objSql.Append("SELECT * FROM AccVoucher" + AccStandard + ";");

                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                {

                    using (SQLiteCommand command = new SQLiteCommand(objSql.ToString(), conn))
                    {
                        conn.Open();
                        try
                        {

                            using (SQLiteDataReader reader = command.ExecuteReader())
                            {
                                int index = 0;

                                // DataTable.Load reads one result set, moves the reader to the
                                // next and closes it after the last one, so the loop runs once per
                                // statement. A fourth result set would index past the three
                                // tables.
                                while (!reader.IsClosed)
                                {
                                    MonthDataSet.Tables[index].Load(reader);
                                    index++;
                                }

                            }
                        }
                        catch (SQLiteException ex)
                        {
                            throw ex;
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            command.Dispose();
                            conn.Dispose();

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return MonthDataSet;
        }

    }
}
