/*
 * Keeps the department breakdown of account items 3352 and 3353 and the debit and credit balances
 * on their master rows. CreateDataSet loads each item's department rows into its own DataTable,
 * named Acc3352 and Acc3353, plus both master rows. The caller edits one of those tables and
 * passes it back to the DataTable overload of RunUpdateData. That method writes the sums to the
 * master row and replaces the stored department rows, all in one transaction. CheckData and
 * CheckItemData are count queries for deciding whether detail or master rows exist; the DataSet
 * overrides do nothing and return true.
 */
using System;
using System.Data;
using System.Data.SQLite;
using ACCDAL.ProcessDAL;
using System.Text;

namespace ACCDAL.BAS
{
    /// <summary>
    /// Keeps the department breakdown of items 3352 and 3353 in the standard-specific
    /// AccItemDetail table, alongside their master rows in the standard-specific AccItem table.
    /// </summary>
    public class AccIncome : DALBase
    {

        /// <summary>
        /// Fills three tables from one connection string: Acc3352 and Acc3353 with department rows,
        /// and ACCBoth with the two master rows. The table names matter, because
        /// RunUpdateData(DataTable) takes the item ID from the characters after the third one.
        /// </summary>
        public override DataSet CreateDataSet()
        {
            SQLiteConnection conn = new SQLiteConnection(ConnectionString);
            StringBuilder stbSQL = new StringBuilder();
            DataSet ds = new DataSet();

            stbSQL.Remove(0, stbSQL.Length);
            // The left outer join keeps a detail row even when its DepNo has no Department row;
            // DepName is then null. Rows come back ordered by department number.
            stbSQL.Append("SELECT AccItemDetail.*,Department.DepName FROM AccItemDetail" + AccStandard + " AccItemDetail ");
            stbSQL.Append(" LEFT  OUTER JOIN Department ON AccItemDetail.DepNo = Department.DepNo ");
            stbSQL.Append(" WHERE ItemID ='3352'");
            stbSQL.Append(" ORDER BY ItemID,AccItemDetail.DepNo;");
            SQLiteDataAdapter sda3352 = new SQLiteDataAdapter(stbSQL.ToString(), conn);
            sda3352.Fill(ds, "Acc3352");

            stbSQL.Remove(0, stbSQL.Length);
            stbSQL.Append("SELECT AccItemDetail.*,Department.DepName FROM AccItemDetail" + AccStandard + " AccItemDetail ");
            stbSQL.Append(" LEFT  OUTER JOIN Department ON AccItemDetail.DepNo = Department.DepNo ");
            stbSQL.Append(" WHERE ItemID ='3353'");
            stbSQL.Append(" ORDER BY ItemID,AccItemDetail.DepNo;");
            SQLiteDataAdapter sda3353 = new SQLiteDataAdapter(stbSQL.ToString(), conn);
            sda3353.Fill(ds, "Acc3353");

            stbSQL.Remove(0, stbSQL.Length);
            // The standard is appended to the table names because a parameter cannot name a table.
            stbSQL.Append("SELECT * FROM AccItem" + AccStandard + " WHERE ItemID= '3352' OR ItemID= '3353' ");
            // ACCBoth holds at most the two master rows, one for 3352 and one for 3353, if they
            // exist.
            SQLiteDataAdapter sda = new SQLiteDataAdapter(stbSQL.ToString(), conn);
            sda.Fill(ds, "ACCBoth");
            sda.Dispose();
            return ds;
        }

