/*
 * Shows a modal dialog in which the user picks one of up to seven types. Each type is a cell with
 * a caption label and two overlapping images, one for checked and one for unchecked. The caller
 * fills typedictionary with captions and typedescription with texts keyed 1 to 7, then calls
 * createtypeTablepanel. That method moves the designer-built cells out of a hidden holding panel
 * into a new grid, captions them and applies the starting selection. The field typeselect is the
 * shared state: createtypeTablepanel and the image click handler write it, directionchange turns
 * it into image visibility and description text, and Typecheck reads it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ACCVOU.Voucherelf
{
    /// <summary>
    /// 類型選擇畫面
    /// </summary>
    public class frmItemType : Form
    {
        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Strip docked to the form's bottom edge that holds the confirm and cancel buttons.
        /// </summary>
        private Panel Buttonpanel;
        /// <summary>
        /// Lower area of the form; it holds the rounded frame with the type grid and description,
        /// and the hidden holding panel panel9.
        /// </summary>
        private Panel panelselecttype;
        /// <summary>
        /// Free-form string kept for the caller; nothing else in this form reads or writes it.
        /// </summary>
        public string Situation
        {
            get
            {
                return this._situation;
            }
            set
            {
                this._situation = value;
            }
        }

        /// <summary>
        /// Read-only view of typeselect. It is 1 to 7 for the chosen cell, or -1 if the user
        /// clicked the shown check image to clear it. If the user clicked no image, it is whatever
        /// selectvalue createtypeTablepanel was given.
        /// </summary>
        public int Typecheck
        {
            get
            {
                return this.typeselect;
            }
        }

        /// <summary>
        /// 建構子
        /// </summary>
        public frmItemType()
        {
            // Builds every control, but the grid stays empty until createtypeTablepanel runs; all
            // seven cells start inside panel9, which is not visible.
            this.InitializeComponent();
        }

        /// <summary>
        /// 建立類型選擇panel
        /// </summary>
        /// <param name="count">可選擇的類型數量</param>
        /// <param name="selectvalue">預設選擇的類型(0為無選擇)</param>
        internal void createtypeTablepanel(int count, int selectvalue)
        {
            // Position in the dictionary enumeration; the n-th entry goes to lbtype(n+1).
            int num = 0;
            // A new grid is made on each call. The switch gives it a shape and cells only for
            // counts 2 to 6; any other count leaves it empty.
            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();
            switch (count)
            {
                // Two to four types use one row of equal percent columns (50, 33.33 or 25). Each
                // cell's check and uncheck images get the same position, so they overlap and only
                // their visibility decides which one shows.
                case 2:
                    tableLayoutPanel.RowCount = 1;
                    tableLayoutPanel.ColumnCount = 2;
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
                    tableLayoutPanel.Controls.Add(this.typepanel1, 0, 0);
                    this.typepanel1.Location = new Point(0, 0);
                    this.lbtype1.Location = new Point(155, 50);
                    this.check1.Location = new Point(100, 25);
                    this.uncheck1.Location = new Point(100, 25);
                    tableLayoutPanel.Controls.Add(this.typepanel2, 1, 0);
                    this.typepanel2.Location = new Point(0, 0);
                    this.lbtype2.Location = new Point(155, 50);
                    this.check2.Location = new Point(100, 25);
                    this.uncheck2.Location = new Point(100, 25);
                    break;
                case 3:
                    tableLayoutPanel.RowCount = 1;
                    tableLayoutPanel.ColumnCount = 3;
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33f));
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33f));
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33f));
                    tableLayoutPanel.Controls.Add(this.typepanel1, 0, 0);
                    this.typepanel1.Location = new Point(0, 0);
                    this.lbtype1.Location = new Point(155, 50);
                    this.check1.Location = new Point(100, 25);
                    this.uncheck1.Location = new Point(100, 25);
                    tableLayoutPanel.Controls.Add(this.typepanel2, 1, 0);
                    this.typepanel2.Location = new Point(0, 0);
                    this.lbtype2.Location = new Point(155, 50);
                    this.check2.Location = new Point(100, 25);
                    this.uncheck2.Location = new Point(100, 25);
                    tableLayoutPanel.Controls.Add(this.typepanel3, 2, 0);
                    this.typepanel3.Location = new Point(0, 0);
                    this.lbtype3.Location = new Point(155, 50);
                    this.check3.Location = new Point(100, 25);
                    this.uncheck3.Location = new Point(100, 25);
                    break;
                case 4:
                    tableLayoutPanel.RowCount = 1;
                    tableLayoutPanel.ColumnCount = 4;
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
                    tableLayoutPanel.Controls.Add(this.typepanel1, 0, 0);
                    this.typepanel1.Location = new Point(0, 0);
                    this.lbtype1.Location = new Point(155, 50);
                    this.check1.Location = new Point(100, 25);
                    this.uncheck1.Location = new Point(100, 25);
                    tableLayoutPanel.Controls.Add(this.typepanel2, 1, 0);
                    this.typepanel2.Location = new Point(0, 0);
                    this.lbtype2.Location = new Point(155, 50);
                    this.check2.Location = new Point(100, 25);
                    this.uncheck2.Location = new Point(100, 25);
                    tableLayoutPanel.Controls.Add(this.typepanel3, 2, 0);
                    this.typepanel3.Location = new Point(0, 0);
                    this.lbtype3.Location = new Point(155, 50);
                    this.check3.Location = new Point(100, 25);
                    this.uncheck3.Location = new Point(100, 25);
                    tableLayoutPanel.Controls.Add(this.typepanel4, 3, 0);
                    this.typepanel4.Location = new Point(0, 0);
                    this.lbtype4.Location = new Point(155, 50);
                    this.check4.Location = new Point(100, 25);
                    this.uncheck4.Location = new Point(100, 25);
                    break;
                // Five types: heading labels are created and put at the top-left of typepanel1 and
                // typepanel2. typepanel1 sits alone in the first row, and typepanel2 through
                // typepanel5 follow in the second row. Labels and images are shifted slightly left
                // of the one-row positions.
                case 5:
                    {
                        Label label = new Label();
                        label.AutoSize = true;
                        label.Name = "lbtitle1";
                        label.Text = "營業收入：";
                        label.Location = new Point(0, 0);
                        label.BackColor = Color.Transparent;
                        label.Font = new Font("微軟正黑體", 14f, FontStyle.Bold, GraphicsUnit.Point, 136);
                        label.ForeColor = SystemColors.ControlText;
                        this.typepanel1.Controls.Add(label);
                        Label label2 = new Label();
                        label2.AutoSize = true;
                        label2.Name = "lbtitle2";
                        label2.Text = "營業外收益：";
                        label2.Location = new Point(0, 0);
                        label2.BackColor = Color.Transparent;
                        label2.Font = new Font("微軟正黑體", 14f, FontStyle.Bold, GraphicsUnit.Point, 136);
                        label2.ForeColor = SystemColors.ControlText;
                        this.typepanel2.Controls.Add(label2);
                        // Two equal-height rows and three equal-width columns.
                        tableLayoutPanel.RowCount = 2;
                        tableLayoutPanel.ColumnCount = 3;
                        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
                        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
                        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33f));
                        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33f));
                        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33f));
                        tableLayoutPanel.Controls.Add(this.typepanel1, 0, 0);
                        this.typepanel1.Location = new Point(0, 0);
                        this.lbtype1.Location = new Point(135, 50);
                        this.check1.Location = new Point(100, 24);
                        this.uncheck1.Location = new Point(100, 24);
                        tableLayoutPanel.Controls.Add(this.typepanel2, 0, 1);
                        this.typepanel2.Location = new Point(0, 0);
                        this.lbtype2.Location = new Point(135, 50);
                        this.check2.Location = new Point(100, 24);
                        this.uncheck2.Location = new Point(100, 24);
                        tableLayoutPanel.Controls.Add(this.typepanel3, 1, 1);
                        this.typepanel3.Location = new Point(0, 0);
                        this.lbtype3.Location = new Point(135, 50);
                        this.check3.Location = new Point(100, 24);
                        this.uncheck3.Location = new Point(100, 24);
                        tableLayoutPanel.Controls.Add(this.typepanel4, 2, 1);
                        this.typepanel4.Location = new Point(0, 0);
                        this.lbtype4.Location = new Point(135, 50);
                        this.check4.Location = new Point(100, 24);
                        this.uncheck4.Location = new Point(100, 24);
                        tableLayoutPanel.Controls.Add(this.typepanel5, 3, 1);
                        this.typepanel5.Location = new Point(0, 0);
                        this.lbtype5.Location = new Point(135, 50);
                        this.check5.Location = new Point(100, 24);
                        this.uncheck5.Location = new Point(100, 24);
                        break;
                    }
                // Six types: typepanel1 to typepanel4 go in the first row and typepanel5 and
                // typepanel6 in the second. The images sit at the cell's top-left, with the label
                // to their right at (55, 23).
                case 6:
                    tableLayoutPanel.RowCount = 2;
                    tableLayoutPanel.ColumnCount = 3;
                    tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
                    tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33f));
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33f));
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33f));
                    tableLayoutPanel.Controls.Add(this.typepanel1, 0, 0);
                    this.typepanel1.Location = new Point(0, 0);
                    this.lbtype1.Location = new Point(55, 23);
                    this.check1.Location = new Point(0, 0);
                    this.uncheck1.Location = new Point(0, 0);
                    tableLayoutPanel.Controls.Add(this.typepanel2, 1, 0);
                    this.typepanel2.Location = new Point(0, 0);
                    this.lbtype2.Location = new Point(55, 23);
                    this.check2.Location = new Point(0, 0);
                    this.uncheck2.Location = new Point(0, 0);
                    tableLayoutPanel.Controls.Add(this.typepanel3, 2, 0);
                    this.typepanel3.Location = new Point(0, 0);
                    this.lbtype3.Location = new Point(55, 23);
                    this.check3.Location = new Point(0, 0);
                    this.uncheck3.Location = new Point(0, 0);
                    tableLayoutPanel.Controls.Add(this.typepanel4, 3, 0);
                    this.typepanel4.Location = new Point(0, 0);
                    this.lbtype4.Location = new Point(55, 23);
                    this.check4.Location = new Point(0, 0);
                    this.uncheck4.Location = new Point(0, 0);
                    tableLayoutPanel.Controls.Add(this.typepanel5, 0, 1);
                    this.typepanel5.Location = new Point(0, 0);
                    this.lbtype5.Location = new Point(55, 23);
                    this.check5.Location = new Point(0, 0);
                    this.uncheck5.Location = new Point(0, 0);
                    tableLayoutPanel.Controls.Add(this.typepanel6, 1, 1);
                    this.typepanel6.Location = new Point(0, 0);
                    this.lbtype6.Location = new Point(55, 23);
                    this.check6.Location = new Point(0, 0);
                    this.uncheck6.Location = new Point(0, 0);
                    break;
            }
            // The grid sizes itself to its cells, and its transparent back lets the frame behind
            // show through.
            tableLayoutPanel.AutoSize = true;
            tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel.BackColor = Color.Transparent;
            // Captions come from typedictionary in enumeration order, not sorted by key: the first
            // entry goes to lbtype1, the second to lbtype2, and so on. Entries past the seventh
            // match no branch and are skipped. Labels of cells not placed in the grid still get
            // text but stay hidden in panel9.
            using (Dictionary<int, string>.Enumerator enumerator = this.typedictionary.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<int, string> current = enumerator.Current;
                    if (num == 0)
                    {
                        this.lbtype1.Text = current.Value.ToString();
                    }
                    else if (num == 1)
                    {
                        this.lbtype2.Text = current.Value.ToString();
                    }
                    else if (num == 2)
                    {
                        this.lbtype3.Text = current.Value.ToString();
                    }
                    else if (num == 3)
                    {
                        this.lbtype4.Text = current.Value.ToString();
                    }
                    else if (num == 4)
                    {
                        this.lbtype5.Text = current.Value.ToString();
                    }
                    else if (num == 5)
                    {
                        this.lbtype6.Text = current.Value.ToString();
                    }
                    else if (num == 6)
                    {
                        this.lbtype7.Text = current.Value.ToString();
                    }
                    num++;
                }
            }
            // Adding the grid to typepanel puts it on screen. A control has only one parent, so
            // each typepanelN added to the grid above has left panel9, while the unused ones stay
            // hidden there.
            this.typepanel.Controls.Add(tableLayoutPanel);

            // Raises typepanel and the grid above their siblings in z-order, so they paint over
            // the other controls in the frame.
            this.typepanel.BringToFront();
            tableLayoutPanel.BringToFront();

            // Dock Fill makes the grid take up all of typepanel's area.
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Dock = DockStyle.Fill;

            // Stores the starting selection before directionchange reads it. A value of 0, or any
            // value outside 1 to 7, leaves the images and description as the designer set them,
            // with both images of each cell visible and one covering the other.
            this.typeselect = selectvalue;
            this.directionchange();
        }

        /// <summary>
        /// 相關變數物件狀態改變
        /// </summary>
        private void directionchange()
        {
            // Turns typeselect into on-screen state. For 1 to 7 it shows that cell's check image
            // and the uncheck image of every other cell, and puts typedescription[typeselect] into
            // lbdescription. The indexer throws KeyNotFoundException when that key was never
            // added, so typedescription needs an entry for every cell that can be selected. Any
            // other value, such as 0 or -1, changes nothing.
            switch (this.typeselect)
            {
                case 1:
                    this.check1.Visible = true;
                    this.uncheck1.Visible = false;
                    this.check2.Visible = false;
                    this.uncheck2.Visible = true;
                    this.check3.Visible = false;
                    this.uncheck3.Visible = true;
                    this.check4.Visible = false;
                    this.uncheck4.Visible = true;
                    this.check5.Visible = false;
                    this.uncheck5.Visible = true;
                    this.check6.Visible = false;
                    this.uncheck6.Visible = true;
                    this.check7.Visible = false;
                    this.uncheck7.Visible = true;
                    // Example: typeselect 1 shows check1 and hides uncheck1, shows uncheck2 to
                    // uncheck7, and sets the description to typedescription[1].
                    this.lbdescription.Text = this.typedescription[1];
                    break;
                case 2:
                    this.check1.Visible = false;
                    this.uncheck1.Visible = true;
                    this.check2.Visible = true;
                    this.uncheck2.Visible = false;
                    this.check3.Visible = false;
                    this.uncheck3.Visible = true;
                    this.check4.Visible = false;
                    this.uncheck4.Visible = true;
                    this.check5.Visible = false;
                    this.uncheck5.Visible = true;
                    this.check6.Visible = false;
                    this.uncheck6.Visible = true;
                    this.check7.Visible = false;
                    this.uncheck7.Visible = true;
                    this.lbdescription.Text = this.typedescription[2];
                    break;
                case 3:
                    this.check1.Visible = false;
                    this.uncheck1.Visible = true;
                    this.check2.Visible = false;
                    this.uncheck2.Visible = true;
                    this.check3.Visible = true;
                    this.uncheck3.Visible = false;
                    this.check4.Visible = false;
                    this.uncheck4.Visible = true;
                    this.check5.Visible = false;
                    this.uncheck5.Visible = true;
                    this.check6.Visible = false;
                    this.uncheck6.Visible = true;
                    this.check7.Visible = false;
                    this.uncheck7.Visible = true;
                    this.lbdescription.Text = this.typedescription[3];
                    break;
                case 4:
                    this.check1.Visible = false;
                    this.uncheck1.Visible = true;
                    this.check2.Visible = false;
                    this.uncheck2.Visible = true;
                    this.check3.Visible = false;
                    this.uncheck3.Visible = true;
                    this.check4.Visible = true;
                    this.uncheck4.Visible = false;
                    this.check5.Visible = false;
                    this.uncheck5.Visible = true;
                    this.check6.Visible = false;
                    this.uncheck6.Visible = true;
                    this.check7.Visible = false;
                    this.uncheck7.Visible = true;
                    this.lbdescription.Text = this.typedescription[4];
                    break;
                case 5:
                    this.check1.Visible = false;
                    this.uncheck1.Visible = true;
                    this.check2.Visible = false;
                    this.uncheck2.Visible = true;
                    this.check3.Visible = false;
                    this.uncheck3.Visible = true;
                    this.check4.Visible = false;
                    this.uncheck4.Visible = true;
                    this.check5.Visible = true;
                    this.uncheck5.Visible = false;
                    this.check6.Visible = false;
                    this.uncheck6.Visible = true;
                    this.check7.Visible = false;
                    this.uncheck7.Visible = true;
                    this.lbdescription.Text = this.typedescription[5];
                    break;
                case 6:
                    this.check1.Visible = false;
                    this.uncheck1.Visible = true;
                    this.check2.Visible = false;
                    this.uncheck2.Visible = true;
                    this.check3.Visible = false;
                    this.uncheck3.Visible = true;
                    this.check4.Visible = false;
                    this.uncheck4.Visible = true;
                    this.check5.Visible = false;
                    this.uncheck5.Visible = true;
                    this.check6.Visible = true;
                    this.uncheck6.Visible = false;
                    this.check7.Visible = false;
                    this.uncheck7.Visible = true;
                    this.lbdescription.Text = this.typedescription[6];
                    break;
                case 7:
                    this.check1.Visible = false;
                    this.uncheck1.Visible = true;
                    this.check2.Visible = false;
                    this.uncheck2.Visible = true;
                    this.check3.Visible = false;
                    this.uncheck3.Visible = true;
                    this.check4.Visible = false;
                    this.uncheck4.Visible = true;
                    this.check5.Visible = false;
                    this.uncheck5.Visible = true;
                    this.check6.Visible = false;
                    this.uncheck6.Visible = true;
                    this.check7.Visible = true;
                    this.uncheck7.Visible = false;
                    this.lbdescription.Text = typedescription[7];
                    break;
            }
        }

        /// <summary>
        /// 取消、下一步按鈕事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            string name;
            // One handler serves both buttons and tells them apart by control Name. btnNext sets
            // DialogResult.OK and btnCancel sets Cancel; for a form shown with ShowDialog, setting
            // DialogResult closes it. A sender with any other name returns without effect.
            if (!((name = ((Button)sender).Name) == "btnNext"))
            {
                if (!(name == "btnCancel"))
                {
                    return;
                }
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
        }

        /// <summary>
        /// 選擇畫面按鈕事件
        /// </summary>
        private void type1_Click(object sender, EventArgs e)
        {
            // All fourteen images are wired here and told apart by Name. Clicking a visible
            // uncheck image selects that cell, so uncheckN sets typeselect to N. directionchange
            // then moves the check mark there and clears any other cell.
            switch (((PictureBox)sender).Name)
            {
                case "check1":
                case "check2":
                case "check3":
                case "check4":
                case "check5":
                case "check6":
                case "check7":
                    // Clicking the shown check image clears the selection to -1, which is then
                    // what Typecheck reports, and shows that cell's uncheck image again.
                    this.typeselect = -1;
                    PictureBox checkedBox = (PictureBox)sender;
                    checkedBox.Visible = false;
                    // The matching image is found by Name in the same cell panel, for example
                    // check3 finds uncheck3. This relies on the designer names keeping the
                    // check/uncheck naming pair.
                    checkedBox.Parent.Controls["un" + checkedBox.Name].Visible = true;
                    break;
                case "uncheck1":
                    this.typeselect = 1;
                    break;
                case "uncheck2":
                    this.typeselect = 2;
                    break;
                case "uncheck3":
                    this.typeselect = 3;
                    break;
                case "uncheck4":
                    this.typeselect = 4;
                    break;
                case "uncheck5":
                    this.typeselect = 5;
                    break;
                case "uncheck6":
                    this.typeselect = 6;
                    break;
                case "uncheck7":
                    this.typeselect = 7;
                    break;
            }
            // After a check click typeselect is -1, so this call changes nothing and the
            // visibility set just above stands. After an uncheck click it applies the new
            // selection.
            this.directionchange();
        }

        /// <summary>
        /// 類型選擇索引(選擇的類型)
        /// </summary>
        private int typeselect;

        /// <summary>
        /// 類型選擇字典
        /// </summary>
        public Dictionary<int, string> typedictionary = new Dictionary<int, string>();

        /// <summary>
        /// 類型選擇描述字典
        /// </summary>
        public Dictionary<int, string> typedescription = new Dictionary<int, string>();

        /// <summary>
        /// Backing field of Situation.
        /// </summary>
        private string _situation;

        /// <summary>
        /// Releases the designer container when disposing, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed control tree. The top banner holds the step note and a picture. The
        /// lower frame holds typepanel (the grid host), the description label and the Notice label.
        /// The hidden panel9 holds seven ready-made cells, and the bottom strip holds the buttons.
        /// Every cell image and both buttons are wired to the shared click handlers here, and the
        /// images are loaded from the form's resource file.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmItemType));
            this.panelselecttype = new Panel();
            this.ifRectangleChart1 = new com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart();
            this.panel2 = new Panel();
            this.lbdescription = new Label();
            this.typepanel = new Panel();
            this.Notice = new Label();
            this.panel9 = new Panel();
            this.typepanel1 = new Panel();
            this.lbtype1 = new Label();
            this.check1 = new PictureBox();
            this.uncheck1 = new PictureBox();
            this.typepanel2 = new Panel();
            this.lbtype2 = new Label();
            this.uncheck2 = new PictureBox();
            this.check2 = new PictureBox();
            this.typepanel3 = new Panel();
            this.lbtype3 = new Label();
            this.uncheck3 = new PictureBox();
            this.check3 = new PictureBox();
            this.typepanel4 = new Panel();
            this.lbtype4 = new Label();
            this.uncheck4 = new PictureBox();
            this.check4 = new PictureBox();
            this.typepanel5 = new Panel();
            this.lbtype5 = new Label();
            this.uncheck5 = new PictureBox();
            this.check5 = new PictureBox();
            this.typepanel6 = new Panel();
            this.lbtype6 = new Label();
            this.uncheck6 = new PictureBox();
            this.check6 = new PictureBox();
            this.typepanel7 = new Panel();
            this.lbtype7 = new Label();
            this.uncheck7 = new PictureBox();
            this.check7 = new PictureBox();
            this.Buttonpanel = new Panel();
            this.btnCancel = new Button();
            this.btnNext = new Button();
            this.rctBalanceCorrespond = new com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart();
            this.StepNote = new Label();
            this.pictureBox1 = new PictureBox();
            this.panel1 = new Panel();
            this.panelselecttype.SuspendLayout();
            this.ifRectangleChart1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.typepanel1.SuspendLayout();
            ((ISupportInitialize)this.check1).BeginInit();
            ((ISupportInitialize)this.uncheck1).BeginInit();
            this.typepanel2.SuspendLayout();
            ((ISupportInitialize)this.uncheck2).BeginInit();
            ((ISupportInitialize)this.check2).BeginInit();
            this.typepanel3.SuspendLayout();
            ((ISupportInitialize)this.uncheck3).BeginInit();
            ((ISupportInitialize)this.check3).BeginInit();
            this.typepanel4.SuspendLayout();
            ((ISupportInitialize)this.uncheck4).BeginInit();
            ((ISupportInitialize)this.check4).BeginInit();
            this.typepanel5.SuspendLayout();
            ((ISupportInitialize)this.uncheck5).BeginInit();
            ((ISupportInitialize)this.check5).BeginInit();
            this.typepanel6.SuspendLayout();
            ((ISupportInitialize)this.uncheck6).BeginInit();
            ((ISupportInitialize)this.check6).BeginInit();
            this.typepanel7.SuspendLayout();
            ((ISupportInitialize)this.uncheck7).BeginInit();
            ((ISupportInitialize)this.check7).BeginInit();
            this.Buttonpanel.SuspendLayout();
            this.rctBalanceCorrespond.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelselecttype
            // 
            this.panelselecttype.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelselecttype.BackColor = Color.FromArgb(123, 180, 217);
            this.panelselecttype.BackgroundImage = (Image)resources.GetObject("panelselecttype.BackgroundImage");
            this.panelselecttype.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelselecttype.Controls.Add(this.ifRectangleChart1);
            this.panelselecttype.Controls.Add(this.panel9);
            this.panelselecttype.Location = new Point(0, 153);
            this.panelselecttype.Margin = new Padding(0);
            this.panelselecttype.Name = "panelselecttype";
            this.panelselecttype.Size = new Size(1091, 366);
            this.panelselecttype.TabIndex = 12;
            // 
            // ifRectangleChart1
            // 
            this.ifRectangleChart1.BackColor = Color.Transparent;
            this.ifRectangleChart1.ChartColor = Color.White;
            this.ifRectangleChart1.ChartForeColor = Color.Black;
            this.ifRectangleChart1.ChartText = "";
            this.ifRectangleChart1.ChartTextAlign = ContentAlignment.MiddleCenter;
            this.ifRectangleChart1.ChartTextFont = new Font("微軟正黑體", 12f, FontStyle.Bold, GraphicsUnit.Point, 136);
            this.ifRectangleChart1.Controls.Add(this.panel2);
            this.ifRectangleChart1.Controls.Add(this.typepanel);
            this.ifRectangleChart1.Controls.Add(this.Notice);
            this.ifRectangleChart1.Cursor = Cursors.Arrow;
            this.ifRectangleChart1.Location = new Point(20, 20);
            this.ifRectangleChart1.Name = "ifRectangleChart1";
            this.ifRectangleChart1.RectRadius = 6;
            this.ifRectangleChart1.ShadowColor = Color.DimGray;
            this.ifRectangleChart1.ShadowShift = 0;
            this.ifRectangleChart1.Size = new Size(1050, 336);
            this.ifRectangleChart1.TabIndex = 67;
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.BackColor = Color.Transparent;
            this.panel2.Controls.Add(this.lbdescription);
            this.panel2.Location = new Point(17, 168);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1012, 93);
            this.panel2.TabIndex = 30;
            // 
            // lbdescription
            // 
            this.lbdescription.AutoSize = true;
            this.lbdescription.BackColor = Color.Transparent;
            this.lbdescription.Dock = DockStyle.Fill;
            this.lbdescription.Font = new Font("微軟正黑體", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 136);
            this.lbdescription.ForeColor = SystemColors.ControlText;
            this.lbdescription.Location = new Point(0, 0);
            this.lbdescription.MaximumSize = new Size(1012, 0);
            this.lbdescription.Name = "lbdescription";
            this.lbdescription.Size = new Size(53, 24);
            this.lbdescription.TabIndex = 29;
            this.lbdescription.Text = "說明:";
            this.lbdescription.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // typepanel
            // 
            this.typepanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.typepanel.BackColor = Color.Transparent;
            this.typepanel.ForeColor = Color.White;
            this.typepanel.Location = new Point(17, 29);
            this.typepanel.Name = "typepanel";
            this.typepanel.Size = new Size(1012, 138);
            this.typepanel.TabIndex = 28;
            // 
            // Notice
            // 
            this.Notice.AutoSize = true;
            this.Notice.BackColor = Color.White;
            this.Notice.Font = new Font("微軟正黑體", 12f, FontStyle.Bold, GraphicsUnit.Point, 136);
            this.Notice.ForeColor = Color.FromArgb(13, 157, 218);
            this.Notice.Location = new Point(155, 280);
            this.Notice.Name = "Notice";
            this.Notice.Size = new Size(42, 21);
            this.Notice.TabIndex = 22;
            this.Notice.Text = "說明";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.typepanel1);
            this.panel9.Controls.Add(this.typepanel2);
            this.panel9.Controls.Add(this.typepanel3);
            this.panel9.Controls.Add(this.typepanel4);
            this.panel9.Controls.Add(this.typepanel5);
            this.panel9.Controls.Add(this.typepanel6);
            this.panel9.Controls.Add(this.typepanel7);
            this.panel9.Location = new Point(861, 243);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(200, 100);
            this.panel9.TabIndex = 68;
            this.panel9.Visible = false;
            // 
            // typepanel1
            // 
            this.typepanel1.Controls.Add(this.lbtype1);
            this.typepanel1.Controls.Add(this.check1);
            this.typepanel1.Controls.Add(this.uncheck1);
            this.typepanel1.Dock = DockStyle.Fill;
            this.typepanel1.Location = new Point(0, 0);
            this.typepanel1.Name = "typepanel1";
            this.typepanel1.Size = new Size(200, 100);
            this.typepanel1.TabIndex = 27;
            // 
            // lbtype1
            // 
            this.lbtype1.AutoSize = true;
            this.lbtype1.Font = new Font("微軟正黑體", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 136);
            this.lbtype1.ForeColor = SystemColors.ControlText;
            this.lbtype1.Location = new Point(55, 50);
            this.lbtype1.Name = "lbtype1";
            this.lbtype1.Size = new Size(0, 24);
            this.lbtype1.TabIndex = 29;
            // 
            // check1
            // 
            this.check1.BackColor = Color.Transparent;
            this.check1.BackgroundImageLayout = ImageLayout.Stretch;
            this.check1.Image = (Image)resources.GetObject("check1.Image");
            this.check1.Location = new Point(0, 25);
            this.check1.Name = "check1";
            this.check1.Size = new Size(60, 60);
            this.check1.TabIndex = 26;
            this.check1.TabStop = false;
            this.check1.Click += new EventHandler(this.type1_Click);
            // 
            // uncheck1
            // 
            this.uncheck1.BackColor = Color.Transparent;
            this.uncheck1.BackgroundImageLayout = ImageLayout.None;
            this.uncheck1.Image = (Image)resources.GetObject("uncheck1.Image");
            this.uncheck1.Location = new Point(0, 25);
            this.uncheck1.Name = "uncheck1";
            this.uncheck1.Size = new Size(60, 60);
            this.uncheck1.TabIndex = 25;
            this.uncheck1.TabStop = false;
            this.uncheck1.Click += new EventHandler(this.type1_Click);
            // 
            // typepanel2
            // 
            this.typepanel2.Controls.Add(this.lbtype2);
            this.typepanel2.Controls.Add(this.uncheck2);
            this.typepanel2.Controls.Add(this.check2);
            this.typepanel2.Dock = DockStyle.Fill;
            this.typepanel2.Font = new Font("微軟正黑體", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 136);
            this.typepanel2.Location = new Point(0, 0);
            this.typepanel2.Name = "typepanel2";
            this.typepanel2.Size = new Size(200, 100);
            this.typepanel2.TabIndex = 28;
            // 
            // lbtype2
            // 
            this.lbtype2.AutoSize = true;
            this.lbtype2.Font = new Font("微軟正黑體", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 136);
            this.lbtype2.ForeColor = SystemColors.ControlText;
            this.lbtype2.Location = new Point(55, 50);
            this.lbtype2.Name = "lbtype2";
            this.lbtype2.Size = new Size(0, 24);
            this.lbtype2.TabIndex = 27;
            // 
            // uncheck2
            // 
            this.uncheck2.BackgroundImageLayout = ImageLayout.None;
            this.uncheck2.Image = (Image)resources.GetObject("uncheck2.Image");
            this.uncheck2.Location = new Point(0, 25);
            this.uncheck2.Name = "uncheck2";
            this.uncheck2.Size = new Size(60, 60);
            this.uncheck2.TabIndex = 23;
            this.uncheck2.TabStop = false;
            this.uncheck2.Click += new EventHandler(this.type1_Click);
            // 
            // check2
            // 
            this.check2.BackColor = Color.Transparent;
            this.check2.Image = (Image)resources.GetObject("check2.Image");
            this.check2.Location = new Point(0, 25);
            this.check2.Name = "check2";
            this.check2.Size = new Size(60, 60);
            this.check2.TabIndex = 24;
            this.check2.TabStop = false;
            this.check2.Click += new EventHandler(this.type1_Click);
            // 
            // typepanel3
            // 
            this.typepanel3.Controls.Add(this.lbtype3);
            this.typepanel3.Controls.Add(this.uncheck3);
            this.typepanel3.Controls.Add(this.check3);
            this.typepanel3.Dock = DockStyle.Fill;
            this.typepanel3.Location = new Point(0, 0);
            this.typepanel3.Name = "typepanel3";
            this.typepanel3.Size = new Size(200, 100);
            this.typepanel3.TabIndex = 0;
            // 
            // lbtype3
            // 
            this.lbtype3.AutoSize = true;
            this.lbtype3.Font = new Font("微軟正黑體", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 136);
            this.lbtype3.ForeColor = SystemColors.ControlText;
            this.lbtype3.Location = new Point(55, 50);
            this.lbtype3.Name = "lbtype3";
            this.lbtype3.Size = new Size(0, 24);
            this.lbtype3.TabIndex = 28;
            // 
            // uncheck3
            // 
            this.uncheck3.BackColor = Color.Transparent;
            this.uncheck3.BackgroundImageLayout = ImageLayout.None;
            this.uncheck3.Image = (Image)resources.GetObject("uncheck3.Image");
            this.uncheck3.Location = new Point(0, 25);
            this.uncheck3.Name = "uncheck3";
            this.uncheck3.Size = new Size(60, 60);
            this.uncheck3.TabIndex = 26;
            this.uncheck3.TabStop = false;
            this.uncheck3.Click += new EventHandler(this.type1_Click);
            // 
            // check3
            // 
            this.check3.BackColor = Color.Transparent;
            this.check3.BackgroundImageLayout = ImageLayout.Stretch;
            this.check3.Image = (Image)resources.GetObject("check3.Image");
            this.check3.Location = new Point(0, 25);
            this.check3.Name = "check3";
            this.check3.Size = new Size(60, 60);
            this.check3.TabIndex = 25;
            this.check3.TabStop = false;
            this.check3.Click += new EventHandler(this.type1_Click);
            // 
            // typepanel4
            // 
            this.typepanel4.Controls.Add(this.lbtype4);
            this.typepanel4.Controls.Add(this.uncheck4);
            this.typepanel4.Controls.Add(this.check4);
            this.typepanel4.Dock = DockStyle.Fill;
            this.typepanel4.Location = new Point(0, 0);
            this.typepanel4.Name = "typepanel4";
            this.typepanel4.Size = new Size(200, 100);
            this.typepanel4.TabIndex = 0;
            // 
            // lbtype4
            // 
            this.lbtype4.AutoSize = true;
            this.lbtype4.Font = new Font("微軟正黑體", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 136);
            this.lbtype4.ForeColor = SystemColors.ControlText;
            this.lbtype4.Location = new Point(55, 25);
            this.lbtype4.Name = "lbtype4";
            this.lbtype4.Size = new Size(0, 24);
            this.lbtype4.TabIndex = 29;
            // 
            // uncheck4
            // 
            this.uncheck4.BackColor = Color.Transparent;
            this.uncheck4.BackgroundImageLayout = ImageLayout.Stretch;
            this.uncheck4.Image = (Image)resources.GetObject("uncheck4.Image");
            this.uncheck4.Location = new Point(0, 0);
            this.uncheck4.Name = "uncheck4";
            this.uncheck4.Size = new Size(60, 60);
            this.uncheck4.TabIndex = 27;
            this.uncheck4.TabStop = false;
            this.uncheck4.Click += new EventHandler(this.type1_Click);
            // 
            // check4
            // 
            this.check4.BackColor = Color.Transparent;
            this.check4.BackgroundImageLayout = ImageLayout.Stretch;
            this.check4.Image = (Image)resources.GetObject("check4.Image");
            this.check4.Location = new Point(0, 0);
            this.check4.Name = "check4";
            this.check4.Size = new Size(60, 60);
            this.check4.TabIndex = 25;
            this.check4.TabStop = false;
            this.check4.Click += new EventHandler(this.type1_Click);
            // 
            // typepanel5
            // 
            this.typepanel5.Controls.Add(this.lbtype5);
            this.typepanel5.Controls.Add(this.uncheck5);
            this.typepanel5.Controls.Add(this.check5);
            this.typepanel5.Dock = DockStyle.Fill;
            this.typepanel5.Location = new Point(0, 0);
            this.typepanel5.Name = "typepanel5";
            this.typepanel5.Size = new Size(200, 100);
            this.typepanel5.TabIndex = 29;
            // 
            // lbtype5
            // 
            this.lbtype5.AutoSize = true;
            this.lbtype5.Font = new Font("微軟正黑體", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 136);
            this.lbtype5.ForeColor = SystemColors.ControlText;
            this.lbtype5.Location = new Point(55, 25);
            this.lbtype5.Name = "lbtype5";
            this.lbtype5.Size = new Size(0, 24);
            this.lbtype5.TabIndex = 29;
            // 
            // uncheck5
            // 
            this.uncheck5.BackColor = Color.Transparent;
            this.uncheck5.BackgroundImageLayout = ImageLayout.None;
            this.uncheck5.Image = (Image)resources.GetObject("uncheck5.Image");
            this.uncheck5.Location = new Point(0, 0);
            this.uncheck5.Name = "uncheck5";
            this.uncheck5.Size = new Size(60, 60);
            this.uncheck5.TabIndex = 27;
            this.uncheck5.TabStop = false;
            this.uncheck5.Click += new EventHandler(this.type1_Click);
            // 
            // check5
            // 
            this.check5.BackColor = Color.Transparent;
            this.check5.Image = (Image)resources.GetObject("check5.Image");
            this.check5.Location = new Point(0, 0);
            this.check5.Name = "check5";
            this.check5.Size = new Size(60, 60);
            this.check5.TabIndex = 25;
            this.check5.TabStop = false;
            this.check5.Click += new EventHandler(this.type1_Click);
            // 
            // typepanel6
            // 
            this.typepanel6.Controls.Add(this.lbtype6);
            this.typepanel6.Controls.Add(this.uncheck6);
            this.typepanel6.Controls.Add(this.check6);
            this.typepanel6.Dock = DockStyle.Fill;
            this.typepanel6.Location = new Point(0, 0);
            this.typepanel6.Name = "typepanel6";
            this.typepanel6.Size = new Size(200, 100);
            this.typepanel6.TabIndex = 30;
            // 
            // lbtype6
            // 
            this.lbtype6.AutoSize = true;
            this.lbtype6.Font = new Font("微軟正黑體", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 136);
            this.lbtype6.ForeColor = SystemColors.ControlText;
            this.lbtype6.Location = new Point(55, 25);
            this.lbtype6.Name = "lbtype6";
            this.lbtype6.Size = new Size(0, 24);
            this.lbtype6.TabIndex = 29;
            // 
            // uncheck6
            // 
            this.uncheck6.BackColor = Color.Transparent;
            this.uncheck6.BackgroundImageLayout = ImageLayout.Stretch;
            this.uncheck6.Image = (Image)resources.GetObject("uncheck6.Image");
            this.uncheck6.Location = new Point(0, 0);
            this.uncheck6.Name = "uncheck6";
            this.uncheck6.Size = new Size(60, 60);
            this.uncheck6.TabIndex = 27;
            this.uncheck6.TabStop = false;
            this.uncheck6.Click += new EventHandler(this.type1_Click);
            // 
            // check6
            // 
            this.check6.BackColor = Color.Transparent;
            this.check6.BackgroundImageLayout = ImageLayout.Stretch;
            this.check6.Image = (Image)resources.GetObject("check6.Image");
            this.check6.Location = new Point(0, 0);
            this.check6.Name = "check6";
            this.check6.Size = new Size(60, 60);
            this.check6.TabIndex = 25;
            this.check6.TabStop = false;
            this.check6.Click += new EventHandler(this.type1_Click);
            // 
            // typepanel7
            // 
            this.typepanel7.Controls.Add(this.lbtype7);
            this.typepanel7.Controls.Add(this.uncheck7);
            this.typepanel7.Controls.Add(this.check7);
            this.typepanel7.Dock = DockStyle.Fill;
            this.typepanel7.Location = new Point(0, 0);
            this.typepanel7.Name = "typepanel7";
            this.typepanel7.Size = new Size(200, 100);
            this.typepanel7.TabIndex = 31;
            // 
            // lbtype7
            // 
            this.lbtype7.AutoSize = true;
            this.lbtype7.Font = new Font("微軟正黑體", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 136);
            this.lbtype7.ForeColor = SystemColors.ControlText;
            this.lbtype7.Location = new Point(55, 25);
            this.lbtype7.Name = "lbtype7";
            this.lbtype7.Size = new Size(0, 24);
            this.lbtype7.TabIndex = 29;
            // 
            // uncheck7
            // 
            this.uncheck7.BackColor = Color.Transparent;
            this.uncheck7.BackgroundImageLayout = ImageLayout.Stretch;
            this.uncheck7.Image = (Image)resources.GetObject("uncheck7.Image");
            this.uncheck7.Location = new Point(0, 0);
            this.uncheck7.Name = "uncheck7";
            this.uncheck7.Size = new Size(60, 60);
            this.uncheck7.TabIndex = 27;
            this.uncheck7.TabStop = false;
            this.uncheck7.Click += new EventHandler(this.type1_Click);
            // 
            // check7
            // 
            this.check7.BackColor = Color.Transparent;
            this.check7.BackgroundImageLayout = ImageLayout.Stretch;
            this.check7.Image = (Image)resources.GetObject("check7.Image");
            this.check7.Location = new Point(0, 0);
            this.check7.Name = "check7";
            this.check7.Size = new Size(60, 60);
            this.check7.TabIndex = 25;
            this.check7.TabStop = false;
            this.check7.Click += new EventHandler(this.type1_Click);
            // 
            // Buttonpanel
            // 
            this.Buttonpanel.BackColor = Color.White;
            this.Buttonpanel.BackgroundImage = (Image)resources.GetObject("Buttonpanel.BackgroundImage");
            this.Buttonpanel.BackgroundImageLayout = ImageLayout.Stretch;
            this.Buttonpanel.Controls.Add(this.btnCancel);
            this.Buttonpanel.Controls.Add(this.btnNext);
            this.Buttonpanel.Dock = DockStyle.Bottom;
            this.Buttonpanel.Location = new Point(0, 513);
            this.Buttonpanel.Margin = new Padding(0);
            this.Buttonpanel.Name = "Buttonpanel";
            this.Buttonpanel.Size = new Size(1091, 56);
            this.Buttonpanel.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微軟正黑體", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 136);
            this.btnCancel.ForeColor = Color.FromArgb(13, 157, 218);
            this.btnCancel.Location = new Point(942, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(128, 35);
            this.btnCancel.TabIndex = 47;
            this.btnCancel.Text = "取    消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNext.BackColor = Color.FromArgb(13, 157, 218);
            this.btnNext.Cursor = Cursors.Hand;
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new Font("微軟正黑體", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 136);
            this.btnNext.ForeColor = Color.White;
            this.btnNext.Location = new Point(796, 13);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(128, 35);
            this.btnNext.TabIndex = 46;
            this.btnNext.Text = "確    定";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnCancel_Click);
            // 
            // rctBalanceCorrespond
            // 
            this.rctBalanceCorrespond.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.rctBalanceCorrespond.ChartColor = Color.FromArgb(249, 252, 254);
            this.rctBalanceCorrespond.ChartForeColor = Color.White;
            this.rctBalanceCorrespond.ChartText = "";
            this.rctBalanceCorrespond.ChartTextAlign = ContentAlignment.MiddleCenter;
            this.rctBalanceCorrespond.ChartTextFont = new Font("微軟正黑體", 12f, FontStyle.Bold, GraphicsUnit.Point, 136);
            this.rctBalanceCorrespond.Controls.Add(this.StepNote);
            this.rctBalanceCorrespond.Cursor = Cursors.Default;
            this.rctBalanceCorrespond.Location = new Point(92, 15);
            this.rctBalanceCorrespond.Name = "rctBalanceCorrespond";
            this.rctBalanceCorrespond.RectRadius = 10;
            this.rctBalanceCorrespond.ShadowColor = Color.DimGray;
            this.rctBalanceCorrespond.ShadowShift = 5;
            this.rctBalanceCorrespond.Size = new Size(780, 139);
            this.rctBalanceCorrespond.TabIndex = 66;
            // 
            // StepNote
            // 
            this.StepNote.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.StepNote.AutoSize = true;
            this.StepNote.BackColor = Color.Transparent;
            this.StepNote.Font = new Font("微軟正黑體", 14.25f, FontStyle.Bold);
            this.StepNote.ForeColor = Color.FromArgb(12, 49, 89);
            this.StepNote.Location = new Point(10, 10);
            this.StepNote.Margin = new Padding(10);
            this.StepNote.MaximumSize = new Size(765, 0);
            this.StepNote.Name = "StepNote";
            this.StepNote.Padding = new Padding(10);
            this.StepNote.Size = new Size(760, 92);
            this.StepNote.TabIndex = 0;
            this.StepNote.Text = "您選擇的是【商品進貨/退出】的單據。【商品進貨/退出】的單據又可以分為【進貨】】、【購買包裝/包材】、【進貨退出三種，請依據各種類的詳細說明，選擇您適合的單據類型。";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox1.BackgroundImage = ACCVOU.Properties.Resources.dornevex_ui介面;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(878, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(124, 126);
            this.pictureBox1.TabIndex = 64;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.FromArgb(123, 180, 217);
            this.panel1.BackgroundImage = (Image)resources.GetObject("panel1.BackgroundImage");
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.Controls.Add(this.rctBalanceCorrespond);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1091, 157);
            this.panel1.TabIndex = 23;
            // 
            // frmItemType
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(123, 180, 217);
            this.ClientSize = new Size(1091, 569);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelselecttype);
            this.Controls.Add(this.Buttonpanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemType";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "智能傳票精靈";
            this.panelselecttype.ResumeLayout(false);
            this.ifRectangleChart1.ResumeLayout(false);
            this.ifRectangleChart1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.typepanel1.ResumeLayout(false);
            this.typepanel1.PerformLayout();
            ((ISupportInitialize)this.check1).EndInit();
            ((ISupportInitialize)this.uncheck1).EndInit();
            this.typepanel2.ResumeLayout(false);
            this.typepanel2.PerformLayout();
            ((ISupportInitialize)this.uncheck2).EndInit();
            ((ISupportInitialize)this.check2).EndInit();
            this.typepanel3.ResumeLayout(false);
            this.typepanel3.PerformLayout();
            ((ISupportInitialize)this.uncheck3).EndInit();
            ((ISupportInitialize)this.check3).EndInit();
            this.typepanel4.ResumeLayout(false);
            this.typepanel4.PerformLayout();
            ((ISupportInitialize)this.uncheck4).EndInit();
            ((ISupportInitialize)this.check4).EndInit();
            this.typepanel5.ResumeLayout(false);
            this.typepanel5.PerformLayout();
            ((ISupportInitialize)this.uncheck5).EndInit();
            ((ISupportInitialize)this.check5).EndInit();
            this.typepanel6.ResumeLayout(false);
            this.typepanel6.PerformLayout();
            ((ISupportInitialize)this.uncheck6).EndInit();
            ((ISupportInitialize)this.check6).EndInit();
            this.typepanel7.ResumeLayout(false);
            this.typepanel7.PerformLayout();
            ((ISupportInitialize)this.uncheck7).EndInit();
            ((ISupportInitialize)this.check7).EndInit();
            this.Buttonpanel.ResumeLayout(false);
            this.rctBalanceCorrespond.ResumeLayout(false);
            this.rctBalanceCorrespond.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Decorative image in the top banner, anchored to the top-right.
        /// </summary>
        private PictureBox pictureBox1;
        /// <summary>
        /// Both buttons share btnCancel_Click, which tells them apart by Name.
        /// </summary>
        private Button btnCancel;
        private Button btnNext;
        /// <summary>
        /// Internal, so other code in the assembly can replace the banner text set by the designer.
        /// </summary>
        internal Label StepNote;
        /// <summary>
        /// Rounded banner frame that holds StepNote.
        /// </summary>
        private com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart rctBalanceCorrespond;
        /// <summary>
        /// Rounded frame around the type grid, the description panel and Notice.
        /// </summary>
        private com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart ifRectangleChart1;
        /// <summary>
        /// Description label; directionchange overwrites its designer text whenever a cell from 1
        /// to 7 is selected.
        /// </summary>
        internal Label lbdescription;
        private Panel panel1;
        /// <summary>
        /// Holds lbdescription below the grid host.
        /// </summary>
        internal Panel panel2;
        /// <summary>
        /// Hidden holding panel that parents all seven cells until createtypeTablepanel moves the
        /// needed ones into the grid.
        /// </summary>
        private Panel panel9;
        /// <summary>
        /// Cells are docked Fill, so once placed in the grid each one fills its table cell.
        /// </summary>
        private Panel typepanel5;
        private Label lbtype5;
        private PictureBox uncheck5;
        private PictureBox check5;
        private Panel typepanel4;
        private Label lbtype4;
        private PictureBox uncheck4;
        private PictureBox check4;
        private Panel typepanel3;
        private Label lbtype3;
        private PictureBox uncheck3;
        private PictureBox check3;
        private Panel typepanel2;
        private Label lbtype2;
        /// <summary>
        /// A cell's check and uncheck images have the same size and are placed at the same point,
        /// so visibility decides which one the user sees and clicks.
        /// </summary>
        private PictureBox uncheck1;
        private PictureBox check1;
        private Panel typepanel1;
        private Label lbtype1;
        private PictureBox uncheck2;
        private PictureBox check2;
        private Panel typepanel7;
        private Label lbtype7;
        private PictureBox uncheck7;
        private PictureBox check7;
        private Panel typepanel6;
        private Label lbtype6;
        private PictureBox uncheck6;
        private PictureBox check6;
        /// <summary>
        /// Area in the frame into which createtypeTablepanel places the grid.
        /// </summary>
        internal Panel typepanel;
        /// <summary>
        /// Small caption label in the frame; internal, so other code in the assembly can change it.
        /// </summary>
        internal Label Notice;
    }
}
