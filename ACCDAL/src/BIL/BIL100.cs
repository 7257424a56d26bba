/*
 * Loads, adds, edits, deletes and voids bill records in the SQLite tables AccBilling and
 * AccBillingDetail. AccBilling holds one row per bill, keyed by Type and BillingID.
 * AccBillingDetail holds that bill's movement rows, told apart by Kind. Filter values set through
 * the write-only properties are read later by CreateDataSet, which fills both tables into one
 * DataSet and links them on Type and BillingID. Each of the four Run*Data methods takes only the
 * first AccBilling row of the DataSet it is given and runs its statements on one connection inside
 * one transaction. Each rolls back when a statement throws and returns success as a bool, passing
 * the error text to SetErrorMsg; Kind or BillingKind "3" rows trigger extra AccDataHelper calls on
 * the same command.
 */
using com.jalroNex.IFComponents.IFMessageBox;
using System.Data;
using System.Text;
using System;
using ACCBLL;
using System.Data.SQLite;


namespace ACCDAL.BIL
{
     /// <summary>
     /// Overrides CreateDataSet, RunAddData, RunDeleteData, RunUpdateData, RunVoidData and
     /// CheckDuplicate from its base, and adds lookups for duplicate bills and the
     /// accounting-standard change log.
     /// </summary>
     public class BIL100 : ACCDAL.ProcessDAL.DALBase 
    {
        #region 私用欄位與屬性
         //提供給SQL,Access使用,找最大(小)值用        
        private string mStrBegID = "";             //開始編號
        private string mStrEndID = "";             //結束編號
        /// <summary>
        /// The defaults span from the first day of Parser.MinDateYear to the last day of
        /// Parser.MaxDateYear, so an unset date filter lets every bill through. Both strings must
        /// stay readable by DateTime.Parse in CreateDataSet.
        /// </summary>
        private string mstrBegDate = Parser.MinDateYear.ToString() + "/1/1";  //開始日期
        private string mstrEndDate = Parser.MaxDateYear.ToString() + "/12/31"; //結束日期
        private string mStrType = "";               //票據類別

        /// <summary>
        /// Both adapters are reassigned on each CreateDataSet call and disposed before it returns,
        /// so nothing should rely on them after that call.
        /// </summary>
        private SQLiteDataAdapter sdaMaster;
        private SQLiteDataAdapter sdaDetail;
        /// <summary>
        /// These names are used both as SQL table names and as DataTable names. The Run*Data
        /// methods look tables up by them, so a DataSet handed to those methods must use the same
        /// names.
        /// </summary>
        const string MasterTableName = "AccBilling";
        const string DetailTableName = "AccBillingDetail";
        /// <summary>
        /// When false, both queries in CreateDataSet add IsVoid = '0', so voided bills and their
        /// movements are left out.
        /// </summary>
        private bool mVoid;

        /// <summary>
        /// Backs the chkTrunVou property. When true, RunAddData also builds the voucher through
        /// objBIL000 inside the same transaction as the insert.
        /// </summary>
        public bool strchkTrunVou = false;
        /// <summary>
        /// objUti does the duplicate check and reads parameter values, objHel runs the extra steps
        /// for Kind "3" movements, and objBIL000 builds vouchers on a command it is handed.
        /// </summary>
        private Utility objUti = new Utility();
        private ACCDAL.ProcessDAL.AccDataHelper objHel = new ACCDAL.ProcessDAL.AccDataHelper();
        private BIL000 objBIL000 = new BIL000();
        #endregion

        #region 屬性宣告

        /// <summary>
        /// 錯誤訊息記錄
        /// </summary>
        public string LastErrorMessage;
        //type 2 給票號查詢
        public string BegID {
            // Lower BillingID bound. With BegID "A100" and EndID "A199", both queries keep IDs
            // from A100 to A199 inclusive.
            set { mStrBegID = value; }
        }
        //type 2 給票號查詢
        public string EndID {
            set { mStrEndID = value; }
        }
        public string BegDate {
            // Converts the input through Parser into mstrBegDate. On failure it shows a message
            // box rather than throwing, so the caller carries on and CreateDataSet uses whatever
            // mstrBegDate then holds.
            set { if (!Parser.ParseStringToMinDateString(value, ref mstrBegDate))    //轉換有錯誤訊息時
            {
                    IFMessage.Show("於轉換起始日期失敗:" + Parser.LastErrorMessage + "", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Info);} 
            }
        }
        public string EndDate {
            // Uses ParseStringToMaxDateString into mstrEndDate. A failed conversion likewise shows
            // a message box and does not throw.
            set { if (!Parser.ParseStringToMaxDateString(value, ref mstrEndDate))     //轉換有錯誤訊息時
                {
                    IFMessage.Show("於轉換起始日期失敗:" + Parser.LastErrorMessage + "", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Info);} 
            }
        }
        public string Type {
            set { mStrType = value; }
        }
        public bool chkTrunVou
        {
            // This property and the public field strchkTrunVou are the same flag, and setting
            // either one changes what RunAddData does.
            set { strchkTrunVou = value; }
            get { return strchkTrunVou; }
        }

