/*
 * Mouse button codes 0 to 3, with None as 0.
 */
namespace ACCBase
{
	public enum MouseButtons
	{
		None = 0,
		Left = 1,
		Middle = 2,
		/// <summary>
		/// Values are sequential, so combining Left and Middle bitwise gives Right.
		/// </summary>
		Right = 3
	}
}
