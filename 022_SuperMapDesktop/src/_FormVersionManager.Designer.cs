namespace SuperMap.Desktop
{
    internal partial class _FormVersionManager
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
            this.m_labelDatasoure = new System.Windows.Forms.Label();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_treeViewVersion = new System.Windows.Forms.TreeView();
            this.m_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemCreateVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSetCurrent = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemModifyVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemDelVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.m_buttonCreateVersion = new System.Windows.Forms.Button();
            this.m_buttonSetCurVersion = new System.Windows.Forms.Button();
            this.m_buttonModifyVersion = new System.Windows.Forms.Button();
            this.m_buttonDelVersion = new System.Windows.Forms.Button();
            this.m_groupBoxVersionInfo = new System.Windows.Forms.GroupBox();
            this.m_textBoxDescription = new System.Windows.Forms.TextBox();
            this.m_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.m_labelCreateTime = new System.Windows.Forms.Label();
            this.m_textBoxVersionName = new System.Windows.Forms.TextBox();
            this.m_labelDescription = new System.Windows.Forms.Label();
            this.m_labelVersionName = new System.Windows.Forms.Label();
            this.m_textBoxVersionID = new System.Windows.Forms.TextBox();
            this.m_labelVersionID = new System.Windows.Forms.Label();
            this.m_buttonClose = new System.Windows.Forms.Button();
            this.m_contextMenuStrip.SuspendLayout();
            this.m_groupBoxVersionInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelDatasoure
            // 
            this.m_labelDatasoure.AutoSize = true;
            this.m_labelDatasoure.Location = new System.Drawing.Point(7, 9);
            this.m_labelDatasoure.Name = "m_labelDatasoure";
            this.m_labelDatasoure.Size = new System.Drawing.Size(47, 12);
            this.m_labelDatasoure.TabIndex = 0;
            this.m_labelDatasoure.Text = "数据源:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(60, 6);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.SelectedDatasource = null;
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(135, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_treeViewVersion
            // 
            this.m_treeViewVersion.ContextMenuStrip = this.m_contextMenuStrip;
            this.m_treeViewVersion.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.m_treeViewVersion.HideSelection = false;
            this.m_treeViewVersion.Location = new System.Drawing.Point(9, 34);
            this.m_treeViewVersion.Name = "m_treeViewVersion";
            this.m_treeViewVersion.Size = new System.Drawing.Size(186, 180);
            this.m_treeViewVersion.TabIndex = 2;
            this.m_treeViewVersion.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_treeViewVersion_MouseClick);
            this.m_treeViewVersion.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeViewVersion_AfterSelect);
            // 
            // m_contextMenuStrip
            // 
            this.m_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCreateVersion,
            this.m_ToolStripMenuItemSetCurrent,
            this.m_ToolStripMenuItemModifyVersion,
            this.m_ToolStripMenuItemDelVersion});
            this.m_contextMenuStrip.Name = "m_contextMenuStrip";
            this.m_contextMenuStrip.Size = new System.Drawing.Size(143, 92);
            // 
            // m_ToolStripMenuItemCreateVersion
            // 
            this.m_ToolStripMenuItemCreateVersion.Name = "m_ToolStripMenuItemCreateVersion";
            this.m_ToolStripMenuItemCreateVersion.Size = new System.Drawing.Size(142, 22);
            this.m_ToolStripMenuItemCreateVersion.Text = "创建版本...";
            this.m_ToolStripMenuItemCreateVersion.Click += new System.EventHandler(this.m_buttonCreateVersion_Click);
            // 
            // m_ToolStripMenuItemSetCurrent
            // 
            this.m_ToolStripMenuItemSetCurrent.Name = "m_ToolStripMenuItemSetCurrent";
            this.m_ToolStripMenuItemSetCurrent.Size = new System.Drawing.Size(142, 22);
            this.m_ToolStripMenuItemSetCurrent.Text = "设为当前版本";
            this.m_ToolStripMenuItemSetCurrent.Click += new System.EventHandler(this.m_buttonSetCurVersion_Click);
            // 
            // m_ToolStripMenuItemModifyVersion
            // 
            this.m_ToolStripMenuItemModifyVersion.Name = "m_ToolStripMenuItemModifyVersion";
            this.m_ToolStripMenuItemModifyVersion.Size = new System.Drawing.Size(142, 22);
            this.m_ToolStripMenuItemModifyVersion.Text = "修改版本...";
            // 
            // m_ToolStripMenuItemDelVersion
            // 
            this.m_ToolStripMenuItemDelVersion.Name = "m_ToolStripMenuItemDelVersion";
            this.m_ToolStripMenuItemDelVersion.Size = new System.Drawing.Size(142, 22);
            this.m_ToolStripMenuItemDelVersion.Text = "删除版本";
            this.m_ToolStripMenuItemDelVersion.Click += new System.EventHandler(this.m_buttonDelVersion_Click);
            // 
            // m_buttonCreateVersion
            // 
            this.m_buttonCreateVersion.Location = new System.Drawing.Point(200, 43);
            this.m_buttonCreateVersion.Name = "m_buttonCreateVersion";
            this.m_buttonCreateVersion.Size = new System.Drawing.Size(101, 23);
            this.m_buttonCreateVersion.TabIndex = 3;
            this.m_buttonCreateVersion.Text = "创建版本...";
            this.m_buttonCreateVersion.UseVisualStyleBackColor = true;
            this.m_buttonCreateVersion.Click += new System.EventHandler(this.m_buttonCreateVersion_Click);
            // 
            // m_buttonSetCurVersion
            // 
            this.m_buttonSetCurVersion.Location = new System.Drawing.Point(200, 72);
            this.m_buttonSetCurVersion.Name = "m_buttonSetCurVersion";
            this.m_buttonSetCurVersion.Size = new System.Drawing.Size(101, 23);
            this.m_buttonSetCurVersion.TabIndex = 3;
            this.m_buttonSetCurVersion.Text = "设为当前版本";
            this.m_buttonSetCurVersion.UseVisualStyleBackColor = true;
            this.m_buttonSetCurVersion.Click += new System.EventHandler(this.m_buttonSetCurVersion_Click);
            // 
            // m_buttonModifyVersion
            // 
            this.m_buttonModifyVersion.Location = new System.Drawing.Point(200, 101);
            this.m_buttonModifyVersion.Name = "m_buttonModifyVersion";
            this.m_buttonModifyVersion.Size = new System.Drawing.Size(101, 23);
            this.m_buttonModifyVersion.TabIndex = 3;
            this.m_buttonModifyVersion.Text = "修改版本...";
            this.m_buttonModifyVersion.UseVisualStyleBackColor = true;
            this.m_buttonModifyVersion.Click += new System.EventHandler(this.m_buttonModifyVersion_Click);
            // 
            // m_buttonDelVersion
            // 
            this.m_buttonDelVersion.Location = new System.Drawing.Point(200, 130);
            this.m_buttonDelVersion.Name = "m_buttonDelVersion";
            this.m_buttonDelVersion.Size = new System.Drawing.Size(101, 23);
            this.m_buttonDelVersion.TabIndex = 3;
            this.m_buttonDelVersion.Text = "删除版本";
            this.m_buttonDelVersion.UseVisualStyleBackColor = true;
            this.m_buttonDelVersion.Click += new System.EventHandler(this.m_buttonDelVersion_Click);
            // 
            // m_groupBoxVersionInfo
            // 
            this.m_groupBoxVersionInfo.Controls.Add(this.m_textBoxDescription);
            this.m_groupBoxVersionInfo.Controls.Add(this.m_dateTimePicker);
            this.m_groupBoxVersionInfo.Controls.Add(this.m_labelCreateTime);
            this.m_groupBoxVersionInfo.Controls.Add(this.m_textBoxVersionName);
            this.m_groupBoxVersionInfo.Controls.Add(this.m_labelDescription);
            this.m_groupBoxVersionInfo.Controls.Add(this.m_labelVersionName);
            this.m_groupBoxVersionInfo.Controls.Add(this.m_textBoxVersionID);
            this.m_groupBoxVersionInfo.Controls.Add(this.m_labelVersionID);
            this.m_groupBoxVersionInfo.Location = new System.Drawing.Point(9, 220);
            this.m_groupBoxVersionInfo.Name = "m_groupBoxVersionInfo";
            this.m_groupBoxVersionInfo.Size = new System.Drawing.Size(292, 180);
            this.m_groupBoxVersionInfo.TabIndex = 4;
            this.m_groupBoxVersionInfo.TabStop = false;
            this.m_groupBoxVersionInfo.Text = "版本信息";
            // 
            // m_textBoxDescription
            // 
            this.m_textBoxDescription.Location = new System.Drawing.Point(11, 94);
            this.m_textBoxDescription.Multiline = true;
            this.m_textBoxDescription.Name = "m_textBoxDescription";
            this.m_textBoxDescription.ReadOnly = true;
            this.m_textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_textBoxDescription.Size = new System.Drawing.Size(275, 80);
            this.m_textBoxDescription.TabIndex = 4;
            // 
            // m_dateTimePicker
            // 
            this.m_dateTimePicker.Enabled = false;
            this.m_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePicker.Location = new System.Drawing.Point(169, 46);
            this.m_dateTimePicker.Name = "m_dateTimePicker";
            this.m_dateTimePicker.Size = new System.Drawing.Size(118, 21);
            this.m_dateTimePicker.TabIndex = 3;
            // 
            // m_labelCreateTime
            // 
            this.m_labelCreateTime.AutoSize = true;
            this.m_labelCreateTime.Location = new System.Drawing.Point(169, 23);
            this.m_labelCreateTime.Name = "m_labelCreateTime";
            this.m_labelCreateTime.Size = new System.Drawing.Size(59, 12);
            this.m_labelCreateTime.TabIndex = 2;
            this.m_labelCreateTime.Text = "创建时间:";
            // 
            // m_textBoxVersionName
            // 
            this.m_textBoxVersionName.Location = new System.Drawing.Point(63, 47);
            this.m_textBoxVersionName.Name = "m_textBoxVersionName";
            this.m_textBoxVersionName.ReadOnly = true;
            this.m_textBoxVersionName.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxVersionName.TabIndex = 1;
            // 
            // m_labelDescription
            // 
            this.m_labelDescription.AutoSize = true;
            this.m_labelDescription.Location = new System.Drawing.Point(10, 79);
            this.m_labelDescription.Name = "m_labelDescription";
            this.m_labelDescription.Size = new System.Drawing.Size(59, 12);
            this.m_labelDescription.TabIndex = 0;
            this.m_labelDescription.Text = "描述信息:";
            // 
            // m_labelVersionName
            // 
            this.m_labelVersionName.AutoSize = true;
            this.m_labelVersionName.Location = new System.Drawing.Point(10, 50);
            this.m_labelVersionName.Name = "m_labelVersionName";
            this.m_labelVersionName.Size = new System.Drawing.Size(47, 12);
            this.m_labelVersionName.TabIndex = 0;
            this.m_labelVersionName.Text = "版本名:";
            // 
            // m_textBoxVersionID
            // 
            this.m_textBoxVersionID.Location = new System.Drawing.Point(63, 20);
            this.m_textBoxVersionID.Name = "m_textBoxVersionID";
            this.m_textBoxVersionID.ReadOnly = true;
            this.m_textBoxVersionID.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxVersionID.TabIndex = 1;
            // 
            // m_labelVersionID
            // 
            this.m_labelVersionID.AutoSize = true;
            this.m_labelVersionID.Location = new System.Drawing.Point(10, 23);
            this.m_labelVersionID.Name = "m_labelVersionID";
            this.m_labelVersionID.Size = new System.Drawing.Size(47, 12);
            this.m_labelVersionID.TabIndex = 0;
            this.m_labelVersionID.Text = "版本ID:";
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Location = new System.Drawing.Point(221, 406);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 5;
            this.m_buttonClose.Text = "关闭";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
            // 
            // _FormVersionManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 433);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_groupBoxVersionInfo);
            this.Controls.Add(this.m_buttonDelVersion);
            this.Controls.Add(this.m_buttonModifyVersion);
            this.Controls.Add(this.m_buttonSetCurVersion);
            this.Controls.Add(this.m_buttonCreateVersion);
            this.Controls.Add(this.m_treeViewVersion);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasoure);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormVersionManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "版本信息管理";
            this.Load += new System.EventHandler(this._FormVersionManager_Load);
            this.m_contextMenuStrip.ResumeLayout(false);
            this.m_groupBoxVersionInfo.ResumeLayout(false);
            this.m_groupBoxVersionInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_labelDatasoure;
        private UI.ComboBoxDatasource m_comboBoxDatasource;
        private System.Windows.Forms.TreeView m_treeViewVersion;
        private System.Windows.Forms.Button m_buttonCreateVersion;
        private System.Windows.Forms.Button m_buttonSetCurVersion;
        private System.Windows.Forms.Button m_buttonModifyVersion;
        private System.Windows.Forms.Button m_buttonDelVersion;
        private System.Windows.Forms.GroupBox m_groupBoxVersionInfo;
        private System.Windows.Forms.TextBox m_textBoxVersionName;
        private System.Windows.Forms.Label m_labelVersionName;
        private System.Windows.Forms.TextBox m_textBoxVersionID;
        private System.Windows.Forms.Label m_labelVersionID;
        private System.Windows.Forms.DateTimePicker m_dateTimePicker;
        private System.Windows.Forms.Label m_labelCreateTime;
        private System.Windows.Forms.Label m_labelDescription;
        private System.Windows.Forms.TextBox m_textBoxDescription;
        private System.Windows.Forms.Button m_buttonClose;
        
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCreateVersion;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSetCurrent;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemModifyVersion;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemDelVersion;
    }
}
