/*
 * Dialog for printing vouchers, where the user picks a print layout, a voucher number range, a
 * date range and a voucher type. On OK it asks the base class for the accounting standard covering
 * the dates and refuses ranges that span standards. It asks for confirmation when that standard
 * differs from the current one. It then copies the dates and type into fields and opens ReportForm
 * modally with itself as opener. ReportForm reads the filters back through the internal properties
 * and takes the layout from cboPrintType's index. The chosen layout is saved to the comPrintType
 * parameter when the user commits a change, and restored on load.
 */
using System;
using System.Windows.Forms;
using ACCBLL;
using ACCDAL;
using com.jalroNex.IFComponents.IFMessageBox;


//列印Cut傳票
namespace ACCVOU.PrintForm
{
    public partial class frmVOU100Dlg : ACCBase.Print
    {
        /// <summary>
        /// Set at the end of the Load handler. Until then, layout changes are not saved.
        /// </summary>
        private bool IsLoaded;

        /// <summary>
        /// 會計準則
        /// </summary>
        private string accstandardforreport = "";
        private Utility objUti = new Utility();

        private string mStrBegID = "";
        private string mStrEndID = "";

        /// <summary>
        /// The defaults span the full range Parser allows, from 1 January of the minimum year to 31
        /// December of the maximum. OK overwrites both with the pickers' values.
        /// </summary>
        private string mstrBegDate = (Parser.MinDateYear).ToString() + "/1/1";
        private string mstrEndDate = (Parser.MaxDateYear).ToString() + "/12/31";
        private string mStrType = "";

        /// <summary>
        /// 建構
        /// </summary>
        public frmVOU100Dlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 起始編號
        /// </summary>
        internal string BegID
        {
            get { return txBegID.Text.Trim(); }
            set { txBegID.Text = value; }
        }

        /// <summary>
        /// 結束編號
        /// </summary>
        internal string EndID
        {
            get { return txEndID.Text.Trim(); }
            set { txEndID.Text = value; }
        }

        /// <summary>
        /// 起始日期
        /// </summary>
        internal string BegDate
        {

            get { return mstrBegDate; }
            set { mstrBegDate = value; }
        }



        /// <summary>
        /// 結束日期
        /// </summary>
        internal string EndDate
        {
            set
            {
                // Normalises the input through Parser into mstrEndDate. On failure, only an error
                // message is shown.
                if (!Parser.ParseStringToMaxDateString(value, ref mstrEndDate))
                    IFMessage.Show("於轉換結束日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            get
            {
                // Parses the stored text with DateTime.Parse and reformats it through Parser, so
                // text that DateTime.Parse cannot read makes this getter throw.
                return Parser.ParseDateToDateString(System.DateTime.Parse(mstrEndDate));
            }
        }

        /// <summary>
        /// 傳票類別
        /// </summary>
        internal string Type
        {
            get { return mStrType; }
            // Index 0 of cboType is the all-types entry, so "0" is stored as an empty string.
            // Index 2, for example, is kept as "2".
            set { mStrType = (value == "0") ? "" : value; }
        }

        /// <summary>
        /// 會計準則
        /// </summary>
        internal string Accstandardforreport
        {
            get
            {
                return accstandardforreport;
            }
        }


        #region -----按鈕控制-----

        /// <summary>
        /// 執行單據列印
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {

            // An empty result means the date range spans more than one accounting standard, as the
            // warning below tells the user.
            accstandardforreport = base.CheckStandardPeriod(this.TwBegDate.Value, this.TwEndDate.Value);

            mstrBegDate = TwBegDate.Value.ToString();
            mstrEndDate = TwEndDate.Value.ToString();
            Type = cboType.SelectedIndex.ToString();

            if (!string.IsNullOrEmpty(accstandardforreport))
            {
                // A standard other than the current AccStandard needs confirmation, and any answer
                // but OK stops the print.
                if (accstandardforreport != AccStandard)
                {
                    if (IFMessage.Show("請注意您目前列印資料為會計準則「" + accstandardforreport + "」，請確認是否列印?",
                          "訊息", IFMessageBoxButtons.OKCancel, IFMessageBoxIcon.Question) != IFMessageBoxDialogResult.OK)
                        return;

                }
            }
            else
            {
                IFMessage.Show("列印區間不允許跨準則！如需列印歷年切換準則的年度，請至『會計準則切換處理作業』打開檢視紀錄", "訊息",
                       IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return;
            }

            // ReportForm reads this dialog's properties in its Load handler, so the fields above
            // must be set before it is shown.
            ReportForm objFRM = new ReportForm(this);
            objFRM.ShowDialog(this);
        }

        #endregion

        #region 報表版型控制

        private void frmVOU100print_Load(object sender, EventArgs e)
        {
            base.SetPopFormBanner(this.PictureBox1);
            String ss = objUti.GetParValue("comPrintType");
            // An unset parameter falls back to layout 0. A stored value is used as the combo index
            // unchanged.
            if (ss == "") ss = "0"; else ss = ss;

            SetTWDateTimePickerShowMode(TwBegDate);
            SetTWDateTimePickerShowMode(TwEndDate);

            // Convert.ToInt32 throws on non-numeric text, and the index must lie within the five
            // layout items.
            cboPrintType.SelectedIndex = Convert.ToInt32(ss);
            cboType.SelectedIndex = 0;

            IsLoaded = true;
        }

        private void cboPrintType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Saves the committed index so the next Load preselects it.
            if (IsLoaded)
                objUti.CreateUpdateParValue("comPrintType", cboPrintType.SelectedIndex.ToString());
        }

        #endregion


    }
}
