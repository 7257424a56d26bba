/*
 * Adds a new fourth-level class under a third-level parent and inserts it through BAS100. The
 * parent comes either from a code preset by the caller, matched at load against the third-level
 * table, or from the picker opened by the combo arrow. OK validates in a fixed order: parent
 * chosen, code length and prefix, non-blank name, then the duplicate lookup. It stops at the first
 * failure with a warning, and only when every check passes does it build a one-row table for
 * RunAddData_4.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ACCBAS.AccIncomeForm;
using ACCDAL.BAS;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCBAS
{
    /// <summary>
    /// 自訂四級類別: adds a fourth-level class under a third-level class picked from the class
    /// tree (BAS100.RunAddData_4). The code must start with the third-level code and be 4 long (6
    /// under IFRS); OK closes with DialogResult.OK and txtFourthClassID holds the new code.
    /// </summary>
    public class addforthclass : ACCBase.FormBase
    {
        /// <summary>
        /// objBAS100 answers the duplicate lookup and does the insert; objBAS120 supplies the tree
        /// data, whose AccThirdClass table is fetched again at load and after each pick.
        /// </summary>
        private BAS100 objBAS100 = new BAS100();
        private BAS120 objBAS120 = new BAS120();

        private Label lbThirdClassID;
        private TextBox txThirdClassID;
        private ComboBox cboThirdClassID;
        private Label lblThirdClassName;
        private Label lbFourthClassID;
        private TextBox txFourthClassID;
        private Label lbFourthClassName;
        private TextBox txFourthClassName;
        private Label lbNotes;
        private TextBox txNotes;
        private Button butOK;
        private Button butCancel;

        public addforthclass()
        {
            InitializeComponent();
        }

        /// <summary>四級類別代碼: set by the caller before showing, read after OK.</summary>
        public string txtFourthClassID
        {
            get { return txFourthClassID.Text.Trim(); }
            set { txFourthClassID.Text = value; }
        }

        /// <summary>
        /// AccStandard comes from the base form: "IFRS" gives 6 and any other value gives 4;
        /// txFourthClassID.MaxLength of 6 fits either case.
        /// </summary>
        private int FourthClassLength
        {
            get { return AccStandard == "IFRS" ? 6 : 4; }
        }

        private void addforthclass_Load(object sender, EventArgs e)
        {
            // A code given by the caller preselects the third-level class it starts with.
            string strFourth = txtFourthClassID;
            if (strFourth == "")
                return;
            foreach (DataRow row in objBAS120.GetTreeData().Tables["AccThirdClass"].Rows)
            {
                string strThird = row["ThirdClassID"].ToString();
                // A row replaces the current pick only when its code is longer, so the longest
                // proper prefix wins whatever the row order. Example: preset 110101 with classes
                // 11 and 1101 ends on 1101, and a code equal to the whole preset is never taken.
                if (strThird != "" && strFourth.Length > strThird.Length && strFourth.StartsWith(strThird) && strThird.Length > txThirdClassID.Text.Length)
                {
                    txThirdClassID.Text = strThird;
                    lblThirdClassName.Text = row["ThirdClassChineseName"].ToString();
                }
            }
        }

        private void cboThirdClassID_MouseDown(object sender, MouseEventArgs e)
        {
            SelectFirstClass frmSelect = new SelectFirstClass("cboThirdClassID");
            // No second-level limit: every third-level class is listed.
            frmSelect.strsecondclassID = "";
            if (frmSelect.ShowDialog() == DialogResult.OK)
            {
                txThirdClassID.Text = frmSelect.strthirdclassID;
                // Single quotes are doubled so a code containing one cannot break the filter
                // expression; a code not found leaves the name label blank.
                DataRow[] dr = objBAS120.GetTreeData().Tables["AccThirdClass"].Select("ThirdClassID = '" + frmSelect.strthirdclassID.Replace("'", "''") + "'");
                lblThirdClassName.Text = dr.Length > 0 ? dr[0]["ThirdClassChineseName"].ToString() : "";
                txFourthClassID.Focus();
            }
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            string strThird = txThirdClassID.Text.Trim();
            string strFourth = txtFourthClassID;
            if (strThird == "")
            {
                IFMessage.Show("請選擇三級類別", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return;
            }
            // Example: under IFRS with parent 11, the code 1101 fails the length test and 110101
            // passes.
            if (strFourth.Length != FourthClassLength || !strFourth.StartsWith(strThird))
            {
                IFMessage.Show("四級類別代碼須為" + FourthClassLength + "碼，並以三級類別代碼" + strThird + "開頭", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                txFourthClassID.Focus();
                return;
            }
            if (txFourthClassName.Text.Trim() == "")
            {
                IFMessage.Show("類別名稱不允許空白!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                txFourthClassName.Focus();
                return;
            }
            // A false result from CheckDuplicate is taken as a clash; this lookup runs last, only
            // after the local checks pass.
            if (!objBAS100.CheckDuplicate("AccFourthClass", strFourth))
            {
                IFMessage.Show("四級類別代碼重覆", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                txFourthClassID.Focus();
                return;
            }

            // RunAddData_4 reads [0] code, [1] name, [2] third-level code and [4] notes.
            DataTable dt = new DataTable("AccFourthClass");
            dt.Columns.Add("FourthClassID");
            dt.Columns.Add("FourthClassChineseName");
            dt.Columns.Add("ThirdClassID");
            dt.Columns.Add("ThirdClassChineseName");
            dt.Columns.Add("Notes");
            DataRow row = dt.Rows.Add(strFourth, txFourthClassName.Text.Trim(), strThird, lblThirdClassName.Text, txNotes.Text.Trim());
            if (objBAS100.RunAddData_4(row))
            {
                IFMessage.Show("資料新增完成!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.None);
                DialogResult = DialogResult.OK;
            }
            else
            {
                // On failure the dialog stays open with every entry kept, so the user can correct
                // it and press OK again.
                IFMessage.Show(objBAS100.GetMessage(true), "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// txThirdClassID is added to Controls before cboThirdClassID, which puts it in front; the
        /// combo is 20 px wider, so only its arrow strip takes the click. Enter runs butOK through
        /// AcceptButton, and Esc closes with Cancel without any check.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbThirdClassID = new System.Windows.Forms.Label();
            this.txThirdClassID = new System.Windows.Forms.TextBox();
            this.cboThirdClassID = new System.Windows.Forms.ComboBox();
            this.lblThirdClassName = new System.Windows.Forms.Label();
            this.lbFourthClassID = new System.Windows.Forms.Label();
            this.txFourthClassID = new System.Windows.Forms.TextBox();
            this.lbFourthClassName = new System.Windows.Forms.Label();
            this.txFourthClassName = new System.Windows.Forms.TextBox();
            this.lbNotes = new System.Windows.Forms.Label();
            this.txNotes = new System.Windows.Forms.TextBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbThirdClassID
            // 
            this.lbThirdClassID.AutoSize = true;
            this.lbThirdClassID.Location = new System.Drawing.Point(16, 23);
            this.lbThirdClassID.Name = "lbThirdClassID";
            this.lbThirdClassID.Text = "三級類別";
            // 
            // txThirdClassID: read-only, in front of the combo whose arrow opens the picker
            // 
            this.txThirdClassID.Location = new System.Drawing.Point(110, 20);
            this.txThirdClassID.Name = "txThirdClassID";
            this.txThirdClassID.ReadOnly = true;
            this.txThirdClassID.Size = new System.Drawing.Size(95, 28);
            this.txThirdClassID.TabIndex = 1;
            // 
            // cboThirdClassID
            // 
            this.cboThirdClassID.Location = new System.Drawing.Point(110, 20);
            this.cboThirdClassID.Name = "cboThirdClassID";
            this.cboThirdClassID.Size = new System.Drawing.Size(115, 28);
            this.cboThirdClassID.TabIndex = 0;
            this.cboThirdClassID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboThirdClassID_MouseDown);
            // 
            // lblThirdClassName
            // 
            this.lblThirdClassName.AutoSize = true;
            this.lblThirdClassName.Location = new System.Drawing.Point(235, 23);
            this.lblThirdClassName.Name = "lblThirdClassName";
            // 
            // lbFourthClassID
            // 
            this.lbFourthClassID.AutoSize = true;
            this.lbFourthClassID.Location = new System.Drawing.Point(16, 63);
            this.lbFourthClassID.Name = "lbFourthClassID";
            this.lbFourthClassID.Text = "類別代碼";
            // 
            // txFourthClassID
            // 
            this.txFourthClassID.Location = new System.Drawing.Point(110, 60);
            this.txFourthClassID.MaxLength = 6;
            this.txFourthClassID.Name = "txFourthClassID";
            this.txFourthClassID.Size = new System.Drawing.Size(115, 28);
            this.txFourthClassID.TabIndex = 2;
            // 
            // lbFourthClassName
            // 
            this.lbFourthClassName.AutoSize = true;
            this.lbFourthClassName.Location = new System.Drawing.Point(16, 103);
            this.lbFourthClassName.Name = "lbFourthClassName";
            this.lbFourthClassName.Text = "類別名稱";
            // 
            // txFourthClassName
            // 
            this.txFourthClassName.Location = new System.Drawing.Point(110, 100);
            this.txFourthClassName.MaxLength = 50;
            this.txFourthClassName.Name = "txFourthClassName";
            this.txFourthClassName.Size = new System.Drawing.Size(280, 28);
            this.txFourthClassName.TabIndex = 3;
            // 
            // lbNotes
            // 
            this.lbNotes.AutoSize = true;
            this.lbNotes.Location = new System.Drawing.Point(16, 143);
            this.lbNotes.Name = "lbNotes";
            this.lbNotes.Text = "備註";
            // 
            // txNotes
            // 
            this.txNotes.Location = new System.Drawing.Point(110, 140);
            this.txNotes.MaxLength = 200;
            this.txNotes.Name = "txNotes";
            this.txNotes.Size = new System.Drawing.Size(280, 28);
            this.txNotes.TabIndex = 4;
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(164, 185);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(110, 34);
            this.butOK.TabIndex = 5;
            this.butOK.Text = "確定";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(280, 185);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(110, 34);
            this.butCancel.TabIndex = 6;
            this.butCancel.Text = "取消";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // addforthclass
            // 
            this.AcceptButton = this.butOK;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(410, 234);
            this.Controls.Add(this.txThirdClassID);
            this.Controls.Add(this.cboThirdClassID);
            this.Controls.Add(this.lbThirdClassID);
            this.Controls.Add(this.lblThirdClassName);
            this.Controls.Add(this.lbFourthClassID);
            this.Controls.Add(this.txFourthClassID);
            this.Controls.Add(this.lbFourthClassName);
            this.Controls.Add(this.txFourthClassName);
            this.Controls.Add(this.lbNotes);
            this.Controls.Add(this.txNotes);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "addforthclass";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自訂四級類別";
            this.Load += new System.EventHandler(this.addforthclass_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
