/*
 * Runs a step-by-step wizard that records one received-payment voucher and saves it as a master
 * row plus detail rows. The integer saflag holds the current step: 2 collects date, department and
 * note; 3 collects one receivable line; 4 lists the lines entered so far; 5 collects how the money
 * was received; 6 shows the whole voucher and saves it. Each step shows a modal form and then sets
 * saflag to move forward, go back or end. Setting saflag to 0 ends the loop. The Voucher object,
 * the Recordlist shown in step 4, the running total VouAmt and the form fields depno, VouCount and
 * startprocess carry data from one step to the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCBase;
using ACCBLL;
using ACCDAL.BAS;
using ACCPub;
using ComboBox = System.Windows.Forms.ComboBox;
using DataTable = System.Data.DataTable;
using Label = System.Windows.Forms.Label;
using Panel = System.Windows.Forms.Panel;
using TextBox = System.Windows.Forms.TextBox;

namespace ACCVOU
{
	public partial class frmVOU000 : FormBase
	{
		/// <summary>
		/// Drives the wizard. Cancel on the intro form returns at once. Otherwise the while loop
		/// repeats the step held in saflag until a step sets it to 0. A step whose validation or
		/// save fails leaves saflag unchanged, so the same step's form is built again from scratch.
		/// </summary>
		private void receivepayment_Click()
		{
			// Step 1 is the intro dialog below. Steps 2 to 6 are the switch cases.
			int saflag = 1;
			//目前狀態
			VouCount = 0;
			// Total of the receivable amounts entered in step 3. Step 5 shows it and passes it to
			// frmcvalue.Amount as the figure the payment lines are checked against.
			decimal VouAmt;
			VouAmt = new decimal();

			// Number of decimal places used for rounding amounts and for building every
			// "##,##0.00"-style display format below.
			strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));

			// voucher collects every record, both receivable lines and payment lines, and is the
			// single source for the save in step 6. Recordlist holds only the receivable lines of
			// the current source document and is bound to the step-4 grid.
			Voucherelf.Voucher voucher = new Voucherelf.Voucher();
			Voucherelf.frmIntro frmintro = new Voucherelf.frmIntro();
			List<Voucherelf.Record> Recordlist = new List<Voucherelf.Record>();

			frmintro.StepNote.Text = "您此次要登錄的為【收到帳款】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
			frmintro.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine +
									 "2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine +
									 "3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
			frmintro.lbnoticesign.Text = "注意事項：";
			frmintro.lbprocesssign.Text = "流程說明：";
			frmintro.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine +
									  "2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine +
									  "3、填寫收到帳款的明細、金額、所屬的會計科目。" + Environment.NewLine +
									  "4、選擇收取帳款的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine +
									  "5、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
			frmintro.btnStart.BackColor = Color.FromArgb(13, 158, 213);
			frmintro.btnStart.ForeColor = Color.White;
			frmintro.btnCancel.BackColor = Color.White;
			frmintro.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);
			// Only Cancel ends the wizard here. Any other result falls through and moves to step
			// 2.
			if (frmintro.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			saflag++;
			while (saflag > 1)
			{
				switch (saflag)
				{
					//收到帳款
					//1.輸入日期部門&備註
					case 2:
						{
							// Step 2 runs only once per wizard, since no later step moves saflag
							// back below 3. That is why VouCount starts at 1 here.
							Voucherelf.frmBasic frmbasic = new Voucherelf.frmBasic();
							VouCount = 1;
							frmbasic.StepNote.Text = "首先，請您依據此次登錄的原始憑證資料（如：發票、收據等），選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
							frmbasic.btnNext.BackColor = Color.FromArgb(13, 158, 213);
							frmbasic.btnNext.ForeColor = Color.White;
							frmbasic.btnCancel.BackColor = Color.White;
							frmbasic.btnCancel.ForeColor = Color.FromArgb(13, 158, 213);

							DialogResult dialogbasic = frmbasic.ShowDialog();
							// A result other than Cancel or OK leaves saflag at 2, so the
							// basic-data form is shown again.
							if (dialogbasic == DialogResult.Cancel)
							{
								saflag = 0;
							}
							else if (dialogbasic == DialogResult.OK)
							{
								// The voucher takes the currency named by the VouCurrency
								// parameter. Its rate comes from the first Currency row whose
								// CurrEnglishName matches that name. If no row matches, currRate
								// keeps the value it already had.
								DataSet dset = new BAS180().CreateDataSet();
								voucher.Note = frmbasic.note;
								voucher.Date = frmbasic.date;
								voucher.currName = objUti.GetParValue("VouCurrency");
								foreach (DataRow r in dset.Tables["Currency"].Rows)
								{
									if (r["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
									{
										voucher.currRate = Convert.ToDecimal(r["ExcRate"]);
										break;
									}
								}
								// depno is kept in a field because step 3 attaches it to each
								// receivable record and step 5 passes it to frmcvalue.
								depno = frmbasic.depno;
								saflag++;
							}
						}
						break;
					//輸入金額科目
					case 3:
						{
							string r1 = "";
							Voucherelf.frmDvalue frmdvalue = new Voucherelf.frmDvalue();
							frmdvalue.btnAdd.Visible = false;
							// While startprocess is true, each accepted amount is added to VouAmt.
							// Step 5 sets it back to false after its dialog closes.
							startprocess = true;
							bool a = false;
							List<string> namelist = new List<string>() { "Name", "Amount", "ItemID" };
							List<string> chninamelist = new List<string>() { "帳款明細", "帳款金額", "會計科目" };
							frmdvalue.StepNote.Text = "接下來，請您依據此次收到帳款的明細填寫以下資料。【帳款明細】此資訊將會存至傳票的科目摘要說明欄，您可以填寫單號或其他需註記事項等。【帳款金額】請輸入明細的金額。";
							List<int> list = new List<int>();
							frmdvalue.lblocation.Text = "帳款明細";
							frmdvalue.btnNext.TabIndex = 3;
							frmdvalue.btnCancel.TabIndex = 4;
							frmdvalue.btnAdd.TabIndex = 5;

							// Places the three caption labels one below another. The offset is j
							// times the anchor label height plus j times 33. With an anchor Top of
							// 50 and Height of 24, the labels sit at 50, 107 and 164.
							for (int j = 0; j < 3; j++)
							{
								Label lb = new Label();
								lb.AutoSize = true;
								lb.Name = "lb" + namelist[j];
								lb.Text = chninamelist[j];
								lb.Top = frmdvalue.lblocation.Top + (j * frmdvalue.lblocation.Height) + (j * 33);
								lb.Left = frmdvalue.lblocation.Left;
								lb.BackColor = System.Drawing.Color.Transparent;
								lb.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
								lb.ForeColor = System.Drawing.SystemColors.ControlText;
								frmdvalue.ifRectangleChart1.Controls.Add(lb);
							}
							// Each input is positioned by looking up its caption label by name
							// with GetControlLocation. That is why the three caption labels must
							// be added to the chart before these lookups run.
							TextBox txname = new TextBox();
							list.Clear(); r1 = "label";
							list = GetControlLocation(frmdvalue, "Name", r1);
							txname.Name = "txName";
							txname.Text = "";
							txname.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							// Starts the input 68 pixels to the right of the caption: the sum of
							// entries 0 and 2 of the location list, plus 68. The amount, account
							// and combo inputs reuse this Left so that all three line up.
							txname.Left = list[0] + list[2] + 68;
							txname.Top = list[1] - 2;
							txname.Size = new System.Drawing.Size(535, 31);
							txname.TabIndex = 0;
							TextBox txamount = new TextBox();
							list.Clear(); r1 = "label";
							list = GetControlLocation(frmdvalue, "Amount", r1);
							txamount.Name = "txAmount";
							txamount.Text = "0";
							txamount.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							txamount.Left = txname.Left;
							txamount.Top = list[1] - 2;
							txamount.Size = new System.Drawing.Size(190, 31);
							txamount.TabIndex = 1;
							txamount.TextAlign = HorizontalAlignment.Right;
							// The amount box is wired to the dialog's own handlers for validating,
							// text change and key press, so input filtering happens inside
							// frmdvalue.
							txamount.Validating += frmdvalue.txItem1_Validating;
							txamount.TextChanged += frmdvalue.txAmount_TextChanged;
							txamount.KeyPress += frmdvalue.txAmount_KeyPress;

							TextBox txitemname = new TextBox();
							list.Clear(); r1 = "label";
							list = GetControlLocation(frmdvalue, "ItemID", r1);
							txitemname.Name = "txItemID";
							txitemname.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							txitemname.Left = txamount.Left;
							txitemname.Top = list[1] - 2;
							txitemname.Size = new System.Drawing.Size(129, 31);
							// The account number box is read-only. The user changes the account
							// through the combo box wired to cboItem_Click. Both the combo box and
							// the text box share the row of the ItemID caption.
							txitemname.ReadOnly = true;
							txitemname.Validating += frmdvalue.txItem1_Validating;

							ComboBox combax = new ComboBox();
							combax.Name = "cboItemID";
							list.Clear();
							r1 = "label";
							list = GetControlLocation(frmdvalue, "ItemID", r1);
							combax.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							combax.FormattingEnabled = true;
							combax.Left = txname.Left;
							combax.Top = list[1] - 2;
							combax.Size = new System.Drawing.Size(147, 31);
							combax.TabIndex = 2;
							combax.Click += new EventHandler(frmdvalue.cboItem_Click);

							// lbItemName and lbsmallItemName sit at the same spot beside the combo
							// box and start with the same caption text.
							Label lbitemname = new Label();
							lbitemname.AutoSize = false;
							lbitemname.Name = "lbItemName";
							lbitemname.Text = "應收帳款";
							lbitemname.Top = combax.Top + 4;
							lbitemname.Left = combax.Left + combax.Width + 6;
							lbitemname.BackColor = System.Drawing.Color.Transparent;
							lbitemname.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							lbitemname.ForeColor = System.Drawing.SystemColors.ControlText;
							lbitemname.Size = new System.Drawing.Size(188, 24);

							Label lbsmallitemname = new Label();
							lbsmallitemname.AutoSize = true;
							lbsmallitemname.Name = "lbsmallItemName";
							lbsmallitemname.Text = "應收帳款";
							lbsmallitemname.Top = combax.Top + 4;
							lbsmallitemname.Left = combax.Left + combax.Width + 6;
							lbsmallitemname.BackColor = System.Drawing.Color.Transparent;
							lbsmallitemname.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							lbsmallitemname.ForeColor = System.Drawing.SystemColors.ControlText;

							Label lbdollar = new Label();
							lbdollar.AutoSize = true;
							lbdollar.Name = "lbdollar";
							lbdollar.Text = "元";
							lbdollar.Top = txamount.Top + 4;
							lbdollar.Left = txamount.Left + txamount.Width + 4;
							lbdollar.BackColor = System.Drawing.Color.Transparent;
							lbdollar.Size = new System.Drawing.Size(30, 24);
							lbdollar.Font = new Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							lbdollar.ForeColor = System.Drawing.SystemColors.ControlText;

							Label notelb = new Label();
							list.Clear(); r1 = "label";
							list = GetControlLocation(frmdvalue, "ItemID", r1);
							notelb.AutoSize = true;
							notelb.Name = "Notice1";
							notelb.Text = "※ 若有其他明細需登錄。請點選【下一步】，並點擊【新增其他帳款明細】。";
							// The hint is placed 47 pixels below the bottom edge of the ItemID
							// caption: its top plus its height.
							notelb.Top = list[1] + list[3] + 47;
							notelb.Left = list[0];
							notelb.BackColor = System.Drawing.Color.Transparent;
							notelb.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							notelb.ForeColor = Color.FromArgb(13, 157, 218);

							frmdvalue.ifRectangleChart1.Controls.Add(txname);
							frmdvalue.ifRectangleChart1.Controls.Add(txitemname);
							frmdvalue.ifRectangleChart1.Controls.Add(txamount);
							frmdvalue.ifRectangleChart1.Controls.Add(combax);

							frmdvalue.ifRectangleChart1.Controls.Add(lbitemname);
							frmdvalue.ifRectangleChart1.Controls.Add(lbdollar);
							frmdvalue.ifRectangleChart1.Controls.Add(lbsmallitemname);
							frmdvalue.ifRectangleChart1.Controls.Add(notelb);

							// Pre-fills the account number according to the configured accounting
							// standard. An unlisted standard leaves the box empty, and validation
							// then stops at the missing account.
							string st = AccStandard;
							switch (st)
							{
								case "GAAP":
									txitemname.Text = "1141";
									break;
								case "EAS":
									txitemname.Text = "1191";
									break;
								case "IFRS":
									txitemname.Text = "110504";
									break;
							}

							DialogResult dialogdvalue = frmdvalue.ShowDialog();
							if (dialogdvalue == DialogResult.Cancel)
							{
								//難避免輸入部分資料後，點選取消
								if (voucher.Records.Count > 0)
								{
									IFMessageBoxDialogResult r = IFMessage.Show("傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine + "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question);
									if (r == IFMessageBoxDialogResult.Yes)
									{
										saflag = 0;
									}
									else
									{
										saflag = 3;
									}
								}
								else
								{
									saflag = 0;
								}
							}
							else if (dialogdvalue == DialogResult.OK)
							{
								string stritemid = "";
								string strnote = "";
								decimal amt = 0;
								Voucherelf.Record record = new Voucherelf.Record();
								// Controls are checked in the order they were added to the chart:
								// name, then account, then amount, with the labels skipped. The
								// first failing check shows its message or refocuses, clears a and
								// stops the loop.
								foreach (Control ctl in frmdvalue.ifRectangleChart1.Controls)
								{
									if (ctl.Name == "txItemID")
									{
										if (!String.IsNullOrEmpty(ctl.Text))
										{
											// CheckExistItem gives back through stritemid the text
											// written into the box in both branches. When it
											// reports that the account does not exist, a is
											// cleared and the line is rejected.
											if (!CheckExistItem(ctl.Text, out stritemid))
											{
												ctl.Text = stritemid;
												ctl.Focus();
												a = false;
												break;
											}
											else
											{
												ctl.Text = stritemid;
												a = true;
											}
										}
										else
										{
											IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
											a = false;
											break;
										}
									}
									if (ctl.Name == "txAmount")
									{
										if (String.IsNullOrEmpty(ctl.Text))
										{
											IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
											a = false;
											break;
										}
										else if (Convert.ToDecimal(ctl.Text) > 0)
										{
											amt = objUti.RoundValue(Convert.ToDecimal(ctl.Text), strDecime);
											a = true;
										}
										else
										{
											IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
											a = false;
											break;
										}
									}
									if (ctl.Name == "txName")
									{
										if (String.IsNullOrEmpty(ctl.Text))
										{
											IFMessage.Show("帳款明細不可空白!" + System.Environment.NewLine + "可以填寫單號或其他需註記事項等。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
											a = false;
											break;
										}
										strnote = ctl.Text.Trim();
										a = true;
									}
								}
								// A line is recorded only when all three checks passed, an account
								// number came back and the rounded amount is positive. Otherwise
								// saflag stays 3 and the form is shown again empty.
								if ((!String.IsNullOrEmpty(stritemid) && amt > 0) & a == true)
								{
									// A receivable line is booked as a credit under the chosen
									// account and the department from step 2. The same record
									// object goes into both voucher and Recordlist, so the step-4
									// grid shows what will be saved.
									record.Add(stritemid, depno);
									record.Note = strnote;
									record.Credit = amt;
									if (startprocess)
									{
										VouAmt += amt;
									}
									else
									{
										VouAmt = 0;
									}
									voucher.AddRecord(record);
									Recordlist.Add(record);
									saflag++;
								}
							}
						}
						break;
					//金額科目 下一步
					case 4:
						{
							Voucherelf.frmDvalue frmdvalue = new Voucherelf.frmDvalue();
							frmdvalue.btnAdd.Visible = true;
							frmdvalue.btnAdd.Text = "新增其他帳款明細";
							frmdvalue.StepNote.Text = "已為您新增此帳款的科目明細，您可以點選【新增其他帳款明細】填寫其他帳款明細的科目明細，若沒有其他帳款明細，請點選【下一步】選擇收取帳款方式。";

							System.Text.StringBuilder str = new System.Text.StringBuilder();
							str.AppendLine("以下為收取帳款明細清單(分錄摘要清單)：");

							frmdvalue.lblocation.Location = new Point(22, 39);
							Label lb = new Label();
							lb.AutoSize = true;
							lb.Left = frmdvalue.lblocation.Left;
							lb.Top = frmdvalue.lblocation.Top;
							lb.Text = str.ToString();
							lb.BackColor = System.Drawing.Color.Transparent;
							frmdvalue.ifRectangleChart1.Controls.Add(lb);

							// The panel fills the chart minus a margin equal to its Left on both
							// sides and its Top top and bottom. With a chart width of 900 and a
							// Left of 22, the panel is 856 wide.
							Panel p = new Panel();
							p.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
							p.Left = lb.Left;
							p.Top = lb.Top + lb.Height + 24;
							p.Name = "dgvPanel";
							p.Size = new System.Drawing.Size(frmdvalue.ifRectangleChart1.Width - (p.Left * 2), frmdvalue.ifRectangleChart1.Height - (p.Top * 2));
							frmdvalue.ifRectangleChart1.Controls.Add(p);

							DataGridViewTextBoxColumn colnote = new DataGridViewTextBoxColumn();
							colnote.HeaderText = "摘要(帳款明細/單號)";
							colnote.Name = "dproduct";
							colnote.ReadOnly = true;
							colnote.Width = 350;
							colnote.DataPropertyName = "note";

							DataGridViewTextBoxColumn colamt = new DataGridViewTextBoxColumn();
							DataGridViewCellStyle dgvcs = new DataGridViewCellStyle();
							dgvcs.Alignment = DataGridViewContentAlignment.MiddleRight;
							colamt.DefaultCellStyle = dgvcs;
							colamt.HeaderText = "金額";
							colamt.Name = "dAmount";
							colamt.ReadOnly = true;
							colamt.Width = 200;
							colamt.DataPropertyName = "Credit";
							// colamt's style object is dgvcs, so this format and the right
							// alignment apply to the amount column. With strDecime 2 the format is
							// "##,##0.00", which shows 1234.5 as "1,234.50".
							colamt.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);

							DataGridViewTextBoxColumn colitemid = new DataGridViewTextBoxColumn();
							colitemid.HeaderText = "會計科目";
							colitemid.Name = "dItemID";
							colitemid.ReadOnly = true;
							colitemid.Width = 120;
							colitemid.DataPropertyName = "ItemID";

							DataGridViewTextBoxColumn coliteamidname = new DataGridViewTextBoxColumn();
							coliteamidname.HeaderText = "科目名稱";
							coliteamidname.Name = "dItemIDName";
							coliteamidname.ReadOnly = true;
							coliteamidname.Width = 280;
							coliteamidname.DataPropertyName = "ItemChineseName";

							dgvcs.WrapMode = DataGridViewTriState.True;

							DataGridViewTextBoxColumn coltemp1 = new DataGridViewTextBoxColumn();
							coltemp1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
							coltemp1.HeaderText = "";
							coltemp1.Name = "d";
							coltemp1.ReadOnly = true;

							DataGridView dgvproduct = new DataGridView();
							p.Controls.Add(dgvproduct);
							dgvproduct.Dock = DockStyle.Fill;
							dgvproduct.BackgroundColor = Color.White;
							dgvproduct.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
							DataGridViewCellStyle dgvCSDefault = new DataGridViewCellStyle();
							dgvCSDefault.Alignment = DataGridViewContentAlignment.MiddleLeft;
							dgvCSDefault.BackColor = Color.FromArgb(232, 246, 252);
							dgvCSDefault.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							dgvCSDefault.ForeColor = System.Drawing.SystemColors.WindowText;
							dgvCSDefault.SelectionBackColor = Color.FromArgb(228, 243, 255);
							dgvCSDefault.SelectionForeColor = System.Drawing.SystemColors.ControlText;
							dgvCSDefault.WrapMode = DataGridViewTriState.True;
							dgvproduct.ColumnHeadersDefaultCellStyle = dgvCSDefault;
							DataGridViewCellStyle dgvCS = new DataGridViewCellStyle();
							dgvCS.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
							dgvCS.BackColor = System.Drawing.Color.White;
							dgvCS.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							dgvCS.ForeColor = System.Drawing.SystemColors.ControlText;
							dgvCS.SelectionBackColor = System.Drawing.Color.FromArgb(213, 233, 243);
							dgvCS.SelectionForeColor = System.Drawing.SystemColors.WindowText;
							dgvCS.WrapMode = DataGridViewTriState.False;
							dgvproduct.DefaultCellStyle = dgvCS;

							DataGridViewCellStyle rowstyledefault = new DataGridViewCellStyle();
							rowstyledefault.BackColor = Color.White;
							rowstyledefault.SelectionBackColor = Color.White;
							rowstyledefault.Padding = new Padding(0, 1, 0, 1);

							dgvproduct.RowHeadersDefaultCellStyle = rowstyledefault;
							dgvproduct.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(241, 241, 241);
							dgvproduct.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
							dgvproduct.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
							// The columns are added before the data source is set, and
							// AutoGenerateColumns is switched off. Each column binds to a record
							// property through its DataPropertyName. The last column is an empty
							// filler that takes the remaining width.
							dgvproduct.Columns.AddRange(
								new DataGridViewColumn[]
								{
									colitemid,
									coliteamidname,
									colnote,
									colamt,
									coltemp1
								});
							dgvproduct.EnableHeadersVisualStyles = false;
							dgvproduct.GridColor = Color.FromArgb(230, 230, 230);
							dgvproduct.BackgroundColor = Color.White;
							dgvproduct.ForeColor = System.Drawing.SystemColors.ControlText;
							dgvproduct.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
							dgvproduct.Name = "productdgv";
							dgvproduct.RowHeadersVisible = false;
							dgvproduct.RowTemplate.Height = 24;
							dgvproduct.AutoGenerateColumns = false;

							// The grid binds to Recordlist itself, which step 6 clears when the
							// user starts another source document.
							dgvproduct.DataSource = Recordlist;

							DialogResult re = frmdvalue.ShowDialog();
							if (re == DialogResult.Cancel)
							{
								saflag = 0;
							}
							else if (re == DialogResult.OK)
							{
								saflag++;
							}
							else if (re == DialogResult.Yes)
							{
								saflag--;
							}
						}
						break;
					//選擇方式 下一步
					case 5:
						{
							string r1 = "";
							Voucherelf.frmCvalue frmcvalue = new Voucherelf.frmCvalue();
							List<string> namelist = new List<string> { "Cash", "Transfer", "Other" };
							List<string> chninamelist = new List<string> { "現        金", "轉        帳", "其        他" };
							// Next starts disabled. The step text asks the user to run the
							// trial-balance check first, and the form is left to enable the
							// button.
							frmcvalue.btnNext.Enabled = false;
							frmcvalue.DCtype = 0;
							frmcvalue.Depno = depno;
							frmcvalue.StepNote.Text = "請填寫此次收取帳款的方式及金額，若有多個收取方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";

							List<int> listx = new List<int>();

							frmcvalue.btnNext.TabIndex = 18;
							frmcvalue.btnCancel.TabIndex = 19;
							//右側1 現金 轉帳  其他
							for (int i = 0; i < 3; i++)
							{
								Label lbpaycash = new Label();
								lbpaycash.AutoSize = false;
								lbpaycash.BackColor = System.Drawing.Color.Transparent;
								lbpaycash.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
								lbpaycash.ForeColor = System.Drawing.SystemColors.ControlText;
								lbpaycash.Left = frmcvalue.lbPoint.Left;
								// The rows are spaced by the anchor label height plus 21 pixels.
								// With a Top of 40 and a Height of 27, the rows start at 40, 88
								// and 136.
								lbpaycash.Top = frmcvalue.lbPoint.Top + (i * frmcvalue.lbPoint.Height + (i * 21));
								lbpaycash.Name = "lbpayname" + namelist[i];
								lbpaycash.Text = chninamelist[i];
								lbpaycash.Size = new System.Drawing.Size(110, 27);
								frmcvalue.ifRectangleChart1.Controls.Add(lbpaycash);
							}
							//右側2金額
							for (int i = 0; i < 3; i++)
							{
								TextBox txpaycash = new TextBox();
								listx.Clear(); r1 = "label";
								listx = GetControlLocation(frmcvalue, "lbpayname" + namelist[i], r1);
								txpaycash.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
								// The amount box begins right at the caption's right edge, worked
								// out as entry 0 plus entry 2 of its location. The "元" label,
								// account box, combo box, name labels, note caption and note box
								// are then chained to the right of one another in the same way.
								txpaycash.Left = listx[0] + listx[2];
								txpaycash.Top = listx[1] - 3;
								txpaycash.Name = "txAmount" + namelist[i];
								txpaycash.Size = new System.Drawing.Size(130, 32);
								txpaycash.Text = "0";
								txpaycash.TabIndex = i;
								txpaycash.TextAlign = HorizontalAlignment.Right;
								txpaycash.TextChanged += frmcvalue.txCash_TextChanged;
								txpaycash.Validating += frmcvalue.txCash_Validating;
								txpaycash.KeyPress += frmcvalue.txAmount_KeyPress;
								frmcvalue.ifRectangleChart1.Controls.Add(txpaycash);
							}
							//右側3 元文字
							for (int i = 0; i < 3; i++)
							{
								Label idolar = new Label();
								idolar.AutoSize = true;
								listx.Clear(); r1 = "textbox";
								listx = GetControlLocation(frmcvalue, "txAmount" + namelist[i], r1);
								idolar.BackColor = System.Drawing.Color.Transparent;
								idolar.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
								idolar.ForeColor = System.Drawing.SystemColors.ControlText;
								idolar.Left = listx[0] + listx[2] + 4;
								idolar.Top = listx[1] + 3;
								idolar.Name = "lb" + namelist[i];
								idolar.Text = "元";
								frmcvalue.ifRectangleChart1.Controls.Add(idolar);
							}
							//右側4
							for (int i = 0; i < 3; i++)
							{
								// The account boxes are read-only. Their number is set by the
								// combo box or by the standard-specific defaults below.
								TextBox txitem = new TextBox();
								listx.Clear(); r1 = "label";
								listx = GetControlLocation(frmcvalue, "lb" + namelist[i], r1);
								txitem.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
								txitem.Left = listx[0] + listx[2] + 5;
								txitem.Top = listx[1] - 3;
								txitem.Name = "txitem" + namelist[i];
								txitem.Size = new System.Drawing.Size(95, 32);
								txitem.ReadOnly = true;
								txitem.Validating += frmcvalue.txitem_Validating;
								frmcvalue.ifRectangleChart1.Controls.Add(txitem);
							}
							//右側5
							for (int i = 0; i < 3; i++)
							{
								ComboBox cbo = new ComboBox();
								listx.Clear(); r1 = "label";
								listx = GetControlLocation(frmcvalue, "lb" + namelist[i], r1);
								cbo.Font = new System.Drawing.Font("微軟正黑體", 12.55F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
								cbo.ForeColor = System.Drawing.SystemColors.ControlText;
								cbo.FormattingEnabled = true;
								cbo.Left = listx[0] + listx[2] + 5;
								cbo.Top = listx[1] - 3;
								cbo.Name = "cbo" + namelist[i];
								cbo.TabIndex = i + 6;
								cbo.Size = new System.Drawing.Size(113, 32);
								cbo.Click += new EventHandler(frmcvalue.cboItem_Click);
								frmcvalue.ifRectangleChart1.Controls.Add(cbo);
							}
							//右側6
							for (int i = 0; i < 3; i++)
							{
								Label lbcombox = new Label();
								listx.Clear(); r1 = "combobox";
								listx = GetControlLocation(frmcvalue, "cbo" + namelist[i], r1);
								lbcombox.AutoSize = true;
								lbcombox.BackColor = System.Drawing.Color.Transparent;
								lbcombox.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
								lbcombox.ForeColor = System.Drawing.SystemColors.ControlText;
								lbcombox.Left = listx[0] + listx[2] + 5;
								lbcombox.Top = listx[1] + 3;
								lbcombox.Name = "lbname" + namelist[i];
								lbcombox.Size = new System.Drawing.Size(103, 32);
								frmcvalue.ifRectangleChart1.Controls.Add(lbcombox);
							}
							//右側7
							for (int i = 0; i < 3; i++)
							{
								Label lbsmallname = new Label();
								listx.Clear(); r1 = "combobox";
								listx = GetControlLocation(frmcvalue, "cbo" + namelist[i], r1);
								lbsmallname.AutoSize = true;
								lbsmallname.BackColor = System.Drawing.Color.Transparent;
								lbsmallname.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
								lbsmallname.ForeColor = System.Drawing.SystemColors.ControlText;
								lbsmallname.Left = listx[0] + listx[2] + 5;
								lbsmallname.Top = listx[1] + 3;
								lbsmallname.Name = "lbsmallname" + namelist[i];
								lbsmallname.Size = new System.Drawing.Size(188, 32);
								frmcvalue.ifRectangleChart1.Controls.Add(lbsmallname);
							}
							//右側8 摘要
							for (int i = 0; i < 3; i++)
							{
								Label lbnote = new Label();
								lbnote.AutoSize = true;
								listx.Clear(); r1 = "label";
								listx = GetControlLocation(frmcvalue, "lbname" + namelist[i], r1);
								lbnote.BackColor = System.Drawing.Color.Transparent;
								lbnote.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
								lbnote.ForeColor = System.Drawing.SystemColors.ControlText;
								lbnote.Left = listx[0] + listx[2] + 110;
								lbnote.Top = listx[1];
								lbnote.Name = "lbnote" + namelist[i];
								lbnote.Text = "摘要";
								frmcvalue.ifRectangleChart1.Controls.Add(lbnote);
							}
							//右側9
							for (int i = 0; i < 3; i++)
							{
								TextBox txnote = new TextBox();
								listx.Clear(); r1 = "label";
								listx = GetControlLocation(frmcvalue, "lbnote" + namelist[i], r1);
								txnote.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
								txnote.Left = listx[0] + listx[2] + 6;
								txnote.Top = listx[1] - 3;
								txnote.Name = "txnote" + namelist[i];
								txnote.TabIndex = 12 + i;
								// The note box stretches toward the right edge of frmcvalue. The
								// width is the form width minus the box's Left, minus the box's
								// default width, minus 10.
								txnote.Size = new System.Drawing.Size((frmcvalue.Width - txnote.Left) - txnote.Width - 10, 32);
								txnote.MaxLength = 50;
								frmcvalue.ifRectangleChart1.Controls.Add(txnote);
							}

							//右下角 文字
							Label lbDtotal = new Label();
							lbDtotal.AutoSize = true;
							lbDtotal.BackColor = System.Drawing.Color.Transparent;
							lbDtotal.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							lbDtotal.ForeColor = System.Drawing.Color.Blue;
							lbDtotal.Left = frmcvalue.lbPoint.Left + 20;
							lbDtotal.Top = 20;
							lbDtotal.Name = "lbDtotal";
							// The blue label shows the receivable total from step 3 in the decimal
							// format. The red label starts at 0, and Amountname gives frmcvalue
							// the caption it uses when it updates that label.
							lbDtotal.Text = "收到帳款金額：" + VouAmt.ToString("##,##0." + new string('0', strDecime));
							frmcvalue.Buttonpanel.Controls.Add(lbDtotal);
							frmcvalue.Amount = VouAmt;

							Label lbCtotal = new Label();
							lbCtotal.AutoSize = true;
							lbCtotal.BackColor = System.Drawing.Color.Transparent;
							lbCtotal.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							lbCtotal.ForeColor = System.Drawing.Color.Red;
							lbCtotal.Top = lbDtotal.Top;
							lbCtotal.Left = lbDtotal.Left + lbDtotal.Width + 30;
							lbCtotal.Name = "lbCtotal";
							lbCtotal.Text = "已收取金額：0";
							frmcvalue.Amountname = "已收取金額";
							frmcvalue.Buttonpanel.Controls.Add(lbCtotal);

							// Fills the default accounts for cash and transfer, and their names
							// from dtAccitem, according to the accounting standard. GAAP and EAS
							// use the same account numbers. The "Other" row is always left blank
							// for the user to choose.
							string st = AccStandard;
							switch (st)
							{
								case "GAAP":
									foreach (Control ctl in frmcvalue.ifRectangleChart1.Controls)
									{
										st = ctl.Name;
										switch (st)
										{
											case "txitemCash":
												ctl.Text = "1111";
												break;
											case "txitemTransfer":
												ctl.Text = "1113";
												break;
											case "txitemOther":
												ctl.Text = "";
												break;
											case "lbnameCash":
												ctl.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
												break;
											case "lbnameTransfer":
												ctl.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
												break;
											case "lbnameOther":
												ctl.Text = "";
												break;
										}
									}
									break;
								case "EAS":
									foreach (Control ctl in frmcvalue.ifRectangleChart1.Controls)
									{
										st = ctl.Name;
										switch (st)
										{
											case "txitemCash":
												ctl.Text = "1111";
												break;
											case "txitemTransfer":
												ctl.Text = "1113";
												break;
											case "txitemOther":
												ctl.Text = "";
												break;
											case "lbnameCash":
												ctl.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
												break;
											case "lbnameTransfer":
												ctl.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
												break;
											case "lbnameOther":
												ctl.Text = "";
												break;
										}
									}
									break;
								case "IFRS":
									foreach (Control ctl in frmcvalue.ifRectangleChart1.Controls)
									{
										st = ctl.Name;
										switch (st)
										{
											case "txitemCash":
												ctl.Text = "110101";
												break;
											case "txitemTransfer":
												ctl.Text = "110102";
												break;
											case "txitemOther":
												ctl.Text = "";
												break;
											case "lbnameCash":
												ctl.Text = dtAccitem.Select("ItemID='110101'")[0]["ItemChineseName"].ToString();
												break;
											case "lbnameTransfer":
												ctl.Text = dtAccitem.Select("ItemID='110102'")[0]["ItemChineseName"].ToString();
												break;
											case "lbnameOther":
												ctl.Text = "";
												break;
										}
									}
									break;
							}
							{
								DialogResult dialogcvalue=frmcvalue.ShowDialog();
								// The running total is zeroed and accumulation is switched off,
								// whichever button closed the dialog.
								startprocess = false;
								VouAmt = 0;
								if (dialogcvalue == DialogResult.Cancel)
								{
									saflag = 0;
								}
								else if (dialogcvalue == DialogResult.OK)
								{
									// On OK, the payment records that frmcvalue built are appended
									// to the voucher after the receivable lines. Yes goes back to
									// step 4, and Cancel ends the wizard.
									listcount = frmcvalue.recordlist.Count;

									for (int i = 0; i <= listcount - 1; i++)
									{
										voucher.AddRecord(frmcvalue.recordlist[i]);
									}
									saflag++;
								}
								else if (dialogcvalue == DialogResult.Yes)
								{
									saflag--;
								}
							}
						}
						break;
					//檢視是否完成資料
					case 6:
						{
							Voucherelf.frmview frmview = new Voucherelf.frmview();
							frmview.btnAdd.Text = "新增其他收取帳款單據(原始憑證)";
							frmview.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他收取帳款單據(原始憑證)】。";
							frmview.dgvVoucherView.AutoGenerateColumns = false;
							frmview.dgvVoucherView.Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
							frmview.dgvVoucherView.Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
							// The grid gets a snapshot list of every record in the voucher,
							// covering both the credit lines and the payment lines.
							frmview.dgvVoucherView.DataSource = voucher.Records.ToList();
							foreach (Control ctl in frmview.ifRectangleChart1.Controls)
							{
								foreach (Control ctll in frmview.groupBox1.Controls)
								{
									// Labels inside groupBox1 whose names start with "lb" in
									// either case are filled according to the rest of their name.
									// The outer loop runs this same fill once for each control on
									// the chart.
									if (ctll.Name.Substring(0, 2).ToUpper() == "LB")
									{
										switch (ctll.Name.Substring(2))
										{
											case "Date":
												ctll.Text = voucher.Date.ToString("yyyy-MM-dd");
												break;
											case "Note":
												ctll.Text = voucher.Note;
												break;
											case "Curr":
												ctll.Text = voucher.currName;
												break;
											case "Rate":
												ctll.Text = voucher.currRate.ToString();
												break;
											case "Systime":
												// The system time is written into lbSystime as text
												// and parsed back from that label when the master
												// row is built. Both steps use the current culture.
												ctll.Text = DateTime.Now.ToString();
												break;
											case "SysUser":
												ctll.Text = ACCDAL.ProcessDAL.WinAppHelper.GetCurrentUserNo;
												break;
											case "SysName":
												ctll.Text = ACCDAL.ProcessDAL.WinAppHelper.CurrentUserName;
												break;
											case "Voucount":
												// VouCount is the number of source documents in this
												// voucher. It starts at 1 in step 2 and grows by one
												// each time the user adds another document below.
												ctll.Text = VouCount.ToString();//筆數
												break;
											case "DAmount":
												ctll.Text = voucher.Debit.ToString("##,##0." + new string('0', strDecime));
												break;
											case "CAmount":
												ctll.Text = voucher.Credit.ToString("##,##0." + new string('0', strDecime));
												break;
										}
									}
								}
							}
							DialogResult dialogview = frmview.ShowDialog();
							if (dialogview == DialogResult.Cancel)
							{
								saflag = 0;
							}
							else if (dialogview == DialogResult.OK)
							{
								string vouid = "";
								try
								{
									DataSet dataset1 = new DataSet();
									DataTable dtmaster = new DataTable();
									// The master and detail tables are clones of the template
									// table schemas, renamed to VOU100Master and VOU100Detail, and
									// passed together in one DataSet to RunAddData.
									dtmaster = dsVOUTemplate.Tables["AccVoucher"].Clone();
									dtmaster.TableName = "VOU100Master";
									dataset1.Tables.Add(dtmaster);
									string strdate = voucher.Date.ToString("yyyy/MM/dd");
									//給傳票 編號
									try
									{
										// The voucher number comes from AddID for the voucher
										// date. An empty number, or any failure in the call, is
										// rethrown as an exception that the outer catch reports.
										vouid = objVOU100.AddID(strdate);
										if (string.IsNullOrEmpty(vouid))
										{
											throw new ArgumentNullException("取得傳票號碼發生錯誤");
										}
									}
									catch (Exception e)
									{
										throw new Exception("傳票編號發生錯誤" + e.Message);
									}
									DataRow drmaster = dtmaster.NewRow();
									drmaster["VoucherID"] = vouid;
									// The master row is stamped with type "3", status "1" and
									// source text marking wizard origin. VouCount is written
									// twice, and the second assignment stores the document count.
									// The amount is the voucher's debit total.
									drmaster["VoucherType"] = "3";
									drmaster["VouCount"] = 0;
									drmaster["SysUser"] = ACCDAL.ProcessDAL.WinAppHelper.GetCurrentUserNo;
									drmaster["SysDate"] = Convert.ToDateTime(frmview.lbSystime.Text);
									drmaster["Status"] = "1";
									drmaster["VoucherDate"] = voucher.Date;
									drmaster["Notes"] = voucher.Note;
									drmaster["Amount"] = voucher.Debit;
									drmaster["CurrName"] = voucher.currName;
									drmaster["ExcRate"] = voucher.currRate;
									drmaster["Source"] = "產生自智能傳票精靈";
									drmaster["VouCount"] = VouCount;
									dtmaster.Rows.Add(drmaster);
									//detail
									DataTable dtdetail = dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
									dtdetail.TableName = "VOU100Detail";
									// SEQ numbers the detail rows from 1 in the same order as
									// voucher.Records: receivable lines first, then payment lines.
									int saflagdetail = 1;
									for (int i = 0; i < voucher.Records.Count; i++)
									{
										DataRow drdetail = dtdetail.NewRow();
										drdetail["VoucherID"] = vouid;
										drdetail["SEQ"] = saflagdetail;
										drdetail["ItemID"] = voucher.Records[i].ItemID;
										drdetail["DepNo"] = voucher.Records[i].DepNo;
										// Base-currency amounts are the voucher-currency amounts
										// times the rate, and the Curr columns keep the
										// unconverted figures. A credit of 100 at rate 30 stores
										// CAmount 3000 and CurrCAmount 100.
										drdetail["DAmount"] = voucher.Records[i].Debit * Convert.ToDecimal(drmaster["ExcRate"]);
										drdetail["CAmount"] = voucher.Records[i].Credit * Convert.ToDecimal(drmaster["ExcRate"]);
										drdetail["CurrDAmount"] = voucher.Records[i].Debit;
										drdetail["CurrCAmount"] = voucher.Records[i].Credit;
										drdetail["Notes"] = voucher.Records[i].Note;
										dtdetail.Rows.Add(drdetail);
										saflagdetail++;
									}
									dataset1.Tables.Add(dtdetail);
									if (objVOU100.RunAddData(dataset1))
									{
										string stRec = "傳票資料產生成功!!" + Environment.NewLine + "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine +
													   "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine +
													   "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。";
										// After a successful save, the wizard ends either way. Yes
										// first sets a VOU100 query for just this voucher number
										// over a wide date range and opens that form.
										if (IFMessage.Show(stRec, "新增傳票成功", IFMessageBoxButtons.YesNo,
												IFMessageBoxIcon.Information) == IFMessageBoxDialogResult.Yes)
										{
											saflag = 0;
											objVOU100.BegID = vouid;
											objVOU100.EndID = "";
											objVOU100.BegDate = "1911/01/01";
											objVOU100.EndDate = "9990/12/31";
											objVOU100.Type = "0";
											ToOpenForm("VOU100");
										}
										else
										{
											saflag = 0;
										}
									}
									else
									{
										// A false result from RunAddData, or any exception, leaves
										// saflag at 6, so the loop shows the review form again for
										// the same voucher.
										IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK,
											IFMessageBoxIcon.Error);
									}
								}
								catch (Exception ex)
								{
									vouid = "";
									IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK,
										IFMessageBoxIcon.Error);
								}
							}
							else if (dialogview == DialogResult.Yes)
							{
								// Adding another document goes back to step 3 while keeping every
								// record already in voucher. Only the step-4 list is cleared, so
								// it shows the new document's lines alone.
								saflag = 3;
								VouCount++;
								Recordlist.Clear();
							}
						}
						break;
				}
			}
		}
	}
}
