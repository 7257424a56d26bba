using System.Diagnostics;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using Infragistics.Win;
using ACCBase;
using System.Data.SqlClient;
using ACCDAL;
using Infragistics.Win.UltraWinTabControl;
namespace ACCVOU
{
	public partial class frmVOU130 : FormBase
	{
		/// <summary>
		/// Builds two tabs of the same layout: purchase/sales conversion and receivable/payable
		/// conversion.
		/// </summary>
		[DebuggerStepThrough()]private void InitializeComponent()
		{
			Infragistics.Win.Appearance Appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab UltraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab UltraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.UltraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.Label25 = new System.Windows.Forms.Label();
			this.bnAll0 = new MyXPButton.MyXPButton();
			this.bnAllNo0 = new MyXPButton.MyXPButton();
			this.DataGrid5 = new System.Windows.Forms.DataGrid();
			this.DataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.DataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.DataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.DataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.DataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.DataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.Label53 = new System.Windows.Forms.Label();
			this.Label52 = new System.Windows.Forms.Label();
			this.lblDAMT31 = new System.Windows.Forms.Label();
			this.lblDAMT21 = new System.Windows.Forms.Label();
			this.lblDAMT11 = new System.Windows.Forms.Label();
			this.bnVou0 = new MyXPButton.MyXPButton();
			this.Label21 = new System.Windows.Forms.Label();
			this.Label20 = new System.Windows.Forms.Label();
			this.Label19 = new System.Windows.Forms.Label();
			this.lblDAMT30 = new System.Windows.Forms.Label();
			this.lblDAMT20 = new System.Windows.Forms.Label();
			this.lblDAMT10 = new System.Windows.Forms.Label();
			this.txDepNo30 = new System.Windows.Forms.TextBox();
			this.cboDepNo30 = new System.Windows.Forms.ComboBox();
			this.Label16 = new System.Windows.Forms.Label();
			this.txDepNo20 = new System.Windows.Forms.TextBox();
			this.cboDepNo20 = new System.Windows.Forms.ComboBox();
			this.Label15 = new System.Windows.Forms.Label();
			this.txDepNo10 = new System.Windows.Forms.TextBox();
			this.cboDepNo10 = new System.Windows.Forms.ComboBox();
			this.Label14 = new System.Windows.Forms.Label();
			this.Label13 = new System.Windows.Forms.Label();
			this.Label12 = new System.Windows.Forms.Label();
			this.Label11 = new System.Windows.Forms.Label();
			this.txItemID30 = new System.Windows.Forms.TextBox();
			this.cboItemID30 = new System.Windows.Forms.ComboBox();
			this.txItemID20 = new System.Windows.Forms.TextBox();
			this.cboItemID20 = new System.Windows.Forms.ComboBox();
			this.txItemID10 = new System.Windows.Forms.TextBox();
			this.cboItemID10 = new System.Windows.Forms.ComboBox();
			this.Label10 = new System.Windows.Forms.Label();
			this.Label8 = new System.Windows.Forms.Label();
			this.Label7 = new System.Windows.Forms.Label();
			this.bnYes0 = new MyXPButton.MyXPButton();
			this.TwVoucherDate0 = new iFreelancerWinTools.TWDateTimePicker();
			this.txVoucherID0 = new System.Windows.Forms.TextBox();
			this.txNotes0 = new System.Windows.Forms.TextBox();
			this.Label9 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.butSupp0 = new MyXPButton.MyXPButton();
			this.butCust0 = new MyXPButton.MyXPButton();
			this.butTest0 = new MyXPButton.MyXPButton();
			this.Label2 = new System.Windows.Forms.Label();
			this.TwEndDate0 = new iFreelancerWinTools.TWDateTimePicker();
			this.TwBegDate0 = new iFreelancerWinTools.TWDateTimePicker();
			this.Label46 = new System.Windows.Forms.Label();
			this.cboType0 = new System.Windows.Forms.ComboBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.txEndID0 = new System.Windows.Forms.TextBox();
			this.txBegID0 = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.lblDate = new System.Windows.Forms.Label();
			this.txID0 = new System.Windows.Forms.TextBox();
			this.Label17 = new System.Windows.Forms.Label();
			this.cboID0 = new System.Windows.Forms.ComboBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.bnPrint0 = new MyXPButton.MyXPButton();
			this.bnQuery0 = new MyXPButton.MyXPButton();
			this.UltraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.Label26 = new System.Windows.Forms.Label();
			this.bnAll1 = new MyXPButton.MyXPButton();
			this.bnAllNo1 = new MyXPButton.MyXPButton();
			this.GroupBox4 = new System.Windows.Forms.GroupBox();
			this.butSupp1 = new MyXPButton.MyXPButton();
			this.butCust1 = new MyXPButton.MyXPButton();
			this.butTest1 = new MyXPButton.MyXPButton();
			this.Label18 = new System.Windows.Forms.Label();
			this.TwEndDate1 = new iFreelancerWinTools.TWDateTimePicker();
			this.TwBegDate1 = new iFreelancerWinTools.TWDateTimePicker();
			this.Label40 = new System.Windows.Forms.Label();
			this.cboType1 = new System.Windows.Forms.ComboBox();
			this.Label42 = new System.Windows.Forms.Label();
			this.txEndID1 = new System.Windows.Forms.TextBox();
			this.txBegID1 = new System.Windows.Forms.TextBox();
			this.Label43 = new System.Windows.Forms.Label();
			this.Label44 = new System.Windows.Forms.Label();
			this.txID1 = new System.Windows.Forms.TextBox();
			this.Label45 = new System.Windows.Forms.Label();
			this.cboID1 = new System.Windows.Forms.ComboBox();
			this.Label47 = new System.Windows.Forms.Label();
			this.bnPrint1 = new MyXPButton.MyXPButton();
			this.bnQuery1 = new MyXPButton.MyXPButton();
			this.DataGrid1 = new System.Windows.Forms.DataGrid();
			this.DataGridTableStyle2 = new System.Windows.Forms.DataGridTableStyle();
			this.DataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.DataGridTextBoxColumn7 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.DataGridTextBoxColumn8 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.DataGridTextBoxColumn9 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.DataGridTextBoxColumn10 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.DataGridTextBoxColumn11 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.DataGridTextBoxColumn12 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.DataGridTextBoxColumn13 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.lblDAMT91 = new System.Windows.Forms.Label();
			this.lblDAMT81 = new System.Windows.Forms.Label();
			this.lblDAMT71 = new System.Windows.Forms.Label();
			this.lblDAMT61 = new System.Windows.Forms.Label();
			this.lblDAMT51 = new System.Windows.Forms.Label();
			this.lblDAMT41 = new System.Windows.Forms.Label();
			this.Label63 = new System.Windows.Forms.Label();
			this.Label64 = new System.Windows.Forms.Label();
			this.bnVou1 = new MyXPButton.MyXPButton();
			this.TwVoucherDate1 = new iFreelancerWinTools.TWDateTimePicker();
			this.Label48 = new System.Windows.Forms.Label();
			this.Label49 = new System.Windows.Forms.Label();
			this.Label50 = new System.Windows.Forms.Label();
			this.lblDAMT90 = new System.Windows.Forms.Label();
			this.lblDAMT80 = new System.Windows.Forms.Label();
			this.lblDAMT70 = new System.Windows.Forms.Label();
			this.txDepNo61 = new System.Windows.Forms.TextBox();
			this.cboDepNo61 = new System.Windows.Forms.ComboBox();
			this.Label54 = new System.Windows.Forms.Label();
			this.txDepNo51 = new System.Windows.Forms.TextBox();
			this.cboDepNo51 = new System.Windows.Forms.ComboBox();
			this.Label55 = new System.Windows.Forms.Label();
			this.txDepNo41 = new System.Windows.Forms.TextBox();
			this.cboDepNo41 = new System.Windows.Forms.ComboBox();
			this.Label56 = new System.Windows.Forms.Label();
			this.Label57 = new System.Windows.Forms.Label();
			this.Label58 = new System.Windows.Forms.Label();
			this.Label59 = new System.Windows.Forms.Label();
			this.txItemID61 = new System.Windows.Forms.TextBox();
			this.cboItemID61 = new System.Windows.Forms.ComboBox();
			this.txItemID51 = new System.Windows.Forms.TextBox();
			this.cboItemID51 = new System.Windows.Forms.ComboBox();
			this.txItemID41 = new System.Windows.Forms.TextBox();
			this.cboItemID41 = new System.Windows.Forms.ComboBox();
			this.Label60 = new System.Windows.Forms.Label();
			this.Label61 = new System.Windows.Forms.Label();
			this.Label62 = new System.Windows.Forms.Label();
			this.Label22 = new System.Windows.Forms.Label();
			this.Label23 = new System.Windows.Forms.Label();
			this.Label24 = new System.Windows.Forms.Label();
			this.lblDAMT60 = new System.Windows.Forms.Label();
			this.lblDAMT50 = new System.Windows.Forms.Label();
			this.lblDAMT40 = new System.Windows.Forms.Label();
			this.txDepNo31 = new System.Windows.Forms.TextBox();
			this.cboDepNo31 = new System.Windows.Forms.ComboBox();
			this.Label28 = new System.Windows.Forms.Label();
			this.txDepNo21 = new System.Windows.Forms.TextBox();
			this.cboDepNo21 = new System.Windows.Forms.ComboBox();
			this.Label29 = new System.Windows.Forms.Label();
			this.txDepNo11 = new System.Windows.Forms.TextBox();
			this.cboDepNo11 = new System.Windows.Forms.ComboBox();
			this.Label30 = new System.Windows.Forms.Label();
			this.Label31 = new System.Windows.Forms.Label();
			this.Label32 = new System.Windows.Forms.Label();
			this.Label33 = new System.Windows.Forms.Label();
			this.txItemID31 = new System.Windows.Forms.TextBox();
			this.cboItemID31 = new System.Windows.Forms.ComboBox();
			this.txItemID21 = new System.Windows.Forms.TextBox();
			this.cboItemID21 = new System.Windows.Forms.ComboBox();
			this.txItemID11 = new System.Windows.Forms.TextBox();
			this.cboItemID11 = new System.Windows.Forms.ComboBox();
			this.Label34 = new System.Windows.Forms.Label();
			this.Label35 = new System.Windows.Forms.Label();
			this.Label36 = new System.Windows.Forms.Label();
			this.bnYes1 = new MyXPButton.MyXPButton();
			this.txVoucherID1 = new System.Windows.Forms.TextBox();
			this.txNotes1 = new System.Windows.Forms.TextBox();
			this.Label37 = new System.Windows.Forms.Label();
			this.Label38 = new System.Windows.Forms.Label();
			this.Label39 = new System.Windows.Forms.Label();
			this.ucTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.UltraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.UltraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DataGrid5)).BeginInit();
			this.GroupBox2.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.UltraTabPageControl3.SuspendLayout();
			this.GroupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
			this.GroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucTab)).BeginInit();
			this.ucTab.SuspendLayout();
			this.SuspendLayout();
			//
			//UltraTabPageControl1
			//
			this.UltraTabPageControl1.AutoScroll = true;
			this.UltraTabPageControl1.Controls.Add(this.Label25);
			this.UltraTabPageControl1.Controls.Add(this.bnAll0);
			this.UltraTabPageControl1.Controls.Add(this.bnAllNo0);
			this.UltraTabPageControl1.Controls.Add(this.DataGrid5);
			this.UltraTabPageControl1.Controls.Add(this.GroupBox2);
			this.UltraTabPageControl1.Controls.Add(this.GroupBox1);
			this.UltraTabPageControl1.Location = new System.Drawing.Point(- 10000, - 10000);
			this.UltraTabPageControl1.Name = "UltraTabPageControl1";
			this.UltraTabPageControl1.Size = new System.Drawing.Size(788, 590);
			//
			//Label25
			//
			this.Label25.Location = new System.Drawing.Point(8, 392);
			this.Label25.Name = "Label25";
			this.Label25.Size = new System.Drawing.Size(672, 23);
			this.Label25.TabIndex = 10;
			this.Label25.Text = "※注意：進銷存資料一旦切轉為傳票資料，即不可再被重覆切轉。";
			this.Label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//bnAll0
			//
			this.bnAll0.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.bnAll0.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.bnAll0.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.bnAll0.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.bnAll0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bnAll0.Font = new System.Drawing.Font("新細明體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.bnAll0.Location = new System.Drawing.Point(500, 156);
			this.bnAll0.Name = "bnAll0";
			this.bnAll0.Size = new System.Drawing.Size(80, 26);
			this.bnAll0.TabIndex = 8;
			this.bnAll0.Text = "全選(&S)";
			//
			//bnAllNo0
			//
			this.bnAllNo0.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.bnAllNo0.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.bnAllNo0.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.bnAllNo0.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.bnAllNo0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bnAllNo0.Font = new System.Drawing.Font("新細明體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.bnAllNo0.Location = new System.Drawing.Point(596, 156);
			this.bnAllNo0.Name = "bnAllNo0";
			this.bnAllNo0.Size = new System.Drawing.Size(96, 26);
			this.bnAllNo0.TabIndex = 9;
			this.bnAllNo0.Text = "全部不選(&D)";
			//
			//DataGrid5
			//
			this.DataGrid5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.DataGrid5.CaptionText = "明細資料";
			this.DataGrid5.DataMember = "";
			this.DataGrid5.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.DataGrid5.Location = new System.Drawing.Point(6, 160);
			this.DataGrid5.Name = "DataGrid5";
			this.DataGrid5.Size = new System.Drawing.Size(778, 224);
			this.DataGrid5.TabIndex = 3;
			this.DataGrid5.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[]{this.DataGridTableStyle1});
			//
			//DataGridTableStyle1
			//
			this.DataGridTableStyle1.DataGrid = this.DataGrid5;
			this.DataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[]{this.DataGridTextBoxColumn1, this.DataGridTextBoxColumn2, this.DataGridTextBoxColumn3, this.DataGridTextBoxColumn4, this.DataGridTextBoxColumn5});
			this.DataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.DataGridTableStyle1.MappingName = "MasterData";
			//
			//DataGridTextBoxColumn1
			//
			this.DataGridTextBoxColumn1.Format = "yyyy/MM/dd";
			this.DataGridTextBoxColumn1.FormatInfo = null;
			this.DataGridTextBoxColumn1.HeaderText = "日期";
			this.DataGridTextBoxColumn1.MappingName = "xDate";
			this.DataGridTextBoxColumn1.Width = 75;
			//
			//DataGridTextBoxColumn2
			//
			this.DataGridTextBoxColumn2.Format = "";
			this.DataGridTextBoxColumn2.FormatInfo = null;
			this.DataGridTextBoxColumn2.HeaderText = "單號";
			this.DataGridTextBoxColumn2.MappingName = "ID";
			this.DataGridTextBoxColumn2.Width = 75;
			//
			//DataGridTextBoxColumn3
			//
			this.DataGridTextBoxColumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.DataGridTextBoxColumn3.Format = "";
			this.DataGridTextBoxColumn3.FormatInfo = null;
			this.DataGridTextBoxColumn3.HeaderText = "金額";
			this.DataGridTextBoxColumn3.MappingName = "Total";
			this.DataGridTextBoxColumn3.Width = 75;
			//
			//DataGridTextBoxColumn4
			//
			this.DataGridTextBoxColumn4.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.DataGridTextBoxColumn4.Format = "";
			this.DataGridTextBoxColumn4.FormatInfo = null;
			this.DataGridTextBoxColumn4.HeaderText = "稅額";
			this.DataGridTextBoxColumn4.MappingName = "Tax";
			this.DataGridTextBoxColumn4.Width = 75;
			//
			//DataGridTextBoxColumn5
			//
			this.DataGridTextBoxColumn5.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.DataGridTextBoxColumn5.Format = "";
			this.DataGridTextBoxColumn5.FormatInfo = null;
			this.DataGridTextBoxColumn5.HeaderText = "總額";
			this.DataGridTextBoxColumn5.MappingName = "Amount";
			this.DataGridTextBoxColumn5.Width = 75;
			//
			//GroupBox2
			//
			this.GroupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.GroupBox2.Controls.Add(this.Label53);
			this.GroupBox2.Controls.Add(this.Label52);
			this.GroupBox2.Controls.Add(this.lblDAMT31);
			this.GroupBox2.Controls.Add(this.lblDAMT21);
			this.GroupBox2.Controls.Add(this.lblDAMT11);
			this.GroupBox2.Controls.Add(this.bnVou0);
			this.GroupBox2.Controls.Add(this.Label21);
			this.GroupBox2.Controls.Add(this.Label20);
			this.GroupBox2.Controls.Add(this.Label19);
			this.GroupBox2.Controls.Add(this.lblDAMT30);
			this.GroupBox2.Controls.Add(this.lblDAMT20);
			this.GroupBox2.Controls.Add(this.lblDAMT10);
			this.GroupBox2.Controls.Add(this.txDepNo30);
			this.GroupBox2.Controls.Add(this.cboDepNo30);
			this.GroupBox2.Controls.Add(this.Label16);
			this.GroupBox2.Controls.Add(this.txDepNo20);
			this.GroupBox2.Controls.Add(this.cboDepNo20);
			this.GroupBox2.Controls.Add(this.Label15);
			this.GroupBox2.Controls.Add(this.txDepNo10);
			this.GroupBox2.Controls.Add(this.cboDepNo10);
			this.GroupBox2.Controls.Add(this.Label14);
			this.GroupBox2.Controls.Add(this.Label13);
			this.GroupBox2.Controls.Add(this.Label12);
			this.GroupBox2.Controls.Add(this.Label11);
			this.GroupBox2.Controls.Add(this.txItemID30);
			this.GroupBox2.Controls.Add(this.cboItemID30);
			this.GroupBox2.Controls.Add(this.txItemID20);
			this.GroupBox2.Controls.Add(this.cboItemID20);
			this.GroupBox2.Controls.Add(this.txItemID10);
			this.GroupBox2.Controls.Add(this.cboItemID10);
			this.GroupBox2.Controls.Add(this.Label10);
			this.GroupBox2.Controls.Add(this.Label8);
			this.GroupBox2.Controls.Add(this.Label7);
			this.GroupBox2.Controls.Add(this.bnYes0);
			this.GroupBox2.Controls.Add(this.TwVoucherDate0);
			this.GroupBox2.Controls.Add(this.txVoucherID0);
			this.GroupBox2.Controls.Add(this.txNotes0);
			this.GroupBox2.Controls.Add(this.Label9);
			this.GroupBox2.Controls.Add(this.Label4);
			this.GroupBox2.Controls.Add(this.Label6);
			this.GroupBox2.Location = new System.Drawing.Point(6, 416);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(778, 168);
			this.GroupBox2.TabIndex = 2;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "傳票資料";
			//
			//Label53
			//
			this.Label53.Location = new System.Drawing.Point(678, 52);
			this.Label53.Name = "Label53";
			this.Label53.Size = new System.Drawing.Size(56, 23);
			this.Label53.TabIndex = 276;
			this.Label53.Text = "貸方金額";
			//
			//Label52
			//
			this.Label52.Location = new System.Drawing.Point(558, 52);
			this.Label52.Name = "Label52";
			this.Label52.Size = new System.Drawing.Size(56, 23);
			this.Label52.TabIndex = 275;
			this.Label52.Text = "借方金額";
			//
			//lblDAMT31
			//
			this.lblDAMT31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT31.Location = new System.Drawing.Point(624, 133);
			this.lblDAMT31.Name = "lblDAMT31";
			this.lblDAMT31.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT31.TabIndex = 274;
			this.lblDAMT31.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblDAMT21
			//
			this.lblDAMT21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT21.Location = new System.Drawing.Point(624, 104);
			this.lblDAMT21.Name = "lblDAMT21";
			this.lblDAMT21.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT21.TabIndex = 273;
			this.lblDAMT21.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblDAMT11
			//
			this.lblDAMT11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT11.Location = new System.Drawing.Point(624, 75);
			this.lblDAMT11.Name = "lblDAMT11";
			this.lblDAMT11.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT11.TabIndex = 272;
			this.lblDAMT11.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//bnVou0
			//
			this.bnVou0.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.bnVou0.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.bnVou0.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.bnVou0.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.bnVou0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bnVou0.Font = new System.Drawing.Font("新細明體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.bnVou0.Location = new System.Drawing.Point(672, 16);
			this.bnVou0.Name = "bnVou0";
			this.bnVou0.Click += new System.EventHandler(this.bnVou0_Click);
			this.bnVou0.Size = new System.Drawing.Size(80, 26);
			this.bnVou0.TabIndex = 271;
			this.bnVou0.Text = "傳票列印(&V)";
			//
			//Label21
			//
			this.Label21.Location = new System.Drawing.Point(427, 136);
			this.Label21.Name = "Label21";
			this.Label21.Size = new System.Drawing.Size(72, 23);
			this.Label21.TabIndex = 270;
			//
			//Label20
			//
			this.Label20.Location = new System.Drawing.Point(427, 108);
			this.Label20.Name = "Label20";
			this.Label20.Size = new System.Drawing.Size(72, 23);
			this.Label20.TabIndex = 269;
			//
			//Label19
			//
			this.Label19.Location = new System.Drawing.Point(427, 80);
			this.Label19.Name = "Label19";
			this.Label19.Size = new System.Drawing.Size(72, 23);
			this.Label19.TabIndex = 268;
			//
			//lblDAMT30
			//
			this.lblDAMT30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT30.Location = new System.Drawing.Point(509, 133);
			this.lblDAMT30.Name = "lblDAMT30";
			this.lblDAMT30.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT30.TabIndex = 267;
			this.lblDAMT30.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblDAMT20
			//
			this.lblDAMT20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT20.Location = new System.Drawing.Point(509, 104);
			this.lblDAMT20.Name = "lblDAMT20";
			this.lblDAMT20.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT20.TabIndex = 266;
			this.lblDAMT20.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblDAMT10
			//
			this.lblDAMT10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT10.Location = new System.Drawing.Point(509, 75);
			this.lblDAMT10.Name = "lblDAMT10";
			this.lblDAMT10.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT10.TabIndex = 265;
			this.lblDAMT10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//txDepNo30
			//
			this.txDepNo30.Location = new System.Drawing.Point(363, 133);
			this.txDepNo30.MaxLength = 3;
			this.txDepNo30.Name = "txDepNo30";
			this.txDepNo30.Size = new System.Drawing.Size(40, 22);
			this.txDepNo30.TabIndex = 17;
			this.txDepNo30.Text = "";
			//
			//cboDepNo30
			//
			this.cboDepNo30.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboDepNo30.ItemHeight = 15;
			this.cboDepNo30.Location = new System.Drawing.Point(403, 133);
			this.cboDepNo30.Name = "cboDepNo30";
			this.cboDepNo30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboDepNo30.Size = new System.Drawing.Size(20, 23);
			this.cboDepNo30.TabIndex = 264;
			this.cboDepNo30.TabStop = false;
			//
			//Label16
			//
			this.Label16.Location = new System.Drawing.Point(332, 136);
			this.Label16.Name = "Label16";
			this.Label16.Size = new System.Drawing.Size(64, 23);
			this.Label16.TabIndex = 263;
			this.Label16.Text = "部門";
			//
			//txDepNo20
			//
			this.txDepNo20.Location = new System.Drawing.Point(363, 104);
			this.txDepNo20.MaxLength = 3;
			this.txDepNo20.Name = "txDepNo20";
			this.txDepNo20.Size = new System.Drawing.Size(40, 22);
			this.txDepNo20.TabIndex = 15;
			this.txDepNo20.Text = "";
			//
			//cboDepNo20
			//
			this.cboDepNo20.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboDepNo20.ItemHeight = 15;
			this.cboDepNo20.Location = new System.Drawing.Point(403, 104);
			this.cboDepNo20.Name = "cboDepNo20";
			this.cboDepNo20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboDepNo20.Size = new System.Drawing.Size(20, 23);
			this.cboDepNo20.TabIndex = 261;
			this.cboDepNo20.TabStop = false;
			//
			//Label15
			//
			this.Label15.Location = new System.Drawing.Point(332, 108);
			this.Label15.Name = "Label15";
			this.Label15.Size = new System.Drawing.Size(64, 23);
			this.Label15.TabIndex = 260;
			this.Label15.Text = "部門";
			//
			//txDepNo10
			//
			this.txDepNo10.Location = new System.Drawing.Point(363, 75);
			this.txDepNo10.MaxLength = 3;
			this.txDepNo10.Name = "txDepNo10";
			this.txDepNo10.Size = new System.Drawing.Size(40, 22);
			this.txDepNo10.TabIndex = 13;
			this.txDepNo10.Text = "";
			//
			//cboDepNo10
			//
			this.cboDepNo10.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboDepNo10.ItemHeight = 15;
			this.cboDepNo10.Location = new System.Drawing.Point(403, 75);
			this.cboDepNo10.Name = "cboDepNo10";
			this.cboDepNo10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboDepNo10.Size = new System.Drawing.Size(20, 23);
			this.cboDepNo10.TabIndex = 258;
			this.cboDepNo10.TabStop = false;
			//
			//Label14
			//
			this.Label14.Location = new System.Drawing.Point(332, 80);
			this.Label14.Name = "Label14";
			this.Label14.Size = new System.Drawing.Size(64, 23);
			this.Label14.TabIndex = 257;
			this.Label14.Text = "部門";
			//
			//Label13
			//
			this.Label13.Location = new System.Drawing.Point(173, 136);
			this.Label13.Name = "Label13";
			this.Label13.Size = new System.Drawing.Size(152, 23);
			this.Label13.TabIndex = 255;
			//
			//Label12
			//
			this.Label12.Location = new System.Drawing.Point(173, 108);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(152, 23);
			this.Label12.TabIndex = 254;
			//
			//Label11
			//
			this.Label11.Location = new System.Drawing.Point(173, 80);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(152, 23);
			this.Label11.TabIndex = 253;
			//
			//txItemID30
			//
			this.txItemID30.Location = new System.Drawing.Point(81, 133);
			this.txItemID30.MaxLength = 8;
			this.txItemID30.Name = "txItemID30";
			this.txItemID30.Size = new System.Drawing.Size(68, 22);
			this.txItemID30.TabIndex = 16;
			this.txItemID30.Text = "";
			//
			//cboItemID30
			//
			this.cboItemID30.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboItemID30.ItemHeight = 15;
			this.cboItemID30.Location = new System.Drawing.Point(149, 133);
			this.cboItemID30.Name = "cboItemID30";
			this.cboItemID30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboItemID30.Size = new System.Drawing.Size(20, 23);
			this.cboItemID30.TabIndex = 252;
			this.cboItemID30.TabStop = false;
			//
			//txItemID20
			//
			this.txItemID20.Location = new System.Drawing.Point(81, 104);
			this.txItemID20.MaxLength = 8;
			this.txItemID20.Name = "txItemID20";
			this.txItemID20.Size = new System.Drawing.Size(68, 22);
			this.txItemID20.TabIndex = 14;
			this.txItemID20.Text = "";
			//
			//cboItemID20
			//
			this.cboItemID20.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboItemID20.ItemHeight = 15;
			this.cboItemID20.Location = new System.Drawing.Point(149, 104);
			this.cboItemID20.Name = "cboItemID20";
			this.cboItemID20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboItemID20.Size = new System.Drawing.Size(20, 23);
			this.cboItemID20.TabIndex = 250;
			this.cboItemID20.TabStop = false;
			//
			//txItemID10
			//
			this.txItemID10.Location = new System.Drawing.Point(81, 75);
			this.txItemID10.MaxLength = 8;
			this.txItemID10.Name = "txItemID10";
			this.txItemID10.Size = new System.Drawing.Size(68, 22);
			this.txItemID10.TabIndex = 12;
			this.txItemID10.Text = "";
			//
			//cboItemID10
			//
			this.cboItemID10.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboItemID10.ItemHeight = 15;
			this.cboItemID10.Location = new System.Drawing.Point(149, 75);
			this.cboItemID10.Name = "cboItemID10";
			this.cboItemID10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboItemID10.Size = new System.Drawing.Size(20, 23);
			this.cboItemID10.TabIndex = 248;
			this.cboItemID10.TabStop = false;
			//
			//Label10
			//
			this.Label10.Location = new System.Drawing.Point(16, 136);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(112, 23);
			this.Label10.TabIndex = 246;
			this.Label10.Text = "應付帳款";
			//
			//Label8
			//
			this.Label8.Location = new System.Drawing.Point(16, 108);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(120, 23);
			this.Label8.TabIndex = 245;
			this.Label8.Text = "進項稅額";
			//
			//Label7
			//
			this.Label7.Location = new System.Drawing.Point(16, 80);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(112, 23);
			this.Label7.TabIndex = 244;
			this.Label7.Text = "進貨";
			//
			//bnYes0
			//
			this.bnYes0.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.bnYes0.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.bnYes0.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.bnYes0.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.bnYes0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bnYes0.Font = new System.Drawing.Font("新細明體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.bnYes0.Location = new System.Drawing.Point(584, 16);
			this.bnYes0.Name = "bnYes0";
			this.bnYes0.Click += new System.EventHandler(this.bnYes0_Click);
			this.bnYes0.Size = new System.Drawing.Size(80, 26);
			this.bnYes0.TabIndex = 242;
			this.bnYes0.Text = "確定(&Y)";
			//
			//TwVoucherDate0
			//
			this.TwVoucherDate0.Location = new System.Drawing.Point(81, 16);
			this.TwVoucherDate0.Name = "TwVoucherDate0";
			this.TwVoucherDate0.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			this.TwVoucherDate0.Size = new System.Drawing.Size(128, 22);
			this.TwVoucherDate0.TabIndex = 10;
			//
			//txVoucherID0
			//
			this.txVoucherID0.BackColor = System.Drawing.Color.Lavender;
			this.txVoucherID0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txVoucherID0.Location = new System.Drawing.Point(335, 16);
			this.txVoucherID0.Name = "txVoucherID0";
			this.txVoucherID0.DoubleClick += new System.EventHandler(this.txVoucherID_DoubleClick);
			this.txVoucherID0.ReadOnly = true;
			this.txVoucherID0.Size = new System.Drawing.Size(120, 22);
			this.txVoucherID0.TabIndex = 209;
			this.txVoucherID0.Text = "";
			//
			//txNotes0
			//
			this.txNotes0.Font = new System.Drawing.Font("新細明體", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.txNotes0.Location = new System.Drawing.Point(81, 45);
			this.txNotes0.MaxLength = 50;
			this.txNotes0.Name = "txNotes0";
			this.txNotes0.Size = new System.Drawing.Size(431, 23);
			this.txNotes0.TabIndex = 11;
			this.txNotes0.Text = "";
			//
			//Label9
			//
			this.Label9.BackColor = System.Drawing.Color.Transparent;
			this.Label9.Font = new System.Drawing.Font("新細明體", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.Label9.Location = new System.Drawing.Point(16, 52);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(63, 23);
			this.Label9.TabIndex = 208;
			this.Label9.Text = "備        註";
			//
			//Label4
			//
			this.Label4.Location = new System.Drawing.Point(263, 24);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(64, 23);
			this.Label4.TabIndex = 207;
			this.Label4.Text = "傳票編號";
			//
			//Label6
			//
			this.Label6.Location = new System.Drawing.Point(16, 24);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(63, 23);
			this.Label6.TabIndex = 205;
			this.Label6.Text = "傳票日期";
			//
			//GroupBox1
			//
			this.GroupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.GroupBox1.Controls.Add(this.butSupp0);
			this.GroupBox1.Controls.Add(this.butCust0);
			this.GroupBox1.Controls.Add(this.butTest0);
			this.GroupBox1.Controls.Add(this.Label2);
			this.GroupBox1.Controls.Add(this.TwEndDate0);
			this.GroupBox1.Controls.Add(this.TwBegDate0);
			this.GroupBox1.Controls.Add(this.Label46);
			this.GroupBox1.Controls.Add(this.cboType0);
			this.GroupBox1.Controls.Add(this.Label5);
			this.GroupBox1.Controls.Add(this.txEndID0);
			this.GroupBox1.Controls.Add(this.txBegID0);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.Controls.Add(this.lblDate);
			this.GroupBox1.Controls.Add(this.txID0);
			this.GroupBox1.Controls.Add(this.Label17);
			this.GroupBox1.Controls.Add(this.cboID0);
			this.GroupBox1.Controls.Add(this.Label3);
			this.GroupBox1.Controls.Add(this.bnPrint0);
			this.GroupBox1.Controls.Add(this.bnQuery0);
			this.GroupBox1.Location = new System.Drawing.Point(6, 7);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(778, 145);
			this.GroupBox1.TabIndex = 0;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "搜尋條件";
			//
			//butSupp0
			//
			this.butSupp0.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.butSupp0.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.butSupp0.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.butSupp0.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.butSupp0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.butSupp0.Location = new System.Drawing.Point(632, 59);
			this.butSupp0.Name = "butSupp0";
			this.butSupp0.Click += new System.EventHandler(this.butSupp0_Click);
			this.butSupp0.Size = new System.Drawing.Size(96, 26);
			this.butSupp0.TabIndex = 267;
			this.butSupp0.Text = "匯入廠商資料";
			//
			//butCust0
			//
			this.butCust0.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.butCust0.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.butCust0.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.butCust0.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.butCust0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.butCust0.Location = new System.Drawing.Point(512, 59);
			this.butCust0.Name = "butCust0";
			this.butCust0.Click += new System.EventHandler(this.butCust0_Click);
			this.butCust0.Size = new System.Drawing.Size(96, 26);
			this.butCust0.TabIndex = 266;
			this.butCust0.Text = "匯入客戶資料";
			//
			//butTest0
			//
			this.butTest0.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.butTest0.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.butTest0.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.butTest0.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.butTest0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.butTest0.Location = new System.Drawing.Point(480, 24);
			this.butTest0.Name = "butTest0";
			this.butTest0.Click += new System.EventHandler(this.butTest0_Click);
			this.butTest0.Size = new System.Drawing.Size(80, 26);
			this.butTest0.TabIndex = 260;
			this.butTest0.Text = "設定連線(&C)";
			//
			//Label2
			//
			this.Label2.Location = new System.Drawing.Point(229, 88);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(24, 23);
			this.Label2.TabIndex = 259;
			this.Label2.Text = "～";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//TwEndDate0
			//
			this.TwEndDate0.Location = new System.Drawing.Point(256, 80);
			this.TwEndDate0.Name = "TwEndDate0";
			this.TwEndDate0.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			this.TwEndDate0.Size = new System.Drawing.Size(112, 22);
			this.TwEndDate0.TabIndex = 3;
			//
			//TwBegDate0
			//
			this.TwBegDate0.Location = new System.Drawing.Point(112, 80);
			this.TwBegDate0.Name = "TwBegDate0";
			this.TwBegDate0.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			this.TwBegDate0.Size = new System.Drawing.Size(112, 22);
			this.TwBegDate0.TabIndex = 2;
			//
			//Label46
			//
			this.Label46.Location = new System.Drawing.Point(40, 23);
			this.Label46.Name = "Label46";
			this.Label46.Size = new System.Drawing.Size(64, 23);
			this.Label46.TabIndex = 247;
			this.Label46.Text = "類        別";
			//
			//cboType0
			//
			this.cboType0.Items.AddRange(new object[]{"進貨", "進貨退出/折讓", "銷貨", "銷貨退回/折讓"});
			this.cboType0.Location = new System.Drawing.Point(112, 16);
			this.cboType0.Name = "cboType0";
			this.cboType0.SelectedIndexChanged += new System.EventHandler(this.cboType0_SelectedIndexChanged);
			this.cboType0.Size = new System.Drawing.Size(112, 20);
			this.cboType0.TabIndex = 0;
			//
			//Label5
			//
			this.Label5.Location = new System.Drawing.Point(229, 118);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(24, 23);
			this.Label5.TabIndex = 238;
			this.Label5.Text = "～";
			this.Label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//txEndID0
			//
			this.txEndID0.Location = new System.Drawing.Point(256, 111);
			this.txEndID0.MaxLength = 12;
			this.txEndID0.Name = "txEndID0";
			this.txEndID0.Size = new System.Drawing.Size(112, 22);
			this.txEndID0.TabIndex = 5;
			this.txEndID0.Text = "";
			//
			//txBegID0
			//
			this.txBegID0.Location = new System.Drawing.Point(112, 111);
			this.txBegID0.MaxLength = 12;
			this.txBegID0.Name = "txBegID0";
			this.txBegID0.Size = new System.Drawing.Size(112, 22);
			this.txBegID0.TabIndex = 4;
			this.txBegID0.Text = "";
			//
			//Label1
			//
			this.Label1.Location = new System.Drawing.Point(40, 118);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(64, 23);
			this.Label1.TabIndex = 237;
			this.Label1.Text = "單號區間";
			//
			//lblDate
			//
			this.lblDate.Location = new System.Drawing.Point(40, 85);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(64, 24);
			this.lblDate.TabIndex = 112;
			this.lblDate.Text = "日期區間";
			//
			//txID0
			//
			this.txID0.Location = new System.Drawing.Point(112, 46);
			this.txID0.MaxLength = 8;
			this.txID0.Name = "txID0";
			this.txID0.Validating += new System.ComponentModel.CancelEventHandler(this.txID0_Validating);
			this.txID0.Size = new System.Drawing.Size(94, 22);
			this.txID0.TabIndex = 1;
			this.txID0.Text = "";
			//
			//Label17
			//
			this.Label17.Location = new System.Drawing.Point(240, 48);
			this.Label17.Name = "Label17";
			this.Label17.Size = new System.Drawing.Size(128, 23);
			this.Label17.TabIndex = 110;
			//
			//cboID0
			//
			this.cboID0.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboID0.ItemHeight = 15;
			this.cboID0.Location = new System.Drawing.Point(208, 46);
			this.cboID0.Name = "cboID0";
			this.cboID0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboID0.Size = new System.Drawing.Size(20, 23);
			this.cboID0.TabIndex = 109;
			this.cboID0.TabStop = false;
			//
			//Label3
			//
			this.Label3.Location = new System.Drawing.Point(40, 53);
			this.Label3.Name = "Label3";
			this.Label3.TabIndex = 108;
			this.Label3.Text = "廠商代碼";
			//
			//bnPrint0
			//
			this.bnPrint0.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.bnPrint0.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.bnPrint0.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.bnPrint0.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.bnPrint0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bnPrint0.Font = new System.Drawing.Font("新細明體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.bnPrint0.Location = new System.Drawing.Point(664, 24);
			this.bnPrint0.Name = "bnPrint0";
			this.bnPrint0.Click += new System.EventHandler(this.bnPrint0_Click);
			this.bnPrint0.Size = new System.Drawing.Size(80, 26);
			this.bnPrint0.TabIndex = 7;
			this.bnPrint0.Text = "列印(&P)";
			//
			//bnQuery0
			//
			this.bnQuery0.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.bnQuery0.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.bnQuery0.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.bnQuery0.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.bnQuery0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bnQuery0.Font = new System.Drawing.Font("新細明體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.bnQuery0.Location = new System.Drawing.Point(572, 24);
			this.bnQuery0.Name = "bnQuery0";
			this.bnQuery0.Click += new System.EventHandler(this.bnQuery0_Click);
			this.bnQuery0.Size = new System.Drawing.Size(80, 26);
			this.bnQuery0.TabIndex = 6;
			this.bnQuery0.Text = "搜尋(&Q)";
			//
			//UltraTabPageControl3
			//
			this.UltraTabPageControl3.AutoScroll = true;
			this.UltraTabPageControl3.Controls.Add(this.Label26);
			this.UltraTabPageControl3.Controls.Add(this.bnAll1);
			this.UltraTabPageControl3.Controls.Add(this.bnAllNo1);
			this.UltraTabPageControl3.Controls.Add(this.GroupBox4);
			this.UltraTabPageControl3.Controls.Add(this.DataGrid1);
			this.UltraTabPageControl3.Controls.Add(this.GroupBox3);
			this.UltraTabPageControl3.Location = new System.Drawing.Point(2, 21);
			this.UltraTabPageControl3.Name = "UltraTabPageControl3";
			this.UltraTabPageControl3.Size = new System.Drawing.Size(788, 590);
			//
			//Label26
			//
			this.Label26.Location = new System.Drawing.Point(8, 313);
			this.Label26.Name = "Label26";
			this.Label26.Size = new System.Drawing.Size(672, 23);
			this.Label26.TabIndex = 30;
			this.Label26.Text = "※注意：應收付資料一旦切轉為傳票資料，即不可再被重覆切轉。";
			this.Label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//bnAll1
			//
			this.bnAll1.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.bnAll1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.bnAll1.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.bnAll1.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.bnAll1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bnAll1.Font = new System.Drawing.Font("新細明體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.bnAll1.Location = new System.Drawing.Point(500, 156);
			this.bnAll1.Name = "bnAll1";
			this.bnAll1.Size = new System.Drawing.Size(80, 26);
			this.bnAll1.TabIndex = 28;
			this.bnAll1.Text = "全選(&S)";
			//
			//bnAllNo1
			//
			this.bnAllNo1.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.bnAllNo1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.bnAllNo1.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.bnAllNo1.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.bnAllNo1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bnAllNo1.Font = new System.Drawing.Font("新細明體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.bnAllNo1.Location = new System.Drawing.Point(596, 156);
			this.bnAllNo1.Name = "bnAllNo1";
			this.bnAllNo1.Size = new System.Drawing.Size(96, 26);
			this.bnAllNo1.TabIndex = 29;
			this.bnAllNo1.Text = "全部不選(&D)";
			//
			//GroupBox4
			//
			this.GroupBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.GroupBox4.Controls.Add(this.butSupp1);
			this.GroupBox4.Controls.Add(this.butCust1);
			this.GroupBox4.Controls.Add(this.butTest1);
			this.GroupBox4.Controls.Add(this.Label18);
			this.GroupBox4.Controls.Add(this.TwEndDate1);
			this.GroupBox4.Controls.Add(this.TwBegDate1);
			this.GroupBox4.Controls.Add(this.Label40);
			this.GroupBox4.Controls.Add(this.cboType1);
			this.GroupBox4.Controls.Add(this.Label42);
			this.GroupBox4.Controls.Add(this.txEndID1);
			this.GroupBox4.Controls.Add(this.txBegID1);
			this.GroupBox4.Controls.Add(this.Label43);
			this.GroupBox4.Controls.Add(this.Label44);
			this.GroupBox4.Controls.Add(this.txID1);
			this.GroupBox4.Controls.Add(this.Label45);
			this.GroupBox4.Controls.Add(this.cboID1);
			this.GroupBox4.Controls.Add(this.Label47);
			this.GroupBox4.Controls.Add(this.bnPrint1);
			this.GroupBox4.Controls.Add(this.bnQuery1);
			this.GroupBox4.Location = new System.Drawing.Point(6, 7);
			this.GroupBox4.Name = "GroupBox4";
			this.GroupBox4.Size = new System.Drawing.Size(778, 145);
			this.GroupBox4.TabIndex = 7;
			this.GroupBox4.TabStop = false;
			this.GroupBox4.Text = "搜尋條件";
			//
			//butSupp1
			//
			this.butSupp1.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.butSupp1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.butSupp1.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.butSupp1.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.butSupp1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.butSupp1.Location = new System.Drawing.Point(632, 59);
			this.butSupp1.Name = "butSupp1";
			this.butSupp1.Click += new System.EventHandler(this.butSupp0_Click);
			this.butSupp1.Size = new System.Drawing.Size(96, 26);
			this.butSupp1.TabIndex = 265;
			this.butSupp1.Text = "匯入廠商資料";
			//
			//butCust1
			//
			this.butCust1.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.butCust1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.butCust1.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.butCust1.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.butCust1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.butCust1.Location = new System.Drawing.Point(512, 59);
			this.butCust1.Name = "butCust1";
			this.butCust1.Click += new System.EventHandler(this.butCust0_Click);
			this.butCust1.Size = new System.Drawing.Size(96, 26);
			this.butCust1.TabIndex = 264;
			this.butCust1.Text = "匯入客戶資料";
			//
			//butTest1
			//
			this.butTest1.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.butTest1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.butTest1.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.butTest1.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.butTest1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.butTest1.Location = new System.Drawing.Point(480, 24);
			this.butTest1.Name = "butTest1";
			this.butTest1.Click += new System.EventHandler(this.butTest0_Click);
			this.butTest1.Size = new System.Drawing.Size(80, 26);
			this.butTest1.TabIndex = 263;
			this.butTest1.Text = "設定連線(&C)";
			//
			//Label18
			//
			this.Label18.Location = new System.Drawing.Point(229, 88);
			this.Label18.Name = "Label18";
			this.Label18.Size = new System.Drawing.Size(24, 23);
			this.Label18.TabIndex = 262;
			this.Label18.Text = "～";
			this.Label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//TwEndDate1
			//
			this.TwEndDate1.Location = new System.Drawing.Point(256, 80);
			this.TwEndDate1.Name = "TwEndDate1";
			this.TwEndDate1.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			this.TwEndDate1.Size = new System.Drawing.Size(112, 22);
			this.TwEndDate1.TabIndex = 23;
			//
			//TwBegDate1
			//
			this.TwBegDate1.Location = new System.Drawing.Point(112, 80);
			this.TwBegDate1.Name = "TwBegDate1";
			this.TwBegDate1.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			this.TwBegDate1.Size = new System.Drawing.Size(112, 22);
			this.TwBegDate1.TabIndex = 22;
			//
			//Label40
			//
			this.Label40.Location = new System.Drawing.Point(40, 23);
			this.Label40.Name = "Label40";
			this.Label40.Size = new System.Drawing.Size(72, 23);
			this.Label40.TabIndex = 247;
			this.Label40.Text = "類        別";
			//
			//cboType1
			//
			this.cboType1.Items.AddRange(new object[]{"應付", "應收"});
			this.cboType1.Location = new System.Drawing.Point(112, 16);
			this.cboType1.Name = "cboType1";
			this.cboType1.Size = new System.Drawing.Size(112, 20);
			this.cboType1.TabIndex = 20;
			//
			//Label42
			//
			this.Label42.Location = new System.Drawing.Point(229, 118);
			this.Label42.Name = "Label42";
			this.Label42.Size = new System.Drawing.Size(24, 23);
			this.Label42.TabIndex = 238;
			this.Label42.Text = "～";
			this.Label42.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//txEndID1
			//
			this.txEndID1.Location = new System.Drawing.Point(256, 111);
			this.txEndID1.MaxLength = 12;
			this.txEndID1.Name = "txEndID1";
			this.txEndID1.Size = new System.Drawing.Size(112, 22);
			this.txEndID1.TabIndex = 25;
			this.txEndID1.Text = "";
			//
			//txBegID1
			//
			this.txBegID1.Location = new System.Drawing.Point(112, 111);
			this.txBegID1.MaxLength = 12;
			this.txBegID1.Name = "txBegID1";
			this.txBegID1.Size = new System.Drawing.Size(112, 22);
			this.txBegID1.TabIndex = 24;
			this.txBegID1.Text = "";
			//
			//Label43
			//
			this.Label43.Location = new System.Drawing.Point(40, 118);
			this.Label43.Name = "Label43";
			this.Label43.Size = new System.Drawing.Size(64, 23);
			this.Label43.TabIndex = 237;
			this.Label43.Text = "單號區間";
			//
			//Label44
			//
			this.Label44.Location = new System.Drawing.Point(40, 85);
			this.Label44.Name = "Label44";
			this.Label44.Size = new System.Drawing.Size(64, 24);
			this.Label44.TabIndex = 112;
			this.Label44.Text = "日期區間";
			//
			//txID1
			//
			this.txID1.Location = new System.Drawing.Point(112, 46);
			this.txID1.MaxLength = 8;
			this.txID1.Name = "txID1";
			this.txID1.Size = new System.Drawing.Size(94, 22);
			this.txID1.TabIndex = 21;
			this.txID1.Text = "";
			//
			//Label45
			//
			this.Label45.Location = new System.Drawing.Point(240, 48);
			this.Label45.Name = "Label45";
			this.Label45.Size = new System.Drawing.Size(128, 23);
			this.Label45.TabIndex = 110;
			//
			//cboID1
			//
			this.cboID1.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboID1.ItemHeight = 15;
			this.cboID1.Location = new System.Drawing.Point(208, 46);
			this.cboID1.Name = "cboID1";
			this.cboID1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboID1.Size = new System.Drawing.Size(20, 23);
			this.cboID1.TabIndex = 109;
			this.cboID1.TabStop = false;
			//
			//Label47
			//
			this.Label47.Location = new System.Drawing.Point(40, 53);
			this.Label47.Name = "Label47";
			this.Label47.TabIndex = 108;
			this.Label47.Text = "廠商代碼";
			//
			//bnPrint1
			//
			this.bnPrint1.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.bnPrint1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.bnPrint1.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.bnPrint1.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.bnPrint1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bnPrint1.Font = new System.Drawing.Font("新細明體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.bnPrint1.Location = new System.Drawing.Point(664, 24);
			this.bnPrint1.Name = "bnPrint1";
			this.bnPrint1.Click += new System.EventHandler(this.bnPrint0_Click);
			this.bnPrint1.Size = new System.Drawing.Size(80, 26);
			this.bnPrint1.TabIndex = 27;
			this.bnPrint1.Text = "列印(&P)";
			//
			//bnQuery1
			//
			this.bnQuery1.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.bnQuery1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.bnQuery1.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.bnQuery1.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.bnQuery1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bnQuery1.Font = new System.Drawing.Font("新細明體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.bnQuery1.Location = new System.Drawing.Point(572, 24);
			this.bnQuery1.Name = "bnQuery1";
			this.bnQuery1.Click += new System.EventHandler(this.bnQuery0_Click);
			this.bnQuery1.Size = new System.Drawing.Size(80, 26);
			this.bnQuery1.TabIndex = 26;
			this.bnQuery1.Text = "搜尋(&Q)";
			//
			//DataGrid1
			//
			this.DataGrid1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.DataGrid1.CaptionText = "明細資料";
			this.DataGrid1.DataMember = "";
			this.DataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.DataGrid1.Location = new System.Drawing.Point(6, 160);
			this.DataGrid1.Name = "DataGrid1";
			this.DataGrid1.Click += new System.EventHandler(this.DataGrid1_Click);
			this.DataGrid1.Size = new System.Drawing.Size(778, 144);
			this.DataGrid1.TabIndex = 6;
			this.DataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[]{this.DataGridTableStyle2});
			//
			//DataGridTableStyle2
			//
			this.DataGridTableStyle2.DataGrid = this.DataGrid1;
			this.DataGridTableStyle2.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[]{this.DataGridTextBoxColumn6, this.DataGridTextBoxColumn7, this.DataGridTextBoxColumn8, this.DataGridTextBoxColumn9, this.DataGridTextBoxColumn10, this.DataGridTextBoxColumn11, this.DataGridTextBoxColumn12, this.DataGridTextBoxColumn13});
			this.DataGridTableStyle2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.DataGridTableStyle2.MappingName = "MasterAcc";
			//
			//DataGridTextBoxColumn6
			//
			this.DataGridTextBoxColumn6.Format = "yyyy/MM/dd";
			this.DataGridTextBoxColumn6.FormatInfo = null;
			this.DataGridTextBoxColumn6.HeaderText = "日期";
			this.DataGridTextBoxColumn6.MappingName = "xDate";
			this.DataGridTextBoxColumn6.Width = 75;
			//
			//DataGridTextBoxColumn7
			//
			this.DataGridTextBoxColumn7.Format = "";
			this.DataGridTextBoxColumn7.FormatInfo = null;
			this.DataGridTextBoxColumn7.HeaderText = "單號";
			this.DataGridTextBoxColumn7.MappingName = "ID";
			this.DataGridTextBoxColumn7.Width = 75;
			//
			//DataGridTextBoxColumn8
			//
			this.DataGridTextBoxColumn8.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.DataGridTextBoxColumn8.Format = "";
			this.DataGridTextBoxColumn8.FormatInfo = null;
			this.DataGridTextBoxColumn8.HeaderText = "現金";
			this.DataGridTextBoxColumn8.MappingName = "Cash";
			this.DataGridTextBoxColumn8.Width = 75;
			//
			//DataGridTextBoxColumn9
			//
			this.DataGridTextBoxColumn9.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.DataGridTextBoxColumn9.Format = "";
			this.DataGridTextBoxColumn9.FormatInfo = null;
			this.DataGridTextBoxColumn9.HeaderText = "支票";
			this.DataGridTextBoxColumn9.MappingName = "aCheck";
			this.DataGridTextBoxColumn9.Width = 75;
			//
			//DataGridTextBoxColumn10
			//
			this.DataGridTextBoxColumn10.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.DataGridTextBoxColumn10.Format = "";
			this.DataGridTextBoxColumn10.FormatInfo = null;
			this.DataGridTextBoxColumn10.HeaderText = "折讓";
			this.DataGridTextBoxColumn10.MappingName = "Discount";
			this.DataGridTextBoxColumn10.Width = 75;
			//
			//DataGridTextBoxColumn11
			//
			this.DataGridTextBoxColumn11.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.DataGridTextBoxColumn11.Format = "";
			this.DataGridTextBoxColumn11.FormatInfo = null;
			this.DataGridTextBoxColumn11.HeaderText = "費用";
			this.DataGridTextBoxColumn11.MappingName = "Remittance";
			this.DataGridTextBoxColumn11.Width = 75;
			//
			//DataGridTextBoxColumn12
			//
			this.DataGridTextBoxColumn12.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.DataGridTextBoxColumn12.Format = "";
			this.DataGridTextBoxColumn12.FormatInfo = null;
			this.DataGridTextBoxColumn12.HeaderText = "預備款";
			this.DataGridTextBoxColumn12.MappingName = "Prepaid";
			this.DataGridTextBoxColumn12.Width = 75;
			//
			//DataGridTextBoxColumn13
			//
			this.DataGridTextBoxColumn13.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.DataGridTextBoxColumn13.Format = "";
			this.DataGridTextBoxColumn13.FormatInfo = null;
			this.DataGridTextBoxColumn13.HeaderText = "總額";
			this.DataGridTextBoxColumn13.MappingName = "Total";
			this.DataGridTextBoxColumn13.Width = 75;
			//
			//GroupBox3
			//
			this.GroupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.GroupBox3.Controls.Add(this.lblDAMT91);
			this.GroupBox3.Controls.Add(this.lblDAMT81);
			this.GroupBox3.Controls.Add(this.lblDAMT71);
			this.GroupBox3.Controls.Add(this.lblDAMT61);
			this.GroupBox3.Controls.Add(this.lblDAMT51);
			this.GroupBox3.Controls.Add(this.lblDAMT41);
			this.GroupBox3.Controls.Add(this.Label63);
			this.GroupBox3.Controls.Add(this.Label64);
			this.GroupBox3.Controls.Add(this.bnVou1);
			this.GroupBox3.Controls.Add(this.TwVoucherDate1);
			this.GroupBox3.Controls.Add(this.Label48);
			this.GroupBox3.Controls.Add(this.Label49);
			this.GroupBox3.Controls.Add(this.Label50);
			this.GroupBox3.Controls.Add(this.lblDAMT90);
			this.GroupBox3.Controls.Add(this.lblDAMT80);
			this.GroupBox3.Controls.Add(this.lblDAMT70);
			this.GroupBox3.Controls.Add(this.txDepNo61);
			this.GroupBox3.Controls.Add(this.cboDepNo61);
			this.GroupBox3.Controls.Add(this.Label54);
			this.GroupBox3.Controls.Add(this.txDepNo51);
			this.GroupBox3.Controls.Add(this.cboDepNo51);
			this.GroupBox3.Controls.Add(this.Label55);
			this.GroupBox3.Controls.Add(this.txDepNo41);
			this.GroupBox3.Controls.Add(this.cboDepNo41);
			this.GroupBox3.Controls.Add(this.Label56);
			this.GroupBox3.Controls.Add(this.Label57);
			this.GroupBox3.Controls.Add(this.Label58);
			this.GroupBox3.Controls.Add(this.Label59);
			this.GroupBox3.Controls.Add(this.txItemID61);
			this.GroupBox3.Controls.Add(this.cboItemID61);
			this.GroupBox3.Controls.Add(this.txItemID51);
			this.GroupBox3.Controls.Add(this.cboItemID51);
			this.GroupBox3.Controls.Add(this.txItemID41);
			this.GroupBox3.Controls.Add(this.cboItemID41);
			this.GroupBox3.Controls.Add(this.Label60);
			this.GroupBox3.Controls.Add(this.Label61);
			this.GroupBox3.Controls.Add(this.Label62);
			this.GroupBox3.Controls.Add(this.Label22);
			this.GroupBox3.Controls.Add(this.Label23);
			this.GroupBox3.Controls.Add(this.Label24);
			this.GroupBox3.Controls.Add(this.lblDAMT60);
			this.GroupBox3.Controls.Add(this.lblDAMT50);
			this.GroupBox3.Controls.Add(this.lblDAMT40);
			this.GroupBox3.Controls.Add(this.txDepNo31);
			this.GroupBox3.Controls.Add(this.cboDepNo31);
			this.GroupBox3.Controls.Add(this.Label28);
			this.GroupBox3.Controls.Add(this.txDepNo21);
			this.GroupBox3.Controls.Add(this.cboDepNo21);
			this.GroupBox3.Controls.Add(this.Label29);
			this.GroupBox3.Controls.Add(this.txDepNo11);
			this.GroupBox3.Controls.Add(this.cboDepNo11);
			this.GroupBox3.Controls.Add(this.Label30);
			this.GroupBox3.Controls.Add(this.Label31);
			this.GroupBox3.Controls.Add(this.Label32);
			this.GroupBox3.Controls.Add(this.Label33);
			this.GroupBox3.Controls.Add(this.txItemID31);
			this.GroupBox3.Controls.Add(this.cboItemID31);
			this.GroupBox3.Controls.Add(this.txItemID21);
			this.GroupBox3.Controls.Add(this.cboItemID21);
			this.GroupBox3.Controls.Add(this.txItemID11);
			this.GroupBox3.Controls.Add(this.cboItemID11);
			this.GroupBox3.Controls.Add(this.Label34);
			this.GroupBox3.Controls.Add(this.Label35);
			this.GroupBox3.Controls.Add(this.Label36);
			this.GroupBox3.Controls.Add(this.bnYes1);
			this.GroupBox3.Controls.Add(this.txVoucherID1);
			this.GroupBox3.Controls.Add(this.txNotes1);
			this.GroupBox3.Controls.Add(this.Label37);
			this.GroupBox3.Controls.Add(this.Label38);
			this.GroupBox3.Controls.Add(this.Label39);
			this.GroupBox3.Location = new System.Drawing.Point(6, 337);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(778, 248);
			this.GroupBox3.TabIndex = 5;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "傳票資料";
			//
			//lblDAMT91
			//
			this.lblDAMT91.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT91.Location = new System.Drawing.Point(624, 213);
			this.lblDAMT91.Name = "lblDAMT91";
			this.lblDAMT91.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT91.TabIndex = 306;
			this.lblDAMT91.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblDAMT81
			//
			this.lblDAMT81.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT81.Location = new System.Drawing.Point(624, 185);
			this.lblDAMT81.Name = "lblDAMT81";
			this.lblDAMT81.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT81.TabIndex = 305;
			this.lblDAMT81.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblDAMT71
			//
			this.lblDAMT71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT71.Location = new System.Drawing.Point(624, 157);
			this.lblDAMT71.Name = "lblDAMT71";
			this.lblDAMT71.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT71.TabIndex = 304;
			this.lblDAMT71.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblDAMT61
			//
			this.lblDAMT61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT61.Location = new System.Drawing.Point(624, 129);
			this.lblDAMT61.Name = "lblDAMT61";
			this.lblDAMT61.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT61.TabIndex = 303;
			this.lblDAMT61.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblDAMT51
			//
			this.lblDAMT51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT51.Location = new System.Drawing.Point(624, 101);
			this.lblDAMT51.Name = "lblDAMT51";
			this.lblDAMT51.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT51.TabIndex = 302;
			this.lblDAMT51.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblDAMT41
			//
			this.lblDAMT41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT41.Location = new System.Drawing.Point(624, 73);
			this.lblDAMT41.Name = "lblDAMT41";
			this.lblDAMT41.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT41.TabIndex = 301;
			this.lblDAMT41.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//Label63
			//
			this.Label63.Location = new System.Drawing.Point(673, 51);
			this.Label63.Name = "Label63";
			this.Label63.Size = new System.Drawing.Size(56, 23);
			this.Label63.TabIndex = 300;
			this.Label63.Text = "貸方金額";
			//
			//Label64
			//
			this.Label64.Location = new System.Drawing.Point(557, 50);
			this.Label64.Name = "Label64";
			this.Label64.Size = new System.Drawing.Size(56, 23);
			this.Label64.TabIndex = 299;
			this.Label64.Text = "借方金額";
			//
			//bnVou1
			//
			this.bnVou1.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.bnVou1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.bnVou1.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.bnVou1.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.bnVou1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bnVou1.Font = new System.Drawing.Font("新細明體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.bnVou1.Location = new System.Drawing.Point(672, 16);
			this.bnVou1.Name = "bnVou1";
			this.bnVou1.Click += new System.EventHandler(this.bnVou1_Click);
			this.bnVou1.Size = new System.Drawing.Size(80, 26);
			this.bnVou1.TabIndex = 298;
			this.bnVou1.Text = "傳票列印(&V)";
			//
			//TwVoucherDate1
			//
			this.TwVoucherDate1.Location = new System.Drawing.Point(81, 16);
			this.TwVoucherDate1.Name = "TwVoucherDate1";
			this.TwVoucherDate1.ShowMode = iFreelancerWinTools.TWDateTimePicker.enumShowMode.Date;
			this.TwVoucherDate1.Size = new System.Drawing.Size(128, 22);
			this.TwVoucherDate1.TabIndex = 30;
			//
			//Label48
			//
			this.Label48.Location = new System.Drawing.Point(426, 220);
			this.Label48.Name = "Label48";
			this.Label48.Size = new System.Drawing.Size(72, 23);
			this.Label48.TabIndex = 297;
			//
			//Label49
			//
			this.Label49.Location = new System.Drawing.Point(426, 192);
			this.Label49.Name = "Label49";
			this.Label49.Size = new System.Drawing.Size(72, 23);
			this.Label49.TabIndex = 296;
			//
			//Label50
			//
			this.Label50.Location = new System.Drawing.Point(426, 164);
			this.Label50.Name = "Label50";
			this.Label50.Size = new System.Drawing.Size(72, 23);
			this.Label50.TabIndex = 295;
			//
			//lblDAMT90
			//
			this.lblDAMT90.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT90.Location = new System.Drawing.Point(508, 213);
			this.lblDAMT90.Name = "lblDAMT90";
			this.lblDAMT90.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT90.TabIndex = 294;
			this.lblDAMT90.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblDAMT80
			//
			this.lblDAMT80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT80.Location = new System.Drawing.Point(508, 185);
			this.lblDAMT80.Name = "lblDAMT80";
			this.lblDAMT80.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT80.TabIndex = 293;
			this.lblDAMT80.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblDAMT70
			//
			this.lblDAMT70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT70.Location = new System.Drawing.Point(508, 157);
			this.lblDAMT70.Name = "lblDAMT70";
			this.lblDAMT70.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT70.TabIndex = 292;
			this.lblDAMT70.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//txDepNo61
			//
			this.txDepNo61.Location = new System.Drawing.Point(362, 213);
			this.txDepNo61.MaxLength = 3;
			this.txDepNo61.Name = "txDepNo61";
			this.txDepNo61.Size = new System.Drawing.Size(40, 22);
			this.txDepNo61.TabIndex = 43;
			this.txDepNo61.Text = "";
			//
			//cboDepNo61
			//
			this.cboDepNo61.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboDepNo61.ItemHeight = 15;
			this.cboDepNo61.Location = new System.Drawing.Point(402, 213);
			this.cboDepNo61.Name = "cboDepNo61";
			this.cboDepNo61.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboDepNo61.Size = new System.Drawing.Size(20, 23);
			this.cboDepNo61.TabIndex = 291;
			this.cboDepNo61.TabStop = false;
			//
			//Label54
			//
			this.Label54.Location = new System.Drawing.Point(331, 220);
			this.Label54.Name = "Label54";
			this.Label54.Size = new System.Drawing.Size(64, 23);
			this.Label54.TabIndex = 290;
			this.Label54.Text = "部門";
			//
			//txDepNo51
			//
			this.txDepNo51.Location = new System.Drawing.Point(362, 185);
			this.txDepNo51.MaxLength = 3;
			this.txDepNo51.Name = "txDepNo51";
			this.txDepNo51.Size = new System.Drawing.Size(40, 22);
			this.txDepNo51.TabIndex = 41;
			this.txDepNo51.Text = "";
			//
			//cboDepNo51
			//
			this.cboDepNo51.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboDepNo51.ItemHeight = 15;
			this.cboDepNo51.Location = new System.Drawing.Point(402, 185);
			this.cboDepNo51.Name = "cboDepNo51";
			this.cboDepNo51.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboDepNo51.Size = new System.Drawing.Size(20, 23);
			this.cboDepNo51.TabIndex = 288;
			this.cboDepNo51.TabStop = false;
			//
			//Label55
			//
			this.Label55.Location = new System.Drawing.Point(331, 192);
			this.Label55.Name = "Label55";
			this.Label55.Size = new System.Drawing.Size(64, 23);
			this.Label55.TabIndex = 287;
			this.Label55.Text = "部門";
			//
			//txDepNo41
			//
			this.txDepNo41.Location = new System.Drawing.Point(362, 157);
			this.txDepNo41.MaxLength = 3;
			this.txDepNo41.Name = "txDepNo41";
			this.txDepNo41.Size = new System.Drawing.Size(40, 22);
			this.txDepNo41.TabIndex = 39;
			this.txDepNo41.Text = "";
			//
			//cboDepNo41
			//
			this.cboDepNo41.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboDepNo41.ItemHeight = 15;
			this.cboDepNo41.Location = new System.Drawing.Point(402, 157);
			this.cboDepNo41.Name = "cboDepNo41";
			this.cboDepNo41.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboDepNo41.Size = new System.Drawing.Size(20, 23);
			this.cboDepNo41.TabIndex = 285;
			this.cboDepNo41.TabStop = false;
			//
			//Label56
			//
			this.Label56.Location = new System.Drawing.Point(331, 164);
			this.Label56.Name = "Label56";
			this.Label56.Size = new System.Drawing.Size(64, 23);
			this.Label56.TabIndex = 284;
			this.Label56.Text = "部門";
			//
			//Label57
			//
			this.Label57.Location = new System.Drawing.Point(172, 220);
			this.Label57.Name = "Label57";
			this.Label57.Size = new System.Drawing.Size(152, 23);
			this.Label57.TabIndex = 282;
			//
			//Label58
			//
			this.Label58.Location = new System.Drawing.Point(172, 192);
			this.Label58.Name = "Label58";
			this.Label58.Size = new System.Drawing.Size(152, 23);
			this.Label58.TabIndex = 281;
			//
			//Label59
			//
			this.Label59.Location = new System.Drawing.Point(172, 164);
			this.Label59.Name = "Label59";
			this.Label59.Size = new System.Drawing.Size(152, 23);
			this.Label59.TabIndex = 280;
			//
			//txItemID61
			//
			this.txItemID61.Location = new System.Drawing.Point(81, 213);
			this.txItemID61.MaxLength = 8;
			this.txItemID61.Name = "txItemID61";
			this.txItemID61.Size = new System.Drawing.Size(68, 22);
			this.txItemID61.TabIndex = 42;
			this.txItemID61.Text = "";
			//
			//cboItemID61
			//
			this.cboItemID61.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboItemID61.ItemHeight = 15;
			this.cboItemID61.Location = new System.Drawing.Point(149, 213);
			this.cboItemID61.Name = "cboItemID61";
			this.cboItemID61.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboItemID61.Size = new System.Drawing.Size(20, 23);
			this.cboItemID61.TabIndex = 279;
			this.cboItemID61.TabStop = false;
			//
			//txItemID51
			//
			this.txItemID51.Location = new System.Drawing.Point(81, 185);
			this.txItemID51.MaxLength = 8;
			this.txItemID51.Name = "txItemID51";
			this.txItemID51.Size = new System.Drawing.Size(68, 22);
			this.txItemID51.TabIndex = 40;
			this.txItemID51.Text = "";
			//
			//cboItemID51
			//
			this.cboItemID51.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboItemID51.ItemHeight = 15;
			this.cboItemID51.Location = new System.Drawing.Point(149, 185);
			this.cboItemID51.Name = "cboItemID51";
			this.cboItemID51.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboItemID51.Size = new System.Drawing.Size(20, 23);
			this.cboItemID51.TabIndex = 277;
			this.cboItemID51.TabStop = false;
			//
			//txItemID41
			//
			this.txItemID41.Location = new System.Drawing.Point(81, 157);
			this.txItemID41.MaxLength = 8;
			this.txItemID41.Name = "txItemID41";
			this.txItemID41.Size = new System.Drawing.Size(68, 22);
			this.txItemID41.TabIndex = 38;
			this.txItemID41.Text = "";
			//
			//cboItemID41
			//
			this.cboItemID41.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboItemID41.ItemHeight = 15;
			this.cboItemID41.Location = new System.Drawing.Point(149, 157);
			this.cboItemID41.Name = "cboItemID41";
			this.cboItemID41.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboItemID41.Size = new System.Drawing.Size(20, 23);
			this.cboItemID41.TabIndex = 275;
			this.cboItemID41.TabStop = false;
			//
			//Label60
			//
			this.Label60.Location = new System.Drawing.Point(16, 220);
			this.Label60.Name = "Label60";
			this.Label60.Size = new System.Drawing.Size(112, 23);
			this.Label60.TabIndex = 273;
			this.Label60.Text = "預付貨款";
			//
			//Label61
			//
			this.Label61.Location = new System.Drawing.Point(16, 192);
			this.Label61.Name = "Label61";
			this.Label61.TabIndex = 272;
			this.Label61.Text = "進貨費用";
			//
			//Label62
			//
			this.Label62.Location = new System.Drawing.Point(16, 164);
			this.Label62.Name = "Label62";
			this.Label62.Size = new System.Drawing.Size(112, 23);
			this.Label62.TabIndex = 271;
			this.Label62.Text = "進貨折讓";
			//
			//Label22
			//
			this.Label22.Location = new System.Drawing.Point(426, 136);
			this.Label22.Name = "Label22";
			this.Label22.Size = new System.Drawing.Size(72, 23);
			this.Label22.TabIndex = 270;
			//
			//Label23
			//
			this.Label23.Location = new System.Drawing.Point(426, 108);
			this.Label23.Name = "Label23";
			this.Label23.Size = new System.Drawing.Size(72, 23);
			this.Label23.TabIndex = 269;
			//
			//Label24
			//
			this.Label24.Location = new System.Drawing.Point(426, 80);
			this.Label24.Name = "Label24";
			this.Label24.Size = new System.Drawing.Size(72, 23);
			this.Label24.TabIndex = 268;
			//
			//lblDAMT60
			//
			this.lblDAMT60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT60.Location = new System.Drawing.Point(508, 129);
			this.lblDAMT60.Name = "lblDAMT60";
			this.lblDAMT60.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT60.TabIndex = 267;
			this.lblDAMT60.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblDAMT50
			//
			this.lblDAMT50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT50.Location = new System.Drawing.Point(508, 101);
			this.lblDAMT50.Name = "lblDAMT50";
			this.lblDAMT50.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT50.TabIndex = 266;
			this.lblDAMT50.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblDAMT40
			//
			this.lblDAMT40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDAMT40.Location = new System.Drawing.Point(508, 73);
			this.lblDAMT40.Name = "lblDAMT40";
			this.lblDAMT40.Size = new System.Drawing.Size(112, 23);
			this.lblDAMT40.TabIndex = 265;
			this.lblDAMT40.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//txDepNo31
			//
			this.txDepNo31.Location = new System.Drawing.Point(362, 129);
			this.txDepNo31.MaxLength = 3;
			this.txDepNo31.Name = "txDepNo31";
			this.txDepNo31.Size = new System.Drawing.Size(40, 22);
			this.txDepNo31.TabIndex = 37;
			this.txDepNo31.Text = "";
			//
			//cboDepNo31
			//
			this.cboDepNo31.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboDepNo31.ItemHeight = 15;
			this.cboDepNo31.Location = new System.Drawing.Point(402, 129);
			this.cboDepNo31.Name = "cboDepNo31";
			this.cboDepNo31.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboDepNo31.Size = new System.Drawing.Size(20, 23);
			this.cboDepNo31.TabIndex = 264;
			this.cboDepNo31.TabStop = false;
			//
			//Label28
			//
			this.Label28.Location = new System.Drawing.Point(331, 136);
			this.Label28.Name = "Label28";
			this.Label28.Size = new System.Drawing.Size(64, 23);
			this.Label28.TabIndex = 263;
			this.Label28.Text = "部門";
			//
			//txDepNo21
			//
			this.txDepNo21.Location = new System.Drawing.Point(362, 101);
			this.txDepNo21.MaxLength = 3;
			this.txDepNo21.Name = "txDepNo21";
			this.txDepNo21.Size = new System.Drawing.Size(40, 22);
			this.txDepNo21.TabIndex = 35;
			this.txDepNo21.Text = "";
			//
			//cboDepNo21
			//
			this.cboDepNo21.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboDepNo21.ItemHeight = 15;
			this.cboDepNo21.Location = new System.Drawing.Point(402, 101);
			this.cboDepNo21.Name = "cboDepNo21";
			this.cboDepNo21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboDepNo21.Size = new System.Drawing.Size(20, 23);
			this.cboDepNo21.TabIndex = 261;
			this.cboDepNo21.TabStop = false;
			//
			//Label29
			//
			this.Label29.Location = new System.Drawing.Point(331, 108);
			this.Label29.Name = "Label29";
			this.Label29.Size = new System.Drawing.Size(64, 23);
			this.Label29.TabIndex = 260;
			this.Label29.Text = "部門";
			//
			//txDepNo11
			//
			this.txDepNo11.Location = new System.Drawing.Point(362, 73);
			this.txDepNo11.MaxLength = 3;
			this.txDepNo11.Name = "txDepNo11";
			this.txDepNo11.Size = new System.Drawing.Size(40, 22);
			this.txDepNo11.TabIndex = 33;
			this.txDepNo11.Text = "";
			//
			//cboDepNo11
			//
			this.cboDepNo11.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboDepNo11.ItemHeight = 15;
			this.cboDepNo11.Location = new System.Drawing.Point(402, 73);
			this.cboDepNo11.Name = "cboDepNo11";
			this.cboDepNo11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboDepNo11.Size = new System.Drawing.Size(20, 23);
			this.cboDepNo11.TabIndex = 258;
			this.cboDepNo11.TabStop = false;
			//
			//Label30
			//
			this.Label30.Location = new System.Drawing.Point(331, 80);
			this.Label30.Name = "Label30";
			this.Label30.Size = new System.Drawing.Size(64, 23);
			this.Label30.TabIndex = 257;
			this.Label30.Text = "部門";
			//
			//Label31
			//
			this.Label31.Location = new System.Drawing.Point(172, 136);
			this.Label31.Name = "Label31";
			this.Label31.Size = new System.Drawing.Size(152, 23);
			this.Label31.TabIndex = 255;
			//
			//Label32
			//
			this.Label32.Location = new System.Drawing.Point(172, 108);
			this.Label32.Name = "Label32";
			this.Label32.Size = new System.Drawing.Size(152, 23);
			this.Label32.TabIndex = 254;
			//
			//Label33
			//
			this.Label33.Location = new System.Drawing.Point(172, 80);
			this.Label33.Name = "Label33";
			this.Label33.Size = new System.Drawing.Size(152, 23);
			this.Label33.TabIndex = 253;
			//
			//txItemID31
			//
			this.txItemID31.Location = new System.Drawing.Point(81, 129);
			this.txItemID31.MaxLength = 8;
			this.txItemID31.Name = "txItemID31";
			this.txItemID31.Size = new System.Drawing.Size(68, 22);
			this.txItemID31.TabIndex = 36;
			this.txItemID31.Text = "";
			//
			//cboItemID31
			//
			this.cboItemID31.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboItemID31.ItemHeight = 15;
			this.cboItemID31.Location = new System.Drawing.Point(149, 129);
			this.cboItemID31.Name = "cboItemID31";
			this.cboItemID31.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboItemID31.Size = new System.Drawing.Size(20, 23);
			this.cboItemID31.TabIndex = 252;
			this.cboItemID31.TabStop = false;
			//
			//txItemID21
			//
			this.txItemID21.Location = new System.Drawing.Point(81, 101);
			this.txItemID21.MaxLength = 8;
			this.txItemID21.Name = "txItemID21";
			this.txItemID21.Size = new System.Drawing.Size(68, 22);
			this.txItemID21.TabIndex = 34;
			this.txItemID21.Text = "";
			//
			//cboItemID21
			//
			this.cboItemID21.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboItemID21.ItemHeight = 15;
			this.cboItemID21.Location = new System.Drawing.Point(149, 101);
			this.cboItemID21.Name = "cboItemID21";
			this.cboItemID21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboItemID21.Size = new System.Drawing.Size(20, 23);
			this.cboItemID21.TabIndex = 250;
			this.cboItemID21.TabStop = false;
			//
			//txItemID11
			//
			this.txItemID11.Location = new System.Drawing.Point(81, 73);
			this.txItemID11.MaxLength = 8;
			this.txItemID11.Name = "txItemID11";
			this.txItemID11.Size = new System.Drawing.Size(68, 22);
			this.txItemID11.TabIndex = 32;
			this.txItemID11.Text = "";
			//
			//cboItemID11
			//
			this.cboItemID11.Font = new System.Drawing.Font("新細明體", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cboItemID11.ItemHeight = 15;
			this.cboItemID11.Location = new System.Drawing.Point(149, 73);
			this.cboItemID11.Name = "cboItemID11";
			this.cboItemID11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDepNo10_MouseDown);
			this.cboItemID11.Size = new System.Drawing.Size(20, 23);
			this.cboItemID11.TabIndex = 248;
			this.cboItemID11.TabStop = false;
			//
			//Label34
			//
			this.Label34.Location = new System.Drawing.Point(16, 136);
			this.Label34.Name = "Label34";
			this.Label34.Size = new System.Drawing.Size(112, 23);
			this.Label34.TabIndex = 246;
			this.Label34.Text = "應付票據";
			//
			//Label35
			//
			this.Label35.Location = new System.Drawing.Point(16, 108);
			this.Label35.Name = "Label35";
			this.Label35.TabIndex = 245;
			this.Label35.Text = "現金";
			//
			//Label36
			//
			this.Label36.Location = new System.Drawing.Point(16, 80);
			this.Label36.Name = "Label36";
			this.Label36.Size = new System.Drawing.Size(112, 23);
			this.Label36.TabIndex = 244;
			this.Label36.Text = "應付帳款";
			//
			//bnYes1
			//
			this.bnYes1.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.bnYes1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.bnYes1.BtnShape = MyXPButton.emunType.BtnShape.Rectangle;
			this.bnYes1.BtnStyle = MyXPButton.emunType.XPStyle.Default;
			this.bnYes1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bnYes1.Font = new System.Drawing.Font("新細明體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.bnYes1.Location = new System.Drawing.Point(584, 16);
			this.bnYes1.Name = "bnYes1";
			this.bnYes1.Click += new System.EventHandler(this.bnYes0_Click);
			this.bnYes1.Size = new System.Drawing.Size(80, 26);
			this.bnYes1.TabIndex = 242;
			this.bnYes1.Text = "確定(&Y)";
			//
			//txVoucherID1
			//
			this.txVoucherID1.BackColor = System.Drawing.Color.Lavender;
			this.txVoucherID1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txVoucherID1.Location = new System.Drawing.Point(334, 16);
			this.txVoucherID1.Name = "txVoucherID1";
			this.txVoucherID1.DoubleClick += new System.EventHandler(this.txVoucherID_DoubleClick);
			this.txVoucherID1.ReadOnly = true;
			this.txVoucherID1.Size = new System.Drawing.Size(120, 22);
			this.txVoucherID1.TabIndex = 209;
			this.txVoucherID1.Text = "";
			//
			//txNotes1
			//
			this.txNotes1.Font = new System.Drawing.Font("新細明體", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.txNotes1.Location = new System.Drawing.Point(81, 44);
			this.txNotes1.MaxLength = 50;
			this.txNotes1.Name = "txNotes1";
			this.txNotes1.Size = new System.Drawing.Size(431, 23);
			this.txNotes1.TabIndex = 31;
			this.txNotes1.Text = "";
			//
			//Label37
			//
			this.Label37.BackColor = System.Drawing.Color.Transparent;
			this.Label37.Font = new System.Drawing.Font("新細明體", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.Label37.Location = new System.Drawing.Point(16, 52);
			this.Label37.Name = "Label37";
			this.Label37.Size = new System.Drawing.Size(63, 23);
			this.Label37.TabIndex = 208;
			this.Label37.Text = "備        註";
			//
			//Label38
			//
			this.Label38.Location = new System.Drawing.Point(262, 24);
			this.Label38.Name = "Label38";
			this.Label38.Size = new System.Drawing.Size(64, 23);
			this.Label38.TabIndex = 207;
			this.Label38.Text = "傳票編號";
			//
			//Label39
			//
			this.Label39.Location = new System.Drawing.Point(16, 24);
			this.Label39.Name = "Label39";
			this.Label39.Size = new System.Drawing.Size(63, 23);
			this.Label39.TabIndex = 205;
			this.Label39.Text = "傳票日期";
			//
			//ucTab
			//
			Appearance1.BackColor = System.Drawing.Color.LightSteelBlue;
			Appearance1.BackColor2 = System.Drawing.Color.White;
			this.ucTab.Appearance = Appearance1;
			this.ucTab.BackColor = System.Drawing.Color.Transparent;
			this.ucTab.Controls.Add(this.UltraTabSharedControlsPage1);
			this.ucTab.Controls.Add(this.UltraTabPageControl1);
			this.ucTab.Controls.Add(this.UltraTabPageControl3);
			this.ucTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucTab.Font = new System.Drawing.Font("新細明體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.ucTab.Location = new System.Drawing.Point(0, 0);
			this.ucTab.Name = "ucTab";
			this.ucTab.SharedControlsPage = this.UltraTabSharedControlsPage1;
			this.ucTab.Size = new System.Drawing.Size(792, 613);
			this.ucTab.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007;
			this.ucTab.TabIndex = 155;
			UltraTab1.TabPage = this.UltraTabPageControl1;
			UltraTab1.Text = "進銷存";
			UltraTab2.TabPage = this.UltraTabPageControl3;
			UltraTab2.Text = "應收付";
			this.ucTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[]{UltraTab1, UltraTab2});
			this.ucTab.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio2005;
			//
			//UltraTabSharedControlsPage1
			//
			this.UltraTabSharedControlsPage1.Location = new System.Drawing.Point(- 10000, - 10000);
			this.UltraTabSharedControlsPage1.Name = "UltraTabSharedControlsPage1";
			this.UltraTabSharedControlsPage1.Size = new System.Drawing.Size(788, 590);
			//
			//frmVOU130
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
			this.BackColor = System.Drawing.Color.Lavender;
			this.ClientSize = new System.Drawing.Size(792, 613);
			this.Controls.Add(this.ucTab);
			this.Name = "frmVOU130";
			this.Text = "切轉傳票處理";
			this.UltraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DataGrid5)).EndInit();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox1.ResumeLayout(false);
			this.UltraTabPageControl3.ResumeLayout(false);
			this.GroupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
			this.GroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ucTab)).EndInit();
			this.ucTab.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
