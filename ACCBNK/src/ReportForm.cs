/*
 * Builds and previews a Stimulsoft report for whichever dialog form it was constructed with. On
 * load it takes the dialog's class name, picks a report template and fills a DataSet. The BNK100
 * and BNK110 dialogs go through BNK100.PrintDataSet, the BAS170 dialog through
 * BAS170.CreateDataSet, and the BNK120 dialog through the SQLite query in CreateDataSet. It then
 * loads the .mrt template from the base report path and copies the dialog's ranges and shared
 * company settings into report variables. The data is registered, and the report renders into the
 * SRV viewer only if StiReportTools.CheckReport accepts it.
 */
using ACCBLL;
using ACCDAL;
using ACCDAL.BAS;
using ACCDAL.ProcessDAL;
using ACCPub.BNK;
using ACCBAS.PrintForm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ACCBNK
{
    public partial class ReportForm : ACCBase.ReportFormBase
    {
        /// <summary>
        /// Dialog that supplies every query value; its runtime class name picks the branch in both
        /// switches and its Text goes into the window title.
        /// </summary>
        private Form dialogForm;  //宣告一個Form類別的物件
        private string strPrintEndDate;
        /// <summary>
        /// Supplies the SQLite connection string used by CreateDataSet.
        /// </summary>
        private ACCDAL.ProcessDAL.DataObject objDataObject = new ACCDAL.ProcessDAL.DataObject();

        /// <summary>
        /// Only stores the dialog; nothing is read from it until ReportForm_Load, so its fields
        /// must already be filled in by then.
        /// </summary>
        public ReportForm(Form form)
        {
            InitializeComponent();
            this.dialogForm = form;
        }

        private void ReportForm_Load(object sender, EventArgs e)
        {
            Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
            RHTools.StiReportTools StiReportTools = new RHTools.StiReportTools();
            // Starts empty, so a dialog name matching no case still reaches RegData with an empty
            // DataSet.
            DataSet ds = new DataSet();
            try
            {
                string strReportName = "";

                string strDialogFormName = dialogForm.GetType().ToString();
                // Keeps the text after the last dot of the full type name, e.g.
                // "ACCBNK.frmBNK110Dlg" gives index 6 and Substring(7) gives "frmBNK110Dlg"; with
                // no dot LastIndexOf returns -1 and the whole name is kept.
                int X = strDialogFormName.LastIndexOf(".");
                strDialogFormName = strDialogFormName.Substring(X + 1);

                // Chooses the template name and data source; each case casts dialogForm to the
                // type its string names, so the two must stay in step.
                switch (strDialogFormName)
                {
                    case "frmBNK100Dlg":
                        strReportName = "BNK100";
                        // Data comes from BNK100.PrintDataSet using the dialog's ranges, type and
                        // standard; Void is always passed as false here.
                        ds = new ACCPub.BNK.BNK100()
                        {
                            BegID = ((frmBNK100Dlg)dialogForm).BegID,
                            EndID = ((frmBNK100Dlg)dialogForm).EndID,
                            BegDate = ((frmBNK100Dlg)dialogForm).BegDate,
                            EndDate = ((frmBNK100Dlg)dialogForm).EndDate,
                            Type = ((frmBNK100Dlg)dialogForm).Type,
                            AccStandardForReport = ((frmBNK100Dlg)dialogForm).Accstandardforreport,
                            Void = false
                        }.PrintDataSet();
                        break;
                    case "frmBNK110Dlg":
                        // Same template and data class as the BNK100 case, fed from the BNK110
                        // dialog's identically named properties, again with Void false.
                        strReportName = "BNK100";
                        ds = new ACCPub.BNK.BNK100()
                        {
                            BegID = ((frmBNK110Dlg)dialogForm).BegID,
                            EndID = ((frmBNK110Dlg)dialogForm).EndID,
                            BegDate = ((frmBNK110Dlg)dialogForm).BegDate,
                            EndDate = ((frmBNK110Dlg)dialogForm).EndDate,
                            Type = ((frmBNK110Dlg)dialogForm).Type,
                            AccStandardForReport = ((frmBNK110Dlg)dialogForm).Accstandardforreport,
                            Void = false
                        }.PrintDataSet();
                        break;
                    case "frmBNK120Dlg":
                        strReportName = "BNK120";
                        // Only this case builds its data locally, through the SQLite query in
                        // CreateDataSet, which reads its ranges straight from dialogForm.
                        ds = CreateDataSet(strDialogFormName);
                        break;
                    case "frmBAS170Dlg":
                        strReportName = "BAS170";
                        // BAS170 gets only the ID range, and the second switch has no BAS170 case,
                        // so no template variables are taken from this dialog.
                        BAS170 x170 = new BAS170();
                        x170.BegID= ((frmBAS170Dlg)dialogForm).BegID;
                        x170.EndID = ((frmBAS170Dlg)dialogForm).EndID;
                        ds = x170.CreateDataSet();
                        break;
                }

                string strFileName;

                ACCDAL.Utility dalUtility = new ACCDAL.Utility();

                // Template path is the base report folder plus the chosen name and .mrt; if no
                // case matched, the name is empty and the path ends in just ".mrt".
                strFileName = base.GetReportPath + strReportName + ".mrt";

                report.Load(strFileName);

                // Runs after report.Load so the values land in the variables of the loaded
                // template.
                switch (strDialogFormName)
                {
                    case "frmBNK100Dlg":
                        report.Dictionary.Variables["BegDate"].Value = String.Format("{0:yyyy/MM/dd}", ((frmBNK100Dlg)dialogForm).BegDate);
                        report.Dictionary.Variables["EndDate"].Value = String.Format("{0:yyyy/MM/dd}", ((frmBNK100Dlg)dialogForm).EndDate);
                        report.Dictionary.Variables["BegID"].Value = ((frmBNK100Dlg)dialogForm).BegID;
                        report.Dictionary.Variables["EndID"].Value = ((frmBNK100Dlg)dialogForm).EndID;
                        report.Dictionary.Variables["AccStandardForReport"].Value = ((frmBNK100Dlg)dialogForm).Accstandardforreport;
                        break;
                    case "frmBNK110Dlg":
                        report.Dictionary.Variables["BegDate"].Value = String.Format("{0:yyyy/MM/dd}", ((frmBNK110Dlg)dialogForm).BegDate);
                        report.Dictionary.Variables["EndDate"].Value = String.Format("{0:yyyy/MM/dd}", ((frmBNK110Dlg)dialogForm).EndDate);
                        report.Dictionary.Variables["BegID"].Value = ((frmBNK110Dlg)dialogForm).BegID;
                        report.Dictionary.Variables["EndID"].Value = ((frmBNK110Dlg)dialogForm).EndID;
                        report.Dictionary.Variables["AccStandardForReport"].Value = ((frmBNK110Dlg)dialogForm).Accstandardforreport;
                        break;
                    // Unlike the two cases above, the dates go in as the dialog's text, without
                    // the yyyy/MM/dd String.Format step.
                    case "frmBNK120Dlg":
                        report.Dictionary.Variables["BegID"].Value = ((frmBNK120Dlg)dialogForm).BegID;
                        report.Dictionary.Variables["EndID"].Value = ((frmBNK120Dlg)dialogForm).EndID;
                        report.Dictionary.Variables["BegDate"].Value = ((frmBNK120Dlg)dialogForm).BegDate;
                        report.Dictionary.Variables["EndDate"].Value = ((frmBNK120Dlg)dialogForm).EndDate;
                        report.Dictionary.Variables["AccStandardForReport"].Value = ((frmBNK120Dlg)dialogForm).Accstandardforreport;
                        break;
                }

                // An empty company name is shown as 未啟動 instead; the real name, empty or not, is
                // what CheckReport receives below.
                report.Dictionary.Variables["CompanyName"].Value = base.GetCompanyName == "" ? "未啟動" : base.GetCompanyName;
                // Becomes the text "true" only when the IsShowSortForm parameter equals "1"; any
                // other value gives "false".
                report.Dictionary.Variables["ShowSortForm"].Value = dalUtility.GetParValue("IsShowSortForm") == "1" ? "true" : "false";

                // Year display type and amount decimal places are set on the tools object before
                // CheckReport is called with it.
                StiReportTools.YearType = base.YearType;
                StiReportTools.AmountDigits = Convert.ToInt32(base.GetSysDecime);

                // Registers the DataSet's tables as the report's data sources, matched by table
                // name, e.g. AccBal for the BNK120 data.
                report.RegData(ds);
                this.Text = "報表預覽 - " + dialogForm.Text;
                // Render and preview happen only when CheckReport accepts the report; otherwise
                // the viewer stays empty and a warning is shown.
                if (StiReportTools.CheckReport(ref report, base.GetCompanyName))
                {
                    report.Render();
                    SRV.Report = report;
                    // Zoom 1 shows the rendered pages at 100%.
                    SRV.Zoom = 1d;
                }
                else
                {
                    com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show("報表驗證有誤", "Information", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
                }

            }
            catch (Exception Exc)
            {

                // Any exception above, including a failed template load, is shown in full (type,
                // message and stack trace) and the form stays open.
                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(Exc.ToString() + Environment.NewLine, "報表準備錯誤", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
            }

        }
        /// <summary>
        /// Returns a DataSet with one table, AccBal, holding for each bank account in range an
        /// opening-balance row followed by its movements within the BNK120 dialog's date range.
        /// </summary>
        private DataSet CreateDataSet(string classname)
        {

            DataSet ds = new DataSet();

            // Connection and adapter are created up front, but the connection opens only right
            // before Fill.
            System.Data.SQLite.SQLiteConnection cn = new System.Data.SQLite.SQLiteConnection(objDataObject.ConnectionString);
            System.Data.SQLite.SQLiteDataAdapter da = new System.Data.SQLite.SQLiteDataAdapter();
            StringBuilder sb = new StringBuilder();
            string AccStandard = objDataObject.AccStandard;

            try
            {
                System.Data.SQLite.SQLiteCommand cm;
                DateTime EndDate;

                // Suffixes of the three fund tables BankFundGAAP, BankFundEAS and BankFundIFRS;
                // each adds one fund SELECT to both halves of the query.
                List<String> ltOld = new List<String>();
                ltOld.Add("GAAP"); ltOld.Add("EAS"); ltOld.Add("IFRS");

                // DateTime.Parse throws on text it can't read; the catch below then shows the
                // message and the empty DataSet is returned.
                EndDate = DateTime.Parse(((frmBNK120Dlg)dialogForm).EndDate);
                sb.Remove(0, sb.Length);
                // First half: one summary row per account with null xDate, empty No, type 'R' and
                // status 上期餘額, whose Bal sums every inner row dated before @BegDate.
                sb.Append("SELECT AccountID,BankID,BankAttribName,AccountNo,null as xDate,'' as No,SUM(Bal) as Bal,'R' as type,'上期餘額' as Status");
                sb.Append(" FROM ");
                // Inner row sources: each account's StartBalance dated '1911/1/1', then billings
                // and fund movements, all in the same eight-column layout because UNION matches
                // columns by position.
                sb.Append("(SELECT AccountID,StartBalance as Bal,'1911/1/1' as xDate,'' as Type,'' as No,BankAccount.BankID,BankAttribName,AccountNo ");
                sb.Append("FROM BankAccount ");
                sb.Append("LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID ");
                sb.Append("union ");

                sb.Append("SELECT AccBilling.AccountID, ");
                // Billings of type P reduce the balance and every other type adds to it.
                sb.Append("(CASE AccBilling.Type WHEN 'P' THEN Amount*-1 ELSE Amount*1 END) AS Bal, ");
                sb.Append("MoveDate as xDate,AccBilling.Type,AccBilling.BillingID as No,BankAccount.BankID,BankAttribName,BankAccount.AccountNo ");
                sb.Append("FROM AccBilling ");
                // The inner join keeps only billings that have a detail row with the same Type and
                // BillingID and a Kind equal to the billing's Status.
                sb.Append("INNER JOIN AccBillingDetail ON AccBillingDetail.Type = AccBilling.Type ");
                sb.Append("AND AccBillingDetail.BillingID = AccBilling.BillingID ");
                sb.Append("AND AccBillingDetail.Kind = AccBilling.Status ");
                sb.Append("LEFT  OUTER JOIN BankAccount ON AccBilling.AccountID = BankAccount.AccountID ");
                sb.Append("LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID ");
                // Only billings with a non-empty account, status '3' and IsVoid '0' are counted.
                sb.Append("WHERE AccBilling.AccountID<>'' ");
                sb.Append("AND   Status ='3' ");
                sb.Append("AND   IsVoid ='0' ");

                foreach (String s1 in ltOld)
                {
                    // Fund rows of type O are withdrawals and subtract; other types add, and only
                    // rows with IsVoid '0' are taken.
                    sb.Append("union SELECT BankFund" + s1 + ".AccountID,(CASE Type WHEN 'O' THEN Amount * -1 ELSE Amount * 1 END) AS Bal, ");
                    sb.Append("FundDate as xDate,Type,FundID as No,BankAccount.BankID,BankAttribName,BankAccount.AccountNo ");
                    sb.Append("FROM BankFund" + s1);
                    sb.Append(" LEFT  OUTER JOIN BankAccount ON BankFund" + s1 + ".AccountID = BankAccount.AccountID ");
                    sb.Append(" LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID ");
                    sb.Append("WHERE  IsVoid='0' ");
                }
                sb.Append(") AS A ");
                sb.Append(" WHERE xDate < @BegDate");
                // An empty bound disables that side of the account range, so two empty bounds mean
                // all accounts; bounds compare as text.
                sb.Append(" and (AccountID>=@BegAccountID OR @BegAccountID='') ");
                sb.Append(" and (AccountID<=@EndAccountID OR @EndAccountID='') ");
                sb.Append(" GROUP BY AccountID,BankID,BankAttribName,AccountNo");
                // UNION, not UNION ALL, drops rows that are identical in every column across both
                // halves.
                sb.Append(" union");
                sb.Append(" SELECT AccountID,BankID,BankAttribName,AccountNo,xDate,No,Bal,type,");
                sb.Append(" case Type ");
                sb.Append(" when 'R' then '託收兌現' ");
                sb.Append(" when 'P' then '應付兌現' ");
                sb.Append(" when 'I' then '銀行存款' ");
                sb.Append(" when 'O' then '銀行提款' end as Status ");
                sb.Append(" FROM ");
                // Second half repeats the same inner union, keeping only rows dated from @BegDate
                // to @EndDate inclusive.
                sb.Append("(SELECT AccountID,StartBalance as Bal,'1911/1/1' as xDate,'' as Type,'' as No,BankAccount.BankID,BankAttribName,AccountNo ");
                sb.Append("FROM BankAccount ");
                sb.Append("LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID ");
                sb.Append("union ");

                sb.Append("SELECT AccBilling.AccountID, ");
                sb.Append("(CASE AccBilling.Type WHEN 'P' THEN Amount*-1 ELSE Amount*1 END) AS Bal, ");
                sb.Append("MoveDate as xDate,AccBilling.Type,AccBilling.BillingID as No,BankAccount.BankID,BankAttribName,BankAccount.AccountNo ");
                sb.Append("FROM AccBilling ");
                sb.Append("INNER JOIN AccBillingDetail ON AccBillingDetail.Type = AccBilling.Type ");
                sb.Append("AND AccBillingDetail.BillingID = AccBilling.BillingID ");
                sb.Append("AND AccBillingDetail.Kind = AccBilling.Status ");
                sb.Append("LEFT  OUTER JOIN BankAccount ON AccBilling.AccountID = BankAccount.AccountID ");
                sb.Append("LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID ");
                sb.Append("WHERE AccBilling.AccountID<>'' ");
                sb.Append("AND   Status ='3' ");
                sb.Append("AND  IsVoid ='0'  ");

                foreach (String s1 in ltOld)
                {
                    sb.Append("union SELECT BankFund" + s1 + ".AccountID,(CASE Type WHEN 'O' THEN Amount * -1 ELSE Amount * 1 END) AS Bal, ");
                    sb.Append("FundDate as xDate,Type,FundID as No,BankAccount.BankID,BankAttribName,BankAccount.AccountNo ");
                    sb.Append("FROM BankFund" + s1);
                    sb.Append(" LEFT  OUTER JOIN BankAccount ON BankFund" + s1 + ".AccountID = BankAccount.AccountID ");
                    sb.Append(" LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID ");
                    sb.Append("WHERE  IsVoid='0' ");
                }

                sb.Append(" ) AS A ");
                sb.Append(" WHERE xDate>=@BegDate And xDate<=@EndDate");
                sb.Append(" and (AccountID>=@BegAccountID OR @BegAccountID='')");
                sb.Append(" and (AccountID<=@EndAccountID OR @EndAccountID='')");
                // ORDER BY applies to the whole compound result; SQLite sorts NULL first, so the
                // opening-balance rows come before the dated movements.
                sb.Append(" Order By xDate");

                cm = new System.Data.SQLite.SQLiteCommand(sb.ToString(), cn);
                // Dates are bound as DateTime values and account bounds as the dialog's text, so
                // only the fixed table suffixes are spliced into the SQL.
                cm.Parameters.AddWithValue("@BegDate", DateTime.Parse(((frmBNK120Dlg)dialogForm).BegDate));
                cm.Parameters.AddWithValue("@EndDate", EndDate);
                cm.Parameters.AddWithValue("@BegAccountID", ((frmBNK120Dlg)dialogForm).BegID);
                cm.Parameters.AddWithValue("@EndAccountID", ((frmBNK120Dlg)dialogForm).EndID);


                da.SelectCommand = cm;
                cn.Open();
                // Fills a table named AccBal, the name under which RegData exposes it to the
                // template.
                da.Fill(ds, "AccBal");
                da.Dispose();
                cn.Close();

            }
            catch (Exception ex)
            {
                // On failure only the message is shown, and the method still returns ds, which may
                // then lack the AccBal table.
                com.jalroNex.IFComponents.IFMessageBox.IFMessage.Show(ex.Message, "訊息", com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxButtons.OK, com.jalroNex.IFComponents.IFMessageBox.IFMessageBoxIcon.Warning);
            }

            return ds;
        }
    }
}
