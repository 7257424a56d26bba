 /*
  * Reads and writes a four-level account classification stored in four SQLite tables, where each
  * level's rows point to their parent through the parent's ID column. CreateDataSet loads all four
  * levels into one DataSet and links each level to the next with cascading constraints. The
  * numbered methods each change a single row at one level; each opens its own connection, applies
  * SetSQLitePRAGMA and runs one parameterized statement. Failures are caught, their messages are
  * appended to a shared buffer, and false is returned; callers read that buffer with GetMessage.
  * CheckDuplicate and CheckHasFourthClass count matching rows before a caller adds or removes
  * entries.
  */
 using System;
 using System.Collections.Generic;
 using System.Linq;
 using System.Text;
 using System.Data;
 using System.Data.SQLite;
 using ACCDAL.ProcessDAL;

namespace ACCDAL.BAS {
  public class BAS100 : DALBase {
    /// <summary>
    /// Collects exception messages from the write methods of this instance. SetErrorMsg appends to
    /// it and GetMessage reads and optionally clears it, so messages pile up across calls until a
    /// reset.
    /// </summary>
    private StringBuilder _MessageList = new StringBuilder();
    /// <summary>
    /// Used by CreateDataSet, which replaces it for each level's query; after the fourth query it
    /// still holds the adapter for AccFourthClass, and the later Fill calls use that adapter.
    /// </summary>
    private SQLiteDataAdapter sdaClass = null;
    private Utility objUti = new Utility();
    //--------------------------------------------------
    private string[] SeletedTableName = new string[] { "FirstClass", "SecondClass", "ThirdClass", "FourthClass" };
    private string[] ColArray = new string[] { "ID", "ChineseName", "EnglishName" };
    /// <summary>
    /// Base names of the four levels. Every statement appends AccStandard from the base class to
    /// these, so the table actually queried is, for example, AccThirdClass followed by that suffix.
    /// </summary>
    private const string FirstTableName = "AccFirstClass";
    private const string SecondTableName = "AccSecondClass";
    private const string ThirdTableName = "AccThirdClass";
    private const string FourthTableName = "AccFourthClass";
    public int SeletedTableIndex { get; set; }
    public int SeletedColArrayIndex { get; set; }

