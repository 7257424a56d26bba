using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using ACCBaseSettings;
using com.jalroNex.IFComponents.IFMessageBox;
using iFreelancerWinTools;

namespace ACCBase
{
    /// <summary>
    /// 所有畫面的基底: the licence period set at login, the accounting standard, the restart and
    /// trial check, the shared message boxes and look, and opening another screen through the main
    /// window.
    /// </summary>
    public class FormBase : Form
    {
        /// <summary>開帳年、月與授權到期日, set by the login after the licence check.</summary>
        public static string _accStart;
        public static string _accMon;
        public static string _EndValiedDate;

        /// <summary>Raised by a screen that asks the main window to show a document (sender: Model.AssignBill).</summary>
        public event EventHandler ShowAssignBill;

        /// <summary>Set by the main window when a screen already open is brought forward for a child's request.</summary>
        public virtual bool CallByChildForm { get; set; }

        /// <summary>True when the screen's work requires the main window to close (e.g. after a restore).</summary>
        public bool StartResult { get; set; }

        protected string accStart
        {
            get { return _accStart; }
        }

        protected string accMon
        {
            get { return _accMon; }
        }

        protected DateTime EndValiedDate
        {
            get { return Convert.ToDateTime(_EndValiedDate); }
        }

        /// <summary>目前會計準則: "GAAP", "EAS" or "IFRS" from SetParameter AccountingStandard 0/1/2.</summary>
        public string AccStandard
        {
            get { return new ACCDAL.ProcessDAL.DataObject().AccStandard; }
        }

        /// <summary>
        /// 重新啟動與試用期檢查: false (after a message) when a change needs the program restarted,
        /// or when a trial or education licence has passed its expiry day.
        /// </summary>
        protected bool CheckRestartAndTrail()
        {
            if (ACCDAL.ProcessDAL.DataObject.NeedRestart)
            {
                IFMessage.Show("請先重新啟動 DorneVex 會計總帳系統", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                return false;
            }
            try
            {
                if (ACCDAL.ProcessDAL.DataObject.RegInfo != null && ACCDAL.ProcessDAL.DataObject.RegInfo.IsTrail)
                {
                    // A registration-code trial has version "L"; the login's licence period is the education licence.
                    if (ACCDAL.ProcessDAL.DataObject.RegInfo.PrdouctVersionStr == "L")
                        ACCDAL.Utility.CheckTrailTime();
                    else
                        ACCDAL.Utility.CheckEduExpiredTime();
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The standard the month of date was kept under: the current one, or the old one of a
        /// logged switch (進行切換會計準則) that took effect after it.
        /// </summary>
        protected string CheckStandardPeriod(DateTime date)
        {
            return CheckStandardPeriod(date, date);
        }

        /// <summary>
        /// The standard the whole range was kept under, or "" when the range crosses the day a
        /// switch of standard took effect (DoneAccYear/accMon/01, as the voucher queries use it).
        /// </summary>
        protected string CheckStandardPeriod(DateTime begDate, DateTime endDate)
        {
            ACCDAL.Utility utility = new ACCDAL.Utility();
            string standard = AccStandard;
            string begStandard = standard;
            string endStandard = standard;
            DataTable log = utility.GetTrunLog().Tables["CloseAccountLog"];
            DataRow[] switches = log.Select("Event = '進行切換會計準則'", "DoneAccYear DESC");
            foreach (DataRow row in switches)
            {
                // Note is "<old>轉換<new>"; vouchers before the switch day stay under <old>.
                string note = row["Note"].ToString();
                int mark = note.IndexOf("轉換");
                if (mark < 0)
                    continue;
                DateTime switchDate = new DateTime(Convert.ToInt32(row["DoneAccYear"]), Convert.ToInt32(utility.GetParValue("accMon")), 1);
                if (begDate.Date < switchDate)
                    begStandard = note.Substring(0, mark);
                if (endDate.Date < switchDate)
                    endStandard = note.Substring(0, mark);
            }
            return begStandard == endStandard ? begStandard : "";
        }

        /// <summary>Opens the screen with id like "VOU100" through the main window, as a call from this screen.</summary>
        protected void ToOpenForm(string programID)
        {
            MDIFormBase main = (MDIFormBase)this.MdiParent;
            string assemblyName = "ACC" + programID.Substring(0, 3);
            main.CallByChildForm = true;
            main.OpenForm(assemblyName + ".frm" + programID, assemblyName);
        }

        protected void ShowMessage(string message, IFMessageBoxIcon icon)
        {
            IFMessage.Show(message, "訊息", IFMessageBoxButtons.OK, icon);
        }

        protected void ShowErrorMessage(string message)
        {
            IFMessage.Show(message, "錯誤", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
        }

        /// <summary>欄位不可空白: columnName is the field's display name (subclasses turn a column id into it).</summary>
        protected virtual void ShowMessageNoNullAllowed(string columnName)
        {
            IFMessage.Show(columnName + "不允許空白!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
        }

        //設定彈出窗體的橫幅背景色
        protected void SetPopFormBanner(PictureBox picture)
        {
            picture.BackColor = UISettings.ThemeColors.PopFormBannerBackColor;
        }

        /// <summary>Applies the shared theme colours to a grid.</summary>
        protected void SetGridUIFormat(DataGridView gridView)
        {
            gridView.EnableHeadersVisualStyles = false;
            gridView.GridColor = UISettings.ThemeColors.DGVColor;
            gridView.BackColor = UISettings.ThemeColors.DGVDefaultBackColor;
            gridView.BackgroundColor = UISettings.ThemeColors.DGVBackgroundColor;
            gridView.ForeColor = UISettings.ThemeColors.DGVDefaultForeColor;
            gridView.DefaultCellStyle.SelectionBackColor = UISettings.ThemeColors.DGVDefaultSelectionBackColor;
            gridView.DefaultCellStyle.SelectionForeColor = UISettings.ThemeColors.DGVDefaultSelectionForeColor;
            gridView.AlternatingRowsDefaultCellStyle.BackColor = UISettings.ThemeColors.DGVAlternatingRowColor;
            gridView.ColumnHeadersDefaultCellStyle.BackColor = UISettings.ThemeColors.DGVColumnHeaderBackColor;
            gridView.ColumnHeadersDefaultCellStyle.ForeColor = UISettings.ThemeColors.DGVColumnHeaderForeColor;
            gridView.ColumnHeadersDefaultCellStyle.SelectionBackColor = UISettings.ThemeColors.DGVColumnHeaderSelectionBackColor;
            gridView.ColumnHeadersDefaultCellStyle.SelectionForeColor = UISettings.ThemeColors.DGVColumnHeaderSelectionForeColor;
            gridView.RowHeadersDefaultCellStyle.BackColor = UISettings.ThemeColors.DGVRowHeaderBackColor;
            gridView.RowHeadersDefaultCellStyle.SelectionBackColor = UISettings.ThemeColors.DGVRowHeaderSelectionBackColor;
            gridView.RowHeadersDefaultCellStyle.Padding = new Padding(0, 1, 0, 1);
            gridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
        }

        /// <summary>Date pickers show the 民國 date.</summary>
        protected void SetTWDateTimePickerShowMode(object picker)
        {
            ((TWDateTimePicker)picker).ShowMode = TWDateTimePicker.enumShowMode.Date;
        }

        protected void SetTWDateTimePickerShowMode(ref object picker)
        {
            SetTWDateTimePickerShowMode(picker);
        }
    }
}
