/*
 * Builds a modal message box on the fly and returns which button was pressed. The shorter Show
 * overloads fill in defaults and pass everything to the five-argument Show. That method maps the
 * buttons choice to two parallel arrays, one of results and one of labels. It then lays out the
 * icon, the text and a row of buttons, blocks in ShowDialog, and returns the result that the
 * clicked button stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.jalroNex.IFComponents.IFMessageBox
{
    public enum IFMessageBoxButtons
    {
        OK,
        OKCancel,
        YesNo,
        YesNoCancel
    }

    /// <summary>
    /// Several names share one system icon in IconOf; None and any value not listed there show no
    /// icon.
    /// </summary>
    public enum IFMessageBoxIcon
    {
        None,
        Information,
        Info,
        Asterisk,
        OK,
        Success,
        Question,
        Warning,
        Exclamation,
        Error,
        Hand,
        Stop
    }

    /// <summary>
    /// The value is used as an index into the buttons in left-to-right order, so Button1 is the
    /// first button and Button2 the second.
    /// </summary>
    public enum IFMessageBoxDefaultButton
    {
        Button1,
        Button2
    }

    public enum IFMessageBoxDialogResult
    {
        None,
        OK,
        Cancel,
        Yes,
        No
    }

    /// <summary>
    /// The program's modal message box: text, caption, the buttons and icon asked for; returns the
    /// button pressed. Closing the box with its title bar counts as Cancel (or No for Yes/No).
    /// </summary>
    public static class IFMessage
    {
        /// <summary>
        /// Only the one-argument Show reads this caption; the other overloads take the caption as
        /// an argument.
        /// </summary>
        public static string HeaderText { get; set; } = "訊息";

        public static IFMessageBoxDialogResult Show(string text)
        {
            return Show(text, HeaderText, IFMessageBoxButtons.OK, IFMessageBoxIcon.None, IFMessageBoxDefaultButton.Button1);
        }

        public static IFMessageBoxDialogResult Show(string text, string caption)
        {
            return Show(text, caption, IFMessageBoxButtons.OK, IFMessageBoxIcon.None, IFMessageBoxDefaultButton.Button1);
        }

        public static IFMessageBoxDialogResult Show(string text, string caption, IFMessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, IFMessageBoxIcon.None, IFMessageBoxDefaultButton.Button1);
        }

        public static IFMessageBoxDialogResult Show(string text, string caption, IFMessageBoxButtons buttons, IFMessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, IFMessageBoxDefaultButton.Button1);
        }

        public static IFMessageBoxDialogResult Show(string text, string caption, IFMessageBoxButtons buttons, IFMessageBoxIcon icon, IFMessageBoxDefaultButton defaultButton)
        {
            // results and labels are read by the same index, so both arrays must keep the same
            // length and order.
            IFMessageBoxDialogResult[] results;
            string[] labels;
            switch (buttons)
            {
                case IFMessageBoxButtons.OKCancel:
                    results = new[] { IFMessageBoxDialogResult.OK, IFMessageBoxDialogResult.Cancel };
                    labels = new[] { "確定", "取消" };
                    break;
                case IFMessageBoxButtons.YesNo:
                    results = new[] { IFMessageBoxDialogResult.Yes, IFMessageBoxDialogResult.No };
                    labels = new[] { "是(&Y)", "否(&N)" };
                    break;
                case IFMessageBoxButtons.YesNoCancel:
                    results = new[] { IFMessageBoxDialogResult.Yes, IFMessageBoxDialogResult.No, IFMessageBoxDialogResult.Cancel };
                    labels = new[] { "是(&Y)", "否(&N)", "取消" };
                    break;
                // The default branch covers OK and also any value outside the enum, giving a
                // single 確定 button.
                default:
                    results = new[] { IFMessageBoxDialogResult.OK };
                    labels = new[] { "確定" };
                    break;
            }

            using (Form form = new Form())
            {
                // Starting with the last result means that closing the box without a click returns
                // OK when it has only an OK button.
                IFMessageBoxDialogResult pressed = results[results.Length - 1];
                form.Text = caption ?? "";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                form.Padding = new Padding(12);

                // Column 0 of row 0 holds the optional icon and column 1 the text; row 1 holds the
                // buttons, spanning both columns.
                TableLayoutPanel layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, RowCount = 2 };
                Icon image = IconOf(icon);
                if (image != null)
                    layout.Controls.Add(new PictureBox { Image = image.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(0, 0, 12, 0) }, 0, 0);
                // A maximum width of 560 with height 0 makes long text wrap at 560 pixels and grow
                // downward.
                Label label = new Label { Text = text ?? "", AutoSize = true, MaximumSize = new Size(560, 0), Margin = new Padding(0, 8, 0, 16) };
                layout.Controls.Add(label, 1, 0);

                FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
                // The panel flows right to left and the loop runs from the last button to the
                // first, so the buttons read in array order, e.g. 是 否 取消 with 取消 at the right.
                for (int i = results.Length - 1; i >= 0; i--)
                {
                    IFMessageBoxDialogResult result = results[i];
                    Button button = new Button { Text = labels[i], AutoSize = true, MinimumSize = new Size(80, 28) };
                    // result is a fresh variable on each pass, so each handler keeps its own
                    // value; pressed is read after ShowDialog returns.
                    button.Click += (s, e) => { pressed = result; form.Close(); };
                    panel.Controls.Add(button);
                    // With Button2 and only an OK button, 1 >= 1 gives the default to index 0, so
                    // every box gets an AcceptButton.
                    if (i == (int)defaultButton || (i == 0 && (int)defaultButton >= results.Length))
                        form.AcceptButton = button;
                }
                layout.Controls.Add(panel, 0, 1);
                layout.SetColumnSpan(panel, 2);
                form.Controls.Add(layout);
                // The cast relies on AcceptButton always being set by the loop above.
                form.Shown += (s, e) => ((Button)form.AcceptButton).Focus();

                form.ShowDialog();
                return pressed;
            }
        }

        /// <summary>
        /// The returned icons are the shared SystemIcons; the caller turns one into a bitmap for
        /// its PictureBox.
        /// </summary>
        private static Icon IconOf(IFMessageBoxIcon icon)
        {
            switch (icon)
            {
                case IFMessageBoxIcon.Information:
                case IFMessageBoxIcon.Info:
                case IFMessageBoxIcon.Asterisk:
                case IFMessageBoxIcon.OK:
                case IFMessageBoxIcon.Success:
                    return SystemIcons.Information;
                case IFMessageBoxIcon.Question:
                    return SystemIcons.Question;
                case IFMessageBoxIcon.Warning:
                case IFMessageBoxIcon.Exclamation:
                    return SystemIcons.Warning;
                case IFMessageBoxIcon.Error:
                case IFMessageBoxIcon.Hand:
                case IFMessageBoxIcon.Stop:
                    return SystemIcons.Error;
                default:
                    return null;
            }
        }
    }
}
