using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ACCBase;
using ACCPub;
using com.jalroNex.IFComponents.IFMessageBox;
using DecimalText;

namespace ACCBAS
{
	public class frmBAS170 : frmBase
	{
		private DataSet dsBAS170;

		private ACCDAL.BAS.BAS170 objBAS170 = new ACCDAL.BAS.BAS170();

		private ACCDAL.Utility objUti = new ACCDAL.Utility();

		private ACCDAL.ProcessDAL.GetData objGetData = new ACCDAL.ProcessDAL.GetData();

		private BindingManagerBase bmMaster;

		private int strDecime;

		private IContainer components;

		internal Panel Panel1;

		internal TextBox txAccountID;

		private Label Label11;

		internal DecimalText.DecimalText txEndBalance;

		internal Label Label10;

		internal DecimalText.DecimalText txSafeBalance;

		private TextBox txAccountNo;

		internal Label Label8;

		internal TextBox txItemID;

		internal ComboBox cboItemID;

		internal ComboBox cboID;

		internal TextBox txBankAddress;

		internal Label Label9;

		internal Label Label13;

		private TextBox txBankMan;

		internal TextBox txBankTEL;

		internal Label Label7;

		internal Label Label5;

		internal TextBox txNotes;

		internal Label lblBankName;

		internal Label lblItemName;

		internal Label Label6;

		internal DecimalText.DecimalText txStartBalance;

		internal Label Label4;

		internal Label Label2;

		internal TextBox txBankID;

		internal ComboBox cboBankID;

		private Label Label3;

		internal Button butRefresh;

		private GroupBox groupBox1;

		public frmBAS170()
		{
			InitializeComponent();
		}

		private void frmBAS170_Load(object sender, EventArgs e)
		{
			this.SetTextBoxSelectionLength(this);
		}

