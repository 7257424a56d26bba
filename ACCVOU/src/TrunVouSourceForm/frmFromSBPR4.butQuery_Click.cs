/*
 * Validates the query inputs and reloads the source grid when the query button is pressed.
 */
namespace ACCVOU.TrunVouSourceForm
{
    using System;
    using System.Windows.Forms;
    using com.jalroNex.IFComponents.IFMessageBox;

    public partial class frmFromSBPR4 : frmTrunVouSourceBaseForm
    {
        private bool CheckQueryData()
        {
            // Both document type and ID are required; the warning names the field by its label's
            // text.
            if (string.IsNullOrEmpty(cboType0.Text.Trim()))
            {
                IFMessage.Show(label1.Text.Trim() + "不可空白!", "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return false;
            }
            if (string.IsNullOrEmpty(txID0.Text.Trim()))
            {
                IFMessage.Show(label3.Text.Trim() + "不可空白!", "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void butQuery_Click(object sender, EventArgs e)
        {
            if (!CheckQueryData())
            {
                return;
            }

            // Grid events are cleared and the header checkbox is reset without firing
            // cbHeader_CheckedChanged before the reload.
            ClearDGVEvent();
            // Checkbox reset
            cbHeader.ChangeCheckBoxWithoutFireEvent(false);
            RefreshData();


            // The item panel is enabled even when RefreshData found nothing or failed.
            plTrunItem.Enabled = true;
        }
    }
}
