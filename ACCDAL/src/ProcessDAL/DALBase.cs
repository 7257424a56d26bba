using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using IDAL;
using System.Windows.Forms;

using System.Data.SQLite;

namespace ACCDAL.ProcessDAL
{
    public abstract class DALBase : MarshalByRefObject, IDAL.IDAL
    {
        private int _accStandardNum;

        //建立一個多行式的錯誤訊息字串。
        private StringBuilder _MessageList = new StringBuilder(10);

        /// <summary>
        /// Used only for its connection string; the database path behind it is static in
        /// DataObject, so every instance shares it.
        /// </summary>
        private DataObject objDataobject = new DataObject();
        protected List<String> _lastError = new List<String>();   //紀錄前次錯誤資訊

        #region IDAL 成員
        public abstract DataSet CreateDataSet();

        public abstract bool RunDeleteData(DataSet inDS);

        public abstract bool RunVoidData(DataSet inDS);
        public abstract bool RunAddData(DataSet inDS);

        public abstract bool RunUpdateData(DataSet inDS);

        public abstract bool CheckDuplicate(string xValue);

        public string ConnectionString { get { return objDataobject.ConnectionString; } }

        #endregion

 

        /// <summary>
        /// Appends the text as given, with no separator between successive messages.
        /// </summary>
        public void SetErrorMsg(string messageText)
        {
            _MessageList.Append(messageText);
        }

        /// <summary>
        /// ErrorCatch rewrites messages for the numbers it recognizes and returns any other text
        /// unchanged; the result is appended.
        /// </summary>
        protected void SetErrorMsg(string messageText, int messageNo)
        {
            ErrorCatch objErrMsg = new ErrorCatch();
            _MessageList.Append(objErrMsg.ShowErrorMsgBox(messageNo, messageText));
        }

        /// <summary>
        /// The text is copied before clearing, so with reset true the caller still receives
        /// everything and the next call starts empty.
        /// </summary>
        public string GetMessage(bool reset)
        {
            string str = _MessageList.ToString();
            if (reset == true)
            {
                _MessageList.Remove(0, _MessageList.Length);
            }
            return str;
        }

        /// <summary>
        /// Keeps the last matched name, so a stored code other than 0, 1 or 2 returns the previous
        /// result, which is empty before any match.
        /// </summary>
        string _accStandard = "";
        //傳回目前選取之會計準則。
        public string AccStandard
        {
            get
            {
                string standard = GetParValue("AccountingStandard");
                switch (standard)
                {
                    case "0":
                        _accStandard = "GAAP";
                        break;
                    case "1":
                        _accStandard = "EAS";
                        break;
                    case "2":
                        _accStandard = "IFRS";
                        break;
                }
                return _accStandard;
            }
        }
        //傳回目前選取之會計準則數值。
        public int AccStandardNum
        {
            get
            {
                // Throws a FormatException when the stored code is not an integer string; "2"
                // gives 2.
                _accStandardNum = Convert.ToInt32(GetParValue("AccountingStandard"));
                return _accStandardNum;
            }
        }

        //SQLite相關Table設置存取 PRAGMA 
        protected void SetSQLitePRAGMA(SQLiteCommand cmd)
        {
            // Both statements run in one command whose text is replaced, so callers set their own
            // query afterwards. SQLite applies foreign_keys per connection, so it must be repeated
            // on each new connection, while WAL mode persists in the database file.
            StringBuilder buf = new StringBuilder();
            buf.Append("PRAGMA foreign_keys = ON;");
            buf.Append("PRAGMA journal_mode = 'wal';");  //啟用預寫式日誌，解決多人連線問題
            cmd.CommandText = buf.ToString();
            cmd.ExecuteNonQuery();
        }

        private string GetParValue(string parName)
        {
            string k = "";
            try
            {
                SQLiteConnection conn = new SQLiteConnection(ConnectionString);
                StringBuilder buf = new StringBuilder();
                buf.Append("SELECT ParValue FROM SetParameter WHERE ParName = @ParName");

                SQLiteCommand cmd = new SQLiteCommand(buf.ToString(), conn);
                cmd.Parameters.AddWithValue("@ParName", parName);
                conn.Open();
                // A missing parameter row makes ExecuteScalar return null, so ToString throws and
                // the catch passes the exception on.
                k = cmd.ExecuteScalar().ToString();
                conn.Close();
            }
            catch (Exception err)
            {
                throw err;
            }
            return k;
        }

        /// <summary>
        /// Adds a foreign-key constraint on the detail column of the same name, cascading deletes
        /// and key changes from master to detail rows; AcceptRejectRule.None keeps AcceptChanges or
        /// RejectChanges on a master row from reaching its details. The DataRelation is created
        /// with createConstraints false because the constraint already exists, and it is not added
        /// to any DataSet here. Any failure, such as a missing column, is rethrown with the
        /// CreateDataRelationError prefix.
        /// </summary>
        public DataRelation CreateDataRelation(
            DataTable MasterTable, DataTable DetailTable, string PKName,
            string RelationName)
        {
            DataColumn xCol, yCol;
            DataRelation xRel;
            try
            {
                xCol = MasterTable.Columns[PKName];     //取得主檔主鍵
                yCol = DetailTable.Columns[PKName];     //取得明細檔外來鍵

                ForeignKeyConstraint fk = new ForeignKeyConstraint(
                    RelationName, new DataColumn[] { xCol }, new DataColumn[] { yCol });
                DetailTable.Constraints.Add(fk);
                fk.AcceptRejectRule = System.Data.AcceptRejectRule.None;
                fk.DeleteRule = System.Data.Rule.Cascade;
                fk.UpdateRule = System.Data.Rule.Cascade;

                // Create new DataRelation
                xRel = new DataRelation(RelationName,
                    new DataColumn[] { xCol },
                    new DataColumn[] { yCol }, false);

            }
            catch (Exception e)
            {
                throw new Exception("CreateDataRelationError : " + e.Message);
            }

            return xRel;
        }

        /// <summary>
        /// Two-column version of CreateDataRelation: master and detail columns pair by position,
        /// PKName1 with PKName1 and PKName2 with PKName2.
        /// </summary>
        public DataRelation CreateDataMultiRelation(
            DataTable MasterTable, DataTable DetailTable, string PKName1, string PKName2,
            string RelationName)
        {
            DataColumn xCol, yCol, zCol, vCol;
            DataRelation xRel;
            try
            {
                xCol = MasterTable.Columns[PKName1];     //取得主檔主鍵
                yCol = DetailTable.Columns[PKName1];     //取得明細檔外來鍵
                zCol = MasterTable.Columns[PKName2];     //取得主檔主鍵
                vCol = DetailTable.Columns[PKName2];     //取得明細檔外來鍵
                ForeignKeyConstraint fk = new ForeignKeyConstraint(
                    RelationName, new DataColumn[] { xCol, zCol }, new DataColumn[] { yCol, vCol });
                DetailTable.Constraints.Add(fk);
                fk.AcceptRejectRule = System.Data.AcceptRejectRule.None;
                fk.DeleteRule = System.Data.Rule.Cascade;
                fk.UpdateRule = System.Data.Rule.Cascade;

                // Create new DataRelation
                xRel = new DataRelation(RelationName,
                    new DataColumn[] { xCol, zCol },
                    new DataColumn[] { yCol, vCol }, false);
            }
            catch (Exception e)
            {
                throw new Exception("CreateDataRelationError : " + e.Message);
            }

            return xRel;
        }
    }
}
