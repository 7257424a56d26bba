/*
 * Collects a bill-number range and a date range for printing, and opens ReportForm only after the
 * chosen dates are found to lie under one accounting standard. The number properties wrap the two
 * text boxes. The date properties read and write the TwBegDate and TwEndDate pickers directly, so
 * a date set by a caller is the same date that butOK_Click checks and that the getters return.
 */
using System;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCBLL;
using ACCBase;

namespace ACCBIL
{
    public partial class frmBIL110Dlg : Print
    {

        #region 屬性
        private string mType = "";

        internal string BegBilID
        {
            // Trimmed so that spaces typed around the number do not become part of the report
            // range.
            get { return txBegID.Text.Trim(); }
            set { txBegID.Text = value; }
        }

        internal string EndBilID
        {
            get { return txEndID.Text.Trim(); }
            set { txEndID.Text = value; }
        }

        internal string BegBilDate
        {
            // Formats the picker's current value, so the result reflects both user edits and
            // values assigned through the setter.
            get { return Parser.ParseDateToDateString(TwBegDate.Value); }
            set
            {
                // On a failed parse an error box is shown and the picker keeps its previous date;
                // no exception is thrown.
                if (!Parser.ParseDateStringToMinDate(value, out DateTime date))
                    IFMessage.Show("於轉換票據起始日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                else
                    TwBegDate.Value = date;
            }
        }

        internal string EndBilDate
        {
            get { return Parser.ParseDateToDateString(TwEndDate.Value); }
            set
            {
                // The end date uses the Max variant of the parser; a failure leaves TwEndDate
                // unchanged.
                if (!Parser.ParseDateStringToMaxDate(value, out DateTime date))
                    IFMessage.Show("於轉換票據結束日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                else
                    TwEndDate.Value = date;
            }
        }

        internal string Type
        {
            get { return mType; }
            set { mType = value; }
        }

        private string accstandardforreport = "";
        internal string Accstandardforreport
        {
            // Stays empty until OK is clicked; after that it holds the standard returned for the
            // picker range.
            get { return accstandardforreport; }
        }
        #endregion

        public frmBIL110Dlg()
        {
            InitializeComponent();
        }

        //載入

        private void frmBIL110Dlg_Load(object sender, EventArgs e)
        {
            SetPopFormBanner(PictureBox1);

            SetTWDateTimePickerShowMode(TwBegDate);
            SetTWDateTimePickerShowMode(TwEndDate);
        }
        /// <summary>
        /// 點選確定 on 按鈕建立報表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butOK_Click(object sender, EventArgs e)
        {
            // A null or empty result means the period crosses a standard switch and is refused
            // below.
            accstandardforreport = CheckStandardPeriod(TwBegDate.Value, TwEndDate.Value);
            if (!string.IsNullOrEmpty(accstandardforreport))
            {
                // A period under a standard other than the current AccStandard prints only after
                // the user answers OK.
                if (accstandardforreport != AccStandard)
                {
                    if (IFMessage.Show("請注意您目前列印資料為會計準則「" + accstandardforreport + "」，請確認是否列印?",
                        "訊息", IFMessageBoxButtons.OKCancel, IFMessageBoxIcon.Question) != IFMessageBoxDialogResult.OK)
                        return;
                }
            }
            else
            {
                IFMessage.Show("列印區間不允許跨準則！如需列印歷年切換準則的年度，請至『會計準則切換處理作業』打開檢視紀錄", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return;
            }
            // Reached only for a single-standard range the user accepted; the report is shown
            // modally with this dialog as owner.
            ReportForm Frm = new ReportForm(this);
            Frm.ShowDialog(this);
        }

    }
}
