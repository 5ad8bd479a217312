namespace SuperMap.Desktop.UI.Conversion
{
    partial class ImportSettingPanelMapgisFile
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_uiLabelColorIndexFile = new SuperMap.Desktop.UI.UILabel();
            this.m_uiTextBoxColorIndexFile = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_uiComboBoxImportAsCAD
            // 
            this.m_uiComboBoxImportAsCAD.SupportedDatasetTypes = new SuperMap.Data.DatasetType[0];
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
            // 
            // m_uiComboBoxImportMode
            // 
            this.m_uiComboBoxImportMode.Size = new System.Drawing.Size(132, 20);
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiTextBoxColorIndexFile);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiLabelColorIndexFile);
            this.m_uiGroupBoxConversionParams.Size = new System.Drawing.Size(534, 74);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelColorIndexFile, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiTextBoxColorIndexFile, 0);
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 214);
            // 
            // m_comboBoxCharsetSource
            // 
            this.m_comboBoxCharsetSource.Size = new System.Drawing.Size(132, 20);
            // 
            // m_uiTextBoxSourceFile1
            // 
            this.m_uiTextBoxSourceFile1.Location = new System.Drawing.Point(137, 300);
            this.m_uiTextBoxSourceFile1.Visible = false;
            // 
            // m_uiButtonProperty1
            // 
            this.m_uiButtonProperty1.Location = new System.Drawing.Point(458, 297);
            this.m_uiButtonProperty1.Visible = false;
            // 
            // m_uiLabelFilePath1
            // 
            this.m_uiLabelFilePath1.Location = new System.Drawing.Point(10, 303);
            this.m_uiLabelFilePath1.Visible = false;
            // 
            // m_uiLabelColorIndexFile
            // 
            this.m_uiLabelColorIndexFile.AutoSize = true;
            this.m_uiLabelColorIndexFile.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelColorIndexFile.Location = new System.Drawing.Point(6, 49);
            this.m_uiLabelColorIndexFile.Name = "m_uiLabelColorIndexFile";
            this.m_uiLabelColorIndexFile.Size = new System.Drawing.Size(95, 12);
            this.m_uiLabelColorIndexFile.TabIndex = 7;
            this.m_uiLabelColorIndexFile.Text = "ColorIndexFile:";
            // 
            // m_uiTextBoxColorIndexFile
            // 
            this.m_uiTextBoxColorIndexFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTextBoxColorIndexFile.Description = "";
            this.m_uiTextBoxColorIndexFile.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;
            this.m_uiTextBoxColorIndexFile.Filter = "";
            this.m_uiTextBoxColorIndexFile.InitialDirectory = null;
            this.m_uiTextBoxColorIndexFile.Location = new System.Drawing.Point(118, 46);
            this.m_uiTextBoxColorIndexFile.Margin = new System.Windows.Forms.Padding(5);
            this.m_uiTextBoxColorIndexFile.MultiSelect = false;
            this.m_uiTextBoxColorIndexFile.Name = "m_uiTextBoxColorIndexFile";
            this.m_uiTextBoxColorIndexFile.Size = new System.Drawing.Size(396, 21);
            this.m_uiTextBoxColorIndexFile.TabIndex = 10;
            this.m_uiTextBoxColorIndexFile.Title = "" ; 
            // 
            // ImportSettingPanelMapgisFile
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ImportSettingPanelMapgisFile";
            this.Size = new System.Drawing.Size(540, 295);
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

        private SuperMap.Desktop.UI.UILabel m_uiLabelColorIndexFile;
        protected SuperMap.Desktop.UI.UITextBoxWithButton m_uiTextBoxColorIndexFile;
    }
}
