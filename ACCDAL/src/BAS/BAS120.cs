using System;
using System.Data;
using System.Data.SQLite;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents.IFMessageBox;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace ACCDAL.BAS
{
    /// <summary>
    /// Data access for the chart of accounts. Most table names take AccStandard as a suffix (GAAP,
    /// EAS or IFRS, as the joins below show), so each standard has its own AccItem, AccItemDetail
    /// and voucher tables. AccBalance is shared by all standards and tells them apart by its
    /// AccountingStandard column, which holds AccStandardNum.
    /// </summary>
    public class BAS120 : DALBase
    {
        public string BegID
        {
            set { mStrBegID = value; }
        }
        /// <summary>
        /// Set by CreateDataSet and disposed there before it returns.
        /// </summary>
        SQLiteDataAdapter sdaMaster;
        SQLiteDataAdapter sdaDetail;

        public string EndID
        {
            set { mStrEndID = value; }
        }

        public string BegNo
        {
            set { mStrBegNo = value; }
        }

        public string EndNo
        {
            set { mStrEndNo = value; }
        }

        private System.Text.StringBuilder _MessageList = new System.Text.StringBuilder();
        const string MasterTableName = "AccItem";
        const string DetailTableName = "AccItemDetail";
        /// <summary>
        /// Supplies the system close-item query text used by CreateDataSet.
        /// </summary>
        DataObject dataobject = new DataObject();
        /// <summary>
        /// Shared by ClearClose and UpdateClearTable, which fill named tables into it. It lives as
        /// long as this object. ClearClose empties it first; UpdateClearTable does not, so its
        /// fills add to the rows left by earlier calls.
        /// </summary>
        DataSet ds = new DataSet();
        Utility objUti = new Utility();

        /// <summary>
        /// The report queries treat an empty bound as no limit.
        /// </summary>
        private string mStrBegID = "";
        /// <summary>
        /// The default upper bound is the one-character string (char)255. It sorts after any ID
        /// made of digits or ASCII letters, so an unset EndID still lets every such ID through.
        /// </summary>
        private string mStrEndID = (char)255 + "";
        private string mStrBegNo = "";
        private string mStrEndNo = (char)255 + "";
        
        /// <summary>
        /// 建立多表連接的DataSet
        /// </summary>
        /// <returns></returns>
        public override DataSet CreateDataSet()
        {
            // Loads items with their fourth-class name, department balances, system closing items
            // and AccCloseItem entries for the current standard. Each adapter is given the
            // connection string, so it opens and closes its own connection around Fill.
            DataSet tempDataSet = new DataSet();
            StringBuilder sqlstring = new StringBuilder();
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);
            //主檔
            sqlstring.Remove(0, sqlstring.Length);
            sqlstring.Append("select AccItem" + AccStandard + ".*,AccFourthClass" + AccStandard + ".FourthClassChineseName from AccItem" + AccStandard);
            // The LEFT JOIN keeps items whose FourthClassID has no class row; their
            // FourthClassChineseName is null.
            sqlstring.Append(" LEFT  OUTER JOIN AccFourthClass" + AccStandard + " ON AccItem" + AccStandard + ".FourthClassID=AccFourthClass" + AccStandard + ".FourthClassID ");
            sqlstring.Append("ORDER BY ItemID;");
            sdaMaster = new SQLiteDataAdapter(sqlstring.ToString(), ConnectionString);
            sdaMaster.Fill(tempDataSet, MasterTableName);

            //明細檔
            sqlstring.Remove(0, sqlstring.Length);
            sqlstring.Append("SELECT AccItemDetail" + AccStandard + ".*,Department.DepName FROM AccItemDetail" + AccStandard);
            // Department balances whose department was removed still load, with a null DepName.
            sqlstring.Append(" LEFT  OUTER JOIN Department ON AccItemDetail" + AccStandard + ".DepNo = Department.DepNo ");
            sqlstring.Append("ORDER BY ItemID,AccItemDetail" + AccStandard + ".DepNo;");
            sdaDetail = new SQLiteDataAdapter(sqlstring.ToString(), ConnectionString);
            sdaDetail.Fill(tempDataSet, DetailTableName);

            //兩個資料表的關聯
            DataTable masterTable = tempDataSet.Tables[MasterTableName];
            DataTable detailTable = tempDataSet.Tables[DetailTableName];
            string primarykey = "ItemID";
            string relationname = "MasterDetail";
            // Both tables are filled first because the relation is built from their ItemID
            // columns.
            DataRelation relation = CreateDataRelation(masterTable, detailTable, primarykey, relationname);
            tempDataSet.Relations.Add(relation);
            //立即載入明細檔資料
            sdaDetail.Fill(tempDataSet, MasterTableName + ".MasterDetailItem");
            //系統科目
            SQLiteDataAdapter da = new SQLiteDataAdapter(dataobject.GetSystemCloseItem, ConnectionString);
            da.Fill(tempDataSet, "AccSysCloseItem");

            //其他綜合科目與(其他科目間的映射關係)
            sqlstring.Remove(0, sqlstring.Length);
            sqlstring.Append(" select AccCloseItem.*,ItemChineseName,Notes");
            sqlstring.Append(" from AccCloseItem");
            // Joins the current standard's item table. AccCloseItem rows whose item is not in that
            // table keep a null ItemChineseName and Notes.
            sqlstring.Append(" left join AccItem" + AccStandard + " on AccItem" + AccStandard + ".ItemID = AccCloseItem.ItemID");
            SQLiteDataAdapter da3 = new SQLiteDataAdapter(sqlstring.ToString(), ConnectionString);
            da3.Fill(tempDataSet, "AccCloseItem");
            sdaMaster.Dispose();
            sdaDetail.Dispose();
            da3.Dispose();
            cn.Close();
            cn.Dispose();
            return tempDataSet;
        }

        /// <summary>
        /// Returns the class hierarchy as the flattened tables FirstClass, SecondClass, ThirdClass
        /// and AccClass, plus per-item department balances under the master table name. Each deeper
        /// level uses LEFT JOINs, so a class with no children still appears once, with null child
        /// columns.
        /// </summary>
        public DataSet CDBalance()
        {
            try
            {
                DataSet ds = new DataSet();
                StringBuilder sqlstring = new StringBuilder();
                SQLiteConnection cn = new SQLiteConnection(ConnectionString);

                sqlstring.Remove(0, sqlstring.Length);
                sqlstring.Append("SELECT * FROM AccFirstClass" + AccStandard);
                sqlstring.Append(" ORDER BY FirstClassID;");
                SQLiteDataAdapter da = new SQLiteDataAdapter(sqlstring.ToString(), ConnectionString);
                cn.Open();
                da.Fill(ds, "FirstClass");
                cn.Close();

                sqlstring.Remove(0, sqlstring.Length);
                sqlstring.Append("SELECT AccFirstClass" + AccStandard + ".FirstClassID,AccFirstClass" + AccStandard + ".FirstClassChineseName,AccSecondClass" + AccStandard + ".SecondClassID,AccSecondClass" + AccStandard + ".SecondClassChineseName From AccFirstClass" + AccStandard);
                sqlstring.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandard + " ON  AccFirstClass" + AccStandard + ".FirstClassID = AccSecondClass" + AccStandard + ".FirstClassID ");
                da = new SQLiteDataAdapter(sqlstring.ToString(), ConnectionString);
                cn.Open();
                da.Fill(ds, "SecondClass");
                cn.Close();

                sqlstring.Remove(0, sqlstring.Length);
                sqlstring.Append("SELECT AccFirstClass" + AccStandard + ".FirstClassID,AccFirstClass" + AccStandard + ".FirstClassChineseName,AccSecondClass" + AccStandard + ".SecondClassID,AccSecondClass" + AccStandard + ".SecondClassChineseName, ");
                sqlstring.Append("AccThirdClass" + AccStandard + ".ThirdClassID, AccThirdClass" + AccStandard + ".ThirdClassChineseName From AccFirstClass" + AccStandard);
                sqlstring.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandard + " ON  AccFirstClass" + AccStandard + ".FirstClassID = AccSecondClass" + AccStandard + ".FirstClassID ");
                sqlstring.Append(" LEFT  OUTER JOIN AccThirdClass" + AccStandard + " ON  AccSecondClass" + AccStandard + ".SecondClassID = AccThirdClass" + AccStandard + ".SecondClassID ");
                da = new SQLiteDataAdapter(sqlstring.ToString(), ConnectionString);
                cn.Open();
                da.Fill(ds, "ThirdClass");
                cn.Close();

                sqlstring.Remove(0, sqlstring.Length);
                sqlstring.Append("SELECT AccFirstClass" + AccStandard + ".FirstClassID,AccFirstClass" + AccStandard + ".FirstClassChineseName,AccSecondClass" + AccStandard + ".SecondClassID,AccSecondClass" + AccStandard + ".SecondClassChineseName, ");
                sqlstring.Append("AccThirdClass" + AccStandard + ".ThirdClassID, AccThirdClass" + AccStandard + ".ThirdClassChineseName, AccFourthClass" + AccStandard + ".FourthClassID, AccFourthClass" + AccStandard + ".FourthClassChineseName From AccFirstClass" + AccStandard);
                sqlstring.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandard + " ON  AccFirstClass" + AccStandard + ".FirstClassID = AccSecondClass" + AccStandard + ".FirstClassID ");
                sqlstring.Append(" LEFT  OUTER JOIN AccThirdClass" + AccStandard + " ON  AccSecondClass" + AccStandard + ".SecondClassID = AccThirdClass" + AccStandard + ".SecondClassID ");
                sqlstring.Append(" LEFT  OUTER JOIN AccFourthClass" + AccStandard + " ON  AccThirdClass" + AccStandard + ".ThirdClassID = AccFourthClass" + AccStandard + ".ThirdClassID ");
                da = new SQLiteDataAdapter(sqlstring.ToString(), ConnectionString);
                cn.Open();
                da.Fill(ds, "AccClass");
                cn.Close();

                sqlstring.Remove(0, sqlstring.Length);
                sqlstring.Append("select AccItem" + AccStandard + ".ItemID,AccItem" + AccStandard + ".ItemChineseName,AccItem" + AccStandard + ".CusDC,AccItemDetail" + AccStandard + ".DBalance, ");
                sqlstring.Append(" AccItemDetail" + AccStandard + ".CBalance,AccItemDetail" + AccStandard + ".Notes,Department.DepName from AccItemDetail" + AccStandard);
                // The rows start from AccItemDetail, so each row is one department balance of an
                // item. An item with no department balances is absent, and a detail row whose item
                // is missing keeps null item columns.
                sqlstring.Append(" LEFT  OUTER JOIN AccItem" + AccStandard + " ON AccItemDetail" + AccStandard + ".ItemID =  AccItem" + AccStandard + ".ItemID ");
                sqlstring.Append(" LEFT  OUTER JOIN Department ON AccItemDetail" + AccStandard + ".DepNo = Department.DepNo ");
                // Sorted by item, then department, so each item's balances are adjacent.
                sqlstring.Append(" ORDER BY AccItem" + AccStandard + ".ItemID,AccItemDetail" + AccStandard + ".DepNo ");
                da = new SQLiteDataAdapter(sqlstring.ToString(), ConnectionString);
                cn.Open();
                da.Fill(ds, MasterTableName);
                cn.Close();
                da.Dispose();
                cn.Dispose();
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the four class levels and the items, chained by the relations First, Second,
        /// Third, Fourth and Item, plus a flattened TotalClass. All adapters share the one
        /// connection opened here; Fill leaves an already open connection open, so it is not
        /// reopened for each table.
        /// </summary>
        public DataSet GetTreeData()
        {
            DataSet ds = new DataSet();
            StringBuilder sqlstring = new StringBuilder();
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);
            try
            {
                cn.Open();
                sqlstring.Remove(0, sqlstring.Length);
                sqlstring.Append("SELECT * FROM AccFirstClass" + AccStandard);
                sqlstring.Append(" ORDER BY FirstClassID");
                SQLiteDataAdapter da1 = new SQLiteDataAdapter(sqlstring.ToString(), cn);
                da1.Fill(ds, "AccFirstClass");

                sqlstring.Remove(0, sqlstring.Length);
                sqlstring.Append("SELECT * FROM AccSecondClass" + AccStandard);
                sqlstring.Append(" ORDER BY SecondClassID;");
                SQLiteDataAdapter da2 = new SQLiteDataAdapter(sqlstring.ToString(), cn);
                da2.Fill(ds, "AccSecondClass");

                sqlstring.Remove(0, sqlstring.Length);
                sqlstring.Append("SELECT * FROM AccThirdClass" + AccStandard);
                sqlstring.Append(" ORDER BY ThirdClassID;");
                SQLiteDataAdapter da3 = new SQLiteDataAdapter(sqlstring.ToString(), cn);
                da3.Fill(ds, "AccThirdClass");

                sqlstring.Remove(0, sqlstring.Length);
                sqlstring.Append("SELECT * FROM AccFourthClass" + AccStandard);
                sqlstring.Append(" ORDER BY FourthClassID;");
                SQLiteDataAdapter da4 = new SQLiteDataAdapter(sqlstring.ToString(), cn);
                da4.Fill(ds, "AccFourthClass");

                sqlstring.Remove(0, sqlstring.Length);
                sqlstring.Append("select * from AccItem" + AccStandard);
                sqlstring.Append(" ORDER BY ItemID;");
                SQLiteDataAdapter da5 = new SQLiteDataAdapter(sqlstring.ToString(), cn);
                da5.Fill(ds, MasterTableName);

                //科目類別
                sqlstring.Remove(0, sqlstring.Length);
                // One row per path down the tree; the LEFT JOINs keep classes that have no
                // children.
                sqlstring.Append("SELECT AccFirstClass" + AccStandard + ".FirstClassID,AccFirstClass" + AccStandard + ".FirstClassChineseName,AccSecondClass" + AccStandard + ".SecondClassID,AccSecondClass" + AccStandard + ".SecondClassChineseName, ");
                sqlstring.Append("AccThirdClass" + AccStandard + ".ThirdClassID, AccThirdClass" + AccStandard + ".ThirdClassChineseName, AccFourthClass" + AccStandard + ".FourthClassID, AccFourthClass" + AccStandard + ".FourthClassChineseName From AccFirstClass" + AccStandard);
                sqlstring.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandard + " ON  AccFirstClass" + AccStandard + ".FirstClassID = AccSecondClass" + AccStandard + ".FirstClassID ");
                sqlstring.Append(" LEFT  OUTER JOIN AccThirdClass" + AccStandard + " ON  AccSecondClass" + AccStandard + ".SecondClassID = AccThirdClass" + AccStandard + ".SecondClassID ");
                sqlstring.Append(" LEFT  OUTER JOIN AccFourthClass" + AccStandard + " ON  AccThirdClass" + AccStandard + ".ThirdClassID = AccFourthClass" + AccStandard + ".ThirdClassID ");
                SQLiteDataAdapter sdaTP = new SQLiteDataAdapter(sqlstring.ToString(), cn);
                sdaTP.Fill(ds, "TotalClass");

                //科目表一類別關聯                                           
                DataTable masterTable = ds.Tables["AccFirstClass"];
                DataTable detailTable = ds.Tables["AccSecondClass"];
                string primarykey = "FirstClassID";
                string relationname = "FirstSecondClass";
                DataRelation relation = CreateDataRelation(masterTable, detailTable, primarykey, relationname);
                ds.Relations.Add(relation);
                da2.Fill(ds, "AccFirstClass." + "FirstSecondClass");

                //科目表二類別關聯
                masterTable = ds.Tables["AccSecondClass"];
                detailTable = ds.Tables["AccThirdClass"];
                primarykey = "SecondClassID";
                relationname = "SecondThirdClass";
                relation = CreateDataRelation(masterTable, detailTable, primarykey, relationname);
                ds.Relations.Add(relation);
                da3.Fill(ds, "AccSecondClass." + "SecondThirdClass");

                //科目表三類別關聯
                masterTable = ds.Tables["AccThirdClass"];
                detailTable = ds.Tables["AccFourthClass"];
                primarykey = "ThirdClassID";
                relationname = "ThirdFourthClass";
                relation = CreateDataRelation(masterTable, detailTable, primarykey, relationname);
                ds.Relations.Add(relation);
                da4.Fill(ds, "AccThirdClass." + "ThirdFourthClass");

                //科目表四類別關聯
                masterTable = ds.Tables["AccFourthClass"];
                detailTable = ds.Tables["AccItem"];
                primarykey = "FourthClassID";
                relationname = "FourthItem";
                relation = CreateDataRelation(masterTable, detailTable, primarykey, relationname);
                ds.Relations.Add(relation);
                da5.Fill(ds, "AccFourthClass." + "FourthItem");
                da5.Dispose();
                da1.Dispose();
                da2.Dispose();
                da3.Dispose();
                da4.Dispose();
                sdaTP.Dispose();
            }
            finally
            {
                // The connection is disposed even when a Fill throws.
                cn?.Dispose();
            }
            return ds;
        }

        /// <summary>
        /// Loads the old-to-new item mapping for the current accYear, together with the old
        /// standard's items and opening balances. It returns the tables AccBalanceCorrespond,
        /// AccItemOldStandard and AccBalanceOldStandard; CorrespondOldNewBalance reads the first
        /// and the last of these by name.
        /// </summary>
        public DataSet GetBalanceCorrespondData()
        {
            try
            {
                DataSet ds = new DataSet();
                StringBuilder sqlstring = new StringBuilder();
                StringBuilder sqlstring2 = new StringBuilder();

                SQLiteConnection cn = new SQLiteConnection(ConnectionString);
                cn.Open();
                sqlstring.Remove(0, sqlstring.Length);
                //先確認舊準則與新準則
                sqlstring.Append("SELECT Max(OldStandard) FROM AccBalanceCorrespond WHERE AccYear = (SELECT ParValue FROM SetParameter WHERE ParName='accYear')");
                SQLiteCommand cmd = new SQLiteCommand(sqlstring.ToString(), cn);
                cmd.Parameters.Clear();
                // Max over no rows gives NULL. ExecuteScalar then returns DBNull, whose ToString()
                // is empty, so an empty mapping table falls through to the last branch below.
                string oldstandard = cmd.ExecuteScalar().ToString();
                sqlstring.Remove(0, sqlstring.Length);
                sqlstring.Append("SELECT Max(NewStandard) FROM AccBalanceCorrespond WHERE AccYear = (SELECT ParValue FROM SetParameter WHERE ParName='accYear')");
                cmd = new SQLiteCommand(sqlstring.ToString(), cn);
                cmd.Parameters.Clear();
                string newstandard = cmd.ExecuteScalar().ToString();
                sqlstring.Remove(0, sqlstring.Length);

                // Alias a is always the old-standard item table and b the new one. The LEFT JOINs
                // keep mapping rows whose ID is missing from its table, with a null name.
                sqlstring.Append(" SELECT  a.ItemID  AS OldItemID, a.ItemChineseName AS OldItemChineseName, b.ItemID AS NewItemID, b.ItemChineseName AS NewItemChineseName");
                sqlstring.Append(" FROM(");
                sqlstring.Append(" SELECT NewStandard,OldStandard,NewItemID,OldItemID FROM AccBalanceCorrespond");
                sqlstring.Append(" WHERE AccYear = (SELECT ParValue FROM SetParameter WHERE ParName='accYear') ");
                sqlstring.Append(" )Balance");

                cmd.Parameters.Clear();
                // The codes 0, 1 and 2 are GAAP, EAS and IFRS, matching the item table each branch
                // joins. Only the three forward pairs are handled. Any other pair, including no
                // mapping rows at all, joins GAAP as old and EAS as new.
                if (oldstandard == "0" && newstandard == "1")
                {
                    sqlstring.Append(" LEFT JOIN AccItemGAAP a ON a.ItemID = Balance.OldItemID");
                    sqlstring.Append(" LEFT JOIN AccItemEAS b ON b.ItemID = Balance.NewItemID");
                }
                else if (oldstandard == "0" && newstandard == "2")
                {
                    sqlstring.Append(" LEFT JOIN AccItemGAAP a ON a.ItemID = Balance.OldItemID");
                    sqlstring.Append(" LEFT JOIN AccItemIFRS b ON b.ItemID = Balance.NewItemID");
                }
                else if (oldstandard == "1" && newstandard == "2")
                {
                    sqlstring.Append(" LEFT JOIN AccItemEAS a ON a.ItemID = Balance.OldItemID");
                    sqlstring.Append(" LEFT JOIN AccItemIFRS b ON b.ItemID = Balance.NewItemID");
                }
                else
                {
                    sqlstring.Append(" LEFT JOIN AccItemGAAP a ON a.ItemID = Balance.OldItemID");
                    sqlstring.Append(" LEFT JOIN AccItemEAS b ON b.ItemID = Balance.NewItemID");
                }
                SQLiteDataAdapter da = new SQLiteDataAdapter(sqlstring.ToString(), ConnectionString);
                da.Fill(ds, "AccBalanceCorrespond");
                //---舊會計準則
                sqlstring.Remove(0, sqlstring.Length);
                // Finds the log note that ends in '轉換' plus the current standard's name. If
                // AccountingStandard is neither 1 nor 2, the CASE gives NULL, the pattern becomes
                // NULL, and no row matches.
                sqlstring.Append(" SELECT Note FROM CloseAccountLog  WHERE Note LIKE '%轉換'||(SELECT case ParValue when 1 then 'EAS' when 2 then 'IFRS' END ");
                sqlstring.Append(" FROM SetParameter WHERE ParName = 'AccountingStandard')");
                cmd = new SQLiteCommand(sqlstring.ToString(), cn);
                cmd.Parameters.Clear();
                object valueobj = cmd.ExecuteScalar();
                // ExecuteScalar gives null when there is no row and DBNull for a NULL value; both
                // become an empty string.
                string valuestr = (valueobj == null) || (valueobj == System.DBNull.Value) ? "" : valueobj.ToString();
                // Only a note whose text before '轉換' is exactly GAAP reads GAAP balances (standard
                // '0'). Every other case, including no note, reads EAS balances (standard '1').
                if (valuestr.IndexOf("轉換") >= 0 && valuestr.Substring(0, valuestr.IndexOf("轉換")) == "GAAP")
                {
                    sqlstring.Remove(0, sqlstring.Length);
                    sqlstring.Append(" SELECT AccBalance.ItemID,ItemChineseName  FROM AccBalance ");
                    sqlstring.Append(" INNER JOIN AccItemGAAP ON AccItemGAAP.ItemID = AccBalance.ItemID ");
                    sqlstring.Append(" WHERE AccountingStandard = '0' ");
                    // AccYM is the year text with '00' appended. Month 00 holds the year's opening
                    // balance, the same row RunAddData writes.
                    sqlstring.Append(" AND AccYM = (SELECT ParValue FROM SetParameter WHERE ParName='accYear')||'00';");


                    sqlstring2.Append(" SELECT AccYM,AccBalance.ItemID,AccBalance.DepNo,DebitAMT,CreditAMT,Balance,AccountingStandard,ItemChineseName,AccItemGAAP.Notes,CusDC ");
                    sqlstring2.Append(" FROM AccBalance");
                    sqlstring2.Append(" INNER JOIN AccItemGAAP ON AccItemGAAP.ItemID = AccBalance.ItemID ");
                    // The INNER JOINs drop balance rows whose item or department no longer exists.
                    sqlstring2.Append(" INNER JOIN Department ON Department.DepNo = AccBalance.DepNo ");
                    sqlstring2.Append(" WHERE AccYM = (SELECT ParValue FROM SetParameter WHERE ParName='accYear')||'00' ");
                    sqlstring2.Append(" AND AccountingStandard = '0';");
                }
                else
                {
                    sqlstring.Remove(0, sqlstring.Length);
                    sqlstring.Append(" SELECT AccBalance.ItemID,ItemChineseName  FROM AccBalance");
                    sqlstring.Append(" INNER JOIN AccItemEAS ON AccItemEAS.ItemID = AccBalance.ItemID ");
                    sqlstring.Append(" WHERE AccountingStandard = '1'");
                    sqlstring.Append(" AND AccYM = (SELECT ParValue FROM SetParameter WHERE ParName='accYear')||'00'; ");


                    sqlstring2.Append(" SELECT AccYM,AccBalance.ItemID,AccBalance.DepNo,DebitAMT,CreditAMT,Balance,AccountingStandard,ItemChineseName,AccItemEAS.Notes,CusDC");
                    sqlstring2.Append(" FROM AccBalance");
                    sqlstring2.Append(" INNER JOIN AccItemEAS ON AccItemEAS.ItemID = AccBalance.ItemID ");
                    sqlstring2.Append(" INNER JOIN Department ON Department.DepNo = AccBalance.DepNo");
                    sqlstring2.Append(" WHERE AccYM = (SELECT ParValue FROM SetParameter WHERE ParName='accYear') || '00'");
                    sqlstring2.Append(" AND AccountingStandard = '1';");
                }
                SQLiteDataAdapter da2 = new SQLiteDataAdapter(sqlstring.ToString(), ConnectionString);
                da2.Fill(ds, "AccItemOldStandard");
                SQLiteDataAdapter da3 = new SQLiteDataAdapter(sqlstring2.ToString(), ConnectionString);
                da3.Fill(ds, "AccBalanceOldStandard");
                cmd.Dispose();
                cn.Close();
                cn.Dispose();
                da.Dispose();
                da3.Dispose();
                da2.Dispose();
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 會計科目表的報表
        /// </summary>
        /// <param name="strReportName"></param>
        /// <returns></returns>
        public DataSet CreateDataSet_RPT(string strReportName,string oldstandard="")
        {
            // Returns the data for one chart-of-accounts report. strReportName must be BAS120,
            // BAS121, BAS122, BAS123 or HLP150; any other name leaves the adapter null, and the
            // final Fill throws. The range bounds come from the BegID, EndID, BegNo and EndNo
            // setters.
            SQLiteDataAdapter sqlDataCommand = null;
            DataSet tempDataSet = new DataSet();
            StringBuilder sqlstring = new StringBuilder();
            string tableName = "";

            switch (strReportName)
            {
                // BAS120 is the class tree and ignores every range bound.
                case "BAS120":
                    tempDataSet = GetTreeData();
                    return tempDataSet;
                case "BAS121":
                    tableName = MasterTableName;
                    sqlstring.Append("select AccItem" + AccStandard + ".*,AccFourthClass" + AccStandard + ".FourthClassChineseName from AccItem" + AccStandard);
                    sqlstring.Append(" LEFT OUTER JOIN AccFourthClass" + AccStandard + " ON AccItem" + AccStandard + ".FourthClassID=AccFourthClass" + AccStandard + ".FourthClassID");
                    // An empty bound switches that side of the range off. Bounds compare as text,
                    // not as numbers. With BegID 1 and EndID 1, only the ID '1' is kept, because
                    // '1101' sorts after '1'. To cover every ID starting with 1, the end bound
                    // must be longer, for example '1999'.
                    sqlstring.Append(" WHERE (ItemID>=@BegID OR @BegID = '') And (ItemID <= @EndID OR @EndID = '') ");
                    sqlstring.Append(" ORDER BY ItemID");
                    sqlDataCommand = new SQLiteDataAdapter(sqlstring.ToString(), ConnectionString);
                    sqlDataCommand.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
                    sqlDataCommand.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
                    break;
                case "BAS122"://部門科目前期餘額檔
                case "BAS123"://部門科目本期餘額檔
                    tableName = DetailTableName;
                    sqlstring.Append(" SELECT AccItemDetail" + AccStandard + ".*,Department.DepName,AccItem" + AccStandard + ".ItemChineseName");
                    sqlstring.Append(" FROM AccItemDetail" + AccStandard);
                    sqlstring.Append(" INNER JOIN AccItem" + AccStandard + " ON AccItemDetail" + AccStandard + ".ItemID = AccItem" + AccStandard + ".ItemID");
                    sqlstring.Append(" LEFT  OUTER JOIN Department ON AccItemDetail" + AccStandard + ".DepNo = Department.DepNo");
                    sqlstring.Append(" WHERE (AccItemDetail" + AccStandard + ".ItemID >=@BegID OR @BegID ='')");
                    sqlstring.Append(" And (AccItemDetail" + AccStandard + ".ItemID <=@EndID OR @EndID ='') ");
                    sqlstring.Append(" And (AccItemDetail" + AccStandard + ".DepNo >=@BegNo OR @BegNo ='')");
                    sqlstring.Append(" And (AccItemDetail" + AccStandard + ".DepNo <=@EndNo OR @EndNo ='')");
                    // Both reports return the same rows; BAS122 groups them by item and BAS123 by
                    // department.
                    if (strReportName == "BAS122")
                    {
                        sqlstring.Append(" ORDER BY AccItemDetail" + AccStandard + ".ItemID,AccItemDetail" + AccStandard + ".DepNo ");
                    }
                    else
                    {
                        sqlstring.Append(" ORDER BY AccItemDetail" + AccStandard + ".DepNo,AccItemDetail" + AccStandard + ".ItemID ");
                    }
                    sqlDataCommand = new SQLiteDataAdapter(sqlstring.ToString(), ConnectionString);
                    sqlDataCommand.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
                    sqlDataCommand.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
                    sqlDataCommand.SelectCommand.Parameters.AddWithValue("@BegNo", mStrBegNo);
                    sqlDataCommand.SelectCommand.Parameters.AddWithValue("@EndNo", mStrEndNo);
                    break;
                case "HLP150":
                    tableName = "OldStandardAccBalance";
                    // oldstandard is the suffix of the old item table, for example GAAP, and must
                    // name an existing AccItem table. The rows are opening balances of the current
                    // accYear held under any standard other than the current one.
                    sqlstring.Append("  SELECT AccBalance.*,Department.DepName,AccItem" + oldstandard + ".ItemChineseName");
                    sqlstring.Append("  FROM AccBalance");
                    sqlstring.Append("  INNER JOIN AccItem" + oldstandard + " ON AccBalance.ItemID = AccItem" + oldstandard + ".ItemID");
                    sqlstring.Append("  LEFT  OUTER JOIN Department ON AccBalance.DepNo = Department.DepNo");
                    sqlstring.Append("  WHERE AccYM=(SELECT ParValue FROM SetParameter WHERE ParName = 'accYear')||'00' ");
                    sqlstring.Append("  AND AccountingStandard<>'" + AccStandardNum + "'");
                    sqlstring.Append("  ORDER BY AccBalance.ItemID,AccBalance.DepNo ");
                    sqlDataCommand = new SQLiteDataAdapter(sqlstring.ToString(), ConnectionString);
                    sqlDataCommand.SelectCommand.Parameters.AddWithValue("@OldStandard", mStrBegID);
                    break;

            }
            sqlDataCommand.Fill(tempDataSet, tableName);
            sqlDataCommand.Dispose();
            return tempDataSet;
        }
       
        /// <summary>
        /// 新增類科目資料      
        /// </summary>
        /// <param name="inDS"></param>
        /// <returns></returns>
        public override bool RunAddData(DataSet inDS)
        {
            // Inserts one new item (row 0 of the master table) and all of its department balances
            // in one transaction, writing an opening AccBalance row for each department. It
            // returns false with a message when the ID already exists, when AccStandard is empty,
            // or on any error; nothing is written in those cases.
            bool isSuccessful = false;
            try
            {
                //先取回要新增的DataRow
                DataRow drSaveDataRow = inDS.Tables[MasterTableName].Rows[0];

                if (drSaveDataRow != null)
                {
                    using (SQLiteConnection cn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand())
                        {
                            cmd.Connection = cn;
                            cn.Open();
                            SetSQLitePRAGMA(cmd);
                            using (var trans = cn.BeginTransaction())
                            {
                                cmd.Transaction = trans;
                                try
                                {
                                    cmd.CommandText = "SELECT COUNT(*) FROM AccItem" + AccStandard + " WHERE ItemID=@ItemID ";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@ItemID", inDS.Tables[MasterTableName].Rows[0]["ItemID"]);
                                    int k = Convert.ToInt32(cmd.ExecuteScalar());
                                    // Both conditions are tested together. When either fails, the
                                    // else branch reports each failing one, so both messages can
                                    // be set.
                                    if (!string.IsNullOrEmpty(AccStandard) & k <= 0)
                                    {
                                        DataSet tempDataSet = new DataSet();
                                        cmd.CommandText = "SELECT * FROM AccItem" + AccStandard;
                                        cmd.Parameters.Clear();
                                        using (SQLiteDataAdapter da1 = new SQLiteDataAdapter(cmd))
                                        {
                                            da1.Fill(tempDataSet, "OldItem");
                                        }

                                        StringBuilder sb1 = new StringBuilder();

                                        #region "新增表頭主檔"

                                        sb1.Remove(0, sb1.Length);
                                        // FourthClassID is the ItemID prefix: six characters under
                                        // IFRS, four otherwise. ItemID 11010101 gives 110101 under
                                        // IFRS and 1101 otherwise. An ItemID shorter than the
                                        // prefix throws; the error is caught and the transaction
                                        // rolled back.
                                        int nSubString = (AccStandard == "IFRS") ? 6 : 4;
                                        cmd.CommandText = "INSERT INTO AccItem" + AccStandard + " (ItemID, ItemChineseName,FourthClassID,Notes,AccTorF,DBalance,CBalance,IsClose,CusDC) Values(@ItemID, @ItemChineseName,@FourthClassID,@Notes,@AccTorF,@DBalance,@CBalance,@IsClose,@CusDC)";
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@ItemID", inDS.Tables[MasterTableName].Rows[0]["ItemID"]);
                                        cmd.Parameters.AddWithValue("@ItemChineseName", inDS.Tables[MasterTableName].Rows[0]["ItemChineseName"]);
                                        cmd.Parameters.AddWithValue("@FourthClassID", inDS.Tables[MasterTableName].Rows[0]["ItemID"].ToString().Substring(0, nSubString));
                                        cmd.Parameters.AddWithValue("@Notes", inDS.Tables[MasterTableName].Rows[0]["Notes"]);
                                        cmd.Parameters.AddWithValue("@AccTorF", inDS.Tables[MasterTableName].Rows[0]["AccTorF"]);
                                        // Convert.ToDecimal throws on DBNull, so DBalance and
                                        // CBalance must be filled. A missing value rolls back the
                                        // whole insert.
                                        cmd.Parameters.AddWithValue("@DBalance", Convert.ToDecimal(inDS.Tables[MasterTableName].Rows[0]["DBalance"]));
                                        cmd.Parameters.AddWithValue("@CBalance", Convert.ToDecimal(inDS.Tables[MasterTableName].Rows[0]["CBalance"]));
                                        cmd.Parameters.AddWithValue("@IsClose", inDS.Tables[MasterTableName].Rows[0]["IsClose"]);
                                        cmd.Parameters.AddWithValue("@CusDC", inDS.Tables[MasterTableName].Rows[0]["CusDC"]);
                                        cmd.ExecuteNonQuery();
                                        #endregion 新增表頭主檔結束

                                        #region "依新增資料更新資料集中的資料列"

                                        SQLiteDataAdapter da = new SQLiteDataAdapter();
                                        DataSet ds = new DataSet();
                                        sb1.Append("SELECT * FROM AccItem" + AccStandard + " WHERE ItemID = @ItemID");
                                        cmd.CommandText = sb1.ToString();
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@ItemID", drSaveDataRow["ItemID"]);
                                        da.SelectCommand = cmd;
                                        da.Fill(ds, MasterTableName);
                                        
                                        sb1.Remove(0, sb1.Length);
                                        SQLiteDataAdapter da2 = new SQLiteDataAdapter();

                                        sb1.Append("SELECT * FROM AccItemDetail" + AccStandard + " WHERE ItemID = @ItemID");
                                        cmd.CommandText = sb1.ToString();
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@ItemID", drSaveDataRow["ItemID"]);
                                        da2.SelectCommand = cmd;
                                        da2.Fill(ds, "AccItemDetailItemData");
                                        #endregion 依新增資料更新資料集中的資料列 結束
                                        sb1.Remove(0, sb1.Length);
                                        #region "新增明細檔"

                                        foreach (DataRow dr in inDS.Tables[DetailTableName].Rows)
                                        {
                                            cmd.CommandText = "INSERT INTO AccItemDetail" + AccStandard + "(ItemID,DepNo,DBalance,CBalance,Notes) " +
                                                              "VALUES (@ItemID,@DepNo,@DBalance,@CBalance,@Notes)";
                                            cmd.Parameters.Clear();
                                            cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                                            cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"]);
                                            cmd.Parameters.AddWithValue("@DBalance", Convert.ToDecimal(dr["DBalance"]));
                                            cmd.Parameters.AddWithValue("@CBalance", Convert.ToDecimal(dr["CBalance"]));
                                            cmd.Parameters.AddWithValue("@Notes", dr["Notes"]);
                                            cmd.ExecuteNonQuery();
                                            // Items whose ID starts with 1 are debit-normal:
                                            // balance = debit - credit. All other items take
                                            // credit - debit. With a debit of 500 and a credit of
                                            // 200, item 1101 gets 300 and item 2101 gets -300. The
                                            // test reads the master row's ItemID.
                                            decimal blance = 0;
                                            if (inDS.Tables[MasterTableName].Rows[0]["ItemID"].ToString().StartsWith("1"))
                                            {
                                                blance = Convert.ToDecimal(dr["DBalance"]) - Convert.ToDecimal(dr["CBalance"]);
                                            }
                                            else
                                            {
                                                blance = Convert.ToDecimal(dr["CBalance"]) - Convert.ToDecimal(dr["DBalance"]);
                                            }
                                            // The opening row is keyed by accYear + '00', ItemID,
                                            // DepNo and the current standard code. RunUpdateData
                                            // and RunDeleteData use the same key.
                                            cmd.CommandText = "INSERT INTO AccBalance(AccYM ,ItemID,DepNo, DebitAMT, CreditAMT, Balance,AccountingStandard)" +
                                                "VALUES(@Year || '00' , @ItemID, @DepNo, @DBalance, @CBalance, @Balance, @AccountingStandard)";
                                            cmd.Parameters.Clear();
                                            cmd.Parameters.AddWithValue("@Year", objUti.GetParValue("accYear"));
                                            cmd.Parameters.AddWithValue("@ItemID", inDS.Tables[MasterTableName].Rows[0]["ItemID"]);
                                            cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"]);
                                            cmd.Parameters.AddWithValue("@DBalance", Convert.ToDecimal(dr["DBalance"]));
                                            cmd.Parameters.AddWithValue("@CBalance", Convert.ToDecimal(dr["CBalance"]));
                                            cmd.Parameters.AddWithValue("@Balance", blance);
                                            cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                                            cmd.ExecuteNonQuery();
                                        }

                                        #endregion 新增明細檔結束

                                        da.Dispose();
                                        da2.Dispose();
                                        trans.Commit();
                                        isSuccessful = true;
                                    }
                                    else
                                    {
                                        isSuccessful = false;
                                        if (k > 0)
                                        {
                                            SetErrorMsg("科目代碼重複");
                                        }
                                        if (string.IsNullOrEmpty(AccStandard))
                                        {
                                            SetErrorMsg("查詢會計準則失敗，請重啟程式");
                                        }
                                        trans.Rollback();
                                    }
                                }
                                catch (SQLiteException se)
                                {
                                    isSuccessful = false;
                                    SetErrorMsg(se.Message);
                                    trans.Rollback();
                                }
                                catch (Exception ex)
                                {
                                    isSuccessful = false;
                                    SetErrorMsg(ex.Message);
                                    trans.Rollback();
                                }
                                finally
                                {
                                    trans.Dispose();
                                    cmd.Dispose();
                                    cn.Dispose();
                                }
                            }//交易
                        }//cmd
                    }
                }
                else { return false; }
            }
            catch (Exception ex) { SetErrorMsg(ex.Message.ToString() + "#0005"); return false; }

            return isSuccessful;
        }

        public override bool RunDeleteData(DataSet inDS)
        {

            // Deletes the item (row 0 of the master table) in one transaction. For each department
            // row supplied, it also deletes the detail row and its opening AccBalance row under
            // the current standard. Rows of other months or other standards are kept.
            bool isSuccessful = false;
            try
            {
                DataRow drDataRow = inDS.Tables[MasterTableName].Rows[0];

                if (drDataRow != null)
                {
                    using (SQLiteConnection cn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand())
                        {
                            cmd.Connection = cn;
                            cn.Open();
                            SetSQLitePRAGMA(cmd);
                            using (var trans = cn.BeginTransaction())
                            {
                                cmd.Transaction = trans;
                                try
                                {
                                    StringBuilder sb = new StringBuilder();
                                    #region "刪除主檔"
                                    sb.Remove(0, sb.Length);
                                    sb.Append("DELETE FROM AccItem" + AccStandard + " WHERE ItemID = @ItemID");

                                    cmd.CommandText = sb.ToString();
                                    cmd.Parameters.AddWithValue("@ItemID", drDataRow["ItemID"]);
                                    cmd.ExecuteNonQuery();

                                    #endregion 刪除主檔 結束
                                    sb.Remove(0, sb.Length);
                                    #region "刪除明細檔"
                                    // Only the departments listed in the detail table are deleted;
                                    // any detail rows the caller did not pass stay in the
                                    // database.
                                    foreach (DataRow dr in inDS.Tables[DetailTableName].Rows)
                                    {
                                        cmd.Parameters.Clear();
                                        sb.Append("DELETE FROM AccItemDetail" + AccStandard + " Where ItemID = @ItemID and DepNo = @DepNo");
                                        cmd.CommandText = sb.ToString();
                                        cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                                        cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"]);
                                        cmd.ExecuteNonQuery();
                                        sb.Remove(0, sb.Length);
                                        cmd.Parameters.Clear();
                                        sb.Append("DELETE FROM AccBalance Where (AccYM = @Year || '00' AND ItemID = @ItemID AND DepNo = @DepNo AND AccountingStandard = @AccountingStandard)");
                                        cmd.CommandText = sb.ToString();
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@Year", objUti.GetParValue("accYear"));
                                        cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                                        cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"]);
                                        cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                                        cmd.ExecuteNonQuery();
                                    }
                                    #endregion 刪除明細檔 結束

                                    trans.Commit();
                                    cn.Close();
                                    isSuccessful = true;
                                }
                                catch (SQLiteException se)
                                {
                                    isSuccessful = false;
                                    SetErrorMsg(se.Message);
                                    trans.Rollback();
                                }
                                catch (Exception ex)
                                {
                                    isSuccessful = false;
                                    SetErrorMsg(ex.Message);
                                    trans.Rollback();
                                    // Non-SQLite errors are rolled back and rethrown. The outer
                                    // handler then records the message a second time with #0006
                                    // and returns false.
                                    throw ex;
                                }
                                finally
                                {
                                    trans.Dispose();
                                    cmd.Dispose();
                                    cn.Dispose();
                                }
                            }//交易
                        }//cmd
                    }
                }
                else { return false; }
            }
            catch (Exception ex) { SetErrorMsg(ex.Message.ToString() + "#0006"); return false; }

            return isSuccessful;
        }
        /// <summary>
        /// 更新資料庫
        /// </summary>
        /// <param name="inDS"></param>
        public override bool RunUpdateData(DataSet inDS)
        {
            // Saves edits to one item and makes its department rows match the caller's detail
            // table, matched on ItemID and DepNo. Matching rows are updated, new ones inserted,
            // and database rows missing from the input deleted, each together with its opening
            // AccBalance row. ItemID and FourthClassID are not changed.
            bool isSuccessful = false;
            try
            {
                DataRow drUpdatedDataRow = inDS.Tables[MasterTableName].Rows[0];

                if (drUpdatedDataRow != null)
                {
                    using (SQLiteConnection cn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand())
                        {
                            cmd.Connection = cn;
                            cn.Open();
                            SetSQLitePRAGMA(cmd);
                            using (var trans = cn.BeginTransaction())
                            {
                                cmd.Transaction = trans;
                                try
                                {
                                    if (!string.IsNullOrEmpty(AccStandard))
                                    {
                                        #region "修改主檔"
                                        StringBuilder sb = new StringBuilder();
                                        sb.Remove(0, sb.Length);
                                        sb.Append("UPDATE AccItem" + AccStandard + " SET ");
                                        sb.Append("ItemChineseName=@ItemChineseName,Notes=@Notes,AccTorF=@AccTorF,DBalance=@DBalance,CBalance=@CBalance,IsClose=@IsClose ,CusDC=@CusDC");
                                        sb.Append(" Where ItemID=@oldItemID");
                                        cmd.CommandText = sb.ToString();
                                        cmd.Parameters.AddWithValue("@oldItemID", drUpdatedDataRow["ItemID"]);
                                        cmd.Parameters.AddWithValue("@ItemChineseName", drUpdatedDataRow["ItemChineseName"]);
                                        cmd.Parameters.AddWithValue("@Notes", drUpdatedDataRow["Notes"]);
                                        cmd.Parameters.AddWithValue("@AccTorF", drUpdatedDataRow["AccTorF"]);
                                        // The master balances are passed as stored in the row,
                                        // without the decimal conversion used for the details.
                                        cmd.Parameters.AddWithValue("@DBalance", drUpdatedDataRow["DBalance"]);
                                        cmd.Parameters.AddWithValue("@CBalance", drUpdatedDataRow["CBalance"]);
                                        cmd.Parameters.AddWithValue("@IsClose", drUpdatedDataRow["IsClose"]);
                                        cmd.Parameters.AddWithValue("@CusDC", drUpdatedDataRow["CusDC"]);
                                        cmd.ExecuteNonQuery();
                                        #endregion 修改主檔結束

                                        sb.Remove(0, sb.Length);
                                        cmd.Parameters.Clear();
                                        //先取回原來的記錄檔
                                        SQLiteDataAdapter da = new SQLiteDataAdapter();

                                        // The stored details are read before any detail changes,
                                        // so the delete pass below compares the input only with
                                        // what existed before this save.
                                        DataSet AccItemDetailsets = new DataSet();
                                        sb.Append("SELECT * FROM AccItem" + AccStandard + " WHERE ItemID = @ItemID");
                                        cmd.CommandText = sb.ToString();
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@ItemID", drUpdatedDataRow["ItemID"]);
                                        da.SelectCommand = cmd;
                                        da.Fill(AccItemDetailsets, MasterTableName);
                                        sb.Remove(0, sb.Length);
                                        SQLiteDataAdapter da2 = new SQLiteDataAdapter();

                                        sb.Append("SELECT * FROM AccItemDetail" + AccStandard + " WHERE ItemID = @ItemID");
                                        cmd.CommandText = sb.ToString();
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@ItemID", drUpdatedDataRow["ItemID"]);
                                        da2.SelectCommand = cmd;
                                        da2.Fill(AccItemDetailsets, "AccItemDetailItemData");
                                        sb.Remove(0, sb.Length);

                                        #region "修改明細檔"
                                        //有新增或修改
                                        foreach (DataRow dr in inDS.Tables[DetailTableName].Rows)
                                        {
                                            //若OldTable有資料
                                            if (AccItemDetailsets.Tables["AccItemDetailItemData"].Select("ItemID='" + dr["ItemID"].ToString() + "' AND DepNo='" + dr["DepNo"].ToString() + "'").Count() > 0)
                                            {
                                                //有資料更新原檔
                                                sb.Append("UPDATE AccItemDetail" + AccStandard + " SET DBalance=@DBalance,CBalance=@CBalance,Notes=@Notes");
                                                sb.Append(" WHERE ItemID=@ItemID AND DepNo=@DepNo");
                                                cmd.CommandText = sb.ToString();
                                                cmd.Parameters.Clear();
                                                cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                                                cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"]);
                                                cmd.Parameters.AddWithValue("@DBalance", dr["DBalance"]);
                                                cmd.Parameters.AddWithValue("@CBalance", dr["CBalance"]);
                                                cmd.Parameters.AddWithValue("@Notes", dr["Notes"]);
                                                cmd.ExecuteNonQuery();

                                                sb.Remove(0, sb.Length);

                                                decimal blance = 0;
                                                if (inDS.Tables[MasterTableName].Rows[0]["ItemID"].ToString().StartsWith("1"))
                                                {
                                                    blance = Convert.ToDecimal(dr["DBalance"]) - Convert.ToDecimal(dr["CBalance"]);
                                                }
                                                else
                                                {
                                                    blance = Convert.ToDecimal(dr["CBalance"]) - Convert.ToDecimal(dr["DBalance"]);
                                                }
                                                sb.Remove(0, sb.Length);

                                                // The UPDATE changes nothing when the opening row is
                                                // missing; this path does not create one.
                                                sb.Append("UPDATE AccBalance SET DebitAMT=@DBalance, CreditAMT=@CBalance, Balance=@Balance");
                                                sb.Append(" WHERE (AccYM = @Year || '00' AND ItemID = @ItemID AND DepNo = @DepNo AND AccountingStandard = @AccountingStandard)");
                                                cmd.Parameters.Clear();
                                                cmd.CommandText = sb.ToString();
                                                cmd.Parameters.AddWithValue("@Year", objUti.GetParValue("accYear"));
                                                cmd.Parameters.AddWithValue("ItemID", dr["ItemID"]);
                                                cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"]);
                                                cmd.Parameters.AddWithValue("@DBalance", Convert.ToDecimal(dr["DBalance"]));
                                                cmd.Parameters.AddWithValue("@CBalance", Convert.ToDecimal(dr["CBalance"]));
                                                cmd.Parameters.AddWithValue("@Balance", blance);
                                                cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                                                cmd.ExecuteNonQuery();
                                                sb.Remove(0, sb.Length);
                                            }
                                            else//若OldTable無資料
                                            {
                                                //新增
                                                sb.Append("INSERT INTO AccItemDetail" + AccStandard + "(ItemID,DepNo,DBalance,CBalance,Notes)");
                                                sb.Append("VALUES (@ItemID,@DepNo,@DBalance,@CBalance,@Notes)");
                                                cmd.CommandText = sb.ToString();
                                                cmd.Parameters.Clear();
                                                cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                                                cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"]);
                                                cmd.Parameters.AddWithValue("@DBalance", dr["DBalance"]);
                                                cmd.Parameters.AddWithValue("@CBalance", dr["CBalance"]);
                                                cmd.Parameters.AddWithValue("@Notes", dr["Notes"].ToString());
                                                cmd.ExecuteNonQuery();
                                                sb.Remove(0, sb.Length);

                                                decimal blance = 0;
                                                if (inDS.Tables[MasterTableName].Rows[0]["ItemID"].ToString().StartsWith("1"))
                                                {
                                                    blance = Convert.ToDecimal(dr["DBalance"]) - Convert.ToDecimal(dr["CBalance"]);
                                                }
                                                else
                                                {
                                                    blance = Convert.ToDecimal(dr["CBalance"]) - Convert.ToDecimal(dr["DBalance"]);
                                                }
                                                sb.Append("INSERT INTO AccBalance(AccYM ,ItemID,DepNo, DebitAMT, CreditAMT, Balance,AccountingStandard)");
                                                sb.Append("VALUES(@Year || '00' , @ItemID, @DepNo, @DBalance, @CBalance, @Balance, @AccountingStandard)");
                                                cmd.CommandText = sb.ToString();
                                                cmd.Parameters.Clear();
                                                cmd.Parameters.AddWithValue("@Year", objUti.GetParValue("accYear"));
                                                cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                                                cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"]);
                                                cmd.Parameters.AddWithValue("@DBalance", Convert.ToDecimal(dr["DBalance"]));
                                                cmd.Parameters.AddWithValue("@CBalance", Convert.ToDecimal(dr["CBalance"]));
                                                cmd.Parameters.AddWithValue("@Balance", blance);
                                                cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                                                cmd.ExecuteNonQuery();
                                                sb.Remove(0, sb.Length);
                                            }
                                        }

                                        //判斷刪除的新資料是否有舊資料中的item
                                        foreach (DataRow dr in AccItemDetailsets.Tables["AccItemDetailItemData"].Rows)
                                        {
                                            //若新資料中已無此筆
                                            if (inDS.Tables[DetailTableName].Select("ItemID='" + dr["ItemID"].ToString() + "'AND DepNo='" + dr["DepNo"].ToString() + "'").Count() <= 0)
                                            {
                                                //刪除
                                                sb.Append("DELETE FROM  AccItemDetail" + AccStandard + " WHERE ItemID=@ItemID AND DepNo=@DepNo");
                                                // Rows inserted in the loop above are not in the
                                                // snapshot, so they are never deleted here.
                                                cmd.CommandText = sb.ToString();
                                                cmd.Parameters.Clear();
                                                cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                                                cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"]);
                                                cmd.ExecuteNonQuery();
                                                sb.Remove(0, sb.Length);

                                                //刪除會計科目前期餘額
                                                sb.Append("DELETE FROM AccBalance  WHERE (AccYM = @Year || '00' AND ItemID = @ItemID AND DepNo = @DepNo AND AccountingStandard = @AccountingStandard)");
                                                // Only the current year's opening row for the
                                                // current standard goes with the department; monthly
                                                // rows stay.
                                                cmd.CommandText = sb.ToString();
                                                cmd.Parameters.Clear();
                                                cmd.Parameters.AddWithValue("@Year", objUti.GetParValue("accYear"));
                                                cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                                                cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"]);
                                                cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                                                cmd.ExecuteNonQuery();
                                                sb.Remove(0, sb.Length);
                                            }
                                        }
                                        #endregion 修改明細檔

                                        da.Dispose();
                                        da2.Dispose();
                                        trans.Commit();
                                        cn.Close();
                                        isSuccessful = true;
                                    }
                                    else
                                    {
                                        isSuccessful = false;
                                        if (string.IsNullOrEmpty(AccStandard))
                                        {
                                            SetErrorMsg("查詢會計準則失敗，請重啟程式");
                                        }
                                        trans.Rollback();
                                    }
                                }
                                catch (SQLiteException se)
                                {
                                    isSuccessful = false;
                                    // A failure whose exception text contains the duplicate-key
                                    // phrase is reported as a repeated department. Any other
                                    // SQLite error passes its own message through.
                                    if (se.ToString().Contains("重複的索引鍵"))
                                    {
                                        SetErrorMsg("部門重複輸入");
                                    }
                                    else
                                    {
                                        SetErrorMsg(se.Message);
                                    }
                                    trans.Rollback();
                                }
                                catch (Exception ex)
                                {
                                    isSuccessful = false;
                                    SetErrorMsg(ex.Message);
                                    trans.Rollback();
                                }
                                finally
                                {
                                    trans.Dispose();
                                    cmd.Dispose();
                                    cn.Dispose();
                                }
                            }//交易
                        }//cmd
                    }
                }
                else { return false; }
            }
            catch (Exception ex) { SetErrorMsg(ex.Message.ToString() + "#0007"); return false; }

            return isSuccessful;
        }

        public override bool RunVoidData(DataSet inDS)
        {
            // Voiding has no database effect for items and always reports success.
            return true;
        }

        /// <summary>
        /// 更新科目餘額檔本期
        /// </summary>
        /// <param name="dataSet"></param>
        private void AccBalanceAddNew(DataSet dataSet)
        {
            // Adds each department row of the second table in dataSet into the start-year opening
            // row (accStart + '00'), creating that row with zeros first. Amounts are added to what
            // is already stored, so running this twice doubles them.
            StringBuilder sb = new StringBuilder();
            SQLiteDataAdapter da;
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);

            DataSet ds = new DataSet();
            ds = dataSet;

            DataSet dataSet1 = new DataSet();
            string strStartYear = objUti.GetParValue("accStart");

            try
            {
                cn.Open();
                if (ds.Tables[0] == null)
                {
                    return;
                }
                DataView dataView = ds.Tables[1].DefaultView;
                #region "更新借方科目"
                for (int i = 0; i < dataView.Count; i++)
                {
                    sb.Append("SELECT * FROM AccBalance");
                    sb.Append(" WHERE AccYM = @Year || @Mon");
                    sb.Append(" AND   ItemID = @ItemID");
                    sb.Append(" AND   DepNo = @DepNo");
                    da = new SQLiteDataAdapter(sb.ToString(), cn);
                    da.SelectCommand.Parameters.Clear();
                    // Convert.ToInt32 followed by ToString normalises the start year, so ' 0123'
                    // becomes '123'. A non-numeric accStart throws FormatException.
                    da.SelectCommand.Parameters.AddWithValue("@Year", Convert.ToInt32(strStartYear).ToString());
                    da.SelectCommand.Parameters.AddWithValue("@Mon", "00");
                    da.SelectCommand.Parameters.AddWithValue("@ItemID", dataView[i]["ItemID"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@DepNo", dataView[i]["DepNo"].ToString());
                    da.Fill(dataSet1);
                    sb.Remove(0, sb.Length);

                    #region "新增科目餘額檔"
                    if (dataSet1.Tables[0].Rows.Count == 0)
                    {
                        // A zero row is inserted first so the UPDATE below always has a row to add
                        // into.
                        sb.Append("INSERT INTO AccBalance(AccYM,ItemID,DepNo,DebitAMT,CreditAMT,Balance)");
                        sb.Append(" VALUES (@Year || @Mon, @ItemID, @DepNo, @DebitAMT, @CreditAMT, @Balance)");
                        da = new SQLiteDataAdapter(sb.ToString(), cn);
                        da.SelectCommand.Parameters.Clear();
                        da.SelectCommand.Parameters.AddWithValue("@Year", Convert.ToInt32(strStartYear).ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Mon", "00");
                        da.SelectCommand.Parameters.AddWithValue("@ItemID", dataView[i]["ItemID"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@DepNo", dataView[i]["DepNo"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@DebitAMT", '0');
                        da.SelectCommand.Parameters.AddWithValue("@CreditAMT", '0');
                        da.SelectCommand.Parameters.AddWithValue("@Balance", '0');
                        da.SelectCommand.ExecuteNonQuery();
                        sb.Remove(0, sb.Length);
                    }
                    // Same sign rule as RunAddData. For an item starting with 1, the balance grows
                    // by debit - credit; otherwise it grows by credit - debit. A stored 100 plus
                    // debit 50 and credit 20 on item 1101 gives 130.
                    if (dataView[i]["ItemID"].ToString().Substring(0, 1) == "1")
                    {
                        sb.Append("UPDATE AccBalance Set DebitAMT = DebitAMT + @DebitAMT,CreditAMT = CreditAMT + @CreditAMT,");
                        sb.Append(" Balance = Balance + (@DebitAMT - @CreditAMT)");
                        sb.Append(" WHERE AccYM = @Year || @Mon");
                        sb.Append(" AND ItemID = @ItemID");
                        sb.Append(" AND DepNo = @DepNo");
                        da = new SQLiteDataAdapter(sb.ToString(), cn);
                        da.SelectCommand.Parameters.Clear();
                        da.SelectCommand.Parameters.AddWithValue("@Year", Convert.ToInt32(strStartYear).ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Mon", "00");
                        da.SelectCommand.Parameters.AddWithValue("@ItemID", dataView[i]["ItemID"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@DepNo", dataView[i]["DepNo"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@DebitAMT", Convert.ToDouble(dataView[i]["DBalance"]));
                        da.SelectCommand.Parameters.AddWithValue("@CreditAMT", Convert.ToDouble(dataView[i]["CBalance"]));
                        da.SelectCommand.ExecuteNonQuery();
                        sb.Remove(0, sb.Length);
                    }
                    else
                    {
                        sb.Append("UPDATE AccBalance Set DebitAMT = DebitAMT + @DebitAMT,CreditAMT = CreditAMT + @CreditAMT,");
                        sb.Append(" Balance = Balance + (@CreditAMT - @DebitAMT)");
                        sb.Append(" WHERE AccYM = @Year || @Mon");
                        sb.Append(" AND ItemID = @ItemID");
                        sb.Append(" AND DepNo = @DepNo");
                        da = new SQLiteDataAdapter(sb.ToString(), cn);
                        da.SelectCommand.Parameters.Clear();
                        da.SelectCommand.Parameters.AddWithValue("@Year", Convert.ToInt32(strStartYear).ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Mon", "00");
                        da.SelectCommand.Parameters.AddWithValue("@ItemID", dataView[i]["ItemID"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@DepNo", dataView[i]["DepNo"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@DebitAMT", Convert.ToDouble(dataView[i]["DBalance"]));
                        da.SelectCommand.Parameters.AddWithValue("@CreditAMT", Convert.ToDouble(dataView[i]["CBalance"]));
                        da.SelectCommand.ExecuteNonQuery();
                        sb.Remove(0, sb.Length);
                    }
                    #endregion 新增科目餘額檔結束
                    da.Dispose();
                }
                #endregion 更新借方科目結束
                cn.Close();
                cn.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 刪除科目餘額檔本期
        /// </summary>
        /// <param name="dataSet"></param>
        private void AccBalanceDelete(DataSet dataSet)
        {
            // Removes the start-year opening rows (accStart + '00') for every department row in
            // the second table of dataSet. There is no AccountingStandard filter, so the rows of
            // every standard for that item and department are removed.
            StringBuilder sb = new StringBuilder();
            SQLiteDataAdapter da;
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);

            DataSet ds = new DataSet();
            ds = dataSet;

            DataSet dataSet1 = new DataSet();
            string strStartYear = objUti.GetParValue("accStart");

            try
            {
                cn.Open();
                if (ds.Tables[0] == null)
                {
                    return;
                }
                DataView dataView = ds.Tables[1].DefaultView;
                #region "更新借方科目"
                for (int i = 0; i < dataView.Count; i++)
                {
                    sb.Append("SELECT * FROM AccBalance");
                    sb.Append(" WHERE AccYM = @Year || @Mon");
                    sb.Append(" AND   ItemID = @ItemID");
                    sb.Append(" AND   DepNo = @DepNo");
                    da = new SQLiteDataAdapter(sb.ToString(), cn);
                    da.SelectCommand.Parameters.Clear();
                    da.SelectCommand.Parameters.AddWithValue("@Year", Convert.ToInt32(strStartYear).ToString());
                    da.SelectCommand.Parameters.AddWithValue("@Mon", "00");
                    da.SelectCommand.Parameters.AddWithValue("@ItemID", dataView[i]["ItemID"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@DepNo", dataView[i]["DepNo"].ToString());
                    da.Fill(dataSet1);
                    sb.Remove(0, sb.Length);

                    #region "刪除科目餘額檔"
                    if (dataSet1.Tables[0].Rows.Count > 0)
                    {
                        sb.Append("DELETE FROM AccBalance ");
                        sb.Append("WHERE AccYM = @Year || @Mon ");
                        sb.Append("AND ItemID = @ItemID ");
                        sb.Append("AND DepNo = @DepNo ");
                        da = new SQLiteDataAdapter(sb.ToString(), cn);
                        da.SelectCommand.Parameters.Clear();
                        da.SelectCommand.Parameters.AddWithValue("@Year", Convert.ToInt32(strStartYear).ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Mon", "00");
                        da.SelectCommand.Parameters.AddWithValue("@ItemID", dataView[i]["ItemID"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@DepNo", dataView[i]["DepNo"].ToString());
                        da.SelectCommand.ExecuteNonQuery();
                        sb.Remove(0, sb.Length);
                    }
                    #endregion 刪除科目餘額檔結束
                    da.Dispose();
                }
                #endregion 更新借方科目結束
                cn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 更新科目餘額檔本期
        /// </summary>
        /// <param name="dataSet"></param>
        private void AccBalanceUpdate(DataSet dataSet)
        {
            StringBuilder sb = new StringBuilder();
            SQLiteDataAdapter da;
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);

            DataSet ds = new DataSet();
            DataTable dataTable1 = new DataTable();
            ds = dataSet;
            dataTable1 = ds.Tables["AccItemDetailItemData"];

            DataSet dataset1 = new DataSet();
            DataSet dataSet2 = new DataSet();
            DataRow row = dataTable1.Rows[1];
            DataRow row1 = dataTable1.Rows[2];
            DataRow row2 = dataTable1.Rows[3];
            DataRow row3 = dataTable1.Rows[4];
            string strStartYear = objUti.GetParValue("accYear");

            try
            {
                #region "刪除舊紀錄"
                cn.Open();
                DataView dataView = dataTable1.DefaultView;

                for (int i = 0; i < dataView.Count; i++)
                {
                    sb.Append("SELECT * FROM AccBalance");
                    sb.Append(" WHERE AccYM = @Year || @Mon");
                    sb.Append(" AND   ItemID = @ItemID");
                    sb.Append(" AND   DepNo = @DepNo");
                    da = new SQLiteDataAdapter(sb.ToString(), cn);
                    da.SelectCommand.Parameters.Clear();
                    da.SelectCommand.Parameters.AddWithValue("@Year", Convert.ToInt32(strStartYear).ToString());
                    da.SelectCommand.Parameters.AddWithValue("@Mon", "00");
                    da.SelectCommand.Parameters.AddWithValue("@ItemID", row);
                    da.SelectCommand.Parameters.AddWithValue("@DepNo", row1);
                    da.Fill(dataset1, "oldAccBalance");
                    sb.Remove(0, sb.Length);

                    #region "刪除科目餘額檔"
                    if (dataTable1.Rows.Count == 0)
                    {
                        sb.Append("INSERT INTO AccBalance(AccYM,ItemID,DepNo,DebitAMT,CreditAMT,Balance)");
                        sb.Append(" VALUES (@Year || @Mon, @ItemID, @DepNo, @DebitAMT, @CreditAMT, @Balance)");
                        da = new SQLiteDataAdapter(sb.ToString(), cn);
                        da.SelectCommand.Parameters.Clear();
                        da.SelectCommand.Parameters.AddWithValue("@Year", Convert.ToInt32(strStartYear).ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Mon", "00");
                        da.SelectCommand.Parameters.AddWithValue("@ItemID", row);
                        da.SelectCommand.Parameters.AddWithValue("@DepNo", row1);
                        da.SelectCommand.Parameters.AddWithValue("@DebitAMT", '0');
                        da.SelectCommand.Parameters.AddWithValue("@CreditAMT", '0');
                        da.SelectCommand.Parameters.AddWithValue("@Balance", '0');
                        da.SelectCommand.ExecuteNonQuery();
                        sb.Remove(0, sb.Length);
                    }
                    if (dataView[i]["ItemID"].ToString().Substring(0, 1) == "1")
                    {
                        sb.Append("UPDATE AccBalance Set DebitAMT = DebitAMT + @DebitAMT,CreditAMT = CreditAMT + @CreditAMT,");
                        sb.Append(" Balance = Balance - (@DebitAMT - @CreditAMT)");
                        sb.Append(" WHERE AccYM = @Year || @Mon");
                        sb.Append(" AND ItemID = @ItemID");
                        sb.Append(" AND DepNo = @DepNo");
                        da = new SQLiteDataAdapter(sb.ToString(), cn);
                        da.SelectCommand.Parameters.Clear();
                        da.SelectCommand.Parameters.AddWithValue("@Year", Convert.ToInt32(strStartYear).ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Mon", "00");
                        da.SelectCommand.Parameters.AddWithValue("@ItemID", row);
                        da.SelectCommand.Parameters.AddWithValue("@DepNo", row1);
                        da.SelectCommand.Parameters.AddWithValue("@DebitAMT", row2);
                        da.SelectCommand.Parameters.AddWithValue("@CreditAMT", row3);
                        da.SelectCommand.ExecuteNonQuery();
                        sb.Remove(0, sb.Length);
                    }
                    else
                    {
                        sb.Append("UPDATE AccBalance Set DebitAMT = DebitAMT + @DebitAMT,CreditAMT = CreditAMT + @CreditAMT,");
                        sb.Append(" Balance = Balance - (@CreditAMT - @DebitAMT)");
                        sb.Append(" WHERE AccYM = @Year || @Mon");
                        sb.Append(" AND ItemID = @ItemID");
                        sb.Append(" AND DepNo = @DepNo");
                        da = new SQLiteDataAdapter(sb.ToString(), cn);
                        da.SelectCommand.Parameters.Clear();
                        da.SelectCommand.Parameters.AddWithValue("@Year", Convert.ToInt32(strStartYear).ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Mon", "00");
                        da.SelectCommand.Parameters.AddWithValue("@ItemID", row);
                        da.SelectCommand.Parameters.AddWithValue("@DepNo", row1);
                        da.SelectCommand.Parameters.AddWithValue("@DebitAMT", row2);
                        da.SelectCommand.Parameters.AddWithValue("@CreditAMT", row3);
                        da.SelectCommand.ExecuteNonQuery();
                        sb.Remove(0, sb.Length);
                    }
                    #endregion 刪除科目餘額檔結束
                }
                #endregion 刪除舊紀錄結束

                #region "更新借方科目"

                if (ds.Tables[0] == null)
                {
                    return;
                }
                DataView dataView1 = ds.Tables[1].DefaultView;
                for (int i = 0; i < dataView1.Count; i++)
                {
                    sb.Append("SELECT * FROM AccBalance");
                    sb.Append(" WHERE AccYM = @Year || @Mon");
                    sb.Append(" AND   ItemID = @ItemID");
                    sb.Append(" AND   DepNo = @DepNo");
                    da = new SQLiteDataAdapter(sb.ToString(), cn);
                    da.SelectCommand.Parameters.Clear();
                    da.SelectCommand.Parameters.AddWithValue("@Year", Convert.ToInt32(strStartYear).ToString());
                    da.SelectCommand.Parameters.AddWithValue("@Mon", "00");
                    da.SelectCommand.Parameters.AddWithValue("@Year", Convert.ToInt32(strStartYear).ToString());
                    da.SelectCommand.Parameters.AddWithValue("@Mon", "00");
                    da.SelectCommand.Parameters.AddWithValue("@ItemID", dataView1[i]["ItemID"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@DepNo", dataView1[i]["DepNo"].ToString());
                    da.Fill(dataSet2, "newAccBalance");
                    sb.Remove(0, sb.Length);

                    #region "新增科目餘額檔"
                    if (dataSet2.Tables[0].Rows.Count == 0)
                    {
                        sb.Append("INSERT INTO AccBalance(AccYM,ItemID,DepNo,DebitAMT,CreditAMT,Balance)");
                        sb.Append(" VALUES (@Year || @Mon, @ItemID, @DepNo, @DebitAMT, @CreditAMT, @Balance)");
                        da = new SQLiteDataAdapter(sb.ToString(), cn);
                        da.SelectCommand.Parameters.Clear();
                        da.SelectCommand.Parameters.AddWithValue("@Year", Convert.ToInt32(strStartYear).ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Mon", "00");
                        da.SelectCommand.Parameters.AddWithValue("@ItemID", dataView1[i]["ItemID"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@DepNo", dataView1[i]["DepNo"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@DebitAMT", '0');
                        da.SelectCommand.Parameters.AddWithValue("@CreditAMT", '0');
                        da.SelectCommand.Parameters.AddWithValue("@Balance", '0');
                        da.SelectCommand.ExecuteNonQuery();
                        sb.Remove(0, sb.Length);
                    }
                    if (dataView1[i]["ItemID"].ToString().Substring(0, 1) == "1")
                    {
                        sb.Append("UPDATE AccBalance Set DebitAMT = DebitAMT + @DebitAMT,CreditAMT = CreditAMT + @CreditAMT,");
                        sb.Append(" Balance = Balance - (@DebitAMT - @CreditAMT)");
                        sb.Append(" WHERE AccYM = @Year || @Mon");
                        sb.Append(" AND ItemID = @ItemID");
                        sb.Append(" AND DepNo = @DepNo");
                        da = new SQLiteDataAdapter(sb.ToString(), cn);
                        da.SelectCommand.Parameters.Clear();
                        da.SelectCommand.Parameters.AddWithValue("@Year", Convert.ToInt32(strStartYear).ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Mon", "00");
                        da.SelectCommand.Parameters.AddWithValue("@ItemID", dataView1[i]["ItemID"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@DepNo", dataView1[i]["DepNo"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@DebitAMT", Convert.ToDouble(dataView1[i]["DBalance"]));
                        da.SelectCommand.Parameters.AddWithValue("@CreditAMT", Convert.ToDouble(dataView1[i]["CBalance"]));
                        da.SelectCommand.ExecuteNonQuery();
                        sb.Remove(0, sb.Length);
                    }
                    else
                    {
                        sb.Append("UPDATE AccBalance Set DebitAMT = DebitAMT + @DebitAMT,CreditAMT = CreditAMT + @CreditAMT,");
                        sb.Append(" Balance = Balance - (@CreditAMT - @DebitAMT)");
                        sb.Append(" WHERE AccYM = @Year || @Mon");
                        sb.Append(" AND ItemID = @ItemID");
                        sb.Append(" AND DepNo = @DepNo");
                        da = new SQLiteDataAdapter(sb.ToString(), cn);
                        da.SelectCommand.Parameters.Clear();
                        da.SelectCommand.Parameters.AddWithValue("@Year", Convert.ToInt32(strStartYear).ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Mon", "00");
                        da.SelectCommand.Parameters.AddWithValue("@ItemID", dataView1[i]["ItemID"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@DepNo", dataView1[i]["DepNo"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@DebitAMT", Convert.ToDouble(dataView1[i]["DBalance"]));
                        da.SelectCommand.Parameters.AddWithValue("@CreditAMT", Convert.ToDouble(dataView1[i]["CBalance"]));
                        da.SelectCommand.ExecuteNonQuery();
                        sb.Remove(0, sb.Length);
                    }
                    #endregion 新增科目餘額檔結束
                    da.Dispose();
                }
                #endregion 更新借方科目結束
                cn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override bool CheckDuplicate(string xValue)
        {
            return (objUti.RunCheckDuplicate(MasterTableName, xValue));
        }

        public bool CheckAccItemDetail3351()
        {

            // True when the current standard's detail table has any department row for ItemID
            // '3351'.
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM AccItemDetail" + AccStandard + " WHERE ItemID= '3351'", cn);
            cn.Open();
            int k = Convert.ToInt32(cmd.ExecuteScalar());
            cmd.Dispose();
            cn.Close();
            cn.Dispose();
            if (k > 0) { return true; }
            return false;
        }

        public bool RunUpdateItemDetail(DataSet inDS)
        {
            DataRow dr = inDS.Tables[DetailTableName].Rows[0];
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = cn;
                        cn.Open();
                        using (var trans = cn.BeginTransaction())
                        {
                            cmd.Transaction = trans;
                            try
                            {
                                StringBuilder sb = new StringBuilder();
                                trans.Commit();
                                cn.Close();
                            }
                            catch (Exception ex)
                            {
                                SetErrorMsg(ex.Message);
                                trans.Rollback();
                            }
                            finally
                            {
                                trans.Dispose();
                                cmd.Dispose();
                                cn.Dispose();
                            }
                        }//交易
                    }//cmd
                }
            }
            catch (Exception ex) { SetErrorMsg(ex.Message.ToString()); return false; }
            return true;
        }

        #region "結帳"
        /// <summary>
        /// 檢查紀錄檔是否存在
        /// </summary>
        /// <returns></returns>
        public bool CheckLogTable()
        {
            // Creates CloseAccountLog when it is missing and returns true; errors are rethrown. IF
            // NOT EXISTS leaves an existing table and its columns as they are.
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);
            try
            {
                cn.Open();
                StringBuilder sb = new StringBuilder();
                sb.Remove(0, sb.Length);
                sb.Append("CREATE TABLE IF NOT EXISTS CloseAccountLog ( ");
                sb.Append("\tEvent TEXT NOT NULL, ");
                sb.Append("\tStartYear TEXT NOT NULL, ");
                sb.Append("\tAccYear TEXT NOT NULL, ");
                sb.Append("\tCloseDate TEXT NOT NULL, ");
                sb.Append("\tDoneAccYear TEXT NOT NULL, ");
                sb.Append("\tDoneCloseDate TEXT NOT NULL, ");
                sb.Append("\tTime TEXT NOT NULL, ");
                sb.Append("\tLogUser TEXT NOT NULL, ");
                sb.Append("\tNote TEXT ");
                sb.Append(") ");
                SQLiteCommand cmd = new SQLiteCommand(sb.ToString(), cn);
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// 清除結帳
        /// </summary>
        /// <param name="StartYear"></param>
        /// <param name="originalYear"></param>
        /// <param name="originalCloseDate"></param>
        /// <param name="AccYear"></param>
        /// <param name="Note"></param>
        public void ClearClose(string StartYear, string originalYear, string originalCloseDate, string AccYear, string Note)
        {
            // Undoes the most recent year-end carry-forward for the current standard and logs a
            // clearing entry, all in one transaction. Exceptions are rolled back and reach the
            // caller.
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = cn;
                        cn.Open();
                        SetSQLitePRAGMA(cmd);
                        using (var trans = cn.BeginTransaction())
                        {
                            cmd.Transaction = trans;
                            try
                            {
                                StringBuilder sb = new StringBuilder();
                                ds.Clear();
                                //取出最後輸入動作
                                sb.Remove(0, sb.Length);
                                // Only the newest carry-forward entry is undone; earlier ones need
                                // another call. Time is ISO-8601 text, so it sorts in time order.
                                sb.Append("SELECT * FROM CloseAccountLog WHERE Event='進行系統年度結轉' ORDER BY Time DESC LIMIT 1 ");
                                cmd.CommandText = sb.ToString();
                                using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                                {
                                    da.Fill(ds, "LastTimeCloselog");
                                }
                                // With no carry-forward entry, Rows[0] throws, and the transaction
                                // rolls back.
                                DataRow drOutput = ds.Tables["LastTimeCloselog"].Rows[0];
                                //CloseDate為空的話
                                if (drOutput["CloseDate"].ToString() == "")
                                {
                                    //刪除AccBalance，重新建立
                                    sb.Remove(0, sb.Length);
                                    // An entry with an empty CloseDate takes this branch. Every
                                    // AccBalance row of this standard is dropped, the close date
                                    // is cleared, and accYear returns to accStart. The opening
                                    // rows are then rebuilt from the department balances at
                                    // StartYear + '00'.
                                    sb.Append("Delete FROM AccBalance where AccountingStandard =@AccountingStandard ");
                                    cmd.CommandText = sb.ToString();
                                    cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                                    cmd.ExecuteNonQuery();

                                    sb.Remove(0, sb.Length);
                                    // Two statements run in one command. The close date is a
                                    // separate parameter for each standard (accCloseDate plus the
                                    // suffix), while accYear is shared by all standards.
                                    sb.Append("UPDATE SetParameter SET ParValue = '' WHERE ParName = 'accCloseDate" + AccStandard + "' ; ");
                                    sb.Append("UPDATE SetParameter SET ParValue = (Select ParValue from SetParameter where ParName = 'accStart') WHERE ParName = 'accYear' ");
                                    cmd.CommandText = sb.ToString();
                                    cmd.Parameters.Clear();
                                    cmd.ExecuteNonQuery();

                                    sb.Remove(0, sb.Length);
                                    sb.Append("SELECT * FROM AccItemDetail" + AccStandard);
                                    cmd.CommandText = sb.ToString();
                                    cmd.Parameters.Clear();
                                    using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                                    {
                                        da.Fill(ds, "NewAccItemDetail");
                                    }
                                    foreach (DataRow dr in ds.Tables["NewAccItemDetail"].Rows)
                                    {
                                        sb.Remove(0, sb.Length);
                                        sb.Append("SELECT CusDC FROM AccItem" + AccStandard + " WHERE ItemID=@ItemID");
                                        cmd.CommandText = sb.ToString();
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                                        decimal blance = 0;
                                        // This is the same debit-normal rule as in RunAddData,
                                        // using each detail row's own ItemID.
                                        if (dr["ItemID"].ToString().Substring(0, 1) == "1")
                                        {
                                            blance = Convert.ToDecimal(dr["DBalance"]) - Convert.ToDecimal(dr["CBalance"]);
                                        }
                                        else
                                        {
                                            blance = Convert.ToDecimal(dr["CBalance"]) - Convert.ToDecimal(dr["DBalance"]);
                                        }
                                        sb.Remove(0, sb.Length);
                                        sb.Append("INSERT INTO AccBalance(AccYM ,ItemID,DepNo, DebitAMT, CreditAMT, Balance, AccountingStandard)" +
                                            "VALUES(@Year || '00' ,@ItemID,@DepNo,@DBalance, @CBalance, @Balance, @AccountingStandard)");
                                        cmd.CommandText = sb.ToString();
                                        cmd.Parameters.Clear();
                                        // The opening year comes from the caller's StartYear, not
                                        // from the accStart parameter set just above.
                                        cmd.Parameters.AddWithValue("@Year", StartYear);
                                        cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                                        cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"]);
                                        cmd.Parameters.AddWithValue("@DBalance", Convert.ToDecimal(dr["DBalance"]));
                                        cmd.Parameters.AddWithValue("@CBalance", Convert.ToDecimal(dr["CBalance"]));
                                        cmd.Parameters.AddWithValue("@Balance", blance);
                                        cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                                        cmd.ExecuteNonQuery();
                                    }
                                    sb.Remove(0, sb.Length);
                                    sb.Append("INSERT INTO  CloseAccountLog(Event ,StartYear ,AccYear ,CloseDate ,DoneAccYear ,DoneCloseDate ,Time ,LogUser,Note)  ");
                                    sb.Append("Values(@Event, @StartYear, @AccYear, @CloseDate, @DoneAccYear, @DoneCloseDate,@Time, @LogUser, @Note)");
                                    cmd.CommandText = sb.ToString();
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@Event", "清除會計年度結轉");
                                    cmd.Parameters.AddWithValue("@StartYear", StartYear);
                                    // In the log, AccYear and CloseDate hold the values before
                                    // this clearing, and DoneAccYear and DoneCloseDate hold the
                                    // values after it.
                                    cmd.Parameters.AddWithValue("@AccYear", originalYear);
                                    cmd.Parameters.AddWithValue("@CloseDate", originalCloseDate);
                                    cmd.Parameters.AddWithValue("@DoneAccYear", StartYear);
                                    cmd.Parameters.AddWithValue("@DoneCloseDate", "");
                                    cmd.Parameters.AddWithValue("@Time", System.DateTime.Now);
                                    // LogUser here is the current user number from WinAppHelper.
                                    // AddCloseAccountLog writes SecUser.GetUserName() instead, so
                                    // this column can hold either form.
                                    cmd.Parameters.AddWithValue("@LogUser", ACCDAL.ProcessDAL.WinAppHelper.GetCurrentUserNo);
                                    cmd.Parameters.AddWithValue("@Note", Note);
                                    cmd.ExecuteNonQuery();
                                }
                                else
                                {
                                    //刪除AccBalance，重新建立year與year+00的
                                    sb.Remove(0, sb.Length);
                                    sb.Append("Delete FROM AccBalance");
                                    sb.Append(" where AccountingStandard =@AccountingStandard");
                                    // With a CloseDate, only what the carry-forward added is
                                    // removed. This statement drops the opening rows of the year
                                    // carried into (DoneAccYear + '00').
                                    sb.Append(" AND  AccYM=@DoneAccYear ||'00'");
                                    cmd.CommandText = sb.ToString();
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                                    cmd.Parameters.AddWithValue("@DoneAccYear", drOutput["DoneAccYear"].ToString());
                                    cmd.ExecuteNonQuery();

                                    sb.Remove(0, sb.Length);
                                    sb.Append("Delete FROM AccBalance");
                                    sb.Append(" where AccountingStandard =@AccountingStandard");
                                    // The first four characters of AccYM are the year, so AccYear
                                    // must be four characters long for this to match. Every row of
                                    // the original year goes except its month-00 opening row.
                                    sb.Append(" AND  Substring(AccYM,1,4)=@AccYear ");
                                    sb.Append(" AND  AccYM<>@AccYear || '00'");
                                    cmd.CommandText = sb.ToString();
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                                    cmd.Parameters.AddWithValue("@AccYear", drOutput["AccYear"].ToString());
                                    cmd.ExecuteNonQuery();

                                    //更新會計年度參數檔及結帳日期參數檔
                                    sb.Remove(0, sb.Length);
                                    // Restores the close date and the accounting year recorded
                                    // before the carry-forward.
                                    sb.Append("UPDATE SetParameter SET ParValue = @CloseDate WHERE ParName = 'accCloseDate" + AccStandard + "' ; ");
                                    sb.Append("UPDATE SetParameter SET ParValue = @AccYear WHERE ParName = 'accYear' ");
                                    cmd.CommandText = sb.ToString();
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@CloseDate", drOutput["CloseDate"].ToString());
                                    cmd.Parameters.AddWithValue("@AccYear", drOutput["AccYear"].ToString());
                                    cmd.ExecuteNonQuery();

                                    //新增一筆年度結轉清除的紀錄於CloseAccountLog中
                                    sb.Remove(0, sb.Length);
                                    sb.Append("INSERT INTO  CloseAccountLog(Event ,StartYear ,AccYear ,CloseDate ,DoneAccYear ,DoneCloseDate ,Time ,LogUser,Note)  ");
                                    sb.Append("Values(@Event, @StartYear, @AccYear, @CloseDate, @DoneAccYear, @DoneCloseDate, @Time, @LogUser, @Note)");
                                    cmd.CommandText = sb.ToString();
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@Event", "清除會計年度結轉");
                                    cmd.Parameters.AddWithValue("@StartYear", StartYear);
                                    // The before and after values are swapped from the
                                    // carry-forward entry. If that entry moved AccYear A to
                                    // DoneAccYear B, this one records B as AccYear and A as
                                    // DoneAccYear.
                                    cmd.Parameters.AddWithValue("@AccYear", drOutput["DoneAccYear"].ToString());
                                    cmd.Parameters.AddWithValue("@CloseDate", drOutput["DoneCloseDate"].ToString());
                                    cmd.Parameters.AddWithValue("@DoneAccYear", drOutput["AccYear"].ToString());
                                    cmd.Parameters.AddWithValue("@DoneCloseDate", drOutput["CloseDate"].ToString());
                                    cmd.Parameters.AddWithValue("@Time", System.DateTime.Now);
                                    cmd.Parameters.AddWithValue("@LogUser", ACCDAL.ProcessDAL.WinAppHelper.GetCurrentUserNo);
                                    cmd.Parameters.AddWithValue("@Note", Note);
                                    cmd.ExecuteNonQuery();
                                }
                                trans.Commit();
                            }
                            catch (Exception ex)
                            {
                                trans.Rollback();
                                // The transaction is rolled back and the exception rethrown; the
                                // outer catch rethrows again, so the caller receives it.
                                throw ex;
                            }
                            finally
                            {
                                trans.Dispose();
                                cmd.Dispose();
                                cn.Dispose();
                            }
                        }//交易
                    }//cmd
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 清除年度結轉並重建科目餘額檔
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="Note">Note</param>
        private void UpdateClearTable(SQLiteCommand cmd, string Note)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                string AccYear = GetParValue("accYear");
                //取得科目結帳月份
                DateTime d;
                // An empty or unparseable accCloseDate gives default(DateTime), which formats as
                // DateTime.MinValue. The '/' in the format is the culture's date separator, so the
                // text depends on the current culture.
                DateTime? closeDate = DateTime.TryParse(GetParValue("accCloseDate" + AccStandard), out d) ? (DateTime?)d : null;
                string CloseDate = closeDate.GetValueOrDefault().ToString("yyyy/MM/dd");

                //取出AccBalance原始資料
                sb.Remove(0, sb.Length);
                sb.Append("SELECT * FROM AccBalance ");
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Clear();
                using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd)) {
                    da.Fill(ds, "AccBalance");
                }
                //刪除AccBalance科目餘額檔
                sb.Remove(0, sb.Length);
                sb.Append("Delete FROM AccBalance ");
                cmd.CommandText = sb.ToString();
                cmd.ExecuteNonQuery();

                //更新紀錄參數檔
                sb.Remove(0, sb.Length);
                sb.Append("UPDATE SetParameter SET ParValue = '' WHERE ParName = 'accCloseDate" + AccStandard + "' ");
                sb.Append("UPDATE SetParameter SET ParValue = (Select ParValue from SetParameter where ParName = 'accStart') WHERE ParName = 'accYear' ");
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Clear();
                cmd.ExecuteNonQuery();

                sb.Remove(0, sb.Length);
                sb.Append("CREATE TEMP TABLE IF NOT EXISTS @FirstTempTable (");
                sb.Append("idx INTEGER PRIMARY KEY AUTOINCREMENT, ");
                sb.Append("ItemID TEXT NOT NULL, ");
                sb.Append("DepNo TEXT NOT NULL, ");
                sb.Append("DBalance DECIMAL(28, 2) NOT NULL, ");
                sb.Append("CBalance DECIMAL(28, 2) NOT NULL, ");
                sb.Append("Notes TEXT); ");
                sb.Append("INSERT INTO @FirstTempTable (ItemID, DepNo, DBalance, CBalance, Notes) ");
                sb.Append("SELECT ItemID, DepNo, DBalance, CBalance, Notes FROM AccItem" + AccStandard + "; ");
                sb.Append("DELETE FROM AccItem" + AccStandard + "; ");
                sb.Append("INSERT INTO AccItem" + AccStandard + " (ItemID, DepNo, DBalance, CBalance, Notes) ");
                sb.Append("SELECT ItemID, DepNo, DBalance, CBalance, Notes FROM @FirstTempTable; ");
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Clear();
                cmd.ExecuteNonQuery();

                //查詢科目明細是否存在
                sb = new StringBuilder();
                sb.Append("SELECT * FROM AccItem" + AccStandard);
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Clear();

                using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd)) {
                    da.Fill(ds, "NewAccItemDetail");
                }
                //查詢系統科目編號
                string Id3352 = GetParValue("acc3352");
                string Id3353 = GetParValue("acc3353");
                string strStartYear = GetParValue("accStart");

                foreach (DataRow dr in ds.Tables["NewAccItemDetail"].Rows)
                {
                    sb.Remove(0, sb.Length);
                    sb.Append("select ItemID FROM AccItem" + AccStandard + " WHERE ItemID = @ItemID ");
                    cmd.CommandText = sb.ToString();
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                    string itemid = cmd.ExecuteScalar().ToString();
                    decimal blance = 0;
                    if (dr["ItemID"].ToString().StartsWith("1"))
                    {
                        blance = Convert.ToDecimal(dr["DBalance"]) - Convert.ToDecimal(dr["CBalance"]);
                    }
                    else
                    {
                        blance = Convert.ToDecimal(dr["CBalance"]) - Convert.ToDecimal(dr["DBalance"]);
                    }

                    sb.Remove(0, sb.Length);
                    sb.Append("INSERT INTO AccBalance(AccYM ,ItemID,DepNo, DebitAMT, CreditAMT, Balance, AccountingStandard)" +
                        "VALUES(@Year || '00' ,@ItemID,@DepNo,@DBalance, @CBalance, @Balance, @AccountingStandard)");
                    cmd.CommandText = sb.ToString();
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@Year", strStartYear);
                    cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                    cmd.Parameters.AddWithValue("@DepNo", dr["DepNo"]);
                    cmd.Parameters.AddWithValue("@DBalance", Convert.ToDecimal(dr["DBalance"]));
                    cmd.Parameters.AddWithValue("@CBalance", Convert.ToDecimal(dr["CBalance"]));
                    cmd.Parameters.AddWithValue("@Balance", blance);
                    cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                    cmd.ExecuteNonQuery();
                }

                //記錄log
                sb.Remove(0, sb.Length);
                sb.Append("SELECT ParValue FROM SetParameter where ParName='accCloseDate" + AccStandard + "' ");
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Clear();
                string DoneCloseDate = "";
                if (cmd.ExecuteScalar().ToString() != "")
                {
                    DoneCloseDate = cmd.ExecuteScalar().ToString();
                }
                sb.Remove(0, sb.Length);
                sb.Append("INSERT INTO  CloseAccountLog(Event ,StartYear ,AccYear ,CloseDate ,DoneAccYear ,DoneCloseDate ,Time ,LogUser,Note)  ");
                sb.Append("Values(@Event, @StartYear, @AccYear, @CloseDate, @DoneAccYear, @DoneCloseDate, @Time, @LogUser, @Note)");
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@Event", "清除會計年度結轉");
                cmd.Parameters.AddWithValue("@StartYear", strStartYear);
                cmd.Parameters.AddWithValue("@AccYear", AccYear);
                cmd.Parameters.AddWithValue("@CloseDate", CloseDate);
                cmd.Parameters.AddWithValue("@DoneAccYear", strStartYear);
                cmd.Parameters.AddWithValue("@DoneCloseDate", DoneCloseDate);
                cmd.Parameters.AddWithValue("@Time", System.DateTime.Now);
                cmd.Parameters.AddWithValue("@LogUser", ACCDAL.ProcessDAL.WinAppHelper.GetCurrentUserNo);
                cmd.Parameters.AddWithValue("@Note", Note);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 新增年度結轉清除動作的紀錄
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="logEvent">Event</param>
        /// <param name="StartYear">StartYear</param>
        /// <param name="originalAccYear">AccYear欄位 原始值</param>
        /// <param name="originalCloseDate">CloseDate欄位 原始值</param>
        /// <param name="AccYear">DoneAccYear</param>
        /// <param name="DoneCloseDate">DoneCloseDate</param>
        /// <param name="Note">Note</param>
        public void AddCloseAccountLog(SQLiteCommand cmd, string logEvent, string StartYear, string originalAccYear, string originalCloseDate, string AccYear, string DoneCloseDate, string Note)
        {
            // Writes one CloseAccountLog row through the caller's command, so it uses whatever
            // connection and transaction cmd already has. The command's text and parameters are
            // replaced.
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("INSERT INTO  CloseAccountLog ");
                sb.Append("\t(Event ,StartYear ,AccYear ,CloseDate ,DoneAccYear ,DoneCloseDate ,Time ,LogUser ,Note) ");
                sb.Append("VALUES ");
                sb.Append("\t(@Event ,@StartYear ,@AccYear ,@CloseDate ,@DoneAccYear ,@DoneCloseDate ,@Time ,@LogUser ,@Note ) ");
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@Event", logEvent);
                cmd.Parameters.AddWithValue("@StartYear", StartYear);
                cmd.Parameters.AddWithValue("@AccYear", originalAccYear);
                cmd.Parameters.AddWithValue("@CloseDate", originalCloseDate);
                cmd.Parameters.AddWithValue("@DoneAccYear", AccYear);
                cmd.Parameters.AddWithValue("@DoneCloseDate", DoneCloseDate);
                cmd.Parameters.AddWithValue("@Time", System.DateTime.Now);
                cmd.Parameters.AddWithValue("@LogUser", SecUser.GetUserName());
                cmd.Parameters.AddWithValue("@Note", Note);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The failure is rethrown as a plain Exception that carries only this prefix and
                // the original message.
                throw new Exception("AddCloseAccountLogFail:" + ex.Message);
            }
        }

        /// <summary>
        /// Reads one SetParameter value. A NULL ParValue gives an empty string. A ParName with no
        /// row makes ExecuteScalar return null, and ToString then throws, so the name must exist.
        /// </summary>
        public string GetParValue(string ParName)
        {
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = cn;
            cn.Open();
            cmd.CommandText = "SELECT ParValue From SetParameter WHERE ParName = @ParName";
            cmd.Parameters.AddWithValue("@ParName", ParName);
            string s = cmd.ExecuteScalar().ToString();
            cn.Close();
            return s;
        }

        /// <summary>
        /// True when a table named CloseAccountLog exists in this database.
        /// </summary>
        public bool checkRecord()
        {
            DataTable returnValue = new DataTable();
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type = 'table' AND name = 'CloseAccountLog' ", cn);
            cn.Open();
            SQLiteDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                return true;
            }
            reader.Close();
            return false;
        }

        public System.Data.DataTable GetRecord()
        {
            DataTable returnValue = new DataTable();
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);
            // Returns every clearing entry, newest first.
            SQLiteDataAdapter da = new SQLiteDataAdapter("Select * From CloseAccountLog where Event = '清除會計年度結轉' ORDER BY Time DESC", cn);
            da.Fill(returnValue);
            da.Dispose();
            return returnValue;
        }

        /// <summary>
        /// Returns the Event of the newest log entry, or an empty string when the log is empty. Any
        /// error, including a missing CloseAccountLog table, is swallowed and also gives an empty
        /// string.
        /// </summary>
        public string GetClearCloseAccountLog()
        {
            string type = "";
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                SQLiteConnection cn = new SQLiteConnection(ConnectionString);
                cmd.Connection = cn;
                cn.Open();
                cmd.CommandText = " select  COUNT(*) from [CloseAccountLog] ";
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    cmd.CommandText = "SELECT Event FROM [CloseAccountLog]ORDER BY Time DESC LIMIT 1";
                    type = cmd.ExecuteScalar().ToString();
                }
                cmd.Dispose();
                cn.Close();
                cn.Dispose();
            }
            catch (Exception)
            {
            }
            return type;
        }

        /// <summary>
        /// Inserts the parameter when no row has that name; otherwise updates every row with that
        /// name.
        /// </summary>
        public void CreateUpdateParValue(string ParName, string ParValue)
        {
            string ss = "";
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);
            StringBuilder sb = new StringBuilder();
            SQLiteCommand cmd = new SQLiteCommand(sb.ToString(), cn);
            cn.Open();
            sb.Append("SELECT COUNT(*) FROM SetParameter WHERE ParName = @ParName");
            cmd.CommandText = sb.ToString();
            cmd.Parameters.AddWithValue("@ParName", ParName);
            ss = cmd.ExecuteScalar().ToString();
            try
            {
                if (ss == "0")
                {
                    sb.Remove(0, sb.Length);
                    sb.Append("INSERT INTO SetParameter (ParName, ParValue) VALUES(@ParName, @ParValue) ");
                    cmd.CommandText = sb.ToString();
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ParName", ParName);
                    cmd.Parameters.AddWithValue("@ParValue", ParValue);
                }
                else
                {
                    sb.Remove(0, sb.Length);
                    sb.Append("UPDATE SetParameter SET ParValue = @ParValue");
                    sb.Append(" WHERE ParName = @ParName");
                    cmd.CommandText = sb.ToString();
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ParName", ParName);
                    cmd.Parameters.AddWithValue("@ParValue", ParValue);

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            cmd.ExecuteNonQuery();
            cn.Close();
        }
        #endregion 結帳結束
        #region 結總
        /// <summary>
        /// Returns the first place where the item is in use, or an empty string when there is none,
        /// so the order of the checks decides which reason is reported. The system-item list
        /// depends on AccStandardNum: standard 1 adds four items, standard 2 adds six, and any
        /// other value checks only the base four.
        /// </summary>
        public string CheckDetail(string ID)
        {
            try
            {
                String message = "";
                int number;
                using (SQLiteConnection cn = new SQLiteConnection(ConnectionString))
                {
                StringBuilder sb = new StringBuilder();
                cn.Open();

                //檢查系統科目
                List<string> SysNum = new List<string>();
                SysNum.Add("acc1111");
                SysNum.Add("acc3351");
                SysNum.Add("acc3352");
                SysNum.Add("acc3353");
                switch (AccStandardNum)
                {
                    case 1:
                        SysNum.Add("acc3411");
                        SysNum.Add("acc3412");
                        SysNum.Add("acc3413");
                        SysNum.Add("acc3414");
                        break;
                    case 2:
                        SysNum.Add("acc330203");
                        SysNum.Add("acc340701");
                        //IFRS的其他科目需要保留
                        SysNum.Add("acc3411");
                        SysNum.Add("acc3412");
                        SysNum.Add("acc3413");
                        SysNum.Add("acc3414");
                        break;
                    default:
                        break;
                }
                foreach (string item in SysNum)
                {
                    string itemID = ID;
                    // Each system item is a parameter holding an ItemID. It counts only when that
                    // ID also exists in the current standard's item table.
                    string sysID = objUti.GetParValue(item);
                    sb.Remove(0, sb.Length);
                    sb.Append("Select ItemID From AccItem" + AccStandard + " where ItemID = @ItemID");
                    SQLiteCommand cmd1 = new SQLiteCommand(sb.ToString(), cn);
                    cmd1.Parameters.AddWithValue("@ItemID", sysID);
                    string id = Convert.ToString(cmd1.ExecuteScalar());
                    // Convert.ToString turns a null scalar into an empty string, so a system
                    // parameter whose item is absent is skipped.
                    if (id != "")
                    {
                        if (itemID == id)
                        {
                            return "系統科目";
                        }
                    }
                }

                sb.Remove(0, sb.Length);
                //檢查是否於年度結轉的資料表中出現
                sb.Append("Select COUNT(*) From AccCloseItem where ItemID = @ItemID");
                SQLiteCommand cmd2 = new SQLiteCommand(sb.ToString(), cn);
                cmd2.Parameters.AddWithValue("@ItemID", ID);
                number = Convert.ToInt32(cmd2.ExecuteScalar());
                cmd2.Parameters.Clear();
                if (number > 0)
                {
                    return "其他綜合損益結轉科目";
                }
                sb.Remove(0, sb.Length);
                //檢查是否於年度結轉的資料表中出現
                sb.Append("Select COUNT(*) From AccCloseItemDetail where ItemID = @ItemID");
                SQLiteCommand cmd3 = new SQLiteCommand(sb.ToString(), cn);
                cmd3.Parameters.AddWithValue("@ItemID", ID);
                number = Convert.ToInt32(cmd3.ExecuteScalar());
                cmd3.Parameters.Clear();
                if (number > 0)
                {
                    return "其他綜合損益結轉科目";
                }

                sb.Remove(0, sb.Length);

                //檢查是否於傳票中出現
                sb.Append("Select COUNT(*) From AccVoucherDetail" + AccStandard + " where ItemID = @ItemID");
                SQLiteCommand cmd4 = new SQLiteCommand(sb.ToString(), cn);
                cmd4.Parameters.AddWithValue("@ItemID", ID);
                number = Convert.ToInt32(cmd4.ExecuteScalar());
                cmd4.Parameters.Clear();
                if (number > 0)
                {
                    return "傳票";
                }

                sb.Remove(0, sb.Length);

                //檢查是否於客戶中出現
                sb.Append("Select COUNT(*) From Customer where ARItemID = @ItemID or BLItemID = @ItemID or PRItemID = @ItemID");
                SQLiteCommand cmd5 = new SQLiteCommand(sb.ToString(), cn);
                cmd5.Parameters.AddWithValue("@ItemID", ID);
                number = Convert.ToInt32(cmd5.ExecuteScalar());
                cmd5.Parameters.Clear();
                if (number > 0)
                {
                    return "客戶";
                }

                sb.Remove(0, sb.Length);

                //檢查是否於廠商中出現
                sb.Append("Select COUNT(*) From Supplier where ARItemID = @ItemID or BLItemID = @ItemID or PRItemID = @ItemID");
                SQLiteCommand cmd6 = new SQLiteCommand(sb.ToString(), cn);
                cmd6.Parameters.AddWithValue("@ItemID", ID);
                number = Convert.ToInt32(cmd6.ExecuteScalar());
                cmd6.Parameters.Clear();
                if (number > 0)
                {
                    return "廠商";
                }

                sb.Remove(0, sb.Length);

                //檢查是否於常用分錄中出現
                sb.Append("Select COUNT(*) From AccRecordDetail where RecordID = @ItemID ");
                SQLiteCommand cmd7 = new SQLiteCommand(sb.ToString(), cn);
                cmd7.Parameters.AddWithValue("@ItemID", ID);
                number = Convert.ToInt32(cmd7.ExecuteScalar());
                cmd7.Parameters.Clear();
                if (number > 0)
                {
                    return "常用分錄";
                }

                sb.Remove(0, sb.Length);

                //檢查是否於銀行帳戶中出現
                sb.Append("Select COUNT(*) From BankAccount where ItemID = @ItemID ");
                SQLiteCommand cmd8 = new SQLiteCommand(sb.ToString(), cn);
                cmd8.Parameters.AddWithValue("@ItemID", ID);
                number = Convert.ToInt32(cmd8.ExecuteScalar());
                cmd8.Parameters.Clear();
                if (number > 0)
                {
                    return "銀行帳戶";
                }
                sb.Remove(0, sb.Length);

                //檢查是否於科目餘額中出現
                sb.Append("Select COUNT(*) From AccBalance where ItemID = @ItemID and AccountingStandard = @AccountingStandard");
                SQLiteCommand cmd9 = new SQLiteCommand(sb.ToString(), cn);
                cmd9.Parameters.AddWithValue("@ItemID", ID);
                cmd9.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                number = Convert.ToInt32(cmd9.ExecuteScalar());
                cmd9.Parameters.Clear();
                if (number > 0)
                {
                    return "前期餘額";
                }

                cn.Close();
                return message;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 檢查科目是否在傳票中出現
        /// </summary>
        /// <param name="dr"></param>
        /// <returns>true:出現</returns>
        public bool CheckVoucherDetail(DataRow dr)
        {
            // Column 0 of dr is taken as the ItemID.
            DataRow ddr = dr;
            DataTable dt = new DataTable();
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);
            SQLiteDataAdapter da = new SQLiteDataAdapter("Select ItemID From AccVoucherDetail" + AccStandard + " where ItemID = @ItemID", cn);
            da.SelectCommand.Parameters.AddWithValue("@ItemID", ddr[0].ToString());
            da.Fill(dt);
            da.Dispose();
            if (dt.Rows.Count > 0) { return true; }
            return false;
        }
        /// <summary>
        /// 檢查科目是否在　科目餘額出現
        /// </summary>
        /// <param name="dr"></param>
        /// <returns>true:出現</returns>
        public bool CheckAccBalance(DataRow dr)
        {
            // Checks AccBalance for the ItemID in column 0 of dr across all standards and months,
            // unlike CheckDetail, which limits the check to the current standard.
            DataRow ddr = dr;
            DataTable dt = new DataTable();
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);
            SQLiteDataAdapter da = new SQLiteDataAdapter("Select ItemID From AccBalance where ItemID = @ItemID", cn);
            da.SelectCommand.Parameters.AddWithValue("@ItemID", ddr[0].ToString());
            da.Fill(dt);
            da.Dispose();
            if (dt.Rows.Count > 0) { return true; }
            return false;
        }
        /// <summary>
        /// 回傳科目餘額檔資料
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetAccBalance()
        {
            DataTable returnValue = new DataTable();
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);
            // Unfiltered: returns the rows of every standard and every month.
            SQLiteDataAdapter da = new SQLiteDataAdapter("Select * From AccBalance ", cn);
            da.Fill(returnValue);
            da.Dispose();
            return returnValue;
        }
        /// <summary>
        /// 回傳會計傳票資料
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetAccVoucherDetail()
        {
            DataTable returnValue = new DataTable();
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);
            SQLiteDataAdapter da = new SQLiteDataAdapter("Select * From AccVoucherDetail" + AccStandard, cn);
            da.Fill(returnValue);
            da.Dispose();
            return returnValue;
        }
        /// <summary>
        /// 回傳常用分錄明細資料
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetAccRecordDetail()
        {
            DataTable returnValue = new DataTable();
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);
            SQLiteDataAdapter da = new SQLiteDataAdapter("Select * From AccRecordDetail ", cn);
            da.Fill(returnValue);
            da.Dispose();
            return returnValue;
        }

        #endregion
        #region 會計準則之科目餘額科目轉換
        /// <summary>
        /// 會計準則科目轉換時，依照科目對應表，處理相關表單的科目編號
        /// </summary>
        /// <param name="dsBalanceCorrespond"></param>
        /// <param name="outdsCorrespond"></param>
        /// <returns></returns>
        public bool CorrespondOldNewBalance(DataSet dsBalanceCorrespond, out DataSet outdsCorrespond)
        {
            // Moves the old-standard opening balances of the current accYear onto the new-standard
            // items listed in the mapping grid. For each distinct new item it clears the item's
            // details, its opening balance and its mapping rows. It then re-adds the mapping and
            // the balances from each mapped old item, and finally writes the netted total to the
            // item master.
            bool isSuccessful = false;
            outdsCorrespond = new DataSet();
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        StringBuilder sb = new StringBuilder();
                        cmd.Connection = cn;
                        cn.Open();
                        using (var trans = cn.BeginTransaction())
                        {
                            cmd.Transaction = trans;
                            try
                            {
                                // The log note is found by its ending: '轉換' followed by the name
                                // of the current standard (EAS for 1, IFRS for 2). For a note such
                                // as GAAP轉換IFRS, the query returns GAAP.
                                sb.Append("SELECT SUBSTRING(A.Note,1,INSTR(A.Note,'轉換')-1) FROM(SELECT Note FROM CloseAccountLog ");
                                sb.Append("  WHERE Note LIKE '%轉換'||(SELECT case ParValue when 1 then 'EAS' when 2 then 'IFRS' END FROM SetParameter WHERE ParName='AccountingStandard'))A ");
                                cmd.CommandText = sb.ToString();
                                cmd.Parameters.Clear();
                                string beforeTransStandard = cmd.ExecuteScalar().ToString();
                                string oldStandard = "";
                                // The prefix names the standard converted from. Only GAAP, EAS and
                                // IFRS map to the codes 0, 1 and 2. Any other prefix leaves
                                // oldStandard empty, and that empty code is what gets written into
                                // the mapping rows below.
                                switch (beforeTransStandard)
                                {
                                    case "GAAP":
                                        oldStandard = "0";
                                        break;
                                    case "EAS":
                                        oldStandard = "1";
                                        break;
                                    case "IFRS":
                                        oldStandard = "2";
                                        break;
                                }
                                List<string> allNewItemIDList = new List<string>();
                                //走訪所有科目對應表
                                foreach (DataRow dr in dsBalanceCorrespond.Tables["AccBalanceCorrespond"].Rows)
                                {
                                    // A DataRow cell holds DBNull rather than null, and
                                    // DBNull.ToString() is empty, so the first test is the one
                                    // that keeps unmapped rows out.
                                    if (dr["NewItemID"].ToString() != "" && dr["NewItemID"] != null)
                                    {
                                        allNewItemIDList.Add(dr["NewItemID"].ToString());
                                    }
                                }

                                // Distinct makes each new item run once even when several old
                                // items map to it. The per-item deletes below would otherwise wipe
                                // balances an earlier pass had built.
                                foreach (string newItemID in allNewItemIDList.Distinct().ToList())
                                {
                                    DataSet nDs = new DataSet();

                                    #region "刪除明細檔"
                                    sb.Remove(0, sb.Length);
                                    // All detail rows of the new item are cleared first, so its
                                    // department balances are rebuilt only from the old-standard
                                    // figures.
                                    sb.Append(" SELECT * FROM AccItemDetail" + AccStandard + " WHERE ItemID = @ItemID ");
                                    cmd.CommandText = sb.ToString();
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@ItemID", newItemID);
                                    using (SQLiteDataAdapter da3 = new SQLiteDataAdapter(cmd))
                                    {
                                        da3.Fill(nDs);
                                    }

                                    foreach (DataRow dr in nDs.Tables[0].Rows)
                                    {
                                        sb.Remove(0, sb.Length);
                                        sb.Append(" DELETE  FROM AccItemDetail" + AccStandard);
                                        sb.Append(" WHERE ItemID = @ItemID");
                                        cmd.CommandText = sb.ToString();
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                                        cmd.ExecuteNonQuery();
                                    }
                                    #endregion

                                    #region "刪除科目餘額檔"
                                    DataSet ds = new DataSet();

                                    sb.Remove(0, sb.Length);
                                    // Only the opening row (accYear + '00') of the current
                                    // standard is cleared. Monthly rows and rows of other
                                    // standards are kept.
                                    sb.Append(" SELECT * FROM AccBalance WHERE ItemID = @ItemID AND AccountingStandard=@AccountingStandard AND AccYM=@AccYM");
                                    cmd.CommandText = sb.ToString();
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@ItemID", newItemID);
                                    cmd.Parameters.AddWithValue("@AccountingStandard", GetParValue("AccountingStandard"));
                                    cmd.Parameters.AddWithValue("@AccYM", GetParValue("accYear") + "00");

                                    using (SQLiteDataAdapter da1 = new SQLiteDataAdapter(cmd))
                                    {
                                        da1.Fill(ds);
                                    }
                                    foreach (DataRow dr in ds.Tables[0].Rows)
                                    {
                                        sb.Remove(0, sb.Length);
                                        sb.Append("DELETE FROM AccBalance");
                                        sb.Append(" WHERE ItemID = @ItemID AND AccountingStandard=@AccountingStandard AND AccYM=@AccYM");
                                        cmd.CommandText = sb.ToString();
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                                        cmd.Parameters.AddWithValue("@AccountingStandard", dr["AccountingStandard"]);
                                        cmd.Parameters.AddWithValue("@AccYM", dr["AccYM"]);
                                        cmd.ExecuteNonQuery();
                                    }
                                    #endregion

                                    #region "刪除科目對應舊表"

                                    //新建一個資料集來存入DataBase完整的AccBalanceCorrespond
                                    DataSet ds2 = new DataSet();

                                    sb.Remove(0, sb.Length);
                                    // The mapping rows of this new item are removed so the loop
                                    // below can insert them again from the caller's grid. Rows the
                                    // grid no longer lists for this item stay deleted.
                                    sb.Append(" SELECT * FROM AccBalanceCorrespond WHERE AccYear = @AccYear  AND NewStandard=@NewStandard AND NewItemID=@NewItemID");
                                    cmd.CommandText = sb.ToString();
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@AccYear", GetParValue("accYear"));
                                    cmd.Parameters.AddWithValue("@NewItemID", newItemID);
                                    cmd.Parameters.AddWithValue("@NewStandard", GetParValue("AccountingStandard"));
                                    using (SQLiteDataAdapter da3 = new SQLiteDataAdapter(cmd))
                                    {
                                        da3.Fill(ds2);
                                    }
                                    sb.Remove(0, sb.Length);
                                    sb.Append(" DELETE FROM AccBalanceCorrespond");
                                    sb.Append(" WHERE AccYear = @AccYear  AND NewStandard=@NewStandard AND NewItemID=@NewItemID");
                                    cmd.CommandText = sb.ToString();
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@AccYear", GetParValue("accYear"));
                                    cmd.Parameters.AddWithValue("@NewItemID", newItemID);
                                    cmd.Parameters.AddWithValue("@NewStandard", GetParValue("AccountingStandard"));
                                    cmd.ExecuteNonQuery();

                                    #endregion

                                    //走訪此NewItemID所對應的舊科目，填入科目對應舊表、科目明細檔及科目餘額檔
                                    foreach (DataRow dr in dsBalanceCorrespond.Tables["AccBalanceCorrespond"].Select("NewItemID='" + newItemID + "' AND NewItemChineseName<>''"))
                                    {
                                        // The new item's details are reread for every mapped old
                                        // item. They were all deleted before this loop, so the
                                        // first old item sees none. Each later old item sees the
                                        // rows the earlier ones wrote, so several old items mapped
                                        // to one new item add up per department.
                                        DataSet ds4 = new DataSet();

                                        sb.Remove(0, sb.Length);
                                        sb.Append(" SELECT * FROM AccItemDetail" + AccStandard + " WHERE ItemID = @ItemID ");
                                        cmd.CommandText = sb.ToString();
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@ItemID", newItemID);

                                        using (SQLiteDataAdapter da5 = new SQLiteDataAdapter(cmd))
                                        {
                                            da5.Fill(ds4, "NewItemDetail");
                                        }

                                        #region "填入科目對應舊表"
                                        // An old item keeps one mapping row per year and new
                                        // standard. Any earlier row for it, even one pointing at a
                                        // different new item, is removed before this one is
                                        // inserted.
                                        DataSet oldCorrespond = new DataSet();
                                        sb.Remove(0, sb.Length);
                                        sb.Append(" SELECT * FROM AccBalanceCorrespond WHERE AccYear = @AccYear  AND NewStandard=@NewStandard AND OldItemID=@OldItemID");
                                        cmd.CommandText = sb.ToString();
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@AccYear", GetParValue("accYear"));
                                        cmd.Parameters.AddWithValue("@OldItemID", dr["OldItemID"]);
                                        cmd.Parameters.AddWithValue("@NewStandard", GetParValue("AccountingStandard"));
                                        using (SQLiteDataAdapter da5 = new SQLiteDataAdapter(cmd))
                                        {
                                            da5.Fill(oldCorrespond);
                                        }

                                        foreach (DataRow dr1 in oldCorrespond.Tables[0].Rows)
                                        {
                                            sb.Remove(0, sb.Length);
                                            sb.Append(" DELETE FROM AccBalanceCorrespond");
                                            sb.Append(" WHERE AccYear = @AccYear AND NewStandard=@NewStandard AND OldItemID=@OldItemID");
                                            cmd.CommandText = sb.ToString();
                                            cmd.Parameters.Clear();
                                            cmd.Parameters.AddWithValue("@AccYear", GetParValue("accYear"));
                                            cmd.Parameters.AddWithValue("@OldItemID", dr["OldItemID"]);
                                            cmd.Parameters.AddWithValue("@NewStandard", GetParValue("AccountingStandard"));
                                            cmd.ExecuteNonQuery();
                                        }

                                        sb.Remove(0, sb.Length);
                                        sb.Append(" INSERT INTO AccBalanceCorrespond(AccYear,NewItemID,OldItemID,NewStandard,OldStandard)VALUES(@AccYear,@NewItemID,@OldItemID,@NewStandard,@OldStandard) ");
                                        cmd.CommandText = sb.ToString();
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@AccYear", GetParValue("accYear"));
                                        cmd.Parameters.AddWithValue("@NewItemID", newItemID);
                                        cmd.Parameters.AddWithValue("@OldItemID", dr["OldItemID"]);
                                        cmd.Parameters.AddWithValue("@NewStandard", GetParValue("AccountingStandard"));
                                        cmd.Parameters.AddWithValue("@OldStandard", oldStandard);
                                        cmd.ExecuteNonQuery();
                                        #endregion 填入科目對應舊表

                                        //走訪AccBalanceOldStandard，有則更新，沒有則新增
                                        foreach (DataRow dr2 in dsBalanceCorrespond.Tables["AccBalanceOldStandard"].Select("ItemID='" + dr["OldItemID"].ToString() + "'"))
                                        {
                                            decimal newDeLit = 0;
                                            decimal newCrDit = 0;
                                            decimal newDebitAmount1 = 0;
                                            decimal newCreditAmount1 = 0;
                                            decimal newBalance = 0;
                                            var newItemDetail = ds4.Tables["NewItemDetail"].Select(string.Format("DepNo='{0}'", dr2["DepNo"]));
                                            // A department that already has a row for the new
                                            // item, written by an earlier old item, is merged into
                                            // that row. Otherwise a row is inserted, but only when
                                            // the balance is not zero.
                                            if (newItemDetail.Count() > 0)
                                            {
                                                //加新舊
                                                newDeLit = Convert.ToDecimal(newItemDetail[0]["DBalance"]) + Convert.ToDecimal(dr2["DebitAMT"]);
                                                newCrDit = Convert.ToDecimal(newItemDetail[0]["CBalance"]) + Convert.ToDecimal(dr2["CreditAMT"]);
                                                // The debit-normal test reads the old item's ID
                                                // (dr2), not newItemID, so the sign follows the
                                                // first digit of the old-standard code.
                                                newBalance = dr2["ItemID"].ToString().Substring(0, 1) == "1" ? newDeLit - newCrDit : newCrDit - newDeLit;
                                                // The debit and credit are netted onto one side,
                                                // chosen by the sign of the balance and the item's
                                                // normal side. For an item starting with 1: an
                                                // existing detail of D 300 C 0 plus an old balance
                                                // of D 100 C 250 gives 400 and 250, so the balance
                                                // is 150, stored as debit 150 and credit 0. For an
                                                // item not starting with 1, the same sums give a
                                                // balance of -150, which also lands as debit 150 and
                                                // credit 0. A zero balance leaves both sides at 0.
                                                newDebitAmount1 = dr2["ItemID"].ToString().Substring(0, 1) == "1" & newBalance > 0 | dr2["ItemID"].ToString().Substring(0, 1) != "1" & newBalance < 0 ? Math.Abs(newBalance) : 0;
                                                newCreditAmount1 = dr2["ItemID"].ToString().Substring(0, 1) == "1" & newBalance < 0 | dr2["ItemID"].ToString().Substring(0, 1) != "1" & newBalance > 0 ? Math.Abs(newBalance) : 0;
                                                if (newBalance == 0)
                                                {
                                                    //刪除科目明細檔
                                                    sb.Remove(0, sb.Length);
                                                    sb.Append("DELETE FROM AccItemDetail" + AccStandard + "  WHERE ItemID=@ItemID AND DepNo=@DepNo; ");
                                                    cmd.CommandText = sb.ToString();
                                                    cmd.Parameters.Clear();
                                                    cmd.Parameters.AddWithValue("@ItemID", newItemID);
                                                    cmd.Parameters.AddWithValue("@DepNo", dr2["DepNo"]);
                                                    cmd.ExecuteNonQuery();
                                                    //刪除科目餘額檔
                                                    sb.Remove(0, sb.Length);
                                                    sb.Append("DELETE FROM AccBalance  WHERE (AccYM = @Year || '00' AND ItemID = @ItemID AND DepNo = @DepNo AND AccountingStandard = @AccountingStandard)");
                                                    cmd.CommandText = sb.ToString();
                                                    cmd.Parameters.Clear();
                                                    cmd.Parameters.AddWithValue("@Year", GetParValue("accYear"));
                                                    cmd.Parameters.AddWithValue("@ItemID", newItemID);
                                                    cmd.Parameters.AddWithValue("@DepNo", dr2["DepNo"]);
                                                    cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                                                    cmd.ExecuteNonQuery();
                                                }
                                                else
                                                {
                                                    //科目明細檔
                                                    sb.Remove(0, sb.Length);
                                                    sb.Append("UPDATE AccItemDetail" + AccStandard + " SET DepNo=@DepNo,DBalance=@DBalance,CBalance=@CBalance,Notes=@Notes");
                                                    sb.Append(" WHERE ItemID=@ItemID AND DepNo=@DepNo; ");
                                                    cmd.CommandText = sb.ToString();
                                                    cmd.Parameters.Clear();
                                                    cmd.Parameters.AddWithValue("@ItemID", newItemDetail[0]["ItemID"]);
                                                    cmd.Parameters.AddWithValue("@DepNo", dr2["DepNo"]);
                                                    cmd.Parameters.AddWithValue("@DBalance", newDebitAmount1);
                                                    cmd.Parameters.AddWithValue("@CBalance", newCreditAmount1);
                                                    cmd.Parameters.AddWithValue("@Notes", dr2["Notes"]);
                                                    cmd.ExecuteNonQuery();
                                                    #region "更新科目餘額檔"
                                                    sb.Remove(0, sb.Length);
                                                    sb.Append("UPDATE AccBalance SET DebitAMT=@DBalance, CreditAMT=@CBalance, Balance=@Balance");
                                                    sb.Append(" WHERE (AccYM = @Year || '00' AND ItemID = @ItemID AND DepNo = @DepNo AND AccountingStandard = @AccountingStandard)");
                                                    cmd.CommandText = sb.ToString();
                                                    cmd.Parameters.Clear();
                                                    cmd.Parameters.AddWithValue("@DBalance", newDebitAmount1);
                                                    cmd.Parameters.AddWithValue("@CBalance", newCreditAmount1);
                                                    cmd.Parameters.AddWithValue("@Balance", newBalance);
                                                    cmd.Parameters.AddWithValue("@Year", GetParValue("accYear"));
                                                    cmd.Parameters.AddWithValue("@ItemID", newItemID);
                                                    cmd.Parameters.AddWithValue("@DepNo", dr2["DepNo"]);
                                                    cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                                                    cmd.ExecuteNonQuery();
                                                    #endregion
                                                }
                                            }
                                            else
                                            {
                                                newDeLit = Convert.ToDecimal(dr2["DebitAMT"]);
                                                newCrDit = Convert.ToDecimal(dr2["CreditAMT"]);
                                                newBalance = dr2["ItemID"].ToString().Substring(0, 1) == "1" ? newDeLit - newCrDit : newCrDit - newDeLit;
                                                newDebitAmount1 = dr2["ItemID"].ToString().Substring(0, 1) == "1" & newBalance > 0 | dr2["ItemID"].ToString().Substring(0, 1) != "1" & newBalance < 0 ? Math.Abs(newBalance) : 0;
                                                newCreditAmount1 = dr2["ItemID"].ToString().Substring(0, 1) == "1" & newBalance < 0 | dr2["ItemID"].ToString().Substring(0, 1) != "1" & newBalance > 0 ? Math.Abs(newBalance) : 0;
                                                // A zero balance from a single old item adds
                                                // nothing: no detail row and no balance row is
                                                // created for that department.
                                                if (newBalance != 0)
                                                {
                                                    sb.Remove(0, sb.Length);
                                                    sb.Append(" INSERT INTO AccItemDetail" + AccStandard + "(ItemID, DepNo, DBalance, CBalance) VALUES ");
                                                    sb.Append(" (@ItemID,@DepNo,@DBalance,@CBalance)");
                                                    cmd.CommandText = sb.ToString();
                                                    cmd.Parameters.Clear();
                                                    cmd.Parameters.AddWithValue("@ItemID", newItemID);
                                                    cmd.Parameters.AddWithValue("@DepNo", dr2["DepNo"]);
                                                    cmd.Parameters.AddWithValue("@DBalance", newDebitAmount1);
                                                    cmd.Parameters.AddWithValue("@CBalance", newCreditAmount1);
                                                    cmd.Parameters.AddWithValue("@Notes", dr2["Notes"]);
                                                    sb.Remove(0, sb.Length);
                                                    cmd.ExecuteNonQuery();
                                                    #region "科目餘額檔"
                                                    sb.Remove(0, sb.Length);
                                                    sb.Append("INSERT INTO AccBalance(AccYM ,ItemID,DepNo, DebitAMT, CreditAMT, Balance, AccountingStandard)");
                                                    sb.Append("VALUES(@Year || '00' ,@ItemID,@DepNo,@DBalance, @CBalance, @Balance, @AccountingStandard)");
                                                    cmd.CommandText = sb.ToString();
                                                    cmd.Parameters.Clear();
                                                    cmd.Parameters.AddWithValue("@Year", GetParValue("accYear"));
                                                    cmd.Parameters.AddWithValue("@ItemID", newItemID);
                                                    cmd.Parameters.AddWithValue("@DepNo", dr2["DepNo"]);
                                                    cmd.Parameters.AddWithValue("@DBalance", newDeLit);
                                                    cmd.Parameters.AddWithValue("@CBalance", newCrDit);
                                                    cmd.Parameters.AddWithValue("@Balance", newBalance);
                                                    cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
                                                    cmd.ExecuteNonQuery();
                                                    #endregion
                                                }
                                            }
                                        }
                                    }

                                    //將明細檔dbalance&cbalance欄位加總更改AccItem
                                    DataSet totalDs = new DataSet();
                                    #region "科目餘額輸入欄位，反而不加總明細數，改為調整分錄改變總計"
                                    {
                                        sb = new StringBuilder();
                                        sb.Append(" SELECT * FROM AccItemDetail" + AccStandard + " WHERE ItemID = @ItemID ");
                                        cmd.CommandText = sb.ToString();
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@ItemID", newItemID);
                                        using (SQLiteDataAdapter da5 = new SQLiteDataAdapter(cmd))
                                        {
                                            da5.Fill(totalDs, "TotalNewItem");
                                        }
                                        decimal dBalances = 0;
                                        decimal cBalances = 0;
                                        {
                                            foreach (DataRow dr3 in totalDs.Tables["TotalNewItem"].Rows)
                                            {
                                                dBalances += Convert.ToDecimal(dr3["DBalance"]);
                                                cBalances += Convert.ToDecimal(dr3["CBalance"]);
                                            }
                                            // The totals are netted to one side. Details of D 500
                                            // C 0 and D 0 C 200 sum to 500 and 200, which are
                                            // stored as D 300 C 0. Equal totals, or no detail rows
                                            // at all, store 0 and 0.
                                            if (dBalances != 0 | cBalances != 0)
                                            {
                                                //借貸沖銷
                                                if (dBalances > cBalances)
                                                {
                                                    dBalances = dBalances - cBalances;
                                                    cBalances = 0;
                                                }
                                                else if (cBalances > dBalances)
                                                {
                                                    cBalances = cBalances - dBalances;
                                                    dBalances = 0;
                                                }
                                                else
                                                {
                                                    dBalances = 0;
                                                    cBalances = 0;
                                                }
                                            }

                                            sb.Remove(0, sb.Length);
                                            // The item master carries the netted total of its
                                            // department details. It is written even when the new
                                            // item ended up with no detail rows.
                                            sb.Append("UPDATE AccItem" + AccStandard + " SET DBalance=@DBalance,CBalance=@CBalance ");
                                            sb.Append(" WHERE ItemID=@ItemID; ");
                                            cmd.CommandText = sb.ToString();
                                            cmd.Parameters.Clear();
                                            cmd.Parameters.AddWithValue("@ItemID", newItemID);
                                            cmd.Parameters.AddWithValue("@DBalance", dBalances);
                                            cmd.Parameters.AddWithValue("@CBalance", cBalances);
                                            cmd.ExecuteNonQuery();
                                        }
                                    }
                                    #endregion
                                }
                                // Every new item is handled inside this one transaction, so a
                                // failure on any of them undoes the whole remapping.
                                trans.Commit();
                                isSuccessful = true;
                            }
                            catch (SQLiteException se)
                            {
                                isSuccessful = false;
                                trans.Rollback();
                                throw se;
                            }
                            catch (Exception ex)
                            {
                                isSuccessful = false;
                                trans.Rollback();
                                throw ex;
                            }
                            finally
                            {
                                trans.Dispose();
                                cmd.Dispose();
                                cn.Dispose();
                            }
                        }//交易
                    }//cmd
                }
            }
            catch (Exception ex)
            {
                // Errors reach the user only as this message box, and the method returns false;
                // the exception does not propagate to the caller.
                IFMessage.Show(ex.Message, "錯誤訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            return isSuccessful;
        }
        #endregion
    }
}
