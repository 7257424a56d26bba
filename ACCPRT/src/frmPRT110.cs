using System.Windows.Forms;
using iFreelancerWinTools;

namespace ACCPRT
{
    /// <summary>
    /// 現金簿: the screen itself is not in the code (the menu names it, see README). ReportForm
    /// reads these members of it, so the class holds only them.
    /// </summary>
    public class frmPRT110 : ACCBase.PanelFormBase
    {
        internal TextBox txBegDepNo = new TextBox();
        internal TextBox txEndDepNo = new TextBox();
        internal TWDateTimePicker TwBegDate = new TWDateTimePicker();
        internal TWDateTimePicker TwEndDate = new TWDateTimePicker();

        internal string Accstandardforreport { get; set; } = "";
    }
}
