namespace SuperMap.Desktop.UI
{
    partial class FormSymbolFill
    {
        private UIGroupBox gradientGroup;
        private UIComboBox m_ComboBoxGStyle;
        private UILabel m_labelGStyle;
        private UILabel label9;
        private System.Windows.Forms.NumericUpDown m_numericUpDownYOffset;
        private UILabel m_labelYOffset;
        private System.Windows.Forms.NumericUpDown m_NumericUpDownOffsetAngle;
        private UILabel m_labelOffsetAngle;
        private UILabel label7;
        private System.Windows.Forms.NumericUpDown m_numericUpDownXOffset;
        private UILabel m_lablelXOffset;
        private UIButton m_buttonLineStyleSet;
        private UICheckBox m_checkBoxFillGradient;
        private UIGroupBox opaqueGroup;
        private UILabel label5;
        private UILabel m_labelOpaqueRate;
        private UICheckBox m_checkBoxOpaque;
        private UILabel m_labelBackOpaque;
        private UIGroupBox m_groupBoxColor;
        private ColorButton m_colorButtonBackColor;
        private UILabel m_labBackeColor;
        private ColorButton m_colorButtonForeColor;
        private System.Windows.Forms.NumericUpDown m_numerivUpDownOpaqueRate;
        private UILabel m_labelForeColor;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gradientGroup = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_ComboBoxGStyle = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelGStyle = new SuperMap.Desktop.UI.UILabel();
            this.label9 = new SuperMap.Desktop.UI.UILabel();
            this.m_numericUpDownYOffset = new System.Windows.Forms.NumericUpDown();
            this.m_labelYOffset = new SuperMap.Desktop.UI.UILabel();
            this.m_NumericUpDownOffsetAngle = new System.Windows.Forms.NumericUpDown();
            this.m_labelOffsetAngle = new SuperMap.Desktop.UI.UILabel();
            this.label7 = new SuperMap.Desktop.UI.UILabel();
            this.m_numericUpDownXOffset = new System.Windows.Forms.NumericUpDown();
            this.m_lablelXOffset = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonLineStyleSet = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxFillGradient = new SuperMap.Desktop.UI.UICheckBox();
            this.opaqueGroup = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_numerivUpDownOpaqueRate = new System.Windows.Forms.NumericUpDown();
            this.label5 = new SuperMap.Desktop.UI.UILabel();
            this.m_labelOpaqueRate = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxOpaque = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelBackOpaque = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxColor = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_colorButtonBackColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_labBackeColor = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonForeColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_labelForeColor = new SuperMap.Desktop.UI.UILabel();
            this.m_findBox.SuspendLayout();
            this.gradientGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownYOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDownOffsetAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownXOffset)).BeginInit();
            this.opaqueGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numerivUpDownOpaqueRate)).BeginInit();
            this.m_groupBoxColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_listViewSymbol
            // 
            this.m_listViewSymbol.Location = new System.Drawing.Point(9, 42);
            this.m_listViewSymbol.Size = new System.Drawing.Size(406, 381);
            // 
            // m_findBox
            // 
            this.m_findBox.Location = new System.Drawing.Point(421, 7);
            this.m_findBox.Size = new System.Drawing.Size(334, 110);
            // 
            // m_groupBoxPreview
            // 
            this.m_groupBoxPreview.Location = new System.Drawing.Point(421, 123);
            this.m_groupBoxPreview.Size = new System.Drawing.Size(334, 135);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(599, 431);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = new System.Drawing.Point(685, 431);
            // 
            // m_textBoxInformation
            // 
            this.m_textBoxInformation.Location = new System.Drawing.Point(105, 78);
            this.m_textBoxInformation.Size = new System.Drawing.Size(191, 21);
            // 
            // m_comboBoxName
            // 
            this.m_comboBoxName.Location = new System.Drawing.Point(103, 47);
            this.m_comboBoxName.Size = new System.Drawing.Size(193, 20);
            // 
            // m_comboBoxCode
            // 
            this.m_comboBoxCode.Location = new System.Drawing.Point(103, 20);
            this.m_comboBoxCode.Size = new System.Drawing.Size(193, 20);
            // 
            // gradientGroup
            // 
            this.gradientGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gradientGroup.Controls.Add(this.m_ComboBoxGStyle);
            this.gradientGroup.Controls.Add(this.m_labelGStyle);
            this.gradientGroup.Controls.Add(this.label9);
            this.gradientGroup.Controls.Add(this.m_numericUpDownYOffset);
            this.gradientGroup.Controls.Add(this.m_labelYOffset);
            this.gradientGroup.Controls.Add(this.m_NumericUpDownOffsetAngle);
            this.gradientGroup.Controls.Add(this.m_labelOffsetAngle);
            this.gradientGroup.Controls.Add(this.label7);
            this.gradientGroup.Controls.Add(this.m_numericUpDownXOffset);
            this.gradientGroup.Controls.Add(this.m_lablelXOffset);
            this.gradientGroup.Location = new System.Drawing.Point(421, 353);
            this.gradientGroup.Name = "gradientGroup";
            this.gradientGroup.Size = new System.Drawing.Size(334, 68);
            this.gradientGroup.TabIndex = 18;
            this.gradientGroup.TabStop = false;
            // 
            // m_ComboBoxGStyle
            // 
            this.m_ComboBoxGStyle.FormattingEnabled = true;
            this.m_ComboBoxGStyle.Location = new System.Drawing.Point(105, 17);
            this.m_ComboBoxGStyle.Name = "m_ComboBoxGStyle";
            this.m_ComboBoxGStyle.Size = new System.Drawing.Size(54, 20);
            this.m_ComboBoxGStyle.TabIndex = 22;
            this.m_ComboBoxGStyle.SelectedIndexChanged += new System.EventHandler(this.m_gTypeCombo_SelectedIndexChanged);
            // 
            // m_labelGStyle
            // 
            this.m_labelGStyle.AutoSize = true;
            this.m_labelGStyle.Location = new System.Drawing.Point(5, 20);
            this.m_labelGStyle.Name = "m_labelGStyle";
            this.m_labelGStyle.Size = new System.Drawing.Size(41, 12);
            this.m_labelGStyle.TabIndex = 21;
            this.m_labelGStyle.Text = "GStyle";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(314, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(11, 12);
            this.label9.TabIndex = 10;
            this.label9.Text = "%";
            // 
            // m_numericUpDownYOffset
            // 
            this.m_numericUpDownYOffset.Location = new System.Drawing.Point(255, 40);
            this.m_numericUpDownYOffset.Name = "m_numericUpDownYOffset";
            this.m_numericUpDownYOffset.Size = new System.Drawing.Size(50, 21);
            this.m_numericUpDownYOffset.TabIndex = 28;
            this.m_numericUpDownYOffset.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.m_numericUpDownYOffset.ValueChanged += new System.EventHandler(this.m_gVNum_ValueChanged);
            // 
            // m_labelYOffset
            // 
            this.m_labelYOffset.AutoSize = true;
            this.m_labelYOffset.Location = new System.Drawing.Point(178, 45);
            this.m_labelYOffset.Name = "m_labelYOffset";
            this.m_labelYOffset.Size = new System.Drawing.Size(47, 12);
            this.m_labelYOffset.TabIndex = 27;
            this.m_labelYOffset.Text = "YOffset";
            // 
            // m_NumericUpDownOffsetAngle
            // 
            this.m_NumericUpDownOffsetAngle.Location = new System.Drawing.Point(105, 43);
            this.m_NumericUpDownOffsetAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_NumericUpDownOffsetAngle.Name = "m_NumericUpDownOffsetAngle";
            this.m_NumericUpDownOffsetAngle.Size = new System.Drawing.Size(54, 21);
            this.m_NumericUpDownOffsetAngle.TabIndex = 26;
            this.m_NumericUpDownOffsetAngle.ValueChanged += new System.EventHandler(this.m_gAngleNum_ValueChanged);
            // 
            // m_labelOffsetAngle
            // 
            this.m_labelOffsetAngle.AutoSize = true;
            this.m_labelOffsetAngle.Location = new System.Drawing.Point(4, 44);
            this.m_labelOffsetAngle.Name = "m_labelOffsetAngle";
            this.m_labelOffsetAngle.Size = new System.Drawing.Size(71, 12);
            this.m_labelOffsetAngle.TabIndex = 25;
            this.m_labelOffsetAngle.Text = "OffsetAngle";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(290, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "%";
            // 
            // m_numericUpDownXOffset
            // 
            this.m_numericUpDownXOffset.Location = new System.Drawing.Point(255, 17);
            this.m_numericUpDownXOffset.Name = "m_numericUpDownXOffset";
            this.m_numericUpDownXOffset.Size = new System.Drawing.Size(50, 21);
            this.m_numericUpDownXOffset.TabIndex = 24;
            this.m_numericUpDownXOffset.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.m_numericUpDownXOffset.ValueChanged += new System.EventHandler(this.m_gHNum_ValueChanged);
            // 
            // m_lablelXOffset
            // 
            this.m_lablelXOffset.AutoSize = true;
            this.m_lablelXOffset.Location = new System.Drawing.Point(178, 20);
            this.m_lablelXOffset.Name = "m_lablelXOffset";
            this.m_lablelXOffset.Size = new System.Drawing.Size(47, 12);
            this.m_lablelXOffset.TabIndex = 23;
            this.m_lablelXOffset.Text = "XOffset";
            // 
            // m_buttonLineStyleSet
            // 
            this.m_buttonLineStyleSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonLineStyleSet.Location = new System.Drawing.Point(601, 332);
            this.m_buttonLineStyleSet.Name = "m_buttonLineStyleSet";
            this.m_buttonLineStyleSet.Size = new System.Drawing.Size(117, 22);
            this.m_buttonLineStyleSet.TabIndex = 20;
            this.m_buttonLineStyleSet.Text = "lineSetbtn";
            this.m_buttonLineStyleSet.UseVisualStyleBackColor = true;
            this.m_buttonLineStyleSet.Click += new System.EventHandler(this.m_lineSetbtn_Click);
            // 
            // m_checkBoxFillGradient
            // 
            this.m_checkBoxFillGradient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxFillGradient.AutoSize = true;
            this.m_checkBoxFillGradient.Location = new System.Drawing.Point(484, 336);
            this.m_checkBoxFillGradient.Name = "m_checkBoxFillGradient";
            this.m_checkBoxFillGradient.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxFillGradient.TabIndex = 19;
            this.m_checkBoxFillGradient.Text = "fillGradient";
            this.m_checkBoxFillGradient.UseVisualStyleBackColor = true;
            this.m_checkBoxFillGradient.CheckedChanged += new System.EventHandler(this.m_fillGradientCheck_CheckedChanged);
            // 
            // opaqueGroup
            // 
            this.opaqueGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.opaqueGroup.Controls.Add(this.m_numerivUpDownOpaqueRate);
            this.opaqueGroup.Controls.Add(this.label5);
            this.opaqueGroup.Controls.Add(this.m_labelOpaqueRate);
            this.opaqueGroup.Controls.Add(this.m_checkBoxOpaque);
            this.opaqueGroup.Controls.Add(this.m_labelBackOpaque);
            this.opaqueGroup.Location = new System.Drawing.Point(596, 259);
            this.opaqueGroup.Name = "opaqueGroup";
            this.opaqueGroup.Size = new System.Drawing.Size(159, 71);
            this.opaqueGroup.TabIndex = 15;
            this.opaqueGroup.TabStop = false;
            this.opaqueGroup.Text = "opaque";
            // 
            // m_numerivUpDownOpaqueRate
            // 
            this.m_numerivUpDownOpaqueRate.Location = new System.Drawing.Point(80, 41);
            this.m_numerivUpDownOpaqueRate.Name = "m_numerivUpDownOpaqueRate";
            this.m_numerivUpDownOpaqueRate.Size = new System.Drawing.Size(50, 21);
            this.m_numerivUpDownOpaqueRate.TabIndex = 18;
            this.m_numerivUpDownOpaqueRate.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.m_numerivUpDownOpaqueRate.ValueChanged += new System.EventHandler(this.m_opRatenum_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(139, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "%";
            // 
            // m_labelOpaqueRate
            // 
            this.m_labelOpaqueRate.AutoSize = true;
            this.m_labelOpaqueRate.Location = new System.Drawing.Point(3, 47);
            this.m_labelOpaqueRate.Name = "m_labelOpaqueRate";
            this.m_labelOpaqueRate.Size = new System.Drawing.Size(65, 12);
            this.m_labelOpaqueRate.TabIndex = 17;
            this.m_labelOpaqueRate.Text = "OpaqueRate";
            // 
            // m_checkBoxOpaque
            // 
            this.m_checkBoxOpaque.AutoSize = true;
            this.m_checkBoxOpaque.Location = new System.Drawing.Point(80, 21);
            this.m_checkBoxOpaque.Name = "m_checkBoxOpaque";
            this.m_checkBoxOpaque.Size = new System.Drawing.Size(15, 14);
            this.m_checkBoxOpaque.TabIndex = 16;
            this.m_checkBoxOpaque.UseVisualStyleBackColor = true;
            this.m_checkBoxOpaque.CheckedChanged += new System.EventHandler(this.opaqueCheck_CheckedChanged);
            // 
            // m_labelBackOpaque
            // 
            this.m_labelBackOpaque.AutoSize = true;
            this.m_labelBackOpaque.Location = new System.Drawing.Point(3, 21);
            this.m_labelBackOpaque.Name = "m_labelBackOpaque";
            this.m_labelBackOpaque.Size = new System.Drawing.Size(71, 12);
            this.m_labelBackOpaque.TabIndex = 15;
            this.m_labelBackOpaque.Text = "BacklOpaque";
            // 
            // m_groupBoxColor
            // 
            this.m_groupBoxColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxColor.Controls.Add(this.m_colorButtonBackColor);
            this.m_groupBoxColor.Controls.Add(this.m_labBackeColor);
            this.m_groupBoxColor.Controls.Add(this.m_colorButtonForeColor);
            this.m_groupBoxColor.Controls.Add(this.m_labelForeColor);
            this.m_groupBoxColor.Location = new System.Drawing.Point(421, 259);
            this.m_groupBoxColor.Name = "m_groupBoxColor";
            this.m_groupBoxColor.Size = new System.Drawing.Size(171, 71);
            this.m_groupBoxColor.TabIndex = 14;
            this.m_groupBoxColor.TabStop = false;
            this.m_groupBoxColor.Text = "colorGroup";
            // 
            // m_colorButtonBackColor
            // 
            this.m_colorButtonBackColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonBackColor.Location = new System.Drawing.Point(105, 41);
            this.m_colorButtonBackColor.Name = "m_colorButtonBackColor";
            this.m_colorButtonBackColor.Size = new System.Drawing.Size(54, 23);
            this.m_colorButtonBackColor.TabIndex = 14;
            this.m_colorButtonBackColor.UseVisualStyleBackColor = true;
            this.m_colorButtonBackColor.ColorChanged += new System.EventHandler(this.m_colorBtnBack_Changed);
            // 
            // m_labBackeColor
            // 
            this.m_labBackeColor.AutoSize = true;
            this.m_labBackeColor.Location = new System.Drawing.Point(7, 47);
            this.m_labBackeColor.Name = "m_labBackeColor";
            this.m_labBackeColor.Size = new System.Drawing.Size(65, 12);
            this.m_labBackeColor.TabIndex = 13;
            this.m_labBackeColor.Text = "BackeColor";
            // 
            // m_colorButtonForeColor
            // 
            this.m_colorButtonForeColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonForeColor.Location = new System.Drawing.Point(105, 15);
            this.m_colorButtonForeColor.Name = "m_colorButtonForeColor";
            this.m_colorButtonForeColor.Size = new System.Drawing.Size(53, 23);
            this.m_colorButtonForeColor.TabIndex = 12;
            this.m_colorButtonForeColor.UseVisualStyleBackColor = true;
            this.m_colorButtonForeColor.ColorChanged += new System.EventHandler(this.m_colorBtnFore_Changed);
            // 
            // m_labelForeColor
            // 
            this.m_labelForeColor.AutoSize = true;
            this.m_labelForeColor.Location = new System.Drawing.Point(7, 21);
            this.m_labelForeColor.Name = "m_labelForeColor";
            this.m_labelForeColor.Size = new System.Drawing.Size(59, 12);
            this.m_labelForeColor.TabIndex = 11;
            this.m_labelForeColor.Text = "ForeColor";
            // 
            // FormSymbolFill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(758, 473);
            this.Controls.Add(this.gradientGroup);
            this.Controls.Add(this.m_buttonLineStyleSet);
            this.Controls.Add(this.m_checkBoxFillGradient);
            this.Controls.Add(this.opaqueGroup);
            this.Controls.Add(this.m_groupBoxColor);
            this.MinimumSize = new System.Drawing.Size(600, 500);
            this.Name = "FormSymbolFill";
            this.Controls.SetChildIndex(this.m_labelFindRegion, 0);
            this.Controls.SetChildIndex(this.m_listViewSymbol, 0);
            this.Controls.SetChildIndex(this.m_findBox, 0);
            this.Controls.SetChildIndex(this.m_groupBoxPreview, 0);
            this.Controls.SetChildIndex(this.m_buttonOK, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.btnUp, 0);
            this.Controls.SetChildIndex(this.m_groupBoxColor, 0);
            this.Controls.SetChildIndex(this.opaqueGroup, 0);
            this.Controls.SetChildIndex(this.m_checkBoxFillGradient, 0);
            this.Controls.SetChildIndex(this.m_buttonLineStyleSet, 0);
            this.Controls.SetChildIndex(this.gradientGroup, 0);
            this.m_findBox.ResumeLayout(false);
            this.m_findBox.PerformLayout();
            this.gradientGroup.ResumeLayout(false);
            this.gradientGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownYOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDownOffsetAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownXOffset)).EndInit();
            this.opaqueGroup.ResumeLayout(false);
            this.opaqueGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numerivUpDownOpaqueRate)).EndInit();
            this.m_groupBoxColor.ResumeLayout(false);
            this.m_groupBoxColor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
