/*
 * Loads BankFund rows into a dsBNK100 data set and saves changes made to them. The rows are
 * filtered by type, fund ID range and date range, and joined with department, bank account, bank
 * and account item names. CreateDataSet fills the data set with the values stored by the setters,
 * then calls SetSqlCommand to attach insert, delete and update commands to the same adapter. The
 * save methods depend on that adapter, so CreateDataSet must run first. AddID proposes the next
 * fund number from the largest existing ID with the same prefix, and CheckFundID asks a stored
 * procedure whether an ID is taken.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ACCDAL;
namespace ACCPub
{

	/// <summary>
	///BNK100 資金管理作業
	/// </summary>
	public class BNK100:DALBase 
	{
        #region 成員變數
		/// <summary>
		/// Created by CreateDataSet and reused by SetSqlCommand and every save method, so it stays
		/// null until CreateDataSet has run.
		/// </summary>
		private SqlDataAdapter sdaBNK100;
		private string mStrBegID;
		private string mStrEndID;
		private string mstrBegDate;
		private string mstrEndDate;
		private string mStrType;
		private ACCPub.Utility objUti = new Utility();
		private ACCPub.AccDataHelper objHel = new AccDataHelper();
		//上傳的TableName
		private	string upTableName = "BankFund";
		#endregion
		public BNK100()
		{
			mStrBegID = "";
			// The default upper bound is a single character with code 255, so the ID range starts
			// out open-ended.
			mStrEndID = Strings.Chr(255).ToString();
			mstrBegDate = "1911/1/1";
			mstrEndDate = "9999/12/31";
			mStrType = "";
		}

        #region 查詢條件
		public string BegID
		{
			set
			{
				mStrBegID=value;
			}
		}

		public string EndID
		{
			set
			{
				// The code-255 character is appended so that IDs which start with the entered
				// value still pass FundID <= @EndID. For example, "K123" becomes "K123" plus that
				// character, and under a collation that sorts it after digits "K12345" is
				// included.
				mStrEndID = value + Strings.Chr(255);
			}
		}

		public string BegDate
		{
			set
			{
				// Text that is not a date falls back to the same lower bound as the constructor.
				// The result is then reformatted with the current culture's short date pattern.
				mstrBegDate = Interaction.IIf(Information.IsDate(value),value,"1911/1/1").ToString() ;
				mstrBegDate = Strings.Format(mstrBegDate,"Short Date");
			}
		}

		public string EndDate
		{
			set
			{
				mstrEndDate = Interaction.IIf(Information.IsDate(value),value,"9999/12/31").ToString() ;
				mstrEndDate = Strings.Format(mstrEndDate,"Short Date");
			}

		}
		/// <summary>
		/// With the default empty value, the query matches only rows whose Type is empty, so
		/// callers set Type before CreateDataSet.
		/// </summary>
		public string Type
		{
			set
			{
				mStrType = value;
			}
		}


        #endregion

        #region 建立DataSet
        public override System.Data.DataSet CreateDataSet()
		{
            dsBNK100 ds = new dsBNK100();
            StringBuilder sb = new StringBuilder();
            sb.Remove(0, sb.Length);

            sb.Append("select BankFund.*,Department.DepName,");
            sb.Append("BankAccount.BankID,BankAccount.AccountNo,Bank.BankAttribName,AccItem.ItemChineseName");
            sb.Append(" FROM BankFund ");
            sb.Append(" LEFT  OUTER JOIN Department ON BankFund.DepNo = Department.DepNo ");
            sb.Append(" LEFT  OUTER JOIN BankAccount ON BankFund.AccountID = BankAccount.AccountID ");
            sb.Append(" LEFT  OUTER JOIN Bank ON BankAccount.BankID = Bank.BankID ");
            sb.Append(" LEFT  OUTER JOIN AccItem ON BankFund.ItemID = AccItem.ItemID ");
            sb.Append(" WHERE Type =@Type ");
            sb.Append(" AND FundID >=@BegID And FundID <=@EndID ");
            sb.Append(" AND FundDate >=@BegDate And FundDate <=@EndDate ");
            // Newest fund numbers come first, as long as the IDs sort by their number text.
            sb.Append(" ORDER BY FundID DESC;");

			sdaBNK100 = new SqlDataAdapter(sb.ToString(),this.ConnectionString);
			SqlParameterCollection p= sdaBNK100.SelectCommand.Parameters;
			p.Add("@BegID",SqlDbType.NVarChar,12).Value=mStrBegID;
			p.Add("@EndID",SqlDbType.NVarChar,12).Value=mStrEndID;
			// The date strings are converted to smalldatetime when the command runs, so they must
			// parse under the connection's culture.
			p.Add("@BegDate",SqlDbType.SmallDateTime,8).Value=mstrBegDate;
			p.Add("@EndDate",SqlDbType.SmallDateTime,8).Value=mstrEndDate;
			p.Add("@Type",SqlDbType.NVarChar,1).Value=mStrType;
			p=null;
			sdaBNK100.Fill(ds,"BankFund");

			// The commands are built after Fill so that they hang off the adapter that holds this
			// data set.
			this.SetSqlCommand();

			return ds;
		}
        #endregion

		/// <summary>
		/// The connection is opened only while the commands are built and is closed at the end. The
		/// adapter reopens it as needed during Update.
		/// </summary>
		protected override void SetSqlCommand() 
		{
			SqlCommand sCmd;
			System.Data.SqlClient.SqlConnection oConn = new SqlConnection(this.ConnectionString);
			sCmd= new SqlCommand();
			
			StringBuilder sb		= new StringBuilder();
			oConn.Open();
			#region InsertCommand
			//新增
			sb.Remove(0,sb.Length);
			sb.Append("INSERT INTO BankFund(Type,FundID,FundDate,AccountID,DepNo,Amount,ItemID,VoucherID,Notes,SysUser,SysDate,TrunVou) ");
			sb.Append("VALUES (@Type,@FundID,@FundDate,@AccountID,@DepNo,@Amount,@ItemID,@VoucherID,@Notes,@SysUser,@SysDate,@TrunVou) ");

			sCmd=new SqlCommand(sb.ToString(),(SqlConnection) oConn);
			this.SetCmd(ref sCmd);
			sdaBNK100.InsertCommand=sCmd;
			#endregion

			#region DeleteCommand
			//刪除
			sb.Remove(0,sb.Length);
			
			// Deleted rows have no current version, so both key parameters read the original
			// values.
			sCmd= new SqlCommand("DELETE FROM BankFund WHERE Type = @Type AND FundID = @FundID", (SqlConnection) oConn);
			sCmd.Parameters.Add("@Type",SqlDbType.NVarChar,1,"Type");
			sCmd.Parameters.Add("@FundID",SqlDbType.NVarChar,12,"FundID");
			sCmd.Parameters["@Type"].SourceVersion= DataRowVersion.Original;
			sCmd.Parameters["@FundID"].SourceVersion = DataRowVersion.Original;
			sdaBNK100.DeleteCommand=sCmd;
			#endregion
			
			#region UpdateCommand
			//更新
			sb.Append("UPDATE BankFund SET FundDate=@FundDate,AccountID=@AccountID,DepNo=@DepNo,Amount=@Amount,ItemID=@ItemID,VoucherID=@VoucherID,Notes=@Notes,SysUser=@SysUser,SysDate=@SysDate");
			// The key is matched on its original values, so the row is still found even if Type or
			// FundID was edited.
			sb.Append(" WHERE Type = @OldType AND FundID = @OldFundID");

			// SetCmd also adds parameters that the UPDATE text does not use. The two original-key
			// parameters are added after it.
			sCmd=new SqlCommand(sb.ToString(),(SqlConnection) oConn);
			this.SetCmd(ref sCmd);
			sCmd.Parameters.Add(new SqlParameter("@OldType",SqlDbType.NVarChar, 1,ParameterDirection.Input,false,0, 0,"Type",DataRowVersion.Original,null));
			sCmd.Parameters.Add(new SqlParameter("@OldFundID",SqlDbType.NVarChar, 12,ParameterDirection.Input,false,0, 0,"FundID",DataRowVersion.Original,null));
			sdaBNK100.UpdateCommand=sCmd;
			#endregion

			oConn.Close();
		}

		/// <summary>
		/// Binds each BankFund column to a parameter of the same name by source column. The adapter
		/// then fills each parameter from the current version of each changed row.
		/// </summary>
		private void SetCmd(ref SqlCommand cmd)
		{
			cmd.Parameters.Add(new SqlParameter("@Type",SqlDbType.NVarChar, 1,"Type"));
			cmd.Parameters.Add(new SqlParameter("@FundID",SqlDbType.NVarChar, 12,"FundID"));
			cmd.Parameters.Add(new SqlParameter("@FundDate",SqlDbType.SmallDateTime, 8,"FundDate"));
			cmd.Parameters.Add(new SqlParameter("@AccountID",SqlDbType.NVarChar, 10,"AccountID"));
			cmd.Parameters.Add(new SqlParameter("@DepNo",SqlDbType.NVarChar, 10,"DepNo"));
			cmd.Parameters.Add(new SqlParameter("@Amount",SqlDbType.Money, 13,"Amount"));
			cmd.Parameters.Add(new SqlParameter("@ItemID",SqlDbType.NVarChar, 12,"ItemID"));
			cmd.Parameters.Add(new SqlParameter("@Notes",SqlDbType.NVarChar, 200,"Notes"));
			cmd.Parameters.Add(new SqlParameter("@VoucherID",SqlDbType.NVarChar, 12,"VoucherID"));
			cmd.Parameters.Add(new SqlParameter("@SysUser",SqlDbType.NVarChar, 10,"SysUser"));
			cmd.Parameters.Add(new SqlParameter("@SysDate",SqlDbType.SmallDateTime, 8,"SysDate"));
			cmd.Parameters.Add(new SqlParameter("@TrunVou",SqlDbType.Bit, 1,"TrunVou"));
			
		}

		/// <summary>
		/// These hooks are left empty; SetSqlCommand builds the parameters itself.
		/// </summary>
		protected override void AddDetailParameters(SqlCommand cmd)
		{
		}

		protected override void AddMasterParameters(SqlCommand cmd)
		{
		}

        #region AddID 取得新增時的ID
		/// <summary>
		/// 自動取得ID
		/// </summary>
		/// <param name="strType">K</param>
		/// <param name="strCriterial">有特別要求的條件 EX:日期</param>
		/// <returns>新的單號</returns>
		public string AddID(string strType,string strCriterial)
		{
			SqlCommand sCmd;
			SqlConnection oConn;
			string strSQL;
			string strCriParam;
			int iCriLen;
			// Stays empty unless a non-null maximum ID is found, and an empty value triggers the
			// default number at the end.
			string strMaxID = "";
			strCriParam = "" ;

			ACCPub.Utility objUtility = new Utility();

			//未傳入條件則取得系統日期
			if (StringType.StrCmp(strCriterial,"",false)==0)
			{
				strCriParam = objUtility.AutoDateToString(System.DateTime.Today);
			}
				//如果傳入的是一個日期，就將此日期轉換成用來比對的格式
			else if (Information.IsDate(strCriterial))
			{
				// A criterion that is neither empty nor a date leaves the prefix empty, so the
				// query then takes the maximum over the whole type.
				strCriParam = objUtility.AutoDateToString(DateType.FromString(strCriterial));
			}

			// With style "E", the value is rebuilt from strCriterial itself (or today's date when it
			// is empty) with the year reduced by 1911. This happens after the branches above, so it overrides them.
			if (StringType.StrCmp(objUtility.GetParValue("accDateStyle"),"E",false)==0)
			{
				if (StringType.StrCmp(strCriterial,"",false)==0)
				{
					strCriParam = objUtility.AutoDateToString(System.DateTime.Today.AddYears(-1911));
				}
				else if (Information.IsDate(strCriterial))
				{
					strCriParam = objUtility.AutoDateToString(DateType.FromString(strCriterial).AddYears(-1911));
				}
			}
			else if(StringType.StrCmp(objUtility.GetParValue("accDateStyle"),"S",false)==0)
			{
				// Keeps only the last six characters. If the date text were "20240105", this would
				// leave "240105".
				strCriParam = Strings.Right(strCriParam,6);
			}

			// The extra one allows for the type character in front. For example, an 8-character
			// prefix gives LEFT(FundID,9), which is compared with type plus prefix.
			iCriLen = Strings.Len(strCriParam) + 1;
			try
			{
				oConn = new SqlConnection(this.ConnectionString);
				oConn.Open();
				strSQL = "";
				strSQL += "SELECT Max(FundID) As MaxID FROM BankFund ";
                // The prefix filter is used only when the prefix is non-empty; @Prefix is still
                // added below but then goes unused.
                if (StringType.StrCmp(strCriParam,"",false)!=0)
                {
                    strSQL = strSQL + "WHERE LEFT(FundID," + iCriLen + ") = @Prefix AND ";
                }
                else
                {
                    strSQL = strSQL + "WHERE ";
                }
                
				strSQL = strSQL + "Type = @Type " ;
				sCmd = new SqlCommand(strSQL, oConn);
				sCmd.Parameters.AddWithValue("@Prefix", strType + strCriParam);
				sCmd.Parameters.AddWithValue("@Type", strType ?? "");
				System.Data.SqlClient.SqlDataReader dr = sCmd.ExecuteReader(CommandBehavior.CloseConnection);
				
				
				// An empty table or a NULL maximum leaves strMaxID empty.
				if (dr.Read() && !(dr["MaxID"] is DBNull))
				{
					strMaxID = dr.GetString(0);
					// AutoIncreseNo turns the largest existing ID into the next one.
					strMaxID = objUtility.AutoIncreseNo(strMaxID);
				}
				dr.Close();
                oConn.Close();
			}
			catch (Exception Ep)
			{
				// Errors are recorded rather than thrown, so the method falls through to the
				// default number.
				base.SetErrorMsg(Ep.Message);
			}
			
			if (StringType.StrCmp(strMaxID,"",false)==0)
			{
				// With no existing match, the number starts from type plus prefix, passed through
				// FullString with 12, the width of FundID.
				strMaxID = strType + strCriParam;
				strMaxID = objUtility.FullString(strMaxID,12);
			}

			return strMaxID;
		}

		/// <summary>
		/// 檢查資金單號是否重覆
		/// </summary>
		/// <param name="CurrentType">資金類別</param>
		/// <param name="CurrentID">資金單號</param>
		/// <returns>預存程序傳回 0 時為 True,否則為 False</returns>
		public bool CheckFundID(string CurrentType, string CurrentID)
		{
			SqlCommand cmd;
			SqlConnection oConn = new SqlConnection(this.ConnectionString);
			cmd = new SqlCommand("sp_CheckFundID",oConn);
			oConn.Open();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@FundType",SqlDbType.NVarChar,1);
			cmd.Parameters.Add("@FundID",SqlDbType.NVarChar,12);
			cmd.Parameters["@FundType"].Value = CurrentType;
			cmd.Parameters["@FundID"].Value = CurrentID;
			// True means the procedure returned 0.
			bool blnHasRow = (IntegerType.FromObject(cmd.ExecuteScalar()) == 0);
			oConn.Close();
			return blnHasRow;
		}
        #endregion

        #region 異動資料
		protected override bool RunAddData(ref DataSet inDS)
		{
			try
			{
				bool blnSaved = this.UpdateDataSet(ref inDS);
				if (blnSaved)
				{
					// Only the last row is examined, so the newly added row is expected to be
					// last. An empty table makes the index -1 throw, which the catch below turns
					// into false.
					int intRow = inDS.Tables[upTableName].Rows.Count;
					
					if (Convert.ToBoolean(inDS.Tables[upTableName].Rows[intRow-1]["TrunVou"]))
					{
                        // The voucher is created after the row is saved, so it can refer to the
                        // stored fund record.
                        string strVouID = this.objHel.autoFundVou(Convert.ToString(inDS.Tables[upTableName].Rows[intRow-1]["Type"]),Convert.ToString(inDS.Tables[upTableName].Rows[intRow-1]["FundID"]));
						// This changes only the in-memory row, which now counts as modified; it
						// reaches the database only if the data set is saved again.
						inDS.Tables[upTableName].Rows[intRow-1]["VoucherID"] = strVouID;
					}
				}
				// This returns false when UpdateDataSet failed. In that case the error message
				// is already set by UpdateDataSet.
				return blnSaved;
			}
			catch(Exception Ep)
			{
				base.SetErrorMsg(Ep.Message);
				return false;
			}
		}

		protected override bool RunDeleteData(ref DataSet inDS)
		{
			try
			{
				if (inDS.Tables[upTableName].GetChanges() != null)
				{
					// The deleted rows are handed to BankAccountBal before Update runs, because
					// after Update they are removed from the table.
					DataView DV = new DataView(inDS.Tables[upTableName].GetChanges());
					DV.RowStateFilter = DataViewRowState.Deleted;
					this.objHel.BankAccountBal(DV);
									
					// Update sends every pending change in the table, not only the deletions.
					this.sdaBNK100.Update(inDS,upTableName);

				}
				return true;
			}
			catch(Exception Ep)
			{
				base.SetErrorMsg(Ep.Message);
				return false;
			}
		}

		protected override bool RunModifyData(ref DataSet inDS)
		{
			try
			{
				return this.UpdateDataSet(ref inDS);
			}
			catch(Exception Ep)
			{
				base.SetErrorMsg(Ep.Message);
				return false;
			}
		}
		#endregion
		
		protected override bool UpdateDataSet(ref DataSet inDS)
		{
			bool blnSuccess = false;
			if (inDS != null)
			{
				try
				{
					// With no pending changes, Update is skipped and the result still counts as
					// success.
					if (inDS.Tables[upTableName].GetChanges() != null)
					{
						sdaBNK100.Update(inDS,upTableName);
					}
					blnSuccess = true;
				}
				catch (SqlException sqle)
				{
					// The SQL Server error number is passed along with the message.
					base.SetErrorMsg(sqle.Message,sqle.Number);
					blnSuccess = false;
				}
                catch (Exception Ep)
                {
                    base.SetErrorMsg(Ep.Message);
                    blnSuccess = false;
                }
			}
			return blnSuccess;
		}

        #region CheckDuplicate 檢查代號是否重覆
        /// <summary>
        /// Always reports no duplicate; fund numbers are checked with CheckFundID instead.
        /// </summary>
        public override bool CheckDuplicate(string xValue)
		{
			return false;
		}

        #endregion
	}
}
