namespace SuperMap.Desktop
{
    partial class _ControlChartProperties
    {
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.m_labelDisplayType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFont = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxFont = new SuperMap.Desktop.UI.ComboBoxFont();
            this.m_labelFontSize = new SuperMap.Desktop.UI.UILabel();
            this.m_labelColourMode = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxColourMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxDisplayMarkerType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelDisplayMarkerType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxAreaBoundaryType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelAreaBoundaryType = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxDisplaySetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxFontSize = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxDisplayType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBoxDepth = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxDeepContour = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxShallowContour = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxSafetyContour = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxSafetyDepth = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelDeepContour = new SuperMap.Desktop.UI.UILabel();
            this.m_labelShallowContour = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSafetyContour = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSafetyDepth = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDepthUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDepthUnit = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelDepthColorMode = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDepthColorMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBoxDisplayFilter = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelDisplayMode = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonElementsSetting = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxDisplayOtherContourLabel = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxDisplayMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxDisplaySafetyContourLabel = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxMinVisibleScaleEnabled = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxDisplayLowAccurateMarker = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxLocalizationDisplayText = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxDisplayTextMessage = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxDisplayCellName = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxDisplaySounding = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIsShowMetaObject = new SuperMap.Desktop.UI.UICheckBox();
            this.m_panelContainer = new SuperMap.Desktop.UI.UIPanel();
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxIsAutoRefresh = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxDisplaySetting.SuspendLayout();
            this.m_groupBoxDepth.SuspendLayout();
            this.m_groupBoxDisplayFilter.SuspendLayout();
            this.m_panelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelDisplayType
            // 
            this.m_labelDisplayType.AutoSize = true;
            this.m_labelDisplayType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDisplayType.Location = new System.Drawing.Point(6, 23);
            this.m_labelDisplayType.Name = "m_labelDisplayType";
            this.m_labelDisplayType.Size = new System.Drawing.Size(77, 12);
            this.m_labelDisplayType.TabIndex = 0;
            this.m_labelDisplayType.Text = "DisplayType:";
            // 
            // m_labelFont
            // 
            this.m_labelFont.AutoSize = true;
            this.m_labelFont.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFont.Location = new System.Drawing.Point(6, 49);
            this.m_labelFont.Name = "m_labelFont";
            this.m_labelFont.Size = new System.Drawing.Size(35, 12);
            this.m_labelFont.TabIndex = 2;
            this.m_labelFont.Text = "Font:";
            // 
            // m_comboBoxFont
            // 
            this.m_comboBoxFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFont.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFont.FormattingEnabled = true;
            this.m_comboBoxFont.ItemHeight = 16;
            this.m_comboBoxFont.Location = new System.Drawing.Point(122, 46);
            this.m_comboBoxFont.Name = "m_comboBoxFont";
            this.m_comboBoxFont.Size = new System.Drawing.Size(164, 22);
            this.m_comboBoxFont.TabIndex = 2;
            // 
            // m_labelFontSize
            // 
            this.m_labelFontSize.AutoSize = true;
            this.m_labelFontSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFontSize.Location = new System.Drawing.Point(6, 77);
            this.m_labelFontSize.Name = "m_labelFontSize";
            this.m_labelFontSize.Size = new System.Drawing.Size(59, 12);
            this.m_labelFontSize.TabIndex = 4;
            this.m_labelFontSize.Text = "FontSize:";
            // 
            // m_labelColourMode
            // 
            this.m_labelColourMode.AutoSize = true;
            this.m_labelColourMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColourMode.Location = new System.Drawing.Point(6, 103);
            this.m_labelColourMode.Name = "m_labelColourMode";
            this.m_labelColourMode.Size = new System.Drawing.Size(71, 12);
            this.m_labelColourMode.TabIndex = 6;
            this.m_labelColourMode.Text = "ColourMode:";
            // 
            // m_comboBoxColourMode
            // 
            this.m_comboBoxColourMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxColourMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxColourMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxColourMode.FormattingEnabled = true;
            this.m_comboBoxColourMode.Location = new System.Drawing.Point(122, 100);
            this.m_comboBoxColourMode.Name = "m_comboBoxColourMode";
            this.m_comboBoxColourMode.Size = new System.Drawing.Size(164, 20);
            this.m_comboBoxColourMode.TabIndex = 4;
            // 
            // m_comboBoxDisplayMarkerType
            // 
            this.m_comboBoxDisplayMarkerType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDisplayMarkerType.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDisplayMarkerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDisplayMarkerType.FormattingEnabled = true;
            this.m_comboBoxDisplayMarkerType.Location = new System.Drawing.Point(122, 126);
            this.m_comboBoxDisplayMarkerType.Name = "m_comboBoxDisplayMarkerType";
            this.m_comboBoxDisplayMarkerType.Size = new System.Drawing.Size(164, 20);
            this.m_comboBoxDisplayMarkerType.TabIndex = 5;
            // 
            // m_labelDisplayMarkerType
            // 
            this.m_labelDisplayMarkerType.AutoSize = true;
            this.m_labelDisplayMarkerType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDisplayMarkerType.Location = new System.Drawing.Point(6, 129);
            this.m_labelDisplayMarkerType.Name = "m_labelDisplayMarkerType";
            this.m_labelDisplayMarkerType.Size = new System.Drawing.Size(113, 12);
            this.m_labelDisplayMarkerType.TabIndex = 9;
            this.m_labelDisplayMarkerType.Text = "DisplayMarkerType:";
            // 
            // m_comboBoxAreaBoundaryType
            // 
            this.m_comboBoxAreaBoundaryType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxAreaBoundaryType.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxAreaBoundaryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAreaBoundaryType.FormattingEnabled = true;
            this.m_comboBoxAreaBoundaryType.Location = new System.Drawing.Point(122, 152);
            this.m_comboBoxAreaBoundaryType.Name = "m_comboBoxAreaBoundaryType";
            this.m_comboBoxAreaBoundaryType.Size = new System.Drawing.Size(164, 20);
            this.m_comboBoxAreaBoundaryType.TabIndex = 6;
            // 
            // m_labelAreaBoundaryType
            // 
            this.m_labelAreaBoundaryType.AutoSize = true;
            this.m_labelAreaBoundaryType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAreaBoundaryType.Location = new System.Drawing.Point(6, 155);
            this.m_labelAreaBoundaryType.Name = "m_labelAreaBoundaryType";
            this.m_labelAreaBoundaryType.Size = new System.Drawing.Size(107, 12);
            this.m_labelAreaBoundaryType.TabIndex = 11;
            this.m_labelAreaBoundaryType.Text = "AreaBoundaryType:";
            // 
            // m_groupBoxDisplaySetting
            // 
            this.m_groupBoxDisplaySetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxDisplaySetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDisplaySetting.Controls.Add(this.m_comboBoxFontSize);
            this.m_groupBoxDisplaySetting.Controls.Add(this.m_comboBoxDisplayType);
            this.m_groupBoxDisplaySetting.Controls.Add(this.m_labelAreaBoundaryType);
            this.m_groupBoxDisplaySetting.Controls.Add(this.m_comboBoxFont);
            this.m_groupBoxDisplaySetting.Controls.Add(this.m_labelDisplayMarkerType);
            this.m_groupBoxDisplaySetting.Controls.Add(this.m_comboBoxAreaBoundaryType);
            this.m_groupBoxDisplaySetting.Controls.Add(this.m_labelColourMode);
            this.m_groupBoxDisplaySetting.Controls.Add(this.m_labelFontSize);
            this.m_groupBoxDisplaySetting.Controls.Add(this.m_comboBoxColourMode);
            this.m_groupBoxDisplaySetting.Controls.Add(this.m_labelFont);
            this.m_groupBoxDisplaySetting.Controls.Add(this.m_comboBoxDisplayMarkerType);
            this.m_groupBoxDisplaySetting.Controls.Add(this.m_labelDisplayType);
            this.m_groupBoxDisplaySetting.Location = new System.Drawing.Point(5, 3);
            this.m_groupBoxDisplaySetting.Name = "m_groupBoxDisplaySetting";
            this.m_groupBoxDisplaySetting.Size = new System.Drawing.Size(292, 181);
            this.m_groupBoxDisplaySetting.TabIndex = 1;
            this.m_groupBoxDisplaySetting.TabStop = false;
            this.m_groupBoxDisplaySetting.Text = "DisplaySetting";
            // 
            // m_comboBoxFontSize
            // 
            this.m_comboBoxFontSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFontSize.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxFontSize.Location = new System.Drawing.Point(122, 74);
            this.m_comboBoxFontSize.Name = "m_comboBoxFontSize";
            this.m_comboBoxFontSize.Size = new System.Drawing.Size(164, 20);
            this.m_comboBoxFontSize.TabIndex = 3;
            // 
            // m_comboBoxDisplayType
            // 
            this.m_comboBoxDisplayType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDisplayType.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDisplayType.Location = new System.Drawing.Point(122, 20);
            this.m_comboBoxDisplayType.Name = "m_comboBoxDisplayType";
            this.m_comboBoxDisplayType.Size = new System.Drawing.Size(163, 20);
            this.m_comboBoxDisplayType.TabIndex = 1;
            // 
            // m_groupBoxDepth
            // 
            this.m_groupBoxDepth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxDepth.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDepth.Controls.Add(this.m_comboBoxDeepContour);
            this.m_groupBoxDepth.Controls.Add(this.m_comboBoxShallowContour);
            this.m_groupBoxDepth.Controls.Add(this.m_comboBoxSafetyContour);
            this.m_groupBoxDepth.Controls.Add(this.m_comboBoxSafetyDepth);
            this.m_groupBoxDepth.Controls.Add(this.m_labelDeepContour);
            this.m_groupBoxDepth.Controls.Add(this.m_labelShallowContour);
            this.m_groupBoxDepth.Controls.Add(this.m_labelSafetyContour);
            this.m_groupBoxDepth.Controls.Add(this.m_labelSafetyDepth);
            this.m_groupBoxDepth.Controls.Add(this.m_labelDepthUnit);
            this.m_groupBoxDepth.Controls.Add(this.m_comboBoxDepthUnit);
            this.m_groupBoxDepth.Controls.Add(this.m_labelDepthColorMode);
            this.m_groupBoxDepth.Controls.Add(this.m_comboBoxDepthColorMode);
            this.m_groupBoxDepth.Location = new System.Drawing.Point(5, 190);
            this.m_groupBoxDepth.Name = "m_groupBoxDepth";
            this.m_groupBoxDepth.Size = new System.Drawing.Size(292, 181);
            this.m_groupBoxDepth.TabIndex = 2;
            this.m_groupBoxDepth.TabStop = false;
            this.m_groupBoxDepth.Text = "DepthSetting";
            // 
            // m_comboBoxDeepContour
            // 
            this.m_comboBoxDeepContour.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDeepContour.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDeepContour.Location = new System.Drawing.Point(122, 150);
            this.m_comboBoxDeepContour.Name = "m_comboBoxDeepContour";
            this.m_comboBoxDeepContour.Size = new System.Drawing.Size(164, 20);
            this.m_comboBoxDeepContour.TabIndex = 6;
            // 
            // m_comboBoxShallowContour
            // 
            this.m_comboBoxShallowContour.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxShallowContour.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxShallowContour.Location = new System.Drawing.Point(122, 124);
            this.m_comboBoxShallowContour.Name = "m_comboBoxShallowContour";
            this.m_comboBoxShallowContour.Size = new System.Drawing.Size(163, 20);
            this.m_comboBoxShallowContour.TabIndex = 5;
            // 
            // m_comboBoxSafetyContour
            // 
            this.m_comboBoxSafetyContour.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSafetyContour.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxSafetyContour.Location = new System.Drawing.Point(122, 98);
            this.m_comboBoxSafetyContour.Name = "m_comboBoxSafetyContour";
            this.m_comboBoxSafetyContour.Size = new System.Drawing.Size(163, 20);
            this.m_comboBoxSafetyContour.TabIndex = 4;
            // 
            // m_comboBoxSafetyDepth
            // 
            this.m_comboBoxSafetyDepth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSafetyDepth.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxSafetyDepth.Location = new System.Drawing.Point(122, 72);
            this.m_comboBoxSafetyDepth.Name = "m_comboBoxSafetyDepth";
            this.m_comboBoxSafetyDepth.Size = new System.Drawing.Size(163, 20);
            this.m_comboBoxSafetyDepth.TabIndex = 3;
            // 
            // m_labelDeepContour
            // 
            this.m_labelDeepContour.AutoSize = true;
            this.m_labelDeepContour.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDeepContour.Location = new System.Drawing.Point(6, 153);
            this.m_labelDeepContour.Name = "m_labelDeepContour";
            this.m_labelDeepContour.Size = new System.Drawing.Size(77, 12);
            this.m_labelDeepContour.TabIndex = 11;
            this.m_labelDeepContour.Text = "DeepContour:";
            // 
            // m_labelShallowContour
            // 
            this.m_labelShallowContour.AutoSize = true;
            this.m_labelShallowContour.BackColor = System.Drawing.Color.Transparent;
            this.m_labelShallowContour.Location = new System.Drawing.Point(6, 127);
            this.m_labelShallowContour.Name = "m_labelShallowContour";
            this.m_labelShallowContour.Size = new System.Drawing.Size(95, 12);
            this.m_labelShallowContour.TabIndex = 9;
            this.m_labelShallowContour.Text = "ShallowContour:";
            // 
            // m_labelSafetyContour
            // 
            this.m_labelSafetyContour.AutoSize = true;
            this.m_labelSafetyContour.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSafetyContour.Location = new System.Drawing.Point(6, 101);
            this.m_labelSafetyContour.Name = "m_labelSafetyContour";
            this.m_labelSafetyContour.Size = new System.Drawing.Size(89, 12);
            this.m_labelSafetyContour.TabIndex = 7;
            this.m_labelSafetyContour.Text = "SafetyContour:";
            // 
            // m_labelSafetyDepth
            // 
            this.m_labelSafetyDepth.AutoSize = true;
            this.m_labelSafetyDepth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSafetyDepth.Location = new System.Drawing.Point(6, 75);
            this.m_labelSafetyDepth.Name = "m_labelSafetyDepth";
            this.m_labelSafetyDepth.Size = new System.Drawing.Size(77, 12);
            this.m_labelSafetyDepth.TabIndex = 5;
            this.m_labelSafetyDepth.Text = "SafetyDepth:";
            // 
            // m_labelDepthUnit
            // 
            this.m_labelDepthUnit.AutoSize = true;
            this.m_labelDepthUnit.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDepthUnit.Location = new System.Drawing.Point(6, 49);
            this.m_labelDepthUnit.Name = "m_labelDepthUnit";
            this.m_labelDepthUnit.Size = new System.Drawing.Size(65, 12);
            this.m_labelDepthUnit.TabIndex = 3;
            this.m_labelDepthUnit.Text = "DepthUnit:";
            // 
            // m_comboBoxDepthUnit
            // 
            this.m_comboBoxDepthUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDepthUnit.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDepthUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDepthUnit.FormattingEnabled = true;
            this.m_comboBoxDepthUnit.Location = new System.Drawing.Point(122, 46);
            this.m_comboBoxDepthUnit.Name = "m_comboBoxDepthUnit";
            this.m_comboBoxDepthUnit.Size = new System.Drawing.Size(164, 20);
            this.m_comboBoxDepthUnit.TabIndex = 2;
            // 
            // m_labelDepthColorMode
            // 
            this.m_labelDepthColorMode.AutoSize = true;
            this.m_labelDepthColorMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDepthColorMode.Location = new System.Drawing.Point(6, 23);
            this.m_labelDepthColorMode.Name = "m_labelDepthColorMode";
            this.m_labelDepthColorMode.Size = new System.Drawing.Size(95, 12);
            this.m_labelDepthColorMode.TabIndex = 1;
            this.m_labelDepthColorMode.Text = "DepthColorMode:";
            // 
            // m_comboBoxDepthColorMode
            // 
            this.m_comboBoxDepthColorMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDepthColorMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDepthColorMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDepthColorMode.FormattingEnabled = true;
            this.m_comboBoxDepthColorMode.Location = new System.Drawing.Point(122, 20);
            this.m_comboBoxDepthColorMode.Name = "m_comboBoxDepthColorMode";
            this.m_comboBoxDepthColorMode.Size = new System.Drawing.Size(164, 20);
            this.m_comboBoxDepthColorMode.TabIndex = 1;
            // 
            // m_groupBoxDisplayFilter
            // 
            this.m_groupBoxDisplayFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxDisplayFilter.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDisplayFilter.Controls.Add(this.m_labelDisplayMode);
            this.m_groupBoxDisplayFilter.Controls.Add(this.m_buttonElementsSetting);
            this.m_groupBoxDisplayFilter.Controls.Add(this.m_checkBoxDisplayOtherContourLabel);
            this.m_groupBoxDisplayFilter.Controls.Add(this.m_comboBoxDisplayMode);
            this.m_groupBoxDisplayFilter.Controls.Add(this.m_checkBoxDisplaySafetyContourLabel);
            this.m_groupBoxDisplayFilter.Controls.Add(this.m_checkBoxMinVisibleScaleEnabled);
            this.m_groupBoxDisplayFilter.Controls.Add(this.m_checkBoxDisplayLowAccurateMarker);
            this.m_groupBoxDisplayFilter.Controls.Add(this.m_checkBoxLocalizationDisplayText);
            this.m_groupBoxDisplayFilter.Controls.Add(this.m_checkBoxDisplayTextMessage);
            this.m_groupBoxDisplayFilter.Controls.Add(this.m_checkBoxDisplayCellName);
            this.m_groupBoxDisplayFilter.Controls.Add(this.m_checkBoxDisplaySounding);
            this.m_groupBoxDisplayFilter.Controls.Add(this.m_checkBoxIsShowMetaObject);
            this.m_groupBoxDisplayFilter.Location = new System.Drawing.Point(5, 377);
            this.m_groupBoxDisplayFilter.Name = "m_groupBoxDisplayFilter";
            this.m_groupBoxDisplayFilter.Size = new System.Drawing.Size(292, 233);
            this.m_groupBoxDisplayFilter.TabIndex = 3;
            this.m_groupBoxDisplayFilter.TabStop = false;
            this.m_groupBoxDisplayFilter.Text = "DisplayFilter";
            // 
            // m_labelDisplayMode
            // 
            this.m_labelDisplayMode.AutoSize = true;
            this.m_labelDisplayMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDisplayMode.Location = new System.Drawing.Point(6, 21);
            this.m_labelDisplayMode.Name = "m_labelDisplayMode";
            this.m_labelDisplayMode.Size = new System.Drawing.Size(77, 12);
            this.m_labelDisplayMode.TabIndex = 11;
            this.m_labelDisplayMode.Text = "DisplayMode:";
            // 
            // m_buttonElementsSetting
            // 
            this.m_buttonElementsSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonElementsSetting.Location = new System.Drawing.Point(8, 44);
            this.m_buttonElementsSetting.Name = "m_buttonElementsSetting";
            this.m_buttonElementsSetting.Size = new System.Drawing.Size(278, 23);
            this.m_buttonElementsSetting.TabIndex = 2;
            this.m_buttonElementsSetting.Text = "ElementsSetting";
            this.m_buttonElementsSetting.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxDisplayOtherContourLabel
            // 
            this.m_checkBoxDisplayOtherContourLabel.AutoSize = true;
            this.m_checkBoxDisplayOtherContourLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDisplayOtherContourLabel.Location = new System.Drawing.Point(8, 205);
            this.m_checkBoxDisplayOtherContourLabel.Name = "m_checkBoxDisplayOtherContourLabel";
            this.m_checkBoxDisplayOtherContourLabel.Size = new System.Drawing.Size(168, 16);
            this.m_checkBoxDisplayOtherContourLabel.TabIndex = 11;
            this.m_checkBoxDisplayOtherContourLabel.Text = "DisplayOtherContourLabel";
            this.m_checkBoxDisplayOtherContourLabel.UseVisualStyleBackColor = false;
            // 
            // m_comboBoxDisplayMode
            // 
            this.m_comboBoxDisplayMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDisplayMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDisplayMode.FormattingEnabled = true;
            this.m_comboBoxDisplayMode.Location = new System.Drawing.Point(121, 18);
            this.m_comboBoxDisplayMode.Name = "m_comboBoxDisplayMode";
            this.m_comboBoxDisplayMode.Size = new System.Drawing.Size(164, 20);
            this.m_comboBoxDisplayMode.TabIndex = 1;
            // 
            // m_checkBoxDisplaySafetyContourLabel
            // 
            this.m_checkBoxDisplaySafetyContourLabel.AutoSize = true;
            this.m_checkBoxDisplaySafetyContourLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDisplaySafetyContourLabel.Location = new System.Drawing.Point(8, 183);
            this.m_checkBoxDisplaySafetyContourLabel.Name = "m_checkBoxDisplaySafetyContourLabel";
            this.m_checkBoxDisplaySafetyContourLabel.Size = new System.Drawing.Size(174, 16);
            this.m_checkBoxDisplaySafetyContourLabel.TabIndex = 10;
            this.m_checkBoxDisplaySafetyContourLabel.Text = "DisplaySafetyContourLabel";
            this.m_checkBoxDisplaySafetyContourLabel.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxMinVisibleScaleEnabled
            // 
            this.m_checkBoxMinVisibleScaleEnabled.AutoSize = true;
            this.m_checkBoxMinVisibleScaleEnabled.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMinVisibleScaleEnabled.Location = new System.Drawing.Point(8, 161);
            this.m_checkBoxMinVisibleScaleEnabled.Name = "m_checkBoxMinVisibleScaleEnabled";
            this.m_checkBoxMinVisibleScaleEnabled.Size = new System.Drawing.Size(156, 16);
            this.m_checkBoxMinVisibleScaleEnabled.TabIndex = 9;
            this.m_checkBoxMinVisibleScaleEnabled.Text = "MinVisibleScaleEnabled";
            this.m_checkBoxMinVisibleScaleEnabled.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxDisplayLowAccurateMarker
            // 
            this.m_checkBoxDisplayLowAccurateMarker.AutoSize = true;
            this.m_checkBoxDisplayLowAccurateMarker.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDisplayLowAccurateMarker.Location = new System.Drawing.Point(8, 139);
            this.m_checkBoxDisplayLowAccurateMarker.Name = "m_checkBoxDisplayLowAccurateMarker";
            this.m_checkBoxDisplayLowAccurateMarker.Size = new System.Drawing.Size(168, 16);
            this.m_checkBoxDisplayLowAccurateMarker.TabIndex = 8;
            this.m_checkBoxDisplayLowAccurateMarker.Text = "DisplayLowAccurateMarker";
            this.m_checkBoxDisplayLowAccurateMarker.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxLocalizationDisplayText
            // 
            this.m_checkBoxLocalizationDisplayText.AutoSize = true;
            this.m_checkBoxLocalizationDisplayText.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxLocalizationDisplayText.Location = new System.Drawing.Point(8, 117);
            this.m_checkBoxLocalizationDisplayText.Name = "m_checkBoxLocalizationDisplayText";
            this.m_checkBoxLocalizationDisplayText.Size = new System.Drawing.Size(162, 16);
            this.m_checkBoxLocalizationDisplayText.TabIndex = 7;
            this.m_checkBoxLocalizationDisplayText.Text = "LocalizationDisplayText";
            this.m_checkBoxLocalizationDisplayText.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxDisplayTextMessage
            // 
            this.m_checkBoxDisplayTextMessage.AutoSize = true;
            this.m_checkBoxDisplayTextMessage.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDisplayTextMessage.Location = new System.Drawing.Point(153, 95);
            this.m_checkBoxDisplayTextMessage.Name = "m_checkBoxDisplayTextMessage";
            this.m_checkBoxDisplayTextMessage.Size = new System.Drawing.Size(132, 16);
            this.m_checkBoxDisplayTextMessage.TabIndex = 6;
            this.m_checkBoxDisplayTextMessage.Text = "DisplayTextMessage";
            this.m_checkBoxDisplayTextMessage.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxDisplayCellName
            // 
            this.m_checkBoxDisplayCellName.AutoSize = true;
            this.m_checkBoxDisplayCellName.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDisplayCellName.Location = new System.Drawing.Point(8, 95);
            this.m_checkBoxDisplayCellName.Name = "m_checkBoxDisplayCellName";
            this.m_checkBoxDisplayCellName.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxDisplayCellName.TabIndex = 5;
            this.m_checkBoxDisplayCellName.Text = "DisplayCellName";
            this.m_checkBoxDisplayCellName.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxDisplaySounding
            // 
            this.m_checkBoxDisplaySounding.AutoSize = true;
            this.m_checkBoxDisplaySounding.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDisplaySounding.Location = new System.Drawing.Point(153, 73);
            this.m_checkBoxDisplaySounding.Name = "m_checkBoxDisplaySounding";
            this.m_checkBoxDisplaySounding.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxDisplaySounding.TabIndex = 4;
            this.m_checkBoxDisplaySounding.Text = "DisplaySounding";
            this.m_checkBoxDisplaySounding.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsShowMetaObject
            // 
            this.m_checkBoxIsShowMetaObject.AutoSize = true;
            this.m_checkBoxIsShowMetaObject.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsShowMetaObject.Location = new System.Drawing.Point(8, 73);
            this.m_checkBoxIsShowMetaObject.Name = "m_checkBoxIsShowMetaObject";
            this.m_checkBoxIsShowMetaObject.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxIsShowMetaObject.TabIndex = 3;
            this.m_checkBoxIsShowMetaObject.Text = "ShowMetaObject";
            this.m_checkBoxIsShowMetaObject.UseVisualStyleBackColor = false;
            // 
            // m_panelContainer
            // 
            this.m_panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelContainer.AutoScroll = true;
            this.m_panelContainer.BackColor = System.Drawing.Color.Transparent;
            this.m_panelContainer.Controls.Add(this.m_groupBoxDisplaySetting);
            this.m_panelContainer.Controls.Add(this.m_groupBoxDisplayFilter);
            this.m_panelContainer.Controls.Add(this.m_groupBoxDepth);
            this.m_panelContainer.Location = new System.Drawing.Point(3, 3);
            this.m_panelContainer.Name = "m_panelContainer";
            this.m_panelContainer.Size = new System.Drawing.Size(300, 613);
            this.m_panelContainer.TabIndex = 1;
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Enabled = false;
            this.m_buttonApply.Location = new System.Drawing.Point(228, 622);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 3;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxIsAutoRefresh
            // 
            this.m_checkBoxIsAutoRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxIsAutoRefresh.AutoSize = true;
            this.m_checkBoxIsAutoRefresh.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsAutoRefresh.Checked = true;
            this.m_checkBoxIsAutoRefresh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxIsAutoRefresh.Location = new System.Drawing.Point(3, 626);
            this.m_checkBoxIsAutoRefresh.Name = "m_checkBoxIsAutoRefresh";
            this.m_checkBoxIsAutoRefresh.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxIsAutoRefresh.TabIndex = 2;
            this.m_checkBoxIsAutoRefresh.Text = "IsAutoRefresh";
            this.m_checkBoxIsAutoRefresh.UseVisualStyleBackColor = false;
            this.m_checkBoxIsAutoRefresh.CheckedChanged += new System.EventHandler(this.m_checkBoxIsAutoRefresh_CheckedChanged);
            // 
            // _ControlChartProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_checkBoxIsAutoRefresh);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_panelContainer);
            this.Name = "_ControlChartProperties";
            this.Size = new System.Drawing.Size(306, 651);
            this.m_groupBoxDisplaySetting.ResumeLayout(false);
            this.m_groupBoxDisplaySetting.PerformLayout();
            this.m_groupBoxDepth.ResumeLayout(false);
            this.m_groupBoxDepth.PerformLayout();
            this.m_groupBoxDisplayFilter.ResumeLayout(false);
            this.m_groupBoxDisplayFilter.PerformLayout();
            this.m_panelContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelDisplayType;
        private SuperMap.Desktop.UI.UILabel m_labelFont;
        private SuperMap.Desktop.UI.ComboBoxFont m_comboBoxFont;
        private SuperMap.Desktop.UI.UILabel m_labelFontSize;
        private SuperMap.Desktop.UI.UILabel m_labelColourMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxColourMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDisplayMarkerType;
        private SuperMap.Desktop.UI.UILabel m_labelDisplayMarkerType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxAreaBoundaryType;
        private SuperMap.Desktop.UI.UILabel m_labelAreaBoundaryType;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxDisplaySetting;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxDepth;
        private SuperMap.Desktop.UI.UILabel m_labelDepthColorMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDepthColorMode;
        private SuperMap.Desktop.UI.UILabel m_labelSafetyDepth;
        private SuperMap.Desktop.UI.UILabel m_labelDepthUnit;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDepthUnit;
        private SuperMap.Desktop.UI.UILabel m_labelSafetyContour;
        private SuperMap.Desktop.UI.UILabel m_labelShallowContour;
        private SuperMap.Desktop.UI.UILabel m_labelDeepContour;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxDisplayFilter;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsShowMetaObject;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDisplaySounding;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDisplayCellName;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDisplayTextMessage;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDisplayLowAccurateMarker;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxLocalizationDisplayText;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMinVisibleScaleEnabled;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDisplaySafetyContourLabel;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDisplayOtherContourLabel;
        private SuperMap.Desktop.UI.UILabel m_labelDisplayMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDisplayMode;
        private SuperMap.Desktop.UI.UIButton m_buttonElementsSetting;
        private SuperMap.Desktop.UI.UIPanel m_panelContainer;
        private SuperMap.Desktop.UI.UIButton m_buttonApply;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsAutoRefresh;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDisplayType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFontSize;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxShallowContour;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxSafetyContour;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxSafetyDepth;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDeepContour;
        private IFormMap m_form;
        private bool m_isInitial;
        private bool m_isModified;
    }
}
