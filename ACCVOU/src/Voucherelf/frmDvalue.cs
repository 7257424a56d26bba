/*
 * Amount-and-account step of the voucher wizard, shown as a modal dialog whose three buttons share
 * one handler that turns the button name into OK, Yes or Cancel. The constructor reads SysDecime
 * once into strDecime, which amount validation uses to round and format. The input handlers are
 * public and not attached here; they act on controls inside ifRectangleChart1 named txAmount,
 * txItemID, lbItemName and lbsmallItemName. An account reaches those controls either from the
 * picker or from typing and validation, and both routes write through SetItem.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ACCDAL;

namespace ACCVOU.Voucherelf
{
    /// <summary>
    /// 金額明細畫面: the wizards add their own fields to ifRectangleChart1 and read them back
    /// after the dialog closes. 下一步 closes with OK, 取消 with Cancel and btnAdd (新增其他...)
    /// with Yes.
    /// </summary>
    public class frmDvalue : Form
    {
        internal Label StepNote;
        internal Label lblocation;
        internal Button btnAdd;
        internal Button btnNext;
        internal Button btnCancel;
        internal com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart ifRectangleChart1;
        private com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart rctBalanceCorrespond;
        private Panel Toppanel;
        private Panel panelselectPayitem;
        private PictureBox pictureBox1;
        private Panel Buttonpanel;

        /// <summary>
        /// 稅額: the value of the txAmount field, kept up to date as it is typed.
        /// </summary>
        public decimal taxAmount;

        /// <summary>
        /// Decimal places for amounts, set in the constructor after InitializeComponent and used
        /// for both rounding and the format string.
        /// </summary>
        int strDecime;
        ACCDAL.ProcessDAL.GetData objGetData = new ACCDAL.ProcessDAL.GetData();
        ACCDAL.Utility objUti = new Utility();

        public frmDvalue()
        {
            InitializeComponent();
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Any name other than btnNext or btnAdd, btnCancel included, yields Cancel; setting
            // DialogResult closes the modal dialog.
            switch ((sender as Button).Name)
            {
                case "btnNext":
                    this.DialogResult = DialogResult.OK;
                    break;
                case "btnAdd":
                    this.DialogResult = DialogResult.Yes;
                    break;
                default:
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        /// <summary>
        /// 科目搜尋: the account picker fills txItemID and the account name labels.
        /// </summary>
        public void cboItem_Click(object sender, EventArgs e)
        {
            ACCBase.popupForm.frmSelectData frms = new ACCBase.popupForm.frmSelectData("ItemID", false, 0, false);
            frms.SetParentForm = this;
            // A cancelled picker or an empty DataID leaves the fields unchanged.
            if (frms.ShowDialog() == DialogResult.OK && frms.DataID != "")
            {
                SetItem(frms.DataID, frms.DataName);
            }
        }

        public void txAmount_TextChanged(object sender, EventArgs e)
        {
            decimal value;
            // Unparsable text, such as an empty field or a lone point, gives 0; no rounding
            // happens until Validating.
            taxAmount = decimal.TryParse((sender as TextBox).Text.Trim(), out value) ? value : 0;
        }

        /// <summary>
        /// txAmount: the amount is rounded to SysDecime places and shown grouped.
        /// txItemID: the account name labels follow the account typed.
        /// </summary>
        public void txItem1_Validating(object sender, CancelEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            if (txt.Name == "txAmount")
            {
                decimal value;
                if (decimal.TryParse(txt.Text.Trim(), out value))
                {
                    // Example with strDecime 2: the format string becomes ##,##0.00, so a rounded
                    // 1234.57 shows as 1,234.57. Text that does not parse is left as typed.
                    taxAmount = objUti.RoundValue(value, strDecime);
                    // Setting Text re-runs txAmount_TextChanged if it is attached;
                    // decimal.TryParse accepts group separators, so taxAmount keeps the rounded
                    // value.
                    txt.Text = taxAmount.ToString("##,##0." + new string('0', strDecime));
                }
            }
            else if (txt.Name == "txItemID")
            {
                string itemid = txt.Text.Trim();
                // An empty account clears both name labels without a lookup.
                SetItem(itemid, string.IsNullOrEmpty(itemid) ? "" : objGetData.GetItemValue_ItemChinesename(itemid));
            }
        }

        private void SetItem(string itemid, string itemname)
        {
            // Only direct children of ifRectangleChart1 are matched; controls with other names are
            // left alone.
            foreach (Control item in ifRectangleChart1.Controls)
            {
                switch (item.Name)
                {
                    case "txItemID":
                        item.Text = itemid;
                        break;
                    case "lbItemName":
                    case "lbsmallItemName":
                        item.Text = itemname;
                        break;
                }
            }
        }

        /// <summary>
        /// 金額欄位只能輸入數字、一個小數點、Enter 與 Backspace
        /// </summary>
        public void txAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                // A point is refused once the text already holds one, even if the selection about
                // to be replaced contains it.
                e.Handled = (sender as TextBox).Text.Contains(".");
                return;
            }
            // All other keys except digits, Enter and Backspace are swallowed, so a minus sign or
            // a comma cannot be typed.
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == '\r' || e.KeyChar == '\b');
        }

        private void InitializeComponent()
        {
            Font font = new Font("微軟正黑體", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.Toppanel = new Panel();
            this.rctBalanceCorrespond = new com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart();
            this.StepNote = new Label();
            this.pictureBox1 = new PictureBox();
            this.panelselectPayitem = new Panel();
            this.ifRectangleChart1 = new com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart();
            this.lblocation = new Label();
            this.Buttonpanel = new Panel();
            this.btnAdd = new Button();
            this.btnNext = new Button();
            this.btnCancel = new Button();
            this.Toppanel.SuspendLayout();
            this.panelselectPayitem.SuspendLayout();
            this.ifRectangleChart1.SuspendLayout();
            this.Buttonpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Toppanel
            // 
            this.Toppanel.BackColor = Color.FromArgb(123, 180, 217);
            this.Toppanel.Controls.Add(this.rctBalanceCorrespond);
            this.Toppanel.Controls.Add(this.pictureBox1);
            this.Toppanel.Dock = DockStyle.Top;
            this.Toppanel.Size = new Size(1091, 157);
            // 
            // rctBalanceCorrespond
            // 
            this.rctBalanceCorrespond.ChartColor = Color.FromArgb(249, 252, 254);
            this.rctBalanceCorrespond.ChartText = "";
            this.rctBalanceCorrespond.Controls.Add(this.StepNote);
            this.rctBalanceCorrespond.Location = new Point(92, 15);
            this.rctBalanceCorrespond.RectRadius = 10;
            this.rctBalanceCorrespond.ShadowShift = 5;
            this.rctBalanceCorrespond.Size = new Size(780, 139);
            // 
            // StepNote
            // 
            this.StepNote.AutoSize = true;
            this.StepNote.BackColor = Color.Transparent;
            this.StepNote.Font = new Font("微軟正黑體", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.StepNote.ForeColor = Color.FromArgb(12, 49, 89);
            this.StepNote.Location = new Point(10, 10);
            this.StepNote.MaximumSize = new Size(765, 0);
            this.StepNote.Name = "StepNote";
            this.StepNote.Padding = new Padding(10);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::ACCVOU.Properties.Resources.dornevex_ui介面;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(878, 21);
            this.pictureBox1.Size = new Size(124, 126);
            // 
            // panelselectPayitem
            // 
            this.panelselectPayitem.BackColor = Color.FromArgb(123, 180, 217);
            this.panelselectPayitem.Controls.Add(this.ifRectangleChart1);
            this.panelselectPayitem.Location = new Point(0, 153);
            this.panelselectPayitem.Size = new Size(1091, 366);
            // 
            // ifRectangleChart1
            // 
            this.ifRectangleChart1.BackColor = Color.Transparent;
            this.ifRectangleChart1.ChartColor = Color.White;
            this.ifRectangleChart1.ChartText = "";
            this.ifRectangleChart1.Controls.Add(this.lblocation);
            this.ifRectangleChart1.Location = new Point(20, 23);
            this.ifRectangleChart1.Name = "ifRectangleChart1";
            this.ifRectangleChart1.RectRadius = 6;
            this.ifRectangleChart1.Size = new Size(1050, 323);
            // 
            // lblocation: marks where the wizard lays out its fields; it is not shown itself.
            // 
            this.lblocation.AutoSize = true;
            this.lblocation.BackColor = Color.Transparent;
            this.lblocation.Font = font;
            this.lblocation.Location = new Point(97, 40);
            this.lblocation.Name = "lblocation";
            this.lblocation.Size = new Size(88, 24);
            this.lblocation.Visible = false;
            // 
            // Buttonpanel
            // 
            this.Buttonpanel.BackColor = Color.White;
            this.Buttonpanel.Controls.Add(this.btnAdd);
            this.Buttonpanel.Controls.Add(this.btnNext);
            this.Buttonpanel.Controls.Add(this.btnCancel);
            this.Buttonpanel.Dock = DockStyle.Bottom;
            this.Buttonpanel.Size = new Size(1091, 56);
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.BackColor = Color.White;
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.Font = font;
            this.btnAdd.ForeColor = Color.FromArgb(13, 157, 218);
            this.btnAdd.Location = new Point(20, 13);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(128, 35);
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = Color.FromArgb(13, 157, 218);
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = font;
            this.btnNext.ForeColor = Color.White;
            this.btnNext.Location = new Point(796, 13);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(128, 35);
            this.btnNext.Text = "下 一 步";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = font;
            this.btnCancel.ForeColor = Color.FromArgb(13, 157, 218);
            this.btnCancel.Location = new Point(942, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(128, 35);
            this.btnCancel.Text = "取    消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmDvalue
            // 
            this.ClientSize = new Size(1091, 569);
            this.Controls.Add(this.Toppanel);
            this.Controls.Add(this.panelselectPayitem);
            this.Controls.Add(this.Buttonpanel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDvalue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "智能傳票精靈";
            this.Toppanel.ResumeLayout(false);
            this.panelselectPayitem.ResumeLayout(false);
            this.ifRectangleChart1.ResumeLayout(false);
            this.ifRectangleChart1.PerformLayout();
            this.Buttonpanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
