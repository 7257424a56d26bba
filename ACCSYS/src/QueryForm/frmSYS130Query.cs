/*
 * Implements a modal search dialog that collects a user ID range, a user name, a module ID range
 * and a module name. Each of the six combo boxes sends its MouseDown to one handler, which opens a
 * selection popup and writes the picked value into a text box at the same spot. The internal
 * properties return that trimmed text for the caller to read. Pressing OK sets DialogResult to OK,
 * and that event hook is attached only in the Load handler.
 */
using System;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCSYS.QueryForm
{
    public class frmSYS130Query : ACCBase.Query
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.ComboBox cboUserName;
        internal System.Windows.Forms.ComboBox cboEndUserID;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox cboBegUserID;
        internal System.Windows.Forms.Label lbRecordNo;
        internal System.Windows.Forms.Label lbRecordName;

        internal System.Windows.Forms.ComboBox cboModuleName;
        internal System.Windows.Forms.ComboBox cboEndModuleID;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox cboBegModuleID;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label4;

        /// <summary>
        /// Each text box shares its Location with a combo box and is narrower, so the combo's
        /// drop-down arrow stays visible beside it. The properties below read these boxes, not the
        /// combo boxes.
        /// </summary>
        private System.Windows.Forms.TextBox txmoduleName, txmoduleEndID, txmoduleBegID, txUserName, txUserEndID, txUserBegID;
        public frmSYS130Query()
        {
            this.InitializeComponent();
        }
        #region QueryBase成員
        /// <summary>
        /// All six properties trim their text box, so a field holding only spaces comes back as an
        /// empty string.
        /// </summary>
        internal string UserBegID
        {
            get { return this.txUserBegID.Text.Trim(); }
        }
        internal string UserEndID
        {
            get { return this.txUserEndID.Text.Trim(); }
        }
        internal string UserName1
        {
            get { return this.txUserName.Text.Trim(); }
        }

        internal string ModuleBegID
        {
            get { return this.txmoduleBegID.Text.Trim(); }
        }
        internal string ModuleEndID
        {
            get { return this.txmoduleEndID.Text.Trim(); }
        }
        internal string ModuleName1
        {
            get { return this.txmoduleName.Text.Trim(); }
        }


        #endregion

        /// <summary>
        /// All six combo boxes use this handler, so it passes the sender on without checking which
        /// one fired.
        /// </summary>
        private void cboBegUserID_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ShowSelectForm(sender);
        }
        // 顯示代號查詢視窗
        private void ShowSelectForm(object sender)
        {
            // 先設定視窗屬性
            ACCBase.popupForm.frmSelectData frmD = new ACCBase.popupForm.frmSelectData(((System.Windows.Forms.ComboBox)sender).Name.Substring(3), false, 0, false);
            // The popup is built from the combo box name minus its first three characters; for
            // example "cboBegUserID" becomes "BegUserID". It also gets this form as its parent
            // before the switch shows it.
            frmD.SetParentForm = this;
            try
            {
                // The switch matches the exact Name strings set in InitializeComponent, so
                // renaming a combo box there without changing its case here means a click does
                // nothing.
                switch (((System.Windows.Forms.ComboBox)sender).Name)
                {
                    //使用者
                    case "cboBegUserID":
                        frmD.OriDataID = this.txUserBegID.Text.Trim();
                        // A field changes only when the popup returns OK with a non-empty DataID;
                        // cancelling or returning an empty ID leaves the current text as it is.
                        if (frmD.ShowDialog() == System.Windows.Forms.DialogResult.OK && frmD.DataID != "")
                        {
                            this.txUserBegID.Text = frmD.DataID;
                            this.txUserBegID.Focus();
                        }
                        break;
                    case "cboEndUserID":
                        frmD.OriDataID = this.txUserEndID.Text.Trim();
                        if (frmD.ShowDialog() == System.Windows.Forms.DialogResult.OK && frmD.DataID != "")
                        {
                            this.txUserEndID.Text = frmD.DataID;
                            this.txUserEndID.Focus();
                        }
                        break;
                    case "cboUserName":
                        frmD.OriDataID = ""; //僅作為判斷用.無意義
                        if (frmD.ShowDialog() == System.Windows.Forms.DialogResult.OK && frmD.DataID != "")
                        {
                            // Name fields check DataID but store DataName, so a row picked with an
                            // empty name still clears the box.
                            this.txUserName.Text = frmD.DataName;
                            this.txUserName.Focus();
                        }
                        break;
                    //模組
                    case "cboBegModuleID":
                        frmD.OriDataID = this.txmoduleBegID.Text.Trim();
                        if (frmD.ShowDialog() == System.Windows.Forms.DialogResult.OK && frmD.DataID != "")
                        {
                            this.txmoduleBegID.Text = frmD.DataID;
                            this.txmoduleBegID.Focus();
                        }
                        break;
                    case "cboEndModuleID":
                        frmD.OriDataID = this.txmoduleEndID.Text.Trim();
                        if (frmD.ShowDialog() == System.Windows.Forms.DialogResult.OK && frmD.DataID != "")
                        {
                            this.txmoduleEndID.Text = frmD.DataID;
                            this.txmoduleEndID.Focus();
                        }
                        break;
                    case "cboModuleName":
                        frmD.OriDataID = "";
                        if (frmD.ShowDialog() == System.Windows.Forms.DialogResult.OK && frmD.DataID != "")
                        {
                            this.txmoduleName.Text = frmD.DataName;
                            this.txmoduleName.Focus();
                        }
                        break;
                }
            }
            catch (System.InvalidOperationException)
            {
                // Both catch blocks show a message box and return, leaving every text box as it
                // was.
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return;
            }
            catch (Exception EX)
            {
                IFMessage.Show(EX.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return;
            }
        }
        private void frmSYS130Query_Load(object sender, System.EventArgs e)
        {
            // OK closes the dialog only after Load has run, because this is the only place the
            // handler is subscribed.
            QueryOK_Click += this.butOK_Click;
            base.SetPopFormBanner(PictureBox1);
        }
        private void butOK_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult to a non-None value closes a form shown with ShowDialog and
            // returns OK to the caller.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only when disposing is true; the base class
            // releases the rest.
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
        /// Changes the position and size of the inherited buttons, banner and group box, and sets
        /// each text box's TabIndex above the combo boxes it covers.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboUserName = new System.Windows.Forms.ComboBox();
            this.cboEndUserID = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.cboBegUserID = new System.Windows.Forms.ComboBox();
            this.lbRecordNo = new System.Windows.Forms.Label();
            this.lbRecordName = new System.Windows.Forms.Label();
            this.cboModuleName = new System.Windows.Forms.ComboBox();
            this.cboEndModuleID = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboBegModuleID = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txUserBegID = new System.Windows.Forms.TextBox();
            this.txUserEndID = new System.Windows.Forms.TextBox();
            this.txUserName = new System.Windows.Forms.TextBox();
            this.txmoduleBegID = new System.Windows.Forms.TextBox();
            this.txmoduleEndID = new System.Windows.Forms.TextBox();
            this.txmoduleName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.Location = new System.Drawing.Point(471, 269);
            this.butCancel.Size = new System.Drawing.Size(110, 30);
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butOK.Location = new System.Drawing.Point(353, 269);
            this.butOK.Size = new System.Drawing.Size(110, 30);
            // 
            // PictureBox1
            // 
            this.PictureBox1.Size = new System.Drawing.Size(120, 308);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.txmoduleName);
            this.GroupBox1.Controls.Add(this.txmoduleEndID);
            this.GroupBox1.Controls.Add(this.txmoduleBegID);
            this.GroupBox1.Controls.Add(this.txUserName);
            this.GroupBox1.Controls.Add(this.txUserEndID);
            this.GroupBox1.Controls.Add(this.txUserBegID);
            this.GroupBox1.Controls.Add(this.cboModuleName);
            this.GroupBox1.Controls.Add(this.cboEndModuleID);
            this.GroupBox1.Controls.Add(this.label1);
            this.GroupBox1.Controls.Add(this.cboBegModuleID);
            this.GroupBox1.Controls.Add(this.label3);
            this.GroupBox1.Controls.Add(this.label4);
            this.GroupBox1.Controls.Add(this.cboUserName);
            this.GroupBox1.Controls.Add(this.cboEndUserID);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.cboBegUserID);
            this.GroupBox1.Controls.Add(this.lbRecordNo);
            this.GroupBox1.Controls.Add(this.lbRecordName);
            this.GroupBox1.Location = new System.Drawing.Point(129, 7);
            this.GroupBox1.Size = new System.Drawing.Size(452, 256);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(120, 308);
            // 
            // cboUserName
            // 
            this.cboUserName.FormattingEnabled = true;
            this.cboUserName.Location = new System.Drawing.Point(114, 94);
            this.cboUserName.Name = "cboUserName";
            this.cboUserName.Size = new System.Drawing.Size(303, 28);
            this.cboUserName.TabIndex = 202;
            this.cboUserName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegUserID_MouseDown);
            // 
            // cboEndUserID
            // 
            this.cboEndUserID.FormattingEnabled = true;
            this.cboEndUserID.Location = new System.Drawing.Point(289, 46);
            this.cboEndUserID.Name = "cboEndUserID";
            this.cboEndUserID.Size = new System.Drawing.Size(128, 28);
            this.cboEndUserID.TabIndex = 201;
            this.cboEndUserID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegUserID_MouseDown);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(251, 49);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(25, 20);
            this.Label2.TabIndex = 200;
            this.Label2.Text = "～";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboBegUserID
            // 
            this.cboBegUserID.FormattingEnabled = true;
            this.cboBegUserID.Location = new System.Drawing.Point(114, 46);
            this.cboBegUserID.Name = "cboBegUserID";
            this.cboBegUserID.Size = new System.Drawing.Size(128, 28);
            this.cboBegUserID.TabIndex = 199;
            this.cboBegUserID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegUserID_MouseDown);
            // 
            // lbRecordNo
            // 
            this.lbRecordNo.AutoSize = true;
            this.lbRecordNo.Location = new System.Drawing.Point(19, 50);
            this.lbRecordNo.Name = "lbRecordNo";
            this.lbRecordNo.Size = new System.Drawing.Size(89, 20);
            this.lbRecordNo.TabIndex = 197;
            this.lbRecordNo.Text = "使用者編號";
            this.lbRecordNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRecordName
            // 
            this.lbRecordName.AutoSize = true;
            this.lbRecordName.Location = new System.Drawing.Point(19, 98);
            this.lbRecordName.Name = "lbRecordName";
            this.lbRecordName.Size = new System.Drawing.Size(89, 20);
            this.lbRecordName.TabIndex = 198;
            this.lbRecordName.Text = "使用者名稱";
            this.lbRecordName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboModuleName
            // 
            this.cboModuleName.FormattingEnabled = true;
            this.cboModuleName.Location = new System.Drawing.Point(114, 189);
            this.cboModuleName.Name = "cboModuleName";
            this.cboModuleName.Size = new System.Drawing.Size(303, 28);
            this.cboModuleName.TabIndex = 211;
            this.cboModuleName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegUserID_MouseDown);
            // 
            // cboEndModuleID
            // 
            this.cboEndModuleID.FormattingEnabled = true;
            this.cboEndModuleID.Location = new System.Drawing.Point(289, 142);
            this.cboEndModuleID.Name = "cboEndModuleID";
            this.cboEndModuleID.Size = new System.Drawing.Size(128, 28);
            this.cboEndModuleID.TabIndex = 210;
            this.cboEndModuleID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegUserID_MouseDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(252, 143);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 20);
            this.label1.TabIndex = 209;
            this.label1.Text = "～";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboBegModuleID
            // 
            this.cboBegModuleID.FormattingEnabled = true;
            this.cboBegModuleID.Location = new System.Drawing.Point(114, 142);
            this.cboBegModuleID.Name = "cboBegModuleID";
            this.cboBegModuleID.Size = new System.Drawing.Size(128, 28);
            this.cboBegModuleID.TabIndex = 208;
            this.cboBegModuleID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboBegUserID_MouseDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 20);
            this.label3.TabIndex = 206;
            this.label3.Text = "模組代號";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 194);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 20);
            this.label4.TabIndex = 207;
            this.label4.Text = "模組名稱";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txUserBegID
            // 
            this.txUserBegID.Location = new System.Drawing.Point(114, 46);
            this.txUserBegID.Name = "txUserBegID";
            this.txUserBegID.Size = new System.Drawing.Size(110, 29);
            this.txUserBegID.TabIndex = 212;
            // 
            // txUserEndID
            // 
            this.txUserEndID.Location = new System.Drawing.Point(289, 46);
            this.txUserEndID.Name = "txUserEndID";
            this.txUserEndID.Size = new System.Drawing.Size(110, 29);
            this.txUserEndID.TabIndex = 213;
            // 
            // txUserName
            // 
            this.txUserName.Location = new System.Drawing.Point(114, 94);
            this.txUserName.Name = "txUserName";
            this.txUserName.Size = new System.Drawing.Size(285, 29);
            this.txUserName.TabIndex = 214;
            // 
            // txmoduleBegID
            // 
            this.txmoduleBegID.Location = new System.Drawing.Point(114, 142);
            this.txmoduleBegID.Name = "txmoduleBegID";
            this.txmoduleBegID.Size = new System.Drawing.Size(110, 29);
            this.txmoduleBegID.TabIndex = 215;
            // 
            // txmoduleEndID
            // 
            this.txmoduleEndID.Location = new System.Drawing.Point(289, 142);
            this.txmoduleEndID.Name = "txmoduleEndID";
            this.txmoduleEndID.Size = new System.Drawing.Size(110, 29);
            this.txmoduleEndID.TabIndex = 216;
            // 
            // txmoduleName
            // 
            this.txmoduleName.Location = new System.Drawing.Point(114, 189);
            this.txmoduleName.Name = "txmoduleName";
            this.txmoduleName.Size = new System.Drawing.Size(285, 29);
            this.txmoduleName.TabIndex = 217;
            // 
            // frmSYS130Query
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(591, 308);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSYS130Query";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "使用者權限搜尋";
            this.Load += new System.EventHandler(this.frmSYS130Query_Load);
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
