namespace SuperMap.Desktop
{
    internal partial class _ThemeGraphProperty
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
            this.m_labelColorScheme = new SuperMap.Desktop.UI.UILabel();
            this.m_labelGraphType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxGraphType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelStatisticMode = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxStatisticMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxColorGradient = new SuperMap.Desktop.UI.ComboBoxColorScheme();
            this.m_themeGraphItemContainer = new SuperMap.Desktop._ThemeGraphItemContainer();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.SuspendLayout();
            // 
            // m_labelColorScheme
            // 
            this.m_labelColorScheme.AutoSize = true;
            this.m_labelColorScheme.Location = new System.Drawing.Point(3, 6);
            this.m_labelColorScheme.Name = "m_labelColorScheme";
            this.m_labelColorScheme.Size = new System.Drawing.Size(77, 12);
            this.m_labelColorScheme.TabIndex = 2;
            this.m_labelColorScheme.Text = "ColorScheme:";
            // 
            // m_labelGraphType
            // 
            this.m_labelGraphType.AutoSize = true;
            this.m_labelGraphType.Location = new System.Drawing.Point(3, 30);
            this.m_labelGraphType.Name = "m_labelGraphType";
            this.m_labelGraphType.Size = new System.Drawing.Size(65, 12);
            this.m_labelGraphType.TabIndex = 4;
            this.m_labelGraphType.Text = "GraphType:";
            // 
            // m_comboBoxGraphType
            // 
            this.m_comboBoxGraphType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxGraphType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGraphType.FormattingEnabled = true;
            this.m_comboBoxGraphType.Location = new System.Drawing.Point(97, 28);
            this.m_comboBoxGraphType.Name = "m_comboBoxGraphType";
            this.m_comboBoxGraphType.Size = new System.Drawing.Size(106, 20);
            this.m_comboBoxGraphType.TabIndex = 5;
            this.m_comboBoxGraphType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGraphType_SelectedIndexChanged);
            // 
            // m_labelStatisticMode
            // 
            this.m_labelStatisticMode.AutoSize = true;
            this.m_labelStatisticMode.Location = new System.Drawing.Point(3, 55);
            this.m_labelStatisticMode.Name = "m_labelStatisticMode";
            this.m_labelStatisticMode.Size = new System.Drawing.Size(89, 12);
            this.m_labelStatisticMode.TabIndex = 20;
            this.m_labelStatisticMode.Text = "StatisticMode:";
            // 
            // m_comboBoxStatisticMode
            // 
            this.m_comboBoxStatisticMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxStatisticMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStatisticMode.FormattingEnabled = true;
            this.m_comboBoxStatisticMode.Location = new System.Drawing.Point(97, 52);
            this.m_comboBoxStatisticMode.Name = "m_comboBoxStatisticMode";
            this.m_comboBoxStatisticMode.Size = new System.Drawing.Size(106, 20);
            this.m_comboBoxStatisticMode.TabIndex = 25;
            this.m_comboBoxStatisticMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxStatisticMode_SelectedIndexChanged);
            // 
            // m_comboBoxColorGradient
            // 
            this.m_comboBoxColorGradient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxColorGradient.IsColorSchemeManagerChanged = false;
            this.m_comboBoxColorGradient.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxColorGradient.DropDownHeight = 200;
            this.m_comboBoxColorGradient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxColorGradient.FormattingEnabled = true;
            this.m_comboBoxColorGradient.IntegralHeight = false;
            this.m_comboBoxColorGradient.IsTouchSelectIndexChanged = true;
            this.m_comboBoxColorGradient.Location = new System.Drawing.Point(97, 3);
            this.m_comboBoxColorGradient.Name = "m_comboBoxColorGradient";
            this.m_comboBoxColorGradient.SelectedColorScheme = null;
            this.m_comboBoxColorGradient.Size = new System.Drawing.Size(107, 22);
            this.m_comboBoxColorGradient.TabIndex = 3;
            // 
            // m_themeGraphItemContainer
            // 
            this.m_themeGraphItemContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_themeGraphItemContainer.AutoScroll = true;
            this.m_themeGraphItemContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(231)))), ((int)(((byte)(243)))));
            this.m_themeGraphItemContainer.ColorScheme = null;
            this.m_themeGraphItemContainer.DatasetVector = null;
            this.m_themeGraphItemContainer.FormMap = null;
            this.m_themeGraphItemContainer.Location = new System.Drawing.Point(6, 78);
            this.m_themeGraphItemContainer.Name = "m_themeGraphItemContainer";
            this.m_themeGraphItemContainer.Size = new System.Drawing.Size(198, 270);
            this.m_themeGraphItemContainer.TabIndex = 26;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            this.dataGridViewTextBoxColumn1.FillWeight = 131.5789F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Expression";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            this.dataGridViewTextBoxColumn2.HeaderText = "CaptionStyle";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            this.dataGridViewImageColumn1.HeaderText = "Style";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // 
            // _ThemeGraphProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_themeGraphItemContainer);
            this.Controls.Add(this.m_comboBoxStatisticMode);
            this.Controls.Add(this.m_labelStatisticMode);
            this.Controls.Add(this.m_comboBoxGraphType);
            this.Controls.Add(this.m_labelGraphType);
            this.Controls.Add(this.m_comboBoxColorGradient);
            this.Controls.Add(this.m_labelColorScheme);
            this.Name = "_ThemeGraphProperty";
            this.Size = new System.Drawing.Size(207, 351);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelColorScheme;
        private SuperMap.Desktop.UI.ComboBoxColorScheme m_comboBoxColorGradient;
        private SuperMap.Desktop.UI.UILabel m_labelGraphType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxGraphType;
        private SuperMap.Desktop.UI.UILabel m_labelStatisticMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxStatisticMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private _ThemeGraphItemContainer m_themeGraphItemContainer;
    }
}
