namespace ACCSYS
{
    partial class frmSYS180
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSYS180));
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoAutoCheck = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.rdoManual = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.Label4 = new System.Windows.Forms.Label();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.lblDBVersion = new System.Windows.Forms.Label();
            this.btnGoDownload = new System.Windows.Forms.Button();
            this.Label6 = new System.Windows.Forms.Label();
            this.txProductName = new System.Windows.Forms.TextBox();
            this.btnCheckUpdate = new System.Windows.Forms.Button();
            this.lblLastVersion = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.lblCurrentVersion = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.lbMsg = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.GroupBox2);
            this.GroupBox1.Controls.Add(this.Panel3);
            this.GroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBox1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GroupBox1.Location = new System.Drawing.Point(11, 0);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Padding = new System.Windows.Forms.Padding(12, 3, 12, 3);
            this.GroupBox1.Size = new System.Drawing.Size(1098, 618);
            this.GroupBox1.TabIndex = 2;
            this.GroupBox1.TabStop = false;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.panel1);
            this.GroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.GroupBox2.Location = new System.Drawing.Point(12, 287);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(1074, 328);
            this.GroupBox2.TabIndex = 10;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "※更新注意事項";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(0, 280);
            this.panel1.Controls.Add(this.rdoAutoCheck);
            this.panel1.Controls.Add(this.rdoManual);
            this.panel1.Controls.Add(this.Label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1068, 300);
            this.panel1.TabIndex = 15;
            // 
            // rdoAutoCheck
            // 
            this.rdoAutoCheck.AutoSize = true;
            this.rdoAutoCheck.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(184)))));
            this.rdoAutoCheck.ForeColor = System.Drawing.Color.Black;
            this.rdoAutoCheck.Location = new System.Drawing.Point(27, 243);
            this.rdoAutoCheck.MinimumSize = new System.Drawing.Size(0, 21);
            this.rdoAutoCheck.Name = "rdoAutoCheck";
            this.rdoAutoCheck.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.rdoAutoCheck.Size = new System.Drawing.Size(293, 24);
            this.rdoAutoCheck.TabIndex = 14;
            this.rdoAutoCheck.Text = "每次登入系統後，自動檢查更新程式";
            this.rdoAutoCheck.UnCheckedColor = System.Drawing.Color.DimGray;
            this.rdoAutoCheck.UseVisualStyleBackColor = true;
            this.rdoAutoCheck.CheckedChanged += new System.EventHandler(this.rdoAutoCheck_CheckedChanged);
            // 
            // rdoManual
            // 
            this.rdoManual.AutoSize = true;
            this.rdoManual.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(184)))));
            this.rdoManual.ForeColor = System.Drawing.Color.Black;
            this.rdoManual.Location = new System.Drawing.Point(381, 243);
            this.rdoManual.MinimumSize = new System.Drawing.Size(0, 21);
            this.rdoManual.Name = "rdoManual";
            this.rdoManual.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.rdoManual.Size = new System.Drawing.Size(165, 24);
            this.rdoManual.TabIndex = 14;
            this.rdoManual.Text = "手動檢查更新程式";
            this.rdoManual.UnCheckedColor = System.Drawing.Color.DimGray;
            this.rdoManual.UseVisualStyleBackColor = true;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(23, 9);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(598, 220);
            this.Label4.TabIndex = 0;
            this.Label4.Text = resources.GetString("Label4.Text");
            // 
            // Panel3
            // 
            this.Panel3.Controls.Add(this.lblDBVersion);
            this.Panel3.Controls.Add(this.btnGoDownload);
            this.Panel3.Controls.Add(this.Label6);
            this.Panel3.Controls.Add(this.txProductName);
            this.Panel3.Controls.Add(this.btnCheckUpdate);
            this.Panel3.Controls.Add(this.lblLastVersion);
            this.Panel3.Controls.Add(this.Label2);
            this.Panel3.Controls.Add(this.lblCurrentVersion);
            this.Panel3.Controls.Add(this.Label1);
            this.Panel3.Controls.Add(this.lbMsg);
            this.Panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel3.Location = new System.Drawing.Point(12, 25);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(1074, 262);
            this.Panel3.TabIndex = 8;
            // 
            // lblDBVersion
            // 
            this.lblDBVersion.AutoSize = true;
            this.lblDBVersion.Location = new System.Drawing.Point(222, 70);
            this.lblDBVersion.Name = "lblDBVersion";
            this.lblDBVersion.Size = new System.Drawing.Size(0, 20);
            this.lblDBVersion.TabIndex = 19;
            this.lblDBVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnGoDownload
            // 
            this.btnGoDownload.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnGoDownload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(126)))));
            this.btnGoDownload.Image = ((System.Drawing.Image)(resources.GetObject("btnGoDownload.Image")));
            this.btnGoDownload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGoDownload.Location = new System.Drawing.Point(25, 188);
            this.btnGoDownload.Name = "btnGoDownload";
            this.btnGoDownload.Size = new System.Drawing.Size(166, 35);
            this.btnGoDownload.TabIndex = 18;
            this.btnGoDownload.Text = "點我前往下載";
            this.btnGoDownload.UseVisualStyleBackColor = true;
            this.btnGoDownload.Click += new System.EventHandler(this.btnGoDownload_Click);
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(26, 70);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(185, 20);
            this.Label6.TabIndex = 16;
            this.Label6.Text = "您目前資料庫版本為    ：";
            // 
            // txProductName
            // 
            this.txProductName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txProductName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txProductName.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txProductName.Location = new System.Drawing.Point(25, 160);
            this.txProductName.Name = "txProductName";
            this.txProductName.ReadOnly = true;
            this.txProductName.Size = new System.Drawing.Size(434, 22);
            this.txProductName.TabIndex = 14;
            // 
            // btnCheckUpdate
            // 
            this.btnCheckUpdate.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnCheckUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(126)))));
            this.btnCheckUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckUpdate.Image")));
            this.btnCheckUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheckUpdate.Location = new System.Drawing.Point(25, 1);
            this.btnCheckUpdate.Name = "btnCheckUpdate";
            this.btnCheckUpdate.Size = new System.Drawing.Size(166, 35);
            this.btnCheckUpdate.TabIndex = 3;
            this.btnCheckUpdate.Text = "重整系統版本";
            this.btnCheckUpdate.UseVisualStyleBackColor = true;
            this.btnCheckUpdate.Click += new System.EventHandler(this.btnCheckUpdate_Click);
            // 
            // lblLastVersion
            // 
            this.lblLastVersion.AutoSize = true;
            this.lblLastVersion.Location = new System.Drawing.Point(222, 100);
            this.lblLastVersion.Name = "lblLastVersion";
            this.lblLastVersion.Size = new System.Drawing.Size(0, 20);
            this.lblLastVersion.TabIndex = 13;
            this.lblLastVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(26, 100);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(184, 20);
            this.Label2.TabIndex = 9;
            this.Label2.Text = "QBoss系統最新版本為：";
            // 
            // lblCurrentVersion
            // 
            this.lblCurrentVersion.AutoSize = true;
            this.lblCurrentVersion.Location = new System.Drawing.Point(222, 40);
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            this.lblCurrentVersion.Size = new System.Drawing.Size(0, 20);
            this.lblCurrentVersion.TabIndex = 12;
            this.lblCurrentVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(26, 40);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(185, 20);
            this.Label1.TabIndex = 8;
            this.Label1.Text = "您目前系統版本為        ：";
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.Location = new System.Drawing.Point(25, 130);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(537, 20);
            this.lbMsg.TabIndex = 10;
            this.lbMsg.Text = "您可以立即前往註冊網站，取得最新的更新程式，請下載以下名稱的更新檔";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // frmSYS180
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 628);
            this.Controls.Add(this.GroupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSYS180";
            this.Padding = new System.Windows.Forms.Padding(11, 0, 11, 10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系統更新";
            this.Load += new System.EventHandler(this.frmSYS180_Load);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton rdoManual;
        internal com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton rdoAutoCheck;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox txProductName;
        internal System.Windows.Forms.Label lblLastVersion;
        internal System.Windows.Forms.Label lblCurrentVersion;
        internal System.Windows.Forms.Label lbMsg;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Panel Panel3;
        internal System.Windows.Forms.Button btnCheckUpdate;
        internal System.Windows.Forms.Button btnGoDownload;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label lblDBVersion;

        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel panel1;

    }
}
