/*
 * Collects the voucher date, department and note for the voucher wizard and exposes them through
 * date, depno and note once the dialog closes. The constructor loads the department list and
 * preselects the default department from a stored parameter. Both buttons share one click handler,
 * which tells them apart by control name and refuses to close with OK until a department is
 * chosen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCVOU.Voucherelf
{
    /// <summary>
    /// 基本資料畫面: the voucher date, department and note. 下一步 closes with OK once a
    /// department is chosen, 取消 with Cancel.
    /// </summary>
    public class frmBasic : Form
    {
        internal Label StepNote;
        internal Button btnNext;
        internal Button btnCancel;
        private Panel Toppanel;
        private PictureBox pictureBox1;
        private com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart rctBalanceCorrespond;
        internal com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart ifRectangleChart1;
        private Panel Buttonpanel;
        private Label lbDate;
        private Label lbDepNo;
        private Label lbNote;
        internal DateTimePicker dtDate;
        internal ComboBox cboDepNo;
        internal TextBox txNote;

        /// <summary>
        /// 單據日期
        /// </summary>
        public DateTime date { get { return dtDate.Value.Date; } }
        /// <summary>
        /// 所屬部門代號
        /// </summary>
        public string depno { get { return Convert.ToString(cboDepNo.SelectedValue); } }
        /// <summary>
        /// 備註
        /// </summary>
        public string note { get { return txNote.Text.Trim(); } }

        public frmBasic()
        {
            InitializeComponent();
            DataTable dtDep = new ACCDAL.ProcessDAL.SelectData().CreateDataSet("DepNo").Tables["Department"];
            cboDepNo.DisplayMember = "DepName";
            cboDepNo.ValueMember = "DepNo";
            // DisplayMember and ValueMember are set before DataSource, so the list binds with
            // department names shown and department numbers as values.
            cboDepNo.DataSource = dtDep;
            //預設部門
            string defaultDep = new ACCDAL.Utility().GetParValue("accDepNo").Trim();
            // The default is applied only if it exists in the list. Single quotes are doubled to
            // keep the filter expression valid.
            if (dtDep.Select("DepNo = '" + defaultDep.Replace("'", "''") + "'").Length > 0)
                cboDepNo.SelectedValue = defaultDep;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Name == "btnCancel")
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            // depno is empty when nothing is selected, since Convert.ToString turns a null
            // SelectedValue into an empty string.
            if (string.IsNullOrEmpty(depno))
            {
                IFMessage.Show("請選擇所屬部門", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            Font font = new Font("微軟正黑體", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.Toppanel = new Panel();
            this.rctBalanceCorrespond = new com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart();
            this.StepNote = new Label();
            this.pictureBox1 = new PictureBox();
            this.ifRectangleChart1 = new com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart();
            this.lbDate = new Label();
            this.lbDepNo = new Label();
            this.lbNote = new Label();
            this.dtDate = new DateTimePicker();
            this.cboDepNo = new ComboBox();
            this.txNote = new TextBox();
            this.Buttonpanel = new Panel();
            this.btnNext = new Button();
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
            this.ifRectangleChart1.Controls.Add(this.lbDate);
            this.ifRectangleChart1.Controls.Add(this.dtDate);
            this.ifRectangleChart1.Controls.Add(this.lbDepNo);
            this.ifRectangleChart1.Controls.Add(this.cboDepNo);
            this.ifRectangleChart1.Controls.Add(this.lbNote);
            this.ifRectangleChart1.Controls.Add(this.txNote);
            this.ifRectangleChart1.Location = new Point(20, 176);
            this.ifRectangleChart1.Name = "ifRectangleChart1";
            this.ifRectangleChart1.RectRadius = 6;
            this.ifRectangleChart1.Size = new Size(1050, 323);
            // 
            // lbDate, dtDate
            // 
            this.lbDate.AutoSize = true;
            this.lbDate.BackColor = Color.Transparent;
            this.lbDate.Font = font;
            this.lbDate.Location = new Point(97, 40);
            this.lbDate.Text = "單據日期";
            this.dtDate.CustomFormat = "yyyy/MM/dd";
            this.dtDate.Font = font;
            this.dtDate.Format = DateTimePickerFormat.Custom;
            this.dtDate.Location = new Point(250, 37);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new Size(190, 31);
            this.dtDate.TabIndex = 0;
            // 
            // lbDepNo, cboDepNo
            // 
            this.lbDepNo.AutoSize = true;
            this.lbDepNo.BackColor = Color.Transparent;
            this.lbDepNo.Font = font;
            this.lbDepNo.Location = new Point(97, 97);
            this.lbDepNo.Text = "所屬部門";
            this.cboDepNo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDepNo.Font = font;
            this.cboDepNo.Location = new Point(250, 94);
            this.cboDepNo.Name = "cboDepNo";
            this.cboDepNo.Size = new Size(300, 31);
            this.cboDepNo.TabIndex = 1;
            // 
            // lbNote, txNote
            // 
            this.lbNote.AutoSize = true;
            this.lbNote.BackColor = Color.Transparent;
            this.lbNote.Font = font;
            this.lbNote.Location = new Point(97, 154);
            this.lbNote.Text = "備        註";
            this.txNote.Font = font;
            this.txNote.Location = new Point(250, 151);
            this.txNote.MaxLength = 50;
            this.txNote.Multiline = true;
            this.txNote.Name = "txNote";
            this.txNote.Size = new Size(551, 79);
            this.txNote.TabIndex = 2;
            // 
            // Buttonpanel
            // 
            this.Buttonpanel.BackColor = Color.White;
            this.Buttonpanel.Controls.Add(this.btnNext);
            this.Buttonpanel.Controls.Add(this.btnCancel);
            this.Buttonpanel.Dock = DockStyle.Bottom;
            this.Buttonpanel.Size = new Size(1091, 56);
            // 
            // btnNext
            // 
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = font;
            this.btnNext.Location = new Point(796, 13);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(128, 35);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "下 一 步";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = font;
            this.btnCancel.Location = new Point(942, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(128, 35);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取    消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmBasic
            // 
            this.BackColor = Color.FromArgb(123, 180, 217);
            this.ClientSize = new Size(1091, 569);
            this.Controls.Add(this.ifRectangleChart1);
            this.Controls.Add(this.Toppanel);
            this.Controls.Add(this.Buttonpanel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBasic";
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