        /// <summary>
        /// Counts stored department rows for the item ID in the first column of the row. It returns
        /// true when there is at least one and false when there are none.
        /// </summary>
        public Boolean CheckData(DataRow row)
        {
            SQLiteConnection conn = new SQLiteConnection(ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM AccItemDetail" + AccStandard + " WHERE ItemID= @ItemID ", conn);
            cmd.Parameters.AddWithValue("@ItemID", row[0]);
            conn.Open();
            int result = Convert.ToInt32(cmd.ExecuteScalar());
            conn.Close();
            if (result == 0) { return false; } else { return true; }
        }

        /// <summary>
        /// No-op; writes for this screen go through the DataTable overload of RunUpdateData
        /// instead.
        /// </summary>
        public override Boolean RunAddData(DataSet inDS)
        {
            return true;
        }

        public override Boolean RunDeleteData(DataSet inDS)
        {
            return true;
        }

        public override Boolean RunVoidData(DataSet inDS)
        {
            return true;
        }

        public override Boolean RunUpdateData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// Takes one edited department table from CreateDataSet and stores it in a single
        /// transaction. The master balances are updated first, then every stored department row of
        /// the item is deleted and each table row is inserted again. An empty table therefore sets
        /// both master balances to zero and leaves the item with no department rows.
        /// </summary>
        public Boolean RunUpdateData(DataTable Table)
        {
            // The item ID comes from the table name minus its first three characters, so "Acc3352"
            // gives "3352". Any other name shape gives a different ID or throws.
            String strItemID = (Table.TableName).Substring(3);

            try
            {
                using (SQLiteConnection myConnection = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = myConnection;
                        myConnection.Open();

                        using (SQLiteTransaction tran = myConnection.BeginTransaction())
                        {
                            cmd.Transaction = tran;
                            try
                            {
                                StringBuilder strSQL = new StringBuilder();

                                //利用Update主科餘額
                                // The master carries the sums of the table's department rows, as
                                // frmBAS120 computes them; its own note is kept, since the table
                                // holds only department rows.
                                decimal decDAMT = 0;
                                decimal decCAMT = 0;
                                // A row with a DBNull balance makes Convert.ToDecimal throw, which
                                // rolls back the whole transaction. Example: rows with DBalance
                                // 100 and 250 put 350 on the master row.
                                foreach (DataRow row in Table.Rows)
                                {
                                    decDAMT += Convert.ToDecimal(row["DBalance"]);
                                    decCAMT += Convert.ToDecimal(row["CBalance"]);
                                }
                                strSQL.Remove(0, strSQL.Length);
                                strSQL.Append("UPDATE AccItem" + AccStandard + " SET ");
                                strSQL.Append("DBalance=@DBalance,CBalance=@CBalance");
                                strSQL.Append(" Where ItemID=@oldItemID");
                                cmd.CommandText = strSQL.ToString();
                                cmd.Parameters.AddWithValue("@oldItemID", strItemID);
                                cmd.Parameters.AddWithValue("@DBalance", decDAMT);
                                cmd.Parameters.AddWithValue("@CBalance", decCAMT);
                                cmd.ExecuteNonQuery();

                                //刪除AccItemDetail資料表內被誤刪的資料
                                strSQL.Remove(0, strSQL.Length);
                                // The parameters must be cleared before reuse, or the DELETE would
                                // carry the UPDATE's leftover values. Deleting everything for the
                                // item and re-inserting makes the stored rows match the table
                                // exactly, including rows the user removed.
                                cmd.Parameters.Clear();
                                strSQL.Append("DELETE  FROM AccItemDetail" + AccStandard + " WHERE ItemID= @ItemID");
                                cmd.CommandText = strSQL.ToString();
                                cmd.Parameters.AddWithValue("@ItemID", strItemID);
                                cmd.ExecuteNonQuery();

                                strSQL.Remove(0, strSQL.Length);
                                cmd.Parameters.Clear();

                                //新增回被誤刪的資料
                                foreach (DataRow row in Table.Rows)
                                {
                                    // Each insert takes ItemID from the row itself, not from the
                                    // table name. A row is kept only under the item it carries.
                                    strSQL.Append("INSERT INTO AccItemDetail" + AccStandard + "(ItemID,DepNo,DBalance,CBalance,Notes)");
                                    strSQL.Append("VALUES (@ItemID,@DepNo,@DBalance,@CBalance,@Notes)");
                                    cmd.CommandText = strSQL.ToString();
                                    cmd.Parameters.AddWithValue("@ItemID", row["ItemID"]);
                                    cmd.Parameters.AddWithValue("@DepNo", row["DepNo"]);
                                    cmd.Parameters.AddWithValue("@DBalance", row["DBalance"]);
                                    cmd.Parameters.AddWithValue("@CBalance", row["CBalance"]);
                                    cmd.Parameters.AddWithValue("@Notes", row["Notes"]);
                                    cmd.ExecuteNonQuery();
                                    strSQL.Remove(0, strSQL.Length);
                                    cmd.Parameters.Clear();
                                }

                                tran.Commit();
                                myConnection.Close();
                            }
                            catch (Exception e)
                            {
                                // The error is recorded and rolled back here, then rethrown so the
                                // outer catch can turn it into a false return.
                                SetErrorMsg(e.Message);
                                tran.Rollback();
                                throw;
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
                // Any failure, whether opening the connection or from the inner rethrow, ends with
                // false and the message stored through SetErrorMsg.
                this.SetErrorMsg(e.Message.ToString());
                return false;
            }
            return true;
        }

        public override Boolean CheckDuplicate(String xValue)
        {
            return true;
        }

        /// <summary>
        /// Returns how many of the two master rows exist in the standard's AccItem table. The
        /// result is 0, 1 or 2; 2 means both items are there. The same connection object is opened
        /// and closed once for each query.
        /// </summary>
        public int CheckItemData()
        {
            SQLiteConnection myConnection = new SQLiteConnection(ConnectionString);
            int result = 0;
            try
            {
                SQLiteCommand myCommand = new SQLiteCommand("SELECT COUNT(*) FROM AccItem" + AccStandard + " WHERE ItemID= '3352'", myConnection);
                myConnection.Open();
                int intResult = Convert.ToInt32(myCommand.ExecuteScalar());
                myConnection.Close();
                if (intResult > 0)
                {
                    result += 1;
                }

                SQLiteCommand myCommand2 = new SQLiteCommand("SELECT COUNT(*) FROM AccItem" + AccStandard + " WHERE ItemID= '3353'", myConnection);
                myConnection.Open();
                int intResult2 = Convert.ToInt32(myCommand2.ExecuteScalar());
                myConnection.Close();
                if (intResult2 > 0)
                {
                    result += 1;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
    }
}
