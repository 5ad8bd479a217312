namespace SuperMap.Desktop.UI.Conversion
{
    partial class FormDataImport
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
            try
            {
                foreach (DataFileTypeInfo dfti in m_supportFileTypes)
                {
                    dfti.Dispose();
                }
                m_supportFileTypes.Clear();
            }
            catch
            {
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_dataGridViewImport = new System.Windows.Forms.DataGridView();
            this.m_checkBoxCloseAfterEnd = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonImport = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonClose = new SuperMap.Desktop.UI.UIButton();
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.toolStrip1 = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripSplitButtonAddFile = new System.Windows.Forms.ToolStripSplitButton();
            this.m_toolStripMenuSelectFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemTEMSBuildingVector = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemfileGDBVector = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemTEMSVector = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItem3DSDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectInverse = new System.Windows.Forms.ToolStripButton();
            this.m_panelParamContainer = new SuperMap.Desktop.UI.UIPanel();
            this.m_clmOriginalData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clmFileType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_clmState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewImport)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridViewImport
            // 
            this.m_dataGridViewImport.AllowUserToAddRows = false;
            this.m_dataGridViewImport.AllowUserToDeleteRows = false;
            this.m_dataGridViewImport.AllowUserToResizeRows = false;
            this.m_dataGridViewImport.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewImport.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewImport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridViewImport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dataGridViewImport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_clmOriginalData,
            this.m_clmFileType,
            this.m_clmState});
            this.m_dataGridViewImport.Location = new System.Drawing.Point(11, 43);
            this.m_dataGridViewImport.Name = "m_dataGridViewImport";
            this.m_dataGridViewImport.RowHeadersVisible = false;
            this.m_dataGridViewImport.RowTemplate.Height = 23;
            this.m_dataGridViewImport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewImport.Size = new System.Drawing.Size(253, 328);
            this.m_dataGridViewImport.TabIndex = 1;
            // 
            // m_checkBoxCloseAfterEnd
            // 
            this.m_checkBoxCloseAfterEnd.AutoSize = true;
            this.m_checkBoxCloseAfterEnd.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCloseAfterEnd.Checked = true;
            this.m_checkBoxCloseAfterEnd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxCloseAfterEnd.Location = new System.Drawing.Point(12, 393);
            this.m_checkBoxCloseAfterEnd.Name = "m_checkBoxCloseAfterEnd";
            this.m_checkBoxCloseAfterEnd.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxCloseAfterEnd.TabIndex = 4;
            this.m_checkBoxCloseAfterEnd.Text = "CloseAfterEnd";
            this.m_checkBoxCloseAfterEnd.UseVisualStyleBackColor = true;
            // 
            // m_buttonImport
            // 
            this.m_buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonImport.Location = new System.Drawing.Point(627, 389);
            this.m_buttonImport.Name = "m_buttonImport";
            this.m_buttonImport.Size = new System.Drawing.Size(89, 23);
            this.m_buttonImport.TabIndex = 6;
            this.m_buttonImport.Text = "import";
            this.m_buttonImport.UseVisualStyleBackColor = true;
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.Location = new System.Drawing.Point(722, 389);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(89, 23);
            this.m_buttonClose.TabIndex = 7;
            this.m_buttonClose.Text = "close";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Location = new System.Drawing.Point(10, 377);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(804, 5);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripSplitButtonAddFile,
            this.m_toolStripButtonDelete,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInverse});
            this.toolStrip1.Location = new System.Drawing.Point(12, 5);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(255, 31);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_toolStripSplitButtonAddFile
            // 
            this.m_toolStripSplitButtonAddFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripSplitButtonAddFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuSelectFile,
            this.m_toolStripMenuItemTEMSBuildingVector,
            this.m_toolStripMenuItemfileGDBVector,
            this.m_toolStripMenuItemTEMSVector,
            this.m_toolStripMenuItem3DSDirectory});
            this.m_toolStripSplitButtonAddFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripSplitButtonAddFile.Name = "m_toolStripSplitButtonAddFile";
            this.m_toolStripSplitButtonAddFile.Size = new System.Drawing.Size(16, 28);
            this.m_toolStripSplitButtonAddFile.Text = "AddFile";
            // 
            // m_toolStripMenuSelectFile
            // 
            this.m_toolStripMenuSelectFile.Name = "m_toolStripMenuSelectFile";
            this.m_toolStripMenuSelectFile.Size = new System.Drawing.Size(194, 22);
            this.m_toolStripMenuSelectFile.Text = "SelectFile";
            // 
            // m_toolStripMenuItemTEMSBuildingVector
            // 
            this.m_toolStripMenuItemTEMSBuildingVector.Name = "m_toolStripMenuItemTEMSBuildingVector";
            this.m_toolStripMenuItemTEMSBuildingVector.Size = new System.Drawing.Size(194, 22);
            this.m_toolStripMenuItemTEMSBuildingVector.Text = "TEMSBuildingVector";
            // 
            // m_toolStripMenuItemfileGDBVector
            // 
            this.m_toolStripMenuItemfileGDBVector.Name = "m_toolStripMenuItemfileGDBVector";
            this.m_toolStripMenuItemfileGDBVector.Size = new System.Drawing.Size(194, 22);
            this.m_toolStripMenuItemfileGDBVector.Text = "FileGDBVector";
            // 
            // m_toolStripMenuItemTEMSVector
            // 
            this.m_toolStripMenuItemTEMSVector.Name = "m_toolStripMenuItemTEMSVector";
            this.m_toolStripMenuItemTEMSVector.Size = new System.Drawing.Size(194, 22);
            this.m_toolStripMenuItemTEMSVector.Text = "TEMSVector";
            // 
            // m_toolStripMenuItem3DSDirectory
            // 
            this.m_toolStripMenuItem3DSDirectory.Name = "m_toolStripMenuItem3DSDirectory";
            this.m_toolStripMenuItem3DSDirectory.Size = new System.Drawing.Size(194, 22);
            this.m_toolStripMenuItem3DSDirectory.Text = "3DS Directory";
            this.m_toolStripMenuItem3DSDirectory.Click += new System.EventHandler(this.m_toolStripMenuItem3DSDirectory_Click);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonDelete.Text = "Delete";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonSelectAll.Text = "SelectAll";
            // 
            // m_toolStripButtonSelectInverse
            // 
            this.m_toolStripButtonSelectInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectInverse.Name = "m_toolStripButtonSelectInverse";
            this.m_toolStripButtonSelectInverse.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonSelectInverse.Text = "SelectInverse";
            // 
            // m_panelParamContainer
            // 
            this.m_panelParamContainer.AutoScroll = true;
            this.m_panelParamContainer.BackColor = System.Drawing.Color.Transparent;
            this.m_panelParamContainer.Location = new System.Drawing.Point(270, 5);
            this.m_panelParamContainer.Name = "m_panelParamContainer";
            this.m_panelParamContainer.Size = new System.Drawing.Size(541, 366);
            this.m_panelParamContainer.TabIndex = 2;
            // 
            // m_clmOriginalData
            // 
            this.m_clmOriginalData.Frozen = true;
            this.m_clmOriginalData.HeaderText = "OriginalData";
            this.m_clmOriginalData.Name = "m_clmOriginalData";
            this.m_clmOriginalData.ReadOnly = true;
            this.m_clmOriginalData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_clmOriginalData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_clmOriginalData.Width = 120;
            // 
            // m_clmFileType
            // 
            this.m_clmFileType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_clmFileType.HeaderText = "FileType";
            this.m_clmFileType.Name = "m_clmFileType";
            this.m_clmFileType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_clmFileType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_clmFileType.Width = 77;
            // 
            // m_clmState
            // 
            this.m_clmState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_clmState.HeaderText = "State";
            this.m_clmState.Name = "m_clmState";
            this.m_clmState.ReadOnly = true;
            this.m_clmState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // FormDataImport
            // 
            this.AcceptButton = this.m_buttonImport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(824, 425);
            this.Controls.Add(this.m_panelParamContainer);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_checkBoxCloseAfterEnd);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_buttonImport);
            this.Controls.Add(this.m_dataGridViewImport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDataImport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import";
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewImport)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView m_dataGridViewImport;

        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCloseAfterEnd;
        private SuperMap.Desktop.UI.UIButton m_buttonImport;
        private SuperMap.Desktop.UI.UIButton m_buttonClose;

        private SuperMap.Desktop.UI.UIGroupBox groupBox1;
        private SuperMap.Desktop.UI.UIToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInverse;
        private System.Windows.Forms.ToolStripSplitButton m_toolStripSplitButtonAddFile;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuSelectFile;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemTEMSBuildingVector;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemTEMSVector;
        private SuperMap.Desktop.UI.UIPanel m_panelParamContainer;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemfileGDBVector;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItem3DSDirectory;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmOriginalData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_clmFileType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmState;
    }
}
