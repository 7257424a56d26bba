namespace ACCBNK
{
    /// <summary>
    /// 銀行存款明細帳列印: the dialog itself is not in this code (nothing opens it); only the
    /// members ReportForm reads are here.
    /// </summary>
    public class frmBNK120Dlg : ACCBase.Print
    {
        internal string BegID { get; set; } = "";
        internal string EndID { get; set; } = "";
        internal string BegDate { get; set; } = "";
        internal string EndDate { get; set; } = "";
        internal string Accstandardforreport { get; set; } = "";
    }
}
