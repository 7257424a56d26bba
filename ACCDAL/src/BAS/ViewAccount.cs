using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SQLite;
using ACCDAL.ProcessDAL;

namespace ACCDAL.BAS
{
    public class ViewAccount : DALBase
    {
        /// <summary>
        /// Create DataSet
        /// </summary>
        /// <returns></returns>
        public override DataSet CreateDataSet()
        {
            // Lists every account-item detail row with its item and department names. Inner joins
            // drop detail rows whose DepNo or ItemID has no match. The unsuffixed AccItem table is
            // read, not one chosen by AccStandard.
            DataSet ds = new DataSet();
            SQLiteConnection myconn = new SQLiteConnection(ConnectionString);

            StringBuilder sb = new StringBuilder();
            sb.Remove(0, sb.Length);
            
            sb.Append("SELECT AccItemDetail.ItemID,ItemChineseName,AccItemDetail.DepNo,DepName,AccItemDetail.DBalance,AccItemDetail.CBalance,AccItemDetail.Notes");
            sb.Append(" FROM AccItemDetail");
            sb.Append(" INNER JOIN Department ON AccItemDetail.DepNo = Department.DepNo");
            sb.Append(" INNER JOIN AccItem ON AccItemDetail.ItemID = AccItem.ItemID");

            SQLiteDataAdapter sda = new SQLiteDataAdapter(sb.ToString(), myconn);
            // Fill leaves an already open connection open, so the Close below is required.
            myconn.Open();
            sda.Fill(ds, "ViewAccount");
            sda.Dispose();

            myconn.Close();

            return ds;
        }

        /// <summary>
        /// Add a Data To Table
        /// </summary>
        /// <param name="inDS">DataSet</param>
        /// <returns>bool</returns>
        public override bool RunAddData(DataSet inDS)
        {
            // The write operations do nothing and report success.
            return true;
        }

        /// <summary>
        /// Delete a Data to Table
        /// </summary>
        /// <param name="inDS">DataSet</param>
        /// <returns>bool</returns>
        public override bool RunDeleteData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// Update a data to Table
        /// </summary>
        /// <param name="inDS">DataSet</param>
        /// <returns>bool</returns>
        public override bool RunUpdateData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// 作廢
        /// </summary>
        /// <param name="inDS">DataSet</param>
        /// <returns>bool</returns>
        public override bool RunVoidData(DataSet inDS)
        {
            return true;
        }

        /// <summary>
        /// Check Duplicate 
        /// </summary>
        /// <returns>bool</returns>
        public override bool CheckDuplicate(string xValue)
        {
            // Always true, which callers treat as "no duplicate".
            return true;
        }
    }
}
