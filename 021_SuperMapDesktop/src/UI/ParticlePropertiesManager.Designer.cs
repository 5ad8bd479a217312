namespace SuperMap.Desktop.UI
{
    partial class ParticlePropertiesManager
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParticlePropertiesManager));
            this.m_treeViewRout = new System.Windows.Forms.TreeView();
            this.m_uiPanelProperty = new SuperMap.Desktop.UI.UIPanel();
            this.m_contextMenuStripGeoParticle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_toolStripMenuItemGoTo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemAddSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemClearSystems = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemImportParticle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemExportParticle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextMenuStripParticleSystem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_toolStripMenuItemAddEmitter = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemClearEmitters = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemDeleteSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextMenuStripEmitter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_toolStripMenuItemDeleteEmitter = new System.Windows.Forms.ToolStripMenuItem();
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_toolStripParticle = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonClear = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.m_contextMenuStripGeoParticle.SuspendLayout();
            this.m_contextMenuStripParticleSystem.SuspendLayout();
            this.m_contextMenuStripEmitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).BeginInit();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.Panel2.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            this.m_toolStripParticle.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_treeViewRout
            // 
            this.m_treeViewRout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_treeViewRout.HideSelection = false;
            this.m_treeViewRout.Location = new System.Drawing.Point(0, 0);
            this.m_treeViewRout.Name = "m_treeViewRout";
            this.m_treeViewRout.Size = new System.Drawing.Size(258, 164);
            this.m_treeViewRout.TabIndex = 6;
            this.m_treeViewRout.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_treeViewRout_BeforeSelect);
            this.m_treeViewRout.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeViewRout_AfterSelect);
            this.m_treeViewRout.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_treeViewRout_NodeMouseClick);
            // 
            // m_uiPanelProperty
            // 
            this.m_uiPanelProperty.AutoScroll = true;
            this.m_uiPanelProperty.BackColor = System.Drawing.Color.Transparent;
            this.m_uiPanelProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uiPanelProperty.Location = new System.Drawing.Point(0, 0);
            this.m_uiPanelProperty.Name = "m_uiPanelProperty";
            this.m_uiPanelProperty.Size = new System.Drawing.Size(258, 318);
            this.m_uiPanelProperty.TabIndex = 7;
            // 
            // m_contextMenuStripGeoParticle
            // 
            this.m_contextMenuStripGeoParticle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemGoTo,
            this.toolStripSeparator1,
            this.m_toolStripMenuItemAddSystem,
            this.m_toolStripMenuItemClearSystems,
            this.toolStripSeparator2,
            this.m_toolStripMenuItemImportParticle,
            this.m_toolStripMenuItemExportParticle});
            this.m_contextMenuStripGeoParticle.Name = "m_contextMenuStripGeoParticle";
            this.m_contextMenuStripGeoParticle.Size = new System.Drawing.Size(155, 126);
            // 
            // m_toolStripMenuItemGoTo
            // 
            this.m_toolStripMenuItemGoTo.Name = "m_toolStripMenuItemGoTo";
            this.m_toolStripMenuItemGoTo.Size = new System.Drawing.Size(154, 22);
            this.m_toolStripMenuItemGoTo.Text = "GoTo";
            this.m_toolStripMenuItemGoTo.Click += new System.EventHandler(this.m_toolStripMenuItemGoTo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(151, 6);
            // 
            // m_toolStripMenuItemAddSystem
            // 
            this.m_toolStripMenuItemAddSystem.Name = "m_toolStripMenuItemAddSystem";
            this.m_toolStripMenuItemAddSystem.Size = new System.Drawing.Size(154, 22);
            this.m_toolStripMenuItemAddSystem.Text = "AddSystem";
            this.m_toolStripMenuItemAddSystem.Click += new System.EventHandler(this.m_toolStripMenuItemAddSystem_Click);
            // 
            // m_toolStripMenuItemClearSystems
            // 
            this.m_toolStripMenuItemClearSystems.Name = "m_toolStripMenuItemClearSystems";
            this.m_toolStripMenuItemClearSystems.Size = new System.Drawing.Size(154, 22);
            this.m_toolStripMenuItemClearSystems.Text = "ClearSystems";
            this.m_toolStripMenuItemClearSystems.Click += new System.EventHandler(this.m_toolStripMenuItemClearSystems_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(151, 6);
            // 
            // m_toolStripMenuItemImportParticle
            // 
            this.m_toolStripMenuItemImportParticle.Name = "m_toolStripMenuItemImportParticle";
            this.m_toolStripMenuItemImportParticle.Size = new System.Drawing.Size(154, 22);
            this.m_toolStripMenuItemImportParticle.Text = "ImportParticle";
            this.m_toolStripMenuItemImportParticle.Click += new System.EventHandler(this.m_toolStripMenuItemImportParticle_Click);
            // 
            // m_toolStripMenuItemExportParticle
            // 
            this.m_toolStripMenuItemExportParticle.Name = "m_toolStripMenuItemExportParticle";
            this.m_toolStripMenuItemExportParticle.Size = new System.Drawing.Size(154, 22);
            this.m_toolStripMenuItemExportParticle.Text = "ExportParticle";
            this.m_toolStripMenuItemExportParticle.Click += new System.EventHandler(this.m_toolStripMenuItemExportParticle_Click);
            // 
            // m_contextMenuStripParticleSystem
            // 
            this.m_contextMenuStripParticleSystem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemAddEmitter,
            this.m_toolStripMenuItemClearEmitters,
            this.toolStripSeparator3,
            this.m_toolStripMenuItemDeleteSystem});
            this.m_contextMenuStripParticleSystem.Name = "m_contextMenuStripParticleSystem";
            this.m_contextMenuStripParticleSystem.Size = new System.Drawing.Size(149, 76);
            // 
            // m_toolStripMenuItemAddEmitter
            // 
            this.m_toolStripMenuItemAddEmitter.Name = "m_toolStripMenuItemAddEmitter";
            this.m_toolStripMenuItemAddEmitter.Size = new System.Drawing.Size(148, 22);
            this.m_toolStripMenuItemAddEmitter.Text = "AddEmitter";
            this.m_toolStripMenuItemAddEmitter.Click += new System.EventHandler(this.m_toolStripMenuItemAddEmitter_Click);
            // 
            // m_toolStripMenuItemClearEmitters
            // 
            this.m_toolStripMenuItemClearEmitters.Name = "m_toolStripMenuItemClearEmitters";
            this.m_toolStripMenuItemClearEmitters.Size = new System.Drawing.Size(148, 22);
            this.m_toolStripMenuItemClearEmitters.Text = "ClearEmitters";
            this.m_toolStripMenuItemClearEmitters.Click += new System.EventHandler(this.m_toolStripMenuItemClearEmitters_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(145, 6);
            // 
            // m_toolStripMenuItemDeleteSystem
            // 
            this.m_toolStripMenuItemDeleteSystem.Name = "m_toolStripMenuItemDeleteSystem";
            this.m_toolStripMenuItemDeleteSystem.Size = new System.Drawing.Size(148, 22);
            this.m_toolStripMenuItemDeleteSystem.Text = "DeleteSystem";
            this.m_toolStripMenuItemDeleteSystem.Click += new System.EventHandler(this.m_toolStripMenuItemDeleteSystem_Click);
            // 
            // m_contextMenuStripEmitter
            // 
            this.m_contextMenuStripEmitter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemDeleteEmitter});
            this.m_contextMenuStripEmitter.Name = "m_contextMenuStripEmitter";
            this.m_contextMenuStripEmitter.Size = new System.Drawing.Size(149, 26);
            // 
            // m_toolStripMenuItemDeleteEmitter
            // 
            this.m_toolStripMenuItemDeleteEmitter.Name = "m_toolStripMenuItemDeleteEmitter";
            this.m_toolStripMenuItemDeleteEmitter.Size = new System.Drawing.Size(148, 22);
            this.m_toolStripMenuItemDeleteEmitter.Text = "DeleteEmitter";
            this.m_toolStripMenuItemDeleteEmitter.Click += new System.EventHandler(this.m_toolStripMenuItemDeleteEmitter_Click);
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_splitContainer.Location = new System.Drawing.Point(0, 31);
            this.m_splitContainer.Name = "m_splitContainer";
            this.m_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_splitContainer.Panel1
            // 
            this.m_splitContainer.Panel1.Controls.Add(this.m_treeViewRout);
            // 
            // m_splitContainer.Panel2
            // 
            this.m_splitContainer.Panel2.Controls.Add(this.m_uiPanelProperty);
            this.m_splitContainer.Size = new System.Drawing.Size(258, 486);
            this.m_splitContainer.SplitterDistance = 164;
            this.m_splitContainer.TabIndex = 10;
            this.m_splitContainer.Visible = false;
            // 
            // m_toolStripParticle
            // 
            this.m_toolStripParticle.AutoSize = false;
            this.m_toolStripParticle.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStripParticle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.m_toolStripButtonClear,
            this.m_toolStripButtonRemove,
            this.m_toolStripSeparator2,
            this.m_toolStripButtonImport,
            this.m_toolStripButtonExport});
            this.m_toolStripParticle.Location = new System.Drawing.Point(0, 0);
            this.m_toolStripParticle.Name = "m_toolStripParticle";
            this.m_toolStripParticle.Size = new System.Drawing.Size(258, 31);
            this.m_toolStripParticle.TabIndex = 11;
            this.m_toolStripParticle.Visible = false;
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
            // m_toolStripButtonClear
            // 
            this.m_toolStripButtonClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonClear.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonClear.Image")));
            this.m_toolStripButtonClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonClear.Name = "m_toolStripButtonClear";
            this.m_toolStripButtonClear.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonClear.Click += new System.EventHandler(this.m_toolStripButtonClear_Click);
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
            // m_toolStripSeparator2
            // 
            this.m_toolStripSeparator2.Name = "m_toolStripSeparator2";
            this.m_toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonImport
            // 
            this.m_toolStripButtonImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonImport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonImport.Image")));
            this.m_toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonImport.Name = "m_toolStripButtonImport";
            this.m_toolStripButtonImport.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonImport.Click += new System.EventHandler(this.m_toolStripButtonImport_Click);
            // 
            // m_toolStripButtonExport
            // 
            this.m_toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonExport.Image")));
            this.m_toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonExport.Name = "m_toolStripButtonExport";
            this.m_toolStripButtonExport.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonExport.Click += new System.EventHandler(this.m_toolStripButtonExport_Click);
            // 
            // _ParticlePropertiesManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_toolStripParticle);
            this.Controls.Add(this.m_splitContainer);
            this.Name = "_ParticlePropertiesManager";
            this.Size = new System.Drawing.Size(258, 555);
            this.m_contextMenuStripGeoParticle.ResumeLayout(false);
            this.m_contextMenuStripParticleSystem.ResumeLayout(false);
            this.m_contextMenuStripEmitter.ResumeLayout(false);
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).EndInit();
            this.m_splitContainer.ResumeLayout(false);
            this.m_toolStripParticle.ResumeLayout(false);
            this.m_toolStripParticle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView m_treeViewRout;
        private UIPanel m_uiPanelProperty;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStripGeoParticle;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStripParticleSystem;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemAddSystem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemGoTo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemImportParticle;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemExportParticle;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemAddEmitter;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemClearEmitters;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemDeleteSystem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemClearSystems;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStripEmitter;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemDeleteEmitter;
        private System.Windows.Forms.SplitContainer m_splitContainer;
        private UIToolStrip m_toolStripParticle;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonImport;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonExport;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonClear;
    }
}
