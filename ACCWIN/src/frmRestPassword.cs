/*
 * Collects a company name and a registration code and compares them with the two values stored as
 * set parameters before the dialog may close with OK. Only butOK_Click decides the OK result;
 * Cancel closes the dialog through its own DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCWIN
{
    /// <summary>
    /// 重設 admin 密碼: asks for the registration details (company name and product registration
    /// code) before the login asks the licence server for a temporary password. OK only when both
    /// match the registration stored in the database (comCompanyName, comRegisterCode).
    /// </summary>
    public class frmRestPassword : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblMessage;
        private Label lblCompanyName;
        private Label lblRegisterCode;
        private TextBox txtCompanyName;
        private TextBox txtRegisterCode;
        private Button butOK;
        private Button butCancel;

        public frmRestPassword()
        {
            InitializeComponent();
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            ACCDAL.ProcessDAL.DataObject objDataObject = new ACCDAL.ProcessDAL.DataObject();
            string registerCode = objDataObject.GetSetParameter("comRegisterCode");
            // An empty stored code fails at once, so blank fields cannot match a database that has
            // no registration. Both inputs are trimmed, and the comparisons are exact and
            // case-sensitive. The company name is read from the database only after the code
            // matches.
            if (registerCode == "" ||
                this.txtRegisterCode.Text.Trim() != registerCode ||
                this.txtCompanyName.Text.Trim() != objDataObject.GetSetParameter("comCompanyName")) {
                IFMessage.Show("公司名稱或產品註冊碼與本產品的註冊資料不符，無法重設 admin 密碼", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                // Returning without setting DialogResult keeps the dialog open, so the user can
                // try again.
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.lblCompanyName = new Label();
            this.txtCompanyName = new TextBox();
            this.lblRegisterCode = new Label();
            this.txtRegisterCode = new TextBox();
            this.butOK = new Button();
            this.butCancel = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(456, 48);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "請輸入產品的註冊資料，臨時密碼(驗證碼)將寄送至您的授權信箱。";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.lblCompanyName.Location = new Point(12, 71);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new Size(110, 24);
            this.lblCompanyName.TabIndex = 1;
            this.lblCompanyName.Text = "公司名稱:";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.txtCompanyName.Location = new Point(128, 68);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new Size(340, 29);
            this.txtCompanyName.TabIndex = 2;
            // 
            // lblRegisterCode
            // 
            this.lblRegisterCode.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.lblRegisterCode.Location = new Point(12, 110);
            this.lblRegisterCode.Name = "lblRegisterCode";
            this.lblRegisterCode.Size = new Size(110, 24);
            this.lblRegisterCode.TabIndex = 3;
            this.lblRegisterCode.Text = "產品註冊碼:";
            // 
            // txtRegisterCode
            // 
            this.txtRegisterCode.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.txtRegisterCode.Location = new Point(128, 107);
            this.txtRegisterCode.Name = "txtRegisterCode";
            this.txtRegisterCode.Size = new Size(340, 29);
            this.txtRegisterCode.TabIndex = 4;
            // 
            // butOK
            // 
            this.butOK.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.butOK.Location = new Point(242, 152);
            this.butOK.Name = "butOK";
            this.butOK.Size = new Size(110, 30);
            this.butOK.TabIndex = 5;
            this.butOK.Text = "確定";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = DialogResult.Cancel;
            this.butCancel.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.butCancel.Location = new Point(358, 152);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new Size(110, 30);
            this.butCancel.TabIndex = 6;
            this.butCancel.Text = "取消";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // frmRestPassword
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new Size(480, 194);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.txtCompanyName);
            this.Controls.Add(this.lblRegisterCode);
            this.Controls.Add(this.txtRegisterCode);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRestPassword";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "重設 admin 密碼";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
