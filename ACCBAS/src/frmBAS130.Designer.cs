using System;
using System.Collections.Generic;
using com.jalroNex.IFComponents.IFMessageBox;

namespace ACCBAS
{
    partial class frmBAS130 : ACCBase.frmBase
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 設計工具所產生的程式碼

        internal System.Windows.Forms.Panel Panel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.TextBox txRecordID;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.ComboBox cboVoucherType;
        internal System.Windows.Forms.Label Label2;
        private System.Windows.Forms.TextBox txRecordName;
        internal System.Windows.Forms.ComboBox cboID;
        internal System.Windows.Forms.Label Label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btndel;
        private System.Windows.Forms.Button btnadd;
        internal com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView DataGrid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDepNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dRecordID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSEQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn dItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dItemChineseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDepName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;

        /// <summary>
        /// 設計工具支援所必須的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBAS130));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btndel = new System.Windows.Forms.Button();
            this.btnadd = new System.Windows.Forms.Button();
            this.DataGrid1 = new com.jalroNex.IFComponents.DorneVexDataGridView_For_FX48.DorneVexDataGridView();
            this.dDepNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRecordID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSEQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dItemChineseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDepName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txRecordID = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txRecordName = new System.Windows.Forms.TextBox();
            this.cboID = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.cboVoucherType = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.ulToolbar)).BeginInit();
            this.Panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ulToolbar
            // 
            this.ulToolbar.MenuSettings.ForceSerialization = true;
            this.ulToolbar.ToolbarSettings.ForceSerialization = true;
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.groupBox2);
            this.Panel1.Controls.Add(this.groupBox1);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Panel1.Location = new System.Drawing.Point(0, 31);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(1120, 572);
            this.Panel1.TabIndex = 144;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btndel);
            this.groupBox2.Controls.Add(this.btnadd);
            this.groupBox2.Controls.Add(this.DataGrid1);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(12, 173);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1096, 388);
            this.groupBox2.TabIndex = 40;
            this.groupBox2.TabStop = false;
            // 
            // btndel
            // 
            this.btndel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btndel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btndel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(126)))));
            this.btndel.Image = ((System.Drawing.Image)(resources.GetObject("btndel.Image")));
            this.btndel.Location = new System.Drawing.Point(984, 120);
            this.btndel.Name = "btndel";
            this.btndel.Size = new System.Drawing.Size(100, 84);
            this.btndel.TabIndex = 217;
            this.btndel.Text = "刪除";
            this.btndel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btndel.UseVisualStyleBackColor = true;
            this.btndel.Click += new System.EventHandler(this.btndel_Click);
            // 
            // btnadd
            // 
            this.btnadd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnadd.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnadd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(126)))));
            this.btnadd.Image = ((System.Drawing.Image)(resources.GetObject("btnadd.Image")));
            this.btnadd.Location = new System.Drawing.Point(984, 24);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new System.Drawing.Size(100, 84);
            this.btnadd.TabIndex = 216;
            this.btnadd.Text = "新增";
            this.btnadd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnadd.UseVisualStyleBackColor = true;
            this.btnadd.Click += new System.EventHandler(this.btnadd_Click);
            // 
            // DataGrid1
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(236)))));
            this.DataGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGrid1.AutoSaveColumnWidth = true;
            this.DataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.DataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.DataGrid1.ColumnDataTypes = ((System.Collections.Generic.Dictionary<string, System.Type>)(resources.GetObject("DataGrid1.ColumnDataTypes")));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dDepNo,
            this.dRecordID,
            this.dSEQ,
            this.dItemID,
            this.dItemChineseName,
            this.dDepName,
            this.dDBalance,
            this.dCBalance,
            this.dNotes,
            this.Column1});
            this.DataGrid1.DecimalColumnPrecision = ((System.Collections.Generic.Dictionary<string, int>)(resources.GetObject("DataGrid1.DecimalColumnPrecision")));
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataGrid1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(189)))), ((int)(((byte)(201)))));
            this.DataGrid1.Location = new System.Drawing.Point(12, 51);
            this.DataGrid1.Name = "DataGrid1";
            this.DataGrid1.NegativeNumberColor = System.Drawing.Color.Red;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.DataGrid1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.DataGrid1.RowTemplate.Height = 24;
            this.DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGrid1.Size = new System.Drawing.Size(960, 324);
            this.DataGrid1.TabIndex = 215;
            this.DataGrid1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DataGrid1_CellValidating);
            this.DataGrid1.CurrentCellChanged += new System.EventHandler(this.DataGrid1_CurrentCellChanged_1);
            this.DataGrid1.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGrid1_RowHeaderMouseDoubleClick);
            this.DataGrid1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.DataGrid1_Scroll);
            this.DataGrid1.Click += new System.EventHandler(this.DataGrid1_Click);
            this.DataGrid1.Paint += new System.Windows.Forms.PaintEventHandler(this.DataGrid1_Paint_1);
            this.DataGrid1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DataGrid1_MouseUp);
            // 
            // dDepNo
            // 
            this.dDepNo.DataPropertyName = "DepNo";
            this.dDepNo.HeaderText = "DepNo";
            this.dDepNo.Name = "dDepNo";
            this.dDepNo.Visible = false;
            // 
            // dRecordID
            // 
            this.dRecordID.DataPropertyName = "RecordID";
            this.dRecordID.HeaderText = "RecordID";
            this.dRecordID.Name = "dRecordID";
            this.dRecordID.Visible = false;
            // 
            // dSEQ
            // 
            this.dSEQ.DataPropertyName = "SEQ";
            this.dSEQ.HeaderText = "SEQ";
            this.dSEQ.Name = "dSEQ";
            this.dSEQ.Visible = false;
            // 
            // dItemID
            // 
            this.dItemID.DataPropertyName = "ItemID";
            this.dItemID.FillWeight = 108.928F;
            this.dItemID.HeaderText = "會計科目";
            this.dItemID.Name = "dItemID";
            this.dItemID.Width = 105;
            // 
            // dItemChineseName
            // 
            this.dItemChineseName.DataPropertyName = "ItemChineseName";
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dItemChineseName.DefaultCellStyle = dataGridViewCellStyle6;
            this.dItemChineseName.FillWeight = 108.928F;
            this.dItemChineseName.HeaderText = "科目名稱";
            this.dItemChineseName.Name = "dItemChineseName";
            this.dItemChineseName.Width = 253;
            // 
            // dDepName
            // 
            this.dDepName.DataPropertyName = "DepName";
            this.dDepName.FillWeight = 108.928F;
            this.dDepName.HeaderText = "部        門";
            this.dDepName.Name = "dDepName";
            this.dDepName.Width = 104;
            // 
            // dDBalance
            // 
            this.dDBalance.DataPropertyName = "DAmount";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dDBalance.DefaultCellStyle = dataGridViewCellStyle7;
            this.dDBalance.FillWeight = 108.928F;
            this.dDBalance.HeaderText = "借方金額";
            this.dDBalance.Name = "dDBalance";
            this.dDBalance.Width = 105;
            // 
            // dCBalance
            // 
            this.dCBalance.DataPropertyName = "CAmount";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dCBalance.DefaultCellStyle = dataGridViewCellStyle8;
            this.dCBalance.FillWeight = 108.928F;
            this.dCBalance.HeaderText = "貸方金額";
            this.dCBalance.Name = "dCBalance";
            this.dCBalance.Width = 105;
            // 
            // dNotes
            // 
            this.dNotes.DataPropertyName = "Notes";
            this.dNotes.FillWeight = 381.2481F;
            this.dNotes.HeaderText = "摘        要";
            this.dNotes.Name = "dNotes";
            this.dNotes.Width = 240;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.FillWeight = 24.11168F;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label5.ForeColor = System.Drawing.Color.Maroon;
            this.label5.Location = new System.Drawing.Point(12, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(960, 27);
            this.label5.TabIndex = 0;
            this.label5.Text = "常用分錄明細";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txRecordID);
            this.groupBox1.Controls.Add(this.Label4);
            this.groupBox1.Controls.Add(this.cboVoucherType);
            this.groupBox1.Controls.Add(this.Label2);
            this.groupBox1.Controls.Add(this.txRecordName);
            this.groupBox1.Controls.Add(this.cboID);
            this.groupBox1.Controls.Add(this.Label3);
            this.groupBox1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox1.Location = new System.Drawing.Point(12, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1096, 167);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "分錄基本資料";
            // 
            // txRecordID
            // 
            this.txRecordID.Font = new System.Drawing.Font("微軟正黑體", 11.5F);
            this.txRecordID.Location = new System.Drawing.Point(110, 39);
            this.txRecordID.MaxLength = 4;
            this.txRecordID.Name = "txRecordID";
            this.txRecordID.Size = new System.Drawing.Size(209, 28);
            this.txRecordID.TabIndex = 0;
            this.txRecordID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txRecordID_KeyPress);
            this.txRecordID.Validating += new System.ComponentModel.CancelEventHandler(this.txRecordID_Validating);
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(17, 83);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(73, 20);
            this.Label4.TabIndex = 34;
            this.Label4.Text = "傳票類別";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboVoucherType
            // 
            this.cboVoucherType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoucherType.FormattingEnabled = true;
            this.cboVoucherType.Location = new System.Drawing.Point(109, 79);
            this.cboVoucherType.Name = "cboVoucherType";
            this.cboVoucherType.Size = new System.Drawing.Size(230, 28);
            this.cboVoucherType.TabIndex = 2;
            this.cboVoucherType.Validating += new System.ComponentModel.CancelEventHandler(this.cboVoucherType_Validating);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(17, 43);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(73, 20);
            this.Label2.TabIndex = 33;
            this.Label2.Text = "分錄代碼";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txRecordName
            // 
            this.txRecordName.Location = new System.Drawing.Point(109, 119);
            this.txRecordName.MaxLength = 50;
            this.txRecordName.Name = "txRecordName";
            this.txRecordName.Size = new System.Drawing.Size(230, 29);
            this.txRecordName.TabIndex = 3;
            // 
            // cboID
            // 
            this.cboID.FormattingEnabled = true;
            this.cboID.Location = new System.Drawing.Point(110, 39);
            this.cboID.Name = "cboID";
            this.cboID.Size = new System.Drawing.Size(230, 28);
            this.cboID.TabIndex = 1;
            this.cboID.SelectionChangeCommitted += new System.EventHandler(this.cboID_SelectionChangeCommitted);
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(17, 123);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(73, 20);
            this.Label3.TabIndex = 35;
            this.Label3.Text = "分錄名稱";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmBAS130
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 628);
            this.Controls.Add(this.Panel1);
            this.KeyPreview = true;
            this.Name = "frmBAS130";
            this.Text = "常用分錄維護作業";
            this.Load += new System.EventHandler(this.frmBAS130_Load);
            this.Controls.SetChildIndex(this.Panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ulToolbar)).EndInit();
            this.Panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
