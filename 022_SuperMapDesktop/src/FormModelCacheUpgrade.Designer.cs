namespace SuperMap.Desktop
{
    partial class FormModelCacheUpgrade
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormModelCacheUpgrade));
            this.m_dataGridViewModelCache = new System.Windows.Forms.DataGridView();
            this.m_checkBoxAutoCloseDialog = new SuperMap.Desktop.UI.UICheckBox();
            this.m_btnUpgrade = new SuperMap.Desktop.UI.UIButton();
            this.m_btnClose = new SuperMap.Desktop.UI.UIButton();
            this.toolStrip1 = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripBtnAdd = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripBtnBatchAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripBtnSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripBtnSelectInverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripBtnRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripBtnAdvance = new System.Windows.Forms.ToolStripButton();
            this.m_ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnSrcPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnTargetPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewModelCache)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridViewModelCache
            // 
            this.m_dataGridViewModelCache.AllowUserToAddRows = false;
            this.m_dataGridViewModelCache.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewModelCache.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewModelCache.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewModelCache.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewModelCache.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnName,
            this.m_ColumnSrcPath,
            this.m_ColumnTargetPath});
            this.m_dataGridViewModelCache.Location = new System.Drawing.Point(6, 35);
            this.m_dataGridViewModelCache.Name = "m_dataGridViewModelCache";
            this.m_dataGridViewModelCache.RowHeadersVisible = false;
            this.m_dataGridViewModelCache.RowTemplate.Height = 23;
            this.m_dataGridViewModelCache.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewModelCache.Size = new System.Drawing.Size(492, 228);
            this.m_dataGridViewModelCache.TabIndex = 0;
            // 
            // m_checkBoxAutoCloseDialog
            // 
            this.m_checkBoxAutoCloseDialog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxAutoCloseDialog.AutoSize = true;
            this.m_checkBoxAutoCloseDialog.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoCloseDialog.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxAutoCloseDialog.InformationText = "";
            this.m_checkBoxAutoCloseDialog.Location = new System.Drawing.Point(5, 272);
            this.m_checkBoxAutoCloseDialog.Name = "m_checkBoxAutoCloseDialog";
            this.m_checkBoxAutoCloseDialog.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxAutoCloseDialog.TabIndex = 1;
            this.m_checkBoxAutoCloseDialog.Text = "AutoCloseDialog";
            this.m_checkBoxAutoCloseDialog.UseVisualStyleBackColor = true;
            // 
            // m_btnUpgrade
            // 
            this.m_btnUpgrade.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnUpgrade.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnUpgrade.Location = new System.Drawing.Point(342, 270);
            this.m_btnUpgrade.Name = "m_btnUpgrade";
            this.m_btnUpgrade.Size = new System.Drawing.Size(75, 23);
            this.m_btnUpgrade.TabIndex = 4;
            this.m_btnUpgrade.Text = "Upgrade";
            this.m_btnUpgrade.UseVisualStyleBackColor = true;
            // 
            // m_btnClose
            // 
            this.m_btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnClose.Location = new System.Drawing.Point(423, 270);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(75, 23);
            this.m_btnClose.TabIndex = 5;
            this.m_btnClose.Text = "Close";
            this.m_btnClose.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripBtnAdd,
            this.m_toolStripBtnBatchAdd,
            this.toolStripSeparator1,
            this.m_toolStripBtnSelectAll,
            this.m_toolStripBtnSelectInverse,
            this.toolStripSeparator2,
            this.m_toolStripBtnRemove,
            this.toolStripSeparator3,
            this.m_toolStripBtnAdvance});
            this.toolStrip1.Location = new System.Drawing.Point(6, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(492, 32);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_toolStripBtnAdd
            // 
            this.m_toolStripBtnAdd.AutoSize = false;
            this.m_toolStripBtnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripBtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripBtnAdd.Name = "m_toolStripBtnAdd";
            this.m_toolStripBtnAdd.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripBtnAdd.Text = "Add";
            // 
            // m_toolStripBtnBatchAdd
            // 
            this.m_toolStripBtnBatchAdd.AutoSize = false;
            this.m_toolStripBtnBatchAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripBtnBatchAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripBtnBatchAdd.Name = "m_toolStripBtnBatchAdd";
            this.m_toolStripBtnBatchAdd.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripBtnBatchAdd.Text = "toolStripButton1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
            // 
            // m_toolStripBtnSelectAll
            // 
            this.m_toolStripBtnSelectAll.AutoSize = false;
            this.m_toolStripBtnSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripBtnSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripBtnSelectAll.Name = "m_toolStripBtnSelectAll";
            this.m_toolStripBtnSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripBtnSelectAll.Text = "SelectAll";
            // 
            // m_toolStripBtnSelectInverse
            // 
            this.m_toolStripBtnSelectInverse.AutoSize = false;
            this.m_toolStripBtnSelectInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripBtnSelectInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripBtnSelectInverse.Name = "m_toolStripBtnSelectInverse";
            this.m_toolStripBtnSelectInverse.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripBtnSelectInverse.Text = "SelectInverse";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 32);
            // 
            // m_toolStripBtnRemove
            // 
            this.m_toolStripBtnRemove.AutoSize = false;
            this.m_toolStripBtnRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripBtnRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripBtnRemove.Name = "m_toolStripBtnRemove";
            this.m_toolStripBtnRemove.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripBtnRemove.Text = "Remove";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 32);
            // 
            // m_toolStripBtnAdvance
            // 
            this.m_toolStripBtnAdvance.AutoSize = false;
            this.m_toolStripBtnAdvance.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripBtnAdvance.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripBtnAdvance.Name = "m_toolStripBtnAdvance";
            this.m_toolStripBtnAdvance.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripBtnAdvance.Text = "Advance";
            // 
            // m_ColumnName
            // 
            this.m_ColumnName.HeaderText = "Name";
            this.m_ColumnName.Name = "m_ColumnName";
            this.m_ColumnName.ReadOnly = true;
            // 
            // m_ColumnSrcPath
            // 
            this.m_ColumnSrcPath.HeaderText = "SrcPath";
            this.m_ColumnSrcPath.Name = "m_ColumnSrcPath";
            this.m_ColumnSrcPath.ReadOnly = true;
            this.m_ColumnSrcPath.Width = 260;
            // 
            // m_ColumnTargetPath
            // 
            this.m_ColumnTargetPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnTargetPath.HeaderText = "TargetPath";
            this.m_ColumnTargetPath.Name = "m_ColumnTargetPath";
            // 
            // FormModelCacheUpgrade
            // 
            this.AcceptButton = this.m_btnUpgrade;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnClose;
            this.ClientSize = new System.Drawing.Size(505, 300);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.m_btnClose);
            this.Controls.Add(this.m_btnUpgrade);
            this.Controls.Add(this.m_checkBoxAutoCloseDialog);
            this.Controls.Add(this.m_dataGridViewModelCache);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModelCacheUpgrade";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormModelCacheUpgrade";
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewModelCache)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView m_dataGridViewModelCache;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAutoCloseDialog;
        private SuperMap.Desktop.UI.UIButton m_btnUpgrade;
        private SuperMap.Desktop.UI.UIButton m_btnClose;
        private SuperMap.Desktop.UI.UIToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_toolStripBtnAdd;
        private System.Windows.Forms.ToolStripButton m_toolStripBtnBatchAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripBtnSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripBtnSelectInverse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripBtnRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_toolStripBtnAdvance;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnSrcPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnTargetPath;
    }
}
