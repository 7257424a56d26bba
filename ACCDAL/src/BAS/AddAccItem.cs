/*
 * Maintains the chart of account items in the AccItem table of the current accounting standard.
 * CreateDataSet returns every item joined to its fourth-class name, plus the fourth-class codes
 * that no item uses yet. RunAddData and RunDeleteData work row by row, each row on its own
 * connection and without a transaction. RunUpdateData replaces the given items inside one
 * transaction. The Check methods count references to an item ID in balances, vouchers, customers,
 * suppliers and bank accounts. They let the caller find out whether an item is in use before
 * removing it.
 */
using System;
using System.Data;
using System.Data.SQLite;
using ACCDAL.ProcessDAL;
using System.Text;

namespace ACCDAL.BAS
{
    public class AddAccItem : DALBase
    {
        SQLiteDataAdapter sdaMaster = null;
        private Utility objUti = new Utility();
        /// <summary>
        /// Used both as the DataSet table name that RunUpdateData reads and as the table name
        /// passed to the duplicate check.
        /// </summary>
        private const string MasterTableName = "AccItem";

        /// <summary>
        /// Returns the table AccItem with every item ordered by ID. Its FourthClassChineseName is
        /// null where the item's FourthClassID has no match. It also returns the table
        /// AccFourthClass, described below.
        /// </summary>
        public override DataSet CreateDataSet()
        {
            DataSet dsSelect = new DataSet();
            StringBuilder strSQL = new StringBuilder();

            strSQL.Remove(0, strSQL.Length);
            strSQL.Remove(0, strSQL.Length);
            strSQL.Append("select AccItem" + AccStandard + ".*,AccFourthClass" + AccStandard + ".FourthClassChineseName from AccItem" + AccStandard);
            strSQL.Append(" LEFT  OUTER JOIN AccFourthClass" + AccStandard + " ON AccItem" + AccStandard + ".FourthClassID=AccFourthClass" + AccStandard + ".FourthClassID ");
            strSQL.Append("ORDER BY ItemID;");
            SQLiteDataAdapter sdaItem = new SQLiteDataAdapter(strSQL.ToString(), ConnectionString);
            sdaItem.Fill(dsSelect, MasterTableName);

            //AccItem不存在的AccFourthClass資料
            strSQL.Remove(0, strSQL.Length);
            // Keeps only fourth-class rows whose FourthClassID is not already used as an ItemID.
            // These are codes that could still be added as items.
            strSQL.Append("SELECT * FROM AccFourthClass" + AccStandard + " a Where Not Exists(Select ItemID from AccItem" + AccStandard + " b Where b.Itemid = a.FourthClassID )");
            strSQL.Append("ORDER BY FourthClassID;");
            SQLiteDataAdapter sdaFourth = new SQLiteDataAdapter(strSQL.ToString(), ConnectionString);
            sdaFourth.Fill(dsSelect, "AccFourthClass");
            sdaFourth.Dispose();

            return dsSelect;
        }

