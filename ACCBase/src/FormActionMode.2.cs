/*
 * Form action states numbered 0 to 5.
 */
namespace ACCBase
{
	public enum FormActionMode
	{
		None = 0,
		Brows = 1,
		/// <summary>
		/// Unnumbered members continue from Brows, so Adding is 2 and Cancel is 5.
		/// </summary>
		Adding,
		Editing,
		AddingDetail,
		Cancel
	}
}
