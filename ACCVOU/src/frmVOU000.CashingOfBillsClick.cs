/*
 * Shows the item-type picker for bill cashing with two choices, 1 for notes receivable and 2 for
 * notes payable, each with its own description, and on OK hands off to the matching voucher
 * wizard.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ACCBase;
using ACCDAL;
using ACCPub;

namespace ACCVOU
{
    public partial class frmVOU000 : FormBase
    {
        /// <summary> 傳票登錄 </summary>
        private void cashingofbills_Click()
        { 
            Voucherelf.frmItemType freightcharges = new Voucherelf.frmItemType();
            freightcharges.StepNote.Text = "您選擇的是【票據兌現】的單據。【票據兌現】的單據又可以分為【應收票據】、【應付票據】兩種，請依據各種類的詳細說明，選擇您適合的單據類型。";
            freightcharges.Notice.Text = "※若沒有您需登錄的項目，請點選【取消】返回總選單重新選擇，或直接至【傳票維護作業】登打資料。";
            freightcharges.Situation = selectsituation.ToString();
            // The keys 1 and 2 in both dictionaries must match the Typecheck cases handled below,
            // since the picker's Typecheck value is what picks the wizard.
            freightcharges.typedictionary = new Dictionary<int, string>();
            freightcharges.typedictionary.Add(1,"應收票據");
            freightcharges.typedictionary.Add(2,"應付票據");

            freightcharges.typedescription = new Dictionary<int, string>();
            freightcharges.typedescription.Add(1, "【應收票據】類的傳票，是指對方以票據支付帳款，我方收取票據並交給銀行託收後的帳務作業。");
            freightcharges.typedescription.Add(2, "【應付票據】因賒購原物料、貨物或勞務，我方以票據支付帳款，交付給廠商的帳務作業。");
            freightcharges.createtypeTablepanel(2,1);

            DialogResult diaresult= freightcharges.ShowDialog();
            // Only OK dispatches; Cancel and any other result, or a Typecheck outside 1 and 2,
            // close the picker without opening a wizard.
            if (diaresult !=DialogResult.Cancel)
            {
                switch (diaresult)
                {
                    case DialogResult.OK:
                        switch(freightcharges.Typecheck)
                        {
                            case 1:
                                 notesreceivable();
                                break;
                            case 2:
                                 notespayable();
                                break;
                        }
                       break;
                }
            } 
        }
    }
}
