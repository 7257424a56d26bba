/*
 * Lists and edits rows of the Modules table. CreateDataSet filters by an ID range and an optional
 * name substring taken from the write-only properties. RunUpdateData saves the first row of a
 * given Modules table, while add, delete, void and the duplicate check do no database work and
 * return true.
 */
using System; 
using System.Data;
using System.Data.SQLite; 
using System.Text;
using System.Collections.Generic;


namespace ACCDAL.ProcessDAL
{
    public class SY118 :DALBase
    {

        private SQLiteDataAdapter sdaSY118; 

        /// <summary>
        /// Empty means that side of the ID range, or the name filter, is not applied.
        /// </summary>
        private string mStrBegID = "";
        private string mStrEndID = "";
        private string mStrModuleName = "";

        #region  Property
        public string BegID
        {
            set { mStrBegID = value; }
        }

        public string EndID
        {
            set { mStrEndID = value; }
        }

        public string ModuleName
        {
            set { mStrModuleName = value; }
        }
        #endregion
        /// <summary>
        /// 模組名稱
        /// </summary>
        public override DataSet CreateDataSet()
        {
            DataSet ds = new DataSet();
            StringBuilder strbSQL = new StringBuilder();
            strbSQL.Remove(0, strbSQL.Length);
            strbSQL.Append(@"SELECT ModuleID, ModuleName, SequenceNo FROM Modules ");
            // An empty BegID or EndID makes its comparison always true, so leaving both empty
            // lists every module.
            strbSQL.Append(@"WHERE (ModuleID>=@BegID OR @BegID = '' ) And (ModuleID<=@EndID OR @EndID = '' ) ");
            if (mStrModuleName != "")
            {
                strbSQL.Append(@"And ModuleName LIKE @ModuleName ");
            }
            // Sorting casts SequenceNo to an integer, so "10" follows "9" instead of falling
            // between "1" and "2" as a text sort would place it.
            strbSQL.Append(@"ORDER BY CAST(SequenceNo AS Int) ");
            // Built from the connection string, so the adapter creates its own connection, and
            // Fill opens and closes it.
            sdaSY118 = new SQLiteDataAdapter(strbSQL.ToString(), ConnectionString);
            sdaSY118.SelectCommand.Parameters.AddWithValue("@BegID", mStrBegID);
            sdaSY118.SelectCommand.Parameters.AddWithValue("@EndID", mStrEndID);
            // The % wrapping gives a substring match; the parameter is bound even when the SQL has
            // no name filter.
            sdaSY118.SelectCommand.Parameters.AddWithValue("@ModuleName", "%" + mStrModuleName + "%");
            sdaSY118.Fill(ds, "Modules");
            sdaSY118.Dispose();
            return ds;
        }

        /// <summary>
        /// 模組名稱新增
        /// </summary>
        public override bool RunAddData(DataSet inDS)
        {
            // No insert is performed; the call only reports success.
            return true;
        }

        /// <summary>
        /// 模組名稱刪除
        /// </summary>
        public override bool RunDeleteData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// 模組名稱更新
        /// </summary>
        public override bool RunUpdateData(DataSet inDS)
        {
            bool blnRet;
            // Only the first row is read; an empty Modules table throws here, outside the try
            // block.
            DataRow drParameter = inDS.Tables["Modules"].Rows[0];
            if (drParameter != null)
            {
                try
                {
                    using (SQLiteConnection con = new SQLiteConnection(ConnectionString))
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand())
                        {
                            cmd.Connection = con;
                            con.Open();
                            SetSQLitePRAGMA(cmd);
                            StringBuilder strSQL = new StringBuilder();
                            strSQL.Remove(0, strSQL.Length);
                            strSQL.Append(@"UPDATE Modules SET ModuleID = @ModuleID, ModuleName = @ModuleName, SequenceNo = @SequenceNo  ");
                            strSQL.Append(@" WHERE (ModuleID = @Original_ModuleID)  ");
                            cmd.CommandText = strSQL.ToString();
                            // The original and new ModuleID both come from the same column, so the
                            // WHERE finds the row by its current ID and the ID itself never
                            // changes. In effect, only ModuleName and SequenceNo are updated.
                            cmd.Parameters.AddWithValue("@Original_ModuleID", drParameter["ModuleID"]);
                            cmd.Parameters.AddWithValue("@ModuleID", drParameter["ModuleID"]);
                            cmd.Parameters.AddWithValue("@ModuleName", drParameter["ModuleName"]);
                            cmd.Parameters.AddWithValue("@SequenceNo", drParameter["SequenceNo"]);
                            cmd.ExecuteNonQuery();
                            strSQL.Remove(0, strSQL.Length);
                            con.Close();
                            blnRet = true;
                        }
                    }
                }
                catch (Exception err)
                {
                    blnRet = false;
                    // Errors go to SetErrorMsg and the caller sees false.
                    SetErrorMsg(err.Message);
                    blnRet = false;
                }
            }
            else
            {
                blnRet = false;
            }
            return blnRet;
        }
        public override bool RunVoidData(DataSet inDS)
        {
            return true;
        }
        /// <summary>
        /// 檢查資料是否重複
        /// </summary>
        /// <param name="xValue">檢查的資料值</param>
        /// <returns>true:資料重複;false:資料不重複</returns>
        public override bool CheckDuplicate(string xValue)
        {
            // Returns true for every xValue without querying the database.
            return true;
        }
    }
}
