/*
 * Collects the filters for switching vouchers: category, vendor or customer code, date range,
 * document-number range and voucher-number range. It then opens a report form over them. The
 * constructor's product type decides which categories cboType lists and how the code field and its
 * picker behave. On load the category list is filled before index 0 is selected, so the category
 * handler runs against a populated list. Each date picker's change event reparses its value into a
 * string field, and the date properties read that same field. OK hands this dialog and the product
 * type to PrintForm.ReportForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ACCPub;
using ACCBLL;
using ACCDAL;
using ACCDAL.ProcessDAL;
using ACCBase.popupForm;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCVOU
{
    public partial class frmVOU130Dlg : ACCBase.Print
    {
        /// <summary>
        /// Data access helper, used here only by SetlblName to look up the display value for a
        /// code.
        /// </summary>
        GetData objGetData = new ACCDAL.ProcessDAL.GetData();
        /// <summary>
        /// Fallback date strings, e.g. MinDateYear + "/1/1". They hold until a picker value is
        /// parsed into them through the ref argument.
        /// </summary>
        private string mstrBegDate = ACCBLL.Parser.MinDateYear.ToString() + "/1/1";
        private string mstrEndDate = ACCBLL.Parser.MaxDateYear.ToString() + "/12/31";
        int ProductType;
        public frmVOU130Dlg(int productType)
        {
            InitializeComponent();
            ProductType = productType;
        }
        #region "Properties"
        internal string BegID
        {
            get { return txBegID.Text; }
        }
        internal string EndID
        {
            get { return txEndID.Text; }
        }
        internal string BegVouID
        {
            get { return txBegVouID.Text; }
        }

        internal string EndVouID
        {
            get { return txEndVouID.Text; }
        }

        /// <summary>
        /// Gives the zero-based category index as text, e.g. "0" for 全部 or "5" for the sixth entry.
        /// Its meaning depends on which list showcondition built for the product type.
        /// </summary>
        internal string Type
        {
            get { return cboType.SelectedIndex.ToString(); }
        }

        internal string BegDate
        {
            get
            {
                // Parses the picker again on every read and shows an error box on failure. In
                // every case it returns whatever mstrBegDate holds after the parse call.
                if (!Parser.ParseStringToMinDateString(dtBegDate.Value.ToString(), ref mstrBegDate))
                {
                    IFMessage.Show("於轉換起始日期失敗:"
                                   + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
                return mstrBegDate;
            }
        }
        internal string EndDate
        {
            get
            {
                if (!Parser.ParseStringToMinDateString(dtEndDate.Value.ToString(), ref mstrEndDate))
                {
                    IFMessage.Show("於轉換結束日期失敗:"
                                   + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
                return mstrEndDate;
            }
        }

        /// <summary>
        /// Only this code value is trimmed; the range properties return the text boxes unchanged.
        /// </summary>
        internal string ID
        {
            get { return txID.Text.Trim(); }
        }

        internal int printproductType
        {
            get {return ProductType; }
        }
        #endregion

        /// <summary>
        /// Opens the report modally over this dialog, passing the dialog itself and the product
        /// type.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            ACCVOU.PrintForm.ReportForm rf = new PrintForm.ReportForm(this);
            rf.Producttype = ProductType;
            rf.ShowDialog(this);
        }

        /// <summary>
        /// The banner and the picker display modes are set before the category list is built.
        /// </summary>
        private void frmVOU130Dlg_Load(object sender, EventArgs e)
        {
            SetPopFormBanner(PictureBox1);
            SetTWDateTimePickerShowMode(dtBegDate);
            SetTWDateTimePickerShowMode(dtEndDate);
            showcondition();
            // Needs the list from showcondition. A product type outside 1–6 leaves the list empty,
            // and selecting index 0 in an empty list throws ArgumentOutOfRangeException.
            cboType.SelectedIndex = 0;
        }

        /// <summary>
        /// Types 1 and 4 get the seven trade categories. Types 2 and 5 add 場外維修 and 報修 at indexes
        /// 1–2, which shifts the rest by two. Types 3 and 6 get 全部, 折舊 and 憑證.
        /// </summary>
        private void showcondition()
        {
            var condition = new List<string>();
            switch (ProductType)
            { 
                case 1:
                    condition.Add("全部");
                    condition.Add("進貨");
                    condition.Add("進貨退出/折讓");
                    condition.Add("銷貨");
                    condition.Add("銷貨退回/折讓");
                    condition.Add("應付");
                    condition.Add("應收");
                    break;
                case 2:
                    condition.Add("全部");
                    condition.Add("場外維修");
                    condition.Add("報修");
                    condition.Add("進貨");
                    condition.Add("進貨退出/折讓");
                    condition.Add("銷貨");
                    condition.Add("銷貨退回/折讓");
                    condition.Add("應付");
                    condition.Add("應收");
                    break;
                case 3:
                    condition.Add("全部");
                    condition.Add("折舊");
                    condition.Add("憑證");
                    break;
                case 4:
                    condition.Add("全部");
                    condition.Add("進貨");
                    condition.Add("進貨退出/折讓");
                    condition.Add("銷貨");
                    condition.Add("銷貨退回/折讓");
                    condition.Add("應付");
                    condition.Add("應收");
                    break;
                case 5:
                    condition.Add("全部");
                    condition.Add("場外維修");
                    condition.Add("報修");
                    condition.Add("進貨");
                    condition.Add("進貨退出/折讓");
                    condition.Add("銷貨");
                    condition.Add("銷貨退回/折讓");
                    condition.Add("應付");
                    condition.Add("應收");
                    break;
                case 6:
                    condition.Add("全部");
                    condition.Add("折舊");
                    condition.Add("憑證");
                    break;
            }
            // Binding replaces any previous items, so the index-based handlers see only this list.
            cboType.DataSource = condition;
        }

        /// <summary>
        /// Relabels the code field as 廠商 for supplier-side categories and 客戶 for customer-side
        /// ones, and hides it for 全部. Only product types 4, 2 and 3 are handled; any other type
        /// leaves the fields as they are.
        /// </summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (ProductType)
            { 
                case 4:
                    switch (cboType.SelectedIndex)
                    {
                        case 1://進貨
                        case 2://進貨退出/折讓
                        case 5://應付
                            Label3.Text = "廠        商";
                            txID.Visible = true;
                            cboID.Visible = true;
                            Label3.Visible = true;
                            break;
                        case 3://銷貨
                        case 4://銷貨退回/折讓
                        case 6://應收
                            Label3.Text = "客        戶";
                            txID.Visible = true;
                            cboID.Visible = true;
                            Label3.Visible = true;
                            break;
                        default:
                            txID.Visible = false;
                            cboID.Visible = false;
                            Label3.Visible = false;
                            break;
                    }
                    break;
                // The indexes follow the nine-entry list: 1–4 and 7 are supplier-side, and 5, 6
                // and 8 are customer-side.
                case 2://維修
                    switch (cboType.SelectedIndex)
                    {
                        case 1://場外維修
                        case 2://報修
                        case 3://進貨
                        case 4://進貨退出/折讓
                        case 7://應付
                            Label3.Text = "廠        商";
                            txID.Visible = true;
                            cboID.Visible = true;
                            Label3.Visible = true;
                            break;
                        case 5://銷貨
                        case 6://銷貨退回/折讓
                        case 8://應收
                            Label3.Text = "客        戶";
                            txID.Visible = true;
                            cboID.Visible = true;
                            Label3.Visible = true;
                            break;
                        default:
                            txID.Visible = false;
                            cboID.Visible = false;
                            Label3.Visible = false;
                            break;
                    }
                    break;
                case 3://固資
                    txID.Visible = false;
                    cboID.Visible = false;
                    Label3.Visible = false;
                    break;
            }
           
        }

        /// <summary>
        /// Opens a selection form for supplier or customer codes according to the chosen category,
        /// and writes the picked code into txID.
        /// </summary>
        private void cboID_MouseDown(object sender, MouseEventArgs e)
        {
             var SerFormaName = "";
             var typeIndex = cboType.SelectedIndex;
             // Maps the seven-entry list of types 1 and 4 onto the nine-entry layout. For example,
             // 應付 at index 5 becomes 7 (SupplierID), and 銷貨 at index 3 becomes 5 (CustomerID).
             // Index 0 stays 0.
             if ((ProductType == 1 || ProductType == 4) && typeIndex > 0)
                 typeIndex += 2;
             // Index 0, or anything unmatched, leaves the search name empty.
             switch (typeIndex)
             {
                 case 1:
                 case 2:
                 case 3:
                 case 4:
                 case 7:
                     SerFormaName = "SupplierID";
                     break;
                 case 5:
                 case 6:
                 case 8:
                     SerFormaName = "CustomerID";
                     break;
                 default:
                     SerFormaName = "";
                     break;
             }
             var frm = new frmSelectData(SerFormaName, false, 0, false);

            frm.SetParentForm = this;
            frm.OriDataID = txID.Text.Trim();
            // Keeps the current code if the user cancels or the form returns an empty DataID.
            if (frm.ShowDialog() == DialogResult.OK && frm.DataID != "")
            {
                txID.Text = frm.DataID;
                txID.Focus();
            }
        }

        /// <summary>
        /// Looks up the value for the code typed in sender and shows it in currlbl. It returns true
        /// when the code is unknown or the lookup throws, so the caller can reject the input.
        /// </summary>
        private bool SetlblName(System.Windows.Forms.TextBox sender, System.Windows.Forms.Label currlbl,
    string strFieldName, string strKeyName, string msgName)
        {
            string prevData = "";	//最後存在的值
            string result;
            bool MessageError = false;	//接受是否有錯誤訊息,若有錯誤則由指定程式drop掉

            try
            {
                prevData = sender.Text;		//儲存最後的值

                // Text that is exactly one space skips the lookup and only clears the label.
                if (sender.Text != " ")
                {
                    //傳回確實值
                    result = objGetData.GetDataValue(
                        prevData,
                        strFieldName,
                        strKeyName);

                    // An empty lookup result means no record has this code.
                    if (result != "")
                    {
                        //顯示
                        sender.Text = prevData;
                        currlbl.Text = result;
                    }
                    else
                    {
                        // Warns with msgName in the text, then blanks the box so the bad code is
                        // not kept.
                        IFMessage.Show("無此" + msgName + "編號，請重新輸入！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                        sender.Text = "";
                        MessageError = true;
                    }
                }
                else
                {
                    currlbl.Text = "";
                }

            }
            catch (Exception err)
            {
                // Any exception from the lookup is shown to the user and counted as an error
                // instead of being rethrown.
                IFMessage.Show(err.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                MessageError = true;
            }
            return MessageError;
        }

        /// <summary>
        /// Keeps mstrBegDate in step with the picker and reports a parse failure as soon as the
        /// date is changed.
        /// </summary>
        private void dtBegDate_ValueChanged(object sender, EventArgs e)
        {
            if (!Parser.ParseStringToMinDateString(dtBegDate.Value.ToString(), ref mstrBegDate))
            {
                IFMessage.Show("於轉換起始日期失敗:"
                               + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the start date, for mstrEndDate and dtEndDate.
        /// </summary>
        private void dtEndDate_ValueChanged(object sender, EventArgs e)
        {
            if (!Parser.ParseStringToMinDateString(dtEndDate.Value.ToString(), ref mstrEndDate))
            {
                IFMessage.Show("於轉換結束日期失敗:"
                               + Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

    }
}
