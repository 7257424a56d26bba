using System;
using System.Linq;

namespace DorneVex.ACC.Components
{
    /// <summary>
    /// This class is used to check whether ACC are confirmed by DorneVex registration key and Verify its validation
    /// </summary>
    public class DorneVexReg
    {
        /// <summary>
        /// CheckResult is set only here, so it stays fixed for the object's life; the other
        /// registration fields are filled in afterwards and stay null or 0 until then.
        /// </summary>
        public DorneVexReg(int checkResult)
        {
            CheckResult = checkResult;
        }

        /// <summary>
        /// The results of a registration code check; CheckResult holds one of them as its number
        /// </summary>
        public enum CheckRegisterCodeResult
        {
            DorneVexReg_Null = 0,
            DorneVexReg_Standard = 1,
            DorneVexReg_Trial = 2,
            DorneVexReg_TrialExpired = 3,
            DorneVexReg_Empty = 4
        }

        public DorneVexReg(CheckRegisterCodeResult checkResult) : this((int)checkResult)
        {
        }

        /// <summary>
        /// the return result from DorneVexRegCheck
        /// </summary>
        public Int32 CheckResult { get; private set; }
        /// <summary>
        /// Company name, using for 3rd Party components (WAA or WPOS) platform
        /// </summary>
        public String CompanyName { get; set; }
        /// <summary>
        /// The Register Code, returned from DorneVexRegCheck, using for 3rd Party components (WAA or WPOS) platform
        /// </summary>
        public String RegisterCode { get; set; }
        /// <summary>
        /// ERP version, using for 3rd Party components (WAA or WPOS) platform
        /// </summary>
        public String PrdouctVersionStr { get; set; }
        /// <summary>
        /// Using for 3rd Party components (WAA or WPOS) platform
        /// Its true the Product is registered to a DorneVex license
        /// </summary>
        public Int32 ChkintRegister { get; set; }
        /// <summary>
        /// Mark of trail
        /// </summary>
        public Boolean IsTrail { get; private set; }
        /// <summary>
        /// how many days before the end of Trail
        /// </summary>
        public Int32 Expired { get; private set; }
        /// <summary>
        /// mark the IsTrail = True with its expired days
        /// </summary>
        public void SetIsTrail(Int32 expired)
        {
            // The trial fields change only through these two methods; expired is stored as given,
            // including zero or negative values.
            IsTrail = true;
            Expired = expired;
        }
        /// <summary>
        /// mark the IsTrail = False
        /// </summary>
        public void SetNotTrail()
        {
            // Only the flag changes; Expired keeps the value SetIsTrail last stored.
            IsTrail = false;
        }
    }
}
