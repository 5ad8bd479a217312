namespace SuperMap.Desktop.UI.Conversion
{
    partial class ImportSettingPanelGDBVector
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxIsAttributeIgnored;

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

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem1 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem2 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem3 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem4 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem5 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem6 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem7 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem8 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem9 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem10 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem11 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem12 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem13 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem14 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem15 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem16 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem17 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem18 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem19 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem20 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem21 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem22 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem23 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem24 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem25 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem26 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem27 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem28 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem29 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem30 = new SuperMap.Desktop.UI.ComboBoxItem();
            this.m_uiCheckBoxIsAttributeIgnored = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxTargetDatasetInfo
            // 
            this.m_groupBoxTargetDatasetInfo.Size = new System.Drawing.Size(534, 75);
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
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxIsAttributeIgnored);
            this.m_uiGroupBoxConversionParams.Location = new System.Drawing.Point(6, 115);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxIsAttributeIgnored, 0);
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(6, 172);
            this.m_uiGroupBoxSourceFile.Size = new System.Drawing.Size(534, 79);
            comboBoxItem1.Data = SuperMap.Data.Charset.ANSI;
            comboBoxItem1.Image = null;
            comboBoxItem1.Name = "ASCII";
            comboBoxItem2.Data = SuperMap.Data.Charset.Default;
            comboBoxItem2.Image = null;
            comboBoxItem2.Name = "ASCII (Default)";
            comboBoxItem3.Data = SuperMap.Data.Charset.OEM;
            comboBoxItem3.Image = null;
            comboBoxItem3.Name = "ASCII (OEM)";
            comboBoxItem4.Data = SuperMap.Data.Charset.ChineseBIG5;
            comboBoxItem4.Image = null;
            comboBoxItem4.Name = "CHINESE_BIG5";
            comboBoxItem5.Data = SuperMap.Data.Charset.GB18030;
            comboBoxItem5.Image = null;
            comboBoxItem5.Name = "CHINESE_GB18030";
            comboBoxItem6.Data = SuperMap.Data.Charset.Cyrillic;
            comboBoxItem6.Image = null;
            comboBoxItem6.Name = "Cyrillic (Windows)";
            comboBoxItem7.Data = SuperMap.Data.Charset.XIA5;
            comboBoxItem7.Image = null;
            comboBoxItem7.Name = "IA5";
            comboBoxItem8.Data = SuperMap.Data.Charset.XIA5German;
            comboBoxItem8.Image = null;
            comboBoxItem8.Name = "IA5 (German)";
            comboBoxItem9.Data = SuperMap.Data.Charset.XIA5Norwegian;
            comboBoxItem9.Image = null;
            comboBoxItem9.Name = "IA5 (Norwegian)";
            comboBoxItem10.Data = SuperMap.Data.Charset.XIA5Swedish;
            comboBoxItem10.Image = null;
            comboBoxItem10.Name = "IA5 (Swedish)";
            comboBoxItem11.Data = SuperMap.Data.Charset.ISO2022JP2;
            comboBoxItem11.Image = null;
            comboBoxItem11.Name = "ISO2022JP2";
            comboBoxItem12.Data = SuperMap.Data.Charset.MAC;
            comboBoxItem12.Image = null;
            comboBoxItem12.Name = "Mac";
            comboBoxItem13.Data = SuperMap.Data.Charset.Unicode;
            comboBoxItem13.Image = null;
            comboBoxItem13.Name = "Unicode";
            comboBoxItem14.Data = SuperMap.Data.Charset.UTF7;
            comboBoxItem14.Image = null;
            comboBoxItem14.Name = "UTF-7";
            comboBoxItem15.Data = SuperMap.Data.Charset.UTF8;
            comboBoxItem15.Image = null;
            comboBoxItem15.Name = "UTF-8";
            comboBoxItem16.Data = SuperMap.Data.Charset.Windows1252;
            comboBoxItem16.Image = null;
            comboBoxItem16.Name = "Windows1252";
            comboBoxItem17.Data = SuperMap.Data.Charset.Arabic;
            comboBoxItem17.Image = null;
            comboBoxItem17.Name = "阿拉伯文";
            comboBoxItem18.Data = SuperMap.Data.Charset.Baltic;
            comboBoxItem18.Image = null;
            comboBoxItem18.Name = "波罗的海文";
            comboBoxItem19.Data = SuperMap.Data.Charset.Johab;
            comboBoxItem19.Image = null;
            comboBoxItem19.Name = "朝鲜文";
            comboBoxItem20.Data = SuperMap.Data.Charset.Hangeul;
            comboBoxItem20.Image = null;
            comboBoxItem20.Name = "朝鲜文 (Hangeul)";
            comboBoxItem21.Data = SuperMap.Data.Charset.EastEurope;
            comboBoxItem21.Image = null;
            comboBoxItem21.Name = "东欧";
            comboBoxItem22.Data = SuperMap.Data.Charset.Russian;
            comboBoxItem22.Image = null;
            comboBoxItem22.Name = "俄文";
            comboBoxItem23.Data = SuperMap.Data.Charset.Symbol;
            comboBoxItem23.Image = null;
            comboBoxItem23.Name = "符号";
            comboBoxItem24.Data = SuperMap.Data.Charset.Korean;
            comboBoxItem24.Image = null;
            comboBoxItem24.Name = "韩文";
            comboBoxItem25.Data = SuperMap.Data.Charset.ShiftJIS;
            comboBoxItem25.Image = null;
            comboBoxItem25.Name = "日文";
            comboBoxItem26.Data = SuperMap.Data.Charset.Thai;
            comboBoxItem26.Image = null;
            comboBoxItem26.Name = "泰文";
            comboBoxItem27.Data = SuperMap.Data.Charset.Turkish;
            comboBoxItem27.Image = null;
            comboBoxItem27.Name = "土耳其文";
            comboBoxItem28.Data = SuperMap.Data.Charset.Hebrew;
            comboBoxItem28.Image = null;
            comboBoxItem28.Name = "希伯来文";
            comboBoxItem29.Data = SuperMap.Data.Charset.Greek;
            comboBoxItem29.Image = null;
            comboBoxItem29.Name = "希腊文";
            comboBoxItem30.Data = SuperMap.Data.Charset.Vietnamese;
            comboBoxItem30.Image = null;
            comboBoxItem30.Name = "越南文";
            this.m_comboBoxCharsetSource.Items.AddRange(new object[] {
            comboBoxItem1,
            comboBoxItem2,
            comboBoxItem3,
            comboBoxItem4,
            comboBoxItem5,
            comboBoxItem6,
            comboBoxItem7,
            comboBoxItem8,
            comboBoxItem9,
            comboBoxItem10,
            comboBoxItem11,
            comboBoxItem12,
            comboBoxItem13,
            comboBoxItem14,
            comboBoxItem15,
            comboBoxItem16,
            comboBoxItem17,
            comboBoxItem18,
            comboBoxItem19,
            comboBoxItem20,
            comboBoxItem21,
            comboBoxItem22,
            comboBoxItem23,
            comboBoxItem24,
            comboBoxItem25,
            comboBoxItem26,
            comboBoxItem27,
            comboBoxItem28,
            comboBoxItem29,
            comboBoxItem30});
            // 
            // m_uiLabelDatasetName
            // 
            this.m_uiLabelDatasetName.Enabled = false;
            // 
            // m_uiTextBoxDatasetName
            // 
            this.m_uiTextBoxDatasetName.Enabled = false;
            // 
            // m_uiTextBoxSourceFile1
            // 
            this.m_uiTextBoxSourceFile1.Location = new System.Drawing.Point(121, 329);
            this.m_uiTextBoxSourceFile1.Visible = false;
            // 
            // m_uiButtonProperty1
            // 
            this.m_uiButtonProperty1.Location = new System.Drawing.Point(456, 321);
            this.m_uiButtonProperty1.Visible = false;
            // 
            // m_uiLabelFilePath1
            // 
            this.m_uiLabelFilePath1.Location = new System.Drawing.Point(9, 332);
            this.m_uiLabelFilePath1.Visible = false;
            // 
            // m_uiCheckBoxCreateSpatialIndex
            // 
            this.m_uiCheckBoxCreateSpatialIndex.Location = new System.Drawing.Point(265, 48);
            // 
            // m_uiCheckBoxCreateFieldIndex
            // 
            this.m_uiCheckBoxCreateFieldIndex.Visible = false;
            // 
            // m_uiCheckBoxIsAttributeIgnored
            // 
            this.m_uiCheckBoxIsAttributeIgnored.AutoSize = true;
            this.m_uiCheckBoxIsAttributeIgnored.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxIsAttributeIgnored.Location = new System.Drawing.Point(262, 19);
            this.m_uiCheckBoxIsAttributeIgnored.Name = "m_uiCheckBoxIsAttributeIgnored";
            this.m_uiCheckBoxIsAttributeIgnored.Size = new System.Drawing.Size(132, 16);
            this.m_uiCheckBoxIsAttributeIgnored.TabIndex = 7;
            this.m_uiCheckBoxIsAttributeIgnored.Text = "IsAttributeIgnored";
            this.m_uiCheckBoxIsAttributeIgnored.UseVisualStyleBackColor = false;
            // 
            // ImportSettingPanelGDBVector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ImportSettingPanelGDBVector";
            this.Size = new System.Drawing.Size(540, 270);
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
