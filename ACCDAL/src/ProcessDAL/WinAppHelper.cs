/*
 * Keeps the logged-in user's id on the current thread's principal and reads that user's record
 * from AccUsers in the database at Utility.DefaultConnDBString. SetPrincipal has to run first on
 * the thread. GetCurrentUserNo then returns the stored name, and both lookups use it as their key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Security.Principal;
using System.Threading;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace ACCDAL.ProcessDAL
{
    public class WinAppHelper
    {

        private String _ProgramVersion = "";
       

        public void SetPrincipal(string name)
        {
            var identity = new GenericIdentity(name);
            var roles = new string[] { "GenericUser" };
            // The principal carries the given name and the single role "GenericUser";
            // GetCurrentUserNo reads the name back from here.
            Thread.CurrentPrincipal = new GenericPrincipal(identity, roles);
        }

        public static  string GetCurrentUserNo
        {
            get
            {
                return Thread.CurrentPrincipal.Identity.Name;

            }
        }

        public static string CurrentUserName
        {
            get
            {
                string _UserName = "";
                try
                {
                    StringBuilder sb = new StringBuilder();
                    SQLiteConnection cnn = new SQLiteConnection(Utility.DefaultConnDBString);
                    cnn.Open();
                    sb.Remove(0, sb.Length);
                    // Accepts the stored name as either UserID or LoginName, the same way
                    // LoginValidated in UserAuth looks users up.
                    sb.Append("Select UserName from AccUsers where UserID = @UserID OR LoginName =  @UserID");
                    SQLiteCommand cmd = new SQLiteCommand(sb.ToString(), cnn);
                    cmd.Parameters.AddWithValue("@UserID", WinAppHelper.GetCurrentUserNo);
                    // With no matching row ExecuteScalar returns null and ToString throws; the
                    // catch rethrows that exception to the caller.
                    _UserName = cmd.ExecuteScalar().ToString();
                    cmd.Parameters.Clear();
                    cnn.Close();
                }
                catch (Exception err)
                {
                    throw err;
                }
                return _UserName;
            }
        }

        public DataSet  GetCurrentUserName()
        {
            try
            {
                DataSet ds = new DataSet();
                StringBuilder sb = new StringBuilder();
                SQLiteConnection cnn = new SQLiteConnection(Utility.DefaultConnDBString);
                cnn.Open();
                sb.Remove(0, sb.Length);
                // Unlike CurrentUserName, only UserID is matched, and every column of the row is
                // returned in a table named "dsUser".
                sb.Append("Select * from AccUsers where UserID = @UserID ");
                SQLiteDataAdapter  da = new SQLiteDataAdapter(sb.ToString(), cnn);
                da.SelectCommand.Parameters.AddWithValue("@UserID",  WinAppHelper.GetCurrentUserNo);
                da.Fill(ds, "dsUser");
                da.SelectCommand.Parameters.Clear();
                da.Dispose();
                cnn.Close();
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
         }

    }
}
