/*
 * Runs a three-step wizard that collects a licence mailbox (account and host), a company name, and
 * a bookkeeping start year and month. The step field selects which of three panels, stacked in the
 * same group box, is visible; Next and Previous change step and call ProcessStep to redraw.
 * ProcessStep checks the previous step's entries when moving forward and steps back if one is
 * empty. On the last step the Next button carries DialogResult.OK, so the modal dialog closes with
 * OK; Cancel closes it with Cancel. The input controls are internal so other code in this assembly
 * can read them.
 */
namespace ACCDBAccess;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;
using ACCBase;
using RHTools;
using ACCPub;
using ACCDBAccess.Properties;
using ACCDBAccess;

public class frmUserData : NonFormBase
{
    private IContainer components;

    public frmUserData()
    {
        // 此為 Windows Form 設計工具所需的方法呼叫。
        InitializeComponent();
    }

    /// <summary>
    /// Current wizard step, 1 to 3; the only state the buttons and ProcessStep share.
    /// </summary>
    private int step = 1;

    /// <summary>
    /// Fills the year list, lays out the step panels and shows step 1.
    /// </summary>
    private void frmUserData_Load(object sender, EventArgs e)
    {
        this.SetPopFormBanner(pictureBox1);
        cmbYear.Items.Clear();
        // Offers the previous, current and next year, e.g. 2023, 2024, 2025 in 2024, and
        // preselects the current one; month preselects "1 月".
        cmbYear.Items.Add((DateTime.Now.Year - 1).ToString());
        cmbYear.Items.Add(DateTime.Now.Year.ToString());
        cmbYear.Items.Add((DateTime.Now.Year + 1).ToString());
        cmbYear.SelectedIndex = 1;
        cmbMonth.SelectedIndex = 0;

        // The three panels fill the group box and overlap, so only their Visible flags decide
        // which step shows.
        stepPanel1.Parent = UserDataGroup;
        stepPanel2.Parent = UserDataGroup;
        stepPanel3.Parent = UserDataGroup;

        stepPanel1.Dock = DockStyle.Fill;
        stepPanel2.Dock = DockStyle.Fill;
        stepPanel3.Dock = DockStyle.Fill;

        ProcessStep();

    }

