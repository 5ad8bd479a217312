namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// Class ImportSettingPanelWOR.
    /// </summary>
    public partial class ImportSettingPanelWOR
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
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
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxTargetDatasetInfo
            // 
            this.m_groupBoxTargetDatasetInfo.Size = new System.Drawing.Size(534, 46);
            // 
            // m_uiComboBoxImportAsCAD
            // 
            this.m_uiComboBoxImportAsCAD.SupportedDatasetTypes = new SuperMap.Data.DatasetType[0];
            this.m_uiComboBoxImportAsCAD.Visible = false;
            // 
            // m_uiLabelDatasetType
            // 
            this.m_uiLabelDatasetType.Visible = false;
            // 
            // m_labelEncodeType
            // 
            this.m_labelEncodeType.Location = new System.Drawing.Point(263, 24);
            this.m_labelEncodeType.TabIndex = 2;
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.Location = new System.Drawing.Point(396, 20);
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
            this.m_comboBoxEncodeType.TabIndex = 3;
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.Location = new System.Drawing.Point(3, 86);
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 143);
            this.m_uiGroupBoxSourceFile.TabIndex = 3;
            // 
            // m_uiLabelDatasetName
            // 
            this.m_uiLabelDatasetName.Location = new System.Drawing.Point(263, 24);
            this.m_uiLabelDatasetName.Visible = false;
            // 
            // m_uiTextBoxDatasetName
            // 
            this.m_uiTextBoxDatasetName.Visible = false;
            // 
            // m_uiTextBoxSourceFile1
            // 
            this.m_uiTextBoxSourceFile1.Location = new System.Drawing.Point(121, 229);
            this.m_uiTextBoxSourceFile1.Visible = false;
            // 
            // m_uiButtonProperty1
            // 
            this.m_uiButtonProperty1.Location = new System.Drawing.Point(457, 226);
            this.m_uiButtonProperty1.Visible = false;
            // 
            // m_uiLabelFilePath1
            // 
            this.m_uiLabelFilePath1.Location = new System.Drawing.Point(9, 232);
            this.m_uiLabelFilePath1.Visible = false;
            // 
            // ImportSettingPanelWOR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ImportSettingPanelWOR";
            this.Size = new System.Drawing.Size(540, 224);
            this.m_groupBoxTargetDatasetInfo.ResumeLayout(false);
            this.m_groupBoxTargetDatasetInfo.PerformLayout();
            this.m_uiGroupBoxConversionParams.ResumeLayout(false);
            this.m_uiGroupBoxConversionParams.PerformLayout();
            this.m_uiGroupBoxSourceFile.ResumeLayout(false);
            this.m_uiGroupBoxSourceFile.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }


}
