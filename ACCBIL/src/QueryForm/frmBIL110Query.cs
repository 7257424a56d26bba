/*
 * Shows a fixed modal dialog for searching notes payable, collecting a document-number range, a
 * date range and whether voided documents are included. The internal properties read the controls
 * each time they are called. Type is the only value that is stored, and it is set by the caller.
 * On OK, the date range is checked through the same BIL100 data-access object used by the
 * receivable query. A false result from that check requires a Yes from the user before the dialog
 * returns OK. InitializeComponent builds the controls inside the inherited GroupBox1 and attaches
 * the Load and OK handlers.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCBase;
using ACCDAL;
using ACCDAL.BIL;
using ACCBLL;
using ACCPub;

namespace ACCBIL.QueryForm
{
    ///<summary>
    ///類別主代號：BIL  功能代號：110  功能名稱：票據搜尋介面(應付票據)
    ///相關Table: BIL110(應付票據明細檔)   
    ///</summary>
    public class frmBIL110Query : ACCBase.Query
    {
        /// <summary>
        /// Never assigned in this class, so Dispose finds it null and skips the container cleanup.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These hold the ends of the document-number range; EndID and BegID hand their trimmed
        /// text to the caller.
        /// </summary>
        private System.Windows.Forms.TextBox txEndID;
        private System.Windows.Forms.TextBox txBegID;
        /// <summary>
        /// These hold the ends of the date range; BegDate and EndDate format their values with
        /// Parser, and butOK_Click turns the results back into DateTime for the range check.
        /// </summary>
        private iFreelancerWinTools.TWDateTimePicker TwBegDate;
        private iFreelancerWinTools.TWDateTimePicker TwEndDate;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label lbCurrCountry;
        internal System.Windows.Forms.Label lbCurrID;
        /// <summary>
        /// Void returns this box's Checked state, where true means voided documents are included.
        /// </summary>
        private System.Windows.Forms.CheckBox chkIncludeVoid;

        //物件宣告
        private ACCDAL.BIL.BIL100 objBIL100 = new ACCDAL.BIL.BIL100();
        /// <summary>
        /// Backing store for Type. It starts empty and changes only when the caller assigns Type.
        /// </summary>
        string mType = "";
        ///<summary>
        ///frmBIL110Query: 建構子
        ///</summary>
        public frmBIL110Query()
        {
            //  This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        //===========================================================
       //==================繼承Query BEG=============================

        #region public member
        ///<summary>
        ///txBegID控制項
        ///(起始單據編碼)
        ///</summary>
        internal string BegID { get { return this.txBegID.Text.Trim(); } }

        ///<summary>
        ///txEndID控制項
        ///(結束單據編碼)
        ///</summary>
        internal string EndID { get { return this.txEndID.Text.Trim(); } }

        ///<summary>
        ///TwBegDate控制項
        ///(起始日期)
        ///</summary>
        internal string BegDate { get { return Parser.ParseDateToDateString(this.TwBegDate.Value); } }

        ///<summary>
        ///TwEndDate控制項
        ///(結束日期)
        ///</summary>
        internal string EndDate { get { return Parser.ParseDateToDateString(this.TwEndDate.Value); } }

        /// <summary>
        /// 單據類型
        /// </summary>
        internal string Type { set { this.mType = value; } get { return this.mType; } }
        /// <summary>
        /// 是否包含作廢，true:包含、false:不包含
        /// </summary>
        internal bool Void { get { return this.chkIncludeVoid.Checked; } }
        #endregion

        #region event handler
        ///<summary>
        ///frmBIL110Query_Load: form載入時事件
        ///</summary>
        private void frmBIL110Query_Load(object sender, System.EventArgs e)
        {
            //設定畫面banner
            this.SetPopFormBanner(PictureBox1);

            //下列設定TWDateTimePicker的ShowMode:public enum enumShowMode{Date//民國日期, Time//時間, TimeShort//精簡時間}
            this.SetTWDateTimePickerShowMode(TwBegDate);
            // The same base-class routine sets up the end picker, so both dates are configured
            // identically.
            this.SetTWDateTimePickerShowMode(TwEndDate);
        }


        ///<summary>
        ///處理butOK.Click事件
        ///</summary>
        private void butOK_Click(object sender, System.EventArgs e)
        {
            // Both dates make a round trip from DateTime to string to DateTime here, so the
            // strings from BegDate and EndDate must remain parseable by DateTime.Parse. Only a
            // false result leads to the question below.
            if (!objBIL100.LookupTurnStandardData(DateTime.Parse(this.BegDate), DateTime.Parse(this.EndDate)))
            {
                // The question says the range crosses standard data and asks whether to continue;
                // Yes skips straight to OK.
                if (IFMessage.Show("注意您選擇的日期區間是跨準則資料，確定查詢?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.No)
                {
                    // Assigning DialogResult closes the modal dialog, so No ends it as canceled
                    // and does not return the user to the form.
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    // Without this return, the OK assignment below would replace Cancel.
                    return;
                }
            }
            // Reached when the range check passes or the user confirms.
            this.DialogResult = DialogResult.OK;
        }
        #endregion
        
        //==================繼承Query END=============================
        //===========================================================

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing is true and a container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates the controls, adds them to the inherited GroupBox1, and resizes the inherited
        /// buttons, picture box and panel while layout is suspended. Tab order follows TabIndex 220
        /// to 228, so the date pickers (224, 225) come before txBegID (226) and txEndID (227). It
        /// also wires butOK_Click and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbCurrID = new System.Windows.Forms.Label();
            this.lbCurrCountry = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TwEndDate = new iFreelancerWinTools.TWDateTimePicker();
            this.TwBegDate = new iFreelancerWinTools.TWDateTimePicker();
            this.txBegID = new System.Windows.Forms.TextBox();
            this.txEndID = new System.Windows.Forms.TextBox();
            this.chkIncludeVoid = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.Location = new System.Drawing.Point(497, 185);
            this.butCancel.Size = new System.Drawing.Size(110, 30);
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butOK.Location = new System.Drawing.Point(382, 185);
            this.butOK.Size = new System.Drawing.Size(110, 30);
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // PictureBox1
            // 
            this.PictureBox1.Size = new System.Drawing.Size(120, 221);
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
            this.GroupBox1.Location = new System.Drawing.Point(126, 5);
            this.GroupBox1.Size = new System.Drawing.Size(481, 174);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(120, 221);
            // 
            // lbCurrID
            // 
            this.lbCurrID.AutoSize = true;
            this.lbCurrID.Location = new System.Drawing.Point(19, 49);
            this.lbCurrID.Name = "lbCurrID";
            this.lbCurrID.Size = new System.Drawing.Size(73, 20);
            this.lbCurrID.TabIndex = 220;
            this.lbCurrID.Text = "單據編碼";
            this.lbCurrID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCurrCountry
            // 
            this.lbCurrCountry.AutoSize = true;
            this.lbCurrCountry.Location = new System.Drawing.Point(19, 89);
            this.lbCurrCountry.Name = "lbCurrCountry";
            this.lbCurrCountry.Size = new System.Drawing.Size(73, 20);
            this.lbCurrCountry.TabIndex = 221;
            this.lbCurrCountry.Text = "日期區間";
            this.lbCurrCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(263, 48);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(25, 20);
            this.Label2.TabIndex = 222;
            this.Label2.Text = "～";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(263, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 20);
            this.label1.TabIndex = 223;
            this.label1.Text = "～";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TwEndDate
            // 
            this.TwEndDate.Location = new System.Drawing.Point(295, 85);
            this.TwEndDate.Name = "TwEndDate";
            this.TwEndDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwEndDate.ShowText = "113/11/19";
            this.TwEndDate.Size = new System.Drawing.Size(159, 29);
            this.TwEndDate.TabIndex = 225;
            // 
            // TwBegDate
            // 
            this.TwBegDate.Location = new System.Drawing.Point(98, 85);
            this.TwBegDate.Name = "TwBegDate";
            this.TwBegDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            this.TwBegDate.ShowText = "113/11/19";
            this.TwBegDate.Size = new System.Drawing.Size(159, 29);
            this.TwBegDate.TabIndex = 224;
            // 
            // txBegID
            // 
            this.txBegID.Location = new System.Drawing.Point(98, 45);
            this.txBegID.Name = "txBegID";
            this.txBegID.Size = new System.Drawing.Size(159, 29);
            this.txBegID.TabIndex = 226;
            // 
            // txEndID
            // 
            this.txEndID.Location = new System.Drawing.Point(295, 45);
            this.txEndID.Name = "txEndID";
            this.txEndID.Size = new System.Drawing.Size(159, 29);
            this.txEndID.TabIndex = 227;
            // 
            // chkIncludeVoid
            // 
            this.chkIncludeVoid.AutoSize = true;
            this.chkIncludeVoid.Location = new System.Drawing.Point(23, 131);
            this.chkIncludeVoid.Name = "chkIncludeVoid";
            this.chkIncludeVoid.Size = new System.Drawing.Size(124, 24);
            this.chkIncludeVoid.TabIndex = 228;
            this.chkIncludeVoid.Text = "包含作廢單據";
            this.chkIncludeVoid.UseVisualStyleBackColor = true;
            // 
            // frmBIL110Query
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 221);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBIL110Query";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "應付票據搜尋";
            this.Load += new System.EventHandler(this.frmBIL110Query_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
