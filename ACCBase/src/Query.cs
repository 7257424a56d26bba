using System;
using System.Windows.Forms;

namespace ACCBase
{
    /// <summary>
    /// 搜尋條件視窗的基底: a banner on the left, the conditions in GroupBox1, 確定 and 取消.
    /// 確定 raises QueryOK_Click; the subclass checks the conditions there and closes with OK.
    /// 取消 closes the dialog with Cancel.
    /// </summary>
    public partial class Query : FormBase
    {
        public Query()
        {
            InitializeComponent();
        }

        public event EventHandler QueryOK_Click;

        private void butOK_Click(object sender, EventArgs e)
        {
            QueryOK_Click?.Invoke(sender, e);
        }
    }
}
