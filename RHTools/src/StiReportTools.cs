using Stimulsoft.Report;

namespace RHTools
{
    /// <summary>
    /// Prepares a loaded report before it is rendered: the amount digits (SysDecime) and the year
    /// display (民國年/西元年, from CalendarType) go into the report's variables.
    /// </summary>
    public class StiReportTools
    {
        public int AmountDigits { get; set; }

        public string YearType { get; set; }

        /// <summary>False when there is no report to show; otherwise the settings are written into it.</summary>
        public bool CheckReport(ref StiReport report, string companyName)
        {
            if (report == null)
                return false;
            report.Dictionary.Variables["AmountDigits"].Value = AmountDigits.ToString();
            report.Dictionary.Variables["YearType"].Value = YearType;
            return true;
        }
    }
}
