/*
 * Builds a wizard start screen that offers ten voucher situations as image tiles and sends a click
 * on a tile to a follow-up dialog. On load it prepares empty voucher table structures and an
 * account-item table, detects the display scale, and adds one tile per menu label. Each tile's
 * height follows that scale, and each tile gets a full copy and a faded copy of its matching
 * image. Hover and click handlers keep one tile highlighted by comparing tile names, and leaving
 * the menu lights all tiles again. A click stores the chosen situation in a field and then calls
 * that situation's handler, which reads the field.
 */
using com.jalroNex.IFComponents.IFMessageBox;
using iFreelancerWinTools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MenuItem = iFreelancerWinTools.MenuItem;
namespace ACCVOU
{
    public partial class frmVOU000 : ACCBase.FormBase
    {
        /// <summary>
        /// Set by MenuItem_MenuItemClick just before the situation handler runs; purchases_Click
        /// passes its enum name on to the dialog.
        /// </summary>
        private Situation selectsituation;
        private int VouCount;
        private int listcount;
        private int strDecime;
        /// <summary>
        /// Display scale found in Load; it decides the tile height.
        /// </summary>
        private Scale scale;
        private IContainer components;
        private Panel pnlTop;
        private Label lbPanelcontrol;
        private Label lbSituation;
        private Panel pnlBottom;
        private TableLayoutPanel tlpmenuList;
        private ImageList MenuImageList;
        private Panel pnlLine;
        private Label lbmenu;
        private Panel panel6;
        private Panel panel1;
        private com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart rctBalanceCorrespond;
        private Label StepNote;
        private Panel panel2;
        private PictureBox pictureBox1;
        private Panel panel3;
        private DataSet ds = new DataSet();
        private DataTable dtCapitalClose = new DataTable();
        private DataTable dtIncome = new DataTable();
        private DataTable dtParameter = new DataTable();
        private DataSet dsItem = new DataSet();
        private DataTable dtAccitem = new DataTable();
        /// <summary>
        /// Holds empty copies of the voucher header and detail tables, structure only, added in
        /// Load.
        /// </summary>
        private DataSet dsVOUTemplate = new DataSet();
        private DataSet dsVoucher = new DataSet();
        private string depno = "";
        private bool startprocess = true;
        private ACCDAL.VOU.VOU130 objVOU130 = new ACCDAL.VOU.VOU130();
        private ACCDAL.BAS.BAS120 objBAS120 = new ACCDAL.BAS.BAS120();
        private ACCDAL.ProcessDAL.SelectData objSelectData = new ACCDAL.ProcessDAL.SelectData();
        private ACCDAL.ProcessDAL.GetData objGetData = new ACCDAL.ProcessDAL.GetData();
        private ACCPub.VOU.VOU100 objVOU100 = ACCPub.VOU.VOU100.GetProfile();
        private ACCDAL.Utility objUti = new ACCDAL.Utility();
        private ACCDAL.ProcessDAL.AccParameter objAccParameter = new ACCDAL.ProcessDAL.AccParameter();
        /// <summary>
        /// Order matters: each label's position becomes its tile's TabIndex and its image index in
        /// MenuImageList.
        /// </summary>
        private List<string> menuList = new List<string>();
        public frmVOU000()
        {
            InitializeComponent();
        }
        private void frmVOU000_Load(object sender, EventArgs e)
        {
            // Any failure below stops the rest of the menu from being built and is shown in a
            // message box instead; tiles added before the failure stay on screen.
            try
            {
                //分析VOU受付資料表
                dsVoucher = objVOU130.CreateDataSet();
                //複製傳票的Table結構
                dsVOUTemplate.Tables.Add(dsVoucher.Tables["AccVoucher"].Clone());
                // Clone copies columns and constraints without rows, so the template tables start
                // empty.
                dsVOUTemplate.Tables.Add(dsVoucher.Tables["AccVoucherDetail"].Clone());
                dsItem = objGetData.GetAccTorFItemORFourthClass();
                dtAccitem = dsItem.Tables["AccTorFItemORFourthClass"];
                // gdi32 GetDeviceCaps is not there under Mono: the default scale then stands.
                scale = Type.GetType("Mono.Runtime") == null ? GetScale() : Scale.S100;
                //選單
                menuList.AddRange(new string[]
                {
                    "商品進貨/退出",
                    "商品銷售/退回",
                    "銀行存款/提款",
                    "收到帳款",
                    "支付帳款",
                    "票據兌現",
                    "日常支出/採購",
                    "支付行政費用",
                    "支付業務費用",
                    "其他收入"
                });
                // Base tile height at 100% scale. Integer math below gives 152*125/100 = 190 at
                // 125% and 152*150/100 = 228 at 150%. Width stays 193 at every scale.
                int itemheight = 152;
                int num = 0;
                switch (scale)
                {
                    case Scale.S100:
                        itemheight = itemheight;
                        break;
                    case Scale.S125:
                        itemheight = itemheight * 125 / 100;
                        break;
                    case Scale.S150:
                        itemheight = itemheight * 150 / 100;
                        break;
                    default:
                        itemheight = itemheight;
                        break;
                }
                foreach (string name in menuList)
                {
                    MenuItem menuitem = new MenuItem
                    {
                        Width = 193
                    };
                    // IndexOf gives the label's position, and the labels are distinct, so each
                    // tile gets its own image. MenuImageList must hold at least ten images or the
                    // indexer throws, and the catch then reports it.
                    num = menuList.IndexOf(name);
                    menuitem.Height = itemheight;
                    menuitem.TabIndex = menuList.IndexOf(name);
                    menuitem.Name = name;
                    menuitem.PanelBackgroundImage = MenuImageList.Images[num];
                    menuitem.PanelBackgroundImageOri = MenuImageList.Images[num];
                    // The faded copy is drawn at 45% alpha.
                    menuitem.PanelBackgroundImageOpacity = SetImageOpacity(MenuImageList.Images[num], 0.45f);
                    menuitem.MenuItemLabelName = name;
                    menuitem.Padding = new Padding(0);
                    // Every tile starts lit.
                    menuitem.ButtonActivated = true;
                    menuitem.MenuItemClick += MenuItem_MenuItemClick;
                    menuitem.MenuItemMouseEnter += MenuItem_MenuItemMouseEnter;
                    tlpmenuList.Controls.Add(menuitem);
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show("智能傳票精靈載入錯誤" + Environment.NewLine + ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
        //選單Menu
        private void MenuItem_MenuItemMouseEnter(object sender, EventArgs e)
        {
            // Highlights only the hovered tile. Tiles are told apart by Name, which is the menu
            // label, so the labels must stay unique or several tiles would stay lit together.
            MenuItem menuitem = (MenuItem)sender;
            menuitem.ButtonActivated = true;
            foreach (Control item in tlpmenuList.Controls)
            {
                if (item.Name != menuitem.Name)
                {
                    ((MenuItem)item).ButtonActivated = false;
                }
            }
        }
        private void MenuItem_MenuItemClick(object sender, EventArgs e)
        {
            MenuItem menuitem = (MenuItem)sender;
            menuitem.ButtonActivated = true;
            foreach (Control item in tlpmenuList.Controls)
            {
                if (item.Name != menuitem.Name)
                {
                    ((MenuItem)item).ButtonActivated = false;
                }
            }
            // Labels here must match menuList exactly; a name with no case sets nothing and opens
            // nothing. The situation field is set before the handler call because the handler
            // reads it.
            switch (((MenuItem)sender).Name)
            {
                case "商品進貨/退出":
                    selectsituation = Situation.purchases;
                    purchases_Click();
                    break;
                case "商品銷售/退回":
                    selectsituation = Situation.sales;
                    sales_Click();
                    break;
                case "銀行存款/提款":
                    selectsituation = Situation.Bank;
                    bankwithdrawdeposit_Click();
                    break;
                case "收到帳款":
                    selectsituation = Situation.Receive;
                    receivepayment_Click();
                    break;
                case "支付帳款":
                    selectsituation = Situation.pay;
                    payaccount_Click();
                    break;
                case "票據兌現":
                    selectsituation = Situation.bills;
                    cashingofbills_Click();
                    break;
                case "日常支出/採購":
                    selectsituation = Situation.expenses;
                    dailyexpensespurchases_Click();
                    break;
                case "支付行政費用":
                    selectsituation = Situation.administrative;
                    payadministrativefees_Click();
                    break;
                case "支付業務費用":
                    selectsituation = Situation.business;
                    paybusinessexpenses_Click();
                    break;
                case "其他收入":
                    selectsituation = Situation.Others;
                    otherrevenue_Click();
                    break;
            }
        }
        /// <summary>
        /// Checks two scaling estimates: physical over logical vertical resolution, then vertical
        /// DPI over 96. For example, 1080 physical lines shown as 864 logical gives 1.25 and so
        /// S125. A DPI of 144 gives 1.50 and so S150, and because the DPI check runs second, its
        /// match wins. A value other than 1.25 or 1.50 keeps the earlier result, which is S100 if
        /// neither check matches.
        /// </summary>
        private Scale GetScale()
        {
            Scale reScale = 0;
            reScale = Scale.S100;
            // Graphics on the zero window handle refers to the desktop; its device context is
            // taken here and released before returning.
            Graphics g = Graphics.FromHwnd(IntPtr.Zero);
            IntPtr desktop = g.GetHdc();
            int LogicalScreenHeight = GetDeviceCaps(desktop, (int)DeviceCap.VERTRES);
            int PhysicalScreenHeight = GetDeviceCaps(desktop, (int)DeviceCap.DESKTOPVERTRES);
            int physicalScreenDpi = GetDeviceCaps(desktop, (int)DeviceCap.LOGPIXELSY);
            float ScreenScalingFactor = (float)PhysicalScreenHeight / (float)LogicalScreenHeight;
            float ScreenScalingFactor1 = physicalScreenDpi / 96f;
            double result = Math.Round(ScreenScalingFactor, 2, MidpointRounding.AwayFromZero);
            // Rounding to two places and then formatting with "f2" turns, for example, 1.2499 into
            // "1.25", so values near a step still match.
            switch (result.ToString("f2"))
            {
                case "1.25":
                    reScale = Scale.S125;
                    break;
                case "1.50":
                    reScale = Scale.S150;
                    break;
            }
            result = Math.Round(ScreenScalingFactor1, 2, MidpointRounding.AwayFromZero);
            switch (result.ToString("f2"))
            {
                case "1.25":
                    reScale = Scale.S125;
                    break;
                case "1.50":
                    reScale = Scale.S150;
                    break;
            }
            //清除畫圖設備Hdc
            g.ReleaseHdc(desktop);
            return reScale;
        }
        /// <summary>
        /// Returns a new bitmap of the same size with each pixel's alpha multiplied by opacity; for
        /// example, 0.45 turns alpha 255 into about 115. The source image is left unchanged, and
        /// the caller owns the result.
        /// </summary>
        public Image SetImageOpacity(Image image, float opacity)
        {
            Bitmap bmp = new Bitmap(image.Width, image.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                ColorMatrix colorMatrix = new ColorMatrix();
                // Matrix33 is the alpha-to-alpha entry of the 5x5 color matrix; every other entry
                // stays identity, so colors are unchanged.
                colorMatrix.Matrix33 = opacity;
                ImageAttributes imageAttributes = new ImageAttributes();
                imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                g.DrawImage(image, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttributes);
            }
            return bmp;
        }
        /// <summary>
        /// Win32 GDI call used by GetScale to read capabilities of the screen device context.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(nint hLogicaldc, int nIndex);
        #region 選單事件
        /// <summary>
        /// Lights every tile again; the casts expect each control in tlpmenuList to be a MenuItem,
        /// as Load adds.
        /// </summary>
        private void panel1_MouseEnter(object sender, EventArgs e)
        {
            foreach (var item in tlpmenuList.Controls)
            {
                ((MenuItem)item).ButtonActivated = true;
            }
        }

        /// <summary>
        /// Same reset when the pointer leaves the tile grid, so no tile stays singled out.
        /// </summary>
        private void tlpmenuList_MouseLeave(object sender, EventArgs e)
        {
            foreach (var item in tlpmenuList.Controls)
            {
                ((MenuItem)item).ButtonActivated = true;
            }
        }


        /// <summary>
        /// Opens the item-type dialog for purchases with three choices keyed 1 to 3; these keys
        /// match the Typecheck values handled in the switch below.
        /// </summary>
        private void purchases_Click()
        {
            Voucherelf.frmItemType frmform = new Voucherelf.frmItemType();
            frmform.StepNote.Text = "您選擇的是【商品進貨/退出】的單據。" + "【商品進貨 / 退出】的單據又可以分為【進貨】、【購買包裝材料】、【進貨退出】三種，" + "請依據各種類的詳細說明，選擇您適合的單據類型。";
            frmform.Notice.Text = "※若沒有您需登錄的項目，請點選【取消】返回總選單重新選擇，或直接至【傳票維護作業】登打資料。";
            // Passes the enum name, such as "purchases", not the menu label.
            frmform.Situation = selectsituation.ToString();
            frmform.typedictionary = new Dictionary<int, string> { { 1, "進　　貨" }, { 2, "購買包裝材料" }, { 3, "進貨退出" } };
            frmform.typedescription = new Dictionary<int, string> {
            { 1, "【進貨】類的傳票，是指您因為買進了一批用來銷售(賣)的商品，收到了廠商的發票或收據後要進行公司會計帳的登錄。" },
            { 2, "【購買包裝材料】類的傳票，是指買了一批包裝材料，或為了加工銷售(賣)的商品所產生的費用，收到了廠商的發票或收據，要進行公司會計帳的登錄。" },
            { 3, "【進貨退出】類的傳票，是指您原本買來要銷售（賣）的商品，因品質、規格等有問題而退回給廠商，收到了廠商提供的退回證明單，要進行公司會計帳的登錄。" } };
            frmform.createtypeTablepanel(3, 1);
            DialogResult dr = frmform.ShowDialog();
            // Only Cancel and OK are handled; any other dialog result, or a Typecheck outside 1 to
            // 3, does nothing.
            if (dr.Equals(DialogResult.Cancel)) { return; }
            else if (dr == DialogResult.OK)
                switch (frmform.Typecheck)
                {
                    // Each choice hands off to its own voucher routine, which runs only after the
                    // dialog has closed with OK.
                    case 1:
                        purchase();
                        break;
                    case 2:
                        buypackaging();
                        break;
                    case 3:
                        purchasereturn();
                        break;
                }
        }
        #endregion
    }
}
