using System;
using System.Windows.Forms;

namespace ACCBase
{
    /// <summary>
    /// 列印條件視窗的基底: a banner on the left, the report's conditions in GroupBox1, 確定 and
    /// 取消. 確定 raises PrintOK_Click; the subclass opens the report there. 取消 closes the
    /// dialog with Cancel.
    /// </summary>
    public partial class Print : FormBase
    {
        public Print()
        {
            InitializeComponent();
        }

        public event EventHandler PrintOK_Click;

        private void butOK_Click(object sender, EventArgs e)
        {
            PrintOK_Click?.Invoke(sender, e);
        }
    }
}