        /// <summary>
        /// Inserts each row of table dtAdd that is not already stored. An ItemID that already
        /// exists is skipped without error, so running the same rows twice adds nothing the second
        /// time.
        /// </summary>
        public override Boolean RunAddData(DataSet inDS)
        {
            foreach (DataRow row in inDS.Tables["dtAdd"].Rows)
            {
                try
                {
                    using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand())
                        {

                            cmd.Connection = conn;
                            conn.Open();
                            SetSQLitePRAGMA(cmd);
                            StringBuilder strSQL = new StringBuilder();

                            strSQL.Remove(0, strSQL.Length);
                            strSQL.Append("SELECT COUNT(*)  from AccItem" + AccStandard + " WHERE ItemID=@ItemID");
                            cmd.CommandText = strSQL.ToString();
                            cmd.Parameters.AddWithValue("@ItemID", row["ItemID"]);

                            // When the item already exists, `continue` leaves the using blocks,
                            // which disposes the connection and command before the next row.
                            if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                            {
                                continue;
                            }

                            //新增新會計項目明細
                            strSQL.Remove(0, strSQL.Length);
                            // This insert writes eight columns, CusDC among them, all taken
                            // straight from the row.
                            strSQL.Append("INSERT INTO AccItem" + AccStandard + "(ItemID,ItemChineseName,Notes,AccTorF,FourthClassID,DBalance,CBalance,CusDC) ");
                            strSQL.Append(" VALUES (@ItemID,@ItemChineseName,@Notes,@AccTorF,@FourthClassID,@DBalance,@CBalance,@CusDC) ");
                            cmd.CommandText = strSQL.ToString();
                            cmd.Parameters.AddWithValue("@ItemID", row["ItemID"]);
                            cmd.Parameters.AddWithValue("@ItemChineseName", row["ItemChineseName"]);
                            cmd.Parameters.AddWithValue("@Notes", row["Notes"]);
                            cmd.Parameters.AddWithValue("@AccTorF", row["AccTorF"]);
                            cmd.Parameters.AddWithValue("@FourthClassID", row["FourthClassID"]);
                            cmd.Parameters.AddWithValue("@DBalance", row["DBalance"]);
                            cmd.Parameters.AddWithValue("@CBalance", row["CBalance"]);
                            cmd.Parameters.AddWithValue("@CusDC", row["CusDC"]);
                            cmd.ExecuteNonQuery();
                            conn.Close();
                        }
                    }
                }
                catch (Exception e)
                {
                    // Stops at the first failing row and returns false. Rows already inserted stay
                    // stored, because each row is committed on its own connection.
                    SetErrorMsg(e.Message);
                    return false;
                }
            }
            return true;
        }

        //delete語法
        public override Boolean RunDeleteData(DataSet inDS)
        {
            // Removes each item listed in dtRemove, row by row, without a transaction. A failure
            // returns false and leaves earlier rows deleted.
            foreach (DataRow row in inDS.Tables["dtRemove"].Rows)
            {
                try
                {
                    using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand())
                        {
                            cmd.Connection = conn;
                            conn.Open();
                            SetSQLitePRAGMA(cmd);
                            StringBuilder strSQL = new StringBuilder();

                            strSQL.Remove(0, strSQL.Length);
                            // The item's department detail rows are deleted before its master row,
                            // so no detail row is left for an item that is gone.
                            strSQL.Append("DELETE FROM AccItemDetail" + AccStandard + " Where ItemID=@ItemID");
                            cmd.CommandText = strSQL.ToString();
                            cmd.Parameters.AddWithValue("@ItemID", row["ItemID"]);
                            cmd.ExecuteNonQuery();

                            strSQL.Remove(0, strSQL.Length);
                            strSQL.Append("DELETE FROM AccItem" + AccStandard + " Where ItemID=@ItemID");
                            cmd.CommandText = strSQL.ToString();
                            cmd.Parameters.AddWithValue("@ItemID", row["ItemID"]);
                            cmd.ExecuteNonQuery();

                            conn.Close();
                        }
                    }
                }
                catch (Exception e)
                {
                    SetErrorMsg(e.Message.ToString());
                    return false;
                }
            }
            return true;

        }

        public override Boolean RunVoidData(DataSet inDS)
        {
            return true;
        }

        //刪除自動科目、新增會計項目
        public override Boolean RunUpdateData(DataSet inDS)
        {

            // Replaces every item in the AccItem table of the DataSet in one transaction. Each is
            // first deleted by ID, then inserted again from the row. Any exception rolls
            // everything back and returns false.
            try
            {
                using (SQLiteConnection myConnection = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = myConnection;
                        myConnection.Open();
                        SetSQLitePRAGMA(cmd);
                        using (SQLiteTransaction tran = myConnection.BeginTransaction())
                        {
                            cmd.Transaction = tran;
                            try
                            {
                                StringBuilder strSQL = new StringBuilder();


                                strSQL.Remove(0, strSQL.Length);
                                cmd.Parameters.Clear();

                                //刪除會計項目明細
                                foreach (DataRow rowDel in inDS.Tables[MasterTableName].Rows)
                                {
                                    // Deleting all listed IDs before any insert means the
                                    // following COUNT only finds rows inserted earlier in this
                                    // same loop.
                                    strSQL.Append("delete from AccItem" + AccStandard + " where ItemID = @ItemID");
                                    cmd.CommandText = strSQL.ToString();
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@ItemID", rowDel["ItemID"]);
                                    cmd.ExecuteNonQuery();
                                    strSQL.Remove(0, strSQL.Length);
                                }

                                //新增會計項目明細
                                foreach (DataRow row in inDS.Tables[MasterTableName].Rows)
                                {
                                    cmd.Parameters.Clear();
                                    strSQL.Remove(0, strSQL.Length);
                                    strSQL.Append("select COUNT(*) from AccItem" + AccStandard + " where ItemID = @ItemID");
                                    cmd.CommandText = strSQL.ToString();
                                    cmd.Parameters.AddWithValue("@ItemID", row["ItemID"]);
                                    // This skips later rows that repeat an ItemID already inserted
                                    // in this pass. Example: two rows with ID 1101 insert once,
                                    // and the second is ignored.
                                    if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)//判別 - 有相同會計項目的話略過
                                    {
                                        strSQL.Remove(0, strSQL.Length);
                                        cmd.Parameters.Clear();
                                        strSQL.Append("INSERT INTO AccItem" + AccStandard + "(ItemID,ItemChineseName,Notes,AccTorF,FourthClassID,DBalance,CBalance) ");
                                        strSQL.Append(" VALUES (@ItemID,@ItemChineseName,@Notes,@AccTorF,@FourthClassID,@DBalance,@CBalance) ");
                                        cmd.CommandText = strSQL.ToString();
                                        cmd.Parameters.AddWithValue("@ItemID", row["ItemID"]);
                                        cmd.Parameters.AddWithValue("@ItemChineseName", row["ItemChineseName"]);
                                        cmd.Parameters.AddWithValue("@FourthClassID", row["FourthClassID"]);
                                        cmd.Parameters.AddWithValue("@Notes", row["Notes"]);
                                        cmd.Parameters.AddWithValue("@AccTorF", row["AccTorF"]);
                                        cmd.Parameters.AddWithValue("@DBalance", row["DBalance"]);
                                        cmd.Parameters.AddWithValue("@CBalance", row["CBalance"]);
                                        cmd.ExecuteNonQuery();
                                        strSQL.Remove(0, strSQL.Length);
                                    }
                                }
                                tran.Commit();
                                myConnection.Close();
                                return true;
                            }
                            catch (SQLiteException e)
                            {
                                // SQLite errors and other errors are handled the same way: record
                                // the message, roll back, return false.
                                SetErrorMsg(e.Message);
                                tran.Rollback();
                                return false;
                            }
                            catch (Exception e)
                            {
                                SetErrorMsg(e.Message);
                                tran.Rollback();
                                return false;
                            }
                            finally
                            {
                                tran.Dispose();
                                cmd.Dispose();
                                myConnection.Dispose();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Reached when opening the connection or starting the transaction fails. The
                // "#0007" suffix tells this path apart from the inner rollback path in the stored
                // message.
                SetErrorMsg(e.Message.ToString() + "#0007");
                return false;
            }

        }

        //Duplicate的判別
        public override Boolean CheckDuplicate(String xValue)
        {

            try
            {
                // The duplicate check is done by Utility on the AccItem name, without the standard
                // suffix. Any exception is rethrown to the caller.
                return objUti.RunCheckDuplicate(MasterTableName, xValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //檢查會計項目是否和AccBalance有關連
        public int CheckDetail(String itemid)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            // AccBalance is one table for all standards, so it is filtered by the
            // AccountingStandard column instead of by a suffixed table name. The return value is
            // the number of matching rows.
            SQLiteCommand cmd = new SQLiteCommand("select COUNT(*) from AccBalance where AccountingStandard = @AccountingStandard AND ItemID = @ItemID", myConnection);
            cmd.Parameters.AddWithValue("@AccountingStandard", AccStandardNum);
            cmd.Parameters.AddWithValue("@ItemID", itemid);
            myConnection.Open();
            int result = Convert.ToInt32(cmd.ExecuteScalar());
            myConnection.Close();
            return result;
        }

        //檢查會計項目是否和AccVoucherDetail有關連
        public int CheckAccVoucher(String itemid)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            // Counts voucher lines that use the item in this standard's voucher detail table.
            SQLiteCommand cmd = new SQLiteCommand("select COUNT(*) from AccVoucherDetail" + AccStandard + " where ItemID = @ItemID", myConnection);
            cmd.Parameters.AddWithValue("@ItemID", itemid);
            myConnection.Open();
            int result = Convert.ToInt32(cmd.ExecuteScalar());
            myConnection.Close();
            return result;
        }

        //檢查會計項目是否和Customer有關連
        public int CheckCustomer(String itemid)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            // A customer counts once if the item is any of its ARItemID, BLItemID or PRItemID.
            // Customer is not split by standard.
            SQLiteCommand cmd = new SQLiteCommand("select COUNT(*) from Customer where ARItemID = @ItemID or BLItemID = @ItemID or PRItemID = @ItemID ", myConnection);
            cmd.Parameters.AddWithValue("@ItemID", itemid);
            myConnection.Open();
            int result = Convert.ToInt32(cmd.ExecuteScalar());
            myConnection.Close();
            return result;
        }
        //檢查會計項目是否和Supplier有關連
        public int CheckSupplier(String itemid)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            // Same test as CheckCustomer, on the Supplier table.
            SQLiteCommand cmd = new SQLiteCommand("select COUNT(*) from Supplier where ARItemID = @ItemID or BLItemID = @ItemID or PRItemID = @ItemID ", myConnection);
            cmd.Parameters.AddWithValue("@ItemID", itemid);
            myConnection.Open();
            int result = Convert.ToInt32(cmd.ExecuteScalar());
            myConnection.Close();
            return result;
        }
        //檢查會計項目是否和BankAccount有關連
        public int CheckBankAccount(String itemid)
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            // Counts bank accounts whose ItemID is this item.
            SQLiteCommand cmd = new SQLiteCommand("select COUNT(*) from BankAccount where ItemID = @ItemID  ", myConnection);
            cmd.Parameters.AddWithValue("@ItemID", itemid);
            myConnection.Open();
            int result = Convert.ToInt32(cmd.ExecuteScalar());
            myConnection.Close();
            return result;
        }


    }
}
