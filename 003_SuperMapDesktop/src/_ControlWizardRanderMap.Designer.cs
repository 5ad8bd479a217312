namespace SuperMap.Desktop
{
    partial class _ControlWizardRanderMap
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
            this.m_labelMapStyle = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxMapStyle = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBoxSetScale = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_panelSetScale = new SuperMap.Desktop.UI.UIPanel();
            this.m_labelMapName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMapName = new SuperMap.Desktop.UI.UITextBox();
            this.m_groupBoxSymbols = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonRegionSymbolLibrary = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxRegionSymbolLibrary = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonLineSymbolLibrary = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxLineSymbolLibrary = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelRegionSymbolLibrary = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonMarkSymbolLibrary = new SuperMap.Desktop.UI.UIButton();
            this.m_labelLineSymbolLibrary = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMarkSymbolLibrary = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelMarkSymbolLibrary = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSetScale.SuspendLayout();
            this.m_groupBoxSymbols.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelMapStyle
            // 
            this.m_labelMapStyle.AutoSize = true;
            this.m_labelMapStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMapStyle.Location = new System.Drawing.Point(13, 19);
            this.m_labelMapStyle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelMapStyle.Name = "m_labelMapStyle";
            this.m_labelMapStyle.Size = new System.Drawing.Size(79, 15);
            this.m_labelMapStyle.TabIndex = 0;
            this.m_labelMapStyle.Text = "MapStyle:";
            // 
            // m_comboBoxMapStyle
            // 
            this.m_comboBoxMapStyle.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxMapStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMapStyle.FormattingEnabled = true;
            this.m_comboBoxMapStyle.Items.AddRange(new object[] {
            "标准风格",
            "百度风格",
            "Google风格",
            "搜狗风格"});
            this.m_comboBoxMapStyle.Location = new System.Drawing.Point(100, 15);
            this.m_comboBoxMapStyle.Margin = new System.Windows.Forms.Padding(4);
            this.m_comboBoxMapStyle.Name = "m_comboBoxMapStyle";
            this.m_comboBoxMapStyle.Size = new System.Drawing.Size(244, 23);
            this.m_comboBoxMapStyle.TabIndex = 1;
            this.m_comboBoxMapStyle.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxMapStyle_SelectedIndexChanged);
            // 
            // m_groupBoxSetScale
            // 
            this.m_groupBoxSetScale.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetScale.Controls.Add(this.m_panelSetScale);
            this.m_groupBoxSetScale.Location = new System.Drawing.Point(357, 4);
            this.m_groupBoxSetScale.Margin = new System.Windows.Forms.Padding(4);
            this.m_groupBoxSetScale.Name = "m_groupBoxSetScale";
            this.m_groupBoxSetScale.Padding = new System.Windows.Forms.Padding(4);
            this.m_groupBoxSetScale.Size = new System.Drawing.Size(748, 596);
            this.m_groupBoxSetScale.TabIndex = 2;
            this.m_groupBoxSetScale.TabStop = false;
            this.m_groupBoxSetScale.Text = "SetScale";
            // 
            // m_panelSetScale
            // 
            this.m_panelSetScale.BackColor = System.Drawing.SystemColors.Window;
            this.m_panelSetScale.Location = new System.Drawing.Point(8, 15);
            this.m_panelSetScale.Margin = new System.Windows.Forms.Padding(4);
            this.m_panelSetScale.Name = "m_panelSetScale";
            this.m_panelSetScale.Size = new System.Drawing.Size(732, 574);
            this.m_panelSetScale.TabIndex = 0;
            // 
            // m_labelMapName
            // 
            this.m_labelMapName.AutoSize = true;
            this.m_labelMapName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMapName.Location = new System.Drawing.Point(9, 319);
            this.m_labelMapName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelMapName.Name = "m_labelMapName";
            this.m_labelMapName.Size = new System.Drawing.Size(71, 15);
            this.m_labelMapName.TabIndex = 3;
            this.m_labelMapName.Text = "MapName:";
            // 
            // m_textBoxMapName
            // 
            this.m_textBoxMapName.Location = new System.Drawing.Point(100, 314);
            this.m_textBoxMapName.Margin = new System.Windows.Forms.Padding(4);
            this.m_textBoxMapName.Name = "m_textBoxMapName";
            this.m_textBoxMapName.Size = new System.Drawing.Size(244, 25);
            this.m_textBoxMapName.TabIndex = 4;
            // 
            // m_groupBoxSymbols
            // 
            this.m_groupBoxSymbols.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSymbols.Controls.Add(this.m_buttonRegionSymbolLibrary);
            this.m_groupBoxSymbols.Controls.Add(this.m_textBoxRegionSymbolLibrary);
            this.m_groupBoxSymbols.Controls.Add(this.m_buttonLineSymbolLibrary);
            this.m_groupBoxSymbols.Controls.Add(this.m_textBoxLineSymbolLibrary);
            this.m_groupBoxSymbols.Controls.Add(this.m_labelRegionSymbolLibrary);
            this.m_groupBoxSymbols.Controls.Add(this.m_buttonMarkSymbolLibrary);
            this.m_groupBoxSymbols.Controls.Add(this.m_labelLineSymbolLibrary);
            this.m_groupBoxSymbols.Controls.Add(this.m_textBoxMarkSymbolLibrary);
            this.m_groupBoxSymbols.Controls.Add(this.m_labelMarkSymbolLibrary);
            this.m_groupBoxSymbols.Location = new System.Drawing.Point(12, 54);
            this.m_groupBoxSymbols.Margin = new System.Windows.Forms.Padding(4);
            this.m_groupBoxSymbols.Name = "m_groupBoxSymbols";
            this.m_groupBoxSymbols.Padding = new System.Windows.Forms.Padding(4);
            this.m_groupBoxSymbols.Size = new System.Drawing.Size(333, 224);
            this.m_groupBoxSymbols.TabIndex = 5;
            this.m_groupBoxSymbols.TabStop = false;
            this.m_groupBoxSymbols.Text = "SymbolsInput";
            // 
            // m_buttonRegionSymbolLibrary
            // 
            this.m_buttonRegionSymbolLibrary.Location = new System.Drawing.Point(281, 170);
            this.m_buttonRegionSymbolLibrary.Margin = new System.Windows.Forms.Padding(4);
            this.m_buttonRegionSymbolLibrary.Name = "m_buttonRegionSymbolLibrary";
            this.m_buttonRegionSymbolLibrary.Size = new System.Drawing.Size(44, 29);
            this.m_buttonRegionSymbolLibrary.TabIndex = 2;
            this.m_buttonRegionSymbolLibrary.Text = "...";
            this.m_buttonRegionSymbolLibrary.UseVisualStyleBackColor = true;
            this.m_buttonRegionSymbolLibrary.Click += new System.EventHandler(this.m_buttonRegionSymbolLibrary_Click);
            // 
            // m_textBoxRegionSymbolLibrary
            // 
            this.m_textBoxRegionSymbolLibrary.Location = new System.Drawing.Point(12, 172);
            this.m_textBoxRegionSymbolLibrary.Margin = new System.Windows.Forms.Padding(4);
            this.m_textBoxRegionSymbolLibrary.Name = "m_textBoxRegionSymbolLibrary";
            this.m_textBoxRegionSymbolLibrary.Size = new System.Drawing.Size(260, 25);
            this.m_textBoxRegionSymbolLibrary.TabIndex = 1;
            // 
            // m_buttonLineSymbolLibrary
            // 
            this.m_buttonLineSymbolLibrary.Location = new System.Drawing.Point(281, 109);
            this.m_buttonLineSymbolLibrary.Margin = new System.Windows.Forms.Padding(4);
            this.m_buttonLineSymbolLibrary.Name = "m_buttonLineSymbolLibrary";
            this.m_buttonLineSymbolLibrary.Size = new System.Drawing.Size(44, 29);
            this.m_buttonLineSymbolLibrary.TabIndex = 2;
            this.m_buttonLineSymbolLibrary.Text = "...";
            this.m_buttonLineSymbolLibrary.UseVisualStyleBackColor = true;
            this.m_buttonLineSymbolLibrary.Click += new System.EventHandler(this.m_buttonLineSymbolLibrary_Click);
            // 
            // m_textBoxLineSymbolLibrary
            // 
            this.m_textBoxLineSymbolLibrary.Location = new System.Drawing.Point(12, 111);
            this.m_textBoxLineSymbolLibrary.Margin = new System.Windows.Forms.Padding(4);
            this.m_textBoxLineSymbolLibrary.Name = "m_textBoxLineSymbolLibrary";
            this.m_textBoxLineSymbolLibrary.Size = new System.Drawing.Size(260, 25);
            this.m_textBoxLineSymbolLibrary.TabIndex = 1;
            // 
            // m_labelRegionSymbolLibrary
            // 
            this.m_labelRegionSymbolLibrary.AutoSize = true;
            this.m_labelRegionSymbolLibrary.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRegionSymbolLibrary.Location = new System.Drawing.Point(9, 154);
            this.m_labelRegionSymbolLibrary.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelRegionSymbolLibrary.Name = "m_labelRegionSymbolLibrary";
            this.m_labelRegionSymbolLibrary.Size = new System.Drawing.Size(167, 15);
            this.m_labelRegionSymbolLibrary.TabIndex = 0;
            this.m_labelRegionSymbolLibrary.Text = "RegionSymbolLibrary:";
            // 
            // m_buttonMarkSymbolLibrary
            // 
            this.m_buttonMarkSymbolLibrary.Location = new System.Drawing.Point(281, 50);
            this.m_buttonMarkSymbolLibrary.Margin = new System.Windows.Forms.Padding(4);
            this.m_buttonMarkSymbolLibrary.Name = "m_buttonMarkSymbolLibrary";
            this.m_buttonMarkSymbolLibrary.Size = new System.Drawing.Size(44, 29);
            this.m_buttonMarkSymbolLibrary.TabIndex = 2;
            this.m_buttonMarkSymbolLibrary.Text = "...";
            this.m_buttonMarkSymbolLibrary.UseVisualStyleBackColor = true;
            this.m_buttonMarkSymbolLibrary.Click += new System.EventHandler(this.m_buttonMarkSymbolLibrary_Click);
            // 
            // m_labelLineSymbolLibrary
            // 
            this.m_labelLineSymbolLibrary.AutoSize = true;
            this.m_labelLineSymbolLibrary.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineSymbolLibrary.Location = new System.Drawing.Point(9, 92);
            this.m_labelLineSymbolLibrary.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelLineSymbolLibrary.Name = "m_labelLineSymbolLibrary";
            this.m_labelLineSymbolLibrary.Size = new System.Drawing.Size(151, 15);
            this.m_labelLineSymbolLibrary.TabIndex = 0;
            this.m_labelLineSymbolLibrary.Text = "LineSymbolLibrary:";
            // 
            // m_textBoxMarkSymbolLibrary
            // 
            this.m_textBoxMarkSymbolLibrary.Location = new System.Drawing.Point(12, 52);
            this.m_textBoxMarkSymbolLibrary.Margin = new System.Windows.Forms.Padding(4);
            this.m_textBoxMarkSymbolLibrary.Name = "m_textBoxMarkSymbolLibrary";
            this.m_textBoxMarkSymbolLibrary.Size = new System.Drawing.Size(260, 25);
            this.m_textBoxMarkSymbolLibrary.TabIndex = 1;
            // 
            // m_labelMarkSymbolLibrary
            // 
            this.m_labelMarkSymbolLibrary.AutoSize = true;
            this.m_labelMarkSymbolLibrary.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkSymbolLibrary.Location = new System.Drawing.Point(9, 34);
            this.m_labelMarkSymbolLibrary.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelMarkSymbolLibrary.Name = "m_labelMarkSymbolLibrary";
            this.m_labelMarkSymbolLibrary.Size = new System.Drawing.Size(151, 15);
            this.m_labelMarkSymbolLibrary.TabIndex = 0;
            this.m_labelMarkSymbolLibrary.Text = "MarkSymbolLibrary:";
            // 
            // _ControlWizardRanderMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxSymbols);
            this.Controls.Add(this.m_textBoxMapName);
            this.Controls.Add(this.m_labelMapName);
            this.Controls.Add(this.m_groupBoxSetScale);
            this.Controls.Add(this.m_comboBoxMapStyle);
            this.Controls.Add(this.m_labelMapStyle);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "_ControlWizardRanderMap";
            this.Size = new System.Drawing.Size(1109, 604);
            this.Load += new System.EventHandler(this.WizardRanderMap_Load);
            this.m_groupBoxSetScale.ResumeLayout(false);
            this.m_groupBoxSymbols.ResumeLayout(false);
            this.m_groupBoxSymbols.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UI.UILabel m_labelMapStyle;
        private UI.UIComboBox m_comboBoxMapStyle;
        private UI.UIGroupBox m_groupBoxSetScale;
        private UI.UILabel m_labelMapName;
        private UI.UITextBox m_textBoxMapName;
        private UI.UIGroupBox m_groupBoxSymbols;
        private UI.UIButton m_buttonRegionSymbolLibrary;
        private UI.UITextBox m_textBoxRegionSymbolLibrary;
        private UI.UIButton m_buttonLineSymbolLibrary;
        private UI.UITextBox m_textBoxLineSymbolLibrary;
        private UI.UILabel m_labelRegionSymbolLibrary;
        private UI.UIButton m_buttonMarkSymbolLibrary;
        private UI.UILabel m_labelLineSymbolLibrary;
        private UI.UITextBox m_textBoxMarkSymbolLibrary;
        private UI.UILabel m_labelMarkSymbolLibrary;
        private UI.UIPanel m_panelSetScale;
    }
}
