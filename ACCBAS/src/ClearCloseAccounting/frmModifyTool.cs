/*
 * Reads the opening year, the accounting year and the current standard's close date from BAS120
 * parameters into read-only boxes when the form loads. 執行清除 passes those values and the trimmed
 * note to BAS120.ClearClose. On success it shows a message and sets DialogResult.Yes, which closes
 * the modal form. Any exception shows the error and leaves the form open, so the user can retry or
 * cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ACCDAL.BAS;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCBAS.ClearCloseAccounting
{
    /// <summary>
    /// 清除開帳: shows the opening year, the accounting year and the close date of the current
    /// standard, and 執行清除 undoes the latest year-end carry-forward (BAS120.ClearClose) with the
    /// note typed here; it then closes with DialogResult.Yes.
    /// </summary>
    public class frmModifyTool : ACCBase.FormBase
    {
        /// <summary>
        /// The same BAS120 instance serves the load-time reads and ClearClose, so the AccStandard
        /// used to build the close-date key comes from this object.
        /// </summary>
        private BAS120 objBAS120 = new BAS120();

        private Label lbAccStart;
        private TextBox txAccStart;
        private Label lbAccYear;
        private TextBox txAccYear;
        private Label lbCloseDate;
        private TextBox txCloseDate;
        private Label lbNote;
        private TextBox txNote;
        private Button butOK;
        private Button butCancel;

        public frmModifyTool()
        {
            InitializeComponent();
        }

        private void frmModifyTool_Load(object sender, EventArgs e)
        {
            txAccStart.Text = objBAS120.GetParValue("accStart");
            txAccYear.Text = objBAS120.GetParValue("accYear");
            // The key carries the standard as a suffix, so each standard has its own close date;
            // for example, a standard of "1" reads "accCloseDate1".
            txCloseDate.Text = objBAS120.GetParValue("accCloseDate" + objBAS120.AccStandard);
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            try
            {
                // All three boxes are read-only, so the values sent are the ones loaded at start
                // and the user supplies only the note.
                objBAS120.ClearClose(txAccStart.Text, txAccYear.Text, txCloseDate.Text, txAccStart.Text, txNote.Text.Trim());
                IFMessage.Show("清除開帳完成！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                // Only this assignment closes the dialog, so after a failure it stays open.
                DialogResult = DialogResult.Yes;
            }
            catch (Exception ex)
            {
                IFMessage.Show("清除開帳失敗！" + Environment.NewLine + ex.Message, "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.lbAccStart = new System.Windows.Forms.Label();
            this.txAccStart = new System.Windows.Forms.TextBox();
            this.lbAccYear = new System.Windows.Forms.Label();
            this.txAccYear = new System.Windows.Forms.TextBox();
            this.lbCloseDate = new System.Windows.Forms.Label();
            this.txCloseDate = new System.Windows.Forms.TextBox();
            this.lbNote = new System.Windows.Forms.Label();
            this.txNote = new System.Windows.Forms.TextBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbAccStart
            // 
            this.lbAccStart.AutoSize = true;
            this.lbAccStart.Location = new System.Drawing.Point(16, 23);
            this.lbAccStart.Name = "lbAccStart";
            this.lbAccStart.Text = "開帳年度";
            // 
            // txAccStart
            // 
            this.txAccStart.Location = new System.Drawing.Point(110, 20);
            this.txAccStart.Name = "txAccStart";
            this.txAccStart.ReadOnly = true;
            this.txAccStart.Size = new System.Drawing.Size(120, 28);
            this.txAccStart.TabStop = false;
            // 
            // lbAccYear
            // 
            this.lbAccYear.AutoSize = true;
            this.lbAccYear.Location = new System.Drawing.Point(16, 63);
            this.lbAccYear.Name = "lbAccYear";
            this.lbAccYear.Text = "會計年度";
            // 
            // txAccYear
            // 
            this.txAccYear.Location = new System.Drawing.Point(110, 60);
            this.txAccYear.Name = "txAccYear";
            this.txAccYear.ReadOnly = true;
            this.txAccYear.Size = new System.Drawing.Size(120, 28);
            this.txAccYear.TabStop = false;
            // 
            // lbCloseDate
            // 
            this.lbCloseDate.AutoSize = true;
            this.lbCloseDate.Location = new System.Drawing.Point(16, 103);
            this.lbCloseDate.Name = "lbCloseDate";
            this.lbCloseDate.Text = "結帳日期";
            // 
            // txCloseDate
            // 
            this.txCloseDate.Location = new System.Drawing.Point(110, 100);
            this.txCloseDate.Name = "txCloseDate";
            this.txCloseDate.ReadOnly = true;
            this.txCloseDate.Size = new System.Drawing.Size(200, 28);
            this.txCloseDate.TabStop = false;
            // 
            // lbNote
            // 
            this.lbNote.AutoSize = true;
            this.lbNote.Location = new System.Drawing.Point(16, 143);
            this.lbNote.Name = "lbNote";
            this.lbNote.Text = "清除原因";
            // 
            // txNote
            // 
            this.txNote.Location = new System.Drawing.Point(110, 140);
            this.txNote.MaxLength = 200;
            this.txNote.Name = "txNote";
            this.txNote.Size = new System.Drawing.Size(290, 28);
            this.txNote.TabIndex = 0;
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(174, 185);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(110, 34);
            this.butOK.TabIndex = 1;
            this.butOK.Text = "執行清除";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(290, 185);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(110, 34);
            this.butCancel.TabIndex = 2;
            this.butCancel.Text = "取消";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // frmModifyTool
            // 
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(420, 234);
            this.Controls.Add(this.lbAccStart);
            this.Controls.Add(this.txAccStart);
            this.Controls.Add(this.lbAccYear);
            this.Controls.Add(this.txAccYear);
            this.Controls.Add(this.lbCloseDate);
            this.Controls.Add(this.txCloseDate);
            this.Controls.Add(this.lbNote);
            this.Controls.Add(this.txNote);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmModifyTool";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "清除開帳";
            this.Load += new System.EventHandler(this.frmModifyTool_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