        /// <summary>
        /// 顯示作廢資料
        /// </summary>
        public bool Void
        {
            // Write-only. CreateDataSet reads it each time it builds its queries, so it must be
            // set before that call.
            set { mVoid = value; }
        }
        #endregion
        #region singleton pattern
         /// <summary>
         /// Holds the instance that GetProfile hands out. The public constructor still allows other
         /// instances, each with its own filter state.
         /// </summary>
         private static BIL100 MyProfile;
         public BIL100()
        {

        }
        /// <summary>
        /// Creates the shared instance on first use. Because the filter fields live on the
        /// instance, every caller of GetProfile sees the filters last set by any other caller.
        /// </summary>
        public static BIL100 GetProfile()
        {
            if (MyProfile == null)  //懶--建構子只允許被呼叫一遍
            {
                MyProfile = new BIL100();
            }
            return MyProfile;
        }
        #endregion


        /// <summary>
        /// Builds two filtered SELECTs from the current filter fields, fills them into a new
        /// DataSet as AccBilling and AccBillingDetail, then links the two tables. Every call runs
        /// fresh queries and returns a new DataSet.
        /// </summary>
        public override DataSet CreateDataSet()
        {
            DataSet myDataSet = new DataSet();
            System.Text.StringBuilder sbSQL = new StringBuilder();
            sbSQL.Remove(0, sbSQL.Length);
            // Bank is joined twice. Alias a gives the bill's own bank, and alias b gives the bank
            // of the chosen bank account, renamed AcBankID and AcBNM so the two sets of columns do
            // not clash.
            sbSQL.Append(" select AccBilling.*,Customer.CustomerID,Customer.CustomerAttribName,Supplier.SupplierID,Supplier.SupplierAttribName,a.BankID,a.BankAttribName,Department.DepNo,Department.DepName,");
            // SysUserIDName is the user's name followed by the id in parentheses. In SQLite, ||
            // yields NULL when either side is NULL, so a bill whose SysUser has no AccUsers row
            // gets NULL here.
            sbSQL.Append(" b.BankID as AcBankID,BankAccount.AccountID,BankAccount.AccountNo as AcNo,b.BankAttribName as AcBNM ,AccUsers.UserName,CAST(AccUsers.UserName || '(' || AccBilling.SysUser || ')' AS TEXT) as SysUserIDName");
            sbSQL.Append(" FROM AccBilling ");
            sbSQL.Append(" LEFT  OUTER JOIN Department ON AccBilling.DepNo = Department.DepNo   ");
            sbSQL.Append(" LEFT  OUTER JOIN Customer ON AccBilling.CustomerID = Customer.CustomerID   ");
            sbSQL.Append(" LEFT  OUTER JOIN Supplier ON AccBilling.SupplierID = Supplier.SupplierID ");
            sbSQL.Append(" LEFT  OUTER JOIN Bank a ON AccBilling.BankID = a.BankID ");
            sbSQL.Append(" LEFT  OUTER JOIN BankAccount ON AccBilling.AccountID = BankAccount.AccountID ");
            sbSQL.Append(" LEFT  OUTER JOIN Bank b ON BankAccount.BankID = b.BankID  ");
            sbSQL.Append(" LEFT  OUTER JOIN AccUsers ON AccBilling.SysUser = AccUsers.UserID ");
            // Each condition is paired with OR @param = '', so an empty filter value disables that
            // condition instead of matching nothing.
            sbSQL.Append(" WHERE (Type =@Type OR @Type = '')");
            sbSQL.Append(" And (AccBilling.BillingID>=@BegID OR @BegID='') ");
            sbSQL.Append(" And (AccBilling.BillingID<=@EndID OR @EndID='')");
            sbSQL.Append(" AND (BillingDate >=@BegDate OR @BegDate='') And (BillingDate <=@EndDate OR @EndDate='') ");
            if (mVoid == false) { sbSQL.Append(" AND IsVoid ='0' "); }
            sbSQL.Append(" ORDER BY BillingDate DESC;");

            // Because the adapter is built from a connection string, it opens and closes its own
            // connection during Fill.
            sdaMaster = new SQLiteDataAdapter(sbSQL.ToString(), this.ConnectionString);
            sdaMaster.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
            sdaMaster.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
            // Dates are sent as DateTime values parsed from the stored strings. A string that
            // DateTime.Parse cannot read throws FormatException here, and CreateDataSet does not
            // catch it.
            sdaMaster.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
            sdaMaster.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
            sdaMaster.SelectCommand.Parameters.AddWithValue("@Type", mStrType);
            sdaMaster.Fill(myDataSet, MasterTableName);

            sbSQL.Remove(0, sbSQL.Length);
            sbSQL.Append("SELECT AccBillingDetail.Type,AccBillingDetail.BillingID,MoveDate,VoucherID,AccBillingDetail.Notes,Kind,AccBillingDetail.SysUser, AccBillingDetail.SysDate ,AccUsers.UserName,AccBilling.Standard, ");
            // The CASE maps Kind codes '1' to '5' to text labels in MoveKind. There is no ELSE
            // branch, so any other code yields NULL.
            sbSQL.Append(" case Kind ");
            sbSQL.Append("  when '1' then '未兌' ");
            sbSQL.Append("  when '2' then '託收' ");
            sbSQL.Append("  when '3' then '兌現' ");
            sbSQL.Append("  when '4' then '退票' ");
            sbSQL.Append("  when '5' then '轉付' end AS MoveKind");
            sbSQL.Append(" FROM AccBillingDetail ");
            // The inner join to AccBilling lets this query repeat the master filters. It therefore
            // returns movements only for bills that the master query also loaded.
            sbSQL.Append(" INNER JOIN AccBilling ON AccBilling.Type = AccBillingDetail.Type");
            sbSQL.Append(" AND AccBilling.BillingID = AccBillingDetail.BillingID ");
            sbSQL.Append(" LEFT  OUTER JOIN AccUsers ON AccBillingDetail.SysUser = AccUsers.UserID  ");
            sbSQL.Append(" WHERE (AccBilling.Type =@Type OR @Type = '')");
            sbSQL.Append(" And (AccBilling.BillingID>=@BegID OR @BegID='')");
            sbSQL.Append(" And (AccBilling.BillingID<=@EndID OR @EndID='' )");
            sbSQL.Append(" AND (AccBilling.BillingDate >=@BegDate OR @BegDate='') And (AccBilling.BillingDate <=@EndDate OR @EndDate='')");
            if (mVoid == false) { sbSQL.Append(" AND AccBilling.IsVoid ='0' "); }
            sbSQL.Append(" ORDER BY AccBillingDetail.BillingID,Kind;");

            sdaDetail = new SQLiteDataAdapter(sbSQL.ToString(), this.ConnectionString);
            sdaDetail.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
            sdaDetail.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
            sdaDetail.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(mstrBegDate));
            sdaDetail.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(mstrEndDate));
            sdaDetail.SelectCommand.Parameters.AddWithValue("@Type", mStrType);
            sdaDetail.Fill(myDataSet, DetailTableName);

