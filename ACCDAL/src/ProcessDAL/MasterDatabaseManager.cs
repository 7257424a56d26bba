 /*
  * Locates the SQLite database in a QA4ED folder under DataObject.SQLConfigPath and builds its
  * connection string once per instance. It uses that string either to read the DatabaseConnectInfo
  * table or to test whether the database opens. Both database methods open a fresh connection, and
  * in their finally blocks they clear that connection's pool before closing it.
  */
 using System;
using System.Data;
using System.Data.SQLite; 
using System.Text;
  


namespace ACCDAL.ProcessDAL
{
    /// <summary>
    /// 資料庫連線資料
    /// </summary>
    public class MasterDatabaseManager
    {
        private string ProductName = "DorneVex ACC 4.0 EDU";
        /// <summary>
        /// 取得資料庫位置
        /// </summary>
        private string _dataBasePath = System.IO.Path.Combine(DataObject.SQLConfigPath, "QA4ED");
        public string DataBasePath
        {
            get { return _dataBasePath; }
        }
        /// <summary>
        /// 取得資料庫連線字串
        /// </summary> 
        private string _ConnectionString = @"Data Source=" + System.IO.Path.Combine(DataObject.SQLConfigPath, "QA4ED", "jalroNexAcc4.HDB") + ";Version=3;";
        public string ConnectionString
        {
            get { return _ConnectionString; }
        }
        /// <summary>
        /// 取得主檔DataSet
        /// </summary>
        public DataSet GetConnections(string dbKey)
        {

            SQLiteConnection connection = new SQLiteConnection(ConnectionString);
            DataSet dsTmp = new DataSet();
            StringBuilder strbSQL = new StringBuilder();
            strbSQL.Remove(0, strbSQL.Length);
            strbSQL.Append(@"SELECT * FROM DatabaseConnectInfo ");
            // An empty key returns every row. Any other key, including null, adds a LIKE filter
            // that uses the key as the pattern exactly as given, so it matches exactly unless the
            // caller supplies % or _ wildcards.
            if (dbKey != "")
            {
                strbSQL.Append(@" WHERE DatabaseName like @DatabaseName ");
            }
            try
            {
                connection.Open();
                SQLiteCommand Cmd = new SQLiteCommand(
                    strbSQL.ToString(),
                    connection);
                if (dbKey != "")
                {
                    Cmd.Parameters.AddWithValue("@DatabaseName", dbKey);
                }

                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter();
                dataAdapter.SelectCommand = Cmd;
                // Rows are placed in a table named DatabaseConnectInfo inside dsTmp. If opening or
                // querying throws, the exception is discarded and the DataSet may be returned
                // without that table.
                dataAdapter.Fill(dsTmp, "DatabaseConnectInfo");
                dataAdapter.Dispose();
            }
            catch (Exception)
            {
            }
            finally
            {
                SQLiteConnection.ClearPool(connection);
                connection.Close();
            }
            return dsTmp;

        }
        /// <summary>
        /// 檢查是否能連線
        /// </summary>
        public bool TestSingleConnection()
        {
            try 
            { 
                // A connection string that contains this text after its first character is
                // reported as not connectable, with no open attempt.
                if (ConnectionString.IndexOf("jalroNexACCR2Main", 0) > 0)
                {
                    return false;
                }
            }
            catch {
                return false;
            }
            SQLiteConnection sqlConnection = new SQLiteConnection(ConnectionString);
            try
            {
                sqlConnection.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                SQLiteConnection.ClearPool(sqlConnection);
                sqlConnection.Close();
            }
        } 
    }
} 
