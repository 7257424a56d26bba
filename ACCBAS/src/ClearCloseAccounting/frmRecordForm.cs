/*
 * Lists the carry-forward clearing log from BAS120.GetRecord in a read-only grid. The grid has
 * seven designer columns, bound by DataPropertyName.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ACCDAL.BAS;

namespace ACCBAS.ClearCloseAccounting
{
    /// <summary>
    /// 清除紀錄: every clearing of a carry-forward logged in CloseAccountLog, newest first
    /// (BAS120.GetRecord).
    /// </summary>
    public class frmRecordForm : ACCBase.FormBase
    {
        private BAS120 objBAS120 = new BAS120();

        private DataGridView DataGrid1;
        private Button butClose;

        public frmRecordForm()
        {
            InitializeComponent();
        }

        private void frmRecordForm_Load(object sender, EventArgs e)
        {
            SetGridUIFormat(DataGrid1);
            // With auto-generation off, only the designer's seven columns appear, and any other
            // fields in the returned data stay hidden.
            DataGrid1.AutoGenerateColumns = false;
            // When checkRecord returns false, no data source is set and the grid stays empty.
            if (objBAS120.checkRecord())
                DataGrid1.DataSource = objBAS120.GetRecord();
        }

        private void InitializeComponent()
        {
            this.DataGrid1 = new System.Windows.Forms.DataGridView();
            this.butClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // DataGrid1: 時間, 使用者, 清除前年度/結帳日, 清除後年度/結帳日, 原因
            // 
            this.DataGrid1.AllowUserToAddRows = false;
            this.DataGrid1.AllowUserToDeleteRows = false;
            this.DataGrid1.Location = new System.Drawing.Point(12, 12);
            this.DataGrid1.Name = "DataGrid1";
            this.DataGrid1.ReadOnly = true;
            this.DataGrid1.RowHeadersVisible = false;
            this.DataGrid1.Size = new System.Drawing.Size(760, 300);
            this.DataGrid1.TabIndex = 0;
            foreach (string[] col in new[] {
                new[] { "Time", "清除時間" }, new[] { "LogUser", "使用者" },
                new[] { "AccYear", "清除前年度" }, new[] { "CloseDate", "清除前結帳日" },
                new[] { "DoneAccYear", "清除後年度" }, new[] { "DoneCloseDate", "清除後結帳日" },
                new[] { "Note", "清除原因" } })
            {
                this.DataGrid1.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = col[0], HeaderText = col[1], Name = "d" + col[0], Width = 105 });
            }
            this.DataGrid1.Columns["dTime"].Width = 160;
            this.DataGrid1.Columns["dNote"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // butClose
            // 
            this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butClose.Location = new System.Drawing.Point(662, 320);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(110, 34);
            this.butClose.TabIndex = 1;
            this.butClose.Text = "關閉";
            this.butClose.UseVisualStyleBackColor = true;
            // 
            // frmRecordForm
            // 
            this.CancelButton = this.butClose;
            this.ClientSize = new System.Drawing.Size(784, 366);
            this.Controls.Add(this.DataGrid1);
            this.Controls.Add(this.butClose);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRecordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "清除開帳紀錄";
            this.Load += new System.EventHandler(this.frmRecordForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