    #region Method
    /// <summary>
    /// Loads the four level tables in order, each sorted by its own ID column. It then links level
    /// 1 to 2, 2 to 3 and 3 to 4 through the ID column that each child table shares with its
    /// parent. The relations need all four tables already in the DataSet, so the loading regions
    /// must stay before the relation region.
    /// </summary>
    public override DataSet CreateDataSet() {
      DataSet ds = new DataSet();
      StringBuilder SelectStatement = new StringBuilder();
      SQLiteConnection SQLConn = new SQLiteConnection(ConnectionString);

      #region SelectStatement 第一層

      // Clearing the builder lets one StringBuilder be reused for each of the four queries.
      SelectStatement.Remove(0, SelectStatement.Length);
      SelectStatement.Append("SELECT * FROM " + FirstTableName + AccStandard);
      SelectStatement.Append(" ORDER BY FirstClassID;");
      SQLConn.Open();
      // The adapter is built from the connection string, not from SQLConn, so Fill works through
      // its own connection; the Open and Close on SQLConn around it do not govern that Fill.
      sdaClass = new SQLiteDataAdapter(SelectStatement.ToString(), ConnectionString);
      // Fill stores the result under the constant name. That is the key the relation code later
      // uses to look the table up in ds.Tables.
      sdaClass.Fill(ds, FirstTableName);
      SQLConn.Close();

      #endregion SelectStatement 第一層

      #region SelectStatement 第二層

      SelectStatement.Remove(0, SelectStatement.Length);
      SelectStatement.Append("SELECT * FROM " + SecondTableName + AccStandard);
      SelectStatement.Append(" ORDER BY SecondClassID;");
      SQLConn.Open();
      sdaClass = new SQLiteDataAdapter(SelectStatement.ToString(), ConnectionString);
      sdaClass.Fill(ds, SecondTableName);
      SQLConn.Close();

      #endregion SelectStatement 第二層

      #region SelectStatement 第三層

      SelectStatement.Remove(0, SelectStatement.Length);
      SelectStatement.Append("SELECT * FROM " + ThirdTableName + AccStandard);
      SelectStatement.Append(" ORDER BY ThirdClassID;");
      SQLConn.Open();
      sdaClass = new SQLiteDataAdapter(SelectStatement.ToString(), ConnectionString);
      sdaClass.Fill(ds, ThirdTableName);
      SQLConn.Close();

      #endregion SelectStatement 第三層

      #region SelectStatement 第四層

      SelectStatement.Remove(0, SelectStatement.Length);
      SelectStatement.Append("SELECT * FROM " + FourthTableName + AccStandard);
      SelectStatement.Append(" ORDER BY FourthClassID;");
      SQLConn.Open();
      sdaClass = new SQLiteDataAdapter(SelectStatement.ToString(), ConnectionString);
      sdaClass.Fill(ds, FourthTableName);
      SQLConn.Close();

      #endregion SelectStatement 第四層

      #region Fill DataSet

      // Each step pairs a master table with its direct child and uses the master's ID column name
      // as the key. That name must exist in both tables, for example FirstClassID in AccFirstClass
      // and in AccSecondClass.
      DataTable MasterTable = ds.Tables[FirstTableName];
      DataTable DetailTable = ds.Tables[SecondTableName];
      string PKKeyName = "FirstClassID";
      string RelationName = "FirstSecondClass";
      SQLConn.Open();
      // CreateDataRelation adds the foreign-key constraint to the child table before the relation
      // itself is added here.
      DataRelation dRelation = CreateDataRelation(MasterTable, DetailTable, PKKeyName, RelationName);
      ds.Relations.Add(dRelation);

      // This Fill runs the adapter left from the fourth-level query into a table named by the
      // master table plus the relation name, for example "AccFirstClass.FirstSecondClass".
      sdaClass.Fill(ds, "AccFirstClass." + RelationName);
      SQLConn.Close();

      MasterTable = ds.Tables[SecondTableName];
      DetailTable = ds.Tables[ThirdTableName];
      PKKeyName = "SecondClassID";
      RelationName = "SecondThirdClass";
      dRelation = CreateDataRelation(MasterTable, DetailTable, PKKeyName, RelationName);
      ds.Relations.Add(dRelation);
      sdaClass.Fill(ds, "AccSecondClass." + RelationName);

      MasterTable = ds.Tables[ThirdTableName];
      DetailTable = ds.Tables[FourthTableName];
      PKKeyName = "ThirdClassID";
      RelationName = "ThirdFourthClass";
      dRelation = CreateDataRelation(MasterTable, DetailTable, PKKeyName, RelationName);
      ds.Relations.Add(dRelation);
      sdaClass.Fill(ds, "AccThirdClass." + RelationName);

      #endregion Fill DataSet

      #region Release

      // Disposes the adapter currently in sdaClass and the connection; the returned DataSet is
      // disconnected and stays usable afterwards.
      sdaClass.Dispose();
      SQLConn.Dispose();

      #endregion Release

      return ds;
    }

    /// <summary>
    /// Builds a parent-child link on a column named PKName in both tables. A ForeignKeyConstraint
    /// is added to the detail table first. The DataRelation is then returned with createConstraints
    /// false, so adding it to the DataSet does not create a second constraint on the same columns.
    /// A name missing from either table yields null from the Columns indexer.
    /// </summary>
    public DataRelation CreateDataRelation(DataTable MasterTable, DataTable DetailTable, string PKName, string RelationName) {
      DataColumn MasterKey = new DataColumn();
      DataColumn DetailKey = new DataColumn();
      MasterKey = MasterTable.Columns[PKName];
      DetailKey = DetailTable.Columns[PKName];

      ForeignKeyConstraint fkConstraint = new ForeignKeyConstraint(RelationName, MasterKey, DetailKey);
      // While constraints are enforced, adding the constraint checks existing detail rows against
      // the master column, so a child row whose parent ID has no master row makes this throw.
      DetailTable.Constraints.Add(fkConstraint);

      // These rules are set after the constraint is added and apply from here on. Deleting or
      // re-keying a master row cascades to its detail rows in the DataSet, and AcceptChanges or
      // RejectChanges on a master row is not passed on to its children.
      fkConstraint.AcceptRejectRule = AcceptRejectRule.None;
      fkConstraint.DeleteRule = Rule.Cascade;
      fkConstraint.UpdateRule = Rule.Cascade;
      return new DataRelation(RelationName, MasterKey, DetailKey, false);
    }

