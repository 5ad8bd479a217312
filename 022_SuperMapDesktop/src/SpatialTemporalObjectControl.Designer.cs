namespace SuperMap.Desktop
{
    partial class SpatialTemporalObjectControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpatialTemporalObjectControl));
            this.m_dataGridViewObjectItems = new System.Windows.Forms.DataGridView();
            this.m_dataGridViewIndexColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dataGridViewColumnItemKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dataGridViewColumnDatasetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dataGridViewColumnSourceXml = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dataGridViewColumnTime = new SuperMap.Desktop.DataGridViewTimeColumn();
            this.m_ToolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonOpenObjectFromXml = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonAddSpatialTemporalItemInfo = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonRemoveSpatialTemporalItemInfo = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelctRev = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonTop = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonUp = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonDown = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonBottom = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTimeColumn1 = new SuperMap.Desktop.DataGridViewTimeColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewObjectItems)).BeginInit();
            this.m_ToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridViewObjectItems
            // 
            this.m_dataGridViewObjectItems.AllowUserToAddRows = false;
            this.m_dataGridViewObjectItems.AllowUserToDeleteRows = false;
            this.m_dataGridViewObjectItems.AllowUserToResizeRows = false;
            this.m_dataGridViewObjectItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewObjectItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewObjectItems.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewObjectItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewObjectItems.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridViewObjectItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dataGridViewObjectItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_dataGridViewIndexColumn,
            this.m_dataGridViewColumnItemKey,
            this.m_dataGridViewColumnDatasetName,
            this.m_dataGridViewColumnSourceXml,
            this.m_dataGridViewColumnTime});
            this.m_dataGridViewObjectItems.Location = new System.Drawing.Point(3, 34);
            this.m_dataGridViewObjectItems.Name = "m_dataGridViewObjectItems";
            this.m_dataGridViewObjectItems.RowHeadersVisible = false;
            this.m_dataGridViewObjectItems.RowTemplate.Height = 23;
            this.m_dataGridViewObjectItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_dataGridViewObjectItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_dataGridViewObjectItems.Size = new System.Drawing.Size(605, 309);
            this.m_dataGridViewObjectItems.TabIndex = 8;
            this.m_dataGridViewObjectItems.VirtualMode = true;
            // 
            // m_dataGridViewIndexColumn
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_dataGridViewIndexColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dataGridViewIndexColumn.FillWeight = 66.44519F;
            this.m_dataGridViewIndexColumn.HeaderText = "Index";
            this.m_dataGridViewIndexColumn.Name = "m_dataGridViewIndexColumn";
            this.m_dataGridViewIndexColumn.ReadOnly = true;
            this.m_dataGridViewIndexColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_dataGridViewColumnItemKey
            // 
            this.m_dataGridViewColumnItemKey.FillWeight = 74.76902F;
            this.m_dataGridViewColumnItemKey.HeaderText = "ItemKey";
            this.m_dataGridViewColumnItemKey.Name = "m_dataGridViewColumnItemKey";
            this.m_dataGridViewColumnItemKey.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_dataGridViewColumnDatasetName
            // 
            this.m_dataGridViewColumnDatasetName.FillWeight = 100.0195F;
            this.m_dataGridViewColumnDatasetName.HeaderText = "DatasetName";
            this.m_dataGridViewColumnDatasetName.Name = "m_dataGridViewColumnDatasetName";
            this.m_dataGridViewColumnDatasetName.ReadOnly = true;
            this.m_dataGridViewColumnDatasetName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_dataGridViewColumnSourceXml
            // 
            this.m_dataGridViewColumnSourceXml.FillWeight = 116.2699F;
            this.m_dataGridViewColumnSourceXml.HeaderText = "SourceXml";
            this.m_dataGridViewColumnSourceXml.Name = "m_dataGridViewColumnSourceXml";
            this.m_dataGridViewColumnSourceXml.ReadOnly = true;
            this.m_dataGridViewColumnSourceXml.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_dataGridViewColumnTime
            // 
            this.m_dataGridViewColumnTime.FillWeight = 142.4965F;
            this.m_dataGridViewColumnTime.HeaderText = "Time";
            this.m_dataGridViewColumnTime.Name = "m_dataGridViewColumnTime";
            this.m_dataGridViewColumnTime.ShowUpDown = false;
            this.m_dataGridViewColumnTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_ToolStrip
            // 
            this.m_ToolStrip.AutoSize = false;
            this.m_ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonOpenObjectFromXml,
            this.toolStripSeparator2,
            this.m_toolStripButtonAddSpatialTemporalItemInfo,
            this.m_toolStripButtonRemoveSpatialTemporalItemInfo,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelctRev,
            this.toolStripSeparator1,
            this.m_toolStripButtonTop,
            this.m_toolStripButtonUp,
            this.m_toolStripButtonDown,
            this.m_toolStripButtonBottom});
            this.m_ToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.m_ToolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_ToolStrip.Name = "m_ToolStrip";
            this.m_ToolStrip.Size = new System.Drawing.Size(608, 31);
            this.m_ToolStrip.TabIndex = 9;
            this.m_ToolStrip.Text = "m_ToolStrip";
            // 
            // m_toolStripButtonOpenObjectFromXml
            // 
            this.m_toolStripButtonOpenObjectFromXml.AutoSize = false;
            this.m_toolStripButtonOpenObjectFromXml.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonOpenObjectFromXml.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonOpenObjectFromXml.Image")));
            this.m_toolStripButtonOpenObjectFromXml.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonOpenObjectFromXml.Name = "m_toolStripButtonOpenObjectFromXml";
            this.m_toolStripButtonOpenObjectFromXml.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonOpenObjectFromXml.Text = "OpenSpatialObjectFromXml";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonAddSpatialTemporalItemInfo
            // 
            this.m_toolStripButtonAddSpatialTemporalItemInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddSpatialTemporalItemInfo.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAddSpatialTemporalItemInfo.Image")));
            this.m_toolStripButtonAddSpatialTemporalItemInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddSpatialTemporalItemInfo.Name = "m_toolStripButtonAddSpatialTemporalItemInfo";
            this.m_toolStripButtonAddSpatialTemporalItemInfo.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAddSpatialTemporalItemInfo.Text = "AddSpatialTemporalItemInfo";
            // 
            // m_toolStripButtonRemoveSpatialTemporalItemInfo
            // 
            this.m_toolStripButtonRemoveSpatialTemporalItemInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemoveSpatialTemporalItemInfo.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemoveSpatialTemporalItemInfo.Image")));
            this.m_toolStripButtonRemoveSpatialTemporalItemInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemoveSpatialTemporalItemInfo.Name = "m_toolStripButtonRemoveSpatialTemporalItemInfo";
            this.m_toolStripButtonRemoveSpatialTemporalItemInfo.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonRemoveSpatialTemporalItemInfo.Text = "RemoveSpatialTemporalItemInfo";
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAll.Text = "toolStripButton1";
            // 
            // m_toolStripButtonSelctRev
            // 
            this.m_toolStripButtonSelctRev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelctRev.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelctRev.Image")));
            this.m_toolStripButtonSelctRev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelctRev.Name = "m_toolStripButtonSelctRev";
            this.m_toolStripButtonSelctRev.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelctRev.Text = "toolStripButton2";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonTop
            // 
            this.m_toolStripButtonTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonTop.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonTop.Image")));
            this.m_toolStripButtonTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonTop.Name = "m_toolStripButtonTop";
            this.m_toolStripButtonTop.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonTop.Text = "toolStripButton1";
            // 
            // m_toolStripButtonUp
            // 
            this.m_toolStripButtonUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonUp.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonUp.Image")));
            this.m_toolStripButtonUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonUp.Name = "m_toolStripButtonUp";
            this.m_toolStripButtonUp.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonUp.Text = "toolStripButton2";
            // 
            // m_toolStripButtonDown
            // 
            this.m_toolStripButtonDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDown.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDown.Image")));
            this.m_toolStripButtonDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDown.Name = "m_toolStripButtonDown";
            this.m_toolStripButtonDown.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDown.Text = "toolStripButton3";
            // 
            // m_toolStripButtonBottom
            // 
            this.m_toolStripButtonBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonBottom.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonBottom.Image")));
            this.m_toolStripButtonBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonBottom.Name = "m_toolStripButtonBottom";
            this.m_toolStripButtonBottom.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonBottom.Text = "toolStripButton4";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "ItemKey";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 144;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "DatasetName";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 145;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "SourceXml";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 144;
            // 
            // dataGridViewTimeColumn1
            // 
            this.dataGridViewTimeColumn1.HeaderText = "Time";
            this.dataGridViewTimeColumn1.Name = "dataGridViewTimeColumn1";
            this.dataGridViewTimeColumn1.ShowUpDown = false;
            this.dataGridViewTimeColumn1.Width = 144;
            // 
            // SpatialTemporalObjectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ToolStrip);
            this.Controls.Add(this.m_dataGridViewObjectItems);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "SpatialTemporalObjectControl";
            this.Size = new System.Drawing.Size(608, 343);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewObjectItems)).EndInit();
            this.m_ToolStrip.ResumeLayout(false);
            this.m_ToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView m_dataGridViewObjectItems;
        private SuperMap.Desktop.UI.UIToolStrip m_ToolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonOpenObjectFromXml;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAddSpatialTemporalItemInfo;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemoveSpatialTemporalItemInfo;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelctRev;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTimeColumn dataGridViewTimeColumn1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonTop;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonUp;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDown;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonBottom;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dataGridViewIndexColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dataGridViewColumnItemKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dataGridViewColumnDatasetName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dataGridViewColumnSourceXml;
        private DataGridViewTimeColumn m_dataGridViewColumnTime;
    }
}
