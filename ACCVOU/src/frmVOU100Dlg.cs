/*
 * Voucher print-range dialog whose properties carry voucher number, date and type bounds. The
 * number properties store strings only. The date setters parse text into private fields, but the
 * date getters format the two date pickers' current values. Type reads the type combo box's
 * selected index, so values set by a caller are not what the date and type getters return.
 */
using System;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;
namespace ACCVOU
{
	public partial class frmVOU100Dlg : ACCBase.Print
	{
		private ACCDAL.Utility objUti = new ACCDAL.Utility();
		private string mStrBegID = "";
		private string mStrEndID = "";
		/// <summary>
		/// Defaults run from January 1 of the parser's minimum year to December 31 of its maximum
		/// year.
		/// </summary>
		private string mstrBegDate = ACCBLL.Parser.MinDateYear + "/1/1";
		private string mstrEndDate = ACCBLL.Parser.MaxDateYear + "/12/31";
		private string mStrType = "";
		private bool IsLoaded = false;
		public frmVOU100Dlg()
		{
			InitializeComponent();
		}
		/// <summary>
		/// 傳票編號 (起始)
		/// </summary>
		public string BegID
		{
			set
			{
				mStrBegID = value;
			}
			get
			{
				return mStrBegID;
			}
		}
		/// <summary>
		/// 傳票編號 (結束)
		/// </summary>
		public string EndID
		{
			set
			{
				mStrEndID = value;
			}
			get
			{
				return mStrEndID;
			}
		}
		/// <summary>
		/// 傳票日期 (起始)
		/// </summary>
		public string BegDate
		{
			set
			{
                mstrBegDate = this.TwBegDate.Value.ToString();
				// If parsing fails, the parser's last error message is shown in an error box.
				if (!ACCBLL.Parser.ParseStringToMinDateString(value, ref mstrBegDate))
				{
					ACCBLL.Parser.ParseStringToMinDateString(value, ref mstrBegDate);
					IFMessage.Show("於轉換起始日期失敗:" + ACCBLL.Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
				}
			}
			get
			{
				// Reads the picker, not the stored field, and formats it through the parser.
				return ACCBLL.Parser.ParseDateToDateString(this.TwBegDate.Value);
			}
		}
		/// <summary>
		/// 傳票日期 (結束)
		/// </summary>
		public string EndDate
		{
			set
			{
                mstrEndDate = this.TwEndDate.Value.ToString();
				if (!ACCBLL.Parser.ParseStringToMaxDateString(value, ref mstrEndDate))
				{
					ACCBLL.Parser.ParseStringToMaxDateString(value, ref mstrEndDate);
					IFMessage.Show("於轉換結束日期失敗:" + ACCBLL.Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
				}

			}
			get
			{
				return ACCBLL.Parser.ParseDateToDateString(this.TwEndDate.Value);
			}
		}
		/// <summary>
		/// 類別
		/// </summary>
		public string Type
		{
			set
			{
				mStrType = cboType.SelectedIndex.ToString();
				// "0" is stored as an empty string, and any other value is kept as given.
				mStrType = (value == "0" ? "" : value);
			}
			get
			{
				// Returns the index as text, such as "2" for the third item or "-1" when nothing
				// is selected.
				return cboType.SelectedIndex.ToString();
			}
		}

	}
}
