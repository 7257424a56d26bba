namespace ACCVOU
{
	partial class frmVOU100Dlg
	{
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		/// <param name="disposing">
		/// 如果應該處置受控資源則為 true，否則為 false。
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form 設計工具產生的程式碼

		/// <summary>
		/// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
            this.cbPrintType = new System.Windows.Forms.ComboBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.lbCustomerID = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.txEndID = new System.Windows.Forms.TextBox();
            this.txBegID = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.TwBegDate = new iFreelancerWinTools.TWDateTimePicker();
            this.TwEndDate = new iFreelancerWinTools.TWDateTimePicker();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.TwEndDate);
            this.GroupBox1.Controls.Add(this.TwBegDate);
            this.GroupBox1.Controls.Add(this.cbPrintType);
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.lbCustomerID);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.cboType);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Controls.Add(this.Label5);
            this.GroupBox1.Controls.Add(this.txEndID);
            this.GroupBox1.Controls.Add(this.txBegID);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Location = new System.Drawing.Point(143, 5);
            this.GroupBox1.Size = new System.Drawing.Size(470, 207);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(376, 227);
            this.butOK.Size = new System.Drawing.Size(110, 30);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(503, 227);
            this.butCancel.Size = new System.Drawing.Size(110, 30);
            // 
            // PictureBox1
            // 
            this.PictureBox1.Size = new System.Drawing.Size(135, 264);
            // 
            // cbPrintType
            // 
            this.cbPrintType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintType.Items.AddRange(new object[] {
            "A5",
            "中一刀"});
            this.cbPrintType.Location = new System.Drawing.Point(127, 38);
            this.cbPrintType.Name = "cbPrintType";
            this.cbPrintType.Size = new System.Drawing.Size(138, 28);
            this.cbPrintType.TabIndex = 202;
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(30, 42);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(79, 23);
            this.Label4.TabIndex = 201;
            this.Label4.Text = "列印格式";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCustomerID
            // 
            this.lbCustomerID.Location = new System.Drawing.Point(30, 85);
            this.lbCustomerID.Name = "lbCustomerID";
            this.lbCustomerID.Size = new System.Drawing.Size(79, 23);
            this.lbCustomerID.TabIndex = 200;
            this.lbCustomerID.Text = "傳票編號";
            this.lbCustomerID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(268, 124);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(24, 24);
            this.Label3.TabIndex = 199;
            this.Label3.Text = "～";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboType
            // 
            this.cboType.Items.AddRange(new object[] {
            "全        部",
            "現金收入",
            "現金支出",
            "轉帳傳票"});
            this.cboType.Location = new System.Drawing.Point(127, 166);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(138, 28);
            this.cboType.TabIndex = 198;
            this.cboType.TabStop = false;
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(30, 169);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(79, 23);
            this.Label1.TabIndex = 197;
            this.Label1.Text = "傳票類別";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(30, 127);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(79, 23);
            this.Label5.TabIndex = 196;
            this.Label5.Text = "傳票日期";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txEndID
            // 
            this.txEndID.Location = new System.Drawing.Point(294, 82);
            this.txEndID.MaxLength = 13;
            this.txEndID.Name = "txEndID";
            this.txEndID.Size = new System.Drawing.Size(138, 29);
            this.txEndID.TabIndex = 194;
            // 
            // txBegID
            // 
            this.txBegID.Location = new System.Drawing.Point(127, 81);
            this.txBegID.MaxLength = 13;
            this.txBegID.Name = "txBegID";
            this.txBegID.Size = new System.Drawing.Size(138, 29);
            this.txBegID.TabIndex = 193;
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(268, 82);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(24, 24);
            this.Label2.TabIndex = 195;
            this.Label2.Text = "～";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TwBegDate
            // 
            this.TwBegDate.Location = new System.Drawing.Point(127, 123);
            this.TwBegDate.Name = "TwBegDate";
            this.TwBegDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.TW;
            this.TwBegDate.ShowText = "113/11/27";
            this.TwBegDate.Size = new System.Drawing.Size(138, 29);
            this.TwBegDate.TabIndex = 203;
            // 
            // TwEndDate
            // 
            this.TwEndDate.Location = new System.Drawing.Point(294, 123);
            this.TwEndDate.Name = "TwEndDate";
            this.TwEndDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.TW;
            this.TwEndDate.ShowText = "113/11/27";
            this.TwEndDate.Size = new System.Drawing.Size(138, 29);
            this.TwEndDate.TabIndex = 204;
            // 
            // frmVOU100Dlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(620, 264);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVOU100Dlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "傳票資料";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		internal System.Windows.Forms.ComboBox cbPrintType;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.Label lbCustomerID;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.ComboBox cboType;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.TextBox txEndID;
		internal System.Windows.Forms.TextBox txBegID;
		internal System.Windows.Forms.Label Label2;
        private iFreelancerWinTools.TWDateTimePicker TwEndDate;
        private iFreelancerWinTools.TWDateTimePicker TwBegDate;
	}
}
