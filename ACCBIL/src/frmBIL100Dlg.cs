/*
 * Collects a bill-number range and a date range for printing, then on OK checks that the chosen
 * dates fall under one accounting standard before opening ReportForm with this dialog. The number
 * properties read and write the two text boxes directly. The date properties go through the string
 * fields mstrBegDate and mstrEndDate instead of the pickers, and butOK_Click refills those fields
 * from TwBegDate and TwEndDate. A date assigned through BegBilDate or EndBilDate before OK is
 * therefore replaced by the picker value once OK is pressed.
 */
using System;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCBLL;
using ACCBase;

namespace ACCBIL
{
    public partial class frmBIL100Dlg : Print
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
            set
            {
                // Only mstrBegDate is updated, not the TwBegDate picker; a failed parse shows an
                // error box rather than throwing.
                if (!Parser.ParseStringToMinDateString(value, ref mstrBegDate))
                    IFMessage.Show("於轉換票據起始日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            // DateTime.Parse throws if mstrBegDate holds a string it cannot read; before any set
            // or OK it holds the January 1 default.
            get { return Parser.ParseDateToDateString(DateTime.Parse(mstrBegDate)); }

        }

        internal string EndBilDate
        {
            set
            {
                if (!Parser.ParseStringToMaxDateString(value, ref mstrEndDate))
                    IFMessage.Show("於轉換票據結束日期失敗:" + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            get { return Parser.ParseDateToDateString(DateTime.Parse(mstrEndDate)); }
        }

        internal string Type
        {
            get { return mType; }
            set { mType = value; }
        }

        private string accstandardforreport = "";
        internal string Accstandardforreport
        {
            // Stays empty until butOK_Click runs.
            get { return accstandardforreport; }
        }
        #endregion

        public frmBIL100Dlg()
        {
            InitializeComponent();
        }

        string mStrBegID = "";
        string mStrEndID = "";
        /// <summary>
        /// The defaults span January 1 of Parser.MinDateYear to December 31 of Parser.MaxDateYear,
        /// so the date getters return the widest range until a value is set.
        /// </summary>
        string mstrBegDate = Parser.MinDateYear.ToString() + "/1/1";
        string mstrEndDate = Parser.MaxDateYear.ToString() + "/12/31";

        //載入

        private void frmBIL100Dlg_Load(object sender, EventArgs e)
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
            // A null or empty result means the picker range crosses a standard switch.
            accstandardforreport = CheckStandardPeriod(TwBegDate.Value, TwEndDate.Value);
            // Assigned before the checks, so these fields keep the picker dates even when the
            // range is rejected or the user cancels.
            mstrBegDate = TwBegDate.Value.ToString();
            mstrEndDate = TwEndDate.Value.ToString();
            if (!string.IsNullOrEmpty(accstandardforreport))
            {
                // A period under a standard other than the current AccStandard may still print,
                // but only after the user answers OK.
                if (accstandardforreport != AccStandard)
                {
                    if (IFMessage.Show("請注意您目前列印資料為會計準則「" + accstandardforreport + "」，請確認是否列印?",
                        "訊息", IFMessageBoxButtons.OKCancel, IFMessageBoxIcon.Question) != IFMessageBoxDialogResult.OK)
                        return;
                }
            }
            else
            {
                // A rejected range stops here and no report is opened.
                IFMessage.Show("列印區間不允許跨準則！如需列印歷年切換準則的年度，請至『會計準則切換處理作業』打開檢視紀錄", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return;
            }
            // The report form receives this dialog, which holds the range properties, and is shown
            // modally with the dialog as owner.
            ReportForm Frm = new ReportForm(this);
            Frm.ShowDialog(this);
        }

    }
}
