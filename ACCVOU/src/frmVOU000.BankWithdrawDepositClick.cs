/*
 * Offers the user a choice between two bank voucher kinds in a modal type-picker dialog, then
 * starts the matching voucher routine. The dialog is given prompt text, the current selection
 * situation, and two dictionaries keyed 1 and 2. After it closes, the Typecheck value picks which
 * routine runs.
 */
namespace ACCVOU
{
    partial class frmVOU000
    {
        private void bankwithdrawdeposit_Click()
        {
            Voucherelf.frmItemType t = new Voucherelf.frmItemType();
            t.StepNote.Text = "您選擇的是【銀行存/提款】的單據。【銀行存/提款】的單據又可以分為【銀行存款】、【銀行提款】兩種，請依據各種類的詳細說明，選擇您適合的單據類型。";
            t.Notice.Text = "※若沒有您需登錄的項目，請點選【取消】返回總選單重新選擇，或直接至【傳票維護作業】登打資料。";
            t.Situation = selectsituation.ToString();
            // Both dictionaries use the same keys, 1 and 2, so a label and its description line
            // up.
            t.typedictionary = new System.Collections.Generic.Dictionary<int, string>();
            t.typedictionary.Add(1, "銀行存款");
            t.typedictionary.Add(2, "銀行提款");
            t.typedescription = new System.Collections.Generic.Dictionary<int, string>();
            t.typedescription.Add(1, "【銀行存款】類的傳票，是指您至金融機構(銀行)，將營業所收到的現金存入公司的銀行帳戶後，要進行公司會計帳的登錄。");
            t.typedescription.Add(2, "【銀行提款】類的傳票，是指您至金融機構(銀行)，由公司的銀行帳戶提領出現金作為零用金或營業使用，要進行公司會計帳的登錄。");
            t.createtypeTablepanel(2, 1);
            System.Windows.Forms.DialogResult r = t.ShowDialog();
            // Cancel leaves without action, and the inner check lets only OK go on. Any other
            // dialog result also does nothing.
            if(r!= System.Windows.Forms.DialogResult.Cancel)
            {
                if (r == System.Windows.Forms.DialogResult.OK)
                {
                    // A Typecheck value other than 1 or 2 matches no case, so no routine runs.
                    switch(t.Typecheck)
                    {
                        case 1:
                            {
                                bankwithdraw();
                                break;
                            }
                        case 2:
                            {
                                bankdeposit();
                                break;
                            }
                    }
                }

            }
        }


    }
}
