namespace SuperMap.Desktop.UI
{
    partial class ThemeUniqueManager
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UI.UIPanel m_panelToolbar;
        private UI.UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonLineStyle;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonVisible;
        private UI.UIPanel m_panelUnique;
        private System.Windows.Forms.DataGridView m_dataGridViewRange;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnUnique;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonMarkerStyle;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonFillStyle;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox m_toolStripComboBoxValue;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_panelToolbar = new SuperMap.Desktop.UI.UIPanel();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip();
            this.m_toolStripButtonMarkerStyle = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonLineStyle = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonFillStyle = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonVisible = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripComboBoxValue = new System.Windows.Forms.ToolStripComboBox();
            this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.m_panelUnique = new SuperMap.Desktop.UI.UIPanel();
            this.m_dataGridViewRange = new System.Windows.Forms.DataGridView();
            this.m_columnRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnUnique = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_panelToolbar.SuspendLayout();
            this.m_toolStrip.SuspendLayout();
            this.m_panelUnique.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewRange)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelToolbar
            // 
            this.m_panelToolbar.BackColor = System.Drawing.Color.Transparent;
            this.m_panelToolbar.Controls.Add(this.m_toolStrip);
            this.m_panelToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelToolbar.Location = new System.Drawing.Point(0, 0);
            this.m_panelToolbar.Name = "m_panelToolbar";
            this.m_panelToolbar.Size = new System.Drawing.Size(286, 310);
            this.m_panelToolbar.TabIndex = 7;
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonMarkerStyle,
            this.m_toolStripButtonLineStyle,
            this.m_toolStripButtonFillStyle,
            this.m_toolStripSeparator1,
            this.m_toolStripButtonVisible,
            this.m_toolStripSeparator2,
            this.m_toolStripComboBoxValue,
            this.m_toolStripButtonAdd,
            this.m_toolStripButtonDelete});
            this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(286, 25);
            this.m_toolStrip.TabIndex = 0;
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
            // m_toolStripSeparator2
            // 
            this.m_toolStripSeparator2.Name = "m_toolStripSeparator2";
            this.m_toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripComboBoxValue
            // 
            this.m_toolStripComboBoxValue.Name = "m_toolStripComboBoxValue";
            this.m_toolStripComboBoxValue.Size = new System.Drawing.Size(90, 25);
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.AutoToolTip = false;
            this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonAdd.Text = "Add";
            this.m_toolStripButtonAdd.ToolTipText = " ";
            this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonDelete.Text = "Delete";
            this.m_toolStripButtonDelete.ToolTipText = "Delete";
            this.m_toolStripButtonDelete.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // m_panelUnique
            // 
            this.m_panelUnique.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelUnique.BackColor = System.Drawing.SystemColors.Control;
            this.m_panelUnique.Controls.Add(this.m_dataGridViewRange);
            this.m_panelUnique.Location = new System.Drawing.Point(3, 33);
            this.m_panelUnique.Name = "m_panelUnique";
            this.m_panelUnique.Size = new System.Drawing.Size(280, 274);
            this.m_panelUnique.TabIndex = 8;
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
            this.m_columnRange,
            this.m_columnUnique});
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
            this.m_dataGridViewRange.Size = new System.Drawing.Size(280, 274);
            this.m_dataGridViewRange.StandardTab = true;
            this.m_dataGridViewRange.TabIndex = 8;
            this.m_dataGridViewRange.VirtualMode = true;
            this.m_dataGridViewRange.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.m_dataGridViewRange_CellValueNeeded);
            this.m_dataGridViewRange.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.m_dataGridViewRange_CellValuePushed);
            this.m_dataGridViewRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dataGridViewRange_KeyDown);
            // 
            // m_columnRange
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.m_columnRange.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_columnRange.FillWeight = 70F;
            this.m_columnRange.HeaderText = "风格";
            this.m_columnRange.Name = "m_columnRange";
            // 
            // m_columnUnique
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnUnique.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_columnUnique.FillWeight = 30F;
            this.m_columnUnique.HeaderText = "单值";
            this.m_columnUnique.Name = "m_columnUnique";
            this.m_columnUnique.ReadOnly = true;
            // 
            // ThemeUniqueManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_panelUnique);
            this.Controls.Add(this.m_panelToolbar);
            this.Name = "ThemeUniqueManager";
            this.Size = new System.Drawing.Size(286, 310);
            this.m_panelToolbar.ResumeLayout(false);
            this.m_panelToolbar.PerformLayout();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.m_panelUnique.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewRange)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
