/*
 * Provides a Windows Forms screen for maintaining customer records in table BAS140. RunLoadData
 * gets a fresh DataSet from objBAS140 and binds each text box in panel2 to the column named by its
 * name without the two-character prefix. It also binds the two navigation combos and the three
 * account-name labels, then hands the DataSet to the base form through InitDataAccessObject. The
 * add, update and delete overrides each copy the current row into a one-row clone of the DataSet
 * and pass that clone to objBAS140. Validating handlers fill in dependent fields, check ID numbers
 * and look up account names, and BeforeUpdateToDataBase enforces the required fields before a
 * save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ACCBase;

namespace ACCBAS
{
	/// <summary>
	/// Supplies the frmBase hooks for the customer table; CurrActionMode, BMaster and the message
	/// helpers come from the base form.
	/// </summary>
	public class frmBAS140 : ACCBase.frmBase
	{
#region "資料集、類別物件宣告"

		/// <summary>
		/// Replaced on every RunLoadData call; every binding and every Run* override reads its
		/// table "BAS140".
		/// </summary>
		private System.Data.DataSet dsBAS140;
		/// <summary>
		/// Data object for BAS140, used for loading, the duplicate and unify-number checks, ID
		/// generation, add/update/delete, the billing check and error text through GetMessage.
		/// </summary>
		private ACCDAL.BAS.BAS140 objBAS140 = new ACCDAL.BAS.BAS140();
		private ACCDAL.Utility objUti = new ACCDAL.Utility();
		/// <summary>
		/// Lookup helper, used for account names by ID and for full customer data by invoice
		/// number.
		/// </summary>
		private ACCDAL.ProcessDAL.GetData objGetData = new ACCDAL.ProcessDAL.GetData();
		/// <summary>
		/// Binding manager for table BAS140, assigned near the end of RunLoadData;
		/// txInvoiceNo_Validating reads its Position as the current row index, and cboID moves it.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase bmMaster;
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Panel Panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Container whose direct TextBox children RunLoadData binds by name, so renaming a text
		/// box here changes the column it binds to; for example txPayDays binds to BAS140.PayDays.
		/// </summary>
		private System.Windows.Forms.Panel panel2;
		internal System.Windows.Forms.Label label17;
		internal System.Windows.Forms.TextBox txInvoiceNo;
		internal System.Windows.Forms.TextBox txARItemID;
		internal System.Windows.Forms.TextBox txBLItemID;
		internal System.Windows.Forms.TextBox txPRItemID;
		internal System.Windows.Forms.TextBox txNotes;
		internal System.Windows.Forms.TextBox txInvoiceAddress;
		internal System.Windows.Forms.Label label11;
		/// <summary>
		/// Lists InvoiceNo values and sits at the same location as txInvoiceNo; RunControlEnabled
		/// disables it while a record is being added.
		/// </summary>
		internal System.Windows.Forms.ComboBox cboUnifyNo;
		internal System.Windows.Forms.Label Label8;
		internal System.Windows.Forms.TextBox txCustomerID;
		internal System.Windows.Forms.Label lblPRItemName;
		internal System.Windows.Forms.Label lblBLItemName;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.Label Label6;
		internal System.Windows.Forms.Label lblARItemName;
		internal System.Windows.Forms.TextBox txRocID;
		internal System.Windows.Forms.Label lbCustomerAttribName;
		internal System.Windows.Forms.Label lbCustomerID;
		internal System.Windows.Forms.TextBox txContactPhone1;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.ComboBox cboBLItemID;
		internal System.Windows.Forms.TextBox txContactMan1;
		internal System.Windows.Forms.TextBox txContactMan2;
		internal System.Windows.Forms.Label Label13;
		internal System.Windows.Forms.TextBox txOwner;
		internal System.Windows.Forms.TextBox txContactPhone2;
		internal System.Windows.Forms.ComboBox cboPRItemID;
		internal System.Windows.Forms.TextBox txCustomerAttribName;
		internal System.Windows.Forms.TextBox txFax;
		internal System.Windows.Forms.TextBox txCustomerName;
		internal System.Windows.Forms.TextBox txDeliveryAddress;
		internal System.Windows.Forms.Label Label23;
		internal System.Windows.Forms.Label Label16;
		internal System.Windows.Forms.Label Label9;
		/// <summary>
		/// Lists CustomerID values and sits over txCustomerID; choosing an entry moves bmMaster
		/// through ShowTextBox.
		/// </summary>
		internal System.Windows.Forms.ComboBox cboID;
		internal System.Windows.Forms.ComboBox cboARItemID;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.TextBox txPayDays;
		internal System.Windows.Forms.Label Label14;
		internal System.Windows.Forms.TextBox txCustomerAddress;
		internal System.Windows.Forms.Label Label12;
		internal System.Windows.Forms.Label Label10;
		private System.Windows.Forms.Label label2;
		internal System.Windows.Forms.Label Label15;
		internal System.Windows.Forms.Label Label7;

#endregion

		public frmBAS140()
		{
			InitializeComponent();
		}

		private void frmBAS140_Load(object sender, System.EventArgs e)
		{
			SetTextBoxSelectionLength(this);
		}

		// 客戶基本資料

		// 客戶編號
		private void txCustomerID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs only in Adding mode; in other modes RunControlEnabled makes the ID box
			// read-only.
			if (CurrActionMode != ACCBase.FormActionMode.Adding)
				return;

			string strValue = "";
			// Only the trimmed, upper-cased copy is checked, so " ab12 " is checked as "AB12",
			// while the box keeps the text as typed.
			strValue = txCustomerID.Text.Trim().ToUpper();

			// An empty ID gets a generated one from CallAddCustomerID, which throws if objBAS140
			// returns nothing; the exception is not caught in this handler.
			if (strValue != "")
			{
				// A false result means the ID is already taken. The box is cleared, and e.Cancel
				// keeps focus there.
				if (!objBAS140.CheckDuplicate(strValue))
				{
					ShowErrorMessage("客戶編號輸入重覆");
					if (CurrActionMode != ACCBase.FormActionMode.Adding)
						bmMaster.CancelCurrentEdit();
					else
						txCustomerID.Text = "";
					e.Cancel = true;
				}
			}
			else
				CallAddCustomerID("");

			// Runs after either branch, so a generated ID is copied too: a blank invoice number
			// and the ID "C001" give the invoice number "C001".
			if (txInvoiceNo.Text.Trim() == "")
				txInvoiceNo.Text = txCustomerID.Text;
		}

		// 統一編號
		private void txInvoiceNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Shared Validating handler for txInvoiceNo, txRocID, txCustomerAttribName,
			// txCustomerAddress and the three account-ID boxes; it branches on the sender's Name.
			// The row position is read before anything else so it can be compared with the stored
			// values.
			int intCurPosition = bmMaster.Position;
			// No checks run unless the form is adding or editing.
			if (CurrActionMode == ACCBase.FormActionMode.None || CurrActionMode == ACCBase.FormActionMode.Brows || CurrActionMode == ACCBase.FormActionMode.Cancel)
				return;
			string newTextString = "";
			string oldTextString = "";
			iFreelancerCheck.checkIdentifyNo objIdentNo = new iFreelancerCheck.checkIdentifyNo();
			iFreelancerCheck.checkUnifyNo objUnifyNo = new iFreelancerCheck.checkUnifyNo();

			newTextString = ((TextBox)sender).Text;

			try
			{
				switch (((TextBox)sender).Name)
				{
					case "txCustomerAttribName":
                        // The abbreviation is copied into the full name only when the name is
                        // exactly empty; the name is not trimmed first.
                        if (txCustomerName.Text == "")
                        {
							txCustomerName.Text = txCustomerAttribName.Text;
						}
					break;

					case "txCustomerAddress":
						// The company address fills the delivery and invoice addresses only where
						// those are blank after trimming.
						if (txDeliveryAddress.Text.Trim() == "")
							txDeliveryAddress.Text = txCustomerAddress.Text;
						if (txInvoiceAddress.Text.Trim() == "")
							txInvoiceAddress.Text = txCustomerAddress.Text;
					break;

					case "txRocID":
						// When editing, the new text is compared with the stored value at
						// bmMaster.Position, and DBNull counts as "". The stored side is
						// upper-cased and trimmed but the new text is not, so typing "a123" over a
						// stored "A123" counts as a change and is checked again.
						if (CurrActionMode != ACCBase.FormActionMode.Adding)
						{
							if (dsBAS140.Tables["BAS140"].Rows[intCurPosition]["RocID"].GetType() != typeof(System.DBNull))
								oldTextString = dsBAS140.Tables["BAS140"].Rows[intCurPosition]["RocID"].ToString().ToUpper().Trim();
							if (newTextString == oldTextString)
								return;
						}

						if (newTextString != "")
						{
							// A failed check only shows a warning; e.Cancel stays false, so the
							// value is kept and focus can leave.
							if (objIdentNo.IdentifyCheck(newTextString) == false)
								ShowErrorMessage("身份證字號邏輯檢查錯誤！請確定該身份證字號是否正確，若正確，請勿理會本訊息！");
						}
						break;

					case "txInvoiceNo":
						if (CurrActionMode != ACCBase.FormActionMode.Adding)
						{
							if (dsBAS140.Tables["BAS140"].Rows[intCurPosition]["InvoiceNo"].GetType() != typeof(System.DBNull))
								oldTextString = dsBAS140.Tables["BAS140"].Rows[intCurPosition]["InvoiceNo"].ToString().ToUpper().Trim();
							if (newTextString == oldTextString)
								return;
						}

						if (newTextString != "")
						{
							// A value that fails the logic check only gets a warning. A value that
							// passes is then checked against the other customers, and a false
							// result from CheckCustomerUnifyNo means another customer already uses
							// it.
							if (objUnifyNo.UnifyNoCheck(newTextString) == false)
							{
								ShowErrorMessage("統一編號邏輯檢查錯誤！請確定該統編是否正確，若正確，請勿理會本訊息！");
							}
							else
							{
								//如果有重複 詢問是否匯入客戶資料
								if (objBAS140.CheckCustomerUnifyNo(newTextString) == false)
								{
									// On Yes, the customer data is looked up by txInvoiceNo.Text,
									// and row 0 fills the name, contact, address and pay-day
									// boxes, with DBNull shown as "". The customer ID, ROC ID and
									// account fields are left as they are. An empty result throws
									// at Rows[0], and the catch below reports it.
									if (com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("在客戶檔裡已有相同的統一編號！請檢查是否正確" + Environment.NewLine + Environment.NewLine + "若正確，請問是否要將客戶資料填入？", "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.YesNo, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Question) == com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxDialogResult.Yes)
									{
										DataSet dsData = new DataSet();
										dsData = objGetData.GetCustomerData2(txInvoiceNo.Text);

										//客戶簡稱
										txCustomerAttribName.Text = dsData.Tables[0].Rows[0]["CustomerAttribName"].GetType() == typeof(DBNull) ? "" : dsData.Tables[0].Rows[0]["CustomerAttribName"].ToString();

										//客戶名稱
										txCustomerName.Text = dsData.Tables[0].Rows[0]["CustomerName"].GetType() == typeof(DBNull) ? "" : dsData.Tables[0].Rows[0]["CustomerName"].ToString();

										//負責人
										txOwner.Text = dsData.Tables[0].Rows[0]["Owner"].GetType() == typeof(DBNull) ? "" : dsData.Tables[0].Rows[0]["Owner"].ToString();
										
										//聯絡人 1
										txContactMan1.Text = dsData.Tables[0].Rows[0]["ContactMan1"].GetType() == typeof(DBNull) ? "" : dsData.Tables[0].Rows[0]["ContactMan1"].ToString();

										//聯絡人 2
										txContactMan2.Text = dsData.Tables[0].Rows[0]["ContactMan2"].GetType() == typeof(DBNull) ? "" : dsData.Tables[0].Rows[0]["ContactMan2"].ToString();

										//聯絡電話1
										txContactPhone1.Text = dsData.Tables[0].Rows[0]["ContactPhone1"].GetType() == typeof(DBNull) ? "" : dsData.Tables[0].Rows[0]["ContactPhone1"].ToString();

										//聯絡電話2
										txContactPhone2.Text = dsData.Tables[0].Rows[0]["ContactPhone2"].GetType() == typeof(DBNull) ? "" : dsData.Tables[0].Rows[0]["ContactPhone2"].ToString();

										//傳真機
										txFax.Text = dsData.Tables[0].Rows[0]["Fax"].GetType() == typeof(DBNull) ? "" : dsData.Tables[0].Rows[0]["Fax"].ToString();

										//公司地址
										txCustomerAddress.Text = dsData.Tables[0].Rows[0]["CustomerAddress"].GetType() == typeof(DBNull) ? "" : dsData.Tables[0].Rows[0]["CustomerAddress"].ToString();

										//送貨地址
										txDeliveryAddress.Text = dsData.Tables[0].Rows[0]["DeliveryAddress"].GetType() == typeof(DBNull) ? "" : dsData.Tables[0].Rows[0]["DeliveryAddress"].ToString();

										//發票地址
										txInvoiceAddress.Text = dsData.Tables[0].Rows[0]["InvoiceAddress"].GetType() == typeof(DBNull) ? "" : dsData.Tables[0].Rows[0]["InvoiceAddress"].ToString();

										//付款天數
										txPayDays.Text = dsData.Tables[0].Rows[0]["PayDays"].GetType() == typeof(DBNull) ? "" : dsData.Tables[0].Rows[0]["PayDays"].ToString();
									}
								}
							}
						}
					break;

					case "txARItemID":
						// SetlblName returns true when the account ID is unknown or the lookup
						// fails; e.Cancel then keeps focus in the cleared box.
						if (SetlblName((TextBox)sender, lblARItemName, "ItemChineseName", "ARItemID", "會計科目"))
							e.Cancel = true;
					break;

					case "txBLItemID":
						if (SetlblName((TextBox)sender, lblBLItemName, "ItemChineseName", "BLItemID", "會計科目"))
							e.Cancel = true;
					break;

					case "txPRItemID":
						if (SetlblName((TextBox)sender, lblPRItemName, "ItemChineseName", "PRItemID", "會計科目"))
							e.Cancel = true;
					break;
				}
			}
			catch (Exception ex)
			{
				// Any exception is only reported; e.Cancel is not set here, so focus moves on.
				com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(ex.Message.ToString(), "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Hand);
			}
		}

		// 傳票科目 - 滑鼠選單
		private void cboARItemID_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Shared MouseDown handler for cboARItemID, cboBLItemID and cboPRItemID; pressing the
			// mouse on the combo opens the selection dialog.
			ShowSelectForm(sender);
		}

		/// <summary>
		/// Looks up strFieldName for the record whose strKeyName equals the box text, shows it in
		/// currlbl, and returns true when the entry should be rejected. For example, txARItemID
		/// "1123" calls GetDataValue("1123", "ItemChineseName", "ARItemID"). A non-empty name goes
		/// into the label; an empty one shows a message, clears both controls and returns true.
		/// Empty input clears only the label and returns false.
		/// </summary>
		private bool SetlblName(TextBox sender, Label currlbl, string strFieldName, string strKeyName, string msgName)
		{
			string strDataID = "";
			string strDataName = "";
			bool blnReturn = false;

			try
			{

				strDataID = sender.Text;
				if (sender.Text != "")
				{
					strDataName = objGetData.GetDataValue(strDataID, strFieldName, strKeyName);
					if (strDataName != "")
					{
						sender.Text = strDataID;
						currlbl.Text = strDataName;
					}
					else
					{
						com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("無此" + msgName + "編號，請重新輸入！", "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Asterisk);
						sender.Text = "";
						currlbl.Text = "";
						blnReturn = true;
					}
				}
				else
				{
					currlbl.Text = "";
				}
			}
			catch (Exception ex)
			{
				com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(ex.Message, "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Hand);
				// An exception also counts as a rejection, so the caller cancels validation.
				blnReturn = true;
			}

			return blnReturn;
		}

		private void cboID_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			ShowTextBox(sender);
		}

		private void ShowTextBox(object sender)
		{
			// cboID is bound to the same BAS140 rows in the same order, so its SelectedIndex can
			// be used directly as the row position.
			bmMaster.Position = ((ComboBox)sender).SelectedIndex;
		}

		private void txCustomerID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Allows backspace (0x8), digits and ASCII letters, and suppresses every other key.
			// Because | binds tighter than &&, the test reads as >= '0' && (<= '9' or a letter);
			// all letters lie above '0', so the allowed set is the same.
			if (e.KeyChar == 0x8)
			{
				e.Handled = false;
			}
			else if (e.KeyChar >= '0' && e.KeyChar <= '9' | (e.KeyChar >= 'a' && e.KeyChar <= 'z') | (e.KeyChar >= 'A' && e.KeyChar <= 'Z'))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// 執行 新增一筆資料 的動作
		/// </summary>
		protected override bool RunAddNewData()
		{
			// Copies the current row's values into a new row of a schema-only clone, so RunAddData
			// receives just this one row, in the Added state; on failure the data object's message
			// is shown and false returned.
			DataRow currentRow = ((DataRowView)BMaster.Current).Row;

			DataSet dsData = dsBAS140.Clone();
			DataRow newRow = dsData.Tables["BAS140"].NewRow();
			newRow.ItemArray = currentRow.ItemArray;
			dsData.Tables["BAS140"].Rows.Add(newRow);

			if (objBAS140.RunAddData(dsData))
			{
				return true;
			}
			else
			{
				com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(objBAS140.GetMessage(true), "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Hand);
				return false;
			}
		}

		/// <summary>
		/// 執行 刪除一筆資料 的動作
		/// </summary>
		protected override bool RunDeleteData()
		{
			// Uses the same one-row copy as RunAddNewData. A false result from checkBilling blocks
			// the delete with a message before RunDeleteData is called. The copy's RowState is
			// Added, so the data object receives the values rather than a deleted row.
			DataRow currentRow = ((DataRowView)BMaster.Current).Row;

			DataSet dsData = dsBAS140.Clone();
			DataRow newRow = dsData.Tables["BAS140"].NewRow();
			newRow.ItemArray = currentRow.ItemArray;
			dsData.Tables["BAS140"].Rows.Add(newRow);

			if (!objBAS140.checkBilling(dsData))
			{
				com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("要刪除帳戶前，應先刪除相關的票據資料。", "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Asterisk);
				return false;
			}

			if (objBAS140.RunDeleteData(dsData))
			{
				return true;
			}
			else
			{
				com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(objBAS140.GetMessage(true), "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Hand);
				return false;
			}
		}

		/// <summary>
		/// 執行 更新一筆資料 的動作
		/// </summary>
		protected override bool RunUpdateData()
		{
			// Uses the same one-row copy as RunAddNewData, passed to RunUpdateData.
			DataRow currentRow = ((DataRowView)BMaster.Current).Row;

			DataSet dsData = dsBAS140.Clone();
			DataRow newRow = dsData.Tables["BAS140"].NewRow();
			newRow.ItemArray = currentRow.ItemArray;
			dsData.Tables["BAS140"].Rows.Add(newRow);

			if (objBAS140.RunUpdateData(dsData))
			{
				return true;
			}
			else
			{
				com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(objBAS140.GetMessage(true), "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Hand);
				return false;
			}
		}

		/// <summary>
		/// 執行load 資料 的動作
		/// </summary>
		protected override void RunLoadData()
		{
            // Each call replaces the DataSet, so every binding is cleared and rebuilt. Only direct
            // children of panel2 whose runtime type name is exactly TextBox are bound; labels,
            // combos and TextBox subclasses are skipped.
            dsBAS140 = objBAS140.CreateDataSet();

            foreach (Control aa in panel2.Controls)
            {
                if (aa.GetType().Name.ToUpper() == "TEXTBOX")
                {
                    TextBox bb = (TextBox)aa;
                    bb.DataBindings.Clear();
                    bb.DataBindings.Add(new Binding("Text", dsBAS140, "BAS140." + bb.Name.Substring(2)));
                }
            }

			// Binding the combos to the same DataSet and table gives them the same position as the
			// text boxes, which ShowTextBox relies on.
			cboID.DataSource = dsBAS140;
			cboID.DisplayMember = "BAS140.CustomerID";
			cboID.ValueMember = "BAS140.CustomerID";

			cboUnifyNo.DataSource = dsBAS140;
			cboUnifyNo.DisplayMember = "BAS140.InvoiceNo";
			cboUnifyNo.ValueMember = "BAS140.InvoiceNo";

			// The name labels show the ARItemName, BLItemName and PRItemName columns of the
			// current row.
			lblARItemName.DataBindings.Clear();
			lblARItemName.DataBindings.Add(new Binding("Text", dsBAS140, "BAS140.ARItemName"));

			lblBLItemName.DataBindings.Clear();
			lblBLItemName.DataBindings.Add(new Binding("Text", dsBAS140, "BAS140.BLItemName"));

			lblPRItemName.DataBindings.Clear();
			lblPRItemName.DataBindings.Add(new Binding("Text", dsBAS140, "BAS140.PRItemName"));

            // These defaults apply to new rows. CreditLine, Advance, CreditBalance and
            // LastDeliveryDate have no text box on this form, so their values come only from the
            // defaults or the stored data.
            dsBAS140.Tables["BAS140"].Columns["PayDays"].DefaultValue = 0;
            dsBAS140.Tables["BAS140"].Columns["CreditLine"].DefaultValue = 0;
            dsBAS140.Tables["BAS140"].Columns["Advance"].DefaultValue = 0;
            dsBAS140.Tables["BAS140"].Columns["CreditBalance"].DefaultValue = 0;
            dsBAS140.Tables["BAS140"].Columns["LastDeliveryDate"].DefaultValue = "1911-01-01"; // SQLite reads a DATETIME back only in ISO form.
            dsBAS140.Tables["BAS140"].Columns["Notes"].DefaultValue = "";

            // Must come after CreateDataSet and the bindings; the base form receives the same
            // DataSet, table name and data object.
            bmMaster = this.BindingContext[dsBAS140, "BAS140"];
			InitDataAccessObject(dsBAS140, "BAS140", objBAS140);

            this.txCustomerID.Focus();
        }

		protected override void RunAfterAdd()
		{
			// Pre-fills a generated customer ID for the new row; an empty result throws from
			// CallAddCustomerID.
			CallAddCustomerID("");
            this.txCustomerID.Focus();
        }

		protected override void RunControlEnabled()
		{
			SetControlEnabled(panel2);
			// While adding, the ID box is editable, and both navigation combos are disabled so the
			// row position cannot be changed through them.
			txCustomerID.ReadOnly = !(CurrActionMode == ACCBase.FormActionMode.Adding);
			cboID.Enabled = !(CurrActionMode == ACCBase.FormActionMode.Adding);
			cboUnifyNo.Enabled = !(CurrActionMode == ACCBase.FormActionMode.Adding);

            //「特殊欄」的功能鍵，全部設為不顯示
            InitButtonHide(ACCBase.ButtonType.DataVoid, false);
        }

		private void CallAddCustomerID(string strCrierial)
		{
			// Always called with "" in this form; a null or empty result raises
			// ArgumentNullException.
			txCustomerID.Text = objBAS140.AddCustomerID(strCrierial);
			if (string.IsNullOrEmpty(txCustomerID.Text))
				throw new System.ArgumentNullException("編號發生錯誤");
		}

		private void ShowSelectForm(object sender)
		{
			// The dialog key is the combo name without its three-character prefix, e.g.
			// cboARItemID gives "ARItemID"; OriDataID passes the current ID in.
			ACCBase.popupForm.frmSelectData frm = new ACCBase.popupForm.frmSelectData(((ComboBox)sender).Name.Substring(3), false, 0, false);
			 frm.SetParentForm = this;

            try
		    {
				switch (((ComboBox)sender).Name)
				{
					case "cboARItemID":
						frm.OriDataID = txARItemID.Text;
						// On OK with a non-empty DataID, the ID and name are written back, and
						// focus moves to the text box so its Validating handler checks the ID
						// again when the user leaves.
						if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							if (frm.DataID != "")
							{
								txARItemID.Text = frm.DataID;
								lblARItemName.Text = frm.DataName;
								txARItemID.Focus();
							}
						}
					break;

					case "cboPRItemID":
						frm.OriDataID = txPRItemID.Text;
						if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							if (frm.DataID != "")
							{
								txPRItemID.Text = frm.DataID;
								lblPRItemName.Text = frm.DataName;
								txPRItemID.Focus();
							}
						}
					break;

					case "cboBLItemID":
						frm.OriDataID = txBLItemID.Text;
						if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							if (frm.DataID != "")
							{
								txBLItemID.Text = frm.DataID;
								lblBLItemName.Text = frm.DataName;
								txBLItemID.Focus();
							}
						}
					break;
				}
			}
            catch (InvalidOperationException)
            {
				// An InvalidOperationException gets its own fixed message; other exceptions show
				// their own text.
				com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("點擊線段，選取無效", "Error", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Hand);
			}
			catch (Exception ex)
			{
				com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(ex.Message, "Error", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Hand);
			}
		}

		protected override void ShowMessageNoNullAllowed(string ColumnID)
		{
			ACCPub.ErrorCatch oUserErrHandle = new ACCPub.ErrorCatch();
			// Turns the column ID into a display name before the base form shows the message.
			string strColumnName = oUserErrHandle.GetCHFieldName(ColumnID);
			base.ShowMessageNoNullAllowed(strColumnName);
		}

		/// <summary>
		/// 執行資料更新前的相關檢查,如果有未符合的資料則傳回False
		/// </summary>
		/// <returns>True/False</returns>
		protected override bool BeforeUpdateToDataBase()
		{

			// Checks run in order and stop at the first field that is blank after trimming; that
			// field gets focus and false is returned. For example, a blank name and a blank
			// receivable account report only the name.
			if (txCustomerID.Text.Trim() == "")
			{
				ShowMessageNoNullAllowed("CustomerID");
				txCustomerID.Focus();
				return false;
			}

			if (txCustomerAttribName.Text.Trim() == "")
			{
				ShowMessageNoNullAllowed("CustomerAttribName");
				txCustomerAttribName.Focus();
				return false;
			}

			if (txCustomerName.Text.Trim() == "")
			{
				ShowMessageNoNullAllowed("CustomerName");
				txCustomerName.Focus();
				return false;
			}

			if (txARItemID.Text.Trim() == "")
			{
				base.ShowMessage("帳款科目不允許空白!!", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Asterisk);
				txARItemID.Focus();
				return false;
			}

			if (txBLItemID.Text.Trim() == "")
			{
				base.ShowMessage("票據科目不允許空白!!", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Asterisk);
				txBLItemID.Focus();
				return false;
			}

			if (txPRItemID.Text.Trim() == "")
			{
				base.ShowMessage("預收科目不允許空白!!", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Asterisk);
				txPRItemID.Focus();
				return false;
			}

			return true;
		}

		/// <summary>
		/// 執行 查詢一筆資料 的動作
		/// </summary>
		protected override void RunLookupData()
		{
			ACCBAS.QueryForm.frmBAS140Query frm = new ACCBAS.QueryForm.frmBAS140Query();
			// The query criteria change only on OK, but RunLoadData runs either way, so Cancel
			// reloads with the previous criteria.
			if (frm.ShowDialog() == DialogResult.OK)
			{
				objBAS140.BegID = frm.BegID;
				objBAS140.EndID = frm.EndID;
				objBAS140.Name1 = frm.Name1;
			}
			RunLoadData();
		}

		/// <summary>
		/// 執行 列印 的動作
		/// </summary>
		protected override void RunPrintReport()
		{
			ACCBAS.PrintForm.frmBAS140Dlg frm = new ACCBAS.PrintForm.frmBAS140Dlg();
			// Shown modally; its result is not used.
			frm.ShowDialog();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
	        // Disposes designer components only when called from Dispose(), then lets the base
	        // release the rest.
	        if (disposing && (components != null))
	        {
		        components.Dispose();
	        }
	        base.Dispose(disposing);
        }
        
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label17 = new System.Windows.Forms.Label();
			this.txInvoiceNo = new System.Windows.Forms.TextBox();
			this.txARItemID = new System.Windows.Forms.TextBox();
			this.txBLItemID = new System.Windows.Forms.TextBox();
			this.txPRItemID = new System.Windows.Forms.TextBox();
			this.txNotes = new System.Windows.Forms.TextBox();
			this.txInvoiceAddress = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cboUnifyNo = new System.Windows.Forms.ComboBox();
			this.Label8 = new System.Windows.Forms.Label();
			this.txCustomerID = new System.Windows.Forms.TextBox();
			this.lblPRItemName = new System.Windows.Forms.Label();
			this.lblBLItemName = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.lblARItemName = new System.Windows.Forms.Label();
			this.txRocID = new System.Windows.Forms.TextBox();
			this.lbCustomerAttribName = new System.Windows.Forms.Label();
			this.lbCustomerID = new System.Windows.Forms.Label();
			this.txContactPhone1 = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.cboBLItemID = new System.Windows.Forms.ComboBox();
			this.txContactMan1 = new System.Windows.Forms.TextBox();
			this.txContactMan2 = new System.Windows.Forms.TextBox();
			this.Label13 = new System.Windows.Forms.Label();
			this.txOwner = new System.Windows.Forms.TextBox();
			this.txContactPhone2 = new System.Windows.Forms.TextBox();
			this.cboPRItemID = new System.Windows.Forms.ComboBox();
			this.txCustomerAttribName = new System.Windows.Forms.TextBox();
			this.txFax = new System.Windows.Forms.TextBox();
			this.txCustomerName = new System.Windows.Forms.TextBox();
			this.txDeliveryAddress = new System.Windows.Forms.TextBox();
			this.Label23 = new System.Windows.Forms.Label();
			this.Label16 = new System.Windows.Forms.Label();
			this.Label9 = new System.Windows.Forms.Label();
			this.cboID = new System.Windows.Forms.ComboBox();
			this.cboARItemID = new System.Windows.Forms.ComboBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.txPayDays = new System.Windows.Forms.TextBox();
			this.Label14 = new System.Windows.Forms.Label();
			this.txCustomerAddress = new System.Windows.Forms.TextBox();
			this.Label12 = new System.Windows.Forms.Label();
			this.Label10 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.Label15 = new System.Windows.Forms.Label();
			this.Label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ulToolbar)).BeginInit();
            this.Panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ulToolbar
			// 
			this.ulToolbar.MenuSettings.ForceSerialization = true;
			this.ulToolbar.ToolbarSettings.ForceSerialization = true;
			// 
			// Panel1
			// 
			this.Panel1.AutoScroll = true;
			this.Panel1.Controls.Add(this.groupBox1);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel1.Font = new System.Drawing.Font("微軟正黑體", 9.75F);
			this.Panel1.Location = new System.Drawing.Point(0, 31);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(1120, 572);
			this.Panel1.TabIndex = 159;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.panel2);
			this.groupBox1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.groupBox1.Location = new System.Drawing.Point(12, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(1096, 552);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "客戶基本資料";
			// 
			// panel2
			// 
			this.panel2.AutoScroll = true;
			this.panel2.Controls.Add(this.label17);
			this.panel2.Controls.Add(this.txInvoiceNo);
			this.panel2.Controls.Add(this.txARItemID);
			this.panel2.Controls.Add(this.txBLItemID);
			this.panel2.Controls.Add(this.txPRItemID);
			this.panel2.Controls.Add(this.txNotes);
			this.panel2.Controls.Add(this.txInvoiceAddress);
			this.panel2.Controls.Add(this.label11);
			this.panel2.Controls.Add(this.cboUnifyNo);
			this.panel2.Controls.Add(this.Label8);
			this.panel2.Controls.Add(this.txCustomerID);
			this.panel2.Controls.Add(this.lblPRItemName);
			this.panel2.Controls.Add(this.lblBLItemName);
			this.panel2.Controls.Add(this.Label3);
			this.panel2.Controls.Add(this.Label6);
			this.panel2.Controls.Add(this.lblARItemName);
			this.panel2.Controls.Add(this.txRocID);
			this.panel2.Controls.Add(this.lbCustomerAttribName);
			this.panel2.Controls.Add(this.lbCustomerID);
			this.panel2.Controls.Add(this.txContactPhone1);
			this.panel2.Controls.Add(this.Label4);
			this.panel2.Controls.Add(this.cboBLItemID);
			this.panel2.Controls.Add(this.txContactMan1);
			this.panel2.Controls.Add(this.txContactMan2);
			this.panel2.Controls.Add(this.Label13);
			this.panel2.Controls.Add(this.txOwner);
			this.panel2.Controls.Add(this.txContactPhone2);
			this.panel2.Controls.Add(this.cboPRItemID);
			this.panel2.Controls.Add(this.txCustomerAttribName);
			this.panel2.Controls.Add(this.txFax);
			this.panel2.Controls.Add(this.txCustomerName);
			this.panel2.Controls.Add(this.txDeliveryAddress);
			this.panel2.Controls.Add(this.Label23);
			this.panel2.Controls.Add(this.Label16);
			this.panel2.Controls.Add(this.Label9);
			this.panel2.Controls.Add(this.cboID);
			this.panel2.Controls.Add(this.cboARItemID);
			this.panel2.Controls.Add(this.Label5);
			this.panel2.Controls.Add(this.txPayDays);
			this.panel2.Controls.Add(this.Label14);
			this.panel2.Controls.Add(this.txCustomerAddress);
			this.panel2.Controls.Add(this.Label12);
			this.panel2.Controls.Add(this.Label10);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.Label15);
			this.panel2.Controls.Add(this.Label7);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(3, 25);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1090, 524);
			this.panel2.TabIndex = 220;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.label17.Location = new System.Drawing.Point(17, 191);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(86, 20);
			this.label17.TabIndex = 265;
			this.label17.Text = "聯  絡  人 2";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txInvoiceNo
			// 
			this.txInvoiceNo.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
			this.txInvoiceNo.Location = new System.Drawing.Point(110, 46);
			this.txInvoiceNo.MaxLength = 8;
			this.txInvoiceNo.Name = "txInvoiceNo";
			this.txInvoiceNo.Size = new System.Drawing.Size(100, 27);
			this.txInvoiceNo.TabIndex = 2;
			this.txInvoiceNo.Validating += new System.ComponentModel.CancelEventHandler(this.txInvoiceNo_Validating);
			// 
			// txARItemID
			// 
			this.txARItemID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
			this.txARItemID.Location = new System.Drawing.Point(110, 361);
			this.txARItemID.MaxLength = 8;
			this.txARItemID.Name = "txARItemID";
			this.txARItemID.Size = new System.Drawing.Size(100, 27);
			this.txARItemID.TabIndex = 11;
			this.txARItemID.Validating += new System.ComponentModel.CancelEventHandler(this.txInvoiceNo_Validating);
			// 
			// txBLItemID
			// 
			this.txBLItemID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
			this.txBLItemID.Location = new System.Drawing.Point(110, 396);
			this.txBLItemID.MaxLength = 8;
			this.txBLItemID.Name = "txBLItemID";
			this.txBLItemID.Size = new System.Drawing.Size(100, 27);
			this.txBLItemID.TabIndex = 12;
			this.txBLItemID.Validating += new System.ComponentModel.CancelEventHandler(this.txInvoiceNo_Validating);
			// 
			// txPRItemID
			// 
			this.txPRItemID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
			this.txPRItemID.Location = new System.Drawing.Point(110, 431);
			this.txPRItemID.MaxLength = 8;
			this.txPRItemID.Name = "txPRItemID";
			this.txPRItemID.Size = new System.Drawing.Size(100, 27);
			this.txPRItemID.TabIndex = 13;
			this.txPRItemID.Validating += new System.ComponentModel.CancelEventHandler(this.txInvoiceNo_Validating);
			// 
			// txNotes
			// 
			this.txNotes.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.txNotes.Location = new System.Drawing.Point(110, 466);
			this.txNotes.MaxLength = 200;
			this.txNotes.Name = "txNotes";
			this.txNotes.Size = new System.Drawing.Size(611, 29);
			this.txNotes.TabIndex = 14;
			// 
			// txInvoiceAddress
			// 
			this.txInvoiceAddress.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.txInvoiceAddress.Location = new System.Drawing.Point(110, 291);
			this.txInvoiceAddress.MaxLength = 500;
			this.txInvoiceAddress.Name = "txInvoiceAddress";
			this.txInvoiceAddress.Size = new System.Drawing.Size(611, 29);
			this.txInvoiceAddress.TabIndex = 9;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.label11.Location = new System.Drawing.Point(17, 471);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(73, 20);
			this.label11.TabIndex = 253;
			this.label11.Text = "備        註";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboUnifyNo
			// 
			this.cboUnifyNo.DropDownWidth = 112;
			this.cboUnifyNo.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
			this.cboUnifyNo.FormattingEnabled = true;
			this.cboUnifyNo.Location = new System.Drawing.Point(110, 46);
			this.cboUnifyNo.Name = "cboUnifyNo";
			this.cboUnifyNo.Size = new System.Drawing.Size(121, 27);
			this.cboUnifyNo.TabIndex = 223;
			this.cboUnifyNo.TabStop = false;
			// 
			// Label8
			// 
			this.Label8.AutoSize = true;
			this.Label8.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.Label8.Location = new System.Drawing.Point(472, 191);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(73, 20);
			this.Label8.TabIndex = 252;
			this.Label8.Text = "傳        真";
			this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txCustomerID
			// 
			this.txCustomerID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
			this.txCustomerID.Location = new System.Drawing.Point(110, 11);
			this.txCustomerID.MaxLength = 8;
			this.txCustomerID.Name = "txCustomerID";
			this.txCustomerID.Size = new System.Drawing.Size(100, 27);
			this.txCustomerID.TabIndex = 1;
			this.txCustomerID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txCustomerID_KeyPress);
			this.txCustomerID.Validating += new System.ComponentModel.CancelEventHandler(this.txCustomerID_Validating);
			// 
			// lblPRItemName
			// 
			this.lblPRItemName.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.lblPRItemName.Location = new System.Drawing.Point(237, 432);
			this.lblPRItemName.Name = "lblPRItemName";
			this.lblPRItemName.Size = new System.Drawing.Size(312, 23);
			this.lblPRItemName.TabIndex = 257;
			this.lblPRItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBLItemName
			// 
			this.lblBLItemName.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.lblBLItemName.Location = new System.Drawing.Point(237, 396);
			this.lblBLItemName.Name = "lblBLItemName";
			this.lblBLItemName.Size = new System.Drawing.Size(312, 23);
			this.lblBLItemName.TabIndex = 256;
			this.lblBLItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.Label3.Location = new System.Drawing.Point(17, 51);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(73, 20);
			this.Label3.TabIndex = 245;
			this.Label3.Text = "統一編號";
			this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label6
			// 
			this.Label6.AutoSize = true;
			this.Label6.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.Label6.Location = new System.Drawing.Point(472, 121);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(73, 20);
			this.Label6.TabIndex = 264;
			this.Label6.Text = "身  份  證";
			this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblARItemName
			// 
			this.lblARItemName.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.lblARItemName.Location = new System.Drawing.Point(237, 361);
			this.lblARItemName.Name = "lblARItemName";
			this.lblARItemName.Size = new System.Drawing.Size(312, 23);
			this.lblARItemName.TabIndex = 255;
			this.lblARItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txRocID
			// 
			this.txRocID.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.txRocID.Location = new System.Drawing.Point(551, 116);
			this.txRocID.MaxLength = 10;
			this.txRocID.Name = "txRocID";
			this.txRocID.Size = new System.Drawing.Size(170, 29);
			this.txRocID.TabIndex = 227;
			this.txRocID.Validating += new System.ComponentModel.CancelEventHandler(this.txInvoiceNo_Validating);
			// 
			// lbCustomerAttribName
			// 
			this.lbCustomerAttribName.AutoSize = true;
			this.lbCustomerAttribName.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.lbCustomerAttribName.Location = new System.Drawing.Point(17, 86);
			this.lbCustomerAttribName.Name = "lbCustomerAttribName";
			this.lbCustomerAttribName.Size = new System.Drawing.Size(73, 20);
			this.lbCustomerAttribName.TabIndex = 263;
			this.lbCustomerAttribName.Text = "客戶簡稱";
			this.lbCustomerAttribName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbCustomerID
			// 
			this.lbCustomerID.AutoSize = true;
			this.lbCustomerID.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.lbCustomerID.Location = new System.Drawing.Point(17, 15);
			this.lbCustomerID.Name = "lbCustomerID";
			this.lbCustomerID.Size = new System.Drawing.Size(73, 20);
			this.lbCustomerID.TabIndex = 262;
			this.lbCustomerID.Text = "客戶編號";
			// 
			// txContactPhone1
			// 
			this.txContactPhone1.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.txContactPhone1.Location = new System.Drawing.Point(319, 151);
			this.txContactPhone1.MaxLength = 20;
			this.txContactPhone1.Name = "txContactPhone1";
			this.txContactPhone1.Size = new System.Drawing.Size(147, 29);
			this.txContactPhone1.TabIndex = 229;
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.Label4.Location = new System.Drawing.Point(472, 86);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(73, 20);
			this.Label4.TabIndex = 251;
			this.Label4.Text = "負  責  人";
			// 
			// cboBLItemID
			// 
			this.cboBLItemID.DropDownWidth = 118;
			this.cboBLItemID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
			this.cboBLItemID.FormattingEnabled = true;
			this.cboBLItemID.Location = new System.Drawing.Point(110, 396);
			this.cboBLItemID.Name = "cboBLItemID";
			this.cboBLItemID.Size = new System.Drawing.Size(121, 27);
			this.cboBLItemID.TabIndex = 240;
			this.cboBLItemID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboARItemID_MouseDown);
			// 
			// txContactMan1
			// 
			this.txContactMan1.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.txContactMan1.Location = new System.Drawing.Point(110, 151);
			this.txContactMan1.MaxLength = 16;
			this.txContactMan1.Name = "txContactMan1";
			this.txContactMan1.Size = new System.Drawing.Size(145, 29);
			this.txContactMan1.TabIndex = 5;
			// 
			// txContactMan2
			// 
			this.txContactMan2.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.txContactMan2.Location = new System.Drawing.Point(110, 186);
			this.txContactMan2.MaxLength = 16;
			this.txContactMan2.Name = "txContactMan2";
			this.txContactMan2.Size = new System.Drawing.Size(145, 29);
			this.txContactMan2.TabIndex = 6;
			// 
			// Label13
			// 
			this.Label13.AutoSize = true;
			this.Label13.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.Label13.Location = new System.Drawing.Point(17, 156);
			this.Label13.Name = "Label13";
			this.Label13.Size = new System.Drawing.Size(86, 20);
			this.Label13.TabIndex = 246;
			this.Label13.Text = "聯  絡  人 1";
			this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txOwner
			// 
			this.txOwner.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.txOwner.Location = new System.Drawing.Point(551, 81);
			this.txOwner.MaxLength = 16;
			this.txOwner.Name = "txOwner";
			this.txOwner.Size = new System.Drawing.Size(170, 29);
			this.txOwner.TabIndex = 88;
			// 
			// txContactPhone2
			// 
			this.txContactPhone2.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.txContactPhone2.Location = new System.Drawing.Point(319, 186);
			this.txContactPhone2.MaxLength = 20;
			this.txContactPhone2.Name = "txContactPhone2";
			this.txContactPhone2.Size = new System.Drawing.Size(147, 29);
			this.txContactPhone2.TabIndex = 231;
			// 
			// cboPRItemID
			// 
			this.cboPRItemID.DropDownWidth = 118;
			this.cboPRItemID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
			this.cboPRItemID.FormattingEnabled = true;
			this.cboPRItemID.ItemHeight = 19;
			this.cboPRItemID.Location = new System.Drawing.Point(110, 431);
			this.cboPRItemID.Name = "cboPRItemID";
			this.cboPRItemID.Size = new System.Drawing.Size(121, 27);
			this.cboPRItemID.TabIndex = 242;
			this.cboPRItemID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboARItemID_MouseDown);
			// 
			// txCustomerAttribName
			// 
			this.txCustomerAttribName.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.txCustomerAttribName.Location = new System.Drawing.Point(110, 81);
			this.txCustomerAttribName.MaxLength = 20;
			this.txCustomerAttribName.Name = "txCustomerAttribName";
			this.txCustomerAttribName.Size = new System.Drawing.Size(356, 29);
			this.txCustomerAttribName.TabIndex = 3;
			this.txCustomerAttribName.Validating += new System.ComponentModel.CancelEventHandler(this.txInvoiceNo_Validating);
			// 
			// txFax
			// 
			this.txFax.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.txFax.Location = new System.Drawing.Point(551, 186);
			this.txFax.MaxLength = 20;
			this.txFax.Name = "txFax";
			this.txFax.Size = new System.Drawing.Size(170, 29);
			this.txFax.TabIndex = 232;
			// 
			// txCustomerName
			// 
			this.txCustomerName.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.txCustomerName.Location = new System.Drawing.Point(110, 116);
			this.txCustomerName.MaxLength = 60;
			this.txCustomerName.Name = "txCustomerName";
			this.txCustomerName.Size = new System.Drawing.Size(356, 29);
			this.txCustomerName.TabIndex = 4;
			// 
			// txDeliveryAddress
			// 
			this.txDeliveryAddress.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.txDeliveryAddress.Location = new System.Drawing.Point(110, 256);
			this.txDeliveryAddress.MaxLength = 500;
			this.txDeliveryAddress.Name = "txDeliveryAddress";
			this.txDeliveryAddress.Size = new System.Drawing.Size(611, 29);
			this.txDeliveryAddress.TabIndex = 8;
			// 
			// Label23
			// 
			this.Label23.AutoSize = true;
			this.Label23.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.Label23.Location = new System.Drawing.Point(17, 296);
			this.Label23.Name = "Label23";
			this.Label23.Size = new System.Drawing.Size(73, 20);
			this.Label23.TabIndex = 250;
			this.Label23.Text = "發票地址";
			this.Label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label16
			// 
			this.Label16.AutoSize = true;
			this.Label16.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.Label16.Location = new System.Drawing.Point(17, 261);
			this.Label16.Name = "Label16";
			this.Label16.Size = new System.Drawing.Size(73, 20);
			this.Label16.TabIndex = 249;
			this.Label16.Text = "送貨地址";
			this.Label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label9
			// 
			this.Label9.AutoSize = true;
			this.Label9.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.Label9.Location = new System.Drawing.Point(17, 226);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(73, 20);
			this.Label9.TabIndex = 248;
			this.Label9.Text = "公司地址";
			this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboID
			// 
			this.cboID.DropDownWidth = 112;
			this.cboID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
			this.cboID.FormattingEnabled = true;
			this.cboID.Location = new System.Drawing.Point(110, 11);
			this.cboID.Name = "cboID";
			this.cboID.Size = new System.Drawing.Size(121, 27);
			this.cboID.TabIndex = 221;
			this.cboID.TabStop = false;
			this.cboID.SelectionChangeCommitted += new System.EventHandler(this.cboID_SelectionChangeCommitted);
			// 
			// cboARItemID
			// 
			this.cboARItemID.DropDownWidth = 118;
			this.cboARItemID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
			this.cboARItemID.FormattingEnabled = true;
			this.cboARItemID.ItemHeight = 19;
			this.cboARItemID.Location = new System.Drawing.Point(110, 361);
			this.cboARItemID.Name = "cboARItemID";
			this.cboARItemID.Size = new System.Drawing.Size(121, 27);
			this.cboARItemID.TabIndex = 238;
			this.cboARItemID.TabStop = false;
			this.cboARItemID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboARItemID_MouseDown);
			// 
			// Label5
			// 
			this.Label5.AutoSize = true;
			this.Label5.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.Label5.Location = new System.Drawing.Point(17, 121);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(73, 20);
			this.Label5.TabIndex = 261;
			this.Label5.Text = "客戶名稱";
			this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txPayDays
			// 
			this.txPayDays.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.txPayDays.Location = new System.Drawing.Point(110, 326);
			this.txPayDays.MaxLength = 3;
			this.txPayDays.Name = "txPayDays";
			this.txPayDays.Size = new System.Drawing.Size(100, 29);
			this.txPayDays.TabIndex = 10;
			// 
			// Label14
			// 
			this.Label14.AutoSize = true;
			this.Label14.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.Label14.Location = new System.Drawing.Point(17, 366);
			this.Label14.Name = "Label14";
			this.Label14.Size = new System.Drawing.Size(73, 20);
			this.Label14.TabIndex = 260;
			this.Label14.Text = "應收帳款";
			this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txCustomerAddress
			// 
			this.txCustomerAddress.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.txCustomerAddress.Location = new System.Drawing.Point(110, 221);
			this.txCustomerAddress.MaxLength = 500;
			this.txCustomerAddress.Name = "txCustomerAddress";
			this.txCustomerAddress.Size = new System.Drawing.Size(611, 29);
			this.txCustomerAddress.TabIndex = 7;
			this.txCustomerAddress.Validating += new System.ComponentModel.CancelEventHandler(this.txInvoiceNo_Validating);
			this.txCustomerAddress.Validating += new System.ComponentModel.CancelEventHandler(this.txInvoiceNo_Validating);
			// 
			// Label12
			// 
			this.Label12.AutoSize = true;
			this.Label12.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.Label12.Location = new System.Drawing.Point(17, 401);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(73, 20);
			this.Label12.TabIndex = 259;
			this.Label12.Text = "應收票據";
			// 
			// Label10
			// 
			this.Label10.AutoSize = true;
			this.Label10.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.Label10.Location = new System.Drawing.Point(17, 331);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(73, 20);
			this.Label10.TabIndex = 244;
			this.Label10.Text = "付款天數";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.label2.Location = new System.Drawing.Point(17, 436);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(73, 20);
			this.label2.TabIndex = 254;
			this.label2.Text = "預收科目";
			// 
			// Label15
			// 
			this.Label15.AutoSize = true;
			this.Label15.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.Label15.Location = new System.Drawing.Point(260, 191);
			this.Label15.Name = "Label15";
			this.Label15.Size = new System.Drawing.Size(54, 20);
			this.Label15.TabIndex = 258;
			this.Label15.Text = "電話 2";
			// 
			// Label7
			// 
			this.Label7.AutoSize = true;
			this.Label7.Font = new System.Drawing.Font("微軟正黑體", 12F);
			this.Label7.Location = new System.Drawing.Point(260, 156);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(54, 20);
			this.Label7.TabIndex = 247;
			this.Label7.Text = "電話 1";
			this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// frmBAS140
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(1120, 628);
			this.Controls.Add(this.Panel1);
			this.Name = "frmBAS140";
			this.Text = "客戶資料維護作業";
			this.Load += new System.EventHandler(this.frmBAS140_Load);
			this.Controls.SetChildIndex(this.Panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ulToolbar)).EndInit();
            this.Panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
