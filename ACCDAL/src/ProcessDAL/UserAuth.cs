/*
 * Runs user login and reset queries against the AccUsers table in the SQLite database named by the
 * ConnectionString inherited from DataObject. LoginValidated returns the matching user rows for
 * the caller to inspect. LoginValid decides a login in SQL by matching the user id and password
 * code together. ResetAdmin rewrites the admin password and clears login names inside a single
 * transaction. Each method opens its own connection.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;

using com.jalroNex.IFComponents.IFMessageBox; //自訂訊息框
using System.Windows.Forms;

namespace ACCDAL.ProcessDAL
{
    /// <summary>
    /// 功能             : 使用者權限相關操作
    /// </summary>
    public class UserAuth : DataObject
    {
        /// <summary>
        /// 使用者登入權限認證方法
        /// </summary>
        /// <param name="UserNo">使用者編號</param>
        /// <param name="Password">使用者密碼</param>
        public DataSet LoginValidated(string UserNo, string Password)
        {
            DataSet ds = new DataSet();
            System.Data.SQLite.SQLiteConnection conn = new SQLiteConnection(this.ConnectionString);
            StringBuilder sb = new StringBuilder();
            try
            {
                conn.Open();

                sb.Remove(0, sb.Length);
                // Matches on either UserID or LoginName, so the same input can find a user by id
                // or by login name; if one user's id equals another's login name, both rows come
                // back.
                sb.Append("SELECT PasswordCode, isQuit, Remind, UserID, LoginName,IsAdmin   "
                + "FROM AccUsers "
                + "WHERE UserID = @UserNo OR LoginName = @UserNo");

                SQLiteDataAdapter da = new SQLiteDataAdapter(sb.ToString(), conn);
                da.SelectCommand.Parameters.AddWithValue("@UserNo", UserNo);
                // Rows go into a table named "User"; when no user matches, that table exists but
                // has no rows.
                da.Fill(ds, "User");
                da.SelectCommand.Dispose();

                conn.Close();
            }
            catch (Exception err)
            {
                // On any failure the error is shown in a message box and the DataSet is still
                // returned, so callers may receive one without a "User" table if Fill never ran.
                IFMessage.Show(err.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
            }
            return ds;

        }

        /// <summary>
        /// 使用者登入權限認證方法
        /// </summary>
        /// <param name="UserNo">使用者編號</param>
        /// <param name="Password">使用者密碼</param>
        public bool LoginValid(string UserNo, string Password)
        {
            bool isValid = false;

            try
            {
                SQLiteConnection cnn = new SQLiteConnection(this.ConnectionString);
                StringBuilder sb = new StringBuilder();
                sb.Remove(0, sb.Length);
                cnn.Open();
                // Only UserID is matched here, not LoginName, and PasswordCode is compared to the
                // argument exactly as passed, so the caller supplies the password in the form
                // stored in the column.
                sb.Append("SELECT isQuit FROM AccUsers WHERE UserID = @UserNo AND PasswordCode = @Password");
                SQLiteCommand cmd = new SQLiteCommand(sb.ToString(), cnn);
                cmd.Parameters.AddWithValue("@UserNo", UserNo);
                cmd.Parameters.AddWithValue("@Password", Password);
                // When no row matches, ExecuteScalar returns null and the result is false.
                object result = cmd.ExecuteScalar();
                // The outcome is the matched row's isQuit value cast to bool.
                isValid = result != null && (bool)result;
                cnn.Close();

            }
            catch (Exception err)
            {
                throw err;
            }

            return isValid;
        }

        /// <summary>
        /// 重設管理者密碼
        /// </summary>
        /// <returns></returns>
        public bool ResetAdmin()
        {
            bool isDone = false;
            using (SQLiteConnection sc_conn = new SQLiteConnection(this.ConnectionString))
            {
                using (SQLiteCommand sc_cmd = new SQLiteCommand())
                {
                    sc_cmd.Connection = sc_conn;
                    sc_conn.Open();
                    this.SetSQLitePRAGMA(sc_cmd);
                    using (SQLiteTransaction sTran = sc_conn.BeginTransaction())
                    {
                        try
                        {
                            sc_cmd.Transaction = sTran;
                            StringBuilder sb = new StringBuilder();
                            sb.Remove(0, sb.Length);
                            sb.Append("Update AccUsers Set PasswordCode = @Password WHERE UserID = @UserID");
                            sc_cmd.CommandText = sb.ToString();
                            // One command object serves both statements, so its parameters are
                            // cleared before each.
                            sc_cmd.Parameters.Clear();
                            sc_cmd.Parameters.AddWithValue("@UserID", "admin");
                            // The admin row's password becomes the Crypto.GetHashValue hash of a
                            // fixed default; nothing changes if no row has UserID "admin".
                            sc_cmd.Parameters.AddWithValue("@Password", Crypto.GetHashValue("9999"));
                            sc_cmd.ExecuteNonQuery();

                            sb.Remove(0, sb.Length);
                            // Every non-null LoginName becomes empty, so after a reset users are
                            // found by UserID rather than by a login name.
                            sb.Append("UPDATE AccUsers SET LoginName = '' WHERE LoginName IS NOT NULL;");
                            sc_cmd.CommandText = sb.ToString();
                            sc_cmd.Parameters.Clear();
                            sc_cmd.ExecuteNonQuery();
                            // Both updates commit together; if either throws, the rollback below
                            // undoes both and the exception is rethrown, so true is returned only
                            // after a commit.
                            sTran.Commit();
                            isDone = true;
                        }
                        catch (Exception err)
                        {
                            isDone = false;
                            sTran.Rollback();
                            throw err;
                        }
                        finally
                        {
                            sTran.Dispose();
                            sc_cmd.Dispose(); 
                            sc_conn.Dispose();
                        }
                    }
                }
            }
            return isDone;
        }
    }
}
