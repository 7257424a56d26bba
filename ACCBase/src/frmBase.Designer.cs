namespace ACCBase
{
    partial class frmBase
    {
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Label Label1;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ulToolbar;
        internal System.Windows.Forms.ImageList ImageList2;
        public System.Windows.Forms.StatusStrip StatusBar1;
        internal System.Windows.Forms.ToolStripStatusLabel StatusBarPanelStstus;
        internal System.Windows.Forms.ToolStripStatusLabel StatusBarPanel2;
        internal System.Windows.Forms.ToolStripStatusLabel StatusBarPanelPosition;
        protected System.Windows.Forms.ToolStripStatusLabel StatusBarPanel4;
        internal System.Windows.Forms.ToolStripStatusLabel StatusBarPanelTotalRow;
        protected System.Windows.Forms.ToolStripStatusLabel StatusBarPanel5;
        protected System.Windows.Forms.ToolStripStatusLabel StatusBarPanelTotalItemRow;
        protected System.Windows.Forms.ToolStripStatusLabel StatusBarPanel6;
        protected System.Windows.Forms.ToolStripStatusLabel StatusBarPanelAccStandardRow;
        internal Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Left;
        internal Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Right;
        internal Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Top;
        internal Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Bottom;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("Edit");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBase));
            this.ulToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.Label1 = new System.Windows.Forms.Label();
            this.ImageList2 = new System.Windows.Forms.ImageList(this.components);
            this.StatusBar1 = new System.Windows.Forms.StatusStrip();
            this.StatusBarPanelStstus = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusBarPanel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusBarPanelPosition = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusBarPanel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusBarPanelTotalRow = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusBarPanel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusBarPanel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusBarPanelAccStandardRow = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusBarPanelTotalItemRow = new System.Windows.Forms.ToolStripStatusLabel();
            this._frmBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Standard");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolSearch = new Infragistics.Win.UltraWinToolbars.ButtonTool("Search");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolRefresh = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolMoveFirst = new Infragistics.Win.UltraWinToolbars.ButtonTool("MoveFirst");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolMovePrevious = new Infragistics.Win.UltraWinToolbars.ButtonTool("MovePrevious");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolMoveNext = new Infragistics.Win.UltraWinToolbars.ButtonTool("MoveNext");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolMoveLast = new Infragistics.Win.UltraWinToolbars.ButtonTool("MoveLast");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolAddNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddNew");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolCancel = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cancel");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolExit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolVoid = new Infragistics.Win.UltraWinToolbars.ButtonTool("Void");
            Infragistics.Win.Appearance appearanceToolbar = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceSearch = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRefresh = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceAddNew = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceEdit = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceDelete = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceCancel = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceSave = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearancePrint = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceMoveFirst = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceMovePrevious = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceMoveNext = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceMoveLast = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceExit = new Infragistics.Win.Appearance();
            ((System.ComponentModel.ISupportInitialize)(this.ulToolbar)).BeginInit();
            this.StatusBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ulToolbar
            // 
            this.ulToolbar.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ulToolbar_ToolClick);
            appearanceToolbar.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            appearanceToolbar.BackColor2 = System.Drawing.Color.FromArgb(247, 247, 247);
            this.ulToolbar.Appearance = appearanceToolbar;
            this.ulToolbar.Appearance.FontData.Name = "微軟正黑體";
            this.ulToolbar.Appearance.FontData.SizeInPoints = 12F;
            this.ulToolbar.DesignerFlags = 1;
            this.ulToolbar.DockWithinContainer = this;
            this.ulToolbar.ImageListSmall = this.ImageList2;
            this.ulToolbar.ImageSizeSmall = new System.Drawing.Size(21, 20);
            this.ulToolbar.LockToolbars = true;
            this.ulToolbar.OptionSets.Add(optionSet1);
            this.ulToolbar.ShowFullMenusDelay = 500;
            this.ulToolbar.ShowQuickCustomizeButton = false;
            this.ulToolbar.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingLocation = new System.Drawing.Point(170, 233);
            ultraToolbar1.FloatingSize = new System.Drawing.Size(608, 55);
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.Text = "Standard";
            toolMoveFirst.InstanceProps.IsFirstInGroup = true;
            toolAddNew.InstanceProps.IsFirstInGroup = true;
            toolEdit.InstanceProps.RecentlyUsed = false;
            toolDelete.InstanceProps.RecentlyUsed = false;
            toolPrint.InstanceProps.IsFirstInGroup = true;
            toolExit.InstanceProps.IsFirstInGroup = true;
            appearanceSearch.Image = 6;
            toolSearch.SharedProps.AppearancesSmall.Appearance = appearanceSearch;
            toolSearch.SharedProps.Caption = "搜尋";
            toolSearch.SharedProps.Category = "Standard";
            toolSearch.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            toolSearch.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            toolSearch.SharedProps.ToolTipText = "搜尋(F)";
            appearanceRefresh.Image = 7;
            toolRefresh.SharedProps.AppearancesSmall.Appearance = appearanceRefresh;
            toolRefresh.SharedProps.Caption = "重整";
            toolRefresh.SharedProps.Category = "Standard";
            toolRefresh.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            toolRefresh.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            toolRefresh.SharedProps.ToolTipText = "重整(R)";
            appearanceMoveFirst.Image = 8;
            toolMoveFirst.SharedProps.AppearancesSmall.Appearance = appearanceMoveFirst;
            toolMoveFirst.SharedProps.Caption = "首筆";
            toolMoveFirst.SharedProps.Category = "Standard";
            toolMoveFirst.SharedProps.ToolTipText = "移至第一筆資料";
            appearanceMovePrevious.Image = 9;
            toolMovePrevious.SharedProps.AppearancesSmall.Appearance = appearanceMovePrevious;
            toolMovePrevious.SharedProps.Caption = "上筆";
            toolMovePrevious.SharedProps.Category = "Standard";
            toolMovePrevious.SharedProps.ToolTipText = "移至前一筆資料";
            appearanceMoveNext.Image = 10;
            toolMoveNext.SharedProps.AppearancesSmall.Appearance = appearanceMoveNext;
            toolMoveNext.SharedProps.Caption = "下筆";
            toolMoveNext.SharedProps.Category = "Standard";
            toolMoveNext.SharedProps.ToolTipText = "移至下一筆資料";
            appearanceMoveLast.Image = 11;
            toolMoveLast.SharedProps.AppearancesSmall.Appearance = appearanceMoveLast;
            toolMoveLast.SharedProps.Caption = "末筆";
            toolMoveLast.SharedProps.Category = "Standard";
            toolMoveLast.SharedProps.ToolTipText = "移至最末一筆資料";
            appearanceAddNew.Image = 0;
            toolAddNew.SharedProps.AppearancesSmall.Appearance = appearanceAddNew;
            toolAddNew.SharedProps.Caption = "新增";
            toolAddNew.SharedProps.Category = "Standard";
            toolAddNew.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            toolAddNew.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            toolAddNew.SharedProps.ToolTipText = "新增(A)";
            appearanceEdit.Image = 5;
            toolEdit.SharedProps.AppearancesSmall.Appearance = appearanceEdit;
            toolEdit.SharedProps.Caption = "修改";
            toolEdit.SharedProps.Category = "Standard";
            toolEdit.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            toolEdit.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            toolEdit.SharedProps.ToolTipText = "修改(E)";
            appearanceDelete.Image = 1;
            toolDelete.SharedProps.AppearancesSmall.Appearance = appearanceDelete;
            toolDelete.SharedProps.Caption = "刪除";
            toolDelete.SharedProps.Category = "Standard";
            toolDelete.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            toolDelete.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
            toolDelete.SharedProps.ToolTipText = "刪除(D)";
            toolVoid.SharedProps.AppearancesSmall.Appearance = appearanceDelete;
            toolVoid.SharedProps.Caption = "作廢";
            toolVoid.SharedProps.Category = "Standard";
            toolVoid.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            toolVoid.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
            toolVoid.SharedProps.ToolTipText = "作廢(D)";
            appearanceCancel.Image = 4;
            toolCancel.SharedProps.AppearancesSmall.Appearance = appearanceCancel;
            toolCancel.SharedProps.Caption = "取消";
            toolCancel.SharedProps.Category = "Standard";
            toolCancel.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            toolCancel.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            toolCancel.SharedProps.ToolTipText = "取消(Z)";
            appearanceSave.Image = 3;
            toolSave.SharedProps.AppearancesSmall.Appearance = appearanceSave;
            toolSave.SharedProps.Caption = "儲存";
            toolSave.SharedProps.Category = "Standard";
            toolSave.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            toolSave.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            toolSave.SharedProps.ToolTipText = "儲存(S)";
            appearancePrint.Image = 2;
            toolPrint.SharedProps.AppearancesSmall.Appearance = appearancePrint;
            toolPrint.SharedProps.Caption = "列印";
            toolPrint.SharedProps.Category = "Standard";
            toolPrint.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            toolPrint.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            toolPrint.SharedProps.ToolTipText = "列印(P)";
            appearanceExit.Image = 12;
            toolExit.SharedProps.AppearancesSmall.Appearance = appearanceExit;
            toolExit.SharedProps.Caption = "離開";
            toolExit.SharedProps.Category = "Standard";
            toolExit.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            toolExit.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlW;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolSearch,
            toolRefresh,
            toolMoveFirst,
            toolMovePrevious,
            toolMoveNext,
            toolMoveLast,
            toolAddNew,
            toolEdit,
            toolDelete,
            toolVoid,
            toolCancel,
            toolSave,
            toolPrint,
            toolExit});
            this.ulToolbar.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.Color.LavenderBlush;
            this.Label1.Font = new System.Drawing.Font("新細明體", 9.75F);
            this.Label1.Location = new System.Drawing.Point(787, 13);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(0, 13);
            this.Label1.TabIndex = 20;
            // 
            // ImageList2
            // 
            this.ImageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList2.ImageStream")));
            this.ImageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList2.Images.SetKeyName(0, "新增小.png");
            this.ImageList2.Images.SetKeyName(1, "刪除小.png");
            this.ImageList2.Images.SetKeyName(2, "列印小.png");
            this.ImageList2.Images.SetKeyName(3, "儲存.png");
            this.ImageList2.Images.SetKeyName(4, "取消.png");
            this.ImageList2.Images.SetKeyName(5, "修改小.png");
            this.ImageList2.Images.SetKeyName(6, "搜尋.png");
            this.ImageList2.Images.SetKeyName(7, "重整.png");
            this.ImageList2.Images.SetKeyName(8, "首筆.png");
            this.ImageList2.Images.SetKeyName(9, "上筆.png");
            this.ImageList2.Images.SetKeyName(10, "下筆.png");
            this.ImageList2.Images.SetKeyName(11, "末筆.png");
            this.ImageList2.Images.SetKeyName(12, "離開小.png");
            // 
            // StatusBar1
            // 
            this.StatusBar1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.StatusBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusBarPanelStstus,
            this.StatusBarPanel6,
            this.StatusBarPanelAccStandardRow,
            this.StatusBarPanel5,
            this.StatusBarPanelTotalItemRow,
            this.StatusBarPanel2,
            this.StatusBarPanelPosition,
            this.StatusBarPanel4,
            this.StatusBarPanelTotalRow});
            this.StatusBar1.Location = new System.Drawing.Point(0, 313);
            this.StatusBar1.Margin = new System.Windows.Forms.Padding(3);
            this.StatusBar1.Name = "StatusBar1";
            this.StatusBar1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.StatusBar1.Size = new System.Drawing.Size(850, 30);
            this.StatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatusBar1.TabIndex = 14;
            this.StatusBar1.Text = "Ready";
            // 
            // StatusBarPanelStstus
            // 
            this.StatusBarPanelStstus.AutoSize = true;
            this.StatusBarPanelStstus.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.StatusBarPanelStstus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.StatusBarPanelStstus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusBarPanelStstus.Name = "StatusBarPanelStstus";
            this.StatusBarPanelStstus.Text = "Ready";
            this.StatusBarPanelStstus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusBarPanelStstus.Spring = true;
            // 
            // StatusBarPanel2
            // 
            this.StatusBarPanel2.AutoSize = true;
            this.StatusBarPanel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.StatusBarPanel2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.StatusBarPanel2.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.StatusBarPanel2.Name = "StatusBarPanel2";
            this.StatusBarPanel2.Text = "目前位置:";
            // 
            // StatusBarPanelPosition
            // 
            this.StatusBarPanelPosition.AutoSize = true;
            this.StatusBarPanelPosition.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.StatusBarPanelPosition.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusBarPanelPosition.Padding = new System.Windows.Forms.Padding(70, 0, 0, 0);
            this.StatusBarPanelPosition.Name = "StatusBarPanelPosition";
            this.StatusBarPanelPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusBarPanel4
            // 
            this.StatusBarPanel4.AutoSize = true;
            this.StatusBarPanel4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.StatusBarPanel4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.StatusBarPanel4.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.StatusBarPanel4.Name = "StatusBarPanel4";
            this.StatusBarPanel4.Text = "資料筆數:";
            // 
            // StatusBarPanelTotalRow
            // 
            this.StatusBarPanelTotalRow.AutoSize = true;
            this.StatusBarPanelTotalRow.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.StatusBarPanelTotalRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusBarPanelTotalRow.Name = "StatusBarPanelTotalRow";
            this.StatusBarPanelTotalRow.Padding = new System.Windows.Forms.Padding(70, 0, 0, 0);
            this.StatusBarPanelTotalRow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusBarPanel5
            // 
            this.StatusBarPanel5.AutoSize = true;
            this.StatusBarPanel5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.StatusBarPanel5.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.StatusBarPanel5.Name = "StatusBarPanel5";
            this.StatusBarPanel5.Text = "科目筆數:";
            this.StatusBarPanel5.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.StatusBarPanel5.Visible = false;
            // 
            // StatusBarPanelTotalItemRow
            // 
            this.StatusBarPanelTotalItemRow.AutoSize = true;
            this.StatusBarPanelTotalItemRow.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.StatusBarPanelTotalItemRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.StatusBarPanelTotalItemRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusBarPanelTotalItemRow.Name = "StatusBarPanelTotalItemRow";
            this.StatusBarPanelTotalItemRow.Padding = new System.Windows.Forms.Padding(70, 0, 0, 0);
            this.StatusBarPanelTotalItemRow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusBarPanelTotalItemRow.Visible = false;
            // 
            // StatusBarPanel6
            // 
            this.StatusBarPanel6.AutoSize = true;
            this.StatusBarPanel6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.StatusBarPanel6.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.StatusBarPanel6.Name = "StatusBarPanel6";
            this.StatusBarPanel6.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.StatusBarPanel6.Text = "目前準則:";
            this.StatusBarPanel6.Visible = false;
            // 
            // StatusBarPanelAccStandardRow
            // 
            this.StatusBarPanelAccStandardRow.AutoSize = true;
            this.StatusBarPanelAccStandardRow.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.StatusBarPanelAccStandardRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.StatusBarPanelAccStandardRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusBarPanelAccStandardRow.Padding = new System.Windows.Forms.Padding(70, 0, 0, 0);
            this.StatusBarPanelAccStandardRow.Name = "StatusBarPanelAccStandardRow";
            this.StatusBarPanelAccStandardRow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusBarPanelAccStandardRow.Visible = false;
            // 
            // _frmBase_Toolbars_Dock_Area_Left
            // 
            this._frmBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this._frmBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._frmBase_Toolbars_Dock_Area_Left.Name = "_frmBase_Toolbars_Dock_Area_Left";
            this._frmBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 313);
            this._frmBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.ulToolbar;
            // 
            // _frmBase_Toolbars_Dock_Area_Right
            // 
            this._frmBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this._frmBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(722, 0);
            this._frmBase_Toolbars_Dock_Area_Right.Name = "_frmBase_Toolbars_Dock_Area_Right";
            this._frmBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 313);
            this._frmBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.ulToolbar;
            // 
            // _frmBase_Toolbars_Dock_Area_Top
            // 
            this._frmBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this._frmBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmBase_Toolbars_Dock_Area_Top.Name = "_frmBase_Toolbars_Dock_Area_Top";
            this._frmBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(722, 0);
            this._frmBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.ulToolbar;
            // 
            // _frmBase_Toolbars_Dock_Area_Bottom
            // 
            this._frmBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this._frmBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 313);
            this._frmBase_Toolbars_Dock_Area_Bottom.Name = "_frmBase_Toolbars_Dock_Area_Bottom";
            this._frmBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(722, 0);
            this._frmBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ulToolbar;
            // 
            // frmBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.ClientSize = new System.Drawing.Size(649, 337);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.StatusBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmBase";
            ((System.ComponentModel.ISupportInitialize)(this.ulToolbar)).EndInit();
            this.Load += new System.EventHandler(this.frmBase_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBase_Closing);
            this.StatusBar1.ResumeLayout(false);
            this.StatusBar1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
