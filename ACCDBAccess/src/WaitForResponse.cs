using System;
using System.Drawing;
using System.Windows.Forms;

namespace ACCDBAccess {
    /// <summary>
    /// Modal "please wait" box that a caller shows on its own thread while it works. It closes when the
    /// work ends (CloseFrm, or frmMainConnect.blnCLoseTH turning true) and then raises CallBack.
    /// </summary>
    public class WaitForResponse : Form {
        public delegate void CallBackEventHandler(ref object obj);
        public event CallBackEventHandler CallBack;
        private volatile bool blnClose;
        private Timer timer = new Timer();

        public WaitForResponse() {
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Font = new Font("微軟正黑體", 11F);
            label.Text = "處理中，請稍候...";
            label.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label);
            ClientSize = new Size(280, 80);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "訊息";
            TopMost = true;
            timer.Interval = 200;
            timer.Tick += new EventHandler(timer_Tick);
            // The timer is started on the thread that shows the box.
            Load += delegate { timer.Start(); };
        }

        private void timer_Tick(object sender, EventArgs e) {
            if (blnClose || frmMainConnect.blnCLoseTH) {
                timer.Stop();
                Close();
                object obj = this;
                if (CallBack != null) {
                    CallBack(ref obj);
                }
            }
        }

        /// <summary>
        /// Ends the wait; may be called from any thread.
        /// </summary>
        public void CloseFrm() {
            blnClose = true;
        }
    }
}
