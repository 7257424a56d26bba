namespace ACCBase
{
	partial class PanelFormBase
	{
		private System.ComponentModel.IContainer components;
		protected internal System.Windows.Forms.Button butQuery;
		protected internal System.Windows.Forms.Button butPrint;
		protected internal System.Windows.Forms.Panel Panel1;
		protected internal System.Windows.Forms.Panel Panel2;
		public System.Windows.Forms.StatusStrip StatusBar1;
		protected System.Windows.Forms.GroupBox groupBox1;
		protected System.Windows.Forms.GroupBox groupBox2;
		protected System.Windows.Forms.ToolStripStatusLabel StatusBarPanel1;
		protected System.Windows.Forms.ToolStripStatusLabel StatusBarPanelAccStandardRow;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelFormBase));
			this.butQuery = new System.Windows.Forms.Button();
			this.butPrint = new System.Windows.Forms.Button();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.Panel2 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.StatusBar1 = new System.Windows.Forms.StatusStrip();
			this.StatusBarPanel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusBarPanelAccStandardRow = new System.Windows.Forms.ToolStripStatusLabel();
			this.Panel2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.StatusBar1.SuspendLayout();
			this.SuspendLayout();
			// 
			// butQuery
			// 
			this.butQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butQuery.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			this.butQuery.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.butQuery.ForeColor = System.Drawing.Color.FromArgb(0, 82, 126);
			this.butQuery.Image = ((System.Drawing.Image)(resources.GetObject("butQuery.Image")));
			this.butQuery.Location = new System.Drawing.Point(896, 26);
			this.butQuery.Name = "butQuery";
			this.butQuery.Size = new System.Drawing.Size(100, 84);
			this.butQuery.TabIndex = 0;
			this.butQuery.Text = "搜尋";
			this.butQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.butQuery.UseVisualStyleBackColor = false;
			this.butQuery.Click += new System.EventHandler(this.butQuery_Click);
			// 
			// butPrint
			// 
			this.butPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butPrint.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			this.butPrint.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.butPrint.ForeColor = System.Drawing.Color.FromArgb(0, 82, 126);
			this.butPrint.Image = ((System.Drawing.Image)(resources.GetObject("butPrint.Image")));
			this.butPrint.Location = new System.Drawing.Point(1004, 26);
			this.butPrint.Name = "butPrint";
			this.butPrint.Size = new System.Drawing.Size(100, 84);
			this.butPrint.TabIndex = 224;
			this.butPrint.Text = "列印";
			this.butPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.butPrint.UseVisualStyleBackColor = false;
			this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
			// 
			// Panel1
			// 
			this.Panel1.AutoSize = true;
			this.Panel1.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel1.Location = new System.Drawing.Point(3, 25);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(1114, 386);
			this.Panel1.TabIndex = 0;
			// 
			// Panel2
			// 
			this.Panel2.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
			this.Panel2.Controls.Add(this.butQuery);
			this.Panel2.Controls.Add(this.butPrint);
			this.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel2.Location = new System.Drawing.Point(3, 25);
			this.Panel2.Name = "Panel2";
			this.Panel2.Size = new System.Drawing.Size(1114, 164);
			this.Panel2.TabIndex = 225;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.Panel2);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(1120, 192);
			this.groupBox1.TabIndex = 226;
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.Panel1);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.StatusBar1.Location = new System.Drawing.Point(0, 606);
			this.groupBox2.Name = "groupBox2";
			this.StatusBar1.Size = new System.Drawing.Size(1120, 22);
			this.groupBox2.TabIndex = 227;
			this.groupBox2.TabStop = false;
			// 
			// StatusBar1
			// 
			this.StatusBar1.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.StatusBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.StatusBarPanel1,
			this.StatusBarPanelAccStandardRow});
			this.StatusBar1.Location = new System.Drawing.Point(0, 558);
			this.StatusBar1.Margin = new System.Windows.Forms.Padding(3);
			this.StatusBar1.Name = "StatusBar1";
			this.StatusBar1.Size = new System.Drawing.Size(960, 22);
			this.StatusBar1.TabIndex = 14;
			this.StatusBar1.Text = "Ready";
			// 
			// StatusBarPanel1
			// 
			this.StatusBarPanel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.StatusBarPanel1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.StatusBarPanel1.Name = "StatusBarPanel1";
			this.StatusBarPanel1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.StatusBarPanel1.Size = new System.Drawing.Size(87, 20);
			this.StatusBarPanel1.Text = "目前準則:";
			this.StatusBarPanel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.StatusBarPanel1.Visible = false;
			// 
			// StatusBarPanelAccStandardRow
			// 
			this.StatusBarPanelAccStandardRow.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.StatusBarPanelAccStandardRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.StatusBarPanelAccStandardRow.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.StatusBarPanelAccStandardRow.Name = "StatusBarPanelAccStandardRow";
			this.StatusBarPanelAccStandardRow.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
			this.StatusBarPanelAccStandardRow.Size = new System.Drawing.Size(40, 17);
			this.StatusBarPanelAccStandardRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.StatusBarPanelAccStandardRow.Visible = false;
			// 
			// PanelFormBase
			// 
			// No AutoScaleMode of its own: every screen built on this form sets it, and under Mono that
			// second scaling scaled these controls twice, putting 搜尋 and 列印 past Panel2's right edge.
			this.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			this.ClientSize = new System.Drawing.Size(1120, 628);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.StatusBar1);
			this.Name = "PanelFormBase";
			this.Text = "PanelFormBase";
			this.Panel2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.StatusBar1.ResumeLayout(false);
			this.StatusBar1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
