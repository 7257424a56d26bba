using System;
using System.Windows.Forms;

namespace DBBackup
{
    /// <summary>
    /// Wait dialog shown while a backup, or with true a restore, runs.
    /// </summary>
    public class frmWait2 : Form
    {
        private System.Windows.Forms.Label lblMessage;

        public frmWait2() : this(false)
        {
        }

        public frmWait2(bool restore)
        {
            InitializeComponent();
            if (restore)
            {
                lblMessage.Text = "資料回存中，請稍候...";
            }
        }

        /// <summary>
        /// Set by Hide until a wait dialog closes on it. The callers show this dialog on a thread
        /// of its own, may call Hide before that thread has shown it, and end the thread with Abort.
        /// </summary>
        private static volatile bool hideRequested;

        /// <summary>
        /// Hides the dialog from any thread: it closes on its own thread, so ShowDialog returns.
        /// </summary>
        public new void Hide()
        {
            hideRequested = true;
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(CloseIfRequested));
            }
        }

        private void CloseIfRequested()
        {
            if (hideRequested)
            {
                hideRequested = false;
                Close();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            CloseIfRequested();
        }

        /// <summary>
        /// Disposes the dialog on its own thread when the thread is aborted, since under Mono an
        /// aborted thread leaves its window on screen.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            try
            {
                return base.ShowDialog();
            }
            finally
            {
                Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "資料備份中，請稍候...";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmWait2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(320, 90);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmWait2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "請稍候";
            this.ResumeLayout(false);
        }
    }
}
