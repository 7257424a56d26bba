/*
 * Reads the reminder text stored in the Remind column of AccUsers for one user ID over an SQLite
 * connection, passing the ID as a parameter.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace ACCDAL.ProcessDAL
{
    public class PwdRemind : DataObject
    {
        public string GetRemind(string ID)
        {
            SQLiteConnection connSys = new SQLiteConnection(ConnectionString);
            StringBuilder strSQL = new StringBuilder();

            try
            {
                connSys.Open();
                strSQL.Append("select Remind from AccUsers where UserID = @ID");
                
                SQLiteCommand cmd = new SQLiteCommand(strSQL.ToString(), connSys);
                cmd.Parameters.AddWithValue("@ID", ID);
                SQLiteDataReader dr = cmd.ExecuteReader();

                // Only the first matching row is used; an unknown user gets a fixed not-found
                // message rather than null.
                if (dr.Read())
                {
                    return dr[0].ToString();
                }

                return "提示不存在";
            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {
                // Runs on every path, including the early returns.
                connSys.Close();
            }
        }
    }
}
