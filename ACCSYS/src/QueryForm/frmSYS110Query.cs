/*
 * A modal search dialog that collects a user ID range and a user name, which the caller reads back
 * as trimmed text through BegID, EndID and Name1. Each field is a text box laid over a combo box.
 * A mouse press on any of the three combo boxes goes through ShowSelectForm, which opens a
 * frmSelectData picker and copies the chosen value into the matching text box. On load the OK
 * handler is hooked to the base QueryOK_Click event, so accepting sets DialogResult to OK.
 */
namespace ACCSYS.QueryForm
{
    using ACCBase;
    using ACCBase.popupForm;
    using com.jalroNex.IFComponents.IFMessageBox;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmSYS110Query : ACCBase.Query
    {
        /// <summary>
        /// 必要的設計工具變數。
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// In this class the combo boxes serve only as click targets that open the picker, and all
        /// three share one MouseDown handler.
        /// </summary>
        internal ComboBox cboBegUserID;
        internal ComboBox cboEndUserID;
        internal ComboBox cboUserName;
        internal Label Label2;
        internal Label lbRecordName;
        internal Label lbRecordNo;
        /// <summary>
        /// Sits at the same point as cboBegUserID but is 110 wide against the combo's 128. Because
        /// it is added to GroupBox1 earlier, it is drawn on top, leaving the combo's rightmost 18
        /// pixels exposed to clicks.
        /// </summary>
        private TextBox txBegID;
        private TextBox txEndID;
        private TextBox txName;

        public frmSYS110Query()
        {
            //
            // Windows Form 設計工具支援必須
            //
            this.InitializeComponent();
        }

        // Properties
        internal string BegID
        {
            // Surrounding white space is removed, so a box holding only spaces yields an empty
            // string.
            get
            {
                return this.txBegID.Text.Trim();
            }
        }

        internal string EndID
        {
            get
            {
                return this.txEndID.Text.Trim();
            }
        }

        internal string Name1
        {
            // Holds whatever the picker returned as DataName, or text typed by hand.
            get
            {
                return this.txName.Text.Trim();
            }
        }

        /// <summary>
        /// The same handler serves all three combo boxes, and the sender tells ShowSelectForm which
        /// field to fill.
        /// </summary>
        private void cboBegUserID_MouseDown(object sender, MouseEventArgs e)
        {
            this.ShowSelectForm(sender);
        }

        private void ShowSelectForm(object sender)
        {
            // Name.Substring(3) drops the "cbo" prefix, so cboBegUserID hands "BegUserID" to the
            // picker. The cast sits outside the try, so a non-ComboBox sender would throw
            // uncaught.
            frmSelectData data = new frmSelectData(((ComboBox)sender).Name.Substring(3), false, 0, false);
            data.SetParentForm = this;
            try
            {
                switch (((ComboBox)sender).Name)
                {
                    case "cboBegUserID":
                        data.OriDataID = this.txBegID.Text.Trim();
                        // Only an OK result with a non-empty DataID overwrites the box.
                        // Cancelling, or an empty pick, keeps the value already typed.
                        if (data.ShowDialog() == DialogResult.OK)
                        {
                            if (data.DataID != "")
                            {
                                this.txBegID.Text = data.DataID;
                                this.txBegID.Focus();
                            }
                        }
                        break;

                    case "cboEndUserID":
                        data.OriDataID = this.txEndID.Text;
                        if (data.ShowDialog() == DialogResult.OK)
                        {
                            if (data.DataID != "")
                            {
                                this.txEndID.Text = data.DataID;
                                this.txEndID.Focus();
                            }
                        }
                        break;

                    case "cboUserName":
                        // The name lookup starts with no OriDataID and copies DataName rather than
                        // DataID, though the emptiness test is still made on DataID.
                        data.OriDataID = "";
                        if (data.ShowDialog() == DialogResult.OK)
                        {
                            if (data.DataID != "")
                            {
                                this.txName.Text = data.DataName;
                                this.txName.Focus();
                            }
                        }
                        break;
                }
            }
            catch (InvalidOperationException)
            {
                // An InvalidOperationException gets a fixed message, and any other exception shows
                // its own Message.
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                IFMessage.Show(exception.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        private void frmSYS110Query_Load(object sender, EventArgs e)
        {
            // Wires the OK handler to the base event and puts the banner image into PictureBox1.
            this.QueryOK_Click += new EventHandler(this.butOK_Click);
            base.SetPopFormBanner(this.PictureBox1);
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it and returns OK from
            // ShowDialog, after which the caller reads BegID, EndID and Name1.
            base.DialogResult = DialogResult.OK;
        }

        #region 表單設計工具產生的程式碼
        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components stays null unless something was added to it, hence the
                // null-conditional call.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Windows Form 設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbRecordName = new System.Windows.Forms.Label();
            this.lbRecordNo = new System.Windows.Forms.Label();
            this.cboUserName = new System.Windows.Forms.ComboBox();
            this.cboEndUserID = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.cboBegUserID = new System.Windows.Forms.ComboBox();
            this.txBegID = new System.Windows.Forms.TextBox();
            this.txEndID = new System.Windows.Forms.TextBox();
            this.txName = new System.Windows.Forms.TextBox();
            ((ISupportInitialize)base.PictureBox1).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            // 
            // butCancel
            // 
            this.butCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.butCancel.Location = new System.Drawing.Point(465, 174);
            this.butCancel.Size = new System.Drawing.Size(110, 30);
            // 
            // butOK
            // 
            this.butOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.butOK.Location = new System.Drawing.Point(350, 174);
            this.butOK.Size = new System.Drawing.Size(110, 30);
            // 
            // PictureBox1
            // 
            this.PictureBox1.Size = new System.Drawing.Size(120, 213);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.GroupBox1.Controls.Add(this.txName);
            this.GroupBox1.Controls.Add(this.txEndID);
            this.GroupBox1.Controls.Add(this.txBegID);
            this.GroupBox1.Controls.Add(this.cboUserName);
            this.GroupBox1.Controls.Add(this.cboEndUserID);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.cboBegUserID);
            this.GroupBox1.Controls.Add(this.lbRecordNo);
            this.GroupBox1.Controls.Add(this.lbRecordName);
            this.GroupBox1.Location = new System.Drawing.Point(126, 8);
            this.GroupBox1.Size = new System.Drawing.Size(449, 160);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(120, 213);
            // 
            // lbRecordName
            // 
            this.lbRecordName.AutoSize = true;
            this.lbRecordName.Location = new System.Drawing.Point(19, 97);
            this.lbRecordName.Name = "lbRecordName";
            this.lbRecordName.Size = new System.Drawing.Size(89, 20);
            this.lbRecordName.TabIndex = 192;
            this.lbRecordName.Text = "使用者名稱";
            this.lbRecordName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRecordNo
            // 
            this.lbRecordNo.AutoSize = true;
            this.lbRecordNo.Location = new System.Drawing.Point(19, 49);
            this.lbRecordNo.Name = "lbRecordNo";
            this.lbRecordNo.Size = new System.Drawing.Size(89, 20);
            this.lbRecordNo.TabIndex = 191;
            this.lbRecordNo.Text = "使用者編號";
            this.lbRecordNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboUserName
            // 
            this.cboUserName.FormattingEnabled = true;
            this.cboUserName.Location = new System.Drawing.Point(114, 93);
            this.cboUserName.Name = "cboUserName";
            this.cboUserName.Size = new System.Drawing.Size(303, 28);
            this.cboUserName.TabIndex = 196;
            this.cboUserName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegUserID_MouseDown);
            // 
            // cboEndUserID
            // 
            this.cboEndUserID.FormattingEnabled = true;
            this.cboEndUserID.Location = new System.Drawing.Point(289, 45);
            this.cboEndUserID.Name = "cboEndUserID";
            this.cboEndUserID.Size = new System.Drawing.Size(128, 28);
            this.cboEndUserID.TabIndex = 195;
            this.cboEndUserID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegUserID_MouseDown);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(251, 48);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(25, 20);
            this.Label2.TabIndex = 194;
            this.Label2.Text = "～";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboBegUserID
            // 
            this.cboBegUserID.FormattingEnabled = true;
            this.cboBegUserID.Location = new System.Drawing.Point(114, 45);
            this.cboBegUserID.Name = "cboBegUserID";
            this.cboBegUserID.Size = new System.Drawing.Size(128, 28);
            this.cboBegUserID.TabIndex = 193;
            this.cboBegUserID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegUserID_MouseDown);
            // 
            // txBegID
            // 
            this.txBegID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txBegID.Location = new System.Drawing.Point(114, 45);
            this.txBegID.Name = "txBegID";
            this.txBegID.Size = new System.Drawing.Size(110, 28);
            this.txBegID.TabIndex = 203;
            // 
            // txEndID
            // 
            this.txEndID.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txEndID.Location = new System.Drawing.Point(289, 45);
            this.txEndID.Name = "txEndID";
            this.txEndID.Size = new System.Drawing.Size(110, 28);
            this.txEndID.TabIndex = 204;
            // 
            // txName
            // 
            this.txName.Font = new System.Drawing.Font("微軟正黑體", 11.75F);
            this.txName.Location = new System.Drawing.Point(114, 93);
            this.txName.Name = "txName";
            this.txName.Size = new System.Drawing.Size(285, 28);
            this.txName.TabIndex = 205;
            // 
            // frmSYS110Query
            // 
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            base.ClientSize = new System.Drawing.Size(582, 213);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmSYS110Query";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "使用者資料搜尋";
            this.Load += new System.EventHandler(this.frmSYS110Query_Load);
            ((ISupportInitialize)base.PictureBox1).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
        #endregion
    }
}
