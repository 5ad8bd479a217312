namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// Class ImportSettingPanelUSGSDEM.
    /// </summary>
    public partial class ImportSettingPanelUSGSDEM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control" /> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged
        /// resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComboBoxItem comboBoxItem1 = new ComboBoxItem();
            ComboBoxItem comboBoxItem2 = new ComboBoxItem();
            ComboBoxItem comboBoxItem3 = new ComboBoxItem();
            this.m_uiCheckBoxIsPyramidBuilt = new UICheckBox();
            this.m_uiGroupBoxIgnoreSetting = new UIGroupBox();
            this.m_uiComboBoxIgnoreMode = new ComboBoxIgnoreMode();
            this.m_uiLabelIgnoreValues = new UILabel();
            this.m_uiLabelIgnoreMode = new UILabel();
            this.m_uiButtonIgnoreValues = new UIButton();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.m_uiGroupBoxIgnoreSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxTargetDatasetInfo
            // 
            this.m_groupBoxTargetDatasetInfo.Size = new System.Drawing.Size(534, 79);
            // 
            // m_uiComboBoxDatasetType
            // 
            this.m_uiComboBoxDatasetType.Location = new System.Drawing.Point(397, 47);
            this.m_uiComboBoxDatasetType.SupportedDatasetTypes = new SuperMap.Data.DatasetType[0];
            this.m_uiComboBoxDatasetType.Visible = false;
            // 
            // m_uiLabelDatasetType
            // 
            this.m_uiLabelDatasetType.Visible = false;
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.Location = new System.Drawing.Point(118, 47);
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
            // 
            // m_importSettingPanelHeader
            // 
            this.m_importSettingPanelHeader.Size = new System.Drawing.Size(543, 31);
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxIsPyramidBuilt);
            this.m_uiGroupBoxConversionParams.Location = new System.Drawing.Point(3, 119);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxIsPyramidBuilt, 0);
            // 
            // m_uiLabelFilePath
            // 
            this.m_uiLabelFilePath.Location = new System.Drawing.Point(8, 324);
            this.m_uiLabelFilePath.Visible = false;
            // 
            // m_uiButtonProperty
            // 
            this.m_uiButtonProperty.Location = new System.Drawing.Point(456, 319);
            this.m_uiButtonProperty.Visible = false;
            // 
            // m_uiTextBoxSourceFile
            // 
            this.m_uiTextBoxSourceFile.Location = new System.Drawing.Point(121, 321);
            this.m_uiTextBoxSourceFile.Visible = false;
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 176);
            // 
            // m_uiCheckBoxIsPyramidBuilt
            // 
            this.m_uiCheckBoxIsPyramidBuilt.AutoSize = true;
            this.m_uiCheckBoxIsPyramidBuilt.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxIsPyramidBuilt.Location = new System.Drawing.Point(265, 20);
            this.m_uiCheckBoxIsPyramidBuilt.Name = "m_uiCheckBoxIsPyramidBuilt";
            this.m_uiCheckBoxIsPyramidBuilt.Size = new System.Drawing.Size(108, 16);
            this.m_uiCheckBoxIsPyramidBuilt.TabIndex = 2;
            this.m_uiCheckBoxIsPyramidBuilt.Text = "IsPyramidBuilt";
            this.m_uiCheckBoxIsPyramidBuilt.UseVisualStyleBackColor = false;
            // 
            // m_uiGroupBoxIgnoreSetting
            // 
            this.m_uiGroupBoxIgnoreSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxIgnoreSetting.Controls.Add(this.m_uiComboBoxIgnoreMode);
            this.m_uiGroupBoxIgnoreSetting.Controls.Add(this.m_uiLabelIgnoreValues);
            this.m_uiGroupBoxIgnoreSetting.Controls.Add(this.m_uiLabelIgnoreMode);
            this.m_uiGroupBoxIgnoreSetting.Controls.Add(this.m_uiButtonIgnoreValues);
            this.m_uiGroupBoxIgnoreSetting.Location = new System.Drawing.Point(3, 348);
            this.m_uiGroupBoxIgnoreSetting.Name = "m_uiGroupBoxIgnoreSetting";
            this.m_uiGroupBoxIgnoreSetting.Size = new System.Drawing.Size(534, 55);
            this.m_uiGroupBoxIgnoreSetting.TabIndex = 9;
            this.m_uiGroupBoxIgnoreSetting.TabStop = false;
            this.m_uiGroupBoxIgnoreSetting.Text = "IgnoreSetting";
            this.m_uiGroupBoxIgnoreSetting.Visible = false;
            // 
            // m_uiComboBoxIgnoreMode
            // 
            this.m_uiComboBoxIgnoreMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_uiComboBoxIgnoreMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_uiComboBoxIgnoreMode.FormattingEnabled = true;
            comboBoxItem1.Data = SuperMap.Data.Conversion.IgnoreMode.IgnoreNone;
            comboBoxItem1.Image = null;
            comboBoxItem1.Name = "不忽略";
            comboBoxItem2.Data = SuperMap.Data.Conversion.IgnoreMode.IgnoreBorder;
            comboBoxItem2.Image = null;
            comboBoxItem2.Name = "按扫描线忽略";
            comboBoxItem3.Data = SuperMap.Data.Conversion.IgnoreMode.IgnoreSignal;
            comboBoxItem3.Image = null;
            comboBoxItem3.Name = "按值忽略";
            this.m_uiComboBoxIgnoreMode.Items.AddRange(new object[] {
            comboBoxItem1,
            comboBoxItem2,
            comboBoxItem3});
            this.m_uiComboBoxIgnoreMode.Location = new System.Drawing.Point(118, 22);
            this.m_uiComboBoxIgnoreMode.Name = "m_uiComboBoxIgnoreMode";
            this.m_uiComboBoxIgnoreMode.SelectedImportMode = SuperMap.Data.Conversion.IgnoreMode.IgnoreNone;
            this.m_uiComboBoxIgnoreMode.Size = new System.Drawing.Size(132, 20);
            this.m_uiComboBoxIgnoreMode.TabIndex = 13;
            this.m_uiComboBoxIgnoreMode.Visible = false;
            // 
            // m_uiLabelIgnoreValues
            // 
            this.m_uiLabelIgnoreValues.AutoSize = true;
            this.m_uiLabelIgnoreValues.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelIgnoreValues.Location = new System.Drawing.Point(263, 25);
            this.m_uiLabelIgnoreValues.Name = "m_uiLabelIgnoreValues";
            this.m_uiLabelIgnoreValues.Size = new System.Drawing.Size(89, 12);
            this.m_uiLabelIgnoreValues.TabIndex = 12;
            this.m_uiLabelIgnoreValues.Text = "Ignore Values:";
            this.m_uiLabelIgnoreValues.Visible = false;
            // 
            // m_uiLabelIgnoreMode
            // 
            this.m_uiLabelIgnoreMode.AutoSize = true;
            this.m_uiLabelIgnoreMode.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelIgnoreMode.Location = new System.Drawing.Point(8, 25);
            this.m_uiLabelIgnoreMode.Name = "m_uiLabelIgnoreMode";
            this.m_uiLabelIgnoreMode.Size = new System.Drawing.Size(77, 12);
            this.m_uiLabelIgnoreMode.TabIndex = 11;
            this.m_uiLabelIgnoreMode.Text = "Ignore Mode:";
            this.m_uiLabelIgnoreMode.Visible = false;
            // 
            // m_uiButtonIgnoreValues
            // 
            this.m_uiButtonIgnoreValues.Location = new System.Drawing.Point(396, 20);
            this.m_uiButtonIgnoreValues.Name = "m_uiButtonIgnoreValues";
            this.m_uiButtonIgnoreValues.Size = new System.Drawing.Size(132, 22);
            this.m_uiButtonIgnoreValues.TabIndex = 10;
            this.m_uiButtonIgnoreValues.Text = "IgnoreTable";
            this.m_uiButtonIgnoreValues.UseVisualStyleBackColor = true;
            this.m_uiButtonIgnoreValues.Visible = false;
            // 
            // ImportSettingPanelUSGSDEM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_uiGroupBoxIgnoreSetting);
            this.Name = "ImportSettingPanelUSGSDEM";
            this.Size = new System.Drawing.Size(543, 257);
            this.Controls.SetChildIndex(this.m_uiGroupBoxConversionParams, 0);
            this.Controls.SetChildIndex(this.m_importSettingPanelHeader, 0);
            this.Controls.SetChildIndex(this.m_uiLabelFilePath, 0);
            this.Controls.SetChildIndex(this.m_groupBoxTargetDatasetInfo, 0);
            this.Controls.SetChildIndex(this.m_uiButtonProperty, 0);
            this.Controls.SetChildIndex(this.m_uiTextBoxSourceFile, 0);
            this.Controls.SetChildIndex(this.m_uiGroupBoxSourceFile, 0);
            this.Controls.SetChildIndex(this.m_uiGroupBoxIgnoreSetting, 0);
            this.m_groupBoxTargetDatasetInfo.ResumeLayout(false);
            this.m_groupBoxTargetDatasetInfo.PerformLayout();
            this.m_uiGroupBoxConversionParams.ResumeLayout(false);
            this.m_uiGroupBoxConversionParams.PerformLayout();
            this.m_uiGroupBoxSourceFile.ResumeLayout(false);
            this.m_uiGroupBoxSourceFile.PerformLayout();
            this.m_uiGroupBoxIgnoreSetting.ResumeLayout(false);
            this.m_uiGroupBoxIgnoreSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private UICheckBox m_uiCheckBoxIsPyramidBuilt;
        private UIGroupBox m_uiGroupBoxIgnoreSetting;
        private ComboBoxIgnoreMode m_uiComboBoxIgnoreMode;
        private UILabel m_uiLabelIgnoreValues;
        private UILabel m_uiLabelIgnoreMode;
        private UIButton m_uiButtonIgnoreValues;
    }


}
