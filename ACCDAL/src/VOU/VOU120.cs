using System;
using System.Data;
using System.Data.SqlClient;
using ACCBLL;
using ACCDAL.ProcessDAL;
using System.Windows.Forms;
using System.Text;
using com.jalroNex.IFComponents;
using com.jalroNex.IFComponents.IFMessageBox;
using System.Data.SQLite;

namespace ACCDAL.VOU
{
    /// <summary>
    /// 功能描述： 傳票複核作業
    /// </summary>
    public class VOU120 : DALBase
    {
        DataSet myDataSet = new DataSet();
        private String mStrBegID = "";
        /// <summary>
        /// Starts as a single char 255, so until EndID is set the upper bound passes any ID made of
        /// lower characters.
        /// </summary>
        private String mStrEndID = Convert.ToChar(255).ToString();
        private String mstrBegDate = Parser.MinDateYear.ToString() + "/1/1";
        private String mstrEndDate = Parser.MaxDateYear.ToString() + "/12/31";
        SQLiteDataAdapter mySda;
        Utility objUti = new Utility();

        //singleton pattern
        private static VOU120 myProfile;
        /// <summary>
        /// All callers share this one instance, so filter values set by one caller stay in place
        /// for the next until set again.
        /// </summary>
        public static VOU120 GetProfile()
        {
            if (myProfile == null)
            {
                myProfile = new VOU120();
            }
            return myProfile;
        }

        public String BegID
        {
            set
            {
                mStrBegID = value;
            }
        }

        public String EndID
        {
            set
            {
                mStrEndID = value + Convert.ToChar(255);
            }
        }

        public String BegDate
        {
            set
            {
                // A date the Parser rejects is reported in a dialog, not thrown, and the query
                // then runs with whatever mstrBegDate holds.
                if (!Parser.ParseStringToMinDateString(value, ref mstrBegDate))
                {
                    IFMessage.Show(Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
        }
        public String EndDate
        {
            set
            {
                if (!Parser.ParseStringToMaxDateString(value, ref mstrEndDate))
                {
                    IFMessage.Show(Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
        }


        /// <summary>
        /// Lists non-void vouchers with Status '2' in the ID and date range, ordered by VoucherID.
        /// UpdateData below moves them back to '1', the reverse of VOU110.
        /// </summary>
        public override DataSet CreateDataSet()
        {
            DataSet myDataSet = new DataSet();
            SQLiteConnection cnDB = new SQLiteConnection(ConnectionString);
            SQLiteCommand cmdSelect;
            StringBuilder strSelect = new StringBuilder();
            strSelect.Remove(0, strSelect.Length);
            try
            {
                strSelect.Remove(0, strSelect.Length);
                strSelect.Append(" SELECT AccVoucher" + AccStandard + ".*, AccUsers.UserName, ");
                strSelect.Append(" case VoucherType ");
                strSelect.Append("  when '1' then '現金收入' ");
                strSelect.Append("  when '2' then '現金支出' ");
                strSelect.Append("  when '3' then '轉帳傳票' end as Type ");
                strSelect.Append(" FROM AccVoucher" + AccStandard);
                // The LEFT join keeps vouchers whose SysUser has no AccUsers row; UserName is then
                // null.
                strSelect.Append(" LEFT  OUTER JOIN AccUsers ON AccVoucher" + AccStandard + ".SysUser = AccUsers.UserID  ");
                // An empty ID bound switches that side of the ID filter off.
                strSelect.Append(" WHERE (VoucherID >=@BegID OR @BegID ='') And (VoucherID <=@EndID OR @EndID ='')");
                strSelect.Append(" AND (VoucherDate >=@BegDate OR @BegDate ='' )  And (VoucherDate <=@EndDate OR @EndDate ='') ");
                strSelect.Append(" AND Status = '2'");
                strSelect.Append(" AND IsVoid = '0'");
                strSelect.Append(" Order By VoucherID");


                cmdSelect = new SQLiteCommand(strSelect.ToString(), cnDB);

                mySda = new SQLiteDataAdapter();
                mySda.SelectCommand = cmdSelect;

                mySda.SelectCommand.Parameters.AddWithValue("@BegID", this.mStrBegID);
                mySda.SelectCommand.Parameters.AddWithValue("@EndID", this.mStrEndID);

                mySda.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(this.mstrBegDate));
                mySda.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(this.mstrEndDate));

                cnDB.Open();

                mySda.Fill(myDataSet, "AccVoucher");
                mySda.Dispose();
                cnDB.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return myDataSet;
        }

        /// <summary>
        /// Sets Status to '1' and overwrites AppUser and AppDate with the current user and time, so
        /// the reversal replaces the stamp left by the review. An ID that matches no voucher
        /// changes nothing and raises no error.
        /// </summary>
        public void UpdateData(String ID)
        {
            try
            {
                DateTime dtCur = DateTime.Now;
                using (SQLiteConnection cnDB = new SQLiteConnection(this.ConnectionString))
                {
                    using (SQLiteCommand cmdSQLite = new SQLiteCommand())
                    {
                        cmdSQLite.Connection = cnDB;
                        cnDB.Open();

                        SetSQLitePRAGMA(cmdSQLite);

                        cmdSQLite.CommandText = "UPDATE AccVoucher" + AccStandard + " Set Status = @Status,AppUser = @User,AppDate = @Date ";
                        cmdSQLite.CommandText += " where VoucherID = @VoucherID; ";

                        cmdSQLite.Parameters.AddWithValue("@User", WinAppHelper.GetCurrentUserNo);
                        cmdSQLite.Parameters.AddWithValue("@Date", dtCur);
                        cmdSQLite.Parameters.AddWithValue("@Status", "1");
                        cmdSQLite.Parameters.AddWithValue("@VoucherID", ID);

                        cmdSQLite.ExecuteNonQuery();

                        cnDB.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override bool RunDeleteData(DataSet inDS)
        {

            return true;
        }

        public override bool RunAddData(DataSet inDS)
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

        public override bool CheckDuplicate(String xValue)
        {
            return objUti.RunCheckDuplicate("AccVoucher", xValue);
        }
    }
}
