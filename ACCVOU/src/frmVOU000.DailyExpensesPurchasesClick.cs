/*
 * Offers a modal picker for daily expense and purchase voucher types and opens the matching entry
 * routine. It fills the picker's name and description dictionaries with the same keys 1 to 6,
 * builds its table panel, and shows it. After an OK result, the picker's Typecheck value picks one
 * of six handler methods of this form.
 */
#region using...

using ACCBase;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace ACCVOU
{
	/// <summary>
	/// frmVOU000 的摘要描述。
	/// </summary>
	public partial class frmVOU000 : FormBase
	{
		private void dailyexpensespurchases_Click()
		{
			Voucherelf.frmItemType frmItemType = new Voucherelf.frmItemType();

			frmItemType.StepNote.Text = "您選擇的是【日常支出/採購】的單據。【日常支出/採購】的單據又可以分為【租金支出】、【文具用品】、【水電瓦斯費】、【水電瓦斯費】、【伙食費】、【修繕費】、【其他營業費用】七種，請依據各種類的詳細說明，選擇您適合的單據類型。";

			frmItemType.Notice.Text = "※若沒有您需登錄的項目，請點選【取消】返回總選單重新選擇，或直接至【傳票維護作業】登打資料。";

			// Passes this form's selectsituation value to the dialog as text.
			frmItemType.Situation = selectsituation.ToString();

			frmItemType.typedictionary = new Dictionary<int, string>();

			// These keys must stay in step with the typedescription keys and the switch cases
			// below.
			frmItemType.typedictionary.Add(1, "租金支出");
			frmItemType.typedictionary.Add(2, "文具用品");
			frmItemType.typedictionary.Add(3, "郵 電 費");
			frmItemType.typedictionary.Add(4, "水電瓦斯費");
			frmItemType.typedictionary.Add(5, "伙 食 費");
			frmItemType.typedictionary.Add(6, "修 繕 費");

			frmItemType.typedescription = new Dictionary<int, string>();

			frmItemType.typedescription.Add(1, "【租金支出】類的傳票，是指您因為租借辦公空間、店面、倉庫、生產器材等所產生的費用，收到發票或收據後要進行公司會計帳的登錄。");
			frmItemType.typedescription.Add(2, "【文具用品】類的傳票，是指您購買辦公用品（如：紙張、筆、檔案夾等），收到發票或收據後要進行公司會計帳的登錄。");
			frmItemType.typedescription.Add(3, "【水電瓦斯費】類的傳票，是指您因為繳納營業使用的電話、網路等費用，收到發票或收據後要進行公司會計帳的登錄。");
			frmItemType.typedescription.Add(4, "【水電瓦斯費】類的傳票，是指您因為繳納營業使用的自來水、電費及瓦斯費等費用，收到發票或收據後要進行公司會計帳的登錄。");
			frmItemType.typedescription.Add(5, "【伙食費】類的傳票，是指您支付公司人員的餐飲費用，收到發票或收據後要進行公司會計帳的登錄。");
			frmItemType.typedescription.Add(6, "【修繕費】類的傳票，是指您因為支付設備損壞、保養等所產生的費用，收到發票或收據後要進行公司會計帳的登錄。");

			// Called only after both dictionaries are filled; the 6 matches their six entries.
			frmItemType.createtypeTablepanel(6, 1);

			DialogResult dialogResult3 = frmItemType.ShowDialog();

			// Cancel, or any result other than OK, ends the method without opening a voucher.
			if (dialogResult3 != DialogResult.Cancel)
			{
				if (dialogResult3 == DialogResult.OK)
				{
					switch (frmItemType.Typecheck)
					{
						// A Typecheck outside 1 to 6 returns without calling any handler.
						default:
							return;
						case 1:
							rentalexpenses();
							break;
						case 2:
							stationery();
							break;
						case 3:
							postandtelecharge();
							break;
						case 4:
							utilityexpenses();
							break;
						case 5:
							foodexpenses();
							break;
						case 6:
							repairfee();
							break;
					}
				}
			}
		}
	}
}
