/*
 * Base for report screens that hosts the Stimulsoft viewer SRV filling a maximized window. On load
 * it closes itself when CheckRestartAndTrail returns false. It gives subclasses the report folder,
 * the company name and values read through Utility.GetParValue.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Stimulsoft.Report.Viewer;
using ACCBase.Properties;
using ACCDAL;

namespace ACCBase
{
	public partial class ReportFormBase : FormBase
	{
		public ReportFormBase()
		{
			InitializeComponent();
		}
		#region 事件
		private RHTools.StiReportTools tools = new RHTools.StiReportTools();
		private ACCDAL.ProcessDAL.AccParameter objSetParame = new ACCDAL.ProcessDAL.AccParameter();
		/// <summary>
		/// Fixed at construction as SQLConfigPath joined with "Source" plus a trailing separator,
		/// e.g. "cfg" becomes "cfg\Source\" on Windows.
		/// </summary>
		string mstrReportPath = System.IO.Path.Combine(ACCDAL.ProcessDAL.DataObject.SQLConfigPath, "Source") + System.IO.Path.DirectorySeparatorChar;
		#region 事件觸發
		private void ReportFormBase_Load(object sender, EventArgs e)
		{
			if (!this.CheckRestartAndTrail())
			{
				this.Close();
			}
			else
			{
				return;
			}
		}
		#endregion
		#endregion
        ACCDAL.Utility objuti = new Utility();
        protected string GetSysDecime
        {
            get
            {
                // Not cached, so each read queries the parameter again.
                return objuti.GetParValue("SysDecime");
            }
        }

        protected string GetReportPath
        {
            get
            {
                return mstrReportPath;
            }
        }
        protected string GetCompanyName
        {
            get
            {
                return ACCDAL.ProcessDAL.DataObject.CompanyName;
            }
        }
        protected string YearType
        {
            get
            {
                // A CalendarType of "0" gives "民國年", and any other value, including null, gives
                // "西元年".
                return (objuti.GetParValue("CalendarType") == "0" ? "民國年" : "西元年").ToString();
            }
        }
	}
}
