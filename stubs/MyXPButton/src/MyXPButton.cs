// Stand-in for the MyXPButton vendor control (an XP-style drawn button), which no package
// registry serves. It is a plain Windows Forms Button that accepts the designer settings the
// program gives it: shape, style and image offset are kept but not drawn.
using System.Drawing;
using System.Windows.Forms;

namespace MyXPButton
{
    public class emunType
    {
        public enum BtnShape { Rectangle }
        public enum XPStyle { Default }
    }

    public class MyXPButton : Button
    {
        public emunType.BtnShape BtnShape { get; set; }
        public emunType.XPStyle BtnStyle { get; set; }
        public Point AdjustImageLocation { get; set; }
    }
}
