using System.Linq;
using DorneVex.BusinessLogic;

namespace ACCDAL
{
    /// <summary>
    /// Static access to named settings in SetParameter. Each get or set makes a new Utility, which
    /// opens its own connection, so nothing is cached.
    /// </summary>
    public class Parameters : ProcessDAL.DataObject
    {
        public Parameters()
        {
        }

        /// <summary>
        /// Utility Method: Get the value of specified parameter 
        /// get it from SetParameter table
        /// </summary>
        public static string GetParameter(string ParName)
        {
            Utility obj = new Utility();
            // A missing name or a failed read gives "", never null.
            return obj.GetParValue(ParName);
        }

        /// <summary>
        /// Utility Method: Save the value of specified parameter 
        /// save it into SetParameter table
        /// </summary>
        public static void SetParameter(string parameterName, string value)
        {
            Utility obj = new Utility();
            obj.CreateUpdateParValue(parameterName, value); 
        }

        public static string CompanyVersion {
            get { return GetParameter("comVersion"); }
            set { SetParameter("comVersion", value); }
        }

        public static string RegisterCode
        {
            get { return GetParameter("comRegisterCode"); }
        }

        public static string HardwareID { 
            // Written through Security.Encrypt and read through Security.Decrypt, so a value
            // stored any other way will not read back.
            get { return Security.Decrypt(GetParameter("comHardwareID")); }
            set { SetParameter("comHardwareID", Security.Encrypt(value)); }
        }

        public static string MachineName
        {
            get { return Security.Decrypt(GetParameter("comMachineName")); }
            set { SetParameter("comMachineName", Security.Encrypt(value)); }
        }

    }
}
