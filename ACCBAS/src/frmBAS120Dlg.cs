/*
 * Collects a report type plus ranges of item IDs and department codes, then hands the dialog to a
 * report form. The four range combos act as pick buttons: on mouse down they open a selection form
 * and write the chosen ID into the text box laid over them. The OK button is not wired in the
 * designer. Instead, the Load handler subscribes to the base class's PrintOK_Click event, and that
 * event opens ReportForm.
 */
using ACCBase;

using System;
using ACCBase.popupForm;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCBAS
{
    namespace PrintForm
    {
        public partial class frmBAS120Dlg : Print
        {
            public frmBAS120Dlg()
            {
                InitializeComponent();
            }
            internal string BegID
            {
                get
                {
                    return this.txBegItemID.Text.Trim();
                }
            }
            internal string EndID
            {
                get
                {
                    return this.txEndItemID.Text.Trim();
                }
            }
            internal string BegNo
            {
                get
                {
                    return this.txBegDepNo.Text.Trim();
                }
            }
            internal string EndNo
            {
                get
                {
                    return this.txEndDepNo.Text.Trim();
                }
            }

            /// <summary>
            /// Returns the selected position as text, so the three listed types give "0", "1" or
            /// "2". Load sets index 0, so the default is "0".
            /// </summary>
            internal string ReportType
            {
                get
                {
                    return this.cboType.SelectedIndex.ToString();
                }
            }

            private void cboType_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                this.ShowSelectForm(sender);
            }
            /// <summary>
            /// Shared by all five combos, including cboType, which matches no case below. For
            /// cboType the selection form is built but never shown. For the range combos, the name
            /// minus its cbo prefix is passed, so cboBegItemID sends BegItemID.
            /// </summary>
            private void ShowSelectForm(object sender)
            {
                int nColWidth = 0;
                frmSelectData frmSelectData = new frmSelectData(((System.Windows.Forms.ComboBox)sender).Name.Substring(3), false, nColWidth, false);
                frmSelectData.SetParentForm = this;

                try
                {
                    switch (((ComboBox)sender).Name)
                    {
                        case "cboBegItemID":
                            frmSelectData.OriDataID = this.txBegItemID.Text.Trim();
							// The current text is passed as the starting ID. The box changes only
							// on OK with a non-empty ID; cancel or an empty pick keeps the old
							// value.
							if (frmSelectData.ShowDialog() == System.Windows.Forms.DialogResult.OK && frmSelectData.DataID != "")
							{
								this.txBegItemID.Text = frmSelectData.DataID;
								this.txBegItemID.Focus();
							}
                            break;
						case "cboEndItemID":
							frmSelectData.OriDataID = this.txEndItemID.Text.Trim();
							if (frmSelectData.ShowDialog() == System.Windows.Forms.DialogResult.OK && frmSelectData.DataID != "")
							{
								this.txEndItemID.Text = frmSelectData.DataID;
								this.txEndItemID.Focus();
							}
							break;
                        case "cboBegDepNo":
                            frmSelectData.OriDataID = this.txBegDepNo.Text.Trim();
                            if (frmSelectData.ShowDialog() == System.Windows.Forms.DialogResult.OK &&
                                frmSelectData.DataID != "")
                            {
                                this.txBegDepNo.Text = frmSelectData.DataID;
                                this.txBegDepNo.Focus();
                            }
                            break;
                        case "cboEndDepNo":
                            frmSelectData.OriDataID = this.txEndDepNo.Text.Trim();
                            if (frmSelectData.ShowDialog() == System.Windows.Forms.DialogResult.OK &&
                                frmSelectData.DataID != "")
                            {
                                this.txEndDepNo.Text = frmSelectData.DataID;
                                this.txEndDepNo.Focus();
                            }
                            break;
                    }
                }
                catch (System.InvalidOperationException)
                {
                    IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
            private void frmBAS120print_Load(object sender, System.EventArgs e)
            {
                this.SetPopFormBanner(this.PictureBox1);
                // Subscribed here rather than in the designer, so printing is connected only once
                // the form has loaded. Adding the same handler elsewhere as well would open the
                // report twice per click.
                this.PrintOK_Click +=new EventHandler(frmBAS120Dlg_PrintOK_Click);

                // Selects the first report type so ReportType starts at "0".
                cboType.SelectedIndex = 0;
            }
            /// <summary>
            /// Runs on the base class's print event. The dialog itself is passed to ReportForm,
            /// which is shown modally with this form as owner.
            /// </summary>
            private void frmBAS120Dlg_PrintOK_Click(object sender, System.EventArgs e)
            {
                ReportForm frmReportForm = new ReportForm(this);
                frmReportForm.ShowDialog(this);
            }
        }
    }
}
