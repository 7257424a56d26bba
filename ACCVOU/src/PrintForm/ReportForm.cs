/*
 * Builds and shows a print preview of voucher reports for whichever dialog opened it. On load it
 * checks the opener's runtime type name, picks a report layout, and fills a DataSet either through
 * VOU100.PrintDataSet or through the SQLite query in CreateDataSet, which reads its filters
 * straight from the opener. It then loads the matching .mrt file, sets the CompanyName and
 * ShowSortForm variables and registers the data. It renders into SRV only after
 * StiReportTools.CheckReport accepts the report. Errors during preparation are caught and shown in
 * a message box rather than passed back to the opener.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Stimulsoft.Report;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCPub.VOU;
using ACCDAL;
using System.Data.SqlClient;
using RHTools;

namespace ACCVOU.PrintForm
{
    public partial class ReportForm : ACCBase.ReportFormBase
    {
        /// <summary>
        /// Opener passed to the constructor. Its runtime type selects the branch in
        /// ReportForm_Load, and it is cast back to that type to read the filter values.
        /// </summary>
        private Form dialogForm;

        private string _Connectstring;
        internal string Connectstring
        {
            get { return _Connectstring; }
            set { _Connectstring = value; }
        }

        private int _Producttype;
        internal int Producttype
        {
            get { return _Producttype; }
            set { _Producttype = value; }

        }

        ACCDAL.ProcessDAL.DataObject objDataObject = new ACCDAL.ProcessDAL.DataObject();
        ACCDAL.VOU.VOU130 objVOU130 = new ACCDAL.VOU.VOU130();

        #region 限定查詢條件
        private  string strPrintBegDate;
        private  string strPrintEndDate;
        #endregion

        /// <summary>
        /// Stores the opener before InitializeComponent, which is where ReportForm_Load gets wired,
        /// so the handler can read it.
        /// </summary>
        public ReportForm(Form currForm)
        {
            dialogForm = currForm;
            InitializeComponent();
        }

        private void ReportForm_Load(object sender, EventArgs e)
        {
            //準備報表檔案,讀取資料
            StiReport report = new StiReport();
            StiReportTools RTtool = new StiReportTools();
            DataSet ds = new DataSet();
            
            try
            {
                string reportName = "";

              
                #region 產生超變數資料集
                // The full type name, namespace included, is matched. An opener of any other type
                // leaves reportName empty and ds without tables, so the path becomes just the
                // report folder plus ".mrt".
                switch (dialogForm.GetType().ToString())
                {

                    case "ACCVOU.PrintForm.frmVOU100Dlg":

                        // The combo index maps to the layout in item order. For example, index 2
                        // (A4 landscape) gives VOU100_A4L, and with no selection (-1) reportName
                        // stays empty.
                        switch ((dialogForm as frmVOU100Dlg).cboPrintType.SelectedIndex)
                        {
                            case 0:
                                reportName = "VOU100_Cut";
                                break;
                            case 1:
                                reportName = "VOU100_A4P";
                                break;
                            case 2:
                                reportName = "VOU100_A4L";
                                break;
                            case 3:
                                reportName = "VOU100_A5P";
                                break;
                            case 4:
                                reportName = "VOU100_A5L";
                                break;
                        }

                        // The query object takes the dialog's trimmed ID range, dates, type (empty
                        // for all) and accounting standard. Its PrintDataSet result replaces the
                        // empty set created above.
                        ds = new VOU100()
                        {
                            BegID = (dialogForm as frmVOU100Dlg).BegID,
                            EndID = (dialogForm as frmVOU100Dlg).EndID,
                            BegDate = (dialogForm as frmVOU100Dlg).BegDate,
                            EndDate = (dialogForm as frmVOU100Dlg).EndDate,
                            Type = (dialogForm as frmVOU100Dlg).Type,
                            AccStandardForReport = (dialogForm as frmVOU100Dlg).Accstandardforreport,
                            Void = false
                        }.PrintDataSet();

                        // The result must contain a VOU100Detail table. With zero rows the user is
                        // told nothing was found, and the preview closes before any report file is
                        // loaded.
                        if (ds.Tables["VOU100Detail"].Rows.Count == 0)
                        {
                            IFMessage.Show("找不到任何資料！", IFMessage.HeaderText, IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                            this.Close();
                            return;
                        }

                        break;

                    case "ACCVOU.frmVOU130Dlg":

                        // Product types 1, 2, 4 and 5 share the VOU130 layout, and 3 and 6 use
                        // VOU130ASS. Both fill ds the same way, so only the layout differs. Any
                        // other value leaves reportName empty and ds without tables.
                        switch ((dialogForm as frmVOU130Dlg).printproductType)
                        {
                            case 1:
                            case 2:
                            case 4:
                            case 5:
                                reportName = "VOU130";
                                ds = CreateDataSet(dialogForm.GetType().ToString(), (dialogForm as frmVOU130Dlg).printproductType);
                                break;


                            case 3:
                            case 6:
                                reportName = "VOU130ASS";
                                ds = CreateDataSet(dialogForm.GetType().ToString(), (dialogForm as frmVOU130Dlg).printproductType);
                                break;
                        }
                        break;

                }
                #endregion

                //載入報表
                string fullpath = base.GetReportPath + reportName + ".mrt";
                // The dictionary variables set below are looked up by name in the loaded file, so
                // they can only be assigned after Load.
                report.Load(fullpath);

                //報表掛載Table的參數
                report.Dictionary.Variables["CompanyName"].Value = (base.GetCompanyName == "" ? "未啟動" : base.GetCompanyName);
                
                ACCDAL.Utility objUti = new ACCDAL.Utility();
                // An IsShowSortForm value of "1" becomes the text "true", and any other value,
                // empty included, gives "false". CompanyName above likewise falls back to a fixed
                // placeholder when the company name is empty.
                report.Dictionary.Variables["ShowSortForm"].Value = ((objUti.GetParValue("IsShowSortForm") == "1") ? "true" : "false");

                // Year format and amount decimal places are set on the checker before CheckReport
                // runs, which receives the report by reference.
                RTtool.YearType = base.YearType;
                RTtool.AmountDigits = Convert.ToInt32(GetSysDecime);

                report.RegData(ds);

                this.Text = "報表預覽 - " + dialogForm.Text;


                // The report is rendered and attached to the viewer only when the checker accepts
                // it for this company. Otherwise the viewer is left untouched and an error is
                // shown.
                if (RTtool.CheckReport(ref report, GetCompanyName))
                {
                    report.Render();
                    SRV.Report = report;
                    SRV.Zoom = 1;
                }
                else
                {
                    IFMessage.Show("報表驗證有誤", "Information", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Shows the full exception text followed by the message. The form itself is not
                // closed here.
                IFMessage.Show("" + ex.ToString() + System.Environment.NewLine + ex.Message, "報表準備錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs a parameterised SQLite query on TrunVou, with filters read from the opener cast to
        /// frmVOU130Dlg. Failures are shown in a message box, and the DataSet is returned as filled
        /// so far, possibly without a TrunVou table.
        /// </summary>
        private DataSet CreateDataSet(string classname,int ProductType)
        {
            DataSet logODS = new DataSet();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            try
            {
                sb.Remove(0, sb.Length);
                sb.Append("SELECT * FROM TrunVou ");
                // Each range bound is skipped when its parameter is an empty string. For example,
                // a BegID of '' makes TrunNo >= @BegID OR @BegID='' true for every row, so only
                // EndID limits the numbers.
                sb.Append("WHERE ProductType = @ProductType AND (TrunDate >= @BegDate OR @BegDate='') And (TrunDate <= @EndDate OR @EndDate='') ");
                sb.Append("AND (TrunNo >= @BegID OR @BegID='') ");
                sb.Append("AND (TrunNo <= @EndID OR @EndID='') ");
                sb.Append("AND (VoucherID >= @BegVouID OR @BegVouID='') ");
                sb.Append("AND (VoucherID <= @EndVouID OR @EndVouID='') ");
                sb.Append(" AND (TrunID = @No  OR @No='')");
                // Type "0" adds a clause that is always true, so no type filter applies. Any other
                // value filters on Truntype.
                if ((dialogForm as frmVOU130Dlg).Type == "0")
                {
                    sb.Append(" AND (''='') ");
                }
                else
                {
                    sb.Append(" AND Truntype = @Type ");
                }

                // The connection string comes from the DataObject field. The adapter opens and
                // closes the connection itself during Fill.
                System.Data.SQLite.SQLiteDataAdapter objODA = new System.Data.SQLite.SQLiteDataAdapter(sb.ToString(), objDataObject.ConnectionString);
                objODA.SelectCommand.Parameters.AddWithValue("@ProductType", (dialogForm as frmVOU130Dlg).printproductType);
                objODA.SelectCommand.Parameters.AddWithValue("@Type", (dialogForm as frmVOU130Dlg).Type);
                objODA.SelectCommand.Parameters.AddWithValue("@No", (dialogForm as frmVOU130Dlg).ID);
                objODA.SelectCommand.Parameters.AddWithValue("@BegDate", (dialogForm as frmVOU130Dlg).BegDate);
                objODA.SelectCommand.Parameters.AddWithValue("@EndDate", (dialogForm as frmVOU130Dlg).EndDate);
                objODA.SelectCommand.Parameters.AddWithValue("@BegID", (dialogForm as frmVOU130Dlg).BegID);
                objODA.SelectCommand.Parameters.AddWithValue("@EndID", (dialogForm as frmVOU130Dlg).EndID);
                objODA.SelectCommand.Parameters.AddWithValue("@BegVouID", (dialogForm as frmVOU130Dlg).BegVouID);
                objODA.SelectCommand.Parameters.AddWithValue("@EndVouID", (dialogForm as frmVOU130Dlg).EndVouID);
                // Rows land in a table named TrunVou inside the returned set.
                objODA.Fill(logODS, "TrunVou");

              

            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            return logODS;
        }

    }


}
