/*
 * Reads the whole ReportHomologous table into a DataSet for the DALBase framework, storing it
 * under the table name "Reports". CreateDataSet opens its own connection, fills through an adapter
 * and closes the connection. Errors are not thrown: their messages go to SetErrorMsg, and the
 * caller still gets the DataSet, which may then hold no table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;

namespace ACCDAL
{
    /// <summary>
    /// reportHomologous
    /// </summary>
    public class HLP130 : ProcessDAL.DALBase
    {
        /// <summary>
        /// 建立DataSet
        /// </summary>
        /// <returns></returns>
        public override DataSet CreateDataSet()
        {
            DataSet outDS = new DataSet();
            StringBuilder sbSql = new StringBuilder();
            SQLiteConnection cnn = new SQLiteConnection(ConnectionString);
            sbSql.Remove(0, sbSql.Length);
            sbSql.Append("SELECT * FROM ReportHomologous ");
            try
            {
                cnn.Open();
                SQLiteDataAdapter ad = new SQLiteDataAdapter(sbSql.ToString(), cnn);
                // Fill names the table "Reports" rather than after the source table, so readers
                // must look it up by that name.
                ad.Fill(outDS, "Reports");
                ad.Dispose();
                cnn.Close();
            }
            catch (SQLiteException sqlEx)
            {
                // SQLite errors and all other errors take the same path: the message is recorded
                // and the DataSet built so far is returned below.
                SetErrorMsg(sqlEx.Message);
            }
            catch (Exception ex)
            {
                SetErrorMsg(ex.Message);
            }
            return outDS;
        }

        public override bool RunAddData(DataSet inDS)
        {
            return true;
        }

        public override bool RunDeleteData(DataSet inDS)
        {
            return true;
        }

        public override bool RunUpdateData(DataSet inDS)
        {
            return true;
        }

        public override bool RunVoidData(DataSet inDS)
        {
            return true;
        }

        public override bool CheckDuplicate(string xValue)
        {
            return true;
        }

    }
}
