namespace SuperMap.Desktop.UI
{
    partial class LayersControlManager
    {
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayersControlManager));
            this.m_toolStrip = new UIToolStrip(this.components);
            this.m_toolStripButtonMultiIcon = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonOneIcon = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonCreateGroup = new System.Windows.Forms.ToolStripSplitButton();
            this.m_toolStripMenuItemCreateRootGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemCreateChildGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonLayersManager = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonMapGrading = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_dropDownButtonQuery = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_toolStripMenuItemWholeWord = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemCase = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolstripMenuItemLayerName = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripTextBoxQuery = new System.Windows.Forms.ToolStripTextBox();
            this.m_toolStripButtonPre = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonNext = new System.Windows.Forms.ToolStripButton();
            this.m_panel = new UIPanel();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonMultiIcon,
            this.m_toolStripButtonOneIcon,
            this.m_toolStripButtonCreateGroup,
            this.m_toolStripSeparator,
            this.m_toolStripButtonLayersManager,
            this.m_toolStripButtonMapGrading,
            this.toolStripSeparator1,
            this.m_dropDownButtonQuery,
            this.m_toolStripTextBoxQuery,
            this.m_toolStripButtonPre,
            this.m_toolStripButtonNext});
            this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(384, 25);
            this.m_toolStrip.TabIndex = 0;
            this.m_toolStrip.Text = "m_toolStrip";
            // 
            // m_toolStripButtonMultiIcon
            // 
            this.m_toolStripButtonMultiIcon.Checked = true;
            this.m_toolStripButtonMultiIcon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_toolStripButtonMultiIcon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMultiIcon.Image = global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_LayerManager_StandardMode;
            this.m_toolStripButtonMultiIcon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonMultiIcon.Name = "m_toolStripButtonMultiIcon";
            this.m_toolStripButtonMultiIcon.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonMultiIcon.Text = "MultiIcon";
            this.m_toolStripButtonMultiIcon.Visible = false;
            this.m_toolStripButtonMultiIcon.Click += new System.EventHandler(this.m_toolStripButtonMultiIcon_Click);
            // 
            // m_toolStripButtonOneIcon
            // 
            this.m_toolStripButtonOneIcon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonOneIcon.Image = global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_LayerManager_SimpleMode;
            this.m_toolStripButtonOneIcon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonOneIcon.Name = "m_toolStripButtonOneIcon";
            this.m_toolStripButtonOneIcon.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonOneIcon.Text = "SimpleMode";
            this.m_toolStripButtonOneIcon.Visible = false;
            this.m_toolStripButtonOneIcon.Click += new System.EventHandler(this.m_toolStripButtonOneIcon_Click);
            // 
            // m_toolStripButtonCreateGroup
            // 
            this.m_toolStripButtonCreateGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonCreateGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemCreateRootGroup,
            this.m_toolStripMenuItemCreateChildGroup});
            this.m_toolStripButtonCreateGroup.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonCreateGroup.Image")));
            this.m_toolStripButtonCreateGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonCreateGroup.Name = "m_toolStripButtonCreateGroup";
            this.m_toolStripButtonCreateGroup.Size = new System.Drawing.Size(32, 22);
            this.m_toolStripButtonCreateGroup.Text = "toolStripSplitButton1";
            this.m_toolStripButtonCreateGroup.Visible = false;
            this.m_toolStripButtonCreateGroup.ButtonClick += new System.EventHandler(this.m_toolStripButtonCreateGroup_ButtonClick);
            // 
            // m_toolStripMenuItemCreateRootGroup
            // 
            this.m_toolStripMenuItemCreateRootGroup.Name = "m_toolStripMenuItemCreateRootGroup";
            this.m_toolStripMenuItemCreateRootGroup.Size = new System.Drawing.Size(180, 22);
            this.m_toolStripMenuItemCreateRootGroup.Text = "CreateRootGroup";
            this.m_toolStripMenuItemCreateRootGroup.Click += new System.EventHandler(this.m_toolStripMenuItemCreateRootGroup_Click);
            // 
            // m_toolStripMenuItemCreateChildGroup
            // 
            this.m_toolStripMenuItemCreateChildGroup.Name = "m_toolStripMenuItemCreateChildGroup";
            this.m_toolStripMenuItemCreateChildGroup.Size = new System.Drawing.Size(180, 22);
            this.m_toolStripMenuItemCreateChildGroup.Text = "CreateChildGroup";
            this.m_toolStripMenuItemCreateChildGroup.Click += new System.EventHandler(this.m_toolStripMenuItemCreateChildGroup_Click);
            // 
            // m_toolStripSeparator
            // 
            this.m_toolStripSeparator.Name = "m_toolStripSeparator";
            this.m_toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            this.m_toolStripSeparator.Visible = false;
            // 
            // m_toolStripButtonLayersManager
            // 
            this.m_toolStripButtonLayersManager.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonLayersManager.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonLayersManager.Image")));
            this.m_toolStripButtonLayersManager.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonLayersManager.Name = "m_toolStripButtonLayersManager";
            this.m_toolStripButtonLayersManager.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonLayersManager.Text = "LayersManager";
            this.m_toolStripButtonLayersManager.Visible = false;
            this.m_toolStripButtonLayersManager.Click += new System.EventHandler(this.m_toolStripButtonLayersManager_Click);
            // 
            // m_toolStripButtonMapGrading
            // 
            this.m_toolStripButtonMapGrading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMapGrading.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonMapGrading.Image")));
            this.m_toolStripButtonMapGrading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonMapGrading.Name = "m_toolStripButtonMapGrading";
            this.m_toolStripButtonMapGrading.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonMapGrading.Text = "toolStripButtonMapGrading";
            this.m_toolStripButtonMapGrading.Visible = false;
            this.m_toolStripButtonMapGrading.Click += new System.EventHandler(this.m_toolStripButtonMapGrading_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_dropDownButtonQuery
            // 
            this.m_dropDownButtonQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_dropDownButtonQuery.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemWholeWord,
            this.m_toolStripMenuItemCase,
            this.m_toolstripMenuItemLayerName});
            this.m_dropDownButtonQuery.Image = ((System.Drawing.Image)(resources.GetObject("m_dropDownButtonQuery.Image")));
            this.m_dropDownButtonQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_dropDownButtonQuery.Name = "m_dropDownButtonQuery";
            this.m_dropDownButtonQuery.Size = new System.Drawing.Size(29, 22);
            this.m_dropDownButtonQuery.Text = "toolStripDropDownButton3";
            // 
            // m_toolStripMenuItemWholeWord
            // 
            this.m_toolStripMenuItemWholeWord.CheckOnClick = true;
            this.m_toolStripMenuItemWholeWord.Name = "m_toolStripMenuItemWholeWord";
            this.m_toolStripMenuItemWholeWord.Size = new System.Drawing.Size(178, 22);
            this.m_toolStripMenuItemWholeWord.Text = "MatchWhole";
            // 
            // m_toolStripMenuItemCase
            // 
            this.m_toolStripMenuItemCase.CheckOnClick = true;
            this.m_toolStripMenuItemCase.Name = "m_toolStripMenuItemCase";
            this.m_toolStripMenuItemCase.Size = new System.Drawing.Size(178, 22);
            this.m_toolStripMenuItemCase.Text = "MatchCase";
            // 
            // m_toolstripMenuItemLayerName
            // 
            this.m_toolstripMenuItemLayerName.CheckOnClick = true;
            this.m_toolstripMenuItemLayerName.Name = "m_toolstripMenuItemLayerName";
            this.m_toolstripMenuItemLayerName.Size = new System.Drawing.Size(178, 22);
            this.m_toolstripMenuItemLayerName.Text = "MatchLayerName";
            // 
            // m_toolStripTextBoxQuery
            // 
            this.m_toolStripTextBoxQuery.Name = "m_toolStripTextBoxQuery";
            this.m_toolStripTextBoxQuery.Size = new System.Drawing.Size(100, 25);
            this.m_toolStripTextBoxQuery.GotFocus += new System.EventHandler(this.m_toolStripTextBoxQuery_GotFocus);
            this.m_toolStripTextBoxQuery.LostFocus += new System.EventHandler(this.m_toolStripTextBoxQuery_LostFocus);
            this.m_toolStripTextBoxQuery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_toolStripTextBoxQuery_KeyDown);
            this.m_toolStripTextBoxQuery.Paint += new System.Windows.Forms.PaintEventHandler(this.m_toolStripTextBoxQuery_Paint);
            // 
            // m_toolStripButtonPre
            // 
            this.m_toolStripButtonPre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonPre.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonPre.Image")));
            this.m_toolStripButtonPre.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonPre.Name = "m_toolStripButtonPre";
            this.m_toolStripButtonPre.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonPre.Text = "toolStripButton1";
            this.m_toolStripButtonPre.Click += new System.EventHandler(this.m_toolStripButtonPre_Click);
            // 
            // m_toolStripButtonNext
            // 
            this.m_toolStripButtonNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonNext.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonNext.Image")));
            this.m_toolStripButtonNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonNext.Name = "m_toolStripButtonNext";
            this.m_toolStripButtonNext.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonNext.Text = "toolStripButton2";
            this.m_toolStripButtonNext.Click += new System.EventHandler(this.m_toolStripButtonNext_Click);
            // 
            // m_panel
            // 
            this.m_panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_panel.BackColor = System.Drawing.SystemColors.Window;
            this.m_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel.Location = new System.Drawing.Point(0, 25);
            this.m_panel.Name = "m_panel";
            this.m_panel.Size = new System.Drawing.Size(384, 285);
            this.m_panel.TabIndex = 1;
            // 
            // LayersControlManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel);
            this.Controls.Add(this.m_toolStrip);
            this.Name = "LayersControlManager";
            this.Size = new System.Drawing.Size(384, 310);
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonMultiIcon;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonOneIcon;
        private UIPanel m_panel;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonLayersManager;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton m_dropDownButtonQuery;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemWholeWord;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemCase;
        private System.Windows.Forms.ToolStripMenuItem m_toolstripMenuItemLayerName;
        private System.Windows.Forms.ToolStripTextBox m_toolStripTextBoxQuery;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonPre;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonNext;
        private System.Windows.Forms.ToolStripSplitButton m_toolStripButtonCreateGroup;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemCreateRootGroup;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemCreateChildGroup;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonMapGrading;
    }
}