    #region RunAddData/RunUpdateData/RunDeleteData
    /// <summary>
    /// Inserts one third-level row with fixed column positions: dr[0] is the ID, dr[1] the Chinese
    /// name, dr[2] the parent SecondClassID and dr[3] the notes. A null row returns false without
    /// touching the database. Any exception is recorded through SetErrorMsg and also returns false.
    /// </summary>
    public bool RunAddData_3(DataRow dr) {
      if (dr != null) {
        try {
          using (SQLiteConnection SQLiteConn = new SQLiteConnection(ConnectionString)) {
            //透過建構式連接
            using (SQLiteCommand SQLiteCmd = new SQLiteCommand()) {
              SQLiteCmd.Connection = SQLiteConn;
              SQLiteConn.Open();
              // Runs on the opened connection before the insert text is assigned, so it has to
              // follow Open.
              SetSQLitePRAGMA(SQLiteCmd);
              StringBuilder AddStatement = new StringBuilder();
              AddStatement.Remove(0, AddStatement.Length);
              // Naming the columns binds values by name rather than by table order; @MID goes to
              // SecondClassID.
              AddStatement.Append("INSERT INTO  AccThirdClass" + AccStandard + " (ThirdClassID,ThirdClassChineseName,Notes,SecondClassID)");
              AddStatement.Append("VALUES (@ID, @ChineseName, @Notes, @MID) ");
              SQLiteCmd.CommandText = AddStatement.ToString();
              SQLiteCmd.Parameters.AddWithValue("@ID", dr[0]);
              SQLiteCmd.Parameters.AddWithValue("@ChineseName", dr[1]);
              SQLiteCmd.Parameters.AddWithValue("@Notes", dr[3]);
              SQLiteCmd.Parameters.AddWithValue("@MID", dr[2]);
              // The count of affected rows is not read, so reaching the return only means that no
              // exception was thrown.
              SQLiteCmd.ExecuteNonQuery();
              SQLiteConn.Close();
              return true;
            }
          }
        }
        catch (Exception ex) {
          SetErrorMsg(ex.Message);
          return false;
        }
      }
      else {
        return false;
      }
    }
    /// <summary>
    /// Follows the same flow as RunAddData_3 for the fourth level, but notes come from dr[4]
    /// instead of dr[3]. dr[2] is bound to the parent ThirdClassID, and dr[3] is not read.
    /// </summary>
    public bool RunAddData_4(DataRow dr) {
      if (dr != null) {
        try {
          using (SQLiteConnection SQLiteConn = new SQLiteConnection(ConnectionString)) {
            //透過建構式連接
            using (SQLiteCommand SQLiteCmd = new SQLiteCommand()) {
              SQLiteCmd.Connection = SQLiteConn;
              SQLiteConn.Open();
              SetSQLitePRAGMA(SQLiteCmd);
              StringBuilder AddStatement = new StringBuilder();
              AddStatement.Remove(0, AddStatement.Length);
              AddStatement.Append("INSERT INTO  AccFourthClass" + AccStandard + " (FourthClassID,FourthClassChineseName,Notes,ThirdClassID) ");
              AddStatement.Append("VALUES (@ID, @ChineseName, @Notes, @MID) ");
              SQLiteCmd.CommandText = AddStatement.ToString();
              SQLiteCmd.Parameters.AddWithValue("@ID", dr[0]);
              SQLiteCmd.Parameters.AddWithValue("@ChineseName", dr[1]);
              SQLiteCmd.Parameters.AddWithValue("@Notes", dr[4]);
              SQLiteCmd.Parameters.AddWithValue("@MID", dr[2]);
              SQLiteCmd.ExecuteNonQuery();
              SQLiteConn.Close();
              return true;
            }
          }
        }
        catch (Exception ex) {
          SetErrorMsg(ex.Message.ToString());
          return false;
        }
      }
      else {
        return false;
      }
    }