            DataTable parentTable = myDataSet.Tables[MasterTableName];
            DataTable childTable = myDataSet.Tables[DetailTableName];

            DataColumn columnParent1 = parentTable.Columns["Type"];
            DataColumn columnParent2 = parentTable.Columns["BillingID"];
            DataColumn columnChild1 = childTable.Columns["Type"];
            DataColumn columnChild2 = childTable.Columns["BillingID"];
            // The constraint is added after both fills, and adding it checks the rows already
            // loaded. Every detail row must have a parent with the same Type and BillingID, which
            // the matching filters keep true. The cascade rules make deleting or rekeying a master
            // row in the DataSet do the same to its detail rows.
            ForeignKeyConstraint fkcDetail = new ForeignKeyConstraint("MasterDetail", new DataColumn[] { columnParent1, columnParent2 }, new DataColumn[] { columnChild1, columnChild2 });
            childTable.Constraints.Add(fkcDetail);
            // With AcceptRejectRule.None, calling AcceptChanges or RejectChanges on a master row
            // does not pass down to its detail rows.
            fkcDetail.AcceptRejectRule = AcceptRejectRule.None;
            fkcDetail.DeleteRule = Rule.Cascade;
            fkcDetail.UpdateRule = Rule.Cascade;

            // createConstraints is false because the constraint above already exists. The relation
            // only adds parent and child navigation, such as GetChildRows.
            DataRelation MDRelation = new DataRelation("MasterDetail", new DataColumn[] { columnParent1, columnParent2 }, new DataColumn[] { columnChild1, columnChild2 }, false);
            myDataSet.Relations.Add(MDRelation);
            //在Private Function CreateDataSet()中呼叫。
            //這行是為了要在CreateDataSet中回傳Detail的資訊，
            //在畫面部份不使用DataTable，而使用DataRelation的利用
            //在畫面部份的細部會用到。
            sdaDetail.Fill(myDataSet, "AccBilling.MasterDetail");
            // Disposing the adapters leaves the filled DataSet intact, since it keeps its own copy
            // of the rows.
            sdaMaster.Dispose();
            sdaDetail.Dispose();
            return myDataSet;
        }

        /// <summary>
        /// 庫存票據新增，回傳True/False新增是否成功。
        /// </summary>
        /// <param name="inDS">新增時要更新資料庫資料的原始DataSet檔</param>
        public override bool RunAddData(DataSet inDS)
        {
            // The flag starts as true, so the duplicate branch and each catch must set it to false
            // explicitly. The voucher branch leaves it true.
            bool blnRst = true;
            try
            {
                // Only the first AccBilling row is used. If the table is empty, Rows[0] throws,
                // and the outer catch records the message and returns false.
                System.Data.DataRow drData = inDS.Tables[MasterTableName].Rows[0];
                System.Data.DataSet ds = new System.Data.DataSet();

                if (drData != null)
                {
                    //全文檢查用字串,檢查重複字。
                    if (!CheckDuplicate(drData["BillingID"].ToString()))
                    {
                        // A false result from CheckDuplicate means the BillingID is already in
                        // use. This check runs before the connection below is opened, so it is not
                        // part of the insert's transaction.
                        SetErrorMsg("票據號碼輸入重覆!");
                        blnRst = false;
                    }
                    else
                    {
                        using (SQLiteConnection cnn = new SQLiteConnection(ConnectionString))
                        {
                            using (SQLiteCommand cmdSQL = new SQLiteCommand())
                            {
                                cmdSQL.Connection = cnn;
                                cnn.Open();
                                // Runs on the open connection before BeginTransaction, using the
                                // same command that all later statements reuse.
                                SetSQLitePRAGMA(cmdSQL);
                                using (SQLiteTransaction trans = cnn.BeginTransaction())
                                {
                                    // Every statement must go through cmdSQL to stay inside this
                                    // transaction, and that is why objBIL000 and objHel are handed
                                    // cmdSQL rather than a connection string.
                                    cmdSQL.Transaction = trans;
                                    try
                                    {
                                        //新增本檔
                                        System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();
                                        StringBuilder sbtemp = new StringBuilder();
                                        sbSQL.Append("INSERT INTO AccBilling(Type,BillingID,BillingDate,Standard,CustomerID,SupplierID,AccountID,BankID,AccountNo,DueDate,Amount,DepNo,BillingKind,PreCashDay,Status,Notes,SysUser,SysDate,TrunVou,IsVoid)");
                                        sbSQL.Append(" VALUES (@Type,@BillingID,@BillingDate,@Standard,@CustomerID,@SupplierID,@AccountID,@BankID,@AccountNo,@DueDate,@Amount,@DepNo,@BillingKind,@PreCashDay,@Status,@Notes,@SysUser,@SysDate,@TrunVou,@IsVoid) ");
                                        cmdSQL.CommandText = sbSQL.ToString();
                                        cmdSQL.Parameters.AddWithValue("@Type", drData["Type"]);
                                        cmdSQL.Parameters.AddWithValue("@BillingID", drData["BillingID"]);
                                        // Dates pass through Convert.ToDateTime, so a DBNull or
                                        // unreadable date column throws and the whole insert rolls
                                        // back.
                                        cmdSQL.Parameters.AddWithValue("@BillingDate", Convert.ToDateTime(drData["BillingDate"]));
                                        cmdSQL.Parameters.AddWithValue("@CustomerID", drData["CustomerID"]);
                                        cmdSQL.Parameters.AddWithValue("@SupplierID", drData["SupplierID"]);
                                        cmdSQL.Parameters.AddWithValue("@AccountID", drData["AccountID"]);
                                        cmdSQL.Parameters.AddWithValue("@BankID", drData["BankID"]);
                                        cmdSQL.Parameters.AddWithValue("@AccountNo", drData["AccountNo"]);
                                        cmdSQL.Parameters.AddWithValue("@DueDate", Convert.ToDateTime(drData["DueDate"]));
                                        cmdSQL.Parameters.AddWithValue("@Amount", drData["Amount"]);
                                        cmdSQL.Parameters.AddWithValue("@DepNo", drData["DepNo"]);
                                        cmdSQL.Parameters.AddWithValue("@BillingKind", drData["BillingKind"]);
                                        cmdSQL.Parameters.AddWithValue("@PreCashDay", Convert.ToDateTime(drData["PreCashDay"]));
                                        cmdSQL.Parameters.AddWithValue("@Status", drData["Status"]);
                                        cmdSQL.Parameters.AddWithValue("@Notes", drData["Notes"]);
                                        cmdSQL.Parameters.AddWithValue("@SysUser", drData["SysUser"]);
                                        cmdSQL.Parameters.AddWithValue("@SysDate", Convert.ToDateTime(drData["SysDate"]));
                                        cmdSQL.Parameters.AddWithValue("@TrunVou", drData["TrunVou"]);
                                        cmdSQL.Parameters.AddWithValue("@Standard", drData["Standard"]);
                                        // New bills are always stored as not voided, whatever
                                        // IsVoid holds in the passed row.
                                        cmdSQL.Parameters.AddWithValue("@IsVoid", false);
                                        cmdSQL.ExecuteNonQuery();

                                        //新增單檔
                                        sbtemp.Remove(0, sbtemp.Length);
                                        // Clearing is needed because the command still holds the
                                        // twenty master parameters, and the detail insert reuses
                                        // cmdSQL with its own set.
                                        cmdSQL.Parameters.Clear();
                                        sbtemp.Append("INSERT INTO AccBillingDetail(Type,BillingID,Kind,MoveDate,Notes,SysUser,SysDate) ");
                                        sbtemp.Append(" VALUES (@Type,@BillingID,@Kind,@MoveDate,@Notes,@SysUser,@SysDate) ");
                                        cmdSQL.CommandText = sbtemp.ToString();
                                        cmdSQL.Parameters.AddWithValue("@Type", drData["Type"]);
                                        cmdSQL.Parameters.AddWithValue("@BillingID", drData["BillingID"]);
                                        // The first movement row takes its Kind from the bill's
                                        // BillingKind and its MoveDate from BillingDate. A new
                                        // bill therefore starts with exactly one movement
                                        // recording its starting state.
                                        cmdSQL.Parameters.AddWithValue("@Kind", drData["BillingKind"]);
                                        cmdSQL.Parameters.AddWithValue("@MoveDate", Convert.ToDateTime(drData["BillingDate"]));
                                        cmdSQL.Parameters.AddWithValue("@Notes", drData["Notes"]);
                                        cmdSQL.Parameters.AddWithValue("@SysUser", drData["SysUser"]);
                                        cmdSQL.Parameters.AddWithValue("@SysDate", Convert.ToDateTime(drData["SysDate"]));
                                        cmdSQL.ExecuteNonQuery();
                                        sbtemp.Remove(0, sbtemp.Length);
                                        //選取產生傳票需先轉檔可以轉到AccBilling
                                        if (strchkTrunVou)
                                        {
                                            // DataType and DataID are set on the shared objBIL000
                                            // before autoBillingVou is called. Because it is
                                            // handed cmdSQL, the voucher work commits or rolls
                                            // back together with the bill.
                                            objBIL000.DataType = drData["Type"].ToString();
                                            objBIL000.DataID = drData["BillingID"].ToString();
                                            objBIL000.autoBillingVou(cmdSQL);
                                            blnRst = true;
                                        }
                                        trans.Commit();
                                        cnn.Close();
                                    }
                                    catch (Exception e1)
                                    {
                                        // Any failure here, including one from autoBillingVou,
                                        // rolls back both inserts.
                                        blnRst = false;
                                        SetErrorMsg(e1.Message.ToString());
                                        trans.Rollback();
                                        
                                    }
                                    finally
                                    {
                                        // These calls run in addition to the using blocks. Closing
                                        // a connection that is already closed does nothing, so the
                                        // repeated Close after Commit is harmless.
                                        trans.Dispose();
                                        cmdSQL.Dispose();
                                        cnn.Close();
                                    }
                                }

                            }
                        }
                    }
                }
                else
                {
                    blnRst = false;
                }
            }
            catch (Exception e1)
            {
                SetErrorMsg(e1.Message.ToString());
                blnRst = false;
            }
            return blnRst;
        }
        /// <summary>
        /// 票據，刪除部份
        /// </summary>
        public override bool RunDeleteData(DataSet inDS)
        {
            // Deletes the bill by Type and BillingID, then issues one DELETE for each movement
            // listed in the passed AccBillingDetail table. It returns true only after the commit.
            bool blnRst = false;
            try
            {
                System.Data.DataRow drData = inDS.Tables[MasterTableName].Rows[0];
                if (drData != null)
                {
                    using (SQLiteConnection cnn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand cmdSQL = new SQLiteCommand())
                        {
                            cmdSQL.Connection = cnn;
                            cnn.Open();
                            SetSQLitePRAGMA(cmdSQL);
                            using (SQLiteTransaction trans = cnn.BeginTransaction())
                            {
                                cmdSQL.Transaction = trans;
                                try
                                {
                                    //刪除本檔
                                    StringBuilder sbSQL = new StringBuilder();
                                    sbSQL.Remove(0, sbSQL.Length);
                                    sbSQL.Append("DELETE FROM AccBilling Where Type = @Type AND BillingID = @BillingID");
                                    cmdSQL.CommandText = sbSQL.ToString();
                                    cmdSQL.Parameters.AddWithValue("@Type", drData["Type"]);
                                    cmdSQL.Parameters.AddWithValue("@BillingID", drData["BillingID"]);
                                    cmdSQL.ExecuteNonQuery();
                                    sbSQL.Remove(0, sbSQL.Length);
                                    //刪除單檔
                                    foreach (DataRow drDetail in inDS.Tables[DetailTableName].Rows)
                                    {
                                        // Clear runs first on every pass because the command still
                                        // carries the previous statement's parameters.
                                        // AccBillingDetail_Void was also handed this same command
                                        // on the last pass.
                                        cmdSQL.Parameters.Clear();
                                        sbSQL.Append("DELETE FROM AccBillingDetail Where Type = @Type AND BillingID = @BillingID AND Kind = @Kind");
                                        cmdSQL.CommandText = sbSQL.ToString();
                                        cmdSQL.Parameters.AddWithValue("@Type", drDetail["Type"]);
                                        cmdSQL.Parameters.AddWithValue("@BillingID", drDetail["BillingID"]);
                                        cmdSQL.Parameters.AddWithValue("@Kind", drDetail["Kind"]);
                                        cmdSQL.ExecuteNonQuery();
                                        // The builder must be reset after each pass. Without it,
                                        // the next Append adds a second DELETE to the same text,
                                        // so two detail rows would leave one command holding two
                                        // DELETE statements.
                                        sbSQL.Remove(0, sbSQL.Length);

                                        // For a Kind "3" movement the helper receives the master
                                        // row, not the detail row, and runs after that movement's
                                        // row has been deleted.
                                        if(drDetail["Kind"].ToString() == "3") 
                                        {
                                            objHel.AccBillingDetail_Void(cmdSQL, drData);
                                        }
                                    }

                                    trans.Commit();
                                    cnn.Close();
                                    blnRst = true;
                                }
                                catch (Exception e1)
                                {
                                    blnRst = false;
                                    SetErrorMsg(e1.Message);
                                    trans.Rollback();

                                }
                                finally
                                {
                                    trans.Dispose();
                                    cmdSQL.Dispose();
                                    cnn.Close();
                                }
                            }
                        }

                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e1)
            {
                SetErrorMsg(e1.Message.ToString());
                return false;
            }
            return blnRst;
        }

        /// <summary>
        /// 庫存票據的修改，回傳True/False修改是否成功。
        /// </summary>
        /// <param name="inDS">修改時要更新資料庫資料的原始DataSet檔</param>
        public override bool RunUpdateData(DataSet inDS)
        {
            // Updates the master row in place, with Type and BillingID as the key. Standard,
            // TrunVou and IsVoid are not in the SET list and keep their stored values.
            bool blnRst = false;
            try
            {
                System.Data.DataRow drData = inDS.Tables[MasterTableName].Rows[0];

                if (drData != null)
                {
                    string strAmount = "";
                    using (SQLiteConnection cnn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand cmdSQL = new SQLiteCommand())
                        {
                            cmdSQL.Connection = cnn;
                            cnn.Open();
                            SetSQLitePRAGMA(cmdSQL);
                            using (SQLiteTransaction trans = cnn.BeginTransaction())
                            {
                                cmdSQL.Transaction = trans;
                                try
                                {
                                    //抓票據原金額
                                    StringBuilder SQLTxt1 = new StringBuilder();
                                    SQLTxt1.Remove(0, SQLTxt1.Length);
                                    // The stored Amount is read before the UPDATE overwrites it
                                    // and is later passed to AccDataHelper as the old amount. If
                                    // no bill matches, ExecuteScalar returns null, ToString
                                    // throws, and the method rolls back and returns false before
                                    // any update.
                                    SQLTxt1.Append("SELECT Amount FROM AccBilling WHERE BillingID=@BillingID AND Type=@Type");
                                    cmdSQL.CommandText = SQLTxt1.ToString();
                                    cmdSQL.Parameters.AddWithValue("@BillingID", drData["BillingID"]);
                                    cmdSQL.Parameters.AddWithValue("@Type", drData["Type"]);
                                    strAmount = cmdSQL.ExecuteScalar().ToString();
                                    cmdSQL.Parameters.Clear();

                                    SQLTxt1.Remove(0, SQLTxt1.Length);
                                    SQLTxt1.Append("UPDATE AccBilling set ");
                                    SQLTxt1.Append("BillingDate=@BillingDate,CustomerID=@CustomerID,SupplierID=@SupplierID,AccountID=@AccountID,BankID=@BankID,AccountNo=@AccountNo,DueDate=@DueDate,Amount=@Amount,DepNo=@DepNo,BillingKind=@BillingKind,PreCashDay=@PreCashDay,Status=@Status,Notes=@Notes,SysUser=@SysUser,SysDate=@SysDate ");
                                    // @oldType and @oldID come from the same row as the new
                                    // values, so this method never changes a bill's key.
                                    SQLTxt1.Append(" Where Type = @oldType AND BillingID = @oldID");
                                    cmdSQL.CommandText = SQLTxt1.ToString();
                                    cmdSQL.Parameters.AddWithValue("@oldType", drData["Type"]);
                                    cmdSQL.Parameters.AddWithValue("@oldID", drData["BillingID"]);
                                    // Unlike RunAddData, these values are bound exactly as they
                                    // come from the row, without Convert.ToDateTime.
                                    cmdSQL.Parameters.AddWithValue("@BillingDate", drData["BillingDate"]);
                                    cmdSQL.Parameters.AddWithValue("@CustomerID", drData["CustomerID"]);
                                    cmdSQL.Parameters.AddWithValue("@SupplierID", drData["SupplierID"]);
                                    cmdSQL.Parameters.AddWithValue("@AccountID", drData["AccountID"]);
                                    cmdSQL.Parameters.AddWithValue("@BankID", drData["BankID"]);
                                    cmdSQL.Parameters.AddWithValue("@AccountNo", drData["AccountNo"]);
                                    cmdSQL.Parameters.AddWithValue("@DueDate", drData["DueDate"]);
                                    cmdSQL.Parameters.AddWithValue("@Amount", drData["Amount"]);
                                    cmdSQL.Parameters.AddWithValue("@DepNo", drData["DepNo"]);
                                    cmdSQL.Parameters.AddWithValue("@BillingKind", drData["BillingKind"]);
                                    cmdSQL.Parameters.AddWithValue("@PreCashDay", drData["PreCashDay"]);
                                    cmdSQL.Parameters.AddWithValue("@Status", drData["Status"]);
                                    cmdSQL.Parameters.AddWithValue("@Notes", drData["Notes"]);
                                    cmdSQL.Parameters.AddWithValue("@SysUser", drData["SysUser"]);
                                    cmdSQL.Parameters.AddWithValue("@SysDate", drData["SysDate"]);
                                    cmdSQL.ExecuteNonQuery();
                                    cmdSQL.Parameters.Clear();

                                // BillingKind is tested on the passed row after the UPDATE. Only
                                // when it is "3" does AccBillingDetail_Update receive the row
                                // together with the old amount.
                                if (drData["BillingKind"].ToString() == "3")  //修改收票狀態到帳兌現時
                                {
                                    objHel.AccBillingDetail_Update(cmdSQL, drData, strAmount);
                                }
                                trans.Commit();
                                cnn.Close();
                                blnRst = true;
                            }
                            catch (System.Data.SQLite.SQLiteException sqlex)
                            {
                                // SQLite errors and all other errors are handled the same way:
                                // both roll back and record the message.
                                blnRst = false;
                                SetErrorMsg(sqlex.Message);
                                trans.Rollback();
                            }
                            catch (Exception e1)
                            {
                                blnRst = false;
                                SetErrorMsg(e1.Message);
                                trans.Rollback();

                            }
                            finally
                            {
                                trans.Dispose();
                                cmdSQL.Dispose();
                                cnn.Close();
                            }
                            }
                            }
                        }
                        

                }
                else
                {
                    return false;
                }
            }
            catch (Exception e1)
            {
                // Errors raised before the transaction, such as a missing first row or a failed
                // Open, get the suffix #0007 on their message.
                SetErrorMsg(e1.Message.ToString() + "#0007");
                return false;
            }
            return blnRst;
        }
        /// <summary>
        ///票據的作廢。
        /// </summary>
        public override bool RunVoidData(DataSet inDS)
        {
            // Marks the bill as voided instead of deleting it, and records VoidUserID and VoidDate
            // taken from the passed row.
            bool blnRst = false;
            try
            {
                System.Data.DataRow drData = inDS.Tables[MasterTableName].Rows[0];
                if (drData != null)
                {
                    using (SQLiteConnection cnn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand cmdSQL = new SQLiteCommand())
                        {
                            cmdSQL.Connection = cnn;
                            cnn.Open();
                            using (SQLiteTransaction trans = cnn.BeginTransaction())
                            {
                                cmdSQL.Transaction = trans;
                                try
                                {
                                    StringBuilder sbSQL = new StringBuilder();
                                    sbSQL.Remove(0, sbSQL.Length);
                                    // The void check looks up IsVoid by BillingID only.
                                    // Convert.ToBoolean turns a null result, as when no row
                                    // matches, into false, so the void goes ahead.
                                    sbSQL.Append("SELECT IsVoid FROM AccBilling WHERE BillingID =@BillingID ");
                                    cmdSQL.CommandText = sbSQL.ToString();
                                    cmdSQL.Parameters.Clear();
                                    cmdSQL.Parameters.AddWithValue("@BillingID", drData["BillingID"]);

                                    if (Convert.ToBoolean(cmdSQL.ExecuteScalar()))
                                    {
                                        // Throwing here lands in the catch below, which rolls back
                                        // and records this message, and the method then returns
                                        // false.
                                        throw new Exception("此票據已作廢，請重整取得最新資訊");
                                    }
                                    sbSQL.Remove(0, sbSQL.Length);
                                    sbSQL.Append("UPDATE  AccBilling Set IsVoid=1,VoidUserID=@VoidUserID,VoidDate=@VoidDate Where Type = @Type AND BillingID = @BillingID");
                                    cmdSQL.CommandText = sbSQL.ToString();
                                    cmdSQL.Parameters.Clear();
                                    cmdSQL.Parameters.AddWithValue("@VoidUserID", drData["VoidUserID"]);
                                    cmdSQL.Parameters.AddWithValue("@VoidDate", drData["VoidDate"]);
                                    cmdSQL.Parameters.AddWithValue("@Type", drData["Type"]);
                                    cmdSQL.Parameters.AddWithValue("@BillingID", drData["BillingID"]);
                                    cmdSQL.ExecuteNonQuery();
                                    sbSQL.Remove(0, sbSQL.Length);
                                    // Each Kind "3" movement in the passed detail table triggers
                                    // one AccBillingDetail_Void call with the master row, so two
                                    // such rows mean two calls.
                                    foreach (DataRow drDetail in inDS.Tables[DetailTableName].Rows)
                                    {
                                        if (drDetail["Kind"].ToString() == "3")
                                        {
                                            objHel.AccBillingDetail_Void(cmdSQL, drData);
                                        }
                                    }

                                    trans.Commit();
                                    cnn.Close();
                                    blnRst = true;
                                }
                                catch (Exception e1)
                                {
                                    blnRst = false;
                                    SetErrorMsg(e1.Message);
                                    trans.Rollback();

                                }
                                finally
                                {
                                    trans.Dispose();
                                    cmdSQL.Dispose();
                                    cnn.Close();
                                }
                            }
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e1)
            {
                SetErrorMsg(e1.Message.ToString());
                return false;
            }
            return blnRst;
        }


        /// <summary>
        /// 檢查不重複的字串.
        /// </summary>
        public override bool CheckDuplicate(string xValue)
        {
            // Delegates to objUti.RunCheckDuplicate on AccBilling. RunAddData treats a false
            // result as a repeated BillingID.
            return objUti.RunCheckDuplicate(MasterTableName, xValue);
        }


        /// <summary>
        /// 檢查BillingID、Type不得重複(稍微欠缺保護,風險)
        /// </summary>
        public bool CheckBillingID(string CurrentType, string CurrentID)
        {
            // Counts non-voided bills with this Type and BillingID, returning false when the count
            // is above zero and true otherwise. A voided bill with the same key does not block
            // reuse.
            using (SQLiteConnection Conn = new SQLiteConnection(this.ConnectionString))
            {
                SQLiteCommand objSQLCmd = new SQLiteCommand()
                {
                    CommandText = "SELECT COUNT(*) FROM AccBilling " +
                            "WHERE BillingID = @BillingID AND Type = @BillingType AND IsVoid = 0 ",
                    Connection = Conn
                };
                Conn.Open();
                objSQLCmd.Parameters.AddWithValue("@BillingType", CurrentType);
                objSQLCmd.Parameters.AddWithValue("@BillingID", CurrentID);
                if (Convert.ToInt32(objSQLCmd.ExecuteScalar()) > 0)
                    return false;
                Conn.Close();
                return true;
            }
        }

        /// <summary>
        /// 檢查交易期間是否包含會計準則變更日，yes(包含):true ，no :false。
        /// </summary>
        public bool LookupTurnStandardData( System.DateTime dtbeg, System.DateTime dtend)
        { 
            // Returns false when the period from dtbeg to dtend crosses the logged standard-change
            // day. It returns true otherwise, including when no matching change is logged.
            using(SQLiteConnection Conn = new SQLiteConnection(this.ConnectionString))
            {
            using (SQLiteCommand objSQLCmd = new SQLiteCommand())
            {
                System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();
                // LIKE '%' || @AccStandard matches log notes that end with the current AccStandard
                // value. ExecuteScalar takes DoneAccYear from the first matching row only.
                sbSQL.Append(@"Select DoneAccYear From CloseAccountLog where Event = '進行切換會計準則' and Note LIKE '%' || @AccStandard ");
                objSQLCmd.CommandText = sbSQL.ToString();
                objSQLCmd.Parameters.AddWithValue("@AccStandard", Convert.ToString(AccStandard));
                objSQLCmd.Connection = Conn;
                Conn.Open();
                object DoneAccYear = objSQLCmd.ExecuteScalar();
                Conn.Close();
                if ((DoneAccYear != null) && (DoneAccYear != System.DBNull.Value))
                {
                    // The change day is built from DoneAccYear and the accMon parameter. With
                    // DoneAccYear Y and accMon M, it is the first day of month M in year Y.
                    DateTime dtstandard = System.Convert.ToDateTime(DoneAccYear + "/" + objUti.GetParValue("accMon") + "/01");

                    // A period crosses the change day when it starts before that day and ends on
                    // or after it. Starting one day earlier and ending on the day gives false,
                    // while starting on the day itself gives true.
                    if ((System.DateTime.Compare(dtbeg, dtstandard) < 0) &&
                           (System.DateTime.Compare(dtend, dtstandard) >= 0))
                        return false;//包含

                    return true;//不包含
                }
                return true;//沒切換過
                }       
        }
        }

        /// <summary>
        /// 回傳進行會計準則日期。
        /// </summary>
        public DataSet GetTurnStandardData()
        {
            // Returns every standard-change log row, newest Time first, in a table named
            // TrunStandardLog, and passes any exception back to the caller.
            DataSet ds = new DataSet();
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                SQLiteConnection Conn = new SQLiteConnection(this.ConnectionString);
                cmd.CommandText = @"SELECT * FROM CloseAccountLog WHERE Event='進行切換會計準則' Order By  Time DESC";
                cmd.Connection = Conn;
                cmd.Parameters.Clear();
                Conn.Open();
                // The connection is already open when Fill runs, so the adapter leaves it open and
                // the Close below shuts it.
                using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                {
                    da.Fill(ds, "TrunStandardLog");
                }
                Conn.Close();
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }      
    }
}
