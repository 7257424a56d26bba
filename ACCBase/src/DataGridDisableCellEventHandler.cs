/*
 * Declares the handler signature for events carrying DataGridDisableCellEventArgs.
 */
namespace ACCBase
{
	public delegate void DataGridDisableCellEventHandler(object sender, DataGridDisableCellEventArgs e);
}