    /// <summary>
    /// Deletes the third-level row whose ThirdClassID equals dr[0]; no other column of the row is
    /// read. It returns true even when no row matched.
    /// </summary>
    public bool RunDeleteData_3(DataRow dr) {
      if (dr != null) {
        try {
          using (SQLiteConnection SQLiteConn = new SQLiteConnection(ConnectionString)) {
            //透過建構式連接
            using (SQLiteCommand SQLiteCmd = new SQLiteCommand()) {
              SQLiteCmd.Connection = SQLiteConn;
              SQLiteConn.Open();
              SetSQLitePRAGMA(SQLiteCmd);
              StringBuilder AddStatement = new StringBuilder();
              AddStatement.Remove(0, AddStatement.Length);
              AddStatement.Append("DELETE FROM AccThirdClass" + AccStandard + " WHERE ThirdClassID = @ID");
              SQLiteCmd.CommandText = AddStatement.ToString();
              SQLiteCmd.Parameters.AddWithValue("@ID", dr[0]);
              SQLiteCmd.ExecuteNonQuery();
              SQLiteConn.Close();
              return true;
            }
          }
        }
        catch (Exception ex) {
          SetErrorMsg(ex.Message);
          return false;
        }
      }
      else {
        return false;
      }
    }
    /// <summary>
    /// Fourth-level counterpart of RunDeleteData_3, keyed on FourthClassID taken from dr[0].
    /// </summary>
    public bool RunDeleteData_4(DataRow dr) {
      if (dr != null) {
        try {
          using (SQLiteConnection SQLiteConn = new SQLiteConnection(ConnectionString)) {
            //透過建構式連接
            using (SQLiteCommand SQLiteCmd = new SQLiteCommand()) {
              SQLiteCmd.Connection = SQLiteConn;
              SQLiteConn.Open();
              SetSQLitePRAGMA(SQLiteCmd);
              StringBuilder AddStatement = new StringBuilder();
              AddStatement.Remove(0, AddStatement.Length);
              AddStatement.Append("DELETE FROM AccFourthClass" + AccStandard + " WHERE FourthClassID = @ID");
              SQLiteCmd.CommandText = AddStatement.ToString();
              SQLiteCmd.Parameters.AddWithValue("@ID", dr[0]);
              SQLiteCmd.ExecuteNonQuery();
              SQLiteConn.Close();
              return true;
            }
          }
        }
        catch (Exception ex) {
          SetErrorMsg(ex.Message);
          return false;
        }
      }
      else {
        return false;
      }
    }

