/*
 * Reads and writes company settings through stored procedures on ConnectionString, and each method
 * opens and closes its own connection. CompanyName, Address, Tel, Fax, UseHyperWeb and
 * HyperWebString query the database via GetCompanyData on every read and overwrite their backing
 * field; the other getters only return what was last set. UpdateSetParameter sends the backing
 * fields as they stand, so each field carries whatever its getter last read or its setter last
 * stored.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.VisualBasic;

namespace AutoCopy
{
    public class SetParameter : DataObject
    {

        private string _strUnifyNo;
        private string _strCompanyName;
        private string _strAttribName;
        private string _strAddress;
        private string _strTaxNo;
        private string _strTel;
        private string _strFax;
        private string _strIndustryID;
        private string _strBoss;
        private string _strEmail;
        private string _strSite;
        private string _UseHyperWeb;
        private string _HyperWebString;
        private string _strRegisterCode;

        public SetParameter()
        {
            _strUnifyNo = "";
            _strCompanyName = "";
            _strAttribName = "";
            _strAddress = "";
            _strTaxNo = "";
            _strTel = "";
            _strFax = "";
            _strIndustryID = "";
            _strBoss = "";
            _strEmail = "";
            _strSite = "";
            _UseHyperWeb = "";
            _HyperWebString = "";
            _strRegisterCode = "";
        }

        public string UnifyNo
        {
            get
            {
                return _strUnifyNo;
            }
            set
            {
                _strUnifyNo = value;
            }
        }

        /// <summary>
        /// Returns the cached value without a query, so it stays empty until CompanyName has been
        /// read or set.
        /// </summary>
        public string ReportCompanyName
        {
            get
            {
                return _strCompanyName;
            }
        }
        public string CompanyName
        {
            get
            {
                _strCompanyName = GetCompanyData("comCompanyName");
                return _strCompanyName;
            }
            set
            {
                _strCompanyName = value;
            }
        }

        public string AttribName
        {
            get
            {
                return _strAttribName;
            }
            set
            {
                _strAttribName = value;
            }
        }

        public string Address
        {
            get
            {
                _strAddress = GetCompanyData("comAddress");
                return _strAddress;
            }
            set
            {
                _strAddress = value;
            }
        }

        public string TaxNo
        {
            get
            {
                return _strTaxNo;
            }
            set
            {
                _strTaxNo = value;
            }
        }

        public string Tel
        {
            get
            {
                _strTel = GetCompanyData("comTel");
                return _strTel;
            }
            set
            {
                _strTel = value;
            }
        }

        public string Fax
        {
            get
            {
                _strFax = GetCompanyData("comFax");
                return _strFax;
            }
            set
            {
                _strFax = value;
            }
        }

        public string IndustryID
        {
            get
            {
                return _strIndustryID;
            }
            set
            {
                _strIndustryID = value;
            }
        }

        public string Boss
        {
            get
            {
                return _strBoss;
            }
            set
            {
                _strBoss = value;
            }
        }

        public string Email
        {
            get
            {
                return _strEmail;
            }
            set
            {
                _strEmail = value;
            }
        }

        public string Site
        {
            get
            {

                return _strSite;
            }
            set
            {
                _strSite = value;
            }
        }

        public string UseHyperWeb
        {
            get
            {
                _UseHyperWeb = GetCompanyData("comUseHyperWeb");
                // An empty stored value is reported as "0"; any other value is returned unchanged.
                return Interaction.IIf(_UseHyperWeb == "", "0", _UseHyperWeb).ToString();
            }
            set
            {
                _UseHyperWeb = value;
            }
        }

        public string HyperWebString
        {
            get
            {
                _HyperWebString = GetCompanyData("comHyperWebString");
                return _HyperWebString;
            }
            set
            {
                _HyperWebString = value;
            }
        }

        /// <summary>
        /// Fills a table named CompanyData from sp_SelectCompanyData. If Fill throws, the exception
        /// is discarded and the DataSet comes back without that table. A failure in Open happens
        /// before the try and propagates.
        /// </summary>
        public DataSet CreateDataset()
        {
            SqlConnection objConnection = new SqlConnection(ConnectionString);

            SqlCommand objCommand = new SqlCommand("sp_SelectCompanyData", objConnection);

            SqlDataAdapter objDataAdapter = new SqlDataAdapter(objCommand);
            DataSet objDataset;
            objDataset = new DataSet();
            objConnection.Open();
            objCommand.CommandType = CommandType.StoredProcedure;
            try
            {
                objDataAdapter.Fill(objDataset, "CompanyData");
            }
            catch (Exception ex)
            {
            }
            objCommand = null;
            objConnection.Close();
            return objDataset;
        }

        /// <summary>
        /// Sends the cached fields to sp_UpdateCompanyData. Returns "更新成功!!" when at least one row
        /// changed, "更新失敗!!" when none did, or the exception text when execution throws.
        /// </summary>
        public string UpdateSetParameter()
        {
            string strResult = "";
            SqlConnection objConnection = new SqlConnection(ConnectionString);
            SqlCommand objCommand = new SqlCommand("sp_UpdateCompanyData", objConnection);

            objConnection.Open();
            objCommand.CommandType = CommandType.StoredProcedure;
            // Sizes 8 and 1 bound UnifyNo and UseHyperWeb; longer values are cut to that length
            // when sent.
            objCommand.Parameters.Add("@UnifyNo", SqlDbType.NVarChar, 8).Value = _strUnifyNo;
            objCommand.Parameters.Add("@AttribName", SqlDbType.NVarChar, 200).Value = _strAttribName;
            objCommand.Parameters.Add("@Address", SqlDbType.NVarChar, 200).Value = _strAddress;
            objCommand.Parameters.Add("@TaxNo", SqlDbType.NVarChar, 200).Value = _strTaxNo;
            objCommand.Parameters.Add("@Tel", SqlDbType.NVarChar, 200).Value = _strTel;
            objCommand.Parameters.Add("@Fax", SqlDbType.NVarChar, 200).Value = _strFax;
            objCommand.Parameters.Add("@IndustryID", SqlDbType.NVarChar, 200).Value = _strIndustryID;
            objCommand.Parameters.Add("@Boss", SqlDbType.NVarChar, 200).Value = _strBoss;
            objCommand.Parameters.Add("@Email", SqlDbType.NVarChar, 200).Value = _strEmail;
            objCommand.Parameters.Add("@Site", SqlDbType.NVarChar, 200).Value = _strSite;
            objCommand.Parameters.Add("@UseHyperWeb", SqlDbType.NVarChar, 1).Value = _UseHyperWeb;
            try
            {
                strResult = Interaction.IIf((objCommand.ExecuteNonQuery() >= 1), "更新成功!!", "更新失敗!!").ToString();
            }
            catch (Exception ex)
            {
                strResult = ex.Message;
            }
            objCommand = null;
            objConnection.Close();

            return strResult;
        }


        /// <summary>
        /// Writes only HyperWebString, under the name comHyperWebString, through sp_ParamUpdate. It
        /// returns the same result messages as UpdateSetParameter.
        /// </summary>
        public string UpdateSingleParameter()
        {
            string strResult = "";
            SqlConnection objConnection = new SqlConnection(ConnectionString);
            SqlCommand objCommand = new SqlCommand("sp_ParamUpdate", objConnection);

            objConnection.Open();
            objCommand.CommandType = CommandType.StoredProcedure;
            objCommand.Parameters.Add("@ParName", SqlDbType.NVarChar, 20).Value = "comHyperWebString";
            objCommand.Parameters.Add("@ParValue", SqlDbType.NVarChar, 200).Value = _HyperWebString;
            try
            {
                strResult = Interaction.IIf((objCommand.ExecuteNonQuery() >= 1), "更新成功!!", "更新失敗!!").ToString();
            }
            catch (Exception ex)
            {
                strResult = ex.Message;
            }
            objCommand = null;
            objConnection.Close();

            return strResult;
        }

        /// <summary>
        /// Reads one named setting through the output parameter of sp_ParamSelect. Returns "" both
        /// when the value is DBNull and when execution throws, so callers cannot tell a missing
        /// setting from a failed query. A failure to open the connection propagates.
        /// </summary>
        public string GetCompanyData(string strParName)
        {

            SqlConnection objConnection = new SqlConnection(ConnectionString);
            SqlCommand objCommand = new SqlCommand("sp_ParamSelect", objConnection);

            string strResult = "";

            objConnection.Open();
            objCommand.CommandType = CommandType.StoredProcedure;

            objCommand.Parameters.Add("@ParName", SqlDbType.NVarChar, 20).Value = strParName;
            // Size 200 lets the output parameter receive up to 200 characters. The fourth argument
            // is a source column name and plays no part in a command executed directly.
            objCommand.Parameters.Add("@ParValue", SqlDbType.NVarChar, 200, "@ParValue").Direction = ParameterDirection.Output;
            try
            {
                objCommand.ExecuteNonQuery();
                if (!Information.IsDBNull(objCommand.Parameters["@ParValue"].Value))
                {
                    strResult = objCommand.Parameters["@ParValue"].Value.ToString();
                }
            }
            catch (Exception errorReport)
            {

            }
            objCommand = null;
            objConnection.Close();
            return strResult;

        }


    }
}
