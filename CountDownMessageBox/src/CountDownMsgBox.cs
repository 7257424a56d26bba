/*
 * Shows a modal, topmost dialog whose default button counts down once a second and presses itself
 * at zero. CDMsg builds, shows and disposes the box. The private constructor lays out the buttons
 * and starts the timer, and timer1_Tick decrements seconds and relabels the default button until
 * it ends the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CountDownMessageBox
{
    /// <summary>
    /// A message box that closes itself when its seconds run out. The button that the countdown
    /// presses shows the seconds left: OK for ButtonStyles.OK, No for ButtonStyles.YesNo.
    /// </summary>
    public class CountDownMsgBox : Form
    {
        public enum ButtonStyles
        {
            OK,
            YesNo
        }

        private int seconds;
        private string defaultText;
        private Button butDefault;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butNo;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Returns the result of the button the user pressed, or the default button's result when
        /// the time runs out.
        /// </summary>
        public static DialogResult CDMsg(string text, string caption, ButtonStyles style, int seconds)
        {
            using (CountDownMsgBox box = new CountDownMsgBox(text, caption, style, seconds))
            {
                return box.ShowDialog();
            }
        }

        private CountDownMsgBox(string text, string caption, ButtonStyles style, int seconds)
        {
            InitializeComponent();
            this.Text = caption;
            lblText.Text = text;
            this.seconds = seconds;
            if (style == ButtonStyles.YesNo)
            {
                butOK.Text = "是";
                butOK.DialogResult = DialogResult.Yes;
                butNo.Visible = true;
                butDefault = butNo;
            }
            else
            {
                // With a single button, OK moves into No's right-hand slot so that it sits at the
                // right edge.
                butOK.Location = butNo.Location;
                butDefault = butOK;
            }
            defaultText = butDefault.Text;
            Size textSize = lblText.GetPreferredSize(new Size(600, 0));
            // The width fits the text plus equal left and right margins and is never narrower than
            // the design width. The height is the bottom of the text, plus the band from butOK's
            // top to the form's bottom, plus 10. Example: text 300x40 at (20,20) gives width
            // max(340,280)=340 and height 20+40+(180-140)+10=110. The bottom-anchored buttons then
            // follow the new bottom edge.
            this.ClientSize = new Size(Math.Max(textSize.Width + lblText.Left * 2, this.ClientSize.Width), lblText.Top + textSize.Height + this.ClientSize.Height - butOK.Top + 10);
            ShowSeconds();
            timer1.Start();
        }

        private void ShowSeconds()
        {
            butDefault.Text = defaultText + " (" + seconds + ")";
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            seconds--;
            ShowSeconds();
            // Using <= 0 also ends the box on the first tick when seconds starts at zero or below.
            if (seconds <= 0)
            {
                timer1.Stop();
                this.DialogResult = butDefault.DialogResult;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblText = new System.Windows.Forms.Label();
            this.butOK = new System.Windows.Forms.Button();
            this.butNo = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.MaximumSize = new System.Drawing.Size(600, 0);
            this.lblText.Location = new System.Drawing.Point(20, 20);
            this.lblText.Name = "lblText";
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Location = new System.Drawing.Point(60, 140);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(100, 30);
            this.butOK.TabIndex = 0;
            this.butOK.Text = "確定";
            // 
            // butNo
            // 
            this.butNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.butNo.Location = new System.Drawing.Point(170, 140);
            this.butNo.Name = "butNo";
            this.butNo.Size = new System.Drawing.Size(100, 30);
            this.butNo.TabIndex = 1;
            this.butNo.Text = "否";
            this.butNo.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CountDownMsgBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 180);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butNo);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CountDownMsgBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