    /// <summary>
    /// Renames a first-level row: dr[0] selects the row by FirstClassID and dr[1] becomes its
    /// Chinese name. The ID itself is never changed.
    /// </summary>
    public bool RunUpdate_1(DataRow dr) {
      if (dr != null) {
        try {
          using (SQLiteConnection SQLiteConn = new SQLiteConnection(ConnectionString)) {
            //透過建構式連接
            using (SQLiteCommand SQLiteCmd = new SQLiteCommand()) {
              SQLiteCmd.Connection = SQLiteConn;
              SQLiteConn.Open();
              SetSQLitePRAGMA(SQLiteCmd);
              StringBuilder UpdateStatement = new StringBuilder();
              UpdateStatement.Remove(0, UpdateStatement.Length);
              UpdateStatement.Append("UPDATE AccFirstClass" + AccStandard + " SET FirstClassChineseName = @FirstClassChineseName ");
              UpdateStatement.Append("WHERE(FirstClassID = @FirstClassID) ");
              SQLiteCmd.CommandText = UpdateStatement.ToString();
              SQLiteCmd.Parameters.AddWithValue("@FirstClassID", dr[0]);
              SQLiteCmd.Parameters.AddWithValue("@FirstClassChineseName", dr[1]);
              SQLiteCmd.Parameters.AddWithValue("@oldFirstClassID", dr[0]);
              SQLiteCmd.ExecuteNonQuery();
              SQLiteConn.Close();
              return true;
            }
          }
        }
        catch (Exception ex) {
          SetErrorMsg(ex.Message.ToString());
          return false;
        }
      }
      else { return false; }
    }
    /// <summary>
    /// Updates the name and notes of the second-level row identified by dr[0], taking the notes
    /// from dr[3].
    /// </summary>
    public bool RunUpdate_2(DataRow dr) {
      if (dr != null) {
        try {
          using (SQLiteConnection SQLiteConn = new SQLiteConnection(ConnectionString)) {
            //透過建構式連接
            using (SQLiteCommand SQLiteCmd = new SQLiteCommand()) {
              SQLiteCmd.Connection = SQLiteConn;
              SQLiteConn.Open();
              SetSQLitePRAGMA(SQLiteCmd);
              StringBuilder UpdateStatement = new StringBuilder();
              UpdateStatement.Remove(0, UpdateStatement.Length);
              UpdateStatement.Append("UPDATE AccSecondClass" + AccStandard + " SET SecondClassChineseName = @SecondClassChineseName,Notes = @Notes ");
              UpdateStatement.Append("WHERE(SecondClassID = @SecondClassID) ");
              SQLiteCmd.CommandText = UpdateStatement.ToString();
              SQLiteCmd.Parameters.AddWithValue("@SecondClassID", dr[0]);
              SQLiteCmd.Parameters.AddWithValue("@SecondClassChineseName", dr[1]);
              SQLiteCmd.Parameters.AddWithValue("@Notes", dr[3]);
              SQLiteCmd.Parameters.AddWithValue("@oldSecondClassID", dr[0]);
              SQLiteCmd.ExecuteNonQuery();
              SQLiteConn.Close();
              return true;
            }
          }
        }
        catch (Exception ex) {
          SetErrorMsg(ex.Message.ToString());
          return false;
        }
      }
      else { return false; }
    }
    /// <summary>
    /// Third-level update with the same row layout as RunAddData_3: dr[0] is the key, dr[1] the
    /// name and dr[3] the notes.
    /// </summary>
    public bool RunUpdate_3(DataRow dr) {
      if (dr != null) {
        try {
          using (SQLiteConnection SQLiteConn = new SQLiteConnection(ConnectionString)) {
            //透過建構式連接
            using (SQLiteCommand SQLiteCmd = new SQLiteCommand()) {
              SQLiteCmd.Connection = SQLiteConn;
              SQLiteConn.Open();
              SetSQLitePRAGMA(SQLiteCmd);
              StringBuilder UpdateStatement = new StringBuilder();
              UpdateStatement.Remove(0, UpdateStatement.Length);
              UpdateStatement.Append("UPDATE AccThirdClass" + AccStandard + " SET ThirdClassChineseName = @ThirdClassChineseName,Notes = @Notes ");
              UpdateStatement.Append("WHERE(ThirdClassID = @ThirdClassID) ");
              SQLiteCmd.CommandText = UpdateStatement.ToString();
              SQLiteCmd.Parameters.AddWithValue("@ThirdClassID", dr[0]);
              SQLiteCmd.Parameters.AddWithValue("@ThirdClassChineseName", dr[1]);
              SQLiteCmd.Parameters.AddWithValue("@Notes", dr[3]);
              SQLiteCmd.Parameters.AddWithValue("@oldThirdClassID", dr[0]);
              SQLiteCmd.ExecuteNonQuery();
              SQLiteConn.Close();
              return true;
            }
          }
        }
        catch (Exception ex) {
          SetErrorMsg(ex.Message.ToString());
          return false;
        }
      }
      else { return false; }
    }
    /// <summary>
    /// Fourth-level update; the notes come from dr[4], matching the layout that RunAddData_4 reads.
    /// </summary>
    public bool RunUpdate_4(DataRow dr) {
      if (dr != null) {
        try {
          using (SQLiteConnection SQLiteConn = new SQLiteConnection(ConnectionString)) {
            //透過建構式連接
            using (SQLiteCommand SQLiteCmd = new SQLiteCommand()) {
              SQLiteCmd.Connection = SQLiteConn;
              SQLiteConn.Open();
              SetSQLitePRAGMA(SQLiteCmd);
              StringBuilder UpdateStatement = new StringBuilder();
              UpdateStatement.Remove(0, UpdateStatement.Length);
              UpdateStatement.Append("UPDATE AccFourthClass" + AccStandard + " SET FourthClassChineseName = @FourthClassChineseName,Notes = @Notes ");
              UpdateStatement.Append("WHERE(FourthClassID = @FourthClassID) ");
              SQLiteCmd.CommandText = UpdateStatement.ToString();
              SQLiteCmd.Parameters.AddWithValue("@FourthClassID", dr[0]);
              SQLiteCmd.Parameters.AddWithValue("@FourthClassChineseName", dr[1]);
              SQLiteCmd.Parameters.AddWithValue("@Notes", dr[4]);
              SQLiteCmd.Parameters.AddWithValue("@oldFourthClassID", dr[0]);
              SQLiteCmd.ExecuteNonQuery();
              SQLiteConn.Close();
              return true;
            }
          }
        }
        catch (Exception ex) {
          SetErrorMsg(ex.Message.ToString());
          return false;
        }
      }
      else { return false; }
    }
    #endregion RunAddData/RunUpdateData/RunDeleteData

