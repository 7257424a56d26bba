using System.ComponentModel;
using System.Drawing;

namespace UI.jalroNex.UIComponents
{
    /// <summary>
    /// One button of an IFCowBar: a picture with a caption. The bar sets Left, Top, Width and
    /// Height when it lays the items out; Key is what IFCowBar.SelectedKey returns for it.
    /// </summary>
    public class CowBarItem : Component
    {
        public CowBarItem(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public Color BackColor { get; set; }
        public string Caption { get; set; } = "";
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Index { get; set; }
        public string Key { get; set; } = "";
        public Image Picture { get; set; }
    }
}
