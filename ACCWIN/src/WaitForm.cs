/*
 * Shows a borderless, topmost splash box with a "Loading" label that types itself out and a
 * progress bar that keeps cycling. Load starts a thread that only Invokes ChangeLabel back onto
 * the UI thread, so the animation loop runs there and keeps the form alive through DoEvents. The
 * first Paint fades the form in and enables Timer1. Each tick polls frmLogin.CloseMe, and once it
 * is true, CloseMe ends the loop, disposes the form and raises thClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
namespace ACCWIN
{
    public class WaitForm : Form
    {
        private delegate void delCloseMe();

        private delegate void delegateChangeLabel();

        /// <summary>
        /// Set on the first Paint so the fade-in runs once; later repaints return at once.
        /// </summary>
        private bool blnStart;

        private Thread th;

        private string waitString;

        private int stringIndex;

        private IContainer components;

        private ProgressBar progressBar1;

        private Label Label1;

        private System.Windows.Forms.Timer Timer1;

        private Panel panel1;

        /// <summary>
        /// Loop condition for ChangeLabel; CloseMe clears it so the animation loop exits.
        /// </summary>
        private bool thStart = true;

        internal delegate void thCloseEventHandler();

        internal event thCloseEventHandler thClose;

        public WaitForm()
        {

            this.InitializeComponent();

            // Keeps the full designer text, which ChangeLabel reveals one character at a time.
            this.waitString = this.Label1.Text;
        }

        public void WaitForm_Load(object sender, EventArgs e)
        {
            this.th = new Thread(new ThreadStart(this.ChangeLabel));
            this.th.Start();
        }

        private void WaitForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;
        }

        private void WaitForm_Paint(object sender, PaintEventArgs e)
        {
            if (this.blnStart) return;
            else
            {
                this.blnStart = true;

                this.Timer1.Enabled = true;

                // About 100 steps of 0.01 with a 6 ms sleep each, so the fade takes roughly 0.6 s
                // plus message pumping.
                for (double d = 0.01; d <= 1.0; d += 0.01)
                {
                    this.Opacity = d;
                    Application.DoEvents();
                    Thread.Sleep(6);
                }

                return;
            }
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Interval is 1000 ms, so the shared flag is checked once per second.
            if (!frmLogin.CloseMe) return;
            else
            {
                Timer1.Enabled = false;

                CloseMe();

                return;
            }
        }

        private void CloseMe()
        {
            if (this.InvokeRequired)
                this.Invoke(new delCloseMe(Close));
            else
            {
                // Clearing the flag first lets the ChangeLabel loop stop once control returns to
                // it.
                this.thStart = false;
                th.Abort();
                this.Dispose();

                thClose?.Invoke();
            }
        }

        private void ChangeLabel()
        {
            if (InvokeRequired)
                //呼叫委派執行緒
                Invoke(new delegateChangeLabel(ChangeLabel));
            else
            {
                while (this.thStart)
                {
                    // Index runs from 0 to Length inclusive, then resets; for the 12-character
                    // "Loading......" the label grows from empty to full over 13 ticks of 200 ms.
                    this.Label1.Text = this.waitString.Substring(0, this.stringIndex);
                    this.stringIndex++;
                    if (this.stringIndex > this.waitString.Length)
                        this.stringIndex = 0;

                    Application.DoEvents();

                    // With the ProgressBar defaults of 0 to 100, steps of 5 reach 100 exactly
                    // after 20 passes, about 4 s, then wrap to Minimum.
                    if (this.progressBar1.Value < this.progressBar1.Maximum)
                        this.progressBar1.Value += 5;
                    else
                        this.progressBar1.Value = this.progressBar1.Minimum;

                    Thread.Sleep(200);
                }
            }
        }

        private void Label1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(Color.White);
            using (StringFormat stringFormat = new StringFormat())
            {
                using (SolidBrush solidBrush = new SolidBrush(this.Label1.ForeColor))
                {
                    stringFormat.Alignment = (stringFormat.LineAlignment = StringAlignment.Center);
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    e.Graphics.DrawString(this.Label1.Text, this.Label1.Font, solidBrush, this.Label1.ClientRectangle, stringFormat);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.progressBar1 = new ProgressBar();
            this.Label1 = new Label();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(30, 20);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(230, 25);
            this.progressBar1.Step = 5;
            this.progressBar1.TabIndex = 3;
            // 
            // Label1
            // 
            this.Label1.BackColor = Color.Transparent;
            this.Label1.Font = new Font("微軟正黑體", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.Label1.ForeColor = SystemColors.ControlText;
            this.Label1.Location = new Point(0, 45);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(290, 40);
            this.Label1.TabIndex = 4;
            this.Label1.Text = "Loading......";
            this.Label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Timer1
            // 
            this.Timer1.Enabled = true;
            this.Timer1.Interval = 1000;
            this.Timer1.Tick += new EventHandler(this.Timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.Label1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(290, 90);
            this.panel1.TabIndex = 2;
            // 
            // WaitForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(290, 90);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "WaitForm";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.WaitForm_FormClosing);
            this.Load += new EventHandler(this.WaitForm_Load);
            this.Paint += new PaintEventHandler(this.WaitForm_Paint);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