    #region Handle Exception
    /// <summary>
    /// Meets the base contract without any database work and always reports success.
    /// </summary>
    public override bool RunUpdateData(DataSet inDS) {
      return true;
    }
    /// <summary>
    /// Inserts into the third-level table using only the first row of the first table in inDS.
    /// inDS.Tables[0].Rows[0] is read outside the try, so an empty DataSet or table throws to the
    /// caller instead of being recorded.
    /// </summary>
    public override bool RunAddData(DataSet inDS) {
      DataRow dr = inDS.Tables[0].Rows[0];
      if (dr != null) {
        try {
          using (SQLiteConnection SQLiteConn = new SQLiteConnection(ConnectionString)) {
            //透過建構式連接
            using (SQLiteCommand SQLiteCmd = new SQLiteCommand()) {
              SQLiteCmd.Connection = SQLiteConn;
              SQLiteConn.Open();
              SetSQLitePRAGMA(SQLiteCmd);
              StringBuilder AddStatement = new StringBuilder();
              AddStatement.Remove(0, AddStatement.Length);
              // No column list is given, so the four values bind in the table's own column order.
              // The row layout differs from RunAddData_3: here dr[2] is the notes and dr[3] the
              // parent ID.
              AddStatement.Append("INSERT INTO  AccThirdClass" + AccStandard);
              AddStatement.Append(" VALUES (@ID, @ChineseName, @Notes,@MID) ");
              SQLiteCmd.CommandText = AddStatement.ToString();
              SQLiteCmd.Parameters.AddWithValue("@ID", dr[0]);
              SQLiteCmd.Parameters.AddWithValue("@ChineseName", dr[1]);
              SQLiteCmd.Parameters.AddWithValue("@Notes", dr[2]);
              SQLiteCmd.Parameters.AddWithValue("@MID", dr[3]);
              SQLiteCmd.ExecuteNonQuery();
              SQLiteConn.Close();
              return true;
            }
          }
        }
        catch (Exception ex) {
          SetErrorMsg(ex.Message);
          return false;
        }
      }
      else {
        return false;
      }
    }
    /// <summary>
    /// Deletes from the third-level table where column ID equals dr[0] of the first row. As in
    /// RunAddData, reading Rows[0] happens outside the try.
    /// </summary>
    public override bool RunDeleteData(DataSet inDS) {
      DataRow dr = inDS.Tables[0].Rows[0];
      if (dr != null) {
        try {
          using (SQLiteConnection SQLiteConn = new SQLiteConnection(ConnectionString)) {
            //透過建構式連接
            using (SQLiteCommand SQLiteCmd = new SQLiteCommand()) {
              SQLiteCmd.Connection = SQLiteConn;
              SQLiteConn.Open();
              SetSQLitePRAGMA(SQLiteCmd);
              StringBuilder AddStatement = new StringBuilder();
              AddStatement.Remove(0, AddStatement.Length);
              AddStatement.Append("DELETE FROM AccThirdClass" + AccStandard + " WHERE ID = @ID");
              SQLiteCmd.CommandText = AddStatement.ToString();
              SQLiteCmd.Parameters.AddWithValue("@ID", dr[0]);
              SQLiteCmd.ExecuteNonQuery();
              SQLiteConn.Close();
              return true;
            }
          }
        }
        catch (Exception ex) {
          SetErrorMsg(ex.Message);
          return false;
        }
      }
      else {
        return false;
      }
    }
    /// <summary>
    /// Always returns true without any database work.
    /// </summary>
    public override bool RunVoidData(DataSet inDS) {
      return true;
    }
    #endregion Handle Exception

