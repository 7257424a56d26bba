/*
 * Declares the private state of the PRT161 partial class: begin and end numbers and two year/month
 * pairs, all starting as empty strings, plus a Utility instance created with each object.
 */
using ACCDAL.ProcessDAL;
using System.Data.SQLite;

namespace ACCDAL.PRT
{
    /// <summary>
    /// 損益表
    /// </summary>
    public partial class PRT161 : DataObject
    {
        private string mStrBegNo = "";
        private string mStrEndNo = "";
        private string mstrYear = "";
        private string mstrMon = "";
        private string mstrYear2 = "";
        private string mstrMon2 = "";

        //以下變數可作為使用者設定項目
        private string mrecentClose = "";
        private string mnowyearCloseDate = "";//年度結算日
        private Utility objUtil = new Utility();//db2Us通用


    }
}
