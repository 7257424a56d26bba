/*
 * Holds a form key, form name, bill ID and tab page index as plain settable properties.
 */
namespace ACCBase.Model
{
	public class AssignBill
	{
		public string FormKey
		{
			get;
			set;
		}

		public string FormName
		{
			get;
			set;
		}

		public string BillID
		{
			get;
			set;
		}

		public int TabPageIndex
		{
			get;
			set;
		}
	}
}
