using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ACCBLL;
using com.jalroNex.IFComponents.IFMessageBox;
namespace ACCBIL
{
	public class frmBIL140Dlg : ACCBase.Print
	{
		/// <summary>
		/// One status choice for cboStatus: LongName is displayed and ShortName is the bound value
		/// returned by Status.
		/// </summary>
		public struct State
		{
			private string m_shortName;

			private string m_longName;

			public string ShortName => m_shortName;

			public string LongName => m_longName;

			public State(string longName, string shortName)
			{
				m_shortName = shortName;
				m_longName = longName;
			}
		}

		private State[] StateR = new State[5]
		{
			new State("全部", "0"),
			new State("託收", "2"),
			new State("兌現", "3"),
			new State("退票", "4"),
			new State("轉付", "5")
		};

		/// <summary>
		/// Payable bills offer a subset of the receivable status codes, without "2" and "5".
		/// </summary>
		private State[] StateP = new State[3]
		{
			new State("全部", "0"),
			new State("兌現", "3"),
			new State("退票", "4")
		};

		private IContainer components;

		internal ComboBox cboBegID;

		internal Label label1;

		internal ComboBox cboBegDepNo;

		internal ComboBox cboEndID;

		internal ComboBox cboEndDepNo;

		internal iFreelancerWinTools.TWDateTimePicker TwEndBillingDate;

		internal iFreelancerWinTools.TWDateTimePicker TwBegBillingDate;

		internal iFreelancerWinTools.TWDateTimePicker TwEndDueDate;

		internal iFreelancerWinTools.TWDateTimePicker TwBegDueDate;

		internal CheckBox ch2;

		internal CheckBox ch1;

		internal TextBox txEndID;

		internal TextBox txBegID;

		internal TextBox txEndDepNo;

		internal TextBox txBegDepNo;

		internal Label Label10;

		internal Label Label11;

		internal Label lblID;

		internal Label Label8;

		internal Label Label6;

		internal ComboBox cboStatus;

		internal Label Label7;

		internal Label Label4;

		internal ComboBox cboType;

		internal Label Label3;

		internal Label Label5;

		internal TextBox txEndBillingID;

		internal TextBox txBegBillingID;

		internal Label Label2;

		internal Label Label12;

		private string mType = "";

		private string accstandardforreport = "";

		internal string BegBilID
		{
			get
			{
				return txBegBillingID.Text.Trim();
			}
			set
			{
				txBegBillingID.Text = value;
			}
		}

		internal string EndBilID
		{
			get
			{
				return txEndBillingID.Text.Trim();
			}
			set
			{
				txEndBillingID.Text = value;
			}
		}

		internal string BegDepNo
		{
			get
			{
				return txBegDepNo.Text.Trim();
			}
			set
			{
				txBegDepNo.Text = value;
			}
		}

		internal string EndDepNo
		{
			get
			{
				return txEndDepNo.Text.Trim();
			}
			set
			{
				txEndDepNo.Text = value;
			}
		}

		internal string BegID
		{
			get
			{
				return txBegID.Text.Trim();
			}
			set
			{
				txBegID.Text = value;
			}
		}

		internal string EndID
		{
			get
			{
				return txEndID.Text.Trim();
			}
			set
			{
				txEndID.Text = value;
			}
		}

