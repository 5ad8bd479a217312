namespace SuperMap.Desktop.UI
{
    partial class ThemeRangeManager
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_panelToolbar = new SuperMap.Desktop.UI.UIPanel();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip();
            this.m_toolStripButtonMerge = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSplit = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonMarkerStyle = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonLineStyle = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonFillStyle = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonVisible = new System.Windows.Forms.ToolStripButton();
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_dataGridViewRange = new System.Windows.Forms.DataGridView();
            this.m_columnRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_panelRangeEdit = new SuperMap.Desktop.UI.UIPanel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_panelToolbar.SuspendLayout();
            this.m_toolStrip.SuspendLayout();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.Panel2.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewRange)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelToolbar
            // 
            this.m_panelToolbar.BackColor = System.Drawing.Color.Transparent;
            this.m_panelToolbar.Controls.Add(this.m_toolStrip);
            this.m_panelToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_panelToolbar.Location = new System.Drawing.Point(0, 0);
            this.m_panelToolbar.Name = "m_panelToolbar";
            this.m_panelToolbar.Size = new System.Drawing.Size(275, 25);
            this.m_panelToolbar.TabIndex = 7;
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonMerge,
            this.m_toolStripButtonSplit,
            this.m_toolStripSeparator2,
            this.m_toolStripButtonMarkerStyle,
            this.m_toolStripButtonLineStyle,
            this.m_toolStripButtonFillStyle,
            this.m_toolStripSeparator1,
            this.m_toolStripButtonVisible});
            this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(275, 25);
            this.m_toolStrip.TabIndex = 0;
            // 
            // m_toolStripButtonMerge
            // 
            this.m_toolStripButtonMerge.AutoToolTip = false;
            this.m_toolStripButtonMerge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMerge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonMerge.Name = "m_toolStripButtonMerge";
            this.m_toolStripButtonMerge.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonMerge.Text = "Merge";
            this.m_toolStripButtonMerge.ToolTipText = "\r\n";
            this.m_toolStripButtonMerge.Click += new System.EventHandler(this.m_toolStripButtonMerge_Click);
            // 
            // m_toolStripButtonSplit
            // 
            this.m_toolStripButtonSplit.AutoToolTip = false;
            this.m_toolStripButtonSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSplit.Name = "m_toolStripButtonSplit";
            this.m_toolStripButtonSplit.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonSplit.Text = "Split";
            this.m_toolStripButtonSplit.ToolTipText = "\r\n";
            this.m_toolStripButtonSplit.Click += new System.EventHandler(this.m_toolStripButtonSplit_Click);
            // 
            // m_toolStripSeparator2
            // 
            this.m_toolStripSeparator2.Name = "m_toolStripSeparator2";
            this.m_toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonMarkerStyle
            // 
            this.m_toolStripButtonMarkerStyle.AutoToolTip = false;
            this.m_toolStripButtonMarkerStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMarkerStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonMarkerStyle.Name = "m_toolStripButtonMarkerStyle";
            this.m_toolStripButtonMarkerStyle.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonMarkerStyle.Text = "MarkerStyle";
            this.m_toolStripButtonMarkerStyle.ToolTipText = "\r\n";
            this.m_toolStripButtonMarkerStyle.Click += new System.EventHandler(this.m_toolStripButtonMarkerStyle_Click);
            // 
            // m_toolStripButtonLineStyle
            // 
            this.m_toolStripButtonLineStyle.AutoToolTip = false;
            this.m_toolStripButtonLineStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonLineStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonLineStyle.Name = "m_toolStripButtonLineStyle";
            this.m_toolStripButtonLineStyle.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonLineStyle.Text = "LineStyle";
            this.m_toolStripButtonLineStyle.ToolTipText = "\r\n";
            this.m_toolStripButtonLineStyle.Click += new System.EventHandler(this.m_toolStripButtonLineStyle_Click);
            // 
            // m_toolStripButtonFillStyle
            // 
            this.m_toolStripButtonFillStyle.AutoToolTip = false;
            this.m_toolStripButtonFillStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonFillStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonFillStyle.Name = "m_toolStripButtonFillStyle";
            this.m_toolStripButtonFillStyle.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonFillStyle.Text = "FillStyle";
            this.m_toolStripButtonFillStyle.ToolTipText = "\r\n";
            this.m_toolStripButtonFillStyle.Click += new System.EventHandler(this.m_toolStripButtonFillStyle_Click);
            // 
            // m_toolStripSeparator1
            // 
            this.m_toolStripSeparator1.Name = "m_toolStripSeparator1";
            this.m_toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonVisible
            // 
            this.m_toolStripButtonVisible.AutoToolTip = false;
            this.m_toolStripButtonVisible.CheckOnClick = true;
            this.m_toolStripButtonVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonVisible.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonVisible.Name = "m_toolStripButtonVisible";
            this.m_toolStripButtonVisible.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonVisible.Text = "Visible";
            this.m_toolStripButtonVisible.Click += new System.EventHandler(this.m_toolStripButtonVisible_Click);
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_splitContainer.Location = new System.Drawing.Point(3, 28);
            this.m_splitContainer.Name = "m_splitContainer";
            // 
            // m_splitContainer.Panel1
            // 
            this.m_splitContainer.Panel1.Controls.Add(this.m_dataGridViewRange);
            // 
            // m_splitContainer.Panel2
            // 
            this.m_splitContainer.Panel2.Controls.Add(this.m_panelRangeEdit);
            this.m_splitContainer.Size = new System.Drawing.Size(269, 369);
            this.m_splitContainer.SplitterDistance = 167;
            this.m_splitContainer.TabIndex = 8;
            // 
            // m_dataGridViewRange
            // 
            this.m_dataGridViewRange.AllowUserToAddRows = false;
            this.m_dataGridViewRange.AllowUserToDeleteRows = false;
            this.m_dataGridViewRange.AllowUserToResizeColumns = false;
            this.m_dataGridViewRange.AllowUserToResizeRows = false;
            this.m_dataGridViewRange.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewRange.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dataGridViewRange.CausesValidation = false;
            this.m_dataGridViewRange.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.m_dataGridViewRange.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.m_dataGridViewRange.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewRange.ColumnHeadersVisible = false;
            this.m_dataGridViewRange.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnRange});
            this.m_dataGridViewRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridViewRange.Location = new System.Drawing.Point(0, 0);
            this.m_dataGridViewRange.Name = "m_dataGridViewRange";
            this.m_dataGridViewRange.RowHeadersVisible = false;
            this.m_dataGridViewRange.RowHeadersWidth = 4;
            this.m_dataGridViewRange.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dataGridViewRange.RowTemplate.Height = 23;
            this.m_dataGridViewRange.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_dataGridViewRange.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewRange.ShowCellErrors = false;
            this.m_dataGridViewRange.ShowCellToolTips = false;
            this.m_dataGridViewRange.ShowEditingIcon = false;
            this.m_dataGridViewRange.ShowRowErrors = false;
            this.m_dataGridViewRange.Size = new System.Drawing.Size(167, 369);
            this.m_dataGridViewRange.StandardTab = true;
            this.m_dataGridViewRange.TabIndex = 7;
            this.m_dataGridViewRange.VirtualMode = true;
            this.m_dataGridViewRange.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.m_dataGridViewRange_CellValueNeeded);
            this.m_dataGridViewRange.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.m_dataGridViewRange_CellValuePushed);
            // 
            // m_columnRange
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.m_columnRange.DefaultCellStyle = dataGridViewCellStyle12;
            this.m_columnRange.HeaderText = "";
            this.m_columnRange.Name = "m_columnRange";
            // 
            // m_panelRangeEdit
            // 
            this.m_panelRangeEdit.BackColor = System.Drawing.Color.Transparent;
            this.m_panelRangeEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelRangeEdit.Location = new System.Drawing.Point(0, 0);
            this.m_panelRangeEdit.Name = "m_panelRangeEdit";
            this.m_panelRangeEdit.Size = new System.Drawing.Size(98, 369);
            this.m_panelRangeEdit.TabIndex = 9;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 181;
            // 
            // ThemeRangeManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_splitContainer);
            this.Controls.Add(this.m_panelToolbar);
            this.Name = "ThemeRangeManager";
            this.Size = new System.Drawing.Size(275, 400);
            this.m_panelToolbar.ResumeLayout(false);
            this.m_panelToolbar.PerformLayout();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.Panel2.ResumeLayout(false);
            this.m_splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewRange)).EndInit();
            this.ResumeLayout(false);

        }

        private SuperMap.Desktop.UI.UIPanel m_panelToolbar;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonMerge;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSplit;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator2;
        private System.Windows.Forms.SplitContainer m_splitContainer;
        private System.Windows.Forms.DataGridView m_dataGridViewRange;
        private SuperMap.Desktop.UI.UIPanel m_panelRangeEdit;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonVisible;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonMarkerStyle;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonLineStyle;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonFillStyle;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    }
}
