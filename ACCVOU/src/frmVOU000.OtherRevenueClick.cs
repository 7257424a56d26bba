/*
 * Offers four kinds of other-revenue voucher in a frmItemType dialog and starts the matching entry
 * routine. The dialog gets the current selectsituation, a caption and a description for each
 * number from 1 to 4, and then runs modally. Only an OK result reaches the switch on
 * dlg.Typecheck.
 */
using RHTools;
using System.Drawing;
using System.Windows.Forms;
using ACCBase;
using System.Data.SqlClient;

using System.Collections.Generic;
using IDAL;
using ACCVOU.Voucherelf;


namespace ACCVOU
{
	public partial class frmVOU000 : ACCBase.FormBase
	{


		private void otherrevenue_Click()
		{
			frmItemType dlg = new frmItemType();
			dlg.typepanel.Location = new Point(17, 20);
			dlg.typepanel.Size = new Size(1012, 174);
			dlg.panel2.Location = new Point(17, 215);
			dlg.panel2.Size = new Size(1012, 63);
			dlg.StepNote.Text = "您選擇的是【其他收入】的單據。【其他收入】的單據又可以分為【勞務收入】、【利息收入】、【租金收入】、【股利收入】五種，請依據各種類的詳細說明，選擇您適合的單據類型。";
			dlg.Notice.Text = "※若沒有您需登錄的項目，請點選【取消】返回總選單重新選擇，或直接至【傳票維護作業】登打資料。";
			dlg.Situation = selectsituation.ToString();
			// The case labels in the switch below use the same keys, 1 to 4, that this dictionary
			// and typedescription use.
			dlg.typedictionary = new Dictionary<int, string>();
			dlg.typedictionary.Add(1, "勞務收入");
			dlg.typedictionary.Add(2, "利息收入");
			dlg.typedictionary.Add(3, "租金收入");
			dlg.typedictionary.Add(4, "股利收入");
			dlg.typedescription = new Dictionary<int, string>();
			dlg.typedescription.Add(1, "【勞務收入】類的傳票，是指您提供專業或技能服務（如：產品安裝服務、諮詢、培訓等），開出發票或收據給客戶後，要進行公司會計帳的登錄。");
			dlg.typedescription.Add(2, "【利息收入】類的傳票，是指您將公司資金存放金融機構（銀行），或投資固定收益的金融產品而獲得的利息後，要進行公司會計帳的登錄。");
			dlg.typedescription.Add(3, "【租金收入】類的傳票，是指您因為出租資產（如房產、設備或土地）給客戶所獲得的收入，開出發票、收據或收到帳款後，要進行公司會計帳的登錄。");
			dlg.typedescription.Add(4, "【股利收入】類的傳票，是指公司持有的股份或股票中，因分配股利所獲得股利收入後，要進行公司會計帳的登錄。");
			dlg.createtypeTablepanel(5, 1);
			DialogResult result = dlg.ShowDialog();
			if (result != DialogResult.Cancel)
			{
				if (result == DialogResult.OK)
				{
					// A Typecheck outside 1 to 4 matches no case, so the method returns without
					// opening any entry routine.
					switch (dlg.Typecheck)
					{
						case 1:
							this.laborincome();
							break;
						case 2:
							this.interestincome();
							break;
						case 3:
							this.rentalincome();
							break;
						case 4:
							this.dividendincome();
							break;
					}
				}
			}
		}
	}
}
