namespace ACCBIL
{
	/// <summary>
	/// 票據發生統計: the screen itself is not in the code (the menu names it, see README). ReportForm
	/// reads these members of it, so the class holds only them.
	/// </summary>
	public class frmBIL150Dlg : ACCBase.Print
	{
		internal string Type { get; set; } = "R";

		internal string BegBilDate { get; set; } = "";

		internal string EndBilDate { get; set; } = "";

		internal string BegID { get; set; } = "";

		internal string EndID { get; set; } = "";

		internal string Accstandardforreport { get; set; } = "";
	}
}
