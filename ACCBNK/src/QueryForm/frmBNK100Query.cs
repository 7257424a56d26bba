/*
 * Query dialog that collects a deposit-number range, a deposit-date range and an include-voided
 * flag, and hands them to its caller through read-only properties once it closes with
 * DialogResult.OK. Confirmation is wired in Load: the base Query form's QueryOK_Click event is
 * pointed at butOK_Click. That handler asks BNK100 whether the chosen dates stay within one set of
 * standard data and, if not, lets the user cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ACCDAL;
using ACCDAL.BAS;
using ACCBLL;
using ACCDAL.ProcessDAL;
using ACCPub.BNK;

namespace ACCBNK.QueryForm
{
    public class frmBNK100Query : ACCBase.Query
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txEndID;
        private System.Windows.Forms.TextBox txBegID;
        private iFreelancerWinTools.TWDateTimePicker TwBegDate;
        private iFreelancerWinTools.TWDateTimePicker TwEndDate;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label lbCurrCountry;
        internal System.Windows.Forms.Label lbCurrID;
        private System.Windows.Forms.CheckBox chkIncludeVoid;

        /// <summary>
        /// Used only in butOK_Click to check the date range against standard data.
        /// </summary>
        private ACCPub.BNK.BNK100 objBNK100 = new ACCPub.BNK.BNK100();

        /// <summary>
        /// Backing field for Type; stays empty unless a caller sets it, since nothing in this form
        /// does.
        /// </summary>
        private string mType = "";
        #region "公開變數"
        internal string BegID
        {
            get
            {
                
                // Trimmed box text; an empty box gives an empty string.
                return txBegID.Text.Trim();
            }
            
        }
        internal string EndID
        {
            get
            {
     
                return txEndID.Text.Trim();
            }
        }
        internal string BegDate
        {
            get
            {
                // Returns a date string built by Parser; butOK_Click parses it back with
                // DateTime.Parse, so this format has to be one DateTime.Parse accepts.
                return ACCBLL.Parser.ParseDateToDateString(this.TwBegDate.Value);
            }

        }
        internal string EndDate
        {
            get
            {
                return ACCBLL.Parser.ParseDateToDateString(this.TwEndDate.Value);
            }

        }
        internal string Type
        {
            get { return this.mType; }
            set { mType = value; }
        }
        internal bool Void
        {
            // True when the include-voided-documents box is ticked.
            get { return chkIncludeVoid.Checked; }
        }

        #endregion
        public frmBNK100Query()
        {
            InitializeComponent();
        }

        private void frmBNK100Query_Load(object sender, EventArgs e)
        {
            SetPopFormBanner(PictureBox1);
            //設定時間格式
            SetTWDateTimePickerShowMode(this.TwBegDate);
            SetTWDateTimePickerShowMode(this.TwEndDate);
            // Routes the base form's QueryOK_Click event to the confirmation handler below; it is
            // attached each time this form loads.
            this.QueryOK_Click += new System.EventHandler(this.butOK_Click);
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // A false result means the range spans more than one set of standard data, so the user
            // is asked whether to go on.
            if (!objBNK100.LookupTurnStandardData(DateTime.Parse(BegDate), DateTime.Parse(EndDate)))
            {
                if (com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("注意您選擇的日期區間是跨準則資料，確定查詢?", "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OKCancel, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Question) == com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxDialogResult.Cancel)
                {
                    // Cancel tells the caller not to run the query.
                    DialogResult = DialogResult.Cancel;
                    return;
                }
            }
            // Reached when the range stays within one set of standard data or the user confirmed.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides creating this form's own inputs and placing them all in GroupBox1, it
        /// repositions and resizes the inherited butOK, butCancel, PictureBox1, GroupBox1 and
        /// panel1.
        /// </summary>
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
            this.GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.txEndID.TabIndex = 235;
            // 
            // txBegID
            // 
            this.txBegID.Location = new System.Drawing.Point(97, 42);
            this.txBegID.Name = "txBegID";
            this.txBegID.Size = new System.Drawing.Size(159, 29);
            this.txBegID.TabIndex = 234;
            // 
            // TwBegDate
            // 
            this.TwBegDate.Location = new System.Drawing.Point(97, 82);
            this.TwBegDate.Name = "TwBegDate";
            this.TwBegDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwBegDate.ShowText = "113/11/19";
            this.TwBegDate.Size = new System.Drawing.Size(159, 29);
            this.TwBegDate.TabIndex = 232;
            // 
            // TwEndDate
            // 
            this.TwEndDate.Location = new System.Drawing.Point(294, 82);
            this.TwEndDate.Name = "TwEndDate";
            this.TwEndDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwEndDate.ShowText = "113/11/19";
            this.TwEndDate.Size = new System.Drawing.Size(159, 29);
            this.TwEndDate.TabIndex = 233;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(262, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 20);
            this.label1.TabIndex = 231;
            this.label1.Text = "～";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(262, 45);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(25, 20);
            this.Label2.TabIndex = 230;
            this.Label2.Text = "～";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCurrCountry
            // 
            this.lbCurrCountry.AutoSize = true;
            this.lbCurrCountry.Location = new System.Drawing.Point(18, 86);
            this.lbCurrCountry.Name = "lbCurrCountry";
            this.lbCurrCountry.Size = new System.Drawing.Size(73, 20);
            this.lbCurrCountry.TabIndex = 229;
            this.lbCurrCountry.Text = "存款日期";
            this.lbCurrCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCurrID
            // 
            this.lbCurrID.AutoSize = true;
            this.lbCurrID.Location = new System.Drawing.Point(18, 46);
            this.lbCurrID.Name = "lbCurrID";
            this.lbCurrID.Size = new System.Drawing.Size(73, 20);
            this.lbCurrID.TabIndex = 228;
            this.lbCurrID.Text = "存款單號";
            this.lbCurrID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkIncludeVoid
            // 
            this.chkIncludeVoid.AutoSize = true;
            this.chkIncludeVoid.Location = new System.Drawing.Point(22, 127);
            this.chkIncludeVoid.Name = "chkIncludeVoid";
            this.chkIncludeVoid.Size = new System.Drawing.Size(124, 24);
            this.chkIncludeVoid.TabIndex = 236;
            this.chkIncludeVoid.Text = "包含作廢單據";
            this.chkIncludeVoid.UseVisualStyleBackColor = true;
            // 
            // frmBNK100Query
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 240);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBNK100Query";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "銀行存款資料搜尋";
            this.Load += new System.EventHandler(this.frmBNK100Query_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
