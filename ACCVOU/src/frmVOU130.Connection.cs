/*
 * Loads data for the form from the database named by objVOU130a.SBPString, and checks that this
 * connection string is set. CreateDataSet runs the stored procedure sp_TrunSelectData with a type
 * code, then adds a number, a date range and an ID range read from one of two sets of input
 * controls. It fills a DataSet table whose name depends on that type. CheckConnectionString
 * reports whether the connection string is set and asks for it when it is empty.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using iFreelancerWinTools;
using ACCBase;
using ACCDAL;


namespace ACCVOU
{
	public partial class frmVOU130 : FormBase
	{
		#region Utilty
		private DataSet CreateDataSet (string sType)
		{
			//Set the connection
			SqlCommand cmd;
			SqlConnection myConnection;
			DataSet ds = new DataSet();
            		myConnection = new SqlConnection(objVOU130a.SBPString);
			cmd = new SqlCommand();
			SqlDataAdapter adp = new SqlDataAdapter();
			string sTableName = "";
			
			try
			{
				//Open the Connection (Important)
				myConnection.Open();
				
				//Set the CommandObj (Very important)
				cmd.Connection = myConnection;
				cmd.CommandType = CommandType.StoredProcedure;
				
				cmd.CommandText = "sp_TrunSelectData";
				
				// @Type is sent on every call, but the switch adds the other filters only for
				// types "1" to "6". Any other value reaches the procedure with @Type alone and
				// fills a table with an empty name.
				cmd.Parameters.Add("@Type", SqlDbType.NVarChar, 1).Value = sType;
				
				
				switch(sType)
				{
					case "1":
						case "2":
						case "3":
						case "4" :
						// Types 1 to 4 read the controls ending in 0 and fill MasterData. Types 5
						// and 6 read the controls ending in 1 and fill MasterAcc.
						cmd.Parameters.Add("@No", SqlDbType.NVarChar, 10).Value = txID0.Text.Trim();
						cmd.Parameters.Add("@BegDate", SqlDbType.DateTime).Value = TwBegDate0.Value;
						cmd.Parameters.Add("@EndDate", SqlDbType.DateTime).Value = TwEndDate0.Value;
						cmd.Parameters.Add("@BegID", SqlDbType.NVarChar, 12).Value = txBegID0.Text.Trim();
						// Appending character 255 puts the upper bound after every ID that starts
						// with the typed text, so an end of "A10" still admits "A105".
						cmd.Parameters.Add("@EndID", SqlDbType.NVarChar, 12).Value = txEndID0.Text.Trim() + Strings.Chr(255);
						sTableName = "MasterData";
						break;
					case "5":
						case "6" :
						cmd.Parameters.Add("@No", SqlDbType.NVarChar, 10).Value = txID1.Text.Trim();
						cmd.Parameters.Add("@BegDate", SqlDbType.DateTime).Value = TwBegDate1.Value;
						cmd.Parameters.Add("@EndDate", SqlDbType.DateTime).Value = TwEndDate1.Value;
						cmd.Parameters.Add("@BegID", SqlDbType.NVarChar, 12).Value = txBegID1.Text.Trim();
						cmd.Parameters.Add("@EndID", SqlDbType.NVarChar, 12).Value = txEndID1.Text.Trim() + Strings.Chr(255);
						sTableName = "MasterAcc";
						break;
				}
				
				//Create the DataAdapter & DataSet
				adp.SelectCommand = cmd;
				adp.Fill(ds,sTableName);

			}
			catch (Exception ex)
			{
				// On failure the error is shown and the DataSet is still returned, possibly
				// without the named table.
				MessageBox.Show(ex.Message,"錯誤訊息",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}

			//Close Connection
			myConnection.Close();
			
			//Return the dataset
			return ds;
		}
		private bool CheckConnectionString ()
		{
			if (string.IsNullOrEmpty(objVOU130a.SBPString))
			{
				MessageBox.Show ("您必須先設定進銷存資料庫連線!! ","訊息",MessageBoxButtons.OK,MessageBoxIcon.Information);
				ShowTestSBP();
			}
			// The string is read again after ShowTestSBP, so a connection set during that step
			// counts as success.
			return !string.IsNullOrEmpty(objVOU130a.SBPString);
			
		}
		#endregion
	}
}
