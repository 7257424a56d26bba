/*
 * Draws a radio button as a flat circle with a label instead of the standard look, in colours that
 * can be set. Setting either colour property triggers a repaint. OnPaint clears the whole control
 * and draws both the mark and the text, so none of the base drawing shows through.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace com.jalroNex.IFComponents.IFRadioButton_For_FX48
{
    public class IFRadioButton : RadioButton
    {
        private Color checkedColor = Color.FromArgb(0, 95, 184);
        private Color unCheckedColor = Color.DimGray;

        /// <summary>
        /// Setting either colour calls Invalidate, so the control repaints with the new colour.
        /// </summary>
        public Color CheckedColor
        {
            get => checkedColor;
            set
            {
                checkedColor = value;
                Invalidate();
            }
        }

        public Color UnCheckedColor
        {
            get => unCheckedColor;
            set
            {
                unCheckedColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The 21-pixel minimum height leaves room for the 12-pixel circle, which OnPaint centres
        /// vertically.
        /// </summary>
        public IFRadioButton()
        {
            MinimumSize = new Size(0, 21);
            Padding = new Padding(10, 0, 0, 0);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            var g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // At a height of 21, the outer circle spans x 0.5 to 12.5 and starts at y 4.5, which
            // is (21 - 12) / 2.
            var w = 12;
            var iw = 5;
            var bound = new RectangleF
            {
                X = 0.5f,
                Y = (Height - w) / 2f,
                Width = w,
                Height = w
            };
            // The 5-pixel inner dot shares the outer circle's centre: x = 0.5 + (12 - 5) / 2 = 4,
            // and at a height of 21, y = 8.
            var ibound = new RectangleF
            {
                X = bound.X + (bound.Width - iw) / 2f,
                Y = (Height - iw) / 2f,
                Width = iw,
                Height = iw
            };

            // Both branches draw the same shapes and differ only in colour: the set colours when
            // enabled, fixed greys when disabled.
            if (Enabled)
                using (var pnCheck = new Pen(checkedColor, 1.6f))
                using (var pnUnCheck = new Pen(unCheckedColor, 1))
                using (var bsCheck = new SolidBrush(checkedColor))
                using (var bsWhite = new SolidBrush(Color.White))
                using (var bsFore = new SolidBrush(ForeColor))
                {
                    g.Clear(BackColor);
                    // A checked button gets a filled circle with a white dot in it; an unchecked
                    // one gets only an outline.
                    if (Checked)
                    {
                        g.DrawEllipse(pnCheck, bound);
                        g.FillEllipse(bsCheck, bound);
                        g.DrawEllipse(pnCheck, ibound);
                        g.FillEllipse(bsWhite, ibound);
                    }
                    else
                    {
                        pnCheck.Color = unCheckedColor;
                        g.DrawEllipse(pnUnCheck, bound);
                    }

                    // The label starts at x = 18, which is 6 pixels past the circle. It is centred
                    // vertically by its measured height, shifted 1 pixel down.
                    TextRenderer.DrawText(g, Text, Font,
                        new Point((int)w + 6, (Height - TextRenderer.MeasureText(Text, Font).Height) / 2 + 1),
                        SystemColors.ControlText);
                }
            else
                using (var pnCheck = new Pen(Color.FromArgb(195, 195, 195), 1.6f))
                using (var pnUnCheck = new Pen(Color.FromArgb(195, 195, 195), 1))
                using (var bsCheck = new SolidBrush(Color.FromArgb(195, 195, 195)))
                using (var bsWhite = new SolidBrush(Color.White))
                using (var bsFore = new SolidBrush(ForeColor))
                {
                    g.Clear(BackColor);
                    if (Checked)
                    {
                        g.DrawEllipse(pnCheck, bound);
                        g.FillEllipse(bsCheck, bound);
                        g.DrawEllipse(pnCheck, ibound);
                        g.FillEllipse(bsWhite, ibound);
                    }
                    else
                    {
                        pnCheck.Color = unCheckedColor;
                        g.DrawEllipse(pnUnCheck, bound);
                    }

                    // Disabled text is drawn in a fixed grey rather than the system text colour.
                    TextRenderer.DrawText(g, Text, Font,
                        new Point((int)w + 6, (Height - TextRenderer.MeasureText(Text, Font).Height) / 2 + 1),
                        Color.FromArgb(160, 160, 160));
                }
        }
    }
}
