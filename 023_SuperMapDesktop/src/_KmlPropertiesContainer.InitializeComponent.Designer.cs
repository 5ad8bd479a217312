namespace SuperMap.Desktop
{
    partial class _KmlPropertiesContainer
    {
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_KmlPropertiesContainer));
            this.m_TabControlKml = new SuperMap.Desktop.UI.UITabControl();
            this.m_tabPageFeature3D = new System.Windows.Forms.TabPage();
            this.m_LabelFeature3DName = new SuperMap.Desktop.UI.UILabel();
            this.m_TextBoxFeature3DName = new SuperMap.Desktop.UI.UITextBox();
            this.m_GroupBoxDesciption = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_TextBoxDescription = new SuperMap.Desktop.UI.UITextBox();
            this.m_groupBoxCamera = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonClearSceneCamera = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxAltitude = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxTilt = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxHeading = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxLatitude = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxLongitude = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_buttonSceneCamera = new SuperMap.Desktop.UI.UIButton();
            this.m_labelTilt = new SuperMap.Desktop.UI.UILabel();
            this.m_labelHeading = new SuperMap.Desktop.UI.UILabel();
            this.m_labelAltitude = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLatitude = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLongitude = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxPosition = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxNumericBottomAltitude = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_LabelBottomAltitude = new SuperMap.Desktop.UI.UILabel();
            this.m_labelStyleAltitudeMode = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxStyleAltitudeMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_uiLabelRotation = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPostionZ = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelScale = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPostionY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPostionX = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxNumericWithHeaderArrayRotation = new SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray();
            this.m_textBoxPositionZ = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxNumericWithHeaderArrayScale = new SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray();
            this.m_textBoxPositionY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxPositionX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_tabPageStyle3D = new System.Windows.Forms.TabPage();
            this.m_groupBoxMarker = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_TrackBarTextBoxTextStyleOpaqueRate = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_TrackBarTextBoxMarkerColorOpacity = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_buttonClearMarkerIconFile = new SuperMap.Desktop.UI.UIButton();
            this.m_labelMarkerIconFile = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonMarkerIconFile = new SuperMap.Desktop.UI.UIButton();
            this.m_colorButtonTextStyleForeColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_labelMarkerColor = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTextStyleFontScale = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMarkerIconScale = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTextStyleOpaqueRate = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMarkerColorOpacity = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTextStyleFontScale = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTextStyleForeColor = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMarkerIconScale = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_colorButtonMarkerColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_groupBoxPicture3D = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxImageFilePath = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_numericTextBoxHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_numericTextBoxWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_uiLabelImagePath = new SuperMap.Desktop.UI.UILabel();
            this.m_labelWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxLine = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_TrackBarTextBoxLineColorOpacity = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_textBoxLineWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelLineColor = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLineColorOpacity = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLineWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonLineColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_groupBoxFill = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_TrackBarTextBoxFillColorOpacity = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_labelFillColor = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFillColorOpacity = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonFillColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_tabPageNodeAnimation = new System.Windows.Forms.TabPage();
            this.m_groupBoxPlaying = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelPlayInfo = new SuperMap.Desktop.UI.UILabel();
            this.m_toolStripPlay = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonPlay = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonStop = new System.Windows.Forms.ToolStripButton();
            this.m_trackBarPlay = new SuperMap.Desktop.UI.TrackBarSliderBase();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonDrawLine = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonVisible = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.m_groupBoxPlaySetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxPlayCycle = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxSpeed = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelSpeed = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTotalTime = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelTotalTime = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxModel = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxWithButtomModelPath = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_checkBoxCustom = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxModel = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelModel = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTrackInfo = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxHasTrack = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelHasTrack = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTotalDistance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelTotalDistance = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxRefresh = new SuperMap.Desktop.UI.UICheckBox();
            this.m_TabControlKml.SuspendLayout();
            this.m_tabPageFeature3D.SuspendLayout();
            this.m_GroupBoxDesciption.SuspendLayout();
            this.m_groupBoxCamera.SuspendLayout();
            this.m_groupBoxPosition.SuspendLayout();
            this.m_tabPageStyle3D.SuspendLayout();
            this.m_groupBoxMarker.SuspendLayout();
            this.m_groupBoxPicture3D.SuspendLayout();
            this.m_groupBoxLine.SuspendLayout();
            this.m_groupBoxFill.SuspendLayout();
            this.m_tabPageNodeAnimation.SuspendLayout();
            this.m_groupBoxPlaying.SuspendLayout();
            this.m_toolStripPlay.SuspendLayout();
            this.m_toolStrip.SuspendLayout();
            this.m_groupBoxPlaySetting.SuspendLayout();
            this.m_groupBoxModel.SuspendLayout();
            this.m_groupBoxTrackInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TabControlKml
            // 
            this.m_TabControlKml.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TabControlKml.Controls.Add(this.m_tabPageFeature3D);
            this.m_TabControlKml.Controls.Add(this.m_tabPageStyle3D);
            this.m_TabControlKml.Controls.Add(this.m_tabPageNodeAnimation);
            this.m_TabControlKml.HotTrack = true;
            this.m_TabControlKml.Location = new System.Drawing.Point(3, 3);
            this.m_TabControlKml.Name = "m_TabControlKml";
            this.m_TabControlKml.SelectedIndex = 0;
            this.m_TabControlKml.Size = new System.Drawing.Size(279, 561);
            this.m_TabControlKml.TabIndex = 0;
            this.m_TabControlKml.Visible = false;
            this.m_TabControlKml.SelectedIndexChanged += new System.EventHandler(this.m_TabControlKml_SelectedIndexChanged);
            // 
            // m_tabPageFeature3D
            // 
            this.m_tabPageFeature3D.AutoScroll = true;
            this.m_tabPageFeature3D.BackColor = System.Drawing.SystemColors.Control;
            this.m_tabPageFeature3D.Controls.Add(this.m_LabelFeature3DName);
            this.m_tabPageFeature3D.Controls.Add(this.m_TextBoxFeature3DName);
            this.m_tabPageFeature3D.Controls.Add(this.m_GroupBoxDesciption);
            this.m_tabPageFeature3D.Controls.Add(this.m_groupBoxCamera);
            this.m_tabPageFeature3D.Controls.Add(this.m_groupBoxPosition);
            this.m_tabPageFeature3D.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageFeature3D.Name = "m_tabPageFeature3D";
            this.m_tabPageFeature3D.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageFeature3D.Size = new System.Drawing.Size(271, 530);
            this.m_tabPageFeature3D.TabIndex = 0;
            this.m_tabPageFeature3D.Text = "m_tabPageFeature3D";
            // 
            // m_LabelFeature3DName
            // 
            this.m_LabelFeature3DName.AutoSize = true;
            this.m_LabelFeature3DName.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelFeature3DName.Location = new System.Drawing.Point(9, 12);
            this.m_LabelFeature3DName.Name = "m_LabelFeature3DName";
            this.m_LabelFeature3DName.Size = new System.Drawing.Size(77, 12);
            this.m_LabelFeature3DName.TabIndex = 13;
            this.m_LabelFeature3DName.Text = "FeatureName:";
            // 
            // m_TextBoxFeature3DName
            // 
            this.m_TextBoxFeature3DName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TextBoxFeature3DName.BackColor = System.Drawing.SystemColors.Control;
            this.m_TextBoxFeature3DName.Location = new System.Drawing.Point(102, 9);
            this.m_TextBoxFeature3DName.Name = "m_TextBoxFeature3DName";
            this.m_TextBoxFeature3DName.ReadOnly = true;
            this.m_TextBoxFeature3DName.Size = new System.Drawing.Size(156, 21);
            this.m_TextBoxFeature3DName.TabIndex = 12;
            // 
            // m_GroupBoxDesciption
            // 
            this.m_GroupBoxDesciption.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxDesciption.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxDesciption.Controls.Add(this.m_TextBoxDescription);
            this.m_GroupBoxDesciption.Location = new System.Drawing.Point(6, 444);
            this.m_GroupBoxDesciption.Name = "m_GroupBoxDesciption";
            this.m_GroupBoxDesciption.Size = new System.Drawing.Size(261, 80);
            this.m_GroupBoxDesciption.TabIndex = 2;
            this.m_GroupBoxDesciption.TabStop = false;
            this.m_GroupBoxDesciption.Text = "Description";
            // 
            // m_TextBoxDescription
            // 
            this.m_TextBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TextBoxDescription.Location = new System.Drawing.Point(8, 17);
            this.m_TextBoxDescription.Multiline = true;
            this.m_TextBoxDescription.Name = "m_TextBoxDescription";
            this.m_TextBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_TextBoxDescription.Size = new System.Drawing.Size(244, 57);
            this.m_TextBoxDescription.TabIndex = 0;
            // 
            // m_groupBoxCamera
            // 
            this.m_groupBoxCamera.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxCamera.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxCamera.Controls.Add(this.m_buttonClearSceneCamera);
            this.m_groupBoxCamera.Controls.Add(this.m_textBoxAltitude);
            this.m_groupBoxCamera.Controls.Add(this.m_textBoxTilt);
            this.m_groupBoxCamera.Controls.Add(this.m_textBoxHeading);
            this.m_groupBoxCamera.Controls.Add(this.m_textBoxLatitude);
            this.m_groupBoxCamera.Controls.Add(this.m_textBoxLongitude);
            this.m_groupBoxCamera.Controls.Add(this.m_buttonSceneCamera);
            this.m_groupBoxCamera.Controls.Add(this.m_labelTilt);
            this.m_groupBoxCamera.Controls.Add(this.m_labelHeading);
            this.m_groupBoxCamera.Controls.Add(this.m_labelAltitude);
            this.m_groupBoxCamera.Controls.Add(this.m_labelLatitude);
            this.m_groupBoxCamera.Controls.Add(this.m_labelLongitude);
            this.m_groupBoxCamera.Location = new System.Drawing.Point(6, 252);
            this.m_groupBoxCamera.Name = "m_groupBoxCamera";
            this.m_groupBoxCamera.Size = new System.Drawing.Size(261, 186);
            this.m_groupBoxCamera.TabIndex = 1;
            this.m_groupBoxCamera.TabStop = false;
            this.m_groupBoxCamera.Text = "Camera";
            // 
            // m_buttonClearSceneCamera
            // 
            this.m_buttonClearSceneCamera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClearSceneCamera.Location = new System.Drawing.Point(93, 157);
            this.m_buttonClearSceneCamera.Name = "m_buttonClearSceneCamera";
            this.m_buttonClearSceneCamera.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClearSceneCamera.TabIndex = 10;
            this.m_buttonClearSceneCamera.Text = "ClearCamera";
            this.m_buttonClearSceneCamera.UseVisualStyleBackColor = true;
            // 
            // m_textBoxAltitude
            // 
            this.m_textBoxAltitude.AllowTextEmpty = true;
            this.m_textBoxAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxAltitude.DecimalDigits = 22;
            this.m_textBoxAltitude.Location = new System.Drawing.Point(96, 74);
            this.m_textBoxAltitude.MinValue = 0D;
            this.m_textBoxAltitude.Name = "m_textBoxAltitude";
            this.m_textBoxAltitude.Size = new System.Drawing.Size(153, 21);
            this.m_textBoxAltitude.TabIndex = 5;
            this.m_textBoxAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxAltitude.Value = 0D;
            // 
            // m_textBoxTilt
            // 
            this.m_textBoxTilt.AllowTextEmpty = true;
            this.m_textBoxTilt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTilt.DecimalDigits = 22;
            this.m_textBoxTilt.Location = new System.Drawing.Point(96, 128);
            this.m_textBoxTilt.MaxValue = 90D;
            this.m_textBoxTilt.MinValue = 0D;
            this.m_textBoxTilt.Name = "m_textBoxTilt";
            this.m_textBoxTilt.Size = new System.Drawing.Size(153, 21);
            this.m_textBoxTilt.TabIndex = 9;
            this.m_textBoxTilt.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTilt.Value = 0D;
            // 
            // m_textBoxHeading
            // 
            this.m_textBoxHeading.AllowTextEmpty = true;
            this.m_textBoxHeading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxHeading.DecimalDigits = 22;
            this.m_textBoxHeading.Location = new System.Drawing.Point(96, 101);
            this.m_textBoxHeading.MaxValue = 360D;
            this.m_textBoxHeading.MinValue = 0D;
            this.m_textBoxHeading.Name = "m_textBoxHeading";
            this.m_textBoxHeading.Size = new System.Drawing.Size(153, 21);
            this.m_textBoxHeading.TabIndex = 7;
            this.m_textBoxHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxHeading.Value = 0D;
            // 
            // m_textBoxLatitude
            // 
            this.m_textBoxLatitude.AllowTextEmpty = true;
            this.m_textBoxLatitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLatitude.DecimalDigits = 22;
            this.m_textBoxLatitude.Location = new System.Drawing.Point(96, 47);
            this.m_textBoxLatitude.MaxValue = 90D;
            this.m_textBoxLatitude.MinValue = -90D;
            this.m_textBoxLatitude.Name = "m_textBoxLatitude";
            this.m_textBoxLatitude.Size = new System.Drawing.Size(153, 21);
            this.m_textBoxLatitude.TabIndex = 3;
            this.m_textBoxLatitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLatitude.Value = 0D;
            // 
            // m_textBoxLongitude
            // 
            this.m_textBoxLongitude.AllowTextEmpty = true;
            this.m_textBoxLongitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLongitude.DecimalDigits = 22;
            this.m_textBoxLongitude.Location = new System.Drawing.Point(96, 20);
            this.m_textBoxLongitude.MaxValue = 180D;
            this.m_textBoxLongitude.MinValue = -180D;
            this.m_textBoxLongitude.Name = "m_textBoxLongitude";
            this.m_textBoxLongitude.Size = new System.Drawing.Size(153, 21);
            this.m_textBoxLongitude.TabIndex = 1;
            this.m_textBoxLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLongitude.Value = 0D;
            // 
            // m_buttonSceneCamera
            // 
            this.m_buttonSceneCamera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSceneCamera.Location = new System.Drawing.Point(174, 157);
            this.m_buttonSceneCamera.Name = "m_buttonSceneCamera";
            this.m_buttonSceneCamera.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSceneCamera.TabIndex = 11;
            this.m_buttonSceneCamera.Text = "CurrentCamera";
            this.m_buttonSceneCamera.UseVisualStyleBackColor = true;
            // 
            // m_labelTilt
            // 
            this.m_labelTilt.AutoSize = true;
            this.m_labelTilt.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTilt.Location = new System.Drawing.Point(6, 131);
            this.m_labelTilt.Name = "m_labelTilt";
            this.m_labelTilt.Size = new System.Drawing.Size(35, 12);
            this.m_labelTilt.TabIndex = 8;
            this.m_labelTilt.Text = "tilt:";
            // 
            // m_labelHeading
            // 
            this.m_labelHeading.AutoSize = true;
            this.m_labelHeading.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHeading.Location = new System.Drawing.Point(6, 104);
            this.m_labelHeading.Name = "m_labelHeading";
            this.m_labelHeading.Size = new System.Drawing.Size(53, 12);
            this.m_labelHeading.TabIndex = 6;
            this.m_labelHeading.Text = "heading:";
            // 
            // m_labelAltitude
            // 
            this.m_labelAltitude.AutoSize = true;
            this.m_labelAltitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAltitude.Location = new System.Drawing.Point(6, 77);
            this.m_labelAltitude.Name = "m_labelAltitude";
            this.m_labelAltitude.Size = new System.Drawing.Size(59, 12);
            this.m_labelAltitude.TabIndex = 4;
            this.m_labelAltitude.Text = "altitude:";
            // 
            // m_labelLatitude
            // 
            this.m_labelLatitude.AutoSize = true;
            this.m_labelLatitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLatitude.Location = new System.Drawing.Point(6, 50);
            this.m_labelLatitude.Name = "m_labelLatitude";
            this.m_labelLatitude.Size = new System.Drawing.Size(59, 12);
            this.m_labelLatitude.TabIndex = 2;
            this.m_labelLatitude.Text = "latitude:";
            // 
            // m_labelLongitude
            // 
            this.m_labelLongitude.AutoSize = true;
            this.m_labelLongitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLongitude.Location = new System.Drawing.Point(6, 23);
            this.m_labelLongitude.Name = "m_labelLongitude";
            this.m_labelLongitude.Size = new System.Drawing.Size(65, 12);
            this.m_labelLongitude.TabIndex = 0;
            this.m_labelLongitude.Text = "longitude:";
            // 
            // m_groupBoxPosition
            // 
            this.m_groupBoxPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPosition.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxNumericBottomAltitude);
            this.m_groupBoxPosition.Controls.Add(this.m_LabelBottomAltitude);
            this.m_groupBoxPosition.Controls.Add(this.m_labelStyleAltitudeMode);
            this.m_groupBoxPosition.Controls.Add(this.m_comboBoxStyleAltitudeMode);
            this.m_groupBoxPosition.Controls.Add(this.m_uiLabelRotation);
            this.m_groupBoxPosition.Controls.Add(this.m_labelPostionZ);
            this.m_groupBoxPosition.Controls.Add(this.m_uiLabelScale);
            this.m_groupBoxPosition.Controls.Add(this.m_labelPostionY);
            this.m_groupBoxPosition.Controls.Add(this.m_labelPostionX);
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxNumericWithHeaderArrayRotation);
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxPositionZ);
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxNumericWithHeaderArrayScale);
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxPositionY);
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxPositionX);
            this.m_groupBoxPosition.Location = new System.Drawing.Point(3, 36);
            this.m_groupBoxPosition.Name = "m_groupBoxPosition";
            this.m_groupBoxPosition.Size = new System.Drawing.Size(264, 210);
            this.m_groupBoxPosition.TabIndex = 0;
            this.m_groupBoxPosition.TabStop = false;
            this.m_groupBoxPosition.Text = "Position";
            // 
            // m_textBoxNumericBottomAltitude
            // 
            this.m_textBoxNumericBottomAltitude.AllowTextEmpty = true;
            this.m_textBoxNumericBottomAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxNumericBottomAltitude.DecimalDigits = 22;
            this.m_textBoxNumericBottomAltitude.Location = new System.Drawing.Point(99, 46);
            this.m_textBoxNumericBottomAltitude.MinValue = 0D;
            this.m_textBoxNumericBottomAltitude.Name = "m_textBoxNumericBottomAltitude";
            this.m_textBoxNumericBottomAltitude.RangeType = SuperMap.Desktop.RangeType.Discrete;
            this.m_textBoxNumericBottomAltitude.Size = new System.Drawing.Size(156, 21);
            this.m_textBoxNumericBottomAltitude.TabIndex = 13;
            this.m_textBoxNumericBottomAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericBottomAltitude.Value = 0D;
            // 
            // m_LabelBottomAltitude
            // 
            this.m_LabelBottomAltitude.AutoSize = true;
            this.m_LabelBottomAltitude.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelBottomAltitude.Location = new System.Drawing.Point(6, 49);
            this.m_LabelBottomAltitude.Name = "m_LabelBottomAltitude";
            this.m_LabelBottomAltitude.Size = new System.Drawing.Size(95, 12);
            this.m_LabelBottomAltitude.TabIndex = 12;
            this.m_LabelBottomAltitude.Text = "BottomAltitude:";
            // 
            // m_labelStyleAltitudeMode
            // 
            this.m_labelStyleAltitudeMode.AutoSize = true;
            this.m_labelStyleAltitudeMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStyleAltitudeMode.Location = new System.Drawing.Point(6, 23);
            this.m_labelStyleAltitudeMode.Name = "m_labelStyleAltitudeMode";
            this.m_labelStyleAltitudeMode.Size = new System.Drawing.Size(83, 12);
            this.m_labelStyleAltitudeMode.TabIndex = 0;
            this.m_labelStyleAltitudeMode.Text = "AltitudeMode:";
            // 
            // m_comboBoxStyleAltitudeMode
            // 
            this.m_comboBoxStyleAltitudeMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxStyleAltitudeMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxStyleAltitudeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStyleAltitudeMode.FormattingEnabled = true;
            this.m_comboBoxStyleAltitudeMode.Location = new System.Drawing.Point(99, 20);
            this.m_comboBoxStyleAltitudeMode.Name = "m_comboBoxStyleAltitudeMode";
            this.m_comboBoxStyleAltitudeMode.Size = new System.Drawing.Size(156, 20);
            this.m_comboBoxStyleAltitudeMode.TabIndex = 1;
            this.m_comboBoxStyleAltitudeMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxStyleAltitudeMode_SelectedIndexChanged);
            // 
            // m_uiLabelRotation
            // 
            this.m_uiLabelRotation.AutoSize = true;
            this.m_uiLabelRotation.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelRotation.Location = new System.Drawing.Point(9, 185);
            this.m_uiLabelRotation.Name = "m_uiLabelRotation";
            this.m_uiLabelRotation.Size = new System.Drawing.Size(59, 12);
            this.m_uiLabelRotation.TabIndex = 10;
            this.m_uiLabelRotation.Text = "Rotation:";
            // 
            // m_labelPostionZ
            // 
            this.m_labelPostionZ.AutoSize = true;
            this.m_labelPostionZ.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPostionZ.Location = new System.Drawing.Point(9, 130);
            this.m_labelPostionZ.Name = "m_labelPostionZ";
            this.m_labelPostionZ.Size = new System.Drawing.Size(17, 12);
            this.m_labelPostionZ.TabIndex = 6;
            this.m_labelPostionZ.Text = "Z:";
            // 
            // m_uiLabelScale
            // 
            this.m_uiLabelScale.AutoSize = true;
            this.m_uiLabelScale.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelScale.Location = new System.Drawing.Point(9, 158);
            this.m_uiLabelScale.Name = "m_uiLabelScale";
            this.m_uiLabelScale.Size = new System.Drawing.Size(41, 12);
            this.m_uiLabelScale.TabIndex = 8;
            this.m_uiLabelScale.Text = "Scale:";
            // 
            // m_labelPostionY
            // 
            this.m_labelPostionY.AutoSize = true;
            this.m_labelPostionY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPostionY.Location = new System.Drawing.Point(9, 103);
            this.m_labelPostionY.Name = "m_labelPostionY";
            this.m_labelPostionY.Size = new System.Drawing.Size(17, 12);
            this.m_labelPostionY.TabIndex = 4;
            this.m_labelPostionY.Text = "Y:";
            // 
            // m_labelPostionX
            // 
            this.m_labelPostionX.AutoSize = true;
            this.m_labelPostionX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPostionX.Location = new System.Drawing.Point(9, 76);
            this.m_labelPostionX.Name = "m_labelPostionX";
            this.m_labelPostionX.Size = new System.Drawing.Size(17, 12);
            this.m_labelPostionX.TabIndex = 2;
            this.m_labelPostionX.Text = "X:";
            // 
            // m_textBoxNumericWithHeaderArrayRotation
            // 
            this.m_textBoxNumericWithHeaderArrayRotation.AllowTextEmpty = true;
            this.m_textBoxNumericWithHeaderArrayRotation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxNumericWithHeaderArrayRotation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxNumericWithHeaderArrayRotation.Headers = new string[] {
        "1 :",
        "1 :",
        "1 :"};
            this.m_textBoxNumericWithHeaderArrayRotation.ItemCount = 3;
            this.m_textBoxNumericWithHeaderArrayRotation.Location = new System.Drawing.Point(99, 181);
            this.m_textBoxNumericWithHeaderArrayRotation.MaxValue = double.MaxValue;
            this.m_textBoxNumericWithHeaderArrayRotation.MinValue = double.MinValue;
            this.m_textBoxNumericWithHeaderArrayRotation.Name = "m_textBoxNumericWithHeaderArrayRotation";
            this.m_textBoxNumericWithHeaderArrayRotation.RangeType = SuperMap.Desktop.RangeType.AllReal;
            this.m_textBoxNumericWithHeaderArrayRotation.Size = new System.Drawing.Size(156, 21);
            this.m_textBoxNumericWithHeaderArrayRotation.TabIndex = 11;
            this.m_textBoxNumericWithHeaderArrayRotation.Values = new object[] {
        0D,
        0D,
        0D};
            // 
            // m_textBoxPositionZ
            // 
            this.m_textBoxPositionZ.AllowTextEmpty = true;
            this.m_textBoxPositionZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPositionZ.DecimalDigits = 22;
            this.m_textBoxPositionZ.Location = new System.Drawing.Point(99, 127);
            this.m_textBoxPositionZ.Name = "m_textBoxPositionZ";
            this.m_textBoxPositionZ.Size = new System.Drawing.Size(156, 21);
            this.m_textBoxPositionZ.TabIndex = 7;
            this.m_textBoxPositionZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxPositionZ.Value = 0D;
            // 
            // m_textBoxNumericWithHeaderArrayScale
            // 
            this.m_textBoxNumericWithHeaderArrayScale.AllowDrop = true;
            this.m_textBoxNumericWithHeaderArrayScale.AllowTextEmpty = true;
            this.m_textBoxNumericWithHeaderArrayScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxNumericWithHeaderArrayScale.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxNumericWithHeaderArrayScale.Headers = new string[] {
        "1 :",
        "1 :",
        "1 :"};
            this.m_textBoxNumericWithHeaderArrayScale.ItemCount = 3;
            this.m_textBoxNumericWithHeaderArrayScale.Location = new System.Drawing.Point(99, 154);
            this.m_textBoxNumericWithHeaderArrayScale.MaxValue = double.MaxValue;
            this.m_textBoxNumericWithHeaderArrayScale.MinValue = 0D;
            this.m_textBoxNumericWithHeaderArrayScale.Name = "m_textBoxNumericWithHeaderArrayScale";
            this.m_textBoxNumericWithHeaderArrayScale.RangeType = SuperMap.Desktop.RangeType.Positive;
            this.m_textBoxNumericWithHeaderArrayScale.Size = new System.Drawing.Size(156, 21);
            this.m_textBoxNumericWithHeaderArrayScale.TabIndex = 9;
            this.m_textBoxNumericWithHeaderArrayScale.Values = new object[] {
        0D,
        0D,
        0D};
            // 
            // m_textBoxPositionY
            // 
            this.m_textBoxPositionY.AllowTextEmpty = true;
            this.m_textBoxPositionY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPositionY.DecimalDigits = 22;
            this.m_textBoxPositionY.Location = new System.Drawing.Point(99, 100);
            this.m_textBoxPositionY.Name = "m_textBoxPositionY";
            this.m_textBoxPositionY.Size = new System.Drawing.Size(156, 21);
            this.m_textBoxPositionY.TabIndex = 5;
            this.m_textBoxPositionY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxPositionY.Value = 0D;
            // 
            // m_textBoxPositionX
            // 
            this.m_textBoxPositionX.AllowTextEmpty = true;
            this.m_textBoxPositionX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPositionX.DecimalDigits = 22;
            this.m_textBoxPositionX.Location = new System.Drawing.Point(99, 73);
            this.m_textBoxPositionX.Name = "m_textBoxPositionX";
            this.m_textBoxPositionX.Size = new System.Drawing.Size(156, 21);
            this.m_textBoxPositionX.TabIndex = 3;
            this.m_textBoxPositionX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxPositionX.Value = 0D;
            // 
            // m_tabPageStyle3D
            // 
            this.m_tabPageStyle3D.AutoScroll = true;
            this.m_tabPageStyle3D.BackColor = System.Drawing.SystemColors.Control;
            this.m_tabPageStyle3D.Controls.Add(this.m_groupBoxMarker);
            this.m_tabPageStyle3D.Controls.Add(this.m_groupBoxPicture3D);
            this.m_tabPageStyle3D.Controls.Add(this.m_groupBoxLine);
            this.m_tabPageStyle3D.Controls.Add(this.m_groupBoxFill);
            this.m_tabPageStyle3D.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageStyle3D.Name = "m_tabPageStyle3D";
            this.m_tabPageStyle3D.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageStyle3D.Size = new System.Drawing.Size(293, 530);
            this.m_tabPageStyle3D.TabIndex = 1;
            this.m_tabPageStyle3D.Text = "m_tabPageStyle3D";
            // 
            // m_groupBoxMarker
            // 
            this.m_groupBoxMarker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxMarker.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxMarker.Controls.Add(this.m_TrackBarTextBoxTextStyleOpaqueRate);
            this.m_groupBoxMarker.Controls.Add(this.m_TrackBarTextBoxMarkerColorOpacity);
            this.m_groupBoxMarker.Controls.Add(this.m_buttonClearMarkerIconFile);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarkerIconFile);
            this.m_groupBoxMarker.Controls.Add(this.m_buttonMarkerIconFile);
            this.m_groupBoxMarker.Controls.Add(this.m_colorButtonTextStyleForeColor);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarkerColor);
            this.m_groupBoxMarker.Controls.Add(this.m_textBoxTextStyleFontScale);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarkerIconScale);
            this.m_groupBoxMarker.Controls.Add(this.m_labelTextStyleOpaqueRate);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarkerColorOpacity);
            this.m_groupBoxMarker.Controls.Add(this.m_labelTextStyleFontScale);
            this.m_groupBoxMarker.Controls.Add(this.m_labelTextStyleForeColor);
            this.m_groupBoxMarker.Controls.Add(this.m_textBoxMarkerIconScale);
            this.m_groupBoxMarker.Controls.Add(this.m_colorButtonMarkerColor);
            this.m_groupBoxMarker.Location = new System.Drawing.Point(6, 6);
            this.m_groupBoxMarker.Name = "m_groupBoxMarker";
            this.m_groupBoxMarker.Size = new System.Drawing.Size(261, 216);
            this.m_groupBoxMarker.TabIndex = 0;
            this.m_groupBoxMarker.TabStop = false;
            this.m_groupBoxMarker.Text = "Marker";
            // 
            // m_TrackBarTextBoxTextStyleOpaqueRate
            // 
            this.m_TrackBarTextBoxTextStyleOpaqueRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TrackBarTextBoxTextStyleOpaqueRate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_TrackBarTextBoxTextStyleOpaqueRate.Increment = 1;
            this.m_TrackBarTextBoxTextStyleOpaqueRate.Location = new System.Drawing.Point(117, 161);
            this.m_TrackBarTextBoxTextStyleOpaqueRate.MaxValue = 100;
            this.m_TrackBarTextBoxTextStyleOpaqueRate.MinValue = 0;
            this.m_TrackBarTextBoxTextStyleOpaqueRate.Name = "m_TrackBarTextBoxTextStyleOpaqueRate";
            this.m_TrackBarTextBoxTextStyleOpaqueRate.ReadOnly = false;
            this.m_TrackBarTextBoxTextStyleOpaqueRate.Size = new System.Drawing.Size(138, 21);
            this.m_TrackBarTextBoxTextStyleOpaqueRate.TabIndex = 12;
            this.m_TrackBarTextBoxTextStyleOpaqueRate.Value = 0;
            // 
            // m_TrackBarTextBoxMarkerColorOpacity
            // 
            this.m_TrackBarTextBoxMarkerColorOpacity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TrackBarTextBoxMarkerColorOpacity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_TrackBarTextBoxMarkerColorOpacity.Increment = 1;
            this.m_TrackBarTextBoxMarkerColorOpacity.Location = new System.Drawing.Point(118, 78);
            this.m_TrackBarTextBoxMarkerColorOpacity.MaxValue = 100;
            this.m_TrackBarTextBoxMarkerColorOpacity.MinValue = 0;
            this.m_TrackBarTextBoxMarkerColorOpacity.Name = "m_TrackBarTextBoxMarkerColorOpacity";
            this.m_TrackBarTextBoxMarkerColorOpacity.ReadOnly = false;
            this.m_TrackBarTextBoxMarkerColorOpacity.Size = new System.Drawing.Size(138, 21);
            this.m_TrackBarTextBoxMarkerColorOpacity.TabIndex = 6;
            this.m_TrackBarTextBoxMarkerColorOpacity.Value = 0;
            // 
            // m_buttonClearMarkerIconFile
            // 
            this.m_buttonClearMarkerIconFile.Location = new System.Drawing.Point(180, 20);
            this.m_buttonClearMarkerIconFile.Name = "m_buttonClearMarkerIconFile";
            this.m_buttonClearMarkerIconFile.Size = new System.Drawing.Size(55, 23);
            this.m_buttonClearMarkerIconFile.TabIndex = 2;
            this.m_buttonClearMarkerIconFile.Text = "Clear";
            this.m_buttonClearMarkerIconFile.UseVisualStyleBackColor = true;
            // 
            // m_labelMarkerIconFile
            // 
            this.m_labelMarkerIconFile.AutoSize = true;
            this.m_labelMarkerIconFile.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerIconFile.Location = new System.Drawing.Point(6, 25);
            this.m_labelMarkerIconFile.Name = "m_labelMarkerIconFile";
            this.m_labelMarkerIconFile.Size = new System.Drawing.Size(71, 12);
            this.m_labelMarkerIconFile.TabIndex = 0;
            this.m_labelMarkerIconFile.Text = "MarkerFile:";
            // 
            // m_buttonMarkerIconFile
            // 
            this.m_buttonMarkerIconFile.Location = new System.Drawing.Point(118, 20);
            this.m_buttonMarkerIconFile.Name = "m_buttonMarkerIconFile";
            this.m_buttonMarkerIconFile.Size = new System.Drawing.Size(56, 23);
            this.m_buttonMarkerIconFile.TabIndex = 1;
            this.m_buttonMarkerIconFile.Text = "Set...";
            this.m_buttonMarkerIconFile.UseVisualStyleBackColor = true;
            // 
            // m_colorButtonTextStyleForeColor
            // 
            this.m_colorButtonTextStyleForeColor.AlphaEnabled = false;
            this.m_colorButtonTextStyleForeColor.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_colorButtonTextStyleForeColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonTextStyleForeColor.Location = new System.Drawing.Point(117, 132);
            this.m_colorButtonTextStyleForeColor.Name = "m_colorButtonTextStyleForeColor";
            this.m_colorButtonTextStyleForeColor.ShowOtherColor = false;
            this.m_colorButtonTextStyleForeColor.Size = new System.Drawing.Size(138, 23);
            this.m_colorButtonTextStyleForeColor.TabIndex = 10;
            this.m_colorButtonTextStyleForeColor.UseVisualStyleBackColor = true;
            // 
            // m_labelMarkerColor
            // 
            this.m_labelMarkerColor.AutoSize = true;
            this.m_labelMarkerColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerColor.Location = new System.Drawing.Point(6, 54);
            this.m_labelMarkerColor.Name = "m_labelMarkerColor";
            this.m_labelMarkerColor.Size = new System.Drawing.Size(77, 12);
            this.m_labelMarkerColor.TabIndex = 3;
            this.m_labelMarkerColor.Text = "MarkerColor:";
            // 
            // m_textBoxTextStyleFontScale
            // 
            this.m_textBoxTextStyleFontScale.AllowTextEmpty = true;
            this.m_textBoxTextStyleFontScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTextStyleFontScale.DecimalDigits = 22;
            this.m_textBoxTextStyleFontScale.Location = new System.Drawing.Point(117, 188);
            this.m_textBoxTextStyleFontScale.MinValue = 0D;
            this.m_textBoxTextStyleFontScale.Name = "m_textBoxTextStyleFontScale";
            this.m_textBoxTextStyleFontScale.RangeType = SuperMap.Desktop.RangeType.Continuous;
            this.m_textBoxTextStyleFontScale.Size = new System.Drawing.Size(138, 21);
            this.m_textBoxTextStyleFontScale.TabIndex = 14;
            this.m_textBoxTextStyleFontScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTextStyleFontScale.Value = 0D;
            // 
            // m_labelMarkerIconScale
            // 
            this.m_labelMarkerIconScale.AutoSize = true;
            this.m_labelMarkerIconScale.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerIconScale.Location = new System.Drawing.Point(6, 108);
            this.m_labelMarkerIconScale.Name = "m_labelMarkerIconScale";
            this.m_labelMarkerIconScale.Size = new System.Drawing.Size(77, 12);
            this.m_labelMarkerIconScale.TabIndex = 7;
            this.m_labelMarkerIconScale.Text = "MarkerScale:";
            // 
            // m_labelTextStyleOpaqueRate
            // 
            this.m_labelTextStyleOpaqueRate.AutoSize = true;
            this.m_labelTextStyleOpaqueRate.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTextStyleOpaqueRate.Location = new System.Drawing.Point(6, 165);
            this.m_labelTextStyleOpaqueRate.Name = "m_labelTextStyleOpaqueRate";
            this.m_labelTextStyleOpaqueRate.Size = new System.Drawing.Size(95, 12);
            this.m_labelTextStyleOpaqueRate.TabIndex = 11;
            this.m_labelTextStyleOpaqueRate.Text = "TextOpaqueRate:";
            // 
            // m_labelMarkerColorOpacity
            // 
            this.m_labelMarkerColorOpacity.AutoSize = true;
            this.m_labelMarkerColorOpacity.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerColorOpacity.Location = new System.Drawing.Point(6, 81);
            this.m_labelMarkerColorOpacity.Name = "m_labelMarkerColorOpacity";
            this.m_labelMarkerColorOpacity.Size = new System.Drawing.Size(89, 12);
            this.m_labelMarkerColorOpacity.TabIndex = 5;
            this.m_labelMarkerColorOpacity.Text = "MarkerOpacity:";
            // 
            // m_labelTextStyleFontScale
            // 
            this.m_labelTextStyleFontScale.AutoSize = true;
            this.m_labelTextStyleFontScale.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTextStyleFontScale.Location = new System.Drawing.Point(6, 191);
            this.m_labelTextStyleFontScale.Name = "m_labelTextStyleFontScale";
            this.m_labelTextStyleFontScale.Size = new System.Drawing.Size(65, 12);
            this.m_labelTextStyleFontScale.TabIndex = 13;
            this.m_labelTextStyleFontScale.Text = "FontScale:";
            // 
            // m_labelTextStyleForeColor
            // 
            this.m_labelTextStyleForeColor.AutoSize = true;
            this.m_labelTextStyleForeColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTextStyleForeColor.Location = new System.Drawing.Point(6, 137);
            this.m_labelTextStyleForeColor.Name = "m_labelTextStyleForeColor";
            this.m_labelTextStyleForeColor.Size = new System.Drawing.Size(89, 12);
            this.m_labelTextStyleForeColor.TabIndex = 9;
            this.m_labelTextStyleForeColor.Text = "TextForeColor:";
            // 
            // m_textBoxMarkerIconScale
            // 
            this.m_textBoxMarkerIconScale.AllowTextEmpty = true;
            this.m_textBoxMarkerIconScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMarkerIconScale.DecimalDigits = 22;
            this.m_textBoxMarkerIconScale.Location = new System.Drawing.Point(117, 105);
            this.m_textBoxMarkerIconScale.MaxValue = 100D;
            this.m_textBoxMarkerIconScale.MinValue = 0D;
            this.m_textBoxMarkerIconScale.Name = "m_textBoxMarkerIconScale";
            this.m_textBoxMarkerIconScale.RangeType = SuperMap.Desktop.RangeType.Positive;
            this.m_textBoxMarkerIconScale.Size = new System.Drawing.Size(138, 21);
            this.m_textBoxMarkerIconScale.TabIndex = 8;
            this.m_textBoxMarkerIconScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMarkerIconScale.Value = 0D;
            // 
            // m_colorButtonMarkerColor
            // 
            this.m_colorButtonMarkerColor.AlphaEnabled = false;
            this.m_colorButtonMarkerColor.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_colorButtonMarkerColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonMarkerColor.Location = new System.Drawing.Point(117, 49);
            this.m_colorButtonMarkerColor.Name = "m_colorButtonMarkerColor";
            this.m_colorButtonMarkerColor.ShowOtherColor = false;
            this.m_colorButtonMarkerColor.Size = new System.Drawing.Size(138, 23);
            this.m_colorButtonMarkerColor.TabIndex = 4;
            this.m_colorButtonMarkerColor.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxPicture3D
            // 
            this.m_groupBoxPicture3D.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPicture3D.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPicture3D.Controls.Add(this.m_textBoxImageFilePath);
            this.m_groupBoxPicture3D.Controls.Add(this.m_numericTextBoxHeight);
            this.m_groupBoxPicture3D.Controls.Add(this.m_labelHeight);
            this.m_groupBoxPicture3D.Controls.Add(this.m_numericTextBoxWidth);
            this.m_groupBoxPicture3D.Controls.Add(this.m_uiLabelImagePath);
            this.m_groupBoxPicture3D.Controls.Add(this.m_labelWidth);
            this.m_groupBoxPicture3D.Location = new System.Drawing.Point(6, 422);
            this.m_groupBoxPicture3D.Name = "m_groupBoxPicture3D";
            this.m_groupBoxPicture3D.Size = new System.Drawing.Size(261, 102);
            this.m_groupBoxPicture3D.TabIndex = 2;
            this.m_groupBoxPicture3D.TabStop = false;
            this.m_groupBoxPicture3D.Text = "Picture3D";
            // 
            // m_textBoxImageFilePath
            // 
            this.m_textBoxImageFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxImageFilePath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxImageFilePath.Description = "";
            this.m_textBoxImageFilePath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.OpenFileDialog;
            this.m_textBoxImageFilePath.Filter = "";
            this.m_textBoxImageFilePath.InitialDirectory = null;
            this.m_textBoxImageFilePath.Location = new System.Drawing.Point(116, 20);
            this.m_textBoxImageFilePath.MultiSelect = false;
            this.m_textBoxImageFilePath.Name = "m_textBoxImageFilePath";
            this.m_textBoxImageFilePath.Size = new System.Drawing.Size(139, 21);
            this.m_textBoxImageFilePath.TabIndex = 1;
            this.m_textBoxImageFilePath.Title = "";
            // 
            // m_numericTextBoxHeight
            // 
            this.m_numericTextBoxHeight.AllowTextEmpty = true;
            this.m_numericTextBoxHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxHeight.DecimalDigits = 22;
            this.m_numericTextBoxHeight.Location = new System.Drawing.Point(116, 74);
            this.m_numericTextBoxHeight.MinValue = 0D;
            this.m_numericTextBoxHeight.Name = "m_numericTextBoxHeight";
            this.m_numericTextBoxHeight.NeedLimitDecimalDigits = false;
            this.m_numericTextBoxHeight.RangeType = SuperMap.Desktop.RangeType.Positive;
            this.m_numericTextBoxHeight.Size = new System.Drawing.Size(139, 21);
            this.m_numericTextBoxHeight.TabIndex = 5;
            this.m_numericTextBoxHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxHeight.Value = 0D;
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHeight.Location = new System.Drawing.Point(6, 77);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(47, 12);
            this.m_labelHeight.TabIndex = 4;
            this.m_labelHeight.Text = "height:";
            // 
            // m_numericTextBoxWidth
            // 
            this.m_numericTextBoxWidth.AllowTextEmpty = true;
            this.m_numericTextBoxWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxWidth.DecimalDigits = 22;
            this.m_numericTextBoxWidth.Location = new System.Drawing.Point(116, 47);
            this.m_numericTextBoxWidth.MinValue = 0D;
            this.m_numericTextBoxWidth.Name = "m_numericTextBoxWidth";
            this.m_numericTextBoxWidth.NeedLimitDecimalDigits = false;
            this.m_numericTextBoxWidth.RangeType = SuperMap.Desktop.RangeType.Positive;
            this.m_numericTextBoxWidth.Size = new System.Drawing.Size(139, 21);
            this.m_numericTextBoxWidth.TabIndex = 3;
            this.m_numericTextBoxWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxWidth.Value = 0D;
            // 
            // m_uiLabelImagePath
            // 
            this.m_uiLabelImagePath.AutoSize = true;
            this.m_uiLabelImagePath.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelImagePath.Location = new System.Drawing.Point(6, 25);
            this.m_uiLabelImagePath.Name = "m_uiLabelImagePath";
            this.m_uiLabelImagePath.Size = new System.Drawing.Size(35, 12);
            this.m_uiLabelImagePath.TabIndex = 0;
            this.m_uiLabelImagePath.Text = "Path:";
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelWidth.Location = new System.Drawing.Point(6, 50);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(41, 12);
            this.m_labelWidth.TabIndex = 2;
            this.m_labelWidth.Text = "width:";
            // 
            // m_groupBoxLine
            // 
            this.m_groupBoxLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLine.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLine.Controls.Add(this.m_TrackBarTextBoxLineColorOpacity);
            this.m_groupBoxLine.Controls.Add(this.m_textBoxLineWidth);
            this.m_groupBoxLine.Controls.Add(this.m_labelLineColor);
            this.m_groupBoxLine.Controls.Add(this.m_labelLineColorOpacity);
            this.m_groupBoxLine.Controls.Add(this.m_labelLineWidth);
            this.m_groupBoxLine.Controls.Add(this.m_colorButtonLineColor);
            this.m_groupBoxLine.Location = new System.Drawing.Point(6, 228);
            this.m_groupBoxLine.Name = "m_groupBoxLine";
            this.m_groupBoxLine.Size = new System.Drawing.Size(261, 105);
            this.m_groupBoxLine.TabIndex = 1;
            this.m_groupBoxLine.TabStop = false;
            this.m_groupBoxLine.Text = "Line";
            // 
            // m_TrackBarTextBoxLineColorOpacity
            // 
            this.m_TrackBarTextBoxLineColorOpacity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TrackBarTextBoxLineColorOpacity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_TrackBarTextBoxLineColorOpacity.Increment = 1;
            this.m_TrackBarTextBoxLineColorOpacity.Location = new System.Drawing.Point(116, 49);
            this.m_TrackBarTextBoxLineColorOpacity.MaxValue = 100;
            this.m_TrackBarTextBoxLineColorOpacity.MinValue = 0;
            this.m_TrackBarTextBoxLineColorOpacity.Name = "m_TrackBarTextBoxLineColorOpacity";
            this.m_TrackBarTextBoxLineColorOpacity.ReadOnly = false;
            this.m_TrackBarTextBoxLineColorOpacity.Size = new System.Drawing.Size(139, 21);
            this.m_TrackBarTextBoxLineColorOpacity.TabIndex = 3;
            this.m_TrackBarTextBoxLineColorOpacity.Value = 0;
            // 
            // m_textBoxLineWidth
            // 
            this.m_textBoxLineWidth.AllowTextEmpty = true;
            this.m_textBoxLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLineWidth.DecimalDigits = 22;
            this.m_textBoxLineWidth.Location = new System.Drawing.Point(116, 76);
            this.m_textBoxLineWidth.MinValue = 0D;
            this.m_textBoxLineWidth.Name = "m_textBoxLineWidth";
            this.m_textBoxLineWidth.RangeType = SuperMap.Desktop.RangeType.Positive;
            this.m_textBoxLineWidth.Size = new System.Drawing.Size(139, 21);
            this.m_textBoxLineWidth.TabIndex = 5;
            this.m_textBoxLineWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLineWidth.Value = 0D;
            // 
            // m_labelLineColor
            // 
            this.m_labelLineColor.AutoSize = true;
            this.m_labelLineColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineColor.Location = new System.Drawing.Point(6, 25);
            this.m_labelLineColor.Name = "m_labelLineColor";
            this.m_labelLineColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelLineColor.TabIndex = 0;
            this.m_labelLineColor.Text = "LineColor:";
            // 
            // m_labelLineColorOpacity
            // 
            this.m_labelLineColorOpacity.AutoSize = true;
            this.m_labelLineColorOpacity.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineColorOpacity.Location = new System.Drawing.Point(6, 54);
            this.m_labelLineColorOpacity.Name = "m_labelLineColorOpacity";
            this.m_labelLineColorOpacity.Size = new System.Drawing.Size(107, 12);
            this.m_labelLineColorOpacity.TabIndex = 2;
            this.m_labelLineColorOpacity.Text = "LineColorOpacity:";
            // 
            // m_labelLineWidth
            // 
            this.m_labelLineWidth.AutoSize = true;
            this.m_labelLineWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineWidth.Location = new System.Drawing.Point(6, 80);
            this.m_labelLineWidth.Name = "m_labelLineWidth";
            this.m_labelLineWidth.Size = new System.Drawing.Size(65, 12);
            this.m_labelLineWidth.TabIndex = 4;
            this.m_labelLineWidth.Text = "LineWidth:";
            // 
            // m_colorButtonLineColor
            // 
            this.m_colorButtonLineColor.AlphaEnabled = false;
            this.m_colorButtonLineColor.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_colorButtonLineColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonLineColor.Location = new System.Drawing.Point(116, 20);
            this.m_colorButtonLineColor.Name = "m_colorButtonLineColor";
            this.m_colorButtonLineColor.ShowOtherColor = false;
            this.m_colorButtonLineColor.Size = new System.Drawing.Size(139, 23);
            this.m_colorButtonLineColor.TabIndex = 1;
            this.m_colorButtonLineColor.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxFill
            // 
            this.m_groupBoxFill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFill.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFill.Controls.Add(this.m_TrackBarTextBoxFillColorOpacity);
            this.m_groupBoxFill.Controls.Add(this.m_labelFillColor);
            this.m_groupBoxFill.Controls.Add(this.m_labelFillColorOpacity);
            this.m_groupBoxFill.Controls.Add(this.m_colorButtonFillColor);
            this.m_groupBoxFill.Location = new System.Drawing.Point(6, 339);
            this.m_groupBoxFill.Name = "m_groupBoxFill";
            this.m_groupBoxFill.Size = new System.Drawing.Size(261, 77);
            this.m_groupBoxFill.TabIndex = 8;
            this.m_groupBoxFill.TabStop = false;
            this.m_groupBoxFill.Text = "Fill";
            // 
            // m_TrackBarTextBoxFillColorOpacity
            // 
            this.m_TrackBarTextBoxFillColorOpacity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TrackBarTextBoxFillColorOpacity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_TrackBarTextBoxFillColorOpacity.Increment = 1;
            this.m_TrackBarTextBoxFillColorOpacity.Location = new System.Drawing.Point(116, 49);
            this.m_TrackBarTextBoxFillColorOpacity.MaxValue = 100;
            this.m_TrackBarTextBoxFillColorOpacity.MinValue = 0;
            this.m_TrackBarTextBoxFillColorOpacity.Name = "m_TrackBarTextBoxFillColorOpacity";
            this.m_TrackBarTextBoxFillColorOpacity.ReadOnly = false;
            this.m_TrackBarTextBoxFillColorOpacity.Size = new System.Drawing.Size(139, 21);
            this.m_TrackBarTextBoxFillColorOpacity.TabIndex = 17;
            this.m_TrackBarTextBoxFillColorOpacity.Value = 0;
            // 
            // m_labelFillColor
            // 
            this.m_labelFillColor.AutoSize = true;
            this.m_labelFillColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillColor.Location = new System.Drawing.Point(6, 25);
            this.m_labelFillColor.Name = "m_labelFillColor";
            this.m_labelFillColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelFillColor.TabIndex = 0;
            this.m_labelFillColor.Text = "FillColor:";
            // 
            // m_labelFillColorOpacity
            // 
            this.m_labelFillColorOpacity.AutoSize = true;
            this.m_labelFillColorOpacity.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillColorOpacity.Location = new System.Drawing.Point(6, 51);
            this.m_labelFillColorOpacity.Name = "m_labelFillColorOpacity";
            this.m_labelFillColorOpacity.Size = new System.Drawing.Size(107, 12);
            this.m_labelFillColorOpacity.TabIndex = 2;
            this.m_labelFillColorOpacity.Text = "FillColorOpacity:";
            // 
            // m_colorButtonFillColor
            // 
            this.m_colorButtonFillColor.AlphaEnabled = false;
            this.m_colorButtonFillColor.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_colorButtonFillColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonFillColor.Location = new System.Drawing.Point(116, 20);
            this.m_colorButtonFillColor.Name = "m_colorButtonFillColor";
            this.m_colorButtonFillColor.ShowOtherColor = false;
            this.m_colorButtonFillColor.Size = new System.Drawing.Size(139, 23);
            this.m_colorButtonFillColor.TabIndex = 1;
            this.m_colorButtonFillColor.UseVisualStyleBackColor = true;
            // 
            // m_tabPageNodeAnimation
            // 
            this.m_tabPageNodeAnimation.AutoScroll = true;
            this.m_tabPageNodeAnimation.BackColor = System.Drawing.SystemColors.Control;
            this.m_tabPageNodeAnimation.Controls.Add(this.m_groupBoxPlaying);
            this.m_tabPageNodeAnimation.Controls.Add(this.m_toolStrip);
            this.m_tabPageNodeAnimation.Controls.Add(this.m_groupBoxPlaySetting);
            this.m_tabPageNodeAnimation.Controls.Add(this.m_groupBoxModel);
            this.m_tabPageNodeAnimation.Controls.Add(this.m_groupBoxTrackInfo);
            this.m_tabPageNodeAnimation.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageNodeAnimation.Name = "m_tabPageNodeAnimation";
            this.m_tabPageNodeAnimation.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageNodeAnimation.Size = new System.Drawing.Size(293, 530);
            this.m_tabPageNodeAnimation.TabIndex = 2;
            this.m_tabPageNodeAnimation.Text = "NodeAnimation";
            // 
            // m_groupBoxPlaying
            // 
            this.m_groupBoxPlaying.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPlaying.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPlaying.Controls.Add(this.m_labelPlayInfo);
            this.m_groupBoxPlaying.Controls.Add(this.m_toolStripPlay);
            this.m_groupBoxPlaying.Controls.Add(this.m_trackBarPlay);
            this.m_groupBoxPlaying.Location = new System.Drawing.Point(2, 299);
            this.m_groupBoxPlaying.Name = "m_groupBoxPlaying";
            this.m_groupBoxPlaying.Size = new System.Drawing.Size(266, 72);
            this.m_groupBoxPlaying.TabIndex = 4;
            this.m_groupBoxPlaying.TabStop = false;
            // 
            // m_labelPlayInfo
            // 
            this.m_labelPlayInfo.AutoSize = true;
            this.m_labelPlayInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPlayInfo.Location = new System.Drawing.Point(6, 46);
            this.m_labelPlayInfo.Name = "m_labelPlayInfo";
            this.m_labelPlayInfo.Size = new System.Drawing.Size(71, 12);
            this.m_labelPlayInfo.TabIndex = 1;
            this.m_labelPlayInfo.Text = "00:00/00:00";
            // 
            // m_toolStripPlay
            // 
            this.m_toolStripPlay.AutoSize = false;
            this.m_toolStripPlay.BackColor = System.Drawing.SystemColors.Control;
            this.m_toolStripPlay.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStripPlay.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripPlay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonPlay,
            this.m_toolStripButtonStop});
            this.m_toolStripPlay.Location = new System.Drawing.Point(92, 37);
            this.m_toolStripPlay.Name = "m_toolStripPlay";
            this.m_toolStripPlay.Size = new System.Drawing.Size(49, 23);
            this.m_toolStripPlay.TabIndex = 2;
            this.m_toolStripPlay.Text = "toolStrip1";
            // 
            // m_toolStripButtonPlay
            // 
            this.m_toolStripButtonPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonPlay.Name = "m_toolStripButtonPlay";
            this.m_toolStripButtonPlay.Size = new System.Drawing.Size(23, 20);
            this.m_toolStripButtonPlay.Text = "toolStripButton2";
            this.m_toolStripButtonPlay.Click += new System.EventHandler(this.m_toolStripButtonPlay_Click);
            // 
            // m_toolStripButtonStop
            // 
            this.m_toolStripButtonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonStop.Name = "m_toolStripButtonStop";
            this.m_toolStripButtonStop.Size = new System.Drawing.Size(23, 20);
            this.m_toolStripButtonStop.Text = "toolStripButton3";
            this.m_toolStripButtonStop.Click += new System.EventHandler(this.m_toolStripButtonStop_Click);
            // 
            // m_trackBarPlay
            // 
            this.m_trackBarPlay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_trackBarPlay.Location = new System.Drawing.Point(8, 17);
            this.m_trackBarPlay.Margin = new System.Windows.Forms.Padding(0);
            this.m_trackBarPlay.MaxValue = 100D;
            this.m_trackBarPlay.MinValue = 0D;
            this.m_trackBarPlay.Name = "m_trackBarPlay";
            this.m_trackBarPlay.Size = new System.Drawing.Size(252, 20);
            this.m_trackBarPlay.TabIndex = 0;
            this.m_trackBarPlay.Value = 0D;
            this.m_trackBarPlay.ValueChanged += new System.EventHandler(this.m_trackBarPlay_ValueChanged);
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.BackColor = System.Drawing.Color.Transparent;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonDrawLine,
            this.m_toolStripButtonSelectLine,
            this.toolStripSeparator1,
            this.m_toolStripButtonVisible,
            this.toolStripSeparator2,
            this.m_toolStripButtonDelete});
            this.m_toolStrip.Location = new System.Drawing.Point(3, 3);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(287, 31);
            this.m_toolStrip.TabIndex = 0;
            this.m_toolStrip.Text = "toolStrip1";
            // 
            // m_toolStripButtonDrawLine
            // 
            this.m_toolStripButtonDrawLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDrawLine.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDrawLine.Image")));
            this.m_toolStripButtonDrawLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDrawLine.Name = "m_toolStripButtonDrawLine";
            this.m_toolStripButtonDrawLine.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDrawLine.Text = "toolStripButton1";
            this.m_toolStripButtonDrawLine.Click += new System.EventHandler(this.m_toolStripButtonDrawLine_Click);
            // 
            // m_toolStripButtonSelectLine
            // 
            this.m_toolStripButtonSelectLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectLine.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectLine.Image")));
            this.m_toolStripButtonSelectLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectLine.Name = "m_toolStripButtonSelectLine";
            this.m_toolStripButtonSelectLine.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectLine.Text = "toolStripButton2";
            this.m_toolStripButtonSelectLine.Click += new System.EventHandler(this.m_toolStripButtonSelectLine_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonVisible
            // 
            this.m_toolStripButtonVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonVisible.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonVisible.Image")));
            this.m_toolStripButtonVisible.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonVisible.Name = "m_toolStripButtonVisible";
            this.m_toolStripButtonVisible.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonVisible.Text = "toolStripButton1";
            this.m_toolStripButtonVisible.Click += new System.EventHandler(this.m_toolStripButtonVisible_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDelete.Image")));
            this.m_toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDelete.Text = "toolStripButton3";
            this.m_toolStripButtonDelete.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // m_groupBoxPlaySetting
            // 
            this.m_groupBoxPlaySetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPlaySetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPlaySetting.Controls.Add(this.m_checkBoxPlayCycle);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_textBoxSpeed);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_labelSpeed);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_textBoxTotalTime);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_labelTotalTime);
            this.m_groupBoxPlaySetting.Location = new System.Drawing.Point(1, 195);
            this.m_groupBoxPlaySetting.Name = "m_groupBoxPlaySetting";
            this.m_groupBoxPlaySetting.Size = new System.Drawing.Size(266, 98);
            this.m_groupBoxPlaySetting.TabIndex = 3;
            this.m_groupBoxPlaySetting.TabStop = false;
            this.m_groupBoxPlaySetting.Text = "PlaySetting";
            // 
            // m_checkBoxPlayCycle
            // 
            this.m_checkBoxPlayCycle.AutoSize = true;
            this.m_checkBoxPlayCycle.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxPlayCycle.Location = new System.Drawing.Point(10, 75);
            this.m_checkBoxPlayCycle.Name = "m_checkBoxPlayCycle";
            this.m_checkBoxPlayCycle.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxPlayCycle.TabIndex = 4;
            this.m_checkBoxPlayCycle.Text = "PlayCycle";
            this.m_checkBoxPlayCycle.UseVisualStyleBackColor = true;
            this.m_checkBoxPlayCycle.CheckedChanged += new System.EventHandler(this.m_checkBoxPlayCycle_CheckedChanged);
            this.m_checkBoxPlayCycle.CheckStateChanged += new System.EventHandler(this.m_checkBoxPlayCycle_CheckStateChanged);
            // 
            // m_textBoxSpeed
            // 
            this.m_textBoxSpeed.AllowTextEmpty = true;
            this.m_textBoxSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSpeed.DecimalDigits = 22;
            this.m_textBoxSpeed.Location = new System.Drawing.Point(103, 48);
            this.m_textBoxSpeed.Name = "m_textBoxSpeed";
            this.m_textBoxSpeed.Size = new System.Drawing.Size(159, 21);
            this.m_textBoxSpeed.TabIndex = 3;
            this.m_textBoxSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSpeed.Value = 0D;
            this.m_textBoxSpeed.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxSpeed_ValueChanged);
            // 
            // m_labelSpeed
            // 
            this.m_labelSpeed.AutoSize = true;
            this.m_labelSpeed.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSpeed.Location = new System.Drawing.Point(8, 51);
            this.m_labelSpeed.Name = "m_labelSpeed";
            this.m_labelSpeed.Size = new System.Drawing.Size(71, 12);
            this.m_labelSpeed.TabIndex = 2;
            this.m_labelSpeed.Text = "Speed(m/s):";
            // 
            // m_textBoxTotalTime
            // 
            this.m_textBoxTotalTime.AllowTextEmpty = true;
            this.m_textBoxTotalTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTotalTime.DecimalDigits = 22;
            this.m_textBoxTotalTime.Location = new System.Drawing.Point(103, 21);
            this.m_textBoxTotalTime.Name = "m_textBoxTotalTime";
            this.m_textBoxTotalTime.Size = new System.Drawing.Size(159, 21);
            this.m_textBoxTotalTime.TabIndex = 1;
            this.m_textBoxTotalTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTotalTime.Value = 0D;
            this.m_textBoxTotalTime.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxTotalTime_ValueChanged);
            // 
            // m_labelTotalTime
            // 
            this.m_labelTotalTime.AutoSize = true;
            this.m_labelTotalTime.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTotalTime.Location = new System.Drawing.Point(8, 24);
            this.m_labelTotalTime.Name = "m_labelTotalTime";
            this.m_labelTotalTime.Size = new System.Drawing.Size(65, 12);
            this.m_labelTotalTime.TabIndex = 0;
            this.m_labelTotalTime.Text = "TotalTime:";
            // 
            // m_groupBoxModel
            // 
            this.m_groupBoxModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxModel.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxModel.Controls.Add(this.m_textBoxWithButtomModelPath);
            this.m_groupBoxModel.Controls.Add(this.m_checkBoxCustom);
            this.m_groupBoxModel.Controls.Add(this.m_comboBoxModel);
            this.m_groupBoxModel.Controls.Add(this.m_labelModel);
            this.m_groupBoxModel.Location = new System.Drawing.Point(3, 118);
            this.m_groupBoxModel.Name = "m_groupBoxModel";
            this.m_groupBoxModel.Size = new System.Drawing.Size(264, 71);
            this.m_groupBoxModel.TabIndex = 2;
            this.m_groupBoxModel.TabStop = false;
            this.m_groupBoxModel.Text = "Model";
            // 
            // m_textBoxWithButtomModelPath
            // 
            this.m_textBoxWithButtomModelPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxWithButtomModelPath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtomModelPath.Description = "";
            this.m_textBoxWithButtomModelPath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.OpenFileDialog;
            this.m_textBoxWithButtomModelPath.Filter = "";
            this.m_textBoxWithButtomModelPath.InitialDirectory = null;
            this.m_textBoxWithButtomModelPath.Location = new System.Drawing.Point(101, 44);
            this.m_textBoxWithButtomModelPath.MultiSelect = false;
            this.m_textBoxWithButtomModelPath.Name = "m_textBoxWithButtomModelPath";
            this.m_textBoxWithButtomModelPath.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxWithButtomModelPath.TabIndex = 3;
            this.m_textBoxWithButtomModelPath.Title = "Open";
            this.m_textBoxWithButtomModelPath.TextChanged += new System.EventHandler(this.m_textBoxWithButtomModelPath_TextChanged);
            // 
            // m_checkBoxCustom
            // 
            this.m_checkBoxCustom.AutoSize = true;
            this.m_checkBoxCustom.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCustom.Location = new System.Drawing.Point(6, 46);
            this.m_checkBoxCustom.Name = "m_checkBoxCustom";
            this.m_checkBoxCustom.Size = new System.Drawing.Size(66, 16);
            this.m_checkBoxCustom.TabIndex = 2;
            this.m_checkBoxCustom.Text = "Custom:";
            this.m_checkBoxCustom.UseVisualStyleBackColor = true;
            this.m_checkBoxCustom.CheckedChanged += new System.EventHandler(this.m_checkBoxCustom_CheckedChanged);
            // 
            // m_comboBoxModel
            // 
            this.m_comboBoxModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxModel.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxModel.FormattingEnabled = true;
            this.m_comboBoxModel.Location = new System.Drawing.Point(101, 20);
            this.m_comboBoxModel.Name = "m_comboBoxModel";
            this.m_comboBoxModel.Size = new System.Drawing.Size(157, 20);
            this.m_comboBoxModel.TabIndex = 1;
            this.m_comboBoxModel.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxModel_SelectedIndexChanged);
            // 
            // m_labelModel
            // 
            this.m_labelModel.AutoSize = true;
            this.m_labelModel.BackColor = System.Drawing.Color.Transparent;
            this.m_labelModel.Location = new System.Drawing.Point(6, 23);
            this.m_labelModel.Name = "m_labelModel";
            this.m_labelModel.Size = new System.Drawing.Size(41, 12);
            this.m_labelModel.TabIndex = 0;
            this.m_labelModel.Text = "Model:";
            // 
            // m_groupBoxTrackInfo
            // 
            this.m_groupBoxTrackInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxTrackInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTrackInfo.Controls.Add(this.m_textBoxHasTrack);
            this.m_groupBoxTrackInfo.Controls.Add(this.m_labelHasTrack);
            this.m_groupBoxTrackInfo.Controls.Add(this.m_textBoxTotalDistance);
            this.m_groupBoxTrackInfo.Controls.Add(this.m_labelTotalDistance);
            this.m_groupBoxTrackInfo.Location = new System.Drawing.Point(3, 37);
            this.m_groupBoxTrackInfo.Name = "m_groupBoxTrackInfo";
            this.m_groupBoxTrackInfo.Size = new System.Drawing.Size(264, 75);
            this.m_groupBoxTrackInfo.TabIndex = 1;
            this.m_groupBoxTrackInfo.TabStop = false;
            this.m_groupBoxTrackInfo.Text = "ModelInfo";
            // 
            // m_textBoxHasTrack
            // 
            this.m_textBoxHasTrack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxHasTrack.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxHasTrack.Location = new System.Drawing.Point(101, 20);
            this.m_textBoxHasTrack.Name = "m_textBoxHasTrack";
            this.m_textBoxHasTrack.ReadOnly = true;
            this.m_textBoxHasTrack.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxHasTrack.TabIndex = 1;
            // 
            // m_labelHasTrack
            // 
            this.m_labelHasTrack.AutoSize = true;
            this.m_labelHasTrack.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHasTrack.Location = new System.Drawing.Point(6, 23);
            this.m_labelHasTrack.Name = "m_labelHasTrack";
            this.m_labelHasTrack.Size = new System.Drawing.Size(41, 12);
            this.m_labelHasTrack.TabIndex = 0;
            this.m_labelHasTrack.Text = "label1";
            // 
            // m_textBoxTotalDistance
            // 
            this.m_textBoxTotalDistance.AllowTextEmpty = true;
            this.m_textBoxTotalDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTotalDistance.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxTotalDistance.DecimalDigits = 22;
            this.m_textBoxTotalDistance.Location = new System.Drawing.Point(101, 47);
            this.m_textBoxTotalDistance.Name = "m_textBoxTotalDistance";
            this.m_textBoxTotalDistance.ReadOnly = true;
            this.m_textBoxTotalDistance.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxTotalDistance.TabIndex = 3;
            this.m_textBoxTotalDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTotalDistance.Value = 0D;
            // 
            // m_labelTotalDistance
            // 
            this.m_labelTotalDistance.AutoSize = true;
            this.m_labelTotalDistance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTotalDistance.Location = new System.Drawing.Point(6, 50);
            this.m_labelTotalDistance.Name = "m_labelTotalDistance";
            this.m_labelTotalDistance.Size = new System.Drawing.Size(89, 12);
            this.m_labelTotalDistance.TabIndex = 2;
            this.m_labelTotalDistance.Text = "TotalDistance:";
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(203, 636);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 1;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_checkBoxRefresh
            // 
            this.m_checkBoxRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxRefresh.AutoSize = true;
            this.m_checkBoxRefresh.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRefresh.Checked = true;
            this.m_checkBoxRefresh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxRefresh.Location = new System.Drawing.Point(7, 640);
            this.m_checkBoxRefresh.Name = "m_checkBoxRefresh";
            this.m_checkBoxRefresh.Size = new System.Drawing.Size(66, 16);
            this.m_checkBoxRefresh.TabIndex = 0;
            this.m_checkBoxRefresh.Text = "Refresh";
            this.m_checkBoxRefresh.UseVisualStyleBackColor = true;
            // 
            // _KmlPropertiesContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_TabControlKml);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_checkBoxRefresh);
            this.Name = "_KmlPropertiesContainer";
            this.Size = new System.Drawing.Size(285, 662);
            this.SizeChanged += new System.EventHandler(this._KmlPropertiesContainer_SizeChanged);
            this.m_TabControlKml.ResumeLayout(false);
            this.m_tabPageFeature3D.ResumeLayout(false);
            this.m_tabPageFeature3D.PerformLayout();
            this.m_GroupBoxDesciption.ResumeLayout(false);
            this.m_GroupBoxDesciption.PerformLayout();
            this.m_groupBoxCamera.ResumeLayout(false);
            this.m_groupBoxCamera.PerformLayout();
            this.m_groupBoxPosition.ResumeLayout(false);
            this.m_groupBoxPosition.PerformLayout();
            this.m_tabPageStyle3D.ResumeLayout(false);
            this.m_groupBoxMarker.ResumeLayout(false);
            this.m_groupBoxMarker.PerformLayout();
            this.m_groupBoxPicture3D.ResumeLayout(false);
            this.m_groupBoxPicture3D.PerformLayout();
            this.m_groupBoxLine.ResumeLayout(false);
            this.m_groupBoxLine.PerformLayout();
            this.m_groupBoxFill.ResumeLayout(false);
            this.m_groupBoxFill.PerformLayout();
            this.m_tabPageNodeAnimation.ResumeLayout(false);
            this.m_groupBoxPlaying.ResumeLayout(false);
            this.m_groupBoxPlaying.PerformLayout();
            this.m_toolStripPlay.ResumeLayout(false);
            this.m_toolStripPlay.PerformLayout();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.m_groupBoxPlaySetting.ResumeLayout(false);
            this.m_groupBoxPlaySetting.PerformLayout();
            this.m_groupBoxModel.ResumeLayout(false);
            this.m_groupBoxModel.PerformLayout();
            this.m_groupBoxTrackInfo.ResumeLayout(false);
            this.m_groupBoxTrackInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
