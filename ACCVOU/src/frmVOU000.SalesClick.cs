/*
 * Shows a two-option chooser (key 1 for sales, key 2 for sales returns) and sends an OK choice to
 * sales() or salesreturn() by the chosen Typecheck value. A cancelled dialog, or any result other
 * than OK, starts neither wizard.
 */
using ACCPub;
using ACCBase;
using System.Windows.Forms;
using System.Collections.Generic;
using Registry = Microsoft.Win32.Registry;

namespace ACCVOU
{
    /// <summary>
    /// 會計精靈的首頁[ACCVOU0] 
    /// </summary>
    public partial class frmVOU000 : FormBase
    {

        #region 商品銷售類

        /// <summary>
        /// 商品銷售
        /// </summary>
        private void sales_Click()
        {
            // Reset before the chooser opens; salesreturn resets it again and later counts source
            // documents with it.
            VouCount = 0;
            Voucherelf.frmItemType itemtype = new Voucherelf.frmItemType();
            itemtype.StepNote.Text = "您選擇的是【商品銷售/退回】的單據。【商品銷售/退回】的單據又可以分為【銷貨】、【銷貨退回】兩種，請依據各種類的詳細說明，選擇您適合的單據類型。";
            itemtype.Notice.Text = "※若沒有您需登錄的項目，請點選【取消】返回總選單重新選擇，或直接至【傳票維護作業】登打資料。";
            itemtype.Situation = selectsituation.ToString();
            // The keys set here are the values the switch below reads back from Typecheck.
            itemtype.typedictionary = new Dictionary<int, string>();
            itemtype.typedictionary.Add(1, "銷　　貨");
            itemtype.typedictionary.Add(2, "銷貨退回");
            itemtype.typedescription = new Dictionary<int, string>();
            itemtype.typedescription.Add(1, "【銷貨】類的傳票，是指您銷售(賣)了商品，開出發票或收據給客戶後，要進行公司會計帳的登錄。");
            itemtype.typedescription.Add(2, "【銷貨退回】類的傳票，是指您原本銷售(賣)的商品，因客戶反映品質、規格等有問題而退回給您，開出退回證明單給客戶後，要進行公司會計帳的登錄。");
            itemtype.createtypeTablepanel(2, 1);
            DialogResult result = itemtype.ShowDialog();
            if (result != DialogResult.Cancel)
            {
                if (DialogResult.OK == result)
                {
                    // A Typecheck outside 1 and 2 matches no case, so OK then does nothing.
                    switch (itemtype.Typecheck)
                    {
                        case 1:
                            sales();
                            break;
                        case 2:
                            salesreturn();
                            break;
                    }
                }
            }
        }

        #endregion

    }
}
