using System;
using System.Drawing;
using System.Windows.Forms;

namespace ACCVOU.Voucherelf
{
    /// <summary>
    /// 傳票檢視畫面: the voucher header in groupBox1 and its lines in dgvVoucherView (bound to a
    /// list of Record). 確定 closes with OK (save), btnAdd (新增其他...單據) with Yes, 取消 with
    /// Cancel.
    /// </summary>
    public class frmview : Form
    {
        internal Label StepNote;
        internal Button btnAdd;
        internal Button btnOK;
        internal Button btnCancel;
        internal DataGridView dgvVoucherView;
        internal GroupBox groupBox1;
        internal Label lbSystime;
        internal com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart ifRectangleChart1;
        private com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart rctBalanceCorrespond;
        private Panel Toppanel;
        private PictureBox pictureBox1;
        private Panel Buttonpanel;

        public frmview()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Any name other than btnOK or btnAdd, btnCancel included, yields Cancel.
            switch ((sender as Button).Name)
            {
                case "btnOK":
                    this.DialogResult = DialogResult.OK;
                    break;
                case "btnAdd":
                    this.DialogResult = DialogResult.Yes;
                    break;
                default:
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        /// <summary>
        /// Builds one read-only text column bound to property; right is set only for the two amount
        /// columns.
        /// </summary>
        private static DataGridViewTextBoxColumn NewColumn(string name, string header, string property, int width, bool right)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = name;
            col.HeaderText = header;
            col.DataPropertyName = property;
            col.Width = width;
            col.ReadOnly = true;
            if (right)
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            return col;
        }

        /// <summary>
        /// The header loop places nine caption/value pairs, three per row. For i = 4 (SysUser) the
        /// caption sits at (15 + 340, 25 + 30) = (355, 55), and its value sits 95 px to the right.
        /// Only the Systime value is held in a field, lbSystime; the other values are found by
        /// name.
        /// </summary>
        private void InitializeComponent()
        {
            Font font = new Font("微軟正黑體", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            Font small = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.Toppanel = new Panel();
            this.rctBalanceCorrespond = new com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart();
            this.StepNote = new Label();
            this.pictureBox1 = new PictureBox();
            this.ifRectangleChart1 = new com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart();
            this.groupBox1 = new GroupBox();
            this.lbSystime = new Label();
            this.dgvVoucherView = new DataGridView();
            this.Buttonpanel = new Panel();
            this.btnAdd = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.Toppanel.SuspendLayout();
            this.ifRectangleChart1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVoucherView)).BeginInit();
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
            this.ifRectangleChart1.Controls.Add(this.groupBox1);
            this.ifRectangleChart1.Controls.Add(this.dgvVoucherView);
            this.ifRectangleChart1.Location = new Point(20, 166);
            this.ifRectangleChart1.Name = "ifRectangleChart1";
            this.ifRectangleChart1.RectRadius = 6;
            this.ifRectangleChart1.Size = new Size(1050, 340);
            // 
            // groupBox1: a caption label and a value label lbXxx for each header field
            // 
            string[,] fields = {
                { "Date", "單據日期" }, { "Curr", "幣別" }, { "Rate", "匯率" },
                { "Voucount", "單據張數" }, { "SysUser", "操作者" }, { "Systime", "操作時間" },
                { "DAmount", "借方金額" }, { "CAmount", "貸方金額" }, { "Note", "摘要說明" } };
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                Label caption = new Label();
                caption.AutoSize = true;
                caption.Font = small;
                caption.Name = "caption" + fields[i, 0];
                caption.Text = fields[i, 1] + "：";
                caption.Location = new Point(15 + (i % 3) * 340, 25 + (i / 3) * 30);
                Label value = fields[i, 0] == "Systime" ? this.lbSystime : new Label();
                value.AutoSize = true;
                value.Font = small;
                value.ForeColor = Color.FromArgb(12, 49, 89);
                value.Name = "lb" + fields[i, 0];
                value.Location = new Point(caption.Left + 95, caption.Top);
                this.groupBox1.Controls.Add(caption);
                this.groupBox1.Controls.Add(value);
            }
            this.groupBox1.Font = small;
            this.groupBox1.Location = new Point(15, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(1020, 118);
            this.groupBox1.Text = "單據資料";
            // 
            // dgvVoucherView
            // 
            this.dgvVoucherView.AllowUserToAddRows = false;
            this.dgvVoucherView.AllowUserToDeleteRows = false;
            this.dgvVoucherView.AutoGenerateColumns = false;
            this.dgvVoucherView.BackgroundColor = Color.White;
            this.dgvVoucherView.Columns.AddRange(new DataGridViewColumn[] {
                NewColumn("dItemID", "會計科目", "ItemID", 110, false),
                NewColumn("dItemName", "科目名稱", "ItemChineseName", 200, false),
                NewColumn("dDepName", "部門", "DepName", 120, false),
                NewColumn("dNotes", "摘要", "Note", 300, false),
                NewColumn("dDAmount", "借方金額", "Debit", 130, true),
                NewColumn("dCAmount", "貸方金額", "Credit", 130, true) });
            this.dgvVoucherView.Font = small;
            this.dgvVoucherView.Location = new Point(15, 132);
            this.dgvVoucherView.Name = "dgvVoucherView";
            this.dgvVoucherView.ReadOnly = true;
            this.dgvVoucherView.RowHeadersVisible = false;
            this.dgvVoucherView.Size = new Size(1020, 195);
            // 
            // Buttonpanel
            // 
            this.Buttonpanel.BackColor = Color.White;
            this.Buttonpanel.Controls.Add(this.btnAdd);
            this.Buttonpanel.Controls.Add(this.btnOK);
            this.Buttonpanel.Controls.Add(this.btnCancel);
            this.Buttonpanel.Dock = DockStyle.Bottom;
            this.Buttonpanel.Size = new Size(1091, 56);
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.BackColor = Color.White;
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.Font = font;
            this.btnAdd.ForeColor = Color.FromArgb(13, 157, 218);
            this.btnAdd.Location = new Point(20, 13);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(128, 35);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(13, 157, 218);
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = font;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(796, 13);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(128, 35);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "確    定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = font;
            this.btnCancel.ForeColor = Color.FromArgb(13, 157, 218);
            this.btnCancel.Location = new Point(942, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(128, 35);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取    消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmview
            // 
            this.BackColor = Color.FromArgb(123, 180, 217);
            this.ClientSize = new Size(1091, 569);
            this.Controls.Add(this.ifRectangleChart1);
            this.Controls.Add(this.Toppanel);
            this.Controls.Add(this.Buttonpanel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "智能傳票精靈";
            this.Toppanel.ResumeLayout(false);
            this.ifRectangleChart1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVoucherView)).EndInit();
            this.Buttonpanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
