/*
 * Intro dialog for the voucher wizard, with a header note, process and notice labels, and two
 * buttons that share one click handler. None of the labels gets text here, so the caller fills
 * them before showing the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ACCVOU.Voucherelf
{
    /// <summary>
    /// 流程說明畫面: the first step of every wizard. 開始 closes with OK, 取消 with Cancel.
    /// </summary>
    public class frmIntro : Form
    {
        internal Label StepNote;
        internal Label lbprocesssign;
        internal Label lbprocess;
        internal Label lbnoticesign;
        internal Label lbnotice;
        internal Button btnStart;
        internal Button btnCancel;
        private Panel Toppanel;
        private PictureBox pictureBox1;
        private com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart rctBalanceCorrespond;
        private com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart ifRectangleChart1;
        private Panel Buttonpanel;

        public frmIntro()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only btnStart gives OK; any other button using this handler gives Cancel, and either
            // result closes the modal dialog.
            this.DialogResult = ((Button)sender).Name == "btnStart" ? DialogResult.OK : DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.Toppanel = new Panel();
            this.rctBalanceCorrespond = new com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart();
            this.StepNote = new Label();
            this.pictureBox1 = new PictureBox();
            this.ifRectangleChart1 = new com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart();
            this.lbprocesssign = new Label();
            this.lbprocess = new Label();
            this.lbnoticesign = new Label();
            this.lbnotice = new Label();
            this.Buttonpanel = new Panel();
            this.btnStart = new Button();
            this.btnCancel = new Button();
            this.Toppanel.SuspendLayout();
            this.ifRectangleChart1.SuspendLayout();
            this.Buttonpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Toppanel
            // 
            this.Toppanel.BackColor = Color.FromArgb(123, 180, 217);
            this.Toppanel.Controls.Add(this.rctBalanceCorrespond);
            this.Toppanel.Controls.Add(this.pictureBox1);
            this.Toppanel.Dock = DockStyle.Top;
            this.Toppanel.Size = new Size(1091, 157);
            // 
            // rctBalanceCorrespond
            // 
            this.rctBalanceCorrespond.ChartColor = Color.FromArgb(249, 252, 254);
            this.rctBalanceCorrespond.ChartText = "";
            this.rctBalanceCorrespond.Controls.Add(this.StepNote);
            this.rctBalanceCorrespond.Location = new Point(92, 15);
            this.rctBalanceCorrespond.RectRadius = 10;
            this.rctBalanceCorrespond.ShadowShift = 5;
            this.rctBalanceCorrespond.Size = new Size(780, 139);
            // 
            // StepNote
            // 
            this.StepNote.AutoSize = true;
            this.StepNote.BackColor = Color.Transparent;
            this.StepNote.Font = new Font("微軟正黑體", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.StepNote.ForeColor = Color.FromArgb(12, 49, 89);
            this.StepNote.Location = new Point(10, 10);
            this.StepNote.MaximumSize = new Size(765, 0);
            this.StepNote.Name = "StepNote";
            this.StepNote.Padding = new Padding(10);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::ACCVOU.Properties.Resources.dornevex_ui介面;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(878, 21);
            this.pictureBox1.Size = new Size(124, 126);
            // 
            // ifRectangleChart1
            // 
            this.ifRectangleChart1.BackColor = Color.Transparent;
            this.ifRectangleChart1.ChartColor = Color.White;
            this.ifRectangleChart1.ChartText = "";
            this.ifRectangleChart1.Controls.Add(this.lbprocesssign);
            this.ifRectangleChart1.Controls.Add(this.lbprocess);
            this.ifRectangleChart1.Controls.Add(this.lbnoticesign);
            this.ifRectangleChart1.Controls.Add(this.lbnotice);
            this.ifRectangleChart1.Location = new Point(20, 176);
            this.ifRectangleChart1.Name = "ifRectangleChart1";
            this.ifRectangleChart1.RectRadius = 6;
            this.ifRectangleChart1.Size = new Size(1050, 323);
            // 
            // lbprocesssign, lbprocess, lbnoticesign, lbnotice
            // 
            this.lbprocesssign.AutoSize = true;
            this.lbprocesssign.BackColor = Color.Transparent;
            this.lbprocesssign.Font = new Font("微軟正黑體", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.lbprocesssign.Location = new Point(30, 15);
            this.lbprocess.AutoSize = true;
            this.lbprocess.BackColor = Color.Transparent;
            this.lbprocess.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.lbprocess.Location = new Point(30, 45);
            this.lbprocess.MaximumSize = new Size(990, 0);
            this.lbnoticesign.AutoSize = true;
            this.lbnoticesign.BackColor = Color.Transparent;
            this.lbnoticesign.Font = new Font("微軟正黑體", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.lbnoticesign.Location = new Point(30, 200);
            this.lbnotice.AutoSize = true;
            this.lbnotice.BackColor = Color.Transparent;
            this.lbnotice.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.lbnotice.ForeColor = Color.FromArgb(13, 157, 218);
            this.lbnotice.Location = new Point(30, 230);
            this.lbnotice.MaximumSize = new Size(990, 0);
            // 
            // Buttonpanel
            // 
            this.Buttonpanel.BackColor = Color.White;
            this.Buttonpanel.Controls.Add(this.btnStart);
            this.Buttonpanel.Controls.Add(this.btnCancel);
            this.Buttonpanel.Dock = DockStyle.Bottom;
            this.Buttonpanel.Size = new Size(1091, 56);
            // 
            // btnStart
            // 
            this.btnStart.FlatStyle = FlatStyle.Flat;
            this.btnStart.Font = new Font("微軟正黑體", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.btnStart.Location = new Point(796, 13);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(128, 35);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "開    始";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微軟正黑體", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.btnCancel.Location = new Point(942, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(128, 35);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取    消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmIntro
            // 
            this.BackColor = Color.FromArgb(123, 180, 217);
            this.ClientSize = new Size(1091, 569);
            this.Controls.Add(this.ifRectangleChart1);
            this.Controls.Add(this.Toppanel);
            this.Controls.Add(this.Buttonpanel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIntro";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "智能傳票精靈";
            this.Toppanel.ResumeLayout(false);
            this.ifRectangleChart1.ResumeLayout(false);
            this.ifRectangleChart1.PerformLayout();
            this.Buttonpanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
