/*
 * Runs the sales-return wizard as a chain of modal dialogs driven by the step number st: intro,
 * basic data, one return item, item summary, tax, refund methods, and a final review that saves
 * the voucher. Each step builds its input controls at run time, reads them back by control name
 * after OK, and then moves st forward, moves it back, or sets it to 0 to stop. The local voucher
 * collects every Record, templist feeds the summary grid, and dtotal sums the item and tax debits
 * for the refund step. Saving fills cloned master and detail tables and passes them to
 * objVOU100.RunAddData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ACCBase;
using ACCDAL.ProcessDAL;
using ACCVOU.Voucherelf;
using IDAL;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCVOU
{
	public partial class frmVOU000 : FormBase
	{

		#region 銷貨退回 SalesReturn
		/// <summary>
		/// Step numbers are 1 intro, 2 basic data, 3 item, 4 summary, 5 tax, 6 refund and 7 review.
		/// Setting st to 0 ends the loop. A step that leaves st unchanged is rebuilt from scratch
		/// and shown again on the next pass.
		/// </summary>
		private void salesreturn()
		{
			// 操作步驟頁面控制項 預設一張
			int st = 1;
			//退回貨款步驟表格計數
			VouCount = 0;
			//取得系統預設小數位
			decimal dtotal = 0;
			// strDecime controls both the rounding of entered amounts and the number of decimal
			// zeros in every amount format below. With 2 the format becomes "##,##0.00", so 1050
			// shows as 1,050.00.
			strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
			//步驟物件建立
			Voucher voucher = new Voucher();
			frmIntro frmStart = new frmIntro();
			// templist holds only the item records of the current source document and is the data
			// source of the step-4 grid. Step 7 clears it when the user adds another document to
			// the same voucher.
			List<Record> templist = new List<Record>();
			frmStart.StepNote.Text = "您此次要登錄的為【銷貨退回】單據，在登錄單據前，先向您說明操作的流程及注意事項：";
			frmStart.lbnotice.Text = "1、金額以系統預設幣別及匯率計算，若需使用其他幣別及匯率，請至【傳票登入維護作業】操作。" + Environment.NewLine +
										"2、金額將以系統預設小數位四捨五入計算。" + Environment.NewLine +
										"3、資料輸入後不得返回修改，若資料有誤請點選【取消】重新登打，或儲存後再至【傳票登錄維護作業修改】。";
			frmStart.lbnoticesign.Text = "注意事項：";
			frmStart.lbprocesssign.Text = "流程說明：";
			frmStart.lbprocess.Text = "1、請先準備好此次要登錄的原始憑證（如：發票、收據等）。" + Environment.NewLine +
									"2、填寫單據的基本資料，如：單據日期、所屬部門，以及單據需註記的事項（備註）。" + Environment.NewLine +
									"3、填寫銷貨退回品項的明細、金額（未稅價）、所屬的會計科目。" + Environment.NewLine +
										"4、填寫此次銷貨退回的稅額、所屬的會計科目，以及其他需註記事項（備註）。 " + Environment.NewLine +
										"5、選擇退回貨款的方式、金額、所屬的會計科目，以及其他需註記的事項（備註）。" + Environment.NewLine +
										"6、核對會計科目和金額皆正確，可以選擇繼續新增單據，或儲存檢視單據紀錄。";
			frmStart.btnStart.BackColor = System.Drawing.Color.FromArgb(13, 158, 213);
			frmStart.btnStart.ForeColor = System.Drawing.Color.White;
			//按鈕回復白色
			frmStart.btnCancel.BackColor = System.Drawing.Color.White;
			frmStart.btnCancel.ForeColor = System.Drawing.Color.FromArgb(13, 158, 213);
			// Cancel on the intro returns before any voucher data exists. Any other result moves
			// on to step 2.
			if (frmStart.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			else
			{
				//開始步驟
				st += 1;
			}
			// The loop keeps running until a step sets st to 0. It starts at 2 because the intro
			// was accepted.
			while (st > 1)
			{
				switch (st)
				{
					default:
						break;
					case 2:
						frmBasic frmbasic = new frmBasic();
						// VouCount becomes 1 for the first source document. Step 7 raises it by
						// one each time another document is added to the same voucher.
						VouCount = 1;
						frmbasic.StepNote.Text = "首先，請您依據此次登錄的原始憑證（如：發票、收據等）資料，選擇單據日期、所屬部門，若有其他需註記的事項，請填寫在【備註】欄！";
						frmbasic.btnNext.BackColor = System.Drawing.Color.FromArgb(13, 158, 213);
						frmbasic.btnNext.ForeColor = System.Drawing.Color.White;
						frmbasic.btnCancel.BackColor = System.Drawing.Color.White;
						frmbasic.btnCancel.ForeColor = System.Drawing.Color.FromArgb(13, 158, 213);
						//銷貨退回－> 步驟1 輸入基本資料
						DialogResult frmbasicresult = frmbasic.ShowDialog();
						// Cancel ends the wizard. A result other than OK or Cancel leaves st at 2,
						// so the basic-data form is built and shown again.
						if (frmbasicresult == DialogResult.Cancel)//按下取消
						{
							st = 0;
						}
						else if (frmbasicresult == DialogResult.OK)//按下下一步
						{
							// The rate comes from the first Currency row whose CurrEnglishName
							// equals the VouCurrency parameter. If no row matches,
							// voucher.currRate keeps the value it already had.
							DataSet dsSystem = new ACCDAL.BAS.BAS180().CreateDataSet();
							//單據日期、單據摘要、幣別、幣別匯率
							voucher.Note = frmbasic.note;
							voucher.Date = frmbasic.date;
							// The currency name comes from the system parameter, not from anything
							// entered on the form.
							voucher.currName = objUti.GetParValue("VouCurrency");
							//使用者有可能會更換幣別，所以要依幣別來抓匯率
							foreach (DataRow dr in dsSystem.Tables["Currency"].Rows)
							{
								if (dr["CurrEnglishName"].ToString() == objUti.GetParValue("VouCurrency"))
								{
									voucher.currRate = Convert.ToDecimal(dr["ExcRate"]);
									break;
								}
							}
							//部門
							depno = frmbasic.depno;
							//開始二
							st += 1;
						}
						break;
					case 3:
						//銷貨退回－> 步驟2 輸入科目登錄(銷貨退回品項)
						string strchartdebit = "";
						frmDvalue frmdvalue_SR = new frmDvalue();
						frmdvalue_SR.btnAdd.Visible = false;//隱藏新增鈕
						// While startprocess is true, steps 3 and 5 add each record's debit to
						// dtotal. Step 6 turns it off after its dialog closes, and the next pass
						// through here turns it on again.
						startprocess = true;
						//指定GROUBOX排列
						List<string> lbnamesr = new List<string>() { "Name", "Amount", "ItemID" };
						//指定呈現的文字敘述
						List<string> chinesenamesr = new List<string>() { "銷貨退回品項", "銷貨退回金額", "會計科目" };
						frmdvalue_SR.StepNote.Text = "接下來，請您依據此次銷貨退回的品項明細填寫以下資料。【銷貨退回品項】此資訊將會存至傳票的科目摘要說明欄，您可以填寫銷貨退回單號、總數等（如：隨身硬碟256GB，數量10）。【銷貨退回金額】請輸入發票（憑證）的未稅金額。";
						List<int> getlist_SR = new List<int>();
						frmdvalue_SR.lblocation.Text = "銷貨退回品項";//自定義label位置
						//修改下一步與取消鈕的tab 增加摘要呈現
						frmdvalue_SR.btnNext.TabIndex = 3;
						frmdvalue_SR.btnCancel.TabIndex = 4;
						//3tab 按鈕為新增按鈕
						frmdvalue_SR.btnAdd.TabIndex = 5;
						// Builds three caption labels named lbName, lbAmount and lbItemID. The
						// input boxes below find their positions by these names through
						// GetControlLocation, so the labels must be added to the panel first.
						for (int i = 0; i < 3; i++)
						{
							Label label1 = new Label();
							label1.AutoSize = true;
							label1.Name = "lb" + lbnamesr[i];
							label1.Text = chinesenamesr[i];
							// Rows are spaced by the template label's height plus 33. For example,
							// with lblocation at top 40 and height 24, the labels sit at 40, 97
							// and 154.
							label1.Top = frmdvalue_SR.lblocation.Top + i * frmdvalue_SR.lblocation.Height + i * 33;
							label1.Left = frmdvalue_SR.lblocation.Left;
							label1.BackColor = System.Drawing.Color.Transparent;
							label1.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							label1.ForeColor = System.Drawing.SystemColors.ControlText;
							frmdvalue_SR.ifRectangleChart1.Controls.Add(label1);
						}
						//建立txtname
						TextBox txname = new TextBox();
						getlist_SR.Clear();
						strchartdebit = "label";
						// The code uses the four returned numbers as left, top, width and height
						// of the named control. Entries 0 plus 2 give its right edge, entry 1 its
						// top and entry 3 its height.
						getlist_SR = GetControlLocation(frmdvalue_SR, "Name", strchartdebit);

						txname.Name = "txName";
						txname.Text = "";
						txname.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						// The input starts 68 pixels right of the caption's right edge and 2
						// pixels above its top. The amount box, account box and combobox reuse
						// this Left, so the column lines up.
						txname.Left = getlist_SR[0] + getlist_SR[2] + 68;
						txname.Top = getlist_SR[1] - 2;
						txname.Size = new System.Drawing.Size(535, 31);
						txname.TabIndex = 0;
						//建立金額
						TextBox txamount = new TextBox();
						getlist_SR.Clear();
						strchartdebit = "label";
						getlist_SR = GetControlLocation(frmdvalue_SR, "Amount", strchartdebit);

						txamount.Name = "txAmount";
						// Starts at "0", so the amount box is filled unless the user clears it.
						txamount.Text = "0";
						txamount.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						txamount.Left = txname.Left;
						txamount.Top = getlist_SR[1] - 2;
						txamount.Size = new System.Drawing.Size(190, 31);
						txamount.TabIndex = 1;
						txamount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
						// These handlers belong to the frmDvalue instance, so that form's code
						// does the validation, text-change and key handling for this dynamically
						// built box.
						txamount.Validating += new System.ComponentModel.CancelEventHandler(frmdvalue_SR.txItem1_Validating);
						txamount.TextChanged += new System.EventHandler(frmdvalue_SR.txAmount_TextChanged);
						txamount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(frmdvalue_SR.txAmount_KeyPress);
						//建立科目
						TextBox txitem = new TextBox();
						getlist_SR.Clear();
						strchartdebit = "label";
						getlist_SR = GetControlLocation(frmdvalue_SR, "ItemID", strchartdebit);

						txitem.Name = "txItemID";
						txitem.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						txitem.Left = txamount.Left;
						txitem.Top = getlist_SR[1] - 2;
						txitem.Size = new System.Drawing.Size(129, 31);
						// Read-only, so its text comes from the default-code switch below or from
						// code, not from typing.
						txitem.ReadOnly = true;
						txitem.Validating += new System.ComponentModel.CancelEventHandler(frmdvalue_SR.txItem1_Validating);

						//修改科目下拉選單
						ComboBox cboitem = new ComboBox();
						cboitem.Name = "cboItemID";
						getlist_SR.Clear();
						strchartdebit = "label";
						getlist_SR = GetControlLocation(frmdvalue_SR, "ItemID", strchartdebit);
						cboitem.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						cboitem.FormattingEnabled = true;
						cboitem.Left = txname.Left;
						// Sits at the same Left and Top as txitem and is 18 pixels wider, so the
						// two controls share one slot.
						cboitem.Top = getlist_SR[1] - 2;
						cboitem.Size = new System.Drawing.Size(147, 31);
						cboitem.TabIndex = 2;
						cboitem.Click += new System.EventHandler(frmdvalue_SR.cboItem_Click);
						//建立銷貨退回科目名稱
						Label lb_SR_Name = new Label();
						// lbItemName and lbsmallItemName share one position. The first has a fixed
						// 188×24 size, while the second sizes itself to its text.
						lb_SR_Name.AutoSize = false;
						lb_SR_Name.Name = "lbItemName";
						lb_SR_Name.Text = "銷貨退回";
						lb_SR_Name.Top = cboitem.Top + 4;
						lb_SR_Name.Left = cboitem.Left + cboitem.Width + 6;
						lb_SR_Name.BackColor = System.Drawing.Color.Transparent;
						lb_SR_Name.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						lb_SR_Name.ForeColor = System.Drawing.SystemColors.ControlText;
						lb_SR_Name.Size = new System.Drawing.Size(188, 24);

						Label lb_SR_smallName = new Label();
						lb_SR_smallName.AutoSize = true;
						lb_SR_smallName.Name = "lbsmallItemName";
						lb_SR_smallName.Text = "銷貨退回";
						lb_SR_smallName.Top = cboitem.Top + 4;
						lb_SR_smallName.Left = cboitem.Left + cboitem.Width + 6;
						lb_SR_smallName.BackColor = System.Drawing.Color.Transparent;
						lb_SR_smallName.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						lb_SR_smallName.ForeColor = System.Drawing.SystemColors.ControlText;
						//元
						Label lb_commission_dollar2 = new Label();
						lb_commission_dollar2.AutoSize = true;
						lb_commission_dollar2.Name = "lbdollar";
						lb_commission_dollar2.Text = "元";
						lb_commission_dollar2.Top = txamount.Top + 4;
						// The unit label sits 4 pixels right of the amount box, and the
						// without-tax hint sits 4 pixels right of the unit label.
						lb_commission_dollar2.Left = txamount.Left + txamount.Width + 4;
						lb_commission_dollar2.BackColor = System.Drawing.Color.Transparent;
						lb_commission_dollar2.Size = new System.Drawing.Size(30, 24);
						lb_commission_dollar2.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						lb_commission_dollar2.ForeColor = System.Drawing.SystemColors.ControlText;
						//未稅注意事項
						Label lbwithouttax = new Label();
						lbwithouttax.AutoSize = true;
						lbwithouttax.Name = "lbwithouttax";
						lbwithouttax.Text = "請輸入未稅價，稅額於後續步驟進行填寫。";
						lbwithouttax.Top = lb_commission_dollar2.Top + 1;
						lbwithouttax.Left = lb_commission_dollar2.Left + lb_commission_dollar2.Width + 4;
						lbwithouttax.BackColor = System.Drawing.Color.Transparent;
						lbwithouttax.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						lbwithouttax.ForeColor = System.Drawing.Color.FromArgb(13, 157, 218);
						//注意事項1

						Label lbnotice1 = new Label();
						lbnotice1.AutoSize = true;
						lbnotice1.Name = "Notice1";
						lbnotice1.Text = "※ 若銷貨退回金額需使用含稅價，請改至【傳票登錄維護作業】操作。";
						getlist_SR.Clear();
						strchartdebit = "label";
						getlist_SR = GetControlLocation(frmdvalue_SR, "ItemID", strchartdebit);
						// The first notice starts 47 pixels below the bottom of the account
						// caption, aligned with the captions' left edge. The second notice stacks
						// 10 pixels under it.
						lbnotice1.Top = getlist_SR[1] + getlist_SR[3] + 47;
						lbnotice1.Left = getlist_SR[0];
						lbnotice1.BackColor = System.Drawing.Color.Transparent;
						lbnotice1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						lbnotice1.ForeColor = System.Drawing.Color.FromArgb(13, 157, 218);

						//注意事項2
						Label lbnotice2 = new Label();
						lbnotice2.AutoSize = true;
						lbnotice2.Name = "Notice2";
						lbnotice2.Text = "※ 若有其他品項需登錄。請點選【下一步】，並點擊【新增其他銷貨退回品項】。";
						lbnotice2.Top = lbnotice1.Top + lbnotice1.Height + 10;
						lbnotice2.Left = lbnotice1.Left;
						lbnotice2.BackColor = System.Drawing.Color.Transparent;
						lbnotice2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						lbnotice2.ForeColor = System.Drawing.Color.FromArgb(13, 157, 218);
						//加入所有控制項到panel裡面
						frmdvalue_SR.ifRectangleChart1.Controls.Add(txname);
						frmdvalue_SR.ifRectangleChart1.Controls.Add(txitem);
						frmdvalue_SR.ifRectangleChart1.Controls.Add(txamount);
						frmdvalue_SR.ifRectangleChart1.Controls.Add(cboitem);
						frmdvalue_SR.ifRectangleChart1.Controls.Add(lb_SR_Name);
						frmdvalue_SR.ifRectangleChart1.Controls.Add(lb_commission_dollar2);
						frmdvalue_SR.ifRectangleChart1.Controls.Add(lb_SR_smallName);
						frmdvalue_SR.ifRectangleChart1.Controls.Add(lbnotice1);
						frmdvalue_SR.ifRectangleChart1.Controls.Add(lbnotice2);
						frmdvalue_SR.ifRectangleChart1.Controls.Add(lbwithouttax);
						//預設科目
						switch (AccStandard)
						{
							case "GAAP":
								txitem.Text = "4171";
								break;
							case "EAS":
								txitem.Text = "4113";
								break;
							case "IFRS":
								txitem.Text = "410102";
								break;
						}
						DialogResult dvaluesr_result = frmdvalue_SR.ShowDialog();
						if (dvaluesr_result == DialogResult.Cancel)
						{
							//表示取消視窗
							if (voucher.Records.Count > 0)
							{
								if (IFMessage.Show(
									@"傳票精靈仍在編輯狀態中，若取消視窗，所新增的資料將不被存入，" + Environment.NewLine
										+ "是否仍要取消視窗?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
								{
									st = 0;
								}
								else
								{
									st = 3;
								}
							}
							else
							{
								st = 0;
							}
						}
						else if (dvaluesr_result == DialogResult.OK)
						{
							string checkitemSR = "";
							string note_SR = "";
							decimal transAmountSR = 0;
							bool dvaluesrcheck = false;
							Record record = new Record();
							// Each failed check shows a message or moves focus, sets the flag to
							// false and breaks. dvaluesrcheck is therefore true after the loop
							// only when every check it reached passed.
							foreach (Control contsr in frmdvalue_SR.ifRectangleChart1.Controls)
							{
								if (contsr.Name == "txItemID")
								{
									if (!String.IsNullOrEmpty(((TextBox)contsr).Text))
									{
										//檢查科目有無重複
										if (!CheckExistItem(((TextBox)contsr).Text.ToString(), out checkitemSR))
										{
											((TextBox)contsr).Text = checkitemSR;
											((TextBox)contsr).Focus();
											dvaluesrcheck = false;
											break;
										}
										else
										{
											((TextBox)contsr).Text = checkitemSR;
											dvaluesrcheck = true;
										}
									}
									else
									{
										IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
										dvaluesrcheck = false;
										break;
									}
								}
								if (contsr.Name == "txAmount")
								{
									if (String.IsNullOrEmpty(((TextBox)contsr).Text))
									{
										IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
										dvaluesrcheck = false;
										break;

									}
									else
									{
										// Zero and negative amounts are rejected. A positive
										// amount is rounded by objUti.RoundValue to strDecime
										// places before it is used.
										if (Convert.ToDecimal(((TextBox)contsr).Text) > 0)
										{
											transAmountSR = objUti.RoundValue(
												Convert.ToDecimal(((TextBox)contsr).Text), strDecime);

											dvaluesrcheck = true;
										}
										else
										{
											IFMessage.Show("金額不可為負或0!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
											dvaluesrcheck = false;
											break;
										}
									}
								}
								if (contsr.Name == "txName")
								{
									if (string.IsNullOrEmpty(((TextBox)contsr).Text))
									{
										// 輸入可以是 品項名稱或是憑證單號
										IFMessage.Show("銷貨退回品項不可空白!" + Environment.NewLine +
													   "可輸入品項名稱或是憑證單號。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
										dvaluesrcheck = false;
										break;
									}
									else
									{
										note_SR = ((TextBox)contsr).Text.Trim();
										dvaluesrcheck = true;
									}
								}
							}
							//檢查回圈值
							if (!String.IsNullOrEmpty(checkitemSR) && transAmountSR > 0 && dvaluesrcheck)
							{
								//寫入明細紀錄
								record.Add(checkitemSR, depno);
								record.Note = note_SR;
								// Item amounts are booked as debits. Step 6 sets up its refund
								// lines with DCtype 1.
								record.Debit = transAmountSR;

								if (startprocess)
								{
									// For example, items of 1000 and 500 entered on two passes
									// through step 3 leave dtotal at 1500 before tax.
									dtotal += transAmountSR;
								}
								else
								{
									dtotal = 0;
								}
								// The same Record object goes into both the voucher and templist,
								// so the step-4 grid lists exactly the items added so far for this
								// document.
								voucher.AddRecord(record);//加入明細
								templist.Add(record);//摘要表格的DataSource!
								//跳回下一步驟
								st += 1;
							}
						}
						break;
					// Summary step. The grid is bound to templist. OK moves on to tax, a Yes
					// result goes back to step 3 for another item, and Cancel ends the wizard.
					case 4:
						//畫面4
						ACCVOU.Voucherelf.frmDvalue frmdvalue = new ACCVOU.Voucherelf.frmDvalue();
						//新增其他銷項品項
						frmdvalue.btnAdd.Visible = true;
						frmdvalue.btnAdd.Text = "新增其他銷貨退回品項";
						frmdvalue.StepNote.Text = "已為您新增此銷貨退回品項的科目明細，您可以點選【新增其他銷貨退回品項】填寫其他銷貨退回品項的科目明細，若沒有其他銷貨退回品項，請點選【下一步】填寫該發票(憑證)的稅額資料。";

						StringBuilder sb3 = new StringBuilder();
						sb3.AppendLine("以下為銷貨退回明細清單(分錄摘要清單)：");
						// The absolute location pins the heading to the panel's top-left, and the
						// grid panel is then placed under it.
						frmdvalue.lblocation.Location = new Point(22, 39);//要使用絕對位置
						Label lbSaleList = new Label();
						lbSaleList.AutoSize = true;
						lbSaleList.Left = frmdvalue.lblocation.Left;
						lbSaleList.Top = frmdvalue.lblocation.Top;
						lbSaleList.Text = sb3.ToString();
						lbSaleList.BackColor = Color.Transparent;
						frmdvalue.ifRectangleChart1.Controls.Add(lbSaleList);
						var dgvPanel = new System.Windows.Forms.Panel();
						dgvPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
| System.Windows.Forms.AnchorStyles.Left)
| System.Windows.Forms.AnchorStyles.Right));
						dgvPanel.Left = lbSaleList.Left;
						dgvPanel.Top = lbSaleList.Top + lbSaleList.Height + 24;
						dgvPanel.Name = "dgvPanel";
						// Leaves a margin equal to the panel's left offset on both sides and twice
						// its top offset in height. For example, with left 22 and top 80 inside an
						// 800×500 panel, the grid panel is 756×340.
						dgvPanel.Size = new System.Drawing.Size(frmdvalue.ifRectangleChart1.Width - dgvPanel.Left * 2, frmdvalue.ifRectangleChart1.Height - dgvPanel.Top * 2);
						frmdvalue.ifRectangleChart1.Controls.Add(dgvPanel);




						DataGridViewTextBoxColumn dproduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
						dproduct.HeaderText = "摘要(銷貨退回品項/單號)";
						dproduct.Name = "dproduct";
						dproduct.ReadOnly = true;
						dproduct.Width = 350;
						dproduct.DataPropertyName = "note";

						DataGridViewTextBoxColumn dAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
						DataGridViewCellStyle dcellstyle1 = new System.Windows.Forms.DataGridViewCellStyle();
						dcellstyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
						dAmount.DefaultCellStyle = dcellstyle1;
						dAmount.HeaderText = "金額";
						dAmount.Name = "dAmount";
						dAmount.ReadOnly = true;
						dAmount.Width = 200;
						dAmount.DataPropertyName = "Debit";
						// Uses the same amount format as the other steps, so grid values show
						// strDecime decimals with thousands separators.
						dAmount.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);

						DataGridViewTextBoxColumn dItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
						dItemID.HeaderText = "會計科目";
						dItemID.Name = "dItemID";
						dItemID.ReadOnly = true;
						dItemID.Width = 120;
						dItemID.DataPropertyName = "ItemID";

						DataGridViewTextBoxColumn dItemIDName = new System.Windows.Forms.DataGridViewTextBoxColumn();
						dItemIDName.HeaderText = "科目名稱";
						dItemIDName.Name = "dItemIDName";
						dItemIDName.ReadOnly = true;
						dItemIDName.Width = 280;
						dItemIDName.DataPropertyName = "ItemChineseName";

						dcellstyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;

						DataGridViewTextBoxColumn dBlank = new System.Windows.Forms.DataGridViewTextBoxColumn();
						dBlank.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
						dBlank.HeaderText = "";
						dBlank.Name = "d";
						dBlank.ReadOnly = true;

						var dgvList = new System.Windows.Forms.DataGridView();
						var dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
						var dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
						var dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
						dgvPanel.Controls.Add(dgvList);
						dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
						dgvList.BackgroundColor = System.Drawing.Color.White;
						dgvList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
						dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
						dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 246, 252);
						dataGridViewCellStyle1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
						dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(228, 243, 255);
						dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
						dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
						dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
						dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
						dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
						dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
						dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(213, 233, 243);
						dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
						dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
						dgvList.DefaultCellStyle = dataGridViewCellStyle2;
						dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
						dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
						dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
						dgvList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
						dgvList.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
						dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
						dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
						// Columns appear as account, account name, note, amount, then a fill
						// column that takes the remaining width.
						dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
							dItemID,
							dItemIDName,
							dproduct,
							dAmount,
							dBlank});
						dgvList.EnableHeadersVisualStyles = false;
						dgvList.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
						dgvList.BackgroundColor = System.Drawing.Color.White;
						dgvList.ForeColor = System.Drawing.SystemColors.ControlText;
						dgvList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
						dgvList.Name = "productdgv";
						dgvList.RowHeadersVisible = false;
						dgvList.RowTemplate.Height = 24;
						// Turned off so that only the five defined columns show, each bound by
						// DataPropertyName to a Record property.
						dgvList.AutoGenerateColumns = false;

						dgvList.DataSource = templist;

						DialogResult pdetail = frmdvalue.ShowDialog();
						if (pdetail == DialogResult.Cancel)
						{
							st = 0;
						}
						else if (pdetail == DialogResult.OK)
						{
							st += 1;
						}
						else if (pdetail == DialogResult.Yes)
						{
							// A Yes result steps back to 3 and builds a new item form, while
							// templist keeps the items already listed.
							st -= 1;
						}
						break;
					// Tax step. Builds amount, account and note inputs, and adds a tax debit to
					// the voucher only when the tax is above zero.
					case 5:
						string getchart = "";
						ACCVOU.Voucherelf.frmDvalue frmdvalue5 = new ACCVOU.Voucherelf.frmDvalue();
						//隱藏新增鈕
						frmdvalue5.btnAdd.Visible = false;
						bool dvalue5check = false;
						List<string> lbnames5 = new List<string>() { "Amount", "ItemID", "Note" };
						List<string> chinesenames5 = new List<string>() { "稅額金額", "會計科目", "備註(摘要)" };
						frmdvalue5.StepNote.Text = "請您依據原始憑證（如：發票、收據等）資料填寫此次銷貨退回的稅額，並確認所屬的會計科目。若此次銷貨退回為免稅或零稅，請於【稅額金額】填寫0即可。【備註(摘要)】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。";
						List<int> getlist5 = new List<int>();
						frmdvalue5.lblocation.Text = "稅額金額";
						// 修改下一步與取消鈕的tab
						frmdvalue5.btnNext.TabIndex = 2;
						frmdvalue5.btnCancel.TabIndex = 3;
						for (int i = 0; i < 3; i++)
						{
							Label label1 = new Label();
							label1.AutoSize = true;
							label1.Name = "lb" + lbnames5[i];
							label1.Text = chinesenames5[i];
							label1.Top = frmdvalue5.lblocation.Top + i * frmdvalue5.lblocation.Height + i * 33;
							label1.Left = frmdvalue5.lblocation.Left;
							label1.BackColor = System.Drawing.Color.Transparent;
							label1.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							label1.ForeColor = System.Drawing.SystemColors.ControlText;
							frmdvalue5.ifRectangleChart1.Controls.Add(label1);
						}

						TextBox txamount5 = new System.Windows.Forms.TextBox();
						txamount5.Name = "txAmount";
						getlist5.Clear();
						getchart = "label";
						getlist5 = GetControlLocation(frmdvalue5, "Amount", getchart);
						txamount5.Text = "0";
						txamount5.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						txamount5.Left = getlist5[0] + getlist5[2] + 68;
						txamount5.Top = getlist5[1] - 2;
						txamount5.Size = new System.Drawing.Size(150, 33);
						txamount5.TabIndex = 0;
						txamount5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
						txamount5.TextChanged += new System.EventHandler(frmdvalue5.txAmount_TextChanged);
						txamount5.Validating += new System.ComponentModel.CancelEventHandler(frmdvalue5.txItem1_Validating);
						txamount5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(frmdvalue5.txAmount_KeyPress);

						//稅額科目
						TextBox txitem5 = new System.Windows.Forms.TextBox();
						txitem5.Name = "txItemID";
						getlist5.Clear();
						getchart = "label";
						getlist5 = GetControlLocation(frmdvalue5, "ItemID", getchart);
						txitem5.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						txitem5.Left = txamount5.Left;
						txitem5.Top = getlist5[1] - 2;
						txitem5.Size = new System.Drawing.Size(129, 33);
						txitem5.ReadOnly = true;
						txitem5.Validating += new System.ComponentModel.CancelEventHandler(frmdvalue5.txItem1_Validating);

						//備註
						TextBox txnote = new TextBox();
						getlist5.Clear();
						getchart = "label";
						getlist5 = GetControlLocation(frmdvalue5, "Note", getchart);
						txnote.Name = "txNote";
						txnote.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						txnote.Left = txitem5.Left;
						txnote.Top = getlist5[1] - 2;
						txnote.Multiline = true;
						// Multiline note box 79 pixels high. The hint label below is placed 10
						// pixels under its bottom edge.
						txnote.Size = new System.Drawing.Size(551, 79);

						//科目下拉選單
						ComboBox cboitem5 = new ComboBox();
						cboitem5.Name = "cboItemID";
						getlist5.Clear();
						getchart = "label";
						getlist5 = GetControlLocation(frmdvalue5, "ItemID", getchart);
						cboitem5.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						cboitem5.FormattingEnabled = true;
						cboitem5.Left = txamount5.Left;
						cboitem5.Top = getlist5[1] - 2;
						cboitem5.Size = new System.Drawing.Size(150, 32);
						cboitem5.TabIndex = 1;
						cboitem5.Click += new System.EventHandler(frmdvalue5.cboItem_Click);

						//預設科目名稱 銷項稅額
						Label lb_dvalue_Name5 = new Label();
						lb_dvalue_Name5.AutoSize = false;
						lb_dvalue_Name5.Name = "lbItemName";
						lb_dvalue_Name5.Text = "銷項稅額";
						lb_dvalue_Name5.Top = cboitem5.Top + 4;
						lb_dvalue_Name5.Left = cboitem5.Left + cboitem5.Width + 6;
						lb_dvalue_Name5.BackColor = System.Drawing.Color.Transparent;
						lb_dvalue_Name5.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						lb_dvalue_Name5.ForeColor = System.Drawing.SystemColors.ControlText;
						lb_dvalue_Name5.Size = new System.Drawing.Size(188, 24);
						//預設科目名稱 銷項稅額 字體大小
						Label lbsmall_dvalue_Name5 = new Label();
						lbsmall_dvalue_Name5.AutoSize = true;
						lbsmall_dvalue_Name5.Name = "lbsmallItemName";
						lbsmall_dvalue_Name5.Text = "銷項稅額";
						lbsmall_dvalue_Name5.Top = cboitem5.Top + 4;
						lbsmall_dvalue_Name5.Left = cboitem5.Left + cboitem5.Width + 6;
						lbsmall_dvalue_Name5.BackColor = System.Drawing.Color.Transparent;
						lbsmall_dvalue_Name5.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						lbsmall_dvalue_Name5.ForeColor = System.Drawing.SystemColors.ControlText;

						//元
						Label lb_commission_dollar5 = new Label();
						lb_commission_dollar5.AutoSize = true;
						lb_commission_dollar5.Name = "lbdollar";
						lb_commission_dollar5.Text = "元";
						lb_commission_dollar5.Top = txamount5.Top + 4;
						lb_commission_dollar5.Left = txamount5.Left + txamount5.Width + 4;
						lb_commission_dollar5.BackColor = System.Drawing.Color.Transparent;
						lb_commission_dollar5.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						lb_commission_dollar5.ForeColor = System.Drawing.SystemColors.ControlText;

						//提示
						Label lbnote = new Label();
						lbnote.AutoSize = true;
						lbnote.Name = "lbnote";
						lbnote.Text = "※ 此為會計科目的摘要說明，字數限50字。";
						lbnote.Top = txnote.Top + txnote.Height + 10;
						lbnote.Left = txnote.Left;
						lbnote.BackColor = System.Drawing.Color.Transparent;
						lbnote.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						lbnote.ForeColor = System.Drawing.Color.FromArgb(13, 157, 218);
						//加入控制項
						frmdvalue5.ifRectangleChart1.Controls.Add(txitem5);
						frmdvalue5.ifRectangleChart1.Controls.Add(txamount5);
						frmdvalue5.ifRectangleChart1.Controls.Add(cboitem5);
						frmdvalue5.ifRectangleChart1.Controls.Add(lb_dvalue_Name5);
						frmdvalue5.ifRectangleChart1.Controls.Add(lb_commission_dollar5);
						frmdvalue5.ifRectangleChart1.Controls.Add(lbsmall_dvalue_Name5);
						frmdvalue5.ifRectangleChart1.Controls.Add(txnote);
						frmdvalue5.ifRectangleChart1.Controls.Add(lbnote);


						//預設科目
						switch (AccStandard)
						{
							case "GAAP":
								txitem5.Text = "2281";
								break;
							case "EAS":
								txitem5.Text = "2204";
								break;
							case "IFRS":
								txitem5.Text = "210806";
								break;
						}
						DialogResult frmdvaluetax_result = frmdvalue5.ShowDialog();
						if (frmdvaluetax_result == DialogResult.Cancel)
						{
							st = 0;
						}
						else if (frmdvaluetax_result == DialogResult.OK)
						{
							string checkitem = "";
							string note5 = "";
							decimal transAmount5 = 0;

							// Seeded from the form's taxAmount. Because txItemID is visited before
							// txAmount, this value, not the text box, decides whether the account
							// gets checked.
							transAmount5 = frmdvalue5.taxAmount;

							Record record = new Record();
							//讀完整個controls檢查資料
							foreach (Control contsr in frmdvalue5.ifRectangleChart1.Controls)
							{
								if (contsr.Name == "txItemID" && transAmount5 > 0)
								{
									if (!String.IsNullOrEmpty(((TextBox)contsr).Text))
									{
										//檢查科目有無重複
										if (!CheckExistItem(((TextBox)contsr).Text.ToString(), out checkitem))
										{
											((TextBox)contsr).Text = checkitem;
											((TextBox)contsr).Focus();
											dvalue5check = false;
											break;
										}
										else
										{
											((TextBox)contsr).Text = checkitem;
											dvalue5check = true;
										}
									}
									else
									{
										IFMessage.Show("請輸入科目", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
										dvalue5check = false;
										break;
									}
								}
								if (contsr.Name == "txAmount")
								{
									if (String.IsNullOrEmpty(((TextBox)contsr).Text))
									{
										IFMessage.Show("請輸入金額!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
										dvalue5check = false;
										break;

									}
									else
									{
										// A zero amount needs confirmation, and either answer
										// breaks out of the loop, so txNote is not read. With Yes,
										// st advances. With No, st stays 5 and the form is
										// rebuilt.
										if (Convert.ToDecimal(((TextBox)contsr).Text) == 0)
										{
											if (IFMessage.Show("只有零稅或免稅，金額才可填0，請確認是否要繼續?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Information) == IFMessageBoxDialogResult.Yes)
											{
												dvalue5check = true;
												break;
											}
											else
											{
												dvalue5check = false;
												break;
											}
										}
										// A positive tax is rounded to strDecime places. A
										// negative value is refused with a message and stops the
										// loop.
										if (Convert.ToDecimal(((TextBox)contsr).Text) > 0)
										{
											transAmount5 = objUti.RoundValue(
												Convert.ToDecimal(((TextBox)contsr).Text), strDecime);
											dvalue5check = true;
										}
										else
										{
											IFMessage.Show("金額不可為負!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
											dvalue5check = false;
											break;
										}
									}
								}
								if (contsr.Name == "txNote")
								{
									note5 = ((TextBox)contsr).Text;
								}
							}
							// Advances whenever the checks passed, even if no record was added. A
							// zero-rated return therefore reaches the refund step with only item
							// debits in dtotal.
							if (transAmount5 >= 0 && dvalue5check)
							{
								if (!String.IsNullOrEmpty(checkitem) && transAmount5 > 0)
								{
									//寫入明細紀錄
									record.Add(checkitem, depno);
									record.Debit = transAmount5;
									record.Note = note5;
									//判斷點下退回貨款按鈕時，要記錄總金額
									if (startprocess)
									{
										// Tax is added to the item total. For example, items of
										// 1500 and tax of 75 bring dtotal to 1575 for the refund
										// step.
										dtotal += transAmount5;
									}
									else
									{
										dtotal = 0;
									}
									voucher.AddRecord(record);
								}
								//退回貨款 方便退回貨款步驟抓出沖銷總金額
								st += 1;
							}

						}

						break;
					// Refund step. Six rows, one per refund method, each with an amount, unit
					// label, account box, combobox, account-name labels and a note. After OK, the
					// records in creferal.recordlist are appended to the voucher.
					case 6:
						//退回貨款
						string str = "";
						ACCVOU.Voucherelf.frmCvalue creferal = new ACCVOU.Voucherelf.frmCvalue();
						//退回貨款科目名稱names
						List<string> lbnamesreferal = new List<string>() { "Cash", "Transfer", "Notrecivable", "Cheque",
                                                                         "Prepayment","Other"};
						//退回貨款科目顯示中文
						List<string> chinesenamesreferal = new List<string>() { "現        金", "轉        帳", "帳款退回", "支        票", "預付帳款", "其        他"};
						//退回貨款停用鈕(原因為下一步只使用將資料帶入暫存...點試算平衡才是真正按下完成的步驟)
						creferal.btnNext.Enabled = false;

						creferal.DCtype = 1;//退款作業(貸方)
						creferal.lbPoint.Text = "現        金";//指定第一個科目標題
						creferal.Depno = depno;//部門代號
						creferal.StepNote.Text = "請填寫此次退回貨款的方式及金額，若有多個退回貨款方式請個別輸入到對應的項目中。【摘要】此資訊將會存至傳票的科目摘要說明欄，您可以填寫需註記的事項。填寫完成請點選【試算平衡】確認金額正確，再繼續執行下一步。";
						//位置集合
						List<int> getlist = new List<int>();
						//修改tab 增加摘要呈現
						creferal.btnNext.TabIndex = 18;
						creferal.btnCancel.TabIndex = 19;
						#region 程式控制項
						//建立動態控制項
						for (int i = 0; i < 6; i++)
						{
							Label label1 = new Label();
							label1.AutoSize = false;
							label1.BackColor = System.Drawing.Color.Transparent;
							label1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							label1.ForeColor = System.Drawing.SystemColors.ControlText;
							label1.Left = creferal.lbPoint.Left;
							// Rows are lbPoint's height plus 21 apart. With lbPoint at top 60 and
							// height 27, the row tops are 60, 108, 156 and so on.
							label1.Top = creferal.lbPoint.Top + i * creferal.lbPoint.Height + (i * 21);
							label1.Name = "lbpayname" + lbnamesreferal[i];
							label1.Text = chinesenamesreferal[i];
							label1.Size = new System.Drawing.Size(110, 27);
							creferal.ifRectangleChart1.Controls.Add(label1);
						}


						for (int i = 0; i < 6; i++)
						{
							TextBox txamountpay = new TextBox();
							getlist.Clear();
							str = "label";
							getlist = GetControlLocation(creferal, "lbpayname" + lbnamesreferal[i], str);

							txamountpay.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							txamountpay.Left = getlist[0] + getlist[2];
							txamountpay.Top = getlist[1] - 3;
							txamountpay.Name = "txAmount" + lbnamesreferal[i];
							txamountpay.Size = new System.Drawing.Size(130, 32);
							txamountpay.Text = "0";
							// Tab order runs through the six amounts (0 to 5), then the six
							// comboboxes (6 to 11), then the six notes (12 to 17), then Next and
							// Cancel at 18 and 19.
							txamountpay.TabIndex = i;
							txamountpay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
							txamountpay.TextChanged += new System.EventHandler(creferal.txCash_TextChanged);
							txamountpay.Validating += new System.ComponentModel.CancelEventHandler(creferal.txCash_Validating);
							txamountpay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(creferal.txAmount_KeyPress);

							creferal.ifRectangleChart1.Controls.Add(txamountpay);
						}

						for (int i = 0; i < 6; i++)
						{
							Label lbDollar = new Label();
							lbDollar.AutoSize = true;
							getlist.Clear();
							str = "textbox";
							getlist = GetControlLocation(creferal, "txAmount" + lbnamesreferal[i], str);
							lbDollar.BackColor = System.Drawing.Color.Transparent;
							lbDollar.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							lbDollar.ForeColor = System.Drawing.SystemColors.ControlText;
							lbDollar.Left = getlist[0] + getlist[2] + 4;
							lbDollar.Top = getlist[1] + 3;
							lbDollar.Name = "lb" + lbnamesreferal[i];
							lbDollar.Text = "元";
							creferal.ifRectangleChart1.Controls.Add(lbDollar);
						}

						for (int i = 0; i < 6; i++)
						{
							TextBox txitempay = new TextBox();
							getlist.Clear();
							str = "label";
							getlist = GetControlLocation(creferal, "lb" + lbnamesreferal[i], str);

							txitempay.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							txitempay.Left = getlist[0] + getlist[2] + 5;
							txitempay.Top = getlist[1] - 3;
							txitempay.Name = "txitem" + lbnamesreferal[i];
							txitempay.Size = new System.Drawing.Size(95, 32);
							txitempay.ReadOnly = true;
							txitempay.Validating += new System.ComponentModel.CancelEventHandler(creferal.txitem_Validating);
							creferal.ifRectangleChart1.Controls.Add(txitempay);
						}

						for (int i = 0; i < 6; i++)
						{
							ComboBox cboitempay = new ComboBox();

							getlist.Clear();
							str = "label";
							getlist = GetControlLocation(creferal, "lb" + lbnamesreferal[i], str);
							cboitempay.Font = new System.Drawing.Font("微軟正黑體", 12.55F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							cboitempay.ForeColor = System.Drawing.SystemColors.ControlText;
							cboitempay.FormattingEnabled = true;
							// As in the item step, the combobox and the account box share one
							// slot, 5 pixels right of the unit label.
							cboitempay.Left = getlist[0] + getlist[2] + 5;
							cboitempay.Top = getlist[1] - 3;
							cboitempay.Name = "cbo" + lbnamesreferal[i];
							cboitempay.TabIndex = 6 + i;
							cboitempay.Size = new System.Drawing.Size(113, 32);
							cboitempay.Click += new System.EventHandler(creferal.cboItem_Click);

							creferal.ifRectangleChart1.Controls.Add(cboitempay);
						}

						for (int i = 0; i < 6; i++)
						{
							//改為銷貨退回科目的名稱
							Label labelcbo = new Label();
							getlist.Clear();
							str = "combobox";
							getlist = GetControlLocation(creferal, "cbo" + lbnamesreferal[i], str);
							labelcbo.AutoSize = true;
							labelcbo.BackColor = System.Drawing.Color.Transparent;
							labelcbo.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							labelcbo.ForeColor = System.Drawing.SystemColors.ControlText;
							labelcbo.Left = getlist[0] + getlist[2] + 5;
							labelcbo.Top = getlist[1] + 3;
							labelcbo.Name = "lbname" + lbnamesreferal[i];
							labelcbo.Size = new System.Drawing.Size(103, 32);
							creferal.ifRectangleChart1.Controls.Add(labelcbo);
						}

						for (int i = 0; i < 6; i++)
						{
							//小字科目名稱
							Label labelsmallcbo = new Label();
							getlist.Clear();
							str = "combobox";
							getlist = GetControlLocation(creferal, "cbo" + lbnamesreferal[i], str);
							labelsmallcbo.AutoSize = true;
							labelsmallcbo.BackColor = System.Drawing.Color.Transparent;
							labelsmallcbo.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							labelsmallcbo.ForeColor = System.Drawing.SystemColors.ControlText;
							labelsmallcbo.Left = getlist[0] + getlist[2] + 5;
							labelsmallcbo.Top = getlist[1] + 3;
							labelsmallcbo.Name = "lbsmallname" + lbnamesreferal[i];
							labelsmallcbo.Size = new System.Drawing.Size(188, 32);
							creferal.ifRectangleChart1.Controls.Add(labelsmallcbo);
						}

						for (int i = 0; i < 6; i++)
						{
							Label lbname = new Label();
							getlist.Clear();
							str = "label";
							getlist = GetControlLocation(creferal, "lbname" + lbnamesreferal[i], str);
							lbname.AutoSize = true;
							lbname.BackColor = System.Drawing.Color.Transparent;
							lbname.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							lbname.ForeColor = System.Drawing.SystemColors.ControlText;
							// The 摘要 caption sits 110 pixels right of the account-name label's
							// right edge, and the note box follows 6 pixels after it.
							lbname.Left = getlist[0] + getlist[2] + 110;
							lbname.Top = getlist[1];
							lbname.Name = "lbnote" + lbnamesreferal[i];
							lbname.Text = "摘要";

							creferal.ifRectangleChart1.Controls.Add(lbname);

						}

						for (int i = 0; i < 6; i++)
						{
							TextBox txnotepay = new TextBox();
							getlist.Clear();
							str = "label";
							getlist = GetControlLocation(creferal, "lbnote" + lbnamesreferal[i], str);

							txnotepay.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
							txnotepay.Left = getlist[0] + getlist[2] + 6;
							txnotepay.Top = getlist[1] - 3;
							txnotepay.Name = "txnote" + lbnamesreferal[i];
							txnotepay.TabIndex = 12 + i;
							// On the right-hand side, txnotepay.Width is still the new box's
							// default width, because Size is set by this very line.
							txnotepay.Size = new System.Drawing.Size(creferal.Width - txnotepay.Left - txnotepay.Width - 10, 32);
							txnotepay.MaxLength = 50;
							creferal.ifRectangleChart1.Controls.Add(txnotepay);
						}

						/************************************************* 底下小提示 換頁後呈現已銷貨退回多少金額 *******************************************/
						Label labelDtotal = new Label();
						labelDtotal.AutoSize = true;
						labelDtotal.BackColor = System.Drawing.Color.Transparent;
						labelDtotal.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						labelDtotal.ForeColor = System.Drawing.Color.Blue;
						labelDtotal.Left = creferal.lbPoint.Left + 20;
						labelDtotal.Top = 20;
						labelDtotal.Name = "lbDtotal";
						// Shows the accumulated item and tax total. For example, dtotal 1575 with
						// strDecime 2 shows 銷貨退回金額：1,575.00. The same value goes to the form as
						// Amount.
						labelDtotal.Text = "銷貨退回金額：" + dtotal.ToString("##,##0." + new string('0', strDecime));
						creferal.Buttonpanel.Controls.Add(labelDtotal);
						creferal.Amount = dtotal;

						//判斷用-輸入退回貨款金額抓取用
						Label labelCtotal = new Label();
						labelCtotal.AutoSize = true;
						labelCtotal.BackColor = System.Drawing.Color.Transparent;
						labelCtotal.Font = new System.Drawing.Font("微軟正黑體", 13.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						labelCtotal.ForeColor = System.Drawing.Color.Red;
						labelCtotal.Top = labelDtotal.Top;
						labelCtotal.Left = labelDtotal.Left + labelDtotal.Width + 30;
						labelCtotal.Name = "lbCtotal";
						// Starts at 0. The form receives the matching caption text through
						// Amountname.
						labelCtotal.Text = "已退回金額：0";
						creferal.Amountname = "已退回金額";
						creferal.Buttonpanel.Controls.Add(labelCtotal); //放在底下
						#endregion

						//指定項目
						switch (AccStandard)
						{
							case "GAAP":
								foreach (Control cons in creferal.ifRectangleChart1.Controls)
								{
									switch (cons.Name)
									{
										case "txitemCash":
											cons.Text = "1111";
											break;
										case "txitemTransfer":
											cons.Text = "1113";
											break;
										case "txitemNotrecivable":
											cons.Text = "1141";
											break;
										case "txitemCheque":
											cons.Text = "1131";
											break;
										case "txitemPrepayment":
											cons.Text = "2261";
											break;
										case "txitemOther":
											cons.Text = "";
											break;
										case "lbnameCash":
											cons.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
											break;
										case "lbnameTransfer":
											cons.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
											break;
										case "lbnameNotrecivable":
											cons.Text = dtAccitem.Select("ItemID='1141'")[0]["ItemChineseName"].ToString();
											break;
										case "lbnameCheque":
											cons.Text = dtAccitem.Select("ItemID='1131'")[0]["ItemChineseName"].ToString();
											break;
										case "lbnamePrepayment":
											cons.Text = dtAccitem.Select("ItemID='2261'")[0]["ItemChineseName"].ToString();
											break;
										case "lbnameOther":
											cons.Text = "";
											break;
									}
								}
								break;
							case "EAS":
								foreach (Control cons in creferal.ifRectangleChart1.Controls)
								{
									switch (cons.Name)
									{
										case "txitemCash":
											cons.Text = "1111";
											break;
										case "txitemTransfer":
											cons.Text = "1113";
											break;
										case "txitemNotrecivable":
											cons.Text = "1191";
											break;
										case "txitemCheque":
											cons.Text = "1181";
											break;
										case "txitemPrepayment":
											cons.Text = "2221";
											break;
										case "txitemOther":
											cons.Text = "";
											break;
										case "lbnameCash":
											cons.Text = dtAccitem.Select("ItemID='1111'")[0]["ItemChineseName"].ToString();
											break;
										case "lbnameTransfer":
											cons.Text = dtAccitem.Select("ItemID='1113'")[0]["ItemChineseName"].ToString();
											break;
										case "lbnameNotrecivable":
											cons.Text = dtAccitem.Select("ItemID='1191'")[0]["ItemChineseName"].ToString();
											break;
										case "lbnameCheque":
											cons.Text = dtAccitem.Select("ItemID='1181'")[0]["ItemChineseName"].ToString();
											break;
										case "lbnamePrepayment":
											cons.Text = dtAccitem.Select("ItemID='2221'")[0]["ItemChineseName"].ToString();
											break;
										case "lbnameOther":
											cons.Text = "";
											break;
									}
								}
								break;
							case "IFRS":
								foreach (Control cons in creferal.ifRectangleChart1.Controls)
								{
									switch (cons.Name)
									{
										case "txitemCash":
											cons.Text = "110101";
											break;
										case "txitemTransfer":
											cons.Text = "110102";
											break;
										case "txitemNotrecivable":
											cons.Text = "110504";
											break;
										case "txitemCheque":
											cons.Text = "110501";
											break;
										case "txitemPrepayment":
											cons.Text = "210801";
											break;
										case "txitemOther":
											cons.Text = "";
											break;
										case "lbnameCash":
											cons.Text = dtAccitem.Select("ItemID='110101'")[0]["ItemChineseName"].ToString();
											break;
										case "lbnameTransfer":
											cons.Text = dtAccitem.Select("ItemID='110102'")[0]["ItemChineseName"].ToString();
											break;
										case "lbnameNotrecivable":
											cons.Text = dtAccitem.Select("ItemID='110504'")[0]["ItemChineseName"].ToString();
											break;
										case "lbnameCheque":
											cons.Text = dtAccitem.Select("ItemID='110501'")[0]["ItemChineseName"].ToString();
											break;
										case "lbnamePrepayment":
											cons.Text = dtAccitem.Select("ItemID='210801'")[0]["ItemChineseName"].ToString();
											break;
										case "lbnameOther":
											cons.Text = "";
											break;
									}
								}
								break;
						}
						//退回貨款
						DialogResult Cdetail = creferal.ShowDialog();
						//判斷是否計算完成
						startprocess = false;
						//將累計變數剃除
						dtotal = 0;
						if (Cdetail == DialogResult.Cancel)
						{
							st = 0;
						}
						else if (Cdetail == DialogResult.OK)
						{
							//登錄點按下，申請記錄的materecord列表，將金額寫回record(全傳票單全部記載資料)
							listcount = creferal.recordlist.Count;
							for (int i = 0; i <= listcount - 1; i++)
							{
								voucher.AddRecord(creferal.recordlist[i]);
							}
							st += 1;
						}
						else if (Cdetail == DialogResult.Yes)
						{
							// Yes steps back to the tax step, which builds a new tax form.
							st -= 1;
						}
						break;
					// Review step. Shows every voucher record with the totals and header data. OK
					// saves, Yes starts another source document on the same voucher, and Cancel
					// ends the wizard.
					case 7:
						//單據顯示
						ACCVOU.Voucherelf.frmview frmview = new ACCVOU.Voucherelf.frmview();
						frmview.btnAdd.Text = "新增其他銷貨退回單據(原始憑證)";
						frmview.StepNote.Text = "請確認單據資料，並參考說明操作：1、點選【確定】將會儲存單據，並可選擇至【傳票登錄維護作業】查看明細，或新增其他類別單據。2、若有其他原始憑證（如：發票、收據等）需登錄在此筆單據，點選【新增其他銷貨退回單據(原始憑證)】。";
						((DataGridView)frmview.dgvVoucherView).AutoGenerateColumns = false;
						((DataGridView)frmview.dgvVoucherView).Columns["dCAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
						((DataGridView)frmview.dgvVoucherView).Columns["dDAmount"].DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
						((DataGridView)frmview.dgvVoucherView).DataSource = voucher.Records.ToList();
						DialogResult Vdetail = new DialogResult();
						//寫入單據資料
						foreach (object tlppa in frmview.ifRectangleChart1.Controls)
						{
							Control c = tlppa as Control;
							//建立文字設定
							foreach (Control res in frmview.groupBox1.Controls)
							{
								// Fills the labels whose names start with LB plus a field key. The
								// prefix is compared after ToUpper, so lb and LB both match, but
								// the suffix must match exactly. Every control in groupBox1 needs
								// a name of at least two characters for Substring.
								if (res.Name.Substring(0, 2).ToUpper() == "LB")
								{
									switch (res.Name.Substring(2))
									{
										case "Date":
											res.Text = voucher.Date.ToString("yyyy-MM-dd");
											break;
										case "Note":
											res.Text = voucher.Note;
											break;
										case "Curr":
											res.Text = voucher.currName;
											break;
										case "Rate":
											res.Text = voucher.currRate.ToString();
											break;
										case "Systime":
											// This text is parsed back with Convert.ToDateTime for
											// SysDate at save time, so both sides rely on the
											// current culture's date format.
											res.Text = DateTime.Now.ToString();
											break;
										case "SysUser":
											res.Text = WinAppHelper.CurrentUserName + "(" + WinAppHelper.GetCurrentUserNo + ")";
											break;
										case "Voucount":
											res.Text = VouCount.ToString();
											break;
										case "DAmount":
											// Totals come from the voucher's own Debit and Credit
											// and use the same format as the grid columns.
											res.Text = voucher.Debit.ToString("##,##0." + new string('0', strDecime));
											break;
										case "CAmount":
											res.Text = voucher.Credit.ToString("##,##0." + new string('0', strDecime));
											break;
										default:
											break;
									}
								}
							}
						}
						//確認選項
						Vdetail = frmview.ShowDialog();
						// Cancel ends the wizard without saving anything.
						if (Vdetail == DialogResult.Cancel)
						{
							st = 0;
						}
						else if (Vdetail == DialogResult.OK)
						{
							string vouid = "";
							try
							{
								System.Data.DataSet dsmast = new System.Data.DataSet();
								System.Data.DataTable dtmast = new System.Data.DataTable();
								// Clone copies the template schemas without their rows. The tables
								// are renamed VOU100Master and VOU100Detail and passed together to
								// RunAddData.
								dtmast = this.dsVOUTemplate.Tables["AccVoucher"].Clone();
								dtmast.TableName = "VOU100Master";

								dsmast.Tables.Add(dtmast);

								//取得產生ID
								string getvdate = voucher.Date.ToString("yyyy/MM/dd");
								try
								{
									// An empty ID raises an exception, which is rethrown with a
									// prefix. The outer catch shows it and st stays 7, so the
									// review is shown again.
									vouid = this.objVOU100.AddID(getvdate);
									if (String.IsNullOrEmpty(vouid))
									{
										throw new System.ArgumentNullException("取得傳票號碼發生錯誤");
									}
								}
								catch (Exception ex)
								{
									throw new Exception("傳票編號發生錯誤" + ex.Message);
								}

								DataRow drmast = dtmast.NewRow();
								drmast["VoucherID"] = vouid;
								drmast["VoucherType"] = "3";
								drmast["VouCount"] = 0;
								drmast["SysUser"] = WinAppHelper.GetCurrentUserNo;
								drmast["SysDate"] = Convert.ToDateTime(frmview.lbSystime.Text);
								drmast["Status"] = "1";
								drmast["VoucherDate"] = voucher.Date;
								drmast["Notes"] = voucher.Note;
								// The header amount is voucher.Debit as it stands, while the
								// detail DAmount and CAmount are multiplied by ExcRate.
								drmast["Amount"] = voucher.Debit; //此為傳票表頭金額
								drmast["CurrName"] = voucher.currName;
								drmast["ExcRate"] = voucher.currRate;
								drmast["Source"] = "產生自智能傳票精靈";//傳票來源帶出智能傳票精靈
								drmast["VouCount"] = VouCount;
								dtmast.Rows.Add(drmast); //加入 Master 資料

								//set detail
								DataTable dtdetail = new DataTable();
								dtdetail = this.dsVOUTemplate.Tables["AccVoucherDetail"].Clone();
								dtdetail.TableName = "VOU100Detail";
								//SEQ 控制
								int seq = 1;
								//資料庫內的Exc rate本身就為 1，先行載入解決顯示以外幣匯率計價的資料
								for (int i = 0; i < voucher.Records.Count; i++)
								{
									// SEQ numbers the detail rows from 1 in voucher order. That
									// order is the item and tax lines as they were added, then the
									// refund lines, repeated for each document added through step
									// 7.
									DataRow drdetail = dtdetail.NewRow();
									drdetail["VoucherID"] = vouid;
									drdetail["SEQ"] = seq;
									drdetail["ItemID"] = voucher.Records[i].ItemID;
									drdetail["DepNo"] = voucher.Records[i].DepNo;
									// Base amounts are the record amounts times the header rate,
									// and the Curr columns keep the entered amounts. For example,
									// a debit of 1000 at rate 30 stores DAmount 30000 and
									// CurrDAmount 1000; at rate 1 both are 1000.
									drdetail["DAmount"] = voucher.Records[i].Debit * Convert.ToDecimal(drmast["ExcRate"]);
									drdetail["CAmount"] = voucher.Records[i].Credit * Convert.ToDecimal(drmast["ExcRate"]);
									//結算平衡的金額
									drdetail["CurrDAmount"] = voucher.Records[i].Debit;
									drdetail["CurrCAmount"] = voucher.Records[i].Credit;
									drdetail["Notes"] = voucher.Records[i].Note;
									dtdetail.Rows.Add(drdetail);
									seq += 1;
								}
								dsmast.Tables.Add(dtdetail);
								//update
								if (objVOU100.RunAddData(dsmast))
								{
									if (IFMessage.Show("傳票資料產生成功!!" + Environment.NewLine
										+ "是否需至【傳票登錄維護作業】查看?" + Environment.NewLine
										+ "是：系統將會開啟此傳票單據，您可以檢視或修改資料。" + Environment.NewLine
										+ "否：您可以透過智能傳票精靈繼續建立其他類別的傳票資料。", "新增傳票成功", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.None) == IFMessageBoxDialogResult.Yes)
									{
										st = 0;
										//單據編號
										objVOU100.BegID = vouid;
										objVOU100.EndID = "";
										//查詢日期區間
										objVOU100.BegDate = "1911/01/01";
										objVOU100.EndDate = "9990/12/31";
										objVOU100.Type = "0";
										//打開新增傳票單的動作
										this.ToOpenForm("VOU100");
									}
									else
									{
										st = 0;
									}
								}
								else
								{
									IFMessage.Show("傳票資料產生失敗!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
								}
							}
							catch (Exception ex)
							{
								// Any failure while building or saving, including an ID error,
								// only shows its message. st stays 7 and the review step opens
								// again.
								vouid = "";
								IFMessage.Show("產生傳票發生錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
							}
						}

						//繼續新增條件
						else if (Vdetail == DialogResult.Yes)
						{
							//重新做一次(邏輯觀念上 frmview所有materialrecord的紀錄均先存入創造new的voucher進行存檔)，加法運算器，同時計數退回貨款的次數
							st = 3;
							// Counts the source documents in this voucher, and the saved VouCount
							// holds this number. templist is cleared next, so the step-4 grid
							// shows only the new document's items while the voucher keeps every
							// earlier record.
							VouCount += 1;
							//清空暫存record(已經放置區域變數中)
							templist.Clear();
						}
						break;
				}
			}
		}
		#endregion
	}
}
