namespace SuperMap.Desktop
{
    partial class _FormSceneOut25DMap
    {
        private System.ComponentModel.IContainer components = null;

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
            this.m_uiButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonCanel = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxWithButton = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_LabelFilePath = new SuperMap.Desktop.UI.UILabel();
            this.m_TextBoxResolution = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_LabelResolution = new SuperMap.Desktop.UI.UILabel();
            this.m_TextBoxRight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_TextBoxBottom = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_TextBoxLeft = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_TextBoxTop = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_LabelTop = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelRight = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelBottom = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelLeft = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelZ = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelY = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelX = new SuperMap.Desktop.UI.UILabel();
            this.m_TextBoxPointZ = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_TextBoxPointY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_TextBoxPointX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_GroupBoxOutputBounds = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_TextBoxTilt = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_LabelTilt = new SuperMap.Desktop.UI.UILabel();
            this.m_TextBoxHeading = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_LabelHeading = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxCameraHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.ｍ_LabelCameraHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSelectBounds = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonMouseSelect = new SuperMap.Desktop.UI.UIButton();
            this.m_radioButtonMouseDraw = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_RadioButtonViewWindow = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonCurrentWindow = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_groupBoxInsertPoint3D = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_GroupBoxOutputBounds.SuspendLayout();
            this.m_GroupBoxResultData.SuspendLayout();
            this.m_groupBoxSelectBounds.SuspendLayout();
            this.m_groupBoxInsertPoint3D.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_uiButtonOK
            // 
            this.m_uiButtonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_uiButtonOK.Location = new System.Drawing.Point(360, 315);
            this.m_uiButtonOK.Name = "m_uiButtonOK";
            this.m_uiButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonOK.TabIndex = 4;
            this.m_uiButtonOK.Text = "OK";
            this.m_uiButtonOK.UseVisualStyleBackColor = true;
            // 
            // m_uiButtonCanel
            // 
            this.m_uiButtonCanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_uiButtonCanel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_uiButtonCanel.Location = new System.Drawing.Point(441, 315);
            this.m_uiButtonCanel.Name = "m_uiButtonCanel";
            this.m_uiButtonCanel.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonCanel.TabIndex = 5;
            this.m_uiButtonCanel.Text = "Canel";
            this.m_uiButtonCanel.UseVisualStyleBackColor = true;
            // 
            // m_textBoxWithButton
            // 
            this.m_textBoxWithButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButton.Description = "";
            this.m_textBoxWithButton.FileDialogType = SuperMap.Desktop.UI.FileDialogType.SaveFileDialog;
            this.m_textBoxWithButton.Filter = "";
            this.m_textBoxWithButton.InitialDirectory = null;
            this.m_textBoxWithButton.Location = new System.Drawing.Point(337, 47);
            this.m_textBoxWithButton.Margin = new System.Windows.Forms.Padding(5);
            this.m_textBoxWithButton.MultiSelect = false;
            this.m_textBoxWithButton.Name = "m_textBoxWithButton";
            this.m_textBoxWithButton.Size = new System.Drawing.Size(159, 21);
            this.m_textBoxWithButton.TabIndex = 9;
            this.m_textBoxWithButton.Title = "Save";
            // 
            // m_LabelFilePath
            // 
            this.m_LabelFilePath.AutoSize = true;
            this.m_LabelFilePath.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelFilePath.Location = new System.Drawing.Point(261, 50);
            this.m_LabelFilePath.Name = "m_LabelFilePath";
            this.m_LabelFilePath.Size = new System.Drawing.Size(59, 12);
            this.m_LabelFilePath.TabIndex = 8;
            this.m_LabelFilePath.Text = "FilePath:";
            // 
            // m_TextBoxResolution
            // 
            this.m_TextBoxResolution.DecimalDigits = 4;
            this.m_TextBoxResolution.Location = new System.Drawing.Point(337, 20);
            this.m_TextBoxResolution.MaxValue = 50;
            this.m_TextBoxResolution.MinValue = 0.001;
            this.m_TextBoxResolution.Name = "m_TextBoxResolution";
            this.m_TextBoxResolution.Size = new System.Drawing.Size(159, 21);
            this.m_TextBoxResolution.TabIndex = 7;
            this.m_TextBoxResolution.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxResolution.Value = 0;
            // 
            // m_LabelResolution
            // 
            this.m_LabelResolution.AutoSize = true;
            this.m_LabelResolution.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelResolution.Location = new System.Drawing.Point(261, 23);
            this.m_LabelResolution.Name = "m_LabelResolution";
            this.m_LabelResolution.Size = new System.Drawing.Size(71, 12);
            this.m_LabelResolution.TabIndex = 6;
            this.m_LabelResolution.Text = "Resolution:";
            // 
            // m_TextBoxRight
            // 
            this.m_TextBoxRight.AcceptsTab = true;
            this.m_TextBoxRight.BackColor = System.Drawing.SystemColors.Control;
            this.m_TextBoxRight.DecimalDigits = 4;
            this.m_TextBoxRight.Location = new System.Drawing.Point(339, 20);
            this.m_TextBoxRight.Name = "m_TextBoxRight";
            this.m_TextBoxRight.ReadOnly = true;
            this.m_TextBoxRight.Size = new System.Drawing.Size(159, 21);
            this.m_TextBoxRight.TabIndex = 3;
            this.m_TextBoxRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxRight.Value = 0;
            // 
            // m_TextBoxBottom
            // 
            this.m_TextBoxBottom.AcceptsTab = true;
            this.m_TextBoxBottom.BackColor = System.Drawing.SystemColors.Control;
            this.m_TextBoxBottom.DecimalDigits = 4;
            this.m_TextBoxBottom.Location = new System.Drawing.Point(80, 47);
            this.m_TextBoxBottom.Name = "m_TextBoxBottom";
            this.m_TextBoxBottom.ReadOnly = true;
            this.m_TextBoxBottom.Size = new System.Drawing.Size(159, 21);
            this.m_TextBoxBottom.TabIndex = 5;
            this.m_TextBoxBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxBottom.Value = 0;
            // 
            // m_TextBoxLeft
            // 
            this.m_TextBoxLeft.AcceptsTab = true;
            this.m_TextBoxLeft.BackColor = System.Drawing.SystemColors.Control;
            this.m_TextBoxLeft.DecimalDigits = 4;
            this.m_TextBoxLeft.Location = new System.Drawing.Point(339, 47);
            this.m_TextBoxLeft.Name = "m_TextBoxLeft";
            this.m_TextBoxLeft.ReadOnly = true;
            this.m_TextBoxLeft.Size = new System.Drawing.Size(159, 21);
            this.m_TextBoxLeft.TabIndex = 7;
            this.m_TextBoxLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxLeft.Value = 0;
            // 
            // m_TextBoxTop
            // 
            this.m_TextBoxTop.AcceptsTab = true;
            this.m_TextBoxTop.BackColor = System.Drawing.SystemColors.Control;
            this.m_TextBoxTop.DecimalDigits = 4;
            this.m_TextBoxTop.Location = new System.Drawing.Point(80, 20);
            this.m_TextBoxTop.Name = "m_TextBoxTop";
            this.m_TextBoxTop.ReadOnly = true;
            this.m_TextBoxTop.Size = new System.Drawing.Size(159, 21);
            this.m_TextBoxTop.TabIndex = 1;
            this.m_TextBoxTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxTop.Value = 0;
            // 
            // m_LabelTop
            // 
            this.m_LabelTop.AutoSize = true;
            this.m_LabelTop.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTop.Location = new System.Drawing.Point(261, 23);
            this.m_LabelTop.Name = "m_LabelTop";
            this.m_LabelTop.Size = new System.Drawing.Size(29, 12);
            this.m_LabelTop.TabIndex = 2;
            this.m_LabelTop.Text = "Top:";
            // 
            // m_LabelRight
            // 
            this.m_LabelRight.AutoSize = true;
            this.m_LabelRight.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRight.Location = new System.Drawing.Point(10, 50);
            this.m_LabelRight.Name = "m_LabelRight";
            this.m_LabelRight.Size = new System.Drawing.Size(41, 12);
            this.m_LabelRight.TabIndex = 4;
            this.m_LabelRight.Text = "Right:";
            // 
            // m_LabelBottom
            // 
            this.m_LabelBottom.AutoSize = true;
            this.m_LabelBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelBottom.Location = new System.Drawing.Point(261, 50);
            this.m_LabelBottom.Name = "m_LabelBottom";
            this.m_LabelBottom.Size = new System.Drawing.Size(47, 12);
            this.m_LabelBottom.TabIndex = 6;
            this.m_LabelBottom.Text = "Bottom:";
            // 
            // m_LabelLeft
            // 
            this.m_LabelLeft.AutoSize = true;
            this.m_LabelLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelLeft.Location = new System.Drawing.Point(12, 23);
            this.m_LabelLeft.Name = "m_LabelLeft";
            this.m_LabelLeft.Size = new System.Drawing.Size(35, 12);
            this.m_LabelLeft.TabIndex = 0;
            this.m_LabelLeft.Text = "Left:";
            // 
            // m_LabelZ
            // 
            this.m_LabelZ.AutoSize = true;
            this.m_LabelZ.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelZ.Location = new System.Drawing.Point(8, 79);
            this.m_LabelZ.Name = "m_LabelZ";
            this.m_LabelZ.Size = new System.Drawing.Size(47, 12);
            this.m_LabelZ.TabIndex = 4;
            this.m_LabelZ.Text = "PointZ:";
            // 
            // m_LabelY
            // 
            this.m_LabelY.AutoSize = true;
            this.m_LabelY.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelY.Location = new System.Drawing.Point(8, 50);
            this.m_LabelY.Name = "m_LabelY";
            this.m_LabelY.Size = new System.Drawing.Size(47, 12);
            this.m_LabelY.TabIndex = 2;
            this.m_LabelY.Text = "PointY:";
            // 
            // m_LabelX
            // 
            this.m_LabelX.AutoSize = true;
            this.m_LabelX.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelX.Location = new System.Drawing.Point(8, 22);
            this.m_LabelX.Name = "m_LabelX";
            this.m_LabelX.Size = new System.Drawing.Size(47, 12);
            this.m_LabelX.TabIndex = 0;
            this.m_LabelX.Text = "PointX:";
            // 
            // m_TextBoxPointZ
            // 
            this.m_TextBoxPointZ.BackColor = System.Drawing.SystemColors.Window;
            this.m_TextBoxPointZ.DecimalDigits = 22;
            this.m_TextBoxPointZ.Location = new System.Drawing.Point(86, 76);
            this.m_TextBoxPointZ.Name = "m_TextBoxPointZ";
            this.m_TextBoxPointZ.RangeType = RangeType.AboveZero;
            this.m_TextBoxPointZ.Size = new System.Drawing.Size(159, 21);
            this.m_TextBoxPointZ.TabIndex = 5;
            this.m_TextBoxPointZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxPointZ.Value = 0;
            // 
            // m_TextBoxPointY
            // 
            this.m_TextBoxPointY.BackColor = System.Drawing.SystemColors.Window;
            this.m_TextBoxPointY.DecimalDigits = 22;
            this.m_TextBoxPointY.Location = new System.Drawing.Point(86, 47);
            this.m_TextBoxPointY.MaxValue = 90;
            this.m_TextBoxPointY.MinValue = -90;
            this.m_TextBoxPointY.Name = "m_TextBoxPointY";
            this.m_TextBoxPointY.RangeType = RangeType.BETWEEN;
            this.m_TextBoxPointY.Size = new System.Drawing.Size(159, 21);
            this.m_TextBoxPointY.TabIndex = 3;
            this.m_TextBoxPointY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxPointY.Value = 0;
            // 
            // m_TextBoxPointX
            // 
            this.m_TextBoxPointX.BackColor = System.Drawing.SystemColors.Window;
            this.m_TextBoxPointX.DecimalDigits = 22;
            this.m_TextBoxPointX.Location = new System.Drawing.Point(86, 20);
            this.m_TextBoxPointX.MaxValue = 180;
            this.m_TextBoxPointX.MinValue = -180;
            this.m_TextBoxPointX.Name = "m_TextBoxPointX";
            this.m_TextBoxPointX.RangeType = RangeType.BETWEEN;
            this.m_TextBoxPointX.Size = new System.Drawing.Size(159, 21);
            this.m_TextBoxPointX.TabIndex = 1;
            this.m_TextBoxPointX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxPointX.Value = 0;
            // 
            // m_GroupBoxOutputBounds
            // 
            this.m_GroupBoxOutputBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxOutputBounds.Controls.Add(this.m_TextBoxRight);
            this.m_GroupBoxOutputBounds.Controls.Add(this.m_TextBoxBottom);
            this.m_GroupBoxOutputBounds.Controls.Add(this.m_TextBoxLeft);
            this.m_GroupBoxOutputBounds.Controls.Add(this.m_TextBoxTop);
            this.m_GroupBoxOutputBounds.Controls.Add(this.m_LabelTop);
            this.m_GroupBoxOutputBounds.Controls.Add(this.m_LabelRight);
            this.m_GroupBoxOutputBounds.Controls.Add(this.m_LabelBottom);
            this.m_GroupBoxOutputBounds.Controls.Add(this.m_LabelLeft);
            this.m_GroupBoxOutputBounds.Location = new System.Drawing.Point(12, 121);
            this.m_GroupBoxOutputBounds.Name = "m_GroupBoxOutputBounds";
            this.m_GroupBoxOutputBounds.Size = new System.Drawing.Size(504, 77);
            this.m_GroupBoxOutputBounds.TabIndex = 2;
            this.m_GroupBoxOutputBounds.TabStop = false;
            this.m_GroupBoxOutputBounds.Text = "OutputBounds";
            // 
            // m_TextBoxTilt
            // 
            this.m_TextBoxTilt.DecimalDigits = 4;
            this.m_TextBoxTilt.Location = new System.Drawing.Point(80, 47);
            this.m_TextBoxTilt.MaxLength = 90;
            this.m_TextBoxTilt.MinValue = 0;
            this.m_TextBoxTilt.Name = "m_TextBoxTilt";
            this.m_TextBoxTilt.RangeType = RangeType.BETWEEN;
            this.m_TextBoxTilt.Size = new System.Drawing.Size(159, 21);
            this.m_TextBoxTilt.TabIndex = 3;
            this.m_TextBoxTilt.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxTilt.Value = 0;
            // 
            // m_LabelTilt
            // 
            this.m_LabelTilt.AutoSize = true;
            this.m_LabelTilt.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTilt.Location = new System.Drawing.Point(12, 50);
            this.m_LabelTilt.Name = "m_LabelTilt";
            this.m_LabelTilt.Size = new System.Drawing.Size(35, 12);
            this.m_LabelTilt.TabIndex = 2;
            this.m_LabelTilt.Text = "Tilt:";
            // 
            // m_TextBoxHeading
            // 
            this.m_TextBoxHeading.DecimalDigits = 4;
            this.m_TextBoxHeading.Location = new System.Drawing.Point(80, 20);
            this.m_TextBoxHeading.MaxValue = 360;
            this.m_TextBoxHeading.MinValue = 0;
            this.m_TextBoxHeading.Name = "m_TextBoxHeading";
            this.m_TextBoxHeading.Size = new System.Drawing.Size(159, 21);
            this.m_TextBoxHeading.TabIndex = 1;
            this.m_TextBoxHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxHeading.Value = 0;
            // 
            // m_LabelHeading
            // 
            this.m_LabelHeading.AutoSize = true;
            this.m_LabelHeading.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelHeading.Location = new System.Drawing.Point(12, 23);
            this.m_LabelHeading.Name = "m_LabelHeading";
            this.m_LabelHeading.Size = new System.Drawing.Size(53, 12);
            this.m_LabelHeading.TabIndex = 0;
            this.m_LabelHeading.Text = "Heading:";
            // 
            // m_GroupBoxResultData
            // 
            this.m_GroupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelHeading);
            this.m_GroupBoxResultData.Controls.Add(this.m_TextBoxHeading);
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelTilt);
            this.m_GroupBoxResultData.Controls.Add(this.m_textBoxWithButton);
            this.m_GroupBoxResultData.Controls.Add(this.m_textBoxCameraHeight);
            this.m_GroupBoxResultData.Controls.Add(this.m_TextBoxResolution);
            this.m_GroupBoxResultData.Controls.Add(this.ｍ_LabelCameraHeight);
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelResolution);
            this.m_GroupBoxResultData.Controls.Add(this.m_TextBoxTilt);
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelFilePath);
            this.m_GroupBoxResultData.Location = new System.Drawing.Point(12, 204);
            this.m_GroupBoxResultData.Name = "m_GroupBoxResultData";
            this.m_GroupBoxResultData.Size = new System.Drawing.Size(504, 105);
            this.m_GroupBoxResultData.TabIndex = 3;
            this.m_GroupBoxResultData.TabStop = false;
            this.m_GroupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxCameraHeight
            // 
            this.m_textBoxCameraHeight.DecimalDigits = 4;
            this.m_textBoxCameraHeight.Location = new System.Drawing.Point(80, 74);
            this.m_textBoxCameraHeight.MinValue = 0;
            this.m_textBoxCameraHeight.Name = "m_textBoxCameraHeight";
            this.m_textBoxCameraHeight.RangeType = RangeType.AboveZero;
            this.m_textBoxCameraHeight.Size = new System.Drawing.Size(159, 21);
            this.m_textBoxCameraHeight.TabIndex = 5;
            this.m_textBoxCameraHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxCameraHeight.Value = 0;
            // 
            // ｍ_LabelCameraHeight
            // 
            this.ｍ_LabelCameraHeight.AutoSize = true;
            this.ｍ_LabelCameraHeight.BackColor = System.Drawing.Color.Transparent;
            this.ｍ_LabelCameraHeight.Location = new System.Drawing.Point(12, 77);
            this.ｍ_LabelCameraHeight.Name = "ｍ_LabelCameraHeight";
            this.ｍ_LabelCameraHeight.Size = new System.Drawing.Size(47, 12);
            this.ｍ_LabelCameraHeight.TabIndex = 4;
            this.ｍ_LabelCameraHeight.Text = "Height:";
            // 
            // m_groupBoxSelectBounds
            // 
            this.m_groupBoxSelectBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSelectBounds.Controls.Add(this.m_buttonMouseSelect);
            this.m_groupBoxSelectBounds.Controls.Add(this.m_radioButtonMouseDraw);
            this.m_groupBoxSelectBounds.Controls.Add(this.m_RadioButtonViewWindow);
            this.m_groupBoxSelectBounds.Controls.Add(this.m_radioButtonCurrentWindow);
            this.m_groupBoxSelectBounds.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSelectBounds.Name = "m_groupBoxSelectBounds";
            this.m_groupBoxSelectBounds.Size = new System.Drawing.Size(247, 103);
            this.m_groupBoxSelectBounds.TabIndex = 0;
            this.m_groupBoxSelectBounds.TabStop = false;
            this.m_groupBoxSelectBounds.Text = "SelectBounds";
            this.m_groupBoxSelectBounds.UseCompatibleTextRendering = true;
            // 
            // m_buttonMouseSelect
            // 
            this.m_buttonMouseSelect.Location = new System.Drawing.Point(124, 74);
            this.m_buttonMouseSelect.Name = "m_buttonMouseSelect";
            this.m_buttonMouseSelect.Size = new System.Drawing.Size(100, 23);
            this.m_buttonMouseSelect.TabIndex = 3;
            this.m_buttonMouseSelect.Text = "MouseSelect";
            this.m_buttonMouseSelect.UseVisualStyleBackColor = true;
            // 
            // m_radioButtonMouseDraw
            // 
            this.m_radioButtonMouseDraw.AutoSize = true;
            this.m_radioButtonMouseDraw.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonMouseDraw.Location = new System.Drawing.Point(12, 77);
            this.m_radioButtonMouseDraw.Name = "m_radioButtonMouseDraw";
            this.m_radioButtonMouseDraw.Size = new System.Drawing.Size(77, 16);
            this.m_radioButtonMouseDraw.TabIndex = 2;
            this.m_radioButtonMouseDraw.TabStop = true;
            this.m_radioButtonMouseDraw.Text = "MouseDraw";
            this.m_radioButtonMouseDraw.UseVisualStyleBackColor = false;
            // 
            // m_RadioButtonViewWindow
            // 
            this.m_RadioButtonViewWindow.AutoSize = true;
            this.m_RadioButtonViewWindow.BackColor = System.Drawing.Color.Transparent;
            this.m_RadioButtonViewWindow.Location = new System.Drawing.Point(12, 48);
            this.m_RadioButtonViewWindow.Name = "m_RadioButtonViewWindow";
            this.m_RadioButtonViewWindow.Size = new System.Drawing.Size(83, 16);
            this.m_RadioButtonViewWindow.TabIndex = 1;
            this.m_RadioButtonViewWindow.TabStop = true;
            this.m_RadioButtonViewWindow.Text = "ViewWindow";
            this.m_RadioButtonViewWindow.UseVisualStyleBackColor = false;
            // 
            // m_radioButtonCurrentWindow
            // 
            this.m_radioButtonCurrentWindow.AutoSize = true;
            this.m_radioButtonCurrentWindow.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonCurrentWindow.Location = new System.Drawing.Point(12, 21);
            this.m_radioButtonCurrentWindow.Name = "m_radioButtonCurrentWindow";
            this.m_radioButtonCurrentWindow.Size = new System.Drawing.Size(83, 16);
            this.m_radioButtonCurrentWindow.TabIndex = 0;
            this.m_radioButtonCurrentWindow.TabStop = true;
            this.m_radioButtonCurrentWindow.Text = "ViewBounds";
            this.m_radioButtonCurrentWindow.UseVisualStyleBackColor = false;
            // 
            // m_groupBoxInsertPoint3D
            // 
            this.m_groupBoxInsertPoint3D.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxInsertPoint3D.Controls.Add(this.m_LabelY);
            this.m_groupBoxInsertPoint3D.Controls.Add(this.m_LabelX);
            this.m_groupBoxInsertPoint3D.Controls.Add(this.m_TextBoxPointZ);
            this.m_groupBoxInsertPoint3D.Controls.Add(this.m_LabelZ);
            this.m_groupBoxInsertPoint3D.Controls.Add(this.m_TextBoxPointX);
            this.m_groupBoxInsertPoint3D.Controls.Add(this.m_TextBoxPointY);
            this.m_groupBoxInsertPoint3D.Location = new System.Drawing.Point(265, 12);
            this.m_groupBoxInsertPoint3D.Name = "m_groupBoxInsertPoint3D";
            this.m_groupBoxInsertPoint3D.Size = new System.Drawing.Size(251, 103);
            this.m_groupBoxInsertPoint3D.TabIndex = 1;
            this.m_groupBoxInsertPoint3D.TabStop = false;
            this.m_groupBoxInsertPoint3D.Text = "InsertPoint";
            // 
            // _FormSceneOut25DMap
            // 
            this.AcceptButton = this.m_uiButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_uiButtonCanel;
            this.ClientSize = new System.Drawing.Size(528, 344);
            this.Controls.Add(this.m_groupBoxInsertPoint3D);
            this.Controls.Add(this.m_groupBoxSelectBounds);
            this.Controls.Add(this.m_GroupBoxResultData);
            this.Controls.Add(this.m_GroupBoxOutputBounds);
            this.Controls.Add(this.m_uiButtonCanel);
            this.Controls.Add(this.m_uiButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSceneOut25DMap";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormSceneOut25DMap";
            this.m_GroupBoxOutputBounds.ResumeLayout(false);
            this.m_GroupBoxOutputBounds.PerformLayout();
            this.m_GroupBoxResultData.ResumeLayout(false);
            this.m_GroupBoxResultData.PerformLayout();
            this.m_groupBoxSelectBounds.ResumeLayout(false);
            this.m_groupBoxSelectBounds.PerformLayout();
            this.m_groupBoxInsertPoint3D.ResumeLayout(false);
            this.m_groupBoxInsertPoint3D.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_uiButtonOK;
        private SuperMap.Desktop.UI.UIButton m_uiButtonCanel;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButton;
        private SuperMap.Desktop.UI.UILabel m_LabelFilePath;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxResolution;
        private SuperMap.Desktop.UI.UILabel m_LabelResolution;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxBottom;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxTop;
        private SuperMap.Desktop.UI.UILabel m_LabelRight;
        private SuperMap.Desktop.UI.UILabel m_LabelLeft;
        private SuperMap.Desktop.UI.UILabel m_LabelZ;
        private SuperMap.Desktop.UI.UILabel m_LabelY;
        private SuperMap.Desktop.UI.UILabel m_LabelX;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxPointZ;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxPointY;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxPointX;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxOutputBounds;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxTilt;
        private SuperMap.Desktop.UI.UILabel m_LabelTilt;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxHeading;
        private SuperMap.Desktop.UI.UILabel m_LabelHeading;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxRight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxLeft;
        private SuperMap.Desktop.UI.UILabel m_LabelTop;
        private SuperMap.Desktop.UI.UILabel m_LabelBottom;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxResultData;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSelectBounds;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonMouseDraw;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonCurrentWindow;
        private SuperMap.Desktop.UI.UIButton m_buttonMouseSelect;
        private SuperMap.Desktop.UI.UIRadioButton m_RadioButtonViewWindow;

        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxCameraHeight;
        private SuperMap.Desktop.UI.UILabel ｍ_LabelCameraHeight;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxInsertPoint3D;
    }
}
