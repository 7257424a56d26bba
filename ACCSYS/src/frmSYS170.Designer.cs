using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ACCBase;
using ACCDAL.ProcessDAL;

namespace ACCSYS
{
	public partial class frmSYS170 : FormBase
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmSYS170));
			this.butCheckVersion = new GroupBox();
			this.LinkLabel1 = new LinkLabel();
			this.Label3 = new Label();
			this.PictureBox4 = new PictureBox();
			this.Label4 = new Label();
			this.Label1 = new Label();
			this.txRegisterCode1 = new TextBox();
			this.txCompanyName = new TextBox();
			this.ubCancel = new Button();
			this.ubYes = new Button();
			this.lbMultiMsg = new Label();
			this.plMultiMsg = new TableLayoutPanel();
			this.label2 = new Label();
			this.butCheckVersion.SuspendLayout();
			((ISupportInitialize)this.PictureBox4).BeginInit();
			this.plMultiMsg.SuspendLayout();
			base.SuspendLayout();
			this.butCheckVersion.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.butCheckVersion.Controls.Add(this.plMultiMsg);
			this.butCheckVersion.Controls.Add(this.LinkLabel1);
			this.butCheckVersion.Controls.Add(this.Label3);
			this.butCheckVersion.Controls.Add(this.txCompanyName);
			this.butCheckVersion.Controls.Add(this.txRegisterCode1);
			this.butCheckVersion.Controls.Add(this.Label1);
			this.butCheckVersion.Controls.Add(this.Label4);
			this.butCheckVersion.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)136));
			this.butCheckVersion.Location = new Point(127, 6);
			this.butCheckVersion.Name = "butCheckVersion";
			this.butCheckVersion.Size = new Size(500, 147);
			this.butCheckVersion.TabIndex = 240;
			this.butCheckVersion.TabStop = false;
			this.butCheckVersion.Text = "設定";
			this.PictureBox4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.PictureBox4.Image = Properties.Resources.SettingsLeft;
			this.PictureBox4.Location = new Point(0, 0);
			this.PictureBox4.Name = "PictureBox4";
			this.PictureBox4.Size = new Size(120, 197);
			this.PictureBox4.SizeMode = PictureBoxSizeMode.CenterImage;
			this.PictureBox4.TabIndex = 245;
			this.PictureBox4.TabStop = false;
			this.Label4.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)136));
			this.Label4.Location = new Point(26, 73);
			this.Label4.Name = "Label4";
			this.Label4.Size = new Size(85, 23);
			this.Label4.TabIndex = 123;
			this.Label4.Text = "授  權  碼";
			this.Label4.TextAlign = ContentAlignment.MiddleLeft;
			this.Label1.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)136));
			this.Label1.Location = new Point(26, 36);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(85, 23);
			this.Label1.TabIndex = 124;
			this.Label1.Text = "公司名稱";
			this.Label1.TextAlign = ContentAlignment.MiddleLeft;
			this.txRegisterCode1.CharacterCasing = CharacterCasing.Upper;
			this.txRegisterCode1.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)136));
			this.txRegisterCode1.Location = new Point(124, 71);
			this.txRegisterCode1.MaxLength = 10;
			this.txRegisterCode1.Name = "txRegisterCode1";
			this.txRegisterCode1.Size = new Size(300, 29);
			this.txRegisterCode1.TabIndex = 121;
			this.txRegisterCode1.TextChanged += new EventHandler(this.txRegisterCode1_TextChanged);
			this.txCompanyName.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)136));
			this.txCompanyName.Location = new Point(124, 34);
			this.txCompanyName.MaxLength = 100;
			this.txCompanyName.Name = "txCompanyName";
			this.txCompanyName.Size = new Size(300, 29);
			this.txCompanyName.TabIndex = 120;
			this.ubCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.ubCancel.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)136));
			this.ubCancel.Location = new Point(516, 159);
			this.ubCancel.Name = "ubCancel";
			this.ubCancel.Size = new Size(110, 30);
			this.ubCancel.TabIndex = 242;
			this.ubCancel.Text = "取消";
			this.ubCancel.UseVisualStyleBackColor = true;
			this.ubCancel.Click += new EventHandler(this.ubCancel_Click);
			this.ubYes.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.ubYes.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)136));
			this.ubYes.Location = new Point(396, 159);
			this.ubYes.Name = "ubYes";
			this.ubYes.Size = new Size(110, 30);
			this.ubYes.TabIndex = 241;
			this.ubYes.Text = "確定";
			this.ubYes.UseVisualStyleBackColor = true;
			this.ubYes.Click += new EventHandler(this.ubYes_Click);
			this.LinkLabel1.Font = new Font("微軟正黑體", 11f);
			this.LinkLabel1.Location = new Point(120, 110);
			this.LinkLabel1.Name = "LinkLabel1";
			this.LinkLabel1.Size = new Size(284, 22);
			this.LinkLabel1.TabIndex = 243;
			this.LinkLabel1.TabStop = true;
			this.LinkLabel1.Text = "https://register.example/";
			this.LinkLabel1.TextAlign = ContentAlignment.MiddleLeft;
			this.LinkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabel1_LinkClicked);
			this.Label3.Font = new Font("微軟正黑體", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)136));
			this.Label3.Location = new Point(26, 110);
			this.Label3.Name = "Label3";
			this.Label3.Size = new Size(98, 22);
			this.Label3.TabIndex = 244;
			this.Label3.Text = "註冊網站    :";
			this.Label3.TextAlign = ContentAlignment.MiddleLeft;
			this.lbMultiMsg.AutoSize = true;
			this.lbMultiMsg.Location = new Point(3, 0);
			this.lbMultiMsg.Name = "lbMultiMsg";
			this.lbMultiMsg.Size = new Size(22, 20);
			this.lbMultiMsg.TabIndex = 6;
			this.lbMultiMsg.Text = "※";
			this.plMultiMsg.AutoSize = true;
			this.plMultiMsg.ColumnCount = 2;
			this.plMultiMsg.ColumnStyles.Add(new ColumnStyle());
			this.plMultiMsg.ColumnStyles.Add(new ColumnStyle());
			this.plMultiMsg.Controls.Add(this.lbMultiMsg, 0, 0);
			this.plMultiMsg.Controls.Add(this.label2, 1, 0);
			this.plMultiMsg.Location = new Point(25, 147);
			this.plMultiMsg.Name = "plMultiMsg";
			this.plMultiMsg.RowCount = 1;
			this.plMultiMsg.RowStyles.Add(new RowStyle());
			this.plMultiMsg.Size = new Size(357, 46);
			this.plMultiMsg.TabIndex = 245;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(31, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(323, 40);
			this.label2.TabIndex = 7;
			this.label2.Text = "若要修改產品啟動的公司名稱\r\n請至「會計總帳資料庫管理工具4.0 」進行修改";
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(634, 197);
			base.Controls.Add(this.PictureBox4);
			base.Controls.Add(this.ubCancel);
			base.Controls.Add(this.ubYes);
			base.Controls.Add(this.butCheckVersion);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmSYS170";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "產品啟動";
			this.Load += new EventHandler(this.frmSYS170_Load);
			this.Invalidated += new InvalidateEventHandler(this.frmSYS170_Invalidated);
			this.butCheckVersion.ResumeLayout(false);
			this.butCheckVersion.PerformLayout();
			((ISupportInitialize)this.PictureBox4).EndInit();
			this.plMultiMsg.ResumeLayout(false);
			this.plMultiMsg.PerformLayout();
			base.ResumeLayout(false);
		}

		private IContainer components;

		private string myRegisterCode;

		internal GroupBox butCheckVersion;

		internal LinkLabel LinkLabel1;

		internal Label Label3;

		internal TextBox txCompanyName;

		internal TextBox txRegisterCode1;

		internal Label Label1;

		internal Label Label4;

		internal Button ubYes;

		internal Button ubCancel;

		protected internal PictureBox PictureBox4;

		private TableLayoutPanel plMultiMsg;

		private Label lbMultiMsg;

		private Label label2;

		private SY150 objSYS150 = new SY150();
	}
}