		internal string BegBilDate
		{
			get
			{
				return Parser.ParseDateToDateString(TwBegBillingDate.Value);
			}
			set
			{
				// A failed parse only shows a message; the setter does not throw.
				if (!Parser.ParseDateStringToMinDate(value, out DateTime date))
				{
					IFMessage.Show("於轉換票據起始日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
				}
				else
				{
					TwBegBillingDate.Value = date;
				}
			}
		}

		internal string EndBilDate
		{
			get
			{
				return Parser.ParseDateToDateString(TwEndBillingDate.Value);
			}
			set
			{
				if (!Parser.ParseDateStringToMaxDate(value, out DateTime date))
				{
					IFMessage.Show("於轉換票據結束日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
				}
				else
				{
					TwEndBillingDate.Value = date;
				}
			}
		}

		internal string BegDueDate
		{
			get
			{
				return Parser.ParseDateToDateString(TwBegDueDate.Value);
			}
			set
			{
				if (!Parser.ParseDateStringToMinDate(value, out DateTime date))
				{
					IFMessage.Show("於轉換票據結束日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
				}
				else
				{
					TwBegDueDate.Value = date;
				}
			}
		}

		internal string EndDueDate
		{
			get
			{
				return Parser.ParseDateToDateString(TwEndDueDate.Value);
			}
			set
			{
				if (!Parser.ParseDateStringToMaxDate(value, out DateTime date))
				{
					IFMessage.Show("於轉換票據結束日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
				}
				else
				{
					TwEndDueDate.Value = date;
				}
			}
		}

		/// <summary>
		/// Besides this setter, mType is set only by cboType_SelectedIndexChanged.
		/// </summary>
		internal string Type
		{
			get
			{
				return mType;
			}
			set
			{
				mType = value;
			}
		}

		internal string Status
		{
			get
			{
				// SelectedValue is null until cboType_SelectedIndexChanged has bound a data
				// source, and this getter would then throw.
				return cboStatus.SelectedValue.ToString();
			}
			set
			{
				cboStatus.SelectedValue = value;
			}
		}

		internal string Accstandardforreport => accstandardforreport;

		public frmBIL140Dlg()
		{
			InitializeComponent();
		}

		private void frmBIL140Dlg_Load(object sender, EventArgs e)
		{
			SetPopFormBanner(PictureBox1);
			// Setting index 0 fires cboType_SelectedIndexChanged. That binds cboStatus and sets
			// mType to "R" before any filter is read.
			cboType.SelectedIndex = 0;
			txBegBillingID.Text = "";
			txEndBillingID.Text = "";
			SetTWDateTimePickerShowMode(TwBegBillingDate);
			SetTWDateTimePickerShowMode(TwEndBillingDate);
			txBegDepNo.Text = "";
			txEndDepNo.Text = "";
			txBegID.Text = "";
			txEndID.Text = "";
			SetTWDateTimePickerShowMode(TwBegDueDate);
			SetTWDateTimePickerShowMode(TwEndDueDate);
		}

		private void cboBegDepNo_MouseDown(object sender, MouseEventArgs e)
		{
			ShowSelectForm(sender);
		}

		private void ShowSelectForm(object sender)
		{
			string name = ((ComboBox)sender).Name;
			// The lookup field is derived from the combo's name. Dropping the "cbo" prefix turns
			// "cboBegDepNo" into "BegDepNo". The customer/supplier combos instead map to
			// "CustomerID" when cboType index is 0, otherwise "SupplierID". Renaming these
			// controls changes the lookup.
			string strSelectFieldID = ((!(name == "cboBegID") && !(name == "cboEndID")) ? ((ComboBox)sender).Name.Substring(3) : ((cboType.SelectedIndex != 0) ? "SupplierID" : "CustomerID"));
			ACCBase.popupForm.frmSelectData frmSelectData = new ACCBase.popupForm.frmSelectData(strSelectFieldID, false, 0, false);
			frmSelectData.SetParentForm = this;
			try
			{
				switch (((ComboBox)sender).Name)
				{
				case "cboBegID":
					frmSelectData.OriDataID = txBegID.Text.Trim();
					// A cancelled dialog or an empty DataID leaves the text box unchanged.
					if (frmSelectData.ShowDialog() == DialogResult.OK && frmSelectData.DataID != "")
					{
						txBegID.Text = frmSelectData.DataID;
						txBegID.Focus();
					}
					break;
				case "cboEndID":
					frmSelectData.OriDataID = txEndID.Text.Trim();
					if (frmSelectData.ShowDialog() == DialogResult.OK && frmSelectData.DataID != "")
					{
						txEndID.Text = frmSelectData.DataID;
						txEndID.Focus();
					}
					break;
				case "cboBegDepNo":
					frmSelectData.OriDataID = txBegDepNo.Text.Trim();
					if (frmSelectData.ShowDialog() == DialogResult.OK && frmSelectData.DataID != "")
					{
						txBegDepNo.Text = frmSelectData.DataID;
						txBegDepNo.Focus();
					}
					break;
				case "cboEndDepNo":
					frmSelectData.OriDataID = txEndDepNo.Text.Trim();
					if (frmSelectData.ShowDialog() == DialogResult.OK && frmSelectData.DataID != "")
					{
						txEndDepNo.Text = frmSelectData.DataID;
						txEndDepNo.Focus();
					}
					break;
				}
			}
			catch (InvalidOperationException)
			{
				IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
			}
			catch (Exception ex)
			{
				IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Index 0 is receivable (mType "R", StateR); index 1 is payable (mType "P", StateP). Each
		/// branch selects status "0", the first entry of both lists.
		/// </summary>
		private void cboType_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (cboType.SelectedIndex)
			{
			case 0:
				lblID.Text = "客戶區間";
				cboStatus.DataSource = StateR;
				cboStatus.DisplayMember = "LongName";
				cboStatus.ValueMember = "ShortName";
				cboStatus.SelectedValue = "0";
				mType = "R";
				break;
			case 1:
				lblID.Text = "廠商區間";
				cboStatus.DataSource = StateP;
				cboStatus.DisplayMember = "LongName";
				cboStatus.ValueMember = "ShortName";
				cboStatus.SelectedValue = "0";
				mType = "P";
				break;
			}
		}

		/// <summary>
		/// Runs the accounting-standard check only when the bill-date filter (ch1) is checked, so
		/// an unchecked box prints without it. Accstandardforreport is assigned only here.
		/// </summary>
		private void butOK_Click(object sender, EventArgs e)
		{
			if (ch1.Checked)
			{
				accstandardforreport = CheckStandardPeriod(TwBegBillingDate.Value, TwEndBillingDate.Value);
				// An empty result from CheckStandardPeriod means the bill-date range spans two
				// standards, so printing is refused (the else branch).
				if (!string.IsNullOrEmpty(accstandardforreport))
				{
					// A range inside a single standard that differs from the current AccStandard
					// still prints, but only after the user answers Yes.
					if (accstandardforreport != AccStandard && IFMessage.Show("請注意您目前列印資料為會計準則「" + accstandardforreport + "」，請確認是否列印?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) != IFMessageBoxDialogResult.Yes)
					{
						return;
					}
				}
				else
				{
					IFMessage.Show("列印區間不允許跨準則！如需列印歷年切換準則的年度，請至『會計準則切換處理作業』打開檢視紀錄", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
					return;
				}
			}
			// The report form is given this dialog and opened modally, so the filter properties
			// are read while this form stays open.
			new ReportForm(this).ShowDialog(this);
		}

		private void butCancel_Click(object sender, EventArgs e)
		{
			Close();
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
			cboEndID = new System.Windows.Forms.ComboBox();
			cboEndDepNo = new System.Windows.Forms.ComboBox();
			TwEndBillingDate = new iFreelancerWinTools.TWDateTimePicker();
			TwBegBillingDate = new iFreelancerWinTools.TWDateTimePicker();
			TwEndDueDate = new iFreelancerWinTools.TWDateTimePicker();
			TwBegDueDate = new iFreelancerWinTools.TWDateTimePicker();
			ch2 = new System.Windows.Forms.CheckBox();
			ch1 = new System.Windows.Forms.CheckBox();
			txEndID = new System.Windows.Forms.TextBox();
			txBegID = new System.Windows.Forms.TextBox();
			cboBegID = new System.Windows.Forms.ComboBox();
			txEndDepNo = new System.Windows.Forms.TextBox();
			txBegDepNo = new System.Windows.Forms.TextBox();
			cboBegDepNo = new System.Windows.Forms.ComboBox();
			Label10 = new System.Windows.Forms.Label();
			Label11 = new System.Windows.Forms.Label();
			lblID = new System.Windows.Forms.Label();
			Label8 = new System.Windows.Forms.Label();
			Label6 = new System.Windows.Forms.Label();
			cboStatus = new System.Windows.Forms.ComboBox();
			Label7 = new System.Windows.Forms.Label();
			Label4 = new System.Windows.Forms.Label();
			cboType = new System.Windows.Forms.ComboBox();
			Label3 = new System.Windows.Forms.Label();
			Label5 = new System.Windows.Forms.Label();
			txEndBillingID = new System.Windows.Forms.TextBox();
			txBegBillingID = new System.Windows.Forms.TextBox();
			Label2 = new System.Windows.Forms.Label();
			Label12 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
			SuspendLayout();
			GroupBox1.Controls.Add(cboBegID);
			GroupBox1.Controls.Add(label1);
			GroupBox1.Controls.Add(cboBegDepNo);
			GroupBox1.Controls.Add(cboEndID);
			GroupBox1.Controls.Add(cboEndDepNo);
			GroupBox1.Controls.Add(TwEndBillingDate);
			GroupBox1.Controls.Add(TwBegBillingDate);
			GroupBox1.Controls.Add(TwEndDueDate);
			GroupBox1.Controls.Add(TwBegDueDate);
			GroupBox1.Controls.Add(ch2);
			GroupBox1.Controls.Add(ch1);
			GroupBox1.Controls.Add(txEndID);
			GroupBox1.Controls.Add(txBegID);
			GroupBox1.Controls.Add(txEndDepNo);
			GroupBox1.Controls.Add(txBegDepNo);
			GroupBox1.Controls.Add(Label10);
			GroupBox1.Controls.Add(Label11);
			GroupBox1.Controls.Add(lblID);
			GroupBox1.Controls.Add(Label8);
			GroupBox1.Controls.Add(Label6);
			GroupBox1.Controls.Add(cboStatus);
			GroupBox1.Controls.Add(Label7);
			GroupBox1.Controls.Add(Label4);
			GroupBox1.Controls.Add(cboType);
			GroupBox1.Controls.Add(Label3);
			GroupBox1.Controls.Add(Label5);
			GroupBox1.Controls.Add(txEndBillingID);
			GroupBox1.Controls.Add(txBegBillingID);
			GroupBox1.Controls.Add(Label2);
			GroupBox1.Controls.Add(Label12);
			GroupBox1.Location = new System.Drawing.Point(126, 5);
			GroupBox1.Size = new System.Drawing.Size(521, 369);
			butOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
			butOK.Location = new System.Drawing.Point(410, 380);
			butOK.Size = new System.Drawing.Size(110, 30);
			butOK.Click += new System.EventHandler(butOK_Click);
			butCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			butCancel.Location = new System.Drawing.Point(537, 380);
			butCancel.Size = new System.Drawing.Size(110, 30);
			butCancel.Click += new System.EventHandler(butCancel_Click);
			PictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			PictureBox1.Size = new System.Drawing.Size(120, 416);
			cboEndID.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			cboEndID.ItemHeight = 20;
			cboEndID.Location = new System.Drawing.Point(481, 219);
			cboEndID.Name = "cboEndID";
			cboEndID.Size = new System.Drawing.Size(17, 28);
			cboEndID.TabIndex = 341;
			cboEndID.TabStop = false;
			cboEndID.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBegDepNo_MouseDown);
			cboEndDepNo.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			cboEndDepNo.ItemHeight = 20;
			cboEndDepNo.Location = new System.Drawing.Point(481, 176);
			cboEndDepNo.Name = "cboEndDepNo";
			cboEndDepNo.Size = new System.Drawing.Size(17, 28);
			cboEndDepNo.TabIndex = 340;
			cboEndDepNo.TabStop = false;
			cboEndDepNo.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBegDepNo_MouseDown);
			TwEndBillingDate.CalendarFont = new System.Drawing.Font("微軟正黑體", 11f);
			TwEndBillingDate.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			TwEndBillingDate.Location = new System.Drawing.Point(339, 132);
			TwEndBillingDate.Name = "TwEndBillingDate";
			TwEndBillingDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			TwEndBillingDate.ShowText = "113/10/09";
			TwEndBillingDate.Size = new System.Drawing.Size(159, 29);
			TwEndBillingDate.TabIndex = 339;
			TwBegBillingDate.CalendarFont = new System.Drawing.Font("微軟正黑體", 9f);
			TwBegBillingDate.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			TwBegBillingDate.Location = new System.Drawing.Point(141, 132);
			TwBegBillingDate.Name = "TwBegBillingDate";
			TwBegBillingDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			TwBegBillingDate.ShowText = "113/10/09";
			TwBegBillingDate.Size = new System.Drawing.Size(159, 29);
			TwBegBillingDate.TabIndex = 338;
			TwEndDueDate.CalendarFont = new System.Drawing.Font("微軟正黑體", 11f);
			TwEndDueDate.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			TwEndDueDate.Location = new System.Drawing.Point(339, 261);
			TwEndDueDate.Name = "TwEndDueDate";
			TwEndDueDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			TwEndDueDate.ShowText = "113/10/09";
			TwEndDueDate.Size = new System.Drawing.Size(159, 29);
			TwEndDueDate.TabIndex = 337;
			TwBegDueDate.CalendarFont = new System.Drawing.Font("微軟正黑體", 9f);
			TwBegDueDate.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			TwBegDueDate.Location = new System.Drawing.Point(140, 262);
			TwBegDueDate.Name = "TwBegDueDate";
			TwBegDueDate.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			TwBegDueDate.ShowText = "113/10/09";
			TwBegDueDate.Size = new System.Drawing.Size(161, 29);
			TwBegDueDate.TabIndex = 336;
			ch2.Location = new System.Drawing.Point(21, 265);
			ch2.Name = "ch2";
			ch2.Size = new System.Drawing.Size(19, 26);
			ch2.TabIndex = 335;
			ch1.Location = new System.Drawing.Point(21, 134);
			ch1.Name = "ch1";
			ch1.Size = new System.Drawing.Size(19, 26);
			ch1.TabIndex = 334;
			txEndID.Font = new System.Drawing.Font("微軟正黑體", 11.5f);
			txEndID.Location = new System.Drawing.Point(339, 219);
			txEndID.MaxLength = 8;
			txEndID.Name = "txEndID";
			txEndID.Size = new System.Drawing.Size(159, 28);
			txEndID.TabIndex = 319;
			txBegID.Font = new System.Drawing.Font("微軟正黑體", 11.5f);
			txBegID.Location = new System.Drawing.Point(141, 219);
			txBegID.MaxLength = 8;
			txBegID.Name = "txBegID";
			txBegID.Size = new System.Drawing.Size(160, 28);
			txBegID.TabIndex = 318;
			cboBegID.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			cboBegID.ItemHeight = 20;
			cboBegID.Location = new System.Drawing.Point(284, 219);
			cboBegID.Name = "cboBegID";
			cboBegID.Size = new System.Drawing.Size(17, 28);
			cboBegID.TabIndex = 333;
			cboBegID.TabStop = false;
			cboBegID.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBegDepNo_MouseDown);
			txEndDepNo.Font = new System.Drawing.Font("微軟正黑體", 11.5f);
			txEndDepNo.Location = new System.Drawing.Point(339, 176);
			txEndDepNo.MaxLength = 3;
			txEndDepNo.Name = "txEndDepNo";
			txEndDepNo.Size = new System.Drawing.Size(159, 28);
			txEndDepNo.TabIndex = 317;
			txBegDepNo.Font = new System.Drawing.Font("微軟正黑體", 11.5f);
			txBegDepNo.Location = new System.Drawing.Point(141, 176);
			txBegDepNo.MaxLength = 3;
			txBegDepNo.Name = "txBegDepNo";
			txBegDepNo.Size = new System.Drawing.Size(159, 28);
			txBegDepNo.TabIndex = 316;
			cboBegDepNo.Font = new System.Drawing.Font("微軟正黑體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			cboBegDepNo.ItemHeight = 20;
			cboBegDepNo.Location = new System.Drawing.Point(283, 176);
			cboBegDepNo.Name = "cboBegDepNo";
			cboBegDepNo.Size = new System.Drawing.Size(17, 28);
			cboBegDepNo.TabIndex = 332;
			cboBegDepNo.TabStop = false;
			cboBegDepNo.MouseDown += new System.Windows.Forms.MouseEventHandler(cboBegDepNo_MouseDown);
			Label10.AutoSize = true;
			Label10.Location = new System.Drawing.Point(305, 267);
			Label10.Name = "Label10";
			Label10.Size = new System.Drawing.Size(25, 20);
			Label10.TabIndex = 331;
			Label10.Text = "～";
			Label11.AutoSize = true;
			Label11.Location = new System.Drawing.Point(47, 267);
			Label11.Name = "Label11";
			Label11.Size = new System.Drawing.Size(73, 20);
			Label11.TabIndex = 330;
			Label11.Text = "到期日期";
			lblID.AutoSize = true;
			lblID.Location = new System.Drawing.Point(47, 223);
			lblID.Name = "lblID";
			lblID.Size = new System.Drawing.Size(73, 20);
			lblID.TabIndex = 329;
			lblID.Text = "客戶區間";
			Label8.AutoSize = true;
			Label8.Location = new System.Drawing.Point(305, 179);
			Label8.Name = "Label8";
			Label8.Size = new System.Drawing.Size(25, 20);
			Label8.TabIndex = 328;
			Label8.Text = "～";
			Label6.AutoSize = true;
			Label6.Location = new System.Drawing.Point(47, 180);
			Label6.Name = "Label6";
			Label6.Size = new System.Drawing.Size(73, 20);
			Label6.TabIndex = 327;
			Label6.Text = "部門區間";
			cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboStatus.Location = new System.Drawing.Point(141, 306);
			cboStatus.Name = "cboStatus";
			cboStatus.Size = new System.Drawing.Size(160, 28);
			cboStatus.TabIndex = 320;
			Label7.AutoSize = true;
			Label7.Location = new System.Drawing.Point(47, 310);
			Label7.Name = "Label7";
			Label7.Size = new System.Drawing.Size(73, 20);
			Label7.TabIndex = 326;
			Label7.Text = "票據狀態";
			Label4.AutoSize = true;
			Label4.Location = new System.Drawing.Point(47, 50);
			Label4.Name = "Label4";
			Label4.Size = new System.Drawing.Size(73, 20);
			Label4.TabIndex = 325;
			Label4.Text = "票據類別";
			cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboType.Items.AddRange(new object[2] { "應收票據", "應付票據" });
			cboType.Location = new System.Drawing.Point(141, 46);
			cboType.Name = "cboType";
			cboType.Size = new System.Drawing.Size(159, 28);
			cboType.TabIndex = 313;
			cboType.SelectedIndexChanged += new System.EventHandler(cboType_SelectedIndexChanged);
			Label3.AutoSize = true;
			Label3.Location = new System.Drawing.Point(305, 139);
			Label3.Name = "Label3";
			Label3.Size = new System.Drawing.Size(25, 20);
			Label3.TabIndex = 324;
			Label3.Text = "～";
			Label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			Label5.AutoSize = true;
			Label5.Location = new System.Drawing.Point(47, 137);
			Label5.Name = "Label5";
			Label5.Size = new System.Drawing.Size(73, 20);
			Label5.TabIndex = 323;
			Label5.Text = "票據日期";
			Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			txEndBillingID.Location = new System.Drawing.Point(339, 89);
			txEndBillingID.MaxLength = 10;
			txEndBillingID.Name = "txEndBillingID";
			txEndBillingID.Size = new System.Drawing.Size(159, 29);
			txEndBillingID.TabIndex = 315;
			txBegBillingID.Location = new System.Drawing.Point(141, 89);
			txBegBillingID.MaxLength = 10;
			txBegBillingID.Name = "txBegBillingID";
			txBegBillingID.Size = new System.Drawing.Size(159, 29);
			txBegBillingID.TabIndex = 314;
			Label2.AutoSize = true;
			Label2.Location = new System.Drawing.Point(305, 94);
			Label2.Name = "Label2";
			Label2.Size = new System.Drawing.Size(25, 20);
			Label2.TabIndex = 322;
			Label2.Text = "～";
			Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			Label12.AutoSize = true;
			Label12.Location = new System.Drawing.Point(47, 93);
			Label12.Name = "Label12";
			Label12.Size = new System.Drawing.Size(73, 20);
			Label12.TabIndex = 321;
			Label12.Text = "票據號碼";
			Label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(305, 222);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(25, 20);
			label1.TabIndex = 342;
			label1.Text = "～";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			base.ClientSize = new System.Drawing.Size(653, 416);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmBIL140Dlg";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "票據異動列印";
			Load += new System.EventHandler(frmBIL140Dlg_Load);
			GroupBox1.ResumeLayout(false);
			GroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
			ResumeLayout(false);
		}
	}
}
