/*
 * Builds a user's navigation menu in two steps. First it reads the user's IsAdmin flag, then it
 * runs one of two queries for the programs that run at the given RunAt, ordered by module
 * sequence. Admins get every program joined to its module. Other users get only programs granted
 * to them in UserAuthority with Running = '1'.
 */
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace ACCDAL.ProcessDAL
{
    public class GetMenu : DataObject
    {
        /// <summary>
        /// 建立目錄 Data Set
        /// </summary>
        public DataTable CreateDataSet(string currentUserNo, string runAt)
        {

            #region 判斷權限
            int IsAdmin;
            SQLiteConnection cn = new SQLiteConnection(ConnectionString);

            StringBuilder objSql = new StringBuilder();
            // The one value is compared with both UserID and LoginName, so either identifier finds
            // the user.
            SQLiteCommand objCommand = new SQLiteCommand(@"SELECT IsAdmin FROM AccUsers WHERE UserID=@userNo or LoginName = @userNo ", cn);
            objCommand.Parameters.AddWithValue("@userNo", currentUserNo);

            cn.Open();

            // With no matching user, ExecuteScalar returns null and Convert.ToInt32 turns that
            // into 0, so the user takes the non-admin branch.
            IsAdmin = System.Convert.ToInt32(objCommand.ExecuteScalar());

            cn.Close();
            objCommand.Parameters.Clear();
            #endregion

            if (IsAdmin == 1)
            {
                // 管理者
                objSql.Remove(0, objSql.Length);
                // A program joins the module named by its first two characters, e.g. ProgramID
                // "SYS150" joins ModuleID "SY". Module CB is left out. @Mode is bound to "S", so
                // SYS150 and SYS160 stay. The int cast sorts SequenceNo "10" after "9".
                objSql.Append("SELECT Modules.ModuleID, Modules.ModuleName,Programs.ProgramID, Programs.ProgramName,Programs.ProgramType,Modules.ProductCode,AssemblyName FROM Modules INNER JOIN Programs ON Modules.ModuleID=SUBSTR(Programs.ProgramID,1,2) WHERE Programs.RunAt=@runat AND Modules.ModuleID<>'CB' AND ((ProgramID <> 'SYS150' AND ProgramID <> 'SYS160') OR @Mode='S') ORDER BY   Cast(Modules.SequenceNo as int), Programs.ProgramID");

            }
            else
            {
                // 一般使用者
                objSql.Remove(0, objSql.Length);
                objSql.Append("SELECT  Modules.ModuleID, Modules.ModuleName, Programs.ProgramID, Programs.ProgramName,Programs.ProgramType,Modules.ProductCode,AssemblyName");
                objSql.Append(" FROM  UserAuthority ");
                objSql.Append(" INNER JOIN Programs ON UserAuthority.ProgramID = Programs.ProgramID");
                objSql.Append(" INNER JOIN Modules ON SUBSTR(UserAuthority.ProgramID,1,2) = Modules.ModuleID ");
                objSql.Append(" WHERE  (UserAuthority.UserID =  @userNo)");
                objSql.Append(" AND  (Programs.RunAt = @runat)");
                objSql.Append(" AND  (UserAuthority.Running='1')");
                // 'S'='S' always holds, so SYS150 and SYS160 are kept here as well.
                objSql.Append(" AND	 ((UserAuthority.ProgramID <> 'SYS150' AND UserAuthority.ProgramID <> 'SYS160') OR 'S'='S')");
                objSql.Append(" ORDER BY  Cast(Modules.SequenceNo as int), UserAuthority.ProgramID");
            }

            cn.Open();
            SQLiteDataAdapter objAdapter = new SQLiteDataAdapter(objSql.ToString(), cn);
            objAdapter.SelectCommand.Parameters.AddWithValue("@userNo", currentUserNo);
            objAdapter.SelectCommand.Parameters.AddWithValue("@runat", runAt);
            // Bound in both branches, but only the admin query reads @Mode.
            objAdapter.SelectCommand.Parameters.AddWithValue("@Mode","S");
            DataTable MenuTable = new DataTable();
            objAdapter.Fill(MenuTable);
            objAdapter.Dispose();
            cn.Close();

            return MenuTable;
        }

    }
}
