/*
 * A Windows Forms screen that loads source bills of one of eight kinds for a chosen customer or
 * supplier and lays their amounts out as debit and credit lines on up to eight item panels.
 * Choosing a kind in cboType0 clears the screen, writes SelectedIndex + 1 into objTrunVou.stype,
 * and then SetBillData and SetVOUInfo branch on objTrunVou.CurrType to pick the visible grid
 * columns and the item labels. RefreshData copies the query fields into objTrunVou, binds the
 * returned MasterData table to dgvSource and only then subscribes the cell-click handler, which
 * ClearDGVEvent removes whenever the grid is reset. Ticking a row or the header check box
 * recomputes totals through SumAmount, and SetVouItemValue writes one amount and its bill notes
 * onto a panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ACCDAL.ProcessDAL;
using iFreelancerWinTools;

namespace ACCVOU.TrunVouSourceForm
{
    public partial class frmFromRSBPR2 : ACCVOU.TrunVouSourceForm.frmTrunVouSourceBaseForm
    {
       /// <summary>
        /// 該交易資料存取物件
       /// </summary>
        private ACCDAL.VOU.TrunVouFromRSBPR2 objTrunVou;
        private int strDecime;
        ////自定義用變數   

        private int countChk = 0;

        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel plVouInfo;
        internal iFreelancerWinTools.TWDateTimePicker TwVoucherDate0;
        private System.Windows.Forms.TextBox txVoucherID0;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel plAddVOU;
        private System.Windows.Forms.Button bnYes0;
        private System.Windows.Forms.Button bnVou0;
        private System.Windows.Forms.Panel plVouInfoTitle;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txNotes0;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// SetVOUInfo finds the item panels among this panel's direct child controls by the names
        /// trunVouItemPanel1 to trunVouItemPanel8, so renaming a panel or moving it to another
        /// parent breaks that lookup.
        /// </summary>
        private System.Windows.Forms.Panel plTrunItem;
        /// <summary>
        /// The fields come in groups: a TrunVouItemPanel followed by item, department and amount
        /// controls sharing one letter suffix (G after panel 7, F after 6, down to A after 1, then
        /// H after 8); the methods shown reach these controls only through the panel's own
        /// properties, not through these fields.
        /// </summary>
        private iFreelancerWinTools.TrunVouItemPanel trunVouItemPanel7;
        private System.Windows.Forms.Label lblDepNameG;
        private System.Windows.Forms.Label lblItemNameG;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lblItemIDG;
        private System.Windows.Forms.TextBox txItemIDG;
        private System.Windows.Forms.TextBox txDepIDG;
        internal DecimalText.DecimalText txCAmountG;
        private System.Windows.Forms.ComboBox cboDepIDG;
        internal DecimalText.DecimalText txDAmountG;
        private System.Windows.Forms.ComboBox cboItemIDG;
        private iFreelancerWinTools.TrunVouItemPanel trunVouItemPanel6;
        private System.Windows.Forms.Label lblDepNameF;
        private System.Windows.Forms.Label lblItemNameF;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lblItemIDF;
        private System.Windows.Forms.TextBox txItemIDF;
        private System.Windows.Forms.TextBox txDepIDF;
        internal DecimalText.DecimalText txCAmountF;
        private System.Windows.Forms.ComboBox cboDepIDF;
        internal DecimalText.DecimalText txDAmountF;
        private System.Windows.Forms.ComboBox cboItemIDF;
        private iFreelancerWinTools.TrunVouItemPanel trunVouItemPanel5;
        private System.Windows.Forms.Label lblDepNameE;
        private System.Windows.Forms.Label lblItemNameE;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblItemIDE;
        private System.Windows.Forms.TextBox txItemIDE;
        private System.Windows.Forms.TextBox txDepIDE;
        internal DecimalText.DecimalText txCAmountE;
        private System.Windows.Forms.ComboBox cboDepIDE;
        internal DecimalText.DecimalText txDAmountE;
        private System.Windows.Forms.ComboBox cboItemIDE;
        private iFreelancerWinTools.TrunVouItemPanel trunVouItemPanel4;
        private System.Windows.Forms.Label lblDepNameD;
        private System.Windows.Forms.Label lblItemNameD;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblItemIDD;
        private System.Windows.Forms.TextBox txItemIDD;
        private System.Windows.Forms.TextBox txDepIDD;
        internal DecimalText.DecimalText txCAmountD;
        private System.Windows.Forms.ComboBox cboDepIDD;
        internal DecimalText.DecimalText txDAmountD;
        private System.Windows.Forms.ComboBox cboItemIDD;
        private iFreelancerWinTools.TrunVouItemPanel trunVouItemPanel3;
        private System.Windows.Forms.Label lblDepNameC;
        private System.Windows.Forms.Label lblItemNameC;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblItemIDC;
        private System.Windows.Forms.TextBox txItemIDC;
        private System.Windows.Forms.TextBox txDepIDC;
        internal DecimalText.DecimalText txCAmountC;
        private System.Windows.Forms.ComboBox cboDepIDC;
        internal DecimalText.DecimalText txDAmountC;
        private System.Windows.Forms.ComboBox cboItemIDC;
        private iFreelancerWinTools.TrunVouItemPanel trunVouItemPanel2;
        private System.Windows.Forms.Label lblDepNameB;
        private System.Windows.Forms.Label lblItemNameB;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblItemIDB;
        private System.Windows.Forms.TextBox txItemIDB;
        private System.Windows.Forms.TextBox txDepIDB;
        internal DecimalText.DecimalText txCAmountB;
        private System.Windows.Forms.ComboBox cboDepIDB;
        internal DecimalText.DecimalText txDAmountB;
        private System.Windows.Forms.ComboBox cboItemIDB;
        private iFreelancerWinTools.TrunVouItemPanel trunVouItemPanel1;
        private System.Windows.Forms.Label lblDepNameA;
        private System.Windows.Forms.Label lblItemNameA;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblItemIDA;
        private System.Windows.Forms.TextBox txItemIDA;
        private System.Windows.Forms.TextBox txDepIDA;
        internal DecimalText.DecimalText txCAmountA;
        private System.Windows.Forms.ComboBox cboDepIDA;
        internal DecimalText.DecimalText txDAmountA;
        private System.Windows.Forms.ComboBox cboItemIDA;
        private iFreelancerWinTools.TrunVouItemPanel trunVouItemPanel8;
        private System.Windows.Forms.Label lblDepNameH;
        private System.Windows.Forms.Label lblItemNameH;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblItemIDH;
        private System.Windows.Forms.TextBox txItemIDH;
        private System.Windows.Forms.TextBox txDepIDH;
        internal DecimalText.DecimalText txCAmountH;
        private System.Windows.Forms.ComboBox cboDepIDH;
        internal DecimalText.DecimalText txDAmountH;
        private System.Windows.Forms.ComboBox cboItemIDH;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// ClearVouData0 fills this box with a prompt in the ControlDark color, so until the user
        /// replaces it the text is that prompt rather than a real note.
        /// </summary>
        private System.Windows.Forms.TextBox txNote1;
        private System.Windows.Forms.CheckBox checkNoteBox;

        //////DataGridView的checkbox在欄位名稱被點選後,唯一被選取的影響   
        DatagridViewCheckBoxHeaderCell cbHeader = new DatagridViewCheckBoxHeaderCell();
        bool chktextbox = true;

        ACCDAL.ProcessDAL.GetData objGetData = new ACCDAL.ProcessDAL.GetData();
        ACCDAL.Utility objUtility = new ACCDAL.Utility();

        string prepAContraItem = "";
        string overPrepBContraItem = "";
        private string dbname = "";

        /// <summary>
        /// 流水傳票轉換總傳票作業介面
        /// </summary>
        /// <param name="connObj">資料庫連線物件</param>
        /// <param name="dsVOUTemplate">傳票範本資料集</param>
        public frmFromRSBPR2(ACCDAL.ProcessDAL.TrunVouConnection connObj, DataSet dsVOUTemplate)
        {
            InitializeComponent();
            // connObj and dsVOUTemplate are kept on the form; objTrunVou is then built on the same
            // connection and holds the query criteria (stype, No, dates, ID range) that the form
            // writes before each CreateDataSet call.
            this.connObj = connObj;
            this.dsVOUTemplate = dsVOUTemplate;
            this.dbname = connObj.DBName;
            objTrunVou = new ACCDAL.VOU.TrunVouFromRSBPR2(this.connObj);  
            // The custom header cell puts a select-all check box on the dChk column; clicking it
            // calls cbHeader_CheckedChanged with the new state.
            this.cbHeader.OnCheckBoxClicked += new DatagridViewCheckBoxHeaderCell.CheckBoxClickedHandler(cbHeader_CheckedChanged);   

            cbHeader.Value = "";
            dChk.HeaderCell = cbHeader;
            // The header starts unchecked without raising its event, and the handler is then
            // called directly with false so the rows get the same state; with no rows it returns
            // before SumAmount.
            cbHeader.ChangeCheckBoxWithoutFireEvent(false);
            cbHeader_CheckedChanged(false);
            dChk.ReadOnly = false;

            // WinForms does not allow changing Items while DataSource is set, so the binding is
            // dropped before the list is cleared and refilled.
            this.cboType0.DataSource = null;
            this.cboType0.Items.Clear();
            // The order of these eight labels matters: SetBillData stores SelectedIndex + 1 as
            // objTrunVou.stype, so moving a label changes which bill kind it selects.
            this.cboType0.Items.AddRange(new object[] { "廠外維修", "報修", "進貨", "進貨退出／折讓", "銷貨", "銷貨退回／折讓", "應付", "應收" });
        }

        /// <summary>
        /// Changing the bill kind discards the old query, voucher header and grid binding, since
        /// the columns and item lines differ for each kind.
        /// </summary>
        private void cboType0_SelectedIndexChanged(object sender, EventArgs e)
        {
            //界面資料清除
            ClearQueryData0();
            ClearVouData0();
            this.dgvSource.DataSource = null;

            //設定表頭
            SetBillData();
            // SetBillData runs first because it writes the new selection into objTrunVou.stype
            // before either method reads objTrunVou.CurrType.
            SetVOUInfo();
        }

      

      
     

        /// <summary>
        /// 設定表頭
        /// </summary>
        private void SetBillData()
        {
            // With nothing selected SelectedIndex is -1, so stype becomes 0. If CurrType matches
            // none of the cases below, the columns keep whatever visibility the previous kind
            // left.
            this.objTrunVou.stype = this.cboType0.SelectedIndex + 1;
            // The amount header is reset on every call because the Repair case renames it; without
            // this the Repair caption would stay after switching to another kind.
            this.dTotal.HeaderText = "金額";

            switch (this.objTrunVou.CurrType)
            {
                case ACCDAL.VOU.TrunVouFromRSBPR2.iType.Repair:
                    this.dSumRepair.Visible = true;
                    this.dSumReturnFee.Visible = true;
                    this.dTotal.HeaderText = "零件金額";
                    this.dTotal.Visible = true;
                    this.dTax.Visible = true;
                    this.dAmount.Visible = true;
                    this.dCash.Visible = false;
                    this.daCheck.Visible = false;
                    this.dDiscount.Visible = false;
                    this.dRemittance.Visible = false;
                    this.dPrepA.Visible = false;
                    this.dPrepB.Visible = false;
                    this.dPrepC.Visible = false;
                    this.dElse.Visible = false;
                    this.dSBPAmount.Visible = false;
                    this.dRSBPAmount.Visible = false;
                    break;

                // ExRepair and the four purchase and delivery kinds show the same three columns:
                // total, tax and amount.
                case ACCDAL.VOU.TrunVouFromRSBPR2.iType.ExRepair:
                    this.dSumRepair.Visible = false;
                    this.dSumReturnFee.Visible = false;
                    this.dTotal.Visible = true;
                    this.dTax.Visible = true;
                    this.dAmount.Visible = true;
                    this.dCash.Visible = false;
                    this.daCheck.Visible = false;
                    this.dDiscount.Visible = false;
                    this.dRemittance.Visible = false;
                    this.dPrepA.Visible = false;
                    this.dPrepB.Visible = false;
                    this.dPrepC.Visible = false;
                    this.dElse.Visible = false;
                    this.dSBPAmount.Visible = false;
                    this.dRSBPAmount.Visible = false;
                    break;

                case ACCDAL.VOU.TrunVouFromRSBPR2.iType.Purchase:
                case ACCDAL.VOU.TrunVouFromRSBPR2.iType.PurchaseReturn:
                case ACCDAL.VOU.TrunVouFromRSBPR2.iType.Delivery:
                case ACCDAL.VOU.TrunVouFromRSBPR2.iType.DeliveryReturn:
                    this.dSumRepair.Visible = false;
                    this.dSumReturnFee.Visible = false;
                    this.dTotal.Visible = true;
                    this.dTax.Visible = true;
                    this.dAmount.Visible = true;
                    this.dCash.Visible = false;
                    this.daCheck.Visible = false;
                    this.dDiscount.Visible = false;
                    this.dRemittance.Visible = false;
                    this.dPrepA.Visible = false;
                    this.dPrepB.Visible = false;
                    this.dPrepC.Visible = false;
                    this.dElse.Visible = false;
                    this.dSBPAmount.Visible = false;
                    this.dRSBPAmount.Visible = false;
                    break;

                // The payable and receivable kinds hide the bill amount columns and show the
                // payment columns instead; the three prepayment columns and the two source-amount
                // columns get captions that differ between these two kinds.
                case ACCDAL.VOU.TrunVouFromRSBPR2.iType.AccountPayable:  
                    this.dSumRepair.Visible = false;
                    this.dSumReturnFee.Visible = false;
                    this.dTotal.Visible = false;
                    this.dTax.Visible = false;
                    this.dAmount.Visible = false;
                    this.dCash.Visible = true;
                    this.daCheck.Visible = true;
                    this.dDiscount.Visible = true;
                    this.dRemittance.Visible = true;
                    this.dElse.Visible = true;
                    this.dPrepA.Visible = true;
                    this.dPrepA.HeaderText = "本次預付款";
                    this.dPrepB.Visible = true;
                    this.dPrepB.HeaderText = "取用預付款";
                    this.dPrepC.Visible = true;
                    this.dPrepC.HeaderText = "退回至預付款";
                    this.dSBPAmount.Visible = true;
                    this.dSBPAmount.HeaderText = "進貨及退出";
                    this.dRSBPAmount.Visible = true;
                    this.dRSBPAmount.HeaderText = "廠外維修";
                    break;

                case ACCDAL.VOU.TrunVouFromRSBPR2.iType.AccountReceivable:
                    this.dSumRepair.Visible = false;
                    this.dSumReturnFee.Visible = false;
                    this.dTotal.Visible = false;
                    this.dTax.Visible = false;
                    this.dAmount.Visible = false;
                    this.dCash.Visible = true;
                    this.daCheck.Visible = true;
                    this.dDiscount.Visible = true;
                    this.dRemittance.Visible = true;
                    this.dElse.Visible = true;
                    this.dPrepA.Visible = true;
                    this.dPrepA.HeaderText = "本次預收款";
                    this.dPrepB.Visible = true;
                    this.dPrepB.HeaderText = "取用預收款";
                    this.dPrepC.Visible = true;
                    this.dPrepC.HeaderText = "退回至預收款";
                    this.dSBPAmount.Visible = true;
                    this.dSBPAmount.HeaderText = "銷貨及退回";
                    this.dRSBPAmount.Visible = true;
                    this.dRSBPAmount.HeaderText = "報修";
                    break;
            }
        }

        /// <summary>
        /// Resets the search criteria: the header check box, the customer or supplier ID and its
        /// name label, both dates to today, and the begin and end IDs.
        /// </summary>
        private void ClearQueryData0()
        {
            // Only the header's own state changes here; the row check values are not touched.
            this.cbHeader.ChangeCheckBoxWithoutFireEvent(false);
            this.txID0.Text = "";
            this.TwBegDate0.Value = System.DateTime.Today.Date;
            this.TwEndDate0.Value = System.DateTime.Today.Date;
            this.txBegID0.Text = "";
            this.txEndID0.Text = "";
            this.lbID0.Text = "";
        }

        private void ClearVouData0()
        {
            this.TwVoucherDate0.Value = System.DateTime.Today.Date;
            // The voucher ID box is prefilled with the stored accVouEnCode parameter value read
            // through objUtility.
            this.txVoucherID0.Text = this.objUtility.GetParValue("accVouEnCode");
            this.txNotes0.Text = "";
            this.checkNoteBox.Checked = false;
            // This prompt text and the ControlDark color act as a placeholder in the detail note
            // box.
            txNote1.Text = "此內容將顯示於傳票明細摘要欄位";
            txNote1.ForeColor = SystemColors.ControlDark;
        }

        /// <summary>
        /// Detaches the grid's cell-click handler so clicks on a cleared or reloading grid do not
        /// trigger SumAmount; removing a handler that is not attached does nothing, so it may be
        /// called at any time.
        /// </summary>
        private void ClearDGVEvent()
        {
            this.dgvSource.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSource_CellContentClick);
        }

        private void SetVOUInfo()
        {
            // A kind not matched below leaves the list empty, which hides all eight panels in the
            // loop.
            this.itemList = new List<string>();

            switch (this.objTrunVou.CurrType)
            {
                case ACCDAL.VOU.TrunVouFromRSBPR2.iType.ExRepair:
                    this.label3.Text = "廠商名稱";
                    this.itemList = new List<string> { "維修費", "進項稅額", "應付費用" };
                    break;

                case ACCDAL.VOU.TrunVouFromRSBPR2.iType.Repair:
                    this.label3.Text = "客戶名稱";
                    this.itemList = new List<string> { "應收收入", "維修收入", "檢測收入", "零件收入", "銷項稅額" };
                    break;

                case ACCDAL.VOU.TrunVouFromRSBPR2.iType.Purchase:
                    this.label3.Text = "廠商名稱";
                    this.itemList = new List<string> { "進貨", "進項稅額", "應付帳款" };
                    break;
                
                case ACCDAL.VOU.TrunVouFromRSBPR2.iType.PurchaseReturn:
                    this.label3.Text = "廠商名稱";
                    this.itemList = new List<string> { "應付帳款", "進貨退出", "進項稅額" };
                    break;

                case ACCDAL.VOU.TrunVouFromRSBPR2.iType.Delivery:
                    this.label3.Text = "客戶名稱";
                    this.itemList = new List<string> { "應收帳款", "銷貨收入", "銷項稅額" };
                    break;
                
                case ACCDAL.VOU.TrunVouFromRSBPR2.iType.DeliveryReturn:
                    this.label3.Text = "客戶名稱";
                    this.itemList = new List<string> { "銷貨退回", "銷項稅額", "應收帳款" };
                    break;

                case ACCDAL.VOU.TrunVouFromRSBPR2.iType.AccountPayable:
                    this.label3.Text = "廠商名稱";
                    this.itemList = new List<string> { "應付帳款", "應付費用", "現金", "支票", "進貨折讓", "進貨費用", "其它", "預付款" };

                    break;

                case ACCDAL.VOU.TrunVouFromRSBPR2.iType.AccountReceivable:
                    this.label3.Text = "客戶名稱";
                    this.itemList = new List<string> { "現金", "支票", "銷貨折讓", "銷貨費用", "其它", "預收款", "應收帳款", "應收收入" };
                    break;
            }


            //顯示可以選取的科目明細
            for (int i = 1; i <= 8; i++)
            {
                // The loop runs over the fixed 8 panels; for example Purchase has 3 item labels,
                // so panels 1 to 3 are shown and relabelled, and panels 4 to 8 are hidden.
                var pl = this.plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(p => p.Name == "trunVouItemPanel" + i.ToString());
                pl.Visible = i <= this.itemList.Count;

                if (i <= this.itemList.Count)
                {
                    // Each shown panel gets the i-th label from itemList and has its item,
                    // department and names blanked, with both amounts set to 0, so no values carry
                    // over from the previous kind or customer.
                    pl.ItemIDLabel.Text = this.itemList[i - 1];
                    pl.ItemIDTextBox.Text = "";
                    pl.ItemNameLabel.Text = "";
                    pl.DepIDTextBox.Text = "";
                    pl.DepNameLabel.Text = "";
                    pl.CAmountTextBox.Text = "0";
                    pl.DAmountTextBox.Text = "0";
                }
            }
        }
        

        /// <summary>
        /// Opens the picker on mouse-down for whichever control raised the event; ShowSelectForm
        /// acts only when that control is named cboID0.
        /// </summary>
        private void cboDepNo10_MouseDown(object sender, MouseEventArgs e)
        {
            ShowSelectForm(sender);
        }

        ////依所選資料來源,顯示資料彈跳視窗
        private void ShowSelectForm(object sender)
        {
            // dataKind stays empty for any control other than cboID0, and then nothing happens,
            // including no call to SetDefaultItemAndDep.
            string dataKind = "";
            // The picker works through naming: for cboID0 the ID goes to txID0 and the name to
            // lbID0, found by swapping the cbo prefix for tx or lb.
            string ctrName = ((Control)sender).Name;
            switch (ctrName)
            {
                case "cboID0":
                    // Supplier kinds (external repair, purchase, purchase return, payable) open
                    // the supplier list; customer kinds (repair, delivery, delivery return,
                    // receivable) open the customer list.
                    switch (this.objTrunVou.CurrType)
                    {
                        case ACCDAL.VOU.TrunVouFromRSBPR2.iType.ExRepair:
                        case ACCDAL.VOU.TrunVouFromRSBPR2.iType.Purchase:
                        case ACCDAL.VOU.TrunVouFromRSBPR2.iType.PurchaseReturn:
                        case ACCDAL.VOU.TrunVouFromRSBPR2.iType.AccountPayable:
                            dataKind = "SupplierName";
                            break;

                        case ACCDAL.VOU.TrunVouFromRSBPR2.iType.Repair:
                        case ACCDAL.VOU.TrunVouFromRSBPR2.iType.Delivery:
                        case ACCDAL.VOU.TrunVouFromRSBPR2.iType.DeliveryReturn:
                        case ACCDAL.VOU.TrunVouFromRSBPR2.iType.AccountReceivable:
                            dataKind = "CustomerName";
                            break;
                    }
                    break;
 
            }

            if (!string.IsNullOrEmpty(dataKind))
            {
                ACCBase.popupForm.frmSelectData fm = new ACCBase.popupForm.frmSelectData(dataKind, false, 0, false);

                fm.SetParentForm = this;
                // The current ID is passed to the picker, presumably as its starting selection.
                fm.OriDataID = GetCtrlByName(ctrName.Replace("cbo", "tx")).Text.Trim();

                if (fm.ShowDialog() == DialogResult.OK)
                {
                    // Only a non-empty picked ID resets the screen: the ID and name are filled in,
                    // the grid is unbound with its click handler detached, and the voucher header
                    // and item panels are cleared, because the old results belong to the previous
                    // customer or supplier.
                    if (!String.IsNullOrEmpty(fm.DataID))
                    {
                        GetCtrlByName(ctrName.Replace("cbo", "tx")).Text = fm.DataID;
                        GetCtrlByName(ctrName.Replace("cbo", "lb")).Text = fm.DataName;

                        GetCtrlByName(ctrName.Replace("cbo", "tx")).Focus();

                        this.ClearDGVEvent();
                        this.dgvSource.DataSource = null;

                        this.cbHeader.ChangeCheckBoxWithoutFireEvent(false);
                        this.ClearVouData0();
                        this.SetVOUInfo();
                    }
                }
                //設定互動的科目與部門
                this.SetDefaultItemAndDep();
            }
        }

        /// <summary>
        /// Looks in gbSearch first and then gbVouData and returns the first direct child with that
        /// name; when neither box holds it the result is null.
        /// </summary>
        private Control GetCtrlByName(string ctrlName)
        {
            List<GroupBox> ctrlParent = new List<GroupBox>();
            ctrlParent.Add(this.gbSearch);
            ctrlParent.Add(this.gbVouData);

            foreach (var parent in ctrlParent)
            {
                if (parent.Controls.ContainsKey(ctrlName))
                {
                    return parent.Controls[ctrlName];
                }
            }

            return null;
        }

        /// <summary>
        /// Looks up a display value for currID through objGetData and returns it trimmed. An empty
        /// result shows a "no such number" warning naming msgName, unless msgName is empty; any
        /// exception is shown as a message and the method returns an empty string.
        /// </summary>
        private string GetCurrName(string currID, string strFieldName, string strKeyName, string msgName)
        {
            string curName = "";
            try
            {
                curName = this.objGetData.GetDataValue(currID, strFieldName, strKeyName).Trim();
                if (string.IsNullOrEmpty(curName) && !string.IsNullOrEmpty(msgName))
                {
                    com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("無此" + msgName + "編號，請重新輸入!",
                                      "訊息",
                                      com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK,
                                      com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(ex.Message, "GetCurrNameError",
                     com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK,
                     com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Error);
                curName = "";
            }
            return curName;
        }
        ///檢查資料型態是否符合
        private bool CheckQueryData()
        {
            // The two required fields are the bill kind and the customer or supplier ID; the dates
            // and the begin and end IDs are passed on unchecked.
            if (string.IsNullOrEmpty(this.cboType0.Text.Trim()))
            {
                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(label1.Text.Trim() + "不可空白!",
                                          "錯誤",
                                          com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK,
                                          com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
                return false;
            }

            if (string.IsNullOrEmpty(this.txID0.Text.Trim()))
            {
                // label3's caption is switched by SetVOUInfo between supplier name and customer
                // name, so the message names whichever applies to the current kind.
                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(label3.Text.Trim() + "不可空白!",
                                          "錯誤",
                                          com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK,
                                          com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The click handler is detached before reloading so that RefreshData, which attaches it
        /// again, leaves exactly one subscription.
        /// </summary>
        private void butQuery_Click(object sender, EventArgs e)
        {
            if (!CheckQueryData())
                return;


            this.ClearDGVEvent();
            this.cbHeader.ChangeCheckBoxWithoutFireEvent(false);

            this.RefreshData(); 
        }

        private void RefreshData()
        {
            try
            {
                this.dgvSource.DataSource = null;

                string No = this.txID0.Text.Trim();

                this.objTrunVou.No = No;
                // Dates are passed as DateTime.ToString() output, which uses the current culture's
                // default format.
                this.objTrunVou.BegDate = this.TwBegDate0.Value.ToString();
                this.objTrunVou.EndDate = this.TwEndDate0.Value.ToString();

                this.objTrunVou.BegID = this.txBegID0.Text.Trim();
                this.objTrunVou.EndID = this.txEndID0.Text.Trim();

                // The grid is bound only when a MasterData table with at least one row comes back;
                // a null DataSet, a missing table or zero rows all give the "no data" message and
                // leave the grid unbound.
                this.dsData = this.objTrunVou.CreateDataSet();
              
                    if (this.dsData == null ||
                        !this.dsData.Tables.Contains("MasterData") ||
                        this.dsData.Tables["MasterData"].Rows.Count <= 0)
                    {
                        com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("查無資料!",
                                              "訊息",
                                              com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK,
                                              com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Information);

                    }
                    else
                    {
                        this.dgvSource.DataSource = this.dsData;
                        // Binding through DataSource plus DataMember ties the grid to the
                        // MasterData table inside the DataSet, which stays in dsData for later
                        // use.
                        this.dgvSource.DataMember = "MasterData";

                        com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("資料搜尋完成!!",
                                                 "訊息",
                                                 com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK,
                                                 com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Information);
                    }

                    // The handler is attached after both outcomes, so row clicks are live even
                    // when no data was found; on an exception the catch block detaches it again
                    // and unbinds the grid.
                    this.dgvSource.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSource_CellContentClick);
                }
                catch (Exception ex)
                {
                    this.ClearDGVEvent();
                    com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(ex.Message, "Error",
                         com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK,
                         com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Error);
                    this.dgvSource.DataSource = null;
                }          
        }

        /// <summary>
        /// Sets dChk on every row to the header's state, then recomputes totals and reformats
        /// decimals only when the grid has rows.
        /// </summary>
        private void cbHeader_CheckedChanged(bool state)
        {
            //Select/UnSelect all rows                                              
            foreach (DataGridViewRow r in dgvSource.Rows)
                r.Cells["dChk"].Value = state;
            // RefreshEdit makes a cell that is being edited show the new check value instead of
            // its pending edit.
            dgvSource.RefreshEdit();

            if (this.dgvSource.Rows.Count <= 0)
                return;

            this.SumAmount();
            this.AdjustDecimalFormat();

        }

        /// <summary>
        /// 將勾選資料重新計算金額
        /// </summary>
        private void dgvSource_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.dgvSource.Rows.Count <= 0)
                    return;

                // Only clicks on column 0 of a real row count (RowIndex -1 is the header). A check
                // box cell keeps its new value in edit state until committed, so CommitEdit must
                // come first or SumAmount would read the old value.
                if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                    this.dgvSource.CommitEdit(DataGridViewDataErrorContexts.Commit);
                else
                    return;

                this.SumAmount();
            }
            catch (Exception ex)
            {
                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(ex.Message, "Error",
                     com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK,
                     com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 設定科目金額
        /// </summary>
        private void SetVouItemValue(TrunVouItemPanel tPanel, bool isD, VouAmountItem amountItem)
        {
            // isD picks the side: the absolute amount goes to debit or credit and the other side
            // gets "0". For example a value of -1500 with isD false gives credit 1500 and debit 0.
            tPanel.DAmountTextBox.Text = isD ? Math.Abs(amountItem.Value).ToString() : "0";
            tPanel.CAmountTextBox.Text = !isD ? Math.Abs(amountItem.Value).ToString() : "0";

            // Each bill ID gets the selected kind's label and a colon and the IDs are joined with
            // semicolons; for kind label T and bills 001 and 002 the note is "T:001;T:002", stored
            // on the side that received the amount.
            string Notes = string.Join(";", amountItem.BillList.Select(id => this.cboType0.SelectedItem.ToString() + ":" + id));

            if (isD)
                tPanel.DNotes = Notes;
            else
                tPanel.CNotes = Notes;

            // The panel is enabled only when at least one side is above zero; when both are zero
            // its Enabled state is left as it was, not turned off.
            if (!(Convert.ToDecimal(tPanel.DAmountTextBox.Text.Trim()) <= 0 && Convert.ToDecimal(tPanel.CAmountTextBox.Text.Trim()) <= 0))
                tPanel.Enabled = true;
        }
    }
}
