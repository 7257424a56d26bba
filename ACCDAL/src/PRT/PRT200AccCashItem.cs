/*
 * Loads and saves the cash-flow adjustment rows of the current accounting standard. CreateDataSet
 * left-joins AccCashItemAdjust to the standard's own item table to add each item's Chinese name
 * and an inflow or outflow label, and fills a table named PRT200Add. RunUpdateData expects a
 * DataSet holding a table of that same name. It deletes every stored row of the standard and
 * inserts each row of the table again, so a caller loads, edits and saves the same DataSet.
 */
using ACCBLL;
using ACCDAL.ProcessDAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace ACCDAL.PRT
{
	public class PRT200AccCashItem : DataObject
	{
		/// <summary>
		/// 建立查詢結果DATASET
		/// <returns>Dataset</returns>
		public DataSet CreateDataSet()
		{
			DataSet result = new DataSet();
            SQLiteConnection SQLconnection = new SQLiteConnection(ConnectionString);
            StringBuilder strSql = new StringBuilder();

            try
            {

                strSql.Remove(0, strSql.Length);
                strSql.Append("select AccCashItemAdjust.ItemID,ItemChineseName,TotalCash, AccCashItemAdjust.IsIncrease,");
                // An IsIncrease of 0 is labelled as outflow; any other value, including null,
                // falls to the else branch and is labelled inflow.
                strSql.Append(" (case when  AccCashItemAdjust.IsIncrease = 0 then '現金流出' else '現金流入'  end) as IsIncreaseName,Standard ");
                strSql.Append(" from AccCashItemAdjust");
                // The item table name is built from AccStandard, so a standard of IFRS joins
                // AccItemIFRS; because of the left join, an adjustment whose ItemID has no item
                // row still appears, with a null ItemChineseName.
                strSql.Append(" LEFT  OUTER JOIN AccItem" + AccStandard + " ON AccItem" + AccStandard + ".ItemID = AccCashItemAdjust.ItemID ");
                strSql.Append(" Where Standard=@Standard");
                strSql.Append(" order by AccCashItemAdjust.ItemID ");

                SQLiteDataAdapter ada = new SQLiteDataAdapter(strSql.ToString(), SQLconnection);
                ada.SelectCommand.Parameters.AddWithValue("@Standard", AccStandard);
                SQLconnection.Open();
                ada.Fill(result, "PRT200Add");
                ada.Dispose();
                SQLconnection.Close();
            }
            catch (System.Data.SqlClient.SqlException SQLex)
            {
                throw SQLex;
            }

			return result;
		}

        public bool RunUpdateData(DataSet ds)
        {
            bool blResult = false;

            try
            {

                using (SQLiteConnection SQLconnection = new SQLiteConnection(ConnectionString))
                {
                    using (SQLiteCommand SQLcom = new SQLiteCommand())
                    {
                        SQLcom.Connection = SQLconnection;
                        SQLconnection.Open();

                        SetSQLitePRAGMA(SQLcom);
                        SQLiteTransaction trans = SQLconnection.BeginTransaction();
                        SQLcom.Transaction = trans;
                        StringBuilder strSql = new StringBuilder();
                        // All rows for the standard are replaced in one transaction,
                        // so if an insert throws, the delete and the earlier inserts are not kept.
                        strSql.Append("DELETE from AccCashItemAdjust where Standard=@Standard");
                        SQLcom.CommandText = strSql.ToString();
                        SQLcom.Parameters.AddWithValue("@Standard", AccStandard);
                        SQLcom.ExecuteNonQuery();
                        // The table must be named PRT200Add, as CreateDataSet names it; if it has
                        // no rows, the commit leaves the standard with no adjustments at all.
                        foreach (DataRow dr in ds.Tables["PRT200Add"].Rows)
                        {

                            strSql.Remove(0, strSql.Length);
                            strSql.Append("Insert Into AccCashItemAdjust(ItemID,TotalCash,IsIncrease,Standard) values(@ItemID,@TotalCash,@IsIncrease,@Standard) ");
                            SQLcom.CommandText = strSql.ToString();
                            SQLcom.Parameters.Clear();
                            // Values go in as strings, so a DBNull ItemID or TotalCash is stored
                            // as an empty string.
                            SQLcom.Parameters.AddWithValue("@ItemID", dr["ItemID"].ToString());
                            SQLcom.Parameters.AddWithValue("@TotalCash", dr["TotalCash"].ToString());
                            // A DBNull IsIncrease makes Convert.ToBoolean throw, which ends the
                            // save before the commit.
                            SQLcom.Parameters.AddWithValue("@IsIncrease", Convert.ToBoolean(dr["IsIncrease"]));
                            // Standard comes from each row, not from AccStandard as in the delete,
                            // so a new row must have its Standard filled in to be found by the
                            // next load.
                            SQLcom.Parameters.AddWithValue("@Standard", dr["Standard"].ToString());
                            SQLcom.ExecuteNonQuery();

                        }
                        trans.Commit();
                        SQLconnection.Close();
                        blResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                blResult = false;
                throw ex;
            }

            return blResult;
        }


        string mstrBegDate = Parser.MinDateYear.ToString() + "/1/1";
        string mstrEndDate = Parser.MaxDateYear.ToString() + "/12/31";
	}
}
