namespace SuperMap.Desktop
{
    partial class _AnalystParameter3D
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_AnalystParameter3D));
            this.m_toolStripParameter = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAddStop = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonMoveStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonRun = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonPlay = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonDele = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSet = new System.Windows.Forms.ToolStripButton();
            this.m_treeViewParameter = new SuperMap.Desktop.UI.MultiSelectTreeView();
            this.m_contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_comboBoxNetInstances = new SuperMap.Desktop.UI.UIComboBox();
            this.m_toolStripParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolStripParameter
            // 
            this.m_toolStripParameter.AutoSize = false;
            this.m_toolStripParameter.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripParameter.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStripParameter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAddStop,
            this.m_toolStripButtonMoveStop,
            this.toolStripSeparator1,
            this.m_toolStripButtonRun,
            this.m_toolStripButtonSetting,
            this.toolStripSeparator2,
            this.m_toolStripButtonRemove,
            this.m_toolStripSeparator,
            this.m_toolStripButtonPlay,
            this.m_toolStripButtonDele,
            this.m_toolStripButtonSet});
            this.m_toolStripParameter.Location = new System.Drawing.Point(0, 0);
            this.m_toolStripParameter.Name = "m_toolStripParameter";
            this.m_toolStripParameter.Size = new System.Drawing.Size(275, 30);
            this.m_toolStripParameter.TabIndex = 0;
            this.m_toolStripParameter.Text = "uiToolStrip1";
            this.m_toolStripParameter.MouseEnter += new System.EventHandler(this.m_toolStripParameter_MouseEnter);
            // 
            // m_toolStripButtonAddStop
            // 
            this.m_toolStripButtonAddStop.AutoSize = false;
            this.m_toolStripButtonAddStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddStop.Name = "m_toolStripButtonAddStop";
            this.m_toolStripButtonAddStop.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAddStop.Text = "AddStop";
            this.m_toolStripButtonAddStop.Click += new System.EventHandler(this.m_toolStripButtonAddStop_Click);
            // 
            // m_toolStripButtonMoveStop
            // 
            this.m_toolStripButtonMoveStop.AutoSize = false;
            this.m_toolStripButtonMoveStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonMoveStop.Name = "m_toolStripButtonMoveStop";
            this.m_toolStripButtonMoveStop.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonMoveStop.Text = "MoveStop";
            this.m_toolStripButtonMoveStop.Click += new System.EventHandler(this.m_toolStripButtonMoveStop_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // m_toolStripButtonRun
            // 
            this.m_toolStripButtonRun.AutoSize = false;
            this.m_toolStripButtonRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRun.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRun.Image")));
            this.m_toolStripButtonRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRun.Name = "m_toolStripButtonRun";
            this.m_toolStripButtonRun.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonRun.Text = "Excute";
            this.m_toolStripButtonRun.Click += new System.EventHandler(this.m_toolStripButtonRun_Click);
            // 
            // m_toolStripButtonSetting
            // 
            this.m_toolStripButtonSetting.AutoSize = false;
            this.m_toolStripButtonSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSetting.Name = "m_toolStripButtonSetting";
            this.m_toolStripButtonSetting.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSetting.Text = "Setting";
            this.m_toolStripButtonSetting.Click += new System.EventHandler(this.m_toolStripButtonSetting_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.AutoSize = false;
            this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonRemove.Text = "Remove";
            this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
            // 
            // m_toolStripSeparator
            // 
            this.m_toolStripSeparator.Name = "m_toolStripSeparator";
            this.m_toolStripSeparator.Size = new System.Drawing.Size(6, 30);
            this.m_toolStripSeparator.Visible = false;
            // 
            // m_toolStripButtonPlay
            // 
            this.m_toolStripButtonPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonPlay.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonPlay.Image")));
            this.m_toolStripButtonPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonPlay.Name = "m_toolStripButtonPlay";
            this.m_toolStripButtonPlay.Size = new System.Drawing.Size(28, 27);
            this.m_toolStripButtonPlay.Text = "Play";
            this.m_toolStripButtonPlay.Visible = false;
            this.m_toolStripButtonPlay.Click += new System.EventHandler(this.m_toolStripButtonPlay_Click);
            // 
            // m_toolStripButtonDele
            // 
            this.m_toolStripButtonDele.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDele.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDele.Image")));
            this.m_toolStripButtonDele.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDele.Name = "m_toolStripButtonDele";
            this.m_toolStripButtonDele.Size = new System.Drawing.Size(28, 27);
            this.m_toolStripButtonDele.Text = "Delete";
            this.m_toolStripButtonDele.Visible = false;
            this.m_toolStripButtonDele.Click += new System.EventHandler(this.toolStripButtonDele_Click);
            // 
            // m_toolStripButtonSet
            // 
            this.m_toolStripButtonSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSet.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSet.Image")));
            this.m_toolStripButtonSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSet.Name = "m_toolStripButtonSet";
            this.m_toolStripButtonSet.Size = new System.Drawing.Size(28, 27);
            this.m_toolStripButtonSet.Text = "Setting";
            this.m_toolStripButtonSet.Visible = false;
            this.m_toolStripButtonSet.Click += new System.EventHandler(this.m_toolStripButtonSet_Click);
            // 
            // m_treeViewParameter
            // 
            this.m_treeViewParameter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_treeViewParameter.ContextMenuStrip = this.m_contextMenu;
            this.m_treeViewParameter.HideSelection = false;
            this.m_treeViewParameter.Location = new System.Drawing.Point(3, 54);
            this.m_treeViewParameter.Name = "m_treeViewParameter";
            this.m_treeViewParameter.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("m_treeViewParameter.SelectedNodes")));
            this.m_treeViewParameter.Size = new System.Drawing.Size(269, 272);
            this.m_treeViewParameter.TabIndex = 1;
            this.m_treeViewParameter.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_treeViewParameter_AfterLabelEdit);
            this.m_treeViewParameter.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.m_treeViewParameter_AfterCheck);
            this.m_treeViewParameter.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeViewParameter_AfterSelect);
            this.m_treeViewParameter.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_treeViewParameter_NodeMouseDoubleClick);
            this.m_treeViewParameter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_treeViewParameter_KeyDown);
            // 
            // m_contextMenu
            // 
            this.m_contextMenu.Name = "m_contextMenuStop";
            this.m_contextMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // m_comboBoxNetInstances
            // 
            this.m_comboBoxNetInstances.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxNetInstances.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxNetInstances.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxNetInstances.FormattingEnabled = true;
            this.m_comboBoxNetInstances.Location = new System.Drawing.Point(3, 31);
            this.m_comboBoxNetInstances.Name = "m_comboBoxNetInstances";
            this.m_comboBoxNetInstances.Size = new System.Drawing.Size(269, 20);
            this.m_comboBoxNetInstances.TabIndex = 2;
            this.m_comboBoxNetInstances.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxNetInstances_SelectedIndexChanged);
            // 
            // _AnalystParameter3D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_toolStripParameter);
            this.Controls.Add(this.m_treeViewParameter);
            this.Controls.Add(this.m_comboBoxNetInstances);
            this.Name = "_AnalystParameter3D";
            this.Size = new System.Drawing.Size(275, 329);
            this.Load += new System.EventHandler(this._AnalystParameter_Load);
            this.m_toolStripParameter.ResumeLayout(false);
            this.m_toolStripParameter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.MultiSelectTreeView m_treeViewParameter;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRun;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSetting;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
        private System.Windows.Forms.ContextMenuStrip m_contextMenu;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxNetInstances;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStripParameter;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAddStop;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonMoveStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonPlay;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDele;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSet;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator;
    }
}
