/*
 * Shows the opening debit total, opening credit total and their difference in a small dialog. When
 * the form loads, both totals come from the data layer. Each value is formatted with the number of
 * decimals held in a system parameter and written into one of three bordered labels. Any failure
 * during loading is reported in an error message box instead.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ACCBase;
using com.jalroNex.IFComponents.IFMessageBox;
using IFMessageBox = com.jalroNex.IFComponents.IFMessageBox;

using System.Data.OleDb;
using System.Diagnostics;



using ACCBAS;


namespace ACCBAS
{
    public class frmBAS000 : ACCBase.FormBase
    {
        #region "自訂物件"
        /// <summary>
        /// Data-access object that the load handler uses for both opening totals.
        /// </summary>
        ACCDAL.ProcessDAL.GetData objGetData = new ACCDAL.ProcessDAL.GetData();
        #endregion

        #region "無框視窗描繪"
        private System.ComponentModel.IContainer components;
        #endregion
        #region "Controls Events"
        private void frmBAS000_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                decimal SCurDAmt = 0;
                decimal SCurCAmt = 0;

                ACCDAL.Utility objUtil = new ACCDAL.Utility();


                // Both totals start at 0 and are replaced here, before any label is written.
                SCurDAmt = objGetData.GetStartAccountAMT_D();
                SCurCAmt = objGetData.GetStartAccountAMT_C();
                

                // Decimal places come from the SysDecime parameter. With 2 the format is
                // "##,###,###,##0.00", so 1234567.5 shows as 1,234,567.50. A non-numeric or
                // negative value throws and lands in the catch.
                lblDBalance.Text = SCurDAmt.ToString("##,###,###,##0." + new string('0', Convert.ToInt32(objUtil.GetParValue("SysDecime"))));
                // The decimal parameter is read again for each label rather than once.
                lblCBalance.Text = SCurCAmt.ToString("##,###,###,##0." + new string('0', Convert.ToInt32(objUtil.GetParValue("SysDecime"))));
                // The difference is debit minus credit, so it is negative when credits are larger.
                // For example, 500 and 700 with 2 decimals show as -200.00.
                lblBalance.Text = (SCurDAmt - SCurCAmt).ToString("##,###,###,##0." + new string('0', Convert.ToInt32(objUtil.GetParValue("SysDecime"))));
            }
            
            catch (Exception ex)
            {
                // Failures in fetching, parameter parsing or formatting all end here. The form
                // still opens, with labels that are blank or only partly filled.
                IFMessageBox.IFMessage.Show(ex.Message,"訊息",IFMessageBoxButtons.OK,IFMessageBoxIcon.Error);
            }
        }
        
        #endregion

        #region "Windows Form 設計工具產生的程式碼 "

        private Label Label4;
        private Label lblDBalance;
        private Label lblCBalance;
        internal Label lblBalance;
        internal Label Label6;
        public frmBAS000()
        {
            //此為 Windows Form 設計工具所需的呼叫。
            InitializeComponent();
        }

        //Form 覆寫 Dispose 以清除元件清單。
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private Label label1;

        //為 Windows Form 設計工具的必要項
        //注意: 以下的程序為 Windows Form 設計工具所需。
        //  利用 Windows Form 設計工具進行修改
        //  請勿使用程式碼編輯器進行修改。
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            label1 = new Label();
            lblBalance = new Label();
            Label6 = new Label();
            lblCBalance = new Label();
            Label4 = new Label();
            lblDBalance = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.FromArgb(236, 244, 249);
            label1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            label1.Location = new System.Drawing.Point(25, 32);
            label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(110, 26);
            label1.TabIndex = 239;
            label1.Text = "期初借方金額";
            // 
            // lblBalance
            // 
            lblBalance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblBalance.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            lblBalance.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblBalance.Location = new System.Drawing.Point(144, 130);
            lblBalance.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblBalance.Name = "lblBalance";
            lblBalance.Size = new System.Drawing.Size(120, 26);
            lblBalance.TabIndex = 4;
            lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label6
            // 
            Label6.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            Label6.Location = new System.Drawing.Point(25, 133);
            Label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(110, 26);
            Label6.TabIndex = 243;
            Label6.Text = "期初借貸差額";
            // 
            // lblCBalance
            // 
            lblCBalance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblCBalance.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            lblCBalance.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblCBalance.Location = new System.Drawing.Point(144, 79);
            lblCBalance.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblCBalance.Name = "lblCBalance";
            lblCBalance.Size = new System.Drawing.Size(120, 26);
            lblCBalance.TabIndex = 3;
            lblCBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label4
            // 
            Label4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            Label4.Location = new System.Drawing.Point(25, 82);
            Label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(110, 26);
            Label4.TabIndex = 241;
            Label4.Text = "期初貸方金額";
            // 
            // lblDBalance
            // 
            lblDBalance.AllowDrop = true;
            lblDBalance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblDBalance.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            lblDBalance.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblDBalance.Location = new System.Drawing.Point(144, 29);
            lblDBalance.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblDBalance.Name = "lblDBalance";
            lblDBalance.Size = new System.Drawing.Size(120, 26);
            lblDBalance.TabIndex = 2;
            lblDBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmBAS000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(236, 244, 249);
            this.ClientSize = new System.Drawing.Size(291, 179);
            this.Controls.Add(lblBalance);
            this.Controls.Add(Label6);
            this.Controls.Add(lblCBalance);
            this.Controls.Add(Label4);
            this.Controls.Add(lblDBalance);
            this.Controls.Add(label1);
            this.Font = new System.Drawing.Font("微軟正黑體", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmBAS000";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "會計科目期初金額合計";
            this.Load += new System.EventHandler(this.frmBAS000_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
