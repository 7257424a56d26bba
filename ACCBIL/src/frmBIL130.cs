/*
 * A Windows form for batch cashing of bills. The user picks a bill kind and a cashing account,
 * queries the uncashed bills into a grid, ticks rows and presses the cash button, which updates
 * each ticked bill through BIL130 and can also request vouchers. The bill kind combo stores "R" or
 * "P" in BilType, and RefreshData passes BilType and the account text to BIL130 to rebuild the
 * grid's data set. The account code can be typed, which is checked on Validating, or chosen from
 * the picker that the combo under the text box opens; either way the three account labels are
 * filled. Before any update, the cash handler checks the account, the number of ticked rows and
 * whether any bill is already cashed; when vouchers are wanted it also checks the closing dates
 * and the accounting items.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ACCBase;
using ACCBase.popupForm;
using ACCDAL;
using ACCDAL.BIL;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents;
using com.jalroNex.IFComponents.IFMessageBox;
namespace ACCBIL
{
 public class frmBIL130 : PanelFormBase
 {
  private System.ComponentModel.IContainer components;
  internal System.Windows.Forms.TextBox txAccountID;
  internal System.Windows.Forms.ComboBox cboAccountID;
  internal System.Windows.Forms.ComboBox cboType;
  internal System.Windows.Forms.Label Label2;
  internal System.Windows.Forms.Label Label12;
  internal System.Windows.Forms.Label Label1;
  internal System.Windows.Forms.CheckBox chkTrunVou;
  
  
  /// <summary>
  /// Data set returned by BIL130.CreateDataSet. The grid binds to its "AccBilling" table, and a new
  /// one replaces it on every refresh.
  /// </summary>
  private DataSet dsBIL130;
  private Utility objUtility = new Utility();
  private SelectData objSelectDate = new SelectData();
  private GetData objGetData = new GetData();
  private BIL100 objBIL100 = BIL100.GetProfile();
  private BIL130 objBIL130 = new BIL130();
  private ACCDAL.ProcessDAL.DataObject objDataObject = new ACCDAL.ProcessDAL.DataObject();
  private frmBase objfrmbase = new frmBase();

  /// <summary>
  /// "R" for the first bill kind or "P" for the second. Only cboType_SelectedIndexChanged sets it,
  /// and it is copied into BIL130 before each query and each update.
  /// </summary>
  private string BilType;
  /// <summary>
  /// Number of decimal places read from the "SysDecime" parameter, used to build the amount
  /// column's display format.
  /// </summary>
  private int strDecime;
  private System.Windows.Forms.Label label3;
  internal iFreelancerWinTools.TWDateTimePicker TwDate;
  internal System.Windows.Forms.Label lblAcNo;
  internal System.Windows.Forms.Label lblAcBankName;
  internal System.Windows.Forms.Label lblAcBankID;
  private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton bnAll;
  private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton bnAllCancel;
  private System.Windows.Forms.DataGridViewCheckBoxColumn dselect;
  private System.Windows.Forms.DataGridViewTextBoxColumn dBillingType;
  private System.Windows.Forms.DataGridViewTextBoxColumn dBillingID;
  private System.Windows.Forms.DataGridViewTextBoxColumn dBillingDate;
  private System.Windows.Forms.DataGridViewTextBoxColumn dDueDate;
  private System.Windows.Forms.DataGridViewTextBoxColumn dPreCashDay;
  private System.Windows.Forms.DataGridViewTextBoxColumn dDepName;
  private System.Windows.Forms.DataGridViewTextBoxColumn dName;
  private System.Windows.Forms.DataGridViewTextBoxColumn dAmount;
  private System.Windows.Forms.DataGridViewTextBoxColumn dID;
  private System.Windows.Forms.DataGridViewTextBoxColumn dBLItemID;
  private System.Windows.Forms.DataGridViewTextBoxColumn dDepNo;
  private System.Windows.Forms.DataGridViewTextBoxColumn dType;
  private System.Windows.Forms.DataGridViewTextBoxColumn dStatus;
  private System.Windows.Forms.DataGridViewTextBoxColumn dState;
  private System.Windows.Forms.DataGridViewTextBoxColumn BankAttribName;
  private System.Windows.Forms.DataGridViewTextBoxColumn AccountNo;
  private System.Windows.Forms.DataGridViewTextBoxColumn d;
  internal com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid1;
  internal System.Windows.Forms.Label label4;
		
  public frmBIL130()
  {
   InitializeComponent();
  }

  private void frmBIL130_Load(object sender, EventArgs e)
  {
   base.SetGridUIFormat(this.DataGrid1);
   this.SetTWDateTimePickerShowMode(TwDate);

   // With automatic columns off, the grid shows only the designer columns, each bound through its
   // DataPropertyName.
   this.DataGrid1.AutoGenerateColumns = false;
   
   // This first query runs before BilType has been assigned and before the account text is cleared
   // below.
   RefreshData();
   TwDate.Value = DateTime.Today.Date;
   cboType.SelectedIndex = -1;
   chkTrunVou.Checked = false;
   txAccountID.Text = "";

   lblAcBankID.Text = "";
   lblAcBankName.Text = "";
   lblAcNo.Text = "";
   

   cboType.Focus();

   bnAllCancel.Checked = true;
   // Moving the index from -1 to 0 always raises SelectedIndexChanged, so BilType becomes "R" here
   // even if the combo already showed the first item.
   cboType.SelectedIndex = 0;
  }

  // <summary>
  // 存款帳號驗證
  // </summary>
  // <param name="sender"></param>
  // <param name="e"></param>
  // <returns></returns>		
  // <history>
  // 	Modify	2008/03/25	追溯修改
  // </history>
  private void txAccountID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
  {
   // A blank code clears the account labels and is accepted. A non-blank code is looked up with
   // GetAccountValue; if no row comes back, the warning is shown, all fields are cleared and
   // e.Cancel is set, so focus stays in the text box.
   if (this.txAccountID.Text.Trim() != "")
   {
    DataSet tempDataSet = new DataSet();
    tempDataSet = objGetData.GetAccountValue(((TextBox) sender).Text);
    if (tempDataSet.Tables[0].Rows.Count == 0)
    {
     IFMessage.Show("無此帳戶編號，請重新輸入！", "錯誤",
      IFMessageBoxButtons.OK,
      IFMessageBoxIcon.Warning);
     this.lblAcBankID.Text = "";
     this.lblAcBankName.Text = "";
     this.lblAcNo.Text = "";
     this.txAccountID.Text = "";
     e.Cancel = true;
    }
    else
    {
     // Columns 1, 2 and 3 of the first matching row fill the bank ID, bank name and account number
     // labels, the same labels the picker fills in ShowSelectForm.
     this.lblAcBankID.Text = tempDataSet.Tables[0].Rows[0][1].ToString();
     this.lblAcBankName.Text = tempDataSet.Tables[0].Rows[0][2].ToString();
     this.lblAcNo.Text = tempDataSet.Tables[0].Rows[0][3].ToString();
    }
   }
   else
   {
    this.lblAcBankID.Text = "";
    this.lblAcBankName.Text = "";
    this.lblAcNo.Text = "";
    this.txAccountID.Text = "";
   }
  }
  /// <summary>
  /// Any mouse press on the combo opens the account picker, so the combo acts only as a button
  /// beside the text box.
  /// </summary>
  private void cboAccountID_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
  {
   this.ShowSelectForm(sender);
  }

  // <summary>
  // 顯示相關檔檔案
  // </summary>
  // <param name="sender"></param>
  // <history>
  // 	Modify	2008/03/25	追溯修改
  // </history>
  private void ShowSelectForm(object sender)
  {
   // The picker is built for the "AccountID" list and given the current code as OriDataID. Only a
   // sender named "cboAccountID" is handled; a cancelled dialog or an empty DataID leaves every
   // field unchanged.
   frmSelectData fm = new frmSelectData("AccountID", false, 0, false);
   fm.SetParentForm = this;
   try
   {
    DialogResult dr;
    string tempname = ((ComboBox) sender).Name.ToString();
    switch (tempname)
    {
     case "cboAccountID":
      fm.OriDataID = this.txAccountID.Text.Trim();
      dr = fm.ShowDialog();
      if (dr == DialogResult.OK)
      {
       if (fm.DataID != "")
       {
        this.txAccountID.Text = fm.DataID;
        this.lblAcBankID.Text = fm.DataName1;
        this.lblAcBankName.Text = fm.DataName;
        this.lblAcNo.Text = fm.DataName2;
        // Focus returns to txAccountID, so leaving it later runs Validating on the picked code as
        // well.
        txAccountID.Focus();
       }
      }
      break;
    }
   }
   catch (System.InvalidOperationException)
   {
    // InvalidOperationException gets its own message; the general handler below shows the text of
    // any other exception.
    IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
   }
   catch (Exception E)
   {
    IFMessage.Show(E.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
   }
  }

  // <summary>
  // 重新整理資料
  // </summary>
  // <history>
  // 	Modify	2008/03/25	追溯修改
  // </history>
  private void RefreshData()
  {
   // The query depends on both BilType and the account text, so callers must set these before
   // calling.
   objBIL130.BilType = BilType;
   objBIL130.DataAccID = txAccountID.Text;
    dsBIL130 = objBIL130.CreateDataSet();
    this.DataGrid1.DataSource = dsBIL130;
    this.DataGrid1.DataMember = "AccBilling";
    strDecime = Convert.ToInt32(objUtility.GetParValue("SysDecime"));
    // Example: with strDecime 2 and the amount column read-only as designed, the format is
    // "##,##0.00", so 1234.5 shows as "1,234.50". An editable column would show it without the
    // group separator.
    dAmount.DefaultCellStyle.Format = (dAmount.ReadOnly == true ? "##,##0." : "####0.") + (new String('0', strDecime));
  }

  // <summary>
  // 兌現
  // </summary>
  // <param name="sender"></param>
  // <param name="e"></param>
  // <history>
  // 	Modify	2008/03/25	追溯修改
  // </history>
  private void frmBIL130_PrintCancel_Click(object sender, EventArgs e)
  {
   // The checks run in a fixed order, and any failure returns before an update: blank account, no
   // ticked rows, bills already cashed, then the voucher checks. Every exception ends in a single
   // message box.
   try
   {
    if (txAccountID.Text.Trim() == "")
    {
     IFMessage.Show("兌現帳戶不可空白！", "訊息",
      IFMessageBoxButtons.OK,
      IFMessageBoxIcon.Warning);
     txAccountID.Focus();
    }
    else
    {
     if (CheckDataGridCount() <= 0)
     {
      IFMessage.Show("請選擇票據明細，否則無法兌現！", "訊息",
       IFMessageBoxButtons.OK,
       IFMessageBoxIcon.Warning);
      DataGrid1.Focus();
      return;
     }
     // Each ticked bill is checked again through BIL130, so bills cashed since the last query
     // block the whole batch.
     if (CheckBillingID())
     {
      IFMessage.Show("部分票據已兌現，請重新搜尋!", "訊息",
       IFMessageBoxButtons.OK,
       IFMessageBoxIcon.Warning);
      return;
     }

     // These checks run only when vouchers are wanted. The date must pass frmBase's start, closing
     // and month-close checks, the old-standard cut-off in BIL130 and the accounting-item check in
     // CheckDataGrid; failing either of the last two unticks the box.
     if (chkTrunVou.Checked)
     {
      if (!objfrmbase.CheckAccStart(TwDate)) return;
      if (!objfrmbase.CheckAccCloseDate(TwDate, "")) return;
      if (!objfrmbase.CheckMonthCloseAccountDate(TwDate, "")) return;
      if (!objBIL130.CheckTurnStandardDate(TwDate.Value))
      {
       IFMessage.Show("舊準則資料已經結轉，不可再產生傳票！", "訊息",
        IFMessageBoxButtons.OK,
        IFMessageBoxIcon.Warning);
       chkTrunVou.Checked = false;
       return;
      }
      if(!CheckDataGrid() )
      {
       chkTrunVou.Checked = false;
       return;
      }
     }
     // The voucher flag is set once on BIL130 for the whole batch.
     objBIL130.chkTrunVou = chkTrunVou.Checked;

     // Cells[0] is the tick box, Cells[2] the bill number and Cells[8] the amount. Each ticked row
     // calls UpdateData on its own, so if an exception occurs part way, the rows before it have
     // already been sent.
     foreach (DataGridViewRow drow in DataGrid1.Rows)
     {
      if (Convert.ToBoolean(drow.Cells[0].Value))
      {
       string strBillingID = drow.Cells[2].Value.ToString();

       objBIL130.BilType = BilType;
       objBIL130.MoveDate = TwDate.Value.ToString("yyyy/MM/dd");
       objBIL130.Amount = Convert.ToDecimal(drow.Cells[8].Value);
       objBIL130.UpdateData(strBillingID);
      }
     }
     IFMessage.Show("更新完成!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
     // The query runs again so the grid reflects the updated bills.
     RefreshData();
    }
   }
   catch (Exception E)
   {
    IFMessage.Show(E.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
   }
  }
  
  // <summary>
  // 查詢
  // </summary>
  // <param name="sender"></param>
  // <param name="e"></param>
  // <history>
  // 	Modify	2008/03/25	追溯修改
  // </history>
  private void frmBIL130_PrintOK_Click(object sender, EventArgs e)
  {
   // The query button applies the same blank-account check as cashing, then runs a fresh query,
   // shows the deselect-all radio as chosen and removes the row highlight.
   if (txAccountID.Text.Trim() == "")
   {
    IFMessage.Show("兌現帳戶不可空白！", "錯誤",
     IFMessageBoxButtons.OK,
     IFMessageBoxIcon.Warning);
    txAccountID.Focus();
   }
   else
   {
    RefreshData();
    bnAllCancel.Checked = true;
    DataGrid1.ClearSelection();
   }
  }


  // <summary>
  // 票據種類
  // </summary>
  // <param name="sender"></param>
  // <param name="e"></param>
  // <history>
  // 	Modify	2008/03/25	追溯修改
  // </history>
  private void cboType_SelectedIndexChanged(object sender, EventArgs e)
  {
   // Index 0 gives "R" and index 1 gives "P"; index -1 leaves BilType as it was.
   switch (cboType.SelectedIndex)
   {
    case 0:
     BilType = "R";
     break;
    case 1:
     BilType = "P";
     break;
   }
  }

  // <summary>
  // 清除grd
  // </summary>
  // <history>
  // 	Modify	2008/03/25	追溯修改
  // </history>
  private void ClearDataGrid()
  {
   // Empties the first table of dsBIL130, which the grid is bound to, but only when the grid shows
   // rows.
   if (DataGrid1.Rows.Count <= 0)
   {
    return;
   }
   dsBIL130.Tables[0].Clear();
  }

  // <summary>
  // 檢查grd有無打勾
  // </summary>
  // <returns></returns>
  // <history>
  // 	Modify	2008/03/25	追溯修改
  // </history>
  private int CheckDataGridCount()
  {
   // Convert.ToBoolean returns false for a null cell, so rows that were never ticked count as
   // unticked.
   int index = 0;
   for (int i = 0; i < DataGrid1.Rows.Count; i++)
   {
    if (Convert.ToBoolean(DataGrid1.Rows[i].Cells[0].Value))
    {
     index++;
    }
   }
   return index;
  }

  // <summary>
  // 再確認一次票據資訊
  // </summary>
  // <returns></returns>
  // <history>
  // 	Modify	2008/03/25	追溯修改
  // </history>
  private bool CheckBillingID()
  {
   // Returns true if BIL130.CheckBillingID is true for at least one ticked row. Every ticked row
   // is checked without an early exit, and the caller reads true as meaning some bills are already
   // cashed.
   bool boolRe = false;
   foreach (DataGridViewRow drow in DataGrid1.Rows)
   {   
    if (Convert.ToBoolean(drow.Cells[0].Value))
    {
     string strBillingID = drow.Cells[2].Value.ToString();
     if (objBIL130.CheckBillingID(strBillingID))
     {
      boolRe = true;
     }
    }
   }
   return boolRe;
  }
  /// <summary>
  /// Ticks every row.
  /// </summary>
  private void radioAll_Click(object sender, EventArgs e)
  {
   this.CheckboxAllSelected(this.DataGrid1, true);
  }
  /// <summary>
  /// Writes the status into column 0 of every row of DataGrid1.
  /// </summary>
  private void CheckboxAllSelected(DataGridView sender, bool checkd_status)
  {
   for (int i = 0; i < DataGrid1.RowCount; i++)
   {
    DataGrid1.Rows[i].Cells[0].Value = checkd_status;
   }
  }
  /// <summary>
  /// Unticks every row.
  /// </summary>
  private void radioAllCancel_Click(object sender, EventArgs e)
  {
   this.CheckboxAllSelected(this.DataGrid1, false);
  }
  /// <summary>
  /// Returns false after a message when the account's accounting item is blank. It also returns
  /// false when a ticked row's customer code (kind 0) or supplier code (kind 1), taken from
  /// Cells[9], has a blank accounting item in column 1. The first failure stops the scan.
  /// </summary>
  private bool CheckDataGrid()
  {
   DataSet GetDataSet = new DataSet();

   GetDataSet = objGetData.GetAccountItemValue(txAccountID.Text);
   // The account's accounting item is column 0 of the first row returned by GetAccountItemValue.
   if (GetDataSet.Tables[0].Rows[0][0].ToString()== "")
   {
    ShowMessage("帳戶資料的會計科目未設定，無法產生傳票!!"
     , IFMessageBoxIcon.Exclamation);
    this.txAccountID.Focus();
    return false;
   }
   else
   {
    foreach (DataGridViewRow oRow in DataGrid1.Rows)
    {
     if (Convert.ToBoolean(oRow.Cells[0].Value))
     {
      switch (cboType.SelectedIndex)
      {
       case 0:
        GetDataSet = new DataSet();
        GetDataSet = objGetData.GetCustomerItemValue(oRow.Cells[9].Value.ToString());
        if (string.IsNullOrEmpty(GetDataSet.Tables[0].Rows[0][1].ToString()))
        {
         ShowMessage(oRow.Cells[9].Value.ToString() + " 客戶資料的會計科目未設定，無法產生傳票!!"
            , IFMessageBoxIcon.Exclamation);
         return false;
        }
        break;
        case 1:
        GetDataSet = new DataSet();
        GetDataSet = objGetData.GetSupplierItemValue(oRow.Cells[9].Value.ToString());
        if (string.IsNullOrEmpty(GetDataSet.Tables[0].Rows[0][1].ToString()))
         {
          ShowMessage(oRow.Cells[9].Value.ToString()+" 廠商資料的會計科目未設定，無法產生傳票!!"
           , IFMessageBoxIcon.Exclamation);
          return false;
         }
        break;
      }
     }
    }
   }
     return true;
  }
  #region Windows Form Designer generated code

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
   // Components are disposed only on an explicit Dispose, before the base form releases its own
   // resources.
   if (disposing)
   {
    if (components != null)
    {
     components.Dispose();
    }
   }
   base.Dispose(disposing);
  }

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBIL130));
   System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      this.txAccountID = new System.Windows.Forms.TextBox();
      this.cboAccountID = new System.Windows.Forms.ComboBox();
      this.cboType = new System.Windows.Forms.ComboBox();
      this.Label2 = new System.Windows.Forms.Label();
      this.Label12 = new System.Windows.Forms.Label();
      this.Label1 = new System.Windows.Forms.Label();
      this.TwDate = new iFreelancerWinTools.TWDateTimePicker();
      this.chkTrunVou = new System.Windows.Forms.CheckBox();
      this.DataGrid1 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
      this.dselect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.dBillingType = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dBillingID = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dBillingDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dDueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dPreCashDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dDepName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dID = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dBLItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dDepNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dType = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dState = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.BankAttribName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.AccountNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.d = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.label3 = new System.Windows.Forms.Label();
      this.lblAcBankName = new System.Windows.Forms.Label();
      this.lblAcBankID = new System.Windows.Forms.Label();
      this.lblAcNo = new System.Windows.Forms.Label();
      this.bnAll = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
      this.bnAllCancel = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
      this.label4 = new System.Windows.Forms.Label();
      this.Panel1.SuspendLayout();
      this.Panel2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
      this.SuspendLayout();
      // 
      // butQuery
      // 
      this.butQuery.Image = ((System.Drawing.Image)(resources.GetObject("butQuery.Image")));
      this.butQuery.Location = new System.Drawing.Point(868, 26);
      this.butQuery.Size = new System.Drawing.Size(100, 84);
      this.butQuery.Click += new System.EventHandler(this.frmBIL130_PrintOK_Click);
      // 
      // butPrint
      // 
      this.butPrint.Image = ((System.Drawing.Image)(resources.GetObject("butPrint.Image")));
      this.butPrint.Location = new System.Drawing.Point(980, 26);
      this.butPrint.Size = new System.Drawing.Size(100, 84);
      this.butPrint.Text = "兌現";
      this.butPrint.Click += new System.EventHandler(this.frmBIL130_PrintCancel_Click);
      // 
      // Panel1
      // 
      this.Panel1.Controls.Add(this.bnAllCancel);
      this.Panel1.Controls.Add(this.bnAll);
      this.Panel1.Controls.Add(this.DataGrid1);
      this.Panel1.Controls.Add(this.label3);
      this.Panel1.Size = new System.Drawing.Size(1090, 382);
      // 
      // Panel2
      // 
      this.Panel2.Controls.Add(this.label4);
      this.Panel2.Controls.Add(this.txAccountID);
      this.Panel2.Controls.Add(this.lblAcNo);
      this.Panel2.Controls.Add(this.lblAcBankName);
      this.Panel2.Controls.Add(this.lblAcBankID);
      this.Panel2.Controls.Add(this.Label1);
      this.Panel2.Controls.Add(this.Label12);
      this.Panel2.Controls.Add(this.Label2);
      this.Panel2.Controls.Add(this.chkTrunVou);
      this.Panel2.Controls.Add(this.TwDate);
      this.Panel2.Controls.Add(this.cboAccountID);
      this.Panel2.Controls.Add(this.cboType);
      this.Panel2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.Panel2.Location = new System.Drawing.Point(3, 25);
      this.Panel2.Size = new System.Drawing.Size(1090, 168);
      this.Panel2.Controls.SetChildIndex(this.cboType, 0);
      this.Panel2.Controls.SetChildIndex(this.cboAccountID, 0);
      this.Panel2.Controls.SetChildIndex(this.TwDate, 0);
      this.Panel2.Controls.SetChildIndex(this.chkTrunVou, 0);
      this.Panel2.Controls.SetChildIndex(this.Label2, 0);
      this.Panel2.Controls.SetChildIndex(this.Label12, 0);
      this.Panel2.Controls.SetChildIndex(this.Label1, 0);
      this.Panel2.Controls.SetChildIndex(this.lblAcBankID, 0);
      this.Panel2.Controls.SetChildIndex(this.lblAcBankName, 0);
      this.Panel2.Controls.SetChildIndex(this.lblAcNo, 0);
      this.Panel2.Controls.SetChildIndex(this.txAccountID, 0);
      this.Panel2.Controls.SetChildIndex(this.label4, 0);
      this.Panel2.Controls.SetChildIndex(this.butPrint, 0);
      this.Panel2.Controls.SetChildIndex(this.butQuery, 0);
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox1.Location = new System.Drawing.Point(12, 8);
      this.groupBox1.Size = new System.Drawing.Size(1096, 196);
      this.groupBox1.Text = "票據批次兌現";
      // 
      // groupBox2
      // 
      this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox2.Location = new System.Drawing.Point(12, 206);
      this.groupBox2.Size = new System.Drawing.Size(1096, 410);
      // 
      // txAccountID
      // 
      this.txAccountID.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
      this.txAccountID.ForeColor = System.Drawing.SystemColors.WindowText;
      this.txAccountID.Location = new System.Drawing.Point(100, 70);
      this.txAccountID.MaxLength = 4;
      this.txAccountID.Name = "txAccountID";
      this.txAccountID.Size = new System.Drawing.Size(142, 28);
      this.txAccountID.TabIndex = 264;
      this.txAccountID.Validating += new System.ComponentModel.CancelEventHandler(this.txAccountID_Validating);
      // 
      // cboAccountID
      // 
      this.cboAccountID.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.cboAccountID.ItemHeight = 20;
      this.cboAccountID.Location = new System.Drawing.Point(100, 70);
      this.cboAccountID.Name = "cboAccountID";
      this.cboAccountID.Size = new System.Drawing.Size(161, 28);
      this.cboAccountID.TabIndex = 268;
      this.cboAccountID.TabStop = false;
      this.cboAccountID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboAccountID_MouseDown);
      // 
      // cboType
      // 
      this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboType.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.cboType.Items.AddRange(new object[] {
      "應收票據",
      "應付票據"});
      this.cboType.Location = new System.Drawing.Point(100, 26);
      this.cboType.Name = "cboType";
      this.cboType.Size = new System.Drawing.Size(161, 28);
      this.cboType.TabIndex = 263;
      this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
      // 
      // Label2
      // 
      this.Label2.AutoSize = true;
      this.Label2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.Label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.Label2.Location = new System.Drawing.Point(17, 30);
      this.Label2.Name = "Label2";
      this.Label2.Size = new System.Drawing.Size(73, 20);
      this.Label2.TabIndex = 267;
      this.Label2.Text = "票據類別";
      this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Label12
      // 
      this.Label12.AutoSize = true;
      this.Label12.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.Label12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.Label12.Location = new System.Drawing.Point(17, 74);
      this.Label12.Name = "Label12";
      this.Label12.Size = new System.Drawing.Size(73, 20);
      this.Label12.TabIndex = 266;
      this.Label12.Text = "兌現帳戶";
      this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Label1
      // 
      this.Label1.AutoSize = true;
      this.Label1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.Label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.Label1.Location = new System.Drawing.Point(17, 118);
      this.Label1.Name = "Label1";
      this.Label1.Size = new System.Drawing.Size(73, 20);
      this.Label1.TabIndex = 265;
      this.Label1.Text = "兌現日期";
      this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // TwDate
      // 
      this.TwDate.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.TwDate.Location = new System.Drawing.Point(99, 113);
      this.TwDate.Name = "TwDate";
      this.TwDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
      this.TwDate.ShowText = "113/11/19";
      this.TwDate.Size = new System.Drawing.Size(162, 29);
      this.TwDate.TabIndex = 269;
      // 
      // chkTrunVou
      // 
      this.chkTrunVou.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.chkTrunVou.Location = new System.Drawing.Point(271, 114);
      this.chkTrunVou.Name = "chkTrunVou";
      this.chkTrunVou.Size = new System.Drawing.Size(121, 26);
      this.chkTrunVou.TabIndex = 3;
      this.chkTrunVou.Text = "產生傳票";
      this.chkTrunVou.UseVisualStyleBackColor = true;
      // 
      // DataGrid1
      // 
      this.DataGrid1.AllowUserToAddRows = false;
      this.DataGrid1.AllowUserToDeleteRows = false;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(227, 229, 236);
      this.DataGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.DataGrid1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
      this.DataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(244, 245, 247);
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.DataGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.DataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.DataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
      this.dselect,
      this.dBillingType,
      this.dBillingID,
      this.dBillingDate,
      this.dDueDate,
      this.dPreCashDay,
      this.dDepName,
      this.dName,
      this.dAmount,
      this.dID,
      this.dBLItemID,
      this.dDepNo,
      this.dType,
      this.dStatus,
      this.dState,
      this.BankAttribName,
      this.AccountNo,
      this.d});
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.DataGrid1.DefaultCellStyle = dataGridViewCellStyle3;
      this.DataGrid1.GridColor = System.Drawing.Color.FromArgb(181, 189, 201);
      this.DataGrid1.Location = new System.Drawing.Point(9, 26);
      this.DataGrid1.Name = "DataGrid1";
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.DataGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
      this.DataGrid1.RowHeadersVisible = false;
      this.DataGrid1.RowTemplate.Height = 24;
      this.DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.DataGrid1.Size = new System.Drawing.Size(1068, 344);
      this.DataGrid1.TabIndex = 0;
      // 
      // dselect
      // 
      this.dselect.FillWeight = 33.24386F;
      this.dselect.HeaderText = "";
      this.dselect.Name = "dselect";
      this.dselect.Width = 42;
      // 
      // dBillingType
      // 
      this.dBillingType.DataPropertyName = "BillingType";
      this.dBillingType.FillWeight = 110.8129F;
      this.dBillingType.HeaderText = "票據類別";
      this.dBillingType.Name = "dBillingType";
      this.dBillingType.ReadOnly = true;
      this.dBillingType.Width = 142;
      // 
      // dBillingID
      // 
      this.dBillingID.DataPropertyName = "BillingID";
      this.dBillingID.FillWeight = 110.8129F;
      this.dBillingID.HeaderText = "票據號碼";
      this.dBillingID.Name = "dBillingID";
      this.dBillingID.ReadOnly = true;
      this.dBillingID.Width = 143;
      // 
      // dBillingDate
      // 
      this.dBillingDate.DataPropertyName = "BillingDate";
      this.dBillingDate.FillWeight = 110.8129F;
      this.dBillingDate.HeaderText = "票  據  日";
      this.dBillingDate.Name = "dBillingDate";
      this.dBillingDate.ReadOnly = true;
      this.dBillingDate.Width = 141;
      // 
      // dDueDate
      // 
      this.dDueDate.DataPropertyName = "DueDate";
      this.dDueDate.FillWeight = 110.8129F;
      this.dDueDate.HeaderText = "到  期  日";
      this.dDueDate.Name = "dDueDate";
      this.dDueDate.ReadOnly = true;
      this.dDueDate.Width = 141;
      // 
      // dPreCashDay
      // 
      this.dPreCashDay.DataPropertyName = "PreCashDay";
      this.dPreCashDay.FillWeight = 110.8129F;
      this.dPreCashDay.HeaderText = "預  兌  日";
      this.dPreCashDay.Name = "dPreCashDay";
      this.dPreCashDay.ReadOnly = true;
      this.dPreCashDay.Width = 142;
      // 
      // dDepName
      // 
      this.dDepName.DataPropertyName = "DepName";
      this.dDepName.HeaderText = "部        門";
      this.dDepName.Name = "dDepName";
      this.dDepName.ReadOnly = true;
      this.dDepName.Visible = false;
      // 
      // dName
      // 
      this.dName.DataPropertyName = "Name";
      this.dName.FillWeight = 110.8129F;
      this.dName.HeaderText = "簡        稱";
      this.dName.Name = "dName";
      this.dName.ReadOnly = true;
      this.dName.Width = 168;
      // 
      // dAmount
      // 
      this.dAmount.DataPropertyName = "Amount";
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.dAmount.DefaultCellStyle = dataGridViewCellStyle5;
      this.dAmount.FillWeight = 110.8129F;
      this.dAmount.HeaderText = "金        額";
      this.dAmount.Name = "dAmount";
      this.dAmount.ReadOnly = true;
      this.dAmount.Width = 141;
      // 
      // dID
      // 
      this.dID.DataPropertyName = "ID";
      this.dID.HeaderText = "客戶/廠商代碼";
      this.dID.Name = "dID";
      this.dID.ReadOnly = true;
      this.dID.Visible = false;
      // 
      // dBLItemID
      // 
      this.dBLItemID.DataPropertyName = "BLItemID";
      this.dBLItemID.HeaderText = "票據科目";
      this.dBLItemID.Name = "dBLItemID";
      this.dBLItemID.ReadOnly = true;
      this.dBLItemID.Visible = false;
      // 
      // dDepNo
      // 
      this.dDepNo.DataPropertyName = "DepNo";
      this.dDepNo.HeaderText = "部門代碼";
      this.dDepNo.Name = "dDepNo";
      this.dDepNo.ReadOnly = true;
      this.dDepNo.Visible = false;
      // 
      // dType
      // 
      this.dType.DataPropertyName = "Type";
      this.dType.HeaderText = "Type";
      this.dType.Name = "dType";
      this.dType.ReadOnly = true;
      this.dType.Visible = false;
      // 
      // dStatus
      // 
      this.dStatus.DataPropertyName = "Status";
      this.dStatus.HeaderText = "Status";
      this.dStatus.Name = "dStatus";
      this.dStatus.ReadOnly = true;
      this.dStatus.Visible = false;
      // 
      // dState
      // 
      this.dState.DataPropertyName = "State";
      this.dState.HeaderText = "State";
      this.dState.Name = "dState";
      this.dState.ReadOnly = true;
      this.dState.Visible = false;
      // 
      // BankAttribName
      // 
      this.BankAttribName.DataPropertyName = "BankAttribName";
      this.BankAttribName.HeaderText = "BankAttribName";
      this.BankAttribName.Name = "BankAttribName";
      this.BankAttribName.Visible = false;
      // 
      // AccountNo
      // 
      this.AccountNo.DataPropertyName = "AccountNo";
      this.AccountNo.HeaderText = "AccountNo";
      this.AccountNo.Name = "AccountNo";
      this.AccountNo.Visible = false;
      // 
      // d
      // 
      this.d.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.d.FillWeight = 21.06599F;
      this.d.HeaderText = "";
      this.d.Name = "d";
      this.d.ReadOnly = true;
      // 
      // label3
      // 
      this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.label3.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
      this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.label3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.label3.ForeColor = System.Drawing.Color.Maroon;
      this.label3.Location = new System.Drawing.Point(9, 0);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(1068, 27);
      this.label3.TabIndex = 2;
      this.label3.Text = "未兌現票據明細";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblAcBankName
      // 
      this.lblAcBankName.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.lblAcBankName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblAcBankName.Location = new System.Drawing.Point(392, 72);
      this.lblAcBankName.Name = "lblAcBankName";
      this.lblAcBankName.Size = new System.Drawing.Size(268, 27);
      this.lblAcBankName.TabIndex = 273;
      this.lblAcBankName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblAcBankID
      // 
      this.lblAcBankID.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.lblAcBankID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblAcBankID.Location = new System.Drawing.Point(345, 72);
      this.lblAcBankID.Name = "lblAcBankID";
      this.lblAcBankID.Size = new System.Drawing.Size(55, 27);
      this.lblAcBankID.TabIndex = 272;
      this.lblAcBankID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblAcNo
      // 
      this.lblAcNo.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.lblAcNo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblAcNo.Location = new System.Drawing.Point(658, 72);
      this.lblAcNo.Name = "lblAcNo";
      this.lblAcNo.Size = new System.Drawing.Size(191, 27);
      this.lblAcNo.TabIndex = 274;
      this.lblAcNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // bnAll
      // 
      this.bnAll.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
      this.bnAll.CheckedColor = System.Drawing.Color.FromArgb(0, 95, 184);
      this.bnAll.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.bnAll.Location = new System.Drawing.Point(144, 1);
      this.bnAll.MinimumSize = new System.Drawing.Size(0, 21);
      this.bnAll.Name = "bnAll";
      this.bnAll.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.bnAll.Size = new System.Drawing.Size(59, 22);
      this.bnAll.TabIndex = 275;
      this.bnAll.TabStop = true;
      this.bnAll.Text = "全選";
      this.bnAll.UnCheckedColor = System.Drawing.Color.DimGray;
      this.bnAll.UseVisualStyleBackColor = false;
      this.bnAll.Click += new System.EventHandler(this.radioAll_Click);
      // 
      // bnAllCancel
      // 
      this.bnAllCancel.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
      this.bnAllCancel.CheckedColor = System.Drawing.Color.FromArgb(0, 95, 184);
      this.bnAllCancel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.bnAllCancel.Location = new System.Drawing.Point(209, 1);
      this.bnAllCancel.MinimumSize = new System.Drawing.Size(0, 21);
      this.bnAllCancel.Name = "bnAllCancel";
      this.bnAllCancel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.bnAllCancel.Size = new System.Drawing.Size(91, 22);
      this.bnAllCancel.TabIndex = 276;
      this.bnAllCancel.TabStop = true;
      this.bnAllCancel.Text = "全部不選";
      this.bnAllCancel.UnCheckedColor = System.Drawing.Color.DimGray;
      this.bnAllCancel.UseVisualStyleBackColor = false;
      this.bnAllCancel.Click += new System.EventHandler(this.radioAllCancel_Click);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.label4.Location = new System.Drawing.Point(267, 74);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(73, 20);
      this.label4.TabIndex = 280;
      this.label4.Text = "帳戶資訊";
      // 
      // frmBIL130
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1120, 628);
      this.Name = "frmBIL130";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "票據批次兌現作業";
      this.Load += new System.EventHandler(this.frmBIL130_Load);
      this.Panel1.ResumeLayout(false);
      this.Panel2.ResumeLayout(false);
      this.Panel2.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

  }
  #endregion
 }
}
