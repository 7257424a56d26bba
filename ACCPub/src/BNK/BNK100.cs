/*
 * Reads, numbers, inserts, updates, deletes and voids bank deposit and withdrawal records in
 * SQLite tables whose names end in an accounting-standard suffix such as GAAP, EAS or IFRS. The
 * standard-switch rows in CloseAccountLog decide which suffix applies. CreateDataSet splits a
 * query range at a switch date and combines old- and new-standard results, and RunAddData picks
 * the target table by comparing the fund date with each switch's CloseDate. Set the filter
 * properties (BegID, EndID, BegDate, EndDate, Type, Void) before calling CreateDataSet or
 * PrintDataSet, because both read the backing fields directly. RunAddData inserts the record, can
 * generate a two-line voucher and adjusts BankAccount.EndBalance, all in one transaction, and
 * leaves the chosen suffix in accstandard and the voucher number in VouID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using com.jalroNex.IFComponents.IFMessageBox;

using System.Data.SQLite;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web;
using ACCDAL.ProcessDAL;
using ACCDAL;
using ACCBLL;
using ACCPub.VOU;

namespace ACCPub.BNK
{ 
    ///<summary>
    ///BNK(銀行存提款作業類別) 此類別在於進行資料存取之封裝.
    ///</summary>
    public class BNK100 : DALBase
    {
        private string mStrBegID = "";
        private string mStrEndID = "";
        /// <summary>
        /// The defaults cover the widest range the parser allows, from 1/1 of Parser.MinDateYear to
        /// 12/31 of Parser.MaxDateYear, so queries run before BegDate or EndDate is set still cover
        /// every year.
        /// </summary>
        private string mstrBegDate = ACCBLL.Parser.MinDateYear.ToString()+"/1/1";
        private string mstrEndDate = ACCBLL.Parser.MaxDateYear.ToString()+"/12/31";
        private string mStrType = "";
        /// <summary>
        /// _strcurrentstandard is the table suffix (GAAP, EAS or IFRS) that RunAddData writes to;
        /// RunAddData clears it at the start of each add, then a log row or the AccStandard
        /// fallback sets it.
        /// </summary>
        private string _strDataType = "", _strDataID = "", _strVouID = "", _strFundID = "", _strcurrentstandard = "";
        /// <summary>
        /// Optional override for the table suffix PrintDataSet reads. While it is empty,
        /// AccStandardForReport falls back to AccStandard.
        /// </summary>
        private string mAccStandardForReport = "";

        
        private SqlDataAdapter sdaBNK100;
        /// <summary>
        /// BankFund_Update and BankAccountBal on this helper receive the transaction-bound command
        /// in RunUpdateData, RunDeleteData and RunVoidData.
        /// </summary>
        private AccDataHelper objaccDataHelper = new AccDataHelper();

        /// <summary>
        /// Shared Utility used for GetParValue lookups and for CheckDuplicate. AddID and the
        /// voucher loops create their own Utility instances instead.
        /// </summary>
        private ACCDAL.Utility objUti = new ACCDAL.Utility();
        private String upTableName = "BankFund";

        /// <summary>
        /// While this is false, each listing query adds an IsVoid='0' filter, so voided records are
        /// left out. Setting Void to true keeps them in the results.
        /// </summary>
        private bool mVoid = false;

        /// <summary>
        /// Write-only lower FundID bound for CreateDataSet and PrintDataSet. There is no getter.
        /// </summary>
        public string BegID
        {
            set { mStrBegID = value; }            
        }
        public string EndID
        {
            set
            {
                if (value == null || value == "")
                {
                    mStrEndID = "";
                }
                else
                {
                    mStrEndID = value;
                }
            }
        }
        /// <summary>
        /// Stores the parser's normalized form of the input. The getter returns that stored string,
        /// which CreateDataSet's fallback branch converts back with Convert.ToDateTime.
        /// </summary>
        public string BegDate
        {
            set
            {
                // A parse failure only shows a message and does not throw; the field keeps its
                // previous value.
                if (!Parser.ParseStringToMinDateString(value, ref mstrBegDate))
                {
                    IFMessage.Show("於轉換起始日期失敗: " + ACCBLL.Parser.LastErrorMessage, "訊息");
                }
            }
            get
            {return mstrBegDate;}
        }
        public string EndDate
        {
            set
            {
                // Handled the same way as BegDate, but ParseStringToMaxDateString does the
                // parsing.
                if (!Parser.ParseStringToMaxDateString(value, ref mstrEndDate))
                {
                    IFMessage.Show("於轉換結束日期失敗: " + ACCBLL.Parser.LastErrorMessage, "訊息");
                }
            }
            get
            {
                return mstrEndDate;
            }
        }
        public string Type
        {
            set { mStrType = value; }
            
        }

        /// <summary>
        /// Public backing field of chkTrunVou. Writing either one changes the same flag.
        /// </summary>
        public bool strchkTrunVou;
        /// <summary>
        /// RunAddData reads this flag. When it is true, the row's DepNo, ItemID and VoucherID are
        /// stored and a two-line voucher is generated. When it is false, those three columns are
        /// stored as empty strings and no voucher is made.
        /// </summary>
        public bool chkTrunVou
        {
            get
            {
                return strchkTrunVou;
            }
            set { strchkTrunVou = value; }
        }

        /// <summary>
        /// RunAddData sets DataType and DataID to the new row's Type and FundID before building the
        /// voucher. autoBillingVou reads both to find its fund row, so a caller must set them
        /// before calling it.
        /// </summary>
        public string DataType {
            get { return _strDataType; }
            set { _strDataType = value; }
        }
        public string DataID
        {
            get { return _strDataID; }
            set { _strDataID = value; }
        }
        
        /// <summary>
        /// Write-only switch for mVoid.
        /// </summary>
        public bool Void
        { set { mVoid = value; } }

        /// <summary>
        /// RunAddData sets this to the last voucher number it generated. It is left unchanged when
        /// chkTrunVou is false.
        /// </summary>
        public string VouID {
            get { return _strVouID; }
            set { _strVouID = value; }
        }
        /// <summary>
        /// RunAddData writes the row's FundID here after AddID has filled an empty one, so the
        /// caller can read the number that was actually stored.
        /// </summary>
        public string FundID {
            get { return _strFundID; }
            set { _strFundID = value; }
        }

        //為了切換後轉傳票時將準則區分別出來
        public string accstandard
        {
            get { return _strcurrentstandard; }
            set { _strcurrentstandard = value; }
        }

        // 取得財報所需的會計準則
        public string AccStandardForReport
        {
            // While no override is stored, every read returns AccStandard's current value, so this
            // property follows later changes to AccStandard.
            get
            {
                if (mAccStandardForReport == "")
                    return this.AccStandard;
                else
                    return mAccStandardForReport;
            }
            set
            {
                // Assigning an empty string stores AccStandard's value at that moment, which stops
                // later AccStandard changes from showing through. For example, with AccStandard
                // "IFRS", setting "" stores "IFRS", and the getter keeps returning "IFRS" even
                // after AccStandard changes.
                mAccStandardForReport = (value == "") ? this.AccStandard : value;
            }
        }


        /// <summary>
        /// Returns a DataSet holding one "BankFund" table, filtered by the stored bounds. It first
        /// reads every standard switch from CloseAccountLog. For each switch dated inside the
        /// range, a UNION query reads the old-standard table up to the switch date and the
        /// new-standard table from that date on, filling BankFund1, BankFund2 and so on. When no
        /// switch splits the range, one table is chosen and queried directly. The split results are
        /// then copied or merged into the returned set.
        /// </summary>
        public override DataSet CreateDataSet()
        {
            DataSet dsRPT = new DataSet();

            DataSet dsRPT2 = new DataSet();

            StringBuilder SQL = new StringBuilder();

            DataSet dsTmp = new DataSet();
            SQLiteDataAdapter sda = new SQLiteDataAdapter(); //事件記錄
            // Counts the switches that split the range. The count also numbers the intermediate
            // tables, so the first split fills BankFund1 and the second fills BankFund2.
            int iFundCount = 0;

            try
            {
                SQL.Remove(0, SQL.Length);
                // Only standard-switch rows are read. Each one supplies DoneAccYear, StartYear, an
                // optional CloseDate, and both table suffixes inside Note.
                SQL.Append("SELECT * FROM CloseAccountLog WHERE Event='進行切換會計準則'");
                SQLiteDataAdapter sdaLog = new SQLiteDataAdapter(SQL.ToString(), this.ConnectionString);
                sdaLog.Fill(dsTmp, "TrunStandardLog");
                sdaLog.Dispose();

                foreach (DataRow dr in dsTmp.Tables["TrunStandardLog"].Rows)
                {                    
                    // The switch date is the first day of the accMon month in the switch year. For
                    // example, DoneAccYear Y with accMon M gives Y/M/01.
                    DateTime mChgDate = System.Convert.ToDateTime(dr["DoneAccYear"].ToString() + "/" + objUti.GetParValue("accMon")+"/01");
                    DateTime mBegDate = System.Convert.ToDateTime(DateTime.Parse(mstrBegDate));
                    DateTime mEndDate = System.Convert.ToDateTime(DateTime.Parse(mstrEndDate));
                    // Note is split around the two-character marker 轉換: the text before it is the
                    // old table suffix and the text after it is the new one, so "GAAP轉換IFRS" gives
                    // "GAAP" and "IFRS". A Note without the marker makes IndexOf return -1,
                    // Substring then throws, and the catch below rethrows the error.
                    string msOldStandard = dr["Note"].ToString().Substring(0, dr["Note"].ToString().IndexOf("轉換"));
                    string mNewStandard = dr["Note"].ToString().Substring(dr["Note"].ToString().IndexOf("轉換") + 2);

                    
                    // A switch counts only when the range starts strictly before the switch date
                    // and ends on or after it. A range that starts exactly on the switch date goes
                    // to the fallback branch instead.
                    if ((DateTime.Compare(mBegDate, mChgDate) < 0) && (DateTime.Compare(mEndDate, mChgDate) >= 0))
                    {
                        // The count is raised before the table name is built, so the first split
                        // is named BankFund1, not BankFund0.
                        iFundCount++;
                        SQL.Remove(0, SQL.Length);
                        // Table names cannot be SQL parameters, so the suffix is concatenated into
                        // the text. The literal Standard column tags each row with its source
                        // suffix, which RunDeleteData, RunUpdateData and RunVoidData later read to
                        // address the right table.
                        SQL.Append("select  BankFund" + msOldStandard + ".SySDate ,BankFund" + msOldStandard + ".*,Department.DepName, A.UserName,'" + msOldStandard + "' as Standard,");
                        // SQLite's || operator concatenates, so SysUserIDName reads
                        // "UserName(SysUser)". When no AccUsers row matches, UserName is null and
                        // the whole expression becomes null.
                        SQL.Append(" BankAccount.BankID,BankAccount.AccountNo,Bank.BankAttribName,AccVoucher" + msOldStandard + ".VoucherID,AccItem" + msOldStandard + ".ItemChineseName,BankFund" + msOldStandard + ".IsVoid, BankFund" + msOldStandard + ".VoidUserID,BankFund" + msOldStandard + ".VoidDate,A.UserName||'('||BankFund" + msOldStandard + ".SysUser||')' as SysUserIDName");
                        SQL.Append(" FROM BankFund" + msOldStandard);
                        SQL.Append(" LEFT  OUTER JOIN Department ON BankFund" + msOldStandard + ".DepNo = Department.DepNo ");
                        SQL.Append(" LEFT  OUTER JOIN AccUsers A ON BankFund" + msOldStandard + ".SysUser = A.UserID ");
                        SQL.Append(" LEFT  OUTER JOIN AccUsers  B ON BankFund" + msOldStandard + ".VoidUserID = B.UserID  ");
                        SQL.Append(" LEFT  OUTER JOIN BankAccount ON BankFund" + msOldStandard + ".AccountID = BankAccount.AccountID ");
                        SQL.Append(" LEFT  OUTER JOIN Bank ON BankAccount.BankID = Bank.BankID ");
                        SQL.Append(" LEFT  OUTER JOIN AccItem" + msOldStandard + " ON BankFund" + msOldStandard + ".ItemID = AccItem" + msOldStandard + ".ItemID ");
                        SQL.Append(" LEFT  OUTER JOIN AccVoucher" + msOldStandard + " ON BankFund" + msOldStandard + ".VoucherID= AccVoucher" + msOldStandard + ".VoucherID ");
                        // Each "OR @X=''" clause turns its filter off when the bound parameter is
                        // an empty string. This is how unset ID bounds let every row through.
                        SQL.Append(" WHERE (Type =@Type OR  @Type='')");
                        SQL.Append(" AND (FundID >=@BegID OR @BegID='')");
                        SQL.Append(" AND (FundID <=@EndID OR @EndID='')");
                        SQL.Append(" AND (FundDate >=@BegDate1 OR @BegDate1 = '')");
                        SQL.Append(" And (FundDate <=@EndDate1 OR @EndDate1 = '')");
                        if (!mVoid)
                            SQL.Append(" AND BankFund" + msOldStandard + ".IsVoid ='0' ");                        
                        // UNION, unlike UNION ALL, drops rows that are identical in both halves.
                        // The ORDER BY added after the second half sorts the combined result.
                        SQL.Append(" Union");
                        //新準則
                        SQL.Append(" select BankFund" + mNewStandard + ".SySDate ,BankFund" + mNewStandard + ".*,Department.DepName, A.UserName,'" + mNewStandard + "' as Standard,");
                        SQL.Append(" BankAccount.BankID,BankAccount.AccountNo,Bank.BankAttribName,AccVoucher" + mNewStandard + ".VoucherID,AccItem" + mNewStandard + ".ItemChineseName,BankFund" + mNewStandard + ".IsVoid,BankFund" + mNewStandard + ".VoidUserID,BankFund" + mNewStandard + ".VoidDate,A.UserName||'('||BankFund" + mNewStandard + ".SysUser||')' as SysUserIDName");
                        SQL.Append(" FROM BankFund" + mNewStandard);
                        SQL.Append(" LEFT  OUTER JOIN Department ON BankFund" + mNewStandard + ".DepNo = Department.DepNo ");
                        SQL.Append(" LEFT  OUTER JOIN AccUsers A ON BankFund" + mNewStandard + ".SysUser = A.UserID ");
                        SQL.Append(" LEFT  OUTER JOIN AccUsers  B ON BankFund" + mNewStandard + ".VoidUserID = B.UserID  ");
                        SQL.Append(" LEFT  OUTER JOIN BankAccount ON BankFund" + mNewStandard + ".AccountID = BankAccount.AccountID ");
                        SQL.Append(" LEFT  OUTER JOIN Bank ON BankAccount.BankID = Bank.BankID ");
                        SQL.Append(" LEFT  OUTER JOIN AccItem" + mNewStandard + " ON BankFund" + mNewStandard + ".ItemID = AccItem" + mNewStandard + ".ItemID ");
                        SQL.Append(" LEFT  OUTER JOIN AccVoucher" + mNewStandard + " ON BankFund" + mNewStandard + ".VoucherID= AccVoucher" + mNewStandard + ".VoucherID ");
                        SQL.Append(" WHERE (Type =@Type )");
                        SQL.Append(" AND (FundID >=@BegID OR @BegID='')");
                        SQL.Append(" AND (FundID <=@EndID OR @EndID='')");
                        SQL.Append(" AND (FundDate >=@BegDate2 OR @BegDate2 ='')  ");
                        SQL.Append(" And (FundDate <=@EndDate2 OR @EndDate2 ='')  ");
                        if (!mVoid)
                            SQL.Append(" AND BankFund" + mNewStandard + ".IsVoid ='0' ");

                        SQL.Append(" ORDER BY FundID DESC;");

                        SQLiteDataAdapter sdaBNK1 = new SQLiteDataAdapter(SQL.ToString(), this.ConnectionString);
                        sdaBNK1.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
                        sdaBNK1.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
                        sdaBNK1.SelectCommand.Parameters.AddWithValue("@BegDate1", System.DateTime.Parse(mstrBegDate));
                        // The switch date ends the old half and starts the new half, and both
                        // tests include it. So the old table is read from BegDate through the
                        // switch date, and the new table from the switch date through EndDate.
                        sdaBNK1.SelectCommand.Parameters.AddWithValue("@EndDate1", mChgDate);
                        sdaBNK1.SelectCommand.Parameters.AddWithValue("@BegDate2", mChgDate);
                        sdaBNK1.SelectCommand.Parameters.AddWithValue("@EndDate2", System.DateTime.Parse(mstrEndDate));
                        sdaBNK1.SelectCommand.Parameters.AddWithValue("@Type", mStrType);
                        // Each split fills its own table, named BankFund plus the running count,
                        // so later splits never add rows to earlier results.
                        sdaBNK1.Fill(dsRPT, "BankFund" + iFundCount.ToString());
                        sdaBNK1.Dispose();
                    }
                }

                //*****查詢區間無跨切換準則日期時
                //*以會計區間切換日期判斷屬於哪一個準則年度取出查詢
                if (iFundCount == 0)
                {
                    // With no split, a single table is read. The first closed switch whose span,
                    // from StartYear/accMon/01 to CloseDate, contains the whole range supplies its
                    // old suffix. If no switch matches, the current AccStandard is used. Switch
                    // rows with an empty CloseDate are never chosen.
                    string targetStandard = this.AccStandard; //預設是目前使用的準則
                    DateTime dtaccStart = DateTime.Parse(objUti.GetParValue("accStart") + "/" + objUti.GetParValue("accMon") + "/01");
                    foreach (DataRow dr in dsTmp.Tables["TrunStandardLog"].Rows)
                    {
                        DateTime dtBeg,dtEnd;
                        //原準則的起始日期
                        dtBeg = System.Convert.ToDateTime(dr["StartYear"].ToString() + "/" + objUti.GetParValue("accMon") + "/01");

                        //若沒有切換結束日=最後一個準則為目前使用的準則
                        if (dr["CloseDate"].ToString() != "")
                        {
                            dtEnd = System.Convert.ToDateTime(dr["CloseDate"].ToString());
                            // The range is read back through the BegDate and EndDate getters as
                            // normalized strings. It must start on or after dtBeg and end on or
                            // before dtEnd.
                            if ((System.DateTime.Compare(System.Convert.ToDateTime(this.BegDate), dtBeg) >= 0) && (System.DateTime.Compare(System.Convert.ToDateTime(this.EndDate), dtEnd) <= 0))
                            {
                                //原準則為查詢資料的準則
                                targetStandard = dr["Note"].ToString().Substring(0, dr["Note"].ToString().IndexOf("轉換"));
                                // The first matching switch row in query order wins.
                                break;
                            }
                        }
                    }

                    SQL.Remove(0, SQL.Length);
                    SQL.Append("select BankFund" + targetStandard + ".SySDate ,BankFund" + targetStandard + ".*,Department.DepName, A.UserName, '" + targetStandard + "' as Standard,");
                    SQL.Append(" BankAccount.BankID,BankAccount.AccountNo,Bank.BankAttribName,AccItem" + targetStandard + ".ItemChineseName,IsVoid,VoidUserID,VoidDate,A.UserName||'('||BankFund" + targetStandard + ".SysUser||')' as SysUserIDName");
                    SQL.Append(" FROM BankFund" + targetStandard);
                    SQL.Append(" LEFT  OUTER JOIN Department ON BankFund" + targetStandard + ".DepNo = Department.DepNo ");
                    SQL.Append(" LEFT  OUTER JOIN AccUsers A ON BankFund" + targetStandard + ".SysUser = A.UserID ");
                    SQL.Append(" LEFT  OUTER JOIN AccUsers B ON BankFund" + targetStandard + ".VoidUserID = B.UserID  ");
                    SQL.Append(" LEFT  OUTER JOIN BankAccount ON BankFund" + targetStandard + ".AccountID = BankAccount.AccountID ");
                    SQL.Append(" LEFT  OUTER JOIN Bank ON BankAccount.BankID = Bank.BankID ");
                    SQL.Append(" LEFT  OUTER JOIN AccItem" + targetStandard + " ON BankFund" + targetStandard + ".ItemID = AccItem" + targetStandard + ".ItemID ");
                    SQL.Append(" WHERE (Type =@Type )");
                    SQL.Append(" AND (FundID >=@BegID OR @BegID='')");
                    SQL.Append(" AND (FundID <=@EndID OR @EndID='')");
                    SQL.Append(" AND (FundDate >=@BegDate OR @BegDate ='') And (FundDate <=@EndDate OR @EndDate = '') ");
                    if (!mVoid)
                        SQL.Append(" AND IsVoid ='0' ");

                    SQL.Append(" ORDER BY FundID DESC;");

                    SQLiteDataAdapter sdaBNK = new SQLiteDataAdapter(SQL.ToString(), this.ConnectionString);
                    sdaBNK.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
                    sdaBNK.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
                    // No switch date cuts this query, so the full stored range is bound.
                    sdaBNK.SelectCommand.Parameters.AddWithValue("@BegDate", System.DateTime.Parse(mstrBegDate));
                    sdaBNK.SelectCommand.Parameters.AddWithValue("@EndDate", System.DateTime.Parse(mstrEndDate));
                    sdaBNK.SelectCommand.Parameters.AddWithValue("@Type", mStrType);
                    // This path fills the returned set directly under the name BankFund and never
                    // touches dsRPT.
                    sdaBNK.Fill(dsRPT2, "BankFund");
                    sdaBNK.Dispose();
                }
                else if (iFundCount == 1)
                {
                    // With exactly one split, its table is copied before renaming. A DataTable can
                    // belong to only one DataSet, so adding dsRPT's own table to dsRPT2 would
                    // throw.
                    DataTable dt = dsRPT.Tables["BankFund1"].Copy();
                    dt.TableName = "BankFund";
                    dsRPT2.Tables.Add(dt);
                }
                else
                {
                    // With two or more splits, BankFund1 and BankFund2 are copied and merged into
                    // one table named BankFund. Merge adds dtNew's rows to dtOld, along with any
                    // column dtOld lacks.
                    DataTable dtOld = dsRPT.Tables["BankFund1"].Copy();
                    DataTable dtNew = dsRPT.Tables["BankFund2"].Copy();
                    dtOld.Merge(dtNew);
                    dtOld.TableName = "BankFund";
                    dsRPT2.Tables.Add(dtOld);
                }
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception that carries only the original message.
                throw new Exception(ex.Message);
            }
            return dsRPT2;
        }

        /// <summary>
        /// Returns one table, BankFundPrint, read from the single table named by
        /// AccStandardForReport, with no split at a switch date. It applies the same ID, date and
        /// void filters as CreateDataSet, and an empty Type matches every type.
        /// </summary>
        public DataSet PrintDataSet()
        {
            DataSet dsRptPrint = new DataSet();
            StringBuilder SQLPrint = new StringBuilder();
            try
            {
                SQLPrint.Remove(0, SQLPrint.Length);
                SQLPrint.Append(" select BankFund"+AccStandardForReport+".*,Department.DepNo,Department.DepName, ");
                SQLPrint.Append(" Bank.BankID,BankAccount.AccountID,BankAccount.AccountNo,AccVoucher"+ AccStandardForReport + " .VoucherID,");
                SQLPrint.Append(" Bank.BankAttribName,AccItem"+ AccStandardForReport + " .ItemID,AccItem"+ AccStandardForReport + " .ItemChineseName,AccUsers.UserName");
                SQLPrint.Append(" FROM BankFund"+ AccStandardForReport + "");
                SQLPrint.Append(" LEFT  OUTER JOIN Department ON BankFund"+ AccStandardForReport + ".DepNo = Department.DepNo ");
                SQLPrint.Append(" LEFT  OUTER JOIN AccUsers ON BankFund"+ AccStandardForReport + ".SysUser = AccUsers.UserID ");
                SQLPrint.Append(" LEFT  OUTER JOIN BankAccount ON BankFund"+ AccStandardForReport + ".AccountID = BankAccount.AccountID  ");
                SQLPrint.Append(" LEFT  OUTER JOIN Bank ON BankAccount.BankID = Bank.BankID");
                SQLPrint.Append(" LEFT  OUTER JOIN AccItem"+ AccStandardForReport + "  ON BankFund"+ AccStandardForReport + ".ItemID= AccItem"+ AccStandardForReport + " .ItemID ");
                SQLPrint.Append(" LEFT  OUTER JOIN AccVoucher"+ AccStandardForReport + "  ON BankFund"+ AccStandardForReport + ".VoucherID= AccVoucher"+ AccStandardForReport + " .VoucherID ");
                SQLPrint.Append(" WHERE (Type = @Type OR @Type = '')");
                SQLPrint.Append(" AND (FundID >=@BegID OR @BegID='')");
                SQLPrint.Append(" And (FundID <=@EndID OR @EndID='')");
                SQLPrint.Append(" AND (FundDate >=@BegDate OR @BegDate='')");
                SQLPrint.Append(" AND (FundDate <=@EndDate OR @EndDate='')");
                if (!this.mVoid)
                    SQLPrint.Append(" AND BankFund" + AccStandardForReport + ".IsVoid ='0' ");

                SQLPrint.Append(" ORDER BY FundID DESC;");


                // Fill opens and closes its own connection from the connection string, so this
                // method needs no explicit connection handling.
                SQLiteDataAdapter sdaBNK2 = new SQLiteDataAdapter(SQLPrint.ToString(), this.ConnectionString);
                sdaBNK2.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
                sdaBNK2.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
                sdaBNK2.SelectCommand.Parameters.AddWithValue("@BegDate", System.DateTime.Parse(mstrBegDate));
                sdaBNK2.SelectCommand.Parameters.AddWithValue("@EndDate", System.DateTime.Parse(mstrEndDate));
                sdaBNK2.SelectCommand.Parameters.AddWithValue("@Type", mStrType);
                sdaBNK2.Fill(dsRptPrint, "BankFundPrint");
                sdaBNK2.Dispose();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return dsRptPrint;
        }

        ///<summary>
        ///增加時取得存提款類別與日期之不重覆單號.
        ///</summary>
        ///<param name="strType">存提款類別.</param>
        ///<param name="strCriterial">判斷年與月用的基準日.</param>
        ///<returns></returns>
        public string AddID(string strType, string strCriterial)
        {
            // Builds the next fund number for a type and date. The prefix is strType plus a
            // formatted date. The largest existing FundID with that prefix and type, taken across
            // the GAAP, EAS and IFRS tables, goes to AutoIncreseNo. When nothing is found, the
            // bare prefix goes to FullString with a target length of 12.
            SQLiteConnection cnMaster;
            SQLiteDataReader dr;
            StringBuilder SQL = new StringBuilder();
            string strMaxID = "";
            string strDateChar = "";
            Utility objUti = new Utility();

            // An empty criterion means today. A criterion that IsDate rejects leaves strDateChar
            // empty, so the prefix is the type alone.
            if (strCriterial == "")
            {
                strDateChar = objUti.AutoDateToString(System.DateTime.Today);
            }
            else
            {
                if (IsDate(strCriterial))
                {
                    strDateChar = objUti.AutoDateToString(System.Convert.ToDateTime(strCriterial));
                }
            }
            // With accDateStyle "E", the year is shifted back by 1911 before formatting, so year Y
            // is written as Y-1911. An invalid criterion still leaves the date part empty.
            if (objUti.GetParValue("accDateStyle") == "E")
            {
                if (strCriterial == "")
                {
                    strDateChar = objUti.AutoDateToString(System.DateTime.Today.AddYears(-1911));
                }
                else if (IsDate(strCriterial))
                {
                    strDateChar = objUti.AutoDateToString(System.Convert.ToDateTime(strCriterial).AddYears(-1911));
                }
            }
            else if (objUti.GetParValue("accDateStyle") == "S")
            {
                // With accDateStyle "S", the first two characters of the formatted date are
                // dropped. Any other style keeps the string as formatted.
                strDateChar = strDateChar.Substring(2);
            }

            try
            {
                cnMaster = new SQLiteConnection(this.ConnectionString);
                cnMaster.Open();
                SQL.Remove(0, SQL.Length);
                // MAX is computed per standard by the GROUP BY, over a UNION ALL of all three
                // tables, so numbers already used under any standard are counted.
                SQL.Append("Select Max(BankFund.FundID)as MaxID,Standard  ");
                SQL.Append("From ( ");
                SQL.Append("SELECT FundID, Type ,'GAAP' as Standard ");
                SQL.Append("FROM BankFundGAAP  ");
                SQL.Append("union ALL   ");
                SQL.Append("SELECT FundID, Type  ,'EAS ' as Standard  ");
                SQL.Append("FROM BankFundEAS   ");
                SQL.Append("union ALL   ");
                SQL.Append("SELECT FundID, Type ,'IFRS' as Standard  ");
                SQL.Append("FROM BankFundIFRS  ");
                SQL.Append(")BankFund  ");
                if (strDateChar != "")
                {
                    SQL.Append(" WHERE BankFund.FundID like @FundIDPrefix");
                }
                SQL.Append(" AND BankFund.Type = @Type ");
                SQL.Append("Group By Standard ");
                SQLiteCommand cmMax = new SQLiteCommand(SQL.ToString(), cnMaster);
                // The prefix parameter is strType + strDateChar + "%", so LIKE matches any FundID
                // that starts with the type and the date characters.
                cmMax.Parameters.AddWithValue("@FundIDPrefix", strType + strDateChar + "%");
                cmMax.Parameters.AddWithValue("@Type", strType);
                // CommandBehavior.CloseConnection makes closing the reader also close cnMaster.
                dr = cmMax.ExecuteReader(CommandBehavior.CloseConnection);
                // Only the first returned row is read. If nothing matches at all, the GROUP BY
                // returns no rows, Read returns false, and strMaxID stays empty.
                if (dr.Read())
                {
                    // Both tests are evaluated because & does not short-circuit. A DBNull or empty
                    // MaxID leaves strMaxID empty, which leads to the default number below.
                    if (dr["MaxID"].GetType() != typeof(DBNull) & dr["MaxID"].ToString() != "")
                    {
                        strMaxID = dr.GetString(0);
                        strMaxID = objUti.AutoIncreseNo(strMaxID);
                    }
                }
                dr.Close();
                cnMaster.Close();
            }
            catch (Exception ex)
            {
                // Errors are recorded through SetErrorMsg instead of being thrown, so a failed
                // lookup still falls through to the default number.
                this.SetErrorMsg(ex.Message);
            }
            // The default number is used when nothing matched or the lookup failed: the prefix
            // alone, passed to FullString with a target length of 12.
            if (strMaxID == "")
            {
                strMaxID = strType + strDateChar;
                strMaxID = objUti.FullString(strMaxID, 12);
            }
            return strMaxID;
        }

        ///<summary>
        ///判斷是否為合理日期.
        ///</summary>
        ///<param name="strCriterial">日期字串.</param>
        private bool IsDate(string strCriterial)
        {
            // Any exception from DateTime.Parse, including a null argument or a format the current
            // culture rejects, makes the result false. The parsed value itself is discarded.
            bool blnValue = true;
            try
            {
                DateTime d = DateTime.Parse(strCriterial);
            }
            catch
            {
                blnValue = false;
            }
            return blnValue;
        }

        /// <summary>
        /// Returns true when the current AccStandard table has no row with this FundID and type,
        /// meaning the number is still free. Only that one table is checked, not all three
        /// standards' tables as in AddID.
        /// </summary>
        public bool CheckFundID(string CurrentType, string CurrentID)
        {
            StringBuilder SQL = new StringBuilder();
            SQLiteConnection cn = new SQLiteConnection(this.ConnectionString);
            SQLiteCommand cm = new SQLiteCommand();
            cm.Connection = cn;
            cn.Open();
            
            SQL.Remove(0, SQL.Length);
            SQL.Append("SELECT COUNT(*) FROM BankFund" +this.AccStandard+ " WHERE FundID = @FundID AND Type = @FundType");
            cm.CommandText = SQL.ToString();
            cm.Parameters.AddWithValue("@FundType", CurrentType);
            cm.Parameters.AddWithValue("@FundID", CurrentID);
            bool blnFlag = (System.Convert.ToInt32(cm.ExecuteScalar()) == 0);
            cn.Close();
            return blnFlag;
        }

        /// <summary>
        /// Adds the first row of the BankFund table. If the FundID is empty it is generated, and a
        /// duplicate check runs before anything is written. Inside one transaction, the target
        /// table is chosen from the switch log, the row is inserted, a voucher is optionally
        /// written, and BankAccount.EndBalance is adjusted. The method returns true after Commit. A
        /// duplicate or any failure returns false with the message stored through SetErrorMsg.
        /// </summary>
        public override bool RunAddData(DataSet inDS)
        {
            DataSet dtCloseLog = new DataSet();

            bool bolAdd;
            try
            {
                // Only row 0 is used. An empty table throws here, and the outer catch returns
                // false.
                DataRow drTarget = inDS.Tables["BankFund"].Rows[0];

                if (drTarget != null)
                {
                    if (String.IsNullOrEmpty(drTarget["FundID"].ToString()))
                    {
                        // An empty FundID is filled from AddID using the row's Type and FundDate.
                        // The result is written back into the caller's own row.
                        drTarget["FundID"] = this.AddID(drTarget["Type"].ToString(), drTarget["FundDate"].ToString());
                    }
                    FundID = drTarget["FundID"].ToString();

                    // A false result from CheckDuplicate ends the add before any connection is
                    // opened.
                    if (!this.CheckDuplicate(FundID))
                    {
                        this.SetErrorMsg("銀行存提款單號碼輸入重覆!");
                        return false;
                    }

                    using (SQLiteConnection cnDTS = new SQLiteConnection(this.ConnectionString))
                    {
                        using (SQLiteCommand cmDTS = new SQLiteCommand())
                        {
                            cmDTS.Connection = cnDTS;
                            cnDTS.Open();
                            using (SQLiteTransaction stDTS = cnDTS.BeginTransaction())
                            {
                                cmDTS.Transaction = stDTS;
                                try
                                {
                                    StringBuilder strbSQL = new StringBuilder();

                                    strbSQL.Remove(0, strbSQL.Length);

                                    //*以存提款日期判斷屬於完整的關帳日期(包含準則轉換,使用日期與準則的對應表)
                                    //*若會計區間切換，日期應該屬於新會計區間準則日期
                                    strbSQL.Remove(0, strbSQL.Length);
                                    strbSQL.Append("SELECT * FROM CloseAccountLog WHERE Event='進行切換會計準則'; ");

                                    // The log is read through a separate adapter on its own
                                    // connection built from the connection string, not through
                                    // cnDTS and its transaction.
                                    SQLiteDataAdapter sdaLog = new SQLiteDataAdapter(strbSQL.ToString(), ConnectionString);
                                    sdaLog.Fill(dtCloseLog, "TrunStandardLog");
                                    sdaLog.Dispose();
                                    //有轉換會計準則的紀錄 

                                    accstandard = "";
                                    if (dtCloseLog.Tables["TrunStandardLog"].Rows.Count > 0)
                                    {
                                        // Every closed switch whose CloseDate is on or after the
                                        // FundDate overwrites accstandard, so when several match,
                                        // the last one in query order decides. For example, a
                                        // FundDate before two CloseDates takes the old suffix of
                                        // the later-read row. A FundDate after every CloseDate
                                        // leaves accstandard empty.
                                        foreach (DataRow dr in dtCloseLog.Tables["TrunStandardLog"].Rows)
                                        {
                                            if (dr["CloseDate"].ToString() != "")
                                            {
                                                DateTime dtCLdate = System.Convert.ToDateTime(dr["CloseDate"].ToString());
                                                if (System.DateTime.Compare(System.Convert.ToDateTime(inDS.Tables["BankFund"].Rows[0]["FundDate"].ToString()), dtCLdate) <= 0)
                                                {
                                                    //在某次準則轉換之內，此時以原先準則為主要的登錄內容
                                                    accstandard = dr["Note"].ToString().Substring(0, dr["Note"].ToString().IndexOf("轉換"));
                                                }
                                            }
                                        }
                                    }

                                    // When no switch covers the FundDate, the row goes to the
                                    // current AccStandard table.
                                    accstandard = (accstandard == "") ? this.AccStandard : accstandard;

                                    strbSQL.Remove(0, strbSQL.Length);

                                    strbSQL.Append("INSERT INTO BankFund" + accstandard + "(Type,FundID,FundDate,AccountID,DepNo,Amount,ItemID,VoucherID,Notes,SysUser,SysDate,TrunVou,IsVoid) ");
                                    strbSQL.Append("VALUES (@Type,@FundID,@FundDate,@AccountID,@DepNo,@Amount,@ItemID,@VoucherID,@Notes,@SysUser,@SysDate,@TrunVou,@IsVoid) ");
                                    cmDTS.CommandText = strbSQL.ToString();
                                    cmDTS.Parameters.AddWithValue("@Type", drTarget["Type"]);                                    
                                    cmDTS.Parameters.AddWithValue("@FundID", drTarget["FundID"]);
                                    cmDTS.Parameters.AddWithValue("@FundDate", System.Convert.ToDateTime(drTarget["FundDate"]));
                                    cmDTS.Parameters.AddWithValue("@AccountID", drTarget["AccountID"]);
                                    cmDTS.Parameters.AddWithValue("@DepNo", this.chkTrunVou ? drTarget["DepNo"] : "");
                                    cmDTS.Parameters.AddWithValue("@Amount", drTarget["Amount"]);
                                    cmDTS.Parameters.AddWithValue("@ItemID", this.chkTrunVou ? drTarget["ItemID"] : "");
                                    cmDTS.Parameters.AddWithValue("@Notes", drTarget["Notes"]);
                                    cmDTS.Parameters.AddWithValue("@VoucherID", this.chkTrunVou ? drTarget["VoucherID"]:"");
                                    cmDTS.Parameters.AddWithValue("@SysUser", drTarget["SysUser"]);
                                    cmDTS.Parameters.AddWithValue("@SysDate", Convert.ToDateTime(drTarget["SysDate"]));
                                    cmDTS.Parameters.AddWithValue("@TrunVou", drTarget["TrunVou"]);

                                    //新增時初始值為否
                                    cmDTS.Parameters.AddWithValue("@IsVoid", false);

                                    cmDTS.ExecuteNonQuery();
                                    strbSQL.Remove(0, strbSQL.Length);
                                    // The same command carries every statement in the transaction,
                                    // so its parameters are cleared before each reuse. Otherwise
                                    // leftover parameters would stay bound.
                                    cmDTS.Parameters.Clear();

                                    //依勾選框的值決定是否自動轉傳票
                                    if (chkTrunVou)
                                    {
                                        //給自動轉傳票之必要欄位
                                        DataType = drTarget["Type"].ToString();
                                        DataID = drTarget["FundID"].ToString();
                                        
                                        StringBuilder strSQL = new StringBuilder();
                                        SQLiteDataAdapter sda = new SQLiteDataAdapter();
                                        DataSet dsData = new DataSet();//轉傳票用
                                        //需依據BankAccount中的科目自動產生主科目明細，且 轉傳票取號請使用 【VOU100】類別的 【addID】功能
                                        string nowVouid="";
                                        // VOU100 supplies the voucher numbers through its AddID,
                                        // called once per fund date.
                                        VOU.VOU100 objCvou = new VOU.VOU100();

                                        strSQL.Remove(0, strSQL.Length);
                                        // The row just inserted is read back on the same
                                        // connection and transaction, which sees the uncommitted
                                        // insert. It is joined to BankAccount so that ACItemID
                                        // carries the account's ItemID.
                                        strSQL.Append("select BankFund" + accstandard + ".*,BankAccount.ItemID as ACItemID ");
                                        strSQL.Append(" from BankFund"+accstandard );
                                        strSQL.Append(" LEFT  OUTER JOIN BankAccount ON BankFund"+accstandard+".AccountID = BankAccount.AccountID");
                                        strSQL.Append(" WHERE FundID = @FundID");
                                        strSQL.Append(" AND Type = @FundType");
                                        cmDTS.CommandText = strSQL.ToString();
                                        cmDTS.Parameters.Clear();
                                        cmDTS.Parameters.AddWithValue("@FundType", DataType);
                                        cmDTS.Parameters.AddWithValue("@FundID", DataID);

                                        // Building the adapter on cmDTS keeps this read inside the
                                        // open transaction.
                                        sda = new SQLiteDataAdapter(cmDTS);
                                        sda.Fill(dsData, "BankFund");
                                        sda.Dispose();
                                        if (dsData.Tables["BankFund"] == null)
                                        {
                                            // Returning here leaves the using blocks without
                                            // calling Commit, and disposing an uncommitted
                                            // transaction rolls back the insert.
                                            return false;
                                        }
                                        // One voucher is built for each matching row. FundID and
                                        // Type together select the row that was just inserted.
                                        foreach (DataRowView dr in dsData.Tables["BankFund"].DefaultView)
                                        {
                                            Utility objUtiVou = new Utility();
                                            string tmpTrunDate = dr["FundDate"].ToString();

                                            // An empty voucher number throws, and the catch below
                                            // turns that into a rollback of the whole add.
                                            nowVouid = objCvou.AddID(tmpTrunDate);

                                            //取號失敗  防呆
                                            if (string.IsNullOrEmpty(nowVouid))
                                                throw new ArgumentNullException("取傳票號碼發生錯誤");

                                            // The currency comes from the accCur parameter and the
                                            // exchange rate is fixed at 1, so base and currency
                                            // amounts in the detail lines are equal.
                                            string tmpVouCurrency = objUtiVou.GetParValue("accCur");

                                            strSQL.Remove(0, strSQL.Length);
                                            strSQL.Append("INSERT INTO AccVoucher" + accstandard + "(VoucherID,VoucherDate,VoucherType,SysUser,SysDate,Amount,Source,Status,CurrName,ExcRate,IsVoid)");
                                            strSQL.Append(" VALUES (@VoucherID,@VoucherDate,@VoucherType,@SysUser,@SysDate,@Amount,@Source,@Status,@CurrName,@ExcRate,@IsVoid)");
                                            cmDTS.CommandText = strSQL.ToString();
                                            cmDTS.Parameters.Clear();
                                            cmDTS.Parameters.AddWithValue("@VoucherID", nowVouid);
                                            cmDTS.Parameters.AddWithValue("@VoucherDate", Convert.ToDateTime(dr["FundDate"]));
                                            cmDTS.Parameters.AddWithValue("@VoucherType", "3");                                        
                                            cmDTS.Parameters.AddWithValue("@SysUser", dr["SysUser"].ToString());
                                            cmDTS.Parameters.AddWithValue("@SysDate", Convert.ToDateTime(dr["SysDate"]));
                                            cmDTS.Parameters.AddWithValue("@Amount", dr["Amount"].ToString());
                                            cmDTS.Parameters.AddWithValue("@Status", "1");
                                            cmDTS.Parameters.AddWithValue("@CurrName", tmpVouCurrency);
                                            cmDTS.Parameters.AddWithValue("@ExcRate", 1);
                                            cmDTS.Parameters.AddWithValue("@IsVoid", false);


                                            string strDrItemID;
                                            string strCrItemID;
                                            if (dr["Type"].ToString() == "I")   //存款
                                            {
                                                cmDTS.Parameters.AddWithValue("@Source", "轉自" + "銀行存款單-" + dr["FundID"].ToString());
                                                strDrItemID = dr["ACItemID"].ToString();  //BankAccount.ItemID
                                                strCrItemID = dr["ItemID"].ToString();    //BanlFund.ItemID
                                            }
                                            else
                                            {
                                                cmDTS.Parameters.AddWithValue("@Source", "轉自" + "銀行提款單-" + dr["FundID"].ToString());
                                                strDrItemID = dr["ItemID"].ToString();    //BanlFund.ItemID
                                                strCrItemID = dr["ACItemID"].ToString();  //BankAccount.ItemID
                                            }

                                            // The header is executed only after the branch has
                                            // added @Source, because every placeholder in the
                                            // statement must have a bound parameter.
                                            cmDTS.ExecuteNonQuery();
                                            cmDTS.Parameters.Clear();

                                            short sSeq = 1;
                                            strSQL.Remove(0, strSQL.Length);                                            
                                            strSQL.Append("INSERT INTO AccVoucherDetail" + accstandard + "(VoucherID,SEQ,ItemID,DepNo,Notes,DAmount,CAmount,Number,CurrDAmount,CurrCAmount)");
                                            strSQL.Append(" VALUES (@VoucherID,@SEQ,@ItemID,@DepNo,@Notes,@DAmount,@CAmount,@Number,@CurrDAmount,@CurrCAmount) ");
                                            cmDTS.CommandText = strSQL.ToString();
                                            cmDTS.Parameters.AddWithValue("@VoucherID", nowVouid);
                                            // The "00#" format pads the sequence to three digits,
                                            // so 1 becomes "001" and 2 becomes "002".
                                            cmDTS.Parameters.AddWithValue("@SEQ", sSeq.ToString("00#"));
                                            cmDTS.Parameters.AddWithValue("@ItemID", strDrItemID);
                                            cmDTS.Parameters.AddWithValue("@DepNo", dr["DepNo"].ToString());
                                            cmDTS.Parameters.AddWithValue("@DAmount", Convert.ToDecimal(dr["Amount"]));
                                            cmDTS.Parameters.AddWithValue("@CAmount", 0);
                                            cmDTS.Parameters.AddWithValue("@Number", dr["FundID"].ToString());
                                            cmDTS.Parameters.AddWithValue("@Notes", dr["Notes"].ToString());
                                            cmDTS.Parameters.AddWithValue("@CurrDAmount", Convert.ToDecimal(dr["Amount"]));
                                            cmDTS.Parameters.AddWithValue("@CurrCAmount", 0);
                                            cmDTS.ExecuteNonQuery();

                                            cmDTS.Parameters.Clear();
                                            {
                                                sSeq = 2;
                                                strSQL.Remove(0, strSQL.Length);
                                                strSQL.Append("INSERT INTO AccVoucherDetail" + accstandard + "(VoucherID,SEQ,ItemID,DepNo,Notes,DAmount,CAmount,Number,CurrDAmount,CurrCAmount)");
                                                strSQL.Append(" VALUES (@VoucherID,@SEQ,@ItemID,@DepNo,@Notes,@DAmount,@CAmount,@Number,@CurrDAmount,@CurrCAmount) ");
                                                cmDTS.CommandText = strSQL.ToString();
                                                cmDTS.Parameters.AddWithValue("@VoucherID", nowVouid);
                                                cmDTS.Parameters.AddWithValue("@SEQ", sSeq.ToString("00#"));
                                                cmDTS.Parameters.AddWithValue("@ItemID", strCrItemID);
                                                cmDTS.Parameters.AddWithValue("@DepNo", dr["DepNo"].ToString());
                                                cmDTS.Parameters.AddWithValue("@DAmount", 0);
                                                cmDTS.Parameters.AddWithValue("@CAmount", Convert.ToDecimal(dr["Amount"]));
                                                cmDTS.Parameters.AddWithValue("@Number", dr["FundID"].ToString());
                                                cmDTS.Parameters.AddWithValue("@Notes", dr["Notes"].ToString());
                                                cmDTS.Parameters.AddWithValue("@CurrDAmount", 0);
                                                cmDTS.Parameters.AddWithValue("@CurrCAmount", Convert.ToDecimal(dr["Amount"]));
                                                cmDTS.ExecuteNonQuery();
                                                cmDTS.Parameters.Clear();
                                            }

                                            strSQL.Remove(0, strSQL.Length);
                                            // The new voucher number is written back onto the fund
                                            // row so that the record and its voucher stay linked.
                                            strSQL.Append("UPDATE BankFund" + accstandard + " SET VoucherID=@VoucherID ");
                                            strSQL.Append(" where FundID=@FundID AND Type = @FundType; ");
                                            cmDTS.CommandText = strSQL.ToString();                                                                                        
                                            cmDTS.Parameters.AddWithValue("@VoucherID", nowVouid);
                                            cmDTS.Parameters.AddWithValue("@FundType", DataType);
                                            cmDTS.Parameters.AddWithValue("@FundID", DataID);
                                            cmDTS.ExecuteNonQuery();
                                            cmDTS.Parameters.Clear();
                                        }
                                        // bolAdd is set again after Commit, so this assignment
                                        // does not decide the result.
                                        VouID = nowVouid;
                                        bolAdd = true;
                                    }

                                    // The balance changes only when the row names an account.
                                    // Types "I" and "R" add Amount to EndBalance, and any other
                                    // type subtracts it. For example, EndBalance 1000 and Amount
                                    // 200 give 1200 for "I" or "R" and 800 for any other type.
                                    if (drTarget["AccountID"].ToString() != "")
                                    {
                                        if ((drTarget["Type"].ToString() == "I") | (drTarget["Type"].ToString() == "R"))    //銀行存款
                                        {
                                            strbSQL.Remove(0, strbSQL.Length);
                                            strbSQL.Append("UPDATE BankAccount");
                                            strbSQL.Append(" SET EndBalance = EndBalance + @Amount");
                                            strbSQL.Append(" WHERE AccountID = @AccountID");
                                            cmDTS.CommandText = strbSQL.ToString();
                                            cmDTS.Parameters.AddWithValue("@AccountID", drTarget["AccountID"].ToString());
                                            cmDTS.Parameters.AddWithValue("@Amount", Convert.ToDecimal(drTarget["Amount"]));
                                        }
                                        else       //銀行提款
                                        {
                                            strbSQL.Remove(0, strbSQL.Length);
                                            strbSQL.Append("UPDATE BankAccount");
                                            strbSQL.Append(" SET EndBalance = EndBalance - @Amount");
                                            strbSQL.Append(" WHERE AccountID = @AccountID");
                                            cmDTS.CommandText = strbSQL.ToString();
                                            cmDTS.Parameters.AddWithValue("@AccountID", drTarget["AccountID"].ToString());
                                            cmDTS.Parameters.AddWithValue("@Amount", Convert.ToDecimal(drTarget["Amount"]));
                                        }
                                        cmDTS.ExecuteNonQuery();
                                        cmDTS.Parameters.Clear();
                                    }

                                    // Commit runs only after the insert, the optional voucher and
                                    // the balance update have all succeeded. Any exception before
                                    // this point rolls all of them back together.
                                    stDTS.Commit();
                                    cnDTS.Close();
                                    bolAdd = true;
                                }
                                catch (Exception ex)
                                {
                                    // The inner catch stores the message and rolls back, so the
                                    // method returns false with nothing written.
                                    bolAdd = false;
                                    this.SetErrorMsg(ex.Message);
                                    stDTS.Rollback();
                                }
                            }
                        }
                    }
                }
                else
                {
                    bolAdd = false;
                }
            }
            catch (Exception ex)
            {
                // Failures that happen before the transaction opens, such as a missing or empty
                // BankFund table, end up here.
                this.SetErrorMsg(ex.Message.ToString());
                return false;
            }
            return bolAdd;
        }

        ///<summary>
        ///刪除銀行存提款資料
        ///</summary>
        public override bool RunDeleteData(DataSet inDS)
        {
            // Deletes the first row's record by Type and FundID and then calls BankAccountBal with
            // the same command. Both steps run in one transaction, and any failure rolls both back
            // and returns false.
            bool bolDelete;
            try
            {
                DataRow drTarget = inDS.Tables["BankFund"].Rows[0];
                if (drTarget != null)
                {
                    using (SQLiteConnection cnDTS = new SQLiteConnection(this.ConnectionString))
                    {
                        using (SQLiteCommand cmDTS = new SQLiteCommand())
                        {
                            cmDTS.Connection = cnDTS;
                            cnDTS.Open();
                            using (SQLiteTransaction stDTS = cnDTS.BeginTransaction())
                            {
                                cmDTS.Transaction = stDTS;
                                try
                                {
                                    
                                    StringBuilder strbSQL = new StringBuilder();
                                    strbSQL.Remove(0, strbSQL.Length);
                                    // Deletes from the table named in the row's Standard column,
                                    // or from the current standard's table when it has none.
                                    string targetStandard = (drTarget.Table.Columns.Contains("Standard") && drTarget["Standard"].ToString() != "") ? drTarget["Standard"].ToString() : this.AccStandard;
                                    // Both Type and FundID must match, so a record with the same
                                    // number under another type is kept.
                                    strbSQL.Append("DELETE FROM BankFund" + targetStandard + " WHERE Type = @Type AND FundID = @FundID");
                                    cmDTS.CommandText = strbSQL.ToString();
                                    cmDTS.Parameters.AddWithValue("@Type", drTarget["Type"]);
                                    cmDTS.Parameters.AddWithValue("@FundID", drTarget["FundID"]);
                                    cmDTS.ExecuteNonQuery();
                                    strbSQL.Remove(0, strbSQL.Length);

                                    //刪除時同步修正銀行存款餘額,不論出納是否沖銷
                                    objaccDataHelper.BankAccountBal(cmDTS, drTarget);

                                    stDTS.Commit();
                                    cnDTS.Close();
                                    bolDelete = true;
                                }
                                catch (Exception ex)
                                {
                                    bolDelete = false;
                                    this.SetErrorMsg(ex.Message);
                                    stDTS.Rollback();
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
            catch (Exception ex)
            {
                this.SetErrorMsg(ex.Message.ToString());
                return false;
            }
            return bolDelete;
        }

        ///<summary>
        ///更新人工銀行存提款單資料
        ///</summary>
        public override bool RunUpdateData(DataSet inDS)
        {
            // Overwrites the stored record in the table named by the row's Standard column.
            // BankFund_Update runs first on the same command, and everything happens in one
            // transaction.
            bool bolUpdate;
            try
            {
                DataRow drTarget = inDS.Tables["BankFund"].Rows[0];

                if (drTarget != null)
                {
                    using (SQLiteConnection cnDTS = new SQLiteConnection(this.ConnectionString))
                    {
                        using (SQLiteCommand cmDTS = new SQLiteCommand())
                        {
                            cmDTS.Connection = cnDTS;
                            cnDTS.Open();
                            // SetSQLitePRAGMA is applied to the command before the transaction
                            // begins.
                            this.SetSQLitePRAGMA(cmDTS);
                            using (SQLiteTransaction stDTS = cnDTS.BeginTransaction())
                            {
                                cmDTS.Transaction = stDTS;
                                try
                                {
                                    // There is no fallback here. The row must carry a Standard
                                    // column, as CreateDataSet's rows do, or this line throws and
                                    // the transaction rolls back.
                                    string targerStandard = inDS.Tables["BankFund"].Rows[0]["Standard"].ToString();
                                   
                                    StringBuilder strbSQL = new StringBuilder();
                                    strbSQL.Remove(0, strbSQL.Length);

                                    // BankFund_Update runs with the same command and transaction,
                                    // before the UPDATE below changes the stored record.
                                    objaccDataHelper.BankFund_Update(cmDTS, drTarget);

                                    strbSQL.Append("UPDATE BankFund" + targerStandard + " SET FundDate=@FundDate,AccountID=@AccountID,DepNo=@DepNo,Amount=@Amount,ItemID=@ItemID,VoucherID=@VoucherID,Notes=@Notes,SysUser=@SysUser,SysDate=@SysDate ");
                                    // Type and FundID serve only as the key and are never changed.
                                    // The parameters are named Old*, but they take the row's
                                    // current values.
                                    strbSQL.Append(" WHERE Type = @OldType AND FundID = @OldFundID ");
                                    cmDTS.CommandText = strbSQL.ToString();
                                    cmDTS.Parameters.AddWithValue("@OldType", drTarget["Type"]);
                                    cmDTS.Parameters.AddWithValue("@OldFundID", drTarget["FundID"]);
                                    cmDTS.Parameters.AddWithValue("@FundDate", drTarget["FundDate"]);
                                    cmDTS.Parameters.AddWithValue("@AccountID", drTarget["AccountID"]);
                                    cmDTS.Parameters.AddWithValue("@DepNo", drTarget["DepNo"]);
                                    cmDTS.Parameters.AddWithValue("@Amount", drTarget["Amount"]);
                                    cmDTS.Parameters.AddWithValue("@ItemID", drTarget["ItemID"]);
                                    cmDTS.Parameters.AddWithValue("@Notes", drTarget["Notes"]);
                                    cmDTS.Parameters.AddWithValue("@VoucherID", drTarget["VoucherID"]);
                                    cmDTS.Parameters.AddWithValue("@SysUser", drTarget["SysUser"]);
                                    cmDTS.Parameters.AddWithValue("@SysDate", drTarget["SysDate"]);
                                    cmDTS.ExecuteNonQuery();
                                    strbSQL.Remove(0, strbSQL.Length);

                                    stDTS.Commit();
                                    cnDTS.Close();
                                    bolUpdate = true;
                                }
                                catch (SqlException ex)
                                {
                                    bolUpdate = false;
                                    if (ex.Number == 2628 || ex.Number == 8152)
                                    {
                                        this.SetErrorMsg("您輸入的資料已超出欄位上限");
                                    }
                                    else
                                    {
                                        this.SetErrorMsg(ex.Message);
                                    }
                                    stDTS.Rollback();
                                }
                                catch (Exception ex)
                                {
                                    bolUpdate = false;
                                    this.SetErrorMsg(ex.Message);
                                    stDTS.Rollback();
                                }
                            }
                        }
                    }
                }
                else
                {
                    bolUpdate = false;
                }
            }
            catch (Exception ex)
            {
                // Errors raised outside the transaction get "#0007" added to the end of the stored
                // message.
                this.SetErrorMsg(ex.Message.ToString()+"#0007");
                return bolUpdate = false;
            }
            return bolUpdate;
        }

        public override bool RunVoidData(DataSet inDS)
        {
            // Marks the first row's record void in the table named by its Standard column, then
            // calls BankAccountBal with the same command. A record that is already void is
            // refused, and all steps share one transaction.
            bool bolVoid;
            try
            {
                DataRow drTarget = inDS.Tables["BankFund"].Rows[0];

                if (drTarget != null)
                {
                    using (SQLiteConnection cnDTS = new SQLiteConnection(this.ConnectionString))
                    {
                        using (SQLiteCommand cmDTS = new SQLiteCommand())
                        {
                            cmDTS.Connection = cnDTS;
                            cnDTS.Open();
                            this.SetSQLitePRAGMA(cmDTS);
                            using (SQLiteTransaction stDTS = cnDTS.BeginTransaction())
                            {
                                cmDTS.Transaction = stDTS;
                                try
                                {
                                    StringBuilder strbSQL = new StringBuilder();
                                    strbSQL.Remove(0, strbSQL.Length);

                                    string targetStandard = inDS.Tables["BankFund"].Rows[0]["Standard"].ToString();
                                    // This lookup matches on FundID alone, not on Type.
                                    strbSQL.Append("SELECT IsVoid FROM BankFund" + targetStandard + " WHERE FundID =@FundID ");
                                    cmDTS.CommandText = strbSQL.ToString();
                                    cmDTS.Parameters.Clear();
                                    cmDTS.Parameters.AddWithValue("@FundID", drTarget["FundID"]);
                                    object o = cmDTS.ExecuteScalar();
                                    // Convert.ToBoolean returns false for a null result, so a
                                    // missing record is not rejected by this check.
                                    bool bResule = Convert.ToBoolean(o);
                                    if (bResule)
                                    {
                                        // Throwing here sends control to the catch, which stores
                                        // this message and rolls back.
                                        throw new Exception("此單據已作廢，請重整取得最新資訊");
                                    }


                                    strbSQL.Remove(0, strbSQL.Length);
                                    // IsVoid, VoidUserID and VoidDate are set from the row, and
                                    // the row's Type and FundID select the record.
                                    strbSQL.Append("UPDATE  BankFund" + targetStandard + " Set IsVoid=1,VoidUserID=@VoidUserID,VoidDate=@VoidDate  Where Type = @Type AND FundID = @FundID");
                                    cmDTS.CommandText = strbSQL.ToString();
                                    cmDTS.Parameters.Clear();
                                    cmDTS.Parameters.AddWithValue("@Type", drTarget["Type"]);                                    
                                    cmDTS.Parameters.AddWithValue("@FundID", drTarget["FundID"]);
                                    cmDTS.Parameters.AddWithValue("@VoucherID", drTarget["VoucherID"]);
                                    cmDTS.Parameters.AddWithValue("@VoidUserID", drTarget["VoidUserID"]);
                                    cmDTS.Parameters.AddWithValue("@VoidDate", drTarget["VoidDate"]);
                                    cmDTS.ExecuteNonQuery();

                                    strbSQL.Remove(0, strbSQL.Length);
                                    // The balance helper runs only after the void flag is set, on
                                    // the same transaction-bound command.
                                    objaccDataHelper.BankAccountBal(cmDTS, drTarget);

                                    stDTS.Commit();
                                    cnDTS.Close();

                                    bolVoid = true;
                                }
                                catch (Exception ex)
                                {
                                    bolVoid = false;
                                    this.SetErrorMsg(ex.Message);
                                    stDTS.Rollback();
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
            catch (Exception ex)
            {
                this.SetErrorMsg(ex.Message.ToString());
                return false;
            }
            return bolVoid;
        }
        /// <summary>
        /// Delegates to RunCheckDuplicate, passing the base name "BankFund" without a standard
        /// suffix.
        /// </summary>
        public override bool CheckDuplicate(String xValue)
        {
            return objUti.RunCheckDuplicate("BankFund", xValue);
        }
        /// <summary>
        /// Builds one voucher per fund row selected by DataType and DataID, all on the caller's
        /// SqlCommand. Each voucher gets a number from VOU100.AddID, an exchange rate looked up for
        /// the VouCurrency parameter, a header, a debit line and a credit line. The voucher number
        /// is then written back onto the fund row. vouid returns the last number, or "" when no row
        /// matched.
        /// </summary>
        public void autoBillingVou(SqlCommand cmd, out string vouid,string accstandard)
        {
            vouid = "";
            StringBuilder SQL = new StringBuilder();
            SqlDataAdapter sda = new SqlDataAdapter();
            DataSet dsData = new DataSet();//轉傳票用
            //需依據BankAccount中的科目自動產生主科目明細，且 轉傳票取號請使用 【VOU100】類別的 【addID】功能
            VOU.VOU100 objCvou = new VOU.VOU100();
            try
            {
            SQL.Remove(0, SQL.Length);
            SQL.Append("select BankFund" + accstandard + ".*,BankAccount.ItemID as ACItemID ");
            SQL.Append(" from BankFund" + accstandard);
            SQL.Append(" LEFT  OUTER JOIN BankAccount ON BankFund" + accstandard + ".AccountID = BankAccount.AccountID");
            SQL.Append(" WHERE FundID = @FundID");
            SQL.Append(" AND Type = @FundType");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            // DataType and DataID must already be set, since they are the only source of the key.
            cmd.Parameters.AddWithValue("@FundType", DataType);
            cmd.Parameters.AddWithValue("@FundID", DataID);


            sda = new SqlDataAdapter(cmd);
            sda.Fill(dsData, "BankFund");
            if (dsData.Tables["BankFund"] == null)
            {
                return;
            }



            foreach (DataRowView dr in dsData.Tables["BankFund"].DefaultView)
            {
                #region

                Utility objUti = new Utility();
                string tmpTrunDate = dr["FundDate"].ToString();

                vouid = objCvou.AddID(tmpTrunDate);

                //取號失敗  防呆
                if (string.IsNullOrEmpty(vouid))
                    throw new ArgumentNullException("取傳票號碼發生錯誤");

                
                // The currency is the VouCurrency parameter, or "" when that parameter is empty.
                string tmpVouCurrency = !string.IsNullOrEmpty(objUti.GetParValue("VouCurrency")) ? objUti.GetParValue("VouCurrency") : "";
                decimal exchangeRate = 1.000000M;
                if (!string.IsNullOrEmpty(tmpVouCurrency))
                {
                    SQL.Remove(0, SQL.Length);
                    SQL.Append("SELECT ExcRate FROM Currency WHERE CurrEnglishName=@CurrEnglishName");
                    cmd.CommandText = SQL.ToString();
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@CurrEnglishName", tmpVouCurrency);
                    // The rate is Currency.ExcRate for that English name. When no row matches,
                    // ExecuteScalar returns null, Convert.ToDecimal gives 0, and the later
                    // division throws DivideByZeroException.
                    exchangeRate = Convert.ToDecimal(cmd.ExecuteScalar());
                }


                SQL.Remove(0, SQL.Length);
                SQL.Append("INSERT INTO AccVoucher" + accstandard + "(VoucherID,VoucherDate,VoucherType,SysUser,SysDate,Amount,Source,Status,CurrName,ExcRate,IsVoid)");
                SQL.Append(" VALUES (@VoucherID,@VoucherDate,@VoucherType,@SysUser,@SysDate,@Amount,@Source,@Status,@CurrName,@ExcRate,@IsVoid)");
                cmd.CommandText = SQL.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@VoucherID", vouid);
                cmd.Parameters.AddWithValue("@VoucherDate", Convert.ToDateTime(dr["FundDate"]));
                cmd.Parameters.AddWithValue("@VoucherType", "3");
                cmd.Parameters.AddWithValue("@SysUser", dr["SysUser"].ToString());
                cmd.Parameters.AddWithValue("@SysDate", Convert.ToDateTime(dr["SysDate"]));
                cmd.Parameters.AddWithValue("@Amount", dr["Amount"].ToString());
                cmd.Parameters.AddWithValue("@Status", "1");
                cmd.Parameters.AddWithValue("@CurrName", tmpVouCurrency);
                cmd.Parameters.AddWithValue("@ExcRate", exchangeRate);
                cmd.Parameters.AddWithValue("@IsVoid", false);

                string strDrItemID;
                string strCrItemID;
                if (dr["Type"].ToString() == "I")   //存款
                {
                    cmd.Parameters.AddWithValue("@Source", "轉自" + "銀行存款單-" + dr["FundID"].ToString());
                    strDrItemID = dr["ACItemID"].ToString();  //BankAccount.ItemID
                    strCrItemID = dr["ItemID"].ToString();    //BanlFund.ItemID
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Source", "轉自" + "銀行提款單-" + dr["FundID"].ToString());
                    strDrItemID = dr["ItemID"].ToString();    //BanlFund.ItemID
                    strCrItemID = dr["ACItemID"].ToString();  //BankAccount.ItemID
                }

                 cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();

                short sSeq = 1;
                SQL.Remove(0, SQL.Length);
                SQL.Append("INSERT INTO AccVoucherDetail" + accstandard + "(VoucherID,SEQ,ItemID,DepNo,Notes,DAmount,CAmount,Number,CurrDAmount,CurrCAmount)");
                SQL.Append(" VALUES (@VoucherID,@SEQ,@ItemID,@DepNo,@Notes,@DAmount,@CAmount,@Number,@CurrDAmount,@CurrCAmount) ");
                cmd.CommandText = SQL.ToString();
                cmd.Parameters.AddWithValue("@VoucherID", vouid);
                cmd.Parameters.AddWithValue("@SEQ", sSeq.ToString("00#"));
                cmd.Parameters.AddWithValue("@ItemID", strDrItemID);
                cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"].ToString());
                // The base-currency debit is Amount divided by the rate, while CurrDAmount keeps
                // Amount unchanged. For example, Amount 300 at rate 30 gives DAmount 10 and
                // CurrDAmount 300.
                cmd.Parameters.AddWithValue("@DAmount", Convert.ToDecimal(dr["Amount"]) / exchangeRate);
                cmd.Parameters.AddWithValue("@CAmount", 0);
                cmd.Parameters.AddWithValue("@Number", dr["FundID"].ToString());
                cmd.Parameters.AddWithValue("@Notes", dr["Notes"].ToString());
                cmd.Parameters.AddWithValue("@CurrDAmount", Convert.ToDecimal(dr["Amount"]));
                cmd.Parameters.AddWithValue("@CurrCAmount", 0);
                cmd.ExecuteNonQuery();

                cmd.Parameters.Clear();
                {
                    sSeq = 2;
                    SQL.Remove(0, SQL.Length);
                    SQL.Append("INSERT INTO AccVoucherDetail" + accstandard + "(VoucherID,SEQ,ItemID,DepNo,Notes,DAmount,CAmount,Number,CurrDAmount,CurrCAmount)");
                    SQL.Append(" VALUES (@VoucherID,@SEQ,@ItemID,@DepNo,@Notes,@DAmount,@CAmount,@Number,@CurrDAmount,@CurrCAmount) ");
                    cmd.CommandText = SQL.ToString();
                    cmd.Parameters.AddWithValue("@VoucherID", vouid);
                    cmd.Parameters.AddWithValue("@SEQ", sSeq.ToString("00#"));
                    cmd.Parameters.AddWithValue("@ItemID", strCrItemID);
                    cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"].ToString());
                    cmd.Parameters.AddWithValue("@DAmount", 0);
                    // The credit side applies the same division, so both lines stay equal. For
                    // example, Amount 300 at rate 30 gives CAmount 10 and CurrCAmount 300.
                    cmd.Parameters.AddWithValue("@CAmount", Convert.ToDecimal(dr["Amount"]) / exchangeRate);
                    cmd.Parameters.AddWithValue("@Number", dr["FundID"].ToString());
                    cmd.Parameters.AddWithValue("@Notes", dr["Notes"].ToString());
                    cmd.Parameters.AddWithValue("@CurrDAmount", 0);
                    cmd.Parameters.AddWithValue("@CurrCAmount", Convert.ToDecimal(dr["Amount"]));
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }

                SQL.Remove(0, SQL.Length);
                SQL.Append("UPDATE BankFund" + accstandard + " SET VoucherID=@VoucherID ");
                SQL.Append(" where FundID=@FundID AND Type = @FundType; ");
                cmd.CommandText = SQL.ToString();
                cmd.Parameters.AddWithValue("@VoucherID", vouid);
                cmd.Parameters.AddWithValue("@FundType", DataType);
                cmd.Parameters.AddWithValue("@FundID", DataID);
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                #endregion


            }
            }
            catch (Exception ex)
            {
                // The error is rethrown, and the caller, which owns cmd and any transaction on it,
                // decides whether to roll back.
                throw ex;
            }
            
        }

        /// <summary>
        /// Returns false only when the given range straddles the switch into the current standard.
        /// This is the same test CreateDataSet uses to split a range. It returns true in every
        /// other case, including when no such switch is logged.
        /// </summary>
        public bool LookupTurnStandardData(DateTime dtbeg,DateTime dtend)
        {
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);
            SQLiteCommand cm = new SQLiteCommand();
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("Select DoneAccYear From CloseAccountLog where Event = '進行切換會計準則' and Note LIKE @Note ");
            cm.CommandText = strSQL.ToString();
            // The pattern "%" + AccStandard matches Notes that end with the current suffix, which
            // are the switches into the current standard.
            cm.Parameters.AddWithValue("@Note", "%" + AccStandard);
            cm.Connection = cn;
            cn.Open();
            // ExecuteScalar returns only the first column of the first row, so any later matching
            // switches are ignored.
            object o = cm.ExecuteScalar();
            cn.Close();

            if (o != null && o != DBNull.Value)
            {
                DateTime dtChange = Convert.ToDateTime(o.ToString() + "/" + objUti.GetParValue("accMon") + "/01"); //會計準則轉換的年份
                // The range straddles the switch when it starts strictly before the switch date
                // and ends on or after it. For example, a range from Y-1/M/01 to Y/M/01, with the
                // switch on Y/M/01, returns false.
                if (DateTime.Compare(dtbeg, dtChange) < 0)
                {
                    if (DateTime.Compare(dtend, dtChange) >= 0)
                    {
                        //跨越準則切換
                        return false;
                    }
                }
                return true;
            }

            return true;
        }

        /// <summary>
        /// Returns every row of the current standard's AccVoucher table with no filter. Fill opens
        /// and closes cn by itself.
        /// </summary>
        public System.Data.DataTable GetAccVoucher()
        {
            try
            {
                DataTable dt = new DataTable();
                SQLiteConnection cn = new SQLiteConnection(ConnectionString);
                SQLiteDataAdapter sda = new SQLiteDataAdapter("Select * From AccVoucher" + AccStandard, cn);
                sda.Fill(dt);
                sda.Dispose();
                return dt;
                }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the voucher's IsVoid value from the current standard's table. A missing voucher
        /// makes ExecuteScalar return null, which Convert.ToBoolean turns into false.
        /// </summary>
        public bool CheckVoucherVoidState(string voucherid)
        {
            bool blnFlag = false;
            try
            {
                //傳票是否沖銷，由目前使用的會計準則決定
                SQLiteConnection cn = new SQLiteConnection(ConnectionString);
                SQLiteCommand cm = new SQLiteCommand();
                StringBuilder strSQL = new StringBuilder();
                strSQL.Append("SELECT IsVoid FROM AccVoucher" + AccStandard + " WHERE VoucherID = @VoucherID");
                cm.CommandText = strSQL.ToString();
                cm.Parameters.Clear();
                cm.Parameters.AddWithValue("@VoucherID", voucherid);
                cm.Connection = cn;
                cn.Open();
                blnFlag = Convert.ToBoolean(cm.ExecuteScalar());
                cn.Close();
                return blnFlag;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
