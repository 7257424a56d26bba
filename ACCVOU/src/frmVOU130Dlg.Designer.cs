namespace ACCVOU
{
    partial class frmVOU130Dlg
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.TextBox txEndID;
        internal System.Windows.Forms.TextBox txBegID;
        internal System.Windows.Forms.TextBox txID;
        internal System.Windows.Forms.TextBox txEndVouID;
        internal System.Windows.Forms.TextBox txBegVouID;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label lblDate;
        internal System.Windows.Forms.ComboBox cboID;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.ComboBox cboType;
        internal System.Windows.Forms.Label Label5;
        private System.Windows.Forms.Button butOK1;
        private System.Windows.Forms.Button butCancel1;
        private iFreelancerWinTools.TWDateTimePicker dtEndDate;
        private iFreelancerWinTools.TWDateTimePicker dtBegDate;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txEndID = new System.Windows.Forms.TextBox();
            this.txBegID = new System.Windows.Forms.TextBox();
            this.txID = new System.Windows.Forms.TextBox();
            this.txEndVouID = new System.Windows.Forms.TextBox();
            this.txBegVouID = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.cboID = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.butOK1 = new System.Windows.Forms.Button();
            this.butCancel1 = new System.Windows.Forms.Button();
            this.dtBegDate = new iFreelancerWinTools.TWDateTimePicker();
            this.dtEndDate = new iFreelancerWinTools.TWDateTimePicker();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.dtEndDate);
            this.GroupBox1.Controls.Add(this.dtBegDate);
            this.GroupBox1.Controls.Add(this.Label5);
            this.GroupBox1.Controls.Add(this.Label6);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.lblDate);
            this.GroupBox1.Controls.Add(this.Label7);
            this.GroupBox1.Controls.Add(this.txBegVouID);
            this.GroupBox1.Controls.Add(this.txEndVouID);
            this.GroupBox1.Controls.Add(this.txID);
            this.GroupBox1.Controls.Add(this.txBegID);
            this.GroupBox1.Controls.Add(this.txEndID);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.cboID);
            this.GroupBox1.Controls.Add(this.cboType);
            this.GroupBox1.Location = new System.Drawing.Point(105, 5);
            this.GroupBox1.Size = new System.Drawing.Size(463, 210);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(375, 226);
            this.butOK.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.butOK.TabIndex = 10;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(475, 226);
            this.butCancel.TabIndex = 11;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PictureBox1.Size = new System.Drawing.Size(103, 262);
            // 
            // txEndID
            // 
            this.txEndID.Location = new System.Drawing.Point(314, 118);
            this.txEndID.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txEndID.MaxLength = 13;
            this.txEndID.Name = "txEndID";
            this.txEndID.Size = new System.Drawing.Size(137, 29);
            this.txEndID.TabIndex = 6;
            // 
            // txBegID
            // 
            this.txBegID.Location = new System.Drawing.Point(86, 119);
            this.txBegID.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txBegID.MaxLength = 13;
            this.txBegID.Name = "txBegID";
            this.txBegID.Size = new System.Drawing.Size(137, 29);
            this.txBegID.TabIndex = 5;
            // 
            // txID
            // 
            this.txID.Location = new System.Drawing.Point(314, 44);
            this.txID.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txID.MaxLength = 8;
            this.txID.Name = "txID";
            this.txID.Size = new System.Drawing.Size(121, 29);
            this.txID.TabIndex = 2;
            // 
            // txEndVouID
            // 
            this.txEndVouID.Location = new System.Drawing.Point(314, 156);
            this.txEndVouID.MaxLength = 13;
            this.txEndVouID.Name = "txEndVouID";
            this.txEndVouID.Size = new System.Drawing.Size(137, 29);
            this.txEndVouID.TabIndex = 8;
            // 
            // txBegVouID
            // 
            this.txBegVouID.Location = new System.Drawing.Point(86, 157);
            this.txBegVouID.MaxLength = 13;
            this.txBegVouID.Name = "txBegVouID";
            this.txBegVouID.Size = new System.Drawing.Size(137, 29);
            this.txBegVouID.TabIndex = 7;
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(249, 81);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(29, 24);
            this.Label2.TabIndex = 282;
            this.Label2.Text = "～";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(249, 122);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(29, 24);
            this.Label1.TabIndex = 283;
            this.Label1.Text = "～";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label7
            // 
            this.Label7.Location = new System.Drawing.Point(6, 124);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(73, 27);
            this.Label7.TabIndex = 284;
            this.Label7.Text = "單號區間";
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(6, 86);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(73, 23);
            this.lblDate.TabIndex = 285;
            this.lblDate.Text = "日期區間";
            // 
            // cboID
            // 
            this.cboID.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboID.ItemHeight = 21;
            this.cboID.Location = new System.Drawing.Point(314, 44);
            this.cboID.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cboID.Name = "cboID";
            this.cboID.Size = new System.Drawing.Size(137, 29);
            this.cboID.TabIndex = 1;
            this.cboID.TabStop = false;
            this.cboID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboID_MouseDown);
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(235, 48);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(73, 26);
            this.Label3.TabIndex = 287;
            this.Label3.Text = "廠        商";
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(6, 160);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(73, 27);
            this.Label4.TabIndex = 288;
            this.Label4.Text = "傳票編號";
            // 
            // Label6
            // 
            this.Label6.Location = new System.Drawing.Point(249, 157);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(29, 24);
            this.Label6.TabIndex = 289;
            this.Label6.Text = "～";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboType
            // 
            this.cboType.Location = new System.Drawing.Point(86, 44);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(137, 28);
            this.cboType.TabIndex = 0;
            this.cboType.TabStop = false;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(6, 48);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(73, 26);
            this.Label5.TabIndex = 291;
            this.Label5.Text = "類        別";
            // 
            // butOK1
            // 
            this.butOK1.Location = new System.Drawing.Point(0, 0);
            this.butOK1.Name = "butOK1";
            this.butOK1.Size = new System.Drawing.Size(75, 23);
            this.butOK1.TabIndex = 0;
            // 
            // butCancel1
            // 
            this.butCancel1.Location = new System.Drawing.Point(0, 0);
            this.butCancel1.Name = "butCancel1";
            this.butCancel1.Size = new System.Drawing.Size(75, 23);
            this.butCancel1.TabIndex = 0;
            // 
            // dtBegDate
            // 
            this.dtBegDate.Location = new System.Drawing.Point(86, 81);
            this.dtBegDate.Margin = new System.Windows.Forms.Padding(2);
            this.dtBegDate.Name = "dtBegDate";
            this.dtBegDate.ValueChanged += new System.EventHandler(this.dtBegDate_ValueChanged);
            this.dtBegDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.dtBegDate.ShowText = "114/01/10";
            this.dtBegDate.Size = new System.Drawing.Size(137, 29);
            this.dtBegDate.TabIndex = 3;
            this.dtBegDate.Value = new System.DateTime(2025, 1, 10, 0, 0, 0, 0);
            // 
            // dtEndDate
            // 
            this.dtEndDate.Location = new System.Drawing.Point(314, 81);
            this.dtEndDate.Margin = new System.Windows.Forms.Padding(2);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.ValueChanged += new System.EventHandler(this.dtEndDate_ValueChanged);
            this.dtEndDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.dtEndDate.ShowText = "114/01/10";
            this.dtEndDate.Size = new System.Drawing.Size(137, 29);
            this.dtEndDate.TabIndex = 4;
            this.dtEndDate.Value = new System.DateTime(2025, 1, 10, 0, 0, 0, 0);
            // 
            // frmVOU130Dlg
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(580, 262);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVOU130Dlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "切轉傳票";
            this.Load += new System.EventHandler(this.frmVOU130Dlg_Load);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
