using System;
using System.Drawing;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    partial class _FormNewDataset
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 名字工具条按钮
        /// </summary>
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        /// <summary>
        /// 删除按钮
        /// </summary>
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDelect;
        /// <summary>
        /// 全选按钮
        /// </summary>
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        /// <summary>
        /// 反选按钮
        /// </summary>
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInverse;
        /// <summary>
        /// 确定按钮
        /// </summary>
        private SuperMap.Desktop.UI.UIButton m_buttonCreate;
        /// <summary>
        /// 关闭按钮
        /// </summary>
        private SuperMap.Desktop.UI.UIButton m_buttonClose;
        /// <summary>
        /// 自动关闭对话框复选框
        /// </summary>
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAutoCloseDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        private System.Windows.Forms.ToolStripButton m_toolStripButtonAdvanced;
        /// <summary>
        /// “新建数据集”DataGridView
        /// </summary>
        private System.Windows.Forms.DataGridView m_dataGridViewDatasetInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn3;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnIndex;
        private SuperMap.Desktop.UI.DataGridViewComboBoxDatasourceColumn m_ColumnDesDatasource;
        private SuperMap.Desktop.UI.DataGridViewComboBoxDatasetTypeColumn m_ColumnDatasetType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnDatasetName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnEncodeType;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_ColumncharSet;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_ColumnAddToMap;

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



        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(components);
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectInverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonDelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonAdvanced = new System.Windows.Forms.ToolStripButton();
            this.m_buttonCreate = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonClose = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxAutoCloseDialog = new SuperMap.Desktop.UI.UICheckBox();
            this.m_dataGridViewDatasetInfo = new System.Windows.Forms.DataGridView();
            this.m_ColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnDesDatasource = new SuperMap.Desktop.UI.DataGridViewComboBoxDatasourceColumn();
            this.m_ColumnDatasetType = new SuperMap.Desktop.UI.DataGridViewComboBoxDatasetTypeColumn();
            this.m_ColumnDatasetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnEncodeType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumncharSet = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_ColumnAddToMap = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDatasetInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden; 
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInverse,
            this.toolStripSeparator2,
            this.m_toolStripButtonDelect,
            this.toolStripSeparator1,
            this.m_toolStripButtonAdvanced});
            this.m_toolStrip.Location = new System.Drawing.Point(7, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.m_toolStrip.Size = new System.Drawing.Size(646, 31);
            this.m_toolStrip.TabIndex = 1;
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.AutoSize = false;
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectInverse
            // 
            this.m_toolStripButtonSelectInverse.AutoSize = false;
            this.m_toolStripButtonSelectInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectInverse.Name = "m_toolStripButtonSelectInverse";
            this.m_toolStripButtonSelectInverse.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectInverse.Click += new System.EventHandler(this.m_toolStripButtonSelectInverse_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonDelect
            // 
            this.m_toolStripButtonDelect.AutoSize = false;
            this.m_toolStripButtonDelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDelect.Name = "m_toolStripButtonDelect";
            this.m_toolStripButtonDelect.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDelect.Click += new System.EventHandler(this.toolStripButtonDelect_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonAdvanced
            // 
            this.m_toolStripButtonAdvanced.AutoSize = false;
            this.m_toolStripButtonAdvanced.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdvanced.Enabled = false;
            this.m_toolStripButtonAdvanced.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdvanced.Name = "m_toolStripButtonAdvanced";
            this.m_toolStripButtonAdvanced.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAdvanced.Text = "Advanced";
            this.m_toolStripButtonAdvanced.Click += new System.EventHandler(this.m_toolStripButtonAdvanced_Click);
            // 
            // m_buttonCreate
            // 
            this.m_buttonCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCreate.Location = new System.Drawing.Point(497, 340);
            this.m_buttonCreate.Name = "m_buttonCreate";
            this.m_buttonCreate.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCreate.TabIndex = 3;
            this.m_buttonCreate.Text = "Create";
            this.m_buttonCreate.UseVisualStyleBackColor = true;
            this.m_buttonCreate.Click += new System.EventHandler(this.m_buttonCreate_Click);
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.Location = new System.Drawing.Point(578, 340);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 4;
            this.m_buttonClose.Text = "Close";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
            // 
            // m_checkBoxAutoCloseDialog
            // 
            this.m_checkBoxAutoCloseDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxAutoCloseDialog.AutoSize = true;
            this.m_checkBoxAutoCloseDialog.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoCloseDialog.Checked = true;
            this.m_checkBoxAutoCloseDialog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxAutoCloseDialog.Location = new System.Drawing.Point(12, 342);
            this.m_checkBoxAutoCloseDialog.Name = "m_checkBoxAutoCloseDialog";
            this.m_checkBoxAutoCloseDialog.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxAutoCloseDialog.TabIndex = 2;
            this.m_checkBoxAutoCloseDialog.Text = "AutoCloseDialog";
            this.m_checkBoxAutoCloseDialog.UseVisualStyleBackColor = true;
            // 
            // m_dataGridViewDatasetInfo
            // 
            this.m_dataGridViewDatasetInfo.AllowUserToAddRows = false;
            this.m_dataGridViewDatasetInfo.AllowUserToDeleteRows = false;
            this.m_dataGridViewDatasetInfo.AllowUserToResizeRows = false;
            this.m_dataGridViewDatasetInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewDatasetInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewDatasetInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewDatasetInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewDatasetInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnIndex,
            this.m_ColumnDesDatasource,
            this.m_ColumnDatasetType,
            this.m_ColumnDatasetName,
            this.m_ColumnEncodeType,
            this.m_ColumncharSet,
            this.m_ColumnAddToMap});
            this.m_dataGridViewDatasetInfo.Location = new System.Drawing.Point(7, 33);
            this.m_dataGridViewDatasetInfo.Name = "m_dataGridViewDatasetInfo";
            this.m_dataGridViewDatasetInfo.RowHeadersVisible = false;
            this.m_dataGridViewDatasetInfo.RowTemplate.Height = 23;
            this.m_dataGridViewDatasetInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewDatasetInfo.Size = new System.Drawing.Size(646, 301);
            this.m_dataGridViewDatasetInfo.TabIndex = 8;
            this.m_dataGridViewDatasetInfo.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dataGridViewDatasetInfo_CellMouseClick);
            this.m_dataGridViewDatasetInfo.SizeChanged += new System.EventHandler(this.m_dataGridViewDatasetInfo_SizeChanged);
            this.m_dataGridViewDatasetInfo.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dataGridViewDatasetInfo_ColumnWidthChanged);
            // 
            // m_ColumnIndex
            // 
            this.m_ColumnIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.m_ColumnIndex.Frozen = true;
            this.m_ColumnIndex.HeaderText = "Index";
            this.m_ColumnIndex.Name = "m_ColumnIndex";
            this.m_ColumnIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_ColumnIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnIndex.Width = 40;
            // 
            // m_ColumnDesDatasource
            // 
            this.m_ColumnDesDatasource.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnDesDatasource.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_ColumnDesDatasource.HeaderText = "TargetDatasource";
            this.m_ColumnDesDatasource.Name = "m_ColumnDesDatasource";
            this.m_ColumnDesDatasource.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // m_ColumnDatasetType
            // 
            this.m_ColumnDatasetType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_ColumnDatasetType.HeaderText = "DatasetType";
            this.m_ColumnDatasetType.Name = "m_ColumnDatasetType";
            this.m_ColumnDatasetType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // m_ColumnDatasetName
            // 
            this.m_ColumnDatasetName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnDatasetName.HeaderText = "DatasetName";
            this.m_ColumnDatasetName.Name = "m_ColumnDatasetName";
            this.m_ColumnDatasetName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_ColumnDatasetName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_ColumnEncodeType
            // 
            this.m_ColumnEncodeType.HeaderText = "EncodeType";
            this.m_ColumnEncodeType.Name = "m_ColumnEncodeType";
            this.m_ColumnEncodeType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_ColumnEncodeType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_ColumncharSet
            // 
            this.m_ColumncharSet.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.m_ColumncharSet.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_ColumncharSet.HeaderText = "Charset";
            this.m_ColumncharSet.Name = "m_ColumncharSet";
            this.m_ColumncharSet.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_ColumncharSet.Width = 95;
            // 
            // m_ColumnAddToMap
            // 
            this.m_ColumnAddToMap.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.m_ColumnAddToMap.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_ColumnAddToMap.HeaderText = "AddToMap";
            this.m_ColumnAddToMap.Name = "m_ColumnAddToMap";
            this.m_ColumnAddToMap.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_ColumnAddToMap.Width = 95;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "Index";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn2.HeaderText = "DatasetName";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 125;
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dataGridViewComboBoxColumn1.HeaderText = "TargetDatasource";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewComboBoxColumn2
            // 
            this.dataGridViewComboBoxColumn2.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dataGridViewComboBoxColumn2.HeaderText = "DatasetType";
            this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            // 
            // dataGridViewComboBoxColumn3
            // 
            this.dataGridViewComboBoxColumn3.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dataGridViewComboBoxColumn3.HeaderText = "EncodeType";
            this.dataGridViewComboBoxColumn3.Name = "dataGridViewComboBoxColumn3";
            // 
            // dataGridViewComboBoxColumn4
            // 
            this.dataGridViewComboBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewComboBoxColumn4.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dataGridViewComboBoxColumn4.HeaderText = "AddToMap";
            this.dataGridViewComboBoxColumn4.Name = "dataGridViewComboBoxColumn4";
            // 
            // _FormNewDataset
            // 
            this.AcceptButton = this.m_buttonCreate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(659, 373);
            this.Controls.Add(this.m_dataGridViewDatasetInfo);
            this.Controls.Add(this.m_checkBoxAutoCloseDialog);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_buttonCreate);
            this.Controls.Add(this.m_toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(601, 355);
            this.Name = "_FormNewDataset";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormNewDataset";
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDatasetInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
