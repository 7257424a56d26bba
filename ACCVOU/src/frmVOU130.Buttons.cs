/*
 * Handles the buttons and double-clicks on the voucher form. Each of the two voucher ID and date
 * pairs (0 and 1) can either print that one voucher through frmVOU100Dlg and ReportForm, or open
 * it in the VOU100 form through the shared objVOU100 fields. Two import buttons copy the Customer
 * and Supplier tables, read through SqlClient with objVOU130a.SBPString, into the SQLite database
 * named by objDataObject.ConnectionString. The handlers keep no state between calls; they only
 * read form controls and fill those form-level objects before opening another form.
 */
using System;
using ACCVOU.PrintForm;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;
using ACCPub;
using ACCDAL;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace ACCVOU
{
    public partial class frmVOU130 : ACCBase.FormBase
    {
        /// <summary>
        /// Prints the voucher typed in the first ID box. The dialog's begin and end IDs are both
        /// set to the untrimmed text, and its begin and end dates are both set to the first date
        /// control's value, so the range is one voucher on one day. Blank or all-space input
        /// returns before any form is built.
        /// </summary>
        private void bnVou0_Click(object sender, EventArgs e)
        {
            if (txVoucherID0.Text.Trim() == "")
                return;

            frmVOU100Dlg frm = new frmVOU100Dlg();
            frm.BegID = txVoucherID0.Text;
            frm.EndID = txVoucherID0.Text;
            frm.BegDate = Conversions.ToString(TwVoucherDate0.Value);
            frm.EndDate = Conversions.ToString(TwVoucherDate0.Value);
            frm.Type = "3";
            // ReportForm reads the dialog's selections when it loads, and the report is shown over
            // the dialog.
            Form owner = frm;
            ReportForm reportForm = new ReportForm(owner);
            // owner still refers to the same dialog object, so this cast always succeeds.
            frm = (frmVOU100Dlg)owner;
            reportForm.ShowDialog(frm);
        }
        /// <summary>
        /// Does the same as bnVou0_Click for the second ID and date pair; the two handlers differ
        /// only in which controls they read.
        /// </summary>
        private void bnVou1_Click(object sender, EventArgs e)
        {
            if (txVoucherID1.Text.Trim() == "")
                return;

            frmVOU100Dlg frm = new frmVOU100Dlg();
            frm.BegID = txVoucherID1.Text;
            frm.EndID = txVoucherID1.Text;
            frm.BegDate = Conversions.ToString(TwVoucherDate1.Value);
            frm.EndDate = Conversions.ToString(TwVoucherDate1.Value);
            frm.Type = "3";
            Form owner = frm;
            ReportForm reportForm = new ReportForm(owner);
            frm = (frmVOU100Dlg)owner;
            reportForm.ShowDialog(frm);
        }

        private void butTest0_Click(object sender, EventArgs e)
        {
            ShowTestSBP();
        }

        /// <summary>
        /// Copies every Customer row read through objVOU130a.SBPString into the database behind
        /// objDataObject.ConnectionString with one INSERT per row. Rows are sent
        /// one at a time with no transaction, so rows sent before a failure stay written.
        /// </summary>
        private void butCust0_Click(object sender, EventArgs e)
        {


            SQLiteCommand myCommand;
            SQLiteConnection myConnection;
            myConnection = new SQLiteConnection(objDataObject.ConnectionString);
            // The INSERT is built once and reused for every row; only its parameter values change
            // from row to row.
            myCommand = new SQLiteCommand("INSERT INTO Customer (CustomerID,CustomerAttribName,CustomerName,InvoiceNo,Owner,RocID,ContactMan1,ContactMan2,ContactPhone1,ContactPhone2,Fax,CustomerAddress,DeliveryAddress,InvoiceAddress,PayDays,Notes) VALUES (@CustomerID,@CustomerAttribName,@CustomerName,@InvoiceNo,@Owner,@RocID,@ContactMan1,@ContactMan2,@ContactPhone1,@ContactPhone2,@Fax,@CustomerAddress,@DeliveryAddress,@InvoiceAddress,@PayDays,@Notes)", myConnection);
            DataSet ds;
            DataView dv;
            SqlDataAdapter adapter = new SqlDataAdapter();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Remove(0, sb.Length);
            sb.Append("SELECT * FROM Customer ");

            // The source is read with SqlClient while the target is SQLite, so the copy crosses
            // two database engines. During Fill the adapter opens and closes its own source
            // connection, which is why only the SQLite connection is opened by hand.
            adapter = new SqlDataAdapter(sb.ToString(), objVOU130a.SBPString);
            try
            {
                // The SQLite target must be open before ExecuteNonQuery runs in the loop below.
                myConnection.Open();
                ds = new DataSet();
                adapter.Fill(ds, "Customer");
                if (ds.Tables[0] == null) return;
                dv = ds.Tables[0].DefaultView;
                // With zero source rows the loop body never runs, and the completion message still
                // appears.
                for (int i = 0; i <= dv.Count - 1; i++)
                {
                    // The command is reused for every row, so the parameter list must be cleared
                    // first; without this, each row would add a second set of parameters with the
                    // same names.
                    myCommand.Parameters.Clear();
                    // DBNull columns become empty strings, so every text parameter gets a non-null
                    // value. Interaction.IIf evaluates both branches, and here both are plain
                    // column reads.
                    myCommand.Parameters.AddWithValue("@CustomerID", Interaction.IIf(Information.IsDBNull(dv[i]["CustomerID"]), "", dv[i]["CustomerID"]));
                    myCommand.Parameters.AddWithValue("@CustomerAttribName", Interaction.IIf(Information.IsDBNull(dv[i]["CustomerAttribName"]), "", dv[i]["CustomerAttribName"]));
                    myCommand.Parameters.AddWithValue("@CustomerName", Interaction.IIf(Information.IsDBNull(dv[i]["CustomerName"]), "", dv[i]["CustomerName"]));
                    myCommand.Parameters.AddWithValue("@InvoiceNo", Interaction.IIf(Information.IsDBNull(dv[i]["InvoiceNo"]), "", dv[i]["InvoiceNo"]));
                    myCommand.Parameters.AddWithValue("@Owner", Interaction.IIf(Information.IsDBNull(dv[i]["Owner"]), "", dv[i]["Owner"]));
                    myCommand.Parameters.AddWithValue("@RocID", Interaction.IIf(Information.IsDBNull(dv[i]["RocID"]), "", dv[i]["RocID"]));
                    myCommand.Parameters.AddWithValue("@ContactMan1", Interaction.IIf(Information.IsDBNull(dv[i]["ContactMan1"]), "", dv[i]["ContactMan1"]));
                    myCommand.Parameters.AddWithValue("@ContactMan2", Interaction.IIf(Information.IsDBNull(dv[i]["ContactMan2"]), "", dv[i]["ContactMan2"]));
                    myCommand.Parameters.AddWithValue("@ContactPhone1", Interaction.IIf(Information.IsDBNull(dv[i]["ContactPhone1"]), "", dv[i]["ContactPhone1"]));
                    myCommand.Parameters.AddWithValue("@ContactPhone2", Interaction.IIf(Information.IsDBNull(dv[i]["ContactPhone2"]), "", dv[i]["ContactPhone2"]));
                    myCommand.Parameters.AddWithValue("@Fax", Interaction.IIf(Information.IsDBNull(dv[i]["Fax"]), "", dv[i]["Fax"]));
                    myCommand.Parameters.AddWithValue("@CustomerAddress", Interaction.IIf(Information.IsDBNull(dv[i]["CustomerAddress"]), "", dv[i]["CustomerAddress"]));
                    myCommand.Parameters.AddWithValue("@DeliveryAddress", Interaction.IIf(Information.IsDBNull(dv[i]["DeliveryAddress"]), "", dv[i]["DeliveryAddress"]));
                    myCommand.Parameters.AddWithValue("@InvoiceAddress", Interaction.IIf(Information.IsDBNull(dv[i]["InvoiceAddress"]), "", dv[i]["InvoiceAddress"]));
                    // PayDays is the only customer column whose null default is the number 0
                    // rather than an empty string; for example, a row with no PayDays inserts 0.
                    myCommand.Parameters.AddWithValue("@PayDays", Interaction.IIf(Information.IsDBNull(dv[i]["PayDays"]), 0, dv[i]["PayDays"]));
                    myCommand.Parameters.AddWithValue("@Notes", Interaction.IIf(Information.IsDBNull(dv[i]["Notes"]), "", dv[i]["Notes"]));


                    // Each row is its own statement. A row that fails, for example on a duplicate
                    // key if the target table forbids one, jumps to the catch, and later rows are
                    // not attempted.
                    myCommand.ExecuteNonQuery();



                }
            }
            catch (Exception ex)
            {
                // The error is shown and then swallowed, so execution carries on to the code after
                // the try/catch.
                MessageBox.Show(ex.Message, "錯誤訊息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }


            // This is reached both after a finished copy and after a caught error, so in either
            // case the connection is closed and the completion message is shown.
            myConnection.Close();
            MessageBox.Show("匯入客戶資料產生完成!!");
        }

        /// <summary>
        /// Does the same copy as the customer import, for Supplier rows,
        /// with the same clearing, per-row commit and closing rules.
        /// </summary>
        private void butSupp0_Click(object sender, EventArgs e)
        {
            SQLiteCommand myCommand;
            SQLiteConnection myConnection;
            myConnection = new SQLiteConnection(objDataObject.ConnectionString);
            // The supplier columns differ from the customer ones (ContactName1, Phone1,
            // CompanyAddress instead of ContactMan1, ContactPhone1, CustomerAddress). The
            // parameter names added below must match this statement exactly.
            myCommand = new SQLiteCommand("INSERT INTO Supplier (SupplierID,SupplierAttribName,SupplierName,InvoiceNo,Owner,RocID,ContactName1,ContactName2,Phone1,Phone2,Fax,CompanyAddress,DeliveryAddress,InvoiceAddress,PayDays,Notes) VALUES (@SupplierID,@SupplierAttribName,@SupplierName,@InvoiceNo,@Owner,@RocID,@ContactName1,@ContactName2,@Phone1,@Phone2,@Fax,@CompanyAddress,@DeliveryAddress,@InvoiceAddress,@PayDays,@Notes)", myConnection);
            DataSet ds;
            DataView dv;
             SqlDataAdapter adapter = new SqlDataAdapter();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Remove(0, sb.Length);
            sb.Append("SELECT * FROM Supplier ");

            adapter = new SqlDataAdapter(sb.ToString(), objVOU130a.SBPString);
            try
            {
                myConnection.Open();     
                ds = new DataSet();
                adapter.Fill(ds, "Supplier");
                if (ds.Tables[0] == null) return;
                dv = ds.Tables[0].DefaultView;
                for (int i = 0; i <= dv.Count - 1; i++)
                {
                    myCommand.Parameters.Clear();
                    myCommand.Parameters.AddWithValue("@SupplierID", Interaction.IIf(Information.IsDBNull(dv[i]["SupplierID"]), "", dv[i]["SupplierID"]));
                    myCommand.Parameters.AddWithValue("@SupplierAttribName", Interaction.IIf(Information.IsDBNull(dv[i]["SupplierAttribName"]), "", dv[i]["SupplierAttribName"]));
                    myCommand.Parameters.AddWithValue("@SupplierName", Interaction.IIf(Information.IsDBNull(dv[i]["SupplierName"]), "", dv[i]["SupplierName"]));
                    myCommand.Parameters.AddWithValue("@InvoiceNo", Interaction.IIf(Information.IsDBNull(dv[i]["InvoiceNo"]), "", dv[i]["InvoiceNo"]));
                    myCommand.Parameters.AddWithValue("@Owner", Interaction.IIf(Information.IsDBNull(dv[i]["Owner"]), "", dv[i]["Owner"]));
                    myCommand.Parameters.AddWithValue("@RocID", Interaction.IIf(Information.IsDBNull(dv[i]["RocID"]), "", dv[i]["RocID"]));
                    myCommand.Parameters.AddWithValue("@ContactName1", Interaction.IIf(Information.IsDBNull(dv[i]["ContactName1"]), "", dv[i]["ContactName1"]));
                    myCommand.Parameters.AddWithValue("@ContactName2", Interaction.IIf(Information.IsDBNull(dv[i]["ContactName2"]), "", dv[i]["ContactName2"]));
                    myCommand.Parameters.AddWithValue("@Phone1", Interaction.IIf(Information.IsDBNull(dv[i]["Phone1"]), "", dv[i]["Phone1"]));
                    myCommand.Parameters.AddWithValue("@Phone2", Interaction.IIf(Information.IsDBNull(dv[i]["Phone2"]), "", dv[i]["Phone2"]));
                    myCommand.Parameters.AddWithValue("@Fax", Interaction.IIf(Information.IsDBNull(dv[i]["Fax"]), "", dv[i]["Fax"]));
                    myCommand.Parameters.AddWithValue("@CompanyAddress", Interaction.IIf(Information.IsDBNull(dv[i]["CompanyAddress"]), "", dv[i]["CompanyAddress"]));
                    myCommand.Parameters.AddWithValue("@DeliveryAddress", Interaction.IIf(Information.IsDBNull(dv[i]["DeliveryAddress"]), "", dv[i]["DeliveryAddress"]));
                    myCommand.Parameters.AddWithValue("@InvoiceAddress", Interaction.IIf(Information.IsDBNull(dv[i]["InvoiceAddress"]), "", dv[i]["InvoiceAddress"]));
                    // Unlike the customer import, a null PayDays is sent here as an empty string,
                    // not 0.
                    myCommand.Parameters.AddWithValue("@PayDays", Interaction.IIf(Information.IsDBNull(dv[i]["PayDays"]), "", dv[i]["PayDays"]));
                    myCommand.Parameters.AddWithValue("@Notes", Interaction.IIf(Information.IsDBNull(dv[i]["Notes"]), "", dv[i]["Notes"]));


                    // As in the customer import, each row is committed on its own, and the first
                    // failing row ends the loop.
                    myCommand.ExecuteNonQuery(); 



                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "錯誤訊息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            
            
            myConnection.Close();
            MessageBox.Show("匯入廠商資料產生完成!!");
        }

        /// <summary>
        /// One handler serves both voucher ID boxes and tells them apart by the sender's Name,
        /// compared case-sensitively. Renaming either box would leave it matched by neither branch,
        /// so its double-click would do nothing.
        /// </summary>
        private void txVoucherID_DoubleClick(object sender, EventArgs e)
        {
            var txVoucherID = (Control)sender;
            if (Operators.CompareString(txVoucherID.Name, "txVoucherID0", false) == 0)
            {
                if (Operators.CompareString(txVoucherID0.Text.Trim(), "", false) != 0)
                {
                    // Unlike the print buttons, the ID is trimmed here and both dates are set to
                    // empty strings. These shared objVOU100 fields must be filled before
                    // ToOpenForm is called, because the fields are how the values reach VOU100.
                    objVOU100.BegID = txVoucherID0.Text.Trim();
                    objVOU100.EndID = txVoucherID0.Text.Trim();
                    objVOU100.BegDate = "";
                    objVOU100.EndDate = "";
                    objVOU100.Type = "3";
                    ToOpenForm("VOU100");
                }
            }
            else if (Operators.CompareString(txVoucherID.Name, "txVoucherID1", false) == 0)
            {
                // Takes the same steps for the second box; empty or all-space text does nothing.
                if (Operators.CompareString(txVoucherID1.Text.Trim(), "", false) != 0)
                {
                    objVOU100.BegID = txVoucherID1.Text.Trim();
                    objVOU100.EndID = txVoucherID1.Text.Trim();
                    objVOU100.BegDate = "";
                    objVOU100.EndDate = "";
                    objVOU100.Type = "3";
                    ToOpenForm("VOU100");
                }
            }
        }
    }
}
