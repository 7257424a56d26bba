/*
 * Asks the user which kind of administrative-fee voucher to create, then hands off to the matching
 * entry routine. A frmItemType dialog is filled with a prompt, a notice, the current situation and
 * four numbered sub-types, each with a caption and a longer description. The dialog is shown
 * modally. On OK, the number it reports in Typecheck chooses one of four handlers.
 */
#region 命名空间
using System.Collections.Generic;
using System.Windows.Forms;
#endregion
namespace ACCVOU
{
    /// <summary>
    /// 程式功能說明：傳票
    /// </summary>
    public partial class frmVOU000 : ACCBase.FormBase
    {

        #region 单据的形式 财务费用
        /// <summary>
		/// 单据的形式 财务费用
		/// </summary>
		private void payadministrativefees_Click() 
        {
            ACCVOU.Voucherelf.frmItemType frm = new ACCVOU.Voucherelf.frmItemType();
            frm.StepNote.Text = "您選擇的是【支付行政費用】的單據。【支付行政費用】的單據又可以分為【薪資支出】、【保險費】、【職工福利】、【訓練費】四種，請依據各種類的詳細說明，選擇您適合的單據類型。";
            frm.Notice.Text = "※ 若沒有您需登錄的項目，請點選【取消】返回總選單重新選擇，或直接至【傳票維護作業】登打資料。";
            frm.Situation = this.selectsituation.ToString();
            // Keys 1 to 4 must agree with the typedescription keys and the switch cases below,
            // because the chosen key decides which handler runs.
            frm.typedictionary = new Dictionary<int, string>();
            frm.typedictionary.Add(1, "薪資支出");
            frm.typedictionary.Add(2, "保 險 費");
            frm.typedictionary.Add(3, "職工福利");
            frm.typedictionary.Add(4, "訓 練 費");
            frm.typedescription = new Dictionary<int, string>();
            frm.typedescription.Add(1, "【薪資支出】類的傳票，是指您因為支付員工的酬勞（如薪金、獎金、津貼等）後，要進行公司會計帳的登錄。");
            frm.typedescription.Add(2, "【保 險 費】類的傳票，是指您因為繳納員工的公保、健保及勞保等費用，收到收據後要進行公司會計帳的登錄。");
            frm.typedescription.Add(3, "【職工福利】類的傳票，是指您因為支付員工因婚、喪、喜、慶、生育、傷病、進修等補助費用後，要進行公司會計帳的登錄。");
            frm.typedescription.Add(4, "【訓 練 費】類的傳票，是指您因為支付員工培訓或辦理相關活動等所產生的費用，收到發票或收據後要進行公司會計帳的登錄。");
            // Runs only after both dictionaries are filled, so the layout can draw on their
            // entries.
            frm.createtypeTablepanel(4, 1);
            System.Windows.Forms.DialogResult dr = frm.ShowDialog();
			// Only an OK result reaches the dispatch, so Cancel or any other result closes without
			// calling a handler.
			if (dr != System.Windows.Forms.DialogResult.Cancel)
			{
                if (dr == System.Windows.Forms.DialogResult.OK)
				{
                    // A Typecheck value outside 1 to 4 matches no case, so nothing happens.
                    switch (frm.Typecheck)
					{
						case 1:
							salaryexpenses();
							break;
						case 2:
							insuranceexpenses();
							break;
						case 3:
							employeebenefit();
							break;
						case 4:
							trainingexpenses();
							break;
				}
				}
			}
}	

		#endregion
    }
}
