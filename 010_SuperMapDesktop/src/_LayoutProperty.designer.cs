namespace SuperMap.Desktop
{
    public partial class _LayoutProperty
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            m_checkBoxAutoRefresh = new SuperMap.Desktop.UI.UICheckBox();
            m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            m_panelContainer = new SuperMap.Desktop.UI.UIPanel();
            m_buttonLayoutFillStyle = new SuperMap.Desktop.UI.ColorButton();
            m_comboBoxMaxDisplayScale = new SuperMap.Desktop.UI.UIComboBox();
            m_comboBoxMinDisplayScale = new SuperMap.Desktop.UI.UIComboBox();
            m_labelBoxMaxDisplayScale = new SuperMap.Desktop.UI.UILabel();
            m_labelLayoutBackGroudColor = new SuperMap.Desktop.UI.UILabel();
            m_labelBoxMinDisplayScale = new SuperMap.Desktop.UI.UILabel();
            m_groupBoxGridSetting = new SuperMap.Desktop.UI.UIGroupBox();
            m_numericUpDownVerticalInterval = new System.Windows.Forms.NumericUpDown();
            m_numericUpDownHorizontalInterval = new System.Windows.Forms.NumericUpDown();
            m_labelVerticalInterval = new SuperMap.Desktop.UI.UILabel();
            m_labelHorizontalInterval = new SuperMap.Desktop.UI.UILabel();
            m_checkBoxIsGridsSnapable = new SuperMap.Desktop.UI.UICheckBox();
            m_checkBoxISGridsVisible = new SuperMap.Desktop.UI.UICheckBox();
            m_buttonRulerLineManager = new SuperMap.Desktop.UI.UIButton();
            m_checkBoxVerticalScroll = new SuperMap.Desktop.UI.UICheckBox();
            m_checkBoxIsRulerLinesVisiable = new SuperMap.Desktop.UI.UICheckBox();
            m_checkBoxIsOverlapDisplayed = new SuperMap.Desktop.UI.UICheckBox();
            m_checkBoxIsRulerVisiable = new SuperMap.Desktop.UI.UICheckBox();
            m_checkBoxHorizontalScroll = new SuperMap.Desktop.UI.UICheckBox();
            m_textBoxLayoutName = new SuperMap.Desktop.UI.UITextBox();
            m_labelLayoutName = new SuperMap.Desktop.UI.UILabel();
            m_panelContainer.SuspendLayout();
            m_groupBoxGridSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_numericUpDownVerticalInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_numericUpDownHorizontalInterval)).BeginInit();
            SuspendLayout();
            // 
            // m_checkBoxAutoRefresh
            // 
            m_checkBoxAutoRefresh.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            m_checkBoxAutoRefresh.AutoSize = true;
            m_checkBoxAutoRefresh.BackColor = System.Drawing.Color.Transparent;
            m_checkBoxAutoRefresh.Location = new System.Drawing.Point(6, 576);
            m_checkBoxAutoRefresh.Name = "m_checkBoxAutoRefresh";
            m_checkBoxAutoRefresh.Size = new System.Drawing.Size(90, 16);
            m_checkBoxAutoRefresh.TabIndex = 17;
            m_checkBoxAutoRefresh.Text = "AutoRefresh";
            m_checkBoxAutoRefresh.UseVisualStyleBackColor = false;
            // 
            // m_buttonApply
            // 
            m_buttonApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            m_buttonApply.Location = new System.Drawing.Point(219, 571);
            m_buttonApply.Name = "m_buttonApply";
            m_buttonApply.Size = new System.Drawing.Size(75, 23);
            m_buttonApply.TabIndex = 18;
            m_buttonApply.Text = "Apply";
            m_buttonApply.UseVisualStyleBackColor = true;
            // 
            // m_panelContainer
            // 
            m_panelContainer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_panelContainer.AutoScroll = true;
            m_panelContainer.BackColor = System.Drawing.Color.Transparent;
            m_panelContainer.Controls.Add(m_buttonLayoutFillStyle);
            m_panelContainer.Controls.Add(m_comboBoxMaxDisplayScale);
            m_panelContainer.Controls.Add(m_comboBoxMinDisplayScale);
            m_panelContainer.Controls.Add(m_labelBoxMaxDisplayScale);
            m_panelContainer.Controls.Add(m_labelLayoutBackGroudColor);
            m_panelContainer.Controls.Add(m_labelBoxMinDisplayScale);
            m_panelContainer.Controls.Add(m_groupBoxGridSetting);
            m_panelContainer.Controls.Add(m_buttonRulerLineManager);
            m_panelContainer.Controls.Add(m_checkBoxVerticalScroll);
            m_panelContainer.Controls.Add(m_checkBoxIsRulerLinesVisiable);
            m_panelContainer.Controls.Add(m_checkBoxIsOverlapDisplayed);
            m_panelContainer.Controls.Add(m_checkBoxIsRulerVisiable);
            m_panelContainer.Controls.Add(m_checkBoxHorizontalScroll);
            m_panelContainer.Controls.Add(m_textBoxLayoutName);
            m_panelContainer.Controls.Add(m_labelLayoutName);
            m_panelContainer.Location = new System.Drawing.Point(0, 2);
            m_panelContainer.Name = "m_panelContainer";
            m_panelContainer.Size = new System.Drawing.Size(300, 563);
            m_panelContainer.TabIndex = 0;
            // 
            // m_buttonLayoutFillStyle
            // 
            m_buttonLayoutFillStyle.AlphaEnabled = false;
            m_buttonLayoutFillStyle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_buttonLayoutFillStyle.Color = System.Drawing.Color.Empty;
            m_buttonLayoutFillStyle.Location = new System.Drawing.Point(133, 281);
            m_buttonLayoutFillStyle.Name = "m_buttonLayoutFillStyle";
            m_buttonLayoutFillStyle.ShowOtherColor = false;
            m_buttonLayoutFillStyle.Size = new System.Drawing.Size(156, 23);
            m_buttonLayoutFillStyle.TabIndex = 14;
            m_buttonLayoutFillStyle.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxMaxDisplayScale
            // 
            m_comboBoxMaxDisplayScale.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_comboBoxMaxDisplayScale.BackColor = System.Drawing.SystemColors.Window;
            m_comboBoxMaxDisplayScale.FormattingEnabled = true;
            m_comboBoxMaxDisplayScale.Location = new System.Drawing.Point(133, 130);
            m_comboBoxMaxDisplayScale.Name = "m_comboBoxMaxDisplayScale";
            m_comboBoxMaxDisplayScale.Size = new System.Drawing.Size(156, 20);
            m_comboBoxMaxDisplayScale.TabIndex = 11;
            // 
            // m_comboBoxMinDisplayScale
            // 
            m_comboBoxMinDisplayScale.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_comboBoxMinDisplayScale.BackColor = System.Drawing.SystemColors.Window;
            m_comboBoxMinDisplayScale.FormattingEnabled = true;
            m_comboBoxMinDisplayScale.Location = new System.Drawing.Point(133, 104);
            m_comboBoxMinDisplayScale.Name = "m_comboBoxMinDisplayScale";
            m_comboBoxMinDisplayScale.Size = new System.Drawing.Size(156, 20);
            m_comboBoxMinDisplayScale.TabIndex = 9;
            // 
            // m_labelBoxMaxDisplayScale
            // 
            m_labelBoxMaxDisplayScale.AutoSize = true;
            m_labelBoxMaxDisplayScale.BackColor = System.Drawing.Color.Transparent;
            m_labelBoxMaxDisplayScale.Location = new System.Drawing.Point(5, 132);
            m_labelBoxMaxDisplayScale.Name = "m_checkBoxMaxDisplayScale";
            m_labelBoxMaxDisplayScale.Size = new System.Drawing.Size(120, 16);
            m_labelBoxMaxDisplayScale.TabIndex = 10;
            m_labelBoxMaxDisplayScale.Text = "MaxDisplayScale:";
            // 
            // m_labelLayoutBackGroudColor
            // 
            m_labelLayoutBackGroudColor.AutoSize = true;
            m_labelLayoutBackGroudColor.BackColor = System.Drawing.Color.Transparent;
            m_labelLayoutBackGroudColor.Location = new System.Drawing.Point(3, 286);
            m_labelLayoutBackGroudColor.Name = "m_labelLayoutBackGroudColor";
            m_labelLayoutBackGroudColor.Size = new System.Drawing.Size(131, 12);
            m_labelLayoutBackGroudColor.TabIndex = 13;
            m_labelLayoutBackGroudColor.Text = "LayoutBackGroudColor:";
            // 
            // m_labelBoxMinDisplayScale
            // 
            m_labelBoxMinDisplayScale.AutoSize = true;
            m_labelBoxMinDisplayScale.BackColor = System.Drawing.Color.Transparent;
            m_labelBoxMinDisplayScale.Location = new System.Drawing.Point(5, 106);
            m_labelBoxMinDisplayScale.Name = "m_checkBoxMinDisplayScale";
            m_labelBoxMinDisplayScale.Size = new System.Drawing.Size(120, 16);
            m_labelBoxMinDisplayScale.TabIndex = 8;
            m_labelBoxMinDisplayScale.Text = "MinDisplayScale:";
            // 
            // m_groupBoxGridSetting
            // 
            m_groupBoxGridSetting.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_groupBoxGridSetting.BackColor = System.Drawing.Color.Transparent;
            m_groupBoxGridSetting.Controls.Add(m_numericUpDownVerticalInterval);
            m_groupBoxGridSetting.Controls.Add(m_numericUpDownHorizontalInterval);
            m_groupBoxGridSetting.Controls.Add(m_labelVerticalInterval);
            m_groupBoxGridSetting.Controls.Add(m_labelHorizontalInterval);
            m_groupBoxGridSetting.Controls.Add(m_checkBoxIsGridsSnapable);
            m_groupBoxGridSetting.Controls.Add(m_checkBoxISGridsVisible);
            m_groupBoxGridSetting.Location = new System.Drawing.Point(5, 154);
            m_groupBoxGridSetting.Name = "m_groupBoxGridSetting";
            m_groupBoxGridSetting.Size = new System.Drawing.Size(292, 120);
            m_groupBoxGridSetting.TabIndex = 12;
            m_groupBoxGridSetting.TabStop = false;
            m_groupBoxGridSetting.Text = "GridSetting";
            // 
            // m_numericUpDownVerticalInterval
            // 
            m_numericUpDownVerticalInterval.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_numericUpDownVerticalInterval.Location = new System.Drawing.Point(126, 90);
            m_numericUpDownVerticalInterval.Margin = new System.Windows.Forms.Padding(5);
            m_numericUpDownVerticalInterval.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            m_numericUpDownVerticalInterval.Name = "m_numericUpDownVerticalInterval";
            m_numericUpDownVerticalInterval.Size = new System.Drawing.Size(158, 21);
            m_numericUpDownVerticalInterval.TabIndex = 5;
            // 
            // m_numericUpDownHorizontalInterval
            // 
            m_numericUpDownHorizontalInterval.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_numericUpDownHorizontalInterval.Location = new System.Drawing.Point(126, 61);
            m_numericUpDownHorizontalInterval.Margin = new System.Windows.Forms.Padding(5);
            m_numericUpDownHorizontalInterval.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            m_numericUpDownHorizontalInterval.Name = "m_numericUpDownHorizontalInterval";
            m_numericUpDownHorizontalInterval.Size = new System.Drawing.Size(158, 21);
            m_numericUpDownHorizontalInterval.TabIndex = 3;
            // 
            // m_labelVerticalInterval
            // 
            m_labelVerticalInterval.AutoSize = true;
            m_labelVerticalInterval.BackColor = System.Drawing.Color.Transparent;
            m_labelVerticalInterval.Location = new System.Drawing.Point(4, 94);
            m_labelVerticalInterval.Name = "m_labelVerticalInterval";
            m_labelVerticalInterval.Size = new System.Drawing.Size(107, 12);
            m_labelVerticalInterval.TabIndex = 4;
            m_labelVerticalInterval.Text = "VerticalInterval:";
            // 
            // m_labelHorizontalInterval
            // 
            m_labelHorizontalInterval.AutoSize = true;
            m_labelHorizontalInterval.BackColor = System.Drawing.Color.Transparent;
            m_labelHorizontalInterval.Location = new System.Drawing.Point(4, 66);
            m_labelHorizontalInterval.Name = "m_labelHorizontalInterval";
            m_labelHorizontalInterval.Size = new System.Drawing.Size(119, 12);
            m_labelHorizontalInterval.TabIndex = 2;
            m_labelHorizontalInterval.Text = "HorizontalInterval:";
            // 
            // m_checkBoxIsGridsSnapable
            // 
            m_checkBoxIsGridsSnapable.AutoSize = true;
            m_checkBoxIsGridsSnapable.BackColor = System.Drawing.Color.Transparent;
            m_checkBoxIsGridsSnapable.Location = new System.Drawing.Point(6, 42);
            m_checkBoxIsGridsSnapable.Name = "m_checkBoxIsGridsSnapable";
            m_checkBoxIsGridsSnapable.Size = new System.Drawing.Size(102, 16);
            m_checkBoxIsGridsSnapable.TabIndex = 1;
            m_checkBoxIsGridsSnapable.Text = "GridsSnapable";
            m_checkBoxIsGridsSnapable.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxISGridsVisible
            // 
            m_checkBoxISGridsVisible.AutoSize = true;
            m_checkBoxISGridsVisible.BackColor = System.Drawing.Color.Transparent;
            m_checkBoxISGridsVisible.Location = new System.Drawing.Point(6, 21);
            m_checkBoxISGridsVisible.Name = "m_checkBoxISGridsVisible";
            m_checkBoxISGridsVisible.Size = new System.Drawing.Size(96, 16);
            m_checkBoxISGridsVisible.TabIndex = 0;
            m_checkBoxISGridsVisible.Text = "GridsVisible";
            m_checkBoxISGridsVisible.UseVisualStyleBackColor = false;
            // 
            // m_buttonRulerLineManager
            // 
            m_buttonRulerLineManager.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_buttonRulerLineManager.Location = new System.Drawing.Point(133, 77);
            m_buttonRulerLineManager.Name = "m_buttonRulerLineManager";
            m_buttonRulerLineManager.Size = new System.Drawing.Size(156, 21);
            m_buttonRulerLineManager.TabIndex = 7;
            m_buttonRulerLineManager.Text = "RulerLineManager...";
            m_buttonRulerLineManager.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxVerticalScroll
            // 
            m_checkBoxVerticalScroll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_checkBoxVerticalScroll.AutoSize = true;
            m_checkBoxVerticalScroll.BackColor = System.Drawing.Color.Transparent;
            m_checkBoxVerticalScroll.Location = new System.Drawing.Point(134, 30);
            m_checkBoxVerticalScroll.Name = "m_checkBoxVerticalScroll";
            m_checkBoxVerticalScroll.Size = new System.Drawing.Size(108, 16);
            m_checkBoxVerticalScroll.TabIndex = 3;
            m_checkBoxVerticalScroll.Text = "VerticalScroll";
            m_checkBoxVerticalScroll.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsRulerLinesVisiable
            // 
            m_checkBoxIsRulerLinesVisiable.AutoSize = true;
            m_checkBoxIsRulerLinesVisiable.BackColor = System.Drawing.Color.Transparent;
            m_checkBoxIsRulerLinesVisiable.Location = new System.Drawing.Point(5, 80);
            m_checkBoxIsRulerLinesVisiable.Name = "m_checkBoxIsRulerLinesVisiable";
            m_checkBoxIsRulerLinesVisiable.Size = new System.Drawing.Size(102, 16);
            m_checkBoxIsRulerLinesVisiable.TabIndex = 6;
            m_checkBoxIsRulerLinesVisiable.Text = "ShowRulerLine";
            m_checkBoxIsRulerLinesVisiable.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsOverlapDisplayed
            // 
            m_checkBoxIsOverlapDisplayed.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_checkBoxIsOverlapDisplayed.AutoSize = true;
            m_checkBoxIsOverlapDisplayed.BackColor = System.Drawing.Color.Transparent;
            m_checkBoxIsOverlapDisplayed.Location = new System.Drawing.Point(134, 55);
            m_checkBoxIsOverlapDisplayed.Name = "m_checkBoxIsOverlapDisplayed";
            m_checkBoxIsOverlapDisplayed.Size = new System.Drawing.Size(150, 16);
            m_checkBoxIsOverlapDisplayed.TabIndex = 5;
            m_checkBoxIsOverlapDisplayed.Text = "DisplayTextOverlapped";
            m_checkBoxIsOverlapDisplayed.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsRulerVisiable
            // 
            m_checkBoxIsRulerVisiable.AutoSize = true;
            m_checkBoxIsRulerVisiable.BackColor = System.Drawing.Color.Transparent;
            m_checkBoxIsRulerVisiable.Location = new System.Drawing.Point(5, 55);
            m_checkBoxIsRulerVisiable.Name = "m_checkBoxIsRulerVisiable";
            m_checkBoxIsRulerVisiable.Size = new System.Drawing.Size(78, 16);
            m_checkBoxIsRulerVisiable.TabIndex = 4;
            m_checkBoxIsRulerVisiable.Text = "ShowRuler";
            m_checkBoxIsRulerVisiable.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxHorizontalScroll
            // 
            m_checkBoxHorizontalScroll.AutoSize = true;
            m_checkBoxHorizontalScroll.BackColor = System.Drawing.Color.Transparent;
            m_checkBoxHorizontalScroll.Location = new System.Drawing.Point(5, 30);
            m_checkBoxHorizontalScroll.Name = "m_checkBoxHorizontalScroll";
            m_checkBoxHorizontalScroll.Size = new System.Drawing.Size(120, 16);
            m_checkBoxHorizontalScroll.TabIndex = 2;
            m_checkBoxHorizontalScroll.Text = "HorizontalScroll";
            m_checkBoxHorizontalScroll.UseVisualStyleBackColor = false;
            // 
            // m_textBoxLayoutName
            // 
            m_textBoxLayoutName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_textBoxLayoutName.BackColor = System.Drawing.SystemColors.Control;
            m_textBoxLayoutName.Location = new System.Drawing.Point(91, 3);
            m_textBoxLayoutName.Name = "m_textBoxLayoutName";
            m_textBoxLayoutName.ReadOnly = true;
            m_textBoxLayoutName.Size = new System.Drawing.Size(207, 21);
            m_textBoxLayoutName.TabIndex = 1;
            // 
            // m_labelLayoutName
            // 
            m_labelLayoutName.AutoSize = true;
            m_labelLayoutName.BackColor = System.Drawing.Color.Transparent;
            m_labelLayoutName.Location = new System.Drawing.Point(3, 6);
            m_labelLayoutName.Name = "m_labelLayoutName";
            m_labelLayoutName.Size = new System.Drawing.Size(71, 12);
            m_labelLayoutName.TabIndex = 0;
            m_labelLayoutName.Text = "LayoutName:";
            // 
            // _LayoutProperty
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = System.Drawing.SystemColors.Window;
            Controls.Add(m_buttonApply);
            Controls.Add(m_panelContainer);
            Controls.Add(m_checkBoxAutoRefresh);
            Margin = new System.Windows.Forms.Padding(2);
            Name = "_LayoutProperty";
            Size = new System.Drawing.Size(300, 600);
            m_panelContainer.ResumeLayout(false);
            m_panelContainer.PerformLayout();
            m_groupBoxGridSetting.ResumeLayout(false);
            m_groupBoxGridSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_numericUpDownVerticalInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_numericUpDownHorizontalInterval)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        /// <summary>
        /// 应用设置按钮
        /// </summary>
        private SuperMap.Desktop.UI.UIButton m_buttonApply;

        /// <summary>
        /// 属性控件容器面板
        /// </summary>
        private SuperMap.Desktop.UI.UIPanel m_panelContainer;
        
        /// <summary>
        /// 布局界面中网格可视复选框
        /// </summary>
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxISGridsVisible;

        /// <summary>
        /// 网格设置分组框
        /// </summary>
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxGridSetting;

        /// <summary>
        /// 垂直间距标签
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelVerticalInterval;

        /// <summary>
        /// 水平间距标签
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelHorizontalInterval;

        /// <summary>
        /// 网格是否可捕捉复选框
        /// </summary>
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsGridsSnapable;

        /// <summary>
        /// 标线设置按钮
        /// </summary>
        private SuperMap.Desktop.UI.UIButton m_buttonRulerLineManager;

        /// <summary>
        /// 更改是否自动刷新布局界面的标签
        /// </summary>
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAutoRefresh;

        /// <summary>
        /// 垂直滚动条是否可视
        /// </summary>
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxVerticalScroll;

        /// <summary>
        /// 标线是否可视
        /// </summary>
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsRulerLinesVisiable;

        /// <summary>
        /// 标尺是否可视
        /// </summary>
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsRulerVisiable;

        /// <summary>
        /// 水平滚动条是否可视
        /// </summary>
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxHorizontalScroll;

        /// <summary>
        /// 存放布局界面的对象的名称控件
        /// </summary>
        private SuperMap.Desktop.UI.UITextBox m_textBoxLayoutName;

        /// <summary>
        /// 布局名称标签
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelLayoutName;
        
        /// <summary>
        /// 布局界面中采用垂直间距筛格子的数目
        /// </summary>
        private System.Windows.Forms.NumericUpDown m_numericUpDownVerticalInterval;

        /// <summary>
        /// 布局界面中采用水平间距筛格子的数目
        /// </summary>
        private System.Windows.Forms.NumericUpDown m_numericUpDownHorizontalInterval;

        /// <summary>
        /// 控制布局界面按该比例尺最大显示控件
        /// </summary>
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxMaxDisplayScale;

        /// <summary>
        /// 控制布局界面按该比例尺最小显示控件
        /// </summary>
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxMinDisplayScale;

        /// <summary>
        /// 控制布局界面按该比例尺最大显示的标签
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelBoxMaxDisplayScale;

        /// <summary>
        /// 控制布局界面按该比例尺最小显示的标签
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelBoxMinDisplayScale;

        /// <summary>
        /// 布局界面中的标签文本是否可以重叠显示
        /// </summary>
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsOverlapDisplayed;

        /// <summary>
        /// 布局界面背景色控件
        /// </summary>
        private SuperMap.Desktop.UI.ColorButton m_buttonLayoutFillStyle;

        /// <summary>
        /// 布局界面背景色标签
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelLayoutBackGroudColor;
    }
}
