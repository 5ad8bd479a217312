namespace SuperMap.Desktop
{
    partial class _ControlGridColorTable
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_comboBoxColorGradient = new SuperMap.Desktop.UI.ComboBoxColorScheme();
            this.m_ButtonDefault = new SuperMap.Desktop.UI.UIButton();
            this.m_DataGridView = new System.Windows.Forms.DataGridView();
            this.m_LabelGradientType = new SuperMap.Desktop.UI.UILabel();
            this.m_ButtonAdd = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonAddRange = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonInsert = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonDelete = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonSelectAll = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonCounterSelect = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonReset = new SuperMap.Desktop.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_comboBoxColorGradient
            // 
            this.m_comboBoxColorGradient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_comboBoxColorGradient.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxColorGradient.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxColorGradient.DropDownHeight = 200;
            this.m_comboBoxColorGradient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxColorGradient.FormattingEnabled = true;
            this.m_comboBoxColorGradient.IntegralHeight = false;
            this.m_comboBoxColorGradient.Location = new System.Drawing.Point(101, 10);
            this.m_comboBoxColorGradient.Name = "m_comboBoxColorGradient";
            this.m_comboBoxColorGradient.SelectedColorScheme = null;
            this.m_comboBoxColorGradient.Size = new System.Drawing.Size(203, 22);
            this.m_comboBoxColorGradient.TabIndex = 2;
            // 
            // m_ButtonDefault
            // 
            this.m_ButtonDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonDefault.Location = new System.Drawing.Point(322, 10);
            this.m_ButtonDefault.Name = "m_ButtonDefault";
            this.m_ButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonDefault.TabIndex = 4;
            this.m_ButtonDefault.Text = "Default";
            this.m_ButtonDefault.UseVisualStyleBackColor = true;
            this.m_ButtonDefault.Click += new System.EventHandler(this.m_ButtonDefault_Click);
            // 
            // m_DataGridView
            // 
            this.m_DataGridView.AllowUserToAddRows = false;
            this.m_DataGridView.AllowUserToDeleteRows = false;
            this.m_DataGridView.AllowUserToResizeColumns = false;
            this.m_DataGridView.AllowUserToResizeRows = false;
            this.m_DataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_DataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_DataGridView.Location = new System.Drawing.Point(13, 46);
            this.m_DataGridView.Name = "m_DataGridView";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_DataGridView.RowTemplate.Height = 23;
            this.m_DataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_DataGridView.Size = new System.Drawing.Size(291, 323);
            this.m_DataGridView.TabIndex = 3;
            this.m_DataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_DataGridView_RowsAdded);
            this.m_DataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.m_DataGridView_RowsRemoved);
            // 
            // m_LabelGradientType
            // 
            this.m_LabelGradientType.AutoSize = true;
            this.m_LabelGradientType.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelGradientType.Location = new System.Drawing.Point(13, 16);
            this.m_LabelGradientType.Name = "m_LabelGradientType";
            this.m_LabelGradientType.Size = new System.Drawing.Size(77, 12);
            this.m_LabelGradientType.TabIndex = 1;
            this.m_LabelGradientType.Text = "GradientType";
            // 
            // m_ButtonAdd
            // 
            this.m_ButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonAdd.Location = new System.Drawing.Point(322, 46);
            this.m_ButtonAdd.Name = "m_ButtonAdd";
            this.m_ButtonAdd.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonAdd.TabIndex = 5;
            this.m_ButtonAdd.Text = "Add";
            this.m_ButtonAdd.UseVisualStyleBackColor = true;
            this.m_ButtonAdd.Click += new System.EventHandler(this.m_ButtonAdd_Click);
            // 
            // m_ButtonAddRange
            // 
            this.m_ButtonAddRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonAddRange.Location = new System.Drawing.Point(322, 75);
            this.m_ButtonAddRange.Name = "m_ButtonAddRange";
            this.m_ButtonAddRange.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonAddRange.TabIndex = 6;
            this.m_ButtonAddRange.Text = "AddRange";
            this.m_ButtonAddRange.UseVisualStyleBackColor = true;
            this.m_ButtonAddRange.Click += new System.EventHandler(this.m_ButtonAddRange_Click);
            // 
            // m_ButtonInsert
            // 
            this.m_ButtonInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonInsert.Location = new System.Drawing.Point(322, 104);
            this.m_ButtonInsert.Name = "m_ButtonInsert";
            this.m_ButtonInsert.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonInsert.TabIndex = 7;
            this.m_ButtonInsert.Text = "Insert";
            this.m_ButtonInsert.UseVisualStyleBackColor = true;
            this.m_ButtonInsert.Click += new System.EventHandler(this.m_ButtonInsert_Click);
            // 
            // m_ButtonDelete
            // 
            this.m_ButtonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonDelete.Location = new System.Drawing.Point(322, 133);
            this.m_ButtonDelete.Name = "m_ButtonDelete";
            this.m_ButtonDelete.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonDelete.TabIndex = 8;
            this.m_ButtonDelete.Text = "Delete";
            this.m_ButtonDelete.UseVisualStyleBackColor = true;
            this.m_ButtonDelete.Click += new System.EventHandler(this.m_ButtonDelete_Click);
            // 
            // m_ButtonSelectAll
            // 
            this.m_ButtonSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonSelectAll.Location = new System.Drawing.Point(322, 208);
            this.m_ButtonSelectAll.Name = "m_ButtonSelectAll";
            this.m_ButtonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonSelectAll.TabIndex = 9;
            this.m_ButtonSelectAll.Text = "SelectAll";
            this.m_ButtonSelectAll.UseVisualStyleBackColor = true;
            this.m_ButtonSelectAll.Click += new System.EventHandler(this.m_ButtonSelectAll_Click);
            // 
            // m_ButtonCounterSelect
            // 
            this.m_ButtonCounterSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonCounterSelect.Location = new System.Drawing.Point(322, 237);
            this.m_ButtonCounterSelect.Name = "m_ButtonCounterSelect";
            this.m_ButtonCounterSelect.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonCounterSelect.TabIndex = 10;
            this.m_ButtonCounterSelect.Text = "CounterSelect";
            this.m_ButtonCounterSelect.UseVisualStyleBackColor = true;
            this.m_ButtonCounterSelect.Click += new System.EventHandler(this.m_ButtonCounterSelect_Click);
            // 
            // m_buttonReset
            // 
            this.m_buttonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonReset.Location = new System.Drawing.Point(322, 162);
            this.m_buttonReset.Name = "m_buttonReset";
            this.m_buttonReset.Size = new System.Drawing.Size(75, 23);
            this.m_buttonReset.TabIndex = 4;
            this.m_buttonReset.Text = "Reset";
            this.m_buttonReset.UseVisualStyleBackColor = true;
            this.m_buttonReset.Click += new System.EventHandler(this.m_buttonReset_Click);
            // 
            // _ControlGridColorTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(221)))), ((int)(((byte)(240))))); 
            this.Controls.Add(this.m_ButtonCounterSelect);
            this.Controls.Add(this.m_ButtonSelectAll);
            this.Controls.Add(this.m_ButtonDelete);
            this.Controls.Add(this.m_ButtonInsert);
            this.Controls.Add(this.m_ButtonAddRange);
            this.Controls.Add(this.m_ButtonAdd);
            this.Controls.Add(this.m_LabelGradientType);
            this.Controls.Add(this.m_DataGridView);
            this.Controls.Add(this.m_buttonReset);
            this.Controls.Add(this.m_ButtonDefault);
            this.Controls.Add(this.m_comboBoxColorGradient);
            this.Name = "_ControlGridColorTable";
            this.Size = new System.Drawing.Size(425, 388);
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.ComboBoxColorScheme m_comboBoxColorGradient;
        private SuperMap.Desktop.UI.UIButton m_ButtonDefault;
        private System.Windows.Forms.DataGridView m_DataGridView;
        private SuperMap.Desktop.UI.UILabel m_LabelGradientType;
        private SuperMap.Desktop.UI.UIButton m_ButtonAdd;
        private SuperMap.Desktop.UI.UIButton m_ButtonAddRange;
        private SuperMap.Desktop.UI.UIButton m_ButtonInsert;
        private SuperMap.Desktop.UI.UIButton m_ButtonDelete;
        private SuperMap.Desktop.UI.UIButton m_ButtonSelectAll;
        private SuperMap.Desktop.UI.UIButton m_ButtonCounterSelect;
        private SuperMap.Desktop.UI.UIButton m_buttonReset;
    }
}
