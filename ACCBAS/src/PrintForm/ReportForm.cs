/*
 * Builds a Stimulsoft preview for whichever print dialog opened this form. The load handler
 * switches on the dialog's runtime class name to choose the .mrt name. It then fills a DataSet
 * from the matching BAS class, using that dialog's range properties. Next it loads the template,
 * sets the company and sort-form variables and the year and decimal settings, and registers the
 * data. It renders into SRV only if CheckReport passes. Any exception in these steps is shown as a
 * warning, and the viewer stays empty.
 */
using ACCBAS.AccIncomeForm;
using ACCDAL.BAS;
using RHTools;
using Stimulsoft.Report;
using System;
using System.Data;
using System.Windows.Forms;

namespace ACCBAS.PrintForm
{
    /// <summary>
    /// 基本資料報表預覽: the print dialog that opens it picks the report by its class name and
    /// supplies the ranges; the BAS data classes hold the data.
    /// </summary>
    public partial class ReportForm : ACCBase.ReportFormBase
    {
        /// <summary>
        /// Read only inside ReportForm_Load: its type selects the case and its properties supply
        /// the filters.
        /// </summary>
        private Form dialogForm;
        private ACCDAL.Utility objUtility = new ACCDAL.Utility();

        public ReportForm(Form form)
        {
            InitializeComponent();
            // Stored in the constructor because the Load handler, which runs after construction,
            // depends on it.
            this.dialogForm = form;
        }

        private void ReportForm_Load(object sender, EventArgs e)
        {
            StiReport report = new StiReport();
            StiReportTools reportTools = new StiReportTools();
            DataSet ds = new DataSet();
            try
            {
                string strReportName = "";
                // Matching uses the exact class name string. A dialog with any other name hits no
                // case, so strReportName stays "" and ds stays the empty DataSet created above.
                switch (dialogForm.GetType().Name)
                {
                    case "frmBAS110Dlg":
                        strReportName = "BAS110";
                        ds = new BAS110()
                        {
                            BegID = ((frmBAS110Dlg)dialogForm).BegID,
                            EndID = ((frmBAS110Dlg)dialogForm).EndID,
                            Name1 = ((frmBAS110Dlg)dialogForm).Name1
                        }.CreateDataSet();
                        break;
                    case "frmBAS120Dlg":
                        // cboType 0 科目一覽表, 1 科目期初金額明細表, 2 部門期初金額明細表.
                        frmBAS120Dlg dlg120 = (frmBAS120Dlg)dialogForm;
                        // For example, ReportType "2" gives BAS123. Any value other than "1" or
                        // "2", including an empty one, gives BAS121.
                        strReportName = dlg120.ReportType == "1" ? "BAS122" : dlg120.ReportType == "2" ? "BAS123" : "BAS121";
                        ds = new BAS120()
                        {
                            BegID = dlg120.BegID,
                            EndID = dlg120.EndID,
                            BegNo = dlg120.BegNo,
                            EndNo = dlg120.EndNo
                        }.CreateDataSet_RPT(strReportName);
                        break;
                    case "frmBAS130Dlg":
                        strReportName = "BAS130";
                        ds = new BAS130()
                        {
                            BegID = ((frmBAS130Dlg)dialogForm).BegID,
                            EndID = ((frmBAS130Dlg)dialogForm).EndID,
                            Name1 = ((frmBAS130Dlg)dialogForm).Name1
                        }.CreateDataSet();
                        break;
                    case "frmBAS140Dlg":
                        strReportName = "BAS140";
                        ds = new BAS140()
                        {
                            BegID = ((frmBAS140Dlg)dialogForm).BegID,
                            EndID = ((frmBAS140Dlg)dialogForm).EndID,
                            Name1 = ((frmBAS140Dlg)dialogForm).Name1
                        }.CreateDataSet();
                        break;
                    case "frmBAS150Dlg":
                        strReportName = "BAS150";
                        ds = new BAS150()
                        {
                            BegID = ((frmBAS150Dlg)dialogForm).BegID,
                            EndID = ((frmBAS150Dlg)dialogForm).EndID,
                            Name1 = ((frmBAS150Dlg)dialogForm).Name1
                        }.CreateDataSet();
                        break;
                    case "frmBAS170Dlg":
                        strReportName = "BAS170";
                        ds = new BAS170()
                        {
                            BegID = ((frmBAS170Dlg)dialogForm).BegID,
                            EndID = ((frmBAS170Dlg)dialogForm).EndID
                        }.CreateDataSet();
                        break;
                    case "frmBalanceCorrespond":
                        // 舊準則前期餘額: the old standard is the one the current year's mapping
                        // rows come from (0 GAAP, 1 EAS, 2 IFRS).
                        strReportName = "HLP150";
                        string[] standards = { "GAAP", "EAS", "IFRS" };
                        // Only the first row of AccBalanceOldStandard decides the old standard.
                        DataTable dtOld = new BAS120().GetBalanceCorrespondData().Tables["AccBalanceOldStandard"];
                        int oldStandard;
                        // If the table has no rows or the value does not parse as an integer, ds
                        // stays empty and HLP150 still loads. For example, a value of 2 selects
                        // "IFRS".
                        if (dtOld.Rows.Count > 0 && int.TryParse(dtOld.Rows[0]["AccountingStandard"].ToString(), out oldStandard))
                            ds = new BAS120().CreateDataSet_RPT(strReportName, standards[oldStandard]);
                        break;
                }

                // The path and name are joined directly, so GetReportPath must end with a
                // separator. For example, BAS110 loads GetReportPath + "BAS110.mrt".
                report.Load(GetReportPath + strReportName + ".mrt");

                // When no company name is set, the report prints 未啟動.
                report.Dictionary.Variables["CompanyName"].Value = GetCompanyName == "" ? "未啟動" : GetCompanyName;
                // Only a parameter value of "1" yields "true"; any other value yields "false".
                report.Dictionary.Variables["ShowSortForm"].Value = objUtility.GetParValue("IsShowSortForm") == "1" ? "true" : "false";

                reportTools.YearType = YearType;
                // This sets how many decimal places amounts are shown with, taken from the system
                // setting.
                reportTools.AmountDigits = Convert.ToInt32(GetSysDecime);

                // The data is registered before CheckReport and Render, so rendering works on this
                // DataSet.
                report.RegData(ds);
                this.Text = "報表預覽 - " + dialogForm.Text;
                // CheckReport takes the report by ref, together with the company name. Only a true
                // result renders the report and attaches it to the viewer at 100% zoom.
                if (reportTools.CheckReport(ref report, GetCompanyName))
                {
                    report.Render();
                    SRV.Report = report;
                    SRV.Zoom = 1d;
                }
                else
                {
                    // When the check fails, nothing is rendered and the preview opens empty after
                    // this warning.
                    com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("報表驗證有誤", "Information", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
                }
            }
            catch (Exception Exc)
            {
                // Failures from the data classes, the template load or rendering all end here, and
                // the preview opens empty.
                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(Exc.Message, "報表準備錯誤", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
            }
        }
    }
}
