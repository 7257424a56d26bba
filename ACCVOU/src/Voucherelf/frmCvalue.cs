/*
 * Collects voucher rows in a modal dialog: the user types amounts, item codes and notes into boxes
 * on ifRectangleChart1, one row per kind (Cash, Transfer, Notrecivable, Cheque, Prepayment,
 * Other). Every handler finds these controls by their Name strings rather than by fields, so
 * renaming a control changes which code reaches it. Amount edits restyle the buttons, then
 * validation reformats and totals the boxes and disables Next. The balance button builds Record
 * objects through SumDAmount or SumCAmount, chosen by DCtype, adds them to a Voucher and compares
 * its total with Amount, re-enabling Next on a match. Next rebuilds recordlist the same way and
 * closes with OK.
 */
using ACCDAL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ACCVOU.Voucherelf;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCVOU.Voucherelf
{
    public partial class frmCvalue : Form
    {
        /// <summary>
        /// Backing field for DCtype. The code only tests it against 0: zero sends both Next and the
        /// balance check down the debit path (SumDAmount, compared with vv.Debit), and any other
        /// value, negative ones included, takes the credit path (SumCAmount, compared with
        /// vv.Credit).
        /// </summary>
        int type;
        /// <summary>
        /// 傳票類型
        /// </summary>
        public int DCtype
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// Department code kept through Depno; both button branches pass it into SumDAmount or
        /// SumCAmount, where each record whose item check succeeds receives it together with the
        /// verified item ID through Record.Add. It starts as an empty string, so a caller that
        /// never sets it hands empty text to those records.
        /// </summary>
        string depno = "";
        /// <summary>
        /// 部門代號
        /// </summary>
        public string Depno
        {
            get { return depno; }
            set { depno = value; }
        }

        /// <summary>
        /// 小數位數
        /// </summary>
        int _strDecime;
        /// <summary>
        /// Number of decimal places used by the amount code: it is passed to objUti.RoundValue and
        /// also builds the display pattern, where strDecime 2 gives ##,##0.00. The constructor
        /// loads it from the SysDecime parameter and a caller may overwrite it afterwards; a
        /// negative value makes new string('0', strDecime) throw when an amount box is validated.
        /// </summary>
        public int strDecime { get { return _strDecime; } set { _strDecime = value; } }

        /// <summary>
        /// 金額
        /// </summary>
        decimal _amount;
        /// <summary>
        /// Target total for the balance check: btnbalance compares it with vv.Debit when DCtype is
        /// 0 and with vv.Credit otherwise, and only equality enables Next. Being a decimal the
        /// comparison is exact, so 1000 and 1000.00 are equal but 999.999 does not match 1000.
        /// </summary>
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        string _amountname = "";
        /// <summary>
        /// Caption placed before the running total: txCash_Validating writes Amountname, a
        /// full-width colon and the formatted total into the lbCtotal label, so with Amountname
        /// left empty the label starts directly with the colon.
        /// </summary>
        public string Amountname
        {
            get { return _amountname; }
            set { _amountname = value; }
        }

        /// <summary>
        /// 實例化
        /// </summary>
        frmVOU000 frm = new frmVOU000();
        /// <summary>
        /// Helpers used by the handlers: frm, declared just above, is a separate frmVOU000 instance
        /// used here only for its CheckExistItem check, so constructing this dialog also constructs
        /// that form; objGetData is used only for the item-name lookup in txitem_Validating; objUti
        /// supplies the SysDecime parameter and rounding.
        /// </summary>
        ACCDAL.ProcessDAL.GetData objGetData = new ACCDAL.ProcessDAL.GetData();
        ACCDAL.Utility objUti = new Utility();


        /// <summary>
        /// Output of SumDAmount and SumCAmount: both button branches clear it first, and each call
        /// appends one Record per amount row above zero. It is public and stays filled after the
        /// dialog closes, so a caller can read the rows from it; Cancel does not clear it, so after
        /// a Cancel it holds whatever the last Next or balance press built.
        /// </summary>
        public List<Record> recordlist = new List<Record>();
        public List<Record> amountlist = new List<Record>();

        /// <summary>
        /// Lays out the form, then loads strDecime so that rounding and formatting have their
        /// decimal count before any amount box is validated.
        /// </summary>
        public frmCvalue()
        {
            InitializeComponent();

            // GetParValue's result goes through Convert.ToInt32, so a stored value of 2 gives two
            // decimal places, while a value that does not convert to an int makes this line throw
            // and the form fails to construct.
            strDecime = Convert.ToInt32(objUti.GetParValue("SysDecime"));
        }

        #region 跳轉步驟
        /// <summary>
        /// Shared Click handler: the designer binds btnNext, btnCancel and btnbalance all to it,
        /// and the sender's Name picks the branch, so renaming a button without changing its case
        /// string makes its click do nothing. count keeps how many records the current sum
        /// produced, so the balance branch can pass that number to RemoveLastRecord.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            int count = 0;
            Voucher v;


            // The as cast yields null for a sender that is not a Button, and reading Name on null
            // throws NullReferenceException, so this handler only suits Button clicks.
            string btnname = (sender as Button).Name;
            switch (btnname)
            {
                // Next rebuilds the rows from the current box contents instead of reusing what the
                // balance check built, so edits made after balancing are included. The records are
                // added to a new Voucher, and the dialog result is set to OK afterwards whether or
                // not the sum reported success.
                case "btnNext":
                    v = new Voucher();

                    //清空list<record>內容
                    recordlist.Clear();

                    // DCtype 0 reads the rows as debits, any other value as credits. Records are
                    // added to the voucher only when the sum returns true, meaning every included
                    // item code passed CheckExistItem; recordlist itself is filled either way.
                    if (DCtype == 0)
                    {
                        if (SumDAmount(Depno))
                        {
                            // count is taken after the sum, so the loop walks exactly the records
                            // just appended; with two rows above zero count is 2 and indexes 0 and
                            // 1 are added.
                            count = recordlist.Count;

                            for (int i = 0; i <= count - 1; i++)
                            {
                                v.AddRecord(recordlist[i]);
                            }
                        }
                    }
                    else
                    {
                        if (SumCAmount(Depno))
                        {
                            count = recordlist.Count;

                            for (int i = 0; i <= count - 1; i++)
                            {
                                v.AddRecord(recordlist[i]);
                            }
                        }
                    }

                    // Setting DialogResult on a form shown with ShowDialog closes it and hands
                    // this value back to the caller, which can then read recordlist.
                    this.DialogResult = DialogResult.OK;
                    break;

                // Cancel closes a modal dialog with DialogResult.Cancel and builds nothing;
                // recordlist keeps any rows from an earlier Next or balance press.
                case "btnCancel":
                    this.DialogResult = DialogResult.Cancel;
                    break;

                // Balance check: builds the records into a local Voucher vv, compares its total
                // with Amount and toggles btnNext. In this form only this branch sets
                // btnNext.Enabled back to true after txCash_Validating has cleared it, so the
                // working order is edit amounts, press balance, then press Next.
                case "btnbalance":
                    Voucher vv = new Voucher();
                    //清空list<record>內容
                    recordlist.Clear();

                    // When SumDAmount returns false because an item code failed, nothing is added
                    // to vv, and the comparison below still runs against vv's totals as they then
                    // stand.
                    if (DCtype == 0)
                    {
                        if (SumDAmount(Depno))
                        {
                            count = recordlist.Count;


                            for (int i = 0; i <= count - 1; i++)
                            {
                                vv.AddRecord(recordlist[i]);
                            }
                        }


                        //借貸平衡判斷
                        foreach (Control x in Buttonpanel.Controls)
                        {
                            // The verdict runs once for each child of Buttonpanel named lbDtotal;
                            // if Buttonpanel holds no control with that name, the comparison, the
                            // message and the button changes are all skipped and btnNext keeps its
                            // current state.
                            if (x.Name == "lbDtotal")
                            {
                                // Exact decimal comparison of the target with the voucher's debit
                                // side. For example, with Amount 1,000 and rows Cash 600 and
                                // Cheque 400, two records carrying Debit 600 and 400 are added to
                                // vv, and it is vv.Debit, not the boxes themselves, that must
                                // equal 1,000 for the balanced branch to run.
                                if (Amount != vv.Debit)
                                {
                                    // On mismatch RemoveLastRecord receives count, the number of
                                    // records just added from recordlist; the message then tells
                                    // the user the debit and credit sides do not balance and asks
                                    // for a change, and Next stays disabled until a later check
                                    // matches.
                                    vv.RemoveLastRecord(count);
                                    IFMessage.Show("借貸不平衡，請修改!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                    btnNext.Enabled = false;
                                }
                                else
                                {
                                    // Balanced: the message tells the user to press Next to
                                    // preview the voucher details, Next is enabled, and the two
                                    // buttons swap colours so Next shows the filled blue style and
                                    // balance the outlined one, the reverse of what
                                    // txCash_TextChanged sets.
                                    IFMessage.Show("借貸平衡!請點選「下一步」進行預覽傳票明細。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Question);
                                    btnNext.Enabled = true;
                                    btnNext.BackColor = Color.FromArgb(13, 157, 218);
                                    btnNext.ForeColor = System.Drawing.Color.White;
                                    btnbalance.BackColor = Color.White;
                                    btnbalance.ForeColor = Color.FromArgb(13, 157, 218);

                                }
                            }
                        }
                    }
                    else
                    {
                        // Credit path follows the same steps as the debit path above, but sums
                        // with SumCAmount, which rounds each amount to strDecime places, and
                        // compares Amount with vv.Credit.
                        if (SumCAmount(Depno))
                        {
                            count = recordlist.Count;


                            for (int i = 0; i <= count - 1; i++)
                            {
                                vv.AddRecord(recordlist[i]);
                            }
                        }

                        //借貸平衡判斷
                        foreach (Control x in Buttonpanel.Controls)
                        {
                            if (x.Name == "lbDtotal")
                            {
                                // Same exact comparison on the credit side; on mismatch the same
                                // count of records is passed to RemoveLastRecord and Next is
                                // disabled.
                                if (Amount != vv.Credit)
                                {
                                    vv.RemoveLastRecord(count);
                                    IFMessage.Show("借貸不平衡，請修改!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                                    btnNext.Enabled = false;
                                }
                                else
                                {
                                    IFMessage.Show("借貸平衡!請點選「下一步」進行預覽傳票明細。", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Question);
                                    btnNext.Enabled = true;
                                    btnNext.BackColor = Color.FromArgb(13, 157, 218);
                                    btnNext.ForeColor = System.Drawing.Color.White;
                                    btnbalance.BackColor = Color.White;
                                    btnbalance.ForeColor = Color.FromArgb(13, 157, 218);
                                }
                            }
                        }
                    }
                    break;
            }
        }
        #endregion


        #region 科目搜尋
        /// <summary>
        /// 科目搜尋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cboItem_Click(object sender, EventArgs e)
        {
            // Picks an item code for one row through a selection dialog and copies the chosen ID
            // and name into that row's controls. The combo box's Name selects the row; the six
            // cases differ only in the suffix and the local dialog variable. A sender that is not
            // a ComboBox makes the cast yield null and the Name read throw, which the general
            // catch below reports.
            try
            {
                // btnname is reused below for each child's Name while walking ifRectangleChart1,
                // so once the outer switch has matched it no longer holds the combo box name.
                string btnname = (sender as ComboBox).Name;


                switch (btnname)
                {
                    case "cboCash":
                        // A fresh frmSelectData is created on every click and given this form
                        // through SetParentForm before it is shown; the constructor arguments are
                        // the same in all six cases.
                        ACCBase.popupForm.frmSelectData frmc = new ACCBase.popupForm.frmSelectData("ItemID", false, 0, false);
                        frmc.SetParentForm = this;
                        // Only an OK result with a non-empty DataID changes anything; cancelling
                        // the picker or getting back an empty ID leaves the row's controls as they
                        // were.
                        if (frmc.ShowDialog() == DialogResult.OK)
                        {
                            if (frmc.DataID != "")
                            {
                                // Scans all children of ifRectangleChart1 and acts on the two
                                // names for this row: the item box gets DataID and focus, and the
                                // name label gets DataName before toolTip_Popup decides how to
                                // show it. Controls with other names are ignored, and if either
                                // name is absent that step is simply skipped.
                                foreach (Control item in ifRectangleChart1.Controls)
                                {
                                    btnname = item.Name;
                                    switch (btnname)
                                    {
                                        case "txitemCash":
                                            item.Text = frmc.DataID;
                                            item.Focus();
                                            break;

                                        case "lbnameCash":
                                            item.Text = frmc.DataName;
                                            // item.Name here is lbnameCash, so toolTip_Popup drops
                                            // the six-character lbname prefix and lands on its
                                            // Cash case.
                                            toolTip_Popup(item.Name, frmc.DataName);
                                            break;
                                    }
                                }
                            }
                        }
                        break;


                    // Transfer row: the same steps as Cash, aimed at txitemTransfer and
                    // lbnameTransfer; the Notrecivable, Cheque, Prepayment and Other cases below
                    // follow the same pattern with their own suffix.
                    case "cboTransfer":
                        ACCBase.popupForm.frmSelectData frmt = new ACCBase.popupForm.frmSelectData("ItemID", false, 0, false);
                        frmt.SetParentForm = this;
                        if (frmt.ShowDialog() == DialogResult.OK)
                        {
                            if (frmt.DataID != "")
                            {
                                foreach (Control item in ifRectangleChart1.Controls)
                                {
                                    btnname = item.Name;
                                    switch (btnname)
                                    {
                                        case "txitemTransfer":
                                            item.Text = frmt.DataID;
                                            item.Focus();
                                            break;

                                        case "lbnameTransfer":
                                            item.Text = frmt.DataName;
                                            toolTip_Popup(item.Name, frmt.DataName);
                                            break;
                                    }
                                }
                            }
                        }
                        break;


                    case "cboNotrecivable":
                        ACCBase.popupForm.frmSelectData frmn = new ACCBase.popupForm.frmSelectData("ItemID", false, 0, false);
                        frmn.SetParentForm = this;
                        if (frmn.ShowDialog() == DialogResult.OK)
                        {
                            if (frmn.DataID != "")
                            {
                                foreach (Control item in ifRectangleChart1.Controls)
                                {
                                    btnname = item.Name;
                                    switch (btnname)
                                    {
                                        case "txitemNotrecivable":
                                            item.Text = frmn.DataID;
                                            item.Focus();
                                            break;

                                        case "lbnameNotrecivable":
                                            item.Text = frmn.DataName;
                                            toolTip_Popup(item.Name, frmn.DataName);
                                            break;
                                    }
                                }
                            }
                        }
                        break;


                    case "cboCheque":
                        ACCBase.popupForm.frmSelectData frmq = new ACCBase.popupForm.frmSelectData("ItemID", false, 0, false);
                        frmq.SetParentForm = this;
                        if (frmq.ShowDialog() == DialogResult.OK)
                        {
                            if (frmq.DataID != "")
                            {
                                foreach (Control item in ifRectangleChart1.Controls)
                                {
                                    btnname = item.Name;
                                    switch (btnname)
                                    {
                                        case "txitemCheque":
                                            item.Text = frmq.DataID;
                                            item.Focus();
                                            break;

                                        case "lbnameCheque":
                                            item.Text = frmq.DataName;
                                            toolTip_Popup(item.Name, frmq.DataName);
                                            break;
                                    }
                                }
                            }
                        }
                        break;


                    case "cboPrepayment":
                        ACCBase.popupForm.frmSelectData frmp = new ACCBase.popupForm.frmSelectData("ItemID", false, 0, false);
                        frmp.SetParentForm = this;
                        if (frmp.ShowDialog() == DialogResult.OK)
                        {
                            if (frmp.DataID != "")
                            {
                                foreach (Control item in ifRectangleChart1.Controls)
                                {
                                    btnname = item.Name;
                                    switch (btnname)
                                    {
                                        case "txitemPrepayment":
                                            item.Text = frmp.DataID;
                                            item.Focus();
                                            break;

                                        case "lbnamePrepayment":
                                            item.Text = frmp.DataName;
                                            toolTip_Popup(item.Name, frmp.DataName);
                                            break;
                                    }
                                }
                            }
                        }
                        break;


                    case "cboOther":
                        ACCBase.popupForm.frmSelectData frmo = new ACCBase.popupForm.frmSelectData("ItemID", false, 0, false);
                        frmo.SetParentForm = this;
                        if (frmo.ShowDialog() == DialogResult.OK)
                        {
                            if (frmo.DataID != "")
                            {
                                foreach (Control item in ifRectangleChart1.Controls)
                                {
                                    btnname = item.Name;
                                    switch (btnname)
                                    {
                                        case "txitemOther":
                                            item.Text = frmo.DataID;
                                            item.Focus();
                                            break;

                                        case "lbnameOther":
                                            item.Text = frmo.DataName;
                                            toolTip_Popup(item.Name, frmo.DataName);
                                            break;
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            catch (System.InvalidOperationException)
            {
                // An InvalidOperationException raised during the pick is reported with a fixed
                // text saying that clicking a line segment is not a valid selection, and the form
                // stays open.
                IFMessage.Show("Error", "點擊線段，選取無效", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                // Any other exception, a null sender or a failure inside frmSelectData included,
                // is shown with its own Message and then swallowed, so the form stays open.
                IFMessage.Show("Error", ex.Message, IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
        #endregion

        #region 金額欄位觸發
        /// <summary>
        /// Any change to an amount box flips the button styling: balance gets the filled blue look
        /// and Next the outlined look. It only restyles; btnNext.Enabled is changed by
        /// txCash_Validating and the balance branch, not here.
        /// </summary>
        public void txCash_TextChanged(object sender, EventArgs e)
        {
            btnbalance.BackColor = Color.FromArgb(13, 157, 218);
            btnbalance.ForeColor = System.Drawing.Color.White;
            btnNext.BackColor = Color.White;
            btnNext.ForeColor = Color.FromArgb(13, 157, 218);
        }
        #endregion

        #region 科目代號驗證
        /// <summary>
        /// Runs when an amount box is validated: it re-reads every amount box on ifRectangleChart1,
        /// rounds and reformats each valid one, totals them into lbCtotal and disables Next.
        /// e.Cancel is never set, so this handler does not block the focus change even when the
        /// input was replaced by 0. Totals are gathered as Credit on temporary records whatever
        /// DCtype is, and list is local, so nothing reaches recordlist.
        /// </summary>
        public void txCash_Validating(object sender, CancelEventArgs e)
        {
            decimal total = 0;
            foreach (Control item in Buttonpanel.Controls)
            {
                if (item.Name == "lbDtotal")
                {
                    string lbtotleft = item.Text.Trim();
                }
            }

            // sum is shared by all rows and is overwritten by each TryParse, which leaves it 0 on
            // failure; only rows that parse are added to list.
            decimal sum = 0;
            List<Record> list;
            list = new List<Record>();
            foreach (Control item in ifRectangleChart1.Controls)
            {
                // Only children whose Name begins with txAmount in any letter case count as amount
                // boxes; the length check keeps Substring from throwing on names shorter than
                // eight characters, and the cast to TextBox throws if such a control is of another
                // type.
                if (item.Name.Length >= 8 && item.Name.Substring(0, 8).ToUpper() == "TXAMOUNT")
                {
                    TextBox txt = (TextBox)item;
                    // The rest of the name is upper-cased to choose the case, so txAmountCash
                    // becomes CASH; a suffix outside the six cases adds nothing to the total.
                    string btnname = item.Name.Substring(8).ToUpper();
                    switch (btnname)
                    {
                        // The outer match only says which row was found; the inner loop then
                        // searches the children again for the exact, case-sensitive name
                        // txAmountCash, so a box named TXAMOUNTCASH would select this case but
                        // never be read.
                        case "CASH":
                            Record d = new Record();
                            foreach (Control item1 in ifRectangleChart1.Controls)
                            {
                                btnname = item1.Name;
                                if (btnname == "txAmountCash")
                                {
                                    // decimal.TryParse uses the current culture with thousands
                                    // separators allowed, so text this method formatted earlier,
                                    // such as 1,234.50, parses back; empty text or letters fail
                                    // and go to the else branch.
                                    if (decimal.TryParse(item1.Text.Trim(), out sum))
                                    {
                                        // Rounding happens before the value is both stored and
                                        // redisplayed, so the box and the total show the same
                                        // figure.
                                        sum = objUti.RoundValue(sum, strDecime);
                                        d.Credit = sum;
                                        list.Add(d);
                                        // With strDecime 2 the pattern is ##,##0.00, so a rounded
                                        // 1234.5 is shown as 1,234.50; assigning Text raises the
                                        // box's TextChanged event when the text actually changes.
                                        item1.Text = sum.ToString("##,##0." + new string('0', strDecime));
                                    }
                                    else
                                    {
                                        // Unparsable or empty input is replaced by 0 and left out
                                        // of list, so it adds nothing to the total.
                                        item1.Text = "0";
                                    }
                                }
                            }
                            break;
                        // Transfer, Notrecivable, Cheque, Prepayment and Other repeat the Cash
                        // steps with their own txAmount box name; each adds at most one record per
                        // matching box.
                        case "TRANSFER":
                            Record tff = new Record();
                            foreach (Control item1 in ifRectangleChart1.Controls)
                            {
                                btnname = item1.Name;
                                if (btnname == "txAmountTransfer")
                                {
                                    if (decimal.TryParse(item1.Text.Trim(), out sum))
                                    {
                                        sum = objUti.RoundValue(sum, strDecime);
                                        tff.Credit = sum;
                                        list.Add(tff);
                                        item1.Text = sum.ToString("##,##0." + new string('0', strDecime));
                                    }
                                    else
                                    {
                                        item1.Text = "0";
                                    }
                                }
                            }
                            break;
                        case "NOTRECIVABLE":
                            Record dnr = new Record();
                            foreach (Control item1 in ifRectangleChart1.Controls)
                            {
                                btnname = item1.Name;
                                if (btnname == "txAmountNotrecivable")
                                {
                                    if (decimal.TryParse(item1.Text.Trim(), out sum))
                                    {
                                        sum = objUti.RoundValue(sum, strDecime);
                                        dnr.Credit = sum;
                                        list.Add(dnr);
                                        item1.Text = sum.ToString("##,##0." + new string('0', strDecime));
                                    }
                                    else
                                    {
                                        item1.Text = "0";
                                    }
                                }
                            }
                            break;
                        case "CHEQUE":
                            Record dc = new Record();
                            foreach (Control item1 in ifRectangleChart1.Controls)
                            {
                                btnname = item1.Name;
                                if (btnname == "txAmountCheque")
                                {
                                    if (decimal.TryParse(item1.Text.Trim(), out sum))
                                    {
                                        sum = objUti.RoundValue(sum, strDecime);
                                        dc.Credit = sum;
                                        list.Add(dc);
                                        item1.Text = sum.ToString("##,##0." + new string('0', strDecime));
                                    }
                                    else
                                    {
                                        item1.Text = "0";
                                    }
                                }
                            }
                            break;
                        case "PREPAYMENT":
                            Record dp = new Record();
                            foreach (Control item1 in ifRectangleChart1.Controls)
                            {
                                btnname = item1.Name;
                                if (btnname == "txAmountPrepayment")
                                {
                                    if (decimal.TryParse(item1.Text.Trim(), out sum))
                                    {
                                        sum = objUti.RoundValue(sum, strDecime);
                                        dp.Credit = sum;
                                        list.Add(dp);
                                        item1.Text = sum.ToString("##,##0." + new string('0', strDecime));
                                    }
                                    else
                                    {
                                        item1.Text = "0";
                                    }
                                }
                            }
                            break;
                        case "OTHER":
                            Record df = new Record();
                            foreach (Control item1 in ifRectangleChart1.Controls)
                            {
                                btnname = item1.Name;
                                if (btnname == "txAmountOther")
                                {
                                    if (decimal.TryParse(item1.Text.Trim(), out sum))
                                    {
                                        sum = objUti.RoundValue(sum, strDecime);
                                        df.Credit = sum;
                                        list.Add(df);
                                        item1.Text = sum.ToString("##,##0." + new string('0', strDecime));
                                    }
                                    else
                                    {
                                        item1.Text = "0";
                                    }
                                }
                            }
                            break;
                    }
                }
            }

            // Adds up the Credit of every parsed row. Example with strDecime 2: Cash 1,234.50,
            // Transfer reset to 0 from invalid text and Cheque 100 give a total of 1,334.50.
            for (int i = 0; i <= list.Count - 1; i++)
            {
                total += list[i].Credit;
            }

            // The total goes into any Buttonpanel child named lbCtotal as Amountname, a full-width
            // colon and the formatted figure, such as Amountname followed by ：1,334.50; without
            // such a child the total is computed but not shown.
            foreach (Control item in Buttonpanel.Controls)
            {
                if (item.Name == "lbCtotal")
                {
                    item.Text = Amountname + "：" + total.ToString("##,##0." + new string('0', strDecime));

                }
            }

            // Every validation pass disables Next, so a new balance check is needed before the
            // user can continue.
            btnNext.Enabled = false;
        }

        /// <summary>
        /// Builds one credit Record per amount row above zero and appends it to recordlist,
        /// checking and rewriting each row's item code on the way. It returns false when any
        /// included row's code fails CheckExistItem, yet still appends that row's record, which is
        /// why both button branches add records to the voucher only on true. recordlist is not
        /// cleared here, so callers clear it first.
        /// </summary>
        public bool SumCAmount(string depno)
        {
            // flag starts true and is only ever set to false, so one failing item code in any row
            // makes the whole call return false.
            bool flag = true;

            // itemid and chequeid are shared by all rows; CheckExistItem assigns itemid through
            // its out parameter on every call, so a row never carries over the previous row's ID.
            string itemid = "";
            decimal sum = 0;
            string chequeid = "";

            #region 金額與科目填入record並將itemid寫回
            // Rows are taken in the order their amount boxes appear in ifRectangleChart1.Controls,
            // and that order becomes the order of records in recordlist.
            foreach (Control item in ifRectangleChart1.Controls)
            {
                if (item.Name.Length >= 8 && item.Name.Substring(0, 8).ToUpper() == "TXAMOUNT")
                {
                    TextBox txt = (TextBox)item;
                    // Rows with blank text or an amount of zero or less are skipped entirely: no
                    // record and no item check. Convert.ToDecimal throws FormatException on text
                    // it cannot parse, such as letters, and that exception leaves this method.
                    if (!String.IsNullOrEmpty(txt.Text.Trim()) && Convert.ToDecimal(txt.Text.Trim()) > 0)
                    {
                        string btnname = item.Name.Substring(8).ToUpper();
                        switch (btnname)
                        {
                            case "CASH":
                                Record d = new Record();
                                // For the chosen row one pass over all children fills the record
                                // from the three boxes carrying that row's exact names; a box that
                                // is absent leaves its field unset.
                                foreach (Control item1 in ifRectangleChart1.Controls)
                                {
                                    switch (item1.Name)
                                    {
                                        // The trimmed note text becomes Record.Note; an empty note
                                        // is stored as an empty string.
                                        case "txnoteCash":
                                            chequeid = item1.Text.Trim();
                                            d.Note = chequeid;
                                            break;
                                        case "txAmountCash":
                                            // Credit amounts are rounded with RoundValue to
                                            // strDecime places before being stored;
                                            // Convert.ToDecimal accepts the grouped text
                                            // txCash_Validating writes, so 1,234.50 reads as
                                            // 1234.50.
                                            sum = objUti.RoundValue(Convert.ToDecimal(item1.Text.Trim()), strDecime);
                                            d.Credit = sum;
                                            break;
                                        case "txitemCash":
                                            // CheckExistItem tests the typed code and returns the
                                            // ID to use through itemid. On success Add puts the
                                            // item and the department on the record; on failure
                                            // flag becomes false and the record gets no item.
                                            if (frm.CheckExistItem(item1.Text.Trim(), out itemid))
                                            {
                                                d.Add(itemid, depno);
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            // itemid is written back in both outcomes, so the box
                                            // shows whatever CheckExistItem returned, which
                                            // replaces the typed text even when the check failed.
                                            item1.Text = itemid;
                                            break;
                                    }
                                };
                                // The record is appended even when the item check failed, so after
                                // a false return recordlist can hold rows with no item.
                                recordlist.Add(d);
                                break;
                            // Transfer, Notrecivable, Cheque, Prepayment and Other repeat the Cash
                            // steps with their own note, amount and item box names.
                            case "TRANSFER":
                                Record t = new Record();
                                foreach (Control item1 in ifRectangleChart1.Controls)
                                {
                                    switch (item1.Name)
                                    {
                                        case "txnoteTransfer":
                                            chequeid = item1.Text.Trim();
                                            t.Note = chequeid;
                                            break;
                                        case "txAmountTransfer":
                                            sum = objUti.RoundValue(Convert.ToDecimal(item1.Text.Trim()), strDecime);
                                            t.Credit = sum;
                                            break;
                                        case "txitemTransfer":
                                            if (frm.CheckExistItem(item1.Text.Trim(), out itemid))
                                            {
                                                t.Add(itemid, depno);
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            item1.Text = itemid;
                                            break;
                                    }
                                };
                                recordlist.Add(t);
                                break;
                            case "NOTRECIVABLE":
                                Record dnr = new Record();
                                foreach (Control item1 in ifRectangleChart1.Controls)
                                {
                                    switch (item1.Name)
                                    {
                                        case "txnoteNotrecivable":
                                            chequeid = item1.Text.Trim();
                                            dnr.Note = chequeid;
                                            break;
                                        case "txAmountNotrecivable":
                                            sum = objUti.RoundValue(Convert.ToDecimal(item1.Text.Trim()), strDecime);
                                            dnr.Credit = sum;
                                            break;
                                        case "txitemNotrecivable":
                                            if (frm.CheckExistItem(item1.Text.Trim(), out itemid))
                                            {
                                                dnr.Add(itemid, depno);
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            item1.Text = itemid;
                                            break;
                                    }
                                };
                                recordlist.Add(dnr);
                                break;
                            case "CHEQUE":
                                Record dc = new Record();
                                foreach (Control item1 in ifRectangleChart1.Controls)
                                {
                                    switch (item1.Name)
                                    {
                                        case "txnoteCheque":
                                            chequeid = item1.Text.Trim();
                                            dc.Note = chequeid;
                                            break;
                                        case "txAmountCheque":
                                            sum = objUti.RoundValue(Convert.ToDecimal(item1.Text.Trim()), strDecime);
                                            dc.Credit = sum;
                                            break;
                                        case "txitemCheque":
                                            if (frm.CheckExistItem(item1.Text.Trim(), out itemid))
                                            {
                                                dc.Add(itemid, depno);
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            item1.Text = itemid;
                                            break;
                                    }
                                };
                                recordlist.Add(dc);
                                break;
                            case "PREPAYMENT":
                                Record dp = new Record();
                                foreach (Control item1 in ifRectangleChart1.Controls)
                                {
                                    switch (item1.Name)
                                    {
                                        case "txnotePrepayment":
                                            chequeid = item1.Text.Trim();
                                            dp.Note = chequeid;
                                            break;
                                        case "txAmountPrepayment":
                                            sum = objUti.RoundValue(Convert.ToDecimal(item1.Text.Trim()), strDecime);
                                            dp.Credit = sum;
                                            break;
                                        case "txitemPrepayment":
                                            if (frm.CheckExistItem(item1.Text.Trim(), out itemid))
                                            {
                                                dp.Add(itemid, depno);
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            item1.Text = itemid;
                                            break;
                                    }
                                };
                                recordlist.Add(dp);
                                break;
                            case "OTHER":
                                Record df = new Record();
                                foreach (Control item1 in ifRectangleChart1.Controls)
                                {
                                    switch (item1.Name)
                                    {
                                        case "txnoteOther":
                                            chequeid = item1.Text.Trim();
                                            df.Note = chequeid;
                                            break;
                                        case "txAmountOther":
                                            sum = objUti.RoundValue(Convert.ToDecimal(item1.Text.Trim()), strDecime);
                                            df.Credit = sum;
                                            break;
                                        case "txitemOther":
                                            if (frm.CheckExistItem(item1.Text.Trim(), out itemid))
                                            {
                                                df.Add(itemid, depno);
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            item1.Text = itemid;
                                            break;
                                    }
                                };
                                recordlist.Add(df);
                                break;
                        }
                    }
                }

            }
            #endregion

            // True only if every included row's item code passed; a form with no amount above zero
            // also returns true with nothing appended.
            return flag;
        }

        /// <summary>
        /// Debit counterpart of SumCAmount with the same row filter, item checks, write-back and
        /// return rule, but each row's value is stored in Record.Debit. DCtype 0 sends both button
        /// branches here.
        /// </summary>
        public bool SumDAmount(string depno)
        {
            bool flag = true;

            string itemid = "";
            decimal sum = 0;
            string chequeid = "";

            #region 金額與科目填入record並將itemid寫回
            foreach (Control item in ifRectangleChart1.Controls)
            {
                if (item.Name.Length >= 8 && item.Name.Substring(0, 8).ToUpper() == "TXAMOUNT")
                {
                    TextBox txt = (TextBox)item;
                    // Same skip rule as the credit side: blank, zero or negative amounts produce
                    // no record and no item check.
                    if (!String.IsNullOrEmpty(txt.Text.Trim()) && Convert.ToDecimal(txt.Text.Trim()) > 0)
                    {
                        string btnname = item.Name.Substring(8).ToUpper();
                        switch (btnname)
                        {
                            case "CASH":
                                Record d = new Record();

                                foreach (Control item1 in ifRectangleChart1.Controls)
                                {
                                    switch (item1.Name)
                                    {
                                        case "txnoteCash":
                                            chequeid = item1.Text.Trim();
                                            d.Note = chequeid;
                                            break;
                                        case "txAmountCash":
                                            // Here the amount text is converted and stored in
                                            // Debit with no RoundValue call, so if
                                            // txCash_Validating has already reformatted the box,
                                            // its rounded text is what reaches Debit.
                                            sum = Convert.ToDecimal(item1.Text.Trim());
                                            d.Debit = sum;
                                            break;
                                        case "txitemCash":
                                            // Item handling matches SumCAmount: success adds the
                                            // item and depno to the record, failure clears flag,
                                            // and the box receives itemid either way.
                                            if (frm.CheckExistItem(item1.Text.Trim(), out itemid))
                                            {
                                                d.Add(itemid, depno);
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            item1.Text = itemid;
                                            break;
                                    }
                                };
                                // Appended regardless of flag, as on the credit side.
                                recordlist.Add(d);
                                break;
                            case "TRANSFER":
                                Record t = new Record();
                                foreach (Control item1 in ifRectangleChart1.Controls)
                                {
                                    switch (item1.Name)
                                    {
                                        case "txnoteTransfer":
                                            chequeid = item1.Text.Trim();
                                            t.Note = chequeid;
                                            break;
                                        case "txAmountTransfer":
                                            sum = Convert.ToDecimal(item1.Text.Trim());
                                            t.Debit = sum;
                                            break;
                                        case "txitemTransfer":
                                            if (frm.CheckExistItem(item1.Text.Trim(), out itemid))
                                            {
                                                t.Add(itemid, depno);
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            item1.Text = itemid;
                                            break;
                                    }
                                };
                                recordlist.Add(t);
                                break;
                            case "NOTRECIVABLE":
                                Record dnr = new Record();
                                foreach (Control item1 in ifRectangleChart1.Controls)
                                {
                                    switch (item1.Name)
                                    {
                                        case "txnoteNotrecivable":
                                            chequeid = item1.Text.Trim();
                                            dnr.Note = chequeid;
                                            break;
                                        case "txAmountNotrecivable":
                                            sum = Convert.ToDecimal(item1.Text.Trim());
                                            dnr.Debit = sum;
                                            break;
                                        case "txitemNotrecivable":
                                            if (frm.CheckExistItem(item1.Text.Trim(), out itemid))
                                            {
                                                dnr.Add(itemid, depno);
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            item1.Text = itemid;
                                            break;
                                    }
                                };
                                recordlist.Add(dnr);
                                break;
                            case "CHEQUE":
                                Record dc = new Record();
                                foreach (Control item1 in ifRectangleChart1.Controls)
                                {
                                    switch (item1.Name)
                                    {
                                        case "txnoteCheque":
                                            chequeid = item1.Text.Trim();
                                            dc.Note = chequeid;
                                            break;
                                        case "txAmountCheque":
                                            sum = Convert.ToDecimal(item1.Text.Trim());
                                            dc.Debit = sum;
                                            break;
                                        case "txitemCheque":
                                            if (frm.CheckExistItem(item1.Text.Trim(), out itemid))
                                            {
                                                dc.Add(itemid, depno);
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            item1.Text = itemid;
                                            break;
                                    }
                                };
                                recordlist.Add(dc);
                                break;
                            case "PREPAYMENT":
                                Record dp = new Record();
                                foreach (Control item1 in ifRectangleChart1.Controls)
                                {
                                    switch (item1.Name)
                                    {
                                        case "txnotePrepayment":
                                            chequeid = item1.Text.Trim();
                                            dp.Note = chequeid;
                                            break;
                                        case "txAmountPrepayment":
                                            sum = Convert.ToDecimal(item1.Text.Trim());
                                            dp.Debit = sum;
                                            break;
                                        case "txitemPrepayment":
                                            if (frm.CheckExistItem(item1.Text.Trim(), out itemid))
                                            {
                                                dp.Add(itemid, depno);
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            item1.Text = itemid;
                                            break;
                                    }
                                };
                                recordlist.Add(dp);
                                break;
                            case "OTHER":
                                Record df = new Record();
                                foreach (Control item1 in ifRectangleChart1.Controls)
                                {
                                    switch (item1.Name)
                                    {
                                        case "txnoteOther":
                                            chequeid = item1.Text.Trim();
                                            df.Note = chequeid;
                                            break;
                                        case "txAmountOther":
                                            sum = Convert.ToDecimal(item1.Text.Trim());
                                            df.Debit = sum;
                                            break;
                                        case "txitemOther":
                                            if (frm.CheckExistItem(item1.Text.Trim(), out itemid))
                                            {
                                                df.Add(itemid, depno);
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            item1.Text = itemid;
                                            break;
                                    }
                                };
                                recordlist.Add(df);
                                break;
                        }
                        #endregion
                    }
                }

            }
            // False if any included item code failed; recordlist then still holds every row built
            // during this call.
            return flag;
        }
        #endregion

        #region 顯示科目小名稱
        /// <summary>
        /// Shows an item's name for one row, shortening names longer than five characters to five
        /// plus an ellipsis and setting the full name as the tooltip. controlname is a label name
        /// whose first six characters are dropped to find the row, and each row has its own
        /// ToolTip, toolTip1 for Cash through toolTip6 for Other. Outside Cash, the shortened form
        /// goes to the row's lbsmallname label while lbname keeps the full text, and only one of
        /// the two is visible.
        /// </summary>
        private void toolTip_Popup(string controlname, string name)
        {
            string srtlbname = name;
            string srttemp = "";

            // Substring(6) removes a six-character prefix, so lbnameCash gives Cash and
            // lbnameNotrecivable gives Notrecivable; a name shorter than six characters throws,
            // and a suffix outside the six cases does nothing.
            switch (controlname.Substring(6))
            {
                // Cash works on lbnameCash alone: a long name is written into it in shortened
                // form, and lbsmallnameCash is hidden in both branches.
                case "Cash":
                    // Length counts UTF-16 characters, so a seven-character name ABCDEFG becomes
                    // ABCDE... while a five-character name is left unchanged; a null name throws
                    // here.
                    if (srtlbname.Length > 5)
                    {
                        srttemp = srtlbname.Substring(0, 5) + "...";

                        foreach (Control item in ifRectangleChart1.Controls)
                        {
                            if (item.Name == "lbnameCash")
                            {
                                item.Text = srttemp;
                                item.Visible = true;
                                toolTip1.SetToolTip(item, srtlbname);
                            }
                            if (item.Name == "lbsmallnameCash")
                            {
                                item.Visible = false;
                            }
                        }

                    }
                    else
                    {
                        foreach (Control item in ifRectangleChart1.Controls)
                        {
                            if (item.Name == "lbsmallnameCash")
                            {
                                item.Visible = false;
                            }
                            if (item.Name == "lbnameCash")
                            {
                                item.Visible = true;
                                toolTip1.SetToolTip(item, srtlbname);
                            }
                        }
                    }
                    break;

                // Transfer, like the rows after it, puts the shortened text and tooltip on
                // lbsmallnameTransfer and hides lbnameTransfer, which still holds the full text
                // written by cboItem_Click.
                case "Transfer":
                    if (srtlbname.Length > 5)
                    {
                        srttemp = srtlbname.Substring(0, 5) + "...";

                        foreach (Control item in ifRectangleChart1.Controls)
                        {
                            if (item.Name == "lbsmallnameTransfer")
                            {
                                item.Text = srttemp;
                                item.Visible = true;
                                toolTip2.SetToolTip(item, srtlbname);
                            }
                            if (item.Name == "lbnameTransfer")
                            {
                                item.Visible = false;
                            }
                        }

                    }
                    else
                    {
                        // Short names: the small label is hidden and the full-name label shown
                        // with the same name as its tooltip; the label's text itself is not
                        // changed here.
                        foreach (Control item in ifRectangleChart1.Controls)
                        {
                            if (item.Name == "lbsmallnameTransfer")
                            {
                                item.Visible = false;
                            }
                            if (item.Name == "lbnameTransfer")
                            {
                                item.Visible = true;
                                toolTip2.SetToolTip(item, srtlbname);
                            }
                        }
                    }
                    break;

                case "Notrecivable":
                    if (srtlbname.Length > 5)
                    {
                        srttemp = srtlbname.Substring(0, 5) + "...";

                        foreach (Control item in ifRectangleChart1.Controls)
                        {
                            if (item.Name == "lbsmallnameNotrecivable")
                            {
                                item.Text = srttemp;
                                item.Visible = true;
                                toolTip3.SetToolTip(item, srtlbname);
                            }
                            if (item.Name == "lbnameNotrecivable")
                            {
                                item.Visible = false;
                            }
                        }

                    }
                    else
                    {
                        foreach (Control item in ifRectangleChart1.Controls)
                        {
                            if (item.Name == "lbsmallnameNotrecivable")
                            {
                                item.Visible = false;
                            }
                            if (item.Name == "lbnameNotrecivable")
                            {
                                item.Visible = true;
                                toolTip3.SetToolTip(item, srtlbname);
                            }
                        }
                    }
                    break;

                case "Cheque":
                    if (srtlbname.Length > 5)
                    {
                        srttemp = srtlbname.Substring(0, 5) + "...";

                        foreach (Control item in ifRectangleChart1.Controls)
                        {
                            if (item.Name == "lbsmallnameCheque")
                            {
                                item.Text = srttemp;
                                item.Visible = true;
                                toolTip4.SetToolTip(item, srtlbname);
                            }
                            if (item.Name == "lbnameCheque")
                            {
                                item.Visible = false;
                            }
                        }

                    }
                    else
                    {
                        foreach (Control item in ifRectangleChart1.Controls)
                        {
                            if (item.Name == "lbsmallnameCheque")
                            {
                                item.Visible = false;
                            }
                            if (item.Name == "lbnameCheque")
                            {
                                item.Visible = true;
                                toolTip4.SetToolTip(item, srtlbname);
                            }
                        }
                    }
                    break;

                case "Prepayment":
                    if (srtlbname.Length > 5)
                    {
                        srttemp = srtlbname.Substring(0, 5) + "...";

                        foreach (Control item in ifRectangleChart1.Controls)
                        {
                            if (item.Name == "lbsmallnamePrepayment")
                            {
                                item.Text = srttemp;
                                item.Visible = true;
                                toolTip5.SetToolTip(item, srtlbname);
                            }
                            if (item.Name == "lbnamePrepayment")
                            {
                                item.Visible = false;
                            }
                        }

                    }
                    else
                    {
                        foreach (Control item in ifRectangleChart1.Controls)
                        {
                            if (item.Name == "lbsmallnamePrepayment")
                            {
                                item.Visible = false;
                            }
                            if (item.Name == "lbnamePrepayment")
                            {
                                item.Visible = true;
                                toolTip5.SetToolTip(item, srtlbname);
                            }
                        }
                    }
                    break;

                case "Other":
                    if (srtlbname.Length > 5)
                    {
                        srttemp = srtlbname.Substring(0, 5) + "...";

                        foreach (Control item in ifRectangleChart1.Controls)
                        {
                            if (item.Name == "lbsmallnameOther")
                            {
                                item.Text = srttemp;
                                item.Visible = true;
                                toolTip6.SetToolTip(item, srtlbname);
                            }
                            if (item.Name == "lbnameOther")
                            {
                                item.Visible = false;
                            }
                        }

                    }
                    else
                    {
                        foreach (Control item in ifRectangleChart1.Controls)
                        {
                            if (item.Name == "lbsmallnameOther")
                            {
                                item.Visible = false;
                            }
                            if (item.Name == "lbnameOther")
                            {
                                item.Visible = true;
                                toolTip6.SetToolTip(item, srtlbname);
                            }
                        }
                    }
                    break;
            }

        }
        #endregion

        #region 檢查科目是否正確
        /// <summary>
        /// Checks an item code when an item box is validated and rewrites the box with the ID that
        /// CheckExistItem returns. The sender's Name after its six-character prefix picks the row,
        /// so txitemCash selects Cash. On failure the box is also given focus; e.Cancel is never
        /// set, so this handler does not block the focus change itself.
        /// </summary>
        public void txitem_Validating(object sender, CancelEventArgs e)
        {
            string itemid = "";
            // The as cast yields null for a sender that is not a TextBox and Name then throws; a
            // name shorter than six characters makes Substring throw.
            string backname = (sender as TextBox).Name.Substring(6);
            switch (backname)
            {
                case "Cash":
                    // In both outcomes the box text becomes itemid; the failing branch
                    // additionally calls Focus on the box.
                    if (!frm.CheckExistItem((sender as TextBox).Text.Trim(), out itemid))
                    {
                        (sender as TextBox).Text = itemid;
                        (sender as TextBox).Focus();
                    }
                    else
                    {
                        (sender as TextBox).Text = itemid;
                    }
                    // When itemid comes back empty, both the full and the shortened name labels of
                    // this row are cleared; for a non-empty itemid the name lookup on objGetData
                    // is called with that ID and the labels keep their current text.
                    foreach (Control item in ifRectangleChart1.Controls)
                    {
                        switch (item.Name)
                        {
                            case "lbnameCash":
                                if (string.IsNullOrEmpty(itemid))
                                {
                                    item.Text = "";
                                }
                                else
                                {
                                    objGetData.GetItemValue_ItemChinesename(itemid);
                                }
                                break;

                            case "lbsmallnameCash":
                                if (string.IsNullOrEmpty(itemid))
                                {
                                    item.Text = "";
                                }
                                else
                                {
                                    objGetData.GetItemValue_ItemChinesename(itemid);
                                }
                                break;
                        }
                    }
                    break;




                // Transfer, Notrecivable, Cheque, Prepayment and Other repeat the Cash steps with
                // their own lbname and lbsmallname labels.
                case "Transfer":
                    if (!frm.CheckExistItem((sender as TextBox).Text.Trim(), out itemid))
                    {
                        (sender as TextBox).Text = itemid;
                        (sender as TextBox).Focus();
                    }
                    else
                    {
                        (sender as TextBox).Text = itemid;
                    }
                    foreach (Control item in ifRectangleChart1.Controls)
                    {
                        switch (item.Name)
                        {
                            case "lbnameTransfer":
                                if (string.IsNullOrEmpty(itemid))
                                {
                                    item.Text = "";
                                }
                                else
                                {
                                    objGetData.GetItemValue_ItemChinesename(itemid);
                                }
                                break;

                            case "lbsmallnameTransfer":
                                if (string.IsNullOrEmpty(itemid))
                                {
                                    item.Text = "";
                                }
                                else
                                {
                                    objGetData.GetItemValue_ItemChinesename(itemid);
                                }
                                break;
                        }
                    }
                    break;




                case "Notrecivable":
                    if (!frm.CheckExistItem((sender as TextBox).Text.Trim(), out itemid))
                    {
                        (sender as TextBox).Text = itemid;
                        (sender as TextBox).Focus();
                    }
                    else
                    {
                        (sender as TextBox).Text = itemid;
                    }
                    foreach (Control item in ifRectangleChart1.Controls)
                    {
                        switch (item.Name)
                        {
                            case "lbnameNotrecivable":
                                if (string.IsNullOrEmpty(itemid))
                                {
                                    item.Text = "";
                                }
                                else
                                {
                                    objGetData.GetItemValue_ItemChinesename(itemid);
                                }
                                break;

                            case "lbsmallnameNotrecivable":
                                if (string.IsNullOrEmpty(itemid))
                                {
                                    item.Text = "";
                                }
                                else
                                {
                                    objGetData.GetItemValue_ItemChinesename(itemid);
                                }
                                break;
                        }
                    }
                    break;




                case "Cheque":
                    if (!frm.CheckExistItem((sender as TextBox).Text.Trim(), out itemid))
                    {
                        (sender as TextBox).Text = itemid;
                        (sender as TextBox).Focus();
                    }
                    else
                    {
                        (sender as TextBox).Text = itemid;
                    }
                    foreach (Control item in ifRectangleChart1.Controls)
                    {
                        switch (item.Name)
                        {
                            case "lbnameCheque":
                                if (string.IsNullOrEmpty(itemid))
                                {
                                    item.Text = "";
                                }
                                else
                                {
                                    objGetData.GetItemValue_ItemChinesename(itemid);
                                }
                                break;

                            case "lbsmallnameCheque":
                                if (string.IsNullOrEmpty(itemid))
                                {
                                    item.Text = "";
                                }
                                else
                                {
                                    objGetData.GetItemValue_ItemChinesename(itemid);
                                }
                                break;
                        }
                    }
                    break;




                case "Prepayment":
                    if (!frm.CheckExistItem((sender as TextBox).Text.Trim(), out itemid))
                    {
                        (sender as TextBox).Text = itemid;
                        (sender as TextBox).Focus();
                    }
                    else
                    {
                        (sender as TextBox).Text = itemid;
                    }
                    foreach (Control item in ifRectangleChart1.Controls)
                    {
                        switch (item.Name)
                        {
                            case "lbnamePrepayment":
                                if (string.IsNullOrEmpty(itemid))
                                {
                                    item.Text = "";
                                }
                                else
                                {
                                    objGetData.GetItemValue_ItemChinesename(itemid);
                                }
                                break;

                            case "lbsmallnamePrepayment":
                                if (string.IsNullOrEmpty(itemid))
                                {
                                    item.Text = "";
                                }
                                else
                                {
                                    objGetData.GetItemValue_ItemChinesename(itemid);
                                }
                                break;
                        }
                    }
                    break;




                case "Other":
                    if (!frm.CheckExistItem((sender as TextBox).Text.Trim(), out itemid))
                    {
                        (sender as TextBox).Text = itemid;
                        (sender as TextBox).Focus();
                    }
                    else
                    {
                        (sender as TextBox).Text = itemid;
                    }
                    foreach (Control item in ifRectangleChart1.Controls)
                    {
                        switch (item.Name)
                        {
                            case "lbnameOther":
                                if (string.IsNullOrEmpty(itemid))
                                {
                                    item.Text = "";
                                }
                                else
                                {
                                    objGetData.GetItemValue_ItemChinesename(itemid);
                                }
                                break;

                            case "lbsmallnameOther":
                                if (string.IsNullOrEmpty(itemid))
                                {
                                    item.Text = "";
                                }
                                else
                                {
                                    objGetData.GetItemValue_ItemChinesename(itemid);
                                }
                                break;
                        }
                    }
                    break;


            }
        }
        #endregion

        #region 驗證金額只能輸入數字
        /// <summary>
        /// Filters keystrokes in an amount box: digits, Enter and Backspace pass, a decimal point
        /// passes only if the box has none yet, and every other key, minus and comma included, is
        /// dropped by setting Handled.
        /// </summary>
        public void txAmount_KeyPress(object sender, KeyPressEventArgs e)
        {

            // For a point, the loop marks the key handled when the text already contains one, so
            // 12.5 blocks a second point while 125 accepts one; the early return keeps the digit
            // check below from rejecting the first point.
            if (e.KeyChar == '.')
            {
                String txt = (sender as TextBox).Text;
                for (int i = 0; i < txt.Length; i++)
                {
                    if (txt[i] == '.')
                    {
                        e.Handled = true;
                    }
                }
                return;
            }
            // Enter and Backspace are allowed alongside the ten ASCII digits; full-width digits
            // and every other character fall to the else branch and are dropped.
            if (e.KeyChar == '0' || e.KeyChar == '1' ||
                e.KeyChar == '2' || e.KeyChar == '3' ||
                e.KeyChar == '4' || e.KeyChar == '5' ||
                e.KeyChar == '6' || e.KeyChar == '7' ||
                e.KeyChar == '8' || e.KeyChar == '9' ||
                e.KeyChar == '\r' || e.KeyChar == '\b')
            {
                e.Handled = false;
                return;
            }
            else
                e.Handled = true;
        }


        #endregion


    }
}
