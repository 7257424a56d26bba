// Stand-in for Infragistics.Win (Infragistics NetAdvantage for Windows Forms, a vendor library no
// registry serves): the appearance objects the designers fill in. Only the members the tree calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }

    public enum Alpha
    {
        Default,
        UseAlphaLevel,
        Opaque,
        Transparent
    }

    public class FontData
    {
        public string Name { get; set; }
        public float SizeInPoints { get; set; }
        public DefaultableBoolean Bold { get; set; }
        public DefaultableBoolean Strikeout { get; set; }

        public string BoldAsString
        {
            get { return Bold.ToString(); }
            set { Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
        }

        public string StrikeoutAsString
        {
            get { return Strikeout.ToString(); }
            set { Strikeout = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
        }

        /// <summary>The font these settings give over a control's own font.</summary>
        internal Font Apply(Font baseFont)
        {
            if (Name == null && SizeInPoints <= 0 && Bold == DefaultableBoolean.Default && Strikeout == DefaultableBoolean.Default)
                return baseFont;
            FontStyle style = baseFont.Style;
            if (Bold != DefaultableBoolean.Default)
                style = Bold == DefaultableBoolean.True ? style | FontStyle.Bold : style & ~FontStyle.Bold;
            if (Strikeout != DefaultableBoolean.Default)
                style = Strikeout == DefaultableBoolean.True ? style | FontStyle.Strikeout : style & ~FontStyle.Strikeout;
            return new Font(Name ?? baseFont.Name, SizeInPoints > 0 ? SizeInPoints : baseFont.SizeInPoints, style);
        }
    }

    public class Appearance
    {
        private readonly FontData fontData = new FontData();

        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColor2 { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public Alpha BorderAlpha { get; set; }
        /// <summary>An Image, or an int index into the owner's image list.</summary>
        public object Image { get; set; }
        public FontData FontData { get { return fontData; } }

        /// <summary>Sets a control's colours and font from the values given here.</summary>
        internal void ApplyTo(Control control)
        {
            if (!BackColor.IsEmpty) control.BackColor = BackColor;
            if (!ForeColor.IsEmpty) control.ForeColor = ForeColor;
            control.Font = fontData.Apply(control.Font);
        }

        internal void ApplyTo(ToolStripItem item)
        {
            if (!BackColor.IsEmpty) item.BackColor = BackColor;
            if (!ForeColor.IsEmpty) item.ForeColor = ForeColor;
            item.Font = fontData.Apply(item.Font);
        }

        internal Image GetImage(ImageList list)
        {
            if (Image is Image img)
                return img;
            if (Image is int index && list != null && index >= 0 && index < list.Images.Count)
                return list.Images[index];
            return null;
        }
    }
}
