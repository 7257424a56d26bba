namespace ACCBAS.AccIncomeForm
{
    partial class SelectFirstClass
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 元件設計工具產生的程式碼


        private new void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFirstClass));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.search = new System.Windows.Forms.Button();
            this.radioall = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.radioPart = new com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton();
            this.txsearch = new System.Windows.Forms.TextBox();
            this.cbosearch = new System.Windows.Forms.ComboBox();
            this.DataGrid1 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            this.d1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PictureBox1
            // 
            this.PictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(0, 0);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(120, 581);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBox1.TabIndex = 233;
            this.PictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.search);
            this.groupBox1.Controls.Add(this.radioall);
            this.groupBox1.Controls.Add(this.radioPart);
            this.groupBox1.Controls.Add(this.txsearch);
            this.groupBox1.Controls.Add(this.cbosearch);
            this.groupBox1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox1.Location = new System.Drawing.Point(127, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(798, 100);
            this.groupBox1.TabIndex = 234;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "搜尋條件";
            // 
            // search
            // 
            this.search.Location = new System.Drawing.Point(681, 30);
            this.search.Name = "search";
            this.search.Size = new System.Drawing.Size(110, 30);
            this.search.TabIndex = 235;
            this.search.Text = "搜尋";
            this.search.UseVisualStyleBackColor = true;
            this.search.Click += new System.EventHandler(this.search_Click);
            // 
            // radioall
            // 
            this.radioall.AutoSize = true;
            this.radioall.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(184)))));
            this.radioall.Location = new System.Drawing.Point(277, 66);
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
            this.radioPart.Location = new System.Drawing.Point(164, 66);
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
            this.txsearch.Location = new System.Drawing.Point(164, 31);
            this.txsearch.Name = "txsearch";
            this.txsearch.Size = new System.Drawing.Size(511, 29);
            this.txsearch.TabIndex = 236;
            // 
            // cbosearch
            // 
            this.cbosearch.FormattingEnabled = true;
            this.cbosearch.Location = new System.Drawing.Point(18, 32);
            this.cbosearch.Name = "cbosearch";
            this.cbosearch.Size = new System.Drawing.Size(140, 28);
            this.cbosearch.TabIndex = 235;
            // 
            // DataGrid1
            // 
            this.DataGrid1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(236)))));
            this.DataGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGrid1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.DataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.DataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.d1,
            this.d2,
            this.d3,
            this.d4,
            this.d5,
            this.d6,
            this.d});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGrid1.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataGrid1.GridColor = System.Drawing.SystemColors.Control;
            this.DataGrid1.Location = new System.Drawing.Point(7, 30);
            this.DataGrid1.Name = "DataGrid1";
            this.DataGrid1.RowTemplate.Height = 24;
            this.DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGrid1.Size = new System.Drawing.Size(784, 388);
            this.DataGrid1.TabIndex = 235;
            // 
            // d1
            // 
            this.d1.FillWeight = 113.7056F;
            this.d1.HeaderText = "";
            this.d1.Name = "d1";
            this.d1.ReadOnly = true;
            this.d1.Width = 102;
            // 
            // d2
            // 
            this.d2.FillWeight = 113.7056F;
            this.d2.HeaderText = "";
            this.d2.Name = "d2";
            this.d2.ReadOnly = true;
            this.d2.Width = 103;
            // 
            // d3
            // 
            this.d3.FillWeight = 113.7056F;
            this.d3.HeaderText = "";
            this.d3.Name = "d3";
            this.d3.ReadOnly = true;
            this.d3.Width = 102;
            // 
            // d4
            // 
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.d4.DefaultCellStyle = dataGridViewCellStyle3;
            this.d4.FillWeight = 113.7056F;
            this.d4.HeaderText = "";
            this.d4.Name = "d4";
            this.d4.ReadOnly = true;
            this.d4.Width = 103;
            // 
            // d5
            // 
            this.d5.FillWeight = 113.7056F;
            this.d5.HeaderText = "";
            this.d5.Name = "d5";
            this.d5.ReadOnly = true;
            this.d5.Width = 102;
            // 
            // d6
            // 
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.d6.DefaultCellStyle = dataGridViewCellStyle4;
            this.d6.FillWeight = 113.7056F;
            this.d6.HeaderText = "";
            this.d6.Name = "d6";
            this.d6.ReadOnly = true;
            this.d6.Width = 103;
            // 
            // d
            // 
            this.d.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.d.FillWeight = 17.7665F;
            this.d.HeaderText = "";
            this.d.Name = "d";
            this.d.ReadOnly = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.DataGrid1);
            this.groupBox2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox2.Location = new System.Drawing.Point(127, 110);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(798, 425);
            this.groupBox2.TabIndex = 236;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "會計一級類別清單";
            // 
            // butCancel
            // 
            this.butCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.butCancel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.butCancel.Location = new System.Drawing.Point(814, 543);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(110, 30);
            this.butCancel.TabIndex = 238;
            this.butCancel.Text = "取消";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butOK
            // 
            this.butOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.butOK.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.butOK.Location = new System.Drawing.Point(686, 543);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(110, 30);
            this.butOK.TabIndex = 237;
            this.butOK.Text = "確定";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // SelectFirstClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 581);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.PictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectFirstClass";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "檢視四級類別";
            this.Load += new System.EventHandler(this.SelectFirstClass_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected internal System.Windows.Forms.PictureBox PictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton radioall;
        private com.jalroNex.IFComponents.IFRadioButton_For_FX48.IFRadioButton radioPart;
        private System.Windows.Forms.TextBox txsearch;
        private System.Windows.Forms.ComboBox cbosearch;
        private System.Windows.Forms.Button search;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn d1;
        private System.Windows.Forms.DataGridViewTextBoxColumn d2;
        private System.Windows.Forms.DataGridViewTextBoxColumn d3;
        private System.Windows.Forms.DataGridViewTextBoxColumn d4;
        private System.Windows.Forms.DataGridViewTextBoxColumn d5;
        private System.Windows.Forms.DataGridViewTextBoxColumn d6;
        private System.Windows.Forms.DataGridViewTextBoxColumn d;
    }
}
