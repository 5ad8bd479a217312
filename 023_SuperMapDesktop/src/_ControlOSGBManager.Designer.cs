namespace SuperMap.Desktop
{
    partial class _ControlOSGBManager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ControlOSGBManager));
            this.m_uiPanelContainer = new SuperMap.Desktop.UI.UIPanel();
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_treeViewParameter = new SuperMap.Desktop.UI.MultiSelectTreeView();
            this.m_toolStripParameter = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.m_uiPanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).BeginInit();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            this.m_toolStripParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_uiPanelContainer
            // 
            this.m_uiPanelContainer.BackColor = System.Drawing.Color.Transparent;
            this.m_uiPanelContainer.Controls.Add(this.m_splitContainer);
            this.m_uiPanelContainer.Controls.Add(this.m_toolStripParameter);
            this.m_uiPanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uiPanelContainer.Location = new System.Drawing.Point(0, 0);
            this.m_uiPanelContainer.Name = "m_uiPanelContainer";
            this.m_uiPanelContainer.Size = new System.Drawing.Size(252, 481);
            this.m_uiPanelContainer.TabIndex = 4;
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainer.Location = new System.Drawing.Point(0, 29);
            this.m_splitContainer.Name = "m_splitContainer";
            this.m_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_splitContainer.Panel1
            // 
            this.m_splitContainer.Panel1.Controls.Add(this.m_treeViewParameter);
            this.m_splitContainer.Size = new System.Drawing.Size(252, 452);
            this.m_splitContainer.SplitterDistance = 225;
            this.m_splitContainer.TabIndex = 1;
            // 
            // m_treeViewParameter
            // 
            this.m_treeViewParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_treeViewParameter.HideSelection = false;
            this.m_treeViewParameter.Location = new System.Drawing.Point(0, 0);
            this.m_treeViewParameter.Name = "m_treeViewParameter";
            this.m_treeViewParameter.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("m_treeViewParameter.SelectedNodes")));
            this.m_treeViewParameter.Size = new System.Drawing.Size(252, 225);
            this.m_treeViewParameter.TabIndex = 3;
            // 
            // m_toolStripParameter
            // 
            this.m_toolStripParameter.AutoSize = false;
            this.m_toolStripParameter.BackColor = System.Drawing.SystemColors.Control;
            this.m_toolStripParameter.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripParameter.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStripParameter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.toolStripSeparator1,
            this.m_toolStripButtonRemove,
            this.toolStripSeparator2,
            this.m_toolStripButtonImport,
            this.m_toolStripButtonSave});
            this.m_toolStripParameter.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.m_toolStripParameter.Location = new System.Drawing.Point(0, 0);
            this.m_toolStripParameter.Name = "m_toolStripParameter";
            this.m_toolStripParameter.Size = new System.Drawing.Size(252, 29);
            this.m_toolStripParameter.TabIndex = 3;
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.AutoSize = false;
            this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
            this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAdd.Text = "toolStripButton1";
            this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.AutoSize = false;
            this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
            this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonRemove.Text = "toolStripButton2";
            this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 29);
            // 
            // m_toolStripButtonImport
            // 
            this.m_toolStripButtonImport.AutoSize = false;
            this.m_toolStripButtonImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonImport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonImport.Image")));
            this.m_toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonImport.Name = "m_toolStripButtonImport";
            this.m_toolStripButtonImport.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonImport.Text = "toolStripButton3";
            this.m_toolStripButtonImport.Click += new System.EventHandler(this.m_toolStripButtonImport_Click);
            // 
            // m_toolStripButtonSave
            // 
            this.m_toolStripButtonSave.AutoSize = false;
            this.m_toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSave.Image")));
            this.m_toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSave.Name = "m_toolStripButtonSave";
            this.m_toolStripButtonSave.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSave.Text = "toolStripButton4";
            this.m_toolStripButtonSave.Click += new System.EventHandler(this.m_toolStripButtonSave_Click);
            // 
            // _ControlOSGBManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_uiPanelContainer);
            this.Name = "_ControlOSGBManager";
            this.Size = new System.Drawing.Size(252, 481);
            this.m_uiPanelContainer.ResumeLayout(false);
            this.m_splitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).EndInit();
            this.m_splitContainer.ResumeLayout(false);
            this.m_toolStripParameter.ResumeLayout(false);
            this.m_toolStripParameter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIPanel m_uiPanelContainer;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStripParameter;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonImport;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSave;
        private System.Windows.Forms.SplitContainer m_splitContainer;
        private SuperMap.Desktop.UI.MultiSelectTreeView m_treeViewParameter;

    }
}
