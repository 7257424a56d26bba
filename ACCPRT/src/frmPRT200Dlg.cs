/*
 * Runs a dialog that maps cash flow categories to account items. RefreshData loads one DataSet and
 * chains two BindingSources, so the right grid and the three labels follow whichever category row
 * is current in the left grid. Add and delete change only the in-memory detail table. Save looks
 * for item IDs missing from the account item list, asks for confirmation if there are any, and
 * passes the whole DataSet to RunUpdateData. The form then closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ACCBase;
using ACCBase.popupForm;
using ACCDAL;
using ACCDAL.ProcessDAL;
using ACCDAL.PRT;
using System.Linq;
using System.Collections.Generic;
using com.jalroNex.IFComponents;
using com.jalroNex.IFComponents.IFMessageBox;
namespace ACCPRT
{   
	public class frmPRT200Dlg : ACCBase.FormBase
	{       
        /// <summary>
        /// Builds the DataSet and later writes it back; each RefreshData call replaces the DataSet.
        /// </summary>
        PRT200Dlg objPRT200Dlg = new PRT200Dlg();
        AccParameter objAccParameter = new AccParameter();
        DataSet dsPRT200Dlg;
        /// <summary>
        /// Points at the same "PRT200Dlg" table that the detail grid shows, so rows added here show
        /// up in DataGrid2 when their category is current.
        /// </summary>
        DataTable dtPRT200DlgDetail;
        BindingManagerBase bmMaster = null;
        private IContainer components;
        /// <summary>
        /// Master source over the category table; the detail source below is chained to it, so
        /// moving this position changes which detail rows are visible.
        /// </summary>
        BindingSource bsCloseItemMaster = new BindingSource();
        BindingSource bsCloseItemDetail = new BindingSource();
		#region #Windows Form Designer#==================================================================================	
        internal Button btnCancel;
        internal Button butSave;
        private GroupBox groupBox1;
        private PictureBox PictureBox1;
        internal Panel Panel2;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        internal Panel Panel1;
        private Button btnDelete;
        private Button btnAdd;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dITypeNameMaster;
        private DataGridViewTextBoxColumn dIType2;
        private DataGridViewTextBoxColumn d;
        private Label lbNotes;
        private Label lbItemChineseName;
        private Label lbItemID;
        private Label label22;
        private Label label14;
        private Label label12;
        private DataGridViewTextBoxColumn ddItemID;
        private DataGridViewTextBoxColumn dItemChineseName;
        private DataGridViewTextBoxColumn dNotes;
        private DataGridViewTextBoxColumn dIType1;
        private DataGridViewTextBoxColumn dITypeName2;
        internal com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid1;
        internal com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid2;
        public frmPRT200Dlg()
		{			
			InitializeComponent();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and binds each grid column to a table field through DataPropertyName;
        /// AcceptButton is btnCancel, so pressing Enter closes without saving.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPRT200Dlg));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            this.Panel2 = new Panel();
            this.groupBox3 = new GroupBox();
            this.lbNotes = new Label();
            this.lbItemChineseName = new Label();
            this.lbItemID = new Label();
            this.label22 = new Label();
            this.label14 = new Label();
            this.label12 = new Label();
            this.groupBox2 = new GroupBox();
            this.btnDelete = new Button();
            this.btnAdd = new Button();
            this.DataGrid2 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            this.ddItemID = new DataGridViewTextBoxColumn();
            this.dItemChineseName = new DataGridViewTextBoxColumn();
            this.dNotes = new DataGridViewTextBoxColumn();
            this.dIType1 = new DataGridViewTextBoxColumn();
            this.dITypeName2 = new DataGridViewTextBoxColumn();
            this.groupBox1 = new GroupBox();
            this.DataGrid1 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dITypeNameMaster = new DataGridViewTextBoxColumn();
            this.dIType2 = new DataGridViewTextBoxColumn();
            this.d = new DataGridViewTextBoxColumn();
            this.Panel1 = new Panel();
            this.btnCancel = new Button();
            this.butSave = new Button();
            this.PictureBox1 = new PictureBox();
            this.Panel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid2)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.groupBox3);
            this.Panel2.Controls.Add(this.groupBox2);
            this.Panel2.Controls.Add(this.groupBox1);
            this.Panel2.Dock = DockStyle.Fill;
            this.Panel2.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.Panel2.Location = new Point(120, 0);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new Size(734, 634);
            this.Panel2.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbNotes);
            this.groupBox3.Controls.Add(this.lbItemChineseName);
            this.groupBox3.Controls.Add(this.lbItemID);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Location = new Point(283, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(438, 135);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "科目資訊";
            // 
            // lbNotes
            // 
            this.lbNotes.Location = new Point(95, 105);
            this.lbNotes.Name = "lbNotes";
            this.lbNotes.Size = new Size(337, 25);
            this.lbNotes.TabIndex = 14;
            // 
            // lbItemChineseName
            // 
            this.lbItemChineseName.Location = new Point(95, 64);
            this.lbItemChineseName.Name = "lbItemChineseName";
            this.lbItemChineseName.Size = new Size(337, 25);
            this.lbItemChineseName.TabIndex = 13;
            // 
            // lbItemID
            // 
            this.lbItemID.Location = new Point(95, 24);
            this.lbItemID.Name = "lbItemID";
            this.lbItemID.Size = new Size(337, 25);
            this.lbItemID.TabIndex = 12;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(15, 107);
            this.label22.Name = "label22";
            this.label22.Size = new Size(77, 20);
            this.label22.TabIndex = 11;
            this.label22.Text = "備        註:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(15, 66);
            this.label14.Name = "label14";
            this.label14.Size = new Size(77, 20);
            this.label14.TabIndex = 10;
            this.label14.Text = "科目名稱:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(15, 26);
            this.label12.Name = "label12";
            this.label12.Size = new Size(77, 20);
            this.label12.TabIndex = 9;
            this.label12.Text = "科目代碼:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDelete);
            this.groupBox2.Controls.Add(this.btnAdd);
            this.groupBox2.Controls.Add(this.DataGrid2);
            this.groupBox2.Location = new Point(283, 151);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(438, 474);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "各分類科目";
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new Point(375, 69);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(57, 37);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = ((Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new Point(375, 26);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(57, 37);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // DataGrid2
            // 
            this.DataGrid2.AllowUserToAddRows = false;
            this.DataGrid2.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(236)))));
            this.DataGrid2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGrid2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.DataGrid2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.DataGrid2.BackgroundColor = Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.DataGrid2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.DataGrid2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGrid2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid2.Columns.AddRange(new DataGridViewColumn[] {
            this.ddItemID,
            this.dItemChineseName,
            this.dNotes,
            this.dIType1,
            this.dITypeName2});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.DataGrid2.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataGrid2.GridColor = Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(189)))), ((int)(((byte)(201)))));
            this.DataGrid2.Location = new Point(7, 26);
            this.DataGrid2.Name = "DataGrid2";
            this.DataGrid2.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.DataGrid2.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGrid2.RowHeadersVisible = false;
            this.DataGrid2.RowTemplate.Height = 24;
            this.DataGrid2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DataGrid2.Size = new Size(363, 438);
            this.DataGrid2.TabIndex = 1;
            this.DataGrid2.Click += new EventHandler(this.DataGrid2_Click);
            // 
            // ddItemID
            // 
            this.ddItemID.DataPropertyName = "ItemID";
            this.ddItemID.HeaderText = "科目編號";
            this.ddItemID.Name = "ddItemID";
            this.ddItemID.ReadOnly = true;
            // 
            // dItemChineseName
            // 
            this.dItemChineseName.DataPropertyName = "ItemChineseName";
            this.dItemChineseName.HeaderText = "科目名稱";
            this.dItemChineseName.Name = "dItemChineseName";
            this.dItemChineseName.ReadOnly = true;
            // 
            // dNotes
            // 
            this.dNotes.DataPropertyName = "Notes";
            this.dNotes.HeaderText = "備註";
            this.dNotes.Name = "dNotes";
            this.dNotes.ReadOnly = true;
            this.dNotes.Visible = false;
            // 
            // dIType1
            // 
            this.dIType1.DataPropertyName = "IType";
            this.dIType1.HeaderText = "IType";
            this.dIType1.Name = "dIType1";
            this.dIType1.ReadOnly = true;
            this.dIType1.Visible = false;
            // 
            // dITypeName2
            // 
            this.dITypeName2.DataPropertyName = "ITypeName";
            this.dITypeName2.HeaderText = "ITypeName";
            this.dITypeName2.Name = "dITypeName2";
            this.dITypeName2.ReadOnly = true;
            this.dITypeName2.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.DataGrid1);
            this.groupBox1.Location = new Point(7, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(270, 614);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "現金流量表項目分類";
            // 
            // DataGrid1
            // 
            this.DataGrid1.AllowUserToAddRows = false;
            this.DataGrid1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(236)))));
            this.DataGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.DataGrid1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.DataGrid1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.DataGrid1.BackgroundColor = Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.DataGrid1.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.DataGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.DataGrid1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid1.ColumnHeadersVisible = false;
            this.DataGrid1.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dITypeNameMaster,
            this.dIType2,
            this.d});
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = SystemColors.Window;
            dataGridViewCellStyle7.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle7.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.False;
            this.DataGrid1.DefaultCellStyle = dataGridViewCellStyle7;
            this.DataGrid1.GridColor = Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(189)))), ((int)(((byte)(201)))));
            this.DataGrid1.Location = new Point(7, 26);
            this.DataGrid1.Name = "DataGrid1";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = SystemColors.Control;
            dataGridViewCellStyle8.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle8.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            this.DataGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.DataGrid1.RowHeadersVisible = false;
            this.DataGrid1.RowTemplate.Height = 24;
            this.DataGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DataGrid1.Size = new Size(256, 578);
            this.DataGrid1.TabIndex = 304;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "ITypeName";
            this.dataGridViewTextBoxColumn2.FillWeight = 199.0196F;
            this.dataGridViewTextBoxColumn2.HeaderText = "項目名稱";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dITypeNameMaster
            // 
            this.dITypeNameMaster.DataPropertyName = "ITypeNameMaster";
            this.dITypeNameMaster.HeaderText = "ITypeNameMaster";
            this.dITypeNameMaster.Name = "dITypeNameMaster";
            this.dITypeNameMaster.ReadOnly = true;
            this.dITypeNameMaster.Visible = false;
            // 
            // dIType2
            // 
            this.dIType2.DataPropertyName = "IType";
            this.dIType2.HeaderText = "IType";
            this.dIType2.Name = "dIType2";
            this.dIType2.ReadOnly = true;
            this.dIType2.Visible = false;
            // 
            // d
            // 
            this.d.FillWeight = 4.012491F;
            this.d.HeaderText = "";
            this.d.Name = "d";
            this.d.ReadOnly = true;
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.btnCancel);
            this.Panel1.Controls.Add(this.butSave);
            this.Panel1.Dock = DockStyle.Bottom;
            this.Panel1.Location = new Point(120, 634);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new Size(734, 37);
            this.Panel1.TabIndex = 141;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnCancel.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.btnCancel.Location = new Point(616, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(110, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // butSave
            // 
            this.butSave.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.butSave.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.butSave.Location = new Point(500, 0);
            this.butSave.Name = "butSave";
            this.butSave.Size = new Size(110, 30);
            this.butSave.TabIndex = 0;
            this.butSave.Text = "確定";
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new EventHandler(this.butSave_Click);
            // 
            // PictureBox1
            // 
            this.PictureBox1.Dock = DockStyle.Left;
            this.PictureBox1.Image = ((Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new Point(0, 0);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new Size(120, 671);
            this.PictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.PictureBox1.TabIndex = 2;
            this.PictureBox1.TabStop = false;
            // 
            // frmPRT200Dlg
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(854, 671);
            this.Controls.Add(this.Panel2);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.PictureBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPRT200Dlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "現金流量表項目維護";
            this.Load += new EventHandler(this.frmPRT200Dlg_Load);
            this.Panel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
            this.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion 
        #region #Function Zoom#=================================================================================================	
        protected void RefreshData()
        {
            try
            {
                dsPRT200Dlg=objPRT200Dlg.CreateDataSet();

                DataGrid1.DataSource = dsPRT200Dlg;
                DataGrid1.DataMember = "PRT200CashParameter";

                DataGrid2.DataSource = dsPRT200Dlg;
                DataGrid2.DataMember = "PRT200Dlg";


                dtPRT200DlgDetail = dsPRT200Dlg.Tables["PRT200Dlg"];

                bmMaster = BindingContext[dsPRT200Dlg, "PRT200CashParameter"];
                bsCloseItemMaster.DataSource = dsPRT200Dlg.Tables["PRT200CashParameter"];

                // Binding to the master source through the "MasterDetail" relation limits the
                // detail view to the child rows of the current category.
                bsCloseItemDetail.DataSource = bsCloseItemMaster;
                bsCloseItemDetail.DataMember = "MasterDetail";


                DataGrid1.DataSource = bsCloseItemMaster;
                DataGrid2.DataSource = bsCloseItemDetail;


                // Clearing first lets RefreshData run again, because WinForms throws when a second
                // binding targets the same Text property.
                lbItemID.DataBindings.Clear();
                lbItemID.DataBindings.Add("Text", bsCloseItemDetail, "ItemID");

                lbItemChineseName.DataBindings.Clear();
                lbItemChineseName.DataBindings.Add("Text", bsCloseItemDetail, "ItemChineseName");

                lbNotes.DataBindings.Clear();
                lbNotes.DataBindings.Add("Text", bsCloseItemDetail, "Notes");
            }
            catch (Exception errMsg)
            {
                // On failure the dialog stays open with whatever bindings were set before the
                // exception.
                IFMessage.Show(errMsg.Message, "訊息",  IFMessageBoxButtons.OK,  IFMessageBoxIcon.Error);
            }

		}	
        #endregion	
        #region #事件#=====================================================================================================	

        private void frmPRT200Dlg_Load(object sender, EventArgs e)
        {
            SetGridUIFormat(this.DataGrid2);
            SetGridUIFormat(this.DataGrid1);
            SetPopFormBanner(PictureBox1);
            // Grid formatting runs before RefreshData binds data.
            RefreshData();
            DataGrid2.Visible = true;    
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> NewItemID = new List<string>();
                bool IsAdd = false;
                foreach (DataRow dr in dsPRT200Dlg.Tables["PRT200Dlg"].Rows)
                {
                    // Calls GetAccItem once per detail row; an item counts as existing when its
                    // upper-cased ID equals the trimmed detail ID, e.g. "A100" matches a detail
                    // value of "A100 ".
                    if (objAccParameter.GetAccItem().AsEnumerable().Where(p => p["ItemID"].ToString().ToUpper() == dr["ItemID"].ToString().Trim()).Select(dr1 => (string)dr1["ItemID"]).Count() <= 0)
                        NewItemID.Add(dr["ItemID"].ToString());
                }
                if (NewItemID.Count > 0)
                {
                    IsAdd = true;
                    // Cancelling returns before this.Close, so the user stays in the dialog with
                    // unsaved edits.
                    if (IFMessage.Show("系統將自動幫您新增尚未存在的科目，請確認是否要儲存", "訊息", IFMessageBoxButtons.OKCancel, IFMessageBoxIcon.Question) != IFMessageBoxDialogResult.OK)
                        return;
                }

                // IsAdd is true only when at least one detail ID was not in the account item list.
                if (objPRT200Dlg.RunUpdateData(dsPRT200Dlg, IsAdd))
                {
                    IFMessage.Show("儲存成功!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.None);
                }
                else
                {
                    IFMessage.Show("儲存失敗!!", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
                }
            }
            catch (Exception errMsg)
            {
                IFMessage.Show("儲存失敗!!" + errMsg.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            // Reached after success, a false result, or an exception, so the dialog closes in all
            // three cases.
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        #endregion

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
               string Itemtype = "";

                // Commits pending grid edits so Current reflects the selected category; if there
                // are no categories, Current is null and the cast below lands in the general
                // catch.
                bsCloseItemMaster.EndEdit();
                bsCloseItemDetail.EndEdit();
                DataRow dr = ((DataRowView)(bsCloseItemMaster.Current)).Row;
                // The categories for interest received, interest paid and income tax paid open the
                // selection list with the "ItemIDForCashPart" key; all other categories use
                // "ItemIDForCash".
                if(dr["ITypeName"].ToString() == "收取之利息" | dr["ITypeName"].ToString() == "支付之利息" | dr["ITypeName"].ToString() == "支付之所得稅")
                { 
                    Itemtype = "ItemIDForCashPart";
                }else
                {
                    Itemtype = "ItemIDForCash";
                }
                frmSelectData objfrmSelectData = new frmSelectData(Itemtype, true);
                // Nothing is added unless the popup returns OK with a non-empty DataID.
                if (objfrmSelectData.ShowDialog() == DialogResult.OK && objfrmSelectData.DataID != "")
                {
                    foreach (DataGridViewRow r in objfrmSelectData.SelectedRows)
			        {
                        string type = dr["IType"].ToString();
                        // A duplicate is the same ItemID under the same IType anywhere in the
                        // detail table. Returning here keeps rows already added in this loop and
                        // skips the rest: selecting A, B, C with B already present adds A only,
                        // and skips the EndEdit below.
                        if (dtPRT200DlgDetail.AsEnumerable().Where(p => p["ItemID"].ToString().ToUpper() == r.Cells[0].Value.ToString()).Where(p => p["IType"].ToString().ToUpper() == type).Select(p => (object)p["ItemID"]).Count() > 0)
                        {
                            IFMessage.Show(r.Cells[0].Value.ToString() + r.Cells[1].Value.ToString() + "已重複登打", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Question);
                            return;
                        }

                        DataRow dr_PRT200Dlg = dtPRT200DlgDetail.NewRow();

                        // Selected rows supply the ID in cell 0 and the name in cell 1; IType and
                        // ITypeName are copied from the current category.
                        dr_PRT200Dlg["ItemID"] = r.Cells[0].Value;
                        dr_PRT200Dlg["ItemChineseName"] = r.Cells[1].Value;
                        dr_PRT200Dlg["IType"] = dr["IType"];
                        dr_PRT200Dlg["ITypeName"] = dr["ITypeName"];

                        dtPRT200DlgDetail.Rows.Add(dr_PRT200Dlg);

                        // Re-sorts by the item ID column after each insert.
                        DataGrid2.Sort(this.DataGrid2.Columns[0], ListSortDirection.Ascending);
                    }
                    bsCloseItemDetail.EndEdit();

                }
            }
            catch (InvalidOperationException)  // 判斷是否有點擊線段
            {
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            catch (Exception errMsg)
            {
                IFMessage.Show(errMsg.Message.ToString(), "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.DataGrid2.RowCount == 0)
            {
                return;
            }
            try
            {
                    // Removes the current row of the filtered detail view, meaning the selected
                    // item of the selected category.
                    bsCloseItemDetail.RemoveAt(bsCloseItemDetail.Position);
                    // AcceptChanges on the whole detail table makes the removal final and also
                    // marks every added or modified row in it as unchanged.
                    dtPRT200DlgDetail.AcceptChanges();
                    bsCloseItemDetail.EndEdit();
            }
            catch (InvalidOperationException)  // 判斷是否有點擊線段
            {
                IFMessage.Show("點擊線段，選取無效", "Error", IFMessageBoxButtons.OK);
            }
            catch (Exception errMsg)
            {
                IFMessage.Show(errMsg.Message.ToString(), "Error", IFMessageBoxButtons.OK);
            }
        }
        private void DataGrid2_Click(object sender, EventArgs e)
        {
            // Button states refresh only when DataGrid2 is clicked, so they can lag behind adds
            // and deletes until the next click.
            btnAdd.Enabled = DataGrid1.Rows.Count > 0;
            btnDelete.Enabled = DataGrid2.Rows.Count > 0;
        }
    }
}
