using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ACCVOU
{
	partial class frmVOU100AddItem
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVOU100AddItem));
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.PictureBox1 = new PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DataGrid1 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            this.dItemID = new DataGridViewTextBoxColumn();
            this.dItemChineseName = new DataGridViewTextBoxColumn();
            this.dNotes = new DataGridViewTextBoxColumn();
            this.d1 = new DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txFourthClass = new System.Windows.Forms.TextBox();
            this.cboFourthClass = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txThirdClass = new System.Windows.Forms.TextBox();
            this.cboThirdClass = new System.Windows.Forms.ComboBox();
            this.txSecClass = new System.Windows.Forms.TextBox();
            this.cboSecClass = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txFirstClass = new System.Windows.Forms.TextBox();
            this.cboFirstClass = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.butSearch = new System.Windows.Forms.Button();
            this.radioall = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.radioPart = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.txsearch = new System.Windows.Forms.TextBox();
            this.cbosearch = new System.Windows.Forms.ComboBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // PictureBox1
            // 
            this.PictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(0, 0);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(120, 640);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBox1.TabIndex = 42;
            this.PictureBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.DataGrid1);
            this.groupBox2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox2.Location = new System.Drawing.Point(126, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1097, 353);
            this.groupBox2.TabIndex = 238;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "交易科目明細";
            // 
            // DataGrid1
            // 
            this.DataGrid1.AllowUserToAddRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(236)))));
            this.DataGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGrid1.AutoSaveColumnWidth = true;
            this.DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.DataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.DataGrid1.ColumnDataTypes = ((System.Collections.Generic.Dictionary<string, System.Type>)(resources.GetObject("DataGrid1.ColumnDataTypes")));
            this.DataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dItemID,
            this.dItemChineseName,
            this.dNotes,
            this.d1});
            this.DataGrid1.DecimalColumnPrecision = ((System.Collections.Generic.Dictionary<string, int>)(resources.GetObject("DataGrid1.DecimalColumnPrecision")));
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataGrid1.GridColor = System.Drawing.SystemColors.Control;
            this.DataGrid1.Location = new System.Drawing.Point(11, 29);
            this.DataGrid1.Name = "DataGrid1";
            this.DataGrid1.NegativeNumberColor = System.Drawing.Color.Red;
            this.DataGrid1.RowTemplate.Height = 24;
            this.DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGrid1.Size = new System.Drawing.Size(1073, 309);
            this.DataGrid1.TabIndex = 235;
            // 
            // dItemID
            // 
            this.dItemID.DataPropertyName = "ItemID";
            this.dItemID.FillWeight = 150F;
            this.dItemID.HeaderText = "科目代碼";
            this.dItemID.Name = "dItemID";
            this.dItemID.ReadOnly = true;
            this.dItemID.Width = 150;
            // 
            // dItemChineseName
            // 
            this.dItemChineseName.DataPropertyName = "ItemChineseName";
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dItemChineseName.DefaultCellStyle = dataGridViewCellStyle4;
            this.dItemChineseName.FillWeight = 150F;
            this.dItemChineseName.HeaderText = "科目名稱";
            this.dItemChineseName.Name = "dItemChineseName";
            this.dItemChineseName.ReadOnly = true;
            this.dItemChineseName.Width = 435;
            // 
            // dNotes
            // 
            this.dNotes.DataPropertyName = "Notes";
            this.dNotes.HeaderText = "常用摘要";
            this.dNotes.Name = "dNotes";
            this.dNotes.ReadOnly = true;
            this.dNotes.Width = 410;
            // 
            // d1
            // 
            this.d1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.d1.HeaderText = "";
            this.d1.Name = "d1";
            this.d1.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txFourthClass);
            this.groupBox1.Controls.Add(this.cboFourthClass);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txThirdClass);
            this.groupBox1.Controls.Add(this.cboThirdClass);
            this.groupBox1.Controls.Add(this.txSecClass);
            this.groupBox1.Controls.Add(this.cboSecClass);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txFirstClass);
            this.groupBox1.Controls.Add(this.cboFirstClass);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox1.Location = new System.Drawing.Point(126, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1097, 106);
            this.groupBox1.TabIndex = 237;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "篩選條件";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(820, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 20);
            this.label4.TabIndex = 246;
            this.label4.Text = "四級類別代碼";
            // 
            // txFourthClass
            // 
            this.txFourthClass.Location = new System.Drawing.Point(927, 42);
            this.txFourthClass.Multiline = true;
            this.txFourthClass.Name = "txFourthClass";
            this.txFourthClass.Size = new System.Drawing.Size(133, 28);
            this.txFourthClass.TabIndex = 245;
            this.txFourthClass.TextChanged += new System.EventHandler(this.txSecClass_TextChanged);
            // 
            // cboFourthClass
            // 
            this.cboFourthClass.DropDownWidth = 157;
            this.cboFourthClass.FormattingEnabled = true;
            this.cboFourthClass.Location = new System.Drawing.Point(927, 42);
            this.cboFourthClass.Name = "cboFourthClass";
            this.cboFourthClass.Size = new System.Drawing.Size(152, 28);
            this.cboFourthClass.TabIndex = 244;
            this.cboFourthClass.SelectedValueChanged += new System.EventHandler(this.cboFirstClass_SelectedValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(550, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 20);
            this.label3.TabIndex = 243;
            this.label3.Text = "三級類別代碼";
            // 
            // txThirdClass
            // 
            this.txThirdClass.Location = new System.Drawing.Point(657, 42);
            this.txThirdClass.Multiline = true;
            this.txThirdClass.Name = "txThirdClass";
            this.txThirdClass.Size = new System.Drawing.Size(133, 28);
            this.txThirdClass.TabIndex = 242;
            this.txThirdClass.TextChanged += new System.EventHandler(this.txSecClass_TextChanged);
            // 
            // cboThirdClass
            // 
            this.cboThirdClass.DropDownWidth = 157;
            this.cboThirdClass.FormattingEnabled = true;
            this.cboThirdClass.Location = new System.Drawing.Point(657, 42);
            this.cboThirdClass.Name = "cboThirdClass";
            this.cboThirdClass.Size = new System.Drawing.Size(152, 28);
            this.cboThirdClass.TabIndex = 241;
            this.cboThirdClass.SelectedValueChanged += new System.EventHandler(this.cboFirstClass_SelectedValueChanged);
            // 
            // txSecClass
            // 
            this.txSecClass.Location = new System.Drawing.Point(385, 42);
            this.txSecClass.Multiline = true;
            this.txSecClass.Name = "txSecClass";
            this.txSecClass.Size = new System.Drawing.Size(133, 28);
            this.txSecClass.TabIndex = 239;
            this.txSecClass.TextChanged += new System.EventHandler(this.txSecClass_TextChanged);
            // 
            // cboSecClass
            // 
            this.cboSecClass.DropDownWidth = 157;
            this.cboSecClass.FormattingEnabled = true;
            this.cboSecClass.Location = new System.Drawing.Point(385, 42);
            this.cboSecClass.Name = "cboSecClass";
            this.cboSecClass.Size = new System.Drawing.Size(152, 28);
            this.cboSecClass.TabIndex = 238;
            this.cboSecClass.SelectedValueChanged += new System.EventHandler(this.cboFirstClass_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 20);
            this.label1.TabIndex = 237;
            this.label1.Text = "一級類別代碼";
            // 
            // txFirstClass
            // 
            this.txFirstClass.Location = new System.Drawing.Point(114, 42);
            this.txFirstClass.Multiline = true;
            this.txFirstClass.Name = "txFirstClass";
            this.txFirstClass.Size = new System.Drawing.Size(133, 28);
            this.txFirstClass.TabIndex = 236;
            this.txFirstClass.TextChanged += new System.EventHandler(this.txSecClass_TextChanged);
            // 
            // cboFirstClass
            // 
            this.cboFirstClass.DropDownWidth = 157;
            this.cboFirstClass.FormattingEnabled = true;
            this.cboFirstClass.Location = new System.Drawing.Point(114, 42);
            this.cboFirstClass.Name = "cboFirstClass";
            this.cboFirstClass.Size = new System.Drawing.Size(152, 28);
            this.cboFirstClass.TabIndex = 235;
            this.cboFirstClass.SelectedValueChanged += new System.EventHandler(this.cboFirstClass_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(279, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 20);
            this.label2.TabIndex = 240;
            this.label2.Text = "二級類別代碼";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.butSearch);
            this.groupBox3.Controls.Add(this.radioall);
            this.groupBox3.Controls.Add(this.radioPart);
            this.groupBox3.Controls.Add(this.txsearch);
            this.groupBox3.Controls.Add(this.cbosearch);
            this.groupBox3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox3.Location = new System.Drawing.Point(126, 480);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1097, 112);
            this.groupBox3.TabIndex = 239;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "搜尋條件";
            // 
            // butSearch
            // 
            this.butSearch.Location = new System.Drawing.Point(974, 42);
            this.butSearch.Name = "butSearch";
            this.butSearch.Size = new System.Drawing.Size(110, 30);
            this.butSearch.TabIndex = 235;
            this.butSearch.Text = "搜尋";
            this.butSearch.UseVisualStyleBackColor = true;
            this.butSearch.Click += new System.EventHandler(this.search_Click);
            // 
            // radioall
            // 
            this.radioall.AutoSize = true;
            this.radioall.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(184)))));
            this.radioall.Location = new System.Drawing.Point(251, 79);
            this.radioall.MinimumSize = new System.Drawing.Size(0, 21);
            this.radioall.Name = "radioall";
            this.radioall.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.radioall.Size = new System.Drawing.Size(101, 24);
            this.radioall.TabIndex = 237;
            this.radioall.TabStop = true;
            this.radioall.Text = "完全符合";
            this.radioall.UnCheckedColor = System.Drawing.Color.DimGray;
            this.radioall.UseVisualStyleBackColor = true;
            // 
            // radioPart
            // 
            this.radioPart.AutoSize = true;
            this.radioPart.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(184)))));
            this.radioPart.Location = new System.Drawing.Point(138, 79);
            this.radioPart.MinimumSize = new System.Drawing.Size(0, 21);
            this.radioPart.Name = "radioPart";
            this.radioPart.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.radioPart.Size = new System.Drawing.Size(101, 24);
            this.radioPart.TabIndex = 235;
            this.radioPart.TabStop = true;
            this.radioPart.Text = "部分符合";
            this.radioPart.UnCheckedColor = System.Drawing.Color.DimGray;
            this.radioPart.UseVisualStyleBackColor = true;
            // 
            // txsearch
            // 
            this.txsearch.Location = new System.Drawing.Point(136, 42);
            this.txsearch.Name = "txsearch";
            this.txsearch.Size = new System.Drawing.Size(832, 29);
            this.txsearch.TabIndex = 236;
            this.txsearch.TextChanged += new System.EventHandler(this.txsearch_TextChanged);
            // 
            // cbosearch
            // 
            this.cbosearch.FormattingEnabled = true;
            this.cbosearch.Items.AddRange(new object[] {
            "科目代碼",
            "科目名稱 "});
            this.cbosearch.Location = new System.Drawing.Point(11, 42);
            this.cbosearch.Name = "cbosearch";
            this.cbosearch.Size = new System.Drawing.Size(121, 28);
            this.cbosearch.TabIndex = 235;
            // 
            // butOK
            // 
            this.butOK.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.butOK.Location = new System.Drawing.Point(984, 598);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(110, 30);
            this.butOK.TabIndex = 240;
            this.butOK.Text = "確定";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.butCancel.Location = new System.Drawing.Point(1100, 598);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(110, 30);
            this.butCancel.TabIndex = 241;
            this.butCancel.Text = "取消";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // frmVOU100AddItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1231, 636);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.PictureBox1);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVOU100AddItem";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "選擇會計科目";
            this.Load += new System.EventHandler(this.frmVOU100AddItem_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Esc_Exit_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}
