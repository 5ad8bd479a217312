namespace SuperMap.Desktop
{
    /// <summary>
    /// 标签矩阵专题图属性编辑器。
    /// </summary>
    partial class _ThemeLabelMatrixProperty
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ThemeLabelMatrixProperty));
            this.m_labelColumn = new SuperMap.Desktop.UI.UILabel();
            this.m_numericUpDownColumn = new System.Windows.Forms.NumericUpDown();
            this.m_contextMenuStripMatrixType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_toolStripMenuItemSymbol = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemImage = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemUniformLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemRangeLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemMixedLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemMatrixLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripComboBoxThemeLabel = new System.Windows.Forms.ToolStripComboBox();
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_panelMatrix = new SuperMap.Desktop.UI.UIPanel();
            this.m_panelItemProperty = new SuperMap.Desktop.UI.UIPanel();
            this.m_numericUpDownRow = new System.Windows.Forms.NumericUpDown();
            this.m_labelRow = new SuperMap.Desktop.UI.UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownColumn)).BeginInit();
            this.m_contextMenuStripMatrixType.SuspendLayout();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.Panel2.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRow)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelColumn
            // 
            this.m_labelColumn.AutoSize = true;
            this.m_labelColumn.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColumn.Location = new System.Drawing.Point(3, 5);
            this.m_labelColumn.Name = "m_labelColumn";
            this.m_labelColumn.Size = new System.Drawing.Size(77, 12);
            this.m_labelColumn.TabIndex = 0;
            this.m_labelColumn.Text = "ColumnCount:";
            // 
            // m_numericUpDownColumn
            // 
            this.m_numericUpDownColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownColumn.Enabled = false;
            this.m_numericUpDownColumn.Location = new System.Drawing.Point(91, 3);
            this.m_numericUpDownColumn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownColumn.Name = "m_numericUpDownColumn";
            this.m_numericUpDownColumn.Size = new System.Drawing.Size(162, 21);
            this.m_numericUpDownColumn.TabIndex = 1;
            this.m_numericUpDownColumn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownColumn.ValueChanged += new System.EventHandler(this.m_numericUpDownColumn_ValueChanged);
            // 
            // m_contextMenuStripMatrixType
            // 
            this.m_contextMenuStripMatrixType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemSymbol,
            this.m_toolStripMenuItemImage,
            this.m_toolStripMenuItemUniformLabel,
            this.m_toolStripMenuItemRangeLabel,
            this.m_toolStripMenuItemMixedLabel,
            this.m_toolStripMenuItemMatrixLabel,
            this.m_toolStripSeparator1,
            this.m_toolStripComboBoxThemeLabel});
            this.m_contextMenuStripMatrixType.Name = "m_contextMenuStripMatrixType";
            this.m_contextMenuStripMatrixType.Size = new System.Drawing.Size(182, 171);
            // 
            // m_toolStripMenuItemSymbol
            // 
            this.m_toolStripMenuItemSymbol.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripMenuItemSymbol.Image")));
            this.m_toolStripMenuItemSymbol.Name = "m_toolStripMenuItemSymbol";
            this.m_toolStripMenuItemSymbol.Size = new System.Drawing.Size(181, 22);
            this.m_toolStripMenuItemSymbol.Text = "ItemSymbol";
            this.m_toolStripMenuItemSymbol.Click += new System.EventHandler(this.m_toolStripMenuItemSymbol_Click);
            // 
            // m_toolStripMenuItemImage
            // 
            this.m_toolStripMenuItemImage.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripMenuItemImage.Image")));
            this.m_toolStripMenuItemImage.Name = "m_toolStripMenuItemImage";
            this.m_toolStripMenuItemImage.Size = new System.Drawing.Size(181, 22);
            this.m_toolStripMenuItemImage.Text = "Image";
            this.m_toolStripMenuItemImage.Click += new System.EventHandler(this.m_toolStripMenuItemImage_Click);
            // 
            // m_toolStripMenuItemUniformLabel
            // 
            this.m_toolStripMenuItemUniformLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripMenuItemUniformLabel.Image")));
            this.m_toolStripMenuItemUniformLabel.Name = "m_toolStripMenuItemUniformLabel";
            this.m_toolStripMenuItemUniformLabel.Size = new System.Drawing.Size(181, 22);
            this.m_toolStripMenuItemUniformLabel.Text = "UniformLabel";
            this.m_toolStripMenuItemUniformLabel.Click += new System.EventHandler(this.m_toolStripMenuItemUniformLabel_Click);
            // 
            // m_toolStripMenuItemRangeLabel
            // 
            this.m_toolStripMenuItemRangeLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripMenuItemRangeLabel.Image")));
            this.m_toolStripMenuItemRangeLabel.Name = "m_toolStripMenuItemRangeLabel";
            this.m_toolStripMenuItemRangeLabel.Size = new System.Drawing.Size(181, 22);
            this.m_toolStripMenuItemRangeLabel.Text = "RangeLabel";
            this.m_toolStripMenuItemRangeLabel.Click += new System.EventHandler(this.m_toolStripMenuItemRangeLabel_Click);
            // 
            // m_toolStripMenuItemMixedLabel
            // 
            this.m_toolStripMenuItemMixedLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripMenuItemMixedLabel.Image")));
            this.m_toolStripMenuItemMixedLabel.Name = "m_toolStripMenuItemMixedLabel";
            this.m_toolStripMenuItemMixedLabel.Size = new System.Drawing.Size(181, 22);
            this.m_toolStripMenuItemMixedLabel.Text = "MixedLabel";
            this.m_toolStripMenuItemMixedLabel.Click += new System.EventHandler(this.m_toolStripMenuItemMixedLabel_Click);
            // 
            // m_toolStripMenuItemMatrixLabel
            // 
            this.m_toolStripMenuItemMatrixLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripMenuItemMatrixLabel.Image")));
            this.m_toolStripMenuItemMatrixLabel.Name = "m_toolStripMenuItemMatrixLabel";
            this.m_toolStripMenuItemMatrixLabel.Size = new System.Drawing.Size(181, 22);
            this.m_toolStripMenuItemMatrixLabel.Text = "MatrixLabel";
            this.m_toolStripMenuItemMatrixLabel.Click += new System.EventHandler(this.m_toolStripMenuItemMatrixLabel_Click);
            // 
            // m_toolStripSeparator1
            // 
            this.m_toolStripSeparator1.Name = "m_toolStripSeparator1";
            this.m_toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
            // 
            // m_toolStripComboBoxThemeLabel
            // 
            this.m_toolStripComboBoxThemeLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_toolStripComboBoxThemeLabel.Name = "m_toolStripComboBoxThemeLabel";
            this.m_toolStripComboBoxThemeLabel.Size = new System.Drawing.Size(121, 25);
            this.m_toolStripComboBoxThemeLabel.SelectedIndexChanged += new System.EventHandler(this.m_toolStripComboBoxThemeLabel_SelectedIndexChanged);
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_splitContainer.Location = new System.Drawing.Point(5, 58);
            this.m_splitContainer.Name = "m_splitContainer";
            this.m_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_splitContainer.Panel1
            // 
            this.m_splitContainer.Panel1.Controls.Add(this.m_panelMatrix);
            this.m_splitContainer.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // m_splitContainer.Panel2
            // 
            this.m_splitContainer.Panel2.Controls.Add(this.m_panelItemProperty);
            this.m_splitContainer.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_splitContainer.Size = new System.Drawing.Size(248, 495);
            this.m_splitContainer.SplitterDistance = 108;
            this.m_splitContainer.TabIndex = 12;
            this.m_splitContainer.BackColor = System.Drawing.Color.Transparent;
            // 
            // m_panelMatrix
            // 
            this.m_panelMatrix.AutoScroll = true;
            this.m_panelMatrix.BackColor = System.Drawing.Color.Transparent;
            this.m_panelMatrix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelMatrix.Location = new System.Drawing.Point(0, 0);
            this.m_panelMatrix.Name = "m_panelMatrix";
            this.m_panelMatrix.Size = new System.Drawing.Size(248, 108);
            this.m_panelMatrix.TabIndex = 0;
            this.m_panelMatrix.Click += new System.EventHandler(this.m_panelMatrix_Click);
            // 
            // m_panelItemProperty
            // 
            this.m_panelItemProperty.AutoScroll = true;
            this.m_panelItemProperty.BackColor = System.Drawing.Color.Transparent;
            this.m_panelItemProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelItemProperty.Location = new System.Drawing.Point(0, 0);
            this.m_panelItemProperty.Name = "m_panelItemProperty";
            this.m_panelItemProperty.Size = new System.Drawing.Size(248, 383);
            this.m_panelItemProperty.TabIndex = 0;
            // 
            // m_numericUpDownRow
            // 
            this.m_numericUpDownRow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownRow.Enabled = false;
            this.m_numericUpDownRow.Location = new System.Drawing.Point(91, 31);
            this.m_numericUpDownRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownRow.Name = "m_numericUpDownRow";
            this.m_numericUpDownRow.Size = new System.Drawing.Size(162, 21);
            this.m_numericUpDownRow.TabIndex = 3;
            this.m_numericUpDownRow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownRow.ValueChanged += new System.EventHandler(this.m_numericUpDownRow_ValueChanged);
            // 
            // m_labelRow
            // 
            this.m_labelRow.AutoSize = true;
            this.m_labelRow.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRow.Location = new System.Drawing.Point(3, 33);
            this.m_labelRow.Name = "m_labelRow";
            this.m_labelRow.Size = new System.Drawing.Size(59, 12);
            this.m_labelRow.TabIndex = 2;
            this.m_labelRow.Text = "RowCount:";
            // 
            // _ThemeLabelMatrixProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_numericUpDownRow);
            this.Controls.Add(this.m_labelRow);
            this.Controls.Add(this.m_splitContainer);
            this.Controls.Add(this.m_numericUpDownColumn);
            this.Controls.Add(this.m_labelColumn);
            this.Name = "_ThemeLabelMatrixProperty";
            this.Size = new System.Drawing.Size(260, 556);
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownColumn)).EndInit();
            this.m_contextMenuStripMatrixType.ResumeLayout(false);
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.Panel2.ResumeLayout(false);
            this.m_splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelColumn;
        private System.Windows.Forms.NumericUpDown m_numericUpDownColumn;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStripMatrixType;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemSymbol;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemImage;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox m_toolStripComboBoxThemeLabel;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemUniformLabel;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemRangeLabel;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemMixedLabel;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemMatrixLabel;
        private System.Windows.Forms.SplitContainer m_splitContainer;
        private SuperMap.Desktop.UI.UIPanel m_panelMatrix;
        private SuperMap.Desktop.UI.UIPanel m_panelItemProperty;
        private System.Windows.Forms.NumericUpDown m_numericUpDownRow;
        private SuperMap.Desktop.UI.UILabel m_labelRow;
        public bool m_bNeedSave;
    }
}
