/*
 * Lets the user pick a department or accounting-item ID for one TrunVouItemPanel row through the
 * frmSelectData popup, which opens when the mouse is pressed on the row's cboDepID or cboItemID
 * control. The chosen ID goes into the row's ID text box and its name into the row's label.
 * Cancelling the popup, or returning an empty choice, leaves both unchanged.
 */
namespace ACCVOU.TrunVouSourceForm
{
    using System;
    using System.Windows.Forms;
    using iFreelancerWinTools;
    using ACCBase.popupForm;
    using com.jalroNex.IFComponents.IFMessageBox;
    public partial class frmFromSBPR4 : frmTrunVouSourceBaseForm
    {
        private void IDComboBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // 利用 cboID 當做本身輸入框
                // popup 框回傳後，將 ID 放到本身輸入框，Name 放到 Label
                // sender 如果是 cboID 則取父層獲得一些變數進行比對
                TrunVouItemPanel tPanel = (TrunVouItemPanel)((Control)sender).Parent;
                // Prefix match, so each row's numbered copy of the control is accepted. A sender
                // whose parent is not a TrunVouItemPanel fails the cast above and lands in the
                // general catch.
                if (((Control)sender).Name.StartsWith("cboDepID"))
                {
                    frmSelectData frmSelectData = new frmSelectData("DepNo", false, 0, false);
                    frmSelectData.SetParentForm = this;
                    // The row's current ID is passed to the popup as OriDataID.
                    frmSelectData.OriDataID = tPanel.DepIDTextBox.Text.Trim();
                    if (frmSelectData.ShowDialog() == DialogResult.OK)
                    {
                        if (frmSelectData.DataID != "")
                        {
                            tPanel.DepIDTextBox.Text = frmSelectData.DataID;
                            tPanel.DepNameLabel.Text = frmSelectData.DataName;
                            // Focus returns to the ID box once it holds the picked value.
                            tPanel.DepIDTextBox.Focus();
                        }
                    }
                }
                else if (((Control)sender).Name.StartsWith("cboItemID"))
                {
                    frmSelectData frmSelectData = new frmSelectData("ItemID1", false, 0, false);
                    frmSelectData.SetParentForm = this;
                    frmSelectData.OriDataID = tPanel.ItemIDTextBox.Text.Trim();
                    if (frmSelectData.ShowDialog() == DialogResult.OK)
                    {
                        if (frmSelectData.DataID != "")
                        {
                            tPanel.ItemIDTextBox.Text = frmSelectData.DataID;
                            tPanel.ItemNameLabel.Text = frmSelectData.DataName;
                            tPanel.ItemIDTextBox.Focus();
                        }
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // An InvalidOperationException gets this fixed message rather than the exception
                // text.
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
    }
}
