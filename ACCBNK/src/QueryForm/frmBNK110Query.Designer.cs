using System.ComponentModel;
using System.Windows.Forms;

namespace ACCBNK.QueryForm
{
  public partial class frmBNK110Query : ACCBase.Query
  {
    private IContainer components = null; 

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
            this.txEndID = new System.Windows.Forms.TextBox();
            this.txBegID = new System.Windows.Forms.TextBox();
            this.TwBegDate = new iFreelancerWinTools.TWDateTimePicker();
            this.TwEndDate = new iFreelancerWinTools.TWDateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.lbCurrCountry = new System.Windows.Forms.Label();
            this.lbCurrID = new System.Windows.Forms.Label();
            this.chkIncludeVoid = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.Location = new System.Drawing.Point(490, 203);
            this.butCancel.Size = new System.Drawing.Size(110, 30);
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butOK.Location = new System.Drawing.Point(374, 203);
            this.butOK.Size = new System.Drawing.Size(110, 30);
            // 
            // PictureBox1
            // 
            this.PictureBox1.Size = new System.Drawing.Size(120, 240);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBox1.Controls.Add(this.chkIncludeVoid);
            this.GroupBox1.Controls.Add(this.txEndID);
            this.GroupBox1.Controls.Add(this.txBegID);
            this.GroupBox1.Controls.Add(this.TwBegDate);
            this.GroupBox1.Controls.Add(this.TwEndDate);
            this.GroupBox1.Controls.Add(this.label1);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.lbCurrCountry);
            this.GroupBox1.Controls.Add(this.lbCurrID);
            this.GroupBox1.Location = new System.Drawing.Point(129, 8);
            this.GroupBox1.Size = new System.Drawing.Size(471, 189);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(120, 240);
            // 
            // txEndID
            // 
            this.txEndID.Location = new System.Drawing.Point(294, 42);
            this.txEndID.Name = "txEndID";
            this.txEndID.Size = new System.Drawing.Size(159, 29);
            this.txEndID.TabIndex = 243;
            // 
            // txBegID
            // 
            this.txBegID.Location = new System.Drawing.Point(97, 42);
            this.txBegID.Name = "txBegID";
            this.txBegID.Size = new System.Drawing.Size(159, 29);
            this.txBegID.TabIndex = 242;
            // 
            // TwBegDate
            // 
            this.TwBegDate.Location = new System.Drawing.Point(97, 82);
            this.TwBegDate.Name = "TwBegDate";
            this.TwBegDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwBegDate.ShowText = "113/11/19";
            this.TwBegDate.Size = new System.Drawing.Size(159, 29);
            this.TwBegDate.TabIndex = 240;
            // 
            // TwEndDate
            // 
            this.TwEndDate.Location = new System.Drawing.Point(294, 82);
            this.TwEndDate.Name = "TwEndDate";
            this.TwEndDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwEndDate.ShowText = "113/11/19";
            this.TwEndDate.Size = new System.Drawing.Size(159, 29);
            this.TwEndDate.TabIndex = 241;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(262, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 20);
            this.label1.TabIndex = 239;
            this.label1.Text = "～";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(262, 45);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(25, 20);
            this.Label2.TabIndex = 238;
            this.Label2.Text = "～";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCurrCountry
            // 
            this.lbCurrCountry.AutoSize = true;
            this.lbCurrCountry.Location = new System.Drawing.Point(18, 86);
            this.lbCurrCountry.Name = "lbCurrCountry";
            this.lbCurrCountry.Size = new System.Drawing.Size(73, 20);
            this.lbCurrCountry.TabIndex = 237;
            this.lbCurrCountry.Text = "提款日期";
            this.lbCurrCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCurrID
            // 
            this.lbCurrID.AutoSize = true;
            this.lbCurrID.Location = new System.Drawing.Point(18, 46);
            this.lbCurrID.Name = "lbCurrID";
            this.lbCurrID.Size = new System.Drawing.Size(73, 20);
            this.lbCurrID.TabIndex = 236;
            this.lbCurrID.Text = "提款單號";
            this.lbCurrID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkIncludeVoid
            // 
            this.chkIncludeVoid.AutoSize = true;
            this.chkIncludeVoid.Location = new System.Drawing.Point(22, 127);
            this.chkIncludeVoid.Name = "chkIncludeVoid";
            this.chkIncludeVoid.Size = new System.Drawing.Size(124, 24);
            this.chkIncludeVoid.TabIndex = 244;
            this.chkIncludeVoid.Text = "包含作廢單據";
            this.chkIncludeVoid.UseVisualStyleBackColor = true;
            // 
            // frmBNK110Query
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 240);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBNK110Query";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "銀行提款資料搜尋";
            this.Load += new System.EventHandler(this.frmBNK110Query_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

    }

        internal Label lbCurrCountry;
        internal Label lbCurrID;
        internal Label label1;
        internal Label Label2;
        private TextBox txEndID;
        private TextBox txBegID;
        private iFreelancerWinTools.TWDateTimePicker TwBegDate;
        private iFreelancerWinTools.TWDateTimePicker TwEndDate;
    private CheckBox chkIncludeVoid;
    }
}
