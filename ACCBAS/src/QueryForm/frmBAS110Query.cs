/*
 * Collects a begin code, an end code and a name as query criteria, and returns them trimmed
 * through three read-only properties. Clicking any of the three combo boxes runs ShowSelectForm,
 * which opens a picker and copies its choice into the matching text box. OK is wired in Load
 * through the base QueryOK_Click event and only sets DialogResult, so callers show the form
 * modally and then read BegID, EndID and Name1.
 */
using System;
using System.Windows.Forms;

namespace ACCBAS.QueryForm
{
    public partial class frmBAS110Query : ACCBase.Query
    {
        #region 屬性
        /// <summary>
        /// 起始編號。
        /// </summary>
        internal string BegID
        {
            // Trimmed, so "  A01 " gives "A01" and whitespace-only input gives an empty string.
            get { return txBegID.Text.Trim(); }
        }

        /// <summary>
        /// 截止編號
        /// </summary>
        internal string EndID
        {
            get { return txEndD.Text.Trim(); }
        }

        /// <summary>
        /// 名稱
        /// </summary>
        internal string Name1
        {
            get { return txName.Text.Trim(); }
        }
        #endregion

        #region 自定義常式
        public frmBAS110Query()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 開啟查詢表單並返回搜尋得到的條件值串。
        /// </summary>
        private void cboDepName_MouseDown(object sender, MouseEventArgs e)
        {
            // All three combo boxes share this handler. Each lies under a narrower text box at the
            // same spot, so only its exposed right edge takes the click.
            ShowSelectForm(sender);
        }

        /// <summary>
        /// 當點擊時，開啟選取表單，選取資料。
        /// </summary>
        /// <param name="sender"></param>
        private void ShowSelectForm(object sender)
        {
            // The picker is keyed by the combo name minus its three-letter prefix, so
            // "cboBegDepNo" becomes "BegDepNo".
            ACCBase.popupForm.frmSelectData frmSelect = new ACCBase.popupForm.frmSelectData(((ComboBox)(sender)).Name.Substring(3), false, 0, false);
            frmSelect.SetParentForm = this;
            try
            {
                // A name matching no case leaves the picker unshown.
                switch (((ComboBox)(sender)).Name)
                {
                    case "cboBegDepNo": //依點選的Combobox，設定OriDataID後，開啟查詢表單。
                        frmSelect.OriDataID = this.txBegID.Text.Trim(); //原選取值
                        if (frmSelect.ShowDialog() == DialogResult.OK) //關閉查詢表單。
                        {
                            // Nothing is written when the picker returns OK with an empty DataID.
                            if (frmSelect.DataID != "")
                            {
                                this.txBegID.Text = frmSelect.DataID;
                                this.txBegID.Focus();
                            }
                        }
                        break;
                    case "cboEndDepNo": //依點選的Combobox，設定OriDataID後，開啟查詢表單。
                        frmSelect.OriDataID = this.txEndD.Text.Trim(); //原選取值
                        if (frmSelect.ShowDialog() == DialogResult.OK) //關閉查詢表單。
                        {
                            if (frmSelect.DataID != "")
                            {
                                this.txEndD.Text = frmSelect.DataID;
                                this.txEndD.Focus();
                            }
                        }
                        break;
                    case "cboDepName": //依點選的Combobox，設定OriDataID後，開啟查詢表單。
                        frmSelect.OriDataID = ""; //原選取值
                        if (frmSelect.ShowDialog() == DialogResult.OK) //關閉查詢表單。
                        {
                            // The gate is DataID, but the text written is DataName, since this box
                            // holds a name rather than a code.
                            if (frmSelect.DataID != "")
                            {
                                this.txName.Text = frmSelect.DataName;
                                this.txName.Focus();
                            }
                        }
                        break;
                }
            }
            catch (InvalidOperationException)
            {
                // InvalidOperationException gets a fixed message and any other exception shows its
                // own text. Either way the form stays open.
                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("點擊線段，選取無效", "Error",
                        com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK,
                        com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(ex.Message, "Error",
                        com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK,
                        com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Error);
            }
        }
        #endregion

        #region Event區
        private void frmBAS110Query_Load(object sender, EventArgs e)
        {
            //設定表單baner
            base.SetPopFormBanner(PictureBox1);
            // Hooking the base QueryOK_Click event is what lets the OK button close this dialog.
            QueryOK_Click += butOK_Click;
        }

        /// <summary>
        /// 按下查詢按鈕後，關閉表單。
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