		private void CallAddAccountID(string strCrierial)
		{
			try
			{
				txAccountID.Text = objBAS170.AddAcccountID(strCrierial);
				// An empty generated code is treated as a failure. The throw only routes to the
				// catch below, which shows the data layer's message.
				if (string.IsNullOrEmpty(txAccountID.Text))
				{
					throw new ArgumentNullException("編號發生錯誤");
				}
			}
			catch (Exception)
			{
				IFMessage.Show(objBAS170.GetMessage(reset: true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Duplicate checking and code generation apply only while adding. Leaving the box empty
		/// asks the data layer for a new code instead of raising an error.
		/// </summary>
		private void txAccountID_Validating(object sender, CancelEventArgs e)
		{
			if (base.CurrActionMode != FormActionMode.Adding)
			{
				return;
			}
			// The check uses the trimmed, upper-cased code, but the box keeps the text as typed.
			string text = txAccountID.Text.Trim().ToUpper();
			if (text != "")
			{
				// CheckDuplicate returns false when the code already exists.
				if (!objBAS170.CheckDuplicate(text))
				{
					ShowErrorMessage("帳戶編號輸入重覆");
					if (base.CurrActionMode != FormActionMode.Adding)
					{
						bmMaster.CancelCurrentEdit();
					}
					else
					{
						txAccountID.Text = "";
					}
					e.Cancel = true;
				}
			}
			else
			{
				CallAddAccountID("");
			}
		}

		/// <summary>
		/// Only backspace, digits and ASCII letters pass, within MaxLength 4.
		/// </summary>
		private void txAccountID_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\b')
			{
				e.Handled = false;
			}
			else if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z'))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		private void ShowSelectForm(object sender)
		{
			// Substring(3) drops the "cbo" prefix, so the popup receives "ItemID" or "BankID". The
			// combo names must keep that prefix.
			ACCBase.popupForm.frmSelectData frmSelectData = new ACCBase.popupForm.frmSelectData(((Control)sender).Name.Substring(3), false, 0, false);
			frmSelectData.SetParentForm = this;
			try
			{
				switch (((Control)sender).Name.ToString())
				{
				case "cboItemID":
					frmSelectData.OriDataID = txItemID.Text;
					if (frmSelectData.ShowDialog() == DialogResult.OK && frmSelectData.DataID != "")
					{
						txItemID.Text = frmSelectData.DataID;
						lblItemName.Text = frmSelectData.DataName;
						txItemID.Focus();
					}
					break;
				case "cboBankID":
					frmSelectData.OriDataID = txBankID.Text;
					if (frmSelectData.ShowDialog() == DialogResult.OK && frmSelectData.DataID != "")
					{
						txBankID.Text = frmSelectData.DataID;
						lblBankName.Text = frmSelectData.DataName;
						txBankID.Focus();
					}
					break;
				}
			}
			catch (InvalidOperationException)
			{
				IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
			}
			catch (Exception ex2)
			{
				IFMessage.Show(ex2.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
			}
		}

		private void cboBankID_MouseDown(object sender, MouseEventArgs e)
		{
			ShowSelectForm(sender);
		}

		private void txBankID_Validating(object sender, CancelEventArgs e)
		{
			// Bank and ledger codes are checked against the lookups only outside Browse and
			// Query, so an edited account gets the same check as a new one.
			if (base.CurrActionMode == FormActionMode.Brows || base.CurrActionMode == FormActionMode.None)
			{
				return;
			}
			// This handler also serves txItemID and branches on the sender's name.
			_ = ((TextBox)sender).Text;
			try
			{
				switch (((TextBox)sender).Name)
				{
				case "txBankID":
					if (SetlblName((TextBox)sender, lblBankName, "BankAttribName", "BankID", "銀行代碼"))
					{
						e.Cancel = true;
					}
					break;
				case "txItemID":
					if (SetlblName((TextBox)sender, lblItemName, "ItemChineseName", "ItemID", "會計科目"))
					{
						e.Cancel = true;
					}
					break;
				}
			}
			catch (Exception ex)
			{
				IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Returns true when validation should be cancelled: the code is not found in the lookup,
		/// or the lookup throws. An empty box only clears the label and passes.
		/// </summary>
		private bool SetlblName(TextBox sender, Label currlbl, string strFieldName, string strKeyName, string msgName)
		{
			string text = "";
			bool result = false;
			try
			{
				text = sender.Text;
				if (sender.Text != "")
				{
					string dataValue = objGetData.GetDataValue(text, strFieldName, strKeyName);
					if (dataValue != "")
					{
						sender.Text = text;
						currlbl.Text = dataValue;
					}
					else
					{
						IFMessage.Show("無此" + msgName + "編號，請重新輸入！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Asterisk);
						sender.Text = "";
						currlbl.Text = "";
						result = true;
					}
				}
				else
				{
					currlbl.Text = "";
				}
			}
			catch (Exception ex)
			{
				IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
				result = true;
			}
			return result;
		}

		private void AdjustDecimalFormat()
		{
			decimal result;
			// Text that does not parse as a decimal is cleared. With strDecime = 2, 1234.5 shows
			// as "1,234.50".
			txStartBalance.Text = (decimal.TryParse(txStartBalance.Text, out result) ? Convert.ToDecimal(txStartBalance.Text).ToString("##,##0." + new string('0', strDecime)) : "");
			decimal result2;
			txSafeBalance.Text = (decimal.TryParse(txSafeBalance.Text, out result2) ? Convert.ToDecimal(txSafeBalance.Text).ToString("##,##0." + new string('0', strDecime)) : "");
			decimal result3;
			txEndBalance.Text = (decimal.TryParse(txEndBalance.Text, out result3) ? Convert.ToDecimal(txEndBalance.Text).ToString("##,##0." + new string('0', strDecime)) : "");
		}

		protected override void RunLoadData()
		{
			dsBAS170 = objBAS170.CreateDataSet();
			foreach (Control control in groupBox1.Controls)
			{
				// The name test plus the cast assume DecimalText derives from TextBox. Only direct
				// children of groupBox1 are bound, and the column is the control name minus its
				// two-letter prefix (txBankTEL binds BAS170.BankTEL), so renaming a control
				// silently changes or breaks its binding.
				if (control.GetType().Name.ToUpper() == "TEXTBOX" | control.GetType().Name.ToUpper() == "DECIMALTEXT")
				{
					TextBox textBox = (TextBox)control;
					if (textBox.Name.Length > 2)
					{
						textBox.DataBindings.Clear();
						textBox.DataBindings.Add(new Binding("Text", dsBAS170, "BAS170." + textBox.Name.Substring(2)));
					}
				}
			}
			cboID.DataSource = dsBAS170;
			cboID.DisplayMember = "BAS170.AccountID";
			cboID.ValueMember = "BAS170.AccountID";
			lblBankName.DataBindings.Clear();
			lblBankName.DataBindings.Add(new Binding("Text", dsBAS170, "BAS170.BankAttribName"));
			lblItemName.DataBindings.Clear();
			lblItemName.DataBindings.Add(new Binding("Text", dsBAS170, "BAS170.ItemChineseName"));
			// New rows get zero balances and empty notes instead of DBNull, so the balance boxes
			// format and save as numbers.
			dsBAS170.Tables["BAS170"].Columns["StartBalance"].DefaultValue = 0;
			dsBAS170.Tables["BAS170"].Columns["EndBalance"].DefaultValue = 0;
			dsBAS170.Tables["BAS170"].Columns["SafeBalance"].DefaultValue = 0;
			dsBAS170.Tables["BAS170"].Columns["Notes"].DefaultValue = "";
			bmMaster = BindingContext[dsBAS170, "BAS170"];
			InitDataAccessObject(dsBAS170, "BAS170", objBAS170);
			txAccountID.Focus();
			// strDecime must be read before RunControlEnabled below, because that call formats the
			// balances with it.
			strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
			RunControlEnabled();
		}

		protected override void RunControlEnabled()
		{
			SetControlEnabled(groupBox1);
			// The current balance is never typed in directly. The account code is editable only in
			// Add mode, and the record picker is disabled then so navigation cannot move off the
			// new row.
			txEndBalance.ReadOnly = true;
			txAccountID.ReadOnly = base.CurrActionMode != FormActionMode.Adding;
			cboID.Enabled = base.CurrActionMode != FormActionMode.Adding;
			butRefresh.Enabled = false;
			InitButtonHide(ButtonType.DataVoid, visibleBtn: false);
			AdjustDecimalFormat();
		}

		protected override void RunAfterAdd()
		{
			CallAddAccountID("");
			txAccountID.Focus();
		}

		protected override bool BeforeUpdateToDataBase()
		{
			// The checks run in field order, so focus goes to the first empty required field.
			// Column IDs are turned into display names by the override at 371.
			if (txAccountID.Text.Trim() == "")
			{
				ShowMessageNoNullAllowed("AccountID");
				txAccountID.Focus();
				return false;
			}
			if (txBankID.Text.Trim() == "")
			{
				ShowMessageNoNullAllowed("BankID");
				txBankID.Focus();
				return false;
			}
			if (txAccountNo.Text.Trim() == "")
			{
				ShowMessageNoNullAllowed("AccountNo");
				txAccountNo.Focus();
				return false;
			}
			if (txItemID.Text.Trim() == "")
			{
				ShowMessageNoNullAllowed("ItemID");
				txItemID.Focus();
				return false;
			}
			return true;
		}

		protected override void RunBeforeModify()
		{
			// On a new account, the current balance starts equal to the opening balance.
			if (base.CurrActionMode == FormActionMode.Adding)
			{
				txEndBalance.Text = txStartBalance.Text;
			}
		}

		protected override void ShowMessageNoNullAllowed(string ColumnID)
		{
			string cHFieldName = new ErrorCatch().GetCHFieldName(ColumnID);
			base.ShowMessageNoNullAllowed(cHFieldName);
		}

		protected override void RunLookupData()
		{
			ACCBAS.QueryForm.frmBAS170Query frmBAS170Query = new ACCBAS.QueryForm.frmBAS170Query();
			// The data reloads even when the query dialog is not confirmed; the previous BegID and
			// EndID then still apply.
			if (frmBAS170Query.ShowDialog() == DialogResult.Yes)
			{
				objBAS170.BegID = frmBAS170Query.BegID;
				objBAS170.EndID = frmBAS170Query.EndID;
			}
			RunLoadData();
		}

		protected override void RunPrintReport()
		{
			ACCBAS.PrintForm.frmBAS170Dlg frmBAS170Dlg = new ACCBAS.PrintForm.frmBAS170Dlg();
			frmBAS170Dlg.ShowDialog();
		}

		private void butRefresh_Click(object sender, EventArgs e)
		{
			try
			{
				if (objBAS170.UpdateLastAccount())
				{
					IFMessage.Show("目前餘額重整成功!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.None);
				}
			}
			catch (Exception)
			{
				IFMessage.Show("重整失敗" + Environment.NewLine + objBAS170.GetMessage(reset: true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
			}
			// Reloads whether the refresh succeeded or failed, so the screen shows the stored
			// balances.
			RunLoadData();
		}

		protected override bool RunAddNewData()
		{
			// Clone copies only the schema, so the data layer receives a one-row set holding just
			// the current record.
			DataRow dataRow = ((DataRowView)BMaster.Current).Row;
			DataSet dataSet = dsBAS170.Clone();
			DataRow dataRow2 = dataSet.Tables["BAS170"].NewRow();
			dataRow2.ItemArray = dataRow.ItemArray;
			dataSet.Tables["BAS170"].Rows.Add(dataRow2);
			if (objBAS170.RunAddData(dataSet))
			{
				return true;
			}
			IFMessage.Show(objBAS170.GetMessage(reset: true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
			return false;
		}

		protected override bool RunDeleteData()
		{
			DataRow dataRow = ((DataRowView)BMaster.Current).Row;
			DataSet dataSet = dsBAS170.Clone();
			DataRow dataRow2 = dataSet.Tables["BAS170"].NewRow();
			dataRow2.ItemArray = dataRow.ItemArray;
			dataSet.Tables["BAS170"].Rows.Add(dataRow2);
			// Deletion is refused while deposit or withdrawal records exist, and then while bill
			// records exist. Both checks must pass before RunDeleteData runs.
			if (!objBAS170.checkBank(dataSet))
			{
				IFMessage.Show("要刪除帳戶前，應先刪除相關的存提款資料。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
				return false;
			}
			if (!objBAS170.checkBilling(dataSet))
			{
				IFMessage.Show("要刪除帳戶前，應先刪除相關的票據資料。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
				return false;
			}
			if (objBAS170.RunDeleteData(dataSet))
			{
				return true;
			}
			IFMessage.Show(objBAS170.GetMessage(reset: true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
			return false;
		}

		protected override bool RunUpdateData()
		{
			DataRow dataRow = ((DataRowView)BMaster.Current).Row;
			DataSet dataSet = dsBAS170.Clone();
			DataRow dataRow2 = dataSet.Tables["BAS170"].NewRow();
			dataRow2.ItemArray = dataRow.ItemArray;
			dataSet.Tables["BAS170"].Rows.Add(dataRow2);
			if (objBAS170.RunUpdateData(dataSet))
			{
				return true;
			}
			IFMessage.Show(objBAS170.GetMessage(reset: true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Hand);
			return false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txBankID = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.butRefresh = new System.Windows.Forms.Button();
			this.Label8 = new System.Windows.Forms.Label();
			this.lblItemName = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.lblBankName = new System.Windows.Forms.Label();
			this.Label13 = new System.Windows.Forms.Label();
			this.txAccountNo = new System.Windows.Forms.TextBox();
			this.txAccountID = new System.Windows.Forms.TextBox();
			this.txItemID = new System.Windows.Forms.TextBox();
			this.txBankMan = new System.Windows.Forms.TextBox();
			this.Label6 = new System.Windows.Forms.Label();
			this.cboBankID = new System.Windows.Forms.ComboBox();
			this.txNotes = new System.Windows.Forms.TextBox();
			this.Label9 = new System.Windows.Forms.Label();
			this.txSafeBalance = new DecimalText.DecimalText(this.components);
			this.Label11 = new System.Windows.Forms.Label();
			this.cboItemID = new System.Windows.Forms.ComboBox();
			this.txBankTEL = new System.Windows.Forms.TextBox();
			this.txStartBalance = new DecimalText.DecimalText(this.components);
			this.Label5 = new System.Windows.Forms.Label();
			this.txBankAddress = new System.Windows.Forms.TextBox();
			this.Label10 = new System.Windows.Forms.Label();
			this.txEndBalance = new DecimalText.DecimalText(this.components);
			this.cboID = new System.Windows.Forms.ComboBox();
			this.Label7 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.ulToolbar)).BeginInit();
			this.Panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.ulToolbar.MenuSettings.ForceSerialization = true;
			this.ulToolbar.ToolbarSettings.ForceSerialization = true;
			this.Panel1.Controls.Add(this.groupBox1);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel1.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			this.Panel1.Location = new System.Drawing.Point(0, 31);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(1120, 572);
			this.Panel1.TabIndex = 159;
			this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top);
			this.groupBox1.Controls.Add(this.txBankID);
			this.groupBox1.Controls.Add(this.Label4);
			this.groupBox1.Controls.Add(this.butRefresh);
			this.groupBox1.Controls.Add(this.Label8);
			this.groupBox1.Controls.Add(this.lblItemName);
			this.groupBox1.Controls.Add(this.Label3);
			this.groupBox1.Controls.Add(this.lblBankName);
			this.groupBox1.Controls.Add(this.Label13);
			this.groupBox1.Controls.Add(this.txAccountNo);
			this.groupBox1.Controls.Add(this.txAccountID);
			this.groupBox1.Controls.Add(this.txItemID);
			this.groupBox1.Controls.Add(this.txBankMan);
			this.groupBox1.Controls.Add(this.Label6);
			this.groupBox1.Controls.Add(this.cboBankID);
			this.groupBox1.Controls.Add(this.txNotes);
			this.groupBox1.Controls.Add(this.Label9);
			this.groupBox1.Controls.Add(this.txSafeBalance);
			this.groupBox1.Controls.Add(this.Label11);
			this.groupBox1.Controls.Add(this.cboItemID);
			this.groupBox1.Controls.Add(this.txBankTEL);
			this.groupBox1.Controls.Add(this.txStartBalance);
			this.groupBox1.Controls.Add(this.Label5);
			this.groupBox1.Controls.Add(this.txBankAddress);
			this.groupBox1.Controls.Add(this.Label10);
			this.groupBox1.Controls.Add(this.txEndBalance);
			this.groupBox1.Controls.Add(this.cboID);
			this.groupBox1.Controls.Add(this.Label7);
			this.groupBox1.Controls.Add(this.Label2);
			this.groupBox1.Location = new System.Drawing.Point(12, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(1096, 552);
			this.groupBox1.TabIndex = 160;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "銀行帳戶基本資料";
			this.txBankID.Font = new System.Drawing.Font("微軟正黑體", 11.25f);
			this.txBankID.Location = new System.Drawing.Point(110, 74);
			this.txBankID.MaxLength = 8;
			this.txBankID.Name = "txBankID";
			this.txBankID.Size = new System.Drawing.Size(100, 27);
			this.txBankID.TabIndex = 2;
			this.txBankID.Validating += new System.ComponentModel.CancelEventHandler(txBankID_Validating);
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(17, 43);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(73, 20);
			this.Label4.TabIndex = 0;
			this.Label4.Text = "帳戶編號";
			this.butRefresh.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			this.butRefresh.Location = new System.Drawing.Point(452, 34);
			this.butRefresh.Name = "butRefresh";
			this.butRefresh.Size = new System.Drawing.Size(120, 32);
			this.butRefresh.TabIndex = 159;
			this.butRefresh.Text = "重整目前餘額";
			this.butRefresh.UseVisualStyleBackColor = true;
			this.butRefresh.Visible = false;
			this.butRefresh.Click += new System.EventHandler(butRefresh_Click);
			this.Label8.AutoSize = true;
			this.Label8.Location = new System.Drawing.Point(17, 149);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(73, 20);
			this.Label8.TabIndex = 126;
			this.Label8.Text = "帳戶科目";
			this.lblItemName.Location = new System.Drawing.Point(237, 148);
			this.lblItemName.Name = "lblItemName";
			this.lblItemName.Size = new System.Drawing.Size(333, 23);
			this.lblItemName.TabIndex = 154;
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(17, 114);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(73, 20);
			this.Label3.TabIndex = 0;
			this.Label3.Text = "銀行帳號";
			this.lblBankName.Location = new System.Drawing.Point(237, 78);
			this.lblBankName.Name = "lblBankName";
			this.lblBankName.Size = new System.Drawing.Size(321, 23);
			this.lblBankName.TabIndex = 155;
			this.Label13.AutoSize = true;
			this.Label13.Location = new System.Drawing.Point(17, 184);
			this.Label13.Name = "Label13";
			this.Label13.Size = new System.Drawing.Size(73, 20);
			this.Label13.TabIndex = 146;
			this.Label13.Text = "聯  絡  人";
			this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txAccountNo.Location = new System.Drawing.Point(110, 109);
			this.txAccountNo.MaxLength = 25;
			this.txAccountNo.Name = "txAccountNo";
			this.txAccountNo.Size = new System.Drawing.Size(462, 29);
			this.txAccountNo.TabIndex = 4;
			this.txAccountID.Font = new System.Drawing.Font("微軟正黑體", 11.25f);
			this.txAccountID.Location = new System.Drawing.Point(110, 39);
			this.txAccountID.MaxLength = 4;
			this.txAccountID.Name = "txAccountID";
			this.txAccountID.Size = new System.Drawing.Size(100, 27);
			this.txAccountID.TabIndex = 0;
			this.txAccountID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txAccountID_KeyPress);
			this.txAccountID.Validating += new System.ComponentModel.CancelEventHandler(txAccountID_Validating);
			this.txItemID.Font = new System.Drawing.Font("微軟正黑體", 11.25f);
			this.txItemID.Location = new System.Drawing.Point(110, 144);
			this.txItemID.MaxLength = 8;
			this.txItemID.Name = "txItemID";
			this.txItemID.Size = new System.Drawing.Size(100, 27);
			this.txItemID.TabIndex = 5;
			this.txItemID.Validating += new System.ComponentModel.CancelEventHandler(txBankID_Validating);
			this.txBankMan.Location = new System.Drawing.Point(110, 179);
			this.txBankMan.Name = "txBankMan";
			this.txBankMan.Size = new System.Drawing.Size(193, 29);
			this.txBankMan.TabIndex = 7;
			this.Label6.AutoSize = true;
			this.Label6.Location = new System.Drawing.Point(17, 289);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(73, 20);
			this.Label6.TabIndex = 153;
			this.Label6.Text = "期初餘額";
			this.cboBankID.Font = new System.Drawing.Font("微軟正黑體", 11.25f);
			this.cboBankID.FormattingEnabled = true;
			this.cboBankID.ItemHeight = 19;
			this.cboBankID.Location = new System.Drawing.Point(110, 74);
			this.cboBankID.Name = "cboBankID";
			this.cboBankID.Size = new System.Drawing.Size(121, 27);
			this.cboBankID.TabIndex = 3;
			this.cboBankID.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBankID_MouseDown);
			this.txNotes.Location = new System.Drawing.Point(110, 249);
			this.txNotes.MaxLength = 50;
			this.txNotes.Name = "txNotes";
			this.txNotes.Size = new System.Drawing.Size(462, 29);
			this.txNotes.TabIndex = 10;
			this.Label9.AutoSize = true;
			this.Label9.Location = new System.Drawing.Point(17, 219);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(73, 20);
			this.Label9.TabIndex = 148;
			this.Label9.Text = "銀行地址";
			this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txSafeBalance.Location = new System.Drawing.Point(110, 319);
			this.txSafeBalance.MaxLength = 13;
			this.txSafeBalance.Name = "txSafeBalance";
			this.txSafeBalance.Size = new System.Drawing.Size(193, 29);
			this.txSafeBalance.TabIndex = 12;
			this.txSafeBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Label11.AutoSize = true;
			this.Label11.Location = new System.Drawing.Point(17, 359);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(73, 20);
			this.Label11.TabIndex = 157;
			this.Label11.Text = "目前餘額";
			this.cboItemID.Font = new System.Drawing.Font("微軟正黑體", 11.25f);
			this.cboItemID.FormattingEnabled = true;
			this.cboItemID.ItemHeight = 19;
			this.cboItemID.Location = new System.Drawing.Point(110, 144);
			this.cboItemID.Name = "cboItemID";
			this.cboItemID.Size = new System.Drawing.Size(121, 27);
			this.cboItemID.TabIndex = 6;
			this.cboItemID.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBankID_MouseDown);
			this.txBankTEL.Location = new System.Drawing.Point(388, 179);
			this.txBankTEL.MaxLength = 20;
			this.txBankTEL.Name = "txBankTEL";
			this.txBankTEL.Size = new System.Drawing.Size(184, 29);
			this.txBankTEL.TabIndex = 8;
			this.txStartBalance.Location = new System.Drawing.Point(110, 284);
			this.txStartBalance.MaxLength = 13;
			this.txStartBalance.Name = "txStartBalance";
			this.txStartBalance.Size = new System.Drawing.Size(193, 29);
			this.txStartBalance.TabIndex = 11;
			this.txStartBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(17, 254);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(73, 20);
			this.Label5.TabIndex = 156;
			this.Label5.Text = "備        註";
			this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txBankAddress.Location = new System.Drawing.Point(110, 214);
			this.txBankAddress.MaxLength = 50;
			this.txBankAddress.Name = "txBankAddress";
			this.txBankAddress.Size = new System.Drawing.Size(462, 29);
			this.txBankAddress.TabIndex = 9;
			this.Label10.AutoSize = true;
			this.Label10.Location = new System.Drawing.Point(17, 324);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(73, 20);
			this.Label10.TabIndex = 155;
			this.Label10.Text = "安全餘額";
			this.txEndBalance.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txEndBalance.Location = new System.Drawing.Point(110, 354);
			this.txEndBalance.Name = "txEndBalance";
			this.txEndBalance.Size = new System.Drawing.Size(193, 29);
			this.txEndBalance.TabIndex = 13;
			this.txEndBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.cboID.Font = new System.Drawing.Font("微軟正黑體", 11.25f);
			this.cboID.FormattingEnabled = true;
			this.cboID.Location = new System.Drawing.Point(110, 39);
			this.cboID.Name = "cboID";
			this.cboID.Size = new System.Drawing.Size(121, 27);
			this.cboID.TabIndex = 1;
			this.Label7.AutoSize = true;
			this.Label7.Location = new System.Drawing.Point(309, 184);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(73, 20);
			this.Label7.TabIndex = 147;
			this.Label7.Text = "電        話";
			this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(17, 79);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(73, 20);
			this.Label2.TabIndex = 2;
			this.Label2.Text = "銀\u3000\u3000行";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1120, 628);
			base.Controls.Add(this.Panel1);
			base.Name = "frmBAS170";
			this.Text = "銀行帳戶維護作業";
			base.Load += new System.EventHandler(frmBAS170_Load);
			base.Controls.SetChildIndex(this.Panel1, 0);
			((System.ComponentModel.ISupportInitialize)(this.ulToolbar)).EndInit();
			this.Panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
