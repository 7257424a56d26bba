/*
 * Changes the status of a receivable (R) or payable (P) bill and, if asked, posts a matching
 * two-line transfer voucher in the same SQLite transaction. The caller fills the properties and
 * then calls UpdateData. UpdateData updates the AccBilling row, appends an AccBillingDetail
 * history row, adjusts the bank balance when the status becomes 3, and calls autoBillingVou when
 * chkTrunVou is set. autoBillingVou reuses UpdateData's command, so it reads back the uncommitted
 * bill and history row to build the voucher. GetNewAccVoucID and AutoDateToString derive the
 * voucher number from the voucher date and the accDateStyle parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;

using ACCDAL.ProcessDAL;

namespace ACCDAL.BIL
{
    /// <summary>
    /// The bill key and new-state values are held in fields, and every method reads them instead of
    /// taking arguments, so all properties a path uses must be set before UpdateData is called.
    /// </summary>
    public class BIL000
    {
        private GetData objGetData = new GetData();
        private DataObject objDataObject = new DataObject();
        Utility objUti = new Utility();


        /// <summary>
        /// Bill type: "R" selects the receivable branches and "P" the payable ones; autoBillingVou
        /// treats any value other than "R" as payable.
        /// </summary>
        string _strDataType;
        /// <summary>
        /// New status code; it is written to AccBilling.Status and becomes the Kind of the history
        /// row, which autoBillingVou later matches on.
        /// </summary>
        string _strStatus;
        string _strDataID;
        string _strTarget;
        string _strAccID;
        /// <summary>
        /// Written to AccBilling.ItemID only for a receivable moved to status 5 with chkTrunVou
        /// set; autoBillingVou then reads it back as the debit item.
        /// </summary>
        string _strSupplierItemID;
        /// <summary>
        /// Text date converted into the history row's MoveDate, which in turn becomes the voucher
        /// date.
        /// </summary>
        string _strBillingDate;
        /// <summary>
        /// When true, UpdateData posts a voucher through autoBillingVou before committing.
        /// </summary>
        Boolean _strchkTrunVou;
        /// <summary>
        /// Only used for the bank balance change on status 3; the voucher amount is read from the
        /// AccBilling row instead.
        /// </summary>
        decimal _strAmount;

        public string DataType
        {
            get { return _strDataType; }
            set { _strDataType = value; }
        }

        /// <summary>
        /// Write-only; together with DataType it identifies the bill in every statement.
        /// </summary>
        public string DataID
        {
            set { _strDataID = value; }
        }

        /// <summary>
        /// Write-only; feeds only the EndBalance adjustment.
        /// </summary>
        public decimal DataAmount
        {
            set { _strAmount = value; }
        }

        public string DataTarget
        {
            get { return _strTarget; }
            set { _strTarget = value; }
        }

        public string DataAccID
        {
            get { return _strAccID; }
            set { _strAccID = value; }
        }

        public string DataSupplierItemID
        {
            get { return _strSupplierItemID; }
            set { _strSupplierItemID = value; }
        }

        public string DataStatus
        {
            get { return _strStatus; }
            set { _strStatus = value; }
        }

       public Boolean chkTrunVou
       {
           get { return _strchkTrunVou; }
           set { _strchkTrunVou = value; }
       }

        public string BillingDate
        {
            get { return _strBillingDate; }
            set { _strBillingDate = value; }
        }

        /// <summary>
        /// Runs every write in one transaction on one command object: bill update, history insert,
        /// optional bank balance change, optional voucher. Any exception rolls back all steps and
        /// is rethrown, so a failed voucher also undoes the status change.
        /// </summary>
        public void UpdateData()
        {
            try
            {
                using (SQLiteConnection objCnn = new SQLiteConnection(objDataObject.ConnectionString)) // 開啟連接資料
                {
                    using (SQLiteCommand cmdPRAGMA = new SQLiteCommand("PRAGMA foreign_keys = ON;", objCnn))
                    {
                        System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                        cmdPRAGMA.Connection = objCnn;

                        objCnn.Open();

                        using (SQLiteTransaction trans = objCnn.BeginTransaction())
                        {
                            // Binding the transaction to this command puts every later statement,
                            // including those run by autoBillingVou, inside it.
                            cmdPRAGMA.Transaction = trans;

                            try
                            
                            {

                                // The SET list grows per case, so parameters are cleared first and
                                // the WHERE parameters are added only after the text is complete.
                                strSQL.Remove(0, strSQL.Length);
                                strSQL.Append("UPDATE AccBilling Set Status = @Status ");
                                cmdPRAGMA.Parameters.Clear();

                                // Only receivables store extra columns: status 2 records the bank
                                // account, status 5 records the supplier and, when a voucher is
                                // posted, the item. Payables and other statuses change Status
                                // alone.
                                if (_strDataType  == "R")
                                {
                                    switch (_strStatus )
                                    {
                                        case "2":      // 託收
                                            strSQL.Append(",AccountID = @ID ");
                                            cmdPRAGMA.Parameters.AddWithValue("@ID", _strAccID );
                                            break;
                                        case "5":      // 轉付 
                                            strSQL.Append(",SupplierID = @ID ");
                                            cmdPRAGMA.Parameters.AddWithValue("@ID", _strAccID );
                                            if (chkTrunVou == true)
                                            {
                                                strSQL.Append(",ItemID = @ItemID ");
                                                cmdPRAGMA.Parameters.AddWithValue("@ItemID", _strSupplierItemID);
                                            }
                                            break;
                                    }
                                }

                                strSQL.Append(" where Type = @BillingType AND BillingID = @BillingID; ");

                                cmdPRAGMA.CommandText = strSQL.ToString();
                                cmdPRAGMA.Parameters.AddWithValue("@BillingType", _strDataType );
                                cmdPRAGMA.Parameters.AddWithValue("@BillingID", _strDataID);
                                cmdPRAGMA.Parameters.AddWithValue("@Status", _strStatus);
                                cmdPRAGMA.ExecuteNonQuery();

                                // CommandText was built from strSQL, so its length equals the
                                // builder's and this empties the builder.
                                strSQL.Remove(0, cmdPRAGMA.CommandText.Length);
                                string strUser = WinAppHelper.GetCurrentUserNo;
                                DateTime intime = DateTime.Now;

                                // The history row's Kind equals the new status; autoBillingVou and
                                // its final UPDATE find the row by that value, so this insert must
                                // come before the voucher step.
                                strSQL.Append("INSERT INTO AccBillingDetail (Type,BillingID,Kind,MoveDate,SysUser,SysDate) ");
                                strSQL.Append(" VALUES (@BillingType,@BillingID,@Kind,@MoveDate,@SysUser,@SysDate)");
                                cmdPRAGMA.CommandText = strSQL.ToString();
                                cmdPRAGMA.Parameters.Clear();
                                cmdPRAGMA.Parameters.AddWithValue("@BillingType", _strDataType);
                                cmdPRAGMA.Parameters.AddWithValue("@BillingID", _strDataID );
                                cmdPRAGMA.Parameters.AddWithValue("@Kind", _strStatus);
                                // Throws FormatException when BillingDate cannot be parsed, which
                                // rolls back the bill update already run.
                                cmdPRAGMA.Parameters.AddWithValue("@MoveDate", Convert.ToDateTime(String.Format(_strBillingDate, "yyyy/MM/dd")));
                                cmdPRAGMA.Parameters.AddWithValue("@SysUser", strUser);
                                cmdPRAGMA.Parameters.AddWithValue("@SysDate", intime);
                                cmdPRAGMA.ExecuteNonQuery();

                                // Only status 3 touches the bank: a receivable adds DataAmount to
                                // the account's EndBalance and a payable subtracts it, e.g. 5000
                                // on 20000 gives 25000 for R or 15000 for P.
                                switch (_strDataType)
                                {
                                    case "R":
                                        if (_strStatus == "3")
                                        {
                                            strSQL.Remove(0, cmdPRAGMA.CommandText.Length);
                                            strSQL.Append("UPDATE BankAccount Set EndBalance = EndBalance + @Amount ");
                                            strSQL.Append("Where AccountID = @AccountID ");
                                            cmdPRAGMA.CommandText = strSQL.ToString();
                                            cmdPRAGMA.Parameters.Clear();
                                            cmdPRAGMA.Parameters.AddWithValue("@Amount", _strAmount );
                                            cmdPRAGMA.Parameters.AddWithValue("@AccountID", _strAccID);
                                            cmdPRAGMA.ExecuteNonQuery();
                                        }
                                        break;

                                    case "P":
                                        if (_strStatus == "3")
                                        {
                                            strSQL.Remove(0, cmdPRAGMA.CommandText.Length);
                                            strSQL.Append("UPDATE BankAccount Set EndBalance = EndBalance - @Amount ");
                                            strSQL.Append("Where AccountID = @AccountID ");
                                            cmdPRAGMA.CommandText = strSQL.ToString();
                                            cmdPRAGMA.Parameters.Clear();
                                            cmdPRAGMA.Parameters.AddWithValue("@Amount", _strAmount );
                                            cmdPRAGMA.Parameters.AddWithValue("@AccountID", _strAccID);
                                            cmdPRAGMA.ExecuteNonQuery();
                                        }
                                        break;
                                }

                                // Runs before Commit on the same command, so the voucher sees the
                                // uncommitted bill and history rows and is undone with them on
                                // failure.
                                if (chkTrunVou == true)
                                {
                                    autoBillingVou(cmdPRAGMA);
                                }

                                trans.Commit();
                                objCnn.Close();
                            }
                            catch (Exception ex)
                            {
                                // Undoes every statement run so far in this transaction, then
                                // passes the exception on.
                                trans.Rollback();
                                throw ex;
                            }

                        }
                    }
                }
            }
            catch (Exception sqlDbException)
            {
                throw sqlDbException;
            }
        }

        /// <summary>
        /// Builds a transfer voucher from the bill's current row: a header in AccVoucher plus the
        /// standard suffix, one debit and one credit line of equal amount, then stamps the voucher
        /// number on the history row. cmd must be on an open connection and transaction and must
        /// already have written the history row whose Kind equals the bill's status.
        /// </summary>
        public void autoBillingVou(SQLiteCommand cmd) //自動產生傳票
        {
            try
            {
                // Appended to the voucher table names, so each accounting standard writes to its
                // own AccVoucher and AccVoucherDetail tables.
                string stdAcc = objDataObject.AccStandard ;  

                StringBuilder strSQL = new StringBuilder();


                strSQL.Remove(0, strSQL.Length);
                strSQL.Append("Select ParValue  from SetParameter  where ParName  = 'accCur'");
                cmd.CommandText = strSQL.ToString();
                // Currency name for the header; if the parameter row is missing, Convert.ToString
                // yields an empty string.
                string strCury = Convert.ToString(cmd.ExecuteScalar());

                // Reads the bill as updated earlier in this transaction, so Status is the new
                // status. If no row matches, every value stays empty and a later date or decimal
                // conversion throws.
                strSQL.Remove(0, strSQL.Length);
                strSQL.Append("SELECT Status, DepNo, AccountID, ItemID, Amount, "); // 0-4
                strSQL.Append(" CustomerID, ");  //5  客戶檔
                strSQL.Append(" SupplierID, "); //6   供應商檔
                strSQL.Append("CAST(DueDate AS TEXT)");   //7 兌現日
                strSQL.Append(" FROM   AccBilling");
                strSQL.Append(" WHERE Type = @BillingType ");
                strSQL.Append(" AND    BillingID = @BillingID  ");
                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@BillingType", _strDataType);
                cmd.Parameters.AddWithValue("@BillingID", _strDataID);
                SQLiteDataReader objDR = cmd.ExecuteReader();
                string strStatus = "";
                string strDepNo = "";
                string AccountID = "";
                string strItemID = "";
                string strAmount = "";
                string strCustomerID = "";
                string strSupplierID = "";
                string strDueDate = "";
                if (objDR.Read())
                {
                    strStatus = objDR[0].ToString();
                    strDepNo = objDR[1].ToString();
                    AccountID = objDR[2].ToString();
                    strItemID = objDR[3].ToString();
                    strAmount = objDR[4].ToString();
                    strCustomerID = objDR[5].ToString();
                    strSupplierID = objDR[6].ToString();
                    strDueDate = objDR[7].ToString();
                }
                objDR.Close();
                cmd.Parameters.Clear();

                // Takes the date, user and time of the history row whose Kind equals the status;
                // if several match, only the first read is used. These become the voucher date,
                // user and system date.
                strSQL.Remove(0, strSQL.Length);
                strSQL.Append("SELECT MoveDate,SysUser,SysDate");
                strSQL.Append(" FROM   AccBillingDetail");
                strSQL.Append(" WHERE Type = @BillingType ");
                strSQL.Append(" AND    BillingID = @BillingID  ");
                strSQL.Append(" AND    Kind = @Status   ");
                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@BillingType", _strDataType);
                cmd.Parameters.AddWithValue("@BillingID", _strDataID);
                cmd.Parameters.AddWithValue("@Status", strStatus);
                SQLiteDataReader objDR1 = cmd.ExecuteReader();
                string strDate = "";
                string strUser = "";
                string intime = "";
                if (objDR1.Read())
                {
                    strDate = objDR1[0].ToString();
                    strUser = objDR1[1].ToString();
                    intime = objDR1[2].ToString();
                }
                objDR1.Close();
                cmd.Parameters.Clear();

                // An empty date already fails inside AutoDateToString; an empty or null number
                // stops the posting with ArgumentNullException, which UpdateData turns into a
                // rollback.
                string strVoucher = Convert.ToString(GetNewAccVoucID(cmd, strDate));
                if (string.IsNullOrEmpty(strVoucher))
                {
                    throw new ArgumentNullException("取傳票號碼發生錯誤");
                }

                // Status label appended to the source text in the header; statuses without a case,
                // such as 2, give an empty label.
                string state = "";
                switch (strStatus)
                {
                    case "1":	//未兌
                        state = "未兌";
                        break;
                    case "3":	//兌現
                        state = "兌現";
                        break;
                    case "4":	//退票
                        state = "退票";
                        break;
                    case "5":	//背書轉讓
                        state = "轉付";
                        break;
                    default:
                        state = "";
                        break;
                }

                string str1 = "";
                string strItemDr = "";
                string strItemCr = "";
                string strName = "";

                // Receivables take account items and name from Customer, others from Supplier;
                // either way ARItemID goes to strItemDr and BLItemID to strItemCr. A missing
                // partner leaves all three empty.
                if (_strDataType == "R")
                {
                    str1 = "轉自應收票據單-";

                    strSQL.Remove(0, strSQL.Length);
                    strSQL.Append("SELECT ARItemID, BLItemID, CustomerAttribName");
                    strSQL.Append(" FROM Customer WHERE CustomerID = @CustomerID");
                    cmd.CommandText = strSQL.ToString();
                    cmd.Parameters.AddWithValue("@CustomerID", strCustomerID);
                    SQLiteDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        strItemDr = dr[0].ToString();
                        strItemCr = dr[1].ToString();
                        strName = dr[2].ToString();
                    }
                    dr.Close();
                    cmd.Parameters.Clear();
                }
                else
                {
                    str1 = "轉自應付票據單-";

                    strSQL.Remove(0, strSQL.Length);
                    strSQL.Append("SELECT ARItemID, BLItemID,SupplierAttribName");
                    strSQL.Append(" FROM Supplier WHERE SupplierID = @SupplierID");
                    cmd.CommandText = strSQL.ToString();
                    cmd.Parameters.AddWithValue("@SupplierID", strSupplierID);
                    SQLiteDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        strItemDr = dr[0].ToString();
                        strItemCr = dr[1].ToString();
                        strName = dr[2].ToString();
                    }
                    dr.Close();
                    cmd.Parameters.Clear();
                }

   
                // Item for the cash side of a cleared bill: the account's ItemID from BankAccount
                // when the bill has an account, otherwise the acc1111 parameter. A null scalar
                // from either query makes ToString throw.
                string ST_Business;
                if (AccountID == "")
                {
                    strSQL.Remove(0, strSQL.Length);
                    strSQL.Append("SELECT RTRIM(ParValue) FROM SetParameter");
                    strSQL.Append("  WHERE ParName ='acc1111'");
                    cmd.CommandText = strSQL.ToString();
                    ST_Business = cmd.ExecuteScalar().ToString();
                    cmd.Parameters.Clear();
                }
                else
                {
                    strSQL.Remove(0, strSQL.Length);
                    strSQL.Append("Select  ItemID ");
                    strSQL.Append(" FROM BankAccount WHERE AccountID = @AccountID");
                    cmd.CommandText = strSQL.ToString();
                    cmd.Parameters.AddWithValue("@AccountID", AccountID);
                    ST_Business = cmd.ExecuteScalar().ToString();
                    cmd.Parameters.Clear();
                }

                //新增會計傳票
                strSQL.Remove(0, strSQL.Length);
                // The source text and state label are joined in SQL with ||, the partner name goes
                // to Notes, Status is '1' and the rate is fixed at 1 in the ledger currency.
                strSQL.Append("INSERT INTO AccVoucher" + stdAcc);
                strSQL.Append(" (VoucherID, VoucherDate, VoucherType,");
                strSQL.Append("  SysUser,SysDate,Amount,");
                strSQL.Append("  Source,Notes,Status,CurrName,ExcRate,IsVoid) ");
                strSQL.Append(" VALUES (@VoucherID,@VoucherDate, @VoucherType,");
                strSQL.Append("  @SysUser,@SysDate,@Amount,");
                strSQL.Append("  @Source || ");
                strSQL.Append(" @state,@Name,'1',");
                strSQL.Append("  @CurrName,@ExcRate,@IsVoid)");
                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.AddWithValue("@VoucherID", strVoucher);
                cmd.Parameters.AddWithValue("@VoucherDate", Convert.ToDateTime(strDate));
                cmd.Parameters.AddWithValue("@VoucherType", "3"); // 轉帳傳票務
                cmd.Parameters.AddWithValue("@SysUser", strUser);
                cmd.Parameters.AddWithValue("@SysDate", Convert.ToDateTime(intime));
                cmd.Parameters.AddWithValue("@Amount", strAmount);
                cmd.Parameters.AddWithValue("@Source", str1);
                cmd.Parameters.AddWithValue("@state", state);

                cmd.Parameters.AddWithValue("@Name", strName);
                
                cmd.Parameters.AddWithValue("@CurrName", strCury);
                cmd.Parameters.AddWithValue("@ExcRate", 1);
                cmd.Parameters.AddWithValue("@IsVoid", false);  // 帳審核為否
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();


                string strCItem = "";
                string strDitem = "";

                // Receivable: debit is BLItemID for 1, the bank item for 3, ARItemID for 4 and the
                // bill's ItemID for 5; credit is ARItemID for 1 and BLItemID otherwise. Payable:
                // debit is ARItemID for 1 and BLItemID otherwise; credit is BLItemID for 1, the
                // bank item for 3 and ARItemID for 4. Other combinations, such as receivable
                // status 2 or payable status 5, leave that side empty.
                if (_strDataType == "R")
                {
                    switch (strStatus)
                    {
                        case "1":	//未兌
                            strDitem = strItemCr;
                            break;
                        case "3":	//兌現
                            strDitem = ST_Business;
                            break;
                        case "4":	//退票
                            strDitem = strItemDr;
                            break;
                        case "5":	//背書轉讓
                            strDitem = strItemID;
                            break;
                    }

                    if (strStatus == "1") // 所有狀況倘為未兌時項目為應收票據科目，如退票、轉付則轉回應收票據科目
                    {
                        strCItem = strItemDr;
                    }
                    else
                    {
                        strCItem = strItemCr;
                    }
                }
                else // 應付票據
                {
                    if (strStatus == "1") // 所有狀況倘為未兌時項目為應收票據科目，如退票、兌現則轉回應收票據科目
                    {
                        strDitem = strItemDr;
                    }
                    else
                    {
                        strDitem = strItemCr;
                    }

                    switch (strStatus)
                    {
                        case "1":	//未兌
                            strCItem = strItemCr;
                            break;
                        case "3":	//兌現
                            strCItem = ST_Business;
                            break;
                        case "4":	//退票
                            strCItem = strItemDr;
                            break;
                    }
                }
                // SEQ 1 is the debit and SEQ 2 the credit, each with the full bill amount in both
                // ledger and currency columns, so the voucher balances. Notes hold the fixed
                // label, the bill ID, a dash and the due date formatted by strftime as YYYY/MM/DD.
                int i = 1;
                strSQL.Remove(0, strSQL.Length);
                strSQL.Append("INSERT INTO AccVoucherDetail" + stdAcc);
                strSQL.Append(" (VoucherID, SEQ ,  ItemID, DepNo, ");      // 0-3
                strSQL.Append(" DAmount,CAmount,Number,Notes,CurrDAmount,CurrCAmount )");  // 4  
                strSQL.Append(" VALUES (@VoucherID,@iLoop, @DItemID, @DepNo,@Amount, 0,@BillingID,'票號:' || @BillingID || '-' ||");
                strSQL.Append(" strftime('%Y/%m/%d', @DueDate) ,@AmountExc,0)");
                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.AddWithValue("@VoucherID", strVoucher);
                cmd.Parameters.AddWithValue("@iLoop", i);
                cmd.Parameters.AddWithValue("@DItemID", strDitem);
                cmd.Parameters.AddWithValue("@DepNo", strDepNo);
                cmd.Parameters.AddWithValue("@Amount", Convert.ToDecimal(strAmount));
                cmd.Parameters.AddWithValue("@AmountExc", Convert.ToDecimal(strAmount));
                cmd.Parameters.AddWithValue("@BillingID", _strDataID );
                cmd.Parameters.AddWithValue("@DueDate", strDueDate);
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();

                i = i + 1;

                strSQL.Remove(0, strSQL.Length);
                strSQL.Append("INSERT INTO AccVoucherDetail" + stdAcc);
                strSQL.Append(" (VoucherID, SEQ ,  ItemID, DepNo, ");   // 0-3
                strSQL.Append(" DAmount,CAmount,Number,Notes,CurrDAmount,CurrCAmount )");
                strSQL.Append(" VALUES (@VoucherID,@iLoop, @CItemID, @DepNo,0, @Amount,@BillingID,'票號:' || @BillingID || '-' ||");
                strSQL.Append(" strftime('%Y/%m/%d', @DueDate),0,@AmountExc)");
                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.AddWithValue("@VoucherID", strVoucher);
                cmd.Parameters.AddWithValue("@iLoop", i);
                cmd.Parameters.AddWithValue("@CItemID", strCItem);
                cmd.Parameters.AddWithValue("@DepNo", strDepNo);
                cmd.Parameters.AddWithValue("@Amount", Convert.ToDecimal(strAmount));
                cmd.Parameters.AddWithValue("@AmountExc", Convert.ToDecimal(strAmount));
                cmd.Parameters.AddWithValue("@BillingID", _strDataID);
                cmd.Parameters.AddWithValue("@DueDate", strDueDate);
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();






                // Links the voucher back to this bill's history rows whose Kind is the current
                // status.
                strSQL.Remove(0, strSQL.Length);
                strSQL.Append("UPDATE AccBillingDetail");
                strSQL.Append(" Set  VoucherID=@VoucherID ");
                strSQL.Append(" WHERE Type=@BillingType  AND BillingID=@BillingID AND Kind =@Status");
                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.AddWithValue("@VoucherID", strVoucher);
                cmd.Parameters.AddWithValue("@BillingType", _strDataType);
                cmd.Parameters.AddWithValue("@BillingID", _strDataID);
                cmd.Parameters.AddWithValue("@Status", strStatus);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region 傳票號碼
       
        /// <summary>
        /// 取新傳票號碼
        /// </summary>
        /// <param name="VouDate">傳票日期</param>
        /// <returns>傳票號碼</returns>
        public string GetNewAccVoucID(SQLiteCommand cmd, string VouDate)
        {
            string strPath = "";
            try
            {
                string stdAcc = objDataObject.AccStandard ;    // 會計標準
                string MoveDate = VouDate;
                string strSQL1;
                SQLiteDataReader dr;
                // Runs on the caller's command before the new connection opens, so the date-style
                // lookup stays inside the caller's transaction.
                string strKey = AutoDateToString(cmd, MoveDate);

                // The maximum is read through a separate connection rather than the caller's
                // command; CommandBehavior.CloseConnection closes it along with the reader.
                SQLiteConnection Cnn = new SQLiteConnection(objDataObject.ConnectionString);
                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                Cnn.Open();
                int strLen = strKey.Length;

                strSQL1 = "";
                strSQL1 = strSQL1 + "SELECT Max(VoucherID) As MaxID FROM AccVoucher" + stdAcc;
                // The key length sets how many leading characters are compared, e.g. key 1120507
                // gives SUBSTR(VoucherID, 1 ,7); an empty key drops the filter and takes the
                // maximum over all vouchers.
                if (strKey != "")
                    strSQL1 = strSQL1 + " WHERE SUBSTR(VoucherID, 1 ," + strLen.ToString() + ") = @Key ";

                SQLiteCommand cmdMax = new SQLiteCommand(strSQL1, Cnn);
                if (strKey != "")
                    cmdMax.Parameters.AddWithValue("@Key", strKey);

                dr = cmdMax.ExecuteReader(CommandBehavior.CloseConnection);

                // MAX without GROUP BY returns exactly one row, NULL when nothing matches, so this
                // branch always runs.
                if (dr.Read())
                {
                    if (dr.IsDBNull((dr.GetOrdinal("MaxID"))))
                    {
                        strPath = strKey;
                        strPath = objUti.FullString(strPath, 13);
                    }
                    else
                    {
                        strPath = dr.GetString(0);
                        strPath = objUti.AutoVoucherIncreseNo(strPath);
                    }

                    if (string.IsNullOrEmpty(strPath))
                        strPath = null;
                }
                dr.Close();
                Cnn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return strPath;
        }

        /// <summary>
        /// Builds the key from a year part plus two-digit month and day taken from SQLite strftime,
        /// chosen by accDateStyle. Style E uses the year minus 1911; style S uses the last two
        /// digits of the year; any other value, including a missing parameter, uses the four-digit
        /// year. For 2023-05-07 this gives 1120507 for E, 230507 for S and 20230507 otherwise.
        /// </summary>
        private string AutoDateToString(SQLiteCommand cmd, string VouDate)
        {
            StringBuilder strSQL = new StringBuilder();
            string MoveDate = VouDate;
            strSQL.Remove(0, strSQL.Length);
            strSQL.Append("SELECT RTRIM(ParValue) FROM SetParameter");
            strSQL.Append(" WHERE ParName ='accDateStyle'");

            cmd.CommandText = strSQL.ToString();
            string ST_Date = Convert.ToString(cmd.ExecuteScalar());
            cmd.Parameters.Clear();
            string iYear = "";
            string iMonth = "";
            string iDay = "";
            string strfff;

            if (ST_Date == "E")//西元年
            {
                strSQL.Remove(0, strSQL.Length);
                strSQL.Append("SELECT (strftime('%Y', @VoucDate) -1911), strftime('%m', @VoucDate),strftime('%d', @VoucDate)");
                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.AddWithValue("@VoucDate", Convert.ToDateTime(MoveDate));
                SQLiteDataReader dr2 = cmd.ExecuteReader();
                if (dr2.Read())
                {
                    iYear = dr2[0].ToString();
                    iMonth = dr2[1].ToString();
                    iDay = dr2[2].ToString();
                }
                dr2.Close();
                cmd.Parameters.Clear();

                // Example: 2005 gives 94, prefixed to 094 so the key keeps three year digits.
                if (Convert.ToInt32(iYear) <= 99)
                {
                    strfff = iYear;
                    strfff = "0" + strfff;
                }
                else
                {
                    strfff = iYear;
                }

            }//if (ST_Date == "E")

            else //民國年
            {
                strSQL.Remove(0, strSQL.Length);
                strSQL.Append("SELECT (strftime('%Y', @VoucDate)), strftime('%m', @VoucDate),strftime('%d', @VoucDate)");
                cmd.CommandText = strSQL.ToString();
                cmd.Parameters.AddWithValue("@VoucDate", Convert.ToDateTime(MoveDate));
                SQLiteDataReader dr2 = cmd.ExecuteReader();
                if (dr2.Read())
                {
                    iYear = dr2[0].ToString();
                    iMonth = dr2[1].ToString();
                    iDay = dr2[2].ToString();
                }
                dr2.Close();
                cmd.Parameters.Clear();

                if (ST_Date == "S")
                {
                    // Prefixing a zero and skipping iYear.Length-1 characters keeps the last two
                    // digits, e.g. 02023 becomes 23.
                    strfff = ("0" + iYear.Trim()).Substring(iYear.Length - 1);
                }
                else  //M
                {
                    strfff = iYear;
                }
            }
            // strftime already returns a two-digit month and day, so the zero prefix followed by
            // Substring(Length-1) leaves them unchanged, e.g. 05 stays 05.
            return strfff.Trim() + ("0" + iMonth.Trim()).Substring(iMonth.Length-1)
                + ("0" + iDay.Trim()).Substring(iDay.Length - 1);
        }
        #endregion
    }
}
