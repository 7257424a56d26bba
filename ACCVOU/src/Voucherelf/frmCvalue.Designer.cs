namespace ACCVOU.Voucherelf
{
    partial class frmCvalue
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCvalue));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip4 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip5 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip6 = new System.Windows.Forms.ToolTip(this.components);
            this.Toppanel = new System.Windows.Forms.Panel();
            this.rctBalanceCorrespond = new com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart();
            this.StepNote = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelselectPayitem = new System.Windows.Forms.Panel();
            this.ifRectangleChart1 = new com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart();
            this.lbPoint = new System.Windows.Forms.Label();
            this.Buttonpanel = new System.Windows.Forms.Panel();
            this.btnbalance = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.Toppanel.SuspendLayout();
            this.rctBalanceCorrespond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelselectPayitem.SuspendLayout();
            this.ifRectangleChart1.SuspendLayout();
            this.Buttonpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Toppanel
            // 
            this.Toppanel.BackColor = System.Drawing.Color.FromArgb(123, 180, 217);
            this.Toppanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Toppanel.BackgroundImage")));
            this.Toppanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Toppanel.Controls.Add(this.rctBalanceCorrespond);
            this.Toppanel.Controls.Add(this.pictureBox1);
            this.Toppanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Toppanel.Location = new System.Drawing.Point(0, 0);
            this.Toppanel.Margin = new System.Windows.Forms.Padding(0);
            this.Toppanel.Name = "Toppanel";
            this.Toppanel.Size = new System.Drawing.Size(1091, 157);
            this.Toppanel.TabIndex = 145;
            // 
            // rctBalanceCorrespond
            // 
            this.rctBalanceCorrespond.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rctBalanceCorrespond.ChartColor = System.Drawing.Color.FromArgb(249, 252, 254);
            this.rctBalanceCorrespond.ChartForeColor = System.Drawing.Color.White;
            this.rctBalanceCorrespond.ChartText = "";
            this.rctBalanceCorrespond.ChartTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rctBalanceCorrespond.ChartTextFont = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.rctBalanceCorrespond.Controls.Add(this.StepNote);
            this.rctBalanceCorrespond.Cursor = System.Windows.Forms.Cursors.Default;
            this.rctBalanceCorrespond.Location = new System.Drawing.Point(92, 15);
            this.rctBalanceCorrespond.Name = "rctBalanceCorrespond";
            this.rctBalanceCorrespond.RectRadius = 10;
            this.rctBalanceCorrespond.ShadowColor = System.Drawing.Color.DimGray;
            this.rctBalanceCorrespond.ShadowShift = 5;
            this.rctBalanceCorrespond.Size = new System.Drawing.Size(780, 139);
            this.rctBalanceCorrespond.TabIndex = 68;
            // 
            // StepNote
            // 
            this.StepNote.AutoSize = true;
            this.StepNote.BackColor = System.Drawing.Color.Transparent;
            this.StepNote.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.StepNote.ForeColor = System.Drawing.Color.FromArgb(12, 49, 89);
            this.StepNote.Location = new System.Drawing.Point(10, 10);
            this.StepNote.Margin = new System.Windows.Forms.Padding(10);
            this.StepNote.MaximumSize = new System.Drawing.Size(765, 0);
            this.StepNote.Name = "StepNote";
            this.StepNote.Padding = new System.Windows.Forms.Padding(10);
            this.StepNote.Size = new System.Drawing.Size(20, 44);
            this.StepNote.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackgroundImage = global::ACCVOU.Properties.Resources.dornevex_ui介面;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(878, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(124, 126);
            this.pictureBox1.TabIndex = 65;
            this.pictureBox1.TabStop = false;
            // 
            // panelselectPayitem
            // 
            this.panelselectPayitem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelselectPayitem.BackColor = System.Drawing.Color.FromArgb(123, 180, 217);
            this.panelselectPayitem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelselectPayitem.BackgroundImage")));
            this.panelselectPayitem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelselectPayitem.Controls.Add(this.ifRectangleChart1);
            this.panelselectPayitem.Location = new System.Drawing.Point(0, 153);
            this.panelselectPayitem.Margin = new System.Windows.Forms.Padding(0);
            this.panelselectPayitem.Name = "panelselectPayitem";
            this.panelselectPayitem.Size = new System.Drawing.Size(1091, 366);
            this.panelselectPayitem.TabIndex = 11;
            // 
            // ifRectangleChart1
            // 
            this.ifRectangleChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ifRectangleChart1.BackColor = System.Drawing.Color.Transparent;
            this.ifRectangleChart1.ChartColor = System.Drawing.Color.White;
            this.ifRectangleChart1.ChartForeColor = System.Drawing.Color.Black;
            this.ifRectangleChart1.ChartText = "";
            this.ifRectangleChart1.ChartTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ifRectangleChart1.ChartTextFont = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.ifRectangleChart1.Controls.Add(this.lbPoint);
            this.ifRectangleChart1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ifRectangleChart1.Location = new System.Drawing.Point(20, 23);
            this.ifRectangleChart1.Name = "ifRectangleChart1";
            this.ifRectangleChart1.RectRadius = 6;
            this.ifRectangleChart1.ShadowColor = System.Drawing.Color.DimGray;
            this.ifRectangleChart1.ShadowShift = 0;
            this.ifRectangleChart1.Size = new System.Drawing.Size(1050, 323);
            this.ifRectangleChart1.TabIndex = 143;
            // 
            // lbPoint
            // 
            this.lbPoint.AutoSize = true;
            this.lbPoint.BackColor = System.Drawing.Color.Transparent;
            this.lbPoint.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbPoint.Location = new System.Drawing.Point(97, 34);
            this.lbPoint.Name = "lbPoint";
            this.lbPoint.Size = new System.Drawing.Size(88, 24);
            this.lbPoint.TabIndex = 142;
            this.lbPoint.Text = "現        金";
            this.lbPoint.Visible = false;
            // 
            // Buttonpanel
            // 
            this.Buttonpanel.BackColor = System.Drawing.Color.White;
            this.Buttonpanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Buttonpanel.BackgroundImage")));
            this.Buttonpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Buttonpanel.Controls.Add(this.btnbalance);
            this.Buttonpanel.Controls.Add(this.btnCancel);
            this.Buttonpanel.Controls.Add(this.btnNext);
            this.Buttonpanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Buttonpanel.Location = new System.Drawing.Point(0, 513);
            this.Buttonpanel.Margin = new System.Windows.Forms.Padding(0);
            this.Buttonpanel.Name = "Buttonpanel";
            this.Buttonpanel.Size = new System.Drawing.Size(1091, 56);
            this.Buttonpanel.TabIndex = 12;
            // 
            // btnbalance
            // 
            this.btnbalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnbalance.BackColor = System.Drawing.Color.FromArgb(13, 157, 218);
            this.btnbalance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnbalance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnbalance.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnbalance.ForeColor = System.Drawing.Color.White;
            this.btnbalance.Location = new System.Drawing.Point(650, 13);
            this.btnbalance.Name = "btnbalance";
            this.btnbalance.Size = new System.Drawing.Size(128, 35);
            this.btnbalance.TabIndex = 50;
            this.btnbalance.Text = "試算平衡";
            this.btnbalance.UseVisualStyleBackColor = false;
            this.btnbalance.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(13, 157, 218);
            this.btnCancel.Location = new System.Drawing.Point(942, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(128, 35);
            this.btnCancel.TabIndex = 49;
            this.btnCancel.Text = "取    消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(13, 157, 218);
            this.btnNext.Location = new System.Drawing.Point(796, 13);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(128, 35);
            this.btnNext.TabIndex = 48;
            this.btnNext.Text = "下 一 步";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmCvalue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1091, 569);
            this.Controls.Add(this.Toppanel);
            this.Controls.Add(this.panelselectPayitem);
            this.Controls.Add(this.Buttonpanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCvalue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "智能傳票精靈";
            this.Toppanel.ResumeLayout(false);
            this.rctBalanceCorrespond.ResumeLayout(false);
            this.rctBalanceCorrespond.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelselectPayitem.ResumeLayout(false);
            this.ifRectangleChart1.ResumeLayout(false);
            this.ifRectangleChart1.PerformLayout();
            this.Buttonpanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Panel panelselectPayitem;
        internal System.Windows.Forms.Panel Buttonpanel;
        internal System.Windows.Forms.Label lbPoint;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.ToolTip toolTip3;
        private System.Windows.Forms.ToolTip toolTip4;
        private System.Windows.Forms.ToolTip toolTip5;
        private System.Windows.Forms.ToolTip toolTip6;
        private System.Windows.Forms.Panel Toppanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnNext;
        private com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart rctBalanceCorrespond;
        internal System.Windows.Forms.Label StepNote;
        internal com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart ifRectangleChart1;
        private System.Windows.Forms.Button btnbalance;
    }
}
