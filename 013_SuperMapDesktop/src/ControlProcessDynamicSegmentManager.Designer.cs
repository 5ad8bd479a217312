namespace SuperMap.Desktop
{
    partial class ControlProcessDynamicSegmentManager
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlProcessDynamicSegmentManager));
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_dataGridViewDynamicRelations = new System.Windows.Forms.DataGridView();
            this.RouteData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EventTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SpatialData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_inverseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_deleteRelationshipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_deleteRelationshipAndDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripDataSets = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonInverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripLabelSearch = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripComboBoxSearchRange = new System.Windows.Forms.ToolStripComboBox();
            this.m_toolStripTextBoxFilter = new System.Windows.Forms.ToolStripTextBox();
            this.m_toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ButtonDeleteRelationship = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonEdit = new SuperMap.Desktop.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDynamicRelations)).BeginInit();
            this.m_contextMenuStrip.SuspendLayout();
            this.m_toolStripDataSets.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasource.AutoDropDownHeight = false;
            this.m_comboBoxDatasource.AutoDropDownWidth = false;
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.Information = "";
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(16, 9);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(342, 22);
            this.m_comboBoxDatasource.TabIndex = 2;
            // 
            // m_dataGridViewDynamicRelations
            // 
            this.m_dataGridViewDynamicRelations.AllowUserToAddRows = false;
            this.m_dataGridViewDynamicRelations.AllowUserToResizeRows = false;
            this.m_dataGridViewDynamicRelations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewDynamicRelations.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewDynamicRelations.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewDynamicRelations.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewDynamicRelations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewDynamicRelations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RouteData,
            this.EventTable,
            this.SpatialData});
            this.m_dataGridViewDynamicRelations.ContextMenuStrip = this.m_contextMenuStrip;
            this.m_dataGridViewDynamicRelations.Location = new System.Drawing.Point(14, 71);
            this.m_dataGridViewDynamicRelations.Name = "m_dataGridViewDynamicRelations";
            this.m_dataGridViewDynamicRelations.RowHeadersVisible = false;
            this.m_dataGridViewDynamicRelations.RowTemplate.Height = 23;
            this.m_dataGridViewDynamicRelations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewDynamicRelations.Size = new System.Drawing.Size(344, 343);
            this.m_dataGridViewDynamicRelations.TabIndex = 0;
            this.m_dataGridViewDynamicRelations.SelectionChanged += new System.EventHandler(this.m_dataGridViewDynamicRelations_SelectionChanged);
            this.m_dataGridViewDynamicRelations.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.m_dataGridViewDynamicRelations_UserDeletingRow);
            // 
            // RouteData
            // 
            this.RouteData.FillWeight = 115.5554F;
            this.RouteData.HeaderText = "RouteData";
            this.RouteData.Name = "RouteData";
            this.RouteData.ReadOnly = true;
            // 
            // EventTable
            // 
            this.EventTable.FillWeight = 115.5554F;
            this.EventTable.HeaderText = "EventTable";
            this.EventTable.Name = "EventTable";
            this.EventTable.ReadOnly = true;
            // 
            // SpatialData
            // 
            this.SpatialData.FillWeight = 115.5554F;
            this.SpatialData.HeaderText = "SpatialData";
            this.SpatialData.Name = "SpatialData";
            this.SpatialData.ReadOnly = true;
            // 
            // m_contextMenuStrip
            // 
            this.m_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_editToolStripMenuItem,
            this.m_selectAllToolStripMenuItem,
            this.m_inverseToolStripMenuItem,
            this.m_deleteRelationshipToolStripMenuItem,
            this.m_deleteRelationshipAndDataToolStripMenuItem});
            this.m_contextMenuStrip.Name = "m_contextMenuStrip";
            this.m_contextMenuStrip.Size = new System.Drawing.Size(235, 114);
            // 
            // m_editToolStripMenuItem
            // 
            this.m_editToolStripMenuItem.Name = "m_editToolStripMenuItem";
            this.m_editToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.m_editToolStripMenuItem.Text = "Edit";
            this.m_editToolStripMenuItem.Click += new System.EventHandler(this.EditToolStripMenuItem_Click);
            // 
            // m_selectAllToolStripMenuItem
            // 
            this.m_selectAllToolStripMenuItem.Name = "m_selectAllToolStripMenuItem";
            this.m_selectAllToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.m_selectAllToolStripMenuItem.Text = "SelectAll";
            this.m_selectAllToolStripMenuItem.Click += new System.EventHandler(this.SelectAllToolStripMenuItem_Click);
            // 
            // m_inverseToolStripMenuItem
            // 
            this.m_inverseToolStripMenuItem.Name = "m_inverseToolStripMenuItem";
            this.m_inverseToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.m_inverseToolStripMenuItem.Text = "Inverse";
            this.m_inverseToolStripMenuItem.Click += new System.EventHandler(this.inverseToolStripMenuItem_Click);
            // 
            // m_deleteRelationshipToolStripMenuItem
            // 
            this.m_deleteRelationshipToolStripMenuItem.Name = "m_deleteRelationshipToolStripMenuItem";
            this.m_deleteRelationshipToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.m_deleteRelationshipToolStripMenuItem.Text = "DeleteRelationship";
            this.m_deleteRelationshipToolStripMenuItem.Click += new System.EventHandler(this.deleteRelationshipToolStripMenuItem_Click);
            // 
            // m_deleteRelationshipAndDataToolStripMenuItem
            // 
            this.m_deleteRelationshipAndDataToolStripMenuItem.Name = "m_deleteRelationshipAndDataToolStripMenuItem";
            this.m_deleteRelationshipAndDataToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.m_deleteRelationshipAndDataToolStripMenuItem.Text = "DeleteRelationshipAndData";
            this.m_deleteRelationshipAndDataToolStripMenuItem.Click += new System.EventHandler(this.deleteRelationshipAndDataToolStripMenuItem_Click);
            // 
            // m_toolStripDataSets
            // 
            this.m_toolStripDataSets.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_toolStripDataSets.AutoSize = false;
            this.m_toolStripDataSets.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStripDataSets.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripDataSets.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStripDataSets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonInverse,
            this.toolStripSeparator5,
            this.m_toolStripLabelSearch,
            this.m_toolStripComboBoxSearchRange,
            this.m_toolStripTextBoxFilter,
            this.m_toolStripButtonSearch,
            this.toolStripSeparator6});
            this.m_toolStripDataSets.Location = new System.Drawing.Point(14, 37);
            this.m_toolStripDataSets.Name = "m_toolStripDataSets";
            this.m_toolStripDataSets.Size = new System.Drawing.Size(344, 31);
            this.m_toolStripDataSets.Stretch = true;
            this.m_toolStripDataSets.TabIndex = 7;
            this.m_toolStripDataSets.Text = "toolStrip1";
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            // 
            // m_toolStripButtonInverse
            // 
            this.m_toolStripButtonInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonInverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonInverse.Image")));
            this.m_toolStripButtonInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonInverse.Name = "m_toolStripButtonInverse";
            this.m_toolStripButtonInverse.Size = new System.Drawing.Size(28, 28);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripLabelSearch
            // 
            this.m_toolStripLabelSearch.Name = "m_toolStripLabelSearch";
            this.m_toolStripLabelSearch.Size = new System.Drawing.Size(47, 28);
            this.m_toolStripLabelSearch.Text = "Search";
            // 
            // m_toolStripComboBoxSearchRange
            // 
            this.m_toolStripComboBoxSearchRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_toolStripComboBoxSearchRange.Name = "m_toolStripComboBoxSearchRange";
            this.m_toolStripComboBoxSearchRange.Size = new System.Drawing.Size(85, 31);
            // 
            // m_toolStripTextBoxFilter
            // 
            this.m_toolStripTextBoxFilter.Name = "m_toolStripTextBoxFilter";
            this.m_toolStripTextBoxFilter.Size = new System.Drawing.Size(100, 31);
            this.m_toolStripTextBoxFilter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_toolStripTextBoxFilter_KeyUp);
            // 
            // m_toolStripButtonSearch
            // 
            this.m_toolStripButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSearch.Image")));
            this.m_toolStripButtonSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_toolStripButtonSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSearch.Name = "m_toolStripButtonSearch";
            this.m_toolStripButtonSearch.Size = new System.Drawing.Size(23, 28);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 31);
            // 
            // m_ButtonDeleteRelationship
            // 
            this.m_ButtonDeleteRelationship.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_ButtonDeleteRelationship.Location = new System.Drawing.Point(14, 420);
            this.m_ButtonDeleteRelationship.Name = "m_ButtonDeleteRelationship";
            this.m_ButtonDeleteRelationship.Size = new System.Drawing.Size(80, 26);
            this.m_ButtonDeleteRelationship.TabIndex = 8;
            this.m_ButtonDeleteRelationship.Text = "Delete";
            this.m_ButtonDeleteRelationship.UseVisualStyleBackColor = true;
            this.m_ButtonDeleteRelationship.Click += new System.EventHandler(this.m_ButtonDeleteRelationship_Click);
            // 
            // m_buttonEdit
            // 
            this.m_buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonEdit.Location = new System.Drawing.Point(100, 420);
            this.m_buttonEdit.Name = "m_buttonEdit";
            this.m_buttonEdit.Size = new System.Drawing.Size(80, 26);
            this.m_buttonEdit.TabIndex = 8;
            this.m_buttonEdit.Text = "Edit";
            this.m_buttonEdit.UseVisualStyleBackColor = true;
            this.m_buttonEdit.Click += new System.EventHandler(this.m_buttonEdit_Click);
            // 
            // ControlProcessDynamicSegmentManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_dataGridViewDynamicRelations);
            this.Controls.Add(this.m_toolStripDataSets);
            this.Controls.Add(this.m_ButtonDeleteRelationship);
            this.Controls.Add(this.m_buttonEdit);
            this.Name = "ControlProcessDynamicSegmentManager";
            this.Size = new System.Drawing.Size(368, 449);
            this.Load += new System.EventHandler(this.ControlProcessDynamicSegmentManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDynamicRelations)).EndInit();
            this.m_contextMenuStrip.ResumeLayout(false);
            this.m_toolStripDataSets.ResumeLayout(false);
            this.m_toolStripDataSets.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStripDataSets;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonInverse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelSearch;
        private System.Windows.Forms.ToolStripComboBox m_toolStripComboBoxSearchRange;
        private System.Windows.Forms.ToolStripTextBox m_toolStripTextBoxFilter;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private SuperMap.Desktop.UI.UIButton m_ButtonDeleteRelationship;
        private System.Windows.Forms.DataGridView m_dataGridViewDynamicRelations;
        private System.Windows.Forms.DataGridViewTextBoxColumn RouteData;
        private System.Windows.Forms.DataGridViewTextBoxColumn EventTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn SpatialData;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_inverseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_deleteRelationshipToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_deleteRelationshipAndDataToolStripMenuItem;
        private SuperMap.Desktop.UI.UIButton m_buttonEdit;
    }
}
