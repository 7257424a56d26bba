namespace ACCDBAccess {
    partial class frmMainConnect {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.txServer = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txInstance = new System.Windows.Forms.TextBox();
            this.cboInstances = new System.Windows.Forms.ComboBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.butTest = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.Label5);
            this.GroupBox1.Controls.Add(this.txServer);
            this.GroupBox1.Controls.Add(this.Label6);
            this.GroupBox1.Font = new System.Drawing.Font("微軟正黑體", 11F);
            this.GroupBox1.Location = new System.Drawing.Point(7, 12);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(423, 181);
            this.GroupBox1.TabIndex = 0;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "第一步：輸入主機的名稱或 IP 位址";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(31, 142);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(127, 19);
            this.Label5.TabIndex = 29;
            this.Label5.Text = "主機名稱或IP位址";
            // 
            // txServer
            // 
            this.txServer.Location = new System.Drawing.Point(163, 139);
            this.txServer.Name = "txServer";
            this.txServer.Size = new System.Drawing.Size(174, 27);
            this.txServer.TabIndex = 0;
            this.txServer.Text = "(local)";
            this.txServer.TextChanged += new System.EventHandler(this.txServer_TextChanged);
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(31, 28);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(336, 114);
            this.Label6.TabIndex = 28;
            this.Label6.Text = "區網版主機及非區網版連線使用者，請輸入(local)\r\n\r\n區網版其它工作站電腦連線使用者，\r\n\r\n請輸入資料庫所在的主機電腦名稱或IP位址\r\n\r\n";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.label4);
            this.GroupBox2.Controls.Add(this.txInstance);
            this.GroupBox2.Controls.Add(this.cboInstances);
            this.GroupBox2.Controls.Add(this.Label7);
            this.GroupBox2.Font = new System.Drawing.Font("微軟正黑體", 11F);
            this.GroupBox2.Location = new System.Drawing.Point(7, 199);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(423, 141);
            this.GroupBox2.TabIndex = 1;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "第二步：輸入安裝 SQL Server 資料庫時，建立的執行個體";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 19);
            this.label4.TabIndex = 37;
            this.label4.Text = "執行個體名稱：";
            // 
            // txInstance
            // 
            this.txInstance.Location = new System.Drawing.Point(164, 98);
            this.txInstance.Name = "txInstance";
            this.txInstance.Size = new System.Drawing.Size(168, 27);
            this.txInstance.TabIndex = 2;
            // 
            // cboInstances
            // 
            this.cboInstances.DropDownWidth = 184;
            this.cboInstances.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboInstances.FormattingEnabled = true;
            this.cboInstances.Location = new System.Drawing.Point(164, 98);
            this.cboInstances.Name = "cboInstances";
            this.cboInstances.Size = new System.Drawing.Size(184, 27);
            this.cboInstances.TabIndex = 1;
            this.cboInstances.Click += new System.EventHandler(this.cboInstances_Click);
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(31, 29);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(305, 57);
            this.Label7.TabIndex = 28;
            this.Label7.Text = "輸入您在主機上安裝 SQL Server 資料庫時，\r\n\r\n所設定的執行個體名稱\r\n";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.txtPwd);
            this.GroupBox3.Controls.Add(this.Label8);
            this.GroupBox3.Controls.Add(this.txtUser);
            this.GroupBox3.Controls.Add(this.Label3);
            this.GroupBox3.Controls.Add(this.Label2);
            this.GroupBox3.Controls.Add(this.Label1);
            this.GroupBox3.Font = new System.Drawing.Font("微軟正黑體", 11F);
            this.GroupBox3.Location = new System.Drawing.Point(7, 346);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(423, 199);
            this.GroupBox3.TabIndex = 2;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "第三步：驗證 SQL Server 資料庫登入的密碼";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(128, 159);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(182, 27);
            this.txtPwd.TabIndex = 4;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(32, 103);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(188, 19);
            this.Label8.TabIndex = 29;
            this.Label8.Text = "SQL Server 的帳戶驗證(&Q)";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(128, 128);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(182, 27);
            this.txtUser.TabIndex = 3;
            this.txtUser.Text = "sa";
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(31, 161);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(91, 23);
            this.Label3.TabIndex = 30;
            this.Label3.Text = "密       碼：";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(31, 128);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(91, 23);
            this.Label2.TabIndex = 31;
            this.Label2.Text = "登入名稱：";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(31, 32);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(380, 57);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "登入名稱為 sa\r\n\r\n密碼是由使用者在安裝 SQL Server 資料庫時，自行設定";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // butTest
            // 
            this.butTest.AccessibleDescription = "";
            this.butTest.Font = new System.Drawing.Font("微軟正黑體", 11F);
            this.butTest.Location = new System.Drawing.Point(7, 551);
            this.butTest.Name = "butTest";
            this.butTest.Size = new System.Drawing.Size(110, 30);
            this.butTest.TabIndex = 5;
            this.butTest.Text = "測試連線";
            this.butTest.UseVisualStyleBackColor = false;
            this.butTest.Click += new System.EventHandler(this.butTest_Click);
            // 
            // butOK
            // 
            this.butOK.Enabled = false;
            this.butOK.Font = new System.Drawing.Font("微軟正黑體", 11F);
            this.butOK.Location = new System.Drawing.Point(204, 551);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(110, 30);
            this.butOK.TabIndex = 6;
            this.butOK.Text = "確定";
            this.butOK.UseVisualStyleBackColor = false;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Font = new System.Drawing.Font("微軟正黑體", 11F);
            this.butCancel.Location = new System.Drawing.Point(320, 551);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(110, 30);
            this.butCancel.TabIndex = 7;
            this.butCancel.Text = "取消";
            this.butCancel.UseVisualStyleBackColor = false;
            // 
            // frmMainConnect
            // 
            this.AcceptButton = this.butTest;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(437, 588);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butTest);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMainConnect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定資料庫連線";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainConnect_FormClosing);
            this.Load += new System.EventHandler(this.frmMainConnect_Load);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.TextBox txServer;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.ComboBox cboInstances;
        internal System.Windows.Forms.TextBox txInstance;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.GroupBox GroupBox3;
        internal System.Windows.Forms.TextBox txtPwd;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.TextBox txtUser;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Button butTest;
        internal System.Windows.Forms.Button butOK;
        internal System.Windows.Forms.Button butCancel;
        internal System.Windows.Forms.Label label4;
    }
}
