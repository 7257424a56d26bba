/*
 * Keeps the list of accounts assigned to each cash-flow statement category for the current
 * accounting standard. CreateDataSet reads the saved assignments from AccCashItem. When none are
 * saved, it builds a fixed default list for GAAP, EAS or IFRS. It then loads every category from
 * AccCashParameter and ties the two tables together through CreateDataMultiRelation on the pair
 * IType and ITypeName. RunUpdateData writes a table of the same name back: in one transaction it
 * deletes the standard's assignments and inserts each row again, and when asked it first creates
 * any account missing from the standard's item table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;

using ACCDAL.ProcessDAL;

namespace ACCDAL.PRT
{
    public class PRT200Dlg : DataObject
    {
        /// <summary>
        /// 建立查詢結果DATASET
        /// <returns>Dataset</returns>
        public DataSet CreateDataSet()
        {
            DataSet result = new DataSet();
            DataTable TempTable = new DataTable();
            SQLiteConnection SQLconnection = new SQLiteConnection(ConnectionString);
            StringBuilder strSql = new StringBuilder();

            try
            {

                strSql.Remove(0, strSql.Length);
                // The inner joins drop any saved assignment whose ItemID has no row in the
                // standard's item table or whose IType has no category, so such rows never reach
                // the dialog.
                strSql.Append(" SELECT AccCashItem.ItemID,ItemChineseName,Notes,AccCashParameter.IType,ITypeName");
                strSql.Append(" FROM AccCashItem");
                strSql.Append(" inner join AccItem" + AccStandard + " on  AccItem" + AccStandard + ".ItemID = AccCashItem.ItemID ");
                strSql.Append(" inner join AccCashParameter on  AccCashParameter.IType = AccCashItem.IType");
                // Item IDs starting with 111 are left out, or those starting with 1101 when the
                // standard is IFRS; for example, 111101 is kept under IFRS because its first four
                // characters are 1111.
                if (AccStandard != "IFRS") { strSql.Append(" where substring(AccCashItem.ItemID,1,3)<>'111'"); }
                else { strSql.Append(" where substring(AccCashItem.ItemID,1,4)<>'1101'"); }
                strSql.Append(" AND Standard=@Standard");
                SQLiteDataAdapter ada = new SQLiteDataAdapter(strSql.ToString(), SQLconnection);
                ada.SelectCommand.Parameters.AddWithValue("@Standard", AccStandard);
                SQLconnection.Open();
                ada.Fill(result, "PRT200Dlg");

                #region 查詢現金流量表預設項目
                // Defaults are used only when the standard has no saved assignment at all; they
                // exist only in the returned DataSet and reach the database only if RunUpdateData
                // is later called with them.
                if (result.Tables["PRT200Dlg"].Rows.Count <= 0)
                {
                    // The temporary table only stages the defaults; its rows are copied column by
                    // column into PRT200Dlg below, where Notes stays DBNull.
                    TempTable.Columns.Add(new DataColumn("IType", typeof(string)));//現金流量表類型
                    TempTable.Columns.Add(new DataColumn("ITypeName", typeof(string)));//現金流量表類型名稱
                    TempTable.Columns.Add(new DataColumn("ItemID", typeof(string)));//科目代號
                    TempTable.Columns.Add(new DataColumn("ItemChineseName", typeof(string)));//科目名稱

                    // An AccStandard other than GAAP, EAS or IFRS matches no case, so PRT200Dlg
                    // stays empty.
                    switch (AccStandard)
                    {
                        // Within each list the same account may appear under two categories, such
                        // as 7111 under IType 11 and 13, so an ItemID is not unique in PRT200Dlg.
                        case ("GAAP"):
                            TempTable.Rows.Add("11", "收益費損項目", "6167", "呆帳損失");
                            TempTable.Rows.Add("11", "收益費損項目", "6168", "折舊");
                            TempTable.Rows.Add("11", "收益費損項目", "7111", "利息收入");
                            TempTable.Rows.Add("11", "收益費損項目", "7511", "利息費用");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "1131", "應收票據");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "1141", "應收帳款");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "1211", "商品存貨");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "1261", "預付貨款");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "2131", "應付票據");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "2141", "應付帳款");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "2261", "預收貨款");
                            TempTable.Rows.Add("13", "收取之利息", "7111", "利息收入");
                            TempTable.Rows.Add("14", "支付之利息", "7511", "利息費用");
                            TempTable.Rows.Add("15", "支付之所得稅", "8111", "所得稅費用（或利益）");
                            TempTable.Rows.Add("2", "投資活動之現金流量", "1411", "土地");
                            TempTable.Rows.Add("2", "投資活動之現金流量", "1431", "房屋及建築");
                            TempTable.Rows.Add("2", "投資活動之現金流量", "1441", "機（器）具");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "2112", "銀行借款");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "2114", "短期借款－業主");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "2115", "短期借款－員工");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "2117", "短期借款－關係人");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "2118", "短期借款－其他");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "2311", "應付公司債");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "3111", "普通股股本");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "3112", "特別股股本");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "3211", "資本公積－普通股股票溢價");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "3212", "資本公積－特別股股票溢價");
                            break;

                        case ("EAS"):
                            TempTable.Rows.Add("11", "收益費損項目", "6124", "呆帳損失");
                            TempTable.Rows.Add("11", "收益費損項目", "6125", "折舊");
                            TempTable.Rows.Add("11", "收益費損項目", "7111", "利息收入");
                            TempTable.Rows.Add("11", "收益費損項目", "7151", "利息費用");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "1181", "應收票據");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "1191", "應收帳款");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "1231", "商品存貨");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "1266", "預付貨款");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "2161", "應付票據");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "2171", "應付帳款");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "2221", "預收貨款");
                            TempTable.Rows.Add("13", "收取之利息", "7111", "利息收入");
                            TempTable.Rows.Add("14", "支付之利息", "7151", "利息費用");
                            TempTable.Rows.Add("15", "支付之所得稅", "8211", "所得稅費用（或利益）");
                            TempTable.Rows.Add("2", "投資活動之現金流量", "1401", "土地－成本");
                            TempTable.Rows.Add("2", "投資活動之現金流量", "1421", "房屋及建築－成本");
                            TempTable.Rows.Add("2", "投資活動之現金流量", "1431", "機器設備－成本");
                            TempTable.Rows.Add("2", "投資活動之現金流量", "1441", "辦公設備－成本");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "2112", "銀行借款");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "2113", "短期借款－業主");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "2114", "短期借款－員工");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "2115", "短期借款－關係人");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "2116", "短期借款－其他");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "2341", "應付公司債");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "3111", "普通股股本");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "3112", "特別股股本");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "3211", "資本公積－普通股股票溢價");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "3212", "資本公積－特別股股票溢價");
                            break;

                        // The IFRS defaults use six-character account IDs, while the GAAP and EAS
                        // defaults use four; RunUpdateData relies on the same split when it takes
                        // the fourth-class prefix.
                        case ("IFRS"):
                            TempTable.Rows.Add("11", "收益費損項目", "520114", "呆帳損失");
                            TempTable.Rows.Add("11", "收益費損項目", "520115", "折舊");
                            TempTable.Rows.Add("11", "收益費損項目", "499804", "利息收入");
                            TempTable.Rows.Add("11", "收益費損項目", "590101", "利息費用");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "110501", "應收票據");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "110504", "應收帳款");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "110801", "商品存貨");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "111101", "預付貨款");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "210501", "應付票據");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "210502", "應付帳款");
                            TempTable.Rows.Add("12", "與營業活動相關之流動資產 / 負債變動", "210801", "預收貨款");
                            TempTable.Rows.Add("13", "收取之利息", "499804", "利息收入");
                            TempTable.Rows.Add("14", "支付之利息", "590101", "利息費用");
                            TempTable.Rows.Add("15", "支付之所得稅", "650101", "所得稅費用（利益）");
                            TempTable.Rows.Add("2", "投資活動之現金流量", "140101", "土地");
                            TempTable.Rows.Add("2", "投資活動之現金流量", "140301", "房屋及建築");
                            TempTable.Rows.Add("2", "投資活動之現金流量", "140401", "機器設備");
                            TempTable.Rows.Add("2", "投資活動之現金流量", "140601", "辦公設備");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "210102", "短期借款");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "240101", "應付公司債券");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "310101", "普通股股本");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "310102", "特別股股本");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "320101", "資本公積－普通股股票溢價");
                            TempTable.Rows.Add("3", "籌資活動之現金流量", "320102", "資本公積－特別股股票溢價");
                            break;
                    }

                    // The ITypeName text copied here must equal the category name stored in
                    // AccCashParameter for the same IType, or the constraint added later will
                    // reject the row.
                    foreach (DataRow dr in TempTable.Rows)
                    {
                        DataRow newRow;
                        newRow = result.Tables["PRT200Dlg"].NewRow();
                        newRow["IType"] = dr["IType"];
                        newRow["ITypeName"] = dr["ITypeName"];
                        newRow["ItemID"] = dr["ItemID"];
                        newRow["ItemChineseName"] = dr["ItemChineseName"];
                        result.Tables["PRT200Dlg"].Rows.Add(newRow);
                    }
                }
                #endregion

                strSql.Remove(0, strSql.Length);
                // Every category is loaded, including ones with no assigned account, so each
                // appears as a master row.
                strSql.Append("select * FROM AccCashParameter order by IType");
                SQLiteDataAdapter ada1 = new SQLiteDataAdapter(strSql.ToString(), SQLconnection);
                ada1.Fill(result, "PRT200CashParameter");
                ada1.Dispose();
                SQLconnection.Close();

                DataTable MasterTable = result.Tables["PRT200CashParameter"];
                DataTable DetailTable = result.Tables["PRT200Dlg"];
                string PKName1 = "IType";
                string PKName2 = "ITypeName";
                string RelationName = "MasterDetail";
                // The relation is built only after both tables are filled, so the constraint is
                // checked against every loaded and default row at once.
                DataRelation relation = CreateDataMultiRelation(MasterTable, DetailTable, PKName1, PKName2, RelationName);
                result.Relations.Add(relation);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        #region 建立Relations
        /// <summary>
        /// Links a master and detail table on two column pairs, each named the same in both tables.
        /// It adds a ForeignKeyConstraint to the detail table itself and returns a DataRelation
        /// built without constraints, so only one constraint exists and the caller must still add
        /// the returned relation to the DataSet. Adding the constraint requires the master column
        /// pair to be unique and every detail pair to match a master row. Any failure, including a
        /// missing column, is rethrown with its message prefixed by CreateDataRelationError.
        /// </summary>
        public DataRelation CreateDataMultiRelation(DataTable MasterTable, DataTable DetailTable, string PKName1, string PKName2, string RelationName)
        {
            DataColumn MasterColumn1;
            DataColumn DetailColumn1;
            DataColumn MasterColumn2;
            DataColumn DetailColumn2;
            DataRelation relation;

            try
            {
                MasterColumn1 = MasterTable.Columns[PKName1];
                DetailColumn1 = DetailTable.Columns[PKName1];
                MasterColumn2 = MasterTable.Columns[PKName2];
                DetailColumn2 = DetailTable.Columns[PKName2];
                ForeignKeyConstraint keyConstraint
                    = new ForeignKeyConstraint(RelationName, new DataColumn[] { MasterColumn1, MasterColumn2 }, new DataColumn[] { DetailColumn1, DetailColumn2 });
                DetailTable.Constraints.Add(keyConstraint);
                // With AcceptRejectRule.None, AcceptChanges or RejectChanges on a master row does
                // not cascade to its detail rows. Deleting a master row deletes its details, and
                // changing its IType or ITypeName rewrites theirs.
                keyConstraint.AcceptRejectRule = AcceptRejectRule.None;
                keyConstraint.DeleteRule = Rule.Cascade;
                keyConstraint.UpdateRule = Rule.Cascade;
                // Passing false stops the relation from creating a second constraint on the same
                // columns.
                relation = new DataRelation(RelationName
                   , new DataColumn[] { MasterColumn1, MasterColumn2 },
                   new DataColumn[] { DetailColumn1, DetailColumn2 }, false);

            }
            catch (Exception ex)
            {
                throw (new Exception("CreateDataRelationError : " + ex.Message));
            }
            return relation;
        }
        #endregion
        /// <summary>
        /// Saves the PRT200Dlg table as the full set of assignments for AccStandard, the same table
        /// name CreateDataSet fills. When addnewitem is true, an ItemID not yet in the standard's
        /// item table is created first, so a default list can be saved before its accounts exist.
        /// Any exception rolls back the deletes and inserts together and is rethrown.
        /// </summary>
        public bool RunUpdateData(DataSet ds, bool addnewitem)
        {
            bool blResult = false;

            using (SQLiteConnection SQLconnection = new SQLiteConnection(ConnectionString))
            {
                using (SQLiteCommand SQLcom = new SQLiteCommand())
                {
                    SQLcom.Connection = SQLconnection;
                    SQLconnection.Open();

                    #region 資料庫參數調整
                    // SetSQLitePRAGMA runs on the opened connection before BeginTransaction,
                    // through the same command object used for every later statement.
                    SetSQLitePRAGMA(SQLcom);
                    #endregion

                    #region SQLTransaction
                    using (SQLiteTransaction trans = SQLconnection.BeginTransaction())
                    {
                        SQLcom.Transaction = trans;

                        try
                        {

                            StringBuilder strSql = new StringBuilder();

                            strSql.Remove(0, strSql.Length);
                            strSql.Append(" DELETE FROM AccCashItem WHERE Standard=@Standard");
                            SQLcom.CommandText = strSql.ToString();

                            // The command is reused for every statement in the loop, so each
                            // statement clears the previous parameters before adding its own.
                            SQLcom.Parameters.Clear();
                            SQLcom.Parameters.AddWithValue("@Standard", AccStandard);

                            SQLcom.ExecuteNonQuery();

                            foreach (DataRow dr in ds.Tables["PRT200Dlg"].Rows)
                            {
                                //Add  new item
                                if (addnewitem)
                                {
                                    //判斷有無項目中會有重複的
                                    strSql.Remove(0, strSql.Length);
                                    // The check runs inside the same transaction, so an account
                                    // inserted for an earlier row is already counted; for example,
                                    // 7111 listed under both IType 11 and 13 is created once, then
                                    // found on its second row.
                                    strSql.Append("Select COUNT(*) From AccItem" + AccStandard + " where ItemID = @ItemID ");
                                    SQLcom.CommandText = strSql.ToString();
                                    SQLcom.Parameters.Clear();
                                    SQLcom.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                                    if (Convert.ToInt32(SQLcom.ExecuteScalar()) <= 0)
                                    {
                                        // The fourth-class ID is the first six characters of the
                                        // ItemID under IFRS and the first four otherwise; for
                                        // example, ItemID 11050101 under IFRS gives 110501. An
                                        // ItemID shorter than that makes Substring throw and rolls
                                        // back the whole save.
                                        int icode = AccStandard == "IFRS" ? 6 : 4;
                                        strSql.Remove(0, strSql.Length);
                                        strSql.Append(" SELECT SysDC FROM AccFourthClass" + AccStandard + " WHERE FourthClassID=@FourthClassID");
                                        SQLcom.CommandText = strSql.ToString();
                                        SQLcom.Parameters.Clear();
                                        SQLcom.Parameters.AddWithValue("@FourthClassID", dr["ItemID"].ToString().Substring(0, icode));
                                        // If no fourth-class row matches, ExecuteScalar returns
                                        // null and Convert.ToBoolean gives false, so the new
                                        // account gets CusDC false; a null SysDC value would throw
                                        // instead.
                                        bool CustDC = Convert.ToBoolean(SQLcom.ExecuteScalar());
                                        strSql.Remove(0, strSql.Length);
                                        strSql.Append(" INSERT INTO AccItem" + AccStandard + " (ItemID, ItemChineseName,FourthClassID,AccTorF,DBalance,CBalance,CusDC) ");
                                        strSql.Append(" Values(@ItemID, @ItemChineseName,@FourthClassID,@AccTorF,@DBalance,@CBalance,@CusDC)");
                                        SQLcom.CommandText = strSql.ToString();
                                        SQLcom.Parameters.Clear();
                                        SQLcom.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                                        SQLcom.Parameters.AddWithValue("@ItemChineseName", dr["ItemChineseName"]);
                                        SQLcom.Parameters.AddWithValue("@FourthClassID", dr["ItemID"].ToString().Substring(0, icode));
                                        // A created account gets AccTorF true, zero DBalance and
                                        // CBalance, and the CusDC copied from its fourth class's
                                        // SysDC.
                                        SQLcom.Parameters.AddWithValue("@AccTorF", true);
                                        SQLcom.Parameters.AddWithValue("@DBalance", 0);
                                        SQLcom.Parameters.AddWithValue("@CBalance", 0);
                                        SQLcom.Parameters.AddWithValue("@CusDC", CustDC);
                                        SQLcom.ExecuteNonQuery();
                                    }
                                }
                                strSql.Remove(0, strSql.Length);
                                strSql.Append(" INSERT INTO AccCashItem (ItemID,IType,Standard)VALUES(@ItemID,@IType,@Standard)");
                                SQLcom.CommandText = strSql.ToString();

                                SQLcom.Parameters.Clear();
                                SQLcom.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
                                SQLcom.Parameters.AddWithValue("@IType", dr["IType"]);
                                // Standard is always taken from AccStandard, not from the row,
                                // matching the delete above.
                                SQLcom.Parameters.AddWithValue("@Standard", AccStandard);
                                SQLcom.ExecuteNonQuery();

                            }
                            // Nothing is kept until this commit, so a failure on any row leaves
                            // the previous assignments untouched.
                            trans.Commit();
                            blResult = true;
                        }
                        catch (Exception ex)
                        {
                            blResult = false;
                            trans.Rollback();
                            throw ex;
                        }

                        finally
                        {
                            trans.Dispose();
                            SQLcom.Dispose();
                            SQLconnection.Dispose();
                        }
                    }
                    #endregion SQLTransaction
                }

                
            }

            return blResult;
        }

    }
}
