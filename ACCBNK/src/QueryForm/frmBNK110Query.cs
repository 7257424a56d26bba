/*
 * Gathers a bank-withdrawal search range from the dialog: ID bounds, date bounds, an include-void
 * flag, and a Type value the caller sets. Load wires the base class's QueryOK_Click event to
 * butOK_Click. That handler passes the two dates to BNK100.LookupTurnStandardData. When the check
 * returns false, the user must confirm the query. The answer sets DialogResult to Cancel or OK.
 */
using System;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCBNK.QueryForm
{
    public partial class frmBNK110Query : ACCBase.Query
    {
        private ACCPub.BNK.BNK100 objBNK100 = new ACCPub.BNK.BNK100();
        private string mType = "";

        public frmBNK110Query() : base()
        {
            InitializeComponent();
        }

        internal string BegID { get { return txBegID.Text.Trim(); } }

        internal string EndID { get { return txEndID.Text.Trim(); } }

        /// <summary>
        /// The date comes back as a string, which butOK_Click turns back into a DateTime with
        /// DateTime.Parse, so this format must stay parseable.
        /// </summary>
        internal string BegDate { get { return ACCBLL.Parser.ParseDateToDateString(TwBegDate.Value); } }

        internal string EndDate { get { return ACCBLL.Parser.ParseDateToDateString(TwEndDate.Value); } }

        internal string Type { get { return mType; } set { mType = value; } }
        internal bool Void { get { return chkIncludeVoid.Checked; } }

        private void frmBNK110Query_Load(object sender, EventArgs e)
        {
            SetPopFormBanner(PictureBox1);
            this.SetTWDateTimePickerShowMode(TwBegDate);
            this.SetTWDateTimePickerShowMode(TwEndDate);

            this.QueryOK_Click += new EventHandler(butOK_Click);

        }

        private void butOK_Click(object sender, EventArgs e)
        {
            if (!objBNK100.LookupTurnStandardData(DateTime.Parse(BegDate), DateTime.Parse(EndDate)))
            {
                // On a false lookup the user is asked to confirm; answering No closes the dialog
                // as cancelled and skips the OK result below.
                if (IFMessage.Show("注意您選擇的日期區間是跨準則資料，確定查詢?", "訊息", IFMessageBoxButtons.YesNo,
                    IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.No)
                {
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
