/*
 * xUnit tests that exercise several WinForms controls and an installer action in-process. Focus
 * handlers are raised by reflection rather than by real focus changes, and painting is checked by
 * rendering a control to a bitmap and reading single pixels. The grid test builds and shows the
 * same named grid on two forms in turn to check that a column width carries over. The setup test
 * calls Install with an empty context and checks only the prefix of the exception message.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48;
using com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48;
using com.jalroNex.IFComponents.IFRadioButton_For_FX48;
using Xunit;

// The tests share one static database location and WinForms state: run them one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ACC.Tests
{
    /// <summary>The small controls and the setup action, through their own code.</summary>
    public class LeafPartsTests
    {
        /// <summary>
        /// Looks up a non-public instance method by name and invokes it with EventArgs.Empty, so
        /// handlers such as OnEnter run without a real focus change. A misspelt name makes
        /// GetMethod return null, and the Invoke call then throws.
        /// </summary>
        static void Raise(Control c, string method)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void DecimalText_FormatsTypedInputAndFallsBackOnBadPaste()
        {
            var box = new DecimalText.DecimalText();
            // With precision 2, the typed text "1234.5" is expected back as "1234.50" once focus
            // is lost.
            box.SetDisplayText(2);
            box.Text = "1234.5";
            // OnEnter comes before every OnLostFocus here, because the value held on entry is what
            // a bad paste falls back to.
            Raise(box, "OnEnter");
            Raise(box, "OnLostFocus");
            Assert.Equal("1234.50", box.Text);

            // A pasted text that is no number gives way to the value held on entry.
            Raise(box, "OnEnter");
            box.Text = "12a4";
            Raise(box, "OnLostFocus");
            Assert.Equal("1234.50", box.Text);

            // Without an earlier value the box falls back to zero, or to blank when it has no default.
            var empty = new DecimalText.DecimalText { HasDefaultValue = false };
            Raise(empty, "OnEnter");
            empty.Text = "x";
            Raise(empty, "OnLostFocus");
            Assert.Equal("", empty.Text);
        }

        [Fact]
        public void IFRadioButton_PaintsItsCheckedState()
        {
            var rb = new IFRadioButton { Width = 80, Height = 21, BackColor = Color.White, CheckedColor = Color.Red };
            Color Centre()
            {
                using (var bmp = new Bitmap(rb.Width, rb.Height))
                {
                    rb.DrawToBitmap(bmp, new Rectangle(0, 0, rb.Width, rb.Height));
                    // The sample point sits at the vertical middle of the 21-pixel height, near
                    // the left edge, where the test expects the checked color to appear.
                    return bmp.GetPixel(3, 10);
                }
            }
            Assert.Equal(Color.White.ToArgb(), Centre().ToArgb());
            rb.Checked = true;
            Assert.Equal(Color.Red.ToArgb(), Centre().ToArgb());
        }

        [Fact]
        public void IFRectangleChart_FillsWithItsChartColor()
        {
            var chart = new IFRectangleChart { Width = 60, Height = 40, ChartColor = Color.Blue, ChartText = "A" };
            using (var bmp = new Bitmap(60, 40))
            {
                chart.DrawToBitmap(bmp, new Rectangle(0, 0, 60, 40));
                // The pixel lies in the horizontal middle and in the lower part of the 40-pixel
                // height.
                Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(30, 30).ToArgb());
            }
        }

        [Fact]
        public void DorneVexDataGridView_AppliesColumnSettingsAndKeepsWidths()
        {
            // Lets the form be shown and changed from the test thread without a cross-thread
            // exception.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Both grids below get this name, so the second can read back the width set on the
            // first. The GUID keeps it apart from grids of other runs.
            var name = "grid" + Guid.NewGuid().ToString("N");
            DorneVexDataGridView Show(Form f)
            {
                var g = new DorneVexDataGridView { Name = name };
                g.Columns.Add("Amount", "Amount");
                g.ColumnDataTypes["Amount"] = typeof(decimal);
                g.DecimalColumnPrecision["Amount"] = 2;
                f.Controls.Add(g);
                f.Show();
                return g;
            }
            using (var f = new Form { Name = "frmT", Text = "T" })
            {
                var grid = Show(f);
                // A decimal column type with precision 2 is expected to yield the N2 format.
                Assert.Equal("N2", grid.Columns["Amount"].DefaultCellStyle.Format);
                grid.Columns["Amount"].Width = 137;   // saved at once
            }
            // The grid here is a new instance, so a width of 137 can only come from the stored
            // setting.
            using (var f = new Form { Name = "frmT", Text = "T" })
                Assert.Equal(137, Show(f).Columns["Amount"].Width);
        }

        [Fact]
        public void SetupSettings_InstallRefusesWithoutSourceFolder()
        {
            // The context has no log file and no parameters, so no source folder is given.
            var setup = new SetupSettings.SetupSettings { Context = new InstallContext(null, new string[0]) };
            var ex = Assert.Throws<Exception>(() => setup.Install(new Hashtable()));
            Assert.StartsWith("#2", ex.Message);
        }
    }
}
