/*
 * Gives voucher-conversion data classes a shared base. It keeps the TrunVouConnection that
 * identifies the external source database and exposes that source's connection string. It shows
 * information boxes and reads back, from the local SQLite TrunVou table, the source documents
 * already converted for that source. Derived classes read source rows through
 * TrunVouConnectionString and compare them with GetTrunVouData so that documents are not converted
 * twice.
 */
using System.Data.SQLite;
using System.Data;
using System;
using System.Text;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCDAL.ProcessDAL;
using ACCBLL;
using System.Linq;

namespace ACCDAL.VOU
{
    //切轉程式
    public abstract class TrunVouBase : DALBase
    {
        #region 屬性

        /// <summary>
        /// 切轉資料庫連線資訊
        /// </summary>
        protected TrunVouConnection Conn { get; set; }

        /// <summary>
        /// Connection string of the external source database held in Conn. It is kept apart from
        /// the inherited ConnectionString, which GetTrunVouData and RunAddData use for the local
        /// SQLite store.
        /// </summary>
        protected string TrunVouConnectionString
        {
            get { return Conn.ConnectionString; }
        }

        #endregion 屬性

        public TrunVouBase(TrunVouConnection conn)
        {
            Conn = conn;
        }

        /// <summary>
        /// 顯示提示訊息
        /// </summary>
        protected void InfoMessage(string message)
        {
            IFMessage.Show(message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
        }


        /// <summary>
        /// 查詢已轉入之外系統單據
        /// </summary>
        /// <param name="trunType"></param>
        /// <returns></returns>
        public DataTable GetTrunVouData(string trunType)
        {
            DataSet trunVouDatas = new DataSet();
            SQLiteConnection sqlConn = new SQLiteConnection(ConnectionString);
            SQLiteCommand comm;
            SQLiteDataAdapter da = new SQLiteDataAdapter();
            StringBuilder sqlTxt = new StringBuilder();
            string tableName = "";

            try
            {
                sqlConn.Open();
                sqlTxt.Remove(0, sqlTxt.Length);
                sqlTxt.Append("SELECT * FROM TrunVou ");
                // Rows are matched on the full source identity from Conn (host, instance, database
                // and product type) plus the conversion type. Records from another source database
                // or another type therefore never count as converted here.
                sqlTxt.Append("WHERE Host=@Host AND InstanceName=@InstanceName AND DBName=@DBName ");
                sqlTxt.Append("AND ProductType=@ProductType AND TrunType=@TrunType ");

                comm = new SQLiteCommand(sqlTxt.ToString(), sqlConn);
                comm.Parameters.Clear();
                comm.Parameters.AddWithValue("@Host", Conn.Host);
                comm.Parameters.AddWithValue("@InstanceName", Conn.InstanceName);
                comm.Parameters.AddWithValue("@DBName", Conn.DBName);
                comm.Parameters.AddWithValue("@ProductType", Conn.ProductType);
                comm.Parameters.AddWithValue("@TrunType", trunType);
                comm.ExecuteNonQuery();

                tableName = "TrunVouData";
                da.SelectCommand = comm;
                da.Fill(trunVouDatas, tableName);
            }
            catch (Exception ex) { throw ex; }
            sqlConn.Close();

            // Returns the table that Fill created under tableName. It holds every TrunVou row for
            // this source and type, with no date filtering.
            return trunVouDatas.Tables["TrunVouData"];
        }

    }
}
