/*
 * Reads and writes customer master records in a SQLite Customer table through a data-access class
 * built on ProcessDAL.DALBase. CreateDataSet builds a filtered SELECT from the mStr* criteria
 * fields, so the BegID, EndID and Name1 setters must be called before it for their filters to
 * apply. RunAddData, RunUpdateData and RunDeleteData act only on the first row of the first table
 * in the DataSet they receive. Each opens its own connection, calls SetSQLitePRAGMA, runs one
 * statement, and reports failure through SetErrorMsg and a false return. AddCustomerID proposes
 * the next ID, CheckCustomerID, CheckCustomerUnifyNo and checkBilling answer yes/no questions
 * before writes, and insertCustomer inserts or updates many rows over one connection.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Text;

namespace ACCDAL.BAS
{
    /// <summary>
    /// Uses ConnectionString, AccStandard, SetErrorMsg and SetSQLitePRAGMA from DALBase, and every
    /// method builds a connection from ConnectionString instead of keeping one open between calls.
    /// </summary>
    public class BAS140 : ProcessDAL.DALBase
    {
        /// <summary>
        /// Lower bound of the inclusive CustomerID range; an empty or null value leaves this end of
        /// the range open.
        /// </summary>
        private string mStrBegID = "";
        private string mStrEndID = "";
        private string mStrUnifyNo = "";
        /// <summary>
        /// Substring filter on CustomerAttribName, filled through the Name1 setter; CreateDataSet
        /// wraps it in % wildcards.
        /// </summary>
        private string mStrCustomerAttribName = "";
        private string mStrCustomerAddress = "";
        /// <summary>
        /// Substring filters on the two contact phone columns, each wrapped in % wildcards when
        /// bound.
        /// </summary>
        private string mStrContactPhone1 = "";
        private string mStrContactPhone2 = "";
        /// <summary>
        /// Inclusive bounds compared against LastDeliveryDate by SQLite, so their text must follow
        /// the format stored in that column.
        /// </summary>
        private string mStrBegDelDate = "";
        private string mStrEndDelDate = "";

        /// <summary>
        /// Helper shared with CheckDuplicate; AddCustomerID declares its own local Utility and does
        /// not use this one.
        /// </summary>
        private Utility objUti = new Utility();
        /// <summary>
        /// Lookup helper used only by insertCustomer to decide, per row, whether to insert or
        /// update.
        /// </summary>
        private ProcessDAL.GetData objGetData = new ProcessDAL.GetData();

        /// <summary>
        /// Holds the adapter of the latest CreateDataSet call; that call creates it, fills from it
        /// and disposes it.
        /// </summary>
        private SQLiteDataAdapter sdaBAS140;

        /// <summary>
        /// Write-only; CreateDataSet tests this value with IsNullOrEmpty, so null and "" both mean
        /// no lower bound.
        /// </summary>
        public string BegID
        {
            set
            {
                mStrBegID = value;
            }
        }

        public string EndID
        {
            set
            {
                mStrEndID = value;
            }
        }
        /// <summary>
        /// Sets the CustomerAttribName filter. A null value passes the != "" test in CreateDataSet,
        /// and "%" + null + "%" becomes "%%", which matches every non-null name.
        /// </summary>
        public string Name1
        {
            set
            {
                mStrCustomerAttribName = value;
            }
        }

        /// <summary>
        /// Starts from a fixed SELECT with account-item joins, appends one AND clause per criterion
        /// that is set, binds the values, and returns a new DataSet holding one table named BAS140.
        /// </summary>
        public override DataSet CreateDataSet()
        {
            DataSet objDS = new DataSet();
            System.Text.StringBuilder objSB = new System.Text.StringBuilder();

            objSB.Remove(0, objSB.Length);
            // LastDeliveryDate is cast to TEXT, so the DataTable column receives it as a string
            // whatever type it was stored as.
            objSB.Append(@"SELECT CustomerID, CustomerAttribName, CustomerName, InvoiceNo, Owner, RocID, ContactMan1, ContactMan2, ContactPhone1, ContactPhone2, Fax, Customer.SalesManID, CustomerAddress, DeliveryAddress, InvoiceAddress, PayDays, CreditLine, CreditBalance,CAST(Customer.LastDeliveryDate AS TEXT) AS LastDeliveryDate, Advance, Customer. Notes,");
            // Each of the three item IDs is paired with ItemChineseName from its own alias of the
            // same account-item table, giving ARItemName, BLItemName and PRItemName.
            objSB.Append(@"ARItemID,a.ItemChineseName ARItemName,BLItemID,b.ItemChineseName BLItemName,PRItemID,c.ItemChineseName PRItemName");
            objSB.Append(" FROM Customer ");
            // The table name is AccItem followed by AccStandard, so the joins read the
            // account-item table chosen by the base class; LEFT OUTER keeps customers whose item
            // ID has no match, with a null name.
            objSB.Append("LEFT  OUTER JOIN AccItem" + AccStandard + " a ON Customer.ARItemID = a.ItemID ");			//應收帳款
            objSB.Append("LEFT  OUTER JOIN AccItem" + AccStandard + " b ON Customer.BLItemID = b.ItemID ");			//應收票據
            objSB.Append("LEFT  OUTER JOIN AccItem" + AccStandard + " c ON Customer.PRItemID = c.ItemID ");  		//預收帳款
            // 1=1 is always true, so each optional condition below can start with AND whichever
            // ones are present.
            objSB.Append(@"WHERE 1=1 ");

            // Both ends are inclusive: with BegID "A001" and EndID "A010", customers A001 and A010
            // themselves are returned.
            if (!string.IsNullOrEmpty(mStrBegID))
                objSB.Append("And CustomerID>=@BegID ");
            if (!string.IsNullOrEmpty(mStrEndID))
                objSB.Append("And CustomerID<=@EndID ");
            if (mStrBegDelDate != "")
                objSB.Append("AND LastDeliveryDate>=@BegDelDate ");
            if (mStrEndDelDate != "")
                objSB.Append("AND LastDeliveryDate <=@EndDelDate ");
            if (mStrUnifyNo != "")
                objSB.Append("AND InvoiceNo = @UnifyNo ");
            // The wildcards are added at binding time, so a filter of "ABC" is sent as "%ABC%" and
            // matches names containing ABC anywhere.
            if (mStrCustomerAttribName != "")
                objSB.Append("AND CustomerAttribName LIKE @CustomerAttribName ");
            if (mStrContactPhone1 != "")
                objSB.Append("AND ContactPhone1 LIKE @ContactPhone1 ");
            if (mStrContactPhone2 != "")
                objSB.Append("AND ContactPhone2 LIKE @ContactPhone2 ");
            if (mStrCustomerAddress != "")
                objSB.Append("AND CustomerAddress LIKE @CustomerAddress ");

            // Rows come back ordered by CustomerID, so the BAS140 table follows ID order.
            objSB.Append(@"ORDER BY CustomerID;");

            // The adapter is given a connection string, so it creates its own connection, which
            // Fill opens and closes around the query.
            sdaBAS140 = new SQLiteDataAdapter(objSB.ToString(), base.ConnectionString);
            // All nine parameters are bound on every call, including those whose conditions were
            // not appended.
            sdaBAS140.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
            sdaBAS140.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
            sdaBAS140.SelectCommand.Parameters.AddWithValue("@UnifyNo", mStrUnifyNo);
            sdaBAS140.SelectCommand.Parameters.AddWithValue("@CustomerAttribName", "%" + mStrCustomerAttribName + "%");
            sdaBAS140.SelectCommand.Parameters.AddWithValue("@ContactPhone1", "%" + mStrContactPhone1 + "%");
            sdaBAS140.SelectCommand.Parameters.AddWithValue("@ContactPhone2", "%" + mStrContactPhone2 + "%");
            sdaBAS140.SelectCommand.Parameters.AddWithValue("@CustomerAddress", "%" + mStrCustomerAddress + "%");
            sdaBAS140.SelectCommand.Parameters.AddWithValue("@BegDelDate", mStrBegDelDate);
            sdaBAS140.SelectCommand.Parameters.AddWithValue("@EndDelDate", mStrEndDelDate);

            sdaBAS140.Fill(objDS, "BAS140");
            sdaBAS140.Dispose();
            return objDS;
        }

        /// <summary>
        /// Proposes the next CustomerID. With a prefix it reads the highest ID starting with that
        /// prefix, without one the highest ID overall, and passes that value to
        /// objUti.AutoIncreseNo.
        /// </summary>
        public string AddCustomerID(string strCriterial)
        {
            Utility objUti = new Utility();

            SQLiteConnection objConn = new SQLiteConnection(base.ConnectionString);
            SQLiteDataReader dr;

            System.Text.StringBuilder objSB = new System.Text.StringBuilder();
            string strID = "";

            objSB.Remove(0, objSB.Length);
            objSB.Append("SELECT MAX(CustomerID) AS MaxID  From Customer  ");

            // The prefix is trimmed before its length is used, so " AB " is treated as the
            // two-character prefix "AB".
            strCriterial = strCriterial.Trim();

            if (strCriterial != "")
            {
                // The prefix length is written into the SQL text while the prefix itself is bound;
                // for "AB" this gives SUBSTR(CustomerID,1,2)=@Criterial.
                objSB.Append("WHERE SUBSTR(CustomerID,1," + strCriterial.Length.ToString() + ")=@Criterial");
            }

            try
            {
                objConn.Open();
                SQLiteCommand objCom = new SQLiteCommand(objSB.ToString(), objConn);
                if (strCriterial != "")
                    objCom.Parameters.AddWithValue("@Criterial", strCriterial);
                // CloseConnection ties the connection to the reader, so closing dr also closes
                // objConn.
                dr = objCom.ExecuteReader(CommandBehavior.CloseConnection);

                // MAX over no matching rows still returns one row holding NULL, so Read succeeds
                // and the DBNull check decides whether an ID was found.
                if (dr.Read())
                {
                    if (dr[0].GetType() != typeof(System.DBNull))
                    {
                        // The maximum ID is trimmed before it is incremented, so padding spaces in
                        // a stored ID do not reach AutoIncreseNo.
                        strID = dr["MaxID"].ToString().Trim();
                        strID = objUti.AutoIncreseNo(strID);
                    }

                    dr.Close();
                    objConn.Close();
                }
            }
            catch (SQLiteException ex)
            {
                // Errors are recorded, not thrown; strID then stays empty and the fallback below
                // still supplies an ID.
                SetErrorMsg(ex.Message);
            }
            catch (Exception ex)
            {
                SetErrorMsg(ex.Message);
            }

            // Fallback when no ID matched or the query failed: "0001" with no prefix, otherwise
            // the prefix passed through objUti.FullString with a length of 8.
            if (strID == "")
            {
                if (strCriterial == "")
                    strID = "0001";
                else
                {
                    strID = strCriterial;
                    strID = objUti.FullString(strID, 8);
                }
            }

            return strID;
        }

        /// <summary>
        /// Returns true when at least one Customer row already has CurrentID. It has no try block,
        /// so errors while opening or querying reach the caller.
        /// </summary>
        public bool CheckCustomerID(string CurrentID)
        {
            bool flg;
            SQLiteConnection objConn = new SQLiteConnection(base.ConnectionString);

            System.Text.StringBuilder objSB = new System.Text.StringBuilder();
            objSB.Append("SELECT COUNT(*) FROM Customer WHERE CustomerID = @CustomerID");

            SQLiteCommand objCom = new SQLiteCommand(objSB.ToString(), objConn);
            objCom.Parameters.AddWithValue("@CustomerID", CurrentID);

            objConn.Open();
            // COUNT(*) always returns one value, so ExecuteScalar never yields null here and the
            // conversion always has a number to work on.
            if (Convert.ToInt32(objCom.ExecuteScalar()) > 0)
                flg = true;
            else
                flg = false;

            objConn.Close();
            return flg;
        }

        /// <summary>
        /// Its true/false sense is the reverse of CheckCustomerID's, and like that method it lets
        /// database errors reach the caller.
        /// </summary>
        public bool CheckCustomerUnifyNo(string CurrentUnifyNo)
        {
            bool flg;
            SQLiteConnection objConn = new SQLiteConnection(base.ConnectionString);

            System.Text.StringBuilder objSB = new System.Text.StringBuilder();
            objSB.Append("SELECT COUNT(*) FROM Customer ");
            objSB.Append("WHERE InvoiceNo =@UnifyNo ");

            SQLiteCommand objCom = new SQLiteCommand(objSB.ToString(), objConn);
            objCom.Parameters.AddWithValue("@UnifyNo", CurrentUnifyNo);

            objConn.Open();
            // ExecuteScalar gives the number of customers with this tax number, so true means no
            // customer has this number yet.
            if (Convert.ToInt32(objCom.ExecuteScalar()) == 0)
                flg = true;
            else
                flg = false;

            objConn.Close();

            return flg;
        }

        /// <summary>
        /// Inserts only the first row of the first table and ignores any others. Rows[0] is read
        /// before the try, so an empty table throws to the caller instead of being reported through
        /// SetErrorMsg.
        /// </summary>
        public override bool RunAddData(DataSet inDS)
        {
            bool statuCheck = true;

            DataRow dr = inDS.Tables[0].Rows[0];

            if (dr != null)
            {
                try
                {
                    // A false result from CheckDuplicate is treated as an existing ID: the insert
                    // is skipped, the duplicate-ID message is set and the method returns false.
                    if (!this.CheckDuplicate(dr["CustomerID"].ToString()))
                    {
                        SetErrorMsg("客戶編號輸入重覆!");
                        statuCheck = false;
                    }
                    else
                    {
                        using (SQLiteConnection objConn = new SQLiteConnection(base.ConnectionString))
                        {
                            using (SQLiteCommand objCmd = new SQLiteCommand())
                            {
                                objCmd.Connection = objConn;
                                objConn.Open();
                                SetSQLitePRAGMA(objCmd);

                                System.Text.StringBuilder objSB = new System.Text.StringBuilder();
                                objSB.Remove(0, objSB.Length);
                                objSB.Append(@"INSERT INTO Customer(CustomerID, CustomerAttribName, CustomerName, InvoiceNo, Owner, RocID, ContactMan1, ContactMan2, ContactPhone1, ContactPhone2, Fax, SalesManID, CustomerAddress, DeliveryAddress, InvoiceAddress, PayDays, CreditLine, CreditBalance, LastDeliveryDate, Advance,Notes,ARItemID,BLItemID,PRItemID) ");
                                objSB.Append(@"VALUES (@CustomerID, @CustomerAttribName, @CustomerName, @InvoiceNo, @Owner, @RocID, @ContactMan1, @ContactMan2, @ContactPhone1, @ContactPhone2, @Fax, @SalesManID, @CustomerAddress, @DeliveryAddress, @InvoiceAddress, @PayDays, @CreditLine, @CreditBalance, @LastDeliveryDate, @Advance,@Notes,@ARItemID,@BLItemID,@PRItemID )");

                                objCmd.CommandText = objSB.ToString();
                                // Values pass straight from the row, so DBNull fields are written
                                // as SQL NULL, and a column missing from the DataTable throws
                                // inside the try and becomes a false return.
                                objCmd.Parameters.AddWithValue("@CustomerID", dr["CustomerID"]);
                                objCmd.Parameters.AddWithValue("@CustomerAttribName", dr["CustomerAttribName"]);
                                objCmd.Parameters.AddWithValue("@CustomerName", dr["CustomerName"]);
                                objCmd.Parameters.AddWithValue("@InvoiceNo", dr["InvoiceNo"]);
                                objCmd.Parameters.AddWithValue("@Owner", dr["Owner"]);
                                objCmd.Parameters.AddWithValue("@RocID", dr["RocID"]);
                                objCmd.Parameters.AddWithValue("@ContactMan1", dr["ContactMan1"]);
                                objCmd.Parameters.AddWithValue("@ContactMan2", dr["ContactMan2"]);
                                objCmd.Parameters.AddWithValue("@ContactPhone1", dr["ContactPhone1"]);
                                objCmd.Parameters.AddWithValue("@ContactPhone2", dr["ContactPhone2"]);
                                objCmd.Parameters.AddWithValue("@Fax", dr["Fax"]);
                                objCmd.Parameters.AddWithValue("@SalesManID", dr["SalesManID"]);
                                objCmd.Parameters.AddWithValue("@CustomerAddress", dr["CustomerAddress"]);
                                objCmd.Parameters.AddWithValue("@DeliveryAddress", dr["DeliveryAddress"]);
                                objCmd.Parameters.AddWithValue("@InvoiceAddress", dr["InvoiceAddress"]);
                                objCmd.Parameters.AddWithValue("@PayDays", dr["PayDays"]);
                                objCmd.Parameters.AddWithValue("@CreditLine", dr["CreditLine"]);
                                objCmd.Parameters.AddWithValue("@CreditBalance", dr["CreditBalance"]);
                                objCmd.Parameters.AddWithValue("@LastDeliveryDate", dr["LastDeliveryDate"]);
                                objCmd.Parameters.AddWithValue("@Advance", dr["Advance"]);
                                objCmd.Parameters.AddWithValue("@Notes", dr["Notes"]);
                                objCmd.Parameters.AddWithValue("@ARItemID", dr["ARItemID"]);
                                objCmd.Parameters.AddWithValue("@BLItemID", dr["BLItemID"]);
                                objCmd.Parameters.AddWithValue("@PRItemID", dr["PRItemID"]);
                                // Any constraint error from SQLite surfaces here as an exception,
                                // is caught below, and turns into SetErrorMsg plus false.
                                objCmd.ExecuteNonQuery();

                                objConn.Close();
                                statuCheck = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    SetErrorMsg(ex.Message);
                    statuCheck = false;
                }
            }
            else
            {
                statuCheck = false;
            }
            return statuCheck;
        }

        /// <summary>
        /// Deletes the customer whose CustomerID matches the first row. The affected-row count is
        /// not read, so an ID that does not exist still returns true.
        /// </summary>
        public override bool RunDeleteData(DataSet inDS)
        {
            DataRow dr = inDS.Tables[0].Rows[0];

            if (dr != null)
            {
                try
                {
                    using (SQLiteConnection objConn = new SQLiteConnection(base.ConnectionString))
                    {
                        using (SQLiteCommand objCmd = new SQLiteCommand())
                        {
                            objCmd.Connection = objConn;
                            objConn.Open();
                            SetSQLitePRAGMA(objCmd);

                            System.Text.StringBuilder objSB = new System.Text.StringBuilder();

                            objSB.Remove(0, objSB.Length);
                            objSB.Append("DELETE FROM Customer WHERE CustomerID = @CustomerID");

                            objCmd.CommandText = objSB.ToString();
                            // Only CustomerID is read from the row; the other columns of the
                            // DataSet do not affect the delete.
                            objCmd.Parameters.AddWithValue("@CustomerID", dr["CustomerID"]);
                            objCmd.ExecuteNonQuery();
                            objConn.Close();

                            // Returning inside the using blocks still disposes the command and the
                            // connection.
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
            else
                return false;
        }

        /// <summary>
        /// Overwrites every column of the matched customer with the values of the first row,
        /// returning true after the UPDATE runs and false with a message on any exception.
        /// </summary>
        public override bool RunUpdateData(DataSet inDS)
        {
            bool status = false;

            DataRow dr = inDS.Tables[0].Rows[0];

            if (dr.ToString() != "")
            {
                try
                {
                    using (SQLiteConnection objConn = new SQLiteConnection(base.ConnectionString))
                    {
                        using (SQLiteCommand objCmd = new SQLiteCommand())
                        {
                            objCmd.Connection = objConn;
                            objConn.Open();
                            SetSQLitePRAGMA(objCmd);

                            System.Text.StringBuilder objSB = new System.Text.StringBuilder();
                            objSB.Remove(0, objSB.Length);
                            objSB.Append(@"UPDATE Customer SET CustomerID = @CustomerID, CustomerAttribName = @CustomerAttribName, CustomerName = @CustomerName, InvoiceNo = @InvoiceNo, Owner = @Owner, RocID = @RocID, ContactMan1 = @ContactMan1, ContactMan2 = @ContactMan2, ContactPhone1 = @ContactPhone1, ContactPhone2 = @ContactPhone2, Fax = @Fax, SalesManID = @SalesManID, CustomerAddress = @CustomerAddress, DeliveryAddress = @DeliveryAddress, InvoiceAddress = @InvoiceAddress, PayDays = @PayDays, CreditLine = @CreditLine, CreditBalance = @CreditBalance, LastDeliveryDate = @LastDeliveryDate, Advance = @Advance,Notes = @Notes,ARItemID=@ARItemID,BLItemID=@BLItemID,PRItemID=@PRItemID ");
                            objSB.Append(" WHERE (CustomerID = @OldCustomerID)");

                            objCmd.CommandText = objSB.ToString();
                            // @OldCustomerID and @CustomerID both come from the same column, so
                            // the row is found by its current ID and that ID is written back as it
                            // was.
                            objCmd.Parameters.AddWithValue("@OldCustomerID", dr["CustomerID"]);
                            objCmd.Parameters.AddWithValue("@CustomerID", dr["CustomerID"]);
                            objCmd.Parameters.AddWithValue("@CustomerAttribName", dr["CustomerAttribName"]);
                            objCmd.Parameters.AddWithValue("@CustomerName", dr["CustomerName"]);
                            objCmd.Parameters.AddWithValue("@InvoiceNo", dr["InvoiceNo"]);
                            objCmd.Parameters.AddWithValue("@Owner", dr["Owner"]);
                            objCmd.Parameters.AddWithValue("@RocID", dr["RocID"]);
                            objCmd.Parameters.AddWithValue("@ContactMan1", dr["ContactMan1"]);
                            objCmd.Parameters.AddWithValue("@ContactMan2", dr["ContactMan2"]);
                            objCmd.Parameters.AddWithValue("@ContactPhone1", dr["ContactPhone1"]);
                            objCmd.Parameters.AddWithValue("@ContactPhone2", dr["ContactPhone2"]);
                            objCmd.Parameters.AddWithValue("@Fax", dr["Fax"]);
                            objCmd.Parameters.AddWithValue("@SalesManID", dr["SalesManID"]);
                            objCmd.Parameters.AddWithValue("@CustomerAddress", dr["CustomerAddress"]);
                            objCmd.Parameters.AddWithValue("@DeliveryAddress", dr["DeliveryAddress"]);
                            objCmd.Parameters.AddWithValue("@InvoiceAddress", dr["InvoiceAddress"]);
                            objCmd.Parameters.AddWithValue("@PayDays", dr["PayDays"]);
                            objCmd.Parameters.AddWithValue("@CreditLine", dr["CreditLine"]);
                            objCmd.Parameters.AddWithValue("@CreditBalance", dr["CreditBalance"]);
                            objCmd.Parameters.AddWithValue("@LastDeliveryDate", dr["LastDeliveryDate"]);
                            objCmd.Parameters.AddWithValue("@Advance", dr["Advance"]);
                            objCmd.Parameters.AddWithValue("@Notes", dr["Notes"]);
                            objCmd.Parameters.AddWithValue("@ARItemID", dr["ARItemID"]);
                            objCmd.Parameters.AddWithValue("@BLItemID", dr["BLItemID"]);
                            objCmd.Parameters.AddWithValue("@PRItemID", dr["PRItemID"]);
                            // The affected-row count is not checked, so an ID with no matching row
                            // still ends with status true.
                            objCmd.ExecuteNonQuery();

                            objConn.Close();
                            status = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    SetErrorMsg(ex.Message.ToString());
                    status = false;
                }
            }
            else
                status = false;

            return status;
        }

        /// <summary>
        /// Always reports success without reading or changing the database.
        /// </summary>
        public override bool RunVoidData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// Delegates to objUti.RunCheckDuplicate for the Customer table; RunAddData reads a false
        /// result as an ID that is already taken.
        /// </summary>
        public override bool CheckDuplicate(string xValue)
        {
            Boolean blnResult = objUti.RunCheckDuplicate("Customer", xValue);
            return blnResult;
        }

        /// <summary>
        /// Returns false when AccBilling holds at least one row with IsVoid = 0 for the first row's
        /// CustomerID, and true otherwise.
        /// </summary>
        public bool checkBilling(DataSet inDS) //檢查此客戶是否存在帳款中
        {
            DataRow dr = inDS.Tables[0].Rows[0];

            if (dr != null)
            {
                SQLiteConnection objConn = new SQLiteConnection(base.ConnectionString);
                System.Text.StringBuilder objSB = new System.Text.StringBuilder();
                DataSet myDS = new DataSet();

                objSB.Append(" SELECT CustomerID FROM AccBilling WHERE CustomerID = @CustomerID And IsVoid = 0 ");

                // The adapter is given the closed connection object, so Fill opens it for the
                // query and closes it again.
                SQLiteDataAdapter objSda = new SQLiteDataAdapter(objSB.ToString(), objConn);

                objSda.SelectCommand.Parameters.AddWithValue("@CustomerID", dr["CustomerID"]);
                objSda.Fill(myDS, "AccBilling");
                objSda.Dispose();

                objSB.Remove(0, objSB.Length);

                // Only whether any rows exist matters; voided billing rows are already excluded by
                // IsVoid = 0 in the query.
                if (myDS.Tables[0].Rows.Count != 0)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Merges every row of the first table into Customer over one connection opened up front,
        /// inserting customers that are new and updating those already known, decided per row by
        /// two lookups through objGetData.
        /// </summary>
        public bool insertCustomer(DataSet inDS)
        {

            SQLiteConnection objConn = new SQLiteConnection(base.ConnectionString);
            System.Text.StringBuilder objSB = new System.Text.StringBuilder();

            SQLiteCommand objCom = new SQLiteCommand();
            // Open is outside the try, so a failure to open the connection throws to the caller
            // instead of returning false.
            objConn.Open();
            bool statuCheck = true;

            try
            {
                // No transaction wraps the loop, so when a later row fails, rows already written
                // stay in the table and the method returns false.
                foreach (DataRow dr in inDS.Tables[0].Rows)
                {
                    // 沒撈到值會回傳Null
                    string Name = objGetData.GetCustomerDataName(dr["CustomerName"].ToString());
                    // Both lookups run for every row, and the branch taken depends on the pair of
                    // results, not on either one alone.
                    string ID = objGetData.GetCustomerID(dr["CustomerID"].ToString());

                    // Inserts only when neither the ID nor the name is found. If just one matches,
                    // for example a new ID whose name is already on file, neither branch runs and
                    // the row is skipped without any message.
                    if (string.IsNullOrEmpty(ID) & string.IsNullOrEmpty(Name))
                    {
                        objSB.Remove(0, objSB.Length);
                        objSB.Append(@"INSERT INTO Customer(CustomerID, CustomerAttribName, CustomerName, InvoiceNo, Owner, RocID, ContactMan1, ContactMan2, ContactPhone1, ContactPhone2, Fax, SalesManID, CustomerAddress, DeliveryAddress, InvoiceAddress, PayDays, CreditLine, CreditBalance, LastDeliveryDate, Advance,Notes,ARItemID,BLItemID,PRItemID) ");
                        objSB.Append(@"VALUES (@CustomerID, @CustomerAttribName, @CustomerName, @InvoiceNo, @Owner, @RocID, @ContactMan1, @ContactMan2, @ContactPhone1, @ContactPhone2, @Fax, @SalesManID, @CustomerAddress, @DeliveryAddress, @InvoiceAddress, @PayDays, @CreditLine, @CreditBalance, @LastDeliveryDate, @Advance,@Notes,@ARItemID,@BLItemID,@PRItemID )");

                        // Each row gets a new command on the shared connection; the SQL text comes
                        // from objSB, which is cleared before every use.
                        SQLiteCommand objCmd = new SQLiteCommand(objSB.ToString(), objConn);
                        objCmd.Parameters.AddWithValue("@CustomerID", dr["CustomerID"]);
                        objCmd.Parameters.AddWithValue("@CustomerAttribName", dr["CustomerAttribName"]);
                        objCmd.Parameters.AddWithValue("@CustomerName", dr["CustomerName"]);
                        objCmd.Parameters.AddWithValue("@InvoiceNo", dr["InvoiceNo"]);
                        objCmd.Parameters.AddWithValue("@Owner", dr["Owner"]);
                        objCmd.Parameters.AddWithValue("@RocID", dr["RocID"]);
                        objCmd.Parameters.AddWithValue("@ContactMan1", dr["ContactMan1"]);
                        objCmd.Parameters.AddWithValue("@ContactMan2", dr["ContactMan2"]);
                        objCmd.Parameters.AddWithValue("@ContactPhone1", dr["ContactPhone1"]);
                        objCmd.Parameters.AddWithValue("@ContactPhone2", dr["ContactPhone2"]);
                        objCmd.Parameters.AddWithValue("@Fax", dr["Fax"]);
                        objCmd.Parameters.AddWithValue("@SalesManID", dr["SalesManID"]);
                        objCmd.Parameters.AddWithValue("@CustomerAddress", dr["CustomerAddress"]);
                        objCmd.Parameters.AddWithValue("@DeliveryAddress", dr["DeliveryAddress"]);
                        objCmd.Parameters.AddWithValue("@InvoiceAddress", dr["InvoiceAddress"]);
                        objCmd.Parameters.AddWithValue("@PayDays", dr["PayDays"]);
                        objCmd.Parameters.AddWithValue("@CreditLine", dr["CreditLine"]);
                        objCmd.Parameters.AddWithValue("@CreditBalance", dr["CreditBalance"]);
                        objCmd.Parameters.AddWithValue("@LastDeliveryDate", dr["LastDeliveryDate"]);
                        objCmd.Parameters.AddWithValue("@Advance", dr["Advance"]);
                        objCmd.Parameters.AddWithValue("@Notes", dr["Notes"]);
                        objCmd.Parameters.AddWithValue("@ARItemID", dr["ARItemID"]);
                        objCmd.Parameters.AddWithValue("@BLItemID", dr["BLItemID"]);
                        objCmd.Parameters.AddWithValue("@PRItemID", dr["PRItemID"]);

                        objCmd.ExecuteNonQuery();
                    }
                    else if (!string.IsNullOrEmpty(ID) & !string.IsNullOrEmpty(Name))
                    {
                        objSB.Remove(0, objSB.Length);
                        objSB.Append(@"UPDATE Customer SET CustomerID = @CustomerID, CustomerAttribName = @CustomerAttribName, CustomerName = @CustomerName, InvoiceNo = @InvoiceNo, Owner = @Owner, RocID = @RocID, ContactMan1 = @ContactMan1, ContactMan2 = @ContactMan2, ContactPhone1 = @ContactPhone1, ContactPhone2 = @ContactPhone2, Fax = @Fax, SalesManID = @SalesManID, CustomerAddress = @CustomerAddress, DeliveryAddress = @DeliveryAddress, InvoiceAddress = @InvoiceAddress, PayDays = @PayDays, CreditLine = @CreditLine, CreditBalance = @CreditBalance, LastDeliveryDate = @LastDeliveryDate, Advance = @Advance,Notes = @Notes,ARItemID=@ARItemID,BLItemID=@BLItemID,PRItemID=@PRItemID ");
                        objSB.Append(" WHERE (CustomerID = @OldCustomerID)");

                        SQLiteCommand objCmd = new SQLiteCommand(objSB.ToString(), objConn);

                        objCmd.Parameters.AddWithValue("@OldCustomerID", dr["CustomerID"]);
                        objCmd.Parameters.AddWithValue("@CustomerID", dr["CustomerID"]);
                        objCmd.Parameters.AddWithValue("@CustomerAttribName", dr["CustomerAttribName"]);
                        objCmd.Parameters.AddWithValue("@CustomerName", dr["CustomerName"]);
                        objCmd.Parameters.AddWithValue("@InvoiceNo", dr["InvoiceNo"]);
                        objCmd.Parameters.AddWithValue("@Owner", dr["Owner"]);
                        objCmd.Parameters.AddWithValue("@RocID", dr["RocID"]);
                        objCmd.Parameters.AddWithValue("@ContactMan1", dr["ContactMan1"]);
                        objCmd.Parameters.AddWithValue("@ContactMan2", dr["ContactMan2"]);
                        objCmd.Parameters.AddWithValue("@ContactPhone1", dr["ContactPhone1"]);
                        objCmd.Parameters.AddWithValue("@ContactPhone2", dr["ContactPhone2"]);
                        objCmd.Parameters.AddWithValue("@Fax", dr["Fax"]);
                        objCmd.Parameters.AddWithValue("@SalesManID", dr["SalesManID"]);
                        objCmd.Parameters.AddWithValue("@CustomerAddress", dr["CustomerAddress"]);
                        objCmd.Parameters.AddWithValue("@DeliveryAddress", dr["DeliveryAddress"]);
                        objCmd.Parameters.AddWithValue("@InvoiceAddress", dr["InvoiceAddress"]);
                        objCmd.Parameters.AddWithValue("@PayDays", dr["PayDays"]);
                        objCmd.Parameters.AddWithValue("@CreditLine", dr["CreditLine"]);
                        objCmd.Parameters.AddWithValue("@CreditBalance", dr["CreditBalance"]);
                        objCmd.Parameters.AddWithValue("@LastDeliveryDate", dr["LastDeliveryDate"]);
                        objCmd.Parameters.AddWithValue("@Advance", dr["Advance"]);
                        objCmd.Parameters.AddWithValue("@Notes", dr["Notes"]);
                        objCmd.Parameters.AddWithValue("@ARItemID", dr["ARItemID"]);
                        objCmd.Parameters.AddWithValue("@BLItemID", dr["BLItemID"]);
                        objCmd.Parameters.AddWithValue("@PRItemID", dr["PRItemID"]);
                        objCmd.ExecuteNonQuery();
                    }
                }
                objConn.Close();
            }
            catch (Exception ex)
            {
                SetErrorMsg(ex.Message.ToString());
                statuCheck = false;
            }
            // True means every row was inserted, updated or skipped without an exception; it does
            // not tell which rows were skipped.
            return statuCheck;
        }

    }
}
