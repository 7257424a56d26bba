namespace ACCBase
{
    partial class ucDropButton
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.ToolTip ToolTip1;
        internal System.Windows.Forms.ComboBox cboDropButton;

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
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cboDropButton = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cboDropButton
            // 
            this.cboDropButton.DropDownWidth = 20;
            this.cboDropButton.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.cboDropButton.ItemHeight = 19;
            this.cboDropButton.Location = new System.Drawing.Point(0, 0);
            this.cboDropButton.Name = "cboDropButton";
            this.cboDropButton.Size = new System.Drawing.Size(20, 27);
            this.cboDropButton.TabIndex = 149;
            // 
            // ucDropButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboDropButton);
            this.Name = "ucDropButton";
            this.Size = new System.Drawing.Size(32, 32);
            this.Load += new System.EventHandler(this.ucDropButton_Load);
            this.cboDropButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDropButton_MouseDown);
            this.ResumeLayout(false);
        }
    }
}
