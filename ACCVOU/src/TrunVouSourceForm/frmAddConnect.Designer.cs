namespace ACCVOU.TrunVouSourceForm
{
    partial class frmAddConnect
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddConnect));
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.butReload = new System.Windows.Forms.Button();
            this.butGetDataBase = new System.Windows.Forms.Button();
            this.txNotes = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txProductType = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboProductType = new System.Windows.Forms.ComboBox();
            this.txAccount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txDataBase = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.butTest = new System.Windows.Forms.Button();
            this.txCompany = new System.Windows.Forms.TextBox();
            this.txPassword = new System.Windows.Forms.TextBox();
            this.txInstance = new System.Windows.Forms.TextBox();
            this.txServer = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbInstance = new System.Windows.Forms.Label();
            this.lbServer = new System.Windows.Forms.Label();
            this.cboDataBase = new System.Windows.Forms.ComboBox();
            this.cboInstances = new System.Windows.Forms.ComboBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PictureBox1
            // 
            this.PictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(0, 0);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(120, 645);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBox1.TabIndex = 47;
            this.PictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.butReload);
            this.groupBox1.Controls.Add(this.butGetDataBase);
            this.groupBox1.Controls.Add(this.txNotes);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txProductType);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cboProductType);
            this.groupBox1.Controls.Add(this.txAccount);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txDataBase);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.butTest);
            this.groupBox1.Controls.Add(this.txCompany);
            this.groupBox1.Controls.Add(this.txPassword);
            this.groupBox1.Controls.Add(this.txInstance);
            this.groupBox1.Controls.Add(this.txServer);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lbInstance);
            this.groupBox1.Controls.Add(this.lbServer);
            this.groupBox1.Controls.Add(this.cboDataBase);
            this.groupBox1.Controls.Add(this.cboInstances);
            this.groupBox1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox1.Location = new System.Drawing.Point(130, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(573, 597);
            this.groupBox1.TabIndex = 48;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "執行個體資訊";
            // 
            // butReload
            // 
            this.butReload.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.butReload.Image = ((System.Drawing.Image)(resources.GetObject("butReload.Image")));
            this.butReload.Location = new System.Drawing.Point(478, 99);
            this.butReload.Name = "butReload";
            this.butReload.Size = new System.Drawing.Size(44, 30);
            this.butReload.TabIndex = 66;
            this.butReload.UseVisualStyleBackColor = true;
            this.butReload.Click += new System.EventHandler(this.butReload_Click);
            // 
            // butGetDataBase
            // 
            this.butGetDataBase.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.butGetDataBase.Location = new System.Drawing.Point(384, 310);
            this.butGetDataBase.Name = "butGetDataBase";
            this.butGetDataBase.Size = new System.Drawing.Size(138, 30);
            this.butGetDataBase.TabIndex = 65;
            this.butGetDataBase.Text = "取得資料庫清單";
            this.butGetDataBase.UseVisualStyleBackColor = true;
            this.butGetDataBase.Click += new System.EventHandler(this.butGetDataBase_Click);
            // 
            // txNotes
            // 
            this.txNotes.Location = new System.Drawing.Point(136, 519);
            this.txNotes.Name = "txNotes";
            this.txNotes.Size = new System.Drawing.Size(386, 29);
            this.txNotes.TabIndex = 64;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 522);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 20);
            this.label2.TabIndex = 63;
            this.label2.Text = "備註";
            // 
            // txProductType
            // 
            this.txProductType.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txProductType.Location = new System.Drawing.Point(136, 260);
            this.txProductType.Name = "txProductType";
            this.txProductType.ReadOnly = true;
            this.txProductType.Size = new System.Drawing.Size(367, 28);
            this.txProductType.TabIndex = 62;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 264);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 20);
            this.label1.TabIndex = 59;
            this.label1.Text = "產品類型";
            // 
            // cboProductType
            // 
            this.cboProductType.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.cboProductType.FormattingEnabled = true;
            this.cboProductType.Items.AddRange(new object[] {
            "進銷存",
            "維修進銷存",
            "固定資產與消耗品管理"});
            this.cboProductType.Location = new System.Drawing.Point(136, 260);
            this.cboProductType.Name = "cboProductType";
            this.cboProductType.Size = new System.Drawing.Size(386, 28);
            this.cboProductType.TabIndex = 61;
            this.cboProductType.SelectedIndexChanged += new System.EventHandler(this.cboProductType_SelectedIndexChanged);
            // 
            // txAccount
            // 
            this.txAccount.Location = new System.Drawing.Point(136, 153);
            this.txAccount.Name = "txAccount";
            this.txAccount.Size = new System.Drawing.Size(386, 29);
            this.txAccount.TabIndex = 54;
            this.txAccount.Text = "sa";
            this.txAccount.TextChanged += new System.EventHandler(this.txTest_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(27, 156);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 20);
            this.label7.TabIndex = 53;
            this.label7.Text = "登入名稱";
            // 
            // txDataBase
            // 
            this.txDataBase.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txDataBase.Location = new System.Drawing.Point(136, 363);
            this.txDataBase.Name = "txDataBase";
            this.txDataBase.ReadOnly = true;
            this.txDataBase.Size = new System.Drawing.Size(367, 28);
            this.txDataBase.TabIndex = 52;
            this.txDataBase.TextChanged += new System.EventHandler(this.txTest_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 366);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 20);
            this.label6.TabIndex = 51;
            this.label6.Text = "資料庫名稱";
            // 
            // butTest
            // 
            this.butTest.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.butTest.Location = new System.Drawing.Point(412, 414);
            this.butTest.Name = "butTest";
            this.butTest.Size = new System.Drawing.Size(110, 30);
            this.butTest.TabIndex = 50;
            this.butTest.Text = "測試連線";
            this.butTest.UseVisualStyleBackColor = true;
            this.butTest.Click += new System.EventHandler(this.butTest_Click);
            // 
            // txCompany
            // 
            this.txCompany.Location = new System.Drawing.Point(136, 470);
            this.txCompany.Name = "txCompany";
            this.txCompany.ReadOnly = true;
            this.txCompany.Size = new System.Drawing.Size(386, 29);
            this.txCompany.TabIndex = 9;
            // 
            // txPassword
            // 
            this.txPassword.Location = new System.Drawing.Point(136, 207);
            this.txPassword.Name = "txPassword";
            this.txPassword.PasswordChar = '*';
            this.txPassword.Size = new System.Drawing.Size(386, 29);
            this.txPassword.TabIndex = 8;
            this.txPassword.TextChanged += new System.EventHandler(this.txTest_TextChanged);
            // 
            // txInstance
            // 
            this.txInstance.Location = new System.Drawing.Point(136, 100);
            this.txInstance.Name = "txInstance";
            this.txInstance.Size = new System.Drawing.Size(336, 29);
            this.txInstance.TabIndex = 7;
            this.txInstance.TextChanged += new System.EventHandler(this.txTest_TextChanged);
            // 
            // txServer
            // 
            this.txServer.Location = new System.Drawing.Point(136, 46);
            this.txServer.Name = "txServer";
            this.txServer.Size = new System.Drawing.Size(386, 29);
            this.txServer.TabIndex = 6;
            this.txServer.Text = "(local)";
            this.txServer.TextChanged += new System.EventHandler(this.txTest_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 473);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "公司名稱";
            // 
            // label4
            // 
            this.label4.AllowDrop = true;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 208);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 20);
            this.label4.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 210);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "登入密碼";
            // 
            // lbInstance
            // 
            this.lbInstance.AutoSize = true;
            this.lbInstance.Location = new System.Drawing.Point(27, 103);
            this.lbInstance.Name = "lbInstance";
            this.lbInstance.Size = new System.Drawing.Size(105, 20);
            this.lbInstance.TabIndex = 1;
            this.lbInstance.Text = "執行個體名稱";
            // 
            // lbServer
            // 
            this.lbServer.AutoSize = true;
            this.lbServer.Location = new System.Drawing.Point(27, 49);
            this.lbServer.Name = "lbServer";
            this.lbServer.Size = new System.Drawing.Size(89, 20);
            this.lbServer.TabIndex = 0;
            this.lbServer.Text = "伺服器位址";
            // 
            // cboDataBase
            // 
            this.cboDataBase.FormattingEnabled = true;
            this.cboDataBase.Location = new System.Drawing.Point(136, 363);
            this.cboDataBase.Name = "cboDataBase";
            this.cboDataBase.Size = new System.Drawing.Size(386, 28);
            this.cboDataBase.TabIndex = 55;
            this.cboDataBase.SelectedIndexChanged += new System.EventHandler(this.cboDataBase_SelectedIndexChanged);
            this.cboDataBase.Click += new System.EventHandler(this.cboTest_Click);
            // 
            // cboInstances
            // 
            this.cboInstances.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstances.FormattingEnabled = true;
            this.cboInstances.Location = new System.Drawing.Point(136, 100);
            this.cboInstances.Name = "cboInstances";
            this.cboInstances.Size = new System.Drawing.Size(336, 28);
            this.cboInstances.TabIndex = 56;
            this.cboInstances.SelectedIndexChanged += new System.EventHandler(this.cboInstances_SelectedIndexChanged);
            this.cboInstances.Click += new System.EventHandler(this.cboTest_Click);
            // 
            // butOK
            // 
            this.butOK.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.butOK.Location = new System.Drawing.Point(477, 608);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(110, 30);
            this.butOK.TabIndex = 0;
            this.butOK.Text = "確定";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.butCancel.Location = new System.Drawing.Point(593, 608);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(110, 30);
            this.butCancel.TabIndex = 49;
            this.butCancel.Text = "取消";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // frmAddConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 645);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.PictureBox1);
            this.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddConnect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新增資料庫連線";
            this.Load += new System.EventHandler(this.frmAddConnect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        protected internal System.Windows.Forms.PictureBox PictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbInstance;
        private System.Windows.Forms.Label lbServer;
        private System.Windows.Forms.TextBox txPassword;
        private System.Windows.Forms.TextBox txInstance;
        private System.Windows.Forms.TextBox txServer;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button butTest;
        private System.Windows.Forms.TextBox txAccount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboDataBase;
        private System.Windows.Forms.ComboBox cboInstances;
        private System.Windows.Forms.TextBox txDataBase;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboProductType;
        private System.Windows.Forms.TextBox txCompany;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txProductType;
        private System.Windows.Forms.TextBox txNotes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button butGetDataBase;
        private System.Windows.Forms.Button butReload;
    }
}
