/*
 * Runs a report query over a department range for one period or for two compared periods, shows
 * the rows in a read-only grid, and can print them or drill into one of two other report forms.
 * The query and print handlers both check that year and month are filled in and that every period
 * maps to the same non-empty accounting standard (via CheckStandardPeriod), before they go on.
 * That check also sets the decimal places used for amounts. The query handler then fills a PRT160
 * object from the controls and binds its DataSet to the grid. OpenConcontrol and OpenCon_Click
 * both branch on the selected row's item ID, so the drill-down button's label and enabled state
 * match what a click on it would do. The periodcompare flag is set by the period radio buttons and
 * is read by both handlers.
 */
using System;
using System.Windows.Forms;
using ACCBase.popupForm;
using ACCDAL.PRT;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCPRT
{
    /// <summary>
    /// Inherits butQuery, butPrint, the panels, group boxes, status bar panels, AccStandard,
    /// CheckStandardPeriod, SetGridUIFormat and ToOpenForm from PanelFormBase; none of them is
    /// declared in this class.
    /// </summary>
    public class frmPRT160 : ACCBase.PanelFormBase
    {
        public frmPRT160()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Label lbperiod1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.ComboBox cboPrint;
        internal System.Windows.Forms.ComboBox cboSP;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// These period and department controls are public, so code holding a reference to this
        /// form can read them directly.
        /// </summary>
        public System.Windows.Forms.NumericUpDown nMon;
        public System.Windows.Forms.NumericUpDown nYear;
        public System.Windows.Forms.ComboBox cboEndDepNo;
        public System.Windows.Forms.ComboBox cboBegDepNo;
        public System.Windows.Forms.ComboBox cboIncludePriorIncome;
        public System.Windows.Forms.CheckBox chkIncludePreIncome;
        private System.Windows.Forms.Button OpenCon;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.Panel panel3;
        private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton rdoperiod1;
        private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton rdoperiod2;
        internal System.Windows.Forms.Label lbperiod2;
        public System.Windows.Forms.NumericUpDown nYear2;
        internal System.Windows.Forms.Label label5;
        public System.Windows.Forms.NumericUpDown nMon2;
        internal System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlperiod1;
        private System.Windows.Forms.Panel pnlperiod2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        internal com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFirst;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFirstClassChineseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSecond;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSecondClassChineseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dItemChineseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCurAMT1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCurAMT2;
        private System.Windows.Forms.DataGridViewTextBoxColumn d;

        /// <summary>
        /// Takes the query parameters set in the query handler and produces the DataSet that is
        /// bound to the grid.
        /// </summary>
        private readonly PRT160 objPrint = new PRT160();
        /// <summary>
        /// PRT130 and PRT150 profiles come from GetProfile(); OpenCon_Click writes drill-down
        /// parameters into them just before opening the matching form.
        /// </summary>
        private readonly PRT130 objPRT130 = PRT130.GetProfile();
        private readonly PRT150 objPRT150 = PRT150.GetProfile();
        private System.Data.DataSet dsPRT160;
        /// <summary>
        /// Number of decimal places for the two amount columns, taken from SysDecime or from
        /// GetOldDecime for a non-current standard.
        /// </summary>
        private int strDecime;
        /// <summary>
        /// Captured once when the form is built; Load uses it to preset both year/month pairs.
        /// </summary>
        private readonly DateTime currDate = DateTime.Today.Date;
        private readonly ACCDAL.Utility objUti = new ACCDAL.Utility();
        /// <summary>
        /// True in two-period comparison mode; it decides whether the second year/month is checked
        /// and passed to PRT160.
        /// </summary>
        private bool periodcompare;

        /// <summary>
        /// Accounting standard resolved for the first period by the last query or print.
        /// </summary>
        private string accstandardforreport = "";
        public bool PeriodCompare { get => periodcompare; set => periodcompare = value; }
        /// <summary>
        /// Standard for the second period, or a copy of the first in single-period mode, so the
        /// equality test below still holds.
        /// </summary>
        private string accstandardforreport2 = "";

        /// <summary>
        /// Read-only access for other code in the assembly to the standard resolved by the last
        /// query or print.
        /// </summary>
        internal string Accstandardforreport
        {
            get
            {
                return accstandardforreport;
            }
        }

        private void frmPRT160_Load(object sender, EventArgs e)
        {
            // Order matters: checking rdoperiod1 runs rdoperiod1_CheckedChanged, which changes
            // nMon, and the lines after it then overwrite both year/month pairs with the current
            // date.
            SetGridUIFormat(DataGrid1);
            this.cboPrint.SelectedIndex = 0;
            this.cboSP.SelectedIndex = 0;
            this.cboIncludePriorIncome.SelectedIndex = 0;

            this.rdoperiod1.Checked = true;
            // Replaces the designer maximum of 9999 with the current year plus five.
            this.nYear.Maximum = (decimal)DateTime.Now.AddYears(5).Year;
            // The formatted date is sliced positionally: characters 0–3 become the year and
            // characters 4–5 the month, so this relies on that layout from AutoDateToString.
            string d = this.objUti.AutoDateToString(this.currDate);
            this.nYear.Text = d.Substring(0, 4);
            this.nMon.Text = d.Substring(4, 2);
            this.nYear2.Text = d.Substring(0, 4);
            this.nMon2.Text = d.Substring(4, 2);
            // The grid is still empty here, so this leaves the drill-down button disabled.
            this.OpenConcontrol();

            PrintCancel_Click += frmPRT160_PrintCancel_Click;
            PrintOK_Click += frmPRT160_PrintOK_Click;
        }

        private void ShowSelectForm(object sender)
        {

            // The selector receives the combo name without its three-letter prefix, e.g.
            // "cboBegDepNo" becomes "BegDepNo".
            frmSelectData frmSelectData1 = new frmSelectData(((ComboBox)sender).Name.Substring(3), false, 0, false)
            {
                SetParentForm = this
            };

            try
            {
                switch (((ComboBox)sender).Name.ToString())
                {
                    case "cboBegDepNo":
                        frmSelectData1.OriDataID = this.cboBegDepNo.Text.Trim();

                        // The combo text changes only if the dialog returns OK with a non-empty
                        // DataID; a cancel keeps what was typed.
                        if (frmSelectData1.ShowDialog() == System.Windows.Forms.DialogResult.OK && frmSelectData1.DataID != "")
                        {
                            this.cboBegDepNo.Text = frmSelectData1.DataID;
                            this.cboBegDepNo.Focus();
                        }

                        break;
                    case "cboEndDepNo":
                        frmSelectData1.OriDataID = this.cboEndDepNo.Text.Trim();

                        if (frmSelectData1.ShowDialog() == System.Windows.Forms.DialogResult.OK && frmSelectData1.DataID != "")
                        {
                            this.cboEndDepNo.Text = frmSelectData1.DataID;
                            this.cboEndDepNo.Focus();
                        }

                        break;
                }
            }
            catch (InvalidOperationException)
            {
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                IFMessage.Show(Ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Wired to butPrint: runs the same validation and standard checks as the query handler,
        /// then opens ReportForm instead of querying the grid.
        /// </summary>
        private void frmPRT160_PrintCancel_Click(object sender, EventArgs e)
        {
            //檢查期間是否輸入
            if (string.IsNullOrEmpty(this.nYear.Text.Trim()))
            {
                IFMessage.Show("查詢年度不可為空", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                this.nYear.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(this.nMon.Text.Trim()))
            {
                IFMessage.Show("查詢月份不可為空", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                this.nMon.Focus();
                return;
            }

            // Builds "<year>/<month>/01", e.g. month 3 gives "<year>/3/01", and parses it with
            // Convert.ToDateTime, so the text must parse under the current culture.
            accstandardforreport = CheckStandardPeriod(Convert.ToDateTime(this.nYear.Text.Trim() + "/" + this.nMon.Text.Trim() + "/01"));
            if (periodcompare)
            {
                accstandardforreport2 = CheckStandardPeriod(Convert.ToDateTime(this.nYear2.Text.Trim() + "/" + this.nMon2.Text.Trim() + "/01"));
            }
            else
            {
                accstandardforreport2 = accstandardforreport;
            }

            // Printing goes ahead only if both periods resolve to the same non-empty standard; any
            // other case shows a warning and hides the standard indicator.
            if (!string.IsNullOrEmpty(accstandardforreport) && !string.IsNullOrEmpty(accstandardforreport2) && accstandardforreport == accstandardforreport2)
            {
                // If the report standard differs from the current AccStandard, decimals come from
                // GetOldDecime and the user must confirm; declining stops here with the indicator
                // hidden.
                if (accstandardforreport != AccStandard)
                {
                    strDecime = Convert.ToInt32(objUti.GetOldDecime(accstandardforreport));
                    if (IFMessage.Show("請注意您目前列印資料為會計準則「" + accstandardforreport + "」，請確認是否列印?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                    {
                        StatusBarPanel1.Visible = true;
                        StatusBarPanelAccStandardRow.Visible = true;
                        StatusBarPanelAccStandardRow.Text = accstandardforreport;
                    }
                    else
                    {
                        StatusBarPanel1.Visible = false;
                        StatusBarPanelAccStandardRow.Visible = false;
                        return;
                    }
                }
                else
                {
                    strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
                }
            }
            else
            {
                strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
                IFMessage.Show("列印區間不允許跨準則！如需列印歷年切換準則的年度，請至『會計準則切換處理作業』打開檢視紀錄", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                StatusBarPanel1.Visible = false;
                StatusBarPanelAccStandardRow.Visible = false;
                return;
            }
            // strDecime and the standard fields are already set for the confirmed standard before
            // the form is passed to ReportForm and shown modally.
            ReportForm ReportForm1 = new ReportForm(this);
            ReportForm1.ShowDialog(this);
        }

        /// <summary>
        /// Wired to butQuery: validates input, resolves standards, fills objPrint, binds the result
        /// and refreshes the drill-down button.
        /// </summary>
        private void frmPRT160_PrintOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears any standard indicator left by a previous run before the new checks
                // decide whether to show it.
                StatusBarPanel1.Visible = false;
                StatusBarPanelAccStandardRow.Visible = false;

                //檢查期間是否輸入
                if (string.IsNullOrEmpty(this.nYear.Text.Trim()))
                {
                    IFMessage.Show("查詢年度不可為空", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                    this.nYear.Focus();
                    return;
                }
                else if (string.IsNullOrEmpty(this.nMon.Text.Trim()))
                {
                    IFMessage.Show("查詢月份不可為空", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                    this.nMon.Focus();
                    return;
                }

                accstandardforreport = CheckStandardPeriod(Convert.ToDateTime(this.nYear.Text.Trim() + "/" + this.nMon.Text.Trim() + "/01"));
                if (periodcompare)
                {
                    accstandardforreport2 = CheckStandardPeriod(Convert.ToDateTime(this.nYear2.Text.Trim() + "/" + this.nMon2.Text.Trim() + "/01"));
                }
                else
                {
                    accstandardforreport2 = accstandardforreport;
                }

                if (!string.IsNullOrEmpty(accstandardforreport) && !string.IsNullOrEmpty(accstandardforreport2) && accstandardforreport == accstandardforreport2)
                {
                    if (accstandardforreport != AccStandard)
                    {
                        strDecime = Convert.ToInt32(objUti.GetOldDecime(accstandardforreport));
                        if (IFMessage.Show("請注意您目前查詢資料為會計準則「" + accstandardforreport + "」，請確認是否查詢?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                        {
                            StatusBarPanel1.Visible = true;
                            StatusBarPanelAccStandardRow.Visible = true;
                            StatusBarPanelAccStandardRow.Text = accstandardforreport;
                        }
                        else
                        {
                            StatusBarPanel1.Visible = false;
                            StatusBarPanelAccStandardRow.Visible = false;
                            return;
                        }
                    }
                    else
                    {
                        strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
                    }
                }
                else
                {
                    strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
                    IFMessage.Show("查詢區間不允許跨準則！如需查詢歷年切換準則的年度，請至『會計準則切換處理作業』打開檢視紀錄", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                    StatusBarPanel1.Visible = false;
                    StatusBarPanelAccStandardRow.Visible = false;
                    return;
                }

                // Copies the criteria into objPrint; the second year/month is assigned only in
                // two-period mode.
                this.objPrint.BegNo = this.cboBegDepNo.Text.Trim();
                this.objPrint.EndNo = this.cboEndDepNo.Text.Trim();
                this.objPrint.Year = this.nYear.Text.Trim();
                this.objPrint.Mon = this.nMon.Text.Trim();

                if (periodcompare)
                {
                    this.objPrint.Year2 = this.nYear2.Text.Trim();
                    this.objPrint.Mon2 = this.nMon2.Text.Trim();
                }

                // Selection index 0 maps to false and any other index to true.
                this.objPrint.IncludePriorIncome = (this.cboIncludePriorIncome.SelectedIndex == 0 ? 0 : 1) != 0;
                this.objPrint.IncludePreIncome = (this.chkIncludePreIncome.Checked ? 1 : 0) != 0;
                this.objPrint.AccStandardForReport = accstandardforreport;
                this.objPrint.PeriodCompare = periodcompare;
                // The grid binds to the table named "Assest", so that table name must exist in the
                // returned DataSet.
                this.dsPRT160 = this.objPrint.CreateDataSet();
                this.DataGrid1.DataSource = dsPRT160;
                this.DataGrid1.DataMember = "Assest";
                this.DataGrid1.ReadOnly = true;
                // Builds the amount format from strDecime, e.g. 2 gives "##,##0.00" with thousands
                // separators and two fixed decimals.
                this.dCurAMT1.DefaultCellStyle.Format = "##,##0." + new string('0', this.strDecime);
                this.dCurAMT2.DefaultCellStyle.Format = "##,##0." + new string('0', this.strDecime);
                // Re-evaluates the drill-down button against the newly bound rows.
                this.OpenConcontrol();
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the first day of Mon in Year, but moves back one year when Mon is later than the
        /// month in nMon, e.g. Mon 7 with nMon 3 gives year Y−1, month 7, while Mon 1 with nMon 3
        /// stays in year Y.
        /// </summary>
        private DateTime StringToDateBeg(string Year, string Mon)
        {
            int year = Convert.ToInt32(Year);
            int month = Convert.ToInt32(Mon);

            if (month > Convert.ToInt32(this.nMon.Text.Trim()))
                year = Convert.ToInt32(Year) - 1;

            return new DateTime(year, month, 1);
        }

        /// <summary>
        /// Returns the last day of the month by going to the first of the next month and
        /// subtracting one day, e.g. Mon 12 rolls to January of Year+1 and gives December 31; Mon 2
        /// gives February 28 or 29.
        /// </summary>
        private DateTime StringToDateEnd(string Year, string Mon)
        {
            int year = Convert.ToInt32(Year);
            int month = Convert.ToInt32(Mon) + 1;

            if (month > 12)
            {
                ++year;
                month = 1;
            }

            DateTime dateTime = new DateTime(year, month, 1);
            return dateTime.AddDays(-1.0);
        }

        /// <summary>
        /// Shared Click handler for both department combos; ShowSelectForm switches on the sender's
        /// name.
        /// </summary>
        private void cboBegDepNo_Click(object sender, EventArgs e)
        {
            this.ShowSelectForm(sender);
        }

        private void cboIncludePriorIncome_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The checkbox is shown only for the first option, and only when the standard read
            // through ACCDAL.ProcessDAL.DataObject is not "GAAP".
            this.chkIncludePreIncome.Visible = ((ComboBox)sender).SelectedIndex == 0 && ((ACCDAL.ProcessDAL.DataObject)this.objUti).AccStandard != "GAAP";
        }

        /// <summary>
        /// Opens a second report filtered to the selected row: the item ID under parameter acc3353
        /// opens PRT150, any other non-empty ID except acc3352 opens PRT130, and acc3352 does
        /// nothing.
        /// </summary>
        private void OpenCon_Click(object sender, EventArgs e)
        {
            if (this.DataGrid1.CurrentRow.Index < 0)
                return;

            // Rows with an empty item ID do nothing.
            if (this.DataGrid1.CurrentRow.Cells["dItemID"].Value.ToString() != "")
            {
                if (this.DataGrid1.CurrentRow.Cells["dItemID"].Value.ToString() == this.objUti.GetParValue("acc3353"))
                {
                    this.objPRT150.ReData = "Y";
                    this.objPRT150.BegNo = this.cboBegDepNo.Text.Trim();
                    this.objPRT150.EndNo = this.cboEndDepNo.Text.Trim();
                    this.objPRT150.BegDate = this.nYear.Text.Trim() + "/" + this.nMon.Text.Trim() + "/01";
                    // EndDate is passed as DateTime.ToString() in the current culture's default
                    // format, while BegDate is the hand-built "year/month/01" string.
                    this.objPRT150.EndDate = this.StringToDateEnd(this.nYear.Text.Trim(), this.nMon.Text.Trim()).ToString();
                    this.objPRT150.AccStandardForReport = accstandardforreport;
                    this.ToOpenForm("PRT150");
                }
                else if (this.DataGrid1.CurrentRow.Cells["dItemID"].Value.ToString() != objUti.GetParValue("acc3352"))
                {
                    this.objPRT130.ReData = "Y";
                    this.objPRT130.BegNo = this.cboBegDepNo.Text.Trim();
                    this.objPRT130.EndNo = this.cboEndDepNo.Text.Trim();
                    this.objPRT130.BegID = this.DataGrid1.CurrentRow.Cells["dItemID"].Value.ToString();
                    this.objPRT130.EndID = this.DataGrid1.CurrentRow.Cells["dItemID"].Value.ToString();
                    // The range for PRT130 runs from the month named by the accMon parameter,
                    // shifted by StringToDateBeg, up to the end of the chosen month, and covers
                    // only the selected item.
                    this.objPRT130.BegDate = this.StringToDateBeg(this.nYear.Text.Trim(), this.objUti.GetParValue("accMon")).ToString();
                    this.objPRT130.EndDate = this.StringToDateEnd(this.nYear.Text.Trim(), this.nMon.Text.Trim()).ToString();
                    this.objPRT130.AccStandardForReport = accstandardforreport;
                    this.ToOpenForm("PRT130");
                }
            }
        }

        /// <summary>
        /// Keeps the button label and enabled state in line with OpenCon_Click for the current row;
        /// with no rows the button is only disabled and its label is left unchanged.
        /// </summary>
        private void OpenConcontrol()
        {
            if (this.DataGrid1.RowCount > 0)
            {
                if (this.DataGrid1.CurrentRow.Cells["dItemID"].Value.ToString() == this.objUti.GetParValue("acc3353"))
                {
                    this.OpenCon.Text = "損益表";
                    this.OpenCon.Enabled = true;
                }

                else if (this.DataGrid1.CurrentRow.Cells["dItemID"].Value.ToString() == this.objUti.GetParValue("acc3352"))
                {
                    // acc3352 rows disable the button, matching OpenCon_Click, which takes no
                    // action for that ID.
                    this.OpenCon.Text = "總分類帳";
                    this.OpenCon.Enabled = false;
                }
                else
                {
                    this.OpenCon.Text = "總分類帳";
                    this.OpenCon.Enabled = true;
                }
            }
            else
                this.OpenCon.Enabled = false;
        }

        /// <summary>
        /// Clicking in the grid can change the current row, so the button state is recalculated.
        /// </summary>
        private void DataGrid1_Click(object sender, EventArgs e)
        {
            this.OpenConcontrol();
        }

        /// <summary>
        /// Handles CheckedChanged for both period radios; two-period mode is on whenever rdoperiod1
        /// is not checked.
        /// </summary>
        private void rdoperiod1_CheckedChanged(object sender, EventArgs e)
        {

            periodcompare = (this.rdoperiod1.Checked ? 0 : 1) != 0;
            if (periodcompare)
            {
                this.lbperiod1.Text = "第一期";
                this.pnlperiod1.Visible = true;
                this.pnlperiod2.Visible = true;
                dCurAMT1.HeaderText = "第一期金額";
                dCurAMT2.Visible = true;
                // Two-period mode offers only the first print layout, while single-period mode
                // restores both; the index is reset because the item list was cleared.
                this.cboPrint.Items.Clear();
                this.cboPrint.Items.Add("橫式列印");
                this.cboPrint.SelectedIndex = 0;
                // In January the previous month is December of the previous year, so nYear moves
                // back one year; nYear2 is left unchanged.
                if (DateTime.Today.Month <= 1)
                {
                    this.nYear.Value = (decimal)DateTime.Today.AddYears(-1).Year;
                }

                // Presets period one to the previous month and period two to the current month,
                // e.g. current month 1 gives nMon 12 and nMon2 1.
                this.nMon.Value = (decimal)DateTime.Today.AddMonths(-1).Month;
                this.nMon2.Value = (decimal)DateTime.Today.Month;
            }
            else
            {
                this.lbperiod1.Text = "日期區間";
                this.pnlperiod1.Visible = true;
                this.pnlperiod2.Visible = false;
                dCurAMT1.HeaderText = "本期金額";
                dCurAMT2.Visible = false;
                this.cboPrint.Items.Clear();
                this.cboPrint.Items.Add("橫式列印");
                this.cboPrint.Items.Add("直式列印");
                this.cboPrint.SelectedIndex = 0;
                // Single-period mode resets only the month to the current month and leaves the
                // year as it is.
                this.nMon.Value = (decimal)DateTime.Today.Month;
            }
        }


        /// <summary>
        /// Disposes the designer components container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and grid columns, and wires butQuery to the query
        /// handler, butPrint to the print handler, both department combos to one click handler, and
        /// both radios to one period handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPRT160));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Drawing.Font defaultFont = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label6 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.lbperiod1 = new System.Windows.Forms.Label();
            this.nMon = new System.Windows.Forms.NumericUpDown();
            this.nYear = new System.Windows.Forms.NumericUpDown();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.cboPrint = new System.Windows.Forms.ComboBox();
            this.cboSP = new System.Windows.Forms.ComboBox();
            this.DataGrid1 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            this.dFirst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFirstClassChineseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSecond = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSecondClassChineseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dItemChineseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCurAMT1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCurAMT2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.cboBegDepNo = new System.Windows.Forms.ComboBox();
            this.cboEndDepNo = new System.Windows.Forms.ComboBox();
            this.chkIncludePreIncome = new System.Windows.Forms.CheckBox();
            this.cboIncludePriorIncome = new System.Windows.Forms.ComboBox();
            this.OpenCon = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rdoperiod1 = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.rdoperiod2 = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.lbperiod2 = new System.Windows.Forms.Label();
            this.nYear2 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.nMon2 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlperiod1 = new System.Windows.Forms.Panel();
            this.pnlperiod2 = new System.Windows.Forms.Panel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Panel1.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nMon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nYear2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMon2)).BeginInit();
            this.pnlperiod1.SuspendLayout();
            this.pnlperiod2.SuspendLayout();
            this.SuspendLayout();
            // 
            // butQuery
            // 
            this.butQuery.Margin = new System.Windows.Forms.Padding(4);
            this.butQuery.Click += new System.EventHandler(this.frmPRT160_PrintOK_Click);
            // 
            // butPrint
            // 
            this.butPrint.Image = ((System.Drawing.Image)(resources.GetObject("butPrint.Image")));
            this.butPrint.Margin = new System.Windows.Forms.Padding(4);
            this.butPrint.Click += new System.EventHandler(this.frmPRT160_PrintCancel_Click);
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.OpenCon);
            this.Panel1.Controls.Add(this.label3);
            this.Panel1.Controls.Add(this.DataGrid1);
            this.Panel1.Location = new System.Drawing.Point(4, 26);
            this.Panel1.Margin = new System.Windows.Forms.Padding(4);
            this.Panel1.Size = new System.Drawing.Size(1112, 384);
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.pnlperiod2);
            this.Panel2.Controls.Add(this.pnlperiod1);
            this.Panel2.Controls.Add(this.cboIncludePriorIncome);
            this.Panel2.Controls.Add(this.chkIncludePreIncome);
            this.Panel2.Controls.Add(this.cboEndDepNo);
            this.Panel2.Controls.Add(this.cboBegDepNo);
            this.Panel2.Controls.Add(this.cboSP);
            this.Panel2.Controls.Add(this.Label6);
            this.Panel2.Controls.Add(this.cboPrint);
            this.Panel2.Controls.Add(this.Label8);
            this.Panel2.Font = defaultFont;
            this.Panel2.Location = new System.Drawing.Point(4, 26);
            this.Panel2.Margin = new System.Windows.Forms.Padding(4);
            this.Panel2.Size = new System.Drawing.Size(1112, 162);
            this.Panel2.Controls.SetChildIndex(this.butQuery, 0);
            this.Panel2.Controls.SetChildIndex(this.butPrint, 0);
            this.Panel2.Controls.SetChildIndex(this.Label8, 0);
            this.Panel2.Controls.SetChildIndex(this.cboPrint, 0);
            this.Panel2.Controls.SetChildIndex(this.Label6, 0);
            this.Panel2.Controls.SetChildIndex(this.cboSP, 0);
            this.Panel2.Controls.SetChildIndex(this.cboBegDepNo, 0);
            this.Panel2.Controls.SetChildIndex(this.cboEndDepNo, 0);
            this.Panel2.Controls.SetChildIndex(this.chkIncludePreIncome, 0);
            this.Panel2.Controls.SetChildIndex(this.cboIncludePriorIncome, 0);
            this.Panel2.Controls.SetChildIndex(this.pnlperiod1, 0);
            this.Panel2.Controls.SetChildIndex(this.pnlperiod2, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Text = "搜尋條件";
            this.groupBox1.Controls.SetChildIndex(this.panel3, 0);
            this.groupBox1.Controls.SetChildIndex(this.Panel2, 0);
            // 
            // groupBox2
            // 
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Font = defaultFont;
            this.Label6.Location = new System.Drawing.Point(17, 82);
            this.Label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(73, 20);
            this.Label6.TabIndex = 314;
            this.Label6.Text = "部門區間";
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Font = defaultFont;
            this.Label8.Location = new System.Drawing.Point(235, 80);
            this.Label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(21, 20);
            this.Label8.TabIndex = 315;
            this.Label8.Text = "~";
            // 
            // lbperiod1
            // 
            this.lbperiod1.AutoSize = true;
            this.lbperiod1.Font = defaultFont;
            this.lbperiod1.Location = new System.Drawing.Point(5, 6);
            this.lbperiod1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbperiod1.Name = "lbperiod1";
            this.lbperiod1.Size = new System.Drawing.Size(73, 20);
            this.lbperiod1.TabIndex = 320;
            this.lbperiod1.Text = "損益區間";
            // 
            // nMon
            // 
            this.nMon.Font = defaultFont;
            this.nMon.Location = new System.Drawing.Point(257, 4);
            this.nMon.Margin = new System.Windows.Forms.Padding(2);
            this.nMon.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nMon.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nMon.Name = "nMon";
            this.nMon.Size = new System.Drawing.Size(123, 29);
            this.nMon.TabIndex = 1;
            this.nMon.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nMon.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nYear
            // 
            this.nYear.Font = defaultFont;
            this.nYear.Location = new System.Drawing.Point(89, 4);
            this.nYear.Margin = new System.Windows.Forms.Padding(2);
            this.nYear.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nYear.Minimum = new decimal(new int[] { 1990, 0, 0, 0 });
            this.nYear.Name = "nYear";
            this.nYear.Size = new System.Drawing.Size(123, 29);
            this.nYear.TabIndex = 0;
            this.nYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nYear.Value = new decimal(new int[] { 1990, 0, 0, 0 });
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Font = defaultFont;
            this.Label7.Location = new System.Drawing.Point(223, 7);
            this.Label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(25, 20);
            this.Label7.TabIndex = 326;
            this.Label7.Text = "年";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = defaultFont;
            this.Label2.Location = new System.Drawing.Point(389, 7);
            this.Label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(25, 20);
            this.Label2.TabIndex = 327;
            this.Label2.Text = "月";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboPrint
            // 
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.DropDownWidth = 81;
            this.cboPrint.Font = defaultFont;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.ItemHeight = 20;
            this.cboPrint.Items.AddRange(new object[] { "橫式列印", "直式列印" });
            this.cboPrint.Location = new System.Drawing.Point(697, 78);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(2);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(124, 28);
            this.cboPrint.TabIndex = 4;
            // 
            // cboSP
            // 
            this.cboSP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSP.DropDownWidth = 81;
            this.cboSP.Font = defaultFont;
            this.cboSP.FormattingEnabled = true;
            this.cboSP.ItemHeight = 20;
            this.cboSP.Items.AddRange(new object[] { "明細帳戶", "統制帳戶" });
            this.cboSP.Location = new System.Drawing.Point(697, 110);
            this.cboSP.Margin = new System.Windows.Forms.Padding(2);
            this.cboSP.Name = "cboSP";
            this.cboSP.Size = new System.Drawing.Size(124, 28);
            this.cboSP.TabIndex = 5;
            // 
            // DataGrid1
            // 
            this.DataGrid1.AllowUserToAddRows = false;
            this.DataGrid1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(227, 229, 236);
            this.DataGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGrid1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.DataGrid1.AutoSaveColumnWidth = true;
            this.DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.DataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(244, 245, 247);
            this.DataGrid1.ColumnDataTypes = ((System.Collections.Generic.Dictionary<string, System.Type>)(resources.GetObject("DataGrid1.ColumnDataTypes")));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle2.Font = defaultFont;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dFirst,
            this.dFirstClassChineseName,
            this.dSecond,
            this.dSecondClassChineseName,
            this.dItemID,
            this.dItemChineseName,
            this.dCurAMT1,
            this.dCurAMT2,
            this.d});
            this.DataGrid1.DecimalColumnPrecision = ((System.Collections.Generic.Dictionary<string, int>)(resources.GetObject("DataGrid1.DecimalColumnPrecision")));
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = defaultFont;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataGrid1.GridColor = System.Drawing.Color.FromArgb(181, 189, 201);
            this.DataGrid1.Location = new System.Drawing.Point(6, 26);
            this.DataGrid1.MultiSelect = false;
            this.DataGrid1.Name = "DataGrid1";
            this.DataGrid1.NegativeNumberColor = System.Drawing.Color.Red;
            this.DataGrid1.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = defaultFont;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(163, 183, 214);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGrid1.RowTemplate.Height = 24;
            this.DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGrid1.Size = new System.Drawing.Size(990, 352);
            this.DataGrid1.TabIndex = 0;
            this.DataGrid1.Click += new System.EventHandler(this.DataGrid1_Click);
            // 
            // dFirst
            // 
            this.dFirst.DataPropertyName = "First";
            this.dFirst.FillWeight = 111.3851F;
            this.dFirst.HeaderText = "一級科目";
            this.dFirst.Name = "dFirst";
            this.dFirst.ReadOnly = true;
            // 
            // dFirstClassChineseName
            // 
            this.dFirstClassChineseName.DataPropertyName = "FirstClassChineseName";
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dFirstClassChineseName.DefaultCellStyle = dataGridViewCellStyle5;
            this.dFirstClassChineseName.FillWeight = 111.3851F;
            this.dFirstClassChineseName.HeaderText = "科目名稱";
            this.dFirstClassChineseName.Name = "dFirstClassChineseName";
            this.dFirstClassChineseName.ReadOnly = true;
            this.dFirstClassChineseName.Width = 152;
            // 
            // dSecond
            // 
            this.dSecond.DataPropertyName = "Second";
            this.dSecond.FillWeight = 111.3851F;
            this.dSecond.HeaderText = "二級科目";
            this.dSecond.Name = "dSecond";
            this.dSecond.ReadOnly = true;
            // 
            // dSecondClassChineseName
            // 
            this.dSecondClassChineseName.DataPropertyName = "SecondClassChineseName";
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dSecondClassChineseName.DefaultCellStyle = dataGridViewCellStyle6;
            this.dSecondClassChineseName.FillWeight = 111.3851F;
            this.dSecondClassChineseName.HeaderText = "科目名稱";
            this.dSecondClassChineseName.Name = "dSecondClassChineseName";
            this.dSecondClassChineseName.ReadOnly = true;
            this.dSecondClassChineseName.Width = 152;
            // 
            // dItemID
            // 
            this.dItemID.DataPropertyName = "ItemID";
            this.dItemID.FillWeight = 111.3851F;
            this.dItemID.HeaderText = "會計科目";
            this.dItemID.Name = "dItemID";
            this.dItemID.ReadOnly = true;
            this.dItemID.Width = 130;
            // 
            // dItemChineseName
            // 
            this.dItemChineseName.DataPropertyName = "ItemChineseName";
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dItemChineseName.DefaultCellStyle = dataGridViewCellStyle7;
            this.dItemChineseName.FillWeight = 111.3851F;
            this.dItemChineseName.HeaderText = "科目名稱";
            this.dItemChineseName.Name = "dItemChineseName";
            this.dItemChineseName.ReadOnly = true;
            this.dItemChineseName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dItemChineseName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dItemChineseName.Width = 152;
            // 
            // dCurAMT1
            // 
            this.dCurAMT1.DataPropertyName = "CurAMT1";
            dataGridViewCellStyle8.NullValue = "0";
            this.dCurAMT1.DefaultCellStyle = dataGridViewCellStyle8;
            this.dCurAMT1.FillWeight = 111.3851F;
            this.dCurAMT1.HeaderText = "本期金額";
            this.dCurAMT1.Name = "dCurAMT1";
            this.dCurAMT1.ReadOnly = true;
            this.dCurAMT1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dCurAMT1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dCurAMT1.Width = 146;
            // 
            // dCurAMT2
            // 
            this.dCurAMT2.DataPropertyName = "CurAMT2";
            dataGridViewCellStyle9.NullValue = "0";
            this.dCurAMT2.DefaultCellStyle = dataGridViewCellStyle9;
            this.dCurAMT2.HeaderText = "第二期金額";
            this.dCurAMT2.Name = "dCurAMT2";
            this.dCurAMT2.ReadOnly = true;
            this.dCurAMT2.Width = 146;
            // 
            // d
            // 
            this.d.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.d.FillWeight = 20.30457F;
            this.d.HeaderText = "";
            this.d.Name = "d";
            this.d.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label3.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = defaultFont;
            this.label3.ForeColor = System.Drawing.Color.Maroon;
            this.label3.Location = new System.Drawing.Point(6, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(990, 27);
            this.label3.TabIndex = 1;
            this.label3.Text = "資產負債表";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboBegDepNo
            // 
            this.cboBegDepNo.Font = defaultFont;
            this.cboBegDepNo.FormattingEnabled = true;
            this.cboBegDepNo.Location = new System.Drawing.Point(100, 78);
            this.cboBegDepNo.Margin = new System.Windows.Forms.Padding(2);
            this.cboBegDepNo.Name = "cboBegDepNo";
            this.cboBegDepNo.Size = new System.Drawing.Size(124, 28);
            this.cboBegDepNo.TabIndex = 328;
            this.cboBegDepNo.Click += new System.EventHandler(this.cboBegDepNo_Click);
            // 
            // cboEndDepNo
            // 
            this.cboEndDepNo.Font = defaultFont;
            this.cboEndDepNo.FormattingEnabled = true;
            this.cboEndDepNo.Location = new System.Drawing.Point(269, 78);
            this.cboEndDepNo.Margin = new System.Windows.Forms.Padding(2);
            this.cboEndDepNo.Name = "cboEndDepNo";
            this.cboEndDepNo.Size = new System.Drawing.Size(124, 28);
            this.cboEndDepNo.TabIndex = 329;
            this.cboEndDepNo.Click += new System.EventHandler(this.cboBegDepNo_Click);
            // 
            // chkIncludePreIncome
            // 
            this.chkIncludePreIncome.AutoSize = true;
            this.chkIncludePreIncome.Location = new System.Drawing.Point(449, 115);
            this.chkIncludePreIncome.Margin = new System.Windows.Forms.Padding(2);
            this.chkIncludePreIncome.Name = "chkIncludePreIncome";
            this.chkIncludePreIncome.Size = new System.Drawing.Size(204, 24);
            this.chkIncludePreIncome.TabIndex = 337;
            this.chkIncludePreIncome.Text = "前期損益包含上年度損益";
            this.chkIncludePreIncome.UseVisualStyleBackColor = true;
            // 
            // cboIncludePriorIncome
            // 
            this.cboIncludePriorIncome.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIncludePriorIncome.FormattingEnabled = true;
            this.cboIncludePriorIncome.Items.AddRange(new object[] { "本期損益(當月損益)", "本期損益(包含前期損益)" });
            this.cboIncludePriorIncome.Location = new System.Drawing.Point(449, 78);
            this.cboIncludePriorIncome.Margin = new System.Windows.Forms.Padding(2);
            this.cboIncludePriorIncome.Name = "cboIncludePriorIncome";
            this.cboIncludePriorIncome.Size = new System.Drawing.Size(202, 28);
            this.cboIncludePriorIncome.TabIndex = 338;
            this.cboIncludePriorIncome.SelectedIndexChanged += new System.EventHandler(this.cboIncludePriorIncome_SelectedIndexChanged);
            // 
            // OpenCon
            // 
            this.OpenCon.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.OpenCon.Enabled = false;
            this.OpenCon.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.OpenCon.ForeColor = System.Drawing.Color.FromArgb(0, 82, 126);
            this.OpenCon.Image = ((System.Drawing.Image)(resources.GetObject("OpenCon.Image")));
            this.OpenCon.Location = new System.Drawing.Point(1004, 0);
            this.OpenCon.Margin = new System.Windows.Forms.Padding(2);
            this.OpenCon.Name = "OpenCon";
            this.OpenCon.Size = new System.Drawing.Size(100, 84);
            this.OpenCon.TabIndex = 318;
            this.OpenCon.Text = "總分類帳";
            this.OpenCon.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.OpenCon.UseVisualStyleBackColor = true;
            this.OpenCon.Click += new System.EventHandler(this.OpenCon_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rdoperiod1);
            this.panel3.Controls.Add(this.rdoperiod2);
            this.panel3.Location = new System.Drawing.Point(77, -1);
            this.panel3.Margin = new System.Windows.Forms.Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(206, 24);
            this.panel3.TabIndex = 228;
            // 
            // rdoperiod1
            // 
            this.rdoperiod1.AutoSize = true;
            this.rdoperiod1.CheckedColor = System.Drawing.Color.FromArgb(0, 95, 184);
            this.rdoperiod1.Location = new System.Drawing.Point(24, 0);
            this.rdoperiod1.Margin = new System.Windows.Forms.Padding(2);
            this.rdoperiod1.MinimumSize = new System.Drawing.Size(0, 14);
            this.rdoperiod1.Name = "rdoperiod1";
            this.rdoperiod1.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.rdoperiod1.Size = new System.Drawing.Size(66, 24);
            this.rdoperiod1.TabIndex = 316;
            this.rdoperiod1.Text = "一期";
            this.rdoperiod1.UnCheckedColor = System.Drawing.Color.DimGray;
            this.rdoperiod1.UseVisualStyleBackColor = true;
            this.rdoperiod1.CheckedChanged += new System.EventHandler(this.rdoperiod1_CheckedChanged);
            // 
            // rdoperiod2
            // 
            this.rdoperiod2.AutoSize = true;
            this.rdoperiod2.CheckedColor = System.Drawing.Color.FromArgb(0, 95, 184);
            this.rdoperiod2.Location = new System.Drawing.Point(103, 0);
            this.rdoperiod2.Margin = new System.Windows.Forms.Padding(2);
            this.rdoperiod2.MinimumSize = new System.Drawing.Size(0, 14);
            this.rdoperiod2.Name = "rdoperiod2";
            this.rdoperiod2.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.rdoperiod2.Size = new System.Drawing.Size(98, 24);
            this.rdoperiod2.TabIndex = 317;
            this.rdoperiod2.Text = "二期比較";
            this.rdoperiod2.UnCheckedColor = System.Drawing.Color.DimGray;
            this.rdoperiod2.UseVisualStyleBackColor = true;
            this.rdoperiod2.CheckedChanged += new System.EventHandler(this.rdoperiod1_CheckedChanged);
            // 
            // lbperiod2
            // 
            this.lbperiod2.AutoSize = true;
            this.lbperiod2.Font = defaultFont;
            this.lbperiod2.Location = new System.Drawing.Point(6, 6);
            this.lbperiod2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbperiod2.Name = "lbperiod2";
            this.lbperiod2.Size = new System.Drawing.Size(57, 20);
            this.lbperiod2.TabIndex = 341;
            this.lbperiod2.Text = "第二期";
            // 
            // nYear2
            // 
            this.nYear2.Font = defaultFont;
            this.nYear2.Location = new System.Drawing.Point(87, 3);
            this.nYear2.Margin = new System.Windows.Forms.Padding(2);
            this.nYear2.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nYear2.Minimum = new decimal(new int[] { 1990, 0, 0, 0 });
            this.nYear2.Name = "nYear2";
            this.nYear2.Size = new System.Drawing.Size(123, 29);
            this.nYear2.TabIndex = 339;
            this.nYear2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nYear2.Value = new decimal(new int[] { 1990, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = defaultFont;
            this.label5.Location = new System.Drawing.Point(223, 7);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 20);
            this.label5.TabIndex = 342;
            this.label5.Text = "年";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nMon2
            // 
            this.nMon2.Font = defaultFont;
            this.nMon2.Location = new System.Drawing.Point(257, 4);
            this.nMon2.Margin = new System.Windows.Forms.Padding(2);
            this.nMon2.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nMon2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nMon2.Name = "nMon2";
            this.nMon2.Size = new System.Drawing.Size(123, 29);
            this.nMon2.TabIndex = 340;
            this.nMon2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nMon2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = defaultFont;
            this.label9.Location = new System.Drawing.Point(389, 7);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(25, 20);
            this.label9.TabIndex = 343;
            this.label9.Text = "月";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlperiod1
            // 
            this.pnlperiod1.BackColor = System.Drawing.Color.Transparent;
            this.pnlperiod1.Controls.Add(this.lbperiod1);
            this.pnlperiod1.Controls.Add(this.nMon);
            this.pnlperiod1.Controls.Add(this.nYear);
            this.pnlperiod1.Controls.Add(this.Label7);
            this.pnlperiod1.Controls.Add(this.Label2);
            this.pnlperiod1.Location = new System.Drawing.Point(13, 24);
            this.pnlperiod1.Margin = new System.Windows.Forms.Padding(2);
            this.pnlperiod1.Name = "pnlperiod1";
            this.pnlperiod1.Size = new System.Drawing.Size(423, 37);
            this.pnlperiod1.TabIndex = 318;
            // 
            // pnlperiod2
            // 
            this.pnlperiod2.BackColor = System.Drawing.Color.Transparent;
            this.pnlperiod2.Controls.Add(this.lbperiod2);
            this.pnlperiod2.Controls.Add(this.nYear2);
            this.pnlperiod2.Controls.Add(this.label9);
            this.pnlperiod2.Controls.Add(this.label5);
            this.pnlperiod2.Controls.Add(this.nMon2);
            this.pnlperiod2.Location = new System.Drawing.Point(441, 24);
            this.pnlperiod2.Margin = new System.Windows.Forms.Padding(2);
            this.pnlperiod2.Name = "pnlperiod2";
            this.pnlperiod2.Size = new System.Drawing.Size(423, 37);
            this.pnlperiod2.TabIndex = 344;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "First";
            this.dataGridViewTextBoxColumn1.FillWeight = 111.3851F;
            this.dataGridViewTextBoxColumn1.HeaderText = "一級科目";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "FirstClassChineseName";
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn2.FillWeight = 111.3851F;
            this.dataGridViewTextBoxColumn2.HeaderText = "科目名稱";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 152;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Second";
            this.dataGridViewTextBoxColumn3.FillWeight = 111.3851F;
            this.dataGridViewTextBoxColumn3.HeaderText = "二級科目";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "SecondClassChineseName";
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn4.FillWeight = 111.3851F;
            this.dataGridViewTextBoxColumn4.HeaderText = "科目名稱";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 152;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "ItemID";
            this.dataGridViewTextBoxColumn5.FillWeight = 111.3851F;
            this.dataGridViewTextBoxColumn5.HeaderText = "會計科目";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 134;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "ItemChineseName";
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn6.FillWeight = 111.3851F;
            this.dataGridViewTextBoxColumn6.HeaderText = "科目名稱";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Width = 152;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "CurAMT";
            dataGridViewCellStyle13.NullValue = "0";
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewTextBoxColumn7.FillWeight = 111.3851F;
            this.dataGridViewTextBoxColumn7.HeaderText = "本期金額";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn7.Width = 146;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn8.DataPropertyName = "CurAMT2";
            dataGridViewCellStyle14.NullValue = "0";
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn8.FillWeight = 20.30457F;
            this.dataGridViewTextBoxColumn8.HeaderText = "";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn9.FillWeight = 20.30457F;
            this.dataGridViewTextBoxColumn9.HeaderText = "";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // frmPRT160
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 628);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmPRT160";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "資產負債表列印作業";
            this.Load += new System.EventHandler(this.frmPRT160_Load);
            this.Panel1.ResumeLayout(false);
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nMon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nYear2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMon2)).EndInit();
            this.pnlperiod1.ResumeLayout(false);
            this.pnlperiod1.PerformLayout();
            this.pnlperiod2.ResumeLayout(false);
            this.pnlperiod2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
