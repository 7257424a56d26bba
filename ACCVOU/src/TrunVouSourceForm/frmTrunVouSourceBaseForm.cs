/*
 * Lays out the shared screen for turning source documents into vouchers. A query box at the top
 * holds the document type list and the query and print buttons, the source grid sits in the
 * middle, and an empty voucher box sits at the bottom. All three are stacked at fixed positions in
 * a scrolling client area.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ACCVOU.TrunVouSourceForm
{
    /// <summary>
    /// 切轉傳票來源畫面的共用底層: the query box (gbSearch, with the type choice cboType0 and the
    /// 查詢/列印 buttons in panel1), the source document grid (dgvSource in groupBox2) and the
    /// voucher box (gbVouData) that each source form fills in, with the connection and voucher
    /// template it is opened with.
    /// </summary>
    public class frmTrunVouSourceBaseForm : ACCBase.FormBase
    {
        protected ACCDAL.ProcessDAL.TrunVouConnection connObj;
        protected DataSet dsVOUTemplate;
        protected DataSet dsData;
        protected List<string> itemList = new List<string>();

        protected GroupBox gbSearch;
        protected GroupBox groupBox2;
        protected GroupBox gbVouData;
        protected Panel panel1;
        protected Button butQuery;
        protected Button butPrint;
        protected ComboBox cboType0;
        protected DataGridView dgvSource;
        private Label lblType0;

        public frmTrunVouSourceBaseForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.gbSearch = new GroupBox();
            this.lblType0 = new Label();
            this.cboType0 = new ComboBox();
            this.panel1 = new Panel();
            this.butQuery = new Button();
            this.butPrint = new Button();
            this.groupBox2 = new GroupBox();
            this.dgvSource = new DataGridView();
            this.gbVouData = new GroupBox();
            this.gbSearch.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSource)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSearch
            // 
            this.gbSearch.Controls.Add(this.panel1);
            this.gbSearch.Controls.Add(this.cboType0);
            this.gbSearch.Controls.Add(this.lblType0);
            this.gbSearch.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.gbSearch.Location = new Point(0, 0);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new Size(1588, 176);
            this.gbSearch.TabStop = false;
            this.gbSearch.Text = "查詢條件";
            // 
            // lblType0
            // 
            this.lblType0.AutoSize = true;
            this.lblType0.Location = new Point(15, 24);
            this.lblType0.Name = "lblType0";
            this.lblType0.Text = "單據類別";
            // 
            // cboType0
            // 
            this.cboType0.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboType0.Location = new Point(107, 21);
            this.cboType0.Name = "cboType0";
            this.cboType0.Size = new Size(145, 28);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.butQuery);
            this.panel1.Controls.Add(this.butPrint);
            this.panel1.Location = new Point(1275, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(310, 148);
            // 
            // butQuery
            // 
            this.butQuery.Location = new Point(20, 20);
            this.butQuery.Name = "butQuery";
            this.butQuery.Size = new Size(120, 36);
            this.butQuery.Text = "查    詢";
            // 
            // butPrint
            // 
            this.butPrint.Location = new Point(160, 20);
            this.butPrint.Name = "butPrint";
            this.butPrint.Size = new Size(120, 36);
            this.butPrint.Text = "列    印";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvSource);
            this.groupBox2.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.groupBox2.Location = new Point(0, 180);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(1588, 324);
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "來源單據";
            // 
            // dgvSource
            // 
            this.dgvSource.AllowUserToAddRows = false;
            this.dgvSource.AllowUserToDeleteRows = false;
            this.dgvSource.Location = new Point(8, 28);
            this.dgvSource.Name = "dgvSource";
            this.dgvSource.RowHeadersVisible = false;
            this.dgvSource.Size = new Size(1572, 261);
            // 
            // gbVouData
            // 
            this.gbVouData.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.gbVouData.Location = new Point(0, 504);
            this.gbVouData.Name = "gbVouData";
            this.gbVouData.Size = new Size(1588, 425);
            this.gbVouData.TabStop = false;
            this.gbVouData.Text = "傳票資料";
            // 
            // frmTrunVouSourceBaseForm
            // 
            this.AutoScroll = true;
            this.ClientSize = new Size(1600, 940);
            this.Controls.Add(this.gbVouData);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbSearch);
            this.Name = "frmTrunVouSourceBaseForm";
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
