//************************************************************************************
// 功能說明：應收票據批次託收
//************************************************************************************
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ACCDAL;
using ACCDAL.ProcessDAL;
using ACCBase;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCBIL
{
	public partial class frmBIL120 : ACCBase.PanelFormBase
	{
		private ACCDAL.Utility objUtility = new ACCDAL.Utility();
        private ACCDAL.ProcessDAL.SelectData objSelectDate = new ACCDAL.ProcessDAL.SelectData();
        private ACCDAL.ProcessDAL.GetData objGetData = new ACCDAL.ProcessDAL.GetData();
        private ACCDAL.BIL.BIL100 objBIL100 = ACCDAL.BIL.BIL100.GetProfile();
        private ACCDAL.BIL.BIL120 objBIL120 = new ACCDAL.BIL.BIL120();
        private ACCDAL.ProcessDAL.DataObject objDataObject = new ACCDAL.ProcessDAL.DataObject();
       
		/// <summary>
		/// Number of decimal places for amounts. RefreshData reads it from the "SysDecime"
		/// parameter each time and uses it to build the amount column's display format.
		/// </summary>
		private int strDecime;
        /// <summary>
        /// Data source of the grid, rebuilt by every RefreshData call; the grid shows its
        /// "AccBilling" table.
        /// </summary>
        private DataSet dsBIL120;
		
		public frmBIL120()
		{
			InitializeComponent();
		}

		private void frmBIL120_Load(object sender, System.EventArgs e)
		{
            this.SetGridUIFormat(this.DataGrid1);
            this.SetTWDateTimePickerShowMode(this.TwDate);

            // Must be set before RefreshData binds the data set, so the grid keeps only its
            // designed columns, which map to table fields through DataPropertyName.
            this.DataGrid1.AutoGenerateColumns = false;

            this.RefreshData();

            this.TwDate.Value = DateTime.Today.Date;
            this.txAccountID.Text = "";

            this.TwDate.Focus();
            this.bnAllCancel.Checked = true;
            this.DataGrid1.ClearSelection();
            this.TwDate.Text = "";
		}
		
		private void cboAccountID_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            ShowSelectForm(sender);			
		}

		/// <summary>
		/// Opens the shared picker and copies what is picked into the account fields. The picker
		/// gets the control name minus its first three characters, so "cboAccountID" becomes
		/// "AccountID". Only the cboAccountID case does anything. Picking an empty DataID, or
		/// closing without OK, leaves the current values untouched.
		/// </summary>
		private void ShowSelectForm(Object sender)
		{
            ACCBase.popupForm.frmSelectData fSelectData = new ACCBase.popupForm.frmSelectData((((ComboBox)sender).Name.Substring(3)), false, 0, false);
            fSelectData.SetParentForm = this;

            try
            {
                string iComboBox = ((ComboBox)sender).Name.ToString();

                switch (iComboBox)
                {
                    case "cboAccountID":
                        fSelectData.OriDataID = this.txAccountID.Text;
                        if (fSelectData.ShowDialog() == DialogResult.OK)
                        {
                            if (fSelectData.DataID != "")
                            {
                                // DataName1, DataName and DataName2 fill the same three labels
                                // that txAccountID_Validating fills from a typed code.
                                this.txAccountID.Text = fSelectData.DataID;
                                this.lblAcBankID.Text = fSelectData.DataName1;
                                this.lblAcBankName.Text = fSelectData.DataName;
                                this.lblAcNo.Text = fSelectData.DataName2;
                                this.txAccountID.Focus();
                            }
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (System.InvalidOperationException)
            {
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
		}

        //重新整理資料
        private void RefreshData()
        {
            // A new data set replaces the old one on each call. The check column has no
            // DataPropertyName, so the rebound rows start with no ticks.
            this.dsBIL120 = objBIL120.CreateDataSet();
            this.DataGrid1.DataSource = dsBIL120 ;
            this.DataGrid1.DataMember = "AccBilling";
            this.DataGrid1.ClearSelection();


            strDecime = Convert.ToInt32(objUtility.GetParValue("SysDecime"));
            // dAmount is read-only in the designer, so the grouped pattern is the one used. For
            // example, strDecime 2 gives "##,##0.00", and 1234.5 shows as "1,234.50".
            this.dAmount.DefaultCellStyle.Format =
                this.dAmount.ReadOnly ? "##,##0." + new string('0', strDecime) : "####0." + new string('0', strDecime);
            
        }

        /// <summary>
        /// Handler of the 重整 button: reloads the bills and sets the radio pair back to 全部不選.
        /// </summary>
        private void frmBIL120_PrintOK_Click(object sender, System.EventArgs e)
        {
            RefreshData();
            this.bnAllCancel.Checked = true;
        }

		/// <summary>
		/// Handler of the 託收 button. Three checks run in this order, and the first one that fails
		/// shows its message and stops: the account must not be blank, at least one row must be
		/// ticked, and no ticked bill may already have changed in the database. Only after all
		/// three pass is each ticked bill updated. After that the grid is reloaded.
		/// </summary>
		private void frmBIL120_PrintCancel_Click(object sender, System.EventArgs e)
		{
            try
            {
                if (this.txAccountID.Text.Trim() == "")
                {
                    IFMessage.Show("託收帳戶不可空白！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    this.txAccountID.Focus();
                }
                else if (CheckDataGrid() <= 0)
                {
                    IFMessage.Show("請選擇票據明細，否則無法託收！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    this.DataGrid1.Focus();
                }
                else if (CheckBillingID())
                {
                    IFMessage.Show("部分票據已託收，請重整!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                }
                else
                {
                    string BillingID;

                    foreach (DataGridViewRow curRow in this.DataGrid1.Rows)
                    {
                        // Column 0 is the tick box and column 1 the bill number, matching the
                        // designer's column order. Convert.ToBoolean of a null cell value gives
                        // false, so rows never touched count as unticked.
                        if (Convert.ToBoolean(((DataGridViewCheckBoxCell)curRow.Cells[0]).Value) == true)
                        {
                            BillingID = curRow.Cells[1].Value.ToString();

                            objBIL120.DataAccID = this.txAccountID.Text.Trim();
                            // In this format "/" becomes the current culture's date separator, and
                            // the year follows the culture's calendar. For example, 19 Nov 2024
                            // under a Gregorian culture with "/" gives "2024/11/19".
                            objBIL120.MoveDate = this.TwDate.Value.ToString("yyyy/MM/dd");

                            // One UpdateData call per bill. If a call throws, the loop ends in the
                            // catch below, and the bills already passed to UpdateData are not
                            // undone here.
                            objBIL120.UpdateData(BillingID);
                        }
                    }

                    IFMessage.Show("更新完成!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.None);

                    RefreshData();


                }

            }
            catch (Exception exX)
            {
                IFMessage.Show(exX.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }


		}

        /// <summary>
        /// 檢查是否有選取資料
        /// </summary>
        /// <returns>回傳選取筆數</returns>
        private int CheckDataGrid()
        {
            // Counts ticked rows with the same null-as-false rule used in the update loop. For
            // example, two of five rows ticked returns 2.
            int iSelect = 0;
            foreach (DataGridViewRow curRow in this.DataGrid1.Rows)
            {
                if (Convert.ToBoolean(((DataGridViewCheckBoxCell)curRow.Cells[0]).Value) == true)
                {
                    iSelect += 1;
                }
            }

            return iSelect;
        }

        /// <summary>
        /// 檢查傳收資料庫票據狀態是否已經異動
        /// </summary>
        /// <returns>true 已做異動 false 尚未異動</returns>
        private bool CheckBillingID()
        {
            // Keeps scanning after the first hit, so every ticked bill is checked against the
            // database. It returns true if any one of them reports a change.
            bool iResult = false;
            foreach (DataGridViewRow curRow in this.DataGrid1.Rows)
            {
                if (Convert.ToBoolean(((DataGridViewCheckBoxCell)curRow.Cells[0]).Value) == true)
                {
                    string BillingID = curRow.Cells[1].Value.ToString();

                    if (objBIL120.CheckBillingID(BillingID))
                    {
                        iResult = true;

                    }
                }
            }

            return iResult;
        
        }

		private void radioAll_Click(object sender, System.EventArgs e)
		{
            CheckboxAllSelected(this.DataGrid1, true);

		}

        /// <summary>
        /// Writes checkd_status into column 0 of every row of DataGrid1. An empty grid leaves
        /// nothing to change.
        /// </summary>
        private void CheckboxAllSelected(DataGridView sender, bool checkd_status)
        {
            for (int i = 0; i < this.DataGrid1.RowCount; i++)
            {
                this.DataGrid1.Rows[i].Cells[0].Value = checkd_status;
            }
        }

		private void radioAllCancel_Click(object sender, System.EventArgs e)
		{
            CheckboxAllSelected(this.DataGrid1, false);
		}

        private void txAccountID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A blank entry is accepted without a lookup and keeps whatever the labels already
            // show.
            if (this.txAccountID.Text.Trim() != "")
            {
                DataSet dsAC320 = new DataSet();

                dsAC320 = objGetData.GetAccountValue(((TextBox)sender).Text);

                // An unknown code clears the code and all three labels. Setting e.Cancel keeps the
                // focus in txAccountID.
                if (dsAC320.Tables[0].Rows.Count == 0)
                {
                    IFMessage.Show("無此帳戶編號，請重新輸入！","錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    this.lblAcBankID.Text = "";
                    this.lblAcBankName.Text = "";

                    this.lblAcNo.Text = "";

                    this.txAccountID.Text = "";

                    e.Cancel = true;
                    return;

                }

                // Columns 1, 2 and 3 of the first returned row fill the bank ID, bank name and
                // account number labels.
                this.lblAcBankID.Text = dsAC320.Tables[0].Rows[0][1].ToString();
                this.lblAcBankName.Text = dsAC320.Tables[0].Rows[0][2].ToString();

                this.lblAcNo.Text = dsAC320.Tables[0].Rows[0][3].ToString();
                
             }


        }
    }
}
