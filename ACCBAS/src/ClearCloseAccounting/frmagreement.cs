/*
 * Shows a read-only explanation of clearing, with 同意 enabled only while the box is ticked. Each
 * button closes the dialog through its own DialogResult, and Escape acts as 不同意.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ACCBAS.ClearCloseAccounting
{
    /// <summary>
    /// 清除開帳同意書: explains what clearing the opening carry-forward does. 同意 (enabled once
    /// the box is ticked) closes with DialogResult.Yes, 不同意 with No.
    /// </summary>
    public class frmagreement : ACCBase.FormBase
    {
        private TextBox txAgreement;
        private CheckBox chkAgree;
        private Button butYes;
        private Button butNo;

        public frmagreement()
        {
            InitializeComponent();
        }

        private void chkAgree_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking disables 同意 again, so Yes can only come back while the box is ticked.
            butYes.Enabled = chkAgree.Checked;
        }

        private void InitializeComponent()
        {
            this.txAgreement = new System.Windows.Forms.TextBox();
            this.chkAgree = new System.Windows.Forms.CheckBox();
            this.butYes = new System.Windows.Forms.Button();
            this.butNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txAgreement
            // 
            this.txAgreement.Location = new System.Drawing.Point(12, 12);
            this.txAgreement.Multiline = true;
            this.txAgreement.Name = "txAgreement";
            this.txAgreement.ReadOnly = true;
            this.txAgreement.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txAgreement.Size = new System.Drawing.Size(480, 210);
            this.txAgreement.TabStop = false;
            this.txAgreement.Text = "清除開帳將取消目前會計準則最近一次的系統年度結轉：" + Environment.NewLine + Environment.NewLine
                + "1. 結轉所產生的科目餘額將被刪除，會計年度與結帳日期回復為結轉前的設定。" + Environment.NewLine
                + "2. 若為開帳結轉，所有期初餘額將依各部門開帳明細重新建立，並可再次編輯開帳資料。" + Environment.NewLine
                + "3. 本作業會記錄於清除紀錄中，且無法復原。" + Environment.NewLine + Environment.NewLine
                + "執行前請先關閉其他作業畫面，並完成資料庫備份。";
            // 
            // chkAgree
            // 
            this.chkAgree.AutoSize = true;
            this.chkAgree.Location = new System.Drawing.Point(12, 236);
            this.chkAgree.Name = "chkAgree";
            this.chkAgree.TabIndex = 0;
            this.chkAgree.Text = "我已詳細閱讀並同意上述說明";
            this.chkAgree.CheckedChanged += new System.EventHandler(this.chkAgree_CheckedChanged);
            // 
            // butYes
            // 
            this.butYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.butYes.Enabled = false;
            this.butYes.Location = new System.Drawing.Point(266, 270);
            this.butYes.Name = "butYes";
            this.butYes.Size = new System.Drawing.Size(110, 34);
            this.butYes.TabIndex = 1;
            this.butYes.Text = "同意";
            this.butYes.UseVisualStyleBackColor = true;
            // 
            // butNo
            // 
            this.butNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.butNo.Location = new System.Drawing.Point(382, 270);
            this.butNo.Name = "butNo";
            this.butNo.Size = new System.Drawing.Size(110, 34);
            this.butNo.TabIndex = 2;
            this.butNo.Text = "不同意";
            this.butNo.UseVisualStyleBackColor = true;
            // 
            // frmagreement
            // 
            this.CancelButton = this.butNo;
            this.ClientSize = new System.Drawing.Size(504, 316);
            this.Controls.Add(this.txAgreement);
            this.Controls.Add(this.chkAgree);
            this.Controls.Add(this.butYes);
            this.Controls.Add(this.butNo);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmagreement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "清除開帳同意書";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
