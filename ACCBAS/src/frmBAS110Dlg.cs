/*
 * Collects a range of codes and a name for a printout and passes the dialog to a report form. The
 * three combo boxes act only as pick buttons: a mouse down on any of them opens a selection form.
 * The value it returns goes into the text box drawn over that combo, and the read-only properties
 * expose the trimmed text of those boxes.
 */
using ACCBase;
using com.jalroNex.IFComponents.IFMessageBox;

using System;
using ACCBase.popupForm;
using System.Windows.Forms;

namespace ACCBAS
{
    namespace PrintForm
    {
        public partial class frmBAS110Dlg : Print
        {
            public frmBAS110Dlg()
            {
                InitializeComponent();
            }

            /// <summary>
            /// Trimmed so that spaces around a code are not passed on; an empty box yields an empty
            /// string.
            /// </summary>
            internal string BegID
            {
                get
                {
                    return this.txBegID.Text.Trim();
                }
            }
            internal string EndID
            {
                get
                {
                    return this.txEndID.Text.Trim();
                }
            }
            internal string Name1
            {
                get
                {
                    return this.txName.Text.Trim();
                }
            }

            private void cboDepName_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                this.ShowSelectForm(sender);
            }
            /// <summary>
            /// The combo's name picks both the argument for the selection form and the text box to
            /// fill. The first three characters are dropped, so cboBegDepNo sends BegDepNo.
            /// </summary>
            private void ShowSelectForm(object sender)
            {
                int nColWidth = 0;
                frmSelectData objfrmSelectData = new frmSelectData(((System.Windows.Forms.ComboBox)sender).Name.Substring(3), false, nColWidth, false);
                objfrmSelectData.SetParentForm = this;

                try
                {
                    switch (((ComboBox)sender).Name)
                    {
                        case "cboBegDepNo":
                            objfrmSelectData.OriDataID = this.txBegID.Text.Trim();
                            // A value is copied back only when the form closes with OK and returns
                            // a non-empty ID; cancel or an empty pick leaves the text unchanged.
                            if (objfrmSelectData.ShowDialog() == System.Windows.Forms.DialogResult.OK &&
                                objfrmSelectData.DataID != "")
                            {
                                this.txBegID.Text = objfrmSelectData.DataID;
                                this.txBegID.Focus();
                            }
                            break;
                        case "cboEndDepNo":
                            objfrmSelectData.OriDataID = this.txEndID.Text.Trim();
                            if (objfrmSelectData.ShowDialog() == System.Windows.Forms.DialogResult.OK &&
                                objfrmSelectData.DataID != "")
                            {
                                this.txEndID.Text = objfrmSelectData.DataID;
                                this.txEndID.Focus();
                            }
                            break;
                        case "cboDepName":
                            // The name box starts the selection with a blank ID and receives
                            // DataName rather than DataID, while the non-empty test still checks
                            // DataID.
                            objfrmSelectData.OriDataID = "";
                            if (objfrmSelectData.ShowDialog() == System.Windows.Forms.DialogResult.OK &&
                                objfrmSelectData.DataID != "")
                            {
                                this.txName.Text = objfrmSelectData.DataName;
                                this.txName.Focus();
                            }
                            break;
                    }
                }
                catch (System.InvalidOperationException)
                {
                    // InvalidOperationException gets this fixed message; any other exception shows
                    // its own message.
                    IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
            /// <summary>
            /// Bound to the OK button's Click in the designer. The report form is shown modally
            /// with this dialog as owner.
            /// </summary>
            private void butOK_Click(object sender, EventArgs e)
            {
                ReportForm frmReportForm = new ReportForm(this);
                frmReportForm.ShowDialog(this);
            }
            private void frmBAS110Dlg_Load(object sender, System.EventArgs e)
            {
                this.SetPopFormBanner(this.PictureBox1);
            }
        }
    }
}
