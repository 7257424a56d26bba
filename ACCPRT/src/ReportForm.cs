/*
 * Builds and shows a Stimulsoft report preview for whichever criteria dialog opened this form. On
 * load, the dialog's runtime class name selects a branch that copies the dialog's filter values
 * into a matching ACCDAL.PRT data object, fetches a DataSet from it and composes a template id.
 * The template file for that id is then loaded from the base report path. Its dictionary variables
 * are filled from the same dialog, plus currency and a sort-form flag from system parameters.
 * Amount decimals and year type are handed to StiReportTools, which must accept the report before
 * it is rendered into the viewer, and any exception on the way is shown as a warning instead of a
 * preview.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Stimulsoft.Report;

using com.jalroNex.IFComponents.IFMessageBox;
using RHTools;
using ACCDAL.PRT;
using ACCDAL;

namespace ACCPRT
{
    public partial class ReportForm : ACCBase.ReportFormBase
    {
        /// <summary>
        /// Criteria dialog supplied by the caller. Its class name drives both switch statements in
        /// ReportForm_Load, and its controls are read twice: once for the data query and once for
        /// template variables.
        /// </summary>
        Form dialogForm;
        /// <summary>
        /// Used for system parameter lookups (currency, start year and month, sort-form flag) and
        /// for the decimal setting of a standard other than the system one.
        /// </summary>
        Utility objUti = new Utility();
        string strPrintBegDate;
        string strPrintEndDate;
        /// <summary>
        /// Takes the dialog that collected the criteria; nothing is read from it until the Load
        /// event, which InitializeComponent wires to ReportForm_Load.
        /// </summary>
        public ReportForm(Form currForm)
        {
            // Stored before InitializeComponent, so the field is already set whenever the Load
            // handler runs.
            dialogForm = currForm;
            InitializeComponent();
        }

        /// <summary>
        /// Runs the whole pipeline once: query data, choose and load the template, fill its
        /// variables, set number formatting, validate, render. A dialog class handled in the first
        /// switch but not in the second gets its data but keeps the template's own variable values.
        /// </summary>
        private void ReportForm_Load(object sender, EventArgs e)
        {
            // Created before the try so every later step can use them. ds starts as an empty
            // DataSet, so a dialog class matched by no case registers no tables.
            StiReport r = new StiReport();
            StiReportTools sr = new StiReportTools();
            DataSet ds = new DataSet();
            try
            {
                // Stays empty when no case matches, which makes the template path just
                // GetReportPath followed by ".mrt".
                string rptid = "";
                // Strips the namespace from the type name, e.g. "ACCPRT.frmPRT100" becomes
                // "frmPRT100". With no dot, LastIndexOf returns -1 and Substring(0) keeps the
                // whole name.
                string ft = dialogForm.GetType().ToString();
                int i = ft.LastIndexOf(".");
                ft = ft.Substring(i + 1);

                // 報表資料
                switch (ft)
                {
                    // ID range, department range and date range, plus Type and WithCash. WithCash
                    // goes only to the query; Type is also passed to the template later.
                    case "frmPRT100":
                        rptid = "PRT100";
                        ACCDAL.PRT.PRT100 objPRT100 = new ACCDAL.PRT.PRT100
                        {
                            BegID = ((frmPRT100)dialogForm).txBegID.Text.Trim(),
                            EndID = ((frmPRT100)dialogForm).txEndID.Text.Trim(),
                            BegNo = ((frmPRT100)dialogForm).txBegDepNo.Text.Trim(),
                            EndNo = ((frmPRT100)dialogForm).txEndDepNo.Text.Trim(),
                            BegDate = ((frmPRT100)dialogForm).TwBegDate.Value.ToString(),
                            EndDate = ((frmPRT100)dialogForm).TwEndDate.Value.ToString(),
                            Type = ((frmPRT100)dialogForm).Type,
                            WithCash = ((frmPRT100)dialogForm).cbWithCash.Checked
                        };
                        // Set after the initializer, as in the other cases, but before
                        // CreateDataSet is called.
                        objPRT100.AccStandardForReport = ((frmPRT100)dialogForm).Accstandardforreport;
                        ds = objPRT100.CreateDataSet();
                        break;
                    // Department and date range only, with no ID range and no standard suffix on
                    // the template id.
                    case "frmPRT110":
                        rptid = "PRT110";
                        ACCDAL.PRT.PRT110 objPRT110 = new ACCDAL.PRT.PRT110
                        {
                            BegNo = ((frmPRT110)dialogForm).txBegDepNo.Text.Trim(),
                            EndNo = ((frmPRT110)dialogForm).txEndDepNo.Text.Trim(),
                            BegDate = ((frmPRT110)dialogForm).TwBegDate.Value.ToString(),
                            EndDate = ((frmPRT110)dialogForm).TwEndDate.Value.ToString()
                        };
                        objPRT110.AccStandardForReport = ((frmPRT110)dialogForm).Accstandardforreport;
                        ds = objPRT110.CreateDataSet();
                        break;
                    // The template id gets "_EAS" or "_IFRS" appended only for those two exact
                    // values. Any other value, including empty, loads plain PRT120.mrt; IFRS gives
                    // "PRT120_IFRS".
                    case "frmPRT120":
                        rptid = "PRT120";
                        ACCDAL.PRT.PRT120 objPRT120 = new ACCDAL.PRT.PRT120();
                        objPRT120.BegID = ((frmPRT120)dialogForm).txBegID.Text.Trim();
                        objPRT120.EndID = ((frmPRT120)dialogForm).txEndID.Text.Trim();
                        objPRT120.BegNo = ((frmPRT120)dialogForm).txBegDepNo.Text.Trim();
                        objPRT120.EndNo = ((frmPRT120)dialogForm).txEndDepNo.Text.Trim();
                        objPRT120.BegDate = ((frmPRT120)dialogForm).TwBegDate.Value.ToString();
                        objPRT120.EndDate = ((frmPRT120)dialogForm).TwEndDate.Value.ToString();
                        // ChkBeginningDate goes only to the query. This dialog's chkBlock is read
                        // later, as a template variable only.
                        objPRT120.BeginningDate = ((frmPRT120)dialogForm).ChkBeginningDate.Checked;
                        objPRT120.AccStandardForReport = ((frmPRT120)dialogForm).Accstandardforreport;
                        ds = objPRT120.CreateDataSet();
                        if (objPRT120.AccStandardForReport == "EAS")
                            rptid = rptid + "_EAS";
                        else if (objPRT120.AccStandardForReport == "IFRS")
                            rptid = rptid + "_IFRS";
                        break;
                    // chkControl picks the PRT131 layout instead of PRT130, and the standard
                    // suffix is added to either one; checked with EAS gives "PRT131_EAS".
                    case "frmPRT130":
                        if (((frmPRT130)dialogForm).chkControl.Checked)
                            rptid = "PRT131";
                        else
                            rptid = "PRT130";
                        ACCDAL.PRT.PRT130 objPRT130 = new ACCDAL.PRT.PRT130();
                        objPRT130.BegID = ((frmPRT130)dialogForm).txBegID.Text.Trim();
                        objPRT130.EndID = ((frmPRT130)dialogForm).txEndID.Text.Trim();
                        objPRT130.BegNo = ((frmPRT130)dialogForm).txBegDepNo.Text.Trim();
                        objPRT130.EndNo = ((frmPRT130)dialogForm).txEndDepNo.Text.Trim();
                        objPRT130.BegDate = ((frmPRT130)dialogForm).TwBegDate.Value.ToString();
                        objPRT130.EndDate = ((frmPRT130)dialogForm).TwEndDate.Value.ToString();
                        objPRT130.AccStandardForReport = ((frmPRT130)dialogForm).Accstandardforreport;
                        // chkdetail is passed straight to CreateDataSet instead of being set as a
                        // property, and the template id does not depend on it.
                        ds = objPRT130.CreateDataSet(((frmPRT130)dialogForm).chkdetail.Checked);
                        if (objPRT130.AccStandardForReport == "EAS")
                            rptid = rptid + "_EAS";
                        else if (objPRT130.AccStandardForReport == "IFRS")
                            rptid = rptid + "_IFRS";
                        break;
                    case "frmPRT140":
                        rptid = "PRT140";
                        ACCDAL.PRT.PRT140 objPRT140 = new ACCDAL.PRT.PRT140
                        {
                            BegNo = ((frmPRT140)dialogForm).txBegDepNo.Text.Trim(),
                            EndNo = ((frmPRT140)dialogForm).txEndDepNo.Text.Trim(),
                            BegDate = ((frmPRT140)dialogForm).TwBegDate.Value.ToString(),
                            EndDate = ((frmPRT140)dialogForm).TwEndDate.Value.ToString()
                        };
                        objPRT140.AccStandardForReport = ((frmPRT140)dialogForm).Accstandardforreport;
                        ds = objPRT140.CreateDataSet();
                        break;
                    // Two date ranges. Unlike the other cases, the dates reach the data object
                    // already formatted as yyyy/MM/dd, the same format used for the template
                    // variables.
                    case "frmPRT150":
                        ACCDAL.PRT.PRT150 objPRT150 = new ACCDAL.PRT.PRT150();
                        objPRT150.BegNo = ((frmPRT150)dialogForm).txBegDepNo.Text.Trim();
                        objPRT150.EndNo = ((frmPRT150)dialogForm).txEndDepNo.Text.Trim();
                        objPRT150.BegDate = ((frmPRT150)dialogForm).TwBegDate.Value.ToString("yyyy/MM/dd");
                        objPRT150.EndDate = ((frmPRT150)dialogForm).TwEndDate.Value.ToString("yyyy/MM/dd");
                        // The second range is copied to the data object even when PeriodCompare is
                        // off; only the template variables skip it in that case.
                        objPRT150.BegDate2 = ((frmPRT150)dialogForm).TwBegDate2.Value.ToString("yyyy/MM/dd");
                        objPRT150.EndDate2 = ((frmPRT150)dialogForm).TwEndDate2.Value.ToString("yyyy/MM/dd");
                        objPRT150.AccStandardForReport = ((frmPRT150)dialogForm).Accstandardforreport;
                        objPRT150.PeriodCompare = ((frmPRT150)dialogForm).PeriodCompare;
                        ds = objPRT150.CreateDataSet();
                        // The id is built in three steps, in this order: layout (chkPrint picks
                        // PRT151), standard suffix, then "_TwoPeriod". Checked with IFRS and
                        // compare on gives "PRT151_IFRS_TwoPeriod"; unchecked with EAS and compare
                        // off gives "PRT150_EAS".
                        if (((frmPRT150)dialogForm).chkPrint.Checked)
                            rptid = "PRT151";
                        else
                            rptid = "PRT150";

                        if (objPRT150.AccStandardForReport == "EAS")
                            rptid = rptid + "_EAS";
                        else if (objPRT150.AccStandardForReport == "IFRS")
                            rptid = rptid + "_IFRS";

                        if (objPRT150.PeriodCompare)
                            rptid = rptid + "_TwoPeriod";

                        break;
                    case "frmPRT160":
                        // Layout number is the cboPrint index times three: 0 gives "PRT160", 1
                        // gives "PRT163", 2 gives "PRT166", and no selection (-1) gives "PRT16-3".
                        // No standard suffix is added in this case.
                        rptid = "PRT16" + (((frmPRT160)dialogForm).cboPrint.SelectedIndex * 3).ToString();
                        ACCDAL.PRT.PRT161 objPRT161 = new ACCDAL.PRT.PRT161();
                        objPRT161.BegNo = ((frmPRT160)dialogForm).cboBegDepNo.Text.Trim();
                        objPRT161.EndNo = ((frmPRT160)dialogForm).cboEndDepNo.Text.Trim();
                        objPRT161.Year = ((frmPRT160)dialogForm).nYear.Text.Trim();
                        objPRT161.Mon = ((frmPRT160)dialogForm).nMon.Text.Trim();
                        objPRT161.IncludePreIncome = ((frmPRT160)dialogForm).chkIncludePreIncome.Checked;
                        // Any cboIncludePriorIncome index other than 0 sets the flag, including -1
                        // when nothing is selected.
                        objPRT161.IncludePriorIncome = ((frmPRT160)dialogForm).cboIncludePriorIncome.SelectedIndex == 0 ? false : true;
                        objPRT161.AccStandardForReport = ((frmPRT160)dialogForm).Accstandardforreport;
                        objPRT161.PeriodCompare = ((frmPRT160)dialogForm).PeriodCompare;
                        // The second year and month are read only in compare mode, and
                        // "_TwoPeriod" is appended after the index-based id; index 1 gives
                        // "PRT163_TwoPeriod".
                        if (objPRT161.PeriodCompare)
                        {
                            objPRT161.Year2 = ((frmPRT160)dialogForm).nYear2.Text.Trim();
                            objPRT161.Mon2 = ((frmPRT160)dialogForm).nMon2.Text.Trim();
                            rptid = rptid + "_TwoPeriod";
                        }
                        // cboSP's index and the standard are passed as arguments to CreateDataSet,
                        // not as properties.
                        ds = objPRT161.CreateDataSet(((frmPRT160)dialogForm).cboSP.SelectedIndex, ((frmPRT160)dialogForm).Accstandardforreport);
                        break;
                    // Reuses the PRT160 template with a start-account data object. The query uses
                    // today's year and month, while the Year and Mon variables are filled later
                    // from the accStart and accMon parameters, so the two need not match.
                    case "frmBAS120":
                        rptid = "PRT160";
                        ACCDAL.PRT.PRT161_StartAcc objPRT161_StartAcc = new ACCDAL.PRT.PRT161_StartAcc();
                        objPRT161_StartAcc.Year = DateTime.Today.Year.ToString();
                        objPRT161_StartAcc.Mon = DateTime.Today.Month.ToString();
                        ds = objPRT161_StartAcc.CreateDataSet();
                        break;
                    // PRT170, PRT180 and PRT190 filter by department and by a year-month range
                    // taken as text from the year and month boxes. They load a template with no
                    // suffix.
                    case "frmPRT170":
                        rptid = "PRT170";
                        ACCDAL.PRT.PRT170 objPRT170 = new ACCDAL.PRT.PRT170
                        {
                            BegNo = ((frmPRT170)dialogForm).txBegDepNo.Text.Trim(),
                            EndNo = ((frmPRT170)dialogForm).txEndDepNo.Text.Trim(),
                            BegYear = ((frmPRT170)dialogForm).nBegYear.Text.Trim(),
                            EndYear = ((frmPRT170)dialogForm).nEndYear.Text.Trim(),
                            BegMon = ((frmPRT170)dialogForm).nBegMon.Text.Trim(),
                            EndMon = ((frmPRT170)dialogForm).nEndMon.Text.Trim()
                        };
                        objPRT170.AccStandardForReport = ((frmPRT170)dialogForm).Accstandardforreport;
                        ds = objPRT170.CreateDataSet();
                        break;
                    case "frmPRT180":
                        rptid = "PRT180";
                        ACCDAL.PRT.PRT180 objPRT180 = new ACCDAL.PRT.PRT180
                        {
                            BegNo = ((frmPRT180)dialogForm).txBegDepNo.Text.Trim(),
                            EndNo = ((frmPRT180)dialogForm).txEndDepNo.Text.Trim(),
                            BegYear = ((frmPRT180)dialogForm).nBegYear.Text.Trim(),
                            EndYear = ((frmPRT180)dialogForm).nEndYear.Text.Trim(),
                            BegMon = ((frmPRT180)dialogForm).nBegMon.Text.Trim(),
                            EndMon = ((frmPRT180)dialogForm).nEndMon.Text.Trim()
                        };
                        objPRT180.AccStandardForReport = ((frmPRT180)dialogForm).Accstandardforreport;
                        ds = objPRT180.CreateDataSet();
                        break;
                    case "frmPRT190":
                        rptid = "PRT190";
                        ACCDAL.PRT.PRT190 objPRT190 = new ACCDAL.PRT.PRT190
                        {
                            BegNo = ((frmPRT190)dialogForm).txBegDepNo.Text.Trim(),
                            EndNo = ((frmPRT190)dialogForm).txEndDepNo.Text.Trim(),
                            BegYear = ((frmPRT190)dialogForm).nBegYear.Text.Trim(),
                            EndYear = ((frmPRT190)dialogForm).nEndYear.Text.Trim(),
                            BegMon = ((frmPRT190)dialogForm).nBegMon.Text.Trim(),
                            EndMon = ((frmPRT190)dialogForm).nEndMon.Text.Trim()
                        };
                        objPRT190.AccStandardForReport = ((frmPRT190)dialogForm).Accstandardforreport;
                        ds = objPRT190.CreateDataSet();
                        break;
                    // Criteria come from the dialog's properties (SelectItem, BegDate, EndDate,
                    // BegDepNo, EndDepNo). The template variables later come from its TwBegDate,
                    // TwEndDate and department text boxes instead.
                    case "frmPRT200":
                        rptid = "PRT200";
                        ACCDAL.PRT.PRT200Print objPRT200 = new ACCDAL.PRT.PRT200Print
                        {
                            isCheck = ((frmPRT200)dialogForm).SelectItem,
                            BegDate = ((frmPRT200)dialogForm).BegDate,
                            EndDate = ((frmPRT200)dialogForm).EndDate,
                            BegNo = ((frmPRT200)dialogForm).BegDepNo,
                            EndNo = ((frmPRT200)dialogForm).EndDepNo
                        };
                        objPRT200.AccStandardForReport = ((frmPRT200)dialogForm).Accstandardforreport;
                        ds = objPRT200.CreateDataSet();
                        break;
                }
                // 報表檔
                objUti = new Utility();
                // No separator is inserted, so the id plus ".mrt" is joined directly onto
                // GetReportPath; the PRT150 example above loads "PRT150_EAS.mrt".
                string rptpath = base.GetReportPath + rptid + ".mrt";
                // The template is loaded before any variable or data is assigned, because those
                // live in the report that the loaded file defines. Any exception raised here is
                // handled by the catch below.
                r.Load(rptpath);

                // 報表參數
                switch (ft)
                {
                    // Second pass over the same dialog, copying criteria into variables the
                    // template declares by name. Here dates are always yyyy/MM/dd strings,
                    // whatever was passed to the query.
                    case "frmPRT100":
                        r.Dictionary.Variables["BegID"].Value = ((frmPRT100)dialogForm).txBegID.Text.Trim();
                        r.Dictionary.Variables["EndID"].Value = ((frmPRT100)dialogForm).txEndID.Text.Trim();
                        r.Dictionary.Variables["BegDate"].Value = ((frmPRT100)dialogForm).TwBegDate.Value.ToString("yyyy/MM/dd");
                        r.Dictionary.Variables["EndDate"].Value = ((frmPRT100)dialogForm).TwEndDate.Value.ToString("yyyy/MM/dd");
                        r.Dictionary.Variables["BegNo"].Value = ((frmPRT100)dialogForm).txBegDepNo.Text.Trim();
                        r.Dictionary.Variables["EndNo"].Value = ((frmPRT100)dialogForm).txEndDepNo.Text.Trim();
                        r.Dictionary.Variables["Type"].Value = ((frmPRT100)dialogForm).Type;
                        r.Dictionary.Variables["Accstandardforreport"].Value = ((frmPRT100)dialogForm).Accstandardforreport;
                        break;
                    case "frmPRT110":
                        r.Dictionary.Variables["BegDate"].Value = ((frmPRT110)dialogForm).TwBegDate.Value.ToString("yyyy/MM/dd");
                        r.Dictionary.Variables["EndDate"].Value = ((frmPRT110)dialogForm).TwEndDate.Value.ToString("yyyy/MM/dd");
                        r.Dictionary.Variables["BegNo"].Value = ((frmPRT110)dialogForm).txBegDepNo.Text.Trim();
                        r.Dictionary.Variables["EndNo"].Value = ((frmPRT110)dialogForm).txEndDepNo.Text.Trim();
                        r.Dictionary.Variables["Accstandardforreport"].Value = ((frmPRT110)dialogForm).Accstandardforreport;
                        break;
                    case "frmPRT120":
                        r.Dictionary.Variables["BegID"].Value = ((frmPRT120)dialogForm).txBegID.Text.Trim();
                        r.Dictionary.Variables["EndID"].Value = ((frmPRT120)dialogForm).txEndID.Text.Trim();
                        r.Dictionary.Variables["BegDate"].Value = ((frmPRT120)dialogForm).TwBegDate.Value.ToString("yyyy/MM/dd");
                        r.Dictionary.Variables["EndDate"].Value = ((frmPRT120)dialogForm).TwEndDate.Value.ToString("yyyy/MM/dd");
                        r.Dictionary.Variables["BegNo"].Value = ((frmPRT120)dialogForm).txBegDepNo.Text.Trim();
                        r.Dictionary.Variables["EndNo"].Value = ((frmPRT120)dialogForm).txEndDepNo.Text.Trim();
                        // Stored as lowercase text "true" or "false", taken from bool.ToString()
                        // and lowered, not as a boolean.
                        r.Dictionary.Variables["Block"].Value = ((frmPRT120)dialogForm).chkBlock.Checked.ToString().ToLower();
                        r.Dictionary.Variables["Accstandardforreport"].Value = ((frmPRT120)dialogForm).Accstandardforreport;
                        break;
                    case "frmPRT130":
                        r.Dictionary.Variables["BegID"].Value = ((frmPRT130)dialogForm).txBegID.Text.Trim();
                        r.Dictionary.Variables["EndID"].Value = ((frmPRT130)dialogForm).txEndID.Text.Trim();
                        r.Dictionary.Variables["BegDate"].Value = ((frmPRT130)dialogForm).TwBegDate.Value.ToString("yyyy/MM/dd");
                        r.Dictionary.Variables["EndDate"].Value = ((frmPRT130)dialogForm).TwEndDate.Value.ToString("yyyy/MM/dd");
                        r.Dictionary.Variables["BegNo"].Value = ((frmPRT130)dialogForm).txBegDepNo.Text.Trim();
                        r.Dictionary.Variables["EndNo"].Value = ((frmPRT130)dialogForm).txEndDepNo.Text.Trim();
                        r.Dictionary.Variables["Block"].Value = ((frmPRT130)dialogForm).chkBlock.Checked.ToString().ToLower();
                        r.Dictionary.Variables["Accstandardforreport"].Value = ((frmPRT130)dialogForm).Accstandardforreport;
                        break;
                    case "frmPRT140":
                        r.Dictionary.Variables["BegDate"].Value = ((frmPRT140)dialogForm).TwBegDate.Value.ToString("yyyy/MM/dd");
                        r.Dictionary.Variables["EndDate"].Value = ((frmPRT140)dialogForm).TwEndDate.Value.ToString("yyyy/MM/dd");
                        r.Dictionary.Variables["BegNo"].Value = ((frmPRT140)dialogForm).txBegDepNo.Text.Trim();
                        r.Dictionary.Variables["EndNo"].Value = ((frmPRT140)dialogForm).txEndDepNo.Text.Trim();
                        r.Dictionary.Variables["Accstandardforreport"].Value = ((frmPRT140)dialogForm).Accstandardforreport;
                        break;
                    case "frmPRT150":
                        r.Dictionary.Variables["BegDate"].Value = ((frmPRT150)dialogForm).TwBegDate.Value.ToString("yyyy/MM/dd");
                        r.Dictionary.Variables["EndDate"].Value = ((frmPRT150)dialogForm).TwEndDate.Value.ToString("yyyy/MM/dd");
                        // BegDate2 and EndDate2 are assigned only in compare mode; otherwise they
                        // keep whatever value the template file holds.
                        if (((frmPRT150)dialogForm).PeriodCompare)
                        {
                            r.Dictionary.Variables["BegDate2"].Value = ((frmPRT150)dialogForm).TwBegDate2.Value.ToString("yyyy/MM/dd");
                            r.Dictionary.Variables["EndDate2"].Value = ((frmPRT150)dialogForm).TwEndDate2.Value.ToString("yyyy/MM/dd");
                        }
                        r.Dictionary.Variables["BegNo"].Value = ((frmPRT150)dialogForm).txBegDepNo.Text.Trim();
                        r.Dictionary.Variables["EndNo"].Value = ((frmPRT150)dialogForm).txEndDepNo.Text.Trim();
                        r.Dictionary.Variables["Accstandardforreport"].Value = ((frmPRT150)dialogForm).Accstandardforreport;
                        break;
                    case "frmPRT160":
                        r.Dictionary.Variables["Year"].Value = ((frmPRT160)dialogForm).nYear.Text.Trim();
                        r.Dictionary.Variables["Mon"].Value = ((frmPRT160)dialogForm).nMon.Text.Trim();
                        if (((frmPRT160)dialogForm).PeriodCompare)
                        {
                            r.Dictionary.Variables["Year2"].Value = ((frmPRT160)dialogForm).nYear2.Text.Trim();
                            r.Dictionary.Variables["Mon2"].Value = ((frmPRT160)dialogForm).nMon2.Text.Trim();
                        }
                        r.Dictionary.Variables["BegNo"].Value = ((frmPRT160)dialogForm).cboBegDepNo.Text.Trim();
                        r.Dictionary.Variables["EndNo"].Value = ((frmPRT160)dialogForm).cboEndDepNo.Text.Trim();
                        r.Dictionary.Variables["Accstandardforreport"].Value = ((frmPRT160)dialogForm).Accstandardforreport;
                        break;
                    case "frmBAS120":
                        // Taken from system parameters here, not from the dialog and not from the
                        // today-based values given to the query.
                        r.Dictionary.Variables["Year"].Value = objUti.GetParValue("accStart");
                        r.Dictionary.Variables["Mon"].Value = objUti.GetParValue("accMon");
                        break;
                    case "frmPRT170":
                        // Year and month texts are joined with a slash exactly as typed, with no
                        // padding, so a month typed as 3 stays "3" rather than "03".
                        r.Dictionary.Variables["BegYM"].Value = ((frmPRT170)dialogForm).nBegYear.Text.Trim() + "/" + ((frmPRT170)dialogForm).nBegMon.Text.Trim();
                        r.Dictionary.Variables["EndYM"].Value = ((frmPRT170)dialogForm).nEndYear.Text.Trim() + "/" + ((frmPRT170)dialogForm).nEndMon.Text.Trim();
                        r.Dictionary.Variables["BegNo"].Value = ((frmPRT170)dialogForm).txBegDepNo.Text.Trim();
                        r.Dictionary.Variables["EndNo"].Value = ((frmPRT170)dialogForm).txEndDepNo.Text.Trim();
                        r.Dictionary.Variables["Accstandardforreport"].Value = ((frmPRT170)dialogForm).Accstandardforreport;
                        break;
                    case "frmPRT180":
                        r.Dictionary.Variables["BegYM"].Value = ((frmPRT180)dialogForm).nBegYear.Text.Trim() + "/" + ((frmPRT180)dialogForm).nBegMon.Text.Trim();
                        r.Dictionary.Variables["EndYM"].Value = ((frmPRT180)dialogForm).nEndYear.Text.Trim() + "/" + ((frmPRT180)dialogForm).nEndMon.Text.Trim();
                        r.Dictionary.Variables["BegNo"].Value = ((frmPRT180)dialogForm).txBegDepNo.Text.Trim();
                        r.Dictionary.Variables["EndNo"].Value = ((frmPRT180)dialogForm).txEndDepNo.Text.Trim();
                        r.Dictionary.Variables["Accstandardforreport"].Value = ((frmPRT180)dialogForm).Accstandardforreport;
                        break;
                    case "frmPRT190":
                        r.Dictionary.Variables["BegYM"].Value = ((frmPRT190)dialogForm).nBegYear.Text.Trim() + "/" + ((frmPRT190)dialogForm).nBegMon.Text.Trim();
                        r.Dictionary.Variables["EndYM"].Value = ((frmPRT190)dialogForm).nEndYear.Text.Trim() + "/" + ((frmPRT190)dialogForm).nEndMon.Text.Trim();
                        r.Dictionary.Variables["BegNo"].Value = ((frmPRT190)dialogForm).txBegDepNo.Text.Trim();
                        r.Dictionary.Variables["EndNo"].Value = ((frmPRT190)dialogForm).txEndDepNo.Text.Trim();
                        r.Dictionary.Variables["Accstandardforreport"].Value = ((frmPRT190)dialogForm).Accstandardforreport;
                        break;
                    case "frmPRT200":
                        r.Dictionary.Variables["BegDate"].Value = ((frmPRT200)dialogForm).TwBegDate.Value.ToString("yyyy/MM/dd");
                        r.Dictionary.Variables["EndDate"].Value = ((frmPRT200)dialogForm).TwEndDate.Value.ToString("yyyy/MM/dd");
                        r.Dictionary.Variables["BegNo"].Value = ((frmPRT200)dialogForm).txBegDepNo.Text.Trim();
                        r.Dictionary.Variables["EndNo"].Value = ((frmPRT200)dialogForm).txEndDepNo.Text.Trim();
                        r.Dictionary.Variables["Accstandardforreport"].Value = ((frmPRT200)dialogForm).Accstandardforreport;
                        break;
                }
                // 公司名稱
                r.Dictionary.Variables["CompanyName"].Value = base.GetCompanyName == "" ? "未啟動" : base.GetCompanyName;
                // 幣別
                r.Dictionary.Variables["Cur"].Value = objUti.GetParValue("accCur");
                // Becomes "true" only when the parameter is exactly "1"; any other value,
                // including empty, gives "false".
                r.Dictionary.Variables["ShowSortForm"].Value = objUti.GetParValue("IsShowSortForm") == "1" ? "true" : "false";

                // Picks the decimals for amounts. If the template declares Accstandardforreport,
                // its current value is compared with the system standard: either the value set
                // above or, when no case set it, the template's own. A match uses the system
                // decimals; otherwise GetOldDecime supplies the decimals for that standard.
                // Templates without the variable always use the system decimals.
                if (r.Dictionary.Variables.Contains("Accstandardforreport"))
                {
                    string strAccStandard = r.Dictionary.Variables["Accstandardforreport"].Value;
                    sr.AmountDigits = (strAccStandard == base.AccStandard ? Convert.ToInt32(base.GetSysDecime) : Convert.ToInt32(objUti.GetOldDecime(strAccStandard)));

                }
                else
                    sr.AmountDigits = Convert.ToInt32(base.GetSysDecime);

                // Copied to the checker before CheckReport is called.
                sr.YearType = base.YearType;
                // Data is registered after the template is loaded and before validation and
                // rendering, so Render works on the DataSet built in the first switch.
                r.RegData(ds);

                // Window title is a fixed preview prefix followed by the dialog's own caption.
                Text = "報表預覽 - " + dialogForm.Text;

                // CheckReport receives the report by ref together with the company name, and
                // whatever report it leaves in r is the one rendered. Only a true result renders;
                // false shows a validation warning and leaves the viewer without a report.
                if (sr.CheckReport(ref r, base.GetCompanyName))
                {
                    r.Render();

                    SRV.Report = r;
                    // A zoom of 1 shows pages at 100 percent.
                    SRV.Zoom = 1;
                }
                else
                {
                    IFMessage.Show("報表驗證有誤", "Information", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the queries, the template load or the variable assignments
                // ends here. Only its message is shown, and the form stays open without a rendered
                // report.
                IFMessage.Show(ex.Message, "報表準備錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
            }
        }
    }
}
