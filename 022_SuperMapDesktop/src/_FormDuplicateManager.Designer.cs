namespace SuperMap.Desktop
{
    partial class _FormDuplicateManager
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormDuplicateManager));
            this.m_buttonClose = new SuperMap.Desktop.UI.UIButton();
            this.toolStrip1 = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonCreate = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSync = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripDelete = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtoSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonRevert = new System.Windows.Forms.ToolStripButton();
            this.m_dataGridViewList = new System.Windows.Forms.DataGridView();
            this.m_clnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnRole = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnCreator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnIDFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnExchangeState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewList)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.Location = new System.Drawing.Point(574, 335);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 5;
            this.m_buttonClose.Text = "关闭";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonCreate,
            this.m_toolStripButtonSync,
            this.m_toolStripDelete,
            this.m_toolStripButtonRefresh,
            this.toolStripSeparator1,
            this.m_toolStripButtoSelectAll,
            this.m_toolStripButtonRevert});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(661, 31);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_toolStripButtonCreate
            // 
            this.m_toolStripButtonCreate.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonCreate.Image")));
            this.m_toolStripButtonCreate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonCreate.Name = "m_toolStripButtonCreate";
            this.m_toolStripButtonCreate.Size = new System.Drawing.Size(120, 28);
            this.m_toolStripButtonCreate.Text = "创建复本数据集";
            this.m_toolStripButtonCreate.Click += new System.EventHandler(this.m_toolStripButtonCreate_Click);
            // 
            // m_toolStripButtonSync
            // 
            this.m_toolStripButtonSync.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSync.Image")));
            this.m_toolStripButtonSync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSync.Name = "m_toolStripButtonSync";
            this.m_toolStripButtonSync.Size = new System.Drawing.Size(60, 28);
            this.m_toolStripButtonSync.Text = "同步";
            this.m_toolStripButtonSync.Click += new System.EventHandler(this.m_toolStripButtonSync_Click);
            // 
            // m_toolStripDelete
            // 
            this.m_toolStripDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripDelete.Image")));
            this.m_toolStripDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripDelete.Name = "m_toolStripDelete";
            this.m_toolStripDelete.Size = new System.Drawing.Size(60, 28);
            this.m_toolStripDelete.Text = "删除";
            this.m_toolStripDelete.Click += new System.EventHandler(this.m_toolStripDelete_Click);
            // 
            // m_toolStripButtonRefresh
            // 
            this.m_toolStripButtonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRefresh.Image")));
            this.m_toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRefresh.Name = "m_toolStripButtonRefresh";
            this.m_toolStripButtonRefresh.Size = new System.Drawing.Size(60, 28);
            this.m_toolStripButtonRefresh.Text = "刷新";
            this.m_toolStripButtonRefresh.Click += new System.EventHandler(this.m_toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtoSelectAll
            // 
            this.m_toolStripButtoSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtoSelectAll.Image")));
            this.m_toolStripButtoSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtoSelectAll.Name = "m_toolStripButtoSelectAll";
            this.m_toolStripButtoSelectAll.Size = new System.Drawing.Size(60, 28);
            this.m_toolStripButtoSelectAll.Text = "全选";
            this.m_toolStripButtoSelectAll.Click += new System.EventHandler(this.m_toolStripButtoSelectAll_Click);
            // 
            // m_toolStripButtonRevert
            // 
            this.m_toolStripButtonRevert.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRevert.Image")));
            this.m_toolStripButtonRevert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRevert.Name = "m_toolStripButtonRevert";
            this.m_toolStripButtonRevert.Size = new System.Drawing.Size(60, 28);
            this.m_toolStripButtonRevert.Text = "反选";
            this.m_toolStripButtonRevert.Click += new System.EventHandler(this.m_toolStripButtonRevert_Click);
            // 
            // m_dataGridViewList
            // 
            this.m_dataGridViewList.AllowUserToAddRows = false;
            this.m_dataGridViewList.AllowUserToResizeRows = false;
            this.m_dataGridViewList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_clnName,
            this.m_clnType,
            this.m_clnRole,
            this.m_clnCreator,
            this.m_clnIDFieldName,
            this.m_clnExchangeState,
            this.m_clnDescription});
            this.m_dataGridViewList.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_dataGridViewList.Location = new System.Drawing.Point(0, 31);
            this.m_dataGridViewList.Name = "m_dataGridViewList";
            this.m_dataGridViewList.RowHeadersVisible = false;
            this.m_dataGridViewList.RowHeadersWidth = 20;
            this.m_dataGridViewList.RowTemplate.Height = 23;
            this.m_dataGridViewList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewList.Size = new System.Drawing.Size(661, 298);
            this.m_dataGridViewList.TabIndex = 8;
            this.m_dataGridViewList.TabStop = false;
            // 
            // m_clnName
            // 
            this.m_clnName.HeaderText = "名称";
            this.m_clnName.Name = "m_clnName";
            // 
            // m_clnType
            // 
            this.m_clnType.FillWeight = 60F;
            this.m_clnType.HeaderText = "类型";
            this.m_clnType.Name = "m_clnType";
            this.m_clnType.ReadOnly = true;
            this.m_clnType.Width = 60;
            // 
            // m_clnRole
            // 
            this.m_clnRole.FillWeight = 60F;
            this.m_clnRole.HeaderText = "角色";
            this.m_clnRole.Name = "m_clnRole";
            this.m_clnRole.ReadOnly = true;
            this.m_clnRole.Width = 60;
            // 
            // m_clnCreator
            // 
            this.m_clnCreator.HeaderText = "创建者";
            this.m_clnCreator.Name = "m_clnCreator";
            this.m_clnCreator.ReadOnly = true;
            // 
            // m_clnIDFieldName
            // 
            this.m_clnIDFieldName.HeaderText = "标识字段";
            this.m_clnIDFieldName.Name = "m_clnIDFieldName";
            this.m_clnIDFieldName.ReadOnly = true;
            // 
            // m_clnExchangeState
            // 
            this.m_clnExchangeState.FillWeight = 80F;
            this.m_clnExchangeState.HeaderText = "交换状态";
            this.m_clnExchangeState.Name = "m_clnExchangeState";
            this.m_clnExchangeState.ReadOnly = true;
            this.m_clnExchangeState.Width = 80;
            // 
            // m_clnDescription
            // 
            this.m_clnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_clnDescription.HeaderText = "描述";
            this.m_clnDescription.Name = "m_clnDescription";
            // 
            // _FormDuplicateManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(661, 364);
            this.Controls.Add(this.m_dataGridViewList);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.m_buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormDuplicateManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "复本数据集管理";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonClose;
        private SuperMap.Desktop.UI.UIToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonCreate;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSync;
        private System.Windows.Forms.DataGridView m_dataGridViewList;
        private System.Windows.Forms.ToolStripButton m_toolStripDelete;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtoSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRevert;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnRole;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnCreator;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnIDFieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnExchangeState;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnDescription;
    }
}
