using System.Windows.Forms;

namespace ACCPRT
{
    /// <summary>
    /// 費用分析表: the screen itself is not in the code (the menu names it, see README). ReportForm
    /// reads these members of it, so the class holds only them.
    /// </summary>
    public class frmPRT180 : ACCBase.PanelFormBase
    {
        internal TextBox txBegDepNo = new TextBox();
        internal TextBox txEndDepNo = new TextBox();
        internal NumericUpDown nBegYear = new NumericUpDown();
        internal NumericUpDown nEndYear = new NumericUpDown();
        internal NumericUpDown nBegMon = new NumericUpDown();
        internal NumericUpDown nEndMon = new NumericUpDown();

        internal string Accstandardforreport { get; set; } = "";
    }
}
