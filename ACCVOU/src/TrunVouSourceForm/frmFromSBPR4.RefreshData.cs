/*
 * Loads source documents for the chosen criteria into dgvSource, and turns voucher amounts into a
 * row's debit or credit entry. RefreshData copies the form's filters into objTrunVou and builds a
 * DataSet. It asks whether rows matched in CheckOldData should stay, then binds the kept rows as a
 * new FilterData table. SetVouItemValue writes one VouAmountItem, with its bill list, into a
 * TrunVouItemPanel.
 */
namespace ACCVOU.TrunVouSourceForm
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using iFreelancerWinTools;
    using com.jalroNex.IFComponents.IFMessageBox;

    public partial class frmFromSBPR4 : frmTrunVouSourceBaseForm
    {
        private void RefreshData()
        {
            try
            {
                dgvSource.DataSource = null;
                string No = txID0.Text.Trim();
                objTrunVou.No = No;
                objTrunVou.BegDate = TwBegDate0.Value.ToString();
                objTrunVou.EndDate = TwEndDate0.Value.ToString();
                objTrunVou.BegID = txBegID0.Text.Trim();
                objTrunVou.EndID = txEndID0.Text.Trim();
                objTrunVou.dbname = connObj.DBName;
                // The DataSet must hold MasterData with a string ID column and CheckOldData with a
                // string TrunNo column; a missing table throws and is reported by the catch.
                dsData = objTrunVou.CreateDataSet();
                // Old Data List
                DataTable dtOldDataList = new DataTable();
                if (dsData.Tables["MasterData"].AsEnumerable().Where(rowOld =>
                                    dsData.Tables["CheckOldData"].AsEnumerable().
                                    Any(rowB => rowOld.Field<string>("ID") == rowB.Field<string>("TrunNo"))
                                    ).Any())
                {
                    frmOldDataView frmOldDataView = new frmOldDataView(dsData.Tables["CheckOldData"], connObj.ProductType);
                    if (frmOldDataView.ShowDialog() == DialogResult.OK)
                    {
                        dtOldDataList = dsData.Tables["MasterData"].Copy();
                    }
                    else
                    {
                        // Cancelling keeps only unmatched rows. With MasterData IDs A, B, C and
                        // CheckOldData TrunNo B, OK keeps A, B, C, while cancel keeps A and C. If
                        // nothing is left, FilterData stays an empty table.
                        var difRows = dsData.Tables["MasterData"].AsEnumerable().Where(rowOld =>
                                    !dsData.Tables["CheckOldData"].AsEnumerable().
                                    Any(rowB => rowOld.Field<string>("ID") == rowB.Field<string>("TrunNo"))
                                    );
                        if (difRows.Any())
                        {
                            dtOldDataList = difRows.CopyToDataTable();
                        }
                    }
                }
                else
                {
                    dtOldDataList = dsData.Tables["MasterData"].Copy();
                }
                dtOldDataList.TableName = "FilterData";
                dsData.Tables.Add(dtOldDataList);
                if (dsData != null && dsData.Tables.Contains("FilterData") && dsData.Tables["FilterData"].Rows.Count > 0)
                {
                    dgvSource.DataSource = dsData;
                    dgvSource.DataMember = "FilterData";
                    IFMessage.Show("資料搜尋完成!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                }
                else
                {
                    IFMessage.Show("查無資料!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                }
                // The handler is added on every call; butQuery_Click runs ClearDGVEvent before
                // each refresh.
                dgvSource.CellContentClick += new DataGridViewCellEventHandler(dgvSource_CellContentClick);
            }
            catch (Exception ex)
            {
                ClearDGVEvent();
                IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                dgvSource.DataSource = null;
            }
        }

        private void SetVouItemValue(TrunVouItemPanel tPanel, bool isD, VouAmountItem amountItem)
        {
            // Only the magnitude is shown, on the side chosen by isD: a value of -150 with isD
            // false gives debit 0 and credit 150.
            tPanel.DAmountTextBox.Text = isD ? Math.Abs(amountItem.Value).ToString() : "0";
            tPanel.CAmountTextBox.Text = isD ? "0" : Math.Abs(amountItem.Value).ToString();
            // Each bill ID is prefixed with the selected document type, so type T with bills 1 and
            // 2 gives T:1;T:2.
            string billList = string.Join(";", amountItem.BillList.Select(id => cboType0.SelectedItem.ToString() + ":" + id));
            if (isD)
            {
                tPanel.DNotes = billList;
            }
            else
            {
                tPanel.CNotes = billList;
            }
            // A zero amount leaves Enabled as it was; this method never disables a panel.
            if (Convert.ToDecimal(tPanel.DAmountTextBox.Text.Trim()) > 0 ||
                Convert.ToDecimal(tPanel.CAmountTextBox.Text.Trim()) > 0)
            {
                tPanel.Enabled = true;
            }
        }
    }
}
