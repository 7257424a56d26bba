/*
 * Lists cash-flow item mappings. Each AccCashItem row is joined to its item name in the AccItem
 * table of the book standard and to its type name in AccCashParameter. Rows are limited to those
 * whose Standard column equals AccStandard, ordered by type and then item, and filled into table
 * PRT200.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using ACCDAL.ProcessDAL;

namespace ACCDAL.PRT
{
    /// <summary>
    /// 現金流量表
    /// </summary>
    public class PRT200 : DataObject
    {

        /// <summary>
        /// CreateDataSet() 建立可用之 DataSet
        /// </summary>
        /// <returns>傳回 DataSet</returns>
        public DataSet CreateDataSet()
        {
            DataSet Table = new DataSet();
            SQLiteConnection conn = new SQLiteConnection(ConnectionString);
            StringBuilder strSql = new StringBuilder();
            try
            {
                strSql.Remove(0, strSql.Length);
                strSql.Append(" select AccCashItem.IType,AccCashParameter.ITypeName,AccCashItem.ItemID,ItemChineseName");
                strSql.Append(" from AccCashItem ");
                // Inner joins drop any mapping whose item or type has no matching row.
                strSql.Append(" inner join AccItem" + AccStandard + " on  AccItem" + AccStandard + ".ItemID = AccCashItem.ItemID  ");
                strSql.Append(" inner join AccCashParameter on AccCashParameter.IType=AccCashItem.IType");
                strSql.Append(" WHERE Standard=@Standard");
                strSql.Append(" order by AccCashItem.IType,AccCashItem.ItemID");

                SQLiteDataAdapter adpt = new SQLiteDataAdapter(strSql.ToString(), conn);
                // The same AccStandard text both picks the item table name and is bound as
                // @Standard.
                adpt.SelectCommand.Parameters.AddWithValue("@Standard", AccStandard);
                conn.Open();
                adpt.Fill(Table, "PRT200");

                adpt.Dispose();
                conn.Close();
            }
            catch (Exception Exp)
            {
                throw (Exp);
            }
            return Table;
        }
    }
}
