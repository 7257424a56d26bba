/*
 * Main MDI window of the accounting client. It builds a left navigation bar from a per-user menu
 * table and a bottom shortcut bar, and sends every request to open a screen through OpenForm.
 * OpenForm applies restart, opening-account, permission and edition checks, then shows the form
 * either modally or as a tabbed MDI child. Load runs the startup sequence and FormClosing runs the
 * exit sequence. The shared startresult flag links them: dialogs that end with OK set it to true
 * before calling Close, which skips the backup and exit prompts. Child forms can raise
 * ShowAssignBill to jump to other screens, and a background worker re-checks the registration
 * state.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using com.jalroNex.IFComponents.IFMessageBox;
using Infragistics.Win.UltraWinTabbedMdi;
using CountDownMessageBox;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win;
using UI.jalroNex.UIComponents;
using ACCDAL;
using ACCDAL.ProcessDAL;
using ACCBase;
using ACCBaseSettings;
using ACCHLP;
using ACCSYS;
using RHTools;
using DorneVex.ACC.BLL;
using static DorneVex.BusinessLogic.Security;
using DataObject = ACCDAL.ProcessDAL.DataObject;
using Appearance = Infragistics.Win.Appearance;
using IFMessageBox = com.jalroNex.IFComponents.IFMessageBox;

namespace ACCWIN
{
    public class frmMain : MDIFormBase
    {
        #region "自訂訊號"

        #region "資料庫驗證版本"
        /// <summary>
        /// Parameterless callback handed to Control.Invoke, so that code running on the
        /// version-check thread can show dialogs on the UI thread.
        /// </summary>
        private delegate void delCheckVersionCallBack();
        #endregion

        #endregion

        #region 宣告區
        /// <summary>
        /// Supplies DBVersion and SYSVersion. Load compares them for the window title, and
        /// CheckResetReport compares SYSVersion with the stored report version.
        /// </summary>
        SY180 SysManager = new SY180();
        DataObject objDataObject = new DataObject();
        AccParameter objAccParameter = new AccParameter();
        Utility objUtility = new Utility();
        /// <summary>
        /// Written by backgroundWorker1_DoWork on a worker thread and read by
        /// backgroundWorker1_RunWorkerCompleted on the UI thread. It starts as Valid so that the
        /// retry loop runs at least once.
        /// </summary>
        VerifyResultPeriod verifyResult = VerifyResultPeriod.Valid;

        /// <summary>
        /// Filled by GetAccMenu during Load. OpenForm and Load then pass it to the authority
        /// checks, so any permission check before GetAccMenu runs sees null.
        /// </summary>
        string currentUserNo;
        string frmName;
        /// <summary>
        /// When true, FormClosing skips the backup reminder and the exit confirmation. Every branch
        /// that calls Close after a dialog or tab reports success sets it first, and the failure
        /// branches reset it to false.
        /// </summary>
        bool startresult;

        #region "資料庫驗證版本"
        /// <summary>
        /// Thread for CheckVersion, started from Load only when the config file's AutoUpdate entry
        /// is "true".
        /// </summary>
        Thread thCheckVersion;
        Thread comCheckVersion;
        #endregion

        int MemoCounter;
        /// <summary>
        /// Holds the frmHLP100 dialog only while it is shown from OpenForm. It is cleared when that
        /// dialog returns, so ShowAssignBills can close it only if a jump happens while it is still
        /// open.
        /// </summary>
        frmHLP100 frmHLP100;


        #endregion

        public frmMain()
        {
            InitializeComponent();
        }

        #region 自行撰寫的程式碼區

        private bool _CallByChildForm;
        /// <summary>
        /// Read-once flag. The getter returns the stored value and then resets it to false through
        /// the setter, so a second read returns false. CheckChildFormExist depends on this: the
        /// flag covers just the next duplicate-form check.
        /// </summary>
        public override bool CallByChildForm
        {
            get
            {
                bool isCallByChild = _CallByChildForm;
                CallByChildForm = false;
                return isCallByChild;
            }
            set
            {
                _CallByChildForm = value;
            }
        }


        private void uExBar_ItemClick(object sender, ItemEventArgs e)
        {
            // Menu item keys have the form assembly.form, for example "ACCVOU.frmVOU100". The part
            // before the first dot, "ACCVOU", is passed as the assembly name for CreateForm.
            OpenForm(e.Item.Key, e.Item.Key.Split(new char[] { '.' })[0]);
        }

        /// <summary>
        /// Exit sequence, run in order: warn about children still being edited, then (unless
        /// startresult is set) the backup reminder and the exit confirmation, then save the
        /// navigation bar width. Any "No" answer sets e.Cancel and returns before the width is
        /// saved.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            string frmName = "";
            // 必須自訂表單需要存檔，如果遺漏檢查到，就會丟出訊息
            // 使用 (子視窗 is frmBase) 是為了要排除掉 跑馬燈表單檢查時會異常的問題
            // 使用 (.CurrActionMode == ???) 是為了只顯示編輯狀態的表單
            // 如果新增表單有使用繼承 ACCBase.frmBase，那麼就要使用底下兩個條件去排除顯示訊息
            foreach (Form 子視窗 in MdiChildren)
            {
                // The type test keeps forms that don't derive from frmBase (such as the marquee
                // form) out of the check. Only the Adding, Editing and AddingDetail modes count as
                // unsaved.
                if (子視窗 is frmBase)
                {
                    FormActionMode 編輯狀態 = ((frmBase)子視窗).CurrActionMode;
                    if (編輯狀態 == FormActionMode.Adding | 編輯狀態 == FormActionMode.Editing | 編輯狀態 == FormActionMode.AddingDetail)
                    {
                        // Joins the child titles with the "、" separator. For example, two editing
                        // windows titled A and B produce "A、B".
                        if (frmName != "")
                        {
                            frmName += "、";
                        }
                        frmName += 子視窗.Text;

                    }
                }
            }
            if (frmName != "")
            {
                // Button2 ("No") is the default button, so pressing Enter keeps the window open.
                // Choosing Yes only clears e.Cancel and goes on to the remaining prompts.
                if (IFMessage.Show("以下應用程式, 仍在編輯狀態中, 若未儲存直接關閉系統, 所修改或新增的資料將不被存入,是否仍要關閉?" + Environment.NewLine + Environment.NewLine + "編輯中的應用程式包括：" + Environment.NewLine + Environment.NewLine + frmName, "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question, IFMessageBoxDefaultButton.Button2) == IFMessageBoxDialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    e.Cancel = false;
                }
            }

            // startresult is true only when a dialog or tab has just asked the main window to
            // close. In that case the backup reminder and the exit question are skipped.
            if (startresult == false)
            {
                DateTime? backupdate;
                #region "備份提醒"

                // Reminder interval in days. It falls back to 3 when the SetBackUpDays parameter
                // is an empty string; a non-numeric value throws from Convert.ToInt16.
                short setbackupdays = Convert.ToInt16(objUtility.GetParValue("SetBackUpDays") != "" ? Convert.ToInt16(objUtility.GetParValue("SetBackUpDays")) : 3);

                if (!string.IsNullOrEmpty(objUtility.GetParValue("BackUpDate")))
                {
                    backupdate = Convert.ToDateTime(objUtility.GetParValue("BackUpDate"));
                }
                else
                {
                    backupdate = null;
                }

                // Convert.ToDateTime(null) returns DateTime.MinValue. When no backup date is
                // stored, the difference is therefore thousands of days and the reminder always
                // fires. For example, with a last backup 5 days ago and an interval of 3, 5 >= 3
                // also prompts.
                TimeSpan Backdays = System.DateTime.Today.Subtract(Convert.ToDateTime(backupdate));
                if (Backdays.Days >= setbackupdays)
                {
                    if (IFMessageBox.IFMessage.Show("您已經超出設定提醒天數未進行備份，是否進入備份畫面？", "備份提醒", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                    {
                        // Backup screen, opened through OpenForm so that the usual restart and
                        // permission checks apply. Afterwards the code still continues to the exit
                        // confirmation.
                        OpenForm("ACCSYS.frmSYS150", "ACCSYS");
                    }

                }
                #endregion
                #region "離開系統"
                IFMessageBoxDialogResult result = IFMessageBox.IFMessage.Show("您確定要退出系統嗎?", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question);
                // Only No and Cancel stop the close. None and Yes both fall through, and the close
                // goes ahead.
                switch (result)
                {
                    case IFMessageBoxDialogResult.None:
                        break;
                    case IFMessageBoxDialogResult.Yes:
                        break;
                    case IFMessageBoxDialogResult.No:
                        e.Cancel = true;
                        return;
                    case IFMessageBoxDialogResult.Cancel:
                        e.Cancel = true;
                        return;
                }
                #endregion
            }

            #region "收折 pnlBar Width"
            // Saved on every close that gets this far, including closes with startresult set, so
            // the width of the left panel is stored as the pnlBarWidth parameter.
            string name = "pnlBarWidth";
            int value = this.pnlBar.Width;
            this.SetSetting(name, value.ToString());
         
            #endregion
        }


        /// <summary>
        /// Startup sequence. It styles and fills the navigation bar, sets the title according to
        /// the version match, and shows the memo icon. It then opens first-run setup, or the
        /// optional post screen followed by either the accounting-standard switch or the
        /// report-version check, update thread and install-path record. Any exception is shown in a
        /// message box, and the window is maximized in every case.
        /// </summary>
        private void frmMain_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.Icon = Properties.Resources.icon4;



                // Theme appearances must be assigned before GetAccMenu adds the groups; GetAccMenu
                // also sets currentUserNo, which the authority check below needs.
                SetuExBarAttributes();
                GetAccMenu();

                // 程式與資料庫不同版時，顯示程式與資料庫不同版
                if (SysManager.DBVersion != SysManager.SYSVersion)
                {
                    this.Text = "程式與資料庫版本不符合，請至系統管理中進行更新檢查";
                    IFMessageBox.IFMessage.Show("程式與資料庫版本不符合，請至系統工具中進行更新檢查",
                        "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                }
                else
                {
                    string title = "DorneVex 會計總帳-";
                    string eduEdition = "";
                    // 教育版
                    title += "教育版";
                    title += eduEdition;
                    title += "4.0 (V" + objUtility.GetParValue("SYSVersion") + ") (" + DataObject.CompanyName + ")";
                    this.Text = title;
                }

                RemindForIM(); //檢查是否有 Memo



                // An empty accCur or VouCurrency parameter means the initial setup has not been
                // done. Only the frmQuick setup form opens, and every later step of Load is
                // skipped.
                if (objUtility.GetParValue("accCur") == "" | objUtility.GetParValue("VouCurrency") == "")   // 如果尚未進行過初始設定
                {

                    OpenForm("ACCWIN.frmQuick", "ACCWIN");
                }
                else
                {
                    // The stored accPost setting is compared case-insensitively with "true".
                    // frmHLP120 opens only if that matches and the user also holds the HLP120
                    // right.
                    if (Convert.ToString(GetSetting("accPost")).ToLower() == true.ToString().ToLower() && objUtility.CheckAuthority(currentUserNo, "HLP120"))
                    {
                        OpenForm("ACCHLP.frmHLP120", "ACCHLP");
                    }


                    // State "1" opens frmHLP150. In that case the report-version check, the update
                    // thread and the install-path record are all skipped during this start.
                    if (objUtility.GetParValue("accTurnStandardState") == "1")
                    {
                        OpenForm("ACCHLP.frmHLP150", "ACCHLP");
                    }
                    else
                    {
                        CheckResetReport();

                        //----啟動自動更新
                        string ConfigPath = System.IO.Path.Combine(DataObject.SQLConfigPath, "SQLConnection.config");
                        // The update check runs on its own thread so that the remote version query
                        // doesn't block the UI. CheckVersion marshals its dialogs back through
                        // Invoke.
                        if (RHTools.XmlControl.ReadConnectionString(ConfigPath, "AutoUpdate") == "true")
                        {
                            #region "資料庫驗證版本"
                            thCheckVersion = new Thread(new ThreadStart(CheckVersion));
                            thCheckVersion.Start();
                            #endregion
                        }
                        else
                        {
                            if (thCheckVersion != null && thCheckVersion.IsAlive == true) { thCheckVersion.Abort(); }
                        }

                        //----新增此組PC程式安裝路徑(供SQL AGENT JOB使用)
                        XmlControl cs = new XmlControl();
                        // Records the current program folder in the config file whenever it
                        // differs from the stored InstallPath, so the entry follows the
                        // installation if it moves.
                        if (RHTools.XmlControl.ReadConnectionString(ConfigPath, "InstallPath") != Application.StartupPath)
                        {
                            cs.AddXmlConnectionString(ConfigPath, "InstallPath", Application.StartupPath);
                        }

                    }
                }
            }

            catch (Exception ex)
            {
                IFMessageBox.IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }

            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Rebuilds the navigation bar from the menu table for the current user. Rows are read in
        /// order, and a new group starts whenever the first column changes, so rows of one group
        /// must be consecutive; a group code that shows up again after another group produces a
        /// second group with the same key. Each row then becomes one item in the most recent group.
        /// Any exception, such as a ProgramType shorter than six characters, is shown, and the bar
        /// stays partly built.
        /// </summary>
        private void GetAccMenu()
        {
            try
            {
                // 取得功能表
                GetMenu objMenu = new GetMenu();
                DataTable dtMenu = new DataTable();

                currentUserNo = WinAppHelper.GetCurrentUserNo;
                dtMenu = objMenu.CreateDataSet(currentUserNo, "Window");
                //----
                string newgroup;
                string oldgroup = "";
                string programtype;
                string programname;
                string prtname = "";
                string sysname = "";

                UltraExplorerBarGroup uGroup = new UltraExplorerBarGroup();

                #region "重新設定功能表"
                // Clears existing groups so that repeated calls don't duplicate the menu.
                uExBar.Groups.Clear();

                foreach (DataRow dr in dtMenu.Rows)
                {
                    newgroup = dr[0].ToString();
                    if (newgroup != oldgroup)
                    {
                        // The module and assembly names are taken only from the first row of each
                        // group. The assembly name becomes the group key, which
                        // IfCowBar1_MouseClick checks with Groups.Exists to decide whether the
                        // user may see that group.
                        prtname = dr["ModuleName"].ToString().Trim();
                        sysname = dr["AssemblyName"].ToString().Trim();

                        uGroup = new UltraExplorerBarGroup();
                        Appearance appearanceGroup = new Appearance();
                        Appearance appearanceItem = new Appearance();
                        appearanceGroup.FontData.SizeInPoints = 12;
                        appearanceGroup.FontData.Name = "微軟正黑體";
                        // Group codes map to large images 0 to 6 in imageList1. BT reuses image 2,
                        // and an unknown code leaves the header without an image.
                        switch (newgroup)
                        {
                            case "BA":
                                appearanceGroup.Image = 0;
                                break;
                            case "VO":
                                appearanceGroup.Image = 1;
                                break;
                            case "PR":
                                appearanceGroup.Image = 2;
                                break;
                            case "BI":
                                appearanceGroup.Image = 3;
                                break;
                            case "BN":
                                appearanceGroup.Image = 4;
                                break;
                            case "HL":
                                appearanceGroup.Image = 5;
                                break;
                            case "SY":
                                appearanceGroup.Image = 6;
                                break;
                            case "BT":
                                appearanceGroup.Image = 2;  // 截圖小工具
                                break;
                            default:
                                break;
                        }
                        uGroup.Text = prtname;
                        uGroup.Key = sysname;
                        uGroup.Settings.Style = GroupStyle.Outlook;
                        uGroup.Settings.AppearancesLarge.HeaderAppearance = appearanceGroup;
                        uGroup.Settings.AppearancesSmall.HeaderHotTrackAppearance = appearanceGroup;


                        uExBar.Groups.Add(uGroup);

                    }

                    programtype = dr["ProgramType"].ToString();
                    programname = dr["ProgramName"].ToString();
                    UltraExplorerBarItem uitem = new UltraExplorerBarItem();
                    Appearance appLarge = new Appearance();
                    Appearance appSmall = new Appearance();
                    // Characters 3 to 5 of ProgramType select the icon. For "frmVOU100" that is
                    // "VOU", giving large image 1 and small image 8; each small image index is 7
                    // above the matching large one.
                    switch (programtype.Substring(3, 3))
                    {
                        case "BAS":
                            appLarge.Image = 0;
                            appSmall.Image = 7;
                            break;
                        case "VOU":
                            appLarge.Image = 1;
                            appSmall.Image = 8;
                            break;
                        case "PRT":
                            appLarge.Image = 2;
                            appSmall.Image = 9;
                            break;
                        case "BIL":
                            appLarge.Image = 3;
                            appSmall.Image = 10;
                            break;
                        case "BNK":
                            appLarge.Image = 4;
                            appSmall.Image = 11;
                            break;
                        case "HLP":
                            appLarge.Image = 5;
                            appSmall.Image = 12;
                            break;
                        case "SYS":
                            appLarge.Image = 6;
                            appSmall.Image = 13;
                            break;
                        case "BTA":
                            appLarge.Image = 2;  // 截圖小工具
                            appSmall.Image = 9;
                            break;
                        default:
                            break;
                    }
                    uitem.Settings.AppearancesLarge.Appearance = appLarge;
                    uitem.Settings.AppearancesSmall.HotTrackAppearance = appSmall;
                    // The key has the form assembly.program, for example "ACCVOU" + "." +
                    // "frmVOU100". uExBar_ItemClick and OpenForm parse it back, so both parts must
                    // keep this layout.
                    uitem.Key = sysname + "." + programtype;
                    uitem.Text = programname;

                    uGroup.Items.Add(uitem);

                    oldgroup = newgroup;
                }
                #endregion
            }
            catch (Exception ex)
            {
                IFMessageBox.IFMessage.Show(ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the designer's navigation-bar appearances with colors from
        /// UISettings.ThemeColors. Each state (group, header, header hover, pane header, selected
        /// header, item, item hover, splitter) gets its own Appearance object, so changing one
        /// doesn't affect the others.
        /// </summary>
        private void SetuExBarAttributes()
        {
            Appearance appGreenGroup = new Appearance();
            appGreenGroup.BackColor = UISettings.ThemeColors.uExBarSmallItemGroupBackColor;
            appGreenGroup.BackColor2 = UISettings.ThemeColors.uExBarSmallItemGroupBackColor;
            uExBar.GroupSettings.AppearancesSmall.Appearance = appGreenGroup;

            Appearance appGreenHeader = new Appearance();
            appGreenHeader.BackColor = UISettings.ThemeColors.uExBarBigItemBackColor;
            appGreenHeader.BackColor2 = UISettings.ThemeColors.uExBarBigItemBackColor;
            appGreenHeader.BorderAlpha = Alpha.Opaque;
            appGreenHeader.BorderColor = UISettings.ThemeColors.uExBarBigItemBolderColor;
            appGreenHeader.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            appGreenHeader.FontData.Name = "微軟正黑體";
            appGreenHeader.FontData.SizeInPoints = 12;
            appGreenHeader.ForeColor = UISettings.ThemeColors.uExBarBigItemForeColor;
            uExBar.GroupSettings.AppearancesSmall.HeaderAppearance = appGreenHeader;

            Appearance appGreenHeaderHover = new Appearance();
            appGreenHeaderHover.BackColor = UISettings.ThemeColors.uExBarBigItemMouseBackColor;
            appGreenHeaderHover.BackColor2 = UISettings.ThemeColors.uExBarBigItemMouseBackColor;
            appGreenHeaderHover.ForeColor = UISettings.ThemeColors.uExBarBigItemMouseForeColor;
            appGreenHeaderHover.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            uExBar.GroupSettings.AppearancesSmall.HeaderHotTrackAppearance = appGreenHeaderHover;

            Appearance appYellowHeader = new Appearance();
            appYellowHeader.BackColor = UISettings.ThemeColors.uExBarBigItemTopBackColor;
            appYellowHeader.BackColor2 = UISettings.ThemeColors.uExBarBigItemTopBackColor;
            appYellowHeader.BorderAlpha = Alpha.Transparent;
            appYellowHeader.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            appYellowHeader.FontData.Name = "微軟正黑體";
            appYellowHeader.FontData.SizeInPoints = 12;
            appYellowHeader.ForeColor = UISettings.ThemeColors.uExBarBigItemTopForeColor;
            uExBar.GroupSettings.AppearancesSmall.NavigationPaneHeaderAppearance = appYellowHeader;

            Appearance appYellow = new Appearance();
            appYellow.BackColor = UISettings.ThemeColors.uExBarBigItemSelectedBackColor;
            appYellow.BackColor2 = UISettings.ThemeColors.uExBarBigItemSelectedBackColor2;
            appYellow.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            appYellow.FontData.Name = "微軟正黑體";
            appYellow.FontData.SizeInPoints = 12;
            appYellow.ForeColor = UISettings.ThemeColors.uExBarBigItemSelectedForeColor;
            uExBar.GroupSettings.AppearancesSmall.SelectedHeaderAppearance = appYellow;

            Appearance appGreenItem = new Appearance();
            appGreenItem.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            appGreenItem.FontData.Name = "微軟正黑體";
            appGreenItem.FontData.SizeInPoints = 12;
            appGreenItem.ForeColor = UISettings.ThemeColors.uExBarSmallItemForeColor;
            uExBar.ItemSettings.AppearancesSmall.Appearance = appGreenItem;

            Appearance appGreenItemHover = new Appearance();
            appGreenItemHover.BackColor = UISettings.ThemeColors.uExBarSmallItemMouseBackColor;
            appGreenItemHover.BackColor2 = UISettings.ThemeColors.uExBarSmallItemMouseBackColor;
            appGreenItemHover.BorderAlpha = Alpha.Transparent;
            appGreenItemHover.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            appGreenItemHover.FontData.Name = "微軟正黑體";
            appGreenItemHover.FontData.SizeInPoints = 12;
            appGreenItemHover.ForeColor = UISettings.ThemeColors.uExBarSmallItemMouseForeColor;
            uExBar.ItemSettings.AppearancesSmall.HotTrackAppearance = appGreenItemHover;

            Appearance appSplitterButton = new Appearance();
            appSplitterButton.BackColor = UISettings.ThemeColors.uExBarSplitterBackColor;
            appSplitterButton.BackColor2 = UISettings.ThemeColors.uExBarSplitterBackColor;
            appSplitterButton.BorderAlpha = Alpha.Transparent;
            appSplitterButton.ForeColor = UISettings.ThemeColors.uExBarSplitterForeColor;
            uExBar.NavigationSplitterAppearance = appSplitterButton;
        }


        /// <summary>
        /// Single entry point for opening screens, from the menu, the shortcut bar, Load and other
        /// forms. The guards run in order and each returns with a message: restart pending, opening
        /// entries not done, standard-switch state, the year-end form needing an empty workspace,
        /// the permission check, and the edition check. The form is then created and either shown
        /// modally or docked as an MDI child, depending on its name.
        /// </summary>
        public override void OpenForm(string xKey, string xName)
        {

            if (DataObject.NeedRestart == true)
            {
                IFMessage.Show("請先重新啟動 DorneVex 會計總帳系統", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                return;
            }


            // The listed voucher, bill, bank and year-end screens require an opening date for the
            // current accounting standard (parameter accCloseDate plus the standard code). The
            // non-short-circuit & and | evaluate every comparison, but the result is the same as
            // with && and ||.
            if (objUtility.GetParValue("accCloseDate" + objDataObject.AccStandard) == "" & (xKey == "ACCBIL.frmBIL100" | xKey == "ACCBIL.frmBIL110" | xKey == "ACCBIL.frmBIL120" | xKey == "ACCBIL.frmBIL130" | xKey == "ACCBIL.frmBIL140Dlg" | xKey == "ACCBIL.frmBIL150Dlg" | xKey == "ACCBNK.frmBNK100" | xKey == "ACCBNK.frmBNK110" | xKey == "ACCBNK.frmBNK120Dlg" | xKey == "ACCBNK.frmBAS170Dlg" | xKey == "ACCHLP.frmHLP110" | xKey == "ACCVOU.frmVOU000" | xKey == "ACCVOU.frmVOU100" | xKey == "ACCVOU.frmVOU110" | xKey == "ACCVOU.frmVOU120" | xKey == "ACCVOU.frmVOU130"))
            {
                IFMessage.Show("請先至『會計科目維護作業』完成開帳作業!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return;
            }

            if (xKey == "ACCHLP.frmHLP150")
            {
                DataSet dsAccParameter = objAccParameter.CreateDataset();
                DataTable dtAccTurnLogs = new DataTable();
                StringBuilder sbRowFilter = new StringBuilder();
                sbRowFilter.Append("1=1");
                sbRowFilter.Append(" And Event LIKE'進行切換會計準則'");

                // Works on a copy of the CloseAccountLog table, keeps only the rows whose Event
                // matches the standard-switch text, and sorts them by Time. An empty result means
                // no standard switch has ever been logged.
                dtAccTurnLogs = new DataView(dsAccParameter.Tables["CloseAccountLog"].Copy()) { RowFilter = sbRowFilter.ToString(), Sort = "Time" }.ToTable();
                if (objDataObject.AccStandard == "IFRS" && objUtility.GetParValue("accTurnStandardState") == "0")
                {
                    IFMessage.Show("目前準則已經是最高準則IFRS!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    return;
                }

                // Blocks frmHLP150 when there is no opening date, CheckAccVou returns true and no
                // switch has been logged, and tells the user to pick the accounting standard again
                // in the parameter settings.
                if (objUtility.GetParValue("accCloseDate" + objDataObject.AccStandard) == "" && objAccParameter.CheckAccVou() == true && dtAccTurnLogs.Rows.Count <= 0)
                {
                    IFMessage.Show("目前系統為全新環境，請至會計參數設定，重新選擇會計準則", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    return;
                }
            }

            // The year-end form needs every other window closed. It is allowed with no children,
            // or with exactly one child of type ACCWIN.frmQuick, and refused otherwise.
            if (xKey == "ACCHLP.frmHLP110")
            {
                if (MdiChildren.Length > 1)
                {
                    IFMessage.Show("請關閉所有表單，再開始進行結轉作業", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                    return;
                }

                else
                {
                    if (MdiChildren.Length == 1)
                    {
                        if (MdiChildren[0].GetType().FullName != "ACCWIN.frmQuick")
                        {
                            IFMessage.Show("請關閉所有表單，再開始進行結轉作業", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                            return;

                        }
                    }
                }
            }
            string prgname = "";
            // Keys are expected to look like "ACCVOU.frmVOU100", where Substring(10, 6) is
            // "VOU100", the program code used for the rights check. Keys ending in "Quick" skip
            // the rights check. Any other key shorter than 16 characters throws here, outside the
            // try block below.
            if (xKey.Substring((xKey.Length - 5), 5) == "Quick")
            {
                prgname = "Quick";
            }
            else
            {
                prgname = xKey.Substring(10, 6);
            }

            if (prgname != "Quick")
            {
                // 檢查權限
                if (objUtility.CheckAuthority(currentUserNo, prgname) == false)
                {
                    IFMessage.Show("您無執行本程式的權限!", "權限檢查",
                        IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                    return;
                }
            }


            // 銷帳及銷帳查詢只適用於區域版
            if ((prgname == "VOU110" | prgname == "VOU120") & objDataObject.ProgramVersion != "C")
            {
                IFMessage.Show("本程式限於區域版執行!", "權限檢查", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                return;
            }

            try
            {
                Form newForm = CreateForm.GetObject(xKey, xName);

                if (newForm != null)
                {
                    // If a form with the same Name is already open, that form is activated and the
                    // new instance is dropped, so each screen has at most one MDI instance.
                    if (CheckChildFormExist(newForm) == true)
                    {
                        newForm = null;  // 清除 newForm 所指向的記憶體位址
                        return;
                    }

                    // Forms are routed by Name. Some run modally and may close the main window
                    // through startresult, others become MDI tabs. The default branch docks the
                    // form and hides the background panel, since at least one child now exists.
                    switch (newForm.Name) // 該表單要使用 dialog 方式來呼叫
                    {
                        case "":
                            break;
                        case "frmHLP100":
                            // The instance is kept in the field while the dialog is open, so
                            // ShowAssignBills can close it. On OK, the main window closes only if
                            // the form reports StartResult true.
                            frmHLP100 = (frmHLP100)newForm;
                            frmHLP100.ShowAssignBill += new EventHandler(ShowAssignBills);
                            if (newForm.ShowDialog() == DialogResult.OK)
                            {
                                frmHLP100 = null;
                                if (((FormBase)newForm).StartResult == true)
                                {
                                    startresult = true;
                                    this.Close();
                                }
                            }
                            else
                            {
                                frmHLP100 = null;
                                startresult = false;
                            }
                            break;
                        case "frmHLP110":
                            frmHLP110 frmhlp110 = (frmHLP110)newForm;
                            frmhlp110.ShowAssignBill += new EventHandler(ShowAssignBills);
                            newForm.ShowDialog();
                            // Re-evaluated after the modal dialog returns, because the year-end
                            // run may have changed which children exist.
                            pnlMain.Visible = (MdiChildren.Length == 0);
                            break;
                        case "frmHLP150":
                            frmHLP150 frmhlp150 = (frmHLP150)newForm;
                            frmhlp150.ShowAssignBill += new EventHandler(ShowAssignBills);
                            // Unlike the other modal cases, frmHLP150 is docked as an MDI child.
                            // Its completion is handled by the TabClosing handler instead of a
                            // dialog result.
                            this.Cursor = Cursors.WaitCursor;
                            newForm.MdiParent = this;
                            newForm.Show();
                            this.Cursor = Cursors.Default;
                            pnlMain.Visible = (MdiChildren.Length == 0);
                            break;
                        case "frmSYS160":
                        case "frmSYS170":
                            // On OK, startresult is set so that FormClosing closes without the
                            // backup and exit prompts.
                            newForm.ShowDialog();
                            if (newForm.DialogResult == DialogResult.OK)
                            {
                                startresult = true;
                                this.Close();
                            }
                            else
                            {
                                startresult = false;
                            }

                            break;
                        case "frmSYS140":
                        case "frmSYS150":
                        case "frmBIL140Dlg":
                        case "frmBIL150Dlg":
                        case "frmBNK120Dlg":
                        case "frmBAS170Dlg":
                        case "frmBAS180Dlg":
                        case "frmSYS100":
                        case "frmSYS175Dlg":
                        case "frmHLP160":
                            // 工作日誌與票據生命歷程 使用 Dialog模式
                            newForm.ShowDialog();
                            break;
                        default:
                            this.Cursor = Cursors.WaitCursor;
                            newForm.MdiParent = this;
                            newForm.Show();
                            this.Cursor = Cursors.Default;
                            pnlMain.Visible = (MdiChildren.Length == 0);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message, "Main", IFMessageBoxButtons.OK,
                    IFMessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Looks for an open child with the same Name and activates it. When the read-once
        /// CallByChildForm flag is set, the flag is first passed on to the existing form. Returns
        /// true when a match was found.
        /// </summary>
        private bool CheckChildFormExist(Form newForm)
        {
            foreach (Form form in MdiChildren)
            {
                if (form.Name == newForm.Name)
                {
                    if (CallByChildForm)
                    {
                        ((ACCBase.FormBase)form).CallByChildForm = true;
                        form.Activate();
                    }
                    else
                    {
                        form.Activate();
                    }
                    return true;
                }
            }
            return false;
        }
        #region "檢查版本與系統前進行更新檔案下載"

        #region "資料庫驗證版本"
        /// <summary>
        /// Runs on thCheckVersion. Versions are compared as integers after removing the dots, so
        /// "4.0.12" becomes 4012. An update is offered when the remote number is larger than either
        /// the database or the program number. Any exception, such as a non-numeric part, ends the
        /// check silently.
        /// </summary>
        private void CheckVersion()
        {
            try
            {
                SY180 objsys180 = new SY180();
                string RemoteVersion = objsys180.RemoteVersion(); //帶出伺服器資料庫,並去轉換最新程式版號
                string DBVersion = objsys180.DBVersion;  //取出資料庫版號
                string SYSVersion = objsys180.SYSVersion; //取出程式版號



                if ((Convert.ToInt32(RemoteVersion.Replace(".", "")) > (Convert.ToInt32(DBVersion.Replace(".", "")))) || (Convert.ToInt32(RemoteVersion.Replace(".", "")) > (Convert.ToInt32(SYSVersion.Replace(".", "")))))
                {
                    HasNewVersion();

                }
                #region "確認若版本已升級為初次啟動，則顯示操作手冊"
                if (objUtility.GetParValue("comHelpBook") == "")
                {
                    // An empty comHelpBook parameter opens the frmHLP140dlg dialog. The dialog is
                    // created and shown inside Invoke, so it runs on the UI thread.
                    this.Invoke(new delCheckVersionCallBack(delegate { CreateForm.GetObject("ACCHLP.frmHLP140dlg", "ACCHLP").ShowDialog(); }));
                }
                #endregion
            }
            catch (Exception)
            {
                return; //忽略系統檢查版本錯誤
            }
            finally
            {
                if (thCheckVersion != null && thCheckVersion.IsAlive == true)
                {
                    thCheckVersion.Abort();
                }
            }
        }

        /// <summary>
        /// Re-invokes itself on the UI thread when called from the version thread. On the UI thread
        /// it asks the user and, on Yes, opens frmSYS180 through OpenForm.
        /// </summary>
        private void HasNewVersion()
        {
            if (this.InvokeRequired)
            {
                delCheckVersionCallBack method = new delCheckVersionCallBack(HasNewVersion);
                this.Invoke(method);
            }
            else
            {
                if (IFMessageBox.IFMessage.Show("檢查到更新的版本，是否進行更新的動作？",
                "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.Yes)
                {
                    OpenForm("ACCSYS.frmSYS180", "ACCSYS");
                }
            }

        }
        #endregion

        #endregion
        /// <summary>
        /// 判斷條件顯示 IM，預計由表單讀取判斷
        /// </summary>
        public void RemindForIM()
        {
            // The memo icon is shown only while the config file has no frmMainMemoCounter entry.
            // Its position is computed from the hidden label, the navigation bar width and the
            // background picture height: x = label X − bar width − icon width + 30, and y =
            // picture height − icon height − 10.
            if (XmlControl.ReadConnectionString(System.IO.Path.Combine(DataObject.SQLConfigPath, "SQLConnection.config"), "frmMainMemoCounter") == "")
            {
                PictureBox1.Visible = true;
                PictureBox1.Anchor = AnchorStyles.Bottom;
                PictureBox1.Location = new Point((lbLoadPosition.Location.X - (uExBar.Size.Width) - PictureBox1.Size.Width + 30), (PictureBox2.Size.Height - PictureBox1.Size.Height - 10));
            }
            else
            {
                PictureBox1.Visible = false;
            }
        }
        


        #region "操作手冊呼叫之call表單:限:frmHLP130反轉登入操作作業簿"
        /// <summary>
        /// Closes every MDI child whose Name matches. MdiChildren returns a new array, so closing
        /// forms inside the loop doesn't change the sequence being walked. The background panel is
        /// then shown again if no child is left.
        /// </summary>
        public void CloseChild(string ChildName)
        {
            foreach (Form itemForm in MdiChildren)
            {
                if (itemForm.Name == ChildName)
                {
                    itemForm.Close();
                }
            }

            pnlMain.Visible = (MdiChildren.Length == 0);
        }
        #endregion
        #region 函式
        /// <summary>
        /// Writes or updates a parameter through Utility. Failures are shown with the full
        /// exception text and are not rethrown, so callers such as FormClosing carry on.
        /// </summary>
        private void SetSetting(string ParName, string ParValue)
        {
            try
            {
                objUtility.CreateUpdateParValue(ParName, ParValue);
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.ToString(), "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the parameter value as Utility stores it. Load compares the accPost result with
        /// "true", ignoring case.
        /// </summary>
        private string GetSetting(string ParName)
        {
            return objUtility.GetParValue(ParName);
        }
        #endregion

        #region doIt()
        /// <summary>
        /// 是否進行還原報表，使用 Version 類別比較程式編號
        /// </summary>
        private void CheckResetReport()
        {
            Version reportversion;
            try
            {
                reportversion = new Version(XmlControl.ReadConnectionString(System.IO.Path.Combine(DataObject.SQLConfigPath, "SQLConnection.config"), "ReportVersion"));
            }
            catch (Exception)  //假設ReportVersion不存在，忽略錯誤訊息(如果是此情況，Version類別會判斷為能夠複寫)
            {
                // A missing or unparseable ReportVersion counts as 1.0.0, which is lower than any
                // real program version, so the restore notice is shown.
                reportversion = new Version(1, 0, 0);
            }

            if (reportversion < new Version(SysManager.SYSVersion))
            {
                CountDownMessageBox.CountDownMsgBox.CDMsg("提醒您於更新會計總帳後，尚未還原預設報表，" + Environment.NewLine + Environment.NewLine + "若未還原預設報表，將會導致此次更新之報表無法正常執行!" + Environment.NewLine + Environment.NewLine + "請至『系統輔助作業』→『自訂報表』點擊『全部還原為預設報表』", "請還原預設報表", CountDownMessageBox.CountDownMsgBox.ButtonStyles.OK, 5);

                //二代自訂報表程式呼叫是 ACCHLP 內的frmHLP130
                OpenForm("ACCHLP.frmHLP130", "ACCHLP");
            }

            // This is a separate if, not an else. After the restore branch above runs, the stored
            // version is still lower, so this branch is skipped and nothing is written.
            if (reportversion > new Version(SysManager.SYSVersion))
            {  // 如果版本較高，則寫入進去
                XmlControl xmlControl = new XmlControl();
                xmlControl.AddXmlConnectionString(System.IO.Path.Combine(DataObject.SQLConfigPath, "SQLConnection.config"), "ReportVersion", SysManager.SYSVersion);
            }
        }
        #endregion

        /// <summary>
        /// Runs before the tab's form closes. The background panel therefore still counts the
        /// closing form, and in this call it stays hidden whenever that form was the only child.
        /// Closing a frmHLP150 tab whose StartResult is true also closes the main window without
        /// the exit prompts.
        /// </summary>
        private void UltraTabbedMdiManager1_TabClosing(object sender, CancelableMdiTabEventArgs e)
        {
            pnlMain.Visible = (MdiChildren.Length == 0);
            // Closing the frmHLP150 tab with StartResult true closes the main window without the
            // exit prompts.
            frmHLP150 frm = e.Tab.Form as frmHLP150;
            if (frm != null && frm.StartResult == true)
            {
                startresult = true;
                this.Close();
            }
            else
            {
                startresult = false;
            }
        }
        private void UltraTabbedMdiManager1_InitializeContextMenu(object sender, MdiTabContextMenuEventArgs e)
        {
            // Replaces the English captions of the tab context menu, matching each item by its
            // exact text including the & mnemonic. Captions that don't match are left unchanged.
            foreach (MenuItem mItem in e.ContextMenu.MenuItems)
            {
                switch (mItem.Text)
                {
                    case "&Close":
                        mItem.Text = "關閉";
                        break;
                    case "New Hori&zontal Tab Group":
                        mItem.Text = "新增垂直分割";
                        break;
                    case "New &Vertical Tab Group":
                        mItem.Text = "新增水平分割";
                        break;
                    case "Move to Ne&xt Tab Group":
                        mItem.Text = "移至下一個分組";
                        break;
                    case "Move to P&revious Tab Group":
                        mItem.Text = "移至上一個分組";
                        break;
                }
            }
        }

        #region "PictureBox icon事件撰寫"


        #region "ShowDesktop By RegEditKey"

        private string mRegShellPath = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders";
        private object mCommonDesktop = null;
        /// <summary>
        /// Reads the Common Desktop folder from the local-machine Shell Folders key once and caches
        /// it. If opening the key or reading the value throws, the cached value becomes an empty
        /// string, so the registry isn't read again.
        /// </summary>
        private string CommonDesktop
        {
            get
            {
                if (mCommonDesktop == null)
                {
                    try
                    {
                        Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(mRegShellPath, false);
                        mCommonDesktop = regkey.GetValue("Common Desktop");
                    }
                    catch (Exception)
                    {
                        mCommonDesktop = "";
                    }
                }
                return mCommonDesktop.ToString();
            }
        }

        #endregion

        /// <summary>
        /// Handles left clicks only and dispatches on the caption key of the selected shortcut.
        /// Screens open through OpenForm, so its guards apply. The two group shortcuts select a
        /// navigation group, which exists only if the user's menu included it.
        /// </summary>
        private void IfCowBar1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                try
                {
                    switch (this.IfCowBar1.SelectedKey)
                    {
                        case "傳票登錄":
                            OpenForm("ACCVOU.frmVOU100", "ACCVOU");
                            break;
                        case "應收票據":
                            OpenForm("ACCBIL.frmBIL100", "ACCBIL");
                            break;
                        case "應付票據":
                            OpenForm("ACCBIL.frmBIL110", "ACCBIL");
                            break;
                        case "帳冊查詢":
                            // The group key is the menu's AssemblyName. If the user has no rows
                            // for ACCPRT, the group was never built, and a permission warning is
                            // shown instead.
                            if (uExBar.Groups.Exists("ACCPRT"))
                            {
                                uExBar.SelectedGroup = this.uExBar.Groups["ACCPRT"];
                            }
                            else
                            {
                                IFMessageBox.IFMessage.Show("您無執行本程式的權限!",
                            "權限檢查", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                            }
                            break;
                        case "銀行存款":
                            OpenForm("ACCBNK.frmBNK100", "ACCBNK");
                            break;
                        case "銀行提款":
                            OpenForm("ACCBNK.frmBNK110", "ACCBNK");
                            break;
                        case "系統管理":
                            if(uExBar.Groups.Exists("ACCSYS"))
                            {
                                uExBar.SelectedGroup = this.uExBar.Groups["ACCSYS"];
                            }
                            else
                            {
                                IFMessageBox.IFMessage.Show("您無執行本程式的權限!",
                            "權限檢查", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
                            }
                            
                            break;
                        case "操作手冊":
                            // 會計總帳登入操作手冊
                            if (objUtility.GetParValue("comHelpBook") == "1")
                            {
                                try
                                {
                                    System.Diagnostics.Process.Start("http://help.example/WebHelp/Dornevex/ACC40_WebHelp/index.html");

                                }
                                catch (Exception)
                                {
                                    if (IFMessage.Show("無法取得現上說明書，是否使用本機端說明書？", "訊息", IFMessageBoxButtons.OKCancel,
                                         IFMessageBoxIcon.Question) == IFMessageBoxDialogResult.OK)
                                    {
                                        // 改用 AccHelper.chm 來源檔
                                        Help.ShowHelp(this, "Resources/AccHelper.chm");
                                    }
                                }
                            }
                            else
                            {
                                // 改用 AccHelper.chm 來源檔
                                Help.ShowHelp(this, "Resources/AccHelper.chm");
                            }
                            break;

                        case "初始設定":
                            OpenForm("ACCWIN.frmQuick", "ACCWIN");
                            break;
                        case "系統資訊":
                            OpenForm("ACCSYS.frmSYS175Dlg", "ACCSYS");
                            break;
                        case "離開":
                            this.Close();
                            break;
                        // 新增智能傳票精靈快速鍵：
                        case "智能傳票精靈":
                            OpenForm("ACCVOU.frmVOU000", "ACCVOU");
                            break;
                        default: break;
                    }
                }
                catch (Exception ex)
                {
                    IFMessageBox.IFMessage.Show(ex.Message, "Main", IFMessageBoxButtons.OK,
                        IFMessageBoxIcon.Error);
                }
            }


        }
        #endregion

        /// <summary>
        /// 享帳至單據以跳轉方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowAssignBills(object sender, EventArgs e)
        {
            // Jump target for forms that raise ShowAssignBill. The sender must be an AssignBill
            // model, whose FormKey uses the assembly.form form; the assembly is the part before
            // the first dot. An already open form with the same Name is activated and the method
            // returns. Otherwise the form is shown according to its Name, and the handler is
            // attached to it again so jumps can chain.
            try
            {
                ACCBase.Model.AssignBill assignBillModel = (ACCBase.Model.AssignBill)sender;
                //形成表單Key值包含表單名稱與表單欄位名稱
                string frm = assignBillModel.FormKey;
                //使用split剖析出表單欄位名
                string newForm = frm.Split(new char[] { '.' })[0];


                //取得新表單
                FormBase newchildForm = new FormBase();
                // CreateForm.GetObject may return a form that doesn't derive from FormBase. The
                // cast then throws, and the catch below reports it in the error message box.
                newchildForm = (FormBase)CreateForm.GetObject(frm, newForm);

                if (newchildForm != null)
                {
                    //先行判斷該表單是否已被開啟
                    bool formOpend = false;
                    foreach (Form childForm in this.MdiChildren)
                    {
                        if (childForm.Name == newchildForm.Name)
                        {
                            formOpend = true;
                            childForm.Activate();
                            return;
                        }
                    }
                    //若表單尚末被開啟
                    if (!formOpend)
                    {
                        switch (newchildForm.Name)
                        {
                            // Modal here, unlike the check in OpenForm that requires no other open
                            // windows. On OK, startresult is set and the main window closes.
                            case "frmHLP110":    //結轉表單

                                frmHLP110 frmHLP110Form = (frmHLP110)newchildForm;
                                frmHLP110Form.ShowAssignBill += new EventHandler(ShowAssignBills);
                                if (newchildForm.ShowDialog() == DialogResult.OK)
                                {
                                    startresult = true;
                                    this.Close();
                                }
                                else
                                {
                                    startresult = false;
                                }
                                break;

                            case "frmHLP150":    //轉換會計準則
                                frmHLP150 frmHLP150form = (frmHLP150)newchildForm;
                                frmHLP150form.ShowAssignBill += new EventHandler(ShowAssignBills);

                                // The caption comes from the model, not the form's own default.
                                // The form is docked as a topmost MDI child.
                                newchildForm.Text = assignBillModel.FormName;
                                newchildForm.MdiParent = this;
                                newchildForm.TopMost = true;


                                newchildForm.Show();
                                this.Cursor = Cursors.Default;
                                pnlMain.Visible = (MdiChildren.Length == 0);
                                break;

                            case "frmSYS150":    //備份會計資料
                                frmSYS150 frmSYS150form = (frmSYS150)newchildForm;
                                frmSYS150form.ShowAssignBill += new EventHandler(ShowAssignBills);
                                if (newchildForm.ShowDialog() == DialogResult.OK)
                                {
                                    startresult = true;
                                    this.Close();

                                }
                                else
                                {
                                    startresult = false;
                                }
                                break;

                            case "frmSYS170":    //重新編製帳務資料
                                newchildForm.ShowDialog();
                                if (newchildForm.DialogResult == DialogResult.OK)
                                {
                                    // Closes the frmHLP100 dialog too if it is still open before
                                    // the main window closes.
                                    if (frmHLP100 != null)
                                    {frmHLP100.Close();}
                                    startresult = true;
                                    this.Close();
                                }
                                else
                                {
                                    startresult = false;
                                }
                                break;

                            default:
                                //從這邊開始將表單進行連結
                                foreach (Form childForm in this.MdiChildren)
                                {
                                    if (childForm.Name == newchildForm.Name)
                                    {
                                        formOpend = true;
                                        childForm.Activate();
                                        return;
                                    }
                                }
                                //當表單確認未開啟且無其它判斷資訊出現時，將顯示對話方塊
                                if (!formOpend)
                                {
                                    // The generic path docks the form as an MDI child with the
                                    // model's caption and attaches the handler, so the new form
                                    // can jump again.
                                    newchildForm.ShowAssignBill += new EventHandler(ShowAssignBills);
                                    newchildForm.Text = assignBillModel.FormName;
                                    newchildForm.MdiParent = this;
                                    newchildForm.Show();
                                }
                                break;

                        }

                    }

                    // Reached only when no matching form was already open, because the activation
                    // paths return early.
                    pnlMain.Visible = (MdiChildren.Length == 0);
                }
            }

            catch (Exception ex)
            {
                IFMessageBox.IFMessage.Show(ex.Message, "單據開啟失敗",
                    IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 背景執行驗證授權
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Calls CheckRegisterValid until the result is no longer Valid, at most 11 times
            // (retry counts 0 to 10). Random.Next(1, 2) always returns 1, so each wait between
            // attempts is one minute.
            int timesOfRetry = 0;
            while (verifyResult == VerifyResultPeriod.Valid && timesOfRetry <= 10)
            {
                if (timesOfRetry != 0)
                {
                    Thread.Sleep((int)TimeSpan.FromMinutes(new Random().Next(1, 2)).TotalMilliseconds);
                }
                verifyResult = SecurityBLL.CheckRegisterValid(false);
                timesOfRetry += 1;
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only CountDown triggers the forced close. FormClosing is detached first, so the
            // unsaved-edit, backup and exit prompts don't run.
            if (verifyResult == VerifyResultPeriod.CountDown)
            {
                IFMessage.Show("偵測到異常授權，將直接關閉系統", "異常授權", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                // 移除關閉視窗核項
                this.FormClosing -= frmMain_FormClosing;
                this.DialogResult = DialogResult.Abort;
            }
        }
        #endregion

        /// <summary>
        /// Shows frmSYS170 modally. On OK, startresult is set and the main window closes without
        /// prompts.
        /// </summary>
        private void ShowfrmSYS170(object sender, EventArgs e)
        {
            frmSYS170 frmSYS170Form = new frmSYS170();
            if (frmSYS170Form.ShowDialog() == DialogResult.OK)
            {
                startresult = true;
                this.Close();
            }
            else
            {
                return;
            }

        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// Designer container for components such as imageList1, the tab manager and the shortcut
        /// items. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Panel pnlBar;
        internal System.Windows.Forms.Panel pnlBottom;
        internal System.Windows.Forms.Panel pnlMain;
        internal System.Windows.Forms.ImageList imageList1;
        internal System.Windows.Forms.PictureBox PictureBox2;
        internal System.Windows.Forms.Splitter splitter1;
        internal UI.jalroNex.UIComponents.CowBarItem CowBarItem1;
        internal UI.jalroNex.UIComponents.CowBarItem CowBarItem2;
        internal UI.jalroNex.UIComponents.CowBarItem CowBarItem3;
        internal UI.jalroNex.UIComponents.CowBarItem CowBarItem4;
        internal UI.jalroNex.UIComponents.CowBarItem CowBarItem5;
        internal UI.jalroNex.UIComponents.CowBarItem CowBarItem6;
        internal UI.jalroNex.UIComponents.CowBarItem CowBarItem7;
        internal UI.jalroNex.UIComponents.CowBarItem CowBarItem8;
        internal UI.jalroNex.UIComponents.CowBarItem CowBarItem9;
        internal UI.jalroNex.UIComponents.CowBarItem CowBarItem10;
        internal Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager UltraTabbedMdiManager1;
        internal Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar uExBar;
        private System.Windows.Forms.PictureBox PictureBox1;
        internal UI.jalroNex.UIComponents.IFCowBar IfCowBar1;
        internal System.Windows.Forms.Label lbLoadPosition;
        /// <summary>
        /// Its DoWork and RunWorkerCompleted handlers run the registration retry loop and the
        /// forced close.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: pnlBar docked left holds the navigation bar, pnlBottom docked at the
        /// bottom holds the shortcut bar, pnlMain fills the rest with the background picture and
        /// memo icon, and splitter1 sizes the left panel. WinForms docks controls in reverse order
        /// of addition, so the Controls.Add order sets the layout. The tab manager hosts MDI
        /// children as tabs, and the shortcut item keys must match the cases in
        /// IfCowBar1_MouseClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.pnlBar = new System.Windows.Forms.Panel();
            this.uExBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.IfCowBar1 = new UI.jalroNex.UIComponents.IFCowBar();
            this.lbLoadPosition = new System.Windows.Forms.Label();
            this.CowBarItem9 = new UI.jalroNex.UIComponents.CowBarItem(this.components);
            this.CowBarItem1 = new UI.jalroNex.UIComponents.CowBarItem(this.components);
            this.CowBarItem2 = new UI.jalroNex.UIComponents.CowBarItem(this.components);
            this.CowBarItem3 = new UI.jalroNex.UIComponents.CowBarItem(this.components);
            this.CowBarItem4 = new UI.jalroNex.UIComponents.CowBarItem(this.components);
            this.CowBarItem5 = new UI.jalroNex.UIComponents.CowBarItem(this.components);
            this.CowBarItem6 = new UI.jalroNex.UIComponents.CowBarItem(this.components);
            this.CowBarItem7 = new UI.jalroNex.UIComponents.CowBarItem(this.components);
            this.CowBarItem10 = new UI.jalroNex.UIComponents.CowBarItem(this.components);
            this.CowBarItem8 = new UI.jalroNex.UIComponents.CowBarItem(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.UltraTabbedMdiManager1 = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pnlBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uExBar)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.IfCowBar1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UltraTabbedMdiManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBar
            // 
            this.pnlBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(169)))), ((int)(((byte)(197)))));
            this.pnlBar.Controls.Add(this.uExBar);
            this.pnlBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBar.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.pnlBar.Location = new System.Drawing.Point(0, 0);
            this.pnlBar.Name = "pnlBar";
            this.pnlBar.Size = new System.Drawing.Size(190, 655);
            this.pnlBar.TabIndex = 10;
            // 
            // uExBar
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance1.FontData.SizeInPoints = 12F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.uExBar.Appearance = appearance1;
            this.uExBar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uExBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uExBar.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance2.FontData.BoldAsString = "True";
            appearance2.FontData.Name = "微軟正黑體";
            appearance2.FontData.SizeInPoints = 12F;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(64)))), ((int)(((byte)(59)))));
            this.uExBar.GroupSettings.AppearancesSmall.Appearance = appearance2;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(202)))), ((int)(((byte)(202)))));
            appearance3.FontData.BoldAsString = "True";
            appearance3.FontData.Name = "微軟正黑體";
            appearance3.FontData.SizeInPoints = 12F;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
            this.uExBar.GroupSettings.AppearancesSmall.HeaderAppearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            appearance4.FontData.Name = "微軟正黑體";
            appearance4.FontData.SizeInPoints = 12F;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
            this.uExBar.GroupSettings.AppearancesSmall.HeaderHotTrackAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColor2 = System.Drawing.Color.White;
            this.uExBar.GroupSettings.AppearancesSmall.HotTrackAppearance = appearance5;
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(117)))), ((int)(((byte)(170)))));
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(117)))), ((int)(((byte)(170)))));
            appearance6.FontData.Name = "微軟正黑體";
            appearance6.FontData.SizeInPoints = 12F;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.uExBar.GroupSettings.AppearancesSmall.NavigationPaneHeaderAppearance = appearance6;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            appearance7.FontData.Name = "微軟正黑體";
            appearance7.FontData.SizeInPoints = 12F;
            appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
            this.uExBar.GroupSettings.AppearancesSmall.SelectedHeaderAppearance = appearance7;
            this.uExBar.ImageListLarge = this.imageList1;
            this.uExBar.ImageSizeLarge = new System.Drawing.Size(24, 24);
            this.uExBar.ImageSizeSmall = new System.Drawing.Size(0, 0);
            appearance8.FontData.BoldAsString = "True";
            appearance8.FontData.Name = "微軟正黑體";
            appearance8.FontData.SizeInPoints = 12F;
            appearance8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
            this.uExBar.ItemSettings.AppearancesSmall.Appearance = appearance8;
            appearance9.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance9.FontData.Name = "微軟正黑體";
            appearance9.FontData.SizeInPoints = 12F;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(117)))), ((int)(((byte)(170)))));
            this.uExBar.ItemSettings.AppearancesSmall.HotTrackAppearance = appearance9;
            this.uExBar.Location = new System.Drawing.Point(0, 0);
            this.uExBar.Margin = new System.Windows.Forms.Padding(2);
            this.uExBar.Name = "uExBar";
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.uExBar.NavigationOverflowButtonAreaAppearance = appearance10;
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(117)))), ((int)(((byte)(170)))));
            appearance11.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(117)))), ((int)(((byte)(170)))));
            appearance11.FontData.Name = "微軟正黑體";
            appearance11.FontData.SizeInPoints = 12F;
            this.uExBar.NavigationSplitterAppearance = appearance11;
            this.uExBar.Size = new System.Drawing.Size(190, 655);
            this.uExBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigator;
            this.uExBar.TabIndex = 3;
            this.uExBar.UseLargeNavigationOverflowButtonImages = true;
            this.uExBar.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2003;
            this.uExBar.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.uExBar_ItemClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "會計基本資訊.png");
            this.imageList1.Images.SetKeyName(1, "會計傳票管理.png");
            this.imageList1.Images.SetKeyName(2, "帳冊查詢管理.png");
            this.imageList1.Images.SetKeyName(3, "會計票據管理.png");
            this.imageList1.Images.SetKeyName(4, "銀行往來管理.png");
            this.imageList1.Images.SetKeyName(5, "會計輔助作業.png");
            this.imageList1.Images.SetKeyName(6, "系統管理作業.png");
            this.imageList1.Images.SetKeyName(7, "會計基本資訊2.png");
            this.imageList1.Images.SetKeyName(8, "會計傳票管理2.png");
            this.imageList1.Images.SetKeyName(9, "帳冊查詢管理2.png");
            this.imageList1.Images.SetKeyName(10, "會計票據管理2.png");
            this.imageList1.Images.SetKeyName(11, "銀行往來管理2.png");
            this.imageList1.Images.SetKeyName(12, "會計輔助作業2.png");
            this.imageList1.Images.SetKeyName(13, "系統管理作業2.png");
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.IfCowBar1);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 655);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1323, 88);
            this.pnlBottom.TabIndex = 15;
            // 
            // IfCowBar1
            // 
            this.IfCowBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(117)))), ((int)(((byte)(170)))));
            this.IfCowBar1.Controls.Add(this.lbLoadPosition);
            this.IfCowBar1.Cursor = System.Windows.Forms.Cursors.Default;
            this.IfCowBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IfCowBar1.FontBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.IfCowBar1.ItemPadding = 10;
            this.IfCowBar1.Items.Add(this.CowBarItem9);
            this.IfCowBar1.Items.Add(this.CowBarItem1);
            this.IfCowBar1.Items.Add(this.CowBarItem2);
            this.IfCowBar1.Items.Add(this.CowBarItem3);
            this.IfCowBar1.Items.Add(this.CowBarItem4);
            this.IfCowBar1.Items.Add(this.CowBarItem5);
            this.IfCowBar1.Items.Add(this.CowBarItem6);
            this.IfCowBar1.Items.Add(this.CowBarItem7);
            this.IfCowBar1.Items.Add(this.CowBarItem10);
            this.IfCowBar1.Items.Add(this.CowBarItem8);
            this.IfCowBar1.ItemsMaxSize = 83;
            this.IfCowBar1.ItemsSize = 57;
            this.IfCowBar1.Location = new System.Drawing.Point(0, 0);
            this.IfCowBar1.Margin = new System.Windows.Forms.Padding(8);
            this.IfCowBar1.Name = "IfCowBar1";
            this.IfCowBar1.SelectedIndex = -1;
            this.IfCowBar1.Size = new System.Drawing.Size(1323, 88);
            this.IfCowBar1.TabIndex = 3;
            this.IfCowBar1.VerticalAlign = UI.jalroNex.UIComponents.IFCowBar.BarItemAlign.Center;
            this.IfCowBar1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.IfCowBar1_MouseClick);
            // 
            // lbLoadPosition
            // 
            this.lbLoadPosition.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbLoadPosition.AutoSize = true;
            this.lbLoadPosition.Location = new System.Drawing.Point(32735, 32034);
            this.lbLoadPosition.Margin = new System.Windows.Forms.Padding(0);
            this.lbLoadPosition.Name = "lbLoadPosition";
            this.lbLoadPosition.Size = new System.Drawing.Size(37, 12);
            this.lbLoadPosition.TabIndex = 3;
            this.lbLoadPosition.Text = "Label1";
            this.lbLoadPosition.Visible = false;
            // 
            // CowBarItem9
            // 
            this.CowBarItem9.BackColor = System.Drawing.Color.Black;
            this.CowBarItem9.Caption = "智能傳票精靈";
            this.CowBarItem9.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.CowBarItem9.ForeColor = System.Drawing.Color.White;
            this.CowBarItem9.Height = 57;
            this.CowBarItem9.Index = 0;
            this.CowBarItem9.Key = "智能傳票精靈";
            this.CowBarItem9.Left = 351;
            this.CowBarItem9.Picture = ((System.Drawing.Image)(resources.GetObject("CowBarItem9.Picture")));
            this.CowBarItem9.Top = 10;
            this.CowBarItem9.Width = 57;
            // 
            // CowBarItem1
            // 
            this.CowBarItem1.BackColor = System.Drawing.Color.Black;
            this.CowBarItem1.Caption = "傳票登錄";
            this.CowBarItem1.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.CowBarItem1.ForeColor = System.Drawing.Color.White;
            this.CowBarItem1.Height = 57;
            this.CowBarItem1.Index = 1;
            this.CowBarItem1.Key = "傳票登錄";
            this.CowBarItem1.Left = 413;
            this.CowBarItem1.Picture = ((System.Drawing.Image)(resources.GetObject("CowBarItem1.Picture")));
            this.CowBarItem1.Top = 10;
            this.CowBarItem1.Width = 57;
            // 
            // CowBarItem2
            // 
            this.CowBarItem2.BackColor = System.Drawing.Color.Black;
            this.CowBarItem2.Caption = "應收票據";
            this.CowBarItem2.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.CowBarItem2.ForeColor = System.Drawing.Color.White;
            this.CowBarItem2.Height = 57;
            this.CowBarItem2.Index = 2;
            this.CowBarItem2.Key = "應收票據";
            this.CowBarItem2.Left = 475;
            this.CowBarItem2.Picture = ((System.Drawing.Image)(resources.GetObject("CowBarItem2.Picture")));
            this.CowBarItem2.Top = 10;
            this.CowBarItem2.Width = 57;
            // 
            // CowBarItem3
            // 
            this.CowBarItem3.BackColor = System.Drawing.Color.Black;
            this.CowBarItem3.Caption = "應付票據";
            this.CowBarItem3.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.CowBarItem3.ForeColor = System.Drawing.Color.White;
            this.CowBarItem3.Height = 57;
            this.CowBarItem3.Index = 3;
            this.CowBarItem3.Key = "應付票據";
            this.CowBarItem3.Left = 537;
            this.CowBarItem3.Picture = ((System.Drawing.Image)(resources.GetObject("CowBarItem3.Picture")));
            this.CowBarItem3.Top = 10;
            this.CowBarItem3.Width = 57;
            // 
            // CowBarItem4
            // 
            this.CowBarItem4.BackColor = System.Drawing.Color.Black;
            this.CowBarItem4.Caption = "銀行存款";
            this.CowBarItem4.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.CowBarItem4.ForeColor = System.Drawing.Color.White;
            this.CowBarItem4.Height = 57;
            this.CowBarItem4.Index = 4;
            this.CowBarItem4.Key = "銀行存款";
            this.CowBarItem4.Left = 599;
            this.CowBarItem4.Picture = ((System.Drawing.Image)(resources.GetObject("CowBarItem4.Picture")));
            this.CowBarItem4.Top = 10;
            this.CowBarItem4.Width = 57;
            // 
            // CowBarItem5
            // 
            this.CowBarItem5.BackColor = System.Drawing.Color.Black;
            this.CowBarItem5.Caption = "銀行提款";
            this.CowBarItem5.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.CowBarItem5.ForeColor = System.Drawing.Color.White;
            this.CowBarItem5.Height = 57;
            this.CowBarItem5.Index = 5;
            this.CowBarItem5.Key = "銀行提款";
            this.CowBarItem5.Left = 661;
            this.CowBarItem5.Picture = ((System.Drawing.Image)(resources.GetObject("CowBarItem5.Picture")));
            this.CowBarItem5.Top = 10;
            this.CowBarItem5.Width = 57;
            // 
            // CowBarItem6
            // 
            this.CowBarItem6.BackColor = System.Drawing.Color.Black;
            this.CowBarItem6.Caption = "初始設定";
            this.CowBarItem6.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.CowBarItem6.ForeColor = System.Drawing.Color.White;
            this.CowBarItem6.Height = 57;
            this.CowBarItem6.Index = 6;
            this.CowBarItem6.Key = "初始設定";
            this.CowBarItem6.Left = 723;
            this.CowBarItem6.Picture = ((System.Drawing.Image)(resources.GetObject("CowBarItem6.Picture")));
            this.CowBarItem6.Top = 10;
            this.CowBarItem6.Width = 57;
            // 
            // CowBarItem7
            // 
            this.CowBarItem7.BackColor = System.Drawing.Color.Black;
            this.CowBarItem7.Caption = "操作手冊";
            this.CowBarItem7.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.CowBarItem7.ForeColor = System.Drawing.Color.White;
            this.CowBarItem7.Height = 57;
            this.CowBarItem7.Index = 7;
            this.CowBarItem7.Key = "操作手冊";
            this.CowBarItem7.Left = 785;
            this.CowBarItem7.Picture = ((System.Drawing.Image)(resources.GetObject("CowBarItem7.Picture")));
            this.CowBarItem7.Top = 10;
            this.CowBarItem7.Width = 57;
            // 
            // CowBarItem10
            // 
            this.CowBarItem10.BackColor = System.Drawing.Color.Black;
            this.CowBarItem10.Caption = "系統資訊";
            this.CowBarItem10.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.CowBarItem10.ForeColor = System.Drawing.Color.White;
            this.CowBarItem10.Height = 57;
            this.CowBarItem10.Index = 8;
            this.CowBarItem10.Key = "系統資訊";
            this.CowBarItem10.Left = 847;
            this.CowBarItem10.Picture = global::ACCWIN.Properties.Resources.icon;
            this.CowBarItem10.Top = 10;
            this.CowBarItem10.Width = 57;
            // 
            // CowBarItem8
            // 
            this.CowBarItem8.BackColor = System.Drawing.Color.Black;
            this.CowBarItem8.Caption = "離開";
            this.CowBarItem8.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.CowBarItem8.ForeColor = System.Drawing.Color.White;
            this.CowBarItem8.Height = 57;
            this.CowBarItem8.Index = 9;
            this.CowBarItem8.Key = "離開";
            this.CowBarItem8.Left = 909;
            this.CowBarItem8.Picture = global::ACCWIN.Properties.Resources.離開1;
            this.CowBarItem8.Top = 10;
            this.CowBarItem8.Width = 57;
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.PictureBox1);
            this.pnlMain.Controls.Add(this.PictureBox2);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(192, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1131, 655);
            this.pnlMain.TabIndex = 13;
            // 
            // PictureBox1
            // 
            this.PictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(117)))), ((int)(((byte)(170)))));
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(0, 0);
            this.PictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(60, 30);
            this.PictureBox1.TabIndex = 2;
            this.PictureBox1.TabStop = false;
            this.PictureBox1.Visible = false;
            // 
            // PictureBox2
            // 
            this.PictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(199)))), ((int)(((byte)(219)))));
            this.PictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox2.Image")));
            this.PictureBox2.Location = new System.Drawing.Point(0, 0);
            this.PictureBox2.Margin = new System.Windows.Forms.Padding(2);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(1129, 653);
            this.PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBox2.TabIndex = 1;
            this.PictureBox2.TabStop = false;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Gainsboro;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.splitter1.Location = new System.Drawing.Point(190, 0);
            this.splitter1.Margin = new System.Windows.Forms.Padding(2);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(2, 655);
            this.splitter1.TabIndex = 11;
            this.splitter1.TabStop = false;
            // 
            // UltraTabbedMdiManager1
            // 
            this.UltraTabbedMdiManager1.MdiParent = this;
            this.UltraTabbedMdiManager1.TabGroupSettings.ShowTabListButton = Infragistics.Win.DefaultableBoolean.True;
            this.UltraTabbedMdiManager1.TabGroupSettings.TabSizing = Infragistics.Win.UltraWinTabs.TabSizing.Justified;
            this.UltraTabbedMdiManager1.TabGroupSettings.TabsPerRow = 3;
            this.UltraTabbedMdiManager1.TabGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio2005;
            appearance12.FontData.Name = "微軟正黑體";
            appearance12.FontData.SizeInPoints = 12F;
            appearance12.FontData.StrikeoutAsString = "False";
            this.UltraTabbedMdiManager1.TabSettings.TabAppearance = appearance12;
            this.UltraTabbedMdiManager1.TabSettings.TabCloseAction = Infragistics.Win.UltraWinTabbedMdi.MdiTabCloseAction.Close;
            this.UltraTabbedMdiManager1.UseMnemonics = true;
            this.UltraTabbedMdiManager1.ViewStyle = Infragistics.Win.UltraWinTabbedMdi.ViewStyle.Standard;
            this.UltraTabbedMdiManager1.InitializeContextMenu += new Infragistics.Win.UltraWinTabbedMdi.MdiTabContextMenuEventHandler(this.UltraTabbedMdiManager1_InitializeContextMenu);
            this.UltraTabbedMdiManager1.TabClosing += new Infragistics.Win.UltraWinTabbedMdi.CancelableMdiTabEventHandler(this.UltraTabbedMdiManager1_TabClosing);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(210)))), ((int)(((byte)(228)))));
            this.ClientSize = new System.Drawing.Size(1323, 743);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlBar);
            this.Controls.Add(this.pnlBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmMain";
            this.Text = "DorneVex 會計總帳";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.pnlBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uExBar)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.IfCowBar1.ResumeLayout(false);
            this.IfCowBar1.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UltraTabbedMdiManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
