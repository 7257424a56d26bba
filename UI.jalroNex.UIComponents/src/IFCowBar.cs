using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace UI.jalroNex.UIComponents
{
    /// <summary>
    /// A bar of picture buttons in one row, centred. The item under the mouse grows from ItemsSize
    /// to ItemsMaxSize and becomes the selected one (SelectedIndex, SelectedKey), so a MouseClick
    /// handler reads SelectedKey to know which item was clicked.
    /// </summary>
    public class IFCowBar : Control
    {
        public enum BarItemAlign
        {
            Top,
            Center,
            Bottom
        }

        private readonly List<CowBarItem> items = new List<CowBarItem>();
        private int selectedIndex = -1;

        public IFCowBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public List<CowBarItem> Items
        {
            get { return items; }
        }

        /// <summary>Background of the caption under the selected item.</summary>
        public Color FontBackColor { get; set; } = Color.FromArgb(45, 45, 45);

        /// <summary>Space between two items, in pixels.</summary>
        public int ItemPadding { get; set; } = 10;

        /// <summary>Side of the selected item's picture.</summary>
        public int ItemsMaxSize { get; set; } = 83;

        /// <summary>Side of every other item's picture.</summary>
        public int ItemsSize { get; set; } = 57;

        public BarItemAlign VerticalAlign { get; set; } = BarItemAlign.Center;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                int index = (value >= 0 && value < items.Count) ? value : -1;
                if (index != selectedIndex)
                {
                    selectedIndex = index;
                    Invalidate();
                }
            }
        }

        /// <summary>Key of the selected item; "" when none is selected.</summary>
        public string SelectedKey
        {
            get { return selectedIndex < 0 ? "" : items[selectedIndex].Key; }
        }

        /// <summary>
        /// Places every item: a slot as wide as its picture or its caption, the slots centred
        /// with ItemPadding between them. Returns the slot rectangles, which the mouse hit-tests.
        /// </summary>
        private Rectangle[] LayoutItems(Graphics g)
        {
            Rectangle[] slots = new Rectangle[items.Count];
            int[] widths = new int[items.Count];
            int captionHeight = 0;
            int total = 0;
            for (int i = 0; i < items.Count; i++)
            {
                Size text = TextRenderer.MeasureText(g, items[i].Caption, items[i].Font ?? Font);
                captionHeight = Math.Max(captionHeight, text.Height);
                widths[i] = Math.Max(i == selectedIndex ? ItemsMaxSize : ItemsSize, text.Width);
                total += widths[i] + (i > 0 ? ItemPadding : 0);
            }

            int x = (Width - total) / 2;
            for (int i = 0; i < items.Count; i++)
            {
                CowBarItem item = items[i];
                int size = Math.Min(i == selectedIndex ? ItemsMaxSize : ItemsSize, Math.Max(Height - captionHeight, 1));
                int top;
                switch (VerticalAlign)
                {
                    case BarItemAlign.Top:
                        top = 0;
                        break;
                    case BarItemAlign.Bottom:
                        top = Height - captionHeight - size;
                        break;
                    default:
                        top = (Height - captionHeight - size) / 2;
                        break;
                }
                item.Left = x + (widths[i] - size) / 2;
                item.Top = top;
                item.Width = size;
                item.Height = size;
                slots[i] = new Rectangle(x, 0, widths[i], Height);
                x += widths[i] + ItemPadding;
            }
            return slots;
        }

        private int HitTest(Point location)
        {
            using (Graphics g = CreateGraphics())
            {
                Rectangle[] slots = LayoutItems(g);
                for (int i = 0; i < slots.Length; i++)
                {
                    if (slots[i].Contains(location))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            Rectangle[] slots = LayoutItems(e.Graphics);
            for (int i = 0; i < items.Count; i++)
            {
                CowBarItem item = items[i];
                Font font = item.Font ?? Font;
                if (item.Picture != null)
                {
                    e.Graphics.DrawImage(item.Picture, item.Left, item.Top, item.Width, item.Height);
                }
                Rectangle caption = new Rectangle(slots[i].X, item.Top + item.Height, slots[i].Width, Height - item.Top - item.Height);
                if (i == selectedIndex)
                {
                    using (SolidBrush back = new SolidBrush(FontBackColor))
                    {
                        e.Graphics.FillRectangle(back, caption);
                    }
                }
                TextRenderer.DrawText(e.Graphics, item.Caption, font, caption, item.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.NoPadding);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            SelectedIndex = HitTest(e.Location);
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            SelectedIndex = -1;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // The clicked item is the selected one, even when no move came before the click.
            SelectedIndex = HitTest(e.Location);
            base.OnMouseClick(e);
        }
    }
}
