using System;
using System.Data;
using System.Data.SQLite;
using ACCBLL;
using ACCDAL.ProcessDAL;
using System.Windows.Forms;
using System.Text;
using com.jalroNex.IFComponents;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCDAL.VOU
{
    /// <summary>
    ///功能描述：  傳票列印
    /// </summary>
    public class VOU100 : DALBase
    {
        #region 成員

        private String MasterTableName = "VOU100Master";
        private String DetailTableName = "VOU100Detail";
        private String mStrBegID = "";
        /// <summary>
        /// Starts as a single char 255, so until EndID is set the upper bound passes any ID made of
        /// lower characters.
        /// </summary>
        private String mStrEndID = Convert.ToChar(255).ToString();
        private String mstrBegDate = Parser.MinDateYear.ToString() + "/1/1";
        private String mstrEndDate = Parser.MaxDateYear.ToString() + "/12/31";
        /// <summary>
        /// Empty means every voucher type.
        /// </summary>
        private String mStrType = "";

        private SQLiteDataAdapter sdaMaster;
        private SQLiteDataAdapter sdaDetail;
        Utility objUti = new Utility();

        /// <summary>
        /// 單件模式
        /// </summary>
        private static VOU100 MyProfile;
        /// <summary>
        /// All callers share this one instance, so filter values set by one caller stay in place
        /// for the next until set again.
        /// </summary>
        public static VOU100 GetProfile()
        {
            if (MyProfile == null)
            {
                MyProfile = new VOU100();
            }
            return MyProfile;
        }

        #endregion 成員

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
                // Stored unpadded and used in a plain <= test with no empty-means-all case: EndID
                // "A12" excludes "A123", and an empty EndID matches no voucher with a non-empty
                // ID.
                mStrEndID = value;
            }
        }

        public String BegDate
        {
            set
            {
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

        public String Type
        {
            set
            {
                // Null or any number <= 0 clears the type filter; an empty string or non-numeric
                // text throws FormatException from Convert.ToInt32.
                mStrType = (Convert.ToInt32(value) <= 0) ? "" : value;
            }
        }

        /// <summary>
        /// Fills master vouchers and their detail lines for printing, linked by VoucherID. There is
        /// no Status or IsVoid filter here.
        /// </summary>
        public override DataSet CreateDataSet()
        {
            //成員
            DataSet ds = new DataSet();
            StringBuilder strSql = new StringBuilder();

            //objUti object 
            Utility objUti = new Utility();

            if (mStrEndID.Contains("ÿ"))
            {
                mStrEndID.Replace('ÿ', (char)255);
            }

            //主檔
            strSql.Remove(0, strSql.Length);
            strSql.Append("select VoucherID,VoucherType,VoucherDate,Status,SysUser,SysDate,AppUser,AppDate,Amount,Notes,Source,VouCount,CurrName,ExcRate from AccVoucher" + base.AccStandard);
            strSql.Append(" WHERE VoucherID >=@BegID And VoucherID <=@EndID ");
            strSql.Append(" AND VoucherDate >=@BegDate And VoucherDate <=@EndDate ");
            // @Type is always bound below but only referenced when a type is set.
            if (mStrType != "")
            {
                strSql.Append(" AND VoucherType=@Type ");
            }
            strSql.Append(" ORDER BY VoucherDate ASC,VoucherID ASC;");


            //使用Datapter的填充設定
            SQLiteDataAdapter objData = new SQLiteDataAdapter(strSql.ToString(), ConnectionString);
            objData.SelectCommand.Parameters.Add("@BegID", DbType.String, 13).Value = this.mStrBegID;
            objData.SelectCommand.Parameters.Add("@EndID", DbType.String, 13).Value = this.mStrEndID;
            objData.SelectCommand.Parameters.Add("@BegDate", DbType.DateTime, 8).Value = DateTime.Parse(this.mstrBegDate);
            objData.SelectCommand.Parameters.Add("@EndDate", DbType.DateTime, 8).Value = DateTime.Parse(this.mstrEndDate);
            objData.SelectCommand.Parameters.Add("@Type", DbType.String, 1).Value = this.mStrType;
            // This table name must match MasterTableName, which is used to look the table up
            // below.
            objData.Fill(ds, "VOU100Master");

            //細檔
            strSql.Remove(0, strSql.Length);
            strSql.Append("SELECT AccVoucherDetail" + base.AccStandard + ".*,Department.DepName,AccItem" + base.AccStandard + ".ItemChineseName FROM AccVoucherDetail" + base.AccStandard);
            strSql.Append(" INNER JOIN AccVoucher" + base.AccStandard + " ON AccVoucher" + base.AccStandard + ".VoucherID = AccVoucherDetail" + base.AccStandard + ".VoucherID ");
            strSql.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + base.AccStandard + ".DepNo = Department.DepNo ");
            strSql.Append(" LEFT  OUTER JOIN AccItem" + base.AccStandard + " ON AccVoucherDetail" + base.AccStandard + ".ItemID = AccItem" + base.AccStandard + ".ItemID ");
            // Keep these filters identical to the master query's, so each detail row has its
            // master row when the relation is built.
            strSql.Append(" WHERE AccVoucher" + base.AccStandard + ".VoucherID >=@BegID And AccVoucher" + base.AccStandard + ".VoucherID <=@EndID ");
            strSql.Append(" AND AccVoucher" + base.AccStandard + ".VoucherDate >=@BegDate And AccVoucher" + base.AccStandard + ".VoucherDate <=@EndDate ");
            if (mStrType != "")
            {
                strSql.Append(" AND AccVoucher" + base.AccStandard + ".VoucherType=@Type ");
            }
            strSql.Append(" ORDER BY AccVoucherDetail" + base.AccStandard + ".VoucherID,AccVoucherDetail" + base.AccStandard + ".SEQ;");

            SQLiteDataAdapter objDat = new SQLiteDataAdapter(strSql.ToString(), ConnectionString);
            objDat.SelectCommand.Parameters.Add("@BegID", DbType.String, 13).Value = this.mStrBegID;
            objDat.SelectCommand.Parameters.Add("@EndID", DbType.String, 13).Value = this.mStrEndID;
            objDat.SelectCommand.Parameters.Add("@BegDate", DbType.DateTime, 8).Value = DateTime.Parse(this.mstrBegDate);
            objDat.SelectCommand.Parameters.Add("@EndDate", DbType.DateTime, 8).Value = DateTime.Parse(this.mstrEndDate);
            objDat.SelectCommand.Parameters.Add("@Type", DbType.String, 1).Value = this.mStrType;
            // This table name must match DetailTableName, which is used to look the table up
            // below.
            objDat.Fill(ds, "VOU100Detail");

            //設定表格
            DataTable tblMaster = ds.Tables[MasterTableName];
            DataTable tblDetail = ds.Tables[DetailTableName];

            //設定關聯
            String strMaster = "VoucherID";
            String strKeyName = "MasterDetail";
            DataRelation relation = base.CreateDataRelation(tblMaster, tblDetail, strMaster, strKeyName);

            ds.Relations.Add(relation);
            objDat.Fill(ds, "VOU100Master.MasterDetail");

            return ds;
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
