/*
 * Lets the user pick one row from a table of the given DataSet and returns one column of it. The
 * key's ending chooses the table and the column, and Pick reads that column from the current row
 * into DataID and closes with OK. Cancel or Esc leaves DataID as an empty string.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ACCVOU.TrunVouSourceForm
{
    /// <summary>
    /// 資產查詢選取: picks a batch number (…No), an asset number (…ID), a class (…Class) or a
    /// sub-class (…dClass) from the lists the asset product gave. 確定 or a double click returns
    /// the picked value in DataID.
    /// </summary>
    public class frmSelectQuery : Form
    {
        private DataGridView dgv;
        private string idColumn;

        public string DataID { get; private set; } = "";

        public Form SetParentForm { set { Owner = value; } }

        public frmSelectQuery(string key, DataSet dsSelect)
        {
            string table = "Assets";
            idColumn = "BatchNo";
            // dClass is tested before Class because a key ending in dClass also ends in Class; for
            // example a key ending dClass reads dClassNo from ClassDetail, one ending ID reads
            // AssetNo from Assets, and any other key reads BatchNo from Assets.
            if (key.EndsWith("dClass")) { table = "ClassDetail"; idColumn = "dClassNo"; }
            else if (key.EndsWith("Class")) { table = "ClassMaster"; idColumn = "ClassNo"; }
            else if (key.EndsWith("ID")) { idColumn = "AssetNo"; }
            dgv = new DataGridView { AllowUserToAddRows = false, DataSource = dsSelect.Tables[table], Dock = DockStyle.Fill, MultiSelect = false, ReadOnly = true, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            // Row index -1 is the header row, so a double click there picks nothing.
            dgv.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Pick(); };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 50 };
            Button butOK = new Button { Anchor = AnchorStyles.Right, Location = new Point(370, 9), Size = new Size(100, 32), Text = "確    定" };
            Button butCancel = new Button { Anchor = AnchorStyles.Right, DialogResult = DialogResult.Cancel, Location = new Point(480, 9), Size = new Size(100, 32), Text = "取    消" };
            butOK.Click += (s, e) => Pick();
            buttons.Controls.AddRange(new Control[] { butOK, butCancel });
            Controls.Add(dgv);
            Controls.Add(buttons);
            CancelButton = butCancel;
            ClientSize = new Size(590, 400);
            Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "查詢選取";
        }

        private void Pick()
        {
            // An empty grid has no current row, and the dialog then stays open.
            if (dgv.CurrentRow == null) return;
            DataID = Convert.ToString(((DataRowView)dgv.CurrentRow.DataBoundItem)[idColumn]);
            // The OK button has no DialogResult of its own, so setting it here is what closes the
            // dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
