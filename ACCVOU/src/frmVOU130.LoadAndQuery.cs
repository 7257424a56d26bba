/*
 * Backs a voucher form whose two query panels each load rows into a read-only grid and then turn
 * the user's row selection into a voucher. Choices in cboType0 (four) and cboType1 (two) become
 * type codes "1"–"6". RefreshData uses the code to rebuild the shared dsData field and bind it to
 * DataGrid5 (codes 1–4) or DataGrid1 (codes 5–6). The select-all and select-none handlers change
 * the row selection in one of those grids and re-total it with SumAmount, and bnYes0_Click
 * generates the voucher and clears that grid. ShowSelectForm opens a lookup popup and copies the
 * chosen ID and name into the text box and label paired with the clicked combo.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ACCBase;
using ACCDAL;
using ACCPub;
using iFreelancerWinTools;

namespace ACCVOU
{
    public partial class frmVOU130 : FormBase
    {
        /// <summary>
        /// Reads the clicked control's Name twice. The first switch picks the lookup class to pass
        /// to frmSelectData. The second switch picks the text box that seeds the popup and the text
        /// box and label that receive its result. A name missing from the second switch means no
        /// popup is shown at all.
        /// </summary>
        private void ShowSelectForm(object sender)
        {

            int X;
            int Y;
            string sClassID = "";
            // The horizontal position always comes from cboID1, whatever control was clicked; only
            // the height is taken from the sender. Example: form at (100, 50), cboID1 at (200,
            // 30), sender 21 high gives X = 3 + 100 + 200 = 303 and Y = 3 + 50 + 30 + 21 = 104.
            X = 3 + this.Location.X + cboID1.Location.X;
            Y = 3 + this.Location.Y + cboID1.Location.Y + ((Control)sender).Height;

            // Party lookups depend on the type combo beside them. cboType0 indexes 0–1 mean
            // suppliers and 2–3 mean customers; cboType1 index 0 means suppliers and 1 means
            // customers. An index outside these (for example -1) leaves sClassID empty, yet the
            // cboID0 or cboID1 popup still opens.
            switch ((((Control)sender).Name ?? ""))
            {
                case "cboID0":
                    switch (cboType0.SelectedIndex)
                    {
                        case 0:
                        case 1:
                            sClassID = "SupplierID";

                            break;

                        case 2:
                        case 3:
                            sClassID = "CustomerID";

                            break;
                    }

                    break;

                case "cboID1":
                    switch (cboType1.SelectedIndex)
                    {
                        case 0:
                            sClassID = "SupplierID";

                            break;

                        case 1:
                            sClassID = "CustomerID";

                            break;
                    }

                    break;

                // Every department combo shares the same lookup class; only these nine suffixes
                // are recognised here.
                case "cboDepNo10":
                case "cboDepNo11":
                case "cboDepNo20":
                case "cboDepNo21":
                case "cboDepNo30":
                case "cboDepNo31":
                case "cboDepNo41":
                case "cboDepNo51":
                case "cboDepNo61":
                    sClassID = "DepNo";
                    break;
                // Every item combo shares the "ItemID1" lookup class, across the same nine
                // suffixes as the department combos.
                case "cboItemID10":
                case "cboItemID11":
                case "cboItemID20":
                case "cboItemID21":
                case "cboItemID30":
                case "cboItemID31":
                case "cboItemID41":
                case "cboItemID51":
                case "cboItemID61":
                    sClassID = "ItemID1";
                    break;
            }
            // A Manual StartPosition is needed for the computed Location to take effect; otherwise
            // Windows Forms would place the dialog itself.
            ACCBase.popupForm.frmSelectData frm = new ACCBase.popupForm.frmSelectData(sClassID, false, 0, false) { StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(X, Y) };
            {
                var withBlock = frm;
                // Gives the popup a reference back to this form before it is shown.
                withBlock. SetParentForm= ( this);
                // Each case follows the same steps. It seeds OriDataID with the trimmed current
                // text, shows the popup modally and, only on OK, writes the result back. The text
                // box gets the ID, the paired label gets the display name, and focus returns to
                // the text box.
                switch ((((Control)sender).Name ?? ""))
                {
                    case "cboID0":
                        withBlock.OriDataID=( txID0.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            // Operators.CompareString with binary comparison returns 0 for an
                            // empty string and, by Visual Basic string rules, also for null. An OK
                            // with no ID therefore leaves both the text box and the label
                            // untouched.
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txID0.Text =        frm.DataID;
                                    Label17.Text=    frm.DataName;
                                    txID0.Focus();
                                }
                            }
                        }

                        break;

                    case "cboID1":
                        withBlock.OriDataID=(txID1.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txID1.Text =    frm.DataID;
                                    Label45.Text=   frm.DataName;
                                    txID1.Focus();
                                }
                            }
                        }

                        break;

                    // Department pairings do not follow the suffix numbering: 10→Label19,
                    // 11→Label24, 20→Label20, 21→Label23, 30→Label21, 31→Label22, 41→Label50,
                    // 51→Label49, 61→Label48. Keep these in step with the designer when adding a
                    // field.
                    case "cboDepNo10":
                        withBlock. OriDataID =txDepNo10.Text.Trim();
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txDepNo10.Text =      frm.DataID;
                                    Label19.Text=         frm.DataName;
                                    txDepNo10.Focus();
                                }
                            }
                        }
                        break;

                    case "cboDepNo11":
                        withBlock. OriDataID =(txDepNo11.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txDepNo11.Text =frm.DataID;
                                    Label24.Text=frm.DataName;
                                    txDepNo11.Focus();
                                }
                            }
                        }

                        break;

                    case "cboDepNo20":
                        withBlock. OriDataID =(txDepNo20.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txDepNo20.Text =    frm.DataID;
                                    Label20.Text=frm.DataName;
                                    txDepNo20.Focus();
                                }
                            }
                        }

                        break;

                    case "cboDepNo21":
                        withBlock. OriDataID =(txDepNo21.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txDepNo21.Text        =frm.DataID;
                                    Label23.Text=frm.DataName;
                                    txDepNo21.Focus();
                                }
                            }
                        }

                        break;

                    case "cboDepNo30":
                        withBlock. OriDataID =(txDepNo30.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txDepNo30.Text         =      frm.DataID;
                                    Label21.Text=frm.DataName;
                                    txDepNo30.Focus();
                                }
                            }
                        }

                        break;

                    case "cboDepNo31":
                        withBlock. OriDataID =(txDepNo31.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txDepNo31.Text         =      frm.DataID;
                                    Label22.Text=frm.DataName;
                                    txDepNo31.Focus();
                                }
                            }
                        }

                        break;

                    case "cboDepNo41":
                        withBlock. OriDataID =(txDepNo41.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txDepNo41.Text         =      frm.DataID;
                                    Label50.Text=frm.DataName;
                                    txDepNo41.Focus();
                                }
                            }
                        }

                        break;

                    case "cboDepNo51":
                        withBlock. OriDataID =(txDepNo51.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txDepNo51.Text         =      frm.DataID;
                                    Label49.Text=frm.DataName;
                                    txDepNo51.Focus();
                                }
                            }
                        }

                        break;

                    case "cboDepNo61":
                        withBlock. OriDataID =(txDepNo61.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txDepNo61.Text         =      frm.DataID;
                                    Label48.Text=frm.DataName;
                                    txDepNo61.Focus();
                                }
                            }
                        }

                        break;
                    // Item pairings likewise: 10→Label11, 11→Label33, 20→Label12, 21→Label32,
                    // 30→Label13, 31→Label31, 41→Label59, 51→Label58, 61→Label57.
                    case "cboItemID10":
                        withBlock.OriDataID=(txItemID10.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txItemID10.Text         =      frm.DataID;
                                    Label11.Text=frm.DataName;
                                    txItemID10.Focus();
                                }
                            }
                        }

                        break;

                    case "cboItemID11":
                        withBlock. OriDataID =(txItemID11.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txItemID11.Text         =      frm.DataID;
                                    Label33.Text=frm.DataName;
                                    txItemID11.Focus();
                                }
                            }
                        }

                        break;

                    case "cboItemID20":
                        withBlock. OriDataID =(txItemID20.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txItemID20.Text         =      frm.DataID;
                                    Label12.Text=frm.DataName;
                                    txItemID20.Focus();
                                }
                            }
                        }

                        break;

                    case "cboItemID21":
                        withBlock. OriDataID =(txItemID21.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txItemID21.Text         =      frm.DataID;
                                    Label32.Text=frm.DataName;
                                    txItemID21.Focus();
                                }
                            }
                        }

                        break;

                    case "cboItemID30":
                        withBlock. OriDataID =(txItemID30.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txItemID30.Text         =      frm.DataID;
                                    Label13.Text=frm.DataName;
                                    txItemID30.Focus();
                                }
                            }
                        }

                        break;

                    case "cboItemID31":
                        withBlock. OriDataID =(txItemID31.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txItemID31.Text=frm.DataID;
                                    Label31.Text=frm.DataName;
                                    txItemID31.Focus();
                                }
                            }
                        }

                        break;

                    case "cboItemID41":
                        withBlock. OriDataID =(txItemID41.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txItemID41.Text=frm.DataID;
                                    Label59.Text=frm.DataName;
                                    txItemID41.Focus();
                                }
                            }
                        }

                        break;

                    case "cboItemID51":
                        withBlock. OriDataID =(txItemID51.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txItemID51.Text=frm.DataID;
                                    Label58.Text=  frm.DataName;
                                    txItemID51.Focus();
                                }
                            }
                        }

                        break;

                    case "cboItemID61":
                        withBlock. OriDataID =(txItemID61.Text.Trim());
                        if (withBlock.ShowDialog() == DialogResult.OK)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(frm.DataID, "", false) != 0)
                            {
                                {
                                    txItemID61.Text = frm.DataID;
                                    Label57.Text=frm.DataName;
                                    txItemID61.Focus();
                                }
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Calls CheckConnectionString before any control set-up. It then styles the six date
        /// pickers and both grids, and finally sets today's date and the first choice in each type
        /// combo.
        /// </summary>
        private void frmVOU130_Load(object sender, EventArgs e)
        {
            CheckConnectionString();

            // SetTWDateTimePickerShowMode takes its argument as ref object, so each picker goes
            // through an object variable and is cast back into its field. The cast throws
            // InvalidCastException if the callee swaps in something that is not a
            // TWDateTimePicker.
            object picker = TwVoucherDate0;
            SetTWDateTimePickerShowMode(ref picker);
            TwVoucherDate0 = (TWDateTimePicker)picker;
            picker = TwVoucherDate1;
            SetTWDateTimePickerShowMode(ref picker);
            TwVoucherDate1 = (TWDateTimePicker)picker;
            picker = TwBegDate0;
            SetTWDateTimePickerShowMode(ref picker);
            TwBegDate0 = (TWDateTimePicker)picker;
            picker = TwEndDate0;
            SetTWDateTimePickerShowMode(ref picker);
            TwEndDate0 = (TWDateTimePicker)picker;
            picker = TwBegDate1;
            SetTWDateTimePickerShowMode(ref picker);
            TwBegDate1 = (TWDateTimePicker)picker;
            picker = TwEndDate1;
            SetTWDateTimePickerShowMode(ref picker);
            TwEndDate1 = (TWDateTimePicker)picker;

            // Styling must come before SetControlEnabled. That method sets the header fore color
            // last, so on an enabled grid the header ends up ControlText rather than the DimGray
            // set here. SetControlEnabled also indexes TableStyles[0], so each grid needs at least
            // one table style defined by load time.
            SetGridUIFormat(DataGrid1);
            SetControlEnabled(DataGrid1);
            
            SetGridUIFormat(DataGrid5);
            SetControlEnabled(DataGrid5);
            // All six date fields start on today's date, so both date ranges begin as a single
            // day.
            TwVoucherDate0.Value      = DateTime.Today.Date;
            TwVoucherDate1.Value      = DateTime.Today.Date;
            TwBegDate0.Value          = DateTime.Today.Date;
            TwEndDate0.Value          = DateTime.Today.Date;
            TwBegDate1.Value          = DateTime.Today.Date;
            TwEndDate1.Value          = DateTime.Today.Date;
            // Index 0 makes the first query map to type code "1" and the second to "5", and points
            // both ID lookups at suppliers.
            cboType0.SelectedIndex = 0;
            cboType1.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets grid-level colors and fonts first, then repeats the row, selection and header
        /// colors on every existing table style. Those styles drive the columns they map, so
        /// setting only the grid-level value would not change what the user sees in them.
        /// </summary>
        protected void SetGridUIFormat(DataGrid grid)
        {
            var withBlock = grid;
            //alternating rows in color
            withBlock.AlternatingBackColor = System.Drawing.Color.Lavender;
            withBlock.BackColor = System.Drawing.Color.WhiteSmoke;
            withBlock.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            withBlock.CaptionBackColor = System.Drawing.Color.AliceBlue;
            withBlock.CaptionFont = new System.Drawing.Font("Tahoma", 8);
            withBlock.CaptionForeColor = System.Drawing.Color.Brown;
            withBlock.Font = new System.Drawing.Font("Tahoma", 8);
            withBlock.ForeColor = System.Drawing.Color.MidnightBlue;
            withBlock.GridLineColor = System.Drawing.Color.Gainsboro;
            withBlock.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            withBlock.HeaderBackColor = System.Drawing.Color.LightSteelBlue;
            withBlock.HeaderFont = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Bold);
            withBlock.HeaderForeColor = System.Drawing.Color.DimGray;
            withBlock.LinkColor = System.Drawing.Color.Teal;
            withBlock.ParentRowsBackColor = System.Drawing.Color.Gainsboro;
            withBlock.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
            withBlock.SelectionBackColor = System.Drawing.Color.CadetBlue;
            withBlock.SelectionForeColor = System.Drawing.Color.WhiteSmoke;

            // Table styles get Lavender grid lines, unlike the Gainsboro set on the grid itself.
            // Styles added after this call keep their own colors until the method runs again.
            foreach (DataGridTableStyle ts in grid.TableStyles)
            {
                ts.AlternatingBackColor = System.Drawing.Color.Lavender;
                ts.GridLineColor = System.Drawing.Color.Lavender;

                ts.HeaderBackColor = System.Drawing.Color.LightSteelBlue;
                ts.HeaderForeColor = System.Drawing.Color.DimGray;
                ts.SelectionBackColor = System.Drawing.Color.CadetBlue;
            }
        }

        /// <summary>
        /// Makes the first table style read-only and then sets the header color from the grid's
        /// Enabled state. It does not change Enabled itself.
        /// </summary>
        protected void SetControlEnabled(DataGrid sender)
        {
            DataGrid grid1 = sender;
            ((DataGridTableStyle)(grid1.TableStyles[0])).ReadOnly = true;
            // The local copy is passed by ref, but the callee only changes table styles, so the
            // caller's grid reference stays the same.
            SetGridHeaderForeColor(ref grid1);
        }

        
        /// <summary>
        /// IIf evaluates both colors and returns object; the ?? fallback and the cast unbox it back
        /// to Color. An enabled grid gets ControlText and a disabled one DimGray, on every table
        /// style. A later SetGridUIFormat call (as in RefreshData) resets the headers to DimGray.
        /// </summary>
        private void SetGridHeaderForeColor(ref DataGrid grid)
        {
            var calcVariable1 = Microsoft.VisualBasic.Interaction.IIf(grid.Enabled, System.Drawing.SystemColors.ControlText, System.Drawing.Color.DimGray) ?? new Color();
            Color calcVariable = (Color)calcVariable1;
            foreach (DataGridTableStyle ts in grid.TableStyles)
                ts.HeaderForeColor = calcVariable;
        }

        /// <summary>
        /// Opens the connection-test dialog preset with a database name. On OK it stores the
        /// returned connection string in objVOU130a.SBPString and shows, under the caption 訊息,
        /// whatever text UpdateSingleParameter returns.
        /// </summary>
        private void ShowTestSBP()
        {
            frmTestConnection frm = new frmTestConnection();
            frm.DataBaseName = "if-SBP_Dev";
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                objVOU130a.SBPString = frm.DBConnectionString;
                MessageBox.Show(objVOU130a.UpdateSingleParameter(), "訊息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Shared by both query buttons, told apart by Name. checkQueryData gets the name by ref
        /// and can stop the query by returning false. Otherwise the type combo index becomes a
        /// code; for example, bnQuery1 with cboType1 at index 1 gives "6", which reloads DataGrid1.
        /// </summary>
        private void bnQuery0_Click(object sender, EventArgs e)
        {
            String sType;
            string sName = ((Control)sender).Name;
            if (checkQueryData(ref sName) == false)
            {
                return;
            }
            // If no case matches (such as a combo index of -1), sType stays empty. RefreshData
            // then changes nothing, but the completion message below is still shown.
            sType = "";
            switch ((((Control)sender).Name ?? ""))
            {
                case "bnQuery0":
                    switch (cboType0.SelectedIndex)
                    {
                        case 0:
                            sType = "1";
                            break;

                        case 1:
                            sType = "2";
                            break;

                        case 2:
                            sType = "3";
                            break;

                        case 3:
                            sType = "4";
                            break;
                    }

                    break;

                case "bnQuery1":
                    switch (cboType1.SelectedIndex)
                    {
                        case 0:
                            sType = "5";
                            break;

                        case 1:
                            sType = "6";
                            break;
                    }

                    break;
            }
            RefreshData(sType);
            // Shown after every query that passes the check, whether or not any rows came back.
            MessageBox.Show("資料搜尋完成!!");
        }
        
        /// <summary>
        /// Each call replaces the dsData field. The grid not being refreshed keeps its binding to
        /// the DataSet it was given before, so the two grids can show different DataSets. The
        /// DataSet returned for codes 1–4 must contain a "MasterData" table, and the one for 5–6 a
        /// "MasterAcc" table, for the DataMember assignment to work. Styling is reapplied after
        /// binding, but SetControlEnabled is not, so headers go back to DimGray.
        /// </summary>
        private void RefreshData(string sType)
        {
            switch ((sType ?? ""))
            {
                case "1":
                case "2":
                case "3":
                case "4":
                    dsData = CreateDataSet(sType);
                    DataGrid5.DataSource = dsData;
                    DataGrid5.DataMember = "MasterData";
                    DataGrid5.ReadOnly=true;
                    SetGridUIFormat(DataGrid5);
                    break;

                case "5":
                case "6":
                    dsData = CreateDataSet(sType);
                    DataGrid1.DataSource = dsData;
                    DataGrid1.DataMember = "MasterAcc";
                    DataGrid1.ReadOnly=true;
                    SetGridUIFormat(DataGrid1);
                    break;
            }
        }

        /// <summary>
        /// Opens frmVOU130Dlg modally with the argument 1; nothing on this form changes afterwards.
        /// </summary>
        private void bnPrint0_Click(object sender, EventArgs e)
        {

            DialogResult dlgResult;

            frmVOU130Dlg frm = new frmVOU130Dlg(1);
            dlgResult = frm.ShowDialog();
        }

        /// <summary>
        /// Counts rows through the CurrencyManager for this DataSource and DataMember pair. That
        /// counts every bound row, including ones scrolled out of view, not just the visible ones.
        /// An unbound grid returns 0, so the select-all and select-none loops do nothing on it.
        /// </summary>
        private int GetGridRowCount(DataGrid grid)
        {
            if (grid.DataSource == null)
            {
                return 0;
            }
            return grid.BindingContext[grid.DataSource, grid.DataMember].Count;
        }

        /// <summary>
        /// Selects every row bound to the grid, including rows scrolled out of view, and then
        /// recomputes the total.
        /// </summary>
        private void bnAll0_Click(object sender, EventArgs e)
        {
            int i;
            var _with1 = default(DataGrid);
            var _with2 = default(DataGrid);

            // The row count is read again on each pass of the loop; three bound rows give i = 0,
            // 1, 2. Rows already selected are skipped, and SumAmount runs once after the loop so
            // the total matches the final selection.
            switch ((((Control)sender).Name ?? ""))
            {
                case "bnAll0":
                    for (i = 0; i <= GetGridRowCount(DataGrid5) - 1; i++)
                    {
                        _with1 = DataGrid5;
                        if (!_with1.IsSelected(i))
                        {
                            _with1.Select(i);
                        }
                    }

                    SumAmount(DataGrid5);
                    break;

                // Same steps for DataGrid1, the grid filled by the second query panel (codes "5"
                // and "6").
                case "bnAll1":
                    for (i = 0; i <= GetGridRowCount(DataGrid1) - 1; i++)
                    {
                        _with2 = DataGrid1;
                        if (!_with2.IsSelected(i))
                        {
                            _with2.Select(i);
                        }
                    }

                    SumAmount(DataGrid1);
                    break;
            }
        }

        /// <summary>
        /// Mirrors bnAll0_Click by clearing the selection of every bound row and re-totalling,
        /// including selected rows below the fold.
        /// </summary>
        private void bnAllNo0_Click(object sender, EventArgs e)
        {
            int i;
            var _with3 = default(DataGrid);
            var _with4 = default(DataGrid);

            // Clears the selection only on rows that are selected, then re-totals once, so the
            // total shown matches an empty selection.
            switch ((((Control)sender).Name ?? ""))
            {
                case "bnAllNo0":
                    for (i = 0; i <= GetGridRowCount(DataGrid5) - 1; i++)
                    {
                        _with3 = DataGrid5;
                        if (_with3.IsSelected(i))
                        {
                            _with3.UnSelect(i);
                        }
                    }

                    SumAmount(DataGrid5);
                    break;

                // Same steps for DataGrid1.
                case "bnAllNo1":
                    for (i = 0; i <= GetGridRowCount(DataGrid1) - 1; i++)
                    {
                        _with4 = DataGrid1;
                        if (_with4.IsSelected(i))
                        {
                            _with4.UnSelect(i);
                        }
                    }

                    SumAmount(DataGrid1);
                    break;
            }
        }

        /// <summary>
        /// checkVouData gets the button name by ref and must return true before anything else
        /// happens. autoVouData receives the same name and returns the new voucher ID. The
        /// confirmation message appears before the ID is written out and the grid is cleared.
        /// </summary>
        private void bnYes0_Click(object sender, EventArgs e)
        {
            string sType;
            string vId;
            string sName = ((Control)sender).Name;
            if (checkVouData(ref sName) != false)
            {
                vId = autoVouData(((Control)sender).Name);
                MessageBox.Show("傳票資料產生完成!!");

                sType = "";
                // The index-to-code mapping matches bnQuery0_Click, so each button picks the same
                // code as its query.
                switch ((((Control)sender).Name ?? ""))
                {
                    case "bnYes0":
                        switch (cboType0.SelectedIndex)
                        {
                            case 0:
                                sType = "1";
                                break;

                            case 1:
                                sType = "2";
                                break;

                            case 2:
                                sType = "3";
                                break;

                            case 3:
                                sType = "4";
                                break;
                        }
                        // The new voucher ID goes into the panel's own text box, and then that
                        // panel's grid is cleared. ClearDataGrid takes the grid by ref, so the
                        // result is written back to the field in case the callee replaced the
                        // reference.
                        txVoucherID0.Text = vId;
                        DataGrid grid5 = DataGrid5;
                        ClearDataGrid(ref grid5);
                        DataGrid5 = grid5;
                        break;

                    case "bnYes1":
                        switch (cboType1.SelectedIndex)
                        {
                            case 0:
                                sType = "5";
                                break;

                            case 1:
                                sType = "6";
                                break;
                        }
                        // Same steps for the second panel: the ID goes to txVoucherID1 and
                        // DataGrid1 is cleared.
                        txVoucherID1.Text = vId;
                        DataGrid grid1 = DataGrid1;
                        ClearDataGrid(ref grid1);
                        DataGrid1 = grid1;
                        break;
                }
            }
        }
    }
}
