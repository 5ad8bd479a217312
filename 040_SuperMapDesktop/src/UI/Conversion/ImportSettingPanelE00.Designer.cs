namespace SuperMap.Desktop.UI.Conversion
{
    partial class ImportSettingPanelE00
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_uiCheckBoxIsAttributeIgnored = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxTargetDatasetInfo
            // 
            this.m_groupBoxTargetDatasetInfo.Size = new System.Drawing.Size(534, 72);
            // 
            // m_uiComboBoxImportAsCAD
            // 
            this.m_uiComboBoxImportAsCAD.Location = new System.Drawing.Point(380, 70);
            this.m_uiComboBoxImportAsCAD.SupportedDatasetTypes = new SuperMap.Data.DatasetType[0];
            this.m_uiComboBoxImportAsCAD.Visible = false;
            // 
            // m_uiLabelDatasetType
            // 
            this.m_uiLabelDatasetType.Location = new System.Drawing.Point(240, 72);
            this.m_uiLabelDatasetType.Visible = false;
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxIsAttributeIgnored);
            this.m_uiGroupBoxConversionParams.Location = new System.Drawing.Point(6, 112);
            this.m_uiGroupBoxConversionParams.Size = new System.Drawing.Size(534, 52);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxIsAttributeIgnored, 0);
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(6, 170);
            this.m_uiGroupBoxSourceFile.Size = new System.Drawing.Size(534, 72);
            // 
            // m_uiTextBoxSourceFile1
            // 
            this.m_uiTextBoxSourceFile1.Location = new System.Drawing.Point(123, 295);
            this.m_uiTextBoxSourceFile1.Visible = false;
            // 
            // m_uiButtonProperty1
            // 
            this.m_uiButtonProperty1.Location = new System.Drawing.Point(459, 295);
            this.m_uiButtonProperty1.Visible = false;
            // 
            // m_uiLabelFilePath1
            // 
            this.m_uiLabelFilePath1.Location = new System.Drawing.Point(8, 295);
            this.m_uiLabelFilePath1.Visible = false;
            // 
            // m_uiCheckBoxCreateSpatialIndex
            // 
            this.m_uiCheckBoxCreateSpatialIndex.Location = new System.Drawing.Point(265, 50);
            // 
            // m_uiCheckBoxIsAttributeIgnored
            // 
            this.m_uiCheckBoxIsAttributeIgnored.AutoSize = true;
            this.m_uiCheckBoxIsAttributeIgnored.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxIsAttributeIgnored.Location = new System.Drawing.Point(265, 22);
            this.m_uiCheckBoxIsAttributeIgnored.Name = "m_uiCheckBoxIsAttributeIgnored";
            this.m_uiCheckBoxIsAttributeIgnored.Size = new System.Drawing.Size(132, 16);
            this.m_uiCheckBoxIsAttributeIgnored.TabIndex = 2;
            this.m_uiCheckBoxIsAttributeIgnored.Text = "IsAttributeIgnored";
            this.m_uiCheckBoxIsAttributeIgnored.UseVisualStyleBackColor = false;
            // 
            // ImportSettingPanelE00
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ImportSettingPanelE00";
            this.Size = new System.Drawing.Size(540, 253);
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

        private SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxIsAttributeIgnored;
    }
}
