namespace SuperMap.Desktop
{
    partial class _ThemePropertyContainer
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.m_labelThemeLayer = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxThemeLayer = new SuperMap.Desktop.UI.ComboBoxLayer();
            this.m_RefreshButton = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxRefresh = new SuperMap.Desktop.UI.UICheckBox();
            this.m_panelProperty = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // m_labelThemeLayer
            // 
            this.m_labelThemeLayer.AutoSize = true;
            this.m_labelThemeLayer.BackColor = System.Drawing.Color.Transparent;
            this.m_labelThemeLayer.Location = new System.Drawing.Point(5, 8);
            this.m_labelThemeLayer.Name = "m_labelThemeLayer";
            this.m_labelThemeLayer.Size = new System.Drawing.Size(77, 12);
            this.m_labelThemeLayer.TabIndex = 0;
            this.m_labelThemeLayer.Text = "ThemeLayers:";
            // 
            // m_comboBoxThemeLayer
            // 
            this.m_comboBoxThemeLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxThemeLayer.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxThemeLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxThemeLayer.FormattingEnabled = true;
            this.m_comboBoxThemeLayer.Location = new System.Drawing.Point(82, 5);
            this.m_comboBoxThemeLayer.Name = "m_comboBoxThemeLayer";
            this.m_comboBoxThemeLayer.Size = new System.Drawing.Size(225, 22);
            this.m_comboBoxThemeLayer.TabIndex = 1;
            this.m_comboBoxThemeLayer.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxThemeLayer_SelectedIndexChanged);
            // 
            // m_RefreshButton
            // 
            this.m_RefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_RefreshButton.Location = new System.Drawing.Point(232, 684);
            this.m_RefreshButton.Name = "m_RefreshButton";
            this.m_RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.m_RefreshButton.TabIndex = 4;
            this.m_RefreshButton.Text = "Applay";
            this.m_RefreshButton.UseVisualStyleBackColor = true;
            this.m_RefreshButton.Click += new System.EventHandler(this.m_RefreshButton_Click);
            // 
            // m_checkBoxRefresh
            // 
            this.m_checkBoxRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxRefresh.AutoSize = true;
            this.m_checkBoxRefresh.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRefresh.Location = new System.Drawing.Point(7, 689);
            this.m_checkBoxRefresh.Name = "m_checkBoxRefresh";
            this.m_checkBoxRefresh.Size = new System.Drawing.Size(66, 16);
            this.m_checkBoxRefresh.TabIndex = 3;
            this.m_checkBoxRefresh.Text = "Refresh";
            this.m_checkBoxRefresh.UseVisualStyleBackColor = true;
            this.m_checkBoxRefresh.CheckedChanged += new System.EventHandler(this.m_checkBoxRefresh_CheckedChanged);
            // 
            // m_panelProperty
            // 
            this.m_panelProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelProperty.Location = new System.Drawing.Point(6, 33);
            this.m_panelProperty.Name = "m_panelProperty";
            this.m_panelProperty.Size = new System.Drawing.Size(301, 645);
            this.m_panelProperty.TabIndex = 2;
            // 
            // _ThemePropertyContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_panelProperty);
            this.Controls.Add(this.m_checkBoxRefresh);
            this.Controls.Add(this.m_RefreshButton);
            this.Controls.Add(this.m_comboBoxThemeLayer);
            this.Controls.Add(this.m_labelThemeLayer);
            this.Name = "_ThemePropertyContainer";
            this.Size = new System.Drawing.Size(310, 714);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelThemeLayer;
        private SuperMap.Desktop.UI.ComboBoxLayer m_comboBoxThemeLayer;
        private SuperMap.Desktop.UI.UIButton m_RefreshButton;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxRefresh;
        private System.Windows.Forms.Panel m_panelProperty;
    }
}
