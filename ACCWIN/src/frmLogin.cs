/*
 * Authenticates a user against the local SQLite accounting database before the rest of the
 * application runs, and offers two side paths: rebuilding the database after an optional backup,
 * and resetting the admin password through a remote license service that mails a temporary code.
 * Load prepares the database file and reads the company name and register code. The login button
 * then runs a license expiry check, user validation, registration of the license info, a schema
 * upgrade and an optional admin reset, and finally sets DialogResult to OK. The currenttype mode
 * drives SetControlEnable, which decides which inputs are editable and, through NotCanClose,
 * whether FormClosing is cancelled. tempPassword and isResetAdmin carry the result of the
 * asynchronous reset request into the next login attempt.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Security.Policy;
using System.Globalization;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Data.SQLite;
using ACCDBAccess;
using ACCDAL;
using DBBackup;
using ACCPub.VOU;
using ACCBase;
using com.jalroNex.IFComponents.IFMessageBox;
using ProcessDAL = ACCDAL.ProcessDAL;

using EduLicenseManager;

namespace ACCWIN {
    /// <summary>
    /// 登入介面 FORM
    /// </summary>
    /// <remarks>與其他FORM不同的是此FORM不繼承BASEFORM而是自行寫一個NONFORMBASE</remarks>
    public class frmLogin : NonFormBase {
        protected internal PictureBox pictureBox4;
        /// <summary>
        /// Used in Load to create the database file and append seed data when the file is missing;
        /// CheckSySVersion creates its own SQLHelper instead of using this one.
        /// </summary>
        SQLHelper  sqlHelper
            = new SQLHelper();

        /// <summary>
        /// Load points its connection string at the database directory, and must do so before the
        /// GetSetParameter reads that follow; LoginDataBaseCheck works through a separate local
        /// DataObject.
        /// </summary>
        ProcessDAL.DataObject objDataObject = new ProcessDAL.DataObject();
        ACCDAL.Utility objUtility = new ACCDAL.Utility();
        ProcessDAL.MasterDatabaseManager objMasterDatabaseManager
            = new ProcessDAL.MasterDatabaseManager();
        /// <summary>
        /// BackupDB relies on this instance for ShowWaitToBackup, IsFileOpen and IsFileLocked;
        /// LoginDataBaseCheck declares a local variable of the same name that hides it there.
        /// </summary>
        DBBase objDB = new DBBase();


        /// <summary>
        /// Filled only when the typed password hash matches the stored one, and then handed to
        /// SetPrincipal.
        /// </summary>
        private string _currUserID;
        /// <summary>
        /// Mode read by SetControlEnable; every handler sets it first and then calls
        /// SetControlEnable so the controls and the closing rule follow the new mode.
        /// </summary>
        private frmType currenttype;
        private DataSet dsDBList;
        private BindingManagerBase bm;
        private WaitForm frmWaitForm;
        internal static bool CloseMe = false;
        /// <summary>
        /// Load subscribes to its ResetPasswordCompleted event, and btnResetPassword_LinkClicked
        /// starts the asynchronous request that raises that event.
        /// </summary>
        readonly EduLicenseProviderProxy _proxy
            = new EduLicenseProviderProxy();
        /// <summary>
        /// Sent as the first argument of ResetPasswordAsync, together with the company name and
        /// register code read in Load.
        /// </summary>
        private static string prodCode = "QA4ED";
        /// <summary>
        /// A new instance is created for each reset request and shown modally on waitth. The
        /// completion handler closes it, and its CallBack event is routed to thStop.
        /// </summary>
        WaitForResponse waitfrm;
        Thread th;
        Thread waitth;

        /// <summary>
        /// Stays empty until the reset link stores a 10-character code here. While it is non-empty,
        /// LoginValidated accepts only this code and skips the stored password hash.
        /// </summary>
        private string tempPassword = string.Empty;

        //註冊碼
        private string RegisterCode = string.Empty;

        //公司名稱
        private string companyName  = string.Empty;

        //軟體授權到期日
        private DateTime ExpiredDate = DateTime.MinValue;

        /// <summary>
        /// Set in Load: true when CheckAdmin returns without its role demand throwing, false
        /// otherwise.
        /// </summary>
        bool isAdmin = false;
        /// <summary>
        /// Set once a reset request has been sent; the next successful login then also calls
        /// UserAuth.ResetAdmin, and login stops if that call fails.
        /// </summary>
        bool isResetAdmin = false;

        /// <summary>
        /// True only in Login mode; thStop reads it to decide whether a wait-form callback may end
        /// the dialog with OK.
        /// </summary>
        bool blnCanClose = false;
        /// <summary>
        /// Copied into FormClosing's Cancel, so the form refuses to close while it is in ResetAdmin
        /// or CreateDB mode.
        /// </summary>
        bool NotCanClose = false;

        /// <summary>
        /// A single rebuild dialog reused on every click; BackupDB writes the final backup path
        /// back into its txtBackupPath box.
        /// </summary>
        frmResetDB frm = new frmResetDB();

        /// <summary>
        /// Values are implicit: Login is 0, ResetAdmin is 1 and CreateDB is 2. SetControlEnable
        /// treats CreateDB through its default branch.
        /// </summary>
        enum frmType {
            Login = 0,
            ResetAdmin,
            CreateDB
        };

        /// <summary>
        /// Only builds the controls; all database and license work waits for the Load event.
        /// </summary>
        public frmLogin() {
            InitializeComponent();
        }

        #region InitializeComponent
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Label lblFindPwd;
        private System.Windows.Forms.Button butlogin;
        internal System.Windows.Forms.Button butCancel;
        internal System.Windows.Forms.ComboBox cboDBList;
        internal System.Windows.Forms.TextBox txPasswordCode;
        internal System.Windows.Forms.TextBox txUserID;
        private System.Windows.Forms.Label lbPwdRemind;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox1;

        private System.ComponentModel.IContainer components;
        private Panel Panel3;
        private Panel Panel2;
        private Button btnResetDB;
        private LinkLabel btnResetPassword;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //NOTE: 以下為Windows Form 設計員的初始設定
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.Panel1 = new System.Windows.Forms.Panel();
            this.btnResetDB = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.btnResetPassword = new System.Windows.Forms.LinkLabel();
            this.lblFindPwd = new System.Windows.Forms.Label();
            this.lbPwdRemind = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txPasswordCode = new System.Windows.Forms.TextBox();
            this.txUserID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cboDBList = new System.Windows.Forms.ComboBox();
            this.butCancel = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.butlogin = new System.Windows.Forms.Button();
            this.Panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.Panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.Panel1.Controls.Add(this.btnResetDB);
            this.Panel1.Controls.Add(this.groupBox1);
            this.Panel1.Controls.Add(this.butCancel);
            this.Panel1.Controls.Add(this.pictureBox4);
            this.Panel1.Controls.Add(this.butlogin);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(624, 262);
            this.Panel1.TabIndex = 6;
            // 
            // btnResetDB
            // 
            this.btnResetDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResetDB.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnResetDB.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnResetDB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnResetDB.Location = new System.Drawing.Point(127, 225);
            this.btnResetDB.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnResetDB.Name = "btnResetDB";
            this.btnResetDB.Size = new System.Drawing.Size(127, 30);
            this.btnResetDB.TabIndex = 238;
            this.btnResetDB.Text = "重建資料庫";
            this.btnResetDB.UseVisualStyleBackColor = true;
            this.btnResetDB.Click += new System.EventHandler(this.btnResetDB_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.Panel2);
            this.groupBox1.Controls.Add(this.Panel3);
            this.groupBox1.Location = new System.Drawing.Point(127, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(489, 215);
            this.groupBox1.TabIndex = 237;
            this.groupBox1.TabStop = false;
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.btnResetPassword);
            this.Panel2.Controls.Add(this.lblFindPwd);
            this.Panel2.Controls.Add(this.lbPwdRemind);
            this.Panel2.Controls.Add(this.label3);
            this.Panel2.Controls.Add(this.txPasswordCode);
            this.Panel2.Controls.Add(this.txUserID);
            this.Panel2.Controls.Add(this.label4);
            this.Panel2.Controls.Add(this.pictureBox1);
            this.Panel2.Location = new System.Drawing.Point(3, 83);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(483, 126);
            this.Panel2.TabIndex = 0;
            // 
            // btnResetPassword
            // 
            this.btnResetPassword.AutoSize = true;
            this.btnResetPassword.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnResetPassword.Location = new System.Drawing.Point(105, 76);
            this.btnResetPassword.Name = "btnResetPassword";
            this.btnResetPassword.Size = new System.Drawing.Size(129, 20);
            this.btnResetPassword.TabIndex = 238;
            this.btnResetPassword.TabStop = true;
            this.btnResetPassword.Text = "重設 admin 密碼";
            this.btnResetPassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnResetPassword_LinkClicked);
            // 
            // lblFindPwd
            // 
            this.lblFindPwd.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblFindPwd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFindPwd.Location = new System.Drawing.Point(105, 101);
            this.lblFindPwd.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFindPwd.Name = "lblFindPwd";
            this.lblFindPwd.Size = new System.Drawing.Size(81, 20);
            this.lblFindPwd.TabIndex = 0;
            this.lblFindPwd.Text = "密碼提示:";
            // 
            // lbPwdRemind
            // 
            this.lbPwdRemind.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbPwdRemind.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPwdRemind.Location = new System.Drawing.Point(191, 101);
            this.lbPwdRemind.Name = "lbPwdRemind";
            this.lbPwdRemind.Size = new System.Drawing.Size(174, 19);
            this.lbPwdRemind.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Location = new System.Drawing.Point(16, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 26);
            this.label3.TabIndex = 235;
            this.label3.Text = "帳        號:";
            // 
            // txPasswordCode
            // 
            this.txPasswordCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txPasswordCode.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txPasswordCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txPasswordCode.Location = new System.Drawing.Point(109, 45);
            this.txPasswordCode.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txPasswordCode.MaxLength = 20;
            this.txPasswordCode.Name = "txPasswordCode";
            this.txPasswordCode.PasswordChar = '*';
            this.txPasswordCode.Size = new System.Drawing.Size(336, 29);
            this.txPasswordCode.TabIndex = 1;
            this.txPasswordCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txUserID_KeyDown);
            this.txPasswordCode.Leave += new System.EventHandler(this.txUserID_Leave);
            // 
            // txUserID
            // 
            this.txUserID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txUserID.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txUserID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txUserID.Location = new System.Drawing.Point(109, 0);
            this.txUserID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txUserID.MaxLength = 20;
            this.txUserID.Name = "txUserID";
            this.txUserID.Size = new System.Drawing.Size(336, 29);
            this.txUserID.TabIndex = 0;
            this.txUserID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txUserID_KeyDown);
            this.txUserID.Leave += new System.EventHandler(this.txUserID_Leave);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Location = new System.Drawing.Point(16, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 26);
            this.label4.TabIndex = 236;
            this.label4.Text = "密        碼:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.Image = global::ACCWIN.Properties.Resources.eye_01;
            this.pictureBox1.Location = new System.Drawing.Point(449, 50);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 237;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // Panel3
            // 
            this.Panel3.Controls.Add(this.label2);
            this.Panel3.Controls.Add(this.cboDBList);
            this.Panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel3.Location = new System.Drawing.Point(3, 18);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(483, 64);
            this.Panel3.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(16, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 26);
            this.label2.TabIndex = 234;
            this.label2.Text = "公司名稱:";
            // 
            // cboDBList
            // 
            this.cboDBList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDBList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDBList.DropDownWidth = 126;
            this.cboDBList.Font = new System.Drawing.Font("微軟正黑體", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cboDBList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboDBList.FormattingEnabled = true;
            this.cboDBList.Location = new System.Drawing.Point(109, 19);
            this.cboDBList.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cboDBList.Name = "cboDBList";
            this.cboDBList.Size = new System.Drawing.Size(316, 30);
            this.cboDBList.TabIndex = 2;
            this.cboDBList.Leave += new System.EventHandler(this.txUserID_Leave);
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.butCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.butCancel.Location = new System.Drawing.Point(506, 225);
            this.butCancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(110, 30);
            this.butCancel.TabIndex = 4;
            this.butCancel.Text = "取消";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(0, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(120, 262);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 233;
            this.pictureBox4.TabStop = false;
            // 
            // butlogin
            // 
            this.butlogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butlogin.BackColor = System.Drawing.Color.WhiteSmoke;
            this.butlogin.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.butlogin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.butlogin.Location = new System.Drawing.Point(385, 225);
            this.butlogin.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.butlogin.Name = "butlogin";
            this.butlogin.Size = new System.Drawing.Size(110, 30);
            this.butlogin.TabIndex = 3;
            this.butlogin.Text = "登入";
            this.butlogin.UseVisualStyleBackColor = true;
            this.butlogin.Click += new System.EventHandler(this.butlogin_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.butlogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(624, 262);
            this.Controls.Add(this.Panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLogin";
            this.ShowInTaskbar = true;
            this.Text = "DorneVex 會計總帳教育版 4.0 登入";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLogin_FormClosing);
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.Panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.Panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion InitializeComponent

        #region private void ShowFrm()
        /// <summary>
        /// Runs on waitth. ShowDialog blocks that worker thread until waitfrm is closed, so the UI
        /// thread can keep serving the proxy callback meanwhile.
        /// </summary>
        private void ShowFrm() {
            this.waitfrm.ShowDialog();

        }
        #endregion private void ShowFrm()

        #region private void ShowWaitForm()
        /// <summary>
        /// Shows the wait form.
        /// </summary>
        private void ShowWaitForm()
        {
            try
            {
                WaitForm waitForm = new WaitForm();
                // CloseTH is subscribed here because it can be called from a non-UI thread; it
                // marshals itself back onto the form's thread.
                waitForm.thClose += new WaitForm.thCloseEventHandler(CloseTH);
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return;
            }

        }
        #endregion ShowWaitForm

        #region private void SetControlEnable()
        /// <summary>
        /// In Login mode every input is editable and closing is allowed. ResetAdmin locks the user
        /// ID, because it is forced to "admin", but keeps the password box open for the mailed
        /// code. CreateDB locks everything while the rebuild dialog is shown. ResetAdmin leaves
        /// btnResetPassword's Enabled state unchanged, and Login turns it back on.
        /// </summary>
        private void SetControlEnable() {
            switch (this.currenttype) {
                case frmType.Login: {
                        this.blnCanClose = true;
                        this.NotCanClose = false;

                        this.txUserID.ReadOnly = false;
                        this.txPasswordCode.ReadOnly = false;
                        this.butlogin.Enabled = true;
                        this.btnResetDB.Enabled = true;
                        this.btnResetPassword.Enabled = true;
                        break;
                    }
                case frmType.ResetAdmin: {
                        this.blnCanClose = false;
                        this.NotCanClose = true;

                        this.txUserID.ReadOnly = true;
                        this.txPasswordCode.ReadOnly = false;
                        this.butlogin.Enabled = false;
                        this.btnResetDB.Enabled = false;
                        break;
                    }
                default: {
                        this.blnCanClose = false;
                        this.NotCanClose = true;

                        this.txUserID.ReadOnly = true;
                        this.txPasswordCode.ReadOnly = true;
                        this.butlogin.Enabled = false;
                        this.btnResetDB.Enabled = false;
                        this.btnResetPassword.Enabled = false;
                        break;
                    }
            }
        }
        #endregion private void SetControlEnable()

        #region public static void CheckAdmin()
        /// <summary>
        /// The empty body is intentional. The declarative PrincipalPermission demand runs when the
        /// method is called and throws if the current thread principal is not in the Administrators
        /// role, which Load turns into isAdmin.
        /// </summary>
        [PrincipalPermission(SecurityAction.Demand, Role = @"Administrators")]
        public static void CheckAdmin()
        { }
        #endregion public static void CheckAdmin()

        #region private void CloseTH()
        /// <summary>
        /// Closes the TH.
        /// </summary>
        private delegate void CloseWaitForm();
        /// <summary>
        /// When called off the UI thread, it re-invokes itself synchronously through Invoke. On the
        /// UI thread it brings the form to the front and puts the caret in the user ID box.
        /// </summary>
        private void CloseTH()
        {
            if (this.InvokeRequired)
            {
                CloseWaitForm myDelegate = new CloseWaitForm(CloseTH);
                this.Invoke(myDelegate);
            }
            else
            {
                this.Activate();
                txUserID.Focus();
            }
        }
        #endregion CloseTH

        #region private void frmLogin_Load(object sender, System.EventArgs e)
        /// <summary>
        /// Handles the Load event of the frmLogin control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmLogin_Load(object sender, System.EventArgs e) {
            // Sets up the database file, reads the license parameters, wires the reset callback
            // and hides the company selector. It runs once per form instance, so the proxy event
            // is subscribed only once.
            this.SetPopFormBanner(pictureBox4);
            string directoryName
                = this.objMasterDatabaseManager.DataBasePath;
            objDataObject.SetConnectionString(directoryName);
            string DataBasePath = Path.Combine(directoryName, "jalroNexAcc4.HDB");
            // On first run there is no database file yet: it is created, and seed data is appended
            // from the configured source file before any parameter is read.
            if (!File.Exists(DataBasePath)) {
                sqlHelper.CreateDataBase(DataBasePath);
                sqlHelper.AppendData(ACCDAL.Config.GDataSourceFileNameB);
            }

            //公司名稱
            this.companyName
                = this.objDataObject.GetSetParameter("comCompanyName");

            //產品註冊碼
            this.RegisterCode
                = this.objDataObject.GetSetParameter("comRegisterCode");

            // Subscribed before any reset can be requested, because the link that starts a request
            // only becomes usable after Load.
            _proxy.ResetPasswordCompleted += new ResetPasswordCompletedEventHandler(_proxy_ResetPasswordCompleted);

            try {
                // Any exception from the role demand means the user is not an administrator; the
                // exception itself is discarded.
                CheckAdmin();
                isAdmin = true;
            } catch (Exception) {
                isAdmin = false;
            }

            this.Icon = ACCWIN.Properties.Resources.icon4;

            //開啟讀取畫面
            th = new Thread(ShowWaitForm);
            // Starts ShowWaitForm on a background thread so Load continues without waiting for it.
            th.Start();

            //設定忘了密碼區為不顯示
            lblFindPwd.Visible = false;
            // The password hint stays hidden until LoginValidated finds a wrong password for a
            // user who has a stored hint.
            lbPwdRemind.Visible = false;

            // Moves the credential panel up to where the company panel was, then disposes that
            // panel and the combo box, so this form never offers a database choice.
            this.Panel2.Location = new Point(3, 64);
            this.Panel3.Dispose();
            this.label2.Dispose();
            this.cboDBList.Dispose();
            // Blocks the UI thread for one second before the form is first shown.
            System.Threading.Thread.Sleep(1000);
        }
        #endregion private void frmLogin_Load(object sender, System.EventArgs e)

        #region _proxy_ResetPasswordCompleted
        /// <summary>
        /// Each branch closes waitfrm before showing its message, so the message box is not hidden
        /// behind the modal wait dialog. Whatever the outcome, the form returns to Login mode.
        /// </summary>
        private void _proxy_ResetPasswordCompleted(object sender, ResetPasswordCompletedEventArgs e) {
            if (e.Error != null) {
                waitfrm.CloseFrm();
                IFMessage.Show(e.Error.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            } else {
                if (e.Result == true) {
                    waitfrm.CloseFrm();
                    IFMessage.Show("臨時密碼(驗證碼)已寄送至您的授權信箱。\r\n\r\n臨時密碼(驗證碼)當次有效，請勿關閉登入畫面。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    // The password box is cleared so the user types the mailed temporary code,
                    // which LoginValidated compares against tempPassword.
                    this.txPasswordCode.Text = string.Empty;
                    this.txPasswordCode.Focus();
                } else {
                    waitfrm.CloseFrm();
                    IFMessage.Show("重設admin密碼錯誤", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }

            currenttype = frmType.Login;
            SetControlEnable();
        }
        #endregion

        #region butlogin_Click(object sender, System.EventArgs e)
        /// <summary>
        /// Handles the Click event of the butlogin control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butlogin_Click(object sender, System.EventArgs e) {
            // An empty field only receives focus; no message is shown and no database call is
            // made.
            if (txUserID.Text == "") {
                txUserID.Focus();
                return;
            }
            if (txPasswordCode.Text == "") {
                txPasswordCode.Focus();
                return;
            }
            LoginDataBaseCheck();
        }
        #endregion butlogin_Click(object sender, System.EventArgs e)

        #region private void LoginDataBaseCheck()
        /// <summary>
        /// 登入系統前的確認資料庫基本資料存在
        /// </summary>
        private void LoginDataBaseCheck() {
            // Order matters: license expiry check, credential check, license registration, schema
            // upgrade, optional admin reset, then close with OK. Each step that fails returns
            // early and leaves the form open for another try.
            ProcessDAL.DataObject objDB = new ACCDAL.ProcessDAL.DataObject();

            ProcessDAL.MasterDatabaseManager objMB = new ACCDAL.ProcessDAL.MasterDatabaseManager();
            try {
                ProcessDAL.SY150 temp = new ACCDAL.ProcessDAL.SY150();

                DorneVex.ACC.Components.DorneVexReg reg
                    = new DorneVex.ACC.Components.DorneVexReg(2);

                // The block below runs only when CheckResult is not 1; when it is 1, the process
                // and expiry checks are skipped and login goes straight to credential validation.
                if (reg.CheckResult != 1) {
                    Process cur = Process.GetCurrentProcess();
                    string fileName = cur.MainModule.FileName;
                    Process[] list
                        = System.Diagnostics.Process
                        .GetProcessesByName(
                        cur.ProcessName);

                    // Counts running processes whose main module has the same path as this one.
                    // The current process is one of them, so a count above 1 means another copy of
                    // the same executable is running.
                    int i = 0;
                    for (int j = 0; j < list.Length; j++) {
                        if (list[j].MainModule.FileName == fileName) {
                            i++;
                        }
                    }
                    if (i > 1) {
                        IFMessage.Show("應用程式已開啟", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                        return;
                    } else {
                        try {
                            string qAccStart = objDB.GetSetParameter
                                ("accStart");
                            string qAccMon = objDB.GetSetParameter
                                ("accMon").PadLeft(2, '0');
                            // The expiry is derived from the accounting start year and month: the
                            // first of that month, plus three years, minus one day. For example,
                            // year Y and month "4" (padded to "04") give the day before the first
                            // of month 4 in year Y+3.
                            int intUserAccEffienctYear
                                = int.Parse(qAccStart);
                            int intUserAccEffienctMont
                                = int.Parse(qAccMon);
                            DateTime dtStartDate= new DateTime(
                                    intUserAccEffienctYear,
                                    intUserAccEffienctMont,
                                    1);
                            DateTime dtEndDate= dtStartDate.AddYears(3);
                            DateTime expriedDate=
                                dtEndDate.AddDays(-1);

                            // The stored value must equal, as a string, the encryption of the
                            // computed expiry date's ToString text; if it does not, the login is
                            // refused with message #1.
                            string encryptExpiredDate
                                = ProcessDAL.Crypto.EncryptText(
                                expriedDate.ToString());

                            if (!string.IsNullOrEmpty(objDB.GetSetParameter(
                                "comExpiredDate"))) {
                                string strExpiredDate
                                    = ProcessDAL.Crypto.DecryptText(
                                    objDB.GetSetParameter("comExpiredDate"));
                                if (strExpiredDate != null &&
                                    strExpiredDate != string.Empty) {
                                    if (objDB.GetSetParameter("comExpiredDate")
                                        != encryptExpiredDate) {
                                        IFMessage.Show("您授權已失效!請重新索取授權金鑰#1", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                        return;
                                    }
                                    // Formats the expiry as yyyyMMdd, keeps the six characters
                                    // from index 2 and parses them as hexadecimal. For example,
                                    // the digits 123456 become 0x123456, which is 1193046; that
                                    // number is passed to SetIsTrail.
                                    int skey = Convert.ToInt32(Convert.ToDateTime(
                                        strExpiredDate).
                                        ToString("yyyyMMdd",
                                        CultureInfo
                                        .InvariantCulture).Substring(2, 6),
                                        16);

                                    reg.CompanyName = this.companyName;
                                    reg.SetIsTrail(skey);

                                    // Stored in FormBase statics so that forms opened after login
                                    // can read the accounting period and the expiry.
                                    FormBase._accMon = qAccMon;
                                    FormBase._accStart = qAccStart;
                                    FormBase._EndValiedDate = strExpiredDate;
                                } else {
                                    IFMessage.Show("您授權已失效!請重新索取授權金鑰#2", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                    return;
                                }
                            } else {
                                IFMessage.Show(
                                "您授權已失效!請重新索取授權金鑰#3", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                                return;
                            }
                        } catch (Exception) {

                        }
                    }
                }

                // A failed credential check has already shown its own message, so this method just
                // stops.
                if (!LoginValidated()) {
                    return;
                }

                // Registration info is published only after the user is validated and before the
                // schema check.
                ACCDAL.ProcessDAL.DataObject.SetRegInfo(reg);

                // When the schema is older than the program and cannot be upgraded, login stops
                // here.
                if (!CheckSySVersion()) {
                    return;
                }

                if (this.isResetAdmin) {
                    if (!new ProcessDAL.UserAuth()
                        .ResetAdmin()) {
                        IFMessage.Show("重設管理密碼失敗!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                        return;
                    }
                }
                
                // Setting DialogResult closes the modal form. FormClosing allows this because the
                // form is in Login mode at this point.
                LoginCloseWindow();
            } catch (SQLiteException sqlLite) {
                // SQLite errors and all other errors are shown the same way, and the form stays
                // open in every case.
                IFMessage.Show(sqlLite.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            } catch (Exception ex) {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
        #endregion private void LoginDataBaseCheck()

        #region private bool LoginValidated()
        /// <summary>
        /// Boolean, 登入人員身份認證
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is valid user]; otherwise, <c>false</c>.
        /// </returns>
        private bool LoginValidated() {
            // Returns true only in the temporary-code branch or when the stored hash matches.
            // Every other branch shows a message and adjusts the hint labels.
            bool blnIsValidUser = false;

            DataSet ds = new DataSet();
            string accountId
                = this.txUserID.Text.Trim();
            string password
                = this.txPasswordCode.Text.Trim();

            // The user lookup runs even when a temporary code is pending, although that branch
            // never reads its result.
            ds = new ProcessDAL.UserAuth()
                .LoginValidated(accountId, password);

            ProcessDAL.WinAppHelper winAppHelper
                = new ProcessDAL.WinAppHelper();
            // The typed text is trimmed and upper-cased before comparison. Because the code
            // alphabet has only digits and capital letters, a lowercase entry still matches. This
            // branch returns true without looking at the user row or setting the principal.
            if (!string.IsNullOrEmpty(this.tempPassword)) {
                if (this.txPasswordCode.Text.ToUpper().Trim()
                    == this.tempPassword) {
                    blnIsValidUser
                    = true;
                }
                else {
                    IFMessage.Show("臨時密碼錯誤!",
                        "身份驗證失敗",
                        IFMessageBoxButtons.OK,
                        IFMessageBoxIcon.Information);
                }
            } else if (ds.Tables["User"].Rows.Count > 0) {
                // A user flagged as having left is refused before the password is checked.
                if (Convert.ToBoolean(
                    ds.Tables["User"].Rows[0]["IsQuit"])) {
                    IFMessage.Show("使用者已離職，無法登入!",
                        "身份驗證失敗",
                        IFMessageBoxButtons.OK,
                        IFMessageBoxIcon.Information);
                    lblFindPwd.Visible = false;
                    lbPwdRemind.Visible = false;

                }else if (Convert.ToBoolean(
                    ds.Tables["User"].Rows[0]["IsAdmin"]) &&
                    !string.IsNullOrEmpty(
                        ds.Tables["User"].Rows[0]["LoginName"].ToString()) &&
                        accountId != ds.Tables["User"].Rows[0]["LoginName"].ToString() &&
                        accountId != ds.Tables["User"].Rows[0]["LoginName"].ToString()) {
                    IFMessage.Show("使用者帳號無效！",
                        "身份驗證失敗", IFMessageBoxButtons.OK,
                        IFMessageBoxIcon.Information);
                    lblFindPwd.Visible = false;
                    lbPwdRemind.Visible = false;
                } else if (ds.Tables["User"].Rows[0]
                    .Field<string>("PasswordCode") !=
                    ProcessDAL.Crypto.GetHashValue(password)) {
                    IFMessage.Show("使用者密碼錯誤!",
                        "身份驗證失敗",
                        IFMessageBoxButtons.OK,
                        IFMessageBoxIcon.Information);
                    // Column index 2 of the user row is shown as the password hint, but only when
                    // it is not blank.
                    if (ds.Tables["User"].Rows[0][2].ToString().Trim() != "") {
                        lblFindPwd.Visible = true;
                        lbPwdRemind.Visible = true;
                        lbPwdRemind.Text = ds.Tables["User"].Rows[0][2].ToString();
                    } else {
                        lblFindPwd.Visible = false;
                        lbPwdRemind.Visible = false;
                    }
                } else {
                    // The user ID comes from the matched row, not from the typed text, and is set
                    // as the thread principal for the session.
                    this._currUserID = ds.Tables["User"]
                        .Rows[0].Field<string>("UserID");
                    winAppHelper.SetPrincipal(this._currUserID);
                    blnIsValidUser = true;
                }
            } else {
                IFMessage.Show("使用者帳號錯誤!",
                    "身份驗證失敗",
                    IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                lblFindPwd.Visible = false;
                lbPwdRemind.Visible = false;
            }

            return blnIsValidUser;
        }
        #endregion private bool LoginValidated()

        #region private void LoginCloseWindow()
        /// <summary>
        /// Logins the close window.
        /// </summary>
        private void LoginCloseWindow() {
            // Setting DialogResult on a form shown with ShowDialog hides it and returns that
            // result to the caller; FormClosing can still cancel this through NotCanClose.
            this.DialogResult = DialogResult.OK;
        }
        #endregion private void LoginCloseWindow()

        #region butCancel_Click(object sender, System.EventArgs e)
        /// <summary>
        /// Handles the Click event of the butCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butCancel_Click(object sender, System.EventArgs e) {
            // In ResetAdmin or CreateDB mode, FormClosing cancels this close because NotCanClose
            // is true.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion butCancel_Click(object sender, System.EventArgs e)

        #region private void txUserID_Leave(object sender, System.EventArgs e)
        /// <summary>
        /// Wired to Leave on the user ID box, the password box and the company list; it does
        /// nothing.
        /// </summary>
        private void txUserID_Leave(object sender, System.EventArgs e)
        {


        }
        #endregion private void txUserID_Leave(object sender, System.EventArgs e)

        #region private void pictureBox1_Click(object sender, System.EventArgs e)
        /// <summary>
        /// Toggles between masked and plain text. Setting PasswordChar to '\0' shows the
        /// characters. An empty box is left as it is.
        /// </summary>
        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            if (txPasswordCode.Text != "")
            {
                if (txPasswordCode.PasswordChar == '*')
                {
                    txPasswordCode.PasswordChar = '\0';
                }
                else
                {
                    this.txPasswordCode.PasswordChar = '*';
                }
            }
        }
        #endregion private void pictureBox1_Click(object sender, System.EventArgs e)

        #region private void txUserID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        /// <summary>
        /// Shared KeyDown handler for both text boxes, told apart by control Name. Enter moves
        /// focus to whichever field is still empty, or clicks the login button when both are
        /// filled.
        /// </summary>
        private void txUserID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string strName
                    = ((Control)sender).Name;
                switch (strName)
                {
                    case "txUserID":
                        {
                            if (txUserID.TextLength == 0)
                            {
                                break;
                            }
                            else if (txPasswordCode.TextLength == 0)
                            {
                                txPasswordCode.Focus();
                            }
                            else
                            {
                                butlogin.PerformClick();
                            }
                            break;
                        }
                    case "txPasswordCode":
                        {
                            // Enter in an empty password box does nothing, and focus stays there.
                            if (txPasswordCode.TextLength == 0)
                            {

                            }
                            else if (txUserID.TextLength == 0)
                            {
                                txUserID.Focus();
                            }
                            else
                            {
                                butlogin.PerformClick();
                            }
                            break;
                        }
                }
            }
        }
        #endregion private void txUserID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)

        #region 檢查更新資料
        /// <summary>
        /// 檢查更新資料.
        /// </summary>
        /// <returns></returns>
        private bool CheckSySVersion()
        {
            // Returns true when no upgrade is needed or the upgrade succeeds. It returns false
            // when the upgrade fails, when the database file is missing, or on any exception.
            bool returnBool = false;
            try {
                ACCDAL.ProcessDAL.SY180 sy180 = new ProcessDAL.SY180();

                string sysVersion = sy180.SYSVersion;
                string dbVersion = sy180.DBVersion;
                string backupPath = this.objMasterDatabaseManager.DataBasePath;
                string mdbPath = Path.Combine(backupPath,
                    "jalroNexAcc4.HDB");
                // Versions are compared by deleting the dots and parsing the rest as integers. For
                // example, "4.0.12" becomes 4012 and "4.0.9" becomes 409, so 4012 > 409 triggers
                // an upgrade.
                if (Convert.ToInt32(
                    sysVersion.Replace(".", "")) >
                    Convert.ToInt32(dbVersion.Replace("."
                    , ""))) {
                    ProcessDAL.DataObject objDB = new ProcessDAL.DataObject();
                    // The upgrade runs only if the database file exists locally; otherwise the
                    // user is told to update on the host machine, and returnBool stays false.
                    if (File.Exists(mdbPath)) {
                        IFMessage.Show("準備進行會計總帳系統更新作業，請稍候",
                        "訊息",
                        IFMessageBoxButtons.OK,
                        IFMessageBoxIcon.Information);

                        SQLHelper sqlHelper
                            = new SQLHelper();

                        returnBool
                            = sqlHelper.UpdateSYSDB();
                        if (returnBool) {
                            IFMessage.Show("會計總帳系統更新完成",
                                "更新完成",
                                IFMessageBoxButtons.OK,
                                IFMessageBoxIcon.Information);
                        } else {
                            IFMessage.Show(sqlHelper.LastError,
                            "更新失敗",
                            IFMessageBoxButtons.OK,
                            IFMessageBoxIcon.Warning);
                        }
                    } else {
                        IFMessage.Show("請先至主機電腦更新會計總帳系統，確認主機電腦能夠成功登入會計總帳系統", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    }
                } else {
                    returnBool = true;
                }
            } catch (Exception ex) {
                returnBool = false;
                IFMessage.Show(ex.Message, "更新失敗", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
            }
            return returnBool;
        }
        #endregion 檢查更新資料

        #region private bool BackupDB(string filePath)
        /// <summary>
        /// Asks for backup options, writes the backup with a wait thread running, polls until the
        /// file is released, writes and reads back a mark, and reports the result. Returns false on
        /// cancel or on any failure; after a failure in the backup step, the partial file is
        /// deleted.
        /// </summary>
        private bool BackupDB(string filePath) {
            bool backupResult = true;

            DBBackup.DBBackup.DBBackup _db =
                new DBBackup.DBBackup.DBBackup();
            DBBackup.DBBackup.frmDbPassword dbPassword =
                new DBBackup.DBBackup.frmDbPassword(false);
            // Cancelling the password dialog returns false before any file is written or any
            // thread is started.
            if (dbPassword.ShowDialog() != DialogResult.OK) {
                return false;
            }
            bool enablePassword = dbPassword.EnablePassword;
            string Password = dbPassword.Password;

            //避免 跨執行緒 而出現錯誤
            Control.CheckForIllegalCrossThreadCalls = false;

            // Shows the backup wait screen on its own thread; every exit path inside the try
            // aborts this thread.
            Thread _thread = new Thread(new ThreadStart(objDB.ShowWaitToBackup));
            _thread.Start();
            this.Refresh();

            ProcessDAL.AccParameter acp
                = new ACCDAL.ProcessDAL.AccParameter();

            try {
                // filePath is passed by ref, so the path used afterwards for polling, marking,
                // deleting and messages is whatever BackupDataBase leaves in it.
                backupResult = _db.BackupDataBase(ref filePath, enablePassword, Password);

                FileInfo fi = new FileInfo(filePath);

                DateTime t = DateTime.Now;
                // Polls until IsFileOpen reports the file is free. A locked-file IOException
                // sleeps 1 s per try; after 60 s the user is asked whether to keep waiting, and
                // Yes restarts the 60 s count. Any other exception aborts, deletes the file and
                // returns false.
                while (true) {
                    //檢查備份檔是否已建立
                    try {
                        if (!objDB.IsFileOpen(fi)) {
                            break;
                        }
                    } catch (Exception ex) {

                        if (ex is IOException && objDB.IsFileLocked(ex)) {
                            //如果時間超過 60 秒還找不到檔案就跳出提示
                            if (DateTime.Now.Subtract(t).TotalSeconds >= 60) {
                                if (IFMessage.Show("執行資料庫備份已有一段時間，" + Environment.NewLine +
                                                     "您確定還要繼續執行嗎？" + Environment.NewLine +
                                                     "按 [是] 則繼續執行" + Environment.NewLine +
                                                     "按 [否] 則取消動作",
                                                         "訊息",
                                                         IFMessageBoxButtons.YesNo,
                                                         IFMessageBoxIcon.Question,
                                                         IFMessageBoxDefaultButton.Button2) !=
                                     IFMessageBoxDialogResult.Yes) {
                                    _thread.Abort();
                                    File.Delete(filePath);
                                    return false;
                                } else {
                                    t = DateTime.Now;
                                }
                            } else {
                                Thread.Sleep(1000);
                            }
                        } else if (ex is NotSupportedException) {
                            IFMessage.Show("無效的路徑格式", "結果", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                            _thread.Abort();
                            File.Delete(filePath);
                            return false;
                        } else if (ex is FileNotFoundException) {
                            IFMessage.Show("找不到路徑指定的檔案", "結果", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                            _thread.Abort();
                            File.Delete(filePath);
                            return false;
                        } else {
                            IFMessage.Show("資料備份失敗", "結果", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                            _thread.Abort();
                            File.Delete(filePath);
                            return false;
                        }
                    }
                }

                // The backup counts as successful only if AddMark succeeds and leaves ErrorMsg
                // null or empty; if an error message remains, the file is deleted.
                if (_db.AddMark(filePath, dbPassword.Mark)) {
                    if (_db.ErrorMsg == null || _db.ErrorMsg == "") {
                        backupResult = true;
                    } else {
                        File.Delete(filePath);
                        IFMessage.Show(_db.ErrorMsg, "訊息", IFMessageBoxButtons.OK);
                        backupResult = false;
                    }
                } else {
                    IFMessage.Show(_db.ErrorMsg + Environment.NewLine + Environment.NewLine + filePath,
                                "訊息",
                                IFMessageBoxButtons.OK,
                                IFMessageBoxIcon.Error);
                    backupResult = false;
                }
            } catch (Exception e1) {
                _thread.Abort();
                File.Delete(filePath);
                IFMessage.Show(e1.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return false;
            }
            try {
                if (backupResult) {
                    DateTime markDT;

                    // Reading the mark back and parsing its date confirms it was written. In the
                    // branch where it cannot be read, the backup date and path are recorded and
                    // the user is warned, but backupResult stays true.
                    if (DateTime.TryParse(_db.ReadMark(filePath).MarkDate, out markDT)) {
                        IFMessage.Show("資料已備份完成，並成功寫入註解資料 !" +
                            Environment.NewLine +
                            "備份檔案存放於：" +
                            filePath,
                                "訊息", IFMessageBoxButtons.OK,
                                IFMessageBoxIcon.Information);
                    } else {
                        IFMessage.Show(
                            "資料已備份完成，但寫入註解資料時因安全性或權限問題，無法成功將註解資料寫入。" + Environment.NewLine +
                            Environment.NewLine +
                            "註解資料是為了確保日後回存時，可以依據註解資料判斷檔案的版本與備份日期，並不影響備份檔本身的資料。" + Environment.NewLine +
                            Environment.NewLine +
                            "請確認您具有足夠的權限後再重新執行備份工作，或是自行利用資料夾名稱、檔名等規則作為備份檔案版本識別。" + Environment.NewLine +
                            "備份檔案存放於：" + filePath,
                            "訊息",
                            IFMessageBoxButtons.OK,
                            IFMessageBoxIcon.Information);
                        acp.SetBackUpDate(string.Format(System.DateTime.Today.ToString(), "yyyy/MM/dd").ToString());
                        this.frm.txtBackupPath.Text
                            = filePath;
                    }
                }
                _thread.Abort();
                // The wait dialog is gone before the login shows its next message.
                _thread.Join(5000);
                this.Focus();
                //避免 跨執行緒 而出現錯誤
                Control.CheckForIllegalCrossThreadCalls = true;
            } catch (Exception e1) {
                IFMessage.Show(e1.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
            }
            return backupResult;
        }
        #endregion BackupDB

        #region private void btnResetDB_Click(object sender, EventArgs e)
        /// <summary>
        /// Switches to CreateDB mode, which locks the inputs and blocks closing, then shows the
        /// rebuild dialog. Every path ends back in Login mode, including cancel, an empty backup
        /// path and both exception handlers.
        /// </summary>
        private void btnResetDB_Click(object sender, EventArgs e) {

            bool result = true;
            this.currenttype = frmType.CreateDB;
            this.SetControlEnable();

            string path = Path.Combine(this.objMasterDatabaseManager.DataBasePath, "jalroNexAcc4.HDB");
            try {
                if (this.frm.ShowDialog() == DialogResult.OK) {
                    //1.備份
                    if (!this.frm.chkDeleteOnly.Checked) {                        
                        string backupPath
                            = frm.txtBackupPath.Text;
                        if (backupPath.Length
                            == 0) {
                            IFMessage.Show("請選擇資料備份檔儲存的路徑及檔名", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information); 
                            frm.txtBackupPath.Focus();
                            currenttype = frmType.Login;
                            SetControlEnable();
                            return;
                        }

                        result
                        = BackupDB(backupPath);
                        // Under Mono the wait dialog of BackupDB's thread, ended by Abort, leaves
                        // this form disabled, and a disabled form does not close.
                        this.Enabled = true;
                    }

                    // The database file is deleted only when it exists and the backup, if one was
                    // requested, succeeded; a failed backup leaves the file in place and keeps the
                    // form open.
                    if (File.Exists(path)) {
                        if (result) {
                            File.Delete
                                (path);

                            IFMessage.Show(
                                "請重新登入系統，並輸入您的授權進行產品啟動以建立新的資料庫",
                                "訊息",
                                IFMessageBoxButtons.OK,
                                IFMessageBoxIcon.None);
                            // Login mode must be restored before Close, because in CreateDB mode
                            // NotCanClose is true and FormClosing would cancel the close.
                            currenttype = frmType.Login;
                            SetControlEnable();

                            this.Close();
                        }
                    }

                    currenttype = frmType.Login;
                    SetControlEnable();
                }
                else {
                    currenttype = frmType.Login;
                    SetControlEnable();
                }
            }
            catch (IOException x) {
                // Reached mainly when the database file cannot be deleted, for example because it
                // is still in use.
                Thread.Sleep(100);
                IFMessage.Show("無法刪除資料庫檔案: " + x.Message,
                    "訊息",
                    IFMessageBoxButtons.OK,
                    IFMessageBoxIcon.Error);
                currenttype = frmType.Login;
                SetControlEnable();
            }
            catch (Exception x) {
                IFMessage.Show("重建資料庫失敗:" + x.Message,
                    "訊息",
                    IFMessageBoxButtons.OK,
                    IFMessageBoxIcon.Error);
                currenttype = frmType.Login;
                SetControlEnable();
            }
        }
        #endregion private void btnResetDB_Click(object sender, EventArgs e)

        #region private void thStop()
        private delegate void delegateCloseTh(ref object obj);
        /// <summary>
        /// Callback from the wait form. Off the UI thread, it re-queues itself through BeginInvoke.
        /// On the UI thread, it ends the dialog with OK only when blnCanClose is set, which is true
        /// in Login mode only.
        /// </summary>
        private void thStop(ref object obj) {
            if (this.InvokeRequired) {
                delegateCloseTh myDelegate
                    = new delegateCloseTh(thStop);
                this.BeginInvoke(myDelegate, new object[] { obj });
            }
            else {
                obj = null;

                if (blnCanClose) {
                    this.DialogResult
                        = DialogResult.OK;
                }
            }
        }
        #endregion thStop

        #region private void btnResetPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        private void btnResetPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // ResetAdmin mode locks the user ID, the login button and the rebuild button, and
            // blocks closing until the completion handler returns the form to Login mode.
            this.currenttype = frmType.ResetAdmin;
            this.SetControlEnable();

            frmRestPassword f =
                new frmRestPassword();
            if (f.ShowDialog() == DialogResult.OK) {
                // Sixteen random bytes, base64-encoded and joined with the current time string,
                // feed the hash, so two requests made at the same moment still get different
                // codes.
                byte[] randomBytes = new byte[16];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) {
                    rng.GetBytes(randomBytes);
                }
                this.tempPassword = this.GetBase32Hash(DateTime.Now.ToString(), Convert.ToBase64String(randomBytes));
                //取前10碼即可
                tempPassword = tempPassword.Substring(0, 10);

                // The wait form runs on its own thread; the 1200 ms sleep gives it time to appear
                // before the request starts.
                waitfrm = new WaitForResponse();
                waitth = new Thread(ShowFrm);
                waitfrm.CallBack += new WaitForResponse.CallBackEventHandler(thStop);
                waitth.Start();
                Thread.Sleep(1200);
                // The reset always targets the admin account, so the user ID is filled in for the
                // login that follows.
                this.txUserID.Text = "admin";
                _proxy.ResetPasswordAsync(
                    prodCode,
                    companyName,
                    RegisterCode,
                    tempPassword);
                // Set right after sending the request, before its result is known; a later failure
                // message does not clear it.
                this.isResetAdmin = true;
            }
            else {
                // Cancelling the reset dialog sends no request and only restores Login mode.
                this.currenttype = frmType.Login;
                this.SetControlEnable();
            }
        }
        #endregion

        #region private string GetBase32Hash(params object[] inputs)
        /// <summary>
        /// Gets the base32 hash.
        /// </summary>
        /// <param name="inputs">The inputs.</param>
        /// <returns></returns>
        private string GetBase32Hash(params object[] inputs) {
            // Hashes the joined inputs, with a fixed prefix and UTF-8 encoding, using SHA-256,
            // then writes the 32-byte hash 5 bits at a time using a 32-symbol alphabet of digits
            // and capitals that omits I, O, U and Z. low is the number of unread bits left in
            // hash[i].
            char[] chars = "0123456789ABCDEFGHJKLMNPQRSTVWXY".ToCharArray();
            string s = string.Join("", inputs);
            using (var sha = SHA256.Create()) {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes("DORNEVEX" + s));
                var buf = new StringBuilder();
                int i, hi = 0, low = 8;
                for (i = 0; i < hash.Length; ) {
                    // With more than 5 bits left, the next symbol comes from inside this byte. For
                    // example, a first byte of 0xB4 (10110100) gives 10110 = 22, which is 'N', and
                    // leaves low at 3.
                    if (low > 5) {
                        hi = (hash[i] >> (low - 5)) & 0x1F;
                        low -= 5;
                    }
                    else {
                        // Otherwise the remaining low bits are joined with the top (5 - low) bits
                        // of the next byte, and i advances. Past the last byte, zeros pad the
                        // symbol. Every 5 bytes produce 8 symbols, so 32 bytes produce 52 symbols.
                        int next = (i + 1 >= hash.Length) ? 0 : hash[i + 1];
                        hi = ((hash[i] << (5 - low)) & 0x1F) | (next >> (3 + low));
                        i += 1;
                        low += 3;
                    }
                    buf.Append(chars[hi]);
                }

                return buf.ToString();
            }
        }
        #endregion

        #region private void frmLogin_FormClosing(object sender, FormClosingEventArgs e)
        /// <summary>
        /// Cancels any close, whether from the title bar, the Cancel button or a DialogResult,
        /// while a reset or rebuild is in progress.
        /// </summary>
        private void frmLogin_FormClosing(object sender, FormClosingEventArgs e) {
            e.Cancel
                = this.NotCanClose;
        }
        #endregion
    }
}
