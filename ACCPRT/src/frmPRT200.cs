using System.Windows.Forms;
using iFreelancerWinTools;

namespace ACCPRT
{
    /// <summary>
    /// 現金流量表 (print): the screen itself is not in the code (the menu names it, see README).
    /// ReportForm reads these members of it, so the class holds only them.
    /// </summary>
    public class frmPRT200 : ACCBase.PanelFormBase
    {
        internal TextBox txBegDepNo = new TextBox();
        internal TextBox txEndDepNo = new TextBox();
        internal TWDateTimePicker TwBegDate = new TWDateTimePicker();
        internal TWDateTimePicker TwEndDate = new TWDateTimePicker();

        internal string[] SelectItem { get; set; } = new string[0];
        internal string BegDate { get; set; } = "";
        internal string EndDate { get; set; } = "";
        internal string BegDepNo { get; set; } = "";
        internal string EndDepNo { get; set; } = "";
        internal string Accstandardforreport { get; set; } = "";
    }
}
