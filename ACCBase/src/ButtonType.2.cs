/*
 * Button actions as short values 0–11, from search through record navigation.
 */
namespace ACCBase
{
	public enum ButtonType : short
	{
		Search = 0,
		Refresh = 1,
		DataAdd = 2,
		DataEdit = 3,
		DataDelete = 4,
		DataCancel = 5,
		DataUpdate = 6,
		PrintReport = 7,
		MoveFirst = 8,
		MovePrior = 9,
		MoveNext = 10,
		MoveLast = 11
	}
}
