/*
 * Collects a department code and name, rejects either being blank, and passes them as one
 * Department row to BAS110 for saving. The dialog ends with OK only when the save succeeds;
 * otherwise BAS110's message is shown and the dialog stays open.
 */
using System.Data;
using System.Windows.Forms;
using IFMessageBox = com.jalroNex.IFComponents.IFMessageBox;

namespace ACCBase.popupForm
{
    /// <summary>
    /// 快速建立部門資料: 部門代碼 and 部門名稱 are saved through BAS110; the dialog closes with OK
    /// once the department is stored, so frmSelectData reloads its department list.
    /// </summary>
    public class frmQuickAddData : FormBase
    {
        ACCDAL.BAS.BAS110 objBAS110 = new ACCDAL.BAS.BAS110();

        private System.Windows.Forms.Label lbDepNo;
        private System.Windows.Forms.Label lbDepName;
        private System.Windows.Forms.TextBox txDepNo;
        private System.Windows.Forms.TextBox txDepName;
        private System.Windows.Forms.Button bnOK;
        private System.Windows.Forms.Button bnCancel;

        public frmQuickAddData()
        {
            InitializeComponent();
        }

        private void bnOK_Click(object sender, System.EventArgs e)
        {
            // An entry of only spaces counts as blank; the trimmed text is also what gets saved.
            if (txDepNo.Text.Trim() == "" || txDepName.Text.Trim() == "")
            {
                IFMessageBox.IFMessage.Show("部門代碼與部門名稱不允許空白!!", "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
                return;
            }
            // RunAddData receives a Department table with DepNo and DepName columns holding this
            // single row.
            DataSet ds = new DataSet();
            DataTable table = ds.Tables.Add("Department");
            table.Columns.Add("DepNo");
            table.Columns.Add("DepName");
            table.Rows.Add(txDepNo.Text.Trim(), txDepName.Text.Trim());
            // Setting DialogResult closes the modal dialog; on failure it stays open with the
            // typed values kept.
            if (objBAS110.RunAddData(ds))
                DialogResult = DialogResult.OK;
            else
                IFMessageBox.IFMessage.Show(objBAS110.GetMessage(true), "訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
        }

        private void InitializeComponent()
        {
            this.lbDepNo = new System.Windows.Forms.Label();
            this.lbDepName = new System.Windows.Forms.Label();
            this.txDepNo = new System.Windows.Forms.TextBox();
            this.txDepName = new System.Windows.Forms.TextBox();
            this.bnOK = new System.Windows.Forms.Button();
            this.bnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbDepNo
            // 
            this.lbDepNo.AutoSize = true;
            this.lbDepNo.Location = new System.Drawing.Point(16, 22);
            this.lbDepNo.Name = "lbDepNo";
            this.lbDepNo.Text = "部門代碼";
            // 
            // lbDepName
            // 
            this.lbDepName.AutoSize = true;
            this.lbDepName.Location = new System.Drawing.Point(16, 62);
            this.lbDepName.Name = "lbDepName";
            this.lbDepName.Text = "部門名稱";
            // 
            // txDepNo
            // 
            this.txDepNo.Location = new System.Drawing.Point(100, 18);
            this.txDepNo.Name = "txDepNo";
            this.txDepNo.Size = new System.Drawing.Size(120, 29);
            this.txDepNo.TabIndex = 0;
            // 
            // txDepName
            // 
            this.txDepName.Location = new System.Drawing.Point(100, 58);
            this.txDepName.Name = "txDepName";
            this.txDepName.Size = new System.Drawing.Size(240, 29);
            this.txDepName.TabIndex = 1;
            // 
            // bnOK
            // 
            this.bnOK.Location = new System.Drawing.Point(114, 104);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(110, 30);
            this.bnOK.TabIndex = 2;
            this.bnOK.Text = "確定";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(230, 104);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(110, 30);
            this.bnCancel.TabIndex = 3;
            this.bnCancel.Text = "取消";
            // 
            // frmQuickAddData
            // 
            this.AcceptButton = this.bnOK;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(360, 150);
            this.Controls.Add(this.lbDepNo);
            this.Controls.Add(this.lbDepName);
            this.Controls.Add(this.txDepNo);
            this.Controls.Add(this.txDepName);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnCancel);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQuickAddData";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "快速建立部門資料";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
