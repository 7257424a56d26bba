/*
 * Loads the Modules lookup table from the SQLite database into a new DataSet. CreateDataSet turns
 * the requested name into a query and a table name, fills the DataSet through an adapter on a
 * connection built from the inherited ConnectionString, and returns it; any failure is rethrown to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using RHTools; 

namespace ACCDAL
{
    public class CheckData:ProcessDAL.DataObject 
    {
        /// <summary>
        /// 建立 Dataset
        /// </summary>
        /// <param name="DataValue"></param>
        /// <returns></returns>
        public DataSet CreateDataSet(string DataValue) {
            DataSet outDS = new DataSet();
            StringBuilder sbSql = new StringBuilder();
            string TableName = "";
            try
            {
                sbSql.Remove(0, sbSql.Length);
                // Only "Modules" selects a query; the filled table is named after it and its rows
                // are ordered by ModuleID.
                if (DataValue == "Modules")
                {
                    TableName = "Modules";
                    sbSql.Append("Select ModuleID, ModuleName FROM Modules ORDER BY ModuleID");
                }

                using (SQLiteConnection cnn = new SQLiteConnection(ConnectionString))
                {
                    SQLiteDataAdapter ad = new SQLiteDataAdapter(sbSql.ToString(), cnn);
                    ad.Fill(outDS, TableName);
                    ad.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return outDS;
        }
    }
}