    /// <summary>
    /// Shows the panel, title and buttons for the current step; step 1 hides Previous, so step
    /// never goes below 1.
    /// </summary>
    private void ProcessStep()
    {
        switch (step)
        {
            case 1:
                stepPanel1.Visible = true;
                stepPanel2.Visible = false;
                stepPanel3.Visible = false;
                UserDataGroup.Text = "指定身分驗證信箱";
                txtAccount.Focus();
                btnPrevious.Visible = false;
                btnNext.Text = "下一步";
                btnNext.DialogResult = DialogResult.None;
                return;

            case 2:
                // Entering step 2 requires account and host; IsNullOrEmpty lets whitespace-only
                // text through. On failure step is set back to 1 and redrawn.
                if (string.IsNullOrEmpty(txtAccount.Text))
                {
                    IFMessage.Show("信箱帳號不可空白！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    step -= 1;
                    ProcessStep();
                }
                else if (string.IsNullOrEmpty(txtHost.Text))
                {
                    IFMessage.Show("信箱主機名稱不可空白！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    step -= 1;
                    ProcessStep();
                }
                else
                {
                    stepPanel1.Visible = false;
                    stepPanel2.Visible = true;
                    stepPanel3.Visible = false;
                    UserDataGroup.Text = "指定授權公司名稱";
                    txtCompanyName.Focus();
                    btnPrevious.Visible = true;
                    btnNext.Text = "下一步";
                    btnNext.DialogResult = DialogResult.None;
                }
                return;

            // Entering step 3 requires a company name; otherwise back to step 2.
            case 3:
                if (string.IsNullOrEmpty(txtCompanyName.Text))
                {
                    IFMessage.Show("公司名稱不可空白！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    step -= 1;
                    ProcessStep();
                }
                else
                {
                    stepPanel1.Visible = false;
                    stepPanel2.Visible = false;
                    stepPanel3.Visible = true;
                    UserDataGroup.Text = "授權會計帳務年度";
                    cmbYear.Focus();
                    btnPrevious.Visible = true;
                    btnNext.Text = "確定";
                    // The button now closes the modal dialog with OK; its click also sets step to
                    // 4, which no case handles, so the panels stay as they are.
                    btnNext.DialogResult = DialogResult.OK;
                }
                return;
        }
    }

    /// <summary>
    /// 清除任何使用中的資源。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form 設計工具產生的程式碼
    /// <summary>
    /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
    /// 修改這個方法的內容。
    /// </summary>
    private void InitializeComponent()
    {
        panel1 = new Panel();
        pictureBox1 = new PictureBox();
        UserDataGroup = new GroupBox();
        stepPanel1 = new Panel();
        chkContactMe = new CheckBox();
        label3 = new Label();
        stepNote1 = new Label();
        txtHost = new TextBox();
        label2 = new Label();
        label1 = new Label();
        txtAccount = new TextBox();
        stepPanel3 = new Panel();
        cmbMonth = new ComboBox();
        cmbYear = new ComboBox();
        label8 = new Label();
        label4 = new Label();
        label6 = new Label();
        stepPanel2 = new Panel();
        label5 = new Label();
        label7 = new Label();
        txtCompanyName = new TextBox();
        btnCancel = new Button();
        btnNext = new Button();
        btnPrevious = new Button();
        panel1.SuspendLayout();
        ((ISupportInitialize)pictureBox1).BeginInit();
        UserDataGroup.SuspendLayout();
        stepPanel1.SuspendLayout();
        stepPanel3.SuspendLayout();
        stepPanel2.SuspendLayout();
        SuspendLayout();
        // 
        // panel1
        // 
        panel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)));
        panel1.Controls.Add(pictureBox1);
        panel1.Location = new System.Drawing.Point(0, 0);
        panel1.Name = "panel1";
        panel1.Size = new System.Drawing.Size(120, 452);
        panel1.TabIndex = 1;
        // 
        // pictureBox1
        // 
        pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
        pictureBox1.Dock = DockStyle.Fill;
        pictureBox1.Image = Resources.ParameterLeft;
        pictureBox1.Location = new System.Drawing.Point(0, 0);
        pictureBox1.Name = "pictureBox1";
        pictureBox1.Size = new System.Drawing.Size(120, 452);
        pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBox1.TabIndex = 0;
        pictureBox1.TabStop = false;
        // 
        // UserDataGroup
        // 
        UserDataGroup.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
        UserDataGroup.Controls.Add(stepPanel1);
        UserDataGroup.Controls.Add(stepPanel3);
        UserDataGroup.Controls.Add(stepPanel2);
        UserDataGroup.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(136)));
        UserDataGroup.Location = new System.Drawing.Point(126, 0);
        UserDataGroup.Margin = new Padding(4, 5, 4, 5);
        UserDataGroup.Name = "UserDataGroup";
        UserDataGroup.Padding = new Padding(4, 5, 4, 5);
        UserDataGroup.Size = new System.Drawing.Size(667, 400);
        UserDataGroup.TabIndex = 2;
        UserDataGroup.TabStop = false;
        UserDataGroup.Text = "指定身分驗證信箱";
        // 
        // stepPanel1
        // 
        stepPanel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
        stepPanel1.Controls.Add(chkContactMe);
        stepPanel1.Controls.Add(label3);
        stepPanel1.Controls.Add(stepNote1);
        stepPanel1.Controls.Add(txtHost);
        stepPanel1.Controls.Add(label2);
        stepPanel1.Controls.Add(label1);
        stepPanel1.Controls.Add(txtAccount);
        stepPanel1.Location = new System.Drawing.Point(7, 30);
        stepPanel1.Name = "stepPanel1";
        stepPanel1.Size = new System.Drawing.Size(653, 345);
        stepPanel1.TabIndex = 0;
        // 
        // chkContactMe
        // 
        chkContactMe.AutoSize = true;
        chkContactMe.Location = new System.Drawing.Point(17, 301);
        chkContactMe.Name = "chkContactMe";
        chkContactMe.Size = new System.Drawing.Size(268, 24);
        chkContactMe.TabIndex = 3;
        chkContactMe.Text = "我是老師，我要申請大量授權帳號";
        chkContactMe.UseVisualStyleBackColor = true;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(586, 260);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(64, 20);
        label3.TabIndex = 5;
        label3.Text = ".edu.tw";
        // 
        // stepNote1
        // 
        stepNote1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
        stepNote1.Location = new System.Drawing.Point(14, 13);
        stepNote1.Name = "stepNote1";
        stepNote1.Size = new System.Drawing.Size(627, 201);
        stepNote1.TabIndex = 0;
        stepNote1.Text = "歡迎索取 DorneVex 會計總帳 4.0 教育授權。\r\n\r\nDorneVex 會計總帳 4.0 教育授權完全免費，但是我們需要確認您是老師、學生、或是校務人員。\r\n\r\n請輸入學校提供給您的電子郵件地址，系統就會將您的授權資訊寄到這個信箱。若有收到授權資訊信件，即表示您符合資格。";
        // 
        // txtHost
        // 
        txtHost.Location = new System.Drawing.Point(320, 258);
        txtHost.Name = "txtHost";
        txtHost.Size = new System.Drawing.Size(260, 29);
        txtHost.TabIndex = 2;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(291, 260);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(26, 20);
        label2.TabIndex = 3;
        label2.Text = "@";
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 229);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(89, 20);
        label1.TabIndex = 1;
        label1.Text = "授權信箱：";
        // 
        // txtAccount
        // 
        txtAccount.Location = new System.Drawing.Point(17, 258);
        txtAccount.Name = "txtAccount";
        txtAccount.Size = new System.Drawing.Size(268, 29);
        txtAccount.TabIndex = 1;
        // 
        // stepPanel3
        // 
        stepPanel3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left) | AnchorStyles.Right)));
        stepPanel3.Controls.Add(cmbMonth);
        stepPanel3.Controls.Add(cmbYear);
        stepPanel3.Controls.Add(label8);
        stepPanel3.Controls.Add(label4);
        stepPanel3.Controls.Add(label6);
        stepPanel3.Location = new System.Drawing.Point(65, 125);
        stepPanel3.Name = "stepPanel3";
        stepPanel3.Size = new System.Drawing.Size(583, 307);
        stepPanel3.TabIndex = 2;
        // 
        // cmbMonth
        // 
        cmbMonth.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbMonth.FormattingEnabled = true;
        cmbMonth.Items.AddRange(new object[] {
            "1 月",
            "2 月",
            "3 月",
            "4 月",
            "5 月",
            "6 月",
            "7 月",
            "8 月",
            "9 月",
            "10 月",
            "11 月",
            "12 月"});
        cmbMonth.Location = new System.Drawing.Point(152, 281);
        cmbMonth.Name = "cmbMonth";
        cmbMonth.Size = new System.Drawing.Size(207, 28);
        cmbMonth.TabIndex = 6;
        // 
        // cmbYear
        // 
        cmbYear.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbYear.FormattingEnabled = true;
        cmbYear.Location = new System.Drawing.Point(152, 240);
        cmbYear.Name = "cmbYear";
        cmbYear.Size = new System.Drawing.Size(207, 28);
        cmbYear.TabIndex = 5;
        // 
        // label8
        // 
        label8.AutoSize = true;
        label8.Location = new System.Drawing.Point(13, 284);
        label8.Name = "label8";
        label8.Size = new System.Drawing.Size(105, 20);
        label8.TabIndex = 2;
        label8.Text = "會計起始月：";
        // 
        // label4
        // 
        label4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
        label4.Location = new System.Drawing.Point(13, 13);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(556, 201);
        label4.TabIndex = 0;
        label4.Text = "第三步，您需要選擇會計開帳年度和會計起始月。\r\n\r\n每一份教育授權可讓您進行三個年度的帳務處理。例如，若您選擇 2024 年為開帳年度，並設定會計起始月為 1 月，則此授權將涵蓋 2024/01/01 至 2026/12/31 的帳務。\r\n\r\n若三年內尚未完成，可以再申請一份授權，再做三年的帳務處理。";
        // 
        // label6
        // 
        label6.AutoSize = true;
        label6.Location = new System.Drawing.Point(13, 243);
        label6.Name = "label6";
        label6.Size = new System.Drawing.Size(89, 20);
        label6.TabIndex = 1;
        label6.Text = "開帳年度：";
        // 
        // stepPanel2
        // 
        stepPanel2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left) | AnchorStyles.Right)));
        stepPanel2.Controls.Add(label5);
        stepPanel2.Controls.Add(label7);
        stepPanel2.Controls.Add(txtCompanyName);
        stepPanel2.Location = new System.Drawing.Point(40, 35);
        stepPanel2.Name = "stepPanel2";
        stepPanel2.Size = new System.Drawing.Size(579, 354);
        stepPanel2.TabIndex = 1;
        // 
        // label5
        // 
        label5.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
        label5.Location = new System.Drawing.Point(13, 13);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(551, 201);
        label5.TabIndex = 0;
        label5.Text = "第二步，我們將依照商用版授權方式，把這份授權綁定到一家公司的名稱。綁定後，名稱將無法更改，否則必須重新設定。\r\n\r\n您可以使用學校名稱、科系名稱，或發揮創意自訂名稱，例如「台雞店」、「麗髮苑」、「煎茶苑」、「童鞋會」等。\r\n\r\n若您是老師，需為學生註冊，建議聯繫範例資訊申請校園網域授權。您可以以科系或班級名稱為每個班級申請授權序號。";
        // 
        // label7
        // 
        label7.AutoSize = true;
        label7.Location = new System.Drawing.Point(13, 258);
        label7.Name = "label7";
        label7.Size = new System.Drawing.Size(89, 20);
        label7.TabIndex = 1;
        label7.Text = "公司名稱：";
        // 
        // txtCompanyName
        // 
        txtCompanyName.Location = new System.Drawing.Point(17, 286);
        txtCompanyName.Name = "txtCompanyName";
        txtCompanyName.Size = new System.Drawing.Size(548, 29);
        txtCompanyName.TabIndex = 4;
        // 
        // btnCancel
        // 
        btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        btnCancel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(136)));
        btnCancel.Location = new System.Drawing.Point(683, 413);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(110, 30);
        btnCancel.TabIndex = 4;
        btnCancel.Text = "取消";
        btnCancel.UseVisualStyleBackColor = true;
        btnCancel.Click += new EventHandler(btnCancel_Click);
        // 
        // btnNext
        // 
        btnNext.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        btnNext.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(136)));
        btnNext.Location = new System.Drawing.Point(567, 413);
        btnNext.Name = "btnNext";
        btnNext.Size = new System.Drawing.Size(110, 30);
        btnNext.TabIndex = 3;
        btnNext.Text = "下一步";
        btnNext.UseVisualStyleBackColor = true;
        btnNext.Click += new EventHandler(btnNext_Click);
        // 
        // btnPrevious
        // 
        btnPrevious.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        btnPrevious.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(136)));
        btnPrevious.Location = new System.Drawing.Point(451, 413);
        btnPrevious.Name = "btnPrevious";
        btnPrevious.Size = new System.Drawing.Size(110, 30);
        btnPrevious.TabIndex = 5;
        btnPrevious.Text = "上一步";
        btnPrevious.UseVisualStyleBackColor = true;
        btnPrevious.Click += new EventHandler(btnPrevious_Click);
        // 
        // frmUserData
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = System.Drawing.SystemColors.Control;
        ClientSize = new System.Drawing.Size(799, 450);
        Controls.Add(btnPrevious);
        Controls.Add(btnCancel);
        Controls.Add(btnNext);
        Controls.Add(UserDataGroup);
        Controls.Add(panel1);
        Name = "frmUserData";
        ShowIcon = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "授權資訊";
        Load += new EventHandler(frmUserData_Load);
        panel1.ResumeLayout(false);
        ((ISupportInitialize)pictureBox1).EndInit();
        UserDataGroup.ResumeLayout(false);
        stepPanel1.ResumeLayout(false);
        stepPanel1.PerformLayout();
        stepPanel3.ResumeLayout(false);
        stepPanel3.PerformLayout();
        stepPanel2.ResumeLayout(false);
        stepPanel2.PerformLayout();
        ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Moves forward one step, e.g. 1 to 2, and ProcessStep validates before showing the new panel.
    /// </summary>
    private void btnNext_Click(object sender, EventArgs e)
    {
        step += 1;
        ProcessStep();
    }

    private Panel panel1;
    internal ComboBox cmbMonth;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label6;
    private Panel stepPanel3;
    internal ComboBox cmbYear;
    private System.Windows.Forms.Label label5;
    private Panel stepPanel2;
    private System.Windows.Forms.Label label4;
    internal TextBox txtCompanyName;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    internal TextBox txtHost;
    internal TextBox txtAccount;
    private System.Windows.Forms.Label label1;
    private Panel stepPanel1;
    internal CheckBox chkContactMe;
    private PictureBox pictureBox1;
    private System.Windows.Forms.Label stepNote1;
    private GroupBox UserDataGroup;
    private Button btnCancel;
    private Button btnNext;
    private Button btnPrevious;

    /// <summary>
    /// Moves back one step without validation; the button is visible only on steps 2 and 3.
    /// </summary>
    private void btnPrevious_Click(object sender, EventArgs e)
    {
        step -= 1;
        ProcessStep();
    }

    /// <summary>
    /// Closing a modal form without a set DialogResult returns Cancel to the caller.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.Close();
    }
}
