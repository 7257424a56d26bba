/*
 * A Windows Forms screen for querying and printing an income statement over one date range, or two
 * ranges side by side when the comparison radio button is on. Query and print both resolve the
 * accounting standard of each range through CheckStandardPeriod, refuse ranges that cross
 * standards, and pick the number of decimal places from either the old standard or the "SysDecime"
 * parameter. Criteria live in the shared PRT150 profile object, so reopening the form, re-entering
 * it from a child form or closing it reads or resets that state. Double-checking a grid row hands
 * its account id to the PRT130 profile and opens that form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ACCDAL;
using ACCPub;
using ACCDAL.PRT;
using ACCBase;
using com.jalroNex.IFComponents.IFMessageBox;
namespace ACCPRT
{
    public partial class frmPRT150 : PanelFormBase
    {
        /// <summary>
        /// Filled by objPrint.CreateDataSet in RefreshData; the grid binds to its
        /// "ACCIncomeStatementPrint" table.
        /// </summary>
        DataSet dsPRT150;
        /// <summary>
        /// Profile objects come from GetProfile, and this form reads and writes them across opens,
        /// so values set here are seen by the PRT130 screen.
        /// </summary>
        PRT130 objPRT130 = PRT130.GetProfile();
        PRT150 objPrint = PRT150.GetProfile();
        Utility objUti = new Utility();
        /// <summary>
        /// Number of decimal places used to build the amount column format in RefreshData, for
        /// example 2 gives "##,##0.00".
        /// </summary>
        int strDecime;
        /// <summary>
        /// Accounting standard resolved for the first date range; the drill-down and the internal
        /// property below both pass it on.
        /// </summary>
        private string accstandardforreport = "";
        private string accstandardforreport2 = "";
        /// <summary>
        /// Re-entrancy guard for TwBegDate_ValueChanged, which sets the very pickers whose
        /// ValueChanged events call it.
        /// </summary>
        bool IsChanged = false;
        /// <summary>
        /// True when the two-period comparison is active; rdoperiod1_CheckedChanged keeps it in
        /// step with the radio buttons.
        /// </summary>
        bool periodcompare = false;

        public frmPRT150()
        {
            InitializeComponent();
        }

        public bool PeriodCompare
        {
            get { return periodcompare; }
            set { periodcompare = value; }
        }

        internal string Accstandardforreport
        {
            get { return accstandardforreport; }
        }

        /// <summary>
        /// Checking rdoperiod1 runs rdoperiod1_CheckedChanged, which lays out single-period mode
        /// and sets both dates to today. The ValueChanged handlers are attached only at the end, so
        /// none of these setup assignments trigger the month re-alignment.
        /// </summary>
        private void frmPRT150_Load(object sender, EventArgs e)
        {
            SetGridUIFormat(this.DataGrid1);
            this.SetTWDateTimePickerShowMode(this.TwBegDate);
            this.SetTWDateTimePickerShowMode(this.TwEndDate);
            this.SetTWDateTimePickerShowMode(this.TwBegDate2);
            this.SetTWDateTimePickerShowMode(this.TwEndDate2);
            base.PrintCancel_Click += new EventHandler(frmPRT150_PrintCancel_Click);
            base.PrintOK_Click += new EventHandler(frmPRT150_PrintOK_Click);
            DataGrid1.AutoGenerateColumns = false;

            rdoperiod1.Checked = true;
            // ReData "Y" means another screen left criteria in the profile, so they are restored
            // and the query runs at once.
            if (objPrint.ReData == "Y")
            {
                rdoperiod1.Checked = true;
                txBegDepNo.Text = objPrint.BegNo;
                txEndDepNo.Text = objPrint.EndNo;
                TwBegDate.Text = objPrint.BegDate;
                TwEndDate.Text = objPrint.EndDate;
                RefreshData();
            }

            // The drill-down button is usable only when the grid has rows, because OpenCon_Click
            // reads the current row.
            if (DataGrid1.RowCount > 0)
            {
                OpenCon.Enabled = true;
            }
            else
            {
                OpenCon.Enabled = false;
            }
            TwEndDate.ValueChanged += new EventHandler(TwBegDate_ValueChanged);
            TwBegDate.ValueChanged += new EventHandler(TwBegDate_ValueChanged);
            TwEndDate2.ValueChanged += new EventHandler(TwBegDate_ValueChanged);
            TwBegDate2.ValueChanged += new EventHandler(TwBegDate_ValueChanged);

        }

        private void cboBegDepNo_MouseDown(object sender, MouseEventArgs e)
        {
            ShowSelectForm(sender);
        }

        /// <summary>
        /// The dialog's first argument is the control name without its first three characters, so
        /// "cboBegDepNo" passes "BegDepNo". The combo boxes sit at the same location as the
        /// department text boxes and are wider than them, and clicking one opens this picker and
        /// writes the choice into the matching text box.
        /// </summary>
        private void ShowSelectForm(object sender)
        {
            ACCBase.popupForm.frmSelectData frmSelect = new ACCBase.popupForm.frmSelectData(((Control)sender).Name.Substring(3), false, 0, false);
            frmSelect.SetParentForm = (Form)this;

            try
            {
                switch (((Control)sender).Name)
                {
                    case "cboBegDepNo":
                        frmSelect.OriDataID = txBegDepNo.Text.Trim();
                        if (frmSelect.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // An OK result with an empty DataID leaves the existing text
                            // untouched.
                            if (frmSelect.DataID != "")
                            {
                                txBegDepNo.Text = frmSelect.DataID;
                                txBegDepNo.Focus();
                            }
                        }
                        break;
                    case "cboEndDepNo":
                        frmSelect.OriDataID = txEndDepNo.Text.Trim();
                        if (frmSelect.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            if (frmSelect.DataID != "")
                            {
                                txEndDepNo.Text = frmSelect.DataID;
                                txEndDepNo.Focus();
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (InvalidOperationException)
            {
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Query handler. It validates the accounting standard, saves the criteria to objPrint,
        /// then rebinds the grid through RefreshData.
        /// </summary>
        void frmPRT150_PrintOK_Click(object sender, EventArgs e)
        {
            try
            {
                StatusBarPanel1.Visible = false;
                StatusBarPanelAccStandardRow.Visible = false;
                // In single-period mode the second standard copies the first. In that case the
                // check below only requires a non-empty standard.
                accstandardforreport = CheckStandardPeriod(TwBegDate.Value, TwEndDate.Value);
                if (periodcompare)
                {
                    accstandardforreport2 = CheckStandardPeriod(TwBegDate2.Value, TwEndDate2.Value);
                }
                else
                {
                    accstandardforreport2 = accstandardforreport;
                }

                // Both ranges must resolve to the same non-empty standard. If period one resolves
                // to one standard and period two to another, or either resolves to empty, the
                // warning is shown and nothing is queried.
                if (!String.IsNullOrEmpty(accstandardforreport) && !String.IsNullOrEmpty(accstandardforreport2) && accstandardforreport == accstandardforreport2)
                {
                    if (accstandardforreport != AccStandard)
                    {
                        if (accstandardforreport != AccStandard)
                        {
                            // A standard different from the current AccStandard takes its decimal
                            // places from GetOldDecime and asks for confirmation. Answering
                            // anything but Yes hides the status bar panels and stops.
                            strDecime = Convert.ToInt32(objUti.GetOldDecime(accstandardforreport));
                            if (IFMessage.Show("請注意您目前查詢資料為會計準則「" + accstandardforreport + "」，請確認是否查詢?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) != IFMessageBoxDialogResult.Yes)
                            {
                                StatusBarPanel1.Visible = false;
                                StatusBarPanelAccStandardRow.Visible = false;
                                return;
                            }
                            StatusBarPanel1.Visible = true;
                            StatusBarPanelAccStandardRow.Visible = true;
                            StatusBarPanelAccStandardRow.Text = accstandardforreport;
                        }
                        else
                        {
                            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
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
                    return;
                }

                // The saved dates use "yyyy/MM/dd". The second range is written only in compare
                // mode, so the profile keeps its earlier second-range dates otherwise.
                objPrint.ReData = "";
                objPrint.BegNo = this.txBegDepNo.Text.Trim();
                objPrint.EndNo = this.txEndDepNo.Text.Trim();
                objPrint.BegDate = TwBegDate.Value.ToString("yyyy/MM/dd");
                objPrint.EndDate = TwEndDate.Value.ToString("yyyy/MM/dd");
                if (periodcompare)
                {
                    objPrint.BegDate2 = TwBegDate2.Value.ToString("yyyy/MM/dd");
                    objPrint.EndDate2 = TwEndDate2.Value.ToString("yyyy/MM/dd");
                }

                objPrint.AccStandardForReport = accstandardforreport;
                objPrint.PeriodCompare = periodcompare;

                // RefreshData re-resolves the standard from the first range only and resets the
                // status bar panels itself.
                RefreshData();

                if (DataGrid1.RowCount > 0)
                {
                    OpenCon.Enabled = true;
                }
                else
                {
                    OpenCon.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Print handler. It runs the same standard checks as the query, with print wording, then
        /// shows ReportForm modally with this form as its argument. Unlike the query it does not
        /// write the criteria to objPrint first.
        /// </summary>
        void frmPRT150_PrintCancel_Click(object sender, EventArgs e)
        {
            accstandardforreport = CheckStandardPeriod(TwBegDate.Value, TwEndDate.Value);
            if (periodcompare)
            {
                accstandardforreport2 = CheckStandardPeriod(TwBegDate2.Value, TwEndDate2.Value);
            }
            else
            {
                accstandardforreport2 = accstandardforreport;
            }


            if (!String.IsNullOrEmpty(accstandardforreport) && !String.IsNullOrEmpty(accstandardforreport2) && accstandardforreport == accstandardforreport2)
            {
                if (accstandardforreport != AccStandard)
                {
                    if (accstandardforreport != AccStandard)
                    {
                        strDecime = Convert.ToInt32(objUti.GetOldDecime(accstandardforreport));
                        if (IFMessage.Show("請注意您目前列印資料為會計準則「" + accstandardforreport + "」，請確認是否列印?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) != IFMessageBoxDialogResult.Yes)
                        {
                            StatusBarPanel1.Visible = false;
                            StatusBarPanelAccStandardRow.Visible = false;
                            return;
                        }
                        StatusBarPanel1.Visible = true;
                        StatusBarPanelAccStandardRow.Visible = true;
                        StatusBarPanelAccStandardRow.Text = accstandardforreport;
                    }
                    else
                    {
                        strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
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
                return;
            }

            ReportForm frmReportForm = new ReportForm(this);
            frmReportForm.ShowDialog(this);
        }

        /// <summary>
        /// Clears the standard panels and re-resolves the standard for the first range. An empty
        /// result returns before rebinding, so the grid keeps whatever it showed before.
        /// </summary>
        private void RefreshData()
        {
            StatusBarPanel1.Visible = false;
            StatusBarPanelAccStandardRow.Visible = false;

            accstandardforreport = CheckStandardPeriod(TwBegDate.Value, TwEndDate.Value);
            if (!String.IsNullOrEmpty(accstandardforreport))
            {
                if (accstandardforreport != AccStandard)
                {
                    strDecime = Convert.ToInt32(objUti.GetOldDecime(accstandardforreport));
                    StatusBarPanel1.Visible = true;
                    StatusBarPanelAccStandardRow.Visible = true;
                    StatusBarPanelAccStandardRow.Text = accstandardforreport;
                }
                else
                {
                    strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
                }
            }
            else
            {
                strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
                StatusBarPanel1.Visible = false;
                StatusBarPanelAccStandardRow.Visible = false;

                return;
            }

            dsPRT150 = objPrint.CreateDataSet();
            // Rebinds the grid to a fresh DataSet from the profile and applies the decimal format
            // to both amount columns. With strDecime 2 the format becomes "##,##0.00", and
            // negative amounts are shown in red.
            Type mydatatype = dsPRT150.Tables[0].Columns["CurAMT1"].DataType;

            DataGrid1.DataSource = dsPRT150;
            DataGrid1.DataMember = "ACCIncomeStatementPrint";
            DataGrid1.ReadOnly = true;
            dCurAMT1.DefaultCellStyle.Format = "" + "##,##0." + new string('0', strDecime);
            dCurAMT2.DefaultCellStyle.Format = "" + "##,##0." + new string('0', strDecime);
            DataGrid1.NegativeNumberColor = Color.Red;
        }

        /// <summary>
        /// Resets the shared profile on close. Clearing ReData stops the next Load from
        /// auto-querying, and the date bounds are widened to the range "1911/01/01" to
        /// "9990/12/31".
        /// </summary>
        private void frmPRT150_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                objPrint.ReData = "";
                objPrint.BegNo = "";
                objPrint.EndNo = "";
                objPrint.BegDate = "1911/01/01";
                objPrint.EndDate = "9990/12/31";
                objPrint.BegDate2 = "1911/01/01";
                objPrint.EndDate2 = "9990/12/31";
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Drill-down from the current row. Rows whose dItemid is DBNull are ignored.
        /// </summary>
        private void OpenCon_Click(object sender, EventArgs e)
        {
            if (DataGrid1.CurrentRow.Index < 0)
            {
                return;
            }
            try
            {
                if (DataGrid1.CurrentRow.Cells["dItemid"].Value != DBNull.Value)
                {
                    // The row's account id is used as both the begin and the end account, so
                    // PRT130 opens on that single account. Setting ReData to "Y" there makes
                    // PRT130 load with these criteria, in the same way as this form's Load.
                    objPRT130.ReData = "Y";
                    objPRT130.BegNo = txBegDepNo.Text.Trim();
                    objPRT130.EndNo = txEndDepNo.Text.Trim();
                    objPRT130.BegID = DataGrid1.CurrentRow.Cells["dItemid"].Value.ToString();
                    objPRT130.EndID = DataGrid1.CurrentRow.Cells["dItemid"].Value.ToString();
                    objPRT130.BegDate = TwBegDate.Value.ToString("yyyy/MM/dd");
                    objPRT130.EndDate = TwEndDate.Value.ToString("yyyy/MM/dd");
                    objPRT130.AccStandardForReport = accstandardforreport;
                    base.ToOpenForm("PRT130");
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show("檢視總分類帳錯誤:" + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// When returning from a child form, the criteria are reloaded from the profile and the
        /// query is re-run. After FormClosing, BegDate holds "1911/01/01", which is non-empty, so
        /// this branch can still run.
        /// </summary>
        private void frmPRT150_Enter(object sender, EventArgs e)
        {
            if (CallByChildForm == true && !String.IsNullOrEmpty(objPrint.BegDate))
            {
                txBegDepNo.Text = objPrint.BegNo;
                txEndDepNo.Text = objPrint.EndNo;
                TwBegDate.Text = objPrint.BegDate;
                TwEndDate.Text = objPrint.EndDate;
                RefreshData();
            }
        }

        /// <summary>
        /// Both radio buttons share this handler, and compare mode is simply "rdoperiod1 not
        /// checked".
        /// </summary>
        private void rdoperiod1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                periodcompare = rdoperiod1.Checked ? false : true;
                if (periodcompare)
                {
                    lbperiod1.Text = "第一期";
                    lb1.Visible = true;
                    lbperiod1.Visible = true;
                    TwBegDate.Visible = true;
                    TwEndDate.Visible = true;
                    lb2.Visible = true;
                    lbperiod2.Visible = true;
                    TwBegDate2.Visible = true;
                    TwEndDate2.Visible = true;
                    dCurAMT1.HeaderText = "第一期金額";
                    dCurAMT2.Visible = true;

                    // Compare mode defaults period one to the whole previous month and period two
                    // to today through month end. With today 2024-03-15, period one is 2024-02-01
                    // to 2024-02-29 and period two is 2024-03-15 to 2024-03-31.
                    TwBegDate.Value = DateTime.Today.AddMonths(-1).AddDays(-DateTime.Today.AddMonths(-1).Day + 1);
                    TwEndDate.Value = DateTime.Today.AddMonths(-1).AddMonths(1).AddDays(-DateTime.Today.AddMonths(-1).AddMonths(1).Day);
                    TwBegDate2.Value = DateTime.Today;
                    TwEndDate2.Value = DateTime.Today.AddMonths(1).AddDays(-DateTime.Today.AddMonths(1).Day);
                }
                else
                {
                    lbperiod1.Text = "日期區間";
                    lb1.Visible = true;
                    lbperiod1.Visible = true;
                    TwBegDate.Visible = true;
                    TwEndDate.Visible = true;
                    lb2.Visible = false;
                    lbperiod2.Visible = false;
                    TwBegDate2.Visible = false;
                    TwEndDate2.Visible = false;
                    dCurAMT1.HeaderText = "本期金額";
                    dCurAMT2.Visible = false;

                    // Single-period mode hides the second range and the second amount column, and
                    // resets the first range to today.
                    TwBegDate.Value = DateTime.Today;
                    TwEndDate.Value = DateTime.Today;

                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// In compare mode, picking any date snaps both ranges to adjacent whole months. The end
        /// dates are one millisecond before the next month begins.
        /// </summary>
        private void TwBegDate_ValueChanged(object sender, EventArgs e)
        {
            // Each assignment below raises ValueChanged again, and this early return stops that
            // recursion. The finally block clears the flag.
            if (IsChanged) return;
            try
            {
                if (rdoperiod2.Checked)
                {
                    DateTimePicker twd = (DateTimePicker)sender;
                    DateTime sD = twd.Value;
                    switch (twd.Name)
                    {
                        case "TwBegDate":
                        case "TwEndDate":
                            IsChanged = true;
                            // sD.AddDays(-sD.Day).AddDays(1).Date is the first day of sD's month.
                            // For sD 2024-05-20, period one becomes May 1 to May 31 23:59:59.999
                            // and period two becomes June 1 to June 30 23:59:59.999.
                            TwBegDate.Value = (sD.AddDays(sD.Day * -1)).AddDays(1).Date;
                            TwBegDate2.Value = ((sD.AddDays(sD.Day * -1)).AddDays(1).Date).AddMonths(1);
                            TwEndDate.Value = (((sD.AddDays(sD.Day * -1)).AddDays(1).Date).AddMonths(1)).AddMilliseconds(-1);
                            TwEndDate2.Value = ((sD.AddDays(sD.Day * -1)).AddDays(1).Date).AddMonths(2).AddMilliseconds(-1);
                            break;
                        case "TwBegDate2":
                        case "TwEndDate2":
                            IsChanged = true;
                            // A date picked in the second range makes that month period two and
                            // the month before it period one. For sD 2024-05-20, period one is
                            // April 1 to April 30 23:59:59.999 and period two is May 1 to May 31
                            // 23:59:59.999.
                            TwBegDate.Value = ((sD.AddDays(sD.Day * -1)).AddDays(1).Date).AddMonths(-1);
                            TwBegDate2.Value = (sD.AddDays(sD.Day * -1)).AddDays(1).Date;
                            TwEndDate.Value = ((sD.AddDays(sD.Day * -1)).AddDays(1).Date).AddMilliseconds(-1);
                            TwEndDate2.Value = ((sD.AddDays(sD.Day * -1)).AddDays(1).Date).AddMonths(1).AddMilliseconds(-1);
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            finally
            {
                IsChanged = false;
            }
        }
    }
}
