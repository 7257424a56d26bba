/*
 * Offers the 支付業務費用 choice of voucher type in a modal frmItemType dialog and starts the matching
 * entry routine. The dialog gets its instructions, the current selectsituation, and label and
 * description dictionaries before it is shown. Its Typecheck result then picks travelexpenses,
 * advertisingfees or socialexpenses.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ACCVOU
{
    /// <summary>
    /// 傳票維護
    /// </summary>
    public partial class frmVOU000 : ACCBase.FormBase
    {
        private void paybusinessexpenses_Click()
        {
            // The using block disposes the dialog only after the chosen routine returns, because
            // the switch runs inside it.
            using (ACCVOU.Voucherelf.frmItemType frm = new Voucherelf.frmItemType())
            {
                frm.StepNote.Text = "您選擇的是【支付業務費用】的單據。【支付業務費用】的單據又可以分為【旅費】、【廣告費】、【交際費】三種，請依據各種類的詳細說明，選擇您適合的單據類型。";

                frm.Notice.Text = "※若沒有您需登錄的項目，請點選【取消】返回總選單重新選擇，或直接至【傳票維護作業】登打資料。";

                frm.Situation = selectsituation.ToString();

                // Both dictionaries share the keys 1 to 3, which are the same Typecheck values the
                // switch below handles.
                frm.typedictionary = new Dictionary<int, string>();
                frm.typedictionary.Add(1, "旅    費");
                frm.typedictionary.Add(2, "廣 告 費");
                frm.typedictionary.Add(3, "交 際 費");

                frm.typedescription = new Dictionary<int, string>();
                frm.typedescription.Add(1, "【旅    費】類的傳票，是指您支付員工因為公出差所需的交通、住宿、餐飲等相關費用，收到發票或收據後，要進行公司會計帳的登錄。");
                frm.typedescription.Add(2, "【廣 告 費】類的傳票，是指您支付公司因為進行廣告宣傳（如：印製海報、網路廣告、社交媒體推廣等）所產生的費用，收到發票或收據後，要進行公司會計帳的登錄。");
                frm.typedescription.Add(3, "【交 際 費】類的傳票，是指您支付公司業務上為維護客戶或合作關係所產生的交際費用（如：餐飲、禮品、娛樂等），收到發票或收據後，要進行公司會計帳的登錄。");

                // This is called after both dictionaries are set, and its 3 equals their entry
                // count.
                frm.createtypeTablepanel(3, 1);

                if (frm.ShowDialog() != DialogResult.Cancel)
                {
                    // Only OK continues, so any other result besides Cancel does nothing, and so
                    // does a Typecheck outside 1 to 3.
                    if (frm.DialogResult == DialogResult.OK)                 
                        switch (frm.Typecheck)
                        {
                            case 1:
                                travelexpenses(); //旅費
                                break;
                            case 2:
                                advertisingfees(); //廣告費
                                break;
                            case 3:
                                socialexpenses(); //交際費
                                break;
                        }
                    
                }
            }
        }

    }
}
