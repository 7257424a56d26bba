/*
 * Handles the input side of the form that turns source records into voucher entries. On load, the
 * source grid's amount columns are formatted with the system's decimal-place setting. The
 * validating handlers then check the typed IDs: department and account IDs in each voucher item
 * panel, and the supplier or customer ID in txID0. The popup handler lets the user pick a
 * department or account from a list. Each time txID0 passes validation, SetDefaultItemAndDep
 * refills the panels with the default department and with the accounts tied to that supplier or
 * customer. The type held in objTrunVou.CurrType decides whether a supplier or a customer is used
 * and which panels are filled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using com.jalroNex.IFComponents.IFMessageBox;
using iFreelancerWinTools;

using ACCDAL.VOU;
using ACCDAL.ProcessDAL;
using ACCDAL;


namespace ACCVOU.TrunVouSourceForm
{
    public partial class frmFromRSBPR2 : frmTrunVouSourceBaseForm
    {
        /// <summary>
        /// Runs once when the form loads. It sets up the grid and date pickers, selects the first
        /// type, and gives every money column the same number format.
        /// </summary>
        private void frmFromRSBPR2_Load(object sender, EventArgs e)
        {
            SetGridUIFormat(this.dgvSource);
            SetTWDateTimePickerShowMode(this.TwBegDate0);
            SetTWDateTimePickerShowMode(this.TwEndDate0);
            SetTWDateTimePickerShowMode(this.TwVoucherDate0);
            // Selecting index 0 assumes cboType0 already has at least one item by this point. With
            // an empty list, this assignment throws.
            cboType0.SelectedIndex = 0;

            // strDecime is the count of decimal places, read from the "SysDecime" parameter.
            // Convert.ToInt32 throws if the parameter is not numeric. new string('0', n) below
            // throws if the value is negative.
            strDecime = Convert.ToInt32(objUtility.GetParValue("SysDecime"));

            // Each format puts a thousands separator before the fixed decimals. For example, with
            // strDecime = 2 the format is "##,##0.00", so 1234.5 shows as "1,234.50". The same
            // string is built for every column, so any new money column needs its own line here.
            this.dgvSource.Columns["dSumRepair"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            this.dgvSource.Columns["dSumReturnFee"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            this.dgvSource.Columns["dTotal"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            this.dgvSource.Columns["dTax"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            this.dgvSource.Columns["dCash"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            this.dgvSource.Columns["dDiscount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            this.dgvSource.Columns["dRemittance"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            this.dgvSource.Columns["dElse"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            this.dgvSource.Columns["dPrepA"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            this.dgvSource.Columns["dPrepB"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            this.dgvSource.Columns["dPrepC"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);            
            this.dgvSource.Columns["dAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            this.dgvSource.Columns["dSBPAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            this.dgvSource.Columns["dRSBPAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            this.dgvSource.Columns["daCheck"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
            this.dgvSource.Columns["dOverflowRevenue"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
        }

        //一般輸入時的validating
        private void IDText_Validating(object sender, CancelEventArgs e)
        {
            //IDTextBox:txDepID、txItemID
            try
            {
                // chktextbox is a form-level flag. It is reset to true on each validation and set
                // to false on any failure, so other code can see whether the last ID check passed.
                chktextbox = true;
                TextBox txtBox = (TextBox)sender;
                String strID = txtBox.Text.Trim();
                // The text box must sit directly inside a TrunVouItemPanel. If it does not, the
                // cast throws and the catch below cancels the validation.
                TrunVouItemPanel poPanel = (TrunVouItemPanel)txtBox.Parent;

                // The box is told apart by its name prefix, so the same handler serves the
                // department and account boxes of every item panel.
                if (txtBox.Name.StartsWith("txDepID"))
                {
                    if (!String.IsNullOrEmpty(strID))
                    {
                        // GetCurrName looks up the display name for the ID. An empty result is
                        // treated as "not found": the ID and label are cleared, and e.Cancel keeps
                        // focus in the box.
                        String strDepName = GetCurrName(strID, "DepName", "DepNo", "部門");
                        if (!String.IsNullOrEmpty(strDepName))
                        {
                            poPanel.DepNameLabel.Text = strDepName;
                        }
                        else
                        {
                            chktextbox = false;
                            poPanel.DepIDTextBox.Text = "";
                            poPanel.DepNameLabel.Text = "";
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        // An empty ID is accepted. Only the stale name label is cleared.
                        poPanel.DepNameLabel.Text = "";
                    }
                }
                else if (txtBox.Name.StartsWith("txItemID"))
                {
                    if (!String.IsNullOrEmpty(strID))
                    {
                        // Same lookup pattern as the department branch, but for the account name
                        // in the item panel.
                        String strItemName = GetCurrName(strID, "ItemChineseName", "ItemID", "會計科目");
                        if (!String.IsNullOrEmpty(strItemName))
                        {
                            poPanel.ItemNameLabel.Text = strItemName;
                        }
                        else
                        {
                            chktextbox = false;
                            poPanel.ItemIDTextBox.Text = "";
                            poPanel.ItemNameLabel.Text = "";
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        poPanel.ItemNameLabel.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during lookup counts as a failed check. The box keeps focus and
                // the error message is shown.
                chktextbox = false;
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                e.Cancel = true;
        }
        }

        //用*的PopupForm時的validating
        private void txID0_Validating(object sender, CancelEventArgs e)
        {
            // Validates the supplier/customer ID in txID0. Which master table is searched depends
            // on the current voucher type.
            Control ctl = (Control)sender;
            String strID = ctl.Text.Trim();
            try
            {
                if (!String.IsNullOrEmpty(strID))
                {
                    String strName = "";
                    // Only a control named "txID0" is checked. Any other sender skips the lookup
                    // and still goes on to reset the header checkbox and reload the defaults.
                    switch (ctl.Name)
                    {
                        case "txID0":
                            switch (objTrunVou.CurrType)
                            {
                                // These four types work against suppliers. An unknown ID cancels,
                                // clears both the box and its label, and returns before the
                                // defaults are reloaded.
                                case TrunVouFromRSBPR2.iType.ExRepair:
                                case TrunVouFromRSBPR2.iType.Purchase:
                                case TrunVouFromRSBPR2.iType.PurchaseReturn:
                                case TrunVouFromRSBPR2.iType.AccountPayable:
                                    strName = GetCurrName(strID, "SupplierAttribName", "SupplierID", "廠商");
                                    if (string.IsNullOrEmpty(strName))
                                    {
                                        e.Cancel = true;
                                        txID0.Text = "";
                                        lbID0.Text = "";
                                        return;
                                    }
                                    lbID0.Text = strName;
                                    break;
                                // These four types work against customers. Failure is handled the
                                // same way as in the supplier branch.
                                case TrunVouFromRSBPR2.iType.Repair:
                                case TrunVouFromRSBPR2.iType.Delivery:
                                case TrunVouFromRSBPR2.iType.AccountReceivable:
                                case TrunVouFromRSBPR2.iType.DeliveryReturn:
                                    strName = GetCurrName(strID, "CustomerAttribName", "CustomerID", "客戶");
                                    if (string.IsNullOrEmpty(strName))
                                    {
                                        e.Cancel = true;
                                        txID0.Text = "";
                                        lbID0.Text = "";
                                        return;
                                    }
                                    lbID0.Text = strName;
                                    break;

                            }
                            break;
                    }
                }
                // This runs after a valid ID, and also when txID0 is left empty. The header
                // checkbox is unchecked without raising its event, and the default department and
                // accounts are reapplied for the new counterpart.
                cbHeader.ChangeCheckBoxWithoutFireEvent(false);
                SetDefaultItemAndDep();
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// check有沒有資料有選的
        /// </summary>
        private bool CheckSelectBill()
        {

            // Returns true as soon as one row has dChk ticked. No bound data, or no ticked row,
            // gives false. An unset cell value converts to false.
            if (dgvSource.DataSource == null)
                return false;

            foreach (DataGridViewRow dgvRow in dgvSource.Rows)
            {
                if (Convert.ToBoolean(dgvRow.Cells["dChk"].Value) == true)
                {
                    return true;
                }
            }
            return false;
        }

        //清除專案的資料
        private void ResetTrunPanel()
        {

            // Zeroes the debit and credit amounts and clears both notes in every item panel.
            // Department and account IDs are left as they are.
            foreach (TrunVouItemPanel tp in plTrunItem.Controls.OfType<TrunVouItemPanel>())
            {
                tp.DAmountTextBox.Text = "0";
                tp.CAmountTextBox.Text = "0";
                tp.DNotes = "";
                tp.CNotes = "";
            }
        }

        /// <summary>
        /// Fills defaults into the item panels in two steps, each in its own try. If the department
        /// lookup fails, the account defaults are still applied.
        /// </summary>
        private void SetDefaultItemAndDep()
        {
            try
            {
                // The default department number comes from the "accDepNo" parameter. Its name is
                // then looked up by department number.
                string strDepNo = objUtility.GetParValue("accDepNo").Trim();
                string strDepName = "";
                if (!String.IsNullOrEmpty(strDepNo))
                {
                    strDepName = objGetData.GetDataValue(strDepNo, "DepName", "DepNo").Trim();
                }

                foreach (TrunVouItemPanel tp in plTrunItem.Controls.OfType<TrunVouItemPanel>())
                {
                    //設定傳票專案的預設部門
                    if (!string.IsNullOrEmpty(strDepNo) && !string.IsNullOrEmpty(strDepName))
                    {
                        // A panel gets the default only when both its department ID and its name
                        // are blank. A department the user has already entered is never
                        // overwritten. Nothing is filled if the parameter is empty or its name is
                        // not found.
                        if (string.IsNullOrEmpty(tp.DepIDTextBox.Text.Trim()) && string.IsNullOrEmpty(tp.DepNameLabel.Text.Trim()))
                        {
                            tp.DepIDTextBox.Text = strDepNo;
                            tp.DepNameLabel.Text = strDepName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show("取得預設部門失敗: " + ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }

            try
            {
                //設定預設專案
                string strID0 = this.txID0.Text.Trim();            //此處是對象類別代號(專案代號)

                string strAPItemID = "";
                string strAPItemName = "";
                string strRDItemID = "";
                string strRDItemName = "";
                string strRDIntrID = "";
                string strRDIntrName = "";

                TrunVouItemPanel foundAP;
                TrunVouItemPanel foundRD;

                switch (objTrunVou.CurrType)
                {
                    case TrunVouFromRSBPR2.iType.Purchase:
                    case TrunVouFromRSBPR2.iType.PurchaseReturn:
                        // The supplier's linked accounts are fetched by the ID. Only the first row
                        // of the first table is used.
                        DataSet suppliers = objGetData.GetSupplierItemValue(strID0);
                        foundAP = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(
                            pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應付帳款") + 1).ToString());
                        if (suppliers != null && suppliers.Tables[0].Rows.Count > 0)
                        {
                            // Panels that are hidden or disabled for this type are skipped, so
                            // only active panels receive or lose an account.
                            if (foundAP != null && foundAP.Visible == true && foundAP.Enabled == true)
                            {
                                strAPItemID = suppliers.Tables[0].Rows[0]["ARItemID"].ToString().Trim();
                                strAPItemName = suppliers.Tables[0].Rows[0]["ARItemName"].ToString().Trim();

                                foundAP.ItemIDTextBox.Text = strAPItemID;
                                foundAP.ItemNameLabel.Text = strAPItemName;
                            }
                        }
                        else if (foundAP != null && foundAP.Visible == true && foundAP.Enabled == true)
                        {
                            foundAP.ItemIDTextBox.Text = "";
                            foundAP.ItemNameLabel.Text = "";
                        }
                        break;
                    case TrunVouFromRSBPR2.iType.Delivery:
                    case TrunVouFromRSBPR2.iType.DeliveryReturn:
                        // The customer branch follows the supplier steps, but fills the panel
                        // found through "應收帳款".
                        DataSet customers = objGetData.GetCustomerItemValue(strID0);
                        foundAP = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(
                            pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應收帳款") + 1).ToString());
                        if (customers != null && customers.Tables[0].Rows.Count > 0)
                        {
                            if (foundAP != null && foundAP.Visible == true && foundAP.Enabled == true)
                            {
                                strAPItemID = customers.Tables[0].Rows[0]["ARItemID"].ToString().Trim();
                                strAPItemName = customers.Tables[0].Rows[0]["ARItemName"].ToString().Trim();

                                foundAP.ItemIDTextBox.Text = strAPItemID;
                                foundAP.ItemNameLabel.Text = strAPItemName;
                            }
                        }
                        else if (foundAP != null && foundAP.Visible == true && foundAP.Enabled == true)
                        {
                            foundAP.ItemIDTextBox.Text = "";
                            foundAP.ItemNameLabel.Text = "";
                        }
                        break;
                    case TrunVouFromRSBPR2.iType.AccountPayable:
                        // For this type, three panels are filled from the same supplier row: the
                        // one found through "應付帳款" from the AR columns, the one through "應付票據"
                        // from the BL columns, and the one through "預付款" from the PR columns.
                        DataSet suppliers1 = objGetData.GetSupplierItemValue(strID0);
                        if (suppliers1 != null && suppliers1.Tables[0].Rows.Count > 0)
                        {
                            foundAP = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(
                            pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應付帳款") + 1).ToString());
                            if (foundAP != null && foundAP.Visible == true && foundAP.Enabled == true)
                            {
                                strAPItemID = suppliers1.Tables[0].Rows[0]["ARItemID"].ToString().Trim();
                                strAPItemName = suppliers1.Tables[0].Rows[0]["ARItemName"].ToString().Trim();

                                foundAP.ItemIDTextBox.Text = strAPItemID;
                                foundAP.ItemNameLabel.Text = strAPItemName;
                            }

                            foundRD = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(
                                pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應付票據") + 1).ToString());
                            if (foundRD != null && foundRD.Visible == true && foundRD.Enabled == true)
                            {
                                strRDItemID = suppliers1.Tables[0].Rows[0]["BLItemID"].ToString().Trim();
                                strRDItemName = suppliers1.Tables[0].Rows[0]["BLItemName"].ToString().Trim();
                                foundRD.ItemIDTextBox.Text = strRDItemID;
                                foundRD.ItemNameLabel.Text = strRDItemName;
                            }

                            foundRD = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(
                                pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("預付款") + 1).ToString());
                            if (foundRD != null && foundRD.Visible == true && foundRD.Enabled == true)
                            {
                                strRDIntrID = suppliers1.Tables[0].Rows[0]["PRItemID"].ToString().Trim();
                                strRDIntrName = suppliers1.Tables[0].Rows[0]["PRItemName"].ToString().Trim();
                                foundRD.ItemIDTextBox.Text = strRDIntrID;
                                foundRD.ItemNameLabel.Text = strRDIntrName;
                            }
                        }
                        else
                        {
                            // With no supplier row, all three of these panels are cleared, as long
                            // as each one is active.
                            foundAP = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(
                                pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應付帳款") + 1).ToString());
                            if (foundAP != null && foundAP.Visible == true && foundAP.Enabled == true)
                            {
                                foundAP.ItemIDTextBox.Text = "";
                                foundAP.ItemNameLabel.Text = "";
                            }
                            foundRD = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(
                                pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應付票據") + 1).ToString());
                            if (foundRD != null && foundRD.Visible == true && foundRD.Enabled == true)
                            {
                                foundRD.ItemIDTextBox.Text = "";
                                foundRD.ItemNameLabel.Text = "";
                            }
                            foundRD = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(
                                pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("預付款") + 1).ToString());
                            if (foundRD != null && foundRD.Visible == true && foundRD.Enabled == true)
                            {
                                foundRD.ItemIDTextBox.Text = "";
                                foundRD.ItemNameLabel.Text = "";
                            }
                        }
                        break;
                    case TrunVouFromRSBPR2.iType.AccountReceivable:
                        // This is the customer counterpart of the branch above. The panels found
                        // through "應收帳款", "應收票據" and "預收款" get the AR, BL and PR columns of the
                        // customer row.
                        DataSet customers1 = objGetData.GetCustomerItemValue(strID0);
                        if (customers1 != null && customers1.Tables[0].Rows.Count > 0)
                        {
                            foundAP = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(
                            pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應收帳款") + 1).ToString());
                            if (foundAP != null && foundAP.Visible == true && foundAP.Enabled == true)
                            {
                                strAPItemID = customers1.Tables[0].Rows[0]["ARItemID"].ToString().Trim();
                                strAPItemName = customers1.Tables[0].Rows[0]["ARItemName"].ToString().Trim();

                                foundAP.ItemIDTextBox.Text = strAPItemID;
                                foundAP.ItemNameLabel.Text = strAPItemName;
                            }

                            foundRD = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(
                                pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應收票據") + 1).ToString());
                            if (foundRD != null && foundRD.Visible == true && foundRD.Enabled == true)
                            {
                                strRDItemID = customers1.Tables[0].Rows[0]["BLItemID"].ToString().Trim();
                                strRDItemName = customers1.Tables[0].Rows[0]["BLItemName"].ToString().Trim();
                                foundRD.ItemIDTextBox.Text = strRDItemID;
                                foundRD.ItemNameLabel.Text = strRDItemName;
                            }
                            foundRD = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(
                                pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("預收款") + 1).ToString());
                            if (foundRD != null && foundRD.Visible == true && foundRD.Enabled == true)
                            {
                                strRDIntrID = customers1.Tables[0].Rows[0]["PRItemID"].ToString().Trim();
                                strRDIntrName = customers1.Tables[0].Rows[0]["PRItemName"].ToString().Trim();
                                foundRD.ItemIDTextBox.Text = strRDIntrID;
                                foundRD.ItemNameLabel.Text = strRDIntrName;
                            }
                        }
                        else
                        {
                            // With no customer row, the same three panels are cleared when active.
                            foundAP = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(
                                pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應收帳款") + 1).ToString());
                            if (foundAP != null && foundAP.Visible == true && foundAP.Enabled == true)
                            {
                                foundAP.ItemIDTextBox.Text = "";
                                foundAP.ItemNameLabel.Text = "";
                            }
                            foundRD = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(
                                pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("應收票據") + 1).ToString());
                            if (foundRD != null && foundRD.Visible == true && foundRD.Enabled == true)
                            {
                                foundRD.ItemIDTextBox.Text = "";
                                foundRD.ItemNameLabel.Text = "";
                            }
                            foundRD = plTrunItem.Controls.OfType<TrunVouItemPanel>().FirstOrDefault(
                                pl => pl.Name == "trunVouItemPanel" + (itemList.IndexOf("預收款") + 1).ToString());
                            if (foundRD != null && foundRD.Visible == true && foundRD.Enabled == true)
                            {
                                foundRD.ItemIDTextBox.Text = "";
                                foundRD.ItemNameLabel.Text = "";
                            }
                        }
                        break;                    
                    // Repair and ExRepair leave the account panels as they are. Types not listed
                    // in this switch are also left unchanged.
                    case TrunVouFromRSBPR2.iType.Repair:
                        break;
                    case TrunVouFromRSBPR2.iType.ExRepair:
                        break;

                }
            }
            catch (Exception ex)
            {
                // Errors here include a returned DataSet with no tables, since Tables[0] is read
                // directly. They are reported without stopping the form.
                IFMessage.Show("取得預設科目失敗: " + ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
        }
        }

        //專案互動時 點選後跑的Click事件
        private void IDComboBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Opens a pick list when a department or account dropdown in an item panel is
                // pressed. The chosen ID and name are written back into that same panel.
                TrunVouItemPanel pl = (TrunVouItemPanel)((Control)sender).Parent;
                if (((Control)sender).Name.StartsWith("cboDepID"))
                {
                    // "DepNo" picks the department list. OriDataID passes the current ID,
                    // presumably so the popup can start from it. SetParentForm hands this form to
                    // the popup.
                    ACCBase.popupForm.frmSelectData frmSelect1 = new ACCBase.popupForm.frmSelectData("DepNo", false, 0, false);
                    frmSelect1.SetParentForm = this;               //傳出父表單(這個表單)的this
                    frmSelect1.OriDataID = pl.DepIDTextBox.Text.Trim();
                    if (frmSelect1.ShowDialog() == DialogResult.OK)
                    {
                        // An empty DataID after OK is ignored, so the existing ID and name stay as
                        // they were.
                        if (frmSelect1.DataID != "")
                        {
                            pl.DepIDTextBox.Text = frmSelect1.DataID;
                            pl.DepNameLabel.Text = frmSelect1.DataName;
                            //在輸入完更改控制項的Text後顯示的Validating有問題，此錯誤較不是可影響在此功能的設計時開發者可進行operator的動作，故以下列方式強制進行指標的移動。
                            pl.DepIDTextBox.Focus();

                        }
                    }
                }
                else if (((Control)sender).Name.StartsWith("cboItemID"))
                {
                    // Same flow as the department branch, but it uses the "ItemID1" list and fills
                    // the account ID and name.
                    ACCBase.popupForm.frmSelectData frmSelect1 = new ACCBase.popupForm.frmSelectData("ItemID1", false, 0, false);
                    frmSelect1.SetParentForm = this;//傳出父表單(這個表單)的this
                    frmSelect1.OriDataID = pl.ItemIDTextBox.Text.Trim();
                    if (frmSelect1.ShowDialog() == DialogResult.OK)
                    {
                        if (frmSelect1.DataID != "")
                        {
                            pl.ItemIDTextBox.Text = frmSelect1.DataID;
                            pl.ItemNameLabel.Text = frmSelect1.DataName;
                            //在輸入完更改控制項的Text後顯示的Validating有問題，此錯誤較不是可影響在此功能的設計時開發者可進行operator的動作，故以下列方式強制進行指標的移動。
                            pl.ItemIDTextBox.Focus();
                        }
                    }
                }
            }
            catch (System.InvalidOperationException)
            {
                // An InvalidOperationException from showing the popup is reported with its own
                // message. Other errors fall through to the general handler below.
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
        }
        }
    }




    
}
