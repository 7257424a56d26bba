/*
 * Collects a date range, a department range and an account range, checks that the dates fall under
 * one accounting standard, then fills the grid with the general-ledger dataset or opens a report
 * preview. The profile object objPrint holds the last criteria: the query handler writes them
 * before calling RefreshData, Load and Enter read them back to rerun a query, and FormClosing
 * resets them. RefreshData itself receives only the detail flag. Every path repeats the standard
 * check, and that check also resets strDecime, the decimal count used to format the amount
 * columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ACCBase.popupForm;
using ACCPub.VOU;
using ACCDAL.PRT;
using ACCDAL;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCPRT
{
    public partial class frmPRT130 : ACCBase.PanelFormBase
    {
        private VOU100 objVOU100 = VOU100.GetProfile();
        /// <summary>
        /// Profile object obtained through GetProfile; its criteria and ReData flag are read and
        /// written by Load, Enter, the query handler and FormClosing.
        /// </summary>
        private PRT130 objPrint = PRT130.GetProfile();
        private DataSet dsPRT110;
        private ACCDAL.Utility objUti = new ACCDAL.Utility();

        /// <summary>
        /// Decimal places for the amount columns. Each standard check sets it from the SysDecime
        /// parameter or, for a different standard, from GetOldDecime.
        /// </summary>
        public int strDecime; //設定後面要幾位小數點
        /// <summary>
        /// Set by CheckStandardPeriod on each check and empty when the range has no single
        /// standard; exposed read-only through Accstandardforreport.
        /// </summary>
        string accstandardforreport = "";
        public frmPRT130()
        {
            InitializeComponent();
        }

        internal string Accstandardforreport
        {
            get { return accstandardforreport; }
        }

        private void frmPRT130_Load(object sender, EventArgs e)
        {
            // Turning off AutoGenerateColumns means only the designer columns, matched by
            // DataPropertyName, appear when the dataset is bound.
            SetGridUIFormat(DataGrid1);
            SetTWDateTimePickerShowMode(TwBegDate);
            SetTWDateTimePickerShowMode(TwEndDate);
            PrintCancel_Click += frmPRT130_PrintCancel_Click;
            PrintOK_Click += frmPRT130_PrintOK_Click;
            DataGrid1.AutoGenerateColumns = false;

            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));

            if (objPrint.ReData == "Y")  //編修則需帶入再查詢資料，查詢完不記憶
            {
                txBegDepNo.Text = objPrint.BegNo;
                txEndDepNo.Text = objPrint.EndNo;
                txBegID.Text = objPrint.BegID;
                txEndID.Text = objPrint.EndID;
                // The stored dates were written as yyyy/MM/dd strings (or the reset defaults) and
                // are parsed back here.
                TwBegDate.Value = Convert.ToDateTime(objPrint.BegDate);
                TwEndDate.Value = Convert.ToDateTime(objPrint.EndDate);
                RefreshData();

                // RefreshData has already run, so removing the ÿ character only changes what the
                // end boxes show and what a later query stores.
                if (txEndDepNo.Text.Contains("ÿ"))
                {
                    txEndDepNo.Text = txEndDepNo.Text.Replace("ÿ", "");
                }

                if (txEndID.Text.Contains("ÿ"))
                {
                    txEndID.Text = txEndID.Text.Replace("ÿ", "");
                }
            }
        }

        /// <summary>
        /// The designer wires all four range combo boxes to this handler.
        /// </summary>
        private void cboBegDepNo_MouseDown(object sender, MouseEventArgs e)
        {
            ShowSelectForm(sender);
        }

        private void ShowSelectForm(object sender)
        {
            // Substring(3) drops the first three characters of the sender's name, so
            // "cboBegItemID" passes "BegItemID" to the picker. Only ComboBox senders are expected.
            frmSelectData frm = new frmSelectData(((ComboBox)sender).Name.Substring(3), false, 0, false);
            frm.SetParentForm = this;
            try
            {
                switch (((ComboBox)sender).Name)
                {
                    case "cboBegDepNo":
                        frm.OriDataID = txBegDepNo.Text.Trim();
                        // The text box changes only on OK with a non-empty DataID; cancelling or
                        // returning an empty DataID keeps the current value.
                        if (frm.ShowDialog() == DialogResult.OK && frm.DataID != "")
                        {
                            txBegDepNo.Text = frm.DataID;
                            txBegDepNo.Focus();
                        }
                        break;

                    case "cboEndDepNo":
                        frm.OriDataID = txEndDepNo.Text.Trim();
                        if (frm.ShowDialog() == DialogResult.OK && frm.DataID != "")
                        {
                            txEndDepNo.Text = frm.DataID;
                            txEndDepNo.Focus();
                        }
                        break;

                    case "cboBegItemID":
                        frm.OriDataID = txBegID.Text.Trim();
                        if (frm.ShowDialog() == DialogResult.OK && frm.DataID != "")
                        {
                            txBegID.Text = frm.DataID;
                            txBegID.Focus();
                        }
                        break;

                    case "cboEndItemID":
                        frm.OriDataID = txEndID.Text.Trim();
                        if (frm.ShowDialog() == DialogResult.OK && frm.DataID != "")
                        {
                            txEndID.Text = frm.DataID;
                            txEndID.Focus();
                        }
                        break;
                }
            }
            catch (InvalidOperationException)
            {
                // InvalidOperationException gets a fixed message, and any other exception shows
                // its own text.
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The designer wires the query button here. If CheckStandardPeriod returns the current
        /// AccStandard, SysDecime decimals apply. A different standard needs the user's OK and
        /// takes its decimals from GetOldDecime. An empty result shows the crossing message and
        /// stops with nothing stored.
        /// </summary>
        private void frmPRT130_PrintOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Hiding the status panels first means a cancelled or rejected query leaves no
                // standard label from an earlier run.
                StatusBarPanel1.Visible = false;
                StatusBarPanelAccStandardRow.Visible = false;
                //********準則 check
                accstandardforreport = CheckStandardPeriod(TwBegDate.Value, TwEndDate.Value);
                if (!string.IsNullOrEmpty(accstandardforreport))
                {
                    if (accstandardforreport != AccStandard)
                    {
                        strDecime = Convert.ToInt32(objUti.GetOldDecime(accstandardforreport));
                        if (IFMessage.Show("請注意您目前查詢資料為會計準則「" + accstandardforreport + "」，請確認是否查詢?", "訊息",
                            IFMessageBoxButtons.OKCancel, IFMessageBoxIcon.Question) != IFMessageBoxDialogResult.OK)
                        {
                            StatusBarPanel1.Visible = false;
                            StatusBarPanelAccStandardRow.Visible = false;
                            return;
                        }
                        else
                        {
                            StatusBarPanel1.Visible = true;
                            StatusBarPanelAccStandardRow.Visible = true;
                            StatusBarPanelAccStandardRow.Text = accstandardforreport;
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
                    IFMessage.Show("查詢區間不允許跨準則！如需查詢歷年切換準則的年度，請至『會計準則切換處理作業』打開檢視紀錄", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    StatusBarPanel1.Visible = false;
                    StatusBarPanelAccStandardRow.Visible = false;
                    return;
                }
                // Criteria are stored only after the check passes. Clearing ReData stops Load from
                // rerunning this query on the next open.
                objPrint.ReData = "";
                objPrint.BegID = txBegID.Text.Trim();
                objPrint.EndID = txEndID.Text.Trim();
                objPrint.BegNo = txBegDepNo.Text.Trim();
                objPrint.EndNo = txEndDepNo.Text.Trim();
                objPrint.BegDate = TwBegDate.Value.ToString("yyyy/MM/dd");
                objPrint.EndDate = TwEndDate.Value.ToString("yyyy/MM/dd");
                objPrint.AccStandardForReport = accstandardforreport;
                // RefreshData repeats the standard check without asking again, so it recomputes
                // strDecime and the status panels from the same dates.
                RefreshData();
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The designer wires the print button here. It runs the same standard check but does not
        /// change strDecime and does not copy the criteria into objPrint before opening ReportForm.
        /// </summary>
        private void frmPRT130_PrintCancel_Click(object sender, EventArgs e)
        {
            //********準則 check
            accstandardforreport = CheckStandardPeriod(TwBegDate.Value, TwEndDate.Value);
            if (!string.IsNullOrEmpty(accstandardforreport))
            {
                if (accstandardforreport != AccStandard)
                {
                    if (IFMessage.Show("請注意您目前列印資料為會計準則「" + accstandardforreport + "」，請確認是否列印?", "訊息",
                        IFMessageBoxButtons.OKCancel, IFMessageBoxIcon.Question) != IFMessageBoxDialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else
            {
                IFMessage.Show("列印區間不允許跨準則！如需列印歷年切換準則的年度，請至『會計準則切換處理作業』打開檢視紀錄", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                return;
            }
            //接下來開啟Report Preview方式

            ReportForm report = new ReportForm(this);
            report.ShowDialog(this);
        }

        /// <summary>
        /// Load, Enter and the query handler all call this. An empty standard result returns
        /// silently and leaves the grid as it was.
        /// </summary>
        private void RefreshData()
        {
            try
            {
                StatusBarPanel1.Visible = false;
                StatusBarPanelAccStandardRow.Visible = false;
                accstandardforreport = CheckStandardPeriod(TwBegDate.Value, TwEndDate.Value); //超出歷史紀錄範圍則 =""
                if (!string.IsNullOrEmpty(accstandardforreport))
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
                // Only the detail flag is passed. Other criteria reach CreateDataSet only through
                // whatever objPrint already holds.
                dsPRT110 = objPrint.CreateDataSet(chkdetail.Checked);
                DataGrid1.DataSource = dsPRT110;
                DataGrid1.DataMember = "ACCGeneralLedgerPrint";
                DataGrid1.ReadOnly = true;


                // With strDecime 2 the format is "##,##0.00", so 1234.5 shows as 1,234.50.
                dDAmount.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);
                dCAmount.DefaultCellStyle.Format = "##,##0." + new string('0', strDecime);

                // Voucher date and notes columns show only in detail mode; the designer creates
                // them hidden.
                if (chkdetail.Checked)   //是否要列印明細
                {
                    dVoucherDate.Visible = true;
                    dNotes.Visible = true;
                }
                else
                {
                    dVoucherDate.Visible = false;
                    dNotes.Visible = false;
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets the stored criteria to empty ranges and the wide default dates, so the next open
        /// starts without the last query.
        /// </summary>
        private void frmPRT130_FormClosing(object sender, FormClosingEventArgs e)
        {
            objPrint.ReData = "";
            objPrint.BegNo = "";
            objPrint.EndNo = "";
            objPrint.BegID = "";
            objPrint.EndID = "";
            objPrint.BegDate = "1911/01/01";
            objPrint.EndDate = "9990/12/31";
        }

        /// <summary>
        /// Shared by chkdetail and chkControl to keep them mutually exclusive. Unchecking the other
        /// box fires this handler again, but only the unchecked branch runs there, so nothing
        /// loops.
        /// </summary>
        private void chkdetail_CheckedChanged(object sender, EventArgs e)
        {
            switch (((CheckBox)sender).Name)
            {
                case "chkdetail":
                    if (chkdetail.Checked)
                    {
                        chkControl.Checked = false;
                    }
                    break;

                case "chkControl":
                    if (chkControl.Checked)
                    {
                        chkdetail.Checked = false;
                    }
                    break;
            }
        }

        private void frmPRT130_Enter(object sender, EventArgs e)
        {
            // Rerunning the query from Enter needs both the CallByChildForm flag and a stored
            // start account.
            if (CallByChildForm && !string.IsNullOrEmpty(objPrint.BegID))
            {
                txBegDepNo.Text = objPrint.BegNo;
                txEndDepNo.Text = objPrint.EndNo;
                txBegID.Text = objPrint.BegID;
                txEndID.Text = objPrint.EndID;
                // Unlike Load, the dates are set through Text with the stored strings instead of
                // being parsed into Value.
                TwBegDate.Text = objPrint.BegDate;
                TwEndDate.Text = objPrint.EndDate;
                RefreshData();
            }
        }
    }
}
