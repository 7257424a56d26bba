/*
 * A report preview form that takes the bill-query dialog that opened it and picks a report
 * template and a SQL query from that dialog's runtime class name. ReportForm_Load turns the class
 * name into a template name and calls CreateDataSet, which reads the dialog's filter properties
 * into a parameterized SQLite query. It then loads the template, copies the same filter values
 * into the report's dictionary variables, registers the data, and renders into the SRV viewer only
 * if StiReportTools accepts the report. The dialog passed to the constructor is the one piece of
 * shared state, and both methods cast it back to its concrete type. Errors in either stage are
 * shown in a message box instead of being thrown, so the form still opens.
 */
using RHTools;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ACCDAL;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCBIL
{
    public partial class ReportForm : ACCBase.ReportFormBase
    {
        /// <summary>
        /// Supplies the connection string for every SQLiteDataAdapter built in CreateDataSet.
        /// </summary>
        ACCDAL.ProcessDAL.DataObject objDataObject = new ACCDAL.ProcessDAL.DataObject();
        /// <summary>
        /// The dialog that opened this preview. Its runtime type selects both the template and the
        /// query, and its properties hold the filter values. It is read in the Load handler, so it
        /// must be set before the form is shown.
        /// </summary>
        private Form dialogForm;
        private string strPrintBegDate;
        private string strPrintEndDate;

        public ReportForm(Form form)
        {
            InitializeComponent();

            // Stored after InitializeComponent. Nothing here reads it until the Load event fires.
            dialogForm = form;
        }

        /// <summary>
        /// Runs when the form loads. It resolves the template, builds the data, fills the report
        /// variables, then validates and renders. Any exception from these steps, including bad
        /// casts or a missing template file, ends in the catch below, and the viewer stays empty.
        /// </summary>
        private void ReportForm_Load(object sender, EventArgs e)
        {
            StiReport SRpt = new StiReport();
            StiReportTools SRetTools = new StiReportTools();
            DataSet ds = new DataSet();
            try
            {
                //判斷報表名稱
                string strReportName = "";
                // GetType().ToString() gives the namespace-qualified class name.
                string strDialogFormName = dialogForm.GetType().ToString();
                // Keeps only the text after the last dot. For example, "ACCBIL.frmBIL150Dlg" has
                // its last dot at index 6, so Substring(7) yields "frmBIL150Dlg". With no dot,
                // LastIndexOf returns -1 and Substring(0) keeps the whole name.
                int intNodeIndex = strDialogFormName.LastIndexOf(".");
                strDialogFormName = strDialogFormName.Substring(intNodeIndex + 1);
                // A class name matching no case leaves strReportName empty, so the path becomes
                // GetReportPath followed by just ".mrt".
                switch (strDialogFormName)
                {
                    //票據明細表
                    case "frmBIL100Dlg":
                        strReportName = "BIL100";
                        break;
                    case "frmBIL110Dlg":
                        // frmBIL110Dlg shares the BIL100 template. Only its query in CreateDataSet
                        // differs, joining Supplier and BankAccount instead of Customer and Bank.
                        strReportName = "BIL100";
                        break;
                    //收付票據明細表
                    case "frmBIL140Dlg":
                        strReportName = "BIL140";
                        break;
                    //票據發生統計
                    case "frmBIL150Dlg":
                        // For frmBIL150Dlg, Type "R" selects BIL150. Any other value, including
                        // empty, selects BIL151, matching the customer/supplier split in
                        // CreateDataSet.
                        if (((frmBIL150Dlg)dialogForm).Type == "R")
                        {
                            strReportName = "BIL150";
                        }
                        else
                        {
                            strReportName = "BIL151";
                        }
                        break;
                }

                // The data is built before the template loads. CreateDataSet catches its own
                // errors and returns whatever DataSet it has, so this step never throws and
                // loading continues even with no rows.
                ds = CreateDataSet(strDialogFormName);

                String sPath;
                Utility objUtility = new Utility(); ;
                // The full path is the base-class report folder plus the template name plus
                // ".mrt", for example GetReportPath + "BIL140.mrt".
                sPath = GetReportPath + strReportName + ".mrt";
                SRpt.Load(sPath);
                // Copies each dialog's filter values into same-named dictionary variables of the
                // loaded template, so the names here must match the template's variables. After
                // this switch, every path also sets CompanyName, replacing an empty GetCompanyName
                // with "未啟動". It also sets ShowSortForm to the string "true" only when the
                // IsShowSortForm parameter is "1", and "false" otherwise.
                switch (strDialogFormName)
                {
                    case "frmBIL100Dlg":
                        //Dic Var
                        ((StiExpression)SRpt.Dictionary.Variables["BegID"]).Value = ((frmBIL100Dlg)dialogForm).BegBilID;
                        ((StiExpression)SRpt.Dictionary.Variables["EndID"]).Value = ((frmBIL100Dlg)dialogForm).EndBilID;
                        ((StiExpression)SRpt.Dictionary.Variables["BegDate"]).Value = ((frmBIL100Dlg)dialogForm).BegBilDate;
                        ((StiExpression)SRpt.Dictionary.Variables["EndDate"]).Value = ((frmBIL100Dlg)dialogForm).EndBilDate;
                        ((StiExpression)SRpt.Dictionary.Variables["AccStandardForReport"]).Value = ((frmBIL100Dlg)dialogForm).Accstandardforreport;
                        break;
                    case "frmBIL110Dlg":
                        //Dic Var
                        ((StiExpression)SRpt.Dictionary.Variables["BegID"]).Value = ((frmBIL110Dlg)dialogForm).BegBilID;
                        ((StiExpression)SRpt.Dictionary.Variables["EndID"]).Value = ((frmBIL110Dlg)dialogForm).EndBilID;
                        ((StiExpression)SRpt.Dictionary.Variables["BegDate"]).Value = ((frmBIL110Dlg)dialogForm).BegBilDate;
                        ((StiExpression)SRpt.Dictionary.Variables["EndDate"]).Value = ((frmBIL110Dlg)dialogForm).EndBilDate;
                        ((StiExpression)SRpt.Dictionary.Variables["AccStandardForReport"]).Value = ((frmBIL110Dlg)dialogForm).Accstandardforreport;
                        break;
                    // For frmBIL140Dlg, BegDate and EndDate come from the date pickers' Value,
                    // formatted as year/month/day with two-digit month and day. The BegBilDate and
                    // EndBilDate variables receive the dialog's own text properties unchanged.
                    case "frmBIL140Dlg":
                        //Dic Var
                        ((StiExpression)SRpt.Dictionary.Variables["BegDate"]).Value = String.Format("{0:yyyy/MM/dd}", ((frmBIL140Dlg)dialogForm).TwBegBillingDate.Value);
                        ((StiExpression)SRpt.Dictionary.Variables["EndDate"]).Value = String.Format("{0:yyyy/MM/dd}", ((frmBIL140Dlg)dialogForm).TwEndBillingDate.Value);
                        ((StiExpression)SRpt.Dictionary.Variables["BegBilID"]).Value = ((frmBIL140Dlg)dialogForm).BegBilID;
                        ((StiExpression)SRpt.Dictionary.Variables["EndBilID"]).Value = ((frmBIL140Dlg)dialogForm).EndBilID;
                        ((StiExpression)SRpt.Dictionary.Variables["BegBilDate"]).Value = ((frmBIL140Dlg)dialogForm).BegBilDate;
                        ((StiExpression)SRpt.Dictionary.Variables["EndBilDate"]).Value = ((frmBIL140Dlg)dialogForm).EndBilDate;
                        ((StiExpression)SRpt.Dictionary.Variables["BegDepNo"]).Value = ((frmBIL140Dlg)dialogForm).BegDepNo;
                        ((StiExpression)SRpt.Dictionary.Variables["EndDepNo"]).Value = ((frmBIL140Dlg)dialogForm).EndDepNo;
                        ((StiExpression)SRpt.Dictionary.Variables["BegID"]).Value = ((frmBIL140Dlg)dialogForm).BegID;
                        ((StiExpression)SRpt.Dictionary.Variables["EndID"]).Value = ((frmBIL140Dlg)dialogForm).EndID;
                        ((StiExpression)SRpt.Dictionary.Variables["BegDueDate"]).Value = ((frmBIL140Dlg)dialogForm).BegDueDate;
                        ((StiExpression)SRpt.Dictionary.Variables["EndDueDate"]).Value = ((frmBIL140Dlg)dialogForm).EndDueDate;
                        ((StiExpression)SRpt.Dictionary.Variables["BilStatus"]).Value = ((frmBIL140Dlg)dialogForm).Status;
                        ((StiExpression)SRpt.Dictionary.Variables["AccStandardForReport"]).Value = ((frmBIL140Dlg)dialogForm).Accstandardforreport;
                        break;
                    case "frmBIL150Dlg":
                        //Dic Var
                        ((StiExpression)SRpt.Dictionary.Variables["BegBilDate"]).Value = ((frmBIL150Dlg)dialogForm).BegBilDate;
                        ((StiExpression)SRpt.Dictionary.Variables["EndBilDate"]).Value = ((frmBIL150Dlg)dialogForm).EndBilDate;
                        ((StiExpression)SRpt.Dictionary.Variables["BegID"]).Value = ((frmBIL150Dlg)dialogForm).BegID;
                        ((StiExpression)SRpt.Dictionary.Variables["EndID"]).Value = ((frmBIL150Dlg)dialogForm).EndID;
                        ((StiExpression)SRpt.Dictionary.Variables["AccStandardForReport"]).Value = ((frmBIL150Dlg)dialogForm).Accstandardforreport;
                        break;
                }

                //共用
                ((StiExpression)SRpt.Dictionary.Variables["CompanyName"]).Value = GetCompanyName == "" ? "未啟動" : GetCompanyName;
                ((StiExpression)SRpt.Dictionary.Variables["ShowSortForm"]).Value = objUtility.GetParValue("IsShowSortForm") == "1" ? "true" : "false";
                // The tool object carries the year type and amount decimal places into
                // CheckReport. Convert.ToInt32 throws if GetSysDecime is not numeric text, which
                // lands in the catch below.
                SRetTools.YearType = YearType;
                SRetTools.AmountDigits = Convert.ToInt32(GetSysDecime);
                // Registers the DataSet, so the report sees the table named "AccBilling" that
                // CreateDataSet fills. If CreateDataSet failed, the set may hold no tables.
                SRpt.RegData(ds);
                // The window title repeats the calling dialog's caption after the "報表預覽 - "
                // prefix.
                this.Text = "報表預覽 - " + dialogForm.Text;
                // SRpt is passed by reference, so CheckReport may replace the report object. The
                // viewer receives whatever SRpt holds after the call, and only when the call
                // returns true.
                if (SRetTools.CheckReport(ref SRpt, GetCompanyName)) 
                {
                    // Render must run before the report is handed to the viewer, so the viewer
                    // shows finished pages.
                    SRpt.Render();

                    SRV.Report = SRpt;
                    // Zoom 1 shows pages at 100 percent.
                    SRV.Zoom = 1;
                }
                else
                {
                    // On a failed check, nothing is rendered and the viewer stays empty.
                    IFMessage.Show("報表驗證有誤", "Information",
                    IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                // Shows the full exception text, including the stack trace, rather than just the
                // message.
                IFMessage.Show(ex.ToString() + Environment.NewLine, "報表準備錯誤",
                         IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds and runs one query for the dialog class name given and returns a DataSet. On
        /// success it holds a single table named "AccBilling". For an unknown class name, or when
        /// any step throws, the set comes back without that table.
        /// </summary>
        private DataSet CreateDataSet(String classname)
        {
            // Created before the try, so the method always returns a DataSet instance, never null.
            DataSet ds = new DataSet();
            StringBuilder sbSqlQuery = new StringBuilder();
            try
            {
                //傳送資料到報表
                sbSqlQuery.Remove(0,sbSqlQuery.Length);
                // Only one branch runs, so the set never holds more than one filled table.
                switch (classname)
                {
                    // Bills of the requested Type with IsVoid '0', joined to department, customer
                    // name and bank, ordered by BillingDate. LEFT OUTER joins keep bills whose
                    // department, customer or bank row is absent, with those columns null. Each
                    // range bound has an "OR @X = ''" partner, so an empty ID string drops that
                    // bound. For example, BegID "" with EndID "B100" keeps every bill up to B100.
                    case "frmBIL100Dlg":
                        sbSqlQuery.Append(" Select Type,BillingID,DueDate,PreCashDay,CustomerAttribName as Name,Amount,BillingDate,");
                        sbSqlQuery.Append(" BankAttribName,AccountNo,AccBilling.BankID,DepName");
                        sbSqlQuery.Append(" FROM AccBilling ");
                        sbSqlQuery.Append(" LEFT  OUTER JOIN Department ON AccBilling.DepNo = Department.DepNo ");
                        sbSqlQuery.Append(" LEFT  OUTER JOIN Customer ON AccBilling.CustomerID = Customer.CustomerID ");
                        sbSqlQuery.Append(" LEFT  OUTER JOIN Bank  ON AccBilling.BankID = Bank.BankID");
                        sbSqlQuery.Append(" WHERE Type = @Type ");
                        sbSqlQuery.Append(" AND IsVoid = '0' ");
                        sbSqlQuery.Append(" AND (BillingID >=@BegID OR @BegID = '' )");
                        sbSqlQuery.Append(" AND (BillingID <=@EndID OR @EndID = '')");
                        sbSqlQuery.Append(" AND (BillingDate >= @BegDate OR @BegDate ='') ");
                        sbSqlQuery.Append(" And (BillingDate <=@EndDate OR @EndDate='') ");
                        sbSqlQuery.Append(" Order By BillingDate");

                        SQLiteDataAdapter da = new SQLiteDataAdapter(sbSqlQuery.ToString(), objDataObject.ConnectionString);
                        // Add a Param to perform the query
                        da.SelectCommand.Parameters.AddWithValue("@Type", ((frmBIL100Dlg)dialogForm).Type);
                        // Values are bound as parameters rather than spliced into the SQL text, so
                        // dialog text cannot change the query structure.
                        da.SelectCommand.Parameters.AddWithValue("@BegID", ((frmBIL100Dlg)dialogForm).BegBilID);
                        da.SelectCommand.Parameters.AddWithValue("@EndID", ((frmBIL100Dlg)dialogForm).EndBilID);
                        // DateTime.Parse throws on empty or unparseable date text. The catch below
                        // then shows the message, and the DataSet returns without the AccBilling
                        // table.
                        da.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(((frmBIL100Dlg)dialogForm).BegBilDate));
                        da.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(((frmBIL100Dlg)dialogForm).EndBilDate));

                        // The adapter opens and closes the connection itself during Fill, and it
                        // creates the "AccBilling" table from the result columns.
                        da.Fill(ds, "AccBilling");
                        da.Dispose();

                        break;

                    // Same shape as the frmBIL110Dlg query above, but the counterparty is
                    // Supplier. The bank is reached through BankAccount by AccountID instead of
                    // AccBilling.BankID, so the AccountNo and BankID columns come from
                    // BankAccount.
                    case "frmBIL110Dlg":
                        sbSqlQuery.Append(" Select Type,BillingID,DueDate,PreCashDay,SupplierAttribName as Name,Amount,BillingDate,");
                        sbSqlQuery.Append(" BankAttribName,BankAccount.AccountNo,BankAccount.BankID,DepName");
                        sbSqlQuery.Append(" FROM AccBilling ");
                        sbSqlQuery.Append(" LEFT  OUTER JOIN Department ON AccBilling.DepNo = Department.DepNo ");
                        sbSqlQuery.Append(" LEFT  OUTER JOIN Supplier ON AccBilling.SupplierID = Supplier.SupplierID ");
                        sbSqlQuery.Append(" LEFT  OUTER JOIN BankAccount ON AccBilling.AccountID = BankAccount.AccountID ");
                        sbSqlQuery.Append(" LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID");
                        sbSqlQuery.Append(" WHERE Type =@Type ");
                        sbSqlQuery.Append(" AND IsVoid = '0' ");
                        sbSqlQuery.Append(" AND (BillingID >=@BegID OR @BegID = '' )");
                        sbSqlQuery.Append(" AND (BillingID <=@EndID OR @EndID = '')");
                        sbSqlQuery.Append(" AND (BillingDate >= @BegDate OR @BegDate ='') ");
                        sbSqlQuery.Append(" And (BillingDate <=@EndDate OR @EndDate='') ");
                        sbSqlQuery.Append(" Order By BillingDate");

                        SQLiteDataAdapter da2 = new SQLiteDataAdapter(sbSqlQuery.ToString(), objDataObject.ConnectionString);
                        // Add a Param to perform the query
                        da2.SelectCommand.Parameters.AddWithValue("@Type", ((frmBIL110Dlg)dialogForm).Type);
                        da2.SelectCommand.Parameters.AddWithValue("@BegID", ((frmBIL110Dlg)dialogForm).BegBilID);
                        da2.SelectCommand.Parameters.AddWithValue("@EndID", ((frmBIL110Dlg)dialogForm).EndBilID);
                        da2.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(((frmBIL110Dlg)dialogForm).BegBilDate));
                        da2.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(((frmBIL110Dlg)dialogForm).EndBilDate));

                        da2.Fill(ds, "AccBilling");
                        da2.Dispose();

                        break;
                    
                    // For frmBIL140Dlg, Type "R" joins Customer and filters CustomerID. Any other
                    // Type joins Supplier and filters SupplierID. Both forms return the same
                    // columns, so one template serves both.
                    case "frmBIL140Dlg":
                        if (((frmBIL140Dlg)dialogForm).Type == "R")
                        {
                            sbSqlQuery.Append(" Select AccBilling.Type,AccBilling.BillingID,DueDate,PreCashDay,CustomerAttribName as Name,Amount,BillingDate,");
                            sbSqlQuery.Append(" BankAttribName,BankAccount.AccountNo,BankAccount.BankID,DepName,AccBillingDetail.MoveDate,");
                            // Turns the status code into its label. Codes '1' to '5' map to fixed
                            // texts, and any other code gives NULL in the Status column.
                            sbSqlQuery.Append(" case Status ");
                            sbSqlQuery.Append("  when '1' then '未兌' ");
                            sbSqlQuery.Append("  when '2' then '託收' ");
                            sbSqlQuery.Append("  when '3' then '兌現' ");
                            sbSqlQuery.Append("  when '4' then '退票' ");
                            sbSqlQuery.Append("  when '5' then '轉付' end AS Status ");
                            sbSqlQuery.Append(" FROM AccBilling ");
                            // This INNER JOIN keeps a bill only when AccBillingDetail has a row
                            // with the same Type and BillingID whose Kind equals the bill's
                            // current Status. MoveDate therefore comes from that matching detail
                            // row. A bill with several matching rows appears once per row.
                            sbSqlQuery.Append(" INNER JOIN AccBillingDetail ON AccBillingDetail.Type = AccBilling.Type ");
                            sbSqlQuery.Append(" AND AccBillingDetail.BillingID = AccBilling.BillingID ");
                            sbSqlQuery.Append(" AND AccBillingDetail.Kind = AccBilling.Status ");
                            sbSqlQuery.Append(" LEFT  OUTER JOIN Department ON AccBilling.DepNo = Department.DepNo ");
                            sbSqlQuery.Append(" LEFT  OUTER JOIN Customer ON AccBilling.CustomerID = Customer.CustomerID ");
                            sbSqlQuery.Append(" LEFT  OUTER JOIN BankAccount ON AccBilling.AccountID = BankAccount.AccountID ");
                            sbSqlQuery.Append(" LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID");
                            sbSqlQuery.Append(" WHERE AccBilling.Type =@Type ");
                            sbSqlQuery.Append(" AND (AccBilling.BillingID >=@BegBilID OR @BegBilID = '' )");
                            sbSqlQuery.Append(" AND (AccBilling.BillingID <=@EndBilID OR @EndBilID = '')");

                            //依日期篩選
                            if (((frmBIL140Dlg)dialogForm).ch1.Checked)
                            {
                                // The billing-date range applies only when ch1 is checked.
                                // Otherwise BillingDate is not filtered at all.
                                sbSqlQuery.Append(" AND (BillingDate >= @BegDate OR @BegDate ='') ");
                                sbSqlQuery.Append(" And (BillingDate <=@EndDate OR @EndDate='') ");
                            }

                            //依到日篩選
                            if (((frmBIL140Dlg)dialogForm).ch2.Checked)
                            {
                                // Likewise, the due-date range applies only when ch2 is checked.
                                sbSqlQuery.Append(" AND (DueDate >= @BegDueDate OR @BegDueDate ='') ");
                                sbSqlQuery.Append(" And (DueDate <=@EndDueDate OR @EndDueDate='') ");
                            }

                            // Department and customer ranges always apply. An empty bound string
                            // disables that side, as in the other queries.
                            sbSqlQuery.Append(" AND (AccBilling.DepNo >= @BegDepNo OR @BegDepNo ='') ");
                            sbSqlQuery.Append(" And (AccBilling.DepNo <=@EndDepNo OR @EndDepNo='') ");
                            sbSqlQuery.Append(" AND (AccBilling.CustomerID >= @BegID OR @BegID ='') ");
                            sbSqlQuery.Append(" And (AccBilling.CustomerID <=@EndID OR @EndID='') ");
                            //依狀態篩選
                            if (((frmBIL140Dlg)dialogForm).Status != "0")
                            {
                                // Status "0" means all statuses, so the clause is added only for
                                // other values.
                                sbSqlQuery.Append(" AND Status = @Status ");
                            }

                            // Voided bills are excluded here, after all optional filters, and
                            // results are ordered by BillingDate.
                            sbSqlQuery.Append(" AND IsVoid='0'");
                            sbSqlQuery.Append(" Order By BillingDate");
                        }
                        else
                        {
                            // Supplier version of the same query: identical columns, joins,
                            // optional date and status filters, and ordering. The only differences
                            // are the Supplier join and the SupplierID range.
                            sbSqlQuery.Append(" Select AccBilling.Type,AccBilling.BillingID,DueDate,PreCashDay,SupplierAttribName as Name,Amount,BillingDate,");
                            sbSqlQuery.Append(" BankAttribName,BankAccount.AccountNo,BankAccount.BankID,DepName,AccBillingDetail.MoveDate,");
                            sbSqlQuery.Append(" case Status ");
                            sbSqlQuery.Append("  when '1' then '未兌' ");
                            sbSqlQuery.Append("  when '2' then '託收' ");
                            sbSqlQuery.Append("  when '3' then '兌現' ");
                            sbSqlQuery.Append("  when '4' then '退票' ");
                            sbSqlQuery.Append("  when '5' then '轉付' end AS Status");
                            sbSqlQuery.Append(" FROM AccBilling ");
                            sbSqlQuery.Append(" INNER JOIN AccBillingDetail ON AccBillingDetail.Type = AccBilling.Type ");
                            sbSqlQuery.Append(" AND AccBillingDetail.BillingID = AccBilling.BillingID ");
                            sbSqlQuery.Append(" AND AccBillingDetail.Kind = AccBilling.Status ");
                            sbSqlQuery.Append(" LEFT  OUTER JOIN Department ON AccBilling.DepNo = Department.DepNo ");
                            sbSqlQuery.Append(" LEFT  OUTER JOIN Supplier ON AccBilling.SupplierID = Supplier.SupplierID ");
                            sbSqlQuery.Append(" LEFT  OUTER JOIN BankAccount ON AccBilling.AccountID = BankAccount.AccountID ");
                            sbSqlQuery.Append(" LEFT  OUTER JOIN Bank  ON BankAccount.BankID = Bank.BankID");
                            sbSqlQuery.Append(" WHERE AccBilling.Type =@Type ");
                            sbSqlQuery.Append(" AND (AccBilling.BillingID >=@BegBilID OR @BegBilID = '' )");
                            sbSqlQuery.Append(" AND (AccBilling.BillingID <=@EndBilID OR @EndBilID = '')");
                            if (((frmBIL140Dlg)dialogForm).ch1.Checked)
                            {
                                sbSqlQuery.Append(" AND (BillingDate >= @BegDate OR @BegDate ='') ");
                                sbSqlQuery.Append(" And (BillingDate <=@EndDate OR @EndDate='') ");
                            }
                            //依到日篩選
                            if (((frmBIL140Dlg)dialogForm).ch2.Checked)
                            {
                                sbSqlQuery.Append(" AND (DueDate >= @BegDueDate OR @BegDueDate ='') ");
                                sbSqlQuery.Append(" And (DueDate <=@EndDueDate OR @EndDueDate='') ");
                            }
                            sbSqlQuery.Append(" AND (AccBilling.DepNo >= @BegDepNo OR @BegDepNo ='') ");
                            sbSqlQuery.Append(" And (AccBilling.DepNo <=@EndDepNo OR @EndDepNo='') ");
                            sbSqlQuery.Append(" AND (AccBilling.SupplierID >= @BegID OR @BegID ='') ");
                            sbSqlQuery.Append(" And (AccBilling.SupplierID <=@EndID OR @EndID='') ");
                            //依狀態篩選
                            if (((frmBIL140Dlg)dialogForm).Status != "0")
                            {
                                sbSqlQuery.Append(" AND Status = @Status ");
                            }
                            sbSqlQuery.Append(" AND IsVoid='0'");
                            sbSqlQuery.Append(" Order By BillingDate");
                        }
                     
                        // One parameter set serves both query forms. @Status and the date
                        // parameters are added even when their clauses were not appended above.
                        SQLiteDataAdapter da3 = new SQLiteDataAdapter(sbSqlQuery.ToString(), objDataObject.ConnectionString);
                        // Add a Param to perform the query
                        da3.SelectCommand.Parameters.AddWithValue("@Type", ((frmBIL140Dlg)dialogForm).Type);
                        da3.SelectCommand.Parameters.AddWithValue("@BegBilID", ((frmBIL140Dlg)dialogForm).BegBilID);
                        da3.SelectCommand.Parameters.AddWithValue("@EndBilID", ((frmBIL140Dlg)dialogForm).EndBilID);
                        // All four dates are parsed whether or not ch1 or ch2 is checked, so each
                        // must hold parseable date text. Otherwise the whole query ends in the
                        // catch.
                        da3.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(((frmBIL140Dlg)dialogForm).BegBilDate));
                        da3.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(((frmBIL140Dlg)dialogForm).EndBilDate));
                        da3.SelectCommand.Parameters.AddWithValue("@BegDueDate", DateTime.Parse(((frmBIL140Dlg)dialogForm).BegDueDate));
                        da3.SelectCommand.Parameters.AddWithValue("@EndDueDate", DateTime.Parse(((frmBIL140Dlg)dialogForm).EndDueDate));
                        da3.SelectCommand.Parameters.AddWithValue("@BegDepNo", ((frmBIL140Dlg)dialogForm).BegDepNo);
                        da3.SelectCommand.Parameters.AddWithValue("@EndDepNo", ((frmBIL140Dlg)dialogForm).EndDepNo);
                        da3.SelectCommand.Parameters.AddWithValue("@BegID", ((frmBIL140Dlg)dialogForm).BegID);
                        da3.SelectCommand.Parameters.AddWithValue("@EndID", ((frmBIL140Dlg)dialogForm).EndID);
                        da3.SelectCommand.Parameters.AddWithValue("@Status", ((frmBIL140Dlg)dialogForm).Status);

                        // The result goes into the same "AccBilling" table name as the other
                        // branches, because the template binds to one name.
                        da3.Fill(ds, "AccBilling");
                        da3.Dispose();
                        break;

                    // For frmBIL150Dlg, the query totals Amount per counterparty and status rather
                    // than listing bills. Type "R" groups by customer, and any other Type groups
                    // by supplier.
                    case "frmBIL150Dlg":
                        //依類型篩選
                        if (((frmBIL150Dlg)dialogForm).Type == "R")
                        {
                            // Each output row is one ID, Name and Status code with its summed
                            // Amount as AMT. For example, three non-void bills for one customer
                            // with Status '1' and amounts 100, 200 and 50 give one row with AMT
                            // 350. Status stays as the raw code here, and there is no ORDER BY.
                            sbSqlQuery.Append(" Select AccBilling.CustomerID as ID,CustomerAttribName as Name,Status,sum(Amount) AMT");
                            sbSqlQuery.Append(" FROM AccBilling ");
                            sbSqlQuery.Append(" LEFT  OUTER JOIN Customer ON AccBilling.CustomerID = Customer.CustomerID ");
                            sbSqlQuery.Append(" WHERE AccBilling.Type = @Type ");
                            sbSqlQuery.Append(" AND (BillingDate >= @BegDate OR @BegDate ='') ");
                            sbSqlQuery.Append(" And (BillingDate <=@EndDate OR @EndDate='') ");
                            sbSqlQuery.Append(" AND (AccBilling.CustomerID >= @BegID OR @BegID ='') ");
                            sbSqlQuery.Append(" And (AccBilling.CustomerID <=@EndID OR @EndID='') ");
                            sbSqlQuery.Append(" AND IsVoid='0'");
                            // Name sits in the GROUP BY beside the ID, so each row carries the
                            // name joined for that ID.
                            sbSqlQuery.Append(" Group By  AccBilling.CustomerID,CustomerAttribName,Status");
                        }
                        else
                        {
                            sbSqlQuery.Append(" Select AccBilling.SupplierID as ID,SupplierAttribName as Name,Status,sum(Amount) AMT");
                            sbSqlQuery.Append(" FROM AccBilling ");
                            sbSqlQuery.Append(" LEFT  OUTER JOIN Supplier ON AccBilling.SupplierID = Supplier.SupplierID ");
                            sbSqlQuery.Append(" WHERE AccBilling.Type = @Type ");
                            sbSqlQuery.Append(" AND (BillingDate >= @BegDate OR @BegDate ='') ");
                            sbSqlQuery.Append(" And (BillingDate <=@EndDate OR @EndDate='') ");
                            sbSqlQuery.Append(" AND (AccBilling.SupplierID >= @BegID OR @BegID ='') ");
                            sbSqlQuery.Append(" And (AccBilling.SupplierID <=@EndID OR @EndID='') ");
                            sbSqlQuery.Append(" AND IsVoid='0'");
                            sbSqlQuery.Append(" Group By  AccBilling.SupplierID,SupplierAttribName,Status");
                        }
                       

                        // Only Type, the billing-date range and the ID range are bound, matching
                        // the parameters used in both queries above.
                        SQLiteDataAdapter da4 = new SQLiteDataAdapter(sbSqlQuery.ToString(), objDataObject.ConnectionString);
                        // Add a Param to perform the query
                        da4.SelectCommand.Parameters.AddWithValue("@Type", ((frmBIL150Dlg)dialogForm).Type);
                        // As elsewhere, empty date text throws here and the method returns without
                        // data.
                        da4.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(((frmBIL150Dlg)dialogForm).BegBilDate));
                        da4.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(((frmBIL150Dlg)dialogForm).EndBilDate));
                        da4.SelectCommand.Parameters.AddWithValue("@BegID", ((frmBIL150Dlg)dialogForm).BegID);
                        da4.SelectCommand.Parameters.AddWithValue("@EndID", ((frmBIL150Dlg)dialogForm).EndID);

                        // The aggregated rows still go into the "AccBilling" table name for the
                        // template's data source.
                        da4.Fill(ds, "AccBilling");
                        da4.Dispose();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Shows only the exception message and does not rethrow. The caller continues with
                // the partly filled or empty set.
                IFMessage.Show(ex.Message, "訊息",
                      IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
            }
            // Returns the set built above. It is never null, but it may lack the AccBilling table.
            return ds;
        }
    }
}