    #region Message Method
    /// <summary>
    /// 設定Exception的Message訊息到_MessageList
    /// </summary>
    protected void SetErrorMsg(string messageText) {
      // Messages are appended with no separator, so failures "A" then "B" read back as "AB".
      _MessageList.Append(messageText);
    }
    /// <summary>
    /// 取得目前_MessageList中累積的訊息，
    /// 並視參數而決定是否清除_MessageList的所有資料
    /// </summary>
    /// <param name="reset">
    /// True：清除_MessageList的所有資料
    /// False：不清除_MessageList的所有資料
    /// </param>
    public string GetMessage(bool reset) {
      // The text is read before the buffer is cleared, so the returned string still holds
      // everything collected up to the reset.
      string rtn = _MessageList.ToString();
      if (reset) {
        _MessageList.Remove(0, _MessageList.Length);
      }
      return rtn;
    }
    #endregion Message Method

    /// <summary>
    /// Base-class overload; returns true for any value without running a query.
    /// </summary>
    public override bool CheckDuplicate(string xValue) {
      return true;
    }

    /// <summary>
    /// Counts third- or fourth-level rows whose ID equals Value and returns true when the count is
    /// 0, so true means the ID is not yet in use. Only ThirdTableName and FourthTableName select a
    /// query text. Example: Value "X1" with one existing matching row gives COUNT 1, so the method
    /// returns false.
    /// </summary>
    public bool CheckDuplicate(string TableName, string Value) {
      SQLiteConnection SQLiteConn = new SQLiteConnection(ConnectionString);
      SQLiteCommand SQLiteCmd = new SQLiteCommand();
      if (TableName == ThirdTableName) {
        SQLiteCmd.CommandText = "SELECT COUNT(*) FROM AccThirdClass" + AccStandard + " WHERE ThirdClassID = @Value";
      }
      else if (TableName == FourthTableName) {
        SQLiteCmd.CommandText = "SELECT COUNT(*) FROM AccFourthClass" + AccStandard + " WHERE FourthClassID = @Value";
      }
      SQLiteCmd.Connection = SQLiteConn;
      SQLiteCmd.Parameters.AddWithValue("@Value", Value);
      SQLiteConn.Open();
      // ExecuteScalar returns the COUNT as a boxed integer, and Convert.ToInt32 turns it into an
      // int for the comparison.
      bool Flag = Convert.ToInt32(SQLiteCmd.ExecuteScalar()) == 0;
      SQLiteConn.Close();
      return Flag;
    }
    /// <summary>
    /// Returns true when at least one fourth-level row has ThirdClassID equal to thirdid, meaning
    /// that third-level entry still has children; a count of 0 gives false.
    /// </summary>
    public bool CheckHasFourthClass(string thirdid) {
      SQLiteConnection SQLiteConn = new SQLiteConnection(ConnectionString);
      SQLiteCommand SQLiteCmd = new SQLiteCommand();
      SQLiteCmd.CommandText = "SELECT COUNT(*) FROM AccFourthClass" + AccStandard + " WHERE ThirdClassID = @Value";
      SQLiteCmd.Connection = SQLiteConn;
      SQLiteCmd.Parameters.AddWithValue("@Value", thirdid);
      SQLiteConn.Open();
      bool Flag = Convert.ToInt32(SQLiteCmd.ExecuteScalar()) > 0;
      SQLiteConn.Close();
      return Flag;
    }
    #endregion Method
  }
}
