namespace ACCBIL
{
    partial class frmBIL000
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
            this.Label5 = new System.Windows.Forms.Label();
            this.txID = new System.Windows.Forms.TextBox();
            this.txItemID = new System.Windows.Forms.TextBox();
            this.cboID = new System.Windows.Forms.ComboBox();
            this.cboItemID = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoKind5 = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.rdoKind4 = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.rdoKind3 = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.rdoKind2 = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.chkTrunVou = new System.Windows.Forms.CheckBox();
            this.ubOK = new System.Windows.Forms.Button();
            this.ubCancel = new System.Windows.Forms.Button();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.twBillingDate = new iFreelancerWinTools.TWDateTimePicker();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label5.Location = new System.Drawing.Point(267, 137);
            this.Label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(0, 20);
            this.Label5.TabIndex = 0;
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txID
            // 
            this.txID.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
            this.txID.Location = new System.Drawing.Point(113, 94);
            this.txID.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txID.MaxLength = 8;
            this.txID.Name = "txID";
            this.txID.Size = new System.Drawing.Size(132, 28);
            this.txID.TabIndex = 258;
            // 
            // txItemID
            // 
            this.txItemID.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
            this.txItemID.Location = new System.Drawing.Point(113, 135);
            this.txItemID.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txItemID.MaxLength = 8;
            this.txItemID.Name = "txItemID";
            this.txItemID.Size = new System.Drawing.Size(132, 28);
            this.txItemID.TabIndex = 259;
            // 
            // cboID
            // 
            this.cboID.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.cboID.FormattingEnabled = true;
            this.cboID.Location = new System.Drawing.Point(113, 94);
            this.cboID.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cboID.Name = "cboID";
            this.cboID.Size = new System.Drawing.Size(149, 28);
            this.cboID.TabIndex = 260;
            this.cboID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboID_MouseDown);
            // 
            // cboItemID
            // 
            this.cboItemID.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.cboItemID.FormattingEnabled = true;
            this.cboItemID.Location = new System.Drawing.Point(113, 135);
            this.cboItemID.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cboItemID.Name = "cboItemID";
            this.cboItemID.Size = new System.Drawing.Size(149, 28);
            this.cboItemID.TabIndex = 261;
            this.cboItemID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboID_MouseDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(32, 55);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 20);
            this.label1.TabIndex = 263;
            this.label1.Text = "異動日期";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBox1.Controls.Add(this.rdoKind5);
            this.GroupBox1.Controls.Add(this.rdoKind4);
            this.GroupBox1.Controls.Add(this.rdoKind3);
            this.GroupBox1.Controls.Add(this.rdoKind2);
            this.GroupBox1.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.GroupBox1.Location = new System.Drawing.Point(132, 7);
            this.GroupBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.GroupBox1.Size = new System.Drawing.Size(520, 79);
            this.GroupBox1.TabIndex = 0;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "異動別";
            // 
            // rdoKind5
            // 
            this.rdoKind5.AutoSize = true;
            this.rdoKind5.CheckedColor = System.Drawing.Color.FromArgb(0, 95, 184);
            this.rdoKind5.Location = new System.Drawing.Point(323, 33);
            this.rdoKind5.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rdoKind5.MinimumSize = new System.Drawing.Size(0, 21);
            this.rdoKind5.Name = "rdoKind5";
            this.rdoKind5.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.rdoKind5.Size = new System.Drawing.Size(69, 24);
            this.rdoKind5.TabIndex = 3;
            this.rdoKind5.TabStop = true;
            this.rdoKind5.Text = "轉付";
            this.rdoKind5.UnCheckedColor = System.Drawing.Color.DimGray;
            this.rdoKind5.UseVisualStyleBackColor = true;
            this.rdoKind5.CheckedChanged += new System.EventHandler(this.rdoKind2_CheckedChanged);
            // 
            // rdoKind4
            // 
            this.rdoKind4.AutoSize = true;
            this.rdoKind4.CheckedColor = System.Drawing.Color.FromArgb(0, 95, 184);
            this.rdoKind4.Location = new System.Drawing.Point(250, 33);
            this.rdoKind4.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rdoKind4.MinimumSize = new System.Drawing.Size(0, 21);
            this.rdoKind4.Name = "rdoKind4";
            this.rdoKind4.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.rdoKind4.Size = new System.Drawing.Size(69, 24);
            this.rdoKind4.TabIndex = 2;
            this.rdoKind4.TabStop = true;
            this.rdoKind4.Text = "退票";
            this.rdoKind4.UnCheckedColor = System.Drawing.Color.DimGray;
            this.rdoKind4.UseVisualStyleBackColor = true;
            this.rdoKind4.CheckedChanged += new System.EventHandler(this.rdoKind2_CheckedChanged);
            // 
            // rdoKind3
            // 
            this.rdoKind3.AutoSize = true;
            this.rdoKind3.CheckedColor = System.Drawing.Color.FromArgb(0, 95, 184);
            this.rdoKind3.Location = new System.Drawing.Point(177, 33);
            this.rdoKind3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rdoKind3.MinimumSize = new System.Drawing.Size(0, 21);
            this.rdoKind3.Name = "rdoKind3";
            this.rdoKind3.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.rdoKind3.Size = new System.Drawing.Size(69, 24);
            this.rdoKind3.TabIndex = 1;
            this.rdoKind3.TabStop = true;
            this.rdoKind3.Text = "兌現";
            this.rdoKind3.UnCheckedColor = System.Drawing.Color.DimGray;
            this.rdoKind3.UseVisualStyleBackColor = true;
            this.rdoKind3.CheckedChanged += new System.EventHandler(this.rdoKind2_CheckedChanged);
            // 
            // rdoKind2
            // 
            this.rdoKind2.AutoSize = true;
            this.rdoKind2.CheckedColor = System.Drawing.Color.FromArgb(0, 95, 184);
            this.rdoKind2.Location = new System.Drawing.Point(100, 33);
            this.rdoKind2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rdoKind2.MinimumSize = new System.Drawing.Size(0, 21);
            this.rdoKind2.Name = "rdoKind2";
            this.rdoKind2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.rdoKind2.Size = new System.Drawing.Size(69, 24);
            this.rdoKind2.TabIndex = 0;
            this.rdoKind2.TabStop = true;
            this.rdoKind2.Text = "託收";
            this.rdoKind2.UnCheckedColor = System.Drawing.Color.DimGray;
            this.rdoKind2.UseVisualStyleBackColor = true;
            this.rdoKind2.CheckedChanged += new System.EventHandler(this.rdoKind2_CheckedChanged);
            // 
            // chkTrunVou
            // 
            this.chkTrunVou.AutoSize = true;
            this.chkTrunVou.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.chkTrunVou.Location = new System.Drawing.Point(273, 54);
            this.chkTrunVou.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkTrunVou.Name = "chkTrunVou";
            this.chkTrunVou.Size = new System.Drawing.Size(92, 24);
            this.chkTrunVou.TabIndex = 264;
            this.chkTrunVou.Text = "產生傳票";
            this.chkTrunVou.UseVisualStyleBackColor = true;
            this.chkTrunVou.CheckedChanged += new System.EventHandler(this.chkTrunVou_CheckedChanged);
            // 
            // ubOK
            // 
            this.ubOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubOK.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.ubOK.Location = new System.Drawing.Point(293, 3);
            this.ubOK.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ubOK.Name = "ubOK";
            this.ubOK.Size = new System.Drawing.Size(110, 30);
            this.ubOK.TabIndex = 266;
            this.ubOK.Text = "確定";
            this.ubOK.UseVisualStyleBackColor = true;
            this.ubOK.Click += new System.EventHandler(this.ubOK_Click);
            // 
            // ubCancel
            // 
            this.ubCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubCancel.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.ubCancel.Location = new System.Drawing.Point(424, 3);
            this.ubCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new System.Drawing.Size(110, 30);
            this.ubCancel.TabIndex = 267;
            this.ubCancel.Text = "取消";
            this.ubCancel.UseVisualStyleBackColor = true;
            this.ubCancel.Click += new System.EventHandler(this.ubCancel_Click);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label2.Location = new System.Drawing.Point(32, 137);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(0, 20);
            this.Label2.TabIndex = 254;
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label12.Location = new System.Drawing.Point(32, 96);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(0, 20);
            this.Label12.TabIndex = 268;
            // 
            // Label4
            // 
            this.Label4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label4.Location = new System.Drawing.Point(113, 137);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(269, 25);
            this.Label4.TabIndex = 269;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label3.Location = new System.Drawing.Point(267, 96);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(0, 20);
            this.Label3.TabIndex = 270;
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // twBillingDate
            // 
            this.twBillingDate.CalendarFont = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.twBillingDate.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.twBillingDate.Location = new System.Drawing.Point(113, 53);
            this.twBillingDate.Name = "twBillingDate";
            this.twBillingDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.twBillingDate.ShowMode = default(iFreelancerWinTools.TWDateTimePicker.enumShowMode);
            this.twBillingDate.ShowText = "113/11/19";
            this.twBillingDate.Size = new System.Drawing.Size(149, 29);
            this.twBillingDate.TabIndex = 271;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.PictureBox1.Image = global::ACCBIL.Properties.Resources.ParameterLeft;
            this.PictureBox1.Location = new System.Drawing.Point(0, 0);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(120, 383);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBox1.TabIndex = 272;
            this.PictureBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.Label7);
            this.groupBox2.Controls.Add(this.txItemID);
            this.groupBox2.Controls.Add(this.cboItemID);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.twBillingDate);
            this.groupBox2.Controls.Add(this.Label3);
            this.groupBox2.Controls.Add(this.Label5);
            this.groupBox2.Controls.Add(this.Label4);
            this.groupBox2.Controls.Add(this.Label12);
            this.groupBox2.Controls.Add(this.Label2);
            this.groupBox2.Controls.Add(this.txID);
            this.groupBox2.Controls.Add(this.cboID);
            this.groupBox2.Controls.Add(this.chkTrunVou);
            this.groupBox2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox2.Location = new System.Drawing.Point(132, 89);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(520, 242);
            this.groupBox2.TabIndex = 273;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "異動資料";
            // 
            // Label7
            // 
            this.Label7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label7.Location = new System.Drawing.Point(119, 177);
            this.Label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(269, 23);
            this.Label7.TabIndex = 273;
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ubOK);
            this.panel1.Controls.Add(this.ubCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(120, 340);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(545, 43);
            this.panel1.TabIndex = 274;
            // 
            // frmBIL000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(665, 383);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.GroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBIL000";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "票據異動";
            this.Load += new System.EventHandler(this.frmBIL000_Load);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.Label Label5;
        private System.Windows.Forms.TextBox txID;
        internal System.Windows.Forms.TextBox txItemID;
        internal System.Windows.Forms.ComboBox cboID;
        internal System.Windows.Forms.ComboBox cboItemID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox GroupBox1;
        internal com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton rdoKind2;
        internal com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton rdoKind5;
        internal com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton rdoKind4;
        internal com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton rdoKind3;
        internal System.Windows.Forms.CheckBox chkTrunVou;
        internal System.Windows.Forms.Button ubOK;
        internal System.Windows.Forms.Button ubCancel;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label3;
        internal iFreelancerWinTools.TWDateTimePicker twBillingDate;
        protected internal System.Windows.Forms.PictureBox PictureBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.Label Label7;
        private System.Windows.Forms.Panel panel1;
    }
}
