using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ACCVOU.Voucherelf;
using ACCBase;
using ACCDAL.BAS;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents.IFMessageBox;
using com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48;

namespace ACCVOU
{
    public partial class frmVOU000 : FormBase
    {
        /// <summary>
        /// The members are in the same order as the ten MenuImageList images, index 0 to 9.
        /// </summary>
        public enum Situation
        {
            purchases,
            sales,
            Bank,
            Receive,
            pay,
            bills,
            expenses,
            administrative,
            business,
            Others
        }
        public enum Scale
        {
            S100 = 100,
            S125 = 125,
            S150 = 150,
            Other = 151
        }
        /// <summary>
        /// Values match the GDI GetDeviceCaps index constants of the same names.
        /// </summary>
        public enum DeviceCap
        {
            VERTRES = 10,
            DESKTOPVERTRES = 117,
            LOGPIXELSY = 90,
        }

        #region 判斷科目檢查，自動新增科目
        /// <summary>
        /// 檢查是否存在這個科目 若不存在詢問是否由系統自動新增
        /// </summary>
        /// <param name="itemid">傳票科目</param>
        /// <param name="id">科目ID</param>
        /// <returns></returns>
        public bool CheckExistItem(string itemid, out string id)
        {   
            // The dataset is reloaded on every call. CheckCloseItem and GetParValue read these
            // tables, and RunAddNewItem reads "SelectNonAccTorFItemORFourthClass" and "AccForth"
            // from ds, so these assignments must run before any of them.
            ds = objAccParameter.CreateDataset();
            dtParameter = ds.Tables["AccParm"];
            dtCapitalClose = ds.Tables["AccCloseItem"];
            dtIncome = ds.Tables["AccCloseItemDetail"];

            // id is set before the try so every return path, including the catch, leaves it
            // defined. "" means no usable item.
            id = "";
            bool bok = true;
            try
            {
                //itemid為空
                if (String.IsNullOrEmpty(itemid))
                    return false;  
               
                //此科目為系統結轉、權益和損益項目，無法透過此視窗輸入傳票
                if (CheckCloseItem(itemid) == false) return false;  

                //當科目存在        
                if (objAccParameter.GetAccItem().AsEnumerable().Where(dr => dr["ItemID"].ToString().ToUpper() == itemid).Select(dr => (string)dr["ItemID"]).Count() > 0)
                {
                    DataRow[] seldr = objAccParameter.GetAccItem().Select("ItemID = '" + itemid + "'");

                    id = seldr[0]["ItemID"].ToString();            
                    //檢查此科目是否為交易科目
                    if (Convert.ToBoolean(seldr[0]["AccTorF"]) == false)
                    {
                        IFMessage.Show("此科目不為交易科目，無法產生傳票！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                        bok = false;
                    }
                }
                //如果科目不存在，判斷是否要新增
                else if (IFMessage.Show("系統內尚未有此會計科目，是否由系統自動幫您新增科目", "訊息", IFMessageBoxButtons.YesNo, IFMessageBoxIcon.Information) == IFMessageBoxDialogResult.Yes)
                {
                    //執行自動新增科目
                    if (RunAddNewItem(itemid, out id))                    
                        bok = true;                    
                    else
                    {
                        // A failed auto-add clears id so the caller gets no item.
                        bok = false;
                        id = "";
                    }
                      
                }
                else
                {
                    bok = false;
                    id = "";
                }
                return bok;
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and reported as false, with id still "".
                IFMessage.Show(ex.Message.ToString(), "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// 依參數名稱取得参數值
        /// </summary>
        /// <param name="parName">參數名稱</param>
        /// <returns></returns>
        private string GetParValue(string parName)
        {
           // A missing parameter yields an empty string rather than null.
           DataRow dr = dtParameter.Select("ParName='" + parName + "'").FirstOrDefault();

            if (dr != null)
                return dr["ParValue"].ToString();

            return "";
        }
        /// <summary>
        /// 此科目不可為結轉欄位科目
        /// </summary>
        /// <param name="itemid"></param>
        private bool CheckCloseItem(string itemid)
        {
            // stut is the prefix length matched against mItemID: 4 for EAS, 6 for IFRS. For
            // example, under IFRS item "70130501" gives prefix "701305" and is rejected, and under
            // EAS "871201" gives "8712". For any other standard stut stays 0 and mItemID stays
            // empty, so only the three common parameter items are checked.
            int eq = 0, lp = 0, stut = 0;

            List<string> SysCloseItemID =new List<string>(); 

            List<string> mItemID = new List<string>();

            if (AccStandard == "EAS")
                stut = 4;
            else if (AccStandard == "IFRS")
                stut = 6;

            #region 系統結轉項目
            // These three apply to every accounting standard.
            SysCloseItemID.Add(GetParValue("acc3351"));
            SysCloseItemID.Add(GetParValue("acc3352"));
            SysCloseItemID.Add(GetParValue("acc3353"));

            if (AccStandard == "EAS")
            {
                SysCloseItemID.Add(GetParValue("acc330203"));  //本期損益
                SysCloseItemID.Add(GetParValue("acc3411"));    //營業收入
                SysCloseItemID.Add(GetParValue("acc3412"));    //營業成本
                SysCloseItemID.Add(GetParValue("acc3413"));    //營業費用
                SysCloseItemID.Add(GetParValue("acc3414"));    //營業外收入及支出

                mItemID.Add("8711");   //服務收入
                mItemID.Add("8712");   //銷貨收入
                mItemID.Add("8721");   //銷貨成本
                mItemID.Add("8731");   //業務費用
                mItemID.Add("8741");   //管理費用       
            }
            if (AccStandard == "IFRS")
            {
                SysCloseItemID.Add(GetParValue("acc330203"));  //本期損益
                SysCloseItemID.Add(GetParValue("acc3411"));    //營業收入
                SysCloseItemID.Add(GetParValue("acc3412"));    //營業成本
                SysCloseItemID.Add(GetParValue("acc3413"));    //營業費用
                SysCloseItemID.Add(GetParValue("acc3414"));    //營業外收入及支出
                SysCloseItemID.Add(GetParValue("acc340701"));  //停業單位損益

                mItemID.Add("701301");   //服務收入
                mItemID.Add("701303");   //銷貨收入
                mItemID.Add("701304");   //銷貨成本
                mItemID.Add("701305");   //業務費用
                mItemID.Add("701306");   //管理費用 
            }
            #endregion
            //檢查科目是否為權益或損益
            eq = dtCapitalClose.AsEnumerable().Where(row => row["ItemID"].ToString().ToUpper() == itemid).Select(row => row["ItemID"]).Count();
            lp = dtIncome.AsEnumerable().Where(row => row["DetailItemID"].ToString().ToUpper() == itemid).Select(row => row["DetailItemID"]).Count();

            // The first matching rule wins, so exactly one message is shown per rejected item.
            if (SysCloseItemID.Contains(itemid))
            {
                IFMessage.Show("此科目為『系統結轉項目』");
                return false;
            }

            if (mItemID.Contains(itemid.Substring(0, stut)))
            {
                IFMessage.Show("此科目為『系統被結轉項目』");
                return false;
            }

            if (eq > 0)
            {
                IFMessage.Show("此科目為權益類科目");
                return false;
            }
            if (lp > 0)
            {
                IFMessage.Show ("此科目為損益類科目");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 自動新增科目
        /// </summary>
        /// <param name="id">會計科目ID</param>
        private bool RunAddNewItem(string id,out string newItemID)
        {
            // dl uses the same prefix rule as stut: 6 for IFRS. Unlike stut, any other standard
            // gets 4 here, not 0.
            bool blo = true;
            newItemID = "";
            int dl = 0;

            if (AccStandard == "IFRS")
                dl = 6;
            else
                dl = 4;

            try
            {
                DataSet DS = new DataSet();
                DataTable AccItem = new DataTable();
                DataTable AccItemDetail = new DataTable();

                AccItem.TableName = "AccItem";
                AccItemDetail.TableName = "AccItemDetail";

                //放入參數欄位
                foreach (DataColumn column in objAccParameter.GetAccItem().Columns)
                {
                   // Every copied column is typed string. The new table only mirrors the column
                   // names of the item table.
                   DataColumn newColumn = new DataColumn(column.ColumnName, System.Type.GetType("System.String"));
                    AccItem.Columns.Add(newColumn);
                }

                DS.Tables.Add(AccItem);
                DS.Tables.Add(AccItemDetail);

                string ChineseName = objGetData.GetClassValue_CH(id);
                // If id has no row here, indexing [0] throws. The catch below then shows "新增失敗"
                // and returns false with newItemID left as "".
                string Fid = ds.Tables["SelectNonAccTorFItemORFourthClass"].Select("ItemID = '" + id + "'")[0]["FourthClassID"].ToString();

                DataRow dr = AccItem.NewRow();

                #region 放入科目
                dr["ItemID"] = id;
                dr["ItemChineseName"] = ChineseName;
                dr["FourthClassID"] = Fid;
                dr["Notes"] = "";
                dr["AccTorF"] = 1;
                dr["DBalance"] = 0;
                dr["CBalance"] = 0;
                dr["IsClose"] = 0;
                // CusDC comes from SysDC when an AccForth row's FourthClassID begins with this id
                // (dl characters). Otherwise the first digit decides: "1101" gets false, "2101"
                // gets true.
                if (ds.Tables["AccForth"].AsEnumerable().Where(row => row["FourthClassID"].ToString().Substring(0, dl) == id.ToString()).Where(row => row["SysDC"] != null).Select(row => row["SysDC"]).Count() > 0)
                {
                    DataRow drDC = ds.Tables["AccForth"].Select("FourthClassID ='" + id.ToString() + "'")[0];
                    dr["CusDC"] = drDC["SysDC"];
                }
                else
                {
                    if (id.Substring(0, 1) != "1")
                        dr["CusDC"] = true;
                    else
                        dr["CusDC"] = false;
                }
                #endregion
                AccItem.Rows.Add(dr);

                // newItemID is set only after RunAddData succeeds. Every failure path leaves it as
                // "".
                if (objBAS120.RunAddData(DS))
                {
                    IFMessage.Show("新增成功", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
                    newItemID = id;
                    blo = true;
                }
                else
                {
                    IFMessage.Show(objBAS120.GetMessage(true), "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                    blo = false;
                }
            }
            catch (Exception ex)
            {
                IFMessage.Show(ex.Message.ToString(), "新增失敗", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                blo = false;
            }

            return blo;
        }
        private bool CheckVou()
        {

            return true;
        }
        private bool CheckBalance()
        {
            

            return true;
        }
        #endregion

        private void StepNote_Click(object sender, EventArgs e)
        {
        }

        #region 控制項座標設定
        /// <summary>
        /// Returns [Left, Top, Width, Height] of the first control on the step's ifRectangleChart1
        /// whose runtime class is exactly TextBox or Label and whose name contains key. Derived
        /// control classes have other type names and never match. controltype must be lowercase. An
        /// empty list means nothing matched.
        /// </summary>
        private List<int> GetControlLocation(ACCVOU.Voucherelf.frmDvalue step, string key, string controltype)
        {
            List<int> rect = new List<int>();
            foreach (Control con in step.ifRectangleChart1.Controls)
            {
                switch (con.GetType().Name.Trim().ToUpper())
                {
                    case "TEXTBOX":
                        if (controltype == "textbox" && con.Name.Contains(key))
                        {
                            rect.Add(((TextBox)con).Left);
                            rect.Add(((TextBox)con).Top);
                            rect.Add(((TextBox)con).Width);
                            rect.Add(((TextBox)con).Height);
                        }
                        break;
                    case "LABEL":
                        if (controltype == "label" && con.Name.Contains(key))
                        {
                            rect.Add(((Label)con).Left);
                            rect.Add(((Label)con).Top);
                            rect.Add(((Label)con).Width);
                            rect.Add(((Label)con).Height);
                        }
                        break;
                    default: break;
                }
                // Returns as soon as one control has matched, so the list holds either 0 or 4
                // values.
                if (rect.Count > 0) return rect;
            }
            return rect;
        }
        /// <summary>
        /// Same lookup for frmCvalue, which also accepts "combobox".
        /// </summary>
        private List<int> GetControlLocation(ACCVOU.Voucherelf.frmCvalue step, string key, string controltype)
        {
            List<int> rect = new List<int>();
            foreach (Control con in step.ifRectangleChart1.Controls)
            {
                switch (con.GetType().Name.Trim().ToUpper())
                {
                    case "TEXTBOX":
                        if (controltype == "textbox" && con.Name.Contains(key))
                        {
                            rect.Add(((TextBox)con).Left);
                            rect.Add(((TextBox)con).Top);
                            rect.Add(((TextBox)con).Width);
                            rect.Add(((TextBox)con).Height);
                        }
                        break;
                    case "LABEL":
                        if (controltype == "label" && con.Name.Contains(key))
                        {
                            rect.Add(((Label)con).Left);
                            rect.Add(((Label)con).Top);
                            rect.Add(((Label)con).Width);
                            rect.Add(((Label)con).Height);
                        }
                        break;
                    case "COMBOBOX":
                        if (controltype == "combobox" && con.Name.Contains(key))
                        {
                            rect.Add(((ComboBox)con).Left);
                            rect.Add(((ComboBox)con).Top);
                            rect.Add(((ComboBox)con).Width);
                            rect.Add(((ComboBox)con).Height);
                        }
                        break;
                    default: break;
                }
                if (rect.Count > 0) return rect;
            }
            return rect;
        }
        #endregion

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVOU000));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rctBalanceCorrespond = new com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48.IFRectangleChart();
            this.StepNote = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tlpmenuList = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.lbmenu = new System.Windows.Forms.Label();
            this.lbPanelcontrol = new System.Windows.Forms.Label();
            this.lbSituation = new System.Windows.Forms.Label();
            this.MenuImageList = new System.Windows.Forms.ImageList(this.components);
            this.panel6 = new System.Windows.Forms.Panel();
            this.pnlTop.SuspendLayout();
            this.panel2.SuspendLayout();
            this.rctBalanceCorrespond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.panel2);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1120, 206);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.rctBalanceCorrespond);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Location = new System.Drawing.Point(52, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1025, 188);
            this.panel2.TabIndex = 70;
            // 
            // rctBalanceCorrespond
            // 
            this.rctBalanceCorrespond.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rctBalanceCorrespond.ChartColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(231)))), ((int)(((byte)(250)))));
            this.rctBalanceCorrespond.ChartForeColor = System.Drawing.Color.White;
            this.rctBalanceCorrespond.ChartText = "";
            this.rctBalanceCorrespond.ChartTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rctBalanceCorrespond.ChartTextFont = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.rctBalanceCorrespond.Controls.Add(this.StepNote);
            this.rctBalanceCorrespond.Cursor = System.Windows.Forms.Cursors.Default;
            this.rctBalanceCorrespond.Location = new System.Drawing.Point(152, 13);
            this.rctBalanceCorrespond.Name = "rctBalanceCorrespond";
            this.rctBalanceCorrespond.RectRadius = 10;
            this.rctBalanceCorrespond.ShadowColor = System.Drawing.Color.DimGray;
            this.rctBalanceCorrespond.ShadowShift = 0;
            this.rctBalanceCorrespond.Size = new System.Drawing.Size(861, 166);
            this.rctBalanceCorrespond.TabIndex = 67;
            // 
            // StepNote
            // 
            this.StepNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StepNote.AutoSize = true;
            this.StepNote.BackColor = System.Drawing.Color.Transparent;
            this.StepNote.Font = new System.Drawing.Font("微軟正黑體", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.StepNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(66)))), ((int)(((byte)(104)))));
            this.StepNote.Location = new System.Drawing.Point(10, 9);
            this.StepNote.Margin = new System.Windows.Forms.Padding(0);
            this.StepNote.MaximumSize = new System.Drawing.Size(840, 0);
            this.StepNote.Name = "StepNote";
            this.StepNote.Padding = new System.Windows.Forms.Padding(10);
            this.StepNote.Size = new System.Drawing.Size(630, 145);
            this.StepNote.TabIndex = 0;
            this.StepNote.Text = "YO~ 我是您的智能傳票精靈小Ｑ!如果您不熟悉會計傳票登錄作業，\r\n這裡精選了幾項常用的傳票類別，\r\n您可以跟著我的提示一步一步地完成登錄作業。\r\n如果您已經熟悉會計傳票登錄作業，或是找不到適合的傳票類別，\r\n您可以到「傳票登錄維護作業」直接新增傳票即可。\r\n";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(22, 28);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(124, 126);
            this.pictureBox1.TabIndex = 68;
            this.pictureBox1.TabStop = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.AutoScroll = true;
            this.pnlBottom.Controls.Add(this.panel3);
            this.pnlBottom.Controls.Add(this.panel1);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottom.Location = new System.Drawing.Point(0, 206);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1120, 422);
            this.pnlBottom.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.AutoScroll = true;
            this.panel3.AutoScrollMinSize = new System.Drawing.Size(1068, 350);
            this.panel3.Controls.Add(this.tlpmenuList);
            this.panel3.Location = new System.Drawing.Point(27, 60);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1070, 350);
            this.panel3.TabIndex = 0;
            // 
            // tlpmenuList
            // 
            this.tlpmenuList.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tlpmenuList.ColumnCount = 5;
            this.tlpmenuList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpmenuList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpmenuList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpmenuList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpmenuList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpmenuList.Location = new System.Drawing.Point(0, 0);
            this.tlpmenuList.Margin = new System.Windows.Forms.Padding(0);
            this.tlpmenuList.Name = "tlpmenuList";
            this.tlpmenuList.RowCount = 2;
            this.tlpmenuList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpmenuList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpmenuList.Size = new System.Drawing.Size(1070, 350);
            this.tlpmenuList.TabIndex = 9;
            this.tlpmenuList.MouseLeave += new System.EventHandler(this.tlpmenuList_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlLine);
            this.panel1.Controls.Add(this.lbmenu);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1120, 54);
            this.panel1.TabIndex = 12;
            this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            // 
            // pnlLine
            // 
            this.pnlLine.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pnlLine.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlLine.Location = new System.Drawing.Point(18, 48);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(1079, 1);
            this.pnlLine.TabIndex = 11;
            // 
            // lbmenu
            // 
            this.lbmenu.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbmenu.AutoSize = true;
            this.lbmenu.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbmenu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(66)))), ((int)(((byte)(104)))));
            this.lbmenu.Location = new System.Drawing.Point(15, 20);
            this.lbmenu.Name = "lbmenu";
            this.lbmenu.Size = new System.Drawing.Size(102, 24);
            this.lbmenu.TabIndex = 10;
            this.lbmenu.Text = "選單Menu";
            // 
            // lbPanelcontrol
            // 
            this.lbPanelcontrol.AutoSize = true;
            this.lbPanelcontrol.Location = new System.Drawing.Point(1, 481);
            this.lbPanelcontrol.Name = "lbPanelcontrol";
            this.lbPanelcontrol.Size = new System.Drawing.Size(0, 13);
            this.lbPanelcontrol.TabIndex = 4;
            // 
            // lbSituation
            // 
            this.lbSituation.AutoSize = true;
            this.lbSituation.Location = new System.Drawing.Point(27, 477);
            this.lbSituation.Name = "lbSituation";
            this.lbSituation.Size = new System.Drawing.Size(0, 13);
            this.lbSituation.TabIndex = 5;
            // 
            // MenuImageList
            // 
            this.MenuImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MenuImageList.ImageStream")));
            this.MenuImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.MenuImageList.Images.SetKeyName(0, "商品進貨退出.png");
            this.MenuImageList.Images.SetKeyName(1, "商品銷售退回.png");
            this.MenuImageList.Images.SetKeyName(2, "銀行存款提款.png");
            this.MenuImageList.Images.SetKeyName(3, "收到帳款.png");
            this.MenuImageList.Images.SetKeyName(4, "支付帳款.png");
            this.MenuImageList.Images.SetKeyName(5, "票據兌現.png");
            this.MenuImageList.Images.SetKeyName(6, "日常支出採購.png");
            this.MenuImageList.Images.SetKeyName(7, "支付行政費用.png");
            this.MenuImageList.Images.SetKeyName(8, "支付業務費用.png");
            this.MenuImageList.Images.SetKeyName(9, "其他收入.png");
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.pnlBottom);
            this.panel6.Controls.Add(this.pnlTop);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1120, 628);
            this.panel6.TabIndex = 6;
            // 
            // frmVOU000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1120, 628);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.lbSituation);
            this.Controls.Add(this.lbPanelcontrol);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVOU000";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "智能傳票精靈";
            this.Load += new System.EventHandler(this.frmVOU000_Load);
            this.pnlTop.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.rctBalanceCorrespond.ResumeLayout(false);
            this.rctBalanceCorrespond.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
