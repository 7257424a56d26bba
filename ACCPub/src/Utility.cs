/*
 * Shared helpers for document numbering, date and number formatting, and SQL Server access. Every
 * database method opens its own connection from the ConnectSQLString app setting read by
 * DefaultConnDBString, so no connection is shared between calls. GetMaxNo ties the pieces
 * together: it reads the highest key with a given prefix and steps it with AutoIncreseNo. When
 * nothing is found, it builds a first number with FullString. Parameter reads and writes go
 * through two private runners, which set up a stored procedure call on a command the caller has
 * prepared and swallow execution errors.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Configuration;
using System.Text;
namespace ACCPub
{
	public class Utility: DataObject
	{
		public Utility()
		{
			
		}

        #region 公用組合語法
		/// <summary>
		/// Read on every access; a missing key yields null.
		/// </summary>
		public static string DefaultConnDBString
		{
			get
			{
				return ConfigurationSettings.AppSettings["ConnectSQLString"];
			}
		}

		/// <summary>
		/// Increments the trailing run of digits with carry; trailing non-digits are dropped from
		/// the result. For A0099 the last 9 becomes 0 and carries, the next 9 becomes 0, then 0
		/// becomes 1, giving A0100. Input that is empty or holds no digits returns null.
		/// </summary>
		internal string AutoIncreseNo(string xNumber)
		{
			string functionReturnValue = null;
			
			string strReturn, strTemp;
			string TempChar;
			int i;
			
			strTemp = "";
			strReturn = "";
			xNumber = Strings.Trim(xNumber);
			
			strTemp = xNumber;
			i = Strings.Len(xNumber);
			
			if (i >= 1)
			{
				TempChar = Strings.Mid(xNumber, i, 1);
				// Strips trailing non-digit characters one at a time, so AB12X becomes AB12 before
				// incrementing; running out of characters returns null.
				while (!(((Strings.StrComp(TempChar, "0", Constants.vbBinaryCompare) >= 0) & (Strings.StrComp(TempChar, "9", Constants.vbBinaryCompare) <= 0))))
				{
					xNumber = Strings.Left(xNumber, i - 1);
					i = Strings.Len(xNumber);
					if (i < 1)
					{
						return functionReturnValue;
					}
					TempChar = Strings.Mid(xNumber, i, 1);
				}
				
				// Keeps the stripped value so the wrap check below can compare against it.
				strReturn = xNumber;
				
                while (i >= 1)
                {
                    TempChar = Microsoft.VisualBasic.Strings.Mid(xNumber, i, 1);

                    if (((Microsoft.VisualBasic.Strings.StrComp(TempChar, "0", Microsoft.VisualBasic.CompareMethod.Binary) >= 0) &
                        (Microsoft.VisualBasic.Strings.StrComp(TempChar, "9", Microsoft.VisualBasic.CompareMethod.Binary) <= 0)))
                    {
                        // Val plus 1 gives 1 to 10, and Str prefixes a space, so the rightmost
                        // character is the new digit, which is 0 when a 9 rolls over.
                        xNumber = xNumber.Substring(0, i - 1) +
                            Microsoft.VisualBasic.Strings.Right(
                            Microsoft.VisualBasic.Conversion.Str(Microsoft.VisualBasic.Conversion.Val(TempChar) + 1),
                            1) + xNumber.Substring(i);
                        // Only a 9 carries one position to the left; a carry that reaches a
                        // non-digit or the start stops without adding a digit.
                        if (Microsoft.VisualBasic.Strings.StrComp(TempChar, "9", Microsoft.VisualBasic.CompareMethod.Binary) == 0)
                        {
                            i = i - 1;
                        }
                        else
                        {
                            i = 0;
                        }
                    }
                    else
                    {
                        i = 0;
                    }
                }

				// A carry that ran past every available digit leaves a smaller string, such as A99
				// becoming A00, so a 0 is appended to the unincremented value instead, giving
				// A990.
				if (Strings.StrComp(xNumber, strReturn,Constants.vbBinaryCompare) <= 0)
				{
					xNumber = strReturn + "0";
				}
				
				functionReturnValue = xNumber;
			}

            return functionReturnValue;
		}

		/// <summary>
		/// Produces the year followed by a two-digit month and a two-digit day with no separators,
		/// so month 3 and day 5 end in 0305; the year is not padded.
		/// </summary>
		public string AutoDateToString(System.DateTime Value)
		{
			string iMonth, iDay;
			string iYear = Value.Year.ToString();
			iMonth = Value.Month.ToString();
			iDay = Value.Day.ToString();
			if (iMonth.Length == 1)
			{
				iMonth = "0" + iMonth;
			}
			if (iDay.Length == 1)
			{
				iDay = "0" + iDay;
			}
			return iYear + iMonth + iDay;
		}
		/// <summary>
		/// Pads Value with zeros to MaxLength - 1 characters and appends 1, giving the first number
		/// for a prefix: AB with MaxLength 6 becomes AB0001. A value of MaxLength or more
		/// characters comes back unchanged.
		/// </summary>
		internal string FullString(string Value, int MaxLength)
		{
			if (Value.Length <= MaxLength - 1)
			{
                //若該欄位長度不滿指定字數以0補滿

                for (int i = 1; i <= MaxLength - 1; i++)
				{
					if (i > Value.Length)
					{
						Value = Value + "0";
					}
				}
				Value = Value + "1";
			}
			return Value;
		}

		/// <summary>
		/// DateTime.Parse follows the current culture and throws FormatException on text it cannot
		/// read.
		/// </summary>
		public string FormatDateString(string Value)
		{
            //格式化日期函數
			return Strings.Format(DateTime.Parse(Value), "yyyy/MM/dd");
		}

		/// <summary>
		/// Rounds half up at myDecimal places: 2.345 with 2 becomes 234.5 + 0.5000001, Int gives
		/// 235, and dividing gives 2.35. Int floors, so a negative half rounds upward, -2.5 giving
		/// -2. A negative myDecimal makes the power round to 0, which the check resets to a unit of
		/// 1.
		/// </summary>
		public double RoundValue(double Value, int myDecimal = 0)
		{
			double functionReturnValue = 0;
			long myUnit;
			functionReturnValue = Value;
			if (Value != 0)
			{
				myUnit = Convert.ToInt64(Math.Round(Math.Pow(10, myDecimal)));
				if (myUnit <= 0.000001)
				{
					myUnit = 1;
				}
				functionReturnValue = (Value * myUnit + 0.5000001);
				functionReturnValue = Conversion.Int(functionReturnValue);
				functionReturnValue = functionReturnValue / myUnit;
			}
			return functionReturnValue;
		}
		#endregion

		#region 公用關聯區域

		/// <summary>
		/// Returns true when sp_CheckDuplicate's first value converts to 0; an empty result gives a
		/// null scalar, which Convert.ToInt32 also turns into 0.
		/// </summary>
		public bool RunCheckDuplicate(string TableName, string Value)
		{
			SqlConnection myConn = new SqlConnection(DefaultConnDBString);
            SqlCommand myCmd = new SqlCommand("sp_CheckDuplicate", myConn);
            myCmd.CommandType = CommandType.StoredProcedure;
            myCmd.Parameters.Add("@TableName", SqlDbType.VarChar, 10).Value = TableName;
            myCmd.Parameters.Add("@Value", SqlDbType.VarChar, 20).Value = Value;
            myConn.Open();
            bool ReturnValue = Convert.ToInt32(myCmd.ExecuteScalar()) == 0;
            myConn.Close();
			return ReturnValue;
		}

		/// <summary>
		/// With criterion AB and iMaxLength 6, a highest key of AB0007 gives AB0008 and no match
		/// gives AB0001; an empty criterion with no rows gives 001.
		/// </summary>
		public string GetMaxNo(string strCriterial, string strTableName, string strKeyName, int iMaxLength)
		{
			SqlConnection myConn = new SqlConnection(DefaultConnDBString);
			SqlCommand myCmd;
            StringBuilder mySQL = new StringBuilder();
			SqlDataReader myReader;
			string strMaxNo = "";

			// A criterion that parses as a date becomes its eight-digit year-month-day form, so
			// keys prefixed by that date are searched.
			if (Information.IsDate(strCriterial))
			{
				strCriterial = AutoDateToString(DateTime.Parse(strCriterial));
			}
			
			mySQL.Remove(0, mySQL.Length);
			// Table and key names are placed into the SQL text as given, so they must be valid
			// identifiers; only the criterion travels as a parameter, and the LEFT length is its
			// trimmed length.
			mySQL.Append("SELECT MAX(" + strKeyName + ") AS MaxID " + " From " + strTableName);
			strCriterial = strCriterial.Trim();
			if (strCriterial != "")
			{
				mySQL.Append(" WHERE LEFT(" + strKeyName + "," + strCriterial.Length + ")=@Criterial");
			}
			
			try
			{
				myConn.Open();
				myCmd = new SqlCommand(mySQL.ToString(), myConn);
				if (strCriterial != "")
				{
					myCmd.Parameters.AddWithValue("@Criterial", strCriterial);
				}
				// CloseConnection makes closing the reader also close myConn.
				myReader = myCmd.ExecuteReader(CommandBehavior.CloseConnection);
				// No matching rows makes MAX return NULL, which leaves strMaxNo empty for the
				// fallback below.
				if (myReader.Read() && !(myReader["MaxID"] is DBNull))
				{
					strMaxNo = Convert.ToString(myReader["MaxID"]).Trim();
					strMaxNo = AutoIncreseNo(strMaxNo);
				}
				myReader.Close();
				myConn.Close();
			}
			catch (SqlException ex)
			{
				// A SQL failure is shown to the user and then falls through to the same fallback
				// as an empty result.
				SqlException mySQLError = ex;
				MessageBox.Show(mySQLError.Message,
					"訊息",
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
			}
			// AutoIncreseNo returns null when the highest key has no digits, and null is not equal
			// to an empty string, so that null is returned as is.
			if (strMaxNo == "")
			{
				if (strCriterial == "")
				{
					strMaxNo = "001";
				}
				else
				{
					strMaxNo = strCriterial;
                    //若該欄位長度不滿指定字數以0補滿
                    strMaxNo = FullString(strMaxNo, iMaxLength);
				}
			}
			
			return strMaxNo;
		}
		
		/// <summary>
		/// Returns the row count from sp_ParamUpdate, or 0 when execution throws, since
		/// RunUpdateProcedure discards the exception.
		/// </summary>
		public int CreateUpdateParValue(string ParName, string ParValue)
		{
            SqlCommand myCmd = new SqlCommand();
            myCmd.Parameters.Add("@ParName", ParName);
            myCmd.Parameters.Add("@ParValue", ParValue);
            return RunUpdateProcedure("sp_ParamUpdate", myCmd);
		}
		
		/// <summary>
		/// Returns the ParValue column of the first row from sp_GetParValue, or an empty string
		/// when no row comes back.
		/// </summary>
		public string GetParValue(string ParName)
		{
            SqlCommand myCmd = new SqlCommand();
            myCmd.Parameters.Add("@ParName", ParName);
            DataTable myTable = RunGetDataSetProcedure("sp_GetParValue", myCmd);
			if (myTable.Rows.Count > 0)
			{
                return Convert.ToString(myTable.Rows[0]["ParValue"]);
			}
			else
			{
				return "";
			}
		}
		
		/// <summary>
		/// Returns true only when a UserAuthority row matches both IDs with Running = 1; no row
		/// gives a null scalar, which Convert.ToBoolean turns into false. Null IDs are sent as
		/// empty strings, and the finally block closes the connection even when the query throws.
		/// </summary>
		public bool CheckAuthority(string currentUserNo, string ProgramID)
		{
            SqlConnection myConn = new SqlConnection(DefaultConnDBString);
            bool ReturnValue = true;
			try
			{
				SqlCommand myCmd = new SqlCommand();
				myCmd.Connection = myConn;
				myCmd.CommandText = "SELECT Running FROM UserAuthority WHERE UserID = @UserID"
					+ " AND ProgramID = @ProgramID" + " AND Running = 1";
				myCmd.Parameters.AddWithValue("@UserID", currentUserNo ?? "");
				myCmd.Parameters.AddWithValue("@ProgramID", ProgramID ?? "");
				myConn.Open();
				ReturnValue = Convert.ToBoolean(myCmd.ExecuteScalar());
			}
			finally
			{
				myConn.Close();
			}
			
			return ReturnValue;
		}

		/// <summary>
		/// The adapter holds a reference to cmd, so the command text, type and connection set after
		/// its construction still apply when Fill runs. Fill errors are caught and discarded.
		/// </summary>
		private DataTable RunGetDataSetProcedure(string spName, SqlCommand cmd)
		{
			SqlConnection myConn = new SqlConnection(DefaultConnDBString);
			DataSet myDs = new DataSet();
			SqlDataAdapter myDa = new SqlDataAdapter(cmd);
			
			cmd.CommandText = spName;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection = myConn;
			
			try
			{
				myConn.Open();
				myDa.Fill(myDs, spName);
			}
			catch (Exception ex)
			{
                Exception mySqlError = ex;
			}
			
			
			myConn.Close();
			
			return myDs.Tables[0];
		}

		/// <summary>
		/// The connection is opened outside the try, so connection failures reach the caller, while
		/// execution errors are discarded and leave result at 0. ExecuteNonQuery returns -1 when
		/// the procedure suppresses row counts.
		/// </summary>
		private int RunUpdateProcedure(string spName, SqlCommand cmd)
		{
            SqlConnection myConn = new SqlConnection(DefaultConnDBString);
			int result = 0;
			
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = spName;
			cmd.Connection = myConn;
			
			myConn.Open();
			
			try
			{
				result = cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
                Exception mySqlError = ex;
			}
			
			myConn.Close();

            return result;
		}
		
		#endregion
		
		
	}
	
}
