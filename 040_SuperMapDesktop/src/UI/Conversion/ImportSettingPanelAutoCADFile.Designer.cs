namespace SuperMap.Desktop.UI.Conversion
{
    public partial class ImportSettingPanelAutoCADFile
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected TextBoxNumeric m_uiTextBoxCurveSegment;
        protected SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxBlockAsPoint;
        protected SuperMap.Desktop.UI.UILabel m_uiLabelCurveSegment;
        protected SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxByLayer;
        protected SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxExternalData;
        protected SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxInvisibleLayer;
        protected SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxBlockAttribute;
        protected SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxKeepLWPWidth;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxKeepingParametricPart;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxImportAs3D;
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_uiTextBoxCurveSegment = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_uiCheckBoxBlockAsPoint = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiLabelCurveSegment = new SuperMap.Desktop.UI.UILabel();
            this.m_uiCheckBoxByLayer = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiCheckBoxExternalData = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiCheckBoxInvisibleLayer = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiCheckBoxBlockAttribute = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiCheckBoxKeepLWPWidth = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxImportAs3D = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxKeepingParametricPart = new SuperMap.Desktop.UI.UICheckBox();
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
            // combobox_ImportMode
            // 
            this.m_uiComboBoxImportMode.Size = new System.Drawing.Size(132, 20);
            // 
            // groupbox_ConversionParams
            // 
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_checkBoxKeepingParametricPart);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_checkBoxImportAs3D);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiTextBoxCurveSegment);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxBlockAsPoint);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiLabelCurveSegment);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxByLayer);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxExternalData);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxInvisibleLayer);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxKeepLWPWidth);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxBlockAttribute);
            this.m_uiGroupBoxConversionParams.Size = new System.Drawing.Size(534, 118);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxKeepLWPWidth, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxInvisibleLayer, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxExternalData, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxByLayer, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelCurveSegment, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxBlockAsPoint, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiTextBoxCurveSegment, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_checkBoxImportAs3D, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_checkBoxKeepingParametricPart, 0);
            // 
            // groupBox_SourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 284);
            this.m_uiGroupBoxSourceFile.Visible=false;
            // 
            // combobox_CharsetSource
            // 
            this.m_comboBoxCharsetSource.Location = new System.Drawing.Point(115, 45);
            // 
            // textbox_SourceFile
            // 
            this.m_uiTextBoxSourceFile.Location = new System.Drawing.Point(115, 18);
            // 
            // m_uiTextBoxSourceFile1
            // 
            this.m_uiTextBoxSourceFile1.Location = new System.Drawing.Point(121, 257);
            // 
            // m_uiButtonProperty1
            // 
            this.m_uiButtonProperty1.Location = new System.Drawing.Point(454, 255);
            // 
            // m_uiLabelFilePath1
            // 
            this.m_uiLabelFilePath1.Location = new System.Drawing.Point(6, 261);
            // 
            // m_uiTextBoxCurveSegment
            // 
            this.m_uiTextBoxCurveSegment.DecimalDigits = 22;
            this.m_uiTextBoxCurveSegment.Location = new System.Drawing.Point(397, 19);
            this.m_uiTextBoxCurveSegment.MaxValue = 2147483647D;
            this.m_uiTextBoxCurveSegment.MinValue = 0D;
            this.m_uiTextBoxCurveSegment.Name = "m_uiTextBoxCurveSegment";
            this.m_uiTextBoxCurveSegment.Size = new System.Drawing.Size(131, 21);
            this.m_uiTextBoxCurveSegment.TabIndex = 3;
            this.m_uiTextBoxCurveSegment.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_uiTextBoxCurveSegment.Value = 0D;
            this.m_uiTextBoxCurveSegment.ValueType = TextBoxNumeric.NumericType.NT_INTEGER;
            // 
            // m_uiCheckBoxBlockAsPoint
            // 
            this.m_uiCheckBoxBlockAsPoint.AutoSize = true;
            this.m_uiCheckBoxBlockAsPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxBlockAsPoint.Location = new System.Drawing.Point(8, 71);
            this.m_uiCheckBoxBlockAsPoint.Name = "m_uiCheckBoxBlockAsPoint";
            this.m_uiCheckBoxBlockAsPoint.Size = new System.Drawing.Size(150, 16);
            this.m_uiCheckBoxBlockAsPoint.TabIndex = 7;
            this.m_uiCheckBoxBlockAsPoint.Text = "Import Block as Point";
            this.m_uiCheckBoxBlockAsPoint.UseVisualStyleBackColor = true;
            // 
            // m_uiLabelCurveSegment
            // 
            this.m_uiLabelCurveSegment.AutoSize = true;
            this.m_uiLabelCurveSegment.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelCurveSegment.Location = new System.Drawing.Point(263, 22);
            this.m_uiLabelCurveSegment.Name = "m_uiLabelCurveSegment";
            this.m_uiLabelCurveSegment.Size = new System.Drawing.Size(89, 12);
            this.m_uiLabelCurveSegment.TabIndex = 2;
            this.m_uiLabelCurveSegment.Text = "Curve Segment:";
            // 
            // m_uiCheckBoxByLayer
            // 
            this.m_uiCheckBoxByLayer.AutoSize = true;
            this.m_uiCheckBoxByLayer.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxByLayer.Location = new System.Drawing.Point(8, 49);
            this.m_uiCheckBoxByLayer.Name = "m_uiCheckBoxByLayer";
            this.m_uiCheckBoxByLayer.Size = new System.Drawing.Size(114, 16);
            this.m_uiCheckBoxByLayer.TabIndex = 4;
            this.m_uiCheckBoxByLayer.Text = "Import by Layer";
            this.m_uiCheckBoxByLayer.UseVisualStyleBackColor = true;
            // 
            // m_uiCheckBoxExternalData
            // 
            this.m_uiCheckBoxExternalData.AutoSize = true;
            this.m_uiCheckBoxExternalData.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxExternalData.Location = new System.Drawing.Point(7, 93);
            this.m_uiCheckBoxExternalData.Name = "m_uiCheckBoxExternalData";
            this.m_uiCheckBoxExternalData.Size = new System.Drawing.Size(144, 16);
            this.m_uiCheckBoxExternalData.TabIndex = 10;
            this.m_uiCheckBoxExternalData.Text = "Import External Data";
            this.m_uiCheckBoxExternalData.UseVisualStyleBackColor = true;
            // 
            // m_uiCheckBoxInvisibleLayer
            // 
            this.m_uiCheckBoxInvisibleLayer.AutoSize = true;
            this.m_uiCheckBoxInvisibleLayer.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxInvisibleLayer.Location = new System.Drawing.Point(171, 49);
            this.m_uiCheckBoxInvisibleLayer.Name = "m_uiCheckBoxInvisibleLayer";
            this.m_uiCheckBoxInvisibleLayer.Size = new System.Drawing.Size(162, 16);
            this.m_uiCheckBoxInvisibleLayer.TabIndex = 5;
            this.m_uiCheckBoxInvisibleLayer.Text = "Import Invisible Layers";
            this.m_uiCheckBoxInvisibleLayer.UseVisualStyleBackColor = true;
            // 
            // m_uiCheckBoxBlockAttribute
            // 
            this.m_uiCheckBoxBlockAttribute.AutoSize = true;
            this.m_uiCheckBoxBlockAttribute.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxBlockAttribute.Location = new System.Drawing.Point(171, 72);
            this.m_uiCheckBoxBlockAttribute.Name = "m_uiCheckBoxBlockAttribute";
            this.m_uiCheckBoxBlockAttribute.Size = new System.Drawing.Size(138, 16);
            this.m_uiCheckBoxBlockAttribute.TabIndex = 8;
            this.m_uiCheckBoxBlockAttribute.Text = "Keep LWP Line Width";
            this.m_uiCheckBoxBlockAttribute.UseVisualStyleBackColor = true;
            // 
            // m_uiCheckBoxKeepLWPWidth
            // 
            this.m_uiCheckBoxKeepLWPWidth.AutoSize = true;
            this.m_uiCheckBoxKeepLWPWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxKeepLWPWidth.Location = new System.Drawing.Point(171, 93);
            this.m_uiCheckBoxKeepLWPWidth.Name = "m_uiCheckBoxKeepLWPWidth";
            this.m_uiCheckBoxKeepLWPWidth.Size = new System.Drawing.Size(138, 16);
            this.m_uiCheckBoxKeepLWPWidth.TabIndex = 11;
            this.m_uiCheckBoxKeepLWPWidth.Text = "Keep LWP Line Width";
            this.m_uiCheckBoxKeepLWPWidth.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxImportAs3D
            // 
            this.m_checkBoxImportAs3D.AutoSize = true;
            this.m_checkBoxImportAs3D.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxImportAs3D.Location = new System.Drawing.Point(359, 49);
            this.m_checkBoxImportAs3D.Name = "m_checkBoxImportAs3D";
            this.m_checkBoxImportAs3D.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxImportAs3D.TabIndex = 6;
            this.m_checkBoxImportAs3D.Text = "ImportAs3D";
            this.m_checkBoxImportAs3D.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxKeepingParametricPart
            // 
            this.m_checkBoxKeepingParametricPart.AutoSize = true;
            this.m_checkBoxKeepingParametricPart.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxKeepingParametricPart.Location = new System.Drawing.Point(359, 72);
            this.m_checkBoxKeepingParametricPart.Name = "m_checkBoxKeepingParametricPart";
            this.m_checkBoxKeepingParametricPart.Size = new System.Drawing.Size(150, 16);
            this.m_checkBoxKeepingParametricPart.TabIndex = 9;
            this.m_checkBoxKeepingParametricPart.Text = "KeepingParametricPart";
            this.m_checkBoxKeepingParametricPart.UseVisualStyleBackColor = false;
            // 
            // ImportSettingPanelAutoCADFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ImportSettingPanelAutoCADFile";
            this.Size = new System.Drawing.Size(540, 283);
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
