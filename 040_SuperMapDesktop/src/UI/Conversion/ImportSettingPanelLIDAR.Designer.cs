using SuperMap.Desktop.UI;

namespace SuperMap.Desktop.UI.Conversion
{
    partial class ImportSettingPanelLIDAR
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.m_uiCheckBoxIsAttributeIgnored = new UICheckBox();
            this.m_uiCheckBoxIsImportAs3D = new UICheckBox();
            this.m_comboBoxDatasetCategory = new ComboBoxDatasetCategory();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxTargetDatasetInfo
            // 
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_comboBoxDatasetCategory);
            this.m_groupBoxTargetDatasetInfo.Size = new System.Drawing.Size(534, 91);
            this.m_groupBoxTargetDatasetInfo.Controls.SetChildIndex(this.m_comboBoxEncodeType, 0);
            this.m_groupBoxTargetDatasetInfo.Controls.SetChildIndex(this.m_labelEncodeType, 0);
            this.m_groupBoxTargetDatasetInfo.Controls.SetChildIndex(this.m_uiComboBoxDatasource, 0);
            this.m_groupBoxTargetDatasetInfo.Controls.SetChildIndex(this.m_uiLabelDatasetType, 0);
            this.m_groupBoxTargetDatasetInfo.Controls.SetChildIndex(this.m_uiLabelDatasource, 0);
            this.m_groupBoxTargetDatasetInfo.Controls.SetChildIndex(this.m_uiComboBoxImportAsCAD, 0);
            this.m_groupBoxTargetDatasetInfo.Controls.SetChildIndex(this.m_uiTextBoxDatasetName, 0);
            this.m_groupBoxTargetDatasetInfo.Controls.SetChildIndex(this.m_uiLabelDatasetName, 0);
            this.m_groupBoxTargetDatasetInfo.Controls.SetChildIndex(this.m_uiCheckBoxCreateFieldIndex, 0);
            this.m_groupBoxTargetDatasetInfo.Controls.SetChildIndex(this.m_uiCheckBoxCreateSpatialIndex, 0);
            this.m_groupBoxTargetDatasetInfo.Controls.SetChildIndex(this.m_comboBoxDatasetCategory, 0);
            // 
            // m_uiComboBoxImportAsCAD
            // 
            this.m_uiComboBoxImportAsCAD.Location = new System.Drawing.Point(330, 91);
            this.m_uiComboBoxImportAsCAD.SupportedDatasetTypes = new SuperMap.Data.DatasetType[0];
            this.m_uiComboBoxImportAsCAD.Visible = false;
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
            // 
            // m_importSettingPanelHeader
            // 
            this.m_importSettingPanelHeader.Size = new System.Drawing.Size(546, 31);
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxIsImportAs3D);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxIsAttributeIgnored);
            this.m_uiGroupBoxConversionParams.Location = new System.Drawing.Point(6, 131);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxIsAttributeIgnored, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxIsImportAs3D, 0);
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(6, 188);
            this.m_uiGroupBoxSourceFile.Size = new System.Drawing.Size(534, 73);
            // 
            // m_uiTextBoxSourceFile1
            // 
            this.m_uiTextBoxSourceFile1.Location = new System.Drawing.Point(121, 313);
            this.m_uiTextBoxSourceFile1.Visible = false;
            // 
            // m_uiButtonProperty1
            // 
            this.m_uiButtonProperty1.Location = new System.Drawing.Point(456, 311);
            this.m_uiButtonProperty1.Visible = false;
            // 
            // m_uiLabelFilePath1
            // 
            this.m_uiLabelFilePath1.Location = new System.Drawing.Point(9, 316);
            this.m_uiLabelFilePath1.Visible = false;
            // 
            // m_uiCheckBoxCreateSpatialIndex
            // 
            this.m_uiCheckBoxCreateSpatialIndex.Location = new System.Drawing.Point(8, 72);
            // 
            // m_uiCheckBoxCreateFieldIndex
            // 
            this.m_uiCheckBoxCreateFieldIndex.Location = new System.Drawing.Point(192, 93);
            // 
            // m_uiCheckBoxIsAttributeIgnored
            // 
            this.m_uiCheckBoxIsAttributeIgnored.AutoSize = true;
            this.m_uiCheckBoxIsAttributeIgnored.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxIsAttributeIgnored.Location = new System.Drawing.Point(265, 23);
            this.m_uiCheckBoxIsAttributeIgnored.Name = "m_uiCheckBoxIsAttributeIgnored";
            this.m_uiCheckBoxIsAttributeIgnored.Size = new System.Drawing.Size(132, 16);
            this.m_uiCheckBoxIsAttributeIgnored.TabIndex = 3;
            this.m_uiCheckBoxIsAttributeIgnored.Text = "IsAttributeIgnored";
            this.m_uiCheckBoxIsAttributeIgnored.UseVisualStyleBackColor = false;
            // 
            // m_uiCheckBoxIsImportAs3D
            // 
            this.m_uiCheckBoxIsImportAs3D.AutoSize = true;
            this.m_uiCheckBoxIsImportAs3D.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxIsImportAs3D.Location = new System.Drawing.Point(416, 23);
            this.m_uiCheckBoxIsImportAs3D.Name = "m_uiCheckBoxIsImportAs3D";
            this.m_uiCheckBoxIsImportAs3D.Size = new System.Drawing.Size(96, 16);
            this.m_uiCheckBoxIsImportAs3D.TabIndex = 4;
            this.m_uiCheckBoxIsImportAs3D.Text = "IsImportAs3D";
            this.m_uiCheckBoxIsImportAs3D.UseVisualStyleBackColor = false;
            this.m_uiCheckBoxIsImportAs3D.Visible = false;
            // 
            // m_comboBoxDatasetCategory
            // 
            this.m_comboBoxDatasetCategory.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasetCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasetCategory.FormattingEnabled = true;
            this.m_comboBoxDatasetCategory.Location = new System.Drawing.Point(397, 46);
            this.m_comboBoxDatasetCategory.Name = "m_comboBoxDatasetCategory";
            this.m_comboBoxDatasetCategory.SelectedCategory = DatasetCategory.Dataset2D;
            this.m_comboBoxDatasetCategory.Size = new System.Drawing.Size(131, 20);
            this.m_comboBoxDatasetCategory.TabIndex = 10;
            // 
            // ImportSettingPanelLIDAR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ImportSettingPanelLIDAR";
            this.Size = new System.Drawing.Size(546, 275);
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

        private UICheckBox m_uiCheckBoxIsAttributeIgnored;
        private UICheckBox m_uiCheckBoxIsImportAs3D;
        private ComboBoxDatasetCategory m_comboBoxDatasetCategory;
    }
}
