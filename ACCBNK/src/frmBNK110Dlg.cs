using System;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCBLL;

namespace ACCBNK
{
    /// <summary>
    /// 銀行提款列印 frmBNK110Dlg 的摘要描述。
    /// </summary>
    public class frmBNK110Dlg : ACCBase.Print
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txEndID;
        private System.Windows.Forms.TextBox txBegID;
        private iFreelancerWinTools.TWDateTimePicker TwBegDate;
        private iFreelancerWinTools.TWDateTimePicker TwEndDate;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lbVoucherID;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label lbVoucherDate;
        private string accstandardforreport = "";
        private string mType = "";
        public frmBNK110Dlg()
        {
            //
            // Windows 窗體設計器支援所需的
            //
            InitializeComponent();
        }

        internal string BegID
        {
            // The text is trimmed so spaces around the typed voucher number do not reach the
            // range.
            get { return txBegID.Text.Trim(); }
            set { txBegID.Text = value; }
        }

        internal string EndID
        {
            get { return txEndID.Text.Trim(); }
            set { txEndID.Text = value; }
        }

        internal string BegDate
        {
            get { return ACCBLL.Parser.ParseDateToDateString(TwBegDate.Value); }
            set
            {
                // A failed parse only shows Parser.LastErrorMessage. The setter does not throw, so
                // callers cannot tell that it failed.
                if (!Parser.ParseDateStringToMinDate(value, out DateTime date))
                {
                    IFMessage.Show("於轉換票據起始日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
                else
                {
                    TwBegDate.Value = date;
                }
            }
        }

        internal string EndDate
        {
            get { return ACCBLL.Parser.ParseDateToDateString(TwEndDate.Value); }
            set
            {
                if (!ACCBLL.Parser.ParseDateStringToMaxDate(value, out DateTime date))
                {
                    IFMessage.Show("於轉換票據起始日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
                else
                {
                    TwEndDate.Value = date;
                }
            }
        }

        internal string Type
        {
            get { return mType; }
            set { mType = value; }
        }

        /// <summary>
        /// This property is read-only. Only butOK_Click writes it, so it holds an empty string
        /// until OK is first pressed.
        /// </summary>
        internal string Accstandardforreport
        {
            get { return accstandardforreport; }
        }

        private void frmBNK110Dlg_Load(object sender, System.EventArgs e)
        {
            base.SetPopFormBanner(this.PictureBox1);
            base.SetTWDateTimePickerShowMode(TwBegDate);
            base.SetTWDateTimePickerShowMode(TwEndDate);
        }

        #region 界面Button事件
        private void butOK_Click(object sender, System.EventArgs e)
        {
            // CheckStandardPeriod receives both picker values. A null or empty result means the
            // range crosses accounting standards. Any other value names the one standard for the
            // whole range. The field is set before ReportForm is built from this dialog, so
            // Accstandardforreport reflects this click.
            accstandardforreport = this.CheckStandardPeriod(this.TwBegDate.Value, this.TwEndDate.Value);
            if (!string.IsNullOrEmpty(accstandardforreport))
            {
                // A range in the current AccStandard goes straight to the report. Only a different
                // standard needs the user's OK.
                if (accstandardforreport != AccStandard)
                {
                    if (IFMessage.Show("請注意您目前列印資料為會計準則「" + accstandardforreport + "」，請確認是否列印?", "訊息", IFMessageBoxButtons.OKCancel, IFMessageBoxIcon.Question) != IFMessageBoxDialogResult.OK)
                    {
                        // Any answer other than OK leaves this dialog open and opens no report.
                        return;
                    }
                }
            }
            else
            {
                IFMessage.Show("列印區間不允許跨準則！如需列印歷年切換準則的年度，請至『會計準則切換處理作業』打開檢視紀錄", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                // Returning here keeps the report from opening for a range that spans two
                // standards.
                return;
            }
            ReportForm Form = new ReportForm(this);
            Form.ShowDialog(this);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            txEndID = new System.Windows.Forms.TextBox();
            txBegID = new System.Windows.Forms.TextBox();
            TwBegDate = new iFreelancerWinTools.TWDateTimePicker();
            TwEndDate = new iFreelancerWinTools.TWDateTimePicker();
            label1 = new System.Windows.Forms.Label();
            lbVoucherID = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            lbVoucherDate = new System.Windows.Forms.Label();
            GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // GroupBox1
            // 
            GroupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            GroupBox1.Controls.Add(txEndID);
            GroupBox1.Controls.Add(txBegID);
            GroupBox1.Controls.Add(TwBegDate);
            GroupBox1.Controls.Add(TwEndDate);
            GroupBox1.Controls.Add(label1);
            GroupBox1.Controls.Add(lbVoucherID);
            GroupBox1.Controls.Add(Label2);
            GroupBox1.Controls.Add(lbVoucherDate);
            GroupBox1.Location = new System.Drawing.Point(126, 6);
            GroupBox1.Size = new System.Drawing.Size(477, 192);
            // 
            // butOK
            // 
            butOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            butOK.Location = new System.Drawing.Point(380, 204);
            butOK.Size = new System.Drawing.Size(110, 30);
            butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            butCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            butCancel.Location = new System.Drawing.Point(493, 204);
            butCancel.Size = new System.Drawing.Size(110, 30);
            // 
            // PictureBox1
            // 
            PictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            PictureBox1.Size = new System.Drawing.Size(120, 240);
            // 
            // txEndID
            // 
            txEndID.Location = new System.Drawing.Point(294, 52);
            txEndID.Name = "txEndID";
            txEndID.Size = new System.Drawing.Size(159, 29);
            txEndID.TabIndex = 210;
            // 
            // txBegID
            // 
            txBegID.Location = new System.Drawing.Point(97, 52);
            txBegID.Name = "txBegID";
            txBegID.Size = new System.Drawing.Size(159, 29);
            txBegID.TabIndex = 209;
            // 
            // TwBegDate
            // 
            TwBegDate.Location = new System.Drawing.Point(97, 101);
            TwBegDate.Name = "TwBegDate";
            TwBegDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            TwBegDate.ShowText = "113/11/19";
            TwBegDate.Size = new System.Drawing.Size(159, 29);
            TwBegDate.TabIndex = 207;
            // 
            // TwEndDate
            // 
            TwEndDate.Location = new System.Drawing.Point(294, 101);
            TwEndDate.Name = "TwEndDate";
            TwEndDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
            TwEndDate.ShowText = "113/11/19";
            TwEndDate.Size = new System.Drawing.Size(159, 29);
            TwEndDate.TabIndex = 208;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(262, 55);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(25, 20);
            label1.TabIndex = 206;
            label1.Text = "～";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbVoucherID
            // 
            lbVoucherID.AutoSize = true;
            lbVoucherID.Location = new System.Drawing.Point(5, 56);
            lbVoucherID.Name = "lbVoucherID";
            lbVoucherID.Size = new System.Drawing.Size(73, 20);
            lbVoucherID.TabIndex = 205;
            lbVoucherID.Text = "單據編號";
            lbVoucherID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(262, 104);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(25, 20);
            Label2.TabIndex = 204;
            Label2.Text = "～";
            Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbVoucherDate
            // 
            lbVoucherDate.AutoSize = true;
            lbVoucherDate.Location = new System.Drawing.Point(5, 104);
            lbVoucherDate.Name = "lbVoucherDate";
            lbVoucherDate.Size = new System.Drawing.Size(73, 20);
            lbVoucherDate.TabIndex = 203;
            lbVoucherDate.Text = "日期區間";
            lbVoucherDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmBNK110Dlg
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(609, 240);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmBNK110Dlg";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "銀行行提款列印";
            Load += new System.EventHandler(this.frmBNK110Dlg_Load);
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
