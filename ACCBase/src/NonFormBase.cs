/*
 * Fixed, centered dialog form built on FormBase, hidden from the taskbar.
 */
using System.Windows.Forms;

namespace ACCBase
{
    public partial class NonFormBase : FormBase
    {
        public NonFormBase() {
            InitializeComponent();
        }
    }
}
