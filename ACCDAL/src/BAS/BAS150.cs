/*
 * Reads, numbers and writes supplier records in the SQLite Supplier table. A caller sets the
 * filter properties (BegID, EndID, Name1) before calling CreateDataSet. CreateDataSet adds only
 * the clauses whose fields are non-empty, fills a table named "BAS150", and joins in account-item
 * names from the AccItem table chosen by AccStandard. The Run*Data methods act on the first row of
 * the first table of the DataSet they receive; each opens its own connection, runs SetSQLitePRAGMA
 * on its command before its statement, and on an exception records it through SetErrorMsg and
 * returns false. AddSupplierID, CheckSupplierID, CheckSupplierUnifyNo and checkBilling are lookups
 * run separately from the writes, and insertSupplier imports a batch of rows, choosing insert or
 * update row by row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using ACCDAL.ProcessDAL;

namespace ACCDAL.BAS
{
    public class BAS150 : DALBase
    {
        /// <summary>
        /// Each CreateDataSet call builds a new adapter here and disposes it after the fill, so
        /// this field only ever refers to the adapter from the latest query.
        /// </summary>
        private SQLiteDataAdapter sdaBAS150;

        /// <summary>
        /// Inclusive SupplierID bounds for CreateDataSet; an empty value leaves that side of the
        /// range open.
        /// </summary>
        string mStrBegID = "";
        string mStrEndID = "";
        public string BegID
        {
            set { mStrBegID = value; }
        }
        public string EndID
        {
            set { mStrEndID = value; }
        }
        /// <summary>
        /// Exact-match filter on InvoiceNo; CreateDataSet adds the clause only when this is
        /// non-empty.
        /// </summary>
        string mStrUnifyNo = "";

        /// <summary>
        /// Set through Name1 and matched anywhere inside SupplierAttribName, because CreateDataSet
        /// wraps it in % on both sides when binding.
        /// </summary>
        string mStrSupplierAttribName = "";
        public string Name1
        {
            set { mStrSupplierAttribName = value; }
        }
        /// <summary>
        /// Substring filters on CompanyAddress, Phone1 and Phone2, each applied only when non-empty
        /// and bound with % on both sides.
        /// </summary>
        string mStrCompanyAddress = "";
        string mStrContactPhone1 = "";
        string mStrContactPhone2 = "";
        /// <summary>
        /// Inclusive LastPurchaseDate bounds; each clause is added only when its value is
        /// non-empty.
        /// </summary>
        string mStrBegPurDate = "";
        string mStrEndPurDate = "";
        /// <summary>
        /// Used by CheckDuplicate; AddSupplierID declares its own local Utility instead of using
        /// this field.
        /// </summary>
        Utility objUti = new Utility();
        /// <summary>
        /// Used only by insertSupplier, which looks up existing suppliers by name and by ID before
        /// deciding whether to insert or update.
        /// </summary>
        GetData objGetData = new GetData();//新增

        /// <summary>
        /// Supplier供應廠商檔
        /// </summary>
        /// <returns></returns>
        public override DataSet CreateDataSet()
        {
            DataSet OutDS = new DataSet();
            StringBuilder strSQL = new StringBuilder();

            strSQL.Remove(0, strSQL.Length);
            // LastPurchaseDate is cast to TEXT so the column comes back as a string whatever type
            // is stored, and Notes is qualified with Supplier to name its source among the joined
            // tables.
            strSQL.Append("SELECT SupplierID, SupplierAttribName, SupplierName, InvoiceNo, Owner, RocID, Phone1, Phone2, Fax, ContactName1, ContactName2, CompanyAddress, DeliveryAddress, InvoiceAddress,CAST(LastPurchaseDate AS TEXT) AS LastPurchaseDate, PayDays, Prepaid,Supplier.Notes,");
            strSQL.Append("ARItemID,a.ItemChineseName ARItemName,BLItemID,b.ItemChineseName BLItemName,PRItemID,c.ItemChineseName PRItemName");
            strSQL.Append(" FROM Supplier  ");
            // The same AccItem table is joined three times under aliases a, b and c to resolve the
            // AR, BL and PR item names; LEFT OUTER keeps suppliers whose item IDs match nothing,
            // leaving those names null. AccStandard is concatenated into the table name rather
            // than bound as a parameter.
            strSQL.Append("LEFT  OUTER JOIN AccItem" + AccStandard + " a ON Supplier.ARItemID = a.ItemID ");
            strSQL.Append("LEFT  OUTER JOIN AccItem" + AccStandard + " b ON Supplier.BLItemID = b.ItemID ");
            strSQL.Append("LEFT  OUTER JOIN AccItem" + AccStandard + " c ON Supplier.PRItemID = c.ItemID ");
            // The always-true condition lets every optional filter below begin with AND, whichever
            // of them are present.
            strSQL.Append("WHERE 1=1 ");

            // For example, BegID "S001" with EndID left empty adds only SupplierID>=@BegID,
            // returning every supplier from S001 upward.
            if (!string.IsNullOrEmpty(mStrBegID))
            {
                strSQL.Append("And SupplierID>=@BegID ");
            }
            if (!string.IsNullOrEmpty(mStrEndID))
            {
                strSQL.Append("And SupplierID<=@EndID ");
            }

            if (mStrBegPurDate != "")
            {
                strSQL.Append("AND LastPurchaseDate>=@BegPurDate ");
            }
            if (mStrEndPurDate != "")
            {
                strSQL.Append("AND LastPurchaseDate <=@EndPurDate ");
            }
            if (mStrUnifyNo != "")
            {
                strSQL.Append("AND InvoiceNo = @UnifyNo ");
            }
            if (mStrSupplierAttribName != "")
            {
                // LIKE with the bound "%value%" gives a substring match: Name1 "ABC" binds "%ABC%"
                // and matches "XABCY".
                strSQL.Append("AND SupplierAttribName LIKE @SupplierAttribName ");
            }
            if (mStrContactPhone1 != "")
            {
                strSQL.Append("AND Phone1 LIKE @ContactPhone1 ");
            }
            if (mStrContactPhone2 != "")
            {
                strSQL.Append("AND Phone2 LIKE @ContactPhone2 ");
            }
            if (mStrCompanyAddress != "")
            {
                strSQL.Append("AND CompanyAddress LIKE @CompanyAddress ");
            }
            strSQL.Append("ORDER BY SupplierID;");

            // All nine parameters are bound regardless of which clauses were appended. The adapter
            // is built from the connection string, so Fill opens and closes its own connection.
            sdaBAS150 = new SQLiteDataAdapter(strSQL.ToString(), ConnectionString);
            sdaBAS150.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
            sdaBAS150.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
            sdaBAS150.SelectCommand.Parameters.AddWithValue("@UnifyNo", mStrUnifyNo);
            sdaBAS150.SelectCommand.Parameters.AddWithValue("@SupplierAttribName", "%" + mStrSupplierAttribName + "%");
            sdaBAS150.SelectCommand.Parameters.AddWithValue("@ContactPhone1", "%" + mStrContactPhone1 + "%");
            sdaBAS150.SelectCommand.Parameters.AddWithValue("@ContactPhone2", "%" + mStrContactPhone2 + "%");
            sdaBAS150.SelectCommand.Parameters.AddWithValue("@CompanyAddress", "%" + mStrCompanyAddress + "%");
            sdaBAS150.SelectCommand.Parameters.AddWithValue("@BegPurDate", mStrBegPurDate);
            sdaBAS150.SelectCommand.Parameters.AddWithValue("@EndPurDate", mStrEndPurDate);

            // Rows land in a table named "BAS150", ordered by SupplierID; an empty result still
            // yields that table with no rows.
            sdaBAS150.Fill(OutDS, "BAS150");
            sdaBAS150.Dispose();

            return OutDS;
        }
        /// <summary>
        /// 取得最大且符合條件值的SupplierID
        /// </summary>
        /// <param name="strCriterial"></param>
        /// <returns></returns>
        public string AddSupplierID(string strCriterial)
        {
            // Finds the highest existing SupplierID beginning with the trimmed prefix, passes it
            // to AutoIncreseNo and returns the result. With no prefix it searches all IDs. If
            // nothing matches or the query fails, it falls back to a default. The prefix must not
            // be null, since Trim is called on it.
            Utility objUti = new Utility();
            SQLiteConnection sqlConn = new SQLiteConnection(ConnectionString);
            SQLiteDataReader sqldr;
            StringBuilder strSQL = new StringBuilder();
            string strReturn = "";  //回傳值

            strSQL.Remove(0, strSQL.Length);
            strSQL.Append("SELECT MAX(SupplierID) AS MaxID  From Supplier  ");
            strCriterial = strCriterial.Trim();
            if (strCriterial != "")
            {
                // The prefix length is written into the SQL text while the prefix itself is bound.
                // For example, prefix "A1" gives SUBSTR(SupplierID,1,2)=@Criterial, so "A1003" and
                // "A1017" qualify and MAX picks "A1017".
                strSQL.Append("WHERE SUBSTR(SupplierID,1," + strCriterial.Length.ToString() + ")=@Criterial");
            }

            try
            {
                sqlConn.Open();
                SQLiteCommand sqlComm = new SQLiteCommand(strSQL.ToString(), sqlConn);
                sqlComm.Parameters.AddWithValue("@Criterial", strCriterial);
                sqldr = sqlComm.ExecuteReader(CommandBehavior.CloseConnection);
                // An aggregate SELECT MAX always returns exactly one row, so Read succeeds even
                // with no matching supplier; the value is then DBNull.
                if (sqldr.Read())
                {
                    // AutoIncreseNo is called only when a matching ID exists; a DBNull leaves
                    // strReturn empty so the fallback below runs.
                    if (sqldr["MaxID"].GetType() != typeof(DBNull))
                    {
                        strReturn = sqldr["MaxID"].ToString().Trim();
                        strReturn = objUti.AutoIncreseNo(strReturn);
                    }
                    sqldr.Close();
                    sqlConn.Close();
                }
            }
            catch (Exception ex)
            {
                // The error is only recorded; execution continues to the fallback, so a failed
                // query still returns a default ID.
                SetErrorMsg(ex.Message);
            }
            // Fallbacks when no ID was produced: an empty prefix yields "0001", and a non-empty
            // prefix is passed to FullString with 8. For example, prefix "A1" with no supplier
            // starting "A1" returns FullString("A1", 8).
            if (strReturn == "")
            {
                if (strCriterial == "")
                {
                    strReturn = "0001";
                }
                else
                {
                    strReturn = strCriterial;
                    strReturn = objUti.FullString(strReturn, 8);
                }
            }

            return strReturn;
        }
        /// <summary>
        /// 檢查廠商檔的廠商編號是否重複
        /// </summary>
        /// <param name="CurrentID"></param>
        /// <returns></returns>
        public bool CheckSupplierID(string CurrentID)
        {
            // Returns true when a supplier with this ID already exists, which is the reverse
            // polarity of CheckSupplierUnifyNo. There is no try block, so connection or query
            // exceptions reach the caller.
            bool blnStatus;
            SQLiteConnection sqlConn = new SQLiteConnection(ConnectionString);
            StringBuilder strSQL = new StringBuilder();

            strSQL.Append("SELECT COUNT(*) FROM Supplier WHERE SupplierID =@SupplierID");
            strSQL.Append(" ");

            SQLiteCommand sqlComm = new SQLiteCommand(strSQL.ToString(), sqlConn);
            sqlComm.Parameters.AddWithValue("@SupplierID", CurrentID);

            sqlConn.Open();

            if (Convert.ToInt32(sqlComm.ExecuteScalar()) > 0)
            {
                blnStatus = true;
            }
            else
            {
                blnStatus = false;
            }

            sqlConn.Close();

            return blnStatus;
        }
        /// <summary>
        /// 檢查廠商檔的統一編號是否重複
        /// </summary>
        /// <param name="CurrentUnifyNo"></param>
        /// <returns></returns>
        public bool CheckSupplierUnifyNo(string CurrentUnifyNo)
        {
            // Returns true when no supplier uses this InvoiceNo (the number is free) and false
            // when one or more do; exceptions propagate to the caller.
            bool blnStatus;
            SQLiteConnection sqlConn = new SQLiteConnection(ConnectionString);
            StringBuilder strSQL = new StringBuilder();

            strSQL.Append("SELECT COUNT(*) FROM Supplier ");
            strSQL.Append("WHERE InvoiceNo =@UnifyNo ");

            SQLiteCommand sqlComm = new SQLiteCommand(strSQL.ToString(), sqlConn);
            sqlComm.Parameters.AddWithValue("@UnifyNo", CurrentUnifyNo);

            sqlConn.Open();

            if (Convert.ToInt32(sqlComm.ExecuteScalar()) == 0)
            {
                blnStatus = true;
            }
            else
            {
                blnStatus = false;
            }

            sqlConn.Close();

            return blnStatus;
        }
        public override bool RunAddData(DataSet inDS)
        {
            // Only Rows[0] of the first table is inserted, so the table must contain at least one
            // row; additional rows are ignored.
            bool blnReturn = true;  //回傳值

            DataRow inDR = inDS.Tables[0].Rows[0];

            if (inDR != null)
            {
                // The duplicate check runs before any connection is opened. A false result from
                // CheckDuplicate is treated as the ID already being taken, so nothing is inserted
                // and the method returns false.
                try
                {
                    //檢查廠商編號是否有重覆
                    if (!CheckDuplicate(inDR["SupplierID"].ToString()))
                    {
                        SetErrorMsg("廠商編號輸入重覆!");
                        blnReturn = false;
                    }
                    else
                    {
                        using (SQLiteConnection OleDbConn = new SQLiteConnection(ConnectionString))
                        {
                            using (SQLiteCommand OleDbComm = new SQLiteCommand())
                            {
                                OleDbComm.Connection = OleDbConn;
                                OleDbConn.Open();
                                // The connection is opened first so that SetSQLitePRAGMA runs on
                                // the same command and connection before the INSERT.
                                SetSQLitePRAGMA(OleDbComm);

                                StringBuilder strSQL = new StringBuilder();
                                strSQL.Append("INSERT INTO Supplier(SupplierID, SupplierAttribName, SupplierName, InvoiceNo, Owner, RocID, Phone1, Phone2, Fax, ContactName1, ContactName2, CompanyAddress, DeliveryAddress, InvoiceAddress, LastPurchaseDate, PayDays, Prepaid,Notes,ARItemID,BLItemID,PRItemID) ");
                                strSQL.Append("VALUES (@SupplierID, @SupplierAttribName, @SupplierName, @InvoiceNo, @Owner, @RocID, @Phone1, @Phone2, @Fax, @ContactName1, @ContactName2, @CompanyAddress, @DeliveryAddress, @InvoiceAddress, @LastPurchaseDate, @PayDays, @Prepaid,@Notes,@ARItemID,@BLItemID,@PRItemID) ");
                                OleDbComm.CommandText = strSQL.ToString();
                                // Parameters are matched by name, so binding order need not follow
                                // the column list (Fax is bound after ContactName2). Every column
                                // in the list must exist in the row, or the indexer throws and is
                                // caught below.
                                OleDbComm.Parameters.AddWithValue("@SupplierID", inDR["SupplierID"]);
                                OleDbComm.Parameters.AddWithValue("@SupplierAttribName", inDR["SupplierAttribName"]);
                                OleDbComm.Parameters.AddWithValue("@SupplierName", inDR["SupplierName"]);
                                OleDbComm.Parameters.AddWithValue("@InvoiceNo", inDR["InvoiceNo"]);
                                OleDbComm.Parameters.AddWithValue("@Owner", inDR["Owner"]);
                                OleDbComm.Parameters.AddWithValue("@RocID", inDR["RocID"]);
                                OleDbComm.Parameters.AddWithValue("@Phone1", inDR["Phone1"]);
                                OleDbComm.Parameters.AddWithValue("@Phone2", inDR["Phone2"]);
                                OleDbComm.Parameters.AddWithValue("@ContactName1", inDR["ContactName1"]);
                                OleDbComm.Parameters.AddWithValue("@ContactName2", inDR["ContactName2"]);
                                OleDbComm.Parameters.AddWithValue("@Fax", inDR["Fax"]);
                                OleDbComm.Parameters.AddWithValue("@CompanyAddress", inDR["CompanyAddress"]);
                                OleDbComm.Parameters.AddWithValue("@DeliveryAddress", inDR["DeliveryAddress"]);
                                OleDbComm.Parameters.AddWithValue("@InvoiceAddress", inDR["InvoiceAddress"]);
                                OleDbComm.Parameters.AddWithValue("@LastPurchaseDate", inDR["LastPurchaseDate"]);
                                OleDbComm.Parameters.AddWithValue("@PayDays", inDR["PayDays"]);
                                OleDbComm.Parameters.AddWithValue("@Prepaid", inDR["Prepaid"]);
                                OleDbComm.Parameters.AddWithValue("@Notes", inDR["Notes"]);
                                OleDbComm.Parameters.AddWithValue("@ARItemID", inDR["ARItemID"]);
                                OleDbComm.Parameters.AddWithValue("@BLItemID", inDR["BLItemID"]);
                                OleDbComm.Parameters.AddWithValue("@PRItemID", inDR["PRItemID"]);
                                OleDbComm.ExecuteNonQuery();
                                OleDbConn.Close();
                                // Success is reported once ExecuteNonQuery returns without an
                                // exception; the number of affected rows is not checked.
                                blnReturn = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    SetErrorMsg(ex.Message);
                    blnReturn = false;
                }
            }
            else
            {
                blnReturn = false;
            }
            return blnReturn;
        }

        public override bool RunDeleteData(DataSet inDS)
        {
            // Deletes the supplier whose ID is in Rows[0] and returns true even when no row
            // matched. checkBilling is not called here, so references in AccBilling do not block
            // the delete.
            DataRow inDR = inDS.Tables[0].Rows[0];
            if (inDR != null)
            {
                try
                {
                    using (SQLiteConnection OleDbConn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand OleDbComm = new SQLiteCommand())
                        {
                            OleDbComm.Connection = OleDbConn;
                            OleDbConn.Open();
                            SetSQLitePRAGMA(OleDbComm);

                            StringBuilder strSQL = new StringBuilder();
                            strSQL.Append("DELETE FROM Supplier WHERE SupplierID = @SupplierID");
                            OleDbComm.CommandText = strSQL.ToString();
                            OleDbComm.Parameters.AddWithValue("@SupplierID", inDR["SupplierID"]);
                            OleDbComm.ExecuteNonQuery();
                            OleDbConn.Close();
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    SetErrorMsg(ex.Message.ToString());
                    return false;
                }
            }
            return false;
        }

        public override bool RunUpdateData(DataSet inDS)
        {
            bool blnReturn = true;  //回傳值
            // DataRow.ToString returns the type name, so this condition holds for any row object;
            // an empty table throws at Rows[0] before reaching it.
            DataRow inDR = inDS.Tables[0].Rows[0];

            if (inDR.ToString() != "")
            {
                try
                {

                    using (SQLiteConnection OleDbConn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand OleDbComm = new SQLiteCommand())
                        {
                            OleDbComm.Connection = OleDbConn;
                            OleDbConn.Open();
                            SetSQLitePRAGMA(OleDbComm);
                            StringBuilder strSQL = new StringBuilder();
                            strSQL.Append("UPDATE Supplier SET SupplierID = @SupplierID, SupplierAttribName = @SupplierAttribName, SupplierName = @SupplierName, InvoiceNo = @InvoiceNo, Owner = @Owner, RocID = @RocID, Phone1 = @Phone1, Phone2 = @Phone2, Fax = @Fax, ContactName1 = @ContactName1, ContactName2 = @ContactName2, CompanyAddress = @CompanyAddress, DeliveryAddress = @DeliveryAddress, InvoiceAddress = @InvoiceAddress, LastPurchaseDate = @LastPurchaseDate, PayDays = @PayDays, Prepaid = @Prepaid,Notes=@Notes,ARItemID=@ARItemID,BLItemID=@BLItemID,PRItemID=@PRItemID ");
                            strSQL.Append(" WHERE (SupplierID = @OldSupplierID)");
                            OleDbComm.CommandText = strSQL.ToString();

                            // OldSupplierID and SupplierID are both taken from the row's current
                            // SupplierID, so the WHERE clause locates the record by its present ID
                            // and the SET rewrites that same ID. This method cannot change a
                            // supplier's ID.
                            OleDbComm.Parameters.AddWithValue("@OldSupplierID", inDR["SupplierID"]);
                            OleDbComm.Parameters.AddWithValue("@SupplierID", inDR["SupplierID"]);
                            OleDbComm.Parameters.AddWithValue("@SupplierAttribName", inDR["SupplierAttribName"]);
                            OleDbComm.Parameters.AddWithValue("@SupplierName", inDR["SupplierName"]);
                            OleDbComm.Parameters.AddWithValue("@InvoiceNo", inDR["InvoiceNo"]);
                            OleDbComm.Parameters.AddWithValue("@Owner", inDR["Owner"]);
                            OleDbComm.Parameters.AddWithValue("@RocID", inDR["RocID"]);
                            OleDbComm.Parameters.AddWithValue("@Phone1", inDR["Phone1"]);
                            OleDbComm.Parameters.AddWithValue("@Phone2", inDR["Phone2"]);
                            OleDbComm.Parameters.AddWithValue("@ContactName1", inDR["ContactName1"]);
                            OleDbComm.Parameters.AddWithValue("@ContactName2", inDR["ContactName2"]);
                            OleDbComm.Parameters.AddWithValue("@Fax", inDR["Fax"]);
                            OleDbComm.Parameters.AddWithValue("@CompanyAddress", inDR["CompanyAddress"]);
                            OleDbComm.Parameters.AddWithValue("@DeliveryAddress", inDR["DeliveryAddress"]);
                            OleDbComm.Parameters.AddWithValue("@InvoiceAddress", inDR["InvoiceAddress"]);
                            OleDbComm.Parameters.AddWithValue("@LastPurchaseDate", inDR["LastPurchaseDate"]);
                            OleDbComm.Parameters.AddWithValue("@PayDays", inDR["PayDays"]);
                            OleDbComm.Parameters.AddWithValue("@Prepaid", inDR["Prepaid"]);
                            OleDbComm.Parameters.AddWithValue("@Notes", inDR["Notes"]);
                            OleDbComm.Parameters.AddWithValue("@ARItemID", inDR["ARItemID"]);
                            OleDbComm.Parameters.AddWithValue("@BLItemID", inDR["BLItemID"]);
                            OleDbComm.Parameters.AddWithValue("@PRItemID", inDR["PRItemID"]);
                            OleDbComm.ExecuteNonQuery();
                            OleDbConn.Close();
                            blnReturn = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    SetErrorMsg(ex.Message.ToString());
                    blnReturn = false;
                }
            }
            else
            {
                blnReturn = false;
            }
            return blnReturn;
        }

        /// <summary>
        /// Suppliers have no void step; the method performs no work and reports success.
        /// </summary>
        public override bool RunVoidData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// Delegates to Utility with the table name "Supplier"; RunAddData interprets false as "ID
        /// already exists".
        /// </summary>
        public override bool CheckDuplicate(string xValue)
        {
            return objUti.RunCheckDuplicate("Supplier", xValue);
        }

        /// <summary>
        /// Returns false when any AccBilling row references the supplier in Rows[0], and true when
        /// there is none or the row is null.
        /// </summary>
        public bool checkBilling(DataSet inDS)
        {
            DataRow inDR = inDS.Tables[0].Rows[0];
            if (inDR != null)
            {
                SQLiteConnection OleDbConn = new SQLiteConnection(ConnectionString);
                StringBuilder strSQL = new StringBuilder();
                DataSet OutDS = new DataSet();

                strSQL.Append(" SELECT SupplierID FROM AccBilling WHERE SupplierID = @SupplierID");

                // The adapter receives an unopened connection; DbDataAdapter.Fill opens and closes
                // a closed connection itself.
                SQLiteDataAdapter sdaBilling = new SQLiteDataAdapter(strSQL.ToString(), OleDbConn);
                sdaBilling.SelectCommand.Parameters.AddWithValue("@SupplierID", inDR["SupplierID"]);
                sdaBilling.Fill(OutDS, "AccBilling");
                sdaBilling.Dispose();

                strSQL.Remove(0, strSQL.Length);
                if (OutDS.Tables[0].Rows.Count != 0)
                {
                    return false;//有資料讀取到，無法刪除
                }

            }
            return true;
        }
        /// <summary>
        /// 新增廠商   判斷是更新還是新增
        /// </summary>
        /// <param name="inDS"></param>
        /// <returns></returns>
        public bool insertSupplier(DataSet inDS)
        {
            // A single connection is opened before the try and shared by every row's command.
            SQLiteConnection sqlConn = new SQLiteConnection(ConnectionString);

            StringBuilder strSQL = new StringBuilder();
            sqlConn.Open();
            bool blnReturn = true;  //回傳值
            try
            {
                foreach (DataRow inDR in inDS.Tables[0].Rows)
                {
                    // Each row is matched against existing suppliers both by name and by ID
                    // through GetData, and the two answers together choose the action.
                    string SupplierNameData = objGetData.GetSupplierDataName(inDR["SupplierName"].ToString());
                    string SupplierIDData = objGetData.GetSupplierDataID(inDR["SupplierID"].ToString());
                    // Only a row whose name and ID are both unknown is inserted, with the same
                    // columns as RunAddData.
                    if (string.IsNullOrEmpty(SupplierIDData) & string.IsNullOrEmpty(SupplierNameData))
                    {
                        strSQL.Remove(0, strSQL.Length);
                        strSQL.Append("INSERT INTO Supplier(SupplierID, SupplierAttribName, SupplierName, InvoiceNo, Owner, RocID, Phone1, Phone2, Fax, ContactName1, ContactName2, CompanyAddress, DeliveryAddress, InvoiceAddress, LastPurchaseDate, PayDays, Prepaid,Notes,ARItemID,BLItemID,PRItemID) ");
                        strSQL.Append("VALUES (@SupplierID, @SupplierAttribName, @SupplierName, @InvoiceNo, @Owner, @RocID, @Phone1, @Phone2, @Fax, @ContactName1, @ContactName2, @CompanyAddress, @DeliveryAddress, @InvoiceAddress, @LastPurchaseDate, @PayDays, @Prepaid,@Notes,@ARItemID,@BLItemID,@PRItemID) ");
                        SQLiteCommand sqlComm = new SQLiteCommand(strSQL.ToString(), sqlConn);

                        sqlComm.Parameters.AddWithValue("@SupplierID", inDR["SupplierID"]);
                        sqlComm.Parameters.AddWithValue("@SupplierAttribName", inDR["SupplierAttribName"]);
                        sqlComm.Parameters.AddWithValue("@SupplierName", inDR["SupplierName"]);
                        sqlComm.Parameters.AddWithValue("@InvoiceNo", inDR["InvoiceNo"]);
                        sqlComm.Parameters.AddWithValue("@Owner", inDR["Owner"]);
                        sqlComm.Parameters.AddWithValue("@RocID", inDR["RocID"]);
                        sqlComm.Parameters.AddWithValue("@Phone1", inDR["Phone1"]);
                        sqlComm.Parameters.AddWithValue("@Phone2", inDR["Phone2"]);
                        sqlComm.Parameters.AddWithValue("@ContactName1", inDR["ContactName1"]);
                        sqlComm.Parameters.AddWithValue("@ContactName2", inDR["ContactName2"]);
                        sqlComm.Parameters.AddWithValue("@Fax", inDR["Fax"]);
                        sqlComm.Parameters.AddWithValue("@CompanyAddress", inDR["CompanyAddress"]);
                        sqlComm.Parameters.AddWithValue("@DeliveryAddress", inDR["DeliveryAddress"]);
                        sqlComm.Parameters.AddWithValue("@InvoiceAddress", inDR["InvoiceAddress"]);
                        sqlComm.Parameters.AddWithValue("@LastPurchaseDate", inDR["LastPurchaseDate"]);
                        sqlComm.Parameters.AddWithValue("@PayDays", inDR["PayDays"]);
                        sqlComm.Parameters.AddWithValue("@Prepaid", inDR["Prepaid"]);
                        sqlComm.Parameters.AddWithValue("@Notes", inDR["Notes"]);
                        sqlComm.Parameters.AddWithValue("@ARItemID", inDR["ARItemID"]);
                        sqlComm.Parameters.AddWithValue("@BLItemID", inDR["BLItemID"]);
                        sqlComm.Parameters.AddWithValue("@PRItemID", inDR["PRItemID"]);

                        sqlComm.ExecuteNonQuery();
                    }
                    else if (!string.IsNullOrEmpty(SupplierIDData) & !string.IsNullOrEmpty(SupplierNameData))
                    {
                        // When both lookups find a match, the record is updated by ID, with
                        // OldSupplierID bound to the same value as SupplierID. A row where only
                        // one of the two lookups matches is neither inserted nor updated.
                        strSQL.Remove(0, strSQL.Length);
                        strSQL.Append("UPDATE Supplier SET SupplierID = @SupplierID, SupplierAttribName = @SupplierAttribName, SupplierName = @SupplierName, InvoiceNo = @InvoiceNo, Owner = @Owner, RocID = @RocID, Phone1 = @Phone1, Phone2 = @Phone2, Fax = @Fax, ContactName1 = @ContactName1, ContactName2 = @ContactName2, CompanyAddress = @CompanyAddress, DeliveryAddress = @DeliveryAddress, InvoiceAddress = @InvoiceAddress, LastPurchaseDate = @LastPurchaseDate, PayDays = @PayDays, Prepaid = @Prepaid,Notes=@Notes,ARItemID=@ARItemID,BLItemID=@BLItemID,PRItemID=@PRItemID ");
                        strSQL.Append(" WHERE (SupplierID = @OldSupplierID)");
                        SQLiteCommand sqlComm = new SQLiteCommand(strSQL.ToString(), sqlConn);
                        sqlComm.Parameters.AddWithValue("@OldSupplierID", inDR["SupplierID"]);
                        sqlComm.Parameters.AddWithValue("@SupplierID", inDR["SupplierID"]);
                        sqlComm.Parameters.AddWithValue("@SupplierAttribName", inDR["SupplierAttribName"]);
                        sqlComm.Parameters.AddWithValue("@SupplierName", inDR["SupplierName"]);
                        sqlComm.Parameters.AddWithValue("@InvoiceNo", inDR["InvoiceNo"]);
                        sqlComm.Parameters.AddWithValue("@Owner", inDR["Owner"]);
                        sqlComm.Parameters.AddWithValue("@RocID", inDR["RocID"]);
                        sqlComm.Parameters.AddWithValue("@Phone1", inDR["Phone1"]);
                        sqlComm.Parameters.AddWithValue("@Phone2", inDR["Phone2"]);
                        sqlComm.Parameters.AddWithValue("@ContactName1", inDR["ContactName1"]);
                        sqlComm.Parameters.AddWithValue("@ContactName2", inDR["ContactName2"]);
                        sqlComm.Parameters.AddWithValue("@Fax", inDR["Fax"]);
                        sqlComm.Parameters.AddWithValue("@CompanyAddress", inDR["CompanyAddress"]);
                        sqlComm.Parameters.AddWithValue("@DeliveryAddress", inDR["DeliveryAddress"]);
                        sqlComm.Parameters.AddWithValue("@InvoiceAddress", inDR["InvoiceAddress"]);
                        sqlComm.Parameters.AddWithValue("@LastPurchaseDate", inDR["LastPurchaseDate"]);
                        sqlComm.Parameters.AddWithValue("@PayDays", inDR["PayDays"]);
                        sqlComm.Parameters.AddWithValue("@Prepaid", inDR["Prepaid"]);
                        sqlComm.Parameters.AddWithValue("@Notes", inDR["Notes"]);
                        sqlComm.Parameters.AddWithValue("@ARItemID", inDR["ARItemID"]);
                        sqlComm.Parameters.AddWithValue("@BLItemID", inDR["BLItemID"]);
                        sqlComm.Parameters.AddWithValue("@PRItemID", inDR["PRItemID"]);
                        sqlComm.ExecuteNonQuery();
                    }
                }
                // No transaction wraps the loop. An exception stops processing at that row;
                // earlier rows stay written, and the method returns false after recording the
                // message.
                sqlConn.Close();

            }
            catch (Exception ex)
            {
                SetErrorMsg(ex.Message.ToString());
                blnReturn = false;
            }
            return blnReturn;
        }

    }
}
