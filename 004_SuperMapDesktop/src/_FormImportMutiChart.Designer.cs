namespace SuperMap.Desktop
{
    partial class _FormImportMutiChart
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormImportMutiChart));
            this.m_toolStripTop = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectInverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonAdvanced = new System.Windows.Forms.ToolStripButton();
            this.m_dataGridViewChart = new System.Windows.Forms.DataGridView();
            this.m_ColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnSrcData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDesDatasource = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnProjection = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_columnEncodeType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_checkBoxAutoClose = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxShowProgressBar = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonClose = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonImport = new SuperMap.Desktop.UI.UIButton();
            this.m_toolStripTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewChart)).BeginInit();
            this.SuspendLayout();
            // 
            // m_toolStripTop
            // 
            this.m_toolStripTop.AutoSize = false;
            this.m_toolStripTop.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.m_toolStripButtonRemove,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInverse,
            this.toolStripSeparator2,
            this.m_toolStripButtonAdvanced});
            this.m_toolStripTop.Location = new System.Drawing.Point(0, 0);
            this.m_toolStripTop.Name = "m_toolStripTop";
            this.m_toolStripTop.Size = new System.Drawing.Size(566, 31);
            this.m_toolStripTop.TabIndex = 1;
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
            this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
            this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectInverse
            // 
            this.m_toolStripButtonSelectInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectInverse.Name = "m_toolStripButtonSelectInverse";
            this.m_toolStripButtonSelectInverse.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonSelectInverse.Click += new System.EventHandler(this.m_toolStripButtonSelectInverse_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonAdvanced
            // 
            this.m_toolStripButtonAdvanced.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdvanced.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdvanced.Image")));
            this.m_toolStripButtonAdvanced.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdvanced.Name = "m_toolStripButtonAdvanced";
            this.m_toolStripButtonAdvanced.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAdvanced.Text = "toolStripButton1";
            this.m_toolStripButtonAdvanced.Click += new System.EventHandler(this.m_toolStripButtonAdvanced_Click);
            // 
            // m_dataGridViewChart
            // 
            this.m_dataGridViewChart.AllowUserToAddRows = false;
            this.m_dataGridViewChart.AllowUserToDeleteRows = false;
            this.m_dataGridViewChart.AllowUserToResizeColumns = false;
            this.m_dataGridViewChart.AllowUserToResizeRows = false;
            this.m_dataGridViewChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewChart.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewChart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewChart.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewChart.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnIndex,
            this.m_columnSrcData,
            this.m_columnDesDatasource,
            this.m_columnProjection,
            this.m_columnEncodeType});
            this.m_dataGridViewChart.Location = new System.Drawing.Point(7, 34);
            this.m_dataGridViewChart.Name = "m_dataGridViewChart";
            this.m_dataGridViewChart.RowHeadersVisible = false;
            this.m_dataGridViewChart.RowTemplate.Height = 23;
            this.m_dataGridViewChart.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewChart.Size = new System.Drawing.Size(553, 220);
            this.m_dataGridViewChart.TabIndex = 2;
            // 
            // m_ColumnIndex
            // 
            this.m_ColumnIndex.HeaderText = "序号";
            this.m_ColumnIndex.Name = "m_ColumnIndex";
            this.m_ColumnIndex.ReadOnly = true;
            this.m_ColumnIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnIndex.Width = 40;
            // 
            // m_columnSrcData
            // 
            this.m_columnSrcData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnSrcData.HeaderText = "原始数据";
            this.m_columnSrcData.Name = "m_columnSrcData";
            this.m_columnSrcData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnDesDatasource
            // 
            this.m_columnDesDatasource.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnDesDatasource.HeaderText = "目标数据源";
            this.m_columnDesDatasource.Name = "m_columnDesDatasource";
            this.m_columnDesDatasource.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_columnProjection
            // 
            this.m_columnProjection.HeaderText = "投影转换";
            this.m_columnProjection.Name = "m_columnProjection";
            this.m_columnProjection.Width = 60;
            // 
            // m_columnEncodeType
            // 
            this.m_columnEncodeType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnEncodeType.HeaderText = "编码方式";
            this.m_columnEncodeType.Name = "m_columnEncodeType";
            this.m_columnEncodeType.Width = 60;
            // 
            // m_checkBoxAutoClose
            // 
            this.m_checkBoxAutoClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxAutoClose.AutoSize = true;
            this.m_checkBoxAutoClose.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_checkBoxAutoClose.Location = new System.Drawing.Point(12, 264);
            this.m_checkBoxAutoClose.Name = "m_checkBoxAutoClose";
            this.m_checkBoxAutoClose.Size = new System.Drawing.Size(144, 16);
            this.m_checkBoxAutoClose.TabIndex = 8;
            this.m_checkBoxAutoClose.Text = "完成后自动关闭对话框";
            this.m_checkBoxAutoClose.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxShowProgressBar
            // 
            this.m_checkBoxShowProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxShowProgressBar.AutoSize = true;
            this.m_checkBoxShowProgressBar.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowProgressBar.Checked = true;
            this.m_checkBoxShowProgressBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxShowProgressBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_checkBoxShowProgressBar.Location = new System.Drawing.Point(231, 264);
            this.m_checkBoxShowProgressBar.Name = "m_checkBoxShowProgressBar";
            this.m_checkBoxShowProgressBar.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxShowProgressBar.TabIndex = 9;
            this.m_checkBoxShowProgressBar.Text = "显示进度条";
            this.m_checkBoxShowProgressBar.UseVisualStyleBackColor = false;
            this.m_checkBoxShowProgressBar.Visible = false;
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_buttonClose.Location = new System.Drawing.Point(479, 260);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 11;
            this.m_buttonClose.Text = "取消";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
            // 
            // m_buttonImport
            // 
            this.m_buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonImport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_buttonImport.Location = new System.Drawing.Point(398, 260);
            this.m_buttonImport.Name = "m_buttonImport";
            this.m_buttonImport.Size = new System.Drawing.Size(75, 23);
            this.m_buttonImport.TabIndex = 10;
            this.m_buttonImport.Text = "导入";
            this.m_buttonImport.UseVisualStyleBackColor = true;
            this.m_buttonImport.Click += new System.EventHandler(this.m_buttonImport_Click);
            // 
            // _FormImportMutiChart
            // 
            this.AcceptButton = this.m_buttonImport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(566, 295);
            this.Controls.Add(this.m_checkBoxAutoClose);
            this.Controls.Add(this.m_checkBoxShowProgressBar);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_buttonImport);
            this.Controls.Add(this.m_dataGridViewChart);
            this.Controls.Add(this.m_toolStripTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormImportMutiChart";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入海图数据";
            this.m_toolStripTop.ResumeLayout(false);
            this.m_toolStripTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion


        private UI.UIToolStrip m_toolStripTop;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInverse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAdvanced;
        private System.Windows.Forms.DataGridView m_dataGridViewChart;
        private UI.UICheckBox m_checkBoxAutoClose;
        private UI.UICheckBox m_checkBoxShowProgressBar;
        private UI.UIButton m_buttonClose;
        private UI.UIButton m_buttonImport;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnSrcData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDesDatasource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnProjection;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnEncodeType;
    }
}
