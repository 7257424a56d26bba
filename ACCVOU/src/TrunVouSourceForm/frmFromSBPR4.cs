/*
 * Turns purchase, purchase-return, sales, sales-return, payable and receivable bills into voucher
 * lines on a form. The constructor binds a header checkbox cell to the grid's check column and
 * fills the type combo. Choosing a type clears the query and voucher inputs and unbinds the grid.
 * SetBillData then records the type and picks which grid columns show, and SetVOUInfo labels and
 * resets up to eight item panels. Picking a supplier or customer in ShowSelectForm writes into
 * sibling controls found by name and unbinds the grid. Ticking a row commits the edit and re-sums,
 * and AddVouItemValue folds each amount and its bill numbers into a panel's debit or credit side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using ACCDAL;
using ACCDAL.ProcessDAL;
using ACCBase;
using iFreelancerWinTools;
using com.jalroNex.IFComponents.IFMessageBox;
using System.Drawing;
using ACCDAL.VOU;

namespace ACCVOU.TrunVouSourceForm
{
    public partial class frmFromSBPR4 : frmTrunVouSourceBaseForm
    {
        #region 屬性
        /// <summary>
        /// Replaces dChk's header cell in the constructor, so the column header carries a
        /// select-all checkbox whose clicks go to cbHeader_CheckedChanged.
        /// </summary>
        private DatagridViewCheckBoxHeaderCell cbHeader = new DatagridViewCheckBoxHeaderCell();//反白window 控制項
        private bool chktextbox = true;
        /// <summary>
        /// Created in the constructor from the connection. stype is set on it from the type combo,
        /// and CurrType is read from it to drive every per-type switch in this form.
        /// </summary>
        ACCDAL.VOU.TrunVouFromSBPR4 objTrunVou;
        ACCDAL.ProcessDAL.GetData objGetData = new ACCDAL.ProcessDAL.GetData();
        Utility objUtility = new Utility();
        private int strDecime = 0;  //數量小數位
        private int countChk = 0;
        private string prepAContraItem = "";
        private string overPrepBContraItem = "";
        #endregion

        #region 控制項
        private System.ComponentModel.IContainer components;
        private Label label7;
        private Label label6;
        internal TWDateTimePicker TwBegDate0;
        internal TWDateTimePicker TwEndDate0;
        private TextBox txEndID0;
        private TextBox txBegID0;
        private TextBox txID0;
        private ComboBox cboID0;
        private Label label4;
        private Label lblDate;
        private Label label3;
        private Label label1;
        private Panel panel12;
        private Panel plVouInfo;
        internal TWDateTimePicker TwVoucherDate0;
        private TextBox txVoucherID0;
        private Label label8;
        private Label label2;
        private Panel plAddVOU;
        private Button bnYes0;
        private Button bnVou0;
        private Panel plVouInfoTitle;
        private Label label19;
        private Label label13;
        private TextBox txNotes0;
        private Label label9;
        private DataGridViewCheckBoxColumn dChk;
        private DataGridViewTextBoxColumn dDate;
        private DataGridViewTextBoxColumn dID;
        private DataGridViewTextBoxColumn dTotal;
        private DataGridViewTextBoxColumn dTax;
        private DataGridViewTextBoxColumn dCash;
        private DataGridViewTextBoxColumn daCheck;
        private DataGridViewTextBoxColumn dDiscount;
        private DataGridViewTextBoxColumn dRemittance;
        private DataGridViewTextBoxColumn dElse;
        private DataGridViewTextBoxColumn dPrepA;
        private DataGridViewTextBoxColumn dPrepB;
        private DataGridViewTextBoxColumn dPrepC;
        private DataGridViewTextBoxColumn dAmount;
        private DataGridViewTextBoxColumn dSBPAmount;
        private DataGridViewTextBoxColumn dReturns;
        private DataGridViewTextBoxColumn dPreType;
        private DataGridViewTextBoxColumn dOverflowRevenue;
        private DataGridViewTextBoxColumn Column1;
        private Panel plTrunItem;
        private TrunVouItemPanel trunVouItemPanel8;
        private Label lblDepNameH;
        private Label lblItemNameH;
        private Label label14;
        private Label lblItemIDH;
        private TextBox txItemIDH;
        private TextBox txDepIDH;
        internal DecimalText.DecimalText txCAmountH;
        private ComboBox cboDepIDH;
        internal DecimalText.DecimalText txDAmountH;
        private ComboBox cboItemIDH;
        private TrunVouItemPanel trunVouItemPanel7;
        private Label lblDepNameG;
        private Label lblItemNameG;
        private Label label36;
        private Label lblItemIDG;
        private TextBox txItemIDG;
        private TextBox txDepIDG;
        internal DecimalText.DecimalText txCAmountG;
        private ComboBox cboDepIDG;
        internal DecimalText.DecimalText txDAmountG;
        private ComboBox cboItemIDG;
        private TrunVouItemPanel trunVouItemPanel6;
        private Label lblDepNameF;
        private Label lblItemNameF;
        private Label label32;
        private Label lblItemIDF;
        private TextBox txItemIDF;
        private TextBox txDepIDF;
        internal DecimalText.DecimalText txCAmountF;
        private ComboBox cboDepIDF;
        internal DecimalText.DecimalText txDAmountF;
        private ComboBox cboItemIDF;
        private TrunVouItemPanel trunVouItemPanel5;
        private Label lblDepNameE;
        private Label lblItemNameE;
        private Label label28;
        private Label lblItemIDE;
        private TextBox txItemIDE;
        private TextBox txDepIDE;
        internal DecimalText.DecimalText txCAmountE;
        private ComboBox cboDepIDE;
        internal DecimalText.DecimalText txDAmountE;
        private ComboBox cboItemIDE;
        private TrunVouItemPanel trunVouItemPanel4;
        private Label lblDepNameD;
        private Label lblItemNameD;
        private Label label24;
        private Label lblItemIDD;
        private TextBox txItemIDD;
        private TextBox txDepIDD;
        internal DecimalText.DecimalText txCAmountD;
        private ComboBox cboDepIDD;
        internal DecimalText.DecimalText txDAmountD;
        private ComboBox cboItemIDD;
        private TrunVouItemPanel trunVouItemPanel3;
        private Label lblDepNameC;
        private Label lblItemNameC;
        private Label label20;
        private Label lblItemIDC;
        private TextBox txItemIDC;
        private TextBox txDepIDC;
        internal DecimalText.DecimalText txCAmountC;
        private ComboBox cboDepIDC;
        internal DecimalText.DecimalText txDAmountC;
        private ComboBox cboItemIDC;
        private TrunVouItemPanel trunVouItemPanel2;
        private Label lblDepNameB;
        private Label lblItemNameB;
        private Label label12;
        private Label lblItemIDB;
        private TextBox txItemIDB;
        private TextBox txDepIDB;
        internal DecimalText.DecimalText txCAmountB;
        private ComboBox cboDepIDB;
        internal DecimalText.DecimalText txDAmountB;
        private ComboBox cboItemIDB;
        private TrunVouItemPanel trunVouItemPanel1;
        private Label lblDepNameA;
        private Label lblItemNameA;
        private Label label18;
        private Label lblItemIDA;
        private TextBox txItemIDA;
        private TextBox txDepIDA;
        internal DecimalText.DecimalText txCAmountA;
        private ComboBox cboDepIDA;
        internal DecimalText.DecimalText txDAmountA;
        private ComboBox cboItemIDA;
        private Label lbID0;
        private CheckBox checkNoteBox;
        private Label label10;
        private TextBox txNote1;
        private GroupBox groupBox3;
        #endregion

        #region 建構子
        /// <summary>
        /// The data objects are assigned before the grid header is wired, so the header handler
        /// called at the end of setup already has connObj and objTrunVou available.
        /// </summary>
        public frmFromSBPR4(ACCDAL.ProcessDAL.TrunVouConnection connObj,DataSet dsVOUTemplate)
        {
            InitializeComponent();
            this.connObj = connObj;
            this.dsVOUTemplate = dsVOUTemplate;
            objTrunVou = new TrunVouFromSBPR4(this.connObj);
            // The click handler is subscribed first; the header cell is then attached to dChk with
            // an empty caption so only the checkbox shows.
            cbHeader.OnCheckBoxClicked += new DatagridViewCheckBoxHeaderCell.CheckBoxClickedHandler(cbHeader_CheckedChanged);
            ((DataGridViewColumnHeaderCell)cbHeader).Value = "";
            dChk.HeaderCell = cbHeader;
            // Sets the header box to unchecked silently, then calls the handler once with false,
            // so the initial state goes through the same handler path as a user click without
            // depending on the event firing.
            cbHeader.ChangeCheckBoxWithoutFireEvent(false);
            cbHeader_CheckedChanged(false);
            dChk.ReadOnly = false;
            // DataSource is cleared before Items is touched, because WinForms does not allow the
            // Items collection to change while a data source is bound.
            this.cboType0.DataSource = null;
            this.cboType0.Items.Clear();
            // The order of these six entries matters: SetBillData stores SelectedIndex + 1 as
            // objTrunVou.stype, so 進貨 at index 0 gives 1 and 應收 at index 5 gives 6.
            this.cboType0.Items.AddRange(new object[] { "進貨", "進貨退出／折讓", "銷貨", "銷貨退回／折讓", "應付", "應收" });
        }
        #endregion
        #region Method
        private void cboType0_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every type change starts from a blank query, a fresh voucher header and an unbound
            // grid, so rows and panel amounts from the previous type never carry over.
            ClearQueryData0();
            ClearVouData0();
            dgvSource.DataSource = null;
            // SetBillData is where objTrunVou.stype is assigned from the new selection, so it runs
            // before SetVOUInfo switches on objTrunVou.CurrType.
            SetBillData();
            SetVOUInfo();
        }
        #region EventHandler
        // 取得進貨、進貨折讓、銷貨、銷貨折讓、應收、應付資料
        private void SetBillData()
        {
                // Maps the zero-based combo index to a one-based type code, e.g. 銷貨退回／折讓 at index
                // 3 becomes 4.
                objTrunVou.stype = cboType0.SelectedIndex + 1;
                // dTotal's caption is restored on every call, whatever type was chosen before.
                dTotal.HeaderText = "金額";
                switch (objTrunVou.CurrType)
                {
                    // The four bill types share one layout that shows total, tax and amount and
                    // hides the settlement columns.
                    case TrunVouFromSBPR4.iType.Purchase:
                    case TrunVouFromSBPR4.iType.PurchaseReturn:
                    case TrunVouFromSBPR4.iType.Delivery:
                    case TrunVouFromSBPR4.iType.DeliveryReturn:
                        dTotal.Visible = true;
                        dTax.Visible = true;
                        dAmount.Visible = true;
                        //應收、應付帳款
                        dCash.Visible = false;
                        daCheck.Visible = false;
                        dDiscount.Visible = false;
                        dRemittance.Visible = false;
                        dPrepA.Visible = false;
                        dPrepB.Visible = false;
                        dElse.Visible = false;
                        dSBPAmount.Visible = false;
                        dReturns.Visible = false;
                        break;
                    // Payables and receivables reuse the same column objects, so captions are
                    // rewritten on each switch to name the purchase-side or sales-side meaning.
                    case TrunVouFromSBPR4.iType.AccountPayable:
                        dTotal.Visible = false;
                        dTax.Visible = false;
                        dAmount.Visible = false;
                        dCash.Visible = true;
                        daCheck.Visible = true;
                        dDiscount.Visible = true;
                        dRemittance.Visible = true;
                        dElse.Visible = true;
                        dPrepA.Visible = true;
                        dPrepA.HeaderText = "新增預付款";
                        dPrepB.Visible = true;
                        dPrepB.HeaderText = "取用預付款";
                        dSBPAmount.Visible = true;
                        dSBPAmount.HeaderText = "進貨";
                        dReturns.Visible = true;
                        dReturns.HeaderText = "進貨退出";
                        dOverflowRevenue.Visible = true;
                        dOverflowRevenue.HeaderText = "溢付/未退金額";
                        break;
                    // Mirrors the payable layout with the receivable captions; column visibility
                    // is the same in both cases.
                    case TrunVouFromSBPR4.iType.AccountReceivable:
                        dTotal.Visible = false;
                        dTax.Visible = false;
                        dAmount.Visible = false;
                        dCash.Visible = true;
                        daCheck.Visible = true;
                        dDiscount.Visible = true;
                        dRemittance.Visible = true;
                        dElse.Visible = true;
                        dPrepA.Visible = true;
                        dPrepA.HeaderText = "新增預收款";
                        dPrepB.Visible = true;
                        dPrepB.HeaderText = "取用預收款";
                        dSBPAmount.Visible = true;
                        dSBPAmount.HeaderText = "銷貨";
                        dReturns.Visible = true;
                        dReturns.HeaderText = "銷貨退回";
                        dOverflowRevenue.Visible = true;
                        dOverflowRevenue.HeaderText = "溢收/未退金額";
                        break;
                }
        }
        // 清空驅動資料
        private void ClearQueryData0()
        {
            // Resets the header box without firing its event, so the header handler does not run
            // against a grid that is about to be unbound.
            cbHeader.ChangeCheckBoxWithoutFireEvent(false);
            this.txID0.Text = "";
            // Both date bounds default to today, giving a one-day range until the user widens it.
            this.TwBegDate0.Value = DateTime.Today.Date;
            this.TwEndDate0.Value = DateTime.Today.Date;
            this.txBegID0.Text = "";
            this.txEndID0.Text = "";
            // Clears the party name shown beside the ID box; ShowSelectForm fills it through the
            // "lb" naming convention.
            this.lbID0.Text ="";
        }
        // 清空傳票資料
        private void ClearVouData0()
        {
            this.TwVoucherDate0.Value = DateTime.Today.Date;
            // The voucher ID box is reset to the stored parameter value read through Utility, not
            // to an empty string.
            this.txVoucherID0.Text = objUtility.GetParValue("accVouEnCode");
            this.txNotes0.Text = "";
            this.checkNoteBox.Checked = false;
            // Puts back the grey placeholder hint and unchecks checkNoteBox, so the note field
            // starts in its hint state.
            this.txNote1.Text = "此內容將顯示於傳票明細摘要欄位";
            this.txNote1.ForeColor = SystemColors.ControlDark;
        }
        // dgvSource cell 按下 確認
        private void dgvSource_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid is ignored, so header clicks on an unbound grid do nothing.
                if (this.dgvSource.Rows.Count <= 0)
                    return;
                // Only clicks on the checkbox column (index 0) in a data row count; header clicks
                // report RowIndex -1 and are left to the header cell.
                if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                {
                    // A checkbox cell keeps its new state in the editor until the edit is
                    // committed, so without this step SumAmount would total the rows as they were
                    // before the click.
                    this.dgvSource.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
                else
                    return;
                // Totals are recomputed first and number formatting adjusted afterwards; any
                // failure in either is shown in an error box, not thrown.
                SumAmount();
                AdjustDecimalFormat();
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
        // 清除 事件函數
        private void ClearDGVEvent()
        {
            // A fresh delegate can still unsubscribe because delegate equality compares target and
            // method, so this detaches the handler added elsewhere.
            this.dgvSource.CellContentClick -= new DataGridViewCellEventHandler(this.dgvSource_CellContentClick);
        }
        // 設定傳票明細項目
        private void SetVOUInfo()
        {
            // itemList is rebuilt on every call; its entry count decides how many panels show, and
            // its order gives each panel's label.
            itemList = new List<string>();
            switch (objTrunVou.CurrType)
            {
                case TrunVouFromSBPR4.iType.Purchase:
                    label3.Text = "廠商代碼";
                    itemList = new List<string>() { "進貨", "進項稅額", "應付帳款" };
                    break;
                case TrunVouFromSBPR4.iType.PurchaseReturn:
                    label3.Text = "廠商代碼";
                    itemList = new List<string>() { "應付帳款", "進貨退出", "進項稅額" };
                    break;
                case TrunVouFromSBPR4.iType.Delivery:
                    label3.Text = "客戶代碼";
                    itemList = new List<string>() { "應收帳款", "銷貨收入", "銷項稅額" };
                    break;
                case TrunVouFromSBPR4.iType.DeliveryReturn:
                    label3.Text = "客戶代碼";
                    itemList = new List<string>() { "銷貨退回", "銷項稅額", "應收帳款" };
                    break;
                case TrunVouFromSBPR4.iType.AccountPayable:
                    label3.Text = "廠商代碼";
                    // Payables use seven panels, e.g. panel 1 is 應付帳款 and panel 7 is 預付款, so panel
                    // 8 is hidden.
                    itemList = new List<string>() { "應付帳款", "現金", "支票", "進貨折讓", "進貨費用", "其它", "預付款" };
                    break;
                case TrunVouFromSBPR4.iType.AccountReceivable:
                    label3.Text = "客戶代碼";
                    itemList = new List<string>() { "現金", "支票", "銷貨折讓", "銷貨費用", "其它", "預收款", "應收帳款" };
                    break;
            }
            // Panels are looked up by the names trunVouItemPanel1 through trunVouItemPanel8 inside
            // plTrunItem; all eight must exist there, because pl is used without a null check.
            for (int i = 1; i <= 8; i++)
            {
                var pl = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + i);
                pl.Visible = i <= itemList.Count ? true : false;
                // Visible panels lose their item, department and notes-facing labels, and both
                // amounts reset to "0" so AddVouItemValue can later parse them as decimals.
                if (i <= itemList.Count)
                {
                    pl.ItemIDLabel.Text = itemList[i - 1];
                    pl.ItemIDTextBox.Text = "";
                    pl.ItemNameLabel.Text = "";
                    pl.DepIDTextBox.Text = "";
                    pl.DepNameLabel.Text = "";
                    pl.CAmountTextBox.Text = "0";
                    pl.DAmountTextBox.Text = "0";
                }
            }
        }
        // ID0 控制項 按滑鼠 滑下
        private void cboID0_MouseDown(object sender, MouseEventArgs e)
        {
            ShowSelectForm(sender);
        }
        //呼叫 複製型的 frmSelectData 此為 廠商 和 客戶編號 用
        private void ShowSelectForm(object sender)
        {
            // keyName stays empty for any sender other than cboID0, or when no type is selected;
            // in that case no dialog opens and defaults are not reapplied.
            string keyName = "";
            string senderName = ((Control)sender).Name;
            switch (senderName)
            {
                case "cboID0":
                    switch (objTrunVou.CurrType)
                    {
                        case TrunVouFromSBPR4.iType.Purchase:
                        case TrunVouFromSBPR4.iType.PurchaseReturn:
                        // Purchase-side types pick from suppliers and sales-side types from
                        // customers, matching the label set in SetVOUInfo.
                        case TrunVouFromSBPR4.iType.AccountPayable:
                            keyName = "SupplierID";
                            break;
                        case TrunVouFromSBPR4.iType.Delivery:
                        case TrunVouFromSBPR4.iType.DeliveryReturn:
                        case TrunVouFromSBPR4.iType.AccountReceivable:
                            keyName = "CustomerID";
                            break;
                    }
                    break;
            }
            if (!string.IsNullOrEmpty(keyName))
            {
                ACCBase.popupForm.frmSelectData frmSelect = new ACCBase.popupForm.frmSelectData(keyName, false, 0, false);
                frmSelect.SetParentForm = this;
                // Sibling controls follow a prefix convention: cboID0 pairs with txID0 for the
                // code and lbID0 for the name. The dialog starts from the code currently typed.
                frmSelect.OriDataID = GetCtrlByName(senderName.Replace("cbo", "tx")).Text.Trim();
                if (frmSelect.ShowDialog() == DialogResult.OK)
                {
                    // An OK result with an empty DataID changes nothing on the form.
                    if (!String.IsNullOrEmpty(frmSelect.DataID))
                    {
                        GetCtrlByName(senderName.Replace("cbo", "tx")).Text = frmSelect.DataID;
                        GetCtrlByName(senderName.Replace("cbo", "lb")).Text = frmSelect.DataName;
                        GetCtrlByName(senderName.Replace("cbo", "tx")).Focus();
                        // After a new party is chosen, the grid handler is detached and the grid
                        // unbound, so rows fetched for the previous party cannot stay ticked under
                        // the new one.
                        ClearDGVEvent();
                        dgvSource.DataSource = null;
                        cbHeader.ChangeCheckBoxWithoutFireEvent(false);
                    }
                }
                // Runs whenever a selection dialog was shown, even if it was cancelled, so item
                // and department defaults are reapplied in both cases.
                SetDefaultItemAndDep();
            }
        }
        //用 控制項名稱 找控制項
        private Control GetCtrlByName(string ctrlName)
        {
            // Only the direct children of gbSearch and gbVouData are searched, because
            // Controls.ContainsKey does not look into nested containers. The first match wins;
            // null comes back when nothing matches.
            List<GroupBox> gbList = new List<GroupBox>();
            gbList.Add(gbSearch);
            gbList.Add(gbVouData);

            foreach (Control gp in gbList)
            {
                if (gp.Controls.ContainsKey(ctrlName))
                    return gp.Controls[ctrlName];
            }
            return null;
        }
        // 取得代碼名稱
        private string GetCurrName(string currID, string strFieldName, string strKeyName, string msgName)
        {
            // Returns the trimmed looked-up name, or "" when the lookup finds nothing or throws.
            string strCurrName = "";

            try
            {
                strCurrName = objGetData.GetDataValue(currID, strFieldName, strKeyName).Trim();
                // The not-found warning appears only when msgName is given, so callers pass an
                // empty msgName to check a code silently.
                if (string.IsNullOrEmpty(strCurrName) && !string.IsNullOrEmpty(msgName))
                    IFMessage.Show("無此" + msgName + "編號，請重新輸入!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "GetCurrNameError", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                strCurrName = "";
            }
            return strCurrName;
        }
        /// <summary>
        /// 加總明細項目金額
        /// </summary>
        /// <param name="tPanel"></param>
        /// <param name="isD"></param>
        /// <param name="amountItem"></param>
        /// <param name="sumDC"></param>
        /// <param name="isPrep"></param>
        private void AddVouItemValue(TrunVouItemPanel tPanel, bool isD, VouAmountItem amountItem, bool sumDC = true, bool isPrep = false)
        {
            // Both boxes must hold numeric text; Convert.ToDecimal parses with the current culture
            // and throws on anything else, which is why SetVOUInfo seeds them with "0".
            decimal dec_A = Convert.ToDecimal(tPanel.DAmountTextBox.Text);
            decimal dec_B = Convert.ToDecimal(tPanel.CAmountTextBox.Text);

            // 因為借貸方相同需要做金額相減
            if (sumDC)
            {
                // In netting mode the panel keeps a single balance: debit minus credit plus the
                // signed new amount. E.g. D=0, C=500 and a 300 debit gives -200, shown as D 0 and
                // C 200.
                decimal dec_C = isD ? amountItem.Value : amountItem.Value * -1;
                var dec_Sum = dec_A - dec_B + dec_C;

                // Only one side is non-zero afterwards. A net of exactly zero shows "0" on both
                // sides and takes the credit branch for notes.
                tPanel.DAmountTextBox.Text = dec_Sum > 0 ? dec_Sum.ToString() : "0";
                tPanel.CAmountTextBox.Text = dec_Sum > 0 ? "0" : (dec_Sum * -1).ToString();

                #region notes
                // notes有同張單號的不取出 後續加總 沒有的票號  先判斷主體是往哪方計算 再加總
                // 驅動 -> Type -> 單號  ex: 進貨:進-1234,進-1456;
                if (dec_Sum > 0)
                {
                    // Notes are stored as "type:id;type:id". Replace strips every prefix for the
                    // current type and Split yields the bare IDs, so both sides' IDs can be
                    // merged.
                    var dNotes = !string.IsNullOrEmpty(tPanel.DNotes) ? (tPanel.DNotes.Replace(cboType0.SelectedItem.ToString() + ":", "").Split(';')).ToList() : new List<string>();
                    if (!string.IsNullOrEmpty(tPanel.CNotes)) dNotes.AddRange(tPanel.CNotes.Replace(cboType0.SelectedItem.ToString() + ":", "").Split(';'));
                    var curNotes = isPrep ? (isD ? amountItem.DBillList : amountItem.CBillList) : amountItem.BillList;
                    // Union removes duplicates before each ID is prefixed again. E.g. DNotes
                    // "進貨:A1;進貨:A2" plus bills {A2, A3} becomes "進貨:A1;進貨:A2;進貨:A3".
                    tPanel.DNotes = string.Join(";", dNotes.Union(curNotes).Select(id => cboType0.SelectedItem.ToString() + ":" + id));
                    // All bill numbers follow the side the net balance lands on, so the opposite
                    // side's notes are emptied.
                    tPanel.CNotes = "";
                }
                else
                {
                    // The mirror of the debit branch: both sides' IDs and the current bills are
                    // merged into CNotes.
                    var cNotes = !string.IsNullOrEmpty(tPanel.CNotes) ? (tPanel.CNotes.Replace(cboType0.SelectedItem.ToString() + ":", "").Split(';')).ToList() : new List<string>();
                    if (!string.IsNullOrEmpty(tPanel.DNotes)) cNotes.AddRange(tPanel.DNotes.Replace(cboType0.SelectedItem.ToString() + ":", "").Split(';'));
                    var curNotes = isPrep ? (isD ? amountItem.DBillList : amountItem.CBillList) : amountItem.BillList;
                    tPanel.CNotes = string.Join(";", cNotes.Union(curNotes).Select(id => cboType0.SelectedItem.ToString() + ":" + id));
                    tPanel.DNotes = "";
                }
                #endregion
            }
            else if (isD)
            {
                // Without netting the amount is simply added to the chosen side, and the other
                // side is left unchanged.
                tPanel.DAmountTextBox.Text = (dec_A + amountItem.Value).ToString();
                #region notes
                var dNotes = !string.IsNullOrEmpty(tPanel.DNotes) ? (tPanel.DNotes.Replace(cboType0.SelectedItem.ToString() + ":", "").Split(';')).ToList() : new List<string>();
                // For prepayment items the bill list is chosen by side (DBillList for debit,
                // CBillList for credit); other items always use BillList.
                var curNotes = isPrep ? (isD ? amountItem.DBillList : amountItem.CBillList) : amountItem.BillList;
                tPanel.DNotes = string.Join(";", dNotes.Union(curNotes).Select(id => cboType0.SelectedItem.ToString() + ":" + id));
                #endregion
            }
            else
            {
                // A credit-only addition leaves the debit box and DNotes unchanged.
                tPanel.CAmountTextBox.Text = (dec_B + amountItem.Value).ToString();
                #region notes
                var cNotes = !string.IsNullOrEmpty(tPanel.CNotes) ? (tPanel.CNotes.Replace(cboType0.SelectedItem.ToString() + ":", "").Split(';')).ToList() : new List<string>();
                var curNotes = isPrep ? (isD ? amountItem.DBillList : amountItem.CBillList) : amountItem.BillList;
                tPanel.CNotes = string.Join(";", cNotes.Union(curNotes).Select(id => cboType0.SelectedItem.ToString() + ":" + id));
                #endregion
            }
            //若有加總 確認是否 全部會 = 0 改成反白
            if (Convert.ToDecimal(tPanel.DAmountTextBox.Text.Trim()) > 0 || Convert.ToDecimal(tPanel.CAmountTextBox.Text.Trim()) > 0)
                tPanel.Enabled = true;
        }
        #endregion
        #endregion
    }
}
