/*
 * Looks up single values, rows and small result sets in the accounting SQLite database, keyed by
 * codes such as item, class, department, customer, supplier, bank account and billing IDs. Many
 * table names are built by appending AccStandard to a base name such as AccItem or AccFourthClass,
 * so the same query reads whichever table set that value selects. The GetXxxData methods only
 * build parameterized commands; GetDataValue picks one by key name, binds it to a fresh
 * connection, runs it and reads one named column. The other methods each open their own
 * connection, run one query and return a string, bool, decimal or DataSet, and an absent row
 * usually becomes an empty string or an empty table.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;
using IDAL;

namespace ACCDAL.ProcessDAL
{
    /// <summary>
    /// Stateless lookup helper: every public method builds its own connection from the inherited
    /// ConnectionString and its own command, so calls don't depend on each other or on call order.
    /// </summary>
    public class GetData : DataObject
    {
        private string _accStandard = "";

        #region 取得設定參數
        /// <summary>
        /// 取得設定參數
        /// </summary>
        /// <returns>參數值</returns>
        private string GetParValue(string parName)
        {
            // Reads one ParValue from SetParameter by exact ParName, and expects a matching row to
            // exist. With no row, ExecuteScalar yields null and the ToString call throws, which
            // the catch below rethrows.
            string parValue = "";
            try
            {
                SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append("SELECT ParValue FROM SetParameter WHERE ParName = @ParName");
                SQLiteCommand myCommand = new SQLiteCommand(cmdText.ToString(), myConnection);

                myCommand.Parameters.AddWithValue("@ParName", parName);

                myConnection.Open();
                parValue = myCommand.ExecuteScalar().ToString();
                myConnection.Close();


            }
            catch (Exception ex)
            {
                throw ex;
            }

            return parValue;

        }
        #endregion

        #region 依代號查詢名稱

        /// <summary>
        /// 依代號查詢名稱
        /// </summary>
        /// <param name="strID">代號</param>
        /// <param name="strFieldName">查詢欄位</param>
        /// <returns>查詢欄位值</returns>
        public string GetDataValue(string strID, string strFieldName, string strKeyName)
        {
            SQLiteCommand myCommand = null;
            string dataStr = "";

            // strKeyName chooses the query and strFieldName chooses the column read from its first
            // row. The key must be one of these cases, because any other value leaves myCommand
            // null and the Connection assignment below then fails. Pairs such as FirstClassID and
            // FirstClassName share one query, since both look up the class row by its ID and
            // differ only in the column asked for.
            switch (strKeyName)
            {
                case "ItemID":
                case "ARItemID":
                case "BLItemID":
                case "PRItemID":
                    myCommand = this.GetItemData(strID);
                    break;
                case "BankID":
                    myCommand = this.GetBankData(strID);
                    break;
                case "FirstClassID":
                    myCommand = this.GetFirstClassData(strID);
                    break;
                case "FirstClassName":
                    myCommand = this.GetFirstClassData(strID);
                    break;
                case "SecondClassID":
                    myCommand = this.GetSecondClassData(strID);
                    break;
                case "SecondClassName":
                    myCommand = this.GetSecondClassData(strID);
                    break;
                case "ThirdClassID":
                    myCommand = this.GetThirdClassData(strID);
                    break;
                case "ThirdClassName":
                    myCommand = this.GetThirdClassData(strID);
                    break;
                case "FourthClassID":
                    myCommand = this.GetFourthClassData(strID);
                    break;
                case "FourthClassName":
                    myCommand = this.GetFourthClassData(strID);
                    break;
                case "DepNo":
                    myCommand = this.GetDepData(strID);
                    break;
                // This case searches by department name rather than number, so strID holds a name
                // here. For example, key "DepName" with strID "Sales" and field "DepNo" returns
                // the number of the first department whose name matches.
                case "DepName":
                    myCommand = this.GetDepID(strID);
                    break;
                case "CustomerID":
                    myCommand = this.GetCustomerData(strID);
                    break;
                case "SupplierID":
                    myCommand = this.GetSupplierData(strID);
                    break;
            }
            // The builders attach a connection that they never open. That connection is replaced
            // here by a new one, which this method opens and later closes in finally.
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            myCommand.Connection = myConnection;
            myConnection.Open();
            try
            {

                SQLiteDataReader myReader = myCommand.ExecuteReader();

                // Only the first row is read. A DBNull column keeps the default "", and any other
                // value is trimmed, so " A01 " comes back as "A01". An unknown strFieldName makes
                // the indexer throw, and the exception is passed on.
                if (myReader.Read())
                {
                    if (myReader[strFieldName].GetType() != typeof(System.DBNull))
                    {
                        dataStr = myReader[strFieldName].ToString().Trim();
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {
                myConnection.Close();
            }
            return dataStr;

        }

        

        /// <summary>
        /// 依科目代號查詢科目代號
        /// </summary>
        /// <param name="strID">科目代號</param>
        /// <returns>科目代號</returns>
        public string GetItemValue_ItemID(string strID)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            SQLiteCommand myCommand;
            StringBuilder sqlCmdText = new StringBuilder();
            string itemid = "";

            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT ItemID ");
            sqlCmdText.Append(" FROM AccItem" + AccStandard + " WHERE ItemID = @ItemID ");
            myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
            myCommand.Parameters.AddWithValue("@ItemID", strID);

            myConnection.Open();
            try
            {

                // Convert.ToString turns the null from a missing row into "", so a missing row
                // skips the assignment. When the row exists, the query runs a second time to fetch
                // the value it returns.
                if (Convert.ToString(myCommand.ExecuteScalar()) != "")
                {
                    itemid = Convert.ToString(myCommand.ExecuteScalar());
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            myConnection.Close();
            return itemid;
        }

        /// <summary>
        /// 依科目代號查詢科目名稱
        /// </summary>
        /// <param name="strID">科目代號</param>
        /// <returns>科目名稱</returns>
        public string GetItemValue_ItemChinesename(string strID)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            SQLiteCommand myCommand;
            StringBuilder sqlCmdText = new StringBuilder();
            string itemchinesename = "";

            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT ItemChinesename ");
            sqlCmdText.Append(" FROM AccItem" + AccStandard + " WHERE ItemID = @ItemID ");
            myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
            myCommand.Parameters.AddWithValue("@ItemID", strID);

            myConnection.Open();
            try
            {

                itemchinesename = Convert.ToString(myCommand.ExecuteScalar());

            }
            catch (Exception ex)
            {
                throw ex;
            }

            myConnection.Close();
            return itemchinesename;
        }

        /// <summary>
        /// 依科目代號查詢科目附註
        /// </summary>
        /// <param name="strID">科目代號</param>
        /// <returns>科目附註</returns>
        public string GetItemValue_Notes(string strID)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            SQLiteCommand myCommand;
            StringBuilder sqlCmdText = new StringBuilder();
            string notes = "";

            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT Notes ");
            sqlCmdText.Append(" FROM AccItem" + AccStandard + " WHERE ItemID = @ItemID ");
            myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
            myCommand.Parameters.AddWithValue("@ItemID", strID);

            myConnection.Open();
            try
            {

                notes = Convert.ToString(myCommand.ExecuteScalar());
               

            }
            catch (Exception ex)
            {
                throw ex;
            }

            myConnection.Close();
            return notes;
        }

        /// <summary>
        /// 依科目代號查詢是否為明細科目
        /// </summary>
        /// <param name="strID">科目代號</param>
        /// <returns>是否為明細科目</returns>
        public bool GetItemValue_AccTorF(string strID)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            SQLiteCommand myCommand;
            StringBuilder sqlCmdText = new StringBuilder();
            Boolean AccTorF = true;

            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT AccTorF ");
            sqlCmdText.Append(" FROM AccItem" + AccStandard + " WHERE ItemID = @ItemID ");
            myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
            myCommand.Parameters.AddWithValue("@ItemID", strID);

            myConnection.Open();
            try
            {

                // The initial true is always overwritten. Convert.ToBoolean(null) gives false for
                // a missing item, and a stored integer converts as nonzero gives true and 0 gives
                // false.
                AccTorF = Convert.ToBoolean(myCommand.ExecuteScalar());

            }
            catch (Exception ex)
            {
                throw ex;
            }

            myConnection.Close();
            return AccTorF;
        }

        /// <summary>
        /// 取得科目資連
        /// </summary>
        /// <returns>科目資料DataSet</returns>
        public SQLiteCommand GetItemData(string strID)
        {
            SQLiteCommand myCommand = new SQLiteCommand();
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            StringBuilder sqlCmdText = new StringBuilder();
            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT ItemID,ItemChinesename,Notes,AccTorF");
            sqlCmdText.Append(" FROM AccItem" + AccStandard + " WHERE ItemID = @ItemID");

            myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
            myCommand.Parameters.AddWithValue("@ItemID", strID);

            return myCommand;

        }

        /// <summary>
        /// 取得銀行資連
        /// </summary>
        /// <returns>銀行資料DataSet</returns>
        public SQLiteCommand GetBankData(string strID)
        {
            SQLiteCommand myCommand = new SQLiteCommand();
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            StringBuilder sqlCmdText = new StringBuilder();

            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT * FROM Bank WHERE BankID = @BankID");

            myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
            myCommand.Parameters.AddWithValue("@BankID", strID);
            return myCommand;

        }

        /// <summary>
        /// 取得第一科目資連
        /// </summary>
        /// <returns>第一科目資料DataSet</returns>
        public SQLiteCommand GetFirstClassData(string strID)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            StringBuilder sqlCmdText = new StringBuilder();

            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT * FROM AccFirstClass" + AccStandard + " WHERE FirstClassID = @ClassID");

            SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
            myCommand.Parameters.AddWithValue("@ClassID", strID);
            return myCommand;

        }

        /// <summary>
        /// 取得第二科目資連
        /// </summary>
        /// <returns>第二科目資料DataSet</returns>
        public SQLiteCommand GetSecondClassData(string strID)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            StringBuilder sqlCmdText = new StringBuilder();

            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT * FROM AccSecondClass" + AccStandard + " WHERE SecondClassID = @ClassID");

            SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
            myCommand.Parameters.AddWithValue("@ClassID", strID);
            return myCommand;
        }

        /// <summary>
        /// 取得第三科目資連
        /// </summary>
        /// <returns>第三科目資料DataSet</returns>
        public SQLiteCommand GetThirdClassData(string strID)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            StringBuilder sqlCmdText = new StringBuilder();

            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT * FROM AccThirdClass" + AccStandard + " WHERE ThirdClassID = @ClassID");

            SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
            myCommand.Parameters.AddWithValue("@ClassID", strID);
            return myCommand;
        }

        /// <summary>
        /// 取得第四科目資連
        /// </summary>
        /// <returns>第四科目資料DataSet</returns>
        public SQLiteCommand GetFourthClassData(string strID)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            StringBuilder sqlCmdText = new StringBuilder();

            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT * FROM AccFourthClass" + AccStandard + " WHERE FourthClassID = @ClassID");

            SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
            myCommand.Parameters.AddWithValue("@ClassID", strID);
            return myCommand;
        }

        /// <summary>
        /// 依部門代號查詢部門名稱
        /// </summary>
        /// <param name="strID">部門代號</param>
        /// <returns>部門名稱</returns>
        public string GetDepName(string strID)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            SQLiteCommand myCommand;
            StringBuilder sqlCmdText = new StringBuilder();
            string depname = "";

            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT DepName ");
            sqlCmdText.Append(" FROM Department WHERE DepNo = @DepNo ");
            myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
            myCommand.Parameters.AddWithValue("@DepNo", strID);
            
            myConnection.Open();
            try
            {

                depname = Convert.ToString(myCommand.ExecuteScalar());
               

            }
            catch (Exception ex)
            {
                throw ex;
            }

            myConnection.Close();
            return depname;
        }

        /// <summary>
        /// 取得部門資料DataSet
        /// </summary>
        /// <returns>取得部門資料DataSet</returns>
        public SQLiteCommand GetDepData(string strID)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            StringBuilder sqlCmdText = new StringBuilder();

            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT * FROM Department WHERE  DepNo = @DepNo");

            SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
            myCommand.Parameters.AddWithValue("@DepNo", strID);
            return myCommand;
        }

        /// <summary>
        /// Builds the reverse department lookup, which matches on DepName instead of DepNo. LIKE
        /// lets % and _ in strID act as wildcards, and RTRIM drops trailing spaces from the
        /// argument. When several names match, GetDataValue reads only the first row returned.
        /// </summary>
        public SQLiteCommand GetDepID(string strID)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            StringBuilder sqlCmdText = new StringBuilder();

            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT * FROM Department WHERE DepName like RTRIM(@DepName)");

            SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
            myCommand.Parameters.AddWithValue("@DepName", strID);
            return myCommand;
        }

        /// <summary>
        /// 取得供應商資料DataSet
        /// </summary>
        /// <returns>取得供應商資料DataSet</returns>
        public SQLiteCommand GetSupplierData(string strID)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            StringBuilder sqlCmdText = new StringBuilder();

            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT * FROM Supplier WHERE  SupplierID = @SupplierID");

            SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
            myCommand.Parameters.AddWithValue("@SupplierID", strID);
            return myCommand;

        }

        /// <summary>
        /// 取得供應商資料by營利事業統一編號
        /// </summary>
        /// <returns>取得供應商資料by營利事業統一編號</returns>
        public DataSet GetSupplierData2(string strUnifyNo)
        {
            DataSet myDataSet = new DataSet();
            using (SQLiteConnection myConnection = new SQLiteConnection(ConnectionString))
            {
                SQLiteCommand myCommand = new SQLiteCommand();
                StringBuilder sqlCmdText = new StringBuilder();
                SQLiteDataAdapter myDataAdapter = new SQLiteDataAdapter();
    
                sqlCmdText.Remove(0, sqlCmdText.Length);
                sqlCmdText.Append("SELECT * FROM Supplier");
                sqlCmdText.Append(" WHERE InvoiceNo = @Unifyno");
    
                myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
                myCommand.Parameters.AddWithValue("@Unifyno", strUnifyNo);
                myDataAdapter.SelectCommand = myCommand;
                myDataAdapter.Fill(myDataSet);
                myDataAdapter.Dispose();
            }
            
                return myDataSet;
            

        }

        /// <summary>
        /// 取得客戶資料DataSet
        /// </summary>
        /// <returns>取得客戶資料DataSet</returns>
        public SQLiteCommand GetCustomerData(string strID)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            StringBuilder sqlCmdText = new StringBuilder();

            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT * FROM Customer WHERE  CustomerID = @CustomerID");

            SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
            myCommand.Parameters.AddWithValue("@CustomerID", strID);
            return myCommand;

        }

        /// <summary>
        /// 取得客戶代號資料
        /// </summary>
        /// <returns>客戶代號資料</returns>
        public string GetCustomerID(string strID)
        {
            string myValue="";
            try
            {
                SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
                StringBuilder cmdText = new StringBuilder();
                DataSet myDataSet = new DataSet();

                cmdText.Remove(0, cmdText.Length);
                cmdText.Append("SELECT * FROM Customer WHERE  CustomerID = @CustomerID");
                SQLiteCommand myCommand = new SQLiteCommand(cmdText.ToString(), myConnection);

                myCommand.Parameters.AddWithValue("@CustomerID", strID);
                myConnection.Open();
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(myCommand);
                // The connection was opened just before, so Fill keeps it open. Close runs only on
                // the success path, and an exception jumps past it to the rethrow.
                myAdapter.Fill(myDataSet);
                myAdapter.Dispose();

                if (myDataSet.Tables[0].Rows.Count > 0)
                {
                    myValue = myDataSet.Tables[0].Rows[0][0].ToString();
                }

                myConnection.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return myValue;
        }

        /// <summary>
        /// 取得客戶代號資料
        /// </summary>
        /// <returns>客戶名稱資料</returns>
        public string GetCustomerDataName(string strName)
        {
            string myValue = "";
            try
            {
                SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
                StringBuilder cmdText = new StringBuilder();
                DataSet myDataSet = new DataSet();

                cmdText.Remove(0, cmdText.Length);
                cmdText.Append("SELECT CustomerName FROM Customer WHERE  CustomerName = @CustomerName");

                SQLiteCommand myCommand = new SQLiteCommand(cmdText.ToString(), myConnection);
                myCommand.Parameters.AddWithValue("@CustomerName", strName);

                myConnection.Open();
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(myCommand);
                myAdapter.Fill(myDataSet);
                myAdapter.Dispose();

                if (myDataSet.Tables[0].Rows.Count > 0)
                {
                    myValue = myDataSet.Tables[0].Rows[0][0].ToString();
                }
                myConnection.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return myValue;
        }


        /// <summary>
        /// 取得客戶資料by營利事業統一編號
        /// </summary>
        /// <returns>取得客戶資料by營利事業統一編號</returns>
        public DataSet GetCustomerData2(string strUnifyNo)
        {
            SQLiteCommand myCommand = new SQLiteCommand();
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            StringBuilder sqlCmdText = new StringBuilder();
            DataSet dataSet = new DataSet();
            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT * FROM Customer WHERE  InvoiceNo = @Unifyno");

            myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);
            myCommand.Parameters.AddWithValue("@Unifyno", strUnifyNo);
            SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(myCommand);
            myAdapter.Fill(dataSet);
            myAdapter.Dispose();

            return dataSet;

        }

        
        /// <summary>
        /// 取得供應商代號資料
        /// </summary>
        /// <returns>供應商代號資料</returns>
        public string GetSupplierDataID(string strID)
        {
            DataSet myDataSet = new DataSet();
            string myValue = "";

            try
            {
                SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
                StringBuilder cmdText = new StringBuilder();

                cmdText.Remove(0, cmdText.Length);
                cmdText.Append("SELECT SupplierID FROM Supplier WHERE  SupplierID = @SupplierID");

                SQLiteCommand myCommand = new SQLiteCommand(cmdText.ToString(), myConnection);
                myCommand.Parameters.AddWithValue("@SupplierID", strID);

                myConnection.Open();
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(myCommand);
                myAdapter.Fill(myDataSet);
                myAdapter.Dispose();
                if (myDataSet.Tables[0].Rows.Count > 0)
                {
                    myValue = myDataSet.Tables[0].Rows[0][0].ToString();

                }
                myConnection.Close();
            }

            catch (Exception ex)
            {
                throw ex;
            }

            return myValue;
        }

        /// <summary>
        /// 取得供應商代號資料
        /// </summary>
        /// <returns>供應商名稱資料</returns>
        public string GetSupplierDataName(string strName)
        {
            DataSet myDataSet = new DataSet();
            string myValue = "";

            try
            {
                SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
                StringBuilder cmdText = new StringBuilder();

                cmdText.Remove(0, cmdText.Length);
                cmdText.Append("SELECT SupplierName FROM Supplier WHERE  SupplierName = @SupplierName");

                SQLiteCommand myCommand = new SQLiteCommand(cmdText.ToString(), myConnection);
                myCommand.Parameters.AddWithValue("@SupplierName", strName);

                myConnection.Open();
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(myCommand);
                myAdapter.Fill(myDataSet);
                myAdapter.Dispose();
                if (myDataSet.Tables[0].Rows.Count > 0)
                {
                    myValue = myDataSet.Tables[0].Rows[0][0].ToString();

                }
                myConnection.Close();
            }

            catch (Exception ex)
            {
                throw ex;
            }

            return myValue;
        }

        /// <summary>
        /// 取得第四科目中文名稱
        /// </summary>
        /// <returns>第四科目中文名稱</returns>
        public string GetClassValue_CH(string strID)
        {
            string myValue = "";

            try
            {
                SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
                StringBuilder cmdText = new StringBuilder();

                cmdText.Remove(0, cmdText.Length);
                cmdText.Append("SELECT FourthClassChineseName FROM AccFourthClass" + AccStandard + " WHERE FourthClassID = @ClassID");

                SQLiteCommand myCommand = new SQLiteCommand(cmdText.ToString(), myConnection);
                myCommand.Parameters.AddWithValue("@ClassID", strID);

                myConnection.Open();
                myValue = myCommand.ExecuteScalar().ToString();
                myConnection.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return myValue;

        }

        /// <summary>
        /// 取得科目日金額
        /// </summary>
        /// <returns>科目日金額</returns>
        public decimal GetStartAccountAMT_D()
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            StringBuilder sqlCmdText = new StringBuilder();

            sqlCmdText.Remove(0, sqlCmdText.Length);
            // SUM over an empty table returns NULL, and the DBNull checks below then leave that
            // slot at 0.
            sqlCmdText.Append("SELECT sum(DBalance) as DAMT,sum(CBalance) as CAMT");
            sqlCmdText.Append(" FROM AccItemDetail" + AccStandard);

            SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);

            myConnection.Open();
            decimal[] dcMoney = new decimal[2];

            try
            {
                SQLiteDataReader myReader = myCommand.ExecuteReader();
                if (myReader.Read())
                {
                    // dcMoney has two slots, matching the two columns DAMT and CAMT. Each value,
                    // whatever its reported field type, is converted to decimal unless it is
                    // DBNull.
                    for (int i = 0; i < myReader.FieldCount; i++)
                    {
                        dcMoney[i] = 0;
                        string s = myReader.GetFieldType(i).Name;

                        if ((s == "Decimal") || (s == "Double") || (s == "Single"))
                        {
                            if (myReader[i].GetType() != typeof(System.DBNull))
                            {
                                myReader.GetDecimal(i);
                                dcMoney[i] = Convert.ToDecimal(myReader[i]);
                            }
                        }
                        else
                        {
                            if (myReader[i].GetType() != typeof(System.DBNull) && myReader[i] != null)
                            {
                                dcMoney[i] = Convert.ToDecimal(myReader[i]);
                            }
                        }

                    }
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }

            myConnection.Close();
            // Index 0 holds DAMT, the debit total. GetStartAccountAMT_C runs the same query and
            // returns index 1 instead.
            return dcMoney[0];
        }
        

        /// <summary>
        /// 取得科目日金額
        /// </summary>
        /// <returns>科目日金額</returns>
        public decimal GetStartAccountAMT_C()
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            StringBuilder sqlCmdText = new StringBuilder();

            sqlCmdText.Remove(0, sqlCmdText.Length);
            sqlCmdText.Append("SELECT sum(DBalance) as DAMT,sum(CBalance) as CAMT");
            sqlCmdText.Append(" FROM AccItemDetail" + AccStandard);

            SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);

            myConnection.Open();
            decimal[] dcMoney = new decimal[2];

            try
            {
                SQLiteDataReader myReader = myCommand.ExecuteReader();
                if (myReader.Read())
                {
                    for (int i = 0; i < myReader.FieldCount; i++)
                    {
                        dcMoney[i] = 0;
                        string s = myReader.GetFieldType(i).Name;

                        if ((s == "Decimal") || (s == "Double") || (s == "Single"))
                        {
                            if (myReader[i].GetType() != typeof(System.DBNull))
                            {
                                myReader.GetDecimal(i);
                                dcMoney[i] = Convert.ToDecimal(myReader[i]);
                            }
                        }
                        else
                        {
                            if (myReader[i].GetType() != typeof(System.DBNull) && myReader[i] != null)
                            {
                                dcMoney[i] = Convert.ToDecimal(myReader[i]);
                            }
                        }

                    }
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }

            myConnection.Close();
            // Index 1 holds CAMT, the credit total.
            return dcMoney[1];
        }
        #endregion

        #region 取得客戶對應科目代號
        /// <summary>
        /// 取得客戶對應科目代號
        /// </summary>
        /// <returns>客戶對應科目代號</returns>
        public DataSet GetCustomerItemValue(string strID)
        {
            DataSet myDataSet = new DataSet();
            using (SQLiteConnection myConnection = new SQLiteConnection(ConnectionString))
            {
                StringBuilder sqlCmdText = new StringBuilder();
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter();

                sqlCmdText.Remove(0, sqlCmdText.Length);
                sqlCmdText.Append("SELECT ARItemID,BLItemID,PRItemID,");
                sqlCmdText.Append("AI1.ItemChineseName AS ARItemName, ");
                sqlCmdText.Append("AI2.ItemChineseName AS BLItemName, ");
                sqlCmdText.Append("AI3.ItemChineseName AS PRItemName ");
                sqlCmdText.Append("FROM Customer ");
                // Three LEFT JOINs against separate aliases of the same AccItem table resolve each
                // ID to its own name. A customer row still comes back when an ID has no matching
                // item, and that name column is then null.
                sqlCmdText.Append("LEFT JOIN AccItem"+AccStandard+" AI1 ON Customer.ARItemID = AI1.ItemID ");
                sqlCmdText.Append("LEFT JOIN AccItem" + AccStandard + " AI2  ON Customer.BLItemID  = AI2 .ItemID ");
                sqlCmdText.Append("LEFT JOIN AccItem" + AccStandard + " AI3  ON Customer.PRItemID = AI3.ItemID ");
                sqlCmdText.Append("WHERE  CustomerID = @CustomerID ");
                SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);

                myCommand.Parameters.AddWithValue("@CustomerID", strID);
                myAdapter.SelectCommand = myCommand;
                myConnection.Open();
                myAdapter.Fill(myDataSet, "CustomerItem");

                myAdapter.Dispose();
                myConnection.Close();
            }
            
            return myDataSet;
        }

        /// <summary>
        /// 取得帳戶資料
        /// </summary>
        /// <returns>帳戶資料</returns>
        public DataSet GetAccountValue(string strID)
        {
            DataSet myDataSet = new DataSet();
            using (SQLiteConnection myConnection = new SQLiteConnection(ConnectionString))
            {
                StringBuilder sqlCmdText = new StringBuilder();
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter();

                sqlCmdText.Remove(0, sqlCmdText.Length);

                sqlCmdText.Append("select BankAccount.AccountID,BankAccount.BankID,Bank.BankName,BankAccount.AccountNo, BankAccount.ItemID ");
                sqlCmdText.Append(" from BankAccount");
                sqlCmdText.Append(" INNER JOIN Bank ON Bank.BankID = BankAccount.BankID");
                sqlCmdText.Append(" WHERE  AccountID = @AccountID");
                SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);

                myCommand.Parameters.AddWithValue("@AccountID", strID);
                myAdapter.SelectCommand = myCommand;
                myConnection.Open();
                myAdapter.Fill(myDataSet, "AccountValue");
                myAdapter.Dispose();
                myConnection.Close();
            }

            return myDataSet;
        }

        /// <summary>
        /// 取得帳戶科目資料
        /// </summary>
        /// <returns>帳戶科目資料</returns>
        public DataSet GetAccountItemValue(string strID)
        {
            DataSet myDataSet = new DataSet();
            using (SQLiteConnection myConnection = new SQLiteConnection(ConnectionString))
            {
                StringBuilder sqlCmdText = new StringBuilder();
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter();

                sqlCmdText.Remove(0, sqlCmdText.Length);

                sqlCmdText.Append("select ItemID from BankAccount WHERE  AccountID = @AccountID");
                SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);

                myCommand.Parameters.AddWithValue("@AccountID", strID);
                myAdapter.SelectCommand = myCommand;
                myConnection.Open();
                myAdapter.Fill(myDataSet, "AccountItem");
                myAdapter.Dispose();
                myConnection.Close();
            }
            

            return myDataSet;
        }

        /// <summary>
        /// 取得票號兌現資料
        /// </summary>
        /// <returns>票號兌現資料</returns>
        public DataSet SelectBillingDetail(string strType, string strID, string strKind)
        {
            DataSet myDataSet = new DataSet();
            using (SQLiteConnection myConnection = new SQLiteConnection(ConnectionString))
            {
                StringBuilder sqlCmdText = new StringBuilder();
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter();

                sqlCmdText.Remove(0, sqlCmdText.Length);
                // strftime reformats MoveDate as year/month/day and SysDate with the time added.
                // The CASE turns Kind codes '1' to '5' into text labels in MoveKind, and any other
                // code gives a null MoveKind.
                sqlCmdText.Append("SELECT Type,BillingID,strftime('%Y/%m/%d', MoveDate) AS MoveDate,VoucherID,Notes,Kind,SysUser,UserName, strftime('%Y/%m/%d %H:%M:%S', SysDate) AS SysDate,case Kind ");
                sqlCmdText.Append(" when '1' then '未兌'");
                sqlCmdText.Append(" when '2' then '託收'");
                sqlCmdText.Append(" when '3' then '兌現'");
                sqlCmdText.Append(" when '4' then '退票'");
                sqlCmdText.Append(" when '5' then '轉付' end AS MoveKind");
                sqlCmdText.Append(" FROM AccBillingDetail");
                // The outer join keeps movements whose SysUser has no AccUsers row, and their
                // UserName is then null.
                sqlCmdText.Append(" LEFT OUTER JOIN AccUsers ON AccBillingDetail.SysUser = AccUsers.UserID ");
                sqlCmdText.Append(" WHERE Type = @BillingType  AND BillingID = @BillingID AND Kind = @Kind");
                SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);

                myCommand.Parameters.AddWithValue("@BillingType", strType);
                myCommand.Parameters.AddWithValue("@BillingID", strID);
                myCommand.Parameters.AddWithValue("@Kind", strKind);
                myAdapter.SelectCommand = myCommand;
                myConnection.Open();
                myAdapter.Fill(myDataSet, "BillingDetail");
                myAdapter.Dispose();
                myConnection.Close();
            }

            return myDataSet;
        }

        /// <summary>
        /// 取得供應商對應科目代號
        /// </summary>
        /// <returns>供應商對應科目代號</returns>
        public DataSet GetSupplierItemValue(string strID)
        {
            DataSet myDataSet = new DataSet();
            using (SQLiteConnection myConnection = new SQLiteConnection(ConnectionString))
            {
                StringBuilder sqlCmdText = new StringBuilder();
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter();

                sqlCmdText.Remove(0, sqlCmdText.Length);
                sqlCmdText.Append("SELECT ARItemID,BLItemID,PRItemID,");
                sqlCmdText.Append("AI1.ItemChineseName AS ARItemName, ");
                sqlCmdText.Append("AI2.ItemChineseName AS BLItemName, ");
                sqlCmdText.Append("AI3.ItemChineseName AS PRItemName ");
                sqlCmdText.Append("FROM Supplier ");
                sqlCmdText.Append("LEFT JOIN AccItem" + AccStandard + " AI1 ON Supplier.ARItemID = AI1.ItemID ");
                sqlCmdText.Append("LEFT JOIN AccItem" + AccStandard + " AI2  ON Supplier.BLItemID  = AI2 .ItemID ");
                sqlCmdText.Append("LEFT JOIN AccItem" + AccStandard + " AI3  ON Supplier.PRItemID = AI3.ItemID ");
                sqlCmdText.Append("WHERE  SupplierID = @SupplierID ");
                SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);

                myCommand.Parameters.AddWithValue("@SupplierID", strID);
                myAdapter.SelectCommand = myCommand;
                myConnection.Open();
                myAdapter.Fill(myDataSet, "SupplierItem");
                myAdapter.Dispose();
                myConnection.Close();
            }

            return myDataSet;
        }
        #endregion

        #region 取得非明細之科目資料
        /// <summary>
        /// 取得科目資料
        /// </summary>
        /// <returns>科目資料</returns>
        public DataSet GetAccTorFItemORFourthClass()
        {
            DataSet myDataSet = new DataSet();
            using (SQLiteConnection myConnection = new SQLiteConnection(ConnectionString))
            {
                StringBuilder sqlCmdText = new StringBuilder();
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter();

                sqlCmdText.Remove(0, sqlCmdText.Length);
                // The first branch takes every open detail item, that is AccTorF = 1 and IsClose =
                // 0.
                sqlCmdText.Append("SELECT ItemID AS ItemID,ItemChineseName As ItemChineseName,FourthClassID AS FourthClassID FROM AccItem" + AccStandard);
                sqlCmdText.Append(" WHERE AccTorF = 1 and IsClose=0");
                sqlCmdText.Append(" UNION");
                sqlCmdText.Append(" SELECT ItemID AS ItemID,ItemChineseName AS ItemChineseName,FourthClassID AS FourthClassID FROM AccItem" + AccStandard);
                sqlCmdText.Append(" WHERE AccTorF = 1 and IsClose=0");
                // The prefix test depends on the standard: with "IFRS" an ItemID must begin with
                // the 4 characters 1101, otherwise with the 3 characters 111.
                if (AccStandard == "IFRS")
                {
                    sqlCmdText.Append(" and SUBSTRING(ItemID,1,4)='1101'");
                }
                else
                {
                    sqlCmdText.Append(" and SUBSTRING(ItemID,1,3)='111'");
                }
                sqlCmdText.Append(" UNION");
                sqlCmdText.Append(" SELECT ItemID AS ItemID,ItemChineseName AS ItemChineseName,FourthClassID AS FourthClassID FROM AccItem" + AccStandard);
                // This branch adds open items whose ItemID begins with 7, whether or not they are
                // detail items.
                sqlCmdText.Append(" WHERE IsClose=0");
                sqlCmdText.Append(" and SUBSTRING(ItemID,1,1)='7'");
                sqlCmdText.Append(" UNION");
                // The last branch adds each fourth-level class whose FourthClassID is not also an
                // ItemID in the item table. Its ID is used for both ItemID and FourthClassID, so
                // these rows fit the same columns as the item rows. UNION merges rows that come
                // back from more than one branch into one.
                sqlCmdText.Append(" SELECT FourthClassID AS ItemID, FourthClassChineseName AS ItemChineseName ,FourthClassID AS FourthClassID FROM AccFourthClass" + AccStandard + " AS Fourth ");
                sqlCmdText.Append(" WHERE NOT EXISTs (SELECT ItemID FROM AccItem" + AccStandard + " WHERE Fourth.FourthClassID=ItemID);");
                SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);

                myAdapter.SelectCommand = myCommand;
                myConnection.Open();
                myAdapter.Fill(myDataSet, "AccTorFItemORFourthClass");
                myAdapter.Dispose();
                myConnection.Close();
            }

            return myDataSet;
        }
        #endregion

  
        /// <summary>
        /// 取得第一組部門
        /// </summary>
        /// <returns>部門No</returns>
        public string GetFirstDepID()
        {
            string value="";

            using (SQLiteConnection myConnection = new SQLiteConnection(ConnectionString))
            {
                StringBuilder sqlCmdText = new StringBuilder();

                sqlCmdText.Remove(0, sqlCmdText.Length);
                sqlCmdText.Append("Select DepNo From Department LIMIT 1");

                SQLiteCommand myCommand = new SQLiteCommand(sqlCmdText.ToString(), myConnection);

                myConnection.Open();
                // On an empty Department table ExecuteScalar returns null, which Convert.ToString
                // turns into "".
                value = Convert.ToString(myCommand.ExecuteScalar());
                myConnection.Close();
                
                if (value == null)
                {
                    return "";
                }
            }
            return value;
        }
    }
  
}
