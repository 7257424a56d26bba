namespace ACCDAL.PRT
{
    public partial class PRT161 : ACCDAL.ProcessDAL.DataObject
    {

        private bool mIncludePriorIncome;
        private bool mIncludePreIncome;
        private bool mboolperiodcompare;

        public string BegNo
        {
            set
            {
                mStrBegNo = value;
            }
        }
        public string EndNo
        {
            set
            {
                mStrEndNo = value;
            }
        }

        public string Year
        {
            set
            {
                mstrYear = value;
            }
        }

        public string Mon
        {
            set
            {
                mstrMon = value;
                // Pads a single-digit month to two characters, so "3" becomes "03". Empty or
                // longer values are kept as given, and a null value throws on Length.
                if (mstrMon.Length == 1)
                {
                    mstrMon = "0" + mstrMon;
                }
            }
        }

        public string Year2
        {
            set
            {
                mstrYear2 = value;
            }
        }

        public string Mon2
        {
            set
            {
                mstrMon2 = value;
                // Same padding as Mon for the second period, so "7" becomes "07".
                if (mstrMon2.Length == 1)
                {
                    mstrMon2 = "0" + mstrMon2;
                }
            }
        }

        /// <summary>
        /// Write-only, unlike IncludePreIncome and PeriodCompare, which can also be read back.
        /// </summary>
        public bool IncludePriorIncome
        {
            set
            {
                mIncludePriorIncome = value;
            }

        }
        public bool IncludePreIncome
        {
            get
            {
                return mIncludePreIncome;
            }
            set
            {
                mIncludePreIncome = value;
            }

        }
        public bool PeriodCompare
        {
            get
            {
                return mboolperiodcompare;
            }
            set
            {
                mboolperiodcompare = value;
            }

        }
    }
}
