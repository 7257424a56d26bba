namespace ACCBIL
{
    partial class frmBIL100Dlg
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox txEndID;
        private System.Windows.Forms.TextBox txBegID;
        private iFreelancerWinTools.TWDateTimePicker TwBegDate;
        private iFreelancerWinTools.TWDateTimePicker TwEndDate;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lbBILID;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label lbBILDate;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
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
            this.txEndID = new System.Windows.Forms.TextBox();
            this.txBegID = new System.Windows.Forms.TextBox();
            this.TwBegDate = new iFreelancerWinTools.TWDateTimePicker();
            this.TwEndDate = new iFreelancerWinTools.TWDateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.lbBILID = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.lbBILDate = new System.Windows.Forms.Label();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBox1.Controls.Add(this.txEndID);
            this.GroupBox1.Controls.Add(this.txBegID);
            this.GroupBox1.Controls.Add(this.TwBegDate);
            this.GroupBox1.Controls.Add(this.TwEndDate);
            this.GroupBox1.Controls.Add(this.label1);
            this.GroupBox1.Controls.Add(this.lbBILID);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.lbBILDate);
            this.GroupBox1.Location = new System.Drawing.Point(126, 5);
            this.GroupBox1.Size = new System.Drawing.Size(476, 192);
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butOK.Location = new System.Drawing.Point(379, 203);
            this.butOK.Size = new System.Drawing.Size(110, 30);
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.Location = new System.Drawing.Point(492, 203);
            this.butCancel.Size = new System.Drawing.Size(110, 30);
            // 
            // PictureBox1
            // 
            this.PictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.PictureBox1.Size = new System.Drawing.Size(120, 240);
            // 
            // txEndID
            // 
            this.txEndID.Location = new System.Drawing.Point(303, 52);
            this.txEndID.Name = "txEndID";
            this.txEndID.Size = new System.Drawing.Size(159, 29);
            this.txEndID.TabIndex = 202;
            // 
            // txBegID
            // 
            this.txBegID.Location = new System.Drawing.Point(106, 52);
            this.txBegID.Name = "txBegID";
            this.txBegID.Size = new System.Drawing.Size(159, 29);
            this.txBegID.TabIndex = 201;
            // 
            // TwBegDate
            // 
            this.TwBegDate.Location = new System.Drawing.Point(106, 101);
            this.TwBegDate.Name = "TwBegDate";
            this.TwBegDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwBegDate.ShowText = "113/10/17";
            this.TwBegDate.Size = new System.Drawing.Size(159, 29);
            this.TwBegDate.TabIndex = 199;
            // 
            // TwEndDate
            // 
            this.TwEndDate.Location = new System.Drawing.Point(303, 101);
            this.TwEndDate.Name = "TwEndDate";
            this.TwEndDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwEndDate.ShowText = "113/10/17";
            this.TwEndDate.Size = new System.Drawing.Size(159, 29);
            this.TwEndDate.TabIndex = 200;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(270, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 20);
            this.label1.TabIndex = 198;
            this.label1.Text = "～";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbBILID
            // 
            this.lbBILID.AutoSize = true;
            this.lbBILID.Location = new System.Drawing.Point(14, 56);
            this.lbBILID.Name = "lbBILID";
            this.lbBILID.Size = new System.Drawing.Size(73, 20);
            this.lbBILID.TabIndex = 197;
            this.lbBILID.Text = "票據編號";
            this.lbBILID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(270, 104);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(25, 20);
            this.Label2.TabIndex = 196;
            this.Label2.Text = "～";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbBILDate
            // 
            this.lbBILDate.AutoSize = true;
            this.lbBILDate.Location = new System.Drawing.Point(14, 104);
            this.lbBILDate.Name = "lbBILDate";
            this.lbBILDate.Size = new System.Drawing.Size(73, 20);
            this.lbBILDate.TabIndex = 195;
            this.lbBILDate.Text = "票據日期";
            this.lbBILDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmBIL100Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(609, 240);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBIL100Dlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "應收票據資料列印";
            this.Load += new System.EventHandler(this.frmBIL100Dlg_Load);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
