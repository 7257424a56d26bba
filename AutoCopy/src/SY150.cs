/*
 * Checks a registration code against a value derived from the stored company name. CompanyName and
 * RegisterCode query the database through SetParameter on every read.
 */
using Microsoft.VisualBasic;
using AuthKeyGenerator;

namespace AutoCopy
{
	public class SY150:DataObject
	{

		private SetParameter	objParameter;

		private string	_strRegisterCode;

		private string	_strCompanyName;

		public SY150()
		{
			objParameter = new SetParameter();
			_strRegisterCode = "";
			_strCompanyName = "";
		}

		public string CompanyName
		{
			get 
			{
                _strCompanyName = objParameter.GetCompanyData("comCompanyName");
				return _strCompanyName;
			}
			set 
			{
				_strCompanyName = value;
			}
		}

		public string RegisterCode
		{
			get 
			{
                _strRegisterCode = objParameter.GetCompanyData("comRegisterCode");
				return _strRegisterCode;
			}
			set 
			{
				_strRegisterCode = value;
			}
		}
	
		/// <summary>
		/// An empty stored company name fails the check without hashing. Reading CompanyName here
		/// also refreshes _strCompanyName, which the private overload hashes.
		/// </summary>
		public bool CheckRegisterCode()
		{
			if (CompanyName != "")
			{
				return CheckRegisterCode(RegisterCode);
			}
			else
			{
				return false;
			}
		}

		private bool CheckRegisterCode(string CheckCode)
		{
            KeyGenerator kg = new KeyGenerator(KeyGenHashingAlgorithm.MD5);
            string InkeyString;

            InkeyString = kg.keyGen(_strCompanyName + ProgramVersion);

            // The expected code is the first 3 and last 7 characters of the MD5-based key
            // generated from the company name plus ProgramVersion, 10 characters in all.
            return (CheckCode == (InkeyString.Substring(0, 3) + Strings.Right(InkeyString, 7)));	
		}
	}

}
