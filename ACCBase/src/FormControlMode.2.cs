/*
 * Two form control states: Open is 0 and Close is 1.
 */
namespace ACCBase
{
	public enum FormControlMode
	{
		Open = 0,
		Close = 1
	}
}
