namespace ACCBase
{
	partial class ReportFormBase
	{
		private System.ComponentModel.IContainer components;
		public Stimulsoft.Report.Viewer.StiViewerControl SRV;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.SRV = new Stimulsoft.Report.Viewer.StiViewerControl();
			this.SuspendLayout();
			// 
			// SRV
			// 
			this.SRV.AllowDrop = true;
			this.SRV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SRV.Location = new System.Drawing.Point(0, 0);
			this.SRV.Name = "SRV";
			this.SRV.PageViewMode = Stimulsoft.Report.Viewer.StiPageViewMode.SinglePage;
			this.SRV.Report = null;
			this.SRV.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.SRV.ShowZoom = true;
			this.SRV.Size = new System.Drawing.Size(516, 338);
			this.SRV.TabIndex = 0;
			// 
			// ReportFormBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(516, 338);
			this.Controls.Add(this.SRV);
			this.Name = "ReportFormBase";
			this.Text = "ReportFormBase";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.ReportFormBase_Load);
			this.ResumeLayout(false);
		}
	}
}
