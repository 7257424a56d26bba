/*
 * Loads the candidate fourth-level classes once, adds a Check column initialised to false, and
 * binds that table to the grid. Ticks from the grid or from the select-all box land in that same
 * table. OK filters it into a separate dtAdd table with one account row per ticked class. Success
 * closes the dialog with OK; failure shows the message and reloads the list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ACCDAL.BAS;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCBAS
{
    /// <summary>
    /// 批次新增科目: lists the fourth-level classes that have no account of their own yet
    /// (AddAccItem.CreateDataSet) and adds an account for each ticked one, with the class code and
    /// name, as a transaction account on the class's debit/credit side (AddAccItem.RunAddData).
    /// </summary>
    public class frmAddAccItem : ACCBase.FormBase
    {
        private AddAccItem objAddAccItem = new AddAccItem();
        /// <summary>
        /// Holds the table bound to the grid, so select-all and OK read and write the same rows the
        /// user sees.
        /// </summary>
        private DataSet dsAddAccItem;

        private Label lbTitle;
        private DataGridView DataGrid1;
        private DataGridViewCheckBoxColumn dCheck;
        private DataGridViewTextBoxColumn dFourthClassID;
        private DataGridViewTextBoxColumn dFourthClassChineseName;
        private CheckBox chkAll;
        private Button butOK;
        private Button butCancel;

        public frmAddAccItem()
        {
            InitializeComponent();
        }

        private void frmAddAccItem_Load(object sender, EventArgs e)
        {
            SetGridUIFormat(DataGrid1);
            RunLoadData();
        }

        private void RunLoadData()
        {
            dsAddAccItem = objAddAccItem.CreateDataSet();
            DataTable dt = dsAddAccItem.Tables["AccFourthClass"];
            // Check exists only on the client and is set false on every row, so Convert.ToBoolean
            // in OK never meets DBNull.
            dt.Columns.Add("Check", typeof(bool));
            foreach (DataRow row in dt.Rows)
                row["Check"] = false;
            // Turned off before binding so that only the three designer columns, matched by
            // DataPropertyName, are shown.
            DataGrid1.AutoGenerateColumns = false;
            DataGrid1.DataSource = dt;
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            DataGrid1.EndEdit();
            foreach (DataRow row in dsAddAccItem.Tables["AccFourthClass"].Rows)
                row["Check"] = chkAll.Checked;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            DataGrid1.EndEdit();
            // Commits the tick in the cell still being edited to its DataRow; without this, the
            // last box clicked may not count as selected.
            BindingContext[DataGrid1.DataSource].EndCurrentEdit();
            DataRow[] selected = dsAddAccItem.Tables["AccFourthClass"].AsEnumerable().Where(r => Convert.ToBoolean(r["Check"])).ToArray();
            if (selected.Length == 0)
            {
                IFMessage.Show("請勾選要新增科目的類別", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                return;
            }

            DataSet ds = new DataSet();
            DataTable dtAdd = ds.Tables.Add("dtAdd");
            foreach (string col in new[] { "ItemID", "ItemChineseName", "Notes", "FourthClassID" })
                dtAdd.Columns.Add(col);
            dtAdd.Columns.Add("AccTorF", typeof(bool));
            dtAdd.Columns.Add("DBalance", typeof(decimal));
            dtAdd.Columns.Add("CBalance", typeof(decimal));
            dtAdd.Columns.Add("CusDC", typeof(bool));
            foreach (DataRow row in selected)
            {
                string strID = row["FourthClassID"].ToString();
                // The class's own side; a class without one is debit (FALSE) for assets and
                // credit (TRUE) otherwise, as in 會計科目維護.
                bool cusDC = row["SysDC"] != DBNull.Value ? Convert.ToBoolean(row["SysDC"]) : !strID.StartsWith("1");
                // Values follow the column order above; ItemID and FourthClassID both take the
                // class code.
                dtAdd.Rows.Add(strID, row["FourthClassChineseName"], "", strID, true, 0m, 0m, cusDC);
            }

            if (objAddAccItem.RunAddData(ds))
            {
                IFMessage.Show("已新增 " + selected.Length + " 個會計科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
            else
            {
                IFMessage.Show(objAddAccItem.GetMessage(true), "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                // Reloading rebuilds the table from CreateDataSet, so every row comes back
                // unticked.
                RunLoadData();
            }
        }

        /// <summary>
        /// dCheck is the only editable column and AllowUserToAddRows is off, so the grid shows no
        /// blank entry row; with no AcceptButton set, Enter does not add accounts.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbTitle = new System.Windows.Forms.Label();
            this.DataGrid1 = new System.Windows.Forms.DataGridView();
            this.dCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dFourthClassID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFourthClassChineseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Location = new System.Drawing.Point(12, 12);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Text = "尚未建立科目的四級類別（勾選後新增為同代碼的交易科目）";
            // 
            // DataGrid1
            // 
            this.DataGrid1.AllowUserToAddRows = false;
            this.DataGrid1.AllowUserToDeleteRows = false;
            this.DataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dCheck,
            this.dFourthClassID,
            this.dFourthClassChineseName});
            this.DataGrid1.Location = new System.Drawing.Point(12, 40);
            this.DataGrid1.Name = "DataGrid1";
            this.DataGrid1.RowHeadersVisible = false;
            this.DataGrid1.Size = new System.Drawing.Size(460, 300);
            this.DataGrid1.TabIndex = 0;
            // 
            // dCheck
            // 
            this.dCheck.DataPropertyName = "Check";
            this.dCheck.HeaderText = "選取";
            this.dCheck.Name = "dCheck";
            this.dCheck.Width = 60;
            // 
            // dFourthClassID
            // 
            this.dFourthClassID.DataPropertyName = "FourthClassID";
            this.dFourthClassID.HeaderText = "類別代碼";
            this.dFourthClassID.Name = "dFourthClassID";
            this.dFourthClassID.ReadOnly = true;
            this.dFourthClassID.Width = 120;
            // 
            // dFourthClassChineseName
            // 
            this.dFourthClassChineseName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dFourthClassChineseName.DataPropertyName = "FourthClassChineseName";
            this.dFourthClassChineseName.HeaderText = "類別名稱";
            this.dFourthClassChineseName.Name = "dFourthClassChineseName";
            this.dFourthClassChineseName.ReadOnly = true;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(12, 352);
            this.chkAll.Name = "chkAll";
            this.chkAll.TabIndex = 1;
            this.chkAll.Text = "全選";
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(246, 348);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(110, 34);
            this.butOK.TabIndex = 2;
            this.butOK.Text = "新增科目";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(362, 348);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(110, 34);
            this.butCancel.TabIndex = 3;
            this.butCancel.Text = "關閉";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // frmAddAccItem
            // 
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(484, 394);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.DataGrid1);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddAccItem";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批次新增科目";
            this.Load += new System.EventHandler(this.frmAddAccItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
